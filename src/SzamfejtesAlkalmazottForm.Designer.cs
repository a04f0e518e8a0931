using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ber.CustomControls;

namespace Ber
{
    public partial class SzamfejtesAlkalmazottForm
    {
        private Button SzamolButton;
        private Button MegseButton;
        private Button RendbenButton;
        private TableLayoutPanel eredmenyPanel;
        private TableLayoutPanel munkaltatoPanel;
        private TextBox modositottTextBox;
        private Label berElolegLabel;

        /// <summary>The figures shown below the boxes: caption and value of the payroll.</summary>
        private static readonly List<KeyValuePair<string, Func<SZAMFEJT, decimal?>>> Eredmenyek = new List<KeyValuePair<string, Func<SZAMFEJT, decimal?>>>
        {
            new KeyValuePair<string, Func<SZAMFEJT, decimal?>>("Bér", s => s.OsszesBer),
            new KeyValuePair<string, Func<SZAMFEJT, decimal?>>("Nem rendszeres jövedelem", s => s.NemRendszeresJovedelemDija),
            new KeyValuePair<string, Func<SZAMFEJT, decimal?>>("Egyéb juttatás (kifizetendő)", s => s.EgyebJuttatasokDijaKifizetendobenMegj),
            new KeyValuePair<string, Func<SZAMFEJT, decimal?>>("Nyugdíjjárulék (10%)", s => s.NyugdijjJarulekOsszeg),
            new KeyValuePair<string, Func<SZAMFEJT, decimal?>>("Term. egészségbizt. járulék (4%)", s => s.TermEgeszsegBiztJarulekOsszeg),
            new KeyValuePair<string, Func<SZAMFEJT, decimal?>>("Pénzb. egészségbizt. járulék (3%)", s => s.PenzbeliEgeszsegBiztJarulekOsszeg),
            new KeyValuePair<string, Func<SZAMFEJT, decimal?>>("Munkaerő-piaci járulék (1,5%)", s => s.MunkaeroPiaciJarulekOsszeg),
            new KeyValuePair<string, Func<SZAMFEJT, decimal?>>("EKHO szerinti jövedelem", s => s.EKHOsJovedelem),
            new KeyValuePair<string, Func<SZAMFEJT, decimal?>>("SZJA alap", s => s.SZJAAlap),
            new KeyValuePair<string, Func<SZAMFEJT, decimal?>>("Családi kedvezmény", s => s.CsaladiKedvezmeny),
            new KeyValuePair<string, Func<SZAMFEJT, decimal?>>("SZJA előleg", s => s.SZJAOsszeg),
            new KeyValuePair<string, Func<SZAMFEJT, decimal?>>("Levonások", s => s.SZLEVON.Sum(l => l.TENYLEV ?? 0)),
        };

        private static readonly List<KeyValuePair<string, Func<SZAMFEJT, decimal?>>> MunkaltatoiTerhek = new List<KeyValuePair<string, Func<SZAMFEJT, decimal?>>>
        {
            new KeyValuePair<string, Func<SZAMFEJT, decimal?>>("SZOCHO alap", s => s.SzocHoAdoAlap),
            new KeyValuePair<string, Func<SZAMFEJT, decimal?>>("SZOCHO kedvezmény", s => s.SzocHoKedvezmeny),
            new KeyValuePair<string, Func<SZAMFEJT, decimal?>>("SZOCHO", s => s.SzocHoOsszeg),
            new KeyValuePair<string, Func<SZAMFEJT, decimal?>>("Szakképzési hozzájárulás", s => s.SzakkepzesiHozzajarulasOsszeg),
            new KeyValuePair<string, Func<SZAMFEJT, decimal?>>("KIVA", s => s.KIVAOsszeg),
            new KeyValuePair<string, Func<SZAMFEJT, decimal?>>("EKHO munkáltatói", s => s.EKHOMunkaadoOsszeg),
        };

        public SzamfejtesAlkalmazottForm(SzamfejtesAlkalmazott szamfejtes, bool csakMegtekintes) : base(szamfejtes, csakMegtekintes)
        {
            berEloleg = szamfejtes.szDB.HOKOZI;
            InitializeComponent();
            kltsHelyListaControl.Feltolt(Adatbazis.DB.vallalat.KTGHELY.Select(k => new KeyValuePair<string, string>(k.Kod, k.KTGNEV)));
            berElolegLevonasJogcimListaControl.Feltolt(Adatbazis.DB.DbForintBer.Levonas.Select(l => new KeyValuePair<string, string>(l.LEVAZON.ToString(), l.LEVNEV)));
            berElolegLevonasJogcimListaControl.Visible = berElolegLabel.Visible = berEloleg;
            SzamolButton.Enabled = !CsakMegtekintes;
            if (Szamfejtes.ModositottakEAzAdatok(szamfejtes.szDB) == false)
            {
                ModositottPicture.Visible = false;
                tabControl.TabPages.Remove(ModositottTabPage);
            }
            FormAdatokFrissitese();
        }

