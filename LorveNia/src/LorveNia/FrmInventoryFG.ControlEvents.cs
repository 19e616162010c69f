/*
 * Handles keyboard, mouse and focus events for the finished-goods inventory form. It also checks
 * and reserves new inventory numbers, loads a document's detail lines, serials and summary data
 * over FrmMain.ConnectionStd, totals quantities and prints reports. Input events set
 * bHeaderChanged, bDetailChanged and bGridEdited, and FrmInventoryFG_LoadInventory clears them.
 * While the form is in neither new-record mode nor xen mode, input calls BeginRecordEdit. An
 * accepted number is written into the current xha row and saved as the last number, and xfn holds
 * it so later checks do not reserve it again. Each loader opens the shared connection if it is
 * closed and closes it when finished.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static LorveNia.LorveNiaEnum;
using DataGridNetPlus;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using SpreadsheetGear;
using System.Data.Odbc;

namespace LorveNia
{
    public partial class FrmInventoryFG : MDIForm
    {
        #region control event

        void Prefix_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads the current document only while bRecordLoaded is set and the list has at least one
            // row.
            if (bRecordLoaded && xha.Count > 0)
            {
                // The position comes from the form's BindingContext for xha, so the reload uses
                // the row the bound controls are showing, with its Inventory_no trimmed.
                FrmInventoryFG_LoadInventory(xha[this.BindingContext[xha].Position]["Inventory_no"].ToString().Trim());
            }
        }

        /// <summary>
        /// Enter moves focus forward in new-record or xen mode and otherwise sends an "L"
        /// keystroke. In new-record mode any other key is refused once xfn holds a reserved number.
        /// </summary>
        void Code_KeyPress(object sender, KeyPressEventArgs e)
        {
            char KeyAscii = e.KeyChar;

            if (KeyAscii == '\r')
            {
                if (bNewRecord || xen)
                {
                    ProcessTabKey(true);
                }
                else
                {
                    SendKeys.Send("L");
                }
            }
            else
            {
                if (bNewRecord)
                {
                    if (!string.IsNullOrEmpty(xfn))
                    {
                        xem.SendMessageBox(ErrorMessage.Can_not_change);
                        // Marking the key handled discards it, so the reserved number in the field
                        // stays as it was accepted.
                        e.Handled = true;
                    }
                }
            }
        }

        void Code_Leave(object sender, EventArgs e)
        {
            // The full check runs on leaving the field only in one of the two modes, and only when
            // bSaved is set.
            if ((xen || bNewRecord) && bSaved)
            {
                EndEditing();
            }
        }

        /// <summary>
        /// Runs the full check of the typed number. An empty number is refused and focus returns to
        /// cmbFGNumber. A free number is reserved only when xfn is empty, so a new record reserves
        /// at most once. Reserving writes the number, the employee id and a tid from the client_id
        /// generator into the current row, saves the number as the last inventory number, and sets
        /// xer. For example, a free "FG0010" sets xfn to "FG0010" and xer to true, and
        /// Code_Validating then skips further checks.
        /// </summary>
        void Code_Verify()
        {
            string key_number = cmbFGNumber.Text.Trim();
            if (string.IsNullOrEmpty(key_number))
            {
                xem.SendMessageBox(ErrorMessage.Empty_Code);
                cmbFGNumber.Select();
                return;
            }
            if (!xem.CheckExisting(0x23, key_number))
            {
                if (!string.IsNullOrEmpty(xfn))
                {
                    return;
                }
                xfn = key_number;
                xej = (DataRowView)this.BindingContext[xha].Current;
                // BeginEdit and EndEdit bracket the three column writes, so they are committed to
                // the bound row as a single edit.
                xej.BeginEdit();
                xej["Inventory_no"] = key_number;
                xej["wmid"] = FrmMain.psEmployee_id;
                xej["tid"] = xem.GetLastNumber(LorveNiaEnum.TableGenerator.client_id.ToString());
                xej.EndEdit();
                xem.SaveLastNumber(LorveNiaEnum.TableGenerator.inventory.ToString(), key_number);
                // pbDepartmentNo selects a counter kept per department, keyed by pszDepartmentNo,
                // instead of the shared counter.
                if (FrmMain.pbDepartmentNo)
                {
                    xem.SaveLastNumberDep(FrmMain.pszDepartmentNo, LorveNiaEnum.TableGenerator.inventory.ToString(), key_number);
                }
                else
                {
                    xem.SaveLastNumber(LorveNiaEnum.TableGenerator.inventory.ToString(), key_number);
                }
                xer = true;
                return;
            }
            // When the number is taken, the next number from AddNumber is put back into the row at
            // iAddPosition and the reservation is cleared, so the user can accept it or type another.
            xem.SendMessageBox(ErrorMessage.Existing_Code);
            cmbFGNumber.Select();
            sNewNumber = xem.AddNumber(sNewNumber);
            xha[iAddPosition]["Inventory_no"] = sNewNumber;
            this.BindingContext[xha].Position = iAddPosition;
            xfn = string.Empty;
        }

        /// <summary>
        /// Returns false and clears xfn when the number is taken, and it still shows the
        /// Existing_Code message. When the number is free and nothing is reserved yet, it writes
        /// only Inventory_no into the current row, without wmid or tid, and saves the last number.
        /// It returns true whether or not a reservation was made.
        /// </summary>
        bool Code_VerifyNoMessageBox()
        {
            string key_number = cmbFGNumber.Text.Trim();
            if (xem.CheckExisting(0x23, key_number))
            {
                xem.SendMessageBox(ErrorMessage.Existing_Code);
                cmbFGNumber.Select();
                xfn = string.Empty;
                return false;
            }
            if (string.IsNullOrEmpty(xfn))
            {
                xfn = key_number;
                xej = (DataRowView)this.BindingContext[xha].Current;
                xej.BeginEdit();
                xej["Inventory_no"] = key_number;
                xej.EndEdit();
                xem.SaveLastNumber(LorveNiaEnum.TableGenerator.inventory.ToString(), key_number);
                if (FrmMain.pbDepartmentNo)
                {
                    xem.SaveLastNumberDep(FrmMain.pszDepartmentNo, LorveNiaEnum.TableGenerator.inventory.ToString(), key_number);
                }
                else
                {
                    xem.SaveLastNumber(LorveNiaEnum.TableGenerator.inventory.ToString(), key_number);
                }
            }
            return true;
        }

        /// <summary>
        /// e.Cancel is never set here, so focus can leave the field even when Code_Verify rejects
        /// the number.
        /// </summary>
        void Code_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (bNewRecord && !xer)
            {
                Code_Verify();
            }
        }

        void cmbItem_KeyDown(object sender, KeyEventArgs e)
        {
            Keys KeyCode = e.KeyCode;
            // Delete only starts an edit when the form is in neither mode; BeginRecordEdit is called and bGridEdited
            // marks that an edit began.
            if (!bNewRecord && !xen && KeyCode == Keys.Delete)
            {
                BeginRecordEdit();
                bGridEdited = true;
                return;
            }
            // Down and Return move to the next control and Up moves to the previous one, so the
            // item combo can be stepped through like a grid.
            if (KeyCode == Keys.Down || KeyCode == Keys.Return)
            {
                this.ProcessTabKey(true);
                return;
            }
            if (KeyCode == Keys.Up)
            {
                this.ProcessTabKey(false);
            }
        }

        /// <summary>
        /// Nothing is done in new-record or xen mode. Otherwise any key except Enter (13) or Escape
        /// (27) starts an edit, because typing in the combo changes the record.
        /// </summary>
        void cmbItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (bNewRecord || xen)
            {
                return;
            }

            if ((e.KeyChar == 13) || (e.KeyChar == 27))
            {
                return;
            }

            BeginRecordEdit();
            bGridEdited = true;
        }

        /// <summary>
        /// On the release of Enter, the keystroke given by bv.axad(64415) is sent. The release of
        /// any key marks the header as changed, which cmbItem_Leave checks.
        /// </summary>
        void cmbItem_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send(bv.axad(64415));
            }
            bHeaderChanged = true;
        }

        /// <summary>
        /// Leaving the item combo starts an edit only when a key or mouse press marked the header
        /// as changed while the form was in neither mode.
        /// </summary>
        void cmbItem_Leave(object sender, EventArgs e)
        {
            if (!bNewRecord && !xen && bHeaderChanged)
            {
                BeginRecordEdit();
                bGridEdited = true;
            }
        }

        void cmbItem_MouseDown(object sender, MouseEventArgs e)
        {
            bHeaderChanged = true;
        }

        /// <summary>
        /// Enter moves to the next control. The arrow keys start an edit when the form is in
        /// neither mode. Every key press here marks the header as changed.
        /// </summary>
        void txtQuantity_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ProcessTabKey(true);
            }
            else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                if (!bNewRecord && !xen)
                {
                    BeginRecordEdit();
                    bGridEdited = true;
                }
            }
            bHeaderChanged = true;
        }

        void txtQuantity_TextChanged(object sender, EventArgs e)
        {
            bHeaderChanged = true;
        }

        void txtQuantity_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The sender is cast to CheckBox, so this handler and the Enter and Leave handlers
            // throw InvalidCastException if they are attached to a control of any other type.
            CheckBox txt = (CheckBox)sender;

            if (e.KeyChar == 13)
            {
                ProcessTabKey(true);
            }

            // bDetailChanged is read by gridInventoryDetail_LostFocus to decide whether to start
            // an edit and recompute the total.
            bDetailChanged = true;
        }


        void txtQuantity_MouseDown(object sender, MouseEventArgs e)
        {
            bDetailChanged = true;
        }


        void gridInventoryDetail_LostFocus(object sender, EventArgs e)
        {
            // BeginRecordEdit is called only if the quantity control was touched while the form was in neither
            // mode; the total is recalculated whenever it was touched, whatever the mode.
            if (!bNewRecord && !xen && bDetailChanged)
            {
                BeginRecordEdit();
            }
            // bGridEdited is set on every loss of focus, even when nothing was changed.
            bGridEdited = true;

            if (bDetailChanged)
            {
                FrmInventoryFG_UpdateQty();
            }
        }

        void txtQuantity_Enter(object sender, EventArgs e)
        {
            CheckBox txt = (CheckBox)sender;
            // The control is highlighted while it has focus, and txtQuantity_Leave restores the
            // colour held in iTop.
            txt.BackColor = Color.AntiqueWhite;
        }

        void txtQuantity_Leave(object sender, EventArgs e)
        {
            CheckBox txt = (CheckBox)sender;
            txt.BackColor = iTop;
        }

        #endregion

        /// <summary>
        /// Clears RowFilter first so Find searches every row of xgz. DataView.Find matches against
        /// the view's sort key, so ItemNo must be a value of that key. On a miss it returns an
        /// empty string and leaves xfp empty. On a hit xfp holds the trimmed Item_no.
        /// </summary>
        string FindProductDescription(string ItemNo)
        {
            xgz.RowFilter = "";
            int Index = xgz.Find(ItemNo);
            string Description = "";
            xfp = "";
            if (Index != -1)
            {
                xfp = xgz[Index]["Item_no"].ToString().Trim();
                Description = xgz[Index]["item_desc"].ToString().Trim();
            }
            return Description;
        }

        /// <summary>
        /// Fills detail row liItemRow of xei from the item query. If nothing is selected in
        /// cmbIncomeAccount, the first entry is selected so that SelectedValue can be read, which
        /// requires the combo to have at least one item.
        /// </summary>
        void UpDateItemToDataView(string ItemNo)
        {
            double Product_cost = 0d;
            if (cmbIncomeAccount.SelectedIndex == -1)
            {
                cmbIncomeAccount.SelectedIndex = 0;
            }
            xei[liItemRow].Row["Item_no"] = ItemNo;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            pMyOdbcCommandGet33.Parameters["Item_no"].Value = ItemNo;
            xed = pMyOdbcCommandGet33.ExecuteReader();
            // The reader loop writes every returned row into the same detail row, so when there
            // are several rows the last one decides the values.
            while (xed.Read())
            {
                try
                {
                    // Picks the description column: item_desc when pbIsNoPOSODesc is set;
                    // item_namethai when pbIsEngThai is set and psLanguage is "th"; otherwise
                    // Item_nameEng.
                    if (FrmMain.pbIsNoPOSODesc)
                    {
                        xei[liItemRow].Row["item_desc"] = xed["item_desc"];
                    }
                    else if (FrmMain.pbIsEngThai)
                    {
                        if (FrmMain.psLanguage == "th")
                        {
                            xei[liItemRow].Row["item_desc"] = xed["item_namethai"];
                        }
                        else
                        {
                            xei[liItemRow].Row["item_desc"] = xed["Item_nameEng"];
                        }
                    }
                    else
                    {
                        xei[liItemRow].Row["item_desc"] = xed["Item_nameEng"];
                    }

                    xei[liItemRow].Row["Net_Weight"] = xed["Net_Weight"];
                    xei[liItemRow].Row["unit_qty"] = 1;
                    xei[liItemRow].Row["unit_measure"] = cmbIncomeAccount.SelectedValue.ToString();
                    xei[liItemRow].Row["unit_measure"] = xed["unit_measure"];

                    // When reading location_no fails, the Code of the first xgi entry is used, so
                    // that entry must be a MiscTable.
                    try
                    {
                        xei[liItemRow].Row["location_no"] = xed["location_no"].ToString();
                    }
                    catch
                    {
                        MiscTable table = new MiscTable();
                        table = (MiscTable)xgi[0];
                        xei[liItemRow].Row["location_no"] = table.Code;
                    }
                    try
                    {
                        Product_cost = double.Parse(xed["Product_cost"].ToString());
                    }
                    catch
                    {
                        Product_cost = 0d;
                    }
                    // Casting DBNull to bool throws, so a null serial_flag or nolabel becomes
                    // false instead of stopping the row.
                    try
                    {
                        xei[liItemRow].Row["serial_flag"] = (bool)xed["serial_flag"];
                    }
                    catch
                    {
                        xei[liItemRow].Row["serial_flag"] = false;
                    }
                    try
                    {
                        xei[liItemRow].Row["nolabel"] = (bool)xed["nolabel"];
                    }
                    catch
                    {
                        xei[liItemRow].Row["nolabel"] = false;
                    }
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            xed.Close();
            // The cost is written after the reader closes. If the query returned no row, both
            // previous_cost and Product_cost become 0; otherwise both hold the last row's cost.
            xei[liItemRow].Row["previous_cost"] = Product_cost;
            xei[liItemRow].Row["Product_cost"] = Product_cost;
            xei[liItemRow].EndEdit();
            // The connection is closed here even if it was already open when this method started.
            FrmMain.ConnectionStd.Close();
            gcInventoryFGDetail.RefreshDataSource();
            // xfp ends up holding the item that was just applied, just as FindProductDescription
            // leaves it after a hit.
            xfp = ItemNo;
        }

        #region << ON LOAD INVENTORY >>OK

        /// <summary>
        /// The change flags are cleared first, so loading a document does not count as a user edit.
        /// </summary>
        void FrmInventoryFG_LoadInventory(string TransNo)
        {
            Cursor.Current = Cursors.WaitCursor;

            bHeaderChanged = false;
            bDetailChanged = false;
            bGridEdited = false;

            int Index = this.BindingContext[xha].Position;

            if (Index != -1)
            {
                try
                {
                    // A missing or non-date Inventory_date leaves the date picker as it was.
                    dtpDepositDate.Value = (DateTime)xha[Index]["Inventory_date"];
                }
                catch
                {
                }

                try
                {
                    dsInventory1.InventoryFGDetail.Clear();
                }
                catch
                {
                }

                pMyOdbcCommand2.Parameters["@key_number"].Value = TransNo;
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                {
                    try
                    {
                        FrmMain.ConnectionStd.Open();
                    }
                    catch
                    {
                        // If the first Open fails, it is tried once more after the loop. A second
                        // failure is not caught here.
                        for (int i = 0; i < 100000; i++)
                        {
                        }
                        FrmMain.ConnectionStd.Open();
                    }
                }

                try
                {
                    dsInventory1.InventoryFGDetail.Load(pMyOdbcCommand2.ExecuteReader());
                }
                catch (Exception exc)
                {
                    // When loading the detail fails, the connection is closed, the cursor is
                    // restored and the method returns, so the attachment indicator is not updated.
                    FrmMain.ConnectionStd.Close();
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show(exc.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }

                // Runs only when detail lines exist. The total is computed and AcceptChanges is
                // then called, so the loaded rows count as unchanged. The rows are sorted by
                // line_no. The serial and material loads use the connection that is still open and
                // is closed just below.
                int TotalCount = this.BindingContext[xei].Count;
                if (TotalCount > 0)
                {
                    FrmInventoryFG_UpdateQty();
                    xei.Table.AcceptChanges();
                    xei.Sort = "line_no";
                    updateSerial(TransNo);
                    LoadSerials(TransNo);
                    LoadMaterials(TransNo);
                }

                FrmMain.ConnectionStd.Close();
            }

            // Runs even when there is no current header row. xml is shown only when CheckAttached
            // reports an attachment for TransNo.
            xml.Visible = xem.CheckAttached(TransNo, bv.axad(825805));
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The grid is detached while InventorySerial is cleared and reloaded for TransNo, using
        /// the connection the caller opened. A failed load is ignored and leaves the table empty.
        /// Every row is then marked Selected, and AcceptChanges keeps those marks from counting as
        /// pending changes before the grid is bound again.
        /// </summary>
        void updateSerial(string TransNo)
        {
            gcSerial.DataSource = null;
            try
            {
                if (dsInventory1.InventorySerial.Rows.Count > 0)
                {
                    dsInventory1.InventorySerial.Clear();
                }
            }
            catch
            {
            }
            pMyOdbcCommandDeleteLebel.Parameters["@key_number"].Value = TransNo;
            try
            {
                dsInventory1.InventorySerial.Load(pMyOdbcCommandDeleteLebel.ExecuteReader());
            }
            catch
            {
            }
            for (int i = 0; i < xhg.Count; i++)
            {
                xhg[i]["Selected"] = true;
                xhg[i].EndEdit();
            }
            dsInventory1.InventorySerial.AcceptChanges();
            gcSerial.DataSource = xhg;
        }

        #endregion

        #region << ON LOAD PRODUCT >>OK

        void LoadFG()
        {
            // Rounding through ToShortDateString removes the time part. The end date is then moved
            // to midnight of the next day. For example, a range of 1 March to 5 March gives the
            // parameters 1 March 00:00 and 6 March 00:00. Both commands receive the same range.
            DateTime StartDate = DateTime.Parse(dtpListTo.Value.ToShortDateString());
            DateTime EndDate = DateTime.Parse(txtProjectDone.Value.ToShortDateString());
            EndDate = EndDate.AddDays(1d);

            pMyOdbcCommandSumG.Parameters[bv.axad(17551)].Value = StartDate;
            pMyOdbcCommandSumG.Parameters[bv.axad(17541)].Value = EndDate;
            pMyOdbcCommandGetWip.Parameters[bv.axad(17551)].Value = StartDate;
            pMyOdbcCommandGetWip.Parameters[bv.axad(17541)].Value = EndDate;

            try
            {
                if (dsInventory1.FGDetailR.Rows.Count > 0)
                {
                    dsInventory1.FGDetailR.Clear();
                }
                if (dsInventory1.FinishedGoods.Rows.Count > 0)
                {
                    dsInventory1.FinishedGoods.Clear();
                }
            }
            catch
            {
            }

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            // Errors in either load are ignored, which leaves that table empty.
            try
            {
                dsInventory1.FinishedGoods.Load(pMyOdbcCommandSumG.ExecuteReader());
            }
            catch
            {
            }
            try
            {
                dsInventory1.FGDetailR.Load(pMyOdbcCommandGetWip.ExecuteReader());
            }
            catch
            {
            }

            FrmMain.ConnectionStd.Close();
        }

        #endregion

        #region << UPDATE QUANTITY >>

        /// <summary>
        /// Sums Quantity over every row of xei. A null or non-double value fails the cast and
        /// counts as 0. For example, 2.5, null and 4 give 6.5, which is stored in dTotalAmount
        /// before the grid is refreshed.
        /// </summary>
        void FrmInventoryFG_UpdateQty()
        {
            double Quantiy = 0;
            for (int i = 0; i < xei.Count; i++)
            {
                double value;
                try
                {
                    value = (double)xei[i]["Quantity"];
                }
                catch
                {
                    value = 0;
                }

                if (value != 0)
                {
                    Quantiy += value;
                }
            }


            dTotalAmount = Quantiy;
            gcInventoryFGDetail.RefreshDataSource();
        }

        #endregion

        #region << REPORT >>

        /// <summary>
        /// Restores the report chosen last time, stored under the form's Text plus a suffix.
        /// FindString matches by prefix, and the first entry is used when nothing matches.
        /// </summary>
        void LoadLastReport()
        {
            string LastReport = "";
            if (cmbPriceLevel.Items.Count > 0)
            {
                LastReport = xem.GetLastReport(this.Text + bv.axad(85031));
                cmbPriceLevel.SelectedIndex = cmbPriceLevel.FindString(LastReport);
                if (cmbPriceLevel.SelectedIndex == -1)
                {
                    cmbPriceLevel.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Returns when no report is selected. The report object is rebuilt, and the choice saved
        /// as the last report, only when the selected text differs from lastReport; otherwise the
        /// existing pRep is reused. pRep.Tag decides between the detail report bound to
        /// dsInventoryR1 and the plain report bound to xhf. bDirectPrint decides between the print
        /// dialog and the preview.
        /// </summary>
        void PrintReport()
        {
            if (cmbPriceLevel.SelectedIndex == -1)
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            if (lastReport != cmbPriceLevel.Text)
            {
                lastReport = cmbPriceLevel.Text;
                xem.SaveLastReport(this.Text + bv.axad(85031), cmbPriceLevel.Text);
                pRep = new RepAccount();
                xem.CreateReport(pRep, int.Parse(cmbPriceLevel.SelectedValue.ToString()));
            }

            if (pRep.Tag.ToString() == bv.axad(64388))
            {
                GenerateDetailReport();
                pRep.DataSource = dsInventoryR1;
                pRep.DataMember = bv.axad(112001);
            }
            else
            {
                GenerateReport();
                pRep.DataSource = xhf;
            }

            FrmMain.SetRepAccount(pRep);
            ReportPrintTool printTool = new ReportPrintTool(pRep);
            pRep.CreateDocument(false);
            if (bDirectPrint)
            {
                Cursor.Current = Cursors.Default;
                printTool.PrintDialog();
            }
            else
            {
                printTool.ShowPreviewDialog();
            }
            printTool.Dispose();
        }

        #endregion

    }
}
