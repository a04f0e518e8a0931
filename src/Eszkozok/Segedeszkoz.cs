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
    }
}
