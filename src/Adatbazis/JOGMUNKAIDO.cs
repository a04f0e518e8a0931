using System;
using System.ComponentModel.DataAnnotations;
using Adatbazis;

namespace Ber
{
    /// <summary>An earlier weekly working time of an employment: HETIMIDO hours until Datumig (after the last one, JOGVISZONY.HETIMIDO).</summary>
    public partial class JOGMUNKAIDO : Entitas
    {
        [Key]
        public int Azon { get; set; }
        public int JOGAZON { get; set; }
        public DateTime Datumig { get; set; }
        public decimal HETIMIDO { get; set; }

        public JOGVISZONY JOGVISZONY { get => Hivatkozas<JOGVISZONY>(); set => Hivatkozas(value); }
    }
}
