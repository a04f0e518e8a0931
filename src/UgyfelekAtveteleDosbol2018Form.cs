/*
 * Carries one employment relationship's previous-year data from the old DBF tables into the
 * database entities: monthly and quarterly contribution bases, monthly net earnings, and
 * dependants with their monthly allowance settings. It also holds a few form event handlers and a
 * pro-rata leave helper. Each read goes through Segedeszkoz.BeolvasDBFTable on vallalatPath,
 * filters by SZEMSZAM and leaves out rows where EZREGI is set. Cells are parsed with
 * KonvertalInt/KonvertalDecimal, and a null result counts as zero. Monthly and quarterly records
 * are looked up on the JOGVISZONY and created when missing, so several rows for one period are
 * summed.
 */
using System;
using System.Linq;
using System.Data;
using Adatbazis;
using ClassExtensions;


namespace Ber
{
    public partial class UgyfelekAtveteleDosbol2018Form : UgyfelekAtveteleDosbolForm
    {
        /// <summary>
        /// Rebuilds the jogviszony's previous-year monthly (EGBiztJarulekElozoEv) and quarterly
        /// (MunkPJarulekNegyedevek) contribution records from ALKTB18. It then adds TAGTB18 bases
        /// onto the same monthly records, which are not cleared in between.
        /// </summary>
        private void TP_AllaskerJarAdatokAtvetele(JOGVISZONY jogviszony, string SZEMSZAM)
        {
            // Single quotes are doubled so the identifier stays inside the SQL string literal
            // built below; a null SZEMSZAM becomes an empty string.
            string szemszamSql = (SZEMSZAM ?? "").Replace("'", "''");
            try
            {
                // The table is read before anything is deleted, so if this read throws, the catch
                // returns with the existing records untouched.
                DataTable tpAdat = Segedeszkoz.BeolvasDBFTable(vallalatPath, "select SZEMSZAM,HONAP,EBALAP,NEMREND1,NEMREND2,NEMREND3,NEMREND4,NEMREND5,NEMREND6,EUJARP,EUJARM,TAVOL FROM ALKTB18 WHERE EZREGI IS NULL AND SZEMSZAM = '" + szemszamSql + "'");
                #region EGBiztJarulekElozoEv és MunkPJarulekNegyedevek törlése
                // ToList takes a snapshot, so deleting entities does not alter the collection
                // while it is being enumerated.
                foreach (MunkPJarulekNegyedevek a in jogviszony.MunkPJarulekNegyedevek.ToList())
                {
                    DB.DbForintBer.DeleteObject(a);
                }
                foreach (EGBiztJarulekElozoEv a in jogviszony.EGBiztJarulekElozoEv.ToList())
                {
                    DB.DbForintBer.DeleteObject(a);
                }
                #endregion
                #region Beolvasás
                foreach (DataRow item in tpAdat.Rows)
                {
                    int honap = KonvertalInt(item["HONAP"].ToString(), "TP adat", 0) ?? 0;
                    decimal rendszAlap = KonvertalDecimal(item["EBALAP"].ToString(), "TP adat", 0) ?? 0;
                    decimal nemRendOsszeg = 0;
                    // The copy is taken before rendszAlap may be zeroed, so EUJARP and EUJARM
                    // flags gate the two bases independently of each other.
                    decimal jarmuSzjAlap = rendszAlap;
                    if ((KonvertalDecimal(item["EUJARP"].ToString(), "TP adat", 0) ?? 0) == 0)
                    {
                        rendszAlap = 0;
                    }
                    if ((KonvertalDecimal(item["EUJARM"].ToString(), "TP adat", 0) ?? 0) == 0)
                    {
                        jarmuSzjAlap = 0;
                    }
                    decimal tavolletNapok = KonvertalDecimal(item["TAVOL"].ToString(), "TP adat", 0) ?? 0;
                    
                    // Adds the six non-regular columns NEMREND1 through NEMREND6 into one total.
                    for (int i = 1; i <= 6; i++)
                    {
                        nemRendOsszeg += KonvertalDecimal(item["NEMREND" + i.ToString()].ToString(), "TP adat", 0) ?? 0;
                    }
                    // The month is checked only after parsing; a row with an invalid month is
                    // reported and skipped, adding nothing to either record.
                    if (honap < 1 || honap > 12)
                    {
                        Hibauzenet("Érvénytelen hónap a ALKTB táblában!");
                        continue;
                    }
                    #region EGBiztJarulekElozoEv feltöltése
                    EGBiztJarulekElozoEv munkaviszonyfoglalkoztatasElozoEvKorabbiHavalOsszegek;
                    munkaviszonyfoglalkoztatasElozoEvKorabbiHavalOsszegek = jogviszony.EGBiztJarulekElozoEv.FirstOrDefault(eg => eg.Ho == honap);
                    if (munkaviszonyfoglalkoztatasElozoEvKorabbiHavalOsszegek == null)
                    {
                        munkaviszonyfoglalkoztatasElozoEvKorabbiHavalOsszegek = new EGBiztJarulekElozoEv();
                        munkaviszonyfoglalkoztatasElozoEvKorabbiHavalOsszegek.Ho = honap;
                        jogviszony.EGBiztJarulekElozoEv.Add(munkaviszonyfoglalkoztatasElozoEvKorabbiHavalOsszegek);
                    }
                    // The non-regular part is capped at the base and the rest counts as regular.
                    // For example, a base of 300000 with a NEMREND total of 50000 gives 50000
                    // non-regular and 250000 regular; a total of 400000 gives 300000 and 0.
                    munkaviszonyfoglalkoztatasElozoEvKorabbiHavalOsszegek.NemRendszeresJarulekAlap += Math.Min(nemRendOsszeg, rendszAlap);
                    munkaviszonyfoglalkoztatasElozoEvKorabbiHavalOsszegek.RendszeresJarulekAlap += (rendszAlap - Math.Min(nemRendOsszeg, rendszAlap));
                    #endregion

                    #region MunkPJarulekNegyedevek feltöltése
                    Segedeszkoz.NegyedEv Negyed;
                    // Finds the quarter of the first day of that month in the previous year; the
                    // quarterly record is keyed by that year and quarter number.
                    Negyed = Segedeszkoz.NegyedEvKiszamol(0, new DateTime(Globalis.SzamfejtesiEvInt - 1, honap, 1), false);
                    MunkPJarulekNegyedevek elozoEvMunkaPJarulekNegyedevek = jogviszony.MunkPJarulekNegyedevek.FirstOrDefault(mu => mu.Ev == Globalis.SzamfejtesiEvInt - 1 && mu.Negyed == Negyed.Negyed);
                    if (elozoEvMunkaPJarulekNegyedevek == null)
                    {
                        elozoEvMunkaPJarulekNegyedevek = new MunkPJarulekNegyedevek();
                        elozoEvMunkaPJarulekNegyedevek.Ev = Globalis.SzamfejtesiEvInt - 1;
                        elozoEvMunkaPJarulekNegyedevek.Negyed = Negyed.Negyed;
                        jogviszony.MunkPJarulekNegyedevek.Add(elozoEvMunkaPJarulekNegyedevek);
                    }
                    elozoEvMunkaPJarulekNegyedevek.JarulekAlap += jarmuSzjAlap;

                    // Share of the month worked. With TAVOL 6 and a day count of 30 from
                    // NaptariNapokSzama, this is 1 - 6/30 = 0.8.
                    decimal ledolgozottHonapArany = 1 - tavolletNapok / Segedeszkoz.NaptariNapokSzama(Globalis.SzamfejtesiEvInt - 1, honap);
                   
                    // Months whose EUJARM-gated base is zero add to neither JarulekAlap nor the
                    // month count.
                    if (jarmuSzjAlap != 0)
                    {
                        elozoEvMunkaPJarulekNegyedevek.HonapokSzama += ledolgozottHonapArany;
                    }
                    
                    #endregion
                }
                #endregion
            }
            catch
            {
                // Any exception in the whole block lands here, not only a missing table. Deletions
                // and additions made before it stay in place, and the TAGTB18 pass below is
                // skipped.
                log.InfoFormat("Nincs meg a ALKTB tabla (SZEMSZAM: {0})", SZEMSZAM);
                return;
            }
            try
            {
                // Second pass over TAGTB18. Its amounts only add to the monthly records already
                // filled above.
                DataTable tpAdat = Segedeszkoz.BeolvasDBFTable(vallalatPath, "select SZEMSZAM,HONAP,EBALAP,EUJARP,KATA FROM TAGTB18 WHERE EZREGI IS NULL AND SZEMSZAM = '" + szemszamSql + "'");
              
                #region Beolvasás
                foreach (DataRow item in tpAdat.Rows)
                {
                    int honap = KonvertalInt(item["HONAP"].ToString(), "TP adat", 0) ?? 0;
                    decimal rendszAlap = KonvertalDecimal(item["EBALAP"].ToString(), "TP adat", 0) ?? 0;
                    if ((KonvertalDecimal(item["EUJARP"].ToString(), "TP adat", 0) ?? 0) == 0)
                    {
                        rendszAlap = 0;
                    }

                    decimal kataegyenleg = KonvertalDecimal(item["KATA"].ToString(), "TP adat", 0) ?? 0;
                    if (honap < 1 || honap > 12)
                    {
                        Hibauzenet("Érvénytelen hónap a TAGTB táblában!");
                        continue;
                    }
                    #region EGBiztJarulekElozoEv feltöltése
                    EGBiztJarulekElozoEv kataElozoEvKorabbiHavalOsszegek;
                    kataElozoEvKorabbiHavalOsszegek = jogviszony.EGBiztJarulekElozoEv.FirstOrDefault(eg => eg.Ho == honap);
                    if (kataElozoEvKorabbiHavalOsszegek == null)
                    {
                        kataElozoEvKorabbiHavalOsszegek = new EGBiztJarulekElozoEv();
                        kataElozoEvKorabbiHavalOsszegek.Ho = honap;
                        jogviszony.EGBiztJarulekElozoEv.Add(kataElozoEvKorabbiHavalOsszegek);
                    }
                    kataElozoEvKorabbiHavalOsszegek.RendszeresJarulekAlap += rendszAlap;
                    // Only the exact KATA values 50000 and 75000 add the fixed amounts 94400 and
                    // 158400; any other value adds nothing beyond EBALAP.
                    if (kataegyenleg == 50000)
                    {
                        kataElozoEvKorabbiHavalOsszegek.RendszeresJarulekAlap += 94400;
                    }
                    else if (kataegyenleg == 75000)
                    {
                        kataElozoEvKorabbiHavalOsszegek.RendszeresJarulekAlap += 158400;
                    }
                    #endregion

                }
                #endregion
            }
            catch
            {
                // The failure is only logged and nothing is rethrown, so the caller continues with
                // whatever was added before the exception.
                log.InfoFormat("Nincs meg a TAGTB tabla (SZEMSZAM: {0})", SZEMSZAM);
            }
        }

