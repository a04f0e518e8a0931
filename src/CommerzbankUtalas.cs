/*
 * Produces a fixed-width payment file made of one header record followed by one record per
 * transfer, each held as ready-formatted strings in the UtalsFejlec and UtalsSor structs. Elkeszit
 * fills the records while summing the whole-forint amounts and counting the items, then builds the
 * header from those totals. Ment writes every field in a fixed order in code page 852. Records are
 * written back to back with no separators, so each field's width alone keeps the layout aligned.
 * An empty list still yields a file holding only a header with zero count and total.
 */
using Ber.Bank.Atutalas;
using ClassExtensions;
using System.Collections.Generic;

namespace Ber
{
    class CommerzbankUtalas
    {
        public CommerzbankUtalas(List<AtutalandoElem> atutalandok)
        {
            Atutalandok = atutalandok;
        }

        #region Privát adattagok

        List<AtutalandoElem> Atutalandok;

        #endregion

        #region Publikus metódusok

        public bool Elkeszit(string MentesiUtvonal)
        {
            // File name: "u", the display form of AktualisVAzon, month and day, and ".ung"; the
            // same name is also placed into the header.
            string fileNev = "u" + Segedeszkoz.VAzonMegjelenitFormara(Globalis.AktualisVAzon) + Globalis.AktualisSzamfejtesiDatum.ToString("MMdd") + ".ung";
            decimal sumUtalando = 0;
            // Overwritten on every iteration, so the header's bank number comes from the last
            // transfer; for an empty list it stays empty and the header gets 12 spaces.
            string fizetoSzamlaszam = "";
            decimal osszDarabszam = 0;
            List<UtalsSor> atutalandoSorok = new List<UtalsSor>();

            foreach (AtutalandoElem ut in Atutalandok)
            {
                osszDarabszam++;
                fizetoSzamlaszam = ut.FizetoSzamlaszamFormazott.Replace("-", "");
                fizetoSzamlaszam = fizetoSzamlaszam.Left(8);
                UtalsSor atutSor = new UtalsSor();
                atutSor.Tetel_kod = "02";
                atutSor.Tranzakcio_kod = "001";
                atutSor.Tranzakcio_alkod = "00";
                // Right-aligned in 12 characters: 12 spaces plus the 8 digits, keeping the last
                // 12, gives 4 spaces then the digits.
                atutSor.Megbizo_bankjanak_szama = Segedeszkoz.Right("".FixHossz(12) + fizetoSzamlaszam, 12);
                atutSor.Tranzakcio_Beviteli_datum = (ut.MegbizasKelte ?? Globalis.AktualisSzamfejtesiDatum).ToString("yyyyMMdd");
                atutSor.Tranzakcio_Sorszam = "0000000";
                atutSor.Tranzakcio_Kotegszam = "00";
                // Same right-aligned 12-character layout as the payer's bank number, taken from
                // the formatted beneficiary account as it is.
                atutSor.Kedvezmenyezett_bankjanak_szama = Segedeszkoz.Right("".FixHossz(12) + ut.KedvSzamlaszamFormazott.Left(8), 12);
                // Amount with two implied decimals, matching Penznem_Decimalis_szam: 1234.56 is
                // cut to 1234, gets "00" appended and is zero-padded on the left to 18 characters,
                // "000000000000123400".
                atutSor.Osszeg = Segedeszkoz.Right("0000000000000000" + ((int)ut.Osszeg).ToString() + "00", 18);
                // The total uses the same truncated values as the records, so header and items
                // agree.
                sumUtalando += (int)ut.Osszeg;
                atutSor.Penznem_ISO_kod = "HUF";
                atutSor.Penznem_Decimalis_szam = "2";
                // Falls back to AktualisSzamfejtesiDatum when the item has no value date; the same
                // value is written again into Értéknap below.
                atutSor.Erteknap = (ut.ErtekNap ?? Globalis.AktualisSzamfejtesiDatum).ToString("yyyyMMdd");
                atutSor.Megbizo_orszagkodja = "HU";
                atutSor.Jogcimkod = "000";
                atutSor.Jovahagyo_kodja1 = "".FixHossz(8);
                atutSor.Tartalekterulet1 = "".FixHossz(2);
                atutSor.Hiba_kod = "00";
                atutSor.Jovahagyo_kodja2 = "".FixHossz(8);
                atutSor.Tartalekterulet2 = "".FixHossz(1);
                atutSor.Megbizo_hivatkozasi_szama = "".FixHossz(6);
                // Strips dashes and spaces, fixes the result to 16 characters, keeps the last 8
                // and pads back to 16: "12345678-87654321" becomes "1234567887654321", then
                // "87654321" plus padding.
                atutSor.Megbizo_Szamlaszama = ut.FizetoSzamlaszamFormazott.Replace("-", "").Replace(" ", "").Left(16).FixHossz(16).Right(8).FixHossz(16);
                atutSor.Megbizo_Nev = ut.CegNev.FixHossz(16);
                atutSor.Megbizo_Cim = Segedeszkoz.TeljesCim(Adatbazis.DB.vallalat).FixHossz(16);
                atutSor.Penzforgalmi_jelolo_adat = "0000";
                // Normalizes the beneficiary account to 24 characters and keeps the last 16:
                // "12345678-87654321-00000000" gives "8765432100000000", its first block already
                // being in the bank number field.
                atutSor.Kedvezmenyezett_Szamlaszama = ut.KedvSzamlaszamFormazott.Replace("-", "").Replace(" ", "").FixHossz(24).Right(16);
                atutSor.Kedvezmenyezett_Nev = ut.Kedvezmenyezett.FixHossz(16);
                atutSor.Kedvezmenyezett_Cim = ut.KedvezmenyezettCime.FixHossz(16);
                atutSor.Értéknap = (ut.ErtekNap ?? Globalis.AktualisSzamfejtesiDatum).ToString("yyyyMMdd");
                // The message is fixed to 96 characters and cut into three 32-character slices,
                // positions 0–31, 32–63 and 64–95; Substring(32, 32) relies on that fixed length.
                atutSor.Kozlemeny1 = ut.Kozlemeny.FixHossz(96).Left(32);
                atutSor.Kozlemeny2 = ut.Kozlemeny.FixHossz(96).Substring(32, 32);
                atutSor.Kozlemeny3 = ut.Kozlemeny.FixHossz(96).Right(32);
                atutSor.Megbizo_kiegeszito_szamlaszama = "".FixHossz(4);
                atutSor.Cimzett_kiegeszíto_szamlaszama = "".FixHossz(4);
                atutSor.Tartalekterulet3 = "".FixHossz(31);
                atutSor.Kedvezmenyezett_orszagkodja = "HU";

                atutalandoSorok.Add(atutSor);
            }

            // The header is built after the loop because it needs the final count, total and payer
            // bank number.
            UtalsFejlec atutFejlec = new UtalsFejlec();
            atutFejlec.Konstans1 = ":01:";
            atutFejlec.Globalihivatkozas = "".FixHossz(6);
            atutFejlec.Konstans2 = ":02:";
            // Total: 15 zero-padded digits followed by a literal ",00", e.g. 15000 gives
            // "000000000015000,00".
            atutFejlec.Megbizasok_osszege = Segedeszkoz.Right("000000000000000" + ((int)sumUtalando).ToString(), 15) + ",00";
            atutFejlec.Konstans3 = ":03:";
            // Item count, zero-padded on the left to 5 characters.
            atutFejlec.Megbizasok_szama = Segedeszkoz.Right("00000" + osszDarabszam.toStringHu(0,0,false), 5);
            atutFejlec.Konstans4 = ":04:";
            atutFejlec.Megbizo_bankszama = Segedeszkoz.Right("".FixHossz(12) + fizetoSzamlaszam, 12);
            atutFejlec.Konstans5 = ":05:";
            atutFejlec.Megbizo_Neve = Adatbazis.DB.vallalat.VNEV.FixHossz(16);
            atutFejlec.Megbizo_címe = Segedeszkoz.TeljesCim(Adatbazis.DB.vallalat).FixHossz(16);
            atutFejlec.Konstans6 = ":06:";
            atutFejlec.Felhasznalo_azonositoja = "".FixHossz(8);
            atutFejlec.Konstans7 = ":07:";
            atutFejlec.Allomany_file_neve = fileNev.FixHossz(12);
            atutFejlec.Konstans8 = ":08:";
            atutFejlec.Megbizas_tipusa = "1";
            // 229 filler characters close the header record.
            atutFejlec.Konstans9 = "".FixHossz(229);

            return Ment(System.IO.Path.Combine(MentesiUtvonal, fileNev), atutFejlec, atutalandoSorok);
        }

