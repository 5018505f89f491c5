using System;

namespace QUADARIO.PHM.Common
{
    /// <summary>
    /// 数据转换
    /// </summary>
    public static class ConvertUtility
    {
        /// <summary>
        /// null 或 DBNull 转为空字符串，其他转为字符串
        /// </summary>
        public static string IsNull(object o)
        {
            return o == null || o == DBNull.Value ? string.Empty : o.ToString();
        }
    }
}
