/*
 * Builds the single data source for a report of payroll deductions over a month range. The
 * constructor stores the selection options and sets the report definition, data source and output
 * file names. AdatForras refreshes the payroll tables and loads current deduction rows for the
 * chosen codes. It keeps the rows of the active company and month range, then sums amounts per
 * employment and deduction, either split by cost centre or merged. Each summed row gets a
 * formatted beneficiary account and, when enabled, an outstanding-debt text computed by
 * FennalloTartozasMeghataroz. Rows are ordered by person name before they reach the report.
 */
using System.Collections.Generic;
using System.Linq;
using ClassExtensions;
using Adatbazis;
using Microsoft.Reporting.WinForms;

namespace Ber
{
    public class KimutatasLevonasRiport : RiportAlap
    {
        public string SzemelyNev { get; set; }

        public string KoltseghelyKod { get; set; }

        public string KoltseghelyNev { get; set; }

        public string Helyseg { get; set; }

        public string Utca_hazszam { get; set; }

        public decimal Osszeg { get; set; }

        public int Kod { get; set; }

        public string Megnevezes { get; set; }

        /// <summary>
        /// AdatForras overwrites this property with each row's formatted account number, so after a
        /// run it holds the value of the last row in name order.
        /// </summary>
        public string KedvSzamlaszam { get; set; }

        public string KedvNeve { get; set; }

        public string KedvCime { get; set; }

        public string Kozlemeny { get; set; }

        public string HatarozatSzam { get; set; }

        public string FennalloTartozas { get; set; }

        public bool koltseghelyenkent_ { get; set; }

        /// <summary>
        /// Set in the constructor: true keeps totals separate per cost centre and enables the
        /// cost-centre filter; false merges all cost centres per employment and deduction.
        /// </summary>
        private bool Koltseghelyenkent;

        /// <summary>
        /// Together with HonapIg this is an inclusive range on SZAMFEJT.IDOSZAK; equal values make
        /// a single-month report (see Eves).
        /// </summary>
        private int HonapTol;

        private int HonapIg;

        /// <summary>
        /// Deduction codes matched against LEVAZON; an empty list gives no rows, since Contains
        /// never matches.
        /// </summary>
        private List<int> KodLista;

        private bool KoltseghelySzures;

        /// <summary>
        /// Cost-centre codes to keep when KoltseghelySzures is set; only consulted in cost-centre
        /// mode.
        /// </summary>
        private List<string> SzurtKodok;

        /// <summary>
        /// When set, rows with a court decision number get an outstanding-debt text.
        /// </summary>
        private bool TartozasLatszik;

        public KimutatasLevonasRiport(int honapTol, int honapIg, List<int> kodLista, bool koltseghelyenkent, bool koltseghelySzures, List<string> szurtKodok, bool tartozasLatszik)
        {
            this.HonapTol = honapTol;
            this.HonapIg = honapIg;
            this.KodLista = kodLista;
            this.Koltseghelyenkent = koltseghelyenkent;
            this.KoltseghelySzures = koltseghelySzures;
            this.SzurtKodok = szurtKodok;
            this.TartozasLatszik = tartozasLatszik;

            DefinicioNev = "KimutatasLevonasReport.rdlc";
            AdatForrasNev = "DataSet";
            // The file name gets the start month and adds the end month only for a range, e.g. 3
            // and 5 give "levonasok_kimutatas_03_05", while 3 and 3 give "levonasok_kimutatas_03".
            FileNev = "levonasok_kimutatas_" + honapTol.ToString("D2") + (honapTol != honapIg ? "_" + honapIg.ToString("D2") : "");
        }

