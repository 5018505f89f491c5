using System.Data.SqlClient;

namespace QUADARIO.PHM.Client.ChangeExecutor
{
    /// <summary>
    /// SQL Server 脚本执行。
    /// </summary>
    internal class DbHelperSQL : DbSQLExecutor
    {
        internal DbHelperSQL(string connectionString)
            : base(SqlClientFactory.Instance, connectionString)
        {
        }
    }
}
