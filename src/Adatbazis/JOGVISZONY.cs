/*
 * One employment of a person: scalar settings, flag and date pairs, amounts, and child collections
 * of monthly and history rows that point back by JOGAZON. DB finds the current company's
 * employments through SZEMELY.VAzon, and one payroll type's employments by passing
 * FoglalkozasJellege to Szamfejtes.TipusJellegbol. A monthly row can override an employment-wide
 * value: EltartottKedvMegosztasModH reads the month's JOGEltartottKedvezmeny row first and falls
 * back to the employment's own field.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.ComponentModel.DataAnnotations.Schema;
using Adatbazis;

namespace Ber
{
    /// <summary>An employment of a person.</summary>
    public partial class JOGVISZONY : Entitas
    {
        /// <summary>
        /// Key that child rows keep in their JOGAZON field. DB.AktualisSzamfejtesekJogviszony and
        /// ELTARTOTT.ELTKODHonap both select by it, so if it changed, existing payrolls and
        /// dependant codes would stop matching this employment.
        /// </summary>
        [Key]
        public int JOGAZON { get; set; }
        /// <summary>
        /// Person of the employment. DB.Jogviszonyok reads the company through the SZEMELY
        /// reference, and its payroll-type overload leaves out employments whose SZEMELY is null.
        /// </summary>
        public int SZEMELYAZ { get; set; }
        /// <summary>
        /// Szamfejtes.TipusJellegbol turns this into the payroll type, so editing it moves the
        /// employment from one DB.Jogviszonyok(tipus) result to another.
        /// </summary>
        public string FoglalkozasJellege { get; set; }
        public DateTime? BELEPES { get; set; }
        public DateTime? KILEPES { get; set; }
        /// <summary>
        /// Two parallel groups of a count, a start and an end. Each part is nullable on its own, so
        /// a group can be partly filled.
        /// </summary>
        public int? Magzat1Szam { get; set; }
        public DateTime? Magzat1Kezdet { get; set; }
        public DateTime? Magzat1Veg { get; set; }
        public int? Magzat2Szam { get; set; }
        public DateTime? Magzat2Kezdet { get; set; }
        public DateTime? Magzat2Veg { get; set; }
        public DateTime? EltartottKedvNyilatDatum { get; set; }
        public DateTime? EltartottKedvNyilatBekovDatum { get; set; }

        /// <summary>
        /// Quarter rows carry Ev and Negyed, and the next collection's rows carry Ho; nothing here
        /// keeps one row per quarter or per month.
        /// </summary>
        public EntitasGyujtemeny<MunkPJarulekNegyedevek> MunkPJarulekNegyedevek => Gyujtemeny<MunkPJarulekNegyedevek>();
        public EntitasGyujtemeny<EGBiztJarulekElozoEv> EGBiztJarulekElozoEv => Gyujtemeny<EGBiztJarulekElozoEv>();
        public EntitasGyujtemeny<TavolletAdatok> TavolletAdatok => Gyujtemeny<TavolletAdatok>();
        /// <summary>
        /// ELTARTOTT.ELTKODHonap takes the first row with the month and the dependant's ELTARTAZ,
        /// so a second row for the same pair is not read by it.
        /// </summary>
        public EntitasGyujtemeny<JOGEltartott> JOGEltartott => Gyujtemeny<JOGEltartott>();
        /// <summary>
        /// Rows read by EltartottKedvMegosztasModH; a row for a month takes precedence over
        /// EltartottKedvMegosztasMod.
        /// </summary>
        public EntitasGyujtemeny<JOGEltartottKedvezmeny> JOGEltartottKedvezmeny => Gyujtemeny<JOGEltartottKedvezmeny>();
        /// <summary>
        /// A plain bool, unlike the nullable amounts after it, so a new employment starts at false.
        /// </summary>
        public bool HozottJarulekAdatokIgazolasra { get; set; }
        /// <summary>
        /// Nullable, so an amount never entered stays null and is not 0.
        /// </summary>
        public decimal? HozottElozoNyugdijJarulekAlap { get; set; }
        public decimal? HozottNyugdijJarulekKedv { get; set; }
        public decimal? HozottNyugdijJarulekLevont { get; set; }
        public decimal? HozottElozoEgbiztJarulekAlap { get; set; }
        public decimal? HozottTermEgbiztJarulekKedv { get; set; }
        public decimal? HozottTermEgbiztJarulekLevont { get; set; }
        public decimal? HozottPenzbEgbiztJarulekKedv { get; set; }
        public decimal? HozottPenzbEgbiztJarulekLevont { get; set; }
        public decimal? HozottMunkaPiaciJarLevont { get; set; }
        public string FOGMOD { get; set; }
        public string MUNKATR { get; set; }
        public string MUNKAKOR { get; set; }
        public string NAPKEZD { get; set; }
        public string NAPVEG { get; set; }
        public string KIFNAP { get; set; }
        public string BERFORM { get; set; }
        public string BERFIZMOD { get; set; }
        public string UtalasKozlemeny { get; set; }
        public string EgyszKotelezoenFizBer { get; set; }
        public string OSTERMIG { get; set; }
        public string CSALGAZD { get; set; }
        public string REGSZAM { get; set; }
        public string MGADOSZ { get; set; }
        public string MEGJ { get; set; }
        public string MinimumJarulekAlap { get; set; }
        public string MinimumJarulekAlapTagSzocho { get; set; }
        public string ELLEVONMOD { get; set; }
        public string MASHOLASZ { get; set; }
        public string MASHOLNEV { get; set; }
        public string EVSZJAMOD { get; set; }
        public string SZAKMTEBE { get; set; }
        public string SzakmunkasTanuloKepzseiIdeje { get; set; }
        public string KTGELSZ { get; set; }
        /// <summary>
        /// EMUNKAKOR rows keep further FEORSZAM values, each with its own MEDDIG date, beside this
        /// one.
        /// </summary>
        public string FEORSZAM { get; set; }
        /// <summary>
        /// Starts as "" and not null, so a new employment already holds an empty string here.
        /// </summary>
        public string FEORREGI { get; set; } = "";
        public string JOGCIMAZON { get; set; }
        public string ALKMINAZON { get; set; }
        public string TavolletiDijSzamitasiMod { get; set; }
        public DateTime? UTMUNKNAP { get; set; }
        public DateTime? MunkKeretKezdete { get; set; }
        public DateTime? SzemelyiKedvKezdete { get; set; }
        public DateTime? SzemelyiKedvVege { get; set; }
        public DateTime? HazasKedvKezdete { get; set; }
        public DateTime? HazasKedvVege { get; set; }
        public DateTime? JOGCIMDAT { get; set; }
        /// <summary>
        /// Flags such as GYEDMelletiMunkavegzes are stored apart from their Tol/Ig date fields;
        /// nothing in this class keeps a flag and its dates consistent.
        /// </summary>
        public DateTime? GYEDMelletiMunkavegzesDatumTol { get; set; }
        public DateTime? GYEDMelletiMunkavegzesDatumIg { get; set; }
        public DateTime? GYESMelletiMunkavegzesDatumTol { get; set; }
        public DateTime? GYESMelletiMunkavegzesDatumIg { get; set; }
        public DateTime? REHABTOL { get; set; }
        public DateTime? REHABIG { get; set; }
        public DateTime? KULFDOLGTOL { get; set; }
        public DateTime? KULFDOLGIG { get; set; }
        public DateTime? RESZMUNKDATE { get; set; }
        public DateTime? Alatt25PalyakezdoKedvDatumtol { get; set; }
        public DateTime? TartosAllaskeresoKedvDatumtol { get; set; }
        public DateTime? GyedetKovetoKedvDatumtol { get; set; }
        public DateTime? GyedetKovetoKedvDatumig { get; set; }
        public DateTime? GyedetKoveto3GYKedvDatumtol { get; set; }
        public DateTime? GyedetKoveto3GYKedvDatumig { get; set; }
        public DateTime? SzabadValZonaKedvDatumtol { get; set; }
        public DateTime? KutatokUtaniKedvDatumtol { get; set; }
        public DateTime? DoktorjeloltUtaniKedvDatumtol { get; set; }
        public DateTime? MegvaltozottMunkakepessegDatumtol { get; set; }
        public DateTime? MegvaltozottMunkakepessegDatumig { get; set; }
        public DateTime? SzocSzovetkezetTagjaDatumtol { get; set; }
        public DateTime? KARRIERHIDTOL { get; set; }
        public DateTime? KARRIERHIDIG { get; set; }
        /// <summary>
        /// Nullable bools have three states (null, false, true). The plain bools from
        /// BeosztasNelkOrakKezelese on have only two and start false.
        /// </summary>
        public bool? ELTERO { get; set; }
        public bool? SZAKKEPZKOT { get; set; }
        public bool? OSTNEMH { get; set; }
        public bool? OSTMAGAS { get; set; }
        public bool? NincsSzochoEsEgyeniJarulek { get; set; }
        public bool? KozfoglMunkszunDijazas { get; set; }
        public bool? MASHOLTAG { get; set; }
        public bool? MASHOL36 { get; set; }
        public bool? MVISZONY { get; set; }
        public bool? BESZKOVET { get; set; }
        public bool? JarSzemelyiKedv { get; set; }
        public bool? HozottEHO { get; set; }
        public bool? EKHO36Oras { get; set; }
        public bool? EKHOHivatasosSportolo { get; set; }
        public bool? KATAValasztasa { get; set; }
        public bool? KIVAMagasabbAlap { get; set; }
        public bool? RendszeresJovedelem { get; set; }
        public bool? IALAPSZAB { get; set; }
        public bool? REHAB { get; set; }
        public bool? EKHOValasztasa { get; set; }
        public bool? KULFDOLG { get; set; }
        public bool? ISKSZOVTAG { get; set; }
        public bool? OSZTONDIJAS { get; set; }
        public bool? EGYHAZISZEM { get; set; }
        public bool? FejlesztoFoglalkoztatas { get; set; }
        public bool? NyugdijasSzovetkezetTag { get; set; }
        public bool? ALLASKERJAR { get; set; }
        public bool? RESZMUNKKEDV { get; set; }
        public bool? KOZCELUFOGL { get; set; }
        public bool? Alatt25PalyakezdoKedv { get; set; }
        public bool? FEOR9VEletkoerAlapjanTiltas { get; set; }
        public bool? TartosAllaskeresoKedv { get; set; }
        public bool? GyedetKovetoKedv { get; set; }
        public bool? GyedetKoveto3GYKedv { get; set; }
        public bool? SzabadValZonaKedv { get; set; }
        public bool? KutatokUtaniKedv { get; set; }
        public bool? DoktorjeloltUtaniKedv { get; set; }
        public bool? MegvaltozottMunkakepesseg { get; set; }
        public bool? KozutiArufuvarozo { get; set; }
        public bool? SzocSzovetkezetTagja { get; set; }
        public bool? KARRIERHID { get; set; }
        public bool? MasikTagallambanBiztositott { get; set; }
        public bool BeosztasNelkOrakKezelese { get; set; }
        public bool JarHazasKedvezmeny { get; set; }
        public bool EKHOsKozteherTeljesites { get; set; }
        public bool KATAMagasabbAdoValasztasa { get; set; }
        public bool GYEDMelletiMunkavegzes { get; set; }
        public bool GYESMelletiMunkavegzes { get; set; }
        public bool HallgatoiMunkaszerzodes { get; set; }
        /// <summary>
        /// Non-nullable hours, 0 on a new object. JOGMUNKAIDO rows hold earlier weekly hours, each
        /// valid until its Datumig.
        /// </summary>
        public decimal HETIMIDO { get; set; }
        public decimal HazasKedvMaxOsszeg { get; set; }
        public decimal? NemEKHOSzerintAdozoOsszeg { get; set; }
        public decimal? MunkakepessegCsokkenesSzazalek { get; set; }
        public decimal? SZABELEV { get; set; }
        public decimal? HAVIBER { get; set; }
        public decimal? ORABER { get; set; }
        public decimal? OSTHAVI { get; set; }
        public decimal? ONALLSZAZ { get; set; }
        public decimal? EVATBALAP { get; set; }
        public decimal? TAVDIJNAP { get; set; }
        public decimal? TAVDIJORA { get; set; }
        public decimal? ALLASKERFT { get; set; }
        public decimal? ALAPSZAB { get; set; }
        public decimal? SZABGYER { get; set; }
        public decimal? SZABEGY { get; set; }
        public int? OstermeloMagasJarNegyedev { get; set; }
        public int? KILEPOK { get; set; }
        public int? KERETHO { get; set; }
        public int? SzabadsagEgyebAranyositando { get; set; }
        /// <summary>
        /// Key of the cost centre behind the KTGHELY1 reference below. The reference has a
        /// different name because a class cannot hold two members called KTGHELY.
        /// </summary>
        public int? KTGHELY { get; set; }
        public int? EltartottakSzama { get; set; }
        public int? KedvezEltartottakSzama { get; set; }
        /// <summary>
        /// Employment-wide sharing mode, "1" on a new object; EltartottKedvMegosztasModH falls back
        /// to it.
        /// </summary>
        public string EltartottKedvMegosztasMod { get; set; } = "1";
        /// <summary>
        /// Employment-level counterparts of KedvMegosztasErteke and CsaladiKedvJarulekokbol in
        /// JOGEltartottKedvezmeny. Unlike the sharing mode, no method here prefers a month's row
        /// for these two.
        /// </summary>
        public decimal? EltartottKedvMegosztasErteke { get; set; }
        public bool CsaladiKedvJarulekokbol { get; set; }
        public decimal? SZABTENYL { get; set; }

        /// <summary>How the family allowance is shared in the month: the month's setting, else the employment's.</summary>
        public string EltartottKedvMegosztasModH(int ho)
        {
            // FirstOrDefault takes the first row for the month in collection order. The ??
            // operator falls back both when no row exists and when the row's KedvMegosztasMod is
            // null. Example: a row for month 3 holding "2" gives "2" for ho 3, while ho 4 with no
            // row gives this employment's value, "1" unless it was changed.
            return JOGEltartottKedvezmeny.FirstOrDefault(k => k.Honap == ho)?.KedvMegosztasMod ?? EltartottKedvMegosztasMod;
        }

        /// <summary>
        /// DB.Jogviszonyok reads VAzon through this reference to keep only the current company's
        /// employments.
        /// </summary>
        public SZEMELY SZEMELY { get => Hivatkozas<SZEMELY>(); set => Hivatkozas(value); }
        /// <summary>
        /// The attribute names the KTGHELY field as the key of this reference.
        /// </summary>
        [ForeignKey("KTGHELY")]
        public KTGHELY KTGHELY1 { get => Hivatkozas<KTGHELY>(); set => Hivatkozas(value); }
        /// <summary>
        /// Each collection below holds rows that keep JOGAZON and a JOGVISZONY reference back to
        /// this employment.
        /// </summary>
        public EntitasGyujtemeny<JOGPOTLEK> JOGPOTLEK => Gyujtemeny<JOGPOTLEK>();
        public EntitasGyujtemeny<JOGEJUT> JOGEJUT => Gyujtemeny<JOGEJUT>();
        /// <summary>
        /// DB.AktualisSzamfejtesekJogviszony does not go through this collection. It filters the
        /// context's SZAMFEJT set by JOGAZON, AKTUALIS, HOKOZI, the IDOSZAK range and the year.
        /// </summary>
        public EntitasGyujtemeny<SZAMFEJT> SZAMFEJT => Gyujtemeny<SZAMFEJT>();
        public EntitasGyujtemeny<JOGMUNKAIDO> JOGMUNKAIDO => Gyujtemeny<JOGMUNKAIDO>();
        public EntitasGyujtemeny<HuzamosTavollet> HuzamosTavollet => Gyujtemeny<HuzamosTavollet>();
        public EntitasGyujtemeny<JOGLEVON> JOGLEVON => Gyujtemeny<JOGLEVON>();
        public EntitasGyujtemeny<JOGTBELL> JOGTBELL => Gyujtemeny<JOGTBELL>();
        public EntitasGyujtemeny<EMUNKAKOR> EMUNKAKOR => Gyujtemeny<EMUNKAKOR>();
    }
}
