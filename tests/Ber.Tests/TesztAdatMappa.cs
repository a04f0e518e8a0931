using System;
using System.IO;
using Ber;

namespace Ber.Tests
{
    /// <summary>Each test gets a new, empty data folder and an empty store; no message box is shown.</summary>
    public abstract class TesztAdatMappa : IDisposable
    {
        protected readonly string Mappa;

        protected TesztAdatMappa()
        {
            Mappa = Path.Combine(Path.GetTempPath(), "ber-teszt-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Mappa);
            Environment.SetEnvironmentVariable("BER_ADATOK", Mappa);
            Adatbazis.DB.Megnyit();
            MsgBox.Csendes = true;
            MsgBox.Uzenetek.Clear();
        }

        /// <summary>A saved company with one person and one employment, made current.</summary>
        protected JOGVISZONY Alapadatok(string vazon = "101")
        {
            var v = new VALLAL { VAzon = vazon, VNEV = "Minta Kft." };
            var sz = new SZEMELY { VEZNEV = "Kiss", UTONEV = "Anna", ADOAZON = "8412345678" };
            var j = new JOGVISZONY { FoglalkozasJellege = "2", BELEPES = new DateTime(2018, 1, 1) };
            Adatbazis.DB.DbForintBer.AddObject(v);
            v.SZEMELY.Add(sz);
            sz.JOGVISZONY.Add(j);
            Adatbazis.DB.SaveDB();
            Globalis.AktualisVAzon = vazon;
            return j;
        }

        public virtual void Dispose()
        {
            try { Directory.Delete(Mappa, true); } catch (IOException) { }
        }
    }
}
