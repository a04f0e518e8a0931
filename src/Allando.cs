namespace Ber.Allando
{
    // The program's code lists: each a static class of string constants, named as the files use them.
    public static class EgyebjutSzamitasiMod { public const string Osszevon1 = "1", NemOsszevon2 = "2", NemPenzbeni3 = "3", FelszolgalasiDij4 = "4", Ekho5 = "5", Adomentes6 = "6"; }
    public static class TermeszetbeniTipus { public const string BerenKivuli_1 = "1", SZEPKartya2 = "2", EgyesMeghatarozott3 = "3", Egyeb4 = "4", JuttatottPenzosszeg5 = "5"; }
    public static class FoglalkoztatasJellege { public const string Ostermelo_Vallakozo1 = "1", Alkalmazott2 = "2", SzakmunkasTanulo3 = "3", Kozfoglalkoztatott4 = "4", Egyeb5 = "5", EgyszerusitettFoglalkoztats6 = "6", Bedolgozo7 = "7"; }
    public static class FoglalkoztatasModja { public const string Nyugdijas3 = "3"; }
    public static class KilepesOk { public const string Elhunyt11 = "11"; }
    public static class MinJarulekAlapTagSzocho { public const string GarantaltMinimalberG = "G", MinimalberM = "M"; }
    public static class NemRendszJelleg { public const string Vegkielegites6 = "6"; }
    public static class SzakmunkasTanJarulekFiz { public const string NemBiztositott3 = "3"; }
    public static class AdofizetesModja { public const string KIVA5 = "5"; }

    /// <summary>The first and last day of the payroll year.</summary>
    public static class Datumok
    {
        public static System.DateTime EvElsoNapja => new System.DateTime(Globalis.SzamfejtesiEvInt, 1, 1);
        public static System.DateTime EvUtolsoNapja => new System.DateTime(Globalis.SzamfejtesiEvInt, 12, 31);
    }
}
