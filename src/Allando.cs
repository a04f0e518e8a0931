/*
 * Gathers the program's code lists. Most are static classes of string constants. The KodLista
 * subclasses also map each code to its text through KeresSzoveg. Datumok builds the payroll year's
 * first and last day from Globalis.SzamfejtesiEvInt.
 */
using System.Collections.Generic;

namespace Ber.Allando
{
    // The program's code lists: each a static class of string constants, named as the files use them.

    public static class EltartottTipus
    {
        public const string NemSzamit0 = "0";
    }

    /// <summary>The first-marriage allowance's monthly code on form 53; a month without it stays empty.</summary>
    public static class SZJAElsohazasKod
    {
        public const string TeljesEn1 = "1";
        public const string TeljesO2 = "2";
        public const string Megosztva3 = "3";
        public const string NemJogosult = "";
    }

    public static class HazastarsTipus
    {
        public const string Nincs0 = "0";
    }

    public static class EltartottMegosztasMod
    {
        public const string Nincs1 = "1";
        public const string Osszeg2 = "2";
        public const string GyerekekSzama3 = "3";
        public const string OsszegSajatJogv4 = "4";
    }

    /// <summary>How the wage is paid (JOGVISZONY.BERFIZMOD).</summary>
    public static class BerfizetesMod { public const string Atutalas2 = "2"; }
    /// <summary>The kinds of employment (JOGVISZONY.FoglalkozasJellege).</summary>
    public static class FoglalkoztatasJellege
    {
        /// <summary>
        /// When ListaUserControl.Feltolt(Type) fills a list from a class like this, it uses each
        /// literal's value as the code. It trims trailing digits and underscores from the name, so
        /// Ostermelo_Vallakozo1 is shown as "1 - Ostermelo_Vallakozo".
        /// </summary>
        public const string Ostermelo_Vallakozo1 = "1";
        public const string Alkalmazott2 = "2";
        public const string SzakmunkasTanulo3 = "3";
        public const string Kozfoglalkoztatott4 = "4";
        public const string Egyeb5 = "5";
        public const string EgyszerusitettFoglalkoztats6 = "6";
        public const string Bedolgozo7 = "7";
    }

    /// <summary>The kinds of company (VALLAL.VTIPUS).</summary>
    public static class VallalkozasTipusa
    {
        public const string Egyeni2 = "2";
        public const string Ostermelo3 = "3";
    }

    /// <summary>The company's way of paying tax (VALLAL.AdofizetesModja).</summary>
    public static class AdofizetesModja
    {
        public const string KIVA5 = "5";
    }

    /// <summary>A code list that gives the text of its codes; "" for a code not on the list.</summary>
    public class KodLista
    {
        /// <summary>
        /// The dictionary is assigned as given, so the base keeps the very instance the subclass
        /// built.
        /// </summary>
        private readonly Dictionary<string, string> szovegek;

        /// <summary>
        /// The constructor is protected, so only a subclass with its own code table can create a
        /// list.
        /// </summary>
        protected KodLista(Dictionary<string, string> szovegek)
        {
            this.szovegek = szovegek;
        }

        public string KeresSzoveg(string kod)
        {
            // The null check comes first because TryGetValue throws on a null key. For example,
            // new IskolaiVegzettseg().KeresSzoveg("4") gives "érettségi", while "9" or null gives
            // "".
            return kod != null && szovegek.TryGetValue(kod, out string szoveg) ? szoveg : "";
        }
    }

    public static class SZJAFizetesModja
    {
        public const string IgenI = "I";
    }

    public static class TavolletiDijSzamMod
    {
        public const string TModszerT = "T";
        public const string AModszerA = "A";
    }

    public static class NyugdijKod08
    {
        public const string NemReszesul0 = "0";
    }

    public class IskolaiVegzettseg : KodLista
    {
        /// <summary>
        /// Each new instance builds its own dictionary, so lists never share a table.
        /// </summary>
        public IskolaiVegzettseg() : base(new Dictionary<string, string>
        {
            { "1", "8 általánosnál kevesebb" }, { "2", "általános iskola" }, { "3", "szakmunkásképző, szakiskola" },
            { "4", "érettségi" }, { "5", "felsőfokú szakképzés" }, { "6", "főiskola" }, { "7", "egyetem" }
        }) { }
    }

    public class KoltsegelszamoloasiNyilatkozat : KodLista
    {
        /// <summary>
        /// The constant is also used as the dictionary key, so the code and its text stay in step.
        /// </summary>
        public const string Kolteseghanyad10_1 = "1";

        public KoltsegelszamoloasiNyilatkozat() : base(new Dictionary<string, string>
        {
            { Kolteseghanyad10_1, "10% költséghányad" }, { "2", "tételes költségelszámolás" }
        }) { }
    }

    public class EgyebjutSzamitasiMod : KodLista
    {
        public const string Osszevon1 = "1";
        public const string NemOsszevon2 = "2";
        public const string NemPenzbeni3 = "3";
        public const string FelszolgalasiDij4 = "4";
        public const string Ekho5 = "5";
        public const string Adomentes6 = "6";

        /// <summary>
        /// Every key here is one of the constants above. A code outside the six gives "" from
        /// KeresSzoveg.
        /// </summary>
        public EgyebjutSzamitasiMod() : base(new Dictionary<string, string>
        {
            { Osszevon1, "összevonandó" }, { NemOsszevon2, "nem összevonandó" }, { NemPenzbeni3, "nem pénzbeni" },
            { FelszolgalasiDij4, "felszolgálási díj" }, { Ekho5, "EKHO" }, { Adomentes6, "adómentes" }
        }) { }
    }

    /// <summary>
    /// These one-line classes declare several constants in one statement. Feltolt(Type) still sees
    /// each one as a separate literal field, for example BerenKivuli_1 shown as "BerenKivuli".
    /// </summary>
    public static class TermeszetbeniTipus { public const string BerenKivuli_1 = "1", SZEPKartya2 = "2", EgyesMeghatarozott3 = "3", Egyeb4 = "4", JuttatottPenzosszeg5 = "5"; }
    public static class FoglalkoztatasModja { public const string Nyugdijas3 = "3", Alkalmi6 = "6", MezogazdIdeny7 = "7", TurisztIdeny8 = "8", FilmipariStatiszta9 = "9"; }
    public static class KotelezoenFizetendoBer { public const string GarantalberminimumG = "G"; }
    public static class KilepesOk { public const string Elhunyt11 = "11"; }
    public static class MinJarulekAlapTagSzocho { public const string GarantaltMinimalberG = "G", MinimalberM = "M"; }
    public static class NemRendszJelleg { public const string Vegkielegites6 = "6"; }
    public static class SzakmunkasTanJarulekFiz { public const string NemBiztositott3 = "3"; }
    /// <summary>The first and last day of the payroll year.</summary>
    public static class Datumok
    {
        /// <summary>
        /// Both properties are computed again on every read, so they follow any change to
        /// Globalis.SzamfejtesiEvInt. For a year N they give January 1 and December 31 of N.
        /// </summary>
        public static System.DateTime EvElsoNapja => new System.DateTime(Globalis.SzamfejtesiEvInt, 1, 1);
        public static System.DateTime EvUtolsoNapja => new System.DateTime(Globalis.SzamfejtesiEvInt, 12, 31);
    }
}
