using System.Collections.Generic;
using System;
using System.Data;
using System.Linq;
using ClassExtensions;
using System.Globalization;

namespace Ber
{
    /// <summary>The program's shared helpers.</summary>
    public static partial class Segedeszkoz
    {
        public enum NevTipus { Mostani, Szuletesi, Anyja, Elozo }

        /// <summary>A far-future date standing for an open end.</summary>
        public static readonly DateTime TavoliJovo = new DateTime(9999, 12, 31);

        /// <summary>The person's name of the kind asked for; "" when it is empty.</summary>
        public static string TeljesNev(SZEMELY sz, NevTipus tipus = NevTipus.Mostani)
        {
            if (sz == null)
                return "";
            switch (tipus)
            {
                case NevTipus.Mostani:
                    return string.Join(" ", new[] { sz.TITULUS, sz.VEZNEV, sz.UTONEV }).Trim().Replace("  ", " ");
                case NevTipus.Elozo:
                    return string.Join(" ", new[] { sz.ELOZOVEZNEV, sz.ELOZOUTONEV }).Trim();
                case NevTipus.Szuletesi:
                    return string.Join(" ", new[] { sz.LVEZNEV, sz.LUTONEV }).Trim();
                case NevTipus.Anyja:
                    return sz.ANYJANEVE ?? "";
                default:
                    return "";
            }
        }

        /// <summary>A dependant's name (only one name of a dependant is kept).</summary>
        public static string TeljesNevEltarott(ELTARTOTT e, NevTipus tipus)
        {
            return string.Join(" ", new[] { e.VNEV, e.KNEV }).Trim();
        }

        /// <summary>The payroll year's last two digits, the year part of the form ids (e.g. "19" for "19K37A").</summary>
        public static string SzamfDatumEv => (Globalis.SzamfejtesiEvInt % 100).ToString("D2");

        /// <summary>The owner's tax id when the company is a sole trader; "" otherwise.</summary>
        public static string EgyeniCegAdoazonosito(VALLAL v)
        {
            return v.VTIPUS == Allando.VallalkozasTipusa.Egyeni2 ? v.ADOAZON ?? "" : "";
        }

        /// <summary>The person's mailing address in one line, as TeljesCim.</summary>
        public static string TeljesLevCim(SZEMELY sz)
        {
            return Cim(sz.LEVIRSZAM, sz.LEVHELYSEG, sz.LEVKOZTNEV, sz.LEVKOZTER, sz.LEVHAZSZAM);
        }

        /// <summary>Reads a table of the DOS program's dBase files in the folder with the SQL given.</summary>
        public static DataTable BeolvasDBFTable(string vallalatPath, string sqlText)
        {
            return DBase.DBaseMeghajto.Lekerdez(vallalatPath, sqlText);
        }

        public class NegyedEv
        {
            public int Ev;
            public int Negyed;
        }

        /// <summary>The quarter of the date, moved by eltolas quarters (backwards when visszafele).</summary>
        public static NegyedEv NegyedEvKiszamol(int eltolas, DateTime datum, bool visszafele)
        {
            int n = datum.Year * 4 + (datum.Month - 1) / 3 + (visszafele ? -eltolas : eltolas);
            return new NegyedEv { Ev = n / 4, Negyed = n % 4 + 1 };
        }

        public static int NaptariNapokSzama(int ev, int honap)
        {
            return DateTime.DaysInMonth(ev, honap);
        }

        /// <summary>The person's address in one line: "1011 Budapest, Fő utca 1".</summary>
        public static string TeljesCim(SZEMELY sz)
        {
            return Cim(sz.IRSZAM, sz.HELYSEG, sz.KOZTNEV, sz.KOZTER, sz.HAZSZAM);
        }

