using System.ComponentModel.DataAnnotations;
using Adatbazis;

namespace Ber
{
    /// <summary>A monthly payroll of an employment.</summary>
    public partial class SZAMFEJT : Entitas
    {
        [Key]
        public int SZAMFAZON { get; set; }
        public int JOGAZON { get; set; }
        public int IDOSZAK { get; set; }
        public bool? AKTUALIS { get; set; }
        public bool HOKOZI { get; set; }
        public decimal? KifizetedoOsszeg { get; set; }

        public JOGVISZONY JOGVISZONY { get => Hivatkozas<JOGVISZONY>(); set => Hivatkozas(value); }
        public EntitasGyujtemeny<SZLEVON> SZLEVON => Gyujtemeny<SZLEVON>();
    }
}
