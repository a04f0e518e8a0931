using System.ComponentModel.DataAnnotations;
using Adatbazis;

namespace Ber
{
    /// <summary>A monthly payroll of an employment.</summary>
    public partial class SZAMFEJT : Entitas
    {
        [Key]
        public int SZAMFAZON { get; set; }
        public int JOGAZON { get; set; }
        public int IDOSZAK { get; set; }
        public bool? AKTUALIS { get; set; }
        public bool HOKOZI { get; set; }
        public string NevTitulus { get; set; }
        public string NevVezeteknev { get; set; }
        public string NevUtonev { get; set; }
        public int? KTGHELYAZ { get; set; }
        public decimal NyugdijJarulekAlap { get; set; }
        public decimal NugdijJarulekAlapFelszDij { get; set; }
        public decimal CsaladiKedvNyugdijjarOsszeg { get; set; }
        public decimal NyugdijjJarulekOsszeg { get; set; }
        public decimal NugdijJarulekOsszegFelszDij { get; set; }
        public decimal TermEgeszsegBiztJarulekAlap { get; set; }
        public decimal CsaladiKedvTermbenijarOsszeg { get; set; }
        public decimal TermEgeszsegBiztJarulekOsszeg { get; set; }
        public decimal CsaladiKedvPenzbenijarOsszeg { get; set; }
        public decimal PenzbeliEgeszsegBiztJarulekOsszeg { get; set; }
        public decimal MunkaeroPiaciJarulekOsszeg { get; set; }
        public decimal EHOSZ1MunkaltatoOsszevonando { get; set; }
        public decimal EHOSZ1SzakmunkasTanuloOsszeg { get; set; }
        public decimal EHOSZ1HallgatoiSzerzOsszeg { get; set; }
        public decimal EHO14MunkaltatoBerenKivuli { get; set; }
        public decimal EHOSZ1MunkaltatoNemBerenKivuli { get; set; }
        public decimal? EUSzolgaltatasiJarulekOsszeg { get; set; }
        public decimal? EUSzolgaltatasiJarulekKedvezmeny { get; set; }
        public decimal? EHOMunkavallalo14Alap { get; set; }
        public decimal EHOMunkavallaloOsszeg { get; set; }
        public decimal? KifizetedoOsszeg { get; set; }

        public JOGVISZONY JOGVISZONY { get => Hivatkozas<JOGVISZONY>(); set => Hivatkozas(value); }
        public KTGHELY KTGHELY { get => Hivatkozas<KTGHELY>(); set => Hivatkozas(value); }
        public EntitasGyujtemeny<SZLEVON> SZLEVON => Gyujtemeny<SZLEVON>();
        public EntitasGyujtemeny<SZNEMREND> SZNEMREND => Gyujtemeny<SZNEMREND>();
    }
}
