using System.ComponentModel.DataAnnotations;
using Adatbazis;

namespace Ber
{
    /// <summary>A kind of wage supplement (the pick list of JOGPOTLEK).</summary>
    public partial class POTLEK : Entitas
    {
        [Key]
        public int POTAZON { get; set; }
        public string POTNEV { get; set; }
    }
}
