/*
 * Loads and refreshes the data behind the bank payment and receipt form. SetData and LoadBatch
 * refill the main detail view asrf from database readers, turning each row's amounts into a local
 * amount and a rate, and both then call BindDetail to refill the two secondary views asyi and
 * asrh, each filtered by a GL account code. RefreshGLMast and RefreshPO reload report tables for a
 * date range picked on the form, the tab handlers set the toolbar and load lists for the chosen
 * tab, and RefreshStatusBarText shows the record count of the list tied to that tab. Each loader
 * opens the shared FrmMain.ConnectionStd when it is closed and closes it at the end, so a loader
 * called afterwards has to reopen it. In SetData, BindDetail and RefreshPO, asui == 1 picks the
 * payment side (purchase data, payment wording) and any other value picks the receipt side (sales
 * data).
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmBankPayRec : MDIForm
    {
        /// <summary>
        /// Rebuilds the asrf detail rows for the header row currently selected in asxc.
        /// Brought-forward rows come from aspt and on-cash rows from aspr, and the two secondary
        /// grids are refilled through BindDetail. The existing rows are removed first, and the
        /// header's currency rate is refreshed before any rows are added.
        /// </summary>
        private void SetData()
        {
            // Clears the row filter on asrf so that the removal and AddNew steps below work on
            // every row, not just the rows the filter shows.
            DataView dvFilter = this.asrf;
            string pszLastFilter = "";
            dvFilter.RowFilter = pszLastFilter;
            try
            {
                asre.TaxData.Clear();
            }
            catch
            {
            }
            double dAmount = 0, dAmount2 = 0, dAmount3 = 0, dAmountInForeign = 0;
            // A position of -1 means asxc has no current row. In that case the header-dependent
            // block is skipped, but the readers further down still run with whatever parameter
            // values they already hold.
            int iPosition = this.BindingContext[this.asxc].Position;
            string psGLCodeLocal = "";
            string psDesc;
            // This wording becomes the prefix of each on-cash row's Description.
            if (asui == 1)
                psDesc = FrmMain.GetWord("Payment");
            else
                psDesc = FrmMain.GetWord("Receive");

            bool bDateNull;
            System.DateTime dtmNow = System.DateTime.Today;

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            int iRowpos;
            if (iPosition != -1)
            {
                if (asrf.Count > 0)
                {
                    // In add mode, the whole BankDetail table is cleared. In edit mode, rows are
                    // removed one at a time through the binding, from last to first, so that the
                    // remaining indexes stay valid.
                    if (bIsAdding)
                    {
                        asxr.BankDetail.Clear();
                    }
                    else if (bIsEditing)
                    {
                        for (int iCount = this.asrf.Count - 1; iCount >= 0; iCount--)
                            this.BindingContext[this.asrf].RemoveAt(iCount);
                    }
                }
                // If GLCode or Description cannot be read, the error is ignored and psGLCodeLocal
                // stays empty. That empty value is then passed to every command below.
                try
                {
                    psGLCodeLocal = this.asxc[iPosition]["GLCode"].ToString().Trim();
                    assx = this.asxc[iPosition]["Description"].ToString().Trim();
                }
                catch
                {
                }
                string pszCurCode = "";
                try
                {
                    pszCurCode = this.asxc[iPosition]["CurCode"].ToString().Trim();
                }
                catch
                {
                }

                // An empty currency code means the voucher is in local currency, so the rate is
                // fixed at 1 and the currency fields are reset.
                if (String.IsNullOrEmpty(pszCurCode))
                {
                    this.astu = 1.0;
                    this.aswj.Text = "";
                    this.aswj.Refresh();
                    this.asxm.SelectedIndex = 0;
                }
                else
                {
                    // astq picks the buying rate; otherwise the selling rate is used. Both are
                    // read for FrmMain.pdDate with its time of day dropped. A returned rate of 0
                    // falls back to 1.0.
                    if (astq)
                        this.astu = FrmMain.GetBuyingRate(pszCurCode, DateTime.Parse(FrmMain.pdDate.ToShortDateString()));
                    else
                        this.astu = FrmMain.GetSellingRate(pszCurCode, DateTime.Parse(FrmMain.pdDate.ToShortDateString()));
                    if (astu == 0)
                        this.astu = 1.0;
                    // The GL code, rate and currency are written into the current asrg row, if
                    // there is one, and EndEdit commits them.
                    if (this.BindingContext[this.asrg].Position != -1)
                    {
                        this.asrg[this.BindingContext[this.asrg].Position]["GLCode"] = psGLCodeLocal;
                        this.asrg[this.BindingContext[this.asrg].Position]["CurRate"] = astu;
                        this.asrg[this.BindingContext[this.asrg].Position]["CurCode"] = pszCurCode;
                        this.asrg[this.BindingContext[this.asrg].Position].EndEdit();
                    }
                }

                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                    FrmMain.ConnectionStd.Open();

                this.atha.EditValue = this.asxc[iPosition]["BankCode"].ToString().Trim();
                // FindStringExact returns -1 when the tax code is not in the list, and that clears
                // the combo's selection.
                this.asyu.SelectedIndex = this.asyu.FindStringExact(this.asxc[iPosition]["TaxCode"].ToString().Trim());

                // aspr is set here for the on-cash rows with CourseOfSales false. BindDetail later
                // reuses the same command with CourseOfSales true.
                aspr.Parameters["GLCode"].Value = psGLCodeLocal;
                aspr.Parameters["CourseOfSales"].Value = false;

                aspt.Parameters["GLCode"].Value = psGLCodeLocal;

                asps.Parameters["GLCode"].Value = psGLCodeLocal;
                // The purchase or sales list loaded below only covers documents since a back date
                // 60 days before today.
                asps.Parameters["BackDate"].Value = System.DateTime.Today.AddDays(-60);

                // On the payment side, the caption says payment voucher and the Purchase table is
                // reloaded. On the receipt side, the caption says receipt voucher and Sales is
                // reloaded. Any failure in Clear or Load is ignored.
                if (asui == 1)
                {
                    this.atgq.Text = FrmMain.GetWord("PaymentVoucher") + " " + aswm.Text + " " + assx;
                    try
                    {
                        asxy.Purchase.Clear();
                    }
                    catch
                    {
                    }
                    try
                    {
                        asxy.Purchase.Load((IDataReader)asps.ExecuteReader());
                    }
                    catch
                    {
                    }
                }
                else
                {
                    this.atgq.Text = FrmMain.GetWord("ReceiptVoucher") + " " + aswm.Text + " " + assx;
                    try
                    {
                        asxy.Sales.Clear();
                    }
                    catch
                    {
                    }
                    try
                    {
                        asxy.Sales.Load((IDataReader)asps.ExecuteReader());
                    }
                    catch
                    {
                    }
                }
            }
            // Reads the brought-forward rows for the GL code. In add mode, AcceptChanges runs
            // first so that the earlier Clear is committed before new rows are added.
            asrd = aspt.ExecuteReader();
            if (bIsAdding)
                asrf.Table.AcceptChanges();
            asrf.AllowNew = true;
            // iRowpos stays -1 unless at least one row is added by either reader loop, and the sum
            // update further down depends on that.
            iRowpos = -1;
            while (asrd.Read())
            {
                this.BindingContext[this.asrf].AddNew();
                iRowpos = this.BindingContext[this.asrf].Position;
                // Brought-forward rows get Number "SYSTEM" and Batch_Number "BroughtForward".
                // Their Receive_Amount and Foreign_Amount are zeroed so that nothing counts as
                // applied yet.
                asrf[iRowpos]["Number"] = "SYSTEM";
                asrf[iRowpos]["Description"] = asrd["Description"];
                try
                {
                    // Each amount that fails to parse, including a DBNull that gives an empty
                    // string, is treated as 0.
                    dAmount = double.Parse(asrd["Transaction_Amount"].ToString());
                }
                catch
                {
                    dAmount = 0;
                }
                try
                {
                    dAmountInForeign = double.Parse(asrd["Foreign_Amount"].ToString());
                }
                catch
                {
                    dAmountInForeign = 0;
                }
                try
                {
                    dAmount2 = double.Parse(asrd["Closing_Balance"].ToString());
                }
                catch
                {
                    dAmount2 = 0;
                }
                // The outstanding local amount is the transaction amount minus the closing
                // balance. For example, 1000 minus 400 gives 600. The rate is the foreign amount
                // divided by the transaction amount, rounded to FrmMain.piDecimalCur places using
                // FrmMain.pMRound.
                asrf[iRowpos]["LocalAmt"] = dAmount - dAmount2;
                asrf[iRowpos]["CurRate"] = System.Math.Round(dAmountInForeign / dAmount, FrmMain.piDecimalCur, FrmMain.pMRound);
                asrf[iRowpos]["Transaction_Number"] = asrd["Transaction_No"];
                asrf[iRowpos]["FCAmount"] = dAmountInForeign;
                asrf[iRowpos]["Batch_Number"] = "BroughtForward";
                asrf[iRowpos]["Receive_Amount"] = 0;
                asrf[iRowpos]["Foreign_Amount"] = 0;
                asrf[iRowpos].EndEdit();
            }
            asrd.Close();

            // Reads the on-cash rows for the GL code from aspr, which still has CourseOfSales set
            // to false.
            asrd = aspr.ExecuteReader();
            while (asrd.Read())
            {
                this.BindingContext[this.asrf].AddNew();
                iRowpos = this.BindingContext[this.asrf].Position;
                bDateNull = false;
                asrf[iRowpos]["Number"] = asrd["Number1"];
                asrf[iRowpos]["AccCode"] = asrd["Transaction_Code"];
                asrf[iRowpos]["Remarks"] = asrd["Remarks"];
                asrf[iRowpos]["FCAmount"] = asrd["Foreign_Amount"];
                try
                {
                    // If the date cannot be cast, bDateNull marks the row so that its Description
                    // is just the prefix. dtmNow keeps the date from the previous row, or today
                    // for the first row.
                    dtmNow = (System.DateTime)asrd["Transaction_Date"];
                }
                catch
                {
                    bDateNull = true;
                }
                if (bDateNull)
                    asrf[iRowpos]["Description"] = psDesc;
                else
                    asrf[iRowpos]["Description"] = psDesc + " " + asrd["Batch_Number"].ToString().Trim() + " " + dtmNow.ToShortDateString();
                try
                {
                    dAmount = double.Parse(asrd["Transaction_Amount"].ToString());
                }
                catch
                {
                    dAmount = 0;
                }
                try
                {
                    dAmountInForeign = double.Parse(asrd["Foreign_Amount"].ToString());
                }
                catch
                {
                    dAmountInForeign = 0;
                }
                try
                {
                    dAmount3 = double.Parse(asrd["Receive_Amount"].ToString());
                }
                catch
                {
                    dAmount3 = 0;
                }
                try
                {
                    dAmount2 = double.Parse(asrd["Closing_Balance"].ToString());
                }
                catch
                {
                    dAmount2 = 0;
                }
                // The round trip through a short date string drops the time of day. It runs even
                // when bDateNull is set, so the carried-over dtmNow is what gets stored.
                asrf[iRowpos]["Transaction_Date"] = System.DateTime.Parse(dtmNow.ToShortDateString());
                // When the foreign amount equals Receive_Amount, the local amount and rate come
                // from the transaction amount. For example, transaction 1000, foreign 500, receive
                // 500 and closing 200 give LocalAmt 800 and rate 0.5. Otherwise the foreign amount
                // is used with rate 1. For example, foreign 500, receive 300 and closing 100 give
                // LocalAmt 400.
                if (dAmountInForeign == dAmount3)
                {
                    asrf[iRowpos]["LocalAmt"] = dAmount - dAmount2;
                    asrf[iRowpos]["CurRate"] = System.Math.Round(dAmount3 / dAmount, FrmMain.piDecimalCur, FrmMain.pMRound);
                }
                else
                {
                    asrf[iRowpos]["LocalAmt"] = dAmountInForeign - dAmount2;
                    asrf[iRowpos]["CurRate"] = 1;
                }
                asrf[iRowpos]["AppType"] = asrd["AppType"];
                asrf[iRowpos]["Transaction_Number"] = asrd["Transaction_No"];
                asrf[iRowpos]["Reference"] = asrd["Reference"];
                asrf[iRowpos]["Batch_Number"] = "On-Cash";
                asrf[iRowpos]["Receive_Amount"] = 0;
                asrf[iRowpos]["Foreign_Amount"] = 0;
                asrf[iRowpos].EndEdit();
            }
            asrd.Close();

            // The shared connection is closed here, so BindDetail has to open it again.
            FrmMain.ConnectionStd.Close();

            // Sums are updated only when neither bIsAdding nor bIsEditing is set and at least one row was
            // added.
            if (!bIsAdding && !bIsEditing && iRowpos != -1)
            {
                UpdateDatagridSum();
                astp = true;
            }
            // AllowNew is switched off again so that the grid cannot add rows on its own. The
            // three total boxes are reset to 0.00, and assr is cleared because this load did not
            // come from a batch.
            asrf.AllowNew = false;
            dAmount = 0;
            asws.Text = dAmount.ToString("#,##0.00");
            asxo.Text = dAmount.ToString("#,##0.00");
            asxt.Text = dAmount.ToString("#,##0.00");
            assr = "";

            // BindDetail fills the two secondary views for the same GL code that was used above.
            BindDetail(psGLCodeLocal);

            if (asrf.Count > 0)
            {
                this.BindingContext[this.asrf].Position = 0;
            }
        }
        /// <summary>
        /// Refills the secondary views for the given GL code. asyi holds cash rows from aspr with
        /// CourseOfSales set to true, and asrh holds rows from asqh for the set asrv. Each new row
        /// is tagged with GLAcCode asru or asrt, and each view is then filtered to its own tag. It
        /// does nothing when asxc has no current row.
        /// </summary>
        private void BindDetail(string pszGLCode)
        {
            double dAmount = 0, dAmount2 = 0, dAmount3 = 0;
            int iRowPosition = 0;

            if (this.BindingContext[this.asxc].Position == -1)
            {
                return;
            }

            // The filters are cleared so that removal and AddNew reach every row. They are
            // restored to the GLAcCode filters near the end.
            this.asrh.RowFilter = "";
            this.asyi.RowFilter = "";

            this.asrh.AllowNew = true;
            this.asyi.AllowNew = true;
            string psDesc;
            if (asui == 1)
                psDesc = FrmMain.GetWord("CashExpense");
            else
                psDesc = FrmMain.GetWord("CashSales");

            bool bDateNull;
            System.DateTime dtmNow = System.DateTime.Today;

            // Old rows are cleared only when BankDetail1 has rows. bIsAdding clears the table, and bIsEditing
            // removes the rows through the views.
            if (asxr.BankDetail1.Rows.Count > 0)
            {
                if (bIsAdding)
                {
                    asxr.BankDetail1.Clear();
                }
                else if (bIsEditing)
                {
                    // The increment expression resets iCount to -1 and then makes it 0, so each
                    // pass removes the first row until the view is empty.
                    for (int iCount = 0; iCount < this.asrh.Count; iCount = -1, iCount++)
                        this.BindingContext[this.asrh].RemoveAt(iCount);
                    for (int iCount = 0; iCount < this.asyi.Count; iCount = -1, iCount++)
                        this.BindingContext[this.asyi].RemoveAt(iCount);
                }
            }

            aspr.Parameters["GLCode"].Value = pszGLCode;
            aspr.Parameters["CourseOfSales"].Value = true;

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            // In add mode, AcceptChanges commits the Clear above before new rows are added.
            if (bIsAdding)
            {
                asxr.BankDetail1.AcceptChanges();
            }

            asrd = aspr.ExecuteReader();
            while (asrd.Read())
            {
                this.BindingContext[this.asyi].AddNew();
                iRowPosition = this.BindingContext[this.asyi].Position;
                bDateNull = false;
                asyi[iRowPosition]["Number"] = asrd["Number1"];
                try
                {
                    dtmNow = (System.DateTime)asrd["Transaction_Date"];
                }
                catch
                {
                    bDateNull = true;
                }
                if (bDateNull)
                    asyi[iRowPosition]["Description"] = psDesc;
                else
                    asyi[iRowPosition]["Description"] = psDesc + " " + asrd["Batch_Number"].ToString().Trim() + " " + dtmNow.ToShortDateString();
                try
                {
                    dAmount = double.Parse(asrd["Transaction_Amount"].ToString());
                }
                catch
                {
                    dAmount = 0;
                }
                try
                {
                    dAmount3 = double.Parse(asrd["Foreign_Amount"].ToString());
                }
                catch
                {
                    dAmount3 = 0;
                }
                try
                {
                    dAmount2 = double.Parse(asrd["Closing_Balance"].ToString());
                }
                catch
                {
                    dAmount2 = 0;
                }
                // The local amount is the transaction amount minus the closing balance. The rate
                // is the foreign amount over the transaction amount, rounded the same way as in
                // SetData.
                asyi[iRowPosition]["LocalAmt"] = dAmount - dAmount2;
                asyi[iRowPosition]["CurRate"] = System.Math.Round(dAmount3 / dAmount, FrmMain.piDecimalCur, FrmMain.pMRound);
                // The asru tag is what the asyi filter set below matches on. Rows that are not
                // tagged this way would be hidden.
                asyi[iRowPosition]["GLAcCode"] = asru;
                asyi[iRowPosition]["AppType"] = asrd["AppType"];
                asyi[iRowPosition]["Transaction_Number"] = asrd["Transaction_No"];
                asyi[iRowPosition].EndEdit();
            }
            asrd.Close();

            asqh.Parameters["GLCode"].Value = pszGLCode;
            asqh.Parameters["SetId"].Value = asrv;

            asrd = asqh.ExecuteReader();
            while (asrd.Read())
            {
                // asrh rows take their amounts and rate directly from the reader, with no parsing
                // or arithmetic.
                this.BindingContext[this.asrh].AddNew();
                iRowPosition = this.BindingContext[this.asrh].Position;
                asrh[iRowPosition]["GLAcCode"] = asrt;
                asrh[iRowPosition]["Number"] = asrd["Number"];
                asrh[iRowPosition]["Description"] = asrd["Description"];
                asrh[iRowPosition]["LocalAmt"] = asrd["LocalAmt"];
                asrh[iRowPosition]["Foreign_Amount"] = asrd["Foreign_Amount"];
                asrh[iRowPosition]["CurRate"] = asrd["CurRate"];
                asrh[iRowPosition]["AppType"] = asrd["AppType"];
                asrh[iRowPosition]["Transaction_Number"] = asrd["Transaction_No"];
                asrh[iRowPosition]["DocRef"] = asrd["Doc_Ref"];
                asrh[iRowPosition].EndEdit();
            }
            asrd.Close();
            FrmMain.ConnectionStd.Close();
            dAmount = 0;
            asyb.Text = dAmount.ToString("#,##0.00");
            asyc.Text = dAmount.ToString("#,##0.00");
            asyd.Text = dAmount.ToString("#,##0.00");

            // The filters build the string literal around asrt and asru, so each view shows only
            // the rows tagged by this method.
            this.asrh.RowFilter = "GLAcCode='" + asrt + "'";
            this.asyi.RowFilter = "GLAcCode='" + asru + "'";

            this.asrh.AllowNew = false;
            this.asyi.AllowNew = false;

            UpdateRefListmnuVisible();

            // atho is shown when either secondary view has at least one row, and hidden when both
            // are empty.
            if (this.asrh.Count > 0)
            {
                atho.Visible = true;
            }
            else
            {
                if (this.asyi.Count > 0)
                {
                    atho.Visible = true;
                }
                else
                    atho.Visible = false;
            }
        }
        /// <summary>
        /// Reloads the bank and GL report tables for the date range in aswd and aswe. All five
        /// commands get the same range before any table is loaded, and each load failure is ignored
        /// on its own.
        /// </summary>
        private void RefreshGLMast()
        {
            System.DateTime dtmFromDateVou, dtmToDateVou;
            dtmFromDateVou = aswd.Value;
            dtmToDateVou = aswe.Value;
            // The round trip drops the time of day. The end is then moved one day later, so a
            // range from day 1 to day 5 is passed as midnight of day 1 to midnight of day 6.
            dtmFromDateVou = System.DateTime.Parse(dtmFromDateVou.ToShortDateString());
            dtmToDateVou = System.DateTime.Parse(dtmToDateVou.ToShortDateString());
            dtmToDateVou = dtmToDateVou.AddDays(1);
            asqr.Parameters["FromDate"].Value = dtmFromDateVou;
            asqr.Parameters["ToDate"].Value = dtmToDateVou;
            asqo.Parameters["FromDate"].Value = dtmFromDateVou;
            asqo.Parameters["ToDate"].Value = dtmToDateVou;
            asqp.Parameters["FromDate"].Value = dtmFromDateVou;
            asqp.Parameters["ToDate"].Value = dtmToDateVou;
            asqq.Parameters["FromDate"].Value = dtmFromDateVou;
            asqq.Parameters["ToDate"].Value = dtmToDateVou;
            asrb.Parameters["FromDate"].Value = dtmFromDateVou;
            asrb.Parameters["ToDate"].Value = dtmToDateVou;
            // Each table is cleared only if it has rows. Any error while clearing is ignored, so
            // the loads below still run.
            try
            {
                if (asxr.BankDetailR.Rows.Count > 0)
                {
                    asxr.BankDetailR.Clear();
                }
                if (asxr.GLMastR.Rows.Count > 0)
                {
                    asxr.GLMastR.Clear();
                }
                if (asxr.BankR.Rows.Count > 0)
                {
                    asxr.BankR.Clear();
                }
            }
            catch
            {
            }
            try
            {
                if (asxr.BankDetail2.Rows.Count > 0)
                {
                    asxr.BankDetail2.Clear();
                }
            }
            catch
            {
            }
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                asxr.BankR.Load((IDataReader)asqr.ExecuteReader());
            }
            catch
            {
            }
            try
            {
                asxr.BankDetailR.Load((IDataReader)asqo.ExecuteReader());
            }
            catch
            {
            }
            // Results from both asqp and asqq go into GLMastR, which is cleared only once
            // beforehand, so it ends up holding the rows from both.
            try
            {
                asxr.GLMastR.Load((IDataReader)asqp.ExecuteReader());
            }
            catch
            {
            }
            try
            {
                asxr.GLMastR.Load((IDataReader)asqq.ExecuteReader());
            }
            catch
            {
            }
            try
            {
                asxr.BankDetail2.Load((IDataReader)asrb.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
            // The status bar count is refreshed so that it reflects the reloaded data.
            RefreshStatusBarText();
        }
        /// <summary>
        /// Reloads order history and item detail for the date range in aswf and aswg. It uses the
        /// purchase tables when asui is 1 and the sales tables otherwise, with the same two
        /// commands, asqt and asqs, for both.
        /// </summary>
        private void RefreshPO()
        {
            System.DateTime dtmFromDate, dtmToDate;
            dtmFromDate = aswf.Value;
            dtmToDate = aswg.Value;
            // As in RefreshGLMast, the time is dropped and the end is moved one day later, so the
            // whole last day falls inside the range.
            dtmFromDate = System.DateTime.Parse(dtmFromDate.ToShortDateString());
            dtmToDate = System.DateTime.Parse(dtmToDate.ToShortDateString());

            dtmToDate = dtmToDate.AddDays(1);
            asqt.Parameters["FromDate"].Value = dtmFromDate;
            asqt.Parameters["ToDate"].Value = dtmToDate;
            asqs.Parameters["FromDate"].Value = dtmFromDate;
            asqs.Parameters["ToDate"].Value = dtmToDate;

            if (asui == 1)
            {
                try
                {
                    if (asyv.POItemDetail.Rows.Count > 0)
                    {
                        asyv.POItemDetail.Clear();
                    }
                    if (asyv.HistoryPOR.Rows.Count > 0)
                    {
                        asyv.HistoryPOR.Clear();
                    }
                }
                catch
                {
                }
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                {
                    FrmMain.ConnectionStd.Open();
                }
                try
                {
                    asyv.HistoryPOR.Load((IDataReader)asqt.ExecuteReader());
                }
                catch
                {
                }
                try
                {
                    asyv.POItemDetail.Load((IDataReader)asqs.ExecuteReader());
                }
                catch
                {
                }
                FrmMain.ConnectionStd.Close();
            }
            else
            {
                try
                {
                    if (asyv.SOItemDetail.Rows.Count > 0)
                    {
                        asyv.SOItemDetail.Clear();
                    }
                    if (asyv.HistorySOR.Rows.Count > 0)
                    {
                        asyv.HistorySOR.Clear();
                    }
                }
                catch
                {
                }
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                {
                    FrmMain.ConnectionStd.Open();
                }
                try
                {
                    asyv.HistorySOR.Load((IDataReader)asqt.ExecuteReader());
                }
                catch
                {
                }
                try
                {
                    asyv.SOItemDetail.Load((IDataReader)asqs.ExecuteReader());
                }
                catch
                {
                }
                FrmMain.ConnectionStd.Close();
            }
            RefreshStatusBarText();
        }
        /// <summary>
        /// Rebuilds asrf from the rows of batch psVouId, with pszBatch used as the key into asxc
        /// and as the GL code. It then records the batch in assr, refills the secondary views and
        /// updates the GL list.
        /// </summary>
        private void LoadBatch(string psVouId, string pszBatch)
        {
            System.DateTime dtmNow = System.DateTime.Today;
            this.asth = false;

            string psDesc;
            if (asui == 1)
                psDesc = FrmMain.GetWord("Payment");
            else
                psDesc = FrmMain.GetWord("Receive");

            bool bDateNull;
            // Outside add mode, rows are removed through the binding from last to first, whatever
            // the value of bIsEditing.
            if (asrf.Count > 0)
            {
                if (bIsAdding)
                {
                    asxr.BankDetail.Clear();
                }
                else
                {
                    for (int iCount = this.asrf.Count - 1; iCount >= 0; iCount--)
                        this.BindingContext[this.asrf].RemoveAt(iCount);
                }
            }

            // DataView.Find looks pszBatch up on asxc's sort key and returns -1 when there is no
            // match. In that case the header is not repositioned and only the batch rows are
            // loaded.
            int iIndex = asxc.Find(pszBatch);
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            if (iIndex != -1)
            {
                this.atdy.EditValue = pszBatch;
                // Moving the asxc position selects the matching header row. The currency is then
                // reset to local with rate 1.
                this.BindingContext[this.asxc].Position = iIndex;
                astu = 1;
                asxv.Text = "";
                aswj.Text = "";
                aswj.Refresh();
                asxm.SelectedIndex = 0;
                this.atha.EditValue = this.asxc[iIndex]["BankCode"].ToString().Trim();
                this.asyu.SelectedIndex = this.asyu.FindStringExact(this.asxc[iIndex]["TaxCode"].ToString().Trim());
                aspr.Parameters["GLCode"].Value = pszBatch;
                aspr.Parameters["CourseOfSales"].Value = false;
                asps.Parameters["GLCode"].Value = pszBatch;
                // The back date here is today, whereas SetData uses a date 60 days earlier.
                asps.Parameters["BackDate"].Value = System.DateTime.Today;

                atgq.Text = FrmMain.GetWord("ReceiptVoucher") + " " + aswm.Text + " " + assx;
                try
                {
                    asxy.Sales.Clear();
                }
                catch
                {
                }
                try
                {
                    asxy.Sales.Load((IDataReader)asps.ExecuteReader());
                }
                catch
                {
                }
            }
            aspw.Parameters["Batch_Number"].Value = psVouId;

            // In add mode, AcceptChanges commits the earlier Clear before the batch rows are
            // added.
            asrd = aspw.ExecuteReader();
            if (bIsAdding)
                asrf.Table.AcceptChanges();
            asrf.AllowNew = true;
            int iRowpos = -1;
            while (asrd.Read())
            {
                this.BindingContext[this.asrf].AddNew();
                iRowpos = this.BindingContext[this.asrf].Position;
                bDateNull = false;
                asrf[iRowpos]["Number"] = asrd["Number"];
                asrf[iRowpos]["Transaction_Date"] = asrd["Transaction_Date"];
                try
                {
                    dtmNow = (System.DateTime)asrd["Transaction_Date"];
                }
                catch
                {
                    bDateNull = true;
                }
                if (bDateNull)
                    asrf[iRowpos]["Description"] = psDesc;
                else
                    asrf[iRowpos]["Description"] = psDesc + " " + asrd["Description"].ToString().Trim() + " " + dtmNow.ToShortDateString();
                // Batch rows are always in local currency. Foreign_Amount copies LocalAmt, and the
                // rate is fixed at 1.
                asrf[iRowpos]["LocalAmt"] = asrd["LocalAmt"];
                asrf[iRowpos]["Receive_Amount"] = 0;
                asrf[iRowpos]["Foreign_Amount"] = asrd["LocalAmt"];
                asrf[iRowpos]["CurRate"] = 1;
                asrf[iRowpos]["Transaction_Number"] = asrd["Transaction_Number"];
                asrf[iRowpos]["Batch_Number"] = "On-Cash";
                asrf[iRowpos].EndEdit();
            }
            asrd.Close();

            FrmMain.ConnectionStd.Close();

            // Sums are updated only when the form is in neither add nor edit mode and at least one
            // batch row was read.
            if (!bIsAdding && !bIsEditing && iRowpos != -1)
            {
                UpdateDatagridSum();
                astp = true;
            }
            asrf.AllowNew = false;
            // assr records the loaded batch id, which SetData clears.
            assr = psVouId;
            BindDetail(pszBatch);
            UpdateGLList();
        }
        /// <summary>
        /// The search text is applied as a filter only while astg is set, but the focus refresh
        /// runs every time.
        /// </summary>
        private void tbSearch_ValueChanged(object sender, System.EventArgs e)
        {
            if (this.astg)
            {
                ApplySearchFilter(this.atgt.Text);
            }
            RefreshFocusChange();
        }
        /// <summary>
        /// Only tabs 1 and 2 load their lists here, and only while astg is set. Other tabs are left
        /// unchanged.
        /// </summary>
        private void RefreshCurrentTab(object sender, System.EventArgs e)
        {
            if (this.astg)
            {
                if (tabMain.SelectedIndex == 1)
                {
                    LoadHistoryList();
                }
                else if (tabMain.SelectedIndex == 2)
                {
                    LoadDetailList();
                }
            }
        }
        /// <summary>
        /// Sets the toolbar for the selected tab. The first tab uses the stored browse state, tabs
        /// 1 to 3 allow print and Excel (tab 3 also allows attach), and tab 4 disables everything.
        /// The status bar is refreshed afterwards for every tab.
        /// </summary>
        private void RefreshTabControl(object sender, System.EventArgs e)
        {
            if (tabMain.SelectedIndex == 0)
            {
                // While bIsAdding or bIsEditing is set, the first tab allows only save and restore.
                if (this.bIsAdding || this.bIsEditing)
                {
                    SetMdiToolbarText(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
                }
                else
                {
                    SetMdiToolbarText(this.browseToolbarState);
                }
                RefreshMdiToolbarVisibleAndFormText(this, e);
                this.tabMain.Visible = true;
                RefreshFocusChange();
            }
            else if (tabMain.SelectedIndex == 1)
            {
                SetMdiToolbarText(LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcel);
            }
            else if (tabMain.SelectedIndex == 2)
            {
                SetMdiToolbarText(LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcel);
            }
            else if (tabMain.SelectedIndex == 3)
            {
                SetMdiToolbarText(LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcelAttach);
            }
            else if (tabMain.SelectedIndex == 4)
            {
                SetMdiToolbarText(LorveNiaEnum.RefreshToolbarText.DisableAll);
            }
            RefreshStatusBarText();
        }
        /// <summary>
        /// Shows the record count of the list tied to the selected tab, formatted with
        /// FrmMain.pszNumberF. Tab 3 depends on the inner tab page and tab 4 on astq. Any other
        /// index leaves the label unchanged.
        /// </summary>
        private void RefreshStatusBarText()
        {
            switch (this.tabMain.SelectedIndex)
            {
                default:
                    break;
                case 0:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " : " + this.asrg.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 1:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " : " + this.atac.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 2:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " : " + this.atai.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 3:
                    if (this.atem.SelectedTabPageIndex == 0)
                    {
                        FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " : " + this.asxx.Count.ToString(FrmMain.pszNumberF);
                    }
                    else
                    {
                        FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " : " + this.ateq.Count.ToString(FrmMain.pszNumberF);
                    }
                    break;
                case 4:
                    if (astq)
                    {
                        FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " : " + this.atam.Count.ToString(FrmMain.pszNumberF);
                    }
                    else
                    {
                        FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " : " + this.atan.Count.ToString(FrmMain.pszNumberF);
                    }
                    break;
            }
        }
    }
}
