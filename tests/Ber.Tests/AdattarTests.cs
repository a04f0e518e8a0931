using System.Linq;
using Ber;
using Xunit;

namespace Ber.Tests
{
    public class AdattarTests : TesztAdatMappa
    {
        [Fact]
        public void MentettAdattarUjBetoltesbenUgyanaz()
        {
            JOGVISZONY j = Alapadatok();
            Assert.NotEqual(0, j.JOGAZON);
            Assert.Equal(j.SZEMELY.SZEMELYAZ, j.SZEMELYAZ);

            Adatbazis.DB.Megnyit();

            VALLAL v = Adatbazis.DB.vallalat;
            Assert.Equal("Minta Kft.", v.VNEV);
            SZEMELY sz = v.SZEMELY.Single();
            Assert.Equal("101", sz.VAzon);
            JOGVISZONY j2 = sz.JOGVISZONY.Single();
            Assert.Equal(j.JOGAZON, j2.JOGAZON);
            Assert.Same(sz, j2.SZEMELY);
            Assert.Equal(new System.DateTime(2018, 1, 1), j2.BELEPES);
            Assert.Same(j2, Adatbazis.DB.DbForintBer.JOGVISZONY.Single());
        }

        [Fact]
        public void UjGyermekKulcsotEsHivatkozastKap()
        {
            SZEMELY sz = Alapadatok().SZEMELY;
            var uj = new JOGVISZONY { FoglalkozasJellege = "5" };
            sz.JOGVISZONY.Add(uj);
            Assert.Same(sz, uj.SZEMELY);
            Assert.Empty(Adatbazis.DB.DbForintBer.JOGVISZONY.Where(x => x == uj));

            Adatbazis.DB.SaveDB();

            Assert.True(uj.JOGAZON > 0);
            Assert.Equal(2, Adatbazis.DB.DbForintBer.JOGVISZONY.Select(x => x.JOGAZON).Distinct().Count());
        }

        [Fact]
        public void DeleteObjectKiveszASzulobol()
        {
            JOGVISZONY j = Alapadatok();
            SZEMELY sz = j.SZEMELY;

            Adatbazis.DB.DbForintBer.DeleteObject(j);
            Adatbazis.DB.SaveDB();

            Assert.Empty(sz.JOGVISZONY);
            Adatbazis.DB.Megnyit();
            Assert.Empty(Adatbazis.DB.DbForintBer.JOGVISZONY);
            Assert.Single(Adatbazis.DB.DbForintBer.SZEMELY);
        }

        [Fact]
        public void UjratoltVisszateszAMentettErtekeket()
        {
            JOGVISZONY j = Alapadatok();
            j.FoglalkozasJellege = "7";
            j.BELEPES = null;

            Adatbazis.DB.Ujratolt(j);

            Assert.Equal("2", j.FoglalkozasJellege);
            Assert.Equal(new System.DateTime(2018, 1, 1), j.BELEPES);
        }
    }
}
