using System;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using System.IO;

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

        /// <summary>The first n characters (all of a shorter text; "" for null).</summary>
        public static string Left(this string s, int n)
        {
            return s == null ? "" : s.Length <= n ? s : s.Substring(0, n);
        }

        /// <summary>The last n characters (all of a shorter text; "" for null).</summary>
        public static string Right(this string s, int n)
        {
            return s == null ? "" : s.Length <= n ? s : s.Substring(s.Length - n);
        }

        /// <summary>Exactly n characters: cut, or padded with spaces on the right.</summary>
        public static string FixHossz(this string s, int n)
        {
            return s.Left(n).PadRight(n);
        }

        /// <summary>The text without the characters a file name cannot hold.</summary>
        public static string CleanFileName(this string s)
        {
            return string.Concat((s ?? "").Split(Path.GetInvalidFileNameChars()));
        }

        public static string GetDirectoryNameEx(this string path)
        {
            return Path.GetDirectoryName(path);
        }

        /// <summary>The account number for the e-bank files: with elvalasztoNelkul, its digits without '-' and spaces.</summary>
        public static string BankszamlaszamFormazasEBank(this string szamla, bool elvalasztoNelkul)
        {
            return elvalasztoNelkul ? (szamla ?? "").Replace("-", "").Replace(" ", "") : szamla;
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

        /// <summary>Whether the date lies between tol and ig, both included.</summary>
        public static bool In(this DateTime d, DateTime tol, DateTime ig)
        {
            return d >= tol && d <= ig;
        }

        public static bool In(this DateTime? d, DateTime tol, DateTime ig)
        {
            return d.HasValue && d.Value.In(tol, ig);
        }
    
        /// <summary>Checks the row: every editable cell must be filled; the cells' ErrorText tell what is missing.</summary>
        public static void ValidateRow(this DataGridView grid, int sorIndex)
        {
            foreach (DataGridViewCell c in grid.Rows[sorIndex].Cells)
                c.ErrorText = !c.ReadOnly && Convert.ToString(c.FormattedValue).Trim() == "" ? "Ki kell tölteni!" : "";
        }

        /// <summary>True when neither the row nor its cells show an error.</summary>
        public static bool NincsSorHiba(this DataGridView grid, int sorIndex)
        {
            DataGridViewRow sor = grid.Rows[sorIndex];
            return sor.ErrorText == "" && sor.Cells.Cast<DataGridViewCell>().All(c => c.ErrorText == "");
        }
    }
}
