/*
 * Tests the contribution certificate built from the payrolls stored for 2018, with one person who
 * has carried-in figures and one who left mid-year. The constructor saves both employments in two
 * cost centres, along with payroll rows that must be left out of the totals. The tests read the
 * report rows through the Sorok and M helpers, which are imported statically from KimutatasTests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ber;
using Xunit;
using static Ber.Tests.KimutatasTests;

namespace Ber.Tests
{
    /// <summary>
    /// The contribution certificate on stored payrolls of 2018: Kiss Anna (cost centre B,
    /// carried-in amounts for the certificate) and Nagy Béla (cost centre A, left on 15 June).
    /// </summary>
    public class RiportJarulekIgazolasTests : TesztAdatMappa
    {
        private readonly JOGVISZONY kiss, nagy;
        /// <summary>
        /// The field initializer runs before the constructor body, so this keeps the payroll date
        /// that was in effect before the test and Dispose can put it back.
        /// </summary>
        private readonly DateTime honap = Globalis.AktualisSzamfejtesiDatum;

        public RiportJarulekIgazolasTests()
        {
            // Fixes the payroll date at June 2018, which is before Nagy's 15 June leaving date.
            Globalis.AktualisSzamfejtesiDatum = new DateTime(2018, 6, 1);
            kiss = Alapadatok();
            VALLAL v = kiss.SZEMELY.VALLAL;
            var sz = new SZEMELY { VEZNEV = "Nagy", UTONEV = "Béla" };
            v.SZEMELY.Add(sz);
            nagy = new JOGVISZONY { FoglalkozasJellege = "2", KILEPES = new DateTime(2018, 6, 15), HozottElozoNyugdijJarulekAlap = 70000 };
            sz.JOGVISZONY.Add(nagy);
            var a = new KTGHELY { Kod = "A" };
            var b = new KTGHELY { Kod = "B" };
            v.KTGHELY.Add(a);
            v.KTGHELY.Add(b);
            kiss.KTGHELY1 = b;
            nagy.KTGHELY1 = a;
            // Only Kiss has the flag for carried-in figures, so Nagy's 70000 carried-in base does
            // not show in his NyugAlap.
            kiss.HozottJarulekAdatokIgazolasra = true;
            kiss.HozottElozoNyugdijJarulekAlap = 50000;
            kiss.HozottNyugdijJarulekLevont = 5000;
            // Inside the loop, honap is the month number and hides the field of the same name.
            foreach (int honap in new[] { 1, 2 })
                kiss.SZAMFEJT.Add(new SZAMFEJT { IDOSZAK = honap, AKTUALIS = true, NyugdijJarulekAlap = 300000, NugdijJarulekAlapFelszDij = 10000, NyugdijjJarulekOsszeg = 31000, MunkaeroPiaciJarulekOsszeg = 4500, EUSzolgaltatasiJarulekOsszeg = honap == 2 ? 1000 : (decimal?)null });
            // The intra-month row and the non-current row below both carry 999999, so any leak of
            // them into the totals would show at once.
            kiss.SZAMFEJT.Add(new SZAMFEJT { IDOSZAK = 2, AKTUALIS = true, HOKOZI = true, NyugdijJarulekAlap = 999999 });
            kiss.SZAMFEJT.Add(new SZAMFEJT { IDOSZAK = 1, AKTUALIS = false, NyugdijJarulekAlap = 999999 });
            nagy.SZAMFEJT.Add(new SZAMFEJT { IDOSZAK = 3, AKTUALIS = true, NyugdijJarulekAlap = 100000, EHOMunkavallalo14Alap = 20000, EHOMunkavallaloOsszeg = 2800 });
            Adatbazis.DB.SaveDB();
        }

        public override void Dispose()
        {
            Globalis.AktualisSzamfejtesiDatum = honap;
            base.Dispose();
        }

        [Fact]
        public void OsszegekHozottAdatokkalEsRejtettDobozok()
        {
            var sorok = Sorok(new JarulekIgazolas(null, Szamfejtes.Tipus.Alkalmazott));
            Assert.Equal(new[] { "Kiss Anna", "Nagy Béla" }, sorok.Select(s => M(s, "SzemelyNev")));
            object k = sorok[0], n = sorok[1];
            // 2 × (300000 + 10000) from the two current payrolls, plus the 50000 carried in, gives
            // 670000.
            Assert.Equal("670 000", M(k, "NyugAlap"));
            // 2 × 31000 plus the 5000 carried in gives 67000, and MunkaeroPiaciJar is 2 × 4500.
            Assert.Equal("67 000", M(k, "NyugJar"));
            Assert.Equal("9 000", M(k, "MunkaeroPiaciJar"));
            // Only month 2 has an EU amount; the null in month 1 adds nothing.
            Assert.Equal("1 000", M(k, "FoglEUSzolgJar"));
            Assert.Equal(false, M(k, "Box_VI_Elrejt"));
            Assert.Equal(true, M(k, "Box_VII_Elrejt"));
            // Kiss's period runs from her 2018.01.01 entry to the end of the year. Nagy's period
            // ends on his leaving date.
            Assert.Equal("2018.01.01.", M(k, "IdoszakTol"));
            Assert.Equal("2018.12.31.", M(k, "IdoszakIg"));

            Assert.Equal("100 000", M(n, "NyugAlap"));
            Assert.Equal(true, M(n, "Box_VI_Elrejt"));
            Assert.Equal(false, M(n, "Box_VII_Elrejt"));
            Assert.Equal("20 000", M(n, "EHO14SzazAlap"));
            Assert.Equal("2 800", M(n, "EHO14SzazOsszeg"));
            Assert.Equal("2018.06.15.", M(n, "IdoszakIg"));
            Assert.Equal("Minta Kft.", M(n, "Cegnev"));
        }

        [Fact]
        public void KijeloltJogviszonyokEsKoltseghelyenkentiSorrend()
        {
            // With the third argument set to true, rows come in cost-centre order, so Nagy (A)
            // comes before Kiss (B).
            Assert.Equal(new[] { "Nagy Béla|A", "Kiss Anna|B" },
                Sorok(new JarulekIgazolas(null, Szamfejtes.Tipus.Alkalmazott, true)).Select(s => M(s, "SzemelyNev") + "|" + M(s, "KoltseghelyKod")));
            // A list of JOGAZON values limits the report to those employments.
            Assert.Equal(new[] { "Kiss Anna" }, Sorok(new JarulekIgazolas(new List<int> { kiss.JOGAZON })).Select(s => M(s, "SzemelyNev")));
            // The one-argument constructor with null gives no rows for this data.
            Assert.Empty(Sorok(new JarulekIgazolas(null)));
        }
    }
}