        public override List<ReportDataSource> AdatForras()
        {
            // Runs before any query, with true for a single month and false for a multi-month
            // range.
            DB.AlaptablakSzamfejtesekFrissitese(!Eves);

            ReportDataSource RDS = new ReportDataSource();

            RDS.Name = AdatForrasNev;

            // Only this filter runs in the database query; ToList loads the matches, and the
            // company and month filters below run in memory over them.
            var lista = Adatbazis.DB.DbForintBer.SZLEVON.Where(p => this.KodLista.Contains(p.LEVAZON)
                && p.SZAMFEJT.AKTUALIS == true)
                .ToList();

            // A missing cost centre becomes empty strings, a missing account becomes an empty
            // string, and a null TENYLEV counts as 0. SzemelyAzon is carried along only for the
            // debt lookup.
            var llista = lista.Where(p => p.SZAMFEJT.JOGVISZONY.SZEMELY.VALLAL.VAzon == Globalis.AktualisVAzon
                && p.SZAMFEJT.IDOSZAK >= HonapTol && p.SZAMFEJT.IDOSZAK <= HonapIg)
                .Select(p => new
                {
                    JOGAZON = p.SZAMFEJT.JOGAZON,
                    SzemelyAzon = p.SZAMFEJT.JOGVISZONY.SZEMELYAZ,
                    SzemelyNev = p.SZAMFEJT.NevTitulus + p.SZAMFEJT.NevVezeteknev + " " + p.SZAMFEJT.NevUtonev,
                    KoltseghelyKod = p.SZAMFEJT.KTGHELY != null ? p.SZAMFEJT.KTGHELY.Kod : "",
                    KoltseghelyNev = p.SZAMFEJT.KTGHELY != null ? p.SZAMFEJT.KTGHELY.KTGNEV : "",
                    Helyseg = p.SZAMFEJT.JOGVISZONY.SZEMELY.IRSZAM + " " + p.SZAMFEJT.JOGVISZONY.SZEMELY.HELYSEG,
                    Utca_hazszam = p.SZAMFEJT.JOGVISZONY.SZEMELY.KOZTNEV + " " + p.SZAMFEJT.JOGVISZONY.SZEMELY.KOZTER + " " + p.SZAMFEJT.JOGVISZONY.SZEMELY.HAZSZAM,
                    Osszeg = p.TENYLEV ?? 0m,
                    Kod = p.Levonas.LEVAZON,
                    Megnevezes = p.Levonas.LEVNEV,
                    koltseghelyenkent_ = Koltseghelyenkent,
                    KedvSzamlaszam = p.KedvBankSzamlaszam ?? "",
                    KedvNeve = p.Kedvezmenyezett,
                    KedvCime = p.KedvCim,
                    Kozlemeny = p.UtalasKozlemeny,
                    HatarozatSzam = p.BirosagiHatarozat
                });


            if (Koltseghelyenkent)
            {
                // The key holds every field except Osszeg, so rows that agree on all of them are
                // summed. For example, 1000 in March and 1500 in April for the same employment,
                // cost centre and deduction become one row of 2500; different cost centres stay
                // separate.
                llista = llista.GroupBy
                    (g => new
                    {
                        JOGAZON = g.JOGAZON,
                        SzemelyAzon = g.SzemelyAzon,
                        SzemelyNev = g.SzemelyNev,
                        KoltseghelyKod = g.KoltseghelyKod,
                        KoltseghelyNev = g.KoltseghelyNev,
                        Helyseg = g.Helyseg,
                        Utca_hazszam = g.Utca_hazszam,
                        Kod = g.Kod,
                        Megnevezes = g.Megnevezes,
                        koltseghelyenkent_ = g.koltseghelyenkent_,
                        KedvSzamlaszam = g.KedvSzamlaszam,
                        KedvNeve = g.KedvNeve,
                        KedvCime = g.KedvCime,
                        Kozlemeny = g.Kozlemeny,
                        HatarozatSzam = g.HatarozatSzam
                    },
                       (key, group) => new
                       {
                           JOGAZON = key.JOGAZON,
                           SzemelyAzon = key.SzemelyAzon,
                           SzemelyNev = key.SzemelyNev,
                           KoltseghelyKod = key.KoltseghelyKod,
                           KoltseghelyNev = key.KoltseghelyNev,
                           Helyseg = key.Helyseg,
                           Utca_hazszam = key.Utca_hazszam,
                           Osszeg = group.Sum(g => g.Osszeg),
                           Kod = key.Kod,
                           Megnevezes = key.Megnevezes,
                           koltseghelyenkent_ = key.koltseghelyenkent_,
                           KedvSzamlaszam = key.KedvSzamlaszam,
                           KedvNeve = key.KedvNeve,
                           KedvCime = key.KedvCime,
                           Kozlemeny = key.Kozlemeny,
                           HatarozatSzam = key.HatarozatSzam
                       }
                    );

                if (KoltseghelySzures)
                {
                    // Applied after summing and only in this branch, so SzurtKodok has no effect
                    // when cost centres are merged.
                    llista = llista.Where(a => SzurtKodok.Contains(a.KoltseghelyKod));
                }
            }
            else
            {
                // The key leaves out the cost centre, so amounts from several cost centres merge.
                // The cost-centre fields are blanked so both branches yield the same anonymous
                // type and can be assigned back to llista.
                llista = llista.GroupBy
                   (g => new
                   {
                       JOGAZON = g.JOGAZON,
                       SzemelyAzon = g.SzemelyAzon,
                       SzemelyNev = g.SzemelyNev,
                       Helyseg = g.Helyseg,
                       Utca_hazszam = g.Utca_hazszam,
                       Kod = g.Kod,
                       Megnevezes = g.Megnevezes,
                       koltseghelyenkent_ = g.koltseghelyenkent_,
                       KedvSzamlaszam = g.KedvSzamlaszam,
                       KedvNeve = g.KedvNeve,
                       KedvCime = g.KedvCime,
                       Kozlemeny = g.Kozlemeny,
                       HatarozatSzam = g.HatarozatSzam
                   },
                      (key, group) => new
                      {
                          JOGAZON = key.JOGAZON,
                          SzemelyAzon = key.SzemelyAzon,
                          SzemelyNev = key.SzemelyNev,
                          KoltseghelyKod = "",
                          KoltseghelyNev = "",
                          Helyseg = key.Helyseg,
                          Utca_hazszam = key.Utca_hazszam,
                          Osszeg = group.Sum(g => g.Osszeg),
                          Kod = key.Kod,
                          Megnevezes = key.Megnevezes,
                          koltseghelyenkent_ = key.koltseghelyenkent_,
                          KedvSzamlaszam = key.KedvSzamlaszam,
                          KedvNeve = key.KedvNeve,
                          KedvCime = key.KedvCime,
                          Kozlemeny = key.Kozlemeny,
                          HatarozatSzam = key.HatarozatSzam
                      }
                   );
            }

            List<object> sorok = new List<object>();

            foreach (var sor in llista.OrderBy(a => a.SzemelyNev))
            {
                KedvSzamlaszam = Segedeszkoz.BankszamlaszamFormazas(sor.KedvSzamlaszam, false);

                // An empty account is replaced by a single space when any other beneficiary detail
                // is present. The field therefore stays empty only for rows with no beneficiary
                // data at all.
                if (MyExtensions.NullOrEmpty(KedvSzamlaszam))
                {
                    if (MyExtensions.NotNullOrEmpty(sor.KedvNeve) || MyExtensions.NotNullOrEmpty(sor.KedvCime)
                        || MyExtensions.NotNullOrEmpty(sor.Kozlemeny) || MyExtensions.NotNullOrEmpty(sor.HatarozatSzam))
                    {
                        KedvSzamlaszam = " ";
                    }
                }

                string fennalloTartozas = "";

                // Each row with a decision number triggers its own database lookup; a zero result
                // leaves the text empty.
                if (TartozasLatszik && MyExtensions.NotNullOrEmpty(sor.HatarozatSzam))
                {
                    decimal tartozas = FennalloTartozasMeghataroz(sor.SzemelyAzon, sor.Kod, sor.HatarozatSzam);
                    if (tartozas != 0m)
                    {
                        fennalloTartozas = "Fennálló tartozás: " + MyExtensions.toStringHu(tartozas, 0, 0, true);
                    }
                }

                // The property names of these anonymous objects become the field names of the data
                // source; JOGAZON and SzemelyAzon are not passed on.
                sorok.Add(new
                {
                    SzemelyNev = sor.SzemelyNev,
                    KoltseghelyKod = sor.KoltseghelyKod,
                    KoltseghelyNev = sor.KoltseghelyNev,
                    Helyseg = sor.Helyseg,
                    Utca_hazszam = sor.Utca_hazszam,
                    Osszeg = sor.Osszeg,
                    Kod = sor.Kod,
                    Megnevezes = sor.Megnevezes,
                    koltseghelyenkent_ = sor.koltseghelyenkent_,
                    KedvSzamlaszam = KedvSzamlaszam,
                    KedvNeve = sor.KedvNeve,
                    KedvCime = sor.KedvCime,
                    Kozlemeny = sor.Kozlemeny,
                    HatarozatSzam = sor.HatarozatSzam,
                    FennalloTartozas = fennalloTartozas
                });
            }

            RDS.Value = sorok;
            return new List<ReportDataSource>() { RDS };
        }

