/*
 * A fixed-size About dialog that shows MainForm.SampleName. OK, which Enter also presses, closes
 * it, and the dialog centers on the window that opens it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Samples
{
	public class AboutForm : Form
	{
		public AboutForm()
		{
			Button btOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(150, 60) };
			Controls.Add(new Label { Text = CrmDemo.MainForm.SampleName, AutoSize = true, Location = new Point(12, 20) });
			Controls.Add(btOk);
			AcceptButton = btOk;
			Text = "About";
			ClientSize = new Size(380, 100);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
		}
	}
}
