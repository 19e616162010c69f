/*
 * Handles the revenue-detail part of a point-of-sale invoice form. SaleDetail holds per-line
 * quantities keyed by stock code, IC_NO and SALE_CODE, and Sales holds the header rows. SetRevenue
 * first has IsTotalEqualToQty prune zero rows and reject duplicate pairs, then copies the line
 * total onto the current header. UpdateRevenue and UpdateSales write SaleDetail to the database
 * through prepared ODBC commands, grouped by row state and enlisted in FrmMain.pTransaction, with
 * execution gated by oCmdNoExec. The rest covers column resizing, maximize tracking, reloading
 * sales for the branch or the selected debtor, rule-based discount totals, and the fitting and
 * item lookup popups.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using SpreadsheetGear;
using SpreadsheetGear.Advanced;
using SpreadsheetGear.Advanced.Cells;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using LorveNia;

namespace LorveNia
{
    public partial class FrmSalesInvoicePOS : MDIForm
    {
        //Set Revenue Amount
        private void SetRevenue(object sender, EventArgs e)
        {
            // IsTotalEqualToQty also deletes zero-quantity lines, so the sum below covers only the
            // lines that remain; when it finds a duplicate pair it returns false and neither the
            // header nor the edit mode is touched.
            bool llCheck = IsTotalEqualToQty();
            if (llCheck.Equals(true))
            {
                double ldTotalQty = 0;
                for (int i = 0; i < SaleDetail.Count; i++)
                {
                    double ldQty;
                    // A null cell or a value not boxed as double makes the cast throw, and the
                    // line then counts as zero.
                    try
                    {
                        ldQty = (double)SaleDetail[i][Cols.LocalOrderQty];
                    }
                    catch
                    {
                        ldQty = 0;
                    }
                    ldTotalQty += ldQty;
                }

                // When no quantities are left the header keeps its old values, but EditingModeInv
                // still runs below.
                if (ldTotalQty != 0)
                {
                    int lnHead = this.BindingContext[Sales].Position;
                    double ldRate = 0;
                    // If the exchange rate cannot be read the rate stays 0, and the finally block
                    // still writes the header, so the foreign quantity becomes 0. Example: total 5
                    // and rate 3.2 give 16, rounded to FrmMain.piDecimal places in FrmMain.pMRound
                    // mode.
                    try
                    {
                        ldRate = (double)Sales[lnHead]["shp_exchg_rat"];
                    }
                    catch
                    {
                    }
                    finally
                    {
                        Sales[lnHead][Cols.LocalOrderQty] = ldTotalQty;
                        Sales[lnHead][Cols.ForeignOrderQty] = System.Math.Round(ldTotalQty * ldRate, FrmMain.piDecimal, FrmMain.pMRound);
                        // Commits the header row edit before UpdateTotal runs.
                        Sales[lnHead].EndEdit();
                    }

                    UpdateTotal();
                }

                EditingModeInv();
            }
        }

        //Check current Total equal to Qty
        private bool IsTotalEqualToQty()
        {
            // Returns true unless some IC_NO and SALE_CODE pair occurs twice; a view left empty
            // after pruning also returns true.
            bool llReturn = true;
            double ldQty = 0;
            string lszPrevRevenue = string.Empty;
            string lszPrevSaleCode = string.Empty;
            for (int i = 0; i < SaleDetail.Count; i++)
            {
                try
                {
                    ldQty = (double)SaleDetail[i][Cols.LocalOrderQty];
                }
                catch
                {
                    ldQty = 0;
                }

                // Removing through the currency manager shifts later rows down, so i is set to -1
                // and the loop's increment restarts the scan at row 0. Each removal therefore
                // causes a full rescan until no zero rows are left.
                if (ldQty == 0)
                {
                    this.BindingContext[SaleDetail].RemoveAt(i);
                    i = -1;
                }
            }
            if (SaleDetail.Count > 0)
            {
                // Sorting by IC_NO and then SALE_CODE puts equal pairs next to each other, so
                // comparing each row with the one before it finds every duplicate. Example:
                // (A,1),(B,2),(A,1) sorts to (A,1),(A,1),(B,2), and the second row raises the
                // message.
                SaleDetail.Sort = Cols.IC_NO + ", " + Cols.SALE_CODE;

                for (int i = 0; i < SaleDetail.Count; i++)
                {
                    if (lszPrevRevenue == SaleDetail[i][Cols.IC_NO].ToString().Trim() &
                        lszPrevSaleCode == SaleDetail[i][Cols.SALE_CODE].ToString().Trim())
                    {
                        // One message is shown for each extra copy, so three equal rows give two
                        // messages. The previous values are not updated here because they already
                        // equal this row.
                        MessageBox.Show(FrmMain.GetWord(WordID.DuplicateEntry) + ": " + lszPrevRevenue +
                            " | " + lszPrevSaleCode,
                            FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        llReturn = false;
                    }
                    else
                    {
                        lszPrevRevenue = SaleDetail[i][Cols.IC_NO].ToString().Trim();
                        lszPrevSaleCode = SaleDetail[i][Cols.SALE_CODE].ToString().Trim();
                    }
                }
                // Clearing Sort puts the view back in its unsorted order for the grid and later
                // loops.
                SaleDetail.Sort = "";
            }
            return llReturn;
        }

        //EditingModeRevenue
        private void EditingModeRevenue(object sender, EventArgs e)
        {
            // The position is read before EndCurrentEdit, and the check applies to the row just
            // above it.
            int lnPosition = this.BindingContext[SaleDetail].Position;

            this.BindingContext[SaleDetail].EndCurrentEdit();
            // The lnPosition >= 1 test makes sure a row exists above the current one before it is
            // indexed.
            if (SaleDetail.Count > 0 & lnPosition >= 1)
            {
                // The zero test is on the previous row, and RemoveAt removes that same row.
                if ((double)SaleDetail[lnPosition - 1][Cols.LocalOrderQty] == 0)
                {
                    this.BindingContext[SaleDetail].RemoveAt(lnPosition - 1);
                }
            }
        }

        //Check dgrevenue.qty total equal to main_billQty
        private bool IsRevenueTotalEquatoStkCodeQty()
        {
            // Checks only header rows whose StkControlByBarcode value equals
            // Cols.EditStkControlByBarcode and whose quantity is positive. It returns false if any
            // of them differs from the sum of its detail lines.
            bool llReturn = true;
            for (int i = 0; i < Sales.Count; i++)
            {
                bool lbEdited = Sales[i][Cols.StkControlByBarcode].ToString() == Cols.EditStkControlByBarcode;
                if (lbEdited)
                {
                    double ldBillQty;
                    try
                    {
                        ldBillQty = (double)Sales[i][Cols.LocalOrderQty];
                    }
                    catch
                    {
                        ldBillQty = 0;
                    }
                    double ldTotalQty = 0;

                    if (ldBillQty > 0)
                    {
                        string lszStkCode = Sales[i][Cols.STK_CODE].ToString();
                        // Apostrophes are doubled so that a stock code containing a quote stays a
                        // valid RowFilter string literal.
                        SaleDetail.RowFilter = Cols.STK_CODE + " = '" + lszStkCode.Replace("'", "''") + "'";
                        for (int j = 0; j < SaleDetail.Count; j++)
                        {
                            double ldQty;
                            try
                            {
                                ldQty = (double)SaleDetail[j][Cols.LocalOrderQty];
                            }
                            catch
                            {
                                ldQty = 0;
                            }
                            ldTotalQty += ldQty;
                        }
                        // Doubles are compared exactly. Example: a bill quantity of 10 against
                        // lines of 4 and 5 sums to 9, so the method returns false and warns.
                        if (ldBillQty != ldTotalQty)
                        {
                            llReturn = false;
                            MessageBox.Show(FrmMain.GetWord(WordID.Stk_Code) + " " + lszStkCode +
                                " " + WordID.NotExistInBill, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1);
                        }
                    }
                }
            }

            // Find needs the view sorted on the key it searches, so the sales-revenue table's
            // default view is sorted by STK_CODE here and unsorted again afterwards.
            DataTable dt = SaleAcDB.Tables[Cols.SALESREVENUE_SSM];
            dt.DefaultView.Sort = Cols.STK_CODE;

            //Delete StkCode in Detail But Not Exists in Main
            SaleDetail.RowFilter = "";
            int i1;
            for (int i = 0; i < SaleDetail.Count; i++)
            {
                i1 = dt.DefaultView.Find(SaleDetail[i][Cols.STK_CODE]);
                // Find returns -1 when no row in the sales-revenue table has this stock code, and
                // only then is the detail line deleted.
                if (i1 == -1)
                {
                    // Deleting drops the row from the CurrentRows view and shifts the indices, so
                    // the scan restarts at 0. Rows that were already saved keep a Deleted state
                    // that UpdateRevenue's first pass picks up.
                    SaleDetail.Delete(i);
                    i = -1;
                }
            }

            dt.DefaultView.Sort = "";

            return llReturn;
        }

        //UpdateRevenue
        private void UpdateRevenue()
        {
            // The checkbox value is bound as the QTY parameter of both write commands below, and
            // not a quantity.
            bool llIsJual = CbJual.Checked;

            int lnCount;
            bool llIsPOSAutoCountBalance = llIsJual;

            // The filter is cleared so that each row-state pass sees every row in that state.
            SaleDetail.RowFilter = "";

            // A view filtered on Deleted rows exposes their original values, so the DOCKEY of a
            // removed row can still be read.
            SaleDetail.RowStateFilter = DataViewRowState.Deleted;

            lnCount = this.BindingContext[SaleDetail].Count;
            if (lnCount > 0)
            {
                // Each command is given the shared transaction before it executes; this happens
                // only when rows exist in that state.
                oCmdRD.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < lnCount; i++)
            {
                oCmdRD.Parameters[Cols.DOCKEY].Value = SaleDetail[i][Cols.DOCKEY];
                try
                {
                    // When oCmdNoExec is false the parameters are still filled but nothing is
                    // sent.
                    if (oCmdNoExec)
                    {
                        oCmdRD.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    // A failure on one row is reported and the loop goes on to the next row;
                    // nothing here rolls back.
                    ShowException(ex.Message);
                }
            }

            // Rows added since the last accept go through oCmdRE, which takes no DOCKEY.
            SaleDetail.RowStateFilter = DataViewRowState.Added;
            lnCount = this.BindingContext[SaleDetail].Count;
            if (lnCount > 0)
            {
                oCmdRE.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < lnCount; i++)
            {
                oCmdRE.Parameters["@employee_id"].Value = FrmMain.psEmployee_id;
                oCmdRE.Parameters[Cols.STK_CODE].Value = SaleDetail[i][Cols.STK_CODE];
                oCmdRE.Parameters[Cols.IC_NO].Value = SaleDetail[i][Cols.IC_NO];
                oCmdRE.Parameters[Cols.SALE_CODE].Value = SaleDetail[i][Cols.SALE_CODE];
                oCmdRE.Parameters[Cols.BRANCH_CODE].Value = SaleDetail[i][Cols.BRANCH_CODE];
                oCmdRE.Parameters[Cols.BR_ID].Value = SaleDetail[i][Cols.BR_ID];
                oCmdRE.Parameters[Cols.QTY].Value = llIsPOSAutoCountBalance;
                oCmdRE.Parameters[Cols.LocalOrderQty].Value = SaleDetail[i][Cols.LocalOrderQty];
                oCmdRE.Parameters[Cols.DATE_TIME_MOD_STAMP].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (oCmdNoExec)
                    {
                        oCmdRE.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    ShowException(ex.Message);
                }
            }

            // Modified rows go through oCmdRD1 and are identified by their DOCKEY.
            SaleDetail.RowStateFilter = DataViewRowState.ModifiedCurrent;
            lnCount = this.BindingContext[SaleDetail].Count;
            if (lnCount > 0)
            {
                oCmdRD1.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < lnCount; i++)
            {
                oCmdRD1.Parameters["@employee_id"].Value = FrmMain.psEmployee_id;
                oCmdRD1.Parameters[Cols.STK_CODE].Value = SaleDetail[i][Cols.STK_CODE];
                oCmdRD1.Parameters[Cols.IC_NO].Value = SaleDetail[i][Cols.IC_NO];
                oCmdRD1.Parameters[Cols.SALE_CODE].Value = SaleDetail[i][Cols.SALE_CODE];
                oCmdRD1.Parameters[Cols.BRANCH_CODE].Value = SaleDetail[i][Cols.BRANCH_CODE];
                oCmdRD1.Parameters[Cols.BR_ID].Value = SaleDetail[i][Cols.BR_ID];
                oCmdRD1.Parameters[Cols.QTY].Value = llIsPOSAutoCountBalance;
                oCmdRD1.Parameters[Cols.LocalOrderQty].Value = SaleDetail[i][Cols.LocalOrderQty];
                oCmdRD1.Parameters[Cols.DATE_TIME_MOD_STAMP].Value = FrmMain.pdTimeStamp;
                oCmdRD1.Parameters[Cols.DOCKEY].Value = SaleDetail[i][Cols.DOCKEY];
                try
                {
                    if (oCmdNoExec)
                    {
                        oCmdRD1.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    ShowException(ex.Message);
                }
            }

            // Unchanged rows are also sent through oCmdRD1 with their current values, so each
            // surviving row is written again and not only edited ones.
            SaleDetail.RowStateFilter = DataViewRowState.Unchanged;
            lnCount = this.BindingContext[SaleDetail].Count;
            if (lnCount > 0)
            {
                oCmdRD1.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < lnCount; i++)
            {
                oCmdRD1.Parameters["@employee_id"].Value = FrmMain.psEmployee_id;
                oCmdRD1.Parameters[Cols.STK_CODE].Value = SaleDetail[i][Cols.STK_CODE];
                oCmdRD1.Parameters[Cols.IC_NO].Value = SaleDetail[i][Cols.IC_NO];
                oCmdRD1.Parameters[Cols.SALE_CODE].Value = SaleDetail[i][Cols.SALE_CODE];
                oCmdRD1.Parameters[Cols.BRANCH_CODE].Value = SaleDetail[i][Cols.BRANCH_CODE];
                oCmdRD1.Parameters[Cols.BR_ID].Value = SaleDetail[i][Cols.BR_ID];
                oCmdRD1.Parameters[Cols.QTY].Value = llIsPOSAutoCountBalance;
                oCmdRD1.Parameters[Cols.LocalOrderQty].Value = SaleDetail[i][Cols.LocalOrderQty];
                oCmdRD1.Parameters[Cols.DATE_TIME_MOD_STAMP].Value = FrmMain.pdTimeStamp;
                oCmdRD1.Parameters[Cols.DOCKEY].Value = SaleDetail[i][Cols.DOCKEY];
                try
                {
                    if (oCmdNoExec)
                    {
                        oCmdRD1.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    ShowException(ex.Message);
                }
            }

            // Restores the default CurrentRows state, without which the grid and other methods
            // would see only unchanged rows.
            SaleDetail.RowStateFilter = DataViewRowState.CurrentRows;
        }

        //Update the balance of each revenue line
        private void UpdateSales()
        {
            // lDataView refers to the same view, so clearing its filter clears SaleDetail's filter
            // and the loop covers all lines.
            DataView lDataView = SaleDetail;
            string lszRowFilter = string.Empty;
            lDataView.RowFilter = lszRowFilter;

            int lnQty = SaleDetail.Count;
            if (lnQty > 0)
            {
                // Both the balance lookup and the update command join the shared transaction, but
                // only when there are lines to process.
                OdbcCommand loCmd = oCmdPD;
                OdbcTransaction loTrans = FrmMain.pTransaction;
                loCmd.Transaction = loTrans;
                oCmdUD.Transaction = FrmMain.pTransaction;
            }

            double ldBalance;
            double ldQty;
            int lnKey;
            bool llIsNotFound;

            for (int i = 0; i < SaleDetail.Count; i++)
            {
                ldBalance = 0;
                lnKey = 0;
                llIsNotFound = true;

                try
                {
                    // A line whose quantity cannot be read as a double is skipped without a lookup
                    // or a message.
                    ldQty = (double)SaleDetail[i][Cols.LocalOrderQty];
                }
                catch { continue; }

                oCmdPD.Parameters[Cols.STK_CODE].Value = SaleDetail[i][Cols.STK_CODE];
                oCmdPD.Parameters[Cols.IC_NO].Value = SaleDetail[i][Cols.IC_NO];
                oCmdPD.Parameters[Cols.SALE_CODE].Value = SaleDetail[i][Cols.SALE_CODE];
                oCmdPD.Parameters[Cols.BRANCH_CODE].Value = SaleDetail[i][Cols.BRANCH_CODE];

                // Only the first row returned is used. Its voucher_lifespan column is read as the
                // balance and its DOCKEY as the key to update.
                oDataReader = oCmdPD.ExecuteReader();
                if (oDataReader.Read())
                {
                    try
                    {
                        ldBalance = double.Parse(oDataReader["voucher_lifespan"].ToString());
                    }
                    catch
                    {
                        ldBalance = 0;
                    }
                    try
                    {
                        // If the key cannot be parsed a warning is shown, lnKey stays 0 and the
                        // line still counts as found.
                        lnKey = int.Parse(oDataReader[Cols.DOCKEY].ToString());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1);
                    }
                    llIsNotFound = false;
                }
                // The reader is closed before the update command runs on the same connection.
                oDataReader.Close();

                // A line is rejected when no row was found, the balance is zero, or the balance is
                // below the quantity. Example: balance 3 and quantity 5 give -2, so it is
                // rejected; balance 5 and quantity 5 give 0, so it passes.
                if (ldBalance == 0 | ldBalance - ldQty < 0 | llIsNotFound)
                {
                    ShowException("Insufficient balance. Stock Code: " + SaleDetail[i][Cols.STK_CODE].ToString() +
                        " Revenue: " + SaleDetail[i][Cols.IC_NO].ToString() +
                        " Sale Code: " + SaleDetail[i][Cols.SALE_CODE].ToString() +
                        " Branch: " + SaleDetail[i][Cols.BRANCH_CODE].ToString());
                    continue;
                }

                // The update command receives the balance as read, the quantity used and the key
                // of the matched row.
                oCmdUD.Parameters[Cols.BAL_QTY].Value = ldBalance;
                oCmdUD.Parameters[Cols.USED_QTY].Value = ldQty;
                oCmdUD.Parameters[Cols.DOCKEY].Value = lnKey;

                try
                {
                    if (oCmdNoExec)
                    {
                        oCmdUD.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    ShowException(ex.Message);
                }
            }
        }

        //Resize the grid columns
        private void FrmSalesInvoicePOS_Resize(object sender, EventArgs e)
        {
            // Columns are recalculated only while FrmMain.pbFontChange is set; the caret reset at
            // the end runs on every resize.
            bool llFontChange = FrmMain.pbFontChange;
            if (llFontChange)
            {
                oGeneralPurpose.ControlsSizeGet(this, iFormWidth, iFormHeight);

                Size loSize = dgInvoice.ClientSize;
                int lnGridWidth = loSize.Width - SystemInformation.VerticalScrollBarWidth;
                // Widths scale with the form's display width relative to iFormWidth, using integer
                // math. Example: a display of 1100 with iFormWidth 1000 gives 275*1100/1000 = 302.
                int lnColWidth = this.DisplayRectangle.Width * 275 / iFormWidth;
                colInvoiceCode.Width = lnColWidth;
                // The description column takes what is left after the scrollbar, the code column,
                // a 5-pixel margin and the row header.
                colInvoiceDescription.Width = lnGridWidth - lnColWidth - 5 - dgInvoice.RowHeaderWidth;

                lnGridWidth = dgRevenueSummary.ClientSize.Width - SystemInformation.VerticalScrollBarWidth;
                lnColWidth = this.DisplayRectangle.Width * 125 / iFormWidth;
                colSummaryQty.Width = lnColWidth;
                colSummaryAmount.Width = lnColWidth;
                // The quantity and amount columns share one scaled width, and the description
                // fills the rest.
                colSummaryDescription.Width = lnGridWidth - lnColWidth - lnColWidth - 5;

                lnColWidth = this.DisplayRectangle.Width * 120 / iFormWidth;
                int lnColWidth2 = this.DisplayRectangle.Width * 250 / iFormWidth;
                colOutstandingCode.Width = lnColWidth;
                colOutstandingName.Width = lnColWidth2;
                oGeneralPurpose.GridColumnWidth(dgOutstanding, tsOutstanding, 3, dvOutstanding.Count);
            }

            // Select(0,0) moves each caret to the start with nothing selected, so no text stays
            // highlighted after a resize.
            txtDebtorCode.Select(0, 0);
            txtDebtorName.Select(0, 0);
            txtAddress.Select(0, 0);
            txtRemark.Select(0, 0);
            txtReference.Select(0, 0);
            comboBox12.Select(0, 0);
        }

        //Track maximize and restore of the window
        protected override void WndProc(ref Message m)
        {
            // These are the standard Win32 system-command message and its restore and maximize
            // command values.
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_RESTORE = 0xF120;
            const int SC_MAXIMIZE = 0xF030;

            if (m.Msg == WM_SYSCOMMAND)
            {
                // Win32 uses the low four bits of wParam for system commands internally, so the
                // value is masked with 0xFFF0 before comparing. Restore clears the flag, maximize
                // sets it, and other commands leave it alone.
                if (((int)m.WParam & 0xFFF0) == SC_RESTORE | ((int)m.WParam & 0xFFF0) == SC_MAXIMIZE)
                {
                    FrmMain.pbIsMaximized = false;
                    if (((int)m.WParam & 0xFFF0) == SC_MAXIMIZE)
                    {
                        FrmMain.pbIsMaximized = true;
                    }
                }
            }
            // The base call always runs, so the window still carries out the restore or maximize.
            base.WndProc(ref m);
        }

        //Start a new invoice
        private void StartNewInvoice()
        {
            // The new-entry flag is set before NewInvoice and ResetControls run.
            this.pbIsNewEntry = true;
            NewInvoice();
            ResetControls();
        }

        //Reload the outstanding sales
        private void RefreshOutstandingSales()
        {
            // The invoice lines are cleared before LoadSelectedSales, and ProcessDetail runs only
            // if lines exist after that load. Both the lines and Sales are then cleared, and the
            // branch sales are loaded again.
            if (dvInvoiceLines.Count > 0)
            {
                dvInvoiceLines.Table.Clear();
            }

            LoadSelectedSales();

            if (dvInvoiceLines.Count > 0)
            {
                ProcessDetail();
            }
            if (dvInvoiceLines.Count > 0)
            {
                dvInvoiceLines.Table.Clear();
            }
            if (Sales.Count > 0)
            {
                Sales.Table.Clear();
            }

            LoadSales();
            // The debtor is reloaded from the code in the text box, which may differ from the
            // outstanding row used above.
            LoadDebtor(txtDebtorCode.Text);
        }

        //Load the sales of the current branch
        private void LoadSales()
        {
            // Only open sales (CLOSING false) of the current branch are selected, and the date
            // parameter has its time of day removed.
            oCmdSales.Parameters[Cols.BRANCH_CODE].Value = FrmMain.pszLocation;
            oCmdSales.Parameters[Cols.DATE_TIME_MOD_STAMP].Value = FrmMain.pdDate.Date;
            oCmdSales.Parameters[Cols.CLOSING].Value = false;

            // The connection is opened only if it is closed, and it is closed again after the load
            // either way.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            try
            {
                // Load adds the rows to the Sales table; any failure is swallowed and leaves the
                // table as it was.
                SaleAcDB.Sales.Load(oCmdSales.ExecuteReader());
            }
            catch { }

            FrmMain.ConnectionStd.Close();
        }

        //Load the sales of the selected debtor
        private void LoadSelectedSales()
        {
            // Does nothing when no outstanding row is selected.
            int lnPosition = this.BindingContext[dvOutstanding].Position;
            if (lnPosition == -1)
            {
                return;
            }

            OdbcCommand loCmdTemp = new OdbcCommand();
            loCmdTemp.Connection = FrmMain.ConnectionStd;
            // The ? markers are bound by position in ODBC, so the four Parameters.Add calls below
            // must stay in the same order as the markers.
            loCmdTemp.CommandText = "SELECT * FROM " + Cols.T_SALES +
                                    " WHERE " + Cols.VOID + " = " + FrmMain.pszFalse +
                                    " AND " + Cols.BRANCH_CODE + " = ? " +
                                    " AND " + Cols.DATE_TIME_MOD_STAMP + " <= ? " +
                                    " AND " + Cols.CLOSING + " = ? " +
                                    " AND " + Cols.DEBTOR_CODE + " = ? ";

            loCmdTemp.Parameters.Add(Cols.BRANCH_CODE, OdbcType.NVarChar, 15).Value = FrmMain.pszLocation;
            loCmdTemp.Parameters.Add(Cols.DATE_TIME_MOD_STAMP, OdbcType.DateTime).Value = FrmMain.pdDate.Date;
            // Unlike LoadSales, this query asks for rows with CLOSING true for the selected
            // debtor, up to the working date.
            loCmdTemp.Parameters.Add(Cols.CLOSING, OdbcType.Bit).Value = true;
            loCmdTemp.Parameters.Add(Cols.DEBTOR_CODE, OdbcType.NVarChar, 15).Value = dvOutstanding[lnPosition][Cols.DEBTOR_CODE];

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            try
            {
                SaleAcDB.Sales.Load(loCmdTemp.ExecuteReader());
            }
            catch { }

            FrmMain.ConnectionStd.Close();

            // The debtor details are loaded from the selected outstanding row after the sales
            // load.
            LoadDebtor(dvOutstanding[lnPosition][Cols.DEBTOR_CODE].ToString());
        }

        //ShowRevenueGrid
        private void ShowRevenueGrid(object sender, EventArgs e)
        {
            // Toggles the revenue group box and sets the arrow label to match its new state.
            if (groupBox4.Visible)
            {
                groupBox4.Visible = false;
                lblToggle.Text = "▽";
                return;
            }

            groupBox4.Visible = true;
            lblToggle.Text = "▲";
        }

        //Open the help file
        private void OpenHelp()
        {
            try
            {
                // The help file is looked up in the application's startup folder, and any failure
                // to open it is ignored.
                string lszFile = Application.StartupPath + "\\Help.chm";
                System.Diagnostics.Process.Start(lszFile);
            }
            catch
            {
            }
        }

        //New cash sale
        private void btnNewJual_Click(object sender, EventArgs e)
        {
            // The checkbox is set before NewInvoice, and UpdateRevenue later binds its value as
            // QTY.
            CbJual.Checked = true;
            NewInvoice();
        }

        //Reload the sales of the selected date
        private void ReloadByDate(object sender, EventArgs e)
        {
            DateTime ldDate = dtpSalesDate.Value;
            DateTime lddate;
            // Converting to a short date string and parsing it back, both in the current culture,
            // drops the time of day.
            lddate = DateTime.Parse(ldDate.ToShortDateString());
            FillSalesTable(lddate);
            refreshoutstanding();
        }

        //CompileDiscount
        private double CompileDiscount(string pstkcode, string pFittingFor, double pOrderQty)
        {
            // Every discount rule for the stock code is checked in view order, and each match
            // overwrites lnDis, so the last matching rule wins. The result is 0 when no rule
            // matches.
            double lnOrderQty = 0;
            double lnValue = 0;
            double lnDis = 0;
            bool llIsPercent = false;
            bool llIsMultiple = false;
            bool llIsAll = false;

            // Apostrophes are doubled so the stock code is a valid RowFilter literal.
            dvDiscount.RowFilter = Cols.STK_CODE + " = '" + pstkcode.Replace("'", "''") + "'";

            for (int i = 0; i < dvDiscount.Count; i++)
            {
                llIsPercent = false;
                llIsMultiple = false;
                llIsAll = false;
                lnOrderQty = 0;
                lnValue = 0;

                // A rule field that is null or of another type keeps its default of false or 0.
                try
                {
                    llIsPercent = (bool)dvDiscount[i][Cols.IS_PERCENT];
                }
                catch { }
                try
                {
                    llIsMultiple = (bool)dvDiscount[i][Cols.IS_MULTIPLE];
                }
                catch { }
                try
                {
                    llIsAll = (bool)dvDiscount[i][Cols.IS_ALL];
                }
                catch { }
                try
                {
                    lnOrderQty = (double)dvDiscount[i][Cols.LocalOrderQty];
                }
                catch { }
                try
                {
                    lnValue = (double)dvDiscount[i][Cols.AMOUNT];
                }
                catch { }

                if (!llIsPercent)
                {
                    if (llIsAll)
                    {
                        if (llIsMultiple)
                        {
                            // A multiple rule pays the value once per full threshold reached.
                            // Example: quantity 7, threshold 3 and value 2 give floor(2.33) * 2 =
                            // 4.
                            lnDis = System.Math.Round(System.Math.Floor(pOrderQty / lnOrderQty) * lnValue, FrmMain.piDecimal, FrmMain.pMRound);
                        }
                        else if (pOrderQty >= lnOrderQty)
                        {
                            lnDis = lnValue;
                        }
                    }
                    else if (pFittingFor == dvDiscount[i][Cols.FITTING_FOR].ToString())
                    {
                        if (llIsMultiple)
                        {
                            lnDis = System.Math.Round(System.Math.Floor(pOrderQty / lnOrderQty) * lnValue, FrmMain.piDecimal, FrmMain.pMRound);
                        }
                        else if (pOrderQty >= lnOrderQty)
                        {
                            lnDis = lnValue;
                        }
                    }
                }
                else if (llIsAll)
                {
                    // The percentage is taken of the ordered quantity. Example: quantity 4 at 10
                    // percent gives 0.4, and only when the threshold is met.
                    if (pOrderQty >= lnOrderQty)
                    {
                        lnDis = System.Math.Round(pOrderQty * lnValue / 100, FrmMain.piDecimal, FrmMain.pMRound);
                    }
                }
                else if (pFittingFor == dvDiscount[i][Cols.FITTING_FOR].ToString() && pOrderQty >= lnOrderQty)
                {
                    lnDis = System.Math.Round(pOrderQty * lnValue / 100, FrmMain.piDecimal, FrmMain.pMRound);
                }
            }
            return lnDis;
        }

        //Pick a line from the lookup grid by mouse
        private void OnFittingLookupClick(object sender, EventArgs e)
        {
            // The hit test converts the mouse position to the sender's client coordinates. A
            // non-negative row handle means a data row was clicked.
            int lnPosition = this.BindingContext[dvInvoiceLines].Position;
            if (lnPosition != -1)
            {
                GridHitInfo loHitInfo = oView4.MainView.CalcHitInfo((sender as Control).PointToClient(Control.MousePosition));
                if (loHitInfo.RowHandle >= 0)
                {
                    GridViewInfo loViewInfo = (GridViewInfo)oView4.MainView.GetViewInfo();
                    loViewInfo.GetGridCellInfo(loHitInfo);
                    DataRow loRow = oView4.MainView.GetDataRow(loHitInfo.RowHandle);
                    if (loRow != null)
                    {
                        // Copies the picked lookup row's fitting fields onto the current invoice
                        // line and commits the edit.
                        dvInvoiceLines[lnPosition][Cols.FITTING_FOR] = loRow[Cols.FITTING_FOR];
                        dvInvoiceLines[lnPosition][Cols.FITTING_DESC] = loRow[Cols.LKP_DESC];
                        dvInvoiceLines[lnPosition][Cols.FITTING_TYPE] = loRow[Cols.LKP_TYPE];
                        dvInvoiceLines[lnPosition][Cols.FITTING_SIZE] = loRow[Cols.LKP_SIZE];
                        dvInvoiceLines[lnPosition][Cols.FITTING_COLOR] = loRow[Cols.LKP_COLOR];
                        dvInvoiceLines[lnPosition][Cols.FITTING_MODEL] = loRow[Cols.LKP_MODEL];
                        dvInvoiceLines[lnPosition][Cols.FITTING_PRICE] = loRow[Cols.LKP_PRICE];
                        dvInvoiceLines[lnPosition].EndEdit();
                    }
                }
            }

            // The popup closes even when no row was hit. A new detail line is added only when the
            // form is in neither edit nor view mode.
            glFittingPopUp.Close();
            dgDetail.Focus();
            if (!pbIsEditMode && !pbIsViewMode)
            {
                AddNewDetailLine();
            }
            pbIsLookupClosed = true;
        }

        //Pick a line from the lookup grid by keyboard
        private void OnFittingLookupKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter takes the lookup row from the currency manager's position instead of the
                // mouse, then copies the same fields as the click handler.
                int lnPosition = this.BindingContext[dvInvoiceLines].Position;
                if (lnPosition != -1)
                {
                    int lnLookupPos = this.BindingContext[dvFittingLookup].Position;
                    if (lnLookupPos != -1)
                    {
                        dvInvoiceLines[lnPosition][Cols.FITTING_FOR] = dvFittingLookup[lnLookupPos][Cols.FITTING_FOR];
                        dvInvoiceLines[lnPosition][Cols.FITTING_DESC] = dvFittingLookup[lnLookupPos][Cols.LKP_DESC];
                        dvInvoiceLines[lnPosition][Cols.FITTING_TYPE] = dvFittingLookup[lnLookupPos][Cols.LKP_TYPE];
                        dvInvoiceLines[lnPosition][Cols.FITTING_SIZE] = dvFittingLookup[lnLookupPos][Cols.LKP_SIZE];
                        dvInvoiceLines[lnPosition][Cols.FITTING_COLOR] = dvFittingLookup[lnLookupPos][Cols.LKP_COLOR];
                        dvInvoiceLines[lnPosition][Cols.FITTING_MODEL] = dvFittingLookup[lnLookupPos][Cols.LKP_MODEL];
                        dvInvoiceLines[lnPosition][Cols.FITTING_PRICE] = dvFittingLookup[lnLookupPos][Cols.LKP_PRICE];
                        dvInvoiceLines[lnPosition].EndEdit();
                    }
                }

                glFittingPopUp.Close();
                dgDetail.Focus();
                if (!pbIsEditMode && !pbIsViewMode)
                {
                    AddNewDetailLine();
                }
                pbIsLookupClosed = true;
                return;
            }

            // F4 and F6 close the popup without copying anything, but still add a line outside
            // edit and view modes.
            if (e.KeyCode == Keys.F4 || e.KeyCode == Keys.F6)
            {
                glFittingPopUp.Close();
                dgDetail.Focus();
                if (!pbIsEditMode && !pbIsViewMode)
                {
                    AddNewDetailLine();
                }
                pbIsLookupClosed = true;
            }
        }

        void OnclickedForeignInv()
        {
            bool llIsOnlineInv = FrmMain.pbIsOnlineInv;

            // The loop always breaks after one pass, so it acts as an if: the inventory is fetched
            // once when FrmMain.pbIsOnlineInv is set.
            while (llIsOnlineInv)
            {
                oGeneralPurpose.GetInventorySIx(SaleAcDB.Inventory);
                break;
            }

            string lszStkCode = "";
            Rectangle r;

            try
            {
                // A null editing value makes ToString throw. The catch then adds a new Sales row,
                // records its position and leaves the stock code empty.
                lszStkCode = dgrevenue.EditingValue.ToString();
            }
            catch
            {
                this.BindingContext[Sales].AddNew();
                gvMaster_lsPosition = this.BindingContext[Sales].Position;
            }

            if (lszStkCode.Length > 0)
            {
                dtv3SaleACDB.RowFilter = "";
                int liRowHandle = FrmMain.GetRowHandleByColumnValue(
                    oView3.GridView,
                    Cols.STK_CODE,
                    lszStkCode
                    );
                // Int32.MinValue is the value this code checks for when no grid row has that exact
                // stock code.
                if (liRowHandle != Int32.MinValue)
                {
                    FrmMain.FocusTo(
                        oView3.GridView,
                        Cols.STK_CODE,
                        liRowHandle
                        );
                    // When the view is not ready the popup is shown and the row is focused again,
                    // then the method returns early.
                    if (!oView3.GridView.GetViewInfo().IsReady)
                    {
                        r = FrmMain.GetCellRect(dgrevenue,
                            dgrevenue.FocusedRowHandle, dgrevenue.FocusedColumn);
                        glItemPopUp.Show(LItemPanel, r);
                        FrmMain.FocusTo(
                                    oView3.GridView,
                                    Cols.STK_CODE,
                                    liRowHandle
                                    );
                        return;
                    }
                }
                else
                {
                    // Without an exact match the list is narrowed to codes or descriptions
                    // containing the text. If nothing matches, the filter is cleared and the full
                    // list shows.
                    string lszSearch = lszStkCode.Replace("'", "''");
                    dtv3SaleACDB.RowFilter = "(" + Cols.STK_CODE +
                        " LIKE '%" + lszSearch + "%' or " +
                        Cols.DESCRIPTION + " LIKE '%" + lszSearch +
                        "%')";
                    if (dtv3SaleACDB.Count == 0)
                    {
                        dtv3SaleACDB.RowFilter = "";
                    }
                }
            }
            else
            {
                dtv3SaleACDB.RowFilter = "";
                // With no stock code typed the full list is shown, scrolled to dtStr1 when it is
                // set.
                if (!string.IsNullOrEmpty(dtStr1))
                {
                    FrmMain.FocusAndScrollTo(
                        oView3.GridView,
                        Cols.STK_CODE,
                        dtStr1
                    );
                }
            }

            // The popup opens at the rectangle of the focused cell in dgrevenue.
            r = FrmMain.GetCellRect(dgrevenue,
                           dgrevenue.FocusedRowHandle, dgrevenue.FocusedColumn);
            glItemPopUp.Show(LItemPanel, r);
        }
    }
}
