/*
 * Loads purchase headers, purchase details and outstanding rows for the chosen date range into the
 * form's datasets, then refreshes the record count. The shared FrmMain connection is opened before
 * the reads and closed after them. While the form is resized the tab control is hidden; ResizeEnd
 * shows it again from a background thread after a short delay. WndProc records the maximize state
 * in FrmMain.pbIsMaximized, and that flag together with boolResize decides whether ResizeEnd runs.
 * PrintInvoice opens a report designer and, if a new report name comes back, reloads the report
 * combo and selects that name.
 */
#region

using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

#endregion

namespace LorveNia
{
    public partial class FrmPurchaseOrderOS : MDIForm
    {
        /// <summary>
        /// Each of six control texts is parsed as a double and written back in "N" format with
        /// FrmMain.NumberOfDecimal decimals, so "1234.5" with 2 decimals becomes "1,234.50" under a
        /// culture that groups with commas.
        /// </summary>
        private void Other_Calculation()
        {
            var cal = 0.0;
            try
            {
                cal = double.Parse(orderCodeLookUpEdit.Text);
            }
            catch
            {
                // The reset matters because cal is shared: a failed parse leaves it unassigned, so
                // without this the previous control's value would be written here.
                cal = 0.0;
            }
            orderCodeLookUpEdit.Text = cal.ToString("N" + FrmMain.NumberOfDecimal);
            try
            {
                cal = double.Parse(departmentLookUpEdit.Text);
            }
            catch
            {
                cal = 0.0;
            }
            departmentLookUpEdit.Text = cal.ToString("N" + FrmMain.NumberOfDecimal);
            try
            {
                cal = double.Parse(composeByLookUp.Text);
            }
            catch
            {
                cal = 0.0;
            }
            composeByLookUp.Text = cal.ToString("N" + FrmMain.NumberOfDecimal);
            try
            {
                cal = double.Parse(locationLookUp.Text);
            }
            catch
            {
                cal = 0.0;
            }
            locationLookUp.Text = cal.ToString("N" + FrmMain.NumberOfDecimal);
            try
            {
                cal = double.Parse(clothBrandTextBox.Text);
            }
            catch
            {
                cal = 0.0;
            }
            clothBrandTextBox.Text = cal.ToString("N" + FrmMain.NumberOfDecimal);
            try
            {
                cal = double.Parse(clothSizeTextBox.Text);
            }
            catch
            {
                cal = 0.0;
            }
            clothSizeTextBox.Text = cal.ToString("N" + FrmMain.NumberOfDecimal);
        }

        private void Tabc_DrawItem(object sender, PaintEventArgs e)
        {
            gp.PaintTab(sender, e);
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            ShowData();
            ShowRecordCount();
        }

        #region ShowData

        /// <summary>
        /// Show Purchase Details
        /// </summary>
        private void ShowData()
        {
            // Parsing the short date string drops the time of day, so both bounds start at
            // midnight.
            var date = DateTime.Parse(uDateFrom.Value.ToShortDateString());
            var date3 = DateTime.Parse(uDateTo.Value.ToShortDateString());
            // The bound sent is the day after the chosen end date, so picking the same from and to
            // date still gives a span of one whole day.
            date3 = date3.AddDays(1);
            cmdPurchaseList.Parameters["@FromDate"].Value = date;
            cmdPurchaseList.Parameters["@ToDate"].Value = date3;

            cmdPurchase.Parameters["@FromDate"].Value = date;
            cmdPurchase.Parameters["@ToDate"].Value = date3;

            // Clearing and loading errors are ignored, so a failed load leaves its table empty
            // rather than holding rows from an earlier search.
            try
            {
                _dsInventory.PurchaseDetailR.Clear();
            }
            catch
            {
            }
            try
            {
                _dsInventory.PurchaseR.Clear();
            }
            catch
            {
            }
            // The connection is opened only if closed, but it is closed at the end in every case.
            if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
                FrmMain.ConnectionDb.Open();

            try
            {
                _dsInventory.PurchaseR.Load(cmdPurchaseList.ExecuteReader());
            }
            catch
            {
            }
            try
            {
                _dsInventory.PurchaseDetailR.Load(cmdPurchase.ExecuteReader());
            }
            catch
            {
            }
            // The outstanding table is cleared here, before its command gets the same date bounds
            // as the two purchase commands.
            wnh.Clear();

            cmdOutstanding.Parameters["@FromDate"].Value = date;
            cmdOutstanding.Parameters["@ToDate"].Value = date3;
            try
            {
                wnh.Load(cmdOutstanding.ExecuteReader());
            }
            catch
            {
            }

            FrmMain.ConnectionDb.Close();
        }

        #endregion

        private void dtpFrom_ValueChanged(object sender, EventArgs e)
        {
            // wnn decides whether the data is reloaded, but the record count is refreshed either
            // way.
            if (wnn)
                ShowData();
            ShowRecordCount();
        }

