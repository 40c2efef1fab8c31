using System;
using System.IO;
using System.Windows.Forms;
using static SolbeRex.Constants;

namespace SolbeRex
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
#if !DEBUG
			var res = MessageBox.Show("Do not disconnect at any time during NOxBUSTER Service Tool operation!\n\nIncomplete operation or disconnect can result in NOxBUSTER malfunction!",
				strPOWER_LOSSINCOPLETE, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);

			if (res != DialogResult.OK)
			{
				Environment.Exit(-1);
				return;
			}
#endif
			Logger.Open(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ServiceTool.log"),
				(Logger.Level)Properties.Settings.Default.LogLevel);
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
			Logger.Close();
		}
	}
}
