/*
 * Edits one person's detail controls and checks the results. The first test sets every field,
 * saves, and reads the saved file with a new s11PersonFile to compare each value. The second
 * checks that a name too long for its field is cut to fit its byte size in code page 932 and is
 * written to the record. Setting a control's property raises its change handler, which copies the
 * value into the selected record.
 */
using System.Drawing;
using System.Windows.Forms;
using s11Editor.PersonEditor;
using Xunit;

namespace s11Editor.Tests.Editor
{
    [Collection("Editor")]
    public class DetailTests
    {
        [Fact]
        public void EveryDetailFieldIsInTheRecordAfterSaveAndReopen()
        {
            using (EditorWindow editor = new EditorWindow())
            {
                editor.SelectFolder(-1);
                editor.SelectRows("listViewPerson", 1);
                // A flag alone, as the first edit of an unchanged record, marks the file.
                editor.Get<CheckBox>("checkBoxCalm").Checked = true;
                Assert.EndsWith(" *", editor.Form.Text);

                editor.Get<TextBox>("textBoxLastName").Text = "佐藤";
                editor.Get<TextBox>("textBoxFirstName").Text = "五郎";
                editor.Get<TextBox>("textBoxNickName").Text = "五";
                editor.Get<TextBox>("textBoxKana").Text = "さとう";
                // Seven kana are typed but the box keeps six, so input past the field's length is
                // dropped.
                editor.Get<TextBox>("textBoxNKana").Text = "ごろうごろうご";
                Assert.Equal("ごろうごろう", editor.Get<TextBox>("textBoxNKana").Text);
                editor.Get<ComboBox>("comboBoxSex").SelectedIndex = 1;
                editor.Get<NumericUpDown>("numericUpDownBirth").Value = 170;
                editor.Get<NumericUpDown>("numericUpDownAppear").Value = 190;
                editor.Get<NumericUpDown>("numericUpDownDeath").Value = 230;
                // Age is derived from the years: 230 minus 170 is 60, shown as 61, so the count
                // includes the birth year.
                Assert.Equal("61", editor.Get<TextBox>("textBoxOld").Text);
                editor.Get<ComboBox>("comboBoxDeathCause").SelectedIndex = 1;
                editor.ChooseId("comboBoxOrigin", 2);
                editor.ChooseId("comboBoxFamily", 850);
                editor.ChooseId("comboBoxMother", 852);
                // The value chosen in comboBoxBrother2 is read back below from the record's
                // Brother3.
                editor.ChooseId("comboBoxBrother2", 854);
                editor.ChooseId("comboBoxFriend6", 853);
                editor.ChooseId("comboBoxHate5", 854);
                editor.ChooseId("comboBoxFather", 65535);
                editor.Get<NumericUpDown>("numericUpDownGeneration").Value = 3;
                editor.Get<NumericUpDown>("numericUpDownAffinity").Value = 100;
                editor.Get<ComboBox>("comboBoxSpear").SelectedIndex = 0;
                // Index 0 of comboBoxSpear is stored as Spear 13 and colours the box's background.
                Assert.Equal(Color.FromArgb(255, 230, 230), editor.Get<ComboBox>("comboBoxSpear").BackColor);
                editor.Get<NumericUpDown>("numericUpDownRection").Value = 91;
                // comboBoxCharmDev index 8 is read back as CharmGrow 8.
                editor.Get<ComboBox>("comboBoxCharmDev").SelectedIndex = 8;
                editor.ChooseId("comboBoxSkill", 3);
                editor.Get<ComboBox>("comboBoxStrongWordWar").SelectedIndex = 2;
                editor.Get<CheckBox>("checkBoxShout").Checked = true;
                editor.Get<ComboBox>("comboBoxTone").SelectedIndex = 15;
                editor.Get<ComboBox>("comboBoxKan").SelectedIndex = 2;
                editor.ChooseId("comboBox3DHead", 5);
                editor.ChooseId("comboBox3DHorse", 2);
                editor.Get<TextBox>("textBoxHistory").Text = "佐藤家の次男。";
                editor.Click("saveSToolStripMenuItem");

                // Reading a new s11PersonFile from the saved path shows that the values reached
                // the file, not just the record in memory.
                s11Person p = new s11PersonFile(editor.FilePath, null).PersonList[1];
                Assert.Equal(new object[] { "佐藤", "五郎", "五", "さとう", "ごろうごろう" }, new object[] { p.LastName, p.FirstName, p.NickName, p.Kana, p.NickKana });
                Assert.Equal(new int[] { 1, 170, 190, 230, 1, 2 }, new int[] { p.Sex, p.BirthOfYear, p.AppearOfYear, p.DeathOfYear, p.CauseOfDeath, p.Origin });
                Assert.Equal(new int[] { 850, 65535, 852, 854, 853, 854, 3, 100 }, new int[] { p.Family, p.Father, p.Mother, p.Brother3, p.Friend6, p.Hate5, p.Generation, p.Affinity });
                Assert.Equal(new int[] { 13, 91, 8, 3, 2, 15, 2, 5, 2 }, new int[] { p.Spear, p.Rection, p.CharmGrow, p.Skill, p.WordWar, p.Tone, p.Kan, p.Head3D, p.Horse3D });
                // Frenzy was never touched, so it must stay false.
                Assert.True(p.Calm && p.Shout && !p.Frenzy);
                Assert.Equal("佐藤家の次男。", p.History);
            }
        }

        [Fact]
        public void ANameCutInsideATwoByteCharacterFitsItsField()
        {
            using (EditorWindow editor = new EditorWindow())
            {
                editor.SelectFolder(-1);
                editor.SelectRows("listViewPerson", 0);
                TextBox first = editor.Get<TextBox>("textBoxFirstName");
                first.Text = "一郎あ";
                Assert.StartsWith("一郎", first.Text);
                Assert.True(System.Text.Encoding.GetEncoding(932).GetByteCount(first.Text) <= 5, first.Text);
                Assert.Equal(first.Text, editor.Get<s11PersonFile>("_file").PersonList[0].FirstName);
            }
        }
    }
}
