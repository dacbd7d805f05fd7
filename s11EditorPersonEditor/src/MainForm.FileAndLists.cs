/*
 * Loads a person file into the editor form, keeps the person and item views in step with the data,
 * and handles opening, saving and closing with a save prompt. Opening a file runs a fixed refresh
 * chain: group tree, the person name combos with the grid's person table, the person list, the
 * item list, then the detail panels for the current selections. The name combos and the _ptable
 * rows share one index layout, with the fixed _name entries first and the file's persons after
 * them, and UpdatePersonCombo relies on that layout. The _stop flag is raised while controls are
 * filled from code and lowered when filling ends. _windowSize, captured in WndProc, lets the
 * closing handler store a normal window size even when the form closes minimized or maximized.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using s11Editor.FaceEditor;
using s11Editor.Common;

namespace s11Editor.PersonEditor
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Rebuilds every person-name combo and the _ptable rows from scratch, so they all hold the
		/// same entries in the same order. The fixed _name entries always come first, and the open
		/// file's person names are appended after them. With 3 _name entries and 5 persons in the
		/// file, each combo gets 8 items, and file person i sits at index 3 + i in every combo and
		/// in _ptable.
		/// </summary>
		private void InitializePersonCombo()
		{
			comboBoxFamily.Items.Clear();
			comboBoxFather.Items.Clear();
			comboBoxMother.Items.Clear();
			comboBoxMate.Items.Clear();
			comboBoxBrother1.Items.Clear();
			comboBoxBrother2.Items.Clear();
			comboBoxFriend1.Items.Clear();
			comboBoxFriend2.Items.Clear();
			comboBoxFriend3.Items.Clear();
			comboBoxFriend4.Items.Clear();
			comboBoxFriend5.Items.Clear();
			comboBoxFriend6.Items.Clear();
			comboBoxHate1.Items.Clear();
			comboBoxHate2.Items.Clear();
			comboBoxHate3.Items.Clear();
			comboBoxHate4.Items.Clear();
			comboBoxHate5.Items.Clear();
			comboBoxItemPerson.Items.Clear();

			comboBoxFamily.Items.AddRange(_name);
			comboBoxFather.Items.AddRange(_name);
			comboBoxMother.Items.AddRange(_name);
			comboBoxMate.Items.AddRange(_name);
			comboBoxBrother1.Items.AddRange(_name);
			comboBoxBrother2.Items.AddRange(_name);
			comboBoxFriend1.Items.AddRange(_name);
			comboBoxFriend2.Items.AddRange(_name);
			comboBoxFriend3.Items.AddRange(_name);
			comboBoxFriend4.Items.AddRange(_name);
			comboBoxFriend5.Items.AddRange(_name);
			comboBoxFriend6.Items.AddRange(_name);
			comboBoxHate1.Items.AddRange(_name);
			comboBoxHate2.Items.AddRange(_name);
			comboBoxHate3.Items.AddRange(_name);
			comboBoxHate4.Items.AddRange(_name);
			comboBoxHate5.Items.AddRange(_name);
			comboBoxItemPerson.Items.AddRange(_name);

			// The table is refilled in the same order as the combos, so table row i and combo item
			// i always name the same person.
			_ptable.Rows.Clear();

			for (int i = 0; i < _name.Length; i++)
			{
				_ptable.Rows.Add(new object[] { _name[i].Name, _name[i].ID });
			}

			// With no file open, only the fixed _name entries are offered.
			if (_file != null)
			{
				ComboBoxItem[] n = _file.GetPersonComboNames();

				comboBoxFamily.Items.AddRange(n);
				comboBoxFather.Items.AddRange(n);
				comboBoxMother.Items.AddRange(n);
				comboBoxMate.Items.AddRange(n);
				comboBoxBrother1.Items.AddRange(n);
				comboBoxBrother2.Items.AddRange(n);
				comboBoxFriend1.Items.AddRange(n);
				comboBoxFriend2.Items.AddRange(n);
				comboBoxFriend3.Items.AddRange(n);
				comboBoxFriend4.Items.AddRange(n);
				comboBoxFriend5.Items.AddRange(n);
				comboBoxFriend6.Items.AddRange(n);
				comboBoxHate1.Items.AddRange(n);
				comboBoxHate2.Items.AddRange(n);
				comboBoxHate3.Items.AddRange(n);
				comboBoxHate4.Items.AddRange(n);
				comboBoxHate5.Items.AddRange(n);
				comboBoxItemPerson.Items.AddRange(n);

				for (int i = 0; i < n.Length; i++)
				{
					_ptable.Rows.Add(new object[] { n[i].Name, n[i].ID });
				}
			}

			// The binding source is assigned only after the table is complete, so the grid's
			// person columns see the full list.
			dataGridComboPersonBindingSource.DataSource = _ptable;
		}

		/// <summary>
		/// Gives each combo column of the grid a Tag value, then replaces each combo column's cell
		/// template and switches every column to programmatic sorting.
		/// </summary>
		private void InitializeComboColumn()
		{
			sexDataGridViewComboBoxColumn.Tag = 0;
			causeOfDeathDataGridViewComboBoxColumn.Tag = 0;
			originDataGridViewComboBoxColumn.Tag = 0xff;
			familyDataGridViewComboBoxColumn.Tag = 0xffff;
			fatherDataGridViewComboBoxColumn.Tag = 0xffff;
			motherDataGridViewComboBoxColumn.Tag = 0xffff;
			mateDataGridViewComboBoxColumn.Tag = 0xffff;
			brother2DataGridViewComboBoxColumn.Tag = 0xffff;
			brother3DataGridViewComboBoxColumn.Tag = 0xffff;
			friend1DataGridViewComboBoxColumn.Tag = 0xffff;
			friend2DataGridViewComboBoxColumn.Tag = 0xffff;
			friend3DataGridViewComboBoxColumn.Tag = 0xffff;
			friend4DataGridViewComboBoxColumn.Tag = 0xffff;
			friend5DataGridViewComboBoxColumn.Tag = 0xffff;
			friend6DataGridViewComboBoxColumn.Tag = 0xffff;
			hate1DataGridViewComboBoxColumn.Tag = 0xffff;
			hate2DataGridViewComboBoxColumn.Tag = 0xffff;
			hate3DataGridViewComboBoxColumn.Tag = 0xffff;
			hate4DataGridViewComboBoxColumn.Tag = 0xffff;
			hate5DataGridViewComboBoxColumn.Tag = 0xffff;
			spearDataGridViewComboBoxColumn.Tag = 0;
			jiDataGridViewComboBoxColumn.Tag = 0;
			bowDataGridViewComboBoxColumn.Tag = 0;
			horseDataGridViewComboBoxColumn.Tag = 0;
			armDataGridViewComboBoxColumn.Tag = 0;
			shipDataGridViewComboBoxColumn.Tag = 0;
			rectionGrowDataGridViewComboBoxColumn.Tag = 4;
			powerGrowDataGridViewComboBoxColumn.Tag = 4;
			brainGrowDataGridViewComboBoxColumn.Tag = 4;
			politicsGrowDataGridViewComboBoxColumn.Tag = 4;
			charmGrowDataGridViewComboBoxColumn.Tag = 4;
			skillDataGridViewComboBoxColumn.Tag = 0xff;
			wordWarDataGridViewComboBoxColumn.Tag = 0;
			bondsDataGridViewComboBoxColumn.Tag = 0;
			ambitionDataGridViewComboBoxColumn.Tag = 0;
			characterDataGridViewComboBoxColumn.Tag = 0;
			toneDataGridViewComboBoxColumn.Tag = 0;
			voiceDataGridViewComboBoxColumn.Tag = 0;
			warDataGridViewComboBoxColumn.Tag = 0;
			localDataGridViewComboBoxColumn.Tag = 0;
			employDataGridViewComboBoxColumn.Tag = 0;
			kanDataGridViewComboBoxColumn.Tag = 0;
			motion3DDataGridViewComboBoxColumn.Tag = 0;
			head3DDataGridViewComboBoxColumn.Tag = 74;
			face3DDataGridViewComboBoxColumn.Tag = 74;
			top3DDataGridViewComboBoxColumn.Tag = 74;
			cloak3DDataGridViewComboBoxColumn.Tag = 0xff;
			arm3DDataGridViewComboBoxColumn.Tag = 74;
			bottom3DDataGridViewComboBoxColumn.Tag = 74;
			back3DDataGridViewComboBoxColumn.Tag = 0xff;
			right3DDataGridViewComboBoxColumn.Tag = 0xff;
			horse3DDataGridViewComboBoxColumn.Tag = 0xff;

			// Every combo column's cells look their codes up in the column's table (DataGridComboCell).
			// Header clicks sort through dataGridView_ColumnHeaderMouseClick alone: under Mono an
			// Automatic column clears its own glyph first, so a second click never sorted descending.
			foreach (DataGridViewColumn column in dataGridView.Columns)
			{
				column.SortMode = DataGridViewColumnSortMode.Programmatic;
				DataGridViewComboBoxColumn combo = column as DataGridViewComboBoxColumn;
				if (combo != null)
				{
					// The new template copies the column's data source, members and display
					// settings, so cells made from it show the same list as the column did. Only
					// cells created after the template is set use it.
					DataGridComboCell cell = new DataGridComboCell();
					cell.DataSource = combo.DataSource;
					cell.DisplayMember = combo.DisplayMember;
					cell.ValueMember = combo.ValueMember;
					cell.DisplayStyle = combo.DisplayStyle;
					cell.FlatStyle = combo.FlatStyle;
					cell.MaxDropDownItems = combo.MaxDropDownItems;
					combo.CellTemplate = cell;
				}
			}
		}

		/// <summary>
		/// Watches system commands: 0x0112 is WM_SYSCOMMAND, and the low four bits of its WParam
		/// are masked off before comparing with SC_MINIMIZE (0xF020) and SC_MAXIMIZE (0xF030).
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == 0x0112)
			{
				int SCmd = m.WParam.ToInt32() & 0xFFF0;
				if (SCmd == 0xF020 || SCmd == 0xF030)
				{
					// Size is read before base.WndProc carries out the command, so _windowSize
					// holds the normal size the window had before it was minimized or maximized.
					_windowSize = Size;
				}
			}
			// Every message, including the ones inspected above, still goes to the default
			// handling.
			base.WndProc(ref m);
		}

		private void openOToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Unsaved edits are offered for saving first, as on close; Cancel keeps the file open.
			if (AskSave())
				OpenFile();
		}

		/// <summary>
		/// Offers to save unsaved edits before closing; choosing Cancel keeps the form open. The
		/// window size is written to the settings afterwards.
		/// </summary>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!AskSave())
				e.Cancel = true;

			// The size is stored even when the close was cancelled above. In the Normal state the
			// current size is used; otherwise the size captured in WndProc is used, so a maximized
			// or minimized size is not stored.
			if (WindowState == FormWindowState.Normal)
			{
				Properties.Settings.Default.MainWindowSize = this.Size;
			}
			else
			{
				Properties.Settings.Default.MainWindowSize = _windowSize;
			}
			Properties.Settings.Default.Save();
		}

		private void saveSToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveFile();
		}

		private void saveAsAToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveAsFile();
		}

		private void exitXToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Save is enabled only when an open file has changes, while Save As is enabled for any
		/// open file.
		/// </summary>
		private void fileFToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
		{
			saveSToolStripMenuItem.Enabled = (_file != null && _file.Changed);
			saveAsAToolStripMenuItem.Enabled = (_file != null);
		}

		/// <summary>
		/// Nothing happens when the dialog is dismissed without choosing a file.
		/// </summary>
		private void OpenFile()
		{
			if (openFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				OpenFile(openFileDialog.FileName);
			}
		}

		/// <summary>
		/// A path that does not exist is ignored without any message.
		/// </summary>
		private void OpenFile(string filepath)
		{
			FileInfo info = new FileInfo(filepath);
			if (info.Exists)
			{
				Cursor = Cursors.WaitCursor;

				// The previous _file is replaced without a prompt. The menu handler calls AskSave
				// before this method runs.
				_file = new s11PersonFile(filepath, null);
				toolStripStatusLabelFileName.Text = Path.GetFileName(filepath);
				// The tree takes the focus first: clearing it clears the tab pages, and under Mono
				// removing the page that holds the focus throws.
				ActiveControl = treeViewGroup;
				// The order matters. The person list is built from the tree's selected node, and
				// UpdatePerson reads the person list's selection, so the tree and the lists must
				// be filled before the detail panels.
				InitializeTreeNode();
				InitializePersonCombo();
				InitializePersonList();
				InitializeItemList();
				UpdatePerson();
				UpdateItem();

				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Returns true when it is fine to go on. That covers three cases: no file or no changes
		/// (no prompt is shown), Yes (the file is saved first), and No (the edits are discarded).
		/// It returns false only for Cancel.
		/// </summary>
		private bool AskSave()
		{
			if (_file != null && _file.Changed)
			{
				DialogResult ret = MessageBox.Show(this,
					PersonEditor.Properties.Resources.AskSave, "Confirmation",
					MessageBoxButtons.YesNoCancel);
				if (ret == DialogResult.Yes)
				{
					SaveFile();
				}
				else if (ret == DialogResult.Cancel)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// A file with an empty FilePath has never been saved to a path, so it goes through Save As
		/// instead. Otherwise the file is written only when it has changes, and the change marks
		/// are cleared afterwards.
		/// </summary>
		private void SaveFile()
		{
			if (_file != null && _file.FilePath == "")
			{
				SaveAsFile();
			}
			else if (_file != null && _file.Changed)
			{
				_file.Save();
				DeleteChangeMark();
			}
		}

		/// <summary>
		/// Asks for a target path and writes the file there. The file is written even if it has no
		/// changes, and the change marks are cleared after either kind of write.
		/// </summary>
		private void SaveAsFile()
		{
			if (_file != null && saveFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				Cursor = Cursors.WaitCursor;
				// Choosing the file's current path uses a plain Save instead of SaveAs.
				if (_file.FilePath == saveFileDialog.FileName)
				{
					_file.Save();
					DeleteChangeMark();
				}
				else
				{
					_file.SaveAs(saveFileDialog.FileName);
					DeleteChangeMark();
				}
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Ctrl+F moves the keyboard focus to the person list.
		/// </summary>
		private void MainForm_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.F)
			{
				listViewPerson.Focus();
			}
		}

		/// <summary>
		/// A single selection loads that person into the panels. Several selected persons blank the
		/// panels instead. An empty selection changes nothing, so the last person shown stays in
		/// the panels.
		/// </summary>
		private void listViewPerson_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (listViewPerson.SelectedItems.Count == 1)
			{
				UpdatePerson();
			}
			else if (listViewPerson.SelectedItems.Count > 1)
			{
				// _stop is raised while the fields are blanked and lowered at the end of this
				// block. Combos get index -1 (no selection), text fields become empty, and most
				// numbers become 0, but the five ability values are set to 1.
				_stop = true;
				pictureBoxImage.Image = null;

				textBoxLastName.Text = "";
				textBoxFirstName.Text = "";
				textBoxKana.Text = "";
				textBoxNickName.Text = "";
				textBoxNKana.Text = "";

				comboBoxSex.SelectedIndex = -1;
				numericUpDownBirth.Value = 0;
				numericUpDownAppear.Value = 0;
				numericUpDownDeath.Value = 0;
				textBoxOld.Text = "0";
				comboBoxDeathCause.SelectedIndex = -1;

				comboBoxOrigin.SelectedIndex = -1;

				comboBoxFamily.SelectedIndex = -1;
				comboBoxFather.SelectedIndex = -1;
				comboBoxMother.SelectedIndex = -1;
				comboBoxMate.SelectedIndex = -1;
				comboBoxBrother1.SelectedIndex = -1;
				comboBoxBrother2.SelectedIndex = -1;

				numericUpDownGeneration.Value = 0;
				comboBoxFriend1.SelectedIndex = -1;
				comboBoxFriend2.SelectedIndex = -1;
				comboBoxFriend3.SelectedIndex = -1;
				comboBoxFriend4.SelectedIndex = -1;
				comboBoxFriend5.SelectedIndex = -1;
				comboBoxFriend6.SelectedIndex = -1;
				comboBoxHate1.SelectedIndex = -1;
				comboBoxHate2.SelectedIndex = -1;
				comboBoxHate3.SelectedIndex = -1;
				comboBoxHate4.SelectedIndex = -1;
				comboBoxHate5.SelectedIndex = -1;
				numericUpDownAffinity.Value = 0;

				comboBoxSpear.SelectedIndex = -1;
				comboBoxJi.SelectedIndex = -1;
				comboBoxBow.SelectedIndex = -1;
				comboBoxHorse.SelectedIndex = -1;
				comboBoxArm.SelectedIndex = -1;
				comboBoxShip.SelectedIndex = -1;
				numericUpDownRection.Value = 1;
				numericUpDownPower.Value = 1;
				numericUpDownBrain.Value = 1;
				numericUpDownPolitics.Value = 1;
				numericUpDownCharm.Value = 1;
				comboBoxRectionDev.SelectedIndex = -1;
				comboBoxPowerDev.SelectedIndex = -1;
				comboBoxBrainDev.SelectedIndex = -1;
				comboBoxPoliticsDev.SelectedIndex = -1;
				comboBoxCharmDev.SelectedIndex = -1;

				comboBoxSkill.SelectedIndex = -1;
				comboBoxStrongWordWar.SelectedIndex = -1;
				checkBoxFrenzy.Checked = false;
				checkBoxCalm.Checked = false;
				checkBoxIgnore.Checked = false;
				checkBoxCasuistry.Checked = false;
				checkBoxShout.Checked = false;

				comboBoxBonds.SelectedIndex = -1;
				comboBoxAmbition.SelectedIndex = -1;
				comboBoxCharacter.SelectedIndex = -1;
				comboBoxTone.SelectedIndex = -1;
				comboBoxVoice.SelectedIndex = -1;
				comboBoxWar.SelectedIndex = -1;
				comboBoxLocal.SelectedIndex = -1;
				comboBoxEmploy.SelectedIndex = -1;
				comboBoxKan.SelectedIndex = -1;

				comboBox3DMotion.SelectedIndex = -1;
				comboBox3DHead.SelectedIndex = -1;
				comboBox3DFace.SelectedIndex = -1;
				comboBox3DTop.SelectedIndex = -1;
				comboBox3DArm.SelectedIndex = -1;
				comboBox3DBack.SelectedIndex = -1;
				comboBox3DBottom.SelectedIndex = -1;
				comboBox3DCloak.SelectedIndex = -1;
				comboBox3DHorse.SelectedIndex = -1;
				comboBox3DRight.SelectedIndex = -1;

				textBoxHistory.Text = "";

				_stop = false;
			}
		}

		/// <summary>
		/// Brings the file-person part of every name combo and _ptable in line with the file's
		/// current names, without rebuilding the fixed _name part. It calls _file directly, so a
		/// file must be open. comboBoxFamily's item count stands for every combo, so all the combos
		/// and the table must already have equal lengths, as InitializePersonCombo leaves them.
		/// </summary>
		private void UpdatePersonCombo()
		{
			_stop = true;
						
			ComboBoxItem[] cbi = _file.GetPersonComboNames();

			// Only the overlap between the old and new lists is compared. With 3 _name entries, 8
			// combo items (5 persons) and 4 new names, len = min(8 - 3, 4) = 4.
			int len = Math.Min(comboBoxFamily.Items.Count - _name.Length, cbi.Length);

			for (int i = 0; i < len; i++)
			{
				ComboBoxItem item = (ComboBoxItem)comboBoxFamily.Items[i + _name.Length];
				// An entry is replaced in every combo and in the table only when its name differs;
				// an entry whose name is unchanged is left as it is.
				if (cbi[i].Name != item.Name)
				{
					comboBoxFamily.Items[i + _name.Length] = cbi[i];
					comboBoxFather.Items[i + _name.Length] = cbi[i];
					comboBoxMother.Items[i + _name.Length] = cbi[i];
					comboBoxMate.Items[i + _name.Length] = cbi[i];
					comboBoxBrother1.Items[i + _name.Length] = cbi[i];
					comboBoxBrother2.Items[i + _name.Length] = cbi[i];
					comboBoxFriend1.Items[i + _name.Length] = cbi[i];
					comboBoxFriend2.Items[i + _name.Length] = cbi[i];
					comboBoxFriend3.Items[i + _name.Length] = cbi[i];
					comboBoxFriend4.Items[i + _name.Length] = cbi[i];
					comboBoxFriend5.Items[i + _name.Length] = cbi[i];
					comboBoxFriend6.Items[i + _name.Length] = cbi[i];
					comboBoxHate1.Items[i + _name.Length] = cbi[i];
					comboBoxHate2.Items[i + _name.Length] = cbi[i];
					comboBoxHate3.Items[i + _name.Length] = cbi[i];
					comboBoxHate4.Items[i + _name.Length] = cbi[i];
					comboBoxHate5.Items[i + _name.Length] = cbi[i];
					comboBoxItemPerson.Items[i + _name.Length] = cbi[i];

					_ptable.Rows[i + _name.Length].ItemArray = new object[]{cbi[i].Name, cbi[i].ID};
				}
			}

			// Surplus entries are dropped from the end. In the example above, n = 8 - 3 - 4 = 1,
			// so one entry at index 3 + 4 = 7 is removed.
			if (cbi.Length < comboBoxFamily.Items.Count - _name.Length)
			{
				int n = comboBoxFamily.Items.Count - _name.Length - cbi.Length;
				for (int i = 0; i < n; i++)
				{
					// The index stays fixed because each removal shifts the later items down by
					// one.
					comboBoxFamily.Items.RemoveAt(_name.Length + cbi.Length);
					comboBoxFather.Items.RemoveAt(_name.Length + cbi.Length);
					comboBoxMother.Items.RemoveAt(_name.Length + cbi.Length);
					comboBoxMate.Items.RemoveAt(_name.Length + cbi.Length);
					comboBoxBrother1.Items.RemoveAt(_name.Length + cbi.Length);
					comboBoxBrother2.Items.RemoveAt(_name.Length + cbi.Length);
					comboBoxFriend1.Items.RemoveAt(_name.Length + cbi.Length);
					comboBoxFriend2.Items.RemoveAt(_name.Length + cbi.Length);
					comboBoxFriend3.Items.RemoveAt(_name.Length + cbi.Length);
					comboBoxFriend4.Items.RemoveAt(_name.Length + cbi.Length);
					comboBoxFriend5.Items.RemoveAt(_name.Length + cbi.Length);
					comboBoxFriend6.Items.RemoveAt(_name.Length + cbi.Length);
					comboBoxHate1.Items.RemoveAt(_name.Length + cbi.Length);
					comboBoxHate2.Items.RemoveAt(_name.Length + cbi.Length);
					comboBoxHate3.Items.RemoveAt(_name.Length + cbi.Length);
					comboBoxHate4.Items.RemoveAt(_name.Length + cbi.Length);
					comboBoxHate5.Items.RemoveAt(_name.Length + cbi.Length);
					comboBoxItemPerson.Items.RemoveAt(_name.Length + cbi.Length);

					_ptable.Rows.RemoveAt(_name.Length + cbi.Length);
				}
			}
			else if (cbi.Length > comboBoxFamily.Items.Count - _name.Length)
			{
				// Missing entries are appended. With 3 _name entries, 8 items and 7 names, n = 7 -
				// 8 + 3 = 2 and m = 5, so cbi[5] and cbi[6] are added at the end.
				int n = cbi.Length - comboBoxFamily.Items.Count + _name.Length;
				int m = comboBoxFamily.Items.Count - _name.Length;
				for (int i = 0; i < n; i++)
				{
					comboBoxFamily.Items.Add(cbi[m + i]);
					comboBoxFather.Items.Add(cbi[m + i]);
					comboBoxMother.Items.Add(cbi[m + i]);
					comboBoxMate.Items.Add(cbi[m + i]);
					comboBoxBrother1.Items.Add(cbi[m + i]);
					comboBoxBrother2.Items.Add(cbi[m + i]);
					comboBoxFriend1.Items.Add(cbi[m + i]);
					comboBoxFriend2.Items.Add(cbi[m + i]);
					comboBoxFriend3.Items.Add(cbi[m + i]);
					comboBoxFriend4.Items.Add(cbi[m + i]);
					comboBoxFriend5.Items.Add(cbi[m + i]);
					comboBoxFriend6.Items.Add(cbi[m + i]);
					comboBoxHate1.Items.Add(cbi[m + i]);
					comboBoxHate2.Items.Add(cbi[m + i]);
					comboBoxHate3.Items.Add(cbi[m + i]);
					comboBoxHate4.Items.Add(cbi[m + i]);
					comboBoxHate5.Items.Add(cbi[m + i]);
					comboBoxItemPerson.Items.Add(cbi[m + i]);

					_ptable.Rows.Add(new object[] { cbi[m + i].Name, cbi[m + i].ID });
				}
			}

			_stop = false;
		}

		/// <summary>
		/// Lists the persons of the group selected in the tree. With no node selected, the list
		/// stays empty.
		/// </summary>
		private void InitializePersonList()
		{
			listViewPerson.Items.Clear();

			if (treeViewGroup.SelectedNode != null)
			{
				// The node's Tag must hold a boxed int, or this cast throws.
				s11Person[] sp = _file.GetPersonInDirectory((int)treeViewGroup.SelectedNode.Tag);
				for (int i = 0; i < sp.Length; i++)
				{
					ListViewItem item = new ListViewItem(sp[i].Name);
					// The s11Person object itself is stored in the item's Tag. UpdatePerson and
					// both UpdatePersonList overloads read the person back from there.
					item.Tag = sp[i];
					listViewPerson.Items.Add(item);
				}
			}
		}

		/// <summary>
		/// Refreshes the displayed name of every listed person whose Changed flag is set; the other
		/// rows keep their text.
		/// </summary>
		private void UpdatePersonList()
		{
			for (int i = 0; i < listViewPerson.Items.Count; i++)
			{
				s11Person p = (s11Person)listViewPerson.Items[i].Tag;
				if (p.Changed)
				{
					listViewPerson.Items[i].Text = p.Name;
				}
			}
		}

		/// <summary>
		/// Refreshes the row of one person only, matched with == against each item's Tag, and only
		/// when that person is marked changed.
		/// </summary>
		private void UpdatePersonList(s11Person person)
		{
			for (int i = 0; i < listViewPerson.Items.Count; i++)
			{
				s11Person p = (s11Person)listViewPerson.Items[i].Tag;
				if (person == p && person.Changed)
				{
					listViewPerson.Items[i].Text = person.Name;
				}
			}
		}

		/// <summary>
		/// Fills every detail control from the first selected person. With no selection, a new
		/// s11Person supplies default values and the edit groups are disabled.
		/// </summary>
		private void UpdatePerson()
		{
			s11Person personData = null;
			if (listViewPerson.SelectedItems.Count > 0)
			{
				personData = (s11Person)listViewPerson.SelectedItems[0].Tag;
			}

			if (personData == null)
			{
				personData = new s11Person();
				flowLayoutGroup3DModel.Enabled = false;
				flowLayoutGroupAbility.Enabled = false;
				flowLayoutGroupAdequate.Enabled = false;
				flowLayoutGroupBase.Enabled = false;
				flowLayoutGroupCharacter.Enabled = false;
				flowLayoutGroupSkill.Enabled = false;
				textBoxHistory.Enabled = false;
			}
			else
			{
				flowLayoutGroup3DModel.Enabled = true;
				flowLayoutGroupAbility.Enabled = true;
				flowLayoutGroupAdequate.Enabled = true;
				flowLayoutGroupBase.Enabled = true;
				flowLayoutGroupCharacter.Enabled = true;
				flowLayoutGroupSkill.Enabled = true;
				textBoxHistory.Enabled = true;
			}

			_stop = true;

			// The face image is looked up through _face by the person's FaceNumber. When no face
			// is found, the picture is cleared.
			s11Face face = _face.GetFace(personData.FaceNumber);

			if (face != null)
			{
				pictureBoxImage.Image = face.LargeImage.GetImage();
			}
			else
			{
				pictureBoxImage.Image = null;
			}

			textBoxLastName.Text = personData.LastName;
			textBoxFirstName.Text = personData.FirstName;
			textBoxNickName.Text = personData.NickName;
			textBoxKana.Text = personData.Kana;
			textBoxNKana.Text = personData.NickKana;
			// Some combos are set by casting the stored value straight to an index, so their items
			// must be in the order of those values. Other combos go through GetComboBoxIndex,
			// which looks the value up by ID.
			comboBoxSex.SelectedIndex = (int)personData.Sex;
			numericUpDownBirth.Value = personData.BirthOfYear;
			numericUpDownDeath.Value = personData.DeathOfYear;
			numericUpDownAppear.Value = personData.AppearOfYear;

			textBoxOld.Text = personData.Age.ToString();

			comboBoxOrigin.SelectedIndex = GetComboBoxIndex(comboBoxOrigin, personData.Origin);
			comboBoxDeathCause.SelectedIndex = (int)personData.CauseOfDeath;

			comboBoxFamily.SelectedIndex = GetComboBoxIndex(comboBoxFamily, personData.Family);
			comboBoxFather.SelectedIndex = GetComboBoxIndex(comboBoxFather, personData.Father);
			comboBoxMother.SelectedIndex = GetComboBoxIndex(comboBoxMother, personData.Mother);
			comboBoxMate.SelectedIndex = GetComboBoxIndex(comboBoxMate, personData.Mate);
			// comboBoxBrother1 shows Brother2 and comboBoxBrother2 shows Brother3.
			comboBoxBrother1.SelectedIndex = GetComboBoxIndex(comboBoxBrother1, personData.Brother2);
			comboBoxBrother2.SelectedIndex = GetComboBoxIndex(comboBoxBrother2, personData.Brother3);
			numericUpDownGeneration.Value = personData.Generation;

			comboBoxFriend1.SelectedIndex = GetComboBoxIndex(comboBoxFriend1, personData.Friend1);
			comboBoxFriend2.SelectedIndex = GetComboBoxIndex(comboBoxFriend2, personData.Friend2);
			comboBoxFriend3.SelectedIndex = GetComboBoxIndex(comboBoxFriend3, personData.Friend3);
			comboBoxFriend4.SelectedIndex = GetComboBoxIndex(comboBoxFriend4, personData.Friend4);
			comboBoxFriend5.SelectedIndex = GetComboBoxIndex(comboBoxFriend5, personData.Friend5);
			comboBoxHate1.SelectedIndex = GetComboBoxIndex(comboBoxHate1, personData.Hate1);
			comboBoxHate2.SelectedIndex = GetComboBoxIndex(comboBoxHate2, personData.Hate2);
			comboBoxHate3.SelectedIndex = GetComboBoxIndex(comboBoxHate3, personData.Hate3);
			comboBoxHate4.SelectedIndex = GetComboBoxIndex(comboBoxHate4, personData.Hate4);
			comboBoxHate5.SelectedIndex = GetComboBoxIndex(comboBoxHate5, personData.Hate5);
			comboBoxFriend6.SelectedIndex = GetComboBoxIndex(comboBoxFriend6, personData.Friend6);
			numericUpDownAffinity.Value = personData.Affinity;

			comboBoxSpear.SelectedIndex = GetComboBoxIndex(comboBoxSpear, personData.Spear);
			comboBoxJi.SelectedIndex = GetComboBoxIndex(comboBoxJi, personData.Ji);
			comboBoxBow.SelectedIndex = GetComboBoxIndex(comboBoxBow, personData.Bow);
			comboBoxHorse.SelectedIndex = GetComboBoxIndex(comboBoxHorse, personData.Horse);
			comboBoxArm.SelectedIndex = GetComboBoxIndex(comboBoxArm, personData.Arm);
			comboBoxShip.SelectedIndex = GetComboBoxIndex(comboBoxShip, personData.Ship);
			numericUpDownRection.Value = personData.Rection;
			numericUpDownPower.Value = personData.Power;
			numericUpDownBrain.Value = personData.Brain;
			numericUpDownPolitics.Value = personData.Politics;
			numericUpDownCharm.Value = personData.Charm;
			comboBoxRectionDev.SelectedIndex = (int)personData.RectionGrow;
			comboBoxPowerDev.SelectedIndex = (int)personData.PowerGrow;
			comboBoxBrainDev.SelectedIndex = (int)personData.BrainGrow;
			comboBoxPoliticsDev.SelectedIndex = (int)personData.PoliticsGrow;
			comboBoxCharmDev.SelectedIndex = (int)personData.CharmGrow;

			comboBoxSkill.SelectedIndex = GetComboBoxIndex(comboBoxSkill, personData.Skill);
			comboBoxStrongWordWar.SelectedIndex = (int)personData.WordWar;
			checkBoxFrenzy.Checked = personData.Frenzy;
			checkBoxCalm.Checked = personData.Calm;
			checkBoxIgnore.Checked = personData.Ignore;
			checkBoxCasuistry.Checked = personData.Casuistry;
			checkBoxShout.Checked = personData.Shout;

			comboBoxBonds.SelectedIndex = (int)personData.Bonds;
			comboBoxAmbition.SelectedIndex = (int)personData.Ambition;
			comboBoxCharacter.SelectedIndex = (int)personData.Character;
			comboBoxTone.SelectedIndex = (int)personData.Tone;
			comboBoxVoice.SelectedIndex = (int)personData.Voice;
			comboBoxLocal.SelectedIndex = (int)personData.Local;
			comboBoxWar.SelectedIndex = (int)personData.War;
			comboBoxEmploy.SelectedIndex = (int)personData.Employ;
			comboBoxKan.SelectedIndex = (int)personData.Kan;

			comboBox3DMotion.SelectedIndex = GetComboBoxIndex(comboBox3DMotion, personData.Motion3D);
			comboBox3DHead.SelectedIndex = GetComboBoxIndex(comboBox3DHead, personData.Head3D);
			comboBox3DFace.SelectedIndex = GetComboBoxIndex(comboBox3DFace, personData.Face3D);
			comboBox3DTop.SelectedIndex = GetComboBoxIndex(comboBox3DTop, personData.Top3D);
			comboBox3DCloak.SelectedIndex = GetComboBoxIndex(comboBox3DCloak, personData.Cloak3D);
			comboBox3DArm.SelectedIndex = GetComboBoxIndex(comboBox3DArm, personData.Arm3D);
			comboBox3DBack.SelectedIndex = GetComboBoxIndex(comboBox3DBack, personData.Back3D);
			comboBox3DBottom.SelectedIndex = GetComboBoxIndex(comboBox3DBottom, personData.Bottom3D);
			comboBox3DRight.SelectedIndex = GetComboBoxIndex(comboBox3DRight, personData.Right3D);
			comboBox3DHorse.SelectedIndex = GetComboBoxIndex(comboBox3DHorse, personData.Horse3D);

			// _stop is still raised at this point; it is lowered only after the last control is
			// filled.
			textBoxHistory.Text = personData.History;

			// The radar panel is invalidated so it repaints with the new ability values.
			panelRadar.Invalidate();

			_stop = false;
		}

		/// <summary>
		/// Returns the position of the first item whose ID equals id, searching in list order.
		/// Every item must be a ComboBoxItem, or the cast throws. For items with IDs 7, 12 and 30,
		/// id 12 gives 1.
		/// </summary>
		private int GetComboBoxIndex(ComboBox combo, int id)
		{
			for (int i = 0; i < combo.Items.Count; i++)
			{
				ComboBoxItem item = (ComboBoxItem)combo.Items[i];
				if (item.ID == id)
				{
					return i;
				}
			}
			// With no match the result is 0, which selects the first item rather than showing an
			// empty selection.
			return 0;
		}

		/// <summary>
		/// Ctrl+F moves the keyboard focus to the item list.
		/// </summary>
		private void Item_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.F)
			{
				listViewItem.Focus();
			}
		}

		/// <summary>
		/// Handles the item list like the person list: one selected item loads its details, several
		/// selected items blank the fields with _stop raised, and an empty selection leaves the
		/// fields as they are.
		/// </summary>
		private void listViewItem_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (listViewItem.SelectedItems.Count == 1)
			{
				UpdateItem();
			}
			else if (listViewItem.SelectedItems.Count > 1)
			{
				_stop = true;
				pictureBoxItemImage.Image = null;

				textBoxItemName.Text = "";
				textBoxItemKana.Text = "";
				textBoxItemDescription.Text = "";

				comboBoxItemType.SelectedIndex = -1;
				comboBoxItemState.SelectedIndex = -1;
				comboBoxItemPerson.SelectedIndex = -1;
				comboBoxItemLocation.SelectedIndex = -1;
				numericUpDownItemValue.Value = 0;

				_stop = false;
			}
		}

		private void contextMenuStripItemList_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Copy is enabled whenever at least one item is selected.
			ICopyToolStripMenuItem.Enabled = (listViewItem.SelectedItems.Count > 0);
			IDataObject o = Clipboard.GetDataObject();
			// The Paste menu item is enabled only when the clipboard holds an s11Item array (an empty
			// clipboard gives null under Mono).
			IPasteToolStripMenuItem.Enabled = o != null && o.GetDataPresent(typeof(s11Item[]));
		}
	}
}
