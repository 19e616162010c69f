/*
 * Manages the record side of the sales-order form: it writes detail-line changes to the database,
 * deletes lines or whole orders, resets the form after a cancel, saves and restores grid layouts,
 * and sets the toolbar for each tab. SaveEdit goes over the detail view dvD three times, once each
 * for deleted, added and modified rows. Each pass runs its command on the shared
 * FrmMain.pTransaction, and only while pbMove is true. The flags pbModified, pbAdded, pbStore and
 * pbIsSearch are shared by these methods, and most of them clear those flags when they finish.
 * SaveRestoreLayout(false) must run before OnMenuClick, which reads back the in-memory layout
 * snapshots that SaveRestoreLayout takes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.IO;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;

using System.Data.SqlClient;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Gauges;
using DevExpress.XtraPrintingLinks;

using System.Data.OleDb;
using DevExpress.Printing;

namespace LorveNia
{
    public partial class FrmSalesOrder : MDIForm
    {
        /// <summary>
        /// Each statement is enlisted in FrmMain.pTransaction, so the caller must open that
        /// transaction first and commit or roll it back afterwards. Each failure goes to
        /// ErrorHandle and the loop moves on to the next row.
        /// </summary>
        private void SaveEdit()
        {
            // The Deleted filter shows rows already removed from the table, and their original
            // values can still be read, which is how so_id is obtained for each row to delete.
            dvD.RowStateFilter = DataViewRowState.Deleted;
            // The command is attached to the transaction only when there is at least one row of
            // this kind, and the same holds for the insert and update passes.
            if (dvD.Count > 0)
                cmDelD.Transaction = FrmMain.pTransaction;
            for (int D = 0; D < dvD.Count; D++)
            {
                cmDelD.Parameters["so_id"].Value = this.dvD[D]["so_id"];
                try
                {
                    // A row whose command is skipped because pbMove is false is still counted by
                    // the loop, so nothing is sent for it.
                    if (pbMove)
                        cmDelD.ExecuteNonQuery();
                }
                catch (Exception msg)
                {
                    ErrorHandle(msg.Message);
                }
            }
            string sEmployeeId = "";
            // Editing an Added row leaves it in the Added state, so the employee fallback below
            // does not change the count of this filtered view while the loop runs.
            dvD.RowStateFilter = DataViewRowState.Added;
            if (dvD.Count > 0)
                sqlInsD.Transaction = FrmMain.pTransaction;
            for (int D = 0; D < dvD.Count; D++)
            {
                try
                {
                    // A failed read falls back to an empty id, so the row is treated like a blank
                    // one.
                    sEmployeeId = dvD[D]["employee_id"].ToString().Trim();
                }
                catch
                {
                    sEmployeeId = "";
                }
                // A line with no employee takes the header's employee_id. EndEdit commits that
                // value so the employee_id parameter below reads it.
                if (string.IsNullOrEmpty(sEmployeeId))
                {
                    dvD[D]["employee_id"] = drvH["employee_id"];
                    dvD[D].EndEdit();
                }

                // @Employee_id is always the logged-in FrmMain.psEmployee_id, while employee_id
                // further down carries the line's own, possibly defaulted, employee.
                sqlInsD.Parameters["@Employee_id"].Value = FrmMain.psEmployee_id;
                sqlInsD.Parameters["qty"].Value = dvD[D]["qty"];
                sqlInsD.Parameters["price"].Value = dvD[D]["price"];
                sqlInsD.Parameters["NP_AMOUNT"].Value = dvD[D]["NP_AMOUNT"];
                sqlInsD.Parameters["GP_AMT"].Value = dvD[D]["GP_AMT"];
                sqlInsD.Parameters["sod_id"].Value = dvD[D]["sod_id"];
                sqlInsD.Parameters["sod_x_id"].Value = dvD[D]["sod_x_id"];
                sqlInsD.Parameters["so_x_id"].Value = dvD[D]["so_x_id"];
                sqlInsD.Parameters["that_id"].Value = dvD[D]["that_id"];
                sqlInsD.Parameters["item_id"].Value = dvD[D]["item_id"];
                // Every line takes the date part of the form's date picker and the header's
                // so_num, not values stored on the line.
                sqlInsD.Parameters["so_date"].Value = dtpDate.Value.Date;
                sqlInsD.Parameters["so_num"].Value = drvH["so_num"];
                sqlInsD.Parameters["ivx_x_id"].Value = this.dvD[D]["ivx_x_id"];
                // New lines always get is_set false, set_id 0 and the string "FALSE" for
                // ivx_is_set. The update pass takes set_id from the row instead.
                sqlInsD.Parameters["is_set"].Value = false;
                sqlInsD.Parameters["disc"].Value = dvD[D]["disc"];
                sqlInsD.Parameters["disc_amt"].Value = dvD[D]["disc_amt"];
                sqlInsD.Parameters["FAMT"].Value = dvD[D]["FAMT"];
                sqlInsD.Parameters["set_id"].Value = 0;
                sqlInsD.Parameters["fqty"].Value = dvD[D]["fqty"];
                sqlInsD.Parameters["uom_id"].Value = dvD[D]["uom_id"];
                sqlInsD.Parameters["ivx_is_set"].Value = "FALSE";
                sqlInsD.Parameters["famt_taxable"].Value = this.dvD[D]["famt_taxable"];
                sqlInsD.Parameters["hremark"].Value = this.dvD[D]["hremark"];
                sqlInsD.Parameters["bom_id"].Value = this.dvD[D]["bom_id"];
                sqlInsD.Parameters["qty_set"].Value = this.dvD[D]["qty_set"];
                sqlInsD.Parameters["setitems_remark"].Value = this.dvD[D]["setitems_remark"];
                sqlInsD.Parameters["set_type_id"].Value = this.dvD[D]["set_type_id"];
                sqlInsD.Parameters["flag"].Value = this.dvD[D]["flag"];
                sqlInsD.Parameters["tot_set_comp_gram"].Value = this.dvD[D]["tot_set_comp_gram"];
                sqlInsD.Parameters["tot_set_comp_amount"].Value = this.dvD[D]["tot_set_comp_amount"];
                sqlInsD.Parameters["employee_id"].Value = this.dvD[D]["employee_id"];
                sqlInsD.Parameters["amount"].Value = this.dvD[D]["amount"];
                sqlInsD.Parameters["ratio"].Value = this.dvD[D]["ratio"];
                sqlInsD.Parameters["narration"].Value = this.dvD[D]["narration"];
                sqlInsD.Parameters["@timestampp"].Value = FrmMain.pdTimeStamp;

                try
                {
                    if (pbMove)
                        sqlInsD.ExecuteNonQuery();
                }
                catch (Exception msg)
                {
                    ErrorHandle(msg.Message);
                }

            }
            // ModifiedCurrent lists rows changed since they were last accepted, and it gives their
            // current values.
            dvD.RowStateFilter = DataViewRowState.ModifiedCurrent;
            if (dvD.Count > 0)
                sqlUpD.Transaction = FrmMain.pTransaction;
            for (int D = 0; D < dvD.Count; D++)
            {
                sqlUpD.Parameters["@Employee_id"].Value = FrmMain.psEmployee_id;
                sqlUpD.Parameters["qty"].Value = dvD[D]["qty"];
                sqlUpD.Parameters["price"].Value = dvD[D]["price"];
                sqlUpD.Parameters["NP_AMOUNT"].Value = dvD[D]["NP_AMOUNT"];
                sqlUpD.Parameters["GP_AMT"].Value = dvD[D]["GP_AMT"];
                sqlUpD.Parameters["sod_id"].Value = dvD[D]["sod_id"];
                sqlUpD.Parameters["sod_x_id"].Value = dvD[D]["sod_x_id"];
                sqlUpD.Parameters["so_x_id"].Value = dvD[D]["so_x_id"];
                sqlUpD.Parameters["that_id"].Value = dvD[D]["that_id"];
                sqlUpD.Parameters["item_id"].Value = dvD[D]["item_id"];
                sqlUpD.Parameters["so_date"].Value = dtpDate.Value.Date;
                sqlUpD.Parameters["so_num"].Value = drvH["so_num"];
                sqlUpD.Parameters["ivx_x_id"].Value = this.dvD[D]["ivx_x_id"];
                sqlUpD.Parameters["is_set"].Value = false;
                sqlUpD.Parameters["disc"].Value = dvD[D]["disc"];
                sqlUpD.Parameters["disc_amt"].Value = dvD[D]["disc_amt"];
                sqlUpD.Parameters["FAMT"].Value = dvD[D]["FAMT"];
                sqlUpD.Parameters["set_id"].Value = dvD[D]["set_id"];
                sqlUpD.Parameters["fqty"].Value = dvD[D]["fqty"];
                sqlUpD.Parameters["uom_id"].Value = dvD[D]["uom_id"];
                sqlUpD.Parameters["ivx_is_set"].Value = "FALSE";
                sqlUpD.Parameters["famt_taxable"].Value = this.dvD[D]["famt_taxable"];
                sqlUpD.Parameters["hremark"].Value = this.dvD[D]["hremark"];
                sqlUpD.Parameters["bom_id"].Value = this.dvD[D]["bom_id"];
                sqlUpD.Parameters["qty_set"].Value = this.dvD[D]["qty_set"];
                sqlUpD.Parameters["setitems_remark"].Value = this.dvD[D]["setitems_remark"];
                sqlUpD.Parameters["set_type_id"].Value = this.dvD[D]["set_type_id"];
                sqlUpD.Parameters["flag"].Value = this.dvD[D]["flag"];
                sqlUpD.Parameters["tot_set_comp_gram"].Value = this.dvD[D]["tot_set_comp_gram"];
                sqlUpD.Parameters["tot_set_comp_amount"].Value = this.dvD[D]["tot_set_comp_amount"];
                sqlUpD.Parameters["employee_id"].Value = this.dvD[D]["employee_id"];
                sqlUpD.Parameters["amount"].Value = this.dvD[D]["amount"];
                sqlUpD.Parameters["ratio"].Value = this.dvD[D]["ratio"];
                sqlUpD.Parameters["narration"].Value = this.dvD[D]["narration"];
                sqlUpD.Parameters["@timestampp"].Value = FrmMain.pdTimeStamp;
                // Only the update binds so_id. The insert command takes no so_id parameter.
                sqlUpD.Parameters["so_id"].Value = this.dvD[D]["so_id"];
                try
                {
                    if (pbMove)
                        sqlUpD.ExecuteNonQuery();
                }
                catch (Exception msg)
                {
                    ErrorHandle(msg.Message);
                }
            }
            // Setting the filter back to CurrentRows shows every non-deleted line again. Leaving
            // any of the filters above in place would hide rows from the grid bound to dvD.
            dvD.RowStateFilter = DataViewRowState.CurrentRows;
        }

        /// <summary>
        /// Drops unsaved edits on the current header and its lines and rebuilds the grid and
        /// toolbar in the idle state. It is used for cancel and for the "No" answer in
        /// RestoreForError.
        /// </summary>
        private void ReloadTableData()
        {
            string CurrNum;
            pbStore = false;
            pbIsPrint = false;
            txtNUM.Select(); //To avoid the error message of losing focus
            // The grid is unbound while rows are rejected or cleared, and it is bound again near
            // the end.
            this.gridControlD.DataSource = null;

            if (dvH.Count > 0)
            {
                BindingContext[dvH].CancelCurrentEdit(); // to restore the data before edit without rejectchanges
                int H = BindingContext[dvH].Position;
                if (H != -1)
                {
                    // CurrNum is the so_num of the row just before the current one, or of row 0
                    // when the current row is the first. For example, position 3 takes dvH[2], and
                    // position 0 takes dvH[0] because H - 1 is -1.
                    CurrNum = "";
                    if ((H - 1) != -1)
                        CurrNum = dvH[H - 1]["so_num"].ToString();
                    else if (H == 0)
                        CurrNum = dvH[0]["so_num"].ToString();
                    try
                    {
                        // Any exception from RejectChanges is swallowed, so a failed rollback does
                        // not stop the reset.
                        if (BindingContext[dvH].Position != -1)
                            dvH[BindingContext[dvH].Position].Row.RejectChanges();
                    }
                    catch
                    { }
                    // CurrNum is written to NumberTxtBox only when the record had been modified.
                    if (pbModified)
                    {
                        pbModified = false;
                        NumberTxtBox.EditValue = CurrNum;
                    }
                }
            }
            // Serial numbers are cleared only when dvtStoreMain has rows.
            if (dvtStoreMain.Count > 0)
                ds.InventorySerial.Clear(); // to clear serial numbers stored for each item
            // With no headers left, the detail table is emptied, the reference is blanked and the
            // edit group is disabled. Otherwise the cancel state is set from the current order
            // number.
            if (dvH.Count == 0)
            {
                try
                {
                    dvD.Table.Clear();
                }
                catch
                { }
                prReference = "";
                Gropbox(false);
                DisableMainCancel();
            }
            else
                DisableCancel(txtNUM.Text);
            gridControlD.DataSource = dvD;
            pbModified = false;
            pbAdded = false;
            pbStore = false;
            pbIsPrint = false;
            pbIsExcel = false;
            pbIsPreview = false;

            // Every edit and print flag is reset before UpadteOtherPage and the toolbar refresh
            // run, so both of them see the idle state.
            pbIsSearch = true;
            this.UpadteOtherPage();
            gpm.RefreshColor(this, pCurrentToolbarText, "[so_id]");

        }

        /// <summary>
        /// Rolls back the current header's pending edit like ReloadTableData does. It leaves the
        /// detail rows, the flags pbModified and pbAdded, and the toolbar untouched, so only the
        /// header is restored before printing.
        /// </summary>
        private void CancelForPrint()
        {
            pbStore = false;
            pbIsPrint = false;
            txtNUM.Select(); //To avoid the error message of losing focus
            this.gridControlD.DataSource = null;
            if (dvH.Count > 0)
            {
                BindingContext[dvH].CancelCurrentEdit(); // to restore the data before edit without rejectchanges
                int H = BindingContext[dvH].Position;
                if (H != -1)
                {

                    try
                    {
                        if (BindingContext[dvH].Position != -1)
                            dvH[BindingContext[dvH].Position].Row.RejectChanges();
                    }
                    catch
                    { }
                }
            }
            txtNUM.Select(); //To avoid the error message of losing focus
            gridControlD.DataSource = dvD;

        }

        /// <summary>
        /// Clears pbEntered and applies security rights again before the toolbar refresh disables
        /// every button, so the final toolbar state is fully disabled.
        /// </summary>
        private void DisableSave()
        {
            pbEntered = false;
            this.ApplySecurityRight();
            gpm.RefreshColor(this, LorveNiaEnum.RefreshToolbarText.DisableAll, "[so_id]");
        }

        /// <summary>
        /// Deletes the focused detail line when the order-number box is not focused and lines
        /// exist. Otherwise it deletes the whole current order and its lines.
        /// </summary>
        private void DelRow()
        {
            // Both operands of the non-short-circuit & are evaluated, which is harmless here
            // because neither one has a side effect.
            if (!txtNUM.Focused & dvD.Count > 0)
            {
                // dgrid_splitter runs first only when the form is not already in modified or added
                // state.
                if (!(pbModified | pbAdded))
                    dgrid_splitter();
                GV_dD.Focus();
                GV_dD.SelectRow(GV_dD.FocusedRowHandle);
                int iPos = BindingContext[dvD].Position;
                string sParentId = "";
                // A SET row is removed together with every row whose ivx_x_id or sod_id equals the
                // set's sod_id.
                if (dvD[iPos]["set_type_id"].ToString().Trim() == "SET")
                {
                    // removing a set removes its component rows too
                    sParentId = dvD[iPos]["sod_id"].ToString().Trim();
                    BindingContext[dvD].RemoveAt(iPos);
                    // The scan runs backwards so that removing row D does not shift the rows still
                    // to be checked.
                    for (int D = dvD.Count - 1; D >= 0; D--)
                    {
                        if (dvD[D]["ivx_x_id"].ToString().Trim() == sParentId | dvD[D]["sod_id"].ToString().Trim() == sParentId)
                            BindingContext[dvD].RemoveAt(D);
                    }
                }
                else if (dvD[iPos]["set_type_id"].ToString().Trim() != "SETITEM" & dvD[iPos]["set_type_id"].ToString().Trim() != "SUB")
                    BindingContext[dvD].RemoveAt(iPos);

                // Totals are recalculated, and the selection moves to the first row if any rows
                // remain.
                pbStore = true;
                CalculateTotals();
                GV_dD.Focus();
                if (BindingContext[dvD].Count > 0)
                {
                    GV_dD.SelectRow(0);
                    GV_dD.CloseEditor();
                }
            }
            else
            {
                // Deletes the whole order when the current header position is valid.
                int iRow = BindingContext[dvH].Position;
                int iInv = -1;

                if (iRow != -1)
                {
                    if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                        FrmMain.ConnectionStd.Open();

                    sqlSelInv.Parameters["so_num"].Value = dvH[iRow].Row["so_num"];
                    try
                    {
                        // Deletion continues only if this lookup does not produce an integer. If
                        // it returns any integer, including 0, the message is shown and iInv stops
                        // being -1. If the scalar is null, ToString throws into the empty catch
                        // and iInv stays -1.
                        iInv = int.Parse(sqlSelInv.ExecuteScalar().ToString());
                        gpm.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_delete_there_are_records_this_year);
                    }
                    catch
                    { }
                    FrmMain.ConnectionStd.Close();
                    if (iInv == -1)
                    {
                        if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                            FrmMain.ConnectionStd.Open();
                        // Lines are deleted by so_num and the header by so_id, in one
                        // ReadCommitted transaction, lines first.
                        FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
                        sqlDelD.Transaction = FrmMain.pTransaction;
                        sqlDelH.Transaction = FrmMain.pTransaction;
                        sqlDelD.Parameters["@SO_num"].Value = dvH[iRow].Row["so_num"];
                        sqlDelH.Parameters["so_id"].Value = dvH[iRow].Row["so_id"];
                        // pbMove is set to true before the deletes. The header delete, the header
                        // row removal and the commit run only while it is still true.
                        pbMove = true;
                        try
                        {
                            sqlDelD.ExecuteNonQuery();
                        }
                        catch (Exception msg)
                        {
                            ErrorHandle(msg.Message);
                        }
                        try
                        {
                            if (pbMove)
                            {
                                sqlDelH.ExecuteNonQuery();
                                BindingContext[dvH].RemoveAt(iRow);
                            }
                        }
                        catch (Exception msg)
                        {
                            ErrorHandle(msg.Message);
                        }
                        if (pbMove)
                        {
                            try
                            {
                                FrmMain.pTransaction.Commit();
                            }
                            catch (Exception msg)
                            {
                                ErrorHandle(msg.Message);
                            }
                        }
                        // The connection is closed whether or not the commit ran.
                        FrmMain.ConnectionStd.Close();

                        // After a successful delete the form is reset as in ReloadTableData, but
                        // the lines of the new current order are loaded as well.
                        if (pbMove)
                        {
                            gridControlD.DataSource = null;
                            txtNUM.Select(); //To avoid the error message of losing focus

                            if (dvH.Count == 0)
                            {
                                try
                                {
                                    dvD.Table.Clear();
                                }
                                catch
                                { }
                                prReference = "";
                                Gropbox(false);
                                DisableMainCancel();
                            }
                            else
                            {
                                DisableCancel(txtNUM.Text);
                                LoadDetails();
                            }
                            gridControlD.DataSource = dvD;
                            pbModified = false;
                            pbAdded = false;
                            pbStore = false;
                            pbIsPrint = false;
                            pbIsExcel = false;
                            pbIsPreview = false;
                            pbIsSearch = true;
                            gpm.RefreshColor(this, pCurrentToolbarText, "[so_id]");
                        }
                    }
                }
            }

            // pbIsSearch is set on every path, including a line delete and a blocked order delete.
            pbIsSearch = true;

        }

        /// <summary>
        /// Removes the current row of the serial-number grid through its binding and marks the form
        /// as holding unsaved changes through pbStore. Unlike DelRow, it does not check whether the
        /// grid has any rows.
        /// </summary>
        private void DelRowSerial()
        {
            if (!(pbModified | pbAdded))
                dgrid_splitter();
            dgSerial.Focus();
            dgSerial.Select(dgSerial.CurrentRowIndex);
            int iPos = BindingContext[dvSerial].Position;
            BindingContext[dvSerial].RemoveAt(iPos);
            dgSerial.Focus();
            dgSerial.Select(0);
            pbStore = true;
        }

        /// <summary>
        /// Runs only when pbStore is set and detail lines exist. If the record was edited or added,
        /// the user is asked whether to save, and any answer other than No calls SaveData. An
        /// unedited record is reloaded without asking.
        /// </summary>
        private void RestoreForError()
        {
            if (pbStore)
            {
                if (BindingContext[dvD].Count != 0)
                {
                    if ((pbModified | pbAdded))
                    {
                        vX = gpm.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
                        if (vX == DialogResult.No)
                            ReloadTableData();
                        else
                            SaveData();
                    }
                    else
                        ReloadTableData();
                }
            }
            pbIsSearch = true;
        }

        private void RefreshToolbar(LorveNiaEnum.RefreshToolbarText toolbarText)
        {
            gpm.RefreshColor(this, toolbarText, "[so_id]");
        }

        /// <summary>
        /// Sets the parent form's back color to AliceBlue and then back, so it ends with its
        /// original color. The two assignments are changes unless the parent is already AliceBlue.
        /// </summary>
        private void ShowEvent()
        {
            Color parentColor = ParentForm.BackColor;
            ParentForm.BackColor = Color.AliceBlue;
            ParentForm.BackColor = parentColor;
        }

        /// <summary>
        /// The order matters. Sizes and layouts are saved before RestoreForError can prompt for and
        /// save pending data, and the flags are cleared before the main form is told to refresh its
        /// menu and toolbar and this form is disposed.
        /// </summary>
        private void FrmSalesOrder_Closing(object sender, CancelEventArgs e)
        {
            pbClosing = true;
            gpm.SaveFormState(this, pGridWidthD, pGridHeightD);
            // Each size is stored under the form caption plus a suffix, so forms with the same
            // caption share these entries.
            gpm.SaveGridSize(this.Text + "_PopH", popH.Width, popH.Height);
            gpm.SaveGridSize(this.Text + "_PopD", popD.Width, popD.Height);
            gpm.SaveGridSize(this.Text + "_Grid", pGridWidthH, pGridHeightH);
            SaveRestoreLayout(true);
            RestoreForError();
            pbModified = false;
            pbAdded = false;
            pbStore = false;
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionSalesQ;
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            ShowEvent();
            base.Dispose();
        }

        /// <summary>
        /// The registry key is built from the form caption plus each view's name, or a fixed name
        /// for the two popup views.
        /// </summary>
        private void SaveRestoreLayout(bool bSave)
        {
            string sKey = "Software\\LorveNia\\Layout\\" + this.Text;
            // Saving writes every view's layout to the registry and returns, so it never touches
            // the memory streams.
            if (bSave)
            {
                gvMaster_dD.SaveLayoutToRegistry(sKey + gvMaster_dD.Name);
                gvMasterM_dD.SaveLayoutToRegistry(sKey + gvMasterM_dD.Name);
                gridView1.SaveLayoutToRegistry(sKey + gridView1.Name);
                gridView2.SaveLayoutToRegistry(sKey + gridView2.Name);
                gridView3.SaveLayoutToRegistry(sKey + gridView3.Name);
                GV_dD.SaveLayoutToRegistry(sKey + GV_dD.Name);
                gridViewH.SaveLayoutToRegistry(sKey + gridViewH.Name);
                popSQ.gvSQ.SaveLayoutToRegistry(sKey + "PopupSQ");
                popPOSO.gvPOSO.SaveLayoutToRegistry(sKey + "PopupPOSO");
                customGridView1.SaveLayoutToRegistry(sKey + customGridView1.Name);
                return;
            }
            // Before the registry layouts are applied, the current layouts of the two master views
            // are copied into memory streams. The rewind before each write starts at the
            // beginning, and the rewind after it leaves the stream ready for OnMenuClick to read.
            msLayoutChkUnchk_D.Seek(0, System.IO.SeekOrigin.Begin);
            gvMaster_dD.SaveLayoutToStream(msLayoutChkUnchk_D);
            msLayoutChkUnchk_D.Seek(0, System.IO.SeekOrigin.Begin);
            msLayoutM_dD.Seek(0, System.IO.SeekOrigin.Begin);
            gvMasterM_dD.SaveLayoutToStream(msLayoutM_dD);
            msLayoutM_dD.Seek(0, System.IO.SeekOrigin.Begin);
            gvMaster_dD.RestoreLayoutFromRegistry(sKey + gvMaster_dD.Name);
            gvMasterM_dD.RestoreLayoutFromRegistry(sKey + gvMasterM_dD.Name);
            gridView1.RestoreLayoutFromRegistry(sKey + gridView1.Name);
            gridView2.RestoreLayoutFromRegistry(sKey + gridView2.Name);
            gridView3.RestoreLayoutFromRegistry(sKey + gridView3.Name);
            GV_dD.RestoreLayoutFromRegistry(sKey + GV_dD.Name);
            gridViewH.RestoreLayoutFromRegistry(sKey + gridViewH.Name);
            popSQ.gvSQ.RestoreLayoutFromRegistry(sKey + "PopupSQ");
            popPOSO.gvPOSO.RestoreLayoutFromRegistry(sKey + "PopupPOSO");
            customGridView1.RestoreLayoutFromRegistry(sKey + customGridView1.Name);
        }

        /// <summary>
        /// The two summary menu items are disabled by position, so the right entries are switched
        /// off only while the menu keeps its item order.
        /// </summary>
        private void gridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Summary)
            {
                GridViewMenu summaryMenu = e.Menu;
                summaryMenu.Items[3].Enabled = false;
                summaryMenu.Items[4].Enabled = false;
            }
        }

        /// <summary>
        /// On the group-panel menu only, a "Customize Grid" item is added whose click runs
        /// OnMenuClick, and the menu is kept in the item's Tag.
        /// </summary>
        private void VE_dD_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Group) // in case mouse right clicked in group sensitive ( creating goup based on give column)
            {
                GridViewGroupPanelMenu popupMenu = e.Menu as GridViewGroupPanelMenu;
                DevExpress.Utils.Menu.DXMenuItem CustomizeMenuItem = new DevExpress.Utils.Menu.DXMenuItem(
                    "Customize Grid", new EventHandler(OnMenuClick));
                CustomizeMenuItem.Tag = e.Menu;
                popupMenu.Items.Add(CustomizeMenuItem);
            }
        }

        /// <summary>
        /// Puts the two master views back to the layouts captured in SaveRestoreLayout(false), that
        /// is, the layouts they had before the registry layouts were applied. Both streams are
        /// rewound before and after reading so the snapshot can be restored again.
        /// </summary>
        private void OnMenuClick(object sender, EventArgs e)
        {
            DevExpress.Utils.Menu.DXMenuItem menu = sender as DevExpress.Utils.Menu.DXMenuItem;

            long i1 = msLayoutChkUnchk_D.Seek(0, System.IO.SeekOrigin.Begin);
            gvMaster_dD.RestoreLayoutFromStream(msLayoutChkUnchk_D);
            msLayoutChkUnchk_D.Seek(0, System.IO.SeekOrigin.Begin);

            msLayoutM_dD.Seek(0, System.IO.SeekOrigin.Begin);
            gvMasterM_dD.RestoreLayoutFromStream(msLayoutM_dD);
            msLayoutM_dD.Seek(0, System.IO.SeekOrigin.Begin);
            // A restored layout includes column visibility, so the cost columns are hidden again
            // for users without the cost right.
            if (FrmMain.pbIsCost == false)
            {
                ColNP_AMOUNT_D.Visible = false;
                ColGP_AMOUNT_D.Visible = false;
            }
        }

        /// <summary>
        /// Resets the print flags and sets the toolbar for the newly selected tab. An index not
        /// listed here leaves the toolbar unchanged.
        /// </summary>
        private void tab_switch(object sender, EventArgs e)
        {
            pbIsPrint = false;
            pbIsExcel = false;
            pbIsPreview = false;
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    // On the first tab, a record being edited or added keeps save, restore, delete
                    // and recur available and gets its totals recalculated. Otherwise the stored
                    // toolbar state is used.
                    if ((pbModified | pbAdded))
                    {
                        gpm.RefreshColor(this, LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur, "[so_id]");
                        CalculateTotals();
                    }
                    else
                    {
                        gpm.RefreshColor(this, pCurrentToolbarText, "[so_id]");
                    }
                    break;
                case 1:
                    if (pbAdded)
                    {
                        gpm.RefreshColor(this, LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore, "[so_id]");
                    }
                    else
                    {
                        gpm.RefreshColor(this, LorveNiaEnum.RefreshToolbarText.DisableAll, "[so_id]");
                    }
                    UpadteOtherPage();
                    break;
                case 2:
                    // The search tab runs FilterRecord only when the search view is empty, so
                    // earlier search results are kept.
                    if (dvtSearch.Count == 0)
                        FilterRecord();
                    gpm.RefreshColor(this, LorveNiaEnum.RefreshToolbarText.DisableAll, "[so_id]");
                    break;
                case 3:
                    gpm.RefreshColor(this, LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcel, "[so_id]");
                    break;
                case 4:
                    // The fifth tab allows save and restore only when pbEntered is set.
                    if (pbEntered)
                    {
                        gpm.RefreshColor(this, LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore, "[so_id]");
                    }
                    else
                    {
                        gpm.RefreshColor(this, LorveNiaEnum.RefreshToolbarText.DisableAll, "[so_id]");
                    }
                    break;
            }
            // The wait cursor is cleared before DoLoad, so DoLoad runs with the default cursor on
            // every tab change.
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            DoLoad();
        }



    }
}
