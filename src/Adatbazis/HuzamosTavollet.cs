/*
 * A long absence row, tied by JOGAZON to the employment whose HuzamosTavollet collection lists it;
 * both ends of DATUMTOL to DATUMIG are nullable, so either can stay open.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Adatbazis;

namespace Ber
{
    /// <summary>A long absence of an employment.</summary>
    public partial class HuzamosTavollet : Entitas
    {
        [Key]
        public int HUZTAVAZ { get; set; }
        public int JOGAZON { get; set; }
        public string TAVOKAZ { get; set; }
        public DateTime? DATUMTOL { get; set; }
        public DateTime? DATUMIG { get; set; }

        public JOGVISZONY JOGVISZONY { get => Hivatkozas<JOGVISZONY>(); set => Hivatkozas(value); }
    }
}
