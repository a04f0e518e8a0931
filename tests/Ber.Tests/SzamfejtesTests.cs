/*
 * Tests the payroll calculation for an employee in March 2018. AktualisSzamfejtes creates or finds
 * the month's SZAMFEJT. The tests then change manual fields on that record and call Szamol on a
 * SzamfejtesAlkalmazott wrapped around it to recompute. Each case follows the effect of one
 * feature on the payable amount: family allowance, manual pay or hours, the long-term jobseeker
 * discount, KIVA, EKHO, non-cash benefits and pay advances. The form tests drive
 * SzamfejtesAlkalmazottForm through reflection. They read its private controls and call its
 * protected event methods as if a user had typed into them and clicked.
 */
using System;
using System.Linq;
using Ber;
using Xunit;

namespace Ber.Tests
{
    public class SzamfejtesTests : TesztAdatMappa
    {
        /// <summary>
        /// Used both as the global payroll date and as the month passed to AktualisSzamfejtes.
        /// </summary>
        private static readonly DateTime Marcius = new DateTime(2018, 3, 1);

        /// <summary>An employee of company 101 with 300000 a month, 40 hours, since 2018.01.01.</summary>
        private JOGVISZONY Alkalmazott()
        {
            Globalis.AktualisSzamfejtesiDatum = Marcius;
            JOGVISZONY j = Alapadatok();
            j.SZEMELY.SZULIDO = new DateTime(1980, 5, 5);
            j.HAVIBER = 300000;
            j.HETIMIDO = 40;
            j.FEORSZAM = "2511";
            return j;
        }

        [Fact]
        public void SimaAlkalmazottBrutotolKifizetendoig()
        {
            JOGVISZONY j = Alkalmazott();
            SZAMFEJT sz = SzamfejtesAlkalmazott.AktualisSzamfejtes(j, Marcius);

            Assert.Equal(300000m, sz.AlapBer);
            Assert.Equal(22m, sz.LedolgozottNapokSzama);
            // 22 days × 8 hours (40 weekly hours over five days) gives 176.
            Assert.Equal(176m, sz.LedolgozottOrakSzama);
            // The contributions are 10 %, 4 %, 3 % and 1.5 % of 300000, 55500 in all. The tax is
            // 15 %.
            Assert.Equal(30000m, sz.NyugdijjJarulekOsszeg);
            Assert.Equal(12000m, sz.TermEgeszsegBiztJarulekOsszeg);
            Assert.Equal(9000m, sz.PenzbeliEgeszsegBiztJarulekOsszeg);
            Assert.Equal(4500m, sz.MunkaeroPiaciJarulekOsszeg);
            Assert.Equal(45000m, sz.SZJAOsszeg);
            // 300000 - 55500 contributions - 45000 tax
            Assert.Equal(199500m, sz.KifizetedoOsszeg);
            // The employer charges are 19.5 % and 1.5 % of the gross pay.
            Assert.Equal(58500m, sz.SzocHoOsszeg);
            Assert.Equal(4500m, sz.SzakkepzesiHozzajarulasOsszeg);
            Assert.Null(sz.KIVAOsszeg);

            // Saved: after a restart the same payroll is found, not a second one.
            Adatbazis.DB.Megnyit();
            JOGVISZONY j2 = Adatbazis.DB.DbForintBer.JOGVISZONY.Single();
            Assert.Same(j2.SZAMFEJT.Single(), SzamfejtesAlkalmazott.AktualisSzamfejtes(j2, Marcius));
            Assert.Equal(199500m, j2.SZAMFEJT.Single().KifizetedoOsszeg);
        }

        [Fact]
        public void CsaladiKedvezmenyAHonapEltartottjaiSzerint()
        {
            JOGVISZONY j = Alkalmazott();
            j.JOGEltartott.Add(new JOGEltartott { Honap = 3, Tipus = "1" });
            j.JOGEltartott.Add(new JOGEltartott { Honap = 3, Tipus = Allando.EltartottTipus.NemSzamit0 });
            j.JOGEltartott.Add(new JOGEltartott { Honap = 4, Tipus = "1" });
            SZAMFEJT sz = SzamfejtesAlkalmazott.AktualisSzamfejtes(j, Marcius);
            // Only the type "1" dependant of month 3 counts. The NemSzamit0 one and the month-4
            // one do not. The 10000 allowance cuts the tax from 45000 to 35000 and raises the
            // payable by the same amount.
            Assert.Equal(10000m, sz.CsaladiKedvezmeny);
            Assert.Equal(35000m, sz.SZJAOsszeg);
            Assert.Equal(209500m, sz.KifizetedoOsszeg);
        }

