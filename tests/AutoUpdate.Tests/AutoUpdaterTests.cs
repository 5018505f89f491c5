/*
 * Runs the auto-updater end to end. A class-wide UpdateServer serves a manifest over HTTP from a
 * temp folder, and each test builds its own client folder holding update.config and
 * context.config. Run starts this assembly under mono in that folder as Host, which answers the
 * updater's dialogs and prints what it saw. The tests then check the files, backups, saved config
 * and database that the update left behind.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using QUADARIO.PHM.Client.AutoUpdate;
using Xunit;

// The updater places files under Application.StartupPath, the folder of the running exe (under dotnet test
// that is the SDK's test host), so each test installs a client folder of its own and runs this assembly
// there as the host: `mono AutoUpdate.Tests.exe <OK|Cancel> <excluded file|-> <names for GetVersion>`.
public static class Host
{
	[STAThread]
	public static void Main(string[] args)
	{
		List<string> seen = new List<string>();
		// Ticks arrive through the message loop that Update's modal dialogs pump, so the handler
		// can act on open forms while Update is still blocked inside them.
		System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
		timer.Tick += delegate
		{
			foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
			{
				// Each form type is recorded once, in the order first seen, and this list becomes
				// the forms: line of output.
				if (!seen.Contains(form.GetType().Name)) seen.Add(form.GetType().Name);
				if (form is DownloadConfirm)
					form.Controls.OfType<Button>().First(b => b.DialogResult.ToString() == args[0]).PerformClick();
				else if (!(form is DownloadProgress) && !(form is Loading))
					form.BeginInvoke((MethodInvoker)form.Close); // an error message box
			}
		};
		timer.Start();
		AutoUpdater updater = new AutoUpdater();
		// The filter returns true only for the name in args[1]; passing - matches only a file
		// literally named -.
		updater.FileFilter += delegate(string fileName) { return fileName == args[1]; };
		updater.Update();
		Console.WriteLine("forms:" + string.Join(",", seen));
		Console.WriteLine("new:" + updater.HasNewVersion);
		// Each remaining argument is looked up with GetVersion and printed as ver:name=value; a
		// null result prints as nothing after the equals sign.
		foreach (string name in args.Skip(2)) Console.WriteLine("ver:" + name + "=" + updater.GetVersion(name));
	}
}

// The update server: python3's stock static file server on 127.0.0.1 over a temp folder.
public sealed class UpdateServer : IDisposable
{
	public readonly string Root = NewDir();
	public readonly int Port;
	readonly Process process;

	public UpdateServer()
	{
		// Port 0 makes the OS choose a free port; the listener is stopped at once so that python3
		// can bind that number.
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		Port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		process = Process.Start(new ProcessStartInfo("python3", "-m http.server --bind 127.0.0.1 " + Port)
			{ WorkingDirectory = Root, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
		// Both output streams are read asynchronously into empty handlers, so the server never
		// blocks on a full pipe.
		process.OutputDataReceived += delegate { };
		process.ErrorDataReceived += delegate { };
		process.BeginOutputReadLine();
		process.BeginErrorReadLine();
		// Waits up to about 10 seconds (100 tries, 100 ms apart) for the server to accept a
		// connection; if it never does, the constructor returns anyway.
		for (int i = 0; i < 100; i++)
		{
			try { new TcpClient("127.0.0.1", Port).Close(); return; }
			catch (SocketException) { Thread.Sleep(100); }
		}
	}

	public void Dispose()
	{
		process.Kill();
		Directory.Delete(Root, true);
	}

	public static string NewDir()
	{
		string dir = Path.Combine(Path.GetTempPath(), "au-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		return dir;
	}
}

public class AutoUpdaterTests : IClassFixture<UpdateServer>, IDisposable
{
	readonly UpdateServer server;
	readonly string client = UpdateServer.NewDir();
	readonly string serverDir;

	public AutoUpdaterTests(UpdateServer server)
	{
		this.server = server;
		// Each test gets a server subfolder named after its own client folder, so tests sharing
		// the one server never see each other's files.
		serverDir = Path.Combine(server.Root, Path.GetFileName(client));
		Directory.CreateDirectory(serverDir);
		// The host runs from the client folder, so the test exe, the updater, the change executor
		// and the SQLite binaries are copied there.
		foreach (string file in new[] { "AutoUpdate.Tests.exe", "QUADARIO.PHM.Client.AutoUpdate.dll", "QUADARIO.PHM.Client.ChangeExecutor.exe", "System.Data.SQLite.dll", "libe_sqlite3.so" })
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), Path.Combine(client, file));
		// context.config points the data layer at client.s3db inside the client folder, the
		// database the change executor works on.
		File.WriteAllText(Path.Combine(client, "context.config"), "<root><appSetting><DALAssembly>QUADARIO.PHM.DAL.SQLite</DALAssembly><ConnectionString>Data Source="
			+ Path.Combine(client, "client.s3db") + "</ConnectionString></appSetting></root>");
	}

	public void Dispose()
	{
		Directory.Delete(client, true);
	}

	// update.config at 1.0.0.3 listing the given files (each installed with the text "old <name>")
	void Install(bool enabled, string lastver, params string[] files)
	{
		StringBuilder xml = new StringBuilder("<Config><Version>1.0.0.3</Version><Enabled>" + enabled.ToString().ToLower() + "</Enabled><ServerUrl>http://127.0.0.1:"
			+ server.Port + "/" + Path.GetFileName(serverDir) + "/updateservice.xml</ServerUrl><UpdateFileList>");
		foreach (string file in files)
		{
			File.WriteAllText(Path.Combine(client, file), "old " + file);
			xml.Append("<LocalFile path=\"" + file + "\" lastver=\"" + lastver + "\" size=\"1\" />");
		}
		File.WriteAllText(Path.Combine(client, "update.config"), xml + "</UpdateFileList></Config>");
	}

	// manifest of 1.0.0.4: each file is { path, location, content }
	void Serve(params string[][] files)
	{
		StringBuilder xml = new StringBuilder("<updateFiles><parameters><version value=\"1.0.0.4\" /></parameters><files>");
		foreach (string[] file in files)
		{
			File.WriteAllText(Path.Combine(serverDir, file[0]), file[2]);
			// The location attribute is written only when it is non-empty; the first test expects
			// such a file to land in a subfolder of that name.
			xml.AppendFormat("<file path=\"{0}\" url=\"http://127.0.0.1:{1}/{2}/{0}\" lastver=\"1.0.0.4\" size=\"{3}\" needRestart=\"false\"{4} />",
				file[0], server.Port, Path.GetFileName(serverDir), file[2].Length, file[1] == "" ? "" : " location=\"" + file[1] + "\"");
		}
		File.WriteAllText(Path.Combine(serverDir, "updateservice.xml"), xml + "</files></updateFiles>");
	}

	List<string> Run(string answer, string excluded, params string[] versionOf)
	{
		ProcessStartInfo start = new ProcessStartInfo("mono", "AutoUpdate.Tests.exe " + answer + " " + excluded + " " + string.Join(" ", versionOf))
			{ WorkingDirectory = client, UseShellExecute = false, RedirectStandardOutput = true };
		// MONO_IOMAP=all makes mono map file paths without regard to case.
		start.EnvironmentVariables["MONO_IOMAP"] = "all";
		using (Process process = Process.Start(start))
		{
			// Reading all of the output before WaitForExit avoids a deadlock on a full stdout
			// pipe.
			string output = process.StandardOutput.ReadToEnd();
			Assert.True(process.WaitForExit(120000), "host did not finish");
			return output.Split('\n').Select(l => l.Trim()).ToList();
		}
	}

	string Read(params string[] path)
	{
		return File.ReadAllText(Path.Combine(client, Path.Combine(path)));
	}

	[Fact]
	public void UpdateReplacesAndAddsFilesRunsExecutorAndSavesVersion()
	{
		Install(true, "1.0.0.3", "top.txt");
		Serve(new[] { "top.txt", "", "new top" }, new[] { "sub.txt", "location1", "new sub" });

		List<string> output = Run("OK", "-");

		Assert.Contains("forms:DownloadConfirm", output[0]);
		Assert.Equal("new top", Read("top.txt"));
		Assert.Equal("new sub", Read("location1", "sub.txt"));
		Assert.Equal("old top.txt", Read("backup", "_1.0.0.3", "top.txt.old"));
		Assert.False(File.Exists(Path.Combine(client, "top.txt.old")));
		Config saved = Config.LoadConfig(Path.Combine(client, "update.config"));
		Assert.Equal("1.0.0.4", saved.Version);
		Assert.Equal(new[] { "sub.txt 1.0.0.4", "top.txt 1.0.0.4" }, saved.UpdateFileList.Select(f => f.Path + " " + f.LastVer).OrderBy(s => s));
		using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + Path.Combine(client, "client.s3db")))
		{
			connection.Open();
			// The table's presence shows that the change executor ran against client.s3db.
			Assert.Equal(1L, new SQLiteCommand("SELECT COUNT(*) FROM sqlite_master WHERE name='M_ItemDiscountRate'", connection).ExecuteScalar());
		}
	}

	[Fact]
	public void NoDialogWhenDisabledOrUnchanged_CancelDownloadsNothing()
	{
		Serve(new[] { "top.txt", "", "new top" });

		Install(false, "1.0.0.3", "top.txt");
		// A disabled config and an up-to-date lastver each show no dialog and report no new
		// version.
		Assert.Equal(new[] { "forms:", "new:False" }, Run("OK", "-").Take(2));
		Install(true, "1.0.0.4", "top.txt");
		Assert.Equal(new[] { "forms:", "new:False" }, Run("OK", "-").Take(2));

		Install(true, "1.0.0.3", "top.txt");
		List<string> output = Run("Cancel", "-");
		Assert.Equal(new[] { "forms:DownloadConfirm", "new:True" }, output.Take(2));
		Assert.Equal("old top.txt", Read("top.txt"));
		Assert.False(Directory.Exists(Path.Combine(client, "backup")));
		Assert.Equal("1.0.0.3", Config.LoadConfig(Path.Combine(client, "update.config")).Version);

		// The change executor fails (its context.config names no data layer): the version is not saved.
		Install(true, "1.0.0.3", "top.txt");
		File.WriteAllText(Path.Combine(client, "context.config"), "<root><appSetting></appSetting></root>");
		Run("OK", "-");
		Assert.Equal("1.0.0.3", Config.LoadConfig(Path.Combine(client, "update.config")).Version);
	}

	[Fact]
	public void FilteredFileIsNeitherDownloadedNorKept_GetVersion()
	{
		Install(true, "1.0.0.3", "top.txt", "skip.txt");
		Serve(new[] { "top.txt", "", "new top" }, new[] { "skip.txt", "", "new skip" });

		// skip.txt is the filtered name; asking for TOP.TXT in a different case shows that
		// GetVersion still finds top.txt.
		List<string> output = Run("OK", "skip.txt", "TOP.TXT", "skip.txt");

		Assert.Contains("ver:TOP.TXT=1.0.0.4", output);
		Assert.Contains("ver:skip.txt=", output);
		Assert.Equal("new top", Read("top.txt"));
		Assert.Equal("old skip.txt", Read("skip.txt"));
		Assert.Equal(new[] { "top.txt" }, Config.LoadConfig(Path.Combine(client, "update.config")).UpdateFileList.Select(f => f.Path));
	}
}
