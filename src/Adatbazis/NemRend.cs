using System.ComponentModel.DataAnnotations;
using Adatbazis;

namespace Ber
{
    /// <summary>A kind of non-regular income (code list).</summary>
    public partial class NemRend : Entitas
    {
        [Key]
        public int NEMRAZ { get; set; }
        public string NEMRNEV { get; set; }
    }
}
