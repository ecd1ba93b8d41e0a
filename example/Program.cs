// Plays installutil's part, as Mono's own can't: it hands the installer its target folder
// and raises AfterInstall, which Mono's Installer.Install does not.
using System.Collections;
using System.Configuration.Install;
using System.Reflection;

public class Program
{
	public static void Main(string[] args)
	{
		wwtcustomsetup.wwtInstaller installer = new wwtcustomsetup.wwtInstaller();
		installer.Context = new InstallContext();
		installer.Context.Parameters["targetdir"] = args[0];
		Hashtable state = new Hashtable();
		installer.Install(state);
		typeof(Installer).GetMethod("OnAfterInstall", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(installer, new object[] { state });
	}
}
