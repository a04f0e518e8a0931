using System;
using System.ComponentModel.DataAnnotations;
using Adatbazis;

namespace Ber
{
    /// <summary>An employment of a person.</summary>
    public partial class JOGVISZONY : Entitas
    {
        [Key]
        public int JOGAZON { get; set; }
        public int SZEMELYAZ { get; set; }
        public string FoglalkozasJellege { get; set; }
        public DateTime? BELEPES { get; set; }
        public DateTime? KILEPES { get; set; }
        public string BERFIZMOD { get; set; }
        public string UtalasKozlemeny { get; set; }

        public SZEMELY SZEMELY { get => Hivatkozas<SZEMELY>(); set => Hivatkozas(value); }
        public EntitasGyujtemeny<SZAMFEJT> SZAMFEJT => Gyujtemeny<SZAMFEJT>();
    }
}
