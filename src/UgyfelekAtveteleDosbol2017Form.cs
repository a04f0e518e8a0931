/*
 * Copies one person's prior-year payroll figures from the ALKTB17 and TAGTB17 tables into a
 * JOGVISZONY and its child collections, and fills its dependent rows and a prorated leave figure.
 * Each table read goes through Segedeszkoz.BeolvasDBFTable on vallalatPath, filtered by SZEMSZAM
 * and by EZREGI being null. The contribution import first clears two collections, then adds each
 * row into per-month and per-quarter records, so rows for the same month or quarter add up. Every
 * date is built from Globalis.SzamfejtesiEvInt - 1, which makes the data belong to the year before
 * the payroll year.
 */
using System;
using System.Linq;
using Adatbazis;
using ClassExtensions;
using System.Data;


namespace Ber
{
    public partial class UgyfelekAtveteleDosbol2017Form : UgyfelekAtveteleDosbolForm
    {
        /// <summary>
        /// Bad months are reported through Hibauzenet and skipped. If anything in the ALKTB17 block
        /// throws, the method logs the table as missing and returns, so the TAGTB17 block never
        /// runs.
        /// </summary>
        private void TP_AllaskerJarAdatokAtvetele(JOGVISZONY jogviszony, String SZEMSZAM)
        {
            DataTable dtALKTB;
            try
            {
                // Single quotes in SZEMSZAM are doubled so the value stays inside the SQL literal,
                // and a null SZEMSZAM is sent as an empty string.
                dtALKTB = Segedeszkoz.BeolvasDBFTable(vallalatPath,
                    "select SZEMSZAM,HONAP,EBALAP,NEMREND1,NEMREND2,NEMREND3,NEMREND4,NEMREND5,NEMREND6,EUJARP,EUJARM,TAVOL " +
                    "FROM ALKTB17 WHERE EZREGI IS NULL AND SZEMSZAM = '" + (SZEMSZAM ?? "").Replace("'", "''") + "'");
                // ki kell törölni az adatokat, mivel több munkahelyek is lehetnek egy ALKTB-ben
                foreach (MunkPJarulekNegyedevek mu in jogviszony.MunkPJarulekNegyedevek.ToList())
                    DB.DbForintBer.DeleteObject(mu);
                // Both collections are emptied before the loop because the loop only adds with +=,
                // so several workplace rows for one month can sum into one record.
                foreach (EGBiztJarulekElozoEv egbij in jogviszony.EGBiztJarulekElozoEv.ToList())
                    DB.DbForintBer.DeleteObject(egbij);
                foreach (DataRow dtRow in dtALKTB.Rows)
                {
                    // A value that does not convert becomes 0 through GetValueOrDefault, and the
                    // month check below then rejects it.
                    int honap = KonvertalInt(dtRow["HONAP"].ToString(), "TP adat").GetValueOrDefault();
                    decimal EBALAP = KonvertalDecimal(dtRow["EBALAP"].ToString(), "TP adat").GetValueOrDefault();  // dolgozói EBALAP
                    // The copy is taken before any zeroing so that EUJARP and EUJARM each decide
                    // on their own base. Example: EBALAP 300000 with EUJARP 0 and EUJARM nonzero
                    // gives EBALAP 0 but eujarBAlap 300000.
                    decimal eujarBAlap = EBALAP;
                    if (KonvertalDecimal(dtRow["EUJARP"].ToString(), "TP adat").GetValueOrDefault() == decimal.Zero)
                        EBALAP = decimal.Zero;
                    if (KonvertalDecimal(dtRow["EUJARM"].ToString(), "TP adat").GetValueOrDefault() == decimal.Zero)
                        eujarBAlap = decimal.Zero;
                    decimal TAVOL = KonvertalDecimal(dtRow["TAVOL"].ToString(), "TP adat").GetValueOrDefault();  // távollét, ami a rendszeres havi bérbe esett
                    decimal NEMREND = decimal.Zero;
                    // Adds up NEMREND1 to NEMREND6; a column that does not convert adds 0.
                    for (int i = 1; i <= 6; i++)
                    {
                        NEMREND += KonvertalDecimal(dtRow["NEMREND" + i.ToString()].ToString(), "TP adat").GetValueOrDefault();  // nem rendszeres juttatások
                    }
                    // The check runs after every column has been converted, so a bad month is
                    // reported once per row and the row adds nothing.
                    if (honap < 1 || honap > 12)
                    {
                        Hibauzenet("Érvénytelen hónap a ALKTB táblában!");
                        continue;
                    }
                    EGBiztJarulekElozoEv eg = jogviszony.EGBiztJarulekElozoEv.FirstOrDefault(eg2 => eg2.Ho == honap);
                    if (eg == null)
                    {
                        eg = new EGBiztJarulekElozoEv();
                        eg.Ho = honap;
                        jogviszony.EGBiztJarulekElozoEv.Add(eg);
                    }
                    // EBALAP is split so the two parts always add back to it, with the non-regular
                    // part capped at EBALAP. Example: EBALAP 300000 and NEMREND 50000 give 50000
                    // non-regular and 250000 regular; NEMREND 400000 gives 300000 and 0.
                    eg.NemRendszeresJarulekAlap += Math.Min(NEMREND, EBALAP);
                    eg.RendszeresJarulekAlap += EBALAP - Math.Min(NEMREND, EBALAP);

                    // Finds the quarter of this month in the previous year, which keys the
                    // employer record below.
                    Segedeszkoz.NegyedEv negyedev = Segedeszkoz.NegyedEvKiszamol(0, new DateTime(Globalis.SzamfejtesiEvInt - 1, honap, 1), false);

                    // ------------ Munkaltatói nyilvántartáshoz kell
                    MunkPJarulekNegyedevek mu2 = jogviszony.MunkPJarulekNegyedevek.FirstOrDefault(mu => mu.Ev == Globalis.SzamfejtesiEvInt - 1 && mu.Negyed == negyedev.Negyed);
                    // One record per year and quarter, so up to three months of rows feed the same
                    // record.
                    if (mu2 == null)
                    {
                        mu2 = new MunkPJarulekNegyedevek();
                        mu2.Ev = Globalis.SzamfejtesiEvInt - 1;
                        mu2.Negyed = negyedev.Negyed;
                        jogviszony.MunkPJarulekNegyedevek.Add(mu2);
                    }
                    mu2.JarulekAlap += eujarBAlap;
                    // sz is the share of the month not covered by TAVOL, counted against the day
                    // count that NaptariNapokSzama returns for the month. Example: TAVOL 6 with a
                    // 30-day count gives 1 - 6/30 = 0.8. It is added to HonapokSzama only when the
                    // month has a nonzero eujarBAlap.
                    decimal sz = decimal.One - TAVOL / Segedeszkoz.NaptariNapokSzama(Globalis.SzamfejtesiEvInt - 1, honap);
                    if (eujarBAlap != decimal.Zero)
                    {
                        mu2.HonapokSzama += sz;
                    }
                    // ------------ Munkaltatói nyilvántartáshoz kell eddig
                }
            }
            catch
            {
                log.InfoFormat("Nincs meg a ALKTB tabla (SZEMSZAM: {0})", SZEMSZAM);
                return;
            }
            try
            {
                // Adds the TAGTB17 rows into the same monthly records the ALKTB17 block filled.
                // Nothing is cleared here, so this must run after that block. A failure is only
                // logged.
                foreach (DataRow dtRow in Segedeszkoz.BeolvasDBFTable(vallalatPath,
                    "select SZEMSZAM,HONAP,EBALAP,EUJARP,KATA FROM TAGTB17 WHERE EZREGI IS NULL AND SZEMSZAM = '" + (SZEMSZAM ?? "").Replace("'", "''") + "'").Rows)
                {
                    int honap = KonvertalInt(dtRow["HONAP"].ToString(), "TP adat").GetValueOrDefault();
                    decimal EBALAP = KonvertalDecimal(dtRow["EBALAP"].ToString(), "TP adat").GetValueOrDefault();  // dolgozói EBALAP
                    // As in the ALKTB17 block, a zero EUJARP cancels this row's EBALAP.
                    if (KonvertalDecimal(dtRow["EUJARP"].ToString(), "TP adat").GetValueOrDefault() == decimal.Zero)
                        EBALAP = decimal.Zero;
                    decimal KATA = KonvertalDecimal(dtRow["KATA"].ToString(), "TP adat").GetValueOrDefault();
                    if (honap < 1 || honap > 12)
                    {
                        Hibauzenet("Érvénytelen hónap a TAGTB táblában!");
                        continue;
                    }
                    EGBiztJarulekElozoEv eg = jogviszony.EGBiztJarulekElozoEv.FirstOrDefault(eg2 => eg2.Ho == honap);
                    if (eg == null)
                    {
                        eg = new EGBiztJarulekElozoEv();
                        eg.Ho = honap;
                        jogviszony.EGBiztJarulekElozoEv.Add(eg);
                    }
                    eg.RendszeresJarulekAlap += EBALAP;
                    // Only a KATA of exactly 50000 or 75000 adds its fixed amount to the regular
                    // base; any other value adds nothing beyond EBALAP.
                    if (KATA == 50000)
                        eg.RendszeresJarulekAlap += 94400;
                    if (KATA == 75000)
                        eg.RendszeresJarulekAlap += 158400;
                }
            }
            catch
            {
                log.InfoFormat("Nincs meg a TAGTB tabla (SZEMSZAM: {0})", SZEMSZAM);
            }

        }

