/*
 * Calculates an employee's monthly social contribution tax after allowances, and two helpers that
 * calculate vocational training contribution allowances. The main calculation first returns zeros
 * for exempt employment types. Otherwise it takes the tax and base from the base class and stops
 * without an allowance in several special cases. Next it builds a reduced base and offers that
 * base to each allowance helper in a fixed order. Each helper that qualifies assigns the shared
 * allowance through `ref` and writes its own amount, capped base and date range onto the `szDB`
 * record. The age and occupation based helpers run only when no earlier helper has matched.
 */
using System;
using System.Linq;
using ClassExtensions;

namespace Ber
{
  public partial class SzamfejtesAlkalmazott : Szamfejtes
  {
    #region Szakképzési hozzájárulás és szocho kedvezmények

    /// <summary>
    /// Gives a 1.5% allowance on the base, capped at 100000 scaled by
    /// `HetiMunkaidoAranyositashozMaxal() / 40`. With a value of 20 and a base of 80000, the cap is
    /// 50000 and the allowance is 750. Returns false, and leaves `Kedvezmeny` untouched, when the
    /// flag is off or the window has run out.
    /// </summary>
    private bool SzakkepzesiHozzajarulas_SzabadValZonaKedv(ref decimal? Kedvezmeny, decimal BruttoAlap)
    {
      if (!szDB.SzabadValZonaKedv)
      {
        return false;
      }
      // The allowance's own start date is used when it is set, otherwise the entry date. A
      // started-year count above 2 ends the allowance.
      var megkezdett = Segedeszkoz.MegkezdettEvKulonbseg((szDB.SzabadValZonaKedvDatumtol ?? szDB.Belepes), this.szamfejtesKezdet);
      if (megkezdett > 2)
      {
        return false;
      }

      decimal Hatar = 100000 * this.HetiMunkaidoAranyositashozMaxal() / 40;
      Kedvezmeny = Math.Min(BruttoAlap, Hatar) * 1.5m / 100;

      // Both the capped base and the amount are stored rounded, while the `ref` value stays
      // unrounded.
      this.szDB.SzakkepzesiJarulekKedvAlap = Math.Min(BruttoAlap, Hatar).Kerekit();
      this.szDB.SzakkepzesiSzabadValZonaKedvOsszeg = Kedvezmeny.Kerekit();

      return true;

    }

    /// <summary>
    /// Same 1.5% scheme with a higher cap of 500000, scaled the same way. The allowance has no end.
    /// It only requires the start date (or the entry date) to fall on or before the end of the
    /// period.
    /// </summary>
    private bool SzakkepzesiHozzajarulas_KutatokUtaniKedv(ref decimal? Kedvezmeny, decimal BruttoAlap)
    {
      if (!szDB.KutatokUtaniKedv)
      {
        return false;
      }
      if ((szDB.KutatokUtaniKedvDatumtol ?? szDB.Belepes) > szamfejtesVeg)
      {
        return false;
      }

      decimal Hatar = 500000 * this.HetiMunkaidoAranyositashozMaxal() / 40;

      Kedvezmeny = Math.Min(BruttoAlap, Hatar) * 1.5m / 100;
      this.szDB.SzakkepzesiJarulekKedvAlap = Math.Min(BruttoAlap, Hatar).Kerekit();
      this.szDB.SzakkepzesiKutatokUtaniKedvOsszeg = Kedvezmeny.Kerekit();

      return true;


    }

