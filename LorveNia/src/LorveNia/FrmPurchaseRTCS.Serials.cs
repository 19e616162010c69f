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
        private void SumStdInventoryR()
        {
            ahoc();

            double ld_AmountBeforeVAT = 0;
            double ld_TransferQty;

            #region Delete dsAmount

            try
            {
                ahen.Tables[FrmMain.ptd_StkD].Clear();
            }
            catch
            {
            }
            try
            {
                ahen.Tables[FrmMain.ptd_StkH].Clear();
            }
            catch
            {
            }

            #endregion
            // Sum Total
            #region SUM Total

            this.BindingContext[ahep].AddNew();
            int ldt_MA = (this.BindingContext[ahep].Position);
            int ls_Current = (this.BindingContext[ahbq].Position);

            FrmMain.SetCompanyAddress(ahep[ldt_MA].Row);

            int ldt_CustomerVendorHelp = ahej.Find(ahbq[ls_Current][FrmMain.picCustomerVendorCode]);
            if (ldt_CustomerVendorHelp != -1)
            {
                FrmMain.SetVendorAddressS(ahep[ldt_MA].Row, ahej[ldt_CustomerVendorHelp].Row);
            }

            try
            {
                // Transfer amount equals amount before VAT minus charge. Example: 1000 - 50 = 950.
                // If either value can't be cast to double, it stays 0.
                ld_AmountBeforeVAT = (double)ahbq[ls_Current][FrmMain.picAmountBeforeVAT] - (double)ahbq[ls_Current][FrmMain.picChargeAmount];
            }
            catch
            {
            }

            ahep[ldt_MA][FrmMain.picARAPRefNo] = ahbq[ls_Current][FrmMain.picARAPRefNo];
            ahep[ldt_MA][FrmMain.picDocDate] = ahbq[ls_Current][FrmMain.picDocDate];
            ahep[ldt_MA][FrmMain.pic_DocumentNo] = ahbq[ls_Current][FrmMain.pic_DocumentNo];
            ahep[ldt_MA][FrmMain.pic_CustomerVendorName] = ahbq[ls_Current][FrmMain.pic_CustomerVendorName];
            ahep[ldt_MA][FrmMain.picVATType] = ahbq[ls_Current][FrmMain.picVATType];
            ahep[ldt_MA][FrmMain.picChargeAmount] = ahbq[ls_Current][FrmMain.picChargeAmount];
            ahep[ldt_MA][FrmMain.pic_VatPercentage] = ahbq[ls_Current][FrmMain.pic_VatPercentage];
            ahep[ldt_MA][FrmMain.picVATTotalAmount] = ahbq[ls_Current][FrmMain.picVATTotalAmount];
            ahep[ldt_MA][FrmMain.picNetTotalAmount] = ahbq[ls_Current][FrmMain.picNetTotalAmount];
            ahep[ldt_MA][FrmMain.picTransferAmount] = ld_AmountBeforeVAT;
            ahep[ldt_MA][FrmMain.picAmountBeforeVAT] = ahbq[ls_Current][FrmMain.picAmountBeforeVAT];
            ahep[ldt_MA][FrmMain.picDueDate] = ahbq[ls_Current][FrmMain.picDueDate];
            ahep[ldt_MA][FrmMain.picCreditDays] = ahbq[ls_Current][FrmMain.picCreditDays];
            ahep[ldt_MA][FrmMain.pic_ChargeTotalAmount] = agzf;
            // Header totals come from agzb and agzf, not from the purchase row. Example: agzb 1200
            // and agzf 200 give a net of 1000.
            ahep[ldt_MA][FrmMain.pic_NetAmountTotal] = agzb - agzf;
            ahep[ldt_MA][FrmMain.pic_AmountTotal] = agzb;
            ahep[ldt_MA][FrmMain.picCustomerVendorShortName] = FrmMain.GetDescription(ahbq[ls_Current][FrmMain.picCustomerVendorShortName].ToString().Trim(), ahao);
            ahep[ldt_MA][FrmMain.picCurrencyCode] = FrmMain.GetDescription(ahbq[ls_Current][FrmMain.picCurrencyCode].ToString().Trim(), ahav);
            // The transfer-amount text is built from ld_AmountBeforeVAT, while the net-amount text
            // on the next field uses agzb.
            ahep[ldt_MA][FrmMain.pic_TransferAmountStr] = agxx.StrNumber(ld_AmountBeforeVAT.ToString(FrmMain.pszNumberF2), ahbq[ls_Current][FrmMain.picCurrencyCode]);

            ahep[ldt_MA][FrmMain.pic_TransferNetAmountStr] = agxx.StrNumber(agzb.ToString(FrmMain.pszNumberF2), ahbq[ls_Current][FrmMain.picCurrencyCode]);

            ahep[ldt_MA][FrmMain.pic_DepartmentCode] = ahbq[ls_Current][FrmMain.pic_DepartmentCode];
            ahep[ldt_MA][FrmMain.picLocationCode] = FrmMain.GetDescription(ahbq[ls_Current][FrmMain.picLocationCode].ToString().Trim(), ahaj);
            ahep[ldt_MA][FrmMain.pic_LocationName] = ahbq[ls_Current][FrmMain.pic_LocationName];
            ahep[ldt_MA][FrmMain.pic_PriceLevel] = ahbq[ls_Current][FrmMain.pic_PriceLevel];
            ahep[ldt_MA][FrmMain.pic_Remark] = ahbq[ls_Current][FrmMain.pic_Remark];
            ahep[ldt_MA][FrmMain.pic_ShipName] = ahbq[ls_Current][FrmMain.pic_ShipName];
            ahep[ldt_MA][FrmMain.pic_ShipAddress] = ahbq[ls_Current][FrmMain.pic_ShipAddress];
            ahep[ldt_MA][FrmMain.pic_ShipTelephone] = ahbq[ls_Current][FrmMain.pic_ShipTelephone];

            FrmMain.SetShipAddress(ahep[ldt_MA].Row, ahbq[ls_Current].Row);
            ahep[ldt_MA].EndEdit();

            #endregion

            int li_Current = 0;

            #region CreateDetail
            while (li_Current < agxv.Count)
            {
                this.BindingContext[aheo].AddNew();
                // ldt_MA is reused for the detail position, since the header row was already
                // committed by EndEdit.
                ldt_MA = this.BindingContext[aheo].Position;
                int li_StockHelp = ahbp.Find(agxv[li_Current][FrmMain.pic_StockCode]);

                // A base unit name is set only for set and child document types, and only when the
                // stock is found in ahbp. It is the stock's base unit when the line uses the
                // stock's own unit, and otherwise the stock's unit.
                if (agxv[li_Current][FrmMain.pic_DocType].ToString().Trim() == LorveNiaUtility.GeneralPurpose.UnitDocTypeSetText
                    || agxv[li_Current][FrmMain.pic_DocType].ToString().Trim() == LorveNiaUtility.GeneralPurpose.UnitDocTypeChildText)
                {
                    if (li_StockHelp != -1)
                    {
                        if (agxv[li_Current][FrmMain.pic_UnitCode].ToString().Trim() == ahbp[li_StockHelp][FrmMain.pic_UnitCode].ToString().Trim())
                        {
                            aheo[ldt_MA][FrmMain.pic_BaseUnitCode] = FrmMain.GetDescription(ahbp[li_StockHelp][FrmMain.pic_BaseUnitCode].ToString().Trim(), ahat);
                        }
                        else
                        {
                            aheo[ldt_MA][FrmMain.pic_BaseUnitCode] = FrmMain.GetDescription(ahbp[li_StockHelp][FrmMain.pic_UnitCode].ToString().Trim(), ahat);
                        }
                    }
                }

                string ls_UnitName = FrmMain.GetDescription(agxv[li_Current][FrmMain.pic_UnitCode].ToString().Trim(), ahat);
                aheo[ldt_MA][FrmMain.pic_UnitCode] = ls_UnitName;
                aheo[ldt_MA][FrmMain.pic_StockName] = agxv[li_Current][FrmMain.pic_StockName];

                try
                {
                    // A quantity that can't be parsed is shown as 0 followed by
                    // pszQtyUnitSeparator and the unit name.
                    ld_TransferQty = double.Parse(agxv[li_Current][FrmMain.pic_TransferQty].ToString());
                }
                catch
                {
                    ld_TransferQty = 0;
                }
                aheo[ldt_MA][FrmMain.pic_TransferQtyStr] = ld_TransferQty.ToString(FrmMain.pszNumberF0) + FrmMain.pszQtyUnitSeparator + ls_UnitName;

                aheo[ldt_MA][FrmMain.picARAPRefNo] = ahbq[ls_Current][FrmMain.picARAPRefNo];
                aheo[ldt_MA][FrmMain.pic_StockCode] = agxv[li_Current][FrmMain.pic_StockCode];
                aheo[ldt_MA][FrmMain.pic_LineNo] = agxv[li_Current][FrmMain.pic_LineNo];
                aheo[ldt_MA][FrmMain.pic_TransferQty] = agxv[li_Current][FrmMain.pic_TransferQty];
                aheo[ldt_MA][FrmMain.picQty] = agxv[li_Current][FrmMain.picQty];
                aheo[ldt_MA][FrmMain.pic_UnitPrice] = agxv[li_Current][FrmMain.pic_UnitPrice];
                aheo[ldt_MA][FrmMain.pic_Amount] = agxv[li_Current][FrmMain.pic_Amount];

                if (li_StockHelp != -1)
                {
                    aheo[ldt_MA][FrmMain.pic_StockBarcode] = ahbp[li_StockHelp][FrmMain.pic_Barcode];
                    aheo[ldt_MA][FrmMain.pic_StockNameEng] = ahbp[li_StockHelp][FrmMain.pic_StockNameEN];
                    aheo[ldt_MA][FrmMain.pic_StockGroupCode] = ahbp[li_StockHelp][FrmMain.pic_StockGroupCode];
                }

                aheo[ldt_MA].EndEdit();
                li_Current = li_Current + 1;
            }

            #endregion
        }
        private void SumStdInventoryH()
        {
            ahoc();

            #region Delete dsAmount
            try
            {
                ahen.Tables[FrmMain.ptd_StkD].Clear();
            }
            catch
            {
            }
            try
            {
                ahen.Tables[FrmMain.ptd_StkH].Clear();
            }
            catch
            {
            }
            #endregion

            double ld_AmountBeforeVAT = 0;
            double ld_AmountTotal = 0;

            #region CreateHead
            // One header is built for every row of ahbq, not only the current one.
            for (int i = 0; i < ahbq.Count; i++)
            {
                this.BindingContext[ahep].AddNew();
                int ls_Current = (this.BindingContext[ahep].Position);

                FrmMain.SetCompanyAddress(ahep[ls_Current].Row);

                int ldt_CustomerVendorHelp = ahej.Find(ahbq[i][FrmMain.picCustomerVendorCode]);
                if (ldt_CustomerVendorHelp != -1)
                {
                    FrmMain.SetVendorAddressS(ahep[ls_Current].Row, ahej[ldt_CustomerVendorHelp].Row);
                }
                try
                {
                    ld_AmountTotal = (double)ahbq[i][FrmMain.picAmountBeforeVAT];
                    ld_AmountBeforeVAT = ld_AmountTotal
                    - (double)ahbq[i][FrmMain.picChargeAmount];
                }
                catch
                {
                    ld_AmountBeforeVAT = 0;
                    ld_AmountTotal = 0;
                }

                #region Copy From Stock To Bill
                ahep[ls_Current][FrmMain.picARAPRefNo] = ahbq[i][FrmMain.picARAPRefNo];
                ahep[ls_Current][FrmMain.picDocDate] = ahbq[i][FrmMain.picDocDate];
                ahep[ls_Current][FrmMain.pic_DocumentNo] = ahbq[i][FrmMain.pic_DocumentNo];
                ahep[ls_Current][FrmMain.pic_CustomerVendorName] = ahbq[i][FrmMain.pic_CustomerVendorName];
                ahep[ls_Current][FrmMain.picVATType] = ahbq[i][FrmMain.picVATType];
                ahep[ls_Current][FrmMain.picChargeAmount] = ahbq[i][FrmMain.picChargeAmount];
                ahep[ls_Current][FrmMain.pic_VatPercentage] = ahbq[i][FrmMain.pic_VatPercentage];
                ahep[ls_Current][FrmMain.picVATTotalAmount] = ahbq[i][FrmMain.picVATTotalAmount];
                ahep[ls_Current][FrmMain.picNetTotalAmount] = ahbq[i][FrmMain.picNetTotalAmount];
                ahep[ls_Current][FrmMain.picTransferAmount] = ld_AmountBeforeVAT;
                ahep[ls_Current][FrmMain.picAmountBeforeVAT] = ahbq[i][FrmMain.picAmountBeforeVAT];
                ahep[ls_Current][FrmMain.picDueDate] = ahbq[i][FrmMain.picDueDate];
                ahep[ls_Current][FrmMain.picCreditDays] = ahbq[i][FrmMain.picCreditDays];
                ahep[ls_Current][FrmMain.pic_ChargeTotalAmount] = ahbq[i][FrmMain.picChargeAmount];
                ahep[ls_Current][FrmMain.pic_NetAmountTotal] = ld_AmountBeforeVAT;
                ahep[ls_Current][FrmMain.pic_AmountTotal] = ahbq[i][FrmMain.picAmountBeforeVAT];
                ahep[ls_Current][FrmMain.picCustomerVendorShortName] = FrmMain.GetDescription
                    (ahbq[i][FrmMain.picCustomerVendorShortName].ToString().Trim(), ahao);
                ahep[ls_Current][FrmMain.picCurrencyCode] = FrmMain.GetDescription
                    (ahbq[i][FrmMain.picCurrencyCode].ToString().Trim(), ahav);
                ahep[ls_Current][FrmMain.pic_TransferAmountStr] =
                    agxx.StrNumber(ld_AmountBeforeVAT.ToString(FrmMain.pszNumberF2), ahbq[i][FrmMain.picCurrencyCode]);
                ahep[ls_Current][FrmMain.pic_TransferNetAmountStr] =
                    agxx.StrNumber(ld_AmountTotal.ToString(FrmMain.pszNumberF2), ahbq[i][FrmMain.picCurrencyCode]);

                ahep[ls_Current][FrmMain.pic_DepartmentCode] = ahbq[i][FrmMain.pic_DepartmentCode];
                ahep[ls_Current][FrmMain.picLocationCode] = FrmMain.GetDescription
                    (ahbq[i][FrmMain.picLocationCode].ToString().Trim(), ahaj);
                ahep[ls_Current][FrmMain.pic_LocationName] = ahbq[i][FrmMain.pic_LocationName];
                ahep[ls_Current][FrmMain.pic_PriceLevel] = ahbq[i][FrmMain.pic_PriceLevel];
                ahep[ls_Current][FrmMain.pic_Remark] = ahbq[i][FrmMain.pic_Remark];
                ahep[ls_Current][FrmMain.pic_ShipName] = ahbq[i][FrmMain.pic_ShipName];
                ahep[ls_Current][FrmMain.pic_ShipAddress] = ahbq[i][FrmMain.pic_ShipAddress];
                ahep[ls_Current][FrmMain.pic_ShipTelephone] = ahbq[i][FrmMain.pic_ShipTelephone];
                #endregion
                FrmMain.SetShipAddress(ahep[ls_Current].Row, ahbq[i].Row);
                ahep[ls_Current].EndEdit();
            }
            #endregion

            // The connection is opened only if closed but is always closed afterwards. A failed
            // load is swallowed, leaving the detail table as it was cleared above.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                ahen.PurchaseDetailR.Load(agxk.ExecuteReader());
            }
            catch { }
            FrmMain.ConnectionStd.Close();

            int li_StockHelp;
            double ld_TransferQty;
            string ls_UnitName;
            int li_Current = 0;

            while (li_Current < aheo.Count)
            {
                // The unit code column is overwritten with its description, so the code is no
                // longer in these rows afterwards.
                ls_UnitName = FrmMain.GetDescription(aheo[li_Current][FrmMain.pic_UnitCode].ToString().Trim(), ahat);
                aheo[li_Current][FrmMain.pic_UnitCode] = ls_UnitName;
                try
                {
                    ld_TransferQty = double.Parse(aheo[li_Current][FrmMain.pic_TransferQty].ToString());
                }
                catch
                {
                    ld_TransferQty = 0;
                }
                aheo[li_Current][FrmMain.pic_TransferQtyStr] = ld_TransferQty.ToString(FrmMain.pszNumberF0) + FrmMain.pszQtyUnitSeparator + ls_UnitName;

                li_StockHelp = ahbp.Find(aheo[li_Current][FrmMain.pic_StockCode]);
                if (li_StockHelp != -1)
                {
                    aheo[li_Current][FrmMain.pic_StockBarcode] = ahbp[li_StockHelp][FrmMain.pic_Barcode];
                    aheo[li_Current][FrmMain.pic_StockNameEng] = ahbp[li_StockHelp][FrmMain.pic_StockNameEN];
                    aheo[li_Current][FrmMain.pic_StockGroupCode] = ahbp[li_StockHelp][FrmMain.pic_StockGroupCode];
                }
                aheo[li_Current].EndEdit();
                li_Current = li_Current + 1;
            }
        }

        private bool CheckStockTransferQty()
        {
            bool lb_Result = true;
            double dt_TransferQty = 0;
            string dt_StockCode;

            for (int i = 0; i < agxv.Count; i++)
            {
                // Only parent document lines are checked against the serial count. The doc type is
                // compared without trimming here.
                if ((this.agxv[i][FrmMain.pic_DocType].ToString() == LorveNiaUtility.GeneralPurpose.UnitDocTypeParentText))
                {
                    // Check Qty
                    try
                    {
                        // With ConvertQty the return quantity is scaled to base units and rounded
                        // to a whole number, since each base unit needs one serial. Example: 2 at
                        // a rate of 12 needs 24 serial rows.
                        dt_TransferQty = (double)agxv[i][FrmMain.pic_TransferQty];

                        if ((bool)agxv[i][FrmMain.pic_ConvertQty] == true)
                        {
                            double l_Rate = FrmMain.GetBaseUnit(agxv[i][FrmMain.pic_StockCode].ToString(), agxv[i][FrmMain.pic_UnitCode].ToString());
                            dt_TransferQty = Convert.ToDouble(Math.Round(
                                Convert.ToDecimal(dt_TransferQty * l_Rate),
                                0, FrmMain.pMRound));
                        }
                    }
                    catch
                    {
                        dt_TransferQty = 0;
                    }

                    // Lines with no quantity, or whose quantity or flag can't be read, are not
                    // checked at all.
                    if (dt_TransferQty <= 0)
                    {
                        continue;
                    }

                    dt_StockCode = agxv[i][FrmMain.pic_StockCode].ToString();
                    // Single quotes are doubled so a stock code containing one can't break the
                    // RowFilter expression. The filter stays on the last checked stock code after
                    // this method returns.
                    ahdo.RowFilter = FrmMain.pic_StockCode + " = '" + dt_StockCode.Replace("'", "''") + "'";

                    // On a mismatch the loop goes on, so every wrong line shows its own warning
                    // before false is returned.
                    if (dt_TransferQty != double.Parse(ahdo.Count.ToString()))
                    {
                        lb_Result = false;

                        MessageBox.Show(FrmMain.GetWord("จำนวนไม่ถูกต้อง") + LorveNiaUtility.GeneralPurpose.EmptyString + dt_StockCode + "กรุณาตรวจสอบ", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                        continue;
                    }
                }
            }
            return lb_Result;
        }
        private void LoadInventorySerial(string ps_DocNo)
        {
            ahkl.DataSource = null;
            try
            {
                ahbu.InventorySerial.Clear();
            }
            catch { }
            agwb.Parameters[FrmMain.picARAPRefNo].Value = ps_DocNo;

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                ahbu.InventorySerial.Load(agwb.ExecuteReader());
            }
            catch { }
            FrmMain.ConnectionStd.Close();

            // Loaded rows are marked unchanged, so only edits made after the load show as changes.
            ahbu.InventorySerial.AcceptChanges();
            ahkl.DataSource = ahdo;
            agxy.pbIsSelectAll = true;
        }
        private void LoadInventorySerialR(object DocNoR)
        {
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            ahbu.InventorySerial1.Clear();
            // The caller passes the customer or vendor code of the current purchase row into this
            // parameter.
            agvv.Parameters[FrmMain.picCustomerVendorCode].Value = DocNoR;

            try
            {
                ahbu.InventorySerial1.Load(agvv.ExecuteReader());
            }
            catch { }
            FrmMain.ConnectionStd.Close();
        }
        private void SetSerialAppendRow(object DocNoR)
        {
            // Deletes run from the last row back, because each deleted row leaves the view and
            // would shift the indexes ahead of it.
            int li_POS = ahdo.Count - 1;
            while (li_POS >= 0)
            {
                ahdo[li_POS].Delete();
                li_POS--;
            }

            int li_Current;
            for (int i = 0; i < ahjw.Count; i++)
            {
                // Every row from ahjw is copied into the filtered ahdo view. The stock code comes
                // from the column default set in ShowSerialDetail.
                this.BindingContext[ahdo].AddNew();
                li_Current = this.BindingContext[ahdo].Position;
                ahdo[li_Current][FrmMain.pic_SerialRefDocNo] = ahjw[i][FrmMain.pic_SerialRefDocNo];
                ahdo[li_Current][FrmMain.pic_SerialNo] = ahjw[i][FrmMain.pic_SerialNo];
                ahdo[li_Current][FrmMain.pic_LotNo] = ahjw[i][FrmMain.pic_LotNo];
                ahdo[li_Current][FrmMain.pic_WarehouseCode] = ahjw[i][FrmMain.pic_WarehouseCode];
                ahdo[li_Current][FrmMain.pic_ShelfCode] = ahjw[i][FrmMain.pic_ShelfCode];
                ahdo[li_Current][FrmMain.pic_ExpireDate] = ahjw[i][FrmMain.pic_ExpireDate];
                ahdo[li_Current].EndEdit();
            }

            // Setting agxz makes SaveSerial recalculate and keeps the Save, Restore and Delete
            // toolbar state.
            agxz = true;
        }

        private void ShowSerialDetail()
        {
            LoadInventorySerialR(ahbq[this.BindingContext[ahbq].Position][FrmMain.picCustomerVendorCode]);
            agyy = 2;
            agxy.pbIsEdit = false;
            ahmk(LorveNiaEnum.RefreshToolbarText.DisableAllExceptDelete);
            ahbg.BringToFront();
            // agzg and agzn hold the current line's unit price and stock code for SaveSerial and
            // SetSerialAppendRow.
            agzg = (double)agxv[this.BindingContext[agxv].Position][FrmMain.pic_UnitPrice];
            agzn = agxv[this.BindingContext[agxv].Position][FrmMain.pic_StockCode].ToString();
            // New rows added to ahdo take this stock code as a default, so they stay inside the
            // filter set on the next line.
            ahdo.Table.Columns[FrmMain.pic_StockCode].DefaultValue = agzn;
            ahdo.RowFilter = FrmMain.pic_StockCode + " = '" + agzn.Replace("'", "''") + "'";
        }

        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            SetSerialAppendRow(agzn);
            agxy.pbIsSelectAll = false;
        }
        private void gridViewS_Click(object sender, EventArgs e)
        {
            this.ahkm.PostEditor();
            this.ahkm.UpdateTotalSummary();
            this.ahri(sender, e);
        }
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
                // Only dates strictly before today are greyed and struck out; a serial that
                // expires today keeps the normal style. A DBNull date fails the cast and is left
                // unstyled by the catch.
                if (DateTime.Compare(ldt_ExpireDate, DateTime.Today) < 0)
                {
                    e.Appearance.ForeColor = SystemColors.ControlDark;
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Strikeout);
                }
            }
            catch { }
        }
        private void gridViewS_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
        {
            // Summary items tagged 1 total their field over selected rows, and items tagged 2
            // count selected rows. Any other tag leaves TotalValue untouched.
            int li_Tag = Convert.ToInt32((e.Item as GridSummaryItem).Tag);
            GridView pl_GridView1 = sender as GridView;

            if (e.SummaryProcess == CustomSummaryProcess.Start)
            {
                ahlh = 0;
                ahli = 0;
            }
            if (e.SummaryProcess == CustomSummaryProcess.Calculate)
            {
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
        private void gridViewS_EditFormClosed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            if (agyc)
            {
                ahkm.CloseEditor();
                ahkm.UpdateCurrentRow();
                agyc = false;
                GridViewS_Leave();
            }
        }
        private void gridViewS_FormEditorClosing(object sender, EventArgs e)
        {
            // agyc marks that the editor is closing. EditFormClosed or MouseUp, whichever runs
            // first, handles it once and resets it, so GridViewS_Leave doesn't run twice for one
            // edit.
            agyc = true;
        }

        private void gridViewS_MouseUp(object sender, EventArgs e)
        {
            bool lb_InEdit = agyc;
            if (lb_InEdit)
            {
                ahkm.CloseEditor();
                ahkm.UpdateCurrentRow();
                agyc = false;
                GridViewS_Leave();
            }
        }

        private void SaveSerial(object sender, EventArgs e)
        {
            if (agya || agxz)
            {
                RemoveBlankSerial();

                double ld_Qty = 0;
                double ld_Rate = 0;
                // The quantity is the number of serial rows left in ahdo, which is filtered to the
                // current stock code in ShowSerialDetail. With ConvertQty the count is turned back
                // into the line's unit, the reverse of CheckStockTransferQty. Example: 30 serials
                // at a rate of 12 give 2.5 when piDecimal allows it.
                ld_Qty = ahdo.Count;
                int li_Current = this.BindingContext[agxv].Position;
                if ((bool)agxv[li_Current][FrmMain.pic_ConvertQty])
                {
                    ld_Rate = FrmMain.GetBaseUnit(agxv[li_Current][FrmMain.pic_StockCode].ToString(), agxv[li_Current][FrmMain.pic_UnitCode].ToString());
                    ld_Qty = Convert.ToDouble(Math.Round(Convert.ToDecimal(ld_Qty / ld_Rate), FrmMain.piDecimal, FrmMain.pMRound));
                }
                if (ld_Qty != 0)
                {
                    // The amount uses the unit price captured in agzg when the serial panel was
                    // opened, rounded to piDecimal with pMRound.
                    agxv[li_Current][FrmMain.pic_Amount] = Math.Round(ld_Qty * agzg, FrmMain.piDecimal, FrmMain.pMRound);
                }
                else
                {
                    agxv[li_Current][FrmMain.pic_Amount] = 0;
                }
                agxv[li_Current][FrmMain.pic_TransferQty] = ld_Qty;
                agxv[li_Current].EndEdit();
                ahob();
            }
            ControlPanel();
        }

        private void RemoveBlankSerial()
        {
            // Commits the cell being edited so the last typed or scanned serial is in the row
            // before the checks below read it.
            ahkm.CloseEditor();
            ahkm.UpdateCurrentRow();

            string ls_SerialNo;
            string ls_SerialNoCurrent = "";
            for (int i = ahdo.Count - 1; i >= 0; i--)
            {
                try
                {
                    ls_SerialNo = ahdo[i][FrmMain.pic_SerialNo].ToString().Trim();
                }
                catch
                {
                    ls_SerialNo = "";
                }
                // Rows are walked from the end because a deleted row drops out of the view and
                // shifts the ones after it. A row is kept only when its trimmed serial is
                // non-blank and Select is true.
                if (string.IsNullOrEmpty(ls_SerialNo) | !(bool)ahdo[i][FrmMain.pic_Select])
                {
                    ahdo[i].Delete();
                }
            }

            // Sorting puts equal serials next to each other, so each one is compared only with the
            // last kept value, seeded from pszSerialNoStart. Example: A, B, B, C keeps C, B, A and
            // deletes the second B. Comparison is on trimmed text, so "B " and "B" count as
            // duplicates.
            ls_SerialNo = FrmMain.pszSerialNoStart;
            ahdo.Sort = FrmMain.pic_SerialNo;
            for (int i = ahdo.Count - 1; i >= 0; i--)
            {
                ls_SerialNoCurrent = ahdo[i][FrmMain.pic_SerialNo].ToString().Trim();
                if (ls_SerialNo == ls_SerialNoCurrent)
                {
                    ahdo[i].Delete();
                }
                else
                {
                    ls_SerialNo = ls_SerialNoCurrent;
                }
            }
            // Clearing the sort puts the remaining rows back in their original order.
            ahdo.Sort = "";
        }

        #endregion
        #region Control
        private void ControlPanel()
        {
            // agyy is 0 for this panel and 2 for the serial panel opened in ShowSerialDetail.
            agyy = 0;
            ahbf.BringToFront();
            // While serial changes are pending (agya or agxz), only Save, Restore and Delete stay
            // enabled. Otherwise the toolbar returns to agxs.
            if (agya || agxz)
            {
                ahmk(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
            }
            else
            {
                ahmk(agxs);
            }

            this.ahhs.Focus();
        }

        #endregion
        #region GridViewAction

        private void GridViewS_Leave()
        {
            if (ahdo.Count == 0)
            {
                return;
            }

            // agyx is the index of the ahdo row being filled. An unknown serial leaves the row as
            // it is. The message is shown only when something was actually entered.
            int li_Find = ahjw.Find(ahdo[agyx][FrmMain.pic_SerialNo]);
            if (li_Find == -1)
            {
                if (!string.IsNullOrEmpty(ahdo[agyx][FrmMain.pic_SerialNo].ToString()))
                {
                    agxx.SendMessageBox(LorveNiaEnum.ErrorMessage.No_Reocord_Founded);
                }
                return;
            }

            ahdo[agyx][FrmMain.pic_SerialRefDocNo] = ahjw[li_Find][FrmMain.pic_SerialRefDocNo];
            ahdo[agyx][FrmMain.pic_LotNo] = ahjw[li_Find][FrmMain.pic_LotNo];
            ahdo[agyx][FrmMain.pic_WarehouseCode] = ahjw[li_Find][FrmMain.pic_WarehouseCode];
            ahdo[agyx][FrmMain.pic_ShelfCode] = ahjw[li_Find][FrmMain.pic_ShelfCode];
            ahdo[agyx][FrmMain.pic_ExpireDate] = ahjw[li_Find][FrmMain.pic_ExpireDate];
            // A serial found in ahjw is marked selected, so RemoveBlankSerial and the summaries
            // count it.
            ahdo[agyx][FrmMain.pic_Select] = true;
            ahdo[agyx].EndEdit();
            ahkm.UpdateCurrentRow();
            // A blank row is appended and focus moves down into column ahkn, so the next scan
            // lands in an empty row.
            this.BindingContext[ahdo].AddNew();
            this.BindingContext[ahdo].EndCurrentEdit();
            ahkl.RefreshDataSource();
            ahkm.FocusedColumn = ahkn;
            ahkm.FocusedRowHandle = ahkm.FocusedRowHandle + 1;
            ahkl.Focus();
        }

        #endregion

    }
}
