/*
 * One person of a company, tied to it by the VAzon string. It holds name, address, tax and pension
 * fields, plus collections of the person's employments, dependants, reminders and tax data rows.
 * DB.Jogviszonyok picks the current company's employments by reading VAzon through each
 * employment's SZEMELY reference. A person's VAzon therefore decides which company's lists show
 * their employments.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Adatbazis;

namespace Ber
{
    /// <summary>A person of a company.</summary>
    public partial class SZEMELY : Entitas
    {
        [Key]
        public int SZEMELYAZ { get; set; }
        /// <summary>
        /// DB.Jogviszonyok compares this with Globalis.AktualisVAzon, and DB.vallalat matches
        /// VALLAL by the same value.
        /// </summary>
        public string VAzon { get; set; }
        public string TITULUS { get; set; }
        public string VEZNEV { get; set; }
        public string UTONEV { get; set; }
        public string ADOAZON { get; set; }
        public DateTime? SZULIDO { get; set; }
        public string ELOZOVEZNEV { get; set; }
        public string ELOZOUTONEV { get; set; }
        public DateTime? NEVVALTDATUM { get; set; }
        public string ALLAMPOLG { get; set; }
        public bool? LEVVAN { get; set; }
        public string LEVIRSZAM { get; set; }
        public string LEVHELYSEG { get; set; }
        public string LEVKOZTNEV { get; set; }
        public string LEVKOZTER { get; set; }
        public string LEVHAZSZAM { get; set; }
        public string ISKVEGZ { get; set; }
        /// <summary>
        /// These fields start as "" (NYUGDKOD as "0"), so a new person holds these values and not
        /// null; the other strings start null.
        /// </summary>
        public string BANKSZ { get; set; } = "";
        public string TELEFON { get; set; } = "";
        public string EMAIL { get; set; } = "";
        public string NYUGDKOD { get; set; } = "0";
        public string NYUGTSZ { get; set; } = "";
        /// <summary>
        /// The pension period and a pause inside it are separate nullable dates; nothing here keeps
        /// the pause within the period.
        /// </summary>
        public DateTime? NyugdijasIdoszakKezdet { get; set; }
        public DateTime? NyugdijasIdoszakVeg { get; set; }
        public bool? NyugdijasIdoszakSzuneteltetes { get; set; }
        public DateTime? NyugdijasIdoszakSzunetKezdet { get; set; }
        public DateTime? NyugdijasIdoszakSzunetVeg { get; set; }
        public decimal? HozottEKHO { get; set; }
        public string LVEZNEV { get; set; }
        public string LUTONEV { get; set; }
        public string ANYJANEVE { get; set; }
        public string SZULHELY { get; set; }
        public string TAJ { get; set; }
        public string IRSZAM { get; set; }
        public string HELYSEG { get; set; }
        public string KOZTNEV { get; set; }
        public string KOZTER { get; set; }
        public string HAZSZAM { get; set; }
        public bool? NEME { get; set; }
        public string EPULET { get; set; } = "";
        public string LEPCSO { get; set; } = "";
        public string EMELET { get; set; } = "";
        public string AJTO { get; set; } = "";
        public string SzamlavezetoBankNeve { get; set; }
        public string HazasTTipus { get; set; }
        public string HazasTAdoazonosito { get; set; }
        public string HazasTVezeteknev { get; set; }
        public string HazasTUtonev { get; set; }

        public VALLAL VALLAL { get => Hivatkozas<VALLAL>(); set => Hivatkozas(value); }
        /// <summary>
        /// ELTARTOTT.ELTKODHonap searches this collection by JOGAZON to find a dependant's code for
        /// a month.
        /// </summary>
        public EntitasGyujtemeny<JOGVISZONY> JOGVISZONY => Gyujtemeny<JOGVISZONY>();
        /// <summary>
        /// Dependants whose SZEMELYAZ points to this person.
        /// </summary>
        public EntitasGyujtemeny<ELTARTOTT> ELTARTOTT => Gyujtemeny<ELTARTOTT>();
        public EntitasGyujtemeny<EMLEKEZ> EMLEKEZ => Gyujtemeny<EMLEKEZ>();
        public EntitasGyujtemeny<SZJAAdatlapAdat> SZJAAdatlapAdat => Gyujtemeny<SZJAAdatlapAdat>();
        public EntitasGyujtemeny<SzemelySZJAAdat> SzemelySZJAAdat => Gyujtemeny<SzemelySZJAAdat>();
    }
}