        [Fact]
        public void KeziAlapberFelulirjaASzamitottat()
        {
            SZAMFEJT sz = SzamfejtesAlkalmazott.AktualisSzamfejtes(Alkalmazott(), Marcius);
            var szamfejtes = new SzamfejtesAlkalmazott(sz);
            // The wrapper holds the same SZAMFEJT, so manual fields set on sz take effect at the
            // next Szamol.
            sz.KeziAlapBer = 200000;
            szamfejtes.Szamol();
            Assert.Equal(300000m, sz.AlapBer);
            Assert.Equal(200000m, sz.OsszesBer);
            // 200000 less 18.5 % contributions (37000) and 15 % tax (30000) leaves 133000.
            Assert.Equal(133000m, sz.KifizetedoOsszeg);

            // Manual hours prorate the computed base pay: 88 of 176 hours.
            sz.KeziAlapBer = null;
            sz.KeziLedolgozottOrakSzama = 88;
            szamfejtes.Szamol();
            Assert.Equal(150000m, sz.AlapBer);
        }

        [Theory]
        [InlineData(2017, 19500)]   // second year of the window: full rate on 100000
        [InlineData(2014, null)]    // fifth year: out of the window
        public void TartosAllaskeresoSzochoKedvezmeny(int kezdoEv, int? kedvezmeny)
        {
            JOGVISZONY j = Alkalmazott();
            j.TartosAllaskeresoKedv = true;
            j.TartosAllaskeresoKedvDatumtol = new DateTime(kezdoEv, 6, 1);
            SZAMFEJT sz = SzamfejtesAlkalmazott.AktualisSzamfejtes(j, Marcius);
            Assert.Equal((decimal?)kedvezmeny, sz.TartosAllaskeresoKedvOsszeg);
            Assert.Equal(58500m - (kedvezmeny ?? 0), sz.SzocHoOsszeg);
        }

        [Fact]
        public void KIVAFizetoCegnelNincsSzochoEsSzakkepzesi()
        {
            JOGVISZONY j = Alkalmazott();
            // With AdofizetesModja "5", the expected KIVA is 39000, 13 % of 300000. The payable is
            // unchanged from the plain case.
            j.SZEMELY.VALLAL.AdofizetesModja = "5";
            SZAMFEJT sz = SzamfejtesAlkalmazott.AktualisSzamfejtes(j, Marcius);
            Assert.Equal(39000m, sz.KIVAOsszeg);
            Assert.Equal(0m, sz.SzocHoOsszeg);
            Assert.Equal(0m, sz.SzakkepzesiHozzajarulasOsszeg);
            Assert.Equal(199500m, sz.KifizetedoOsszeg);
        }

        [Fact]
        public void EKHOPlafonAlattEsFelett()
        {
            JOGVISZONY j = Alkalmazott();
            j.EKHOValasztasa = true;
            SZAMFEJT sz = SzamfejtesAlkalmazott.AktualisSzamfejtes(j, Marcius);
            // Under the ceiling the whole pay is EKHO income: 15 % employee, 19.5 % employer, no contributions.
            Assert.Equal(300000m, sz.EKHOsJovedelem);
            // 9.5 % + 3.9 % + 1.6 % of 300000 is 45000, the 15 % employee share, so the payable is
            // 300000 - 45000 = 255000.
            Assert.Equal(28500m + 11700m + 4800m, sz.EKHOSZJAMaganszemelyOszeg + sz.EKHONyugdijjarulekMaganszemelyOsszeg + sz.EKHOTermEgbiztJarulekMaganszemelyOsszeg);
            Assert.Equal(58500m, sz.EKHOMunkaadoOsszeg);
            Assert.Equal(0m, sz.NyugdijjJarulekOsszeg);
            Assert.Equal(255000m, sz.KifizetedoOsszeg);

            // Over it only what is left of the ceiling (less the carried-in EKHO) is EKHO income, never less than 0.
            var szamfejtes = new SzamfejtesAlkalmazott(sz);
            sz.EKHOFelsoHatara = 250000;
            sz.HozottEKHO = 100000;
            szamfejtes.Szamol();
            // The ceiling of 250000 less 100000 carried in leaves 150000 of EKHO income. The other
            // 150000 is taxed normally, so the pension contribution is 10 % of it, 15000.
            Assert.Equal(150000m, sz.EKHOsJovedelem);
            Assert.Equal(15000m, sz.NyugdijjJarulekOsszeg);
            // 400000 carried in is more than the ceiling, so EKHO income is held at 0 instead of
            // going negative.
            sz.HozottEKHO = 400000;
            szamfejtes.Szamol();
            Assert.Equal(0m, sz.EKHOsJovedelem);
            Assert.Equal(0m, sz.EKHOMunkaadoOsszeg);
        }

