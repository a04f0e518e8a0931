using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using ClassExtensions;

namespace Ber
{
    /// <summary>
    /// Base of the reports made from an RTF template shipped with the program (src/Riportok):
    /// Letrehoz adds the value of each named field, Kitolt puts the values in place of the
    /// template's [!#NAME] markers.
    /// </summary>
    public abstract class RTFRiportAlap
    {
        protected JOGVISZONY jogviszony;
        protected SZEMELY szemely;

        /// <summary>The template's file name in src/Riportok.</summary>
        public string RiportFileNev { get; protected set; }

        protected MezoErtekLista MezoErtekek = new MezoErtekLista();

        public class MezoErtekLista
        {
            /// <summary>The fields' values by name.</summary>
            public Dictionary<string, string> dict = new Dictionary<string, string>();
        }

        public abstract void Letrehoz();

        protected void MezoHozzaad(string mezoNev, string ertek)
        {
            MezoErtekek.dict[mezoNev] = ertek ?? "";
        }

        /// <summary>
        /// The template filled: each marker replaced by its field's value, escaped for RTF, line
        /// breaks kept. The person's name and tax id and the weekly working time are added here;
        /// the last two stand as markers inside MUNKAIDO's value, so a second pass fills them.
        /// Markers of fields not added are left empty.
        /// </summary>
        public string Kitolt()
        {
            var mezok = new Dictionary<string, string>(MezoErtekek.dict);
            if (szemely != null)
            {
                mezok["NEV"] = Segedeszkoz.TeljesNev(szemely);
                mezok["ADOAZON"] = szemely.ADOAZON ?? "";
            }
            if (jogviszony != null)
            {
                mezok["TELJES_RESZ"] = jogviszony.MUNKATR ?? "";
                mezok["HETI_MUNKAIDO"] = jogviszony.HETIMIDO.toStringHu(0, 2, false);
            }
            string szoveg;
            using (var olvaso = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("Ber.Riportok." + RiportFileNev), Encoding.ASCII))
                szoveg = olvaso.ReadToEnd();
            for (int menet = 0; menet < 2; menet++)
                szoveg = Regex.Replace(szoveg, @"\[!#(\w+)\]", m => mezok.TryGetValue(m.Groups[1].Value, out string ertek) ? RtfSzoveg(ertek) : "");
            return szoveg;
        }

        /// <summary>Writes the filled template into the file.</summary>
        public void Ment(string fajl)
        {
            File.WriteAllText(fajl, Kitolt(), Encoding.ASCII);
        }

        private static string RtfSzoveg(string s)
        {
            var sb = new StringBuilder();
            foreach (char c in s)
            {
                if (c == '\\' || c == '{' || c == '}')
                    sb.Append('\\').Append(c);
                else if (c == '\n')
                    sb.Append("\\line ");
                else if (c > 127)
                    sb.Append("\\u").Append((short)c).Append('?');
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
