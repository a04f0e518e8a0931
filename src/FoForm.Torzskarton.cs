/*
 * Writes the selected employment's master card as an RTF file named after its id, such as
 * torzskarton_42.rtf, into the export folder, and names the file in the status line.
 */
using System.IO;

namespace Ber
{
    public partial class FoForm
    {
        /// <summary>Törzskarton menu: writes the selected employment's master card into export/.</summary>
        private void TorzskartonKeszites()
        {
            JOGVISZONY jogviszony = KivalasztottJogviszony;
            if (jogviszony == null)
            {
                MsgBox.Show("Válasszon ki egy jogviszonyt!", "Törzskarton", MsgButtons.OK, MsgBoxIcon.Information);
                return;
            }
            TorzsKarton karton = new TorzsKarton(jogviszony);
            karton.Letrehoz();
            string fajl = Path.Combine(Adatbazis.DB.ExportMappa, "torzskarton_" + jogviszony.JOGAZON + ".rtf");
            karton.Ment(fajl);
            Statusz("Törzskarton: " + fajl);
        }
    }
}
