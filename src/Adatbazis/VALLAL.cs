/*
 * Describes an employer company: its identifiers, its seat address, a second address, and its
 * contact and payment data. The SZEMELY and KTGHELY collections are read through the Entitas
 * base's Gyujtemeny.
 */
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
        /// <summary>The owner's tax id, for a sole trader.</summary>
        public string ADOAZON { get; set; }
        public string IRSZAM { get; set; }
        public string HELYSEG { get; set; }
        public string UTCA { get; set; }
        public string KOZTER { get; set; }
        public string HAZSZAM { get; set; }
        public string EPULET { get; set; }
        public string LEPCSO { get; set; }
        public string EMELET { get; set; }
        public string AJTO { get; set; }
        public string TELEFON { get; set; }
        public string UGYINT { get; set; }
        /// <summary>
        /// VANLEVCIM is a nullable bool, so it has three states: true, false and unset. The
        /// L-prefixed fields below follow the seat address fields part by part.
        /// </summary>
        public bool? VANLEVCIM { get; set; }
        public string LIRSZAM { get; set; }
        public string LHELYSEG { get; set; }
        public string LUTCA { get; set; }
        public string LKOZTER { get; set; }
        public string LHAZSZAM { get; set; }
        public string LEPULET { get; set; }
        public string LLEPCSO { get; set; }
        public string LEMELET { get; set; }
        public string LAJTO { get; set; }
        /// <summary>The company's bank account, the payer account of the transfer files.</summary>
        public string BANKSZ { get; set; }
        public string AdofizetesModja { get; set; }

        /// <summary>
        /// These collection properties have no setter, so the property itself can never be
        /// replaced, only read.
        /// </summary>
        public EntitasGyujtemeny<SZEMELY> SZEMELY => Gyujtemeny<SZEMELY>();
        public EntitasGyujtemeny<KTGHELY> KTGHELY => Gyujtemeny<KTGHELY>();
        /// <summary>
        /// MAXTORA is nullable, so a company may have no value for it.
        /// </summary>
        public decimal? MAXTORA { get; set; }
        public string TBJ { get; set; }
    }
}
