// Does the setup program's part: hands the installer the install folder and calls Install.
using System.Collections;
using System.Configuration.Install;
using InstallIni;

public class Setup
{
	public static void Main(string[] args)
	{
		IniInstall installer = new IniInstall();
		installer.Context = new InstallContext();
		installer.Context.Parameters["InstallDir"] = args[0];
		installer.Install(new Hashtable());
	}
}
