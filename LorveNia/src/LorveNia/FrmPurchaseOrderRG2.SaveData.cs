/*
 * Saves the current purchase-order header row and its item rows to the database, and keeps the
 * form's editing flags, toolbar and status bar in step around that save. SaveData checks the
 * period, document number, duplicates and reference, writes header fields into the bound row, then
 * opens a ReadCommitted transaction on the shared FrmMain.ConnectionStd and stores it in
 * FrmMain.pTransaction. UpdateTransaction, UpdateTransactionDt, UpdateAccount and UpdatePayee run
 * in that transaction, and the commit happens only while bSaveOK stays true. FetchDetail reloads
 * dsItem.PurchaseDetail for a header row and recomputes unit costs. The flags bSaveFlag, bAddFlag,
 * dNew and bRefresh are shared by these methods and the event handlers, and they decide whether a
 * close saves, prompts or discards.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.Data;
using System.Data.Odbc;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using ICSharpCode.SharpZipLib.Zip;
using static LorveNia.LorveNiaEnum;


namespace LorveNia
{
    public partial class FrmPurchaseOrderRG2 : LorveNia.MDIForm
    {
        /// <summary>
        /// Each failed check marks its control through dxErrorProvider1, shows a message and
        /// returns before any transaction is opened, so nothing reaches the database.
        /// </summary>
        private void SaveData()
        {
            dNew = false;
            // Resets the success flag for this attempt; the write steps below execute, and the
            // commit happens, only while it is still true.
            bSaveOK = true;
            // Pushes a pending grid cell edit and the header binding into the underlying rows, so
            // the checks and writes below read the edited values.
            dgView1.CloseEditor();
            dgView1.UpdateCurrentRow();
            cBbs.Select();
            BindingContext[dtTb0].EndCurrentEdit();

            // A header row without a transport_id gets the department number when department
            // numbering is on, otherwise the location.
            if (string.IsNullOrEmpty(dtTb0[this.BindingContext[dtTb0].Position]["transport_id"].ToString()))
            {
                if (FrmMain.pbDepartmentNo)
                {
                    dtTb0[this.BindingContext[dtTb0].Position]["transport_id"] = FrmMain.pszDepartmentNo;
                }
                else{ dtTb0[this.BindingContext[dtTb0].Position]["transport_id"] = FrmMain.pszLocation;}
                dtTb0[this.BindingContext[dtTb0].Position].EndEdit();

            }

            String sText;

            // With accounting updates on, the post date must fall inside an account period; a
            // period of 0 means none was found. The found fyear is written into the row later.
            if (FrmMain.pbIsUpdateAC)
            {
                fyear = FrmMain.GetAccountPeriod(dtPostDate.Value);
                if (fyear == 0)
                {
                    sText = FrmMain.GetWord("Check_Period");
                    dxErrorProvider1.SetError(dtPostDate, sText);
                    MessageBox.Show(sText, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }
            }

            if (string.IsNullOrEmpty(txDocn.Text))
            {
                sText = FrmMain.GetWord("Invalid_Tax_No");
                dxErrorProvider1.SetError(txDocn, sText);
                MessageBox.Show(sText, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);	
                return;
            }

            // The single | evaluates both checks. The tax number is refused if it is already used
            // under cBbs.Text or for this row's payee.
            if (gf.CheckDupTax(txDocn.Text, cBbs.Text) | gf.CheckDupTaxCus(txDocn.Text, dtTb0[this.BindingContext[dtTb0].Position]["payee_id"].ToString()))
            {
                sText = FrmMain.GetWord("Dup_Tax_No");
                dxErrorProvider1.SetError(txDocn, sText);
                MessageBox.Show(sText, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }

            if (string.IsNullOrEmpty(txRef.Text))
            {
                sText = FrmMain.GetWord("Invalid_Ref_No");
                dxErrorProvider1.SetError(txRef, sText);
                MessageBox.Show(sText, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);	
                return;
            }

            // The reference must not exist yet. A new one is stored as the last number for
            // PURCHASE_ORDER_R, kept per department when department numbering is on.
            if (!gf.CheckExisting(1, txRef.Text))
            {
                if (FrmMain.pbDepartmentNo)
                {
                    gf.SaveLastNumberDep(FrmMain.pszDepartmentNo, Stock_Enum.PurchaseOrderForm.PURCHASE_ORDER_R.ToString(), txRef.Text);
                }
                else
                {
                    gf.SaveLastNumber(Stock_Enum.PurchaseOrderForm.PURCHASE_ORDER_R.ToString(), txRef.Text);
                }
            }
            else
            {
                sText = FrmMain.GetWord("Dup_Reference");
                dxErrorProvider1.SetError(txRef, sText);
                MessageBox.Show(sText, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }

            this.BindingContext[dtTb0].EndCurrentEdit();
            this.BindingContext[dvItems].EndCurrentEdit();

            int iCurRow = this.BindingContext[dtTb0].Position;

            // A row with trans_flag set and an exchange rate of exactly 1 is treated as already
            // received. The toolbar is disabled, the second tab is shown with focus on txReceive,
            // and nothing is saved.
            if (!string.IsNullOrEmpty(dtTb0[iCurRow]["trans_flag"].ToString()) && dRate == 1)
            {
                sText = FrmMain.GetWord("Edit_Prv_Received");
                dxErrorProvider1.SetError(txReceive, sText);
                MessageBox.Show(sText, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                RefreshToolbarText(LorveNiaEnum.RefreshToolbarText.DisableAll);
                tabControl.SelectedIndex = 1;
                txReceive.Focus();
                return;
            }


            // A zero or negative total ends the save with no message and no transaction.
            if (dTotal <= 0) return;

            // The grid is detached from dvItems for the rest of the save and reattached after the
            // connection is closed.
            dgItems.DataSource = null;

            // Totals are recomputed before dTotal is copied into the row and into the commands.
            SubTotal();

            string szAcc = "";

            // A blank or missing ap_account becomes "". An account whose name lookup comes back
            // empty is replaced by the default dszAcc.
            if (FrmMain.pbIsUpdateAC)
            {

                try
                {
                    szAcc = dtTb0[iCurRow]["ap_account"].ToString().Trim();
                }
                catch
                {
                    szAcc = "";
                }

                if (string.IsNullOrEmpty(FrmMain.GetAccountName(szAcc)))
                {
                    dtTb0[iCurRow]["ap_account"] = dszAcc;
                }
            }

            dtTb0[iCurRow]["transaction_flag"] = dModuleFlag;
            dtTb0[iCurRow]["payment_amt"] = dTotal;
            dtTb0[iCurRow]["fyear"] = fyear;
            dtTb0[iCurRow]["required_date"] = dtRequired.Value;
            dtTb0[iCurRow].EndEdit();

            // From here dOldTotal equals dTotal, so UpdateTransaction sends the same value as
            // old_amount and total_amount.
            dOldTotal = dTotal;

            // A rate of 0 is treated as 1, and only rates other than 1 go through SaveOnHand.
            // Example: rate 0 becomes 1 and SaveOnHand is skipped; rate 35.5 runs SaveOnHand.
            if (dRate == 0) {
                dRate = 1;
            }

            if (dRate != 1) SaveOnHand();

            FrmMain.StringDateOnly(dtODate.Value);

            // sOldRef takes the current reference, which UpdateTransaction sends as
            // old_reference_no.
            sOldRef = txRef.Text;

            // One timestamp is shared by the header command, every detail row and the in-memory
            // row's modified_time.
            FrmMain.pdTimeStamp = gf.GetTimeStamp();

            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            // The transaction lives on FrmMain.pTransaction so that the commands here and the
            // update methods all enlist in it; the commands need it assigned before they execute.
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);

            objCommand1.Transaction = FrmMain.pTransaction;
            objCommand2.Transaction = FrmMain.pTransaction;

            // The document number is joined to the note with " : " and written back to txNote.
            // Example: note "Steel" and number "T01" give "T01 : Steel" when pbIsNoDescription is
            // set, otherwise "Steel : T01".
            if (FrmMain.pbIsNoDescription)
            {
                txNote.Text = txDocn.Text + " : " + txNote.Text;
            }
            else
            {
                txNote.Text = txNote.Text + " : " + txDocn.Text;
            }

            UpdateTransaction(dtTb0[iCurRow]["payee_id"].ToString(), dtTb0[iCurRow]["department_id"].ToString(), (int)dtTb0[iCurRow]["payment_term"]);


            UpdateTransactionDt();

            if (bSaveOK & FrmMain.pbIsUpdateAC)
            {
                UpdateAccount();
            }

            UpdatePayee(dTotal, (string)dtTb0[iCurRow]["payee_id"]);

            // Commits only if every step left bSaveOK true; the commit timestamp is then stored on
            // the row. If the commit throws, or bSaveOK is false, the row's pending edits are
            // rejected.
            if (bSaveOK)
            {
                try
                {
                    FrmMain.pTransaction.Commit();
                    dtTb0[iCurRow]["modified_time"] = FrmMain.pdTimeStamp;
                    dtTb0[iCurRow].EndEdit();
                }
                catch(Exception x)
                {
                    SaveError(x.Message);
                    dtTb0[this.BindingContext[dtTb0].Position].Row.RejectChanges();	
                }
            }
            else
            {
                dtTb0[this.BindingContext[dtTb0].Position].Row.RejectChanges();	
            }

            // The shared connection is closed on every path that reaches this point.
            FrmMain.ConnectionStd.Close();

            dgItems.DataSource = dvItems; // Restore to default.


            // RemoveAt deletes the saved row from the view, and AcceptChanges makes the deletion
            // final in the table. The list then shows the next pending row, or clears the detail
            // and disables the toolbar when none remain.
            if (bSaveOK)
            {
                int iPosition = this.BindingContext[dtTb0].Position;
                this.BindingContext[dtTb0].RemoveAt(iPosition);
                dtTb0.Table.AcceptChanges();

                if (dtTb0.Count == 0)
                {
                    try
                    {
                        dvItems.Table.Clear();
                    }
                    catch
                    {
                    }
                    ClearText();
                    EnableToolBar(false);
                }
                else
                {
                    FetchDetail(cBbs.Text);
                    RefreshDetail();
                }

                txDocn.Text = "";

                // Returns the form to the idle state, with no unsaved edits, adds or pending
                // restore, save or delete.
                bSaveFlag = false;
                bAddFlag = false;
                dNew = true;
                dRestore = false;
                dSave = false;
                dDel = false;

                cBbs.Select();

                RefreshToolbarText(dTbrRefresh);

                // Processes queued messages, including pending keystrokes, before control returns.
                SendKeys.Flush();
            }

        }

        /// <summary>
        /// Must run inside SaveData after the transaction, pdTimeStamp, dOldTotal and sOldRef are
        /// set. It writes the header through objCommand2 as posted, active, not void, printed 0
        /// times and with no close date, then sets the payment term through objCommandTerm.
        /// Exceptions go to SaveError instead of propagating.
        /// </summary>
        private void UpdateTransaction(string sPayeeId, string sDepartmentId, int iPaymentTerm)
        {
            objCommand2.Parameters["employee_id"].Value = FrmMain.psEmployee_id;
            objCommand2.Parameters["old_amount"].Value = dOldTotal;
            objCommand2.Parameters["unit_cost"].Value = dTotal;
            objCommand2.Parameters["total_amount"].Value = dTotal;
            objCommand2.Parameters["tax_amount"].Value = dTaxAmount;
            objCommand2.Parameters["description"].Value = txNote.Text;
            objCommand2.Parameters["payee_id"].Value = sPayeeId;
            objCommand2.Parameters["old_reference_no"].Value = sOldRef;
            objCommand2.Parameters["posted_flag"].Value = true;
            objCommand2.Parameters["active_flag"].Value = true;
            objCommand2.Parameters["void_flag"].Value = false;
            objCommand2.Parameters["department_no"].Value = sDepartmentId;
            objCommand2.Parameters["tax_no"].Value = txDocn.Text;
            objCommand2.Parameters["order_date"].Value = dtODate.Value.Date;
            objCommand2.Parameters["post_date"].Value = dtPostDate.Value.Date;
            objCommand2.Parameters["delivery_date"].Value = dtDelivery.Value.Date;
            objCommand2.Parameters["print_count"].Value = 0;
            objCommand2.Parameters["close_date"].Value = DBNull.Value;

            // open_flag is the inverse of the closed check box: checked gives false, unchecked
            // gives true.
            if (cbClosed.Checked)
            {
                objCommand2.Parameters["open_flag"].Value = false;
            }
            else
            {
                objCommand2.Parameters["open_flag"].Value = true;
            }

            objCommand2.Parameters["location_id"].Value = FrmMain.pszLocation;
            objCommand2.Parameters["modified_time"].Value = FrmMain.pdTimeStamp;
            objCommand2.Parameters["remark"].Value = txRemark.Text;
            objCommand2.Parameters["required_date"].Value = dtRequired.Value.Date;

            try
            {
                if (bSaveOK)
                {
                    objCommand2.ExecuteNonQuery();
                }
            }
            catch (Exception x)
            {
                SaveError(x.Message);
            }

            // bSaveOK is checked again, so the term update is attempted only if the header write
            // did not report a failure.
            if (bSaveOK)
            {
                objCommandTerm.Transaction = FrmMain.pTransaction;
                objCommandTerm.Parameters["document_no"].Value = txDocn.Text;
                objCommandTerm.Parameters["payment_term"].Value = iPaymentTerm;

                try
                {
                    objCommandTerm.ExecuteNonQuery();
                }
                catch (Exception x)
                {
                    SaveError(x.Message);
                }
            }
        }

        /// <summary>
        /// Executes objCommandDt once for each row in dvItems, reusing its parameters with
        /// document_no, type "PO", item_id and payment_term. With zero rows nothing executes and no
        /// transaction is assigned. A failing row is passed to SaveError and the loop continues,
        /// but later rows execute only while bSaveOK stays true.
        /// </summary>
        private void UpdateTransactionDt()
        {
            drvCurrent = (DataRowView)this.BindingContext[dtTb0].Current;

            int iCount = this.BindingContext[dvItems].Count;

            if (iCount > 0)
            {
                objCommandDt.Transaction = FrmMain.pTransaction;
            }

            for (int i = 0; i < iCount; i++)
            {
                objCommandDt.Parameters["employee_id"].Value = FrmMain.psEmployee_id;
                objCommandDt.Parameters["active_flag"].Value = true;
                objCommandDt.Parameters["document_no"].Value = txDocn.Text;
                objCommandDt.Parameters["transaction_type"].Value = "PO";
                objCommandDt.Parameters["item_id"].Value = dvItems[i]["item_id"];
                objCommandDt.Parameters["payment_term"].Value = dvItems[i]["payment_term"];
                objCommandDt.Parameters["modified_time"].Value = FrmMain.pdTimeStamp;

                try
                {
                    if (bSaveOK)
                    {
                        objCommandDt.ExecuteNonQuery();
                    }
                }
                catch (Exception x)
                {
                    SaveError(x.Message);
                }
            }
        }

        /// <summary>
        /// Discards the current header row's unsaved edits (cancel the bound edit, then
        /// RejectChanges) and reloads its detail. The grid is detached while FetchDetail refills
        /// the item table and then reattached. The flags are reset, and bRefresh is set so the
        /// change handlers reload detail again.
        /// </summary>
        private void DelRow()
        {
            bAddFlag = false;
            dRestore = false;

            if (dtTb0.Count > 0)
            {
                BindingContext[dtTb0].CancelCurrentEdit();

                if (this.BindingContext[dtTb0].Position != -1)
                {
                    dtTb0[this.BindingContext[dtTb0].Position].Row.RejectChanges();	
                }
            }
            dgItems.DataSource = null; // Clear item datagird

            FetchDetail(cBbs.Text);
            cBbs.Select();
            dgItems.DataSource = dvItems; // Restore to default.

            // Serial rows are cleared only when the serial view has any.
            if (dvSerial.Count >0) {dsItem.InventorySerial.Clear();}

            bSaveFlag = false;
            bAddFlag = false;
            dNew = true;
            dRestore = false;
            dSave = false;
            dDel = false;
            bRefresh = true;

            txDocn.Text = "";
            RefreshDetail();
            RefreshToolbarText(dTbrRefresh);
        }

        /// <summary>
        /// Removes the item row at the binding position after focusing and selecting the grid's
        /// focused row. It then marks the form as having unsaved adds and recomputes totals; if
        /// items remain, the first one is selected.
        /// </summary>
        private void DelSubRow()
        {
            int n=this.BindingContext[dvItems].Count;
            if (n > 0)
            {
                dgView1.Focus();

                int iCurRow = dgView1.FocusedRowHandle;

                dgView1.SelectRow(iCurRow);

                this.BindingContext[dvItems].RemoveAt(this.BindingContext[dvItems].Position);

                SaveSubTotal();
                bAddFlag = true;
                dNew = true;
                SubTotal();

                if (this.BindingContext[dvItems].Count > 0)
                {
                    dgView1.SelectRow(0);
                    dgView1.CloseEditor();
                }
            }

        }

        /// <summary>
        /// When there are unsaved added item rows, a No answer discards them through DelRow, and
        /// any other answer saves through SaveData. Added rows without bSaveFlag are discarded
        /// without asking. With no added rows, or no item rows, only the flags change.
        /// </summary>
        private void SaveNew()
        {
            if (bAddFlag && this.BindingContext[dvItems].Count != 0)
            {
                if (bSaveFlag)
                {
                    drResult = gf.SendMessageBoxR(ErrorMessageR.Do_you_want_to_save_changes);
                    if (drResult == DialogResult.No)
                    {
                        dNew = false;
                        DelRow();
                    }
                    else {
                        SaveData();
                    }
                }
                else
                {
                    DelRow();
                }
            }

            dNew = false;
            bRefresh = true;
        }

        /// <summary>
        /// Delegates toolbar and colour state to gf.RefreshColor for this form, with an empty third
        /// argument.
        /// </summary>
        private void RefreshToolbarText(LorveNiaEnum.RefreshToolbarText pbTbr)
        {
            this.gf.RefreshColor(this, pbTbr, "");
        }

        /// <summary>
        /// The parent form's colour is set to AliceBlue and then straight back to the saved colour,
        /// so its final colour is unchanged.
        /// </summary>
        private void ParentBackColor()
        {
            Color channelProduct = this.ParentForm.BackColor;
            Color Old_BackColor = channelProduct;

            this.ParentForm.BackColor = Color.AliceBlue;

            this.ParentForm.BackColor = Old_BackColor;

        }

        /// <summary>
        /// Saves form state and grid size, then runs SaveNew, which may prompt or save, before the
        /// flags are cleared, because it reads them. It then tells FrmMain to refresh the menu and
        /// disable the toolbar, and disposes the form.
        /// </summary>
        private void OnClose(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.gf.SaveFormState(this, dSizeH, dSizeW);

            gf.SaveGridSize(this.Text + " : " + tbgViewHeader.Name, gdGrid.Width, gdGrid.Height);

            SaveNew();

            SaveLayout(true);

            bSaveFlag = false;
            bAddFlag = false;
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionPurchaseRGInv;

            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;

            ParentBackColor();
            base.Dispose();
        }

        /// <summary>
        /// true saves and false restores the layouts of both grid views and the description lookup.
        /// Registry keys are built from the application name, the form's Text and the view name, so
        /// changing the form caption points to a different key.
        /// </summary>
        private void SaveLayout(Boolean bSaveRestore)
        {
            if (bSaveRestore)
            {
                dgView1.SaveLayoutToRegistry(FrmMain.psApplicationName + " : " + this.Text + dgView1.Name);
                dgView2.SaveLayoutToRegistry(FrmMain.psApplicationName + " : " + this.Text + dgView2.Name);
                gRepoTex1.grdItemDescription.SaveLayoutToRegistry(FrmMain.psApplicationName + " : " + this.Text + "gRepoTex1" + "grdItemDescription");
            }
            else
            {
                dgView1.RestoreLayoutFromRegistry(FrmMain.psApplicationName + " : " + this.Text + dgView1.Name);
                dgView2.RestoreLayoutFromRegistry(FrmMain.psApplicationName + " : " + this.Text + dgView2.Name);
                gRepoTex1.grdItemDescription.RestoreLayoutFromRegistry(FrmMain.psApplicationName + " : " + this.Text + "gRepoTex1" + "grdItemDescription");
            }

        }

        /// <summary>
        /// For row menus only, disables the items at positions 3 and 4 and attaches
        /// Sort_Descending_A_Z to the item whose caption matches the localized descending-sort
        /// string.
        /// </summary>
        private void PopupMenuOrder(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridMenuType eMemnu = e.MenuType;
            if (eMemnu == DevExpress.XtraGrid.Views.Grid.GridMenuType.Row)
            {
                DevExpress.XtraGrid.Menu.GridViewMenu menu = e.Menu;
                menu.Items[3].Enabled = false;
                menu.Items[4].Enabled = false;
                DevExpress.Utils.Menu.DXMenuItem mnuNew = FindMenuItem(e.Menu, GridStringId.MenuColumnSortDescending);
                mnuNew.Click += new EventHandler(this.Sort_Descending_A_Z);
            }
        }

        /// <summary>
        /// Matches by the caption that the active GridLocalizer gives for id. Returns the first
        /// matching top-level item, or null when none matches.
        /// </summary>
        private DevExpress.Utils.Menu.DXMenuItem FindMenuItem(DevExpress.Utils.Menu.DXPopupMenu pm, GridStringId id)
        {

            foreach (DevExpress.Utils.Menu.DXMenuItem itm in pm.Items)
            {
                if (itm.Caption == DevExpress.XtraGrid.Localization.GridLocalizer.Active.GetLocalizedString(id))
                    return itm;
            }

            return null;
        }

        private void Sort_Descending_A_Z(object sender, EventArgs e)
        {
            gvDescription.SortOrder = ColumnSortOrder.Ascending;
            gvStatus.SortOrder = ColumnSortOrder.Ascending;
        }

        /// <summary>
        /// On a tab change, clears the restore, save and delete flags and chooses the toolbar set
        /// from the tab and from whether there are unsaved edits. Tab 0 with edits also recomputes
        /// totals, and tab 1 refreshes the detail. The status bar count is updated last.
        /// </summary>
        private void DataControlState(object sender, System.EventArgs e)
        {
            dRestore = false;
            dSave = false;
            dDel = false;

            switch (tabControl.SelectedIndex)
            {
                case 0:
                    if (bSaveFlag)
                    {
                        RefreshToolbarText(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
                        SubTotal();
                    }
                    else {
                        RefreshToolbarText(dTbrRefresh);
                    }
                    break;
                case 1:
                    if (bSaveFlag)
                    {
                        RefreshToolbarText(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
                    }
                    else
                    {
                        RefreshToolbarText(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    }
                    RefreshDetail();
                    break;
            }

            RecordCounting();
        }

        /// <summary>
        /// Both tabs show the dtTb0 row count formatted with pszNumberF; any other tab index leaves
        /// the label unchanged.
        /// </summary>
        private void RecordCounting()
        {
            int i = tabControl.SelectedIndex;

            switch (i)
            {
                case 0:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " : " + dtTb0.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 1:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " : " + dtTb0.Count.ToString(FrmMain.pszNumberF);
                    break;
            }
        }

        /// <summary>
        /// Returns at once when there is no current header row. Otherwise it resets both dates to
        /// FrmMain.pdDate and loads payee, stock flag, rate, department and credit days from the
        /// row. It then reloads PurchaseDetail with sSupplierID bound to the department_id
        /// parameter and derives unit costs for the items.
        /// </summary>
        private void FetchDetail(String sSupplierID)
        {
            int iCurRow = this.BindingContext[dtTb0].Position;
            if (iCurRow == -1)
                return;

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            dtODate.Value = FrmMain.pdDate;
            dtPostDate.Value = FrmMain.pdDate;

            try
            {
                txPayee.Text = dtTb0[iCurRow]["payee_name"].ToString().Trim();
                dDoc.Checked = (bool)dtTb0[iCurRow]["cw_stock_flag"];
            }
            catch
            {
            }

            try
            {
                // A missing or non-double ex_rate gives 0, which becomes 1 below.
                dRate = (double)dtTb0[iCurRow]["ex_rate"];
            }
            catch
            {
                dRate = 0;
            }

            if (dRate == 0)
            {
                dRate = 1;
            }

            sDepartmentId = dtTb0[iCurRow]["department_id"].ToString();

            int iCreditDay = 0;

            try
            {
                // credit_day that will not parse leaves 0 days. Example: 30 credit days set the
                // delivery date to the order date plus 30 days.
                iCreditDay = int.Parse(dtTb0[iCurRow]["credit_day"].ToString());
            }
            catch
            {
            }

            dtDelivery.Value = dtODate.Value.AddDays(iCreditDay);

            dvItems.RowFilter = "";

            try
            {
                dsItem.PurchaseDetail.Clear();
            }
            catch { }

            objCommandDetail.Parameters["department_id"].Value = sSupplierID;

            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            // A load failure is swallowed, leaving the item table empty after the Clear above.
            try
            {
                dsItem.PurchaseDetail.Load(objCommandDetail.ExecuteReader());
            }
            catch
            {
            }

            FrmMain.ConnectionStd.Close();

            double amount11, rate; // Foreign Amount

            string itemCode1, itemCode2;

            int iCount = this.BindingContext[dvItems].Count;

            // Builds a list of stock codes joined by cBREAK, adding a code only when it differs
            // from the previous row's code. Example: A, A, B, A gives A, B, A, with the last A
            // kept because it is not adjacent to the first.
            if (iCount > 0)
            {
                itemCode1 = this.dvItems[0].Row["stock_code"].ToString().Trim();
                itemCode2 = itemCode1;
                int i;
                for (i = 0; i < iCount; i++)
                {
                    if (itemCode1 != this.dvItems[i].Row["stock_code"].ToString().Trim())
                    {
                        itemCode1 = this.dvItems[i].Row["stock_code"].ToString().Trim();
                        itemCode2 = itemCode2 + FrmMain.cBREAK + itemCode1;
                    }
                    try
                    {
                        amount11 = (double)this.dvItems[i].Row["amount"];
                    }
                    catch
                    {
                        amount11 = 0;
                    }

                    try
                    {
                        rate = (double)this.dvItems[i].Row["rate_from"];
                    }
                    catch
                    {
                        rate = 0;
                    }

                    // unit_cost becomes amount times rate_from, rounded through decimal to
                    // piDecimal places with pMRound. Example: amount 10 and rate 3.456 with 2
                    // places give 34.56. Rows where either value is 0 or missing keep their
                    // unit_cost.
                    if ((rate != 0) && (amount11 != 0))
                    {
                        this.dvItems[i].Row["unit_cost"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(amount11 * rate), FrmMain.piDecimal, FrmMain.pMRound));
                        this.dvItems[i].EndEdit();
                    }

                }
                txItemCode.Text = itemCode2;
                SubTotal();

                // Accepting changes keeps the computed unit costs from counting as pending edits.
                this.dvItems.Table.AcceptChanges();
            }
            else
            {
                ClearText();
            }


            // Shows the attachment panel only when gf.CheckAttached reports an attachment for this
            // id under "ACCOUNT".
            pnAttachment.Visible = gf.CheckAttached(sSupplierID, "ACCOUNT");

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

        }

        /// <summary>
        /// Shows zero in every total box using the amount format, and empties the note list.
        /// </summary>
        private void ClearText()
        {
            int iZero = 0;
            string myString = iZero.ToString(FrmMain.pszAmountF);

            txTotal.Text = myString;
            txTotal1.Text = iZero.ToString(FrmMain.pszAmountF);
            txTotal2.Text = iZero.ToString(FrmMain.pszAmountF);
            txBalance.Text = iZero.ToString(FrmMain.pszAmountF);

            lbItemNote.Items.Clear();
        }

        /// <summary>
        /// Fills lbItemNote from the current dtTb1 row with the quotation number, SO reference,
        /// document maker, source, and invoice number plus date. Each field has its own try, so a
        /// missing column skips only that entry. A quotation number also rewrites txNote. bAddFlag
        /// is cleared during the call and restored afterwards, so the call leaves it as it was.
        /// </summary>
        private void SearchEntryItem()
        {
            if (dtTb0.Count == 0) return;

            bool bOldAddFlag = bAddFlag;
            bAddFlag = false;

            int i = this.BindingContext[dtTb1].Position;
            lbItemNote.Items.Clear();

            if (i != -1)
            {
                try
                {
                    if (!string.IsNullOrEmpty( dtTb1[i]["quotation_no"].ToString().Trim()))
                    {
                        lbItemNote.Items.Add(dtTb1[i]["quotation_no"].ToString().Trim().TrimEnd());
                        txNote.Text = FrmMain.GetWord("Based_on_Quotation_No") + " : " + dtTb1[i]["quotation_no"].ToString().Trim();
                    }
                }
                catch
                {
                }
                try
                {
                    if (!string.IsNullOrEmpty( dtTb1[i]["so_reference_no"].ToString().Trim()))
                    {
                        lbItemNote.Items.Add(dtTb1[i]["so_reference_no"].ToString().Trim().TrimEnd());
                    }
                }
                catch
                {
                }
                try
                {
                    if (!string.IsNullOrEmpty( dtTb1[i]["doc_maker"].ToString().Trim()))
                    {
                        lbItemNote.Items.Add(dtTb1[i]["doc_maker"].ToString().Trim().TrimEnd());
                    }
                }
                catch
                {
                }
                try
                {
                    if (!string.IsNullOrEmpty( dtTb1[i]["source"].ToString().Trim()))
                    {
                        lbItemNote.Items.Add(dtTb1[i]["source"].ToString().Trim().TrimEnd());
                    }
                }
                catch
                {
                }
                try
                {
                    if (!string.IsNullOrEmpty( dtTb1[i]["invoice_no"].ToString().Trim()))
                    {
                        lbItemNote.Items.Add(dtTb1[i]["invoice_no"].ToString().Trim().TrimEnd() + FrmMain.cBREAK + dtTb1[i]["invoice_date"].ToString().Trim().TrimEnd());
                    }
                }
                catch
                {
                }
            }

            bAddFlag = bOldAddFlag;
        }

        /// <summary>
        /// Reloads detail only while bRefresh is set.
        /// </summary>
        private void DateControlKeyPress(object sender, System.EventArgs e)
        {

            if (bRefresh)
            {
                FetchDetail(cBbs.Text);
            }
        }

        private void ReferenceChanged(object sender, System.EventArgs e)
        {
            if (bRefresh)
            {
                SearchEntryItem();
            }
        }

        /// <summary>
        /// Acts only when there are unsaved edits and a key has been pressed since the last check.
        /// The flag is cleared first, so repeated events do not reparse. Text that parses becomes
        /// the new exchange rate, and invalid text leaves dRate unchanged.
        /// </summary>
        private void CheckCurrency(object sender, System.EventArgs e)
        {
            if (bSaveFlag & bTextChanged)
            {
                bTextChanged = false;
                TextBox t = (TextBox)sender;
                double dNewRate;
                if (double.TryParse(t.Text, out dNewRate))
                {
                    dRate = dNewRate;
                }
            }
        }

        /// <summary>
        /// Outside save mode, any key except Enter (13) or Escape (27) calls SaveSubTotal and marks
        /// an unsaved add. Every key except Enter, Escape included, marks the text as changed for
        /// CheckCurrency.
        /// </summary>
        private void TextControlKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!bSaveFlag)
            {
                switch (e.KeyChar)
                {
                    case (char)13:
                    case (char)27:
                        break;
                    default:
                        SaveSubTotal();
                        bAddFlag = true;
                        break;
                }
            }

            if (e.KeyChar != '\r')
                bTextChanged = true;
        }

        /// <summary>
        /// Skipped for a new record. Otherwise text that parses as a number is rewritten with
        /// pszAmountF, and text that does not parse is left as typed.
        /// </summary>
        private void CheckText(object sender, System.EventArgs e)
        {
            if (!dNew)
            {
                try
                {
                    TextBox t = (TextBox)sender;
                    double d = double.Parse(t.Text);
                    t.Text = d.ToString(FrmMain.pszAmountF);
                }
                catch
                {
                    // do nothing
                }
            }
        }

    }
}
