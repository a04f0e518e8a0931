/*
 * Fills pages 10, 12 and 13 of the per-person part of the form from one payroll settlement record
 * (SZAMFEJT), and writes the header fields those pages need. Pages 10 and 12 merge the work-time
 * periods of the settlement month and write one page per period, at most two. Each page gets its
 * own relationship sequence number, and most of its amounts go through AranytSzamol with the
 * ratio, the last-period flag and that number. Page 13 instead puts simplified-employment records
 * into rows, 16 to a page, using a counter the caller passes by ref. The headers read the instance
 * fields vallalat and aktualisSzemely, so these must be set before any page method runs.
 */
using System;
using System.Linq;
using ClassExtensions;

namespace Ber
{
    partial class Nyomtatvany08 : NyomtatvanyAlap
    {

        /// <summary>
        /// Writes page 10 only when the record has a part taxed under EKHO. The sequence number is
        /// a value parameter, so the increments made here never reach the caller.
        /// </summary>
        private void Lap08M_10(SZAMFEJT sz, NyomtatvanyElemDictionary szem, NyomtatvanyElemDictionary ceges, int jogviszonySzama)
        {
            // Simplified-employment records go to page 13 instead. They never appear on page 10 or
            // page 12.
            if (sz.FOGJEL == Allando.FoglalkoztatasJellege.EgyszerusitettFoglalkoztats6) return;
            // A relationship that ended before the settlement period began produces no page. A
            // null last working day means the relationship is still running.
            if (sz.UtolsoMunkanap != null && sz.UtolsoMunkanap < sz.SzamfejtesKezdet) return;
            // The starting sequence number is replaced by whatever ElsoSzabadOldal returns for
            // page "10".
            jogviszonySzama = ElsoSzabadOldal(szem, "10", jogviszonySzama);
            if (SzamfejtesAlkalmazott.VanEKHOSzerintAdozoResz(sz))
            {
                // Merges the relationship's work-time entries that fall inside the settlement
                // period. Each resulting item has a Kezdet and a Veg, and each item becomes one
                // page.
                var osszefuzott = Segedeszkoz.OsszefuzMunkaido(sz.JOGVISZONY, sz.SzamfejtesKezdet, sz.SzamfejtesVeg);
                int l = 0;
                // The flag is shared instance state, set to true when the month holds more than
                // one merged period. Page 12 sets the same flag again.
                TobbMunkaidoHonapbanVagyNullasFelmIdo = osszefuzott.Count > 1;
                foreach (var j in osszefuzott)
                {
                    // Only two periods are processed, so the second one is always treated as last,
                    // even when more follow. With three periods, indexes 0 and 1 are written and
                    // index 1 gets utolso = true. With a single period, index 0 is also the last.
                    bool utolso = l == osszefuzott.Count() - 1 || l == 1;
                    // Both periods receive the same first-period ratio. What each period gets from
                    // it depends on the utolso flag and the sequence number passed to
                    // AranytSzamol.
                    Lap08M_10_Ismetlodo(sz, szem, ceges, jogviszonySzama, j.Kezdet, j.Veg, sz.TeljesReszMunkValtasJarulekAranyElsoIdoszak, utolso);
                    jogviszonySzama++;
                    l++;
                    if (l == 2) break;
                }
            }
        }

