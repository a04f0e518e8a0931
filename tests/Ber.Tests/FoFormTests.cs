/*
 * Checks that the main window lists every person of the company with name, tax id and date
 * columns. Also checks that a fresh data folder receives each of the four code lists exactly once,
 * including after the database is opened again.
 */
using System.Linq;
using System.Windows.Forms;
using Ber;
using Xunit;

namespace Ber.Tests
{
    public class FoFormTests : TesztAdatMappa
    {
        [Fact]
        public void FoablakListazzaAVallalatJogviszonyait()
        {
            JOGVISZONY j = Alapadatok();
            var sz2 = new SZEMELY { VEZNEV = "Nagy", UTONEV = "Béla" };
            j.SZEMELY.VALLAL.SZEMELY.Add(sz2);
            // The second person is saved before the form is built, so its list is expected to hold
            // both people in this order.
            Adatbazis.DB.SaveDB();
            Adatbazis.DB.Megnyit();

            using (var f = new FoForm())
            {
                var sorok = f.Sorok.Cast<ListViewItem>().ToList();
                Assert.Equal(2, sorok.Count);
                Assert.Equal("Kiss Anna", sorok[0].SubItems[0].Text);
                Assert.Equal("8412345678", sorok[0].SubItems[1].Text);
                // Column 3 holds the relation's start date in the year.month.day form with dots.
                Assert.Equal("2018.01.01", sorok[0].SubItems[3].Text);
                Assert.Equal("Nagy Béla", sorok[1].SubItems[0].Text);
            }
        }

        private static int[] Kodlistak()
        {
            var db = Adatbazis.DB.DbForintBer;
            // The four counts come in the same order as the CSV sources in the test below, so the
            // two arrays can be compared directly.
            return new[] { db.POTLEK.Count(), db.EGYEBJUT.Count(), db.Levonas.Count(), db.NemRend.Count() };
        }

        [Fact]
        public void UjAdatMappaAKodlistakatEgyszerKapjaMeg()
        {
            int[] fajlokbol = { CSVReader.Potlekok.Count(), CSVReader.EgyebJuttatasok.Count(), CSVReader.Levonasok.Count(), CSVReader.NemRendszeresJovedelmek.Count() };
            // Every CSV source must be non-empty, otherwise matching counts would prove nothing.
            Assert.DoesNotContain(0, fajlokbol);
            Assert.Equal(fajlokbol, Kodlistak());
            Assert.Equal("Bérelőleg", Adatbazis.DB.DbForintBer.Levonas.Single(l => l.LEVAZON == 1).LEVNEV);

            // Opening the database a second time must not load the code lists again, so the counts
            // stay the same.
            Adatbazis.DB.Megnyit();
            Assert.Equal(fajlokbol, Kodlistak());
        }
    }
}