        private void FrmPurchaseOrderOS_Layout(object sender, EventArgs e)
        {
            // Layout is skipped when boolResize is set and wnp is not. SizeChanged calls this handler
            // too, so it runs on every size change.
            if (boolResize && !wnp)
                return;
            // The tab control stays hidden while controls are resized; Resize, SizeChanged and the
            // delayed ResizeEnd thread make it visible again.
            tabControl.Visible = false;
            gp.ControlsSizeGet(this, pnFormIntWidth, wnq);
            // Select(0, 0) puts the caret at the start of each box with no text selected.
            wrl.Select(0, 0);
            wrm.Select(0, 0);
            cmbSpec.Select(0, 0);
            statusComboBox.Select(0, 0);
        }

        private void FrmSalesOrder_Resize(object sender, EventArgs e)
        {
            tabControl.Visible = true;
        }

        private void FrmSalesOrder_SizeChanged(object sender, EventArgs e)
        {
            FrmPurchaseOrderOS_Layout(sender, e);
            tabControl.Visible = true;
        }

        protected override void WndProc(ref Message m)
        {
            // For message 274 whose WParam, masked with 0xFFF0, equals 61728 or 61488, the flag is
            // cleared, and it is set to true only for 61488.
            if ((m.Msg == 274) && ((((int) m.WParam & 0xFFF0) == 61728) || (((int) m.WParam & 0xFFF0) == 61488)))
            {
                FrmMain.pbIsMaximized = false;
                if (((int) m.WParam & 0xFFF0) == 61488)
                    FrmMain.pbIsMaximized = true;
            }
            base.WndProc(ref m);
        }

        private void FrmSalesOrder_ResizeEnd(object sender, EventArgs e)
        {
            // A further resize is skipped while both the maximized flag and boolResize are set.
            if (FrmMain.pbIsMaximized && boolResize)
                return;
            boolResize = false;
            var isMaximized = false;
            if (WindowState == FormWindowState.Maximized)
                isMaximized = true;
            // isMaximized is read on the UI thread and captured by the delegate, so the worker
            // thread needs no form state to decide it.
            var _FrmSalesOrderReziseEnd =
                new ThreadStart(
                    delegate { _BackKeyHandler_Invoke(isMaximized); });
            new Thread(_FrmSalesOrderReziseEnd).Start();
        }

        private void _BackKeyHandler_Invoke(bool isMaximized)
        {
            var _ShowTabSleep = 200;
            Thread.Sleep(_ShowTabSleep);
            // boolResize is set before the tab is shown, so a later Load call sees the new state.
            boolResize = isMaximized;
            try
            {
                // Invoke runs the show step on the control's own thread; any exception it throws
                // is ignored.
                tabControl.Invoke(new MethodInvoker(_ShowTabMethodInvoker));
            }
            catch
            {
            }
        }

        private void _ShowTabMethodInvoker()
        {
            tabControl.Visible = true;
        }

        #region Print Salse

        private void PrintInvoice()
        {
            // The report is built from the spec id selected in cmbSpec; its data source is an
            // empty clone of SalesDetail1, so the designer sees the columns but no rows.
            cachedReportSpec = "";
            Cursor.Current = Cursors.WaitCursor;
            var ds = new DataSet();

            cachedReport = new XtraReport();
            gp.CreateReport(cachedReport, int.Parse(cmbSpec.SelectedValue.ToString()));
            var dt = _dsInventory.SalesDetail1.Clone();
            ds.Tables.Add(dt);
            cachedReport.DataSource = ds;
            cachedReport.DataMember = dt.TableName;
            var frm = new ReportDesigner
                          {
                              iID = int.Parse(cmbSpec.SelectedValue.ToString()),
                              szRepType = reportType
                          };

            frm.xrDesignPanel.OpenReport(cachedReport);
            try
            {
                frm.ShowDialog();
            }
            finally
            {
                if (!string.IsNullOrEmpty(frm.szNewName))
                    _ComboBoxReportSearch(frm.szNewName);
                frm.Dispose();
            }
        }

        #endregion

        private void _ComboBoxReportSearch(string _ReportTitle)
        {
            int pnIndex = tabControl.SelectedIndex;
            // The reload happens only on the tab with index 2 and only while a report is selected.
            if (pnIndex != 2)
                return;
            int CombIndex = cmbSpec.SelectedIndex;
            if (CombIndex == -1)
                return;
            // The combo is bound to alCmReport while cmReport is cleared and refilled.
            cmbSpec.DataSource = alCmReport;
            cmReport.Clear();
            gp.SetComboBoxRep(reportType, cmReport);
            cmbSpec.DataSource = cmReport;

            // FindString returns -1 when no entry starts with the title, which leaves the combo
            // with no selection.
            cmbSpec.SelectedIndex = cmbSpec.FindString(_ReportTitle);
        }

        private void OUT_TimerDates_Tick(object sender, EventArgs e)
        {
            // This keeps scanView scrolled to the same top row as stockView.
            scanView.TopRowIndex = stockView.TopRowIndex;
        }

        private void txtTradeDiscount_Leave(object sender, EventArgs e)
        {
            // Leaving the discount box only refreshes the record count; it does not reload any
            // data.
            ShowRecordCount();
        }
    }
}
