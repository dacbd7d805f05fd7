/*
 * Shows a grid of item thumbnails from a resource file and lets the user pick one by clicking. The
 * constructor reads the item names, adds a clickable panel for each item whose image exists, and
 * highlights the starting item. A click stores that panel's item number and closes with OK, and
 * the caller then reads the choice from ID.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using s11Editor.ResourceEditor;

namespace s11Editor.PersonEditor
{
    public class ItemImageSelectDialog : Form
    {
        private System.ComponentModel.IContainer components = null;

        #region Dispose
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemImageSelectDialog));
            this.SuspendLayout();
            // 
            // ItemImageSelectDialog
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.Name = "ItemImageSelectDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
		}
		#endregion

        s11ResourceFile _file;
        int _id;

        public int ID
        {
            get { return _id; }
        }

        /// <summary>
        /// n is the item highlighted at the start, and it is also what ID returns if the dialog
        /// closes without a click.
        /// </summary>
        public ItemImageSelectDialog(s11ResourceFile file, int n)
        {
            InitializeComponent();
            _id = n;
            _file = file;
            string[] names = s11ItemFile.ReadName();
            for (int i = 0; i < _file.Count; i++)
            {
                // Item i's image is requested at resource index i + 89. Items with no image get no
                // panel but still keep their grid slot, which leaves a gap.
                s11ImageResource res = _file.GetImageResource(i + 89);
                if (res != null)
                {
                    Label label = new Label();
                    label.Text = i.ToString() + ":" + names[i];
                    label.AutoSize = false;
                    label.TextAlign = ContentAlignment.MiddleCenter;
                    label.Size = new Size(100, 20);
                    label.Location = new Point(0, 100);
                    if (i == n)
                    {
                        label.BackColor = Color.SkyBlue;
                    }
                    int a, b;
                    // Seven tiles per row, spaced 105 by 125 pixels: item 15 gives row 2, column 1
                    // and sits at (110, 255). The label fills the last 20 pixels, below the
                    // 100-pixel thumbnail.
                    b = Math.DivRem(i, 7, out a);
                    Panel panel = new Panel();
                    panel.Location = new Point(a * 105 + 5, b * 125 + 5);
                    panel.Size = new Size(100, 120);
                    panel.Controls.Add(label);
                    panel.BackgroundImage = res.GetThumbnail(new Size(100, 100));
                    panel.Click += panel_Click;
                    panel.Tag = i;
                    panel.Cursor = Cursors.Hand;
                    this.Controls.Add(panel);
                }
            }
        }

        void panel_Click(object sender, EventArgs e)
        {
            Panel panel = (Panel)sender;
            if (0 <= _id && _id < Controls.Count)
            {
                _id = (int)panel.Tag;
            }
            _id = (int)panel.Tag;
            panel.BackColor = Color.SkyBlue;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