        [Fact]
        public void NemPenzbeniJuttatasAdomentesResze()
        {
            SZAMFEJT sz = SzamfejtesAlkalmazott.AktualisSzamfejtes(Alkalmazott(), Marcius);
            // Builds a non-cash benefit whose BerenKivuliErthatFT is 5000 above its amount and
            // attaches it to the payroll.
            SZEJUT Juttatas(int egyebaz, string tipus, decimal osszeg, bool havi = false)
            {
                var e = new SZEJUT { EGYEBAZ = egyebaz, SzamitasiMod = Allando.EgyebjutSzamitasiMod.NemPenzbeni3, TermeszetbeniTipus = tipus, HaviBerenkivuli = havi, OSSZEG = osszeg, BerenKivuliErthatFT = osszeg + 5000 };
                sz.SZEJUT.Add(e);
                return e;
            }
            // A monthly benefit does not count against itself; a benefit of its own kind is not capped by the SZÉP allowance used up.
            SZEJUT haviJuttatas = Juttatas(1, Allando.TermeszetbeniTipus.BerenKivuli_1, 15000, true);
            SZEJUT szep = Juttatas(2, Allando.TermeszetbeniTipus.SZEPKartya2, 450000);
            SZEJUT sajatJuttatas = Juttatas(3, Allando.TermeszetbeniTipus.BerenKivuli_1, 15000);
            Adatbazis.DB.SaveDB();
            new SzamfejtesAlkalmazott(sz).Szamol();
            Assert.Equal(new[] { 15000m, 450000m, 15000m }, new[] { haviJuttatas, szep, sajatJuttatas }.Select(e => e.BerenKivuliOsszeg));
            // All three benefits keep their full amounts as BerenKivuliOsszeg, and none adds to
            // the tax base.
            Assert.Equal(new[] { 0m, 0m, 0m }, new[] { haviJuttatas, szep, sajatJuttatas }.Select(e => e.AdoAlap));
        }

        /// <summary>
        /// Reads a private instance field by name and casts it to T. A wrong name leaves GetField
        /// with null and throws at GetValue.
        /// </summary>
        private static T Mezo<T>(object o, string nev) => (T)o.GetType().GetField(nev, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Calls a protected On… method with EventArgs.Empty, which raises the control's event as a
        /// user action would.
        /// </summary>
        private static void Esemeny(System.Windows.Forms.Control c, string nev) =>
            c.GetType().GetMethod(nev, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });

        private static void Beir(System.Windows.Forms.Control c, string szoveg)
        {
            // Validation runs after the text is set, so the control takes in the typed value.
            c.Text = szoveg;
            Esemeny(c, "OnValidated");
        }

        [Fact]
        public void UrlapKeziBerKifizetendoKeresesEsMegse()
        {
            SZAMFEJT sz = SzamfejtesAlkalmazott.AktualisSzamfejtes(Alkalmazott(), Marcius);
            using (var f = new SzamfejtesAlkalmazottForm(new SzamfejtesAlkalmazott(sz), false))
            {
                var kifizetendo = Mezo<Ber.CustomControls.CalcBox>(f, "kifizetendoTextBox");
                Assert.Equal(199500m, kifizetendo.ValueDecimal);

                // A manual base pay recalculates the payable.
                var alapber = Mezo<Ber.CustomControls.CalcBox>(f, "LedolgozotIdoreCalcBox");
                // The base-pay box is switched to manual mode before the value is typed in.
                alapber.KeziMod = true;
                Beir(alapber, "200000");
                Assert.Equal(133000m, kifizetendo.ValueDecimal);

                // A typed payable finds the base pay that gives it.
                Beir(kifizetendo, "166250");
                Assert.Equal(250000m, sz.KeziAlapBer);
                Assert.Equal(166250m, sz.KifizetedoOsszeg);

                // Mégse puts back the saved figures.
                Esemeny(Mezo<System.Windows.Forms.Button>(f, "MegseButton"), "OnClick");
                Assert.Null(sz.KeziAlapBer);
                Assert.Equal(199500m, sz.KifizetedoOsszeg);
            }
        }

        [Fact]
        public void BerelolegetAHaviSzamfejtesLevonja()
        {
            JOGVISZONY j = Alkalmazott();
            // The third argument true creates an advance payroll for the same month.
            SZAMFEJT eloleg = SzamfejtesAlkalmazott.AktualisSzamfejtes(j, Marcius, true);
            using (var f = new SzamfejtesAlkalmazottForm(new SzamfejtesAlkalmazott(eloleg), false))
            {
                Beir(Mezo<Ber.CustomControls.CalcBox>(f, "kifizetendoTextBox"), "50000");
                var tipus = Mezo<Ber.CustomControls.ListaUserControl>(f, "berElolegLevonasJogcimListaControl");
                // The deduction reason chosen here comes back later as the deduction's LEVAZON of
                // 2.
                tipus.KivalasztottAzon = "2";
                Esemeny(tipus, "OnValidated");
                Esemeny(Mezo<System.Windows.Forms.Button>(f, "RendbenButton"), "OnClick");
            }
            Assert.Equal(50000m, eloleg.KifizetedoOsszeg);

            // The regular payroll made after the advance takes it over as a deduction: 199500 -
            // 50000 = 149500.
            SZAMFEJT sz = SzamfejtesAlkalmazott.AktualisSzamfejtes(j, Marcius);
            SZLEVON l = sz.SZLEVON.Single();
            Assert.True(l.BerelolegLevonasa);
            Assert.Equal(2, l.LEVAZON);
            Assert.Equal(50000m, l.TENYLEV);
            Assert.Equal(149500m, sz.KifizetedoOsszeg);
            // Taken over once, at creation.
            SzamfejtesAlkalmazott.AktualisSzamfejtes(j, Marcius);
            Assert.Single(sz.SZLEVON);
        }
    }
}
