using System;
using System.Linq;

namespace Ber
{
    /// <summary>Base of the payroll windows: the payroll shown, its view-only mode, refresh and restore.</summary>
    public class SzamfejtesAlapForm : OsForm
    {
        protected Szamfejtes szamfejtes;
        /// <summary>View only: the figures are shown, never recalculated.</summary>
        protected bool CsakMegtekintes;
        /// <summary>Set while the boxes are being filled, so their events do not recalculate.</summary>
        protected bool CsoportosValidalas;
        /// <summary>Called when the window is closed by its own buttons.</summary>
        public Action BezarEvent;

        public SzamfejtesAlapForm()
        {
        }

        public SzamfejtesAlapForm(Szamfejtes szamfejtes, bool csakMegtekintes)
        {
            this.szamfejtes = szamfejtes;
            CsakMegtekintes = csakMegtekintes;
        }

        /// <summary>Shows the payroll's figures in the window's boxes.</summary>
        protected virtual void FormAdatokFrissitese()
        {
        }

        /// <summary>
        /// Puts back the payroll's saved values (and those of its lines) and shows them, so a box
        /// validated while the window closes writes back the saved value.
        /// </summary>
        protected void SzamfejtesVisszaallit()
        {
            SZAMFEJT sz = szamfejtes.szDB;
            foreach (object sor in sz.SZEJUT.Cast<object>().Concat(sz.SZLEVON).Concat(sz.SZNEMREND).Concat(sz.SZTBEL).ToList())
                Adatbazis.DB.Ujratolt(sor);
            Adatbazis.DB.Ujratolt(sz);
            FormAdatokFrissitese();
        }
    }
}
