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

        /// <summary>Rounds half away from zero to the given decimals.</summary>
        public static decimal Kerekit(this decimal d, int tizedes = 0)
        {
            return Math.Round(d, tizedes, MidpointRounding.AwayFromZero);
        }

        public static decimal? Kerekit(this decimal? d, int tizedes = 0)
        {
            return d?.Kerekit(tizedes);
        }

        public static decimal HaNegativLegyenNulla(this decimal d)
        {
            return d < 0 ? 0 : d;
        }

        /// <summary>Whether the date lies between tol and ig, both included.</summary>
        public static bool In(this DateTime d, DateTime tol, DateTime ig)
        {
            return d >= tol && d <= ig;
        }

        public static bool In(this DateTime? d, DateTime tol, DateTime ig)
        {
            return d.HasValue && d.Value.In(tol, ig);
        }

        /// <summary>The first n characters; the whole string when it is shorter.</summary>
        public static string Left(this string s, int n)
        {
            return s == null || s.Length <= n ? s : s.Substring(0, n);
        }

        /// <summary>The amount with Hungarian thousands separators, e.g. 1 234 567.</summary>
        public static string toStringHu(this decimal d)
        {
            return d.ToString("#,0.##", CultureInfo.GetCultureInfo("hu-HU"));
        }
    }
}
