/*
 * Shows the POTLEK rows ordered by POTAZON as (POTAZON, POTNEV) pairs in the KodValasztoForm base.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ber
{
    /// <summary>The wage supplements to choose from (POTLEK).</summary>
    public class BerpotlekokForm : KodValasztoForm
    {
        public event Action BerPotlekokBezarEvent;

        public BerpotlekokForm(bool valasztoMod)
            : base("Bérpótlékok", valasztoMod, Adatbazis.DB.DbForintBer.POTLEK.OrderBy(p => p.POTAZON).Select(p => new KeyValuePair<int, string>(p.POTAZON, p.POTNEV)))
        {
            // BerPotlekokBezarEvent is raised after the form has closed, whether or not a code was
            // picked.
            FormClosed += (s, e) => BerPotlekokBezarEvent?.Invoke();
        }

        /// <summary>
        /// This property passes straight through to the base's AktualisAzon.
        /// </summary>
        public int AktualisBerpotlekAzon { get => AktualisAzon; set => AktualisAzon = value; }
    }
}