    /// <summary>
    /// Returns the tax payable. The out parameters return the tax base, the reduced base that
    /// allowances are measured on, and the allowance actually used. The allowance never exceeds the
    /// tax, so the returned value is never negative.
    /// </summary>
    protected override decimal SzocialisHozzajarulasAdo(out decimal SzocHoAdoAlap, out decimal SzocHoBruttoAdoalap, out decimal SzocHoKedvezmeny)
    {
      decimal Ado, Kedvezmeny;
      int DbKedvezmeny = 0;
      decimal FizetendoAdo;

      // Apprentices in the non-insured payment mode, school cooperative and pensioner cooperative
      // members, KIVA taxpayers, and records flagged as having no social contribution all owe
      // nothing. All three out values are zeroed too.
      if ((SzakmunkasTanulo() && szDB.SzakmTanJarulekFizMod == Allando.SzakmunkasTanJarulekFiz.NemBiztositott3) || (szDB.IskolaszovetkezetiTag || KIVASzerintAdozik() || szDB.NincsSzochoEsEgyeniJarulek == true || szDB.NyugdijasSzovetkezetTag == true))
      {
        SzocHoAdoAlap = 0m;
        SzocHoBruttoAdoalap = 0m;
        SzocHoKedvezmeny = 0m;
        return 0m;
      }

      if (szDB.FejlesztoFoglalkoztatas == true)
      {
        SzocHoAdoAlap = 0m;
        SzocHoBruttoAdoalap = 0m;
        SzocHoKedvezmeny = 0m;
        return 0m;
      }


      // This overwrites all three out values. The ones needed are reset in the branches below.
      Ado = base.SzocialisHozzajarulasAdo(out SzocHoAdoAlap, out SzocHoBruttoAdoalap, out SzocHoKedvezmeny);

      // Ha ezeket most igénybevesszük, és holnap TBJ="56" lesz,
      // akkor el fog buktatni egységanal. kedv.  A SZOCHO_ADONEM-ből nem müködik (csak TBJ=4,7)
      if (SzakmunkasTanulo())
      {
        // Apprentices pay the full tax with no allowance. The reduced base is simply the full
        // base.
        SzocHoBruttoAdoalap = SzocHoAdoAlap;
        SzocHoKedvezmeny = 0;
        return Ado;
      }

      if (Szamfejtes.TBJ56ASzerint())
      {
        SzocHoBruttoAdoalap = SzocHoAdoAlap;
        SzocHoKedvezmeny = 0;
        return Ado;
      }

      // Ha a kiszámfejtendő hónapban belépett, akkor vissza kell keresni, hogy volt-e ezektől eltérő kedvezmény 
      // (feladat: 0000198944) 
      if (szDB.Belepes >= szamfejtesKezdet && !szDB.ReszmunkaidosKedv && !szDB.RehabilitaciosKartyaKedv && !szDB.KozfoglalkoztatasiKedv)
      {
        // Collects every payroll of the same person across all their legal relationships. It looks
        // for one that is current, not intra-month, in the same period, not this payroll, and
        // already carries a nonzero allowance.
        SZAMFEJT sf = szDB.JOGVISZONY.SZEMELY.JOGVISZONY.SelectMany(j => j.SZAMFEJT).Where(s => s.IDOSZAK == szDB.IDOSZAK &&
                                                                 s.AKTUALIS == true &&
                                                                 s.HOKOZI == false &&
                                                                 s.SZAMFAZON != szDB.SZAMFAZON).FirstOrDefault(s => s.SzocHoKedvezmeny != 0);
        // When that other payroll got an allowance that is not part-time, rehabilitation card or
        // public works, this payroll in its entry month gets none.
        if (sf != null && sf.ReszmunkaidosKedvOsszeg == null && sf.RehabilitaciosKartyaKedvOsszeg == null && sf.SzochoKedv_KozfoglalkoztatasiKedvOsszeg == null)
        {
          SzocHoBruttoAdoalap = SzocHoAdoAlap;
          SzocHoKedvezmeny = 0;
          return Ado;
        }
        
      }

      if (!szDB.EKHOSzerintAdozik)
      {
        // Only payroll items of the severance type are summed. With no such items the sum is null,
        // which is treated as 0.
        var Vegkielegites = szDB.SZNEMREND.Where((s) => s.NEMRJELL == Allando.NemRendszJelleg.Vegkielegites6).Sum(s => (decimal?)s.OSSZEG);

        // Sick-leave pay, its corrections and severance pay are taken out of the base the
        // allowances are measured on. The result is floored at zero.
        SzocHoBruttoAdoalap = SzocHoAdoAlap - szDB.BetegSzabEllatasDija - szDB.BetegszabadsagKorrekcioPenz - (Vegkielegites ?? 0m);
        SzocHoBruttoAdoalap = SzocHoBruttoAdoalap.HaNegativLegyenNulla();
      }
      else
      {
        // Under EKHO, only the part of sick-leave pay that exceeds the EKHO income is deducted.
        // For sick pay of 30000 and EKHO income of 50000, the difference is floored to 0, so the
        // base stays whole. Unlike the other branch, the final base is not floored here.
        decimal EKHOs_BetegelljJov = this.szDB.BetegSzabEllatasDija - this.szDB.EKHOsJovedelem;
        EKHOs_BetegelljJov = EKHOs_BetegelljJov.HaNegativLegyenNulla();
        SzocHoBruttoAdoalap = SzocHoAdoAlap - EKHOs_BetegelljJov;
      }

      // The helpers assign the shared amount rather than add to it. With more than one match, the
      // last matching helper's amount is the one used.
      Kedvezmeny = 0m;
      DbKedvezmeny = 0;

      // Church persons skip every allowance, so the full tax is payable.
      if (!szDB.EgyhaziSzemely)
      {
        // JOGOSULTSÁGOK ÖSSZEGÉNEK SZUMMÁZÁSA (égyet elegenő) 
        if (SzocHoKedv_TartosAllaskeresoKedv(ref Kedvezmeny, SzocHoBruttoAdoalap))
        {
          DbKedvezmeny++;
        }
        if (SzocHoKedv_GyedetKovetoKedv(ref Kedvezmeny, SzocHoBruttoAdoalap))
        {
          DbKedvezmeny++;
        }
        if (SzocHoKedv_GyedetKoveto3GYKedv(ref Kedvezmeny, SzocHoBruttoAdoalap))
        {
          DbKedvezmeny++;
        }
        if (SzocHoKedv_SzabadValZonaKedv(ref Kedvezmeny, SzocHoBruttoAdoalap))
        {
          DbKedvezmeny++;
        }
        if (SzocHoKedv_KutatokUtaniKedv(ref Kedvezmeny, SzocHoBruttoAdoalap))
        {
          DbKedvezmeny++;
        }
        if (SzocHoKedv_DoktorjeloltekUtaniKedv(ref Kedvezmeny, SzocHoBruttoAdoalap))
        {
          DbKedvezmeny++;
        }
        if (SzocHoKedv_ReszMunkKedv(ref Kedvezmeny, SzocHoBruttoAdoalap))
        {
          DbKedvezmeny++;
        }
        if (SzocHoKedv_RehabKartyaKedv(ref Kedvezmeny, SzocHoBruttoAdoalap))
        {
          DbKedvezmeny++;
        }
        if (SzocHoKedv_Alatt25Palyakezdo(ref Kedvezmeny, SzocHoBruttoAdoalap))
        {
          DbKedvezmeny++;
        }
        // The public works helper is given the unreduced tax base, not the reduced one.
        if (SzocHoKedv_Kozfoglalkoztatasi(ref Kedvezmeny, SzocHoAdoAlap))
        {
          DbKedvezmeny++;
        }
        if (SzocHoKedv_KarrierHid(ref Kedvezmeny, SzocHoBruttoAdoalap))
        {
          DbKedvezmeny++;
        }
        // Because `&&` short-circuits, each of these three helpers is only called while nothing
        // has matched yet. None of them is called when the age/FEOR block flag is set. Once one of
        // them succeeds, the later ones are never run.
        if (DbKedvezmeny < 1 && !szDB.FEOR9VEletkoerAlapjanTiltas && SzocHoKedv_Alatt25Felett55Kedv(ref Kedvezmeny, SzocHoBruttoAdoalap))
        {
          DbKedvezmeny++;
        }
        if (DbKedvezmeny < 1 && !szDB.FEOR9VEletkoerAlapjanTiltas && SzocHoKedv_MezogazdasagiMunkFoglalkoztatott(ref Kedvezmeny, SzocHoBruttoAdoalap))
        {
          DbKedvezmeny++;
        }
        if (DbKedvezmeny < 1 && !szDB.FEOR9VEletkoerAlapjanTiltas && SzocHoKedv_SzakkepzetsegetNemIgenylo(ref Kedvezmeny, SzocHoBruttoAdoalap))
        {
          DbKedvezmeny++;
        }

        // Overlapping allowances are only logged. The calculation continues with the amount from
        // the last match.
        if (DbKedvezmeny > 1)
        {
          log.Error("Egymást kizáró szociális hozzájárulási kedvezmények igénybevétele!");
        }

      }

      // An allowance of 19500 against a tax of 15000 is cut to 15000, and nothing is payable.
      FizetendoAdo = Ado - Kedvezmeny;
      if (FizetendoAdo < 0)
      {
        Kedvezmeny = Ado;
        FizetendoAdo = 0;
      }

      SzocHoKedvezmeny = Kedvezmeny;

      return FizetendoAdo;

    } // SzocialisHozzajarulasAdo

