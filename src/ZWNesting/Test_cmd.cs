/*
 * Registers the TT command, flagged to use the pick-first set and to redraw. It reads the active
 * editor's implied selection into a local.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.ApplicationServices;

namespace ZWNesting
{
    public class Test_cmd
    {
        [
            CommandMethod(@"TT", CommandFlags.UsePickSet | CommandFlags.Redraw)
        ]
        public static void Run()
        {
            var selectionResult = ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.SelectImplied();
            var selection = selectionResult.Value;
        }

    }
}
