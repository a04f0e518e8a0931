/*
 * Builds stored payrolls for two people and checks the deductions and non-regular income reports.
 * Small helpers attach payrolls, incomes and deductions to the test data. Sorok and M read the
 * report's data source rows by reflection, so each row can be printed as name|cost centre|amount.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Ber;
using Ber.CustomControls;
using Xunit;

namespace Ber.Tests
{
    /// <summary>
    /// The deductions and non-regular incomes lists on stored payrolls of two people: Kiss Anna
    /// in months 1 (cost centre A), 2 (B) and 3 (A); Nagy Béla in month 1 (no cost centre, plus
    /// an interim run) and 2 (no cost centre).
    /// </summary>
    public class KimutatasTests : TesztAdatMappa
    {
        /// <summary>
        /// These are the current payrolls that the tests attach incomes and deductions to.
        /// </summary>
        private readonly SZAMFEJT k1, k2, k3, n1, n1Hokozi, n2;

        public KimutatasTests()
        {
            JOGVISZONY kiss = Alapadatok();
            VALLAL v = kiss.SZEMELY.VALLAL;
            var nagy = new JOGVISZONY { FoglalkozasJellege = "2" };
            var sz = new SZEMELY { VEZNEV = "Nagy", UTONEV = "Béla", IRSZAM = "6720", HELYSEG = "Szeged", KOZTNEV = "Fő", KOZTER = "utca", HAZSZAM = "2" };
            v.SZEMELY.Add(sz);
            sz.JOGVISZONY.Add(nagy);
            var a = new KTGHELY { Kod = "A", KTGNEV = "Iroda" };
            var b = new KTGHELY { Kod = "B", KTGNEV = "Üzem" };
            v.KTGHELY.Add(a);
            v.KTGHELY.Add(b);
            k1 = Fejt(kiss, 1, a);
            k2 = Fejt(kiss, 2, b);
            k3 = Fejt(kiss, 3, a);
            n1 = Fejt(nagy, 1, null);
            n1Hokozi = Fejt(nagy, 1, null);
            n1Hokozi.HOKOZI = true;
            n2 = Fejt(nagy, 2, null);
            // A second, non-current payroll for Nagy in month 2 carries 99000 of income and
            // deduction. No expected total contains it, so the reports must skip payrolls whose
            // AKTUALIS is false.
            var regi = Fejt(nagy, 2, null);
            regi.AKTUALIS = false;
            Jovedelem(regi, 99000);
            Levon(regi, 99000, null, null);
        }

        private static SZAMFEJT Fejt(JOGVISZONY j, int honap, KTGHELY k)
        {
            // Each payroll is marked current and copies the person's names, which the reports show
            // as SzemelyNev.
            var s = new SZAMFEJT { IDOSZAK = honap, AKTUALIS = true, NevVezeteknev = j.SZEMELY.VEZNEV, NevUtonev = j.SZEMELY.UTONEV, KTGHELY = k };
            j.SZAMFEJT.Add(s);
            return s;
        }

        private static void Jovedelem(SZAMFEJT s, decimal osszeg, decimal? kezi = null)
        {
            // Every income uses type 3, which the reports select by the list { 3 }. When
            // KeziOsszeg is set, it is the amount expected in place of OSSZEG.
            s.SZNEMREND.Add(new SZNEMREND { NEMRAZ = 3, OSSZEG = osszeg, KeziOsszeg = kezi });
        }

        private static SZLEVON Levon(SZAMFEJT s, decimal levont, string hatarozat, decimal? osszesen)
        {
            // Every deduction uses code 5, which the reports select by the list { 5 }.
            var l = new SZLEVON { LEVAZON = 5, TENYLEV = levont, BirosagiHatarozat = hatarozat, OsszesenLevonando = osszesen };
            s.SZLEVON.Add(l);
            return l;
        }

        /// <summary>The rows of the report's data source (anonymous objects).</summary>
        internal static List<object> Sorok(RiportAlap r)
        {
            // A report is expected to expose exactly one data source, named "DataSet", whose value
            // is the list of rows.
            var forras = r.AdatForras().Single();
            Assert.Equal("DataSet", forras.Name);
            return ((IEnumerable)forras.Value).Cast<object>().ToList();
        }

        /// <summary>
        /// The rows are anonymous objects, so each property is read by name through reflection.
        /// </summary>
        internal static object M(object sor, string mezo) => sor.GetType().GetProperty(mezo).GetValue(sor);

        /// <summary>
        /// A payroll without a cost centre prints as an empty part between the bars.
        /// </summary>
        private static string Sor(object s) => M(s, "SzemelyNev") + "|" + M(s, "KoltseghelyKod") + "|" + M(s, "Osszeg");

        [Fact]
        public void NemRendszeresJovedelmekHonaptolHonapigHokoziNelkul()
        {
            Jovedelem(k1, 10000);
            Jovedelem(k2, 20000, 25000);
            Jovedelem(k3, 40000);
            Jovedelem(n1, 5000);
            Jovedelem(n1Hokozi, 7000);
            Jovedelem(n2, 6000);
            Adatbazis.DB.SaveDB();

            // For months 1–2, Kiss has 10000 + 25000 (the manual amount replaces 20000) = 35000.
            // Month 3 falls outside the range. Nagy has 5000 + 6000 = 11000, without the interim
            // run's 7000.
            var viewer = new ReportViewerEx { FoRiport = new KimutatasNemRendszRiport(1, 2, new List<int> { 3 }, false, false, null) };
            viewer.Betolt();
            var racs = viewer.Racsok.Single();
            Assert.Equal(new[] { "Kiss Anna", "Nagy Béla" }, racs.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Select(r => r.Cells["SzemelyNev"].Value));
            Assert.Equal(new object[] { 35000m, 11000m }, racs.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Select(r => r.Cells["Osszeg"].Value));
            // The file name carries the two months with two digits.
            Assert.Equal("nem_rendszeres_jovedelmek_kimutatas_01_02", viewer.LocalReport.DisplayName);

            Assert.Equal(new[] { "Kiss Anna|A|10000", "Kiss Anna|B|25000", "Nagy Béla||11000" },
                Sorok(new KimutatasNemRendszRiport(1, 2, new List<int> { 3 }, true, false, null)).Select(Sor));
            Assert.Equal(new[] { "Kiss Anna|B|25000" }, Sorok(new KimutatasNemRendszRiport(1, 2, new List<int> { 3 }, true, true, new List<string> { "B" })).Select(Sor));
            Assert.Empty(Sorok(new KimutatasNemRendszRiport(1, 2, new List<int> { 4 }, false, false, null)));
        }

        [Fact]
        public void LevonasokKoltseghelyenkentEsSzurve()
        {
            Levon(k1, 30000, null, null);
            Levon(k2, 20000, null, null);
            Levon(n1, 5000, null, null);
            Levon(n1Hokozi, 1000, null, null);
            Adatbazis.DB.SaveDB();

            // Here the interim run is counted. Nagy's total is 5000 + 1000 = 6000, and Kiss's is
            // 30000 + 20000 = 50000.
            Assert.Equal(new[] { "Kiss Anna||50000", "Nagy Béla||6000" }, Sorok(new KimutatasLevonasRiport(1, 3, new List<int> { 5 }, false, false, null, false)).Select(Sor));
            Assert.Equal(new[] { "Kiss Anna|A|30000", "Kiss Anna|B|20000", "Nagy Béla||6000" },
                Sorok(new KimutatasLevonasRiport(1, 3, new List<int> { 5 }, true, false, null, false)).Select(Sor));
            Assert.Equal(new[] { "Kiss Anna|A|30000" }, Sorok(new KimutatasLevonasRiport(1, 1, new List<int> { 5 }, true, true, new List<string> { "A" }, false)).Select(Sor));
        }

        [Fact]
        public void FennalloTartozasABirosagiHatarozatra()
        {
            var l = Levon(k1, 30000, "B-1", 100000);
            l.KedvBankSzamlaszam = "1111111122222222";
            Levon(k2, 30000, "B-1", 100000);
            Levon(k3, 10000, "B-1", 100000);
            Levon(n1, 15000, "B-2", 20000).Kedvezmenyezett = "Bíróság";
            Levon(n2, 15000, "B-2", 20000).Kedvezmenyezett = "Bíróság";
            Adatbazis.DB.SaveDB();

            // B-1 totals 100000. All three of its deductions, month 3 included, come off it:
            // 100000 − 30000 − 30000 − 10000 = 30000, shown on both Kiss rows. B-2's 20000 is
            // covered by 15000 + 15000, and that row's text is empty.
            var sorok = Sorok(new KimutatasLevonasRiport(1, 2, new List<int> { 5 }, true, false, null, true));
            Assert.Equal(new[] { "Fennálló tartozás: 30 000", "Fennálló tartozás: 30 000", "" }, sorok.Select(s => M(s, "FennalloTartozas")));
            // A 16-digit beneficiary account is shown as two groups of eight joined by a hyphen.
            // Rows without an account show one space.
            Assert.Equal(new[] { "11111111-22222222", " ", " " }, sorok.Select(s => M(s, "KedvSzamlaszam")));
            Assert.All(Sorok(new KimutatasLevonasRiport(1, 2, new List<int> { 5 }, true, false, null, false)), s => Assert.Equal("", M(s, "FennalloTartozas")));
        }
    }
}
