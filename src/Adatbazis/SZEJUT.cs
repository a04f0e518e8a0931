/*
 * One other-benefit line of a payroll. SZAMFAZON and the SZAMFEJT reference tie it to the payroll,
 * EGYEBAZ names the benefit kind, and copied attributes such as SzamitasiMod sit beside the
 * computed amounts, currency values and EKHO figures.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Adatbazis;

namespace Ber
{
    /// <summary>An other-benefit line of a payroll, with copies of its benefit type's attributes.</summary>
    public partial class SZEJUT : Entitas
    {
        [Key]
        public int ID { get; set; }
        public int SZAMFAZON { get; set; }
        /// <summary>
        /// Holds EGYEBJUT's key but has no reference property, so the benefit kind is found by
        /// matching EGYEBAZ.
        /// </summary>
        public int EGYEBAZ { get; set; }
        /// <summary>
        /// The only stored form of the code. OsszegSzamitasiMod reads and writes this field and,
        /// being NotMapped, is not stored itself.
        /// </summary>
        public string SzamitasiMod { get; set; }
        /// <summary>The same code as SzamitasiMod, under the name the KIVA allowance base uses.</summary>
        [NotMapped]
        public string OsszegSzamitasiMod { get => SzamitasiMod; set => SzamitasiMod = value; }
        public string TermeszetbeniTipus { get; set; }
        /// <summary>
        /// Each computed amount (OSSZEG, AdoAlap, BerenKivuliOsszeg) is non-nullable and has a
        /// nullable Kezi field right after it.
        /// </summary>
        public decimal OSSZEG { get; set; }
        public decimal? KeziOsszeg { get; set; }
        public decimal AdoAlap { get; set; }
        public decimal? KeziAdoAlap { get; set; }
        public decimal BerenKivuliOsszeg { get; set; }
        public decimal? KeziBerenKivuliOsszeg { get; set; }
        public decimal? GongyolitettBerenKivuliOsszeg { get; set; }
        public bool EgyeniJarulekKoteles { get; set; }
        public bool Rendszeres { get; set; }
        public bool KifizetendoOsszegben { get; set; }
        public bool SzocialisHozAdoKoteles { get; set; }
        public bool HaviBerenkivuli { get; set; }
        public decimal? BerenKivuliErthatFT { get; set; }
        public decimal? BerenKivuliErthatSzaz { get; set; }
        public decimal? LevonhatoEUR { get; set; }
        public decimal? LevonhatoFT { get; set; }
        public decimal? LevonhatoSzazalek { get; set; }
        /// <summary>
        /// ARFOLYAM, EURO and the Levonhato EUR, FT and Szazalek fields are nullable, so a line
        /// that does not use them leaves them null.
        /// </summary>
        public decimal? ARFOLYAM { get; set; }
        public decimal? EURO { get; set; }
        public decimal? NAP { get; set; }
        public decimal? EKHOsJovedelem { get; set; }
        public decimal? EKHOEGTOsszeg { get; set; }
        public decimal? EKHONyugdijasOssszeg { get; set; }
        public decimal? EKHOSZJAMaganszemelyOszeg { get; set; }
        public decimal? EKHONyugdijjarulekMaganszemelyOsszeg { get; set; }
        public decimal? EKHOTermEgbiztJarulekMaganszemelyOsszeg { get; set; }
        public decimal? EKHOMunkaadoOsszeg { get; set; }

        public SZAMFEJT SZAMFEJT { get => Hivatkozas<SZAMFEJT>(); set => Hivatkozas(value); }
    }
}