        /// <summary>
        /// Writes one page-10 instance. JogviszonySorszam is set first so that every field lookup
        /// below goes to this relationship's page.
        /// </summary>
        private void Lap08M_10_Ismetlodo(SZAMFEJT sz, NyomtatvanyElemDictionary szem, NyomtatvanyElemDictionary ceges, int jogviszonySzama, DateTime kezdet, DateTime veg, decimal arany, bool utolso)
        {
            szem.JogviszonySorszam = jogviszonySzama;
            MLapFejlec("10", sz, szem);

            szem["biztositas_tol_fejlec10"].Value = datumforma(kezdet);
            szem["biztositas_ig_fejlec10"].Value = datumforma(veg);
            szem["nyugdijkod10"].Value = sz.AlkMinNyugdijKod ?? Allando.NyugdijKod08.NemReszesul0;
            szem["alk_minosege_azonosito10"].Value = AlkalmazasMinosegeKod(sz);
            szem["jogviszony_tol_rovid_fejlec10"].Value = JogviszonyTolRovidFejelc(sz);
            // The sequence number is zero-padded to three digits, so 7 becomes "007".
            szem["jogviszony_sorszam10"].Value = jogviszonySzama.ToString("D3");
            // A missing upper limit counts as 60000000 and writes "1". A limit of 250000000 writes
            // "2". Any other value leaves the field unwritten.
            decimal felsoHatar = sz.EKHOFelsoHatara ?? 60000000;
            if (felsoHatar == 60000000) szem["ekho_ertekhatar_10"].Value = "1";
            else if (felsoHatar == 250000000) szem["ekho_ertekhatar_10"].Value = "2";
            // Each amount adds the record's own value to the sum of the same value over its SZEJUT
            // entries, then proportions the total. The income is computed once and repeated beside
            // each contribution block below.
            decimal EKHOsJovedelem = AranytSzamol(sz.EKHOsJovedelem + sz.SZEJUT.Sum(s => s.EKHOsJovedelem), arany, utolso, jogviszonySzama);
            decimal EKHOEGTOsszeg = AranytSzamol(sz.EKHOEGTOsszeg + sz.SZEJUT.Sum(s => s.EKHOEGTOsszeg), arany, utolso, jogviszonySzama);
            // Each block is written only when its contribution is nonzero, so an unused category
            // leaves its fields blank.
            if (EKHOEGTOsszeg != 0)
            {
                szem["EKHO_EGT_jovedelem"].ValueD = EKHOsJovedelem;
                szem["EKHO_EGT_osszeg"].ValueD = EKHOEGTOsszeg;
            }
            decimal EKHOMunkaadoOsszeg = AranytSzamol(sz.EKHOMunkaadoOsszeg + sz.SZEJUT.Sum(s => s.EKHOMunkaadoOsszeg), arany, utolso, jogviszonySzama);
            if (EKHOMunkaadoOsszeg != 0)
            {
                szem["EKHO_munkaado_jovedelem"].ValueD = EKHOsJovedelem;
                szem["EKHO_munkaado_osszeg"].ValueD = EKHOMunkaadoOsszeg;
            }
            decimal EKHONyugdijasOszzeg = AranytSzamol(sz.EKHONyugdijasOssszeg + sz.SZEJUT.Sum(s => s.EKHONyugdijasOssszeg), arany, utolso, jogviszonySzama);
            if (EKHONyugdijasOszzeg != 0)
            {
                szem["EKHO_nyugdijas_jovedelem"].ValueD = EKHOsJovedelem;
                szem["EKHO_nyugdijas_osszeg"].ValueD = EKHONyugdijasOszzeg;
            }
            var ekhoMSZJA = AranytSzamol(sz.EKHOSZJAMaganszemelyOszeg + sz.SZEJUT.Sum(s => s.EKHOSZJAMaganszemelyOszeg), arany, utolso, jogviszonySzama);
            var ekhoMNYUGJARUL = AranytSzamol(sz.EKHONyugdijjarulekMaganszemelyOsszeg + sz.SZEJUT.Sum(s => s.EKHONyugdijjarulekMaganszemelyOsszeg), arany, utolso, jogviszonySzama);
            var ekhoMTERMEGBIZTJARUL = AranytSzamol(sz.EKHOTermEgbiztJarulekMaganszemelyOsszeg + sz.SZEJUT.Sum(s => s.EKHOTermEgbiztJarulekMaganszemelyOsszeg), arany, utolso, jogviszonySzama);
            // The private-person block is gated on the total of its three parts. If SZJA is 0 but
            // the pension part is 500, the block is still written, with a 0 SZJA field.
            var ekhoMOssz = ekhoMSZJA + ekhoMNYUGJARUL + ekhoMTERMEGBIZTJARUL;
            if (ekhoMOssz != 0)
            {
                szem["EKHO_maganszemely_jovedelem"].ValueD = EKHOsJovedelem;
                szem["EKHO_maganszemely_osszeg"].ValueD = ekhoMOssz;
                szem["EKHO_maganszemely_SZJA_osszeg"].ValueD = ekhoMSZJA;
                szem["EKHO_maganszemely_nyugjar_osszeg"].ValueD = ekhoMNYUGJARUL;
                szem["EKHO_maganszemely_termegbizt_osszeg"].ValueD = ekhoMTERMEGBIZTJARUL;
            }
            szem["ekho_tv_3_jelolese"].Value = sz.EKHOsKozteherTeljesites ? "X" : "";
            // EKHOHivatasosSportolo is compared with true, so both false and null skip the block.
            if (sz.EKHOHivatasosSportolo == true)
            {
                szem["sportoló_jelölése_10"].Value = "X";
                // For sportspeople the employer income field is written whenever the income is
                // nonzero, even if the employer contribution above was zero.
                if (EKHOsJovedelem != 0)
                {
                    szem["EKHO_munkaado_jovedelem"].ValueD = EKHOsJovedelem;
                }
            }
        }

