/*
 * Starts a python3 process running the script under stubs/SqlServerStandIn. The process listens on
 * the port taken from the connection string, writes to a new database file in the temp folder, and
 * is killed on Dispose. ConfiguredStandIn loads the project's schema script into it through
 * Execute. StandInCollection makes xUnit share one ConfiguredStandIn across every test class in
 * the "StandIn" collection, created before their first test and disposed after their last.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using QUADARIO.PHM.Common;
using Xunit;

/// <summary>Runs the SQL Server stand-in (stubs/SqlServerStandIn) on a port with a fresh data file, for as long as the tests need it.</summary>
public class StandIn : IDisposable
{
    public static readonly string Root = FindRoot();
    private readonly Process process;
    public readonly string ConnectionString;

    public StandIn(string connectionString)
    {
        ConnectionString = connectionString;
        int port = int.Parse(new SqlConnectionStringBuilder(connectionString).DataSource.Split(',')[1]);
        string db = Path.Combine(Path.GetTempPath(), "QUADARIO.PHM.DALSQL.Tests." + port + ".db");
        // Removes the database file and its -wal and -shm companions so each run starts empty.
        // File.Delete does not throw when a file is absent.
        foreach (string f in new[] { db, db + "-wal", db + "-shm" })
            File.Delete(f);
        process = Process.Start(new ProcessStartInfo("python3", string.Format("\"{0}\" --port {1} --db \"{2}\"",
            Path.Combine(Root, "stubs/SqlServerStandIn/sqlserver_standin.py"), port, db)) { UseShellExecute = false });
        // Polls by opening a TCP connection every 100 ms until the process accepts one. After a
        // little over 100 failed tries, about ten seconds, the SocketException is rethrown.
        for (int i = 0; ; i++)
        {
            try { using (new TcpClient("127.0.0.1", port)) return; }
            catch (SocketException) { if (i > 100) throw; Thread.Sleep(100); }
        }
    }

    public object Execute(string sql)
    {
        // Pooling=false makes the connection really close at the end of the using block instead of
        // staying in the pool.
        using (SqlConnection connection = new SqlConnection(ConnectionString + ";Pooling=false"))
        using (SqlCommand command = new SqlCommand(sql, connection))
        {
            connection.Open();
            return command.ExecuteScalar();
        }
    }

    public void Dispose()
    {
        // Pooled connections left by the tests are dropped before the process is killed.
        SqlConnection.ClearAllPools();
        process.Kill();
        process.WaitForExit();
    }

    private static string FindRoot()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        // Walks up parent folders until the solution file is found. TrimEnd('/') is needed because
        // GetDirectoryName of a path ending in '/' returns the same folder.
        while (!File.Exists(Path.Combine(dir, "QUADARIO.PHM.sln")))
            dir = Path.GetDirectoryName(dir.TrimEnd('/'));
        return dir;
    }
}

/// <summary>The stand-in of the configured ConnectionString, holding the project's T-SQL schema.</summary>
public sealed class ConfiguredStandIn : StandIn
{
    public ConfiguredStandIn() : base(Constant.ConnectionString)
    {
        // The whole schema script is sent as one batch through a single ExecuteScalar call.
        Execute(File.ReadAllText(Path.Combine(Root, "QUADARIO.PHM.DAL.SQL/sql/QUADARIO.PHM.SQL.sql")));
    }
}

[CollectionDefinition("StandIn")]
public class StandInCollection : ICollectionFixture<ConfiguredStandIn>
{
}
