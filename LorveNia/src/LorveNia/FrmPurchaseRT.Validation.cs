/*
 * Validates, saves and lays out a data-entry form built on master rows (mdsMas) and detail rows
 * (mdsDetx), both bound through the form's BindingContext. The isInputValid* checks show one
 * warning per failing row and return false. Some of them also drop rows: master rows without
 * po_no, detail rows with zero quantity, and detail rows whose po_no is missing from the PurOrder
 * table. saveParent and saveChildLS then write detail rows and balances inside the shared
 * FrmMain.pTransaction. Each statement runs only while mbTransSucceed is true, and
 * Show_ErrorMessage clears that flag as it rolls back, so one failure stops the rest of that save.
 * The remaining handlers keep the tab control visible around resizing and maximizing, fill the
 * number box from picker dialogs, and push discount and lot values into master rows.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using System.Drawing;
using System.Reflection;

namespace LorveNia
{
    public partial class FrmPurchaseRT : MDIForm
    {
        /// <summary>
        /// Runs on every change to the txtCi control. The first change switches the record into
        /// edit mode, but only when it is not already modified, not read-only, and mdsRows has been
        /// set by txtCi_enter.
        /// </summary>
        private void txtCi_edit(object sender, System.EventArgs e)
        {
            if (!mbModified & !mbReadOnly & mdsRows)
            {
                EditRecord();
                mbDataChanged = true;
            }

            // While mbCiReady is set, the code reads the value chosen in psdPO, copies it into
            // faci_cd of the current mdsFaci row, and runs the credit check on it. It stops early
            // if nothing is selected or if mdsFaci has no current row, because position -1 cannot
            // be used as an index.
            if (mbCiReady)
            {
                string mOld = "";

                mOld = Convert.ToString(this.psdPO.SelectedValue);

                if (string.IsNullOrEmpty(mOld)) { return; }

                if (this.BindingContext[mdsFaci].Position == -1) { return; }

                mdsFaci[this.BindingContext[mdsFaci].Position]["faci_cd"] = mOld;
                credit_validating(mOld);
            }
        }
        private void txtCi_enter(System.Object eventSender, System.EventArgs eventArgs)
        {
            mdsRows = true;
        }
        private void txtCi_mouseEnter(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
        {
            mdbEditFinish = true;
        }
        private void txtCi_keyDown(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
        {
            mdbEditFinish = true;
        }
        /// <summary>
        /// Reformats the discount and tax boxes with the "A" edit format. Any text that does not
        /// parse as a double becomes 0 first. For example, an empty txtDisComp box is shown as 0 in
        /// that format.
        /// </summary>
        private void Summary()
        {
            double lab;

            try
            {
                lab = double.Parse(this.txtDisComp.Text);
            }
            catch
            {
                lab = 0;
            }
            this.txtDisComp.Text = lab.ToString(mInfo.Formats["A"].EditFormatString);

            try
            {
                lab = double.Parse(this.txtDisCompRM.Text);
            }
            catch
            {
                lab = 0;
            }
            this.txtDisCompRM.Text = lab.ToString(mInfo.Formats["A"].EditFormatString);

            try
            {
                lab = double.Parse(this.txtDisPerc1.Text);
            }
            catch
            {
                lab = 0;
            }
            this.txtDisPerc1.Text = lab.ToString(mInfo.Formats["A"].EditFormatString);

            try
            {
                lab = double.Parse(this.txtDisPerc2.Text);
            }
            catch
            {
                lab = 0;
            }
            this.txtDisPerc2.Text = lab.ToString(mInfo.Formats["A"].EditFormatString);


            try
            {
                lab = double.Parse(this.txtTaxAmtComp.Text);
            }
            catch
            {
                lab = 0;
            }
            this.txtTaxAmtComp.Text = lab.ToString(mInfo.Formats["A"].EditFormatString);

            try
            {
                lab = double.Parse(this.txtTaxAmtCompRM.Text);
            }
            catch
            {
                lab = 0;
            }
            this.txtTaxAmtCompRM.Text = lab.ToString(mInfo.Formats["A"].EditFormatString);
        }

        /// <summary>
        /// Walks the master rows from last to first so that RemoveAt on a row without po_no does
        /// not shift rows that have not been visited yet.
        /// </summary>
        private bool isInputValid()
        {
            bool Process = true;

            // Clears the filter so that Find below searches every row of mdsPD and not just the
            // rows left by an earlier filter.
            mdsPD.RowFilter = "";

            for (int intx = mdsMas.Count - 1; intx >= 0; intx += -1)
            {
                string mD = "";

                try
                {
                    mD = mdsMas[intx].Row["po_no"].ToString().Trim();
                }
                catch { }

                if (!string.IsNullOrEmpty(mD))
                {
                    // Find matches against the view's sort key and returns -1 when no row has that
                    // order number. In that case a warning is shown and the method still goes on
                    // checking the other rows.
                    int pdx = mdsPD.Find(mD);

                    if (pdx == -1)
                    {
                        MessageBox.Show(FrmMain.GetWord("TheItem") + " '" + mD + "'", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        Process = false;
                    }

                    // Rows of type TX or TO must have a non-zero tax_rate. A rate that cannot be
                    // converted counts as 0 and is reported the same way.
                    if (mdsMas[intx].Row["cn_type"].ToString().Trim() == "TX" | mdsMas[intx].Row["cn_type"].ToString().Trim() == "TO")
                    {
                        double lab;

                        try
                        {
                            lab = Convert.ToDouble(mdsMas[intx].Row["tax_rate"]);
                        }
                        catch
                        {
                            lab = 0;
                        }

                        if (lab == 0)
                        {
                            MessageBox.Show(FrmMain.GetWord("TaxRate") + " '0', '" + mD + "'", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            Process = false;
                        }
                    }
                }
                else
                {
                    this.BindingContext[mdsMas].RemoveAt(intx);
                }
            }
            return Process;
        }
        /// <summary>
        /// Toggles between the filter group box and the filter panel, so exactly one of the two is
        /// visible after each click.
        /// </summary>
        private void btnFilter_click(object sender, System.EventArgs e)
        {
            if (this.gpbFilter.Visible)
            {
                this.gpbFilter.Visible = false;
                pnlFilter.Visible = true;
            }
            else
            {
                this.gpbFilter.Visible = true;
                pnlFilter.Visible = false;
            }
        }
        private void FrmAdmSalesInvoice_PaintTab(object sender, PaintEventArgs e)
        {
            mMF.PaintTab(sender, e);
        }
        private void FrmAdmSalesInvoice_Activated(object sender, System.EventArgs e)
        {
            controls_gotFocus();
            permit_validating();
        }
        /// <summary>
        /// Marks the current save as failed before rolling back. Errors from Rollback are ignored,
        /// for example when the transaction has already been rolled back by an earlier call in the
        /// same save. Later calls therefore only show another message.
        /// </summary>
        private void Show_ErrorMessage(string mError)
        {
            mbTransSucceed = false;

            try
            {
                FrmMain.pTransaction.Rollback();
            }
            catch { }
            MessageBox.Show(mError, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Reloads InventoryCS for the branch code in strFilter. The grid is detached during the
        /// reload and attached again afterwards.
        /// </summary>
        private void GetDetail(string strFilter)
        {
            DevExpress.XtraGrid.GridControl GdMatx = gridControl5;
            GdMatx.DataSource = null;

            try
            {
                if (mdsDetx.Count > 0)
                {
                    mDataSet.InventoryCS.Clear();
                }
            }
            catch
            {
            }

            oc_P.Parameters["branch_cd"].Value = strFilter;
            // A ConnectionState value of 0 means Closed, so the connection is opened only when
            // needed. It is always closed again after the load.
            if (FrmMain.ConnectionStd.State == 0)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                // A failed query is ignored, which leaves the table empty.
                mDataSet.InventoryCS.Load(oc_P.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
            gridControl5.DataSource = mdsDetx;
            // Marks the loaded rows as Unchanged, so saveParent's RowState passes treat them as
            // existing rows and not as new inserts.
            mDataSet.InventoryCS.AcceptChanges();
        }
        /// <summary>
        /// Switches the form to detail-entry mode for the current master row. bModifyOpt 3 and the
        /// AddDetail toolbar state are set before the material panel is shown.
        /// </summary>
        private void AddDetail()
        {
            bModifyOpt = 3;
            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.AddDetail);

            this.pnlMat.BringToFront();

            //insert one row
            temp_po_no = mdsMas[this.BindingContext[mdsMas].Position]["po_no"].ToString().Trim();
            // Column defaults make any row added to mdsDetx inherit the current master's po_no and
            // comp_cd and the branch typed in txtDWno.
            mdsDetx.Table.Columns["inv_desc"].DefaultValue = "";
            mdsDetx.Table.Columns["qty_rcv"].DefaultValue = 0;
            mdsDetx.Table.Columns["po_no"].DefaultValue = temp_po_no;
            mdsDetx.Table.Columns["comp_cd"].DefaultValue = mdsMas[this.BindingContext[mdsMas].Position]["comp_cd"].ToString().Trim();
            mdsDetx.Table.Columns["branch_cd"].DefaultValue = txtDWno.Text;

            // Quotes are doubled so that an order number containing ' keeps the filter expression
            // valid. A blank row is added only when this order has no detail rows yet.
            mdsDetx.RowFilter = "po_no='" + temp_po_no.Replace("'", "''") + "'";
            if (mdsDetx.Count == 0)
            {
                this.BindingContext[mdsDetx].AddNew();
                this.BindingContext[mdsDetx].EndCurrentEdit();
            }
        }
        /// <summary>
        /// Commits the grid's pending cell edit first, so the qty_rcv values read below include
        /// what the user just typed.
        /// </summary>
        private void cmdCloseTax_Click(object sender, System.EventArgs e)
        {
            GridView mGV = grdVw;
            mGV.CloseEditor();
            mGV.UpdateCurrentRow();

            if (isInputValidMat())
            {
                double mMat = 0;
                double lemp = 0;
                double lMfg = 0;

                // Sums qty_rcv over the detail rows visible under the current filter, counting
                // unreadable values as 0. A non-zero sum goes to the current master row, and
                // amt_after becomes sum × exc_rate rounded to FrmMain.piDecimal. For example, 3 +
                // 2 with exc_rate 1.5 gives qty_rcv 5 and amt_after 7.5. If exc_rate cannot be
                // read, lMfg stays 0 and amt_after becomes 0. A zero sum leaves the master row as
                // it was.
                for (int intx = 0; intx <= mdsDetx.Count - 1; intx++)
                {
                    try
                    {
                        lemp = Convert.ToDouble(mdsDetx[intx]["qty_rcv"]);
                    }
                    catch
                    {
                        lemp = 0;
                    }
                    mMat = mMat + lemp;
                }
                if (mMat != 0)
                {
                    int mPosMas = this.BindingContext[mdsMas].Position;

                    try
                    {
                        lMfg = Convert.ToDouble(mdsMas[mPosMas]["exc_rate"]);
                    }
                    catch { }
                    mdsMas[mPosMas]["qty_rcv"] = mMat;
                    mdsMas[mPosMas]["amt_after"] = Math.Round(mMat * lMfg, FrmMain.piDecimal, FrmMain.pMRound);
                    mdsMas[mPosMas].EndEdit();
                    Calculation();
                }
                RefreshTotal();
            }
        }

        /// <summary>
        /// Removes detail rows whose qty_rcv is 0 or unreadable. It then reports every repeated
        /// item and size pair and returns false if there is any. An empty view returns true.
        /// </summary>
        private Boolean isInputValidMat()
        {
            Boolean bll = true;
            double lemp = 0;

            for (int intx = 0; intx < mdsDetx.Count; intx++)
            {
                try
                {
                    lemp = Convert.ToDouble(mdsDetx[intx]["qty_rcv"]);
                }
                catch
                {
                    lemp = 0;
                }
                if (lemp == 0)
                {
                    // After a removal the indices shift, so intx is set to -1. The loop's ++ then
                    // restarts the scan at row 0.
                    this.BindingContext[mdsDetx].RemoveAt(intx);
                    intx = -1;
                }
            }

            if (mdsDetx.Count == 0)
            {
                return bll;
            }

            mdsDetx[0]["po_no"].ToString().Trim();
            // Sorting by item and size puts duplicates next to each other, so each row only has to
            // be compared with the previous distinct pair. Because mD and mE start empty, a first
            // row whose item and size are both blank also counts as a match. The sort is cleared
            // before returning.
            mdsDetx.Sort = "inv_desc, size_label";

            string mD = "";
            string mE = "";

            for (int intx = 0; intx <= mdsDetx.Count - 1; intx++)
            {
                if (mD == mdsDetx[intx]["inv_desc"].ToString().Trim() & mE == mdsDetx[intx]["size_label"].ToString().Trim())
                {
                    MessageBox.Show(FrmMain.GetWord("DuplicateLocation") + " '" + mD + "' / " + mE, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    bll = false;
                }
                else
                {
                    mD = mdsDetx[intx]["inv_desc"].ToString().Trim();
                    mE = mdsDetx[intx]["size_label"].ToString().Trim();
                }
            }
            mdsDetx.Sort = "";
            return bll;
        }
        /// <summary>
        /// Rows of type CN or TO need a remark. The compare is exact, so a type with padding or
        /// different case does not trigger the check. An empty remark gives one warning per row.
        /// </summary>
        private Boolean isInputValidMas()
        {
            Boolean bll = true;

            for (int intx = 0; intx <= mdsMas.Count - 1; intx++)
            {
                Boolean mIsCN = mdsMas[intx]["cn_type"].ToString() == "CN" || mdsMas[intx]["cn_type"].ToString() == "TO";
                if (mIsCN)
                {
                    if (string.IsNullOrEmpty(mdsMas[intx]["remark"].ToString()))
                    {
                        bll = false;
                        MessageBox.Show(FrmMain.GetWord("RemarkIsEmpty") + ", " + mdsMas[intx]["po_no"].ToString() + ".", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                }
            }

            return bll;
        }
        /// <summary>
        /// For each master row of type PO with qty_rcv above 0, the detail quantities for the same
        /// po_no must add up to exactly qty_rcv. For example, master 10 against details 6 + 3 fails
        /// with QtyIsNMatch. The casts unbox, so a value that is not stored as a double counts as
        /// 0.
        /// </summary>
        private Boolean isInputValidQty()
        {
            Boolean lab = true;
            double tmpPo, tmpGrn, lemp;

            for (int i = 0; i < mdsMas.Count; i++)
            {
                Boolean mFromPO = mdsMas[i]["cn_type"].ToString() == "PO";

                if (mFromPO)
                {
                    try
                    {
                        tmpPo = (double)mdsMas[i]["qty_rcv"];
                    }
                    catch
                    {
                        tmpPo = 0;
                    }
                    tmpGrn = 0;

                    if (tmpPo > 0)
                    {
                        string mPO = mdsMas[i]["po_no"].ToString();
                        mdsDetx.RowFilter = "po_no='" + mPO.Replace("'", "''") + "'";

                        for (int j = 0; j < mdsDetx.Count; j++)
                        {
                            try
                            {
                                lemp = (double)mdsDetx[j]["qty_rcv"];
                            }
                            catch
                            {
                                lemp = 0;
                            }
                            tmpGrn = tmpGrn + lemp;
                        }

                        if (tmpPo != tmpGrn)
                        {
                            lab = false;
                            MessageBox.Show(FrmMain.GetWord("QtyIsNMatch") + ", " + mPO + ".", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
            }

            // The filter is cleared so that the cleanup below sees every detail row. PurOrder's
            // view is sorted by po_no because Find searches on the sort key.
            mdsDetx.RowFilter = "";
            mDataSet.Tables["PurOrder"].DefaultView.Sort = "po_no";
            int loc;

            for (int intx = 0; intx < mdsDetx.Count; intx++)
            {
                // Deletes detail rows whose order is not in PurOrder, and restarts the scan after
                // each deletion as in isInputValidMat.
                loc = mDataSet.Tables["PurOrder"].DefaultView.Find(mdsDetx[intx]["po_no"]);
                if (loc == -1)
                {
                    mdsDetx.Delete(intx);
                    intx = -1;
                }
            }
            mDataSet.Tables["PurOrder"].DefaultView.Sort = "";
            return lab;
        }

        /// <summary>
        /// Writes the detail rows in four passes selected by RowStateFilter: deleted rows, then
        /// added rows, then modified rows, then unchanged rows. Each pass counts its rows through
        /// the BindingContext under the filter just set. A command is joined to the shared
        /// transaction only when its pass has rows. Every row gets the chkDelete value as
        /// delete_flag, the current employee and FrmMain.pdTimeStamp.
        /// </summary>
        private void saveParent()
        {
            Boolean mIsDelete = chkDelete.Checked;

            int mMaxRows;

            mdsDetx.RowFilter = "";

            // deleted rows
            mdsDetx.RowStateFilter = System.Data.DataViewRowState.Deleted;
            // Under the Deleted filter the row views give the deleted rows' original values, which
            // is where line_no is read from.
            mMaxRows = this.BindingContext[mdsDetx].Count;

            if (mMaxRows > 0)
            {
                oc_delDet.Transaction = FrmMain.pTransaction;
            }

            for (int intx = 0; intx <= mMaxRows - 1; intx++)
            {
                oc_delDet.Parameters["line_no"].Value = mdsDetx[intx]["line_no"];

                try
                {
                    // Once mbTransSucceed is false, the remaining rows in every pass are skipped
                    // without running any command.
                    if (mbTransSucceed)
                    {
                        oc_delDet.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    Show_ErrorMessage(ex.Message);
                }
            }

            // added rows
            mdsDetx.RowStateFilter = System.Data.DataViewRowState.Added;
            mMaxRows = this.BindingContext[mdsDetx].Count;

            if (mMaxRows > 0)
            {
                oc_insDet.Transaction = FrmMain.pTransaction;
            }

            for (int intx = 0; intx <= mMaxRows - 1; intx++)
            {
                oc_insDet.Parameters["employee_cd"].Value = FrmMain.psEmployee_id;
                oc_insDet.Parameters["po_no"].Value = mdsDetx[intx]["po_no"];
                oc_insDet.Parameters["inv_desc"].Value = mdsDetx[intx]["inv_desc"];
                oc_insDet.Parameters["size_label"].Value = mdsDetx[intx]["size_label"];
                oc_insDet.Parameters["comp_cd"].Value = mdsDetx[intx]["comp_cd"];
                oc_insDet.Parameters["branch_cd"].Value = mdsDetx[intx]["branch_cd"];
                oc_insDet.Parameters["delete_flag"].Value = mIsDelete;
                oc_insDet.Parameters["qty_rcv"].Value = mdsDetx[intx]["qty_rcv"];
                oc_insDet.Parameters["time_stamp"].Value = FrmMain.pdTimeStamp;

                try
                {
                    if (mbTransSucceed)
                    {
                        oc_insDet.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    Show_ErrorMessage(ex.Message);
                }
            }

            // modified rows
            mdsDetx.RowStateFilter = System.Data.DataViewRowState.ModifiedCurrent;
            mMaxRows = this.BindingContext[mdsDetx].Count;

            if (mMaxRows > 0)
            {
                oc_updDet.Transaction = FrmMain.pTransaction;
            }

            for (int intx = 0; intx <= mMaxRows - 1; intx++)
            {
                oc_updDet.Parameters["employee_cd"].Value = FrmMain.psEmployee_id;
                oc_updDet.Parameters["po_no"].Value = mdsDetx[intx]["po_no"];
                oc_updDet.Parameters["inv_desc"].Value = mdsDetx[intx]["inv_desc"];
                oc_updDet.Parameters["size_label"].Value = mdsDetx[intx]["size_label"];
                oc_updDet.Parameters["comp_cd"].Value = mdsDetx[intx]["comp_cd"];
                oc_updDet.Parameters["branch_cd"].Value = mdsDetx[intx]["branch_cd"];
                oc_updDet.Parameters["delete_flag"].Value = mIsDelete;
                oc_updDet.Parameters["qty_rcv"].Value = mdsDetx[intx]["qty_rcv"];
                oc_updDet.Parameters["time_stamp"].Value = FrmMain.pdTimeStamp;
                oc_updDet.Parameters["line_no"].Value = mdsDetx[intx]["line_no"];

                try
                {
                    if (mbTransSucceed)
                    {
                        oc_updDet.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    Show_ErrorMessage(ex.Message);
                }
            }

            // unchanged rows
            mdsDetx.RowStateFilter = System.Data.DataViewRowState.Unchanged;
            mMaxRows = this.BindingContext[mdsDetx].Count;

            if (mMaxRows > 0)
            {
                oc_updDet.Transaction = FrmMain.pTransaction;
            }

            for (int intx = 0; intx <= mMaxRows - 1; intx++)
            {
                oc_updDet.Parameters["employee_cd"].Value = FrmMain.psEmployee_id;
                oc_updDet.Parameters["po_no"].Value = mdsDetx[intx]["po_no"];
                oc_updDet.Parameters["inv_desc"].Value = mdsDetx[intx]["inv_desc"];
                oc_updDet.Parameters["size_label"].Value = mdsDetx[intx]["size_label"];
                oc_updDet.Parameters["comp_cd"].Value = mdsDetx[intx]["comp_cd"];
                oc_updDet.Parameters["branch_cd"].Value = mdsDetx[intx]["branch_cd"];
                oc_updDet.Parameters["delete_flag"].Value = mIsDelete;
                oc_updDet.Parameters["qty_rcv"].Value = mdsDetx[intx]["qty_rcv"];
                oc_updDet.Parameters["time_stamp"].Value = FrmMain.pdTimeStamp;
                oc_updDet.Parameters["line_no"].Value = mdsDetx[intx]["line_no"];

                try
                {
                    if (mbTransSucceed)
                    {
                        oc_updDet.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    Show_ErrorMessage(ex.Message);
                }
            }

            // Restores the normal view of current rows so that later code and the grid see added,
            // modified and unchanged rows again.
            mdsDetx.RowStateFilter = System.Data.DataViewRowState.CurrentRows;
        }
        /// <summary>
        /// For each detail row, reads the stored balance and line_no for its order, item, size and
        /// company through oc_trx. oc_updBal then receives the old balance and the quantity to
        /// take. Rows whose qty_rcv does not unbox as a double are skipped.
        /// </summary>
        private void saveChildLS()
        {
            mdsDetx.RowFilter = "";

            if (mdsDetx.Count > 0)
            {
                oc_trx.Transaction = FrmMain.pTransaction;
                oc_updBal.Transaction = FrmMain.pTransaction;
            }

            for (int intx = 0; intx < mdsDetx.Count; intx++)
            {
                double lBal = 0;
                double lQty;
                int lLine = 0;
                Boolean lNotFound = true;

                try
                {
                    lQty = (double)mdsDetx[intx]["qty_rcv"];
                }
                catch
                {
                    continue;
                }

                oc_trx.Parameters["po_no"].Value = mdsDetx[intx]["po_no"];
                oc_trx.Parameters["inv_desc"].Value = mdsDetx[intx]["inv_desc"];
                oc_trx.Parameters["size_label"].Value = mdsDetx[intx]["size_label"];
                oc_trx.Parameters["comp_cd"].Value = mdsDetx[intx]["comp_cd"];

                // Only the first returned row is used. When no row is returned, lNotFound stays
                // true.
                dr = oc_trx.ExecuteReader();

                if (dr.Read())
                {
                    try
                    {
                        lBal = double.Parse(dr["qty_bal"].ToString());
                    }
                    catch
                    {
                        lBal = 0;
                    }

                    try
                    {
                        lLine = int.Parse(dr["line_no"].ToString());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                    lNotFound = false;
                }

                dr.Close();

                // A missing row, a zero balance or a balance below the quantity fails the whole
                // save through Show_ErrorMessage. For example, balance 5 against quantity 7 fails,
                // while balance 10 against quantity 4 sends qty_old 10 and qty_rtn 4.
                if (lBal == 0 | lBal - lQty < 0 | lNotFound)
                {
                    Show_ErrorMessage("Insufficient balance. No: " + mdsDetx[intx]["po_no"].ToString() +
                        ", Item: " + mdsDetx[intx]["inv_desc"].ToString() +
                        ", Size: " + mdsDetx[intx]["size_label"].ToString() +
                        ", Company: " + mdsDetx[intx]["comp_cd"].ToString());
                    continue;
                }

                oc_updBal.Parameters["qty_old"].Value = lBal;
                oc_updBal.Parameters["qty_rtn"].Value = lQty;
                oc_updBal.Parameters["line_no"].Value = lLine;

                try
                {
                    if (mbTransSucceed)
                    {
                        oc_updBal.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    Show_ErrorMessage(ex.Message);
                }
            }
        }

        private void btnNumber_click(object sender, System.EventArgs e)
        {
            getNumber();
        }
        /// <summary>
        /// Collects the first column of every row from oc_I, trimmed, as the choices for the number
        /// dialog. The connection is opened only if it is closed and is closed again afterwards.
        /// </summary>
        private void getNumber()
        {
            System.Collections.ArrayList numbers = new ArrayList();

            if (FrmMain.ConnectionStd.State == 0)
                FrmMain.ConnectionStd.Open();

            dr = oc_I.ExecuteReader();

            while (dr.Read())
            {
                try
                {
                    numbers.Add(dr[0].ToString().Trim());
                }
                catch
                {
                }
            }

            dr.Close();

            FrmMain.ConnectionStd.Close();

            using (FrmLastNumber f = new FrmLastNumber())
            {
                f.Text = lblDOno.Text;
                f.ListBoxLastNumber.DataSource = numbers;
                f.ShowDialog(this);

                // A picked number is applied only while a new record is being added. getNumber
                // passes it through mMF.AddNumber; getNumberGR uses it as chosen.
                if (mbModified && !string.IsNullOrEmpty(f.szNumber))
                {
                    txtDWno.ResetText();
                    txtDWno.SelectedText = mMF.AddNumber(f.szNumber);
                }
            }
        }
        private void btnNumberGR_click(object sender, System.EventArgs e)
        {
            getNumberGR();
        }

        private void getNumberGR()
        {
            // The wait cursor covers mMF.GetMissingNumberPO, which fills nub with the numbers
            // offered in the dialog.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            System.Collections.ArrayList nub = new System.Collections.ArrayList();
            mMF.GetMissingNumberPO(nub, "99900000090");

            System.Windows.Forms.Cursor.Current = Cursors.Default;

            // Form for Number
            using (FrmLastNumber f = new FrmLastNumber())
            {
                f.Text = Label17.Text;
                f.ListBoxLastNumber.DataSource = nub;
                f.ShowDialog(this);

                if (mbModified && !string.IsNullOrEmpty(f.szNumber))
                {
                    txtDWno.ResetText();
                    txtDWno.SelectedText = f.szNumber;
                }
            }
        }

        /// <summary>
        /// Does nothing while mbIsRunning is set before the form has loaded. Otherwise it hides the
        /// tab control while mMF resizes the controls to the stored width and height. Hiding raises
        /// VisibleChanged, whose handler sets the tab control visible again.
        /// </summary>
        private void FrmPurchaseRT_Resize(object sender, System.EventArgs e)
        {
            if (mbIsRunning && !mbFormLoaded)
                return;

            this.TabControl.Visible = false;
            mMF.ControlsSizeGet(this, miFormWidth, miFormHeight);
            // Select(0, 0) moves each caret to the start with nothing selected, so the text is not
            // left highlighted after a resize.
            txtDWno.Select(0, 0);
            cboVendor.Select(0, 0);
            cboCurrency.Select(0, 0);
            comboBox12.Select(0, 0);
            cboLocation.Select(0, 0);
        }
        private void TabControl_VisibleChanged(object sender, System.EventArgs e)
        {
            this.TabControl.Visible = true;
        }
        private void TabControl_GotFocus(object sender, System.EventArgs e)
        {
            FrmPurchaseRT_Resize(sender, e);
            this.TabControl.Visible = true;
            txtDWno.Select();
        }

        /// <summary>
        /// Watches WM_SYSCOMMAND messages. The low four bits of WParam are masked off before
        /// comparing, as Win32 requires. Restore stores false and maximize stores true in the
        /// shared FrmMain.pbIsMaximized. Other commands leave it unchanged.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // When the form is maximized or normal!

            if (m.Msg == 0x0112)
            {
                // == SC_RESTORE or SC_MAXIMIZE ==
                if (((int)m.WParam & 0xFFF0) == 0xF120 | ((int)m.WParam & 0xFFF0) == 0xF030)
                {
                    FrmMain.pbIsMaximized = false;
                    if (((int)m.WParam & 0xFFF0) == 0xF030)
                        FrmMain.pbIsMaximized = true;
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Returns at once while the application is maximized and mbIsRunning is set. Otherwise it
        /// clears mbIsRunning and starts a background thread.
        /// </summary>
        private void thisNumber(object sender, System.EventArgs e)
        {
            if (FrmMain.pbIsMaximized && mbIsRunning)
                return;

            mbIsRunning = false;

            Boolean IsMax = false;

            if (WindowState == System.Windows.Forms.FormWindowState.Maximized)
                IsMax = true;

            // If the form was maximized when the handler ran, the thread waits in 500 ms steps for
            // as long as something, such as ShowTabDelayed, sets mbIsRunning back to true. It then
            // shows the tab control through Invoke, because UI controls may only be changed on
            // their own thread.
            ThreadStart start = new ThreadStart(delegate()
            {
                while (IsMax == true && mbIsRunning == true)
                {
                    Thread.Sleep(500);
                }

                if (mbIsRunning == false)
                {
                    TabControl.Invoke(new MethodInvoker(delegate() { TabControl.Visible = true; }));
                    mbIsRunning = false;
                }
            });

            new Thread(start).Start();
        }

        /// <summary>
        /// Waits 200 ms and stores the running flag, then shows the tab control on the UI thread.
        /// Any failure from Invoke, for example when the control's handle is not available, is
        /// ignored.
        /// </summary>
        private void ShowTabDelayed(bool bRunning)
        {
            Thread.Sleep(200);
            mbIsRunning = bRunning;

            try
            {
                TabControl.Invoke(new MethodInvoker(ShowTab));
            }
            catch
            {
            }
        }
        private void ShowTab()
        {
            TabControl.Visible = true;
        }

        /// <summary>
        /// Remembers the value at entry so that Leave only recalculates when the percentage really
        /// changed. Unparsable text counts as 0.
        /// </summary>
        private void txtDisPerc1_Enter(object sender, System.EventArgs e)
        {
            mbDisPercEdit = true;
            double lOld;
            double.TryParse(this.txtDisPerc1.Text, out lOld);
            mdDisPercOld = lOld;
        }
        private void txtDisPerc1_Leave(object sender, System.EventArgs e)
        {
            if (mbDisPercEdit)
            {
                double lab;
                double.TryParse(this.txtDisPerc1.Text, out lab);

                // Both values are compared after rounding to FrmMain.piDecimalC digits. For
                // example, 5 and 5.0 count as equal and nothing happens, while 5 and 7.5 write 7.5
                // into sdp1 of every master row and then run Calculation once.
                if (Math.Round(mdDisPercOld, FrmMain.piDecimalC) != Math.Round(lab, FrmMain.piDecimalC))
                {
                    for (int intx = 0; intx < mdsMas.Count; intx++)
                    {
                        mdsMas[intx]["sdp1"] = lab;
                        mdsMas[intx].EndEdit();
                    }
                    Calculation();
                }
            }
            mbDisPercEdit = false;
        }

        /// <summary>
        /// Opens the lot dialog for the current master row's po_no and line_no. line_no is unboxed,
        /// so it must be stored as an int. Only when the user confirms, the chosen reference goes
        /// into remark and the expiry date into exp_date. The record then enters edit mode if it is
        /// not already modified and not read-only.
        /// </summary>
        private void getLotNumber()
        {
            int mPos = this.BindingContext[mdsMas].Position;
            string mRef = "";
            DateTime mExpiry = DateTime.Today;

            using (FrmLotNumber f = new FrmLotNumber())
            {
                f.LoadData(mdsMas[mPos]["po_no"].ToString(), (int)mdsMas[mPos]["line_no"]);
                f.ShowDialog(this);

                mRef = f.szReference;
                mExpiry = f.dtExpiryDate;

                if (f.bSelect)
                {
                    mdsMas[mPos]["remark"] = mRef;
                    mdsMas[mPos]["exp_date"] = mExpiry;
                    mdsMas[mPos].EndEdit();

                    if (!mbModified && !mbReadOnly)
                    {
                        EditRecord();
                    }
                }
            }
        }

        /// <summary>
        /// Runs the lost-focus handling and then re-checks permissions, in the opposite order to
        /// the Activated handler, which calls controls_gotFocus first.
        /// </summary>
        private void cmdRefresh_Click(object sender, System.EventArgs e)
        {
            controls_lostFocus();
            permit_validating();
        }
    }
}
