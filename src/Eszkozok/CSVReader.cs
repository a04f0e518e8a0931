using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Ber
{
    /// <summary>The fixed lists shipped with the program as CSV files (src/Adatok, embedded).</summary>
    public static class CSVReader
    {
        private static List<Konstans.Orszag> orszag;

        /// <summary>The countries of orszag.csv: code;name;ISO 3166 code, one a line.</summary>
        public static IEnumerable<Konstans.Orszag> Orszag
        {
            get
            {
                if (orszag == null)
                    orszag = Sorok("orszag.csv").Select(s => new Konstans.Orszag { OrszagAzon = s[0], AllamNev = s[1], ISO3166 = s[2] }).ToList();
                return orszag;
            }
        }

        private static IEnumerable<string[]> Sorok(string fajl)
        {
            using (var olvaso = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("Ber.Adatok." + fajl), Encoding.UTF8))
                return olvaso.ReadToEnd().Split('\n').Where(s => s.Trim() != "").Select(s => s.Trim().Split(';')).ToList();
        }
    }

    public static class Konstans
    {
        /// <summary>A country: its code on the forms, its name and its ISO 3166 numeric code.</summary>
        public class Orszag
        {
            public string OrszagAzon { get; set; }
            public string AllamNev { get; set; }
            public string ISO3166 { get; set; }
        }
    }
}
