namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 数据库请求的执行方式
    /// </summary>
    public enum DBRequestStatus
    {
        /// <summary>
        /// 每条命令各自打开、关闭请求
        /// </summary>
        ExecuteWithoutTransaction,
        /// <summary>
        /// 调用方打开请求并在一个事务中执行多条命令
        /// </summary>
        ExecuteWithTransaction
    }
}