        /// <summary>
        /// Stores the previous year's monthly net earnings from ALKTB18 in TavolletAdatok records,
        /// keyed by the first day of each month.
        /// </summary>
        private void KeresetiAdatokAtvetele(JOGVISZONY jogviszony, string SZEMSZAM)
        {
            try
            {
                DataTable tpAdat = Segedeszkoz.BeolvasDBFTable(vallalatPath, "select SZEMSZAM,HONAP,LEVONAS,KIFIZ FROM ALKTB18 WHERE EZREGI IS NULL AND SZEMSZAM = '" + (SZEMSZAM ?? "").Replace("'", "''") + "'");
                #region Beolvasás
                foreach (DataRow item in tpAdat.Rows)
                {
                    int honap = KonvertalInt(item["HONAP"].ToString(), "TP adat", 0) ?? 0;
                    // A HONAP outside 1..12 is skipped here; the contributions read reports it.
                    if (honap < 1 || honap > 12)
                        continue;
                    // The key is the first day of the month, which the lookup below matches
                    // exactly.
                    DateTime idoszak = new DateTime(Globalis.SzamfejtesiEvInt - 1, honap, 1);
                    decimal LEVONAS = KonvertalDecimal(item["LEVONAS"].ToString(), "TP adat", 0) ?? 0;

                    decimal nettoKereset = KonvertalDecimal(item["KIFIZ"].ToString(), "TP adat", 0) ?? 0;
                    TavolletAdatok tavolletAdatok = jogviszony.TavolletAdatok.FirstOrDefault(t => t.Idoszak == idoszak);
                    if (tavolletAdatok == null)
                    {
                        tavolletAdatok = new TavolletAdatok();
                        jogviszony.TavolletAdatok.Add(tavolletAdatok);
                        tavolletAdatok.Idoszak = idoszak;
                    }
                    // Deductions are added back to the amount paid out, so the stored net earnings
                    // cover the pay before those deductions. The rows of several workplaces for the
                    // same month are added up.
                    tavolletAdatok.NettoBerOsszeg += nettoKereset + LEVONAS;

                }
                #endregion
            }
            catch (Exception ex)
            {
                // Read or parse failures are logged without rethrowing, leaving the records added
                // so far.
                log.Error("Nincs meg a ALKTB tábla",ex);
            }
        }
        
