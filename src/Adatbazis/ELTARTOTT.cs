using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Adatbazis;

namespace Ber
{
    /// <summary>A dependant of a person.</summary>
    public partial class ELTARTOTT : Entitas
    {
        [Key]
        public int ELTARTAZ { get; set; }
        public int SZEMELYAZ { get; set; }
        public string VNEV { get; set; }
        public string KNEV { get; set; }
        public string ADOAZON { get; set; }
        public DateTime? SZULIDO { get; set; }

        /// <summary>The dependant's code in the month on the employment jogazon ("" when none is recorded).</summary>
        public string ELTKODHonap(int honap, int jogazon)
        {
            return SZEMELY?.JOGVISZONY.FirstOrDefault(j => j.JOGAZON == jogazon)?.JOGEltartott
                .FirstOrDefault(e => e.Honap == honap && e.ELTARTAZ == ELTARTAZ)?.Tipus ?? "";
        }

        public SZEMELY SZEMELY { get => Hivatkozas<SZEMELY>(); set => Hivatkozas(value); }
    }
}
