/*
 * A framed tile that shows one face picture above a caption and carries a numeric ID and an
 * s11Face object for whatever hosts it. The caption is built from the ID only when FaceName is
 * set, so FaceID should be assigned first; changing the ID later leaves the label stale.
 */
using System.Windows.Forms;
using System.Drawing;

namespace s11Editor.FaceEditor
{
    public class FaceViewPanel : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private Label FaceNumberLabel;
        private PictureBox FacePictureBox;

        private int _fid;
        private s11Face _face;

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
            this.FaceNumberLabel = new System.Windows.Forms.Label();
            this.FacePictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.FacePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // FaceNumberLabel
            // 
            this.FaceNumberLabel.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.FaceNumberLabel.Location = new System.Drawing.Point(0, 83);
            this.FaceNumberLabel.Name = "FaceNumberLabel";
            this.FaceNumberLabel.Size = new System.Drawing.Size(66, 12);
            this.FaceNumberLabel.TabIndex = 3;
            this.FaceNumberLabel.Text = "0";
            this.FaceNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FacePictureBox
            // 
            this.FacePictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FacePictureBox.Location = new System.Drawing.Point(1, 1);
            this.FacePictureBox.Name = "FacePictureBox";
            this.FacePictureBox.Size = new System.Drawing.Size(64, 80);
            this.FacePictureBox.TabIndex = 2;
            this.FacePictureBox.TabStop = false;
            // 
            // FaceViewPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.FaceNumberLabel);
            this.Controls.Add(this.FacePictureBox);
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.Name = "FaceViewPanel";
            this.Size = new System.Drawing.Size(68, 98);
            ((System.ComponentModel.ISupportInitialize)(this.FacePictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        public FaceViewPanel()
        {
            InitializeComponent();
        }

        public Bitmap FaceImage
        {
            get { return (Bitmap)FacePictureBox.Image; }
            set { FacePictureBox.Image = value; }
        }

        public int FaceID
        {
            get { return _fid; }
            set { _fid = value; }
        }

        /// <summary>
        /// Write-only: with ID 12 and a value of "X", the label reads "12 X"; a null value leaves
        /// just "12".
        /// </summary>
        public string FaceName
        {
            set
            {
                string name = _fid.ToString();
                if (value != null)
                {
                    name += " " + value;
                }
                this.FaceNumberLabel.Text = name;
            }
        }

        public s11Face Face
        {
            get { return _face; }
            set { _face = value; }
        }

        /// <summary>
        /// Exposes the inner controls so callers can attach events or restyle them directly.
        /// </summary>
        public PictureBox PictureBox
        {
            get { return FacePictureBox; }
        }

        public Label FaceLabel
        {
            get { return FaceNumberLabel; }
        }

     }
}
