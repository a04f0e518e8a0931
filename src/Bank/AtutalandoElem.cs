using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Ber.Bank.Atutalas
{
    /// <summary>One transfer of a bank transfer file: who pays whom, how much and with what remittance text.</summary>
    public class AtutalandoElem
    {
        public string FizetoSzamlaszamFormazott { get; set; } = "";
        public string FizetoNev { get; set; }
        public string FizetoAdoazonosito { get; set; }
        public string CegNev { get; set; }
        public string KedvSzamlaszamFormazott { get; set; } = "";
        public string Kedvezmenyezett { get; set; }
        public string KedvezmenyezettCime { get; set; }
        public decimal Osszeg { get; set; }
        public string Kozlemeny { get; set; } = "";
        public DateTime? MegbizasKelte { get; set; }
        public DateTime? ErtekNap { get; set; }
    }

    public enum ElectraKonverzio { Nincs, NagybetusEkezetNelkul }

    /// <summary>A field of an Electra/CS record: exactly the given number of bytes in code page 852.</summary>
    public struct ElectraString
    {
        public byte[] Value { get; }

        /// <summary>Text, converted as asked, cut to the length and padded on the right.</summary>
        public ElectraString(string value, int length, ElectraKonverzio konverzio = ElectraKonverzio.Nincs, char padChar = ' ')
        {
            value = value ?? "";
            if (konverzio == ElectraKonverzio.NagybetusEkezetNelkul)
                value = new string(value.Normalize(NormalizationForm.FormD)
                    .Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark).ToArray()).ToUpperInvariant();
            Value = Encoding.GetEncoding(852).GetBytes(value.Substring(0, Math.Min(value.Length, length)).PadRight(length, padChar));
        }

        /// <summary>A number, right-aligned in the length.</summary>
        public ElectraString(int value, int length, ElectraKonverzio konverzio, char padChar)
        {
            Value = Encoding.GetEncoding(852).GetBytes(value.ToString(CultureInfo.InvariantCulture).PadLeft(length, padChar));
        }
    }
}
