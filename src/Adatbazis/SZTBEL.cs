/*
 * Holds one social-insurance benefit line of a payroll. It stores the amount and two liability
 * flags, and reaches its SZAMFEJT through SZAMFAZON and Hivatkozas.
 */
using System.ComponentModel.DataAnnotations;
using Adatbazis;

namespace Ber
{
    /// <summary>A social-insurance benefit line of a payroll.</summary>
    public partial class SZTBEL : Entitas
    {
        [Key]
        public int SZTBELAZON { get; set; }
        public int SZAMFAZON { get; set; }
        public decimal OSSZEG { get; set; }
        public bool SZJAKoteles { get; set; }
        public bool NyugdijJarulekKoteles { get; set; }

        public SZAMFEJT SZAMFEJT { get => Hivatkozas<SZAMFEJT>(); set => Hivatkozas(value); }
    }
}
