/*
 * Builds a palette window with one button for each two-byte code in a fixed table. Each button is
 * labeled by decoding its pair with code page 932 and drawn in the first family of the font
 * collection passed in. Clicking a button hands its text to the owning MainForm through EUDCClick,
 * so the dialog keeps no selection of its own.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Text;
using System.Windows.Forms;

namespace s11Editor.PersonEditor
{
    public class EUDCDialog : Form
    {
        private System.ComponentModel.IContainer components = null;
        private FlowLayoutPanel flowLayoutPanel;

        /// <summary>
        /// Set once in the constructor and used by button_Click, so it must not be null before the
        /// first click.
        /// </summary>
        private MainForm _parent;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EUDCDialog));
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flowLayoutPanel
            // 
            resources.ApplyResources(this.flowLayoutPanel, "flowLayoutPanel");
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            // 
            // EUDCDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel);
            this.MaximizeBox = false;
            this.Name = "EUDCDialog";
            this.ShowIcon = false;
            this.ResumeLayout(false);
        }
        
        public EUDCDialog(MainForm parent, PrivateFontCollection font)
        {
            InitializeComponent();

            _parent = parent;
            
            // Each row is a lead byte followed by a trail byte, and the row order is the order the
            // buttons appear in the flow panel.
            byte[,] hex = {
                {0xF0,0x40},{0xF0,0x43},{0xF0,0x44},{0xF0,0x46},{0xF0,0x47},{0xF0,0x49},{0xF0,0x4b},{0xF0,0x4c},
                {0xF0,0x4d},{0xF0,0x4e},{0xF0,0x4f},{0xF0,0x51},{0xF0,0x52},{0xF0,0x54},{0xF0,0x55},{0xF0,0x56},
                {0xF0,0x58},{0xF0,0x59},{0xF0,0x5a},{0xF0,0x5c},{0xF0,0x5d},{0xF0,0x5f},{0xF0,0x60},{0xF0,0x62},
                {0xF0,0x63},{0xF0,0x65},{0xF0,0x66},{0xF0,0x67},{0xF0,0x68},{0xF0,0x6a},{0xF0,0x6d},{0xF0,0x6e},
                {0xF0,0x6f},{0xF0,0x70},{0xF0,0x71},{0xF0,0x72},{0xF0,0x77},{0xF0,0x78},{0xF0,0x79},{0xF0,0x7b},
                {0xF0,0x7d},{0xF0,0x7e},{0xF0,0x80},{0xF0,0x81},{0xF0,0x82},{0xF0,0x84},{0xF0,0x85},{0xF0,0x86},
                {0xF0,0x89},{0xF0,0x8a},{0xF0,0x8b},{0xF0,0x8c},{0xF0,0x90},{0xF0,0x91},{0xF0,0x92},{0xF0,0x93},
                {0xF0,0x94},{0xF0,0x97},{0xF0,0x98},{0xF0,0x99},{0xF0,0x9a},{0xF0,0x9b},{0xF0,0x9f},{0xF0,0xa0},
                {0xF0,0xa1},{0xF0,0xa2},{0xF0,0xa3},{0xF0,0xa4},{0xF0,0xa5},{0xF0,0xa6},{0xF0,0xa7},{0xF0,0xa8},
                {0xF0,0xa9},{0xF0,0xaa},{0xF0,0xab},{0xF0,0xad},{0xF0,0xae},{0xF0,0xaf},{0xF0,0xc2},{0xF0,0xc3},
                {0xF0,0xc4},{0xF0,0xc5},{0xF0,0xcd},{0xF0,0xce},{0xF0,0xd1},{0xF0,0xe8},{0xF0,0xe9},{0xF1,0x40},
                {0xF1,0x41},{0xF1,0x42},{0xF1,0x43},{0xF1,0x44},{0xF1,0x45},{0xF1,0x46},{0xF1,0x47},{0xF1,0x48},
                {0xF1,0x49},{0xF1,0x4a},{0xF1,0x4b},{0xF1,0x4c},{0xF1,0x4d},{0xF1,0x4e},{0xF1,0x4f},{0xF1,0x50},
                {0xF1,0x51},{0xF1,0x52},{0xF1,0x53},{0xF1,0x54},{0xF1,0x55},{0xF1,0x56},{0xF1,0x57},{0xF1,0x58},
                {0xF1,0x59},{0xF1,0x5a},{0xF1,0x5b},{0xF1,0x5c},{0xF1,0x5d},{0xF1,0x5e},{0xF1,0x5f},{0xF1,0x60},
                {0xF1,0x61}};

            // GetLength(0) is the row count, so exactly one button is made per byte pair.
            for (int i = 0; i < hex.GetLength(0); i++)
            {
                NonFocusButton button = new NonFocusButton();
                // A separate 12-point Font is created for every button from Families[0], so the
                // collection must hold at least one family.
                button.Font = new Font(font.Families[0], 12);
                button.Size = new System.Drawing.Size(24, 24);
                // Both bytes of a row are decoded together as one code page 932 sequence, and the
                // label is whatever string that decoding yields.
                button.Text = System.Text.Encoding.GetEncoding(932).GetString(new byte[2] { hex[i, 0], hex[i, 1] });
                button.TextAlign = ContentAlignment.MiddleCenter;
                button.FlatStyle = FlatStyle.Flat;
                // Every button shares this one handler, which tells them apart only through
                // sender.
                button.Click += new EventHandler(button_Click);

                flowLayoutPanel.Controls.Add(button);
            }
        }

        private void button_Click(object sender, EventArgs e)
        {
            NonFocusButton button = (NonFocusButton)sender;
            // The decoded label text is passed on, not the original byte pair.
            _parent.EUDCClick(button.Text);
        }
    }



}
