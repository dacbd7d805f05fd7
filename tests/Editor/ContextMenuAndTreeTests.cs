/*
 * Drives the editor window through its list context menus, its clear and delete commands and its
 * folder tree. Each test opens a fresh EditorWindow and selects a tree folder and list rows
 * through it. It then clicks menu items, calls private handlers by name or moves the real mouse,
 * and checks the loaded s11PersonFile and the form title. A trailing " *" in the title is the mark
 * of unsaved changes. The person root is selected by tag -1 and the item root by tag -2, and a
 * folder added under a root is selected by its own tag.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using s11Editor.PersonEditor;
using Xunit;

namespace s11Editor.Tests.Editor
{
    [Collection("Editor")]
    public class ContextMenuAndTreeTests
    {
        /// <summary>
        /// Copies rows 0 and 1 and pastes them onto rows 3 and 4, then does the same on the item
        /// list with single rows.
        /// </summary>
        [Fact]
        public void TheListMenusOpenOnAnEmptyClipboardAndCopyAndPasteRecords()
        {
            using (EditorWindow editor = new EditorWindow())
            {
                s11PersonFile file = editor.Get<s11PersonFile>("_file");
                // Clearing the clipboard first means the menu's Opening handler sees the same
                // empty state whatever earlier tests or other programs left there.
                Clipboard.Clear();
                editor.SelectFolder(-1);
                editor.SelectRows("listViewPerson", 0, 1);
                editor.OpenMenu("listViewPerson");
                // Paste is checked before anything is copied, so this asserts the empty-clipboard
                // case.
                Assert.False(editor.Get<ToolStripMenuItem>("pasteVToolStripMenuItem").Enabled);
                editor.Click("copyCToolStripMenuItem");
                editor.SelectRows("listViewPerson", 3, 4);
                editor.OpenMenu("listViewPerson");
                // Two copied records pasted onto a two-row selection land one to one: row 0 onto
                // row 3 and row 1 onto row 4, with history copied as well as names.
                editor.Click("pasteVToolStripMenuItem");
                Assert.Equal(new[] { "山田一郎", "山田二郎" }, new[] { file.PersonList[3].Name, file.PersonList[4].Name });
                Assert.Equal(file.PersonList[0].History, file.PersonList[3].History);
                Assert.EndsWith(" *", editor.Form.Text);

                editor.SelectFolder(-2);
                editor.SelectRows("listViewItem", 0);
                editor.OpenMenu("listViewItem");
                // The clipboard still holds person records here, so the item menu must not offer
                // Paste.
                Assert.False(editor.Get<ToolStripMenuItem>("IPasteToolStripMenuItem").Enabled, "persons are no items");
                editor.Click("ICopyToolStripMenuItem");
                editor.SelectRows("listViewItem", 2);
                editor.OpenMenu("listViewItem");
                editor.Click("IPasteToolStripMenuItem");
                ListView items = editor.Get<ListView>("listViewItem");
                // Items are compared through the s11Item in each row's Tag, which the paste
                // overwrote in row 2.
                Assert.Equal(((s11Item)items.Items[0].Tag).Name, ((s11Item)items.Items[2].Tag).Name);
            }
        }

        /// <summary>
        /// The No answer must leave the record valid. Only the Yes answer clears both selected
        /// persons, after which the combo name list shrinks to 3.
        /// </summary>
        [Fact]
        public void ClearAsksThenClearsTheSelectedPersons()
        {
            using (EditorWindow editor = new EditorWindow())
            {
                s11Person[] persons = editor.Get<s11PersonFile>("_file").PersonList;
                editor.SelectFolder(-1);
                editor.SelectRows("listViewPerson", 3, 4);
                // The timer is armed before the click because the confirmation is modal and blocks
                // Click until it is answered.
                editor.AnswerDialog(d => EditorWindow.ClickButton(d, DialogResult.No));
                editor.Click("clearDToolStripMenuItem");
                Assert.True(persons[3].Valid);
                editor.AnswerDialog(d => EditorWindow.ClickButton(d, DialogResult.Yes));
                editor.Click("clearDToolStripMenuItem");
                Assert.False(persons[3].Valid || persons[4].Valid);
                Assert.Equal(3, editor.Get<s11PersonFile>("_file").GetPersonComboNames().Length);
                Assert.EndsWith(" *", editor.Form.Text);
            }
        }

        /// <summary>
        /// Builds the DragEventArgs that a drop onto a folder node would raise and hands it
        /// straight to the tree's private DragDrop handler, with no mouse. The target is the centre
        /// of the node's bounds in screen coordinates: a node at client (40, 20), sized 60 by 16,
        /// gives client point (70, 28) before conversion.
        /// </summary>
        private static void Drop(EditorWindow editor, object records, TreeNode folder)
        {
            TreeView tree = editor.Get<TreeView>("treeViewGroup");
            Rectangle bounds = folder.Bounds;
            Point screen = tree.PointToScreen(new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2));
            editor.Call("treeViewGroup_DragDrop", tree, new DragEventArgs(new DataObject(records), 0, screen.X, screen.Y, DragDropEffects.All, DragDropEffects.Move));
        }

        /// <summary>Drags with the real mouse (xdotool) from one screen point to another, pumping the window meanwhile.</summary>
        private static void MouseDrag(Point from, Point to)
        {
            // Presses at the start and nudges 4 and then 8 pixels away, so the press has turned
            // into a drag before the long move begins.
            string moves = string.Format("mousemove {0} {1} sleep 0.3 mousedown 1 sleep 0.3 mousemove {2} {3} sleep 0.2 mousemove {4} {5} sleep 0.2 ",
                from.X, from.Y, from.X + 4, from.Y + 4, from.X + 8, from.Y + 3);
            // Splits the move into four equal steps. With integer division, a move from x 100 to
            // 300 steps through 150, 200, 250 and 300.
            for (int i = 1; i <= 4; i++)
            {
                moves += string.Format("mousemove {0} {1} sleep 0.2 ", from.X + (to.X - from.X) * i / 4, from.Y + (to.Y - from.Y) * i / 4);
            }
            using (Process xdotool = Process.Start("xdotool", moves + "sleep 0.3 mouseup 1"))
            {
                // The window is pumped while xdotool runs, so the form handles the drag input as
                // it arrives rather than after the button is released.
                while (!xdotool.HasExited)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            }
            // About half a second more of pumping lets the drop and the updates it causes finish
            // before the checks.
            for (int i = 0; i < 50; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Adds a folder under the person root, then drags person row 4 onto it with the real
        /// mouse. That record's Directory must end as 1, with no handler error and the form still
        /// open.
        /// </summary>
        [Fact]
        public void AMouseDragMovesTheLastPersonIntoAFolderWithNoError()
        {
            using (EditorWindow editor = new EditorWindow())
            {
                // Exceptions thrown in handlers during the drag go to Application.ThreadException
                // rather than failing the test, so they are collected here and asserted empty.
                List<System.Exception> errors = new List<System.Exception>();
                ThreadExceptionEventHandler record = (s, e) => errors.Add(e.Exception);
                Application.ThreadException += record;
                try
                {
                    TreeView tree = editor.Get<TreeView>("treeViewGroup");
                    ListView list = editor.Get<ListView>("listViewPerson");
                    editor.SelectFolder(-1);
                    editor.Click("addAToolStripMenuItem");
                    // The root is expanded so that the new folder node has on-screen bounds to aim
                    // at.
                    tree.Nodes[0].Expand();
                    editor.SelectFolder(-1);
                    editor.SelectRows("listViewPerson", 4);
                    Rectangle row = list.Items[4].Bounds, folder = tree.Nodes[0].Nodes[0].Bounds;
                    // The drag starts 20 pixels into the row, on its text, and ends at the folder
                    // node's centre.
                    MouseDrag(list.PointToScreen(new Point(row.X + 20, row.Y + row.Height / 2)),
                        tree.PointToScreen(new Point(folder.X + folder.Width / 2, folder.Y + folder.Height / 2)));
                }
                finally
                {
                    // The handler is removed in finally, so a failed drag leaves nothing attached
                    // for later tests.
                    Application.ThreadException -= record;
                }
                Assert.Empty(errors);
                Assert.Equal(1, editor.Get<s11PersonFile>("_file").PersonList[4].Directory);
                Assert.Equal(new[] { "林四郎" }, editor.Get<ListView>("listViewPerson").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
                Assert.False(editor.Form.IsDisposed);
            }
        }

        [Fact]
        public void FoldersAreAddedRenamedFilledShownAndDeleted()
        {
            using (EditorWindow editor = new EditorWindow())
            {
                s11PersonFile file = editor.Get<s11PersonFile>("_file");
                TreeView tree = editor.Get<TreeView>("treeViewGroup");
                foreach (int root in new int[] { -1, -2 })
                {
                    editor.SelectFolder(root);
                    editor.Click("addAToolStripMenuItem");
                    // The new folder is the first child of Nodes[-1 - root]: root -1 gives index
                    // 0, the person root, and root -2 gives index 1, the item root.
                    TreeNode folder = tree.Nodes[-1 - root].Nodes[0];
                    folder.Parent.Expand();
                    // Calls the label-edit handler directly, which writes Chosen as the name of
                    // directory 1 in that root's directory list.
                    editor.Call("treeViewGroup_AfterLabelEdit", tree, new NodeLabelEditEventArgs(folder, "Chosen"));
                    // A cancelled edit (no label) keeps the name.
                    editor.Call("treeViewGroup_AfterLabelEdit", tree, new NodeLabelEditEventArgs(folder));
                }
                Assert.Equal("Chosen", file.PersonDirectory[1]);
                Assert.Equal("Chosen", file.ItemDirectory[1]);

                // Drops two person records and then one item, each as an array, onto the matching
                // new folder.
                Drop(editor, new s11Person[] { file.PersonList[1], file.PersonList[3] }, tree.Nodes[0].Nodes[0]);
                Drop(editor, new s11Item[] { file.ItemFile[2] }, tree.Nodes[1].Nodes[0]);
                editor.SelectFolder(1);
                Assert.Equal(2, editor.Get<ListView>("listViewPerson").Items.Count);
                Assert.Equal("山田二郎", editor.Get<ListView>("listViewPerson").Items[0].Text);
                tree.SelectedNode = tree.Nodes[1].Nodes[0];
                // Setting SelectedNode directly needs a message pump before the item list reflects
                // it.
                Application.DoEvents();
                Assert.Single(editor.Get<ListView>("listViewItem").Items);
                editor.SelectFolder(-1);
                // Reselecting the root lists all 8 persons, including those now filed in the
                // folder.
                Assert.Equal(8, editor.Get<ListView>("listViewPerson").Items.Count);

                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                // Deleting the folder removes its node and sends its persons back to directory 0.
                editor.Click("deleteDToolStripMenuItem");
                Assert.Empty(tree.Nodes[0].Nodes);
                Assert.Equal(0, file.PersonList[3].Directory);
                Assert.EndsWith(" *", editor.Form.Text);
            }
        }
    }
}
