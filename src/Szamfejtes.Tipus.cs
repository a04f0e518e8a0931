/*
 * Maps an employment kind code to the payroll type it is calculated under. The groups match the
 * static kind lists of Szamfejtes (VallakozoJellegek, AlkalmazottJellegek, EgyebJellegek,
 * EgyszerusitettJellegek), so a code added to one list also needs a case here.
 */
namespace Ber
{
    public abstract partial class Szamfejtes
    {
        /// <summary>The payroll type of the employment kinds.</summary>
        public enum Tipus { Nincs, Vallalkozo, Alkalmazott, Egyeb, Egyszerusitett }

        /// <summary>The payroll type of an employment kind (FoglalkozasJellege).</summary>
        public static Tipus TipusJellegbol(string jelleg)
        {
            switch (jelleg)
            {
                case Allando.FoglalkoztatasJellege.Ostermelo_Vallakozo1:
                    return Tipus.Vallalkozo;
                case Allando.FoglalkoztatasJellege.Alkalmazott2:
                case Allando.FoglalkoztatasJellege.Bedolgozo7:
                case Allando.FoglalkoztatasJellege.SzakmunkasTanulo3:
                case Allando.FoglalkoztatasJellege.Kozfoglalkoztatott4:
                    return Tipus.Alkalmazott;
                case Allando.FoglalkoztatasJellege.Egyeb5:
                    return Tipus.Egyeb;
                case Allando.FoglalkoztatasJellege.EgyszerusitettFoglalkoztats6:
                    return Tipus.Egyszerusitett;
                // A code outside the four groups gives Nincs. A null code also lands here, because
                // a switch on a null string takes the default branch.
                default:
                    return Tipus.Nincs;
            }
        }
    }
}
