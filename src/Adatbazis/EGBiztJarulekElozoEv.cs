using System.ComponentModel.DataAnnotations;
using Adatbazis;

namespace Ber
{
    /// <summary>An employment's regular and non-regular contribution base of one month of the previous year.</summary>
    public partial class EGBiztJarulekElozoEv : Entitas
    {
        [Key]
        public int Azon { get; set; }
        public int JOGAZON { get; set; }
        public int Ho { get; set; }
        public decimal RendszeresJarulekAlap { get; set; }
        public decimal NemRendszeresJarulekAlap { get; set; }

        public JOGVISZONY JOGVISZONY { get => Hivatkozas<JOGVISZONY>(); set => Hivatkozas(value); }
    }
}
