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
        public int? KTGAZON { get; set; }
        public bool HozottJarulekAdatokIgazolasra { get; set; }
        public decimal? HozottElozoNyugdijJarulekAlap { get; set; }
        public decimal? HozottNyugdijJarulekKedv { get; set; }
        public decimal? HozottNyugdijJarulekLevont { get; set; }
        public decimal? HozottElozoEgbiztJarulekAlap { get; set; }
        public decimal? HozottTermEgbiztJarulekKedv { get; set; }
        public decimal? HozottTermEgbiztJarulekLevont { get; set; }
        public decimal? HozottPenzbEgbiztJarulekKedv { get; set; }
        public decimal? HozottPenzbEgbiztJarulekLevont { get; set; }
        public decimal? HozottMunkaPiaciJarLevont { get; set; }

        public SZEMELY SZEMELY { get => Hivatkozas<SZEMELY>(); set => Hivatkozas(value); }
        public KTGHELY KTGHELY1 { get => Hivatkozas<KTGHELY>(); set => Hivatkozas(value); }
        public EntitasGyujtemeny<SZAMFEJT> SZAMFEJT => Gyujtemeny<SZAMFEJT>();
    }
}
