/*
 * Runs Setup.Main on temporary folders, checking the INI file it writes and that a missing folder
 * throws after a window appears, which a polling timer closes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

public class InstallTests
{
	[Fact]
	public void WritesIniIntoFolderAndOverwritesOnReinstall()
	{
		string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
		Directory.CreateDirectory(dir);
		// The Pfad line must match with or without a trailing backslash, and a rerun must still
		// give 8 lines, so the file is overwritten.
		foreach (string arg in new string[] { dir, dir + "\\" })
		{
			Setup.Main(new string[] { arg });
			string[] lines = File.ReadAllLines(Path.Combine(dir, "KADS.INI"));
			Assert.Equal(8, lines.Length);
			Assert.Equal("[DataBase]", lines[0]);
			Assert.Equal("Pfad=" + dir + "\\Vorlagen", lines[7]);
		}
	}

	[Fact]
	public void MissingFolderShowsMessageAndRethrows()
	{
		bool seen = false;
		// A Forms timer ticks through the message loop, which a modal window keeps pumping.
		Timer timer = new Timer();
		timer.Interval = 200;
		timer.Tick += delegate
		{
			if (Application.OpenForms.Count > 0)
			{
				seen = true;
				Application.OpenForms[0].Close();
			}
		};
		timer.Start();
		string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
		Assert.Throws<DirectoryNotFoundException>(() => Setup.Main(new string[] { dir }));
		timer.Stop();
		Assert.True(seen);
	}
}
