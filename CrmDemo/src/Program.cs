using System;
using System.Threading;
using System.Windows.Forms;

namespace CrmDemo
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// A change the server refuses is told to the user, and the window goes on; Mono would end
			// the program.
			Application.ThreadException += delegate (object sender, ThreadExceptionEventArgs e)
			{
				MessageBox.Show(e.Exception.Message, MainForm.SampleName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			};
			Application.Run(new MainForm());
		}
	}
}
