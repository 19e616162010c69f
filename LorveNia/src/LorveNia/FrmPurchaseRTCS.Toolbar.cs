/*
 * Copies returned lines from a supplier document into the detail grid and saves them as
 * purchase-return documents, one per source value, in a single ODBC transaction. Rows are loaded
 * from the database into PurchaseDetailR, either for one DocNo or for a date range. AddSelect
 * copies them into dvPurchaseDetail. SaveData_Processing then writes one header per distinct
 * DataSource value through CldInfo1 and PostPurchase, sharing FrmMain.pTransaction and the
 * saveSucceeded flag. The rest of the file handles number-picker dialogs, exchange-rate edits, lot
 * selection, report design, and the delayed showing of the ahbc tab while the window is maximized
 * or restored.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.Odbc;
using DevExpress.XtraReports.UI;

namespace LorveNia 
{
    public partial class FrmPurchaseRTCS : MDIForm
    {
        /// <summary>
        /// Checks each row of aheh against the stock balance found by agxc and runs agxb for each
        /// row that has enough stock. Rows that fail the check are written to the error log. Both
        /// commands run inside FrmMain.pTransaction, so this must be called while
        /// SaveData_Processing holds that transaction open.
        /// </summary>
        void PostInventory()
        {
            // Clearing the filter makes Count and the indexer cover every row of the view, not
            // just the rows a previous filter left visible.
            aheh.RowFilter = "";
            if (aheh.Count > 0)
            {
                // An ODBC command on a connection with a pending transaction must have its
                // Transaction property set, or executing it throws.
                agxc.Transaction = FrmMain.pTransaction;
                agxb.Transaction = FrmMain.pTransaction;
            }
            for (int iv = 0; iv < aheh.Count; iv++)
            {
                double dQtyBalance = 0;
                double dQty;
                int iSeqD = 0;
                bool bClearWH1 = true;
                try
                {
                    // This is an unboxing cast, so it succeeds only when the column holds a boxed
                    // double. DBNull or any other type skips the row without logging.
                    dQty = (double)aheh[iv]["Quantity"];
                }
                catch
                {
                    continue;
                }
                // The balance lookup is keyed on four columns of the row, so the same stock code
                // in another location, lot or cost is looked up separately.
                agxc.Parameters["stock_code"].Value = aheh[iv]["stock_code"];
                agxc.Parameters["location_code"].Value = aheh[iv]["location_code"];
                agxc.Parameters["lot_number"].Value = aheh[iv]["lot_number"];
                agxc.Parameters["Aver_Cost"].Value = aheh[iv]["Aver_Cost"];
                this.dataReader = agxc.ExecuteReader();
                // Only the first returned row is read. If no row comes back, bClearWH1 stays true
                // and the row is rejected below.
                if (dataReader.HasRows && dataReader.Read())
                {
                    try
                    {
                        // Going through ToString lets this accept any numeric column type. A value
                        // that cannot be parsed counts as zero, which also rejects the row at the
                        // check below.
                        dQtyBalance = double.Parse(dataReader["Balance"].ToString());
                    }
                    catch
                    {
                        dQtyBalance = 0;
                    }
                    try
                    {
                        // A bad seq shows a message but does not reject the row, so the update can
                        // still run with iSeqD left at 0.
                        iSeqD = int.Parse(dataReader["seq"].ToString());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    bClearWH1 = false;
                }
                // The reader is closed before the update below and before the next row's query,
                // because both run on the same connection.
                dataReader.Close();
                // A row passes only if a balance row was found, the balance is nonzero and it
                // covers the quantity. With a balance of 10 and a quantity of 4 the update runs;
                // with a balance of 3 and a quantity of 4 (3 - 4 = -1) the row is logged and
                // skipped.
                if (dQtyBalance == 0 | dQtyBalance - dQty < 0 | bClearWH1)
                {
                    string sShortQty = "stock_code:" + aheh[iv]["stock_code"].ToString() + " location_code:" + aheh[iv]["location_code"].ToString() + " lot_number:" + aheh[iv]["lot_number"].ToString() + " Aver_Cost:" + aheh[iv]["Aver_Cost"].ToString();
                    WriteErrLog(sShortQty);
                    continue;
                }
                // The parameters receive the balance read and the row's quantity. The seq found in
                // the lookup picks which balance row to change.
                agxb.Parameters["@quantity"].Value = dQtyBalance;
                agxb.Parameters["@balance"].Value = dQty;
                agxb.Parameters["seq"].Value = iSeqD;
                try
                {
                    // The update runs only while saveSucceeded is set, which SaveData_Processing does
                    // before opening the transaction.
                    if (saveSucceeded)
                    {
                        agxb.ExecuteNonQuery();
                    }
                }
                catch (System.Exception ex)
                {
                    // A failed update is only logged. The loop goes on with the next row and the
                    // transaction is left open.
                    WriteErrLog(ex.Message);
                }
            }
        }

        void tbSaveAS_Click(object sender, System.EventArgs e)
        {
            tbSaveAS_Processing();
        }

        /// <summary>
        /// Collects the first column of every row returned by agxd and offers them in
        /// FrmLastNumber. If agya is set, the number picked there is passed through agxx.AddNumber
        /// and written into cboPurchaseNo.
        /// </summary>
        void tbSaveAS_Processing()
        {
            System.Collections.ArrayList qq = new System.Collections.ArrayList();
            // The shared connection is opened only when it is closed, but it is closed at the end
            // either way.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            dataReader = agxd.ExecuteReader();
            while (dataReader.Read())
            {
                try
                {
                    // Values are trimmed. A row whose value throws is skipped, so the list can be
                    // shorter than the result set.
                    qq.Add(dataReader[0].ToString().Trim());
                }
                catch
                {
                }
            }
            dataReader.Close();
            FrmMain.ConnectionStd.Close();
            using (FrmLastNumber fReplace = new FrmLastNumber())
            {
                fReplace.Text = this.ahkz.Text;
                // The dialog is modal. szNumber is read only after it closes.
                fReplace.ListBoxLastNumber.DataSource = qq;
                fReplace.ShowDialog(this);
                // The chosen number is applied only when agya is set. An empty choice leaves cboPurchaseNo
                // unchanged.
                if (agya)
                {
                    if (!string.IsNullOrEmpty(fReplace.szNumber))
                    {
                        cboPurchaseNo.ResetText();
                        // ResetText clears the text first, so setting SelectedText leaves only the
                        // new number in the box.
                        cboPurchaseNo.SelectedText = agxx.AddNumber(fReplace.szNumber);
                    }
                }
            }
        }

        void tbSearch_Click(object sender, System.EventArgs e)
        {
            tbSearch_Processing();
        }

        /// <summary>
        /// Same flow as tbSaveAS_Processing, but the list comes from agxx.GetMissingNumberPO for
        /// the "P-RT-RC" series and needs no query here.
        /// </summary>
        void tbSearch_Processing()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            System.Collections.ArrayList qq = new System.Collections.ArrayList();
            // The wait cursor covers only this lookup and is restored before the dialog opens.
            agxx.GetMissingNumberPO(qq, "P-RT-RC");
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            using (FrmLastNumber fReplace = new FrmLastNumber())
            {
                fReplace.Text = this.ahky.Text;
                fReplace.ListBoxLastNumber.DataSource = qq;
                fReplace.ShowDialog(this);
                if (agya)
                {
                    if (!string.IsNullOrEmpty(fReplace.szNumber))
                    {
                        cboPurchaseNo.ResetText();
                        // Unlike tbSaveAS_Processing, the picked number is used as it is, without
                        // AddNumber.
                        cboPurchaseNo.SelectedText = fReplace.szNumber;
                    }
                }
            }
        }

        /// <summary>
        /// Hides the ahbc tab, reapplies control sizes through agxx.ControlsSizeGet with agyt and
        /// agys, and puts the caret at the start of several combo boxes.
        /// </summary>
        void FrmPurchaseRTCS_VisibleChanged(object sender, System.EventArgs e)
        {
            // Once ShowReportDelayed has set ahlj for a maximized window, this reset is skipped
            // unless agyr is also set.
            if (ahlj && !agyr)
            {
                return;
            }
            this.ahbc.Visible = false;
            agxx.ControlsSizeGet(this, agyt, agys);
            // Select(0, 0) leaves no text highlighted and puts the caret at the start.
            this.cboPurchaseNo.Select(0, 0);
            this.cboDetailOption.Select(0, 0);
            this.cboAddressSelect.Select(0, 0);
            this.comboBox12.Select(0, 0);
            this.cboInvRDescription.Select(0, 0);
        }

        void tbReport_MouseHover(object sender, EventArgs e)
        {
            ahbc.Visible = true;
        }

        /// <summary>
        /// Runs the visibility reset first (which hides ahbc), then shows ahbc again and moves
        /// focus to cboPurchaseNo.
        /// </summary>
        void tbReport_Click(object sender, System.EventArgs e)
        {
            FrmPurchaseRTCS_VisibleChanged(sender, e);
            ahbc.Visible = true;
            cboPurchaseNo.Select();
        }

        /// <summary>
        /// Tracks whether the user maximized or restored the window through the system menu or the
        /// caption buttons, and keeps the result in FrmMain.pbIsMaximized.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x112)
            {
                // For WM_SYSCOMMAND (0x112) the low four bits of WParam are masked off before
                // comparing with SC_RESTORE (0xF120) and SC_MAXIMIZE (0xF030). Any other command
                // leaves the flag unchanged.
                bool ac = ((int)m.WParam & 0xFFF0) == 0xF120 | ((int)m.WParam & 0xFFF0) == 0xF030;
                if (ac)
                {
                    FrmMain.pbIsMaximized = false;
                    if (((int)m.WParam & 0xFFF0) == 0xF030)
                    {
                        FrmMain.pbIsMaximized = true;
                    }
                }
            }
            // The message is always passed on, so the window still maximizes or restores normally.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Shows ahbc after a short delay on a worker thread. It is skipped when the window is
        /// maximized and a previous delayed show already recorded that state in ahlj.
        /// </summary>
        void FrmPurchaseRTCS_MouseEnter(object sender, System.EventArgs e)
        {
            if (FrmMain.pbIsMaximized && ahlj)
            {
                return;
            }
            ahlj = false;
            // The window state is read here on the UI thread and passed to the worker as a value.
            bool bMaximized = this.WindowState == FormWindowState.Maximized;
            System.Threading.ThreadStart starter = () => ShowReportDelayed(bMaximized);
            System.Threading.Thread thou = new System.Threading.Thread(starter);
            // Every entry that passes the check starts its own thread, so quick repeated entries
            // can queue several delayed shows.
            thou.Start();
        }

        /// <summary>
        /// Runs on a worker thread. After 200 ms it records the captured window state in ahlj and
        /// shows ahbc on the UI thread.
        /// </summary>
        private void ShowReportDelayed(bool bMaximized)
        {
            System.Threading.Thread.Sleep(200);
            ahlj = bMaximized;
            try
            {
                // Invoke marshals ShowReportTab onto the control's UI thread. Any exception, for
                // example when the form has closed during the delay, is swallowed.
                ahbc.Invoke(new System.Windows.Forms.MethodInvoker(ShowReportTab));
            }
            catch
            {
            }
        }

        private void ShowReportTab()
        {
            ahbc.Visible = true;
        }

        /// <summary>
        /// agyp marks that the rate box had focus, so the Leave handler compares against this
        /// starting rate.
        /// </summary>
        void ExchangeRate_Enter(object sender, System.EventArgs e)
        {
            agyp = true;
            // This is the rate at the time of focus. Non-numeric text counts as 0.
            double.TryParse(ahcd.Text, out agze);
        }

        void ExchangeRate_Leave(object sender, System.EventArgs e)
        {
            if (agyp)
            {
                double dRate;
                // Only a change that survives rounding to piDecimalC rewrites the lines. With
                // piDecimalC = 4, 1.23451 and 1.23454 both round to 1.2345, so nothing changes.
                // Non-numeric text leaves the lines as they are.
                if (double.TryParse(ahcd.Text, out dRate) && System.Math.Round(agze, FrmMain.piDecimalC) != System.Math.Round(dRate, FrmMain.piDecimalC))
                {
                    // The new rate goes into Field01 of every detail row visible through the view.
                    // EndEdit commits each row before the totals are recomputed.
                    for (int i = 0; i < dvPurchaseDetail.Count; i++)
                    {
                        dvPurchaseDetail[i]["Field01"] = dRate;
                        dvPurchaseDetail[i].EndEdit();
                    }
                    SumValue();
                }
            }
            // Reset whether or not lines changed, so a Leave without a matching Enter does
            // nothing.
            agyp = false;
        }

        /// <summary>
        /// Opens FrmLotNumber for the current detail line. If the user confirms a lot, its
        /// reference and expiry date are stored on that line.
        /// </summary>
        void SelectLotNumber()
        {
            // There must be a current row. At position -1 the indexing below throws.
            int iPos = BindingContext[dvPurchaseDetail].Position;
            string sReference = "";
            DateTime dExpiryDate = System.DateTime.Today;
            using (FrmLotNumber fDialog = new FrmLotNumber())
            {
                // seq is unboxed to int, so the column must hold a boxed Int32.
                fDialog.LoadData(dvPurchaseDetail[iPos]["stock_code"].ToString(), (int)dvPurchaseDetail[iPos]["seq"]);
                fDialog.ShowDialog(this);
                sReference = fDialog.szReference;
                dExpiryDate = fDialog.dtExpiryDate;
                // The reference and date are always read from the dialog, but written to the line
                // only when bSelect is set.
                if (fDialog.bSelect)
                {
                    dvPurchaseDetail[iPos]["lot_unit_put"] = sReference;
                    dvPurchaseDetail[iPos]["expiry_date"] = dExpiryDate;
                    dvPurchaseDetail[iPos].EndEdit();
                    // The document number is refreshed through RunNumber only when neither agya
                    // nor agxz is set.
                    if (!agya && !agxz)
                    {
                        RunNumber();
                    }
                }
            }
        }

        /// <summary>
        /// Reloads PurchaseDetailR from agxh for the From–To range chosen in the two date pickers.
        /// </summary>
        private void GetDataByDate()
        {
            // The round trip through ToShortDateString drops the time of day, leaving midnight of
            // the chosen date.
            System.DateTime dDateBgn = System.DateTime.Parse(dtpHistoryFrom.Value.ToShortDateString());
            System.DateTime dDateEnd = System.DateTime.Parse(dtpHistoryTo.Value.ToShortDateString());
            // The end bound becomes midnight after the To date. A To date of day D is sent as the
            // start of D+1, so a query that compares with < still covers all of day D.
            dDateEnd = dDateEnd.AddDays(1);
            agxh.Parameters["@DataBgn"].Value = dDateBgn;
            agxh.Parameters["@DateEnd"].Value = dDateEnd;
            try
            {
                // The table is emptied first so the load replaces the old rows rather than adding
                // to them. Errors here are ignored.
                dsInventoryData.PurchaseDetailR.Clear();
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
                // A failed query leaves the table empty or partly filled, with no message.
                dsInventoryData.PurchaseDetailR.Load(agxh.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Builds a new report from the layout chosen in cboDetailOption, opens it in
        /// ReportDesigner, and refreshes the report list if the designer saved it under a new name.
        /// </summary>
        private void tbCreate_Click_Processing()
        {
            this.ahlg = "";
            Cursor.Current = Cursors.WaitCursor;
            currentReport = new DevExpress.XtraReports.UI.XtraReport();
            // cboDetailOption must have a selected value that parses as an int. Otherwise this
            // throws before the designer opens.
            agxx.CreateReport(currentReport, int.Parse(this.cboDetailOption.SelectedValue.ToString()));
            // Clone copies only the schema of dvPOReport's table, so the designer sees the field
            // list with no rows.
            DataTable accpayable000 = this.dvPOReport.Table.Clone();
            currentReport.DataSource = accpayable000;
            ReportDesigner zzz = new ReportDesigner();
            zzz.iID = int.Parse(this.cboDetailOption.SelectedValue.ToString());
            zzz.szRepType = strAppCode;
            zzz.xrDesignPanel.OpenReport(currentReport);
            try
            {
                zzz.ShowDialog();
            }
            finally
            {
                // The finally block makes the list refresh and Dispose happen even if ShowDialog
                // throws.
                if (!string.IsNullOrEmpty(zzz.szNewName))
                {
                    RefreshReportList(zzz.szNewName);
                }
                zzz.Dispose();
            }
        }

        /// <summary>
        /// Rebuilds the report list in cboDetailOption and selects reportName. This happens only
        /// while ahbc is on its first tab and the combo already has a selection.
        /// </summary>
        private void RefreshReportList(string reportName)
        {
            if (ahbc.SelectedIndex != 0)
            {
                return;
            }
            if (cboDetailOption.SelectedIndex == -1)
            {
                return;
            }
            // The combo is pointed at ahae before ahad is cleared and refilled, so it is never
            // bound to the list while that list is being rebuilt.
            cboDetailOption.DataSource = ahae;
            ahad.Clear();
            agxx.SetComboBoxRep(strAppCode, ahad);
            cboDetailOption.DataSource = ahad;
            // FindString matches by prefix and returns the first hit. If nothing matches, the
            // result is -1 and the combo is left with no selection.
            cboDetailOption.SelectedIndex = cboDetailOption.FindString(reportName);
        }

        /// <summary>
        /// Once the end-user designer has loaded, sets the report's Localization and Appearance
        /// properties to false through their property descriptors, which go through the design-time
        /// property system rather than a direct assignment.
        /// </summary>
        void rtReportDesigner_DesignerLoaded(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e)
        {
            DevExpress.XtraReports.UserDesigner.XRDesignPanel acc = e.DesignerHost.GetService(typeof(DevExpress.XtraReports.UserDesigner.XRDesignPanel)) as DevExpress.XtraReports.UserDesigner.XRDesignPanel;
            System.ComponentModel.PropertyDescriptor reportAlias = System.ComponentModel.TypeDescriptor.GetProperties(acc.Report)["Localization"];
            reportAlias.SetValue(acc.Report, false);
            reportAlias = System.ComponentModel.TypeDescriptor.GetProperties(acc.Report)["Appearance"];
            reportAlias.SetValue(acc.Report, false);
        }

        /// <summary>
        /// Reloads the returned lines for the current vendor document. It then either copies them
        /// into the grid (aher checked) or saves them straight away as return documents.
        /// </summary>
        void tbRefresh_Click(object sender, System.EventArgs e)
        {
            int q = this.BindingContext[dvVendor].Position;
            if (q == -1)
            {
                return;
            }
            // Both grids are unbound while their tables are emptied and refilled, and rebound at
            // the end.
            gridDetail.DataSource = null;
            gridHistory.DataSource = null;
            Cursor.Current = Cursors.WaitCursor;
            string u = dvVendor[this.BindingContext[dvVendor].Position]["DocNo"].ToString();
            // When agya is set, the detail table is cleared and AcceptChanges drops the deleted
            // rows. Otherwise each row is removed through the binding manager.
            if (agya)
            {
                try
                {
                    dsInventoryData.PurchaseDetail.Clear();
                }
                catch
                {
                }
                dsInventoryData.PurchaseDetail.AcceptChanges();
            }
            else
            {
                // Removal runs from the last index down, so removing a row does not shift the
                // indexes still to be visited.
                for (int i = dvPurchaseDetail.Count - 1; i >= 0; i--)
                {
                    this.BindingContext[dvPurchaseDetail].RemoveAt(i);
                }
            }
            // u is the DocNo of the current dvVendor row. GetData_Processing loads that document's
            // lines into PurchaseDetailR.
            GetData_Processing(u);
            if (aher.Checked)
            {
                AddSelect("", cboPurchaseNo.Text);
                if (!agya & !agxz)
                {
                    RunNumber();
                }
            }
            else
            {
                // In this branch the lines are saved as documents at once rather than shown for
                // editing.
                SaveData_Processing(u);
            }
            SumValue();
            gridDetail.DataSource = dvPurchaseDetail;
            gridHistory.DataSource = dvPurchaseDetailR;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Loads PurchaseDetailR for one DocNo through agxi, replacing its old rows. Open, load and
        /// close follow the same pattern as GetDataByDate, and load errors are swallowed the same
        /// way.
        /// </summary>
        void GetData_Processing(string docno)
        {
            agxi.Parameters["DocNo"].Value = docno;
            try
            {
                dsInventoryData.PurchaseDetailR.Clear();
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
                dsInventoryData.PurchaseDetailR.Load(agxi.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Appends one dvPurchaseDetail row for each matching dvPurchaseDetailR row. getItem0000
        /// selects the source and getDocument00000 is stamped on each new line.
        /// </summary>
        void AddSelect(string getItem0000, string getDocument00000)
        {
            gridDetail.DataSource = null;
            if (string.IsNullOrEmpty(getItem0000))
            {
                // With no source given, every line with a nonzero qty is taken. With a source
                // given, the qty filter is not applied.
                dvPurchaseDetailR.RowFilter = "qty <>0";
            }
            else
            {
                // Single quotes are doubled for RowFilter syntax, so a source value A'1 becomes
                // the filter DataSource ='A''1'. The filter and sort stay on the view after this
                // method returns.
                dvPurchaseDetailR.RowFilter = "DataSource ='" + getItem0000.Replace("'", "''") + "'";
            }
            dvPurchaseDetailR.Sort = "DocNo ASC";
            int trackcount = 0;
            double x_amount = 0;
            double dbamount0 = 0;
            double unitprice000 = 0;
            for (int ssise = 0; ssise < dvPurchaseDetailR.Count; ssise++)
            {
                // AddNew adds a row and makes it current, so Position is the index of the row to
                // fill.
                this.BindingContext[dvPurchaseDetail].AddNew();
                trackcount = this.BindingContext[dvPurchaseDetail].Position;
                try
                {
                    unitprice000 = (double)dvPurchaseDetailR[ssise]["UnitPrice"];
                }
                catch
                {
                    unitprice000 = 0;
                }
                try
                {
                    x_amount = (double)dvPurchaseDetailR[ssise]["quantity"];
                }
                catch
                {
                    x_amount = 0;
                }
                if (unitprice000 != 0 && x_amount != 0)
                {
                    // The amount is rounded as a decimal to piDecimal places using pMRound. For
                    // example, 3 × 1.235 = 3.705 becomes 3.71 with AwayFromZero, or 3.70 with
                    // ToEven, at 2 places.
                    dbamount0 = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(x_amount * unitprice000), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    dbamount0 = 0;
                }
                dvPurchaseDetail[trackcount]["stock_code"] = dvPurchaseDetailR[ssise]["stock_code"];
                // Every copied line gets the unit "SET", whatever the source row holds.
                dvPurchaseDetail[trackcount]["Uom"] = "SET";
                dvPurchaseDetail[trackcount]["description"] = dvPurchaseDetailR[ssise]["description"];
                dvPurchaseDetail[trackcount]["Quantity"] = dvPurchaseDetailR[ssise]["quantity"];
                dvPurchaseDetail[trackcount]["oc_unit_price"] = dvPurchaseDetailR[ssise]["oc_unit_price"];
                dvPurchaseDetail[trackcount]["UnitPrice"] = dvPurchaseDetailR[ssise]["UnitPrice"];
                dvPurchaseDetail[trackcount]["Amount"] = dbamount0;
                dvPurchaseDetail[trackcount]["project_code"] = dvPurchaseDetailR[ssise]["project_code"];
                dvPurchaseDetail[trackcount]["Aver_Cost"] = dvPurchaseDetailR[ssise]["Aver_Cost"];
                dvPurchaseDetail[trackcount]["re_job_no"] = dvPurchaseDetailR[ssise]["re_job_no"];
                dvPurchaseDetail[trackcount]["Field02"] = dvPurchaseDetailR[ssise]["Field02"];
                dvPurchaseDetail[trackcount]["Field03"] = dvPurchaseDetailR[ssise]["Field03"];
                // DataSource on the new line holds the target document number. The source row's
                // own DataSource goes to RecordSource, and its seq to item_no.
                dvPurchaseDetail[trackcount]["DataSource"] = getDocument00000;
                dvPurchaseDetail[trackcount]["oc_item_code"] = dvPurchaseDetailR[ssise]["oc_item_code"];
                dvPurchaseDetail[trackcount]["lot_unit_put"] = dvPurchaseDetailR[ssise]["lot_unit_put"];
                dvPurchaseDetail[trackcount]["job_no"] = dvPurchaseDetailR[ssise]["job_no"];
                dvPurchaseDetail[trackcount]["item_no"] = dvPurchaseDetailR[ssise]["seq"];
                dvPurchaseDetail[trackcount]["RecordSource"] = dvPurchaseDetailR[ssise]["DataSource"];
                dvPurchaseDetail[trackcount].EndEdit();
            }
            gridDetail.DataSource = dvPurchaseDetail;
        }

        /// <summary>
        /// Saves the loaded lines as one return document per distinct DataSource value in
        /// PurchaseDetailR, all in one ReadCommitted transaction. It then reloads the purchase
        /// list, reselects the typed number and runs MReports.
        /// </summary>
        void SaveData_Processing(string docno)
        {
            System.Collections.ArrayList lc = new System.Collections.ArrayList();
            dvPurchaseDetailR.RowFilter = "";
            // With the filter cleared, lc receives the DataSource values that GetDistinct collects
            // from every row. Each entry produces one document.
            FrmMain.GetDistinct(dvPurchaseDetailR, "DataSource", lc);
            string ddd = "";
            string ssl = "";
            string ids = "";
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // saveSucceeded is set before the transaction begins. The header insert, PostPurchase,
            // PostInventory and the commit all check it.
            saveSucceeded = true;
            // The transaction is stored in FrmMain.pTransaction so that other commands, such as
            // those in PostInventory, can enlist in it.
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
            cmdInsertHeader.Transaction = FrmMain.pTransaction;
            cmdInsertLine.Transaction = FrmMain.pTransaction;
            // The typed number is kept so the same entry can be reselected after the list is
            // reloaded.
            ids = cboPurchaseNo.Text;
            for (int i = 0; i < lc.Count; i++)
            {
                ddd = lc[i].ToString();
                try
                {
                    // The detail table is emptied for each source, so it holds only that source's
                    // lines when PostPurchase runs.
                    dsInventoryData.PurchaseDetail.Clear();
                }
                catch
                {
                }
                dsInventoryData.PurchaseDetail.AcceptChanges();
                if (i == 0)
                {
                    // The first source keeps the number typed in cboPurchaseNo. Each later source takes a
                    // fresh number.
                    ssl = ids;
                    CldInfo1(ssl, docno, agzk, false);
                }
                else
                {
                    // Later sources get a new number, by department when pbDepartmentNo is set or
                    // from series 5 otherwise. The number is saved as the last one used before the
                    // header is written.
                    if (FrmMain.pbDepartmentNo)
                    {
                        ssl = agxx.GetNewNumberDep(FrmMain.pszDepartmentNo, "P-RT-RC");
                    }
                    else
                    {
                        ssl = agxx.GetNewNumberLo(5);
                    }
                    if (FrmMain.pbDepartmentNo)
                    {
                        agxx.SaveLastNumberDep(FrmMain.pszDepartmentNo, "P-RT-RC", ssl);
                    }
                    else
                    {
                        agxx.SaveLastNumberLo(5, ssl);
                    }
                    if (saveSucceeded)
                    {
                        CldInfo1(ssl, docno, agzk, false);
                    }
                }
                // Copies this source's lines into the detail table, each marked with document
                // number ssl.
                AddSelect(ddd, ssl);
                if (saveSucceeded)
                {
                    PostPurchase(ssl, agzk);
                }
            }
            // The commit happens only while saveSucceeded is still set. A failed commit is only
            // logged.
            if (saveSucceeded)
            {
                try
                {
                    FrmMain.pTransaction.Commit();
                }
                catch (Exception ex)
                {
                    WriteErrLog(ex.Message);
                }
            }
            try
            {
                dsInventoryData.Purchase.Clear();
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
                // The purchase list is reloaded after the commit so the new numbers can be found
                // in cboPurchaseNo.
                dsInventoryData.Purchase.Load(agxj.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
            // FindStringExact returns -1 if the typed number is not in the reloaded list, which
            // leaves the combo with no selection.
            cboPurchaseNo.SelectedIndex = cboPurchaseNo.FindStringExact(ids);
            gridDetail.DataSource = dvPurchaseDetail;
            MReports(agxs);
        }

        /// <summary>
        /// Writes the dates, amendment flag and agzj from the form into currentPurchase, then
        /// inserts one header row built from it. Since only the three arguments change between
        /// calls, every document in one save shares the remaining header values.
        /// </summary>
        void CldInfo1(string trackstocks, string docnos, string Sourcecode, bool zhis)
        {
            currentPurchase["DocDate"] = ahdj.Value.Date;
            currentPurchase["Amendment"] = zhis;
            currentPurchase["CurrencyRate"] = ahdi.Value.Date;
            currentPurchase["CreditTerm"] = ahee.Value.Date;
            currentPurchase["QtySets"] = agzj;
            // EndEdit commits the row, so the reads below see the values just set.
            currentPurchase.EndEdit();
            cmdInsertHeader.Parameters["@operator_id"].Value = FrmMain.psEmployee_id;
            cmdInsertHeader.Parameters["Amendment"].Value = currentPurchase["Amendment"];
            // DocNo receives docnos (the source document), while the document's own number
            // trackstocks goes into DataSource, and Sourcecode into TotalTaxAmountF.
            cmdInsertHeader.Parameters["DocNo"].Value = docnos;
            cmdInsertHeader.Parameters["DocRef1"].Value = currentPurchase["DocRef1"];
            cmdInsertHeader.Parameters["Field01"].Value = currentPurchase["Field01"];
            cmdInsertHeader.Parameters["DocRef2"].Value = currentPurchase["DocRef2"];
            cmdInsertHeader.Parameters["DocDesc"].Value = currentPurchase["DocDesc"];
            cmdInsertHeader.Parameters["Field04"].Value = currentPurchase["Field04"];
            cmdInsertHeader.Parameters["CreditTerm"].Value = currentPurchase["CreditTerm"];
            cmdInsertHeader.Parameters["Supplier_code"].Value = currentPurchase["Supplier_code"];
            cmdInsertHeader.Parameters["supplier_name"].Value = currentPurchase["supplier_name"];
            cmdInsertHeader.Parameters["supplier_addr"].Value = currentPurchase["supplier_addr"];
            cmdInsertHeader.Parameters["supplier_tel"].Value = currentPurchase["supplier_tel"];
            cmdInsertHeader.Parameters["supplier_fax"].Value = currentPurchase["supplier_fax"];
            cmdInsertHeader.Parameters["supplier_contact"].Value = currentPurchase["supplier_contact"];
            cmdInsertHeader.Parameters["supplier_email"].Value = currentPurchase["supplier_email"];
            cmdInsertHeader.Parameters["job_no"].Value = currentPurchase["job_no"];
            cmdInsertHeader.Parameters["supplier_cur_code"].Value = currentPurchase["supplier_cur_code"];
            cmdInsertHeader.Parameters["DocDate"].Value = currentPurchase["DocDate"];
            cmdInsertHeader.Parameters["CurrencyRate"].Value = currentPurchase["CurrencyRate"];
            cmdInsertHeader.Parameters["Field05"].Value = currentPurchase["Field05"];
            cmdInsertHeader.Parameters["TotalAmountF"].Value = currentPurchase["TotalAmountF"];
            cmdInsertHeader.Parameters["DataSource"].Value = trackstocks;
            cmdInsertHeader.Parameters["TotalTaxAmount"].Value = currentPurchase["TotalTaxAmount"];
            cmdInsertHeader.Parameters["TotalTaxAmountF"].Value = Sourcecode;
            cmdInsertHeader.Parameters["TotalGoodsAmount"].Value = currentPurchase["TotalGoodsAmount"];
            cmdInsertHeader.Parameters["TotalGoodsAmountF"].Value = currentPurchase["TotalGoodsAmountF"];
            cmdInsertHeader.Parameters["TotalAdjAmount"].Value = currentPurchase["TotalAdjAmount"];
            cmdInsertHeader.Parameters["TotalAdjAmountF"].Value = currentPurchase["TotalAdjAmountF"];
            cmdInsertHeader.Parameters["ToLocCode"].Value = currentPurchase["ToLocCode"];
            cmdInsertHeader.Parameters["FromLocCode"].Value = currentPurchase["FromLocCode"];
            cmdInsertHeader.Parameters["ToDepartment"].Value = currentPurchase["ToDepartment"];
            cmdInsertHeader.Parameters["Field06"].Value = currentPurchase["Field06"];
            cmdInsertHeader.Parameters["Field07"].Value = currentPurchase["Field07"];
            cmdInsertHeader.Parameters["Field08"].Value = currentPurchase["Field08"];
            cmdInsertHeader.Parameters["Field09"].Value = currentPurchase["Field09"];
            cmdInsertHeader.Parameters["Field10"].Value = currentPurchase["Field10"];
            cmdInsertHeader.Parameters["Field11"].Value = currentPurchase["Field10"];
            cmdInsertHeader.Parameters["QtySets"].Value = currentPurchase["QtySets"];
            cmdInsertHeader.Parameters["Field02"].Value = currentPurchase["Field02"];
            cmdInsertHeader.Parameters["Field12"].Value = currentPurchase["Field12"];
            cmdInsertHeader.Parameters["Field13"].Value = currentPurchase["Field13"];
            cmdInsertHeader.Parameters["Field14"].Value = currentPurchase["Field14"];
            cmdInsertHeader.Parameters["Field15"].Value = currentPurchase["Field15"];
            cmdInsertHeader.Parameters["Field16"].Value = currentPurchase["Field16"];
            cmdInsertHeader.Parameters["Field17"].Value = currentPurchase["Field17"];
            cmdInsertHeader.Parameters["Field18"].Value = currentPurchase["Field18"];
            cmdInsertHeader.Parameters["Field19"].Value = currentPurchase["Field19"];
            cmdInsertHeader.Parameters["Field20"].Value = currentPurchase["Field20"];
            cmdInsertHeader.Parameters["@CreateUser_id"].Value = FrmMain.psEmployee_id;
            cmdInsertHeader.Parameters["@CreateDepartment"].Value = FrmMain.pszDepartmentNo;
            cmdInsertHeader.Parameters["@Timestamp"].Value = FrmMain.pdTimeStamp;
            try
            {
                // The insert runs only while saveSucceeded is set. A failure is logged and does
                // not stop the calling loop.
                if (saveSucceeded)
                {
                    cmdInsertHeader.ExecuteNonQuery();
                }
            }
            catch (System.Exception ex)
            {
                WriteErrLog(ex.Message);
            }
        }
    }
}
