/*
 * Writes an INI file into the installation directory once base installation has run. The directory
 * comes from the InstallDir context parameter, and the file gets a database section and a template
 * path section; any existing file of that name is overwritten. Errors are shown in a message box,
 * then rethrown so the installation fails.
 */
using System;
using System.IO;

using System.Collections;
using System.ComponentModel;
using System.Configuration;
using System.Configuration.Install;
using Microsoft.VisualBasic;

namespace InstallIni
{
	/// <summary>
	/// Marks the class so that installer tools run it.
	/// </summary>
	[RunInstaller(true)]
	public class IniInstall: System.Configuration.Install.Installer
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null) {
					components.Dispose();
				}	
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor 
		/// geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		public IniInstall()
		{
			InitializeComponent();
		}

		public override void Install(IDictionary savedState)
		{
			base.Install(savedState);

			try
			{
				string InstallDir = Context.Parameters["InstallDir"];
				// Adds a trailing backslash so that "C:\App" becomes "C:\App\" and the file lands
				// at "C:\App\KADS.INI".
				if (Strings.Right(InstallDir, 1) != "\\")
					InstallDir += "\\";

				using FileStream fs = new FileStream(InstallDir + "KADS.INI", FileMode.Create);
				using StreamWriter w = new StreamWriter(fs);
				w.WriteLine("[DataBase]");
				w.WriteLine("Typ = 2");
				w.WriteLine("SQLServer = localhost\\Zalvatix");
				w.WriteLine("SQLpassword = <SQL_PASSWORD>");
				w.WriteLine("SQLDatabase = Kads");
				w.WriteLine("SQLUsername = saKads");
				w.WriteLine("[Vorlagen]");
				// The template path has no trailing separator, for example "C:\App\Vorlagen".
				w.WriteLine("Pfad=" + InstallDir + "Vorlagen");
				w.Close();
				fs.Close();
			}
			catch (Exception ex)
			{
				Interaction.MsgBox("In Install: " + ex.Message, MsgBoxStyle.OkOnly, null);
				throw ex;
			}
		}

	}

}