        /// <summary>
        /// Mirrors Lap08M_10, with the same exclusions, two-period limit and sequence numbering. It
        /// always iterates the periods, however; whether anything is written is decided per period
        /// inside Lap08M_12_Ismetlodo.
        /// </summary>
        private void Lap08M_12(SZAMFEJT sz, NyomtatvanyElemDictionary szem, NyomtatvanyElemDictionary ceges, int jogviszonySzama)
        {
            if (sz.FOGJEL == Allando.FoglalkoztatasJellege.EgyszerusitettFoglalkoztats6) return;

            if (sz.UtolsoMunkanap != null && sz.UtolsoMunkanap < sz.SzamfejtesKezdet) return;
            jogviszonySzama = ElsoSzabadOldal(szem, "12", jogviszonySzama);
            var osszefuzott = Segedeszkoz.OsszefuzMunkaido(sz.JOGVISZONY, sz.SzamfejtesKezdet, sz.SzamfejtesVeg);
            int l = 0;
            TobbMunkaidoHonapbanVagyNullasFelmIdo = osszefuzott.Count > 1;
            foreach (var j in osszefuzott)
            {
                bool utolso = l == osszefuzott.Count() - 1 || l == 1;
                Lap08M_12_Ismetlodo(sz, szem, jogviszonySzama, j.Kezdet, j.Veg, sz.TeljesReszMunkValtasJarulekAranyElsoIdoszak, utolso);
                jogviszonySzama++;
                l++;
                if (l == 2) break;
            }
        }

