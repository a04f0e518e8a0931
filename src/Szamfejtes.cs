/*
 * Totals and calculates the extra-benefit items (SZEJUT rows) of the payroll held in szDB, and
 * splits EKHO income into its contribution parts. EgyebJuttatasKiszamitas sets each item's amount,
 * tax base and exempt part from its calculation mode, and writes them back onto the item.
 * EgyebJuttatasokDija then sums those stored values per mode. EKHOSzamfejtes and
 * EgyebjutEKHOHaterEllenorzes check EKHO income against a ceiling. Both add up what earlier
 * payrolls of the same person in month honap already hold, plus HozottEKHO. Nyugdijas, as used by
 * EKHOSzamfejtes, and HivatasossportolokentAdozik pick which contribution lines are filled.
 */
using System;
using System.Linq;
using ClassExtensions;

namespace Ber
{
    public abstract partial class Szamfejtes
    {
        /// <summary>
        /// Sums the stored items of szDB, so EgyebJuttatasKiszamitas must already have run for
        /// them. In the first four sums a manual tax base (KeziAdoAlap) wins over AdoAlap. An empty
        /// selection gives 0 through the ?? 0.
        /// </summary>
        protected void EgyebJuttatasokDija(out decimal AdoAlapDij, out decimal AdoAlapDijEgyeniJarKot,
            out decimal AdoAlapDijEgyeniJarKotNemRendszeres, out decimal NemAdoAlapDij, out decimal KifizetendibenMegjeleno)
        {
            AdoAlapDij = szDB.SZEJUT.Where(e => e.SzamitasiMod == Allando.EgyebjutSzamitasiMod.Osszevon1).Sum(e => e.KeziAdoAlap ?? (decimal?)e.AdoAlap) ?? 0;
            // Same as the total above, restricted to items flagged EgyeniJarulekKoteles. The next
            // line further restricts to non-regular (Rendszeres == false) items.
            AdoAlapDijEgyeniJarKot = szDB.SZEJUT.Where(e => e.SzamitasiMod == Allando.EgyebjutSzamitasiMod.Osszevon1 && e.EgyeniJarulekKoteles).Sum(e => e.KeziAdoAlap ?? (decimal?)e.AdoAlap) ?? 0;
            AdoAlapDijEgyeniJarKotNemRendszeres = szDB.SZEJUT.Where(e => e.SzamitasiMod == Allando.EgyebjutSzamitasiMod.Osszevon1 && e.EgyeniJarulekKoteles == true && e.Rendszeres == false).Sum(e => e.KeziAdoAlap ?? (decimal?)e.AdoAlap) ?? 0;
            // The non-taxed part is each item's stored amount minus its effective tax base. For
            // example, OSSZEG 100000 with KeziAdoAlap 70000 adds 30000.
            NemAdoAlapDij = szDB.SZEJUT.Where(e => e.SzamitasiMod == Allando.EgyebjutSzamitasiMod.Osszevon1).Sum(e => e.OSSZEG - (e.KeziAdoAlap ?? (decimal?)e.AdoAlap)) ?? 0;
            // Unlike the sums above, this one covers six calculation modes but only items marked
            // to appear in the payable amount, and adds full amounts.
            KifizetendibenMegjeleno = szDB.SZEJUT.Where(e => (e.SzamitasiMod == Allando.EgyebjutSzamitasiMod.Osszevon1 || e.SzamitasiMod == Allando.EgyebjutSzamitasiMod.NemOsszevon2 || e.SzamitasiMod == Allando.EgyebjutSzamitasiMod.NemPenzbeni3
                || e.SzamitasiMod == Allando.EgyebjutSzamitasiMod.FelszolgalasiDij4 || e.SzamitasiMod == Allando.EgyebjutSzamitasiMod.Ekho5 || e.SzamitasiMod == Allando.EgyebjutSzamitasiMod.Adomentes6)
                && e.KifizetendoOsszegben == true).Sum(e => e.OSSZEG);
        }

