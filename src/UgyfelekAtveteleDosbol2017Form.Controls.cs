/*
 * Binds the shared DOS import to the 2017 tables, whose names end in 17, and gives the steps run
 * for each employment after the first save.
 */
using System.Data;

namespace Ber
{
    public partial class UgyfelekAtveteleDosbol2017Form
    {
        public UgyfelekAtveteleDosbol2017Form() : base("17")
        {
            TesztUjVAzonTextBox.Validating += TesztUjVAzonTextBox_Validating;
            AtutalLevonasKodTextBox.Enter += AtutalLevonasKodTextBox_Enter;
        }

        protected override void JogviszonyAtvetele(DataRow dolgozo, JOGVISZONY jogviszony, string szemszam)
        {
            // The base class fills eltartottKodokCache by ELTARTAZ before this call, so each
            // dependant's twelve monthly codes are already there.
            EltartotakAtveszt(dolgozo, jogviszony, jogviszony.SZEMELY);
            TP_AllaskerJarAdatokAtvetele(jogviszony, szemszam);
            KeresetiAdatokAtvetele(jogviszony, szemszam);
            jogviszony.SZABELEV = IdoaranyosSzabadsagIdeiglenes((short?)jogviszony.ALAPSZAB, jogviszony.BELEPES);
        }
    }
}
