/*
 * Builds a payment file of '#'-delimited text rows, one per transfer, from the list given to the
 * constructor. Elkeszit takes the payer account from the first item only, numbers every row from
 * one running value, and hands the finished rows to Ment. Ment writes them in code page 1250 with
 * CR LF endings and returns false after showing an error message if writing fails.
 */
using Ber.Bank.Atutalas;
using ClassExtensions;
using System;
using System.Collections.Generic;
using System.Linq;

//http://www.citibank.hu/corporate/hu/product-service/payments/payments/encoding-data/

namespace Ber
{
    class CitibankUtalas
    {
        public CitibankUtalas(List<AtutalandoElem> atutalandok)
        {
            Atutalandok = atutalandok;
        }

        #region Privát adattagok

        private List<AtutalandoElem> Atutalandok;

        #endregion

        #region Publikus metódusok

        public bool Elkeszit(string MentesiUtvonal)
        {
            // An empty list produces no file and still counts as success.
            var elem = Atutalandok.FirstOrDefault();
            if (elem == null)
                return true;

            var fizetoSzamlaszam = elem.FizetoSzamlaszamFormazott.BankszamlaszamFormazasEBank(true);
            List<string> atutalandoSorok = new List<string>();

            // The running number joins the last 3 characters of AktualisVAzon, the month and the
            // last 5 characters of the time formatted HHmms; e.g. "123"+"03"+"14057" parses to
            // 1230314057.
            decimal vazonhetedik = Segedeszkoz.toDecimal(
                Globalis.AktualisVAzon.Right(3) + Globalis.AktualisSzamfejtesiDatum.ToString("MM") + DateTime.Now.ToString("HHmms").Right(5));
            foreach (var ut in Atutalandok)
            {
                var sor = "#HU#DFT#";
                sor += (ut.MegbizasKelte ?? Globalis.AktualisSzamfejtesiDatum).ToString("yyyyMMdd") + "####GT#HUF#";
                // The cast drops the fractional part, so 1234.56 is written as 1234.
                sor += ((int)ut.Osszeg).ToString() + "##";
                sor += fizetoSzamlaszam.Right(8) + "#############";
                sor += Globalis.AktualisVAzon.Right(3) + Globalis.AktualisSzamfejtesiDatum.ToString("MM") + "###################";
                sor += ut.KedvSzamlaszamFormazott.Replace("-", "").FixHossz(24).Substring(8);        //leszedjük az elejéről a bankszámlaszám első 8 számjegyét, hogy 16 számjegy maradjon
                sor += "#";
                sor += ut.Kedvezmenyezett.Left(32) + "######";
                sor += ut.KedvSzamlaszamFormazott.Replace("-", "").Left(8);
                sor += "#####################";
                // The message is spread over three fields of 27, 27 and 32 characters: a
                // 60-character text gives 27, 27 and 6, and text past 86 characters is dropped.
                // The Length checks keep Substring from throwing on short texts.
                sor += ut.Kozlemeny.Left(27) + "#";
                if (ut.Kozlemeny.Length > 27)
                    sor += ut.Kozlemeny.Substring(27).Left(27);
                sor += "#";
                if (ut.Kozlemeny.Length > 54)
                    sor += ut.Kozlemeny.Substring(54).Left(32);
                sor += "##";
                sor += "A" + Adatbazis.DB.vallalat.ADOSZAM.Left(8);
                sor += "#";
                sor += "MUN";
                sor += "#";
                // Post-increment: the first row gets the starting value and each later row one
                // more.
                sor += (vazonhetedik++).ToString();
                sor += "############";

                atutalandoSorok.Add(sor);
            }

            // The name is the same for repeated runs with the same data, so FileMode.Create in
            // Ment replaces the earlier file.
            string fileNev = "atutalas_" + Globalis.AktualisVAzon + "_" + Adatbazis.DB.vallalat.VNEV.CleanFileName() + "_" + Globalis.AktualisSzamfejtesiDatum.ToString("yyyyMMdd") + ".txt";
            return Ment(System.IO.Path.Combine(MentesiUtvonal, fileNev), atutalandoSorok);
        }

        #endregion

        #region Privát metódusok

        bool Ment(string TeljesFileNev, List<string> sorok)
        {
            try
            {
                if (!System.IO.File.Exists(TeljesFileNev.GetDirectoryNameEx()))
                    System.IO.Directory.CreateDirectory(TeljesFileNev.GetDirectoryNameEx());

                using (System.IO.FileStream fs = new System.IO.FileStream(TeljesFileNev, System.IO.FileMode.Create))
                    using (System.IO.StreamWriter bw = new System.IO.StreamWriter(fs, System.Text.Encoding.GetEncoding(1250)))
                    {
                        foreach (string sor in sorok)
                        {
                            // CR and LF are written explicitly, so line endings do not depend on
                            // the platform newline.
                            bw.Write(sor);
                            bw.Write('\r');
                            bw.Write('\n');
                        }
                    }
            }
            catch
            {
                // The exception is swallowed here; the caller only sees false.
                MsgBox.Hiba("Hiba az elektronikus átutalási állomány előállítása közben!", "Hiba!");
                return false;
            }
            return true;
        }

        #endregion
    }
}
