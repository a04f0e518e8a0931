/*
 * Helpers of the Nyomtatványok menu. They gather the persons or answers a form needs, have the
 * form built, and report the outcome.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Ber
{
    public partial class FoForm
    {
        private List<SZEMELY> VallalatSzemelyei()
        {
            // With no current company, the forms get an empty list rather than null.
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
            // A file is written only when the form produced entries. The name is form, company id,
            // suffix and month: form 08 for company 001 in March 2019 gives 08_001_201903.xml.
            if (ny.nyomtatvanyLista.Count > 0)
                Statusz("Elkészült: " + ny.XmlKiir(nev + "_" + Globalis.AktualisVAzon + utotag + "_" + Globalis.AktualisSzamfejtesiDatum.ToString("yyyyMM") + ".xml"));
            // Problems are shown even when a file was written.
            if (ny.hibaLista.Count > 0)
                MsgBox.Show(string.Join(Environment.NewLine, ny.hibaLista), "Nyomtatvány", MsgButtons.OK, MsgBoxIcon.Warning);
        }
    }
}
