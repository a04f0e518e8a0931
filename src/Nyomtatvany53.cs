/*
 * Builds the personal income tax return for one person as a form whose identifier is the payroll
 * year followed by "53", filling a shared field dictionary page by page. LetrehozSzemelyes runs
 * the page fillers in a fixed order, and later pages read totals that earlier pages wrote. Most
 * amounts come from the person's stored form entries, looked up by label through M30Mezo, while
 * personal data comes from the person record. Problems found on the way go into hibaLista, and
 * every public method returns that list's running count. Letrehoz runs the whole build and then
 * saves the database.
 */
using ClassExtensions;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;


namespace Ber
{
    class Nyomtatvany53 : NyomtatvanyAlap
    {
        /// <summary>
        /// Employer of the person, read from the person record when the builder is created.
        /// </summary>
        VALLAL vallalat;
        /// <summary>
        /// Person whose return is built; every page filler and the label lookups read from this
        /// record.
        /// </summary>
        SZEMELY szemely;

        /// <summary>
        /// Saves the database before anything is built, then starts with an empty form container
        /// and an empty list of generated forms.
        /// </summary>
        public Nyomtatvany53(SZEMELY Szemely)
        {
            szemely = Szemely;
            vallalat = szemely.VALLAL;
            Adatbazis.DB.SaveDB(false, false, false);
            Nyomtatvanyok = new nyomtatvanyok();
            nyomtatvanyLista = new List<nyomtatvany>();
        }

        /// <summary>
        /// Fills the form header: the identifier is the payroll year plus "53", and the remark
        /// field repeats the person's current full name. When KellHiba is true and name, tax number
        /// and tax ID are all empty, a message is added to hibaLista.
        /// </summary>
        private void FejlecKitoltes(nyomtatvany ny, Boolean KellHiba)
        {
            ny.nyomtatvanyinformacio = new nyomtatvanyinformacio();
            ny.nyomtatvanyinformacio.nyomtatvanyazonosito = Segedeszkoz.SzamfDatumEv + "53";
            ny.nyomtatvanyinformacio.nyomtatvanyverzio = "1.0";
            ny.nyomtatvanyinformacio.adozo = new adozo();
            ny.nyomtatvanyinformacio.adozo.nev = Segedeszkoz.TeljesNev(szemely,Segedeszkoz.NevTipus.Mostani);
            ny.nyomtatvanyinformacio.adozo.adoazonosito = szemely.ADOAZON;
            ny.nyomtatvanyinformacio.megjegyzes = Segedeszkoz.TeljesNev(szemely, Segedeszkoz.NevTipus.Mostani);

            if (ny.nyomtatvanyinformacio.adozo.nev == "" && ny.nyomtatvanyinformacio.adozo.adoszam == "" && ny.nyomtatvanyinformacio.adozo.adoazonosito == "" && KellHiba)
                this.hibaLista.Add("Az adózó következő 3 paramétere közül legalább egyet meg kell adni: Név,adószám,adóazonosító!");
        }

        /// <summary>
        /// Builds the return for the stored person, then saves the database. The result is the
        /// number of collected messages, so 0 means the build went through cleanly.
        /// </summary>
        public override int Letrehoz()
        {
            LetrehozSzemelyes(szemely);
            Adatbazis.DB.SaveDB(true, true, false);
            return hibaLista.Count();
        }

        /// <summary>
        /// Registers a new form in nyomtatvanyLista, then fills its header without the
        /// empty-taxpayer check. Pages are filled into one shared dictionary that starts at page
        /// index 1 with the private-person mark set.
        /// </summary>
        public int LetrehozSzemelyes(SZEMELY szemely)
        {
            nyomtatvany ny53 = new nyomtatvany();
            nyomtatvanyLista.Add(ny53);

            FejlecKitoltes(ny53, false);
            NyomtatvanyElemDictionary szem = new NyomtatvanyElemDictionary(Segedeszkoz.SzamfDatumEv + "53",this);
            szem.JogviszonySorszam = 1;
            szem["maganszemelykent"].Value = "X";

            LapFolap(szem, ny53);
            LapA(szem, ny53);
            LapB(szem, ny53);
            // LapC adds the Lap4 amount [04]E178 into [C]C61, so Lap4 must have run first.
            Lap4(szem, ny53);//  Lap4 elé érdemes tenni, mert akkor a C lapnál nem kell 2x módosítani

            // Lap3 changes the dictionary's page index for dependant pages, so it runs last, once
            // the single-page fields are already written.
            LapC(szem, ny53);
            Lap3(szem, ny53);

            // Transfers everything collected in the dictionary into the form object.
            NyomtatvanybaFeltolt(ref ny53, ref szem, szemely, false);
            return hibaLista.Count; // Ha  egyáltalán nem került semmi a hibalistába, akkor végül nem keletkezett hiba

        }

