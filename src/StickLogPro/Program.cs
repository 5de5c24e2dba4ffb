/*
 * Starts the Windows Forms app, running form fSLP's message loop until that form closes.
 */
using System.Windows.Forms;

namespace StickLogPro
{
	internal static class Program
	{
		[System.STAThread()]
		private static void Main()
		{
			Application.EnableVisualStyles();
			// Must run before any window is created, or it throws InvalidOperationException.
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new fSLP());
		}
	}
}