        /// <summary>
        /// JogviszonySorszam is set even when no allowance applies, in which case the page stays
        /// empty.
        /// </summary>
        private void Lap08M_12_Ismetlodo(SZAMFEJT sz, NyomtatvanyElemDictionary szem, int jogviszonySzama, DateTime kezdet, DateTime veg, decimal arany, bool utolso)
        {
            szem.JogviszonySorszam = jogviszonySzama;
            decimal szochobazis = sz.SzocHoAdoAlap;
            if (sz.HonapbanLejaroRehabkartyaAranySzaz != null)
            {
                // The base is scaled by a percentage when a rehabilitation card expires in the
                // month. For example, 300000 at 50 becomes 150000.
                szochobazis *= sz.HonapbanLejaroRehabkartyaAranySzaz.Value / 100;
            }

            // Page 12 is written only when an allowance was actually claimed.
            if (Szamfejtes.VaneIgenybevettSzochoKedv(sz))
            {
                MLapFejlec("12", sz, szem);
                szem["biztositas_tol_fejlec12"].Value = datumforma(kezdet);
                szem["biztositas_ig_fejlec12"].Value = datumforma(veg);
                szem["nyugdijkod12"].Value = sz.AlkMinNyugdijKod ?? Allando.NyugdijKod08.NemReszesul0;
                szem["alk_minosege_azonosito12"].Value = AlkalmazasMinosegeKod(sz);
                szem["jogviszony_tol_rovid_fejlec12"].Value = JogviszonyTolRovidFejelc(sz);
                szem["jogviszony_sorszam12"].Value = jogviszonySzama.ToString("D3");
                // The allowance window is clipped to the period: the later of the two starts and
                // the earlier of the two ends. Both SzochoKedvDatumtol and SzochoKedvDatumig are
                // read with .Value, so they must be set whenever an allowance is claimed.
                szem["szocho_kedvezmeny_kezdet"].Value = datumforma(sz.SzochoKedvDatumtol.Value > kezdet ? sz.SzochoKedvDatumtol.Value : kezdet);
                szem["szocho_kedvezmeny_veg"].Value = datumforma(sz.SzochoKedvDatumig.Value < veg ? sz.SzochoKedvDatumig.Value : veg);
                szem["szocho_adoalap_kedv"].ValueD = AranytSzamol(szochobazis, arany, utolso, jogviszonySzama);
                // The full amount is 19.5 percent of the base, so 100000 gives 19500.
                szem["szocho_osszeg_kedv"].ValueD = AranytSzamol(szochobazis * 19.5M / 100, arany, utolso, jogviszonySzama);
                if (sz.SzochoKedv000SzazAlap != null)
                {
                    // For this base the whole 19.5 percent is the allowance, and the payable
                    // amount is written as 0.
                    szem["szocho_22szaz_kedv_alap"].ValueD = AranytSzamol(sz.SzochoKedv000SzazAlap ?? 0, arany, utolso, jogviszonySzama);
                    szem["szocho_22szaz_kedv_osszeg"].ValueD = AranytSzamol((sz.SzochoKedv000SzazAlap ?? 0) * 0.195M, arany, utolso, jogviszonySzama);
                    szem["szocho_000szaz_kotelez_alap"].ValueD = AranytSzamol(sz.SzochoKedv000SzazAlap ?? 0, arany, utolso, jogviszonySzama);
                    szem["szocho_000szaz_kotelez_osszeg"].ValueD = 0;
                }
                if (sz.SzochoKedv110SzazAlap != null)
                {
                    szem["szocho_110szaz_kedv_alap"].ValueD = AranytSzamol(sz.SzochoKedv110SzazAlap ?? 0, arany, utolso, jogviszonySzama);
                    szem["szocho_110szaz_kedv_osszeg"].ValueD = AranytSzamol((sz.SzochoKedv110SzazAlap ?? 0) * 0.0975M, arany, utolso, jogviszonySzama);
                    szem["szocho_110szaz_kotelez_alap"].ValueD = AranytSzamol(sz.SzochoKedv110SzazAlap ?? 0, arany, utolso, jogviszonySzama);
                    // The payable amount is the rounded 19.5 percent minus the rounded 9.75
                    // percent. For 100000 that is 19500 - 9750 = 9750.
                    szem["szocho_110szaz_kotelez_osszeg"].ValueD = AranytSzamol(((sz.SzochoKedv110SzazAlap ?? 0) * 19.5M / 100).Kerekit() - ((sz.SzochoKedv110SzazAlap ?? 0) * 0.0975M).Kerekit(), arany, utolso, jogviszonySzama);
                }
                if (sz.SzochoKedv150SzazAlap != null)
                {
                    szem["szocho_007szaz_kedv_alap"].ValueD = AranytSzamol(sz.SzochoKedv150SzazAlap ?? 0, arany, utolso, jogviszonySzama);
                    szem["szocho_007szaz_kedv_osszeg"].ValueD = AranytSzamol((sz.SzochoKedv150SzazAlap ?? 0) * 7M / 100, arany, utolso, jogviszonySzama);
                    szem["szocho_150szaz_kotelez_alap"].ValueD = AranytSzamol(sz.SzochoKedv150SzazAlap ?? 0, arany, utolso, jogviszonySzama);
                    // Same pattern at 7 percent. For 100000 that is 19500 - 7000 = 12500.
                    szem["szocho_150szaz_kotelez_osszeg"].ValueD = AranytSzamol(((sz.SzochoKedv150SzazAlap ?? 0) * 19.5M / 100).Kerekit() - ((sz.SzochoKedv150SzazAlap ?? 0) * 7M / 100).Kerekit(), arany, utolso, jogviszonySzama);
                }
                // The part of the base with no allowance is the proportioned total base minus each
                // proportioned allowance base. Every term is rounded on its own, and a null base
                // counts as 0. Before proportioning, a total of 300000 with a first base of 100000
                // and no others leaves 200000.
                szem["szocho_figy_nem_vehet_alap"].ValueD = ((AranytSzamol(szochobazis, arany, utolso, jogviszonySzama).Kerekit() - AranytSzamol(sz.SzochoKedv000SzazAlap ?? 0, arany, utolso, jogviszonySzama).Kerekit()) - (AranytSzamol(sz.SzochoKedv110SzazAlap ?? 0, arany, utolso, jogviszonySzama).Kerekit())) - (AranytSzamol(sz.SzochoKedv150SzazAlap ?? 0, arany, utolso, jogviszonySzama).Kerekit());
                // This reads back the three payable fields written above and the szocho_osszeg
                // field, so it must stay after those assignments. For a category whose base is
                // null, it reads whatever that field already holds.
                szem["szocho_figy_nem_vehet_osszeg"].ValueD = AranytSzamol(sz.SzocHoOsszeg.Kerekit(), arany, utolso, jogviszonySzama) - (szem["szocho_000szaz_kotelez_osszeg"].ValueD.Kerekit() + szem["szocho_110szaz_kotelez_osszeg"].ValueD.Kerekit() + szem["szocho_150szaz_kotelez_osszeg"].ValueD.Kerekit()) - szem["szocho_osszeg"].ValueD.Kerekit();
                // The first non-null allowance amount in this chain chooses the code, so the order
                // of checks sets precedence. If both AllaskeresesiKedvOsszeg and
                // DoktorjeloltUtaniKedvOsszeg are set, "14" is written. Two different amounts lead
                // to "10". When none is set, the field is left untouched.
                if (sz.ReszmunkaidosKedvOsszeg != null)
                {
                    szem["szocho_adokedvezmeny"].Value = "01";
                }
                else if (sz.SzochoKedv_KozfoglalkoztatasiKedvOsszeg != null)
                {
                    szem["szocho_adokedvezmeny"].Value = "02";
                }
                else if (sz.RehabilitaciosKartyaKedvOsszeg != null)
                {
                    szem["szocho_adokedvezmeny"].Value = "03";
                }
                else if (sz.MegvaltozottMunkakepessegKedvOsszeg != null)
                {
                    szem["szocho_adokedvezmeny"].Value = "04";
                }
                else if (sz.SzakkepzNemIgenyloMunkKedvOsszeg != null)
                {
                    szem["szocho_adokedvezmeny"].Value = "05";
                }
                else if (sz.Alatt25PalyakezdoKedvOsszeg != null)
                {
                    szem["szocho_adokedvezmeny"].Value = "06";
                }
                else if (sz.SzocHoAlatt25KedvOsszeg != null)
                {
                    szem["szocho_adokedvezmeny"].Value = "07";
                }
                else if (sz.SzocHoFelett55KedvOsszeg != null)
                {
                    szem["szocho_adokedvezmeny"].Value = "08";
                }
                else if (sz.TartosAllaskeresoKedvOsszeg != null)
                {
                    szem["szocho_adokedvezmeny"].Value = "09";
                }
                else if (sz.GyedetKovetoKedvOsszeg != null)
                {
                    szem["szocho_adokedvezmeny"].Value = "10";
                }
                else if (sz.SzabadValZonaKedvOsszeg != null)
                {
                    szem["szocho_adokedvezmeny"].Value = "11";
                }
                else if (sz.KutatokUtaniKedvOsszeg != null)
                {
                    szem["szocho_adokedvezmeny"].Value = "12";
                }
                else if (sz.AllaskeresesiKedvOsszeg != null)
                {
                    szem["szocho_adokedvezmeny"].Value = "14";
                }
                else if (sz.DoktorjeloltUtaniKedvOsszeg != null)
                {
                    szem["szocho_adokedvezmeny"].Value = "13";
                }
                else if (sz.GyedetKoveto3GYKedvOsszeg != null)
                {
                    szem["szocho_adokedvezmeny"].Value = "10";
                }
                else if (sz.MGazdasagbanFoglKedvOsszeg != null)
                {
                    szem["szocho_adokedvezmeny"].Value = "15";
                }
                else if (sz.KarrierHidKedvOsszeg != null)
                {
                    szem["szocho_adokedvezmeny"].Value = "16";
                }
            }
        }