        /// <summary>
        /// Every output starts at zero, so an early return leaves them all zero.
        /// </summary>
        protected void EKHOSzamfejtes(bool Jovedelemkent, decimal EKHOAlap, out decimal EKHOsJovedelem,
            out decimal EKHOEGTOsszeg, out decimal EKHONyugdijasOssszeg, out decimal EKHOSZJAMaganszemelyOszeg, out decimal EKHONyugdijjarulekMaganszemelyOsszeg,
            out decimal EKHOTermEgbiztJarulekMaganszemelyOsszeg, out decimal EKHOMunkaadoOsszeg)
        {
            EKHOsJovedelem = default(decimal);
            EKHOEGTOsszeg = default(decimal);
            EKHONyugdijasOssszeg = default(decimal);
            EKHOSZJAMaganszemelyOszeg = default(decimal);
            EKHONyugdijjarulekMaganszemelyOsszeg = default(decimal);
            EKHOTermEgbiztJarulekMaganszemelyOsszeg = default(decimal);
            EKHOMunkaadoOsszeg = default(decimal);

            // In income mode the ceiling comes from the payroll and defaults to 0 when missing.
            // Otherwise the fixed 60000000 set below replaces it and the non-EKHO deduction is
            // dropped.
            decimal EKHOHatar = szDB.EKHOFelsoHatara ?? 0m;

            var NemEKHOSzerintAdozo = szDB.NemEKHOSzerintAdozoOsszeg;
            if (Jovedelemkent)
            {
                // In income mode nothing is calculated unless the payroll is marked as taxed by
                // EKHO.
                if (!szDB.EKHOSzerintAdozik)
                {
                    return;
                }
            }
            else
            {
                NemEKHOSzerintAdozo = 0;
                EKHOHatar = 60000000;
            }

            // The save comes before the query of SZAMFEJT rows, in the same order as in
            // EgyebjutEKHOHaterEllenorzes.
            Adatbazis.DB.SaveDB(true, true, false);
            // The earlier total first takes elozoSzamfejtesekSzemely. It then adds every item of
            // the person's current, non-interim (HOKOZI false) payrolls for month honap. Unlike
            // EgyebjutEKHOHaterEllenorzes, no item is left out here.
            decimal HonapEddigiOsszegElozoSzamfejtesbenOsszesen = elozoSzamfejtesekSzemely.Sum(k => k.EKHOsJovedelem);
            var SzemelyAktualisHonapbanSzamfejtettEKHOsEGYET = Adatbazis.DB.DbForintBer.SZAMFEJT.Where(s => s.AKTUALIS == true
                && s.HOKOZI == false && s.JOGVISZONY.SZEMELYAZ == szDB.JOGVISZONY.SZEMELYAZ && s.IDOSZAK == honap);
            HonapEddigiOsszegElozoSzamfejtesbenOsszesen += SzemelyAktualisHonapbanSzamfejtettEKHOsEGYET.SelectMany(s => s.SZEJUT).Sum(k => k.EKHOsJovedelem) ?? 0m;

            // For example, base 500000 with 200000 not taxed by EKHO gives 300000; a larger
            // deduction is floored at 0.
            EKHOsJovedelem = EKHOAlap - (NemEKHOSzerintAdozo ?? 0);
            if (EKHOsJovedelem < 0)
                EKHOsJovedelem = 0;

            // HozottEKHO counts in the ceiling check and is subtracted too when trimming; the
            // trimmed income is never negative.
            if (EKHOsJovedelem + HonapEddigiOsszegElozoSzamfejtesbenOsszesen + szDB.HozottEKHO > EKHOHatar)
            {
                // Example with a ceiling of 1000000, 800000 already used and 100000 brought in: an
                // income of 300000 is cut to 100000. Outside income mode the amount is only logged
                // and kept.
                if (Jovedelemkent)
                {
                    EKHOsJovedelem = Math.Max(0, EKHOHatar - HonapEddigiOsszegElozoSzamfejtesbenOsszesen - szDB.HozottEKHO);
                }
                else
                {
                    // The third figure in the message is the ceiling minus the earlier total.
                    string msg = string.Format("Az EKHO szerint adózó egyéb juttatás átlépi a megengedett keretet! EKHO határ:{0},eddig számfejtett:{1}, maximum számfejthető:{2}", EKHOHatar, HonapEddigiOsszegElozoSzamfejtesbenOsszesen, EKHOHatar - HonapEddigiOsszegElozoSzamfejtesbenOsszesen);
                    log.Error(msg);
                }
            }

            // Exactly one of three branches fills the personal lines: EGT member, then pensioner
            // (suspension ignored), otherwise the three separate rates.
            if (szDB.EGTTag == true)
            {
                EKHOEGTOsszeg = EKHOsJovedelem * 0.095m / 1;
            }
            else if (Nyugdijas(false))
            {
                EKHONyugdijasOssszeg = EKHOsJovedelem * 0.111m / 1;
            }
            else
            {
                EKHOSZJAMaganszemelyOszeg = EKHOsJovedelem * 0.095m / 1;
                EKHONyugdijjarulekMaganszemelyOsszeg = EKHOsJovedelem * 0.039m / 1;
                EKHOTermEgbiztJarulekMaganszemelyOsszeg = EKHOsJovedelem * 0.016m / 1;
            }

            // The employer part is skipped only for professional athletes taxed by EKHO. For
            // example, 100000 income gives 19500.
            if (!HivatasossportolokentAdozik)
            {
                EKHOMunkaadoOsszeg = EKHOsJovedelem * 0.195m / 1;
            }
        }