        /// <summary>
        /// Fills the main page from the person record. The count it returns includes messages added
        /// by earlier steps.
        /// </summary>
        public int LapFolap(NyomtatvanyElemDictionary szem, nyomtatvany ny53)
        {
            szem["adoazonosito_jel"].Value = szemely.ADOAZON;
            szem["csaladi_titulus"].Value = szemely.TITULUS;
            szem["csaladi_vnev"].Value = szemely.VEZNEV;
            szem["csaladi_knev"].Value = szemely.UTONEV;
            // Sex is written as "1" for true and "2" for false, and the field stays blank when no
            // value is stored.
            if (szemely.NEME != null)
                szem["neme"].Value = szemely.NEME == true ? "1" : "2";
            szem["szuletesi_vnev"].Value = szemely.LVEZNEV;
            szem["szuletesi_knev"].Value = szemely.LUTONEV;
            szem["szuletesi_hely"].Value = szemely.SZULHELY;
            // A missing birth date is passed as DateTime.MinValue.
            szem["szuletesi_ido"].Value = datumforma(szemely.SZULIDO ?? DateTime.MinValue, false);
            // The "+36" prefix is removed, so "+36301234567" becomes "301234567".
            szem["szemely_telefon"].Value = szemely.TELEFON.Replace("+36", "");
            szem["anyja_neve"].Value = Segedeszkoz.TeljesNev(szemely, Segedeszkoz.NevTipus.Anyja);
            szem["helyseg"].Value = szemely.HELYSEG;
            szem["irszam"].Value = szemely.IRSZAM;
            szem["utca"].Value = szemely.KOZTNEV;
            szem["kozterulet_jelleg"].Value = szemely.KOZTER;
            szem["hazszam"].Value = szemely.HAZSZAM;
            szem["epulet"].Value = szemely.EPULET;
            szem["lepcso"].Value = szemely.LEPCSO;
            szem["emelet"].Value = szemely.EMELET;
            szem["ajto"].Value = szemely.AJTO;
            // An account number longer than 8 characters is split after the 8th character into two
            // fields, and the bank name is added. Otherwise the postal payment address is filled
            // instead.
            if (szemely.BANKSZ.Length > 8)
            {
                szem["bankszamla1"].Value = szemely.BANKSZ.Left(8);
                szem["bankszamla2"].Value = szemely.BANKSZ.Substring(8);
                szem["banknev"].Value = szemely.SzamlavezetoBankNeve;
            }
            else
            {
                szem["fiz_irszam"].Value = szemely.IRSZAM;
                szem["fiz_varos"].Value = szemely.HELYSEG;
                // Joins the address parts, adding separators only for parts that are present.
                // Example: street "Fő", type "utca", number "1", building "A", no staircase, floor
                // "2", door "5" gives "Fő utca 1/A 2/5". With no floor it gives "Fő utca 1/A 5".
                szem["fiz_cim_tobbi"].Value = (szemely.KOZTNEV + " " + szemely.KOZTER + " " + szemely.HAZSZAM + (szemely.EPULET == "" ? "" : "/" + szemely.EPULET) + (szemely.LEPCSO == "" ? "" : " " + szemely.LEPCSO) + (szemely.EMELET == "" ? "" : " " + szemely.EMELET) + ((szemely.EMELET != "" && szemely.AJTO != "") ? "/" : "") + ((szemely.EMELET == "" && szemely.AJTO != "") ? " " : "") + ((szemely.AJTO == "") ? "" : szemely.AJTO)).Trim();
            }
            szem["alarias_helyseg"].Value = szemely.HELYSEG;
            szem["alarias_datum"].Value = datumforma(Globalis.AktualisSzamfejtesiDatum, false);
            return hibaLista.Count;
        }

