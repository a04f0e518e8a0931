/*
 * Shows the wait cursor from construction until Dispose, which restores the cursor that the field
 * initializer captured before the constructor body ran.
 */
using System;
using System.Windows.Forms;

namespace Ber
{
    /// <summary>Shows the wait cursor until disposed.</summary>
    public class HourGlass : IDisposable
    {
        private readonly Cursor elozo = Cursor.Current;

        public HourGlass()
        {
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            Cursor.Current = elozo;
        }
    }
}
