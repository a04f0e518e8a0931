using System;
using System.Globalization;

namespace Ber
{
    /// <summary>The program's shared helpers.</summary>
    public static partial class Segedeszkoz
    {
        public enum NevTipus { Mostani, Szuletesi, Anyja, Elozo }

        /// <summary>The person's name of the kind asked for; "" when it is empty.</summary>
        public static string TeljesNev(SZEMELY sz, NevTipus tipus = NevTipus.Mostani)
        {
            if (sz == null)
                return "";
            switch (tipus)
            {
                case NevTipus.Mostani:
                    return string.Join(" ", new[] { sz.TITULUS, sz.VEZNEV, sz.UTONEV }).Trim().Replace("  ", " ");
                default:
                    return "";
            }
        }

        /// <summary>The number in the text (hu-HU or invariant, spaces ignored); 0 when there is none.</summary>
        public static decimal toDecimal(object ertek)
        {
            string s = (Convert.ToString(ertek) ?? "").Replace(" ", "").Replace("\u00a0", "");
            decimal d;
            if (decimal.TryParse(s, NumberStyles.Number, CultureInfo.CurrentCulture, out d)
                || decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out d))
                return d;
            return 0;
        }

        /// <summary>Whether two periods overlap; a missing start or end is open.</summary>
        public static bool VanAtfedesazIdoszakokKozott(DateTime? kezdet1, DateTime? veg1, DateTime? kezdet2, DateTime? veg2)
        {
            return (kezdet1 ?? DateTime.MinValue) <= (veg2 ?? DateTime.MaxValue) && (kezdet2 ?? DateTime.MinValue) <= (veg1 ?? DateTime.MaxValue);
        }
    
        /// <summary>
        /// The year's leave: the base, children's and other proportional days in proportion to the
        /// days employed in the payroll year (halves rounded up), plus last year's and the other days.
        /// </summary>
        public static decimal IdoaranyosSzabadsag(JOGVISZONY jogviszony, int? alap, int? gyermek, int? egyebAranyositando,
            decimal? elozoEvi, int? egyeb, DateTime? belepes, DateTime? kilepes)
        {
            DateTime ev1 = new DateTime(Globalis.SzamfejtesiEvInt, 1, 1), ev2 = new DateTime(Globalis.SzamfejtesiEvInt, 12, 31);
            DateTime tol = belepes > ev1 ? belepes.Value : ev1, ig = kilepes < ev2 ? kilepes.Value : ev2;
            decimal napok = Math.Max(0, (decimal)(ig - tol).TotalDays + 1);
            decimal aranyos = (alap ?? 0) + (gyermek ?? 0) + (egyebAranyositando ?? 0);
            return Math.Round(aranyos * napok / ((decimal)(ev2 - ev1).TotalDays + 1), MidpointRounding.AwayFromZero) + (elozoEvi ?? 0) + (egyeb ?? 0);
        }
    }
}
