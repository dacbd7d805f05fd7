/*
 * Works the person grid on the list tab. ShowList selects the person root and switches tabs; each
 * test then edits cells, moves the current cell or clicks headers, and checks the PersonList and
 * ItemFile records behind the grid. A cell edit reaches its record when the edit ends or the
 * current cell moves. Header clicks reorder the PersonList array itself while references keep
 * pointing at the same persons.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using s11Editor.PersonEditor;
using Xunit;

namespace s11Editor.Tests.Editor
{
    [Collection("Editor")]
    public class ListTests
    {
        /// <summary>
        /// The person root is selected before the tab is shown, so the grid holds the person
        /// records.
        /// </summary>
        private static DataGridView ShowList(EditorWindow editor)
        {
            editor.SelectFolder(-1);
            TabControl tabs = editor.Get<TabControl>("tabControl");
            tabs.SelectedTab = editor.Get<TabPage>("tabPageList");
            Application.DoEvents();
            return editor.Get<DataGridView>("dataGridView");
        }

        [Fact]
        public void TheGridListsEveryPersonAndItsCellsEditTheRecords()
        {
            using (EditorWindow editor = new EditorWindow())
            {
                DataGridView grid = ShowList(editor);
                s11Person[] persons = editor.Get<s11PersonFile>("_file").PersonList;
                // The grid has one row for each entry of PersonList.
                Assert.Equal(persons.Length, grid.Rows.Count);
                Assert.Equal("川口", grid[0, 2].Value);
                // The fixed-code combo columns list their names; the origin column lists the states, not the cities.
                Assert.Equal(2, ((BindingSource)editor.Get<DataGridViewComboBoxColumn>("sexDataGridViewComboBoxColumn").DataSource).Count);
                Assert.Equal(6, ((BindingSource)editor.Get<DataGridViewComboBoxColumn>("originDataGridViewComboBoxColumn").DataSource).Count);

                int generation = editor.Get<DataGridViewColumn>("generationDataGridViewTextBoxColumn").Index;
                // Three cells of the generation column are selected, with the first one current.
                // The single value typed into the editor is applied to every selected cell when
                // the edit ends, so rows 0 to 2 become 4 and row 3 stays 0.
                grid.CurrentCell = grid[generation, 0];
                grid[generation, 1].Selected = true;
                grid[generation, 2].Selected = true;
                grid.BeginEdit(true);
                grid.EditingControl.Text = "4";
                grid.EndEdit();
                Application.DoEvents();
                Assert.Equal(new int[] { 4, 4, 4, 0 }, persons.Take(4).Select(p => (int)p.Generation).ToArray());
                Assert.EndsWith(" *", editor.Form.Text);

                // DataError puts a combo cell back to its column's default, the int in its Tag.
                foreach (DataGridViewColumn column in grid.Columns)
                {
                    // Every combo column must carry an int default in its Tag; columns of any
                    // other kind pass.
                    Assert.True(!(column is DataGridViewComboBoxColumn) || column.Tag is int, column.Name);
                }
            }
        }

        /// <summary>
        /// A last name typed in the details must appear in the grid after a tab switch, and it must
        /// survive a later move of the current cell.
        /// </summary>
        [Fact]
        public void ADetailEditSurvivesTheListTabsShowing()
        {
            using (EditorWindow editor = new EditorWindow())
            {
                s11Person[] persons = editor.Get<s11PersonFile>("_file").PersonList;
                editor.SelectFolder(-1);
                editor.SelectRows("listViewPerson", 0);
                DataGridView grid = null;
                foreach (string name in new[] { "Kan", "Tei" })
                {
                    editor.Get<TextBox>("textBoxLastName").Text = name;
                    grid = ShowList(editor);
                    // The grid may already have the current cell open for editing when shown, in
                    // which case the text is read from the editing control.
                    Assert.Equal(name, grid.IsCurrentCellInEditMode ? grid.EditingControl.Text : grid[0, 0].FormattedValue);
                    editor.Get<TabControl>("tabControl").SelectedTab = editor.Get<TabPage>("tabPageDetail");
                    Application.DoEvents();
                }
                ShowList(editor);
                // Moving the current cell off row 0 ends any edit there, and the record must keep
                // the name typed in the details rather than an older grid value.
                grid.CurrentCell = grid[1, 1];
                Application.DoEvents();
                Assert.Equal("Tei", persons[0].LastName);
            }
        }

        [Fact]
        public void ComboCellsShowTheNamesOfTheirCodesAndStoreTheCodeChosen()
        {
            using (EditorWindow editor = new EditorWindow())
            {
                DataGridView grid = ShowList(editor);
                s11Person[] persons = editor.Get<s11PersonFile>("_file").PersonList;
                int sex = editor.Get<DataGridViewColumn>("sexDataGridViewComboBoxColumn").Index;
                int father = editor.Get<DataGridViewColumn>("fatherDataGridViewComboBoxColumn").Index;
                // Sex cells show the names of their codes, and the father cell shows the name of
                // the person it refers to.
                Assert.Equal(new object[] { "Male", "Female", "山田一郎" }, new[] { grid[sex, 0].FormattedValue, grid[sex, 2].FormattedValue, grid[father, 1].FormattedValue });
                // Entering a cell starts its drop-down at the cell's own entry, and leaving it changes nothing.
                grid.CurrentCell = grid[sex, 2];
                Application.DoEvents();
                Assert.Equal("Female", grid.EditingControl.Text);
                grid.CurrentCell = grid[sex, 1];
                Application.DoEvents();
                // Leaving the cell without a choice keeps code 1.
                Assert.Equal(1, persons[2].Sex);
                ((ComboBox)grid.EditingControl).SelectedIndex = 1;
                grid.CurrentCell = grid[sex, 0];
                Application.DoEvents();
                Assert.Equal(1, persons[1].Sex);
                Assert.Equal("Female", grid[sex, 1].FormattedValue);
            }
        }

        /// <summary>
        /// Person references are IDs, and the lambda below maps an ID to an index by subtracting
        /// 850, so ID 851 is PersonList[1]. Sorting moves records, so every Father, Mate, Hate and
        /// item Person must be rewritten to follow the person it named.
        /// </summary>
        [Fact]
        public void SortingByAColumnRenumbersEveryReference()
        {
            using (EditorWindow editor = new EditorWindow())
            {
                DataGridView grid = ShowList(editor);
                s11PersonFile file = editor.Get<s11PersonFile>("_file");
                Func<int, string> name = id => file.PersonList[id - 850].Name;
                // The names and the record objects are captured before sorting, so after sorting
                // the same objects must resolve to the same names.
                string[] before = { name(file.PersonList[1].Father), name(file.PersonList[0].Mate), name(file.PersonList[3].Hate1), name(file.ItemFile[2].Person) };
                s11Person jiro = file.PersonList[1], ichiro = file.PersonList[0], saburo = file.PersonList[3];
                s11Item item = file.ItemFile[2];

                int power = editor.Get<DataGridViewColumn>("powerDataGridViewTextBoxColumn").Index;
                // The editor's own header handler is called directly for the power column.
                editor.Call("dataGridView_ColumnHeaderMouseClick", grid, new DataGridViewCellMouseEventArgs(power, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));

                Assert.Equal(new[] { "川口花子", "林四郎", "山田二郎", "山田一郎", "森三郎" }, file.PersonList.Take(5).Select(p => p.Name).ToArray());
                Assert.Equal(before, new[] { name(jiro.Father), name(ichiro.Mate), name(saburo.Hate1), name(item.Person) });
                Assert.EndsWith(" *", editor.Form.Text);

                // Header clicks as the grid takes them: a text column sorts ascending, then descending; a flag column
                // ascending.
                Action<string> click = column => typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid,
                    new object[] { new DataGridViewCellMouseEventArgs(editor.Get<DataGridViewColumn>(column).Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
                Func<string> lastNames = () => String.Join(" ", file.PersonList.Take(5).Select(p => p.LastName));
                click("lastNameDataGridViewTextBoxColumn");
                Assert.Equal("山田 山田 川口 林 森", lastNames());
                click("lastNameDataGridViewTextBoxColumn");
                Assert.Equal("森 林 川口 山田 山田", lastNames());
                // With one person marked Frenzy, an ascending sort on that flag is expected to
                // leave a Frenzy person at index 4.
                file.PersonList[0].Frenzy = true;
                click("frenzyDataGridViewCheckBoxColumn");
                Assert.True(file.PersonList[4].Frenzy);
            }
        }
    }
}
