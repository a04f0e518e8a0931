using System;

namespace Ber
{
    /// <summary>The program's current state: company, payroll month and the signed-in user.</summary>
    public static class Globalis
    {
        /// <summary>The id of the current company (VALLAL.VAzon).</summary>
        public static string AktualisVAzon { get; set; } = "";

        /// <summary>The first day of the payroll month.</summary>
        public static DateTime AktualisSzamfejtesiDatum { get; set; } = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

        public static int SzamfejtesiEvInt => AktualisSzamfejtesiDatum.Year;

        /// <summary>The signed-in user, taken from the system.</summary>
        public static readonly FelhasznaloAdat Felhasznalo = new FelhasznaloAdat { Nev = Environment.UserName };

        public class FelhasznaloAdat
        {
            public string Nev { get; set; }
        }
    }
}
