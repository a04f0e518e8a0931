/*
 * Edits one employee's payroll record (szamfejtes.szDB) and keeps it calculated. The input
 * controls' Validated handlers copy a value into the record only when it differs, then call
 * Szamol, which reruns the calculation and refreshes the form. SzamitasTiltas and
 * CsoportosValidalas suppress recalculation entirely, while CsakMegtekintes skips the calculation
 * but still refreshes the display. The net-pay box works in reverse: it adjusts the manual base
 * wage until the computed payable amount matches the typed one. Cancelling restores the record
 * before the form closes.
 */
using Ber.CustomControls;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Ber
{
    using ClassExtensions;

    public partial class SzamfejtesAlkalmazottForm : SzamfejtesAlapForm
    {
        #region Változók, tulajdonságok
        /// <summary>
        /// Set to true only by the Cancel handler, just before the record is restored, and never
        /// reset here; after that, every Szamol call and the net-pay handler return at once.
        /// </summary>
        private bool SzamitasTiltas = false;
        /// <summary>
        /// While false, the advance deduction handler neither stores the selected type nor
        /// remembers it in the settings.
        /// </summary>
        private bool berEloleg;
        #endregion Változók, tulajdonságok

        #region Események kezelése
        /// <summary>
        /// If computed values were edited by hand, the user must confirm that they will be lost.
        /// Yes clears the edits, hides the marker picture and removes their tab before
        /// recalculating. No returns without any change.
        /// </summary>
        private void SzamolButton_Click(object sender, EventArgs e)
        {
            if (Szamfejtes.ModositottakEAzAdatok(szamfejtes.szDB) == true)
            {
                if (MsgBox.Show("A számított adatok módosítva lettek, ha újraszámol ezek a módosítások elvesznek! Újraszámol?", "Kérdés", MsgButtons.YesNo, MsgBoxIcon.Question) == MsgBoxDialogResult.Yes)
                {
                    this.ModositottPicture.Visible = false;
                    this.tabControl.TabPages.Remove(ModositottTabPage);
                    Szamfejtes.ModositottAdatokTorlese(szamfejtes.szDB);
                }
                else
                {
                    return;
                }
            }

            Szamol();
        }

        private void LedolgozottOrakCalcBox_Validated(object sender, EventArgs e)
        {
            // Both the automatic value and the manual override are compared. A change to either
            // stores both and recalculates, and an unchanged box skips the recalculation.
            if (szamfejtes.szDB.LedolgozottOrakSzama != LedolgozottOrakCalcBox.ValueDecimal
             || szamfejtes.szDB.KeziLedolgozottOrakSzama != LedolgozottOrakCalcBox.ValueDecimal_Kezi)
            {
                szamfejtes.szDB.LedolgozottOrakSzama = LedolgozottOrakCalcBox.ValueDecimal;
                szamfejtes.szDB.KeziLedolgozottOrakSzama = LedolgozottOrakCalcBox.ValueDecimal_Kezi;
                Szamol();
            }
        }

        private void LedolgozotIdoreCalcBox_Validated(object sender, EventArgs e)
        {
            // Uses the same pairing of automatic and manual values as the hours box, here for the
            // base wage.
            if (szamfejtes.szDB.AlapBer != LedolgozotIdoreCalcBox.ValueDecimal
             || szamfejtes.szDB.KeziAlapBer != LedolgozotIdoreCalcBox.ValueDecimal_Kezi)
            {
                szamfejtes.szDB.AlapBer = LedolgozotIdoreCalcBox.ValueDecimal;
                szamfejtes.szDB.KeziAlapBer = LedolgozotIdoreCalcBox.ValueDecimal_Kezi;
                Szamol();
            }
        }

        private void LedolgozottNapokCalcBox_Validated(object sender, EventArgs e)
        {
            // Uses the same pairing of automatic and manual values, here for the number of days
            // worked.
            if (szamfejtes.szDB.LedolgozottNapokSzama != LedolgozottNapokCalcBox.ValueDecimal || szamfejtes.szDB.KeziLedolgozottNapokSzama != LedolgozottNapokCalcBox.ValueDecimal_Kezi)
            {
                szamfejtes.szDB.LedolgozottNapokSzama = LedolgozottNapokCalcBox.ValueDecimal;
                szamfejtes.szDB.KeziLedolgozottNapokSzama = LedolgozottNapokCalcBox.ValueDecimal_Kezi;
                Szamol();
            }
        }

        private void betSzabKorrCalcBox_Validated(object sender, EventArgs e)
        {
            // The raw text is parsed with decimal.Parse under the current culture, so text that is
            // not a number throws instead of being stored.
            if (szamfejtes.szDB.BetegszabadsagKorrekcioPenz != decimal.Parse(betSzabKorrCalcBox.Value))
            {
                szamfejtes.szDB.BetegszabadsagKorrekcioPenz = decimal.Parse(betSzabKorrCalcBox.Value);
                Szamol();
            }
        }

        private void betSzabKorrNapCalcBox_Validated(object sender, EventArgs e)
        {
            // Parsed with int.Parse, so only whole day counts are accepted.
            if (szamfejtes.szDB.BetegszabadsagKorrekcioNap != int.Parse(betSzabKorrNapCalcBox.Value))
            {
                szamfejtes.szDB.BetegszabadsagKorrekcioNap = int.Parse(betSzabKorrNapCalcBox.Value);
                Szamol();
            }
        }

        private void AdokotelesOsszegCalcBox_Validated(object sender, EventArgs e)
        {
            if (szamfejtes.szDB.KulfoldonDolgozikAdokotelesOsszeg != AdokotelesOsszegCalcBox.ValueDecimal)
            {
                szamfejtes.szDB.KulfoldonDolgozikAdokotelesOsszeg = AdokotelesOsszegCalcBox.ValueDecimal;
                Szamol();
            }
        }

        /// <summary>
        /// Toggles between a collapsed 140x50 box at x=835 and an expanded 400x230 box at x=575. In
        /// both states the right edge sits at 975 (835+140 and 575+400), so the box grows to the
        /// left.
        /// </summary>
        private void TesztGroupBox_MouseCaptureChanged(object sender, EventArgs e)
        {
            if (TesztGroupBox.Size == new Size(140, 50))
            {
                TesztGroupBox.Size = new Size(400, 230);
                TesztGroupBox.Location = new Point(575, 50);
            }
            else
            {
                TesztGroupBox.Size = new Size(140, 50);
                TesztGroupBox.Location = new Point(835, 50);
            }
        }

        /// <summary>
        /// Returns without touching the cursor while calculation is suppressed. In view-only mode
        /// the stored results are shown unchanged, but the form is still refreshed.
        /// </summary>
        private void Szamol()
        {
            if (SzamitasTiltas || CsoportosValidalas)
                return;

            this.Cursor = Cursors.WaitCursor;

            if (CsakMegtekintes == false)
            {
                szamfejtes.Szamol();
            }
            FormAdatokFrissitese();
            this.Cursor = Cursors.Default;
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The report is rebuilt from the employment id each time its tab is selected.
            // Simplified employment uses the Egysz layout, and every other kind uses the
            // Alkalmazott layout.
            if (tabControl.SelectedTab == reportTabPage)
            {
                if (szamfejtes.szDB.JOGVISZONY.FoglalkozasJellege == Allando.FoglalkoztatasJellege.EgyszerusitettFoglalkoztats6)
                {
                    reportViewer.FoRiport = new NyilvantartoLap(szamfejtes.szDB.JOGVISZONY.JOGAZON, NyilvantartoLap.Tipus.Egysz);
                }
                else
                {
                    reportViewer.FoRiport = new NyilvantartoLap(szamfejtes.szDB.JOGVISZONY.JOGAZON, NyilvantartoLap.Tipus.Alkalmazott);
                }
                reportViewer.Betolt();
            }
            else if (tabControl.SelectedTab == adatokTabPage)
            {
                FormAdatokFrissitese();
            }
        }

        private void kltsHelyListaControl_Validated(object sender, EventArgs e)
        {
            // FirstOrDefault leaves KTGHELY null when no cost centre of the company has the
            // selected code.
            szamfejtes.szDB.KTGHELY = Adatbazis.DB.vallalat.KTGHELY.FirstOrDefault(k => k.Kod == kltsHelyListaControl.KivalasztottAzon);
        }

        private void MegseButton_Click(object sender, EventArgs e)
        {
            // View-only mode closes without asking. Otherwise, answering No keeps the form open,
            // and answering Yes disables recalculation before the record is restored.
            if (CsakMegtekintes == false)
            {
                if (MsgBox.Show("A módosított adatok el fognak veszni! Folytatja?", "Figyelmeztetés!", MsgButtons.YesNo, MsgBoxIcon.Warning) == MsgBoxDialogResult.No)
                    return;

                SzamitasTiltas = true;

                SzamfejtesVisszaallit();
            }
            // Subscribers are notified before the form closes, in both view-only and edit mode.
            if (BezarEvent != null)
            {
                BezarEvent();
            }
            Close(OsForm.MegjelenitesiMod.Lentrol);
        }

        private void berElolegLevonasJogcimListaControl_Validated(object sender, EventArgs e)
        {
            if (berEloleg == false)
                return;
            // The selected id is converted through decimal and cast to int, which truncates any
            // fraction toward zero.
            szamfejtes.szDB.BerelolegLevonasAzonosito = (int)(Segedeszkoz.toDecimal(berElolegLevonasJogcimListaControl.KivalasztottAzon));
            // The choice is saved as the user's default for next time. A null id is saved as 1.
            Properties.Settings.Default.UtolsoBerelolegLevonasJogcimAzon = szamfejtes.szDB.BerelolegLevonasAzonosito ?? 1;
            Properties.Settings.Default.Save();
        }

        private void AdomentesOsszegCalcBox_Validated(object sender, EventArgs e)
        {
            // The manual-mode flag is compared as well, so toggling between automatic and manual
            // mode alone also triggers a recalculation. In manual mode the typed amount is stored.
            if (szamfejtes.szDB.SzakmunkasTanuloAdomentesOsszegSZJA != (AdomentesOsszegCalcBox.ValueDecimal_Kezi ?? AdomentesOsszegCalcBox.ValueDecimal_Auto) ||
                szamfejtes.szDB.SzakmunkasTanuloAdomentesOsszegSZJAKezi != AdomentesOsszegCalcBox.KeziMod)
            {
                szamfejtes.szDB.SzakmunkasTanuloAdomentesOsszegSZJA = AdomentesOsszegCalcBox.ValueDecimal_Kezi ?? AdomentesOsszegCalcBox.ValueDecimal_Auto;
                szamfejtes.szDB.SzakmunkasTanuloAdomentesOsszegSZJAKezi = AdomentesOsszegCalcBox.KeziMod;
                Szamol();
            }
        }

        private void kifizetendoTextBox_Validated(object sender, EventArgs e)
        {
            // The handler acts only when editing is allowed and the rounded typed amount differs
            // from the current payable amount for the payment method, so leaving the box unchanged
            // starts no search.
            if (SzamitasTiltas || CsoportosValidalas || CsakMegtekintes || kifizetendoTextBox.ValueDecimal.Kerekit() == Segedeszkoz.toDecimal(Segedeszkoz.KifizetendoBerfizModSzerint(szamfejtes.szDB)))
                return;

            // Declining restores the displayed amount from the record rather than keeping the
            // typed one.
            if (MsgBox.Kerdes("Számítsa ki a program azt a bruttó bért, ami ehhez a kifizetendő összeghez a legközelebbi eredményt adja?", "Kérdés", MessageBoxDefaultButton.Button2) == MsgBoxDialogResult.No)
            {
                this.FormAdatokFrissitese();
                return;
            }

            using (new HourGlass())
            {
                // Runs at most 11 passes (i = 0 to 10) and stops early only when the rounded
                // target equals the payable amount exactly. Each pass recalculates with
                // szamfejtes.Szamol directly, so the form is refreshed once, after the loop.
                for (int i = 0; i <= 10; i++)
                {
                    decimal diff = kifizetendoTextBox.ValueDecimal.Kerekit() - Segedeszkoz.toDecimal(Segedeszkoz.KifizetendoBerfizModSzerint(szamfejtes.szDB));
                    if (diff == decimal.Zero)
                        break;

                    decimal coefficient;
                    if (i == 0)
                    {
                        // The first pass seeds the manual base wage with the desired net amount
                        // itself. The later passes then correct upward from there.
                        szamfejtes.szDB.KeziAlapBer = kifizetendoTextBox.ValueDecimal.Kerekit();
                    }
                    else
                    {
                        // Each later pass adds diff divided by this coefficient to the base wage.
                        // For example, a target of 200000 against a payable amount of 133000 gives
                        // a diff of 67000 and a step of about 100752. When the gap is 5 or less,
                        // the coefficient doubles to 1.33, halving the step: a diff of 4 adds
                        // about 3.
                        coefficient = 0.665M;
                        if (Math.Abs(diff) <= 5)
                            coefficient *= 2;
                        szamfejtes.szDB.KeziAlapBer = ((szamfejtes.szDB.KeziAlapBer ?? 0M) + (diff / coefficient)).Kerekit();
                    }
                    // A large negative diff could push the base wage below zero, so it is clamped
                    // at zero before recalculating.
                    if (szamfejtes.szDB.KeziAlapBer < 0M)
                        szamfejtes.szDB.KeziAlapBer = 0M;
                    szamfejtes.Szamol();
                }
                this.FormAdatokFrissitese();
            }
        }
        #endregion Események kezelése

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage reportTabPage;
        protected CalcBox kifizetendoTextBox;
        protected System.Windows.Forms.TabPage adatokTabPage;
        protected CalcBox betSzabKorrCalcBox;
        protected CalcBox LedolgozottNapokCalcBox;
        protected CalcBox LedolgozottOrakCalcBox;
        protected CalcBox betSzabKorrNapCalcBox;
        protected CalcBox AdokotelesOsszegCalcBox;
        protected CalcBox LedolgozotIdoreCalcBox;
        private System.Windows.Forms.GroupBox TesztGroupBox;
        private Ber.CustomControls.ReportViewerEx reportViewer;
        private System.Windows.Forms.TabPage ModositottTabPage;
        private System.Windows.Forms.PictureBox ModositottPicture;
        private ListaUserControl kltsHelyListaControl;
        private ListaUserControl berElolegLevonasJogcimListaControl;
        protected CalcBox AdomentesOsszegCalcBox;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components; it is disposed only on an explicit
            // Dispose call, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
