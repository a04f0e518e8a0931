/*
 * Builds the single data source for a report of non-regular incomes over a month range. The
 * constructor stores the selection and sets the report definition, data source and output file
 * names. AdatForras refreshes the payroll tables and loads current income rows for the chosen
 * codes. It keeps the rows of the active company and month range, then sums them per employment
 * and income code, split by cost centre or merged. The result is ordered by person name and handed
 * to the report.
 */
using System.Collections.Generic;
using System.Linq;
using Adatbazis;
using Microsoft.Reporting.WinForms;

namespace Ber
{
    public class KimutatasNemRendszRiport : RiportAlap
    {
        public string SzemelyNev { get; set; }

        public string KoltseghelyKod { get; set; }

        public string KoltseghelyNev { get; set; }

        public string Helyseg { get; set; }

        public string Utca_hazszam { get; set; }

        public decimal Osszeg { get; set; }

        public int Kod { get; set; }

        public string Megnevezes { get; set; }

        public bool koltseghelyenkent_ { get; set; }

        private int HonapTol;

        private int HonapIg;

        /// <summary>
        /// Income codes matched against NEMRAZ; an empty list gives no rows.
        /// </summary>
        private List<int> KodLista;

        /// <summary>
        /// True keeps totals separate per cost centre and enables the SzurtKodok filter; false
        /// merges cost centres.
        /// </summary>
        private bool Koltseghelyenkent;

        private bool KoltseghelySzures;

        private List<string> SzurtKodok;

        public KimutatasNemRendszRiport(int honapTol, int honapIg, List<int> kodLista, bool koltseghelyenkent, bool koltseghelySzures, List<string> szurtKodok)
        {
            this.HonapTol = honapTol;
            this.HonapIg = honapIg;
            this.KodLista = kodLista;
            this.Koltseghelyenkent = koltseghelyenkent;
            this.KoltseghelySzures = koltseghelySzures;
            this.SzurtKodok = szurtKodok;

            DefinicioNev = "KimutatasNemRendszReport.rdlc";
            AdatForrasNev = "DataSet";
            // Same naming scheme as the deductions report, e.g. 1 and 12 give
            // "nem_rendszeres_jovedelmek_kimutatas_01_12".
            FileNev = "nem_rendszeres_jovedelmek_kimutatas_" + honapTol.ToString("D2") + (honapTol != honapIg ? "_" + honapIg.ToString("D2") : "");
        }

