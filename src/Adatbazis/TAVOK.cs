using System.ComponentModel.DataAnnotations;
using Adatbazis;

namespace Ber
{
    /// <summary>A kind of absence (code list).</summary>
    public partial class TAVOK : Entitas
    {
        [Key]
        public string TAVOKAZ { get; set; }
        public string NEV { get; set; }
    }
}
