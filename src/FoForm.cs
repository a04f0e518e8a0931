/*
 * Builds the main window in code and keeps the shared current company and payroll month in step
 * with it. Picking a company stores its id in Globalis.AktualisVAzon and relists that company's
 * persons and employments. Moving the month picker stores the first day of that month in
 * Globalis.AktualisSzamfejtesiDatum. The menu handlers in the other parts of the class read the
 * selection through KivalasztottJogviszony and KivalasztottSzemely and report through Statusz.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Ber
{
    /// <summary>
    /// The main window: the current company, the payroll month, the company's employments,
    /// a progress bar, a status line and the menu of the jobs.
    /// </summary>
    public partial class FoForm : Form
    {
        public ProgressBar progressBar;
        private readonly ComboBox vallalatComboBox;
        private readonly DateTimePicker honapPicker;
        private readonly ListView jogviszonyListView;
        private readonly ToolStripStatusLabel statuszLabel;
        protected readonly MenuStrip menu;

        public FoForm()
        {
            Text = "Bérszámfejtés";
            Size = new Size(900, 600);

            menu = new MenuStrip { Dock = DockStyle.Top };

            var felso = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34, Padding = new Padding(4) };
            felso.Controls.Add(new Label { Text = "Vállalat:", AutoSize = true, Margin = new Padding(3, 7, 3, 3) });
            vallalatComboBox = new ComboBox { Width = 300, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Szoveg" };
            felso.Controls.Add(vallalatComboBox);
            felso.Controls.Add(new Label { Text = "Számfejtési hónap:", AutoSize = true, Margin = new Padding(12, 7, 3, 3) });
            // Shows only year and month and starts at the shared payroll month. The ValueChanged
            // handler below writes changes back.
            honapPicker = new DateTimePicker { Width = 110, Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy.MM", ShowUpDown = true, Value = Globalis.AktualisSzamfejtesiDatum };
            felso.Controls.Add(honapPicker);

            // Only one row can be selected, and the selection stays visible when the list loses
            // focus, because the menu actions act on it.
            jogviszonyListView = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
            jogviszonyListView.Columns.Add("Név", 250);
            jogviszonyListView.Columns.Add("Adóazonosító", 120);
            jogviszonyListView.Columns.Add("Jogviszony jellege", 150);
            jogviszonyListView.Columns.Add("Belépés", 100);

            progressBar = new ProgressBar { Dock = DockStyle.Bottom, Height = 16 };
            var status = new StatusStrip();
            statuszLabel = new ToolStripStatusLabel("Kész");
            status.Items.Add(statuszLabel);

            // Docking lays out the controls added last first. The status strip and then the
            // progress bar take the bottom, the menu takes the top with the company row under it,
            // and the list view fills the rest, so this order sets the layout.
            Controls.Add(jogviszonyListView);
            Controls.Add(felso);
            Controls.Add(menu);
            Controls.Add(progressBar);
            Controls.Add(status);
            MainMenuStrip = menu;

            MenukLetrehozasa();

            vallalatComboBox.SelectedIndexChanged += (s, e) =>
            {
                // The id becomes empty when nothing is selected, and the employment list is
                // rebuilt for the new company right after.
                Globalis.AktualisVAzon = (vallalatComboBox.SelectedItem as VallalatElem)?.VAzon ?? "";
                JogviszonyokBetoltese();
            };
            honapPicker.ValueChanged += (s, e) =>
                Globalis.AktualisSzamfejtesiDatum = new DateTime(honapPicker.Value.Year, honapPicker.Value.Month, 1);

            VallalatokBetoltese();
        }

        /// <summary>The menu: one entry per job.</summary>
        private void MenukLetrehozasa()
        {
            var adatok = new ToolStripMenuItem("Adatok");
            // Each click makes a new takeover form, which DosAtvetel disposes.
            adatok.DropDownItems.Add("Ügyfél átvétele DOS-ból (2017. évi adatok)", null, (s, e) => DosAtvetel(new UgyfelekAtveteleDosbol2017Form()));
            adatok.DropDownItems.Add("Ügyfél átvétele DOS-ból (2018. évi adatok)", null, (s, e) => DosAtvetel(new UgyfelekAtveteleDosbol2018Form()));
            menu.Items.Add(adatok);
            var jogviszonyMenu = new ToolStripMenuItem("Jogviszony");
            jogviszonyMenu.DropDownItems.Add("Kiválasztott jogviszony adatai", null, (s, e) => JogviszonyTorzsMegnyitasa(false));
            jogviszonyMenu.DropDownItems.Add("Új jogviszony a kiválasztott személynek", null, (s, e) => JogviszonyTorzsMegnyitasa(true));
            menu.Items.Add(jogviszonyMenu);
            var szamfejtesMenu = new ToolStripMenuItem("Számfejtés");
            szamfejtesMenu.DropDownItems.Add("A kiválasztott jogviszony havi számfejtése", null, (s, e) => SzamfejtesMegnyitasa(false));
            szamfejtesMenu.DropDownItems.Add("Bérelőleg (hóközi számfejtés) a kiválasztott jogviszonynak", null, (s, e) => SzamfejtesMegnyitasa(true));
            menu.Items.Add(szamfejtesMenu);
            var utalas = new ToolStripMenuItem("Utalás");
            utalas.DropDownItems.Add("Citibank", null, (s, e) => Citibank());
            utalas.DropDownItems.Add("Commerzbank", null, (s, e) => Commerzbank());
            utalas.DropDownItems.Add("Electra/CS...", null, (s, e) => ElectraCS());
            menu.Items.Add(utalas);
            var kimutatasok = new ToolStripMenuItem("Kimutatások");
            kimutatasok.DropDownItems.Add("Járulékigazolás...", null, (s, e) => JarulekIgazolasParbeszed());
            kimutatasok.DropDownItems.Add("Levonások kimutatása...", null, (s, e) => KimutatasParbeszed(true));
            kimutatasok.DropDownItems.Add("Nem rendszeres jövedelmek kimutatása...", null, (s, e) => KimutatasParbeszed(false));
            menu.Items.Add(kimutatasok);
            var nyomtatvanyok = new ToolStripMenuItem("Nyomtatványok");
            nyomtatvanyok.DropDownItems.Add("53 - a kiválasztott személy", null, (s, e) => SzemelyNyomtatvany("53", sz => new Nyomtatvany53(sz)));
            nyomtatvanyok.DropDownItems.Add("BEVTERVK - a kiválasztott személy", null, (s, e) => SzemelyNyomtatvany("BEVTERVK", sz => new NyomtatvanyBEVTERVK(sz)));
            // The correction question is asked on every click, after the company's persons are
            // gathered and before the form is made.
            nyomtatvanyok.DropDownItems.Add("K110 - a vállalat személyei", null, (s, e) => NyomtatvanyKeszit(new NyomtatvanyK110(VallalatSzemelyei(), Helyesbites()), "K110", ""));
            nyomtatvanyok.DropDownItems.Add("K37 - a vállalat személyei", null, (s, e) => NyomtatvanyKeszit(new NyomtatvanyK37(VallalatSzemelyei(), Helyesbites()), "K37", ""));
            nyomtatvanyok.DropDownItems.Add("08 - a vállalat személyei, számfejtési hónap", null, (s, e) => NyomtatvanyKeszit(new Nyomtatvany08(VallalatSzemelyei(), Globalis.AktualisSzamfejtesiDatum.Month), "08", ""));
            menu.Items.Add(nyomtatvanyok);
            menu.Items.Add("Törzskarton", null, (s, e) => TorzskartonKeszites());
        }

        /// <summary>
        /// A company entry in the combo. DisplayMember shows Szoveg, such as "001 - name", and
        /// VAzon is the id that becomes current.
        /// </summary>
        private class VallalatElem
        {
            public string VAzon { get; set; }
            public string Szoveg { get; set; }
        }

        /// <summary>Fills the company list from the store and keeps the current company selected.</summary>
        public void VallalatokBetoltese()
        {
            // Read before the items are rebuilt, because the selection handler rewrites the shared
            // id from whatever item is selected.
            string aktualis = Globalis.AktualisVAzon;
            vallalatComboBox.Items.Clear();
            foreach (VALLAL v in Adatbazis.DB.DbForintBer.VALLAL.OrderBy(v => v.VAzon))
                vallalatComboBox.Items.Add(new VallalatElem { VAzon = v.VAzon, Szoveg = v.VAzon + " - " + v.VNEV });
            // Keeps the current company if it is still listed, otherwise takes the first one.
            // Setting SelectedItem moves the index from -1 and raises SelectedIndexChanged, whose
            // handler stores the id and lists the employments.
            VallalatElem elem = vallalatComboBox.Items.Cast<VallalatElem>().FirstOrDefault(v => v.VAzon == aktualis)
                ?? vallalatComboBox.Items.Cast<VallalatElem>().FirstOrDefault();
            // With no companies nothing gets selected, so the list is refreshed directly to clear
            // it.
            if (elem != null)
                vallalatComboBox.SelectedItem = elem;
            else
                JogviszonyokBetoltese();
        }

        /// <summary>Lists the current company's persons and employments.</summary>
        public void JogviszonyokBetoltese()
        {
            jogviszonyListView.Items.Clear();
            VALLAL vallalat = Adatbazis.DB.vallalat;
            // Without a current company the list stays empty.
            if (vallalat == null)
                return;
            foreach (SZEMELY sz in vallalat.SZEMELY.OrderBy(s => Segedeszkoz.TeljesNev(s)))
            {
                // A person with no employments still gets one row, so the person can be selected
                // to add a new employment.
                if (sz.JOGVISZONY.Count == 0)
                    jogviszonyListView.Items.Add(Sor(sz, null));
                // Employments are ordered by entry date, and one with no date comes first.
                foreach (JOGVISZONY j in sz.JOGVISZONY.OrderBy(j => j.BELEPES))
                    jogviszonyListView.Items.Add(Sor(sz, j));
            }
        }

        private static ListViewItem Sor(SZEMELY sz, JOGVISZONY j)
        {
            var sor = new ListViewItem(new[]
            {
                Segedeszkoz.TeljesNev(sz), sz.ADOAZON ?? "", j?.FoglalkozasJellege ?? "", j?.BELEPES?.ToString("yyyy.MM.dd") ?? ""
            });
            // The Tag is the employment, or the person on a row with no employment; both selection
            // properties below rely on this.
            sor.Tag = (object)j ?? sz;
            return sor;
        }

        /// <summary>The employments listed, in the order shown.</summary>
        public ListView.ListViewItemCollection Sorok => jogviszonyListView.Items;

        /// <summary>The selected employment, or null.</summary>
        public JOGVISZONY KivalasztottJogviszony => jogviszonyListView.SelectedItems.Count == 0 ? null : jogviszonyListView.SelectedItems[0].Tag as JOGVISZONY;

        /// <summary>The person of the selected row, or null.</summary>
        public SZEMELY KivalasztottSzemely
        {
            get
            {
                if (jogviszonyListView.SelectedItems.Count == 0)
                    return null;
                object tag = jogviszonyListView.SelectedItems[0].Tag;
                // A person row gives its person, and an employment row gives the employment's
                // person.
                return tag as SZEMELY ?? (tag as JOGVISZONY)?.SZEMELY;
            }
        }

        /// <summary>Shows a message in the status line (e.g. the name of a file written).</summary>
        public void Statusz(string szoveg)
        {
            statuszLabel.Text = szoveg;
        }
    }
}
