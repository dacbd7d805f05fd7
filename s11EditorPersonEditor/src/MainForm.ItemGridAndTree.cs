/*
 * Event handlers for the editor window. They cover the outfit batch button, the item edit fields,
 * the person data grid, copying, pasting and clearing persons, the folder tree, and dragging
 * persons out of the person list. Item handlers write a control's value into every selected
 * s11Item and call AddChangeMark. Person edits go through _file.PersonList, and sorting the grid
 * renumbers person references with a position map. The tree tags its two roots -1 (persons) and -2
 * (items) and each folder with its directory key; selecting a node swaps the tab pages, and
 * _tabStatus records which set is shown. MouseDown arms _mouseDownPoint, ItemDrag starts a drag
 * and disarms it, and MouseUp disarms it.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Xml.Schema;
using System.Xml.Serialization;
using s11Editor.Common;

namespace s11Editor.PersonEditor
{
    public partial class MainForm : Form
    {
        #region イベント

        #region 一括入力ボタンのクリック

        // パーツ一括入力；クリック
        private void button3DBatch_Click(object sender, EventArgs e)
        {
            // The handler does nothing while _stop is true, when no person is selected, or when
            // the preset combo has no selection. It only sets the part, horse, right-hand and
            // motion combo indexes and writes nothing into a person here.
            if (_stop == false && listViewPerson.SelectedItems.Count > 0 && comboBox3DBatch.SelectedIndex >= 0)
            {
                #region パーツの波紋を広げる場合

                // パーツの波紋を広げる場合
                if (new ArrayList(new int[] { 0, 3, 4, 12, 13, 14, 21, 30, 36, 37 }).Contains(comboBox3DBatch.SelectedIndex))
                {
                    // In this group all seven part combos take the batch entry's own ID.
                    // GetComboBoxIndex turns that ID into a position in each part combo's list.
                    ComboBoxItem selectedItem = (ComboBoxItem)comboBox3DBatch.SelectedItem;
                    // The same ID is looked up separately in each part combo, because each combo
                    // has its own list and the same ID can sit at a different index in each.
                    comboBox3DHead.SelectedIndex = GetComboBoxIndex(comboBox3DHead, selectedItem.ID);
                    comboBox3DFace.SelectedIndex = GetComboBoxIndex(comboBox3DFace, selectedItem.ID);
                    comboBox3DTop.SelectedIndex = GetComboBoxIndex(comboBox3DTop, selectedItem.ID);
                    comboBox3DArm.SelectedIndex = GetComboBoxIndex(comboBox3DArm, selectedItem.ID);
                    comboBox3DBottom.SelectedIndex = GetComboBoxIndex(comboBox3DBottom, selectedItem.ID);
                    comboBox3DCloak.SelectedIndex = GetComboBoxIndex(comboBox3DCloak, selectedItem.ID);
                    comboBox3DBack.SelectedIndex = GetComboBoxIndex(comboBox3DBack, selectedItem.ID);
                }

                #endregion

                #region 僅かに特殊な場合その１

                // 僅かに特殊な場合その１
                else if (new ArrayList(new int[] { 15, 22 }).Contains(comboBox3DBatch.SelectedIndex))
                {
                    // This group matches the first one, except that the cloak is reset to index 0
                    // and not looked up.
                    ComboBoxItem selectedItem = (ComboBoxItem)comboBox3DBatch.SelectedItem;
                    comboBox3DHead.SelectedIndex = GetComboBoxIndex(comboBox3DHead, selectedItem.ID);
                    comboBox3DFace.SelectedIndex = GetComboBoxIndex(comboBox3DFace, selectedItem.ID);
                    comboBox3DTop.SelectedIndex = GetComboBoxIndex(comboBox3DTop, selectedItem.ID);
                    comboBox3DArm.SelectedIndex = GetComboBoxIndex(comboBox3DArm, selectedItem.ID);
                    comboBox3DBottom.SelectedIndex = GetComboBoxIndex(comboBox3DBottom, selectedItem.ID);
                    // Index 0 is the cloak combo's first entry. It is used here in place of the
                    // preset's ID.
                    comboBox3DCloak.SelectedIndex = 0;
                    comboBox3DBack.SelectedIndex = GetComboBoxIndex(comboBox3DBack, selectedItem.ID);
                }

                #endregion

                #region 僅かに特殊な場合その２

                // 僅かに特殊な場合その２
                else if (new ArrayList(new int[] { 45, 47, 54, 56, 63, 65, 72, 74, 81, 83, 90, 92 }).Contains(comboBox3DBatch.SelectedIndex))
                {
                    // In this group the cloak comes from the preset ID and the back is reset to
                    // index 0.
                    ComboBoxItem selectedItem = (ComboBoxItem)comboBox3DBatch.SelectedItem;
                    comboBox3DHead.SelectedIndex = GetComboBoxIndex(comboBox3DHead, selectedItem.ID);
                    comboBox3DFace.SelectedIndex = GetComboBoxIndex(comboBox3DFace, selectedItem.ID);
                    comboBox3DTop.SelectedIndex = GetComboBoxIndex(comboBox3DTop, selectedItem.ID);
                    comboBox3DArm.SelectedIndex = GetComboBoxIndex(comboBox3DArm, selectedItem.ID);
                    comboBox3DBottom.SelectedIndex = GetComboBoxIndex(comboBox3DBottom, selectedItem.ID);
                    comboBox3DCloak.SelectedIndex = GetComboBoxIndex(comboBox3DCloak, selectedItem.ID);
                    // This is the mirror of the previous group, where the cloak was reset instead.
                    comboBox3DBack.SelectedIndex = 0;
                }

                #endregion

                #region 僅かに特殊な場合その３

                // 僅かに特殊な場合その３
                else if (new ArrayList(new int[] { 1, 2, 5, 7, 8, 9, 10, 11, 16, 18, 20, 23, 24, 25, 26, 29, 32, 33, 38,
                    40, 41, 42, 43, 44, 46, 48, 49, 50, 51, 52, 53, 55, 57, 58, 
                    59, 60, 61, 62, 64, 66, 67, 68, 69, 70, 71, 73, 75, 76, 
                    77, 78, 79, 80, 82, 84, 85, 86, 87, 88, 89, 91, 93, 94, 95, 96 }).Contains(comboBox3DBatch.SelectedIndex))
                {
                    // Here the five body parts come from the preset ID, and both the cloak and the
                    // back are reset to index 0.
                    ComboBoxItem selectedItem = (ComboBoxItem)comboBox3DBatch.SelectedItem;
                    comboBox3DHead.SelectedIndex = GetComboBoxIndex(comboBox3DHead, selectedItem.ID);
                    comboBox3DFace.SelectedIndex = GetComboBoxIndex(comboBox3DFace, selectedItem.ID);
                    comboBox3DTop.SelectedIndex = GetComboBoxIndex(comboBox3DTop, selectedItem.ID);
                    comboBox3DArm.SelectedIndex = GetComboBoxIndex(comboBox3DArm, selectedItem.ID);
                    comboBox3DBottom.SelectedIndex = GetComboBoxIndex(comboBox3DBottom, selectedItem.ID);
                    comboBox3DCloak.SelectedIndex = 0;
                    comboBox3DBack.SelectedIndex = 0;
                }

                #endregion

                #region 中規模の例外処理その１

                // 中規模の例外処理その１
                else if (comboBox3DBatch.SelectedIndex == 6)
                {
                    // Each single-index case below gives every part its own fixed ID, not the
                    // preset's ID, so these parts need not match one another. For example, preset
                    // 6 looks up head 39, face 80, top 5, and arm and bottom 80.
                    comboBox3DHead.SelectedIndex = GetComboBoxIndex(comboBox3DHead, 39);
                    comboBox3DFace.SelectedIndex = GetComboBoxIndex(comboBox3DFace, 80);
                    comboBox3DTop.SelectedIndex = GetComboBoxIndex(comboBox3DTop, 5);
                    comboBox3DCloak.SelectedIndex = 0;
                    comboBox3DArm.SelectedIndex = GetComboBoxIndex(comboBox3DArm, 80);
                    comboBox3DBottom.SelectedIndex = GetComboBoxIndex(comboBox3DBottom, 80);
                    comboBox3DBack.SelectedIndex = 0;
                }

                #endregion

                #region 中規模の例外処理その２

                // 中規模の例外処理その２
                else if (comboBox3DBatch.SelectedIndex == 17)
                {
                    // Preset 17 mixes IDs 21, 115 and 116 across the parts. The cloak and back are
                    // reset to index 0.
                    comboBox3DHead.SelectedIndex = GetComboBoxIndex(comboBox3DHead, 21);
                    comboBox3DFace.SelectedIndex = GetComboBoxIndex(comboBox3DFace, 115);
                    comboBox3DTop.SelectedIndex = GetComboBoxIndex(comboBox3DTop, 116);
                    comboBox3DCloak.SelectedIndex = 0;
                    comboBox3DArm.SelectedIndex = GetComboBoxIndex(comboBox3DArm, 21);
                    comboBox3DBottom.SelectedIndex = GetComboBoxIndex(comboBox3DBottom, 21);
                    comboBox3DBack.SelectedIndex = 0;
                }

                #endregion

                #region 中規模の例外処理その３

                // 中規模の例外処理その３
                else if (comboBox3DBatch.SelectedIndex == 19)
                {
                    // Preset 19 is the only fixed case that looks up a back part (ID 20) instead
                    // of resetting the back.
                    comboBox3DHead.SelectedIndex = GetComboBoxIndex(comboBox3DHead, 85);
                    comboBox3DFace.SelectedIndex = GetComboBoxIndex(comboBox3DFace, 23);
                    comboBox3DTop.SelectedIndex = GetComboBoxIndex(comboBox3DTop, 23);
                    comboBox3DCloak.SelectedIndex = 0;
                    comboBox3DArm.SelectedIndex = GetComboBoxIndex(comboBox3DArm, 23);
                    comboBox3DBottom.SelectedIndex = GetComboBoxIndex(comboBox3DBottom, 23);
                    comboBox3DBack.SelectedIndex = GetComboBoxIndex(comboBox3DBack, 20);
                }

                #endregion

                #region 中規模の例外処理その４

                // 中規模の例外処理その４
                else if (comboBox3DBatch.SelectedIndex == 27)
                {
                    // Preset 27 uses ID 33 for every part except the top, which uses 117.
                    comboBox3DHead.SelectedIndex = GetComboBoxIndex(comboBox3DHead, 33);
                    comboBox3DFace.SelectedIndex = GetComboBoxIndex(comboBox3DFace, 33);
                    comboBox3DTop.SelectedIndex = GetComboBoxIndex(comboBox3DTop, 117);
                    comboBox3DCloak.SelectedIndex = 0;
                    comboBox3DArm.SelectedIndex = GetComboBoxIndex(comboBox3DArm, 33);
                    comboBox3DBottom.SelectedIndex = GetComboBoxIndex(comboBox3DBottom, 33);
                    comboBox3DBack.SelectedIndex = 0;
                }

                #endregion

                #region 中規模の例外処理その５

                // 中規模の例外処理その５
                else if (comboBox3DBatch.SelectedIndex == 28)
                {
                    // Preset 28 splits the parts: head, face and top use 34, while arm and bottom
                    // use 114.
                    comboBox3DHead.SelectedIndex = GetComboBoxIndex(comboBox3DHead, 34);
                    comboBox3DFace.SelectedIndex = GetComboBoxIndex(comboBox3DFace, 34);
                    comboBox3DTop.SelectedIndex = GetComboBoxIndex(comboBox3DTop, 34);
                    comboBox3DCloak.SelectedIndex = 0;
                    comboBox3DArm.SelectedIndex = GetComboBoxIndex(comboBox3DArm, 114);
                    comboBox3DBottom.SelectedIndex = GetComboBoxIndex(comboBox3DBottom, 114);
                    comboBox3DBack.SelectedIndex = 0;
                }

                #endregion

                #region 中規模の例外処理その６

                // 中規模の例外処理その６
                else if (comboBox3DBatch.SelectedIndex == 31)
                {
                    // Preset 31 takes its head from ID 107 and its other body parts from 37.
                    comboBox3DHead.SelectedIndex = GetComboBoxIndex(comboBox3DHead, 107);
                    comboBox3DFace.SelectedIndex = GetComboBoxIndex(comboBox3DFace, 37);
                    comboBox3DTop.SelectedIndex = GetComboBoxIndex(comboBox3DTop, 37);
                    comboBox3DCloak.SelectedIndex = 0;
                    comboBox3DArm.SelectedIndex = GetComboBoxIndex(comboBox3DArm, 37);
                    comboBox3DBottom.SelectedIndex = GetComboBoxIndex(comboBox3DBottom, 37);
                    comboBox3DBack.SelectedIndex = 0;
                }

                #endregion

                #region 中規模の例外処理その７

                // 中規模の例外処理その７
                else if (comboBox3DBatch.SelectedIndex == 34)
                {
                    // Preset 34 shares top ID 116 with preset 17, and its other body parts use 41.
                    comboBox3DHead.SelectedIndex = GetComboBoxIndex(comboBox3DHead, 41);
                    comboBox3DFace.SelectedIndex = GetComboBoxIndex(comboBox3DFace, 41);
                    comboBox3DTop.SelectedIndex = GetComboBoxIndex(comboBox3DTop, 116);
                    comboBox3DCloak.SelectedIndex = 0;
                    comboBox3DArm.SelectedIndex = GetComboBoxIndex(comboBox3DArm, 41);
                    comboBox3DBottom.SelectedIndex = GetComboBoxIndex(comboBox3DBottom, 41);
                    comboBox3DBack.SelectedIndex = 0;
                }

                #endregion

                #region 中規模の例外処理その８

                // 中規模の例外処理その８
                else if (comboBox3DBatch.SelectedIndex == 35)
                {
                    // Preset 35 is the only fixed case that looks up a cloak (ID 43). Its top and
                    // arm use 112 and 120.
                    comboBox3DHead.SelectedIndex = GetComboBoxIndex(comboBox3DHead, 43);
                    comboBox3DFace.SelectedIndex = GetComboBoxIndex(comboBox3DFace, 43);
                    comboBox3DTop.SelectedIndex = GetComboBoxIndex(comboBox3DTop, 112);
                    comboBox3DCloak.SelectedIndex = GetComboBoxIndex(comboBox3DCloak, 43);
                    comboBox3DArm.SelectedIndex = GetComboBoxIndex(comboBox3DArm, 120);
                    comboBox3DBottom.SelectedIndex = GetComboBoxIndex(comboBox3DBottom, 43);
                    comboBox3DBack.SelectedIndex = 0;
                }

                #endregion

                #region 中規模の例外処理その９

                // 中規模の例外処理その９
                else if (comboBox3DBatch.SelectedIndex == 39)
                {
                    // Preset 39 gives the face ID 11 and the rest of the body parts 70.
                    comboBox3DHead.SelectedIndex = GetComboBoxIndex(comboBox3DHead, 70);
                    comboBox3DFace.SelectedIndex = GetComboBoxIndex(comboBox3DFace, 11);
                    comboBox3DTop.SelectedIndex = GetComboBoxIndex(comboBox3DTop, 70);
                    comboBox3DCloak.SelectedIndex = 0;
                    comboBox3DArm.SelectedIndex = GetComboBoxIndex(comboBox3DArm, 70);
                    comboBox3DBottom.SelectedIndex = GetComboBoxIndex(comboBox3DBottom, 70);
                    comboBox3DBack.SelectedIndex = 0;
                }

                #endregion

                // The horse and right-hand combos are reset for every preset, even one past 96
                // that matches no branch above and leaves the seven part combos unchanged.
                comboBox3DHorse.SelectedIndex = 0;
                // The motion is chosen next. Preset 1 gets motion 3, a preset in the sword list
                // gets 1, one in the rod list gets 2, and any other gets 0. For example, preset 14
                // takes all its parts from its own ID and motion 1, while preset 11 takes five
                // parts, resets cloak and back, and gets motion 2.
                comboBox3DRight.SelectedIndex = 0;

                #region ソードのモーションを決める場合

                // ソードのモーションを決める場合
                ArrayList weaponSword = new ArrayList(new int[] { 14, 15, 25, 26, 27, 28, 38, 46, 47, 50, 51, 55, 56, 59, 60, 64, 65, 68, 69, 73, 74, 77, 78, 82, 83, 86, 87, 91, 92, 95, 96 });

                #endregion

                #region ロッドのモーションを決める場合

                // ロッドのモーションを決める場合
                ArrayList weaponRod = new ArrayList(new int[] { 11, 23, 24, 29, 42 });

                #endregion

                #region モーション決定

                // モーション決定
                if (comboBox3DBatch.SelectedIndex == 1)
                {
                    // カトラス
                    comboBox3DMotion.SelectedIndex = 3;
                }
                else if (weaponSword.Contains(comboBox3DBatch.SelectedIndex) == true)
                {
                    // その他ソード
                    comboBox3DMotion.SelectedIndex = 1;
                }
                else if (weaponRod.Contains(comboBox3DBatch.SelectedIndex) == true)
                {
                    // その他ロッド
                    comboBox3DMotion.SelectedIndex = 2;
                }
                else
                {
                    // その他モーション他
                    comboBox3DMotion.SelectedIndex = 0;
                }

                #endregion

            }
        }

        #endregion

        #region その他

        // Kanaの長さ制限
        private void textBoxItemKana_TextChanged(object sender, EventArgs e)
        {
            // Nothing is written while _stop is true, so controls can be filled from an item
            // without marking it as changed.
            if (_stop == false && listViewItem.SelectedItems.Count > 0)
            {
                // GetByteText is given a limit of 36. Its result is the value stored in every
                // selected item and put back in the box.
                string kana = GetByteText(textBoxItemKana.Text, 36);
                for (int i = 0; i < listViewItem.SelectedItems.Count; i++)
                {
                    // Each list row's Tag holds the s11Item it shows, so writing through the Tag
                    // changes the item itself.
                    s11Item item = (s11Item)listViewItem.SelectedItems[i].Tag;
                    item.Kana = kana;
                    AddChangeMark(item);
                    // The list is refreshed once per selected item, inside the loop. With three
                    // items selected it is rebuilt three times.
                    UpdateItemList();
                }
                // The box gets the limited text back, so it never shows more than what was stored.
                textBoxItemKana.Text = kana;
                // Assigning Text moves the caret to the start, so it is put back at the end so
                // typing can go on.
                textBoxItemKana.SelectionStart = kana.Length;
            }

        }

        // Nameの長さ制限
        private void textBoxItemName_TextChanged(object sender, EventArgs e)
        {
            if (_stop == false && listViewItem.SelectedItems.Count > 0)
            {
                // The name is limited the same way as the kana, but with a limit of 12.
                string name = GetByteText(textBoxItemName.Text, 12);
                for (int i = 0; i < listViewItem.SelectedItems.Count; i++)
                {
                    s11Item item = (s11Item)listViewItem.SelectedItems[i].Tag;
                    item.Name = name;
                    AddChangeMark(item);
                    UpdateItemList();
                }
                // The box is rewritten with the limited name, and the caret is moved to its end.
                textBoxItemName.Text = name;
                textBoxItemName.SelectionStart = name.Length;
            }
        }

        #endregion

        #region コンボボックスイベント

        // アイテム種類コンボボックス
        private void comboBoxItemType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_stop == false && listViewItem.SelectedItems.Count > 0)
            {
                for (int i = 0; i < listViewItem.SelectedItems.Count; i++)
                {
                    s11Item item = (s11Item)listViewItem.SelectedItems[i].Tag;
                    // The item type stored is the ID of the chosen entry, not its position, cast
                    // down to ushort.
                    ComboBoxItem selected = (ComboBoxItem)comboBoxItemType.SelectedItem;
                    item.Type = (ushort)selected.ID;
                    AddChangeMark(item);
                }
            }
        }

        // アイテム状態コンボボックス
        private void comboBoxItemState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_stop == false && listViewItem.SelectedItems.Count > 0)
            {
                for (int i = 0; i < listViewItem.SelectedItems.Count; i++)
                {
                    s11Item item = (s11Item)listViewItem.SelectedItems[i].Tag;
                    // Unlike the type, the state stored is the combo's position itself. Entry
                    // order must match the stored state values.
                    item.Status = (ushort)comboBoxItemState.SelectedIndex;
                    AddChangeMark(item);
                }
            }
        }

        // 所持者コンボボックス
        private void comboBoxItemPerson_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_stop == false && listViewItem.SelectedItems.Count > 0)
            {
                for (int i = 0; i < listViewItem.SelectedItems.Count; i++)
                {
                    s11Item item = (s11Item)listViewItem.SelectedItems[i].Tag;
                    ComboBoxItem selected = (ComboBoxItem)comboBoxItemPerson.SelectedItem;
                    // The owner stored is the chosen entry's ID. The value 65535 is treated below
                    // as having no owner.
                    item.Person = (ushort)selected.ID;
                    AddChangeMark(item);
                    // 所持者がいる場合は所在地をなしにする
                    if (item.Person != 65535)
                    {
                        // When an owner is set, the location combo goes back to its first entry.
                        // That raises the location handler, which writes that entry's ID into the
                        // same selected items. The chain stops because the location handler resets
                        // the owner only for an ID other than 255.
                        comboBoxItemLocation.SelectedIndex = 0;
                    }
                }
            }
        }

        // 所在地コンボボックス
        private void comboBoxItemLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_stop == false && listViewItem.SelectedItems.Count > 0)
            {
                for (int i = 0; i < listViewItem.SelectedItems.Count; i++)
                {
                    s11Item item = (s11Item)listViewItem.SelectedItems[i].Tag;
                    ComboBoxItem selected = (ComboBoxItem)comboBoxItemLocation.SelectedItem;
                    // The location stored is the chosen entry's ID. The value 255 is treated below
                    // as having no location.
                    item.Location = (ushort)selected.ID;
                    AddChangeMark(item);
                    // 所在地がある場合は所持者をなしにする
                    if (item.Location != 255)
                    {
                        // This is the counterpart of the owner handler. Choosing a location resets
                        // the owner combo to its first entry, and that runs the owner handler in
                        // turn.
                        comboBoxItemPerson.SelectedIndex = 0;
                    }
                }
            }
        }

        #endregion

        #region アイテム

        // アイテムイベント

        // ニューメリックアップダウンのクリック
        private void numericUpDownItemValue_ValueChanged(object sender, EventArgs e)
        {
            if (_stop == false && listViewItem.SelectedItems.Count > 0)
            {
                for (int i = 0; i < listViewItem.SelectedItems.Count; i++)
                {
                    s11Item item = (s11Item)listViewItem.SelectedItems[i].Tag;
                    // Converting the decimal to ushort throws OverflowException outside 0–65535,
                    // so the control's range has to stay inside that span.
                    item.Value = (ushort)numericUpDownItemValue.Value;
                    AddChangeMark(item);
                }
            }
        }

        #endregion

        #region その他

        // 解説文の長さ制限

        private void textBoxItemDescription_TextChanged(object sender, EventArgs e)
        {
            if (_stop == false && listViewItem.SelectedItems.Count > 0)
            {
                // The description uses the same limit-and-write-back pattern as the name fields,
                // with a limit of 264.
                string text = GetByteText(textBoxItemDescription.Text, 264);
                for (int i = 0; i < listViewItem.SelectedItems.Count; i++)
                {
                    s11Item item = (s11Item)listViewItem.SelectedItems[i].Tag;
                    item.Description = text;
                    AddChangeMark(item);
                    UpdateItemList();
                }
                textBoxItemDescription.Text = text;
                textBoxItemDescription.SelectionStart = text.Length;
            }
        }

        #endregion

        #region アイテム画像

        // アイテム画像
        private void pictureBoxItemImage_Click(object sender, EventArgs e)
        {
            if (_stop == false && listViewItem.SelectedItems.Count > 0)
            {
                // The dialog opens on the current picture only when exactly one item is selected.
                // With several selected it gets -1.
                int itemImageIndex = -1;
                if (listViewItem.SelectedItems.Count == 1)
                {
                    s11Item item = (s11Item)listViewItem.SelectedItems[0].Tag;
                    itemImageIndex = item.ImageNumber;
                }
                // _itemImage is handed to the dialog together with the starting index.
                ItemImageSelectDialog dialog = new ItemImageSelectDialog(_itemImage, itemImageIndex);
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    for (int i = 0; i < listViewItem.SelectedItems.Count; i++)
                    {
                        s11Item item = (s11Item)listViewItem.SelectedItems[i].Tag;
                        // On OK, the chosen picture number goes to every selected item, so a
                        // multiple selection ends up sharing one picture.
                        item.ImageNumber = (ushort)dialog.ID;
                        AddChangeMark(item);
                    }
                    // The edit panel is redrawn once after the loop so it shows the new picture.
                    UpdateItem();
                }
                // The dialog is disposed whether it closed with OK or not, because ShowDialog does
                // not dispose it.
                dialog.Dispose();
            }
        }

        #endregion

        #region DataGridEvent

        // DataGridイベント

        // リストタブを開く前に編集中のセルに今の値を入れ直す
        private void tabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // With EditOnEnter the grid edits its current cell from the moment it is bound, and that edit keeps the
            // value of that moment. Under Mono the List tab's first showing commits it, and later leaving the cell
            // does, which would write an old value back over a Detail edit.
            if (e.TabPage == tabPageList)
            {
                // RefreshEdit drops the pending edit and reloads the cell from the bound person
                // list, so the edit now holds the current value.
                dataGridView.RefreshEdit();
            }
        }

        // 1回クリックだけでコンボボックスを表示させる（ちょっとびっくり）
        private void dataGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dg = (DataGridView)sender;
            if (dg.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
            {
                // F4 is sent to the focused grid, which opens the list of the combo cell just
                // entered. This also happens when the cell is reached by keyboard.
                SendKeys.Send("{F4}");
            }
        }

        // 編集終了時
        private void dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The row index is used directly as an index into _file.PersonList. This relies on the
            // grid being bound to that array in its own order.
            AddChangeMark(_file.PersonList[e.RowIndex]);
            // The detail panel is redrawn only when the single selected person is the one edited
            // in the grid.
            if (listViewPerson.SelectedItems.Count == 1 && listViewPerson.SelectedItems[0].Tag == _file.PersonList[e.RowIndex])
            {
                UpdatePerson();
            }
        }

        // ソートすると人物IDもソートしてリファレンスを振り直す
        private void dataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicking a header moves its sort direction from none to ascending and then toggles
            // between ascending and descending. Other columns' arrows are left alone.
            if (dataGridView.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.None)
            {
                dataGridView.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
            }
            else if (dataGridView.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.Ascending)
            {
                dataGridView.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending;
            }
            else if (dataGridView.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.Descending)
            {
                dataGridView.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
            }
            // The comparer sorts by the column's bound property name, in the direction just set.
            PersonComparer comparer = new PersonComparer(dataGridView.Columns[e.ColumnIndex].DataPropertyName, dataGridView.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection);
            // Only entries 0 through LastPersonID are copied for the position map.
            s11Person[] originalList = new s11Person[_file.LastPersonID + 1];
            int[] relationalArray = new int[originalList.Length];
            Array.Copy(_file.PersonList, originalList, originalList.Length);
            // The array is sorted in place, so every person keeps its object but moves to a new
            // slot.
            Array.Sort(_file.PersonList, comparer);
            // 相対関係の作成（何番目だったものが今何番目か）
            for (int i = 0; i < originalList.Length; i++)
            {
                // For each old slot, this finds the person's new slot. For example, persons A, B
                // and C sorted to C, A, B give relationalArray = [1, 2, 0].
                for (int j = 0; j < originalList.Length; j++)
                {
                    if (originalList[i] == _file.PersonList[j])
                    {
                        relationalArray[i] = j;
                        break;
                    }
                }
            }
            // PersonIDの入れ換え
            for (int i = 0; i < originalList.Length; i++)
            {
                // Every person and then the item file get the old-to-new map. ReplacePersonID uses
                // it to renumber the person references they hold. The map has to be built before
                // the renumbering starts.
                _file.PersonList[i].ReplacePersonID(relationalArray);
            }
            // Itemの入れ換え
            _file.ItemFile.ReplacePersonID(relationalArray);
            // The sort changes the file's order, so the whole file is marked as changed.
            AddChangeMark();

            // The list view, the person combos and the grid are rebuilt because every slot may now
            // hold a different person.
            InitializePersonList();
            UpdatePersonCombo();
            dataGridView.Invalidate();
        }

        // 範囲で値を貼り付ける
        private void dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Copying one edited cell to the other selected cells in the same column sets their
            // values, which raises this event again for each of them. Cells already holding the
            // value are skipped (Mono's grid raises the event even for an unchanged value), which
            // keeps the repetition from running on without end.
            for (int i = 0; i < dataGridView.SelectedCells.Count; i++)
            {
                if (dataGridView.SelectedCells[i].ColumnIndex == e.ColumnIndex
                 && dataGridView.SelectedCells[i].RowIndex != e.RowIndex
                 && !Equals(dataGridView.SelectedCells[i].Value, dataGridView[e.ColumnIndex, e.RowIndex].Value))
                {
                    // For example, with rows 2, 3 and 4 of one column selected and row 2 edited to
                    // 5, the event for row 2 copies 5 into rows 3 and 4. Their own events then
                    // find every selected cell already equal, and nothing more is copied.
                    dataGridView.SelectedCells[i].Value = dataGridView[e.ColumnIndex, e.RowIndex].Value;
                }
            }
        }

        // エラーでコンボボックスだった場合表示されないので開き直す
        private void dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Only a column whose exact type is DataGridViewComboBoxColumn is handled. GetType
            // equality leaves out derived column types.
            if (dataGridView.Columns[e.ColumnIndex].GetType() == typeof(DataGridViewComboBoxColumn))
            {
                DataGridViewComboBoxColumn column = (DataGridViewComboBoxColumn)dataGridView.Columns[e.ColumnIndex];
                // The column's Tag must hold a boxed int, or this unboxing cast throws.
                int value = (int)column.Tag;
                DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)dataGridView[e.ColumnIndex, e.RowIndex];
                // The failing cell is given the column's Tag value, so a value missing from the
                // combo's list is replaced and the cell can show again.
                cell.Value = value;
            }

        }

        #endregion

        #region ドラッグ＆ドロップ、コピー＆ペースト

        // Copyメニュークリック
        private void copyCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewPerson.SelectedItems.Count > 0)
            {
                // The clipboard holds the selected s11Person objects in selection order. Pasting
                // pairs them with targets in that same order.
                s11Person[] clipboard = new s11Person[listViewPerson.SelectedItems.Count];
                for (int i = 0; i < clipboard.Length; i++)
                {
                    clipboard[i] = (s11Person)listViewPerson.SelectedItems[i].Tag;
                }
                // SetDataObject without the copy flag leaves the data on the clipboard only while
                // the program runs.
                Clipboard.SetDataObject(new DataObject(clipboard));
            }
        }

        // Pasteメニュークリック
        private void pasteVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IDataObject dataObject = Clipboard.GetDataObject();
            // Only data placed by the copy handler, an s11Person array, is accepted. Any other
            // clipboard content is ignored without a message.
            if (dataObject.GetDataPresent(typeof(s11Person[])))
            {
                s11Person[] clipboard = (s11Person[])dataObject.GetData(typeof(s11Person[]));
                // The paste needs exactly as many selected persons as copied ones. For example,
                // three copied and two selected gives the error message.
                if (clipboard.Length == listViewPerson.SelectedItems.Count)
                {
                    for (int i = 0; i < listViewPerson.SelectedItems.Count; i++)
                    {
                        s11Person pasteTo = (s11Person)listViewPerson.SelectedItems[i].Tag;
                        // Person i of the clipboard is copied onto selected person i, overwriting
                        // it.
                        clipboard[i].CopyTo(pasteTo);
                    }
                    UpdatePersonCombo();
                    UpdatePersonList();
                    UpdatePerson();
                    AddChangeMark();
                }
                else
                {
                    // The message is the resource text with the clipboard count appended.
                    string message = Properties.Resources.PasteNumber;
                    message += "clipboard = " + clipboard.Length.ToString();
                    MessageBox.Show(this, message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        // コンテクストメニューを開く際にクリップボードと選択数をチェック
        private void contextMenuStripList_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Copy is enabled only when at least one person is selected.
            copyCToolStripMenuItem.Enabled = (listViewPerson.SelectedItems.Count > 0);
            IDataObject dataObject = Clipboard.GetDataObject();
            // Paste is enabled from clipboard content alone; the count check happens on click.
            // An empty clipboard gives null under Mono.
            pasteVToolStripMenuItem.Enabled = dataObject != null && dataObject.GetDataPresent(typeof(s11Person[]));
        }

        // Deleteメニュークリック
        private void clearDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The confirmation comes first. With no person selected, Yes still marks the file as
            // changed but resets nothing.
            DialogResult result = MessageBox.Show(this, Properties.Resources.ClearConfirmation, "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                for (int i = 0; i < listViewPerson.SelectedItems.Count; i++)
                {
                    s11Person clearPerson = (s11Person)listViewPerson.SelectedItems[i].Tag;
                    // The folder is saved before Initialize and restored afterwards, so a cleared
                    // person stays in its folder.
                    int directrory = clearPerson.Directory;
                    clearPerson.Initialize();
                    clearPerson.Directory = directrory;
                }
                AddChangeMark();
                UpdatePersonCombo();
                UpdatePersonList();
                UpdatePerson();
            }
        }

        #endregion

        #region ツリービュー

        // TreeViewを初期化する。
        private void InitializeTreeNode()
        {
            // The tree is rebuilt from scratch. The person root always becomes Nodes[0] and the
            // item root Nodes[1], which the add-folder methods rely on.
            treeViewGroup.Nodes.Clear();
            TreeNode titlePerson = new TreeNode(Properties.Resources.Person);
            // The roots are tagged -1 (persons) and -2 (items). Folders carry their directory key,
            // and the handlers below treat only keys above 0 as folders.
            titlePerson.Tag = -1;
            foreach (int i in _file.PersonDirectory.Keys)
            {
                // Each folder node is labelled with the string stored under its key, and the nodes
                // follow the order in which the dictionary's keys are enumerated.
                TreeNode groupPerson = new TreeNode((string)_file.PersonDirectory[i]);
                groupPerson.Tag = i;
                titlePerson.Nodes.Add(groupPerson);
            }
            treeViewGroup.Nodes.Add(titlePerson);

            TreeNode titleItem = new TreeNode(Properties.Resources.Item);
            // The item root mirrors the person root, with tag -2.
            titleItem.Tag = -2;
            foreach (int i in _file.ItemDirectory.Keys)
            {
                TreeNode groupItem = new TreeNode((string)_file.ItemDirectory[i]);
                groupItem.Tag = i;
                titleItem.Nodes.Add(groupItem);
            }
            treeViewGroup.Nodes.Add(titleItem);
        }

        // 選択が変わったらListViewを更新する。
        private void treeViewGroup_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (treeViewGroup.SelectedNode != null)
            {
                // Every node's Tag must hold an int, because this cast is unchecked.
                int tag = (int)treeViewGroup.SelectedNode.Tag;
                // The person root and any folder under it share the person view. A node tagged 0
                // matches neither branch, so the tabs stay as they were.
                if ((tag == -1)
                 || ((tag > 0) && ((int)treeViewGroup.SelectedNode.Parent.Tag == -1)))
                {
                    // The tab pages are rebuilt only when switching between person and item views.
                    // Moving between folders of the same kind keeps the open tab.
                    if (_tabStatus != 1)
                    {
                        tabControl.TabPages.Clear();
                        tabControl.TabPages.Add(tabPageDetail);
                        tabControl.TabPages.Add(tabPageList);
                        _tabStatus = 1;
                    }
                    InitializePersonList();
                    UpdatePerson();
                    // The grid is bound to _file.PersonList itself. The grid handlers above use
                    // this to treat row numbers as person slots.
                    dataGridView.DataSource = _file.PersonList;
                }
                else if ((tag == -2)
                 || ((tag > 0) && ((int)treeViewGroup.SelectedNode.Parent.Tag == -2)))
                {
                    // Item roots and item folders show only the item tab. _tabStatus 2 marks that
                    // view.
                    if (_tabStatus != 2)
                    {
                        tabControl.TabPages.Clear();
                        tabControl.TabPages.Add(tabPageItem);
                        _tabStatus = 2;
                    }
                    InitializeItemList();
                    UpdateItem();
                }
            }
            else
            {
                // With nothing selected, no tabs are shown and _tabStatus goes to 0.
                tabControl.TabPages.Clear();
                _tabStatus = 0;
            }
        }

        // TreeViewのラベルを修正する。
        private void treeViewGroup_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Only folders, which have tags above 0, write their new name back. A root can still
            // be renamed in the tree, but the name is not stored.
            int tag = (int)e.Node.Tag;
            // e.Label is null when an edit is cancelled, and the folder keeps its name.
            if (tag > 0 && e.Label != null)
            {
                // The parent's tag picks the person or item directory. The file is marked as
                // changed only if the name actually differs.
                if ((int)e.Node.Parent.Tag == -1 && (string)_file.PersonDirectory[tag] != e.Label)
                {
                    _file.PersonDirectory[tag] = e.Label;
                    AddChangeMark();
                }
                else if ((int)e.Node.Parent.Tag == -2 && (string)_file.ItemDirectory[tag] != e.Label)
                {
                    _file.ItemDirectory[tag] = e.Label;
                    AddChangeMark();
                }
            }
        }

        #region ディレクトリの追加

        // ディレクトリの追加
        private void addAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Adding works from a root or from any folder. The new folder always goes under the
            // root of the same kind.
            if (treeViewGroup.SelectedNode != null)
            {
                if ((int)treeViewGroup.SelectedNode.Tag == -1)
                {
                    AddPersonDirectory();
                    return;
                }
                if ((int)treeViewGroup.SelectedNode.Tag == -2)
                {
                    AddItemDirectory();
                    return;
                }
                // For a folder, the parent's tag decides whether a person or an item folder is
                // added.
                if ((int)treeViewGroup.SelectedNode.Tag > 0)
                {
                    if ((int)treeViewGroup.SelectedNode.Parent.Tag == -1)
                    {
                        AddPersonDirectory();
                        return;
                    }
                    if ((int)treeViewGroup.SelectedNode.Parent.Tag == -2)
                    {
                        AddItemDirectory();
                        return;
                    }
                }
            }
        }

        #endregion

        #region ディレクトリの削除

        // ディレクトリの削除
        private void deleteDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only folders can be deleted, and never the two roots.
            if (treeViewGroup.SelectedNode != null && (int)treeViewGroup.SelectedNode.Tag > 0)
            {
                if ((int)treeViewGroup.SelectedNode.Parent.Tag == -1)
                {
                    DeletePersonDirectory();
                    return;
                }
                if ((int)treeViewGroup.SelectedNode.Parent.Tag == -2)
                {
                    DeleteItemDirectory();
                    return;
                }
            }
        }

        // 人物ディレクトリの追加
        private void AddPersonDirectory()
        {
            // _file.AddPersonDirectory returns the new key. Anything not above 0 is taken as
            // failure, and the tree is left unchanged.
            int groupID = _file.AddPersonDirectory();
            if (groupID > 0)
            {
                TreeNode newGroup = new TreeNode((string)_file.PersonDirectory[groupID]);
                newGroup.Tag = groupID;
                // The new node goes under Nodes[0], the person root created by InitializeTreeNode.
                treeViewGroup.Nodes[0].Nodes.Add(newGroup);
                AddChangeMark();
            }
        }

        // アイテムディレクトリの追加
        private void AddItemDirectory()
        {
            int groupID = _file.AddItemDirectory();
            if (groupID > 0)
            {
                TreeNode newGroup = new TreeNode((string)_file.ItemDirectory[groupID]);
                newGroup.Tag = groupID;
                // Item folders go under Nodes[1], the item root.
                treeViewGroup.Nodes[1].Nodes.Add(newGroup);
                AddChangeMark();
            }
        }

        // 人物ディレクトリの削除
        private void DeletePersonDirectory()
        {
            int groupID = (int)treeViewGroup.SelectedNode.Tag;
            // The node is removed only if the file agrees to delete the folder. When it refuses,
            // both the tree and the change mark are left alone.
            if (groupID > 0 && _file.DeletePersonDirectory(groupID) == true)
            {
                treeViewGroup.SelectedNode.Remove();
                AddChangeMark();
            }
        }

        // アイテムディレクトリの削除
        private void DeleteItemDirectory()
        {
            int groupID = (int)treeViewGroup.SelectedNode.Tag;
            if (groupID > 0 && _file.DeleteItemDirectory(groupID) == true)
            {
                // The item folder node is removed only after _file.DeleteItemDirectory has
                // returned true.
                treeViewGroup.SelectedNode.Remove();
                AddChangeMark();
            }
        }

        #endregion

        #endregion ツリービュー

        #region ドラッグ＆ドロップによるディレクトリの移動

        // ドラッグ&ドロップによって移動、コピーを行うので変数取得
        private void listViewPerson_MouseDown(object sender, MouseEventArgs e)
        {
            // A drag is armed only by the left button with at least one person selected.
            if (e.Button == MouseButtons.Left && listViewPerson.SelectedItems.Count > 0)
            {
                _mouseDownPoint = new Point(e.X, e.Y);
            }
            else
            {
                // Point.Empty means no drag is armed, so ItemDrag ignores it.
                _mouseDownPoint = Point.Empty;
            }
        }

        // マウスボタンが放されたらドラッグ＆ドロップの処理をやめる
        private void listViewPerson_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the button disarms the drag even when no drag started.
            _mouseDownPoint = Point.Empty;
        }

        // ドラッグ中にマウスが範囲から出たらドラッグ＆ドロップ開始
        // The list view tells when the mouse leaves the drag rectangle (ItemDrag). Under Mono a drag
        // started from MouseMove leaves the list view holding the index of the row pressed, which
        // the drop's refilled list may no longer have.
        private void listViewPerson_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The drag starts only if MouseDown armed it. This keeps a right-button ItemDrag from
            // starting one.
            if (_mouseDownPoint != Point.Empty)
            {
                s11Person[] dragPerson = new s11Person[listViewPerson.SelectedItems.Count];
                for (int i = 0; i < dragPerson.Length; i++)
                {
                    dragPerson[i] = (s11Person)listViewPerson.SelectedItems[i].Tag;
                }
                // DoDragDrop runs until the drop ends, carrying the selected persons as an
                // s11Person array with all effects allowed.
                listViewPerson.DoDragDrop(dragPerson, DragDropEffects.All);
                // Disarming after the drop means the next drag needs a new left-button press.
                _mouseDownPoint = Point.Empty;
            }
        }

        // ドラッグ中にキーやマウスボタンに変化があったとき発生 右ボタンでドラッグキャンセル
        private void listViewPerson_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            // Bit 2 of KeyState is the right mouse button. Pressing it during the drag cancels the
            // drop.
            if ((e.KeyState & 2) == 2)
            {
                e.Action = DragAction.Cancel;
            }
        }

        #endregion

        #endregion

    }
}