        /// <summary>
        /// Reads LEVONAS and KIFIZ for each ALKTB17 row of the person into a TavolletAdatok record
        /// per month. Existing records are not cleared, so the sums are added to whatever
        /// NettoBerOsszeg already holds. Any failure is logged with its exception.
        /// </summary>
        private void KeresetiAdatokAtvetele(JOGVISZONY jogviszony, String SZEMSZAM)
        {
            try
            {
                foreach (DataRow dtRow in Segedeszkoz.BeolvasDBFTable(vallalatPath,
                    "select SZEMSZAM,HONAP,LEVONAS,KIFIZ " +
                    "FROM ALKTB17 WHERE EZREGI IS NULL AND SZEMSZAM = '" + (SZEMSZAM ?? "").Replace("'", "''") + "'").Rows)
                {
                    int honap = KonvertalInt(dtRow["HONAP"].ToString(), "TP adat").GetValueOrDefault();
                    // A month outside 1..12 is skipped here; the contributions read reports it.
                    if (honap < 1 || honap > 12)
                        continue;
                    // The record key is the first day of the month in the previous year; the
                    // lookup below matches it by exact DateTime equality.
                    DateTime datum = new DateTime(Globalis.SzamfejtesiEvInt - 1, honap, 1);
                    decimal levonasOsszesen = KonvertalDecimal(dtRow["LEVONAS"].ToString(), "TP adat").GetValueOrDefault();  // levonások
                    decimal kifizetettOsszeg = KonvertalDecimal(dtRow["KIFIZ"].ToString(), "TP adat").GetValueOrDefault();  // kifizetett összeg
                    TavolletAdatok ta = jogviszony.TavolletAdatok.FirstOrDefault(t => t.Idoszak == datum);
                    if (ta == null)
                    {
                        ta = new TavolletAdatok();
                        jogviszony.TavolletAdatok.Add(ta);
                        ta.Idoszak = datum;
                    }
                    // Net pay is stored before deductions: the amount paid out plus the
                    // deductions. The rows of several workplaces for the same month are added up.
                    ta.NettoBerOsszeg += kifizetettOsszeg + levonasOsszesen;
                }
            }
            catch (Exception e)
            {
                log.Error("Nincs meg a ALKTB tábla", e);
            }
        }

