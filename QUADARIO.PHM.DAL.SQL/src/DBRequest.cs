/*
 * SQL Server request type. The public constructor starts without a transaction, and the protected
 * Create lets the base class make a sibling request with any other status, always over
 * SqlClientFactory.Instance.
 */
using System.Data.SqlClient;
using QUADARIO.PHM.Client.IDAL;
using QUADARIO.PHM.DBUtility;

namespace QUADARIO.PHM.DAL.SQL
{
    /// <summary>
    /// SQL Server 数据库请求：工厂按名称创建的类，每个请求有自己的 SqlConnection。
    /// </summary>
    public class DBRequest : DBRequestBase
    {
        public DBRequest()
            : this(DBRequestStatus.ExecuteWithoutTransaction)
        {
        }

        private DBRequest(DBRequestStatus _status)
            : base(SqlClientFactory.Instance, _status)
        {
        }

        protected override IDBRequest Create(DBRequestStatus _status)
        {
            return new DBRequest(_status);
        }
    }
}