        private static string Cim(string irszam, string helyseg, string koztnev, string kozter, string hazszam)
        {
            string utca = string.Join(" ", new[] { koztnev, kozter, hazszam }.Where(s => !string.IsNullOrWhiteSpace(s)));
            string hely = string.Join(" ", new[] { irszam, helyseg }.Where(s => !string.IsNullOrWhiteSpace(s)));
            return hely + (hely != "" && utca != "" ? ", " : "") + utca;
        }

        /// <summary>The social security number of 9 digits as 123 456 789.</summary>
        public static string TAJFormazas(string taj)
        {
            return Csoportosit(taj, " ", 3, 3, 3);
        }

        /// <summary>
        /// A bank account of 16 or 24 digits as xxxxxxxx-xxxxxxxx[-xxxxxxxx]; "" when there is none.
        /// What the flag chose is not known from the code; both give this form.
        /// </summary>
        public static string BankszamlaszamFormazas(string szamla, bool kapcsolo = true)
        {
            string szamjegyek = new string((szamla ?? "").Where(char.IsDigit).ToArray());
            return szamjegyek.Length == 16 ? Csoportosit(szamjegyek, "-", 8, 8) : Csoportosit(szamjegyek, "-", 8, 8, 8);
        }

        /// <summary>The digits of the text in groups of the given lengths; other text as it is.</summary>
        private static string Csoportosit(string szoveg, string elvalaszto, params int[] hosszak)
        {
            string szamjegyek = new string((szoveg ?? "").Where(char.IsDigit).ToArray());
            if (szamjegyek.Length != hosszak.Sum())
                return (szoveg ?? "").Trim();
            int i = 0;
            return string.Join(elvalaszto, hosszak.Select(h => szamjegyek.Substring((i += h) - h, h)));
        }

        /// <summary>The first day of the month of the payroll year (or of the year given).</summary>
        public static DateTime HonapEleje(int honap, int? ev = null)
        {
            return new DateTime(ev ?? Globalis.SzamfejtesiEvInt, honap, 1);
        }

        /// <summary>The last day of the month of the payroll year (or of the year given).</summary>
        public static DateTime HonapVege(int honap, int? ev = null)
        {
            return HonapEleje(honap, ev).AddMonths(1).AddDays(-1);
        }

        public static DateTime Kesobbi(DateTime a, DateTime b)
        {
            return a > b ? a : b;
        }

        public static DateTime Korabbi(DateTime a, DateTime b)
        {
            return a < b ? a : b;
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
        /// The weekly working time of the employment between tol and ig, clipped to the employment:
        /// one element per period of the earlier hours (JOGMUNKAIDO) and of the current ones; with
        /// osszefuz, adjacent periods of the same hours are joined.
        /// </summary>
        public static List<OsszefuzottHistory> OsszefuzMunkaido(JOGVISZONY j, DateTime tol, DateTime ig, bool osszefuz = true)
        {
            var lista = new List<OsszefuzottHistory>();
            DateTime kezdet = Kesobbi(tol, j.BELEPES ?? tol), veg = Korabbi(ig, j.KILEPES ?? ig);
            for (DateTime t = kezdet; t <= veg; t = lista.Last().Veg.AddDays(1))
            {
                JOGMUNKAIDO m = j.JOGMUNKAIDO.Where(x => x.Datumig >= t).OrderBy(x => x.Datumig).FirstOrDefault();
                DateTime v = m == null ? veg : Korabbi(veg, m.Datumig);
                decimal ertek = m?.HETIMIDO ?? j.HETIMIDO;
                if (osszefuz && lista.Count > 0 && lista.Last().Ertek == ertek)
                    lista.Last().Veg = v;
                else
                    lista.Add(new OsszefuzottHistory { Kezdet = t, Veg = v, Ertek = ertek });
                if (v == veg)
                    break;
            }
            return lista;
        }

        /// <summary>The payroll's amount to pay out (rounded to forints).</summary>
        public static decimal KifizetendoBerfizModSzerint(SZAMFEJT sz)
        {
            return ClassExtensions.MyExtensions.Kerekit(sz.KifizetedoOsszeg ?? 0);
        }
    }
}