        /// <summary>
        /// Handles only simplified-employment records. Each call fills one row, and the caller's
        /// counter picks the page and the row.
        /// </summary>
        private void Lap08M_13(SZAMFEJT sz, NyomtatvanyElemDictionary szem, NyomtatvanyElemDictionary ceges, int jogviszonySzama, ref int egyszerusitettJogviszonySzam)
        {
            if (sz.FOGJEL != Allando.FoglalkoztatasJellege.EgyszerusitettFoglalkoztats6) return;
            // Sixteen rows fit on a page. A counter of 17 gives page 2, row 1, and field suffix
            // "_01".
            int lap = egyszerusitettJogviszonySzam / 16 + 1;
            int i = egyszerusitettJogviszonySzam % 16;
            string nev = "_" + i.ToString("D2");
            szem.JogviszonySorszam = lap;
            // Header fields are written only for the first row of each page, so later rows on the
            // same page never overwrite them.
            if (i == 0)
            {
                MLapFejlec("13", sz, szem);
                szem["nyugdijkod13"].Value = sz.AlkMinNyugdijKod ?? Allando.NyugdijKod08.NemReszesul0;
                szem["alk_minosege_azonosito13"].Value = "60";
                szem["jogviszony_tol_rovid_fejlec13"].Value = "000000";
                szem["jogviszony_sorszam13"].Value = "000";
                szem["cegyszfog_masik_allamban_biztositott"].Value = sz.MasikTagallambanBiztositott == true ? "X" : "";
            }
            // Employment modes not listed here leave the type field unwritten.
            if (sz.FOGMOD == Allando.FoglalkoztatasModja.Alkalmi6)
            {
                szem["egyszfog_jellege" + nev].Value = "06";
            }
            else if (sz.FOGMOD == Allando.FoglalkoztatasModja.MezogazdIdeny7)
            {
                szem["egyszfog_jellege" + nev].Value = "03";
            }
            else if (sz.FOGMOD == Allando.FoglalkoztatasModja.TurisztIdeny8)
            {
                szem["egyszfog_jellege" + nev].Value = "05";
            }
            else if (sz.FOGMOD == Allando.FoglalkoztatasModja.FilmipariStatiszta9)
            {
                szem["egyszfog_jellege" + nev].Value = "07";
            }
            szem["egyszfog_tol" + nev].Value = datumforma(sz.SzamfejtesKezdet, true);
            szem["egyszfog_ig" + nev].Value = datumforma(sz.SzamfejtesVeg, true);
            szem["egyszfog_napok" + nev].ValueD = sz.LedolgozottNapokSzama.Kerekit();
            szem["egyszfog_netto_osszeg" + nev].ValueD = (sz.OsszesBer + sz.BetegszabadsagKorrekcioPenz + sz.BetegSzabEllatasDija + sz.EgyebJuttatasokDijaAdoAlap + sz.NemRendszeresJovedelemDija).Kerekit();
            szem["egyszfog_kozteher_osszeg" + nev].ValueD = (sz.EgyszerusitettKozteher).Kerekit();
            if (sz.FOGMOD != Allando.FoglalkoztatasModja.FilmipariStatiszta9)
            {
                // Film-extra rows never get the minimum-wage marker.
                szem["egyszfog_kozteher_garmin" + nev].Value = sz.EgyszKotelezoenFizBer == Allando.KotelezoenFizetendoBer.GarantalberminimumG ? "I" : "N";
            }
            // The totals are increased rather than assigned, so each call adds this row's rounded
            // amounts to what earlier calls already wrote.
            szem["egyszfog_netto_osszeg_osszesen"].ValueD += (sz.OsszesBer + sz.BetegszabadsagKorrekcioPenz + sz.BetegSzabEllatasDija + sz.EgyebJuttatasokDijaAdoAlap + sz.NemRendszeresJovedelemDija).Kerekit();
            szem["egyszfog_kozteher_osszeg_osszesen"].ValueD += (sz.EgyszerusitettKozteher).Kerekit();
            // The counter advances only after the row is complete, so the caller's next call fills
            // the next row or starts a new page.
            egyszerusitettJogviszonySzam++;
        }

