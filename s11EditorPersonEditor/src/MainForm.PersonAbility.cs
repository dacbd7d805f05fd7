/*
 * Copies the values shown in the ability and trait controls into every person selected in
 * listViewPerson, reading each row's s11Person from its Tag and calling AddChangeMark for each
 * person written. While _stop is set, control changes are not written back to any person. Combo
 * boxes store either the ID of the chosen ComboBoxItem or the raw SelectedIndex, depending on the
 * field. The batch buttons only set several controls at once and leave the writing to those
 * controls' own change handlers. Two helpers tint the weapon combos and the ability number boxes
 * according to their current values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using s11Editor.Common;

namespace s11Editor.PersonEditor
{
	/// <summary>
	/// MainForm の概要の説明です。
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// 武力-槍を設定する
		/// </summary>
		private void comboBoxSpear_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// A write happens only when _stop is clear and at least one row is selected; with
			// several rows selected, each one receives the same value.
			if( !_stop && listViewPerson.SelectedItems.Count > 0 )
			{
				for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
				{
					s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
					// The stored value is the ID of the chosen ComboBoxItem, not its position, so
					// the order of the list does not decide what number is written.
					ComboBoxItem item = (ComboBoxItem)comboBoxSpear.SelectedItem;
					person.Spear = (ushort)item.ID;
					// Called once for each person written, so every selected person gets its own
					// change mark.
					AddChangeMark(person);
				}
			}
			// The tint is refreshed even under _stop or with nothing selected, so the colour
			// always follows whatever entry the combo is showing.
			SetAdequateBackColor((ComboBox)sender);
		}

		/// <summary>
		/// 武力-戟を設定する
		/// </summary>
		private void comboBoxJi_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( !_stop && listViewPerson.SelectedItems.Count > 0 )
			{
				for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
				{
					s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
					ComboBoxItem item = (ComboBoxItem)comboBoxJi.SelectedItem;
					// Same pattern as the spear handler; only the target field differs.
					person.Ji = (ushort)item.ID;
					AddChangeMark(person);
				}
			}
			SetAdequateBackColor((ComboBox)sender);
		}

		/// <summary>
		/// 武力-弓を設定する
		/// </summary>
		private void comboBoxBow_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( !_stop && listViewPerson.SelectedItems.Count > 0 )
			{
				for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
				{
					s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
					ComboBoxItem item = (ComboBoxItem)comboBoxBow.SelectedItem;
					// The ID of the chosen entry, not the index, goes into Bow.
					person.Bow = (ushort)item.ID;
					AddChangeMark(person);
				}
			}
			SetAdequateBackColor((ComboBox)sender);
		}

		/// <summary>
		/// 武力-馬を設定する
		/// </summary>
		private void comboBoxHorse_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( !_stop && listViewPerson.SelectedItems.Count > 0 )
			{
				for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
				{
					s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
					ComboBoxItem item = (ComboBoxItem)comboBoxHorse.SelectedItem;
					// The ID of the chosen entry, not the index, goes into Horse.
					person.Horse = (ushort)item.ID;
					AddChangeMark(person);
				}
			}
			SetAdequateBackColor((ComboBox)sender);
		}

		/// <summary>
		/// 武力-兵法を設定する
		/// </summary>
		private void comboBoxArm_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( !_stop && listViewPerson.SelectedItems.Count > 0 )
			{
				for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
				{
					s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
					ComboBoxItem item = (ComboBoxItem)comboBoxArm.SelectedItem;
					// The ID of the chosen entry, not the index, goes into Arm.
					person.Arm = (ushort)item.ID;
					AddChangeMark(person);
				}
			}
			SetAdequateBackColor((ComboBox)sender);
		}

		/// <summary>
		/// 武力-水軍を設定する
		/// </summary>
		private void comboBoxShip_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( !_stop && listViewPerson.SelectedItems.Count > 0 )
			{
				for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
				{
					s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
					ComboBoxItem item = (ComboBoxItem)comboBoxShip.SelectedItem;
					// The ID of the chosen entry, not the index, goes into Ship, the last of the
					// six weapon combos set by the batch button.
					person.Ship = (ushort)item.ID;
					AddChangeMark(person);
				}
			}
			SetAdequateBackColor((ComboBox)sender);
		}

		/// <summary>
		/// 武力-一括を設定する
		/// </summary>
		private void buttonAdequateBatch_Click(object sender, System.EventArgs e)
		{
			// Returns without change if _stop is set, nothing is selected, or no batch entry is
			// chosen, which shows as SelectedIndex -1.
			if( _stop || listViewPerson.SelectedItems.Count == 0 || comboBoxAdequateBatch.SelectedIndex < 0 ) return;

			// Only the index is copied, so each of the six target combos must list its entries in
			// the same order as comboBoxAdequateBatch and have at least as many, or setting
			// SelectedIndex throws ArgumentOutOfRangeException. No person is touched here: each
			// assignment raises that combo's SelectedIndexChanged, whose handler writes the
			// entry's ID and retints the combo. A combo already at that index raises no event.
			comboBoxSpear.SelectedIndex  = comboBoxAdequateBatch.SelectedIndex;
			comboBoxJi.SelectedIndex     = comboBoxAdequateBatch.SelectedIndex;
			comboBoxBow.SelectedIndex    = comboBoxAdequateBatch.SelectedIndex;
			comboBoxHorse.SelectedIndex  = comboBoxAdequateBatch.SelectedIndex;
			comboBoxArm.SelectedIndex    = comboBoxAdequateBatch.SelectedIndex;
			comboBoxShip.SelectedIndex   = comboBoxAdequateBatch.SelectedIndex;
		}
		/// <summary>
		/// 武力コンボボックスの背景色を設定する
		/// </summary>
		/// <param name="combo">設定対象となるコンボボックス</param>
		private void SetAdequateBackColor( ComboBox combo )
		{
			// 010 is plain decimal ten, because C# has no octal literals, so indexes 0 through 10
			// inclusive get the pale red tint. Index 3 is tinted and index 11 is not. An index of
			// -1, meaning no selection, falls to the default light control colour.
			if( 0 <= combo.SelectedIndex && combo.SelectedIndex <= 010 ) combo.BackColor = Color.FromArgb(255,230,230);
			else combo.BackColor = SystemColors.ControlLightLight;
		}

		/// <summary>
		/// 能力-統帥を設定する
		/// </summary>
		private void numericUpDownRection_ValueChanged(object sender, System.EventArgs e)
		{
			if( !_stop && listViewPerson.SelectedItems.Count > 0 )
			{
				for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
				{
					s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
					// The explicit cast truncates the decimal Value toward zero, so 75.9 would be
					// stored as 75. The box keeps Value within its own Minimum and Maximum.
					person.Rection = (ushort)numericUpDownRection.Value;
					AddChangeMark(person);
				}
				// panelRadar is repainted only when a value was written. Under _stop or with no
				// selection it is left as is.
				panelRadar.Invalidate();
			}
			// Tinting runs regardless of _stop or selection, so the box colour tracks the value it
			// shows.
			SetAbilityBackColor((NumericUpDown)sender);
		}

		/// <summary>
		/// 能力-武勇を設定する
		/// </summary>
		private void numericUpDownPower_ValueChanged(object sender, System.EventArgs e)
		{
			if( !_stop && listViewPerson.SelectedItems.Count > 0 )
			{
				for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
				{
					s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
					// Same write as the other ability boxes; only the target field changes.
					person.Power = (ushort)numericUpDownPower.Value;
					AddChangeMark(person);
				}
				// Of all the handlers here, only the five ability boxes call
				// panelRadar.Invalidate, which queues a repaint of that panel.
				panelRadar.Invalidate();
			}
			SetAbilityBackColor((NumericUpDown)sender);
		}

		/// <summary>
		/// 能力-知謀を設定する
		/// </summary>
		private void numericUpDownBrain_ValueChanged(object sender, System.EventArgs e)
		{
			if( !_stop && listViewPerson.SelectedItems.Count > 0 )
			{
				for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
				{
					s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
					// The decimal is truncated to ushort before it goes into Brain.
					person.Brain = (ushort)numericUpDownBrain.Value;
					AddChangeMark(person);
				}
				panelRadar.Invalidate();
			}
			SetAbilityBackColor((NumericUpDown)sender);
		}

		/// <summary>
		/// 能力-政治を設定する
		/// </summary>
		private void numericUpDownPolitics_ValueChanged(object sender, System.EventArgs e)
		{
			if( !_stop && listViewPerson.SelectedItems.Count > 0 )
			{
				for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
				{
					s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
					// The decimal is truncated to ushort before it goes into Politics.
					person.Politics = (ushort)numericUpDownPolitics.Value;
					AddChangeMark(person);
				}
				panelRadar.Invalidate();
			}
			SetAbilityBackColor((NumericUpDown)sender);
		}

		/// <summary>
		/// 能力-魅力を設定する
		/// </summary>
		private void numericUpDownCharm_ValueChanged(object sender, System.EventArgs e)
		{
			if( !_stop && listViewPerson.SelectedItems.Count > 0 )
			{
				for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
				{
					s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
					// The decimal is truncated to ushort before it goes into Charm.
					person.Charm = (ushort)numericUpDownCharm.Value;
					AddChangeMark(person);
				}
				panelRadar.Invalidate();
			}
			SetAbilityBackColor((NumericUpDown)sender);
		}

		/// <summary>
		/// 能力-統帥成長率を設定する
		/// </summary>
		private void comboBoxRectionDev_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Early-return form of the same guard: under _stop or with no selection, nothing is
			// written.
			if( _stop || listViewPerson.SelectedItems.Count == 0 ) return;
			
			for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
			{
				s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
				// The combo's position itself is stored, not a ComboBoxItem ID. Inserting or
				// reordering growth entries therefore changes the number written for the same
				// visible choice.
				person.RectionGrow = (ushort)comboBoxRectionDev.SelectedIndex;
				AddChangeMark(person);
			}
		}

		/// <summary>
		/// 能力-武勇成長率を設定する
		/// </summary>
		private void comboBoxPowerDev_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( _stop || listViewPerson.SelectedItems.Count == 0 ) return;
			
			for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
			{
				s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
				// Stores the index, like the other growth combos.
				person.PowerGrow = (ushort)comboBoxPowerDev.SelectedIndex;
				AddChangeMark(person);
			}
		}

		/// <summary>
		/// 能力-知謀成長率を設定する
		/// </summary>
		private void comboBoxBrainDev_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( _stop || listViewPerson.SelectedItems.Count == 0 ) return;
			
			for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
			{
				s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
				// Stores the index, like the other growth combos.
				person.BrainGrow = (ushort)comboBoxBrainDev.SelectedIndex;
				AddChangeMark(person);
			}
		}

		/// <summary>
		/// 能力-政治成長率を設定する
		/// </summary>
		private void comboBoxPoliticsDev_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( _stop || listViewPerson.SelectedItems.Count == 0 ) return;
			
			for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
			{
				s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
				// Stores the index, like the other growth combos.
				person.PoliticsGrow = (ushort)comboBoxPoliticsDev.SelectedIndex;
				AddChangeMark(person);
			}
		}

		/// <summary>
		/// 能力-魅力成長率を設定する
		/// </summary>
		private void comboBoxCharmDev_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( _stop || listViewPerson.SelectedItems.Count == 0 ) return;
			
			for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
			{
				s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
				// Stores the index; this is the last of the five combos set by the growth batch
				// button.
				person.CharmGrow = (ushort)comboBoxCharmDev.SelectedIndex;
				AddChangeMark(person);
			}
		}

		/// <summary>
		/// 能力-一括を設定する
		/// </summary>
		private void buttonAbilityBatch_Click(object sender, System.EventArgs e)
		{
			// Unlike the other two batch buttons there is no index check, because a NumericUpDown
			// always holds a value.
			if( _stop || listViewPerson.SelectedItems.Count == 0 ) return;
			
			// Each assignment raises ValueChanged only if it changes the box, and that handler
			// then writes the value, repaints panelRadar and retints. A value outside a target
			// box's Minimum and Maximum throws ArgumentOutOfRangeException, so
			// numericUpDownAbilityBatch must stay within the range of all five targets.
			numericUpDownRection.Value   = numericUpDownAbilityBatch.Value;
			numericUpDownPower.Value     = numericUpDownAbilityBatch.Value;
			numericUpDownBrain.Value     = numericUpDownAbilityBatch.Value;
			numericUpDownPolitics.Value  = numericUpDownAbilityBatch.Value;
			numericUpDownCharm.Value     = numericUpDownAbilityBatch.Value;
		}

		/// <summary>
		/// 能力-成長一括を設定する
		/// </summary>
		private void buttonAbilityGrowBatch_Click(object sender, System.EventArgs e)
		{
			// A batch combo with no entry chosen (SelectedIndex -1) ends the method before any
			// target is changed.
			if( _stop || listViewPerson.SelectedItems.Count == 0 || comboBoxAbilityGrowBatch.SelectedIndex < 0 ) return;
			
			// As with the weapon batch, the index is copied, so the five growth combos must share
			// the batch combo's entry order and have at least as many entries. Each
			// SelectedIndexChanged handler then stores that index into its growth field.
			comboBoxRectionDev.SelectedIndex  = comboBoxAbilityGrowBatch.SelectedIndex;
			comboBoxPowerDev.SelectedIndex    = comboBoxAbilityGrowBatch.SelectedIndex;
			comboBoxBrainDev.SelectedIndex    = comboBoxAbilityGrowBatch.SelectedIndex;
			comboBoxPoliticsDev.SelectedIndex = comboBoxAbilityGrowBatch.SelectedIndex;
			comboBoxCharmDev.SelectedIndex    = comboBoxAbilityGrowBatch.SelectedIndex;
		}
		/// <summary>
		/// 能力数値ボックスの背景色を設定する
		/// </summary>
		/// <param name="numeric">設定対象となる数値ボックス</param>
		private void SetAbilityBackColor( NumericUpDown numeric )
		{
			// 090 is decimal 90, so values of 90 and above are tinted pale red. 89 keeps the
			// default colour and 90 is highlighted.
			if( 090 <= numeric.Value ) numeric.BackColor = Color.FromArgb(255,230,230);
			else numeric.BackColor = SystemColors.ControlLightLight;
		}

		/// <summary>
		/// 性格特徴を設定する
		/// </summary>
		private void comboBoxSkill_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( _stop || listViewPerson.SelectedItems.Count == 0 ) return;
			
			for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
			{
				s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
				// Stores the chosen entry's ID, like the weapon combos, but this combo has no tint
				// helper.
				ComboBoxItem item = (ComboBoxItem)comboBoxSkill.SelectedItem;
				person.Skill = (ushort)item.ID;
				AddChangeMark(person);
			}
		}

		/// <summary>
		/// 激化を設定する
		/// </summary>
		private void comboBoxStrongWordWar_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( _stop || listViewPerson.SelectedItems.Count == 0 ) return;
			
			for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
			{
				s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
				// Stores the index itself, so the entry order decides the value written.
				person.WordWar = (ushort)comboBoxStrongWordWar.SelectedIndex;
				AddChangeMark(person);
			}
		}

		/// <summary>
		/// 狂気を設定する
		/// </summary>
		private void checkBoxFrenzy_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only _stop is checked. With no selection the loop runs zero times, so nothing is
			// written, the same outcome as the combo handlers' count check.
			if( _stop ) return;
			
			for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
			{
				s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
				// Checked is copied as it stands, so unchecking clears the flag on every selected
				// person, not just the first.
				person.Frenzy = checkBoxFrenzy.Checked;
				AddChangeMark(person);
			}
		}

		/// <summary>
		/// 鎮静を設定する
		/// </summary>
		private void checkBoxCalm_CheckedChanged(object sender, System.EventArgs e)
		{
			if( _stop ) return;
			
			for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
			{
				s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
				// Same copy of the checked state, into Calm.
				person.Calm = checkBoxCalm.Checked;
				AddChangeMark(person);
			}
		}

		/// <summary>
		/// 無視を設定する
		/// </summary>
		private void checkBoxIgnore_CheckedChanged(object sender, System.EventArgs e)
		{
			if( _stop ) return;
			
			for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
			{
				s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
				// Same copy of the checked state, into Ignore.
				person.Ignore = checkBoxIgnore.Checked;
				AddChangeMark(person);
			}
		}

		/// <summary>
		/// へ理屈を設定する
		/// </summary>
		private void checkBoxCasuistry_CheckedChanged(object sender, System.EventArgs e)
		{
			if( _stop ) return;
			
			for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
			{
				s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
				// Same copy of the checked state, into Casuistry.
				person.Casuistry = checkBoxCasuistry.Checked;
				AddChangeMark(person);
			}
		}

		/// <summary>
		/// 掛け声を設定する
		/// </summary>
		private void checkBoxShout_CheckedChanged(object sender, System.EventArgs e)
		{
			if( _stop ) return;
			
			for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
			{
				s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
				// Same copy of the checked state, into Shout; the last of the five check boxes.
				person.Shout = checkBoxShout.Checked;
				AddChangeMark(person);
			}
		}

		/// <summary>
		/// 義理を設定する
		/// </summary>
		private void comboBoxBonds_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( _stop || listViewPerson.SelectedItems.Count == 0 ) return;
			
			for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
			{
				s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
				// Stores the index of the chosen entry.
				person.Bonds = (ushort)comboBoxBonds.SelectedIndex;
				AddChangeMark(person);
			}
		}

		/// <summary>
		/// 野望を設定する
		/// </summary>
		private void comboBoxAmbition_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( _stop || listViewPerson.SelectedItems.Count == 0 ) return;
			
			for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
			{
				s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
				// Stores the index of the chosen entry.
				person.Ambition = (ushort)comboBoxAmbition.SelectedIndex;
				AddChangeMark(person);
			}
		}

		/// <summary>
		/// 性格を設定する
		/// </summary>
		private void comboBoxCharacter_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( _stop || listViewPerson.SelectedItems.Count == 0 ) return;
			
			for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
			{
				s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
				// Stores the index of the chosen entry.
				person.Character = (ushort)comboBoxCharacter.SelectedIndex;
				AddChangeMark(person);
			}
		}

		/// <summary>
		/// 地声を設定する
		/// </summary>
		private void comboBoxTone_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( _stop || listViewPerson.SelectedItems.Count == 0 ) return;
			
			for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
			{
				s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
				// Stores the index of the chosen entry.
				person.Tone = (ushort)comboBoxTone.SelectedIndex;
				AddChangeMark(person);
			}
		}

		/// <summary>
		/// 声調を設定する
		/// </summary>
		private void comboBoxVoice_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( _stop || listViewPerson.SelectedItems.Count == 0 ) return;
			
			for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
			{
				s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
				// Stores the index of the chosen entry.
				person.Voice = (ushort)comboBoxVoice.SelectedIndex;
				AddChangeMark(person);
			}
		}

		/// <summary>
		/// 戦格を設定する
		/// </summary>
		private void comboBoxWar_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( _stop || listViewPerson.SelectedItems.Count == 0 ) return;
			
			for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
			{
				s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
				// Stores the index of the chosen entry.
				person.War = (ushort)comboBoxWar.SelectedIndex;
				AddChangeMark(person);
			}
		}

		/// <summary>
		/// 現地適性を設定する
		/// </summary>
		private void comboBoxLocal_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( _stop || listViewPerson.SelectedItems.Count == 0 ) return;
			
			for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
			{
				s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
				// Stores the index of the chosen entry.
				person.Local = (ushort)comboBoxLocal.SelectedIndex;
				AddChangeMark(person);
			}
		}

		/// <summary>
		/// 雇官適性を設定する
		/// </summary>
		private void comboBoxEmploy_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( _stop || listViewPerson.SelectedItems.Count == 0 ) return;
			
			for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
			{
				s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
				// Stores the index of the chosen entry.
				person.Employ = (ushort)comboBoxEmploy.SelectedIndex;
				AddChangeMark(person);
			}
		}

		/// <summary>
		/// 感官適性を設定する
		/// </summary>
		private void comboBoxKan_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( _stop || listViewPerson.SelectedItems.Count == 0 ) return;
			
			for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
			{
				s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
				// Stores the index of the chosen entry; this ends the group of index-based trait
				// combos.
				person.Kan = (ushort)comboBoxKan.SelectedIndex;
				AddChangeMark(person);
			}
		}

		/// <summary>
		/// 3D動作を設定する
		/// </summary>
		private void comboBox3DMotion_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( _stop || listViewPerson.SelectedItems.Count == 0 ) return;
			
			for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
			{
				s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
				ComboBoxItem item = (ComboBoxItem)comboBox3DMotion.SelectedItem;
				// The 3D appearance combos all store the ComboBoxItem ID rather than the index, so
				// their entries can be in any order.
				person.Motion3D = (ushort)item.ID;
				AddChangeMark(person);
			}
		}

		/// <summary>
		/// 3D兜を設定する
		/// </summary>
		private void comboBox3DHead_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( _stop || listViewPerson.SelectedItems.Count == 0 ) return;
			
			for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
			{
				s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
				ComboBoxItem item = (ComboBoxItem)comboBox3DHead.SelectedItem;
				// Stores the chosen entry's ID.
				person.Head3D = (ushort)item.ID;
				AddChangeMark(person);
			}
		}

		/// <summary>
		/// 3D顔を設定する
		/// </summary>
		private void comboBox3DFace_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( _stop || listViewPerson.SelectedItems.Count == 0 ) return;
			
			for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
			{
				s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
				ComboBoxItem item = (ComboBoxItem)comboBox3DFace.SelectedItem;
				// Stores the chosen entry's ID.
				person.Face3D = (ushort)item.ID;
				AddChangeMark(person);
			}
		}

		/// <summary>
		/// 3D上着を設定する
		/// </summary>
		private void comboBox3DTop_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( _stop || listViewPerson.SelectedItems.Count == 0 ) return;
			
			for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
			{
				s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
				ComboBoxItem item = (ComboBoxItem)comboBox3DTop.SelectedItem;
				// Stores the chosen entry's ID.
				person.Top3D = (ushort)item.ID;
				AddChangeMark(person);
			}
		}

		/// <summary>
		/// 3D羽織を設定する
		/// </summary>
		private void comboBox3DCloak_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( _stop || listViewPerson.SelectedItems.Count == 0 ) return;
			
			for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
			{
				s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
				ComboBoxItem item = (ComboBoxItem)comboBox3DCloak.SelectedItem;
				// Stores the chosen entry's ID.
				person.Cloak3D = (ushort)item.ID;
				AddChangeMark(person);
			}
		}

		/// <summary>
		/// 3D鎧を設定する
		/// </summary>
		private void comboBox3DArm_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( _stop || listViewPerson.SelectedItems.Count == 0 ) return;
			
			for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
			{
				s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
				ComboBoxItem item = (ComboBoxItem)comboBox3DArm.SelectedItem;
				// Stores the chosen entry's ID into Arm3D, which is separate from the weapon field
				// Arm.
				person.Arm3D = (ushort)item.ID;
				AddChangeMark(person);
			}
		}

		/// <summary>
		/// 3D袴を設定する
		/// </summary>
		private void comboBox3DBottom_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( _stop || listViewPerson.SelectedItems.Count == 0 ) return;
			
			for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
			{
				s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
				ComboBoxItem item = (ComboBoxItem)comboBox3DBottom.SelectedItem;
				// Stores the chosen entry's ID.
				person.Bottom3D = (ushort)item.ID;
				AddChangeMark(person);
			}
		}

		/// <summary>
		/// 3D背中を設定する
		/// </summary>
		private void comboBox3DBack_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( _stop || listViewPerson.SelectedItems.Count == 0 ) return;
			
			for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
			{
				s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
				ComboBoxItem item = (ComboBoxItem)comboBox3DBack.SelectedItem;
				// Stores the chosen entry's ID.
				person.Back3D = (ushort)item.ID;
				AddChangeMark(person);
			}
		}

		/// <summary>
		/// 3D右手を設定する
		/// </summary>
		private void comboBox3DRight_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( _stop || listViewPerson.SelectedItems.Count == 0 ) return;
			
			for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
			{
				s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
				ComboBoxItem item = (ComboBoxItem)comboBox3DRight.SelectedItem;
				// Stores the chosen entry's ID.
				person.Right3D = (ushort)item.ID;
				AddChangeMark(person);
			}
		}

		/// <summary>
		/// 3D鞍を設定する
		/// </summary>
		private void comboBox3DHorse_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( _stop || listViewPerson.SelectedItems.Count == 0 ) return;
			
			for( int i=0; i<listViewPerson.SelectedItems.Count; i++ )
			{
				s11Person person = (s11Person)listViewPerson.SelectedItems[i].Tag;
				ComboBoxItem item = (ComboBoxItem)comboBox3DHorse.SelectedItem;
				// Stores the chosen entry's ID into Horse3D, which is separate from the weapon
				// field Horse.
				person.Horse3D = (ushort)item.ID;
				AddChangeMark(person);
			}
		}
	}
}
