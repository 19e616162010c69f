/*
 * Posts the sales detail rows held in the ardx data view to the database through ODBC commands,
 * and handles removal of detail rows and whole records on the form. UpdateFunc handles deleted,
 * then added, then modified rows, with one command for each row state. ClientExcludeTax and
 * ClientExcludeUOM convert each row's quantity to base units and pass it to quantity helpers.
 * DeleteSalesMst and InsertSalesTrans run one command per visible row. These posting methods
 * enlist their commands in FrmMain.pTransaction and execute only while arel is true. The
 * OperationDemo methods reset the shared flags (aref, aree, arep, arek and others) and rebind the
 * grid after cancels or deletions.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;

namespace LorveNia
{
    public partial class FrmSalesDemo : MDIForm
    {
        /// <summary>
        /// Writes pending grid changes by switching the row-state filter of ardx three times and
        /// running arbs, arbr or arbt once per visible row. The order is deleted, added, then
        /// modified. The view is left showing all current rows at the end.
        /// </summary>
        private void UpdateFunc()
        {
            // Only deleted rows are visible now. A deleted row's view exposes its original values,
            // which is why @auto_index can still be read from it.
            ardx.RowStateFilter = DataViewRowState.Deleted;
            // The transaction is attached only when there is at least one row, so an empty set
            // leaves the command as it was.
            if (ardx.Count > 0)
                arbs.Transaction = FrmMain.pTransaction;
            for (int j = 0; j < ardx.Count; ++j)
            {
                // @auto_index is the only value sent for a deleted row.
                arbs.Parameters["@auto_index"].Value = ardx[j]["@auto_index"];
                try
                {
                    // A failure is shown to the user and the loop moves on to the next row. One
                    // bad row does not stop the rest, and nothing is rolled back here.
                    if (arel) arbs.ExecuteNonQuery();
                }
                catch (Exception ex) { ShowError(ex.Message); }
            }

            // Same view, now showing only newly added rows. Their current values are sent through
            // arbr.
            ardx.RowStateFilter = DataViewRowState.Added;
            if (ardx.Count > 0) 
                arbr.Transaction = FrmMain.pTransaction; 
            for (int k = 0; k < ardx.Count; ++k)
            {
                // Every parameter is reassigned on each pass, so no value carries over from the
                // previous row.
                arbr.Parameters["@user_id"].Value = FrmMain.psEmployee_id;
                arbr.Parameters["@sctd_itemcode"].Value = 
                    ardx[k]["@sctd_itemcode"]; 
                arbr.Parameters["@sctd_unitprice"].Value = 
                    ardx[k]["@sctd_unitprice"]; 
                arbr.Parameters["@sctd_uom"].Value = 
                    ardx[k]["@sctd_uom"]; 
                arbr.Parameters["@sctd_referenceNo"].Value = 
                    ardx[k]["@sctd_referenceNo"]; 
                arbr.Parameters["@location_id"].Value =
                    ardx[k]["@location_id"];
                arbr.Parameters["@sctd_dlqty"].Value = 
                    ardx[k]["@sctd_dlqty"]; 

                // The transaction date, invoice number and batch flag come from form-level
                // controls rather than from the row, so they are identical for every row in this
                // loop. Value.Date drops the time of day.
                arbr.Parameters["@sctd_transdate"].Value =
                    arhe.Value.Date;
                arbr.Parameters["@smt_invoiceno"].Value = 
                    ardy["@smt_invoiceno"]; 
                arbr.Parameters["@sctd_batch"].Value = 
                    arhk.Checked;
                arbr.Parameters["@sctd_qtyord"].Value = 
                    ardx[k]["@sctd_qtyord"]; 
                arbr.Parameters["@sctd_ivqty"].Value = 
                    ardx[k]["@sctd_ivqty"]; 
                // @sctd_qty is filled from the same ordered-quantity column as @sctd_qtyord.
                arbr.Parameters["@sctd_qty"].Value = 
                    ardx[k]["@sctd_qtyord"];
                arbr.Parameters["@sctd_uomcheck"].Value = 
                    ardx[k]["@sctd_uomcheck"]; 
                arbr.Parameters["@sctd_uomconvfactor"].Value = 
                    ardx[k]["@sctd_uomconvfactor"]; 
                arbr.Parameters["@inmt_itemcode"].Value = 
                    ardx[k]["@inmt_itemcode"]; 
                arbr.Parameters["@sctd_ordertype"].Value = 
                    ardx[k]["@sctd_ordertype"]; 
                arbr.Parameters["@sctd_excludeqty"].Value = 
                    ardx[k]["@sctd_excludeqty"];

                arbr.Parameters["@sctd_amt"].Value = 
                    ardx[k]["@sctd_amt"];

                arbr.Parameters["@smt_referenceno"].Value = 
                    ardx[k]["@smt_referenceno"];
                arbr.Parameters["@sctd_issuecode"].Value = 
                    ardx[k]["@sctd_issuecode"];
                arbr.Parameters["@sctd_serial"].Value = 
                    ardx[k]["@sctd_serial"]; 
                // One shared timestamp from FrmMain is stamped on every row of this save.
                arbr.Parameters["@sctd_EnDteReCkTme"].Value = 
                    FrmMain.pdTimeStamp;
                try
                {
                    if (arel) arbr.ExecuteNonQuery();
                }
                catch (Exception ex) { ShowError(ex.Message); }
            }

            // ModifiedCurrent shows edited rows with their new values. Each one is sent through
            // arbt with the same parameter set as an insert, plus its @auto_index.
            ardx.RowStateFilter = DataViewRowState.ModifiedCurrent;
            if (ardx.Count > 0)
                arbt.Transaction = FrmMain.pTransaction; 
            for (int m = 0; m < ardx.Count; m++)
            {
                arbt.Parameters["@user_id"].Value = FrmMain.psEmployee_id;
                arbt.Parameters["@sctd_itemcode"].Value = 
                    ardx[m]["@sctd_itemcode"]; 
                arbt.Parameters["@sctd_unitprice"].Value = 
                    ardx[m]["@sctd_unitprice"]; 
                arbt.Parameters["@sctd_uom"].Value = 
                    ardx[m]["@sctd_uom"]; 
                arbt.Parameters["@sctd_referenceNo"].Value = 
                    ardx[m]["@sctd_referenceNo"]; 
                arbt.Parameters["@location_id"].Value = 
                    ardx[m]["@location_id"];
                arbt.Parameters["@sctd_dlqty"].Value = 
                    ardx[m]["@sctd_dlqty"];

                arbt.Parameters["@sctd_transdate"].Value = 
                    arhe.Value.Date;
                arbt.Parameters["@smt_invoiceno"].Value = 
                    ardy["@smt_invoiceno"]; 
                arbt.Parameters["@sctd_batch"].Value = 
                    arhk.Checked;
                arbt.Parameters["@sctd_qtyord"].Value = 
                    ardx[m]["@sctd_qtyord"];
                arbt.Parameters["@sctd_ivqty"].Value = 
                    ardx[m]["@sctd_ivqty"]; 
                arbt.Parameters["@sctd_qty"].Value = 
                    ardx[m]["@sctd_qtyord"];
                arbt.Parameters["@sctd_uomcheck"].Value = 
                    ardx[m]["@sctd_uomcheck"]; 
                arbt.Parameters["@sctd_uomconvfactor"].Value = 
                    ardx[m]["@sctd_uomconvfactor"]; 
                arbt.Parameters["@inmt_itemcode"].Value = 
                    ardx[m]["@inmt_itemcode"]; 
                arbt.Parameters["@sctd_ordertype"].Value = 
                    ardx[m]["@sctd_ordertype"]; 
                arbt.Parameters["@sctd_excludeqty"].Value = 
                    ardx[m]["@sctd_excludeqty"];

                arbt.Parameters["@sctd_amt"].Value = 
                    ardx[m]["@sctd_amt"];

                arbt.Parameters["@smt_referenceno"].Value = 
                    ardx[m]["@smt_referenceno"];
                arbt.Parameters["@sctd_issuecode"].Value = 
                    ardx[m]["@sctd_issuecode"];
                arbt.Parameters["@sctd_serial"].Value = 
                    ardx[m]["@sctd_serial"]; 
                arbt.Parameters["@sctd_EnDteReCkTme"].Value = 
                    FrmMain.pdTimeStamp;

                // @auto_index picks out which stored row the modified values belong to.
                arbt.Parameters["@auto_index"].Value = 
                    ardx[m]["@auto_index"];

                try
                {
                    if (arel) arbt.ExecuteNonQuery();
                }
                catch (Exception ex) { ShowError(ex.Message); }
            }
            // Restores the normal view. Without this the bound grid would stay filtered to
            // modified rows only.
            ardx.RowStateFilter = DataViewRowState.CurrentRows; 
        }

        private void ClientExcludeTax()
        {
            int iRowCnt;
            int miMasterItemIndex;
            double dQty = 0;
            double dSalesQty = 0;
            double dExclBaseQty = 0;
            string sTxCode = "";
            string sUOM = "";
            string sMatGrpCode = "";
            string sLoc = "";

            // arfi is cleared before the loop and later copied into each processed row's
            // @sctd_amt.
            arfi = 0;
            // Both filters are cleared so the loop visits every current row, whatever filter
            // UpdateFunc or the grid left behind.
            ardx.RowFilter = "";
            ardx.RowStateFilter = DataViewRowState.CurrentRows;

            // The count comes from the binding manager for ardx, which reflects the filters just
            // reset.
            iRowCnt = this.BindingContext[ardx].Count;
            if (iRowCnt > 0)
            {
                arci.Transaction = FrmMain.pTransaction;
                arcm.Transaction = FrmMain.pTransaction;
                arco.Transaction = FrmMain.pTransaction;
                arck.Transaction = FrmMain.pTransaction;
                arcl.Transaction = FrmMain.pTransaction;
                arcf.Transaction = FrmMain.pTransaction;
                arct.Transaction = FrmMain.pTransaction;
                arcu.Transaction = FrmMain.pTransaction;
                arcx.Transaction = FrmMain.pTransaction;
                arcw.Transaction = FrmMain.pTransaction;
                areq = false;
            }

            // Rows are read by index from the view. Nothing in this loop adds or removes rows, so
            // the indexes stay stable.
            for (int i = 0; i < iRowCnt; i++)
            {
                // An empty location falls back to the default location held in
                // FrmMain.pszLocation.
                sLoc = ardx[i]["@location_id"].ToString();
                if (String.IsNullOrEmpty(sLoc))
                    sLoc = FrmMain.pszLocation;

                try
                {
                    // Unboxing a null or non-double value throws. The catch turns that into 0, and
                    // the check further down then skips the row.
                    dQty = (double)ardx[i]["@sctd_qtyord"];
                }
                catch
                {
                    dQty = 0;
                }
                // dSalesQty keeps the ordered quantity before any base-unit conversion.
                dSalesQty = dQty;
                dExclBaseQty = 0;
                sTxCode = ardx[i]["@sctd_ordertype"].ToString().Trim();
                sUOM = ardx[i]["@sctd_uom"].ToString();
                // A missing UOM is only reported. The row is still processed, with an empty UOM
                // string.
                if (String.IsNullOrEmpty(sUOM))
                {
                    ShowError(FrmMain.GetWord("UOMErr") + "\n" + arjw.Caption
                        + " : " + dQty.ToString());
                }

                // The issue code is used as the group code only for these two order types. For
                // every other type it is blank.
                if (sTxCode == bv.axad(33088) || sTxCode == "AUTO")
                    sMatGrpCode = ardx[i]["@sctd_issuecode"].ToString();
                else
                    sMatGrpCode = "";

                // Rows with zero, negative or unreadable quantity, and MISC.ITEM rows, are skipped
                // entirely. Their @sctd_amt is left unchanged.
                if (dQty > 0 & sTxCode != "MISC.ITEM")
                {
                    double dConversion = 0;
                    // Base-unit conversion is skipped for the listed order types, including "-"
                    // and "AUTO".
                    if (sTxCode != bv.axad(64267) & sTxCode != "quotation"
                        & (sTxCode != "-" && sTxCode != "AUTO"))
                    {
                        // The factor is looked up only when the row's conversion flag is true. A
                        // factor of 0 or less leaves the quantity as entered. Example: 3 ordered
                        // at a factor of 12 becomes 36 base units.
                        if ((bool)ardx[i]["@sctd_uomconvfactor"])
                            dConversion = FrmMain.GetBaseUnit(sUOM,
                                ardx[i]["@inmt_itemcode"].ToString());
                        if (dConversion > 0)
                        {
                            dQty = dQty * dConversion;
                        }
                    }
                    // argz.Find returns -1 when no entry matches the UOM. Each branch below checks
                    // for that.
                    miMasterItemIndex = argz.Find(sUOM);
                    // For "-" and "AUTO" rows the invoiced quantity becomes the second quantity.
                    // The order in which the two quantities reach the helpers depends on whether
                    // the row's item code equals the found entry's item code.
                    if (ardx[i]["@sctd_ordertype"].ToString().Trim() == "-"
                        || ardx[i]["@sctd_ordertype"].ToString().Trim() == "AUTO")
                    {
                        try
                        {
                            dExclBaseQty = (double)ardx[i]["@sctd_ivqty"];
                        }
                        catch
                        {
                            dExclBaseQty = 0;
                        }

                        // With no matching entry, no helper runs for this row, yet its @sctd_amt
                        // is still overwritten below.
                        if (miMasterItemIndex != -1)
                        {
                            if (ardx[i]["@inmt_itemcode"].ToString().Trim() ==
                                argz[miMasterItemIndex]["@inmt_itemcode"].ToString().Trim())
                            { 
                                if (arel)
                                {
                                    ExecSalesBufferQty(dQty, dExclBaseQty,
                                        sUOM, sTxCode, sMatGrpCode);
                                }
                                if (arel)
                                {
                                    ExecuteSalesQty(dQty, dExclBaseQty,
                                        sLoc, sUOM);
                                }
                            }
                            else
                            {
                                // On a mismatch the two quantities are passed in swapped order.
                                if (arel)
                                {
                                    ExecSalesBufferQty(dExclBaseQty, dQty,
                                        sUOM, sTxCode, sMatGrpCode);
                                }
                                if (arel)
                                {
                                    ExecuteSalesQty(dExclBaseQty, dQty,
                                        sLoc, sUOM);
                                }
                            }
                        }
                    }
                    else if (miMasterItemIndex != -1
                        && argz[miMasterItemIndex]["uom_multiuomgrpqty"].ToString()
                        == 4.ToString())
                    {
                        if (arel)
                        {
                            // With a group code the item-code variant is used. Otherwise the row's
                            // item description is passed instead.
                            if (!String.IsNullOrEmpty(sMatGrpCode))
                            {
                                ExecSalesBufferGrpQtyWithItemCode(
                                    dQty, sUOM, sMatGrpCode);
                            }
                            else
                            {
                                ExecSalesBufferGrpQty(dQty, sUOM,
                                    ardx[i]["@sctd_itemdescription"].ToString());
                            }
                        }
                        if (arel)
                        {
                            // Only the first quantity is passed to the stock helper here, with 0
                            // as the second.
                            ExecuteSalesQty(
                                dQty, 0,
                                sLoc, sUOM);
                        }
                    }
                    else
                    {
                        // Default path. dExclBaseQty is still 0 here because it is reset for every
                        // row.
                        if (arel)
                        {
                            ExecSalesBufferQty(dQty, dExclBaseQty, sUOM,
                            sTxCode, sMatGrpCode);
                        }
                        if (arel)
                        {
                            ExecuteSalesQty(dQty, 0,
                                sLoc, sUOM);
                        }     
                    } 
                    Math.Round(arfi / dSalesQty, FrmMain.piDecimalC);
                    // EndEdit commits the assignment to the row view, so the change shows up as a
                    // modification of the underlying row.
                    ardx[i]["@sctd_amt"] = arfi;
                    ardx[i].EndEdit();
                }
            }
            // RowFilter is cleared again so later callers see every row.
            ardx.RowFilter = "";
        }

        /// <summary>
        /// Like ClientExcludeTax, but only for rows that have both an ordered quantity and an
        /// exclude amount. It passes the amount along with the quantities to the UOM helpers. The
        /// order type does not control conversion here.
        /// </summary>
        private void ClientExcludeUOM()
        {
            // The count is taken with whatever filters are currently on ardx, because none are
            // reset in this method.
            int iRowCnt = this.BindingContext[ardx].Count;
            int miMasterItemIndex;
            double dQty = 0;
            double dExclQty = 0;
            double dMasterAmt = 0;
            string sUOM = "";
            string sLoc = "";

            // The transaction is attached only when there are rows, and areq is cleared in that
            // case.
            if (iRowCnt > 0)
            {
                arci.Transaction = FrmMain.pTransaction;
                arck.Transaction = FrmMain.pTransaction;
                arcm.Transaction = FrmMain.pTransaction;
                arco.Transaction = FrmMain.pTransaction;
                areq = false;
            }

            for (int i = 0; i < iRowCnt; i++)
            {
                sLoc = ardx[i]["@location_id"].ToString();
                if (String.IsNullOrEmpty(sLoc))
                    sLoc = FrmMain.pszLocation;

                try
                {
                    dQty = (double)ardx[i]["@sctd_qtyord"];
                }
                catch
                {
                    dQty = 0;
                }
                try
                {
                    // @sctd_excludeqty is read as the amount. A null or non-double value counts as
                    // 0, and such a row is skipped.
                    dMasterAmt = (double)ardx[i]["@sctd_excludeqty"];
                }
                catch
                {
                    dMasterAmt = 0;
                }
                // Both values must be positive. Otherwise nothing is posted for the row.
                if (dMasterAmt > 0 & dQty > 0)
                {
                    double dConversion = 0; 
                    sUOM = ardx[i]["@sctd_uom"].ToString();
                    if ((bool)ardx[i]["@sctd_uomconvfactor"])
                        dConversion = FrmMain.GetBaseUnit(sUOM,
                            ardx[i]["@inmt_itemcode"].ToString().Trim());
                    // Quantity is scaled up and amount scaled down by the same factor. Example:
                    // qty 2 at a factor of 6 becomes 12, and amount 30 becomes 5. A factor of 0 or
                    // less leaves both unchanged.
                    if (dConversion > 0)
                    {
                        dQty = dQty * dConversion;
                        dMasterAmt = dMasterAmt / dConversion;
                    }

                    if (ardx[i]["@sctd_ordertype"].ToString().Trim() == "-"
                        || ardx[i]["@sctd_ordertype"].ToString().Trim() == "AUTO")
                    {
                        try
                        {
                            // dExclQty is not reset per row, but it is always reassigned here
                            // before use. The else branch passes 0 explicitly.
                            dExclQty = (double)ardx[i]["@sctd_ivqty"];
                        }
                        catch
                        {
                            dExclQty = 0;
                        }
                        miMasterItemIndex = argz.Find(sUOM);
                        // With no entry for this UOM, the row is skipped and nothing is posted for
                        // it.
                        if (miMasterItemIndex == -1)
                            continue;
                        if (ardx[i]["@inmt_itemcode"].ToString().Trim() ==
                            argz[miMasterItemIndex]["@inmt_itemcode"].ToString().Trim())
                        {
                            if (arel)
                            {
                                ExecSalesBufferUOM(dQty, dExclQty,
                                    dMasterAmt, sUOM);
                            }
                            if (arel)
                            {
                                ExecuteSalesUOM(dQty, dExclQty,
                                    sLoc, sUOM);
                            }
                        }
                        else
                        {
                            if (arel)
                            {
                                // When the item codes differ, the two quantities are passed in
                                // swapped order, as in ClientExcludeTax.
                                ExecSalesBufferUOM(dExclQty, dQty,
                                    dMasterAmt, sUOM);
                            }
                            if (arel)
                            {
                                ExecuteSalesUOM(dExclQty, dQty,
                                    sLoc, sUOM);
                            }
                        }
                    }
                    else
                    {
                        if (arel)
                        {
                            ExecSalesBufferUOM(dQty, 0, dMasterAmt,
                            sUOM);
                        }
                        if (arel)
                        {
                            ExecuteSalesUOM(dQty, 0,
                                sLoc, sUOM);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs ardo once for every row currently visible in ardx, using whatever filter is in
        /// place. It fills row values and a set of fixed constants. The only computed value is the
        /// quantity parameter chosen by order type.
        /// </summary>
        private void DeleteSalesMst()
        {
            OdbcCommand cmd = ardo;
            OdbcTransaction trans = FrmMain.pTransaction;
            cmd.Transaction = trans; 

            for (int i = 0; i < ardx.Count; ++i)
            {
                ardo.Parameters["@user_id"].Value = FrmMain.psEmployee_id;
                ardo.Parameters["@sctd_itemcode"].Value = ardx[i]["@sctd_itemcode"];
                // @smt_qty is taken from the row's @sctd_excludeqty column. The invoice and
                // release quantities are fixed at 0.
                ardo.Parameters["@smt_qty"].Value = ardx[i]["@sctd_excludeqty"]; 
                ardo.Parameters["@sctd_unitprice"].Value = ardx[i]["@sctd_unitprice"];
                ardo.Parameters["@smt_invoiceqty"].Value = 0;
                ardo.Parameters["@smt_releaseqty"].Value = 0;
                ardo.Parameters["@smt_referenceno"].Value = "";
                ardo.Parameters["@sctd_uom"].Value = ardx[i]["@sctd_uom"];
                ardo.Parameters["@sctd_referenceNo"].Value = ardx[i]["@sctd_referenceNo"];
                ardo.Parameters["@location_id"].Value = ardx[i]["@location_id"];
                ardo.Parameters["@smt_transdate"].Value = arhe.Value.Date;
                // This parameter name comes from bv.axad and receives the text of argu.
                ardo.Parameters[bv.axad(40268)].Value = argu.Text;
                ardo.Parameters["@sctd_batch"].Value = true; 
                ardo.Parameters["@sctd_qtyord"].Value = ardx[i]["@sctd_qtyord"];
                ardo.Parameters["@sctd_ivqty"].Value = ardx[i]["@sctd_ivqty"];

                // The order type is compared without trimming here, so a padded "-" or "AUTO"
                // falls into the else branch.
                if (ardx[i]["@sctd_ordertype"].ToString() == "-"
                    || ardx[i]["@sctd_ordertype"].ToString() == "AUTO")
                {
                    // For "-" and "AUTO" rows, the ordered quantity is used when there is no argz
                    // entry or the item codes match. The invoiced quantity is used when they
                    // differ.
                    int iIndex = argz.Find(ardx[i]["@sctd_uom"].ToString());
                    if (iIndex != -1)
                    {
                        if (ardx[i]["@inmt_itemcode"].ToString().Trim() ==
                            argz[iIndex]["@inmt_itemcode"].ToString().Trim())
                            ardo.Parameters[bv.axad(57592)].Value = ardx[i]["@sctd_qtyord"];
                        else
                            ardo.Parameters[bv.axad(57592)].Value = ardx[i]["@sctd_ivqty"];
                    }
                    else
                    {
                        ardo.Parameters[bv.axad(57592)].Value = ardx[i]["@sctd_qtyord"];
                    }
                }
                else
                {
                    bool bConv;
                    try
                    {
                        // A null or non-bool flag counts as false, so the ordered quantity is sent
                        // unconverted.
                        bConv = (bool)ardx[i]["@sctd_uomconvfactor"];
                    }
                    catch
                    {
                        bConv = false;
                    }
                    if (bConv)
                    {
                        double dQty;
                        try
                        {
                            dQty = (double)ardx[i]["@sctd_qtyord"];
                        }
                        catch
                        {
                            dQty = 0;
                        }
                        // Converted quantity is the ordered quantity times the base-unit factor.
                        // Example: 4 at a factor of 10 sends 40. An unreadable quantity sends 0.
                        ardo.Parameters[bv.axad(57592)].Value = dQty * FrmMain.GetBaseUnit(
                            ardx[i]["@sctd_uom"].ToString(),
                            ardx[i]["@inmt_itemcode"].ToString().Trim());
                    }
                    else
                    {
                        ardo.Parameters[bv.axad(57592)].Value = ardx[i]["@sctd_qtyord"];
                    }
                }

                ardo.Parameters[bv.axad(93552)].Value = bv.axad(4579);
                ardo.Parameters[bv.axad(17250)].Value = 0;
                ardo.Parameters[bv.axad(17172)].Value = 0;
                ardo.Parameters[bv.axad(49854)].Value = "";
                ardo.Parameters["@inmt_itemcode"].Value = ardx[i]["@inmt_itemcode"];
                ardo.Parameters["@sctd_uomconvfactor"].Value = ardx[i]["@sctd_uomconvfactor"];
                ardo.Parameters[bv.axad(18361)].Value = ardx[i]["@sctd_excludeqty"];
                ardo.Parameters[bv.axad(18393)].Value = "";
                ardo.Parameters["@sctd_ordertype"].Value = ardx[i]["@sctd_ordertype"];
                ardo.Parameters[bv.axad(50447)].Value = 0;
                ardo.Parameters[bv.axad(99872)].Value = "";
                ardo.Parameters[bv.axad(53507)].Value = bv.axad(510300);
                ardo.Parameters["@sctd_issuecode"].Value = ardx[i]["@sctd_issuecode"];
                ardo.Parameters["@sctd_serial"].Value = ardx[i]["@sctd_serial"];
                ardo.Parameters["@sctd_EnDteReCkTme"].Value = FrmMain.pdTimeStamp; 

                // Errors are shown per row and the loop continues with the next one.
                try
                {
                    if (arel)
                        ardo.ExecuteNonQuery();
                }
                catch (Exception ex) { ShowError(ex.Message); }
            }
        }

        /// <summary>
        /// Runs ardp once for every visible row in ardx. It combines header values (argu text, arhe
        /// date) with row columns and fixed flags.
        /// </summary>
        private void InsertSalesTrans()
        {
            OdbcCommand cmd = ardp;
            OdbcTransaction trans = FrmMain.pTransaction;
            cmd.Transaction = trans;

            for (int i = 0; i < ardx.Count; ++i)
            {
                ardp.Parameters["@user_id"].Value = FrmMain.psEmployee_id;
                // The description parameter gets the header text from argu, not the row's own
                // description column.
                ardp.Parameters["@sctd_itemdescription"].Value = argu.Text;
                ardp.Parameters[bv.axad(18471)].Value = arhe.Value.Date;
                ardp.Parameters["@sctd_uom"].Value = ardx[i]["@sctd_uom"];
                ardp.Parameters["@sctd_unitprice"].Value = ardx[i]["@sctd_unitprice"];
                ardp.Parameters["@sctd_qtyord"].Value = ardx[i]["@sctd_qtyord"];
                ardp.Parameters["@sctd_ivqty"].Value = ardx[i]["@sctd_ivqty"];
                ardp.Parameters["@sctd_itemcode"].Value = ardx[i]["@sctd_itemcode"];
                // @smt_qty receives the row's @sctd_amt, the column ClientExcludeTax writes.
                ardp.Parameters["@smt_qty"].Value = ardx[i]["@sctd_amt"];
                ardp.Parameters[bv.axad(98596)].Value = true;
                ardp.Parameters[bv.axad(53507)].Value = bv.axad(510300);
                ardp.Parameters["@sctd_ordertype"].Value = ardx[i]["@sctd_ordertype"];
                ardp.Parameters["@sctd_batch"].Value = true;
                ardp.Parameters["@location_id"].Value = ardx[i]["@location_id"];
                ardp.Parameters[bv.axad(53559)].Value = bv.axad(4579);
                ardp.Parameters["@inmt_itemcode"].Value = ardx[i]["@inmt_itemcode"];
                ardp.Parameters["@sctd_issuecode"].Value = ardx[i]["@sctd_issuecode"];
                ardp.Parameters["@sctd_serial"].Value = ardx[i]["@sctd_serial"];
                ardp.Parameters["@sctd_EnDteReCkTme"].Value = FrmMain.pdTimeStamp;

                try
                {
                    if (arel)
                        ardp.ExecuteNonQuery();
                }
                catch (Exception ex) { ShowError(ex.Message); }
            }
        }

        /// <summary>
        /// Cancels pending changes on the current arha record and rebuilds the detail grid. If aref
        /// was set, it restores the invoice number of the previous record, or of the first record
        /// when at position 0, into arjr.
        /// </summary>
        private void OperationDemoSubForm()
        {
            arep = false;
            aren = false;

            if (arha.Count > 0)
            {
                // CancelCurrentEdit discards the pending edit first. The position is read
                // afterwards, and -1 means there is no current record.
                this.BindingContext[arha].CancelCurrentEdit();
                int iTableIndex = this.BindingContext[arha].Position;
                if (iTableIndex != -1)
                {
                    string sInvNo = "";
                    // Position 3 takes record 2's invoice number. Position 0 takes its own,
                    // because there is no earlier record.
                    if (iTableIndex - 1 != -1)
                        sInvNo = arha[iTableIndex - 1][bv.axad(18157)].ToString();
                    else if (iTableIndex == 0)
                        sInvNo = arha[0][bv.axad(18157)].ToString();
                    try
                    {
                        // RejectChanges reverts a modified row and removes an added one. The
                        // invoice number was read before this point so it stays available. Any
                        // exception is ignored.
                        arha[this.BindingContext[arha].Position].Row.RejectChanges();
                    }
                    catch { }
                    if (aref)
                    {
                        aref = false;
                        arjr.EditValue = sInvNo;
                    }
                }
            }

            aref = false;
            aree = false;
            arep = false;
            // The grid is detached while the tables are cleared and rebuilt, and reattached once
            // reloading is done.
            arjs.DataSource = null;

            argu.Select();
            // Serial and CS rows from the previous record are cleared so they do not carry over.
            if (arhd.InventorySerial.Rows.Count > 0)
                arhd.InventorySerial.Clear();
            if (arhd.InventoryCS.Rows.Count > 0)
                arhd.InventoryCS.Clear();
            // With no records left, only an empty detail structure is created. Otherwise the
            // detail is loaded for the record in argu.
            if (arha.Count == 0)
            {
                try
                {
                    this.ardx.Table.Clear();
                }
                catch { }
                IntialSalesTableStructure(false);
            }
            else
            {
                IntialSalesMaster(argu.Text);
            }

            arjs.DataSource = ardx;
            aref = false;
            aree = false;
            arep = false;
            // The same flag pattern is set after a record deletion in OperationDemo.
            arek = true;
            aren = false;
            areo = false;
            arem = true;

            FuncRefreshToobarText(ardu);
        }

        /// <summary>
        /// A lighter cancel than OperationDemoSubForm. It discards the current arha edit and its
        /// row changes but does not reload the detail, restore an invoice number or touch any flags
        /// besides arep and aren.
        /// </summary>
        private void OperationDemoMainFrom()
        {
            arep = false;
            aren = false;
            argu.Select();
            arjs.DataSource = null;

            if (arha.Count > 0)
            {
                this.BindingContext[arha].CancelCurrentEdit();
                try
                {
                    // The position is checked because RejectChanges needs a current record.
                    // Exceptions are ignored.
                    if (this.BindingContext[arha].Position != -1)
                        arha[this.BindingContext[arha].Position].Row.RejectChanges();
                }
                catch { }
            }
            argu.Select();
            arjs.DataSource = ardx;

        }

        /// <summary>
        /// Has two modes. When argu is not focused and the grid has rows, it removes the current
        /// detail row and recalculates totals. Otherwise it deletes the current record from three
        /// tables and reloads the form.
        /// </summary>
        private void OperationDemo()
        {
            // The single & evaluates both operands, so ardx.Count is read even when argu has
            // focus.
            if (argu.Focused == false & ardx.Count > 0)
            {
                if (aref == false && aree == false)
                {
                    // SalesCommision runs only when neither aref nor aree is set.
                    SalesCommision();
                }
                arjt.Focus();
                arjt.SelectRow(arjt.FocusedRowHandle);
                // The binding position is used as the index into ardx, so it must match the grid's
                // focused row selected just above.
                int iMasterItemIndex = this.BindingContext[this.ardx].Position;
                string sFocusCode = "";
                string sTransof = "";
                sTransof = ardx[iMasterItemIndex]["@sctd_ordertype"].ToString();
                // Removing a MISC.ITEM row also removes every remaining row whose @sctd_dlqty or
                // @sctd_uom equals the removed row's UOM.
                if (sTransof == "MISC.ITEM")
                {
                    sFocusCode = ardx[iMasterItemIndex]["@sctd_uom"].ToString().Trim();
                    this.BindingContext[this.ardx].RemoveAt(iMasterItemIndex);
                    // The loop runs backwards so each RemoveAt shifts only indexes that have
                    // already been checked. Example: with 5 rows, removing index 3 leaves indexes
                    // 0 to 2 unchanged for the next passes.
                    for (int j = ardx.Count - 1; j >= 0; j--)
                    {
                        if (ardx[j]["@sctd_dlqty"].ToString().Trim() == sFocusCode |
                            ardx[j]["@sctd_uom"].ToString().Trim() == sFocusCode)
                        {
                            this.BindingContext[this.ardx].RemoveAt(j);
                        }
                    }
                }
                else if (sTransof != bv.axad(64267) && sTransof != "quotation")
                {
                    if (sTransof == "ITEM")
                    {
                        // For ITEM rows every row of arhg is deleted first, from the end
                        // backwards.
                        for (int i = arhg.Count - 1; i >= 0; i--)
                        {
                            arhg[i].Delete();
                        }
                    }
                    this.BindingContext[ardx].RemoveAt(iMasterItemIndex);
                }

                arep = true;
                arek = true;
                // Totals are recalculated only after the removal so the removed rows no longer
                // count.
                CalculateTotal();
                arjt.Focus();
                if (this.BindingContext[this.ardx].Count > 0)
                {
                    arjt.SelectRow(0);
                    arjt.CloseEditor();
                }
            }
            else
            {
                // Record deletion: the current arha record's invoice number is removed from three
                // tables in turn.
                int miTableIndex = this.BindingContext[arha].Position;
                if (miTableIndex != -1)
                {
                    // The connection is opened only if it is closed. It is closed again below
                    // whatever its earlier state was.
                    if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                        FrmMain.ConnectionStd.Open();
                    // ODBC binds ? placeholders by position, so the parameter name is not used.
                    // The single value serves all three statements.
                    arbq.Parameters.Clear();
                    arbq.Parameters.AddWithValue("@smt_invoiceno",
                        arha[miTableIndex].Row["@smt_invoiceno"]);
                    arbq.CommandText = "DELETE FROM ccm01081 WHERE smt_invoiceno=?;";
                    // Each DELETE failure is shown, and the next statement still runs.
                    try
                    {
                        arbq.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, FrmMain.psTitle,
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1);
                    }
                    arbq.CommandText = "DELETE FROM ccm01078 WHERE smt_invoiceno=?;";
                    try
                    {
                        arbq.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, FrmMain.psTitle, 
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, 
                            MessageBoxDefaultButton.Button1);
                    }
                    arbq.CommandText = "DELETE FROM ccm01080 WHERE smt_invoiceno=?;";
                    try
                    {
                        arbq.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, FrmMain.psTitle,
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, 
                            MessageBoxDefaultButton.Button1);
                    }
                    // The record leaves the binding list after the deletes run, even if any of
                    // them failed.
                    this.BindingContext[arha].RemoveAt(miTableIndex);
                    FrmMain.ConnectionStd.Close();

                    // Rebuilds the detail grid exactly as OperationDemoSubForm does, then resets
                    // the same flags.
                    arjs.DataSource = null;
                    argu.Select();
                    if (arha.Count == 0)
                    {
                        try
                        {
                            this.ardx.Table.Clear();
                        }
                        catch { }
                        IntialSalesTableStructure(false);
                    }
                    else
                    {
                        IntialSalesMaster(argu.Text);
                    }
                    arjs.DataSource = ardx;

                    aref = false;
                    aree = false;
                    arep = false;
                    arek = true;
                    aren = false;
                    areo = false;
                    arem = true;

                    FuncRefreshToobarText(ardu);
                }
            }
        }

        /// <summary>
        /// Removes the current row of arhg through its binding manager, selects the first remaining
        /// row, and sets arep and arek again afterwards.
        /// </summary>
        private void DeleteSerialRow()
        {
            arep = false;
            arku.Focus();
            arku.SelectRow(arku.FocusedRowHandle);
            // RemoveAt uses the binding position, which the focus and selection above tie to the
            // grid's focused row.
            this.BindingContext[this.arhg].RemoveAt(
                this.BindingContext[this.arhg].Position);
            arku.Focus();
            if (arhg.Count > 0)
            {
                arku.SelectRow(0);
            }
            // aree is set only when aref is false. If aref is true, aree is left as it is.
            if (aref == false)
            {
                if (aree == false)
                {
                    aree = true;
                }
            }
            arep = true;
            arek = true;
        }

        /// <summary>
        /// Same as DeleteSerialRow, but for arig and its grid arke.
        /// </summary>
        private void DeleteCSRow()
        {
            arep = false;
            arke.Focus();
            arke.SelectRow(arke.FocusedRowHandle);
            BindingContext[arig].RemoveAt(BindingContext[arig].Position);
            arke.Focus();
            if (arig.Count > 0)
            {
                arke.SelectRow(0);
            }
            if (aref == false)
            {
                 if (aree == false) { aree = true; } 
            }
            arep = true;
            arek = true;
        }
    }
}