        /// <summary>
        /// Fills page A mostly by copying stored values, where a label "7-B" feeds field [A]B7. It
        /// then derives the tax base and the family allowance figures. Later pages read [A]B29.
        /// </summary>
        public int LapA(NyomtatvanyElemDictionary szem, nyomtatvany ny53)
        {
            szem["teljes_nev"].Value = Segedeszkoz.TeljesNev(szemely, Segedeszkoz.NevTipus.Mostani);
            szem["A_adoazonosito"].Value = szemely.ADOAZON;

            szem["[A]D1"].ValueD_Ures = M30Mezo("1-D");
            szem["[A]B2"].ValueD_Ures = M30Mezo("2-B");
            szem["[A]C2"].ValueD_Ures = M30Mezo("2-C");
            szem["[A]D2"].ValueD_Ures = M30Mezo("2-D");
            szem["[A]B3"].ValueD_Ures = M30Mezo("3-B");
            szem["[A]C3"].ValueD_Ures = M30Mezo("3-C");
            szem["[A]D3"].ValueD_Ures = M30Mezo("3-D");
            szem["[A]D4"].ValueD_Ures = M30Mezo("4-D");
            szem["[A]D5"].ValueD_Ures = M30Mezo("5-D");
            szem["[A]B6"].ValueD_Ures = M30Mezo("6-B");
            szem["[A]C6"].ValueD_Ures = M30Mezo("6-C");
            szem["[A]D6"].ValueD_Ures = M30Mezo("6-D");
            szem["[A]B7"].ValueD_Ures = M30Mezo("7-B");
            szem["[A]C7"].ValueD_Ures = M30Mezo("7-C");
            szem["[A]D7"].ValueD_Ures = M30Mezo("7-D");
            // The cost-ratio mark on row 7 is set only when row 7 has any amount and at least one
            // employment relationship uses the 10% cost-ratio statement.
            if (szem["[A]B7"].ValueD != 0 || szem["[A]C7"].ValueD != 0 || szem["[A]D7"].ValueD != 0)
            {
                if (szemely.JOGVISZONY.Any(j => j.KTGELSZ == Allando.KoltsegelszamoloasiNyilatkozat.Kolteseghanyad10_1))
                    szem["[A]A7"].Value = "X";
            }
            szem["[A]B8"].ValueD_Ures = M30Mezo("8-B");
            szem["[A]C8"].ValueD_Ures = M30Mezo("8-C");
            szem["[A]D8"].ValueD_Ures = M30Mezo("8-D");

            szem["[A]B9"].ValueD_Ures = M30Mezo("9-B");
            szem["[A]C9"].ValueD_Ures = M30Mezo("9-C");
            szem["[A]D9"].ValueD_Ures = M30Mezo("9-D");
            szem["[A]D10"].ValueD_Ures = M30Mezo("10-D");
            szem["[A]D11"].ValueD_Ures = M30Mezo("11-D");
            szem["[A]D12"].ValueD_Ures = M30Mezo("12-D");
            szem["[A]D13"].ValueD_Ures = M30Mezo("13-D");

            szem["[A]B14"].ValueD_Ures = M30Mezo("14-B");
            szem["[A]C14"].ValueD_Ures = M30Mezo("14-C");
            szem["[A]D14"].ValueD_Ures = M30Mezo("14-D");
            szem["[A]B15"].ValueD_Ures = M30Mezo("15-B");
            szem["[A]C15"].ValueD_Ures = M30Mezo("15-C");
            szem["[A]D15"].ValueD_Ures = M30Mezo("15-D");
            szem["[A]B16"].ValueD_Ures = M30Mezo("16-B");
            szem["[A]C16"].ValueD_Ures = M30Mezo("16-C");
            szem["[A]D16"].ValueD_Ures = M30Mezo("16-D");
            szem["[A]B17"].ValueD_Ures = M30Mezo("17-B");
            szem["[A]C17"].ValueD_Ures = M30Mezo("17-C");
            szem["[A]D17"].ValueD_Ures = M30Mezo("17-D");

            szem["[A]D18"].ValueD = M30Mezo("18-D");
            // Row 20 takes its value from the stored label "611-B", not from a row-20 label.
            szem["[A]B20"].ValueD_Ures = M30Mezo("611-B");
            // Example: D18 = 1,000,000 and B20 = 200,000 give B21 = 800,000. This value is later
            // copied to B29.
            szem["[A]B21"].ValueD = szem["[A]D18"].ValueD - szem["[A]B20"].ValueD;

            // Collects the payrolls of every employment relationship. B22 is built up as the sum
            // of the family allowance maximum returned for each payroll.
            List<SZAMFEJT> osszesSzam = szemely.JOGVISZONY.SelectMany(j => j.SZAMFEJT).ToList();
            decimal max;
            foreach (SZAMFEJT sza in osszesSzam)
            {
                Szamfejtes.CsaladiKedvezmenyMaximuma(out max, sza);
                szem["[A]B22"].ValueD_Ures += max;
            }
            szem["[A]A24"].ValueD_Ures = M30Mezo("IV_13-C");
            // Rounded 6.67 multiple of A24. For example, A24 = 1,000 gives B24 = 6,670.
            szem["[A]B24"].ValueD_Ures = (szem["[A]A24"].ValueD * (decimal)6.67).Kerekit();
            // B25 is written only when some family allowance maximum was summed.
            if (szem["[A]B22"].ValueD != 0)
                szem["[A]B25"].ValueD = szem["[A]B22"].ValueD - szem["[A]B24"].ValueD;
            szem["[A]B29"].ValueD = szem["[A]B21"].ValueD;
            return hibaLista.Count;
        }

