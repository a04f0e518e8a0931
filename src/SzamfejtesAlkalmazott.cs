/*
 * Computes the KIVA amount and its reductions for one payroll record, and also the
 * student-contract EHO amounts, the TBJ56A contribution base, FEOR-based job checks, the
 * first-period ratio after a working-time change and the yearly overtime cap. It also merges the
 * current month's wage advances into the record. KIVASzemelyes takes the base-class result and
 * builds a gross base from wages, non-regular payments and other benefits, capped at the
 * base-class Alap. It then lets the KIVA_ helpers overwrite the shared Kedvezmeny reference, and
 * each helper records its amounts on szDB. All methods read and write the same szDB record, so
 * values set here, such as KIVAKedvAlap, FEOR_OK and the copied advance rows, stay visible to the
 * rest of the calculation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ClassExtensions;

namespace Ber
{
    public partial class SzamfejtesAlkalmazott : Szamfejtes
    {
        #region Hallgatói EHO és KIVA
        /// <summary>
        /// Returns its input unchanged when szDB.HallgatoiMunkaszerzodes is set and 0 otherwise;
        /// EHOSZ1HallgatoiSzerz applies the rate to the same input under the same condition.
        /// </summary>
        private decimal EHOSZ1HallgatoiSzerzAlap(decimal SZJAAlapNemAdomentes)
        {
            decimal Ertek = 0;
            if (!szDB.HallgatoiMunkaszerzodes) return Ertek;
            Ertek = SZJAAlapNemAdomentes;

            return Ertek;
        }

        private decimal EHOSZ1HallgatoiSzerz(decimal SZJAAlapNemAdomentes)
        {
            decimal Ertek = 0;
            if (!szDB.HallgatoiMunkaszerzodes) return Ertek;
            // The amount is 19.5 percent and is not rounded here; for example, 200000 gives 39000.
            Ertek = SZJAAlapNemAdomentes * 19.5M / 100;

            return Ertek;
        }

        /// <summary>
        /// Starts from the base-class KIVA result and subtracts at most one reduction chosen by the
        /// KIVA_ helpers, unless the record is exempt or the base result is null.
        /// </summary>
        protected override decimal? KIVASzemelyes(out decimal? Alap, out decimal? Kedvezmeny, decimal NyugdijJarulekAlap, decimal TermEgbiztAlap)
        {
            // The base call fills Alap and an initial Kedvezmeny. Alap later caps the gross base,
            // and the initial Kedvezmeny is what gets subtracted if no helper applies.
            decimal? jarulekEsKedvezmeny = base.KIVASzemelyes(out Alap, out Kedvezmeny, NyugdijJarulekAlap, TermEgbiztAlap);

            // When the exemption flag is set, both out values and the result are forced to 0,
            // whatever the base call produced.
            if (szDB.NincsSzochoEsEgyeniJarulek == true)
            {
                Alap = 0;
                Kedvezmeny = 0;
                jarulekEsKedvezmeny = 0;
                return 0;
            }

            // A null base result is passed through, and no reduction is tried.
            if (!jarulekEsKedvezmeny.HasValue) return jarulekEsKedvezmeny;

            // Counts every non-regular payment except the Vegkielegites6 kind; a manual KeziOsszeg
            // takes precedence over OSSZEG.
            decimal nemRendszeres = szDB.SZNEMREND.Where(n => n.NEMRJELL != Allando.NemRendszJelleg.Vegkielegites6).Sum(n => n.KeziOsszeg ?? n.OSSZEG);
            // Only Osszevon1 benefits count, using KeziAdoAlap when it is set and AdoAlap
            // otherwise.
            decimal egyebJuttatas = szDB.SZEJUT.Where(n => n.OsszegSzamitasiMod == Allando.EgyebjutSzamitasiMod.Osszevon1).Sum(n => (n.KeziAdoAlap == null ? n.AdoAlap : (decimal)n.KeziAdoAlap));
            decimal bruttoAlap = OsszesBer() + nemRendszeres + egyebJuttatas;
            // For example, a sum of 400000 with Alap 350000 gives 350000. A null Alap gives 0,
            // which makes every reduction 0.
            bruttoAlap = Math.Min(bruttoAlap, Alap ?? 0);


            // Ha szakmunkástanuló akkor tiltsuk le a kedvezmények számítását
            if (!this.SzakmunkasTanulo())
            {
                // Nem lehet egyszerre több kedvezményt sem jóváírni
                int kedvezmenyekSzama = 0;

                // Each applying helper overwrites Kedvezmeny and szDB.KIVAKedvAlap, so when
                // several apply, the last one decides the amount. Each helper still sets its own
                // per-type amount field on szDB.
                if (this.KIVA_Alatt25Palyakezdo(ref Kedvezmeny, bruttoAlap)) kedvezmenyekSzama++;

                if (this.KIVA_TartosAllaskeresoKedv(ref Kedvezmeny, bruttoAlap)) kedvezmenyekSzama++;

                if (this.KIVA_GyedetKovetoKedv(ref Kedvezmeny, bruttoAlap)) kedvezmenyekSzama++;

                if (this.KIVA_GyedetKoveto3GYKedv(ref Kedvezmeny, bruttoAlap)) kedvezmenyekSzama++;

                // The age-based and FEOR-based reductions are tried only when none of the first
                // four applied, and the FEOR one only when the age-based one did not apply either.
                if (kedvezmenyekSzama < 1)
                {
                    if (this.KIVA_Alatt25Felett55Kedv(ref Kedvezmeny, bruttoAlap)) kedvezmenyekSzama++;
                }

                if (kedvezmenyekSzama < 1)
                {
                    if (this.KIVA_SzakkepzetsegetNemIgenyloKedv(ref Kedvezmeny, bruttoAlap)) kedvezmenyekSzama++;
                }
                            
                			
                // A count above one can only come from the first four helpers; the error is
                // logged, and the result still uses the last reduction set.
                if (kedvezmenyekSzama > 1)
                {
                    log.Error("Egymást kizáró szakképzési hozzájárulási kedvezmények igénybevétele!");
                }
                
            }
            
			// For example, a base result of 39000 with a reduction of 6500 returns 32500; a null
			// Kedvezmeny subtracts nothing.
			return jarulekEsKedvezmeny - (Kedvezmeny ?? 0);
        }


        /// <summary>
        /// Applies only when the flag is set, the year difference from the day after birth to the
        /// start of the IDOSZAK month is at most 25, and at most 2 years have passed since
        /// Alatt25PalyakezdoKedvDatumtol or, if that is empty, since Belepes.
        /// </summary>
        private bool KIVA_Alatt25Palyakezdo(ref decimal? Kedvezmeny, decimal BruttoAlap)
        {
            if (!szDB.Alatt25PalyakezdoKedv) return false;

            decimal fixAlap;

            // Nem lehet 25 évnél idősebb
            if (Segedeszkoz.MegkezdettEvKulonbseg(szDB.SzuletesiIdo.AddDays(1), Segedeszkoz.HonapEleje(szDB.IDOSZAK)) > 25) return false;

            // Munkaviczony kezdetétől számított 2 évig jár
            if (Segedeszkoz.MegkezdettEvKulonbseg(szDB.Alatt25PalyakezdoKedvDatumtol ?? szDB.Belepes, this.szamfejtesKezdet) > 2) return false;

            fixAlap = 100000M;

            // Scales the fixed base by weekly hours over 40; for example, 20 hours turn 100000
            // into 50000.
            fixAlap = fixAlap * this.HetiMunkaidoAranyositashozMaxal() / 40;

            // The reduction is 13 percent of the smaller of the gross base and the scaled base;
            // for example, a gross base of 30000 against 100000 gives 3900.
            Kedvezmeny = (Math.Min(BruttoAlap, fixAlap) * 13 / 100).Kerekit();

            // Records the base actually used, so that it matches the reduction just computed.
            szDB.KIVAKedvAlap = Math.Min(BruttoAlap, fixAlap).Kerekit();

            szDB.KIVAAlatt25PalyakezdoKedvOsszeg = Kedvezmeny;

            return true;
        }



        /// <summary>
        /// Applies while the year difference since TartosAllaskeresoKedvDatumtol (or Belepes) is at
        /// most 3. The fixed base is 100000 for the first two years and 50000 for the third.
        /// </summary>
        private bool KIVA_TartosAllaskeresoKedv(ref decimal? Kedvezmeny, decimal BruttoAlap)
        {
            if (!szDB.TartosAllaskeresoKedv) return false;

            decimal fixAlap;
            fixAlap = 0;

            // A munkaviszony kezdetétől számított 3 évig jár
            if (Segedeszkoz.MegkezdettEvKulonbseg(szDB.TartosAllaskeresoKedvDatumtol ?? szDB.Belepes, szamfejtesKezdet) > 3) return false;

            // The same difference is recomputed with the same arguments, so this choice of base
            // and the field choice below follow the same split.
            if (Segedeszkoz.MegkezdettEvKulonbseg(szDB.TartosAllaskeresoKedvDatumtol ?? szDB.Belepes, szamfejtesKezdet) > 2)
            {
                fixAlap = 50000M;
            }
            else
            {
                fixAlap = 100000M;
            }

            fixAlap = fixAlap * this.HetiMunkaidoAranyositashozMaxal() / 40;

            Kedvezmeny = (Math.Min(BruttoAlap, fixAlap) * 13 / 100).Kerekit();

            szDB.KIVAKedvAlap = Math.Min(BruttoAlap, fixAlap).Kerekit();

            // Ha 2 évnél rövidebb, akkor 0-1 évesnek számít
            if (Segedeszkoz.MegkezdettEvKulonbseg(szDB.TartosAllaskeresoKedvDatumtol ?? szDB.Belepes, szamfejtesKezdet) > 2)
            {
                szDB.KIVATartosAllaskereso3EvKedvOsszeg = Kedvezmeny;
            }
            else
            {
                szDB.KIVATartosAllaskereso1Ev2EvKedvOsszeg = Kedvezmeny;
            }

            return true;
        }


        /// <summary>
        /// Same scheme as the job-seeker reduction, but first requires the GyedetKoveto date range
        /// to overlap the payroll period.
        /// </summary>
        private bool KIVA_GyedetKovetoKedv(ref decimal? Kedvezmeny, decimal BruttoAlap)
        {
            if (!szDB.GyedetKovetoKedv) return false;

            // A missing start date falls back to Belepes and a missing end date to TavoliJovo. A
            // range starting after the period ends, or ending before it starts, does not apply.
            if ((szDB.GyedetKovetoKedvDatumtol ?? szDB.Belepes) > SzamfejtesVeg) return false;

            if ((szDB.GyedetKovetoKedvDatumig ?? Segedeszkoz.TavoliJovo) < SzamfejtesKezdet) return false;

            decimal fixAlap;
            fixAlap = 0;

            // Munkaviczony kezdetétől számított 3 évig jár
            if (Segedeszkoz.MegkezdettEvKulonbseg(szDB.GyedetKovetoKedvDatumtol ?? szDB.Belepes, szamfejtesKezdet) > 3) return false;

            if (Segedeszkoz.MegkezdettEvKulonbseg(szDB.GyedetKovetoKedvDatumtol ?? szDB.Belepes, szamfejtesKezdet) > 2)
            {
                fixAlap = 50000M;
            }
            else
            {
                fixAlap = 100000M;
            }

            fixAlap = fixAlap * this.HetiMunkaidoAranyositashozMaxal() / 40;

            Kedvezmeny = (Math.Min(BruttoAlap, fixAlap) * 13 / 100).Kerekit();

            szDB.KIVAKedvAlap = Math.Min(BruttoAlap, fixAlap).Kerekit();

            // Ha 2 évnél rövidebb, akkor 0-1 évesnek számít
            if (Segedeszkoz.MegkezdettEvKulonbseg(szDB.GyedetKovetoKedvDatumtol ?? szDB.Belepes, szamfejtesKezdet) > 2)
            {
                szDB.KIVAGyedetKoveto3EvKedvOsszeg = Kedvezmeny;                
            }
            else
            {
                szDB.KIVAGyedetKoveto1Ev2EvKedvOsszeg = Kedvezmeny;                                
            }

            return true;
        }

        /// <summary>
        /// Same steps as KIVA_GyedetKovetoKedv, but it uses the 3GY flag and dates and writes the
        /// 3GY amount fields.
        /// </summary>
        private bool KIVA_GyedetKoveto3GYKedv(ref decimal? Kedvezmeny, decimal BruttoAlap)
        {
            if (!szDB.GyedetKoveto3GYKedv) return false;

            if ((szDB.GyedetKoveto3GYKedvDatumtol ?? szDB.Belepes) > SzamfejtesVeg) return false;

            if ((szDB.GyedetKoveto3GYKedvDatumig ?? Segedeszkoz.TavoliJovo) < SzamfejtesKezdet) return false;

            decimal fixAlap;
            fixAlap = 0;

            // Munkaviczony kezdetétől számított 3 évig jár
            if (Segedeszkoz.MegkezdettEvKulonbseg(szDB.GyedetKoveto3GYKedvDatumtol ?? szDB.Belepes, szamfejtesKezdet) > 3) return false;

            if (Segedeszkoz.MegkezdettEvKulonbseg(szDB.GyedetKoveto3GYKedvDatumtol ?? szDB.Belepes, szamfejtesKezdet) > 2)
            {
                fixAlap = 50000M;
            }
            else
            {
                fixAlap = 100000M;
            }

            fixAlap = fixAlap * this.HetiMunkaidoAranyositashozMaxal() / 40;

            Kedvezmeny = (Math.Min(BruttoAlap, fixAlap) * 13 / 100).Kerekit();

            szDB.KIVAKedvAlap = Math.Min(BruttoAlap, fixAlap).Kerekit();

            // Ha 2 évnél rövidebb, akkor 0-1 évesnek számít
            if (Segedeszkoz.MegkezdettEvKulonbseg(szDB.GyedetKoveto3GYKedvDatumtol ?? szDB.Belepes, szamfejtesKezdet) > 2)
            {
                szDB.KIVAGyedetKoveto3GY3EvKedvOsszeg = Kedvezmeny;                
            }
            else
            {
                szDB.KIVAGyedetKoveto3GY2EvKedvOsszeg = Kedvezmeny;                                
            }

            return true;
        }
        #endregion

        /// <summary>
        /// Has no flag of its own. It applies when the start-of-month difference is at most 25, or
        /// when the end-of-month difference from the day before birth is at least 56; the fixed
        /// base is 50000.
        /// </summary>
        private bool KIVA_Alatt25Felett55Kedv(ref decimal? Kedvezmeny, decimal BruttoAlap)
        {
            if (Segedeszkoz.MegkezdettEvKulonbseg(szDB.SzuletesiIdo.AddDays(1), Segedeszkoz.HonapEleje(szDB.IDOSZAK)) > 25
                && Segedeszkoz.MegkezdettEvKulonbseg(szDB.SzuletesiIdo.AddDays(-1), Segedeszkoz.HonapVege(szDB.IDOSZAK)) < 56)
                return false;

            decimal fixAlap;
            fixAlap = 50000M;

            fixAlap = fixAlap * this.HetiMunkaidoAranyositashozMaxal() / 40;

            Kedvezmeny = (Math.Min(BruttoAlap, fixAlap) * 13 / 100).Kerekit();

            szDB.KIVAKedvAlap = Math.Min(BruttoAlap, fixAlap).Kerekit();

            // The same start-of-month test decides whether the amount goes to the under-25 field
            // or the over-55 field.
            if (Segedeszkoz.MegkezdettEvKulonbseg(szDB.SzuletesiIdo.AddDays(1), Segedeszkoz.HonapEleje(szDB.IDOSZAK)) <= 25)
            {
                szDB.KIVAAlatt25KedvOsszeg = Kedvezmeny;
            }
            else
            {
                szDB.KIVAFelett55KedvOsszeg = Kedvezmeny;
            }

            return true;
        }

        /// <summary>
        /// Applies only when FEOR9AzEgeszHonapban holds for the whole month, using a fixed base of
        /// 50000.
        /// </summary>
        private bool KIVA_SzakkepzetsegetNemIgenyloKedv(ref decimal? Kedvezmeny, decimal BruttoAlap)
        {
            // FEOR_OK is stored before the check, so it is also kept when the reduction does not
            // apply.
            szDB.FEOR_OK = this.FEOR9AzEgeszHonapban();

            if (szDB.FEOR_OK != true) return false; // Nem jár ha NEM FEOR 9-es

            decimal fixAlap;

            fixAlap = 50000M;

            fixAlap = fixAlap * this.HetiMunkaidoAranyositashozMaxal() / 40;

            Kedvezmeny = (Math.Min(BruttoAlap, fixAlap) * 13 / 100).Kerekit();

            szDB.KIVAKedvAlap = Math.Min(BruttoAlap, fixAlap).Kerekit();
            szDB.KIVASzakkepzNemIgenyloMunkKedvOsszeg_ = Kedvezmeny;

            return true;
        }

        /// <summary>
        /// Returns null unless TBJ56ASzerint holds; otherwise adds wages, sick-pay items,
        /// pension-liable non-regular income and liable other benefits, and subtracts
        /// EKHOsJovedelem.
        /// </summary>
        private decimal? TBJ56ABiztFogljarulekAlap()
        {
            decimal? meretBiztFogljarulekAlap = null;
            if (Szamfejtes.TBJ56ASzerint())
            {
                meretBiztFogljarulekAlap = OsszesBer()
                            + szDB.BetegSzabEllatasDija
                            + szDB.BetegszabadsagKorrekcioPenz
                            + szDB.NemRendszeresJovedelemDijaNyugdijJarKoteles
                            + szDB.EgyebJuttatasokDijaAdoAlapEgyeniJarulekKoteles // SZEJUT
                            - szDB.EKHOsJovedelem;
            }

            return meretBiztFogljarulekAlap;
        }

        /// <summary>
        /// Checks the FEOR codes of job records in order of MEDDIG and returns false at the first
        /// non-empty code that does not start with '9'. Records ending before the period are
        /// ignored.
        /// </summary>
        private bool FEOR9AzEgeszHonapban()
        {
            bool ertek = true;
            bool voltMasMunkakoriViszony = false;

            foreach (EMUNKAKOR emk in szDB.JOGVISZONY.EMUNKAKOR.OrderBy(e => e.MEDDIG))
            {
                if (emk.MEDDIG < szamfejtesKezdet) continue;

                // Records ending inside the period are checked but do not set
                // voltMasMunkakoriViszony.
                if (emk.MEDDIG >= szamfejtesKezdet && emk.MEDDIG <= szamfejtesVeg)
                {
                    if (emk.FEORSZAM.Length > 0 && emk.FEORSZAM[0] != '9')
                    {
                        ertek = false;

                        break;
                    }

                    continue;
                }

                // Reached only for records ending after szamfejtesVeg, meaning a record covers the
                // rest of the month.
                voltMasMunkakoriViszony = true;

                if (emk.FEORSZAM.Length > 0 && emk.FEORSZAM[0] != '9')
                {
                    ertek = false;

                    break;
                }
            }

            // When no record reaches past the month, the record's own code decides, with
            // FEORSzamRegi used if FEORSzam is empty; an empty code passes.
            if (!voltMasMunkakoriViszony && ertek)
            {
                string feor = szDB.FEORSzam != "" ? szDB.FEORSzam : szDB.FEORSzamRegi;

                if (feor.Length > 0 && feor[0] != '9') ertek = false;
            }

            return ertek;
        }
        
        /// <summary>
        /// Like FEOR9AzEgeszHonapban, except the accepted codes are those whose Left(2) is "61", or
        /// exactly "7333" or "8421", and every record not ending before the period is checked the
        /// same way.
        /// </summary>
        private bool FEORMezogazdasagiAzEgeszHonapban()
        {
            bool ertek = true;
            bool voltMasMunkakoriViszony = false;

            foreach (EMUNKAKOR emk in szDB.JOGVISZONY.EMUNKAKOR.OrderBy(e => e.MEDDIG))
            {
                if (emk.MEDDIG < szamfejtesKezdet) continue;

                if (emk.MEDDIG > szamfejtesVeg) voltMasMunkakoriViszony = true;

                if (emk.FEORSZAM.Left(2) != "61"
                    && emk.FEORSZAM != "7333"
                       && emk.FEORSZAM != "8421")
                {
                    ertek = false;

                    break;
                }

                
            }

            if (!voltMasMunkakoriViszony && ertek)
            {
                string feor = szDB.FEORSzam != "" ? szDB.FEORSzam : szDB.FEORSzamRegi;

                if (feor.Left(2) != "61"
                    && feor != "7333"
                       && feor != "8421") ertek = false;
            }

            return ertek;
        }

        /// <summary>Ha a hónapban munkaidő-váltás volt, meghatározza az első időszak arányát.</summary>
        private void TeljesReszValtasElsoIdoszakArany()
        {
            // The default ratio of 1 remains when HaviBer is 0, which also avoids dividing by
            // zero, and when only one working-time segment exists.
            szDB.TeljesReszMunkValtasJarulekAranyElsoIdoszak = 1;

            if (szDB.HaviBer == 0) return;

            List<Segedeszkoz.OsszefuzottHistory> munkaidoHist = Segedeszkoz.OsszefuzMunkaido(szDB.JOGVISZONY, SzamfejtesKezdet, SzamfejtesVeg, false);

            if (munkaidoHist.Count() < 2) return; // Csak egy időszak van, tehát nem volt munkahelyváltás a hónapban.

            Segedeszkoz.OsszefuzottHistory elsoIdoszak = munkaidoHist.First();
            decimal elsoIdoszakTeljesVal = 0;

            // Adds the daily pay for each day number of the first segment. For example, days 1 to
            // 10 at 10000 each give 100000, and with HaviBer 300000 the ratio is about 0.333.
            for (int i = elsoIdoszak.Kezdet.Day; i <= elsoIdoszak.Veg.Day; i++)  elsoIdoszakTeljesVal += NapiFizetesValtassal(i);

            szDB.TeljesReszMunkValtasJarulekAranyElsoIdoszak = elsoIdoszakTeljesVal.Kerekit() / szDB.HaviBer;
        }

        /// <summary>
        /// Spreads the yearly overtime limit over the working-time segments that fall within both
        /// the current year and the employment.
        /// </summary>
        public decimal MaxTulorakSzama()
        {
            decimal? maxTulora = Adatbazis.DB.vallalat.MAXTORA;
            // Ha nincs megadva, akkor alapból 250 óra
            decimal tuloraMax = maxTulora == null ? 250 : (decimal)maxTulora;
            // A stored 0 is treated like a missing value, so both give 250.
            if (tuloraMax == 0) tuloraMax = 250;

            // Az év és a jogviszony közös szakasza: a későbbi kezdet és a korábbi vég.
            DateTime kezdet = Segedeszkoz.Kesobbi(Allando.Datumok.EvElsoNapja, szDB.Belepes);
            DateTime veg = Segedeszkoz.Korabbi(Allando.Datumok.EvUtolsoNapja, szDB.Kilepes ?? Segedeszkoz.TavoliJovo);

            List<Segedeszkoz.OsszefuzottHistory> munkaidoHist = Segedeszkoz.OsszefuzMunkaido(szDB.JOGVISZONY, kezdet, veg, false);

            decimal ido = 0;

            foreach (Segedeszkoz.OsszefuzottHistory o in munkaidoHist)
            {
                // For example, if NaptariNapokSzama returns 365 for a whole year with Ertek 40,
                // the factor is 365 * 8 / 2920 = 1 and the result is 250; with Ertek 20 it is 125.
                ido += tuloraMax * (Segedeszkoz.NaptariNapokSzama(o.Kezdet, o.Veg) * (o.Ertek / 5) / 2920);
            }
            
            return ido;
        }


        public void BerelolegBedolgozasa()
        {
            // Mid-month (HOKOZI) records are skipped, so advances are merged only into the other
            // records.
            if (szDB.HOKOZI) return;

           // Az aktuális hó előlege
            IQueryable<SZAMFEJT> szamfejtesek = Adatbazis.DB.AktualisSzamfejtesekJogviszony(szDB.JOGAZON, honap, honap,true);


            // Advance deductions get sort orders 1000000, 1001000 and so on. The counter advances
            // for each definition found, even when a zero amount is then not added.
            int sorrend = 1000000;
            foreach (SZAMFEJT eloleg in szamfejtesek)
            {
                SZLEVON szLev = new SZLEVON();

                Levonas levonas1 = Adatbazis.DB.DbForintBer.Levonas.FirstOrDefault(l => l.LEVAZON == eloleg.BerelolegLevonasAzonosito);
                if (levonas1 != null)
                {
                    szLev.LEVAZON = levonas1.LEVAZON;
                    szLev.Sorrend = sorrend;
                    sorrend += 1000;
                    // Missing flags on the deduction definition count as false.
                    szLev.AdoalapotCsokkenti = levonas1.ADOACSOKK ?? false;
                    szLev.NemKevesebbOregNyugdij = levonas1.KIFKORLAT ?? false;
                    szLev.BruttoNettoKifiz = levonas1.BRUNET;
                    szLev.AdatlapSor = levonas1.ADLAPSOR;
                    szLev.LEVFT = eloleg.KifizetedoOsszeg ?? 0;
                    szLev.BerelolegLevonasa = true;

                    // A zero or missing advance amount creates no deduction row.
                    if (szLev.LEVFT != 0)
                    {
                        szDB.SZLEVON.Add(szLev);
                    }
                }

                // Cloned rows are added to this record's lists, so the SZEJUT and SZNEMREND rows
                // become part of the sums that KIVASzemelyes builds from them.
                foreach (SZEJUT sze in eloleg.SZEJUT)
                {
                    SZEJUT szeUj = (SZEJUT)sze.Clone();
                    szDB.SZEJUT.Add(szeUj);
                }
                foreach (SZNEMREND nemRend in eloleg.SZNEMREND)
                {
                    SZNEMREND nemRendUj = (SZNEMREND)nemRend.Clone();
                    szDB.SZNEMREND.Add(nemRendUj);
                }
                foreach (SZTBEL tbEllatas in eloleg.SZTBEL)
                {
                    SZTBEL tbEllatasUj = (SZTBEL)tbEllatas.Clone();
                    szDB.SZTBEL.Add(tbEllatasUj);
                }
            }
        }
        
    }
}
