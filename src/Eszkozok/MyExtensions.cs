using System;

namespace ClassExtensions
{
    /// <summary>The program's extension methods.</summary>
    public static partial class MyExtensions
    {
        public static bool NullOrEmpty(this string s)
        {
            return string.IsNullOrEmpty(s);
        }

        /// <summary>The date as the forms show it ("éééé.hh.nn."); "" for none.</summary>
        public static string toStringSpecHu(this DateTime? datum)
        {
            return datum == null ? "" : datum.Value.ToString("yyyy.MM.dd.", System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
