/*
 * Writes a minimal dBase III table of character fields for tests. It reads the comma-separated
 * field names, turns each row string into a name-to-value map, and sizes every field from the
 * longest value it gets. It then writes the header, one 32-byte descriptor per field, and the
 * records with their deletion flag, and ends with 0x1A. A row that names one field twice makes
 * ToDictionary throw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Ber.Tests
{
    /// <summary>Writes small dBase III tables of character fields, as the DOS program's .DBF files.</summary>
    public static class DbfIro
    {
        /// <summary>mezok: "A,B,C"; each row: "A=x;C=y" (fields not named stay blank; a row starting with * is deleted).</summary>
        public static void Ir(string mappa, string tabla, string mezok, params string[] sorok)
        {
            string[] nevek = mezok.Split(',');
            var ertekek = sorok.Select(s => s.TrimStart('*').Split(';').Where(p => p != "").ToDictionary(p => p.Split('=')[0], p => p.Split('=')[1])).ToList();
            // Each field is as wide as its longest value plus one. A field that no row fills is 1
            // byte wide. For example, "Kiss" and "Nagy" give a width of 5.
            int[] hossz = nevek.Select(n => ertekek.Select(e => e.TryGetValue(n, out string v) ? v.Length : 0).DefaultIfEmpty(0).Max() + 1).ToArray();
            var b = new List<byte> { 3, 118, 1, 1 };
            b.AddRange(BitConverter.GetBytes(sorok.Length));
            // The header length is 32 bytes of table header, plus 32 bytes per field descriptor,
            // plus the 0x0D terminator. Two fields give 33 + 64 = 97.
            b.AddRange(BitConverter.GetBytes((short)(33 + 32 * nevek.Length)));
            // The extra byte counts the deletion flag that is written before every record.
            b.AddRange(BitConverter.GetBytes((short)(1 + hossz.Sum())));
            b.AddRange(new byte[20]);
            for (int i = 0; i < nevek.Length; i++)
            {
                b.AddRange(Encoding.ASCII.GetBytes(nevek[i].PadRight(11, '\0')));
                b.Add((byte)'C');
                b.AddRange(new byte[4]);
                b.Add((byte)hossz[i]);
                b.AddRange(new byte[15]);
            }
            b.Add(0x0D);
            for (int r = 0; r < sorok.Length; r++)
            {
                b.Add((byte)(sorok[r].StartsWith("*") ? '*' : ' '));
                for (int i = 0; i < nevek.Length; i++)
                    b.AddRange(Encoding.GetEncoding(852).GetBytes((ertekek[r].TryGetValue(nevek[i], out string v) ? v : "").PadRight(hossz[i])));
            }
            b.Add(0x1A);
            File.WriteAllBytes(Path.Combine(mappa, tabla + ".DBF"), b.ToArray());
        }
    }
}
