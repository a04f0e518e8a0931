using System.ComponentModel.DataAnnotations;
using Adatbazis;

namespace Ber
{
    /// <summary>A kind of other benefit (the pick list of JOGEJUT).</summary>
    public partial class EGYEBJUT : Entitas
    {
        [Key]
        public int EGYEBAZ { get; set; }
        public string EGYEBNEV { get; set; }
        public string SzamitasiMod { get; set; }
    }
}
