/*
 * Converts between currency-formatted strings and plain decimal strings using the current culture.
 */
using System;
using System.Text.RegularExpressions;

namespace UI.WPFComponents
{
    public static class StringConvert
    {
        /// <summary>
        /// Parses directly when possible; otherwise drops commas and takes the first digit run,
        /// e.g. "$1,234.50 total" gives "1234.50", or an empty string when there are no digits.
        /// </summary>
        public static string MoneyToNum(string money)
        {
            decimal Num;
            if (decimal.TryParse(money, out Num))
                return Num.ToString();

            Regex r = new Regex(@"([0-9]{1,}[.][0-9]*)|([0-9]{1,})");
            money = money.Replace(",", "");
            if (r.IsMatch(money) && decimal.TryParse(r.Match(money).Result("$0"), out Num))
                return Num.ToString();
            return string.Empty;
        }

        /// <summary>
        /// Formats a parsable number as currency with two decimals; anything else gives an empty
        /// string.
        /// </summary>
        public static string NumToMoney(string num)
        {
            decimal Num;
            if (decimal.TryParse(num, out Num))
                return Num.ToString("C2");
            else
                return string.Empty;
        }
    }
}
