/*
 * Creates and calculates an employee's monthly payroll. AktualisSzamfejtes finds the current
 * payroll of an employment's month, or builds one from the employment's and person's settings; it
 * then takes over the month's wage advances, saves, runs Szamol and saves again. Szamol first
 * empties the outputs that only some rules write. It then works in a fixed order: pay for the time
 * worked, other benefits and their EKHO, deductions, the payroll's EKHO, employee contributions,
 * employer taxes, personal income tax with the family allowance, and the payable amount. Each step
 * reads the figures that earlier steps stored in szDB. The private SZOCHO allowance helpers write
 * their own amount, base and the allowance's dates only when they apply.
 */
using System;
using System.Linq;
using ClassExtensions;

namespace Ber
{
    /// <summary>The month's payroll of an employee: its creation and the calculation in the order the data needs.</summary>
    public partial class SzamfejtesAlkalmazott : Szamfejtes
    {
        /// <summary>
        /// The base constructor takes the month and period from sz and loads the person's current
        /// payrolls of the year.
        /// </summary>
        public SzamfejtesAlkalmazott(SZAMFEJT sz) : base(sz)
        {
        }

        /// <summary>
        /// The employment's current monthly payroll (with hokozi, its mid-month wage advance) for the
        /// month of honapEleje. When there is none it is created with the employment's and person's
        /// settings, the month's wage advances are taken over, it is calculated and saved. Null when
        /// the employment does not run that month.
        /// </summary>
        public static SZAMFEJT AktualisSzamfejtes(JOGVISZONY j, DateTime honapEleje, bool hokozi = false)
        {
            // Only a current (AKTUALIS) payroll of the same kind matches. A mid-month advance and
            // the monthly payroll of the same month are separate records, and the year is taken
            // from the period start.
            SZAMFEJT sz = j.SZAMFEJT.FirstOrDefault(s => s.AKTUALIS == true && s.HOKOZI == hokozi && s.IDOSZAK == honapEleje.Month && s.SzamfejtesKezdet.Year == honapEleje.Year);
            if (sz != null)
                return sz;
            // The first of the month plus one month, less one day, is the month's last day; for a
            // 31-day month that is the 31st.
            DateTime honapVege = honapEleje.AddMonths(1).AddDays(-1);
            // Kesobbi and Korabbi fix the period from the month's bounds and the entry and exit
            // dates, and a missing date does not cut the period. Only an advance gets the
            // deduction type last chosen in the user settings. The other fields are read from the
            // employment and person at creation and kept in the payroll.
            sz = new SZAMFEJT
            {
                AKTUALIS = true, HOKOZI = hokozi, IDOSZAK = honapEleje.Month,
                BerelolegLevonasAzonosito = hokozi ? Properties.Settings.Default.UtolsoBerelolegLevonasJogcimAzon : (int?)null,
                NevTitulus = j.SZEMELY.TITULUS, NevVezeteknev = j.SZEMELY.VEZNEV, NevUtonev = j.SZEMELY.UTONEV,
                SzamfejtesKezdet = Segedeszkoz.Kesobbi(honapEleje, j.BELEPES ?? honapEleje), SzamfejtesVeg = Segedeszkoz.Korabbi(honapVege, j.KILEPES ?? honapVege),
                Belepes = j.BELEPES ?? honapEleje, Kilepes = j.KILEPES, SzuletesiIdo = j.SZEMELY.SZULIDO ?? DateTime.MinValue,
                FOGJEL = j.FoglalkozasJellege, FOGMOD = j.FOGMOD, HaviBer = j.HAVIBER ?? 0, HetiMunkaido = j.HETIMIDO,
                MinimumJarulekAlapTagSzocho = j.MinimumJarulekAlapTagSzocho, FEORSzam = j.FEORSZAM ?? "", FEORSzamRegi = j.FEORREGI ?? "",
                IskolaszovetkezetiTag = j.ISKSZOVTAG == true, EgyhaziSzemely = j.EGYHAZISZEM == true, HallgatoiMunkaszerzodes = j.HallgatoiMunkaszerzodes,
                NincsSzochoEsEgyeniJarulek = j.NincsSzochoEsEgyeniJarulek, FejlesztoFoglalkoztatas = j.FejlesztoFoglalkoztatas,
                NyugdijasSzovetkezetTag = j.NyugdijasSzovetkezetTag, MasikTagallambanBiztositott = j.MasikTagallambanBiztositott,
                KulfoldonDolgozik = j.KULFDOLG == true, KulfoldonDolgozikKezdet = j.KULFDOLGTOL, KulfoldonDolgozikVeg = j.KULFDOLGIG,
                EKHOSzerintAdozik = j.EKHOValasztasa == true, EKHOHivatasosSportolo = j.EKHOHivatasosSportolo, NemEKHOSzerintAdozoOsszeg = j.NemEKHOSzerintAdozoOsszeg,
                EKHOFelsoHatara = 60000000,
                Alatt25PalyakezdoKedv = j.Alatt25PalyakezdoKedv == true, Alatt25PalyakezdoKedvDatumtol = j.Alatt25PalyakezdoKedvDatumtol,
                TartosAllaskeresoKedv = j.TartosAllaskeresoKedv == true, TartosAllaskeresoKedvDatumtol = j.TartosAllaskeresoKedvDatumtol,
                GyedetKovetoKedv = j.GyedetKovetoKedv == true, GyedetKovetoKedvDatumtol = j.GyedetKovetoKedvDatumtol, GyedetKovetoKedvDatumig = j.GyedetKovetoKedvDatumig,
                GyedetKoveto3GYKedv = j.GyedetKoveto3GYKedv == true, GyedetKoveto3GYKedvDatumtol = j.GyedetKoveto3GYKedvDatumtol, GyedetKoveto3GYKedvDatumig = j.GyedetKoveto3GYKedvDatumig,
                SzabadValZonaKedv = j.SzabadValZonaKedv == true, SzabadValZonaKedvDatumtol = j.SzabadValZonaKedvDatumtol,
                KutatokUtaniKedv = j.KutatokUtaniKedv == true, KutatokUtaniKedvDatumtol = j.KutatokUtaniKedvDatumtol,
                DoktorjeloltUtaniKedv = j.DoktorjeloltUtaniKedv == true, DoktorjeloltUtaniKedvDatumtol = j.DoktorjeloltUtaniKedvDatumtol,
                UtolsoMunkanap = j.UTMUNKNAP, AlkMinNyugdijKod = j.SZEMELY.NYUGDKOD, EgyszKotelezoenFizBer = j.EgyszKotelezoenFizBer, EKHOsKozteherTeljesites = j.EKHOsKozteherTeljesites,
                JarHazasKedvezmeny = j.JarHazasKedvezmeny, HazasKedvKezdete = j.HazasKedvKezdete, HazasKedvVege = j.HazasKedvVege, HazasKedvMaxOsszeg = j.HazasKedvMaxOsszeg,
                ReszmunkaidosKedv = j.RESZMUNKKEDV == true, ReszmunkaidosKedvDatumtol = j.RESZMUNKDATE, FEOR9VEletkoerAlapjanTiltas = j.FEOR9VEletkoerAlapjanTiltas == true,
            };
            // A start after the end means the employment does not run in the month. Null is
            // returned before the record is added to the employment, so nothing is saved.
            if (sz.SzamfejtesKezdet > sz.SzamfejtesVeg)
                return null;
            // The payroll joins the employment's list before the calculator is built; the
            // calculation reads the employment and person through szDB.JOGVISZONY.
            j.SZAMFEJT.Add(sz);
            var szamfejtes = new SzamfejtesAlkalmazott(sz);
            // The advances are worked in and saved first. Szamol reloads the year's payrolls
            // itself, and the second save stores its results.
            szamfejtes.BerelolegBedolgozasa();
            Adatbazis.DB.SaveDB();
            szamfejtes.Szamol();
            Adatbazis.DB.SaveDB();
            return sz;
        }

