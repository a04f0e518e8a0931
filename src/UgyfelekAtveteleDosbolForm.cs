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
    /// <summary>
    /// What the two forms that take over a client from the DOS program share: the controls, the
    /// value conversions, the message list and the import routine behind the start button. The
    /// forms give the year of the DOS tables and the steps run per employment.
    /// </summary>
    public abstract class UgyfelekAtveteleDosbolForm : OsForm
    {
        protected static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        protected IContainer components = null;
        protected ToolTip toolTip;
        private TextBox vallalatPathTextBox;
        protected CalcBox TesztUjVAzonTextBox;
        protected TextBox AtutalLevonasKodTextBox;
        private ListBox hibauzenetListBox;

        /// <summary>The DOS company's folder with its .DBF files.</summary>
        protected string vallalatPath;
        protected DateTime eltartottNyilatkozatValtozasDatum;
        protected DateTime eltartottNyilatkozatNyilatkozatDatum;
        /// <summary>Twelve type codes per dependant (ELTARTAZ), January first.</summary>
        protected readonly Dictionary<int, string[]> eltartottKodokCache = new Dictionary<int, string[]>();

        /// <summary>The year of the DOS tables' names (e.g. "18" for ALKTB18).</summary>
        private readonly string ev;

        protected UgyfelekAtveteleDosbolForm(string ev)
        {
            this.ev = ev;
            components = new Container();
            toolTip = new ToolTip(components);
            Text = "Ügyfél átvétele a DOS programból (20" + ev + ". évi adatok)";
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
            atvetelButton.Click += atvetelButton_Click;
        }

        protected void Hibauzenet(string uzenet)
        {
            hibauzenetListBox.Items.Add(uzenet);
        }

        /// <summary>A DOS number field; blank gives uresErtek, a bad value is reported and gives null.</summary>
        protected int? KonvertalInt(string ertek, string mezoNev, int? uresErtek = null)
        {
            if (ertek.Trim() == "")
                return uresErtek;
            if (int.TryParse(ertek, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i))
                return i;
            Hibauzenet("Hibás szám (" + mezoNev + "): " + ertek);
            return null;
        }

        protected decimal? KonvertalDecimal(string ertek, string mezoNev, int? uresErtek = null)
        {
            if (ertek.Trim() == "")
                return uresErtek;
            if (decimal.TryParse(ertek, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal d))
                return d;
            Hibauzenet("Hibás szám (" + mezoNev + "): " + ertek);
            return null;
        }

        /// <summary>A DOS date field (YYYYMMDD); blank gives null, a bad value is reported and gives null.</summary>
        protected DateTime? KonvertalDatum(string ertek, string mezoNev)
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
            ValidateChildren(this);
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
        /// Creates the new company from the DOS company's folder: the company (VALLTByy), a person
        /// with one employment per employee row (DOLGTByy), the person's dependants (ELTTByy), and
        /// bank-transfer pay where the employee has a deduction with the code given (LEVTByy). Then
        /// it runs the steps per employment in the order their comments fix, and saves.
        /// </summary>
        private void UgyfelAtvetele(string vazon)
        {
            // Every table is read before anything is created, so a missing one leaves the store as it was.
            DataRow ceg = Segedeszkoz.BeolvasDBFTable(vallalatPath, "select VNEV,ADOSZAM,BANKSZ,ELTVALTDAT,ELTNYILDAT FROM VALLTB" + ev).Rows[0];
            DataTable dolgozok = Segedeszkoz.BeolvasDBFTable(vallalatPath, "select * FROM DOLGTB" + ev);
            DataTable eltartottak = Segedeszkoz.BeolvasDBFTable(vallalatPath, "select * FROM ELTTB" + ev);
            string levonasKod = AtutalLevonasKodTextBox.Text.Trim();
            DataRow[] atutalasok = levonasKod == "" ? new DataRow[0] : Segedeszkoz.BeolvasDBFTable(vallalatPath, "select SZEMSZAM,LEVKOD,BANKSZ FROM LEVTB" + ev).Select();
            eltartottNyilatkozatValtozasDatum = KonvertalDatum(ceg["ELTVALTDAT"].ToString(), "ELTVALTDAT") ?? DateTime.MinValue;
            eltartottNyilatkozatNyilatkozatDatum = KonvertalDatum(ceg["ELTNYILDAT"].ToString(), "ELTNYILDAT") ?? DateTime.MinValue;

            VALLAL vallalat = new VALLAL { VAzon = vazon, VNEV = ceg["VNEV"].ToString(), ADOSZAM = ceg["ADOSZAM"].ToString(), BANKSZ = ceg["BANKSZ"].ToString() };
            DB.DbForintBer.AddObject(vallalat);
            var kodok = new Dictionary<ELTARTOTT, string[]>();
            var jogviszonyok = new List<KeyValuePair<DataRow, JOGVISZONY>>();
            foreach (DataRow sor in dolgozok.Rows)
            {
                string szemszam = sor["SZEMSZAM"].ToString();
                SZEMELY szemely = new SZEMELY { VEZNEV = sor["VEZNEV"].ToString(), UTONEV = sor["UTONEV"].ToString(), ADOAZON = sor["ADOAZON"].ToString(), SZULIDO = KonvertalDatum(sor["SZULIDO"].ToString(), "SZULIDO") };
                vallalat.SZEMELY.Add(szemely);
                JOGVISZONY jogviszony = new JOGVISZONY
                {
                    BELEPES = KonvertalDatum(sor["BELEPES"].ToString(), "BELEPES"), ALAPSZAB = KonvertalInt(sor["ALAPSZAB"].ToString(), "ALAPSZAB"),
                    FoglalkozasJellege = sor["FOGJEL"].ToString(), HAVIBER = KonvertalDecimal(sor["HAVIBER"].ToString(), "HAVIBER"),
                    HETIMIDO = KonvertalDecimal(sor["HETIMIDO"].ToString(), "HETIMIDO") ?? 0
                };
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
                JogviszonyAtvetele(j.Key, j.Value, j.Key["SZEMSZAM"].ToString());
            DB.SaveDB();
            Globalis.AktualisVAzon = vazon;
            Hibauzenet("Átvéve: " + vazon + " - " + vallalat.VNEV + ", " + jogviszonyok.Count + " jogviszony.");
        }

        /// <summary>The steps of one employment, in the order their comments fix.</summary>
        protected abstract void JogviszonyAtvetele(DataRow dolgozo, JOGVISZONY jogviszony, string szemszam);
    }
}
