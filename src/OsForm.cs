using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ber.CustomControls;
using ClassExtensions;

namespace Ber
{
    /// <summary>The base of the program's windows.</summary>
    public partial class OsForm : Form
    {
        /// <summary>Where a window slides in from (shown) or out to (closed).</summary>
        public enum MegjelenitesiMod { Lentrol, Jobbrol }

        /// <summary>Every error of the window's fields.</summary>
        protected HibaJelzo errorProviderAll = new HibaJelzo { BlinkStyle = ErrorBlinkStyle.NeverBlink };

        private const string UresDatum = "A dátumot meg kell adni!";
        private const string HibasDatum = "Hibás dátum! (éééé.hh.nn.)";
        private const string TolIgHiba = "A kezdő dátum nem lehet későbbi, mint a záró dátum!";
        private const string MaxIgHiba = "A záró dátum nem lehet későbbi, mint ";

        public void Close(MegjelenitesiMod mod)
        {
            Close();
        }

        /// <summary>Shows the window beside this one (non-modal); the window's own close event tells the caller.</summary>
        protected void PopupFormBeallitas(OsForm form, MegjelenitesiMod mod)
        {
            form.StartPosition = FormStartPosition.Manual;
            form.Location = mod == MegjelenitesiMod.Jobbrol ? new Point(Right - form.Width, Top) : new Point(Left, Bottom - form.Height);
            form.Show(this);
        }

        /// <summary>The control itself or its nearest ancestor of the given type; null when none.</summary>
        protected static Control SzuloKereso(Control kontrol, Type tipus)
        {
            for (Control c = kontrol; c != null; c = c.Parent)
                if (tipus.IsInstanceOfType(c))
                    return c;
            return null;
        }

        /// <summary>Whether the field is in use: a field switched off (disabled) is neither checked nor saved.</summary>
        protected static bool KellEMutatni(Control kontrol)
        {
            return kontrol.Enabled;
        }