        /// <summary>Working days (Monday to Friday) from tol to ig.</summary>
        private static int Munkanapok(DateTime tol, DateTime ig)
        {
            // Counts day by day with both ends included, skipping only Saturdays and Sundays. A
            // 28-day February starting on a Thursday gives 20. An ig before tol gives 0.
            int n = 0;
            for (DateTime d = tol; d <= ig; d = d.AddDays(1))
                if (d.DayOfWeek != DayOfWeek.Saturday && d.DayOfWeek != DayOfWeek.Sunday)
                    n++;
            return n;
        }

        public override void Szamol()
        {
            // Reloaded on every run rather than kept from the constructor, so payrolls and benefit
            // items saved since then are counted.
            ElozoAdatokBetoltese();

            // Outputs written only when a rule applies start empty, so no stale value survives.
            szDB.KIVAKedvAlap = szDB.KIVAAlatt25PalyakezdoKedvOsszeg = szDB.KIVATartosAllaskereso3EvKedvOsszeg = szDB.KIVATartosAllaskereso1Ev2EvKedvOsszeg
                = szDB.KIVAGyedetKoveto3EvKedvOsszeg = szDB.KIVAGyedetKoveto1Ev2EvKedvOsszeg = szDB.KIVAGyedetKoveto3GY3EvKedvOsszeg = szDB.KIVAGyedetKoveto3GY2EvKedvOsszeg
                = szDB.KIVAAlatt25KedvOsszeg = szDB.KIVAFelett55KedvOsszeg = szDB.KIVASzakkepzNemIgenyloMunkKedvOsszeg_ = szDB.SzakkepzesiJarulekKedvAlap
                = szDB.SzakkepzesiSzabadValZonaKedvOsszeg = szDB.SzakkepzesiKutatokUtaniKedvOsszeg = szDB.MGazdasagbanFoglKedvOsszeg = szDB.SzakkepzNemIgenyloMunkKedvOsszeg
                = szDB.SzocHoAlatt25KedvOsszeg = szDB.SzocHoFelett55KedvOsszeg = szDB.Alatt25PalyakezdoKedvOsszeg = szDB.TartosAllaskeresoKedvOsszeg
                = szDB.GyedetKovetoKedvOsszeg = szDB.GyedetKoveto3GYKedvOsszeg = szDB.SzabadValZonaKedvOsszeg = szDB.KutatokUtaniKedvOsszeg
                = szDB.DoktorjeloltUtaniKedvOsszeg = szDB.ReszmunkaidosKedvOsszeg = szDB.RehabilitaciosKartyaKedvOsszeg = szDB.SzochoKedv_KozfoglalkoztatasiKedvOsszeg
                = szDB.KarrierHidKedvOsszeg = szDB.SzochoKedv000SzazAlap = szDB.SzochoKedv110SzazAlap = szDB.SzochoKedv150SzazAlap = null;
            // The dates and flags set by the allowance rules are reset as well.
            szDB.SzochoKedvDatumtol = szDB.SzochoKedvDatumig = null;
            szDB.FEOR_OK = szDB.SzakkepzettsegetNemIgenyloMunkakor = szDB.Alatt25Felett55Kedv = null;
            // Each benefit item's carried-over amount is emptied too, so the item calculation
            // below sets it afresh.
            foreach (SZEJUT e in szDB.SZEJUT)
                e.GongyolitettBerenKivuliOsszeg = null;

            // Time worked and the pay for it: the monthly pay prorated by the hours worked.
            DateTime honapEleje = Segedeszkoz.HonapEleje(honap, szamfejtesKezdet.Year);
            // Full hours of the month are the weekdays of the whole month times the daily hours
            // (weekly time / 5). For example, 22 weekdays at 40 hours a week give 176.
            decimal teljesOrak = Munkanapok(honapEleje, honapEleje.AddMonths(1).AddDays(-1)) * szDB.HetiMunkaido / 5;
            // Worked days are the weekdays of the period. The worked hours use the hand-entered
            // day count when there is one: 11 days at 40 hours a week give 88 hours.
            szDB.LedolgozottNapokSzama = Munkanapok(szamfejtesKezdet, szamfejtesVeg);
            szDB.LedolgozottOrakSzama = (szDB.KeziLedolgozottNapokSzama ?? szDB.LedolgozottNapokSzama) * szDB.HetiMunkaido / 5;
            // Pay prorated by hours: with 176 full hours, 88 worked and 300000 monthly pay,
            // AlapBer is 150000. A weekly time of 0 gives 0 full hours, and then the whole monthly
            // pay is taken instead of dividing by zero.
            szDB.AlapBer = teljesOrak == 0 ? szDB.HaviBer : (szDB.HaviBer * (szDB.KeziLedolgozottOrakSzama ?? szDB.LedolgozottOrakSzama) / teljesOrak).Kerekit();
            // OsszesBer prefers the manual base pay over AlapBer, so it is read only after AlapBer
            // is set.
            szDB.OsszesBer = OsszesBer();
            // Each irregular income item counts at its hand-entered amount when there is one. The
            // whole sum is treated as liable to both health and pension contributions.
            szDB.NemRendszeresJovedelemDija = szDB.SZNEMREND.Sum(n => n.KeziOsszeg ?? n.OSSZEG);
            szDB.NemRendszeresJovedelemDijaEgBiztJarKoteles = szDB.NemRendszeresJovedelemDija;
            szDB.NemRendszeresJovedelemDijaNyugdijJarKoteles = szDB.NemRendszeresJovedelemDija;
            TeljesReszValtasElsoIdoszakArany();

            // Other benefits, earlier items first; then the EKHO of each EKHO item.
            string hiba = "";
            // The items go through EgyebJuttatasKiszamitas one at a time, in ascending ID order.
            foreach (SZEJUT e in szDB.SZEJUT.OrderBy(e => e.ID).ToList())
                EgyebJuttatasKiszamitas(e, ref hiba);
            // Only items in the EKHO calculation mode get their own split, from the hand-entered
            // tax base when given. The income is stored as returned and the other parts are
            // rounded. The first argument is false here; it is true for the payroll's own split
            // below.
            foreach (SZEJUT e in szDB.SZEJUT.Where(e => e.SzamitasiMod == Allando.EgyebjutSzamitasiMod.Ekho5))
            {
                EKHOSzamfejtes(false, e.KeziAdoAlap ?? e.AdoAlap, out decimal j, out decimal egt, out decimal ny, out decimal szja, out decimal nyj, out decimal teb, out decimal ma);
                e.EKHOsJovedelem = j; e.EKHOEGTOsszeg = egt.Kerekit(); e.EKHONyugdijasOssszeg = ny.Kerekit(); e.EKHOSZJAMaganszemelyOszeg = szja.Kerekit();
                e.EKHONyugdijjarulekMaganszemelyOsszeg = nyj.Kerekit(); e.EKHOTermEgbiztJarulekMaganszemelyOsszeg = teb.Kerekit(); e.EKHOMunkaadoOsszeg = ma.Kerekit();
            }
            EgyebJuttatasokDija(out decimal adoAlapDij, out decimal egyeniJarKot, out decimal egyeniJarKotNemRendsz, out decimal nemAdoAlap, out decimal kifizetendoben);
            szDB.EgyebJuttatasokDijaAdoAlap = adoAlapDij;
            szDB.EgyebJuttatasokDijaAdoAlapEgyeniJarulekKoteles = egyeniJarKot;
            szDB.EgyebJuttatasokDijaKifizetendobenMegj = kifizetendoben;

            // Deductions are taken in full.
            foreach (SZLEVON l in szDB.SZLEVON)
                l.TENYLEV = l.LEVFT;
            // Both the tax-base and the non-tax-base deduction totals are taken off the payable at
            // the end.
            LevonasokDija(out decimal levonasAdoAlap, out decimal levonasNemAdoAlap);
            szDB.LevonasokDijaAdoAlap = levonasAdoAlap;

            // The payroll's EKHO income, deducted from every base below.
            {
                // The payroll-level split (first argument true) runs over the total EKHO income;
                // its parts are rounded the same way as the items' parts.
                EKHOSzamfejtes(true, OsszesEKHOsJovedelem(), out decimal j, out decimal egt, out decimal ny, out decimal szja, out decimal nyj, out decimal teb, out decimal ma);
                szDB.EKHOsJovedelem = j; szDB.EKHOEGTOsszeg = egt.Kerekit(); szDB.EKHONyugdijasOssszeg = ny.Kerekit(); szDB.EKHOSZJAMaganszemelyOszeg = szja.Kerekit();
                szDB.EKHONyugdijjarulekMaganszemelyOsszeg = nyj.Kerekit(); szDB.EKHOTermEgbiztJarulekMaganszemelyOsszeg = teb.Kerekit(); szDB.EKHOMunkaadoOsszeg = ma.Kerekit();
            }

            // Contributions of the employee (2018: pension 10 %, health 4 % + 3 %, labour market 1.5 %).
            szDB.NyugdijJarulekAlap = NyugdijjarulekAlap();
            // Each contribution is rounded when stored. The family allowance below is set against
            // these rounded amounts.
            szDB.NyugdijjJarulekOsszeg = Nyugdijjarulek(szDB.NyugdijJarulekAlap).Kerekit();
            szDB.TermEgeszsegBiztJarulekAlap = TermEgeszsegBiztJarulekAlap();
            szDB.TermEgeszsegBiztJarulekOsszeg = TermEgeszsegBiztositasiJarulek(szDB.TermEgeszsegBiztJarulekAlap).Kerekit();
            szDB.PenzbeliEgeszsegBiztJarulekAlap = PenzEgeszsegBiztJarulekAlap();
            szDB.PenzbeliEgeszsegBiztJarulekOsszeg = PenzbeliEgeszsegBiztositasiJarulek(szDB.PenzbeliEgeszsegBiztJarulekAlap).Kerekit();
            // The labour market contribution uses the cash health base: 200000 gives 3000.
            szDB.MunkaeroPiaciJarulekOsszeg = (szDB.PenzbeliEgeszsegBiztJarulekAlap * 1.5m / 100).Kerekit();
            FelszolgalasiDijJarulek(out decimal felszAlap, out decimal felszOsszeg);
            szDB.NugdijJarulekAlapFelszDij = felszAlap;
            szDB.NugdijJarulekOsszegFelszDij = felszOsszeg.Kerekit();
            szDB.TBJ56AJarulekAlap = TBJ56ABiztFogljarulekAlap();
            szDB.TBJ56AJarulekOsszeg = TBJ56ABiztKotJogvJarulek(szDB.TBJ56AJarulekAlap);

            // Employer's taxes: KIVA, or SZOCHO and the training levy.
            szDB.KIVAOsszeg = KIVASzemelyes(out decimal? kivaAlap, out decimal? kivaKedv, szDB.NyugdijJarulekAlap, szDB.TermEgeszsegBiztJarulekAlap).Kerekit();
            szDB.KIVAAlap = kivaAlap;
            szDB.KIVAKedvezmeny = kivaKedv;
            // SZOCHO returns its net and gross bases and its allowance. The training levy reads
            // both bases, so it must be calculated after this.
            szDB.SzocHoOsszeg = SzocialisHozzajarulasAdo(out decimal szochoAlap, out decimal szochoBrutto, out decimal szochoKedv).Kerekit();
            szDB.SzocHoAdoAlap = szochoAlap;
            szDB.SzocHoBruttoAdoalap = szochoBrutto;
            szDB.SzocHoKedvezmeny = szochoKedv;
            SzakkepzesiHozzajarulas();
            NemPenzbeniJutJarulek(out decimal szjaBK, out decimal eho14BK, out decimal szjaNBK, out decimal ehoNBK);
            szDB.SZJAMunkaltatoBerenKivuli = szjaBK.Kerekit();
            szDB.EHO14MunkaltatoBerenKivuli = eho14BK.Kerekit();
            szDB.SZJAMunkaltatoNemBerenKivuli = szjaNBK.Kerekit();
            szDB.EHOSZ1MunkaltatoNemBerenKivuli = ehoNBK.Kerekit();
            szDB.BerenKivuliEHOKulonbozet = BerenkKivuliEHOKulonbozet(out decimal? rekreacios);
            szDB.HatarRekreaciosEHOKulonbozetOsszeg = rekreacios.Kerekit();

            // Personal income tax: the exempt parts (foreign work, apprentice pay) are not taxed;
            // the family allowance reduces the tax, and what it leaves the contributions.
            szDB.SZJAAlap = OsszevontAdoalap();
            KulfoldiMunkaSZJAKevezmeny(szDB.SZJAAlap, out decimal? kulfoldAdokoteles, out decimal? kulfoldMentes);
            szDB.KulfoldonDolgozikAdomentesOsszeg = kulfoldMentes;
            // Unless entered by hand, an apprentice's exempt amount is the tax base capped at 24 %
            // of 138000, which is 33120. A base of 20000 gives 20000 and a base of 50000 gives
            // 33120; anyone else gets 0.
            if (!szDB.SzakmunkasTanuloAdomentesOsszegSZJAKezi)
                szDB.SzakmunkasTanuloAdomentesOsszegSZJA = SzakmunkasTanulo() ? Math.Min(szDB.SZJAAlap, (138000m * 24 / 100).Kerekit()) : 0;
            // The taxable part is floored at zero after the exemptions.
            decimal nemAdomentes = (szDB.SZJAAlap - (kulfoldMentes ?? 0) - szDB.SzakmunkasTanuloAdomentesOsszegSZJA).HaNegativLegyenNulla();
            szDB.SZJAElolegKedvezmenyElott = SZJA(nemAdomentes).Kerekit();
            // The family allowance first reduces the tax. What is left of its ceiling then goes,
            // in order, to the in-kind health, cash health and pension contributions. With a
            // ceiling of 33000 and tax of 20000, the allowance is 20000 and 13000 remains. An
            // in-kind contribution of 12000 takes 12000, a cash contribution of 5000 takes 1000,
            // and the pension contribution gets 0.
            CsaladiKedvezmenyMaximuma(out decimal csaladiMax, szDB);
            szDB.CsaladiKedvezmeny = Math.Min(csaladiMax, szDB.SZJAElolegKedvezmenyElott);
            szDB.SZJAOsszeg = szDB.SZJAElolegKedvezmenyElott - szDB.CsaladiKedvezmeny;
            decimal maradek = csaladiMax - szDB.CsaladiKedvezmeny;
            szDB.CsaladiKedvTermbenijarOsszeg = Math.Min(maradek, szDB.TermEgeszsegBiztJarulekOsszeg);
            maradek -= szDB.CsaladiKedvTermbenijarOsszeg;
            szDB.CsaladiKedvPenzbenijarOsszeg = Math.Min(maradek, szDB.PenzbeliEgeszsegBiztJarulekOsszeg);
            maradek -= szDB.CsaladiKedvPenzbenijarOsszeg;
            szDB.CsaladiKedvNyugdijjarOsszeg = Math.Min(maradek, szDB.NyugdijjJarulekOsszeg);
            szDB.EHOSZ1HallgatoiSzerzAlap = EHOSZ1HallgatoiSzerzAlap(nemAdomentes);
            szDB.EHOSZ1HallgatoiSzerzOsszeg = EHOSZ1HallgatoiSzerz(nemAdomentes).Kerekit();

            // Payable: net pay less the tax, the employee's EKHO and the deductions.
            decimal ekhoMaganszemely = szDB.EKHOEGTOsszeg + szDB.EKHONyugdijasOssszeg + szDB.EKHOSZJAMaganszemelyOszeg + szDB.EKHONyugdijjarulekMaganszemelyOsszeg + szDB.EKHOTermEgbiztJarulekMaganszemelyOsszeg
                + szDB.SZEJUT.Sum(e => (e.EKHOEGTOsszeg ?? 0) + (e.EKHONyugdijasOssszeg ?? 0) + (e.EKHOSZJAMaganszemelyOszeg ?? 0) + (e.EKHONyugdijjarulekMaganszemelyOsszeg ?? 0) + (e.EKHOTermEgbiztJarulekMaganszemelyOsszeg ?? 0));
            // The employee's EKHO parts of the payroll and of every item come off the net pay,
            // together with the tax and both deduction totals. The employer's EKHO part is not
            // subtracted.
            szDB.KifizetedoOsszeg = (OsszesNettoBer() - szDB.SZJAOsszeg - ekhoMaganszemely - levonasAdoAlap - levonasNemAdoAlap).Kerekit();
        }