        /// <summary>
        /// Shows the hint when the box gains focus. It is placed at x 0 and at the box's height,
        /// just below its top-left corner.
        /// </summary>
        private void AtutalLevonasKodTextBox_Enter(object sender, EventArgs e)
        {
            toolTip.Show("Ha kitölti, akkor az ilyen kódú levonás esetén a jogviszonyoknál átutalásos bérfizetést jelöl és beírja a bankszámlaszámot.", AtutalLevonasKodTextBox, 0, AtutalLevonasKodTextBox.Height);
        }

        /// <summary>
        /// Shows or clears the error icon only. e.Cancel is not set, so focus may still leave the
        /// box with a zero value.
        /// </summary>
        private void TesztUjVAzonTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (TesztUjVAzonTextBox.ValueDecimal == 0)
            {
                errorProviderAll.SetError(TesztUjVAzonTextBox, "Nem lehet nulla!");
            }
            else
            {
                errorProviderAll.SetError(TesztUjVAzonTextBox, "");
            }

        }

        /// <summary>
        /// Prorates the yearly base Alap by the days from entry to December 31 of the previous
        /// year, counting both ends. A null Alap gives 0.
        /// </summary>
        private short IdoaranyosSzabadsagIdeiglenes(short? Alap, DateTime? Belepes)
        {

            DateTime eleje = new DateTime(Globalis.SzamfejtesiEvInt - 1, 1, 1), vege = new DateTime(Globalis.SzamfejtesiEvInt - 1, 12, 31);
            // Comparisons with a null Belepes are false, so null is not reassigned here; the ??
            // below falls back to the year start instead. Dates outside the year also fall back to
            // the year start.
            if (Belepes < eleje || Belepes > vege)
            {
                Belepes = eleje;
            }
            TimeSpan ido = vege - (Belepes ?? eleje);
            // Days from entry to December 31, counting both days. Entry on July 1 of a 365-day
            // year gives 183 + 1 = 184.
            decimal netto = (decimal)ido.TotalDays + 1;
            netto.HaNegativLegyenNulla();
            decimal szorzo = netto / 365;
            // Continuing the example, 184 / 365 × 20 = 10.08, which rounds to 10. A full leap year
            // gives 366/365, so the result can slightly exceed Alap before rounding.
            return (short)Math.Round((szorzo * (Alap ?? 0)).HaNegativLegyenNulla(), MidpointRounding.AwayFromZero);

        }

