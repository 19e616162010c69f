/*
 * Manages the inventory-kit screen: it saves and restores grid layouts, loads the component rows
 * of the current kit item, prices those rows, and during a save takes stock out of purchase lots
 * and writes price-level rows. Invnumberbox fills dma from dlz.InventoryKit for the current dmb
 * row and copies prices in from dng. Calculate_Cost turns the kit quantity typed in txtKitValue
 * into per-row SALEPRICE and TOTALCOST values and sums them into dku. Convertitem_Reduce adds each
 * item's consumed cost to dkt, which Calculate_Grid later reconciles against the grid total, so it
 * must run first. The dkk flag gates every database write; once a shortage clears it,
 * FrmMain.pTransaction has been rolled back and later writes are skipped.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraBars;

namespace LorveNia
{
    public partial class FrmInventoryKit : MDIForm
    {
        #region "Load Layout"
        /// <summary>
        /// With true, writes the current layouts of both grid views to registry keys. With false,
        /// first copies gridViewHistory's current layout into memoryStream and then loads both
        /// views from those registry keys. That copy is the snapshot resetLayout_Click restores, so
        /// the false call must come before any reset.
        /// </summary>
        private void LoadLayoutDataGrid(bool DevXpress10_8 = true)
        {
            if (DevXpress10_8)
            {
                // The key joins the form caption and the view name with no separator, so a caption
                // of Kit gives ...\KitgridViewHistory; changing the form's Text changes which
                // saved layout is found.
                gridViewHistory.SaveLayoutToRegistry(FrmMain.gsRegistry + "\\" + this.Text + gridViewHistory.Name);
                gridViewKit.SaveLayoutToRegistry(FrmMain.gsRegistry + "\\" + this.Text + gridViewKit.Name);
            }
            else
            {
                // saved to a MemoryStream
                memoryStream.Seek(0, SeekOrigin.Begin);
                // The stream is rewound before writing so each snapshot replaces the previous one
                // from the start.
                gridViewHistory.SaveLayoutToStream(memoryStream);
                // Rewound again so the next read in resetLayout_Click starts at the beginning of
                // the snapshot.
                memoryStream.Seek(0, SeekOrigin.Begin);
                // The layout is copied into the stream before the registry layout is applied, so
                // the stream keeps the layout the view had before restoring.
                gridViewHistory.RestoreLayoutFromRegistry(FrmMain.gsRegistry + "\\" + this.Text + gridViewHistory.Name);
                gridViewKit.RestoreLayoutFromRegistry(FrmMain.gsRegistry + "\\" + this.Text + gridViewKit.Name);
            }
        }
        #endregion

        #region "Context Menu Grid"
        /// <summary>
        /// Only the group-panel menu gets the extra item; every other menu type returns unchanged.
        /// </summary>
        private void gridViewitems_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType != GridMenuType.Group)
                return;
            GridViewGroupPanelMenu menu = e.Menu as GridViewGroupPanelMenu;
            // The menu is kept in Tag, and clicking the item runs resetLayout_Click.
            menu.Items.Add(new DXMenuItem("Layout Default", new System.EventHandler(resetLayout_Click)) { Tag = e.Menu });
        }

        /// <summary>
        /// Reloads only gridViewHistory from the snapshot in memoryStream; gridViewKit keeps its
        /// current layout.
        /// </summary>
        private void resetLayout_Click(object sender, System.EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;
            //  The menu was stored in the Tag property when a menu item was created.
            object tag = item.Tag;
            // Rewinding before and after the read lets the same snapshot be restored on every
            // click.
            memoryStream.Seek(0, SeekOrigin.Begin);
            gridViewHistory.RestoreLayoutFromStream(memoryStream);
            memoryStream.Seek(0, SeekOrigin.Begin);
            return;
        }
        #endregion

        /// <summary>
        /// Any change to the date stamp reloads the kit rows for the current item.
        /// </summary>
        private void dateTimeStamp_Event(object sender, System.EventArgs e)
        {
            Invnumberbox();
        }

        #region "Inventory For Kit"
        /// <summary>
        /// Works on the current dmb row. It records its INVNUMBER in szReclassItemID, fills the
        /// unit combo, reloads dlz.InventoryKit through djc, and rebinds gridKit to dma. It then
        /// copies prices from dng into each dma row and accepts the changes.
        /// </summary>
        void Invnumberbox()
        {
            int iPos = this.BindingContext[dmb].Position;
            int iNotFound = -1;

            // Position -1 means the list has no current row, so nothing is loaded.
            if (iPos == iNotFound)
            {
                return;
            }

            szReclassItemID = dmb[iPos]["INVNUMBER"].ToString();
            cboKitValueItem.DataSource = dlh;
            string sSelected = dmb[iPos]["UNITNAME"].ToString().Trim();

            // A blank unit stops here, before the grid is reloaded, so the previous item's kit
            // rows stay on screen.
            if (string.IsNullOrEmpty(sSelected))
            {
                MessageBox.Show("Please Select Unit Name", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }

            // Multi-unit items take their unit list from dlg, filled for this INVNUMBER; other
            // items get dli, built from the single unit name.
            if ((bool)dmb[iPos]["UNIT_MULTI"] == true)
            {
                #region "Column Unit multi"
                FrmMain.SetDataGridComboUnitSetMany(dmb[iPos]["INVNUMBER"].ToString(), dlg);
                cboKitValueItem.DataSource = dlg;
                #endregion
            }
            else
            {
                #region "Column Unit standard"
                // dli is emptied first so units of the previously shown item do not pile up in the
                // list.
                dli.Clear();
                FrmMain.SetComboBoxDataUN(sSelected, dli);
                cboKitValueItem.DataSource = dli;
                #endregion
            }

            // The selection is set after DataSource so the unit is matched against the newly bound
            // list.
            cboKitValueItem.SelectedValue = sSelected;

            // The grid is detached while the table is cleared and refilled, and it is bound to dma
            // again once loading ends.
            gridKit.DataSource = null;
            try
            {
                // The table is cleared only when dma has rows; any exception while clearing is
                // ignored.
                if (dma.Count > 0)
                {
                    dlz.InventoryKit.Clear();
                }
            }
            catch

            { }

            // djc reads the kit components for this INVNUMBER.
            djc.Parameters["INVNUMBER"].Value = dmb[iPos]["INVNUMBER"];
            // The shared connection is opened only if it is closed, and it is closed again
            // afterwards whatever its earlier state was.
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                // A failing read is swallowed, and the grid then shows whatever rows the table
                // holds.
                dlz.InventoryKit.Load(djc.ExecuteReader());
            }
            catch
            { }

            FrmMain.ConnectionStd.Close();
            gridKit.DataSource = dma;

            int i = 0;
            // Each dma row is looked up in dng by INVNUMBER (DataView.Find searches on the view's
            // sort key). On a match, dng's ITEM_COST goes into SALESPRICE, its SALESPRICE into
            // PURCHASE_PRICE and its PRICELEVEL_ID across. Rows with no match keep the values that
            // were loaded.
            while (i < dma.Count)
            {
                iNotFound = dng.Find(dma[i]["INVNUMBER"]);
                if (iNotFound != -1)
                {
                    dma[i]["SALESPRICE"] = dng[iNotFound]["ITEM_COST"];
                    dma[i]["PURCHASE_PRICE"] = dng[iNotFound]["SALESPRICE"];
                    dma[i]["PRICELEVEL_ID"] = dng[iNotFound]["PRICELEVEL_ID"];
                    dma[i].EndEdit();
                }
                i++;
            }
            btxtKitItemNo.Select();
            // AcceptChanges marks the copied prices as unchanged, so later change tracking sees
            // only user edits.
            dma.Table.AcceptChanges();
        }

        /// <summary>
        /// Down or Enter moves focus to the next control in tab order, and Up moves it to the
        /// previous one.
        /// </summary>
        private void moveText_KeyUp(object sender, KeyEventArgs e)
        {
            bool bKeyCode = (e.KeyCode == Keys.Down) || (e.KeyCode == Keys.Enter);
            if (bKeyCode)
            {
                // ***Convert the Enter key to a Tab.***
                this.ProcessTabKey(true);
            }
            else if (e.KeyCode == Keys.Up)
            {
                // ***Convert the Up key to a Back Tab.***
                this.ProcessTabKey(false);
            }
        }
        #endregion

        /// <summary>
        /// Clears the error marks that Calculate_Cost set on txtKitValue, refreshes unit and cost
        /// data through Inv_Unit_UPC_Cost when dkg is set, and then recalculates.
        /// </summary>
        private void calculate_Event(object sender, System.EventArgs e)
        {
            diu.Clear();
            if (dkg)
            {
                Inv_Unit_UPC_Cost();
            }
            Calculate_Cost();
            btnKitValueLookup.Focus();
        }

        /// <summary>
        /// Multiplies each component's QUANTITY by the kit quantity to get SALEPRICE, and
        /// multiplies that by PURCHASE_PRICE to get TOTALCOST, summing TOTALCOST into dku. For
        /// example, QUANTITY 2 and kit quantity 3 give SALEPRICE 6; with PURCHASE_PRICE 1.5,
        /// TOTALCOST is 9. If a row's SALESPRICE were 5, then 6 &gt; 5 stops the run, unless the
        /// kit is non-stock.
        /// </summary>
        void Calculate_Cost()
        {
            double quantityKit = 0;
            double quantityDetails;
            double dPurchasePrice, dSalePrice;
            double kitCost = 0, totalCost = 0;
            int found = -1;

            // dku is reset before any early return, so an invalid kit quantity leaves it at zero.
            dku = 0;
            try
            {
                // Text that does not parse leaves the quantity at 0, which returns at the next
                // check.
                quantityKit = double.Parse(txtKitValue.Text);
            }
            catch
            {
            }
            if (quantityKit == 0)
            {
                return;
            }
            // Check Quantity set price
            if (rdoNonStockKit.Checked)
            {
                // For a non-stock kit, the current dmb row's ITEM_COST must be at least the kit
                // quantity; otherwise the field is flagged and the run stops.
                dkb = (DataRowView)this.BindingContext[dmb].Current;
                if ((double)dkb["ITEM_COST"] < quantityKit)
                {
                    string sText = FrmMain.GetWord("MsgNoPLUnit");
                    diu.SetError(txtKitValue, sText);
                    MessageBox.Show(sText, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    txtKitValue.Focus();
                    return;
                }
            }
            // The non-short-circuit & evaluates both flags; InsertPrintitem runs only when dkh and
            // dkg are both false.
            if ((!dkh) & !(dkg))
            {
                InsertPrintitem();
                dko = true;
            }
            // A row with zero quantity is reported and removed through the binding manager. k is
            // then set to -1 so the scan restarts from the first row, because removal shifts the
            // indices. With quantities [1,0,2], the row at k=1 is removed and the scan restarts on
            // [1,2].
            for (int k = 0; k < dma.Count; k++)
            {
                try
                {
                    // A missing or non-double QUANTITY counts as zero, so that row is removed as
                    // well.
                    quantityDetails = (double)dma[k]["QUANTITY"];
                }
                catch
                {
                    quantityDetails = 0;
                }
                if (quantityDetails == 0)
                {
                    MessageBox.Show(FrmMain.GetWord("MsgNoQuantity") + "\r" + dma[k]["INVNUMBER"].ToString() + " , ", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    this.BindingContext[dma].RemoveAt(k);
                    k = -1;
                }
            }
            int i = 0;
            while (i < dma.Count)
            {
                // The loop above removed every row whose QUANTITY did not read as a double, so
                // this cast runs only on rows that passed that check.
                quantityDetails = (double)dma[i]["QUANTITY"];
                try
                {
                    dSalePrice = (double)dma[i]["SALESPRICE"];
                }
                catch
                {
                    dSalePrice = 0;
                }
                try
                {
                    dPurchasePrice = (double)dma[i]["PURCHASE_PRICE"];
                }
                catch
                {
                    dPurchasePrice = 0;
                }

                kitCost = quantityDetails * quantityKit;
                // A component needing more than its SALESPRICE value (stock kits only) shows the
                // message and ends the calculation.
                if (kitCost > dSalePrice & !rdoNonStockKit.Checked)
                {
                    MessageBox.Show(FrmMain.GetWord("MsgNoPLUnit") + "\r" + dma[i]["INVNUMBER"].ToString() + " , ", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    // SALEPRICE is zeroed on every row, including rows already computed; TOTALCOST
                    // and dku keep what was computed before the stop.
                    for (int jj = 0; jj < dma.Count; jj++)
                    {
                        dma[jj]["SALEPRICE"] = 0;
                        dma[jj].EndEdit();
                    }
                    return;
                }
                totalCost = kitCost * dPurchasePrice;
                dku += totalCost;
                dma[i]["SALEPRICE"] = kitCost;
                dma[i]["TOTALCOST"] = totalCost;
                // Unit, tax and unit-set fields come from dmc by INVNUMBER; rows with no match
                // keep their current values.
                found = dmc.Find(dma[i]["INVNUMBER"]);
                if (found != -1)
                {
                    dma[i]["UNIT_MULTI"] = dmc[found]["UNIT_MULTI"];
                    dma[i]["TAXITEM_ID"] = dmc[found]["TAXITEM_ID"];
                    dma[i]["UNITSET_ID"] = dmc[found]["UNITSET_ID"];
                    // Multi-unit items show the base unit code from FrmMain.GetBaseCode; others
                    // take UNITNAME from dmc.
                    if ((bool)dma[i]["UNIT_MULTI"])
                    {
                        dma[i]["UNITNAME"] = FrmMain.GetBaseCode(dma[i]["INVNUMBER"].ToString());
                    }
                    else
                    {
                        dma[i]["UNITNAME"] = dmc[found]["UNITNAME"];
                    }
                }
                dma[i].EndEdit();
                i++;
            }
        }

        /// <summary>
        /// Sums TOTALCOST over all dma rows, with unreadable values counted as 0, and puts the
        /// difference from dkt into the first row. It then recomputes that row's PURCHASE_PRICE as
        /// TOTALCOST / SALEPRICE. Example: dkt 100 and rows at 40 and 55 give a balance of 5, so
        /// row 0 becomes 45; with SALEPRICE 9, PURCHASE_PRICE becomes 5. dma must have at least one
        /// row.
        /// </summary>
        void Calculate_Grid()
        {
            double sum = 0;
            double quantityKit, totalCost;

            for (int i = 0; i < dma.Count; i++)
            {
                double quantityDetails;
                quantityKit = (double)dma[i]["QUANTITY"];
                try
                {
                    quantityDetails = (double)dma[i]["TOTALCOST"];
                }
                catch
                {
                    quantityDetails = 0;
                }

                sum = sum + quantityDetails;
            }
            // dkt is built up by Convertitem_Reduce, so this must run after those calls for the
            // balance to mean anything.
            double balance = dkt - sum;
            quantityKit = (double)dma[0]["SALEPRICE"];
            totalCost = (double)dma[0]["TOTALCOST"];
            totalCost = totalCost + balance;
            dma[0]["TOTALCOST"] = totalCost;
            dma[0]["PURCHASE_PRICE"] = totalCost / quantityKit;
            dma[0].EndEdit();
            return;
        }

        // Method convert item.
        void Convertitem_Reduce(double dQuantityKit, string sInvItemKit)
        {
            // dK is the quantity still to take from stock. It shrinks as each purchase lot in dme
            // is consumed, and any amount left over at the end rolls the transaction back.
            // dTotalCost collects the rounded cost of every quantity taken and is added to dkt at
            // the end.
            double dK = dQuantityKit;
            double dQuantity;
            int idxCS = 0;
            double dJing = 0, dCost = 0, dUPCCost = 0, dAmount = 0, dTotalCost = 0, dPLCost = 0, dQuaninPL = 0, dSalePrice = 0, dPreCost = 0;

            // djb returns price data for the kit item: ITEM_COST, SALESPRICE, RATE and pre_cost.
            djb.Parameters["INVNUMBER"].Value = sInvItemKit;
            djw = djb.ExecuteReader();

            // If several rows come back, the last readable value of each column wins; an
            // unparsable value keeps the previous one, or 0.
            while (djw.Read())
            {
                try
                {
                    dPLCost = double.Parse(djw["ITEM_COST"].ToString());
                }
                catch
                {
                }
                try
                {
                    dSalePrice = double.Parse(djw["SALESPRICE"].ToString());
                }
                catch
                {
                }
                try
                {
                    dUPCCost = double.Parse(djw["RATE"].ToString());
                }
                catch
                {
                }
                try
                {
                    dPreCost = double.Parse(djw["pre_cost"].ToString());
                }
                catch
                {
                }
            }
            // The reader is closed because djw is reused for the lot query below.
            djw.Close();
            int intCost;

            // Get Costing
            int iIndex = dvKitLookup.Find(sInvItemKit);
            // The costing code comes from CLASS_CODE of the item in dvKitLookup. A missing item or
            // a non-numeric code falls back to FrmMain.piCost.
            if (iIndex != -1)
            {
                try
                {
                    intCost = int.Parse(dvKitLookup[iIndex]["CLASS_CODE"].ToString().Trim());
                }
                catch
                {
                    intCost = FrmMain.piCost;
                }

                if (intCost == 3)
                {
                    try
                    {
                        // pre_cost was read from the price level before djw was closed above.
                        dQuaninPL = dPreCost;
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                intCost = FrmMain.piCost;
            }
            // Check Data 
            if (dme.Count > 0)
            {
                dlz.PurchaseDetailLog.Clear();
            }
            djf.Parameters["INVNUMBER"].Value = sInvItemKit;
            djw = djf.ExecuteReader();
            try
            {
                dlz.PurchaseDetailLog.Load(djw);
            }
            catch
            {
            }
            djw.Close();

            try
            {
                // Codes 0, 1 and 3 walk the lots in dme's order; any other code walks them from
                // last to first. The unit cost dJing is RATE for code 0, pre_cost for code 3 when
                // it is above 0, and otherwise the lot's SALESPRICE.
                if (intCost == 0 || intCost == 1 || intCost == 3)
                {
                    for (int i = 0; i < dme.Count; i++)
                    {
                        if (intCost == 0)
                        {
                            dJing = dUPCCost;
                        }
                        else if (intCost == 3 & dQuaninPL > 0)
                        {
                            dJing = dQuaninPL;
                        }
                        else
                        {
                            try
                            {
                                dJing = (double)dme[i]["SALESPRICE"];
                            }
                            catch
                            {
                                dJing = 0;
                            }
                        }
                        try
                        {
                            dCost = (double)dme[i]["SOLDQTY"];
                        }
                        catch
                        {
                            dCost = 0;
                        }
                        // A lot with nothing sold yet gets SOLDQTY set outright; otherwise the new
                        // quantity is added to the stored value.
                        if (dCost == 0)
                        {
                            djr.CommandText = "UPDATE PURCHASEDETAILLOG SET SOLDQTY = @SOLDQTY WHERE DETAIL_ID=@DETAIL_ID";
                        }
                        else
                        {
                            djr.CommandText = "UPDATE PURCHASEDETAILLOG SET SOLDQTY = @SOLDQty+SOLDQTY WHERE DETAIL_ID=@DETAIL_ID";
                        }
                        // Free quantity of the lot is its QUANTITY minus what is already sold.
                        dQuantity = (double)dme[i]["QUANTITY"] - dCost;

                        // This lot covers the whole remainder, so only dK is taken from it.
                        if (dK <= dQuantity)
                        {
                            // Both parameter entries receive the same quantity.
                            djr.Parameters["SOLDQTY"].Value = dK;
                            djr.Parameters["Soldqty"].Value = dK;
                            djr.Parameters["DETAIL_ID"].Value = dme[i]["DETAIL_ID"];
                            try
                            {
                                // While dkk is false no update runs, and idxCS keeps its previous
                                // value.
                                if (dkk)
                                {
                                    idxCS = djr.ExecuteNonQuery();
                                }
                            }
                            catch (Exception excep)
                            {
                                ShowErrorBox(excep.Message);
                            }
                            // If the update touched no row, the lot's current QUANTITY and SOLDQTY
                            // are read again and the free quantity, up to the remaining need, is
                            // written. If that updates no row either, the save stops with the
                            // no-stock message and the transaction is rolled back.
                            if (idxCS == 0)
                            {
                                while (idxCS == 0 && dkk)
                                {
                                    djg.Parameters["DETAIL_ID"].Value = dme[i]["DETAIL_ID"];
                                    djw = djg.ExecuteReader();
                                    while (djw.Read())
                                    {
                                        try
                                        {
                                            dAmount = double.Parse(djw["QUANTITY"].ToString());
                                        }
                                        catch
                                        {
                                            dAmount = 0;
                                        }
                                        try
                                        {
                                            dCost = double.Parse(djw["SOLDQTY"].ToString());
                                        }
                                        catch
                                        {
                                            dCost = 0;
                                        }
                                    }
                                    djw.Close();
                                    dQuantity = dAmount - dCost;
                                    if (dQuantity > dK)
                                    {
                                        dQuantity = dK;
                                    }
                                    djr.Parameters["SOLDQTY"].Value = dQuantity;
                                    djr.Parameters["Soldqty"].Value = dQuantity;
                                    djr.Parameters["DETAIL_ID"].Value = dme[i]["DETAIL_ID"];
                                    try
                                    {
                                        if (dkk)
                                        {
                                            idxCS = djr.ExecuteNonQuery();
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        ShowErrorBox(ex.Message);
                                    }
                                    if (idxCS == 0 && dkk)
                                    {
                                        ShowErrorBox(FrmMain.GetWord("MsgNoPLUnit") + " " + sInvItemKit);
                                    }
                                }
                                // In the retry path the cost uses the re-read free quantity,
                                // clipped to dK.
                                dTotalCost = dTotalCost + Math.Round(dQuantity * dJing, FrmMain.piDecimalC);
                            }
                            else
                            {
                                // Normal path: the whole remainder is charged at the current unit
                                // cost.
                                dTotalCost = dTotalCost + Math.Round(dK * dJing, FrmMain.piDecimalC);
                            }
                            // dK is reduced by the lot's free quantity rather than by what was
                            // taken, so it can drop below zero. Any value of zero or less ends the
                            // walk; with dK 6 and a lot with 8 free, dK becomes -2 and the loop
                            // breaks.
                            dK = dK - dQuantity;
                            if (dK <= 0)
                            {
                                break;
                            }
                        }
                        else
                        {
                            // The lot is smaller than the remainder, so all of its free quantity
                            // is taken and the walk continues to the next lot.
                            djr.Parameters["SOLDQTY"].Value = dQuantity;
                            djr.Parameters["Soldqty"].Value = dQuantity;
                            djr.Parameters["DETAIL_ID"].Value = dme[i]["DETAIL_ID"];
                            try
                            {
                                if (dkk)
                                {
                                    idxCS = djr.ExecuteNonQuery();
                                }
                            }
                            catch (Exception excep)
                            {
                                ShowErrorBox(excep.Message);
                            }
                            if (idxCS == 0)
                            {
                                while (idxCS == 0 && dkk)
                                {
                                    djg.Parameters["DETAIL_ID"].Value = dme[i]["DETAIL_ID"];
                                    djw = djg.ExecuteReader();
                                    while (djw.Read())
                                    {
                                        try
                                        {
                                            dAmount = double.Parse(djw["QUANTITY"].ToString());
                                        }
                                        catch
                                        {
                                            dAmount = 0;
                                        }
                                        try
                                        {
                                            dCost = double.Parse(djw["SOLDQTY"].ToString());
                                        }
                                        catch
                                        {
                                            dCost = 0;
                                        }
                                    }
                                    djw.Close();
                                    dQuantity = dAmount - dCost;
                                    if (dQuantity > dK)
                                    {
                                        dQuantity = dK;
                                    }
                                    djr.Parameters["SOLDQTY"].Value = dQuantity;
                                    djr.Parameters["Soldqty"].Value = dQuantity;
                                    djr.Parameters["DETAIL_ID"].Value = dme[i]["DETAIL_ID"];
                                    try
                                    {
                                        if (dkk)
                                        {
                                            idxCS = djr.ExecuteNonQuery();
                                        }
                                    }
                                    catch (Exception excep)
                                    {
                                        ShowErrorBox(excep.Message);
                                    }
                                    if (idxCS == 0 && dkk)
                                    {
                                        ShowErrorBox(FrmMain.GetWord("MsgNoPLUnit") + " " + sInvItemKit);
                                    }
                                }
                            }
                            // Under code 1 the cost of this slice is priced at this lot's own
                            // SALESPRICE.
                            if (intCost == 1)
                            {
                                try
                                {
                                    dJing = (double)dme[i]["SALESPRICE"];
                                }
                                catch
                                {
                                    dJing = 0;
                                }
                            }
                            // Example: 4 free units at a unit cost of 2.5 add 10 to dTotalCost,
                            // rounded to FrmMain.piDecimalC places, and dK falls by 4.
                            dTotalCost = dTotalCost + Math.Round(dQuantity * dJing, FrmMain.piDecimalC);
                            dK = dK - dQuantity;
                            if (dK <= 0)
                            {
                                break;
                            }
                        }
                    }

                    // Stock ran out with quantity still needed: later writes are disabled, the
                    // shared transaction is rolled back (with any error ignored), and the ITEM row
                    // is left unchanged.
                    if (dK > 0)
                    {
                        dkk = false;
                        try
                        {
                            FrmMain.pTransaction.Rollback();
                        }
                        catch
                        {
                        }
                        MessageBox.Show(FrmMain.GetWord("MsgNoPLUnit") + " " + sInvItemKit, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        // Codes 0 and 3 use a command text that embeds FrmMain.pszRoundMoney, with
                        // SALESPRICE 0 and POINTUNIT set to the kit quantity. Code 1 sets
                        // SALESPRICE to the last unit cost. Its POINTUNIT is the item's SALESPRICE
                        // when ITEM_COST equals the kit quantity, and the accumulated dTotalCost
                        // otherwise.
                        if (intCost == 0 || intCost == 3)
                        {
                            djk.CommandText = "UPDATE ITEM SET ITEM_COST = " + FrmMain.pszRoundMoney + " , TOTAL_LIFO = 0, TOTAL_LIFO_SALES = @O_Lifo WHERE INVNUMBER=@INVNUMBER";
                            djk.Parameters["SALESPRICE"].Value = 0;
                            djk.Parameters["POINTUNIT"].Value = dQuantityKit;
                        }
                        else
                        {
                            djk.CommandText = "UPDATE ITEM SET ITEM_COST=@ItemCost,TOTAL_LIFO = @O_Lifo,TOTAL_LIFO = 0 WHERE INVNUMBER=@INVNUMBER";
                            djk.Parameters["SALESPRICE"].Value = dJing;
                            if (dPLCost == dQuantityKit)
                            {
                                djk.Parameters["POINTUNIT"].Value = dSalePrice;
                            }
                            else
                            {
                                djk.Parameters["POINTUNIT"].Value = dTotalCost;
                            }
                        }
                        djk.Parameters["TAXITEM_ID"].Value = FrmMain.psEmployee_id;
                        djk.Parameters["PURCHASE_PRICE"].Value = dJing;
                        djk.Parameters["TOTALCOST"].Value = 0;
                        djk.Parameters["ITEM_COST"].Value = dQuantityKit;
                        djk.Parameters["SALE_PRICE"].Value = dQuantityKit;
                        djk.Parameters["LASTCOST"].Value = FrmMain.pdTimeStamp;
                        djk.Parameters["INVNUMBER"].Value = sInvItemKit;
                        try
                        {
                            if (dkk)
                            {
                                idxCS = djk.ExecuteNonQuery();
                            }
                        }
                        catch (Exception excep)
                        {
                            ShowErrorBox(excep.Message);
                        }

                        // An ITEM update that touched no row disables further writes and rolls
                        // back the transaction.
                        if (dkk)
                        {
                            if (idxCS == 0)
                            {
                                dkk = false;
                                FrmMain.pTransaction.Rollback();
                                MessageBox.Show(FrmMain.GetWord("MsgNoPLUnit") + " " + sInvItemKit, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                            }
                        }
                    }
                }
                else
                {
                    // Same consumption as above but from the last lot to the first, always priced
                    // at each lot's SALESPRICE.
                    int iso = dme.Count - 1;
                    for (int i = iso; i >= 0; i--)
                    {
                        try
                        {
                            dJing = (double)dme[i]["SALESPRICE"];
                        }
                        catch
                        {
                            dJing = 0;
                        }
                        try
                        {
                            dCost = (double)dme[i]["SOLDQTY"];
                        }
                        catch
                        {
                            dCost = 0;
                        }
                        if (dCost == 0)
                        {
                            djr.CommandText = "UPDATE PURCHASEDETAILLOG SET SOLDQTY = @SOLDQTY WHERE DETAIL_ID=@DETAIL_ID";
                        }
                        else
                        {
                            djr.CommandText = "UPDATE PURCHASEDETAILLOG SET SOLDQTY = @SOLDQty+SOLDQTY WHERE DETAIL_ID=@DETAIL_ID";
                        }
                        dQuantity = (double)dme[i]["QUANTITY"] - dCost;

                        // As in the forward walk, the lot covering the remainder is charged for
                        // dK, or in the retry path for the re-read free quantity clipped to dK.
                        if (dK <= dQuantity)
                        {
                            djr.Parameters["SOLDQTY"].Value = dK;
                            djr.Parameters["Soldqty"].Value = dK;
                            djr.Parameters["DETAIL_ID"].Value = dme[i]["DETAIL_ID"];
                            try
                            {
                                if (dkk)
                                {
                                    idxCS = djr.ExecuteNonQuery();
                                }
                            }
                            catch (Exception msg)
                            {
                                ShowErrorBox(msg.Message);
                            }
                            if (idxCS == 0)
                            {
                                while (idxCS == 0 && dkk)
                                {
                                    djg.Parameters["DETAIL_ID"].Value = dme[i]["DETAIL_ID"];
                                    djw = djg.ExecuteReader();
                                    while (djw.Read())
                                    {
                                        try
                                        {
                                            dAmount = double.Parse(djw["QUANTITY"].ToString());
                                        }
                                        catch
                                        {
                                            dAmount = 0;
                                        }
                                        try
                                        {
                                            dCost = double.Parse(djw["SOLDQTY"].ToString());
                                        }
                                        catch
                                        {
                                            dCost = 0;
                                        }
                                    }
                                    djw.Close();
                                    dQuantity = dAmount - dCost;
                                    if (dQuantity > dK)
                                    {
                                        dQuantity = dK;
                                    }
                                    djr.Parameters["SOLDQTY"].Value = dQuantity;
                                    djr.Parameters["Soldqty"].Value = dQuantity;
                                    djr.Parameters["DETAIL_ID"].Value = dme[i]["DETAIL_ID"];
                                    try
                                    {
                                        if (dkk)
                                        {
                                            idxCS = djr.ExecuteNonQuery();
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        ShowErrorBox(ex.Message);
                                    }
                                    if (idxCS == 0 && dkk)
                                    {
                                        ShowErrorBox(FrmMain.GetWord("MsgNoPLUnit") + " " + sInvItemKit);
                                    }
                                }
                                dTotalCost = dTotalCost + Math.Round(dQuantity * dJing, FrmMain.piDecimalC);
                            }
                            else
                            {
                                dTotalCost = dTotalCost + Math.Round(dK * dJing, FrmMain.piDecimalC);
                            }
                            dK = dK - dQuantity;
                            if (dK <= 0)
                            {
                                break;
                            }
                        }
                        else
                        {
                            // The lot is smaller than the remainder, so all of its free quantity
                            // is taken.
                            djr.Parameters["SOLDQTY"].Value = dQuantity;
                            djr.Parameters["Soldqty"].Value = dQuantity;
                            djr.Parameters["DETAIL_ID"].Value = dme[i]["DETAIL_ID"];
                            try
                            {
                                if (dkk)
                                {
                                    idxCS = djr.ExecuteNonQuery();
                                }
                            }
                            catch (Exception excep)
                            {
                                ShowErrorBox(excep.Message);
                            }
                            if (idxCS == 0)
                            {
                                while (idxCS == 0 && dkk)
                                {
                                    djg.Parameters["DETAIL_ID"].Value = dme[i]["DETAIL_ID"];
                                    djw = djg.ExecuteReader();
                                    while (djw.Read())
                                    {
                                        try
                                        {
                                            dAmount = double.Parse(djw["QUANTITY"].ToString());
                                        }
                                        catch
                                        {
                                            dAmount = 0;
                                        }
                                        try
                                        {
                                            dCost = double.Parse(djw["SOLDQTY"].ToString());
                                        }
                                        catch
                                        {
                                            dCost = 0;
                                        }
                                    }
                                    djw.Close();
                                    dQuantity = dAmount - dCost;
                                    if (dQuantity > dK)
                                    {
                                        dQuantity = dK;
                                    }
                                    djr.Parameters["SOLDQTY"].Value = dQuantity;
                                    djr.Parameters["Soldqty"].Value = dQuantity;
                                    djr.Parameters["DETAIL_ID"].Value = dme[i]["DETAIL_ID"];
                                    try
                                    {
                                        if (dkk)
                                        {
                                            idxCS = djr.ExecuteNonQuery();
                                        }
                                    }
                                    catch (Exception es)
                                    {
                                        ShowErrorBox(es.Message);
                                    }
                                    if (idxCS == 0 && dkk)
                                    {
                                        ShowErrorBox(FrmMain.GetWord("MsgNoPLUnit") + " " + sInvItemKit);
                                    }
                                }
                            }
                            try
                            {
                                dJing = (double)dme[i]["SALESPRICE"];
                            }
                            catch
                            {
                                dJing = 0;
                            }
                            dTotalCost = dTotalCost + Math.Round(dQuantity * dJing, FrmMain.piDecimalC);
                            dK = dK - dQuantity;
                            if (dK <= 0)
                            {
                                break;
                            }
                        }
                    }
                    // Stock shortage: writes are disabled, the transaction is rolled back and the
                    // message shown, and no ITEM update follows.
                    if (dK > 0)
                    {
                        dkk = false;
                        FrmMain.pTransaction.Rollback();

                        MessageBox.Show(FrmMain.GetWord("MsgNoPLUnit") + " " + sInvItemKit, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        // Same ITEM update as the code-1 path, except that PURCHASE_PRICE is 0 and
                        // TOTALCOST carries the last unit cost.
                        djk.CommandText = "UPDATE ITEM SET ITEM_COST=@ItemCost,TOTAL_LIFO = @O_Lifo,TOTAL_LIFO = 0 WHERE INVNUMBER=@INVNUMBER";
                        djk.Parameters["SALESPRICE"].Value = dJing;
                        if (dPLCost == dQuantityKit)
                        {
                            djk.Parameters["POINTUNIT"].Value = dSalePrice;
                        }
                        else
                        {
                            djk.Parameters["POINTUNIT"].Value = dTotalCost;
                        }

                        djk.Parameters["TAXITEM_ID"].Value = FrmMain.psEmployee_id;
                        djk.Parameters["PURCHASE_PRICE"].Value = 0;
                        djk.Parameters["TOTALCOST"].Value = dJing;
                        djk.Parameters["ITEM_COST"].Value = dQuantityKit;
                        djk.Parameters["SALE_PRICE"].Value = dQuantityKit;
                        djk.Parameters["LASTCOST"].Value = FrmMain.pdTimeStamp;
                        djk.Parameters["INVNUMBER"].Value = sInvItemKit;
                        try
                        {
                            if (dkk)
                            {
                                idxCS = djk.ExecuteNonQuery();
                            }
                        }
                        catch (Exception excep)
                        {
                            ShowErrorBox(excep.Message);
                        }

                        if (dkk)
                        {
                            if (idxCS == 0)
                            {
                                dkk = false;
                                FrmMain.pTransaction.Rollback();
                                MessageBox.Show(FrmMain.GetWord("MsgNoPLUnit") + " " + sInvItemKit, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                            }
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                // Any exception in the walks or updates is only shown; dkt below still grows by
                // the cost gathered up to that point.
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            // dkt accumulates over every call until something resets it, and Calculate_Grid reads
            // the total.
            dkt = dkt + dTotalCost;
        }

        /// <summary>
        /// Looks for a price-level row for sInvItem under sInvItemKit through djd. If one exists,
        /// it is updated through djq by its DETAIL_ID, with ITEM_COST set to dKit; if none exists,
        /// a new row is inserted through djn with ITEM_COST set to minus dKit. Both writes run only
        /// while dkk is true, and their errors are shown rather than thrown.
        /// </summary>
        void InsertPrintPrice(double dKit, string sInvItemKit, string sInvItem)
        {
            double iBal = 0;
            int idxCS = 0;
            bool Start = true;

            djd.Parameters["INVNUMBER"].Value = sInvItem;
            djd.Parameters["PRICELEVEL_ID"].Value = sInvItemKit;
            djw = djd.ExecuteReader();
            // check Have a price level.
            if (djw.Read())
            {
                try
                {
                    // SALE_PRICE for the update comes from the existing row's ITEM_COST, or 0 if
                    // that does not parse.
                    iBal = double.Parse(djw["ITEM_COST"].ToString());
                }
                catch
                {
                    iBal = 0;
                }
                try
                {
                    // A DETAIL_ID that does not parse leaves 0 as the key of the update.
                    idxCS = int.Parse(djw["DETAIL_ID"].ToString());
                }
                catch
                {
                }
                Start = false;
            }
            djw.Close();
            if (!(Start))
            {
                if (iBal == 0)
                {
                    djq.Parameters["SALE_PRICE"].Value = 0;
                    djq.Parameters["ITEM_COST"].Value = dKit;
                }
                else
                {
                    djq.Parameters["SALE_PRICE"].Value = iBal;
                    djq.Parameters["ITEM_COST"].Value = dKit;
                }
                djq.Parameters["INVNUMBER"].Value = sInvItem;
                djq.Parameters["PRICELEVEL_ID"].Value = sInvItemKit;
                djq.Parameters["DETAIL_ID"].Value = idxCS;
                try
                {
                    if (dkk)
                    {
                        djq.ExecuteNonQuery();
                    }
                }
                catch (Exception excep)
                {
                    ShowErrorBox(excep.Message);
                }
                // Returning here ensures the update and the insert never both run for one call.
                return;
            }
            // djn is attached to the shared transaction only on the first insert. bInsertInTransaction remembers
            // that this was done.
            if (!(bInsertInTransaction))
            {
                djn.Transaction = FrmMain.pTransaction;
            }
            bInsertInTransaction = true;
            // The inserted cost is negated, so a dKit of 5 is stored as -5.
            djn.Parameters["ITEM_COST"].Value = dKit * -1;
            djn.Parameters["INVNUMBER"].Value = sInvItem;
            djn.Parameters["PRICELEVEL_ID"].Value = sInvItemKit;
            try
            {
                if (dkk)
                {
                    djn.ExecuteNonQuery();
                }
            }
            catch (Exception excep)
            {
                ShowErrorBox(excep.Message);
            }
        }
    }
}