        /// <summary>
        /// True only when the payroll is taxed by EKHO and EKHOHivatasosSportolo is true.
        /// </summary>
        public bool HivatasossportolokentAdozik
        {
            get
            {
                bool Hivatasos = false;
                if (szDB.EKHOSzerintAdozik)
                {
                    if (szDB.EKHOHivatasosSportolo == true)
                    {
                        Hivatasos = true;
                    }
                }
                return Hivatasos;
            }
        }


        /// <summary>
        /// Returns an error text when adding EKHOAlap would pass the fixed 60000000 ceiling,
        /// otherwise an empty string. The item with AktualisSZEJUTID is left out of the earlier
        /// total, so an item being edited is not counted twice. With a null id every item is
        /// counted.
        /// </summary>
        public string EgyebjutEKHOHaterEllenorzes(decimal EKHOAlap, int? AktualisSZEJUTID)
        {
            decimal EKHOFelsoHatara = 60000000;

            Adatbazis.DB.SaveDB(true, true, false);
            decimal HonapEddigiOsszegElozoSzamfejtesbenOsszesen = elozoSzamfejtesekSzemely.Sum(k => k.EKHOsJovedelem);
            var SzemelyAktualisHonapbanSzamfejtettEKHOsEGYET = Adatbazis.DB.DbForintBer.SZAMFEJT.Where(s => s.AKTUALIS == true
                && s.HOKOZI == false && s.JOGVISZONY.SZEMELYAZ == szDB.JOGVISZONY.SZEMELYAZ && s.IDOSZAK == honap);
            HonapEddigiOsszegElozoSzamfejtesbenOsszesen += SzemelyAktualisHonapbanSzamfejtettEKHOsEGYET.SelectMany(s => s.SZEJUT).Where(s => s.ID != AktualisSZEJUTID).Sum(k => k.EKHOsJovedelem) ?? 0m;

            if (EKHOAlap + HonapEddigiOsszegElozoSzamfejtesbenOsszesen + szDB.HozottEKHO > EKHOFelsoHatara)
            {
                return string.Format("Az EKHO szerint adózó egyéb juttatás átlépi a megengedett keretet! EKHO határ:{0},Számfejtett:{1}, Számfejthető:{2}", EKHOFelsoHatara, HonapEddigiOsszegElozoSzamfejtesbenOsszesen, EKHOFelsoHatara - HonapEddigiOsszegElozoSzamfejtesbenOsszesen);
            }
            else
                return "";
        }

