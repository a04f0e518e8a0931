namespace Ber
{
    public partial class FoForm
    {
        /// <summary>
        /// Számfejtés menu: the selected employment's payroll of the payroll month (created when
        /// there is none) in the payroll form.
        /// </summary>
        private void SzamfejtesMegnyitasa()
        {
            JOGVISZONY j = KivalasztottJogviszony;
            if (j == null || Szamfejtes.TipusJellegbol(j.FoglalkozasJellege) != Szamfejtes.Tipus.Alkalmazott)
            {
                MsgBox.Hiba("Válasszon ki egy alkalmazotti jogviszonyt!", "Számfejtés");
                return;
            }
            SZAMFEJT sz = SzamfejtesAlkalmazott.AktualisSzamfejtes(j, Globalis.AktualisSzamfejtesiDatum);
            if (sz == null)
            {
                MsgBox.Hiba("A jogviszony nem él a számfejtési hónapban!", "Számfejtés");
                return;
            }
            new SzamfejtesAlkalmazottForm(new SzamfejtesAlkalmazott(sz), false).Show(this);
            Statusz("Számfejtés: " + Segedeszkoz.TeljesNev(j.SZEMELY) + ", " + Globalis.AktualisSzamfejtesiDatum.ToString("yyyy.MM"));
        }
    }
}
