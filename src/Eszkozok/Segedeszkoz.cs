using System;
using System.Data;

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

        /// <summary>Reads a table of the DOS program's dBase files in the folder with the SQL given.</summary>
        public static DataTable BeolvasDFBTable(string vallalatPath, string sqlText)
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

        /// <summary>The first day of the month, in the payroll year when no year is given.</summary>
        public static DateTime HonapEleje(int honap, int? ev = null)
        {
            return new DateTime(ev ?? Globalis.SzamfejtesiEvInt, honap, 1);
        }
    }
}
