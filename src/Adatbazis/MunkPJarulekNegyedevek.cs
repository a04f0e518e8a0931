using System.ComponentModel.DataAnnotations;
using Adatbazis;

namespace Ber
{
    /// <summary>An employment's contribution base and month count of one quarter (previous year's data).</summary>
    public partial class MunkPJarulekNegyedevek : Entitas
    {
        [Key]
        public int Azon { get; set; }
        public int JOGAZON { get; set; }
        public int Ev { get; set; }
        public int Negyed { get; set; }
        public decimal JarulekAlap { get; set; }
        public decimal HonapokSzama { get; set; }

        public JOGVISZONY JOGVISZONY { get => Hivatkozas<JOGVISZONY>(); set => Hivatkozas(value); }
    }
}
