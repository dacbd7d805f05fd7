/*
 * Edits the item and person records of an open data file through list views and detail controls,
 * writing every change straight into the record objects held in each ListViewItem's Tag. The item
 * part copies, pastes and clears selected items and refills the item detail panel. The person part
 * applies each control's new value to every selected person at once, cutting text fields to a byte
 * length in code page 932. A shared _stop flag is raised while controls are filled from a record
 * so that the person change handlers skip their writes, and each edit goes through AddChangeMark,
 * which sets _file.Changed and appends " *" to the window title. A Leave handler puts combo boxes
 * back on a valid entry, and a Paint handler draws five person statistics as a pentagon chart.
 */
namespace s11Editor.PersonEditor
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using System.Resources;
    using System.Text;
    using s11Editor;
    using s11Editor.Common;
    using s11Editor.ResourceEditor;

    public partial class MainForm : Form
    {
        /// <summary>
        /// Puts the selected items on the clipboard as one s11Item array in list selection order;
        /// the paste handler asks for exactly that array type, so other clipboard content is
        /// ignored there.
        /// </summary>
        private void ICopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing happens when no item is selected, and the clipboard keeps whatever it held.
            if (this.listViewItem.SelectedItems.Count > 0)
            {
                s11Item[] data = new s11Item[this.listViewItem.SelectedItems.Count];
                for (int i = 0; i < data.Length; i++)
                {
                    data[i] = (s11Item)this.listViewItem.SelectedItems[i].Tag;
                }
                // The DataObject is built from the array object itself, so its format name is the
                // array type, the same type IPasteToolStripMenuItem_Click tests with
                // GetDataPresent.
                Clipboard.SetDataObject(new DataObject(data));
            }
        }

        /// <summary>
        /// Pastes by copying clipboard items into the selected items pairwise by position:
        /// clipboard entry i goes into selected item i through CopyTo, so copying three items and
        /// then selecting three others overwrites those three in order. The counts must match
        /// exactly; any other count shows an error with the clipboard count and changes nothing.
        /// </summary>
        private void IPasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IDataObject obj = Clipboard.GetDataObject();
            // Without s11Item[] data on the clipboard, paste does nothing and shows no message.
            if (obj.GetDataPresent(typeof(s11Item[])))
            {
                s11Item[] items = (s11Item[])obj.GetData(typeof(s11Item[]));
                if (items.Length == this.listViewItem.SelectedItems.Count)
                {
                    for (int i = 0; i < this.listViewItem.SelectedItems.Count; i++)
                    {
                        s11Item item = (s11Item)this.listViewItem.SelectedItems[i].Tag;
                        items[i].CopyTo(item);
                    }
                    // UpdateItemList renames only the rows whose items report Changed, UpdateItem
                    // reloads the detail panel from the first selected item, and AddChangeMark
                    // marks the file as edited.
                    this.UpdateItemList();
                    this.UpdateItem();
                    this.AddChangeMark();
                }
                else
                {
                    // For example, two items on the clipboard with three selected gives a message
                    // ending in "clipboard = 2".
                    MessageBox.Show(this, Properties.Resources.PasteNumber + "clipboard = " + items.Length.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Clears every selected item after a Yes/No confirmation: each is reset with Initialize,
        /// but its Directory value is read first and written back after, so the item keeps its
        /// directory number while its other fields return to their initial state.
        /// </summary>
        private void IDeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, Properties.Resources.ClearConfirmationItem, "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                for (int i = 0; i < this.listViewItem.SelectedItems.Count; i++)
                {
                    s11Item item = (s11Item)this.listViewItem.SelectedItems[i].Tag;
                    int jb = item.Directory;
                    item.Initialize();
                    item.Directory = jb;
                }
                // The file is marked first, then the visible names and the detail panel are
                // refreshed; UpdateItemList renames only rows whose items report Changed.
                this.AddChangeMark();
                this.UpdateItemList();
                this.UpdateItem();
            }
        }

        #region アイテム管理用メソッド

        /// <summary>
        /// Rebuilds the item list for the group chosen in treeViewGroup: the node's Tag holds an
        /// int directory number that GetItemInDirectory turns into the items to show. With no group
        /// node selected the list is left empty.
        /// </summary>
        private void InitializeItemList()
        {
            this.listViewItem.Items.Clear();
            if (this.treeViewGroup.SelectedNode != null)
            {
                s11Item[] items = this._file.GetItemInDirectory((int)this.treeViewGroup.SelectedNode.Tag);
                for (int i = 0; i < items.Length; i++)
                {
                    ListViewItem item = new ListViewItem(items[i].Name);
                    // Each row keeps its s11Item in Tag, and every handler in this part edits that
                    // object directly rather than a copy held by the list.
                    item.Tag = items[i];
                    this.listViewItem.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Refreshes only the row text, and only for items whose Changed flag is set, so it must
        /// run after the edit that set the flag; rows are not added, removed or reordered here.
        /// </summary>
        private void UpdateItemList()
        {
            for (int i = 0; i < this.listViewItem.Items.Count; i++)
            {
                s11Item item = (s11Item)this.listViewItem.Items[i].Tag;
                if (item.Changed)
                {
                    this.listViewItem.Items[i].Text = item.Name;
                }
            }
        }

        /// <summary>
        /// Fills the item detail controls from the first selected item. With no selection, a fresh
        /// s11Item supplies the shown values and the editable controls are disabled, so the panel
        /// never shows values left over from a previous selection. The description box is filled
        /// but its Enabled state is not touched here.
        /// </summary>
        private void UpdateItem()
        {
            s11Item item = null;
            if (this.listViewItem.SelectedItems.Count > 0)
            {
                item = (s11Item)this.listViewItem.SelectedItems[0].Tag;
            }

            if (item == null)
            {
                item = new s11Item();
                this.pictureBoxItemImage.Enabled = false;
                this.textBoxItemName.Enabled = false;
                this.textBoxItemKana.Enabled = false;
                this.comboBoxItemType.Enabled = false;
                this.comboBoxItemState.Enabled = false;
                this.comboBoxItemPerson.Enabled = false;
                this.comboBoxItemLocation.Enabled = false;
                this.numericUpDownItemValue.Enabled = false;
            }
            else
            {
                this.pictureBoxItemImage.Enabled = true;
                this.textBoxItemName.Enabled = true;
                this.textBoxItemKana.Enabled = true;
                this.comboBoxItemType.Enabled = true;
                this.comboBoxItemState.Enabled = true;
                this.comboBoxItemPerson.Enabled = true;
                this.comboBoxItemLocation.Enabled = true;
                this.numericUpDownItemValue.Enabled = true;
            }
            // Raised for the duration of the control updates below, because each assignment can
            // raise that control's change event.
            _stop = true;

            // The item's image number is offset by 89 to pick the resource in _itemImage, and
            // frame 0 of that resource is shown; a missing resource clears the picture instead of
            // keeping the previous item's image.
            s11ImageResource img = this._itemImage.GetImageResource((int)item.ImageNumber + 89);
            if (img != null)
            {
                this.pictureBoxItemImage.Image = (Image)img.GetImage(0);
            }
            else
            {
                this.pictureBoxItemImage.Image = null;
            }
            this.textBoxItemName.Text = item.Name;
            this.textBoxItemKana.Text = item.Kana;
            this.comboBoxItemType.SelectedIndex = this.GetComboBoxIndex(this.comboBoxItemType, item.Type);
            // Type, person and location are mapped to positions by GetComboBoxIndex, while Status
            // is used directly as the index, so status values must be valid positions in
            // comboBoxItemState.
            this.comboBoxItemState.SelectedIndex = (int)item.Status;
            this.comboBoxItemPerson.SelectedIndex = this.GetComboBoxIndex(this.comboBoxItemPerson, item.Person);
            this.comboBoxItemLocation.SelectedIndex = this.GetComboBoxIndex(this.comboBoxItemLocation, item.Location);
            // NumericUpDown.Value throws ArgumentOutOfRangeException when item.Value lies outside
            // the control's Minimum to Maximum range, so that range must cover every stored value.
            this.numericUpDownItemValue.Value = (decimal)item.Value;
            this.textBoxItemDescription.Text = item.Description;

            _stop = false;
        }
        #endregion

        #region 編集マークの初期化および初期化メソッド
        /// <summary>
        /// Marks the open file as changed and shows it in the title by appending " *" once; the
        /// last-character check keeps repeated edits from adding more stars. The title must be
        /// non-empty, because Substring with a start of -1 throws.
        /// </summary>
        private void AddChangeMark()
        {
            _file.Changed = true;
            if (this.Text.Substring(this.Text.Length - 1, 1) != "*")
                this.Text += " *";
        }

        /// <summary>
        /// Same marking, but only when the person's Changed flag is set, so whether a write counts
        /// as an edit is decided by s11Person.
        /// </summary>
        private void AddChangeMark(s11Person person)
        {
            if (person.Changed)
            {
                _file.Changed = true;
                if (this.Text.Substring(this.Text.Length - 1, 1) != "*")
                    this.Text += " *";
            }
        }

        /// <summary>
        /// Item counterpart of the person overload: marks the file and title only when the item's
        /// Changed flag is set.
        /// </summary>
        private void AddChangeMark(s11Item item)
        {
            if (item.Changed)
            {
                _file.Changed = true;
                if (this.Text.Substring(this.Text.Length - 1, 1) != "*")
                    this.Text += " *";
            }
        }

        /// <summary>
        /// Removes the last two characters, the " *" added by AddChangeMark, when the title ends
        /// with a star, so "name *" becomes "name". It leaves _file.Changed as it is.
        /// </summary>
        private void DeleteChangeMark()
        {
            if (this.Text.Substring(this.Text.Length - 1, 1) == "*")
                this.Text = this.Text.Substring(0, this.Text.Length - 2);
        }
        #endregion

        #region Enterで抜けた時にはパターンに合致していなくても有効なインデックスから選択させる（キーを入力し続けると選択できないアイテムになる）

        /// <summary>
        /// On leaving a combo with no valid selection (typed text that matches no entry gives
        /// SelectedIndex -1), selects the entry whose text equals the typed text, or else falls
        /// back to the first entry, so the combo leaves focus on a real entry. The list kind is
        /// judged from the first entry only: ComboBoxItem lists are matched on Name, and string
        /// lists with Contains.
        /// </summary>
        private void comboBoxPerson_Leave(object sender, EventArgs e)
        {
            ComboBox combo = (ComboBox)sender;

            if (combo.SelectedIndex == -1)
            {
                if (combo.Items.Count > 0)
                {
                    // The exact type of the first entry is compared, so a list of a ComboBoxItem
                    // subclass matches neither branch and goes straight to the first entry.
                    if (combo.Items[0].GetType() == typeof(ComboBoxItem))
                    {
                        foreach (ComboBoxItem cbi in combo.Items)
                        {
                            if (cbi.Name == combo.Text)
                            {
                                // The first ComboBoxItem whose Name equals the text wins. Setting
                                // SelectedItem raises SelectedIndexChanged, so any change handler
                                // on the combo stores the match as if the user had picked it.
                                combo.SelectedItem = cbi;
                                return;
                            }
                        }
                    }
                    else if (combo.Items[0].GetType() == typeof(string) && combo.Items.Contains(combo.Text))
                    {
                        // Contains and the assignment compare with string equality, so the match
                        // is exact and case-sensitive.
                        combo.SelectedItem = combo.Text;
                        return;
                    }
                    // This fallback runs when nothing matched; an empty combo keeps no selection.
                    combo.SelectedIndex = 0;
                }
            }
        }

        #endregion

        #region 人物情報初期値フォーム 人物編集用メソッド

        /// <summary>
        /// Opens the face picker and applies the chosen face to every selected person. With exactly
        /// one person selected, the dialog starts at that person's face number; with several it
        /// gets -1, as there is no single current face. UpdatePerson refreshes the panel
        /// afterwards, and the dialog is disposed whether or not OK was pressed.
        /// </summary>
        private void pictureBoxImage_Click(object sender, System.EventArgs e)
        {
            if (!_stop && this.listViewPerson.SelectedItems.Count > 0)
            {
                int faceID = -1;
                s11Person person;
                if (this.listViewPerson.SelectedItems.Count == 1)
                {
                    person = (s11Person)this.listViewPerson.SelectedItems[0].Tag;
                    faceID = (int)person.FaceNumber;
                }
                FaceSelectDialog dialog = new FaceSelectDialog(this._face, faceID);
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    for (int i = 0; i < this.listViewPerson.SelectedItems.Count; i++)
                    {
                        person = (s11Person)this.listViewPerson.SelectedItems[i].Tag;
                        person.FaceNumber = (ushort)dialog.FaceID;
                        this.AddChangeMark(person);
                    }
                    this.UpdatePerson();
                }
                dialog.Dispose();
            }
        }

        /// <summary>
        /// Writes the last name to every selected person, keeping it within 5 bytes of code page
        /// 932, where full-width characters take two bytes and ASCII one. Over the limit, the text
        /// is cut with GetByteText, stored, and written back to the box with the caret restored;
        /// under it, the text is stored as typed. The first-name box is enabled only while the last
        /// name is under 5 bytes.
        /// </summary>
        private void textBoxLastName_TextChanged(object sender, System.EventArgs e)
        {
            if (!_stop && this.listViewPerson.SelectedItems.Count > 0)
            {
                byte[] data = System.Text.Encoding.GetEncoding(932).GetBytes(this.textBoxLastName.Text);
                string s;
                if (data.Length > 5)
                {
                    // Saved before the text is replaced, because assigning Text moves the caret to
                    // the start.
                    int point = this.textBoxLastName.SelectionStart;

                    s = this.GetByteText(this.textBoxLastName.Text, 5);

                    // Disabled right away; the second pass raised by writing the cut text back
                    // decides the final state.
                    this.textBoxFirstName.Enabled = false;
                    for (int i = 0; i < this.listViewPerson.SelectedItems.Count; i++)
                    {
                        s11Person person = (s11Person)this.listViewPerson.SelectedItems[i].Tag;
                        person.LastName = s;
                        this.AddChangeMark(person);
                    }
                    // The list rows and the person combos are refreshed after storing, so they
                    // show the new name.
                    this.UpdatePersonList();
                    this.UpdatePersonCombo();

                    // Writing the cut text back raises TextChanged again, and that pass takes the
                    // else branch. Typing "abcdef" cuts to "abcde", the pass stores it again and,
                    // at exactly 5 bytes, keeps the first-name box disabled; a cut result under 5
                    // bytes would enable it again.
                    this.textBoxLastName.Text = s;
                    this.textBoxLastName.SelectionStart = point;
                }
                else
                {
                    this.textBoxFirstName.Enabled = (data.Length < 5);
                    for (int i = 0; i < this.listViewPerson.SelectedItems.Count; i++)
                    {
                        s11Person person = (s11Person)this.listViewPerson.SelectedItems[i].Tag;
                        person.LastName = this.textBoxLastName.Text;
                        this.AddChangeMark(person);
                    }
                    this.UpdatePersonList();
                    this.UpdatePersonCombo();
                }
            }
        }

        /// <summary>
        /// Same scheme for the first name: a 5-byte limit, stored to every selected person, with
        /// the nickname box enabled only while the first name is under 5 bytes. A full 5-byte last
        /// name thus locks the first-name box, and a full first name locks the nickname box.
        /// </summary>
        private void textBoxFirstName_TextChanged(object sender, System.EventArgs e)
        {
            if (!_stop && this.listViewPerson.SelectedItems.Count > 0)
            {
                byte[] data = System.Text.Encoding.GetEncoding(932).GetBytes(this.textBoxFirstName.Text);
                string s;
                if (data.Length > 5)
                {
                    int point = this.textBoxFirstName.SelectionStart;

                    s = this.GetByteText(this.textBoxFirstName.Text, 5);

                    this.textBoxNickName.Enabled = false;
                    for (int i = 0; i < this.listViewPerson.SelectedItems.Count; i++)
                    {
                        s11Person person = (s11Person)this.listViewPerson.SelectedItems[i].Tag;
                        person.FirstName = s;
                        this.AddChangeMark(person);
                    }
                    this.UpdatePersonList();
                    this.UpdatePersonCombo();

                    this.textBoxFirstName.Text = s;
                    this.textBoxFirstName.SelectionStart = point;
                }
                else
                {
                    // At 4 bytes or fewer the nickname box is enabled; at exactly 5 it is
                    // disabled.
                    this.textBoxNickName.Enabled = (data.Length < 5);
                    for (int i = 0; i < this.listViewPerson.SelectedItems.Count; i++)
                    {
                        s11Person person = (s11Person)this.listViewPerson.SelectedItems[i].Tag;
                        person.FirstName = this.textBoxFirstName.Text;
                        this.AddChangeMark(person);
                    }
                    this.UpdatePersonList();
                    this.UpdatePersonCombo();
                }
            }
        }

        /// <summary>
        /// Nickname: the same cut-and-restore pattern with a 4-byte limit. It enables or disables
        /// no other box and calls neither UpdatePersonList nor UpdatePersonCombo.
        /// </summary>
        private void textBoxNickName_TextChanged(object sender, System.EventArgs e)
        {
            if (!_stop && this.listViewPerson.SelectedItems.Count > 0)
            {
                byte[] data = Encoding.GetEncoding(932).GetBytes(this.textBoxNickName.Text);
                if (data.Length > 4)
                {
                    int point = this.textBoxNickName.SelectionStart;

                    string s = this.GetByteText(this.textBoxNickName.Text, 4);

                    for (int i = 0; i < this.listViewPerson.SelectedItems.Count; i++)
                    {
                        s11Person person = (s11Person)this.listViewPerson.SelectedItems[i].Tag;
                        person.NickName = s;
                        this.AddChangeMark(person);
                    }

                    this.textBoxNickName.Text = s;
                    this.textBoxNickName.SelectionStart = point;
                }
                else
                {
                    for (int i = 0; i < this.listViewPerson.SelectedItems.Count; i++)
                    {
                        s11Person person = (s11Person)this.listViewPerson.SelectedItems[i].Tag;
                        person.NickName = this.textBoxNickName.Text;
                        this.AddChangeMark(person);
                    }
                }
            }
        }

        /// <summary>
        /// History text follows the same pattern, cut to 500 bytes. For example, 260 full-width
        /// characters are 520 bytes and are cut back to the first 250.
        /// </summary>
        private void textBoxHistory_TextChanged(object sender, System.EventArgs e)
        {
            if (!_stop && this.listViewPerson.SelectedItems.Count > 0)
            {
                byte[] data = Encoding.GetEncoding(932).GetBytes(this.textBoxHistory.Text);
                if (data.Length > 500)
                {
                    int point = this.textBoxHistory.SelectionStart;

                    string s = this.GetByteText(this.textBoxHistory.Text, 500);

                    for (int i = 0; i < this.listViewPerson.SelectedItems.Count; i++)
                    {
                        s11Person person = (s11Person)this.listViewPerson.SelectedItems[i].Tag;
                        person.History = s;
                        this.AddChangeMark(person);
                    }

                    this.textBoxHistory.Text = s;
                    this.textBoxHistory.SelectionStart = point;
                }
                else
                {
                    for (int i = 0; i < this.listViewPerson.SelectedItems.Count; i++)
                    {
                        s11Person person = (s11Person)this.listViewPerson.SelectedItems[i].Tag;
                        person.History = this.textBoxHistory.Text;
                        this.AddChangeMark(person);
                    }
                }
            }
        }

        /// <summary>
        /// Cuts a string to at most byteCount bytes in code page 932 (Shift_JIS). The cut counts
        /// bytes, not characters, so a two-byte character can be split: "あいう" is 6 bytes, and a
        /// limit of 5 keeps the first two characters plus the lead byte of the third. What
        /// GetString makes of that stray byte can be longer than the byte (under Mono "・" and
        /// U+0000), so characters are dropped from the end until the text fits. Strings already
        /// within the limit are returned unchanged.
        /// </summary>
        private string GetByteText(string str, int byteCount)
        {
            byte[] data = Encoding.GetEncoding(932).GetBytes(str);
            if (data.Length > byteCount)
            {
                Array.Resize(ref data, byteCount);
                string s = Encoding.GetEncoding(932).GetString(data);
                // Each pass drops one character, and an empty string has 0 bytes, so the loop
                // always ends.
                while (Encoding.GetEncoding(932).GetByteCount(s) > byteCount)
                {
                    s = s.Substring(0, s.Length - 1);
                }
                return s;
            }
            return str;
        }

        /// <summary>
        /// Kana is cut to 24 bytes and stored on every keystroke, even when under the limit.
        /// Writing it back and then putting the caret at the end means that an edit in the middle
        /// of the text moves the caret to the end.
        /// </summary>
        private void textBoxKana_TextChanged(object sender, System.EventArgs e)
        {
            if (!_stop && this.listViewPerson.SelectedItems.Count > 0)
            {
                string s = this.GetByteText(this.textBoxKana.Text, 24);
                for (int i = 0; i < this.listViewPerson.SelectedItems.Count; i++)
                {
                    s11Person person = (s11Person)this.listViewPerson.SelectedItems[i].Tag;
                    person.Kana = s;
                    this.AddChangeMark(person);
                }
                this.textBoxKana.Text = s;
                this.textBoxKana.SelectionStart = s.Length;
            }
        }

        private void textBoxNKana_TextChanged(object sender, System.EventArgs e)
        {
            if (!_stop && this.listViewPerson.SelectedItems.Count > 0)
            {
                // Cut to the 12 bytes the record keeps, with the caret-to-end behaviour of the kana
                // box.
                string s = this.GetByteText(this.textBoxNKana.Text, 12);
                for (int i = 0; i < this.listViewPerson.SelectedItems.Count; i++)
                {
                    s11Person person = (s11Person)this.listViewPerson.SelectedItems[i].Tag;
                    person.NickKana = s;
                    this.AddChangeMark(person);
                }
                this.textBoxNKana.Text = s;
                this.textBoxNKana.SelectionStart = s.Length;
            }
        }

        /// <summary>
        /// Stores the selected position as the sex value of every selected person, so the combo's
        /// list order must match the stored codes.
        /// </summary>
        private void comboBoxSex_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!_stop && this.listViewPerson.SelectedItems.Count > 0)
            {
                for (int i = 0; i < this.listViewPerson.SelectedItems.Count; i++)
                {
                    s11Person person = (s11Person)this.listViewPerson.SelectedItems[i].Tag;
                    person.Sex = (ushort)this.comboBoxSex.SelectedIndex;
                    this.AddChangeMark(person);
                }
            }
        }

        /// <summary>
        /// Writes the birth year to every selected person. The age box is refreshed from the
        /// record's Age only when one person is selected, as there is no single age to show for
        /// several. Decimal-to-short conversion throws OverflowException outside -32768 to 32767,
        /// so the control's range must stay within that.
        /// </summary>
        private void numericUpDownBirth_ValueChanged(object sender, System.EventArgs e)
        {
            if (!_stop && this.listViewPerson.SelectedItems.Count > 0)
            {
                for (int i = 0; i < this.listViewPerson.SelectedItems.Count; i++)
                {
                    s11Person person = (s11Person)this.listViewPerson.SelectedItems[i].Tag;
                    person.BirthOfYear = (short)this.numericUpDownBirth.Value;
                    if (this.listViewPerson.SelectedItems.Count == 1)
                    {
                        this.textBoxOld.Text = person.Age.ToString();
                    }
                    this.AddChangeMark(person);
                }
            }
        }

        /// <summary>
        /// Appearance year, stored with the same decimal-to-short cast and range rule as the birth
        /// year.
        /// </summary>
        private void numericUpDownAppear_ValueChanged(object sender, System.EventArgs e)
        {
            if (!_stop && this.listViewPerson.SelectedItems.Count > 0)
            {
                for (int i = 0; i < this.listViewPerson.SelectedItems.Count; i++)
                {
                    s11Person person = (s11Person)this.listViewPerson.SelectedItems[i].Tag;
                    person.AppearOfYear = (short)this.numericUpDownAppear.Value;
                    this.AddChangeMark(person);
                }
            }
        }

        /// <summary>
        /// Death year is stored like the birth year, and the age box is refreshed the same way when
        /// one person is selected.
        /// </summary>
        private void numericUpDownDeath_ValueChanged(object sender, System.EventArgs e)
        {
            if (!_stop && this.listViewPerson.SelectedItems.Count > 0)
            {
                for (int i = 0; i < this.listViewPerson.SelectedItems.Count; i++)
                {
                    s11Person person = (s11Person)this.listViewPerson.SelectedItems[i].Tag;
                    person.DeathOfYear = (short)this.numericUpDownDeath.Value;
                    if (this.listViewPerson.SelectedItems.Count == 1)
                    {
                        this.textBoxOld.Text = person.Age.ToString();
                    }
                    this.AddChangeMark(person);
                }
            }
        }

        /// <summary>
        /// Cause of death is stored as the selected position, so list order must match the stored
        /// codes.
        /// </summary>
        private void comboBoxDeathCause_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!_stop && this.listViewPerson.SelectedItems.Count > 0)
            {
                for (int i = 0; i < this.listViewPerson.SelectedItems.Count; i++)
                {
                    s11Person person = (s11Person)this.listViewPerson.SelectedItems[i].Tag;
                    person.CauseOfDeath = (ushort)this.comboBoxDeathCause.SelectedIndex;
                    this.AddChangeMark(person);
                }
            }
        }

        /// <summary>
        /// Stores the selected entry's ID rather than its position, so these ComboBoxItem lists can
        /// be ordered independently of the stored values. The family, parent, mate, sibling, friend
        /// and hate combos below follow the same pattern.
        /// </summary>
        private void comboBoxOrigin_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!_stop && this.listViewPerson.SelectedItems.Count > 0)
            {
                for (int i = 0; i < this.listViewPerson.SelectedItems.Count; i++)
                {
                    s11Person person = (s11Person)this.listViewPerson.SelectedItems[i].Tag;
                    // The selected entry is the same on every iteration, so all selected persons
                    // receive one ID.
                    ComboBoxItem item = (ComboBoxItem)this.comboBoxOrigin.SelectedItem;
                    person.Origin = (ushort)item.ID;
                    this.AddChangeMark(person);
                }
            }
        }

        private void comboBoxFamily_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!_stop && this.listViewPerson.SelectedItems.Count > 0)
            {
                for (int i = 0; i < this.listViewPerson.SelectedItems.Count; i++)
                {
                    s11Person person = (s11Person)this.listViewPerson.SelectedItems[i].Tag;
                    ComboBoxItem item = (ComboBoxItem)this.comboBoxFamily.SelectedItem;
                    person.Family = (ushort)item.ID;
                    this.AddChangeMark(person);
                }
            }
        }

        private void comboBoxFather_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!_stop && this.listViewPerson.SelectedItems.Count > 0)
            {
                for (int i = 0; i < this.listViewPerson.SelectedItems.Count; i++)
                {
                    s11Person person = (s11Person)this.listViewPerson.SelectedItems[i].Tag;
                    ComboBoxItem item = (ComboBoxItem)this.comboBoxFather.SelectedItem;
                    person.Father = (ushort)item.ID;
                    this.AddChangeMark(person);
                }
            }
        }

        private void comboBoxMother_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!_stop && this.listViewPerson.SelectedItems.Count > 0)
            {
                for (int i = 0; i < this.listViewPerson.SelectedItems.Count; i++)
                {
                    s11Person person = (s11Person)this.listViewPerson.SelectedItems[i].Tag;
                    ComboBoxItem item = (ComboBoxItem)this.comboBoxMother.SelectedItem;
                    person.Mother = (ushort)item.ID;
                    this.AddChangeMark(person);
                }
            }
        }

        private void comboBoxMate_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!_stop && this.listViewPerson.SelectedItems.Count > 0)
            {
                for (int i = 0; i < this.listViewPerson.SelectedItems.Count; i++)
                {
                    s11Person person = (s11Person)this.listViewPerson.SelectedItems[i].Tag;
                    ComboBoxItem item = (ComboBoxItem)this.comboBoxMate.SelectedItem;
                    person.Mate = (ushort)item.ID;
                    this.AddChangeMark(person);
                }
            }
        }

        private void comboBoxBrother1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!_stop && this.listViewPerson.SelectedItems.Count > 0)
            {
                for (int i = 0; i < this.listViewPerson.SelectedItems.Count; i++)
                {
                    s11Person person = (s11Person)this.listViewPerson.SelectedItems[i].Tag;
                    ComboBoxItem item = (ComboBoxItem)this.comboBoxBrother1.SelectedItem;
                    person.Brother2 = (ushort)item.ID;
                    this.AddChangeMark(person);
                }
            }
        }

        private void comboBoxBrother2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!_stop && this.listViewPerson.SelectedItems.Count > 0)
            {
                for (int i = 0; i < this.listViewPerson.SelectedItems.Count; i++)
                {
                    s11Person person = (s11Person)this.listViewPerson.SelectedItems[i].Tag;
                    ComboBoxItem item = (ComboBoxItem)this.comboBoxBrother2.SelectedItem;
                    person.Brother3 = (ushort)item.ID;
                    this.AddChangeMark(person);
                }
            }
        }

        /// <summary>
        /// Decimal-to-ushort conversion throws OverflowException for values outside 0 to 65535, so
        /// the control's Minimum must not go below 0.
        /// </summary>
        private void numericUpDownGeneration_ValueChanged(object sender, System.EventArgs e)
        {
            if (!_stop && this.listViewPerson.SelectedItems.Count > 0)
            {
                for (int i = 0; i < this.listViewPerson.SelectedItems.Count; i++)
                {
                    s11Person person = (s11Person)this.listViewPerson.SelectedItems[i].Tag;
                    person.Generation = (ushort)this.numericUpDownGeneration.Value;
                    this.AddChangeMark(person);
                }
            }
        }

        private void comboBoxFriend1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!_stop && this.listViewPerson.SelectedItems.Count > 0)
            {
                for (int i = 0; i < this.listViewPerson.SelectedItems.Count; i++)
                {
                    s11Person person = (s11Person)this.listViewPerson.SelectedItems[i].Tag;
                    ComboBoxItem item = (ComboBoxItem)this.comboBoxFriend1.SelectedItem;
                    person.Friend1 = (ushort)item.ID;
                    this.AddChangeMark(person);
                }
            }
        }

        private void comboBoxFriend2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!_stop && this.listViewPerson.SelectedItems.Count > 0)
            {
                for (int i = 0; i < this.listViewPerson.SelectedItems.Count; i++)
                {
                    s11Person person = (s11Person)this.listViewPerson.SelectedItems[i].Tag;
                    ComboBoxItem item = (ComboBoxItem)this.comboBoxFriend2.SelectedItem;
                    person.Friend2 = (ushort)item.ID;
                    this.AddChangeMark(person);
                }
            }
        }

        private void comboBoxFriend3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!_stop && this.listViewPerson.SelectedItems.Count > 0)
            {
                for (int i = 0; i < this.listViewPerson.SelectedItems.Count; i++)
                {
                    s11Person person = (s11Person)this.listViewPerson.SelectedItems[i].Tag;
                    ComboBoxItem item = (ComboBoxItem)this.comboBoxFriend3.SelectedItem;
                    person.Friend3 = (ushort)item.ID;
                    this.AddChangeMark(person);
                }
            }
        }

        private void comboBoxFriend4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!_stop && this.listViewPerson.SelectedItems.Count > 0)
            {
                for (int i = 0; i < this.listViewPerson.SelectedItems.Count; i++)
                {
                    s11Person person = (s11Person)this.listViewPerson.SelectedItems[i].Tag;
                    ComboBoxItem item = (ComboBoxItem)this.comboBoxFriend4.SelectedItem;
                    person.Friend4 = (ushort)item.ID;
                    this.AddChangeMark(person);
                }
            }
        }

        private void comboBoxFriend5_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!_stop && this.listViewPerson.SelectedItems.Count > 0)
            {
                for (int i = 0; i < this.listViewPerson.SelectedItems.Count; i++)
                {
                    s11Person person = (s11Person)this.listViewPerson.SelectedItems[i].Tag;
                    ComboBoxItem item = (ComboBoxItem)this.comboBoxFriend5.SelectedItem;
                    person.Friend5 = (ushort)item.ID;
                    this.AddChangeMark(person);
                }
            }
        }

        private void comboBoxFriend6_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!_stop && this.listViewPerson.SelectedItems.Count > 0)
            {
                for (int i = 0; i < this.listViewPerson.SelectedItems.Count; i++)
                {
                    s11Person person = (s11Person)this.listViewPerson.SelectedItems[i].Tag;
                    ComboBoxItem item = (ComboBoxItem)this.comboBoxFriend6.SelectedItem;
                    person.Friend6 = (ushort)item.ID;
                    this.AddChangeMark(person);
                }
            }
        }

        private void comboBoxHate1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!_stop && this.listViewPerson.SelectedItems.Count > 0)
            {
                for (int i = 0; i < this.listViewPerson.SelectedItems.Count; i++)
                {
                    s11Person person = (s11Person)this.listViewPerson.SelectedItems[i].Tag;
                    ComboBoxItem item = (ComboBoxItem)this.comboBoxHate1.SelectedItem;
                    person.Hate1 = (ushort)item.ID;
                    this.AddChangeMark(person);
                }
            }
        }

        private void comboBoxHate2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!_stop && this.listViewPerson.SelectedItems.Count > 0)
            {
                for (int i = 0; i < this.listViewPerson.SelectedItems.Count; i++)
                {
                    s11Person person = (s11Person)this.listViewPerson.SelectedItems[i].Tag;
                    ComboBoxItem item = (ComboBoxItem)this.comboBoxHate2.SelectedItem;
                    person.Hate2 = (ushort)item.ID;
                    this.AddChangeMark(person);
                }
            }
        }

        private void comboBoxHate3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!_stop && this.listViewPerson.SelectedItems.Count > 0)
            {
                for (int i = 0; i < this.listViewPerson.SelectedItems.Count; i++)
                {
                    s11Person person = (s11Person)this.listViewPerson.SelectedItems[i].Tag;
                    ComboBoxItem item = (ComboBoxItem)this.comboBoxHate3.SelectedItem;
                    person.Hate3 = (ushort)item.ID;
                    this.AddChangeMark(person);
                }
            }
        }

        private void comboBoxHate4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!_stop && this.listViewPerson.SelectedItems.Count > 0)
            {
                for (int i = 0; i < this.listViewPerson.SelectedItems.Count; i++)
                {
                    s11Person person = (s11Person)this.listViewPerson.SelectedItems[i].Tag;
                    ComboBoxItem item = (ComboBoxItem)this.comboBoxHate4.SelectedItem;
                    person.Hate4 = (ushort)item.ID;
                    this.AddChangeMark(person);
                }
            }
        }

        private void comboBoxHate5_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!_stop && this.listViewPerson.SelectedItems.Count > 0)
            {
                for (int i = 0; i < this.listViewPerson.SelectedItems.Count; i++)
                {
                    s11Person person = (s11Person)this.listViewPerson.SelectedItems[i].Tag;
                    ComboBoxItem item = (ComboBoxItem)this.comboBoxHate5.SelectedItem;
                    person.Hate5 = (ushort)item.ID;
                    this.AddChangeMark(person);
                }
            }
        }

        /// <summary>
        /// Affinity uses the same ushort conversion, so the same 0 to 65535 range rule applies.
        /// </summary>
        private void numericUpDownAffinity_ValueChanged(object sender, System.EventArgs e)
        {
            if (!_stop && this.listViewPerson.SelectedItems.Count > 0)
            {
                for (int i = 0; i < this.listViewPerson.SelectedItems.Count; i++)
                {
                    s11Person person = (s11Person)this.listViewPerson.SelectedItems[i].Tag;
                    person.Affinity = (ushort)this.numericUpDownAffinity.Value;
                    this.AddChangeMark(person);
                }
            }
        }

        /// <summary>
        /// Draws the pentagon chart: a translucent white pentagon with five spokes from the centre
        /// as the background, then, for a selected person, a gradient-filled pentagon whose corners
        /// lie on those spokes at distances given by power, rection, charm, politics and brain. The
        /// centre is (r, r), where r is half the panel width. The height is never read, so the
        /// drawing fills a square with the panel's width.
        /// </summary>
        private void panelRadar_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            float r = this.panelRadar.Width * 0.5f;
            // Corner angles are counted counterclockwise from the x axis: 18°, 90°, 162°, 234° and
            // 306°, which is 90° plus or minus multiples of 72°. The y coordinate is r minus the
            // sine term because screen y grows downward. With r = 100, p1 = (100 + 100·cos 18°,
            // 100 − 100·sin 18°) ≈ (195.1, 69.1).
            PointF p1 = new PointF(r + r * (float)Math.Cos((90.0 - 360.0 / 5.0) * Math.PI / 180.0), r - r * (float)Math.Sin((90.0 - 360.0 / 5.0) * Math.PI / 180.0));
            PointF p2 = new PointF(r, 0);
            PointF p3 = new PointF(r + r * (float)Math.Cos((90.0 + 360.0 / 5.0) * Math.PI / 180.0), r - r * (float)Math.Sin((90.0 + 360.0 / 5.0) * Math.PI / 180.0));
            PointF p4 = new PointF(r + r * (float)Math.Cos((90.0 + 360.0 / 5.0 * 2.0) * Math.PI / 180.0), r - r * (float)Math.Sin((90.0 + 360.0 / 5.0 * 2.0) * Math.PI / 180.0));
            PointF p5 = new PointF(r + r * (float)Math.Cos((90.0 + 360.0 / 5.0 * 3.0) * Math.PI / 180.0), r - r * (float)Math.Sin((90.0 + 360.0 / 5.0 * 3.0) * Math.PI / 180.0));
            SolidBrush brush = new SolidBrush(Color.FromArgb(64, Color.White));
            g.FillPolygon(brush, new PointF[] { p1, p2, p3, p4, p5 });
            Pen pen = new Pen(Color.FromArgb(128, Color.Gray));
            g.DrawLine(pen, new PointF(r, r), p1);
            g.DrawLine(pen, new PointF(r, r), p2);
            g.DrawLine(pen, new PointF(r, r), p3);
            g.DrawLine(pen, new PointF(r, r), p4);
            g.DrawLine(pen, new PointF(r, r), p5);
            // Only the first selected person is charted, even when several are selected.
            if (this.listViewPerson.SelectedItems.Count > 0)
            {
                s11Person person = (s11Person)this.listViewPerson.SelectedItems[0].Tag;
                if (person != null)
                {
                    // The scale maps a stat of 100 to the rim, and larger stats are capped at r.
                    // With a 200-pixel panel, r = 100 and scale = 1, so power 50 puts q1 at about
                    // (147.55, 84.55), and power 130 stops at the rim.
                    float scale = (r) / 100.0f;
                    float power = Math.Min(person.Power * scale, r);
                    float rection = Math.Min(person.Rection * scale, r);
                    float charm = Math.Min(person.Charm * scale, r);
                    float politics = Math.Min(person.Politics * scale, r);
                    float brain = Math.Min(person.Brain * scale, r);
                    // The person's polygon is drawn only when all five scaled values are non-zero;
                    // a single zero stat leaves only the background pentagon.
                    if (power != 0 && rection != 0 && charm != 0 && politics != 0 && brain != 0)
                    {
                        PointF q1 = new PointF(r + power * (float)Math.Cos((90.0 - 360.0 / 5.0) * Math.PI / 180.0), r - power * (float)Math.Sin((90.0 - 360.0 / 5.0) * Math.PI / 180.0));
                        // Rection lies on the vertical spoke, so its corner is straight up from
                        // the centre and needs no trigonometry.
                        PointF q2 = new PointF(r, r - rection);
                        PointF q3 = new PointF(r + charm * (float)Math.Cos((90.0 + 360.0 / 5.0) * Math.PI / 180.0), r - charm * (float)Math.Sin((90.0 + 360.0 / 5.0) * Math.PI / 180.0));
                        PointF q4 = new PointF(r + politics * (float)Math.Cos((90.0 + 360.0 / 5.0 * 2.0) * Math.PI / 180.0), r - politics * (float)Math.Sin((90.0 + 360.0 / 5.0 * 2.0) * Math.PI / 180.0));
                        PointF q5 = new PointF(r + brain * (float)Math.Cos((90.0 + 360.0 / 5.0 * 3.0) * Math.PI / 180.0), r - brain * (float)Math.Sin((90.0 + 360.0 / 5.0 * 3.0) * Math.PI / 180.0));
                        GraphicsPath gp1 = new GraphicsPath();
                        PointF[] points = { q1, q2, q3, q4, q5 };
                        gp1.AddPolygon(points);
                        // The gradient runs from a translucent light-grey centre to one surround
                        // colour per corner, matched to the points in order: purple at power, red
                        // at rection, blue at charm, green at politics and yellow at brain. The
                        // brush and path are disposed right after the fill, and the background
                        // brush and pen at the end.
                        PathGradientBrush pgb = new PathGradientBrush(gp1);
                        pgb.CenterColor = Color.FromArgb(128, 240, 240, 240);
                        int alpha = 64;
                        pgb.SurroundColors = new Color[] { Color.FromArgb(alpha, Color.Purple), Color.FromArgb(alpha, Color.Red), Color.FromArgb(alpha, Color.Blue), Color.FromArgb(alpha, Color.Green), Color.FromArgb(alpha, Color.Yellow) };
                        g.FillPolygon(pgb, points);
                        pgb.Dispose();
                        gp1.Dispose();
                    }
                }
            }
            brush.Dispose();
            pen.Dispose();
        }
        #endregion
    }
}
