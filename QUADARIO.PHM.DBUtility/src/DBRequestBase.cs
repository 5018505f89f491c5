/*
 * Subclasses only supply Create, so the connection handling and the transaction cycle here are
 * shared by every provider. The order is Start, then commands built on GetConnect and
 * GetTransaction, then End or Cancel. Both End and Cancel run Close in a finally block, so the
 * connection is closed and the transaction dropped even when Commit or Rollback throws, and that
 * is what lets the same request be started again.
 */
using System.Data;
using System.Data.Common;
using QUADARIO.PHM.Client.IDAL;
using QUADARIO.PHM.Common;

namespace QUADARIO.PHM.DBUtility
{
    /// <summary>
    /// 数据库请求（SQLite 与 SQL Server 的 DBRequest 共用），连接由提供程序创建。
    /// 工厂缓存的实例只用来产生新的请求；每个请求有自己的连接。
    /// 普通请求：Start 打开连接（不开事务），End/Cancel 关闭，可反复使用。
    /// 事务请求：Start 打开连接并开始事务，End 提交，Cancel 回滚。
    /// </summary>
    public abstract class DBRequestBase : IDBRequest
    {
        private readonly DBRequestStatus status;
        private DbConnection connection;
        private DbTransaction transaction;

        protected DBRequestBase(DbProviderFactory factory, DBRequestStatus _status)
        {
            status = _status;
            // The connection is made once here and reused across every Start/End cycle; only its
            // open state changes.
            connection = factory.CreateConnection();
            connection.ConnectionString = Constant.ConnectionString;
        }

        /// <summary>
        /// 新建同一数据库的请求
        /// </summary>
        protected abstract IDBRequest Create(DBRequestStatus _status);

        public DBRequestStatus Status
        {
            get { return status; }
        }

        public bool NeedTrans
        {
            // True only between Start and End or Cancel of a transactional request, because Close
            // sets transaction back to null.
            get { return transaction != null; }
        }

        public IDBRequest GetDBRequest()
        {
            return Create(DBRequestStatus.ExecuteWithoutTransaction);
        }

        public IDBRequest GetDBRequestWithTran()
        {
            return Create(DBRequestStatus.ExecuteWithTransaction);
        }

        public DbConnection GetConnect()
        {
            return connection;
        }

        public DbTransaction GetTransaction()
        {
            return transaction;
        }

        public void Start()
        {
            // Calling Start twice does no harm: an already open connection is not reopened, and an
            // existing transaction is kept rather than replaced.
            if (connection.State != ConnectionState.Open)
                connection.Open();
            if (status == DBRequestStatus.ExecuteWithTransaction && transaction == null)
                transaction = connection.BeginTransaction();
        }

        public void End()
        {
            try
            {
                if (transaction != null)
                    transaction.Commit();
            }
            finally
            {
                Close();
            }
        }

        public void Cancel()
        {
            try
            {
                if (transaction != null)
                    transaction.Rollback();
            }
            finally
            {
                Close();
            }
        }

        private void Close()
        {
            if (transaction != null)
            {
                transaction.Dispose();
                transaction = null;
            }
            connection.Close();
        }
    }
}
