/*
 * Joins an employment (JOGAZON) to a benefit kind of the EGYEBJUT code list (EGYEBAZ). Its OSSZEG
 * amount is nullable, so a row can exist without an amount.
 */
using System.ComponentModel.DataAnnotations;
using Adatbazis;

namespace Ber
{
    /// <summary>An other benefit of an employment.</summary>
    public partial class JOGEJUT : Entitas
    {
        [Key]
        public int JOGEJUTAZ { get; set; }
        public int JOGAZON { get; set; }
        public int EGYEBAZ { get; set; }
        public decimal? OSSZEG { get; set; }

        public JOGVISZONY JOGVISZONY { get => Hivatkozas<JOGVISZONY>(); set => Hivatkozas(value); }
        public EGYEBJUT EGYEBJUT { get => Hivatkozas<EGYEBJUT>(); set => Hivatkozas(value); }
    }
}
