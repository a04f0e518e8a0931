namespace Ber.Allando
{
    // The program's code lists: each a static class of string constants, named as the files use them.

    public static class VallalkozasTipusa
    {
        public const string Egyeni2 = "2";
    }
}
