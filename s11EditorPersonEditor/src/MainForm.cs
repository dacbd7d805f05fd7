/*
 * Serves as the main window of the person editor. The constructor builds the designer controls and
 * loads an optional bundled font for the name and text boxes. It then restores the saved window
 * size, runs Initialize and opens the default save file from the user's local data directory.
 * GetFace merges the installed face file and the local FaceData face files into one s11FaceFile,
 * then applies the change-face file on top and stores the result in _face. GetItemImage loads the
 * installed resource file into _itemImage when DialogRegistry reports one. The fields hold the
 * loaded files, arrays of ComboBoxItem entries, the fonts, and the designer-generated controls,
 * grid columns and binding sources.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;
using s11Editor.Common;
using s11Editor.ResourceEditor;
using s11Editor.FaceEditor;

namespace s11Editor.PersonEditor
{
    public partial class MainForm : Form
    {
        private bool _stop;
        private s11PersonFile _file;
        /// <summary>
        /// Combined face set built by GetFace: the installed face file first, then the local .fce
        /// files, with the change-face file applied last; it stays null until GetFace has run.
        /// </summary>
        private s11FaceFile _face;
        /// <summary>
        /// Set only by GetItemImage, and only when an installed resource file is found, so any
        /// reader of this field must allow for null.
        /// </summary>
        private s11ResourceFile _itemImage;
        private int _tabStatus;
        private Point _mouseDownPoint;
        private Size _windowSize;
        private string _version;
        private string _update;

        private ComboBoxItem[] _name;
        private ComboBoxItem[] _state;
        private ComboBoxItem[] _city;
        private ComboBoxItem[] _skill;
        private ComboBoxItem[] _3dmotion;
        private ComboBoxItem[] _3dhead;
        private ComboBoxItem[] _3dface;
        private ComboBoxItem[] _3dtop;
        private ComboBoxItem[] _3dcloak;
        private ComboBoxItem[] _3darm;
        private ComboBoxItem[] _3dbottom;
        private ComboBoxItem[] _3dback;
        private ComboBoxItem[] _3dright;
        private ComboBoxItem[] _3dhorse;
        private ComboBoxItem[] _3dbatch;

        /// <summary>
        /// Created in the constructor just before Initialize is called, so Initialize and anything
        /// it triggers see a non-null instance.
        /// </summary>
        private DataGridComboBase _ptable;

        /// <summary>
        /// Kept as a field rather than a local because fonts created from a PrivateFontCollection
        /// family rely on the collection staying alive while they are in use by the text boxes.
        /// </summary>
        private PrivateFontCollection _font;
        /// <summary>
        /// Both fonts remain null when the font file is missing; the text boxes then keep whatever
        /// font the designer gave them.
        /// </summary>
        private Font _sanGothicFontLarge;
        private Font _sanGothicFontSmall;

        /// <summary>
        /// Designer container and controls; every one of them is created inside
        /// InitializeComponent, so none may be touched before that call in the constructor.
        /// </summary>
        private IContainer components;
        private MenuStrip menuStrip;
        private ToolStripMenuItem fileFToolStripMenuItem;
        private StatusStrip statusStrip;
        private TreeView treeViewGroup;
        private Splitter splitter1;
        private TabControl tabControl;
        private TabPage tabPageDetail;
        private TabPage tabPageList;
        private ListView listViewPerson;
        private ColumnHeader columnHeaderName;
        private DataGridView dataGridView;
        private FlowLayoutGroup flowLayoutGroupBase;
        private Panel panel1;
        private TextBox textBoxLastName;
        private TextBox textBoxNickName;
        private TextBox textBoxFirstName;
        private TextBox textBoxNKana;
        private TextBox textBoxKana;
        private ToolStripMenuItem openOToolStripMenuItem;
        private OpenFileDialog openFileDialog;
        private ImageList imageListTree;
        private ToolTip toolTip;
        private Label label2;
        private Label label3;
        private Label label4;
        private ComboBox comboBoxDeathCause;
        private ComboBox comboBoxSex;
        private TextBox textBoxOld;
        private GroupBox groupBox1;
        private PictureBox pictureBoxImage;
        private ComboBox comboBoxMate;
        private Label label8;
        private Label label7;
        private ComboBox comboBoxMother;
        private Label label6;
        private ComboBox comboBoxFather;
        private Label label5;
        private ComboBox comboBoxFamily;
        private Label label1;
        private ComboBox comboBoxBrother1;
        private GroupBox groupBox2;
        private ComboBox comboBoxHate1;
        private Label label10;
        private ComboBox comboBoxFriend5;
        private ComboBox comboBoxFriend4;
        private ComboBox comboBoxFriend3;
        private ComboBox comboBoxFriend2;
        private ComboBox comboBoxFriend1;
        private Label label15;
        private ComboBox comboBoxHate4;
        private ComboBox comboBoxHate3;
        private ComboBox comboBoxHate2;
        private Label label11;
        private ComboBox comboBoxHate5;
        private ComboBox comboBoxBrother2;
        private FlowLayoutGroup flowLayoutGroupAdequate;
        private Panel panel15;
        private ComboBox comboBoxSpear;
        private Label label26;
        private Panel panel14;
        private ComboBox comboBoxJi;
        private Label label25;
        private Panel panel13;
        private ComboBox comboBoxBow;
        private Label label24;
        private Panel panel12;
        private ComboBox comboBoxHorse;
        private Label label23;
        private Panel panel11;
        private ComboBox comboBoxArm;
        private Label label22;
        private Panel panel10;
        private ComboBox comboBoxShip;
        private Label label21;
        private FlowLayoutGroup flowLayoutGroupAbility;
        private Panel panel25;
        private Label label36;
        private Panel panel24;
        private Label label35;
        private Panel panel23;
        private Label label34;
        private Panel panel22;
        private Label label33;
        private Panel panel21;
        private Label label32;
        private Panel panel20;
        private Label label31;
        private ComboBox comboBoxRectionDev;
        private Panel panel19;
        private Label label30;
        private ComboBox comboBoxPowerDev;
        private Panel panel18;
        private Label label29;
        private ComboBox comboBoxBrainDev;
        private Panel panel17;
        private Label label28;
        private ComboBox comboBoxPoliticsDev;
        private Panel panel16;
        private Label label27;
        private ComboBox comboBoxCharmDev;
        private Label label37;
        private ComboBox comboBoxOrigin;
        private FlowLayoutGroup flowLayoutGroupSkill;
        private Panel panel2;
        private Label label12;
        private ComboBox comboBoxSkill;
        private Panel panel4;
        private Label label14;
        private ComboBox comboBoxStrongWordWar;
        private Panel panel3;
        private CheckBox checkBoxShout;
        private CheckBox checkBoxCasuistry;
        private CheckBox checkBoxIgnore;
        private CheckBox checkBoxCalm;
        private CheckBox checkBoxFrenzy;
        private FlowLayoutGroup flowLayoutGroupCharacter;
        private Panel panel29;
        private Label label40;
        private ComboBox comboBoxBonds;
        private Panel panel28;
        private Label label39;
        private ComboBox comboBoxAmbition;
        private Panel panel27;
        private Label label38;
        private ComboBox comboBoxCharacter;
        private Panel panel26;
        private Label label20;
        private ComboBox comboBoxTone;
        private Panel panel9;
        private Label label19;
        private ComboBox comboBoxVoice;
        private Panel panel8;
        private Label label18;
        private ComboBox comboBoxWar;
        private Panel panel7;
        private Label label17;
        private ComboBox comboBoxLocal;
        private Panel panel6;
        private Label label16;
        private ComboBox comboBoxEmploy;
        private Panel panel5;
        private Label label13;
        private ComboBox comboBoxKan;
        private FlowLayoutGroup flowLayoutGroup3DModel;
        private Panel panel42;
        private Label label53;
        private ComboBox comboBox3DMotion;
        private Panel panel41;
        private Label label52;
        private ComboBox comboBox3DHead;
        private Panel panel40;
        private Label label51;
        private ComboBox comboBox3DFace;
        private Panel panel39;
        private Label label50;
        private ComboBox comboBox3DTop;
        private Panel panel38;
        private Label label49;
        private ComboBox comboBox3DCloak;
        private Panel panel37;
        private Label label48;
        private ComboBox comboBox3DArm;
        private Panel panel36;
        private Label label47;
        private ComboBox comboBox3DBottom;
        private Panel panel34;
        private Label label45;
        private ComboBox comboBox3DBack;
        private Panel panel32;
        private Label label43;
        private ComboBox comboBox3DRight;
        private Panel panel31;
        private Label label42;
        private ComboBox comboBox3DHorse;
        private TextBox textBoxHistory;
        private Label label55;
        private ComboBox comboBoxFriend6;
        private Label label9;
        private NumericUpDown numericUpDownBirth;
        private NumericUpDown numericUpDownDeath;
        private NumericUpDown numericUpDownAppear;
        private NumericUpDown numericUpDownGeneration;
        private NumericUpDown numericUpDownAffinity;
        private NumericUpDown numericUpDownRection;
        private NumericUpDown numericUpDownPower;
        private NumericUpDown numericUpDownBrain;
        private NumericUpDown numericUpDownPolitics;
        private NumericUpDown numericUpDownCharm;
        private Panel panelRadar;
        private Label label41;
        private Label label56;
        private Label label54;
        private Label label46;
        private Label label44;
        private Panel panel30;
        private ComboBox comboBoxAdequateBatch;
        private Button buttonAdequateBatch;
        private Panel panel33;
        private Button buttonAbilityBatch;
        private Panel panel35;
        private Button buttonAbilityGrowBatch;
        private ComboBox comboBoxAbilityGrowBatch;
        private NumericUpDown numericUpDownAbilityBatch;
        private Panel panel43;
        private Button button3DBatch;
        private ComboBox comboBox3DBatch;
        /// <summary>
        /// Binding sources used by the grid: one for the person records and one per combo-box
        /// column that needs its own list of choices.
        /// </summary>
        private BindingSource s11PersonBindingSource;
        private BindingSource dataGridComboSexBindingSource;
        private BindingSource dataGridComboDeathCauseBindingSource;
        private BindingSource dataGridComboPersonBindingSource;
        private BindingSource dataGridComboStateBindingSource;
        private BindingSource dataGridComboAdequateBindingSource;
        private BindingSource dataGridComboGrowBindingSource;
        private BindingSource dataGridComboSkillBindingSource;
        private BindingSource dataGridComboWordWarBindingSource;
        private BindingSource dataGridComboBondsBindingSource;
        private BindingSource dataGridComboAmbitionBindingSource;
        private BindingSource dataGridComboCharacterBindingSource;
        private BindingSource dataGridComboToneBindingSource;
        private BindingSource dataGridComboVoiceBindingSource;
        private BindingSource dataGridComboWarBindingSource;
        private BindingSource dataGridComboLocalBindingSource;
        private BindingSource dataGridComboEmployBindingSource;
        private BindingSource dataGridComboKanBindingSource;
        private BindingSource dataGridCombo3DMotionBindingSource;
        private BindingSource dataGridCombo3DHeadBindingSource;
        private BindingSource dataGridCombo3DFaceBindingSource;
        private BindingSource dataGridCombo3DTopBindingSource;
        private BindingSource dataGridCombo3DBottomBindingSource;
        private BindingSource dataGridCombo3DArmBindingSource;
        private BindingSource dataGridCombo3DCloakBindingSource;
        private BindingSource dataGridCombo3DBackBindingSource;
        private BindingSource dataGridCombo3DRightBindingSource;
        private BindingSource dataGridCombo3DHorseBindingSource;
        private ContextMenuStrip contextMenuStripList;
        private ToolStripMenuItem copyCToolStripMenuItem;
        private ToolStripMenuItem pasteVToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem clearDToolStripMenuItem;
        private ToolStripMenuItem saveSToolStripMenuItem;
        private ToolStripMenuItem saveAsAToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem exitXToolStripMenuItem;
        private SaveFileDialog saveFileDialog;
        private ContextMenuStrip contextMenuStripTree;
        private ToolStripMenuItem addAToolStripMenuItem;
        private ToolStripMenuItem deleteDToolStripMenuItem;
        private ToolStripMenuItem helpHToolStripMenuItem;
        private ToolStripMenuItem versionVToolStripMenuItem;
        private ToolStripStatusLabel toolStripStatusLabelFileName;
        private ToolStripMenuItem viewVToolStripMenuItem;
        private ToolStripMenuItem eUDCEToolStripMenuItem;
        private ColumnHeader columnHeader1;
        private TabPage tabPageItem;
        private ListView listViewItem;
        private ColumnHeader columnHeader2;
        private FlowLayoutGroup flowLayoutGroupItem;
        private PictureBox pictureBoxItemImage;
        private Panel panel44;
        private ComboBox comboBoxItemLocation;
        private ComboBox comboBoxItemPerson;
        private ComboBox comboBoxItemState;
        private NumericUpDown numericUpDownItemValue;
        private ComboBox comboBoxItemType;
        private Label label57;
        private TextBox textBoxItemKana;
        private TextBox textBoxItemName;
        private ColumnHeader columnHeaderItemName;
        private TextBox textBoxItemDescription;
        private ContextMenuStrip contextMenuStripItemList;
        private ToolStripMenuItem ICopyToolStripMenuItem;
        private ToolStripMenuItem IPasteToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem IDeleteToolStripMenuItem;
        /// <summary>
        /// Columns of dataGridView: text-box columns hold names, years and numeric values,
        /// combo-box columns pick from a list, and check-box columns hold on/off flags.
        /// </summary>
        private DataGridViewTextBoxColumn lastNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn firstNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kanaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nickNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nickKanaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn faceNumberDataGridViewTextBoxColumn;
        private DataGridViewComboBoxColumn sexDataGridViewComboBoxColumn;
        private DataGridViewTextBoxColumn birthOfYearDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn appearOfYearDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn deathOfYearDataGridViewTextBoxColumn;
        private DataGridViewComboBoxColumn causeOfDeathDataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn originDataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn familyDataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn fatherDataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn motherDataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn mateDataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn brother2DataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn brother3DataGridViewComboBoxColumn;
        private DataGridViewTextBoxColumn generationDataGridViewTextBoxColumn;
        private DataGridViewComboBoxColumn friend1DataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn friend2DataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn friend3DataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn friend4DataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn friend5DataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn hate1DataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn hate2DataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn hate3DataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn hate4DataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn hate5DataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn friend6DataGridViewComboBoxColumn;
        private DataGridViewTextBoxColumn affinityDataGridViewTextBoxColumn;
        private DataGridViewComboBoxColumn spearDataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn jiDataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn bowDataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn horseDataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn armDataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn shipDataGridViewComboBoxColumn;
        private DataGridViewTextBoxColumn rectionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn powerDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn brainDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn politicsDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn charmDataGridViewTextBoxColumn;
        private DataGridViewComboBoxColumn rectionGrowDataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn powerGrowDataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn brainGrowDataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn politicsGrowDataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn charmGrowDataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn skillDataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn wordWarDataGridViewComboBoxColumn;
        private DataGridViewCheckBoxColumn frenzyDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn calmDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn ignoreDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn casuistryDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn shoutDataGridViewCheckBoxColumn;
        private DataGridViewComboBoxColumn bondsDataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn ambitionDataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn characterDataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn toneDataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn voiceDataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn warDataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn localDataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn employDataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn kanDataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn motion3DDataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn head3DDataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn face3DDataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn top3DDataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn cloak3DDataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn arm3DDataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn bottom3DDataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn back3DDataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn right3DDataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn horse3DDataGridViewComboBoxColumn;
        private DataGridViewTextBoxColumn historyDataGridViewTextBoxColumn;

        /// <summary>
        /// Builds the form in a fixed order: controls, title, optional font, table helper, window
        /// size, Initialize, then the default file.
        /// </summary>
        public MainForm()
        {
            // Must stay first: the font assignments and the menu item change below dereference
            // controls that only exist after this call, and moving them earlier would throw
            // NullReferenceException.
            InitializeComponent();

            _version = "v0.08";
            _update = "2008/10/18";
            // Puts the version string in the window title so it is visible without opening a
            // dialog.
            Text = "TE-Person editor " + _version;

            _font = new PrivateFontCollection();
            // Looks for the font in a font folder beside the executable rather than the working
            // directory, so the lookup does not depend on where the program was started from; the
            // path is joined with a backslash, matching Windows paths.
            string fileName = Path.GetDirectoryName(Application.ExecutablePath) +
                "\\font\\SanGothic.ttf";
            FileInfo fInfo = new FileInfo(fileName);
            // Testing for the file first avoids the FileNotFoundException that AddFontFile raises
            // for a missing file; without the font the program still runs, just with reduced
            // options.
            if (fInfo.Exists)
            {
                _font.AddFontFile(fileName);
                // Families[0] is the family from the single file added to this private collection;
                // 16 and 12 are em sizes in points, the Font constructor's default unit, giving
                // the large size for names and the small one for longer text.
                _sanGothicFontLarge = new Font(_font.Families[0], 16);
                _sanGothicFontSmall = new Font(_font.Families[0], 12);
                // Name boxes get the large font, while the multi-line history and item description
                // boxes get the small one.
                textBoxFirstName.Font = _sanGothicFontLarge;
                textBoxLastName.Font = _sanGothicFontLarge;
                textBoxNickName.Font = _sanGothicFontLarge;
                textBoxHistory.Font = _sanGothicFontSmall;
                textBoxItemName.Font = _sanGothicFontLarge;
                textBoxItemDescription.Font = _sanGothicFontSmall;
            }
            else
            {
                // With no font file the menu item for this view is disabled, so the user cannot
                // select an option that needs the font.
                eUDCEToolStripMenuItem.Enabled = false; 
            }

            // Helper for the grid's combo-box columns, created before Initialize runs.
            _ptable = new DataGridComboBase();

            // Restores the window size stored in application settings before Initialize and the
            // file load, so both work with the final window size.
            Size = Properties.Settings.Default.MainWindowSize;
            Initialize();
            // Builds the startup file path under the user's local data directory and opens it at
            // once, so the editor starts with data loaded.
            string name = DialogRegistry.GetMyLocalDirectory() +
                "\\SaveData\\MakeData.s11";
            OpenFile(name);
        }

        /// <summary>
        /// Collects every face file into one merged s11FaceFile. The installed face file comes
        /// first, followed by each .fce file in the local FaceData folder, and the local
        /// change-face file is applied to the merged result last.
        /// </summary>
        private void GetFace()
        {
            // The wait cursor covers the file reads below and is set back to the default at the
            // end of the method.
            Cursor = Cursors.WaitCursor;
            // The installed face file is read from the game's install directory, while the
            // change-face file and the other local faces come from the user's local directory.
            string faceFile = DialogRegistry.GetInstallDirectory() +
                "\\Media\\face\\San11Face00.fce";
            string faceFile2 = DialogRegistry.GetMyLocalDirectory() +
                "\\FaceData\\San11ChangeFace.fce";
            // Only the top level of FaceData is searched; Directory.GetFiles throws
            // DirectoryNotFoundException if that folder does not exist.
            string[] files = Directory.GetFiles(DialogRegistry.GetMyLocalDirectory() +
                "\\FaceData", "*.fce", SearchOption.TopDirectoryOnly);
            FileInfo info = new FileInfo(faceFile);
            FileInfo info2 = new FileInfo(faceFile2);
            // The array is sized for every file found plus one slot for the installed face, e.g.
            // three files in FaceData with the installed file present gives c = 4.
            int c = files.Length;
            if (info.Exists)
            {
                c++;
            }
            s11FaceFile[] faces = new s11FaceFile[c];
            int index = 0;
            // When the installed face file exists it always takes index 0, so it is first in the
            // merged set.
            if (info.Exists)
            {
                faces[index] = new s11FaceFile(faceFile, null);
                index++;
            }
            for (int i = 0; i < files.Length; i++)
            {
                FileInfo info3 = new FileInfo(files[i]);
                // The change-face file is left out of the merge because it is applied separately
                // below; the path test works because GetFiles returns paths built from the same
                // directory string used for faceFile2, and the extension must match ".fce"
                // exactly.
                if (info3.Exists && info3.Extension == ".fce" &&
                    files[i] != faceFile2)
                {
                    // index moves forward only when a file is accepted, so accepted faces fill the
                    // array in directory order after the installed one.
                    faces[index] = new s11FaceFile(files[i], null);
                    index++;
                }
            }
            // The array constructor merges all loaded face files into one set that replaces any
            // earlier _face.
            _face = new s11FaceFile(faces);

            // Applied only after the merge, so entries in the change-face file act on the merged
            // set and not on a single source file.
            if (info2.Exists)
            {
                s11FaceFile face = new s11FaceFile(faceFile2, null);
                _face.ApplyChangeFaceFile(face);
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Loads the installed resource file for item images into _itemImage and leaves the field
        /// unchanged when DialogRegistry returns null.
        /// </summary>
        private void GetItemImage()
        {
            FileInfo fInfo = DialogRegistry.GetInstalledResourceFile();
            if (fInfo != null)
            {
                // The two numbers are passed to the s11ResourceFile constructor unchanged, and the
                // full path from FileInfo keeps the load independent of the current working
                // directory.
                _itemImage = new s11ResourceFile(fInfo.FullName, 89, 35, null);
            }
        }
    }
}
