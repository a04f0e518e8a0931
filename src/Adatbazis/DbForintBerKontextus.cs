/*
 * Each property returns Halmaz<T>() for one entity type. DB works through these sets: Megnyit
 * fills POTLEK, EGYEBJUT, Levonas and NemRend from CSVReader lists when a table is empty, and the
 * queries in DB read VALLAL, JOGVISZONY and SZAMFEJT.
 */
using System.Linq;
using Ber;

namespace Adatbazis
{
    /// <summary>The program's data sets, one per stored entity type.</summary>
    public class DbForintBerKontextus : ObjektumKontextus
    {
        public IQueryable<VALLAL> VALLAL => Halmaz<VALLAL>();
        public IQueryable<SZEMELY> SZEMELY => Halmaz<SZEMELY>();
        public IQueryable<JOGVISZONY> JOGVISZONY => Halmaz<JOGVISZONY>();
        public IQueryable<TAVOK> TAVOK => Halmaz<TAVOK>();
        public IQueryable<ELTARTOTT> ELTARTOTT => Halmaz<ELTARTOTT>();
        public IQueryable<SZAMFEJT> SZAMFEJT => Halmaz<SZAMFEJT>();
        public IQueryable<SZLEVON> SZLEVON => Halmaz<SZLEVON>();
        public IQueryable<SZNEMREND> SZNEMREND => Halmaz<SZNEMREND>();
        public IQueryable<Levonas> Levonas => Halmaz<Levonas>();
        public IQueryable<NemRend> NemRend => Halmaz<NemRend>();
        /// <summary>
        /// DB.Megnyit checks this set and the three around it with Any() on every load, and adds
        /// code rows only to an empty one.
        /// </summary>
        public IQueryable<POTLEK> POTLEK => Halmaz<POTLEK>();
        public IQueryable<EGYEBJUT> EGYEBJUT => Halmaz<EGYEBJUT>();
    }
}
