/*
 * Draws a group-box frame and caption around a flow panel that sizes itself to its children.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace s11Editor.PersonEditor
{
    [Designer("System.Windows.Forms.Design.PanelDesigner, System.Design")]
    public class FlowLayoutGroup : FlowLayoutPanel
    {
        /// <summary>
        /// The top padding of 17 keeps children below the caption, which is centred on y=12.
        /// </summary>
        public FlowLayoutGroup()
        {
            AutoSize = true;
            Paint += new PaintEventHandler(FlowLayoutGroup_Paint);
            Padding = new Padding(5, 17, 5, 5);
        }

        /// <summary>
        /// The gray line leaves a gap for the caption from x=8 to 12 plus the text width, so a
        /// 40-pixel caption leaves x=8 to 52 open. Each white line runs one pixel inside or below a
        /// gray one.
        /// </summary>
        void FlowLayoutGroup_Paint(object sender, PaintEventArgs e)
        {
            SuspendLayout();
            Graphics g = e.Graphics;
            SizeF sz = g.MeasureString(Text, Font);
            g.DrawString(Text, Font, Brushes.Black, new PointF(10, 12 - sz.Height * 0.5f));
            Point[] pts = new Point[]{
            new Point(8, 10),
            new Point(3, 10),
            new Point(3, Height-5),
            new Point(Width-5, Height-5),
            new Point(Width-5, 10),
            new Point(12+(int)sz.Width, 10)};
            g.DrawLines(Pens.Gray, pts);
            g.DrawLine(Pens.White, new Point(8, 11), new Point(4, 11));
            g.DrawLine(Pens.White, new Point(4, 11), new Point(4, Height - 6));
            g.DrawLine(Pens.White, new Point(3, Height - 4), new Point(Width - 4, Height - 4));
            g.DrawLine(Pens.White, new Point(Width - 4, Height - 4), new Point(Width - 4, 10));
            g.DrawLine(Pens.White, new Point(Width - 6, 11), new Point(12 + (int)sz.Width, 11));
            ResumeLayout(false);
        }
    }
}
