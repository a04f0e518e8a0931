using System;
using System.ComponentModel.DataAnnotations;
using Adatbazis;

namespace Ber
{
    /// <summary>A payroll of one employment for one month, with copies of the employment settings the rules read.</summary>
    /// <summary>A monthly payroll of an employment.</summary>
    public partial class SZAMFEJT : Entitas
    {
        [Key]
        public int SZAMFAZON { get; set; }
        public int JOGAZON { get; set; }
        public int IDOSZAK { get; set; }
        public bool? AKTUALIS { get; set; }
        public bool HOKOZI { get; set; }
        public int? BerelolegLevonasAzonosito { get; set; }
        public decimal? KifizetedoOsszeg { get; set; }
        public decimal OnalloTevKoltseghanyad { get; set; }
        public int? KTGAZON { get; set; }

        public DateTime Belepes { get; set; }
        public DateTime? Kilepes { get; set; }
        public DateTime SzuletesiIdo { get; set; }
        public DateTime SzamfejtesKezdet { get; set; }
        public DateTime SzamfejtesVeg { get; set; }
        public string FOGMOD { get; set; }
        public string FOGJEL { get; set; }
        public decimal HaviBer { get; set; }
        public decimal HetiMunkaido { get; set; }
        public bool NyugdijasIdoszakSzuneteltetes { get; set; }
        public DateTime? NyugdijasIdoszakSzunetKezdet { get; set; }
        public DateTime? NyugdijasIdoszakSzunetVeg { get; set; }
        public string MinimumJarulekAlapTagSzocho { get; set; }
        public string SzakmTanJarulekFizMod { get; set; }
        public string FEORSzam { get; set; }
        public string FEORSzamRegi { get; set; }
        public bool IskolaszovetkezetiTag { get; set; }
        public bool HallgatoiMunkaszerzodes { get; set; }
        public bool EgyhaziSzemely { get; set; }
        public bool? NincsSzochoEsEgyeniJarulek { get; set; }
        public bool? FejlesztoFoglalkoztatas { get; set; }
        public bool? NyugdijasSzovetkezetTag { get; set; }
        public bool? MasikTagallambanBiztositott { get; set; }
        public bool KulfoldonDolgozik { get; set; }
        public DateTime? KulfoldonDolgozikKezdet { get; set; }
        public DateTime? KulfoldonDolgozikVeg { get; set; }
        public decimal? KulfoldonDolgozikAdokotelesOsszeg { get; set; }
        public bool EKHOSzerintAdozik { get; set; }
        public bool? EKHOHivatasosSportolo { get; set; }
        public decimal? EKHOFelsoHatara { get; set; }
        public decimal? NemEKHOSzerintAdozoOsszeg { get; set; }
        public decimal HozottEKHO { get; set; }
        public bool? EGTTag { get; set; }
        public bool Alatt25PalyakezdoKedv { get; set; }
        public bool TartosAllaskeresoKedv { get; set; }
        public bool GyedetKovetoKedv { get; set; }
        public bool GyedetKoveto3GYKedv { get; set; }
        public bool SzabadValZonaKedv { get; set; }
        public bool KutatokUtaniKedv { get; set; }
        public bool DoktorjeloltUtaniKedv { get; set; }
        public bool ReszmunkaidosKedv { get; set; }
        public bool RehabilitaciosKartyaKedv { get; set; }
        public bool KozfoglalkoztatasiKedv { get; set; }
        public bool KarrierHidKedv { get; set; }
        public bool FEOR9VEletkoerAlapjanTiltas { get; set; }
        public DateTime? Alatt25PalyakezdoKedvDatumtol { get; set; }
        public DateTime? TartosAllaskeresoKedvDatumtol { get; set; }
        public DateTime? GyedetKovetoKedvDatumtol { get; set; }
        public DateTime? GyedetKovetoKedvDatumig { get; set; }
        public DateTime? GyedetKoveto3GYKedvDatumtol { get; set; }
        public DateTime? GyedetKoveto3GYKedvDatumig { get; set; }
        public DateTime? SzabadValZonaKedvDatumtol { get; set; }
        public DateTime? KutatokUtaniKedvDatumtol { get; set; }
        public DateTime? DoktorjeloltUtaniKedvDatumtol { get; set; }
        public DateTime? ReszmunkaidosKedvDatumtol { get; set; }
        public DateTime? KarrierHidKedvDatumtol { get; set; }
        public DateTime? KarrierHidKedvDatumig { get; set; }
        public decimal? ElozolegIgenybeNemVettEltartottKedv { get; set; }
        public decimal? ElozolegIgenybeNemVettHazasKedv { get; set; }
        public bool FelhalmozottCsaladiEsHazasKedvIgenybeveszi { get; set; }
        public int KedvezmenyezettEltartottakSzama { get; set; }

