namespace Ber
{
    public partial class FoForm
    {
        /// <summary>Opens the employment form for the selected employment, or for a new employment of the selected person.</summary>
        private JogviszonyTorzsForm JogviszonyTorzsMegnyitasa(bool uj)
        {
            SZEMELY szemely = KivalasztottSzemely;
            JOGVISZONY jogviszony = uj ? null : KivalasztottJogviszony;
            if (szemely == null || !uj && jogviszony == null)
            {
                MsgBox.Show(uj ? "Válasszon ki egy személyt!" : "Válasszon ki egy jogviszonyt!", "Figyelem!", MsgButtons.OK, MsgBoxIcon.Warning);
                return null;
            }
            var form = new JogviszonyTorzsForm(szemely, jogviszony);
            form.FormClosed += (s, e) => JogviszonyokBetoltese();
            form.Show(this);
            return form;
        }
    }
}
