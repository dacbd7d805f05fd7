/*
 * Drives the person editor through EditorWindow in the shared Editor collection. One test applies
 * the four batch controls to two selected persons and checks that an unselected one keeps its
 * values. Another opens the face picker from the portrait, pages it with the next button and
 * Ctrl+arrow keys, and picks a face. It then checks that every selected person gets that face. The
 * last opens the picker on an archive whose IDs start at 100 and checks the page it opens at and
 * which panels show.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using s11Editor.FaceEditor;
using s11Editor.PersonEditor;
using Xunit;

namespace s11Editor.Tests.Editor
{
    [Collection("Editor")]
    public class BatchAndFaceTests
    {
        [Fact]
        public void TheFourBatchButtonsChangeEverySelectedPerson()
        {
            using (EditorWindow editor = new EditorWindow())
            {
                editor.SelectFolder(-1);
                // Rows 0 and 3 are selected, so persons[0] and persons[3] must change and
                // persons[1] must not.
                editor.SelectRows("listViewPerson", 0, 3);
                editor.Get<ComboBox>("comboBoxAdequateBatch").SelectedIndex = 3;
                editor.Click("buttonAdequateBatch");
                editor.Get<NumericUpDown>("numericUpDownAbilityBatch").Value = 77;
                editor.Click("buttonAbilityBatch");
                editor.Get<ComboBox>("comboBoxAbilityGrowBatch").SelectedIndex = 5;
                editor.Click("buttonAbilityGrowBatch");
                editor.Get<ComboBox>("comboBox3DBatch").SelectedIndex = 14;
                editor.Click("button3DBatch");

                s11Person[] persons = editor.Get<s11PersonFile>("_file").PersonList;
                foreach (s11Person p in new s11Person[] { persons[0], persons[3] })
                {
                    Assert.Equal(new int[] { 10, 10, 10, 10, 10, 10 }, new int[] { p.Spear, p.Ji, p.Bow, p.Horse, p.Arm, p.Ship });
                    Assert.Equal(new int[] { 77, 77, 77, 77, 77 }, new int[] { p.Rection, p.Power, p.Brain, p.Politics, p.Charm });
                    Assert.Equal(new int[] { 5, 5, 5, 5, 5 }, new int[] { p.RectionGrow, p.PowerGrow, p.BrainGrow, p.PoliticsGrow, p.CharmGrow });
                    Assert.Equal(new int[] { 14, 14, 14, 14, 14, 14, 14, 1 }, new int[] { p.Head3D, p.Face3D, p.Top3D, p.Arm3D, p.Bottom3D, p.Cloak3D, p.Back3D, p.Motion3D });
                }
                // persons[1] was not selected and keeps the Power of 65 it was written with.
                Assert.Equal(65, persons[1].Power);
            }
        }

        /// <summary>
        /// Shorthand for EditorWindow.Private on the picker dialog.
        /// </summary>
        private static object Private(Form dialog, string name)
        {
            return EditorWindow.Private(dialog, name);
        }

        [Fact]
        public void ThePortraitOpensTheFacePickerWhichPagesAndSetsTheFaceOfEverySelectedPerson()
        {
            using (EditorWindow editor = new EditorWindow())
            {
                editor.SelectFolder(-1);
                editor.SelectRows("listViewPerson", 0, 1);
                string[] pages = new string[3];
                // The answer is registered before the click below that opens the picker.
                editor.AnswerDialog(dialog =>
                {
                    ComboBox page = (ComboBox)Private(dialog, "comboBoxPage");
                    page.SelectedIndex = 0;
                    // A mouse click: PerformClick does nothing for a button that cannot take the focus.
                    typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Private(dialog, "nonFocusButtonNext"), new object[] { EventArgs.Empty });
                    pages[0] = page.Text;
                    MethodInfo keyDown = dialog.GetType().GetMethod("FaceSelectDialog_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
                    keyDown.Invoke(dialog, new object[] { dialog, new KeyEventArgs(Keys.Control | Keys.Right) });
                    pages[1] = page.Text;
                    keyDown.Invoke(dialog, new object[] { dialog, new KeyEventArgs(Keys.Control | Keys.Left) });
                    pages[2] = page.Text;
                    FaceViewPanel face = ((FaceViewPanel[])Private(dialog, "_panelList"))[2];
                    dialog.GetType().GetMethod("FaceSelectDialog_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { face.PictureBox, EventArgs.Empty });
                });
                editor.Call("pictureBoxImage_Click", null, EventArgs.Empty);

                // From the first page the next button moves to 40 - 79; Ctrl+Right moves on one
                // page and Ctrl+Left moves back.
                Assert.Equal(new[] { "40 - 79", "80 - 119", "40 - 79" }, pages);
                s11Person[] persons = editor.Get<s11PersonFile>("_file").PersonList;
                // Panel 2 on the 40 - 79 page is face 40 + 2 = 42; persons[3] was not selected and
                // keeps face 3.
                Assert.Equal(new int[] { 42, 42, 3 }, new int[] { persons[0].FaceNumber, persons[1].FaceNumber, persons[3].FaceNumber });
                editor.SelectRows("listViewPerson", 1);
                // Reselecting row 1 checks that the new face loads a portrait image.
                Assert.NotNull(editor.Get<PictureBox>("pictureBoxImage").Image);
            }
        }

        [Fact]
        public void ThePickerOfAnArchiveStartingPastZeroOpensAtTheFacesPageAndHidesTheEmptyPanels()
        {
            s11FaceFile file = new s11FaceFile();
            // 45 faces starting at 100 give IDs 100 to 144.
            file.SetStartID(100);
            for (int i = 0; i < 45; i++)
            {
                file.AddFace();
            }
            using (FaceSelectDialog dialog = new FaceSelectDialog(file, 141))
            {
                dialog.Show();
                // Processes pending window messages so the dialog is laid out before it is read.
                Application.DoEvents();
                FaceViewPanel[] panels = (FaceViewPanel[])Private(dialog, "_panelList");
                Assert.Equal("140 - 179", ((ComboBox)Private(dialog, "comboBoxPage")).Text);
                // Face 141 sits in panel 1 of the 140 - 179 page and is highlighted; panel 4 holds
                // face 144, the last one, and panel 5 has no face and is hidden.
                Assert.Equal(new object[] { 141, System.Drawing.Color.LightBlue, true, false }, new object[] { panels[1].FaceID, panels[1].BackColor, panels[4].Visible, panels[5].Visible });
            }
        }
    }
}