        // Inputs of the form: automatic and manual values.
        public decimal LedolgozottOrakSzama { get; set; }
        public decimal? KeziLedolgozottOrakSzama { get; set; }
        public decimal LedolgozottNapokSzama { get; set; }
        public decimal? KeziLedolgozottNapokSzama { get; set; }
        public decimal AlapBer { get; set; }
        public decimal? KeziAlapBer { get; set; }
        public decimal BetegszabadsagKorrekcioPenz { get; set; }
        public int BetegszabadsagKorrekcioNap { get; set; }
        public decimal SzakmunkasTanuloAdomentesOsszegSZJA { get; set; }
        public bool SzakmunkasTanuloAdomentesOsszegSZJAKezi { get; set; }

        // Results of Szamol.
        public decimal OsszesBer { get; set; }
        public decimal BetegSzabEllatasDija { get; set; }
        public decimal NemRendszeresJovedelemDija { get; set; }
        public decimal NemRendszeresJovedelemDijaEgBiztJarKoteles { get; set; }
        public decimal NemRendszeresJovedelemDijaNyugdijJarKoteles { get; set; }
        public decimal EgyebJuttatasokDijaAdoAlap { get; set; }
        public decimal EgyebJuttatasokDijaAdoAlapEgyeniJarulekKoteles { get; set; }
        public decimal EgyebJuttatasokDijaKifizetendobenMegj { get; set; }
        public decimal LevonasokDijaAdoAlap { get; set; }
        public decimal EKHOsJovedelem { get; set; }
        public decimal EKHOEGTOsszeg { get; set; }
        public decimal EKHONyugdijasOssszeg { get; set; }
        public decimal EKHOSZJAMaganszemelyOszeg { get; set; }
        public decimal EKHONyugdijjarulekMaganszemelyOsszeg { get; set; }
        public decimal EKHOTermEgbiztJarulekMaganszemelyOsszeg { get; set; }
        public decimal EKHOMunkaadoOsszeg { get; set; }
        public decimal NyugdijJarulekAlap { get; set; }
        public decimal NyugdijjJarulekOsszeg { get; set; }
        public decimal TermEgeszsegBiztJarulekAlap { get; set; }
        public decimal TermEgeszsegBiztJarulekOsszeg { get; set; }
        public decimal PenzbeliEgeszsegBiztJarulekAlap { get; set; }
        public decimal PenzbeliEgeszsegBiztJarulekOsszeg { get; set; }
        public decimal MunkaeroPiaciJarulekOsszeg { get; set; }
        public decimal NugdijJarulekAlapFelszDij { get; set; }
        public decimal NugdijJarulekOsszegFelszDij { get; set; }
        public decimal? TBJ56AJarulekAlap { get; set; }
        public decimal? TBJ56AJarulekOsszeg { get; set; }
        public decimal CsaladiKedvNyugdijjarOsszeg { get; set; }
        public decimal CsaladiKedvTermbenijarOsszeg { get; set; }
        public decimal CsaladiKedvPenzbenijarOsszeg { get; set; }
        public decimal EHOSZ1MunkaltatoOsszevonando { get; set; }
        public decimal EHOSZ1SzakmunkasTanuloOsszeg { get; set; }
        public decimal EHOSZ1HallgatoiSzerzAlap { get; set; }
        public decimal EHOSZ1HallgatoiSzerzOsszeg { get; set; }
        public decimal SZJAMunkaltatoBerenKivuli { get; set; }
        public decimal EHO14MunkaltatoBerenKivuli { get; set; }
        public decimal SZJAMunkaltatoNemBerenKivuli { get; set; }
        public decimal EHOSZ1MunkaltatoNemBerenKivuli { get; set; }
        public decimal BerenKivuliEHOKulonbozet { get; set; }
        public decimal? HatarRekreaciosEHOKulonbozetOsszeg { get; set; }
        public decimal? EUSzolgaltatasiJarulekOsszeg { get; set; }
        public decimal? EUSzolgaltatasiJarulekKedvezmeny { get; set; }
        public decimal EHOMunkavallaloOsszeg { get; set; }
        public decimal? EHOMunkavallalo14Alap { get; set; }
        public decimal EgyszerusitettKozteher { get; set; }
        public decimal SzocHoAdoAlap { get; set; }
        public decimal SzocHoBruttoAdoalap { get; set; }
        public decimal SzocHoKedvezmeny { get; set; }
        public decimal SzocHoOsszeg { get; set; }
        public decimal? KIVAAlap { get; set; }
        public decimal? KIVAKedvezmeny { get; set; }
        public decimal? KIVAOsszeg { get; set; }
        public decimal? SzakkepzesiHozzajarulasAlap { get; set; }
        public decimal? SzakkepzesiHozzajarulasOsszeg { get; set; }
        public decimal SZJAAlap { get; set; }
        public decimal? KulfoldonDolgozikAdomentesOsszeg { get; set; }
        public decimal SZJAElolegKedvezmenyElott { get; set; }
        public decimal CsaladiKedvezmeny { get; set; }
        public decimal SZJAOsszeg { get; set; }
        public string ModositottAdatok { get; set; }

