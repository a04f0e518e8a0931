/*
 * Stores the Tipus for one employment, month and dependant. ELTARTOTT.ELTKODHonap returns the
 * Tipus of the first row matching Honap and ELTARTAZ, or "" when none matches.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Adatbazis;

namespace Ber
{
    /// <summary>A dependant's type code on an employment in one month.</summary>
    public partial class JOGEltartott : Entitas
    {
        [Key]
        public int Azon { get; set; }
        public int JOGAZON { get; set; }
        public int Honap { get; set; }
        public int ELTARTAZ { get; set; }
        public string Tipus { get; set; }
        public DateTime MODDATE { get; set; }
        public string MODNEV { get; set; }

        public JOGVISZONY JOGVISZONY { get => Hivatkozas<JOGVISZONY>(); set => Hivatkozas(value); }
    }
}
