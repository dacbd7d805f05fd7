/*
 * Shows the faces of an s11FaceFile forty at a time in a fixed grid of FaceViewPanel controls and
 * returns the clicked face's ID through FaceID. The constructor builds the panels once, fills the
 * page combo box and then selects the page that holds the starting ID. Setting SelectedIndex
 * raises comboBoxPage_SelectedIndexChanged, the one place where panels are filled, and the arrow
 * buttons and Ctrl+Left/Right only step that index. A click on a picture stores the panel's ID,
 * sets DialogResult to OK and closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using s11Editor.FaceEditor;

namespace s11Editor.PersonEditor
{
    public class FaceSelectDialog : Form
    {
        private s11FaceFile _file;
        private int _count;
        private FaceViewPanel[] _panelList;
        private string[] _nameList;
        /// <summary>
        /// Holds the starting ID until a face is clicked, then the chosen one. Each page fill
        /// compares against it to pick the highlight.
        /// </summary>
        private int _fid;

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private ComboBox comboBoxPage;
        private NonFocusButton nonFocusButtonNext;
        private NonFocusButton nonFocusButtonLast;

        public FaceSelectDialog(s11FaceFile file, int fid)
        {
            // Must run first, because comboBoxPage and its SelectedIndexChanged hook are created
            // there and the page selection below depends on them.
            InitializeComponent();

            _file = file;
            // Forty faces per page, laid out as 10 columns by 4 rows of fixed panels that are
            // reused for every page.
            _count = 40;
            _fid = fid;
            _panelList = new FaceViewPanel[_count];


            for (int i = 0; i < _count; i++)
            {
                _panelList[i] = new FaceViewPanel();
                int x = 0;
                // DivRem gives the row and, through x, the column. Each cell is the 68x98 panel
                // plus a 4 px gap, so i = 23 lands in row 2, column 3 at (222, 234).
                int y = Math.DivRem(i, 10, out x);
                _panelList[i].Location = new Point(6 + (68 + 4) * x, 30 + (98 + 4) * y);
                _panelList[i].PictureBox.Click += new EventHandler(FaceSelectDialog_Click);
            }

            // The grid starts at y = 30, below the 25 px navigation row docked at the top.
            this.Controls.AddRange(_panelList);

            // Read once per dialog. The array is indexed by face ID, not by position in FaceList.
            _nameList = s11FaceFile.ReadName();

            // One entry per 40-face page. Each label spans a full 40 numbers from StartNumber
            // onward, even on a short last page.
            for (int i = 0; i < _file.Count; i += _count)
            {
                int from = _file.StartNumber + i;
                int to = _file.StartNumber + i + _count - 1;

                this.comboBoxPage.Items.Add(from.ToString() + " - " + to.ToString());
            }

            // With no faces no page is selected, so the grid is never filled.
            if (this.comboBoxPage.Items.Count <= 0)
                return;

            // Selecting a page raises SelectedIndexChanged, which fills the grid. fid 85 gives
            // page 2 when the file starts at 0; an ID outside the file's faces opens the first page.
            if (fid >= _file.StartNumber && fid < _file.StartNumber + _file.Count)
            {
                int page = (fid - _file.StartNumber) / _count;
                comboBoxPage.SelectedIndex = page;
            }
            else
            {
                this.comboBoxPage.SelectedIndex = 0;
            }

        }

        /// <summary>
        /// Read after ShowDialog. It still equals the fid passed in unless a face was clicked.
        /// </summary>
        public int FaceID { get { return _fid; } }

        private void FaceSelectDialog_Click(object sender, EventArgs e)
        {
            // The handler is attached to each PictureBox, so its Parent is the FaceViewPanel
            // holding the ID.
            PictureBox pic = (PictureBox)sender;
            FaceViewPanel panel = (FaceViewPanel)pic.Parent;

            _fid = panel.FaceID;

            // Lets the caller tell a pick from a dismissal, since closing by other means does not
            // set OK here.
            this.DialogResult = DialogResult.OK;

            Close();
        }

        private void comboBoxPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_file != null)
            {
                // top indexes FaceList and len clamps a short last page: with 95 faces, page 2
                // gives top 80 and len 15.
                int top = _count * comboBoxPage.SelectedIndex;
                int len = Math.Min(_count, _file.Count - top);

                for (int i = 0; i < len; i++)
                {
                    // A missing face or small image leaves the picture empty.
                    if (_file.FaceList[top + i] != null && _file.FaceList[top + i].SmallLImage != null)
                        _panelList[i].FaceImage = _file.FaceList[top + i].SmallLImage.GetImage();
                    else
                        _panelList[i].FaceImage = null;

                    _panelList[i].Face = _file.FaceList[top + i];
                    // With StartNumber 100, page 1 and i = 5, top is 40 and id is 145.
                    int id = _file.StartNumber + top + i;
                    _panelList[i].FaceID = id;
                    _panelList[i].Visible = true;
                    
                    // Names are looked up by the numbered ID, not by the list index.
                    if (0 <= id && id < _nameList.Length)
                        _panelList[i].FaceName = _nameList[id];
                    else
                        _panelList[i].FaceName = "";

                    // Colour is always reassigned because panels keep it across pages.
                    if (id == _fid)
                        _panelList[i].BackColor = Color.LightBlue;
                    else
                        _panelList[i].BackColor = System.Drawing.SystemColors.Control;
                }

                // Panels past the end of a short page get no image and ID 0, and are hidden so
                // they can be neither seen nor clicked.
                for (int i = len; i < _count; i++)
                {
                    _panelList[i].FaceImage = null;
                    _panelList[i].FaceID = 0;
                    _panelList[i].Visible = false;
                }

            }

            // Runs even without a file so the arrows match the page position.
            this.nonFocusButtonLast.Enabled = (comboBoxPage.SelectedIndex > 0);
            this.nonFocusButtonNext.Enabled = (comboBoxPage.SelectedIndex < comboBoxPage.Items.Count - 1);
        }

        /// <summary>
        /// The bounds check keeps SelectedIndex in range, because an out-of-range value would
        /// throw. The change itself refills the grid through SelectedIndexChanged.
        /// </summary>
        private void nonFocusButtonNext_Click(object sender, EventArgs e)
        {
            if (comboBoxPage.SelectedIndex < comboBoxPage.Items.Count - 1)
                comboBoxPage.SelectedIndex += 1;
        }

        private void nonFocusButtonLast_Click(object sender, EventArgs e)
        {
            if (comboBoxPage.SelectedIndex > 0)
                comboBoxPage.SelectedIndex -= 1;
        }

        /// <summary>
        /// Reaches the form only because KeyPreview is set in InitializeComponent, so the keys
        /// arrive before the focused control handles them.
        /// </summary>
        private void FaceSelectDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // The click handlers ignore their arguments, so nulls are passed.
            if (e.Control && e.KeyCode == Keys.Right)
                nonFocusButtonNext_Click(null, null);
            else if (e.Control && e.KeyCode == Keys.Left)
                nonFocusButtonLast_Click(null, null);
        }

        /// <summary>
        /// components holds only designer components. The panels and other child controls are
        /// disposed through base.Dispose as part of Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the navigation row: the back button, the page combo box in a fixed 100 px middle
        /// column, and the next button. The button images are loaded from the form's resources.
        /// DropDownList means only the listed page ranges can be chosen, so SelectedIndex always
        /// maps to a real page.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FaceSelectDialog));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.nonFocusButtonLast = new NonFocusButton();
            this.comboBoxPage = new System.Windows.Forms.ComboBox();
            this.nonFocusButtonNext = new NonFocusButton();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.nonFocusButtonLast, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.comboBoxPage, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.nonFocusButtonNext, 2, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(729, 25);
            this.tableLayoutPanel2.TabIndex = 40;
            // 
            // nonFocusButtonLast
            // 
            this.nonFocusButtonLast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nonFocusButtonLast.FlatAppearance.BorderSize = 0;
            this.nonFocusButtonLast.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.nonFocusButtonLast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.nonFocusButtonLast.Image = ((System.Drawing.Image)(resources.GetObject("nonFocusButtonLast.Image")));
            this.nonFocusButtonLast.Location = new System.Drawing.Point(292, 3);
            this.nonFocusButtonLast.Name = "nonFocusButtonLast";
            this.nonFocusButtonLast.Size = new System.Drawing.Size(19, 19);
            this.nonFocusButtonLast.TabIndex = 3;
            this.nonFocusButtonLast.UseVisualStyleBackColor = true;
            this.nonFocusButtonLast.Click += new System.EventHandler(this.nonFocusButtonLast_Click);
            // 
            // comboBoxPage
            // 
            this.comboBoxPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxPage.DropDownHeight = 362;
            this.comboBoxPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPage.FormattingEnabled = true;
            this.comboBoxPage.IntegralHeight = false;
            this.comboBoxPage.Location = new System.Drawing.Point(317, 3);
            this.comboBoxPage.Name = "comboBoxPage";
            this.comboBoxPage.Size = new System.Drawing.Size(94, 20);
            this.comboBoxPage.TabIndex = 1;
            this.comboBoxPage.SelectedIndexChanged += new System.EventHandler(this.comboBoxPage_SelectedIndexChanged);
            // 
            // nonFocusButtonNext
            // 
            this.nonFocusButtonNext.FlatAppearance.BorderSize = 0;
            this.nonFocusButtonNext.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.nonFocusButtonNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.nonFocusButtonNext.Image = ((System.Drawing.Image)(resources.GetObject("nonFocusButtonNext.Image")));
            this.nonFocusButtonNext.Location = new System.Drawing.Point(417, 3);
            this.nonFocusButtonNext.Name = "nonFocusButtonNext";
            this.nonFocusButtonNext.Size = new System.Drawing.Size(19, 19);
            this.nonFocusButtonNext.TabIndex = 2;
            this.nonFocusButtonNext.UseVisualStyleBackColor = true;
            this.nonFocusButtonNext.Click += new System.EventHandler(this.nonFocusButtonNext_Click);
            // 
            // FaceSelectDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(729, 435);
            this.Controls.Add(this.tableLayoutPanel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FaceSelectDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FaceSelectDialog";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FaceSelectDialog_KeyDown);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
