using System;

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

        /// <summary>The payroll year's last two digits, the year part of the form ids (e.g. "19" for "19K37A").</summary>
        public static string SzamfDatumEv => (Globalis.SzamfejtesiEvInt % 100).ToString("D2");

        /// <summary>The owner's tax id when the company is a sole trader; "" otherwise.</summary>
        public static string EgyeniCegAdoazonosito(VALLAL v)
        {
            return v.VTIPUS == Allando.VallalkozasTipusa.Egyeni2 ? v.ADOAZON ?? "" : "";
        }
    }
}
