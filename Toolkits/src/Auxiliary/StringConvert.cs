/*
 * Converts between plain decimal strings and currency strings, returning an empty string whenever
 * parsing fails.
 */
using System;

namespace Toolkits.Auxiliary
{
    public static class StringConvert
    {
        /// <summary>
        /// 把money类型，转换成，str类型可以转换的过来的类型！切记
        /// </summary>
        public static string MoneyToNum(string money)
        {
            decimal num;
            if (decimal.TryParse(money, out num))
            {
                return num.ToString();
            }
            // Only a leading ¥ and comma group separators are handled: "¥1,234.5" becomes "1234.5"
            // when '.' is the decimal separator.
            if (money.StartsWith("¥"))
            {
                string tmp = money.Replace("¥", "");
                tmp = tmp.Replace(",", "");
                if (decimal.TryParse(tmp, out num))
                {
                    return num.ToString();
                }
                return string.Empty;
            }
            return string.Empty;
        }

        /// <summary>
        /// 将货币类型，修改成可以输出的内容
        /// </summary>
        public static string NumToMoney(string num)
        {
            decimal tmp;
            if (decimal.TryParse(num, out tmp))
            {
                // C3 formats as currency of the current culture with three decimals, so "12.5"
                // becomes the culture's symbol with 12.500.
                return tmp.ToString("C3");
            }
            return string.Empty;
        }
    }
}
