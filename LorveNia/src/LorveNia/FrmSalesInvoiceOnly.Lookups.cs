/*
 * Filters the invoice detail lines by search words, sets two date fields from the invoice date,
 * and fills the document number from list dialogs. It also loads, totals and checks bank detail
 * rows, opens a report designer, runs a record lookup popup and grid drag-and-drop, and re-shows
 * the tab control after resizes. Most handlers act on the record at the current position of aqpm
 * in the form's BindingContext. Each database read opens FrmMain.ConnectionStd if it is closed and
 * closes it afterwards. Several handlers call aqxf only while aqlu is false.
 */
namespace LorveNia
{
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraReports.UserDesigner;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FrmSalesInvoiceOnly : MDIForm
    {
        /// <summary>
        /// Rebuilds the filter on the detail lines of aqln from scratch on every keystroke, then
        /// refreshes the totals so they match the rows left visible.
        /// </summary>
        private void SearchText_TextChanged(object sender, EventArgs e)
        {
            DataTable table = aqln.Table;
            // Discards any uncommitted edits in the table before the filter changes, so pending
            // row changes do not survive a new search.
            table.RejectChanges();
            string separator = VersionControlClass.GetString(553468);
            string filter = "";
            // Each word split from the search text becomes its own condition, and the conditions
            // are joined into one RowFilter. The words are inserted as typed, so a character that
            // is special in the DataView expression syntax can make the filter invalid; such a
            // filter is not applied, and the lines keep the filter they had.
            string[] words = Regex.Split(aqsv.Text, separator);
            for (int i = 0; i < words.Length; i++)
            {
                string condition = VersionControlClass.GetString(1231276) + words[i] + VersionControlClass.GetString(5791);
                if (string.IsNullOrEmpty(filter))
                {
                    filter = condition;
                }
                else
                {
                    filter = filter + VersionControlClass.GetString(487579) + condition;
                }
            }

            try
            {
                aqln.RowFilter = filter;
            }
            catch (InvalidExpressionException)
            {
            }

            // Runs even when the filter was rejected, so the totals are always recomputed against
            // whatever filter is in force.
            RecalculateTotals();
        }

        /// <summary>
        /// Copies the invoice date plus a day count from the current aqpm row into aqsy, and the
        /// bare date into aqsz.
        /// </summary>
        private void InvoiceDate_ValueChanged(object sender, EventArgs e)
        {
            // The non-short-circuit & evaluates both flags; aqxf runs and aqmb is set only when
            // aqlu is false and aqmc is true.
            if (!aqlu & aqmc)
            {
                aqxf();
                aqmb = true;
            }

            // The date fields are updated only while aqlu is true.
            if (!aqlu)
            {
                return;
            }

            // The day count stays 0 when there is no current row or when the column value does not
            // parse as an int.
            int days = 0;
            int position = this.BindingContext[aqpm].Position;
            if (position != -1)
            {
                try
                {
                    days = int.Parse(aqpm[position][VersionControlClass.GetString(20122)].ToString());
                }
                catch
                {
                }
            }

            // aqsy keeps the time of day from aqrw, while aqsz gets the date alone. For example,
            // with an invoice date of the 10th and a day count of 30, aqsy becomes 30 days after
            // the 10th.
            aqsy.Value = aqrw.Value.AddDays(days);
            aqsz.Value = aqrw.Value.Date;
        }

        private void LastNumberMenu_Click(object sender, EventArgs e)
        {
            ShowLastNumbers();
        }

        /// <summary>
        /// Reads previously used numbers with aqle into a list and lets the user pick one in
        /// FrmLastNumber. The pick goes through aqlp.AddNumber before it is placed in aqpj.
        /// </summary>
        private void ShowLastNumbers()
        {
            ArrayList arrayList = new ArrayList();
            ConnectionState state = FrmMain.ConnectionStd.State;
            if (state == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            // The reader needs an open connection, so the state check above must come first.
            aqli = aqle.ExecuteReader();
            while (aqli.Read())
            {
                try
                {
                    // Each row contributes its first column, trimmed; a row whose value throws is
                    // skipped rather than ending the read.
                    arrayList.Add(aqli[0].ToString().Trim());
                }
                catch
                {
                }
            }

            aqli.Close();
            // The connection is closed here even if it was already open before this method ran.
            FrmMain.ConnectionStd.Close();
            using (FrmLastNumber frmLastNumber = new FrmLastNumber())
            {
                frmLastNumber.Text = aqwf.Text;
                frmLastNumber.ListBoxLastNumber.DataSource = arrayList;
                frmLastNumber.ShowDialog(this);
                // An empty szNumber means the dialog closed without a choice, and nothing on the
                // form changes.
                if (!string.IsNullOrEmpty(frmLastNumber.szNumber))
                {
                    aqpj.Text = aqlp.AddNumber(frmLastNumber.szNumber);
                    aqpj.Refresh();
                    aqpj.Focus();
                    if (!aqlu)
                    {
                        aqxf();
                    }
                }
            }
        }

        private void MissingTaxNumberMenu_Click(object sender, EventArgs e)
        {
            ShowMissingTaxNumbers();
        }

        /// <summary>
        /// Works like ShowLastNumbers, but the list comes from aqlp.GetMissingNumberTax and the
        /// chosen number is placed in aqpj unchanged.
        /// </summary>
        private void ShowMissingTaxNumbers()
        {
            Cursor.Current = Cursors.WaitCursor;
            ArrayList arrayList = new ArrayList();
            aqlp.GetMissingNumberTax(arrayList);
            Cursor.Current = Cursors.Default;
            using (FrmLastNumber frmLastNumber = new FrmLastNumber())
            {
                frmLastNumber.Text = aqwg.Text;
                frmLastNumber.ListBoxLastNumber.DataSource = arrayList;
                frmLastNumber.ShowDialog(this);
                if (!string.IsNullOrEmpty(frmLastNumber.szNumber))
                {
                    aqpj.Text = frmLastNumber.szNumber;
                    aqpj.Refresh();
                    aqpj.Focus();
                    if (!aqlu)
                    {
                        aqxf();
                    }
                }
            }
        }

        /// <summary>
        /// Hides the tab control aqoz and resizes the controls. Unless aqwt is set and aqlz is not,
        /// aqoz stays hidden until ShowTabControl, ReloadLayout or the delayed thread started by
        /// the SizeChanged handler makes it visible again.
        /// </summary>
        private void FrmSalesInvoiceOnly_Layout(object sender, EventArgs e)
        {
            if (aqwt && !aqlz)
            {
                return;
            }

            aqoz.Visible = false;
            if (FrmMain.pbFontChange)
            {
                aqlp.ControlsSizeGet(this, aqmh, aqmg);
            }

            aqwh.Height = aqpj.Height;
            // Select(0, 0) leaves each listed edit control with an empty selection at position
            // zero, so no text stays highlighted after the layout pass.
            aqpd.Select(0, 0);
            aqqb.Select(0, 0);
            aqqc.Select(0, 0);
            aqvu.Select(0, 0);
            aqrj.Select(0, 0);
            aqqm.Select(0, 0);
            aqqn.Select(0, 0);
            aqrf.Select(0, 0);
            aqrk.Select(0, 0);
            aqwn.Select(0, 0);
            aqro.Select(0, 0);
            comboBox12.Select(0, 0);
            aqso.Select(0, 0);
            aqsn.Select(0, 0);
            aqss.Select(0, 0);
        }

        private void ShowTabControl(object sender, EventArgs e)
        {
            aqoz.Visible = true;
        }

        /// <summary>
        /// Runs the layout pass directly, then shows the tabs at once and moves focus to aqwh
        /// instead of waiting for the delayed thread.
        /// </summary>
        private void ReloadLayout(object sender, EventArgs e)
        {
            FrmSalesInvoiceOnly_Layout(sender, e);
            aqoz.Visible = true;
            aqwh.Select();
        }

        /// <summary>
        /// Tracks through FrmMain.pbIsMaximized how this form was last resized by a system command.
        /// The flag is read in the SizeChanged handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 274)
            {
                // The low four bits of WParam are cleared before comparing. For 61728 the flag
                // becomes false, and for 61488 it becomes true; other codes leave it unchanged.
                bool num = ((int)m.WParam & 0xFFF0) == 61728 | ((int)m.WParam & 0xFFF0) == 61488;
                if (num)
                {
                    FrmMain.pbIsMaximized = false;
                    if (((int)m.WParam & 0xFFF0) == 61488)
                    {
                        FrmMain.pbIsMaximized = true;
                    }
                }
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Starts a background thread that shows the tabs again after a short delay. The handler
        /// returns early while pbIsMaximized and aqwt are both set.
        /// </summary>
        private void FrmSalesInvoiceOnly_SizeChanged(object sender, EventArgs e)
        {
            DelayedShowState state = new DelayedShowState();
            state.form = this;
            if (FrmMain.pbIsMaximized && aqwt)
            {
                return;
            }

            // Clearing aqwt here means the next layout pass hides the tabs until the thread sets
            // aqwt again.
            aqwt = false;
            state.maximized = false;
            if (WindowState == FormWindowState.Maximized)
            {
                state.maximized = true;
            }

            // ThreadStart takes no arguments, so the form and the maximized flag travel in the
            // DelayedShowState object.
            ThreadStart threadStart = new ThreadStart(state.Run);
            new Thread(threadStart).Start();
        }

        /// <summary>
        /// Runs on the worker thread. It waits 200 ms, stores the maximized flag in aqwt and then
        /// marshals to the UI thread to make aqoz visible.
        /// </summary>
        private void DelayedShowTabs(bool maximized)
        {
            Thread.Sleep(200);
            aqwt = maximized;
            try
            {
                // Invoke is required because aqoz belongs to the UI thread. Any exception from
                // Invoke is swallowed, so a form whose handle is gone simply stays as it is.
                aqoz.Invoke(new MethodInvoker(ShowTabsInvoked));
            }
            catch
            {
            }
        }

        private void ShowTabsInvoked()
        {
            aqoz.Visible = true;
        }

        /// <summary>
        /// Builds a report for the id selected in aqrf and binds it to an empty copy of the
        /// matching data schema. After the designer closes, it reselects the report under any new
        /// name.
        /// </summary>
        private void DesignReport()
        {
            aqws = "";
            Cursor.Current = Cursors.WaitCursor;
            SODataSet sODataSet = new SODataSet();
            aqkr = new XtraReport();
            aqlp.CreateReport(aqkr, int.Parse(aqrf.SelectedValue.ToString()));
            // The non-short-circuit | compares the report Tag with four values; a match selects
            // the master-detail data source.
            bool withDetail = aqkr.Tag.ToString() == VersionControlClass.GetString(64398) | aqkr.Tag.ToString() == VersionControlClass.GetString(85029) | aqkr.Tag.ToString() == VersionControlClass.GetString(64388) | aqkr.Tag.ToString() == VersionControlClass.GetString(85200);
            DataTable dataTable;
            if (withDetail)
            {
                // Clone copies only the table structure, so the designer sees the columns without
                // any rows.
                dataTable = aqtd.Tables[VersionControlClass.GetString(64432)].Clone();
                sODataSet.Tables.Add(dataTable);
                dataTable = aqtd.Tables[VersionControlClass.GetString(17974)].Clone();
                sODataSet.Tables.Add(dataTable);
                DataColumn dataColumn = sODataSet.Tables[VersionControlClass.GetString(64432)].Columns[VersionControlClass.GetString(4345)];
                DataColumn childColumn = sODataSet.Tables[VersionControlClass.GetString(17974)].Columns[VersionControlClass.GetString(18031)];
                // The relation links a column of the first table to a column of the second,
                // letting the report bind detail bands through the relation name.
                DataRelation dataRelation = new DataRelation(VersionControlClass.GetString(17974), dataColumn, childColumn);
                sODataSet.Relations.Add(dataRelation);
                aqkr.DataSource = sODataSet;
                aqkr.DataMember = VersionControlClass.GetString(64432);
            }
            else
            {
                dataTable = aqre.Table.Clone();
                aqkr.DataSource = dataTable;
            }

            ReportDesigner reportDesigner = new ReportDesigner();
            reportDesigner.iID = int.Parse(aqrf.SelectedValue.ToString());
            reportDesigner.szRepType = aqnn;
            reportDesigner.xrDesignPanel.OpenReport(aqkr);
            try
            {
                reportDesigner.ShowDialog();
            }
            finally
            {
                // The finally block handles a renamed report and disposes the designer even if
                // ShowDialog throws.
                if (!string.IsNullOrEmpty(reportDesigner.szNewName))
                {
                    SelectReport(reportDesigner.szNewName);
                }

                reportDesigner.Dispose();
            }
        }

        /// <summary>
        /// Reloads the report list and selects the entry found by prefix search. It does nothing
        /// unless aqoz is on its first tab and aqrf has a selection. If FindString finds no match
        /// it returns -1, which leaves aqrf with no selection.
        /// </summary>
        private void SelectReport(string reportName)
        {
            if (aqoz.SelectedIndex != 0)
            {
                return;
            }

            if (aqrf.SelectedIndex == -1)
            {
                return;
            }

            LoadReportList(false);
            aqrf.DataSource = aqnp;
            aqrf.SelectedIndex = aqrf.FindString(reportName);
        }

        /// <summary>
        /// Fills aqnp with the reports of two categories, adding the first category and then the
        /// second. For each entry aqnr receives a MiscTable pairing its category key with its
        /// description, and aqnq ends as a shallow copy of the combined list.
        /// </summary>
        private void LoadReportList(bool firstLoad)
        {
            if (!firstLoad)
            {
                // aqrf is bound to a copy first, so that clearing aqnp below does not empty the
                // list the combo box is currently showing.
                ArrayList arrayList = (ArrayList)aqnp.Clone();
                aqrf.DataSource = arrayList;
                aqnr.Clear();
                aqnp.Clear();
                aqnq.Clear();
            }

            aqlp.SetComboBoxRep(VersionControlClass.GetString(60973), aqnp);
            MiscTable miscTable;
            for (int i = 0; i < aqnp.Count; i++)
            {
                miscTable = (MiscTable)aqnp[i];
                aqnr.Add(new MiscTable(VersionControlClass.GetString(60973), miscTable.Description));
            }

            // aqnq first receives only the second category; its entries are also appended to aqnp.
            // With 3 entries in the first category and 2 in the second, aqnp, aqnr and aqnq each
            // end with 5.
            aqlp.SetComboBoxRep(VersionControlClass.GetString(63610), aqnq);
            for (int i = 0; i < aqnq.Count; i++)
            {
                miscTable = (MiscTable)aqnq[i];
                aqnr.Add(new MiscTable(VersionControlClass.GetString(63610), miscTable.Description));
                aqnp.Add(miscTable);
            }

            aqnq = (ArrayList)aqnp.Clone();
            aqnn = VersionControlClass.GetString(60973);
            aqrf.DataSource = aqnp;
        }

        /// <summary>
        /// Sets two properties, looked up by name through TypeDescriptor, to false on the report
        /// loaded in the design panel.
        /// </summary>
        private void ReportDesigner_DesignerLoaded(object sender, DesignerLoadedEventArgs e)
        {
            XRDesignPanel xRDesignPanel = e.DesignerHost.GetService(typeof(XRDesignPanel)) as XRDesignPanel;
            PropertyDescriptor propertyDescriptor = TypeDescriptor.GetProperties(xRDesignPanel.Report)[VersionControlClass.GetString(60961)];
            propertyDescriptor.SetValue(xRDesignPanel.Report, false);
            propertyDescriptor = TypeDescriptor.GetProperties(xRDesignPanel.Report)[VersionControlClass.GetString(61140)];
            propertyDescriptor.SetValue(xRDesignPanel.Report, false);
        }

        /// <summary>
        /// Reloads the bank rows before showing aqlr, so the popup always reflects the database for
        /// the current record.
        /// </summary>
        private void BankAmount_ButtonClick(object sender, EventArgs e)
        {
            LoadBankDetail();
            aqlr.Show(aqvx);
            aqlq.yng.Focus();
        }

        /// <summary>
        /// Replaces the rows of aqpk.BankDetail with those read through aqlf for the key of the
        /// current aqpm row. It does nothing without a current row, and a failed read leaves the
        /// table empty.
        /// </summary>
        private void LoadBankDetail()
        {
            int position = this.BindingContext[aqpm].Position;
            if (position == -1)
            {
                return;
            }

            if (aqpk.BankDetail.DefaultView.Count > 0)
            {
                aqpk.BankDetail.Clear();
            }

            aqlf.Parameters[VersionControlClass.GetString(18157)].Value = aqpm[position][VersionControlClass.GetString(18157)];
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            try
            {
                aqpk.BankDetail.Load(aqlf.ExecuteReader());
            }
            catch
            {
            }

            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Sums an amount column over the bank rows that pass a fixed filter, then writes the sum
        /// into the current aqpm row and into aqvx. It needs rows already loaded by LoadBankDetail
        /// and returns early when the view is empty.
        /// </summary>
        private void UpdateBankTotal()
        {
            int position = this.BindingContext[aqpm].Position;
            if (position == -1)
            {
                return;
            }

            if (aqpk.BankDetail.DefaultView.Count <= 0)
            {
                return;
            }

            double total = 0.0;
            aqpk.BankDetail.DefaultView.RowFilter = VersionControlClass.GetString(61123);
            for (int i = 0; i < aqpk.BankDetail.DefaultView.Count; i++)
            {
                try
                {
                    // The cast unboxes only a stored double; a value of any other type throws and
                    // is skipped, so it adds nothing to the total. For example, amounts 100.5 and
                    // 49.5 give 150.
                    total += (double)aqpk.BankDetail.DefaultView[i][VersionControlClass.GetString(51048)];
                }
                catch
                {
                }
            }

            aqpk.BankDetail.DefaultView.RowFilter = "";
            // aqlw stays false while the row and the text box are written, and it is set back to
            // true right after.
            aqlw = false;
            aqpm[position][VersionControlClass.GetString(33350)] = total;
            aqpm[position].EndEdit();
            aqvx.Text = total.ToString(VersionControlClass.GetString(18363));
            aqlw = true;
            if (!aqlu)
            {
                aqxf();
                aqmb = true;
            }

            RecalculateTotals();
        }

        /// <summary>
        /// Checks the amount stored on the current aqpm row against the database amounts of the
        /// bank rows that pass the filter. Rows are matched by key, and the comparison rounds to
        /// FrmMain.piDecimal places. It returns true when there is no current row.
        /// </summary>
        private bool IsBankDetailBalanced()
        {
            bool result = true;
            int position = this.BindingContext[aqpm].Position;
            if (position != -1)
            {
                DataTable dataTable = aqpk.BankDetail.Clone();
                // DataView.Find works only on a sorted view, so the copy is sorted by the key
                // column used in the lookup below.
                dataTable.DefaultView.Sort = VersionControlClass.GetString(36886);
                double expected = (double)aqpm[position][VersionControlClass.GetString(33350)];
                double total = 0.0;
                aqlf.Parameters[VersionControlClass.GetString(18157)].Value = aqpm[position][VersionControlClass.GetString(18157)];
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                {
                    FrmMain.ConnectionStd.Open();
                }

                try
                {
                    dataTable.Load(aqlf.ExecuteReader());
                }
                catch
                {
                }

                FrmMain.ConnectionStd.Close();
                aqpk.BankDetail.DefaultView.RowFilter = VersionControlClass.GetString(61123);
                for (int i = 0; i < aqpk.BankDetail.DefaultView.Count; i++)
                {
                    // A filtered row with no stored match adds nothing, and an amount that does
                    // not parse adds 0.
                    int index = dataTable.DefaultView.Find(aqpk.BankDetail.DefaultView[i][VersionControlClass.GetString(36886)]);
                    if (index != -1)
                    {
                        try
                        {
                            double amount = 0.0;
                            double.TryParse(dataTable.DefaultView[index][VersionControlClass.GetString(51048)].ToString(), out amount);
                            total += amount;
                        }
                        catch
                        {
                        }
                    }
                }

                aqpk.BankDetail.DefaultView.RowFilter = "";
                // With piDecimal 2, a total of 150.004 and an expected 150.0 both round to 150.00,
                // so the detail counts as balanced.
                if (Math.Round(total, FrmMain.piDecimal) != Math.Round(expected, FrmMain.piDecimal))
                {
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Colors only the focused row's cell in the column whose Name equals that of aqts. The
        /// color depends on a value read from the current aqln row in BindingContext, not from the
        /// row being drawn.
        /// </summary>
        private void DetailView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView gridView = sender as GridView;
            string text = "";
            try
            {
                // An empty string is used when there is no current row, and it matches none of the
                // colors.
                text = aqln[this.BindingContext[aqln].Position][VersionControlClass.GetString(33108)].ToString().Trim();
            }
            catch
            {
            }

            if (e.RowHandle != gridView.FocusedRowHandle)
            {
                return;
            }

            if (e.Column.Name != aqts.Name)
            {
                return;
            }

            if (text == VersionControlClass.GetString(18222))
            {
                e.Appearance.BackColor = Color.LightBlue;
                return;
            }

            if (text == VersionControlClass.GetString(33090))
            {
                e.Appearance.BackColor = Color.LightGray;
                return;
            }

            if (text == VersionControlClass.GetString(33088) || text == VersionControlClass.GetString(33145))
            {
                e.Appearance.BackColor = Color.LightGreen;
            }
        }

        /// <summary>
        /// Keeps aqus scrolled to the same top row as aqtp.
        /// </summary>
        private void DetailView_TopRowChanged(object sender, EventArgs e)
        {
            aqus.TopRowIndex = aqtp.TopRowIndex;
        }

        private void LookupEdit_ButtonClick(object sender, EventArgs e)
        {
            ShowRecordLookup();
        }

        /// <summary>
        /// Saves the text typed in aqwh, replaces it with aqmt and clears aqls.ek. It then opens
        /// the popup grid, passing the saved text along.
        /// </summary>
        private void ShowRecordLookup()
        {
            string text = aqwh.Text;
            aqwh.Text = aqmt;
            aqxo();
            aqls.ek.Text = "";
            FrmMain.PopupDataGridShow(aqls.eg, aqlt, aqwh, text, VersionControlClass.GetString(4345), VersionControlClass.GetString(4342));
        }

        /// <summary>
        /// Key values 114 and 13 pick the focused record; 115 and 117 close the popup without
        /// changing the position.
        /// </summary>
        private void LookupGrid_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case 114:
                    SelectLookupRecord();
                    break;
                case 115:
                    aqlt.Close();
                    aqwh.Focus();
                    break;
                case 117:
                    aqlt.Close();
                    aqwh.Focus();
                    break;
                case 13:
                    SelectLookupRecord();
                    break;
            }
        }

        private void LookupGrid_DoubleClick(object sender, EventArgs e)
        {
            SelectLookupRecord();
        }

        /// <summary>
        /// Moves the aqpm binding position to the record whose key matches the focused popup row.
        /// Group rows and unmatched keys leave the position unchanged. The popup is always closed
        /// and focus returned to aqwh.
        /// </summary>
        private void SelectLookupRecord()
        {
            Cursor.Current = Cursors.WaitCursor;
            if (!aqls.eg.IsGroupRow(aqls.eg.FocusedRowHandle))
            {
                object value = aqls.eg.GetFocusedRowCellValue(aqls.ee);
                int num = value == null ? -1 : FrmMain.GetRecordPosition(aqpm, VersionControlClass.GetString(4345), value.ToString());
                if (num != -1)
                {
                    // Changing the BindingContext position makes the matched record current for
                    // every control bound to aqpm.
                    this.BindingContext[aqpm].Position = num;
                }
            }

            aqlt.Close();
            aqwh.Focus();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Enter moves focus forward like Tab. Key value 115 or 40 opens the lookup only when aqpm
        /// holds at least one record.
        /// </summary>
        private void LookupEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.ProcessTabKey(true);
                return;
            }

            if ((e.KeyValue == 115 | e.KeyValue == 40) && aqpm.Count > 0)
            {
                ShowRecordLookup();
            }
        }

        /// <summary>
        /// Drop handling is done by FrmMain on aqtp; afterwards aqxf runs if aqlu is false.
        /// </summary>
        private void GridControl_DragDrop(object sender, DragEventArgs e)
        {
            FrmMain.GridControlDragDrop(sender, e, aqtp, VersionControlClass.GetString(33650));
            if (!aqlu)
            {
                aqxf();
            }
        }

        private void GridControl_DragOver(object sender, DragEventArgs e)
        {
            FrmMain.GridControlDragOver(sender, e);
        }

        /// <summary>
        /// Records where a plain left or right press landed in a row; a press with any modifier key
        /// held, or outside a row, leaves aqwu null and so no drag can start.
        /// </summary>
        private void GridView_MouseDown(object sender, MouseEventArgs e)
        {
            GridView gridView = sender as GridView;
            aqwu = null;
            GridHitInfo gridHitInfo = gridView.CalcHitInfo(new Point(e.X, e.Y));
            if (Control.ModifierKeys != Keys.None)
            {
                return;
            }

            if (gridHitInfo.InRow)
            {
                aqwu = gridHitInfo;
            }
        }

        private void GridView_MouseMove(object sender, MouseEventArgs e)
        {
            GridView gridView = sender as GridView;
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            if (aqwu == null)
            {
                return;
            }

            Size dragSize = SystemInformation.DragSize;
            // The rectangle has the system drag size and is centered on the press point. With a
            // 4x4 size and a press at (100,50) it covers x 98 to 101, so moving to x 103 starts
            // the drag.
            Rectangle rectangle = new Rectangle(new Point(aqwu.HitPoint.X - dragSize.Width / 2, aqwu.HitPoint.Y - dragSize.Height / 2), dragSize);
            if (!rectangle.Contains(new Point(e.X, e.Y)))
            {
                gridView.GridControl.DoDragDrop(aqwu, DragDropEffects.All);
                // Clearing aqwu ensures each press starts at most one drag.
                aqwu = null;
            }
        }

        /// <summary>
        /// Carries the form and the maximized flag to the worker thread started in the SizeChanged
        /// handler.
        /// </summary>
        private sealed class DelayedShowState
        {
            public bool maximized;
            public FrmSalesInvoiceOnly form;

            public void Run()
            {
                form.DelayedShowTabs(maximized);
            }
        }
    }
}