        /// <summary>
        /// Copies the company's tax number and tax ID, and the current person's tax ID and name
        /// parts, into fields whose names end with the page number.
        /// </summary>
        private void MLapFejlec(string lapSzam, SZAMFEJT sz, NyomtatvanyElemDictionary szem)
        {
            szem["adozo_adoszam_" + lapSzam].Value = vallalat.ADOSZAM;
            szem["adozo_adoazonosito_jel_" + lapSzam].Value = Segedeszkoz.EgyeniCegAdoazonosito(vallalat);
            szem["adoazonosito_jel_" + lapSzam].Value = aktualisSzemely.ADOAZON;
            szem["csaladi_titulus_" + lapSzam].Value = aktualisSzemely.TITULUS;
            szem["csaladi_vnev_" + lapSzam].Value = aktualisSzemely.VEZNEV;
            szem["csaladi_knev_" + lapSzam].Value = aktualisSzemely.UTONEV;
        }

        /// <summary>
        /// Writes the company header into the company-level dictionary. The company name is added
        /// only when NEvIsKell is true.
        /// </summary>
        private void ALapFejlec(string lapSzam, NyomtatvanyElemDictionary ceges, bool NEvIsKell = false)
        {
            ceges["adoszam_" + lapSzam].Value = vallalat.ADOSZAM;
            ceges["adoazonosito_jel_" + lapSzam].Value = Segedeszkoz.EgyeniCegAdoazonosito(vallalat);
            if (NEvIsKell) ceges["nev_" + lapSzam].Value = vallalat.VNEV;
        }
    }
}
