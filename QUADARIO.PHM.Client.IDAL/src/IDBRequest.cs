using System.Data.Common;

namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 数据库请求：拥有一个连接，事务请求还拥有一个事务
    /// </summary>
    public interface IDBRequest
    {
        /// <summary>
        /// 打开连接；事务请求同时开始事务
        /// </summary>
        void Start();
        /// <summary>
        /// 提交事务（如有），关闭连接
        /// </summary>
        void End();
        /// <summary>
        /// 回滚事务（如有），关闭连接
        /// </summary>
        void Cancel();
        DbConnection GetConnect();
        /// <summary>
        /// 当前事务，没有时为null
        /// </summary>
        DbTransaction GetTransaction();
        bool NeedTrans { get; }
        DBRequestStatus Status { get; }
        /// <summary>
        /// 新的普通请求
        /// </summary>
        IDBRequest GetDBRequest();
        /// <summary>
        /// 新的事务请求
        /// </summary>
        IDBRequest GetDBRequestWithTran();
    }
}