        public override List<ReportDataSource> AdatForras()
        {
            // Called with true for a single month and false for a range.
            DB.AlaptablakSzamfejtesekFrissitese(!Eves);

            ReportDataSource RDS = new ReportDataSource();

            RDS.Name = AdatForrasNev;

            // Payroll runs with HOKOZI set are excluded here as well. Only this filter runs in the
            // query, and the rest is applied in memory after ToList.
            var lista = Adatbazis.DB.DbForintBer.SZNEMREND.Where(p => this.KodLista.Contains(p.NEMRAZ) 
                && p.SZAMFEJT.AKTUALIS == true && p.SZAMFEJT.HOKOZI == false)
                .ToList();

            // KeziOsszeg takes precedence over OSSZEG when it has a value, e.g. a manual 50000
            // replaces a computed 48000.
            var llista = lista.Where(p => p.SZAMFEJT.JOGVISZONY.SZEMELY.VALLAL.VAzon == Globalis.AktualisVAzon
                && p.SZAMFEJT.IDOSZAK >= HonapTol && p.SZAMFEJT.IDOSZAK <= HonapIg)
                .Select(p => new
                {
                    JOGAZON = p.SZAMFEJT.JOGAZON,
                    SzemelyNev = p.SZAMFEJT.NevTitulus + p.SZAMFEJT.NevVezeteknev + " " + p.SZAMFEJT.NevUtonev,
                    KoltseghelyKod = p.SZAMFEJT.KTGHELY != null ? p.SZAMFEJT.KTGHELY.Kod : "",
                    KoltseghelyNev = p.SZAMFEJT.KTGHELY != null ? p.SZAMFEJT.KTGHELY.KTGNEV : "",
                    Helyseg = p.SZAMFEJT.JOGVISZONY.SZEMELY.IRSZAM + " " + p.SZAMFEJT.JOGVISZONY.SZEMELY.HELYSEG,
                    Utca_hazszam = p.SZAMFEJT.JOGVISZONY.SZEMELY.KOZTNEV + " " + p.SZAMFEJT.JOGVISZONY.SZEMELY.KOZTER + " " + p.SZAMFEJT.JOGVISZONY.SZEMELY.HAZSZAM,
                    Osszeg = p.KeziOsszeg ?? p.OSSZEG,
                    Kod = p.NemRend.NEMRAZ,
                    Megnevezes = p.NemRend.NEMRNEV,
                    koltseghelyenkent_ = Koltseghelyenkent
                });


            if (Koltseghelyenkent)
            {
                // Sums Osszeg over rows that agree on every other field, so the months of the
                // range collapse into one row per employment, cost centre and income code.
                llista = llista.GroupBy
                    (g => new
                    {
                        JOGAZON = g.JOGAZON,
                        SzemelyNev = g.SzemelyNev,
                        KoltseghelyKod = g.KoltseghelyKod,
                        KoltseghelyNev = g.KoltseghelyNev,
                        Helyseg = g.Helyseg,
                        Utca_hazszam = g.Utca_hazszam,
                        Kod = g.Kod,
                        Megnevezes = g.Megnevezes,
                        koltseghelyenkent_ = g.koltseghelyenkent_
                    },
                       (key, group) => new
                       {
                           JOGAZON = key.JOGAZON,
                           SzemelyNev = key.SzemelyNev,
                           KoltseghelyKod = key.KoltseghelyKod,
                           KoltseghelyNev = key.KoltseghelyNev,
                           Helyseg = key.Helyseg,
                           Utca_hazszam = key.Utca_hazszam,
                           Osszeg = group.Sum(g => g.Osszeg),
                           Kod = key.Kod,
                           Megnevezes = key.Megnevezes,
                           koltseghelyenkent_ = key.koltseghelyenkent_
                       }
                    );

                if (KoltseghelySzures)
                {
                    // Runs after summing and only in cost-centre mode.
                    llista = llista.Where(a => SzurtKodok.Contains(a.KoltseghelyKod));
                }
            }
            else
            {
                // The cost centre is left out of the key so its amounts merge, and the blanked
                // cost-centre fields keep the element type identical to the other branch.
                llista = llista.GroupBy
                   (g => new
                   {
                       JOGAZON = g.JOGAZON,
                       SzemelyNev = g.SzemelyNev,
                       Helyseg = g.Helyseg,
                       Utca_hazszam = g.Utca_hazszam,
                       Kod = g.Kod,
                       Megnevezes = g.Megnevezes,
                       koltseghelyenkent_ = g.koltseghelyenkent_
                   },
                      (key, group) => new
                      {
                          JOGAZON = key.JOGAZON,
                          SzemelyNev = key.SzemelyNev,
                          KoltseghelyKod = "",
                          KoltseghelyNev = "",
                          Helyseg = key.Helyseg,
                          Utca_hazszam = key.Utca_hazszam,
                          Osszeg = group.Sum(g => g.Osszeg),
                          Kod = key.Kod,
                          Megnevezes = key.Megnevezes,
                          koltseghelyenkent_ = key.koltseghelyenkent_
                      }
                   );
            }

            // The ordered sequence is assigned without ToList, so grouping and sorting run when
            // the report reads the data source.
            RDS.Value = llista.OrderBy(a => a.SzemelyNev);
            return new List<ReportDataSource>() { RDS };
        }

        /// <summary>
        /// True when the range spans more than one month.
        /// </summary>
        private bool Eves
        {
            get
            {
                return !(HonapTol == HonapIg);
            }
        }
    }
}
