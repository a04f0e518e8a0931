/*
 * Shows the EGYEBJUT rows ordered by EGYEBAZ as (EGYEBAZ, EGYEBNEV) pairs in the KodValasztoForm
 * base.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ber
{
    /// <summary>The other benefits to choose from (EGYEBJUT).</summary>
    public class EgyebJuttatasokForm : KodValasztoForm
    {
        public event Action EgyebJuttatasokBezarEvent;

        public EgyebJuttatasokForm(bool valasztoMod)
            : base("Egyéb juttatások", valasztoMod, Adatbazis.DB.DbForintBer.EGYEBJUT.OrderBy(j => j.EGYEBAZ).Select(j => new KeyValuePair<int, string>(j.EGYEBAZ, j.EGYEBNEV)))
        {
            // EgyebJuttatasokBezarEvent is raised after the form has closed, so listeners can
            // reread the list.
            FormClosed += (s, e) => EgyebJuttatasokBezarEvent?.Invoke();
        }

        /// <summary>
        /// This property passes straight through to the base's AktualisAzon.
        /// </summary>
        public int AktualisEgyebJutAzon { get => AktualisAzon; set => AktualisAzon = value; }
    }
}
