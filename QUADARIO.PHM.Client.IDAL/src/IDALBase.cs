namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 所有数据访问类的基接口
    /// </summary>
    public interface IDALBase
    {
        /// <summary>
        /// 数据库请求
        /// </summary>
        IDBRequest DBContent { get; set; }

        /// <summary>
        /// 复制当前DAL（返回新的实例）
        /// </summary>
        IDALBase Copy();
    }
}
