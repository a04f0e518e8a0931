using System;
using System.Linq;
using ClassExtensions;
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

        /// <summary>The company id as shown: 3 characters, zero-padded.</summary>
        public static string VAzonMegjelenitFormara(string vazon)
        {
            return (vazon ?? "").PadLeft(3, '0');
        }

        public static string Right(string s, int n)
        {
            return s.Right(n);
        }

        /// <summary>The company's address in one line.</summary>
        public static string TeljesCim(VALLAL v)
        {
            string utca = string.Join(" ", new[] { v.UTCA, v.KOZTER, v.HAZSZAM, v.EPULET, v.LEPCSO, v.EMELET, v.AJTO }.Where(r => !string.IsNullOrEmpty(r)));
            return (v.IRSZAM + " " + v.HELYSEG).Trim() + (utca == "" ? "" : ", " + utca);
        }

        /// <summary>The tax number as 12345678-1-12.</summary>
        public static string AdoszamFormazasa(string adoszam)
        {
            string s = (adoszam ?? "").Replace("-", "");
            return s.Length == 11 ? s.Substring(0, 8) + "-" + s.Substring(8, 1) + "-" + s.Substring(9) : adoszam;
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
    }
}