        /// <summary>A date typed in the form ("éééé.hh.nn."); null when empty or not a date.</summary>
        public static DateTime? DatumDBFormara(string szoveg)
        {
            DateTime d;
            if (DateTime.TryParseExact((szoveg ?? "").Trim(), new[] { "yyyy.MM.dd.", "yyyy.MM.dd", "yyyy. MM. dd.", "yyyyMMdd", "yyyy-MM-dd" },
                CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                return d;
            return null;
        }

        /// <summary>
        /// Checks the field's date: an error when it is not a date, or when empty and kotelezo.
        /// Returns the date, DateTime.MinValue when there is none. Clears only its own errors.
        /// </summary>
        protected DateTime DatumValidalas(Control kontrol, HibaJelzo ep, bool kotelezo = true)
        {
            DateTime? d = DatumDBFormara(kontrol.Text);
            string hiba = d != null ? "" : kontrol.Text.Trim() != "" ? HibasDatum : kotelezo ? UresDatum : "";
            if (hiba != "" || ep.GetError(kontrol) == HibasDatum || ep.GetError(kontrol) == UresDatum)
                ep.SetError(kontrol, hiba);
            return d ?? DateTime.MinValue;
        }

        /// <summary>
        /// Checks that the start date is not after the end date (nor the end after maxIg); the error
        /// goes on the start field when tolOldal, else on the end field. Clears only its own errors.
        /// </summary>
        protected void TolIgDatumEllenorzes(Control tol, Control ig, bool tolOldal, HibaJelzo ep, DateTime? maxIg = null)
        {
            DateTime? t = DatumDBFormara(tol.Text), i = DatumDBFormara(ig.Text);
            string hiba = t != null && i != null && t > i ? TolIgHiba
                : i != null && maxIg != null && i > maxIg ? MaxIgHiba + maxIg.toStringSpecHu() : "";
            foreach (Control c in new[] { tol, ig })
                if (ep.GetError(c) == TolIgHiba || ep.GetError(c).StartsWith(MaxIgHiba))
                    ep.SetError(c, "");
            if (hiba != "")
                ep.SetError(tolOldal ? tol : ig, hiba);
        }

        /// <summary>Raises Validating on every control under the root, on hidden tab pages too.</summary>
        protected void ValidateChildren(Control gyoker)
        {
            MethodInfo onValidating = typeof(Control).GetMethod("OnValidating", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (Control c in gyoker.Controls)
            {
                onValidating.Invoke(c, new object[] { new CancelEventArgs() });
                ValidateChildren(c);
            }
        }

        /// <summary>True when no control under the root shows an error; else hibas is the first that does.</summary>
        protected static bool VaneHiba(Control gyoker, HibaJelzo ep, out Control hibas)
        {
            hibas = null;
            foreach (Control c in gyoker.Controls)
            {
                if (ep.GetError(c) != "")
                    hibas = c;
                else
                    VaneHiba(c, ep, out hibas);
                if (hibas != null)
                    return false;
            }
            return true;
        }

        /// <summary>Brings the erroneous field into view (its tab page), focuses it and shows its error.</summary>
        protected void HibasKontrolKezeles(Control kontrol)
        {
            for (Control c = kontrol; c != null; c = c.Parent)
                if (c is TabPage lap && lap.Parent is TabControl tc)
                    tc.SelectedTab = lap;
            kontrol.Focus();
            MsgBox.Hiba(errorProviderAll.GetError(kontrol), "Hiba!");
        }

        /// <summary>
        /// The stored code is not in the list: the field shows an error until another value is
        /// chosen (javithato), or the user is told when the list cannot be changed.
        /// </summary>
        protected void ErvenytelenDBErtek(ListaUserControl lista, bool javithato)
        {
            const string hiba = "Az adatbázisban tárolt érték nem szerepel a listában!";
            if (!javithato)
            {
                MsgBox.Hiba(hiba, "Hiba!");
                return;
            }
            errorProviderAll.SetError(lista, hiba);
            lista.SelectedIndexChanged += (s, e) => errorProviderAll.SetError(lista, "");
        }

        /// <summary>
        /// A grid row (not stored, Tag null) whose cells are all empty is removed, after the grid's
        /// own event has finished; returns whether the row is such a row.
        /// </summary>
        protected bool TeljesenUresSorTorles(DataGridViewRow sor)
        {
            if (sor.Tag != null || sor.Cells.Cast<DataGridViewCell>().Any(c => Convert.ToString(c.Value) != ""))
                return false;
            BeginInvoke((Action)(() => { if (sor.DataGridView != null && !sor.IsNewRow) sor.DataGridView.Rows.Remove(sor); }));
            return true;
        }

        /// <summary>
        /// Sets up the fields: with engedelyezes every field is enabled, with alaphelyzet each gets
        /// its empty value (choice boxes their last choice, number boxes 0, lists no selection).
        /// </summary>
        protected void KontrollKonfiguracioBeallitasa(bool engedelyezes, bool alaphelyzet)
        {
            KontrollKonfiguracioBeallitasa(this, engedelyezes, alaphelyzet);
        }

        private static void KontrollKonfiguracioBeallitasa(Control szulo, bool engedelyezes, bool alaphelyzet)
        {
            foreach (Control c in szulo.Controls)
            {
                if (engedelyezes)
                    c.Enabled = true;
                if (alaphelyzet)
                {
                    if (c is ChooseBox cb && cb.Ertekek != null)
                        cb.Text = cb.Ertekek[cb.Ertekek.Length - 1];
                    else if (c is CalcBox calc)
                        calc.ValueDecimal = 0;
                    else if (c is ListaUserControl l)
                        l.KivalasztottAzonEx = "";
                    else if (c is TextBox)
                        c.Text = "";
                }
                KontrollKonfiguracioBeallitasa(c, engedelyezes, alaphelyzet);
            }
        }
    }
}
