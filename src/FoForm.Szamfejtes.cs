namespace Ber
{
    public partial class FoForm
    {
        /// <summary>
        /// Számfejtés menu: the selected employment's payroll of the payroll month, or with hokozi its
        /// wage advance (created when there is none), in the payroll form.
        /// </summary>
        private void SzamfejtesMegnyitasa(bool hokozi)
        {
            JOGVISZONY j = KivalasztottJogviszony;
            if (j == null || Szamfejtes.TipusJellegbol(j.FoglalkozasJellege) != Szamfejtes.Tipus.Alkalmazott)
            {
                MsgBox.Hiba("Válasszon ki egy alkalmazotti jogviszonyt!", "Számfejtés");
                return;
            }
            SZAMFEJT sz = SzamfejtesAlkalmazott.AktualisSzamfejtes(j, Globalis.AktualisSzamfejtesiDatum, hokozi);
            if (sz == null)
            {
                MsgBox.Hiba("A jogviszony nem él a számfejtési hónapban!", "Számfejtés");
                return;
            }
            new SzamfejtesAlkalmazottForm(new SzamfejtesAlkalmazott(sz), false).Show(this);
            Statusz((hokozi ? "Bérelőleg: " : "Számfejtés: ") + Segedeszkoz.TeljesNev(j.SZEMELY) + ", " + Globalis.AktualisSzamfejtesiDatum.ToString("yyyy.MM"));
        }
    }
}
