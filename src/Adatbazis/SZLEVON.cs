/*
 * Holds one deduction line of a payroll. SZAMFAZON and LEVAZON are the keys of its SZAMFEJT and
 * Levonas, which are reached through the reference properties. The other fields carry the deducted
 * amounts, the payee's transfer data, the ordering value and the flags.
 */
using System.ComponentModel.DataAnnotations;
using Adatbazis;

namespace Ber
{
    /// <summary>A deduction line of a payroll.</summary>
    public partial class SZLEVON : Entitas
    {
        [Key]
        public int ID { get; set; }
        public int SZAMFAZON { get; set; }
        public int LEVAZON { get; set; }
        /// <summary>
        /// Both amounts are nullable, so unlike LEVFT they can be left unset.
        /// </summary>
        public decimal? TENYLEV { get; set; }
        public decimal? OsszesenLevonando { get; set; }
        public string KedvBankSzamlaszam { get; set; }
        public string Kedvezmenyezett { get; set; }
        public string KedvCim { get; set; }
        public string UtalasKozlemeny { get; set; }
        public string BirosagiHatarozat { get; set; }

        public int Sorrend { get; set; }
        public bool AdoalapotCsokkenti { get; set; }
        public bool NemKevesebbOregNyugdij { get; set; }
        public string BruttoNettoKifiz { get; set; }
        public string AdatlapSor { get; set; }
        public decimal LEVFT { get; set; }
        public bool BerelolegLevonasa { get; set; }
        /// <summary>
        /// Neither reference property stores anything itself. Get and set both go through
        /// Hivatkozas of the Entitas base.
        /// </summary>
        public SZAMFEJT SZAMFEJT { get => Hivatkozas<SZAMFEJT>(); set => Hivatkozas(value); }
        public Levonas Levonas { get => Hivatkozas<Levonas>(); set => Hivatkozas(value); }
    }
}
