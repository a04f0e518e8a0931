/*
 * Builds the field values for the RTF report named torzskarton.rtf from one jogviszony record and
 * the szemely record taken from it. The constructor stores both, and Letrehoz then clears
 * MezoErtekek.dict and fills it through MezoHozzaad, one named field at a time. Most fields are a
 * finished line of text, often beginning with "\n", and are an empty string when their section
 * does not apply. Several sections look up extra rows in CSVReader tables or in
 * Adatbazis.DB.DbForintBer. The private helper SorDatummal formats the lines of the special-cases
 * section.
 */
namespace Ber {
    using System;
    using System.Linq;
    using ClassExtensions;
    using Allando;

    public class TorzsKarton : RTFRiportAlap {
        /// <summary>
        /// Stores the record and, when it is not null, its SZEMELY. Letrehoz reads both without
        /// checking them, so it relies on a non-null jogviszony and SZEMELY.
        /// </summary>
        public TorzsKarton(JOGVISZONY jogv) {
            jogviszony = jogv;
            if (jogviszony != null) {
                szemely = jogviszony.SZEMELY;
            }
            RiportFileNev = "torzskarton.rtf";
        }

        /// <summary>
        /// Fills the field dictionary in a fixed order. Most sections add their key in every
        /// branch, sometimes as "", so the key appears even when the section has nothing to show.
        /// </summary>
        public override void Letrehoz()
        {
            // Emptying the dictionary first keeps values from an earlier call of Letrehoz out of
            // this one.
            MezoErtekek.dict.Clear();

            String elozonev = Segedeszkoz.TeljesNev(szemely, Segedeszkoz.NevTipus.Elozo);
            // With no previous name the field stays "". When the name-change date is set, it is
            // appended in parentheses.
            if (elozonev != "") {
                elozonev = "Előző név: " + elozonev;
                if (szemely.NEVVALTDATUM != null)
                {
                    elozonev += " (" + szemely.NEVVALTDATUM.toStringSpecHu() + ")";
                }
            }
            MezoHozzaad("ELOZONEV", elozonev);

            // The country is looked up by the ALLAMPOLG code. If nothing matches, no ALLAMPOLG key
            // is added at all, unlike the other fields.
            Konstans.Orszag orszag = CSVReader.Orszag.FirstOrDefault(o => o.OrszagAzon == szemely.ALLAMPOLG);
            if (orszag != null) {
                MezoHozzaad("ALLAMPOLG", orszag.AllamNev + " " + orszag.OrszagAzon + " " + orszag.ISO3166);
            }
            if (szemely.LEVVAN == true) {
                MezoHozzaad("LEVELEZESICIM", "Levelezési cím: " + Segedeszkoz.TeljesLevCim(szemely));
            } else {
                MezoHozzaad("LEVELEZESICIM", "");
            }

            IskolaiVegzettseg isk = new IskolaiVegzettseg();
            MezoHozzaad("ISKVEGZ", isk.KeresSzoveg(szemely.ISKVEGZ));

            string bankszamlaSor = "";
            // The line is built only when BANKSZ is not "", and the number is formatted by
            // Segedeszkoz.BankszamlaszamFormazas.
            if (szemely.BANKSZ != "") {
                bankszamlaSor = "\nBankszámla: " + Segedeszkoz.BankszamlaszamFormazas(szemely.BANKSZ);
            }
            MezoHozzaad("BANKSZAMLA", bankszamlaSor);

            // The phone number is padded with 15 spaces and cut to 15 characters so the e-mail
            // label lines up. For example, "1234" becomes "1234" followed by 11 spaces.
            if (szemely.TELEFON.Length > 0 || szemely.EMAIL.Length > 0) {
                MezoHozzaad("TELEFON_EMAIL", "\nTelefon: " + (szemely.TELEFON + "               ").Left(15) + "   E-mail: " + (szemely.EMAIL));
            } else {
                MezoHozzaad("TELEFON_EMAIL", "");
            }

            string nyugdijSor = "";
            // This section is built only when NYUGDKOD is not NemReszesul0. The first line holds
            // the code and the period, and the second holds the registry number and suspension
            // data.
            if (szemely.NYUGDKOD != NyugdijKod08.NemReszesul0) {
                nyugdijSor = "\nNyugdíjra vonatkozó adatok:\n";
                nyugdijSor += "’08-as kód: " + szemely.NYUGDKOD + " ";
                // The period is printed when either end is set; the other end is passed to
                // toStringSpecHu as it is.
                if (szemely.NyugdijasIdoszakKezdet != null || szemely.NyugdijasIdoszakVeg != null)
                {
                    nyugdijSor += "Nyugdíjas időszak: " + (szemely.NyugdijasIdoszakKezdet).toStringSpecHu() + "-" + (szemely.NyugdijasIdoszakVeg).toStringSpecHu() + " ";
                }
                // The line break is added only when something follows on the second line, so no
                // blank line is left when both are absent.
                if (szemely.NYUGTSZ != "" || szemely.NyugdijasIdoszakSzuneteltetes == true)
                {
                    nyugdijSor += "\n";
                }
                if (szemely.NYUGTSZ != "")
                {
                    nyugdijSor += "Nyugdíjas törzsszám: " + szemely.NYUGTSZ + " ";
                }
                if (szemely.NyugdijasIdoszakSzuneteltetes == true)
                {
                    nyugdijSor += "Szüneteltetés: " + (szemely.NyugdijasIdoszakSzunetKezdet).toStringSpecHu() + "-" + (szemely.NyugdijasIdoszakSzunetVeg).toStringSpecHu();
                }
            }
            MezoHozzaad("NYUGDIJAS_ADATOK", nyugdijSor);

            string ememelkeztetok = "";
            // Only the two entries with the latest EMLEKD are listed, newest first. The counter
            // stops the loop after the second entry.
            if (szemely.EMLEKEZ.Count > 0) { 
                ememelkeztetok += "\nEmlékeztető";
                int db = 0;
                foreach (EMLEKEZ em in szemely.EMLEKEZ.OrderByDescending(em => em.EMLEKD)) {
                    db++;
                    ememelkeztetok += "\n" + em.EMLEKD.toStringSpecHu() + "  " + em.EMLEKSZ;
                    if (db >= 2)
                        break;
                }
            }
            MezoHozzaad("EMLKEZTETOK", ememelkeztetok);

            String feor93 = "";
            // FEORREGI is shown only when it is not "".
            if (jogviszony.FEORREGI != "") {
                feor93 = "FEOR-93: " + jogviszony.FEORREGI;
            }
            MezoHozzaad("FEOR93", feor93);

            string munkaidoSor = "";
            // The working-time line is left out for the Ostermelo_Vallakozo1 and Egyeb5 kinds. The
            // same test guards the SZABADSAGOK field further down.
            if (jogviszony.FoglalkozasJellege != Allando.FoglalkoztatasJellege.Ostermelo_Vallakozo1 && jogviszony.FoglalkozasJellege != Allando.FoglalkoztatasJellege.Egyeb5)
            {
                // The [!#TELJES_RESZ] and [!#HETI_MUNKAIDO] markers are written into the text as
                // they are; this method does not replace them.
                munkaidoSor = "\nHeti munkaidő: [!#TELJES_RESZ] [!#HETI_MUNKAIDO] óra     Napimunkaidő: ";
                String napkezd = jogviszony.NAPKEZD;
                // A non-blank NAPKEZD is split into its first two and last two characters joined
                // by a dot, so "0800" becomes "08.00". Null or blank values are concatenated
                // unchanged.
                if (napkezd != null && napkezd.Trim() != "")
                {
                    napkezd = napkezd.Left(2) + "." + napkezd.Right(2);
                }
                String napveg = jogviszony.NAPVEG;
                if (napveg != null && napveg.Trim() != "")
                {
                    napveg = napveg.Left(2) + "." + napveg.Right(2);
                }
                munkaidoSor += napkezd + "-" + napveg;
            }
            MezoHozzaad("MUNKAIDO", munkaidoSor);

            string huzamostavsor = "";
            if (jogviszony.HuzamosTavollet.Count > 0)
            {
                // Entries are ordered by DATUMTOL, and each one gets its TAVOK name by TAVOKAZ.
                // Only the first line carries the label. Later lines start with 18 spaces, the
                // length of "Huzamos távollét: ", so the names line up in one column.
                foreach (HuzamosTavollet htavol in jogviszony.HuzamosTavollet.OrderBy(ht => ht.DATUMTOL))
                {
                    TAVOK t = Adatbazis.DB.DbForintBer.TAVOK.FirstOrDefault(ta => ta.TAVOKAZ == htavol.TAVOKAZ);
                    if (huzamostavsor == "")
                    {
                        huzamostavsor += "\nHuzamos távollét: " + t.NEV.FixHossz(30) + " " + htavol.DATUMTOL.toStringSpecHu() + "-" + htavol.DATUMIG.toStringSpecHu();
                    }
                    else
                    {
                        huzamostavsor += "\n                  " + t.NEV.FixHossz(30) + " " + htavol.DATUMTOL.toStringSpecHu() + "-" + htavol.DATUMIG.toStringSpecHu();
                    }
                }
             }
            MezoHozzaad("HUZAMOSTAV", huzamostavsor);


            string elteromunkarend = "";
            // When MunkKeretKezdete is null, the date comes from Segedeszkoz.HonapEleje(1, null)
            // instead. In both cases only the first 8 characters of the formatted date are kept.
            if (jogviszony.ELTERO == true) {
                elteromunkarend += "\n";
                elteromunkarend += "Eltérő munkarend: -keret:" + jogviszony.KERETHO + "-hó,–kezdete: " + ((jogviszony.MunkKeretKezdete != null) ? (jogviszony.MunkKeretKezdete.toStringSpecHu().Left(8)) : (Segedeszkoz.HonapEleje(1, null).toStringSpecHu().Left(8))) + " Beosztás nélküli órák: " + ((jogviszony.BeosztasNelkOrakKezelese) ? ("I") : ("N"));
            }
            MezoHozzaad("ELTEROMUNKAREND", elteromunkarend);

            // These fields are single-letter flags: "I" when the condition holds and "N"
            // otherwise, including when a nullable flag is null.
            MezoHozzaad("ELLEVONMOD", (jogviszony.EVSZJAMOD == Allando.SZJAFizetesModja.IgenI) ? ("I") : ("N"));
            MezoHozzaad("SZEMKEDV", (jogviszony.JarSzemelyiKedv == true) ? ("I") : ("N"));
            MezoHozzaad("HOZOTTEHO", (jogviszony.HozottEHO == true) ? ("I") : ("N"));
            MezoHozzaad("EKHO", szemely.HozottEKHO.toStringHu(0, 0, false));
            MezoHozzaad("ELTARTOTT", jogviszony.EltartottakSzama.ToString());
            MezoHozzaad("KELTARTOTT", jogviszony.KedvezEltartottakSzama.ToString());

            String csaladikedvmegoszt = "nincs";
            // The mode's ToString() is compared with the three Allando.EltartottMegosztasMod
            // values. Any other mode leaves the text "nincs", and the amount is not shown.
            if (jogviszony.EltartottKedvMegosztasMod.ToString() == Allando.EltartottMegosztasMod.Osszeg2) {
                csaladikedvmegoszt = "összeg -" + jogviszony.EltartottKedvMegosztasErteke.toStringHu(0, 0, false);
            } else if (jogviszony.EltartottKedvMegosztasMod.ToString() == Allando.EltartottMegosztasMod.GyerekekSzama3) {
                csaladikedvmegoszt = "gyermekek száma -" + jogviszony.EltartottKedvMegosztasErteke.toStringHu(0, 0, false);
            } else if (jogviszony.EltartottKedvMegosztasMod.ToString() == Allando.EltartottMegosztasMod.OsszegSajatJogv4) {
                csaladikedvmegoszt = "saját jogv. -" + jogviszony.EltartottKedvMegosztasErteke.toStringHu(0, 0, false);
            }
            MezoHozzaad("CSKEDVMEG", csaladikedvmegoszt);
            MezoHozzaad("CSKEDVJAR", (jogviszony.CsaladiKedvJarulekokbol) ? ("I") : ("N"));
            MezoHozzaad("ELSOHAZASKEDV", (jogviszony.JarHazasKedvezmeny) ? ("I") : ("N"));

            // The minimum base, the membership elsewhere and the 36-hour lines are filled only for
            // Ostermelo_Vallakozo1; for every other kind the three keys get "".
            if (jogviszony.FoglalkozasJellege == Allando.FoglalkoztatasJellege.Ostermelo_Vallakozo1) {
                MezoHozzaad("MINJARALAP", "\nMinimum járulékalap: " + jogviszony.MinimumJarulekAlap);
                // When MASHOLTAG is true, the other company's name and its tax number, formatted
                // by Segedeszkoz.AdoszamFormazasa, are shown in parentheses after "I".
                MezoHozzaad("TAGMASIKVALL", "\nTagság másik vállalkozásban: " + ((jogviszony.MASHOLTAG == true) ? ("I (" + jogviszony.MASHOLNEV + "," + Segedeszkoz.AdoszamFormazasa(jogviszony.MASHOLASZ) + ")") : ("N")));
                MezoHozzaad("MASHOL36ORAS", "\n36 órát elérő más jogviszony: " + ((jogviszony.MASHOL36 == true) ? ("I") : ("N")));
            } else {
                MezoHozzaad("MINJARALAP", "");
                MezoHozzaad("TAGMASIKVALL", "");
                MezoHozzaad("MASHOL36ORAS", "");
            }

            string tgyedmunk = "";
            if (jogviszony.GYEDMelletiMunkavegzes) {
                tgyedmunk = "\nGYED melletti munkavégzés: " + jogviszony.GYEDMelletiMunkavegzesDatumTol.toStringSpecHu() + "-" + jogviszony.GYEDMelletiMunkavegzesDatumIg.toStringSpecHu();
            }
            MezoHozzaad("GYEDMUNK", tgyedmunk);

            string gyesmunk = "";
            if (jogviszony.GYESMelletiMunkavegzes) {
                gyesmunk = "\nGYES melletti munkavégzés: " + jogviszony.GYESMelletiMunkavegzesDatumTol.toStringSpecHu() + "-" + jogviszony.GYESMelletiMunkavegzesDatumIg.toStringSpecHu();
            }
            MezoHozzaad("GYESMUNK", gyesmunk);

            Allando.KoltsegelszamoloasiNyilatkozat konltsnyilatkozat = new Allando.KoltsegelszamoloasiNyilatkozat();
            string koltsegelszamnyilat = konltsnyilatkozat.KeresSzoveg(jogviszony.KTGELSZ);
            // When the KTGELSZ lookup returns "", the field shows "nincs kitöltve" instead.
            MezoHozzaad("KOLTSNYIL", ((koltsegelszamnyilat == "") ? ("nincs kitöltve") : (koltsegelszamnyilat)));
            String ontevkth = "";
            // Both null and zero leave the cost-share field empty. Otherwise the percentage is
            // printed with two decimals after three leading spaces.
            if (jogviszony.ONALLSZAZ != null && jogviszony.ONALLSZAZ != 0) {
                ontevkth = "   Önálló tev. ktghányad: " + jogviszony.ONALLSZAZ.toStringHu(0, 2, false) + " %";
            }
            MezoHozzaad("ONTEVKTH", ontevkth);

            string munkkepcsokksz = "";
            // Only a positive percentage is shown; null, zero and negative values give "".
            if (jogviszony.MunkakepessegCsokkenesSzazalek != null && jogviszony.MunkakepessegCsokkenesSzazalek > 0) {
                munkkepcsokksz = "\nMunkaképesség-csökkenés: " + jogviszony.MunkakepessegCsokkenesSzazalek.toStringHu(0, 0, false) + " %";
            }
            MezoHozzaad("MUNKKEPCSOKK", munkkepcsokksz);



            String specialeset = "";
            // Each true flag appends one line built by SorDatummal, with the from and to dates
            // where the record has them. The order of these checks is the order of the lines on
            // the card.
            if (jogviszony.ISKSZOVTAG == true) {
                specialeset = specialeset + "\n" + SorDatummal("Iskolaszövetkezeti tag");
            }
            if (jogviszony.KULFDOLG == true) {
                specialeset = specialeset + "\n" + SorDatummal("Külföldön dolgozik", "", jogviszony.KULFDOLGTOL, jogviszony.KULFDOLGIG);
            }
            if (jogviszony.EGYHAZISZEM == true) {
                specialeset = specialeset + "\n" + SorDatummal("Egyházi személy");
            }
            if (jogviszony.FejlesztoFoglalkoztatas == true) {
                specialeset = specialeset + "\n" + SorDatummal("Fejlesztő foglalkoztatás");
            }
            if (jogviszony.NyugdijasSzovetkezetTag == true) {
                specialeset = specialeset + "\n" + SorDatummal("Közérdekű nyugdíjas szövetkezet");
            }
            if (jogviszony.OSZTONDIJAS == true) {
                specialeset = specialeset + "\n" + SorDatummal("Ösztöndíjas foglalkoztatás");
            }
            if (jogviszony.HallgatoiMunkaszerzodes == true) {
                specialeset = specialeset + "\n" + SorDatummal("Hallgatói munkaszerződés");
            }
            if (jogviszony.SzocSzovetkezetTagja == true) {
                specialeset = specialeset + "\n" + SorDatummal("Szociális szövetkezet", "", jogviszony.SzocSzovetkezetTagjaDatumtol);
            }
            if (jogviszony.Alatt25PalyakezdoKedv == true) {
                specialeset = specialeset + "\n" + SorDatummal("25 év alatti pályakezdő munkavállaló", "", jogviszony.Alatt25PalyakezdoKedvDatumtol);
            }
            if (jogviszony.TartosAllaskeresoKedv == true) {
                specialeset = specialeset + "\n" + SorDatummal("Tartós álláskereső alkalmazása", "", jogviszony.TartosAllaskeresoKedvDatumtol);
            }
            if (jogviszony.SzabadValZonaKedv == true) {
                specialeset = specialeset + "\n" + SorDatummal("Szabad vállalkozási zóna", "", jogviszony.SzabadValZonaKedvDatumtol);
            }
            if (jogviszony.KutatokUtaniKedv == true) {
                specialeset = specialeset + "\n" + SorDatummal("Kutatók utáni kedvezmény", "", jogviszony.KutatokUtaniKedvDatumtol);
            }
            if (jogviszony.KOZCELUFOGL == true) {
                specialeset = specialeset + "\n" + SorDatummal("Közfoglalkoztatási kedvezmény");
            }
            if (jogviszony.RESZMUNKKEDV == true) {
                specialeset = specialeset + "\n" + SorDatummal("Részmunkaidős kedvezmény", "", jogviszony.RESZMUNKDATE);
            }
            if (jogviszony.DoktorjeloltUtaniKedv == true) {
                specialeset = specialeset + "\n" + SorDatummal("Doktorjelöltek utáni kedvezmény", "", jogviszony.DoktorjeloltUtaniKedvDatumtol);
            }
            if (jogviszony.GyedetKovetoKedv == true) {
                specialeset = specialeset + "\n" + SorDatummal("Anyasági ellátás kedvez.", "", jogviszony.GyedetKovetoKedvDatumtol, jogviszony.GyedetKovetoKedvDatumig);
            }
            if (jogviszony.GyedetKoveto3GYKedv == true) {
                specialeset = specialeset + "\n" + SorDatummal("Anyasági ell. (min.3 gyer.)", "", jogviszony.GyedetKoveto3GYKedvDatumtol, jogviszony.GyedetKoveto3GYKedvDatumig);
            }
            if (jogviszony.REHAB == true) {
                specialeset = specialeset + "\n" + SorDatummal("Rehabilitációs kártya", "", jogviszony.REHABTOL, jogviszony.REHABIG);
            }
            if (jogviszony.MegvaltozottMunkakepesseg == true) {
                specialeset = specialeset + "\n" + SorDatummal("Megváltozott munkaképesség", "", jogviszony.MegvaltozottMunkakepessegDatumtol, jogviszony.MegvaltozottMunkakepessegDatumig);
            }
            if (jogviszony.KARRIERHID == true) {
                specialeset = specialeset + "\n" + SorDatummal("Karrier Híd", "", jogviszony.KARRIERHIDTOL, jogviszony.KARRIERHIDIG);
            }
            // The "Speciális esetek" heading is added only when at least one flag produced a line,
            // so an empty section prints nothing.
            if (specialeset != "") {
                specialeset = "\nSpeciális esetek" + specialeset;
            }
            MezoHozzaad("SPECIALISESETEK", specialeset);

            if (jogviszony.FoglalkozasJellege != Allando.FoglalkoztatasJellege.Ostermelo_Vallakozo1 && jogviszony.FoglalkozasJellege != Allando.FoglalkoztatasJellege.Egyeb5) {
                MezoHozzaad("SZABADSAGOK", "\nSzabadság\n- alap:" + jogviszony.ALAPSZAB + " –előző évi:" + jogviszony.SZABELEV.toStringHu(0, 2, false) + " -gyermek után:" + jogviszony.SZABGYER + " -egyéb arányosítandó:" + jogviszony.SzabadsagEgyebAranyositando + " -időarányos:" + jogviszony.SZABTENYL.toStringHu(0, 2, false) + " -egyéb:" + jogviszony.SZABEGY);
            } else {
                MezoHozzaad("SZABADSAGOK", "");
            }

            // For Egyeb5 the field is "". For a method other than T or A, no TavolletiDij key is
            // added.
            if (jogviszony.FoglalkozasJellege != Allando.FoglalkoztatasJellege.Egyeb5) {
                if (jogviszony.TavolletiDijSzamitasiMod == Allando.TavolletiDijSzamMod.TModszerT) {
                    MezoHozzaad("TavolletiDij", "\nTávolléti díj: T");
                } else if (jogviszony.TavolletiDijSzamitasiMod == Allando.TavolletiDijSzamMod.AModszerA) {
                    // In method A the stored per-day value is shown.
                    MezoHozzaad("TavolletiDij", "\nTávolléti díj: A " + jogviszony.TAVDIJNAP.toStringHu(0, 0, true) + "/nap");
                }
            } else {
                MezoHozzaad("TavolletiDij", "");
            }

            string egyebjutsor = "";
            // Rows are ordered by JOGEJUTAZ. Each row shows the code, the name from EGYEBJUT, the
            // amount and the calculation-mode text. The header spacing matches the widths passed
            // to FixHossz and toStringHu.
            if (jogviszony.JOGEJUT.Count > 0) {
                EgyebjutSzamitasiMod egyebSzamitasiMod = new EgyebjutSzamitasiMod();
                egyebjutsor = "\nEgyéb juttatások";
                egyebjutsor += "\nKód  Megnevezés                             Összeg Számítási mód";
                foreach (JOGEJUT je in jogviszony.JOGEJUT.OrderBy(j => j.JOGEJUTAZ)) {
                    egyebjutsor += "\n" + ((decimal)je.EGYEBAZ).toStringHu(3, 0, false) + "  " +
                        je.EGYEBJUT.EGYEBNEV.FixHossz(35) + " " + je.OSSZEG.toStringHu(9, 0, false) +
                        " " + egyebSzamitasiMod.KeresSzoveg(je.EGYEBJUT.SzamitasiMod);
                }
            }
            MezoHozzaad("EGYEBJUTTATASOK", egyebjutsor);

            String berpotlsor = "";
            if (jogviszony.JOGPOTLEK.Count > 0) {
                berpotlsor = "\nBérpótlékok";
                berpotlsor += "\nKód  Megnevezés                            Mértéke";
                // Allowance rows are ordered by JOGPOTAZ. The name comes from the linked POTLEK
                // and the rate from POTMERT.
                foreach (JOGPOTLEK jp in jogviszony.JOGPOTLEK.OrderBy(j => j.JOGPOTAZ)) {
                    berpotlsor += "\n" + ((decimal)jp.POTAZON).toStringHu(3, 0, false) + "  " + jp.POTLEK.POTNEV.FixHossz(35) + " " + jp.POTMERT.toStringHu(9, 0, false);
                }
            }
            MezoHozzaad("BERPOTLEKOK", berpotlsor);


            String levonassor = "";
            if (jogviszony.JOGLEVON.Count > 0) {
                levonassor = "\nLevonások";
                levonassor += "\nKód  Megnevezés                  --Ft--     --%--      Min.      Max.     Összes  Max.n.%";
                // Deductions are listed in their Sorrend order rather than by key. Each row holds
                // the amount, percentage, minimum, maximum and limit columns named in the header.
                foreach (JOGLEVON je in jogviszony.JOGLEVON.OrderBy(j => j.Sorrend)) {
                    levonassor += "\n" + ((decimal)je.LEVAZON).toStringHu(3, 0, false) + "  " + je.Levonas.LEVNEV.FixHossz(24) + " " + je.LEVFT.toStringHu(9, 0, false) + " " +
                        je.LEVSZAZ.toStringHu(9, 0, false) + " " + je.LEVSZMIN.toStringHu(9, 0, false) + " " + je.SZAZMAX.toStringHu(9, 0, false) + " " +
                        je.LEVMAX.toStringHu(9, 0, false) + " " + je.LEVTILTMER.toStringHu(9, 0, false);
                }
            }
            MezoHozzaad("LEVONASOK", levonassor);

            String tbell = "";
            if (jogviszony.JOGTBELL.Count > 0) {
                tbell = "\nTB-ellátások";
                tbell += "\nKód  Megnevezés                          Eltartott              Mértéke ";
                foreach (JOGTBELL ellatas in jogviszony.JOGTBELL.OrderBy(j => j.JOGTBELLAZ)) {
                    string eltarto = "";
                    // The dependant is looked up by ELTARTAZ. When there is no match, the name
                    // column is printed blank, padded by FixHossz(20).
                    ELTARTOTT el = Adatbazis.DB.DbForintBer.ELTARTOTT.FirstOrDefault(elt => elt.ELTARTAZ == ellatas.ELTARTAZ);
                    if (el != null) {
                        eltarto = el.VNEV + " " + el.KNEV;
                    }
                    tbell += "\n" + ((decimal)ellatas.ELLAZON).toStringHu(3, 0, false) + "  " + ellatas.TBELLATAS.ELLNEV.FixHossz(35) + " " + eltarto.FixHossz(20) + " " + ellatas.ELLATAS.toStringHu(9, 0, false);
                }
            }
            MezoHozzaad("TBELLATASOK", tbell);


        }

        /// <summary>
        /// Builds one line as the name followed by two spaces, then the optional parameter, from
        /// date and to date, each followed by a suffix. For example, ("Karrier Híd", "", tol, ig)
        /// gives "Karrier Híd  &lt;tol&gt;-tól &lt;ig&gt;-ig ".
        /// </summary>
        private string SorDatummal(String nev, String parameter = null, Nullable<DateTime> tol = null, Nullable<DateTime> ig = null) {
            string ki = nev + "  ";
            // Only "" skips this step. When the caller leaves the parameter at its null default,
            // the test passes, the null is concatenated as empty text, and two more spaces are
            // added.
            if (parameter != "") {
                ki += parameter + "  ";
            }
            if (tol != null) {
                ki += tol.toStringSpecHu() + "-tól ";
            }
            if (ig != null) {
                ki += ig.toStringSpecHu() + "-ig ";
            }
            return ki;
        }

        private static readonly log4net.ILog log =
            log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);


    }
}
