/*
 * Writes transfer files made of a header line, one line per transfer and a footer line with the
 * item count and total, every field held as an ElectraString of fixed width. Elkeszit either puts
 * the whole list into one file or, when bontas is set, splits it in two by comparing the first
 * three characters of each beneficiary account with the payer's, giving message sequences 0001 and
 * 0002. Elkeszit1Listat builds the records for one list and chooses the file name, and Ment writes
 * them through a BinaryWriter with CR LF after each line.
 */
using Ber.Bank.Atutalas;
using ClassExtensions;
using System.Collections.Generic;
using System.Linq;

namespace Ber
{
    class ElectraCSUtalas
    {
        /// <summary>
        /// When set, the fixed "utalMMdd.CAT" file name is used instead of the descriptive one
        /// (with bontas, followed by the message sequence, as the descriptive one).
        /// </summary>
        private bool MKBFileNev = false;
        /// <summary>
        /// The list is stored as a reference and read only when Elkeszit runs; bankMKBFileNev
        /// chooses the short file name form.
        /// </summary>
        public ElectraCSUtalas(List<AtutalandoElem> atutalandok, bool bankMKBFileNev)
        {
            Atutalandok = atutalandok;
            MKBFileNev = bankMKBFileNev;
        }

        #region Privát adattagok

        List<AtutalandoElem> Atutalandok;

        #endregion

        #region Privát osztályok
        /// <summary>
        /// Header line fields in write order; their widths come from the ElectraString constructors
        /// in Elkeszit1Listat.
        /// </summary>
        private struct UtalsFejlec
        {
            public ElectraString Tetel_tipus;
            public ElectraString Uzenet_tipus;
            public ElectraString Duplum_kod;
            public ElectraString Kezdemenyezo_azonosito;
            public ElectraString Uzenet_sorszam;
            public ElectraString Felado_Szamlaszam;
            public ElectraString Terheles_datum;
            public ElectraString Jogcim;
            public ElectraString Kezdemenyezo_cegnev;
            public ElectraString Kozlemeny;
        }

        /// <summary>
        /// Footer line: record type 03, item count and total amount.
        /// </summary>
        private struct UtalsLablec
        {
            public ElectraString Tetel_tipus;
            public ElectraString Tetel_szam;
            public ElectraString Telel_osszes_osszeg;
        }

        /// <summary>
        /// Per-transfer line: record type 02, a running item number and the transfer data.
        /// </summary>
        private struct UtalsSor
        {
            public ElectraString Tetel_tipus;
            public ElectraString Tetel_sorszam;
            public ElectraString Datum;
            public ElectraString Atutalando_osszeg;
            public ElectraString Jogosult_Szamlaszam;
            public ElectraString Ugyfelazonosito;
            public ElectraString Ugyfel_neve;
            public ElectraString Ugyfel_cime;
            public ElectraString Szamlatulajdonos_neve;
            public ElectraString Kozlemeny;
        }

        #endregion

        #region Publikus metódusok
        public bool Elkeszit(string MentesiUtvonal, string telephely, bool bontas)
        {
            if (bontas)
            {
                // The payer account is read from the first item only; an empty list writes nothing
                // and reports success.
                var elem = Atutalandok.FirstOrDefault();
                if (elem == null)
                    return true;

                string fizetoSzamlazon = elem.FizetoSzamlaszamFormazott.BankszamlaszamFormazasEBank(true).Left(3);

                List<AtutalandoElem> Fajl1 = new List<AtutalandoElem>();
                List<AtutalandoElem> Fajl2 = new List<AtutalandoElem>();

                foreach (var ut in Atutalandok)
                {
                    // Items whose beneficiary account starts with the same three characters as the
                    // payer's go to the 0001 file, all others to 0002; a group left empty produces
                    // no file but still counts as success.
                    if (ut.KedvSzamlaszamFormazott.Left(3) == fizetoSzamlazon)
                        Fajl1.Add(ut);
                    else
                        Fajl2.Add(ut);
                }

                bool sikeres = Elkeszit1Listat(MentesiUtvonal, telephely, Fajl1, "0001", bontas);
                // The second file is generated even if the first one failed; both must succeed.
                sikeres &= Elkeszit1Listat(MentesiUtvonal, telephely, Fajl2, "0002", bontas);

                return sikeres;
            }
            else
            {
                // Without splitting, the whole list goes to one file with sequence 0001 and no
                // sequence suffix in its name.
                return Elkeszit1Listat(MentesiUtvonal, telephely, Atutalandok, "0001", bontas);
            }


        }
        #endregion