        /// <summary>Training levy: 1.5 % of the SZOCHO base less its allowances (none under KIVA).</summary>
        private void SzakkepzesiHozzajarulas()
        {
            // Both allowance helpers add to kedvezmeny using the gross SZOCHO base, while the levy
            // is 1.5 % of the net base. The result is floored at 0: a base of 200000 with an
            // allowance of 1000 gives 3000 - 1000 = 2000.
            decimal? kedvezmeny = null;
            SzakkepzesiHozzajarulas_SzabadValZonaKedv(ref kedvezmeny, szDB.SzocHoBruttoAdoalap);
            SzakkepzesiHozzajarulas_KutatokUtaniKedv(ref kedvezmeny, szDB.SzocHoBruttoAdoalap);
            szDB.SzakkepzesiHozzajarulasAlap = szDB.SzocHoAdoAlap;
            szDB.SzakkepzesiHozzajarulasOsszeg = (szDB.SzocHoAdoAlap * 1.5m / 100 - (kedvezmeny ?? 0)).HaNegativLegyenNulla().Kerekit();
        }

        /// <summary>Rehabilitation card: the full rate on the gross up to twice the minimum wage (276000).</summary>
        private bool SzocHoKedv_RehabKartyaKedv(ref decimal Kedvezmeny, decimal SzocHoAdoBruttoAlap)
        {
            if (!szDB.RehabilitaciosKartyaKedv)
                return false;
            // Kedvezmeny is overwritten, not added to. A gross of 300000 is capped at 276000, and
            // 19.5 % of that is 53820. The allowance covers the whole period.
            decimal Hatar = 276000m;
            Kedvezmeny = (Math.Min(SzocHoAdoBruttoAlap, Hatar) * 19.5m / 100).Kerekit();
            szDB.RehabilitaciosKartyaKedvOsszeg = Kedvezmeny;
            szDB.SzochoKedv000SzazAlap = Math.Min(SzocHoAdoBruttoAlap, Hatar).Kerekit();
            szDB.SzochoKedvDatumtol = szamfejtesKezdet;
            szDB.SzochoKedvDatumig = szamfejtesVeg;
            return true;
        }

