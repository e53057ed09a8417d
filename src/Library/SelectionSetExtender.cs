/*
 * Extension methods that merge two selection sets into a new ObjectIdCollection. Add appends the
 * second set's ids after the first set's ids. Remove drops from the first set any id that is also
 * in the second. Neither method changes the selection sets, and an empty second set yields a plain
 * copy of the first set's ids.
 */
using System.Collections.Generic;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;

namespace Library
{
    public static class SelectionSetExtender
    {
        public static ObjectIdCollection Add(this SelectionSet val, SelectionSet that)
        {
            if (that.Count == 0)
            {
                return new ObjectIdCollection(val.GetObjectIds());
            }
            ObjectIdCollection collection = new ObjectIdCollection(val.GetObjectIds());

            foreach (ObjectId id in that.GetObjectIds())
            {
                collection.Add(id);
            }

            return collection;
        }

        public static ObjectIdCollection Remove(this SelectionSet val, SelectionSet that)
        {
            if (that.Count == 0)
            {
                return new ObjectIdCollection(val.GetObjectIds());
            }
            ObjectIdCollection collection = new ObjectIdCollection(val.GetObjectIds());

            foreach (ObjectId id in that.GetObjectIds())
            {
                // Contains guards Remove, so ids that appear only in that are skipped.
                if (collection.Contains(id))
                {
                    collection.Remove(id);
                }
            }

            return collection;
        }
    }
}
