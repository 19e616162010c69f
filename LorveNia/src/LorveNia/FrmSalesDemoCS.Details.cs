/*
 * Handles the detail lines of the sales form. Three checks each return false and show one message
 * per failing line: one compares serial quantities between piv and ppj, one requires serial
 * numbers, and one checks serial stock. Other code writes ppj's changes by row state and posts
 * stock deductions on FrmMain.pTransaction, passing any failure to RollBackTrans. Further code
 * fills picker dialogs for document numbers, missing numbers, recurring templates and lots, and
 * copies a chosen recurring header into the form. The window handlers share pvq and
 * FrmMain.pbIsMaximized: each move starts a worker thread that records whether the form was
 * maximized and shows pmr again, and the layout routine skips its work while pvq is set and pjt is
 * not.
 */
namespace LorveNia
{
    using System;
    using System.Collections;
    using System.Windows.Forms;
    using System.Data;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraPrintingLinks;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraReports.Parameters;
    using System.Data.Odbc;
    using DevExpress.XtraPivotGrid.Customization;
    using System.Threading;
    using DevExpress.XtraCharts;
    using System.Reflection;

    public partial class FrmSalesDemoCS : MDIForm
    {
        /// <summary>
        /// Returns false when a piv line has sir_group_item "S", its quantity is above 0, and the
        /// quantities of the ppj rows with that item code do not add up exactly to the line's
        /// quantity. It shows one message per such line. For example, a line of 5 with ppj rows of
        /// 2 and 3 passes, while rows of 2 and 2 fail. Whatever the result, it then removes ppj
        /// rows whose item code is not in mst_item.
        /// </summary>
        private bool ValidateSerialQuantities()
        {
            bool functionReturnValue = default(bool);
            functionReturnValue = true;
            double fSum = 0;
            bool IsSummary = false;
            double GrandTotalAmount = 0.0;
            int i = default(int);
            for (i = 0; i <= piv.Count - 1; i++)
            {
                IsSummary = piv[i]["sir_group_item"].ToString() == "S";
                if (!IsSummary)
                {
                    continue;
                }
                try
                {
                    // The unboxing cast only succeeds when the column holds a double. Any other
                    // type, or DBNull, throws, and the line counts as 0, which skips the
                    // comparison.
                    GrandTotalAmount = (double)piv[i]["quantity"];
                }
                catch
                {
                    GrandTotalAmount = 0.0;
                }
                // fSum restarts for each summary line.
                fSum = 0.0;
                if (GrandTotalAmount > 0)
                {
                    string itemCode = piv[i]["item_code"].ToString();
                    // Restricts ppj to this item's rows. Apostrophes are doubled so the code stays
                    // inside the quoted filter literal. The filter stays in place until it is
                    // cleared after the loop.
                    ppj.RowFilter = "UPPER(item_code) = '" + itemCode.Replace("'", "''") + "'";
                    int x = default(int);
                    for (x = 0; x <= ppj.Count - 1; x++)
                    {
                        double itemSum = default(double);
                        try
                        {
                            itemSum = (double)ppj[x]["quantity"];
                        }
                        catch
                        {
                            itemSum = 0.0;
                        }
                        fSum = fSum + itemSum;
                    }
                    // Exact floating-point equality, with no rounding applied to either side.
                    if (GrandTotalAmount != fSum)
                    {
                        functionReturnValue = false;
                        MessageBox.Show(FrmMain.GetWord("Total_Amount_Total_Must_Equal_0") + " - " + itemCode, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            // DataView.Find searches on the sort key, so the view is sorted by item_code for the
            // lookups below and unsorted again afterwards.
            pnf.Tables["mst_item"].DefaultView.Sort = "item_code";
            // Clears the last item filter so every ppj row is checked against mst_item.
            ppj.RowFilter = "";
            int Found = default(int);
            for (i = 0; i <= ppj.Count - 1; i++)
            {
                Found = pnf.Tables["mst_item"].DefaultView.Find(ppj[i]["item_code"]);
                if (Found == -1)
                {
                    // Deleting shifts later rows down in the view. Setting i to -1 makes the
                    // loop's increment restart the scan at 0, so no row is skipped.
                    ppj.Delete(i);
                    i = -1;
                }
            }
            pnf.Tables["mst_item"].DefaultView.Sort = "";
            return functionReturnValue;
        }
        /// <summary>
        /// Writes ppj's pending changes in four passes chosen by row state: deleted rows through
        /// phz, added rows through pia, and both modified and unchanged rows through pib. Each
        /// command joins FrmMain.pTransaction only when its pass has rows, and runs only while pji
        /// is set. Any exception goes to RollBackTrans, and the loop carries on with the next row.
        /// The view is left showing CurrentRows.
        /// </summary>
        private void SaveDetailRows()
        {
            // The checkbox state is what every insert and update passes as sales_invoice_id.
            bool DetailTrans = ptb.Checked;
            int iCount = default(int);
            int i = default(int);
            ppj.RowFilter = "";
            // Deleted rows are only visible through the Deleted row-state filter, and any
            // RowFilter left over from ValidateSerialQuantities is cleared first so none are hidden.
            ppj.RowStateFilter = DataViewRowState.Deleted;
            // The count comes from the binding context's manager for ppj, so it follows the
            // row-state filter just set.
            iCount = BindingContext[ppj].Count;
            if (iCount > 0)
            {
                phz.Transaction = FrmMain.pTransaction;
            }
            for (i = 0; i <= iCount - 1; i++)
            {
                // Reading through a view filtered to Deleted returns the row's original values, so
                // the detail id is still readable.
                phz.Parameters["sales_invoice_detail_id"].Value = ppj[i]["sales_invoice_detail_id"];
                try
                {
                    if (pji)
                    {
                        phz.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    RollBackTrans(ex.Message);
                }
            }
            // Added rows carry no sales_invoice_detail_id parameter; only the update command below
            // sets one.
            ppj.RowStateFilter = DataViewRowState.Added;
            iCount = BindingContext[ppj].Count;
            if (iCount > 0)
            {
                pia.Transaction = FrmMain.pTransaction;
            }
            for (i = 0; i <= iCount - 1; i++)
            {
                pia.Parameters["entry_sald_id"].Value = FrmMain.psEmployee_id;
                pia.Parameters["item_code"].Value = ppj[i]["item_code"];
                pia.Parameters["location_code"].Value = ppj[i]["location_code"];
                pia.Parameters["uom_code"].Value = ppj[i]["uom_code"];
                pia.Parameters["doc_line_no"].Value = ppj[i]["doc_line_no"];
                pia.Parameters["unit_cost"].Value = ppj[i]["unit_cost"];
                pia.Parameters["sales_invoice_id"].Value = DetailTrans;
                pia.Parameters["quantity"].Value = ppj[i]["quantity"];
                pia.Parameters["timestamp"].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (pji)
                    {
                        pia.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    RollBackTrans(ex.Message);
                }
            }
            ppj.RowStateFilter = DataViewRowState.ModifiedCurrent;
            iCount = BindingContext[ppj].Count;
            if (iCount > 0)
            {
                pib.Transaction = FrmMain.pTransaction;
            }
            for (i = 0; i <= iCount - 1; i++)
            {
                pib.Parameters["entry_sald_id"].Value = FrmMain.psEmployee_id;
                pib.Parameters["item_code"].Value = ppj[i]["item_code"];
                pib.Parameters["location_code"].Value = ppj[i]["location_code"];
                pib.Parameters["uom_code"].Value = ppj[i]["uom_code"];
                pib.Parameters["doc_line_no"].Value = ppj[i]["doc_line_no"];
                pib.Parameters["unit_cost"].Value = ppj[i]["unit_cost"];
                pib.Parameters["sales_invoice_id"].Value = DetailTrans;
                pib.Parameters["quantity"].Value = ppj[i]["quantity"];
                pib.Parameters["timestamp"].Value = FrmMain.pdTimeStamp;
                pib.Parameters["sales_invoice_detail_id"].Value = ppj[i]["sales_invoice_detail_id"];
                try
                {
                    if (pji)
                    {
                        pib.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    RollBackTrans(ex.Message);
                }
            }
            // Unchanged rows go through the same update command as modified ones, so every
            // remaining line is written again.
            ppj.RowStateFilter = DataViewRowState.Unchanged;
            iCount = BindingContext[ppj].Count;
            if (iCount > 0)
            {
                pib.Transaction = FrmMain.pTransaction;
            }
            i = 0;
            while (i <= iCount - 1)
            {
                pib.Parameters["entry_sald_id"].Value = FrmMain.psEmployee_id;
                pib.Parameters["item_code"].Value = ppj[i]["item_code"];
                pib.Parameters["location_code"].Value = ppj[i]["location_code"];
                pib.Parameters["uom_code"].Value = ppj[i]["uom_code"];
                pib.Parameters["doc_line_no"].Value = ppj[i]["doc_line_no"];
                pib.Parameters["unit_cost"].Value = ppj[i]["unit_cost"];
                pib.Parameters["sales_invoice_id"].Value = DetailTrans;
                pib.Parameters["quantity"].Value = ppj[i]["quantity"];
                pib.Parameters["timestamp"].Value = FrmMain.pdTimeStamp;
                pib.Parameters["sales_invoice_detail_id"].Value = ppj[i]["sales_invoice_detail_id"];
                try
                {
                    if (pji)
                    {
                        pib.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    RollBackTrans(ex.Message);
                }
                i += 1;
            }
            // Restores the normal view of current rows for any later use of ppj.
            ppj.RowStateFilter = DataViewRowState.CurrentRows;
        }
        /// <summary>
        /// Posts stock for each ppj row. It looks up the stored balance for the row's item,
        /// location, unit and line through pie. When the balance covers the quantity, it runs pid
        /// with that balance, the quantity and the detail id found. A row with no balance row, a
        /// balance of 0 or a balance below the quantity is passed to RollBackTrans and skipped. For
        /// example, a balance of 10 and a quantity of 4 runs pid with 10 and 4, while a balance of
        /// 3 fails.
        /// </summary>
        private void PostStock()
        {
            // ds is the same view as ppj, so this clears ppj's row filter and every row is
            // visited.
            System.Data.DataView ds = ppj;
            string fs = "";
            ds.RowFilter = fs;
            int iCount = default(int);
            iCount = ppj.Count;
            if (iCount > 0)
            {
                pie.Transaction = FrmMain.pTransaction;
                pid.Transaction = FrmMain.pTransaction;
            }
            var fSum = 0.0;
            var fDbSum = 0.0;
            var iSalesId = 0;
            var bFBSum = true;
            var i = default(int);
            for (i = 0; i <= ppj.Count - 1; i++)
            {
                fDbSum = 0.0;
                iSalesId = 0;
                bFBSum = true;
                try
                {
                    // Rows whose quantity is not stored as a double are skipped without a lookup.
                    fSum = (double)ppj[i]["quantity"];
                }
                catch
                {
                    continue;
                }
                pie.Parameters["item_code"].Value = ppj[i]["item_code"];
                pie.Parameters["location_code"].Value = ppj[i]["location_code"];
                pie.Parameters["uom_code"].Value = ppj[i]["uom_code"];
                pie.Parameters["doc_line_no"].Value = ppj[i]["doc_line_no"];
                // Only the first row the query returns is read.
                piq = pie.ExecuteReader();
                if (piq.Read())
                {
                    try
                    {
                        fDbSum = double.Parse(piq["balance_quantity"].ToString());
                    }
                    catch
                    {
                        fDbSum = 0.0;
                    }
                    try
                    {
                        // If the id cannot be parsed, a message is shown and iSalesId stays 0,
                        // which is then what pid receives.
                        iSalesId = int.Parse(piq["sales_invoice_detail_id"].ToString());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    // Marks that the lookup found a row; if it stays true, the check below rejects
                    // the line.
                    bFBSum = false;
                }
                // The reader is closed before pid runs on the next step.
                piq.Close();
                // The non-short-circuit | evaluates all three tests, and any one rejects the row.
                // A balance that failed to parse also counts as 0 here.
                if (fDbSum == 0 | fDbSum - fSum < 0 | bFBSum)
                {
                    RollBackTrans("Not enough stock. Item: " + ppj[i]["item_code"].ToString() + ", Location: " + ppj[i]["location_code"].ToString() + ", UOM: " + ppj[i]["uom_code"].ToString() + ", Line: " + ppj[i]["doc_line_no"].ToString());
                    continue;
                }
                pid.Parameters["stock_quantity"].Value = fDbSum;
                pid.Parameters["prior_amount"].Value = fSum;
                pid.Parameters["sales_invoice_detail_id"].Value = iSalesId;
                try
                {
                    if (pji)
                    {
                        pid.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    RollBackTrans(ex.Message);
                }
            }
        }
        /// <summary>
        /// Returns false if any piv line with sir_group_item "S" or "N" has an empty serial_no,
        /// showing a message naming each such item. Lines of other groups are not checked.
        /// </summary>
        private bool ValidateSerialNumbers()
        {
            bool functionReturnValue = default(bool);
            functionReturnValue = true;
            int i = default(int);
            for (i = 0; i <= piv.Count - 1; i++)
            {
                bool cond1 = piv[i]["sir_group_item"].ToString() == "S";
                bool cond2 = piv[i]["sir_group_item"].ToString() == "N";
                if (!cond1 & !cond2)
                {
                    continue;
                }
                // DBNull converts to an empty string, so a missing serial counts as empty.
                if (!string.IsNullOrEmpty(piv[i]["serial_no"].ToString()))
                {
                    continue;
                }
                functionReturnValue = false;
                MessageBox.Show(FrmMain.GetWord("No_Serial_No_No_Save") + " - " + piv[i]["item_code"].ToString(), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            return functionReturnValue;
        }
        /// <summary>
        /// For each piv line of group "S" or "N", asks php for the stock of that item and serial,
        /// and fails the line when its quantity is above that stock. For example, a stock of 2
        /// against a quantity of 3 fails. The shared connection is opened if closed and is closed
        /// at the end, even if it was open on entry.
        /// </summary>
        private bool ValidateStock()
        {
            bool functionReturnValue = default(bool);
            functionReturnValue = true;
            ConnectionState tcs = FrmMain.ConnectionStd.State;
            if (tcs == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            double fStockSum = 0;
            int i = default(int);
            for (i = 0; i <= piv.Count - 1; i++)
            {
                if (piv[i]["sir_group_item"].ToString() == "S" || piv[i]["sir_group_item"].ToString() == "N")
                {
                    php.Parameters["item_code"].Value = piv[i]["item_code"];
                    php.Parameters["serial_no"].Value = piv[i]["serial_no"];
                    fStockSum = 0;
                    try
                    {
                        // fStockSum is reset for each line. If the query fails, 0 is used in the
                        // comparison.
                        double.TryParse(php.ExecuteScalar().ToString(), out fStockSum);
                    }
                    catch
                    {

                    }
                    double dQty;
                    try
                    {
                        // A quantity that is not a double counts as 0, so the line passes unless
                        // the stock is negative.
                        dQty = (double)piv[i]["quantity"];
                    }
                    catch
                    {
                        dQty = 0;
                    }
                    if (dQty > fStockSum)
                    {
                        functionReturnValue = false;
                        MessageBox.Show(FrmMain.GetWord("Serial_No_Not_Enough") + " - " + piv[i]["item_code"].ToString(), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            FrmMain.ConnectionStd.Close();
            return functionReturnValue;
        }
        /// <summary>
        /// Menu handler that only forwards to SelectDocumentNumber.
        /// </summary>
        private void DocumentNumberMenu_Click(object e, System.EventArgs g)
        {
            SelectDocumentNumber();
        }
        /// <summary>
        /// Fills a list with the trimmed first-column values from pif and shows them in
        /// FrmLastNumber, titled with pvj's text. When pjc is set and a number was picked, it
        /// replaces pth's text with what piz.AddNumber returns for it.
        /// </summary>
        private void SelectDocumentNumber()
        {
            var numberList = new ArrayList();
            ConnectionState tcs = FrmMain.ConnectionStd.State;
            if (tcs == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            piq = pif.ExecuteReader();
            while (piq.Read())
            {
                try
                {
                    numberList.Add(piq[0].ToString().Trim());
                }
                catch
                {
                }
            }
            // Reader and connection are closed before the dialog opens, so nothing stays open
            // while the user chooses.
            piq.Close();
            FrmMain.ConnectionStd.Close();
            using (var frm = new FrmLastNumber())
            {
                frm.Text = pvj.Text;
                frm.ListBoxLastNumber.DataSource = numberList;
                frm.ShowDialog(this);
                if (pjc && !string.IsNullOrEmpty(frm.szNumber))
                {
                    // ResetText empties the box, and assigning SelectedText then inserts the new
                    // value as its whole text.
                    pth.ResetText();
                    pth.SelectedText = piz.AddNumber(frm.szNumber);
                }
            }
        }

        private void MissingNumberMenu_Click(object e, System.EventArgs g)
        {
            ShowMissingNumbers();
        }
        /// <summary>
        /// Gathers missing numbers from piz and offers them in FrmLastNumber, titled with pux's
        /// text. Unlike SelectDocumentNumber, the picked number goes into pth unchanged.
        /// </summary>
        private void ShowMissingNumbers()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            var numberList = new ArrayList();
            // Which list is built depends on whether pth has focus when this runs: the "CS" list
            // when it does, the tax list otherwise.
            if (pth.Focused == true)
            {
                piz.GetMissingNumberSO(numberList, "CS");
            }
            else
            {
                piz.GetMissingNumberTax(numberList);
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            using (var frm = new FrmLastNumber())
            {
                frm.Text = pux.Text;
                frm.ListBoxLastNumber.DataSource = numberList;
                frm.ShowDialog(this);
                if (pjc && !string.IsNullOrEmpty(frm.szNumber))
                {
                    pth.ResetText();
                    pth.SelectedText = frm.szNumber;
                }
            }
        }

        /// <summary>
        /// Lays the form out again. pmr is hidden, and control sizes are read again when
        /// FrmMain.pbFontChange is set. The splitter ppp is placed just below cmbSearchSymbol, and
        /// each listed editor gets an empty selection at position 0. Nothing happens while pvq is
        /// set unless pjt is also set.
        /// </summary>
        private void qal(object e, System.EventArgs g)
        {
            bool bRunThread = pvq;
            if (bRunThread)
            {
                if (!pjt)
                {
                    return;
                }
            }
            pmr.Visible = false;
            if (FrmMain.pbFontChange)
            {
                piz.ControlsSizeGet(this, pjz, pjy);
            }
            // For example, a cmbSearchSymbol with Top 40 and Height 21 puts the splitter at 61.
            piz.SetSplitterLocationS(cmbSearchSymbol.Top + cmbSearchSymbol.Height, ppp);
            // Select(0, 0) puts the caret at the start with nothing highlighted.
            pth.Select(0, 0);
            cbCurrency0.Select(0, 0);
            cbDate.Select(0, 0);
            cbPayType.Select(0, 0);
            cbCurrency1.Select(0, 0);
            cbType.Select(0, 0);
            cbSpace.Select(0, 0);
            pot.Select(0, 0);
            cbPCIndex.Select(0, 0);
            cbCurrency2.Select(0, 0);
            cmbSearchItemNo.Select(0, 0);
            cmbSearchSymbol.Select(0, 0);
        }
        private void FrmSalesDemoCS_ResizeEnd(object e, System.EventArgs g)
        {
            // pmr, hidden by qal, is shown again once resizing ends.
            pmr.Visible = true;
        }
        private void FrmSalesDemoCS_Shown(object e, System.EventArgs g)
        {
            // Runs the layout once, then shows pmr and focuses pth, since qal leaves pmr hidden.
            qal(e, g);
            pmr.Visible = true;
            pth.Select();
        }
        /// <summary>
        /// Tracks maximizing in FrmMain.pbIsMaximized. For message 0x112, the low four bits of
        /// WParam are masked off. 0xF120 leaves the flag false, while 0xF030 is cleared by the
        /// first test and set true by the second. Every message still reaches the base handler.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == 0x112)
            {
                if (((long)m.WParam & 0xFFF0) == 0xF120 | ((long)m.WParam & 0xFFF0) == 0xF030)
                {
                    FrmMain.pbIsMaximized = false;
                }
                if (((long)m.WParam & 0xFFF0) == 0xF030)
                {
                    FrmMain.pbIsMaximized = true;
                }
            }
            base.WndProc(ref m);
        }
        /// <summary>
        /// The move is ignored when FrmMain.pbIsMaximized and pvq are both set. Otherwise pvq is
        /// cleared and a new thread is started. After a delay, that thread stores into pvq whether
        /// the form was maximized at this moment, then shows pmr again.
        /// </summary>
        private void FrmSalesDemoCS_Move(object e, System.EventArgs g)
        {
            bool bChangeFormSize = FrmMain.pbIsMaximized;
            if (bChangeFormSize)
            {
                if (pvq)
                {
                    return;
                }
            }
            pvq = false;
            bool bMaximize = false;
            // WindowState is read here on the UI thread and captured by the delegate, so the
            // worker thread never reads the form's state itself.
            if (WindowState == FormWindowState.Maximized)
            {
                bMaximize = true;
            }
            var run = new ThreadStart(delegate ()
            {
                qap(bMaximize);
            });
            new Thread(run).Start();
        }
        /// <summary>
        /// Runs on the worker thread started by FrmSalesDemoCS_Move. It waits 200 ms and writes e
        /// into pvq. It then marshals qaq to pmr's UI thread, since a control may only be changed
        /// from the thread that owns it.
        /// </summary>
        private void qap(bool e)
        {
            int pnDuration = 200;
            Thread.Sleep(pnDuration);
            pvq = e;
            try
            {
                // Invoke throws when pmr has no usable handle, such as after the form is disposed
                // during the delay; that exception is ignored.
                pmr.Invoke(new MethodInvoker(qaq));
            }
            catch
            {
            }
        }
        private void qaq()
        {
            pmr.Visible = true;
        }
        private void AddressList_MouseDoubleClick(object e, System.Windows.Forms.MouseEventArgs g)
        {
            // Double-clicking the address list enables psx.
            psx.Enabled = true;
        }
        /// <summary>
        /// Stores the header discount on entry so that leaving the field can tell whether it
        /// changed. Text that is not a number, an empty box included, counts as 0, as FormatTotals
        /// reads it.
        /// </summary>
        private void HeaderDiscount_Enter(object e, System.EventArgs g)
        {
            pjp = true;
            double.TryParse(pnn.Text, out pkr);
        }
        /// <summary>
        /// Acts only after HeaderDiscount_Enter has set pjp. It rounds both the current discount
        /// and the value saved on entry to FrmMain.piDecimalC places. If they differ, the discount
        /// is written to every piv line and totals are recalculated once. With 2 places, 5 on entry
        /// and 5.001 on leaving compare equal, so nothing changes. pjp is then cleared, so a later
        /// Leave without Enter does nothing.
        /// </summary>
        private void HeaderDiscount_Leave(object e, System.EventArgs g)
        {
            if (!pjp)
            {
                return;
            }
            double pfA = 0;
            double.TryParse(pnn.Text, out pfA);
            if (Math.Round(pkr, FrmMain.piDecimalC) != Math.Round(pfA, FrmMain.piDecimalC))
            {
                int i = default(int);
                for (i = 0; i <= piv.Count - 1; i++)
                {
                    piv[i]["disc_percent_amt"] = pfA;
                    // EndEdit commits each line before CalculateTotals reads them.
                    piv[i].EndEdit();
                }
                CalculateTotals();
            }
            pjp = false;
        }
        /// <summary>
        /// With at least one piv line, opens FrmRecurring in mode "2" with bSave set and a new
        /// record built from pth's and psx's text. With no lines, nothing is shown.
        /// </summary>
        private void SaveRecurring()
        {
            if (piv.Count > 0)
            {
                using (var frm = new FrmRecurring())
                {
                    frm.LoadData("2");
                    frm.AddRecord(pth.Text, psx.Text, "2");
                    frm.bSave = true;
                    frm.ShowDialog(this);
                }
            }
        }
        /// <summary>
        /// Lets the user choose a recurring template. If a reference came back, it is loaded into
        /// the form after the dialog has been closed and disposed.
        /// </summary>
        private void qav()
        {
            string szReference = default(string);
            ptc.Focus();
            szReference = "";
            using (var frm = new FrmRecurring())
            {
                frm.LoadData("2");
                frm.ShowDialog(this);
                szReference = frm.szReference;
            }
            if (!string.IsNullOrEmpty(szReference))
            {
                LoadRecurring(szReference);
            }
        }
        /// <summary>
        /// Copies the detail_header row with the given ref_no into the current pnb row and moves
        /// the pnc position to that row's customer. It then refreshes customer info, fills the grid
        /// and recalculates totals. If no header row exists, nothing is copied. The shared
        /// connection is opened if closed and closed at the end.
        /// </summary>
        private void LoadRecurring(string refNo)
        {
            ConnectionState tcs = FrmMain.ConnectionStd.State;
            if (tcs == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // Apostrophes in refNo are doubled so it stays one quoted literal; A'B becomes 'A''B'.
            pgn.CommandText = "SELECT detail_header.* FROM detail_header WHERE detail_header.ref_no='" + refNo.Replace("'", "''") + "'";
            piq = pgn.ExecuteReader();
            // pjl is false only while the header is copied, and it ends true on both branches.
            pjl = false;
            if (piq.Read())
            {
                // The header is written into whichever pnb row the binding context currently
                // points at.
                int Pos = BindingContext[pnb].Position;
                pnb[Pos]["customer_code"] = piq["customer_code"];
                pnb[Pos]["customer_name"] = piq["customer_name"];
                pnb[Pos]["disc_percent_amt"] = piq["disc_percent_amt"];
                pnb[Pos]["dim1_code"] = piq["dim1_code"];
                pnb[Pos]["dim2_code"] = piq["dim2_code"];
                pnb[Pos]["dim3_code"] = piq["dim3_code"];
                pnb[Pos]["dim4_code"] = piq["dim4_code"];
                pnb[Pos]["dim5_code"] = piq["dim5_code"];
                pnb[Pos]["attention"] = piq["attention"];
                pnb[Pos]["contact_person"] = piq["contact_person"];
                pnb[Pos]["phone_no"] = piq["phone_no"];
                pnb[Pos]["phone_no2"] = piq["phone_no2"];
                pnb[Pos]["fax_no"] = piq["fax_no"];
                pnb[Pos]["email_address"] = piq["email_address"];
                pnb[Pos]["due_date"] = piq["due_date"];
                pnb[Pos]["reference_doc_no"] = piq["reference_doc_no"];
                pnb[Pos]["reference_doc_date"] = piq["reference_doc_date"];
                pnb[Pos]["project_no"] = piq["project_no"];
                pnb[Pos]["ref_1"] = piq["ref_1"];
                pnb[Pos]["ref_2"] = piq["ref_2"];
                pnb[Pos]["user_code"] = piq["user_code"];
                pnb[Pos]["branch_code"] = piq["branch_code"];
                pnb[Pos]["terms"] = piq["terms"];
                pnb[Pos]["credit_mth"] = piq["credit_mth"];
                pnb[Pos]["inclusive_tax"] = piq["inclusive_tax"];
                pnb[Pos]["currency_code"] = piq["currency_code"];
                pnb[Pos]["exchange_rate"] = piq["exchange_rate"];
                pnb[Pos]["estimate_duration"] = piq["estimate_duration"];
                pnb[Pos]["cost_estimate_amount"] = piq["cost_estimate_amount"];
                // EndEdit commits the copied values before the customer lookup reads
                // customer_code.
                pnb[Pos].EndEdit();
                BindingContext[pnc].Position = pnc.Find(pnb[Pos]["customer_code"]);
                pjl = true;
            }
            piq.Close(); // Close the sales Head table of recurring
            // These follow-up steps run while the connection is still open, before it is closed
            // below.
            if (pjl)
            {
                RefreshCustomerInfo();
                FillDataGrid(refNo);
                CalculateTotals();
            }
            else
            {
                pjl = true;
            }
            FrmMain.ConnectionStd.Close();
        }
        /// <summary>
        /// Reloads InventoryR and InventoryLocationR from pil and pim. The reload is skipped when
        /// Inventory already holds 40000 rows or more, or when FrmMain.pbIsInventory is not set;
        /// 39999 rows still reload.
        /// </summary>
        private void ReloadInventory()
        {
            int iTotalItem = pnf.Inventory.Rows.Count;
            int LimitItem = 40000;
            if (iTotalItem >= LimitItem)
            {
                return;
            }
            bool bIsInventory = FrmMain.pbIsInventory;
            if (!bIsInventory)
            {
                return;
            }
            var SystemCursor = System.Windows.Forms.Cursors.WaitCursor;
            System.Windows.Forms.Cursor.Current = SystemCursor;
            if ((pnf.InventoryLocationR.Count > 0))
            {
                pnf.InventoryLocationR.Clear();
            }
            if (pnf.InventoryR.Count > 0)
            {
                pnf.InventoryR.Clear();
            }
            // ppt is detached from its data while the tables are emptied and refilled, then bound
            // to ppb again afterwards.
            ppt.DataSource = null;
            pil.Parameters["expiry_date"].Value = FrmMain.pdDate;
            ConnectionState tcs = FrmMain.ConnectionStd.State; // 1= Conected 0= Disconected
            if (tcs == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                // A failed load is ignored and leaves that table empty, since it was cleared
                // above.
                pnf.InventoryR.Load(pil.ExecuteReader());
            }
            catch
            {

            }
            try
            {
                pnf.InventoryLocationR.Load(pim.ExecuteReader());
            }
            catch
            {

            }
            FrmMain.ConnectionStd.Close();
            ppt.DataSource = ppb;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// Keeps the search text across the reload and selects the item that matches it exactly.
        /// FindStringExact gives -1 when nothing matches, which leaves no selection.
        /// </summary>
        private void btnQry_Click(object e, System.EventArgs g)
        {
            string sText = cmbSearchItemNo.Text;
            ReloadInventory();
            cmbSearchItemNo.SelectedIndex = cmbSearchItemNo.FindStringExact(sText);
            UpdateStatusRecordCount();
        }

        /// <summary>
        /// Lets the user pick a lot for the current line and writes the serial and expiry back. EditRecord
        /// runs only when neither pjc nor pjb is set.
        /// </summary>
        private void PickLot()
        {
            // pos is the current piv line. Its sales_invoice_detail_id must be stored as an int,
            // or the cast below throws.
            int pos = BindingContext[piv].Position;
            string szReference = "";
            var dtExpiry = DateTime.Today;
            using (var frm = new FrmLotNumber())
            {
                frm.LoadData(piv[pos]["item_code"].ToString(), (int)piv[pos]["sales_invoice_detail_id"]);
                frm.ShowDialog(this);
                szReference = frm.szReference;
                dtExpiry = frm.dtExpiryDate;
                // Serial and expiry are written back only when a lot was chosen; otherwise the
                // line is unchanged.
                if (frm.bSelect)
                {
                    piv[pos]["serial_no"] = szReference;
                    piv[pos]["expiry_date"] = dtExpiry;
                    piv[pos].EndEdit();
                    if (pjc)
                    {
                        return;
                    }
                    else
                    {
                        if (pjb)
                        {
                            return;
                        }
                        else
                        {
                            EditRecord();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scans the ppo rows for item_code and returns the discount from the last row whose
        /// conditions hold, or 0 if none do. A row that does not apply keeps the earlier value.
        /// Without promo_by_arg, the value is a fixed amount, counted per whole set bought when
        /// promo_by_buy is set. With promo_by_arg, getValue is a percentage of qty. promo_payback
        /// rows apply to any customer; other rows apply only to their own customer_code.
        /// </summary>
        private double GetPromotionValue(string item_code, string customer_code, double qty)
        {
            double functionReturnValue = 0;
            double promoValue = 0;
            bool promo_by_arg = false;
            bool promo_by_buy = false;
            bool promo_payback = false;
            // The filter is left in place on ppo after the method returns.
            ppo.RowFilter = "UPPER(item_code) = '" + item_code.Replace("'", "''") + "'";
            double buyQty = default(double);
            double getValue = default(double);
            int i = default(int);
            for (i = 0; i <= ppo.Count - 1; i++)
            {
                promo_by_arg = false;
                promo_by_buy = false;
                promo_payback = false;
                buyQty = 0.0;
                getValue = 0.0;
                // Each field that is missing or of another type keeps its reset value of false or
                // 0.
                try
                {
                    promo_by_arg = (bool)ppo[i]["promo_by_arg"];
                }
                catch
                {
                }
                try
                {
                    promo_by_buy = (bool)ppo[i]["promo_by_buy"];
                }
                catch
                {
                }
                try
                {
                    promo_payback = (bool)ppo[i]["promo_payback"];
                }
                catch
                {
                }
                try
                {
                    buyQty = (double)ppo[i]["quantity"];
                }
                catch
                {
                }
                try
                {
                    getValue = (double)ppo[i]["disc_percent_amt"];
                }
                catch
                {
                }
                if (!promo_by_arg)
                {
                    if (promo_payback)
                    {
                        if (promo_by_buy)
                        {
                            // For example, qty 10, buyQty 4 and getValue 5 give two whole sets, so
                            // 10.
                            promoValue = Math.Round(Math.Floor(qty / buyQty) * getValue, FrmMain.piDecimal, FrmMain.pMRound);
                        }
                        else
                        {
                            // A flat amount: getValue once qty reaches buyQty, however far above
                            // it.
                            if (qty >= buyQty)
                            {
                                promoValue = getValue;
                            }
                        }
                    }
                    else
                    {
                        if (customer_code == ppo[i]["customer_code"].ToString())
                        {
                            if (promo_by_buy)
                            {
                                // This path also counts whole sets. For example, qty 7 with
                                // buyQty 3 and getValue 2 gives 4.
                                promoValue = Math.Round(Math.Floor(qty / buyQty) * getValue, FrmMain.piDecimal, FrmMain.pMRound);
                            }
                            else
                            {
                                if (qty >= buyQty)
                                {
                                    promoValue = getValue;
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (promo_payback)
                    {
                        if (qty >= buyQty)
                        {
                            // For example, qty 20 with getValue 5 gives 1, rounded to
                            // FrmMain.piDecimal places.
                            promoValue = Math.Round(qty * getValue / 100, FrmMain.piDecimal, FrmMain.pMRound);
                        }
                    }
                    else
                    {
                        // The & evaluates both tests: the customer must match and qty must reach
                        // buyQty.
                        if ((customer_code == ppo[i]["customer_code"].ToString() & qty >= buyQty))
                        {
                            promoValue = Math.Round(qty * getValue / 100, FrmMain.piDecimal, FrmMain.pMRound);
                        }
                    }
                }
            }
            functionReturnValue = promoValue;
            return functionReturnValue;
        }
    }
}
