using System.Linq;

namespace Ber
{
    /// <summary>Personal income tax data of a person.</summary>
    static class SZJAAdatok
    {
        /// <summary>The employment the dependants' codes are recorded on; else the latest one.</summary>
        public static JOGVISZONY EltartottRelevansJogviszony(SZEMELY szemely)
        {
            return szemely.JOGVISZONY.OrderByDescending(j => j.JOGEltartott.Count > 0).ThenByDescending(j => j.BELEPES).FirstOrDefault();
        }
    }
}
