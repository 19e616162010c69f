/*
 * Drives the record-level behaviour of a sales invoice form: it sends the current transaction's
 * detail rows through a parameterised command, cancels, deletes or locks edits, and loads a
 * record's detail rows and company address. It also reacts to tab, key, mouse and check events.
 * Shared flags carry the edit state between methods: pbAddNew marks add mode, pbChanged marks
 * unsaved edits, pbEditLock gates the amount and number reformatting, the touched flags record
 * real user interaction, and pbShowOnMove decides whether position changes reload the display.
 * Position-change handlers call ShowDetail and ShowCompanyAddress. ShowDetail reloads
 * pySpecial.SalesDetail, recomputes each row's converted amount and finishes with CalculateTotals
 * or ClearTotals.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;

using SpreadsheetGear;
using SpreadsheetGear.Data;
namespace LorveNia
{
    public partial class FrmSalesInvoiceOnly : LorveNia.MDIForm 
    {
        /// <summary>
        /// Adds goods movement for the detail, choosing the call by pdBalance, then runs cSalesInv
        /// once per detail row. The command gets the employee, the invoice text in asSIV, two
        /// values copied from that row and the main form's timestamp.
        /// </summary>
        private void AddNewRecord()
        {
            // csCurrRecord is a shared field; ShowCompanyAddress also assigns it and writes
            // through it.
            csCurrRecord = (DataRowView)BindingContext[pTransaction].Current;

            // A positive balance passes a value read from the current header row along with the
            // contract rate; zero or a negative balance uses the rate alone.
            if (pdBalance > 0)
            {
                AddToGoodsMovement(pTransactionDetail, (double)csCurrRecord[StringTable.Get(20351)], dContractCurrencyRate);
            }
            else
            {
                AddToGoodsMovementAtRate(pTransactionDetail, dContractCurrencyRate);
            }

            int lnCount = BindingContext[pTransactionDetail].Count;
            // The command joins FrmMain.pTransaction only when there is at least one row; with
            // zero rows the loop below does not run at all.
            if (lnCount > 0) cSalesInv.Transaction = FrmMain.pTransaction;

            for (int i = 0; i < lnCount; i++)
            {
                // Every parameter is reassigned on each pass because the same command object is
                // reused; only the two values taken from row i differ between passes.
                cSalesInv.Parameters[StringTable.Get(36834)].Value = FrmMain.psEmployee_id;
                cSalesInv.Parameters[StringTable.Get(36219)].Value = true;
                cSalesInv.Parameters[StringTable.Get(53548)].Value = asSIV.Text;
                cSalesInv.Parameters[StringTable.Get(53559)].Value = StringTable.Get(4579);
                cSalesInv.Parameters[StringTable.Get(52465)].Value = pTransactionDetail[i][StringTable.Get(52465)];
                cSalesInv.Parameters[StringTable.Get(36886)].Value = pTransactionDetail[i][StringTable.Get(36886)];
                cSalesInv.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;
                // The command runs only while pbRec is set, and a failing row shows its message
                // without stopping the loop, so later rows are still sent.
                try
                {
                    if (pbRec)
                    {
                        cSalesInv.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    ShowError(ex.Message);
                }
            }
        }

        /// <summary>
        /// Throws away pending header edits, reloads or clears the detail, and returns the form to
        /// its locked browse state with all change and touched flags cleared.
        /// </summary>
        private void CancelTransaction()
        {
            pbChanged = false;
            pbKeyTouched = false;

            if (pTransaction.Count > 0)
            {
                // CancelCurrentEdit drops the bound control edit. RejectChanges then restores the
                // DataRow to its last accepted values, which also undoes values already committed
                // with EndEdit, such as the ones ShowCompanyAddress copies in add mode.
                BindingContext[pTransaction].CancelCurrentEdit();
                if (BindingContext[pTransaction].Position != -1)
                {
                    pTransaction[BindingContext[pTransaction].Position].Row.RejectChanges();
                }
            }

            // The grid stays detached while the detail table is cleared or reloaded and is bound
            // to pTransactionDetail again once that is done.
            gridDetail.DataSource = null;

            txtCode.Select();
            // With no header rows left, the detail is emptied and the totals are zeroed; otherwise
            // the detail is reloaded for the code currently in txtCode.
            if (pTransaction.Count == 0)
            {
                try
                {
                    pTransactionDetail.Table.Clear();
                }
                catch
                {
                }
                ClearTotals();
            }
            else
            {
                ShowDetail(txtCode.Text);
            }
            gridDetail.DataSource = pTransactionDetail;
            // Browse state: not adding, nothing changed, edit lock on. With the lock on,
            // Amount_TextChanged and Number_TextChanged stop reformatting.
            pbAddNew = false;
            pbChanged = false;
            pbEditLock = true;
            pbKeyTouched = false;
            pbDetailTouched = false;
            pbOptionTouched = false;

            RefreshControls();
            LoadButtonStyle(pToolbarText);
        }

        /// <summary>
        /// Removes one detail row, marks the record changed and recomputes totals; it does nothing
        /// when the detail is empty.
        /// </summary>
        private void DeleteRecord()
        {
            int count = BindingContext[pTransactionDetail].Count;
            if (count > 0)
            {
                gridViewDetail.Focus();

                GridView View = gridViewDetail;
                int rowHandle = ((ColumnView)gridViewDetail).FocusedRowHandle;

                View.SelectRow(rowHandle);

                // The row removed is the one at the binding context's position, not the grid row
                // handle read above.
                BindingContext[pTransactionDetail].RemoveAt(BindingContext[pTransactionDetail].Position);

                FreeParticulars();

                pbChanged = true;
                pbEditLock = true;
                CalculateTotals();

                // When rows remain, the first one is selected and any open cell editor is closed.
                if (BindingContext[pTransactionDetail].Count > 0)
                {
                    gridViewDetail.SelectRow(0);
                    gridViewDetail.CloseEditor();
                }
            }
        }

        /// <summary>
        /// Acts only when there are unsaved changes and at least one detail row. In add mode it
        /// asks whether to save and then saves or cancels; outside add mode it cancels without
        /// asking.
        /// </summary>
        private void LockRecord()
        {
            if (pbChanged && BindingContext[pTransactionDetail].Count != 0)
            {
                if (pbAddNew)
                {
                    pDialogResult = pGeneral.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);

                    if (pDialogResult == DialogResult.No)
                    {
                        // CancelTransaction turns pbEditLock back on. The assignment after this
                        // branch turns it off again, so every path through this method ends
                        // unlocked.
                        pbEditLock = false;
                        CancelTransaction();
                    }
                    else
                    {
                        SaveRecord();
                    }
                }
                else
                {
                    CancelTransaction();
                }
            }

            pbEditLock = false;
            // Position changes reload the detail and address again after a lock, whatever branch
            // ran.
            pbShowOnMove = true;
        }

        private void LoadButtonStyle(LorveNiaEnum.RefreshToolbarText listType)
        {
            pGeneral.RefreshColor(this, listType, StringTable.Get(29791));
        }

        /// <summary>
        /// Sets the parent form's background to AliceBlue and immediately puts the saved colour
        /// back.
        /// </summary>
        private void FormFlash()
        {
            Color formColor = ParentForm.BackColor;
            ParentForm.BackColor = Color.AliceBlue;
            ParentForm.BackColor = formColor;
        }

        /// <summary>
        /// The closing sequence saves the form size, grid size and grid layouts before LockRecord,
        /// which may still show the save prompt. It then tells the main form to refresh its menu
        /// and disable the toolbar, and finally disposes the form.
        /// </summary>
        private void AD_SIV_O_FormClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            GeneralPurpose Blah = pGeneral;
            Blah.SaveFormState(this, piFormWidth, piFormHeight);
            // The grid size is stored under the form caption plus a fixed suffix, so a different
            // caption reads and writes a different entry.
            Blah.SaveGridSize(this.Text + StringTable.Get(48660), gridMain.Width, gridMain.Height);

            FormClose(true);

            LockRecord();
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionSalesSOInv;

            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            FormFlash();

            base.Dispose();
        }

        /// <summary>
        /// True saves and false restores the three grid layouts. The registry keys are built from a
        /// fixed prefix, the form caption and either the grid name or a fixed suffix for the find
        /// list, so saving and restoring must run under the same caption to meet.
        /// </summary>
        private void FormClose(bool lFlag)
        {
            if (lFlag) // for saving "layout"
            {
                gridViewDetail.SaveLayoutToRegistry(StringTable.Get(36935) + this.Text + gridViewDetail.Name);
                gridViewList.SaveLayoutToRegistry(StringTable.Get(36935) + this.Text + gridViewList.Name);
                pFindList.GridView.SaveLayoutToRegistry(StringTable.Get(36935) + this.Text + StringTable.Get(64265));
            }
            else
            {
                gridViewDetail.RestoreLayoutFromRegistry(StringTable.Get(36935) + this.Text + gridViewDetail.Name);
                gridViewList.RestoreLayoutFromRegistry(StringTable.Get(36935) + this.Text + gridViewList.Name);
                pFindList.GridView.RestoreLayoutFromRegistry(StringTable.Get(36935) + this.Text + StringTable.Get(64265));
            }
        }

        /// <summary>
        /// Only for the column header menu: the items at positions 3 and 4 are disabled, and the
        /// sort-descending item gets SortMenuItem_Click attached.
        /// </summary>
        private void gridViewDetail_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Column)
            {
                e.Menu.Items[3].Enabled = false;
                e.Menu.Items[4].Enabled = false;
                DevExpress.Utils.Menu.DXMenuItem item = FindMenuItem(e.Menu, DevExpress.XtraGrid.Localization.GridStringId.MenuColumnSortDescending);
                item.Click += new System.EventHandler(SortMenuItem_Click);
            }
        }

        /// <summary>
        /// Matches on the caption the active grid localizer gives for stringId and returns the
        /// first item with that caption, or null when none matches.
        /// </summary>
        private DevExpress.Utils.Menu.DXMenuItem FindMenuItem(DevExpress.Utils.Menu.DXPopupMenu menu, DevExpress.XtraGrid.Localization.GridStringId stringId)
        {
            foreach (DevExpress.Utils.Menu.DXMenuItem dXMenuItem in menu.Items)
            {
                if (dXMenuItem.Caption == DevExpress.XtraGrid.Localization.GridLocalizer.Active.GetLocalizedString(stringId))
                {
                    return dXMenuItem;
                }
            }

            return null;
        }

        /// <summary>
        /// Runs when the sort-descending menu item is clicked, and sets both sort columns to
        /// ascending order.
        /// </summary>
        private void SortMenuItem_Click(object sender, System.EventArgs e)
        {
            colSortFirst.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            colSortSecond.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
        }

        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The touched flags are reset on every tab switch, so interaction on the previous page
            // does not count as editing on the new one.
            pbKeyTouched = false;
            pbDetailTouched = false;
            pbOptionTouched = false;

            switch (tabMain.SelectedIndex)
            {
                // On page 0 in add mode, the toolbar keeps save, restore, delete and print enabled
                // and the totals are recomputed; outside add mode it returns to the browse style
                // in pToolbarText.
                case 0:
                    if (pbAddNew)
                    {
                        LoadButtonStyle(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeletePrint);
                        CalculateTotals();
                    }
                    else
                    {
                        LoadButtonStyle(pToolbarText);
                    }
                    break;
                // On page 1 only save and restore stay enabled, and only in add mode; the controls
                // are refreshed in both cases. Page 2 disables the whole toolbar, and any other
                // index leaves it unchanged.
                case 1:
                    if (pbAddNew)
                    {
                        LoadButtonStyle(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
                    }
                    else
                    {
                        LoadButtonStyle(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    }
                    RefreshControls();
                    break;
                case 2:
                    LoadButtonStyle(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    break;
            }

            ShowRecordCount();
        }

        /// <summary>
        /// Pages 0 and 1 both show the header row count, formatted with FrmMain.pszNumberF, after
        /// the record prefix and a separator. Any other page leaves the status label unchanged.
        /// </summary>
        private void ShowRecordCount()
        {
            int index = tabMain.SelectedIndex;
            switch (index)
            {
                case 0:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + StringTable.Get(4589) + pTransaction.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 1:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + StringTable.Get(4589) + pTransaction.Count.ToString(FrmMain.pszNumberF);
                    break;
            }
        }

        /// <summary>
        /// Loads everything shown for the header at the current position and keeps a wait cursor
        /// for the duration. With no current row, only the extra information and the attachment
        /// marker are refreshed.
        /// </summary>
        private void ShowDetail(string lcCriteria)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            int i = BindingContext[pTransaction].Position;
            if (i != -1)
            {
                comboBox12.SelectedValue = "";
                // The address list is positioned on the header's company; the row filter is then
                // cleared so that every loaded detail row is counted and recomputed.
                BindingContext[CompanyAddress].Position = CompanyAddress.Find(pTransaction[i][StringTable.Get(18157)]);
                pTransactionDetail.RowFilter = "";

                strSalesSOInvoice_id = pTransaction[i][StringTable.Get(4345)].ToString();

                // A missing or non-date value leaves the seal date as it was.
                try
                {
                    arSealDate.Value = (DateTime)pTransaction[i][StringTable.Get(4334)];
                }
                catch
                {
                }

                asIssueDate.Value = FrmMain.pdDate;
                asTerms.Value = FrmMain.pdDate;

                // Terms default to 0 when the field is empty or not an integer, so the last print
                // date then equals the issue date.
                int lnTerms = 0;

                try
                {
                    lnTerms = int.Parse(pTransaction[i][StringTable.Get(20122)].ToString());
                }
                catch
                {
                }

                // A missing, non-double or zero rate ends up as 1. For example, DBNull makes the
                // cast throw, the catch sets 0, and the check below turns that into 1.
                try
                {
                    dContractCurrencyRate = (double)pTransaction[i][StringTable.Get(16723)];
                }
                catch
                {
                    dContractCurrencyRate = 0;
                }

                if (dContractCurrencyRate == 0)
                {
                    dContractCurrencyRate = 1;
                }

                // The issue date comes from FrmMain.pdDate, not from the record. With terms 30,
                // the last print date is 30 days after that date.
                atLastPrintDate.Value = asIssueDate.Value.AddDays(lnTerms);

                try
                {
                    pySpecial.SalesDetail.Clear();
                }
                catch
                {
                }

                cmdSalesDetail.Parameters[StringTable.Get(18031)].Value = lcCriteria;

                // The shared connection is opened only if closed and is closed again after the
                // load, whether the load succeeded or not; load errors leave the table as far as
                // it got.
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                {
                    FrmMain.ConnectionStd.Open();
                }
                try
                {
                    pySpecial.SalesDetail.Load(cmdSalesDetail.ExecuteReader());
                }
                catch
                {
                }

                FrmMain.ConnectionStd.Close();

                int lnCount = BindingContext[pTransactionDetail].Count;
                string lsStxContractCurrencyValue = "";
                if (lnCount > 0)
                {
                    // Builds the currency text from the run of row codes: it starts with the first
                    // row's code and appends the separator and the new code each time a row's code
                    // differs from the previous one. Codes A, A, B, A give A, B, A joined by the
                    // separator, so a code can appear more than once.
                    string lsCode1 = pTransactionDetail[0].Row[StringTable.Get(18210)].ToString().Trim();
                    lsStxContractCurrencyValue = lsCode1;
                    for (int j = 0; j < lnCount; j++)
                    {
                        if (lsCode1 != pTransactionDetail[j].Row[StringTable.Get(18210)].ToString().Trim())
                        {
                            lsCode1 = pTransactionDetail[j].Row[StringTable.Get(18210)].ToString().Trim();
                            lsStxContractCurrencyValue = lsStxContractCurrencyValue + StringTable.Get(553468) + lsCode1;
                        }

                        double ldAmount;
                        try
                        {
                            ldAmount = (double)pTransactionDetail[j].Row[StringTable.Get(16602)];
                        }
                        catch
                        {
                            ldAmount = 0;
                        }

                        double ldContractCurrencyRate;
                        try
                        {
                            ldContractCurrencyRate = (double)pTransactionDetail[j].Row[StringTable.Get(18361)];
                        }
                        catch
                        {
                            ldContractCurrencyRate = 0;
                        }

                        // The converted amount is rewritten only when both the amount and the
                        // row's own rate are nonzero; otherwise the stored value stays. For
                        // example, 4.69 at rate 0.5 gives 2.345, which with two decimals becomes
                        // 2.35 under AwayFromZero or 2.34 under ToEven, depending on
                        // FrmMain.pMRound.
                        if (ldContractCurrencyRate != 0 && ldAmount != 0)
                        {
                            pTransactionDetail[j].Row[StringTable.Get(18336)] =
                            Convert.ToDouble(Math.Round(Convert.ToDecimal(ldAmount * ldContractCurrencyRate),
                                                        FrmMain.piDecimal, FrmMain.pMRound));
                            pTransactionDetail[j].EndEdit();
                        }
                    }

                    this.asStxContractCurrency.Text = lsStxContractCurrencyValue;
                    this.asSIV.Text = "";
                    CalculateTotals();

                    // Accepting the changes makes the recomputed amounts the row's original
                    // values, so the RejectChanges in CancelTransaction does not roll them back
                    // and they do not show as pending edits.
                    pTransactionDetail.Table.AcceptChanges();

                }
                else
                {
                    ClearTotals();
                }
            }

            ShowExtraInformation();

            // The attachment picture is visible according to pGeneral.CheckAttached for the same
            // criteria used to load the detail.
            picAttached.Visible = pGeneral.CheckAttached(lcCriteria, StringTable.Get(29791));

            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// All four total labels show zero in the shared amount format, and the address list and
        /// invoice text are emptied.
        /// </summary>
        private void ClearTotals()
        {
            int lnZero = 0;
            lblTotal1.Text = lnZero.ToString(StringTable.Get(18363));
            lblTotal2.Text = lnZero.ToString(StringTable.Get(18363));
            lblTotal3.Text = lnZero.ToString(StringTable.Get(18363));
            lblTotal4.Text = lnZero.ToString(StringTable.Get(18363));
            lstAddress.Items.Clear();
            this.asSIV.Text = "";
        }

        private void ShowCompanyAddress()
        {
            if (pTransaction.Count == 0)
            {
                return;
            }

            // pbChanged is saved and cleared here and restored on exit, so whatever handlers run
            // while the list, the fields or cboAddress are updated, the form keeps the changed
            // state it had on entry.
            bool lbStatus = pbChanged; pbChanged = false;

            int i = BindingContext[CompanyAddress].Position;
            lstAddress.Items.Clear();
            if (i != -1)
            {
                // Each address line is added only when it is non-empty after trimming. Each sits
                // in its own try, so a missing column skips only that line; the address label is
                // set only from the first field.
                try
                {
                    if (!String.IsNullOrEmpty(CompanyAddress[i][StringTable.Get(64258)].ToString().Trim()))
                    {
                        lstAddress.Items.Add(CompanyAddress[i][StringTable.Get(64258)].ToString().Trim().TrimEnd());
                        lblAddress.Text = FrmMain.GetWord(StringTable.Get(64260)) + StringTable.Get(63511) +
                                    CompanyAddress[i][StringTable.Get(64258)].ToString().Trim();
                    }
                }
                catch
                {
                }

                try
                {
                    if (!String.IsNullOrEmpty(CompanyAddress[i][StringTable.Get(64318)].ToString().Trim()))
                        lstAddress.Items.Add(CompanyAddress[i][StringTable.Get(64318)].ToString().Trim().TrimEnd());
                }
                catch
                {
                }

                try
                {
                    if (!String.IsNullOrEmpty(CompanyAddress[i][StringTable.Get(64308)].ToString().Trim()))
                        lstAddress.Items.Add(CompanyAddress[i][StringTable.Get(64308)].ToString().Trim().TrimEnd());
                }
                catch
                {
                }

                try
                {
                    if (!String.IsNullOrEmpty(CompanyAddress[i][StringTable.Get(64290)].ToString().Trim()))
                        lstAddress.Items.Add(CompanyAddress[i][StringTable.Get(64290)].ToString().Trim().TrimEnd());
                }
                catch
                {
                }

                try
                {
                    // The last line joins two fields with a separator, and it is added only when
                    // the first of the two is non-empty.
                    if (!String.IsNullOrEmpty(CompanyAddress[i][StringTable.Get(64292)].ToString().Trim()))
                        lstAddress.Items.Add(
                            CompanyAddress[i][StringTable.Get(64292)].ToString().Trim().TrimEnd() + StringTable.Get(64479) +
                            CompanyAddress[i][StringTable.Get(64464)].ToString().Trim().TrimEnd());
                }
                catch
                {
                }

                try
                {
                    // lsCountry falls back to an empty string when the column cannot be read.
                    lsCountry = CompanyAddress[i][StringTable.Get(43905)].ToString().Trim();
                }
                catch
                {
                    lsCountry = "";
                }

                // Only in add mode are the address fields copied into the current header row and
                // committed with EndEdit. The currency is copied only when CurrencyExchange has a
                // match; otherwise the header keeps its previous currency.
                if (pbAddNew)
                {
                    csCurrRecord = (DataRowView)BindingContext[pTransaction].Current;
                    csCurrRecord[StringTable.Get(18157)] = CompanyAddress[i][StringTable.Get(18157)];
                    csCurrRecord[StringTable.Get(20148)] = CompanyAddress[i][StringTable.Get(20148)];
                    csCurrRecord[StringTable.Get(20099)] = CompanyAddress[i][StringTable.Get(20099)];
                    csCurrRecord[StringTable.Get(16512)] = CompanyAddress[i][StringTable.Get(16512)];
                    csCurrRecord[StringTable.Get(20122)] = CompanyAddress[i][StringTable.Get(20122)];
                    csCurrRecord[StringTable.Get(20221)] = CompanyAddress[i][StringTable.Get(20221)];
                    csCurrRecord[StringTable.Get(20189)] = CompanyAddress[i][StringTable.Get(19628)];
                    csCurrRecord[StringTable.Get(20014)] = CompanyAddress[i][StringTable.Get(64457)];

                    int lnCurrencyPos = CurrencyExchange.Find(CompanyAddress[i][StringTable.Get(64448)]);
                    if (lnCurrencyPos != -1)
                    {
                        csCurrRecord[StringTable.Get(17250)] = CurrencyExchange[lnCurrencyPos][StringTable.Get(17250)];
                    }
                    csCurrRecord[StringTable.Get(20372)] = CompanyAddress[i][StringTable.Get(64258)];

                    csCurrRecord[StringTable.Get(20449)] = CompanyAddress[i][StringTable.Get(64318)];
                    csCurrRecord[StringTable.Get(20466)] = CompanyAddress[i][StringTable.Get(64308)];
                    csCurrRecord[StringTable.Get(20431)] = CompanyAddress[i][StringTable.Get(64290)];
                    csCurrRecord[StringTable.Get(20443)] = CompanyAddress[i][StringTable.Get(64292)];
                    csCurrRecord[StringTable.Get(20277)] = CompanyAddress[i][StringTable.Get(64464)];
                    csCurrRecord[StringTable.Get(20225)] = CompanyAddress[i][StringTable.Get(64452)];
                    csCurrRecord.EndEdit();

                    cboAddress.SelectedIndex = 0;
                }
            }

            pbChanged = lbStatus;
        }

        /// <summary>
        /// The detail reloads on a header move only while pbShowOnMove is set, and LockRecord sets
        /// it.
        /// </summary>
        private void RecordPositionChanged(object sender, EventArgs e)
        {
            if (pbShowOnMove)
            {
                ShowDetail(txtCode.Text);
            }
        }

        private void CARecordPositionChanged(object sender, EventArgs e)
        {
            if (pbShowOnMove)
            {
                ShowCompanyAddress();
            }
        }

        /// <summary>
        /// Outside add mode, any character other than Enter or Escape frees the particulars and
        /// marks the record changed; in add mode typing here changes no flag.
        /// </summary>
        private void Field_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool status = !pbAddNew;
            if (status)
            {
                if (e.KeyChar != (char)Keys.Enter)
                {
                    if (e.KeyChar != (char)Keys.Escape)
                    {
                        FreeParticulars();
                        pbChanged = true;
                    }
                }
            }
        }

        /// <summary>
        /// Enter is answered by sending a fixed key string through SendKeys, and every key marks
        /// the header fields as touched.
        /// </summary>
        private void Field_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send(StringTable.Get(64415));
            }
            pbKeyTouched = true;
        }

        private void Field_MouseDown(object sender, MouseEventArgs e)
        {
            pbKeyTouched = true;
        }

        private void Detail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send(StringTable.Get(64415));
            }
            pbDetailTouched = true;
        }

        /// <summary>
        /// A detail edit counts as a change only outside add mode, and only after a key or mouse
        /// press on a detail control.
        /// </summary>
        private void Detail_Validated(object sender, EventArgs e)
        {
            bool status = !pbAddNew & pbDetailTouched;
            if (status)
            {
                FreeParticulars();
                pbChanged = true;
            }
        }

        private void Detail_MouseDown(object sender, MouseEventArgs e)
        {
            pbDetailTouched = true;
        }

        /// <summary>
        /// Enter moves to the next control. Up or Down outside add mode counts as a change.
        /// </summary>
        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.ProcessTabKey(true);
            }
            else if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Up)
            {
                if (!pbAddNew)
                {
                    FreeParticulars();
                    pbChanged = true;
                }
            }
            pbKeyTouched = true;
        }

        /// <summary>
        /// Reformatting runs only while pbEditLock is off. Setting Text raises this handler again
        /// for the new text, and text that does not parse is left untouched.
        /// </summary>
        private void Amount_TextChanged(object sender, EventArgs e)
        {
            if (!pbEditLock)
            {
                try
                {
                    TextBox lTextBox = (TextBox)sender;
                    double lnTemp = double.Parse(lTextBox.Text);
                    lTextBox.Text = lnTemp.ToString(StringTable.Get(18363));
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// txtTerms uses the amount format and other boxes use a second format; text that is not a
        /// whole number, such as 2.5, fails int.Parse and is left as typed.
        /// </summary>
        private void Number_TextChanged(object sender, EventArgs e)
        {
            if (!pbEditLock)
            {
                try
                {
                    TextBox lTextBox = (TextBox)sender;
                    int lnTemp = int.Parse(lTextBox.Text);
                    if (lTextBox.Name == txtTerms.Name)
                    {
                        lTextBox.Text = lnTemp.ToString(StringTable.Get(18363));
                    }
                    else
                    {
                        lTextBox.Text = lnTemp.ToString(StringTable.Get(321779));
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Unlike the amount handler, this one is gated by add mode rather than the edit lock, and
        /// TryParse leaves unparsable text alone without an exception.
        /// </summary>
        private void Decimal_TextChanged(object sender, EventArgs e)
        {
            bool lbStatus = pbAddNew;
            if (lbStatus)
            {
                TextBox lTextBox = (TextBox)sender;
                decimal lnTemp;
                if (decimal.TryParse(lTextBox.Text, out lnTemp))
                {
                    lTextBox.Text = lnTemp.ToString(StringTable.Get(18363));
                }
            }
        }

        /// <summary>
        /// The rate is taken only in add mode and only after a key was typed. The flag is reset
        /// first, so validating again without typing does not read it again, and unparsable text
        /// keeps the previous rate.
        /// </summary>
        private void Rate_Validating(object sender, CancelEventArgs e)
        {
            bool lbStatus = pbAddNew & pbRateTyped;
            if (lbStatus)
            {
                pbRateTyped = false;
                TextBox lTextBox = (TextBox)sender;
                double ldRate;
                if (double.TryParse(lTextBox.Text, out ldRate))
                {
                    dContractCurrencyRate = ldRate;
                }
            }
        }

        private void Rate_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool status = !pbAddNew;
            if (status)
            {
                if (e.KeyChar != (char)Keys.Enter)
                {
                    if (e.KeyChar != (char)Keys.Escape)
                    {
                        FreeParticulars();
                        pbChanged = true;
                    }
                }
            }
            // Any key except Enter marks the rate as typed, in add mode too, so Rate_Validating
            // will read the box.
            if (e.KeyChar != (char)Keys.Enter)
            {
                pbRateTyped = true;
            }
        }

        private void asSIV_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool status = !pbAddNew;
            if (status)
            {
                if (e.KeyChar != (char)Keys.Enter)
                {
                    if (e.KeyChar != (char)Keys.Escape)
                    {
                        FreeParticulars();
                        pbChanged = true;
                    }
                }
            }
        }

        /// <summary>
        /// Delete produces no KeyPress character, so it is caught here to mark a change outside add
        /// mode. In add mode Delete matches no branch and does nothing.
        /// </summary>
        private void asSIV_KeyDown(object sender, KeyEventArgs e)
        {
            bool status = !pbAddNew & e.KeyCode == Keys.Delete;
            if (status)
            {
                FreeParticulars();
                pbChanged = true;
            }
            else if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Return)
            {
                this.ProcessTabKey(true);
            }
            else if (e.KeyCode == Keys.Up)
            {
                this.ProcessTabKey(false);
            }
        }

        private void asIssueDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Return)
            {
                this.ProcessTabKey(true);
            }
            else if (e.KeyCode == Keys.Up)
            {
                this.ProcessTabKey(false);
            }
        }

        private void fnAddrFind_KeyPress(object sender,
                                         KeyPressEventArgs e)
        {
            bool status = !pbAddNew;
            if (status)
            {
                if (e.KeyChar != (char)Keys.Enter)
                {
                    if (e.KeyChar != (char)Keys.Escape)
                    {
                        FreeParticulars();
                        pbChanged = true;
                    }
                }
            }
        }

        private void fnCode_KeyDown(object sender, KeyEventArgs e)
        {
            bool status = !pbAddNew & e.KeyCode == Keys.Delete;
            if (status)
            {
                FreeParticulars();
                pbChanged = true;
            }
            else if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Return)
            {
                this.ProcessTabKey(true);
            }
            else if (e.KeyCode == Keys.Up)
            {
                this.ProcessTabKey(false);
            }
            else if ((e.KeyCode == Keys.F5) & pnlMap.Visible)
            {
                GotoMapPageDetail();
            }
        }

        private void FocusInvoice_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click moves focus to the invoice text box asSIV.
            if (e.Button == MouseButtons.Right)
            {
                asSIV.Focus();
            }
        }

        private void Option_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                this.ProcessTabKey(true);
            }
            pbOptionTouched = true;
        }

        /// <summary>
        /// Merely moving the mouse over an option counts as touching it, so a later check change is
        /// treated as user-made.
        /// </summary>
        private void Option_MouseMove(object sender, MouseEventArgs e)
        {
            pbOptionTouched = true;
        }

        /// <summary>
        /// pbChanged is set on every check change, even in add mode or without a touch. Only a
        /// touched option commits the header edit first, so that CalculateTotals reads the new
        /// value.
        /// </summary>
        private void Option_CheckedChanged(object sender, EventArgs e)
        {
            bool status = !pbAddNew & pbOptionTouched;
            if (status)
            {
                FreeParticulars();
            }
            pbChanged = true;
            if (pbOptionTouched)
            {
                this.BindingContext[pTransaction].EndCurrentEdit();
                CalculateTotals();
            }
        }

        /// <summary>
        /// The highlight colour is set on entry and is not reset by this handler.
        /// </summary>
        private void Option_Enter(object sender, EventArgs e)
        {
            CheckBox lSendCheckBox = (CheckBox)sender;
            lSendCheckBox.BackColor = Color.AntiqueWhite;
        }
    }
}
