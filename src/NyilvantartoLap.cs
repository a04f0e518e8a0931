/*
 * Builds the data for a register-sheet report of one employment. The constructor picks the report
 * definition file from the type. AdatForras returns one data source holding a row for each
 * payroll, sorted by period. The type also decides which columns those rows have.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Reporting.WinForms;

namespace Ber
{
    /// <summary>The register sheet of an employment: its current monthly payrolls of the year, month by month.</summary>
    public class NyilvantartoLap : RiportAlap
    {
        public enum Tipus { Alkalmazott, Egysz }

        private readonly int jogazon;
        private readonly Tipus tipus;

        public NyilvantartoLap(int jogazon, Tipus tipus)
        {
            this.jogazon = jogazon;
            this.tipus = tipus;
            // The report binds fields by property name, so each definition must match the
            // properties of the rows that AdatForras builds for the same type.
            DefinicioNev = tipus == Tipus.Egysz ? "NyilvantartoLapEgysz.rdlc" : "NyilvantartoLap.rdlc";
            AdatForrasNev = "DataSet";
        }

        public override List<ReportDataSource> AdatForras()
        {
            // Sorting by IDOSZAK keeps the rows in period order whatever order the query returns
            // them in.
            var szamfejtesek = Adatbazis.DB.AktualisSzamfejtesekJogviszony(jogazon, 1, 12, false).OrderBy(s => s.IDOSZAK).ToList();
            // A manual figure overrides the computed one: KeziLedolgozottNapokSzama 20 beats
            // LedolgozottNapokSzama 22, while a null manual value gives 22. Both branches become
            // lists of object so the conditional has one type.
            object sorok = tipus == Tipus.Egysz
                ? szamfejtesek.Select(s => new { Honap = s.IDOSZAK, Napok = s.KeziLedolgozottNapokSzama ?? s.LedolgozottNapokSzama, Ber = s.OsszesBer, Kozteher = s.EgyszerusitettKozteher, Kifizetendo = s.KifizetedoOsszeg }).ToList<object>()
                : szamfejtesek.Select(s => new
                {
                    Honap = s.IDOSZAK, Orak = s.KeziLedolgozottOrakSzama ?? s.LedolgozottOrakSzama, Ber = s.OsszesBer, Nyugdijjarulek = s.NyugdijjJarulekOsszeg,
                    TermEgbJarulek = s.TermEgeszsegBiztJarulekOsszeg, PenzbEgbJarulek = s.PenzbeliEgeszsegBiztJarulekOsszeg, MunkaeroPiaci = s.MunkaeroPiaciJarulekOsszeg,
                    SZJA = s.SZJAOsszeg, Kifizetendo = s.KifizetedoOsszeg, SZOCHO = s.SzocHoOsszeg, Szakkepzesi = s.SzakkepzesiHozzajarulasOsszeg
                }).ToList<object>();
            // The name must equal AdatForrasNev, the dataset name the definition expects.
            return new List<ReportDataSource> { new ReportDataSource { Name = AdatForrasNev, Value = sorok } };
        }
    }
}
