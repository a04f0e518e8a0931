/*
 * Holds one non-regular income of a payroll run. SZAMFAZON points to its SZAMFEJT and NEMRAZ to
 * its NemRend kind, both reached through Hivatkozas. OSSZEG always has a value, while KeziOsszeg
 * is nullable.
 */
using System.ComponentModel.DataAnnotations;
using Adatbazis;

namespace Ber
{
    /// <summary>A non-regular income of a payroll run.</summary>
    public partial class SZNEMREND : Entitas
    {
        [Key]
        public int SZNEMRAZ { get; set; }
        public int SZAMFAZON { get; set; }
        public int NEMRAZ { get; set; }
        public decimal OSSZEG { get; set; }
        public decimal? KeziOsszeg { get; set; }

        public string NEMRJELL { get; set; }
        public bool SzocHoKoteles { get; set; }
        public SZAMFEJT SZAMFEJT { get => Hivatkozas<SZAMFEJT>(); set => Hivatkozas(value); }
        public NemRend NemRend { get => Hivatkozas<NemRend>(); set => Hivatkozas(value); }
    }
}
