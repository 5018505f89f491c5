using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SQLite;
using System.IO;

// The tests share one database file, so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Makes databases from the schema script shipped with the SQLite data layer.</summary>
public static class SchemaDatabase
{
    public static readonly string ScriptPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QUADARIO.PHM.SQLite.sql");

    /// <summary>The file named by the ConnectionString setting.</summary>
    public static string ConfiguredPath
    {
        get { return new SQLiteConnectionStringBuilder(ConfigurationManager.AppSettings["ConnectionString"]).DataSource; }
    }

    /// <summary>Makes the configured database again, empty, from the script.</summary>
    public static void Recreate()
    {
        Create(ConfiguredPath);
    }

    /// <summary>Drops every table and view of the database at path (made if missing) and runs the whole script there.</summary>
    public static void Create(string path)
    {
        using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + path))
        using (SQLiteCommand command = new SQLiteCommand("SELECT type, name FROM sqlite_master WHERE type IN ('view', 'table') AND name NOT LIKE 'sqlite%' ORDER BY type DESC", connection))
        {
            connection.Open();
            List<string> drops = new List<string>();
            using (SQLiteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    drops.Add("DROP " + reader.GetString(0) + " [" + reader.GetString(1) + "];");
                }
            }
            command.CommandText = string.Join("", drops) + File.ReadAllText(ScriptPath);
            command.ExecuteNonQuery();
        }
    }
}
