/*
 * Sets a wage supplement kind of the POTLEK code list (POTAZON) for an employment (JOGAZON),
 * together with its POTMERT value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Adatbazis;

namespace Ber
{
    /// <summary>A wage supplement of an employment.</summary>
    public partial class JOGPOTLEK : Entitas
    {
        [Key]
        public int JOGPOTAZ { get; set; }
        public int JOGAZON { get; set; }
        public int POTAZON { get; set; }
        /// <summary>
        /// Non-nullable, so a new row holds 0 until it is set.
        /// </summary>
        public decimal POTMERT { get; set; }

        public DateTime? MODDATE { get; set; }
        public string MODNEV { get; set; }

        public JOGVISZONY JOGVISZONY { get => Hivatkozas<JOGVISZONY>(); set => Hivatkozas(value); }
        public POTLEK POTLEK { get => Hivatkozas<POTLEK>(); set => Hivatkozas(value); }
    }
}
