namespace ZWLibrary
{
    /// <summary>
    /// Writes messages to the command line of the active document.
    /// </summary>
    class ZWPrinter : IZWDisplay
    {
        public static void Print(string msg)
        {
            new ZWPrinter().Display(msg);
        }

        public void Display(string msg)
        {
            ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(msg);
        }
    }
}
