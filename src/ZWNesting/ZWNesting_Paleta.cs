/*
 * Palette control that shows and edits the nesting parameters of the current selection.
 * RefreshSelection stores the ids, and Display fills the count, copies and rotation controls from
 * a ZWNesting_Entities summary, enabling them only when ids exist. Save_OnClick writes the typed
 * copy count and rotation choice to every stored id and reports the outcome in the comment box.
 * The help button opens the help file at a topic read from help.cfg.
 */
using ZWLibrary;
using System;
using System.Windows.Forms;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.ApplicationServices;
using Library;

namespace ZWNesting
{
    public partial class ZWNesting_Paleta : UserControl
    {
        private ObjectIdCollection _ids;

        public ZWNesting_Paleta()
        {
            InitializeComponent();


            _save_btn.Text = ZWNestingText.Get("IDS_Save");
            _allow_rotations_check.Text = ZWNestingText.Get("IDS_AllowRotation");
        }


        internal void OnClose()
        {
        }

        private void Save_OnClick(object sender, EventArgs e)
        {
            try
            {
                int copies;

                // Text that is not a number cancels the save without a message, for example the
                // Various text shown for a mixed selection.
                if (false == Int32.TryParse(_copies_edit.Text, out copies)) { return; }

                bool allow = false;

                // Indeterminate keeps each object's own rotation, so a mixed selection stays mixed.
                if (CheckState.Checked == _allow_rotations_check.CheckState)
                {
                    allow = true;
                }


                // The palette works outside a command, so the document must be locked before
                // objects are opened for write.
                using (DocumentLock docLock = ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.LockDocument())
                {
                    for (int i = 0; i < _ids.Count; i++)
                    {
                        ZWNesting_Entity.SaveParameters(_ids[i], copies, CheckState.Indeterminate == _allow_rotations_check.CheckState ? new ZWNesting_Entity(_ids[i]).Rotable() : allow);
                    }
                }

                Comment(ZWNestingText.Get("IDS_EntityParams_SaveComplete"));
            }
            catch (Exception m)
            {
                // Exceptions are shown as text in the comment box instead of leaving the click
                // handler.
                Comment(m.ToString());
            }
        }

        private void Comment(string p)
        {
            _comment_edit.Text = p;
        }

        internal void RefreshSelection(ObjectIdCollection Ids)
        {
            _ids = Ids;
            Display();
        }

        private void Display()
        {
            Comment("");

            ZWNesting_Entities entities = new ZWNesting_Entities(_ids);

            bool isInited = entities.IsInitialized();

            _count_edit.Enabled = isInited;
            _copies_edit.Enabled = isInited;
            _allow_rotations_check.Enabled = isInited;
            // ThreeState is reset so a box left over from a mixed selection cannot cycle to
            // Indeterminate. Only the Various branch sets it again.
            _allow_rotations_check.ThreeState = false;
            _save_btn.Enabled = isInited;

            // An empty selection reports Various, so the disabled box shows Indeterminate.
            if (ZWNesting_Entities.Rotables.Yes == entities.Rotable())
            {
                _allow_rotations_check.CheckState = CheckState.Checked;
            }
            else if (ZWNesting_Entities.Rotables.No == entities.Rotable())
            {
                _allow_rotations_check.CheckState = CheckState.Unchecked;
            }
            else
            {
                _allow_rotations_check.ThreeState = true;
                _allow_rotations_check.CheckState = CheckState.Indeterminate;
            }

            _count_edit.Text = entities.Count();
            _copies_edit.Text = entities.Copies();
        }

        internal void RefreshSelection()
        {
            if (null != _ids)
            {
                // The collection from the previous RefreshSelection is emptied in place, not
                // replaced.
                _ids.Clear();
            }
            Display();
        }

        private void _help_btn_Click(object sender, EventArgs e)
        {
            // A temporary ZWNesting_Panel supplies the help path. Its constructor builds the
            // palette set only if none exists yet.
            ZWNesting_Panel p = new ZWNesting_Panel();
            string auxpath = p.helppath();
            string chmentrypoint = ZWNesting_HelpCFG.Get("Panel_Help_btn");
            System.Windows.Forms.Help.ShowHelp(this, auxpath, HelpNavigator.Topic, chmentrypoint + ".htm");
        }
    }
}
