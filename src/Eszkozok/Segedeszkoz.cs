using System;
using System.Linq;
using System.Text.RegularExpressions;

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
                case NevTipus.Elozo:
                    return string.Join(" ", new[] { sz.ELOZOVEZNEV, sz.ELOZOUTONEV }).Trim();
                default:
                    return "";
            }
        }

        /// <summary>The person's mailing address on one line: "irsz helység, közterület jellege házszám".</summary>
        public static string TeljesLevCim(SZEMELY sz)
        {
            return string.Join(", ", new[] { sz.LEVIRSZAM + " " + sz.LEVHELYSEG, sz.LEVKOZTNEV + " " + sz.LEVKOZTER + " " + sz.LEVHAZSZAM }
                .Select(s => s.Trim()).Where(s => s != ""));
        }

        /// <summary>A 16 or 24 digit account number in groups of eight: "12345678-12345678"; "" for none.</summary>
        public static string BankszamlaszamFormazas(string szamla)
        {
            return Regex.Replace((szamla ?? "").Replace("-", ""), ".{8}(?!$)", "$0-");
        }

        /// <summary>An 11 digit tax number as "12345678-1-23"; other text unchanged, null as "".</summary>
        public static string AdoszamFormazasa(string adoszam)
        {
            return adoszam != null && adoszam.Length == 11 ? adoszam.Substring(0, 8) + "-" + adoszam.Substring(8, 1) + "-" + adoszam.Substring(9) : adoszam ?? "";
        }

        /// <summary>The first day of the month of the year given, else of the payroll year.</summary>
        public static DateTime HonapEleje(int honap, int? ev = null)
        {
            return new DateTime(ev ?? Globalis.SzamfejtesiEvInt, honap, 1);
        }
    }
}
