/*
 * Edits and deletes item records through the item detail controls and the item list's delete
 * command. The picture is chosen by answering the picture dialog: the panel tagged 7 is clicked
 * through the dialog's private click handler. The saved file is read back to check every field.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using s11Editor.PersonEditor;
using Xunit;

namespace s11Editor.Tests.Editor
{
    [Collection("Editor")]
    public class ItemTests
    {
        [Fact]
        public void EveryItemFieldAndThePictureAreInTheRecordAfterSaveAndReopen()
        {
            using (EditorWindow editor = new EditorWindow())
            {
                editor.SelectFolder(-2);
                editor.SelectRows("listViewItem", 4);
                editor.Get<TextBox>("textBoxItemName").Text = "名剣";
                editor.Get<TextBox>("textBoxItemKana").Text = "めいけん";
                editor.ChooseId("comboBoxItemType", 1);
                editor.Get<NumericUpDown>("numericUpDownItemValue").Value = 90;
                editor.Get<ComboBox>("comboBoxItemState").SelectedIndex = 2;
                editor.ChooseId("comboBoxItemLocation", 7);
                editor.ChooseId("comboBoxItemPerson", 851);
                editor.Get<TextBox>("textBoxItemDescription").Text = "よく切れる。";
                editor.AnswerDialog(dialog =>
                {
                    foreach (Control c in dialog.Controls)
                    {
                        // Each panel carries an int in its Tag. The one tagged 7 is clicked, and 7
                        // is read back below as ImageNumber.
                        if (c is Panel && (int)c.Tag == 7)
                        {
                            dialog.GetType().GetMethod("panel_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { c, EventArgs.Empty });
                        }
                    }
                });
                // Calling the picture box's click handler opens the dialog answered above.
                editor.Call("pictureBoxItemImage_Click", null, EventArgs.Empty);
                Assert.NotNull(editor.Get<PictureBox>("pictureBoxItemImage").Image);
                editor.Click("saveSToolStripMenuItem");

                s11Item item = new s11PersonFile(editor.FilePath, null).ItemFile[4];
                Assert.Equal(new object[] { "名剣", "めいけん", "よく切れる。" }, new object[] { item.Name, item.Kana, item.Description });
                // An owner takes the item out of any place.
                Assert.Equal(new int[] { 1, 90, 2, 851, 255, 7 }, new int[] { item.Type, item.Value, item.Status, item.Person, item.Location, item.ImageNumber });
            }
        }

        /// <summary>
        /// Yes deletes both selected items: they turn invalid and their Person becomes 65535. Item
        /// 2 keeps its name, so no records are shifted up.
        /// </summary>
        [Fact]
        public void DeleteAsksThenClearsTheSelectedItems()
        {
            using (EditorWindow editor = new EditorWindow())
            {
                s11PersonFile file = editor.Get<s11PersonFile>("_file");
                editor.SelectFolder(-2);
                editor.SelectRows("listViewItem", 0, 1);
                editor.AnswerDialog(d => EditorWindow.ClickButton(d, DialogResult.Yes));
                editor.Click("IDeleteToolStripMenuItem");
                Assert.False(file.ItemFile[0].Valid || file.ItemFile[1].Valid);
                Assert.Equal(65535, file.ItemFile[0].Person);
                Assert.Equal("宝物3", file.ItemFile[2].Name);
                Assert.EndsWith(" *", editor.Form.Text);
            }
        }
    }
}
