using System;
using System.Globalization;

namespace ClassExtensions
{
    /// <summary>The program's extension methods.</summary>
    public static partial class MyExtensions
    {
        public static bool NullOrEmpty(this string s)
        {
            return string.IsNullOrEmpty(s);
        }

        public static bool NotNullOrEmpty(this string s)
        {
            return !string.IsNullOrEmpty(s);
        }

        public static decimal HaNegativLegyenNulla(this decimal d)
        {
            return Math.Max(0m, d);
        }

        /// <summary>
        /// Hungarian number: rounded to tizedes decimals, decimal comma, thousands in groups
        /// separated by a space when ezres, right-aligned to hossz characters (e.g. 100000 →
        /// "100 000", 12.5 with 2 decimals → "12,50").
        /// </summary>
        public static string toStringHu(this decimal d, int hossz = 0, int tizedes = 0, bool ezres = true)
        {
            var forma = new NumberFormatInfo { NumberDecimalSeparator = ",", NumberGroupSeparator = ezres ? " " : "", NegativeSign = "-" };
            return Math.Round(d, tizedes, MidpointRounding.AwayFromZero).ToString("N" + tizedes, forma).PadLeft(hossz);
        }

        /// <summary>As for decimal; null gives an empty text of hossz characters.</summary>
        public static string toStringHu(this decimal? d, int hossz = 0, int tizedes = 0, bool ezres = true)
        {
            return d.HasValue ? d.Value.toStringHu(hossz, tizedes, ezres) : "".PadLeft(hossz);
        }

        /// <summary>
        /// Hungarian date: "2018.06.15."; null gives "". What the flag chose is not known from the
        /// code; both give this form.
        /// </summary>
        public static string toStringSpecHu(this DateTime? d, bool kapcsolo = false)
        {
            return d.HasValue ? d.Value.toStringSpecHu(kapcsolo) : "";
        }

        public static string toStringSpecHu(this DateTime d, bool kapcsolo = false)
        {
            return d.ToString("yyyy.MM.dd.", CultureInfo.InvariantCulture);
        }
    }
}
