/*
 * Drives the nesting palette through the stub host. Each test opens the palette, changes the
 * pick-first selection, and reads or sets its controls, which are found by designer name among the
 * open forms. They check the selection count text, values shown when they are the same or differ,
 * saving to every selected object, the help topic and file, a command that reads the selection,
 * and how a refused licence stops the module. All tests share the stub's one active document and
 * the open windows.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using Xunit;

namespace ZWNesting.Tests
{
    public class PaletteTests
    {
        static Document Doc
        {
            get { return ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument; }
        }

        /// <summary>
        /// A control of the palette, found by its designer name in the open windows.
        /// </summary>
        static T Find<T>(string name) where T : Control
        {
            // Finds the first match in any open form. It returns null when no form has the
            // control, so a missing palette shows up later as a NullReferenceException.
            foreach (Form form in Application.OpenForms)
            {
                Control[] found = form.Controls.Find(name, true);
                if (found.Length > 0)
                {
                    return (T)found[0];
                }
            }
            return null;
        }

        static ObjectId[] NewObjects(int count)
        {
            ObjectId[] ids = new ObjectId[count];
            for (int i = 0; i < count; i++)
            {
                ids[i] = Doc.Database.Add(new DBObject());
            }
            return ids;
        }

        static string Selected(int count, string form)
        {
            // For example, three objects give the text for IDS_Selected, then ": (3)", then the
            // text for IDS_ElementsSelected_plural.
            return ZWNestingText.Get("IDS_Selected") + ": (" + count + ")" + ZWNestingText.Get("IDS_ElementsSelected_" + form);
        }

        [Fact]
        public void Palette_FollowsTheSelectionAndSavesToEveryObject()
        {
            ZWNesting_Panel.Run();
            // The reactor starts before any selection change. Each SetImpliedSelection then raises
            // ImpliedSelectionChanged in the stub, and the count box follows it at once.
            SelectionChangedReactor.Start();
            TextBox count = Find<TextBox>("_count_edit");
            TextBox copies = Find<TextBox>("_copies_edit");
            CheckBox rotation = Find<CheckBox>("_allow_rotations_check");
            try
            {
                ObjectId[] three = NewObjects(3);
                Doc.Editor.SetImpliedSelection(new[] { three[0] });
                Assert.Equal(Selected(1, "singular"), count.Text);

                Doc.Editor.SetImpliedSelection(three);
                Assert.Equal(Selected(3, "plural"), count.Text);
                // Three new objects carry no saved parameters, so the palette is expected to show
                // the entity defaults: one copy, rotation allowed.
                Assert.Equal("1", copies.Text);
                Assert.Equal(CheckState.Checked, rotation.CheckState);

                copies.Text = "4";
                rotation.Checked = false;
                // One click on Save is expected to write the same values to all three selected
                // objects.
                Find<Button>("_save_btn").PerformClick();
                Assert.Equal(ZWNestingText.Get("IDS_EntityParams_SaveComplete"), Find<TextBox>("_comment_edit").Text);
                foreach (ObjectId id in three)
                {
                    Assert.Equal(4, new ZWNesting_Entity(id).Copies());
                    Assert.False(new ZWNesting_Entity(id).Rotable());
                }

                ObjectId fresh = NewObjects(1)[0];
                // three[0] now holds 4 copies with no rotation, while fresh holds the defaults.
                // The values differ, so copies shows the Various text and the check box is
                // indeterminate.
                Doc.Editor.SetImpliedSelection(new[] { three[0], fresh });
                Assert.Equal(Selected(2, "dual"), count.Text);
                Assert.Equal(ZWNestingText.Get("IDS_Various"), copies.Text);
                Assert.Equal(CheckState.Indeterminate, rotation.CheckState);

                // A copy count that is not a number is expected to save nothing.
                copies.Text = "x";
                Find<Button>("_save_btn").PerformClick();
                Assert.Null(Library.XData.Get(fresh, "ZWNesting"));

                // A valid count is saved while rotation stays indeterminate. Each object keeps its
                // own rotation: false for three[0], true for fresh.
                copies.Text = "6";
                Find<Button>("_save_btn").PerformClick();
                Assert.False(new ZWNesting_Entity(three[0]).Rotable());
                Assert.True(new ZWNesting_Entity(fresh).Rotable());

                // An empty selection clears the stub's implied selection, and the count box is
                // expected to go blank.
                Doc.Editor.SetImpliedSelection(new ObjectId[0]);
                Assert.Equal("", count.Text);
            }
            finally
            {
                // The reactor is stopped in finally, so a failed assertion doesn't leave it
                // running for the other tests.
                SelectionChangedReactor.Stop();
            }

            // With the reactor stopped, a new selection must leave the count box blank.
            Doc.Editor.SetImpliedSelection(NewObjects(3));
            Assert.Equal("", count.Text);
        }
        [Fact]
        public void Help_NamesTheTopicFromHelpCfgAndAnExistingFile()
        {
            ZWNesting_Panel panel = new ZWNesting_Panel();
            Assert.Equal("Panel", panel.helpID());
            Assert.Equal("Panel", ZWNesting_HelpCFG.Get("Panel_Help_btn"));
            Assert.True(File.Exists(panel.helppath()));
            // Nothing is asserted after the click. The test only fails if the help button throws.
            Find<Button>("_help_btn").PerformClick();
        }

        [Fact]
        public void TT_ReadsThePickFirstSelectionWithOrWithoutOne()
        {
            // The command is run with no selection and then with two objects, and passes as long
            // as neither run throws.
            Doc.Editor.SetImpliedSelection(new ObjectId[0]);
            Test_cmd.Run();
            Doc.Editor.SetImpliedSelection(NewObjects(2));
            Test_cmd.Run();
        }

        [Fact]
        public void RefusedLicence_StopsTheModuleAndTheEntityCommand()
        {
            // The palette is opened first, so its count box exists and the timer can tell the
            // palette apart from the licence box.
            ZWNesting_Panel.Run();
            TextBox count = Find<TextBox>("_count_edit");
            Doc.Editor.SetImpliedSelection(new ObjectId[0]);
            ObjectId picked = NewObjects(1)[0];
            TextReader input = Console.In;
            // The picked id is queued as input in case the entity command reaches its prompt. The
            // test expects it never writes to that object.
            Console.SetIn(new StringReader(picked + Environment.NewLine));

            // Closes the "no licence" box, which runs its own message loop.
            Timer closer = new Timer();
            // This Windows Forms timer ticks on the UI thread while the box's own loop runs. On
            // each tick it closes the first open form that has no count box, which is never the
            // palette.
            closer.Interval = 300;
            closer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (0 == form.Controls.Find("_count_edit", true).Length)
                    {
                        form.Close();
                        return;
                    }
                }
            };
            closer.Start();
            ZWNestingModule module = new ZWNestingModule();
            try
            {
                // The stub licence is never active, so Initialize and the entity command are
                // expected to stop early. The selection change that follows then checks that no
                // reactor updates the count box.
                module.Initialize();
                ZWNesting_Entity_cmd.Run();
                Doc.Editor.SetImpliedSelection(NewObjects(2));
            }
            finally
            {
                // Timer, input and module are restored in finally, so a failure here doesn't leave
                // them behind for other tests.
                closer.Stop();
                Console.SetIn(input);
                module.Terminate();
            }

            Assert.Equal("", count.Text);
            Assert.Null(Library.XData.Get(picked, "ZWNesting"));
        }
    }
}
