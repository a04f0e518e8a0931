using System.ComponentModel.DataAnnotations;
using Adatbazis;

namespace Ber
{
    /// <summary>A non-regular income line of a payroll.</summary>
    public partial class SZNEMREND : Entitas
    {
        [Key]
        public int SZNEMRAZON { get; set; }
        public int SZAMFAZON { get; set; }
        public string NEMRJELL { get; set; }
        public decimal OSSZEG { get; set; }
        public decimal? KeziOsszeg { get; set; }
        public bool SzocHoKoteles { get; set; }

        public SZAMFEJT SZAMFEJT { get => Hivatkozas<SZAMFEJT>(); set => Hivatkozas(value); }
    }
}