        // Allowances, written only when they apply.
        public decimal? KIVAKedvAlap { get; set; }
        public decimal? KIVAAlatt25PalyakezdoKedvOsszeg { get; set; }
        public decimal? KIVATartosAllaskereso3EvKedvOsszeg { get; set; }
        public decimal? KIVATartosAllaskereso1Ev2EvKedvOsszeg { get; set; }
        public decimal? KIVAGyedetKoveto3EvKedvOsszeg { get; set; }
        public decimal? KIVAGyedetKoveto1Ev2EvKedvOsszeg { get; set; }
        public decimal? KIVAGyedetKoveto3GY3EvKedvOsszeg { get; set; }
        public decimal? KIVAGyedetKoveto3GY2EvKedvOsszeg { get; set; }
        public decimal? KIVAAlatt25KedvOsszeg { get; set; }
        public decimal? KIVAFelett55KedvOsszeg { get; set; }
        public decimal? KIVASzakkepzNemIgenyloMunkKedvOsszeg_ { get; set; }
        public decimal? SzakkepzesiJarulekKedvAlap { get; set; }
        public decimal? SzakkepzesiSzabadValZonaKedvOsszeg { get; set; }
        public decimal? SzakkepzesiKutatokUtaniKedvOsszeg { get; set; }
        public decimal? MGazdasagbanFoglKedvOsszeg { get; set; }
        public decimal? SzakkepzNemIgenyloMunkKedvOsszeg { get; set; }
        public decimal? SzocHoAlatt25KedvOsszeg { get; set; }
        public decimal? SzocHoFelett55KedvOsszeg { get; set; }
        public decimal? Alatt25PalyakezdoKedvOsszeg { get; set; }
        public decimal? TartosAllaskeresoKedvOsszeg { get; set; }
        public decimal? GyedetKovetoKedvOsszeg { get; set; }
        public decimal? GyedetKoveto3GYKedvOsszeg { get; set; }
        public decimal? SzabadValZonaKedvOsszeg { get; set; }
        public decimal? KutatokUtaniKedvOsszeg { get; set; }
        public decimal? DoktorjeloltUtaniKedvOsszeg { get; set; }
        public decimal? ReszmunkaidosKedvOsszeg { get; set; }
        public decimal? RehabilitaciosKartyaKedvOsszeg { get; set; }
        public decimal? SzochoKedv_KozfoglalkoztatasiKedvOsszeg { get; set; }
        public decimal? KarrierHidKedvOsszeg { get; set; }
        public decimal? HonapbanLejaroRehabkartyaAranySzaz { get; set; }
        public decimal? MegvaltozottMunkakepessegKedvOsszeg { get; set; }
        public decimal? AllaskeresesiKedvOsszeg { get; set; }
        public decimal? SzochoKedv000SzazAlap { get; set; }
        public decimal? SzochoKedv110SzazAlap { get; set; }
        public decimal? SzochoKedv150SzazAlap { get; set; }
        public DateTime? SzochoKedvDatumtol { get; set; }
        public DateTime? SzochoKedvDatumig { get; set; }
        public bool? FEOR_OK { get; set; }
        public bool? SzakkepzettsegetNemIgenyloMunkakor { get; set; }
        public bool? Alatt25Felett55Kedv { get; set; }
        public decimal TeljesReszMunkValtasJarulekAranyElsoIdoszak { get; set; }

        public JOGVISZONY JOGVISZONY { get => Hivatkozas<JOGVISZONY>(); set => Hivatkozas(value); }
        public KTGHELY KTGHELY { get => Hivatkozas<KTGHELY>(); set => Hivatkozas(value); }
        public EntitasGyujtemeny<SZEJUT> SZEJUT => Gyujtemeny<SZEJUT>();
        public EntitasGyujtemeny<SZLEVON> SZLEVON => Gyujtemeny<SZLEVON>();
        public EntitasGyujtemeny<SZNEMREND> SZNEMREND => Gyujtemeny<SZNEMREND>();
        public EntitasGyujtemeny<SZTBEL> SZTBEL => Gyujtemeny<SZTBEL>();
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
