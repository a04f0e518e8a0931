using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ber.Bank.Atutalas;

namespace Ber
{
    /// <summary>The Utalás menu: the bank transfer files of the payroll month.</summary>
    public partial class FoForm
    {
        internal void Citibank()
        {
            Utalas(mappa => new CitibankUtalas(Atutalandok()).Elkeszit(mappa));
        }

        internal void Commerzbank()
        {
            Utalas(mappa => new CommerzbankUtalas(Atutalandok()).Elkeszit(mappa));
        }

        /// <summary>Asks for the site code, the split by bank and the MKB file name, then writes the Electra/CS file(s).</summary>
        private void ElectraCS()
        {
            using (var f = new Form { Text = "Electra/CS átutalás", ClientSize = new Size(300, 130), FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false })
            {
                var telephely = new TextBox { Location = new Point(110, 10), Width = 60, MaxLength = 4 };
                var bontas = new CheckBox { Text = "Bontás bankonként", Location = new Point(10, 40), AutoSize = true };
                var mkb = new CheckBox { Text = "MKB fájlnév (utalHHNN.CAT)", Location = new Point(10, 65), AutoSize = true };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(110, 95) };
                var megse = new Button { Text = "Mégse", DialogResult = DialogResult.Cancel, Location = new Point(200, 95) };
                f.Controls.AddRange(new Control[] { new Label { Text = "Telephely kód:", Location = new Point(10, 13), AutoSize = true }, telephely, bontas, mkb, ok, megse });
                f.AcceptButton = ok;
                f.CancelButton = megse;
                if (f.ShowDialog(this) == DialogResult.OK)
                    ElectraCS(telephely.Text, bontas.Checked, mkb.Checked);
            }
        }

        internal void ElectraCS(string telephely, bool bontas, bool mkbFileNev)
        {
            Utalas(mappa => new ElectraCSUtalas(Atutalandok(), mkbFileNev).Elkeszit(mappa, telephely, bontas));
        }

        /// <summary>Writes the file(s) into export/ and names in the status line those written, and whether writing failed.</summary>
        private void Utalas(Func<string, bool> elkeszit)
        {
            string mappa = Adatbazis.DB.ExportMappa;
            var elotte = Directory.GetFiles(mappa).ToDictionary(f => f, File.GetLastWriteTimeUtc);
            bool kesz = elkeszit(mappa);
            var irt = Directory.GetFiles(mappa).Where(f => !elotte.ContainsKey(f) || elotte[f] != File.GetLastWriteTimeUtc(f)).Select(Path.GetFileName).ToList();
            Statusz(irt.Count == 0 ? (kesz ? "Nincs átutalandó tétel, nem készült állomány." : "Hiba: az átutalási állomány nem készült el.")
                : (kesz ? "" : "Hiba, csak részben készült el! ") + "Átutalási állomány: " + string.Join(", ", irt));
        }

        /// <summary>
        /// The transfers of the payroll month: for each current payroll (not an advance) of the company paid by
        /// transfer, the payable amount to the employee's account and each deduction naming a beneficiary account
        /// to that beneficiary. The payer is the company with its account; the client (ügyfél) is the employee.
        /// </summary>
        private static List<AtutalandoElem> Atutalandok()
        {
            VALLAL v = Adatbazis.DB.vallalat;
            var lista = new List<AtutalandoElem>();
            foreach (SZAMFEJT sz in Adatbazis.DB.DbForintBer.SZAMFEJT.Where(s => s.AKTUALIS == true && !s.HOKOZI
                && s.IDOSZAK == Globalis.AktualisSzamfejtesiDatum.Month && s.SzamfejtesKezdet.Year == Globalis.SzamfejtesiEvInt && s.JOGVISZONY.SZEMELY.VAzon == Globalis.AktualisVAzon
                && s.JOGVISZONY.BERFIZMOD == Allando.BerfizetesMod.Atutalas2))
            {
                SZEMELY szemely = sz.JOGVISZONY.SZEMELY;
                lista.Add(Atutalando(v, szemely, szemely.BANKSZ, Segedeszkoz.TeljesNev(szemely), "", sz.KifizetedoOsszeg, sz.JOGVISZONY.UtalasKozlemeny));
                foreach (SZLEVON l in sz.SZLEVON.Where(l => !string.IsNullOrEmpty(l.KedvBankSzamlaszam)))
                    lista.Add(Atutalando(v, szemely, l.KedvBankSzamlaszam, l.Kedvezmenyezett, l.KedvCim, l.TENYLEV, l.UtalasKozlemeny));
            }
            return lista;
        }

        private static AtutalandoElem Atutalando(VALLAL v, SZEMELY szemely, string szamla, string nev, string cim, decimal? osszeg, string kozlemeny)
        {
            return new AtutalandoElem
            {
                FizetoSzamlaszamFormazott = v.BANKSZ ?? "", CegNev = v.VNEV, FizetoNev = Segedeszkoz.TeljesNev(szemely), FizetoAdoazonosito = szemely.ADOAZON,
                KedvSzamlaszamFormazott = szamla ?? "", Kedvezmenyezett = nev, KedvezmenyezettCime = cim, Osszeg = osszeg ?? 0, Kozlemeny = kozlemeny ?? ""
            };
        }
    }
}
