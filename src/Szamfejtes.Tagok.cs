using System;
using System.Collections.Generic;
using System.Linq;
using ClassExtensions;

namespace Ber
{
    /// <summary>The payroll's data, period and company settings the rules of Szamfejtes read.</summary>
    public abstract partial class Szamfejtes
    {
        protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(Szamfejtes));

        public static List<string> VallakozoJellegek = new List<string> { Allando.FoglalkoztatasJellege.Ostermelo_Vallakozo1 };
        public static List<string> AlkalmazottJellegek = new List<string> { Allando.FoglalkoztatasJellege.Alkalmazott2, Allando.FoglalkoztatasJellege.Bedolgozo7,
            Allando.FoglalkoztatasJellege.SzakmunkasTanulo3, Allando.FoglalkoztatasJellege.Kozfoglalkoztatott4 };
        public static List<string> EgyebJellegek = new List<string> { Allando.FoglalkoztatasJellege.Egyeb5 };
        public static List<string> EgyszerusitettJellegek = new List<string> { Allando.FoglalkoztatasJellege.EgyszerusitettFoglalkoztats6 };

        /// <summary>The payroll calculated.</summary>
        public SZAMFEJT szDB;
        protected int honap;
        protected DateTime szamfejtesKezdet;
        protected DateTime szamfejtesVeg;
        public DateTime SzamfejtesKezdet => szamfejtesKezdet;
        public DateTime SzamfejtesVeg => szamfejtesVeg;
        /// <summary>The person's current monthly payrolls of the year before this month.</summary>
        protected IEnumerable<SZAMFEJT> elozoSzamfejtesekSzemely;
        /// <summary>The other-benefit items of the person's current monthly payrolls of the year up to this month.</summary>
        protected List<SZEJUT> elozoEsEhaviEgyebJuttatasok;

        protected Szamfejtes(SZAMFEJT sz)
        {
            szDB = sz;
            honap = sz.IDOSZAK;
            szamfejtesKezdet = sz.SzamfejtesKezdet;
            szamfejtesVeg = sz.SzamfejtesVeg;
            ElozoAdatokBetoltese();
        }

        protected void ElozoAdatokBetoltese()
        {
            List<SZAMFEJT> ev = szDB.JOGVISZONY.SZEMELY.JOGVISZONY.SelectMany(j => j.SZAMFEJT)
                .Where(s => s.AKTUALIS == true && !s.HOKOZI && s.SzamfejtesKezdet.Year == szamfejtesKezdet.Year).ToList();
            elozoSzamfejtesekSzemely = ev.Where(s => s.IDOSZAK < honap).ToList();
            elozoEsEhaviEgyebJuttatasok = ev.Where(s => s.IDOSZAK <= honap).SelectMany(s => s.SZEJUT).ToList();
        }

        /// <summary>Runs every rule in order and stores the results in szDB.</summary>
        public abstract void Szamol();

        /// <summary>The pay of the month: the manual base pay if given, else the computed one.</summary>
        protected decimal OsszesBer()
        {
            return szDB.KeziAlapBer ?? szDB.AlapBer;
        }

        protected bool SzakmunkasTanulo()
        {
            return szDB.FOGJEL == Allando.FoglalkoztatasJellege.SzakmunkasTanulo3;
        }

        /// <summary>The company reports under TBJ code 56.</summary>
        public static bool TBJ56ASzerint()
        {
            return Adatbazis.DB.vallalat?.TBJ == "56";
        }

        /// <summary>Insured in another member state: no contributions and no SZOCHO here.</summary>
        protected bool KulfoldiSZOCHOMentes()
        {
            return szDB.MasikTagallambanBiztositott == true;
        }

        /// <summary>The company pays KIVA, which replaces SZOCHO and the training levy.</summary>
        protected bool KIVASzerintAdozik()
        {
            return Adatbazis.DB.vallalat?.AdofizetesModja?.ToString() == Allando.AdofizetesModja.KIVA5;
        }

        protected decimal TBEllatasokSZJAAlap()
        {
            return szDB.SZTBEL.Where(t => t.SZJAKoteles).Sum(t => t.OSSZEG);
        }

        protected decimal TBEllatasokNyugdijJarulekAlap()
        {
            return szDB.SZTBEL.Where(t => t.NyugdijJarulekKoteles).Sum(t => t.OSSZEG);
        }

