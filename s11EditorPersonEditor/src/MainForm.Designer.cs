using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace s11Editor.PersonEditor
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Tree view size and window position persist through settings bindings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            this.menuStrip = new MenuStrip();
            this.fileFToolStripMenuItem = new ToolStripMenuItem();
            this.openOToolStripMenuItem = new ToolStripMenuItem();
            this.saveSToolStripMenuItem = new ToolStripMenuItem();
            this.saveAsAToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripSeparator();
            this.exitXToolStripMenuItem = new ToolStripMenuItem();
            this.viewVToolStripMenuItem = new ToolStripMenuItem();
            this.eUDCEToolStripMenuItem = new ToolStripMenuItem();
            this.helpHToolStripMenuItem = new ToolStripMenuItem();
            this.versionVToolStripMenuItem = new ToolStripMenuItem();
            this.statusStrip = new StatusStrip();
            this.toolStripStatusLabelFileName = new ToolStripStatusLabel();
            this.treeViewGroup = new TreeView();
            this.contextMenuStripTree = new ContextMenuStrip(this.components);
            this.addAToolStripMenuItem = new ToolStripMenuItem();
            this.deleteDToolStripMenuItem = new ToolStripMenuItem();
            this.imageListTree = new ImageList(this.components);
            this.splitter1 = new Splitter();
            this.tabControl = new TabControl();
            this.tabPageDetail = new TabPage();
            this.textBoxHistory = new TextBox();
            this.flowLayoutGroup3DModel = new FlowLayoutGroup();
            this.panel42 = new Panel();
            this.label53 = new Label();
            this.comboBox3DMotion = new ComboBox();
            this.panel41 = new Panel();
            this.label52 = new Label();
            this.comboBox3DHead = new ComboBox();
            this.panel40 = new Panel();
            this.label51 = new Label();
            this.comboBox3DFace = new ComboBox();
            this.panel39 = new Panel();
            this.label50 = new Label();
            this.comboBox3DTop = new ComboBox();
            this.panel38 = new Panel();
            this.label49 = new Label();
            this.comboBox3DCloak = new ComboBox();
            this.panel37 = new Panel();
            this.label48 = new Label();
            this.comboBox3DArm = new ComboBox();
            this.panel36 = new Panel();
            this.label47 = new Label();
            this.comboBox3DBottom = new ComboBox();
            this.panel34 = new Panel();
            this.label45 = new Label();
            this.comboBox3DBack = new ComboBox();
            this.panel32 = new Panel();
            this.label43 = new Label();
            this.comboBox3DRight = new ComboBox();
            this.panel31 = new Panel();
            this.label42 = new Label();
            this.comboBox3DHorse = new ComboBox();
            this.panel43 = new Panel();
            this.button3DBatch = new Button();
            this.comboBox3DBatch = new ComboBox();
            this.flowLayoutGroupCharacter = new FlowLayoutGroup();
            this.panel29 = new Panel();
            this.label40 = new Label();
            this.comboBoxBonds = new ComboBox();
            this.panel28 = new Panel();
            this.label39 = new Label();
            this.comboBoxAmbition = new ComboBox();
            this.panel27 = new Panel();
            this.label38 = new Label();
            this.comboBoxCharacter = new ComboBox();
            this.panel26 = new Panel();
            this.label20 = new Label();
            this.comboBoxTone = new ComboBox();
            this.panel9 = new Panel();
            this.label19 = new Label();
            this.comboBoxVoice = new ComboBox();
            this.panel8 = new Panel();
            this.label18 = new Label();
            this.comboBoxWar = new ComboBox();
            this.panel7 = new Panel();
            this.label17 = new Label();
            this.comboBoxLocal = new ComboBox();
            this.panel6 = new Panel();
            this.label16 = new Label();
            this.comboBoxEmploy = new ComboBox();
            this.panel5 = new Panel();
            this.label13 = new Label();
            this.comboBoxKan = new ComboBox();
            this.flowLayoutGroupSkill = new FlowLayoutGroup();
            this.panel2 = new Panel();
            this.label12 = new Label();
            this.comboBoxSkill = new ComboBox();
            this.panel4 = new Panel();
            this.label14 = new Label();
            this.comboBoxStrongWordWar = new ComboBox();
            this.panel3 = new Panel();
            this.checkBoxShout = new CheckBox();
            this.checkBoxCasuistry = new CheckBox();
            this.checkBoxIgnore = new CheckBox();
            this.checkBoxCalm = new CheckBox();
            this.checkBoxFrenzy = new CheckBox();
            this.flowLayoutGroupAbility = new FlowLayoutGroup();
            this.panel25 = new Panel();
            this.numericUpDownRection = new NumericUpDown();
            this.label36 = new Label();
            this.panel24 = new Panel();
            this.numericUpDownPower = new NumericUpDown();
            this.label35 = new Label();
            this.panel23 = new Panel();
            this.numericUpDownBrain = new NumericUpDown();
            this.label34 = new Label();
            this.panel22 = new Panel();
            this.numericUpDownPolitics = new NumericUpDown();
            this.label33 = new Label();
            this.panel21 = new Panel();
            this.numericUpDownCharm = new NumericUpDown();
            this.label32 = new Label();
            this.panel20 = new Panel();
            this.label31 = new Label();
            this.comboBoxRectionDev = new ComboBox();
            this.panel19 = new Panel();
            this.label30 = new Label();
            this.comboBoxPowerDev = new ComboBox();
            this.panel18 = new Panel();
            this.label29 = new Label();
            this.comboBoxBrainDev = new ComboBox();
            this.panel17 = new Panel();
            this.label28 = new Label();
            this.comboBoxPoliticsDev = new ComboBox();
            this.panel16 = new Panel();
            this.label27 = new Label();
            this.comboBoxCharmDev = new ComboBox();
            this.panel33 = new Panel();
            this.numericUpDownAbilityBatch = new NumericUpDown();
            this.buttonAbilityBatch = new Button();
            this.panel35 = new Panel();
            this.buttonAbilityGrowBatch = new Button();
            this.comboBoxAbilityGrowBatch = new ComboBox();
            this.flowLayoutGroupAdequate = new FlowLayoutGroup();
            this.panel15 = new Panel();
            this.comboBoxSpear = new ComboBox();
            this.label26 = new Label();
            this.panel14 = new Panel();
            this.comboBoxJi = new ComboBox();
            this.label25 = new Label();
            this.panel13 = new Panel();
            this.comboBoxBow = new ComboBox();
            this.label24 = new Label();
            this.panel12 = new Panel();
            this.comboBoxHorse = new ComboBox();
            this.label23 = new Label();
            this.panel11 = new Panel();
            this.comboBoxArm = new ComboBox();
            this.label22 = new Label();
            this.panel10 = new Panel();
            this.comboBoxShip = new ComboBox();
            this.label21 = new Label();
            this.panel30 = new Panel();
            this.buttonAdequateBatch = new Button();
            this.comboBoxAdequateBatch = new ComboBox();
            this.flowLayoutGroupBase = new FlowLayoutGroup();
            this.pictureBoxImage = new PictureBox();
            this.panel1 = new Panel();
            this.label56 = new Label();
            this.label54 = new Label();
            this.label46 = new Label();
            this.label44 = new Label();
            this.label41 = new Label();
            this.panelRadar = new Panel();
            this.numericUpDownAppear = new NumericUpDown();
            this.numericUpDownDeath = new NumericUpDown();
            this.numericUpDownBirth = new NumericUpDown();
            this.label37 = new Label();
            this.comboBoxOrigin = new ComboBox();
            this.textBoxOld = new TextBox();
            this.comboBoxDeathCause = new ComboBox();
            this.comboBoxSex = new ComboBox();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.textBoxNKana = new TextBox();
            this.textBoxKana = new TextBox();
            this.textBoxNickName = new TextBox();
            this.textBoxFirstName = new TextBox();
            this.textBoxLastName = new TextBox();
            this.groupBox1 = new GroupBox();
            this.numericUpDownGeneration = new NumericUpDown();
            this.comboBoxBrother2 = new ComboBox();
            this.comboBoxBrother1 = new ComboBox();
            this.label9 = new Label();
            this.comboBoxMate = new ComboBox();
            this.label8 = new Label();
            this.label7 = new Label();
            this.comboBoxMother = new ComboBox();
            this.label6 = new Label();
            this.comboBoxFather = new ComboBox();
            this.label5 = new Label();
            this.comboBoxFamily = new ComboBox();
            this.label1 = new Label();
            this.groupBox2 = new GroupBox();
            this.numericUpDownAffinity = new NumericUpDown();
            this.label55 = new Label();
            this.comboBoxFriend6 = new ComboBox();
            this.label11 = new Label();
            this.comboBoxHate5 = new ComboBox();
            this.comboBoxHate4 = new ComboBox();
            this.comboBoxHate3 = new ComboBox();
            this.comboBoxHate2 = new ComboBox();
            this.comboBoxHate1 = new ComboBox();
            this.label10 = new Label();
            this.comboBoxFriend5 = new ComboBox();
            this.comboBoxFriend4 = new ComboBox();
            this.comboBoxFriend3 = new ComboBox();
            this.comboBoxFriend2 = new ComboBox();
            this.comboBoxFriend1 = new ComboBox();
            this.label15 = new Label();
            this.listViewPerson = new ListView();
            this.columnHeaderName = new ColumnHeader();
            this.contextMenuStripList = new ContextMenuStrip(this.components);
            this.copyCToolStripMenuItem = new ToolStripMenuItem();
            this.pasteVToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.clearDToolStripMenuItem = new ToolStripMenuItem();
            this.tabPageList = new TabPage();
            this.dataGridView = new DataGridView();
            this.lastNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.firstNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.kanaDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.nickNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.nickKanaDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.faceNumberDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.sexDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.dataGridComboSexBindingSource = new BindingSource(this.components);
            this.birthOfYearDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.appearOfYearDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.deathOfYearDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.causeOfDeathDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.dataGridComboDeathCauseBindingSource = new BindingSource(this.components);
            this.originDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.dataGridComboStateBindingSource = new BindingSource(this.components);
            this.familyDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.dataGridComboPersonBindingSource = new BindingSource(this.components);
            this.fatherDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.motherDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.mateDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.brother2DataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.brother3DataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.generationDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.friend1DataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.friend2DataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.friend3DataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.friend4DataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.friend5DataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.hate1DataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.hate2DataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.hate3DataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.hate4DataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.hate5DataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.friend6DataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.affinityDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.spearDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.dataGridComboAdequateBindingSource = new BindingSource(this.components);
            this.jiDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.bowDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.horseDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.armDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.shipDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.rectionDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.powerDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.brainDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.politicsDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.charmDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.rectionGrowDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.dataGridComboGrowBindingSource = new BindingSource(this.components);
            this.powerGrowDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.brainGrowDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.politicsGrowDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.charmGrowDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.skillDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.dataGridComboSkillBindingSource = new BindingSource(this.components);
            this.wordWarDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.dataGridComboWordWarBindingSource = new BindingSource(this.components);
            this.frenzyDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            this.calmDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            this.ignoreDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            this.casuistryDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            this.shoutDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            this.bondsDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.dataGridComboBondsBindingSource = new BindingSource(this.components);
            this.ambitionDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.dataGridComboAmbitionBindingSource = new BindingSource(this.components);
            this.characterDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.dataGridComboCharacterBindingSource = new BindingSource(this.components);
            this.toneDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.dataGridComboToneBindingSource = new BindingSource(this.components);
            this.voiceDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.dataGridComboVoiceBindingSource = new BindingSource(this.components);
            this.warDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.dataGridComboWarBindingSource = new BindingSource(this.components);
            this.localDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.dataGridComboLocalBindingSource = new BindingSource(this.components);
            this.employDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.dataGridComboEmployBindingSource = new BindingSource(this.components);
            this.kanDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.dataGridComboKanBindingSource = new BindingSource(this.components);
            this.motion3DDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.dataGridCombo3DMotionBindingSource = new BindingSource(this.components);
            this.head3DDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.dataGridCombo3DHeadBindingSource = new BindingSource(this.components);
            this.face3DDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.dataGridCombo3DFaceBindingSource = new BindingSource(this.components);
            this.top3DDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.dataGridCombo3DTopBindingSource = new BindingSource(this.components);
            this.cloak3DDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.dataGridCombo3DCloakBindingSource = new BindingSource(this.components);
            this.arm3DDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.dataGridCombo3DArmBindingSource = new BindingSource(this.components);
            this.bottom3DDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.dataGridCombo3DBottomBindingSource = new BindingSource(this.components);
            this.back3DDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.dataGridCombo3DBackBindingSource = new BindingSource(this.components);
            this.right3DDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.dataGridCombo3DRightBindingSource = new BindingSource(this.components);
            this.horse3DDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            this.dataGridCombo3DHorseBindingSource = new BindingSource(this.components);
            this.historyDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.s11PersonBindingSource = new BindingSource(this.components);
            this.tabPageItem = new TabPage();
            this.flowLayoutGroupItem = new FlowLayoutGroup();
            this.pictureBoxItemImage = new PictureBox();
            this.panel44 = new Panel();
            this.textBoxItemDescription = new TextBox();
            this.comboBoxItemLocation = new ComboBox();
            this.comboBoxItemPerson = new ComboBox();
            this.comboBoxItemState = new ComboBox();
            this.numericUpDownItemValue = new NumericUpDown();
            this.comboBoxItemType = new ComboBox();
            this.label57 = new Label();
            this.textBoxItemKana = new TextBox();
            this.textBoxItemName = new TextBox();
            this.listViewItem = new ListView();
            this.columnHeaderItemName = new ColumnHeader();
            this.contextMenuStripItemList = new ContextMenuStrip(this.components);
            this.ICopyToolStripMenuItem = new ToolStripMenuItem();
            this.IPasteToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.IDeleteToolStripMenuItem = new ToolStripMenuItem();
            this.openFileDialog = new OpenFileDialog();
            this.toolTip = new ToolTip(this.components);
            this.saveFileDialog = new SaveFileDialog();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.menuStrip.SuspendLayout();
            this.contextMenuStripTree.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageDetail.SuspendLayout();
            this.flowLayoutGroup3DModel.SuspendLayout();
            this.panel42.SuspendLayout();
            this.panel41.SuspendLayout();
            this.panel40.SuspendLayout();
            this.panel39.SuspendLayout();
            this.panel38.SuspendLayout();
            this.panel37.SuspendLayout();
            this.panel36.SuspendLayout();
            this.panel34.SuspendLayout();
            this.panel32.SuspendLayout();
            this.panel31.SuspendLayout();
            this.panel43.SuspendLayout();
            this.flowLayoutGroupCharacter.SuspendLayout();
            this.panel29.SuspendLayout();
            this.panel28.SuspendLayout();
            this.panel27.SuspendLayout();
            this.panel26.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.flowLayoutGroupSkill.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.flowLayoutGroupAbility.SuspendLayout();
            this.panel25.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDownRection)).BeginInit();
            this.panel24.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDownPower)).BeginInit();
            this.panel23.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDownBrain)).BeginInit();
            this.panel22.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDownPolitics)).BeginInit();
            this.panel21.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDownCharm)).BeginInit();
            this.panel20.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel33.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDownAbilityBatch)).BeginInit();
            this.panel35.SuspendLayout();
            this.flowLayoutGroupAdequate.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel30.SuspendLayout();
            this.flowLayoutGroupBase.SuspendLayout();
            ((ISupportInitialize)(this.pictureBoxImage)).BeginInit();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDownAppear)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownDeath)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownBirth)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDownGeneration)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDownAffinity)).BeginInit();
            this.contextMenuStripList.SuspendLayout();
            this.tabPageList.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView)).BeginInit();
            ((ISupportInitialize)(this.dataGridComboSexBindingSource)).BeginInit();
            ((ISupportInitialize)(this.dataGridComboDeathCauseBindingSource)).BeginInit();
            ((ISupportInitialize)(this.dataGridComboStateBindingSource)).BeginInit();
            ((ISupportInitialize)(this.dataGridComboPersonBindingSource)).BeginInit();
            ((ISupportInitialize)(this.dataGridComboAdequateBindingSource)).BeginInit();
            ((ISupportInitialize)(this.dataGridComboGrowBindingSource)).BeginInit();
            ((ISupportInitialize)(this.dataGridComboSkillBindingSource)).BeginInit();
            ((ISupportInitialize)(this.dataGridComboWordWarBindingSource)).BeginInit();
            ((ISupportInitialize)(this.dataGridComboBondsBindingSource)).BeginInit();
            ((ISupportInitialize)(this.dataGridComboAmbitionBindingSource)).BeginInit();
            ((ISupportInitialize)(this.dataGridComboCharacterBindingSource)).BeginInit();
            ((ISupportInitialize)(this.dataGridComboToneBindingSource)).BeginInit();
            ((ISupportInitialize)(this.dataGridComboVoiceBindingSource)).BeginInit();
            ((ISupportInitialize)(this.dataGridComboWarBindingSource)).BeginInit();
            ((ISupportInitialize)(this.dataGridComboLocalBindingSource)).BeginInit();
            ((ISupportInitialize)(this.dataGridComboEmployBindingSource)).BeginInit();
            ((ISupportInitialize)(this.dataGridComboKanBindingSource)).BeginInit();
            ((ISupportInitialize)(this.dataGridCombo3DMotionBindingSource)).BeginInit();
            ((ISupportInitialize)(this.dataGridCombo3DHeadBindingSource)).BeginInit();
            ((ISupportInitialize)(this.dataGridCombo3DFaceBindingSource)).BeginInit();
            ((ISupportInitialize)(this.dataGridCombo3DTopBindingSource)).BeginInit();
            ((ISupportInitialize)(this.dataGridCombo3DCloakBindingSource)).BeginInit();
            ((ISupportInitialize)(this.dataGridCombo3DArmBindingSource)).BeginInit();
            ((ISupportInitialize)(this.dataGridCombo3DBottomBindingSource)).BeginInit();
            ((ISupportInitialize)(this.dataGridCombo3DBackBindingSource)).BeginInit();
            ((ISupportInitialize)(this.dataGridCombo3DRightBindingSource)).BeginInit();
            ((ISupportInitialize)(this.dataGridCombo3DHorseBindingSource)).BeginInit();
            ((ISupportInitialize)(this.s11PersonBindingSource)).BeginInit();
            this.tabPageItem.SuspendLayout();
            this.flowLayoutGroupItem.SuspendLayout();
            ((ISupportInitialize)(this.pictureBoxItemImage)).BeginInit();
            this.panel44.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDownItemValue)).BeginInit();
            this.contextMenuStripItemList.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new ToolStripItem[] {
            this.fileFToolStripMenuItem,
            this.viewVToolStripMenuItem,
            this.helpHToolStripMenuItem});
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Name = "menuStrip";
            // 
            // fileFToolStripMenuItem
            // 
            this.fileFToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.openOToolStripMenuItem,
            this.saveSToolStripMenuItem,
            this.saveAsAToolStripMenuItem,
            this.toolStripMenuItem2,
            this.exitXToolStripMenuItem});
            this.fileFToolStripMenuItem.Name = "fileFToolStripMenuItem";
            resources.ApplyResources(this.fileFToolStripMenuItem, "fileFToolStripMenuItem");
            this.fileFToolStripMenuItem.DropDownOpening += new EventHandler(this.fileFToolStripMenuItem_DropDownOpening);
            // 
            // openOToolStripMenuItem
            // 
            this.openOToolStripMenuItem.Name = "openOToolStripMenuItem";
            resources.ApplyResources(this.openOToolStripMenuItem, "openOToolStripMenuItem");
            this.openOToolStripMenuItem.Click += new EventHandler(this.openOToolStripMenuItem_Click);
            // 
            // saveSToolStripMenuItem
            // 
            this.saveSToolStripMenuItem.Name = "saveSToolStripMenuItem";
            resources.ApplyResources(this.saveSToolStripMenuItem, "saveSToolStripMenuItem");
            this.saveSToolStripMenuItem.Click += new EventHandler(this.saveSToolStripMenuItem_Click);
            // 
            // saveAsAToolStripMenuItem
            // 
            this.saveAsAToolStripMenuItem.Name = "saveAsAToolStripMenuItem";
            resources.ApplyResources(this.saveAsAToolStripMenuItem, "saveAsAToolStripMenuItem");
            this.saveAsAToolStripMenuItem.Click += new EventHandler(this.saveAsAToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // exitXToolStripMenuItem
            // 
            this.exitXToolStripMenuItem.Name = "exitXToolStripMenuItem";
            resources.ApplyResources(this.exitXToolStripMenuItem, "exitXToolStripMenuItem");
            this.exitXToolStripMenuItem.Click += new EventHandler(this.exitXToolStripMenuItem_Click);
            // 
            // viewVToolStripMenuItem
            // 
            this.viewVToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.eUDCEToolStripMenuItem});
            this.viewVToolStripMenuItem.Name = "viewVToolStripMenuItem";
            resources.ApplyResources(this.viewVToolStripMenuItem, "viewVToolStripMenuItem");
            // 
            // eUDCEToolStripMenuItem
            // 
            this.eUDCEToolStripMenuItem.Name = "eUDCEToolStripMenuItem";
            resources.ApplyResources(this.eUDCEToolStripMenuItem, "eUDCEToolStripMenuItem");
            this.eUDCEToolStripMenuItem.Click += new EventHandler(this.eUDCEToolStripMenuItem_Click);
            // 
            // helpHToolStripMenuItem
            // 
            this.helpHToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.versionVToolStripMenuItem});
            this.helpHToolStripMenuItem.Name = "helpHToolStripMenuItem";
            resources.ApplyResources(this.helpHToolStripMenuItem, "helpHToolStripMenuItem");
            // 
            // versionVToolStripMenuItem
            // 
            this.versionVToolStripMenuItem.Name = "versionVToolStripMenuItem";
            resources.ApplyResources(this.versionVToolStripMenuItem, "versionVToolStripMenuItem");
            this.versionVToolStripMenuItem.Click += new EventHandler(this.versionVToolStripMenuItem_Click);
            // 
            // statusStrip
            // 
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Items.AddRange(new ToolStripItem[] {
            this.toolStripStatusLabelFileName});
            this.statusStrip.Name = "statusStrip";
            // 
            // toolStripStatusLabelFileName
            // 
            this.toolStripStatusLabelFileName.Name = "toolStripStatusLabelFileName";
            resources.ApplyResources(this.toolStripStatusLabelFileName, "toolStripStatusLabelFileName");
            // 
            // treeViewGroup
            // 
            this.treeViewGroup.AllowDrop = true;
            this.treeViewGroup.ContextMenuStrip = this.contextMenuStripTree;
            this.treeViewGroup.DataBindings.Add(new Binding("Size", Properties.Settings.Default, "TreeViewSize", true, DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.treeViewGroup, "treeViewGroup");
            this.treeViewGroup.FullRowSelect = true;
            this.treeViewGroup.ImageList = this.imageListTree;
            this.treeViewGroup.LabelEdit = true;
            this.treeViewGroup.Name = "treeViewGroup";
            this.treeViewGroup.Size = Properties.Settings.Default.TreeViewSize;
            this.treeViewGroup.AfterLabelEdit += new NodeLabelEditEventHandler(this.treeViewGroup_AfterLabelEdit);
            this.treeViewGroup.DragDrop += new DragEventHandler(this.treeViewGroup_DragDrop);
            this.treeViewGroup.AfterSelect += new TreeViewEventHandler(this.treeViewGroup_AfterSelect);
            this.treeViewGroup.DragOver += new DragEventHandler(this.treeViewGroup_DragOver);
            // 
            // contextMenuStripTree
            // 
            this.contextMenuStripTree.Items.AddRange(new ToolStripItem[] {
            this.addAToolStripMenuItem,
            this.deleteDToolStripMenuItem});
            this.contextMenuStripTree.Name = "contextMenuStripTree";
            resources.ApplyResources(this.contextMenuStripTree, "contextMenuStripTree");
            // 
            // addAToolStripMenuItem
            // 
            this.addAToolStripMenuItem.Name = "addAToolStripMenuItem";
            resources.ApplyResources(this.addAToolStripMenuItem, "addAToolStripMenuItem");
            this.addAToolStripMenuItem.Click += new EventHandler(this.addAToolStripMenuItem_Click);
            // 
            // deleteDToolStripMenuItem
            // 
            this.deleteDToolStripMenuItem.Name = "deleteDToolStripMenuItem";
            resources.ApplyResources(this.deleteDToolStripMenuItem, "deleteDToolStripMenuItem");
            this.deleteDToolStripMenuItem.Click += new EventHandler(this.deleteDToolStripMenuItem_Click);
            // 
            // imageListTree
            // 
            this.imageListTree.ImageStream = ((ImageListStreamer)(resources.GetObject("imageListTree.ImageStream")));
            this.imageListTree.TransparentColor = Color.Transparent;
            this.imageListTree.Images.SetKeyName(0, "closedir.bmp");
            this.imageListTree.Images.SetKeyName(1, "opendir.bmp");
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.tabPageDetail);
            this.tabControl.Controls.Add(this.tabPageList);
            this.tabControl.Controls.Add(this.tabPageItem);
            this.tabControl.Multiline = true;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Selecting += new TabControlCancelEventHandler(this.tabControl_Selecting);
            // 
            // tabPageDetail
            // 
            resources.ApplyResources(this.tabPageDetail, "tabPageDetail");
            this.tabPageDetail.Controls.Add(this.textBoxHistory);
            this.tabPageDetail.Controls.Add(this.flowLayoutGroup3DModel);
            this.tabPageDetail.Controls.Add(this.flowLayoutGroupCharacter);
            this.tabPageDetail.Controls.Add(this.flowLayoutGroupSkill);
            this.tabPageDetail.Controls.Add(this.flowLayoutGroupAbility);
            this.tabPageDetail.Controls.Add(this.flowLayoutGroupAdequate);
            this.tabPageDetail.Controls.Add(this.flowLayoutGroupBase);
            this.tabPageDetail.Controls.Add(this.listViewPerson);
            this.tabPageDetail.Name = "tabPageDetail";
            this.tabPageDetail.UseVisualStyleBackColor = true;
            // 
            // textBoxHistory
            // 
            this.textBoxHistory.BackColor = SystemColors.ControlLightLight;
            this.textBoxHistory.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxHistory, "textBoxHistory");
            this.textBoxHistory.Name = "textBoxHistory";
            this.textBoxHistory.TextChanged += new EventHandler(this.textBoxHistory_TextChanged);
            // 
            // flowLayoutGroup3DModel
            // 
            resources.ApplyResources(this.flowLayoutGroup3DModel, "flowLayoutGroup3DModel");
            this.flowLayoutGroup3DModel.Controls.Add(this.panel42);
            this.flowLayoutGroup3DModel.Controls.Add(this.panel41);
            this.flowLayoutGroup3DModel.Controls.Add(this.panel40);
            this.flowLayoutGroup3DModel.Controls.Add(this.panel39);
            this.flowLayoutGroup3DModel.Controls.Add(this.panel38);
            this.flowLayoutGroup3DModel.Controls.Add(this.panel37);
            this.flowLayoutGroup3DModel.Controls.Add(this.panel36);
            this.flowLayoutGroup3DModel.Controls.Add(this.panel34);
            this.flowLayoutGroup3DModel.Controls.Add(this.panel32);
            this.flowLayoutGroup3DModel.Controls.Add(this.panel31);
            this.flowLayoutGroup3DModel.Controls.Add(this.panel43);
            this.flowLayoutGroup3DModel.Name = "flowLayoutGroup3DModel";
            // 
            // panel42
            // 
            this.panel42.Controls.Add(this.label53);
            this.panel42.Controls.Add(this.comboBox3DMotion);
            resources.ApplyResources(this.panel42, "panel42");
            this.panel42.Name = "panel42";
            // 
            // label53
            // 
            resources.ApplyResources(this.label53, "label53");
            this.label53.Name = "label53";
            // 
            // comboBox3DMotion
            // 
            this.comboBox3DMotion.BackColor = SystemColors.ControlLightLight;
            this.comboBox3DMotion.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox3DMotion, "comboBox3DMotion");
            this.comboBox3DMotion.ForeColor = SystemColors.WindowText;
            this.comboBox3DMotion.FormattingEnabled = true;
            this.comboBox3DMotion.Name = "comboBox3DMotion";
            this.comboBox3DMotion.SelectedIndexChanged += new EventHandler(this.comboBox3DMotion_SelectedIndexChanged);
            this.comboBox3DMotion.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // panel41
            // 
            this.panel41.Controls.Add(this.label52);
            this.panel41.Controls.Add(this.comboBox3DHead);
            resources.ApplyResources(this.panel41, "panel41");
            this.panel41.Name = "panel41";
            // 
            // label52
            // 
            resources.ApplyResources(this.label52, "label52");
            this.label52.Name = "label52";
            // 
            // comboBox3DHead
            // 
            this.comboBox3DHead.AutoCompleteMode = AutoCompleteMode.Append;
            this.comboBox3DHead.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBox3DHead.BackColor = SystemColors.ControlLightLight;
            this.comboBox3DHead.DropDownHeight = 362;
            resources.ApplyResources(this.comboBox3DHead, "comboBox3DHead");
            this.comboBox3DHead.ForeColor = SystemColors.WindowText;
            this.comboBox3DHead.FormattingEnabled = true;
            this.comboBox3DHead.Name = "comboBox3DHead";
            this.comboBox3DHead.SelectedIndexChanged += new EventHandler(this.comboBox3DHead_SelectedIndexChanged);
            this.comboBox3DHead.Leave += new EventHandler(this.comboBoxPerson_Leave);
            this.comboBox3DHead.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // panel40
            // 
            this.panel40.Controls.Add(this.label51);
            this.panel40.Controls.Add(this.comboBox3DFace);
            resources.ApplyResources(this.panel40, "panel40");
            this.panel40.Name = "panel40";
            // 
            // label51
            // 
            resources.ApplyResources(this.label51, "label51");
            this.label51.Name = "label51";
            // 
            // comboBox3DFace
            // 
            this.comboBox3DFace.AutoCompleteMode = AutoCompleteMode.Append;
            this.comboBox3DFace.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBox3DFace.BackColor = SystemColors.ControlLightLight;
            this.comboBox3DFace.DropDownHeight = 362;
            resources.ApplyResources(this.comboBox3DFace, "comboBox3DFace");
            this.comboBox3DFace.ForeColor = SystemColors.WindowText;
            this.comboBox3DFace.FormattingEnabled = true;
            this.comboBox3DFace.Name = "comboBox3DFace";
            this.comboBox3DFace.SelectedIndexChanged += new EventHandler(this.comboBox3DFace_SelectedIndexChanged);
            this.comboBox3DFace.Leave += new EventHandler(this.comboBoxPerson_Leave);
            this.comboBox3DFace.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // panel39
            // 
            this.panel39.Controls.Add(this.label50);
            this.panel39.Controls.Add(this.comboBox3DTop);
            resources.ApplyResources(this.panel39, "panel39");
            this.panel39.Name = "panel39";
            // 
            // label50
            // 
            resources.ApplyResources(this.label50, "label50");
            this.label50.Name = "label50";
            // 
            // comboBox3DTop
            // 
            this.comboBox3DTop.AutoCompleteMode = AutoCompleteMode.Append;
            this.comboBox3DTop.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBox3DTop.BackColor = SystemColors.ControlLightLight;
            this.comboBox3DTop.DropDownHeight = 362;
            resources.ApplyResources(this.comboBox3DTop, "comboBox3DTop");
            this.comboBox3DTop.ForeColor = SystemColors.WindowText;
            this.comboBox3DTop.FormattingEnabled = true;
            this.comboBox3DTop.Name = "comboBox3DTop";
            this.comboBox3DTop.SelectedIndexChanged += new EventHandler(this.comboBox3DTop_SelectedIndexChanged);
            this.comboBox3DTop.Leave += new EventHandler(this.comboBoxPerson_Leave);
            this.comboBox3DTop.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // panel38
            // 
            this.panel38.Controls.Add(this.label49);
            this.panel38.Controls.Add(this.comboBox3DCloak);
            resources.ApplyResources(this.panel38, "panel38");
            this.panel38.Name = "panel38";
            // 
            // label49
            // 
            resources.ApplyResources(this.label49, "label49");
            this.label49.Name = "label49";
            // 
            // comboBox3DCloak
            // 
            this.comboBox3DCloak.AutoCompleteMode = AutoCompleteMode.Append;
            this.comboBox3DCloak.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBox3DCloak.BackColor = SystemColors.ControlLightLight;
            this.comboBox3DCloak.DropDownHeight = 362;
            resources.ApplyResources(this.comboBox3DCloak, "comboBox3DCloak");
            this.comboBox3DCloak.ForeColor = SystemColors.WindowText;
            this.comboBox3DCloak.FormattingEnabled = true;
            this.comboBox3DCloak.Name = "comboBox3DCloak";
            this.comboBox3DCloak.SelectedIndexChanged += new EventHandler(this.comboBox3DCloak_SelectedIndexChanged);
            this.comboBox3DCloak.Leave += new EventHandler(this.comboBoxPerson_Leave);
            this.comboBox3DCloak.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // panel37
            // 
            this.panel37.Controls.Add(this.label48);
            this.panel37.Controls.Add(this.comboBox3DArm);
            resources.ApplyResources(this.panel37, "panel37");
            this.panel37.Name = "panel37";
            // 
            // label48
            // 
            resources.ApplyResources(this.label48, "label48");
            this.label48.Name = "label48";
            // 
            // comboBox3DArm
            // 
            this.comboBox3DArm.AutoCompleteMode = AutoCompleteMode.Append;
            this.comboBox3DArm.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBox3DArm.BackColor = SystemColors.ControlLightLight;
            this.comboBox3DArm.DropDownHeight = 362;
            resources.ApplyResources(this.comboBox3DArm, "comboBox3DArm");
            this.comboBox3DArm.ForeColor = SystemColors.WindowText;
            this.comboBox3DArm.FormattingEnabled = true;
            this.comboBox3DArm.Name = "comboBox3DArm";
            this.comboBox3DArm.SelectedIndexChanged += new EventHandler(this.comboBox3DArm_SelectedIndexChanged);
            this.comboBox3DArm.Leave += new EventHandler(this.comboBoxPerson_Leave);
            this.comboBox3DArm.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // panel36
            // 
            this.panel36.Controls.Add(this.label47);
            this.panel36.Controls.Add(this.comboBox3DBottom);
            resources.ApplyResources(this.panel36, "panel36");
            this.panel36.Name = "panel36";
            // 
            // label47
            // 
            resources.ApplyResources(this.label47, "label47");
            this.label47.Name = "label47";
            // 
            // comboBox3DBottom
            // 
            this.comboBox3DBottom.AutoCompleteMode = AutoCompleteMode.Append;
            this.comboBox3DBottom.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBox3DBottom.BackColor = SystemColors.ControlLightLight;
            this.comboBox3DBottom.DropDownHeight = 362;
            resources.ApplyResources(this.comboBox3DBottom, "comboBox3DBottom");
            this.comboBox3DBottom.ForeColor = SystemColors.WindowText;
            this.comboBox3DBottom.FormattingEnabled = true;
            this.comboBox3DBottom.Name = "comboBox3DBottom";
            this.comboBox3DBottom.SelectedIndexChanged += new EventHandler(this.comboBox3DBottom_SelectedIndexChanged);
            this.comboBox3DBottom.Leave += new EventHandler(this.comboBoxPerson_Leave);
            this.comboBox3DBottom.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // panel34
            // 
            this.panel34.Controls.Add(this.label45);
            this.panel34.Controls.Add(this.comboBox3DBack);
            resources.ApplyResources(this.panel34, "panel34");
            this.panel34.Name = "panel34";
            // 
            // label45
            // 
            resources.ApplyResources(this.label45, "label45");
            this.label45.Name = "label45";
            // 
            // comboBox3DBack
            // 
            this.comboBox3DBack.AutoCompleteMode = AutoCompleteMode.Append;
            this.comboBox3DBack.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBox3DBack.BackColor = SystemColors.ControlLightLight;
            this.comboBox3DBack.DropDownHeight = 362;
            resources.ApplyResources(this.comboBox3DBack, "comboBox3DBack");
            this.comboBox3DBack.ForeColor = SystemColors.WindowText;
            this.comboBox3DBack.FormattingEnabled = true;
            this.comboBox3DBack.Name = "comboBox3DBack";
            this.comboBox3DBack.SelectedIndexChanged += new EventHandler(this.comboBox3DBack_SelectedIndexChanged);
            this.comboBox3DBack.Leave += new EventHandler(this.comboBoxPerson_Leave);
            this.comboBox3DBack.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // panel32
            // 
            this.panel32.Controls.Add(this.label43);
            this.panel32.Controls.Add(this.comboBox3DRight);
            resources.ApplyResources(this.panel32, "panel32");
            this.panel32.Name = "panel32";
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            // 
            // comboBox3DRight
            // 
            this.comboBox3DRight.BackColor = SystemColors.ControlLightLight;
            this.comboBox3DRight.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox3DRight, "comboBox3DRight");
            this.comboBox3DRight.ForeColor = SystemColors.WindowText;
            this.comboBox3DRight.FormattingEnabled = true;
            this.comboBox3DRight.Name = "comboBox3DRight";
            this.comboBox3DRight.SelectedIndexChanged += new EventHandler(this.comboBox3DRight_SelectedIndexChanged);
            this.comboBox3DRight.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // panel31
            // 
            this.panel31.Controls.Add(this.label42);
            this.panel31.Controls.Add(this.comboBox3DHorse);
            resources.ApplyResources(this.panel31, "panel31");
            this.panel31.Name = "panel31";
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            // 
            // comboBox3DHorse
            // 
            this.comboBox3DHorse.BackColor = SystemColors.ControlLightLight;
            this.comboBox3DHorse.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox3DHorse, "comboBox3DHorse");
            this.comboBox3DHorse.ForeColor = SystemColors.WindowText;
            this.comboBox3DHorse.FormattingEnabled = true;
            this.comboBox3DHorse.Name = "comboBox3DHorse";
            this.comboBox3DHorse.SelectedIndexChanged += new EventHandler(this.comboBox3DHorse_SelectedIndexChanged);
            this.comboBox3DHorse.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // panel43
            // 
            this.panel43.Controls.Add(this.button3DBatch);
            this.panel43.Controls.Add(this.comboBox3DBatch);
            resources.ApplyResources(this.panel43, "panel43");
            this.panel43.Name = "panel43";
            // 
            // button3DBatch
            // 
            resources.ApplyResources(this.button3DBatch, "button3DBatch");
            this.button3DBatch.Name = "button3DBatch";
            this.button3DBatch.UseVisualStyleBackColor = true;
            this.button3DBatch.Click += new EventHandler(this.button3DBatch_Click);
            this.button3DBatch.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // comboBox3DBatch
            // 
            this.comboBox3DBatch.BackColor = SystemColors.ControlLightLight;
            this.comboBox3DBatch.DropDownHeight = 362;
            this.comboBox3DBatch.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox3DBatch, "comboBox3DBatch");
            this.comboBox3DBatch.ForeColor = SystemColors.WindowText;
            this.comboBox3DBatch.FormattingEnabled = true;
            this.comboBox3DBatch.Name = "comboBox3DBatch";
            this.comboBox3DBatch.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // flowLayoutGroupCharacter
            // 
            resources.ApplyResources(this.flowLayoutGroupCharacter, "flowLayoutGroupCharacter");
            this.flowLayoutGroupCharacter.Controls.Add(this.panel29);
            this.flowLayoutGroupCharacter.Controls.Add(this.panel28);
            this.flowLayoutGroupCharacter.Controls.Add(this.panel27);
            this.flowLayoutGroupCharacter.Controls.Add(this.panel26);
            this.flowLayoutGroupCharacter.Controls.Add(this.panel9);
            this.flowLayoutGroupCharacter.Controls.Add(this.panel8);
            this.flowLayoutGroupCharacter.Controls.Add(this.panel7);
            this.flowLayoutGroupCharacter.Controls.Add(this.panel6);
            this.flowLayoutGroupCharacter.Controls.Add(this.panel5);
            this.flowLayoutGroupCharacter.Name = "flowLayoutGroupCharacter";
            // 
            // panel29
            // 
            this.panel29.Controls.Add(this.label40);
            this.panel29.Controls.Add(this.comboBoxBonds);
            resources.ApplyResources(this.panel29, "panel29");
            this.panel29.Name = "panel29";
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            // 
            // comboBoxBonds
            // 
            this.comboBoxBonds.BackColor = SystemColors.ControlLightLight;
            this.comboBoxBonds.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxBonds, "comboBoxBonds");
            this.comboBoxBonds.ForeColor = SystemColors.WindowText;
            this.comboBoxBonds.FormattingEnabled = true;
            this.comboBoxBonds.Name = "comboBoxBonds";
            this.comboBoxBonds.SelectedIndexChanged += new EventHandler(this.comboBoxBonds_SelectedIndexChanged);
            this.comboBoxBonds.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // panel28
            // 
            this.panel28.Controls.Add(this.label39);
            this.panel28.Controls.Add(this.comboBoxAmbition);
            resources.ApplyResources(this.panel28, "panel28");
            this.panel28.Name = "panel28";
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // comboBoxAmbition
            // 
            this.comboBoxAmbition.BackColor = SystemColors.ControlLightLight;
            this.comboBoxAmbition.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxAmbition, "comboBoxAmbition");
            this.comboBoxAmbition.ForeColor = SystemColors.WindowText;
            this.comboBoxAmbition.FormattingEnabled = true;
            this.comboBoxAmbition.Name = "comboBoxAmbition";
            this.comboBoxAmbition.SelectedIndexChanged += new EventHandler(this.comboBoxAmbition_SelectedIndexChanged);
            this.comboBoxAmbition.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // panel27
            // 
            this.panel27.Controls.Add(this.label38);
            this.panel27.Controls.Add(this.comboBoxCharacter);
            resources.ApplyResources(this.panel27, "panel27");
            this.panel27.Name = "panel27";
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // comboBoxCharacter
            // 
            this.comboBoxCharacter.BackColor = SystemColors.ControlLightLight;
            this.comboBoxCharacter.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxCharacter, "comboBoxCharacter");
            this.comboBoxCharacter.ForeColor = SystemColors.WindowText;
            this.comboBoxCharacter.FormattingEnabled = true;
            this.comboBoxCharacter.Name = "comboBoxCharacter";
            this.comboBoxCharacter.SelectedIndexChanged += new EventHandler(this.comboBoxCharacter_SelectedIndexChanged);
            this.comboBoxCharacter.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // panel26
            // 
            this.panel26.Controls.Add(this.label20);
            this.panel26.Controls.Add(this.comboBoxTone);
            resources.ApplyResources(this.panel26, "panel26");
            this.panel26.Name = "panel26";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // comboBoxTone
            // 
            this.comboBoxTone.BackColor = SystemColors.ControlLightLight;
            this.comboBoxTone.DropDownHeight = 224;
            this.comboBoxTone.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxTone, "comboBoxTone");
            this.comboBoxTone.ForeColor = SystemColors.WindowText;
            this.comboBoxTone.FormattingEnabled = true;
            this.comboBoxTone.Name = "comboBoxTone";
            this.comboBoxTone.SelectedIndexChanged += new EventHandler(this.comboBoxTone_SelectedIndexChanged);
            this.comboBoxTone.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.label19);
            this.panel9.Controls.Add(this.comboBoxVoice);
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Name = "panel9";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // comboBoxVoice
            // 
            this.comboBoxVoice.BackColor = SystemColors.ControlLightLight;
            this.comboBoxVoice.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxVoice, "comboBoxVoice");
            this.comboBoxVoice.ForeColor = SystemColors.WindowText;
            this.comboBoxVoice.FormattingEnabled = true;
            this.comboBoxVoice.Name = "comboBoxVoice";
            this.comboBoxVoice.SelectedIndexChanged += new EventHandler(this.comboBoxVoice_SelectedIndexChanged);
            this.comboBoxVoice.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.label18);
            this.panel8.Controls.Add(this.comboBoxWar);
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // comboBoxWar
            // 
            this.comboBoxWar.BackColor = SystemColors.ControlLightLight;
            this.comboBoxWar.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxWar, "comboBoxWar");
            this.comboBoxWar.ForeColor = SystemColors.WindowText;
            this.comboBoxWar.FormattingEnabled = true;
            this.comboBoxWar.Name = "comboBoxWar";
            this.comboBoxWar.SelectedIndexChanged += new EventHandler(this.comboBoxWar_SelectedIndexChanged);
            this.comboBoxWar.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.label17);
            this.panel7.Controls.Add(this.comboBoxLocal);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // comboBoxLocal
            // 
            this.comboBoxLocal.BackColor = SystemColors.ControlLightLight;
            this.comboBoxLocal.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxLocal, "comboBoxLocal");
            this.comboBoxLocal.ForeColor = SystemColors.WindowText;
            this.comboBoxLocal.FormattingEnabled = true;
            this.comboBoxLocal.Name = "comboBoxLocal";
            this.comboBoxLocal.SelectedIndexChanged += new EventHandler(this.comboBoxLocal_SelectedIndexChanged);
            this.comboBoxLocal.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label16);
            this.panel6.Controls.Add(this.comboBoxEmploy);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // comboBoxEmploy
            // 
            this.comboBoxEmploy.BackColor = SystemColors.ControlLightLight;
            this.comboBoxEmploy.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxEmploy, "comboBoxEmploy");
            this.comboBoxEmploy.ForeColor = SystemColors.WindowText;
            this.comboBoxEmploy.FormattingEnabled = true;
            this.comboBoxEmploy.Name = "comboBoxEmploy";
            this.comboBoxEmploy.SelectedIndexChanged += new EventHandler(this.comboBoxEmploy_SelectedIndexChanged);
            this.comboBoxEmploy.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label13);
            this.panel5.Controls.Add(this.comboBoxKan);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // comboBoxKan
            // 
            this.comboBoxKan.BackColor = SystemColors.ControlLightLight;
            this.comboBoxKan.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxKan, "comboBoxKan");
            this.comboBoxKan.ForeColor = SystemColors.WindowText;
            this.comboBoxKan.FormattingEnabled = true;
            this.comboBoxKan.Name = "comboBoxKan";
            this.comboBoxKan.SelectedIndexChanged += new EventHandler(this.comboBoxKan_SelectedIndexChanged);
            this.comboBoxKan.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // flowLayoutGroupSkill
            // 
            resources.ApplyResources(this.flowLayoutGroupSkill, "flowLayoutGroupSkill");
            this.flowLayoutGroupSkill.Controls.Add(this.panel2);
            this.flowLayoutGroupSkill.Controls.Add(this.panel4);
            this.flowLayoutGroupSkill.Controls.Add(this.panel3);
            this.flowLayoutGroupSkill.Name = "flowLayoutGroupSkill";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.comboBoxSkill);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // comboBoxSkill
            // 
            this.comboBoxSkill.AutoCompleteMode = AutoCompleteMode.Append;
            this.comboBoxSkill.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxSkill.BackColor = SystemColors.ControlLightLight;
            this.comboBoxSkill.DropDownHeight = 362;
            resources.ApplyResources(this.comboBoxSkill, "comboBoxSkill");
            this.comboBoxSkill.ForeColor = SystemColors.WindowText;
            this.comboBoxSkill.FormattingEnabled = true;
            this.comboBoxSkill.Name = "comboBoxSkill";
            this.comboBoxSkill.SelectedIndexChanged += new EventHandler(this.comboBoxSkill_SelectedIndexChanged);
            this.comboBoxSkill.Leave += new EventHandler(this.comboBoxPerson_Leave);
            this.comboBoxSkill.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label14);
            this.panel4.Controls.Add(this.comboBoxStrongWordWar);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // comboBoxStrongWordWar
            // 
            this.comboBoxStrongWordWar.BackColor = SystemColors.ControlLightLight;
            this.comboBoxStrongWordWar.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxStrongWordWar, "comboBoxStrongWordWar");
            this.comboBoxStrongWordWar.ForeColor = SystemColors.WindowText;
            this.comboBoxStrongWordWar.FormattingEnabled = true;
            this.comboBoxStrongWordWar.Name = "comboBoxStrongWordWar";
            this.comboBoxStrongWordWar.SelectedIndexChanged += new EventHandler(this.comboBoxStrongWordWar_SelectedIndexChanged);
            this.comboBoxStrongWordWar.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.checkBoxShout);
            this.panel3.Controls.Add(this.checkBoxCasuistry);
            this.panel3.Controls.Add(this.checkBoxIgnore);
            this.panel3.Controls.Add(this.checkBoxCalm);
            this.panel3.Controls.Add(this.checkBoxFrenzy);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // checkBoxShout
            // 
            resources.ApplyResources(this.checkBoxShout, "checkBoxShout");
            this.checkBoxShout.Name = "checkBoxShout";
            this.checkBoxShout.UseVisualStyleBackColor = true;
            this.checkBoxShout.CheckedChanged += new EventHandler(this.checkBoxShout_CheckedChanged);
            this.checkBoxShout.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // checkBoxCasuistry
            // 
            resources.ApplyResources(this.checkBoxCasuistry, "checkBoxCasuistry");
            this.checkBoxCasuistry.Name = "checkBoxCasuistry";
            this.checkBoxCasuistry.UseVisualStyleBackColor = true;
            this.checkBoxCasuistry.CheckedChanged += new EventHandler(this.checkBoxCasuistry_CheckedChanged);
            this.checkBoxCasuistry.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // checkBoxIgnore
            // 
            resources.ApplyResources(this.checkBoxIgnore, "checkBoxIgnore");
            this.checkBoxIgnore.Name = "checkBoxIgnore";
            this.checkBoxIgnore.UseVisualStyleBackColor = true;
            this.checkBoxIgnore.CheckedChanged += new EventHandler(this.checkBoxIgnore_CheckedChanged);
            this.checkBoxIgnore.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // checkBoxCalm
            // 
            resources.ApplyResources(this.checkBoxCalm, "checkBoxCalm");
            this.checkBoxCalm.Name = "checkBoxCalm";
            this.checkBoxCalm.UseVisualStyleBackColor = true;
            this.checkBoxCalm.CheckedChanged += new EventHandler(this.checkBoxCalm_CheckedChanged);
            this.checkBoxCalm.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // checkBoxFrenzy
            // 
            resources.ApplyResources(this.checkBoxFrenzy, "checkBoxFrenzy");
            this.checkBoxFrenzy.Name = "checkBoxFrenzy";
            this.checkBoxFrenzy.UseVisualStyleBackColor = true;
            this.checkBoxFrenzy.CheckedChanged += new EventHandler(this.checkBoxFrenzy_CheckedChanged);
            this.checkBoxFrenzy.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // flowLayoutGroupAbility
            // 
            resources.ApplyResources(this.flowLayoutGroupAbility, "flowLayoutGroupAbility");
            this.flowLayoutGroupAbility.Controls.Add(this.panel25);
            this.flowLayoutGroupAbility.Controls.Add(this.panel24);
            this.flowLayoutGroupAbility.Controls.Add(this.panel23);
            this.flowLayoutGroupAbility.Controls.Add(this.panel22);
            this.flowLayoutGroupAbility.Controls.Add(this.panel21);
            this.flowLayoutGroupAbility.Controls.Add(this.panel20);
            this.flowLayoutGroupAbility.Controls.Add(this.panel19);
            this.flowLayoutGroupAbility.Controls.Add(this.panel18);
            this.flowLayoutGroupAbility.Controls.Add(this.panel17);
            this.flowLayoutGroupAbility.Controls.Add(this.panel16);
            this.flowLayoutGroupAbility.Controls.Add(this.panel33);
            this.flowLayoutGroupAbility.Controls.Add(this.panel35);
            this.flowLayoutGroupAbility.Name = "flowLayoutGroupAbility";
            // 
            // panel25
            // 
            this.panel25.Controls.Add(this.numericUpDownRection);
            this.panel25.Controls.Add(this.label36);
            resources.ApplyResources(this.panel25, "panel25");
            this.panel25.Name = "panel25";
            // 
            // numericUpDownRection
            // 
            this.numericUpDownRection.BackColor = SystemColors.ControlLightLight;
            this.numericUpDownRection.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.numericUpDownRection, "numericUpDownRection");
            this.numericUpDownRection.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDownRection.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownRection.Name = "numericUpDownRection";
            this.toolTip.SetToolTip(this.numericUpDownRection, resources.GetString("numericUpDownRection.ToolTip"));
            this.numericUpDownRection.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownRection.ValueChanged += new EventHandler(this.numericUpDownRection_ValueChanged);
            this.numericUpDownRection.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // panel24
            // 
            this.panel24.Controls.Add(this.numericUpDownPower);
            this.panel24.Controls.Add(this.label35);
            resources.ApplyResources(this.panel24, "panel24");
            this.panel24.Name = "panel24";
            // 
            // numericUpDownPower
            // 
            this.numericUpDownPower.BackColor = SystemColors.ControlLightLight;
            this.numericUpDownPower.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.numericUpDownPower, "numericUpDownPower");
            this.numericUpDownPower.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDownPower.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownPower.Name = "numericUpDownPower";
            this.toolTip.SetToolTip(this.numericUpDownPower, resources.GetString("numericUpDownPower.ToolTip"));
            this.numericUpDownPower.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownPower.ValueChanged += new EventHandler(this.numericUpDownPower_ValueChanged);
            this.numericUpDownPower.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // panel23
            // 
            this.panel23.Controls.Add(this.numericUpDownBrain);
            this.panel23.Controls.Add(this.label34);
            resources.ApplyResources(this.panel23, "panel23");
            this.panel23.Name = "panel23";
            // 
            // numericUpDownBrain
            // 
            this.numericUpDownBrain.BackColor = SystemColors.ControlLightLight;
            this.numericUpDownBrain.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.numericUpDownBrain, "numericUpDownBrain");
            this.numericUpDownBrain.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDownBrain.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownBrain.Name = "numericUpDownBrain";
            this.toolTip.SetToolTip(this.numericUpDownBrain, resources.GetString("numericUpDownBrain.ToolTip"));
            this.numericUpDownBrain.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownBrain.ValueChanged += new EventHandler(this.numericUpDownBrain_ValueChanged);
            this.numericUpDownBrain.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // panel22
            // 
            this.panel22.Controls.Add(this.numericUpDownPolitics);
            this.panel22.Controls.Add(this.label33);
            resources.ApplyResources(this.panel22, "panel22");
            this.panel22.Name = "panel22";
            // 
            // numericUpDownPolitics
            // 
            this.numericUpDownPolitics.BackColor = SystemColors.ControlLightLight;
            this.numericUpDownPolitics.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.numericUpDownPolitics, "numericUpDownPolitics");
            this.numericUpDownPolitics.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDownPolitics.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownPolitics.Name = "numericUpDownPolitics";
            this.toolTip.SetToolTip(this.numericUpDownPolitics, resources.GetString("numericUpDownPolitics.ToolTip"));
            this.numericUpDownPolitics.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownPolitics.ValueChanged += new EventHandler(this.numericUpDownPolitics_ValueChanged);
            this.numericUpDownPolitics.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // panel21
            // 
            this.panel21.Controls.Add(this.numericUpDownCharm);
            this.panel21.Controls.Add(this.label32);
            this.flowLayoutGroupAbility.SetFlowBreak(this.panel21, true);
            resources.ApplyResources(this.panel21, "panel21");
            this.panel21.Name = "panel21";
            // 
            // numericUpDownCharm
            // 
            this.numericUpDownCharm.BackColor = SystemColors.ControlLightLight;
            this.numericUpDownCharm.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.numericUpDownCharm, "numericUpDownCharm");
            this.numericUpDownCharm.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDownCharm.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownCharm.Name = "numericUpDownCharm";
            this.toolTip.SetToolTip(this.numericUpDownCharm, resources.GetString("numericUpDownCharm.ToolTip"));
            this.numericUpDownCharm.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownCharm.ValueChanged += new EventHandler(this.numericUpDownCharm_ValueChanged);
            this.numericUpDownCharm.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // panel20
            // 
            this.panel20.Controls.Add(this.label31);
            this.panel20.Controls.Add(this.comboBoxRectionDev);
            resources.ApplyResources(this.panel20, "panel20");
            this.panel20.Name = "panel20";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // comboBoxRectionDev
            // 
            this.comboBoxRectionDev.BackColor = SystemColors.ControlLightLight;
            this.comboBoxRectionDev.DropDownHeight = 196;
            this.comboBoxRectionDev.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxRectionDev, "comboBoxRectionDev");
            this.comboBoxRectionDev.ForeColor = SystemColors.WindowText;
            this.comboBoxRectionDev.FormattingEnabled = true;
            this.comboBoxRectionDev.Name = "comboBoxRectionDev";
            this.comboBoxRectionDev.SelectedIndexChanged += new EventHandler(this.comboBoxRectionDev_SelectedIndexChanged);
            this.comboBoxRectionDev.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.label30);
            this.panel19.Controls.Add(this.comboBoxPowerDev);
            resources.ApplyResources(this.panel19, "panel19");
            this.panel19.Name = "panel19";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // comboBoxPowerDev
            // 
            this.comboBoxPowerDev.BackColor = SystemColors.ControlLightLight;
            this.comboBoxPowerDev.DropDownHeight = 196;
            this.comboBoxPowerDev.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxPowerDev, "comboBoxPowerDev");
            this.comboBoxPowerDev.ForeColor = SystemColors.WindowText;
            this.comboBoxPowerDev.FormattingEnabled = true;
            this.comboBoxPowerDev.Name = "comboBoxPowerDev";
            this.comboBoxPowerDev.SelectedIndexChanged += new EventHandler(this.comboBoxPowerDev_SelectedIndexChanged);
            this.comboBoxPowerDev.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.label29);
            this.panel18.Controls.Add(this.comboBoxBrainDev);
            resources.ApplyResources(this.panel18, "panel18");
            this.panel18.Name = "panel18";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // comboBoxBrainDev
            // 
            this.comboBoxBrainDev.BackColor = SystemColors.ControlLightLight;
            this.comboBoxBrainDev.DropDownHeight = 196;
            this.comboBoxBrainDev.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxBrainDev, "comboBoxBrainDev");
            this.comboBoxBrainDev.ForeColor = SystemColors.WindowText;
            this.comboBoxBrainDev.FormattingEnabled = true;
            this.comboBoxBrainDev.Name = "comboBoxBrainDev";
            this.comboBoxBrainDev.SelectedIndexChanged += new EventHandler(this.comboBoxBrainDev_SelectedIndexChanged);
            this.comboBoxBrainDev.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.label28);
            this.panel17.Controls.Add(this.comboBoxPoliticsDev);
            resources.ApplyResources(this.panel17, "panel17");
            this.panel17.Name = "panel17";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // comboBoxPoliticsDev
            // 
            this.comboBoxPoliticsDev.BackColor = SystemColors.ControlLightLight;
            this.comboBoxPoliticsDev.DropDownHeight = 196;
            this.comboBoxPoliticsDev.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxPoliticsDev, "comboBoxPoliticsDev");
            this.comboBoxPoliticsDev.ForeColor = SystemColors.WindowText;
            this.comboBoxPoliticsDev.FormattingEnabled = true;
            this.comboBoxPoliticsDev.Name = "comboBoxPoliticsDev";
            this.comboBoxPoliticsDev.SelectedIndexChanged += new EventHandler(this.comboBoxPoliticsDev_SelectedIndexChanged);
            this.comboBoxPoliticsDev.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.label27);
            this.panel16.Controls.Add(this.comboBoxCharmDev);
            resources.ApplyResources(this.panel16, "panel16");
            this.panel16.Name = "panel16";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // comboBoxCharmDev
            // 
            this.comboBoxCharmDev.BackColor = SystemColors.ControlLightLight;
            this.comboBoxCharmDev.DropDownHeight = 196;
            this.comboBoxCharmDev.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxCharmDev, "comboBoxCharmDev");
            this.comboBoxCharmDev.ForeColor = SystemColors.WindowText;
            this.comboBoxCharmDev.FormattingEnabled = true;
            this.comboBoxCharmDev.Name = "comboBoxCharmDev";
            this.comboBoxCharmDev.SelectedIndexChanged += new EventHandler(this.comboBoxCharmDev_SelectedIndexChanged);
            this.comboBoxCharmDev.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // panel33
            // 
            this.panel33.Controls.Add(this.numericUpDownAbilityBatch);
            this.panel33.Controls.Add(this.buttonAbilityBatch);
            resources.ApplyResources(this.panel33, "panel33");
            this.panel33.Name = "panel33";
            // 
            // numericUpDownAbilityBatch
            // 
            this.numericUpDownAbilityBatch.BackColor = SystemColors.ControlLightLight;
            this.numericUpDownAbilityBatch.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.numericUpDownAbilityBatch, "numericUpDownAbilityBatch");
            this.numericUpDownAbilityBatch.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDownAbilityBatch.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownAbilityBatch.Name = "numericUpDownAbilityBatch";
            this.toolTip.SetToolTip(this.numericUpDownAbilityBatch, resources.GetString("numericUpDownAbilityBatch.ToolTip"));
            this.numericUpDownAbilityBatch.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownAbilityBatch.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // buttonAbilityBatch
            // 
            resources.ApplyResources(this.buttonAbilityBatch, "buttonAbilityBatch");
            this.buttonAbilityBatch.Name = "buttonAbilityBatch";
            this.buttonAbilityBatch.UseVisualStyleBackColor = true;
            this.buttonAbilityBatch.Click += new EventHandler(this.buttonAbilityBatch_Click);
            this.buttonAbilityBatch.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // panel35
            // 
            this.panel35.Controls.Add(this.buttonAbilityGrowBatch);
            this.panel35.Controls.Add(this.comboBoxAbilityGrowBatch);
            resources.ApplyResources(this.panel35, "panel35");
            this.panel35.Name = "panel35";
            // 
            // buttonAbilityGrowBatch
            // 
            resources.ApplyResources(this.buttonAbilityGrowBatch, "buttonAbilityGrowBatch");
            this.buttonAbilityGrowBatch.Name = "buttonAbilityGrowBatch";
            this.buttonAbilityGrowBatch.UseVisualStyleBackColor = true;
            this.buttonAbilityGrowBatch.Click += new EventHandler(this.buttonAbilityGrowBatch_Click);
            this.buttonAbilityGrowBatch.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // comboBoxAbilityGrowBatch
            // 
            this.comboBoxAbilityGrowBatch.BackColor = SystemColors.ControlLightLight;
            this.comboBoxAbilityGrowBatch.DropDownHeight = 196;
            this.comboBoxAbilityGrowBatch.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxAbilityGrowBatch, "comboBoxAbilityGrowBatch");
            this.comboBoxAbilityGrowBatch.ForeColor = SystemColors.WindowText;
            this.comboBoxAbilityGrowBatch.FormattingEnabled = true;
            this.comboBoxAbilityGrowBatch.Name = "comboBoxAbilityGrowBatch";
            this.comboBoxAbilityGrowBatch.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // flowLayoutGroupAdequate
            // 
            resources.ApplyResources(this.flowLayoutGroupAdequate, "flowLayoutGroupAdequate");
            this.flowLayoutGroupAdequate.Controls.Add(this.panel15);
            this.flowLayoutGroupAdequate.Controls.Add(this.panel14);
            this.flowLayoutGroupAdequate.Controls.Add(this.panel13);
            this.flowLayoutGroupAdequate.Controls.Add(this.panel12);
            this.flowLayoutGroupAdequate.Controls.Add(this.panel11);
            this.flowLayoutGroupAdequate.Controls.Add(this.panel10);
            this.flowLayoutGroupAdequate.Controls.Add(this.panel30);
            this.flowLayoutGroupAdequate.Name = "flowLayoutGroupAdequate";
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.comboBoxSpear);
            this.panel15.Controls.Add(this.label26);
            resources.ApplyResources(this.panel15, "panel15");
            this.panel15.Name = "panel15";
            // 
            // comboBoxSpear
            // 
            this.comboBoxSpear.BackColor = SystemColors.ControlLightLight;
            this.comboBoxSpear.DropDownHeight = 196;
            this.comboBoxSpear.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxSpear, "comboBoxSpear");
            this.comboBoxSpear.ForeColor = SystemColors.WindowText;
            this.comboBoxSpear.FormattingEnabled = true;
            this.comboBoxSpear.Name = "comboBoxSpear";
            this.comboBoxSpear.SelectedIndexChanged += new EventHandler(this.comboBoxSpear_SelectedIndexChanged);
            this.comboBoxSpear.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.comboBoxJi);
            this.panel14.Controls.Add(this.label25);
            resources.ApplyResources(this.panel14, "panel14");
            this.panel14.Name = "panel14";
            // 
            // comboBoxJi
            // 
            this.comboBoxJi.BackColor = SystemColors.ControlLightLight;
            this.comboBoxJi.DropDownHeight = 196;
            this.comboBoxJi.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxJi, "comboBoxJi");
            this.comboBoxJi.ForeColor = SystemColors.WindowText;
            this.comboBoxJi.FormattingEnabled = true;
            this.comboBoxJi.Name = "comboBoxJi";
            this.comboBoxJi.SelectedIndexChanged += new EventHandler(this.comboBoxJi_SelectedIndexChanged);
            this.comboBoxJi.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.comboBoxBow);
            this.panel13.Controls.Add(this.label24);
            resources.ApplyResources(this.panel13, "panel13");
            this.panel13.Name = "panel13";
            // 
            // comboBoxBow
            // 
            this.comboBoxBow.BackColor = SystemColors.ControlLightLight;
            this.comboBoxBow.DropDownHeight = 196;
            this.comboBoxBow.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxBow, "comboBoxBow");
            this.comboBoxBow.ForeColor = SystemColors.WindowText;
            this.comboBoxBow.FormattingEnabled = true;
            this.comboBoxBow.Name = "comboBoxBow";
            this.comboBoxBow.SelectedIndexChanged += new EventHandler(this.comboBoxBow_SelectedIndexChanged);
            this.comboBoxBow.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.comboBoxHorse);
            this.panel12.Controls.Add(this.label23);
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.Name = "panel12";
            // 
            // comboBoxHorse
            // 
            this.comboBoxHorse.BackColor = SystemColors.ControlLightLight;
            this.comboBoxHorse.DropDownHeight = 196;
            this.comboBoxHorse.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxHorse, "comboBoxHorse");
            this.comboBoxHorse.ForeColor = SystemColors.WindowText;
            this.comboBoxHorse.FormattingEnabled = true;
            this.comboBoxHorse.Name = "comboBoxHorse";
            this.comboBoxHorse.SelectedIndexChanged += new EventHandler(this.comboBoxHorse_SelectedIndexChanged);
            this.comboBoxHorse.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.comboBoxArm);
            this.panel11.Controls.Add(this.label22);
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.Name = "panel11";
            // 
            // comboBoxArm
            // 
            this.comboBoxArm.BackColor = SystemColors.ControlLightLight;
            this.comboBoxArm.DropDownHeight = 196;
            this.comboBoxArm.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxArm, "comboBoxArm");
            this.comboBoxArm.ForeColor = SystemColors.WindowText;
            this.comboBoxArm.FormattingEnabled = true;
            this.comboBoxArm.Name = "comboBoxArm";
            this.comboBoxArm.SelectedIndexChanged += new EventHandler(this.comboBoxArm_SelectedIndexChanged);
            this.comboBoxArm.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.comboBoxShip);
            this.panel10.Controls.Add(this.label21);
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.Name = "panel10";
            // 
            // comboBoxShip
            // 
            this.comboBoxShip.BackColor = SystemColors.ControlLightLight;
            this.comboBoxShip.DropDownHeight = 196;
            this.comboBoxShip.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxShip, "comboBoxShip");
            this.comboBoxShip.ForeColor = SystemColors.WindowText;
            this.comboBoxShip.FormattingEnabled = true;
            this.comboBoxShip.Name = "comboBoxShip";
            this.comboBoxShip.SelectedIndexChanged += new EventHandler(this.comboBoxShip_SelectedIndexChanged);
            this.comboBoxShip.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // panel30
            // 
            this.panel30.Controls.Add(this.buttonAdequateBatch);
            this.panel30.Controls.Add(this.comboBoxAdequateBatch);
            resources.ApplyResources(this.panel30, "panel30");
            this.panel30.Name = "panel30";
            // 
            // buttonAdequateBatch
            // 
            resources.ApplyResources(this.buttonAdequateBatch, "buttonAdequateBatch");
            this.buttonAdequateBatch.Name = "buttonAdequateBatch";
            this.buttonAdequateBatch.UseVisualStyleBackColor = true;
            this.buttonAdequateBatch.Click += new EventHandler(this.buttonAdequateBatch_Click);
            this.buttonAdequateBatch.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // comboBoxAdequateBatch
            // 
            this.comboBoxAdequateBatch.BackColor = SystemColors.ControlLightLight;
            this.comboBoxAdequateBatch.DropDownHeight = 196;
            this.comboBoxAdequateBatch.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxAdequateBatch, "comboBoxAdequateBatch");
            this.comboBoxAdequateBatch.ForeColor = SystemColors.WindowText;
            this.comboBoxAdequateBatch.FormattingEnabled = true;
            this.comboBoxAdequateBatch.Name = "comboBoxAdequateBatch";
            this.comboBoxAdequateBatch.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // flowLayoutGroupBase
            // 
            resources.ApplyResources(this.flowLayoutGroupBase, "flowLayoutGroupBase");
            this.flowLayoutGroupBase.Controls.Add(this.pictureBoxImage);
            this.flowLayoutGroupBase.Controls.Add(this.panel1);
            this.flowLayoutGroupBase.Controls.Add(this.groupBox1);
            this.flowLayoutGroupBase.Controls.Add(this.groupBox2);
            this.flowLayoutGroupBase.Name = "flowLayoutGroupBase";
            // 
            // pictureBoxImage
            // 
            resources.ApplyResources(this.pictureBoxImage, "pictureBoxImage");
            this.pictureBoxImage.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBoxImage.Cursor = Cursors.Hand;
            this.pictureBoxImage.Name = "pictureBoxImage";
            this.pictureBoxImage.TabStop = false;
            this.pictureBoxImage.Click += new EventHandler(this.pictureBoxImage_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label56);
            this.panel1.Controls.Add(this.label54);
            this.panel1.Controls.Add(this.label46);
            this.panel1.Controls.Add(this.label44);
            this.panel1.Controls.Add(this.label41);
            this.panel1.Controls.Add(this.panelRadar);
            this.panel1.Controls.Add(this.numericUpDownAppear);
            this.panel1.Controls.Add(this.numericUpDownDeath);
            this.panel1.Controls.Add(this.numericUpDownBirth);
            this.panel1.Controls.Add(this.label37);
            this.panel1.Controls.Add(this.comboBoxOrigin);
            this.panel1.Controls.Add(this.textBoxOld);
            this.panel1.Controls.Add(this.comboBoxDeathCause);
            this.panel1.Controls.Add(this.comboBoxSex);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.textBoxNKana);
            this.panel1.Controls.Add(this.textBoxKana);
            this.panel1.Controls.Add(this.textBoxNickName);
            this.panel1.Controls.Add(this.textBoxFirstName);
            this.panel1.Controls.Add(this.textBoxLastName);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label56
            // 
            resources.ApplyResources(this.label56, "label56");
            this.label56.Name = "label56";
            // 
            // label54
            // 
            resources.ApplyResources(this.label54, "label54");
            this.label54.Name = "label54";
            // 
            // label46
            // 
            resources.ApplyResources(this.label46, "label46");
            this.label46.Name = "label46";
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            // 
            // panelRadar
            // 
            this.panelRadar.BackColor = SystemColors.Control;
            resources.ApplyResources(this.panelRadar, "panelRadar");
            this.panelRadar.Name = "panelRadar";
            this.panelRadar.Paint += new PaintEventHandler(this.panelRadar_Paint);
            // 
            // numericUpDownAppear
            // 
            this.numericUpDownAppear.BackColor = SystemColors.ControlLightLight;
            this.numericUpDownAppear.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.numericUpDownAppear, "numericUpDownAppear");
            this.numericUpDownAppear.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.numericUpDownAppear.Name = "numericUpDownAppear";
            this.toolTip.SetToolTip(this.numericUpDownAppear, resources.GetString("numericUpDownAppear.ToolTip"));
            this.numericUpDownAppear.ValueChanged += new EventHandler(this.numericUpDownAppear_ValueChanged);
            this.numericUpDownAppear.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // numericUpDownDeath
            // 
            this.numericUpDownDeath.BackColor = SystemColors.ControlLightLight;
            this.numericUpDownDeath.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.numericUpDownDeath, "numericUpDownDeath");
            this.numericUpDownDeath.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.numericUpDownDeath.Name = "numericUpDownDeath";
            this.toolTip.SetToolTip(this.numericUpDownDeath, resources.GetString("numericUpDownDeath.ToolTip"));
            this.numericUpDownDeath.ValueChanged += new EventHandler(this.numericUpDownDeath_ValueChanged);
            this.numericUpDownDeath.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // numericUpDownBirth
            // 
            this.numericUpDownBirth.BackColor = SystemColors.ControlLightLight;
            this.numericUpDownBirth.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.numericUpDownBirth, "numericUpDownBirth");
            this.numericUpDownBirth.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.numericUpDownBirth.Name = "numericUpDownBirth";
            this.toolTip.SetToolTip(this.numericUpDownBirth, resources.GetString("numericUpDownBirth.ToolTip"));
            this.numericUpDownBirth.ValueChanged += new EventHandler(this.numericUpDownBirth_ValueChanged);
            this.numericUpDownBirth.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // comboBoxOrigin
            // 
            this.comboBoxOrigin.BackColor = SystemColors.ControlLightLight;
            this.comboBoxOrigin.DropDownHeight = 182;
            this.comboBoxOrigin.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxOrigin, "comboBoxOrigin");
            this.comboBoxOrigin.ForeColor = SystemColors.WindowText;
            this.comboBoxOrigin.FormattingEnabled = true;
            this.comboBoxOrigin.Name = "comboBoxOrigin";
            this.comboBoxOrigin.SelectedIndexChanged += new EventHandler(this.comboBoxOrigin_SelectedIndexChanged);
            this.comboBoxOrigin.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // textBoxOld
            // 
            this.textBoxOld.BackColor = SystemColors.Control;
            this.textBoxOld.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxOld, "textBoxOld");
            this.textBoxOld.Name = "textBoxOld";
            this.textBoxOld.ReadOnly = true;
            this.textBoxOld.TabStop = false;
            this.toolTip.SetToolTip(this.textBoxOld, resources.GetString("textBoxOld.ToolTip"));
            // 
            // comboBoxDeathCause
            // 
            this.comboBoxDeathCause.BackColor = SystemColors.ControlLightLight;
            this.comboBoxDeathCause.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxDeathCause, "comboBoxDeathCause");
            this.comboBoxDeathCause.ForeColor = SystemColors.WindowText;
            this.comboBoxDeathCause.FormattingEnabled = true;
            this.comboBoxDeathCause.Name = "comboBoxDeathCause";
            this.comboBoxDeathCause.SelectedIndexChanged += new EventHandler(this.comboBoxDeathCause_SelectedIndexChanged);
            this.comboBoxDeathCause.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // comboBoxSex
            // 
            this.comboBoxSex.BackColor = SystemColors.ControlLightLight;
            this.comboBoxSex.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxSex, "comboBoxSex");
            this.comboBoxSex.ForeColor = SystemColors.WindowText;
            this.comboBoxSex.FormattingEnabled = true;
            this.comboBoxSex.Name = "comboBoxSex";
            this.comboBoxSex.SelectedIndexChanged += new EventHandler(this.comboBoxSex_SelectedIndexChanged);
            this.comboBoxSex.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // textBoxNKana
            // 
            this.textBoxNKana.BackColor = SystemColors.ControlLightLight;
            this.textBoxNKana.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.textBoxNKana, "textBoxNKana");
            this.textBoxNKana.Name = "textBoxNKana";
            this.toolTip.SetToolTip(this.textBoxNKana, resources.GetString("textBoxNKana.ToolTip"));
            this.textBoxNKana.TextChanged += new EventHandler(this.textBoxNKana_TextChanged);
            this.textBoxNKana.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // textBoxKana
            // 
            this.textBoxKana.BackColor = SystemColors.ControlLightLight;
            this.textBoxKana.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.textBoxKana, "textBoxKana");
            this.textBoxKana.Name = "textBoxKana";
            this.toolTip.SetToolTip(this.textBoxKana, resources.GetString("textBoxKana.ToolTip"));
            this.textBoxKana.TextChanged += new EventHandler(this.textBoxKana_TextChanged);
            this.textBoxKana.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // textBoxNickName
            // 
            this.textBoxNickName.BackColor = SystemColors.ControlLightLight;
            this.textBoxNickName.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxNickName, "textBoxNickName");
            this.textBoxNickName.Name = "textBoxNickName";
            this.toolTip.SetToolTip(this.textBoxNickName, resources.GetString("textBoxNickName.ToolTip"));
            this.textBoxNickName.TextChanged += new EventHandler(this.textBoxNickName_TextChanged);
            this.textBoxNickName.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // textBoxFirstName
            // 
            this.textBoxFirstName.BackColor = SystemColors.ControlLightLight;
            this.textBoxFirstName.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxFirstName, "textBoxFirstName");
            this.textBoxFirstName.Name = "textBoxFirstName";
            this.toolTip.SetToolTip(this.textBoxFirstName, resources.GetString("textBoxFirstName.ToolTip"));
            this.textBoxFirstName.TextChanged += new EventHandler(this.textBoxFirstName_TextChanged);
            this.textBoxFirstName.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // textBoxLastName
            // 
            this.textBoxLastName.BackColor = SystemColors.ControlLightLight;
            this.textBoxLastName.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxLastName, "textBoxLastName");
            this.textBoxLastName.Name = "textBoxLastName";
            this.toolTip.SetToolTip(this.textBoxLastName, resources.GetString("textBoxLastName.ToolTip"));
            this.textBoxLastName.TextChanged += new EventHandler(this.textBoxLastName_TextChanged);
            this.textBoxLastName.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.numericUpDownGeneration);
            this.groupBox1.Controls.Add(this.comboBoxBrother2);
            this.groupBox1.Controls.Add(this.comboBoxBrother1);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.comboBoxMate);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.comboBoxMother);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.comboBoxFather);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.comboBoxFamily);
            this.groupBox1.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // numericUpDownGeneration
            // 
            this.numericUpDownGeneration.BackColor = SystemColors.ControlLightLight;
            this.numericUpDownGeneration.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.numericUpDownGeneration, "numericUpDownGeneration");
            this.numericUpDownGeneration.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDownGeneration.Name = "numericUpDownGeneration";
            this.toolTip.SetToolTip(this.numericUpDownGeneration, resources.GetString("numericUpDownGeneration.ToolTip"));
            this.numericUpDownGeneration.ValueChanged += new EventHandler(this.numericUpDownGeneration_ValueChanged);
            this.numericUpDownGeneration.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // comboBoxBrother2
            // 
            this.comboBoxBrother2.AutoCompleteMode = AutoCompleteMode.Append;
            this.comboBoxBrother2.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxBrother2.BackColor = SystemColors.ControlLightLight;
            this.comboBoxBrother2.DropDownHeight = 362;
            resources.ApplyResources(this.comboBoxBrother2, "comboBoxBrother2");
            this.comboBoxBrother2.ForeColor = SystemColors.WindowText;
            this.comboBoxBrother2.FormattingEnabled = true;
            this.comboBoxBrother2.Name = "comboBoxBrother2";
            this.comboBoxBrother2.SelectedIndexChanged += new EventHandler(this.comboBoxBrother2_SelectedIndexChanged);
            this.comboBoxBrother2.Leave += new EventHandler(this.comboBoxPerson_Leave);
            this.comboBoxBrother2.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // comboBoxBrother1
            // 
            this.comboBoxBrother1.AutoCompleteMode = AutoCompleteMode.Append;
            this.comboBoxBrother1.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxBrother1.BackColor = SystemColors.ControlLightLight;
            this.comboBoxBrother1.DropDownHeight = 362;
            resources.ApplyResources(this.comboBoxBrother1, "comboBoxBrother1");
            this.comboBoxBrother1.ForeColor = SystemColors.WindowText;
            this.comboBoxBrother1.FormattingEnabled = true;
            this.comboBoxBrother1.Name = "comboBoxBrother1";
            this.comboBoxBrother1.SelectedIndexChanged += new EventHandler(this.comboBoxBrother1_SelectedIndexChanged);
            this.comboBoxBrother1.Leave += new EventHandler(this.comboBoxPerson_Leave);
            this.comboBoxBrother1.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // comboBoxMate
            // 
            this.comboBoxMate.AutoCompleteMode = AutoCompleteMode.Append;
            this.comboBoxMate.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxMate.BackColor = SystemColors.ControlLightLight;
            this.comboBoxMate.DropDownHeight = 362;
            resources.ApplyResources(this.comboBoxMate, "comboBoxMate");
            this.comboBoxMate.ForeColor = SystemColors.WindowText;
            this.comboBoxMate.FormattingEnabled = true;
            this.comboBoxMate.Name = "comboBoxMate";
            this.comboBoxMate.SelectedIndexChanged += new EventHandler(this.comboBoxMate_SelectedIndexChanged);
            this.comboBoxMate.Leave += new EventHandler(this.comboBoxPerson_Leave);
            this.comboBoxMate.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // comboBoxMother
            // 
            this.comboBoxMother.AutoCompleteMode = AutoCompleteMode.Append;
            this.comboBoxMother.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxMother.BackColor = SystemColors.ControlLightLight;
            this.comboBoxMother.DropDownHeight = 362;
            resources.ApplyResources(this.comboBoxMother, "comboBoxMother");
            this.comboBoxMother.ForeColor = SystemColors.WindowText;
            this.comboBoxMother.FormattingEnabled = true;
            this.comboBoxMother.Name = "comboBoxMother";
            this.comboBoxMother.SelectedIndexChanged += new EventHandler(this.comboBoxMother_SelectedIndexChanged);
            this.comboBoxMother.Leave += new EventHandler(this.comboBoxPerson_Leave);
            this.comboBoxMother.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // comboBoxFather
            // 
            this.comboBoxFather.AutoCompleteMode = AutoCompleteMode.Append;
            this.comboBoxFather.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxFather.BackColor = SystemColors.ControlLightLight;
            this.comboBoxFather.DropDownHeight = 362;
            resources.ApplyResources(this.comboBoxFather, "comboBoxFather");
            this.comboBoxFather.ForeColor = SystemColors.WindowText;
            this.comboBoxFather.FormattingEnabled = true;
            this.comboBoxFather.Name = "comboBoxFather";
            this.comboBoxFather.SelectedIndexChanged += new EventHandler(this.comboBoxFather_SelectedIndexChanged);
            this.comboBoxFather.Leave += new EventHandler(this.comboBoxPerson_Leave);
            this.comboBoxFather.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // comboBoxFamily
            // 
            this.comboBoxFamily.AutoCompleteMode = AutoCompleteMode.Append;
            this.comboBoxFamily.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxFamily.BackColor = SystemColors.ControlLightLight;
            this.comboBoxFamily.DropDownHeight = 362;
            resources.ApplyResources(this.comboBoxFamily, "comboBoxFamily");
            this.comboBoxFamily.ForeColor = SystemColors.WindowText;
            this.comboBoxFamily.FormattingEnabled = true;
            this.comboBoxFamily.Name = "comboBoxFamily";
            this.comboBoxFamily.SelectedIndexChanged += new EventHandler(this.comboBoxFamily_SelectedIndexChanged);
            this.comboBoxFamily.Leave += new EventHandler(this.comboBoxPerson_Leave);
            this.comboBoxFamily.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.numericUpDownAffinity);
            this.groupBox2.Controls.Add(this.label55);
            this.groupBox2.Controls.Add(this.comboBoxFriend6);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.comboBoxHate5);
            this.groupBox2.Controls.Add(this.comboBoxHate4);
            this.groupBox2.Controls.Add(this.comboBoxHate3);
            this.groupBox2.Controls.Add(this.comboBoxHate2);
            this.groupBox2.Controls.Add(this.comboBoxHate1);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.comboBoxFriend5);
            this.groupBox2.Controls.Add(this.comboBoxFriend4);
            this.groupBox2.Controls.Add(this.comboBoxFriend3);
            this.groupBox2.Controls.Add(this.comboBoxFriend2);
            this.groupBox2.Controls.Add(this.comboBoxFriend1);
            this.groupBox2.Controls.Add(this.label15);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // numericUpDownAffinity
            // 
            this.numericUpDownAffinity.BackColor = SystemColors.ControlLightLight;
            this.numericUpDownAffinity.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.numericUpDownAffinity, "numericUpDownAffinity");
            this.numericUpDownAffinity.Maximum = new decimal(new int[] { 149, 0, 0, 0 });
            this.numericUpDownAffinity.Name = "numericUpDownAffinity";
            this.toolTip.SetToolTip(this.numericUpDownAffinity, resources.GetString("numericUpDownAffinity.ToolTip"));
            this.numericUpDownAffinity.ValueChanged += new EventHandler(this.numericUpDownAffinity_ValueChanged);
            this.numericUpDownAffinity.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // label55
            // 
            resources.ApplyResources(this.label55, "label55");
            this.label55.Name = "label55";
            // 
            // comboBoxFriend6
            // 
            this.comboBoxFriend6.AutoCompleteMode = AutoCompleteMode.Append;
            this.comboBoxFriend6.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxFriend6.BackColor = SystemColors.ControlLightLight;
            this.comboBoxFriend6.DropDownHeight = 362;
            resources.ApplyResources(this.comboBoxFriend6, "comboBoxFriend6");
            this.comboBoxFriend6.ForeColor = SystemColors.WindowText;
            this.comboBoxFriend6.FormattingEnabled = true;
            this.comboBoxFriend6.Name = "comboBoxFriend6";
            this.comboBoxFriend6.SelectedIndexChanged += new EventHandler(this.comboBoxFriend6_SelectedIndexChanged);
            this.comboBoxFriend6.Leave += new EventHandler(this.comboBoxPerson_Leave);
            this.comboBoxFriend6.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // comboBoxHate5
            // 
            this.comboBoxHate5.AutoCompleteMode = AutoCompleteMode.Append;
            this.comboBoxHate5.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxHate5.BackColor = SystemColors.ControlLightLight;
            this.comboBoxHate5.DropDownHeight = 362;
            resources.ApplyResources(this.comboBoxHate5, "comboBoxHate5");
            this.comboBoxHate5.ForeColor = SystemColors.WindowText;
            this.comboBoxHate5.FormattingEnabled = true;
            this.comboBoxHate5.Name = "comboBoxHate5";
            this.comboBoxHate5.SelectedIndexChanged += new EventHandler(this.comboBoxHate5_SelectedIndexChanged);
            this.comboBoxHate5.Leave += new EventHandler(this.comboBoxPerson_Leave);
            this.comboBoxHate5.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // comboBoxHate4
            // 
            this.comboBoxHate4.AutoCompleteMode = AutoCompleteMode.Append;
            this.comboBoxHate4.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxHate4.BackColor = SystemColors.ControlLightLight;
            this.comboBoxHate4.DropDownHeight = 362;
            resources.ApplyResources(this.comboBoxHate4, "comboBoxHate4");
            this.comboBoxHate4.ForeColor = SystemColors.WindowText;
            this.comboBoxHate4.FormattingEnabled = true;
            this.comboBoxHate4.Name = "comboBoxHate4";
            this.comboBoxHate4.SelectedIndexChanged += new EventHandler(this.comboBoxHate4_SelectedIndexChanged);
            this.comboBoxHate4.Leave += new EventHandler(this.comboBoxPerson_Leave);
            this.comboBoxHate4.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // comboBoxHate3
            // 
            this.comboBoxHate3.AutoCompleteMode = AutoCompleteMode.Append;
            this.comboBoxHate3.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxHate3.BackColor = SystemColors.ControlLightLight;
            this.comboBoxHate3.DropDownHeight = 362;
            resources.ApplyResources(this.comboBoxHate3, "comboBoxHate3");
            this.comboBoxHate3.ForeColor = SystemColors.WindowText;
            this.comboBoxHate3.FormattingEnabled = true;
            this.comboBoxHate3.Name = "comboBoxHate3";
            this.comboBoxHate3.SelectedIndexChanged += new EventHandler(this.comboBoxHate3_SelectedIndexChanged);
            this.comboBoxHate3.Leave += new EventHandler(this.comboBoxPerson_Leave);
            this.comboBoxHate3.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // comboBoxHate2
            // 
            this.comboBoxHate2.AutoCompleteMode = AutoCompleteMode.Append;
            this.comboBoxHate2.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxHate2.BackColor = SystemColors.ControlLightLight;
            this.comboBoxHate2.DropDownHeight = 362;
            resources.ApplyResources(this.comboBoxHate2, "comboBoxHate2");
            this.comboBoxHate2.ForeColor = SystemColors.WindowText;
            this.comboBoxHate2.FormattingEnabled = true;
            this.comboBoxHate2.Name = "comboBoxHate2";
            this.comboBoxHate2.SelectedIndexChanged += new EventHandler(this.comboBoxHate2_SelectedIndexChanged);
            this.comboBoxHate2.Leave += new EventHandler(this.comboBoxPerson_Leave);
            this.comboBoxHate2.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // comboBoxHate1
            // 
            this.comboBoxHate1.AutoCompleteMode = AutoCompleteMode.Append;
            this.comboBoxHate1.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxHate1.BackColor = SystemColors.ControlLightLight;
            this.comboBoxHate1.DropDownHeight = 362;
            resources.ApplyResources(this.comboBoxHate1, "comboBoxHate1");
            this.comboBoxHate1.ForeColor = SystemColors.WindowText;
            this.comboBoxHate1.FormattingEnabled = true;
            this.comboBoxHate1.Name = "comboBoxHate1";
            this.comboBoxHate1.SelectedIndexChanged += new EventHandler(this.comboBoxHate1_SelectedIndexChanged);
            this.comboBoxHate1.Leave += new EventHandler(this.comboBoxPerson_Leave);
            this.comboBoxHate1.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // comboBoxFriend5
            // 
            this.comboBoxFriend5.AutoCompleteMode = AutoCompleteMode.Append;
            this.comboBoxFriend5.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxFriend5.BackColor = SystemColors.ControlLightLight;
            this.comboBoxFriend5.DropDownHeight = 362;
            resources.ApplyResources(this.comboBoxFriend5, "comboBoxFriend5");
            this.comboBoxFriend5.ForeColor = SystemColors.WindowText;
            this.comboBoxFriend5.FormattingEnabled = true;
            this.comboBoxFriend5.Name = "comboBoxFriend5";
            this.comboBoxFriend5.SelectedIndexChanged += new EventHandler(this.comboBoxFriend5_SelectedIndexChanged);
            this.comboBoxFriend5.Leave += new EventHandler(this.comboBoxPerson_Leave);
            this.comboBoxFriend5.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // comboBoxFriend4
            // 
            this.comboBoxFriend4.AutoCompleteMode = AutoCompleteMode.Append;
            this.comboBoxFriend4.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxFriend4.BackColor = SystemColors.ControlLightLight;
            this.comboBoxFriend4.DropDownHeight = 362;
            resources.ApplyResources(this.comboBoxFriend4, "comboBoxFriend4");
            this.comboBoxFriend4.ForeColor = SystemColors.WindowText;
            this.comboBoxFriend4.FormattingEnabled = true;
            this.comboBoxFriend4.Name = "comboBoxFriend4";
            this.comboBoxFriend4.SelectedIndexChanged += new EventHandler(this.comboBoxFriend4_SelectedIndexChanged);
            this.comboBoxFriend4.Leave += new EventHandler(this.comboBoxPerson_Leave);
            this.comboBoxFriend4.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // comboBoxFriend3
            // 
            this.comboBoxFriend3.AutoCompleteMode = AutoCompleteMode.Append;
            this.comboBoxFriend3.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxFriend3.BackColor = SystemColors.ControlLightLight;
            this.comboBoxFriend3.DropDownHeight = 362;
            resources.ApplyResources(this.comboBoxFriend3, "comboBoxFriend3");
            this.comboBoxFriend3.ForeColor = SystemColors.WindowText;
            this.comboBoxFriend3.FormattingEnabled = true;
            this.comboBoxFriend3.Name = "comboBoxFriend3";
            this.comboBoxFriend3.SelectedIndexChanged += new EventHandler(this.comboBoxFriend3_SelectedIndexChanged);
            this.comboBoxFriend3.Leave += new EventHandler(this.comboBoxPerson_Leave);
            this.comboBoxFriend3.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // comboBoxFriend2
            // 
            this.comboBoxFriend2.AutoCompleteMode = AutoCompleteMode.Append;
            this.comboBoxFriend2.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxFriend2.BackColor = SystemColors.ControlLightLight;
            this.comboBoxFriend2.DropDownHeight = 362;
            resources.ApplyResources(this.comboBoxFriend2, "comboBoxFriend2");
            this.comboBoxFriend2.ForeColor = SystemColors.WindowText;
            this.comboBoxFriend2.FormattingEnabled = true;
            this.comboBoxFriend2.Name = "comboBoxFriend2";
            this.comboBoxFriend2.SelectedIndexChanged += new EventHandler(this.comboBoxFriend2_SelectedIndexChanged);
            this.comboBoxFriend2.Leave += new EventHandler(this.comboBoxPerson_Leave);
            this.comboBoxFriend2.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // comboBoxFriend1
            // 
            this.comboBoxFriend1.AutoCompleteMode = AutoCompleteMode.Append;
            this.comboBoxFriend1.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxFriend1.BackColor = SystemColors.ControlLightLight;
            this.comboBoxFriend1.DropDownHeight = 362;
            resources.ApplyResources(this.comboBoxFriend1, "comboBoxFriend1");
            this.comboBoxFriend1.ForeColor = SystemColors.WindowText;
            this.comboBoxFriend1.FormattingEnabled = true;
            this.comboBoxFriend1.Name = "comboBoxFriend1";
            this.comboBoxFriend1.SelectedIndexChanged += new EventHandler(this.comboBoxFriend1_SelectedIndexChanged);
            this.comboBoxFriend1.Leave += new EventHandler(this.comboBoxPerson_Leave);
            this.comboBoxFriend1.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // listViewPerson
            // 
            this.listViewPerson.BorderStyle = BorderStyle.FixedSingle;
            this.listViewPerson.Columns.AddRange(new ColumnHeader[] {
            this.columnHeaderName});
            this.listViewPerson.ContextMenuStrip = this.contextMenuStripList;
            resources.ApplyResources(this.listViewPerson, "listViewPerson");
            this.listViewPerson.FullRowSelect = true;
            this.listViewPerson.GridLines = true;
            this.listViewPerson.HeaderStyle = ColumnHeaderStyle.None;
            this.listViewPerson.HideSelection = false;
            this.listViewPerson.Name = "listViewPerson";
            this.listViewPerson.ShowGroups = false;
            this.listViewPerson.UseCompatibleStateImageBehavior = false;
            this.listViewPerson.View = View.Details;
            this.listViewPerson.QueryContinueDrag += new QueryContinueDragEventHandler(this.listViewPerson_QueryContinueDrag);
            this.listViewPerson.SelectedIndexChanged += new EventHandler(this.listViewPerson_SelectedIndexChanged);
            this.listViewPerson.MouseUp += new MouseEventHandler(this.listViewPerson_MouseUp);
            this.listViewPerson.ItemDrag += new ItemDragEventHandler(this.listViewPerson_ItemDrag);
            this.listViewPerson.MouseDown += new MouseEventHandler(this.listViewPerson_MouseDown);
            // 
            // columnHeaderName
            // 
            resources.ApplyResources(this.columnHeaderName, "columnHeaderName");
            // 
            // contextMenuStripList
            // 
            this.contextMenuStripList.Items.AddRange(new ToolStripItem[] {
            this.copyCToolStripMenuItem,
            this.pasteVToolStripMenuItem,
            this.toolStripMenuItem1,
            this.clearDToolStripMenuItem});
            this.contextMenuStripList.Name = "contextMenuStripDataGridView";
            resources.ApplyResources(this.contextMenuStripList, "contextMenuStripList");
            this.contextMenuStripList.Opening += new CancelEventHandler(this.contextMenuStripList_Opening);
            // 
            // copyCToolStripMenuItem
            // 
            this.copyCToolStripMenuItem.Name = "copyCToolStripMenuItem";
            resources.ApplyResources(this.copyCToolStripMenuItem, "copyCToolStripMenuItem");
            this.copyCToolStripMenuItem.Click += new EventHandler(this.copyCToolStripMenuItem_Click);
            // 
            // pasteVToolStripMenuItem
            // 
            this.pasteVToolStripMenuItem.Name = "pasteVToolStripMenuItem";
            resources.ApplyResources(this.pasteVToolStripMenuItem, "pasteVToolStripMenuItem");
            this.pasteVToolStripMenuItem.Click += new EventHandler(this.pasteVToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // clearDToolStripMenuItem
            // 
            this.clearDToolStripMenuItem.Name = "clearDToolStripMenuItem";
            resources.ApplyResources(this.clearDToolStripMenuItem, "clearDToolStripMenuItem");
            this.clearDToolStripMenuItem.Click += new EventHandler(this.clearDToolStripMenuItem_Click);
            // 
            // tabPageList
            // 
            this.tabPageList.Controls.Add(this.dataGridView);
            resources.ApplyResources(this.tabPageList, "tabPageList");
            this.tabPageList.Name = "tabPageList";
            this.tabPageList.UseVisualStyleBackColor = true;
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToOrderColumns = true;
            this.dataGridView.AutoGenerateColumns = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.lastNameDataGridViewTextBoxColumn,
            this.firstNameDataGridViewTextBoxColumn,
            this.kanaDataGridViewTextBoxColumn,
            this.nickNameDataGridViewTextBoxColumn,
            this.nickKanaDataGridViewTextBoxColumn,
            this.faceNumberDataGridViewTextBoxColumn,
            this.sexDataGridViewComboBoxColumn,
            this.birthOfYearDataGridViewTextBoxColumn,
            this.appearOfYearDataGridViewTextBoxColumn,
            this.deathOfYearDataGridViewTextBoxColumn,
            this.causeOfDeathDataGridViewComboBoxColumn,
            this.originDataGridViewComboBoxColumn,
            this.familyDataGridViewComboBoxColumn,
            this.fatherDataGridViewComboBoxColumn,
            this.motherDataGridViewComboBoxColumn,
            this.mateDataGridViewComboBoxColumn,
            this.brother2DataGridViewComboBoxColumn,
            this.brother3DataGridViewComboBoxColumn,
            this.generationDataGridViewTextBoxColumn,
            this.friend1DataGridViewComboBoxColumn,
            this.friend2DataGridViewComboBoxColumn,
            this.friend3DataGridViewComboBoxColumn,
            this.friend4DataGridViewComboBoxColumn,
            this.friend5DataGridViewComboBoxColumn,
            this.hate1DataGridViewComboBoxColumn,
            this.hate2DataGridViewComboBoxColumn,
            this.hate3DataGridViewComboBoxColumn,
            this.hate4DataGridViewComboBoxColumn,
            this.hate5DataGridViewComboBoxColumn,
            this.friend6DataGridViewComboBoxColumn,
            this.affinityDataGridViewTextBoxColumn,
            this.spearDataGridViewComboBoxColumn,
            this.jiDataGridViewComboBoxColumn,
            this.bowDataGridViewComboBoxColumn,
            this.horseDataGridViewComboBoxColumn,
            this.armDataGridViewComboBoxColumn,
            this.shipDataGridViewComboBoxColumn,
            this.rectionDataGridViewTextBoxColumn,
            this.powerDataGridViewTextBoxColumn,
            this.brainDataGridViewTextBoxColumn,
            this.politicsDataGridViewTextBoxColumn,
            this.charmDataGridViewTextBoxColumn,
            this.rectionGrowDataGridViewComboBoxColumn,
            this.powerGrowDataGridViewComboBoxColumn,
            this.brainGrowDataGridViewComboBoxColumn,
            this.politicsGrowDataGridViewComboBoxColumn,
            this.charmGrowDataGridViewComboBoxColumn,
            this.skillDataGridViewComboBoxColumn,
            this.wordWarDataGridViewComboBoxColumn,
            this.frenzyDataGridViewCheckBoxColumn,
            this.calmDataGridViewCheckBoxColumn,
            this.ignoreDataGridViewCheckBoxColumn,
            this.casuistryDataGridViewCheckBoxColumn,
            this.shoutDataGridViewCheckBoxColumn,
            this.bondsDataGridViewComboBoxColumn,
            this.ambitionDataGridViewComboBoxColumn,
            this.characterDataGridViewComboBoxColumn,
            this.toneDataGridViewComboBoxColumn,
            this.voiceDataGridViewComboBoxColumn,
            this.warDataGridViewComboBoxColumn,
            this.localDataGridViewComboBoxColumn,
            this.employDataGridViewComboBoxColumn,
            this.kanDataGridViewComboBoxColumn,
            this.motion3DDataGridViewComboBoxColumn,
            this.head3DDataGridViewComboBoxColumn,
            this.face3DDataGridViewComboBoxColumn,
            this.top3DDataGridViewComboBoxColumn,
            this.cloak3DDataGridViewComboBoxColumn,
            this.arm3DDataGridViewComboBoxColumn,
            this.bottom3DDataGridViewComboBoxColumn,
            this.back3DDataGridViewComboBoxColumn,
            this.right3DDataGridViewComboBoxColumn,
            this.horse3DDataGridViewComboBoxColumn,
            this.historyDataGridViewTextBoxColumn});
            this.dataGridView.DataSource = this.s11PersonBindingSource;
            resources.ApplyResources(this.dataGridView, "dataGridView");
            this.dataGridView.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowTemplate.Height = 21;
            this.dataGridView.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridView_CellValueChanged);
            this.dataGridView.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridView_ColumnHeaderMouseClick);
            this.dataGridView.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
            this.dataGridView.DataError += new DataGridViewDataErrorEventHandler(this.dataGridView_DataError);
            this.dataGridView.CellEnter += new DataGridViewCellEventHandler(this.dataGridView_CellEnter);
            // 
            // lastNameDataGridViewTextBoxColumn
            // 
            this.lastNameDataGridViewTextBoxColumn.DataPropertyName = "LastName";
            this.lastNameDataGridViewTextBoxColumn.Frozen = true;
            resources.ApplyResources(this.lastNameDataGridViewTextBoxColumn, "lastNameDataGridViewTextBoxColumn");
            this.lastNameDataGridViewTextBoxColumn.Name = "lastNameDataGridViewTextBoxColumn";
            // 
            // firstNameDataGridViewTextBoxColumn
            // 
            this.firstNameDataGridViewTextBoxColumn.DataPropertyName = "FirstName";
            this.firstNameDataGridViewTextBoxColumn.Frozen = true;
            resources.ApplyResources(this.firstNameDataGridViewTextBoxColumn, "firstNameDataGridViewTextBoxColumn");
            this.firstNameDataGridViewTextBoxColumn.Name = "firstNameDataGridViewTextBoxColumn";
            // 
            // kanaDataGridViewTextBoxColumn
            // 
            this.kanaDataGridViewTextBoxColumn.DataPropertyName = "Kana";
            resources.ApplyResources(this.kanaDataGridViewTextBoxColumn, "kanaDataGridViewTextBoxColumn");
            this.kanaDataGridViewTextBoxColumn.Name = "kanaDataGridViewTextBoxColumn";
            // 
            // nickNameDataGridViewTextBoxColumn
            // 
            this.nickNameDataGridViewTextBoxColumn.DataPropertyName = "NickName";
            resources.ApplyResources(this.nickNameDataGridViewTextBoxColumn, "nickNameDataGridViewTextBoxColumn");
            this.nickNameDataGridViewTextBoxColumn.Name = "nickNameDataGridViewTextBoxColumn";
            // 
            // nickKanaDataGridViewTextBoxColumn
            // 
            this.nickKanaDataGridViewTextBoxColumn.DataPropertyName = "NickKana";
            resources.ApplyResources(this.nickKanaDataGridViewTextBoxColumn, "nickKanaDataGridViewTextBoxColumn");
            this.nickKanaDataGridViewTextBoxColumn.Name = "nickKanaDataGridViewTextBoxColumn";
            // 
            // faceNumberDataGridViewTextBoxColumn
            // 
            this.faceNumberDataGridViewTextBoxColumn.DataPropertyName = "FaceNumber";
            resources.ApplyResources(this.faceNumberDataGridViewTextBoxColumn, "faceNumberDataGridViewTextBoxColumn");
            this.faceNumberDataGridViewTextBoxColumn.Name = "faceNumberDataGridViewTextBoxColumn";
            // 
            // sexDataGridViewComboBoxColumn
            // 
            this.sexDataGridViewComboBoxColumn.DataPropertyName = "Sex";
            this.sexDataGridViewComboBoxColumn.DataSource = this.dataGridComboSexBindingSource;
            this.sexDataGridViewComboBoxColumn.DisplayMember = "Display";
            this.sexDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.sexDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.sexDataGridViewComboBoxColumn, "sexDataGridViewComboBoxColumn");
            this.sexDataGridViewComboBoxColumn.MaxDropDownItems = 2;
            this.sexDataGridViewComboBoxColumn.Name = "sexDataGridViewComboBoxColumn";
            this.sexDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.sexDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.sexDataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // dataGridComboSexBindingSource
            // 
            this.dataGridComboSexBindingSource.DataSource = new DataGridComboSex();
            this.dataGridComboSexBindingSource.Position = 0;
            // 
            // birthOfYearDataGridViewTextBoxColumn
            // 
            this.birthOfYearDataGridViewTextBoxColumn.DataPropertyName = "BirthOfYear";
            resources.ApplyResources(this.birthOfYearDataGridViewTextBoxColumn, "birthOfYearDataGridViewTextBoxColumn");
            this.birthOfYearDataGridViewTextBoxColumn.Name = "birthOfYearDataGridViewTextBoxColumn";
            // 
            // appearOfYearDataGridViewTextBoxColumn
            // 
            this.appearOfYearDataGridViewTextBoxColumn.DataPropertyName = "AppearOfYear";
            resources.ApplyResources(this.appearOfYearDataGridViewTextBoxColumn, "appearOfYearDataGridViewTextBoxColumn");
            this.appearOfYearDataGridViewTextBoxColumn.Name = "appearOfYearDataGridViewTextBoxColumn";
            // 
            // deathOfYearDataGridViewTextBoxColumn
            // 
            this.deathOfYearDataGridViewTextBoxColumn.DataPropertyName = "DeathOfYear";
            resources.ApplyResources(this.deathOfYearDataGridViewTextBoxColumn, "deathOfYearDataGridViewTextBoxColumn");
            this.deathOfYearDataGridViewTextBoxColumn.Name = "deathOfYearDataGridViewTextBoxColumn";
            // 
            // causeOfDeathDataGridViewComboBoxColumn
            // 
            this.causeOfDeathDataGridViewComboBoxColumn.DataPropertyName = "CauseOfDeath";
            this.causeOfDeathDataGridViewComboBoxColumn.DataSource = this.dataGridComboDeathCauseBindingSource;
            this.causeOfDeathDataGridViewComboBoxColumn.DisplayMember = "Display";
            this.causeOfDeathDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.causeOfDeathDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.causeOfDeathDataGridViewComboBoxColumn, "causeOfDeathDataGridViewComboBoxColumn");
            this.causeOfDeathDataGridViewComboBoxColumn.MaxDropDownItems = 2;
            this.causeOfDeathDataGridViewComboBoxColumn.Name = "causeOfDeathDataGridViewComboBoxColumn";
            this.causeOfDeathDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.causeOfDeathDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.causeOfDeathDataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // dataGridComboDeathCauseBindingSource
            // 
            this.dataGridComboDeathCauseBindingSource.DataSource = new DataGridComboDeathCause();
            this.dataGridComboDeathCauseBindingSource.Position = 0;
            // 
            // originDataGridViewComboBoxColumn
            // 
            this.originDataGridViewComboBoxColumn.DataPropertyName = "Origin";
            this.originDataGridViewComboBoxColumn.DataSource = this.dataGridComboStateBindingSource;
            this.originDataGridViewComboBoxColumn.DisplayMember = "Display";
            this.originDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.originDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.originDataGridViewComboBoxColumn, "originDataGridViewComboBoxColumn");
            this.originDataGridViewComboBoxColumn.MaxDropDownItems = 17;
            this.originDataGridViewComboBoxColumn.Name = "originDataGridViewComboBoxColumn";
            this.originDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.originDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.originDataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // dataGridComboStateBindingSource
            // 
            this.dataGridComboStateBindingSource.DataSource = typeof(DataGridComboBase);
            // 
            // familyDataGridViewComboBoxColumn
            // 
            this.familyDataGridViewComboBoxColumn.DataPropertyName = "Family";
            this.familyDataGridViewComboBoxColumn.DataSource = this.dataGridComboPersonBindingSource;
            this.familyDataGridViewComboBoxColumn.DisplayMember = "Display";
            this.familyDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.familyDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.familyDataGridViewComboBoxColumn, "familyDataGridViewComboBoxColumn");
            this.familyDataGridViewComboBoxColumn.MaxDropDownItems = 30;
            this.familyDataGridViewComboBoxColumn.Name = "familyDataGridViewComboBoxColumn";
            this.familyDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.familyDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.familyDataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // dataGridComboPersonBindingSource
            // 
            this.dataGridComboPersonBindingSource.DataSource = typeof(DataGridComboBase);
            // 
            // fatherDataGridViewComboBoxColumn
            // 
            this.fatherDataGridViewComboBoxColumn.DataPropertyName = "Father";
            this.fatherDataGridViewComboBoxColumn.DataSource = this.dataGridComboPersonBindingSource;
            this.fatherDataGridViewComboBoxColumn.DisplayMember = "Display";
            this.fatherDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.fatherDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.fatherDataGridViewComboBoxColumn, "fatherDataGridViewComboBoxColumn");
            this.fatherDataGridViewComboBoxColumn.MaxDropDownItems = 30;
            this.fatherDataGridViewComboBoxColumn.Name = "fatherDataGridViewComboBoxColumn";
            this.fatherDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.fatherDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.fatherDataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // motherDataGridViewComboBoxColumn
            // 
            this.motherDataGridViewComboBoxColumn.DataPropertyName = "Mother";
            this.motherDataGridViewComboBoxColumn.DataSource = this.dataGridComboPersonBindingSource;
            this.motherDataGridViewComboBoxColumn.DisplayMember = "Display";
            this.motherDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.motherDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.motherDataGridViewComboBoxColumn, "motherDataGridViewComboBoxColumn");
            this.motherDataGridViewComboBoxColumn.MaxDropDownItems = 30;
            this.motherDataGridViewComboBoxColumn.Name = "motherDataGridViewComboBoxColumn";
            this.motherDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.motherDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.motherDataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // mateDataGridViewComboBoxColumn
            // 
            this.mateDataGridViewComboBoxColumn.DataPropertyName = "Mate";
            this.mateDataGridViewComboBoxColumn.DataSource = this.dataGridComboPersonBindingSource;
            this.mateDataGridViewComboBoxColumn.DisplayMember = "Display";
            this.mateDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.mateDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.mateDataGridViewComboBoxColumn, "mateDataGridViewComboBoxColumn");
            this.mateDataGridViewComboBoxColumn.MaxDropDownItems = 30;
            this.mateDataGridViewComboBoxColumn.Name = "mateDataGridViewComboBoxColumn";
            this.mateDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.mateDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.mateDataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // brother2DataGridViewComboBoxColumn
            // 
            this.brother2DataGridViewComboBoxColumn.DataPropertyName = "Brother2";
            this.brother2DataGridViewComboBoxColumn.DataSource = this.dataGridComboPersonBindingSource;
            this.brother2DataGridViewComboBoxColumn.DisplayMember = "Display";
            this.brother2DataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.brother2DataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.brother2DataGridViewComboBoxColumn, "brother2DataGridViewComboBoxColumn");
            this.brother2DataGridViewComboBoxColumn.MaxDropDownItems = 30;
            this.brother2DataGridViewComboBoxColumn.Name = "brother2DataGridViewComboBoxColumn";
            this.brother2DataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.brother2DataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.brother2DataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // brother3DataGridViewComboBoxColumn
            // 
            this.brother3DataGridViewComboBoxColumn.DataPropertyName = "Brother3";
            this.brother3DataGridViewComboBoxColumn.DataSource = this.dataGridComboPersonBindingSource;
            this.brother3DataGridViewComboBoxColumn.DisplayMember = "Display";
            this.brother3DataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.brother3DataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.brother3DataGridViewComboBoxColumn, "brother3DataGridViewComboBoxColumn");
            this.brother3DataGridViewComboBoxColumn.MaxDropDownItems = 30;
            this.brother3DataGridViewComboBoxColumn.Name = "brother3DataGridViewComboBoxColumn";
            this.brother3DataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.brother3DataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.brother3DataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // generationDataGridViewTextBoxColumn
            // 
            this.generationDataGridViewTextBoxColumn.DataPropertyName = "Generation";
            resources.ApplyResources(this.generationDataGridViewTextBoxColumn, "generationDataGridViewTextBoxColumn");
            this.generationDataGridViewTextBoxColumn.Name = "generationDataGridViewTextBoxColumn";
            // 
            // friend1DataGridViewComboBoxColumn
            // 
            this.friend1DataGridViewComboBoxColumn.DataPropertyName = "Friend1";
            this.friend1DataGridViewComboBoxColumn.DataSource = this.dataGridComboPersonBindingSource;
            this.friend1DataGridViewComboBoxColumn.DisplayMember = "Display";
            this.friend1DataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.friend1DataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.friend1DataGridViewComboBoxColumn, "friend1DataGridViewComboBoxColumn");
            this.friend1DataGridViewComboBoxColumn.MaxDropDownItems = 30;
            this.friend1DataGridViewComboBoxColumn.Name = "friend1DataGridViewComboBoxColumn";
            this.friend1DataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.friend1DataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.friend1DataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // friend2DataGridViewComboBoxColumn
            // 
            this.friend2DataGridViewComboBoxColumn.DataPropertyName = "Friend2";
            this.friend2DataGridViewComboBoxColumn.DataSource = this.dataGridComboPersonBindingSource;
            this.friend2DataGridViewComboBoxColumn.DisplayMember = "Display";
            this.friend2DataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.friend2DataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.friend2DataGridViewComboBoxColumn, "friend2DataGridViewComboBoxColumn");
            this.friend2DataGridViewComboBoxColumn.MaxDropDownItems = 30;
            this.friend2DataGridViewComboBoxColumn.Name = "friend2DataGridViewComboBoxColumn";
            this.friend2DataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.friend2DataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.friend2DataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // friend3DataGridViewComboBoxColumn
            // 
            this.friend3DataGridViewComboBoxColumn.DataPropertyName = "Friend3";
            this.friend3DataGridViewComboBoxColumn.DataSource = this.dataGridComboPersonBindingSource;
            this.friend3DataGridViewComboBoxColumn.DisplayMember = "Display";
            this.friend3DataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.friend3DataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.friend3DataGridViewComboBoxColumn, "friend3DataGridViewComboBoxColumn");
            this.friend3DataGridViewComboBoxColumn.MaxDropDownItems = 30;
            this.friend3DataGridViewComboBoxColumn.Name = "friend3DataGridViewComboBoxColumn";
            this.friend3DataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.friend3DataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.friend3DataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // friend4DataGridViewComboBoxColumn
            // 
            this.friend4DataGridViewComboBoxColumn.DataPropertyName = "Friend4";
            this.friend4DataGridViewComboBoxColumn.DataSource = this.dataGridComboPersonBindingSource;
            this.friend4DataGridViewComboBoxColumn.DisplayMember = "Display";
            this.friend4DataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.friend4DataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.friend4DataGridViewComboBoxColumn, "friend4DataGridViewComboBoxColumn");
            this.friend4DataGridViewComboBoxColumn.MaxDropDownItems = 30;
            this.friend4DataGridViewComboBoxColumn.Name = "friend4DataGridViewComboBoxColumn";
            this.friend4DataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.friend4DataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.friend4DataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // friend5DataGridViewComboBoxColumn
            // 
            this.friend5DataGridViewComboBoxColumn.DataPropertyName = "Friend5";
            this.friend5DataGridViewComboBoxColumn.DataSource = this.dataGridComboPersonBindingSource;
            this.friend5DataGridViewComboBoxColumn.DisplayMember = "Display";
            this.friend5DataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.friend5DataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.friend5DataGridViewComboBoxColumn, "friend5DataGridViewComboBoxColumn");
            this.friend5DataGridViewComboBoxColumn.MaxDropDownItems = 30;
            this.friend5DataGridViewComboBoxColumn.Name = "friend5DataGridViewComboBoxColumn";
            this.friend5DataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.friend5DataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.friend5DataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // hate1DataGridViewComboBoxColumn
            // 
            this.hate1DataGridViewComboBoxColumn.DataPropertyName = "Hate1";
            this.hate1DataGridViewComboBoxColumn.DataSource = this.dataGridComboPersonBindingSource;
            this.hate1DataGridViewComboBoxColumn.DisplayMember = "Display";
            this.hate1DataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.hate1DataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.hate1DataGridViewComboBoxColumn, "hate1DataGridViewComboBoxColumn");
            this.hate1DataGridViewComboBoxColumn.MaxDropDownItems = 30;
            this.hate1DataGridViewComboBoxColumn.Name = "hate1DataGridViewComboBoxColumn";
            this.hate1DataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.hate1DataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.hate1DataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // hate2DataGridViewComboBoxColumn
            // 
            this.hate2DataGridViewComboBoxColumn.DataPropertyName = "Hate2";
            this.hate2DataGridViewComboBoxColumn.DataSource = this.dataGridComboPersonBindingSource;
            this.hate2DataGridViewComboBoxColumn.DisplayMember = "Display";
            this.hate2DataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.hate2DataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.hate2DataGridViewComboBoxColumn, "hate2DataGridViewComboBoxColumn");
            this.hate2DataGridViewComboBoxColumn.MaxDropDownItems = 30;
            this.hate2DataGridViewComboBoxColumn.Name = "hate2DataGridViewComboBoxColumn";
            this.hate2DataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.hate2DataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.hate2DataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // hate3DataGridViewComboBoxColumn
            // 
            this.hate3DataGridViewComboBoxColumn.DataPropertyName = "Hate3";
            this.hate3DataGridViewComboBoxColumn.DataSource = this.dataGridComboPersonBindingSource;
            this.hate3DataGridViewComboBoxColumn.DisplayMember = "Display";
            this.hate3DataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.hate3DataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.hate3DataGridViewComboBoxColumn, "hate3DataGridViewComboBoxColumn");
            this.hate3DataGridViewComboBoxColumn.MaxDropDownItems = 30;
            this.hate3DataGridViewComboBoxColumn.Name = "hate3DataGridViewComboBoxColumn";
            this.hate3DataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.hate3DataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.hate3DataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // hate4DataGridViewComboBoxColumn
            // 
            this.hate4DataGridViewComboBoxColumn.DataPropertyName = "Hate4";
            this.hate4DataGridViewComboBoxColumn.DataSource = this.dataGridComboPersonBindingSource;
            this.hate4DataGridViewComboBoxColumn.DisplayMember = "Display";
            this.hate4DataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.hate4DataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.hate4DataGridViewComboBoxColumn, "hate4DataGridViewComboBoxColumn");
            this.hate4DataGridViewComboBoxColumn.MaxDropDownItems = 30;
            this.hate4DataGridViewComboBoxColumn.Name = "hate4DataGridViewComboBoxColumn";
            this.hate4DataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.hate4DataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.hate4DataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // hate5DataGridViewComboBoxColumn
            // 
            this.hate5DataGridViewComboBoxColumn.DataPropertyName = "Hate5";
            this.hate5DataGridViewComboBoxColumn.DataSource = this.dataGridComboPersonBindingSource;
            this.hate5DataGridViewComboBoxColumn.DisplayMember = "Display";
            this.hate5DataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.hate5DataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.hate5DataGridViewComboBoxColumn, "hate5DataGridViewComboBoxColumn");
            this.hate5DataGridViewComboBoxColumn.MaxDropDownItems = 30;
            this.hate5DataGridViewComboBoxColumn.Name = "hate5DataGridViewComboBoxColumn";
            this.hate5DataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.hate5DataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.hate5DataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // friend6DataGridViewComboBoxColumn
            // 
            this.friend6DataGridViewComboBoxColumn.DataPropertyName = "Friend6";
            this.friend6DataGridViewComboBoxColumn.DataSource = this.dataGridComboPersonBindingSource;
            this.friend6DataGridViewComboBoxColumn.DisplayMember = "Display";
            this.friend6DataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.friend6DataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.friend6DataGridViewComboBoxColumn, "friend6DataGridViewComboBoxColumn");
            this.friend6DataGridViewComboBoxColumn.MaxDropDownItems = 30;
            this.friend6DataGridViewComboBoxColumn.Name = "friend6DataGridViewComboBoxColumn";
            this.friend6DataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.friend6DataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.friend6DataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // affinityDataGridViewTextBoxColumn
            // 
            this.affinityDataGridViewTextBoxColumn.DataPropertyName = "Affinity";
            resources.ApplyResources(this.affinityDataGridViewTextBoxColumn, "affinityDataGridViewTextBoxColumn");
            this.affinityDataGridViewTextBoxColumn.Name = "affinityDataGridViewTextBoxColumn";
            // 
            // spearDataGridViewComboBoxColumn
            // 
            this.spearDataGridViewComboBoxColumn.DataPropertyName = "Spear";
            this.spearDataGridViewComboBoxColumn.DataSource = this.dataGridComboAdequateBindingSource;
            this.spearDataGridViewComboBoxColumn.DisplayMember = "Display";
            this.spearDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.spearDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.spearDataGridViewComboBoxColumn, "spearDataGridViewComboBoxColumn");
            this.spearDataGridViewComboBoxColumn.MaxDropDownItems = 14;
            this.spearDataGridViewComboBoxColumn.Name = "spearDataGridViewComboBoxColumn";
            this.spearDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.spearDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.spearDataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // dataGridComboAdequateBindingSource
            // 
            this.dataGridComboAdequateBindingSource.DataSource = new DataGridComboAdequate();
            this.dataGridComboAdequateBindingSource.Position = 0;
            // 
            // jiDataGridViewComboBoxColumn
            // 
            this.jiDataGridViewComboBoxColumn.DataPropertyName = "Ji";
            this.jiDataGridViewComboBoxColumn.DataSource = this.dataGridComboAdequateBindingSource;
            this.jiDataGridViewComboBoxColumn.DisplayMember = "Display";
            this.jiDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.jiDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.jiDataGridViewComboBoxColumn, "jiDataGridViewComboBoxColumn");
            this.jiDataGridViewComboBoxColumn.MaxDropDownItems = 14;
            this.jiDataGridViewComboBoxColumn.Name = "jiDataGridViewComboBoxColumn";
            this.jiDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.jiDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.jiDataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // bowDataGridViewComboBoxColumn
            // 
            this.bowDataGridViewComboBoxColumn.DataPropertyName = "Bow";
            this.bowDataGridViewComboBoxColumn.DataSource = this.dataGridComboAdequateBindingSource;
            this.bowDataGridViewComboBoxColumn.DisplayMember = "Display";
            this.bowDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.bowDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.bowDataGridViewComboBoxColumn, "bowDataGridViewComboBoxColumn");
            this.bowDataGridViewComboBoxColumn.MaxDropDownItems = 14;
            this.bowDataGridViewComboBoxColumn.Name = "bowDataGridViewComboBoxColumn";
            this.bowDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.bowDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.bowDataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // horseDataGridViewComboBoxColumn
            // 
            this.horseDataGridViewComboBoxColumn.DataPropertyName = "Horse";
            this.horseDataGridViewComboBoxColumn.DataSource = this.dataGridComboAdequateBindingSource;
            this.horseDataGridViewComboBoxColumn.DisplayMember = "Display";
            this.horseDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.horseDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.horseDataGridViewComboBoxColumn, "horseDataGridViewComboBoxColumn");
            this.horseDataGridViewComboBoxColumn.MaxDropDownItems = 14;
            this.horseDataGridViewComboBoxColumn.Name = "horseDataGridViewComboBoxColumn";
            this.horseDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.horseDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.horseDataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // armDataGridViewComboBoxColumn
            // 
            this.armDataGridViewComboBoxColumn.DataPropertyName = "Arm";
            this.armDataGridViewComboBoxColumn.DataSource = this.dataGridComboAdequateBindingSource;
            this.armDataGridViewComboBoxColumn.DisplayMember = "Display";
            this.armDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.armDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.armDataGridViewComboBoxColumn, "armDataGridViewComboBoxColumn");
            this.armDataGridViewComboBoxColumn.MaxDropDownItems = 14;
            this.armDataGridViewComboBoxColumn.Name = "armDataGridViewComboBoxColumn";
            this.armDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.armDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.armDataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // shipDataGridViewComboBoxColumn
            // 
            this.shipDataGridViewComboBoxColumn.DataPropertyName = "Ship";
            this.shipDataGridViewComboBoxColumn.DataSource = this.dataGridComboAdequateBindingSource;
            this.shipDataGridViewComboBoxColumn.DisplayMember = "Display";
            this.shipDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.shipDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.shipDataGridViewComboBoxColumn, "shipDataGridViewComboBoxColumn");
            this.shipDataGridViewComboBoxColumn.MaxDropDownItems = 14;
            this.shipDataGridViewComboBoxColumn.Name = "shipDataGridViewComboBoxColumn";
            this.shipDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.shipDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.shipDataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // rectionDataGridViewTextBoxColumn
            // 
            this.rectionDataGridViewTextBoxColumn.DataPropertyName = "Rection";
            resources.ApplyResources(this.rectionDataGridViewTextBoxColumn, "rectionDataGridViewTextBoxColumn");
            this.rectionDataGridViewTextBoxColumn.Name = "rectionDataGridViewTextBoxColumn";
            // 
            // powerDataGridViewTextBoxColumn
            // 
            this.powerDataGridViewTextBoxColumn.DataPropertyName = "Power";
            resources.ApplyResources(this.powerDataGridViewTextBoxColumn, "powerDataGridViewTextBoxColumn");
            this.powerDataGridViewTextBoxColumn.Name = "powerDataGridViewTextBoxColumn";
            // 
            // brainDataGridViewTextBoxColumn
            // 
            this.brainDataGridViewTextBoxColumn.DataPropertyName = "Brain";
            resources.ApplyResources(this.brainDataGridViewTextBoxColumn, "brainDataGridViewTextBoxColumn");
            this.brainDataGridViewTextBoxColumn.Name = "brainDataGridViewTextBoxColumn";
            // 
            // politicsDataGridViewTextBoxColumn
            // 
            this.politicsDataGridViewTextBoxColumn.DataPropertyName = "Politics";
            resources.ApplyResources(this.politicsDataGridViewTextBoxColumn, "politicsDataGridViewTextBoxColumn");
            this.politicsDataGridViewTextBoxColumn.Name = "politicsDataGridViewTextBoxColumn";
            // 
            // charmDataGridViewTextBoxColumn
            // 
            this.charmDataGridViewTextBoxColumn.DataPropertyName = "Charm";
            resources.ApplyResources(this.charmDataGridViewTextBoxColumn, "charmDataGridViewTextBoxColumn");
            this.charmDataGridViewTextBoxColumn.Name = "charmDataGridViewTextBoxColumn";
            // 
            // rectionGrowDataGridViewComboBoxColumn
            // 
            this.rectionGrowDataGridViewComboBoxColumn.DataPropertyName = "RectionGrow";
            this.rectionGrowDataGridViewComboBoxColumn.DataSource = this.dataGridComboGrowBindingSource;
            this.rectionGrowDataGridViewComboBoxColumn.DisplayMember = "Display";
            this.rectionGrowDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.rectionGrowDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.rectionGrowDataGridViewComboBoxColumn, "rectionGrowDataGridViewComboBoxColumn");
            this.rectionGrowDataGridViewComboBoxColumn.MaxDropDownItems = 10;
            this.rectionGrowDataGridViewComboBoxColumn.Name = "rectionGrowDataGridViewComboBoxColumn";
            this.rectionGrowDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.rectionGrowDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.rectionGrowDataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // dataGridComboGrowBindingSource
            // 
            this.dataGridComboGrowBindingSource.DataSource = new DataGridComboGrow();
            this.dataGridComboGrowBindingSource.Position = 0;
            // 
            // powerGrowDataGridViewComboBoxColumn
            // 
            this.powerGrowDataGridViewComboBoxColumn.DataPropertyName = "PowerGrow";
            this.powerGrowDataGridViewComboBoxColumn.DataSource = this.dataGridComboGrowBindingSource;
            this.powerGrowDataGridViewComboBoxColumn.DisplayMember = "Display";
            this.powerGrowDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.powerGrowDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.powerGrowDataGridViewComboBoxColumn, "powerGrowDataGridViewComboBoxColumn");
            this.powerGrowDataGridViewComboBoxColumn.MaxDropDownItems = 10;
            this.powerGrowDataGridViewComboBoxColumn.Name = "powerGrowDataGridViewComboBoxColumn";
            this.powerGrowDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.powerGrowDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.powerGrowDataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // brainGrowDataGridViewComboBoxColumn
            // 
            this.brainGrowDataGridViewComboBoxColumn.DataPropertyName = "BrainGrow";
            this.brainGrowDataGridViewComboBoxColumn.DataSource = this.dataGridComboGrowBindingSource;
            this.brainGrowDataGridViewComboBoxColumn.DisplayMember = "Display";
            this.brainGrowDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.brainGrowDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.brainGrowDataGridViewComboBoxColumn, "brainGrowDataGridViewComboBoxColumn");
            this.brainGrowDataGridViewComboBoxColumn.MaxDropDownItems = 10;
            this.brainGrowDataGridViewComboBoxColumn.Name = "brainGrowDataGridViewComboBoxColumn";
            this.brainGrowDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.brainGrowDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.brainGrowDataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // politicsGrowDataGridViewComboBoxColumn
            // 
            this.politicsGrowDataGridViewComboBoxColumn.DataPropertyName = "PoliticsGrow";
            this.politicsGrowDataGridViewComboBoxColumn.DataSource = this.dataGridComboGrowBindingSource;
            this.politicsGrowDataGridViewComboBoxColumn.DisplayMember = "Display";
            this.politicsGrowDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.politicsGrowDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.politicsGrowDataGridViewComboBoxColumn, "politicsGrowDataGridViewComboBoxColumn");
            this.politicsGrowDataGridViewComboBoxColumn.MaxDropDownItems = 10;
            this.politicsGrowDataGridViewComboBoxColumn.Name = "politicsGrowDataGridViewComboBoxColumn";
            this.politicsGrowDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.politicsGrowDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.politicsGrowDataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // charmGrowDataGridViewComboBoxColumn
            // 
            this.charmGrowDataGridViewComboBoxColumn.DataPropertyName = "CharmGrow";
            this.charmGrowDataGridViewComboBoxColumn.DataSource = this.dataGridComboGrowBindingSource;
            this.charmGrowDataGridViewComboBoxColumn.DisplayMember = "Display";
            this.charmGrowDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.charmGrowDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.charmGrowDataGridViewComboBoxColumn, "charmGrowDataGridViewComboBoxColumn");
            this.charmGrowDataGridViewComboBoxColumn.MaxDropDownItems = 10;
            this.charmGrowDataGridViewComboBoxColumn.Name = "charmGrowDataGridViewComboBoxColumn";
            this.charmGrowDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.charmGrowDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.charmGrowDataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // skillDataGridViewComboBoxColumn
            // 
            this.skillDataGridViewComboBoxColumn.DataPropertyName = "Skill";
            this.skillDataGridViewComboBoxColumn.DataSource = this.dataGridComboSkillBindingSource;
            this.skillDataGridViewComboBoxColumn.DisplayMember = "Display";
            this.skillDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.skillDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.skillDataGridViewComboBoxColumn, "skillDataGridViewComboBoxColumn");
            this.skillDataGridViewComboBoxColumn.MaxDropDownItems = 30;
            this.skillDataGridViewComboBoxColumn.Name = "skillDataGridViewComboBoxColumn";
            this.skillDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.skillDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.skillDataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // dataGridComboSkillBindingSource
            // 
            this.dataGridComboSkillBindingSource.DataSource = typeof(DataGridComboBase);
            // 
            // wordWarDataGridViewComboBoxColumn
            // 
            this.wordWarDataGridViewComboBoxColumn.DataPropertyName = "WordWar";
            this.wordWarDataGridViewComboBoxColumn.DataSource = this.dataGridComboWordWarBindingSource;
            this.wordWarDataGridViewComboBoxColumn.DisplayMember = "Display";
            this.wordWarDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.wordWarDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.wordWarDataGridViewComboBoxColumn, "wordWarDataGridViewComboBoxColumn");
            this.wordWarDataGridViewComboBoxColumn.Name = "wordWarDataGridViewComboBoxColumn";
            this.wordWarDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.wordWarDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.wordWarDataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // dataGridComboWordWarBindingSource
            // 
            this.dataGridComboWordWarBindingSource.DataSource = new DataGridComboWordWar();
            this.dataGridComboWordWarBindingSource.Position = 0;
            // 
            // frenzyDataGridViewCheckBoxColumn
            // 
            this.frenzyDataGridViewCheckBoxColumn.DataPropertyName = "Frenzy";
            resources.ApplyResources(this.frenzyDataGridViewCheckBoxColumn, "frenzyDataGridViewCheckBoxColumn");
            this.frenzyDataGridViewCheckBoxColumn.Name = "frenzyDataGridViewCheckBoxColumn";
            // 
            // calmDataGridViewCheckBoxColumn
            // 
            this.calmDataGridViewCheckBoxColumn.DataPropertyName = "Calm";
            resources.ApplyResources(this.calmDataGridViewCheckBoxColumn, "calmDataGridViewCheckBoxColumn");
            this.calmDataGridViewCheckBoxColumn.Name = "calmDataGridViewCheckBoxColumn";
            // 
            // ignoreDataGridViewCheckBoxColumn
            // 
            this.ignoreDataGridViewCheckBoxColumn.DataPropertyName = "Ignore";
            resources.ApplyResources(this.ignoreDataGridViewCheckBoxColumn, "ignoreDataGridViewCheckBoxColumn");
            this.ignoreDataGridViewCheckBoxColumn.Name = "ignoreDataGridViewCheckBoxColumn";
            // 
            // casuistryDataGridViewCheckBoxColumn
            // 
            this.casuistryDataGridViewCheckBoxColumn.DataPropertyName = "Casuistry";
            resources.ApplyResources(this.casuistryDataGridViewCheckBoxColumn, "casuistryDataGridViewCheckBoxColumn");
            this.casuistryDataGridViewCheckBoxColumn.Name = "casuistryDataGridViewCheckBoxColumn";
            // 
            // shoutDataGridViewCheckBoxColumn
            // 
            this.shoutDataGridViewCheckBoxColumn.DataPropertyName = "Shout";
            resources.ApplyResources(this.shoutDataGridViewCheckBoxColumn, "shoutDataGridViewCheckBoxColumn");
            this.shoutDataGridViewCheckBoxColumn.Name = "shoutDataGridViewCheckBoxColumn";
            // 
            // bondsDataGridViewComboBoxColumn
            // 
            this.bondsDataGridViewComboBoxColumn.DataPropertyName = "Bonds";
            this.bondsDataGridViewComboBoxColumn.DataSource = this.dataGridComboBondsBindingSource;
            this.bondsDataGridViewComboBoxColumn.DisplayMember = "Display";
            this.bondsDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.bondsDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.bondsDataGridViewComboBoxColumn, "bondsDataGridViewComboBoxColumn");
            this.bondsDataGridViewComboBoxColumn.Name = "bondsDataGridViewComboBoxColumn";
            this.bondsDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.bondsDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.bondsDataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // dataGridComboBondsBindingSource
            // 
            this.dataGridComboBondsBindingSource.DataSource = new DataGridComboBonds();
            this.dataGridComboBondsBindingSource.Position = 0;
            // 
            // ambitionDataGridViewComboBoxColumn
            // 
            this.ambitionDataGridViewComboBoxColumn.DataPropertyName = "Ambition";
            this.ambitionDataGridViewComboBoxColumn.DataSource = this.dataGridComboAmbitionBindingSource;
            this.ambitionDataGridViewComboBoxColumn.DisplayMember = "Display";
            this.ambitionDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.ambitionDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.ambitionDataGridViewComboBoxColumn, "ambitionDataGridViewComboBoxColumn");
            this.ambitionDataGridViewComboBoxColumn.Name = "ambitionDataGridViewComboBoxColumn";
            this.ambitionDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.ambitionDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.ambitionDataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // dataGridComboAmbitionBindingSource
            // 
            this.dataGridComboAmbitionBindingSource.DataSource = new DataGridComboAmbition();
            this.dataGridComboAmbitionBindingSource.Position = 0;
            // 
            // characterDataGridViewComboBoxColumn
            // 
            this.characterDataGridViewComboBoxColumn.DataPropertyName = "Character";
            this.characterDataGridViewComboBoxColumn.DataSource = this.dataGridComboCharacterBindingSource;
            this.characterDataGridViewComboBoxColumn.DisplayMember = "Display";
            this.characterDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.characterDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.characterDataGridViewComboBoxColumn, "characterDataGridViewComboBoxColumn");
            this.characterDataGridViewComboBoxColumn.Name = "characterDataGridViewComboBoxColumn";
            this.characterDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.characterDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.characterDataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // dataGridComboCharacterBindingSource
            // 
            this.dataGridComboCharacterBindingSource.DataSource = new DataGridComboCharacter();
            this.dataGridComboCharacterBindingSource.Position = 0;
            // 
            // toneDataGridViewComboBoxColumn
            // 
            this.toneDataGridViewComboBoxColumn.DataPropertyName = "Tone";
            this.toneDataGridViewComboBoxColumn.DataSource = this.dataGridComboToneBindingSource;
            this.toneDataGridViewComboBoxColumn.DisplayMember = "Display";
            this.toneDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.toneDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.toneDataGridViewComboBoxColumn, "toneDataGridViewComboBoxColumn");
            this.toneDataGridViewComboBoxColumn.MaxDropDownItems = 20;
            this.toneDataGridViewComboBoxColumn.Name = "toneDataGridViewComboBoxColumn";
            this.toneDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.toneDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.toneDataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // dataGridComboToneBindingSource
            // 
            this.dataGridComboToneBindingSource.DataSource = new DataGridComboTone();
            this.dataGridComboToneBindingSource.Position = 0;
            // 
            // voiceDataGridViewComboBoxColumn
            // 
            this.voiceDataGridViewComboBoxColumn.DataPropertyName = "Voice";
            this.voiceDataGridViewComboBoxColumn.DataSource = this.dataGridComboVoiceBindingSource;
            this.voiceDataGridViewComboBoxColumn.DisplayMember = "Display";
            this.voiceDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.voiceDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.voiceDataGridViewComboBoxColumn, "voiceDataGridViewComboBoxColumn");
            this.voiceDataGridViewComboBoxColumn.Name = "voiceDataGridViewComboBoxColumn";
            this.voiceDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.voiceDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.voiceDataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // dataGridComboVoiceBindingSource
            // 
            this.dataGridComboVoiceBindingSource.DataSource = new DataGridComboVoice();
            this.dataGridComboVoiceBindingSource.Position = 0;
            // 
            // warDataGridViewComboBoxColumn
            // 
            this.warDataGridViewComboBoxColumn.DataPropertyName = "War";
            this.warDataGridViewComboBoxColumn.DataSource = this.dataGridComboWarBindingSource;
            this.warDataGridViewComboBoxColumn.DisplayMember = "Display";
            this.warDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.warDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.warDataGridViewComboBoxColumn, "warDataGridViewComboBoxColumn");
            this.warDataGridViewComboBoxColumn.Name = "warDataGridViewComboBoxColumn";
            this.warDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.warDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.warDataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // dataGridComboWarBindingSource
            // 
            this.dataGridComboWarBindingSource.DataSource = new DataGridComboWar();
            this.dataGridComboWarBindingSource.Position = 0;
            // 
            // localDataGridViewComboBoxColumn
            // 
            this.localDataGridViewComboBoxColumn.DataPropertyName = "Local";
            this.localDataGridViewComboBoxColumn.DataSource = this.dataGridComboLocalBindingSource;
            this.localDataGridViewComboBoxColumn.DisplayMember = "Display";
            this.localDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.localDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.localDataGridViewComboBoxColumn, "localDataGridViewComboBoxColumn");
            this.localDataGridViewComboBoxColumn.Name = "localDataGridViewComboBoxColumn";
            this.localDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.localDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.localDataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // dataGridComboLocalBindingSource
            // 
            this.dataGridComboLocalBindingSource.DataSource = new DataGridComboLocal();
            this.dataGridComboLocalBindingSource.Position = 0;
            // 
            // employDataGridViewComboBoxColumn
            // 
            this.employDataGridViewComboBoxColumn.DataPropertyName = "Employ";
            this.employDataGridViewComboBoxColumn.DataSource = this.dataGridComboEmployBindingSource;
            this.employDataGridViewComboBoxColumn.DisplayMember = "Display";
            this.employDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.employDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.employDataGridViewComboBoxColumn, "employDataGridViewComboBoxColumn");
            this.employDataGridViewComboBoxColumn.Name = "employDataGridViewComboBoxColumn";
            this.employDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.employDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.employDataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // dataGridComboEmployBindingSource
            // 
            this.dataGridComboEmployBindingSource.DataSource = new DataGridComboEmploy();
            this.dataGridComboEmployBindingSource.Position = 0;
            // 
            // kanDataGridViewComboBoxColumn
            // 
            this.kanDataGridViewComboBoxColumn.DataPropertyName = "Kan";
            this.kanDataGridViewComboBoxColumn.DataSource = this.dataGridComboKanBindingSource;
            this.kanDataGridViewComboBoxColumn.DisplayMember = "Display";
            this.kanDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.kanDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.kanDataGridViewComboBoxColumn, "kanDataGridViewComboBoxColumn");
            this.kanDataGridViewComboBoxColumn.Name = "kanDataGridViewComboBoxColumn";
            this.kanDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.kanDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.kanDataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // dataGridComboKanBindingSource
            // 
            this.dataGridComboKanBindingSource.DataSource = new DataGridComboKan();
            this.dataGridComboKanBindingSource.Position = 0;
            // 
            // motion3DDataGridViewComboBoxColumn
            // 
            this.motion3DDataGridViewComboBoxColumn.DataPropertyName = "Motion3D";
            this.motion3DDataGridViewComboBoxColumn.DataSource = this.dataGridCombo3DMotionBindingSource;
            this.motion3DDataGridViewComboBoxColumn.DisplayMember = "Display";
            this.motion3DDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.motion3DDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.motion3DDataGridViewComboBoxColumn, "motion3DDataGridViewComboBoxColumn");
            this.motion3DDataGridViewComboBoxColumn.Name = "motion3DDataGridViewComboBoxColumn";
            this.motion3DDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.motion3DDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.motion3DDataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // dataGridCombo3DMotionBindingSource
            // 
            this.dataGridCombo3DMotionBindingSource.DataSource = typeof(DataGridComboBase);
            // 
            // head3DDataGridViewComboBoxColumn
            // 
            this.head3DDataGridViewComboBoxColumn.DataPropertyName = "Head3D";
            this.head3DDataGridViewComboBoxColumn.DataSource = this.dataGridCombo3DHeadBindingSource;
            this.head3DDataGridViewComboBoxColumn.DisplayMember = "Display";
            this.head3DDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.head3DDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.head3DDataGridViewComboBoxColumn, "head3DDataGridViewComboBoxColumn");
            this.head3DDataGridViewComboBoxColumn.MaxDropDownItems = 30;
            this.head3DDataGridViewComboBoxColumn.Name = "head3DDataGridViewComboBoxColumn";
            this.head3DDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.head3DDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.head3DDataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // dataGridCombo3DHeadBindingSource
            // 
            this.dataGridCombo3DHeadBindingSource.DataSource = typeof(DataGridComboBase);
            // 
            // face3DDataGridViewComboBoxColumn
            // 
            this.face3DDataGridViewComboBoxColumn.DataPropertyName = "Face3D";
            this.face3DDataGridViewComboBoxColumn.DataSource = this.dataGridCombo3DFaceBindingSource;
            this.face3DDataGridViewComboBoxColumn.DisplayMember = "Display";
            this.face3DDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.face3DDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.face3DDataGridViewComboBoxColumn, "face3DDataGridViewComboBoxColumn");
            this.face3DDataGridViewComboBoxColumn.MaxDropDownItems = 30;
            this.face3DDataGridViewComboBoxColumn.Name = "face3DDataGridViewComboBoxColumn";
            this.face3DDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.face3DDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.face3DDataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // dataGridCombo3DFaceBindingSource
            // 
            this.dataGridCombo3DFaceBindingSource.DataSource = typeof(DataGridComboBase);
            // 
            // top3DDataGridViewComboBoxColumn
            // 
            this.top3DDataGridViewComboBoxColumn.DataPropertyName = "Top3D";
            this.top3DDataGridViewComboBoxColumn.DataSource = this.dataGridCombo3DTopBindingSource;
            this.top3DDataGridViewComboBoxColumn.DisplayMember = "Display";
            this.top3DDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.top3DDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.top3DDataGridViewComboBoxColumn, "top3DDataGridViewComboBoxColumn");
            this.top3DDataGridViewComboBoxColumn.MaxDropDownItems = 30;
            this.top3DDataGridViewComboBoxColumn.Name = "top3DDataGridViewComboBoxColumn";
            this.top3DDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.top3DDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.top3DDataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // dataGridCombo3DTopBindingSource
            // 
            this.dataGridCombo3DTopBindingSource.DataSource = typeof(DataGridComboBase);
            // 
            // cloak3DDataGridViewComboBoxColumn
            // 
            this.cloak3DDataGridViewComboBoxColumn.DataPropertyName = "Cloak3D";
            this.cloak3DDataGridViewComboBoxColumn.DataSource = this.dataGridCombo3DCloakBindingSource;
            this.cloak3DDataGridViewComboBoxColumn.DisplayMember = "Display";
            this.cloak3DDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.cloak3DDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.cloak3DDataGridViewComboBoxColumn, "cloak3DDataGridViewComboBoxColumn");
            this.cloak3DDataGridViewComboBoxColumn.MaxDropDownItems = 30;
            this.cloak3DDataGridViewComboBoxColumn.Name = "cloak3DDataGridViewComboBoxColumn";
            this.cloak3DDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.cloak3DDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.cloak3DDataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // dataGridCombo3DCloakBindingSource
            // 
            this.dataGridCombo3DCloakBindingSource.DataSource = typeof(DataGridComboBase);
            // 
            // arm3DDataGridViewComboBoxColumn
            // 
            this.arm3DDataGridViewComboBoxColumn.DataPropertyName = "Arm3D";
            this.arm3DDataGridViewComboBoxColumn.DataSource = this.dataGridCombo3DArmBindingSource;
            this.arm3DDataGridViewComboBoxColumn.DisplayMember = "Display";
            this.arm3DDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.arm3DDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.arm3DDataGridViewComboBoxColumn, "arm3DDataGridViewComboBoxColumn");
            this.arm3DDataGridViewComboBoxColumn.MaxDropDownItems = 30;
            this.arm3DDataGridViewComboBoxColumn.Name = "arm3DDataGridViewComboBoxColumn";
            this.arm3DDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.arm3DDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.arm3DDataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // dataGridCombo3DArmBindingSource
            // 
            this.dataGridCombo3DArmBindingSource.DataSource = typeof(DataGridComboBase);
            // 
            // bottom3DDataGridViewComboBoxColumn
            // 
            this.bottom3DDataGridViewComboBoxColumn.DataPropertyName = "Bottom3D";
            this.bottom3DDataGridViewComboBoxColumn.DataSource = this.dataGridCombo3DBottomBindingSource;
            this.bottom3DDataGridViewComboBoxColumn.DisplayMember = "Display";
            this.bottom3DDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.bottom3DDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.bottom3DDataGridViewComboBoxColumn, "bottom3DDataGridViewComboBoxColumn");
            this.bottom3DDataGridViewComboBoxColumn.MaxDropDownItems = 30;
            this.bottom3DDataGridViewComboBoxColumn.Name = "bottom3DDataGridViewComboBoxColumn";
            this.bottom3DDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.bottom3DDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.bottom3DDataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // dataGridCombo3DBottomBindingSource
            // 
            this.dataGridCombo3DBottomBindingSource.DataSource = typeof(DataGridComboBase);
            // 
            // back3DDataGridViewComboBoxColumn
            // 
            this.back3DDataGridViewComboBoxColumn.DataPropertyName = "Back3D";
            this.back3DDataGridViewComboBoxColumn.DataSource = this.dataGridCombo3DBackBindingSource;
            this.back3DDataGridViewComboBoxColumn.DisplayMember = "Display";
            this.back3DDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.back3DDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.back3DDataGridViewComboBoxColumn, "back3DDataGridViewComboBoxColumn");
            this.back3DDataGridViewComboBoxColumn.Name = "back3DDataGridViewComboBoxColumn";
            this.back3DDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.back3DDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.back3DDataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // dataGridCombo3DBackBindingSource
            // 
            this.dataGridCombo3DBackBindingSource.DataSource = typeof(DataGridComboBase);
            // 
            // right3DDataGridViewComboBoxColumn
            // 
            this.right3DDataGridViewComboBoxColumn.DataPropertyName = "Right3D";
            this.right3DDataGridViewComboBoxColumn.DataSource = this.dataGridCombo3DRightBindingSource;
            this.right3DDataGridViewComboBoxColumn.DisplayMember = "Display";
            this.right3DDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.right3DDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.right3DDataGridViewComboBoxColumn, "right3DDataGridViewComboBoxColumn");
            this.right3DDataGridViewComboBoxColumn.Name = "right3DDataGridViewComboBoxColumn";
            this.right3DDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.right3DDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.right3DDataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // dataGridCombo3DRightBindingSource
            // 
            this.dataGridCombo3DRightBindingSource.DataSource = typeof(DataGridComboBase);
            // 
            // horse3DDataGridViewComboBoxColumn
            // 
            this.horse3DDataGridViewComboBoxColumn.DataPropertyName = "Horse3D";
            this.horse3DDataGridViewComboBoxColumn.DataSource = this.dataGridCombo3DHorseBindingSource;
            this.horse3DDataGridViewComboBoxColumn.DisplayMember = "Display";
            this.horse3DDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.horse3DDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.horse3DDataGridViewComboBoxColumn, "horse3DDataGridViewComboBoxColumn");
            this.horse3DDataGridViewComboBoxColumn.Name = "horse3DDataGridViewComboBoxColumn";
            this.horse3DDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            this.horse3DDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.horse3DDataGridViewComboBoxColumn.ValueMember = "Value";
            // 
            // dataGridCombo3DHorseBindingSource
            // 
            this.dataGridCombo3DHorseBindingSource.DataSource = typeof(DataGridComboBase);
            // 
            // historyDataGridViewTextBoxColumn
            // 
            this.historyDataGridViewTextBoxColumn.DataPropertyName = "History";
            resources.ApplyResources(this.historyDataGridViewTextBoxColumn, "historyDataGridViewTextBoxColumn");
            this.historyDataGridViewTextBoxColumn.Name = "historyDataGridViewTextBoxColumn";
            // 
            // s11PersonBindingSource
            // 
            this.s11PersonBindingSource.DataSource = typeof(s11Person);
            // 
            // tabPageItem
            // 
            this.tabPageItem.Controls.Add(this.flowLayoutGroupItem);
            this.tabPageItem.Controls.Add(this.listViewItem);
            resources.ApplyResources(this.tabPageItem, "tabPageItem");
            this.tabPageItem.Name = "tabPageItem";
            this.tabPageItem.UseVisualStyleBackColor = true;
            // 
            // flowLayoutGroupItem
            // 
            resources.ApplyResources(this.flowLayoutGroupItem, "flowLayoutGroupItem");
            this.flowLayoutGroupItem.Controls.Add(this.pictureBoxItemImage);
            this.flowLayoutGroupItem.Controls.Add(this.panel44);
            this.flowLayoutGroupItem.Name = "flowLayoutGroupItem";
            // 
            // pictureBoxItemImage
            // 
            resources.ApplyResources(this.pictureBoxItemImage, "pictureBoxItemImage");
            this.pictureBoxItemImage.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBoxItemImage.Cursor = Cursors.Hand;
            this.pictureBoxItemImage.Name = "pictureBoxItemImage";
            this.pictureBoxItemImage.TabStop = false;
            this.pictureBoxItemImage.Click += new EventHandler(this.pictureBoxItemImage_Click);
            // 
            // panel44
            // 
            this.panel44.Controls.Add(this.textBoxItemDescription);
            this.panel44.Controls.Add(this.comboBoxItemLocation);
            this.panel44.Controls.Add(this.comboBoxItemPerson);
            this.panel44.Controls.Add(this.comboBoxItemState);
            this.panel44.Controls.Add(this.numericUpDownItemValue);
            this.panel44.Controls.Add(this.comboBoxItemType);
            this.panel44.Controls.Add(this.label57);
            this.panel44.Controls.Add(this.textBoxItemKana);
            this.panel44.Controls.Add(this.textBoxItemName);
            resources.ApplyResources(this.panel44, "panel44");
            this.panel44.Name = "panel44";
            // 
            // textBoxItemDescription
            // 
            this.textBoxItemDescription.BackColor = SystemColors.ControlLightLight;
            this.textBoxItemDescription.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxItemDescription, "textBoxItemDescription");
            this.textBoxItemDescription.Name = "textBoxItemDescription";
            this.toolTip.SetToolTip(this.textBoxItemDescription, resources.GetString("textBoxItemDescription.ToolTip"));
            this.textBoxItemDescription.TextChanged += new EventHandler(this.textBoxItemDescription_TextChanged);
            this.textBoxItemDescription.KeyDown += new KeyEventHandler(this.Item_KeyDown);
            // 
            // comboBoxItemLocation
            // 
            this.comboBoxItemLocation.BackColor = SystemColors.ControlLightLight;
            this.comboBoxItemLocation.DropDownHeight = 182;
            this.comboBoxItemLocation.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxItemLocation, "comboBoxItemLocation");
            this.comboBoxItemLocation.ForeColor = SystemColors.WindowText;
            this.comboBoxItemLocation.FormattingEnabled = true;
            this.comboBoxItemLocation.Name = "comboBoxItemLocation";
            this.comboBoxItemLocation.SelectedIndexChanged += new EventHandler(this.comboBoxItemLocation_SelectedIndexChanged);
            this.comboBoxItemLocation.KeyDown += new KeyEventHandler(this.Item_KeyDown);
            // 
            // comboBoxItemPerson
            // 
            this.comboBoxItemPerson.AutoCompleteMode = AutoCompleteMode.Append;
            this.comboBoxItemPerson.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxItemPerson.BackColor = SystemColors.ControlLightLight;
            this.comboBoxItemPerson.DropDownHeight = 362;
            resources.ApplyResources(this.comboBoxItemPerson, "comboBoxItemPerson");
            this.comboBoxItemPerson.ForeColor = SystemColors.WindowText;
            this.comboBoxItemPerson.FormattingEnabled = true;
            this.comboBoxItemPerson.Name = "comboBoxItemPerson";
            this.comboBoxItemPerson.SelectedIndexChanged += new EventHandler(this.comboBoxItemPerson_SelectedIndexChanged);
            this.comboBoxItemPerson.Leave += new EventHandler(this.comboBoxPerson_Leave);
            this.comboBoxItemPerson.KeyDown += new KeyEventHandler(this.Item_KeyDown);
            // 
            // comboBoxItemState
            // 
            this.comboBoxItemState.BackColor = SystemColors.ControlLightLight;
            this.comboBoxItemState.DropDownHeight = 182;
            this.comboBoxItemState.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxItemState, "comboBoxItemState");
            this.comboBoxItemState.ForeColor = SystemColors.WindowText;
            this.comboBoxItemState.FormattingEnabled = true;
            this.comboBoxItemState.Name = "comboBoxItemState";
            this.comboBoxItemState.SelectedIndexChanged += new EventHandler(this.comboBoxItemState_SelectedIndexChanged);
            this.comboBoxItemState.KeyDown += new KeyEventHandler(this.Item_KeyDown);
            // 
            // numericUpDownItemValue
            // 
            this.numericUpDownItemValue.BackColor = SystemColors.ControlLightLight;
            this.numericUpDownItemValue.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.numericUpDownItemValue, "numericUpDownItemValue");
            this.numericUpDownItemValue.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDownItemValue.Name = "numericUpDownItemValue";
            this.toolTip.SetToolTip(this.numericUpDownItemValue, resources.GetString("numericUpDownItemValue.ToolTip"));
            this.numericUpDownItemValue.ValueChanged += new EventHandler(this.numericUpDownItemValue_ValueChanged);
            this.numericUpDownItemValue.KeyDown += new KeyEventHandler(this.Item_KeyDown);
            // 
            // comboBoxItemType
            // 
            this.comboBoxItemType.BackColor = SystemColors.ControlLightLight;
            this.comboBoxItemType.DropDownHeight = 182;
            this.comboBoxItemType.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxItemType, "comboBoxItemType");
            this.comboBoxItemType.ForeColor = SystemColors.WindowText;
            this.comboBoxItemType.FormattingEnabled = true;
            this.comboBoxItemType.Name = "comboBoxItemType";
            this.comboBoxItemType.SelectedIndexChanged += new EventHandler(this.comboBoxItemType_SelectedIndexChanged);
            this.comboBoxItemType.KeyDown += new KeyEventHandler(this.Item_KeyDown);
            // 
            // label57
            // 
            resources.ApplyResources(this.label57, "label57");
            this.label57.Name = "label57";
            // 
            // textBoxItemKana
            // 
            this.textBoxItemKana.BackColor = SystemColors.ControlLightLight;
            this.textBoxItemKana.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.textBoxItemKana, "textBoxItemKana");
            this.textBoxItemKana.Name = "textBoxItemKana";
            this.toolTip.SetToolTip(this.textBoxItemKana, resources.GetString("textBoxItemKana.ToolTip"));
            this.textBoxItemKana.TextChanged += new EventHandler(this.textBoxItemKana_TextChanged);
            this.textBoxItemKana.KeyDown += new KeyEventHandler(this.Item_KeyDown);
            // 
            // textBoxItemName
            // 
            this.textBoxItemName.BackColor = SystemColors.ControlLightLight;
            this.textBoxItemName.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxItemName, "textBoxItemName");
            this.textBoxItemName.Name = "textBoxItemName";
            this.toolTip.SetToolTip(this.textBoxItemName, resources.GetString("textBoxItemName.ToolTip"));
            this.textBoxItemName.TextChanged += new EventHandler(this.textBoxItemName_TextChanged);
            this.textBoxItemName.KeyDown += new KeyEventHandler(this.Item_KeyDown);
            // 
            // listViewItem
            // 
            this.listViewItem.BorderStyle = BorderStyle.FixedSingle;
            this.listViewItem.Columns.AddRange(new ColumnHeader[] {
            this.columnHeaderItemName});
            this.listViewItem.ContextMenuStrip = this.contextMenuStripItemList;
            resources.ApplyResources(this.listViewItem, "listViewItem");
            this.listViewItem.FullRowSelect = true;
            this.listViewItem.GridLines = true;
            this.listViewItem.HeaderStyle = ColumnHeaderStyle.None;
            this.listViewItem.HideSelection = false;
            this.listViewItem.Name = "listViewItem";
            this.listViewItem.ShowGroups = false;
            this.listViewItem.UseCompatibleStateImageBehavior = false;
            this.listViewItem.View = View.Details;
            this.listViewItem.QueryContinueDrag += new QueryContinueDragEventHandler(this.listViewItem_QueryContinueDrag);
            this.listViewItem.SelectedIndexChanged += new EventHandler(this.listViewItem_SelectedIndexChanged);
            this.listViewItem.MouseUp += new MouseEventHandler(this.listViewItem_MouseUp);
            this.listViewItem.ItemDrag += new ItemDragEventHandler(this.listViewItem_ItemDrag);
            this.listViewItem.MouseDown += new MouseEventHandler(this.listViewItem_MouseDown);
            // 
            // columnHeaderItemName
            // 
            resources.ApplyResources(this.columnHeaderItemName, "columnHeaderItemName");
            // 
            // contextMenuStripItemList
            // 
            this.contextMenuStripItemList.Items.AddRange(new ToolStripItem[] {
            this.ICopyToolStripMenuItem,
            this.IPasteToolStripMenuItem,
            this.toolStripSeparator1,
            this.IDeleteToolStripMenuItem});
            this.contextMenuStripItemList.Name = "contextMenuStripDataGridView";
            resources.ApplyResources(this.contextMenuStripItemList, "contextMenuStripItemList");
            this.contextMenuStripItemList.Opening += new CancelEventHandler(this.contextMenuStripItemList_Opening);
            // 
            // ICopyToolStripMenuItem
            // 
            this.ICopyToolStripMenuItem.Name = "ICopyToolStripMenuItem";
            resources.ApplyResources(this.ICopyToolStripMenuItem, "ICopyToolStripMenuItem");
            this.ICopyToolStripMenuItem.Click += new EventHandler(this.ICopyToolStripMenuItem_Click);
            // 
            // IPasteToolStripMenuItem
            // 
            this.IPasteToolStripMenuItem.Name = "IPasteToolStripMenuItem";
            resources.ApplyResources(this.IPasteToolStripMenuItem, "IPasteToolStripMenuItem");
            this.IPasteToolStripMenuItem.Click += new EventHandler(this.IPasteToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // IDeleteToolStripMenuItem
            // 
            this.IDeleteToolStripMenuItem.Name = "IDeleteToolStripMenuItem";
            resources.ApplyResources(this.IDeleteToolStripMenuItem, "IDeleteToolStripMenuItem");
            this.IDeleteToolStripMenuItem.Click += new EventHandler(this.IDeleteToolStripMenuItem_Click);
            // 
            // openFileDialog
            // 
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            this.openFileDialog.RestoreDirectory = true;
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "s11";
            resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
            this.saveFileDialog.RestoreDirectory = true;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.treeViewGroup);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.DataBindings.Add(new Binding("Location", Properties.Settings.Default, "MainWindowLocation", true, DataSourceUpdateMode.OnPropertyChanged));
            this.Location = Properties.Settings.Default.MainWindowLocation;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.contextMenuStripTree.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPageDetail.ResumeLayout(false);
            this.tabPageDetail.PerformLayout();
            this.flowLayoutGroup3DModel.ResumeLayout(false);
            this.panel42.ResumeLayout(false);
            this.panel41.ResumeLayout(false);
            this.panel40.ResumeLayout(false);
            this.panel39.ResumeLayout(false);
            this.panel38.ResumeLayout(false);
            this.panel37.ResumeLayout(false);
            this.panel36.ResumeLayout(false);
            this.panel34.ResumeLayout(false);
            this.panel32.ResumeLayout(false);
            this.panel31.ResumeLayout(false);
            this.panel43.ResumeLayout(false);
            this.flowLayoutGroupCharacter.ResumeLayout(false);
            this.panel29.ResumeLayout(false);
            this.panel28.ResumeLayout(false);
            this.panel27.ResumeLayout(false);
            this.panel26.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.flowLayoutGroupSkill.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.flowLayoutGroupAbility.ResumeLayout(false);
            this.panel25.ResumeLayout(false);
            ((ISupportInitialize)(this.numericUpDownRection)).EndInit();
            this.panel24.ResumeLayout(false);
            ((ISupportInitialize)(this.numericUpDownPower)).EndInit();
            this.panel23.ResumeLayout(false);
            ((ISupportInitialize)(this.numericUpDownBrain)).EndInit();
            this.panel22.ResumeLayout(false);
            ((ISupportInitialize)(this.numericUpDownPolitics)).EndInit();
            this.panel21.ResumeLayout(false);
            ((ISupportInitialize)(this.numericUpDownCharm)).EndInit();
            this.panel20.ResumeLayout(false);
            this.panel19.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel33.ResumeLayout(false);
            ((ISupportInitialize)(this.numericUpDownAbilityBatch)).EndInit();
            this.panel35.ResumeLayout(false);
            this.flowLayoutGroupAdequate.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel30.ResumeLayout(false);
            this.flowLayoutGroupBase.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBoxImage)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.numericUpDownAppear)).EndInit();
            ((ISupportInitialize)(this.numericUpDownDeath)).EndInit();
            ((ISupportInitialize)(this.numericUpDownBirth)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.numericUpDownGeneration)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((ISupportInitialize)(this.numericUpDownAffinity)).EndInit();
            this.contextMenuStripList.ResumeLayout(false);
            this.tabPageList.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridView)).EndInit();
            ((ISupportInitialize)(this.dataGridComboSexBindingSource)).EndInit();
            ((ISupportInitialize)(this.dataGridComboDeathCauseBindingSource)).EndInit();
            ((ISupportInitialize)(this.dataGridComboStateBindingSource)).EndInit();
            ((ISupportInitialize)(this.dataGridComboPersonBindingSource)).EndInit();
            ((ISupportInitialize)(this.dataGridComboAdequateBindingSource)).EndInit();
            ((ISupportInitialize)(this.dataGridComboGrowBindingSource)).EndInit();
            ((ISupportInitialize)(this.dataGridComboSkillBindingSource)).EndInit();
            ((ISupportInitialize)(this.dataGridComboWordWarBindingSource)).EndInit();
            ((ISupportInitialize)(this.dataGridComboBondsBindingSource)).EndInit();
            ((ISupportInitialize)(this.dataGridComboAmbitionBindingSource)).EndInit();
            ((ISupportInitialize)(this.dataGridComboCharacterBindingSource)).EndInit();
            ((ISupportInitialize)(this.dataGridComboToneBindingSource)).EndInit();
            ((ISupportInitialize)(this.dataGridComboVoiceBindingSource)).EndInit();
            ((ISupportInitialize)(this.dataGridComboWarBindingSource)).EndInit();
            ((ISupportInitialize)(this.dataGridComboLocalBindingSource)).EndInit();
            ((ISupportInitialize)(this.dataGridComboEmployBindingSource)).EndInit();
            ((ISupportInitialize)(this.dataGridComboKanBindingSource)).EndInit();
            ((ISupportInitialize)(this.dataGridCombo3DMotionBindingSource)).EndInit();
            ((ISupportInitialize)(this.dataGridCombo3DHeadBindingSource)).EndInit();
            ((ISupportInitialize)(this.dataGridCombo3DFaceBindingSource)).EndInit();
            ((ISupportInitialize)(this.dataGridCombo3DTopBindingSource)).EndInit();
            ((ISupportInitialize)(this.dataGridCombo3DCloakBindingSource)).EndInit();
            ((ISupportInitialize)(this.dataGridCombo3DArmBindingSource)).EndInit();
            ((ISupportInitialize)(this.dataGridCombo3DBottomBindingSource)).EndInit();
            ((ISupportInitialize)(this.dataGridCombo3DBackBindingSource)).EndInit();
            ((ISupportInitialize)(this.dataGridCombo3DRightBindingSource)).EndInit();
            ((ISupportInitialize)(this.dataGridCombo3DHorseBindingSource)).EndInit();
            ((ISupportInitialize)(this.s11PersonBindingSource)).EndInit();
            this.tabPageItem.ResumeLayout(false);
            this.tabPageItem.PerformLayout();
            this.flowLayoutGroupItem.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBoxItemImage)).EndInit();
            this.panel44.ResumeLayout(false);
            this.panel44.PerformLayout();
            ((ISupportInitialize)(this.numericUpDownItemValue)).EndInit();
            this.contextMenuStripItemList.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
