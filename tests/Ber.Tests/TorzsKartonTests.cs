/*
 * Tests the personnel card that TorzsKarton writes as RTF. The first test goes through the main
 * form's menu and checks the file in the export folder. The others call Letrehoz and Kitolt
 * directly. Szoveg turns the RTF into plain text, so the assertions can compare whole lines of the
 * card.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Ber;
using Xunit;

namespace Ber.Tests
{
    public class TorzsKartonTests : TesztAdatMappa
    {
        /// <summary>The text of the card: RTF escapes undone, \line and \par as line breaks, control words dropped.</summary>
        private static string Szoveg(string rtf)
        {
            // Drops everything up to and including the first \fs18, five characters, so the header
            // does not reach the text.
            rtf = rtf.Substring(rtf.IndexOf("\\fs18") + 5);
            return Regex.Replace(rtf, @"\\line |\\par\s*|\\u(-?\d+)\?|\\'([0-9a-f]{2})|\\([{}\\])|\\[a-z]+\d* ?|[{}\r\n]", m =>
                m.Value.StartsWith("\\line") || m.Value.StartsWith("\\par") ? "\n"
                : m.Groups[1].Success ? ((char)(short)int.Parse(m.Groups[1].Value)).ToString()
                : m.Groups[2].Success ? Encoding.GetEncoding(1250).GetString(new[] { Convert.ToByte(m.Groups[2].Value, 16) })
                : m.Groups[3].Value);
        }

        private static string Kartya(JOGVISZONY j)
        {
            var karton = new TorzsKarton(j);
            // Letrehoz runs before Kitolt, which returns the finished RTF.
            karton.Letrehoz();
            return karton.Kitolt();
        }

        [Fact]
        public void MenuAKivalasztottJogviszonyKartonjatIrjaAzExportba()
        {
            JOGVISZONY j = Alapadatok();
            using (var f = new FoForm())
            {
                f.Show();
                // The menu item works on the selected row, so the first row is selected before the
                // click.
                f.Sorok[0].Selected = true;
                f.MainMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Törzskarton").PerformClick();
            }
            // The card goes to the export folder under a name that includes the employment's
            // JOGAZON.
            string fajl = Path.Combine(Mappa, "export", "torzskarton_" + j.JOGAZON + ".rtf");
            string szoveg = Szoveg(File.ReadAllText(fajl));
            Assert.StartsWith("TÖRZSKARTON\n\nNév: Kiss Anna\nAdóazonosító jel: 8412345678\n", szoveg);
            Assert.DoesNotContain("[!#", szoveg);
        }

        [Fact]
        public void ElozoNevLevelezesiCimEltartottakEsPotlekKerulAKartyara()
        {
            JOGVISZONY j = Alapadatok();
            SZEMELY sz = j.SZEMELY;
            sz.ELOZOVEZNEV = "Nagy"; sz.ELOZOUTONEV = "Anna"; sz.NEVVALTDATUM = new DateTime(2015, 6, 1);
            sz.ALLAMPOLG = "HU";
            sz.LEVVAN = true; sz.LEVIRSZAM = "1111"; sz.LEVHELYSEG = "Budapest"; sz.LEVKOZTNEV = "Kő"; sz.LEVKOZTER = "utca"; sz.LEVHAZSZAM = "3.";
            sz.EMLEKEZ.Add(new EMLEKEZ { EMLEKD = new DateTime(2018, 2, 1), EMLEKSZ = "{kérdés}\\ok" });
            j.MUNKATR = "T"; j.HETIMIDO = 40; j.NAPKEZD = "0800"; j.NAPVEG = "1630";
            j.EltartottakSzama = 2;
            foreach (string knev in new[] { "Bence", "Dóra" })
                sz.ELTARTOTT.Add(new ELTARTOTT { VNEV = "Kiss", KNEV = knev });
            j.JOGPOTLEK.Add(new JOGPOTLEK { POTMERT = 15000, POTLEK = new POTLEK { POTAZON = 12, POTNEV = "Műszakpótlék" } });
            Adatbazis.DB.SaveDB();
            // The dependants are saved first, and only then are their ELTARTAZ values copied into
            // the benefit rows.
            foreach (ELTARTOTT e in sz.ELTARTOTT)
                j.JOGTBELL.Add(new JOGTBELL { ELTARTAZ = e.ELTARTAZ, ELLATAS = 5000, TBELLATAS = new TBELLATAS { ELLAZON = 7, ELLNEV = "Családi pótlék" } });
            Adatbazis.DB.SaveDB();

            string rtf = Kartya(j);
            string szoveg = Szoveg(rtf);

            Assert.Contains("\nElőző név: Nagy Anna (2015.06.01.)\nÁllampolgárság: Magyarország HU 348\nLevelezési cím: 1111 Budapest, Kő utca 3.\n", szoveg);
            Assert.Contains("\n2018.02.01.  {kérdés}\\ok\n", szoveg);
            Assert.Contains("\\{k\\u233?rd\\u233?s\\}\\\\ok", rtf);
            Assert.Contains("\nHeti munkaidő: T 40,00 óra     Napimunkaidő: 08.00-16.30\n", szoveg);
            Assert.Contains("\nEltartottak száma: 2\n", szoveg);
            Assert.Contains("\nBérpótlékok\nKód  Megnevezés                            Mértéke\n" +
                " 12  Műszakpótlék                            15000\n", szoveg);
            Assert.Contains("\n  7  Családi pótlék                      Kiss Bence                5000\n", szoveg);
            Assert.Contains("\n  7  Családi pótlék                      Kiss Dóra                 5000\n", szoveg);
        }

        [Fact]
        public void IsmeretlenAllampolgarsagNemAdSort()
        {
            JOGVISZONY j = Alapadatok();
            // An unknown citizenship code leaves the label with nothing after it, and no "[!#"
            // sequence stays in the text.
            j.SZEMELY.ALLAMPOLG = "XX";

            string szoveg = Szoveg(Kartya(j));

            Assert.Contains("\nÁllampolgárság: \n", szoveg);
            Assert.DoesNotContain("[!#", szoveg);
        }
    }
}