        /// <summary>Public works: half the rate on the tax base up to twice the minimum wage (276000).</summary>
        private bool SzocHoKedv_Kozfoglalkoztatasi(ref decimal Kedvezmeny, decimal SzocHoAdoAlap)
        {
            if (!szDB.KozfoglalkoztatasiKedv)
                return false;
            // The rate is 9.75 % on at most 276000 of the net base: 200000 gives 19500 and 300000
            // gives 26910.
            decimal Hatar = 276000m;
            Kedvezmeny = (Math.Min(SzocHoAdoAlap, Hatar) * 9.75m / 100).Kerekit();
            szDB.SzochoKedv_KozfoglalkoztatasiKedvOsszeg = Kedvezmeny;
            szDB.SzochoKedv110SzazAlap = Math.Min(SzocHoAdoAlap, Hatar).Kerekit();
            szDB.SzochoKedvDatumtol = szamfejtesKezdet;
            szDB.SzochoKedvDatumig = szamfejtesVeg;
            return true;
        }

        /// <summary>Karrier Híd: the full rate on the gross up to 100000 prorated to the hours, within its window.</summary>
        private bool SzocHoKedv_KarrierHid(ref decimal Kedvezmeny, decimal SzocHoAdoBruttoAlap)
        {
            // The allowance applies only when its window overlaps the period. A missing start
            // counts as the entry date and a missing end as the far future. A window ending
            // mid-month still overlaps, and the amount is not prorated to the window.
            if (!szDB.KarrierHidKedv || (szDB.KarrierHidKedvDatumtol ?? szDB.Belepes) > SzamfejtesVeg || (szDB.KarrierHidKedvDatumig ?? Segedeszkoz.TavoliJovo) < SzamfejtesKezdet)
                return false;
            // The cap is prorated by weekly hours, capped at 40. Twenty hours give 50000; 0 hours,
            // or more than 40, give 100000.
            decimal Hatar = 100000m * HetiMunkaidoAranyositashozMaxal() / 40;
            // A gross of 80000 with a cap of 50000 gives 9750.
            Kedvezmeny = (Math.Min(SzocHoAdoBruttoAlap, Hatar) * 19.5m / 100).Kerekit();
            szDB.KarrierHidKedvOsszeg = Kedvezmeny;
            szDB.SzochoKedv000SzazAlap = Math.Min(SzocHoAdoBruttoAlap, Hatar).Kerekit();
            szDB.SzochoKedvDatumtol = szamfejtesKezdet;
            szDB.SzochoKedvDatumig = szamfejtesVeg;
            return true;
        }
    }
}
