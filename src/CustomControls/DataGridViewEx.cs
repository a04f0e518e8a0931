/*
 * Extends DataGridView and acts only when running on Mono. It raises RowValidated when a row is
 * left and when the grid loses focus. It also tracks a combo box editor's chosen value and writes
 * it into the cell at end of edit. While formatting, it shows the DisplayMember of the item whose
 * ValueMember matches the cell.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;

namespace Ber.CustomControls
{
    /// <summary>
    /// The grid of the forms, with what Mono's DataGridView lacks: it raises neither RowValidating
    /// nor RowValidated (raised here when a row is left and when the grid loses focus), and its
    /// combo box cells neither show DisplayMember nor store ValueMember (done here).
    /// </summary>
    public class DataGridViewEx : DataGridView
    {
        /// <summary>
        /// The check runs once per process. The Mono runtime defines Mono.Runtime, so on other
        /// runtimes every override here only calls the base.
        /// </summary>
        private static readonly bool mono = Type.GetType("Mono.Runtime") != null;
        private object valasztott;

        protected override void OnRowLeave(DataGridViewCellEventArgs e)
        {
            base.OnRowLeave(e);
            // The index range check keeps RowValidated from naming a row that no longer exists.
            if (mono && e.RowIndex >= 0 && e.RowIndex < Rows.Count)
                OnRowValidated(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            // EndEdit commits the edited value first. If it fails, no RowValidated is raised.
            if (mono && CurrentCell != null && EndEdit())
                OnRowValidated(new DataGridViewCellEventArgs(CurrentCell.ColumnIndex, CurrentCell.RowIndex));
            base.OnLeave(e);
        }

        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            base.OnEditingControlShowing(e);
            valasztott = null;
            if (mono && e.Control is ComboBox cb)
            {
                // Removing the handler before adding it keeps it attached only once when the same
                // editing combo box is shown again.
                cb.SelectedIndexChanged -= Valasztas;
                cb.SelectedIndexChanged += Valasztas;
            }
        }

        private void Valasztas(object sender, EventArgs e)
        {
            // A null SelectedValue keeps the earlier choice instead of erasing it.
            valasztott = ((ComboBox)sender).SelectedValue ?? valasztott;
        }

        protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
        {
            // The value is written before the base raises CellEndEdit, so its handlers see the
            // chosen value.
            if (mono && valasztott != null && Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
                this[e.ColumnIndex, e.RowIndex].Value = valasztott;
            // Clearing here keeps a choice from leaking into the next edit.
            valasztott = null;
            base.OnCellEndEdit(e);
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (mono && e.ColumnIndex >= 0 && Columns[e.ColumnIndex] is DataGridViewComboBoxColumn c && c.DataSource is IEnumerable lista && c.ValueMember != "")
            {
                // The matching item is found by reflection. For example, with ValueMember "Kod"
                // and a cell value of 3, the grid shows the DisplayMember of the item whose Kod
                // equals 3, and "" if there is none.
                object elem = lista.Cast<object>().FirstOrDefault(i => Equals(i.GetType().GetProperty(c.ValueMember).GetValue(i), e.Value));
                e.Value = elem == null ? "" : elem.GetType().GetProperty(c.DisplayMember).GetValue(elem);
                e.FormattingApplied = true;
            }
        }
    }
}
