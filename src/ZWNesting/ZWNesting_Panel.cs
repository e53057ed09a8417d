/*
 * Owns one ZWNesting palette set and its ZWNesting_Paleta tab, both held in static fields, and
 * routes selection updates to that tab. The first constructor call builds, docks and shows the
 * palette; later instances reuse it. The ZWNesting:Panel command shows the palette. Refresh with
 * ids creates the palette on demand before passing the ids on, while Refresh without ids only
 * clears an existing tab. The help path comes from the add-in folder.
 */
using ZWLibrary;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.Windows;
using System.Drawing;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using Library;

namespace ZWNesting
{
    public class ZWNesting_Panel : Cmd
    {
        public override string cmdname()
        {
            return commandName;
        }

        [CommandMethod(commandName)]
        public static void Run()
        {
            ZWNesting_Panel z = new ZWNesting_Panel();
            z.Start();
        }

        public ZWNesting_Panel()
        {
            if (null == _ps)
            {
                _ps = new PaletteSet("ZWNesting");
                _ps.Dock = DockSides.Left;
                _ps.TitleBarLocation = PaletteSetTitleBarLocation.Right;
                _ps.Style = PaletteSetStyles.ShowPropertiesMenu | PaletteSetStyles.ShowAutoHideButton | PaletteSetStyles.ShowCloseButton | PaletteSetStyles.NameEditable | PaletteSetStyles.Snappable | PaletteSetStyles.UsePaletteNameAsTitleForSingle;
                _ps.DockEnabled = DockSides.Left | DockSides.Top;
                _ps.EnableTransparency(true);
                // Hiding the palette calls the tab's OnClose.
                _ps.StateChanged += new PaletteSetStateEventHandler(OnPaletteClose);

                _nestEntityTab = new ZWNesting_Paleta();

                _ps.Size = new System.Drawing.Size(200, 500);
                _ps.Add("ZWNesting", _nestEntityTab);

                this.Start();
            }
        }

        public void Start()
        {
            _ps.Visible = true;
        }

        private static void OnPaletteClose(object sender, PaletteSetStateEventArgs e)
        {
            if (e.NewState == StateEventIndex.Hide)
            {
                _nestEntityTab.OnClose();
            }
        }

        internal static void Refresh(ObjectIdCollection Ids)
        {
            if (null == _ps)
            {
                // Built here so that the first selection change after load opens the palette, even
                // before the Panel command has run.
                new ZWNesting_Panel();
            }

            if (null != _nestEntityTab)
            {
                _nestEntityTab.RefreshSelection(Ids);
            }
        }


        internal static void Refresh()
        {
            // With no palette there is nothing to clear, so an empty selection never creates one.
            if (null != _nestEntityTab)
            {
                _nestEntityTab.RefreshSelection();
            }
        }

        public override string helppath()
        {
            return ZWNestingApp.Path() + "\\ZWNesting.chm";
        }

        public override string helpID()
        {
            // The command name ZWNesting:Panel is the key looked up in help.cfg.
            return ZWNesting_HelpCFG.Get(cmdname());
        }


        private static ZWNesting_Paleta _nestEntityTab;
        private static PaletteSet _ps;
        const string commandName = "ZWNesting:Panel";
    }
}
