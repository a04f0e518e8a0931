/*
 * Starts the program. The current thread and the threads started later all get Hungarian culture,
 * the database is opened, and the main window, kept in foForm, runs the message loop.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Ber
{
    public static class Program
    {
        /// <summary>The main window.</summary>
        public static FoForm foForm;

        [STAThread]
        public static void Main()
        {
            CultureInfo hu = new CultureInfo("hu-HU");
            Thread.CurrentThread.CurrentCulture = hu;
            Thread.CurrentThread.CurrentUICulture = hu;
            // The default cultures cover threads started later, which would otherwise not take the
            // culture set on this thread.
            CultureInfo.DefaultThreadCurrentCulture = hu;
            CultureInfo.DefaultThreadCurrentUICulture = hu;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Adatbazis.DB.Megnyit();
            foForm = new FoForm();
            Application.Run(foForm);
        }
    }
}
