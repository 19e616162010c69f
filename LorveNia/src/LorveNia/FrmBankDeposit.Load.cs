/*
 * Loads and shows data for the bank deposit form. It saves and restores each user's grid layouts
 * in the registry, and keeps in-memory default layouts that a grid context-menu item can bring
 * back. It fills the header and detail rows of the chosen deposit and builds detail rows from the
 * selected account's outstanding purchase or sales documents. It also loads report tables for a
 * date range. BindingContext positions over dtBank, dtAccountStd and dtBankHas decide which rows
 * are read and written. The queries share FrmMain.ConnectionStd, which is opened only when closed
 * and is closed again after each batch of loads.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmBankDeposit : MDIForm
    {
        /// <summary>
        /// With IsSaving true, writes the layout of each listed view, and of the popup grid's view,
        /// to a registry key made from the user app-data registry path, the form caption and the
        /// view name, so changing the form's Text changes the key. With IsSaving false, it first
        /// copies eight views' current layouts into memStream2 to memStream9 and only then restores
        /// the registry layouts. resetGridsFormat later restores from those in-memory copies.
        /// </summary>
        private void EnableMyFromItem(bool IsSaving)
        {
            if (IsSaving)
            {
                gridView1.SaveLayoutToRegistry(Application.UserAppDataRegistry.Name + "\\" + this.Text + gridView1.Name);
                gridView7.SaveLayoutToRegistry(Application.UserAppDataRegistry.Name + "\\" + this.Text + gridView7.Name);
                gridView2.SaveLayoutToRegistry(Application.UserAppDataRegistry.Name + "\\" + this.Text + gridView2.Name);
                gridView3.SaveLayoutToRegistry(Application.UserAppDataRegistry.Name + "\\" + this.Text + gridView3.Name);
                gridView4.SaveLayoutToRegistry(Application.UserAppDataRegistry.Name + "\\" + this.Text + gridView4.Name);
                gridView5.SaveLayoutToRegistry(Application.UserAppDataRegistry.Name + "\\" + this.Text + gridView5.Name);
                gridView6.SaveLayoutToRegistry(Application.UserAppDataRegistry.Name + "\\" + this.Text + gridView6.Name);
                gridView9.SaveLayoutToRegistry(Application.UserAppDataRegistry.Name + "\\" + this.Text + gridView9.Name);
                gridView8.SaveLayoutToRegistry(Application.UserAppDataRegistry.Name + "\\" + this.Text + gridView8.Name);
                ((DevExpress.XtraGrid.Views.Grid.GridView)popupDataGridPOSO1.gridView).SaveLayoutToRegistry(Application.UserAppDataRegistry.Name + "\\" + this.Text + "popupDataGridPOSO1.gridView");
            }
            else
            {
                // Each stream is rewound before writing, so a repeated call writes its copy from
                // the start again, and rewound after, so a later restore reads from the beginning.
                memStream2.Seek(0, System.IO.SeekOrigin.Begin);
                gridView1.SaveLayoutToStream(memStream2);
                memStream2.Seek(0, System.IO.SeekOrigin.Begin);
                memStream3.Seek(0, System.IO.SeekOrigin.Begin);
                gridView7.SaveLayoutToStream(memStream3);
                memStream3.Seek(0, System.IO.SeekOrigin.Begin);
                memStream4.Seek(0, System.IO.SeekOrigin.Begin);
                gridView2.SaveLayoutToStream(memStream4);
                memStream4.Seek(0, System.IO.SeekOrigin.Begin);
                memStream5.Seek(0, System.IO.SeekOrigin.Begin);
                gridView3.SaveLayoutToStream(memStream5);
                memStream5.Seek(0, System.IO.SeekOrigin.Begin);
                memStream6.Seek(0, System.IO.SeekOrigin.Begin);
                gridView4.SaveLayoutToStream(memStream6);
                memStream6.Seek(0, System.IO.SeekOrigin.Begin);
                memStream7.Seek(0, System.IO.SeekOrigin.Begin);
                gridView5.SaveLayoutToStream(memStream7);
                memStream7.Seek(0, System.IO.SeekOrigin.Begin);
                memStream8.Seek(0, System.IO.SeekOrigin.Begin);
                gridView6.SaveLayoutToStream(memStream8);
                memStream8.Seek(0, System.IO.SeekOrigin.Begin);
                memStream9.Seek(0, System.IO.SeekOrigin.Begin);
                gridView9.SaveLayoutToStream(memStream9);
                memStream9.Seek(0, System.IO.SeekOrigin.Begin);
                // Restoring runs only after every copy is taken. Done the other way round, the
                // streams would hold the user's saved layout instead of the one the views had
                // before.
                gridView1.RestoreLayoutFromRegistry(Application.UserAppDataRegistry.Name + "\\" + this.Text + gridView1.Name);
                gridView7.RestoreLayoutFromRegistry(Application.UserAppDataRegistry.Name + "\\" + this.Text + gridView7.Name);
                gridView2.RestoreLayoutFromRegistry(Application.UserAppDataRegistry.Name + "\\" + this.Text + gridView2.Name);
                gridView3.RestoreLayoutFromRegistry(Application.UserAppDataRegistry.Name + "\\" + this.Text + gridView3.Name);
                gridView4.RestoreLayoutFromRegistry(Application.UserAppDataRegistry.Name + "\\" + this.Text + gridView4.Name);
                gridView5.RestoreLayoutFromRegistry(Application.UserAppDataRegistry.Name + "\\" + this.Text + gridView5.Name);
                gridView6.RestoreLayoutFromRegistry(Application.UserAppDataRegistry.Name + "\\" + this.Text + gridView6.Name);
                gridView9.RestoreLayoutFromRegistry(Application.UserAppDataRegistry.Name + "\\" + this.Text + gridView9.Name);
                gridView8.RestoreLayoutFromRegistry(Application.UserAppDataRegistry.Name + "\\" + this.Text + gridView8.Name);
                ((DevExpress.XtraGrid.Views.Grid.GridView)popupDataGridPOSO1.gridView).RestoreLayoutFromRegistry(Application.UserAppDataRegistry.Name + "\\" + this.Text + "popupDataGridPOSO1.gridView");
            }
        }
        /// <summary>
        /// Only for the group-panel menu, appends an item whose click runs resetGridsFormat and
        /// stores the menu in the item's Tag. The cast expects that menu to be a DXSubMenuItem.
        /// </summary>
        private void GridView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == DevExpress.XtraGrid.Views.Grid.GridMenuType.Group)
            {
                DevExpress.Utils.Menu.DXMenuItem mnuUndoExecute = new DevExpress.Utils.Menu.DXMenuItem("รีเซตค่าการแสดง", new EventHandler(resetGridsFormat));
                mnuUndoExecute.Tag = e.Menu;
                ((DevExpress.Utils.Menu.DXSubMenuItem)e.Menu).Items.Add(mnuUndoExecute);
            }
        }
        /// <summary>
        /// Restores the layouts copied by EnableMyFromItem(false), chosen by tab. Tab 1 resets
        /// gridView7, gridView1, gridView2 and gridView9. Tab 2 resets gridView3 and gridView4 when
        /// isPurchase is set, otherwise gridView5 and gridView6. Tab 0 and any other index match no
        /// case and change nothing.
        /// </summary>
        private void resetGridsFormat(object sender, EventArgs e)
        {
            DevExpress.Utils.Menu.DXMenuItem item = sender as DevExpress.Utils.Menu.DXMenuItem;
            object tag = item.Tag;
            switch (tabControl1.SelectedIndex)
            {
                case 1:
                    // A previous restore leaves the stream at its end, so it is rewound before
                    // reading and again after, keeping the copy ready for the next reset.
                    memStream3.Seek(0, System.IO.SeekOrigin.Begin);
                    gridView7.RestoreLayoutFromStream(memStream3);
                    memStream3.Seek(0, System.IO.SeekOrigin.Begin);
                    memStream2.Seek(0, System.IO.SeekOrigin.Begin);
                    gridView1.RestoreLayoutFromStream(memStream2);
                    memStream2.Seek(0, System.IO.SeekOrigin.Begin);
                    memStream4.Seek(0, System.IO.SeekOrigin.Begin);
                    gridView2.RestoreLayoutFromStream(memStream4);
                    memStream4.Seek(0, System.IO.SeekOrigin.Begin);
                    memStream9.Seek(0, System.IO.SeekOrigin.Begin);
                    gridView9.RestoreLayoutFromStream(memStream9);
                    memStream9.Seek(0, System.IO.SeekOrigin.Begin);
                    break;
                case 2:
                    if (isPurchase)
                    {
                        memStream5.Seek(0, System.IO.SeekOrigin.Begin);
                        gridView3.RestoreLayoutFromStream(memStream5);
                        memStream5.Seek(0, System.IO.SeekOrigin.Begin);
                        memStream6.Seek(0, System.IO.SeekOrigin.Begin);
                        gridView4.RestoreLayoutFromStream(memStream6);
                        memStream6.Seek(0, System.IO.SeekOrigin.Begin);
                    }
                    else
                    {
                        memStream7.Seek(0, System.IO.SeekOrigin.Begin);
                        gridView5.RestoreLayoutFromStream(memStream7);
                        memStream7.Seek(0, System.IO.SeekOrigin.Begin);
                        memStream8.Seek(0, System.IO.SeekOrigin.Begin);
                        gridView6.RestoreLayoutFromStream(memStream8);
                        memStream8.Seek(0, System.IO.SeekOrigin.Begin);
                    }
                    break;
            }
        }
        /// <summary>
        /// Fills the form from the current dtBank row and reloads the detail rows for deposit
        /// number w. The three change flags are cleared first, so a load never counts as an edit.
        /// With no current dtBank row (position -1) it skips to the last step, which only sets the
        /// attachment picture for w and restores the cursor.
        /// </summary>
        private void LoadAll(string w)
        {
            Cursor mouseIcon = Cursors.WaitCursor;
            System.Windows.Forms.Cursor.Current = mouseIcon;

            isHeaderChanged = false;
            isDetailChanged = false;
            isRecordChanged = false;
            int curr = this.BindingContext[dtBank].Position;
            if (curr == -1)
            {
                goto lblNoRecord;
            }
            // Moves the account binding to the row whose key equals the account editor's value.
            // Find returns -1 when there is no such row, and AccMap then keeps its previous value.
            this.BindingContext[dtAccountStd].Position = dtAccountStd.Find(edtAccCode.EditValue);
            if (this.BindingContext[dtAccountStd].Position != -1)
            {
                AccMap = dtAccountStd[this.BindingContext[dtAccountStd].Position][LorveNiaEnum.FieldName.MAPPED_ACC_CODE].ToString();
            }
            // Expects VAT_AMOUNT to hold a double. A positive amount ticks checkBox1, while zero
            // or a negative amount clears it.
            if ((double)dtBank[curr][LorveNiaEnum.FieldName.VAT_AMOUNT] > 0)
            {
                checkBox1.Checked = true;
            }
            else
            {
                checkBox1.Checked = false;
            }
            Ref = dtBank[curr][LorveNiaEnum.FieldName.REFERENCE_NO].ToString();
            jvNum = dtBank[curr][LorveNiaEnum.FieldName.DEPOSIT_NUM].ToString();
            int tcBankProduct = 0;
            // An empty or unparsable product code leaves tcBankProduct at 0.
            try { tcBankProduct = int.Parse(dtBank[curr][LorveNiaEnum.FieldName.TC_BANK_PRODUCT].ToString()); }
            catch { }

            // The stored product code is one-based: code 3 selects item index 2, and code 0 gives
            // index -1, which leaves nothing selected.
            comboBox12.SelectedIndex = -1;
            comboBox12.SelectedIndex = tcBankProduct - 1;
            // Both dates share one try, so if the due date cannot be cast, the clear-check date is
            // not set either and both pickers keep their earlier values.
            try
            {
                dtpDueDate.Value = (System.DateTime)dtBank[curr][LorveNiaEnum.FieldName.DUE_DATE];
                dtpClearCheckDate.Value = (System.DateTime)dtBank[curr][LorveNiaEnum.FieldName.CLEAR_CHECK_DATE];
            }
            catch { }
            // The transaction date has its own try, so a missing due date does not stop it from
            // loading.
            try
            {
                dtpTrDate.Value = (System.DateTime)dtBank[curr][LorveNiaEnum.FieldName.TR_DATE];
            }
            catch { }
            cbCurCode.SelectedValue = dtBank[curr][LorveNiaEnum.FieldName.TC_CURRENCY_CODE].ToString();

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            { FrmMain.ConnectionStd.Open(); }
            // Reads the description for the current deposit number. With several rows the last one
            // read wins, and with none the text box keeps its earlier text.
            odcCmdQuery.Parameters[LorveNiaEnum.FieldName.DEPOSIT_NUM].Value = dtBank[curr][LorveNiaEnum.FieldName.DEPOSIT_NUM];
            drData = odcCmdQuery.ExecuteReader();
            while (drData.Read())
            {
                txtDescription.Text = drData[LorveNiaEnum.FieldName.DESCRIPTION].ToString().Trim();
            }
            drData.Close();
            // Clearing the row filter lets dtBankHas count every detail row, which the check after
            // the reload relies on.
            dtBankHas.RowFilter = "";
            try { dsCommon.BankDetail.Clear(); }
            catch { }
            // The detail query is keyed by the w argument, not by the dtBank row, so the caller
            // passes the deposit number to show.
            odcCmdSelectBankDetail.Parameters[LorveNiaEnum.FieldName.DEPOSIT_NUM].Value = w;

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            { FrmMain.ConnectionStd.Open(); }
            // A failed detail query is swallowed, which leaves BankDetail empty after the clear
            // above.
            try { dsCommon.BankDetail.Load(odcCmdSelectBankDetail.ExecuteReader()); }
            catch { }
            FrmMain.ConnectionStd.Close();
            // Totals are worked out only when detail rows exist. AcceptChanges then marks the
            // loaded rows as unchanged, so they do not show as pending edits, and the view is
            // sorted by JV sequence.
            if (dtBankHas.Count > 0)
            {
                CalculateTotal();
                dtBankHas.Table.AcceptChanges();
                dtBankHas.Sort = LorveNiaEnum.FieldName.JV_SEQUENCE_NO;

            }

        // Reached both after a normal load and when dtBank has no current record.
        lblNoRecord:
            pictureBox1.Visible = O_.CheckAttached(w, LorveNiaEnum.AttachDocument.ModuleCashPayment);
            System.Windows.Forms.Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// Rebuilds dtBankHas for the account at the current dtAccountStd position from its
        /// outstanding documents: purchases when refPrefix is 1, sales otherwise. Each outstanding
        /// document becomes one detail row holding its number, a dated description and an amount.
        /// With no current account, it only sets the two total labels to zero.
        /// </summary>
        private void Newly()
        {
            double finalobj = 0;
            int Ctr = this.BindingContext[dtAccountStd].Position;
            string verifyflag = "";
            string DescRec = "";
            bool verifyFlag;
            DateTime effDate = DateTime.Today;
            dtBankHas.RowFilter = "";
            if (Ctr == -1) { goto lblNoRecord; }
            // Existing detail rows are removed first. For a new entry the table is cleared. For an
            // existing entry, rows are removed through the binding manager from the last index
            // down, so a removal never shifts a row still to be visited.
            if (dtBankHas.Count > 0)
            {
                if (isCellEditedInNewEvent == true)
                {
                    dsCommon.BankDetail.Clear();
                }
                else if (isCellEditedInOldEvent == true)
                {
                    for (int i = dtBankHas.Count - 1; i >= 0; i--)
                    {
                        this.BindingContext[dtBankHas].RemoveAt(i);
                    }
                }
            }
            try
            {
                // A failure here leaves verifyflag empty and AccMap as it was.
                verifyflag = dtAccountStd[Ctr][LorveNiaEnum.FieldName.ACC_CODE].ToString().Trim();
                AccMap = dtAccountStd[Ctr][LorveNiaEnum.FieldName.MAPPED_ACC_CODE].ToString().Trim();
            }
            catch { }
            string tmpVerify = "";
            try { tmpVerify = dtAccountStd[Ctr][LorveNiaEnum.FieldName.DEPRECIATE_METHOD].ToString().Trim(); }
            catch { }
            // An empty method forces percent to 1 and the custom method. Otherwise
            // verifyPercent receives the stored value.
            if (string.IsNullOrEmpty(tmpVerify)) { percent = 1; textBox1.Text = LorveNiaEnum.DepreciateMethod.CUSTOM; textBox1.Refresh(); comboBox1.SelectedIndex = 0; }
            else { verifyPercent(tmpVerify); }
            // Picks the currency whose display text exactly matches the account's DESCRIPTION_E.
            // With no match, FindStringExact returns -1 and nothing is selected.
            cbCurCode.SelectedIndex = cbCurCode.FindStringExact(dtAccountStd[Ctr][LorveNiaEnum.FieldName.DESCRIPTION_E].ToString().Trim());

            // refPrefix chooses both the prefix for every row description and the wording of the
            // header text.
            if (refPrefix == 1)
            {
                DescRec = FrmMain.GetWord("ยอดยกมา");
                txtDescription.Text
                    = FrmMain.GetWord("กรุณาใส่รหัสบัญชี") + " " + lblRefDepositNo.Text
                    + " " + AccMap;
            }
            else
            {
                DescRec = FrmMain.GetWord("Bank Charges");
                txtDescription.Text
                    = FrmMain.GetWord("Please Fill In") + " " + lblRefDepositNo.Text
                    + " " + AccMap;
            }

            // Outstanding documents are queried for the account from 30 days before
            // FrmMain.pdDate. For example, a pdDate of the 31st of a 31-day month gives the 1st of
            // that month.
            odcCmdSelectOutstanding.Parameters[LorveNiaEnum.FieldName.ACC_CODE].Value = verifyflag;
            odcCmdSelectOutstanding.Parameters[LorveNiaEnum.FieldName.PARAM_DATE].Value = FrmMain.pdDate.AddDays(-30);
            double dblTmp = 0;

            if (refPrefix == 1)
            {
                try { inventory.Purchase.Clear(); }
                catch { }
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                { FrmMain.ConnectionStd.Open(); }
                try { inventory.Purchase.Load(odcCmdSelectOutstanding.ExecuteReader()); }
                catch { }
                odcCmdJvCode.Parameters[LorveNiaEnum.FieldName.DOC_TYPE].Value = LorveNiaEnum.DocumentType.PURCHASE;
                int n = dtOutstanding.Count;
                if (n > 0)
                {
                    if (isCellEditedInNewEvent)
                    {
                        dtBankHas.Table.AcceptChanges();
                    }
                    for (int i = 0; i < n; i++)
                    {
                        // AddNew moves the binding position to the new row, so Position gives its
                        // index for the writes that follow.
                        this.BindingContext[dtBankHas].AddNew();
                        int Ctr3 = this.BindingContext[dtBankHas].Position;

                        verifyFlag = false;
                        dtBankHas[Ctr3][LorveNiaEnum.FieldName.DOC_NUM] = dtOutstanding[i][LorveNiaEnum.FieldName.PURCHASE_NUM];
                        // A missing or non-date purchase date sets verifyFlag, and the description
                        // is then the prefix alone. Otherwise the short date is appended after a
                        // space.
                        try { effDate = (System.DateTime)dtOutstanding[i][LorveNiaEnum.FieldName.PURCHASE_DATE]; }
                        catch { verifyFlag = true; }
                        if (verifyFlag)
                        {
                            dtBankHas[Ctr3][LorveNiaEnum.FieldName.DESCRIPTION] = DescRec;
                        }
                        else
                        {
                            dtBankHas[Ctr3][LorveNiaEnum.FieldName.DESCRIPTION] = DescRec + " " + effDate.ToShortDateString();
                        }
                        // The stored amount is the transaction amount (0 if it is not a double),
                        // plus VAT (skipped if it is not a double), minus the scalar returned for
                        // this document. For example, 1000 + 70 − 200 stores 870 in WHT_AMOUNT.
                        try { finalobj = (double)dtOutstanding[i][LorveNiaEnum.FieldName.TRANS_AMOUNT]; }
                        catch { finalobj = 0; }
                        try { finalobj += (double)dtOutstanding[i][LorveNiaEnum.FieldName.VAT_AMOUNT]; }
                        catch { }
                        odcCmdJvCode.Parameters[LorveNiaEnum.FieldName.DOC_NUM].Value = dtOutstanding[i][LorveNiaEnum.FieldName.PURCHASE_NUM];
                        // A null or unparsable scalar makes ToString or Parse throw, so the
                        // subtraction uses 0.
                        try { dblTmp = double.Parse(odcCmdJvCode.ExecuteScalar().ToString()); }  //Accessing database
                        catch { dblTmp = 0; }
                        dtBankHas[Ctr3][LorveNiaEnum.FieldName.WHT_AMOUNT] = (double)(finalobj - dblTmp);
                        // EndEdit commits the row before the next AddNew starts another.
                        dtBankHas[Ctr3].EndEdit();
                    }
                }
                FrmMain.ConnectionStd.Close();
                // The purchase path skips the sales block and goes to the shared zeroing of the
                // totals.
                goto lblNoRecord;
            }

            // Works like the purchase loop, but uses invoice number and date, copies the customer
            // code into REF_CODE, and starts the amount from TOTAL_AMOUNT.
            try { inventory.Sales.Clear(); }
            catch { }
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            { FrmMain.ConnectionStd.Open(); }
            try { inventory.Sales.Load(odcCmdSelectOutstanding.ExecuteReader()); }
            catch { }
            odcCmdJvCode.Parameters[LorveNiaEnum.FieldName.DOC_TYPE].Value = LorveNiaEnum.DocumentType.SALES;
            int nSales = dtOutstanding.Count;
            if (nSales > 0)
            {
                if (isCellEditedInNewEvent)
                {
                    dtBankHas.Table.AcceptChanges();
                }
                for (int i = 0; i < nSales; i++)
                {
                    this.BindingContext[dtBankHas].AddNew();
                    int Ctr3 = this.BindingContext[dtBankHas].Position;

                    verifyFlag = false;
                    dtBankHas[Ctr3][LorveNiaEnum.FieldName.DOC_NUM] = dtOutstanding[i][LorveNiaEnum.FieldName.INV_NUM];
                    dtBankHas[Ctr3][LorveNiaEnum.FieldName.REF_CODE] = dtOutstanding[i][LorveNiaEnum.FieldName.CUST_CODE];
                    try { effDate = (System.DateTime)dtOutstanding[i][LorveNiaEnum.FieldName.INV_DATE]; }
                    catch { verifyFlag = true; }
                    if (verifyFlag)
                    {
                        dtBankHas[Ctr3][LorveNiaEnum.FieldName.DESCRIPTION] = DescRec;
                    }
                    else
                    {
                        dtBankHas[Ctr3][LorveNiaEnum.FieldName.DESCRIPTION] = DescRec + " " + effDate.ToShortDateString();
                    }
                    try { finalobj = (double)dtOutstanding[i][LorveNiaEnum.FieldName.TOTAL_AMOUNT]; }
                    catch { finalobj = 0; }
                    try { finalobj += (double)dtOutstanding[i][LorveNiaEnum.FieldName.VAT_AMOUNT]; }
                    catch { }
                    odcCmdJvCode.Parameters[LorveNiaEnum.FieldName.DOC_NUM].Value = dtOutstanding[i][LorveNiaEnum.FieldName.INV_NUM];
                    try { dblTmp = double.Parse(odcCmdJvCode.ExecuteScalar().ToString()); }  //Accessing database
                    catch { dblTmp = 0; }
                    dtBankHas[Ctr3][LorveNiaEnum.FieldName.WHT_AMOUNT] = (double)(finalobj - dblTmp);
                    dtBankHas[Ctr3].EndEdit();
                }
            }
            FrmMain.ConnectionStd.Close();

        // Reached on every path. Both total labels show zero in the display number format,
        // whatever rows were added.
        lblNoRecord:
            finalobj = 0;
            Total_64.Text = finalobj.ToString(LorveNiaEnum.DisplayFormat.NUMBER_FORMAT);
            Total_60.Text = finalobj.ToString(LorveNiaEnum.DisplayFormat.NUMBER_FORMAT);
        }

        /// <summary>
        /// Loads the report tables for the range BillingDate1A to BillingDate2A. The time of day is
        /// dropped by converting each date to its short date string and back, and the end moves to
        /// the next midnight. A range from the 1st to the 5th therefore passes the 1st at 00:00 and
        /// the 6th at 00:00. The tables are cleared, filled, and then the status bar count is
        /// refreshed.
        /// </summary>
        private void fncDate()
        {
            DateTime tmp1 = BillingDate1A.Value;
            DateTime tmp2 = BillingDate2A.Value;
            // Formatting and parsing both use the current culture, so the string converts back to
            // the same calendar date.
            DateTime dtFrom = System.DateTime.Parse(tmp1.ToShortDateString());
            DateTime dtTo = System.DateTime.Parse(tmp2.ToShortDateString());
            dtTo = dtTo.AddDays(1);
            odcCmdPrintStNotSetTransactionFrom.Parameters[LorveNiaEnum.FieldName.PARAM_DATE_FROM].Value = dtFrom;
            odcCmdPrintStNotSetTransactionFrom.Parameters[LorveNiaEnum.FieldName.PARAM_DATE_TO].Value = dtTo;
            odcCmdPrintStDetail.Parameters[LorveNiaEnum.FieldName.PARAM_DATE_FROM].Value = dtFrom;
            odcCmdPrintStDetail.Parameters[LorveNiaEnum.FieldName.PARAM_DATE_TO].Value = dtTo;
            odcCmdPrintBankStmtCharge1.Parameters[LorveNiaEnum.FieldName.PARAM_DATE_FROM].Value = dtFrom;
            odcCmdPrintBankStmtCharge1.Parameters[LorveNiaEnum.FieldName.PARAM_DATE_TO].Value = dtTo;
            odcCmdPrintBankStmtCharge2.Parameters[LorveNiaEnum.FieldName.PARAM_DATE_FROM].Value = dtFrom;
            odcCmdPrintBankStmtCharge2.Parameters[LorveNiaEnum.FieldName.PARAM_DATE_TO].Value = dtTo;
            odcCmdPrintBankStmtCharge3.Parameters[LorveNiaEnum.FieldName.PARAM_DATE_FROM].Value = dtFrom;
            odcCmdPrintBankStmtCharge3.Parameters[LorveNiaEnum.FieldName.PARAM_DATE_TO].Value = dtTo;
            try
            {
                // All four clears share one try, so a failure on one table skips the clears after
                // it.
                if (bank.BankDetailR12.Rows.Count > 0)
                {
                    bank.BankDetailR12.Clear();
                }
                if (bank.BankDetailR11.Rows.Count > 0)
                {
                    bank.BankDetailR11.Clear();
                }
                if (bank.GLMastR1.Rows.Count > 0)
                {
                    bank.GLMastR1.Clear();
                }
                if (bank.BankR.Rows.Count > 0)
                {
                    bank.BankR.Clear();
                }
            }
            catch { }
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            { FrmMain.ConnectionStd.Open(); }
            try { bank.BankR.Load(odcCmdPrintStNotSetTransactionFrom.ExecuteReader()); }
            catch { }
            try { bank.BankDetailR11.Load(odcCmdPrintStDetail.ExecuteReader()); }
            catch { }
            try { bank.BankDetailR12.Load(odcCmdPrintBankStmtCharge1.ExecuteReader()); }
            catch { }
            // Charge2 and Charge3 both load into GLMastR1, so the second result set is added to
            // the rows from the first.
            try { bank.GLMastR1.Load(odcCmdPrintBankStmtCharge2.ExecuteReader()); }
            catch { }
            try { bank.GLMastR1.Load(odcCmdPrintBankStmtCharge3.ExecuteReader()); }
            catch { }
            FrmMain.ConnectionStd.Close();
            LoadBankStmtD();
        }

        /// <summary>
        /// Uses the same date handling as fncDate for billingDate1B to billingDate2B and sets both
        /// print commands. It then loads the purchase report tables when refPrefix is 1 and the
        /// sales report tables otherwise, and ends with the status bar refresh.
        /// </summary>
        private void fncDate1()
        {
            DateTime tmp1 = billingDate1B.Value;
            DateTime tmp2 = billingDate2B.Value;
            DateTime dtFrom = System.DateTime.Parse(tmp1.ToShortDateString());
            DateTime dtTo = System.DateTime.Parse(tmp2.ToShortDateString());
            dtTo = dtTo.AddDays(1);
            odcCmdPrintStTransaction.Parameters[LorveNiaEnum.FieldName.PARAM_DATE_FROM].Value = dtFrom;
            odcCmdPrintStTransaction.Parameters[LorveNiaEnum.FieldName.PARAM_DATE_TO].Value = dtTo;
            odcCmdPrintStTransmission.Parameters[LorveNiaEnum.FieldName.PARAM_DATE_FROM].Value = dtFrom;
            odcCmdPrintStTransmission.Parameters[LorveNiaEnum.FieldName.PARAM_DATE_TO].Value = dtTo;

            if (refPrefix == 1)
            {
                try
                {
                    if (inventory.PurchaseDetailR.Rows.Count > 0)
                    {
                        inventory.PurchaseDetailR.Clear();
                    }
                    if (inventory.PurchaseR.Rows.Count > 0)
                    {
                        inventory.PurchaseR.Clear();
                    }
                }
                catch { }
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                { FrmMain.ConnectionStd.Open(); }
                try { inventory.PurchaseR.Load(odcCmdPrintStTransaction.ExecuteReader()); }
                catch { }
                try { inventory.PurchaseDetailR.Load(odcCmdPrintStTransmission.ExecuteReader()); }
                catch { }
                FrmMain.ConnectionStd.Close();
                // The purchase path jumps to the status refresh, past the sales loads.
                goto lblSales;
            }
            else
            {
                try
                {
                    if (inventory.SalesDetailR.Rows.Count > 0)
                    {
                        inventory.SalesDetailR.Clear();
                    }
                    if (inventory.SalesR.Rows.Count > 0)
                    {
                        inventory.SalesR.Clear();
                    }
                }
                catch { }
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                { FrmMain.ConnectionStd.Open(); }
            }
            // On the sales path, the connection was opened just above and is closed after both
            // loads.
            try { inventory.SalesR.Load(odcCmdPrintStTransaction.ExecuteReader()); }
            catch { }
            try { inventory.SalesDetailR.Load(odcCmdPrintStTransmission.ExecuteReader()); }
            catch { }
            FrmMain.ConnectionStd.Close();
        lblSales:
            LoadBankStmtD();
        }

        /// <summary>
        /// Reloads the form for the deposit number shown in btnEdtDepositNum only once isFormLoaded
        /// is set, so binding changes during setup run no queries. fncVisible runs either way.
        /// </summary>
        private void fncLocateMap(object sender, EventArgs e)
        {
            if (isFormLoaded)
            {
                LoadAll(btnEdtDepositNum.Text);
            }

            fncVisible();
        }


        /// <summary>
        /// Tab 0 shows the save, restore and delete toolbar while an entry is being edited, and
        /// otherwise the state kept in toolbarState. Tabs 1 and 2 get print and Excel toolbars. The
        /// status bar count is refreshed for every tab, including any other index.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                if (isCellEditedInNewEvent || isCellEditedInOldEvent)
                {
                    RefreshToolbarColor(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
                }
                else
                {
                    RefreshToolbarColor(toolbarState);
                }
                fncVisible();
            }
            else if (tabControl1.SelectedIndex == 1)
            {
                RefreshToolbarColor(LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcelAttach);
            }
            else if (tabControl1.SelectedIndex == 2)
            {
                RefreshToolbarColor(LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcel);
            }
            LoadBankStmtD();
        }

        /// <summary>
        /// Writes the row count of the view behind the selected tab: dtBank for tab 0, dtBankUnset
        /// for tab 1, and dtPurchase or dtSales for tab 2, chosen by isPurchase. Any other index
        /// leaves the label unchanged.
        /// </summary>
        private void LoadBankStmtD()
        {
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    { FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + stdClass.pszDATASET_SELECTION_DLM + dtBank.Count.ToString(FrmMain.pszNumberF); } break;
                case 1:
                    { FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + stdClass.pszDATASET_SELECTION_DLM + dtBankUnset.Count.ToString(FrmMain.pszNumberF); } break;
                case 2:
                    {
                        if (isPurchase)
                        { FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + stdClass.pszDATASET_SELECTION_DLM + dtPurchase.Count.ToString(FrmMain.pszNumberF); }
                        else
                        { FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + stdClass.pszDATASET_SELECTION_DLM + dtSales.Count.ToString(FrmMain.pszNumberF); }
                    } break;
            }
        }

        /// <summary>
        /// Passes the same sender and paint arguments on to O_.PaintTab.
        /// </summary>
        private void tabDrawItem(object sender, PaintEventArgs e)
        {
            O_.PaintTab(sender, e);
        }

    }
}
