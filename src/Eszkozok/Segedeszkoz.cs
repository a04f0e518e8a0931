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
    }
}
