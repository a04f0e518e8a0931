/*
 * A cost centre, keyed by KTGHELYAZ and tied to a company by the VAzon string. JOGVISZONY.KTGHELY1
 * refers to it through the int KTGHELY field.
 */
using System.ComponentModel.DataAnnotations;
using Adatbazis;

namespace Ber
{
    /// <summary>A cost centre of a company.</summary>
    public partial class KTGHELY : Entitas
    {
        [Key]
        public int KTGHELYAZ { get; set; }
        public string VAzon { get; set; }
        public string Kod { get; set; }
        public string KTGNEV { get; set; }

        public VALLAL VALLAL { get => Hivatkozas<VALLAL>(); set => Hivatkozas(value); }
    }
}