        /// <summary>
        /// Unless FOGMOD is Nyugdijas3 the result is false. When SzuneteltetestFigyelemebeVesz is
        /// set, a suspension period overlapping the payroll period also gives false.
        /// </summary>
        public bool Nyugdijas(bool SzuneteltetestFigyelemebeVesz = false)
        {
            return Nyugdijas(szDB, SzuneteltetestFigyelemebeVesz);
        }
        static public bool Nyugdijas(SZAMFEJT sz, bool SzuneteltetestFigyelemebeVesz = false)
        {
            if (sz.FOGMOD != Allando.FoglalkoztatasModja.Nyugdijas3)
                return false;
            else if (SzuneteltetestFigyelemebeVesz && sz.NyugdijasIdoszakSzuneteltetes && Segedeszkoz.VanAtfedesazIdoszakokKozott(sz.SzamfejtesKezdet, sz.SzamfejtesVeg,
                                                                         sz.NyugdijasIdoszakSzunetKezdet, sz.NyugdijasIdoszakSzunetVeg))
                return false;
            else
                return true;
        }
    /// <summary>
    /// Null input logs and returns 0. Otherwise the manual (Kezi) values override the stored ones
    /// as starting values. The result is written back onto the item rounded, and the rounded amount
    /// is returned. JuttatottOszegHiba is only set when the paid-money cap shrinks the amount.
    /// </summary>
    public decimal EgyebJuttatasKiszamitas(SZEJUT szejut, ref string JuttatottOszegHiba)
    {
        if (szejut == null)
        {
            log.Debug("EgyebJuttatasKiszamitas hivas null EGYEBJUT-al");
            return 0;
        }

        decimal OSSZEG = szejut.KeziOsszeg ?? szejut.OSSZEG;
        decimal AdoAlap = szejut.KeziAdoAlap ?? szejut.AdoAlap;
        decimal BerenKivuliOsszeg = szejut.KeziBerenKivuliOsszeg ?? szejut.BerenKivuliOsszeg;

        if (szejut.SzamitasiMod == Allando.EgyebjutSzamitasiMod.NemPenzbeni3)
        {
            decimal HaviOsszeg = 0;
            // HaviOsszeg is the exempt part already used. Here it is cached on the item in
            // GongyolitettBerenKivuliOsszeg. The sum covers items of the same EGYEBAZ that have a
            // lower ID or an earlier period, and it is computed only while the cache is null.
            if (szejut.HaviBerenkivuli == false)
            {
                if (szejut.GongyolitettBerenKivuliOsszeg == null)
                {
                    szejut.GongyolitettBerenKivuliOsszeg = elozoEsEhaviEgyebJuttatasok.Where(e => e.EGYEBAZ == szejut.EGYEBAZ && (e.ID < szejut.ID
                            || e.SZAMFEJT.IDOSZAK < honap)).Sum(e => (decimal?)((e.KeziOsszeg ?? e.OSSZEG)
                            - (e.KeziAdoAlap ?? e.AdoAlap))) ?? 0;
                }

                HaviOsszeg = szejut.GongyolitettBerenKivuliOsszeg ?? 0;
            }
            else
            {
                // Only earlier items of this payroll count: of non-cash, SZÉP card or paid-money
                // type (the item itself is not yet used).
                var ElozoEgyebJuttatasok = szDB.SZEJUT.Where(sze => sze.ID < szejut.ID && (sze.SzamitasiMod == Allando.EgyebjutSzamitasiMod.NemPenzbeni3
                        || sze.TermeszetbeniTipus == Allando.TermeszetbeniTipus.SZEPKartya2
                        || sze.TermeszetbeniTipus == Allando.TermeszetbeniTipus.JuttatottPenzosszeg5
                        || (sze.ID < szejut.ID && (sze.SZAMFEJT.IDOSZAK < honap))));
                HaviOsszeg = ElozoEgyebJuttatasok.Sum(sze => (decimal?)((sze.KeziOsszeg ?? sze.OSSZEG) - (sze.KeziAdoAlap ?? sze.AdoAlap))) ?? 0;
            }

            // These two types never have an exempt part.
            if (szejut.TermeszetbeniTipus == Allando.TermeszetbeniTipus.EgyesMeghatarozott3 || szejut.TermeszetbeniTipus == Allando.TermeszetbeniTipus.Egyeb4)
            {
                BerenKivuliOsszeg = 0;
            }
            else
            {
                // Two limits are derived, each reduced by what was already used and floored at 0.
                // A zero limit yields to the other; otherwise the smaller wins. Example: a 50000
                // limit and 10 percent of 138000 (13800), with 5000 used, give 45000 and 8800, so
                // 8800. The result never exceeds the amount.
                decimal BerenKivulErthatoFtosszeg = Math.Max(0, (szejut.BerenKivuliErthatFT ?? 0) - HaviOsszeg);
                decimal BerenKivulErthato_Honapi_szazalekos_osszeg = Math.Max(0, 138000m * (szejut.BerenKivuliErthatSzaz ?? 0) / 100 - HaviOsszeg);
                BerenKivuliOsszeg = BerenKivulErthatoFtosszeg == 0 ? BerenKivulErthato_Honapi_szazalekos_osszeg
                    : ((BerenKivulErthato_Honapi_szazalekos_osszeg == 0 ? BerenKivulErthatoFtosszeg : Math.Min(BerenKivulErthatoFtosszeg, BerenKivulErthato_Honapi_szazalekos_osszeg)));
                if (BerenKivuliOsszeg > OSSZEG) BerenKivuliOsszeg = OSSZEG;
            }

                // Both yearly caps are scaled by NaptariNapAranyEv over the employment days. They
                // stay at full value only when an exit date exists and the exit reason is
                // Elhunyt11.
                decimal SzepMaxOsszeg = 450000;
                decimal JuttatottOsszeg = 100000;
                if (!szDB.Kilepes.HasValue || szDB.JOGVISZONY.KILEPOK.ToString() != Allando.KilepesOk.Elhunyt11)
                {
                    decimal napiAranyosSzorzo = Segedeszkoz.NaptariNapAranyEv(szDB.Belepes, szDB.Kilepes);
                    SzepMaxOsszeg = MyExtensions.Kerekit(SzepMaxOsszeg * napiAranyosSzorzo);
                    JuttatottOsszeg = MyExtensions.Kerekit(JuttatottOsszeg * napiAranyosSzorzo);
                }

                //Számítás a levonható  SZÉP Kártyás juttatásnál
                var NemPenzbeni = elozoEsEhaviEgyebJuttatasok.Where(sze => sze.SzamitasiMod == Allando.EgyebjutSzamitasiMod.NemPenzbeni3 &&
                    (sze.TermeszetbeniTipus == Allando.TermeszetbeniTipus.SZEPKartya2 || sze.TermeszetbeniTipus == Allando.TermeszetbeniTipus.JuttatottPenzosszeg5)
                    && (sze.ID < szejut.ID || sze.SZAMFEJT.IDOSZAK < honap)).ToList();

                // Used exempt total of earlier non-cash SZÉP card and paid-money items (lower ID
                // or earlier period), as amount minus tax base.
                var HonapEddigiOsszegAdomentesenOsszesen = NemPenzbeni.Sum(sze => (decimal?)((sze.KeziOsszeg ?? sze.OSSZEG) - (sze.KeziAdoAlap ?? sze.AdoAlap))) ?? 0m;

                // The remaining SZÉP allowance caps the tax-free part of a SZÉP card or paid-money
                // item. For example, a 450000 cap with 400000 used and 80000 requested gives
                // 50000; an overdrawn cap gives 0.
                if ((szejut.TermeszetbeniTipus == Allando.TermeszetbeniTipus.SZEPKartya2 || szejut.TermeszetbeniTipus == Allando.TermeszetbeniTipus.JuttatottPenzosszeg5)
                    && SzepMaxOsszeg - HonapEddigiOsszegAdomentesenOsszesen < BerenKivuliOsszeg)
                {
                    BerenKivuliOsszeg = SzepMaxOsszeg - HonapEddigiOsszegAdomentesenOsszesen;
                    BerenKivuliOsszeg = MyExtensions.HaNegativLegyenNulla(BerenKivuliOsszeg);
                }

                //Számítás a levonható Juttatott Pénzösszeg juttatásnál
                if (szejut.TermeszetbeniTipus == Allando.TermeszetbeniTipus.JuttatottPenzosszeg5)
                {
                    // Here the cap is checked against earlier full paid-money amounts, not their
                    // exempt parts. Example: cap 100000, 70000 used and 50000 requested gives
                    // 30000. Both KeziOsszeg and OSSZEG are overwritten, so later runs keep the
                    // cut amount.
                    var JuttatottPensszeg = NemPenzbeni.Where(sze => sze.TermeszetbeniTipus == Allando.TermeszetbeniTipus.JuttatottPenzosszeg5).Sum(sze => (decimal?)(sze.KeziOsszeg ?? sze.OSSZEG)) ?? 0m;

                    if (JuttatottOsszeg - JuttatottPensszeg < OSSZEG)
                    {
                        OSSZEG = JuttatottOsszeg - JuttatottPensszeg;
                        OSSZEG = MyExtensions.HaNegativLegyenNulla(OSSZEG);

                        szejut.KeziOsszeg = OSSZEG;
                        szejut.OSSZEG = OSSZEG;
                        if (BerenKivuliOsszeg > OSSZEG) BerenKivuliOsszeg = OSSZEG;

                        JuttatottOszegHiba = string.Format("Túllépte az éves keretösszeget, maximum {0} Ft számfejthető!", OSSZEG.toStringHu());
                    }
                }

            // Whatever is not exempt is taxed.
            AdoAlap = OSSZEG - BerenKivuliOsszeg;
            if (AdoAlap < 0) AdoAlap = 0;
        }
        else if (szejut.SzamitasiMod == Allando.EgyebjutSzamitasiMod.NemOsszevon2 ||
            szejut.SzamitasiMod == Allando.EgyebjutSzamitasiMod.FelszolgalasiDij4 || szejut.SzamitasiMod == Allando.EgyebjutSzamitasiMod.Ekho5)
        {
            AdoAlap = OSSZEG;
        }
        else if (szejut.SzamitasiMod == Allando.EgyebjutSzamitasiMod.Adomentes6)
        {
            AdoAlap = 0;
        }
        else if (szejut.SzamitasiMod == Allando.EgyebjutSzamitasiMod.Osszevon1)
        {
            // The EUR route recomputes the amount as ARFOLYAM times EURO and ignores the entered
            // amount. Example: rate 400 and 100 EUR give 40000. Deducting 2 days times 15 EUR
            // times 400 leaves 28000. A 20 percent deduction would leave 32000, and the larger
            // result, 32000, is taken.
            if (szejut.LevonhatoEUR != null && szejut.LevonhatoEUR > 0)
            {
                OSSZEG = (szejut.ARFOLYAM ?? 0) * (szejut.EURO ?? 0);
                decimal BruttoErtekEUR = OSSZEG;
                decimal LevonContEUR = (szejut.NAP ?? 0) * (szejut.ARFOLYAM ?? 0);
                decimal OsszegLevonasUtani = BruttoErtekEUR - (LevonContEUR
                    * (szejut.LevonhatoEUR ?? 0));
                decimal OsszegSzazalek = BruttoErtekEUR - (BruttoErtekEUR * (szejut.LevonhatoSzazalek ?? 0) / 100);
                if ((szejut.LevonhatoSzazalek ?? 0) != 0)
                    AdoAlap = Math.Max(OsszegLevonasUtani, OsszegSzazalek);
                else
                    AdoAlap = OsszegLevonasUtani;
            }
            else if (szejut.LevonhatoFT != null && szejut.LevonhatoFT > 0)
            {
                // With a percentage also set, the larger remainder is kept, that is, the smaller
                // deduction.
                decimal OsszegFT = OSSZEG - (szejut.LevonhatoFT ?? 0);
                decimal OsszegSzazalek = OSSZEG - (OSSZEG * (szejut.LevonhatoSzazalek ?? 0) / 100);
                if ((szejut.LevonhatoSzazalek ?? 0) != 0)
                    AdoAlap = Math.Max(OsszegFT, OsszegSzazalek);
                else
                    AdoAlap = OsszegFT;
            }
            else if (szejut.LevonhatoSzazalek != null && szejut.LevonhatoSzazalek > 0)
            {
                AdoAlap = OSSZEG - (OSSZEG * (szejut.LevonhatoSzazalek ?? 0) / 100);
            }
            else
            {
                // With no deduction given, only SzamfejtesEgyeb payrolls subtract the payroll's
                // OnalloTevKoltseghanyad percentage.
                if ((this) is SzamfejtesEgyeb)
                    AdoAlap = OSSZEG - OSSZEG * szejut.SZAMFEJT.OnalloTevKoltseghanyad / 100;
                else
                    AdoAlap = OSSZEG;
            }

            if (AdoAlap < 0) AdoAlap = 0;

            BerenKivuliOsszeg = 0;
        }
        else
        {
            // An unknown mode keeps the starting values, which are still rounded and stored below.
            log.DebugFormat("Nem ertelmezheto egyeb juttatas szamitasi mod:{0}", szejut.SzamitasiMod);
        }

        szejut.OSSZEG = MyExtensions.Kerekit(OSSZEG);
        szejut.AdoAlap = MyExtensions.Kerekit(AdoAlap);
        szejut.BerenKivuliOsszeg = MyExtensions.Kerekit(BerenKivuliOsszeg);

        return szejut.OSSZEG;
    }
    }
}
