/*
 * Opens the employment relation form on test data and works it through reflection. Mezo reads
 * private controls and Hiv calls private handlers directly. The tests check loading, saving on OK,
 * undo on cancel, allowance rows added from the grid and from the pick list, row deletion after a
 * confirmation, and date window checks. They also call the static rule on overlapping relations
 * directly.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ber.CustomControls;
using Xunit;

namespace Ber.Tests
{
    public class JogviszonyTests : TesztAdatMappa
    {
        /// <summary>
        /// Reads a private instance field by name. A wrong name makes GetField return null, so the
        /// call fails with NullReferenceException.
        /// </summary>
        private static T Mezo<T>(object o, string nev) =>
            (T)o.GetType().GetField(nev, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Calls a private instance method with the given arguments. Any exception raised inside
        /// arrives wrapped in a TargetInvocationException.
        /// </summary>
        private static object Hiv(object o, string nev, params object[] p) =>
            o.GetType().GetMethod(nev, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, p);

        /// <summary>
        /// The form is shown before it is returned, so the tests can check Visible. Callers dispose
        /// it with using.
        /// </summary>
        private static JogviszonyTorzsForm Megnyit(JOGVISZONY j)
        {
            var f = new JogviszonyTorzsForm(j.SZEMELY, j);
            f.Show();
            return f;
        }

        [Fact]
        public void UrlapBetoltiModositjaEsMenti()
        {
            JOGVISZONY j = Alapadatok();
            j.MUNKAKOR = "könyvelő";
            j.HAVIBER = 300000;
            Adatbazis.DB.SaveDB();
            using (JogviszonyTorzsForm f = Megnyit(j))
            {
                // Dates are shown with a trailing dot, as "2018.01.01.".
                Assert.Equal("2018.01.01.", Mezo<TextBox>(f, "belepDatumTextBox").Text);
                Assert.Equal("könyvelő", Mezo<TextBox>(f, "munkaKorTextBox").Text);
                Assert.Equal("2", Mezo<ListaUserControl>(f, "foglJellListaControl").KivalasztottAzon);
                Mezo<CalcBox>(f, "haviberTextBox").Text = "350000";
                Mezo<TextBox>(f, "kilepDatumTextBox").Text = "2018.06.30.";
                Mezo<Button>(f, "OkButton").PerformClick();
                // After a successful OK the form hides itself. Reopening the database then proves
                // that the new pay, the leaving date and the unchanged job title were stored.
                Assert.False(f.Visible);
            }
            Adatbazis.DB.Megnyit();
            JOGVISZONY m = Adatbazis.DB.DbForintBer.JOGVISZONY.Single();
            Assert.Equal(350000m, m.HAVIBER);
            Assert.Equal(new DateTime(2018, 6, 30), m.KILEPES);
            Assert.Equal("könyvelő", m.MUNKAKOR);
        }

        [Fact]
        public void MegseVisszaallitjaAMentettErtekeket()
        {
            JOGVISZONY j = Alapadatok();
            using (JogviszonyTorzsForm f = Megnyit(j))
            {
                DataGridView g = Mezo<DataGridView>(f, "BerpotlekDataGridView");
                // Cells are filled in column order: empty name, code 1, rate 10. RowValidated is
                // invoked by hand because no user event fires. It adds the allowance to the
                // in-memory collection at once.
                int i = g.Rows.Add(null, 1, 10m);
                Hiv(f, "BerpotlekDataGridView_RowValidated", g, new DataGridViewCellEventArgs(0, i));
                Assert.Single(j.JOGPOTLEK);
                Mezo<Button>(f, "MegseButton").PerformClick();
            }
            // Cancel must remove the allowance that RowValidated added, even though nothing was
            // saved.
            Assert.Empty(j.JOGPOTLEK);
        }

        [Fact]
        public void BerpotlekSorMentesEsTorles()
        {
            JOGVISZONY j = Alapadatok();
            using (JogviszonyTorzsForm f = Megnyit(j))
            {
                DataGridView g = Mezo<DataGridView>(f, "BerpotlekDataGridView");
                // A row without a code fails validation. It leaves an error on the PNEV cell and
                // adds nothing.
                int i = g.Rows.Add(null, null, 15m);
                Hiv(f, "BerpotlekDataGridView_RowValidated", g, new DataGridViewCellEventArgs(0, i));
                Assert.Empty(j.JOGPOTLEK);
                Assert.NotEqual("", g.Rows[i].Cells["PNEV"].ErrorText);

                // The pick list's choice (F1) comes back into the new-entry row, the amount is typed after.
                var lista = new BerpotlekokForm(true) { AktualisBerpotlekAzon = 3 };
                // A pick list holding allowance id 3 is placed into the form's private field.
                // BerpotlekBezarva then copies that choice into the current grid row.
                f.GetType().GetField("berpotlekokForm", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, lista);
                Hiv(f, "BerpotlekBezarva");
                g.CurrentRow.Cells["MERTEK"].Value = 15m;
                Hiv(f, "BerpotlekDataGridView_RowValidated", g, new DataGridViewCellEventArgs(0, g.CurrentRow.Index));
                JOGPOTLEK p = j.JOGPOTLEK.Single();
                Assert.Equal(3, p.POTAZON);
                Assert.Equal(15m, p.POTMERT);
                // The modifier name is taken from the current user.
                Assert.Equal(Globalis.Felhasznalo.Nev, p.MODNEV);
                Mezo<Button>(f, "OkButton").PerformClick();
            }
            Adatbazis.DB.Megnyit();
            j = Adatbazis.DB.DbForintBer.JOGVISZONY.Single();
            Assert.Equal(3, j.JOGPOTLEK.Single().POTAZON);
            using (JogviszonyTorzsForm f = Megnyit(j))
            {
                DataGridView g = Mezo<DataGridView>(f, "BerpotlekDataGridView");
                // The current cell selects the row that the delete handler works on.
                g.CurrentCell = g.Rows[0].Cells["MERTEK"];
                // MsgBox.Valasz answers the confirmation question in advance. "No" keeps the
                // allowance and "Yes" deletes it, and the deletion is checked again after
                // reopening.
                MsgBox.Valasz = MsgBoxDialogResult.No;
                Hiv(f, "BerpotlekTorlesButton_Click", null, EventArgs.Empty);
                Assert.Single(j.JOGPOTLEK);
                MsgBox.Valasz = MsgBoxDialogResult.Yes;
                Hiv(f, "BerpotlekTorlesButton_Click", null, EventArgs.Empty);
                Assert.Empty(j.JOGPOTLEK);
            }
            Adatbazis.DB.Megnyit();
            Assert.Empty(Adatbazis.DB.DbForintBer.JOGVISZONY.Single().JOGPOTLEK);
        }

        [Fact]
        public void KarrierhidKezdeteCsakAzIdoablakbanLehet()
        {
            JOGVISZONY j = Alapadatok();
            using (JogviszonyTorzsForm f = Megnyit(j))
            {
                TextBox tol = Mezo<TextBox>(f, "KarrierhidTolTextBox"), ig = Mezo<TextBox>(f, "KarrierhidIgTextBox");
                HibaJelzo ep = Mezo<HibaJelzo>(f, "errorProviderAll");
                Mezo<ChooseBox>(f, "KarrierhidChBox").Text = "I";
                // A start date of 2016.07.31 is refused, and the error text names 2016. 08. 01. as
                // the earliest allowed date.
                tol.Text = "2016.07.31.";
                Assert.False((bool)Hiv(f, "TeljesValidalas", false));
                Assert.Contains("2016. 08. 01.", ep.GetError(tol));
                tol.Text = "2016.09.15.";
                // With the start now accepted, an end date of 2017.10.01 is refused, while
                // 2017.09.30 passes the full check.
                ig.Text = "2017.10.01.";
                Assert.False((bool)Hiv(f, "TeljesValidalas", false));
                Assert.Equal("", ep.GetError(tol));
                Assert.NotEqual("", ep.GetError(ig));
                ig.Text = "2017.09.30.";
                Assert.True((bool)Hiv(f, "TeljesValidalas", false));

                // Switching on the rehabilitation option without its dates makes validation fail
                // on the start date box.
                Mezo<ChooseBox>(f, "rehabChooseBox").Text = "I";
                Assert.False((bool)Hiv(f, "TeljesValidalas", false));
                Assert.NotEqual("", ep.GetError(Mezo<TextBox>(f, "rehabtolTextBox")));
            }
        }

        [Fact]
        public void AtfedoAzonosJelleguJogviszonyNemLehet()
        {
            JOGVISZONY j = Alapadatok();
            j.FOGMOD = "01";
            SZEMELY sz = j.SZEMELY;
            DateTime d1 = new DateTime(2018, 6, 1), d0 = new DateTime(2017, 12, 31);
            // The existing relation has FOGMOD "01" and starts on 2018-01-01. A new one of type 3
            // with the same mode, starting 2018-06-01, is refused. Case 1 ends on 2017-12-31,
            // before the existing relation, and passes. Case 2 passes the existing relation itself
            // and also passes.
            Assert.NotEqual("", JogviszonyTorzsForm.TobbJogviszonyOsszefuggesSzabalyok(false, "3", "01", null, sz, d1, null));
            Assert.True("" == JogviszonyTorzsForm.TobbJogviszonyOsszefuggesSzabalyok(false, "3", "01", null, sz, null, d0), "1");
            Assert.True("" == JogviszonyTorzsForm.TobbJogviszonyOsszefuggesSzabalyok(false, "2", "01", j, sz, d1, null), "2");
            Assert.True("" == JogviszonyTorzsForm.TobbJogviszonyOsszefuggesSzabalyok(false, "1", null, null, sz, d1, null), "3");
            Assert.True("" == JogviszonyTorzsForm.TobbJogviszonyOsszefuggesSzabalyok(false, "5", "01", null, sz, d1, null), "4");
            Assert.True("" == JogviszonyTorzsForm.TobbJogviszonyOsszefuggesSzabalyok(false, "2", "X", null, sz, d1, null), "5");

            var sz2 = new SZEMELY { VEZNEV = "Nagy" };
            sz.VALLAL.SZEMELY.Add(sz2);
            sz2.JOGVISZONY.Add(new JOGVISZONY { FoglalkozasJellege = "1" });
            Adatbazis.DB.SaveDB();
            // Another person's type 1 relation causes no error in this company. Once the company
            // type is Egyeni2, the same call returns a message. Case 7 passes that person's own
            // relation and is not refused.
            Assert.True("" == JogviszonyTorzsForm.TobbJogviszonyOsszefuggesSzabalyok(false, "1", null, null, sz, d1, null), "6");
            sz.VALLAL.VTIPUS = Allando.VallalkozasTipusa.Egyeni2;
            Assert.StartsWith("Egyéni vállalkozásban", JogviszonyTorzsForm.TobbJogviszonyOsszefuggesSzabalyok(false, "1", null, null, sz, d1, null));
            Assert.True("" == JogviszonyTorzsForm.TobbJogviszonyOsszefuggesSzabalyok(false, "1", null, sz2.JOGVISZONY.Single(), sz2, d1, null), "7");

            // A null relation opens the form for a new entry on the same person.
            using (JogviszonyTorzsForm f = new JogviszonyTorzsForm(sz, null))
            {
                f.Show();
                Mezo<ListaUserControl>(f, "foglJellListaControl").KivalasztottAzon = "2";
                Mezo<ListaUserControl>(f, "foglModListaControl").KivalasztottAzon = "01";
                Mezo<TextBox>(f, "belepDatumTextBox").Text = "2019.01.01.";
                // Old messages are cleared so that Single sees only the one raised by this OK
                // click.
                MsgBox.Uzenetek.Clear();
                Mezo<Button>(f, "OkButton").PerformClick();
                Assert.StartsWith("Ha egy személynek", MsgBox.Uzenetek.Single());
                // The refused OK keeps the form open, and Cancel afterwards leaves the person with
                // a single relation.
                Assert.True(f.Visible);
                Mezo<Button>(f, "MegseButton").PerformClick();
            }
            Assert.Single(sz.JOGVISZONY);
        }
    }
}
