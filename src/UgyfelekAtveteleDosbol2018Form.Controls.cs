using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Adatbazis;
using Ber.CustomControls;
using log4net;

namespace Ber
{
    public partial class UgyfelekAtveteleDosbol2018Form
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private IContainer components = null;
        private ToolTip toolTip;
        private TextBox vallalatPathTextBox;
        private CalcBox TesztUjVAzonTextBox;
        private TextBox AtutalLevonasKodTextBox;
        private ListBox hibauzenetListBox;

        /// <summary>The DOS company's folder with its .DBF files.</summary>
        private string vallalatPath;
        private DateTime eltartottNyilatkozatValtozasDatum;
        private DateTime eltartottNyilatkozatNyilatkozatDatum;
        /// <summary>Twelve type codes per dependant (ELTARTAZ), January first.</summary>
        private readonly Dictionary<int, string[]> eltartottKodokCache = new Dictionary<int, string[]>();

        public UgyfelekAtveteleDosbol2018Form()
        {
            components = new Container();
            toolTip = new ToolTip(components);
            Text = "Ügyfél átvétele a DOS programból (2018. évi adatok)";
            ClientSize = new Size(600, 400);
            vallalatPathTextBox = new TextBox { Name = "vallalatPathTextBox" };
            TesztUjVAzonTextBox = new CalcBox { Name = "TesztUjVAzonTextBox" };
            AtutalLevonasKodTextBox = new TextBox { Name = "AtutalLevonasKodTextBox" };
            var atvetelButton = new Button { Name = "atvetelButton", Text = "Átvétel indítása", Location = new Point(12, 102), Width = 150 };
            hibauzenetListBox = new ListBox { Name = "hibauzenetListBox", Location = new Point(12, 140), Size = new Size(576, 248) };
            int y = 12;
            foreach (var sor in new[] { Tuple.Create("DOS vállalat mappája:", (Control)vallalatPathTextBox), Tuple.Create("Új vállalat azonosítója:", (Control)TesztUjVAzonTextBox),
                Tuple.Create("Átutalás levonáskódja:", (Control)AtutalLevonasKodTextBox) })
            {
                Controls.Add(new Label { Text = sor.Item1, Location = new Point(12, y + 3), AutoSize = true });
                sor.Item2.SetBounds(200, y, 360, 22);
                Controls.Add(sor.Item2);
                y += 30;
            }
            Controls.Add(atvetelButton);
            Controls.Add(hibauzenetListBox);
            TesztUjVAzonTextBox.Validating += TesztUjVAzonTextBox_Validated;
            AtutalLevonasKodTextBox.Enter += AtutalLevonasKodTextBox_Enter;
            atvetelButton.Click += atvetelButton_Click;
        }

        private void Hibauzenet(string uzenet)
        {
            hibauzenetListBox.Items.Add(uzenet);
        }

        /// <summary>A DOS number field; blank gives uresErtek, a bad value is reported and gives null.</summary>
        private int? KonvertalInt(string ertek, string mezoNev, int? uresErtek = null)
        {
            if (ertek.Trim() == "")
                return uresErtek;
            if (int.TryParse(ertek, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i))
                return i;
            Hibauzenet("Hibás szám (" + mezoNev + "): " + ertek);
            return null;
        }

        private decimal? KonvertalDecimal(string ertek, string mezoNev, int? uresErtek = null)
        {
            if (ertek.Trim() == "")
                return uresErtek;
            if (decimal.TryParse(ertek, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal d))
                return d;
            Hibauzenet("Hibás szám (" + mezoNev + "): " + ertek);
            return null;
        }

        /// <summary>A DOS date field (YYYYMMDD); blank gives null, a bad value is reported and gives null.</summary>
        private DateTime? KonvertalDatum(string ertek, string mezoNev)
        {
            if (ertek.Trim() == "")
                return null;
            if (DateTime.TryParseExact(ertek.Trim(), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d))
                return d;
            Hibauzenet("Hibás dátum (" + mezoNev + "): " + ertek);
            return null;
        }

        private void atvetelButton_Click(object sender, EventArgs e)
        {
            hibauzenetListBox.Items.Clear();
            TesztUjVAzonTextBox_Validated(TesztUjVAzonTextBox, new CancelEventArgs());
            if (errorProviderAll.GetError(TesztUjVAzonTextBox) != "")
                return;
            string vazon = TesztUjVAzonTextBox.ValueDecimal.ToString("0");
            if (DB.DbForintBer.VALLAL.Any(v => v.VAzon == vazon))
            {
                Hibauzenet("Már van " + vazon + " azonosítójú vállalat!");
                return;
            }
            vallalatPath = vallalatPathTextBox.Text.Trim();
            try
            {
                UgyfelAtvetele(vazon);
            }
            catch (Exception ex)
            {
                log.Error("Az átvétel nem sikerült", ex);
                Hibauzenet("Az átvétel nem sikerült: " + ex.Message);
            }
        }

