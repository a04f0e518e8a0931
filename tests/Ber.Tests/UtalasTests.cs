/*
 * Tests the transfer files written for Citibank, Commerzbank and Electra from AtutalandoElem
 * items. One test also covers the main form's Citibank command, which picks the month's
 * transfer-paid payrolls and deductions itself. KetUtalas saves the company data, sets the payroll
 * date to March 2024 and returns two items. The assertions check field positions, fixed record
 * lengths, code pages and totals in the written files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Ber;
using Ber.Bank.Atutalas;
using Xunit;

namespace Ber.Tests
{
    public class UtalasTests : TesztAdatMappa
    {
        /// <summary>
        /// This subfolder does not exist in advance, so the tests can show when a writer creates
        /// it.
        /// </summary>
        private string Ki => Path.Combine(Mappa, "ki");

        /// <summary>Company 101 (tax number, account), payroll month March 2024, and two transfers from it.</summary>
        private List<AtutalandoElem> KetUtalas()
        {
            VALLAL v = Alapadatok().SZEMELY.VALLAL;
            v.VNEV = "Minta Építő Kft.";
            v.ADOSZAM = "12345678-2-13";
            Adatbazis.DB.SaveDB();
            Globalis.AktualisSzamfejtesiDatum = new DateTime(2024, 3, 1);
            return new List<AtutalandoElem>
            {
                new AtutalandoElem { FizetoSzamlaszamFormazott = "11773016-01234567", KedvSzamlaszamFormazott = "11773016-11111111-22222222", Kedvezmenyezett = "Kiss Anna",
                    FizetoNev = "Kiss Anna", FizetoAdoazonosito = "8412345678", Osszeg = 250000.7m, Kozlemeny = new string('a', 27) + new string('b', 27) + "cc" },
                new AtutalandoElem { FizetoSzamlaszamFormazott = "11773016-01234567", KedvSzamlaszamFormazott = "10400000-87654321", Kedvezmenyezett = "Nagy Béla",
                    FizetoNev = "Nagy Béla", Osszeg = 120000m, Kozlemeny = "Bér" }
            };
        }

        [Fact]
        public void CitibankMenuAHonapAtutalasosBereitEsLevonasaitIrja()
        {
            JOGVISZONY j = Alapadatok();
            j.SZEMELY.VALLAL.BANKSZ = "11773016-01234567";
            j.SZEMELY.BANKSZ = "10400000-11111111";
            j.BERFIZMOD = Allando.BerfizetesMod.Atutalas2;
            // Only this payroll and its 20000 deduction with an account become lines. The 5000
            // deduction has no account. The intra-month, non-current, February and 2023-start
            // payrolls and the employment with no payment method set all stay out, so the file has
            // two lines.
            SZAMFEJT sz = Szamfejtes(j, 3, 250000m);
            sz.SZLEVON.Add(new SZLEVON { TENYLEV = 20000m, KedvBankSzamlaszam = "10200000-33333333", Kedvezmenyezett = "Végrehajtó", UtalasKozlemeny = "V-123" });
            sz.SZLEVON.Add(new SZLEVON { TENYLEV = 5000m });
            Szamfejtes(j, 3, 1000m).HOKOZI = true;
            Szamfejtes(j, 3, 2000m).AKTUALIS = false;
            Szamfejtes(j, 2, 3000m);
            Szamfejtes(j, 3, 3500m).SzamfejtesKezdet = new DateTime(2023, 3, 1);
            var keszpenzes = new JOGVISZONY();
            j.SZEMELY.JOGVISZONY.Add(keszpenzes);
            Szamfejtes(keszpenzes, 3, 4000m);
            Adatbazis.DB.SaveDB();
            Globalis.AktualisSzamfejtesiDatum = new DateTime(2024, 3, 1);

            using (var f = new FoForm())
            {
                f.Citibank();

                // The first status-bar item names the file: company id, company name and payroll
                // date.
                Assert.Equal("Átutalási állomány: atutalas_101_Minta Kft._20240301.txt", f.Controls.OfType<StatusStrip>().Single().Items[0].Text);
            }
            string[] sorok = File.ReadAllLines(Path.Combine(Adatbazis.DB.ExportMappa, "atutalas_101_Minta Kft._20240301.txt"), Encoding.GetEncoding(1250));
            Assert.Equal(2, sorok.Length);
            Assert.Contains("#HUF#250000##01234567#", sorok[0]);
            // The account part after the bank code is padded to 16 characters.
            Assert.Contains("#11111111        #Kiss Anna######10400000#", sorok[0]);
            Assert.Contains("#HUF#20000##", sorok[1]);
            Assert.Contains("#33333333        #Végrehajtó######10200000#", sorok[1]);
            Assert.Contains("#V-123##", sorok[1]);
        }

        private static SZAMFEJT Szamfejtes(JOGVISZONY j, int ho, decimal kifizetendo)
        {
            var sz = new SZAMFEJT { IDOSZAK = ho, SzamfejtesKezdet = new DateTime(2024, ho, 1), AKTUALIS = true, KifizetedoOsszeg = kifizetendo };
            j.SZAMFEJT.Add(sz);
            return sz;
        }

        [Fact]
        public void CitibankSoronkentEggyelNovekvoHivatkozasUresListaNemIr()
        {
            List<AtutalandoElem> lista = KetUtalas();

            // An empty list reports success but writes nothing, and does not even create the
            // folder.
            Assert.True(new CitibankUtalas(new List<AtutalandoElem>()).Elkeszit(Ki));
            Assert.False(Directory.Exists(Ki));

            new CitibankUtalas(lista).Elkeszit(Ki);

            string szoveg = File.ReadAllText(Path.Combine(Ki, "atutalas_101_Minta Építő Kft._20240301.txt"), Encoding.GetEncoding(1250));
            string[] sorok = szoveg.Split(new[] { "\r\n" }, StringSplitOptions.None);
            // Each line ends in CRLF, so splitting leaves an empty element after the last line.
            Assert.Equal(3, sorok.Length);
            Assert.Equal("", sorok[2]);
            string[] a = sorok[0].Split('#'), b = sorok[1].Split('#');
            Assert.Equal("20240301", a[3]);
            // The fraction of 250000.7 does not appear in the amount field.
            Assert.Equal("250000", a[9]);
            Assert.Equal("01234567", a[11]);
            Assert.Equal("10103", a[24]);
            Assert.Equal("1111111122222222", a[43]);
            Assert.Equal("11773016", a[50]);
            // The 56-character remittance text is split into fields 71 to 73 as 27, 27 and 2
            // characters.
            Assert.Equal(new[] { new string('a', 27), new string('b', 27), "cc" }, a.Skip(71).Take(3));
            // The first eight digits of the tax number follow an "A".
            Assert.Equal("A12345678", a[75]);
            Assert.Equal("87654321        ", b[43]);
            Assert.Equal("Nagy Béla", b[44]);
            Assert.StartsWith("10103", a[77]);
            // The reference in field 77 grows by one from each line to the next.
            Assert.Equal(decimal.Parse(a[77]) + 1, decimal.Parse(b[77]));
        }

        [Fact]
        public void CommerzbankFejlecOsszegeEsDarabszamaRogzitettHosszon()
        {
            List<AtutalandoElem> lista = KetUtalas();

            new CommerzbankUtalas(lista).Elkeszit(Ki);
            // The empty list is written to Mappa, so the two files of the same name do not
            // collide.
            new CommerzbankUtalas(new List<AtutalandoElem>()).Elkeszit(Mappa);

            string szoveg = File.ReadAllText(Path.Combine(Ki, "u1010301.ung"), Encoding.GetEncoding(852));
            // Records are 355 bytes each: a header and one record per transfer.
            Assert.Equal(3 * 355, File.ReadAllBytes(Path.Combine(Ki, "u1010301.ung")).Length);
            // The header total 370000,00 is the two amounts without the fraction. The count is
            // 00002.
            Assert.StartsWith(":01:      :02:000000000370000,00:03:00002:04:    11773016:05:Minta Építő Kft.", szoveg);
            Assert.Equal(":07:u1010301.ung:08:1", szoveg.Substring(105, 21));
            // The third record, at offset 710, is Nagy's transfer.
            string tetel = szoveg.Substring(355 + 355, 355);
            Assert.Equal("0200100    1177301620240301000000000    10400000000000000012000000HUF2", tetel.Substring(0, 70));
            Assert.Equal("01234567        ", tetel.Substring(110, 16));
            Assert.Equal("87654321        Nagy Béla       ", tetel.Substring(162, 32));
            Assert.Equal(355, File.ReadAllBytes(Path.Combine(Mappa, "u1010301.ung")).Length);
        }

        [Fact]
        public void ElectraRekordokBajtHosszaEsLablecOsszege()
        {
            List<AtutalandoElem> lista = KetUtalas();

            new ElectraCSUtalas(lista, false).Elkeszit(Ki, "0012", false);

            byte[] fajl = File.ReadAllBytes(Path.Combine(Ki, "atutalas_101_Minta Építő Kft._20240301.121"));
            // Each record ends in CRLF: a 171-byte header, two 240-byte items and a 24-byte
            // footer.
            Assert.Equal(171 + 2 + 2 * (240 + 2) + 24 + 2, fajl.Length);
            string szoveg = Encoding.GetEncoding(852).GetString(fajl);
            string[] sorok = szoveg.Split(new[] { "\r\n" }, StringSplitOptions.None);
            // In the header the company name is upper case without accents, and the "0012"
            // argument appears after the tax number digits.
            Assert.Equal("01ATUTAL0A1234567800122024030100011177301601234567        20240301MUNMINTA EPITO KFT.", sorok[0].Substring(0, 85));
            Assert.Equal("12345678-2-13", sorok[0].Substring(101).Trim());
            Assert.Equal("02     220240301    1200001040000087654321        ", sorok[2].Substring(0, 50));
            Assert.Equal("1111111111              NAGY BELA", sorok[2].Substring(50, 33));
            Assert.Equal("NAGY BELA                       Bér", sorok[2].Substring(138, 35));
            // The footer gives the count of 2 and the total of 370000.
            Assert.Equal("03     2          370000", sorok[3]);
        }

        [Fact]
        public void ElectraBontasBankkodSzerintKetFajlbaMKBNevvel()
        {
            List<AtutalandoElem> lista = KetUtalas();

            // With splitting on, the two beneficiary bank codes differ, so each transfer goes to
            // its own numbered .CAT file with a count of 1.
            new ElectraCSUtalas(lista, true).Elkeszit(Ki, "", true);

            string egy = File.ReadAllText(Path.Combine(Ki, "utal0301 0001.CAT"), Encoding.GetEncoding(852));
            string ketto = File.ReadAllText(Path.Combine(Ki, "utal0301 0002.CAT"), Encoding.GetEncoding(852));
            Assert.Equal(2, Directory.GetFiles(Ki).Length);
            Assert.Equal("202403010001", egy.Substring(22, 12));
            Assert.Contains("11773016111111112222222", egy);
            Assert.EndsWith("03     1          250000\r\n", egy);
            Assert.Equal("202403010002", ketto.Substring(22, 12));
            Assert.EndsWith("03     1          120000\r\n", ketto);
        }
    }
}