        #region Privát metódusok
        private bool Elkeszit1Listat(string MentesiUtvonal, string telephely, List<AtutalandoElem> atutalandok, string uzenetSorszam, bool bontas)
        {
            List<UtalsSor> atutalandoSorok = new List<UtalsSor>();

            var elem = atutalandok.FirstOrDefault();
            // An empty list returns true before any file is created.
            if (elem == null)
                return true;

            var fizetoSzamlaszam = elem.FizetoSzamlaszamFormazott.BankszamlaszamFormazasEBank(true);
            UtalsFejlec atutFejlec = new UtalsFejlec();
            atutFejlec.Tetel_tipus = new ElectraString("01", 2);
            atutFejlec.Uzenet_tipus = new ElectraString("ATUTAL", 6);
            atutFejlec.Duplum_kod = new ElectraString("0", 1);
            // "A", the first 8 characters of the tax number and 4 of the site code fill the
            // 13-character field exactly.
            atutFejlec.Kezdemenyezo_azonosito = new ElectraString("A" + Adatbazis.DB.vallalat.ADOSZAM.Left(8) + telephely.Left(4), 13);
            // yyyyMMdd plus the 4-character sequence gives the 12 characters of the message
            // number, so the two split files differ only in its last digit.
            atutFejlec.Uzenet_sorszam = new ElectraString(Globalis.AktualisSzamfejtesiDatum.ToString("yyyyMMdd") + uzenetSorszam, 12);
            atutFejlec.Felado_Szamlaszam = new ElectraString(fizetoSzamlaszam, 24);
            atutFejlec.Terheles_datum = new ElectraString(Globalis.AktualisSzamfejtesiDatum.ToString("yyyyMMdd"), 8);
            atutFejlec.Jogcim = new ElectraString("MUN", 3);
            atutFejlec.Kezdemenyezo_cegnev = new ElectraString(Adatbazis.DB.vallalat.VNEV, 32, ElectraKonverzio.NagybetusEkezetNelkul);
            atutFejlec.Kozlemeny = new ElectraString(Segedeszkoz.AdoszamFormazasa(Adatbazis.DB.vallalat.ADOSZAM), 70);

            // The item counter and the total feed both the per-line numbers and the footer.
            int tetelssz = 0;
            int sumUtalando = 0;
            foreach (var ut in atutalandok)
            {
                tetelssz++;
                UtalsSor atutSor = new UtalsSor();
                atutSor.Tetel_tipus = new ElectraString("02", 2);
                atutSor.Tetel_sorszam = new ElectraString(tetelssz, 6, ElectraKonverzio.Nincs, ' ');
                atutSor.Datum = new ElectraString((ut.MegbizasKelte ?? Globalis.AktualisSzamfejtesiDatum).ToString("yyyyMMdd"), 8);
                // The cast drops fractions: amounts 1000.50 and 2000.75 are written as 1000 and
                // 2000, and the footer total becomes 3000.
                atutSor.Atutalando_osszeg = new ElectraString((int)ut.Osszeg, 10, ElectraKonverzio.Nincs, ' ');
                sumUtalando += (int)ut.Osszeg;
                atutSor.Jogosult_Szamlaszam = new ElectraString(ut.KedvSzamlaszamFormazott.Replace("-", "").Replace(" ", ""), 24);
                // A missing payer tax id is replaced by the constant 1111111111.
                atutSor.Ugyfelazonosito = new ElectraString(ut.FizetoAdoazonosito.NullOrEmpty() ? "1111111111" : ut.FizetoAdoazonosito, 24);
                atutSor.Ugyfel_neve = new ElectraString(ut.FizetoNev, 32, ElectraKonverzio.NagybetusEkezetNelkul);
                atutSor.Ugyfel_cime = new ElectraString("", 32, ElectraKonverzio.NagybetusEkezetNelkul);
                atutSor.Szamlatulajdonos_neve = new ElectraString(ut.Kedvezmenyezett, 32, ElectraKonverzio.NagybetusEkezetNelkul);
                atutSor.Kozlemeny = new ElectraString(ut.Kozlemeny, 70);

                atutalandoSorok.Add(atutSor);
            }

            UtalsLablec atutLablec = new UtalsLablec();
            atutLablec.Tetel_tipus = new ElectraString("03", 2);
            atutLablec.Tetel_szam = new ElectraString(tetelssz, 6, ElectraKonverzio.Nincs, ' ');
            // The total is an int sum of the same truncated amounts written on the item lines.
            atutLablec.Telel_osszes_osszeg = new ElectraString(sumUtalando, 16, ElectraKonverzio.Nincs, ' ');

            string attutalasiFajlNev;    
            // Both name forms add a space and the sequence only when splitting, e.g. "utal" + MMdd
            // + " 0001" + ".CAT", so the two split files do not overwrite each other.
            if (MKBFileNev)
            {
                attutalasiFajlNev = "utal" + Globalis.AktualisSzamfejtesiDatum.ToString("MMdd") + (bontas ? " " + uzenetSorszam : "") + ".CAT";
            }
            else
            {
                attutalasiFajlNev = "atutalas_" + Globalis.AktualisVAzon + "_" + Adatbazis.DB.vallalat.VNEV.CleanFileName() + "_" + Globalis.AktualisSzamfejtesiDatum.ToString("yyyyMMdd") + (bontas ? " " + uzenetSorszam : "") + ".121";
            }
            return Ment(System.IO.Path.Combine(MentesiUtvonal, attutalasiFajlNev), atutFejlec, atutalandoSorok, atutLablec);
        }

