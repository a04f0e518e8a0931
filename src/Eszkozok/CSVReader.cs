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

        /// <summary>The code lists of potlek.csv, egyebjut.csv, levonas.csv and nemrend.csv, as new entities.</summary>
        public static IEnumerable<POTLEK> Potlekok => Sorok("potlek.csv").Select(s => new POTLEK { POTAZON = int.Parse(s[0]), POTNEV = s[1] });

        public static IEnumerable<EGYEBJUT> EgyebJuttatasok => Sorok("egyebjut.csv").Select(s => new EGYEBJUT { EGYEBAZ = int.Parse(s[0]), EGYEBNEV = s[1], SzamitasiMod = s[2] });

        public static IEnumerable<Levonas> Levonasok => Sorok("levonas.csv").Select(s => new Levonas
        {
            LEVAZON = int.Parse(s[0]), LEVNEV = s[1], ADOACSOKK = s[2] == "1", KIFKORLAT = s[3] == "1", BRUNET = s[4], ADLAPSOR = s[5] == "" ? null : s[5]
        });

        public static IEnumerable<NemRend> NemRendszeresJovedelmek => Sorok("nemrend.csv").Select(s => new NemRend { NEMRAZ = int.Parse(s[0]), NEMRNEV = s[1] });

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
