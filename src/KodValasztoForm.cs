/*
 * Lists code and name pairs in a read-only grid where one whole row is selected at a time. When
 * the window is first shown, the row whose code equals the preset AktualisAzon becomes the current
 * row. AktualisAzon is then reset to -1, so it holds a code only after Enter or a double click. In
 * pick mode a choice also closes the window. Without pick mode the window stays open and keeps the
 * last chosen code.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Ber
{
    /// <summary>
    /// A pick-list window of codes and names: Enter or a double click chooses the current row
    /// (AktualisAzon) and, in pick mode, closes the window; Esc closes it without a choice (-1).
    /// </summary>
    public class KodValasztoForm : OsForm
    {
        private readonly DataGridView lista = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false
        };
        private readonly bool valasztoMod;

        public int AktualisAzon { get; set; } = -1;

        protected KodValasztoForm(string cim, bool valasztoMod, IEnumerable<KeyValuePair<int, string>> elemek)
        {
            this.valasztoMod = valasztoMod;
            Text = cim;
            Size = new Size(400, 500);
            // Key preview lets the form's KeyDown handler see Enter and Esc before the grid does.
            KeyPreview = true;
            lista.Columns.Add("KOD", "Kód");
            lista.Columns.Add("NEV", "Megnevezés");
            lista.Columns["NEV"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            foreach (var e in elemek)
                lista.Rows.Add(e.Key, e.Value);
            Controls.Add(lista);
            Shown += (s, e) =>
            {
                // Codes come from the int keys of elemek, so the cast holds. If no row matches,
                // for example when AktualisAzon is still -1, the current cell is left unchanged.
                DataGridViewRow sor = lista.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => (int)r.Cells[0].Value == AktualisAzon);
                if (sor != null)
                    lista.CurrentCell = sor.Cells[0];
                // Without this reset, pressing Esc right away would return the preset code instead
                // of -1.
                AktualisAzon = -1;
            };
            lista.CellDoubleClick += (s, e) => Valaszt();
            KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                    Valaszt();
                else if (e.KeyCode == Keys.Escape)
                    Close();
                else
                    return;
                // Only Enter and Esc are marked handled. Every other key returns earlier, so the
                // grid still gets it.
                e.Handled = true;
            };
        }

        private void Valaszt()
        {
            // An empty list has no current row, so nothing is chosen.
            if (lista.CurrentRow == null)
                return;
            AktualisAzon = (int)lista.CurrentRow.Cells[0].Value;
            if (valasztoMod)
                Close();
        }
    }
}