        /// <summary>The contributions borne by the employee, less the family contribution allowance.</summary>
        protected decimal MaganszemelytTerheloJarulekok()
        {
            return szDB.NyugdijjJarulekOsszeg + szDB.NugdijJarulekOsszegFelszDij + szDB.TermEgeszsegBiztJarulekOsszeg + szDB.PenzbeliEgeszsegBiztJarulekOsszeg
                + szDB.MunkaeroPiaciJarulekOsszeg + (szDB.TBJ56AJarulekOsszeg ?? 0)
                - szDB.CsaladiKedvNyugdijjarOsszeg - szDB.CsaladiKedvTermbenijarOsszeg - szDB.CsaladiKedvPenzbenijarOsszeg;
        }

        /// <summary>
        /// The amount raised to the minimum increased by pluszArany, prorated by the part of the
        /// month inside the period.
        /// </summary>
        protected decimal Osszeg_LegalabbMinJarAlapTavolletIdoaranyos(decimal osszeg, decimal minimum, decimal pluszArany)
        {
            decimal also = minimum * (1 + pluszArany) * Segedeszkoz.NaptariNapokSzama(szamfejtesKezdet, szamfejtesVeg) / DateTime.DaysInMonth(szamfejtesKezdet.Year, honap);
            return Math.Max(osszeg, also.Kerekit());
        }

        /// <summary>KIVA (13 %) on the personal payments; null when the company does not pay KIVA.</summary>
        protected virtual decimal? KIVASzemelyes(out decimal? Alap, out decimal? Kedvezmeny, decimal NyugdijJarulekAlap, decimal TermEgbiztAlap)
        {
            Alap = null;
            Kedvezmeny = null;
            if (!KIVASzerintAdozik())
                return null;
            Alap = Math.Max(NyugdijJarulekAlap, TermEgbiztAlap);
            Kedvezmeny = 0;
            return Alap * 13 / 100;
        }

        /// <summary>The weekly working time, at most 40 hours (no hours given counts as 40).</summary>
        protected decimal HetiMunkaidoAranyositashozMaxal()
        {
            return szDB.HetiMunkaido <= 0 ? 40 : Math.Min(40, szDB.HetiMunkaido);
        }

        /// <summary>The pay of day nap of the month under the working time valid that day.</summary>
        protected decimal NapiFizetesValtassal(int nap)
        {
            DateTime d = new DateTime(szamfejtesKezdet.Year, honap, nap);
            Segedeszkoz.OsszefuzottHistory h = Segedeszkoz.OsszefuzMunkaido(szDB.JOGVISZONY, d, d, false).FirstOrDefault();
            if (h == null)
                return 0;
            return szDB.HaviBer / DateTime.DaysInMonth(d.Year, d.Month) * h.Ertek / HetiMunkaidoAranyositashozMaxal();
        }

        /// <summary>Whether calculated figures of the payroll were changed by hand.</summary>
        public static bool ModositottakEAzAdatok(SZAMFEJT sz)
        {
            return !string.IsNullOrEmpty(sz.ModositottAdatok);
        }

        /// <summary>Drops the record of hand-changed figures, so they are calculated again.</summary>
        public static void ModositottAdatokTorlese(SZAMFEJT sz)
        {
            sz.ModositottAdatok = null;
        }

        public static bool VanEKHOSzerintAdozoResz(SZAMFEJT sz)
        {
            return sz.EKHOsJovedelem != 0 || sz.SZEJUT.Any(e => (e.EKHOsJovedelem ?? 0) != 0);
        }

        public static bool VaneIgenybevettSzochoKedv(SZAMFEJT sz)
        {
            return sz.SzocHoKedvezmeny != 0;
        }

        /// <summary>
        /// The monthly ceiling of the family tax allowance of the payroll (2018): per beneficiary
        /// dependent 10000 Ft for one, 17500 Ft for two, 33000 Ft for three or more. The dependants
        /// are the employment's dependants of the payroll's month whose type counts.
        /// </summary>
        public static void CsaladiKedvezmenyMaximuma(out decimal max, SZAMFEJT sz)
        {
            int n = sz.JOGVISZONY.JOGEltartott.Count(e => e.Honap == sz.IDOSZAK && e.Tipus != Allando.EltartottTipus.NemSzamit0);
            max = n * (n == 0 ? 0 : n == 1 ? 10000m : n == 2 ? 17500m : 33000m);
        }
    }

    /// <summary>The payroll of the other (Egyeb) employment kinds; its calculation is not among the program's files.</summary>
    public abstract class SzamfejtesEgyeb : Szamfejtes
    {
        protected SzamfejtesEgyeb(SZAMFEJT sz) : base(sz)
        {
        }
    }
}