    /// <summary>
    /// Qualifies only for someone in an agricultural FEOR job for the whole month who turned 25
    /// before the period start and does not turn 55 by the period end. The allowance is 9.75% of
    /// the base, capped at 100000 scaled by weekly hours. For a base of 300000 at a value of 40,
    /// that gives 9750.
    /// </summary>
    private bool SzocHoKedv_MezogazdasagiMunkFoglalkoztatott(ref decimal Kedvezmeny, decimal SzocHoAdoBruttoAlap)
    {
      if (!FEORMezogazdasagiAzEgeszHonapban())
      {
        return false;
      }

      if (szDB.SzuletesiIdo.AddYears(25) >= szamfejtesKezdet)
      {
        return false;
      }
      if (szDB.SzuletesiIdo.AddYears(55) <= szamfejtesVeg)
      {
        return false;
      }

      decimal Hatar = 100000;

      Hatar = Hatar * this.HetiMunkaidoAranyositashozMaxal() / 40;

      Kedvezmeny = Math.Min(SzocHoAdoBruttoAlap, Hatar) * 9.75m / 100;
      Kedvezmeny = Kedvezmeny.Kerekit();

      this.szDB.MGazdasagbanFoglKedvOsszeg = Kedvezmeny;
      this.szDB.SzochoKedv110SzazAlap = Math.Min(SzocHoAdoBruttoAlap, Hatar).Kerekit();
      this.szDB.SzochoKedvDatumtol = szamfejtesKezdet;
      this.szDB.SzochoKedvDatumig = szamfejtesVeg;
      // This sets the same unskilled-job flag that the unskilled-job allowance sets.
      this.szDB.SzakkepzettsegetNemIgenyloMunkakor = true;

      return true;
    }

