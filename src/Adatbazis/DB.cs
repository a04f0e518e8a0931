using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ber;

namespace Adatbazis
{
    /// <summary>
    /// The program's access to its data: the object context, the current company and saving.
    /// </summary>
    public static class DB
    {
        private static DbForintBerKontextus dbForintBer;

        /// <summary>The data folder: BER_ADATOK, else ~/.ber.</summary>
        public static string AdatMappa
        {
            get
            {
                string mappa = Environment.GetEnvironmentVariable("BER_ADATOK");
                if (string.IsNullOrEmpty(mappa))
                    mappa = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".ber");
                return mappa;
            }
        }

        public static string AdatFajl => Path.Combine(AdatMappa, "ber.xml");

        /// <summary>The folder every file a job writes goes to.</summary>
        public static string ExportMappa
        {
            get
            {
                string mappa = Path.Combine(AdatMappa, "export");
                Directory.CreateDirectory(mappa);
                return mappa;
            }
        }

        public static DbForintBerKontextus DbForintBer
        {
            get
            {
                if (dbForintBer == null)
                    Megnyit();
                return dbForintBer;
            }
        }

        /// <summary>Loads the data file of the data folder (again).</summary>
        public static void Megnyit()
        {
            dbForintBer = new DbForintBerKontextus();
            dbForintBer.Betolt(AdatFajl);
            // The code lists no screen maintains come with the program and fill their tables when empty.
            if (Kodlista(dbForintBer.POTLEK, CSVReader.Potlekok) | Kodlista(dbForintBer.EGYEBJUT, CSVReader.EgyebJuttatasok)
                | Kodlista(dbForintBer.Levonas, CSVReader.Levonasok) | Kodlista(dbForintBer.NemRend, CSVReader.NemRendszeresJovedelmek))
                SaveDB();
        }

        private static bool Kodlista<T>(IQueryable<T> tabla, IEnumerable<T> kodok) where T : Entitas
        {
            if (tabla.Any())
                return false;
            foreach (T kod in kodok)
                dbForintBer.AddObject(kod);
            return true;
        }

        /// <summary>The current company (Globalis.AktualisVAzon).</summary>
        public static VALLAL vallalat => DbForintBer.VALLAL.FirstOrDefault(v => v.VAzon == Globalis.AktualisVAzon);

        public static void SaveDB()
        {
            DbForintBer.SaveChanges(AdatFajl);
        }

        /// <summary>
        /// The three flags of the callers' save routine: what they chose is not known from the code,
        /// and the store saves every change in each case.
        /// </summary>
        public static void SaveDB(bool kapcsolo1, bool kapcsolo2, bool kapcsolo3)
        {
            SaveDB();
        }

        /// <summary>The current company's employments of the payroll type.</summary>
        public static IQueryable<JOGVISZONY> Jogviszonyok(Szamfejtes.Tipus tipus)
        {
            return DbForintBer.JOGVISZONY.Where(j => j.SZEMELY != null && j.SZEMELY.VAzon == Globalis.AktualisVAzon
                && Szamfejtes.TipusJellegbol(j.FoglalkozasJellege) == tipus);
        }

        /// <summary>Puts back the entity's last saved values.</summary>
        public static void Ujratolt(object entitas)
        {
            DbForintBer.Refresh(entitas);
        }

        /// <summary>
        /// The current company's employments. What the two flags chose is not known from the code
        /// (the one caller passes false, false); every employment of the company is given.
        /// </summary>
        public static IQueryable<JOGVISZONY> Jogviszonyok(bool kapcsolo1, bool kapcsolo2)
        {
            return DbForintBer.JOGVISZONY.Where(j => j.SZEMELY.VAzon == Globalis.AktualisVAzon);
        }

        /// <summary>
        /// Refreshed the payroll base tables before totals were read. The store's sets are the saved
        /// payroll runs themselves, so there is no base table to rebuild.
        /// </summary>
        public static void AlaptablakSzamfejtesekFrissitese(bool egyIdoszak)
        {
        }

        /// <summary>
        /// The current (AKTUALIS) payrolls of the employment for the months honapTol..honapIg of the
        /// payroll year; with hokozi true the mid-month (advance) ones, else the monthly ones.
        /// </summary>
        public static IQueryable<SZAMFEJT> AktualisSzamfejtesekJogviszony(int jogazon, int honapTol, int honapIg, bool hokozi)
        {
            return DbForintBer.SZAMFEJT.Where(s => s.JOGAZON == jogazon && s.AKTUALIS == true && s.HOKOZI == hokozi
                && s.IDOSZAK >= honapTol && s.IDOSZAK <= honapIg && s.SzamfejtesKezdet.Year == Globalis.SzamfejtesiEvInt);
        }
    }
}
