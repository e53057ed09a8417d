// Stand-in for the CAD host's EditorInput: the pick-first selection, and prompts on the console.
using System;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;

namespace ZwSoft.ZwCAD.EditorInput
{
    public enum PromptStatus { OK, Cancel, Error }

    public class SelectionSet
    {
        private readonly ObjectId[] _ids;

        private SelectionSet(ObjectId[] ids)
        {
            _ids = (ObjectId[])ids.Clone();
        }

        public static SelectionSet FromObjectIds(ObjectId[] ids)
        {
            return new SelectionSet(ids);
        }

        public int Count
        {
            get { return _ids.Length; }
        }

        public ObjectId[] GetObjectIds()
        {
            return (ObjectId[])_ids.Clone();
        }
    }

    public class PromptSelectionResult
    {
        internal PromptSelectionResult(SelectionSet value)
        {
            Value = value;
        }

        public SelectionSet Value { get; private set; }
    }

    public class PromptEntityResult
    {
        internal PromptEntityResult(PromptStatus status, ObjectId id)
        {
            Status = status;
            ObjectId = id;
        }

        public PromptStatus Status { get; private set; }

        public ObjectId ObjectId { get; private set; }
    }

    public class SelectionAddedEventArgs : EventArgs
    {
        public SelectionSet Selection { get; set; }

        public SelectionSet AddedObjects { get; set; }
    }

    public class SelectionRemovedEventArgs : EventArgs
    {
        public SelectionSet Selection { get; set; }

        public SelectionSet RemovedObjects { get; set; }
    }

    public class Editor
    {
        private readonly Document _doc;
        private SelectionSet _implied;

        internal Editor(Document doc)
        {
            _doc = doc;
        }

        /// <summary>
        /// The pick-first selection; its Value is null when nothing is selected.
        /// </summary>
        public PromptSelectionResult SelectImplied()
        {
            return new PromptSelectionResult(_implied);
        }

        /// <summary>
        /// Selects the given ids (none clears the selection) and raises ImpliedSelectionChanged.
        /// </summary>
        public void SetImpliedSelection(ObjectId[] ids)
        {
            _implied = 0 == ids.Length ? null : SelectionSet.FromObjectIds(ids);
            _doc.OnImpliedSelectionChanged();
        }

        /// <summary>
        /// Asks for an object id on the console. An empty answer cancels; an id that is not in the
        /// drawing is an error.
        /// </summary>
        public PromptEntityResult GetEntity(string message)
        {
            Console.Write(message + ": ");
            string answer = Console.ReadLine();
            if (string.IsNullOrWhiteSpace(answer))
            {
                return new PromptEntityResult(PromptStatus.Cancel, ObjectId.Null);
            }

            long value;
            if (false == long.TryParse(answer.Trim(), out value) || false == _doc.Database.Has(new ObjectId(value)))
            {
                return new PromptEntityResult(PromptStatus.Error, ObjectId.Null);
            }
            return new PromptEntityResult(PromptStatus.OK, new ObjectId(value));
        }

        public void WriteMessage(string message)
        {
            Console.WriteLine(message);
        }
    }
}
