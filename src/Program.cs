using System;
using System.Windows.Forms;

namespace Fiskalizacija.DOS.SysTray
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			// THIS METHOD MUST BE CALLED RIGHT AFTER ENABLEVISUALSTYLES()

			Application.SetCompatibleTextRenderingDefault(false);

			// The tray form is the main form, so closing it ends the program. The startup folder
			// is where the configuration is loaded from.
			Application.Run(new SysTrayForm(Application.StartupPath));
		}
	}
}
