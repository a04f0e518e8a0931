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
        public short? ALAPSZAB { get; set; }
        public decimal? SZABELEV { get; set; }
        public string BERFIZMOD { get; set; }
        public int? Magzat1Szam { get; set; }
        public DateTime? Magzat1Kezdet { get; set; }
        public DateTime? Magzat1Veg { get; set; }
        public int? Magzat2Szam { get; set; }
        public DateTime? Magzat2Kezdet { get; set; }
        public DateTime? Magzat2Veg { get; set; }
        public DateTime? EltartottKedvNyilatDatum { get; set; }
        public DateTime? EltartottKedvNyilatBekovDatum { get; set; }

        public SZEMELY SZEMELY { get => Hivatkozas<SZEMELY>(); set => Hivatkozas(value); }
        public EntitasGyujtemeny<MunkPJarulekNegyedevek> MunkPJarulekNegyedevek => Gyujtemeny<MunkPJarulekNegyedevek>();
        public EntitasGyujtemeny<EGBiztJarulekElozoEv> EGBiztJarulekElozoEv => Gyujtemeny<EGBiztJarulekElozoEv>();
        public EntitasGyujtemeny<TavolletAdatok> TavolletAdatok => Gyujtemeny<TavolletAdatok>();
        public EntitasGyujtemeny<JOGEltartott> JOGEltartott => Gyujtemeny<JOGEltartott>();
        public EntitasGyujtemeny<JOGEltartottKedvezmeny> JOGEltartottKedvezmeny => Gyujtemeny<JOGEltartottKedvezmeny>();
    }
}
