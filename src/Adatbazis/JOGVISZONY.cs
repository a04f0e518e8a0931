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
        public string FEORREGI { get; set; } = "";
        public string MUNKATR { get; set; }
        public decimal HETIMIDO { get; set; }
        public string NAPKEZD { get; set; }
        public string NAPVEG { get; set; }
        public bool? ELTERO { get; set; }
        public int? KERETHO { get; set; }
        public DateTime? MunkKeretKezdete { get; set; }
        public bool BeosztasNelkOrakKezelese { get; set; }
        public string EVSZJAMOD { get; set; }
        public bool? JarSzemelyiKedv { get; set; }
        public bool? HozottEHO { get; set; }
        public int? EltartottakSzama { get; set; }
        public int? KedvezEltartottakSzama { get; set; }
        public string EltartottKedvMegosztasMod { get; set; } = "1";
        public decimal? EltartottKedvMegosztasErteke { get; set; }
        public bool CsaladiKedvJarulekokbol { get; set; }
        public bool JarHazasKedvezmeny { get; set; }
        public string MinimumJarulekAlap { get; set; }
        public bool? MASHOLTAG { get; set; }
        public string MASHOLNEV { get; set; }
        public string MASHOLASZ { get; set; }
        public bool? MASHOL36 { get; set; }
        public bool GYEDMelletiMunkavegzes { get; set; }
        public DateTime? GYEDMelletiMunkavegzesDatumTol { get; set; }
        public DateTime? GYEDMelletiMunkavegzesDatumIg { get; set; }
        public bool GYESMelletiMunkavegzes { get; set; }
        public DateTime? GYESMelletiMunkavegzesDatumTol { get; set; }
        public DateTime? GYESMelletiMunkavegzesDatumIg { get; set; }
        public string KTGELSZ { get; set; }
        public decimal? ONALLSZAZ { get; set; }
        public decimal? MunkakepessegCsokkenesSzazalek { get; set; }
        public bool? ISKSZOVTAG { get; set; }
        public bool? KULFDOLG { get; set; }
        public DateTime? KULFDOLGTOL { get; set; }
        public DateTime? KULFDOLGIG { get; set; }
        public bool? EGYHAZISZEM { get; set; }
        public bool? FejlesztoFoglalkoztatas { get; set; }
        public bool? NyugdijasSzovetkezetTag { get; set; }
        public bool? OSZTONDIJAS { get; set; }
        public bool HallgatoiMunkaszerzodes { get; set; }
        public bool? SzocSzovetkezetTagja { get; set; }
        public DateTime? SzocSzovetkezetTagjaDatumtol { get; set; }
        public bool? Alatt25PalyakezdoKedv { get; set; }
        public DateTime? Alatt25PalyakezdoKedvDatumtol { get; set; }
        public bool? TartosAllaskeresoKedv { get; set; }
        public DateTime? TartosAllaskeresoKedvDatumtol { get; set; }
        public bool? SzabadValZonaKedv { get; set; }
        public DateTime? SzabadValZonaKedvDatumtol { get; set; }
        public bool? KutatokUtaniKedv { get; set; }
        public DateTime? KutatokUtaniKedvDatumtol { get; set; }
        public bool? KOZCELUFOGL { get; set; }
        public bool? RESZMUNKKEDV { get; set; }
        public DateTime? RESZMUNKDATE { get; set; }
        public bool? DoktorjeloltUtaniKedv { get; set; }
        public DateTime? DoktorjeloltUtaniKedvDatumtol { get; set; }
        public bool? GyedetKovetoKedv { get; set; }
        public DateTime? GyedetKovetoKedvDatumtol { get; set; }
        public DateTime? GyedetKovetoKedvDatumig { get; set; }
        public bool? GyedetKoveto3GYKedv { get; set; }
        public DateTime? GyedetKoveto3GYKedvDatumtol { get; set; }
        public DateTime? GyedetKoveto3GYKedvDatumig { get; set; }
        public bool? REHAB { get; set; }
        public DateTime? REHABTOL { get; set; }
        public DateTime? REHABIG { get; set; }
        public bool? MegvaltozottMunkakepesseg { get; set; }
        public DateTime? MegvaltozottMunkakepessegDatumtol { get; set; }
        public DateTime? MegvaltozottMunkakepessegDatumig { get; set; }
        public bool? KARRIERHID { get; set; }
        public DateTime? KARRIERHIDTOL { get; set; }
        public DateTime? KARRIERHIDIG { get; set; }
        public short? ALAPSZAB { get; set; }
        public decimal? SZABELEV { get; set; }
        public short? SZABGYER { get; set; }
        public int? SzabadsagEgyebAranyositando { get; set; }
        public decimal? SZABTENYL { get; set; }
        public short? SZABEGY { get; set; }
        public string TavolletiDijSzamitasiMod { get; set; }
        public decimal? TAVDIJNAP { get; set; }

        public SZEMELY SZEMELY { get => Hivatkozas<SZEMELY>(); set => Hivatkozas(value); }
        public EntitasGyujtemeny<HuzamosTavollet> HuzamosTavollet => Gyujtemeny<HuzamosTavollet>();
        public EntitasGyujtemeny<JOGEJUT> JOGEJUT => Gyujtemeny<JOGEJUT>();
        public EntitasGyujtemeny<JOGPOTLEK> JOGPOTLEK => Gyujtemeny<JOGPOTLEK>();
        public EntitasGyujtemeny<JOGLEVON> JOGLEVON => Gyujtemeny<JOGLEVON>();
        public EntitasGyujtemeny<JOGTBELL> JOGTBELL => Gyujtemeny<JOGTBELL>();
    }
}
