using System;

namespace Ber.ElozoEviDB
{
    
    #region Entitások
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DBForintBerElozoEvModel", Name="SzemelySZJAAdat")]
    public class SzemelySZJAAdat : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new SzemelySZJAAdat object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="sZEMELYAZ">Initial value of the SZEMELYAZ property.</param>
        /// <param name="munkaltatoiElszamolas">Initial value of the MunkaltatoiElszamolas property.</param>
        /// <param name="igazolasTipus">Initial value of the IgazolasTipus property.</param>
        /// <param name="jelleg">Initial value of the Jelleg property.</param>
        /// <param name="vanHozottAdat">Initial value of the VanHozottAdat property.</param>
        /// <param name="rendelkezoNyilatkozatokSzama">Initial value of the RendelkezoNyilatkozatokSzama property.</param>
        /// <param name="varoandos1MagazatSzam">Initial value of the Varoandos1MagazatSzam property.</param>
        /// <param name="varoandos2MagazatSzam">Initial value of the Varoandos2MagazatSzam property.</param>
        /// <param name="sorrendLakasHitel">Initial value of the SorrendLakasHitel property.</param>
        /// <param name="sorrendFogyatekos">Initial value of the SorrendFogyatekos property.</param>
        /// <param name="sorrendTandij">Initial value of the SorrendTandij property.</param>
        /// <param name="lakasKedvAlap">Initial value of the LakasKedvAlap property.</param>
        /// <param name="lakasKedvOsszeg">Initial value of the LakasKedvOsszeg property.</param>
        /// <param name="lakasKedvNyilatkozat">Initial value of the LakasKedvNyilatkozat property.</param>
        /// <param name="tandijKedv">Initial value of the TandijKedv property.</param>
        /// <param name="n08Levont02">Initial value of the N08Levont02 property.</param>
        /// <param name="n08Levont03">Initial value of the N08Levont03 property.</param>
        /// <param name="n08Levont04">Initial value of the N08Levont04 property.</param>
        /// <param name="n08Levont05">Initial value of the N08Levont05 property.</param>
        /// <param name="n08Levont06">Initial value of the N08Levont06 property.</param>
        /// <param name="n08Levont07">Initial value of the N08Levont07 property.</param>
        /// <param name="n08Levont08">Initial value of the N08Levont08 property.</param>
        /// <param name="n08Behajtando02">Initial value of the N08Behajtando02 property.</param>
        /// <param name="n08Behajtando03">Initial value of the N08Behajtando03 property.</param>
        /// <param name="n08Behajtando04">Initial value of the N08Behajtando04 property.</param>
        /// <param name="n08Behajtando05">Initial value of the N08Behajtando05 property.</param>
        /// <param name="n08Behajtando06">Initial value of the N08Behajtando06 property.</param>
        /// <param name="n08Behajtando07">Initial value of the N08Behajtando07 property.</param>
        /// <param name="n08Behajtando08">Initial value of the N08Behajtando08 property.</param>
        /// <param name="k37Helyesbit">Initial value of the K37Helyesbit property.</param>
        /// <param name="k71Helyesbit">Initial value of the K71Helyesbit property.</param>
        /// <param name="k91Helyesbit">Initial value of the K91Helyesbit property.</param>
        /// <param name="k37Osszeg">Initial value of the K37Osszeg property.</param>
        /// <param name="k71Nevertek1">Initial value of the K71Nevertek1 property.</param>
        /// <param name="k71Nevertek2">Initial value of the K71Nevertek2 property.</param>
        /// <param name="k71Nevertek3">Initial value of the K71Nevertek3 property.</param>
        /// <param name="k71Atalakit1">Initial value of the K71Atalakit1 property.</param>
        /// <param name="k71Atalakit2">Initial value of the K71Atalakit2 property.</param>
        /// <param name="k71Atalakit3">Initial value of the K71Atalakit3 property.</param>
        /// <param name="n08EvesAdo">Initial value of the N08EvesAdo property.</param>
        /// <param name="n08LevontAdoeloleg">Initial value of the N08LevontAdoeloleg property.</param>
        /// <param name="k91Jogviszony">Initial value of the K91Jogviszony property.</param>
        /// <param name="m29_onk_egbizt_befiz_20">Initial value of the M29_onk_egbizt_befiz_20 property.</param>
        /// <param name="m29_onk_egbizt_lekot_10">Initial value of the M29_onk_egbizt_lekot_10 property.</param>
        /// <param name="m29_onk_egbizt_prev_10">Initial value of the M29_onk_egbizt_prev_10 property.</param>
        /// <param name="m29_onk_osszevont_adoalap_osszeg">Initial value of the M29_onk_osszevont_adoalap_osszeg property.</param>
        /// <param name="m29_onk_befiz_20">Initial value of the M29_onk_befiz_20 property.</param>
        /// <param name="m29_nyugmegsz_kifizeztes">Initial value of the M29_nyugmegsz_kifizeztes property.</param>
        /// <param name="m29_nyugmegsz_osszevont_adoalap_osszeg">Initial value of the M29_nyugmegsz_osszevont_adoalap_osszeg property.</param>
        /// <param name="m29_nyugmegsz_nemTagja">Initial value of the M29_nyugmegsz_nemTagja property.</param>
        /// <param name="m29_onk_nemTagja">Initial value of the M29_onk_nemTagja property.</param>
        /// <param name="joszErvCsJarKedv">Initial value of the JoszErvCsJarKedv property.</param>
        /// <param name="ervKivantCsJarKedvOsszeg">Initial value of the ErvKivantCsJarKedvOsszeg property.</param>
        /// <param name="munkaltatoNemVallaja">Initial value of the MunkaltatoNemVallaja property.</param>
        /// <param name="m29_SzemelyiKedv">Initial value of the M29_SzemelyiKedv property.</param>
        /// <param name="m29_nyugszerz_befiz20">Initial value of the M29_nyugszerz_befiz20 property.</param>
        /// <param name="m29_nyugszerz_osszevont_adoalap">Initial value of the M29_nyugszerz_osszevont_adoalap property.</param>
        /// <param name="m29_mgost_Bevetel">Initial value of the M29_mgost_Bevetel property.</param>
        /// <param name="m29_mgost_koltseg">Initial value of the M29_mgost_koltseg property.</param>
        /// <param name="m29_mgost_tamogatasTerulet">Initial value of the M29_mgost_tamogatasTerulet property.</param>
        /// <param name="m29_mgost_tamogatasEgyeb">Initial value of the M29_mgost_tamogatasEgyeb property.</param>
        /// <param name="m29_mgost_jarulekalap">Initial value of the M29_mgost_jarulekalap property.</param>
        /// <param name="m29_mgost_15EHOAlap">Initial value of the M29_mgost_15EHOAlap property.</param>
        /// <param name="m29_mgost_15EHOBefiz">Initial value of the M29_mgost_15EHOBefiz property.</param>
        /// <param name="k91Hatar60N1">Initial value of the K91Hatar60N1 property.</param>
        /// <param name="k91Hatar125N1">Initial value of the K91Hatar125N1 property.</param>
        /// <param name="k91Hatar60N2">Initial value of the K91Hatar60N2 property.</param>
        /// <param name="k91Hatar125N2">Initial value of the K91Hatar125N2 property.</param>
        /// <param name="k91Hatar60N3">Initial value of the K91Hatar60N3 property.</param>
        /// <param name="k91Hatar125N3">Initial value of the K91Hatar125N3 property.</param>
        /// <param name="k91Hatar60N4">Initial value of the K91Hatar60N4 property.</param>
        /// <param name="k91Hatar125N4">Initial value of the K91Hatar125N4 property.</param>
        public static SzemelySZJAAdat CreateSzemelySZJAAdat(global::System.Int32 id, global::System.Int32 sZEMELYAZ, global::System.Boolean munkaltatoiElszamolas, global::System.String igazolasTipus, global::System.String jelleg, global::System.Boolean vanHozottAdat, global::System.Int32 rendelkezoNyilatkozatokSzama, global::System.Int32 varoandos1MagazatSzam, global::System.Int32 varoandos2MagazatSzam, global::System.Int32 sorrendLakasHitel, global::System.Int32 sorrendFogyatekos, global::System.Int32 sorrendTandij, global::System.Decimal lakasKedvAlap, global::System.Decimal lakasKedvOsszeg, global::System.Boolean lakasKedvNyilatkozat, global::System.Decimal tandijKedv, global::System.Decimal n08Levont02, global::System.Decimal n08Levont03, global::System.Decimal n08Levont04, global::System.Decimal n08Levont05, global::System.Decimal n08Levont06, global::System.Decimal n08Levont07, global::System.Decimal n08Levont08, global::System.Decimal n08Behajtando02, global::System.Decimal n08Behajtando03, global::System.Decimal n08Behajtando04, global::System.Decimal n08Behajtando05, global::System.Decimal n08Behajtando06, global::System.Decimal n08Behajtando07, global::System.Decimal n08Behajtando08, global::System.Boolean k37Helyesbit, global::System.Boolean k71Helyesbit, global::System.Boolean k91Helyesbit, global::System.Decimal k37Osszeg, global::System.Decimal k71Nevertek1, global::System.Decimal k71Nevertek2, global::System.Decimal k71Nevertek3, global::System.Boolean k71Atalakit1, global::System.Boolean k71Atalakit2, global::System.Boolean k71Atalakit3, global::System.Decimal n08EvesAdo, global::System.Decimal n08LevontAdoeloleg, global::System.String k91Jogviszony, global::System.Decimal m29_onk_egbizt_befiz_20, global::System.Decimal m29_onk_egbizt_lekot_10, global::System.Decimal m29_onk_egbizt_prev_10, global::System.Decimal m29_onk_osszevont_adoalap_osszeg, global::System.Decimal m29_onk_befiz_20, global::System.Decimal m29_nyugmegsz_kifizeztes, global::System.Decimal m29_nyugmegsz_osszevont_adoalap_osszeg, global::System.Boolean m29_nyugmegsz_nemTagja, global::System.Boolean m29_onk_nemTagja, global::System.Decimal joszErvCsJarKedv, global::System.Decimal ervKivantCsJarKedvOsszeg, global::System.Boolean munkaltatoNemVallaja, global::System.Decimal m29_SzemelyiKedv, global::System.Decimal m29_nyugszerz_befiz20, global::System.Decimal m29_nyugszerz_osszevont_adoalap, global::System.Decimal m29_mgost_Bevetel, global::System.Decimal m29_mgost_koltseg, global::System.Decimal m29_mgost_tamogatasTerulet, global::System.Decimal m29_mgost_tamogatasEgyeb, global::System.Decimal m29_mgost_jarulekalap, global::System.Decimal m29_mgost_15EHOAlap, global::System.Decimal m29_mgost_15EHOBefiz, global::System.Decimal k91Hatar60N1, global::System.Decimal k91Hatar125N1, global::System.Decimal k91Hatar60N2, global::System.Decimal k91Hatar125N2, global::System.Decimal k91Hatar60N3, global::System.Decimal k91Hatar125N3, global::System.Decimal k91Hatar60N4, global::System.Decimal k91Hatar125N4)
        {
            SzemelySZJAAdat SzemelySZJAAdat = new SzemelySZJAAdat();
            SzemelySZJAAdat.ID = id;
            SzemelySZJAAdat.SZEMELYAZ = sZEMELYAZ;
            SzemelySZJAAdat.MunkaltatoiElszamolas = munkaltatoiElszamolas;
            SzemelySZJAAdat.IgazolasTipus = igazolasTipus;
            SzemelySZJAAdat.Jelleg = jelleg;
            SzemelySZJAAdat.VanHozottAdat = vanHozottAdat;
            SzemelySZJAAdat.RendelkezoNyilatkozatokSzama = rendelkezoNyilatkozatokSzama;
            SzemelySZJAAdat.Varoandos1MagazatSzam = varoandos1MagazatSzam;
            SzemelySZJAAdat.Varoandos2MagazatSzam = varoandos2MagazatSzam;
            SzemelySZJAAdat.SorrendLakasHitel = sorrendLakasHitel;
            SzemelySZJAAdat.SorrendFogyatekos = sorrendFogyatekos;
            SzemelySZJAAdat.SorrendTandij = sorrendTandij;
            SzemelySZJAAdat.LakasKedvAlap = lakasKedvAlap;
            SzemelySZJAAdat.LakasKedvOsszeg = lakasKedvOsszeg;
            SzemelySZJAAdat.LakasKedvNyilatkozat = lakasKedvNyilatkozat;
            SzemelySZJAAdat.TandijKedv = tandijKedv;
            SzemelySZJAAdat.N08Levont02 = n08Levont02;
            SzemelySZJAAdat.N08Levont03 = n08Levont03;
            SzemelySZJAAdat.N08Levont04 = n08Levont04;
            SzemelySZJAAdat.N08Levont05 = n08Levont05;
            SzemelySZJAAdat.N08Levont06 = n08Levont06;
            SzemelySZJAAdat.N08Levont07 = n08Levont07;
            SzemelySZJAAdat.N08Levont08 = n08Levont08;
            SzemelySZJAAdat.N08Behajtando02 = n08Behajtando02;
            SzemelySZJAAdat.N08Behajtando03 = n08Behajtando03;
            SzemelySZJAAdat.N08Behajtando04 = n08Behajtando04;
            SzemelySZJAAdat.N08Behajtando05 = n08Behajtando05;
            SzemelySZJAAdat.N08Behajtando06 = n08Behajtando06;
            SzemelySZJAAdat.N08Behajtando07 = n08Behajtando07;
            SzemelySZJAAdat.N08Behajtando08 = n08Behajtando08;
            SzemelySZJAAdat.K37Helyesbit = k37Helyesbit;
            SzemelySZJAAdat.K71Helyesbit = k71Helyesbit;
            SzemelySZJAAdat.K91Helyesbit = k91Helyesbit;
            SzemelySZJAAdat.K37Osszeg = k37Osszeg;
            SzemelySZJAAdat.K71Nevertek1 = k71Nevertek1;
            SzemelySZJAAdat.K71Nevertek2 = k71Nevertek2;
            SzemelySZJAAdat.K71Nevertek3 = k71Nevertek3;
            SzemelySZJAAdat.K71Atalakit1 = k71Atalakit1;
            SzemelySZJAAdat.K71Atalakit2 = k71Atalakit2;
            SzemelySZJAAdat.K71Atalakit3 = k71Atalakit3;
            SzemelySZJAAdat.N08EvesAdo = n08EvesAdo;
            SzemelySZJAAdat.N08LevontAdoeloleg = n08LevontAdoeloleg;
            SzemelySZJAAdat.K91Jogviszony = k91Jogviszony;
            SzemelySZJAAdat.M29_onk_egbizt_befiz_20 = m29_onk_egbizt_befiz_20;
            SzemelySZJAAdat.M29_onk_egbizt_lekot_10 = m29_onk_egbizt_lekot_10;
            SzemelySZJAAdat.M29_onk_egbizt_prev_10 = m29_onk_egbizt_prev_10;
            SzemelySZJAAdat.M29_onk_osszevont_adoalap_osszeg = m29_onk_osszevont_adoalap_osszeg;
            SzemelySZJAAdat.M29_onk_befiz_20 = m29_onk_befiz_20;
            SzemelySZJAAdat.M29_nyugmegsz_kifizeztes = m29_nyugmegsz_kifizeztes;
            SzemelySZJAAdat.M29_nyugmegsz_osszevont_adoalap_osszeg = m29_nyugmegsz_osszevont_adoalap_osszeg;
            SzemelySZJAAdat.M29_nyugmegsz_nemTagja = m29_nyugmegsz_nemTagja;
            SzemelySZJAAdat.M29_onk_nemTagja = m29_onk_nemTagja;
            SzemelySZJAAdat.JoszErvCsJarKedv = joszErvCsJarKedv;
            SzemelySZJAAdat.ErvKivantCsJarKedvOsszeg = ervKivantCsJarKedvOsszeg;
            SzemelySZJAAdat.MunkaltatoNemVallaja = munkaltatoNemVallaja;
            SzemelySZJAAdat.M29_SzemelyiKedv = m29_SzemelyiKedv;
            SzemelySZJAAdat.M29_nyugszerz_befiz20 = m29_nyugszerz_befiz20;
            SzemelySZJAAdat.M29_nyugszerz_osszevont_adoalap = m29_nyugszerz_osszevont_adoalap;
            SzemelySZJAAdat.M29_mgost_Bevetel = m29_mgost_Bevetel;
            SzemelySZJAAdat.M29_mgost_koltseg = m29_mgost_koltseg;
            SzemelySZJAAdat.M29_mgost_tamogatasTerulet = m29_mgost_tamogatasTerulet;
            SzemelySZJAAdat.M29_mgost_tamogatasEgyeb = m29_mgost_tamogatasEgyeb;
            SzemelySZJAAdat.M29_mgost_jarulekalap = m29_mgost_jarulekalap;
            SzemelySZJAAdat.M29_mgost_15EHOAlap = m29_mgost_15EHOAlap;
            SzemelySZJAAdat.M29_mgost_15EHOBefiz = m29_mgost_15EHOBefiz;
            SzemelySZJAAdat.K91Hatar60N1 = k91Hatar60N1;
            SzemelySZJAAdat.K91Hatar125N1 = k91Hatar125N1;
            SzemelySZJAAdat.K91Hatar60N2 = k91Hatar60N2;
            SzemelySZJAAdat.K91Hatar125N2 = k91Hatar125N2;
            SzemelySZJAAdat.K91Hatar60N3 = k91Hatar60N3;
            SzemelySZJAAdat.K91Hatar125N3 = k91Hatar125N3;
            SzemelySZJAAdat.K91Hatar60N4 = k91Hatar60N4;
            SzemelySZJAAdat.K91Hatar125N4 = k91Hatar125N4;
            return SzemelySZJAAdat;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Int32 _ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 SZEMELYAZ
        {
            get
            {
                return _SZEMELYAZ;
            }
            set
            {
                ReportPropertyChanging("SZEMELYAZ");
                _SZEMELYAZ = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SZEMELYAZ");
            }
        }
        private global::System.Int32 _SZEMELYAZ;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean MunkaltatoiElszamolas
        {
            get
            {
                return _MunkaltatoiElszamolas;
            }
            set
            {
                ReportPropertyChanging("MunkaltatoiElszamolas");
                _MunkaltatoiElszamolas = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MunkaltatoiElszamolas");
            }
        }
        private global::System.Boolean _MunkaltatoiElszamolas;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String IgazolasTipus
        {
            get
            {
                return _IgazolasTipus;
            }
            set
            {
                ReportPropertyChanging("IgazolasTipus");
                _IgazolasTipus = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("IgazolasTipus");
            }
        }
        private global::System.String _IgazolasTipus;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Jelleg
        {
            get
            {
                return _Jelleg;
            }
            set
            {
                ReportPropertyChanging("Jelleg");
                _Jelleg = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Jelleg");
            }
        }
        private global::System.String _Jelleg;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean VanHozottAdat
        {
            get
            {
                return _VanHozottAdat;
            }
            set
            {
                ReportPropertyChanging("VanHozottAdat");
                _VanHozottAdat = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VanHozottAdat");
            }
        }
        private global::System.Boolean _VanHozottAdat;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 RendelkezoNyilatkozatokSzama
        {
            get
            {
                return _RendelkezoNyilatkozatokSzama;
            }
            set
            {
                ReportPropertyChanging("RendelkezoNyilatkozatokSzama");
                _RendelkezoNyilatkozatokSzama = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RendelkezoNyilatkozatokSzama");
            }
        }
        private global::System.Int32 _RendelkezoNyilatkozatokSzama;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> Varandos1TolDatum
        {
            get
            {
                return _Varandos1TolDatum;
            }
            set
            {
                ReportPropertyChanging("Varandos1TolDatum");
                _Varandos1TolDatum = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Varandos1TolDatum");
            }
        }
        private Nullable<global::System.DateTime> _Varandos1TolDatum;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> Varandos1IgDatum
        {
            get
            {
                return _Varandos1IgDatum;
            }
            set
            {
                ReportPropertyChanging("Varandos1IgDatum");
                _Varandos1IgDatum = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Varandos1IgDatum");
            }
        }
        private Nullable<global::System.DateTime> _Varandos1IgDatum;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> Varandos2TolDatum
        {
            get
            {
                return _Varandos2TolDatum;
            }
            set
            {
                ReportPropertyChanging("Varandos2TolDatum");
                _Varandos2TolDatum = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Varandos2TolDatum");
            }
        }
        private Nullable<global::System.DateTime> _Varandos2TolDatum;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> Varandos2IgDatum
        {
            get
            {
                return _Varandos2IgDatum;
            }
            set
            {
                ReportPropertyChanging("Varandos2IgDatum");
                _Varandos2IgDatum = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Varandos2IgDatum");
            }
        }
        private Nullable<global::System.DateTime> _Varandos2IgDatum;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Varoandos1MagazatSzam
        {
            get
            {
                return _Varoandos1MagazatSzam;
            }
            set
            {
                ReportPropertyChanging("Varoandos1MagazatSzam");
                _Varoandos1MagazatSzam = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Varoandos1MagazatSzam");
            }
        }
        private global::System.Int32 _Varoandos1MagazatSzam;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Varoandos2MagazatSzam
        {
            get
            {
                return _Varoandos2MagazatSzam;
            }
            set
            {
                ReportPropertyChanging("Varoandos2MagazatSzam");
                _Varoandos2MagazatSzam = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Varoandos2MagazatSzam");
            }
        }
        private global::System.Int32 _Varoandos2MagazatSzam;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CsKedvMegoszt1Adoazon
        {
            get
            {
                return _CsKedvMegoszt1Adoazon;
            }
            set
            {
                ReportPropertyChanging("CsKedvMegoszt1Adoazon");
                _CsKedvMegoszt1Adoazon = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CsKedvMegoszt1Adoazon");
            }
        }
        private global::System.String _CsKedvMegoszt1Adoazon;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CsKedvMegoszt2Adoazon
        {
            get
            {
                return _CsKedvMegoszt2Adoazon;
            }
            set
            {
                ReportPropertyChanging("CsKedvMegoszt2Adoazon");
                _CsKedvMegoszt2Adoazon = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CsKedvMegoszt2Adoazon");
            }
        }
        private global::System.String _CsKedvMegoszt2Adoazon;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CsKedvMegoszt1Nev
        {
            get
            {
                return _CsKedvMegoszt1Nev;
            }
            set
            {
                ReportPropertyChanging("CsKedvMegoszt1Nev");
                _CsKedvMegoszt1Nev = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CsKedvMegoszt1Nev");
            }
        }
        private global::System.String _CsKedvMegoszt1Nev;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CsKedvMegoszt2Nev
        {
            get
            {
                return _CsKedvMegoszt2Nev;
            }
            set
            {
                ReportPropertyChanging("CsKedvMegoszt2Nev");
                _CsKedvMegoszt2Nev = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CsKedvMegoszt2Nev");
            }
        }
        private global::System.String _CsKedvMegoszt2Nev;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 SorrendLakasHitel
        {
            get
            {
                return _SorrendLakasHitel;
            }
            set
            {
                ReportPropertyChanging("SorrendLakasHitel");
                _SorrendLakasHitel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SorrendLakasHitel");
            }
        }
        private global::System.Int32 _SorrendLakasHitel;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 SorrendFogyatekos
        {
            get
            {
                return _SorrendFogyatekos;
            }
            set
            {
                ReportPropertyChanging("SorrendFogyatekos");
                _SorrendFogyatekos = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SorrendFogyatekos");
            }
        }
        private global::System.Int32 _SorrendFogyatekos;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 SorrendTandij
        {
            get
            {
                return _SorrendTandij;
            }
            set
            {
                ReportPropertyChanging("SorrendTandij");
                _SorrendTandij = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SorrendTandij");
            }
        }
        private global::System.Int32 _SorrendTandij;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal LakasKedvAlap
        {
            get
            {
                return _LakasKedvAlap;
            }
            set
            {
                ReportPropertyChanging("LakasKedvAlap");
                _LakasKedvAlap = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LakasKedvAlap");
            }
        }
        private global::System.Decimal _LakasKedvAlap;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String LakasKedvMerteke
        {
            get
            {
                return _LakasKedvMerteke;
            }
            set
            {
                ReportPropertyChanging("LakasKedvMerteke");
                _LakasKedvMerteke = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LakasKedvMerteke");
            }
        }
        private global::System.String _LakasKedvMerteke;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal LakasKedvOsszeg
        {
            get
            {
                return _LakasKedvOsszeg;
            }
            set
            {
                ReportPropertyChanging("LakasKedvOsszeg");
                _LakasKedvOsszeg = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LakasKedvOsszeg");
            }
        }
        private global::System.Decimal _LakasKedvOsszeg;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean LakasKedvNyilatkozat
        {
            get
            {
                return _LakasKedvNyilatkozat;
            }
            set
            {
                ReportPropertyChanging("LakasKedvNyilatkozat");
                _LakasKedvNyilatkozat = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LakasKedvNyilatkozat");
            }
        }
        private global::System.Boolean _LakasKedvNyilatkozat;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String LakasKedvTelepules
        {
            get
            {
                return _LakasKedvTelepules;
            }
            set
            {
                ReportPropertyChanging("LakasKedvTelepules");
                _LakasKedvTelepules = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LakasKedvTelepules");
            }
        }
        private global::System.String _LakasKedvTelepules;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String LakasKedvHelyrajz
        {
            get
            {
                return _LakasKedvHelyrajz;
            }
            set
            {
                ReportPropertyChanging("LakasKedvHelyrajz");
                _LakasKedvHelyrajz = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LakasKedvHelyrajz");
            }
        }
        private global::System.String _LakasKedvHelyrajz;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String AdosTarst1Adoazon
        {
            get
            {
                return _AdosTarst1Adoazon;
            }
            set
            {
                ReportPropertyChanging("AdosTarst1Adoazon");
                _AdosTarst1Adoazon = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AdosTarst1Adoazon");
            }
        }
        private global::System.String _AdosTarst1Adoazon;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String AdosTarst2Adoazon
        {
            get
            {
                return _AdosTarst2Adoazon;
            }
            set
            {
                ReportPropertyChanging("AdosTarst2Adoazon");
                _AdosTarst2Adoazon = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AdosTarst2Adoazon");
            }
        }
        private global::System.String _AdosTarst2Adoazon;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String AdosTarst1Nev
        {
            get
            {
                return _AdosTarst1Nev;
            }
            set
            {
                ReportPropertyChanging("AdosTarst1Nev");
                _AdosTarst1Nev = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AdosTarst1Nev");
            }
        }
        private global::System.String _AdosTarst1Nev;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String AdosTarst2Nev
        {
            get
            {
                return _AdosTarst2Nev;
            }
            set
            {
                ReportPropertyChanging("AdosTarst2Nev");
                _AdosTarst2Nev = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AdosTarst2Nev");
            }
        }
        private global::System.String _AdosTarst2Nev;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal TandijKedv
        {
            get
            {
                return _TandijKedv;
            }
            set
            {
                ReportPropertyChanging("TandijKedv");
                _TandijKedv = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TandijKedv");
            }
        }
        private global::System.Decimal _TandijKedv;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> AdomegallapitasHonapja
        {
            get
            {
                return _AdomegallapitasHonapja;
            }
            set
            {
                ReportPropertyChanging("AdomegallapitasHonapja");
                _AdomegallapitasHonapja = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AdomegallapitasHonapja");
            }
        }
        private Nullable<global::System.Int32> _AdomegallapitasHonapja;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal N08Levont02
        {
            get
            {
                return _N08Levont02;
            }
            set
            {
                ReportPropertyChanging("N08Levont02");
                _N08Levont02 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("N08Levont02");
            }
        }
        private global::System.Decimal _N08Levont02;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal N08Levont03
        {
            get
            {
                return _N08Levont03;
            }
            set
            {
                ReportPropertyChanging("N08Levont03");
                _N08Levont03 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("N08Levont03");
            }
        }
        private global::System.Decimal _N08Levont03;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal N08Levont04
        {
            get
            {
                return _N08Levont04;
            }
            set
            {
                ReportPropertyChanging("N08Levont04");
                _N08Levont04 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("N08Levont04");
            }
        }
        private global::System.Decimal _N08Levont04;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal N08Levont05
        {
            get
            {
                return _N08Levont05;
            }
            set
            {
                ReportPropertyChanging("N08Levont05");
                _N08Levont05 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("N08Levont05");
            }
        }
        private global::System.Decimal _N08Levont05;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal N08Levont06
        {
            get
            {
                return _N08Levont06;
            }
            set
            {
                ReportPropertyChanging("N08Levont06");
                _N08Levont06 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("N08Levont06");
            }
        }
        private global::System.Decimal _N08Levont06;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal N08Levont07
        {
            get
            {
                return _N08Levont07;
            }
            set
            {
                ReportPropertyChanging("N08Levont07");
                _N08Levont07 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("N08Levont07");
            }
        }
        private global::System.Decimal _N08Levont07;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal N08Levont08
        {
            get
            {
                return _N08Levont08;
            }
            set
            {
                ReportPropertyChanging("N08Levont08");
                _N08Levont08 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("N08Levont08");
            }
        }
        private global::System.Decimal _N08Levont08;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal N08Behajtando02
        {
            get
            {
                return _N08Behajtando02;
            }
            set
            {
                ReportPropertyChanging("N08Behajtando02");
                _N08Behajtando02 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("N08Behajtando02");
            }
        }
        private global::System.Decimal _N08Behajtando02;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal N08Behajtando03
        {
            get
            {
                return _N08Behajtando03;
            }
            set
            {
                ReportPropertyChanging("N08Behajtando03");
                _N08Behajtando03 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("N08Behajtando03");
            }
        }
        private global::System.Decimal _N08Behajtando03;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal N08Behajtando04
        {
            get
            {
                return _N08Behajtando04;
            }
            set
            {
                ReportPropertyChanging("N08Behajtando04");
                _N08Behajtando04 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("N08Behajtando04");
            }
        }
        private global::System.Decimal _N08Behajtando04;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal N08Behajtando05
        {
            get
            {
                return _N08Behajtando05;
            }
            set
            {
                ReportPropertyChanging("N08Behajtando05");
                _N08Behajtando05 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("N08Behajtando05");
            }
        }
        private global::System.Decimal _N08Behajtando05;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal N08Behajtando06
        {
            get
            {
                return _N08Behajtando06;
            }
            set
            {
                ReportPropertyChanging("N08Behajtando06");
                _N08Behajtando06 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("N08Behajtando06");
            }
        }
        private global::System.Decimal _N08Behajtando06;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal N08Behajtando07
        {
            get
            {
                return _N08Behajtando07;
            }
            set
            {
                ReportPropertyChanging("N08Behajtando07");
                _N08Behajtando07 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("N08Behajtando07");
            }
        }
        private global::System.Decimal _N08Behajtando07;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal N08Behajtando08
        {
            get
            {
                return _N08Behajtando08;
            }
            set
            {
                ReportPropertyChanging("N08Behajtando08");
                _N08Behajtando08 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("N08Behajtando08");
            }
        }
        private global::System.Decimal _N08Behajtando08;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean K37Helyesbit
        {
            get
            {
                return _K37Helyesbit;
            }
            set
            {
                ReportPropertyChanging("K37Helyesbit");
                _K37Helyesbit = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("K37Helyesbit");
            }
        }
        private global::System.Boolean _K37Helyesbit;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean K71Helyesbit
        {
            get
            {
                return _K71Helyesbit;
            }
            set
            {
                ReportPropertyChanging("K71Helyesbit");
                _K71Helyesbit = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("K71Helyesbit");
            }
        }
        private global::System.Boolean _K71Helyesbit;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean K91Helyesbit
        {
            get
            {
                return _K91Helyesbit;
            }
            set
            {
                ReportPropertyChanging("K91Helyesbit");
                _K91Helyesbit = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("K91Helyesbit");
            }
        }
        private global::System.Boolean _K91Helyesbit;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal K37Osszeg
        {
            get
            {
                return _K37Osszeg;
            }
            set
            {
                ReportPropertyChanging("K37Osszeg");
                _K37Osszeg = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("K37Osszeg");
            }
        }
        private global::System.Decimal _K37Osszeg;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String K71Kod1
        {
            get
            {
                return _K71Kod1;
            }
            set
            {
                ReportPropertyChanging("K71Kod1");
                _K71Kod1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("K71Kod1");
            }
        }
        private global::System.String _K71Kod1;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String K71Kod2
        {
            get
            {
                return _K71Kod2;
            }
            set
            {
                ReportPropertyChanging("K71Kod2");
                _K71Kod2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("K71Kod2");
            }
        }
        private global::System.String _K71Kod2;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String K71Kod3
        {
            get
            {
                return _K71Kod3;
            }
            set
            {
                ReportPropertyChanging("K71Kod3");
                _K71Kod3 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("K71Kod3");
            }
        }
        private global::System.String _K71Kod3;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String K71Nev1
        {
            get
            {
                return _K71Nev1;
            }
            set
            {
                ReportPropertyChanging("K71Nev1");
                _K71Nev1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("K71Nev1");
            }
        }
        private global::System.String _K71Nev1;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String K71Nev2
        {
            get
            {
                return _K71Nev2;
            }
            set
            {
                ReportPropertyChanging("K71Nev2");
                _K71Nev2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("K71Nev2");
            }
        }
        private global::System.String _K71Nev2;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String K71Nev3
        {
            get
            {
                return _K71Nev3;
            }
            set
            {
                ReportPropertyChanging("K71Nev3");
                _K71Nev3 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("K71Nev3");
            }
        }
        private global::System.String _K71Nev3;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal K71Nevertek1
        {
            get
            {
                return _K71Nevertek1;
            }
            set
            {
                ReportPropertyChanging("K71Nevertek1");
                _K71Nevertek1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("K71Nevertek1");
            }
        }
        private global::System.Decimal _K71Nevertek1;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal K71Nevertek2
        {
            get
            {
                return _K71Nevertek2;
            }
            set
            {
                ReportPropertyChanging("K71Nevertek2");
                _K71Nevertek2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("K71Nevertek2");
            }
        }
        private global::System.Decimal _K71Nevertek2;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal K71Nevertek3
        {
            get
            {
                return _K71Nevertek3;
            }
            set
            {
                ReportPropertyChanging("K71Nevertek3");
                _K71Nevertek3 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("K71Nevertek3");
            }
        }
        private global::System.Decimal _K71Nevertek3;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String K71Kovetoen1
        {
            get
            {
                return _K71Kovetoen1;
            }
            set
            {
                ReportPropertyChanging("K71Kovetoen1");
                _K71Kovetoen1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("K71Kovetoen1");
            }
        }
        private global::System.String _K71Kovetoen1;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String K71Kovetoen2
        {
            get
            {
                return _K71Kovetoen2;
            }
            set
            {
                ReportPropertyChanging("K71Kovetoen2");
                _K71Kovetoen2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("K71Kovetoen2");
            }
        }
        private global::System.String _K71Kovetoen2;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String K71Kovetoen3
        {
            get
            {
                return _K71Kovetoen3;
            }
            set
            {
                ReportPropertyChanging("K71Kovetoen3");
                _K71Kovetoen3 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("K71Kovetoen3");
            }
        }
        private global::System.String _K71Kovetoen3;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean K71Atalakit1
        {
            get
            {
                return _K71Atalakit1;
            }
            set
            {
                ReportPropertyChanging("K71Atalakit1");
                _K71Atalakit1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("K71Atalakit1");
            }
        }
        private global::System.Boolean _K71Atalakit1;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean K71Atalakit2
        {
            get
            {
                return _K71Atalakit2;
            }
            set
            {
                ReportPropertyChanging("K71Atalakit2");
                _K71Atalakit2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("K71Atalakit2");
            }
        }
        private global::System.Boolean _K71Atalakit2;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean K71Atalakit3
        {
            get
            {
                return _K71Atalakit3;
            }
            set
            {
                ReportPropertyChanging("K71Atalakit3");
                _K71Atalakit3 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("K71Atalakit3");
            }
        }
        private global::System.Boolean _K71Atalakit3;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal N08EvesAdo
        {
            get
            {
                return _N08EvesAdo;
            }
            set
            {
                ReportPropertyChanging("N08EvesAdo");
                _N08EvesAdo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("N08EvesAdo");
            }
        }
        private global::System.Decimal _N08EvesAdo;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal N08LevontAdoeloleg
        {
            get
            {
                return _N08LevontAdoeloleg;
            }
            set
            {
                ReportPropertyChanging("N08LevontAdoeloleg");
                _N08LevontAdoeloleg = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("N08LevontAdoeloleg");
            }
        }
        private global::System.Decimal _N08LevontAdoeloleg;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String K91Jogviszony
        {
            get
            {
                return _K91Jogviszony;
            }
            set
            {
                ReportPropertyChanging("K91Jogviszony");
                _K91Jogviszony = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("K91Jogviszony");
            }
        }
        private global::System.String _K91Jogviszony;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal M29_onk_egbizt_befiz_20
        {
            get
            {
                return _M29_onk_egbizt_befiz_20;
            }
            set
            {
                ReportPropertyChanging("M29_onk_egbizt_befiz_20");
                _M29_onk_egbizt_befiz_20 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("M29_onk_egbizt_befiz_20");
            }
        }
        private global::System.Decimal _M29_onk_egbizt_befiz_20;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal M29_onk_egbizt_lekot_10
        {
            get
            {
                return _M29_onk_egbizt_lekot_10;
            }
            set
            {
                ReportPropertyChanging("M29_onk_egbizt_lekot_10");
                _M29_onk_egbizt_lekot_10 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("M29_onk_egbizt_lekot_10");
            }
        }
        private global::System.Decimal _M29_onk_egbizt_lekot_10;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal M29_onk_egbizt_prev_10
        {
            get
            {
                return _M29_onk_egbizt_prev_10;
            }
            set
            {
                ReportPropertyChanging("M29_onk_egbizt_prev_10");
                _M29_onk_egbizt_prev_10 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("M29_onk_egbizt_prev_10");
            }
        }
        private global::System.Decimal _M29_onk_egbizt_prev_10;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal M29_onk_osszevont_adoalap_osszeg
        {
            get
            {
                return _M29_onk_osszevont_adoalap_osszeg;
            }
            set
            {
                ReportPropertyChanging("M29_onk_osszevont_adoalap_osszeg");
                _M29_onk_osszevont_adoalap_osszeg = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("M29_onk_osszevont_adoalap_osszeg");
            }
        }
        private global::System.Decimal _M29_onk_osszevont_adoalap_osszeg;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal M29_onk_befiz_20
        {
            get
            {
                return _M29_onk_befiz_20;
            }
            set
            {
                ReportPropertyChanging("M29_onk_befiz_20");
                _M29_onk_befiz_20 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("M29_onk_befiz_20");
            }
        }
        private global::System.Decimal _M29_onk_befiz_20;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String M29_onk_penzterNeve
        {
            get
            {
                return _M29_onk_penzterNeve;
            }
            set
            {
                ReportPropertyChanging("M29_onk_penzterNeve");
                _M29_onk_penzterNeve = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("M29_onk_penzterNeve");
            }
        }
        private global::System.String _M29_onk_penzterNeve;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String M29_onk_penztarAdoszam
        {
            get
            {
                return _M29_onk_penztarAdoszam;
            }
            set
            {
                ReportPropertyChanging("M29_onk_penztarAdoszam");
                _M29_onk_penztarAdoszam = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("M29_onk_penztarAdoszam");
            }
        }
        private global::System.String _M29_onk_penztarAdoszam;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String M29_onk_penztarSzmalaszam
        {
            get
            {
                return _M29_onk_penztarSzmalaszam;
            }
            set
            {
                ReportPropertyChanging("M29_onk_penztarSzmalaszam");
                _M29_onk_penztarSzmalaszam = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("M29_onk_penztarSzmalaszam");
            }
        }
        private global::System.String _M29_onk_penztarSzmalaszam;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal M29_nyugmegsz_kifizeztes
        {
            get
            {
                return _M29_nyugmegsz_kifizeztes;
            }
            set
            {
                ReportPropertyChanging("M29_nyugmegsz_kifizeztes");
                _M29_nyugmegsz_kifizeztes = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("M29_nyugmegsz_kifizeztes");
            }
        }
        private global::System.Decimal _M29_nyugmegsz_kifizeztes;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal M29_nyugmegsz_osszevont_adoalap_osszeg
        {
            get
            {
                return _M29_nyugmegsz_osszevont_adoalap_osszeg;
            }
            set
            {
                ReportPropertyChanging("M29_nyugmegsz_osszevont_adoalap_osszeg");
                _M29_nyugmegsz_osszevont_adoalap_osszeg = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("M29_nyugmegsz_osszevont_adoalap_osszeg");
            }
        }
        private global::System.Decimal _M29_nyugmegsz_osszevont_adoalap_osszeg;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String M29_nyugmegsz_PenzterNeve
        {
            get
            {
                return _M29_nyugmegsz_PenzterNeve;
            }
            set
            {
                ReportPropertyChanging("M29_nyugmegsz_PenzterNeve");
                _M29_nyugmegsz_PenzterNeve = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("M29_nyugmegsz_PenzterNeve");
            }
        }
        private global::System.String _M29_nyugmegsz_PenzterNeve;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String M29_nyugmegsz_PenztarAdoszam
        {
            get
            {
                return _M29_nyugmegsz_PenztarAdoszam;
            }
            set
            {
                ReportPropertyChanging("M29_nyugmegsz_PenztarAdoszam");
                _M29_nyugmegsz_PenztarAdoszam = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("M29_nyugmegsz_PenztarAdoszam");
            }
        }
        private global::System.String _M29_nyugmegsz_PenztarAdoszam;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String M29_nyugmegsz_PenztarSzmalaszam
        {
            get
            {
                return _M29_nyugmegsz_PenztarSzmalaszam;
            }
            set
            {
                ReportPropertyChanging("M29_nyugmegsz_PenztarSzmalaszam");
                _M29_nyugmegsz_PenztarSzmalaszam = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("M29_nyugmegsz_PenztarSzmalaszam");
            }
        }
        private global::System.String _M29_nyugmegsz_PenztarSzmalaszam;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean M29_nyugmegsz_nemTagja
        {
            get
            {
                return _M29_nyugmegsz_nemTagja;
            }
            set
            {
                ReportPropertyChanging("M29_nyugmegsz_nemTagja");
                _M29_nyugmegsz_nemTagja = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("M29_nyugmegsz_nemTagja");
            }
        }
        private global::System.Boolean _M29_nyugmegsz_nemTagja;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean M29_onk_nemTagja
        {
            get
            {
                return _M29_onk_nemTagja;
            }
            set
            {
                ReportPropertyChanging("M29_onk_nemTagja");
                _M29_onk_nemTagja = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("M29_onk_nemTagja");
            }
        }
        private global::System.Boolean _M29_onk_nemTagja;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> CsKedvMegoszt1Koz
        {
            get
            {
                return _CsKedvMegoszt1Koz;
            }
            set
            {
                ReportPropertyChanging("CsKedvMegoszt1Koz");
                _CsKedvMegoszt1Koz = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CsKedvMegoszt1Koz");
            }
        }
        private Nullable<global::System.Boolean> _CsKedvMegoszt1Koz;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> CsKedvMegoszt1Megoszt
        {
            get
            {
                return _CsKedvMegoszt1Megoszt;
            }
            set
            {
                ReportPropertyChanging("CsKedvMegoszt1Megoszt");
                _CsKedvMegoszt1Megoszt = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CsKedvMegoszt1Megoszt");
            }
        }
        private Nullable<global::System.Boolean> _CsKedvMegoszt1Megoszt;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> CsKedvMegoszt2Koz
        {
            get
            {
                return _CsKedvMegoszt2Koz;
            }
            set
            {
                ReportPropertyChanging("CsKedvMegoszt2Koz");
                _CsKedvMegoszt2Koz = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CsKedvMegoszt2Koz");
            }
        }
        private Nullable<global::System.Boolean> _CsKedvMegoszt2Koz;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> CsKedvMegoszt2Megoszt
        {
            get
            {
                return _CsKedvMegoszt2Megoszt;
            }
            set
            {
                ReportPropertyChanging("CsKedvMegoszt2Megoszt");
                _CsKedvMegoszt2Megoszt = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CsKedvMegoszt2Megoszt");
            }
        }
        private Nullable<global::System.Boolean> _CsKedvMegoszt2Megoszt;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal JoszErvCsJarKedv
        {
            get
            {
                return _JoszErvCsJarKedv;
            }
            set
            {
                ReportPropertyChanging("JoszErvCsJarKedv");
                _JoszErvCsJarKedv = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("JoszErvCsJarKedv");
            }
        }
        private global::System.Decimal _JoszErvCsJarKedv;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal ErvKivantCsJarKedvOsszeg
        {
            get
            {
                return _ErvKivantCsJarKedvOsszeg;
            }
            set
            {
                ReportPropertyChanging("ErvKivantCsJarKedvOsszeg");
                _ErvKivantCsJarKedvOsszeg = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ErvKivantCsJarKedvOsszeg");
            }
        }
        private global::System.Decimal _ErvKivantCsJarKedvOsszeg;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean MunkaltatoNemVallaja
        {
            get
            {
                return _MunkaltatoNemVallaja;
            }
            set
            {
                ReportPropertyChanging("MunkaltatoNemVallaja");
                _MunkaltatoNemVallaja = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MunkaltatoNemVallaja");
            }
        }
        private global::System.Boolean _MunkaltatoNemVallaja;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal M29_SzemelyiKedv
        {
            get
            {
                return _M29_SzemelyiKedv;
            }
            set
            {
                ReportPropertyChanging("M29_SzemelyiKedv");
                _M29_SzemelyiKedv = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("M29_SzemelyiKedv");
            }
        }
        private global::System.Decimal _M29_SzemelyiKedv;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> M29_VanNyugmegsz
        {
            get
            {
                return _M29_VanNyugmegsz;
            }
            set
            {
                ReportPropertyChanging("M29_VanNyugmegsz");
                _M29_VanNyugmegsz = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("M29_VanNyugmegsz");
            }
        }
        private Nullable<global::System.Boolean> _M29_VanNyugmegsz;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> M29_VanOnk
        {
            get
            {
                return _M29_VanOnk;
            }
            set
            {
                ReportPropertyChanging("M29_VanOnk");
                _M29_VanOnk = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("M29_VanOnk");
            }
        }
        private Nullable<global::System.Boolean> _M29_VanOnk;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> M29_VanNyugbiztSzerz
        {
            get
            {
                return _M29_VanNyugbiztSzerz;
            }
            set
            {
                ReportPropertyChanging("M29_VanNyugbiztSzerz");
                _M29_VanNyugbiztSzerz = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("M29_VanNyugbiztSzerz");
            }
        }
        private Nullable<global::System.Boolean> _M29_VanNyugbiztSzerz;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> M29_MgOstermelo
        {
            get
            {
                return _M29_MgOstermelo;
            }
            set
            {
                ReportPropertyChanging("M29_MgOstermelo");
                _M29_MgOstermelo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("M29_MgOstermelo");
            }
        }
        private Nullable<global::System.Boolean> _M29_MgOstermelo;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal M29_nyugszerz_befiz20
        {
            get
            {
                return _M29_nyugszerz_befiz20;
            }
            set
            {
                ReportPropertyChanging("M29_nyugszerz_befiz20");
                _M29_nyugszerz_befiz20 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("M29_nyugszerz_befiz20");
            }
        }
        private global::System.Decimal _M29_nyugszerz_befiz20;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal M29_nyugszerz_osszevont_adoalap
        {
            get
            {
                return _M29_nyugszerz_osszevont_adoalap;
            }
            set
            {
                ReportPropertyChanging("M29_nyugszerz_osszevont_adoalap");
                _M29_nyugszerz_osszevont_adoalap = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("M29_nyugszerz_osszevont_adoalap");
            }
        }
        private global::System.Decimal _M29_nyugszerz_osszevont_adoalap;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String M29_nyugszerz_penzterNeve
        {
            get
            {
                return _M29_nyugszerz_penzterNeve;
            }
            set
            {
                ReportPropertyChanging("M29_nyugszerz_penzterNeve");
                _M29_nyugszerz_penzterNeve = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("M29_nyugszerz_penzterNeve");
            }
        }
        private global::System.String _M29_nyugszerz_penzterNeve;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String M29_nyugszerz_penztarAdoszam
        {
            get
            {
                return _M29_nyugszerz_penztarAdoszam;
            }
            set
            {
                ReportPropertyChanging("M29_nyugszerz_penztarAdoszam");
                _M29_nyugszerz_penztarAdoszam = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("M29_nyugszerz_penztarAdoszam");
            }
        }
        private global::System.String _M29_nyugszerz_penztarAdoszam;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String M29_nyugszerz_penztarSzmalaszam
        {
            get
            {
                return _M29_nyugszerz_penztarSzmalaszam;
            }
            set
            {
                ReportPropertyChanging("M29_nyugszerz_penztarSzmalaszam");
                _M29_nyugszerz_penztarSzmalaszam = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("M29_nyugszerz_penztarSzmalaszam");
            }
        }
        private global::System.String _M29_nyugszerz_penztarSzmalaszam;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String M29_nyugszerz_SzerzSzam
        {
            get
            {
                return _M29_nyugszerz_SzerzSzam;
            }
            set
            {
                ReportPropertyChanging("M29_nyugszerz_SzerzSzam");
                _M29_nyugszerz_SzerzSzam = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("M29_nyugszerz_SzerzSzam");
            }
        }
        private global::System.String _M29_nyugszerz_SzerzSzam;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal M29_mgost_Bevetel
        {
            get
            {
                return _M29_mgost_Bevetel;
            }
            set
            {
                ReportPropertyChanging("M29_mgost_Bevetel");
                _M29_mgost_Bevetel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("M29_mgost_Bevetel");
            }
        }
        private global::System.Decimal _M29_mgost_Bevetel;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal M29_mgost_koltseg
        {
            get
            {
                return _M29_mgost_koltseg;
            }
            set
            {
                ReportPropertyChanging("M29_mgost_koltseg");
                _M29_mgost_koltseg = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("M29_mgost_koltseg");
            }
        }
        private global::System.Decimal _M29_mgost_koltseg;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal M29_mgost_tamogatasTerulet
        {
            get
            {
                return _M29_mgost_tamogatasTerulet;
            }
            set
            {
                ReportPropertyChanging("M29_mgost_tamogatasTerulet");
                _M29_mgost_tamogatasTerulet = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("M29_mgost_tamogatasTerulet");
            }
        }
        private global::System.Decimal _M29_mgost_tamogatasTerulet;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal M29_mgost_tamogatasEgyeb
        {
            get
            {
                return _M29_mgost_tamogatasEgyeb;
            }
            set
            {
                ReportPropertyChanging("M29_mgost_tamogatasEgyeb");
                _M29_mgost_tamogatasEgyeb = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("M29_mgost_tamogatasEgyeb");
            }
        }
        private global::System.Decimal _M29_mgost_tamogatasEgyeb;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal M29_mgost_jarulekalap
        {
            get
            {
                return _M29_mgost_jarulekalap;
            }
            set
            {
                ReportPropertyChanging("M29_mgost_jarulekalap");
                _M29_mgost_jarulekalap = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("M29_mgost_jarulekalap");
            }
        }
        private global::System.Decimal _M29_mgost_jarulekalap;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> M29_mgost_atalanyadozas
        {
            get
            {
                return _M29_mgost_atalanyadozas;
            }
            set
            {
                ReportPropertyChanging("M29_mgost_atalanyadozas");
                _M29_mgost_atalanyadozas = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("M29_mgost_atalanyadozas");
            }
        }
        private Nullable<global::System.Boolean> _M29_mgost_atalanyadozas;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal M29_mgost_15EHOAlap
        {
            get
            {
                return _M29_mgost_15EHOAlap;
            }
            set
            {
                ReportPropertyChanging("M29_mgost_15EHOAlap");
                _M29_mgost_15EHOAlap = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("M29_mgost_15EHOAlap");
            }
        }
        private global::System.Decimal _M29_mgost_15EHOAlap;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal M29_mgost_15EHOBefiz
        {
            get
            {
                return _M29_mgost_15EHOBefiz;
            }
            set
            {
                ReportPropertyChanging("M29_mgost_15EHOBefiz");
                _M29_mgost_15EHOBefiz = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("M29_mgost_15EHOBefiz");
            }
        }
        private global::System.Decimal _M29_mgost_15EHOBefiz;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String M29_mgost_Igsz
        {
            get
            {
                return _M29_mgost_Igsz;
            }
            set
            {
                ReportPropertyChanging("M29_mgost_Igsz");
                _M29_mgost_Igsz = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("M29_mgost_Igsz");
            }
        }
        private global::System.String _M29_mgost_Igsz;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String M29_mgost_CsalGazdSzam
        {
            get
            {
                return _M29_mgost_CsalGazdSzam;
            }
            set
            {
                ReportPropertyChanging("M29_mgost_CsalGazdSzam");
                _M29_mgost_CsalGazdSzam = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("M29_mgost_CsalGazdSzam");
            }
        }
        private global::System.String _M29_mgost_CsalGazdSzam;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String M29_nyugszerz_adozoSzmalaszam
        {
            get
            {
                return _M29_nyugszerz_adozoSzmalaszam;
            }
            set
            {
                ReportPropertyChanging("M29_nyugszerz_adozoSzmalaszam");
                _M29_nyugszerz_adozoSzmalaszam = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("M29_nyugszerz_adozoSzmalaszam");
            }
        }
        private global::System.String _M29_nyugszerz_adozoSzmalaszam;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String M29_nyugszerz_adozoBanknev
        {
            get
            {
                return _M29_nyugszerz_adozoBanknev;
            }
            set
            {
                ReportPropertyChanging("M29_nyugszerz_adozoBanknev");
                _M29_nyugszerz_adozoBanknev = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("M29_nyugszerz_adozoBanknev");
            }
        }
        private global::System.String _M29_nyugszerz_adozoBanknev;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> M29_LakasBerbeadCsokTetel
        {
            get
            {
                return _M29_LakasBerbeadCsokTetel;
            }
            set
            {
                ReportPropertyChanging("M29_LakasBerbeadCsokTetel");
                _M29_LakasBerbeadCsokTetel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("M29_LakasBerbeadCsokTetel");
            }
        }
        private global::System.Nullable<global::System.Decimal> _M29_LakasBerbeadCsokTetel;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String M29_EHKedv01
        {
            get
            {
                return _M29_EHKedv01;
            }
            set
            {
                ReportPropertyChanging("M29_EHKedv01");
                _M29_EHKedv01 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("M29_EHKedv01");
            }
        }
        private global::System.String _M29_EHKedv01;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String M29_EHKedv02
        {
            get
            {
                return _M29_EHKedv02;
            }
            set
            {
                ReportPropertyChanging("M29_EHKedv02");
                _M29_EHKedv02 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("M29_EHKedv02");
            }
        }
        private global::System.String _M29_EHKedv02;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String M29_EHKedv03
        {
            get
            {
                return _M29_EHKedv03;
            }
            set
            {
                ReportPropertyChanging("M29_EHKedv03");
                _M29_EHKedv03 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("M29_EHKedv03");
            }
        }
        private global::System.String _M29_EHKedv03;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String M29_EHKedv04
        {
            get
            {
                return _M29_EHKedv04;
            }
            set
            {
                ReportPropertyChanging("M29_EHKedv04");
                _M29_EHKedv04 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("M29_EHKedv04");
            }
        }
        private global::System.String _M29_EHKedv04;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String M29_EHKedv05
        {
            get
            {
                return _M29_EHKedv05;
            }
            set
            {
                ReportPropertyChanging("M29_EHKedv05");
                _M29_EHKedv05 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("M29_EHKedv05");
            }
        }
        private global::System.String _M29_EHKedv05;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String M29_EHKedv06
        {
            get
            {
                return _M29_EHKedv06;
            }
            set
            {
                ReportPropertyChanging("M29_EHKedv06");
                _M29_EHKedv06 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("M29_EHKedv06");
            }
        }
        private global::System.String _M29_EHKedv06;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String M29_EHKedv07
        {
            get
            {
                return _M29_EHKedv07;
            }
            set
            {
                ReportPropertyChanging("M29_EHKedv07");
                _M29_EHKedv07 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("M29_EHKedv07");
            }
        }
        private global::System.String _M29_EHKedv07;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String M29_EHKedv08
        {
            get
            {
                return _M29_EHKedv08;
            }
            set
            {
                ReportPropertyChanging("M29_EHKedv08");
                _M29_EHKedv08 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("M29_EHKedv08");
            }
        }
        private global::System.String _M29_EHKedv08;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String M29_EHKedv09
        {
            get
            {
                return _M29_EHKedv09;
            }
            set
            {
                ReportPropertyChanging("M29_EHKedv09");
                _M29_EHKedv09 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("M29_EHKedv09");
            }
        }
        private global::System.String _M29_EHKedv09;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String M29_EHKedv10
        {
            get
            {
                return _M29_EHKedv10;
            }
            set
            {
                ReportPropertyChanging("M29_EHKedv10");
                _M29_EHKedv10 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("M29_EHKedv10");
            }
        }
        private global::System.String _M29_EHKedv10;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String M29_EHKedv11
        {
            get
            {
                return _M29_EHKedv11;
            }
            set
            {
                ReportPropertyChanging("M29_EHKedv11");
                _M29_EHKedv11 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("M29_EHKedv11");
            }
        }
        private global::System.String _M29_EHKedv11;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String M29_EHKedv12
        {
            get
            {
                return _M29_EHKedv12;
            }
            set
            {
                ReportPropertyChanging("M29_EHKedv12");
                _M29_EHKedv12 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("M29_EHKedv12");
            }
        }
        private global::System.String _M29_EHKedv12;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> M29_ElsoHazasKedv
        {
            get
            {
                return _M29_ElsoHazasKedv;
            }
            set
            {
                ReportPropertyChanging("M29_ElsoHazasKedv");
                _M29_ElsoHazasKedv = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("M29_ElsoHazasKedv");
            }
        }
        private global::System.Nullable<global::System.Decimal> _M29_ElsoHazasKedv;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal K91Hatar60N1
        {
            get
            {
                return _K91Hatar60N1;
            }
            set
            {
                ReportPropertyChanging("K91Hatar60N1");
                _K91Hatar60N1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("K91Hatar60N1");
            }
        }
        private global::System.Decimal _K91Hatar60N1;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal K91Hatar125N1
        {
            get
            {
                return _K91Hatar125N1;
            }
            set
            {
                ReportPropertyChanging("K91Hatar125N1");
                _K91Hatar125N1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("K91Hatar125N1");
            }
        }
        private global::System.Decimal _K91Hatar125N1;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal K91Hatar60N2
        {
            get
            {
                return _K91Hatar60N2;
            }
            set
            {
                ReportPropertyChanging("K91Hatar60N2");
                _K91Hatar60N2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("K91Hatar60N2");
            }
        }
        private global::System.Decimal _K91Hatar60N2;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal K91Hatar125N2
        {
            get
            {
                return _K91Hatar125N2;
            }
            set
            {
                ReportPropertyChanging("K91Hatar125N2");
                _K91Hatar125N2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("K91Hatar125N2");
            }
        }
        private global::System.Decimal _K91Hatar125N2;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal K91Hatar60N3
        {
            get
            {
                return _K91Hatar60N3;
            }
            set
            {
                ReportPropertyChanging("K91Hatar60N3");
                _K91Hatar60N3 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("K91Hatar60N3");
            }
        }
        private global::System.Decimal _K91Hatar60N3;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal K91Hatar125N3
        {
            get
            {
                return _K91Hatar125N3;
            }
            set
            {
                ReportPropertyChanging("K91Hatar125N3");
                _K91Hatar125N3 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("K91Hatar125N3");
            }
        }
        private global::System.Decimal _K91Hatar125N3;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal K91Hatar60N4
        {
            get
            {
                return _K91Hatar60N4;
            }
            set
            {
                ReportPropertyChanging("K91Hatar60N4");
                _K91Hatar60N4 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("K91Hatar60N4");
            }
        }
        private global::System.Decimal _K91Hatar60N4;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal K91Hatar125N4
        {
            get
            {
                return _K91Hatar125N4;
            }
            set
            {
                ReportPropertyChanging("K91Hatar125N4");
                _K91Hatar125N4 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("K91Hatar125N4");
            }
        }
        private global::System.Decimal _K91Hatar125N4;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String HazasTarsAdozaon
        {
            get
            {
                return _HazasTarsAdozaon;
            }
            set
            {
                ReportPropertyChanging("HazasTarsAdozaon");
                _HazasTarsAdozaon = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("HazasTarsAdozaon");
            }
        }
        private global::System.String _HazasTarsAdozaon;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String HazasTarsNev
        {
            get
            {
                return _HazasTarsNev;
            }
            set
            {
                ReportPropertyChanging("HazasTarsNev");
                _HazasTarsNev = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("HazasTarsNev");
            }
        }
        private global::System.String _HazasTarsNev;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CSKedvMegosztasHo1
        {
            get
            {
                return _CSKedvMegosztasHo1;
            }
            set
            {
                ReportPropertyChanging("CSKedvMegosztasHo1");
                _CSKedvMegosztasHo1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CSKedvMegosztasHo1");
            }
        }
        private global::System.String _CSKedvMegosztasHo1;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CSKedvMegosztasHo2
        {
            get
            {
                return _CSKedvMegosztasHo2;
            }
            set
            {
                ReportPropertyChanging("CSKedvMegosztasHo2");
                _CSKedvMegosztasHo2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CSKedvMegosztasHo2");
            }
        }
        private global::System.String _CSKedvMegosztasHo2;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ExtraString1
        {
            get
            {
                return _ExtraString1;
            }
            set
            {
                ReportPropertyChanging("ExtraString1");
                _ExtraString1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ExtraString1");
            }
        }
        private global::System.String _ExtraString1;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ExtraString2
        {
            get
            {
                return _ExtraString2;
            }
            set
            {
                ReportPropertyChanging("ExtraString2");
                _ExtraString2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ExtraString2");
            }
        }
        private global::System.String _ExtraString2;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> ExtraDecimal1
        {
            get
            {
                return _ExtraDecimal1;
            }
            set
            {
                ReportPropertyChanging("ExtraDecimal1");
                _ExtraDecimal1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtraDecimal1");
            }
        }
        private global::System.Nullable<global::System.Decimal> _ExtraDecimal1;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> ExtraDecimal2
        {
            get
            {
                return _ExtraDecimal2;
            }
            set
            {
                ReportPropertyChanging("ExtraDecimal2");
                _ExtraDecimal2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtraDecimal2");
            }
        }
        private global::System.Nullable<global::System.Decimal> _ExtraDecimal2;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> ExtraBit1
        {
            get
            {
                return _ExtraBit1;
            }
            set
            {
                ReportPropertyChanging("ExtraBit1");
                _ExtraBit1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtraBit1");
            }
        }
        private global::System.Nullable<global::System.Boolean> _ExtraBit1;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> ExtraBit2
        {
            get
            {
                return _ExtraBit2;
            }
            set
            {
                ReportPropertyChanging("ExtraBit2");
                _ExtraBit2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtraBit2");
            }
        }
        private global::System.Nullable<global::System.Boolean> _ExtraBit2;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DBForintBerElozoEvModel", "FK_SZEMELYSZJAADAT_SZEMELY", "SZEMELY")]
        public SZEMELY SZEMELY
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SZEMELY>("DBForintBerElozoEvModel.FK_SZEMELYSZJAADAT_SZEMELY", "SZEMELY").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SZEMELY>("DBForintBerElozoEvModel.FK_SZEMELYSZJAADAT_SZEMELY", "SZEMELY").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<SZEMELY> SZEMELYReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SZEMELY>("DBForintBerElozoEvModel.FK_SZEMELYSZJAADAT_SZEMELY", "SZEMELY");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SZEMELY>("DBForintBerElozoEvModel.FK_SZEMELYSZJAADAT_SZEMELY", "SZEMELY", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
}