        /// <summary>
        /// Fills page B: the tax is 15% of the base carried over from [A]B29, reduced by the stored
        /// row 45 amount and never below zero.
        /// </summary>
        public int LapB(NyomtatvanyElemDictionary szem, nyomtatvany ny53)
        {
            szem["B_teljes_nev"].Value = Segedeszkoz.TeljesNev(szemely, Segedeszkoz.NevTipus.Mostani);
            szem["B_adoazonosito"].Value = szemely.ADOAZON;
            szem["[B]C36"].ValueD = szem["[A]B29"].ValueD;
            // Example: a base of 800,000 gives a tax of 120,000 after rounding.
            szem["[B]C40"].ValueD = (szem["[B]C36"].ValueD * (decimal)0.15).Kerekit();
            szem["[B]C44"].ValueD = szem["[B]C40"].ValueD;
            szem["[B]B45"].ValueD_Ures = M30Mezo("45-B");
            szem["[B]B47"].ValueD_Ures = szem["[B]B45"].ValueD;
            // Remaining tax after the row 47 deduction. A negative result is stored as 0.
            szem["[B]B48"].ValueD = (szem["[B]C44"].ValueD - szem["[B]B47"].ValueD).HaNegativLegyenNulla();
            szem["[B]B55"].ValueD_Ures = M30Mezo("55-B");
            szem["[B]A56"].ValueD_Ures = M30Mezo("56-A");
            szem["[B]B56"].ValueD_Ures = M30Mezo("56-B");

            szem["[B]B57"].ValueD_Ures = M30Mezo("57-B");

            return hibaLista.Count;
        }

        /// <summary>
        /// Fills page C by setting the tax due (C64) against the tax already paid (C76). The
        /// positive difference goes to C77 when tax is still due, or to C80 when too much was paid.
        /// </summary>
        public int LapC(NyomtatvanyElemDictionary szem, nyomtatvany ny53)
        {
            szem["C_teljes_nev"].Value = Segedeszkoz.TeljesNev(szemely, Segedeszkoz.NevTipus.Mostani);
            szem["C_adoazonosito"].Value = szemely.ADOAZON;
            szem["[C]B65"].ValueD_Ures = M30Mezo("65-B");
            // Row 67 takes its value from the stored label "67-E".
            szem["[C]B67"].ValueD_Ures = M30Mezo("67-E");
            // Adds up the dividend advance tax over every payroll of the relationships with
            // occupation type Egyeb5, and gives 0 when none exist.
            decimal kulfeloszt = szemely.JOGVISZONY.Where(j => j.FoglalkozasJellege == Allando.FoglalkoztatasJellege.Egyeb5).SelectMany(j => j.SZAMFEJT).Sum(sz => (decimal?)sz.EgyebOsztalekElolegAdoja) ?? 0;
            szem["[C]B66"].ValueD_Ures = kulfeloszt;
            szem["[C]B69"].ValueD = szem["[C]B65"].ValueD + szem["[C]B66"].ValueD + szem["[C]B67"].ValueD;
            szem["[C]C76"].ValueD = szem["[C]B69"].ValueD;
            // Adds the page B remaining tax to the Lap4 total [04]E178.
            szem["[C]C61"].ValueD = szem["[B]B48"].ValueD + szem["[04]E178"].ValueD;
            szem["[C]C64"].ValueD = szem["[C]C61"].ValueD;
            // Example: C64 = 120,000 and C76 = 100,000 give C77 = 20,000 and C80 = 0. When the
            // amounts are swapped, C77 = 0 and C80 = 20,000.
            szem["[C]C77"].ValueD = (szem["[C]C64"].ValueD - szem["[C]C76"].ValueD).HaNegativLegyenNulla();
            szem["[C]C79"].ValueD = szem["[C]C77"].ValueD;
            szem["[C]C80"].ValueD = (szem["[C]C76"].ValueD - szem["[C]C64"].ValueD).HaNegativLegyenNulla();

            return hibaLista.Count;
        }

