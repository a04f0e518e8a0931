/*
 * Runs entries of the main window's "Nyomtatványok" menu on test data and reads the XML file each
 * entry writes into the export folder. Menu returns the form elements of that file. Mezo and
 * Fejlec pick single fields and header values out of them. MsgBox.Valasz answers the questions the
 * entries ask, and MsgBox.Uzenetek collects their messages.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Ber;
using Xunit;

namespace Ber.Tests
{
    public class NyomtatvanyTests : TesztAdatMappa
    {
        /// <summary>
        /// Every element of the written file is looked up in this XML namespace.
        /// </summary>
        static readonly XNamespace N = "http://www.apeh.hu/abev/nyomtatvanyok/2005/01";

        /// <summary>Runs the Nyomtatványok menu entry (the first of its row selected); returns the forms of the file written, or null.</summary>
        static XElement[] Menu(string bejegyzes)
        {
            using (var f = new FoForm())
            {
                // The form is also stored in Program.foForm before the click, so the menu entry
                // runs against this instance.
                Program.foForm = f;
                f.Show();
                if (f.Sorok.Count > 0)
                    f.Sorok[0].Selected = true;
                var m = (ToolStripMenuItem)f.MainMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Nyomtatványok");
                m.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text.StartsWith(bejegyzes)).PerformClick();
            }
            // SingleOrDefault throws if the export folder holds more than one file. It yields
            // null, and Menu returns null, when nothing was written.
            string fajl = Directory.GetFiles(Adatbazis.DB.ExportMappa).SingleOrDefault();
            return fajl == null ? null : XDocument.Load(fajl).Root.Elements(N + "nyomtatvany").ToArray();
        }

        /// <summary>A field of a form by its name (and page when not the first).</summary>
        static string Mezo(XElement ny, string nev, int oldal = 1)
        {
            // A field with no "oldal" attribute counts as page 1. A missing field gives null, and
            // a duplicate on the same page throws.
            return ny.Descendants(N + "mezo").SingleOrDefault(m => (string)m.Attribute("eazon") == nev
                && ((string)m.Attribute("oldal") ?? "1") == oldal.ToString())?.Value;
        }

        static string Fejlec(XElement ny, string resz, string elem)
        {
            // A missing header part makes Element return null and the chained access throw.
            return ny.Element(N + "nyomtatvanyinformacio").Element(N + resz).Element(N + elem).Value;
        }

        [Fact]
        public void K37CsakAzAdattalBiroSzemelyeketSzamolja()
        {
            SZEMELY sz = Alapadatok().SZEMELY;
            sz.VALLAL.SZEMELY.Add(new SZEMELY { VEZNEV = "Nagy", UTONEV = "Béla" });
            sz.SzemelySZJAAdat.Add(new SzemelySZJAAdat { K37Osszeg = 150000, K37Helyesbit = true });
            Adatbazis.DB.SaveDB();
            MsgBox.Valasz = MsgBoxDialogResult.No;

            XElement[] ny = Menu("K37");

            // Two people exist but only Kiss has K37 data. The file therefore holds the main form
            // plus one sheet, and the head count is 1.
            Assert.Equal(2, ny.Length);
            Assert.Equal(Segedeszkoz.SzamfDatumEv + "K37A", ny[0].Element(N + "nyomtatvanyinformacio").Element(N + "nyomtatvanyazonosito").Value);
            Assert.Equal("1", Mezo(ny[0], "maganszemelyek_szama"));
            // With "No" answered, the data-supply kind field is left out. In the K110 test the
            // answer is "Yes" and the field is "H".
            Assert.Null(Mezo(ny[0], "adatszolg_jellege"));
            Assert.Equal("Kiss Anna", Fejlec(ny[1], "munkavallalo", "nev"));
            Assert.Equal("150000", Mezo(ny[1], "osszeg"));
            Assert.Equal("H", Mezo(ny[1], "m_helyesbites"));
        }

        [Fact]
        public void K110LevelezesiCimASzekhely()
        {
            SZEMELY sz = Alapadatok().SZEMELY;
            sz.VALLAL.HELYSEG = "Szeged";
            sz.VALLAL.LHELYSEG = "Pécs";
            sz.SzemelySZJAAdat.Add(new SzemelySZJAAdat { K110Helyseg = "Győr" });
            Adatbazis.DB.SaveDB();
            MsgBox.Valasz = MsgBoxDialogResult.Yes;

            XElement[] ny = Menu("K110");

            Assert.Equal("H", Mezo(ny[0], "adatszolg_jellege"));
            // The mailing town is expected to be the company's HELYSEG (Szeged), not LHELYSEG
            // (Pécs).
            Assert.Equal("Szeged", Mezo(ny[0], "levelezesi_varos"));
            Assert.Equal("Győr", Mezo(ny[1], "varos"));
        }

        [Fact]
        public void BevtervkEgyeniCegAdoazonositojaAFejlecben()
        {
            SZEMELY sz = Alapadatok().SZEMELY;
            sz.VALLAL.VTIPUS = Allando.VallalkozasTipusa.Egyeni2;
            sz.VALLAL.ADOAZON = "8000000001";
            Adatbazis.DB.SaveDB();

            XElement[] ny = Menu("BEVTERVK");
            Assert.Empty(MsgBox.Uzenetek);

            // For an Egyeni2 company, the header carries the company's own tax id, while the form
            // field keeps the person's 8412345678.
            Assert.Equal("8000000001", Fejlec(ny[0], "adozo", "adoazonosito"));
            Assert.Equal("8412345678", Mezo(ny[0], "adoazonosito"));
            Assert.Equal("Kiss Anna", Fejlec(ny[0], "adozo", "nev"));
        }

        [Fact]
        public void Bevallas53CLapBbolEs4bolEltartottakLaponkent()
        {
            SZEMELY sz = Alapadatok().SZEMELY;
            sz.KOZTNEV = "Fő"; sz.KOZTER = "utca"; sz.HAZSZAM = "1"; sz.AJTO = "5";
            foreach (var a in new[] { ("18-D", 1000000m), ("45-B", 20000m), ("165-D", 7000m), ("65-B", 100000m), ("610-B", 1m) })
                sz.SZJAAdatlapAdat.Add(new SZJAAdatlapAdat { Cimke = a.Item1, SzamErtek = a.Item2 });
            for (int i = 1; i <= 4; i++)
                sz.ELTARTOTT.Add(new ELTARTOTT { VNEV = "Kiss", KNEV = "Gyerek" + i, ADOAZON = "84000000" + i, SZULIDO = new System.DateTime(2010 + i, 1, 1) });
            Adatbazis.DB.SaveDB();

            XElement ny = Menu("53").Single();

            // The expected C61, 137000, is B48's 130000 plus E178's 7000.
            Assert.Equal("130000", Mezo(ny, "[B]B48"));
            Assert.Equal("7000", Mezo(ny, "[04]E178"));
            Assert.Equal("137000", Mezo(ny, "[C]C61"));
            Assert.Equal("37000", Mezo(ny, "[C]C77"));
            Assert.Equal("0", Mezo(ny, "[C]C80"));
            // The four dependants' tax ids run 840000001–840000004. Three fit on page 1 and the
            // fourth goes to the first slot of page 2, which is numbered 2 and leaves its middle
            // slot empty.
            Assert.Equal("840000001", Mezo(ny, "152_adoazon"));
            Assert.Equal("840000003", Mezo(ny, "154_adoazon"));
            Assert.Equal("840000004", Mezo(ny, "152_adoazon", 2));
            Assert.Equal("2", Mezo(ny, "03_lapszám", 2));
            Assert.Null(Mezo(ny, "153_adoazon", 2));
            // The street name, type, house number and door are joined with single spaces.
            Assert.Equal("Fő utca 1 5", Mezo(ny, "fiz_cim_tobbi"));
        }

        [Fact]
        public void Bevallas08KetMunkaidoKetReszre()
        {
            JOGVISZONY j = Alapadatok();
            j.HETIMIDO = 40;
            // The weekly hours were 20 until 2018-03-12 and 40 afterwards, so the March payroll is
            // reported in two parts.
            j.JOGMUNKAIDO.Add(new JOGMUNKAIDO { Datumig = new System.DateTime(2018, 3, 12), HETIMIDO = 20 });
            j.SZAMFEJT.Add(new SZAMFEJT { IDOSZAK = 3, AKTUALIS = true, FOGJEL = "2", SzamfejtesKezdet = new System.DateTime(2018, 3, 1),
                SzamfejtesVeg = new System.DateTime(2018, 3, 31), EKHOsJovedelem = 100000, EKHOEGTOsszeg = 15001, TeljesReszMunkValtasJarulekAranyElsoIdoszak = 0.4m });
            Adatbazis.DB.SaveDB();
            Globalis.AktualisSzamfejtesiDatum = new System.DateTime(2018, 3, 1);

            XElement[] ny = Menu("08");

            Assert.Equal("1808M", ny[1].Element(N + "nyomtatvanyinformacio").Element(N + "nyomtatvanyazonosito").Value);
            Assert.Equal(new[] { "20180301", "20180313" }, new[] { Mezo(ny[1], "biztositas_tol_fejlec10"), Mezo(ny[1], "biztositas_tol_fejlec10", 2) });
            // 40000 and 60000 split the 100000 by the ratio 0.4. 6000 is 0.4 × 15001 = 6000.4
            // without its fraction, and 9001 is the remainder, so the two parts add back to 15001.
            Assert.Equal(new[] { "40000", "6000" }, new[] { Mezo(ny[1], "EKHO_EGT_jovedelem"), Mezo(ny[1], "EKHO_EGT_osszeg") });
            Assert.Equal(new[] { "60000", "9001" }, new[] { Mezo(ny[1], "EKHO_EGT_jovedelem", 2), Mezo(ny[1], "EKHO_EGT_osszeg", 2) });
            // The second part carries the relation number "002".
            Assert.Equal("002", Mezo(ny[1], "jogviszony_sorszam10", 2));
        }

        [Theory]
        [InlineData("K37")]
        [InlineData("K110")]
        [InlineData("08")]
        public void UresSzemelylistaEgyHiba(string bejegyzes)
        {
            // Removing every person leaves each entry without anyone to report. No file is
            // written, so Menu returns null and the last message reports the empty list.
            Alapadatok().SZEMELY.VALLAL.SZEMELY.Clear();
            Adatbazis.DB.SaveDB();

            Assert.Null(Menu(bejegyzes));
            Assert.Equal("Nincsenek dolgozók a kiválasztott halmazban!", MsgBox.Uzenetek.Last());
        }
    }
}
