using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Ber
{
    public partial class FoForm
    {
        /// <summary>The Nyomtatványok menu: each entry writes its form-exchange XML into export/.</summary>
        private void NyomtatvanyMenuLetrehozasa()
        {
            ToolStripMenuItem m = new ToolStripMenuItem("Nyomtatványok");
            m.DropDownItems.Add("53 - a kiválasztott személy", null, (s, e) => SzemelyNyomtatvany("53", sz => new Nyomtatvany53(sz)));
            m.DropDownItems.Add("BEVTERVK - a kiválasztott személy", null, (s, e) => SzemelyNyomtatvany("BEVTERVK", sz => new NyomtatvanyBEVTERVK(sz)));
            m.DropDownItems.Add("K110 - a vállalat személyei", null, (s, e) => NyomtatvanyKeszit(new NyomtatvanyK110(VallalatSzemelyei(), Helyesbites()), "K110", ""));
            m.DropDownItems.Add("K37 - a vállalat személyei", null, (s, e) => NyomtatvanyKeszit(new NyomtatvanyK37(VallalatSzemelyei(), Helyesbites()), "K37", ""));
            m.DropDownItems.Add("08 - a vállalat személyei, számfejtési hónap", null, (s, e) => NyomtatvanyKeszit(new Nyomtatvany08(VallalatSzemelyei(), Globalis.AktualisSzamfejtesiDatum.Month), "08", ""));
            menu.Items.Add(m);
        }

        private List<SZEMELY> VallalatSzemelyei()
        {
            return Adatbazis.DB.vallalat?.SZEMELY.ToList() ?? new List<SZEMELY>();
        }

        private static bool Helyesbites()
        {
            return MsgBox.Kerdes("Helyesbítő adatszolgáltatás?", "Nyomtatvány", MessageBoxDefaultButton.Button2) == MsgBoxDialogResult.Yes;
        }

        private void SzemelyNyomtatvany(string nev, Func<SZEMELY, NyomtatvanyAlap> generator)
        {
            SZEMELY sz = KivalasztottSzemely;
            if (sz == null)
                MsgBox.Hiba("Nincs kiválasztott személy!", "Nyomtatvány");
            else
                NyomtatvanyKeszit(generator(sz), nev, "_" + sz.ADOAZON);
        }

        /// <summary>Runs Letrehoz, writes the XML when a form was made, and lists hibaLista when it is not empty.</summary>
        private void NyomtatvanyKeszit(NyomtatvanyAlap ny, string nev, string utotag)
        {
            ny.Letrehoz();
            if (ny.nyomtatvanyLista.Count > 0)
                Statusz("Elkészült: " + ny.XmlKiir(nev + "_" + Globalis.AktualisVAzon + utotag + "_" + Globalis.AktualisSzamfejtesiDatum.ToString("yyyyMM") + ".xml"));
            if (ny.hibaLista.Count > 0)
                MsgBox.Show(string.Join(Environment.NewLine, ny.hibaLista), "Nyomtatvány", MsgButtons.OK, MsgBoxIcon.Warning);
        }
    }
}