        #endregion

        #region Privát osztályok

        /// <summary>
        /// Header record: each KonstansN holds a literal tag or filler placed between the data
        /// fields.
        /// </summary>
        private struct UtalsFejlec
        {
            public string Konstans1;
            public string Globalihivatkozas;
            public string Konstans2;
            public string Megbizasok_osszege;  //15 db
            public string Konstans3;
            public string Megbizasok_szama;  //5
            public string Konstans4;
            public string Megbizo_bankszama;  //12
            public string Konstans5;
            public string Megbizo_Neve;  //16
            public string Megbizo_címe;  //16
            public string Konstans6;
            public string Felhasznalo_azonositoja;  //8
            public string Konstans7;
            public string Allomany_file_neve;  //12
            public string Konstans8;
            public string Megbizas_tipusa;  //1
            public string Konstans9;
        }

        /// <summary>
        /// One transfer record, with fields stored as finished strings of their fixed widths.
        /// </summary>
        private struct UtalsSor
        {
            public string Tetel_kod;  //2                 (02)
            public string Tranzakcio_kod;  //3             (001)
            public string Tranzakcio_alkod;  //2           (00)
            public string Megbizo_bankjanak_szama;  //12
            public string Tranzakcio_Beviteli_datum;  //8  (YYYYMMDD)
            public string Tranzakcio_Sorszam;  //7
            public string Tranzakcio_Kotegszam;  //2      (00)
            public string Kedvezmenyezett_bankjanak_szama;  //12
            public string Osszeg;  //teljes hosszán max 18 szám
            public string Penznem_ISO_kod;  //3            (HUF)
            public string Penznem_Decimalis_szam;  //1     (2)
            public string Erteknap;  //8                  (YYYYMMDD)
            public string Megbizo_orszagkodja;  //2       (HU)
            public string Jogcimkod;  //3                  (000)
            public string Jovahagyo_kodja1;  //8
            public string Tartalekterulet1;  //2
            public string Hiba_kod;  //2                   (00)
            public string Jovahagyo_kodja2;  //8
            public string Tartalekterulet2;  //1
            public string Megbizo_hivatkozasi_szama;  //6
            public string Megbizo_Szamlaszama;  //16
            public string Megbizo_Nev;  //16
            public string Megbizo_Cim;  //16
            public string Penzforgalmi_jelolo_adat;  //4 (0000)
            public string Kedvezmenyezett_Szamlaszama;  //16
            public string Kedvezmenyezett_Nev;  //16
            public string Kedvezmenyezett_Cim;  //16
            public string Értéknap;  //8                 (YYYYMMDD)
            public string Kozlemeny1;  //32
            public string Kozlemeny2;  //32
            public string Kozlemeny3;  //32
            public string Megbizo_kiegeszito_szamlaszama;  //4
            public string Cimzett_kiegeszíto_szamlaszama;  //4
            public string Tartalekterulet3;  //31
            public string Kedvezmenyezett_orszagkodja;  //2 (HU)
        }

