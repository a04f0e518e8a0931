/*
 * Handles editing and validation for one record's wage-supplement grid and its allowance flag
 * boxes. Rows of BerpotlekDataGridView are backed by JOGPOTLEK entities kept in each row's Tag:
 * RowValidated creates or updates them, PotlekTorlese deletes them, and BerpotlekBezarva saves and
 * reloads the grid after the F1 picker closes. PotlekJuttat_KeyDown stores the active row index,
 * disables the form and opens a picker whose close event is wired back to the matching handler,
 * which re-enables the form and restores the row. Each flag box whose text is "I" shows its date
 * or amount fields, and any other value hides and clears them with their errors. Most of these
 * handlers then rerun SzocHoKedvezmenyekValidalasa, which allows at most one of eleven flags to be
 * set at once.
 */
using System;
using System.Windows.Forms;
using Ber.CustomControls;
using ClassExtensions;

namespace Ber
{
    public partial class JogviszonyTorzsForm : OsForm
    {
        /// <summary>
        /// Copies a validated grid row into its JOGPOTLEK entity. It runs after the row loses focus
        /// and only gets past the early returns when the row is not the new-entry row,
        /// TeljesenUresSorTorles returns false for it, and ValidateRow leaves no error for it
        /// according to NincsSorHiba.
        /// </summary>
        private void BerpotlekDataGridView_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (BerpotlekDataGridView.Rows[e.RowIndex].IsNewRow)
                return;
            if (TeljesenUresSorTorles(BerpotlekDataGridView.Rows[e.RowIndex]))
                return;

            // Validation must run before NincsSorHiba is asked, so the error check reflects the
            // current cell values and not those left from an earlier pass.
            BerpotlekDataGridView.ValidateRow(e.RowIndex);
            if (!BerpotlekDataGridView.NincsSorHiba(e.RowIndex))
                return;

            JOGPOTLEK Jogpotlek = (JOGPOTLEK)BerpotlekDataGridView.Rows[e.RowIndex].Tag;
            DataGridViewRow Sor = BerpotlekDataGridView.Rows[e.RowIndex];
            // A row with no Tag has never been saved; the new entity is added to jogviszony's
            // JOGPOTLEK collection and stored in the Tag, so later validations of the same row
            // update this entity instead of adding another one.
            if (Jogpotlek == null)
            {
                Jogpotlek = new JOGPOTLEK();
                jogviszony.JOGPOTLEK.Add(Jogpotlek);
                BerpotlekDataGridView.Rows[e.RowIndex].Tag = Jogpotlek;
            }

            // The supplement id comes from the PNEV combo value, not from the PKOD text. An empty
            // combo gives 0, and a non-null value is unboxed straight to int, so the combo must
            // hold int values.
            Jogpotlek.POTAZON = ((DataGridViewComboBoxCell)Sor.Cells["PNEV"]).Value != null ? (int)((DataGridViewComboBoxCell)Sor.Cells["PNEV"]).Value : 0;
            // The amount is parsed from the formatted text shown in the cell, so a value the user
            // typed but did not commit is not the one that gets read.
            Jogpotlek.POTMERT = Segedeszkoz.toDecimal(Sor.Cells["MERTEK"].FormattedValue.ToString());
            // Every accepted edit stamps the current local time and the logged-in user's name,
            // even when no field actually changed.
            Jogpotlek.MODDATE = DateTime.Now;
            Jogpotlek.MODNEV = Globalis.Felhasznalo.Nev;
        }

        /// <summary>
        /// Runs when the supplement picker closes. It saves pending changes, re-enables the form
        /// that was disabled when the picker opened, rebuilds the grid and its combo lists, puts
        /// the current cell back on the row recorded before F1, and then writes the chosen id into
        /// that row.
        /// </summary>
        private void BerpotlekBezarva()
        {
            // Elmentjük a bérpótlék adatait
            Adatbazis.DB.SaveDB();

            // Without this the form stays disabled, because PotlekJuttat_KeyDown disabled it
            // before showing the picker.
            this.Enabled = true;
            // Reloading rebuilds the rows, so the saved row index is the only link back to where
            // the user was; the bounds check below skips it when it is -1 or the grid now has
            // fewer rows.
            BerpotlekGridBetoltese();
            BerpotlekGridComboBetoltese();

            // Visszaállítjuk az aktív sort
            if (BerpotlekDataGridView.Rows.Count > PotlekAktivSorIndex && PotlekAktivSorIndex >= 0)
            {
                BerpotlekDataGridView.CurrentCell = BerpotlekDataGridView.Rows[PotlekAktivSorIndex].Cells["PKOD"];
                // A chosen code goes into a row added before the new-entry row, which keeps no value under Mono.
                if (BerpotlekDataGridView.CurrentRow.IsNewRow && berpotlekokForm?.AktualisBerpotlekAzon != -1)
                    BerpotlekDataGridView.CurrentCell = BerpotlekDataGridView.Rows[BerpotlekDataGridView.Rows.Add()].Cells["PKOD"];
            }

            // AktualisBerpotlekAzon of -1 means nothing was picked. Otherwise the same id goes
            // into both PKOD and PNEV, and it is stored only when the row next passes
            // RowValidated, which reads PNEV into POTAZON.
            if ((berpotlekokForm != null) && (berpotlekokForm.AktualisBerpotlekAzon != -1))
                if (BerpotlekDataGridView.CurrentCell != null)
                {
                    BerpotlekDataGridView.CurrentCell.OwningRow.Cells["PKOD"].Value = berpotlekokForm.AktualisBerpotlekAzon;
                    BerpotlekDataGridView.CurrentCell.OwningRow.Cells["PNEV"].Value = berpotlekokForm.AktualisBerpotlekAzon;
                }
        }

