/*
 * Checks the editor's file commands against real files: save, save as, open, and the questions
 * asked about unsaved edits before opening or closing. Each dialog is answered by a timer armed
 * before the click that opens it. Saved contents are checked by reading the file again through
 * FirstName.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using s11Editor.PersonEditor;
using Xunit;

namespace s11Editor.Tests.Editor
{
    [Collection("Editor")]
    public class FileTests
    {
        /// <summary>
        /// Reads the first person's full name from a file on disk, apart from the editor's loaded
        /// copy.
        /// </summary>
        private static string FirstName(string path)
        {
            return new s11PersonFile(path, null).PersonList[0].Name;
        }

        [Fact]
        public void SaveSaveAsOpenAndTheQuestionOnClose()
        {
            using (EditorWindow editor = new EditorWindow())
            {
                string path = editor.FilePath;
                ToolStripStatusLabel fileName = editor.Get<ToolStripStatusLabel>("toolStripStatusLabelFileName");
                Assert.Equal("MakeData.s11", fileName.Text);
                Assert.Same(editor.Get<StatusStrip>("statusStrip"), fileName.Owner);

                editor.SelectFolder(-1);
                editor.SelectRows("listViewPerson", 0);
                ToolStripMenuItem save = editor.Get<ToolStripMenuItem>("saveSToolStripMenuItem");
                // The File menu's DropDownOpening handler sets whether Save is enabled, so it is
                // called before each check.
                editor.Call("fileFToolStripMenuItem_DropDownOpening", null, EventArgs.Empty);
                Assert.False(save.Enabled);
                editor.Get<TextBox>("textBoxFirstName").Text = "太郎";
                Assert.EndsWith(" *", editor.Form.Text);
                editor.Call("fileFToolStripMenuItem_DropDownOpening", null, EventArgs.Empty);
                Assert.True(save.Enabled, "save enabled");
                editor.Click("saveSToolStripMenuItem");
                Assert.False(editor.Form.Text.EndsWith("*"));
                Assert.Equal("山田太郎", FirstName(path));

                editor.Get<TextBox>("textBoxFirstName").Text = "次郎";
                // Deleted first so that the save-as starts with no existing file at that path.
                string copy = Path.Combine(Path.GetDirectoryName(path), "Copy.s11");
                File.Delete(copy);
                // Save as writes the new edit to Copy.s11 and switches the editor to it, leaving
                // the first file with the earlier save.
                editor.AnswerFileDialog("saveFileDialog", copy);
                editor.Click("saveAsAToolStripMenuItem");
                Assert.Equal(copy, editor.FilePath);
                Assert.Equal("山田次郎", FirstName(copy));
                Assert.Equal("山田太郎", FirstName(path));

                // Opening the first file again restores its path and its name in the status bar.
                editor.AnswerFileDialog("openFileDialog", path);
                editor.Click("openOToolStripMenuItem");
                Assert.Equal(path, editor.FilePath);
                Assert.Equal("MakeData.s11", fileName.Text);

                editor.SelectFolder(-1);
                editor.SelectRows("listViewPerson", 0);
                editor.Get<TextBox>("textBoxFirstName").Text = "三郎";
                // Open asks about the unsaved edit first; Cancel keeps the file and the edit.
                string asked = null;
                editor.AnswerDialog(d => { asked = d.Text; EditorWindow.ClickButton(d, DialogResult.Cancel); });
                editor.Click("openOToolStripMenuItem");
                Assert.Equal("Confirmation", asked);
                Assert.Equal("山田三郎", editor.Get<s11PersonFile>("_file").PersonList[0].Name);
                // Cancel on the close question keeps the form open. Yes then saves and closes it,
                // so the last edit is found in the file.
                editor.AnswerDialog(d => EditorWindow.ClickButton(d, DialogResult.Cancel));
                editor.Form.Close();
                Assert.True(editor.Form.Visible, "still open");
                editor.AnswerDialog(d => EditorWindow.ClickButton(d, DialogResult.Yes));
                editor.Form.Close();
                Assert.True(editor.Form.IsDisposed, "closed");
                Assert.Equal("山田三郎", FirstName(path));
            }
        }

        /// <summary>
        /// Open must still work while the person list has focus, and the new file's names then
        /// replace those in the list.
        /// </summary>
        [Fact]
        public void OpenWorksWithTheFocusInThePersonList()
        {
            using (TestFiles files = new TestFiles())
            using (EditorWindow editor = new EditorWindow())
            {
                // Builds a file with two persons and no items for the editor to open.
                string other = files.PersonFile("Other.s11", new[] { TestFiles.Person("劉", "備"), TestFiles.Person("関", "羽") }, new s11Item[0]);
                editor.SelectFolder(-1);
                editor.SelectRows("listViewPerson", 0);
                editor.Get<ListView>("listViewPerson").Focus();
                editor.AnswerFileDialog("openFileDialog", other);
                editor.Click("openOToolStripMenuItem");
                Assert.Equal("Other.s11", editor.Get<ToolStripStatusLabel>("toolStripStatusLabelFileName").Text);
                editor.SelectFolder(-1);
                Assert.Equal(new[] { "劉備", "関羽" }, editor.Get<ListView>("listViewPerson").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
            }
        }
    }
}
