/*
 * Posts a purchase to the ledger and to account balances, keeps the serial-number rows held in the
 * aheh view, and checks the purchase detail rows before they are saved. Every write runs on
 * FrmMain.pTransaction and only while saveSucceeded is true. The first failed write calls
 * RollbackWithMessage, which rolls the transaction back and clears that flag, so later writes in
 * the same save are skipped. The check methods each return false after reporting every bad row in
 * a message box, not just the first one. ShowCsPanel, CloseCsPanel, CheckCsRows, DeleteJpRows and
 * SaveCsRows share aheh and change its RowFilter, Sort and RowStateFilter, so the filter one
 * leaves behind affects the next.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmPurchaseRTCS : MDIForm
    {

        /// <summary>
        /// Writes up to three ledger rows through the one cmdInsertLedger command: a debit of agzh
        /// when it is positive, a debit of agzf when it is positive, and a credit of agzb every
        /// time. Each block sets every parameter again because the command is shared. Before that,
        /// detail amounts are grouped by account id and the inventory total is forced to equal agzb
        /// - agzh - agzf.
        /// </summary>
        void PostLedgerLines()
        {
            double dInvenSum = 0;
            string tConvert = "";

            DateTime dt = ahdi.Value;
            dt = dt.Date;
            // Room for ten distinct account ids at first; the arrays grow when more are found.
            double[] dArray = new double[10];
            string[] sArray = new string[10];
            // The same remark, the ahdu text and the ahes text joined by " @", goes on every
            // ledger row of this purchase.
            string sRemark = ahdu.Text + " @" + ahes.Text;
            // iArray is the index of the last filled slot, so -1 means no account has been seen
            // yet and the filled slots are 0 to iArray.
            int iArray = -1;

            // Sum inventory items
            for (int k = 0; k < dvPurchaseDetail.Count; k++)
            {
                // Groups detail rows by trimmed account id. For example, rows A 100, B 50 and A 30
                // give sArray [A, B], dArray [130, 50] and iArray 1.
                bool isDup = false;
                // The scan also covers the unused slots. Those hold null and never equal the
                // trimmed id string, so they cannot produce a false match.
                for (int j = 0; j < sArray.Length; j++)
                {
                    if (sArray[j] == dvPurchaseDetail[k]["f_Account_id"].ToString().Trim())
                    {
                        isDup = true;
                        // The cast fails when f_TotalAmount is DBNull or not a boxed double. That
                        // row's amount is then not added, and no error is raised.
                        try { dArray[j] += (double)dvPurchaseDetail[k]["f_TotalAmount"]; }
                        catch { }
                        break;
                    }
                }

                if (!isDup)// Not Dupiclate
                {
                    iArray++;
                    // Growth happens only when the next slot would be past the end. The eleventh
                    // distinct account takes both arrays from 10 to 20 slots, and they stay
                    // parallel.
                    if (iArray == sArray.Length)
                    {
                        Array.Resize(ref sArray, sArray.Length * 2);
                        Array.Resize(ref dArray, dArray.Length * 2);
                    }
                    sArray[iArray] = dvPurchaseDetail[k]["f_Account_id"].ToString().Trim();
                    try { dArray[iArray] = (double)dvPurchaseDetail[k]["f_TotalAmount"]; }
                    catch { }
                }
            }

            double dOtherSum = 0;
            // Only the filled slots 0 to iArray are summed, so the empty tail adds nothing.
            for (int j = 0; j <= iArray; j++) dInvenSum += dArray[j];

            // This is the amount left for inventory after the two debit lines. For example, agzb
            // 1000, agzh 50 and agzf 20 give 930. With dInvenSum at 929.99, dDif is 0.01.
            dOtherSum = agzb - agzh - agzf;
            double dDif = dOtherSum - dInvenSum;
            for (int j = 0; j <= iArray; j++)
            {
                // The rounding difference goes to the first group whose amount is positive. If no
                // group is positive, no entry is changed.
                if (dArray[j] > 0)
                {
                    dArray[j] += dDif;
                    break;
                }
            }

            dInvenSum = dOtherSum;// For Keeping Balance

            // The debit account is the currency code from currentPurchase when one is set; otherwise it is
            // cnTerm with the name cnTermName.
            if (agzh > 0)
            {
                cmdInsertLedger.Parameters["@pfm_Employee_id"].Value = FrmMain.psEmployee_id;
                cmdInsertLedger.Parameters["@f_Module"].Value = "PUR";
                cmdInsertLedger.Parameters["@f_Date"].Value = dt;
                // A failed read of the currency column becomes an empty string, which sends the
                // debit to cnTerm.
                try
                {
                    tConvert = currentPurchase["f_Currency"].ToString().Trim();
                }
                catch
                {
                    tConvert = "";
                }
                if (string.IsNullOrEmpty(tConvert))
                {
                    cmdInsertLedger.Parameters["@f_AccountID"].Value = cnTerm;
                    cmdInsertLedger.Parameters["@f_AccountName"].Value = cnTermName;
                }
                else
                {
                    cmdInsertLedger.Parameters["@f_AccountID"].Value = tConvert;
                    cmdInsertLedger.Parameters["@f_AccountName"].Value = FrmMain.GetAccountName(tConvert);
                }
                cmdInsertLedger.Parameters["@f_Remark"].Value = sRemark;
                cmdInsertLedger.Parameters["@f_DAmount"].Value = agzh;
                cmdInsertLedger.Parameters["@f_CAmount"].Value = 0;
                cmdInsertLedger.Parameters["@f_Type"].Value = agzz;
                cmdInsertLedger.Parameters["f_CurrencyRate"].Value = currentPurchase["f_CurrencyRate"];
                cmdInsertLedger.Parameters["f_Doc_id"].Value = currentPurchase["f_Doc_id"];
                cmdInsertLedger.Parameters["@f_TimeStamp"].Value = FrmMain.pdTimeStamp;
                try
                {
                    // Skipped once RollbackWithMessage has cleared saveSucceeded after an earlier failure.
                    if (saveSucceeded) cmdInsertLedger.ExecuteNonQuery();
                }
                catch (System.Exception what)
                {
                    RollbackWithMessage(what.Message);
                }
            }

            // This second debit goes to the cbExchangeRate account and is written only when agzf
            // is positive. A zero or negative agzf posts nothing here.
            if (agzf > 0)
            {
                cmdInsertLedger.Parameters["@pfm_Employee_id"].Value = FrmMain.psEmployee_id;
                cmdInsertLedger.Parameters["@f_Module"].Value = "PUR";
                cmdInsertLedger.Parameters["@f_Date"].Value = dt;
                cmdInsertLedger.Parameters["@f_AccountID"].Value = cbExchangeRate;
                cmdInsertLedger.Parameters["@f_AccountName"].Value = cbExchangeRateName;
                cmdInsertLedger.Parameters["@f_Remark"].Value = sRemark;
                cmdInsertLedger.Parameters["@f_DAmount"].Value = agzf;
                cmdInsertLedger.Parameters["@f_CAmount"].Value = 0;
                cmdInsertLedger.Parameters["@f_Type"].Value = agzz;
                cmdInsertLedger.Parameters["f_CurrencyRate"].Value = currentPurchase["f_CurrencyRate"];
                cmdInsertLedger.Parameters["f_Doc_id"].Value = currentPurchase["f_Doc_id"];
                cmdInsertLedger.Parameters["@f_TimeStamp"].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (saveSucceeded) cmdInsertLedger.ExecuteNonQuery();
                }
                catch (System.Exception what)
                {
                    RollbackWithMessage(what.Message);
                }
            }

            // agzb = total amount
            string tCr = "";
            // This read has no try around it, so an exception here propagates out of PostLedgerLines before
            // the credit line is posted.
            tCr = currentPurchase["f_Currency"].ToString();
            // The credit row is built even when agzb is zero. It puts the whole of agzb in the
            // credit column and zero in the debit column.
            cmdInsertLedger.Parameters["@pfm_Employee_id"].Value = FrmMain.psEmployee_id;
            cmdInsertLedger.Parameters["@f_Module"].Value = "PUR";
            cmdInsertLedger.Parameters["@f_Date"].Value = dt;
            // With no currency on the purchase the credit goes to cbZone. Otherwise the currency
            // code itself is the account id, and its name is looked up.
            if (string.IsNullOrEmpty(tCr))
            {
                cmdInsertLedger.Parameters["@f_AccountID"].Value = cbZone;
                cmdInsertLedger.Parameters["@f_AccountName"].Value = cbZoneName;
            }
            else
            {
                cmdInsertLedger.Parameters["@f_AccountID"].Value = tCr;
                cmdInsertLedger.Parameters["@f_AccountName"].Value = FrmMain.GetAccountName(tCr);
            }
            cmdInsertLedger.Parameters["@f_Remark"].Value = sRemark;
            cmdInsertLedger.Parameters["@f_DAmount"].Value = 0;
            cmdInsertLedger.Parameters["@f_CAmount"].Value = agzb;
            cmdInsertLedger.Parameters["@f_Type"].Value = agzz;
            cmdInsertLedger.Parameters["f_CurrencyRate"].Value = currentPurchase["f_CurrencyRate"];
            cmdInsertLedger.Parameters["f_Doc_id"].Value = currentPurchase["f_Doc_id"];
            cmdInsertLedger.Parameters["@f_TimeStamp"].Value = FrmMain.pdTimeStamp;

            try
            {
                if (saveSucceeded) cmdInsertLedger.ExecuteNonQuery();
            }
            catch (System.Exception what)
            {
                RollbackWithMessage(what.Message);
            }
        }

        /// <summary>
        /// Subtracts e from three balance columns of the tcoa row for account g: the period column
        /// named "M" followed by agza's text, M00E and M00B. For example, e = 200 with a period
        /// balance of 1000, M00E 500 and M00B 300 writes 800, 300 and 100.
        /// </summary>
        void DeductAccountBalance(double e, string g)
        {
            double s = 0;
            double dBegin = 0, dEnd = 0;
            int cashID = 0;
            string sPeriod;
            bool noData = true;

            sPeriod = "M" + agza.ToString();
            // Single quotes in g are doubled so the id stays inside the SQL string literal.
            cmdReadAccountBalance.CommandText = "select " + sPeriod + ", M00B, M00E, cashid from tcoa where f_Account_id = '"
                    + (g == null ? g : g.Replace("'", "''")) + "'";
            cmdReadAccountBalance.Transaction = FrmMain.pTransaction;
            // The read runs on the shared transaction so it sees rows written earlier in this
            // save. The reader is closed before the update command runs.
            dataReader = cmdReadAccountBalance.ExecuteReader();
            if (dataReader.Read())
            {
                // Each value is parsed on its own. A DBNull or text that will not parse leaves
                // that value at 0 instead of stopping the method.
                try { dBegin = double.Parse(dataReader["M00B"].ToString()); }
                catch { }
                try { dEnd = double.Parse(dataReader["M00E"].ToString()); }
                catch { }
                try { s = double.Parse(dataReader[sPeriod].ToString()); }
                catch { }
                try { cashID = int.Parse(dataReader["cashid"].ToString()); }
                catch { }
                noData = false;
            }
            dataReader.Close();

            // When no tcoa row matches g, nothing is written and no message is shown.
            if (!noData)
            {
                cmdUpdateAccountBalance.Transaction = FrmMain.pTransaction;
                // The update finds the row by the cashid read above, not by the account id used in
                // the select.
                cmdUpdateAccountBalance.CommandText = "Update tcoa set " + sPeriod + " = ?, M00E = ?, M00B = ? "
                                + " where cashid = ?;";
                cmdUpdateAccountBalance.Parameters["@pfm_Employee_id"].Value = FrmMain.psEmployee_id;
                cmdUpdateAccountBalance.Parameters["M"].Value = s - e;
                cmdUpdateAccountBalance.Parameters["M00E"].Value = dEnd - e;
                cmdUpdateAccountBalance.Parameters["M00B"].Value = dBegin - e;
                cmdUpdateAccountBalance.Parameters["@f_TimeStamp"].Value = FrmMain.pdTimeStamp;
                cmdUpdateAccountBalance.Parameters["cashid"].Value = cashID;
                try
                {
                    if (saveSucceeded) cmdUpdateAccountBalance.ExecuteNonQuery();
                }
                catch (System.Exception what)
                {
                    RollbackWithMessage(what.Message);
                }
            }
        }

        /// <summary>
        /// Looks up the selling rate for currency e on FrmMain.pdDate. Converting the date to a
        /// short date string and parsing it back drops the time of day. A zero rate is replaced by
        /// 1 so amounts multiplied by it are not wiped out. The warning is shown only when a
        /// currency code was given, and the result is stored in agzj and shown in ahdr.
        /// </summary>
        void GetExchangeRate(string e)
        {
            double dCurrency = FrmMain.GetSellingRate(e, System.DateTime.Parse(FrmMain.pdDate.ToShortDateString()));
            agzj = dCurrency;
            if (agzj == 0)
            {
                agzj = 1;
                if (!string.IsNullOrEmpty(e))
                {
                    agxx.SendMessageBox(LorveNiaEnum.ErrorMessage.No_Exchange_Rate);
                }
            }
            this.ahdr.Text = agzj.ToString();
            this.ahdr.Refresh();
        }

        /// <summary>
        /// When neither agya nor agxz is set and agyj has been raised by ahpi, a new record is
        /// started and agyi is set. When agyl is set, the chosen currency is written to f_Type of
        /// the current dvPurchase row and the exchange rate is refreshed for it.
        /// </summary>
        void ApplyCurrencyChoice(object e, EventArgs g)
        {
            bool isUpdated = !agya && !agxz;
            if (isUpdated & agyj)
            {
                NewRecord();

                agyi = true;
            }

            if (agyl)
            {
                string tPtr;
                tPtr = ahdq.SelectedValue.ToString();
                // Position -1 means no current row, and indexing dvPurchase with it would fail, so
                // nothing is written then.
                if (!string.IsNullOrEmpty(tPtr) && this.BindingContext[dvPurchase].Position != -1)
                {
                    this.dvPurchase[this.BindingContext[this.dvPurchase].Position]["f_Type"] = tPtr;
                    this.GetExchangeRate(tPtr);
                }
            }
        }

        /// <summary>
        /// Raises agyj, which ApplyCurrencyChoice reads before it starts a new record.
        /// </summary>
        void ahpi(object e, EventArgs g)
        {
            agyj = true;
        }

        /// <summary>
        /// Mouse and key events both raise the same agyk flag.
        /// </summary>
        void ahpj(object e, System.Windows.Forms.MouseEventArgs g)
        {
            agyk = true;
        }

        void ahpk(object e, System.Windows.Forms.KeyEventArgs g)
        {
            agyk = true;
        }

        /// <summary>
        /// Rewrites six amount text boxes in the FrmMain.pSales number format. Text that does not
        /// parse, including an empty box, becomes 0 in that format, so each box always ends up
        /// holding a formatted number.
        /// </summary>
        void FormatAmountBoxes()
        {
            double dValue = 0;

            try
            {
                dValue = double.Parse(this.ahby.Text);
            }
            catch
            {
                dValue = 0;
            }
            this.ahby.Text = dValue.ToString(FrmMain.pSales);

            try
            {
                dValue = double.Parse(this.ahcb.Text);
            }
            catch
            {
                dValue = 0;
            }
            this.ahcb.Text = dValue.ToString(FrmMain.pSales);

            try
            {
                dValue = double.Parse(this.ahcd.Text);
            }
            catch
            {
                dValue = 0;
            }
            this.ahcd.Text = dValue.ToString(FrmMain.pSales);

            try
            {
                dValue = double.Parse(this.ahce.Text);
            }
            catch
            {
                dValue = 0;
            }
            this.ahce.Text = dValue.ToString(FrmMain.pSales);

            try
            {
                dValue = double.Parse(this.ahco.Text);
            }
            catch
            {
                dValue = 0;
            }
            this.ahco.Text = dValue.ToString(FrmMain.pSales);

            try
            {
                dValue = double.Parse(this.ahcp.Text);
            }
            catch
            {
                dValue = 0;
            }
            this.ahcp.Text = dValue.ToString(FrmMain.pSales);
        }

        /// <summary>
        /// Checks every purchase detail row. A row's account id must exist in dvInventory, and GS
        /// and NS rows must have a nonzero f_Discount. Rows with an empty account id are removed
        /// instead. A message is shown for each failure, and the result is false if any row failed.
        /// </summary>
        bool CheckDetailAccounts()
        {
            bool isValid = true;
            string s = "";

            // Clear Inventory RowFilter
            dvInventory.RowFilter = "";
            // The loop runs backwards because rows are removed inside it. Removing row i moves
            // only the rows after it, and those have already been checked.
            for (int i = this.dvPurchaseDetail.Count - 1; i >= 0; i--)
            {
                try
                {
                    s = dvPurchaseDetail[i].Row["f_Account_id"].ToString().Trim();
                }
                catch
                {
                }

                // Check Inventory Exists
                if (!string.IsNullOrEmpty(s))
                {
                    int r = this.dvInventory.Find(s);
                    // Find returns -1 when no inventory row has this key, and that counts as an
                    // unknown account.
                    if (r == -1)
                    {
                        System.Windows.Forms.MessageBox.Show(FrmMain.GetWord("AccountNotFound") + " : " + s + "'",
						FrmMain.psTitle,
						System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Exclamation,
						System.Windows.Forms.MessageBoxDefaultButton.Button1);
                        isValid = false;
                    }

                    if (dvPurchaseDetail[i].Row["f_Module"].ToString().Trim() == "GS"
                        || dvPurchaseDetail[i].Row["f_Module"].ToString().Trim() == "NS")
                    {
                        double dAmount;
                        try
                        {
                            dAmount = (double)dvPurchaseDetail[i].Row["f_Discount"];
                        }
                        catch
                        {
                            dAmount = 0;
                        }
                        // A DBNull or non-double discount is read as 0, so it fails this check
                        // like an explicit zero.
                        if (dAmount == 0)
                        {
                            System.Windows.Forms.MessageBox.Show(FrmMain.GetWord("DiscountNotZero") + " : " + s + "'",
                        FrmMain.psTitle,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Exclamation,
                        System.Windows.Forms.MessageBoxDefaultButton.Button1);
                            isValid = false;
                        }
                    }
                }
                else
                {
                    // Mean No.:0 and Description Rows
                    this.BindingContext[this.dvPurchaseDetail].RemoveAt(i);
                }
            }
            return isValid;
        }

        /// <summary>
        /// Swaps which of ahdu and ahdw is visible, so exactly one of the two shows after each
        /// call.
        /// </summary>
        void ToggleVendorInfo(object e, System.EventArgs g)
        {
            if (this.ahdu.Visible)
            {
                this.ahdu.Visible = false;
                this.ahdw.Visible = true;
            }
            else
            {
                this.ahdu.Visible = true;
                this.ahdw.Visible = false;
            }
        }

        void PaintTabPage(object e, PaintEventArgs g)
        {
            this.agxx.PaintTab(e, g);
        }

        void RollbackWithMessage(string e)
        {
            // Clearing saveSucceeded makes every later "if (saveSucceeded)" in this save skip its ExecuteNonQuery.
            // After the first failure nothing more is written, and the rollback below stands.
            this.saveSucceeded = false;

            // Any exception from Rollback is swallowed so the original error message is still
            // shown.
            try
            {
                FrmMain.pTransaction.Rollback();
            }
            catch
            {
            }

            System.Windows.Forms.MessageBox.Show(e, FrmMain.psTitle,
            System.Windows.Forms.MessageBoxButtons.OK,
            System.Windows.Forms.MessageBoxIcon.Exclamation,
            System.Windows.Forms.MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Reloads the InventoryCS table with the rows whose f_Doc_ref is e. The grid ahjx is
        /// unbound during the load and bound to aheh again afterwards. ConnectionStd is opened if
        /// it is closed and is closed at the end either way. A failed load is swallowed and leaves
        /// the table empty or partly filled.
        /// </summary>
        void LoadInventoryCs(string e)
        {
            ahjx.DataSource = null;

            // Clear Before Load
            try
            {
                if (this.dsInventoryData.InventoryCS.Rows.Count > 0)
                {
                    this.dsInventoryData.InventoryCS.Clear();
                }
            }
            catch
            {
            }
            agxa.Parameters["f_Doc_ref"].Value = e;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            try
            {
                this.dsInventoryData.InventoryCS.Load(agxa.ExecuteReader());
            }
            catch
            {
            }

            FrmMain.ConnectionStd.Close();
            ahjx.DataSource = aheh;
            // Loaded rows are marked Unchanged. SaveCsRows relies on this to rewrite them through cmdUpdateCsRow
            // instead of inserting them again.
            dsInventoryData.InventoryCS.AcceptChanges();
        }

        /// <summary>
        /// Opens the serial-row panel for the current purchase detail row. Column defaults are set
        /// so that each new serial row carries that row's account id, price and the purchase
        /// number. aheh is then filtered to the item, and one blank row is added when the item has
        /// none yet.
        /// </summary>
        void ShowCsPanel()
        {
            // deleteChoice 3 and the LE toolbar text mark that the panel is now active.
            deleteChoice = 3;
            ChangeRefreshText(LorveNiaEnum.RefreshToolbarText.LE);
            panelCS.BringToFront();

            agzn = dvPurchaseDetail[this.BindingContext[this.dvPurchaseDetail].Position]["f_Account_id"].ToString().Trim();

            aheh.Table.Columns["f_Supplier_id"].DefaultValue = "';CAS';";
            aheh.Table.Columns["f_DefaultCost"].DefaultValue = 0;
            aheh.Table.Columns["f_Account_id"].DefaultValue = agzn;
            aheh.Table.Columns["f_Price"].DefaultValue =
                this.dvPurchaseDetail[this.BindingContext[this.dvPurchaseDetail].Position]["f_Price"].ToString().Trim();
            aheh.Table.Columns["f_Doc_ref"].DefaultValue = this.cboPurchaseNo.Text;

            // Quotes in the item id are doubled so the RowFilter expression stays valid.
            aheh.RowFilter = "f_ItemNumber = '" + agzn.Replace("'", "''") + "'";

            if (aheh.Count == 0)
            {
                this.BindingContext[this.aheh].AddNew();
                this.BindingContext[this.aheh].EndCurrentEdit();
            }
        }

        /// <summary>
        /// Commits the grid edit and, if CheckCsRows passes, totals f_DefaultCost over the rows
        /// aheh currently shows. A nonzero total is copied to the current detail row. Its local
        /// amount is that total times the row's f_ExchangeRate, rounded to FrmMain.piDecimal
        /// places. For example, serial costs 1, 1 and 2 give 4, and a rate of 1.5 gives 6.
        /// RemoveBlankSerial runs whether or not the total is zero.
        /// </summary>
        void CloseCsPanel(object e, System.EventArgs g)
        {
            this.gvCS.CloseEditor();
            bool isU = this.gvCS.UpdateCurrentRow();
            bool isCan = this.CheckCsRows();
            if (isCan)
            {
                double dSum = 0;
                double dI = 0;
                double dUM = 0;
                for (int i = 0; i < aheh.Count; i++)
                {
                    try
                    {
                        dI = (double)aheh[i]["f_DefaultCost"];
                    }
                    catch
                    {
                        dI = 0;
                    }
                    dSum += dI;
                }
                if (dSum != 0)
                {
                    int ptr = this.BindingContext[dvPurchaseDetail].Position;
                    try
                    {
                        // If f_ExchangeRate cannot be read as a double, dUM stays 0 and
                        // f_LocalAmount becomes 0.
                        dUM = (double)dvPurchaseDetail[ptr]["f_ExchangeRate"];
                    }
                    catch
                    {
                    }
                    dvPurchaseDetail[ptr]["f_DefaultCost"] = dSum;
                    dvPurchaseDetail[ptr]["f_LocalAmount"] =
                       System.Math.Round(dSum * dUM, FrmMain.piDecimal, FrmMain.pMRound);

                    dvPurchaseDetail[ptr].EndEdit();
                    this.SubTotal();
                }
                this.RemoveBlankSerial();
            }
        }

        /// <summary>
        /// Removes serial rows whose f_DefaultCost is zero or unreadable. It then sorts the rest by
        /// supplier and serial so that duplicates sit next to each other. Each adjacent pair with
        /// the same supplier and serial is reported, and the result is false if any pair was found.
        /// </summary>
        bool CheckCsRows()
        {
            bool isValid = true;
            string s = "";
            string r = "";

            // Delete ZERO Record
            double dSum = 0;
            for (int i = 0; i < aheh.Count; i++)
            {
                try
                {
                    dSum = (double)aheh[i]["f_DefaultCost"];
                }
                catch
                {
                    dSum = 0;
                }
                if (dSum == 0)
                {
                    // After a removal, i is set to -1 so the loop starts again at 0 over the
                    // shifted rows. For example, costs [0, 5, 0] lose index 0, giving [5, 0]; the
                    // scan restarts and removes index 1, leaving [5].
                    this.BindingContext[this.aheh].RemoveAt(i);
                    i = -1;
                }
            }
            if (aheh.Count > 0)
            {
                aheh.Sort = "f_Supplier_id, f_Serial";
                for (int i = 0; i < aheh.Count; i++)
                {
                    // s and r hold the last distinct pair. They are left unchanged on a match, so
                    // three equal rows give two messages.
                    if (s == aheh[i]["f_Supplier_id"].ToString().Trim()
                        & r == aheh[i]["f_Serial"].ToString().Trim())
                    {

                        System.Windows.Forms.MessageBox.Show(FrmMain.GetWord("NotAllowedMultipleItem") + "!" + "\n" + "\n"
                                    + "f_ItemNumber" + "=-" + s + "f_Doc_ref" + "=-" + r,
                                    FrmMain.psTitle,
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Error,
                                    System.Windows.Forms.MessageBoxDefaultButton.Button1);

                        isValid = false;

                    }
                    else
                    {
                        s = aheh[i]["f_Supplier_id"].ToString().Trim();
                        r = aheh[i]["f_Serial"].ToString().Trim();
                    }
                }

                // The sort is cleared so the panel goes back to its unsorted order.
                aheh.Sort = "";
            }

            return isValid;
        }

        /// <summary>
        /// PO and NS rows must carry an order number. DBNull gives an empty string and fails like a
        /// blank value. Every failing row is reported.
        /// </summary>
        bool CheckOrderNumbers()
        {
            bool isValid = true;

            for (int i = 0; i < dvPurchaseDetail.Count; i++)
            {
                string sM = dvPurchaseDetail[i]["f_Module"].ToString();
                bool isPO = sM == "PO";
                bool isNS = sM == "NS";
                if (isPO || isNS)
                {
                    if (string.IsNullOrEmpty(dvPurchaseDetail[i]["f_ORDERNO"].ToString()))
                    {
                        isValid = false;

                        System.Windows.Forms.MessageBox.Show(FrmMain.GetWord("OrderNoNotNull")
                            + "\n" + "\n" + "ItemNumber" + "= " + dvPurchaseDetail[i]["f_Account_id"].ToString() + " !",
                            FrmMain.psTitle,
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Exclamation,
                            System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    }
                }
            }

            return isValid;
        }

        /// <summary>
        /// For each PO or NS row, agwp is run with the row's account id and order number, and the
        /// scalar it returns is the limit. A row whose f_DefaultCost is above that limit fails.
        /// Because a failed query leaves the limit at 0, any positive cost fails then.
        /// ConnectionStd is opened if needed and closed at the end.
        /// </summary>
        bool CheckOrderQuantities()
        {
            bool isUpdated = true;

            double dQty = 0;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            for (int i = 0; i < dvPurchaseDetail.Count; i++)
            {
                string sM = dvPurchaseDetail[i]["f_Module"].ToString();
                bool isPOorNS = sM == "PO" || sM == "NS";
                if (isPOorNS)
                {
                    agwp.Parameters["f_Account_id"].Value = dvPurchaseDetail[i]["f_Account_id"];
                    agwp.Parameters["f_ORDERNO"].Value = dvPurchaseDetail[i]["f_ORDERNO"];
                    try
                    {
                        // A failed or null scalar is swallowed and leaves dQty at 0.
                        dQty = 0;
                        double.TryParse(agwp.ExecuteScalar().ToString(), out dQty);
                    }
                    catch
                    {
                    }
                    double dCost;
                    try
                    {
                        dCost = (double)dvPurchaseDetail[i]["f_DefaultCost"];
                    }
                    catch
                    {
                        dCost = 0;
                    }
                    if (dCost > dQty)
                    {
                        isUpdated = false;
                        System.Windows.Forms.MessageBox.Show(FrmMain.GetWord("QtyMoreThanOrder")
                            + "\n" + "\n" + "ItemNumber" + "= " + dvPurchaseDetail[i]["f_Account_id"].ToString() + " !",
                            FrmMain.psTitle,
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Exclamation,
                            System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    }
                }
            }
            FrmMain.ConnectionStd.Close();

            return isUpdated;
        }

        /// <summary>
        /// For each JP row with a positive f_DefaultCost, the serial rows for that item must add up
        /// to the same cost. For example, a cost of 5 against serial rows of 2 and 2 fails, since 4
        /// is not 5. Serial rows whose account id is not found in the sorted InventoryCS view are
        /// then deleted. Mismatches are reported and make the result false.
        /// </summary>
        bool DeleteJpRows()
        {
            bool isValid = true;

            double d, d1, d2;
            for (int i = 0; i < dvPurchaseDetail.Count; i++)
            {
                bool isJP = dvPurchaseDetail[i]["f_Module"].ToString() == "JP";
                if (isJP)
                {
                    try
                    {
                        d = (double)dvPurchaseDetail[i]["f_DefaultCost"];
                    }
                    catch
                    {
                        d = 0;
                    }
                    d1 = 0;
                    if (d > 0)
                    {
                        string sItem = dvPurchaseDetail[i]["f_Account_id"].ToString();
                        // This filter stays on aheh after the loop, so the deletion pass below
                        // sees only the last JP item's rows.
                        aheh.RowFilter = "f_ItemNumber = '" + sItem.Replace("'", "''") + "'";
                        for (int j = 0; j < aheh.Count; j++)
                        {
                            try
                            {
                                d2 = (double)aheh[j]["f_DefaultCost"];
                            }
                            catch
                            {
                                d2 = 0;
                            }
                            d1 = d1 + d2;
                        }

                        if (d != d1)
                        {
                            isValid = false;

                            System.Windows.Forms.MessageBox.Show(FrmMain.GetWord("SerialNobalanceWithQty")
                                + "\n" + "\n" + "ItemNumber" + "= " + sItem + " !",
                                FrmMain.psTitle,
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Exclamation,
                                System.Windows.Forms.MessageBoxDefaultButton.Button1);
                        }
                    }
                }
            }

            dsInventoryData.Tables["InventoryCS"].DefaultView.Sort = "f_Account_id";
            for (int i = 0; i < aheh.Count; i++)
            {
                // DefaultView.Find needs the Sort set just above. A return of -1 means the serial
                // row has no match in that view.
                int item = dsInventoryData.Tables["InventoryCS"].DefaultView.Find(aheh[i]["f_Account_id"]);
                if (item == -1)
                {
                    aheh.Delete(i);
                    // The scan restarts at 0 after each deletion, because deleting changes which
                    // rows the view lists.
                    i = -1;
                }
            }

            dsInventoryData.Tables["InventoryCS"].DefaultView.Sort = "";
            return isValid;
        }

        void SaveCsRows()
        {

            // The ahdn checkbox value is sent with every inserted and rewritten serial row.
            bool isDeleted = ahdn.Checked;
            int cRow;

            // Clears the item filter left by ShowCsPanel or DeleteJpRows, so every item's serial rows are saved
            // and not just the last filtered one.
            aheh.RowFilter = "";
            // Rows are written by state. Deleted rows are removed by cashid, added rows go through
            // cmdInsertCsRow, and modified and unchanged rows are both rewritten through cmdUpdateCsRow.
            aheh.RowStateFilter = DataViewRowState.Deleted;
            // The binding count follows the RowStateFilter just set, so cRow counts only the rows
            // in that state.
            cRow = this.BindingContext[this.aheh].Count;
            if (cRow > 0)
            {
                // The transaction is attached only when there is something to write in this state.
                agwx.Transaction = FrmMain.pTransaction;
            }

            for (int i = 0; i < cRow; i++)
            {
                // A deleted row still gives its original values through the view, so its cashid
                // can be read for the delete.
                agwx.Parameters["cashid"].Value = aheh[i]["cashid"];
                try
                {
                    if (saveSucceeded) agwx.ExecuteNonQuery();
                }
                catch (System.Exception what)
                {
                    RollbackWithMessage(what.Message);
                }
            }

            aheh.RowStateFilter = DataViewRowState.Added;
            cRow = this.BindingContext[this.aheh].Count;
            if (cRow > 0)
            {
                cmdInsertCsRow.Transaction = FrmMain.pTransaction;
            }

            for (int i = 0; i < cRow; i++)
            {
                cmdInsertCsRow.Parameters["@pfm_Employee_id"].Value = FrmMain.psEmployee_id;
                cmdInsertCsRow.Parameters["f_Account_id"].Value = aheh[i]["f_Account_id"];
                cmdInsertCsRow.Parameters["f_Supplier_id"].Value = aheh[i]["f_Supplier_id"];
                cmdInsertCsRow.Parameters["f_Serial"].Value = aheh[i]["f_Serial"];
                cmdInsertCsRow.Parameters["f_Price"].Value = aheh[i]["f_Price"];
                cmdInsertCsRow.Parameters["f_Doc_ref"].Value = aheh[i]["f_Doc_ref"];
                cmdInsertCsRow.Parameters["@f_TransactionDate"].Value = isDeleted;
                cmdInsertCsRow.Parameters["f_DefaultCost"].Value = aheh[i]["f_DefaultCost"];
                cmdInsertCsRow.Parameters["@f_TimeStamp"].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (saveSucceeded) cmdInsertCsRow.ExecuteNonQuery();
                }
                catch (System.Exception what)
                {
                    RollbackWithMessage(what.Message);
                }
            }

            // Modified rows are identified by cashid, so the update rewrites the existing database
            // row.
            aheh.RowStateFilter = DataViewRowState.ModifiedCurrent;
            cRow = this.BindingContext[this.aheh].Count;
            if (cRow > 0)
            {
                cmdUpdateCsRow.Transaction = FrmMain.pTransaction;
            }

            for (int i = 0; i < cRow; i++)
            {
                cmdUpdateCsRow.Parameters["@pfm_Employee_id"].Value = FrmMain.psEmployee_id;
                cmdUpdateCsRow.Parameters["f_Account_id"].Value = aheh[i]["f_Account_id"];
                cmdUpdateCsRow.Parameters["f_Supplier_id"].Value = aheh[i]["f_Supplier_id"];
                cmdUpdateCsRow.Parameters["f_Serial"].Value = aheh[i]["f_Serial"];
                cmdUpdateCsRow.Parameters["f_Price"].Value = aheh[i]["f_Price"];
                cmdUpdateCsRow.Parameters["f_Doc_ref"].Value = aheh[i]["f_Doc_ref"];
                cmdUpdateCsRow.Parameters["@f_TransactionDate"].Value = isDeleted;
                cmdUpdateCsRow.Parameters["f_DefaultCost"].Value = aheh[i]["f_DefaultCost"];
                cmdUpdateCsRow.Parameters["@f_TimeStamp"].Value = FrmMain.pdTimeStamp;
                cmdUpdateCsRow.Parameters["cashid"].Value = aheh[i]["cashid"];
                try
                {
                    if (saveSucceeded) cmdUpdateCsRow.ExecuteNonQuery();
                }
                catch (System.Exception what)
                {
                    RollbackWithMessage(what.Message);
                }
            }

            // Unchanged rows are sent through the same update, so every loaded serial row is
            // written again with the current ahdn value and timestamp.
            aheh.RowStateFilter = DataViewRowState.Unchanged;
            cRow = this.BindingContext[this.aheh].Count;
            if (cRow > 0)
            {
                cmdUpdateCsRow.Transaction = FrmMain.pTransaction;
            }

            for (int i = 0; i < cRow; i++)
            {
                cmdUpdateCsRow.Parameters["@pfm_Employee_id"].Value = FrmMain.psEmployee_id;
                cmdUpdateCsRow.Parameters["f_Account_id"].Value = aheh[i]["f_Account_id"];
                cmdUpdateCsRow.Parameters["f_Supplier_id"].Value = aheh[i]["f_Supplier_id"];
                cmdUpdateCsRow.Parameters["f_Serial"].Value = aheh[i]["f_Serial"];
                cmdUpdateCsRow.Parameters["f_Price"].Value = aheh[i]["f_Price"];
                cmdUpdateCsRow.Parameters["f_Doc_ref"].Value = aheh[i]["f_Doc_ref"];
                cmdUpdateCsRow.Parameters["@f_TransactionDate"].Value = isDeleted;
                cmdUpdateCsRow.Parameters["f_DefaultCost"].Value = aheh[i]["f_DefaultCost"];
                cmdUpdateCsRow.Parameters["@f_TimeStamp"].Value = FrmMain.pdTimeStamp;
                cmdUpdateCsRow.Parameters["cashid"].Value = aheh[i]["cashid"];
                try
                {
                    if (saveSucceeded) cmdUpdateCsRow.ExecuteNonQuery();
                }
                catch (System.Exception what)
                {
                    RollbackWithMessage(what.Message);
                }
            }
            // CurrentRows restores the view to added, modified and unchanged rows, which is what
            // the grid normally shows.
            aheh.RowStateFilter = DataViewRowState.CurrentRows;
        }

    }

}