        /// <summary>
        /// Fills page 03 with the first-marriage allowance months, the allowance sharing marks and
        /// the dependants, three per page. The number of the last page filled is written to the
        /// main page.
        /// </summary>
        public int Lap3(NyomtatvanyElemDictionary szem, nyomtatvany ny53)
        {
            // When both stored labels 610-B and 611-B are zero, page 03 is skipped completely.
            if (M30Mezo("610-B") == 0 && M30Mezo("611-B") == 0)
                return hibaLista.Count;
            int? Lapszam = null;
            // Only the first relationship that grants the marriage allowance is used for the month
            // codes.
            JOGVISZONY konkJogv = szemely.JOGVISZONY.FirstOrDefault(j => j.JarHazasKedvezmeny);
            if (konkJogv != null)
            {
                szem["ElsHazas_adoazon"].Value = szemely.HazasTAdoazonosito;
                szem["ElsHazas_nev"].Value = (szemely.HazasTVezeteknev + " " + szemely.HazasTUtonev).Trim();
                Lapszam = 1;
                var szamf = konkJogv.SZAMFEJT.ToList();

                // For each month, the code comes from that month's payroll when one exists, and
                // otherwise from the relationship itself. A maximum of 0 and a maximum of exactly
                // 33335 each get their own code, and any other amount is marked as shared. A month
                // outside the allowance period is marked not eligible. Fields are named with a
                // two-digit month, such as ElsHazas_ho03.
                for (int ho = 1; ho <= 12; ho++)
                {
                    var szam = szamf.FirstOrDefault(hsz => hsz.IDOSZAK == ho);
                    if (szam != null)
                    {
                        if (szam.JarHazasKedvezmeny)
                        {
                            if (Segedeszkoz.VanAtfedesazIdoszakokKozott(Segedeszkoz.HonapEleje(ho), Segedeszkoz.HonapVege(ho), szam.HazasKedvKezdete, szam.HazasKedvVege))
                            {
                                if (szam.HazasKedvMaxOsszeg == 0)
                                    szem["ElsHazas_ho" + ho.ToString("D2")].Value = Allando.SZJAElsohazasKod.TeljesO2;
                                else if (szam.HazasKedvMaxOsszeg == 33335)
                                    szem["ElsHazas_ho" + ho.ToString("D2")].Value = Allando.SZJAElsohazasKod.TeljesEn1;
                                else
                                    szem["ElsHazas_ho" + ho.ToString("D2")].Value = Allando.SZJAElsohazasKod.Megosztva3;
                            }
                            else
                                szem["ElsHazas_ho" + ho.ToString("D2")].Value = Allando.SZJAElsohazasKod.NemJogosult;
                        }
                        else
                            szem["ElsHazas_ho" + ho.ToString("D2")].Value = Allando.SZJAElsohazasKod.NemJogosult;
                    }
                    else
                    {
                        if (konkJogv.JarHazasKedvezmeny)
                        {
                            if (Segedeszkoz.VanAtfedesazIdoszakokKozott(Segedeszkoz.HonapEleje(ho), Segedeszkoz.HonapVege(ho), konkJogv.HazasKedvKezdete, konkJogv.HazasKedvVege))
                            {
                                if (konkJogv.HazasKedvMaxOsszeg == 0)
                                    szem["ElsHazas_ho" + ho.ToString("D2")].Value = Allando.SZJAElsohazasKod.TeljesO2;
                                else if (konkJogv.HazasKedvMaxOsszeg == 33335)
                                    szem["ElsHazas_ho" + ho.ToString("D2")].Value = Allando.SZJAElsohazasKod.TeljesEn1;
                                else
                                    szem["ElsHazas_ho" + ho.ToString("D2")].Value = Allando.SZJAElsohazasKod.Megosztva3;
                            }
                            else
                                szem["ElsHazas_ho" + ho.ToString("D2")].Value = Allando.SZJAElsohazasKod.NemJogosult;
                        }
                        else
                            szem["ElsHazas_ho" + ho.ToString("D2")].Value = Allando.SZJAElsohazasKod.NemJogosult;
                    }
                }

            }

            // Relationship that decides the dependant month codes and the sharing modes.
            JOGVISZONY relJogv = SZJAAdatok.EltartottRelevansJogviszony(szemely);
            bool vanMegosztas = false;
            for (int ho = 1; ho <= 12; ho++)
            {
                // Any month whose sharing mode is not Nincs1 gets its month mark.
                if (relJogv.EltartottKedvMegosztasModH(ho) != Allando.EltartottMegosztasMod.Nincs1)
                {
                    szem["155_ho" + ho.ToString("D2")].Value = "X";
                    vanMegosztas = true;
                }
            }
            if (vanMegosztas)
            {
                szem["155_megoszt"].Value = "X";
                // Spouse data is filled only when a spouse type is recorded and the relationship
                // takes the family allowance from contributions as well. The name is cut to 40
                // characters.
                if (szemely.HazasTTipus != Allando.HazastarsTipus.Nincs0)
                    if (relJogv.CsaladiKedvJarulekokbol)
                    {
                        szem["155_adoazon"].Value = szemely.HazasTAdoazonosito;
                        szem["155_nev"].Value = (szemely.HazasTVezeteknev + " " + szemely.HazasTUtonev).Trim().Left(40);
                    }
            }

            // Dependants are listed in birth-date order. Each page holds up to three of them, in
            // field groups 152, 153 and 154.
            var el = szemely.ELTARTOTT.OrderBy(e => e.SZULIDO).GetEnumerator();
            // Example: 4 dependants give 4/3+1 = 2 pages, with three on page 1 and one on page 2.
            // When the enumerator is used up, the rest of the loop writes nothing.
            for (int l = 1; l <= szemely.ELTARTOTT.Count / 3 + 1; l++)
            {
                for (int i = 1; i <= 3; i++)
                {
                    if (el.MoveNext())
                    {
                        // Switches the dictionary to page l, so the same field names land on that
                        // page.
                        szem.JogviszonySorszam = l;
                        szem["03_lapszám"].ValueD = l;
                        szem["03_adózónév"].Value = Segedeszkoz.TeljesNev(szemely, Segedeszkoz.NevTipus.Mostani);
                        szem["03_adóazonosító"].Value = szemely.ADOAZON;
                        Lapszam = l;
                        ELTARTOTT e = (el.Current);
                        string tag = (151 + i).ToString();

                        szem[tag + "_adoazon"].Value = e.ADOAZON;
                        szem[tag + "_szulnev"].Value = Segedeszkoz.TeljesNevEltarott(e, Segedeszkoz.NevTipus.Mostani);
                        szem[tag + "_jan"].Value = e.ELTKODHonap(1, relJogv.JOGAZON);
                        szem[tag + "_febr"].Value = e.ELTKODHonap(2, relJogv.JOGAZON);
                        szem[tag + "_marc"].Value = e.ELTKODHonap(3, relJogv.JOGAZON);
                        szem[tag + "_apr"].Value = e.ELTKODHonap(4, relJogv.JOGAZON);
                        szem[tag + "_maj"].Value = e.ELTKODHonap(5, relJogv.JOGAZON);
                        szem[tag + "_jun"].Value = e.ELTKODHonap(6, relJogv.JOGAZON);
                        szem[tag + "_jul"].Value = e.ELTKODHonap(7, relJogv.JOGAZON);
                        szem[tag + "_aug"].Value = e.ELTKODHonap(8, relJogv.JOGAZON);
                        szem[tag + "_szept"].Value = e.ELTKODHonap(9, relJogv.JOGAZON);
                        szem[tag + "_okt"].Value = e.ELTKODHonap(10, relJogv.JOGAZON);
                        szem[tag + "_nov"].Value = e.ELTKODHonap(11, relJogv.JOGAZON);
                        szem[tag + "_dec"].Value = e.ELTKODHonap(12, relJogv.JOGAZON);
                        szem[tag + "_jogosult_1"].Value = "X";
                    }
                }
            }

            // Lapszam stays 1 when only the marriage part was filled, and holds the last dependant
            // page otherwise.
            if (Lapszam != null)
                szem["[Főlap]C1"].ValueD = Lapszam.Value;

            // Unborn-child data is not filled here, so a message asks for it to be entered by
            // hand.
            if (relJogv != null)
                if (relJogv.Magzat1Szam > 0 || relJogv.Magzat2Szam > 0)
                    hibaLista.Add("A magzattal kapcsolatos adatokat kézzel kell a 03-as lapra beírni! (" + Segedeszkoz.TeljesNev(szemely, Segedeszkoz.NevTipus.Mostani) + ")");
            return hibaLista.Count;
        }