        /// <summary>
        /// Creates the new company from the DOS company's folder: the company (VALLTB18), a person
        /// with one employment per employee row (DOLGTB18), the person's dependants (ELTTB18), and
        /// bank-transfer pay where the employee has a deduction with the code given (LEVTB18). Then
        /// it runs the steps per employment in the order their comments fix, and saves.
        /// </summary>
        private void UgyfelAtvetele(string vazon)
        {
            // Every table is read before anything is created, so a missing one leaves the store as it was.
            DataRow ceg = Segedeszkoz.BeolvasDFBTable(vallalatPath, "select VNEV,ADOSZAM,ELTVALTDAT,ELTNYILDAT FROM VALLTB18").Rows[0];
            DataTable dolgozok = Segedeszkoz.BeolvasDFBTable(vallalatPath, "select * FROM DOLGTB18");
            DataTable eltartottak = Segedeszkoz.BeolvasDFBTable(vallalatPath, "select * FROM ELTTB18");
            string levonasKod = AtutalLevonasKodTextBox.Text.Trim();
            DataRow[] atutalasok = levonasKod == "" ? new DataRow[0] : Segedeszkoz.BeolvasDFBTable(vallalatPath, "select SZEMSZAM,LEVKOD,BANKSZ FROM LEVTB18").Select();
            eltartottNyilatkozatValtozasDatum = KonvertalDatum(ceg["ELTVALTDAT"].ToString(), "ELTVALTDAT") ?? DateTime.MinValue;
            eltartottNyilatkozatNyilatkozatDatum = KonvertalDatum(ceg["ELTNYILDAT"].ToString(), "ELTNYILDAT") ?? DateTime.MinValue;

            VALLAL vallalat = new VALLAL { VAzon = vazon, VNEV = ceg["VNEV"].ToString(), ADOSZAM = ceg["ADOSZAM"].ToString() };
            DB.DbForintBer.AddObject(vallalat);
            var kodok = new Dictionary<ELTARTOTT, string[]>();
            var jogviszonyok = new List<KeyValuePair<DataRow, JOGVISZONY>>();
            foreach (DataRow sor in dolgozok.Rows)
            {
                string szemszam = sor["SZEMSZAM"].ToString();
                SZEMELY szemely = new SZEMELY { VEZNEV = sor["VEZNEV"].ToString(), UTONEV = sor["UTONEV"].ToString(), ADOAZON = sor["ADOAZON"].ToString(), SZULIDO = KonvertalDatum(sor["SZULIDO"].ToString(), "SZULIDO") };
                vallalat.SZEMELY.Add(szemely);
                JOGVISZONY jogviszony = new JOGVISZONY { BELEPES = KonvertalDatum(sor["BELEPES"].ToString(), "BELEPES"), ALAPSZAB = KonvertalInt(sor["ALAPSZAB"].ToString(), "ALAPSZAB") };
                szemely.JOGVISZONY.Add(jogviszony);
                jogviszonyok.Add(new KeyValuePair<DataRow, JOGVISZONY>(sor, jogviszony));
                foreach (DataRow e in eltartottak.Select().Where(e => e["SZEMSZAM"].ToString() == szemszam))
                {
                    ELTARTOTT eltartott = new ELTARTOTT { VNEV = e["VEZNEV"].ToString(), KNEV = e["UTONEV"].ToString(), ADOAZON = e["ADOAZON"].ToString(), SZULIDO = KonvertalDatum(e["SZULIDO"].ToString(), "SZULIDO") };
                    szemely.ELTARTOTT.Add(eltartott);
                    kodok.Add(eltartott, Enumerable.Range(1, 12).Select(i => e["ELTKOD" + i.ToString("D2")].ToString()).ToArray());
                }
                foreach (DataRow l in atutalasok.Where(l => l["SZEMSZAM"].ToString() == szemszam && l["LEVKOD"].ToString() == levonasKod))
                {
                    jogviszony.BERFIZMOD = Allando.BerfizetesMod.Atutalas2;
                    szemely.BANKSZ = l["BANKSZ"].ToString();
                }
            }
            // The dependants get their keys on this save, and the cache of their codes is keyed by them.
            DB.SaveDB();
            foreach (var k in kodok)
                eltartottKodokCache[k.Key.ELTARTAZ] = k.Value;
            foreach (var j in jogviszonyok)
            {
                string szemszam = j.Key["SZEMSZAM"].ToString();
                EltartotakAtveszt(j.Key, j.Value, j.Value.SZEMELY);
                TP_AllaskerJarAdatokAtvetele(j.Value, szemszam);
                KeresetiAdatokAtvetele(j.Value, szemszam);
                j.Value.SZABELEV = IdoaranyosSzabadsagIdeiglenes((short?)j.Value.ALAPSZAB, j.Value.BELEPES);
            }
            DB.SaveDB();
            Globalis.AktualisVAzon = vazon;
            Hibauzenet("Átvéve: " + vazon + " - " + vallalat.VNEV + ", " + jogviszonyok.Count + " jogviszony.");
        }
    }
}
