using System;
using System.ComponentModel.DataAnnotations;
using Adatbazis;

namespace Ber
{
    /// <summary>An earlier job (FEOR code) of an employment, valid until MEDDIG.</summary>
    public partial class EMUNKAKOR : Entitas
    {
        [Key]
        public int EMUNKAZON { get; set; }
        public int JOGAZON { get; set; }
        public DateTime MEDDIG { get; set; }
        public string FEORSZAM { get; set; }

        public JOGVISZONY JOGVISZONY { get => Hivatkozas<JOGVISZONY>(); set => Hivatkozas(value); }
    }
}
