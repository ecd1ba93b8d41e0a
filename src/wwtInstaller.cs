/*
 * After installation, registers the installed WwtVideoMFT.dll and exports its type library by
 * launching RegAsm with /tlb in the folder given as "targetdir".
 */
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.ComponentModel;

namespace wwtcustomsetup
{
	/// <summary>
	/// RunInstaller(true) lets installer tooling find and run this class.
	/// </summary>
	[RunInstaller(true)]
	public class wwtInstaller : Installer
	{
		private IContainer components = null;

		public wwtInstaller() : base() {
			InitializeComponent();

			this.AfterInstall += new InstallEventHandler(WwtInstaller_AfterInstall);
		}

		private void WwtInstaller_AfterInstall(object sender, InstallEventArgs e)
		{
			string targetdir = Context.Parameters["targetdir"];

			string dllPath = targetdir + @"\WwtVideoMFT.dll";

			// When the DLL is absent, nothing is registered and no error is raised.
			if (File.Exists(dllPath))
			{
				string regAsmPath = @"C:\Windows\Microsoft.NET\Framework64\v4.0.30319\RegAsm.exe";

				ProcessStartInfo info = new ProcessStartInfo();
				info.FileName = regAsmPath;
				info.Arguments = @"/tlb """ + dllPath + @"""";

				info.UseShellExecute = false;
				info.RedirectStandardOutput = true;
				info.CreateNoWindow = true;
				info.Verb = "runas";

				Process p = new Process();
				p.StartInfo = info;
				try
				{

					p.Start();

					// Close releases the handle without waiting, so RegAsm's exit code is never
					// checked.
					p.Close();
				}
				catch
				{
					// Start failures are swallowed, so installation still completes.
					p.Close();
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
		}
	}
}
