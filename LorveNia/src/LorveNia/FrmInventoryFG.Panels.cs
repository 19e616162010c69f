/*
 * Checks the finished-goods detail rows in xei and runs two sub-panels that edit child rows of the
 * selected detail row: serial rows in xhg and material rows in xie. ShowSerialPanel and
 * ShowMaterialsPanel set shownPanel, filter the child view to the current part_id and set column
 * defaults. The panels' refresh handlers validate the child rows, write totals back to the current
 * xei row, call FrmInventoryFG_UpdateQty and return through ShowFGGrid. ValidateDetail,
 * ValidateQuantity and ValidateCost compare xei against xgz, xhg and xie. PostFifo and PostCost
 * write xie rows with ODBC commands inside FrmMain.pTransaction, and every failure goes through
 * RollbackTransaction, which clears bTransactionOk so later commands in the same save are skipped.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DataGridNetPlus;
using System.Data.Odbc;

namespace LorveNia
{
    public partial class FrmInventoryFG : MDIForm
    {
        /// <summary>
        /// Walks xei from the last row to the first, so RemoveAt(I) on a blank row never shifts a
        /// row that is still to be visited. A failed check shows a warning and sets the result to
        /// false, but the loop keeps going, so every bad row is reported in one pass.
        /// </summary>
        private bool ValidateDetail()
        {
            string psPart_id = "";

            double pdQty_qty;
            bool lblnOK = true;

            // With the filter cleared, Find searches every row of xgz; it matches against whatever
            // Sort key xgz carries.
            xgz.RowFilter = "";

            int I;
            for (I = xei.Count - 1; I >= 0; I += -1)
            {
                try
                {
                    psPart_id = xei[I].Row["part_id"].ToString().Trim();
                }
                catch
                {
                }
                // A row with an empty part_id counts as a blank line and is removed instead of
                // checked.
                if (!(string.IsNullOrEmpty(psPart_id)))
                {
                    if (xgz.Find(psPart_id) == -1)
                    {
                        System.Windows.Forms.MessageBox.Show(
                            FrmMain.GetWord("สินค้า") + "\'"
                            + psPart_id + "" + "\'"
                            , FrmMain.psTitle
                            , System.Windows.Forms.MessageBoxButtons.OK
                            , System.Windows.Forms.MessageBoxIcon.Warning
                            , MessageBoxDefaultButton.Button1);
                        lblnOK = false;
                    }

                    // Only IV and OA rows need a quantity; rows of other types pass once their
                    // part is found.
                    if ((xei[I].Row["xacttype"].ToString().Trim() == "IV") || (xei[I].Row["xacttype"].ToString().Trim() == "OA"))
                    {
                        try
                        {
                            // The unboxing cast succeeds only for a boxed double; DBNull or any
                            // other type throws and becomes 0, which then fails the check below.
                            pdQty_qty = (double)xei[I].Row["qty_qty"];
                        }
                        catch
                        {
                            pdQty_qty = 0;
                        }
                        if (pdQty_qty == 0)
                        {
                            System.Windows.Forms.MessageBox.Show(
                                FrmMain.GetWord("ใส่จำนวน")
                                + "\'"
                                + psPart_id + "" + "\'"
                                , FrmMain.psTitle
                                , System.Windows.Forms.MessageBoxButtons.OK
                                , System.Windows.Forms.MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1);
                            lblnOK = false;
                        }
                    }
                }
                else
                {
                    // Goes through the form's currency manager for xei, so the row is removed from
                    // the bound list.
                    this.BindingContext[xei].RemoveAt(I);
                }
            }


            return lblnOK;
        }

        /// <summary>
        /// Rebuilds the unit choices in xgi for the current xei row. It looks up that row's part_id
        /// in xgz, reads grp1 and grp2, clears xgi and passes each key to
        /// FrmMain.SetComboBoxDataUN. If the part is not found, both keys stay empty strings and
        /// are still passed.
        /// </summary>
        private void LoadUnits()
        {
            string psDimKeyValueID1 = "";
            string psDimKeyValueID2 = "";

            int I;
            I = this.BindingContext[xei].Position;
            xgz.RowFilter = "";

            int lbttem;
            lbttem = xgz.Find(xei[I].Row["part_id"].ToString().Trim());
            if (!(lbttem == -1))
            {
                psDimKeyValueID1 = xgz[lbttem][("grp1")].ToString().Trim();
                psDimKeyValueID2 = xgz[lbttem][("grp2")].ToString().Trim();
            }
            xgi.Clear();

            FrmMain.SetComboBoxDataUN(psDimKeyValueID1, xgi);
            FrmMain.SetComboBoxDataUN(psDimKeyValueID2, xgi);
        }

        /// <summary>
        /// For IV rows only, the required serial count is product_qty, converted to base units when
        /// is_priceqty is set, and it must equal the number of xhg rows for that part. Example:
        /// product_qty 2 with a GetBaseUnit factor of 12 gives 24; 24 serial rows pass, 23 fail
        /// with a warning. Rows whose quantity is zero, negative or unreadable are skipped.
        /// </summary>
        private bool ValidateQuantity()
        {
            bool functionReturnValue;
            functionReturnValue = true;

            int I;
            double pdOnhand;

            for (I = 0; I <= xei.Count - 1; I++)
            {
                if (xei[I]["xacttype"].ToString() != "IV")
                {
                    continue;
                }
                try
                {
                    // Any failure in the cast, the is_priceqty cast or GetBaseUnit lands in the
                    // catch and makes the row count as 0, so the row is skipped.
                    pdOnhand = (double)xei[I]["product_qty"];
                    if ((bool)(xei[I]["is_priceqty"]))
                    {
                        pdOnhand = FrmMain.GetBaseUnit(xei[I]["part_id"].ToString(), xei[I]["qty_unit_id"].ToString()) * pdOnhand;
                        // Rounded to zero decimals with FrmMain.pMRound, so that the value can
                        // equal a whole number of serial rows.
                        pdOnhand = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(pdOnhand), 0, FrmMain.pMRound));
                    }
                }
                catch
                {
                    pdOnhand = 0;
                }
                if (!(pdOnhand > 0))
                {
                    continue;
                }

                string tem;
                tem = xei[I]["part_id"].ToString();

                // Single quotes are doubled so a part id that contains an apostrophe still forms a
                // valid RowFilter literal. xhg keeps this filter after the method returns.
                xhg.RowFilter = "part_id = " + "\'" + (tem.Replace("\'", "\'\'")) + "" + "\'";
                if (pdOnhand == double.Parse(xhg.Count.ToString()))
                {
                    continue;
                }

                functionReturnValue = false;
                System.Windows.Forms.MessageBox.Show(FrmMain.GetWord("จำนวนผลิต") + "\'" + tem + "ไม่ตรงกับสูตร", FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Opens the serial panel (shownPanel 2) for the current xei row. It captures the row's
        /// part_id in xfp and its product_qty in xfm, and filters xhg to that part. It then sets
        /// column defaults so new serial rows get the part, unit, FG number, price and deposit
        /// date.
        /// </summary>
        private void ShowSerialPanel()
        {
            shownPanel = 2;

            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);

            AccPanel x;
            x = pbSerial;

            x.BringToFront();

            dtpSerial3.Value = dtpDepositDate.Value.Date;
            dtpSerial1.Value = DateTime.Today;
            dtpSerial2.Value = DateTime.Today;
            dtpSerial1.Focus();

            // xfo starts from the income-account combo; cmbSerialLocation_SelectedIndexChanged
            // overwrites it later.
            xfo = cmbIncomeAccount.SelectedValue.ToString();
            // The cast requires product_qty to hold a double. btnSerialRefresh_Click multiplies
            // the serial-based quantity by this value to get qty_amt.
            xfm = (double)(xei[this.BindingContext[xei].Position]["product_qty"]);
            xfp = xei[this.BindingContext[xei].Position]["part_id"].ToString().Trim();
            xhg.RowFilter = "part_id = " + "\'" + xfp.Replace("\'", "\'\'") + "" + "\'";

            xhg.Table.Columns["part_id"].DefaultValue = xfp;
            // The unit default comes from the current row of xha, not from xei.
            xhg.Table.Columns["price_unit_id"].DefaultValue = xha[this.BindingContext[xha].Position]["price_unit_id"].ToString().Trim();
            xhg.Table.Columns["qty_location_id"].DefaultValue = cmbFGNumber.Text;
            xhg.Table.Columns["price_amt"].DefaultValue = xfm;
            xhg.Table.Columns["lotserial_refdate"].DefaultValue = dtpDepositDate.Value.Date;

            // Resetting xmr means the lot and mfg/exp date defaults are applied again the next
            // time riSerialNo_Enter or btnSerialSearch_Click runs.
            xmr = false;
        }

        private void riSerialNo_Enter(System.Object e, System.EventArgs g)
        {
            // The lot and date defaults are copied only once per panel opening; later edits go
            // through cmbSerialLocation_SelectedIndexChanged, dtpSerial1_ValueChanged and dtpSerial2_ValueChanged.
            if (!(xmr))
            {
                xmr = true;
                xhg.Table.Columns["lotserial_id"].DefaultValue = cmbSerialLocation.SelectedValue.ToString();
                xhg.Table.Columns["mfg_date"].DefaultValue = dtpSerial1.Value.Date;
                xhg.Table.Columns["exp_date"].DefaultValue = dtpSerial2.Value.Date;
            }
        }

        /// <summary>
        /// Leaves the serial panel only when CheckSerials passes; on failure the panel stays open.
        /// In add or edit mode it first recomputes the detail row's quantity from the serial count.
        /// Otherwise it only switches back to the grid.
        /// </summary>
        private void btnSerialRefresh_Click(System.Object e, System.EventArgs g)
        {
            bool lblnOK;
            lblnOK = CheckSerials();
            if (lblnOK)
            {
                double pdQty;
                if (bNewRecord || xen)
                {
                    pdQty = 0;

                    // The count reflects xhg after CheckSerials has removed blank and duplicate
                    // serials, under the part filter.
                    pdQty = xhg.Count;

                    double pdUnit;
                    int I;

                    I = this.BindingContext[xei].Position;

                    if ((bool)(xei[I]["is_priceqty"]))
                    {
                        pdUnit = FrmMain.GetBaseUnit(xei[I]["part_id"].ToString(), xei[I]["qty_unit_id"].ToString());
                        // Turns a count in base units back into the row's unit. Example: 24
                        // serials with a factor of 12 give 2, rounded to FrmMain.piDecimal places.
                        pdQty = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(pdQty / pdUnit), FrmMain.piDecimal, FrmMain.pMRound));
                    }


                    if (pdQty > 0)
                    {
                        // qty_amt is the quantity times xfm, the product_qty captured when the
                        // panel opened. Example: 2 × 5 = 10. A zero count gives qty_amt 0.
                        xei[I]["qty_amt"] = Math.Round(pdQty * xfm, FrmMain.piDecimal, FrmMain.pMRound);
                    }
                    else
                    {
                        xei[I]["qty_amt"] = 0;
                    }
                    xei[I]["product_qty"] = pdQty;
                    // Commits the row edit before FrmInventoryFG_UpdateQty runs.
                    xei[I].EndEdit();

                    FrmInventoryFG_UpdateQty();
                }

                ShowFGGrid();
            }
        }

        /// <summary>
        /// Returns true only when no remaining serial is already recorded for this panel's part. It
        /// runs in three stages: blank rows are deleted, repeated serials are deleted, and then
        /// each serial is checked against the database with pMyOdbcCommandCheckProduction.
        /// </summary>
        private bool CheckSerials()
        {
            // Edit grid before validation

            gvSerial.CloseEditor();
            // Pushes any pending grid edit into xhg, so a value still in the editor is included in
            // the checks.
            gvSerial.UpdateCurrentRow();

            // Delete blank row

            int I;
            // Runs backwards because each Delete removes the row from the view, and the rows still
            // to be visited sit at lower indexes.
            for (I = xhg.Count - 1; I >= 0; I += -1)
            {
                if (string.IsNullOrEmpty(xhg[I]["serial_id"].ToString().Trim()))
                {
                    xhg[I].Delete();
                }
            }

            // Validate duplicate lot serial

            bool lblnOK = true;
            string psLot_id = "";
            string psUnit_id = "";
            string pslotUnit_id = "";

            // With no rows left, the method returns true without opening the connection.
            if (xhg.Count == 0)
            {
                return true;
            }

            // Under the part_id filter set by ShowSerialPanel, all visible rows share one part_id,
            // so the last row's value stands for all of them.
            pslotUnit_id = xhg[xhg.Count - 1]["part_id"].ToString().Trim();

            // Sorting puts equal serial_ids next to each other. Walking backwards keeps the first
            // one met, which has the highest lotserial_refid. Example: A/1, A/2, B/1 keeps B/1 and
            // A/2 and deletes A/1.
            xhg.Sort = "serial_id, lotserial_refid";
            for (I = xhg.Count - 1; I >= 0; I += -1)
            {
                if (psLot_id == xhg[I]["serial_id"].ToString().Trim())
                {
                    xhg[I].Delete();
                }
                else
                {
                    psLot_id = xhg[I]["serial_id"].ToString().Trim();
                }
            }

            // The connection is opened only when it is closed, but it is closed unconditionally at
            // the end.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            for (I = 0; I <= xhg.Count - 1; I++)
            {
                psLot_id = xhg[I]["serial_id"].ToString().Trim();
                pMyOdbcCommandCheckProduction.Parameters["serial_id"].Value = psLot_id;
                pMyOdbcCommandCheckProduction.Parameters["lotserial_refid"].Value = xhg[I]["lotserial_refid"];

                psUnit_id = "";
                try
                {
                    // Any failure, including a DBNull or non-string result that fails the cast,
                    // leaves psUnit_id empty, so that serial does not match.
                    psUnit_id = (string)(pMyOdbcCommandCheckProduction.ExecuteScalar());
                }
                catch
                {
                }

                // A serial is rejected when the query returns the same part id this panel is
                // editing.
                if (pslotUnit_id == psUnit_id)
                {
                    System.Windows.Forms.MessageBox.Show(FrmMain.GetWord("หมายเลขซีเรียล") + "\'" + psLot_id, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    lblnOK = false;
                }
            }

            FrmMain.ConnectionStd.Close();

            // Clearing Sort puts the view back in its default order for the grid.
            xhg.Sort = "";
            return lblnOK;
        }

        /// <summary>
        /// Generates a run of serials: starting at the txtSerialWorkOrder value, adds as many rows as txtSerialStatus says,
        /// stepping each serial with AddNumber.
        /// </summary>
        private void btnSerialSearch_Click(object e, System.EventArgs g)
        {
            if ((string.IsNullOrEmpty(txtSerialWorkOrder.Text)) | (string.IsNullOrEmpty(txtSerialStatus.Text)))
            {
                return;
            }

            string psLot_id;
            int I;
            int pnCount;
            int pnPosition;

            // Applies the same one-time lot and date defaults as riSerialNo_Enter, in case serials
            // are generated before the serial cell has been entered.
            if (!(xmr))
            {
                xmr = true;

                // make sure lotserial

                xhg.Table.Columns["lotserial_id"].DefaultValue = cmbSerialLocation.SelectedValue.ToString();

                // make sure date

                xhg.Table.Columns["mfg_date"].DefaultValue = dtpSerial1.Value.Date;
                xhg.Table.Columns["exp_date"].DefaultValue = dtpSerial2.Value.Date;
            }

            pnCount = 0;
            pnPosition = 0;

            psLot_id = txtSerialWorkOrder.Text;
            try
            {
                // TryParse leaves pnCount at 0 on text that is not a number, so no rows are added.
                int.TryParse(txtSerialStatus.Text, out pnCount);
            }
            catch
            {
            }

            for (I = 1; I <= pnCount; I++)
            {
                // AddNew goes through the currency manager, so the new row takes the column
                // defaults set by ShowSerialPanel; Position then gives its index in xhg.
                this.BindingContext[xhg].AddNew();
                pnPosition = this.BindingContext[xhg].Position;
                xhg[pnPosition]["serial_id"] = psLot_id;
                xhg[pnPosition].EndEdit();

                // The next serial is xem.AddNumber applied to the previous one.
                psLot_id = xem.AddNumber(psLot_id);
            }


            // Outside add or edit mode, generating serials switches the form into editing (BeginRecordEdit)
            // and marks it changed.
            if ((bNewRecord | xen))
            {
            }
            else
            {
                BeginRecordEdit();
                bGridEdited = true;
            }
            // After the loop, psLot_id holds the value after the last serial added. Example: a
            // count of 3 adds the start value plus two AddNumber results and leaves a third result
            // in the box, so another click continues the run.
            txtSerialWorkOrder.Text = psLot_id;
        }

        /// <summary>
        /// Runs only after xmr is set. Before that, riSerialNo_Enter and btnSerialSearch_Click read
        /// the combo directly. Any exception here, such as a null SelectedValue, is ignored.
        /// </summary>
        private void cmbSerialLocation_SelectedIndexChanged(System.Object e, System.EventArgs g)
        {
            if (xmr)
            {
                try
                {
                    xfo = cmbSerialLocation.SelectedValue.ToString();

                    xhg.Table.Columns["lotserial_id"].DefaultValue = xfo;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Updates the mfg_date default for later serial rows, but only once the one-time defaults
        /// have been applied.
        /// </summary>
        private void dtpSerial1_ValueChanged(System.Object e, System.EventArgs g)
        {
            if (xmr)
            {
                xhg.Table.Columns["mfg_date"].DefaultValue = dtpSerial1.Value.Date;
            }
        }

        /// <summary>
        /// Same as dtpSerial1_ValueChanged, but for the exp_date default.
        /// </summary>
        private void dtpSerial2_ValueChanged(System.Object e, System.EventArgs g)
        {
            if (xmr)
            {
                xhg.Table.Columns["exp_date"].DefaultValue = dtpSerial2.Value.Date;
            }
        }

        /// <summary>
        /// Returns to the main panel and sets the toolbar back for the current mode. shownPanel 0 marks
        /// that no sub-panel is open.
        /// </summary>
        private void ShowFGGrid()
        {
            AccPanel x;
            x = apFGList;

            x.BringToFront();

            // While a record is being added or edited, the toolbar also keeps Delete available,
            // unlike the sub-panels, which allow only Save and Restore.
            if (bNewRecord | xen)
            {
                RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
            }
            else
            {
                RefreshToolbar(iRefreshToolbar_Text);
            }
            shownPanel = 0;

            gcInventoryFGDetail.Focus();
        }

        /// <summary>
        /// Reloads the list with LoadFG and then updates the record count shown.
        /// </summary>
        private void btnSearch_Click(Object e, System.EventArgs g)
        {
            LoadFG();
            RefreshRecordCount();
        }


        /// <summary>
        /// Shared save-error handler: clears bTransactionOk so later commands in this save are skipped, rolls
        /// back and shows the message. A rollback that fails, for example when already rolled back,
        /// is ignored.
        /// </summary>
        private void RollbackTransaction(string e)
        {
            bTransactionOk = false;

            try
            {
                FrmMain.pTransaction.Rollback();
            }
            catch
            {
            }

            System.Windows.Forms.MessageBox.Show(e, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Reloads dsInventory1.InventoryCS for the given prod value through
        /// pMyOdbcCommandUpdateCen, with gcSerialQ unbound while the table is cleared and refilled.
        /// Errors while clearing or loading are swallowed, so the table may be left empty or partly
        /// loaded.
        /// </summary>
        private void LoadMaterials(string prod)
        {

            gcSerialQ.DataSource = null;

            try
            {
                if (dsInventory1.InventoryCS.Rows.Count > 0)
                    dsInventory1.InventoryCS.Clear();
            }
            catch
            {
            }
            pMyOdbcCommandUpdateCen.Parameters["no"].Value = prod;
            try
            {

                dsInventory1.InventoryCS.Load(pMyOdbcCommandUpdateCen.ExecuteReader());
            }
            catch
            {
            }
            gcSerialQ.DataSource = xie;

            // AcceptChanges marks every loaded row Unchanged. In PostFifo only Added rows are
            // inserted, while Unchanged rows are sent again through the update command.
            dsInventory1.InventoryCS.AcceptChanges();
        }

        /// <summary>
        /// Opens the materials panel (shownPanel 3) for the current xei row. It sets xie defaults
        /// for new rows, filters xie to the row's part_id and adds one blank row when the part has
        /// none, so the grid always has a line to edit.
        /// </summary>
        private void ShowMaterialsPanel()
        {
            int r;
            r = 3;

            shownPanel = r;

            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);

            AccPanel x;
            x = pbSerialQ;

            x.BringToFront();
            xfp = xei[this.BindingContext[xei].Position]["part_id"].ToString();
            xie.Table.Columns["product_qty"].DefaultValue = "1.0";
            xie.Table.Columns["qty_amt"].DefaultValue = 0;
            xie.Table.Columns["part_id"].DefaultValue = xfp;
            // The unit default comes from the current xei row, whereas ShowSerialPanel reads it
            // from xha.
            xie.Table.Columns["price_unit_id"].DefaultValue = xei[this.BindingContext[xei].Position]["price_unit_id"].ToString().Trim();
            xie.Table.Columns["qty_location_id"].DefaultValue = cmbFGNumber.Text;
            xie.RowFilter = "part_id = " + "\'" + xfp.Replace("\'", "\'\'") + "" + "\'";

            if (xie.Count == 0)
            {
                this.BindingContext[xie].AddNew();
                this.BindingContext[xie].EndCurrentEdit();
            }
        }

        /// <summary>
        /// After CheckMaterials passes, sums qty_amt over the still-filtered material rows. It
        /// writes the sum to the current xei row's qty_amt and sets product_qty to the sum times
        /// that row's price_amt. Example: rows 2 and 3 give 5, and with price_amt 4, product_qty
        /// becomes 20. A zero total leaves the detail row untouched but still returns to the grid.
        /// </summary>
        private void pdlist_Click(Object e, System.EventArgs g)
        {
            // Commits the grid editor first, so the value being typed is counted.
            gvSerialQ.CloseEditor();
            gvSerialQ.UpdateCurrentRow();

            bool lblnOK;
            lblnOK = CheckMaterials();

            if (lblnOK)
            {
                double pdTotAmt = 0;
                double pdqty_amt;
                pdqty_amt = 0;
                double pdAmount = 0;
                int I;

                for (I = 0; I <= xie.Count - 1; I++)
                {
                    try
                    {
                        pdAmount = (double)xie[I]["qty_amt"];
                    }
                    catch
                    {
                        pdAmount = 0;
                    }
                    pdTotAmt = pdTotAmt + pdAmount;
                }

                if (pdTotAmt != 0)
                {
                    int psRow;
                    psRow = this.BindingContext[xei].Position;

                    try
                    {
                        // If price_amt cannot be read as a double, pdqty_amt stays 0 and
                        // product_qty becomes 0.
                        pdqty_amt = (double)xei[psRow]["price_amt"];
                    }
                    catch
                    {
                    }

                    xei[psRow]["qty_amt"] = pdTotAmt;
                    xei[psRow]["product_qty"] = Math.Round(pdTotAmt * pdqty_amt, FrmMain.piDecimal, FrmMain.pMRound);

                    xei[psRow].EndEdit();

                    FrmInventoryFG_UpdateQty();
                }

                ShowFGGrid();
            }
        }


        /// <summary>
        /// Removes material rows whose qty_amt is zero or unreadable. It then reports each repeated
        /// part_id and qty_location_id pair; repeats are only reported, not removed. An empty
        /// result returns true.
        /// </summary>
        private bool CheckMaterials()
        {
            bool lblnOK = true;

            int I;

            for (I = 0; I <= xie.Count - 1; I++)
            {
                double pdqty_amt;
                try
                {
                    pdqty_amt = (double)xie[I]["qty_amt"];
                }
                catch
                {
                    pdqty_amt = 0;
                }

                if (pdqty_amt == 0)
                {
                    this.BindingContext[xie].RemoveAt(I);
                    I = -1;
                }
            }

            if (xie.Count == 0)
            {
                return lblnOK;
            }

            string psTypeID;
            string psPartID;
            psPartID = "";
            psTypeID = "";

            // Sorting makes equal part and location pairs adjacent. Example: locations A, A, B
            // warn once, for the second A.
            xie.Sort = "part_id, qty_location_id";

            for (I = 0; I <= xie.Count - 1; I++)
            {
                if (psPartID == xie[I]["part_id"].ToString().Trim() & psTypeID == xie[I]["qty_location_id"].ToString().Trim())
                {
                    System.Windows.Forms.MessageBox.Show(FrmMain.GetWord("สินค้า") + "\'" + psPartID + "\' สถานที่จัดเก็บ \'" + psTypeID, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    lblnOK = false;
                }
                else
                {
                    psPartID = xie[I]["part_id"].ToString().Trim();
                    psTypeID = xie[I]["qty_location_id"].ToString().Trim();
                }
            }
            // The sort is cleared, but the RowFilter set by ShowMaterialsPanel is left in place.
            xie.Sort = "";
            return lblnOK;
        }

        /// <summary>
        /// Two stages. First, for each OA row with a positive product_qty, the qty_amt values of
        /// that part's xie rows must add up exactly to product_qty. Example: 10 against 4 + 6
        /// passes, while 4 + 5 warns and returns false. Second, xie rows whose part_id is not in
        /// Inventory_OrderItem are deleted, whatever the first stage found.
        /// </summary>
        private bool ValidateCost()
        {
            bool lblnOK = true;

            // Check onhand & used

            double pdOnhand;
            int I;

            double pdOnhJob;

            for (I = 0; I < xei.Count; I++)
            {
                if (xei[I]["xacttype"].ToString() != "OA")
                {
                    continue;
                }

                try
                {
                    pdOnhand = (double)xei[I]["product_qty"];
                }
                catch
                {
                    pdOnhand = 0;
                }

                pdOnhJob = 0;

                string psPartID;
                if (pdOnhand > 0)
                {
                    psPartID = xei[I]["part_id"].ToString();

                    // Each pass replaces the xie filter; it is cleared again after the loop.
                    xie.RowFilter = "part_id = " + "\'" + psPartID.Replace("\'", "\'\'") + "" + "\'";

                    for (int R=0;R<xie.Count;R++)
                    {
                        double Qty;
                        try
                        {
                            Qty=(double)xie[R]["qty_amt"];
                        }
                        catch
                        {
                            Qty=0;
                        }
                        pdOnhJob+=(Qty);

                    }


                    if (pdOnhand != pdOnhJob)
                    {
                        lblnOK = false;
                        System.Windows.Forms.MessageBox.Show(FrmMain.GetWord("จำนวนใช้") + "\'" + psPartID + "ไม่ตรงกับสูตร", FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                }
            }


            // Delete row that can't find material for MO
            xie.RowFilter = "";
            // The default view of Inventory_OrderItem is sorted by part_id so Find can look up
            // each material's part, and the sort is cleared afterwards.
            dsInventory1.Tables["Inventory_OrderItem"].DefaultView.Sort = "part_id";

            for (I = 0; I <= xie.Count - 1; I++)
            {
                int lbtem = dsInventory1.Tables["Inventory_OrderItem"].DefaultView.Find(xie[I]["part_id"]);
                if (lbtem == -1)
                {
                    // DataView.Delete marks an existing row Deleted, so PostFifo's delete pass
                    // picks it up. I = -1 restarts the scan from the first row.
                    xie.Delete(I);
                    I = -1;
                }
            }

            dsInventory1.Tables["Inventory_OrderItem"].DefaultView.Sort = "";

            return lblnOK;
        }

        /// <summary>
        /// Writes the material rows inside FrmMain.pTransaction, in this order: deletes, inserts,
        /// updates, then unchanged rows written again as updates. Once an error clears bTransactionOk, no
        /// further command runs.
        /// </summary>
        private void PostFifo()
        {
            // All row = add + edit + delete

            bool mlngedittype;
            mlngedittype = false;

            // The checkbox is read once here and sent as is_priceqty for every inserted and
            // updated row.
            mlngedittype = chkCleared.Checked;

            // Delete

            xie.RowFilter = "";
            // The xie currency manager counts the rows of the view under this RowStateFilter, so
            // yy is the number of deleted rows.
            xie.RowStateFilter = DataViewRowState.Deleted;

            int I;
            int yy;
            yy = this.BindingContext[xie].Count;

            if (yy > 0)
            {
                // The transaction is attached only when there is at least one command to run.
                pMyOdbcCommandGetL.Transaction = FrmMain.pTransaction;
            }
            for (I = 0; I < yy; I++)
            {
                // In the Deleted view, each row exposes its original values, so date_id still
                // identifies the stored record.
                pMyOdbcCommandGetL.Parameters["date_id"].Value = xie[I]["date_id"];
                try
                {
                    // Once an earlier command has failed, bTransactionOk is false and the rest of
                    // the loop runs without executing anything.
                    if (bTransactionOk)
                    {
                        pMyOdbcCommandGetL.ExecuteNonQuery();
                    }
                }
                catch (Exception Ex)
                {
                    RollbackTransaction(Ex.Message);
                }
            }

            // Add

            xie.RowStateFilter = DataViewRowState.Added;
            yy = this.BindingContext[xie].Count;

            if (yy > 0)
            {
                pMyOdbcCommandTransInMS.Transaction = FrmMain.pTransaction;
            }
            for (I = 0; I < yy; I++)
            {
                pMyOdbcCommandTransInMS.Parameters["employee_id"].Value = FrmMain.psEmployee_id;
                pMyOdbcCommandTransInMS.Parameters["part_id"].Value = xie[I]["part_id"];
                pMyOdbcCommandTransInMS.Parameters["qty_location_id"].Value = xie[I]["qty_location_id"];
                pMyOdbcCommandTransInMS.Parameters["price_unit_id"].Value = xie[I]["price_unit_id"];
                pMyOdbcCommandTransInMS.Parameters["lotserial_id"].Value = xie[I]["lotserial_id"];
                pMyOdbcCommandTransInMS.Parameters["product_qty"].Value = xie[I]["product_qty"];
                // Every row takes the form's chkCleared checkbox value, not its own is_priceqty.
                pMyOdbcCommandTransInMS.Parameters["is_priceqty"].Value = mlngedittype;
                pMyOdbcCommandTransInMS.Parameters["qty_amt"].Value = xie[I]["qty_amt"];
                pMyOdbcCommandTransInMS.Parameters["sys_updated"].Value = FrmMain.pdTimeStamp;

                try
                {
                    if (bTransactionOk)
                    {
                        pMyOdbcCommandTransInMS.ExecuteNonQuery();
                    }
                }
                catch (Exception Ex)
                {
                    RollbackTransaction(Ex.Message);
                }
            }

            // Modify

            xie.RowStateFilter = DataViewRowState.ModifiedCurrent;
            // ModifiedCurrent covers rows edited since the last AcceptChanges. The update is keyed
            // by date_id.
            yy = this.BindingContext[xie].Count;

            if (yy > 0)
            {
                pMyOdbcCommandTransCenAcc.Transaction = FrmMain.pTransaction;
            }
            for (I = 0; I < yy; I++)
            {
                pMyOdbcCommandTransCenAcc.Parameters["employee_id"].Value = FrmMain.psEmployee_id;
                pMyOdbcCommandTransCenAcc.Parameters["part_id"].Value = xie[I]["part_id"];
                pMyOdbcCommandTransCenAcc.Parameters["qty_location_id"].Value = xie[I]["qty_location_id"];
                pMyOdbcCommandTransCenAcc.Parameters["price_unit_id"].Value = xie[I]["price_unit_id"];
                pMyOdbcCommandTransCenAcc.Parameters["lotserial_id"].Value = xie[I]["lotserial_id"];
                pMyOdbcCommandTransCenAcc.Parameters["product_qty"].Value = xie[I]["product_qty"];
                pMyOdbcCommandTransCenAcc.Parameters["is_priceqty"].Value = mlngedittype;
                pMyOdbcCommandTransCenAcc.Parameters["qty_amt"].Value = xie[I]["qty_amt"];
                pMyOdbcCommandTransCenAcc.Parameters["sys_updated"].Value = FrmMain.pdTimeStamp;
                pMyOdbcCommandTransCenAcc.Parameters["date_id"].Value = xie[I]["date_id"];

                try
                {
                    if (bTransactionOk)
                    {
                        pMyOdbcCommandTransCenAcc.ExecuteNonQuery();
                    }
                }
                catch (Exception Ex)
                {
                    RollbackTransaction(Ex.Message);
                }
            }

            // Unchange row that doesn't assign value

            xie.RowStateFilter = DataViewRowState.Unchanged;
            // Rows untouched since loading are written again with the same update command and
            // current values.
            yy = this.BindingContext[xie].Count;

            if (yy > 0)
            {
                pMyOdbcCommandTransCenAcc.Transaction = FrmMain.pTransaction;
            }

            for (I = 0; I < yy; I++)
            {
                pMyOdbcCommandTransCenAcc.Parameters["employee_id"].Value = FrmMain.psEmployee_id;
                pMyOdbcCommandTransCenAcc.Parameters["part_id"].Value = xie[I]["part_id"];
                pMyOdbcCommandTransCenAcc.Parameters["qty_location_id"].Value = xie[I]["qty_location_id"];
                pMyOdbcCommandTransCenAcc.Parameters["price_unit_id"].Value = xie[I]["price_unit_id"];
                pMyOdbcCommandTransCenAcc.Parameters["lotserial_id"].Value = xie[I]["lotserial_id"];
                pMyOdbcCommandTransCenAcc.Parameters["product_qty"].Value = xie[I]["product_qty"];
                pMyOdbcCommandTransCenAcc.Parameters["is_priceqty"].Value = mlngedittype;
                pMyOdbcCommandTransCenAcc.Parameters["qty_amt"].Value = xie[I]["qty_amt"];
                pMyOdbcCommandTransCenAcc.Parameters["sys_updated"].Value = FrmMain.pdTimeStamp;
                pMyOdbcCommandTransCenAcc.Parameters["date_id"].Value = xie[I]["date_id"];

                try
                {
                    if (bTransactionOk)
                    {
                        pMyOdbcCommandTransCenAcc.ExecuteNonQuery();
                    }
                }
                catch (Exception Ex)
                {
                    RollbackTransaction(Ex.Message);
                }
            }

            // Reset back

            xie.RowStateFilter = DataViewRowState.CurrentRows;
        }

        /// <summary>
        /// For each xie row with a readable qty_amt, it looks up an existing record by part,
        /// location, unit and lot with pMyOdbcCommandSumSR. If one is found, pMyOdbcCommandUpdateSR
        /// writes the found product_qty plus qty_amt, keyed by the found date_id; for example, 7 +
        /// 3 gives 10. If none is found, pMyOdbcCommandUpdateInv inserts a record with product_qty
        /// set to qty_amt.
        /// </summary>
        private void PostCost()
        {
            DataView tem;
            // DataView is a reference type, so tem is the same view as xie, and clearing its
            // RowFilter clears xie's filter.
            tem = xie;

            string psfilter;
            psfilter = "";

            tem.RowFilter = psfilter;

            int yy;

            yy = xie.Count;

            int I;
            I = 0;

            double pdused;
            double pdNew;

            if (yy > 0)
            {
                pMyOdbcCommandSumSR.Transaction = FrmMain.pTransaction;
                pMyOdbcCommandUpdateSR.Transaction = FrmMain.pTransaction;
            }


            int pnJobQty;
            bool blnNew;

            bool blnReset;
            blnReset = false;

            for (I = 0; I <= yy - 1; I++)
            {
                // get none null qty

                try
                {
                    // A DBNull or non-double qty_amt skips the row entirely, without any lookup.
                    pdused = (double)xie[I]["qty_amt"];
                }
                catch
                {
                    continue;
                }

                pMyOdbcCommandSumSR.Parameters["part_id"].Value = xie[I]["part_id"];
                pMyOdbcCommandSumSR.Parameters["qty_location_id"].Value = xie[I]["qty_location_id"];
                pMyOdbcCommandSumSR.Parameters["price_unit_id"].Value = xie[I]["price_unit_id"];
                pMyOdbcCommandSumSR.Parameters["lotserial_id"].Value = xie[I]["lotserial_id"];
                // The reader is closed before pMyOdbcCommandUpdateSR or pMyOdbcCommandUpdateInv runs, since both share the same
                // connection and transaction.
                xed = pMyOdbcCommandSumSR.ExecuteReader();

                pdNew = 0;
                pnJobQty = 0;
                blnNew = true;


                if (xed.HasRows)
                {
                    xed.Read();

                    // product qty

                    try
                    {
                        pdNew = double.Parse(xed["product_qty"].ToString());
                    }
                    catch
                    {
                        pdNew = 0;
                    }

                    try
                    {
                        // If date_id cannot be parsed, a message is shown and pnJobQty stays 0,
                        // and that 0 is still used as the key for the update.
                        pnJobQty = int.Parse(xed["date_id"].ToString());
                    }
                    catch(Exception Ex)
                    {
                        System.Windows.Forms.MessageBox.Show(Ex.Message, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }

                    blnNew = false;
                }

                xed.Close();

                if (!(blnNew))
                {
                    // update onhand

                    pMyOdbcCommandUpdateSR.Parameters["qty_amt"].Value = pdNew + pdused;
                    pMyOdbcCommandUpdateSR.Parameters["date_id"].Value = pnJobQty;

                    try
                    {
                        if (bTransactionOk)
                        {
                            pMyOdbcCommandUpdateSR.ExecuteNonQuery();
                        }
                    }
                    catch (Exception Ex)
                    {
                        RollbackTransaction(Ex.Message);
                    }
                    continue;
                }

                // insert new row

                if ((blnReset == false))
                {
                    pMyOdbcCommandUpdateInv.Transaction = FrmMain.pTransaction;
                }
                blnReset = true;

                pMyOdbcCommandUpdateInv.Parameters["product_qty"].Value = pdused;
                pMyOdbcCommandUpdateInv.Parameters["part_id"].Value = xie[I]["part_id"];
                pMyOdbcCommandUpdateInv.Parameters["qty_location_id"].Value = xie[I]["qty_location_id"];
                pMyOdbcCommandUpdateInv.Parameters["price_unit_id"].Value = xie[I]["price_unit_id"];
                pMyOdbcCommandUpdateInv.Parameters["lotserial_id"].Value = xie[I]["lotserial_id"];

                try
                {
                    if (bTransactionOk)
                    {
                        pMyOdbcCommandUpdateInv.ExecuteNonQuery();
                    }
                }
                catch (Exception Ex)
                {
                    RollbackTransaction(Ex.Message);
                }
            }
        }
    }
}
