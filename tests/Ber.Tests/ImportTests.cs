/*
 * Drives the DOS data import forms end to end. Each test writes .DBF tables with DbfIro into a
 * "dos" subfolder, fills and clicks the import form through Atvetel, and then inspects what was
 * stored. The results checked are the company, its people, their relations and the monthly lists
 * built from the tables. The payroll date is a static value that the tests set to fixed dates.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ber;
using Xunit;

namespace Ber.Tests
{
    public class ImportTests : TesztAdatMappa
    {
        private readonly string dos;
        /// <summary>
        /// The fixed fields are followed by 36 monthly fields: CSJKNEM01–12, GYERKAT01–12 and
        /// GYERKJV01–12. The "D2" format keeps the month number at two digits.
        /// </summary>
        private static readonly string Dolgozo = "SZEMSZAM,VEZNEV,UTONEV,ADOAZON,SZULIDO,BELEPES,ALAPSZAB,FOGJEL,HAVIBER,HETIMIDO,MAGZAT1,VARAND1K,VARAND1V,MAGZAT2,VARAND2K,VARAND2V,NOCSALK,"
            + string.Join(",", new[] { "CSJKNEM", "GYERKAT", "GYERKJV" }.SelectMany(c => Enumerable.Range(1, 12).Select(i => c + i.ToString("D2"))));
        private static readonly string Eltartott = "SZEMSZAM,VEZNEV,UTONEV,ADOAZON,SZULIDO," + string.Join(",", Enumerable.Range(1, 12).Select(i => "ELTKOD" + i.ToString("D2")));
        private static readonly string Alktb = "SZEMSZAM,HONAP,EBALAP,NEMREND1,NEMREND2,NEMREND3,NEMREND4,NEMREND5,NEMREND6,EUJARP,EUJARM,TAVOL,LEVONAS,KIFIZ,EZREGI";
        /// <summary>
        /// Gives dependant codes 1 for ELTKOD01–06 and 2 for ELTKOD07–12. The same codes are used
        /// for every dependant row.
        /// </summary>
        private static readonly string Kodok = string.Join(";", Enumerable.Range(1, 12).Select(i => "ELTKOD" + i.ToString("D2") + "=" + (i < 7 ? 1 : 2)));

        public ImportTests()
        {
            dos = Path.Combine(Mappa, "dos");
            Directory.CreateDirectory(dos);
        }

        public override void Dispose()
        {
            // Puts the shared payroll date back to the first day of the current month, so later
            // tests do not inherit 2018 or 2019.
            Globalis.AktualisSzamfejtesiDatum = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            base.Dispose();
        }

        /// <summary>
        /// Finds the controls by name anywhere in the form and sets the source folder, the new
        /// company id and the transfer deduction code. It then shows the form, clicks the import
        /// button, and returns whatever messages the error list box holds afterwards.
        /// </summary>
        private string[] Atvetel(OsForm f, string vazon, string levonasKod = "")
        {
            f.Controls.Find("vallalatPathTextBox", true)[0].Text = dos;
            f.Controls.Find("TesztUjVAzonTextBox", true)[0].Text = vazon;
            f.Controls.Find("AtutalLevonasKodTextBox", true)[0].Text = levonasKod;
            f.Show();
            ((Button)f.Controls.Find("atvetelButton", true)[0]).PerformClick();
            return ((ListBox)f.Controls.Find("hibauzenetListBox", true)[0]).Items.Cast<string>().ToArray();
        }

        [Fact]
        public void Atvetel2018KetDolgozoval()
        {
            Globalis.AktualisSzamfejtesiDatum = new DateTime(2019, 1, 1);
            DbfIro.Ir(dos, "VALLTB18", "VNEV,ADOSZAM,BANKSZ,ELTVALTDAT,ELTNYILDAT", "VNEV=Minta DOS Kft.;BANKSZ=1040000712345678;ELTVALTDAT=20180115");
            DbfIro.Ir(dos, "DOLGTB18", Dolgozo,
                "SZEMSZAM=1;VEZNEV=Kiss;UTONEV=Anna;ADOAZON=8412345678;BELEPES=20180701;ALAPSZAB=20;FOGJEL=2;HAVIBER=300000;HETIMIDO=40;CSJKNEM05=N;GYERKAT03=10000;GYERKJV03=X;GYERKAT04=5000",
                "SZEMSZAM=2;VEZNEV=Nagy;UTONEV=Béla;ADOAZON=8498765432;BELEPES=20100101;ALAPSZAB=21;NOCSALK=N");
            DbfIro.Ir(dos, "ELTTB18", Eltartott, "SZEMSZAM=1;VEZNEV=Kiss;UTONEV=Bence;" + Kodok, "SZEMSZAM=2;VEZNEV=Nagy;UTONEV=Cili;" + Kodok);
            // The expected values below trace these rows. For month 1, base 300000 minus NEMREND1
            // and NEMREND6 (50000) gives "250000/50000". For month 2, 200000 + 50000 gives 250000;
            // the EZREGI row and the deleted month 3 row add nothing. Net pay for month 1 is KIFIZ
            // 190000 + LEVONAS 10000 = 200000, and for month 2 it is 130000 + 40000 = 170000.
            DbfIro.Ir(dos, "ALKTB18", Alktb,
                "SZEMSZAM=1;HONAP=1;EBALAP=300000;NEMREND1=30000;NEMREND6=20000;EUJARP=10;EUJARM=17.5;LEVONAS=10000;KIFIZ=190000",
                "SZEMSZAM=1;HONAP=2;EBALAP=200000;EUJARP=10;EUJARM=0;TAVOL=7;KIFIZ=130000",
                "SZEMSZAM=1;HONAP=2;EBALAP=50000;EUJARP=10;EUJARM=0;KIFIZ=40000",
                "SZEMSZAM=1;HONAP=2;EBALAP=999999;EUJARP=10;EUJARM=17.5;EZREGI=X",
                "*SZEMSZAM=1;HONAP=3;EBALAP=999999;EUJARP=10;EUJARM=17.5",
                "SZEMSZAM=1;HONAP=4;EBALAP=100000;EUJARP=0;EUJARM=17.5;TAVOL=15;KIFIZ=80000");
            // The row with HONAP=13 produces the "invalid month" message checked below. The month
            // 3 row still gives Nagy a previous-year entry.
            DbfIro.Ir(dos, "TAGTB18", "SZEMSZAM,HONAP,EBALAP,EUJARP,KATA,EZREGI",
                "SZEMSZAM=2;HONAP=3;EBALAP=100000;EUJARP=10;KATA=50000", "SZEMSZAM=2;HONAP=13;EBALAP=5;EUJARP=10");
            // Only LEVKOD 05 matches the code passed to Atvetel. Kiss therefore gets transfer
            // payment 2 and this bank account, while Nagy's 07 leaves BERFIZMOD null.
            DbfIro.Ir(dos, "LEVTB18", "SZEMSZAM,LEVKOD,BANKSZ", "SZEMSZAM=1;LEVKOD=05;BANKSZ=1177301612345678", "SZEMSZAM=2;LEVKOD=07;BANKSZ=1111111122222222");

            string[] uzenetek;
            using (var f = new UgyfelekAtveteleDosbol2018Form())
                uzenetek = Atvetel(f, "202", "05");

            Assert.Contains("Érvénytelen hónap a TAGTB táblában!", uzenetek);
            Assert.Equal("202", Globalis.AktualisVAzon);
            Adatbazis.DB.Megnyit();
            VALLAL v = Adatbazis.DB.DbForintBer.VALLAL.Single();
            Assert.Equal("202 Minta DOS Kft. 1040000712345678", v.VAzon + " " + v.VNEV + " " + v.BANKSZ);
            SZEMELY kiss = v.SZEMELY.Single(s => s.VEZNEV == "Kiss"), nagy = v.SZEMELY.Single(s => s.VEZNEV == "Nagy");
            JOGVISZONY j1 = kiss.JOGVISZONY.Single(), j2 = nagy.JOGVISZONY.Single();
            Assert.Equal(new DateTime(2018, 1, 15), j1.EltartottKedvNyilatDatum);
            Assert.Equal("2 1177301612345678", j1.BERFIZMOD + " " + kiss.BANKSZ);
            Assert.Null(j2.BERFIZMOD);
            Assert.Equal("2 300000 40", j1.FoglalkozasJellege + " " + j1.HAVIBER + " " + j1.HETIMIDO);
            // Kiss, who joined on 2018-07-01 with ALAPSZAB 20, is expected to have 10. Nagy, who
            // joined in 2010, keeps 21.
            Assert.Equal(new decimal?[] { 10, 21 }, new[] { j1.SZABELEV, j2.SZABELEV });

            Assert.Equal(new[] { "1:250000/50000", "2:250000/0", "4:0/0" },
                j1.EGBiztJarulekElozoEv.OrderBy(e => e.Ho).Select(e => e.Ho + ":" + e.RendszeresJarulekAlap + "/" + e.NemRendszeresJarulekAlap));
            // The quarter list holds only month 1 (300000, one month) and month 4 (100000, 0.5
            // month). The month 2 rows, with EUJARM 0 or EZREGI set, do not appear.
            Assert.Equal(new[] { "2018/1:300000*1", "2018/2:100000*0.5" },
                j1.MunkPJarulekNegyedevek.OrderBy(m => m.Negyed).Select(m => m.Ev + "/" + m.Negyed + ":" + m.JarulekAlap + "*" + m.HonapokSzama.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            Assert.Equal("3:194400/0", j2.EGBiztJarulekElozoEv.Select(e => e.Ho + ":" + e.RendszeresJarulekAlap + "/" + e.NemRendszeresJarulekAlap).Single());
            Assert.Equal(new[] { "01:200000", "02:170000", "04:80000" }, j1.TavolletAdatok.OrderBy(t => t.Idoszak).Select(t => t.Idoszak.ToString("MM") + ":" + t.NettoBerOsszeg));

            // The codes from Kodok give type 1 for months 1–6 and type 2 for months 7–12. Nagy's
            // row has NOCSALK=N and is expected to have type 0 in every month.
            Assert.Equal("111111222222", string.Concat(j1.JOGEltartott.OrderBy(e => e.Honap).Select(e => e.Tipus)));
            Assert.Equal(kiss.ELTARTOTT.Single().ELTARTAZ, j1.JOGEltartott.First().ELTARTAZ);
            Assert.Equal("000000000000", string.Concat(j2.JOGEltartott.OrderBy(e => e.Honap).Select(e => e.Tipus)));
            var kedv = j1.JOGEltartottKedvezmeny.OrderBy(k => k.Honap).ToList();
            // Kiss's months 3 and 4 carry GYERKAT 10000 (marked by GYERKJV03=X) and 5000, giving
            // modes 4 and 2. Month 5, with CSJKNEM05=N, turns off the deduction from
            // contributions.
            Assert.Equal("1 1 4 2 1", string.Join(" ", kedv.Take(5).Select(k => k.KedvMegosztasMod)));
            Assert.Equal(new decimal[] { 0, 0, 10000, 5000, 0 }, kedv.Take(5).Select(k => k.KedvMegosztasErteke));
            Assert.Equal(new[] { true, false }, new[] { kedv[3].CsaladiKedvJarulekokbol, kedv[4].CsaladiKedvJarulekokbol });
            Assert.All(j2.JOGEltartottKedvezmeny, k => Assert.Equal("1 False", k.KedvMegosztasMod + " " + k.CsaladiKedvJarulekokbol));
        }

        [Fact]
        public void Atvetel2017DecemberiErtekekMindenHonapra()
        {
            Globalis.AktualisSzamfejtesiDatum = new DateTime(2018, 1, 1);
            DbfIro.Ir(dos, "VALLTB17", "VNEV,ADOSZAM,BANKSZ,ELTVALTDAT,ELTNYILDAT", "VNEV=Régi Bt.");
            // Only December values are filled in. The assertions expect December's code 2, amount
            // 7000 and "no deduction from contributions" in all twelve months.
            DbfIro.Ir(dos, "DOLGTB17", Dolgozo, "SZEMSZAM=1;VEZNEV=Kiss;UTONEV=Anna;GYERKAT01=3000;GYERKAT12=7000;CSJKNEM12=N");
            DbfIro.Ir(dos, "ELTTB17", Eltartott, "SZEMSZAM=1;VEZNEV=Kiss;UTONEV=Bence;" + Kodok);
            // Two workplaces' rows of one month: their net pay is added up.
            DbfIro.Ir(dos, "ALKTB17", Alktb, "SZEMSZAM=1;HONAP=1;EBALAP=300000;EUJARP=10;LEVONAS=10000;KIFIZ=190000", "SZEMSZAM=1;HONAP=1;EBALAP=100000;EUJARP=10;KIFIZ=66500");

            using (var f = new UgyfelekAtveteleDosbol2017Form())
                Atvetel(f, "17");

            JOGVISZONY j = Adatbazis.DB.DbForintBer.JOGVISZONY.Single();
            Assert.Equal("222222222222", string.Concat(j.JOGEltartott.OrderBy(e => e.Honap).Select(e => e.Tipus)));
            // The two January rows add up as (190000 + 10000) + 66500 = 266500.
            Assert.Equal(266500m, j.TavolletAdatok.Single().NettoBerOsszeg);
            Assert.Equal(12, j.JOGEltartottKedvezmeny.Count(k => k.KedvMegosztasMod == Allando.EltartottMegosztasMod.Osszeg2 && k.KedvMegosztasErteke == 7000 && !k.CsaladiKedvJarulekokbol));
        }

        [Fact]
        public void AtvetelElutasitva()
        {
            DbfIro.Ir(dos, "VALLTB18", "VNEV,ADOSZAM,BANKSZ,ELTVALTDAT,ELTNYILDAT", "VNEV=Minta DOS Kft.");
            using (var f = new UgyfelekAtveteleDosbol2018Form())
            {
                // A zero company id is refused by the form's check.
                Assert.Empty(Atvetel(f, "0"));
                // errorProviderAll is private to OsForm, so it is read by reflection.
                var hiba = (ErrorProvider)typeof(OsForm).GetField("errorProviderAll", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                Assert.Equal("Nem lehet nulla!", hiba.GetError(f.Controls.Find("TesztUjVAzonTextBox", true)[0]));
                // Without the employee table nothing is created.
                Assert.StartsWith("Az átvétel nem sikerült", Atvetel(f, "5").Single());
            }
            Adatbazis.DB.SaveDB();
            // Neither attempt may leave a company behind after saving.
            Assert.Empty(Adatbazis.DB.DbForintBer.VALLAL);
        }
    }
}
