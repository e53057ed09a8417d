// Stand-in for the CAD host's ApplicationServices: one active document, held in memory.
using System;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;

namespace ZwSoft.ZwCAD.ApplicationServices
{
    public class Document
    {
        public Document()
        {
            Database = new Database();
            Editor = new Editor(this);
            TransactionManager = new DatabaseServices.TransactionManager(Database);
        }

        public Database Database { get; private set; }

        public Editor Editor { get; private set; }

        public DatabaseServices.TransactionManager TransactionManager { get; private set; }

        public event EventHandler ImpliedSelectionChanged;

        public DocumentLock LockDocument()
        {
            return new DocumentLock();
        }

        internal void OnImpliedSelectionChanged()
        {
            if (null != ImpliedSelectionChanged)
            {
                ImpliedSelectionChanged(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// The one document is only used from the UI thread, so the lock has nothing to hold.
    /// </summary>
    public class DocumentLock : IDisposable
    {
        public void Dispose()
        {
        }
    }

    public class DocumentCollection
    {
        private readonly Document _active = new Document();

        public Document MdiActiveDocument
        {
            get { return _active; }
        }
    }
}

namespace ZwSoft.ZwCAD.ApplicationServices.Core
{
    public static class Application
    {
        public static readonly DocumentCollection DocumentManager = new DocumentCollection();
    }
}
