/*
 * Builds report rows for a purchase document and runs the serial-number panel for its detail
 * lines. SumStdInventoryR fills one report header from the current dvPurchase row and one report
 * detail per dvPurchaseDetail row. SumStdInventoryH fills a header for each dvPurchase row and
 * loads the report details from the database through agxk. The serial flow starts in
 * ShowSerialDetail, which loads rows into InventorySerial1 and filters dvInventorySerial to the
 * current line's stock code. Scanned serials are matched in GridViewS_Leave, and SaveSerial prunes
 * the rows, writes the count back to the line as its quantity and amount, and returns to the main
 * panel through ControlPanel. The flags agxz, agya and agyc and the fields agzg and agzn carry
 * state between these steps.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    public partial class FrmPurchaseRTCS : MDIForm
    {
        #region Process Method
        /// <summary>
        /// Fills one report header from the current dvPurchase row and one report detail for each
        /// dvPurchaseDetail row, in view order. The header totals come from agzb and agzf. Every
        /// added row is committed with EndEdit before the next AddNew.
        /// </summary>
        private void SumStdInventoryR()
        {
            // SetAmounts is called before agzb and agzf are read for the header totals below.
            SetAmounts();

            double ld_AmountBeforeVAT = 0;
            double ld_TransferQty;

            #region Delete dsAmount

            // Each clear has its own try block, so an exception from the first table does not stop
            // the second table from being cleared. Any exception is ignored.
            try
            {
                dsInventoryRData.Tables[FrmMain.ptd_StkD].Clear();
            }
            catch
            {
            }
            try
            {
                dsInventoryRData.Tables[FrmMain.ptd_StkH].Clear();
            }
            catch
            {
            }

            #endregion
            // Sum Total
            #region SUM Total

            this.BindingContext[dvReportPurchaseR].AddNew();
            // AddNew moves the binding position to the new row, so Position is that row's index in
            // dvReportPurchaseR.
            int ldt_MA = (this.BindingContext[dvReportPurchaseR].Position);
            // The header copies from whichever dvPurchase row is current in the binding context.
            int ls_Current = (this.BindingContext[dvPurchase].Position);

            FrmMain.SetCompanyAddress(dvReportPurchaseR[ldt_MA].Row);

            // Find searches dvVendor2 by its sort key and returns -1 when no vendor matches. In
            // that case the vendor address is left unset.
            int ldt_CustomerVendorHelp = dvVendor2.Find(dvPurchase[ls_Current][FrmMain.picCustomerVendorCode]);
            if (ldt_CustomerVendorHelp != -1)
            {
                FrmMain.SetVendorAddressS(dvReportPurchaseR[ldt_MA].Row, dvVendor2[ldt_CustomerVendorHelp].Row);
            }

            // A DBNull or non-double value makes either cast throw, and the transfer amount then
            // stays 0. Example: 1070 before VAT with a charge of 70 gives 1000.
            try
            {
                ld_AmountBeforeVAT = (double)dvPurchase[ls_Current][FrmMain.picAmountBeforeVAT] - (double)dvPurchase[ls_Current][FrmMain.picChargeAmount];
            }
            catch
            {
            }

            dvReportPurchaseR[ldt_MA][FrmMain.picARAPRefNo] = dvPurchase[ls_Current][FrmMain.picARAPRefNo];
            dvReportPurchaseR[ldt_MA][FrmMain.picDocDate] = dvPurchase[ls_Current][FrmMain.picDocDate];
            dvReportPurchaseR[ldt_MA][FrmMain.pic_DocumentNo] = dvPurchase[ls_Current][FrmMain.pic_DocumentNo];
            dvReportPurchaseR[ldt_MA][FrmMain.pic_CustomerVendorName] = dvPurchase[ls_Current][FrmMain.pic_CustomerVendorName];
            dvReportPurchaseR[ldt_MA][FrmMain.picVATType] = dvPurchase[ls_Current][FrmMain.picVATType];
            dvReportPurchaseR[ldt_MA][FrmMain.picChargeAmount] = dvPurchase[ls_Current][FrmMain.picChargeAmount];
            dvReportPurchaseR[ldt_MA][FrmMain.pic_VatPercentage] = dvPurchase[ls_Current][FrmMain.pic_VatPercentage];
            dvReportPurchaseR[ldt_MA][FrmMain.picVATTotalAmount] = dvPurchase[ls_Current][FrmMain.picVATTotalAmount];
            dvReportPurchaseR[ldt_MA][FrmMain.picNetTotalAmount] = dvPurchase[ls_Current][FrmMain.picNetTotalAmount];
            dvReportPurchaseR[ldt_MA][FrmMain.picTransferAmount] = ld_AmountBeforeVAT;
            dvReportPurchaseR[ldt_MA][FrmMain.picAmountBeforeVAT] = dvPurchase[ls_Current][FrmMain.picAmountBeforeVAT];
            dvReportPurchaseR[ldt_MA][FrmMain.picDueDate] = dvPurchase[ls_Current][FrmMain.picDueDate];
            dvReportPurchaseR[ldt_MA][FrmMain.picCreditDays] = dvPurchase[ls_Current][FrmMain.picCreditDays];
            // Example: agzb 1070 and agzf 70 give an amount total of 1070, a charge total of 70
            // and a net amount total of 1000.
            dvReportPurchaseR[ldt_MA][FrmMain.pic_ChargeTotalAmount] = agzf;
            dvReportPurchaseR[ldt_MA][FrmMain.pic_NetAmountTotal] = agzb - agzf;
            dvReportPurchaseR[ldt_MA][FrmMain.pic_AmountTotal] = agzb;
            // The short name, currency and location columns hold GetDescription of the trimmed
            // code, each looked up against its own source (ahao, ahav, ahaj), rather than the raw
            // code.
            dvReportPurchaseR[ldt_MA][FrmMain.picCustomerVendorShortName] = FrmMain.GetDescription(dvPurchase[ls_Current][FrmMain.picCustomerVendorShortName].ToString().Trim(), ahao);
            dvReportPurchaseR[ldt_MA][FrmMain.picCurrencyCode] = FrmMain.GetDescription(dvPurchase[ls_Current][FrmMain.picCurrencyCode].ToString().Trim(), ahav);
            // Each amount string passes an amount formatted with pszNumberF2, together with the
            // purchase's raw currency code, to agxx.StrNumber. The first string uses the
            // before-VAT amount less charges and the second uses agzb.
            dvReportPurchaseR[ldt_MA][FrmMain.pic_TransferAmountStr] = agxx.StrNumber(ld_AmountBeforeVAT.ToString(FrmMain.pszNumberF2), dvPurchase[ls_Current][FrmMain.picCurrencyCode]);

            dvReportPurchaseR[ldt_MA][FrmMain.pic_TransferNetAmountStr] = agxx.StrNumber(agzb.ToString(FrmMain.pszNumberF2), dvPurchase[ls_Current][FrmMain.picCurrencyCode]);

            dvReportPurchaseR[ldt_MA][FrmMain.pic_DepartmentCode] = dvPurchase[ls_Current][FrmMain.pic_DepartmentCode];
            dvReportPurchaseR[ldt_MA][FrmMain.picLocationCode] = FrmMain.GetDescription(dvPurchase[ls_Current][FrmMain.picLocationCode].ToString().Trim(), ahaj);
            dvReportPurchaseR[ldt_MA][FrmMain.pic_LocationName] = dvPurchase[ls_Current][FrmMain.pic_LocationName];
            dvReportPurchaseR[ldt_MA][FrmMain.pic_PriceLevel] = dvPurchase[ls_Current][FrmMain.pic_PriceLevel];
            dvReportPurchaseR[ldt_MA][FrmMain.pic_Remark] = dvPurchase[ls_Current][FrmMain.pic_Remark];
            dvReportPurchaseR[ldt_MA][FrmMain.pic_ShipName] = dvPurchase[ls_Current][FrmMain.pic_ShipName];
            dvReportPurchaseR[ldt_MA][FrmMain.pic_ShipAddress] = dvPurchase[ls_Current][FrmMain.pic_ShipAddress];
            dvReportPurchaseR[ldt_MA][FrmMain.pic_ShipTelephone] = dvPurchase[ls_Current][FrmMain.pic_ShipTelephone];

            // SetShipAddress runs after the ship columns are copied, so any ship column it writes
            // replaces the copied value.
            FrmMain.SetShipAddress(dvReportPurchaseR[ldt_MA].Row, dvPurchase[ls_Current].Row);
            // EndEdit commits the new header row so it is no longer a pending addition in the
            // view.
            dvReportPurchaseR[ldt_MA].EndEdit();

            #endregion

            int li_Current = 0;

            #region CreateDetail
            // One report detail row is added for each visible dvPurchaseDetail row. An empty
            // detail view gives a header with no details.
            while (li_Current < dvPurchaseDetail.Count)
            {
                this.BindingContext[dvReportPurchaseDetailR].AddNew();
                ldt_MA = this.BindingContext[dvReportPurchaseDetailR].Position;
                // Find returns -1 when the stock code is not in dvInventory. The base unit,
                // barcode, English name and group are then left unset for this row.
                int li_StockHelp = dvInventory.Find(dvPurchaseDetail[li_Current][FrmMain.pic_StockCode]);

                // A base unit name is set only for set and child document types, and only when the
                // stock is found in dvInventory. It is the stock's base unit when the line uses the
                // stock's own unit, and otherwise the stock's unit.
                if (dvPurchaseDetail[li_Current][FrmMain.pic_DocType].ToString().Trim() == LorveNiaUtility.GeneralPurpose.UnitDocTypeSetText
                    || dvPurchaseDetail[li_Current][FrmMain.pic_DocType].ToString().Trim() == LorveNiaUtility.GeneralPurpose.UnitDocTypeChildText)
                {
                    if (li_StockHelp != -1)
                    {
                        if (dvPurchaseDetail[li_Current][FrmMain.pic_UnitCode].ToString().Trim() == dvInventory[li_StockHelp][FrmMain.pic_UnitCode].ToString().Trim())
                        {
                            dvReportPurchaseDetailR[ldt_MA][FrmMain.pic_BaseUnitCode] = FrmMain.GetDescription(dvInventory[li_StockHelp][FrmMain.pic_BaseUnitCode].ToString().Trim(), ahat);
                        }
                        else
                        {
                            dvReportPurchaseDetailR[ldt_MA][FrmMain.pic_BaseUnitCode] = FrmMain.GetDescription(dvInventory[li_StockHelp][FrmMain.pic_UnitCode].ToString().Trim(), ahat);
                        }
                    }
                }

                // The unit name, not the unit code, goes into the report's unit column and into
                // the quantity string.
                string ls_UnitName = FrmMain.GetDescription(dvPurchaseDetail[li_Current][FrmMain.pic_UnitCode].ToString().Trim(), ahat);
                dvReportPurchaseDetailR[ldt_MA][FrmMain.pic_UnitCode] = ls_UnitName;
                dvReportPurchaseDetailR[ldt_MA][FrmMain.pic_StockName] = dvPurchaseDetail[li_Current][FrmMain.pic_StockName];

                // A DBNull or unparsable quantity counts as 0 for the quantity string only. The
                // raw value is still copied to pic_TransferQty below.
                try
                {
                    ld_TransferQty = double.Parse(dvPurchaseDetail[li_Current][FrmMain.pic_TransferQty].ToString());
                }
                catch
                {
                    ld_TransferQty = 0;
                }
                // Example: a quantity of 12 with unit name Box gives 12 formatted with
                // pszNumberF0, then pszQtyUnitSeparator, then Box.
                dvReportPurchaseDetailR[ldt_MA][FrmMain.pic_TransferQtyStr] = ld_TransferQty.ToString(FrmMain.pszNumberF0) + FrmMain.pszQtyUnitSeparator + ls_UnitName;

                // Each detail carries the ARAP reference number of the current purchase.
                dvReportPurchaseDetailR[ldt_MA][FrmMain.picARAPRefNo] = dvPurchase[ls_Current][FrmMain.picARAPRefNo];
                dvReportPurchaseDetailR[ldt_MA][FrmMain.pic_StockCode] = dvPurchaseDetail[li_Current][FrmMain.pic_StockCode];
                dvReportPurchaseDetailR[ldt_MA][FrmMain.pic_LineNo] = dvPurchaseDetail[li_Current][FrmMain.pic_LineNo];
                dvReportPurchaseDetailR[ldt_MA][FrmMain.pic_TransferQty] = dvPurchaseDetail[li_Current][FrmMain.pic_TransferQty];
                dvReportPurchaseDetailR[ldt_MA][FrmMain.picQty] = dvPurchaseDetail[li_Current][FrmMain.picQty];
                dvReportPurchaseDetailR[ldt_MA][FrmMain.pic_UnitPrice] = dvPurchaseDetail[li_Current][FrmMain.pic_UnitPrice];
                dvReportPurchaseDetailR[ldt_MA][FrmMain.pic_Amount] = dvPurchaseDetail[li_Current][FrmMain.pic_Amount];

                if (li_StockHelp != -1)
                {
                    dvReportPurchaseDetailR[ldt_MA][FrmMain.pic_StockBarcode] = dvInventory[li_StockHelp][FrmMain.pic_Barcode];
                    dvReportPurchaseDetailR[ldt_MA][FrmMain.pic_StockNameEng] = dvInventory[li_StockHelp][FrmMain.pic_StockNameEN];
                    dvReportPurchaseDetailR[ldt_MA][FrmMain.pic_StockGroupCode] = dvInventory[li_StockHelp][FrmMain.pic_StockGroupCode];
                }

                dvReportPurchaseDetailR[ldt_MA].EndEdit();
                li_Current = li_Current + 1;
            }

            #endregion
        }
        /// <summary>
        /// Builds report headers for all dvPurchase rows, then loads the report details through
        /// agxk and reworks each loaded detail in place. Here the header totals come from each
        /// purchase row's own amounts, not from agzb and agzf.
        /// </summary>
        private void SumStdInventoryH()
        {
            SetAmounts();

            #region Delete dsAmount
            try
            {
                dsInventoryRData.Tables[FrmMain.ptd_StkD].Clear();
            }
            catch
            {
            }
            try
            {
                dsInventoryRData.Tables[FrmMain.ptd_StkH].Clear();
            }
            catch
            {
            }
            #endregion

            // Both totals are reset in the catch, so a failing row never inherits the previous
            // row's amounts.
            double ld_AmountBeforeVAT = 0;
            double ld_AmountTotal = 0;

            #region CreateHead
            // One header is built for every row of dvPurchase, not only the current one.
            for (int i = 0; i < dvPurchase.Count; i++)
            {
                this.BindingContext[dvReportPurchaseR].AddNew();
                // Here ls_Current is the new report header's index, while i indexes dvPurchase.
                int ls_Current = (this.BindingContext[dvReportPurchaseR].Position);

                FrmMain.SetCompanyAddress(dvReportPurchaseR[ls_Current].Row);

                int ldt_CustomerVendorHelp = dvVendor2.Find(dvPurchase[i][FrmMain.picCustomerVendorCode]);
                if (ldt_CustomerVendorHelp != -1)
                {
                    FrmMain.SetVendorAddressS(dvReportPurchaseR[ls_Current].Row, dvVendor2[ldt_CustomerVendorHelp].Row);
                }
                try
                {
                    ld_AmountTotal = (double)dvPurchase[i][FrmMain.picAmountBeforeVAT];
                    // Example: 1070 before VAT and a charge of 70 give 1000 for the transfer
                    // amount and the net amount total. The amount total and the net amount string
                    // use 1070.
                    ld_AmountBeforeVAT = ld_AmountTotal
                    - (double)dvPurchase[i][FrmMain.picChargeAmount];
                }
                catch
                {
                    ld_AmountBeforeVAT = 0;
                    ld_AmountTotal = 0;
                }

                #region Copy From Stock To Bill
                dvReportPurchaseR[ls_Current][FrmMain.picARAPRefNo] = dvPurchase[i][FrmMain.picARAPRefNo];
                dvReportPurchaseR[ls_Current][FrmMain.picDocDate] = dvPurchase[i][FrmMain.picDocDate];
                dvReportPurchaseR[ls_Current][FrmMain.pic_DocumentNo] = dvPurchase[i][FrmMain.pic_DocumentNo];
                dvReportPurchaseR[ls_Current][FrmMain.pic_CustomerVendorName] = dvPurchase[i][FrmMain.pic_CustomerVendorName];
                dvReportPurchaseR[ls_Current][FrmMain.picVATType] = dvPurchase[i][FrmMain.picVATType];
                dvReportPurchaseR[ls_Current][FrmMain.picChargeAmount] = dvPurchase[i][FrmMain.picChargeAmount];
                dvReportPurchaseR[ls_Current][FrmMain.pic_VatPercentage] = dvPurchase[i][FrmMain.pic_VatPercentage];
                dvReportPurchaseR[ls_Current][FrmMain.picVATTotalAmount] = dvPurchase[i][FrmMain.picVATTotalAmount];
                dvReportPurchaseR[ls_Current][FrmMain.picNetTotalAmount] = dvPurchase[i][FrmMain.picNetTotalAmount];
                dvReportPurchaseR[ls_Current][FrmMain.picTransferAmount] = ld_AmountBeforeVAT;
                dvReportPurchaseR[ls_Current][FrmMain.picAmountBeforeVAT] = dvPurchase[i][FrmMain.picAmountBeforeVAT];
                dvReportPurchaseR[ls_Current][FrmMain.picDueDate] = dvPurchase[i][FrmMain.picDueDate];
                dvReportPurchaseR[ls_Current][FrmMain.picCreditDays] = dvPurchase[i][FrmMain.picCreditDays];
                dvReportPurchaseR[ls_Current][FrmMain.pic_ChargeTotalAmount] = dvPurchase[i][FrmMain.picChargeAmount];
                dvReportPurchaseR[ls_Current][FrmMain.pic_NetAmountTotal] = ld_AmountBeforeVAT;
                dvReportPurchaseR[ls_Current][FrmMain.pic_AmountTotal] = dvPurchase[i][FrmMain.picAmountBeforeVAT];
                dvReportPurchaseR[ls_Current][FrmMain.picCustomerVendorShortName] = FrmMain.GetDescription
                    (dvPurchase[i][FrmMain.picCustomerVendorShortName].ToString().Trim(), ahao);
                dvReportPurchaseR[ls_Current][FrmMain.picCurrencyCode] = FrmMain.GetDescription
                    (dvPurchase[i][FrmMain.picCurrencyCode].ToString().Trim(), ahav);
                dvReportPurchaseR[ls_Current][FrmMain.pic_TransferAmountStr] =
                    agxx.StrNumber(ld_AmountBeforeVAT.ToString(FrmMain.pszNumberF2), dvPurchase[i][FrmMain.picCurrencyCode]);
                dvReportPurchaseR[ls_Current][FrmMain.pic_TransferNetAmountStr] =
                    agxx.StrNumber(ld_AmountTotal.ToString(FrmMain.pszNumberF2), dvPurchase[i][FrmMain.picCurrencyCode]);

                dvReportPurchaseR[ls_Current][FrmMain.pic_DepartmentCode] = dvPurchase[i][FrmMain.pic_DepartmentCode];
                dvReportPurchaseR[ls_Current][FrmMain.picLocationCode] = FrmMain.GetDescription
                    (dvPurchase[i][FrmMain.picLocationCode].ToString().Trim(), ahaj);
                dvReportPurchaseR[ls_Current][FrmMain.pic_LocationName] = dvPurchase[i][FrmMain.pic_LocationName];
                dvReportPurchaseR[ls_Current][FrmMain.pic_PriceLevel] = dvPurchase[i][FrmMain.pic_PriceLevel];
                dvReportPurchaseR[ls_Current][FrmMain.pic_Remark] = dvPurchase[i][FrmMain.pic_Remark];
                dvReportPurchaseR[ls_Current][FrmMain.pic_ShipName] = dvPurchase[i][FrmMain.pic_ShipName];
                dvReportPurchaseR[ls_Current][FrmMain.pic_ShipAddress] = dvPurchase[i][FrmMain.pic_ShipAddress];
                dvReportPurchaseR[ls_Current][FrmMain.pic_ShipTelephone] = dvPurchase[i][FrmMain.pic_ShipTelephone];
                #endregion
                FrmMain.SetShipAddress(dvReportPurchaseR[ls_Current].Row, dvPurchase[i].Row);
                dvReportPurchaseR[ls_Current].EndEdit();
            }
            #endregion

            // The connection is opened only when it is closed. It is closed after the load
            // whatever its state was before.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                // A failing reader is ignored. The loop below then rewrites every row visible in
                // dvReportPurchaseDetailR.
                dsInventoryRData.PurchaseDetailR.Load(agxk.ExecuteReader());
            }
            catch { }
            FrmMain.ConnectionStd.Close();

            int li_StockHelp;
            double ld_TransferQty;
            string ls_UnitName;
            int li_Current = 0;

            while (li_Current < dvReportPurchaseDetailR.Count)
            {
                // The stored unit code is replaced in place by its description from ahat, and that
                // description also ends the quantity string.
                ls_UnitName = FrmMain.GetDescription(dvReportPurchaseDetailR[li_Current][FrmMain.pic_UnitCode].ToString().Trim(), ahat);
                dvReportPurchaseDetailR[li_Current][FrmMain.pic_UnitCode] = ls_UnitName;
                try
                {
                    ld_TransferQty = double.Parse(dvReportPurchaseDetailR[li_Current][FrmMain.pic_TransferQty].ToString());
                }
                catch
                {
                    ld_TransferQty = 0;
                }
                dvReportPurchaseDetailR[li_Current][FrmMain.pic_TransferQtyStr] = ld_TransferQty.ToString(FrmMain.pszNumberF0) + FrmMain.pszQtyUnitSeparator + ls_UnitName;

                // Stock details are filled only when the stock code is found in dvInventory. A row
                // with an unknown code keeps the values it was loaded with.
                li_StockHelp = dvInventory.Find(dvReportPurchaseDetailR[li_Current][FrmMain.pic_StockCode]);
                if (li_StockHelp != -1)
                {
                    dvReportPurchaseDetailR[li_Current][FrmMain.pic_StockBarcode] = dvInventory[li_StockHelp][FrmMain.pic_Barcode];
                    dvReportPurchaseDetailR[li_Current][FrmMain.pic_StockNameEng] = dvInventory[li_StockHelp][FrmMain.pic_StockNameEN];
                    dvReportPurchaseDetailR[li_Current][FrmMain.pic_StockGroupCode] = dvInventory[li_StockHelp][FrmMain.pic_StockGroupCode];
                }
                dvReportPurchaseDetailR[li_Current].EndEdit();
                li_Current = li_Current + 1;
            }
        }

        /// <summary>
        /// For each parent-type detail line with a positive quantity, checks that the number of
        /// serial rows for its stock code equals that quantity. It warns once for each mismatching
        /// line and returns false if any line mismatches. Afterwards dvInventorySerial keeps the
        /// filter of the last checked stock.
        /// </summary>
        private bool CheckStockTransferQty()
        {
            bool lb_Result = true;
            double dt_TransferQty = 0;
            string dt_StockCode;

            for (int i = 0; i < dvPurchaseDetail.Count; i++)
            {
                // The doc type is compared without trimming. Lines of any other doc type are
                // skipped.
                if ((this.dvPurchaseDetail[i][FrmMain.pic_DocType].ToString() == LorveNiaUtility.GeneralPurpose.UnitDocTypeParentText))
                {
                    // Check Qty
                    try
                    {
                        dt_TransferQty = (double)dvPurchaseDetail[i][FrmMain.pic_TransferQty];

                        // With ConvertQty set, the quantity is scaled to base units and rounded to
                        // a whole number using pMRound. Example: 2 at a rate of 12 means 24
                        // serials are expected.
                        if ((bool)dvPurchaseDetail[i][FrmMain.pic_ConvertQty] == true)
                        {
                            double l_Rate = FrmMain.GetBaseUnit(dvPurchaseDetail[i][FrmMain.pic_StockCode].ToString(), dvPurchaseDetail[i][FrmMain.pic_UnitCode].ToString());
                            dt_TransferQty = Convert.ToDouble(Math.Round(
                                Convert.ToDecimal(dt_TransferQty * l_Rate),
                                0, FrmMain.pMRound));
                        }
                    }
                    catch
                    {
                        // Any failed cast or lookup makes the quantity 0, so the line is skipped
                        // rather than checked.
                        dt_TransferQty = 0;
                    }

                    if (dt_TransferQty <= 0)
                    {
                        continue;
                    }

                    dt_StockCode = dvPurchaseDetail[i][FrmMain.pic_StockCode].ToString();
                    // Single quotes are doubled so the stock code forms a valid RowFilter literal.
                    // All serial rows of that stock are counted, so two parent lines with the same
                    // stock are each compared with the same total.
                    dvInventorySerial.RowFilter = FrmMain.pic_StockCode + " = '" + dt_StockCode.Replace("'", "''") + "'";

                    // Example: 24 expected against 23 serial rows gives false and a warning naming
                    // the stock code. The loop goes on, so every mismatching line is reported.
                    if (dt_TransferQty != double.Parse(dvInventorySerial.Count.ToString()))
                    {
                        lb_Result = false;

                        MessageBox.Show(FrmMain.GetWord("จำนวนไม่ถูกต้อง") + LorveNiaUtility.GeneralPurpose.EmptyString + dt_StockCode + "กรุณาตรวจสอบ", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                        continue;
                    }
                }
            }
            return lb_Result;
        }
        /// <summary>
        /// Reloads InventorySerial for document ps_DocNo through agwb and rebinds the serial grid.
        /// </summary>
        private void LoadInventorySerial(string ps_DocNo)
        {
            // The grid is detached while the table is cleared and refilled, and it is reattached
            // at the end.
            gridSerial.DataSource = null;
            try
            {
                dsInventoryData.InventorySerial.Clear();
            }
            catch { }
            agwb.Parameters[FrmMain.picARAPRefNo].Value = ps_DocNo;

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                // A failing reader is ignored and leaves the cleared table empty. The connection
                // is still closed below.
                dsInventoryData.InventorySerial.Load(agwb.ExecuteReader());
            }
            catch { }
            FrmMain.ConnectionStd.Close();

            // AcceptChanges marks the loaded rows unchanged, so later edits, additions and
            // deletions are tracked against what was loaded.
            dsInventoryData.InventorySerial.AcceptChanges();
            gridSerial.DataSource = dvInventorySerial;
            // pbIsSelectAll is set true after each load, and chk_CheckedChanged sets it false.
            agxy.pbIsSelectAll = true;
        }
        /// <summary>
        /// Loads InventorySerial1 through agvv, with DocNoR bound to the picCustomerVendorCode
        /// parameter. The table is cleared first, so a failing reader, which is ignored, leaves it
        /// empty.
        /// </summary>
        private void LoadInventorySerialR(object DocNoR)
        {
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            dsInventoryData.InventorySerial1.Clear();
            agvv.Parameters[FrmMain.picCustomerVendorCode].Value = DocNoR;

            try
            {
                dsInventoryData.InventorySerial1.Load(agvv.ExecuteReader());
            }
            catch { }
            FrmMain.ConnectionStd.Close();
        }
        /// <summary>
        /// Replaces the rows shown in dvInventorySerial with copies of every row in
        /// dvInventorySerial1. It then sets agxz, which makes SaveSerial write back and makes
        /// ControlPanel keep the save toolbar.
        /// </summary>
        private void SetSerialAppendRow(object DocNoR)
        {
            // Only rows visible through the current filter are deleted. Deleting from the end
            // means a deleted row, which drops out of the view, never shifts an index not yet
            // visited.
            int li_POS = dvInventorySerial.Count - 1;
            while (li_POS >= 0)
            {
                dvInventorySerial[li_POS].Delete();
                li_POS--;
            }

            int li_Current;
            for (int i = 0; i < dvInventorySerial1.Count; i++)
            {
                // Every row from dvInventorySerial1 is copied into the filtered dvInventorySerial view. The stock code comes
                // from the column default set in ShowSerialDetail.
                this.BindingContext[dvInventorySerial].AddNew();
                // AddNew moves the position to the new row, so li_Current is its index. The Select
                // column is not set by this copy.
                li_Current = this.BindingContext[dvInventorySerial].Position;
                dvInventorySerial[li_Current][FrmMain.pic_SerialRefDocNo] = dvInventorySerial1[i][FrmMain.pic_SerialRefDocNo];
                dvInventorySerial[li_Current][FrmMain.pic_SerialNo] = dvInventorySerial1[i][FrmMain.pic_SerialNo];
                dvInventorySerial[li_Current][FrmMain.pic_LotNo] = dvInventorySerial1[i][FrmMain.pic_LotNo];
                dvInventorySerial[li_Current][FrmMain.pic_WarehouseCode] = dvInventorySerial1[i][FrmMain.pic_WarehouseCode];
                dvInventorySerial[li_Current][FrmMain.pic_ShelfCode] = dvInventorySerial1[i][FrmMain.pic_ShelfCode];
                dvInventorySerial[li_Current][FrmMain.pic_ExpireDate] = dvInventorySerial1[i][FrmMain.pic_ExpireDate];
                dvInventorySerial[li_Current].EndEdit();
            }

            agxz = true;
        }

        /// <summary>
        /// Prepares the serial panel for the current detail line. It loads InventorySerial1 for the
        /// current purchase's vendor code and switches delete handling and the toolbar to serial
        /// mode. It also keeps the line's unit price in agzg, which SaveSerial uses, and the line's
        /// stock code in agzn.
        /// </summary>
        private void ShowSerialDetail()
        {
            LoadInventorySerialR(dvPurchase[this.BindingContext[dvPurchase].Position][FrmMain.picCustomerVendorCode]);
            // deleteChoice 2 marks the serial panel, and ControlPanel sets it back to 0.
            deleteChoice = 2;
            agxy.pbIsEdit = false;
            ChangeRefreshText(LorveNiaEnum.RefreshToolbarText.DisableAllExceptDelete);
            panelSerial.BringToFront();
            agzg = (double)dvPurchaseDetail[this.BindingContext[dvPurchaseDetail].Position][FrmMain.pic_UnitPrice];
            agzn = dvPurchaseDetail[this.BindingContext[dvPurchaseDetail].Position][FrmMain.pic_StockCode].ToString();
            // New rows added to dvInventorySerial take this stock code as a default, so they stay inside the
            // filter set on the next line.
            dvInventorySerial.Table.Columns[FrmMain.pic_StockCode].DefaultValue = agzn;
            // Quotes are doubled here in the same way as in CheckStockTransferQty.
            dvInventorySerial.RowFilter = FrmMain.pic_StockCode + " = '" + agzn.Replace("'", "''") + "'";
        }

        /// <summary>
        /// Replaces the visible serial rows with every row of dvInventorySerial1 through
        /// SetSerialAppendRow, then clears pbIsSelectAll.
        /// </summary>
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            SetSerialAppendRow(agzn);
            agxy.pbIsSelectAll = false;
        }
        /// <summary>
        /// Posts the active editor value first so the refreshed totals include the cell being
        /// edited, then hands on to Control_SetEdit.
        /// </summary>
        private void gridViewS_Click(object sender, EventArgs e)
        {
            this.gvSerial.PostEditor();
            this.gvSerial.UpdateTotalSummary();
            this.Control_SetEdit(sender, e);
        }
        /// <summary>
        /// Shows serials whose expire date is before today greyed and struck out. A null cell value
        /// returns early. A DBNull or non-date value makes the cast throw, which is ignored, so the
        /// row keeps its normal look. Example: yesterday's date is struck out but today's is not,
        /// since only a negative Compare marks it.
        /// </summary>
        private void gridViewS_CustomRowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            GridView pl_GridView1 = (GridView)sender;
            DateTime ldt_ExpireDate = DateTime.Today;

            if (pl_GridView1.GetRowCellValue(e.RowHandle, FrmMain.pic_ExpireDate) == null)
            {
                return;
            }
            try
            {
                ldt_ExpireDate = (DateTime)pl_GridView1.GetRowCellValue(e.RowHandle, FrmMain.pic_ExpireDate);
                if (DateTime.Compare(ldt_ExpireDate, DateTime.Today) < 0)
                {
                    e.Appearance.ForeColor = SystemColors.ControlDark;
                    // The new Font is built from the current font, so family and size stay and
                    // only the style changes.
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Strikeout);
                }
            }
            catch { }
        }
        /// <summary>
        /// Custom summary for the serial grid. An item tagged 1 sums its field over selected rows
        /// into ahli, and an item tagged 2 counts selected rows into ahlh. Example: selected values
        /// 10, 20 and 5 plus an unselected 7 give 35 and 3. Any other tag leaves TotalValue unset.
        /// </summary>
        private void gridViewS_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
        {
            int li_Tag = Convert.ToInt32((e.Item as GridSummaryItem).Tag);
            GridView pl_GridView1 = sender as GridView;

            // Start resets both accumulators, so each summary pass begins from 0.
            if (e.SummaryProcess == CustomSummaryProcess.Start)
            {
                ahlh = 0;
                ahli = 0;
            }
            if (e.SummaryProcess == CustomSummaryProcess.Calculate)
            {
                // Only rows whose Select cell is true count towards either total.
                bool lb_Select = (bool)pl_GridView1.GetRowCellValue(e.RowHandle, FrmMain.pic_Select);
                switch (li_Tag)
                {
                    case 1:
                        if (lb_Select)
                        {
                            ahli += Convert.ToDouble(e.FieldValue);
                        }
                        break;
                    case 2:
                        if (lb_Select)
                        {
                            ahlh++;
                        }
                        break;
                }
            }
            if (e.SummaryProcess == CustomSummaryProcess.Finalize)
            {
                switch (li_Tag)
                {
                    case 1:
                        e.TotalValue = ahli;
                        break;
                    case 2:
                        e.TotalValue = ahlh;
                        break;
                }
            }
        }
        /// <summary>
        /// Runs the serial lookup after an edit form closes, but only if
        /// gridViewS_FormEditorClosing raised agyc first.
        /// </summary>
        private void gridViewS_EditFormClosed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            if (agyc)
            {
                // Closing the editor and updating the row commits the typed serial before
                // GridViewS_Leave reads it. agyc is cleared so the mouse-up handler does not run
                // the lookup again.
                gvSerial.CloseEditor();
                gvSerial.UpdateCurrentRow();
                agyc = false;
                GridViewS_Leave();
            }
        }
        private void gridViewS_FormEditorClosing(object sender, EventArgs e)
        {
            // Raises agyc so the next edit form close or mouse-up commits the edit and runs
            // GridViewS_Leave.
            agyc = true;
        }

        private void gridViewS_MouseUp(object sender, EventArgs e)
        {
            // This is the same commit and lookup as gridViewS_EditFormClosed, triggered by
            // mouse-up. Whichever handler runs first clears agyc.
            if (agyc)
            {
                gvSerial.CloseEditor();
                gvSerial.UpdateCurrentRow();
                agyc = false;
                GridViewS_Leave();
            }
        }

        /// <summary>
        /// Writes the serial panel result back to the current detail line, but only when agya or
        /// agxz is set. It returns to the main panel through ControlPanel in every case.
        /// </summary>
        private void SaveSerial(object sender, EventArgs e)
        {
            if (agya || agxz)
            {
                // Blank, unselected and duplicate serials are removed first, so the count below
                // covers only the kept serials.
                RemoveBlankSerial();

                double ld_Qty = 0;
                double ld_Rate = 0;
                // The quantity is the number of serial rows left in dvInventorySerial, which is filtered to the
                // current stock code in ShowSerialDetail. With ConvertQty the count is turned back
                // into the line's unit, the reverse of CheckStockTransferQty. Example: 30 serials
                // at a rate of 12 give 2.5 when piDecimal allows it.
                ld_Qty = dvInventorySerial.Count;
                int li_Current = this.BindingContext[dvPurchaseDetail].Position;
                if ((bool)dvPurchaseDetail[li_Current][FrmMain.pic_ConvertQty])
                {
                    ld_Rate = FrmMain.GetBaseUnit(dvPurchaseDetail[li_Current][FrmMain.pic_StockCode].ToString(), dvPurchaseDetail[li_Current][FrmMain.pic_UnitCode].ToString());
                    ld_Qty = Convert.ToDouble(Math.Round(Convert.ToDecimal(ld_Qty / ld_Rate), FrmMain.piDecimal, FrmMain.pMRound));
                }
                // Example: a quantity of 2.5 at an agzg price of 100 gives an amount of 250,
                // rounded to piDecimal places with pMRound. A quantity of 0 gives an amount of 0.
                if (ld_Qty != 0)
                {
                    dvPurchaseDetail[li_Current][FrmMain.pic_Amount] = Math.Round(ld_Qty * agzg, FrmMain.piDecimal, FrmMain.pMRound);
                }
                else
                {
                    dvPurchaseDetail[li_Current][FrmMain.pic_Amount] = 0;
                }
                dvPurchaseDetail[li_Current][FrmMain.pic_TransferQty] = ld_Qty;
                // EndEdit commits the amount and quantity before SubTotal is called.
                dvPurchaseDetail[li_Current].EndEdit();
                SubTotal();
            }
            ControlPanel();
        }

        /// <summary>
        /// Commits any open serial edit, then prunes dvInventorySerial in two backward passes. The
        /// first pass removes blank or unselected rows. The second removes duplicate serial
        /// numbers, keeping one of each.
        /// </summary>
        private void RemoveBlankSerial()
        {
            gvSerial.CloseEditor();
            gvSerial.UpdateCurrentRow();

            string ls_SerialNo;
            string ls_SerialNoCurrent = "";
            for (int i = dvInventorySerial.Count - 1; i >= 0; i--)
            {
                try
                {
                    ls_SerialNo = dvInventorySerial[i][FrmMain.pic_SerialNo].ToString().Trim();
                }
                catch
                {
                    ls_SerialNo = "";
                }
                // A row is deleted when its trimmed serial is empty or its Select flag is false.
                if (string.IsNullOrEmpty(ls_SerialNo) | !(bool)dvInventorySerial[i][FrmMain.pic_Select])
                {
                    dvInventorySerial[i].Delete();
                }
            }

            // Sorting by serial number puts equal serials next to each other, so comparing each
            // row with the last kept serial removes duplicates. Example: A, B, B, C walked from
            // the end keeps C and B, deletes the second B and keeps A. The comparison starts from
            // pszSerialNoStart, and the sort is cleared afterwards.
            ls_SerialNo = FrmMain.pszSerialNoStart;
            dvInventorySerial.Sort = FrmMain.pic_SerialNo;
            for (int i = dvInventorySerial.Count - 1; i >= 0; i--)
            {
                ls_SerialNoCurrent = dvInventorySerial[i][FrmMain.pic_SerialNo].ToString().Trim();
                if (ls_SerialNo == ls_SerialNoCurrent)
                {
                    dvInventorySerial[i].Delete();
                }
                else
                {
                    ls_SerialNo = ls_SerialNoCurrent;
                }
            }
            dvInventorySerial.Sort = "";
        }

        #endregion
        #region Control
        /// <summary>
        /// Returns to the main panel: it resets deleteChoice, picks the toolbar state and focuses
        /// the detail grid.
        /// </summary>
        private void ControlPanel()
        {
            // deleteChoice is 0 for this panel and 2 for the serial panel opened in ShowSerialDetail.
            deleteChoice = 0;
            panelMain.BringToFront();
            // While agya or agxz is set, the toolbar is limited to save, restore and delete.
            // Otherwise it goes back to the state held in agxs.
            if (agya || agxz)
            {
                ChangeRefreshText(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
            }
            else
            {
                ChangeRefreshText(agxs);
            }

            this.gvDetail.Focus();
        }

        #endregion
        #region GridViewAction

        /// <summary>
        /// Completes the serial row at serialPosition from dvInventorySerial1 and opens a new row
        /// for the next entry. An empty view returns at once.
        /// </summary>
        private void GridViewS_Leave()
        {
            if (dvInventorySerial.Count == 0)
            {
                return;
            }

            // serialPosition is the index of the dvInventorySerial row being filled. An unknown serial leaves the row as
            // it is. The message is shown only when something was actually entered.
            int li_Find = dvInventorySerial1.Find(dvInventorySerial[serialPosition][FrmMain.pic_SerialNo]);
            // Find searches dvInventorySerial1 by its sort key and returns -1 when the serial is
            // not there.
            if (li_Find == -1)
            {
                if (!string.IsNullOrEmpty(dvInventorySerial[serialPosition][FrmMain.pic_SerialNo].ToString()))
                {
                    agxx.SendMessageBox(LorveNiaEnum.ErrorMessage.No_Reocord_Founded);
                }
                return;
            }

            // The reference document, lot, warehouse, shelf and expire date are taken from the
            // matching dvInventorySerial1 row, replacing whatever the row held.
            dvInventorySerial[serialPosition][FrmMain.pic_SerialRefDocNo] = dvInventorySerial1[li_Find][FrmMain.pic_SerialRefDocNo];
            dvInventorySerial[serialPosition][FrmMain.pic_LotNo] = dvInventorySerial1[li_Find][FrmMain.pic_LotNo];
            dvInventorySerial[serialPosition][FrmMain.pic_WarehouseCode] = dvInventorySerial1[li_Find][FrmMain.pic_WarehouseCode];
            dvInventorySerial[serialPosition][FrmMain.pic_ShelfCode] = dvInventorySerial1[li_Find][FrmMain.pic_ShelfCode];
            dvInventorySerial[serialPosition][FrmMain.pic_ExpireDate] = dvInventorySerial1[li_Find][FrmMain.pic_ExpireDate];
            // A serial found in dvInventorySerial1 is marked selected, so RemoveBlankSerial and the summaries
            // count it.
            dvInventorySerial[serialPosition][FrmMain.pic_Select] = true;
            dvInventorySerial[serialPosition].EndEdit();
            gvSerial.UpdateCurrentRow();
            // A blank row is appended and focus moves down into column colSerialNo, so the next scan
            // lands in an empty row.
            this.BindingContext[dvInventorySerial].AddNew();
            this.BindingContext[dvInventorySerial].EndCurrentEdit();
            gridSerial.RefreshDataSource();
            gvSerial.FocusedColumn = colSerialNo;
            // Moving the focused handle down by one relies on the new blank row following the
            // completed one in the grid.
            gvSerial.FocusedRowHandle = gvSerial.FocusedRowHandle + 1;
            gridSerial.Focus();
        }

        #endregion

    }
}
