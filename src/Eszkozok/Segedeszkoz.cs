using System;
using System.Collections.Generic;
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

        /// <summary>A date far in the future, the end of an open period.</summary>
        public static readonly DateTime TavoliJovo = new DateTime(2999, 12, 31);

        /// <summary>The first day of the month of the given year (default: the payroll year).</summary>
        public static DateTime HonapEleje(int ho, int? ev = null)
        {
            return new DateTime(ev ?? Globalis.SzamfejtesiEvInt, ho, 1);
        }

        /// <summary>The last day of the month of the given year (default: the payroll year).</summary>
        public static DateTime HonapVege(int ho, int? ev = null)
        {
            return HonapEleje(ho, ev).AddMonths(1).AddDays(-1);
        }

        public static DateTime Kesobbi(DateTime a, DateTime b) { return a > b ? a : b; }

        public static DateTime Korabbi(DateTime a, DateTime b) { return a < b ? a : b; }

        /// <summary>Whether the two periods share a day; a missing bound is open.</summary>
        public static bool VanAtfedesazIdoszakokKozott(DateTime? tol1, DateTime? ig1, DateTime? tol2, DateTime? ig2)
        {
            return (tol1 ?? DateTime.MinValue) <= (ig2 ?? DateTime.MaxValue) && (tol2 ?? DateTime.MinValue) <= (ig1 ?? DateTime.MaxValue);
        }

        /// <summary>The number of calendar days from tol to ig, both included.</summary>
        public static int NaptariNapokSzama(DateTime tol, DateTime ig)
        {
            return (int)(ig.Date - tol.Date).TotalDays + 1;
        }

        /// <summary>The share (0..1) of the payroll year's days that lie inside the employment.</summary>
        public static decimal NaptariNapAranyEv(DateTime belepes, DateTime? kilepes)
        {
            DateTime evEleje = HonapEleje(1), evVege = HonapVege(12);
            DateTime tol = Kesobbi(evEleje, belepes), ig = Korabbi(evVege, kilepes ?? TavoliJovo);
            if (ig < tol)
                return 0;
            return (decimal)NaptariNapokSzama(tol, ig) / NaptariNapokSzama(evEleje, evVege);
        }

        /// <summary>The number of years started from tol to ig: 1 during the first year.</summary>
        public static int MegkezdettEvKulonbseg(DateTime tol, DateTime ig)
        {
            int ev = ig.Year - tol.Year;
            if (ig.Month < tol.Month || (ig.Month == tol.Month && ig.Day < tol.Day))
                ev--;
            return ev + 1;
        }

        /// <summary>A period of the same weekly working time (Ertek, hours).</summary>
        public class OsszefuzottHistory
        {
            public DateTime Kezdet { get; set; }
            public DateTime Veg { get; set; }
            public decimal Ertek { get; set; }
        }

        /// <summary>
        /// The weekly working time of the employment between tol and ig, one element per period of
        /// the same hours, clipped to the employment. The store keeps only the employment's current
        /// hours, so there is one period.
        /// </summary>
        public static List<OsszefuzottHistory> OsszefuzMunkaido(JOGVISZONY j, DateTime tol, DateTime ig, bool osszefuz = true)
        {
            var lista = new List<OsszefuzottHistory>();
            DateTime kezdet = Kesobbi(tol, j.BELEPES ?? tol), veg = Korabbi(ig, j.KILEPES ?? ig);
            if (kezdet <= veg)
                lista.Add(new OsszefuzottHistory { Kezdet = kezdet, Veg = veg, Ertek = j.HETIMIDO });
            return lista;
        }

        /// <summary>A number from text or a number; 0 when it is empty or not a number.</summary>
        public static decimal toDecimal(object ertek)
        {
            if (ertek == null)
                return 0;
            if (ertek is IConvertible c && !(ertek is string))
                return c.ToDecimal(CultureInfo.CurrentCulture);
            string s = ertek.ToString().Replace(" ", "").Replace("\u00a0", "");
            decimal d;
            if (decimal.TryParse(s, NumberStyles.Number, CultureInfo.CurrentCulture, out d) || decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out d))
                return d;
            return 0;
        }

        /// <summary>The payroll's amount to pay out (rounded to forints).</summary>
        public static decimal KifizetendoBerfizModSzerint(SZAMFEJT sz)
        {
            return ClassExtensions.MyExtensions.Kerekit(sz.KifizetedoOsszeg ?? 0);
        }
    }
}
