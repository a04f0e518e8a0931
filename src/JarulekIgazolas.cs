/*
 * Builds the data source for a contribution certificate report, with one row per employment. The
 * constructor records how employments are chosen (by a code list or by a type) and whether to
 * group them by cost centre. AdatForras then queries the matching employments and sums the payroll
 * rows of each one. Where an employment is flagged for it, carried-over amounts are added to those
 * sums, and every value is formatted as text. The rows are anonymous objects gathered into a
 * single ReportDataSource named by AdatForrasNev.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ClassExtensions;

namespace Ber
{
    public class JarulekIgazolas : RiportAlap
    {
        /// <summary>
        /// These properties have the same names as the members of the anonymous rows built in
        /// AdatForras; the shown code fills only those rows, never these properties.
        /// </summary>
        public string Cegnev { get; set; }
        public string CegCim { get; set; }
        public string CegAdoszam { get; set; }
        public string IdoszakTol { get; set; }
        public string IdoszakIg { get; set; }
        public string SzemelyNev { get; set; }
        public string KoltseghelyKod { get; set; }
        public string KoltseghelyNev { get; set; }
        public string TAJ { get; set; }
        public string Cim { get; set; }
        public string SzuletesiNev { get; set; }
        public string AnyjaNeve { get; set; }
        public string SzuletesiHely { get; set; }
        public string SzuletesiDatum { get; set; }
        public string Beleps { get; set; }
        public string Kilepes { get; set; }
        public string NyugAlap { get; set; }
        public string CsKedvNyugJar { get; set; }
        public string NyugJar { get; set; }
        public string EgbiztAlap { get; set; }
        public string TermEgbiztJar { get; set; }
        public string CsKEdvTermEgbiztJar { get; set; }
        public string PenzEgbiztJar { get; set; }
        public string CsKEdvPenzEgbiztJar { get; set; }
        public string MunkaeroPiaciJar { get; set; }
        public string EUHozzajarulasJar { get; set; }
        public string FoglFizEgbiztMunkaAlap { get; set; }
        public string FoglFizEgbiztMunkaJar { get; set; }
        public string FoglEUSzolgJar { get; set; }
        public string FoglEUSzolgJarKedv { get; set; }
        public string EHO14SzazAlap { get; set; }
        public string EHO14SzazOsszeg { get; set; }
        public string Datum { get; set; }
        /// <summary>
        /// In each row, Box_VI_Elrejt is true when both EU service contribution sums are zero, and
        /// Box_VII_Elrejt is true when the EHOMunkavallalo14Alap sum is zero.
        /// </summary>
        public bool Box_VI_Elrejt { get; set; }
        public bool Box_VII_Elrejt { get; set; }
        private Szamfejtes.Tipus Tipus;
        /// <summary>
        /// When null, employments are selected by Tipus. Otherwise only employments whose JOGAZON
        /// is in the list are taken, and Tipus plays no part; an empty list matches nothing and
        /// yields a report with no rows.
        /// </summary>
        private List<int> KodLista;
        private bool Koltseghelyenkent;

        /// <summary>
        /// With the defaults the report covers Vallalkozo-type employments in surname order; Tipus
        /// only matters when kodLista is null.
        /// </summary>
        public JarulekIgazolas(List<int> kodLista, Szamfejtes.Tipus tipus = Szamfejtes.Tipus.Vallalkozo, bool koltseghelyenkent = false)
        {
            Tipus = tipus;
            KodLista = kodLista;
            Koltseghelyenkent = koltseghelyenkent;
            DefinicioNev = "JarulekIgazolas.rdlc";
            AdatForrasNev = "DataSet";
        }

        public override List<Microsoft.Reporting.WinForms.ReportDataSource> AdatForras()
        {
            // Called before the employment and payroll queries below are built and run.
            Adatbazis.DB.AlaptablakSzamfejtesekFrissitese(false);
            var AdatForras = new Microsoft.Reporting.WinForms.ReportDataSource();
            AdatForras.Name = AdatForrasNev;
            IQueryable<JOGVISZONY> JogviszonyQuery;
            if (KodLista == null)
            {
                JogviszonyQuery = Adatbazis.DB.Jogviszonyok(Tipus);
            }
            else
            {
                JogviszonyQuery = Adatbazis.DB.Jogviszonyok(false, false).Where(j => KodLista.Contains(j.JOGAZON));
            }
            if (Koltseghelyenkent)
            {
                // Employments with no cost centre get the key "", which sorts ahead of any
                // non-empty code, so they come first.
                JogviszonyQuery = JogviszonyQuery.OrderBy(j => j.KTGHELY1 == null ? "" : j.KTGHELY1.Kod);
            }
            var lista = new List<object>();
            // With cost centres the name only orders the employments within a cost centre.
            foreach (var jogviszony in Koltseghelyenkent ? ((IOrderedQueryable<JOGVISZONY>)JogviszonyQuery).ThenBy(j => j.SZEMELY.VEZNEV) : JogviszonyQuery.OrderBy(j => j.SZEMELY.VEZNEV))
            {
                // Lets the window message loop run on each pass so the form stays responsive while
                // rows are built.
                Application.DoEvents();
                // ToList runs the query once, so the Sum calls below work on these rows in memory
                // instead of each sending its own query. Only rows marked AKTUALIS and not HOKOZI
                // are counted.
                var szamfejtesek = Adatbazis.DB.DbForintBer.SZAMFEJT.Where(sz => sz.JOGAZON == jogviszony.JOGAZON && sz.AKTUALIS == true && sz.HOKOZI == false).ToList();
                // Each total adds the matching carried-over Hozott value only when
                // HozottJarulekAdatokIgazolasra is set, counting a missing value as 0. For
                // example, a payroll base of 300 000 plus a carried base of 120 000 gives 420 000,
                // or 300 000 when the flag is off.
                var nyugdijjaruleknem = szamfejtesek.Sum(sz => sz.NyugdijJarulekAlap + sz.NugdijJarulekAlapFelszDij) + (jogviszony.HozottJarulekAdatokIgazolasra ? jogviszony.HozottElozoNyugdijJarulekAlap ?? 0 : 0);
                var nyugdijjaruleknemkedvezmeny = szamfejtesek.Sum(sz => sz.CsaladiKedvNyugdijjarOsszeg) + (jogviszony.HozottJarulekAdatokIgazolasra ? jogviszony.HozottNyugdijJarulekKedv ?? 0 : 0);
                var nyugdijjarulekszemely = szamfejtesek.Sum(sz => sz.NyugdijjJarulekOsszeg + sz.NugdijJarulekOsszegFelszDij) + (jogviszony.HozottJarulekAdatokIgazolasra ? jogviszony.HozottNyugdijJarulekLevont ?? 0 : 0);
                var egbiztjaruleknem = szamfejtesek.Sum(sz => sz.TermEgeszsegBiztJarulekAlap) + (jogviszony.HozottJarulekAdatokIgazolasra ? jogviszony.HozottElozoEgbiztJarulekAlap ?? 0 : 0);
                var egbiztjaruleknemkedvezmeny = szamfejtesek.Sum(sz => sz.CsaladiKedvTermbenijarOsszeg) + (jogviszony.HozottJarulekAdatokIgazolasra ? jogviszony.HozottTermEgbiztJarulekKedv ?? 0 : 0);
                var egbiztjarulekszemely = szamfejtesek.Sum(sz => sz.TermEgeszsegBiztJarulekOsszeg) + (jogviszony.HozottJarulekAdatokIgazolasra ? jogviszony.HozottTermEgbiztJarulekLevont ?? 0 : 0);
                var penzbjaruleknemkedvezmeny = szamfejtesek.Sum(sz => sz.CsaladiKedvPenzbenijarOsszeg) + (jogviszony.HozottJarulekAdatokIgazolasra ? jogviszony.HozottPenzbEgbiztJarulekKedv ?? 0 : 0);
                var penzbjarulekszemely = szamfejtesek.Sum(sz => sz.PenzbeliEgeszsegBiztJarulekOsszeg) + (jogviszony.HozottJarulekAdatokIgazolasra ? jogviszony.HozottPenzbEgbiztJarulekLevont ?? 0 : 0);
                var munkaeropiac = szamfejtesek.Sum(sz => sz.MunkaeroPiaciJarulekOsszeg) + (jogviszony.HozottJarulekAdatokIgazolasra ? jogviszony.HozottMunkaPiaciJarLevont ?? 0 : 0);
                // The employer total adds five EHO fields from each row; no carried-over value is
                // added here.
                var foglalkoztatoijarulekEHO1 = szamfejtesek.Sum(sz => sz.EHOSZ1MunkaltatoOsszevonando + sz.EHOSZ1SzakmunkasTanuloOsszeg + sz.EHOSZ1HallgatoiSzerzOsszeg + sz.EHO14MunkaltatoBerenKivuli + sz.EHOSZ1MunkaltatoNemBerenKivuli);
                // The ?? 0 turns a null sum into zero so the value fits a non-nullable decimal.
                decimal iEUSzolgaltatasiJarulekOsszeg = szamfejtesek.Sum(sz => sz.EUSzolgaltatasiJarulekOsszeg) ?? 0;
                decimal iEUSzolgaltatasiJarulekKedvezmeny = szamfejtesek.Sum(sz => sz.EUSzolgaltatasiJarulekKedvezmeny) ?? 0;
                // Repeats the two sums above and is true only when both are zero, so an employment
                // with only a discount of 500 still shows box VI.
                bool bEUSzolgaltatasiJarulek = (szamfejtesek.Sum(sz => sz.EUSzolgaltatasiJarulekOsszeg) ?? 0) == 0 && (szamfejtesek.Sum(sz => sz.EUSzolgaltatasiJarulekKedvezmeny) ?? 0) == 0;
                // The same sum is recomputed for Box_VII_Elrejt below, which is true when it is
                // zero.
                decimal fogl14 = szamfejtesek.Sum(sz => sz.EHOMunkavallalo14Alap) ?? 0;

                // The period runs from the later of the entry date and HonapEleje(1) to the
                // earlier of the exit date and HonapVege(12). A missing entry date is replaced by
                // HonapEleje(1), and a missing exit date by TavoliJovo, before comparing.
                // FoglFizEgbiztMunkaAlap and FoglFizEgbiztMunkaJar are always zero, and the
                // company fields come from the same vallalat record for every row.
                lista.Add(new
                {
                    Cegnev = Adatbazis.DB.vallalat.VNEV,
                    CegCim = Segedeszkoz.TeljesCim(Adatbazis.DB.vallalat),
                    CegAdoszam = Segedeszkoz.AdoszamFormazasa(Adatbazis.DB.vallalat.ADOSZAM),
                    IdoszakTol = Segedeszkoz.Kesobbi(jogviszony.BELEPES ?? Segedeszkoz.HonapEleje(1), Segedeszkoz.HonapEleje(1)).toStringSpecHu(),
                    IdoszakIg = Segedeszkoz.Korabbi(jogviszony.KILEPES ?? Segedeszkoz.TavoliJovo, Segedeszkoz.HonapVege(12)).toStringSpecHu(),
                    SzemelyNev = Segedeszkoz.TeljesNev(jogviszony.SZEMELY),
                    KoltseghelyKod = jogviszony.KTGHELY1 != null ? jogviszony.KTGHELY1.Kod : "",
                    KoltseghelyNev = jogviszony.KTGHELY1 != null ? jogviszony.KTGHELY1.KTGNEV : "",
                    TAJ = Segedeszkoz.TAJFormazas(jogviszony.SZEMELY.TAJ),
                    Cim = Segedeszkoz.TeljesCim(jogviszony.SZEMELY),
                    SzuletesiNev = Segedeszkoz.TeljesNev(jogviszony.SZEMELY, Segedeszkoz.NevTipus.Szuletesi),
                    AnyjaNeve = Segedeszkoz.TeljesNev(jogviszony.SZEMELY, Segedeszkoz.NevTipus.Anyja),
                    SzuletesiHely = jogviszony.SZEMELY.SZULHELY,
                    SzuletesiDatum = jogviszony.SZEMELY.SZULIDO.toStringSpecHu(true),
                    Beleps = jogviszony.BELEPES.toStringSpecHu(true),
                    Kilepes = jogviszony.KILEPES.toStringSpecHu(true),
                    NyugAlap = nyugdijjaruleknem.toStringHu(),
                    CsKedvNyugJar = nyugdijjaruleknemkedvezmeny.toStringHu(),
                    NyugJar = nyugdijjarulekszemely.toStringHu(),
                    EgbiztAlap= egbiztjaruleknem.toStringHu(),
                    CsKEdvTermEgbiztJar = egbiztjaruleknemkedvezmeny.toStringHu(),
                    TermEgbiztJar = egbiztjarulekszemely.toStringHu(),
                    CsKEdvPenzEgbiztJar = penzbjaruleknemkedvezmeny.toStringHu(),
                    PenzEgbiztJar = penzbjarulekszemely.toStringHu(),
                    MunkaeroPiaciJar = munkaeropiac.toStringHu(),
                    EUHozzajarulasJar=foglalkoztatoijarulekEHO1.toStringHu(),
                    FoglFizEgbiztMunkaAlap = 0m.toStringHu(),
                    FoglFizEgbiztMunkaJar = 0m.toStringHu(),
                    FoglEUSzolgJar = iEUSzolgaltatasiJarulekOsszeg.toStringHu(),
                    FoglEUSzolgJarKedv  = iEUSzolgaltatasiJarulekKedvezmeny.toStringHu(),
                    Box_VI_Elrejt = bEUSzolgaltatasiJarulek,
                    EHO14SzazAlap = fogl14.toStringHu(),
                    EHO14SzazOsszeg = szamfejtesek.Sum(sz => sz.EHOMunkavallaloOsszeg).toStringHu(),
                    Box_VII_Elrejt = (szamfejtesek.Sum(sz => sz.EHOMunkavallalo14Alap) ?? 0) == 0,
                    Datum = Globalis.AktualisSzamfejtesiDatum.toStringSpecHu(true),
                });
            }
            // Value holds the anonymous rows, in query order; with no matching employments it is
            // an empty list.
            AdatForras.Value = lista;

            // Returns a single data source, under the name set in the constructor.
            return new List<Microsoft.Reporting.WinForms.ReportDataSource>() { AdatForras };
        }
    }
}
