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

        public int? KILEPOK { get; set; }
        public decimal? HAVIBER { get; set; }
        public decimal HETIMIDO { get; set; }
        public string FOGMOD { get; set; }
        public string BERFIZMOD { get; set; }
        public string MinimumJarulekAlapTagSzocho { get; set; }
        public string FEORSZAM { get; set; }
        public string FEORREGI { get; set; }
        public bool? ISKSZOVTAG { get; set; }
        public bool? EGYHAZISZEM { get; set; }
        public bool HallgatoiMunkaszerzodes { get; set; }
        public bool? NincsSzochoEsEgyeniJarulek { get; set; }
        public bool? FejlesztoFoglalkoztatas { get; set; }
        public bool? NyugdijasSzovetkezetTag { get; set; }
        public bool? MasikTagallambanBiztositott { get; set; }
        public bool? KULFDOLG { get; set; }
        public DateTime? KULFDOLGTOL { get; set; }
        public DateTime? KULFDOLGIG { get; set; }
        public bool? EKHOValasztasa { get; set; }
        public bool? EKHOHivatasosSportolo { get; set; }
        public decimal? NemEKHOSzerintAdozoOsszeg { get; set; }
        public bool? Alatt25PalyakezdoKedv { get; set; }
        public DateTime? Alatt25PalyakezdoKedvDatumtol { get; set; }
        public bool? TartosAllaskeresoKedv { get; set; }
        public DateTime? TartosAllaskeresoKedvDatumtol { get; set; }
        public bool? GyedetKovetoKedv { get; set; }
        public DateTime? GyedetKovetoKedvDatumtol { get; set; }
        public DateTime? GyedetKovetoKedvDatumig { get; set; }
        public bool? GyedetKoveto3GYKedv { get; set; }
        public DateTime? GyedetKoveto3GYKedvDatumtol { get; set; }
        public DateTime? GyedetKoveto3GYKedvDatumig { get; set; }
        public bool? SzabadValZonaKedv { get; set; }
        public DateTime? SzabadValZonaKedvDatumtol { get; set; }
        public bool? KutatokUtaniKedv { get; set; }
        public DateTime? KutatokUtaniKedvDatumtol { get; set; }
        public bool? DoktorjeloltUtaniKedv { get; set; }
        public DateTime? DoktorjeloltUtaniKedvDatumtol { get; set; }
        public bool? RESZMUNKKEDV { get; set; }
        public DateTime? RESZMUNKDATE { get; set; }
        public bool? FEOR9VEletkoerAlapjanTiltas { get; set; }

        public SZEMELY SZEMELY { get => Hivatkozas<SZEMELY>(); set => Hivatkozas(value); }
        public EntitasGyujtemeny<SZAMFEJT> SZAMFEJT => Gyujtemeny<SZAMFEJT>();
        public EntitasGyujtemeny<EMUNKAKOR> EMUNKAKOR => Gyujtemeny<EMUNKAKOR>();
    }
}