        /// <summary>
        /// Fills page 04 with current-year (D) and prior-year (E) amounts from the stored labels.
        /// Its name fields, main-page mark and row 178 totals are written only when some amount is
        /// nonzero.
        /// </summary>
        public int Lap4(NyomtatvanyElemDictionary szem, nyomtatvany ny53)
        {
            szem["[04]D165"].ValueD_Ures = M30Mezo("165-C");
            szem["[04]E165"].ValueD_Ures = M30Mezo("165-D");
            szem["[04]D167"].ValueD_Ures = M30Mezo("167-C");
            szem["[04]E167"].ValueD_Ures = M30Mezo("167-D");
            szem["[04]D168"].ValueD_Ures = M30Mezo("168-C");
            szem["[04]E168"].ValueD_Ures = M30Mezo("168-D");
            szem["[04]D173"].ValueD_Ures = M30Mezo("173-C");
            szem["[04]E173"].ValueD_Ures = M30Mezo("173-D");
            szem["[04]A175"].Value = M30MezoSzoveg("175-A");
            szem["[04]D175"].ValueD_Ures = M30Mezo("175-C");
            szem["[04]E175"].ValueD_Ures = M30Mezo("175-D");
            szem["[04]D176"].ValueD_Ures = M30Mezo("176-C");
            szem["[04]E176"].ValueD_Ures = M30Mezo("176-D");

            decimal osszesen = szem["[04]D165"].ValueD + szem["[04]D167"].ValueD + szem["[04]D168"].ValueD + szem["[04]D173"].ValueD + szem["[04]D175"].ValueD;
            decimal osszesenElozo = szem["[04]E165"].ValueD + szem["[04]E167"].ValueD + szem["[04]E168"].ValueD + szem["[04]E173"].ValueD + szem["[04]E175"].ValueD;
            // When both column totals are zero, the page identity and row 178 are not written, and
            // [Főlap]D1 is not set.
            if (osszesen + osszesenElozo != 0)
            {
                szem["L4_teljes_nev"].Value = Segedeszkoz.TeljesNev(szemely, Segedeszkoz.NevTipus.Mostani);
                szem["L4_adoazonosito"].Value = szemely.ADOAZON;
                szem["[Főlap]D1"].ValueD = 1;
                szem["[04]D178"].ValueD_Ures = osszesen;
                szem["[04]E178"].ValueD_Ures = osszesenElozo;
            }

            return hibaLista.Count;
        }

        /// <summary>
        /// Returns the numeric value of the first stored entry with this label. A missing label or
        /// a null value gives 0. When a label appears more than once, only the first entry counts.
        /// </summary>
        private decimal M30Mezo(string mezoNev)
        {
            SZJAAdatlapAdat adat = szemely.SZJAAdatlapAdat.FirstOrDefault(m => m.Cimke == mezoNev);
            if (adat != null && adat.SzamErtek != null)
            {
                return szemely.SZJAAdatlapAdat.Where(m => m.Cimke == mezoNev).First().SzamErtek ?? 0;
            }
            else
                return 0;
        }

        /// <summary>
        /// Returns the text value of the first stored entry with this label, or an empty string
        /// when there is none.
        /// </summary>
        private string M30MezoSzoveg(string mezoNev)
        {
            SZJAAdatlapAdat adat = szemely.SZJAAdatlapAdat.FirstOrDefault(m => m.Cimke == mezoNev);
            if (adat != null)
                return szemely.SZJAAdatlapAdat.Where(m => m.Cimke == mezoNev).First().StringErtek;
            else
                return "";
        }

        /// <summary>
        /// Class-level log4net logger.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
