using System;
using System.Text;

namespace QUADARIO.PHM.Client.ChangeExecutor
{
    internal static class StringHepler
    {
        internal static string IsNull(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return string.Empty;
            }
            return value.ToString().Trim();
        }

        internal static int ToInt32(string value, int defaultValue)
        {
            int val;
            return int.TryParse(value, out val) ? val : defaultValue;
        }

        // GB2312 一级汉字按拼音排序：每个声母首字的区位码（I、U、V 无汉字）。
        private static readonly int[] firstCodes = { 0xB0A1, 0xB0C5, 0xB2C1, 0xB4EE, 0xB6EA, 0xB7A2, 0xB8C1, 0xB9FE, 0xBBF7, 0xBFA6, 0xC0AC, 0xC2E8, 0xC4C3, 0xC5B6, 0xC5BE, 0xC6DA, 0xC8BB, 0xC8F6, 0xCBFA, 0xCDDA, 0xCEF4, 0xD1B9, 0xD4D1, 0xD7FA };
        private const string initials = "ABCDEFGHJKLMNOPQRSTWXYZ";

        /// <summary>
        /// 拼音码：每个汉字取拼音首字母（大写），字母与数字保留，其余字符略去，最长50位。
        /// </summary>
        internal static string ConvertPinyin(string text)
        {
            Encoding gb = Encoding.GetEncoding(936);
            StringBuilder sb = new StringBuilder();
            foreach (char c in text)
            {
                if (c < 128)
                {
                    if (char.IsLetterOrDigit(c))
                    {
                        sb.Append(char.ToUpper(c));
                    }
                    continue;
                }
                byte[] bytes = gb.GetBytes(c.ToString());
                if (bytes.Length != 2)
                {
                    continue;
                }
                int code = (bytes[0] << 8) | bytes[1];
                for (int i = 0; i < initials.Length; i++)
                {
                    if (code >= firstCodes[i] && code < firstCodes[i + 1])
                    {
                        sb.Append(initials[i]);
                        break;
                    }
                }
            }
            return sb.Length > 50 ? sb.ToString(0, 50) : sb.ToString();
        }
    }
}
