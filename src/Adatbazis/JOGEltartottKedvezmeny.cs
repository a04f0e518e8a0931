/*
 * Month-level settings that override the employment's own. JOGVISZONY.EltartottKedvMegosztasModH
 * takes KedvMegosztasMod from the first row whose Honap matches, and uses the employment's
 * EltartottKedvMegosztasMod when no row matches or the value is null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Adatbazis;

namespace Ber
{
    /// <summary>An employment's family allowance settings of one month.</summary>
    public partial class JOGEltartottKedvezmeny : Entitas
    {
        [Key]
        public int Azon { get; set; }
        public int JOGAZON { get; set; }
        public int Honap { get; set; }
        public bool CsaladiKedvJarulekokbol { get; set; }
        public string KedvMegosztasMod { get; set; }
        public decimal KedvMegosztasErteke { get; set; }
        public DateTime MODDATE { get; set; }
        public string MODNEV { get; set; }

        public JOGVISZONY JOGVISZONY { get => Hivatkozas<JOGVISZONY>(); set => Hivatkozas(value); }
    }
}
