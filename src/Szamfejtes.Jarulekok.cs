/*
 * Computes one month's payroll figures for a pay calculation: the bases and amounts of the
 * health-insurance and pension contributions, the social contribution tax, gross and net pay, the
 * income tax base, and charges on non-cash benefits. Most bases start from OsszesBer() plus
 * amounts held on szDB. A series of status checks then sets them to zero or to a fixed amount. The
 * percentage methods (TermEgeszsegBiztositasiJarulek, PenzbeliEgeszsegBiztositasiJarulek,
 * Nyugdijjarulek, SZJA) only scale a base passed in, so the caller must compute the matching base
 * first. Static helpers turn a Tipus into its job-type list or into an SQL filter fragment.
 */
using System.Collections.Generic;
using System.Linq;
using ClassExtensions;

namespace Ber
{
    public abstract partial class Szamfejtes
    {
        /// <summary>
        /// Összes betudható levonás díja adó alaphoz hozzászámít, és nem számít hozzá
        /// </summary>
        /// <param name="AdoAlapDij"></param>
        /// <param name="NemAdoAlapDij"></param>
        protected void LevonasokDija(out decimal AdoAlapDij, out decimal NemAdoAlapDij)
        {
            // Each SZLEVON deduction goes into exactly one of the two totals, chosen by
            // AdoalapotCsokkenti. For example, a 5000 deduction that reduces the tax base and a
            // 2000 one that does not give 5000 and 2000.
            AdoAlapDij = szDB.SZLEVON.Where(l => l.AdoalapotCsokkenti).Sum(l => l.TENYLEV) ?? 0;
            NemAdoAlapDij = szDB.SZLEVON.Where(l => !l.AdoalapotCsokkenti).Sum(l => l.TENYLEV) ?? 0;
        }
        protected virtual decimal TermEgeszsegBiztositasiJarulek(decimal TermEgeszsegBiztositasiJarulekAlap)
        {
            // Returns 4 percent of the base with no rounding, so 200000 gives 8000.
            return TermEgeszsegBiztositasiJarulekAlap * 4 / 100;
        }
        protected virtual decimal PenzbeliEgeszsegBiztositasiJarulek(decimal PenzbeliEgeszsegBiztositasiJarulekAlap)
        {
            // Returns 3 percent of the base with no rounding, so 200000 gives 6000.
            return PenzbeliEgeszsegBiztositasiJarulekAlap * 3 / 100;
        }
        /// <summary>
        /// Visszaadja a természetbeni egészségbiztosítási járulék alapját: bér + betegszab. ellátás + betegszab. korrekció
        /// + nem rendszeres jövedelem + egyéb juttatás egyéni járulékköteles része - éhos jövedelem.
        /// </summary>
        protected virtual decimal TermEgeszsegBiztJarulekAlap()
        {
            // The starting base uses only the health-contribution-liable parts of non-regular
            // income and other benefits, then subtracts EKHO income.
            decimal TermEgeszsegBiztJarulekAlap = OsszesBer() + szDB.BetegSzabEllatasDija + szDB.BetegszabadsagKorrekcioPenz + szDB.NemRendszeresJovedelemDijaEgBiztJarKoteles + szDB.EgyebJuttatasokDijaAdoAlapEgyeniJarulekKoteles - szDB.EKHOsJovedelem;
            // The checks below all run in order and each one overwrites the value, so the last
            // matching check wins. For example, a church person who is not a pensioner gets
            // 138000, but FejlesztoFoglalkoztatas later resets that to 0.
            if (szDB.IskolaszovetkezetiTag)
            {
                TermEgeszsegBiztJarulekAlap = 0;
            }
            if (szDB.HallgatoiMunkaszerzodes)
            {
                TermEgeszsegBiztJarulekAlap = 0;
            }
            if (szDB.EgyhaziSzemely)
            {
                // For church persons the base no longer depends on pay: pensioners get 0 and
                // everyone else gets the fixed 138000.
                if (Nyugdijas())
                {
                    TermEgeszsegBiztJarulekAlap = 0;
                }
                else { TermEgeszsegBiztJarulekAlap = 138000; }
            }
            if (SzakmunkasTanulo() && szDB.SzakmTanJarulekFizMod == Allando.SzakmunkasTanJarulekFiz.NemBiztositott3)
            {
                TermEgeszsegBiztJarulekAlap = 0;
            }
            if (TBJ56ASzerint())
            {
                TermEgeszsegBiztJarulekAlap = 0;
            }
            if (KulfoldiSZOCHOMentes())
            {
                TermEgeszsegBiztJarulekAlap = 0;
            }
            // This check applies only when the runtime object is a SzamfejtesAlkalmazott. Other
            // calculation classes keep their base even when the flag is set.
            if (szDB.NincsSzochoEsEgyeniJarulek == true && this is SzamfejtesAlkalmazott)
            {
                TermEgeszsegBiztJarulekAlap = 0;
            }
            if (szDB.FejlesztoFoglalkoztatas == true)
            {
                TermEgeszsegBiztJarulekAlap = 0;
            }
            if (szDB.NyugdijasSzovetkezetTag == true)
            {
                TermEgeszsegBiztJarulekAlap = 0;
            }
            return TermEgeszsegBiztJarulekAlap;
        }
        /// <summary>
        /// Visszaadja a Bruttó béret a következőkből:
        /// Bér, betegszabadság ellátás és korrekció,
        /// Nem rendszeres juttatások,
        /// Kifizetendőben megjelenő egyéb juttatások
        /// </summary>
        /// <returns></returns>
        public virtual decimal OsszesBruttoBer()
        {
            // Gross pay counts all non-regular income and only the benefits shown in the payout.
            // The contribution bases count only their contribution-liable parts.
            return OsszesBer() + szDB.BetegSzabEllatasDija
                + szDB.BetegszabadsagKorrekcioPenz
                + szDB.NemRendszeresJovedelemDija
                + szDB.EgyebJuttatasokDijaKifizetendobenMegj;
        }
        /// <summary>
        /// Visszaadja a nettó bért a bruttóból a következők levonásával:
        /// Magánszemélyt terhelő járulékok
        /// Munkavállalói EHO járulék
        /// </summary>
        /// <returns></returns>
        public virtual decimal OsszesNettoBer()
        {
            // Net pay is gross pay minus the employee's own contributions and employee EHO. For
            // example, 300000 gross with 55500 of contributions and 0 EHO gives 244500.
            return OsszesBruttoBer() - MaganszemelytTerheloJarulekok()
                - szDB.EHOMunkavallaloOsszeg;
        }
        /// <summary>
        /// Visszaadja TBJ56A Biztosítottat terh.kötelező- és magán-nyugd. előtakarékoskodási tbj összegét
        /// Kerekít!
        /// </summary>
        protected virtual decimal? TBJ56ABiztKotJogvJarulek(decimal? AdoAlap)
        {
            decimal? retval = null;
            // Returns null rather than 0 when TBJ56ASzerint() is false, so callers can tell "not
            // applicable" from a zero amount. A null AdoAlap counts as 0. For example, 100000
            // gives 1850 before Kerekit rounds it.
            if (TBJ56ASzerint())
            {
                retval = ((AdoAlap ?? 0) * 1.85M / 100).Kerekit();
            }
            return retval;
        }
        /// <summary>
        /// Visszaadja a Szociális hozzájárulási adó összegét.
        /// Ha egyháziszemély , akkor garatált bér kell ami hh=30Nap
        /// </summary>
        /// <param name="SzocHoBruttoAdoalap">Szociális hozzájárulási adó alapjaba beeső bruttó költségek</param>
        /// <returns>SZOCHO adott hóra</returns>
        protected virtual decimal SzocialisHozzajarulasAdo(out decimal SzocHoAdoAlap, out decimal SzocHoBruttoAdoalap, out decimal SzocHoKedvezmeny)
        {
            // The out values are set first so that each early return below yields zero for all of
            // them.
            SzocHoBruttoAdoalap = 0;
            SzocHoAdoAlap = 0;
            SzocHoKedvezmeny = 0;
            decimal retval = 0;
            // Each of these three exemptions ends the method with 0 tax and a 0 base.
            if (KIVASzerintAdozik()) { return retval; }
            if (KulfoldiSZOCHOMentes()) { return retval; }
            if (szDB.HallgatoiMunkaszerzodes) { return retval; }
            // Unlike the other bases, SZOCHO-liable non-regular income and benefits are summed
            // here directly from SZNEMREND and SZEJUT. Manual amounts (KeziOsszeg, KeziAdoAlap)
            // take precedence over the calculated ones when they are set.
            decimal nemRendszeresJovedelem = szDB.SZNEMREND.Where(n => n.SzocHoKoteles).Sum(n => n.KeziOsszeg ?? n.OSSZEG);
            decimal egHoAdoj = szDB.SZEJUT.Where(n => n.SzocialisHozAdoKoteles).Sum(n => n.KeziAdoAlap ?? n.AdoAlap);
            if (szDB.EgyhaziSzemely)
            {
                if (Nyugdijas())
                {
                    SzocHoAdoAlap = 0;
                }
                else
                {
                    SzocHoAdoAlap = 138000;
                    // When the period does not run from the 1st to the last day of the month, the
                    // fixed base is prorated over 30 days. For example, the 1st to the 15th gives
                    // 138000 / 30 * 15 = 69000.
                    if (SzamfejtesKezdet.Day != 1 || SzamfejtesVeg.Day != Segedeszkoz.HonapVege(honap).Day)
                    {
                        SzocHoAdoAlap = SzocHoAdoAlap / 30 * (SzamfejtesVeg.Day - szamfejtesKezdet.Day + 1);
                    }
                }
            }
            else
            {
                SzocHoAdoAlap = OsszesBer() + szDB.BetegSzabEllatasDija + szDB.BetegszabadsagKorrekcioPenz + nemRendszeresJovedelem + egHoAdoj - szDB.EKHOsJovedelem; ;
            }
            // Only for employees whose minimum-base setting is G or M: the base is replaced by the
            // result of Osszeg_LegalabbMinJarAlapTavolletIdoaranyos. That call gets a plafon of
            // 180500 for G or 138000 for M, and 0.1125.
            if (szDB.FOGJEL == Allando.FoglalkoztatasJellege.Alkalmazott2)
            {
                if (szDB.MinimumJarulekAlapTagSzocho == Allando.MinJarulekAlapTagSzocho.GarantaltMinimalberG || szDB.MinimumJarulekAlapTagSzocho == Allando.MinJarulekAlapTagSzocho.MinimalberM)
                {
                    decimal plafon = 180500;
                    if (szDB.MinimumJarulekAlapTagSzocho == Allando.MinJarulekAlapTagSzocho.MinimalberM)
                    {
                        plafon = 138000;
                    }
                    SzocHoAdoAlap = Osszeg_LegalabbMinJarAlapTavolletIdoaranyos(SzocHoAdoAlap, plafon, 0.1125M);
                }
            }
            // The tax is 19.5 percent of the base, not rounded, so 200000 gives 39000.
            // SzocHoBruttoAdoalap and SzocHoKedvezmeny keep their initial 0 on every path through
            // this method.
            retval = SzocHoAdoAlap * 19.5M / 100;
            return retval;
        }
        /// <summary>
        /// Visszaadja az adott hónapban betudható éhos jövedelmét összes KIFZETETT , costcehtere elszámolt jövedelemből, a személynek.
        /// Ilyen jövedelem lehet a
        /// Bér alaprésze, Béreltszab ellátási dija,Nemrendszeresjövedelme
        /// </summary>
        /// <returns>Éhos jövedelem</returns>
        protected decimal OsszesEKHOsJovedelem() { return OsszesBer() + szDB.BetegSzabEllatasDija + szDB.BetegszabadsagKorrekcioPenz + szDB.NemRendszeresJovedelemDija; }
        /// <summary>
        /// Visszaadja a jövedelem adóalapba beeső összegét
        /// </summary>
        /// <returns>Adóalap</returns>
        protected virtual decimal OsszevontAdoalap()
        {
            // Adds the TB benefits' SZJA base and subtracts the tax-base-reducing deductions and
            // EKHO income. Nothing clamps the result, so it can be negative.
            return
                OsszesBer()
                + szDB.BetegSzabEllatasDija
                + szDB.BetegszabadsagKorrekcioPenz
                + szDB.NemRendszeresJovedelemDija
                + szDB.EgyebJuttatasokDijaAdoAlap
                - szDB.LevonasokDijaAdoAlap
                - szDB.EKHOsJovedelem
                + TBEllatasokSZJAAlap();
        }
        /// <summary>
        /// Ha a külföldi munkavégzés ezen a hónapon belül kezdődött vagy végződött, akkor az adóköteles összeg
        /// a jogviszonyban megadott, a többi adómentes; ha az egész hónapot lefedi, az egész adómentes.
        /// Null-t ad vissza ha nincs
        /// </summary>
        /// <param name="AdoAlap"></param>
        /// <param name="KulfoldonDolgozikAdokotelesOsszeg"></param>
        /// <param name="KulfoldonDolgozikAdomentesOsszeg"></param>
        protected void KulfoldiMunkaSZJAKevezmeny(decimal AdoAlap,out decimal? KulfoldonDolgozikAdokotelesOsszeg,out decimal? KulfoldonDolgozikAdomentesOsszeg)
        {
            // There are three outcomes. Both values are null when the person is not working abroad
            // or the periods do not overlap. A split applies when the abroad period starts or ends
            // inside this pay period. Everything is exempt when the abroad period spans the whole
            // pay period.
            if(szDB.KulfoldonDolgozik && Segedeszkoz.VanAtfedesazIdoszakokKozott(szamfejtesKezdet,SzamfejtesVeg,szDB.KulfoldonDolgozikKezdet,szDB.KulfoldonDolgozikVeg ))
            {
                if(szDB.KulfoldonDolgozikKezdet.In(SzamfejtesKezdet,SzamfejtesVeg) || szDB.KulfoldonDolgozikVeg.In(SzamfejtesKezdet,SzamfejtesVeg))
                {
                    // The exempt part is whatever exceeds the configured taxable amount, floored
                    // at 0. The taxable part is not capped at AdoAlap. For example, AdoAlap 300000
                    // with 120000 configured gives 180000 exempt and 120000 taxable; 400000
                    // configured gives 0 exempt and 400000 taxable.
                    KulfoldonDolgozikAdomentesOsszeg = AdoAlap - (szDB.KulfoldonDolgozikAdokotelesOsszeg??0);
                    if (KulfoldonDolgozikAdomentesOsszeg < 0)
                    {
                        KulfoldonDolgozikAdomentesOsszeg = 0;
                    }
                    KulfoldonDolgozikAdokotelesOsszeg = szDB.KulfoldonDolgozikAdokotelesOsszeg??0;
                    return;
                }
                else
                {
                    // Reaching here means the periods overlap but neither endpoint of the abroad
                    // period falls inside the pay period, so the abroad period covers it entirely.
                    KulfoldonDolgozikAdomentesOsszeg = AdoAlap;
                    KulfoldonDolgozikAdokotelesOsszeg = 0;
                    return;
                }
            }
            KulfoldonDolgozikAdokotelesOsszeg = null;
            KulfoldonDolgozikAdomentesOsszeg=null;
        }
        /// <summary>
        /// Visszaéter az adóalap 15%-val
        /// </summary>
        /// <param name="Alap"></param>
        protected decimal SZJA(decimal Alap)
        {
            // Returns 15 percent of the base, not rounded, so 100000 gives 15000.
            return Alap * 0.15M;
        }
        ///<summary>
        /// Visszatér a kiszámolt nyugdíjjárulék alapjával.
        /// Iskolaszövetkezeti Tag esetén nincs nyugdíj
        /// hallgatói munkaszerződés esetén nincs nyugdíj
        /// ráadásul beszámitódik az éhos jövedelem levonása
        ///</summary>
        protected virtual decimal NyugdijjarulekAlap()
        {
            // The pension base follows the same overwrite-in-order checks as
            // TermEgeszsegBiztJarulekAlap, with three differences. It adds
            // TBEllatasokNyugdijJarulekAlap(). It uses the pension-liable part of non-regular
            // income. FejlesztoFoglalkoztatas zeroes it only for pensioners.
            decimal retval = OsszesBer() + szDB.BetegSzabEllatasDija + szDB.BetegszabadsagKorrekcioPenz
                + szDB.NemRendszeresJovedelemDijaNyugdijJarKoteles
                + szDB.EgyebJuttatasokDijaAdoAlapEgyeniJarulekKoteles - szDB.EKHOsJovedelem
                + TBEllatasokNyugdijJarulekAlap();
            if (szDB.IskolaszovetkezetiTag)
            {
                retval = 0;
            }
            if (szDB.HallgatoiMunkaszerzodes)
            {
                retval = 0;
            }
            if (szDB.EgyhaziSzemely)
            {
                if (Nyugdijas())
                {
                    retval = 0;
                }
                else
                {
                    retval = 138000;
                }
            }
            if (SzakmunkasTanulo() && szDB.SzakmTanJarulekFizMod == Allando.SzakmunkasTanJarulekFiz.NemBiztositott3)
            {
                retval = 0;
            }
            if (TBJ56ASzerint())
            {
                retval = 0;
            }
            if (KulfoldiSZOCHOMentes())
            {
                retval = 0;
            }
            if (szDB.NincsSzochoEsEgyeniJarulek == true && this is SzamfejtesAlkalmazott)
            {
                retval = 0;
            }
            // Developmental employment removes the pension base only together with Nyugdijas(),
            // whereas both health bases drop it unconditionally.
            if (szDB.FejlesztoFoglalkoztatas == true && Nyugdijas())
            {
                retval = 0;
            }
            if (szDB.NyugdijasSzovetkezetTag == true)
            {
                retval = 0;
            }
            return retval;
        }
        /// <summary>
        /// Nem pénzbeni juttatások után tudunk számolásokat végezni muknavállaloi és munkaltatói tbj-ra
        /// </summary>
        protected void NemPenzbeniJutJarulek(out decimal SZJAMunkaltatoBerenKivuli, out decimal EHO14MunkaltatoBerenKivuli, out decimal SZJAMunkaltatoNemBerenKivuli, out decimal EHOSZ1MunkaltatoNemBerenKivuli)
        {
            SZJAMunkaltatoBerenKivuli = 0;
            EHO14MunkaltatoBerenKivuli = 0;
            SZJAMunkaltatoNemBerenKivuli = 0;
            EHOSZ1MunkaltatoNemBerenKivuli = 0;
            // Only NemPenzbeni3 benefits count. Each amount is grossed up by 118 percent and then
            // charged 15, 14 or 19.5 percent into four running totals. For example, 10000
            // beyond-wage becomes 11800, which gives 1770 SZJA and 1652 EHO.
            foreach (SZEJUT ej in szDB.SZEJUT.Where(e => e.SzamitasiMod == Allando.EgyebjutSzamitasiMod.NemPenzbeni3))
            {
                // A manually entered beyond-wage amount takes precedence over the calculated one.
                decimal osszeg = ej.KeziBerenKivuliOsszeg ?? ej.BerenKivuliOsszeg;
                decimal SZOCHOPlafon = 118;
                if (ej.TermeszetbeniTipus == Allando.TermeszetbeniTipus.Egyeb4)//Egyeb szochó plafonon belülinél
                {
                    SZOCHOPlafon = 118;
                }
                SZJAMunkaltatoBerenKivuli += osszeg * SZOCHOPlafon / 100 * 15 / 100;
                EHO14MunkaltatoBerenKivuli += osszeg * SZOCHOPlafon / 100 * 14 / 100;
                //Nem beren kiviili
                decimal Nemosszeg = ej.KeziAdoAlap ?? ej.AdoAlap;
                SZJAMunkaltatoNemBerenKivuli += Nemosszeg * SZOCHOPlafon / 100 * 15 / 100;
                EHOSZ1MunkaltatoNemBerenKivuli += Nemosszeg * SZOCHOPlafon / 100 * 19.5M / 100;

            }
        }
        /// <summary>
        /// Visszaadja a berenen kívüli EHO különbözetösszegét
        /// </summary>
        protected decimal BerenkKivuliEHOKulonbozet(out decimal? HatarRekreaciosEHOKulonbozetOsszeg)
        {
            decimal retval = 0;
            HatarRekreaciosEHOKulonbozetOsszeg = null;
            // The difference is computed only in the pay period that contains the exit date, and
            // not when the exit reason is Elhunyt11. Otherwise it returns 0 with a null out value.
            // The amounts come from elozoEsEhaviEgyebJuttatasok rather than szDB.SZEJUT.
            if ((szDB.Kilepes !=null && szDB.JOGVISZONY.KILEPOK?.ToString() != Allando.KilepesOk.Elhunyt11 && szDB.Kilepes.Value.In(SzamfejtesKezdet,SzamfejtesVeg) )==false)
            {
                return retval;
            }
            // Beyond-wage and SZEP card benefits form one group with its own limit. Paid money
            // amounts (JuttatottPenzosszeg5) are summed separately below.
            decimal BerekKiviliEllatasokAlkalmazottonTuliEx= elozoEsEhaviEgyebJuttatasok.Where(ej => ej.SzamitasiMod == Allando.EgyebjutSzamitasiMod.NemPenzbeni3
                && (ej.TermeszetbeniTipus == Allando.TermeszetbeniTipus.BerenKivuli_1 || ej.TermeszetbeniTipus == Allando.TermeszetbeniTipus.SZEPKartya2)).Sum(ej=>ej.KeziBerenKivuliOsszeg??ej.BerenKivuliOsszeg);
            decimal BeerenKiviliEgyebAlkTuliEx = elozoEsEhaviEgyebJuttatasok.Where(ej => ej.SzamitasiMod == Allando.EgyebjutSzamitasiMod.NemPenzbeni3
                                           && (ej.TermeszetbeniTipus == Allando.TermeszetbeniTipus.JuttatottPenzosszeg5)).Sum(ej => ej.KeziBerenKivuliOsszeg ?? ej.BerenKivuliOsszeg);
            // The 450000 limit is scaled by the factor NaptariNapAranyEv returns for the entry and
            // exit dates.
            decimal BerenKivuliEllatasokAlkalmazottonTuliLevon= Segedeszkoz.NaptariNapAranyEv(szDB.Belepes, szDB.Kilepes) * 450000; // 2017 tol
            // The excess is grossed up by 118 percent and taxed at 55 percent. For example, an
            // excess of 10000 gives 10000 * 1.18 * 0.55 = 6490. Below the limit it is zero.
            decimal AdoKotelesEHOAlap = ((BerekKiviliEllatasokAlkalmazottonTuliEx- BerenKivuliEllatasokAlkalmazottonTuliLevon) * 118 / 100 * 55 / 100).HaNegativLegyenNulla();//Berenkiviliellatas
            // The paid-money excess over its prorated 100000 limit; clamped so it cannot go negative.
            HatarRekreaciosEHOKulonbozetOsszeg = ((BeerenKiviliEgyebAlkTuliEx - Segedeszkoz.NaptariNapAranyEv(szDB.Belepes, szDB.Kilepes) * 100000) * 118 / 100 * 55 / 100).HaNegativLegyenNulla();
            // Both excess charges are added and rounded with Kerekit(0). A zero paid-money excess
            // is then reported as null so callers can tell that there is none.
            retval = ((HatarRekreaciosEHOKulonbozetOsszeg??0) + AdoKotelesEHOAlap).Kerekit(0);
            if(HatarRekreaciosEHOKulonbozetOsszeg==0)
            {
                HatarRekreaciosEHOKulonbozetOsszeg = null;
            }
            return retval;
        }
        /// <summary>
        /// Visszaadja azt, hogy a juttatottOsszeg meghaladta/meghaladja e a hónapban a 100 000Ft-ot, utána kevesebbel
        /// és kiadja a tartalmazott összeget és a keretet.
        /// </summary>
        public bool JuttatottOszegTullepes(out decimal keret, out decimal  osszeg)
        {
            keret = 0;
            osszeg = 0;
            // Uses the same exit-period condition as BerenkKivuliEHOKulonbozet and leaves keret
            // and osszeg at 0 when it does not hold. The sum and limit match the paid-money part
            // there, so this returns true exactly when that excess is positive.
            if ((szDB.Kilepes != null && szDB.JOGVISZONY.KILEPOK?.ToString() != Allando.KilepesOk.Elhunyt11 && szDB.Kilepes.Value.In(SzamfejtesKezdet,SzamfejtesVeg))==false)
            {
                return false;
            }
            osszeg=elozoEsEhaviEgyebJuttatasok.Where(ej => ej.SzamitasiMod == Allando.EgyebjutSzamitasiMod.NemPenzbeni3
                       && (ej.TermeszetbeniTipus == Allando.TermeszetbeniTipus.JuttatottPenzosszeg5)).Sum(ej => ej.KeziBerenKivuliOsszeg ?? ej.BerenKivuliOsszeg);
            keret = Segedeszkoz.NaptariNapAranyEv(szDB.Belepes, szDB.Kilepes) * 100000; // >2017-től
            return osszeg > keret;
        }
        protected void FelszolgalasiDijJarulek(out decimal NugdijJarulekAlapFelszDij, out decimal NugdijJarulekOsszegFelszDij)
        {
            NugdijJarulekAlapFelszDij = 0;
            NugdijJarulekOsszegFelszDij = 0;
            // For service-charge benefits (FelszolgalasiDij4), the tax base is summed and 15
            // percent of each is added to the contribution. For example, a 20000 base adds 3000.
            foreach (SZEJUT ej in szDB.SZEJUT.Where(e => e.SzamitasiMod == Allando.EgyebjutSzamitasiMod.FelszolgalasiDij4))
            {
                decimal alap = ej.KeziAdoAlap ?? ej.AdoAlap;
                NugdijJarulekAlapFelszDij += alap;

                NugdijJarulekOsszegFelszDij += alap * 15 / 100;

            }
        }
        /// <summary>
        /// Visszatér a kiszámolt pénzbeli egészségbiztosítási járulék alapjával.
        /// Iskolaszövetkezeti Tag, hallgatói munkaszerződés, egyházi személy és nyugdíjas esetén nincs.
        /// Beszámitódik az éhos jövedelem levonása
        ///</summary>
        protected virtual decimal PenzEgeszsegBiztJarulekAlap()
        {
            // Unlike the other two bases, this one returns at the first matching check, so the
            // order does not change the result. A church person gets 0 here whether a pensioner or
            // not, and the pensioner test uses Nyugdijas(true).
            decimal retval = OsszesBer() + szDB.BetegSzabEllatasDija
                + szDB.BetegszabadsagKorrekcioPenz
                + szDB.NemRendszeresJovedelemDijaEgBiztJarKoteles
                + szDB.EgyebJuttatasokDijaAdoAlapEgyeniJarulekKoteles
                - szDB.EKHOsJovedelem;
            if (szDB.IskolaszovetkezetiTag)
            {
                retval = 0;
                return retval;
            }
            if (szDB.HallgatoiMunkaszerzodes)
            {
                retval = 0;
                return retval;
            }
            if (szDB.EgyhaziSzemely)
            {
                retval = 0;
                return retval;
            }
            if (Nyugdijas(true))
            {
                retval = 0;
                return retval;
            }
            if (SzakmunkasTanulo() && szDB.SzakmTanJarulekFizMod == Allando.SzakmunkasTanJarulekFiz.NemBiztositott3)
            {
                retval = 0;
                return retval;
            }
            if (TBJ56ASzerint())
            {
                retval = 0;
                return retval;
            }
            if (KulfoldiSZOCHOMentes())
            {
                retval = 0;
                return retval;
            }
            if (szDB.NincsSzochoEsEgyeniJarulek == true && this is SzamfejtesAlkalmazott)
            {
                retval = 0;
                return retval;
            }
            if (szDB.FejlesztoFoglalkoztatas == true)
            {
                retval = 0;
                return retval;
            }
            if (szDB.NyugdijasSzovetkezetTag == true)
            {
                retval = 0;
                return retval;
            }
            return retval;
        }
        /// <summary>
        /// Visszatér a nyugdíjjárulék összegével, ami az alap 10%-a.
        ///</summary>
        public static decimal Nyugdijjarulek(decimal NyugdijJarulekAlap)
        {
            // Returns 10 percent of the base, not rounded, so 138000 gives 13800. It is static and
            // uses no calculation state.
            return NyugdijJarulekAlap * 10 / 100;
        }
        /// <summary> Ez háttér függvény. 
        /// Beállítja, hogy a felhalmozott kedvezmény fel legyen e használva.
        /// </summary>
        public void FelhalmozottEltartottKedvezmenyFelhasznalasa(bool felhasznaljuk)
        {
            // Only stores the choice on szDB; nothing is computed here.
            szDB.FelhalmozottCsaladiEsHazasKedvIgenybeveszi = felhasznaljuk;
        }
        /// <summary>
        /// Visszadja ,hagy van e olyan évközi főlhalmozott léwzke dolog
        /// </summary>
        public bool VaneFelhalmozottEltartottKedvezmeny()
        {
            // Returns true when either carried-over allowance, dependants or married couple, is
            // positive. Zero or negative amounts count as none.
            if (szDB.ElozolegIgenybeNemVettEltartottKedv>0 || szDB.ElozolegIgenybeNemVettHazasKedv>0)
            {
                return true;
            }
            return false;
        }
        public static List<string> JellegekTipusbol(Tipus? tipus)
        {
            // A null type gives null, while a value matching none of the four branches gives a new
            // empty list.
            if (!tipus.HasValue)
            {
                return null;
            }
            List<string> jellegek = new List<string>();
            if (tipus == Szamfejtes.Tipus.Vallalkozo)
            {
                jellegek = Szamfejtes.VallakozoJellegek;
            }
            else if (tipus == Szamfejtes.Tipus.Alkalmazott)
            {
                jellegek = Szamfejtes.AlkalmazottJellegek;
            }
            else if (tipus == Szamfejtes.Tipus.Egyeb)
            {
                jellegek = Szamfejtes.EgyebJellegek;
            }
            else if (tipus == Szamfejtes.Tipus.Egyszerusitett)
            {
                jellegek = Szamfejtes.EgyszerusitettJellegek;
            }
            return jellegek;
        }
        public static string JellegekTipusbolSQL(Tipus? tipus, bool kellAND, bool jogviszonthoz)
        {
            // A null type gives an empty string, so callers can append the result unconditionally.
            // A type matching no branch still yields " ( ) ", prefixed with " AND" when kellAND is
            // set.
            string retval = "";
            if (!tipus.HasValue)
            {
                return retval;
            }
            string jellegMz = "SZAMFEJT.FOGJEL";
            // jogviszonthoz chooses whether the filter targets the pay record's FOGJEL or the
            // employment record's FoglalkozasJellege column.
            if (jogviszonthoz)
            {
                jellegMz = "JOGVISZONY.FoglalkozasJellege";
            }
            if (tipus == Szamfejtes.Tipus.Vallalkozo)
            {
                retval = jellegMz+ @" = '"+ Allando.FoglalkoztatasJellege.Ostermelo_Vallakozo1 + "'";
            }
            else if (tipus == Szamfejtes.Tipus.Alkalmazott)
            {
                // Alkalmazott matches four job types joined by OR. The parentheses added on return
                // keep that OR group together when " AND" is prefixed.
                retval = jellegMz+ @" = '" + Allando.FoglalkoztatasJellege.Alkalmazott2 + "'";
                retval += " OR "+ jellegMz + @" = '" + Allando.FoglalkoztatasJellege.Bedolgozo7 + "'";
                retval += " OR " + jellegMz + @" = '" + Allando.FoglalkoztatasJellege.SzakmunkasTanulo3 + "'";
                retval += " OR " + jellegMz + @" = '" + Allando.FoglalkoztatasJellege.Kozfoglalkoztatott4 + "'";
            }
            else if (tipus == Szamfejtes.Tipus.Egyeb)
            {
                retval = jellegMz+ @" = '" + Allando.FoglalkoztatasJellege.Egyeb5 + "'";
            }
            else if (tipus == Szamfejtes.Tipus.Egyszerusitett)
            {
                retval = jellegMz+ @" = '" + Allando.FoglalkoztatasJellege.EgyszerusitettFoglalkoztats6 + "'";
            }
            return (kellAND ? " AND" : "") + " ( " + retval + ") ";
        }
    }
}
