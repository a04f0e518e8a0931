using System.ComponentModel.DataAnnotations;
using Adatbazis;

namespace Ber
{
    /// <summary>A company (employer).</summary>
    public partial class VALLAL : Entitas
    {
        [Key]
        public string VAzon { get; set; }
        public string VNEV { get; set; }
        public string ADOSZAM { get; set; }
        public string VTIPUS { get; set; }
        public int AdofizetesModja { get; set; }

        public EntitasGyujtemeny<SZEMELY> SZEMELY => Gyujtemeny<SZEMELY>();
        public EntitasGyujtemeny<KTGHELY> KTGHELY => Gyujtemeny<KTGHELY>();
    }
}
