namespace Ber.Allando
{
    // The program's code lists: each a static class of string constants, named as the files use them.

    public static class EltartottTipus
    {
        public const string NemSzamit0 = "0";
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
}