        /// <summary>
        /// Works out the remaining debt for one person, deduction code and court decision number.
        /// </summary>
        private decimal FennalloTartozasMeghataroz(int szemelyAzon, int levonasAzon, string hatarozatszam)
        {
            // Starts from the person rather than the report's filters, so it covers all
            // employments and all current payroll runs, regardless of company or month range.
            var levonasok = Adatbazis.DB.DbForintBer.SZEMELY.Where(sze => sze.SZEMELYAZ == szemelyAzon)
                .SelectMany(sze => sze.JOGVISZONY)
                .SelectMany(j => j.SZAMFEJT)
                .Where(sza => sza.AKTUALIS == true)
                .SelectMany(sza => sza.SZLEVON);

            // Keeps only rows with the same deduction code and decision number that have a nonzero
            // total to deduct.
            var szurtLevonasok = levonasok.Where(l => l.LEVAZON == levonasAzon && l.BirosagiHatarozat == hatarozatszam
                && l.OsszesenLevonando != null && l.OsszesenLevonando != 0);

            // No matching row means nothing is owed, and the caller then shows no text.
            if (szurtLevonasok.Count() == 0)
            {
                return 0m;
            }

            // Total actually deducted so far; a null sum counts as 0.
            decimal levont = szurtLevonasok.Sum(szl => szl.TENYLEV) ?? 0m;

            // The first matching row's total minus everything deducted, e.g. 300000 − 120000 =
            // 180000; the difference is passed through MyExtensions.HaNegativLegyenNulla before it
            // is returned.
            return MyExtensions.HaNegativLegyenNulla((szurtLevonasok.First().OsszesenLevonando ?? 0m) - levont);
        }

        /// <summary>
        /// True when the range spans more than one month, e.g. 1 to 12 gives true and 5 to 5 gives
        /// false.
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
