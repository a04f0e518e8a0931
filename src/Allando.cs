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

    public static class BerfizetesMod
    {
        public const string Atutalas2 = "2";
    }
}
