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

        /// <summary>
        /// The number in Hungarian form: rounded to tizedes decimals, decimal comma, thousands
        /// split by a space when ezres, right-aligned in hossz characters.
        /// </summary>
        public static string toStringHu(this decimal d, int hossz = 0, int tizedes = 0, bool ezres = true)
        {
            var forma = new NumberFormatInfo { NumberDecimalSeparator = ",", NumberGroupSeparator = " " };
            return Math.Round(d, tizedes, MidpointRounding.AwayFromZero).ToString((ezres ? "N" : "F") + tizedes, forma).PadLeft(hossz);
        }

        /// <summary>As above; null gives spaces only.</summary>
        public static string toStringHu(this decimal? d, int hossz = 0, int tizedes = 0, bool ezres = true)
        {
            return d == null ? "".PadLeft(hossz) : d.Value.toStringHu(hossz, tizedes, ezres);
        }

        /// <summary>The date as "yyyy.MM.dd."; null gives "".</summary>
        public static string toStringSpecHu(this DateTime? d)
        {
            return d == null ? "" : d.Value.toStringSpecHu();
        }

        public static string toStringSpecHu(this DateTime d)
        {
            return d.ToString("yyyy.MM.dd.", CultureInfo.InvariantCulture);
        }

        /// <summary>The first n characters (all of a shorter string; "" for null).</summary>
        public static string Left(this string s, int n)
        {
            return s == null ? "" : s.Substring(0, Math.Min(n, s.Length));
        }

        /// <summary>The last n characters (all of a shorter string; "" for null).</summary>
        public static string Right(this string s, int n)
        {
            return s == null ? "" : s.Substring(s.Length - Math.Min(n, s.Length));
        }

        /// <summary>Exactly n characters: cut, or padded with spaces on the right.</summary>
        public static string FixHossz(this string s, int n)
        {
            return (s ?? "").PadRight(n).Substring(0, n);
        }
    }
}
