using System;
using System.Linq;
using System.Windows.Forms;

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
