namespace QUADARIO.PHM.Common
{
    /// <summary>
    /// 通用查询的一个条件
    /// </summary>
    public class QueryItem
    {
        /// <summary>
        /// 条件表达式，以 " And " 接在查询语句后
        /// </summary>
        public string DefaultException { get; set; }
    }
}
