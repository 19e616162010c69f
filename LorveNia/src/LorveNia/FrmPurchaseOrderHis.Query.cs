/*
 * Query-side handlers of the purchase history form. They load purchase headers by date range or by
 * number, tax rows by date range, and line details through parameterized commands on the shared
 * FrmMain.ConnectionDb. Each load clears its typed table, opens the connection if it is closed,
 * loads into the table behind the grid views, and closes the connection. Resize handling hides
 * tabControl1 while controls are rescaled and shows it again on ResizeEnd, or from a delayed
 * background thread after a size change. The tax export copies the rows the grid's filter lets
 * through into qdy and then into a new SpreadsheetGear workbook shown in workbookView1.
 */
using System;
using System.Data;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Globalization;
using System.Media;
using System.Reflection;
using System.Threading;

using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraGrid;
using DevExpress.XtraReports;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.Data.PivotGrid;

using DataGridNetPlus;

using System.Data.SqlClient;

namespace LorveNia
{
    public partial class FrmPurchaseOrderHis : MDIForm
    {
        /// <summary>
        /// Hands the drawing of the tab headers to the shared MyGeneralPurpose.PaintTab helper.
        /// </summary>
        private void TabControl_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            MyGeneralPurpose.PaintTab(sender, e);
        }

        private void Control_Enter(object sender, System.EventArgs e)
        {

        }

        private void Control_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void QueryPurchases_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            LoadPurchasesByDate();
            if (chkTaxInclusive.Checked == true)
            {
                // The sort key depends on chkTaxInclusive; SortOption_CheckedChanged applies the
                // same choice when the option changes.
                dvPurchase.Sort = bv.axad(18157);
            } else
            {
                dvPurchase.Sort = bv.axad(40268);
            }
            LoadOrderDetail(cmbDocNumber.Text);
            // Vendor details are loaded only when at least one purchase header survived the load
            // and de-duplication.
            if (dvPurchase.Count > 0)
            {
                LoadVendorInfo();
            }
            ShowRecordCount();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void LoadPurchasesByDate()
        {
            // Formatting to a short date and parsing it back drops the time of day, so each bound
            // is midnight of the chosen day.
            System.DateTime startDate = System.DateTime.Parse(dtpPeriod.Value.ToShortDateString());
            System.DateTime endDate = System.DateTime.Parse(dtpReference.Value.ToShortDateString());
            // The end bound becomes the day after the chosen end date. For example, a range ending
            // on the 5th passes midnight of the 6th, so the whole of the 5th falls inside it.
            endDate = endDate.AddDays(1);
            qdk.Parameters[bv.axad(17551)].Value = startDate;
            qdk.Parameters[bv.axad(17541)].Value = endDate;
            try
            {
                // Any error while clearing is swallowed, so the load below still runs.
                if (dsInventory1.Purchase.Rows.Count > 0)
                {
                    dsInventory1.Purchase.Clear();
                }
            }
            catch
            {
            }
            if (FrmMain.ConnectionDb.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionDb.Open();
            }
            // A failed query is swallowed and leaves the table with whatever rows were loaded
            // before the failure.
            try
            {
                dsInventory1.Purchase.Load(qdk.ExecuteReader());
            }
            catch
            {
            }
            // The connection is closed here even when it was already open on entry.
            FrmMain.ConnectionDb.Close();
            string previousNumber = "";
            string currentNumber = "";
            // AllowDelete is switched on only for this loop so rows can be removed through the
            // CurrencyManager, then switched off so the grid can't delete rows.
            dvPurchase.AllowDelete = true;
            for (int index = 0; index < dvPurchase.Count; index++)
            {
                currentNumber = dvPurchase[index][bv.axad(40268)].ToString().Trim();
                // When two adjacent rows share the same number, the second is removed and the scan
                // restarts from index 0. Setting index to -1 makes the loop's ++ land on 0. For
                // example, numbers A,A,A,B become A,A,B and then A,B. Only duplicates that are
                // next to each other in the view's current order are removed.
                if (previousNumber == currentNumber)
                {
                    previousNumber = "";
                    this.BindingContext[dvPurchase].RemoveAt(index);
                    index = -1;
                    continue;
                }
                previousNumber = currentNumber;
            }
            dvPurchase.AllowDelete = false;
        }

