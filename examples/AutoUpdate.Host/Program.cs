namespace AutoUpdate.Host
{
	using System;
	using System.Windows.Forms;
	using QUADARIO.PHM.Client.AutoUpdate;

	/// <summary>
	/// Plays the client's part at launch: checks for an update before anything else.
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			AutoUpdater updater = new AutoUpdater();
			updater.OnShow += delegate { Console.WriteLine("New version found."); };
			updater.OnLog += delegate(object sender, UpdateLogEventArgs e) { Console.WriteLine(e.LogInfo); };
			// The host keeps its own settings: an update never replaces them.
			updater.FileFilter += delegate(string fileName) { return fileName.EndsWith(".exe.config", StringComparison.OrdinalIgnoreCase); };
			updater.Update();
			Console.WriteLine("HasNewVersion: " + updater.HasNewVersion + ", help.txt: " + updater.GetVersion("help.txt"));
		}
	}
}
