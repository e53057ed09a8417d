/*
 * A command that asks the user to pick one entity and stamps it with fixed nesting parameters: 3
 * copies, rotation allowed. An inactive license shows the no-license box and stops the command.
 * initialize stores the picked id and evaluate writes to it.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.ApplicationServices;

namespace ZWNesting
{
    public class ZWNesting_Entity_cmd
    {
        [
            CommandMethod(@"ZWNesting:Entity")
                        ]
        public static void Run()
        {
            if (false == ZWNesting_License.IsActive()) { NoLicense.Run(); return; }

            ZWNesting_Entity_cmd cmd = new ZWNesting_Entity_cmd();

            cmd.initialize();
            cmd.evaluate();
        }

        private void evaluate()
        {
            // A cancelled or failed pick leaves _id at its default, which is not valid, so nothing
            // is written.
            if (false == _id.IsValid)
            {
                return;
            }

            ZWNesting_Entity.SaveParameters(_id, 3, true);
        }



        private void initialize()
        {
            PromptEntityResult result = ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.GetEntity(
                                                                ZWNestingText.Get("IDS_Entity_cmd_Select"));

            if (result.Status != PromptStatus.OK)
            {
                return;
            }

            _id = result.ObjectId;



        }
        private ObjectId _id;
    }
}
