using System.ComponentModel.DataAnnotations;
using Adatbazis;

namespace Ber
{
    /// <summary>A kind of social security benefit (code list).</summary>
    public partial class TBELLATAS : Entitas
    {
        [Key]
        public int ELLAZON { get; set; }
        public string ELLNEV { get; set; }
    }
}
