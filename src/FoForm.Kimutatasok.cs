/*
 * Builds the Kimutatások menu's dialogs and opens the chosen report. Each dialog is a Parbeszed
 * whose helpers add labelled fields in display order and return the controls. Those controls are
 * read only after ShowDialog returns OK: Kijeloltek pulls out the ticked codes, and the report
 * object goes to RiportMegjelenitese, which shows it in a viewer in a new window. Cancelling shows
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ber.CustomControls;

namespace Ber
{
    /// <summary>The Kimutatások menu: each report first asks its options, then shows its rows.</summary>
    public partial class FoForm
    {
        /// <summary>The certificate's options: the ticked employments, or all of a kind; per cost centre.</summary>
        private void JarulekIgazolasParbeszed()
        {
            var d = new Parbeszed("Járulékigazolás");
            // Each row is an employment, shown as the person's name and its kind and ordered by
            // name. Its code is the employment id, and no row is ticked at first.
            CheckedListBox jogviszonyok = d.Lista("A kijelölt jogviszonyok:", Adatbazis.DB.Jogviszonyok(false, false).ToList()
                .OrderBy(j => Segedeszkoz.TeljesNev(j.SZEMELY)).Select(j => new Elem(j.JOGAZON, Segedeszkoz.TeljesNev(j.SZEMELY) + " (" + j.FoglalkozasJellege + ")")), false);
            CheckBox mind = d.Jelolo("Helyettük minden ilyen típusú jogviszony:");
            var tipus = d.Hozzaad(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            tipus.Items.AddRange(Enum.GetValues(typeof(Szamfejtes.Tipus)).Cast<object>().ToArray());
            tipus.SelectedItem = Szamfejtes.Tipus.Vallalkozo;
            CheckBox koltseghelyenkent = d.Jelolo("Költséghelyenként");
            // When mind is ticked, the report gets null instead of the ticked ids, so only the
            // chosen type decides which employments are included. The cast of SelectedItem works
            // because the combo holds the enum values added above.
            if (d.ShowDialog(this) == DialogResult.OK)
                RiportMegjelenitese("Járulékigazolás", new JarulekIgazolas(mind.Checked ? null : Kijeloltek<int>(jogviszonyok), (Szamfejtes.Tipus)tipus.SelectedItem, koltseghelyenkent.Checked));
        }

        /// <summary>The options of the deductions list (levonas) or of the non-regular incomes list.</summary>
        private void KimutatasParbeszed(bool levonas)
        {
            string cim = levonas ? "Levonások kimutatása" : "Nem rendszeres jövedelmek kimutatása";
            var d = new Parbeszed(cim);
            NumericUpDown tol = d.Honap("Hónaptól:"), ig = d.Honap("Hónapig:");
            // Every code starts ticked, so leaving the list untouched reports all codes.
            CheckedListBox kodok = levonas
                ? d.Lista("Levonások:", Adatbazis.DB.DbForintBer.Levonas.OrderBy(l => l.LEVAZON).Select(l => new Elem(l.LEVAZON, l.LEVAZON + " " + l.LEVNEV)), true)
                : d.Lista("Jövedelmek:", Adatbazis.DB.DbForintBer.NemRend.OrderBy(n => n.NEMRAZ).Select(n => new Elem(n.NEMRAZ, n.NEMRAZ + " " + n.NEMRNEV)), true);
            CheckBox koltseghelyenkent = d.Jelolo("Költséghelyenként");
            CheckBox szures = d.Jelolo("Csak a kijelölt költséghelyek:");
            // The cost centre list has no label and starts unticked. With no current company it is
            // empty.
            CheckedListBox koltseghelyek = d.Lista(null, (Adatbazis.DB.vallalat?.KTGHELY ?? Enumerable.Empty<KTGHELY>()).OrderBy(k => k.Kod).Select(k => new Elem(k.Kod, k.Kod + " " + k.KTGNEV)), false);
            // The debt box exists only for deductions. It is read only in the levonas branch
            // below, so its null value for incomes is never used.
            CheckBox tartozas = levonas ? d.Jelolo("Fennálló tartozás") : null;
            if (d.ShowDialog(this) != DialogResult.OK)
                return;
            List<int> kodLista = Kijeloltek<int>(kodok);
            List<string> szurtKodok = Kijeloltek<string>(koltseghelyek);
            // The cast on the first branch gives both branches of the conditional the common type
            // RiportAlap.
            RiportMegjelenitese(cim, levonas
                ? (RiportAlap)new KimutatasLevonasRiport((int)tol.Value, (int)ig.Value, kodLista, koltseghelyenkent.Checked, szures.Checked, szurtKodok, tartozas.Checked)
                : new KimutatasNemRendszRiport((int)tol.Value, (int)ig.Value, kodLista, koltseghelyenkent.Checked, szures.Checked, szurtKodok));
        }

        private static List<T> Kijeloltek<T>(CheckedListBox lista)
        {
            // Kod is stored as object, so this cast unboxes it. T must be the exact type the codes
            // were stored with, otherwise an InvalidCastException is thrown.
            return lista.CheckedItems.Cast<Elem>().Select(e => (T)e.Kod).ToList();
        }

        /// <summary>The report window: the report's rows in the report viewer.</summary>
        private void RiportMegjelenitese(string cim, RiportAlap riport)
        {
            var ablak = new OsForm { Text = cim, Size = new Size(1000, 600) };
            // The report is set on the viewer and loaded once the viewer is in the window. Show is
            // modeless, so several reports can be open at once.
            var viewer = new ReportViewerEx { Dock = DockStyle.Fill, FoRiport = riport };
            ablak.Controls.Add(viewer);
            viewer.Betolt();
            ablak.Show(this);
        }

        /// <summary>
        /// A list item that pairs a code with its text. CheckedListBox displays items through
        /// ToString, so the user sees the text while the reports get Kod.
        /// </summary>
        private class Elem
        {
            public readonly object Kod;
            private readonly string szoveg;

            public Elem(object kod, string szoveg)
            {
                Kod = kod;
                this.szoveg = szoveg;
            }

            public override string ToString() => szoveg;
        }

        /// <summary>A small options dialog: its fields one under the other, then OK and Mégse.</summary>
        private class Parbeszed : Form
        {
            private readonly FlowLayoutPanel mezok = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, Padding = new Padding(6) };

            public Parbeszed(string cim)
            {
                Text = cim;
                Size = new Size(420, 560);
                StartPosition = FormStartPosition.CenterParent;
                MinimizeBox = MaximizeBox = false;
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                var megse = new Button { Text = "Mégse", DialogResult = DialogResult.Cancel };
                // Right-to-left flow puts the first added button, Mégse, at the right edge and OK
                // to its left.
                var gombok = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
                gombok.Controls.Add(megse);
                gombok.Controls.Add(ok);
                // mezok is added before gombok because docking lays out later-added controls
                // first. The bottom button bar takes its strip, and the fill panel gets the rest.
                Controls.Add(mezok);
                Controls.Add(gombok);
                // Enter presses OK and Escape presses Mégse. Each button has its DialogResult set,
                // so it closes the dialog and ShowDialog returns that result.
                AcceptButton = ok;
                CancelButton = megse;
            }

            public T Hozzaad<T>(T mezo) where T : Control
            {
                mezok.Controls.Add(mezo);
                return mezo;
            }

            public CheckBox Jelolo(string szoveg) => Hozzaad(new CheckBox { Text = szoveg, AutoSize = true });

            public NumericUpDown Honap(string szoveg)
            {
                Hozzaad(new Label { Text = szoveg, AutoSize = true });
                return Hozzaad(new NumericUpDown { Minimum = 1, Maximum = 12, Value = Globalis.AktualisSzamfejtesiDatum.Month, Width = 60 });
            }

            /// <summary>A list to tick; with mind every item is ticked at first.</summary>
            public CheckedListBox Lista(string szoveg, IEnumerable<Elem> elemek, bool mind)
            {
                if (szoveg != null)
                    Hozzaad(new Label { Text = szoveg, AutoSize = true });
                var lista = Hozzaad(new CheckedListBox { Width = 370, Height = 110, CheckOnClick = true });
                foreach (Elem e in elemek)
                    lista.Items.Add(e, mind);
                return lista;
            }
        }
    }
}
