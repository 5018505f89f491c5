/*
 * Runs the built change executor as a separate mono process inside a temporary folder, then checks
 * its console output and the SQLite database it changes. The constructor lays out an app folder
 * with the executable, the SQLite libraries and a context.config that names the SQLite DAL and a
 * database file one level up. Each test calls Run with a Base64 context from Context and inspects
 * results through Sql, which flattens rows into "value|" text so whole results compare as one
 * string. Two tests call the executor's helpers in-process: the pinyin initials conversion and the
 * transactional script runner.
 */
using System;
using System.Collections;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using QUADARIO.PHM.Client.ChangeExecutor;
using Xunit;

namespace ChangeExecutor.Tests
{
    /// <summary>
    /// Runs the built executor the way the updater does: its own install folder with context.config,
    /// the Base64 context XML as the only argument, under mono with MONO_IOMAP=all.
    /// </summary>
    public class ChangeExecutorTests : IDisposable
    {
        /// <summary>
        /// A GUID-named folder per test instance keeps concurrent and repeated runs apart.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "ce-" + Guid.NewGuid().ToString("N"));
        private readonly string app;
        private readonly string db;

        public ChangeExecutorTests()
        {
            app = Path.Combine(root, "app");
            db = Path.Combine(root, "client.s3db");
            Directory.CreateDirectory(app);
            foreach (string f in new[] { "QUADARIO.PHM.Client.ChangeExecutor.exe", "System.Data.SQLite.dll", "libe_sqlite3.so" })
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, f), Path.Combine(app, f));
            }
            File.WriteAllText(Path.Combine(app, "context.config"), "<root><appSetting><DALAssembly>QUADARIO.PHM.DAL.SQLite</DALAssembly><ConnectionString>Data Source=" + db + "</ConnectionString><FTPAddress>127.0.0.1</FTPAddress></appSetting></root>");
        }

        public void Dispose()
        {
            // Pooled connections would keep the database file open and block deleting the folder.
            SQLiteConnection.ClearAllPools();
            // A folder that still cannot be deleted is left behind rather than failing the test.
            try { Directory.Delete(root, true); } catch (IOException) { }
        }

        private string Run(params string[] args)
        {
            // The executable path is quoted so spaces in the temp path survive. The arguments are
            // joined unquoted, which works because Base64 text has no spaces.
            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(app, "QUADARIO.PHM.Client.ChangeExecutor.exe") + "\" " + string.Join(" ", args))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                StandardOutputEncoding = Encoding.UTF8,
                WorkingDirectory = root
            };
            // MONO_IOMAP=all lets Windows-style paths used by the executor resolve on a
            // case-sensitive file system. LANG makes the Chinese output UTF-8, matching
            // StandardOutputEncoding.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            psi.EnvironmentVariables["LANG"] = "C.UTF-8";
            using (Process p = Process.Start(psi))
            {
                // Reading all output before WaitForExit keeps the child from blocking on a full
                // output pipe.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        private static string Context(string oldVersion)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes("<context><oldversion>" + oldVersion + "</oldversion><newversion>1.0.0.4</newversion><dbconfig></dbconfig><assemblypath></assemblypath><apptype></apptype></context>"));
        }

        private string Sql(string sql)
        {
            using (var conn = new SQLiteConnection("Data Source=" + db))
            using (var cmd = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                var sb = new StringBuilder();
                using (var r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        // Each field is followed by '|' and each row by a newline, so a single
                        // count reads "5|\n" and no rows read "".
                        for (int i = 0; i < r.FieldCount; i++) sb.Append(r[i]).Append('|');
                        sb.Append('\n');
                    }
                }
                return sb.ToString();
            }
        }

        private bool HasTable(string name)
        {
            return Sql("SELECT name FROM sqlite_master WHERE type='table' AND name='" + name + "'") != "";
        }

        [Fact]
        public void FromZero_CreatesClientDatabase()
        {
            // A zero-length file opens as an empty SQLite database, and old version "0" makes the
            // run start at step 1001.
            File.WriteAllBytes(db, new byte[0]);

            string output = Run(Context("0"));

            Assert.EndsWith("Change Sucess!", output);
            Assert.Contains("执行升级：1001", output);
            // 1001 ran the whole shipped schema: every table it declares exists.
            string schema = ResourceHepler.Instance.ReadSQL("QUADARIO.PHM.Client.ChangeExecutor.Core.V1001.Sqlite.Changed1.txt");
            // The table count must equal the number of CREATE TABLE IF NOT EXISTS statements in
            // the embedded 1001 script, ignoring SQLite's own tables. The check for more than 50
            // guards against a script that failed to load.
            int declared = Regex.Matches(schema, @"CREATE TABLE IF NOT EXISTS", RegexOptions.IgnoreCase).Count;
            Assert.True(declared > 50);
            Assert.Equal(declared + "|\n", Sql("SELECT COUNT(*) FROM sqlite_master WHERE type='table' AND name NOT LIKE 'sqlite_%'"));
            Assert.True(HasTable("M_ItemDiscountRate"));
            Assert.Contains("inputcode", Sql("SELECT sql FROM sqlite_master WHERE name='M_ItemType'").ToLower());
        }

        [Fact]
        public void UpgradeFrom1001_FillsInputCodeAndCreatesDiscountTable_RerunChangesNothing()
        {
            // An M_ItemType as it existed before InputCode, holding two names whose initials are
            // known.
            Sql("CREATE TABLE M_ItemType (ID INTEGER PRIMARY KEY AUTOINCREMENT, ItemCode TEXT, ItemName TEXT, IsDeleted INTEGER);" +
                "INSERT INTO M_ItemType(ItemCode,ItemName,IsDeleted) VALUES ('I1','阿莫西林',0),('I2','犬用驱虫药2号',0);");
            // The replacement template is taken from appPrintMoBan in root, beside app, while the
            // current one lives in app/PrintMoBan.
            Directory.CreateDirectory(Path.Combine(app, "PrintMoBan"));
            Directory.CreateDirectory(Path.Combine(root, "appPrintMoBan"));
            File.WriteAllText(Path.Combine(app, "PrintMoBan", "RegisterSmallTicketPrintTemplate.txt"), "old");
            File.WriteAllText(Path.Combine(root, "appPrintMoBan", "RegisterSmallTicketPrintTemplate.txt"), "new");

            string output = Run(Context("1.0.0.1"));

            Assert.EndsWith("Change Sucess!", output);
            Assert.DoesNotContain("执行升级：1001", output);
            // Initials keep embedded digits: 犬用驱虫药2号 becomes QYQCY2H.
            Assert.Equal("I1|AMXL|\nI2|QYQCY2H|\n", Sql("SELECT ItemCode, InputCode FROM M_ItemType ORDER BY ItemCode"));
            Assert.True(HasTable("M_ItemDiscountRate"));
            // 1002: the sibling template replaces the current one, which is kept under a GUID name;
            // the site settings are rewritten.
            string[] templates = Directory.GetFiles(Path.Combine(app, "PrintMoBan"));
            Assert.Equal("new", File.ReadAllText(Path.Combine(app, "PrintMoBan", "RegisterSmallTicketPrintTemplate.txt")));
            // Both texts remain in the folder: "new" under the template's name and "old" under
            // another name.
            Assert.Equal(new[] { "new", "old" }, templates.Select(File.ReadAllText).OrderBy(x => x));
            Assert.Contains("<FTPAddress>ftpserver.example</FTPAddress>", File.ReadAllText(Path.Combine(app, "context.config")));

            // Snapshot of the schema and the M_ItemType data; rerunning from the same version must
            // leave both unchanged.
            string before = Sql("SELECT sql FROM sqlite_master") + Sql("SELECT * FROM M_ItemType");
            Assert.EndsWith("Change Sucess!", Run(Context("1.0.0.1")));
            Assert.Equal(before, Sql("SELECT sql FROM sqlite_master") + Sql("SELECT * FROM M_ItemType"));
        }

        [Fact]
        public void Refusals()
        {
            // With no argument, with context XML that lacks elements, or with an empty old
            // version, the executor prints a refusal and runs no step.
            Assert.Contains("参数格式不正确。", Run());

            string unreadable = Convert.ToBase64String(Encoding.UTF8.GetBytes("<context><oldversion>1</oldversion></context>"));
            Assert.Contains("变更失败:变更执行上下文内容解析失败。", Run(unreadable));
            Assert.EndsWith("变更失败:旧版本号不正确。", Run(Context("")));

            // A database without M_ItemType: step 1003 fails, and 1004 never runs.
            File.WriteAllBytes(db, new byte[0]);
            string output = Run(Context("1.0.0.1"));
            Assert.EndsWith("变更失败:执行版本1003的变更产生错误。", output);
            Assert.DoesNotContain("执行升级：1004", output);
            // The discount table is checked last to show that nothing after the failed step ran.
            Assert.False(HasTable("M_ItemDiscountRate"));
        }

        [Theory]
        [InlineData("阿莫西林", "AMXL")]
        [InlineData("犬用驱虫药2号", "QYQCY2H")]
        [InlineData("VC片（100mg）", "VCP100MG")]
        [InlineData("氨苄西林", "ABXL")]
        [InlineData("头孢噻呋", "TBSF")]
        [InlineData("吡喹酮", "BKT")]
        [InlineData("甲硝唑", "JXZ")]
        public void ConvertPinyin_GivesInitialsKeepingLettersAndDigits(string name, string expected)
        {
            // Expected values hold the initial of each Chinese character, with ASCII letters
            // uppercased, digits kept and full-width parentheses dropped, as in VC片（100mg） →
            // VCP100MG.
            Assert.Equal(expected, StringHepler.ConvertPinyin(name));
        }

        [Fact]
        public void ExecuteSqlTran_SkipsBlankScripts_AndRollsBackAllOnError()
        {
            var helper = new DbHelperSQLite("Data Source=" + db);
            // Empty and whitespace-only entries are skipped instead of failing as empty commands.
            helper.ExecuteSqlTran(new ArrayList { "CREATE TABLE A (x INTEGER);", "", " " });

            // The first script succeeds and the second fails on a missing table. All scripts share
            // one transaction, so both table B and the row inserted into A are rolled back.
            Assert.ThrowsAny<Exception>(() => helper.ExecuteSqlTran(new ArrayList { "CREATE TABLE B (x INTEGER); INSERT INTO A VALUES (1);", "INSERT INTO Missing VALUES (1);" }));

            Assert.True(HasTable("A"));
            Assert.False(HasTable("B"));
            // Table A, from the earlier call, still exists and is empty.
            Assert.Equal("0|\n", Sql("SELECT COUNT(*) FROM A"));
        }
    }
}
