/*
 * Reads lookup lists for the person editor from a name.txt file next to the executable and uses
 * them, with fixed resource lists, to fill the form's combo boxes. GetName turns each section of
 * the file into a ComboBoxItem array held in a field (_name, _state, _city, _skill and the 3D
 * model fields). For most sections it also builds a DataGridComboBase table and assigns it to a
 * grid binding source. Initialize clears the tabs, calls GetFace, GetName and GetItemImage in that
 * order, then sets group titles and fills the combos. Several of those combos take the arrays
 * GetName filled, so GetName has to run before them.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

using s11Editor.Common;
using EditorResources = s11Editor.PersonEditor.Properties.Resources;

namespace s11Editor.PersonEditor
{
	partial class MainForm
	{

		/// <summary>
		/// Parses name.txt line by line. A trimmed line matching a known header, compared in upper
		/// case, opens a block that runs until an "[END]" line or end of file. Each "number=text"
		/// line inside the block becomes a ComboBoxItem. Lines outside any known block are read and
		/// ignored. If the file does not exist, the method returns without touching any field.
		/// </summary>
		private void GetName()
		{
			// The path is built by appending "\name.txt" to the executable's folder, so the file
			// must sit beside the program.
			string strPathName = Path.GetDirectoryName(Application.ExecutablePath) + @"\name.txt";
			FileInfo fileinfo = new FileInfo(strPathName);
			if (fileinfo.Exists)
			{
				// The file is decoded as UTF-8 whatever its byte order mark says, so the names
				// must be saved in UTF-8.
				using (StreamReader sr = new StreamReader(strPathName, Encoding.GetEncoding("utf-8")))
				{
					try
					{
						// Peek returns -1 only at end of stream. The outer and inner loops both
						// stop there, so a block with no [END] still ends cleanly.
						while (sr.Peek() > -1)
						{
							string readline = sr.ReadLine().Trim();
							// Upper-casing makes headers case-insensitive, so "[person]" also
							// matches. The "[END]" test below is an exact comparison, so "[end]"
							// does not close a block.
							if (readline.ToUpper() == "[PERSON]")
							{
								// An ArrayList gathers the entries because the count is known only
								// once the block ends.
								ArrayList list = new ArrayList();
								while (sr.Peek() > -1)
								{
									readline = sr.ReadLine().Trim();
									// The terminator is compared after trimming, so indented
									// "[END]" lines still close the block.
									if (readline == "[END]")
									{
										break;
									}
									// Example: "12 = Some Name" splits into "12 " and " Some
									// Name", giving value 12 and text "Some Name". With "12=a=b",
									// only "a" is kept, because the text after a second '=' falls
									// into split[2].
									string[] split = readline.Split('=');
									int value = 0;
									// Lines whose left part is not an integer are skipped. This
									// covers blank lines and any comment text inside a block.
									if (Int32.TryParse(split[0].Trim(), out value))
									{
										// split[1] needs an '=' in the line. An integer-only line
										// throws here, and the catch below then stops the rest of
										// the file from being read.
										ComboBoxItem item = new ComboBoxItem(value, split[1].Trim());
										list.Add(item);
									}
								}
								// The array is sized to the number of parsed entries, so an empty
								// block yields a zero-length array that replaces whatever the
								// field held.
								_name = new ComboBoxItem[list.Count];
								list.CopyTo(_name);
							}
							else if (readline.ToUpper() == "[STATE]")
							{
								ArrayList list = new ArrayList();
								// Alongside the array, this table receives one row per entry, with
								// the text first and the number second, for the grid's combo
								// column.
								DataGridComboBase dgComboBase = new DataGridComboBase();
								while (sr.Peek() > -1)
								{
									readline = sr.ReadLine().Trim();
									if (readline == "[END]")
									{
										break;
									}
									string[] split = readline.Split('=');
									int value = 0;
									if (Int32.TryParse(split[0].Trim(), out value))
									{
										ComboBoxItem item = new ComboBoxItem(value, split[1].Trim());
										list.Add(item);
										dgComboBase.Rows.Add(split[1].Trim(), value);
									}
								}
								_state = new ComboBoxItem[list.Count];
								list.CopyTo(_state);
								// The state table becomes the data source of the grid's state
								// combo column binding source.
								dataGridComboStateBindingSource.DataSource = dgComboBase;
							}
							else if (readline.ToUpper() == "[CITY]")
							{
								ArrayList list = new ArrayList();
								DataGridComboBase dgComboBase = new DataGridComboBase();
								while (sr.Peek() > -1)
								{
									readline = sr.ReadLine().Trim();
									if (readline == "[END]")
									{
										break;
									}
									string[] split = readline.Split('=');
									int value = 0;
									if (Int32.TryParse(split[0].Trim(), out value))
									{
										ComboBoxItem item = new ComboBoxItem(value, split[1].Trim());
										list.Add(item);
										dgComboBase.Rows.Add(split[1].Trim(), value);
									}
								}
								_city = new ComboBoxItem[list.Count];
								list.CopyTo(_city);
							}
							else if (readline.ToUpper() == "[SKILL]")
							{
								// The skill block fills both _skill, used by comboBoxSkill, and
								// the grid skill binding source.
								ArrayList list = new ArrayList();
								DataGridComboBase dgComboBase = new DataGridComboBase();
								while (sr.Peek() > -1)
								{
									readline = sr.ReadLine().Trim();
									if (readline == "[END]")
									{
										break;
									}
									string[] split = readline.Split('=');
									int value = 0;
									if (Int32.TryParse(split[0].Trim(), out value))
									{
										ComboBoxItem item = new ComboBoxItem(value, split[1].Trim());
										list.Add(item);
										dgComboBase.Rows.Add(split[1].Trim(), value);
									}
								}
								_skill = new ComboBoxItem[list.Count];
								list.CopyTo(_skill);
								dataGridComboSkillBindingSource.DataSource = dgComboBase;
							}
							else if (readline.ToUpper() == "[3DMOTION]")
							{
								// Each 3D section from here to [3DHORSE] repeats the same loop. It
								// fills its own array field and binds its own table to the
								// matching 3D binding source.
								ArrayList list = new ArrayList();
								DataGridComboBase dgComboBase = new DataGridComboBase();
								while (sr.Peek() > -1)
								{
									readline = sr.ReadLine().Trim();
									if (readline == "[END]")
									{
										break;
									}
									string[] split = readline.Split('=');
									int value = 0;
									if (Int32.TryParse(split[0].Trim(), out value))
									{
										ComboBoxItem item = new ComboBoxItem(value, split[1].Trim());
										list.Add(item);
										dgComboBase.Rows.Add(split[1].Trim(), value);
									}
								}
								_3dmotion = new ComboBoxItem[list.Count];
								list.CopyTo(_3dmotion);
								dataGridCombo3DMotionBindingSource.DataSource = dgComboBase;
							}
							else if (readline.ToUpper() == "[3DHEAD]")
							{
								ArrayList list = new ArrayList();
								DataGridComboBase dgComboBase = new DataGridComboBase();
								while (sr.Peek() > -1)
								{
									readline = sr.ReadLine().Trim();
									if (readline == "[END]")
									{
										break;
									}
									string[] split = readline.Split('=');
									int value = 0;
									if (Int32.TryParse(split[0].Trim(), out value))
									{
										ComboBoxItem item = new ComboBoxItem(value, split[1].Trim());
										list.Add(item);
										dgComboBase.Rows.Add(split[1].Trim(), value);
									}
								}
								_3dhead = new ComboBoxItem[list.Count];
								list.CopyTo(_3dhead);
								dataGridCombo3DHeadBindingSource.DataSource = dgComboBase;
							}
							else if (readline.ToUpper() == "[3DFACE]")
							{
								ArrayList list = new ArrayList();
								DataGridComboBase dgComboBase = new DataGridComboBase();
								while (sr.Peek() > -1)
								{
									readline = sr.ReadLine().Trim();
									if (readline == "[END]")
									{
										break;
									}
									string[] split = readline.Split('=');
									int value = 0;
									if (Int32.TryParse(split[0].Trim(), out value))
									{
										ComboBoxItem item = new ComboBoxItem(value, split[1].Trim());
										list.Add(item);
										dgComboBase.Rows.Add(split[1].Trim(), value);
									}
								}
								_3dface = new ComboBoxItem[list.Count];
								list.CopyTo(_3dface);
								dataGridCombo3DFaceBindingSource.DataSource = dgComboBase;
							}
							else if (readline.ToUpper() == "[3DTOP]")
							{
								ArrayList list = new ArrayList();
								DataGridComboBase dgComboBase = new DataGridComboBase();
								while (sr.Peek() > -1)
								{
									readline = sr.ReadLine().Trim();
									if (readline == "[END]")
									{
										break;
									}
									string[] split = readline.Split('=');
									int value = 0;
									if (Int32.TryParse(split[0].Trim(), out value))
									{
										ComboBoxItem item = new ComboBoxItem(value, split[1].Trim());
										list.Add(item);
										dgComboBase.Rows.Add(split[1].Trim(), value);
									}
								}
								_3dtop = new ComboBoxItem[list.Count];
								list.CopyTo(_3dtop);
								dataGridCombo3DTopBindingSource.DataSource = dgComboBase;
							}
							else if (readline.ToUpper() == "[3DCLOAK]")
							{
								ArrayList list = new ArrayList();
								DataGridComboBase dgComboBase = new DataGridComboBase();
								while (sr.Peek() > -1)
								{
									readline = sr.ReadLine().Trim();
									if (readline == "[END]")
									{
										break;
									}
									string[] split = readline.Split('=');
									int value = 0;
									if (Int32.TryParse(split[0].Trim(), out value))
									{
										ComboBoxItem item = new ComboBoxItem(value, split[1].Trim());
										list.Add(item);
										dgComboBase.Rows.Add(split[1].Trim(), value);
									}
								}
								_3dcloak = new ComboBoxItem[list.Count];
								list.CopyTo(_3dcloak);
								dataGridCombo3DCloakBindingSource.DataSource = dgComboBase;
							}
							else if (readline.ToUpper() == "[3DARM]")
							{
								ArrayList list = new ArrayList();
								DataGridComboBase dgComboBase = new DataGridComboBase();
								while (sr.Peek() > -1)
								{
									readline = sr.ReadLine().Trim();
									if (readline == "[END]")
									{
										break;
									}
									string[] split = readline.Split('=');
									int value = 0;
									if (Int32.TryParse(split[0].Trim(), out value))
									{
										ComboBoxItem item = new ComboBoxItem(value, split[1].Trim());
										list.Add(item);
										dgComboBase.Rows.Add(split[1].Trim(), value);
									}
								}
								_3darm = new ComboBoxItem[list.Count];
								list.CopyTo(_3darm);
								dataGridCombo3DArmBindingSource.DataSource = dgComboBase;
							}
							else if (readline.ToUpper() == "[3DBOTTOM]")
							{
								ArrayList list = new ArrayList();
								DataGridComboBase dgComboBase = new DataGridComboBase();
								while (sr.Peek() > -1)
								{
									readline = sr.ReadLine().Trim();
									if (readline == "[END]")
									{
										break;
									}
									string[] split = readline.Split('=');
									int value = 0;
									if (Int32.TryParse(split[0].Trim(), out value))
									{
										ComboBoxItem item = new ComboBoxItem(value, split[1].Trim());
										list.Add(item);
										dgComboBase.Rows.Add(split[1].Trim(), value);
									}
								}
								_3dbottom = new ComboBoxItem[list.Count];
								list.CopyTo(_3dbottom);
								dataGridCombo3DBottomBindingSource.DataSource = dgComboBase;
							}
							else if (readline.ToUpper() == "[3DBACK]")
							{
								ArrayList list = new ArrayList();
								DataGridComboBase dgComboBase = new DataGridComboBase();
								while (sr.Peek() > -1)
								{
									readline = sr.ReadLine().Trim();
									if (readline == "[END]")
									{
										break;
									}
									string[] split = readline.Split('=');
									int value = 0;
									if (Int32.TryParse(split[0].Trim(), out value))
									{
										ComboBoxItem item = new ComboBoxItem(value, split[1].Trim());
										list.Add(item);
										dgComboBase.Rows.Add(split[1].Trim(), value);
									}
								}
								_3dback = new ComboBoxItem[list.Count];
								list.CopyTo(_3dback);
								dataGridCombo3DBackBindingSource.DataSource = dgComboBase;
							}
							else if (readline.ToUpper() == "[3DRIGHT]")
							{
								ArrayList list = new ArrayList();
								DataGridComboBase dgComboBase = new DataGridComboBase();
								while (sr.Peek() > -1)
								{
									readline = sr.ReadLine().Trim();
									if (readline == "[END]")
									{
										break;
									}
									string[] split = readline.Split('=');
									int value = 0;
									if (Int32.TryParse(split[0].Trim(), out value))
									{
										ComboBoxItem item = new ComboBoxItem(value, split[1].Trim());
										list.Add(item);
										dgComboBase.Rows.Add(split[1].Trim(), value);
									}
								}
								_3dright = new ComboBoxItem[list.Count];
								list.CopyTo(_3dright);
								dataGridCombo3DRightBindingSource.DataSource = dgComboBase;
							}
							else if (readline.ToUpper() == "[3DHORSE]")
							{
								ArrayList list = new ArrayList();
								DataGridComboBase dgComboBase = new DataGridComboBase();
								while (sr.Peek() > -1)
								{
									readline = sr.ReadLine().Trim();
									if (readline == "[END]")
									{
										break;
									}
									string[] split = readline.Split('=');
									int value = 0;
									if (Int32.TryParse(split[0].Trim(), out value))
									{
										ComboBoxItem item = new ComboBoxItem(value, split[1].Trim());
										list.Add(item);
										dgComboBase.Rows.Add(split[1].Trim(), value);
									}
								}
								_3dhorse = new ComboBoxItem[list.Count];
								list.CopyTo(_3dhorse);
								dataGridCombo3DHorseBindingSource.DataSource = dgComboBase;
							}
							else if (readline.ToUpper() == "[3DBATCH]")
							{
								// The batch block builds only the array for comboBox3DBatch. No
								// grid table is created for it.
								ArrayList list = new ArrayList();
								while (sr.Peek() > -1)
								{
									readline = sr.ReadLine().Trim();
									if (readline == "[END]")
									{
										break;
									}
									string[] split = readline.Split('=');
									int value = 0;
									if (Int32.TryParse(split[0].Trim(), out value))
									{
										ComboBoxItem item = new ComboBoxItem(value, split[1].Trim());
										list.Add(item);
									}
								}
								// Duplicated numbers are not merged; every parsed line becomes its
								// own entry in file order.
								_3dbatch = new ComboBoxItem[list.Count];
								list.CopyTo(_3dbatch);
							}
						}
						sr.Close();
					}
					catch (Exception ex)
					{
						// The error is shown with the form as owner, and the method then returns.
						// Arrays from sections finished before the failure stay assigned. The
						// section being read when it failed is lost, because its field is assigned
						// only after its loop ends.
						MessageBox.Show(this, ex.Message, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		#region 初期化

		/// <summary>
		/// Builds the editor's initial state. The order of calls matters: the combos for skill, 3D
		/// parts, origin and item location receive arrays only after GetName has loaded them.
		/// </summary>
		private void Initialize()
		{
			// OpenFileDialog初期化
			openFileDialog.InitialDirectory = DialogRegistry.GetMyLocalDirectory() + @"\SaveData";

			// タブの初期化
			tabControl.TabPages.Clear();

			// タブのステータス
			_tabStatus = 0;

			// リソースをロード
			GetFace();

			// 人名をロード
			GetName();

			// アイテム画像をロード
			GetItemImage();

			// FlowLayoutGroupTitle初期化
			flowLayoutGroupBase.Text = EditorResources.GroupBackground;
			// Group captions come from the resource strings, so they follow the resource culture.
			flowLayoutGroupAdequate.Text = EditorResources.GroupAdequate;
			flowLayoutGroupAbility.Text = EditorResources.GroupAbility;
			flowLayoutGroupCharacter.Text = EditorResources.GroupCharacter;
			flowLayoutGroupSkill.Text = EditorResources.GroupSkill;
			flowLayoutGroup3DModel.Text = EditorResources.Group3DModel;

			// Comboの初期化
			#region Combo初期化

			comboBoxSex.Items.Add(EditorResources.Male);
			// Sex and death cause have no explicit values. Each choice is known only by its index,
			// for example 0 for Male and 1 for Female.
			comboBoxSex.Items.Add(EditorResources.Female);
			comboBoxDeathCause.Items.Add(EditorResources.NaturalDeath);
			comboBoxDeathCause.Items.Add(EditorResources.AccidentDeath);

			// Aptitude grades run from 0 for C up through 3 for S. Each 10% step above S adds one
			// more, up to 13 for S+100%. The array lists them highest first, so index 0 shows
			// S+100% with value 13.
			ComboBoxItem[] cmbAdequateItem = new ComboBoxItem[] { 
				new ComboBoxItem(13, "S+100%"),
                new ComboBoxItem(12,"S+90%"),
                new ComboBoxItem(11,"S+80%"),
                new ComboBoxItem(10,"S+70%"),
                new ComboBoxItem(9, "S+60%"),
                new ComboBoxItem(8, "S+50%"),
                new ComboBoxItem(7, "S+40%"),
                new ComboBoxItem(6, "S+30%"),
                new ComboBoxItem(5, "S+20%"),
                new ComboBoxItem(4, "S+10%"),
                new ComboBoxItem(3, "S"),
                new ComboBoxItem(2, "A"),
                new ComboBoxItem(1, "B"),
                new ComboBoxItem(0, "C")
				};
			// The same item array is added to all seven aptitude combos, so they share the same
			// ComboBoxItem objects and the same ordering.
			comboBoxSpear.Items.AddRange(cmbAdequateItem);
			comboBoxJi.Items.AddRange(cmbAdequateItem);
			comboBoxBow.Items.AddRange(cmbAdequateItem);
			comboBoxArm.Items.AddRange(cmbAdequateItem);
			comboBoxHorse.Items.AddRange(cmbAdequateItem);
			comboBoxShip.Items.AddRange(cmbAdequateItem);
			comboBoxAdequateBatch.Items.AddRange(cmbAdequateItem);

			// The growth-type entries are plain strings with no attached value. Their position in
			// this array, 0 to 8, is the only thing that tells them apart in each combo.
			string[] cmbAbilityItem = new string[] { 
                EditorResources.HoldLong,
                EditorResources.HoldShort,
                EditorResources.EarlyShort,
                EditorResources.EarlyLong,
                EditorResources.NormalShort,
                EditorResources.NormalLong,
                EditorResources.SlowLong,
                EditorResources.SlowShort,
                EditorResources.EyeOpening
				};
			// All five per-stat growth combos and the batch combo get identical lists, so one
			// index means the same growth type in every one of them.
			comboBoxRectionDev.Items.AddRange(cmbAbilityItem);
			comboBoxPowerDev.Items.AddRange(cmbAbilityItem);
			comboBoxBrainDev.Items.AddRange(cmbAbilityItem);
			comboBoxPoliticsDev.Items.AddRange(cmbAbilityItem);
			comboBoxCharmDev.Items.AddRange(cmbAbilityItem);
			comboBoxAbilityGrowBatch.Items.AddRange(cmbAbilityItem);

			// The skill list comes straight from the [SKILL] section, with each item carrying the
			// number written in name.txt.
			comboBoxSkill.Items.AddRange(_skill);
			comboBoxStrongWordWar.Items.Add(EditorResources.History);
			comboBoxStrongWordWar.Items.Add(EditorResources.Tao);
			comboBoxStrongWordWar.Items.Add(EditorResources.Season);
			// Bonds runs from Ignore at index 0 to Faithful at index 4. The lists below follow the
			// same index-only pattern.
			comboBoxBonds.Items.Add(EditorResources.Ignore);
			comboBoxBonds.Items.Add(EditorResources.Unvalued);
			comboBoxBonds.Items.Add(EditorResources.Normal);
			comboBoxBonds.Items.Add(EditorResources.Value);
			comboBoxBonds.Items.Add(EditorResources.Faithful);
			comboBoxAmbition.Items.Add(EditorResources.Low);
			comboBoxAmbition.Items.Add(EditorResources.Lower);
			// Normal sits at index 2 in the ambition list, the middle of its five entries.
			comboBoxAmbition.Items.Add(EditorResources.Normal);
			comboBoxAmbition.Items.Add(EditorResources.Higher);
			comboBoxAmbition.Items.Add(EditorResources.High);
			comboBoxEmploy.Items.Add(EditorResources.Talent);
			comboBoxEmploy.Items.Add(EditorResources.Performance);
			comboBoxEmploy.Items.Add(EditorResources.Credit);
			comboBoxEmploy.Items.Add(EditorResources.Bonds);
			comboBoxEmploy.Items.Add(EditorResources.Arbitrarily);
			comboBoxCharacter.Items.Add(EditorResources.Timidity);
			comboBoxCharacter.Items.Add(EditorResources.Calm);
			comboBoxCharacter.Items.Add(EditorResources.Valor);
			comboBoxCharacter.Items.Add(EditorResources.Rusher);
			// The voice list mixes male, female and two named-character entries. Reordering these
			// Add calls would change which index means which voice.
			comboBoxVoice.Items.Add(EditorResources.MTimidity);
			comboBoxVoice.Items.Add(EditorResources.MCalm);
			comboBoxVoice.Items.Add(EditorResources.MValor);
			comboBoxVoice.Items.Add(EditorResources.MRusher);
			comboBoxVoice.Items.Add(EditorResources.FClaim);
			comboBoxVoice.Items.Add(EditorResources.FValor);
			comboBoxVoice.Items.Add(EditorResources.Ryofu);
			comboBoxVoice.Items.Add(EditorResources.Komei);
			// Tone has sixteen entries: five starting with F, then named and M-prefixed ones. Each
			// is identified only by its position.
			comboBoxTone.Items.Add(EditorResources.FWild);
			comboBoxTone.Items.Add(EditorResources.FAllogant);
			comboBoxTone.Items.Add(EditorResources.FSoftly);
			comboBoxTone.Items.Add(EditorResources.FRegal);
			comboBoxTone.Items.Add(EditorResources.FNormal);
			comboBoxTone.Items.Add(EditorResources.Tyouhi);
			comboBoxTone.Items.Add(EditorResources.MWild);
			comboBoxTone.Items.Add(EditorResources.Kannu);
			comboBoxTone.Items.Add(EditorResources.MOpen);
			comboBoxTone.Items.Add(EditorResources.MRegal);
			comboBoxTone.Items.Add(EditorResources.MAllogant);
			comboBoxTone.Items.Add(EditorResources.MViolence);
			comboBoxTone.Items.Add(EditorResources.MHumbly);
			comboBoxTone.Items.Add(EditorResources.MGraciousness);
			comboBoxTone.Items.Add(EditorResources.MSoftly);
			comboBoxTone.Items.Add(EditorResources.MNormal);
			// Kan lists Unvalued, Normal, Value as indices 0 to 2.
			comboBoxKan.Items.Add(EditorResources.Unvalued);
			comboBoxKan.Items.Add(EditorResources.Normal);
			comboBoxKan.Items.Add(EditorResources.Value);
			comboBoxWar.Items.Add(EditorResources.WholeDomination);
			comboBoxWar.Items.Add(EditorResources.LocalDomination);
			comboBoxWar.Items.Add(EditorResources.StateDomination);
			comboBoxWar.Items.Add(EditorResources.Keep);
			// Local lists the same three words in reverse order to Kan, so index 0 means Value
			// here but Unvalued in comboBoxKan.
			comboBoxLocal.Items.Add(EditorResources.Value);
			comboBoxLocal.Items.Add(EditorResources.Normal);
			comboBoxLocal.Items.Add(EditorResources.Unvalued);

			// Each 3D part combo takes the array built from its section in name.txt, keeping the
			// numbers written there.
			comboBox3DMotion.Items.AddRange(_3dmotion);
			comboBox3DHead.Items.AddRange(_3dhead);
			comboBox3DFace.Items.AddRange(_3dface);
			comboBox3DTop.Items.AddRange(_3dtop);
			comboBox3DCloak.Items.AddRange(_3dcloak);
			comboBox3DArm.Items.AddRange(_3darm);
			comboBox3DBottom.Items.AddRange(_3dbottom);
			comboBox3DBack.Items.AddRange(_3dback);
			comboBox3DRight.Items.AddRange(_3dright);
			comboBox3DHorse.Items.AddRange(_3dhorse);
			comboBox3DBatch.Items.AddRange(_3dbatch);

			// The origin combo reuses the [STATE] array, the same entries that feed the grid's
			// state column.
			comboBoxOrigin.Items.AddRange(_state);

			InitializePersonCombo();

			flowLayoutGroupItem.Text = EditorResources.Item;
			// Item types use 255 for None, listed first, and 0 to 7 for the real item kinds. The
			// None value therefore sits outside the 0 to 7 range.
			ComboBoxItem[] item = new ComboBoxItem[] {
                new ComboBoxItem(255,EditorResources.None),
                new ComboBoxItem(0,EditorResources.ItemHorse),
                new ComboBoxItem(1,EditorResources.ItemSword),
                new ComboBoxItem(2,EditorResources.ItemHalberd),
                new ComboBoxItem(3,EditorResources.ItemBackstab),
                new ComboBoxItem(4,EditorResources.ItemBow),
                new ComboBoxItem(5,EditorResources.ItemBook),
                new ComboBoxItem(6,EditorResources.ItemPrivySeal),
                new ComboBoxItem(7,EditorResources.ItemSparrow)};
			// Item state has no values either. Unfound, discovered and dispose map to indices 0, 1
			// and 2.
			comboBoxItemType.Items.AddRange(item);
			comboBoxItemState.Items.Add(EditorResources.ItemUnfound);
			comboBoxItemState.Items.Add(EditorResources.ItemDiscoverd);
			comboBoxItemState.Items.Add(EditorResources.ItemDispose);
			// Item location takes the [CITY] array, so the choices offered here are exactly the
			// cities listed in name.txt.
			comboBoxItemLocation.Items.AddRange(_city);

			// This call comes last, after GetName has assigned the grid binding sources it may
			// rely on.
			InitializeComboColumn();

			#endregion
		}

		#endregion
	}
}
