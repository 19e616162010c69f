/*
 * Saves, reloads and edits the detail rows of this sales form, and manages its tab visibility,
 * unit popup and report designer. SaveDataSalesDetail walks the shared view dvsalesdetdelete once
 * per row state and sends deletes, inserts and updates inside FrmMain.pTransaction.
 * SaveDataStock_Sales then walks the same view to update or insert stock records. Picking a header
 * or a reference refills dvpurchasedetailsinv, with each amount computed as quantity times price
 * and rounded by FrmMain.piDecimal and FrmMain.pMRound. Resize and window messages toggle tbsales
 * through a short-lived worker thread that marshals back to the UI thread, and key handlers drive
 * a popup list that writes the chosen unit into the focused grid row.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;

namespace LorveNia
{
    public partial class FrmSalesDemoRT : LorveNia.MDIForm
    {
        /// <summary>
        /// Writes the detail rows in four passes over dvsalesdetdelete, each chosen by
        /// RowStateFilter: deleted rows by id, added rows, modified rows, and unchanged rows, which
        /// also go through the update command. A pass enlists its command in FrmMain.pTransaction
        /// only when it has rows. Commands run only while bActive is set. A row that fails shows
        /// its message through Inv_Show and the loop moves on, so one bad row does not stop the
        /// others. The view is left on CurrentRows at the end.
        /// </summary>
        private void SaveDataSalesDetail()
        {
            // Read once, so every inserted and updated row gets the same @stock value instead of
            // its own stock column.
            bool bStock_ = chkStock.Checked;

            // Detail Save
            int rcount = -1;
            // One counter is reused by all four passes.
            int c;

            // Delete Datas
            dvsalesdetdelete.RowFilter = "";
            // The text filter is cleared so that only the row state decides which rows are
            // visible. A deleted row's view still exposes its original values, which is how the id
            // is read below.
            dvsalesdetdelete.RowStateFilter = DataViewRowState.Deleted;
            // The currency manager's count follows the view's current filters, so it counts only
            // rows in this state.
            rcount = this.BindingContext[dvsalesdetdelete].Count;

            if (rcount > 0)
            {
                // When a pass has no rows, its command's transaction is left unchanged.
                cmdSalesDet_Delete.Transaction = FrmMain.pTransaction;
            }

            for (c = 0; c < rcount; c++)
            {
                cmdSalesDet_Delete.Parameters["@id"].Value = dvsalesdetdelete[c]["id"];
                try
                {
                    // When bActive is false, the parameters are still filled but nothing is sent.
                    if (bActive)
                    {
                        cmdSalesDet_Delete.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    Inv_Show(ex.Message);
                }
            }
            // End Delete Datas

            // Insert Datas
            dvsalesdetdelete.RowStateFilter = DataViewRowState.Added;
            // Added rows have no id yet, so the insert sends every column except id, plus the
            // current employee and FrmMain.pdTimeStamp.
            rcount = this.BindingContext[dvsalesdetdelete].Count;

            if (rcount > 0)
            {
                cmdSalesDet_Insert.Transaction = FrmMain.pTransaction;
            }

            for (c = 0; c < rcount; c++)
            {
                cmdSalesDet_Insert.Parameters["@employee_id"].Value = FrmMain.psEmployee_id;
                cmdSalesDet_Insert.Parameters["@product_id"].Value = dvsalesdetdelete[c]["product_id"];
                cmdSalesDet_Insert.Parameters["@description"].Value = dvsalesdetdelete[c]["description"];
                cmdSalesDet_Insert.Parameters["@quantity"].Value = dvsalesdetdelete[c]["quantity"];
                cmdSalesDet_Insert.Parameters["@unit_price"].Value = dvsalesdetdelete[c]["unit_price"];
                cmdSalesDet_Insert.Parameters["@no"].Value = dvsalesdetdelete[c]["no"];
                cmdSalesDet_Insert.Parameters["@stock"].Value = bStock_;
                cmdSalesDet_Insert.Parameters["@unit"].Value = dvsalesdetdelete[c]["unit"];
                cmdSalesDet_Insert.Parameters["@mydatetime"].Value = FrmMain.pdTimeStamp;

                try
                {
                    if (bActive)
                    {
                        cmdSalesDet_Insert.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    Inv_Show(ex.Message);
                }
            }
            // End Insert Datas

            // Update Changed Datas
            dvsalesdetdelete.RowStateFilter = DataViewRowState.ModifiedCurrent;
            // ModifiedCurrent yields the edited values, and @id picks the database row to
            // overwrite.
            rcount = this.BindingContext[dvsalesdetdelete].Count;

            if (rcount > 0)
            {
                cmdSalesDet_Update.Transaction = FrmMain.pTransaction;
            }

            for (c = 0; c < rcount; c++)
            {
                cmdSalesDet_Update.Parameters["@employee_id"].Value = FrmMain.psEmployee_id;
                cmdSalesDet_Update.Parameters["@product_id"].Value = dvsalesdetdelete[c]["product_id"];
                cmdSalesDet_Update.Parameters["@description"].Value = dvsalesdetdelete[c]["description"];
                cmdSalesDet_Update.Parameters["@quantity"].Value = dvsalesdetdelete[c]["quantity"];
                cmdSalesDet_Update.Parameters["@unit_price"].Value = dvsalesdetdelete[c]["unit_price"];
                cmdSalesDet_Update.Parameters["@no"].Value = dvsalesdetdelete[c]["no"];
                cmdSalesDet_Update.Parameters["@stock"].Value = bStock_;
                cmdSalesDet_Update.Parameters["@unit"].Value = dvsalesdetdelete[c]["unit"];
                cmdSalesDet_Update.Parameters["@mydatetime"].Value = FrmMain.pdTimeStamp;
                cmdSalesDet_Update.Parameters["@id"].Value = dvsalesdetdelete[c]["id"];

                try
                {
                    if (bActive)
                    {
                        cmdSalesDet_Update.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    Inv_Show(ex.Message);
                }
            }
            // End Update Changed Datas

            // Unchanged Datas
            dvsalesdetdelete.RowStateFilter = DataViewRowState.Unchanged;
            // Unchanged rows are rewritten too, so every surviving row gets the current employee,
            // stock flag and timestamp even when it was not edited.
            rcount = this.BindingContext[dvsalesdetdelete].Count;

            if (rcount > 0)
            {
                cmdSalesDet_Update.Transaction = FrmMain.pTransaction;
            }

            for (c = 0; c < rcount; c++)
            {
                cmdSalesDet_Update.Parameters["@employee_id"].Value = FrmMain.psEmployee_id;
                cmdSalesDet_Update.Parameters["@product_id"].Value = dvsalesdetdelete[c]["product_id"];
                cmdSalesDet_Update.Parameters["@description"].Value = dvsalesdetdelete[c]["description"];
                cmdSalesDet_Update.Parameters["@quantity"].Value = dvsalesdetdelete[c]["quantity"];
                cmdSalesDet_Update.Parameters["@unit_price"].Value = dvsalesdetdelete[c]["unit_price"];
                cmdSalesDet_Update.Parameters["@no"].Value = dvsalesdetdelete[c]["no"];
                cmdSalesDet_Update.Parameters["@stock"].Value = bStock_;
                cmdSalesDet_Update.Parameters["@unit"].Value = dvsalesdetdelete[c]["unit"];
                cmdSalesDet_Update.Parameters["@mydatetime"].Value = FrmMain.pdTimeStamp;
                cmdSalesDet_Update.Parameters["@id"].Value = dvsalesdetdelete[c]["id"];

                try
                {
                    if (bActive)
                    {
                        cmdSalesDet_Update.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    Inv_Show(ex.Message);
                }
            }
            // End Unchanged Datas

            dvsalesdetdelete.RowStateFilter = DataViewRowState.CurrentRows;
        }

        /// <summary>
        /// For each row of dvsalesdetdelete, queries cmdRUnit with description, product, unit and
        /// unit price to find an existing stock record. If one is found, cmdsalestock writes the
        /// stored quantity plus dExUnitPrice_ and keeps the stored unit. If none is found,
        /// cmdStock_SalesInsert creates a record with dExUnitPrice_ as its quantity. Rows whose
        /// unit_price cannot be unboxed as a double are skipped. Whatever RowStateFilter the view
        /// currently has decides which rows are walked.
        /// </summary>
        private void SaveDataStock_Sales()
        {
            int iRow;
            // dv refers to the same view object, so clearing its RowFilter clears
            // dvsalesdetdelete's filter.
            DataView dv = dvsalesdetdelete;
            dv.RowFilter = "";

            // iCount only decides whether to enlist the commands; the loop reads Count again on
            // each pass.
            int iCount = dvsalesdetdelete.Count;

            if (iCount > 0)
            {
                cmdRUnit.Transaction = FrmMain.pTransaction;
                cmdsalestock.Transaction = FrmMain.pTransaction;
            }

            // Makes sure cmdStock_SalesInsert is enlisted once, on the first row that needs a new
            // stock record.
            bool bflag_ = false;

            for (iRow = 0; iRow < dvsalesdetdelete.Count; iRow++)
            {
                double dQty_ = 0;
                double dExUnitPrice_ = 0;
                int iExUnit_ = 0;
                // Stays true unless cmdRUnit returns a row, which means "no stock record yet".
                bool recornew_ = true;

                try
                {
                    // The unboxing cast succeeds only for a boxed double, so DBNull or any other
                    // numeric type throws here and the row is skipped.
                    dExUnitPrice_ = (double)dvsalesdetdelete[iRow]["unit_price"];
                }
                catch
                {
                    continue;
                }

                cmdRUnit.Parameters["@description"].Value = dvsalesdetdelete[iRow]["description"];
                cmdRUnit.Parameters["@product_id"].Value = dvsalesdetdelete[iRow]["product_id"];
                cmdRUnit.Parameters["@unit_office"].Value = dvsalesdetdelete[iRow]["unit"];
                cmdRUnit.Parameters["@unit_price"].Value = dvsalesdetdelete[iRow]["unit_price"];

                // Get the Existing Quantity
                myReader = cmdRUnit.ExecuteReader();

                // Only the first matching stock record is used.
                if (myReader.Read())
                {
                    try
                    {
                        // Parsing through ToString turns DBNull into an empty string; that fails,
                        // and the quantity falls back to 0.
                        dQty_ = double.Parse(myReader["quantity"].ToString());
                    }
                    catch
                    {
                        dQty_ = 0;
                    }

                    try
                    {
                        // If the unit cannot be parsed, a warning is shown and iExUnit_ stays 0,
                        // but the record still counts as existing and gets updated with unit 0.
                        iExUnit_ = int.Parse(myReader["unit"].ToString());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }

                    recornew_ = false;
                }

                // The shared myReader is closed before the update or insert command runs on the
                // same connection.
                myReader.Close();
                // End Get the Existing Quantity

                if (recornew_ == false)
                {
                    // Example: a stored quantity of 10 and dExUnitPrice_ of 2.5 give @quantity
                    // 12.5.
                    cmdsalestock.Parameters["@quantity"].Value = dQty_ + dExUnitPrice_;
                    cmdsalestock.Parameters["@unit"].Value = iExUnit_;

                    try
                    {
                        if (bActive)
                        {
                            cmdsalestock.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                        Inv_Show(ex.Message);
                    }
                }
                else
                {
                    if (bflag_ == false)
                    {
                        // Enlisted lazily, because this command may never be needed.
                        cmdStock_SalesInsert.Transaction = FrmMain.pTransaction;
                    }

                    bflag_ = true;
                    cmdStock_SalesInsert.Parameters["@quantity"].Value = dExUnitPrice_;
                    cmdStock_SalesInsert.Parameters["@product_id"].Value = dvsalesdetdelete[iRow]["product_id"];
                    cmdStock_SalesInsert.Parameters["@description"].Value = dvsalesdetdelete[iRow]["description"];
                    cmdStock_SalesInsert.Parameters["@unit_office"].Value = dvsalesdetdelete[iRow]["unit"];
                    cmdStock_SalesInsert.Parameters["@unit_price"].Value = dvsalesdetdelete[iRow]["unit_price"];

                    try
                    {
                        if (bActive)
                        {
                            cmdStock_SalesInsert.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                        Inv_Show(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing while bMenuFormLoad is set and bLoaded is not. Otherwise it hides tbsales,
        /// rescales the controls from the default form size when FrmMain.pbFontChange is set, and
        /// collapses each text box's selection to the start so no text shows as highlighted.
        /// FormResizeBegin also calls it.
        /// </summary>
        private void xFormLoad(object sender, EventArgs e)
        {
            if (bMenuFormLoad && !bLoaded)
            {
                return;
            }

            // Hidden here; FormResize, FormResizeBegin and VisibleTrue make it visible again.
            tbsales.Visible = false;

            if (FrmMain.pbFontChange)
            {
                FrmFormat.ControlsSizeGet(this, iDefaultthis_Width, iDefaultthis_Height);
            }

            txtTitle.Select(0, 0);
            txtDescription.Select(0, 0);
            txtLng_Main.Select(0, 0);
            txtTerm.Select(0, 0);
            txtDocsRef.Select(0, 0);
            txtAmount.Select(0, 0);
            cboReport.Select(0, 0);
        }

        private void FormResize(object sender, EventArgs e)
        {
            tbsales.Visible = true;
        }

        /// <summary>
        /// Reruns the load logic, which hides and may rescale, then shows tbsales again and puts
        /// focus on txtTitle.
        /// </summary>
        private void FormResizeBegin(object sender, EventArgs e)
        {
            object pasSender = sender;
            EventArgs pe = e;

            xFormLoad(pasSender, pe);
            tbsales.Visible = true;

            txtTitle.Select();
        }

        /// <summary>
        /// Watches system commands (constSYSCOMMAND) to record in FrmMain.pbIsMaximized whether the
        /// last restore-or-maximize command was a maximize. Every message, including these, still
        /// reaches base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            int intMsg = m.Msg;
            int constSYSCOMMAND = 0x0112;

            if (intMsg == constSYSCOMMAND)
            {
                // The low four bits of wParam are masked off because Windows uses them internally.
                // Example: 0xF032 masks to 0xF030, the maximize command, while 0xF120 is restore.
                bool SC_RESTORE = (((int)m.WParam & 0xFFF0) == 0xF120) || (((int)m.WParam & 0xFFF0) == 0xF030);

                if (SC_RESTORE)
                {
                    // Set false for both commands first, then switched to true for maximize only.
                    FrmMain.pbIsMaximized = false;

                    if (((int)m.WParam & 0xFFF0) == 0xF030)
                    {
                        FrmMain.pbIsMaximized = true;
                    }
                }
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Ignored when the last system command was a maximize and bMenuFormLoad is still set.
        /// Otherwise it clears bMenuFormLoad, notes whether the window is now maximized, and starts
        /// a thread that waits, restores bMenuFormLoad to that value and shows tbsales.
        /// </summary>
        private void FormResizeEnd(object sender, EventArgs e)
        {
            bool bMaximized_;

            if (FrmMain.pbIsMaximized)
            {
                if (bMenuFormLoad)
                    return;
            }

            bMenuFormLoad = false;
            bMaximized_ = false;

            if (this.WindowState == FormWindowState.Maximized)
            {
                bMaximized_ = true;
            }

            // The lambda captures the local bMaximized_, so the worker gets the state as it was
            // when the resize ended.
            ThreadStart taskThreadStart = new ThreadStart(() => DelayVisible(bMaximized_));
            Thread taskThread = new Thread(taskThreadStart);
            taskThread.Start();
        }

        /// <summary>
        /// Runs on the worker thread. It sleeps 200 ms, sets bMenuFormLoad, and then uses Invoke to
        /// run VisibleTrue on the UI thread, because a control may only be changed from the thread
        /// that created it. Exceptions from Invoke, such as those raised when the form has already
        /// closed, are swallowed.
        /// </summary>
        private void DelayVisible(bool vbFlag)
        {
            int delay = 200;

            System.Threading.Thread.Sleep(delay);
            bMenuFormLoad = vbFlag;

            try
            {
                tbsales.Invoke(new MethodInvoker(VisibleTrue));
            }
            catch { }
        }

        private void VisibleTrue()
        {
            tbsales.Visible = true;
        }

        /// <summary>
        /// Only when dvpurchasedetailsinv has rows: loads FrmRecurring with entries whose p.no
        /// starts with '@', adds a record from the title and description, marks it for saving and
        /// shows it modally. Each while (true) block runs its body once and then breaks.
        /// </summary>
        private void NewInvSub()
        {
            if (dvpurchasedetailsinv.Count > 0)
            {
                // The using block disposes the dialog after ShowDialog returns.
                using (FrmRecurring frmRecurring = new FrmRecurring())
                {
                    string szRecur_ = "p.no LIKE '@%'";

                    while (true)
                    {
                        frmRecurring.LoadData(szRecur_);
                        break;
                    }

                    while (true)
                    {
                        frmRecurring.AddRecord(txtTitle.Text, txtDescription.Text, "p.no LIKE '@%'");
                        frmRecurring.bSave = true;

                        break;
                    }

                    while (true)
                    {
                        frmRecurring.ShowDialog(this);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Moves focus to dtpDate, then lets the user pick from FrmRecurring. A null or empty
        /// reference loads nothing.
        /// </summary>
        private void GetNewReference()
        {
            dtpDate.Focus();

            string szDocs = "";

            using (FrmRecurring frmRecurring = new FrmRecurring())
            {
                string szRecurring_ = "p.no LIKE '@%'";

                frmRecurring.LoadData(szRecurring_);
                frmRecurring.ShowDialog(this);

                // Read inside the using block, before the dialog is disposed.
                szDocs = frmRecurring.szReference;
            }

            if (!string.IsNullOrEmpty(szDocs))
            {
                GetInvSearch(szDocs);
            }
        }

        /// <summary>
        /// Copies the Purchase_Header row whose no matches sDocs into the current dvpurchaseh row,
        /// moves dvpurchaseheader to the matching rtype, then rebuilds the details and totals.
        /// ConnectionStd is opened if it is closed and is always closed at the end, even if it was
        /// already open on entry.
        /// </summary>
        private void GetInvSearch(string sDocs)
        {
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            // ODBC binds ? placeholders by position, so the single parameter's name does not
            // matter, only its order.
            cmdFetch.CommandText = "SELECT * FROM dbo.Purchase_Header WHERE dbo.Purchase_Header.no = ?";
            // Clears parameters left over from earlier uses of the shared cmdFetch.
            cmdFetch.Parameters.Clear();
            cmdFetch.Parameters.AddWithValue("@no", sDocs);
            myReader = cmdFetch.ExecuteReader();

            // Stays false unless a header is found; both branches below leave it true.
            bFlagCopy = false;

            int iRowP = 0;

            if (myReader.Read())
            {
                // The fetched header overwrites whatever row the binding currently points at,
                // instead of adding a new row.
                iRowP = this.BindingContext[dvpurchaseh].Position;
                dvpurchaseh[iRowP]["rtype"] = myReader["rtype"];
                dvpurchaseh[iRowP]["no"] = myReader["no"];
                dvpurchaseh[iRowP]["company_code"] = myReader["company_code"];
                dvpurchaseh[iRowP]["term"] = myReader["term"];
                dvpurchaseh[iRowP]["no"] = myReader["no"];
                dvpurchaseh[iRowP]["docs_ref"] = myReader["docs_ref"];
                dvpurchaseh[iRowP]["purchase_id"] = myReader["purchase_id"];
                dvpurchaseh[iRowP]["Cname"] = myReader["cname"];
                dvpurchaseh[iRowP]["lpono"] = myReader["lpono"];
                dvpurchaseh[iRowP].EndEdit();

                // DataView.Find searches on the view's sort key, so this matches only if
                // dvpurchaseheader is sorted by rtype.
                this.BindingContext[dvpurchaseheader].Position = dvpurchaseheader.Find(dvpurchaseh[iRowP]["rtype"]);

                bFlagCopy = true;
            }

            myReader.Close();
            cmdFetch.Parameters.Clear();

            // When no header was found, the current details are left untouched.
            if (bFlagCopy)
            {
                RecreatePurDetail(sDocs);
                ShowTotalInNum();
            }
            else
            {
                bFlagCopy = true;
            }

            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Rebuilds the detail rows from the document pSarbo through cmdSrvDet, then runs a second
        /// pass that sets each amount to qty_balance times unit_price, rounded to FrmMain.piDecimal
        /// places with FrmMain.pMRound, or 0 unless both are positive. Example: 3 × 1.255 = 3.765
        /// rounds to 3.76 with to-even rounding and to 3.77 with away-from-zero rounding.
        /// GetInvSearch opens ConnectionStd before calling this.
        /// </summary>
        private void RecreatePurDetail(string pSarbo)
        {
            try
            {
                // The clear is skipped when the view is already empty, and any error from it is
                // swallowed.
                if (dvpurchasedetailsinv.Count > 0)
                {
                    dsRequisition.RequisitionDetail.Clear();
                }
            }
            catch { }

            cmdSrvDet.Parameters["@no"].Value = pSarbo;

            myReader = cmdSrvDet.ExecuteReader();

            while (myReader.Read())
            {
                try
                {
                    // AddNew appends an empty row, and Current then returns that new row to fill
                    // in.
                    this.BindingContext[dvpurchasedetailsinv].AddNew();
                    drvsalesdotail = (DataRowView)this.BindingContext[dvpurchasedetailsinv].Current;
                    drvsalesdotail["product_id"] = myReader["product_id"];
                    // The stock flag comes from bNewData_, not from the source row.
                    drvsalesdotail["stock"] = bNewData_;
                    drvsalesdotail["description"] = myReader["description"];
                    drvsalesdotail["quantity"] = myReader["quantity"];
                    drvsalesdotail["qty_delivered"] = myReader["qty_delivered"];
                    drvsalesdotail["qty_balance"] = myReader["qty_balance"];
                    drvsalesdotail["discount"] = myReader["discount"];
                    drvsalesdotail["unit_price"] = myReader["unit_price"];
                    drvsalesdotail["unit_net_price"] = myReader["unit_net_price"];
                    drvsalesdotail["unit"] = myReader["unit"];
                    // Each row is tagged with the form's title, not with pSarbo.
                    drvsalesdotail["no"] = txtTitle.Text;
                    drvsalesdotail["stock_unit"] = myReader["stock_unit"];
                    drvsalesdotail["unit_denom"] = myReader["unit_denom"];
                    drvsalesdotail.EndEdit();
                }
                catch { }
            }
            myReader.Close();

            double dQty_ = 0;
            double dPrice_ = 0;

            for (int ical = 0; ical < dvpurchasedetailsinv.Count; ical++)
            {
                try
                {
                    // Only a boxed double unboxes here; DBNull or another type counts as 0.
                    dQty_ = (double)dvpurchasedetailsinv[ical].Row["qty_balance"];
                }
                catch
                {
                    dQty_ = 0;
                }

                try
                {
                    dPrice_ = (double)dvpurchasedetailsinv[ical].Row["unit_price"];
                }
                catch
                {
                    dPrice_ = 0;
                }

                if (dPrice_ > 0 && dQty_ > 0)
                {
                    dvpurchasedetailsinv[ical].Row["amount"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(dQty_ * dPrice_), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    dvpurchasedetailsinv[ical].Row["amount"] = 0;
                }

                dvpurchasedetailsinv[ical].EndEdit();
            }
        }

        /// <summary>
        /// Builds an empty SODataSet with the Header and Detail schemas linked doc_no to header_no,
        /// binds it to a report created for the selected report id, and opens the designer modally.
        /// If the design was saved under a new name, the report list is refreshed to select it. The
        /// designer is disposed in the finally block even when ShowDialog throws.
        /// </summary>
        private void DesignReport()
        {
            szReportName = "";
            Cursor.Current = Cursors.WaitCursor;

            SODataSet dsReport = new SODataSet();
            xtraReport = new XtraReport();
            // SelectedValue must hold text that parses as an int, or this throws.
            FrmFormat.CreateReport(xtraReport, int.Parse(cboReport.SelectedValue.ToString()));

            // Clone copies only the schema, so the designer sees the fields but no rows.
            DataTable dtTable = dsSalesReport.Tables["Header"].Clone();
            dsReport.Tables.Add(dtTable);
            dtTable = dsSalesReport.Tables["Detail"].Clone();
            dsReport.Tables.Add(dtTable);

            DataColumn dcParent = dsReport.Tables["Header"].Columns["doc_no"];
            DataColumn dcChild = dsReport.Tables["Detail"].Columns["header_no"];
            // The relation named "Detail" lets the report nest detail rows under each header row.
            DataRelation drRelation = new DataRelation("Detail", dcParent, dcChild);
            dsReport.Relations.Add(drRelation);

            xtraReport.DataSource = dsReport;
            xtraReport.DataMember = "Header";

            ReportDesigner frmDesigner = new ReportDesigner();
            frmDesigner.iID = int.Parse(cboReport.SelectedValue.ToString());
            frmDesigner.szRepType = szRepType;
            frmDesigner.xrDesignPanel.OpenReport(xtraReport);

            try
            {
                frmDesigner.ShowDialog();
            }
            finally
            {
                if (!string.IsNullOrEmpty(frmDesigner.szNewName))
                {
                    RefreshReportList(frmDesigner.szNewName);
                }

                frmDesigner.Dispose();
            }
        }

        /// <summary>
        /// Acts only when the first tab is selected and the combo has a selection. It switches the
        /// combo to arEmptyList while arReportList is rebuilt, so the combo is never bound to a
        /// list that is changing. It then rebinds and selects the first item whose text starts with
        /// szName; FindString returns -1 when nothing matches, which leaves no selection.
        /// </summary>
        private void RefreshReportList(string szName)
        {
            if (tbsales.SelectedIndex != 0)
            {
                return;
            }

            if (cboReport.SelectedIndex == -1)
            {
                return;
            }

            cboReport.DataSource = arEmptyList;
            arReportList.Clear();
            FrmFormat.SetComboBoxRep(szRepType, arReportList);
            cboReport.DataSource = arReportList;
            cboReport.SelectedIndex = cboReport.FindString(szName);
        }

        /// <summary>
        /// When the header moves, clears the old detail rows, loads the requisition detail for the
        /// header's rtype and copies it into dvpurchasedetailsinv, then refreshes the sums. A
        /// position of -1 means no header, so nothing happens. The grid is detached while this runs
        /// and reattached at the end.
        /// </summary>
        private void HeaderPositionChanged(object sender, EventArgs e)
        {
            if (this.BindingContext[dvpurchaseheader].Position == -1)
            {
                return;
            }

            grdDetails.DataSource = null;
            Cursor.Current = Cursors.WaitCursor;

            string szNo = dvpurchaseheader[this.BindingContext[dvpurchaseheader].Position]["rtype"].ToString();

            if (bPOSMode)
            {
                try
                {
                    dsRequisition.RequisitionDetail1.Clear();
                }
                catch { }

                // Runs even if Clear threw, since that error is swallowed.
                dsRequisition.RequisitionDetail1.AcceptChanges();
            }
            else
            {
                // Rows are removed from the end so that earlier indexes do not shift before they
                // are visited.
                for (int iRow = dvpurchasedetailsinv.Count - 1; iRow >= 0; iRow--)
                {
                    this.BindingContext[dvpurchasedetailsinv].RemoveAt(iRow);
                }
            }

            // Outside POS mode RequisitionDetail1 is not cleared here; DataTable.Load appends
            // rows, or merges them by primary key when the table has one.
            LoadRequisitionDetail(szNo);
            CopyRequisitionDetail(txtTitle.Text);

            if (!bPOSMode && !bOrderMode)
            {
                getExportSum();
            }

            ShowTotalInNum();
            grdDetails.DataSource = dvpurchasedetailsinv;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Fills RequisitionDetail1 for rtype szNo. A failure is swallowed and leaves the table as
        /// it was. The connection is opened if needed and always closed afterwards.
        /// </summary>
        private void LoadRequisitionDetail(string szNo)
        {
            cmdRequisitionDetail.Parameters["@rtype"].Value = szNo;

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            try
            {
                dsRequisition.RequisitionDetail1.Load(cmdRequisitionDetail.ExecuteReader());
            }
            catch { }

            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Appends one detail row per requisition row with a positive qty_balance, in sort_order.
        /// Each row gets its order quantity from qty_balance, its amount from qty_balance ×
        /// unit_price (rounded, and 0 when either is zero), its date from dtpDate, and links back
        /// through req_id and ref_no. Example: qty_balance 2 and unit_price 7.5 give amount 15.
        /// </summary>
        private void CopyRequisitionDetail(string szNo)
        {
            grdDetails.DataSource = null;
            // These filters stay on dvRequisitionDetail after the method returns.
            dvRequisitionDetail.RowFilter = "qty_balance > 0";
            dvRequisitionDetail.Sort = "sort_order";

            int iPos = 0;
            double dQty_ = 0;
            double dAmount_ = 0;
            double dPrice_ = 0;

            for (int iRow = 0; iRow < dvRequisitionDetail.Count; iRow++)
            {
                this.BindingContext[dvpurchasedetailsinv].AddNew();
                // After AddNew the position points at the new row, which is then filled by index.
                iPos = this.BindingContext[dvpurchasedetailsinv].Position;

                try
                {
                    dPrice_ = (double)dvRequisitionDetail[iRow]["unit_price"];
                }
                catch
                {
                    dPrice_ = 0;
                }

                try
                {
                    dQty_ = (double)dvRequisitionDetail[iRow]["qty_balance"];
                }
                catch
                {
                    dQty_ = 0;
                }

                if (dPrice_ != 0 && dQty_ != 0)
                {
                    dAmount_ = Convert.ToDouble(Math.Round(Convert.ToDecimal(dQty_ * dPrice_), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    dAmount_ = 0;
                }

                dvpurchasedetailsinv[iPos]["product_id"] = dvRequisitionDetail[iRow]["product_id"];
                // popUP later unboxes this column with a bool cast.
                dvpurchasedetailsinv[iPos]["stock"] = "False";
                dvpurchasedetailsinv[iPos]["description"] = dvRequisitionDetail[iRow]["description"];
                dvpurchasedetailsinv[iPos]["qty_balance"] = dvRequisitionDetail[iRow]["qty_balance"];
                dvpurchasedetailsinv[iPos]["discount"] = dvRequisitionDetail[iRow]["discount"];
                dvpurchasedetailsinv[iPos]["qty_order"] = dvRequisitionDetail[iRow]["qty_balance"];
                dvpurchasedetailsinv[iPos]["unit_price"] = dvRequisitionDetail[iRow]["unit_price"];
                dvpurchasedetailsinv[iPos]["amount"] = dAmount_;
                dvpurchasedetailsinv[iPos]["qty_delivered"] = dvRequisitionDetail[iRow]["qty_delivered"];
                dvpurchasedetailsinv[iPos]["unit_net_price"] = dvRequisitionDetail[iRow]["unit_net_price"];
                dvpurchasedetailsinv[iPos]["unit"] = dvRequisitionDetail[iRow]["unit"];
                dvpurchasedetailsinv[iPos]["no"] = szNo;
                dvpurchasedetailsinv[iPos]["unit_denom"] = dvRequisitionDetail[iRow]["unit_denom"];
                dvpurchasedetailsinv[iPos]["req_date"] = dtpDate.Value.Date;
                dvpurchasedetailsinv[iPos]["stock_unit"] = dvRequisitionDetail[iRow]["stock_unit"];
                dvpurchasedetailsinv[iPos]["location"] = dvRequisitionDetail[iRow]["location"];
                dvpurchasedetailsinv[iPos]["remark"] = dvRequisitionDetail[iRow]["remark"];
                dvpurchasedetailsinv[iPos]["req_id"] = dvRequisitionDetail[iRow]["id"];
                dvpurchasedetailsinv[iPos]["ref_no"] = dvRequisitionDetail[iRow]["no"];
                dvpurchasedetailsinv[iPos].EndEdit();
            }

            grdDetails.DataSource = dvpurchasedetailsinv;
        }

        private void UpdateTransaction(object e, ButtonPressedEventArgs args)
        {
            popUP();
        }

        /// <summary>
        /// Every key except Enter, Tab, Up and Down opens the unit popup, so those keys still move
        /// through the grid.
        /// </summary>
        private void gridView_KeyDown(object sender, KeyEventArgs e)
        {
            Keys pasKeyCode = e.KeyCode;

            if (pasKeyCode != Keys.Enter)
            {
                if (e.KeyCode != Keys.Tab)
                {
                    if (e.KeyCode != Keys.Up)
                    {
                        if (e.KeyCode != Keys.Down)
                        {
                            popUP();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marks every typed character as handled, so the cell is changed only through the popup.
        /// </summary>
        private void gridView_KeyPress(object sender, KeyPressEventArgs e)
        {
          e.Handled = true;
        }

        /// <summary>
        /// Chooses the popup list for the current detail row and shows it over the focused cell. A
        /// non-stock row with unit "1" or "N/A" uses getSeri's dtsalesunitdentify. Any other
        /// non-stock row gets stockInfo filled from its stock_unit. A stock row gets
        /// dtsalesunitcombomany filled for its product. Position -1 means there is no row, and the
        /// method returns. Each while (true) block runs once.
        /// </summary>
        private void popUP()
        {
            int rows = this.BindingContext[dvpurchasedetailsinv].Position;
            int star = rows;

            while (true)
            {
                if (star == -1)
                {
                    return;
                }
                // The bool unboxing throws if stock is DBNull.
                bool seres = (bool)dvpurchasedetailsinv[star]["stock"];

                while (true)
                {
                    if (!seres)
                    {
                        // Trimming lets padded values such as "1 " still match.
                        if ((string)dvpurchasedetailsinv[star]["unit"].ToString().Trim() == "1" || (string)dvpurchasedetailsinv[star]["unit"].ToString().Trim() == "N/A")
                        {
                            getSeri();
                            grdFrmType.grdList.DataSource = dtsalesunitdentify;
                            break;
                        }
                        else
                        {
                            this.stockInfo.Clear();
                            FrmMain.SetComboBoxDataUN((string)dvpurchasedetailsinv[star]["stock_unit"].ToString(), this.stockInfo);
                            grdFrmType.grdList.DataSource = this.stockInfo;
                            break;
                        }
                    }
                    else
                    {
                        string saprodId = (string)dvpurchasedetailsinv[star]["product_id"].ToString();
                        // arStname is the same list object, so the list filled by the call is the
                        // one bound next.
                        ArrayList arStname = dtsalesunitcombomany;
                        FrmMain.SetDataGridComboUnitSetMany(saprodId, arStname);
                        grdFrmType.grdList.DataSource = dtsalesunitcombomany;
                        break;
                    }
                }

                Rectangle cellRect_ = FrmMain.GetCellRect(grdView1, grdView1.FocusedRowHandle, grdView1.FocusedColumn);
                popMenu.Show(this.grdDetails, cellRect_);

                break;
            }
        }

        /// <summary>
        /// In the popup list, Enter commits the focused value and F4 closes the popup without
        /// changing the cell.
        /// </summary>
        private void gridView_KeyDown_1(object sender, KeyEventArgs e)
        {
            int s_key_ = e.KeyValue;

            switch (s_key_)
            {
                case (int)Keys.Enter:
                    poppuMenu();
                    return;

                case (int)Keys.F4:
                    popMenu.Close();
                    grdView1.Focus();
                    break;
            }
        }

        private void grdFrmType_Click(object sender, EventArgs e)
        {
            poppuMenu();
        }

        /// <summary>
        /// Writes the popup's focused colValue into the tcSalesUnit cell of the focused detail row,
        /// closes the popup and returns focus to that column. Outside POS and order modes it also
        /// recalculates the sums and sets bFlagCopy.
        /// </summary>
        private void poppuMenu()
        {
            grdView1.SetFocusedRowCellValue(tcSalesUnit, grdFrmType.grvList.GetFocusedRowCellValue(grdFrmType.colValue));
            popMenu.Close();
            grdView1.Focus();
            grdView1.FocusedColumn = tcSalesUnit;

            if (!bPOSMode && !bOrderMode)
            {
                getExportSum();
                bFlagCopy = true;
            }
        }

        private void SetDetailsEnabled(bool bEnabled)
        {
            this.grdDetails.Enabled = bEnabled;
        }

        /// <summary>
        /// Colours the tcCHUnit cell of the focused row by rtype: "SRu" light blue, "SRj" light
        /// gray, "Toll_Up" or "Toll_Fix" light green, anything else unchanged. The rtype is read at
        /// index rwHandle, not at the row being drawn.
        /// </summary>
        private void OnRowCellDraw(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;
            string szRType_ = "";

            try
            {
                // Runs before the early returns, so it happens for every drawn cell. A failed
                // lookup leaves the type empty, which matches no colour.
                szRType_ = dvpurchasedetailsinv[rwHandle]["rtype"].ToString();
            }
            catch { }

            int iRowHandle_ = e.RowHandle;
            int iFocusedRow_ = view.FocusedRowHandle;

            if (iRowHandle_ != iFocusedRow_)
            {
                return;
            }

            if (e.Column.Name != tcCHUnit.Name)
            {
                return;
            }

            if (szRType_ == "SRu")
            {
                e.Appearance.BackColor = Color.LightBlue;
                return;
            }

            if (szRType_ == "SRj")
            {
                e.Appearance.BackColor = Color.LightGray;
                return;
            }

            if (szRType_ == "Toll_Up" || szRType_ == "Toll_Fix")
            {
                e.Appearance.BackColor = Color.LightGreen;
            }
        }

        /// <summary>
        /// Any detail edit sets bDataChanged. Outside POS and order modes it also recalculates the
        /// sums and sets bFlagCopy.
        /// </summary>
        private void DetailValueChanged(object sender, EventArgs e)
        {
            if (!bPOSMode && !bOrderMode)
            {
                getExportSum();
                bFlagCopy = true;
            }

            bDataChanged = true;
        }
    }
}
