using System;
using System.Linq;
using System.Windows.Forms;

namespace Ber.CustomControls
{
    /// <summary>
    /// A one-letter choice box ("I"/"N", "X"/""): typing one of the allowed letters sets it,
    /// the space bar steps to the next one. With no Ertekek given it is a plain text box.
    /// </summary>
    public class ChooseBox : TextBox
    {
        public string[] Ertekek { get; set; }

        public ChooseBox(params string[] ertekek)
        {
            Ertekek = ertekek.Length == 0 ? null : ertekek;
            Width = 30;
            CharacterCasing = CharacterCasing.Upper;
            if (Ertekek != null)
                Text = Ertekek[Ertekek.Length - 1];
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (Ertekek == null || ReadOnly || char.IsControl(e.KeyChar) && e.KeyChar != '\b')
                return;
            string s = char.ToUpper(e.KeyChar).ToString();
            if (e.KeyChar == ' ' || e.KeyChar == '\b')
                Text = Ertekek[(Array.IndexOf(Ertekek, Text) + 1) % Ertekek.Length];
            else if (Ertekek.Contains(s))
                Text = s;
            e.Handled = true;
        }
    }
}
