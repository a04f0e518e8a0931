using System.Drawing;
using System.Windows.Forms;

namespace Ber.CustomControls
{
    /// <summary>
    /// A number box with an automatic (computed) value and, in manual mode, a typed value that
    /// overrides it. A double click switches manual mode on or off. Outside manual mode the
    /// typed number is the automatic value.
    /// </summary>
    public class CalcBox : TextBox
    {
        private decimal auto;
        private bool keziMod;

        public CalcBox()
        {
            TextAlign = HorizontalAlignment.Right;
        }

        /// <summary>The number as text; "0" when the box is empty.</summary>
        public string Value
        {
            get { return Text.Trim() == "" ? "0" : Text.Trim(); }
            set { Text = value; }
        }

        /// <summary>The automatic value (outside manual mode: the number in the box).</summary>
        public decimal ValueDecimal
        {
            get { return ValueDecimal_Auto; }
            set { ValueDecimal_Auto = value; }
        }

        public decimal ValueDecimal_Auto
        {
            get { return keziMod ? auto : Segedeszkoz.toDecimal(Text); }
            set
            {
                auto = value;
                if (!keziMod)
                    Text = value.ToString();
            }
        }

        /// <summary>The manual value, null outside manual mode; setting a value turns manual mode on.</summary>
        public decimal? ValueDecimal_Kezi
        {
            get { return keziMod ? Segedeszkoz.toDecimal(Text) : (decimal?)null; }
            set
            {
                if (!keziMod)
                    auto = Segedeszkoz.toDecimal(Text);
                keziMod = value != null;
                ForeColor = keziMod ? Color.Blue : SystemColors.WindowText;
                Text = (value ?? auto).ToString();
            }
        }

        public bool KeziMod
        {
            get { return keziMod; }
            set { ValueDecimal_Kezi = value ? Segedeszkoz.toDecimal(Text) : (decimal?)null; }
        }

        protected override void OnDoubleClick(System.EventArgs e)
        {
            base.OnDoubleClick(e);
            if (!ReadOnly && Enabled)
                KeziMod = !KeziMod;
        }
    }
}
