// Stand-in for the dBase (OLE DB) driver the DOS client takeover read the DOS program's tables
// through; no such driver can be had under Mono. It reads the dBase III .DBF files of a folder
// (DOS code page 852) and answers exactly the SQL shape the program sends:
//   select COL,COL,... | * FROM TABLE [WHERE COL IS NULL AND COL = 'literal' ...]
// A blank field counts as NULL, trailing blanks are ignored, deleted records are skipped, and the
// values come back as the field's text (numbers with a '.', dates as YYYYMMDD).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace DBase
{
    public static class DBaseMeghajto
    {
        private static readonly Regex Lekerdezes = new Regex(@"^\s*select\s+(\*|\w+(?:\s*,\s*\w+)*)\s+from\s+(\w+)(?:\s+where\s+(.+?))?\s*$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex Feltetel = new Regex(@"\G\s*(?:(\w+)\s+is\s+null|(\w+)\s*=\s*'((?:[^']|'')*)')\s*(and\b|$)", RegexOptions.IgnoreCase);

        public static DataTable Lekerdez(string mappa, string sql)
        {
            Match m = Lekerdezes.Match(sql);
            if (!m.Success)
                throw new NotSupportedException("Nem támogatott lekérdezés: " + sql);
            string fajl = Directory.GetFiles(mappa).FirstOrDefault(f => string.Equals(Path.GetFileName(f), m.Groups[2].Value + ".DBF", StringComparison.OrdinalIgnoreCase))
                ?? throw new FileNotFoundException("Nincs meg a tábla: " + m.Groups[2].Value);
            byte[] b = File.ReadAllBytes(fajl);
            int rekordok = BitConverter.ToInt32(b, 4), fejHossz = BitConverter.ToInt16(b, 8), rekordHossz = BitConverter.ToInt16(b, 10);
            var mezok = new DataTable();
            var kezdet = new List<int>();
            var hossz = new List<int>();
            for (int p = 32, eltolas = 1; b[p] != 0x0D; p += 32)
            {
                mezok.Columns.Add(Encoding.ASCII.GetString(b, p, 11).TrimEnd('\0', ' '));
                kezdet.Add(eltolas);
                hossz.Add(b[p + 16]);
                eltolas += b[p + 16];
            }
            Encoding kodlap = Encoding.GetEncoding(852);
            for (int r = 0; r < rekordok; r++)
            {
                int p = fejHossz + r * rekordHossz;
                if (b[p] == '*')
                    continue;
                DataRow sor = mezok.NewRow();
                for (int i = 0; i < kezdet.Count; i++)
                {
                    string s = kodlap.GetString(b, p + kezdet[i], hossz[i]).Trim();
                    sor[i] = s == "" ? (object)DBNull.Value : s;
                }
                mezok.Rows.Add(sor);
            }
            if (m.Groups[3].Success)
            {
                int hol = 0;
                string where = m.Groups[3].Value;
                while (hol < where.Length)
                {
                    Match f = Feltetel.Match(where, hol);
                    if (!f.Success)
                        throw new NotSupportedException("Nem támogatott feltétel: " + where);
                    hol = f.Index + f.Length;
                    string oszlop = f.Groups[1].Success ? f.Groups[1].Value : f.Groups[2].Value;
                    string ertek = f.Groups[3].Value.Replace("''", "'").Trim();
                    if (!mezok.Columns.Contains(oszlop))
                        throw new ArgumentException("Nincs ilyen oszlop: " + oszlop);
                    foreach (DataRow sor in mezok.Rows.Cast<DataRow>().ToList())
                        if (f.Groups[1].Success ? !sor.IsNull(oszlop) : sor[oszlop].ToString() != ertek)
                            mezok.Rows.Remove(sor);
                }
            }
            if (m.Groups[1].Value == "*")
                return mezok;
            return mezok.DefaultView.ToTable(false, m.Groups[1].Value.Split(',').Select(o => o.Trim()).ToArray());
        }
    }
}
