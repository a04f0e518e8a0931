using System.ComponentModel.DataAnnotations;
using Adatbazis;

namespace Ber
{
    /// <summary>A social security benefit paid in an employment, for a dependant if ELTARTAZ is set.</summary>
    public partial class JOGTBELL : Entitas
    {
        [Key]
        public int JOGTBELLAZ { get; set; }
        public int JOGAZON { get; set; }
        public int ELLAZON { get; set; }
        public int? ELTARTAZ { get; set; }
        public decimal? ELLATAS { get; set; }

        public JOGVISZONY JOGVISZONY { get => Hivatkozas<JOGVISZONY>(); set => Hivatkozas(value); }
        public TBELLATAS TBELLATAS { get => Hivatkozas<TBELLATAS>(); set => Hivatkozas(value); }
    }
}