        private void LoadPurchaseByNumber(string number)
        {
            // The same header table is reused, so loading one purchase replaces all rows from any
            // earlier date query.
            qdl.Parameters[bv.axad(53548)].Value = number;
            try
            {
                if (dsInventory1.Purchase.Rows.Count > 0)
                {
                    dsInventory1.Purchase.Clear();
                }
            }
            catch
            {
            }
            if (FrmMain.ConnectionDb.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionDb.Open();
            }
            try
            {
                dsInventory1.Purchase.Load(qdl.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionDb.Close();
        }

        private void LoadTaxDataByDate()
        {
            System.DateTime startDate = System.DateTime.Parse(dtpTaxDataFrom.Value.ToShortDateString());
            System.DateTime endDate = System.DateTime.Parse(dtpTaxDataTo.Value.ToShortDateString());
            endDate = endDate.AddDays(1);
            qdm.Parameters[bv.axad(17551)].Value = startDate;
            qdm.Parameters[bv.axad(17541)].Value = endDate;
            try
            {
                // The clear depends on the view's count, not the table's row count.
                if (dvTaxData.Count > 0)
                {
                    dvTaxData.Table.Clear();
                }
            }
            catch
            {
            }
            if (FrmMain.ConnectionDb.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionDb.Open();
            }
            try
            {
                dsAccount1.TaxData.Load(qdm.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionDb.Close();
        }

        private void LoadPurchaseDetails(string orderNumber)
        {
            // The grid is detached while its view's table is cleared and reloaded, then bound to
            // dvPurchaseEx again.
            gridSummary.DataSource = null;
            try
            {
                if (dvPurchaseEx.Count > 0)
                {
                    dsInventory1.PurchaseEx.Clear();
                }
            }
            catch
            {
            }
            qdn.Parameters[bv.axad(40268)].Value = orderNumber;
            if (FrmMain.ConnectionDb.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionDb.Open();
            }
            try
            {
                dsInventory1.PurchaseEx.Load(qdn.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionDb.Close();
            gridSummary.DataSource = dvPurchaseEx;
            // This commits the loaded state, so any row changes tracked afterwards come only from
            // later edits.
            dsInventory1.PurchaseEx.AcceptChanges();
        }

        private void SortOption_CheckedChanged(object sender, System.EventArgs e)
        {
            // When qed is false, the sort is left as it is.
            if (qed == true)
            {
                if (chkTaxInclusive.Checked == true)
                {
                    dvPurchase.Sort = bv.axad(18157);
                } else
                {
                    dvPurchase.Sort = bv.axad(40268);
                }
            }
        }

        private void QueryTaxData_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            LoadTaxDataByDate();
            ShowRecordCount();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void OpenTaxRecord_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            tabControl1.SelectedIndex = 0;
            // Position is -1 when the tax view has no current row; then nothing is loaded, but the
            // toolbar is still refreshed.
            int position = this.BindingContext[dvTaxData].Position;
            if (position != -1)
            {
                // Looks up the purchase by the number stored in the current tax row, after
                // switching to the first tab.
                LoadPurchaseByNumber(dvTaxData[position][bv.axad(63693)].ToString().Trim());
                LoadOrderDetail(cmbDocNumber.Text);
                LoadVendorInfo();
            }
            // When qea is true, the toolbar is limited to save and restore and totals are
            // recalculated; otherwise it returns to browseToolbarState.
            if (qea == true)
            {
                RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
                RecalculateTotals();
            } else
            {
                RefreshToolbar(browseToolbarState);
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void Form_Resize(object sender, System.EventArgs e)
        {
            // A resize is ignored only while qnn is true and qei is false.
            if (qnn == true)
            {
                if (qei == false)
                {
                    return;
                }
            }
            // The tab control is hidden while controls are rescaled against miOriginalWidth and
            // miOriginalHeight. Form_ResizeEnd, Form_ResizeAndShow or DelayShowTabs show it again.
            tabControl1.Visible = false;
            MyGeneralPurpose.ControlsSizeGet(this, miOriginalWidth, miOriginalHeight);
            // Select(0, 0) collapses each combo's text selection to a caret at the start.
            cmbDocNumber.Select(0, 0);
            cmbVendor.Select(0, 0);
            cmbTradingPartner.Select(0, 0);
            qif.Select(0, 0);
            cmbTransportType.Select(0, 0);
            cmbPaymentEmployee.Select(0, 0);
            cmbFooter.Select(0, 0);
            cmbReceiveEmployee.Select(0, 0);
            qic.Select(0, 0);
            cmbDocType.Select(0, 0);
        }

        private void Form_ResizeEnd(object sender, System.EventArgs e)
        {
            tabControl1.Visible = true;
        }

        private void Form_ResizeAndShow(object sender, System.EventArgs e)
        {
            // Runs the resize logic and shows the tabs at once, without waiting for ResizeEnd.
            Form_Resize(sender, e);
            tabControl1.Visible = true;
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // For system-command messages, the low four bits of WParam are masked off before
            // comparing. Restore and maximize both first clear FrmMain.pbIsMaximized, and maximize
            // then sets it back to true.
            if (m.Msg == 0x0112)
            {
                if ((((int)(System.IntPtr)m.WParam & 0xFFF0) == 0xF120) || (((int)(System.IntPtr)m.WParam & 0xFFF0) == 0xF030))
                {
                    FrmMain.pbIsMaximized = false;
                }
                if (((int)(System.IntPtr)m.WParam & 0xFFF0) == 0xF030)
                {
                    FrmMain.pbIsMaximized = true;
                }
            }
            base.WndProc(ref m);
        }

        private void Form_SizeChanged(object sender, System.EventArgs e)
        {
            // Returns early only when the main form is marked maximized and qnn was already set by
            // an earlier maximized pass.
            if (FrmMain.pbIsMaximized == true)
            {
                if (qnn == true)
                {
                    return;
                }
            }
            qnn = false;
            if (WindowState == System.Windows.Forms.FormWindowState.Maximized)
            {
                // A background thread re-shows the tabs after a short delay, passing whether the
                // window is now maximized.
                ThreadStart showTabs = delegate () { DelayShowTabs(true); };
                new Thread(showTabs).Start();
            } else
            {
                ThreadStart showTabs = delegate () { DelayShowTabs(false); };
                new Thread(showTabs).Start();
            }
        }

        private void DelayShowTabs(bool isMaximized)
        {
            int delay = 200;
            // Runs on the background thread and waits 200 ms before recording qnn and showing the
            // tabs.
            System.Threading.Thread.Sleep(delay);
            qnn = isMaximized;
            try
            {
                // Invoke moves ShowTabs onto the UI thread. It throws if the control's handle is
                // gone, for example after the form closes, and that exception is swallowed.
                tabControl1.Invoke(new MethodInvoker(ShowTabs));
            }
            catch
            {
            }
        }

        private void ShowTabs()
        {
            tabControl1.Visible = true;
        }

        private void FilterCombo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (qed == true)
            {
                // The detail view's row filter is built by wrapping cmbDocType.Text between two
                // fixed fragments.
                dvPurchaseDetail.RowFilter = bv.axad(642185) + cmbDocType.Text + bv.axad(5791);
                qdp.Parameters[bv.axad(63693)].Value = cmbDocNumber.Text;
                qdp.Parameters[bv.axad(53548)].Value = cmbDocType.Text;
                // The boolean parameter comes from a column of the current purchase row and is
                // false when there is no current row.
                if (this.BindingContext[dvPurchase].Position != -1)
                {
                    if (dvPurchase[this.BindingContext[dvPurchase].Position][bv.axad(93552)].ToString() == bv.axad(318905))
                    {
                        qdp.Parameters[bv.axad(63697)].Value = true;
                    } else
                    {
                        qdp.Parameters[bv.axad(63697)].Value = false;
                    }
                } else
                {
                    qdp.Parameters[bv.axad(63697)].Value = false;
                }
                if (FrmMain.ConnectionDb.State == System.Data.ConnectionState.Closed)
                {
                    FrmMain.ConnectionDb.Open();
                }
                double total = 0;
                try
                {
                    // A null result or a parse failure leaves total at 0.
                    total = double.Parse(qdp.ExecuteScalar().ToString());
                }
                catch
                {
                }
                FrmMain.ConnectionDb.Close();
                RecalculateTotals();
                // Whole-number parts are compared after RecalculateTotals has updated grandTotal.
                // If they differ, checkBox1 is flipped and totals are recalculated. If they still
                // differ, the original state comes back. For example, total 1050.4 and grandTotal
                // 1000.9 give 1050 versus 1000, so the flipped state is tried and kept only if it
                // brings grandTotal's floor to 1050.
                if (Math.Floor(total) != Math.Floor(grandTotal))
                {
                    bool wasChecked = checkBox1.Checked;
                    if (checkBox1.Checked == true)
                    {
                        checkBox1.Checked = false;
                    } else
                    {
                        checkBox1.Checked = true;
                    }
                    RecalculateTotals();
                    if (Math.Floor(total) != Math.Floor(grandTotal))
                    {
                        checkBox1.Checked = wasChecked;
                        RecalculateTotals();
                    }
                }
            }
        }

        /// <summary>
        /// Adds each value that differs from the row before it. Only consecutive duplicates are
        /// skipped, so the list is distinct only if the view is sorted by this column. This needs
        /// at least one row: dvPurchaseDetail[0] throws when the view is empty.
        /// </summary>
        private void FillFilterCombo()
        {
            string value = dvPurchaseDetail[0][bv.axad(49854)].ToString();
            cmbDocType.Items.Add(value);
            for (int index = 0; index < dvPurchaseDetail.Count; index++)
            {
                if (dvPurchaseDetail[index][bv.axad(49854)].ToString() != value)
                {
                    value = dvPurchaseDetail[index][bv.axad(49854)].ToString();
                    cmbDocType.Items.Add(value);
                }
            }
            // Selects the first value added. Changing SelectedIndex raises the combo's
            // SelectedIndexChanged event.
            cmbDocType.SelectedIndex = 0;
        }

        private void ShowOrder_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            ReloadOrderDetail(cmbDocNumber.Text);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        }

        private void ExportTaxData_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            ExportTaxDataToWorkbook();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        }

        private void ExportTaxDataToWorkbook()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            string numberFormat = "";
            string sheetName = tabTaxData.Text;
            // An empty view triggers a load first, using the current tax date range.
            if (dvTaxData.Count == 0)
            {
                LoadTaxDataByDate();
            }
            try
            {
                // The grid's active filter is turned into a DataView row filter, so only the rows
                // visible in gvTaxData are copied. If conversion fails, the view keeps its current
                // filter.
                dvTaxData.RowFilter = gvTaxData.ActiveFilterCriteria.LegacyToString();
            }
            catch
            {
            }
            // Rows[index] is the row just added only while qdy starts empty; qdy is cleared at the
            // end of this method.
            for (int index = 0; index < dvTaxData.Count; index++)
            {
                qdy.Rows.Add();
                qdy.Rows[index][bv.axad(63693)] = dvTaxData[index][bv.axad(63693)];
                qdy.Rows[index][bv.axad(53548)] = dvTaxData[index][bv.axad(53548)];
                qdy.Rows[index][bv.axad(41169)] = dvTaxData[index][bv.axad(41169)];
                qdy.Rows[index][bv.axad(4525)] = dvTaxData[index][bv.axad(4525)];
                qdy.Rows[index][bv.axad(42904)] = dvTaxData[index][bv.axad(42904)];
                qdy.Rows[index][bv.axad(18157)] = dvTaxData[index][bv.axad(18157)];
                qdy.Rows[index][bv.axad(18336)] = dvTaxData[index][bv.axad(18336)];
                qdy.Rows[index][bv.axad(17172)] = dvTaxData[index][bv.axad(17172)];
                qdy.Rows[index][bv.axad(36619)] = dvTaxData[index][bv.axad(36619)];
                qdy.Rows[index][bv.axad(33350)] = dvTaxData[index][bv.axad(33350)];
                qdy.Rows[index].EndEdit();
            }
            // The view filter is removed again once the copy is done.
            dvTaxData.RowFilter = "";
            // The workbook view stays locked while a new workbook is built and assigned. finally
            // releases the lock even if building fails.
            workbookView1.GetLock();
            try
            {
                SpreadsheetGear.IWorkbook workbook = SpreadsheetGear.Factory.GetWorkbook();
                workbookView1.ActiveWorkbook = workbook;
                SpreadsheetGear.IWorksheet worksheet = workbook.Worksheets[0];
                worksheet.Name = sheetName;
                SpreadsheetGear.IRange range;
                range = worksheet.Cells[bv.axad(61167)];
                range.CopyFromDataTable(qdy, SpreadsheetGear.Data.SetDataFlags.None);
                range = worksheet.Cells[bv.axad(61102)];
                range.NumberFormat = numberFormat;
                range = worksheet.Cells[bv.axad(61095)];
                // The culture is created with user overrides turned off, so dates use that
                // culture's default short pattern and not the user's customized one.
                System.Globalization.DateTimeFormatInfo dateFormat = new System.Globalization.CultureInfo(System.Globalization.CultureInfo.CurrentCulture.Name, false).DateTimeFormat;
                range.NumberFormat = dateFormat.ShortDatePattern;
                range = worksheet.Cells[bv.axad(83971)];
                range.NumberFormat = FrmMain.pszNumberF00;
                range = worksheet.Cells[bv.axad(343298)];
                range.NumberFormat = FrmMain.pszNumberF00;
            }
            finally
            {
                workbookView1.ReleaseLock();
            }
            qdy.Clear();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void GridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            string status = "";
            try
            {
                // Status is read from the current row of dvPurchaseDetail, not from the row being
                // drawn. A failure leaves status empty, so no color is applied.
                status = dvPurchaseDetail[this.BindingContext[dvPurchaseDetail].Position][bv.axad(33108)].ToString().Trim();
            }
            catch
            {
            }
            // Only the quantity cell of the focused row is colored. Statuses that match none of
            // the cases keep the default appearance.
            if ((e.RowHandle == view.FocusedRowHandle) && (e.Column.Name == colLineQuantity.Name))
            {
                if (status == bv.axad(18222))
                {
                    e.Appearance.BackColor = Color.LightBlue;
                } else if (status == bv.axad(33090))
                {
                    e.Appearance.BackColor = Color.LightGray;
                } else if (status == bv.axad(33088))
                {
                    e.Appearance.BackColor = Color.LightGreen;
                } else if (status == bv.axad(33145))
                {
                    e.Appearance.BackColor = Color.LightGreen;
                } else if (status == bv.axad(84258))
                {
                    e.Appearance.BackColor = Color.LightCyan;
                }
            }
        }

        private void GridView_TopRowChanged(object sender, System.EventArgs e)
        {
            // Keeps gvTax scrolled in step with gvLine.
            gvTax.TopRowIndex = gvLine.TopRowIndex;
        }
    }
}
