/*
 * Summarizes a set of object ids for the panel: a localized count line, the shared copy count and
 * the shared rotation flag. Each value is read per object through ZWNesting_Entity. A null
 * collection becomes an empty one, and an empty set counts as uninitialized. In that case Count
 * and Copies return empty strings and Rotable returns Various.
 */
using ZwSoft.ZwCAD.DatabaseServices;

namespace ZWNesting
{
    public class ZWNesting_Entities
    {
        public ZWNesting_Entities(ObjectIdCollection ids)
        {
            if (null == ids)
            {
                _ids = new ObjectIdCollection();
                return;
            }

            _ids = ids;
        }

        public bool IsInitialized()
        {
            if (_ids.Count > 0)
            {
                return true;
            }

            return false;
        }

        public string Count()
        {
            if (false == IsInitialized())
            {
                return "";
            }

            string message = ZWNestingText.Get("IDS_Selected");

            // Example: with 3 ids, the text is the IDS_Selected string, then ": (3)", then the
            // plural suffix. Counts of 1 and 2 take the singular and dual suffixes instead.
            message += ": (" + _ids.Count.ToString() + ")";

            if (1 == _ids.Count)
            {
                message += ZWNestingText.Get("IDS_ElementsSelected_singular");
            }
            else if (2 == _ids.Count)
            {
                message += ZWNestingText.Get("IDS_ElementsSelected_dual");
            }
            else
            {
                message += ZWNestingText.Get("IDS_ElementsSelected_plural");
            }

            return message;
        }

        public string Copies()
        {
            if (false == IsInitialized())
            {
                return "";
            }

            ZWNesting_Entity en = new ZWNesting_Entity(_ids[0]);
            int copies = en.Copies();

            // Every object, index 0 included, is compared with the first object's value. Any
            // difference returns the localized Various text, so objects with 2 and 3 copies show
            // as Various.
            for (int i = 0; i < _ids.Count; i++)
            {
                ZWNesting_Entity c_en = new ZWNesting_Entity(_ids[i]);
                if (copies != c_en.Copies())
                {
                    return ZWNestingText.Get("IDS_Various");
                }
            }

            return copies.ToString();
        }

        public enum Rotables { Yes, No, Various };

        public Rotables Rotable()
        {

            if (false == IsInitialized())
            {
                return Rotables.Various;
            }

            ZWNesting_Entity en = new ZWNesting_Entity(_ids[0]);
            bool rotable = en.Rotable();

            // The loop starts at 1 because index 0 supplied the reference value. Each object's
            // XData is read in a separate transaction.
            for (int i = 1; i < _ids.Count; i++)
            {
                ZWNesting_Entity c_en = new ZWNesting_Entity(_ids[i]);
                if (rotable != c_en.Rotable())
                {
                    return Rotables.Various;
                }
            }

            if (rotable)
            {
                return Rotables.Yes;
            }

            return Rotables.No;
        }

        ObjectIdCollection _ids;
    }
}
