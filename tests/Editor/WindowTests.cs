/*
 * Drives the editor window through palette input, the version dialog and window layout. Each test
 * asserts what it leaves in the controls, in the dialog labels, or in the settings file that
 * carries the window size across two starts.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace s11Editor.Tests.Editor
{
    [Collection("Editor")]
    public class WindowTests
    {
        [Fact]
        public void PaletteCharactersGoOneAfterAnotherAtTheCaretOfTheFocusedField()
        {
            using (EditorWindow editor = new EditorWindow())
            {
                editor.SelectFolder(-1);
                editor.SelectRows("listViewPerson", 4);
                TextBox history = editor.Get<TextBox>("textBoxHistory");
                history.Text = "林家";
                history.Focus();
                // The caret sits after the two existing characters. Each palette click inserts at
                // the caret and moves it past the new character, so the caret ends at 2 + 2 = 4.
                history.SelectionStart = 2;
                editor.Form.EUDCClick("\uE000");
                editor.Form.EUDCClick("\uE001");
                Assert.Equal("林家\uE000\uE001", history.Text);
                Assert.Equal(4, history.SelectionStart);
            }
        }

        [Fact]
        public void HelpVersionShowsTheVersionDialog()
        {
            using (EditorWindow editor = new EditorWindow())
            {
                string[] shown = null;
                // The reply is registered before the menu click because the dialog is shown from
                // within that click. It records every label text, then closes the dialog with OK.
                editor.AnswerDialog(d =>
                {
                    shown = EditorWindow.All(d).OfType<Label>().Select(l => l.Text).ToArray();
                    EditorWindow.ClickButton(d, DialogResult.OK);
                });
                editor.Click("versionVToolStripMenuItem");
                Assert.Equal(new[] { editor.Form.Text, "Update 2008/10/18" }, shown);
            }
        }

        [Fact]
        public void TheWindowSizeAndTreeWidthAreKeptForTheNextStart()
        {
            string settings = Path.ChangeExtension(Application.ExecutablePath, ".config");
            try
            {
                using (EditorWindow editor = new EditorWindow())
                {
                    editor.Form.Size = new Size(1000, 900);
                    editor.Get<TreeView>("treeViewGroup").Width = 210;
                    // Pending window messages are processed so the new size and tree width take
                    // effect before the window is closed and the settings file is checked.
                    Application.DoEvents();
                }
                Assert.True(File.Exists(settings));
                using (EditorWindow editor = new EditorWindow())
                {
                    Assert.Equal(new Size(1000, 900), editor.Form.Size);
                    Assert.Equal(210, editor.Get<TreeView>("treeViewGroup").Width);
                }
            }
            finally
            {
                // The settings file is removed even when an assertion fails, so later tests do not
                // start from this size.
                File.Delete(settings);
            }
        }
    }
}
