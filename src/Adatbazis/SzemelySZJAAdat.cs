/*
 * Keeps one person's tax-sheet data for the year, tied to a SZEMELY by SZEMELYAZ. It holds the K37
 * correction flag and amount, a declaration flag, and the K110 address.
 */
using System.ComponentModel.DataAnnotations;
using Adatbazis;

namespace Ber
{
    /// <summary>A person's tax-sheet data of the current year (K37, K110).</summary>
    public partial class SzemelySZJAAdat : Entitas
    {
        [Key]
        public int ID { get; set; }
        public int SZEMELYAZ { get; set; }
        public bool K37Helyesbit { get; set; }
        public decimal K37Osszeg { get; set; }
        public bool LakasKedvNyilatkozat { get; set; }
        /// <summary>
        /// Every part of the K110 address is kept as text, so postcodes and house numbers keep
        /// leading zeros and letters.
        /// </summary>
        public string K110Iranyitoszam { get; set; }
        public string K110Helyseg { get; set; }
        public string K110KozteruletNeve { get; set; }
        public string K110KozteruletJellege { get; set; }
        public string K110Hazszam { get; set; }
        public string K110Epulet { get; set; }
        public string K110Lepcsohaz { get; set; }
        public string K110Emelet { get; set; }
        public string K110Ajto { get; set; }

        public SZEMELY SZEMELY { get => Hivatkozas<SZEMELY>(); set => Hivatkozas(value); }
    }
}
