using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Ber.CustomControls
{
    /// <summary>
    /// A pick list of codes (shown as "code - name"). Until it is given its code list (Feltolt)
    /// it is an editable box that takes any code.
    /// </summary>
    public class ListaUserControl : ComboBox
    {
        private class Elem
        {
            public string Kod;
            public string Nev;
            public override string ToString() => Nev == null ? Kod : Kod + " - " + Nev;
        }

        /// <summary>Fills the list with (code, name) pairs.</summary>
        public void Feltolt(IEnumerable<KeyValuePair<string, string>> elemek)
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Items.Clear();
            foreach (var e in elemek)
                Items.Add(new Elem { Kod = e.Key, Nev = e.Value });
        }

        /// <summary>Fills the list from a code list of Allando: each constant is a code, its name the name.</summary>
        public void Feltolt(Type allandoLista)
        {
            Feltolt(allandoLista.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.IsLiteral)
                .Select(f => new KeyValuePair<string, string>((string)f.GetRawConstantValue(), f.Name.TrimEnd('0', '1', '2', '3', '4', '5', '6', '7', '8', '9', '_'))));
        }

        /// <summary>The selected code; "" when none. Setting a code not in the list clears the selection.</summary>
        public string KivalasztottAzon
        {
            get { return DropDownStyle == ComboBoxStyle.DropDown ? Text.Trim() : (SelectedItem as Elem)?.Kod ?? ""; }
            set
            {
                if (DropDownStyle == ComboBoxStyle.DropDown)
                    Text = value;
                else
                    SelectedItem = Items.Cast<Elem>().FirstOrDefault(e => e.Kod == (value ?? ""));
            }
        }

        /// <summary>Selects the code; "" or null selects none. Throws when the code is not in the code list.</summary>
        public string KivalasztottAzonEx
        {
            set
            {
                if (string.IsNullOrEmpty(value) || DropDownStyle == ComboBoxStyle.DropDown)
                    KivalasztottAzon = value ?? "";
                else if (Items.Cast<Elem>().Any(e => e.Kod == value))
                    KivalasztottAzon = value;
                else
                    throw new ArgumentException("Nincs ilyen kód a listában: " + value);
            }
        }
    }
}
