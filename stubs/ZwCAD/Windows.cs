// Stand-in for the CAD host's palette sets: a real window that shows the added controls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZwSoft.ZwCAD.Windows
{
    [Flags]
    public enum DockSides { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8 }

    public enum PaletteSetTitleBarLocation { Left, Right }

    [Flags]
    public enum PaletteSetStyles
    {
        ShowPropertiesMenu = 1, ShowAutoHideButton = 2, ShowCloseButton = 4, NameEditable = 8,
        Snappable = 16, UsePaletteNameAsTitleForSingle = 32
    }

    public enum StateEventIndex { Show, Hide }

    public class PaletteSetStateEventArgs : EventArgs
    {
        internal PaletteSetStateEventArgs(StateEventIndex newState)
        {
            NewState = newState;
        }

        public StateEventIndex NewState { get; private set; }
    }

    public delegate void PaletteSetStateEventHandler(object sender, PaletteSetStateEventArgs e);

    public class PaletteSet
    {
        private readonly Form _form = new Form();

        public PaletteSet(string name)
        {
            _form.Text = name;
            // Closing the window only hides it, so the set can be shown again.
            _form.FormClosing += delegate(object sender, FormClosingEventArgs e)
            {
                if (CloseReason.UserClosing == e.CloseReason)
                {
                    e.Cancel = true;
                    Visible = false;
                }
            };
        }

        public event PaletteSetStateEventHandler StateChanged;

        /// <summary>
        /// Dock, TitleBarLocation, Style and DockEnabled are only stored in this stub and never
        /// reach the window, unlike the host, where they dock and style the palette set.
        /// </summary>
        public DockSides Dock { get; set; }

        public PaletteSetTitleBarLocation TitleBarLocation { get; set; }

        public PaletteSetStyles Style { get; set; }

        public DockSides DockEnabled { get; set; }

        public Size Size
        {
            get { return _form.ClientSize; }
            set { _form.ClientSize = value; }
        }

        public bool Visible
        {
            get { return _form.Visible; }
            set
            {
                _form.Visible = value;
                if (null != StateChanged)
                {
                    StateChanged(this, new PaletteSetStateEventArgs(value ? StateEventIndex.Show : StateEventIndex.Hide));
                }
            }
        }

        public void EnableTransparency(bool value)
        {
            _form.AllowTransparency = value;
        }

        /// <summary>
        /// The name is ignored here, while the host shows it as the palette's tab.
        /// </summary>
        public void Add(string name, Control control)
        {
            control.Dock = DockStyle.Fill;
            _form.Controls.Add(control);
        }
    }
}
