/*
 * Attaches a deduction kind of the Levonas code list (LEVAZON) to an employment (JOGAZON). Amount,
 * percentage and limit values are all nullable, so any of them can be left unset.
 */
using System.ComponentModel.DataAnnotations;
using Adatbazis;

namespace Ber
{
    /// <summary>A deduction set for an employment.</summary>
    public partial class JOGLEVON : Entitas
    {
        [Key]
        public int JOGLEVAZ { get; set; }
        public int JOGAZON { get; set; }
        public int LEVAZON { get; set; }
        /// <summary>
        /// Nullable, so a row can have no place in the order; nothing here keeps the numbers
        /// unique.
        /// </summary>
        public int? Sorrend { get; set; }
        public decimal? LEVFT { get; set; }
        public decimal? LEVSZAZ { get; set; }
        public decimal? LEVSZMIN { get; set; }
        public decimal? SZAZMAX { get; set; }
        public decimal? LEVMAX { get; set; }
        public decimal? LEVTILTMER { get; set; }

        public JOGVISZONY JOGVISZONY { get => Hivatkozas<JOGVISZONY>(); set => Hivatkozas(value); }
        public Levonas Levonas { get => Hivatkozas<Levonas>(); set => Hivatkozas(value); }
    }
}
