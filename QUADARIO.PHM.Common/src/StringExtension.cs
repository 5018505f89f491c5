/*
 * Extension helpers on string used when building query text and reading dates.
 */
using System;

namespace QUADARIO.PHM.Common
{
    /// <summary>
    /// 字符串扩展
    /// </summary>
    public static class StringExtension
    {
        /// <summary>
        /// 查询条件表达式：原样返回
        /// </summary>
        public static string FormatExpression(this string s)
        {
            return s;
        }

        /// <summary>
        /// 转换为日期，无法转换时为null
        /// </summary>
        public static DateTime? ToDateTime(this string s)
        {
            DateTime value;
            // TryParse uses the current culture, and a null or unparsable string yields false, so
            // the method returns null instead of throwing.
            if (DateTime.TryParse(s, out value))
            {
                return value;
            }
            return null;
        }
    }
}