        #endregion

        #region Privát metódusok
        /// <summary>
        /// The Write order here, not the struct declaration order, decides the file layout, so any
        /// new field needs its own Write call in the right position.
        /// </summary>
        bool Ment(string TeljesFileNev, UtalsFejlec fejlec, List<UtalsSor> sorok)
        {
            try
            {
                if (!System.IO.File.Exists(TeljesFileNev.GetDirectoryNameEx()))
                    System.IO.Directory.CreateDirectory(TeljesFileNev.GetDirectoryNameEx());

                // FileMode.Create replaces an existing file of the same name.
                using (System.IO.FileStream fs = new System.IO.FileStream(TeljesFileNev, System.IO.FileMode.Create))
                    using (System.IO.StreamWriter bw = new System.IO.StreamWriter(fs, System.Text.Encoding.GetEncoding(852)))
                    {
                        bw.Write(fejlec.Konstans1);
                        bw.Write(fejlec.Globalihivatkozas);
                        bw.Write(fejlec.Konstans2);
                        bw.Write(fejlec.Megbizasok_osszege);
                        bw.Write(fejlec.Konstans3);
                        bw.Write(fejlec.Megbizasok_szama);
                        bw.Write(fejlec.Konstans4);
                        bw.Write(fejlec.Megbizo_bankszama);
                        bw.Write(fejlec.Konstans5);
                        bw.Write(fejlec.Megbizo_Neve);
                        bw.Write(fejlec.Megbizo_címe);
                        bw.Write(fejlec.Konstans6);
                        bw.Write(fejlec.Felhasznalo_azonositoja);
                        bw.Write(fejlec.Konstans7);
                        bw.Write(fejlec.Allomany_file_neve);
                        bw.Write(fejlec.Konstans8);
                        bw.Write(fejlec.Megbizas_tipusa);
                        bw.Write(fejlec.Konstans9);

                        // No line break is written after the header or between records; the fixed
                        // widths alone separate them.
                        foreach (var sor in sorok)
                        {
                            bw.Write(sor.Tetel_kod);
                            bw.Write(sor.Tranzakcio_kod);
                            bw.Write(sor.Tranzakcio_alkod);
                            bw.Write(sor.Megbizo_bankjanak_szama);
                            bw.Write(sor.Tranzakcio_Beviteli_datum);
                            bw.Write(sor.Tranzakcio_Sorszam);
                            bw.Write(sor.Tranzakcio_Kotegszam);
                            bw.Write(sor.Kedvezmenyezett_bankjanak_szama);
                            bw.Write(sor.Osszeg);
                            bw.Write(sor.Penznem_ISO_kod);
                            bw.Write(sor.Penznem_Decimalis_szam);
                            bw.Write(sor.Erteknap);
                            bw.Write(sor.Megbizo_orszagkodja);
                            bw.Write(sor.Jogcimkod);
                            bw.Write(sor.Jovahagyo_kodja1);
                            bw.Write(sor.Tartalekterulet1);
                            bw.Write(sor.Hiba_kod);
                            bw.Write(sor.Jovahagyo_kodja2);
                            bw.Write(sor.Tartalekterulet2);
                            bw.Write(sor.Megbizo_hivatkozasi_szama);
                            bw.Write(sor.Megbizo_Szamlaszama);
                            bw.Write(sor.Megbizo_Nev);
                            bw.Write(sor.Megbizo_Cim);
                            bw.Write(sor.Penzforgalmi_jelolo_adat);
                            bw.Write(sor.Kedvezmenyezett_Szamlaszama);
                            bw.Write(sor.Kedvezmenyezett_Nev);
                            bw.Write(sor.Kedvezmenyezett_Cim);
                            bw.Write(sor.Értéknap);
                            bw.Write(sor.Kozlemeny1);
                            bw.Write(sor.Kozlemeny2);
                            bw.Write(sor.Kozlemeny3);
                            bw.Write(sor.Megbizo_kiegeszito_szamlaszama);
                            bw.Write(sor.Cimzett_kiegeszíto_szamlaszama);
                            bw.Write(sor.Tartalekterulet3);
                            bw.Write(sor.Kedvezmenyezett_orszagkodja);
                        }
                    }
            }
            catch
            {
                // Any exception while creating or writing the file is reported through MsgBox.Hiba
                // and turned into false.
                MsgBox.Hiba("Hiba az elektronikus átutalási állomány előállítása közben!", "Hiba!");
                return false;
            }
            return true;
        }

        #endregion
    }
}
