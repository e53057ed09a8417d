/*
 * Writes and reads extended data on objects in the active document, with each call in its own
 * transaction. Save registers the application name first, then replaces the object's XData with
 * the given buffer. Get returns only the XData filed under one application name.
 */
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;

namespace Library
{
    public class XData
    {
        public static void Save(ObjectId id, ResultBuffer rb, string AppName)
        {
            Document doc = ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            ZwSoft.ZwCAD.DatabaseServices.TransactionManager tm = doc.TransactionManager;
            using (Transaction trans = tm.StartTransaction())
            {
                // An application name must be in the RegApp table before XData naming it is
                // assigned, so registration comes first. It runs in a transaction started while
                // this one is open.
                AddRegAppTableRecord(AppName);

                DBObject ent = trans.GetObject(id, OpenMode.ForWrite);
                ent.XData = rb;
                // Save disposes the buffer, so callers hand it over and must not use rb
                // afterwards.
                rb.Dispose();

                trans.Commit();
            }
        }

        private static void AddRegAppTableRecord(string regAppName)
        {
            Document doc = ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;

            ZwSoft.ZwCAD.DatabaseServices.TransactionManager tm = doc.TransactionManager;
            using (Transaction trans = tm.StartTransaction())
            {
                try
                {
                    RegAppTable rat = (RegAppTable)trans.GetObject(db.RegAppTableId, OpenMode.ForRead, false);
                    // Each name is added only once; if the name is already present, the table
                    // stays as it is.
                    if (!rat.Has(regAppName))
                    {
                        rat.UpgradeOpen();

                        RegAppTableRecord ratr = new RegAppTableRecord();
                        ratr.Name = regAppName;

                        rat.Add(ratr);
                        trans.AddNewlyCreatedDBObject(ratr, true);
                    }
                    // An exception anywhere above skips this commit and is not passed on to Save.
                    trans.Commit();
                }
                catch (System.Exception)
                {
                }
            }
        }

        internal static ResultBuffer Get(ObjectId id, string Label)
        {
            Document doc = ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            ZwSoft.ZwCAD.DatabaseServices.TransactionManager tm = doc.TransactionManager;
            using (Transaction trans = tm.StartTransaction())
            {
                DBObject ent = trans.GetObject(id, OpenMode.ForRead);
                ResultBuffer xdata = ent.GetXDataForApplication(Label);
                trans.Commit();

                // xdata is null when the object carries no XData for this name.
                if (xdata != null)
                {
                    return xdata;
                }

                return null;
            }
        }
    }
}