        /// <summary>
        /// Copies the expected-child data and the dependants' monthly records from the old
        /// relationship row. The JOGEltartott and JOGEltartottKedvezmeny records are appended to
        /// whatever the jogviszony already holds.
        /// </summary>
        private void EltartotakAtveszt(DataRow regiJogviszony, JOGVISZONY jogviszony, SZEMELY szemely)
        {
            // A count of 0 is stored as null, and a null count skips the dates entirely.
            jogviszony.Magzat1Szam = (int?)KonvertalDecimal(regiJogviszony["MAGZAT1"].ToString(), "Magzatok száma(1)", 0);
            if (jogviszony.Magzat1Szam == 0) jogviszony.Magzat1Szam = null;
            if (jogviszony.Magzat1Szam != null)
            {
                jogviszony.Magzat1Kezdet = KonvertalDatum(regiJogviszony["VARAND1K"].ToString(), "VARAND1K");
                // A missing start date is reported and replaced with Segedeszkoz.HonapEleje(1,
                // null). The end date has no fallback and may stay null.
                if (jogviszony.Magzat1Kezdet == null)
                {
                    Hibauzenet("Ha a magzatok száma meg van adva, akkor kötelező kitölteni a kezdődátumot is! (Az év eleje lett beállítva)");
                    jogviszony.Magzat1Kezdet = Segedeszkoz.HonapEleje(1, null);
                }
                jogviszony.Magzat1Veg = KonvertalDatum(regiJogviszony["VARAND1V"].ToString(), "VARAND1V");
            }
            jogviszony.Magzat2Szam = (int?)KonvertalDecimal(regiJogviszony["MAGZAT2"].ToString(), "Magzatok száma(2)", 0);
            if (jogviszony.Magzat2Szam == 0) jogviszony.Magzat2Szam = null;
            if (jogviszony.Magzat2Szam != null)
            {
                jogviszony.Magzat2Kezdet = KonvertalDatum(regiJogviszony["VARAND2K"].ToString(), "VARAND2K");
                if (jogviszony.Magzat2Kezdet == null)
                {
                    Hibauzenet("Ha a magzatok száma meg van adva, akkor kötelező kitölteni a kezdődátumot is! (Az év eleje lett beállítva)");
                    jogviszony.Magzat2Kezdet = Segedeszkoz.HonapEleje(1, null);
                }
                jogviszony.Magzat2Veg = KonvertalDatum(regiJogviszony["VARAND2V"].ToString(), "VARAND2V");
            }
            // DateTime.MinValue marks an unset declaration date, so the jogviszony's existing
            // value is kept in that case.
            if (eltartottNyilatkozatValtozasDatum != DateTime.MinValue)
            {
                jogviszony.EltartottKedvNyilatDatum = eltartottNyilatkozatValtozasDatum;
            }
            if (eltartottNyilatkozatNyilatkozatDatum != DateTime.MinValue)
            {
                jogviszony.EltartottKedvNyilatBekovDatum = eltartottNyilatkozatNyilatkozatDatum;
            }
            // True for any NOCSALK value except exactly "N", including empty.
            bool nocsalk = (regiJogviszony["NOCSALK"].ToString() != "N");
            foreach (ELTARTOTT ert in szemely.ELTARTOTT)
            {
                for (int i = 1; i <= 12; i++)
                {
                    JOGEltartott jogelt = new JOGEltartott();
                    jogelt.Honap = i;
                    jogelt.ELTARTAZ = ert.ELTARTAZ;
                    if (nocsalk)
                    {
                        // The cache must hold an entry for each dependant's ELTARTAZ with at least
                        // 12 monthly codes; index i - 1 maps month 1 to the first code.
                        jogelt.Tipus = eltartottKodokCache[jogelt.ELTARTAZ][i - 1];
                    }
                    else
                    {
                        jogelt.Tipus = Allando.EltartottTipus.NemSzamit0;
                    }
                    jogviszony.JOGEltartott.Add(jogelt);
                    jogelt.MODDATE = DateTime.Now;
                    jogelt.MODNEV = Globalis.Felhasznalo.Nev;
                }
            }
            #region JOGEltartottKedvezmeny feltöltése
            // The 12 monthly allowance records are created only when the person has at least one
            // dependant.
            if (szemely.ELTARTOTT.Count() > 0)
            {
                for (int i = 1; i <= 12; i++)
                {
                    JOGEltartottKedvezmeny jogeltkedv = new JOGEltartottKedvezmeny();
                    jogeltkedv.Honap = i;
                    jogviszony.JOGEltartottKedvezmeny.Add(jogeltkedv);
                    if (nocsalk)
                    {
                        // Column names get a two-digit month suffix, so March reads CSJKNEM03,
                        // GYERKAT03 and GYERKJV03.
                        jogeltkedv.CsaladiKedvJarulekokbol = (regiJogviszony["CSJKNEM" + i.ToString("D2")].ToString() != "N");
                        decimal? kedvmeghat = KonvertalDecimal(regiJogviszony["GYERKAT" + i.ToString("D2")].ToString(), "eltartott kedvezmény megosztás mértéke", 0);
                        // A missing or zero amount means no sharing. Otherwise GYERKJV "X" selects
                        // OsszegSajatJogv4 and any other value selects Osszeg2.
                        if (kedvmeghat == null || kedvmeghat == 0)
                        {
                            jogeltkedv.KedvMegosztasMod = Allando.EltartottMegosztasMod.Nincs1;
                        }
                        else
                        {
                            if (regiJogviszony["GYERKJV" + i.ToString("D2")].ToString() == "X")
                            {
                                jogeltkedv.KedvMegosztasMod = Allando.EltartottMegosztasMod.OsszegSajatJogv4;
                            }
                            else
                            {
                                jogeltkedv.KedvMegosztasMod = Allando.EltartottMegosztasMod.Osszeg2;
                            }
                        }
                        jogeltkedv.KedvMegosztasErteke = kedvmeghat ?? 0;
                    }
                    else
                    {
                        jogeltkedv.CsaladiKedvJarulekokbol = false;
                        jogeltkedv.KedvMegosztasMod = Allando.EltartottMegosztasMod.Nincs1;
                        jogeltkedv.KedvMegosztasErteke = 0;
                    }
                    jogeltkedv.MODDATE = DateTime.Now;
                    jogeltkedv.MODNEV = Globalis.Felhasznalo.Nev;
                }
            }
            #endregion
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on explicit disposal, not when
            // called from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }



}
