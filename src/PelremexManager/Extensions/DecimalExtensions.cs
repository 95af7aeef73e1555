/*
 * Number helpers: percentage of a decimal total, currency-style text for decimal and float, and
 * the percent one int is of another. Each one catches exceptions and falls back to 0 or to plain
 * ToString text.
 */
using System;
namespace Pelremex.Entities.Basic.Static.Extensions
{
    public static class DecimalExtensions
    {
        public static decimal GetPartToTotal_Percent(this decimal total, float percent, int decimals = 2)
        {
            try
            {
                decimal part = total * ((decimal)percent) / 100;
                // ToZero truncates rather than rounds. With total 200 and percent 12.345, 24.69
                // stays 24.69, 33.339 becomes 33.33, and -1.239 becomes -1.23.
                return Math.Round(part, decimals, MidpointRounding.ToZero);
            }
            catch { return 0.00m; }
        }
        public static string ToStringMoney(this decimal number, string coin = null)
        {
            try
            {
                // In the custom format, "$" is a literal and the group separator comes from the
                // culture. For example, 1234.5 gives "$1,234.50" under en-US, and with coin "MXN"
                // it gives "$1,234.50 MXN", because the coin text is appended inside the format
                // string.
                return string.IsNullOrEmpty(coin) ? number.ToString("$###,###,##0.00") : number.ToString("$###,###,##0.00 " + coin);
            }
            catch { return number + ""; }
        }
    }
    public static class FloatExtensions
    {
        public static string ToStringMoney(this float number, string coin = null)
        {
            try
            {
                return string.IsNullOrEmpty(coin) ? number.ToString("$###,###,##0.00") : number.ToString("$###,###,##0.00 " + coin);
            }
            catch { return number + ""; }
        }
        public static float Get_Percent(this int total, int part, int decimals = 2)
        {
            try
            {
                // part is the numerator: total 3 and part 1 give 33.333…, which rounds to 33.33.
                // This Math.Round overload rounds half to even, unlike the truncation used for
                // decimals.
                double _part = (float)part / (float)total * 100;
                _part = Math.Round(_part, decimals);
                return (float)_part;
            }
            catch { return 0; }
        }
    }

}
