namespace Ber.Allando
{
    // The program's code lists: each a static class of string constants, named as the files use them.

    /// <summary>How the wage is paid (JOGVISZONY.BERFIZMOD).</summary>
    public static class BerfizetesMod { public const string Atutalas2 = "2"; }
}
