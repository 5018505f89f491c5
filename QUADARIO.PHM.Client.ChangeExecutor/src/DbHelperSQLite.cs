using System.Data.SQLite;

namespace QUADARIO.PHM.Client.ChangeExecutor
{
    /// <summary>
    /// SQLite 脚本执行。
    /// </summary>
    internal class DbHelperSQLite : DbSQLExecutor
    {
        internal DbHelperSQLite(string connectionString)
            : base(SQLiteFactory.Instance, connectionString)
        {
        }
    }
}
