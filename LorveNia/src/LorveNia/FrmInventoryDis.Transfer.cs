/*
 * Records one item of an inventory transfer in the database and drives the transfer form's tabs,
 * refresh, warehouse lists and grid editing. ProcessListTransferWhs and ProcessListTransferLoc
 * each read existing figures with one command, close the reader and then fill and run an insert or
 * update command. The shared stockOk flag decides whether those commands run, and ShowError clears
 * it and rolls back FrmMain.pTransaction, so each failure blocks every later command. The xxp and
 * xxo flags link the closing, close-up and closed handlers so the focused grid row is committed
 * and then copied into by BindingIndex. xvj, cleared of any row filter, is the item lookup behind
 * the warehouse helpers.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using static LorveNia.LorveNiaEnum;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    public partial class FrmInventoryDis : MDIForm
    {
        /// <summary>
        /// Works out the cost values for one shipped item and runs xsa with a stored procedure
        /// chosen by the item's costing method. A weighted cost is computed: tempCost = (existing
        /// total cost + ship qty × unit cost) / (existing qty + ship qty). Example: existing qty 10
        /// and total 50, ship 5 at 4 gives calcCost 20 and tempCost 70 / 15 = 4.666…, rounded to
        /// FrmMain.piDecimalC places.
        /// </summary>
        private void ProcessListTransferWhs(double decShipQty, double decItemCost, string strItemNo)
        {
            double globalCost = 0;
            double dblItemCost = 0;
            double dblLastCost = 0;
            double decUOMConvert = 0;
            double dblTotalCost = 0;
            double calcCost = 0;
            int intRevisionNo = 0;
            int miCostMethod = 0;
            // When itemCostView has no row for the item, the form-wide costing method applies. The same
            // fallback is used when the stored method cannot be parsed.
            int intFindRecords = itemCostView.Find(strItemNo);
            if (intFindRecords != -1)
            {
                try { miCostMethod = Int32.Parse(itemCostView[intFindRecords][DbSchema.Inventory.COST_METHOD_INV].ToString().Trim()); }
                catch { miCostMethod = FrmMain.piCost; }
                // Only for costing method 3 is a cost taken up front, from the item's itemCostView
                // row; a failed read leaves globalCost at 0.
                if (miCostMethod == 3)
                {
                    try { globalCost = Double.Parse(itemCostView[intFindRecords][DbSchema.Inventory.LAST_COST_INV].ToString()); }
                    catch { }
                }
            }
            else
            {
                miCostMethod = FrmMain.piCost;
            }

            // xrp is filtered by item number only, so the figures read below are whatever rows it
            // returns for that item.
            xrp.Parameters[DbSchema.InventoryTransferDetail.ITEM_NO_IVTRD].Value = strItemNo;
            xsn = xrp.ExecuteReader();

            // Each row overwrites the previous values, so only the last row's figures are kept.
            // With no rows, all four costs and intRevisionNo stay 0.
            while (xsn.Read())
            {
                // dblItemCost comes from the QTY_INVU column and later decides, in methods 1 to 3,
                // which procedure runs. A zero or negative value takes the first branch of each
                // case.
                try { dblItemCost = Double.Parse(xsn[DbSchema.InventoryUOM.QTY_INVU].ToString()); }
                catch { dblItemCost = 0; };
                try { dblLastCost = Double.Parse(xsn[DbSchema.Inventory.LAST_COST_INV].ToString()); }
                catch { dblLastCost = 0; };
                try { decUOMConvert = Double.Parse(xsn[DbSchema.InventoryTransfer.QTY_IVTRN].ToString()); }
                catch { decUOMConvert = 0; };
                try { dblTotalCost = Double.Parse(xsn[DbSchema.InventoryTransfer.ITEM_COST_IVTRN].ToString()); }
                catch { dblTotalCost = 0; };
                // This parse has no catch, unlike the four above it, so a revision value that is
                // not an integer throws out of this method.
                intRevisionNo = Int32.Parse(xsn[DbSchema.InventoryTransferDetail.REVISION_NO_IVTRD].ToString());
            }

            // The reader is closed before any parameter of xsa is set or run.
            xsn.Close();

            // Math.Round throws when the digit count is outside 0 to 15, and the catch turns that
            // into a cost of 0.
            try { calcCost = Math.Round(decShipQty * decItemCost, FrmMain.piDecimal, FrmMain.pMRound); }
            catch { calcCost = 0; }

            double tempCost;
            try
            {
                // Double division by zero does not throw. It yields NaN or Infinity, and the next
                // line handles those.
                tempCost = Math.Round(((dblTotalCost + calcCost) / (decUOMConvert + decShipQty)), FrmMain.piDecimalC, FrmMain.pMRound);
            }
            catch { tempCost = 0; }
            // A zero existing quantity forces tempCost to 0 even when the division is finite. The
            // branches below then fall back to decItemCost, or to globalCost under method 3.
            if ((Double.IsNaN(tempCost) | Double.IsInfinity(tempCost) | decUOMConvert == 0)) tempCost = 0;

            // The switch uses the per-item miCostMethod worked out above.
            switch (miCostMethod)
            {
                // Method 0 always uses the averaged cost when it is positive, for both the detail
                // cost and the last cost. Quantity and value difference are sent as 0.
                case 0:
                    xsa.CommandText = DbSchema.Procedure.INV_INVENTORY_TRANSFER_ADD_0;
                    if (tempCost > 0)
                    {
                        xsa.Parameters[DbSchema.InventoryTransferDetail.ITEM_COST_IVTRD].Value = tempCost;
                        xsa.Parameters[DbSchema.Inventory.LAST_COST_INV].Value = tempCost;
                    }
                    else
                    {
                        xsa.Parameters[DbSchema.InventoryTransferDetail.ITEM_COST_IVTRD].Value = decItemCost;
                        xsa.Parameters[DbSchema.Inventory.LAST_COST_INV].Value = decItemCost;
                    }
                    xsa.Parameters[DbSchema.InventoryTransferDetail.QTY_IVTRD].Value = 0;
                    xsa.Parameters[DbSchema.InventoryTransferDetail.VALUE_DIFFERENCE_IVTRD].Value = 0;

                    break;
                case 1:
                    // Same as dblItemCost <= 0. That branch sends only a cost, while the other
                    // branch builds SQL text around the rounding fragment and sends the full
                    // shipped quantity with the total cost.
                    if (dblItemCost == 0 | dblItemCost < 0)
                    {
                        xsa.CommandText = DbSchema.Procedure.INV_INVENTORY_TRANSFER_ADD_1;
                        if (tempCost > 0)
                        {
                            xsa.Parameters[DbSchema.InventoryTransferDetail.ITEM_COST_IVTRD].Value = tempCost;
                        }
                        else
                        {
                            xsa.Parameters[DbSchema.InventoryTransferDetail.ITEM_COST_IVTRD].Value = decItemCost;
                        }
                        xsa.Parameters[DbSchema.InventoryTransferDetail.QTY_IVTRD].Value = 0;
                    }
                    else
                    {
                        // The command text is three pieces joined together, with
                        // FrmMain.pszRoundDecimal in the middle. Changing any piece changes the
                        // SQL that runs.
                        xsa.CommandText = DbSchema.Procedure.INV_INVENTORY_TRANSFER_ADD_5 + FrmMain.pszRoundDecimal + DbSchema.Procedure.INV_INVENTORY_TRANSFER_ADD_10;
                        xsa.Parameters[DbSchema.InventoryTransferDetail.ITEM_COST_IVTRD].Value = calcCost;
                        xsa.Parameters[DbSchema.InventoryTransferDetail.QTY_IVTRD].Value = decShipQty;
                    }
                    // A stored last cost of 0 is replaced by the unit cost. Any non-zero stored
                    // last cost causes 0 to be sent for this parameter.
                    if (dblLastCost == 0)
                        xsa.Parameters[DbSchema.Inventory.LAST_COST_INV].Value = decItemCost;
                    else
                        xsa.Parameters[DbSchema.Inventory.LAST_COST_INV].Value = 0;
                    xsa.Parameters[DbSchema.InventoryTransferDetail.VALUE_DIFFERENCE_IVTRD].Value = 0;

                    break;
                case 2:
                    // Under method 2, the zero-or-negative branch uses the same procedure as
                    // method 0. Last cost is set to the unit cost in both branches.
                    if (dblItemCost == 0 | dblItemCost < 0)
                    {
                        xsa.CommandText = DbSchema.Procedure.INV_INVENTORY_TRANSFER_ADD_0;
                        if (tempCost > 0)
                        {
                            xsa.Parameters[DbSchema.InventoryTransferDetail.ITEM_COST_IVTRD].Value = tempCost;
                        }
                        else
                        {
                            xsa.Parameters[DbSchema.InventoryTransferDetail.ITEM_COST_IVTRD].Value = decItemCost;
                        }
                        xsa.Parameters[DbSchema.InventoryTransferDetail.QTY_IVTRD].Value = 0;
                    }
                    else
                    {
                        xsa.CommandText = DbSchema.Procedure.INV_INVENTORY_TRANSFER_ADD_2 + FrmMain.pszRoundDecimal + DbSchema.Procedure.INV_INVENTORY_TRANSFER_ADD_11;
                        xsa.Parameters[DbSchema.InventoryTransferDetail.ITEM_COST_IVTRD].Value = calcCost;
                        xsa.Parameters[DbSchema.InventoryTransferDetail.QTY_IVTRD].Value = decShipQty;
                    }
                    xsa.Parameters[DbSchema.Inventory.LAST_COST_INV].Value = decItemCost;
                    xsa.Parameters[DbSchema.InventoryTransferDetail.VALUE_DIFFERENCE_IVTRD].Value = 0;

                    break;
                // Method 3 uses globalCost, the item's last cost read up front, wherever the other
                // methods fall back to decItemCost.
                case 3:
                    if (dblItemCost == 0 | dblItemCost < 0)
                    {
                        xsa.CommandText = DbSchema.Procedure.INV_INVENTORY_TRANSFER_ADD_7;
                        if (tempCost > 0)
                        {
                            xsa.Parameters[DbSchema.InventoryTransferDetail.ITEM_COST_IVTRD].Value = tempCost;
                            xsa.Parameters[DbSchema.Inventory.LAST_COST_INV].Value = tempCost;
                        }
                        else
                        {
                            xsa.Parameters[DbSchema.InventoryTransferDetail.ITEM_COST_IVTRD].Value = globalCost;
                            xsa.Parameters[DbSchema.Inventory.LAST_COST_INV].Value = globalCost;
                        }
                        xsa.Parameters[DbSchema.InventoryTransferDetail.QTY_IVTRD].Value = 0;
                        xsa.Parameters[DbSchema.InventoryTransferDetail.VALUE_DIFFERENCE_IVTRD].Value = 0;
                    }
                    else
                    {
                        xsa.CommandText = DbSchema.Procedure.INV_INVENTORY_TRANSFER_ADD_5 + FrmMain.pszRoundDecimal + DbSchema.Procedure.INV_INVENTORY_TRANSFER_ADD_13;
                        xsa.Parameters[DbSchema.InventoryTransferDetail.ITEM_COST_IVTRD].Value = calcCost;
                        xsa.Parameters[DbSchema.InventoryTransferDetail.QTY_IVTRD].Value = decShipQty;
                        xsa.Parameters[DbSchema.Inventory.LAST_COST_INV].Value = globalCost;
                        xsa.Parameters[DbSchema.InventoryTransferDetail.VALUE_DIFFERENCE_IVTRD].Value = 0;
                        // calcCost is recomputed after ITEM_COST_IVTRD has taken the unit-cost
                        // total. ITEM_COST_IVTRN below therefore gets ship qty × globalCost.
                        // Example: ship 5, unit cost 4, globalCost 3 sends 20 to ITEM_COST_IVTRD
                        // and 15 to ITEM_COST_IVTRN.
                        calcCost = Math.Round((decShipQty * globalCost), FrmMain.piDecimal, FrmMain.pMRound);
                    }

                    break;
            }
            // A costing method outside 0 to 3 matches no case, so xsa keeps the command text and
            // case-specific values from its previous use. The parameters from here on are set for
            // every method.
            xsa.Parameters[DbSchema.InventoryTransferDetail.EMPLOYEE_ID_IVTRD].Value = FrmMain.psEmployee_id;
            xsa.Parameters[DbSchema.InventoryTransfer.QTY_IVTRN].Value = decShipQty;
            xsa.Parameters[DbSchema.InventoryTransfer.ITEM_COST_IVTRN].Value = calcCost;
            xsa.Parameters[DbSchema.InventoryTransferDetail.TRANSFER_DATE_IVTRD].Value = DtpTrnDate.Value;
            // The QTY_INVU parameter receives the unit cost passed in.
            xsa.Parameters[DbSchema.InventoryUOM.QTY_INVU].Value = decItemCost;

            xsa.Parameters[DbSchema.InventoryTransferDetail.TIME_STAMP_IVTRD].Value = FrmMain.pdTimeStamp;

            // The revision number is the one from the last row read from xrp, or 0 when none was
            // read.
            xsa.Parameters[DbSchema.InventoryTransferDetail.REVISION_NO_IVTRD].Value = intRevisionNo;

            try
            {
                // stockOk is cleared by ShowError. Once any command in the batch fails and the
                // transaction is rolled back, every later command is skipped.
                if (stockOk)
                {
                    xsa.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Adds to or corrects the location record for one item on a transfer number. xrr is
        /// searched by item and transfer number. If a row is found, xse runs with the shipped
        /// quantity negated; otherwise xsb inserts it with a positive quantity. Example: ship 5 on
        /// an existing record sends -5.
        /// </summary>
        private void ProcessListTransferLoc(double decShipQty, string strTransNumber, string strItemNo)
        {
            double decCost = 0;
            int intRevNumber = 0;
            bool blnAdd = true;
            xrr.Parameters[DbSchema.InventoryTransferDetail.ITEM_NO_IVTRD].Value = strItemNo;
            xrr.Parameters[DbSchema.InventoryTransferDetail.TRANSFER_NUMBER_IVTRD].Value = strTransNumber;
            xsn = xrr.ExecuteReader();

            // Only the first matching row is read. Its presence alone switches the method from
            // insert to update.
            if (xsn.Read())
            {
                try { decCost = Double.Parse(xsn[DbSchema.InventoryTransfer.QTY_IVTRN].ToString()); }
                catch { decCost = 0; }

                // When the revision value cannot be parsed, intRevNumber stays 0 and that 0 is
                // sent with the update.
                try { intRevNumber = Int32.Parse(xsn[DbSchema.InventoryTransferDetail.REVISION_NO_IVTRD].ToString()); }
                catch { }
                blnAdd = false;
            }

            xsn.Close();
            if (blnAdd == false)
            {
                // The cost sent is the value read from the QTY_IVTRN column. Both branches negate
                // the shipped quantity the same way.
                if (decCost == 0) 
                {
                    xse.Parameters[DbSchema.InventoryTransferDetail.ITEM_COST_IVTRD].Value = 0;
                    xse.Parameters[DbSchema.InventoryTransferDetail.QTY_IVTRD].Value = decShipQty * -1;
                }
                else
                {
                    xse.Parameters[DbSchema.InventoryTransferDetail.ITEM_COST_IVTRD].Value = decCost;
                    xse.Parameters[DbSchema.InventoryTransferDetail.QTY_IVTRD].Value = decShipQty * -1;
                }
                xse.Parameters[DbSchema.InventoryTransferDetail.ITEM_NO_IVTRD].Value = strItemNo;
                xse.Parameters[DbSchema.InventoryTransferDetail.TRANSFER_NUMBER_IVTRD].Value = strTransNumber;

                xse.Parameters[DbSchema.InventoryTransferDetail.REVISION_NO_IVTRD].Value = intRevNumber;
                try
                {
                    if (stockOk)
                    {
                        xse.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    ShowError(ex.Message);
                }
            }
            else
            {
                // The insert command is joined to the shared transaction only the first time. The
                // postedFlag flag keeps this from repeating on later calls.
                if (!postedFlag) { xsb.Transaction = FrmMain.pTransaction; }
                // The flag is set even when stockOk is false, so a later call will not assign the
                // transaction again.
                postedFlag = true;
                xsb.Parameters[DbSchema.InventoryTransfer.QTY_IVTRN].Value = decShipQty;
                xsb.Parameters[DbSchema.InventoryTransferDetail.ITEM_NO_IVTRD].Value = strItemNo;
                xsb.Parameters[DbSchema.InventoryTransferDetail.TRANSFER_NUMBER_IVTRD].Value = strTransNumber;

                try
                {
                    if (stockOk)
                    {
                        xsb.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    ShowError(ex.Message);
                }
            }
        }
        
        /// <summary>
        /// Clears stockOk first, so every later ProcessList call skips its command. It then rolls
        /// back the shared transaction and shows the message under the application title. Any
        /// exception from Rollback is swallowed so the message is still shown.
        /// </summary>
        private void ShowError(string e)
        {
            stockOk = false;
            try { FrmMain.pTransaction.Rollback(); }
            catch { }

            MessageBox.Show(e, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Sets the toolbar for the selected tab and then refreshes the record count. On tab 0
        /// during an add or edit, only save and restore stay enabled; otherwise the saved
        /// toolbarState is restored. Any other tab index leaves the toolbar as it was.
        /// </summary>
        private void OnTabCommon_Selected(object sender, EventArgs e)
        {
            int iSelected = XtcFrom.SelectedIndex;
            switch (iSelected)
            {
                case 0:
                    if (isAdding | isEditing) 
                    {
                        RefreshToolbar(RefreshToolbarText.DisableAllExceptSaveRestore);
                    }
                    else 
                    {
                        RefreshToolbar(toolbarState);
                    }
                    break;
                case 1:
                    RefreshToolbar(RefreshToolbarText.PrintOnly);
                    break;
                case 2:
                    RefreshToolbar(RefreshToolbarText.EnableAllExceptSaveRestoreRecurring);
                    break;
            }
            ShowToolbarStatusRecords();
        }

        /// <summary>
        /// Tab 0 shows the row count of xuh and tab 1 the count of xvb, formatted with
        /// FrmMain.pszNumberF. Other tabs leave the status label unchanged.
        /// </summary>
        private void ShowToolbarStatusRecords()
        {
            switch (XtcFrom.SelectedIndex)
            {
                case 0:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " : " + xuh.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 1:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " : " + xvb.Count.ToString(FrmMain.pszNumberF);
                    break;
            }
        }
        
        /// <summary>
        /// Reloads the InventoryKitLog table for a date range. A failure while clearing or loading
        /// is swallowed, which can leave the table empty.
        /// </summary>
        private void OnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                xuf.InventoryKitLog.Clear();
            }
            catch { }

            DateTime dtDate = DtpOpenTime.Value;
            // Formatting to a short date and parsing it back drops the time of day. Example:
            // DtpOpenTime at 14:30 on a day gives dtStart at midnight that day and dtEnd at
            // midnight the next day.
            DateTime dtStart = DateTime.Parse(dtDate.ToShortDateString());
            DateTime dtEnd = dtStart.AddDays(1);

            // The start of the range comes from DtpYearEndTrn, while the end comes from DtpOpenTime.
            xsi.Parameters[DbSchema.InventoryTransfer.TRANSFER_DATE_FROM_IVTR].Value = DateTime.Parse(DtpYearEndTrn.Value.ToShortDateString());
            xsi.Parameters[DbSchema.InventoryTransfer.TRANSFER_DATE_TO_IVTR].Value = dtEnd;
            // The connection is opened only if it is closed. When FrmMain.piDatabase is 4 it is
            // left open afterwards; otherwise it is closed again after loading.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) FrmMain.ConnectionStd.Open();
            try { xuf.InventoryKitLog.Load(xsi.ExecuteReader()); }
            catch { }
            if (FrmMain.piDatabase == 4) { }
            else { FrmMain.ConnectionStd.Close(); }
            ShowToolbarStatusRecords();
        }
        
        /// <summary>
        /// Does nothing while xuh has no rows. Otherwise it takes a new transfer number, puts it in
        /// TxtDescription and right away passes it to SaveLastNumber under the same tag.
        /// </summary>
        private void OnTransferNumber_Click(object sender, EventArgs e)
        {
            int iEditCount = xuh.Count;
            int iEditCount1 = 0;
            if (iEditCount > iEditCount1)
            {
                string strTransferNumber = "";
                strTransferNumber = xst.GetNewNumber(DbSchema.Inventory.INVENTORY_TRANSFERS_TAG_INV);
                TxtDescription.Text = strTransferNumber;
                TxtDescription.Focus();
                xst.SaveLastNumber(DbSchema.Inventory.INVENTORY_TRANSFERS_TAG_INV, strTransferNumber);
            }
        }
        
        /// <summary>
        /// Looks up an item in xvj and returns 1 when its first warehouse column equals strWhsCode.
        /// Otherwise it returns the on-hand value stored beside the first of the five numbered
        /// warehouse columns that matches. Example: a match in column tag+3 returns the value in
        /// on-hand tag+3. An unknown item or no match gives 0.
        /// </summary>
        private double GetWhsCost(string itemNo, string strWhsCode)
        {
            double dblWarehouseCost = 0;

            DataView dataView = xvj;
            // dataView and xvj are the same view. Clearing the filter lets Find search every row,
            // and Find matches on the view's sort key.
            dataView.RowFilter = "";
            int intFindRecords = xvj.Find(itemNo);
            if (intFindRecords != -1)
            {
                if (xvj[intFindRecords][DbSchema.Inventory.WAREHOUSE_ID_1_INV].ToString().Trim() == strWhsCode)
                {
                    dblWarehouseCost = 1;
                    return dblWarehouseCost;
                }
                else
                    for (int i = 1; i <= 5; i++)
                    {
                        string strName = DbSchema.Inventory.WAREHOUSE_ID_TAG_INV + i.ToString();
                        try
                        {
                            // A missing column or an on-hand value that will not cast to double is
                            // caught. The scan then goes on to the next column.
                            if (xvj[intFindRecords][strName].ToString().Trim() == strWhsCode)
                            {
                                string strAddr = DbSchema.Inventory.WAREHOUSE_ON_HAND_TAG_INV + i.ToString();
                                dblWarehouseCost = (Double)xvj[intFindRecords][strAddr];
                                break;
                            }
                        }
                        catch { }
                    }
            }

            return dblWarehouseCost;
        }
        
        /// <summary>
        /// Rebuilds xto with the warehouses of one item, pairing each code with its description
        /// from xtp. The first warehouse column is always added, with an empty description if xtp
        /// has no match. The five numbered columns are added only when their code is found in xtp.
        /// </summary>
        private void LoadWhsArray(string itemNo)
        {
            xto.Clear();

            string strType = "";
            MiscTable tableWarehouse = new MiscTable();
            DataView dataView = xvj;
            dataView.RowFilter = "";
            int intFindRecords = xvj.Find(itemNo);
            if (intFindRecords != -1)
            {
                for (int i = 0; i < xtp.Count; i++)
                {
                    tableWarehouse = (MiscTable)xtp[i];
                    if (tableWarehouse.Code == xvj[intFindRecords][DbSchema.Inventory.WAREHOUSE_ID_1_INV].ToString().Trim())
                    {
                        strType = tableWarehouse.Description;
                        break;
                    }
                }
                xto.Add(new MiscTable((string)xvj[intFindRecords][DbSchema.Inventory.WAREHOUSE_ID_1_INV], strType));

                int iCtr = 1;
                do
                {
                    string strSearch = DbSchema.Inventory.WAREHOUSE_ID_TAG_INV + iCtr.ToString();
                    for (int i = 0; i < xtp.Count; i++)
                    {
                        tableWarehouse = (MiscTable)xtp[i];
                        if (tableWarehouse.Code == xvj[intFindRecords][strSearch].ToString().Trim())
                        {
                            strType = tableWarehouse.Description;
                            try { xto.Add(new MiscTable((string)xvj[intFindRecords][strSearch], strType)); }
                            catch { }
                            break;
                        }
                    }
                    iCtr++;
                } while (iCtr <= 5);
            }
            else
            {
                // For an unknown item, xto is replaced by a shallow copy of the whole xtp list,
                // not just cleared.
                xto = (ArrayList)xtp.Clone();
            }
        }
        
        /// <summary>
        /// Filters xud, then takes the description of the first row whose warehouse column equals
        /// strWarehouse, using one of two columns depending on FrmMain.psLanguage. With no match
        /// the description stays empty. An empty strWarehouse leaves xtq untouched; otherwise xtq
        /// is reduced to this single entry.
        /// </summary>
        private void LoadInvArrayPrint(string strWarehouse)
        {
            string strType = "";
            DataView dataView = xud;
            string expression = bv.axad(19353);
            // The filter stays on xud after the method returns, so xud.Count in the loop counts
            // only filtered rows.
            dataView.RowFilter = expression;
            for (int i = 0; i < xud.Count; i++)
            {
                if (xud[i][bv.axad(4916)].ToString().Trim() == strWarehouse)
                {
                    if (FrmMain.psLanguage == bv.axad(4583))
                        strType = xud[i][bv.axad(4525)].ToString().Trim();
                    else
                        strType = xud[i][bv.axad(18204)].ToString().Trim();
                    break;
                }
            }
            if (strWarehouse != "")
            {
                xtq.Clear();
                xtq.Add(new MiscTable(strWarehouse, strType));
            }
        }

        /// <summary>
        /// Sets control sizes again when FrmMain.pbFontChange is set, then clears any text
        /// selection in four editors.
        /// </summary>
        private void OnInvGridView_MouseDown(object sender, EventArgs e)
        {
            if (FrmMain.pbFontChange)
            {
                xst.ControlsSizeGet(this, xtd, xtc);
            }
            xwt.SelectionLength = 0;
            xun.SelectionLength = 0;
            CboWarehouse.SelectionLength = 0;
            xwq.SelectionLength = 0;
        }
        
        private void SetGridEnabled(bool blnEnable)
        {
            GcGeneral.Enabled = blnEnable;
        }
        
        /// <summary>
        /// Outside add or edit mode, AddKitComponent runs each time the form is activated and xtb
        /// is set true.
        /// </summary>
        private void OnActivated_Common(object sender, EventArgs e)
        {
            if (!(isAdding | isEditing))
            {
                AddKitComponent();
                xtb = true;
            }
        }
        
        private void OnFormClosing_Common(object sender, EventArgs e)
        {
            if (!(isAdding | isEditing))
            {
                AddKitComponent();
                xtb = true;
            }
            // xxo is true while the editor is posted and closed, so a nested call reaching this
            // handler skips the block. Setting xxp afterwards makes OnClosed_Common commit the
            // row.
            if (xxo == false)
            {
                // The focused view is cast with as and is used without a null check.
                GridView activeView = GcGeneral.FocusedView as GridView;
                xxo = true;

                activeView.PostEditor();
                activeView.CloseEditor();
                xxo = false;
                xxp = true;
            }
        }

        /// <summary>
        /// Marks that a combo box closed up, so OnClosed_Common commits the row and runs
        /// BindingIndex once.
        /// </summary>
        private void OnCloseUp_CommonComboBox(object sender, CloseUpEventArgs e)
        {
            xxp = true;
        }
        
        private void OnClosed_Common(object sender, EventArgs e)
        {
            // xxp is cleared before BindingIndex, so one close-up leads to one row update.
            if (xxp)
            {
                GridView activeView = GcGeneral.FocusedView as GridView;
                activeView.UpdateCurrentRow();

                xxp = false;
                BindingIndex();
            }
        }

        /// <summary>
        /// In add or edit mode with rows in xuh, fills the xug row at targetRow from the xui row
        /// with the same item number. It copies item, on-hand source (from QTY_IVTRN), cost (from
        /// LAST_COST_INV) and transfer number. The item number is then overwritten from the current
        /// xuh position when there is one, and EndEdit commits the row. An item not found in xui
        /// leaves the row unchanged.
        /// </summary>
        private void BindingIndex()
        {
            int iEditCount = xuh.Count;
            int iEditCount1 = 0;
            if (iEditCount > iEditCount1)
            {
                if (isAdding || isEditing)
                {
                    int iCtr = targetRow;
                    try
                    {
                        // targetRow set to -1 means there is no target row. Any failure while copying
                        // into the row is ignored.
                        if (iCtr != -1)
                        {
                            int inventoryTransferDataRow = xui.Find(xug[iCtr][DbSchema.Inventory.ITEM_NO_INV]);
                            if (!(inventoryTransferDataRow == -1))
                            {
                                xug[iCtr][DbSchema.InventoryTransferDetail.ITEM_NO_IVTRD] = xui[inventoryTransferDataRow][DbSchema.InventoryTransferDetail.ITEM_NO_IVTRD];
                                xug[iCtr][DbSchema.InventoryTransferDetail.ON_HAND_SOURCE_IVTRD] = xui[inventoryTransferDataRow][DbSchema.InventoryTransfer.QTY_IVTRN];
                                xug[iCtr][DbSchema.InventoryTransferDetail.ITEM_COST_IVTRD] = xui[inventoryTransferDataRow][DbSchema.Inventory.LAST_COST_INV];
                                xug[iCtr][DbSchema.InventoryTransferDetail.TRANSFER_NUMBER_IVTRD] = xui[inventoryTransferDataRow][DbSchema.InventoryTransferDetail.TRANSFER_NUMBER_IVTRD];
                                if (this.BindingContext[xuh].Position != -1)
                                {
                                    xug[iCtr][DbSchema.InventoryTransferDetail.ITEM_NO_IVTRD] = xuh[this.BindingContext[xuh].Position][DbSchema.InventoryTransferDetail.ITEM_NO_IVTRD];
                                }
                                xug[iCtr].EndEdit();
                            }
                        }
                    }
                    catch { }
                }
            }
        }
        
        /// <summary>
        /// Filters xwz, and then xxa with the same expression, to rows whose department starts with
        /// the selected warehouse or whose location starts with the selected type. A null
        /// SelectedValue throws in ToString and leaves its text empty.
        /// </summary>
        private void OnComboBox_Common(object sender, EventArgs e)
        {
            string strWarehouse = "";
            string strType = "";
            try { strWarehouse = xwt.SelectedValue.ToString(); }
            catch { }
            try { strType = xwq.SelectedValue.ToString(); }
            catch { }
            // Single quotes are doubled for the DataView expression syntax. Example: A'B becomes
            // Like 'A''B%'. An empty value gives Like '%', which matches every non-null value in
            // that column.
            xwz.RowFilter = DbSchema.Warehouse.DEPARTMENT_ID_WHS + " Like '" + strWarehouse.Replace("'", "''") + "%' or " +
                                      DbSchema.Warehouse.WAREHOUSE_LOCATION_ID_WHS + " Like '" + strType.Replace("'", "''") + "%'";
            xxa.RowFilter = xwz.RowFilter;
        }

        private void OnBar_Transfer(object sender, EventArgs e)
        {
            int iEditCount = xuh.Count;
            int iEditCount1 = 0;
            if (iEditCount > iEditCount1)
            {
                // The list and the second view are both positioned on the item selected in GdlCboKitTrnNo
                // before xyt runs.
                this.BindingContext[xuh].Position = xuh.Find(GdlCboKitTrnNo.EditValue);
                // Find returns -1 when the selected value is not in kitLookupView, and
                // kitLookupRow keeps that -1.
                kitLookupRow = kitLookupView.Find(GdlCboKitTrnNo.EditValue);
                AddKitComponent();
            }
        }
    }
}
