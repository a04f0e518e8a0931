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
        public string VAzon { get; set; }
        public string TITULUS { get; set; }
        public string VEZNEV { get; set; }
        public string UTONEV { get; set; }
        public string ADOAZON { get; set; }
        public DateTime? SZULIDO { get; set; }
        public string LVEZNEV { get; set; }
        public string LUTONEV { get; set; }
        public string HELYSEG { get; set; }

        public VALLAL VALLAL { get => Hivatkozas<VALLAL>(); set => Hivatkozas(value); }
        public EntitasGyujtemeny<JOGVISZONY> JOGVISZONY => Gyujtemeny<JOGVISZONY>();
        public EntitasGyujtemeny<SzemelySZJAAdat> SzemelySZJAAdat => Gyujtemeny<SzemelySZJAAdat>();
    }
}