        /// <summary>The payroll into the boxes and the figures; no box event recalculates meanwhile.</summary>
        protected override void FormAdatokFrissitese()
        {
            SZAMFEJT sz = szamfejtes.szDB;
            CsoportosValidalas = true;
            Text = "Számfejtés - " + Segedeszkoz.TeljesNev(sz.JOGVISZONY.SZEMELY) + " - " + sz.SzamfejtesKezdet.ToString("yyyy.MM") + (CsakMegtekintes ? " (megtekintés)" : "");
            Doboz(LedolgozottNapokCalcBox, sz.LedolgozottNapokSzama, sz.KeziLedolgozottNapokSzama);
            Doboz(LedolgozottOrakCalcBox, sz.LedolgozottOrakSzama, sz.KeziLedolgozottOrakSzama);
            Doboz(LedolgozotIdoreCalcBox, sz.AlapBer, sz.KeziAlapBer);
            Doboz(AdomentesOsszegCalcBox, sz.SzakmunkasTanuloAdomentesOsszegSZJA, sz.SzakmunkasTanuloAdomentesOsszegSZJAKezi ? sz.SzakmunkasTanuloAdomentesOsszegSZJA : (decimal?)null);
            betSzabKorrCalcBox.Value = sz.BetegszabadsagKorrekcioPenz.ToString();
            betSzabKorrNapCalcBox.Value = sz.BetegszabadsagKorrekcioNap.ToString();
            AdokotelesOsszegCalcBox.ValueDecimal = sz.KulfoldonDolgozikAdokotelesOsszeg ?? 0;
            kifizetendoTextBox.ValueDecimal = Segedeszkoz.KifizetendoBerfizModSzerint(sz);
            kltsHelyListaControl.KivalasztottAzon = sz.KTGHELY?.Kod;
            berElolegLevonasJogcimListaControl.KivalasztottAzon = (sz.BerelolegLevonasAzonosito ?? Properties.Settings.Default.UtolsoBerelolegLevonasJogcimAzon).ToString();
            Kiir(eredmenyPanel, Eredmenyek);
            Kiir(munkaltatoPanel, MunkaltatoiTerhek);
            modositottTextBox.Text = sz.ModositottAdatok;
            CsoportosValidalas = false;
        }

        private static void Doboz(CalcBox doboz, decimal auto, decimal? kezi)
        {
            doboz.ValueDecimal_Kezi = null;
            doboz.ValueDecimal = auto;
            if (kezi != null)
                doboz.ValueDecimal_Kezi = kezi;
        }

        private void Kiir(TableLayoutPanel panel, List<KeyValuePair<string, Func<SZAMFEJT, decimal?>>> sorok)
        {
            for (int i = 0; i < sorok.Count; i++)
                panel.Controls[2 * i + 1].Text = ClassExtensions.MyExtensions.toStringHu(sorok[i].Value(szamfejtes.szDB) ?? 0);
        }

        /// <summary>Rendben: the payroll is saved and the window closed.</summary>
        private void RendbenButton_Click(object sender, EventArgs e)
        {
            if (!CsakMegtekintes)
                Adatbazis.DB.SaveDB();
            BezarEvent?.Invoke();
            Close(OsForm.MegjelenitesiMod.Lentrol);
        }

        private TableLayoutPanel Tablazat(List<KeyValuePair<string, Func<SZAMFEJT, decimal?>>> sorok, Point hely)
        {
            var panel = new TableLayoutPanel { Location = hely, AutoSize = true, ColumnCount = 2 };
            foreach (var sor in sorok)
            {
                panel.Controls.Add(new Label { Text = sor.Key, AutoSize = true, Margin = new Padding(3, 3, 12, 3) });
                panel.Controls.Add(new Label { Width = 90, Height = 16, TextAlign = ContentAlignment.MiddleRight, Margin = new Padding(3, 3, 3, 3) });
            }
            return panel;
        }

