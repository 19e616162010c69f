/*
 * Provides the number pickers, layout handling, detail-amount editing, stock check, report
 * designer launch and receipt loading for the sales entry form. Number pickers fill a list from a
 * data reader or from oGP, show it in FrmLastNumber, and write the chosen value into the receipt
 * box or the reference box. Leaving the receipt box reloads the order's lines into dv1 and then
 * either copies them into dv under one receipt or splits them across several receipts in one
 * database transaction through SaveSalesDetail. Most methods share FrmMain.ConnectionStd, opening
 * it only when closed and closing it again when done, so each database step leaves it closed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using System.Data.Odbc;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views;
using static LorveNia.LorveNiaEnum;
using DevExpress.XtraReports.UserDesigner;

namespace LorveNia
{
    public partial class FrmSalesRTCS : MDIForm
    {
        #region Private Function
        /// <summary>
        /// Lists earlier numbers and lets the user pick one; which command is read depends on
        /// whether the receipt box has focus. Rows whose first column cannot be read are skipped,
        /// and the connection is closed before the modal dialog opens.
        /// </summary>
        private void LastNumber()
        {
            System.Collections.ArrayList aValue = new System.Collections.ArrayList();
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // The same focus test is made again after the dialog, so the target box is chosen by
            // the focus at that moment.
            if (tcbReceiptNo.Focused == true)
            {
                odr = cmd.ExecuteReader();
            }
            else
            {
                odr = cmdSO.ExecuteReader();
            }
            while (odr.Read())
            {
                try
                {
                    aValue.Add(odr[0].ToString().Trim());
                }
                catch
                {

                }
            }
            odr.Close();
            FrmMain.ConnectionStd.Close();
            using (FrmLastNumber dialog = new FrmLastNumber())
            {
                dialog.Text = this.lastNumberToolStripMenuItem1.Text;
                dialog.ListBoxLastNumber.DataSource = aValue;
                dialog.ShowDialog(this);
                // An empty result, such as a closed dialog with no pick, changes nothing.
                if (!string.IsNullOrEmpty(dialog.szNumber))
                {
                    if (tcbReceiptNo.Focused == true)
                    {
                        // The receipt box is only rewritten when bNoItemMaster is set; otherwise
                        // the pick is dropped.
                        if (bNoItemMaster)
                        {
                            tcbReceiptNo.ResetText();
                            tcbReceiptNo.SelectedText = oGP.AddNumber(dialog.szNumber);
                        }
                    }
                    else
                    {
                        // The picked number is passed through oGP.AddNumber before it is shown,
                        // unlike MissingNumber, which uses the pick as it is.
                        tbxRefNo.Text = oGP.AddNumber(dialog.szNumber);
                        tbxRefNo.Refresh();
                        tbxRefNo.Focus();

                        // AddItem is skipped while deleting so a removal does not pull lines back
                        // in.
                        if (!deleting)
                        {
                            this.AddItem();
                        }
                    }
                }
            }
        }

        private void MissingNo(object sender, EventArgs e)
        {
            this.MissingNumber();
        }

        /// <summary>
        /// Same flow as LastNumber, but the list comes from oGP's missing-number lookups, SO
        /// numbers when the receipt box has focus and tax numbers otherwise, and the pick is
        /// written without passing through AddNumber.
        /// </summary>
        private void MissingNumber()
        {
            Cursor.Current = Cursors.WaitCursor;
            System.Collections.ArrayList aValue = new System.Collections.ArrayList();
            if (tcbReceiptNo.Focused == true)
            {
                oGP.GetMissingNumberSO(aValue, bv.axad(318905));
            }
            else
            {
                oGP.GetMissingNumberTax(aValue);
            }
            Cursor.Current = Cursors.Default;

            using (FrmLastNumber dialog = new FrmLastNumber())
            {
                dialog.Text = missingNumber.Text;
                dialog.ListBoxLastNumber.DataSource = aValue;
                dialog.ShowDialog(this);
                if (!string.IsNullOrEmpty(dialog.szNumber))
                {
                    if (tcbReceiptNo.Focused == true)
                    {
                        if (bNoItemMaster)
                        {
                            tcbReceiptNo.ResetText();
                            tcbReceiptNo.SelectedText = dialog.szNumber;
                        }
                    }
                    else
                    {
                        tbxRefNo.Text = dialog.szNumber;
                        tbxRefNo.Refresh();
                        tbxRefNo.Focus();
                        if (!deleting)
                        {
                            this.AddItem();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hides the tab control while controls are resized for a font change, then clears the text
        /// selection in each combo box so none shows highlighted text.
        /// </summary>
        private void DetailTabPage(object sender, EventArgs e)
        {
            // Skipped when bCalcSize is set and no grid load is running, which is the state
            // ShowTabAfterDelay leaves after a maximize.
            if (bCalcSize && !LoadGrid)
            {
                return;
            }
            this.tctrlSales.Visible = false;
            if (FrmMain.pbFontChange)
            {
                this.oGP.ControlsSizeGet(this, intWidth, intHeight);
            }

            tcbReceiptNo.Select(0, 0);
            tcbTerms.Select(0, 0);
            tcbShipTo.Select(0, 0);
            tcbRepNo.Select(0, 0);
            tcbWarehouse.Select(0, 0);
            tcbSaleType.Select(0, 0);
            tcbTemplateNo.Select(0, 0);
            tcbPOStatus.Select(0, 0);
            tcbDetailDeleveryPoint.Select(0, 0);
            tcbPayTo.Select(0, 0);
            tcbCategory.Select(0, 0);
        }

        private void EnterkeyTabPage(object sender, EventArgs e)
        {
            this.tctrlSales.Visible = true;
        }
       
        /// <summary>
        /// Runs the resize and selection reset, then shows the tabs again and puts the cursor in
        /// the receipt box.
        /// </summary>
        private void DetailTabPageShow(object sender, EventArgs e)
        {
            this.DetailTabPage(sender, e);
            this.tctrlSales.Visible = true;
            tcbReceiptNo.Select();
        }

        /// <summary>
        /// Watches system commands to keep FrmMain.pbIsMaximized in line with the window's maximize
        /// and restore state.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_MAXIMIZED = 0x0112;
            const int SC_MAXIMIZED = 0xF030;
            const int SC_RESTORED = 0xF120;

            // The low four bits of WParam are used by Windows internally, so they are masked off
            // before comparing; any other system command leaves the flag alone.
            if (m.Msg == WM_MAXIMIZED && (((int)m.WParam & 0xFFF0) == SC_RESTORED || ((int)m.WParam & 0xFFF0) == SC_MAXIMIZED))
            {
                FrmMain.pbIsMaximized = false;
                if (((int)m.WParam & 0xFFF0) == SC_MAXIMIZED)
                {
                    FrmMain.pbIsMaximized = true;
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Hides nothing itself; it schedules the tab control to reappear once resizing settles.
        /// </summary>
        private void FrmBillReceiptEntry_SizeChanged(object sender, EventArgs e)
        {
            // While the window stays maximized and the size was already worked out, further size
            // events are ignored.
            if (FrmMain.pbIsMaximized && bCalcSize)
            {
                return;
            }
            bCalcSize = false;

            // The state is captured here on the UI thread so the worker does not read WindowState.
            bool load = this.WindowState == FormWindowState.Maximized;
            ThreadStart start = delegate()
            {
                ShowTabAfterDelay(load);
            };
            // A fresh thread is started for every qualifying size event, so quick resizes can
            // leave several pending.
            new Thread(start).Start();
        }

        /// <summary>
        /// Waits 200 ms on a worker thread, stores whether the window was maximized in bCalcSize,
        /// then marshals the Visible change onto the UI thread with Invoke.
        /// </summary>
        private void ShowTabAfterDelay(bool load)
        {
            int timeInMillisec = 200;
            Thread.Sleep(timeInMillisec);
            bCalcSize = load;
            try
            {
                // Any exception from Invoke is discarded, so a failed call just leaves the tabs as
                // they are.
                tctrlSales.Invoke((MethodInvoker)delegate
                {
                    tctrlSales.Visible = true;
                });
            }
            catch { }
        }

        private void DetailFieldsGetFocus(object sender, EventArgs e)
        {
            this.updateAmtChanges = true;
            // An empty box or text that is no number counts as 0.
            double.TryParse(tbxDetailLineAmt.Text, out this.oldValue);
        }
        
        /// <summary>
        /// When the line amount changed while the box had focus, writes the new value into every
        /// row of dv and recomputes the balance.
        /// </summary>
        private void DetailFieldsLostFocus(object sender, EventArgs e)
        {
            if (this.updateAmtChanges)
            {
                double fieldValue = 0;
                double newValue;
                // Text that is no number leaves the lines as they are.
                bool parsed = double.TryParse(this.tbxDetailLineAmt.Text, out fieldValue);
                newValue = fieldValue;
                // Values are compared after rounding to FrmMain.piDecimalC places; with 2 places,
                // 10.004 and 10.001 both give 10.00, so no rows are touched.
                if (parsed && System.Math.Round(this.oldValue, FrmMain.piDecimalC) != System.Math.Round(newValue, FrmMain.piDecimalC))
                {
                    for (int i = 0; i < dv.Count; i++)
                    {
                        // Each row is ended right away so the change is committed to the view
                        // before CalForBalance reads it.
                        dv[i][bv.axad(16512)] = newValue;
                        dv[i].EndEdit();
                    }
                    CalForBalance();
                }
            }
            // Cleared on every exit so a later focus loss without a new GotFocus does nothing.
            this.updateAmtChanges = false;
        }

        private void tdpReceiptDate_ValueChanged(object sender, EventArgs e)
        {
            this.LoadSalesData();
            this.LoadDetailData();
        }

        /// <summary>
        /// Loads detail rows for the range from tdpFrom to tdpTo, whole days included.
        /// </summary>
        private void LoadSalesData()
        {
            DateTime dateTime1 = tdpFrom.Value;
            // Round-tripping through the short date string drops the time of day, so the range
            // starts at midnight.
            DateTime dtBegin = DateTime.Parse(dateTime1.ToShortDateString());
            DateTime dateTime2 = tdpTo.Value;
            DateTime dtEnd = DateTime.Parse(dateTime2.ToShortDateString());
            // The end moves to the next midnight so rows from any time on the last day fall inside
            // the range.
            dtEnd = dtEnd.AddDays(1);
            this.omDetailLoadSO.Parameters[bv.axad(17551)].Value = dtBegin;
            this.omDetailLoadSO.Parameters[bv.axad(17541)].Value = dtEnd;
            try
            {
                if (this.dsInventory.SalesDetail1.Rows.Count > 0)
                {
                    this.dsInventory.SalesDetail1.Clear();
                }
            }
            catch { }
            if ((FrmMain.ConnectionStd.State == ConnectionState.Closed))
                FrmMain.ConnectionStd.Open();
            try
            {
                // Load errors are swallowed, leaving the table empty or partly filled.
                dsInventory.SalesDetail1.Load(omDetailLoadSO.ExecuteReader());
            }
            catch { }
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Returns false if any line in dv needs more than the available balance; every line is
        /// still checked, and each short line shows its own warning.
        /// </summary>
        private bool CheckStockBalance()
        {
            string szProceed1 = "";
            bool bProceed = true;

            // Uses the looked-up word when one exists, otherwise the built-in fallback text.
            szProceed1 = FrmMain.GetWord(bv.axad(61002));

            if (string.IsNullOrEmpty(szProceed1))
            {
                szProceed1 = bv.axad(332029);
            }

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            string szId1 = "";
            double fTotalTransaction = 0;
            double fBalance1;
            int i = 0;

            while (i < dv.Count)
            {
                szId1 = dv[i][bv.axad(53712)].ToString();
                // Lines with an empty key are skipped, so blank grid rows never block a save.
                if (string.IsNullOrEmpty(szId1) == false)
                {
                    try
                    {
                        // A value that is null or not stored as a double counts as 0, and a line
                        // at 0 is not queried.
                        fTotalTransaction = (double)dv[i][bv.axad(16602)];
                    }
                    catch
                    {
                        fTotalTransaction = 0;
                    }
                    cmdBalanceAvailable.Parameters[bv.axad(36886)].Value = int.Parse(szId1);
                    if (fTotalTransaction > 0)
                    {
                        try
                        {
                            // A balance that cannot be read counts as 0, so any positive amount on
                            // that line fails the check.
                            fBalance1 = double.Parse(cmdBalanceAvailable.ExecuteScalar().ToString());
                        }
                        catch
                        {
                            fBalance1 = 0;
                        }
                        // For example, a balance of 5 against an amount of 8 fails, while 8
                        // against 8 passes.
                        if (fBalance1 < fTotalTransaction)
                        {
                            bProceed = false;
                            MessageBox.Show(szProceed1 + bv.axad(57442) + dv[i][bv.axad(4542)].ToString() + bv.axad(64276), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
                i = i + 1;
            }
            FrmMain.ConnectionStd.Close();
            return bProceed;
        }

        /// <summary>
        /// Builds an empty report from the selected template, gives it a schema copied from the
        /// form's data, opens it in ReportDesigner and refreshes the template list if the user
        /// saved under a new name.
        /// </summary>
        private void ReportGenerate()
        {
            this.szRecordRepInv = "";
            Cursor.Current = Cursors.WaitCursor;
            SODataSet ds = new SODataSet();
            this.oReport = new DevExpress.XtraReports.UI.XtraReport();
            // The template combo must have a numeric selected value, or int.Parse throws.
            this.oGP.CreateReport(this.oReport, int.Parse(this.tcbTemplateNo.SelectedValue.ToString()));

            DataTable dataTable;
            // Two template tags use a master and detail layout; any other tag gets a single table
            // cloned from dvReport.
            if ((this.oReport.Tag.ToString() == bv.axad(64398)) | (this.oReport.Tag.ToString() == bv.axad(64388)))
            {
                // Clone copies only columns and constraints, so the designer sees the schema with
                // no rows.
                dataTable = this.dsInventoryR.Tables[bv.axad(64432)].Clone();
                ds.Tables.Add(dataTable);
                dataTable = this.dsInventoryR.Tables[bv.axad(17974)].Clone();
                ds.Tables.Add(dataTable);

                DataColumn itemMasterParentColumn = ds.Tables[bv.axad(64432)].Columns[bv.axad(4345)];
                DataColumn itemMasterChildColumn = ds.Tables[bv.axad(17974)].Columns[bv.axad(18031)];
                // The relation links the two cloned tables so detail bands can bind to the master
                // rows.
                DataRelation relation = new DataRelation(bv.axad(17974), itemMasterParentColumn, itemMasterChildColumn);
                ds.Relations.Add(relation);

                this.oReport.DataSource = ds;
                this.oReport.DataMember = bv.axad(64432);
            }
            else
            {
                dataTable = dvReport.Table.Clone();
                this.oReport.DataSource = dataTable;
            }

            ReportDesigner rDesign = new ReportDesigner();
            
            rDesign.iID = int.Parse(this.tcbTemplateNo.SelectedValue.ToString());
            rDesign.szRepType = szRepType; 
       
            rDesign.xrDesignPanel.OpenReport(this.oReport);
            try
            {
                // The finally block makes sure the rename check and Dispose run even if the
                // designer throws.
                rDesign.ShowDialog();
            }
            finally
            {
                if (string.IsNullOrEmpty(rDesign.szNewName) == false)
                {
                    ReFreshTemplate(rDesign.szNewName);
                }
                rDesign.Dispose();
            }
        }

        /// <summary>
        /// Rebuilds the template list and selects the entry whose text starts with szName, but only
        /// on the first tab and when a template is already selected.
        /// </summary>
        private void ReFreshTemplate(string szName)
        {
            if (tctrlSales.SelectedIndex == 0)
            {
                int i = this.tcbTemplateNo.SelectedIndex;

                int CMP_EQUAL = -1;

                if (i != CMP_EQUAL)
                {
                    // Pointing the combo at another list first lets szTemplateNo be cleared and
                    // refilled without the bound combo reacting to each change.
                    this.tcbTemplateNo.DataSource = this.szSOList;
                    this.szTemplateNo.Clear();
                    oGP.SetComboBoxRep(szRepType, szTemplateNo);
                    this.tcbTemplateNo.DataSource = this.szTemplateNo;
                    // If no entry matches, FindString returns -1 and the combo ends with no
                    // selection.
                    this.tcbTemplateNo.SelectedIndex = this.tcbTemplateNo.FindString(szName);
                }
            }
        }

        /// <summary>
        /// Sets two report properties to false through TypeDescriptor as soon as the designer
        /// loads, so the designer records the change as a property edit.
        /// </summary>
        private void DesignerLoaded(object sender, DesignerLoadedEventArgs e)
        {
            XRDesignPanel panel = e.DesignerHost.GetService(typeof(XRDesignPanel)) as XRDesignPanel;
            PropertyDescriptor Empty1 = TypeDescriptor.GetProperties(panel.Report)[bv.axad(60961)];
            Empty1.SetValue(panel.Report, false);
            Empty1 = TypeDescriptor.GetProperties(panel.Report)[bv.axad(61140)];
            Empty1.SetValue(panel.Report, false);
        }

        private void OnlyShowDeliveryNoteChange(object sender, EventArgs e)
        {
            this.ApplyDeliveryNoteFilter();
        }

        /// <summary>
        /// Checked shows only the rows picked by the fixed filter; unchecked removes all filtering.
        /// </summary>
        private void ApplyDeliveryNoteFilter()
        {
            if (cbxlvOnlyDeliveryNote.Checked == true)
            {
                dv1.RowFilter = bv.axad(332002);
            }
            else
            {
                dv1.RowFilter = "";
            }
        }

        /// <summary>
        /// Reloads the lines of the sales order under the binding position when focus leaves the
        /// receipt box, and turns them into receipt lines.
        /// </summary>
        private void tbxReceiptNo_Leave(object sender, EventArgs e)
        {
            int iPos = BindingContext[dvSO].Position;
            // Position -1 means dvSO is empty, so there is nothing to load.
            if (iPos == -1)
            {
                return;
            }

            // Grids are detached during the reload so they do not redraw for each added or removed
            // row.
            this.dgrdItem.DataSource = null;
            this.dgrdSales.DataSource = null;
            Cursor.Current = Cursors.WaitCursor;
            string szRefNo = dvSO[BindingContext[dvSO].Position][bv.axad(18157)].ToString();
            // Without an item master the detail table is cleared and accepted at once; otherwise
            // rows are removed from the end through the binding manager so earlier indexes stay
            // valid.
            if (bNoItemMaster)
            {
                try
                {
                    this.dsInventory.SalesDetail1.Clear();
                }
                catch { }
                this.dsInventory.SalesDetail1.AcceptChanges();
            }
            else
            {
                for (int i = dv.Count - 1; i >= 0; i--)
                {
                    this.BindingContext[this.dv].RemoveAt(i);
                }
            }
            this.LoadSODetail(szRefNo);
            // A single receipt takes every line under the number typed in the box; otherwise
            // SaveSalesDetail splits the lines into one receipt per distinct value.
            if (cbxSingleReceipt.Checked)
            {
                this.AddItem("", this.tcbReceiptNo.Text);
                if (!bNoItemMaster && !deleting)
                {
                    this.AddItem();
                }
            }
            else
            {
                this.SaveSalesDetail(szRefNo);
            }
            this.CalForBalance();
            // Grids are rebound only after the balance is recomputed.
            this.dgrdItem.DataSource = dv;
            this.dgrdSales.DataSource = dv1;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Loads the detail rows of one sales order into SalesDetail1, matched by the given
        /// reference number; load errors are swallowed.
        /// </summary>
        private void LoadSODetail(string szRefNo)
        {
            System.Data.Odbc.OdbcParameter prm = omDetailROLoad.Parameters[bv.axad(18157)];
            string tempValue = szRefNo;
            prm.Value = tempValue;
            try
            {
                dsInventory.PurchaseDetailR.Clear();
            }
            catch { }
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                dsInventory.SalesDetail1.Load(omDetailROLoad.ExecuteReader());
            }
            catch { }
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Copies the rows of dv1 into new rows of dv, stamping each with szRefno and the receipt
        /// date; an empty szCode uses the fixed filter, otherwise the filter is built around
        /// szCode.
        /// </summary>
        private void AddItem(string szCode, string szRefno)
        {
            GridControl passDataGrid = this.dgrdItem;
            passDataGrid.DataSource = null;

            if (string.IsNullOrEmpty(szCode) == true)
            {
                this.dv1.RowFilter = bv.axad(332002);
            }
            else
            {
                this.dv1.RowFilter = bv.axad(1069072) + szCode + bv.axad(5791);
            }
            // The sort fixes the order in which lines are added, so line order in dv is stable.
            this.dv1.Sort = bv.axad(1069104);
            int iPos = 0;
            double fPrice = 0.00000;
            double fAmt = 0.00000;
            double fQty = 0;

            int i = 0;
            while (i < dv1.Count)
            {
                // AddNew moves the binding position to the new row, which is why Position is read
                // right after it.
                this.BindingContext[this.dv].AddNew();
                iPos = this.BindingContext[this.dv].Position;

                try
                {
                    fQty = (double)dv1[i][bv.axad(18361)];
                }
                catch
                {
                    fQty = 0;
                }

                try
                {
                    fPrice = (double)dv1[i][bv.axad(16602)];
                }
                catch
                {
                    fPrice = 0;
                }

                // Amount is price times quantity, rounded in decimal to piDecimal places with
                // pMRound; 3 units at 2.5 give 7.5, and a zero price or quantity gives 0.
                if (((fQty != 0) && (fPrice != 0)))
                {
                    fAmt = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(fPrice * fQty), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    fAmt = 0;
                }

                dv[iPos][bv.axad(4542)] = dv1[i][bv.axad(4542)];
                dv[iPos][bv.axad(53507)] = bv.axad(29791);
                dv[iPos][bv.axad(53559)] = bv.axad(318905);
                dv[iPos][bv.axad(4525)] = dv1[i][bv.axad(4525)];
                dv[iPos][bv.axad(16602)] = dv1[i][bv.axad(17071)];
                dv[iPos][bv.axad(16636)] = dv1[i][bv.axad(16636)];
                dv[iPos][bv.axad(18361)] = dv1[i][bv.axad(18361)];
                dv[iPos][bv.axad(18336)] = fAmt;
                dv[iPos][bv.axad(18279)] = dv1[i][bv.axad(18279)];
                dv[iPos][bv.axad(18387)] = dv1[i][bv.axad(18387)];
                dv[iPos][bv.axad(53722)] = dv1[i][bv.axad(53722)];
                dv[iPos][bv.axad(18031)] = szRefno;
                dv[iPos][bv.axad(18322)] = dv1[i][bv.axad(17071)];
                dv[iPos][bv.axad(16512)] = dv1[i][bv.axad(16512)];
                dv[iPos][bv.axad(16555)] = dv1[i][bv.axad(16555)];
                dv[iPos][bv.axad(17250)] = dv1[i][bv.axad(17250)];
                dv[iPos][bv.axad(17172)] = dv1[i][bv.axad(17172)];
                dv[iPos][bv.axad(33108)] = dv1[i][bv.axad(33108)];
                // Only the date part is kept so lines carry no time of day.
                dv[iPos][bv.axad(18471)] = tdpReceiptDate.Value.Date;
                dv[iPos][bv.axad(19815)] = dv1[i][bv.axad(19815)];
                dv[iPos][bv.axad(19751)] = dv1[i][bv.axad(19751)];
                dv[iPos][bv.axad(53548)] = dv1[i][bv.axad(18031)];
                dv[iPos][bv.axad(17071)] = dv1[i][bv.axad(17071)];
                dv[iPos][bv.axad(18874)] = 0;
                dv[iPos][bv.axad(18393)] = dv1[i][bv.axad(18393)];
                dv[iPos][bv.axad(53712)] = this.dv1[i][bv.axad(36886)].ToString();
                dv[iPos][bv.axad(33656)] = dv1[i][bv.axad(18031)];
                // Ending the edit commits the row to dv before the next AddNew starts another.
                dv[iPos].EndEdit();
                i++;
            }
            dgrdItem.DataSource = dv;
        }

        /// <summary>
        /// Splits the lines of dv1 into one receipt per distinct value of one column and saves them
        /// in a single transaction, then reloads the receipt list and puts the form back on the
        /// original receipt.
        /// </summary>
        private void SaveSalesDetail(string szToEval)
        {
            System.Collections.ArrayList _ArLists = new System.Collections.ArrayList();
            DataView tempDataView = this.dv1;
            // dv1 is cleared here and read through the other aliases below, so all three names
            // refer to the same view.
            tempDataView.RowFilter = "";

            DataView myDataView = this.dv1;
            string strField = bv.axad(18031);
            System.Collections.ArrayList _ArLists1 = _ArLists;
            // GetDistinct fills _ArLists, which is the same list as _ArLists1; an empty list saves
            // nothing but the reload below still runs.
            FrmMain.GetDistinct(myDataView, strField, _ArLists1);

            string szValue = "";
            string szReceiptNo = "";
            string ReceiptNoOld = "";
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            BeginTransTemp = true;
            // Both commands are enlisted so their reads see this transaction's uncommitted writes.
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
            this.omSOSignatureGet.Transaction = FrmMain.pTransaction;
            this.cmdItemOnHand.Transaction = FrmMain.pTransaction;
            ReceiptNoOld = this.tcbReceiptNo.Text;
            int i = 0;
            while (i < _ArLists.Count)
            {
                szValue = _ArLists[i].ToString();

                try
                {
                    this.dsInventory.SalesDetail.Clear();
                }
                catch { }
                this.dsInventory.SalesDetail.AcceptChanges();
                // The first group reuses the number in the receipt box; later groups each take a
                // new number and record it as the last one used.
                if (i == 0)
                {
                    szReceiptNo = ReceiptNoOld;
                    this.SaveSalesDetail(szReceiptNo, szValue, szToEval, szTransectionSType, false);
                }
                else
                {
                    // With department numbering the sequence is kept per department; otherwise
                    // sequence 3 is used.
                    if (FrmMain.pbDepartmentNo)
                    {
                        szReceiptNo = oGP.GetNewNumberDep(FrmMain.pszDepartmentNo, bv.axad(34870));
                    }
                    else
                    {
                        szReceiptNo = oGP.GetNewNumberLo(3);
                    }

                    if (FrmMain.pbDepartmentNo)
                    {
                        this.oGP.SaveLastNumberDep(FrmMain.pszDepartmentNo, bv.axad(34870), szReceiptNo);
                    }
                    else
                    {
                        this.oGP.SaveLastNumberLo(3, szReceiptNo);
                    }
                    // BeginTransTemp is checked before each save and update, so once it turns
                    // false later groups are only added to dv, not saved.
                    if (BeginTransTemp == true)
                        this.SaveSalesDetail(szReceiptNo, szValue, szToEval, szTransectionSType, false);
                }
                this.AddItem(szValue, szReceiptNo);
                if (BeginTransTemp == true)
                {
                    this.UpdateSO(szReceiptNo, szTransectionSType);
                }
                i++;
            }
            // The commit runs only if the flag is still set; a commit failure is shown as a
            // warning rather than thrown.
            if (BeginTransTemp == true)
            {
                try
                {
                    FrmMain.pTransaction.Commit();
                }
                catch (Exception ex)
                {
                    ShowWarningDialog(ex.Message);
                }
            }
            // The receipt list is reloaded so newly numbered receipts appear in the combo.
            try
            {
                this.dsInventory.Sales.Clear();
            }
            catch { }

            if ((FrmMain.ConnectionStd.State == ConnectionState.Closed))
                FrmMain.ConnectionStd.Open();
            try
            {
                dsInventory.Sales.Load(omLoadSO.ExecuteReader());
            }
            catch { }
            FrmMain.ConnectionStd.Close();
            
            // Reselects the receipt that was open before the split; if it is not found, no item is
            // selected.
            this.tcbReceiptNo.SelectedIndex = this.tcbReceiptNo.FindStringExact(ReceiptNoOld);
            this.dgrdItem.DataSource = dv;
            // Flags are reset before LoadReceipt so the receipt opens as a normal view.
            this.saveAndNew = false;
            this.deleting = false;
            this.bNoItemMaster = false;
            this.LoadReceipt(this.tcbReceiptNo.Text);
            this.dv1.RowFilter = "";
            if (this.dvSalesDetail.Count > 0)
            {
                this.RefreshDetail(true);
            }
            this.EnableToolBar(this._eActiveToolbar);
        }

        #endregion
        
    }
}