    private bool SzocHoKedv_SzakkepzetsegetNemIgenylo(ref decimal Kedvezmeny, decimal SzocHoAdoBruttoAlap)
    {
      // The FEOR result is stored on the record before the check, even when the allowance is then
      // refused.
      this.szDB.FEOR_OK = FEOR9AzEgeszHonapban();

      if (szDB.FEOR_OK != true)
      {
        return false;
      }

      decimal Hatar = 100000;

      Hatar = Hatar * this.HetiMunkaidoAranyositashozMaxal() / 40;

      Kedvezmeny = Math.Min(SzocHoAdoBruttoAlap, Hatar) * 9.75m / 100;
      Kedvezmeny = Kedvezmeny.Kerekit();

      this.szDB.SzakkepzNemIgenyloMunkKedvOsszeg = Kedvezmeny;
      this.szDB.SzochoKedv110SzazAlap = Math.Min(SzocHoAdoBruttoAlap, Hatar).Kerekit();
      this.szDB.SzochoKedvDatumtol = szamfejtesKezdet;
      this.szDB.SzochoKedvDatumig = szamfejtesVeg;
      this.szDB.SzakkepzettsegetNemIgenyloMunkakor = true;

      return true;
    }

    /// <summary>
    /// Qualifies when the started-year count from the day after birth to the month start is at most
    /// 25, or the count from birth to the month end is at least 56. The allowance is 9.75% of the
    /// base, capped at 100000 scaled by weekly hours.
    /// </summary>
    private bool SzocHoKedv_Alatt25Felett55Kedv(ref decimal Kedvezmeny, decimal SzocHoAdoBruttoAlap)
    {
      if (Segedeszkoz.MegkezdettEvKulonbseg(szDB.SzuletesiIdo.AddDays(1), Segedeszkoz.HonapEleje(szDB.IDOSZAK)) <= 25 ||
          Segedeszkoz.MegkezdettEvKulonbseg(
            szDB.SzuletesiIdo, Segedeszkoz.HonapVege(szDB.IDOSZAK)) >= 56)
      {

        decimal Hatar = 100000;

        Hatar = Hatar * this.HetiMunkaidoAranyositashozMaxal() / 40;

        Kedvezmeny = Math.Min(SzocHoAdoBruttoAlap, Hatar) * 9.75m / 100;
        Kedvezmeny = Kedvezmeny.Kerekit();

        // The first age test is repeated to decide which field receives the amount. When both
        // tests hold, the under-25 field wins.
        if (Segedeszkoz.MegkezdettEvKulonbseg(
              szDB.SzuletesiIdo.AddDays(1), Segedeszkoz.HonapEleje(szDB.IDOSZAK)) <= 25)
        {
          this.szDB.SzocHoAlatt25KedvOsszeg = Kedvezmeny;
        }
        else
        {
          this.szDB.SzocHoFelett55KedvOsszeg = Kedvezmeny;

        }

        this.szDB.SzochoKedv110SzazAlap = Math.Min(SzocHoAdoBruttoAlap, Hatar).Kerekit();
        this.szDB.SzochoKedvDatumtol = szamfejtesKezdet;
        this.szDB.SzochoKedvDatumig = szamfejtesVeg;
        this.szDB.Alatt25Felett55Kedv = true;

        return true;

      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Requires the flag, the under-25 age test, and at most 2 started years since the start date
    /// (or the entry date). It pays 19.5%, recorded against the zero-rate base field, and also sets
    /// the shared under-25/over-55 flag.
    /// </summary>
    private bool SzocHoKedv_Alatt25Palyakezdo(ref decimal Kedvezmeny, decimal SzocHoAdoBruttoAlap)
    {
      if (!this.szDB.Alatt25PalyakezdoKedv)
      {
        return false;
      }

      if (Segedeszkoz.MegkezdettEvKulonbseg(this.szDB.SzuletesiIdo.AddDays(1), Segedeszkoz.HonapEleje(szDB.IDOSZAK)) > 25)
      {
        return false;
      }

      if (Segedeszkoz.MegkezdettEvKulonbseg((this.szDB.Alatt25PalyakezdoKedvDatumtol ?? szDB.Belepes), this.szamfejtesKezdet) > 2)
      {
        return false;
      }

      decimal Hatar = 100000;

      Hatar = Hatar * this.HetiMunkaidoAranyositashozMaxal() / 40;

      Kedvezmeny = Math.Min(SzocHoAdoBruttoAlap, Hatar) * 19.5m / 100;
      Kedvezmeny = Kedvezmeny.Kerekit();

      this.szDB.Alatt25PalyakezdoKedvOsszeg = Kedvezmeny;
      this.szDB.SzochoKedv000SzazAlap = Math.Min(SzocHoAdoBruttoAlap, Hatar).Kerekit();
      this.szDB.SzochoKedvDatumtol = szamfejtesKezdet;
      this.szDB.SzochoKedvDatumig = szamfejtesVeg;
      this.szDB.Alatt25Felett55Kedv = true;

      return true;
    }

    /// <summary>
    /// The rate steps down with the started-year count since the start date (or the entry date). A
    /// count of up to 2 gives 19.5%, recorded against the zero-rate base field. A count of 3 gives
    /// 9.75%, recorded against the other base field. Above 3, the allowance ends.
    /// </summary>
    private bool SzocHoKedv_TartosAllaskeresoKedv(ref decimal Kedvezmeny, decimal SzocHoAdoBruttoAlap)
    {
      if (!this.szDB.TartosAllaskeresoKedv)
      {
        return false;
      }
      decimal Hatar = 100000;
      Hatar = Hatar * this.HetiMunkaidoAranyositashozMaxal() / 40;

      if (Segedeszkoz.MegkezdettEvKulonbseg((this.szDB.TartosAllaskeresoKedvDatumtol ?? szDB.Belepes), this.szamfejtesKezdet) <= 2)
      {
        Kedvezmeny = Math.Min(SzocHoAdoBruttoAlap, Hatar) * 19.5m / 100;
        this.szDB.SzochoKedv000SzazAlap = Math.Min(SzocHoAdoBruttoAlap, Hatar).Kerekit();
      }
      else if (Segedeszkoz.MegkezdettEvKulonbseg((this.szDB.TartosAllaskeresoKedvDatumtol ?? szDB.Belepes), this.szamfejtesKezdet) <= 3)
      {
        Kedvezmeny = Math.Min(SzocHoAdoBruttoAlap, Hatar) * 9.75m / 100;
        this.szDB.SzochoKedv110SzazAlap = Math.Min(SzocHoAdoBruttoAlap, Hatar).Kerekit();
      }
      else
      {
        return false;
      }

      // Rounding happens after the rate branch, so the stored amount and the `ref` value match.
      Kedvezmeny = Kedvezmeny.Kerekit();
      this.szDB.TartosAllaskeresoKedvOsszeg = Kedvezmeny;
      this.szDB.SzochoKedvDatumtol = szamfejtesKezdet;
      this.szDB.SzochoKedvDatumig = szamfejtesVeg;
      return true;
    }

    /// <summary>
    /// The allowance applies only while its start..end window, with no end meaning open-ended,
    /// overlaps the payroll period. Unlike most helpers, the 100000 cap here is not scaled by
    /// weekly hours.
    /// </summary>
    private bool SzocHoKedv_GyedetKovetoKedv(ref decimal Kedvezmeny, decimal SzocHoAdoBruttoAlap)
    {
      if (!this.szDB.GyedetKovetoKedv)
      {
        return false;
      }
      if ((this.szDB.GyedetKovetoKedvDatumtol ?? szDB.Belepes) > this.SzamfejtesVeg)
      {
        return false;
      }
      if ((szDB.GyedetKovetoKedvDatumig ?? Segedeszkoz.TavoliJovo) < this.SzamfejtesKezdet)
      {
        return false;
      }

      decimal Hatar = 100000;

      // For a count of up to 2 the rate is 19.5%, and for a count of 3 it is 9.75%. Later counts
      // give no allowance.
      if (Segedeszkoz.MegkezdettEvKulonbseg((this.szDB.GyedetKovetoKedvDatumtol ?? szDB.Belepes), this.szamfejtesKezdet) <= 2)
      {
        Kedvezmeny = Math.Min(SzocHoAdoBruttoAlap, Hatar) * 19.5m / 100;
        this.szDB.SzochoKedv000SzazAlap = Math.Min(SzocHoAdoBruttoAlap, Hatar).Kerekit();
      }
      else if (Segedeszkoz.MegkezdettEvKulonbseg((this.szDB.GyedetKovetoKedvDatumtol ?? szDB.Belepes), this.szamfejtesKezdet) <= 3)
      {
        Kedvezmeny = Math.Min(SzocHoAdoBruttoAlap, Hatar) * 9.75m / 100;
        this.szDB.SzochoKedv110SzazAlap = Math.Min(SzocHoAdoBruttoAlap, Hatar).Kerekit();
      }
      else
      {
        return false;
      }

      Kedvezmeny = Kedvezmeny.Kerekit();
      this.szDB.GyedetKovetoKedvOsszeg = Kedvezmeny;
      this.szDB.SzochoKedvDatumtol = szamfejtesKezdet;
      this.szDB.SzochoKedvDatumig = szamfejtesVeg;
      return true;
    }

    /// <summary>
    /// Uses the same window and unscaled cap as the previous helper, but with longer steps. A count
    /// of up to 3 gives 19.5%, a count of 4 or 5 gives 9.75%, and later counts give nothing.
    /// </summary>
    private bool SzocHoKedv_GyedetKoveto3GYKedv(ref decimal Kedvezmeny, decimal SzocHoAdoBruttoAlap)
    {
      if (!this.szDB.GyedetKoveto3GYKedv)
      {
        return false;
      }
      if ((this.szDB.GyedetKoveto3GYKedvDatumtol ?? szDB.Belepes) > this.SzamfejtesVeg)
      {
        return false;
      }
      if ((szDB.GyedetKoveto3GYKedvDatumig ?? Segedeszkoz.TavoliJovo) < this.SzamfejtesKezdet)
      {
        return false;
      }

      decimal Hatar = 100000;

      if (Segedeszkoz.MegkezdettEvKulonbseg((this.szDB.GyedetKoveto3GYKedvDatumtol ?? szDB.Belepes), this.szamfejtesKezdet) <= 3)
      {
        Kedvezmeny = Math.Min(SzocHoAdoBruttoAlap, Hatar) * 19.5m / 100;
        this.szDB.SzochoKedv000SzazAlap = Math.Min(SzocHoAdoBruttoAlap, Hatar).Kerekit();
      }
      else if (Segedeszkoz.MegkezdettEvKulonbseg((this.szDB.GyedetKoveto3GYKedvDatumtol ?? szDB.Belepes), this.szamfejtesKezdet) <= 5)
      {
        Kedvezmeny = Math.Min(SzocHoAdoBruttoAlap, Hatar) * 9.75m / 100;
        this.szDB.SzochoKedv110SzazAlap = Math.Min(SzocHoAdoBruttoAlap, Hatar).Kerekit();
      }
      else
      {
        return false;
      }

      Kedvezmeny = Kedvezmeny.Kerekit();
      this.szDB.GyedetKoveto3GYKedvOsszeg = Kedvezmeny;
      this.szDB.SzochoKedvDatumtol = szamfejtesKezdet;
      this.szDB.SzochoKedvDatumig = szamfejtesVeg;
      return true;
    }

    /// <summary>
    /// Uses the same 2/3-year step-down as the long-term jobseeker allowance, with the cap scaled
    /// by weekly hours.
    /// </summary>
    private bool SzocHoKedv_SzabadValZonaKedv(ref decimal Kedvezmeny, decimal SzocHoAdoBruttoAlap)
    {
      if (!szDB.SzabadValZonaKedv)
      {
        return false;
      }

      decimal Hatar = 100000;
      Hatar = Hatar * this.HetiMunkaidoAranyositashozMaxal() / 40;
      if (Segedeszkoz.MegkezdettEvKulonbseg((szDB.SzabadValZonaKedvDatumtol ?? szDB.Belepes), this.szamfejtesKezdet) <= 2)
      {
        Kedvezmeny = Math.Min(SzocHoAdoBruttoAlap, Hatar) * 19.5m / 100;
        this.szDB.SzochoKedv000SzazAlap = Math.Min(SzocHoAdoBruttoAlap, Hatar).Kerekit();
      }
      else if (Segedeszkoz.MegkezdettEvKulonbseg((szDB.SzabadValZonaKedvDatumtol ?? szDB.Belepes), this.szamfejtesKezdet) <= 3)
      {
        Kedvezmeny = Math.Min(SzocHoAdoBruttoAlap, Hatar) * 9.75m / 100;
        this.szDB.SzochoKedv110SzazAlap = Math.Min(SzocHoAdoBruttoAlap, Hatar).Kerekit();
      }
      else
      {
        return false;
      }

      Kedvezmeny = Kedvezmeny.Kerekit();
      this.szDB.SzabadValZonaKedvOsszeg = Kedvezmeny;
      this.szDB.SzochoKedvDatumtol = szamfejtesKezdet;
      this.szDB.SzochoKedvDatumig = szamfejtesVeg;
      return true;

    }

    /// <summary>
    /// Has no time limit once started. It pays a flat 19.5% on a base capped at 500000 scaled by
    /// weekly hours.
    /// </summary>
    private bool SzocHoKedv_KutatokUtaniKedv(ref decimal Kedvezmeny, decimal SzocHoAdoBruttoAlap)
    {
      if (!szDB.KutatokUtaniKedv)
      {
        return false;
      }
      if ((szDB.KutatokUtaniKedvDatumtol ?? szDB.Belepes) > szamfejtesVeg)
      {
        return false;
      }

      decimal Hatar = 500000;

      Hatar = Hatar * this.HetiMunkaidoAranyositashozMaxal() / 40;


      Kedvezmeny = Math.Min(SzocHoAdoBruttoAlap, Hatar) * 19.5m / 100;
      Kedvezmeny = Kedvezmeny.Kerekit();
      this.szDB.KutatokUtaniKedvOsszeg = Kedvezmeny;
      this.szDB.SzochoKedv000SzazAlap = Math.Min(SzocHoAdoBruttoAlap, Hatar).Kerekit();
      this.szDB.SzochoKedvDatumtol = szamfejtesKezdet;
      this.szDB.SzochoKedvDatumig = szamfejtesVeg;
      return true;
    }

    /// <summary>
    /// Has no time limit once started. It pays 9.75% on a base capped at 200000 scaled by weekly
    /// hours.
    /// </summary>
    private bool SzocHoKedv_DoktorjeloltekUtaniKedv(ref decimal Kedvezmeny, decimal SzocHoAdoBruttoAlap)
    {
      if (!szDB.DoktorjeloltUtaniKedv)
      {
        return false;
      }
      if ((szDB.DoktorjeloltUtaniKedvDatumtol ?? szDB.Belepes) > szamfejtesVeg)
      {
        return false;
      }

      decimal Hatar = 200000;

      Hatar = Hatar * this.HetiMunkaidoAranyositashozMaxal() / 40;


      Kedvezmeny = Math.Min(SzocHoAdoBruttoAlap, Hatar) * 9.75m / 100;
      Kedvezmeny = Kedvezmeny.Kerekit();
      this.szDB.DoktorjeloltUtaniKedvOsszeg = Kedvezmeny;
      this.szDB.SzochoKedv110SzazAlap = Math.Min(SzocHoAdoBruttoAlap, Hatar).Kerekit();
      this.szDB.SzochoKedvDatumtol = szamfejtesKezdet;
      this.szDB.SzochoKedvDatumig = szamfejtesVeg;
      return true;
    }

    /// <summary>
    /// Pays 7% on a base capped at a fixed 276000 that is not scaled by hours. It is valid for
    /// three years from the start date, ending the day before the third anniversary. The stored
    /// dates are that window clipped to the period, not the whole period.
    /// </summary>
    private bool SzocHoKedv_ReszMunkKedv(ref decimal Kedvezmeny, decimal SzocHoAdoBruttoAlap)
    {
      if (!szDB.ReszmunkaidosKedv)
      {
        return false;
      }

      // The start date is required because the three-year end below dereferences it with `.Value`.
      if (this.szDB.ReszmunkaidosKedvDatumtol == null)
      {

        log.Error("Részmunkaidős kedvezmény kezdődátum nélkül");
        return false;
      }

      decimal Hatar = 276000m;

      // The later of the start date and the period start becomes the window start. A start on the
      // 10th of the period month gives a range that begins on the 10th.
      DateTime datumTol = ((szDB.ReszmunkaidosKedvDatumtol ?? szDB.Belepes) > szamfejtesKezdet ? szDB.ReszmunkaidosKedvDatumtol ?? szDB.Belepes : szamfejtesKezdet);
      DateTime HaromEgyEveTelik = szDB.ReszmunkaidosKedvDatumtol.Value.AddYears(3).AddDays(-1);
      DateTime datumIg = HaromEgyEveTelik < szamfejtesVeg ? HaromEgyEveTelik : szamfejtesVeg;


      // A window that ends before the period, or starts after it, gives no allowance.
      if (datumIg < szDB.SzamfejtesKezdet)
      {
        return false;
      }

      if (datumTol > szDB.SzamfejtesVeg)
      {
        return false;
      }

      Kedvezmeny = Math.Min(Hatar, SzocHoAdoBruttoAlap) * 7m / 100;
      Kedvezmeny = Kedvezmeny.Kerekit();
      this.szDB.ReszmunkaidosKedvOsszeg = Kedvezmeny;
      this.szDB.SzochoKedv150SzazAlap = Math.Min(SzocHoAdoBruttoAlap, Hatar).Kerekit();
      this.szDB.SzochoKedvDatumtol = datumTol;
      this.szDB.SzochoKedvDatumig = datumIg;
      return true;
    }

    #endregion
  }
}