        private CalcBox CalcBoxFelirattal(string felirat, int sor, EventHandler validated)
        {
            adatokTabPage.Controls.Add(new Label { Text = felirat, Location = new Point(12, 15 + sor * 30), AutoSize = true });
            var doboz = new CalcBox { Location = new Point(230, 12 + sor * 30), Width = 120 };
            doboz.Validated += validated;
            adatokTabPage.Controls.Add(doboz);
            return doboz;
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Size = new Size(1000, 420);
            StartPosition = FormStartPosition.CenterScreen;
            tabControl = new TabControl { Dock = DockStyle.Fill };
            adatokTabPage = new TabPage("Adatok");
            reportTabPage = new TabPage("Nyilvántartó lap");
            ModositottTabPage = new TabPage("Módosított adatok");
            tabControl.TabPages.AddRange(new[] { adatokTabPage, reportTabPage, ModositottTabPage });
            tabControl.SelectedIndexChanged += tabControl_SelectedIndexChanged;

            LedolgozottNapokCalcBox = CalcBoxFelirattal("Ledolgozott napok", 0, LedolgozottNapokCalcBox_Validated);
            LedolgozottOrakCalcBox = CalcBoxFelirattal("Ledolgozott órák", 1, LedolgozottOrakCalcBox_Validated);
            LedolgozotIdoreCalcBox = CalcBoxFelirattal("Ledolgozott időre járó bér", 2, LedolgozotIdoreCalcBox_Validated);
            betSzabKorrCalcBox = CalcBoxFelirattal("Betegszabadság korrekció (Ft)", 3, betSzabKorrCalcBox_Validated);
            betSzabKorrNapCalcBox = CalcBoxFelirattal("Betegszabadság korrekció (nap)", 4, betSzabKorrNapCalcBox_Validated);
            AdokotelesOsszegCalcBox = CalcBoxFelirattal("Külföldi munka adóköteles összege", 5, AdokotelesOsszegCalcBox_Validated);
            AdomentesOsszegCalcBox = CalcBoxFelirattal("Szakmunkástanuló adómentes összege", 6, AdomentesOsszegCalcBox_Validated);
            kifizetendoTextBox = CalcBoxFelirattal("Kifizetendő", 7, kifizetendoTextBox_Validated);
            kifizetendoTextBox.Font = new Font(kifizetendoTextBox.Font, FontStyle.Bold);

            adatokTabPage.Controls.Add(new Label { Text = "Költséghely", Location = new Point(12, 255), AutoSize = true });
            kltsHelyListaControl = new ListaUserControl { Location = new Point(230, 252), Width = 200 };
            kltsHelyListaControl.Validated += kltsHelyListaControl_Validated;
            berElolegLabel = new Label { Text = "Előleg levonási jogcíme", Location = new Point(12, 285), AutoSize = true };
            berElolegLevonasJogcimListaControl = new ListaUserControl { Location = new Point(230, 282), Width = 200 };
            berElolegLevonasJogcimListaControl.Validated += berElolegLevonasJogcimListaControl_Validated;
            adatokTabPage.Controls.AddRange(new Control[] { kltsHelyListaControl, berElolegLabel, berElolegLevonasJogcimListaControl });

            eredmenyPanel = Tablazat(Eredmenyek, new Point(450, 8));
            adatokTabPage.Controls.Add(eredmenyPanel);
            munkaltatoPanel = Tablazat(MunkaltatoiTerhek, new Point(5, 20));
            TesztGroupBox = new GroupBox { Text = "Munkáltatói terhek", Size = new Size(140, 50), Location = new Point(835, 50) };
            TesztGroupBox.Controls.Add(munkaltatoPanel);
            TesztGroupBox.MouseCaptureChanged += TesztGroupBox_MouseCaptureChanged;
            ModositottPicture = new PictureBox { Size = new Size(16, 16), Location = new Point(960, 12), BackColor = Color.Orange };
            adatokTabPage.Controls.AddRange(new Control[] { TesztGroupBox, ModositottPicture });
            TesztGroupBox.BringToFront();

            modositottTextBox = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true };
            ModositottTabPage.Controls.Add(modositottTextBox);
            reportViewer = new ReportViewerEx { Dock = DockStyle.Fill };
            reportTabPage.Controls.Add(reportViewer);

            var gombok = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 38, FlowDirection = FlowDirection.RightToLeft };
            MegseButton = new Button { Text = "Mégse", Width = 90 };
            MegseButton.Click += MegseButton_Click;
            RendbenButton = new Button { Text = "Rendben", Width = 90 };
            RendbenButton.Click += RendbenButton_Click;
            SzamolButton = new Button { Text = "Számol", Width = 90 };
            SzamolButton.Click += SzamolButton_Click;
            gombok.Controls.AddRange(new Control[] { MegseButton, RendbenButton, SzamolButton });
            Controls.Add(tabControl);
            Controls.Add(gombok);
        }
    }
}