        /// <summary>
        /// Writes header, item lines and footer in that order, each ending with CR LF; BinaryWriter
        /// encodes chars as UTF-8 by default, so '\r' and '\n' are one byte each.
        /// </summary>
        bool Ment(string TeljesFileNev, UtalsFejlec fejlec, List<UtalsSor> sorok, UtalsLablec lablec)
        {
            try
            {
                if (!System.IO.File.Exists(TeljesFileNev.GetDirectoryNameEx()))
                    System.IO.Directory.CreateDirectory(TeljesFileNev.GetDirectoryNameEx());

                // FileMode.Create replaces an existing file of the same name.
                using (System.IO.FileStream fs = new System.IO.FileStream(TeljesFileNev, System.IO.FileMode.Create))
                    using (System.IO.BinaryWriter bw = new System.IO.BinaryWriter(fs))
                    {
                        bw.Write(fejlec.Tetel_tipus.Value);
                        bw.Write(fejlec.Uzenet_tipus.Value);
                        bw.Write(fejlec.Duplum_kod.Value);
                        bw.Write(fejlec.Kezdemenyezo_azonosito.Value);
                        bw.Write(fejlec.Uzenet_sorszam.Value);
                        bw.Write(fejlec.Felado_Szamlaszam.Value);
                        bw.Write(fejlec.Terheles_datum.Value);
                        bw.Write(fejlec.Jogcim.Value);
                        bw.Write(fejlec.Kezdemenyezo_cegnev.Value);
                        bw.Write(fejlec.Kozlemeny.Value);
                        bw.Write('\r');
                        bw.Write('\n');

                        foreach (var sor in sorok)
                        {
                            bw.Write(sor.Tetel_tipus.Value);
                            bw.Write(sor.Tetel_sorszam.Value);
                            bw.Write(sor.Datum.Value);
                            bw.Write(sor.Atutalando_osszeg.Value);
                            bw.Write(sor.Jogosult_Szamlaszam.Value);
                            bw.Write(sor.Ugyfelazonosito.Value);
                            bw.Write(sor.Ugyfel_neve.Value);
                            bw.Write(sor.Ugyfel_cime.Value);
                            bw.Write(sor.Szamlatulajdonos_neve.Value);
                            bw.Write(sor.Kozlemeny.Value);
                            bw.Write('\r');
                            bw.Write('\n');
                        }

                        // The footer comes after the last item line, and its count equals the
                        // number of item lines written.
                        bw.Write(lablec.Tetel_tipus.Value);
                        bw.Write(lablec.Tetel_szam.Value);
                        bw.Write(lablec.Telel_osszes_osszeg.Value);
                        bw.Write('\r');
                        bw.Write('\n');


                    }
            }
            catch
            {
                // Any exception is shown as an error message and turned into false, which Elkeszit
                // combines across the split files.
                MsgBox.Hiba("Hiba az elektronikus átutalási állomány előállítása közben!", "Hiba!");
                return false;
            }
            return true;
        }

        #endregion
    }
}
