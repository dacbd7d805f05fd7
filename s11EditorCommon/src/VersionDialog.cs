/*
 * Builds a small fixed-size dialog in code that shows two caller-supplied lines of text above an
 * OK button.
 */
using System.Drawing;
using System.Windows.Forms;

namespace s11
{
	/// <summary>
	/// Shows the editor's name with its version and its update date; OK closes it.
	/// </summary>
	public class VersionDialog : Form
	{
		public VersionDialog(string version, string update)
		{
			Label labelVersion = new Label();
			labelVersion.Text = version;
			labelVersion.AutoSize = true;
			labelVersion.Location = new Point(12, 12);
			Label labelUpdate = new Label();
			labelUpdate.Text = update;
			labelUpdate.AutoSize = true;
			labelUpdate.Location = new Point(12, 36);
			Button buttonOK = new Button();
			buttonOK.Text = "OK";
			buttonOK.DialogResult = DialogResult.OK;
			// 107 centres a default 75-pixel-wide button in the 290-pixel client width: (290 - 75)
			// / 2 = 107.5.
			buttonOK.Location = new Point(107, 64);

			Text = "Version";
			ClientSize = new Size(290, 100);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			// Enter also presses OK, which closes the modal dialog with DialogResult.OK.
			AcceptButton = buttonOK;
			Controls.AddRange(new Control[] { labelVersion, labelUpdate, buttonOK });
		}
	}
}