        /// <summary>
        /// Having any handler here keeps the grid from showing its default error dialog when a cell
        /// value does not fit its column, such as a combo value missing from the reloaded list.
        /// </summary>
        private void BerpotlekDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.Cancel = false;
        }

        /// <summary>
        /// Deletes one supplement row. A row with a Tag is deleted through DbForintBer, saved, and
        /// the grid is reloaded so the row disappears with the reload. A row without a Tag was
        /// never stored and is only removed from the grid, and only when SortIs is true and it is
        /// not the new-entry row, which the grid does not allow to be removed.
        /// </summary>
        private void PotlekTorlese(DataGridViewRow sor, bool SortIs)
        {
            if (sor == null)
                return;
            if (sor.Tag != null)
            {
                JOGPOTLEK JogPotlek = (JOGPOTLEK)sor.Tag;
                if (JogPotlek != null)
                {
                    Adatbazis.DB.DbForintBer.DeleteObject(JogPotlek);
                    Adatbazis.DB.SaveDB();
                    BerpotlekGridBetoltese();                  
                }

            }
            else
            {
                if (SortIs && !sor.IsNewRow)
                    BerpotlekDataGridView.Rows.Remove(sor);
            }
        }

        /// <summary>
        /// Delete button for the supplement grid. It does nothing without a real current row, and
        /// it asks first. Button2 is the default, so pressing Enter answers No.
        /// </summary>
        private void BerpotlekTorlesButton_Click(object sender, EventArgs e)
        {
            if (BerpotlekDataGridView.CurrentRow == null || BerpotlekDataGridView.CurrentRow.IsNewRow)
                return;

            if (MsgBox.Show("Biztos hogy törli a kiválasztott bérpótlékot?", "Figyelem!", MsgButtons.YesNo, MsgBoxIcon.Question, MessageBoxDefaultButton.Button2, MsgBoxAnimateStyle.FadeIn, "", "", "") == MsgBoxDialogResult.Yes)
                PotlekTorlese(BerpotlekDataGridView.CurrentRow, true);
               
        }

        /// <summary>
        /// Form-level key handling for both grids, always returning true. Ctrl+T presses the delete
        /// button of whichever grid has focus, so the confirmation dialog is reused. F1 opens the
        /// picker for the group box that contains the focused control.
        /// </summary>
        private bool PotlekJuttat_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl + Törlés - aktív sor törlése
            if (e.KeyCode == Keys.T && e.Control)
            {
                // Routing through PerformClick keeps the deletion behind the same guards and
                // question as a mouse click.
                if (ActiveControl == EgyebJutDataGridView)
                {
                    e.Handled = true;
                    EgyJutTorlesButton.PerformClick();
                }
                else if (ActiveControl == BerpotlekDataGridView)
                {
                    e.Handled = true;
                    BerpotlekTorlesButton.PerformClick();
                }
            }
            
            // F1 - billentyűvel a táblázat elemein lev=vő értéket tudjuk módosítja
            else if (e.KeyCode == Keys.F1)
            {
                // The parent group box, not the grid itself, decides which picker opens, so F1
                // works from any control inside either box.
                Control Sziuloje = SzuloKereso(ActiveControl, typeof(GroupBoxControl));
                // Egyéb Juttatások
                if ((Sziuloje == EgyebJutGroupBox))
                {
                    // Stored before the picker opens so the close handler can put the cursor back
                    // on this row; -1 means no row was current.
                    EgyebJutUtolsoAktivSorIndex = EgyebJutDataGridView.CurrentRow == null ? -1 : EgyebJutDataGridView.CurrentRow.Index;

                    e.Handled = true;
                    // A new picker is created on every F1 press, but it is shown and wired up only
                    // when the grid has a current row.
                    egyebJuttatasokForm = new EgyebJuttatasokForm(true);
                    if (EgyebJutDataGridView.CurrentRow != null)
                    {
                        // Ha már tárolt adat
                        if (EgyebJutDataGridView.CurrentCell.OwningRow.Tag != null)
                            egyebJuttatasokForm.AktualisEgyebJutAzon = ((JOGEJUT)EgyebJutDataGridView.CurrentCell.OwningRow.Tag).EGYEBAZ;
                        else
                        {
                            // For a row with no stored entity, the code cell is put in edit mode,
                            // a space keystroke is queued and processed with DoEvents, and the
                            // edit is ended, so the row has been edited before the picker takes
                            // over.
                            EgyebJutDataGridView.CurrentCell = EgyebJutDataGridView.CurrentRow.Cells["EKOD"];
                            EgyebJutDataGridView.BeginEdit(false);
                            SendKeys.Send(" ");
                            Application.DoEvents();
                            EgyebJutDataGridView.EndEdit();
                        }

                        // The close handler must be attached before the form is disabled, since
                        // that handler is what enables it again.
                        egyebJuttatasokForm.EgyebJuttatasokBezarEvent += EgyebJuttatasokBezarva;
                        Enabled = false;
                        PopupFormBeallitas(egyebJuttatasokForm, MegjelenitesiMod.Jobbrol);
                    }
                }

                // Bérpótlékok
                else if ((Sziuloje == BerpotlekGroupBox))
                {
                    // Same flow as for the other grid: remember the row, preselect the stored
                    // supplement id for a saved row, or first make an edit on an unsaved row, then
                    // disable the form and open the picker from the right.
                    PotlekAktivSorIndex = BerpotlekDataGridView.CurrentRow == null ? -1 : BerpotlekDataGridView.CurrentRow.Index;

                    e.Handled = true;
                    berpotlekokForm = new BerpotlekokForm(true);
                    if (BerpotlekDataGridView.CurrentRow != null)
                    {
                        // Ha már tárolt adat
                        if (BerpotlekDataGridView.CurrentCell.OwningRow.Tag != null)
                            berpotlekokForm.AktualisBerpotlekAzon = ((JOGPOTLEK)BerpotlekDataGridView.CurrentCell.OwningRow.Tag).POTAZON;
                        else
                        {
                            // The edit is forced on the PKOD cell, which is also the cell
                            // BerpotlekBezarva later selects when it restores the row.
                            BerpotlekDataGridView.CurrentCell = BerpotlekDataGridView.CurrentRow.Cells["PKOD"];
                            BerpotlekDataGridView.BeginEdit(false);
                            SendKeys.Send(" ");
                            Application.DoEvents();
                            BerpotlekDataGridView.EndEdit();
                        }

                        // BerpotlekBezarva saves, reloads and re-enables the form when this picker
                        // raises its close event.
                        berpotlekokForm.BerPotlekokBezarEvent += BerpotlekBezarva;
                        Enabled = false;
                        PopupFormBeallitas(berpotlekokForm, MegjelenitesiMod.Jobbrol);
                        
                        // Focus is set back to the supplement grid after the picker is shown.
                        ActiveControl = BerpotlekDataGridView;
                    }
                }
            }     
            return true;
        }

        /// <summary>
        /// Conflict check over eleven allowance flag boxes. Only the exact text "I" counts as set.
        /// With two or more set, the error is placed on the group label, not on the boxes. Example:
        /// rehab "I" and Karrierhid "I" gives Kedv 2 and the error shows; clearing either one
        /// brings it back to 1 and the error is removed.
        /// </summary>
        private void SzocHoKedvezmenyekValidalasa()
        {
            // Szociális és hozzátartozói kedvezmények
            int Kedv = 0;
            // Mindig annyiszor növeljük amennyi van belőle, csak is akkor ha van ilyen. Mikor egy kedvezmény van addig hibát te ad be, viszont kettő esetén már ad.
            if (Alatt25PalyakezdoChBox.Text == "I")
                Kedv++;
            if (TartosAllaskeresoChBox.Text == "I")
                Kedv++;
            if (GyedetKovetoenChBox.Text == "I")
                Kedv++;
            if (GyedetKovetoen3GYChBox.Text == "I")
                Kedv++;
            if (SzabadValZonaChBox.Text == "I")
                Kedv++;
            if (KutatoKedvChBox.Text == "I")
                Kedv++;
            if (egyebKozcFoglTextBox.Text == "I")
                Kedv++;
            if (egyebReszMunkaidosKedvTextBox.Text == "I")
                Kedv++;
            if (rehabChooseBox.Text == "I")
                Kedv++;
            if (doktorjeloltekUtaniKedvTextBox.Text == "I")
                Kedv++;
            if (KarrierhidChBox.Text == "I")
                Kedv++;
            // A count of 0 or 1 clears the label error, so the message disappears as soon as any
            // handler reruns the check after a flag is turned off.
            if (Kedv > 1)
                errorProviderAll.SetError(SzocHoKedvLabel, "Ezek a kedvezmények egymást kizárják, csak egy vehető igénybe!");
            else
                errorProviderAll.SetError(SzocHoKedvLabel, "");
        }

        #region Rehab

        /// <summary>
        /// Each flag handler below follows the same pattern: it returns early when KellEMutatni is
        /// false for its box, shows the related labels and fields for "I", otherwise hides them and
        /// empties their text and errors so no stale date is kept or flagged, and then reruns the
        /// conflict check.
        /// </summary>
        private void rehabChooseBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!KellEMutatni(rehabChooseBox)) return;

            if (rehabChooseBox.Text == "I")
            {
                rehabigLabel.Enabled = true;
                rehabigLabel.Visible = true;
                rehabigTextBox.Enabled = true;
                rehabigTextBox.Visible = true;

                rehabtolLabel.Enabled = true;
                rehabtolLabel.Visible = true;
                rehabtolTextBox.Enabled = true;
                rehabtolTextBox.Visible = true;
            }
            else
            {
                // Hidden fields are both disabled and made invisible; the Enabled flag is set
                // together with Visible in every branch here.
                rehabigLabel.Enabled = false;
                rehabigLabel.Visible = false;
                rehabigTextBox.Enabled = false;
                rehabigTextBox.Visible = false;

                rehabtolLabel.Enabled = false;
                rehabtolLabel.Visible = false;
                rehabtolTextBox.Enabled = false;
                rehabtolTextBox.Visible = false;
                rehabtolTextBox.Text = "";
                errorProviderAll.SetError(rehabtolTextBox, "");
                rehabigTextBox.Text = "";
                errorProviderAll.SetError(rehabigTextBox, "");
            }

            SzocHoKedvezmenyekValidalasa();
        }

        /// <summary>
        /// Start date of the rehab period. The single date is checked first, then the start-to-end
        /// pair. The true argument marks that the start field was edited, and the end handler
        /// passes false.
        /// </summary>
        private void rehabtolTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!KellEMutatni(rehabtolTextBox)) return;
            DatumValidalas(rehabtolTextBox, errorProviderAll);
            TolIgDatumEllenorzes(rehabtolTextBox, rehabigTextBox, true, errorProviderAll);
        }

        /// <summary>
        /// End date of the rehab period. It reruns the same pair check so an error shown on either
        /// field can be refreshed from this side.
        /// </summary>
        private void rehabigTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!KellEMutatni(rehabigTextBox)) return;
            DatumValidalas(rehabigTextBox, errorProviderAll);
            TolIgDatumEllenorzes(rehabtolTextBox, rehabigTextBox, false, errorProviderAll);
        }

        #endregion

        #region Gyedet követően

        /// <summary>
        /// GYED follow-up start date, checked alone and then against its end date, with true
        /// marking the start side.
        /// </summary>
        private void GyedetKovetoenTolTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!KellEMutatni(GyedetKovetoenTolTextBox)) return;
            DatumValidalas(GyedetKovetoenTolTextBox, errorProviderAll);
            TolIgDatumEllenorzes(GyedetKovetoenTolTextBox, GyedetKovetoenIgTextBox, true, errorProviderAll);
        }

        /// <summary>
        /// GYED follow-up end date, checked alone and then as the end side of the pair.
        /// </summary>
        private void GyedetKovetoenIgTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!KellEMutatni(GyedetKovetoenIgTextBox)) return;
            DatumValidalas(GyedetKovetoenIgTextBox, errorProviderAll);
            TolIgDatumEllenorzes(GyedetKovetoenTolTextBox, GyedetKovetoenIgTextBox, false, errorProviderAll);
        }

        #endregion

        #region 3GY

        /// <summary>
        /// This allowance shows and hides its dates, then reruns the conflict check.
        /// </summary>
        private void GyedetKovetoen3GYChBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // 3GY flag: same show, hide and clear pattern, with the start and end date fields and
            // their labels.
            if (!KellEMutatni(GyedetKovetoen3GYChBox)) return;

            if (GyedetKovetoen3GYChBox.Text == "I")
            {
                GyedetKovetoen3GYTolLabel.Enabled = true;
                GyedetKovetoen3GYTolLabel.Visible = true;
                GyedetKovetoen3GYTolTextBox.Enabled = true;
                GyedetKovetoen3GYTolTextBox.Visible = true;

                GyedetKovetoen3GYIgLabel.Enabled = true;
                GyedetKovetoen3GYIgLabel.Visible = true;
                GyedetKovetoen3GYIgTextBox.Enabled = true;
                GyedetKovetoen3GYIgTextBox.Visible = true;
            }
            else
            {
                GyedetKovetoen3GYTolLabel.Enabled = false;
                GyedetKovetoen3GYTolLabel.Visible = false;
                GyedetKovetoen3GYTolTextBox.Enabled = false;
                GyedetKovetoen3GYTolTextBox.Visible = false;

                GyedetKovetoen3GYIgLabel.Enabled = false;
                GyedetKovetoen3GYIgLabel.Visible = false;
                GyedetKovetoen3GYIgTextBox.Enabled = false;
                GyedetKovetoen3GYIgTextBox.Visible = false;
                GyedetKovetoen3GYTolTextBox.Text = "";
                GyedetKovetoen3GYIgTextBox.Text = "";
                errorProviderAll.SetError(GyedetKovetoen3GYTolTextBox, "");
                errorProviderAll.SetError(GyedetKovetoen3GYIgTextBox, "");
            }

            SzocHoKedvezmenyekValidalasa();
        }

        /// <summary>
        /// 3GY start date, validated alone and then as the start side of its pair.
        /// </summary>
        private void GyedetKovetoen3GYTolTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!KellEMutatni(GyedetKovetoen3GYTolTextBox)) return;
            DatumValidalas(GyedetKovetoen3GYTolTextBox, errorProviderAll);
            TolIgDatumEllenorzes(GyedetKovetoen3GYTolTextBox, GyedetKovetoen3GYIgTextBox, true, errorProviderAll);
        }

        /// <summary>
        /// 3GY end date, validated alone and then as the end side of its pair.
        /// </summary>
        private void GyedetKovetoen3GYIgTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!KellEMutatni(GyedetKovetoen3GYIgTextBox)) return;
            DatumValidalas(GyedetKovetoen3GYIgTextBox, errorProviderAll);
            TolIgDatumEllenorzes(GyedetKovetoen3GYTolTextBox, GyedetKovetoen3GYIgTextBox, false, errorProviderAll);
        }

        #endregion

        #region Kárierhíd

        /// <summary>
        /// Karrierhid flag: shows or hides and clears its start and end date fields, then reruns
        /// the conflict check.
        /// </summary>
        private void KarrierhidChBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!KellEMutatni(KarrierhidChBox)) return;

            if (KarrierhidChBox.Text == "I")
            {
                KarrierhidIgLabel.Enabled = true;
                KarrierhidIgLabel.Visible = true;
                KarrierhidIgTextBox.Enabled = true;
                KarrierhidIgTextBox.Visible = true;

                KarrierhidTolLabel.Enabled = true;
                KarrierhidTolLabel.Visible = true;
                KarrierhidTolTextBox.Enabled = true;
                KarrierhidTolTextBox.Visible = true;
            }
            else
            {
                KarrierhidIgLabel.Enabled = false;
                KarrierhidIgLabel.Visible = false;
                KarrierhidIgTextBox.Enabled = false;
                KarrierhidIgTextBox.Visible = false;

                KarrierhidTolLabel.Enabled = false;
                KarrierhidTolLabel.Visible = false;
                KarrierhidTolTextBox.Enabled = false;
                KarrierhidTolTextBox.Visible = false;
                KarrierhidTolTextBox.Text = "";
                errorProviderAll.SetError(KarrierhidTolTextBox, "");
                KarrierhidIgTextBox.Text = "";
                errorProviderAll.SetError(KarrierhidIgTextBox, "");
            }

            SzocHoKedvezmenyekValidalasa();
        }

        #endregion

        #region Megváltozott munkaképesség

        /// <summary>
        /// Besides its own date pair, this flag also controls KozutiFuvarozoChBox. Turning it off
        /// resets that box to "N" rather than leaving its last value, and the conflict check still
        /// reruns although this flag is not one of the eleven it counts.
        /// </summary>
        private void MegvaltozottMunkakepessegChBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!KellEMutatni(MegvaltozottMunkakepessegChBox)) return;

            if (MegvaltozottMunkakepessegChBox.Text == "I")
            {
                MegvaltozottMunkakepessegIGLabel.Enabled = true;
                MegvaltozottMunkakepessegIGLabel.Visible = true;
                MegvaltozottMunkakepessegIGTextBox.Enabled = true;
                MegvaltozottMunkakepessegIGTextBox.Visible = true;

                MegvaltozottMunkakepessegTOLLabel.Enabled = true;
                MegvaltozottMunkakepessegTOLLabel.Visible = true;
                MegvaltozottMunkakepessegTolTextBox.Enabled = true;
                MegvaltozottMunkakepessegTolTextBox.Visible = true;

                KozutiFuvarozoChBox.Enabled = true;
                KozutiFuvarozoChBox.Visible = true;
                KozutiFuvarozoLabel.Enabled = true;
                KozutiFuvarozoLabel.Visible = true;
            }
            else
            {
                MegvaltozottMunkakepessegIGLabel.Enabled = false;
                MegvaltozottMunkakepessegIGLabel.Visible = false;
                MegvaltozottMunkakepessegIGTextBox.Enabled = false;
                MegvaltozottMunkakepessegIGTextBox.Visible = false;

                MegvaltozottMunkakepessegTOLLabel.Enabled = false;
                MegvaltozottMunkakepessegTOLLabel.Visible = false;
                MegvaltozottMunkakepessegTolTextBox.Enabled = false;
                MegvaltozottMunkakepessegTolTextBox.Visible = false;
                MegvaltozottMunkakepessegTolTextBox.Text = "";
                errorProviderAll.SetError(MegvaltozottMunkakepessegTolTextBox, "");
                MegvaltozottMunkakepessegIGTextBox.Text = "";
                errorProviderAll.SetError(MegvaltozottMunkakepessegIGTextBox, "");

                KozutiFuvarozoChBox.Enabled = false;
                KozutiFuvarozoChBox.Visible = false;
                KozutiFuvarozoLabel.Enabled = false;
                KozutiFuvarozoLabel.Visible = false;
                KozutiFuvarozoChBox.Text = "N";
            }

            SzocHoKedvezmenyekValidalasa();
        }

        /// <summary>
        /// Start date for MegvaltozottMunkakepesseg, validated alone and then as the start side of
        /// its pair.
        /// </summary>
        private void MegvaltozottMunkakepessegTolTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!KellEMutatni(MegvaltozottMunkakepessegTolTextBox)) return;
            DatumValidalas(MegvaltozottMunkakepessegTolTextBox, errorProviderAll);
            TolIgDatumEllenorzes(MegvaltozottMunkakepessegTolTextBox, MegvaltozottMunkakepessegIGTextBox, true, errorProviderAll);
        }

        /// <summary>
        /// End date for MegvaltozottMunkakepesseg, validated alone and then as the end side of its
        /// pair.
        /// </summary>
        private void MegvaltozottMunkakepessegIGTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!KellEMutatni(MegvaltozottMunkakepessegIGTextBox)) return;
            DatumValidalas(MegvaltozottMunkakepessegIGTextBox, errorProviderAll);
            TolIgDatumEllenorzes(MegvaltozottMunkakepessegTolTextBox, MegvaltozottMunkakepessegIGTextBox, false, errorProviderAll);
        }

        /// <summary>
        /// Karrierhid start date. DateTime.MinValue from DatumValidalas means no usable date. A
        /// usable date must fall from 2016-08-01 to 2017-08-31 inclusive, and that result replaces
        /// whatever error was shown before.
        /// </summary>
        private void KarrierhidTolTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!KellEMutatni(KarrierhidTolTextBox)) return;
            DateTime TolDatum = DatumValidalas(KarrierhidTolTextBox, errorProviderAll, false);

            if (TolDatum != DateTime.MinValue)
                // Ha van dátum akkor a hibánkat felülírjuk
                if (TolDatum < new DateTime(2016, 8, 1))
                    errorProviderAll.SetError(KarrierhidTolTextBox, "A kezdő dátum nem lehet korábbi, mint 2016. 08. 01.");
                else if (TolDatum > new DateTime(2017, 8, 31))
                    errorProviderAll.SetError(KarrierhidTolTextBox, "A kezdő dátum nem lehet későbbi, mint 2017. 08. 31.");
                else
                    errorProviderAll.SetError(KarrierhidTolTextBox, "");

            // The start date is read again to build the latest allowed end date: the last day of
            // the month twelve months after the start. Example: start 2016-09-15 gives 2017-09-15,
            // then 2017-09-01, then 2017-10-01, minus one day, which is 2017-09-30. With no start
            // date, null is passed and no limit is given.
            DateTime KezdoDatum = DatumValidalas(KarrierhidTolTextBox, errorProviderAll, false);
            TolIgDatumEllenorzes(KarrierhidTolTextBox, KarrierhidIgTextBox, true, errorProviderAll,
                KezdoDatum != DateTime.MinValue
                ? new DateTime(KezdoDatum.AddMonths(12).Year, KezdoDatum.AddMonths(12).Month, 1).AddMonths(1).AddDays(-1)
                : new DateTime?());
        }

        /// <summary>
        /// Karrierhid end date. It reads the start box to build the same twelve-month limit, so
        /// editing either field checks the pair against one rule.
        /// </summary>
        private void KarrierhidIgTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!KellEMutatni(KarrierhidIgTextBox)) return;
            DatumValidalas(KarrierhidIgTextBox, errorProviderAll, false);
            DateTime KezdoDatum = DatumValidalas(KarrierhidTolTextBox, errorProviderAll, false);
            TolIgDatumEllenorzes(KarrierhidTolTextBox, KarrierhidIgTextBox, false, errorProviderAll,
                KezdoDatum != DateTime.MinValue
                ? new DateTime(KezdoDatum.AddMonths(12).Year, KezdoDatum.AddMonths(12).Month, 1).AddMonths(1).AddDays(-1)
                : new DateTime?());        
        }

        #endregion

        #region Egyéb küllf.,állast, reszmunka ... stb

        /// <summary>
        /// egyebKulf flag: shows or hides and clears its date pair, but it is not among the counted
        /// flags and does not rerun the conflict check.
        /// </summary>
        private void egyebKulfTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!KellEMutatni(egyebKulfTextBox)) return;

            if (egyebKulfTextBox.Text == "I")
            {
                egyebKulfTolTextBox.Enabled = true;
                egyebKulfTolTextBox.Visible = true;
                egyebKulfTolLabel.Enabled = true;
                egyebKulfTolLabel.Visible = true;

                egyebKulfIgTextBox.Enabled = true;
                egyebKulfIgTextBox.Visible = true;
                egyebKulfigLabel.Enabled = true;
                egyebKulfigLabel.Visible = true;
            }
            else
            {
                egyebKulfTolTextBox.Enabled = false;
                egyebKulfTolTextBox.Visible = false;
                egyebKulfTolLabel.Enabled = false;
                egyebKulfTolLabel.Visible = false;

                egyebKulfIgTextBox.Enabled = false;
                egyebKulfIgTextBox.Visible = false;
                egyebKulfigLabel.Enabled = false;
                egyebKulfigLabel.Visible = false;
                egyebKulfTolTextBox.Text = "";
                errorProviderAll.SetError(egyebKulfTolTextBox, "");
                egyebKulfIgTextBox.Text = "";
                errorProviderAll.SetError(egyebKulfIgTextBox, "");
            }
        }

        /// <summary>
        /// egyebKulf start date, validated alone and then as the start side of its pair.
        /// </summary>
        private void egyebKulfTolTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!KellEMutatni(egyebKulfTolTextBox)) return;
            DatumValidalas(egyebKulfTolTextBox, errorProviderAll);
            TolIgDatumEllenorzes(egyebKulfTolTextBox, egyebKulfIgTextBox, true, errorProviderAll);
        }

        /// <summary>
        /// egyebKulf end date, validated alone and then as the end side of its pair.
        /// </summary>
        private void egyebKulfIgTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!KellEMutatni(egyebKulfIgTextBox)) return;
            DatumValidalas(egyebKulfIgTextBox, errorProviderAll);
            TolIgDatumEllenorzes(egyebKulfTolTextBox, egyebKulfIgTextBox, false, errorProviderAll);
        }

        /// <summary>
        /// Shows the maximum field only for "I". Hiding resets it to "0", not to empty, it clears
        /// no error, and it does not rerun the conflict check.
        /// </summary>
        private void egyebAllaskTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!KellEMutatni(egyebAllaskTextBox)) return;

            if (egyebAllaskTextBox.Text == "I")
            {
                egyebAllaskMaxLabel.Enabled = true;
                egyebAllaskMaxLabel.Visible = true;
                egyebAllaskMaxTextBox.Enabled = true;
                egyebAllaskMaxTextBox.Visible = true;
            }
            else
            {
                egyebAllaskMaxLabel.Enabled = false;
                egyebAllaskMaxLabel.Visible = false;
                egyebAllaskMaxTextBox.Enabled = false;
                egyebAllaskMaxTextBox.Visible = false;
                egyebAllaskMaxTextBox.Text = "0";
            }
        }

        /// <summary>
        /// Part-time flag: one counted flag with a single date field that is cleared with its error
        /// when hidden.
        /// </summary>
        private void egyebReszMunkaidosKedvTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!KellEMutatni(egyebReszMunkaidosKedvTextBox)) return;

            if (egyebReszMunkaidosKedvTextBox.Text == "I")
            {
                egyebReszMDateTextBox.Enabled = true;
                egyebReszMDateTextBox.Visible = true;
                egyebReszMDateLabel.Enabled = true;
                egyebReszMDateLabel.Visible = true;
            }
            else
            {
                egyebReszMDateTextBox.Enabled = false;
                egyebReszMDateTextBox.Visible = false;
                egyebReszMDateLabel.Enabled = false;
                egyebReszMDateLabel.Visible = false;
                egyebReszMDateTextBox.Text = "";
                errorProviderAll.SetError(egyebReszMDateTextBox, "");
            }

            SzocHoKedvezmenyekValidalasa();
        }

        /// <summary>
        /// Counted flag with one date field, shown for "I" and otherwise hidden and cleared with
        /// its error.
        /// </summary>
        private void doktorjeloltekUtaniKedvTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!KellEMutatni(doktorjeloltekUtaniKedvTextBox)) return;

            if (doktorjeloltekUtaniKedvTextBox.Text == "I")
            {
                doktorjeloltekUtaniKedvMDateTextBox.Enabled = true;
                doktorjeloltekUtaniKedvMDateTextBox.Visible = true;
                doktorjeloltekUtaniKedvMDateLabel.Enabled = true;
                doktorjeloltekUtaniKedvMDateLabel.Visible = true;
            }
            else
            {
                doktorjeloltekUtaniKedvMDateTextBox.Enabled = false;
                doktorjeloltekUtaniKedvMDateTextBox.Visible = false;
                doktorjeloltekUtaniKedvMDateLabel.Enabled = false;
                doktorjeloltekUtaniKedvMDateLabel.Visible = false;
                doktorjeloltekUtaniKedvMDateTextBox.Text = "";
                errorProviderAll.SetError(doktorjeloltekUtaniKedvMDateTextBox, "");
            }

            SzocHoKedvezmenyekValidalasa();
        }

        #endregion

        #region Szociális és hozzátartozói kedvezmények

        /// <summary>
        /// Counted flag with one field, shown for "I" and otherwise hidden, emptied and cleared of
        /// its error.
        /// </summary>
        private void Alatt25PalyakezdoChBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!KellEMutatni(Alatt25PalyakezdoChBox)) return;

            if (Alatt25PalyakezdoChBox.Text == "I")
            {
                Alatt25PalyakezdoLabel.Enabled = true;
                Alatt25PalyakezdoLabel.Visible = true;
                Alatt25PalyakezdoMTextBox.Enabled = true;
                Alatt25PalyakezdoMTextBox.Visible = true;
            }
            else
            {
                Alatt25PalyakezdoLabel.Enabled = false;
                Alatt25PalyakezdoLabel.Visible = false;
                Alatt25PalyakezdoMTextBox.Enabled = false;
                Alatt25PalyakezdoMTextBox.Visible = false;
                Alatt25PalyakezdoMTextBox.Text = "";
                errorProviderAll.SetError(Alatt25PalyakezdoMTextBox, "");
            }

            SzocHoKedvezmenyekValidalasa();
        }

        /// <summary>
        /// Counted flag with one field, handled the same way as the one above.
        /// </summary>
        private void TartosAllaskeresoChBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!KellEMutatni(TartosAllaskeresoChBox)) return;

            if (TartosAllaskeresoChBox.Text == "I")
            {
                TartosAllaskeresoLabel.Enabled = true;
                TartosAllaskeresoLabel.Visible = true;
                TartosAllaskeresoMTextBox.Enabled = true;
                TartosAllaskeresoMTextBox.Visible = true;
            }
            else
            {
                TartosAllaskeresoLabel.Enabled = false;
                TartosAllaskeresoLabel.Visible = false;
                TartosAllaskeresoMTextBox.Enabled = false;
                TartosAllaskeresoMTextBox.Visible = false;
                TartosAllaskeresoMTextBox.Text = "";
                errorProviderAll.SetError(TartosAllaskeresoMTextBox, "");
            }

            SzocHoKedvezmenyekValidalasa();
        }

        /// <summary>
        /// Counted flag with a start and end date pair, whose date handlers are under the GYED
        /// region above.
        /// </summary>
        private void GyedetKovetoenChBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!KellEMutatni(GyedetKovetoenChBox)) return;

            if (GyedetKovetoenChBox.Text == "I")
            {
                GyedetKovetoenTolLabel.Enabled = true;
                GyedetKovetoenTolLabel.Visible = true;
                GyedetKovetoenTolTextBox.Enabled = true;
                GyedetKovetoenTolTextBox.Visible = true;

                GyedetKovetoenIgLabel.Enabled = true;
                GyedetKovetoenIgLabel.Visible = true;
                GyedetKovetoenIgTextBox.Enabled = true;
                GyedetKovetoenIgTextBox.Visible = true;
            }
            else
            {
                GyedetKovetoenTolLabel.Enabled = false;
                GyedetKovetoenTolLabel.Visible = false;
                GyedetKovetoenTolTextBox.Enabled = false;
                GyedetKovetoenTolTextBox.Visible = false;

                GyedetKovetoenIgLabel.Enabled = false;
                GyedetKovetoenIgLabel.Visible = false;
                GyedetKovetoenIgTextBox.Enabled = false;
                GyedetKovetoenIgTextBox.Visible = false;
                GyedetKovetoenTolTextBox.Text = "";
                GyedetKovetoenIgTextBox.Text = "";
                errorProviderAll.SetError(GyedetKovetoenTolTextBox, "");
                errorProviderAll.SetError(GyedetKovetoenIgTextBox, "");
            }

            SzocHoKedvezmenyekValidalasa();
        }

        /// <summary>
        /// Only Visible is toggled on the label here; the text box gets both Enabled and Visible,
        /// and it is emptied with its error when hidden.
        /// </summary>
        private void SzabadValZonaChBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!KellEMutatni(SzabadValZonaChBox)) return;

            if (SzabadValZonaChBox.Text == "I")
            {
                SzabadValZonaLabel.Visible = true;
                SzabadValZonaMTextBox.Enabled = true;
                SzabadValZonaMTextBox.Visible = true;
            }
            else
            {
                SzabadValZonaLabel.Visible = false;
                SzabadValZonaMTextBox.Enabled = false;
                SzabadValZonaMTextBox.Visible = false;
                SzabadValZonaMTextBox.Text = "";
                errorProviderAll.SetError(SzabadValZonaMTextBox, "");
            }

            SzocHoKedvezmenyekValidalasa();
        }

        #endregion
    }
}
