/*
 * Posts a sales invoice's quantities and stock. It spreads delivered quantities over sales detail
 * rows, updates inventory document rows and deducts or restores stock records, all through
 * commands joined to FrmMain.pTransaction. Every write is guarded by the mmb flag.
 * RollbackWithMessage clears that flag and rolls back, so after the first failure the remaining
 * loops still run but send nothing. The rest of the code loads a document list by date, picks a
 * document by number or grid click and passes it to ConfirmDocument or ClearDocument, fills
 * inventory grids, colors and opens rows by DocType, and records maximize and restore in FrmMain.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using SpreadsheetGear;

namespace LorveNia
{
    public partial class FrmSalesInvoiceCan : MDIForm
    {
        /// <summary>
        /// For each mlu line, this reloads SalesDetail1 for that line's location and item, then
        /// spends the line's InventoryDocQty over the mrt rows in order, writing each row's new
        /// balance and invoiced quantity to the data row and through mkz.
        /// </summary>
        private void ApplyDeliveryQtyToSalesDetail()
        {
            int i;
            // Both commands join the shared transaction, so their reads and writes roll back
            // together with the other posting steps.
            mjx.Transaction = FrmMain.pTransaction;
            mkz.Transaction = FrmMain.pTransaction;

            double dIvQty = 0;
            double dInvQty = 0;
            double dJIQty = 0;
            double dQty = 0;

            for (i = 0; i < mlu.Count; ++i)
            {
                try
                {
                    // Clearing first keeps rows from the previous mlu line out of the reload; a
                    // failed reader is swallowed, leaving the table empty for this line.
                    if (mrt.Count > 0)
                    {
                        mpc.SalesDetail1.Clear();
                    }
                    mjx.Parameters["LocationID"].Value = mlu[i]["LocationID"];
                    mjx.Parameters["InventoryID"].Value = mlu[i]["InventoryID"];
                    try { mpc.SalesDetail1.Load(mjx.ExecuteReader()); }
                    catch { }
                }
                catch (Exception e1)
                {
                    MessageBox.Show(e1.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);
                }

                // A missing or non-double quantity counts as zero, and then no mrt row is changed
                // for this line.
                try { dIvQty = (double)mlu[i]["InventoryDocQty"]; }
                catch { dIvQty = 0; }
                for (int j = 0; j < mrt.Count; j++)
                {
                    // Once the quantity is used up, later rows are skipped; dIvQty is reset only
                    // per mlu line, not per row.
                    if (dIvQty > 0)
                    {
                        try { dInvQty = double.Parse(mrt[j]["SalesQty"].ToString()); }
                        catch { dInvQty = 0; }
                        // Rows whose balance is zero or unparsable are already covered and are
                        // left untouched.
                        try { dQty = double.Parse(mrt[j]["BalanceQty"].ToString()); }
                        catch { dQty = 0; }
                        if (dQty > 0)
                        {
                            // Example: with dIvQty 10, a row with SalesQty 8 and BalanceQty 6
                            // takes the else branch, so dIvQty becomes 4, InvoiceQty 8 and balance
                            // 0. A next row with SalesQty 5 and balance 5 then takes this branch:
                            // balance 5-4=1, InvoiceQty 5-1=4, dIvQty 0.
                            if (dQty > dIvQty)
                            {
                                dQty = dQty - dIvQty;
                                dJIQty = dInvQty - dQty;
                                dIvQty = 0;
                            }
                            else
                            {
                                dIvQty = dIvQty - dQty;
                                dJIQty = dInvQty;
                                dQty = 0;
                            }

                            mrt[j]["BalanceQty"] = dQty;
                            mrt[j]["InvoiceQty"] = dJIQty;
                            mrt[j]["InventoryDocQty"] = dJIQty;
                            // EndEdit commits the pending edit on the row view before the same
                            // values go to the database.
                            mrt[j].EndEdit();

                            mkz.Parameters["BalanceQty"].Value = dQty;
                            mkz.Parameters["InvoiceQty"].Value = dJIQty;
                            mkz.Parameters["InventoryDocQty"].Value = dJIQty;
                            mkz.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;
                            mkz.Parameters["InventoryDocDetailID"].Value = mrt[j]["InventoryDocDetailID"];
                            try
                            {
                                // mmb turns false after any rollback, so once one write fails
                                // every later write in this run is skipped.
                                if (mmb)
                                {
                                    mkz.ExecuteNonQuery();
                                }
                            }
                            catch (Exception e1)
                            {
                                RollbackWithMessage(e1.Message);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reloads SalesDetail1 for the location typed in mrn, then writes each mrt row's
        /// InventoryDocQty into all four quantity parameters of mli, keyed by that row's
        /// InventoryDocDetailID.
        /// </summary>
        private void UpdateSalesDetailQty()
        {
            int i;
            mjy.Transaction = FrmMain.pTransaction;
            try
            {
                if (mrt.Count > 0)
                {
                    mpc.SalesDetail1.Clear();
                }
                mjy.Parameters["LocationID"].Value = mrn.Text;

                try { mpc.SalesDetail1.Load(mjy.ExecuteReader()); }
                catch { }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1);
            }

            mli.Transaction = FrmMain.pTransaction;
            // Runs once per mrt row; with no rows nothing is written.
            for (i = 0; i < mrt.Count; i++)
            {
                mli.Parameters["InventoryDocQty"].Value = mrt[i]["InventoryDocQty"];
                mli.Parameters["@StockQty4"].Value = mrt[i]["InventoryDocQty"];
                mli.Parameters["@StockQtyUnit"].Value = mrt[i]["InventoryDocQty"];
                mli.Parameters["@StockStockQty"].Value = mrt[i]["InventoryDocQty"];
                mli.Parameters["InventoryDocDetailID"].Value = mrt[i]["InventoryDocDetailID"];
                try
                {
                    if (mmb)
                    {
                        mli.ExecuteNonQuery();
                    }
                }
                catch (Exception e1)
                {
                    RollbackWithMessage(e1.Message);
                }
            }
        }

        /// <summary>
        /// Sorts mrt by InventoryDocID so the rows of one document sit together, then runs mlj once
        /// per distinct document rather than once per row; IDs A, A, B execute it twice.
        /// </summary>
        private void UpdateInventoryDocs()
        {
            string sTransaction = "";

            mrt.Sort = "InventoryDocID";
            for (int i = 0; i < mrt.Count; i++)
            {
                // Compares against the previous row's ID as text; a change of ID marks the start
                // of the next document's group.
                if (sTransaction != mrt[i]["InventoryDocID"].ToString())
                {
                    sTransaction = mrt[i]["InventoryDocID"].ToString();
                    mlj.Parameters["@InventoryDocID"].Value = mrt[i]["InventoryDocID"];
                    try
                    {
                        if (mmb)
                        {
                            mlj.ExecuteNonQuery();
                        }
                    }
                    catch (Exception e1)
                    {
                        RollbackWithMessage(e1.Message);
                    }
                }
            }
        }

        /// <summary>
        /// This is the failure path for every write in this file. It clears mmb so later guarded
        /// writes stop, rolls back the shared transaction and shows the error. An exception from
        /// the rollback itself is swallowed, so a second call after the transaction is already
        /// rolled back still shows its message.
        /// </summary>
        private void RollbackWithMessage(string sErr)
        {
            mmb = false;
            try
            {
                FrmMain.pTransaction.Rollback();
            }
            catch { }
            MessageBox.Show(sErr, FrmMain.psTitle, MessageBoxButtons.OK,
                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }

        private void bInvoice_Click(object sender, System.EventArgs e)
        {
            // Mode 3 looks the number up as a delivery; otherwise it must match an invoice or tax
            // reference, and ClearDocument is used when no delivery lines come with it.
            if (mmh == 3)
            {
                LoadInvoiceByIndex(mon.Text);
                if (mlu.Count == 0)
                {
                    mlx.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_DeliveryNo);
                    return;
                }

                ConfirmDocument();
            }
            else
            {
                LoadInvoiceByTaxNo(mon.Text);
                if (mrf.Count == 0)
                {
                    mlx.SendMessageBox(LorveNiaEnum.ErrorMessage.No_Invoice_No_OR_Tax_Reference_No);
                    return;
                }

                if (mlu.Count != 0)
                {
                    ConfirmDocument();
                }
                else
                {
                    ClearDocument();
                }
            }
        }

        /// <summary>
        /// Reloads InventoryCS for one inventory ID. The grid behind mtf is detached while the
        /// table is cleared and filled, then re-bound to mrp. AcceptChanges marks the loaded rows
        /// unchanged, so they are not reported as added.
        /// </summary>
        private void LoadInventoryCS(string e)
        {
            mtf.DataSource = null;
            try
            {
                if (mrp.Count > 0)
                {
                    mpc.InventoryCS.Clear();
                }
            }
            catch { }
            // Load errors are swallowed, leaving the table as cleared.
            mlb.Parameters["@InventoryID"].Value = e;
            try { mpc.InventoryCS.Load(mlb.ExecuteReader()); }
            catch { }
            mtf.DataSource = mrp;
            mpc.InventoryCS.AcceptChanges();
        }

        /// <summary>
        /// Sets mmj to 3, disables every toolbar button and raises mrq above the other panels.
        /// </summary>
        private void ShowJobOrderPanel()
        {
            mmj = 3;

            UpdateToolbars(LorveNiaEnum.RefreshToolbarText.DisableAll);
            mrq.BringToFront();
        }

        private void OnRefreshRequested(object sender, System.EventArgs e)
        {
            RefreshEditToolbar();
        }

        /// <summary>
        /// Stamps each mrp row's detail record with the current employee and FrmMain's timestamp
        /// through mla.
        /// </summary>
        private void StampInventoryDetails()
        {
            // Clearing the filter first makes the loop cover every row of mrp, not only the
            // visible ones.
            mrp.RowFilter = "";
            int iCount = BindingContext[mrp].Count;

            if (iCount > 0)
            {
                mla.Transaction = FrmMain.pTransaction;
            }

            for (int i = 0; i < iCount; i++)
            {
                mla.Parameters["EmployeeID"].Value = FrmMain.psEmployee_id;
                mla.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;
                mla.Parameters["InventoryDocDetailID"].Value = mrp[i]["InventoryDocDetailID"];
                try
                {
                    if (mmb)
                    {
                        mla.ExecuteNonQuery();
                    }
                }
                catch (Exception e1)
                {
                    RollbackWithMessage(e1.Message);
                }
            }
        }

        /// <summary>
        /// For each mrp row, this reads the stock record matching item, warehouse, batch and unit
        /// through mld, then writes that stock minus the row's InventoryDocQty back through mlc.
        /// </summary>
        private void DeductStock()
        {
            mrp.RowFilter = "";

            if (mrp.Count > 0)
            {
                mld.Transaction = FrmMain.pTransaction;
                mlc.Transaction = FrmMain.pTransaction;
            }

            for (int i = 0; i < mrp.Count; i++)
            {
                double dStock = 0;
                double dQty;
                int iStockID = 0;
                bool bNotFound = true;

                // Rows whose quantity is null or not a double are skipped without any stock check.
                try { dQty = (double)mrp[i]["InventoryDocQty"]; }
                catch { continue; }

                mld.Parameters["InventoryID"].Value = mrp[i]["InventoryID"];
                mld.Parameters["WarehouseID"].Value = mrp[i]["WarehouseID"];
                mld.Parameters["BatchNo"].Value = mrp[i]["BatchNo"];
                mld.Parameters["UnitID"].Value = mrp[i]["UnitID"];
                // Only the first matching record is read; the reader is closed before mlc runs on
                // the same transaction.
                mlq = mld.ExecuteReader();
                if (mlq.HasRows)
                {
                    mlq.Read();
                    try { dStock = double.Parse(mlq["StockQty"].ToString()); }
                    catch { dStock = 0; }
                    // An unparsable ID shows a warning but leaves iStockID at 0 and still counts
                    // the record as found.
                    try { iStockID = int.Parse(mlq["InventoryDocDetailID"].ToString()); }
                    catch (Exception e1)
                    {
                        MessageBox.Show(e1.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1);
                    }
                    bNotFound = false;
                }
                mlq.Close();

                // Rolls back when there is no stock record, the stock is zero or the deduction
                // would go negative. Example: stock 10 with qty 4 gives 6, while qty 12 gives -2
                // and fails. After that, mmb is false, so later rows are still checked but not
                // written.
                if (dStock == 0 | dStock - dQty < 0 | bNotFound)
                {
                    RollbackWithMessage("Stock check failed. Item: " + mrp[i]["InventoryID"].ToString() +
                        ", Warehouse: " + mrp[i]["WarehouseID"].ToString() +
                        ", Batch: " + mrp[i]["BatchNo"].ToString() +
                        ", Unit: " + mrp[i]["UnitID"].ToString());
                    continue;
                }

                mlc.Parameters["@NewStockQty"].Value = dStock - dQty;
                mlc.Parameters["InventoryDocDetailID"].Value = iStockID;
                try
                {
                    if (mmb)
                    {
                        mlc.ExecuteNonQuery();
                    }
                }
                catch (Exception e1)
                {
                    RollbackWithMessage(e1.Message);
                }
            }
        }

        /// <summary>
        /// Reverses DeductStock with the same lookup but adds the row's quantity back, so stock 6
        /// with qty 4 becomes 10.
        /// </summary>
        private void RestoreStock()
        {
            mrp.RowFilter = "";

            if (mrp.Count > 0)
            {
                mld.Transaction = FrmMain.pTransaction;
                mlc.Transaction = FrmMain.pTransaction;
            }

            for (int i = 0; i < mrp.Count; i++)
            {
                double dStock = 0;
                double dQty;
                int iStockID = 0;
                bool bNotFound = true;

                try { dQty = (double)mrp[i]["InventoryDocQty"]; }
                catch { continue; }

                mld.Parameters["InventoryID"].Value = mrp[i]["InventoryID"];
                mld.Parameters["WarehouseID"].Value = mrp[i]["WarehouseID"];
                mld.Parameters["BatchNo"].Value = mrp[i]["BatchNo"];
                mld.Parameters["UnitID"].Value = mrp[i]["UnitID"];
                mlq = mld.ExecuteReader();
                if (mlq.HasRows)
                {
                    mlq.Read();
                    try { dStock = double.Parse(mlq["StockQty"].ToString()); }
                    catch { dStock = 0; }
                    try { iStockID = int.Parse(mlq["InventoryDocDetailID"].ToString()); }
                    catch (Exception e1)
                    {
                        MessageBox.Show(e1.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1);
                    }
                    bNotFound = false;
                }
                mlq.Close();

                // Only a missing stock record fails here; zero stock is allowed because a quantity
                // is being added.
                if (bNotFound)
                {
                    RollbackWithMessage("Stock check failed. Item: " + mrp[i]["InventoryID"].ToString() +
                        ", Warehouse: " + mrp[i]["WarehouseID"].ToString() +
                        ", Batch: " + mrp[i]["BatchNo"].ToString() +
                        ", Unit: " + mrp[i]["UnitID"].ToString());
                    continue;
                }

                mlc.Parameters["@NewStockQty"].Value = dStock + dQty;
                mlc.Parameters["InventoryDocDetailID"].Value = iStockID;
                try
                {
                    if (mmb)
                    {
                        mlc.ExecuteNonQuery();
                    }
                }
                catch (Exception e1)
                {
                    RollbackWithMessage(e1.Message);
                }
            }
        }

        /// <summary>
        /// After a font change, this resizes the controls and puts the splitter just below mue.
        /// Select(0,0) then leaves each editor with its caret at the start and no text selected.
        /// </summary>
        private void bInvoice_Validated(object sender, System.EventArgs e)
        {
            if (FrmMain.pbFontChange)
            {
                mlx.ControlsSizeGet(this, mmg, mmf);
                mlx.SetSplitterLocationS(mue.Top + mue.Height, mua);
            }

            mpn.Select(0, 0);
            mty.Select(0, 0);
            mqt.Select(0, 0);
            mpx.Select(0, 0);
            mpy.Select(0, 0);
            mrb.Select(0, 0);
            mqq.Select(0, 0);
        }

        /// <summary>
        /// Records in FrmMain.pbIsMaximized whether this window was restored or maximized from the
        /// system menu or caption buttons.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // 0x112 is WM_SYSCOMMAND; the low four bits of WParam are masked off before comparing
            // with SC_RESTORE (0xF120) and SC_MAXIMIZE (0xF030).
            if (m.Msg == 0x112 && (((int)m.WParam & 0xFFF0) == 0xF120 || ((int)m.WParam & 0xFFF0) == 0xF030))
            {
                FrmMain.pbIsMaximized = false;
                if (((int)m.WParam & 0xFFF0) == 0xF030)
                {
                    FrmMain.pbIsMaximized = true;
                }
            }

            // Every message is still passed on, so the override only observes and the window
            // behaves as usual.
            base.WndProc(ref m);
        }

        private void lTitle_Paint(object sender, PaintEventArgs e)
        {
            mlx.PaintTab(sender, e);
        }

        /// <summary>
        /// Colors only the mrz cell of the focused row. The DocType comes from mlu's current
        /// binding position, and types other than DR, Jo, SO, CS and IV keep the default
        /// appearance.
        /// </summary>
        private void muh_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;
            string sDoc = "";

            try
            {
                // With no current row, the exception leaves sDoc empty, which matches no type.
                sDoc = mlu[BindingContext[mlu].Position]["DocType"].ToString().Trim();
            }
            catch { }

            if (e.RowHandle != view.FocusedRowHandle || e.Column.Name != mrz.Name)
            {
                return;
            }

            if (sDoc == "DR")
            {
                e.Appearance.BackColor = Color.LightBlue;
            }
            else if (sDoc == "Jo")
            {
                e.Appearance.BackColor = Color.LightGray;
            }
            else if (sDoc == "SO" || sDoc == "CS")
            {
                e.Appearance.BackColor = Color.LightGreen;
            }
            else if (sDoc == "IV")
            {
                e.Appearance.BackColor = Color.LightCyan;
            }
        }

        /// <summary>
        /// Acts on the current mlu row's DocType: DR calls mwj, Jo opens the job order panel and IV
        /// the sales order panel, while SO and CS do nothing here.
        /// </summary>
        private void muh_DoubleClick(object sender, System.EventArgs e)
        {
            string sDoc = "";

            try
            {
                sDoc = mlu[BindingContext[mlu].Position]["DocType"].ToString().Trim();
            }
            catch { }
            if (sDoc == "DR")
            {
                mwj();
            }
            else if (sDoc == "Jo")
            {
                ShowJobOrderPanel();
            }
            else if (sDoc == "IV")
            {
                ShowSalesOrderPanel();
            }
        }

        private void ButtonEdit1_Click(object sender, System.EventArgs e)
        {
            // The wait cursor is shown only while the list loads.
            Cursor.Current = Cursors.WaitCursor;

            LoadDocumentList();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Fills mlw with the documents dated between the two date pickers.
        /// </summary>
        private void LoadDocumentList()
        {
            DateTime dtmFrom = mud.Value;
            DateTime dtmTo = mub.Value;

            // ToShortDateString followed by Parse drops the time of day. Adding a day to the end
            // includes the whole end day, e.g. a To value late in an afternoon becomes midnight at
            // the start of the next day.
            DateTime dtmF = DateTime.Parse(dtmFrom.ToShortDateString());
            DateTime dtmT = DateTime.Parse(dtmTo.ToShortDateString());
            dtmT = dtmT.AddDays(1);

            mll.Parameters["@DateFrom"].Value = dtmF;
            mll.Parameters["@DateTo"].Value = dtmT;

            try { mlw.Clear(); }
            catch { }

            // The connection is opened only if closed, yet it is closed afterwards however it was
            // found.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            try { mlw.Load(mll.ExecuteReader()); }
            catch { }

            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Copies the clicked row's DocNo into mon, clears mrn and looks the number up as an
        /// invoice or tax reference.
        /// </summary>
        private void muh_MouseDown(object sender, System.EventArgs e)
        {
            Control ctlGrid = sender as Control;
            GridHitInfo hitInfo = muh.CalcHitInfo(ctlGrid.PointToClient(Control.MousePosition));

            // A click outside any row gives no row and is ignored.
            DataRow drRow = muh.GetDataRow(hitInfo.RowHandle);
            if (drRow == null)
            {
                return;
            }

            mon.Text = drRow["DocNo"].ToString();
            mrn.Text = "";

            LoadInvoiceByTaxNo(mon.Text);

            // The first tab of mof is selected even when nothing was found; ConfirmDocument runs
            // only when lines came back.
            mof.SelectedIndex = 0;
            if (mlu.Count == 0)
            {
                return;
            }
            ConfirmDocument();
        }

        /// <summary>
        /// Reloads serials for one inventory ID. muv is detached while mvd's table is cleared and
        /// filled, then re-bound; load errors are swallowed.
        /// </summary>
        private void LoadInventorySerial(string e)
        {
            muv.DataSource = null;
            try
            {
                mvd.Table.Clear();
            }
            catch { }
            mlm.Parameters["@InventoryID"].Value = e;
            try { mpc.InventorySerialQDetail.Load(mlm.ExecuteReader()); }
            catch { }
            muv.DataSource = mvd;
            mpc.InventorySerialQ.AcceptChanges();
        }

        /// <summary>
        /// Disables every toolbar button and raises mut, leaving mmj unchanged.
        /// </summary>
        private void ShowSalesOrderPanel()
        {
            UpdateToolbars(LorveNiaEnum.RefreshToolbarText.DisableAll);
            mut.BringToFront();
        }

        /// <summary>
        /// Refreshes the edit toolbar each time the form is activated.
        /// </summary>
        private void FrmSalesInvoiceCan_Activated(object sender, System.EventArgs e)
        {
            RefreshEditToolbar();
        }
    }
}