        /// <summary>
        /// Shows the hint just below the text box, using the box height as the vertical offset.
        /// </summary>
        private void AtutalLevonasKodTextBox_Enter(object sender, EventArgs e)
        {
            toolTip.Show("Ha kitölti, akkor az ilyen kódú levonás esetén a jogviszonyoknál átutalásos bérfizetést jelöl és beírja a bankszámlaszámot.", AtutalLevonasKodTextBox, 0, AtutalLevonasKodTextBox.Height);
        }

        /// <summary>
        /// Only marks the field through errorProviderAll and never sets e.Cancel, so focus can
        /// still leave a zero value; the empty string clears the mark.
        /// </summary>
        private void TesztUjVAzonTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (TesztUjVAzonTextBox.ValueDecimal == 0)
                errorProviderAll.SetError(TesztUjVAzonTextBox, "Nem lehet nulla!");
            else
                errorProviderAll.SetError(TesztUjVAzonTextBox, "");
        }

        /// <summary>
        /// Prorates the yearly Alap by the days from entry to the end of the previous year. A null
        /// or out-of-year Belepes counts from 1 January. Example: entry on 1 July of a 365-day year
        /// gives 183 + 1 = 184 days, 184/365 ≈ 0.504, and Alap 20 gives 10.08, which rounds to 10.
        /// A null Alap gives 0.
        /// </summary>
        short IdoaranyosSzabadsagIdeiglenes(short? Alap, DateTime? Belepes)
        {
            DateTime ev1 = new DateTime(Globalis.SzamfejtesiEvInt - 1, 1, 1);
            DateTime ev2 = new DateTime(Globalis.SzamfejtesiEvInt - 1, 12, 31);
            if (Belepes < ev1 || Belepes > ev2)
                Belepes = ev1;
            decimal napokSzama = (decimal)(ev2 - (Belepes ?? ev1)).TotalDays + 1;
            napokSzama.HaNegativLegyenNulla();

            decimal munkaviszonyEvekbenKifejezve = napokSzama / 365;
            // AwayFromZero turns an exact half up, so 10.5 becomes 11.
            return (short)Math.Round((munkaviszonyEvekbenKifejezve * (Alap ?? 0)).HaNegativLegyenNulla(), MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Copies the two fetus counts and their dates from the old row, then the declaration
        /// dates. It then adds twelve JOGEltartott rows for each of the person's ELTARTOTT and,
        /// when any exist, twelve JOGEltartottKedvezmeny rows. Existing rows are not removed first.
        /// </summary>
        void EltartotakAtveszt(DataRow regiJogviszony, JOGVISZONY jogviszony, SZEMELY szemely)
        {
            // Casting the decimal? to int? drops any fraction and leaves null as null. A count of
            // 0 is then treated as no count, so its dates are not read.
            jogviszony.Magzat1Szam = (int?)KonvertalDecimal(regiJogviszony["MAGZAT1"].ToString(), "Magzatok száma(1)");
            if (jogviszony.Magzat1Szam == 0)
                jogviszony.Magzat1Szam = null;
            if (jogviszony.Magzat1Szam != null)
            {
                jogviszony.Magzat1Kezdet = KonvertalDatum(regiJogviszony["VARAND1K"].ToString(), "VARAND1K");
                if (jogviszony.Magzat1Kezdet == null)
                {
                    // A count without a start date is reported, and the start is set from
                    // Segedeszkoz.HonapEleje(1, null).
                    Hibauzenet("Ha a magzatok száma meg van adva, akkor kötelező kitölteni a kezdődátumot is! (Az év eleje lett beállítva)");
                    jogviszony.Magzat1Kezdet = Segedeszkoz.HonapEleje(1, null);
                }
                jogviszony.Magzat1Veg = KonvertalDatum(regiJogviszony["VARAND1V"].ToString(), "VARAND1V");
            }
            jogviszony.Magzat2Szam = (int?)KonvertalDecimal(regiJogviszony["MAGZAT2"].ToString(), "Magzatok száma(2)");
            if (jogviszony.Magzat2Szam == 0)
                jogviszony.Magzat2Szam = null;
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

            // DateTime.MinValue marks a date that was never set, so it leaves the existing value
            // in place.
            if (eltartottNyilatkozatValtozasDatum != DateTime.MinValue)
                jogviszony.EltartottKedvNyilatDatum = eltartottNyilatkozatValtozasDatum;
            if (eltartottNyilatkozatNyilatkozatDatum != DateTime.MinValue)
                jogviszony.EltartottKedvNyilatBekovDatum = eltartottNyilatkozatNyilatkozatDatum;

            // Any NOCSALK other than "N", including an empty value, counts as real data.
            bool valodiAdat = regiJogviszony["NOCSALK"].ToString() != "N";
            // JOGELTARTOTT 
            foreach (ELTARTOTT el in szemely.ELTARTOTT)
            {
                // One row per month and dependent, so two dependents give 24 rows.
                for (int i = 1; i <= 12; i++)
                {
                    JOGEltartott joe = new JOGEltartott();
                    joe.Honap = i;
                    joe.ELTARTAZ = el.ELTARTAZ;
                    // Every month takes its type from the same cached entry at index 11.
                    if (valodiAdat)
                        joe.Tipus = eltartottKodokCache[joe.ELTARTAZ][11];
                    else
                        joe.Tipus = Allando.EltartottTipus.NemSzamit0;
                    jogviszony.JOGEltartott.Add(joe);
                    joe.MODDATE = DateTime.Now;
                    joe.MODNEV = Globalis.Felhasznalo.Nev;
                }
            }
            // JOG_Eltartott_kedvezmeny
            if (szemely.ELTARTOTT.Count() > 0)
            {
                for (int i = 1; i <= 12; i++)
                {
                    JOGEltartottKedvezmeny joek = new JOGEltartottKedvezmeny();
                    joek.Honap = i;
                    jogviszony.JOGEltartottKedvezmeny.Add(joek);
                    if (valodiAdat)
                    {
                        joek.CsaladiKedvJarulekokbol = regiJogviszony["CSJKNEM12"].ToString() != "N";
                        {
                            decimal? GYERKAT12 = KonvertalDecimal(regiJogviszony["GYERKAT12"].ToString(), "eltartott kedvezmény megosztás mértéke");
                            // Zero or missing GYERKAT12 means no sharing. Otherwise GYERKJV12 "X"
                            // selects OsszegSajatJogv4 and any other value selects Osszeg2. The
                            // amount is stored with null turned into 0.
                            if (GYERKAT12 == decimal.Zero || GYERKAT12 == null)
                                joek.KedvMegosztasMod = Allando.EltartottMegosztasMod.Nincs1;
                            else
                            {
                                if (regiJogviszony["GYERKJV12"].ToString() == "X")
                                    joek.KedvMegosztasMod = Allando.EltartottMegosztasMod.OsszegSajatJogv4;
                                else
                                    joek.KedvMegosztasMod = Allando.EltartottMegosztasMod.Osszeg2;
                            }
                            joek.KedvMegosztasErteke = GYERKAT12 ?? decimal.Zero;
                        }
                    }
                    else
                    {
                        joek.CsaladiKedvJarulekokbol = false;
                        joek.KedvMegosztasMod = Allando.EltartottMegosztasMod.Nincs1;
                        joek.KedvMegosztasErteke = decimal.Zero;
                    }
                    joek.MODDATE = DateTime.Now;
                    joek.MODNEV = Globalis.Felhasznalo.Nev;
                }
            }
        }

        /// <summary>
        /// Disposes the designer components only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
