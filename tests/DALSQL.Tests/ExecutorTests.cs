/*
 * Runs the change executor's SQL Server branch as a separate mono process. Run copies the built
 * net48 output into one temp folder, writes a context.config that names the SQL DAL and the
 * connection, and passes a Base64 context with the given old version. Each test opens a StandIn on
 * the same connection and checks tables through it after the executor exits.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Xunit;

/// <summary>The change executor's SQL Server branch, run as the updater runs it, against its own stand-in.</summary>
public class ExecutorTests
{
    private const string Connection = "Data Source=127.0.0.1,14734;Initial Catalog=PHM;User ID=phm;Password=phm;Connect Timeout=10";

    /// <summary>Runs the executor from oldVersion in a temp copy of its output folder; returns its output.</summary>
    private static string Run(string oldVersion)
    {
        // Every run shares this folder; files are copied with overwrite, so each run uses the
        // current build.
        string dir = Path.Combine(Path.GetTempPath(), "DALSQL.Tests.Executor");
        string bin = Path.Combine(StandIn.Root, "QUADARIO.PHM.Client.ChangeExecutor/bin/Debug/net48");
        Directory.CreateDirectory(dir);
        foreach (string f in Directory.GetFiles(bin))
            File.Copy(f, Path.Combine(dir, Path.GetFileName(f)), true);
        File.WriteAllText(Path.Combine(dir, "context.config"), "<root><appSetting><DALAssembly>QUADARIO.PHM.DAL.SQL</DALAssembly><ConnectionString>"
            + Connection + "</ConnectionString></appSetting></root>");
        string context = Convert.ToBase64String(Encoding.UTF8.GetBytes("<context><oldversion>" + oldVersion
            + "</oldversion><newversion>1.0.0.4</newversion><dbconfig></dbconfig><assemblypath></assemblypath></context>"));
        // The relative executable name resolves because WorkingDirectory is the copy folder.
        ProcessStartInfo start = new ProcessStartInfo("mono", "QUADARIO.PHM.Client.ChangeExecutor.exe " + context)
        { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true };
        start.EnvironmentVariables["MONO_IOMAP"] = "all";
        using (Process p = Process.Start(start))
        {
            // Reading all output before WaitForExit keeps the child from blocking on a full output
            // pipe.
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }
    }

    [Fact]
    public void FromZero_OnEmptyDatabase_CreatesTheTables()
    {
        using (StandIn db = new StandIn(Connection))
        {
            // Trim drops trailing whitespace before the success text is matched.
            Assert.EndsWith("Change Sucess!", Run("0").Trim());
            string schema = File.ReadAllText(Path.Combine(StandIn.Root, "QUADARIO.PHM.DAL.SQL/sql/QUADARIO.PHM.SQL.sql"));
            // Splitting on CREATE TABLE yields one more piece than there are occurrences, hence
            // the minus one. Each occurrence must become a table.
            Assert.Equal(schema.Split(new[] { "CREATE TABLE" }, StringSplitOptions.None).Length - 1, db.Execute("SELECT COUNT(*) FROM sys.tables"));
        }
    }

    [Fact]
    public void From1002_AddsInputCodeWithInitials_CreatesDiscountTable_AndRerunSucceeds()
    {
        using (StandIn db = new StandIn(Connection))
        {
            // A table from before InputCode existed, with one name whose initials are known.
            db.Execute("CREATE TABLE M_ItemType (ID int IDENTITY(1,1) PRIMARY KEY, ItemCode varchar(50) NULL, ItemName varchar(50) NULL);"
                + "INSERT INTO M_ItemType (ItemCode, ItemName) VALUES ('A1', '阿莫西林');");
            // The second pass reruns the same upgrade on the already upgraded database. It must
            // still succeed and leave the same value and a single discount table.
            for (int run = 0; run < 2; run++)
            {
                Assert.EndsWith("Change Sucess!", Run("1.0.0.2").Trim());
                Assert.Equal("AMXL", db.Execute("SELECT InputCode FROM M_ItemType WHERE ItemCode = 'A1'"));
                Assert.Equal(1, db.Execute("SELECT COUNT(*) FROM sys.tables WHERE name = 'M_ItemDiscountRate'"));
            }
        }
    }
}
