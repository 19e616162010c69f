using System;
using System.Data;
using System.Windows.Forms;
using static LorveNia.LorveNiaEnum;

namespace LorveNia
{
    partial class FrmSalesRT
    {
        private void AddNewSetOrders()
        {
            int i;
            int j;
            pbCanSave = false;
            i = this.BindingContext[drawOrderSetMem].Position;//ตำแหน่ง Row ของ Item Set
            j = this.BindingContext[drawSaleOrderDetail].Position;//ตำแหน่ง Row ของ SaleOrder Detail
            if (i == -1)
            {
                return;
            }
            if (j == -1)
            {
                return;
            }
            tabView.SelectedIndex = 0;
            this.BindingContext[tSaleOrderDetailSet].AddNew();
            drvSaleOrderDetailSet = (DataRowView)this.BindingContext[tSaleOrderDetailSet].Current;
            drvSaleOrderDetailSet[dcItemID] = drawOrderSetMem[i][dcItemID];
            drvSaleOrderDetailSet[dcSaleOrderDocNo] = "";
            drvSaleOrderDetailSet[dcSetStatus] = psSetStatusNew;
            drvSaleOrderDetailSet[dcBarcode] = drawOrderSetMem[i][dcBarcode];
            drvSaleOrderDetailSet[dcQuantity] = drawOrderSetMem[i][dcQuantity];
            drvSaleOrderDetailSet[dcQuantityPerSet] = drawOrderSetMem[i][dcQuantityPerSet];
            drvSaleOrderDetailSet[dcItemName] = drawOrderSetMem[i][dcItemName];
            drvSaleOrderDetailSet[dcShortName] = drawOrderSetMem[i][dcShortName];
            drvSaleOrderDetailSet[dcLocationID] = drawOrderSetMem[i][dcLocationID];
            drvSaleOrderDetailSet[dcUnitOfMeasureID] = drawOrderSetMem[i][dcUnitOfMeasureID];
            drvSaleOrderDetailSet[dcManyUnits] = drawOrderSetMem[i][dcManyUnits];
            drvSaleOrderDetailSet[dcDocNo] = txtDocNo.Text;
            drvSaleOrderDetailSet[dcStockQuantity] = drawOrderSetMem[i][dcQuantity];
            drvSaleOrderDetailSet[dcPrice] = drawOrderSetMem[i][dcPrice];
            drvSaleOrderDetailSet[dcStockPrice] = drawOrderSetMem[i][dcStockPrice];
            drvSaleOrderDetailSet[dcDiscountAmount] = drawOrderSetMem[i][dcDiscountAmount];
            drvSaleOrderDetailSet[dcAmount] = drawOrderSetMem[i][dcAmount];
            drvSaleOrderDetailSet[dcItemType] = drawOrderSetMem[i][dcItemType];
            drvSaleOrderDetailSet[dcDocDate] = dtpDocDate.Value.Date;
            drvSaleOrderDetailSet[dcVatType] = drawOrderSetMem[i][dcVatType];
            drvSaleOrderDetailSet[dcVatAmount] = drawOrderSetMem[i][dcVatAmount];
            drvSaleOrderDetailSet[dcSetDocNo] = drawOrderSetMem[i][dcDocNo];
            drvSaleOrderDetailSet[dcCost] = drawOrderSetMem[i][dcCost];
            drvSaleOrderDetailSet[dcLotNo] = drawOrderSetMem[i][dcLotNo];
            drvSaleOrderDetailSet[dcExpireDate] = drawOrderSetMem[i][dcExpireDate];
            drvSaleOrderDetailSet[dcRefRowID] = drawOrderSetMem[i][dcRowID].ToString();
            drvSaleOrderDetailSet.EndEdit();

            drawSaleOrderDetail[j][dcDescription] = txtDescription.Text + "»" + drawOrderSetMem[i][dcDocNo].ToString();
            drawSaleOrderDetail[j][dcRefDocNo] = drawOrderSetMem[i][dcDocNo];
            drawSaleOrderDetail[j].EndEdit();

            RecalSelectedAmount();
            if (pbSaving || pbEdited)
            {
                RefreshToolbar(RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
            }
            else
            {
                DetailEdited();
            }
            pbCanSave = true;
        }

        #region Get Discount

        private double GetDiscount(string cust, string item, double qty)
        {
            double ldQtyPer = 0;
            double ldValue = 0;
            double ldDiscount = 0;
            bool lbPercent = false;
            bool lbQtyPer = false;
            bool lbAllItems = false;
            dvDiscount.RowFilter = psCustomerFilter + cust.Replace(psQuote, psEscapedQuote) + psQuote;

            for (int i = 0; i < dvDiscount.Count; i++)
            {
                lbPercent = false;
                lbQtyPer = false;
                lbAllItems = false;
                ldQtyPer = 0;
                ldValue = 0;
                try
                {
                    lbPercent = (bool)dvDiscount[i][dcIsPercent];
                }
                catch
                {
                }
                try
                {
                    lbQtyPer = (bool)dvDiscount[i][dcQtyPer];
                }
                catch
                {
                }
                try
                {
                    lbAllItems = (bool)dvDiscount[i][dcAllItems];
                }
                catch
                {
                }
                try
                {
                    ldQtyPer = (double)dvDiscount[i][dcQuantity];
                }
                catch
                {
                }
                try
                {
                    ldValue = (double)dvDiscount[i][dcPrice];
                }
                catch
                {
                }

                if (!lbPercent)
                {
                    if (lbAllItems)
                    {
                        if (lbQtyPer)
                        {
                            ldDiscount = Math.Round(Math.Floor(qty / ldQtyPer) * ldValue, FrmMain.piDecimal, FrmMain.pMRound);
                        }
                        else
                        {
                            ldDiscount = ldValue;
                        }
                        break;
                    }
                    if (item == dvDiscount[i][dcDiscountItemID].ToString())
                    {
                        if (lbQtyPer)
                        {
                            ldDiscount = Math.Round(Math.Floor(qty / ldQtyPer) * ldValue, FrmMain.piDecimal, FrmMain.pMRound);
                        }
                        else
                        {
                            ldDiscount = ldValue;
                        }
                        break;
                    }
                    continue;
                }

                if (lbAllItems)
                {
                    if (qty >= ldQtyPer)
                    {
                        ldDiscount = Math.Round(qty * ldValue / 100d, FrmMain.piDecimal, FrmMain.pMRound);
                    }
                }
                else if (item == dvDiscount[i][dcDiscountItemID].ToString() && qty >= ldQtyPer)
                {
                    ldDiscount = Math.Round(qty * ldValue / 100d, FrmMain.piDecimal, FrmMain.pMRound);
                }
            }
            return ldDiscount;
        }
        #endregion

        #region Check Stock Quantity

        private bool CheckStockQuantity()
        {
            bool lbOk = true;
            string lsMessage = FrmMain.GetWord(msgStockNotEnough);
            if (string.IsNullOrEmpty(lsMessage))
            {
                lsMessage = psStockNotEnough;
            }
            double ldQty;
            double ldStock;
            int liRowID = 0;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            string lsRowID = "";
            for (int i = 0; i < tSaleOrderDetailSet.Count; i++)
            {
                lsRowID = tSaleOrderDetailSet[i][dcRefRowID].ToString();
                if (!string.IsNullOrEmpty(lsRowID))
                {
                    try
                    {
                        ldQty = (double)tSaleOrderDetailSet[i][dcQuantity];
                    }
                    catch
                    {
                        ldQty = 0;
                    }
                    try
                    {
                        liRowID = int.Parse(lsRowID);
                    }
                    catch
                    {
                        liRowID = -1;
                    }
                    cmdStockQuantity.Parameters[dcRowID].Value = liRowID;
                    if (ldQty > 0)
                    {
                        try
                        {
                            ldStock = double.Parse(cmdStockQuantity.ExecuteScalar().ToString());
                        }
                        catch
                        {
                            ldStock = 0;
                        }
                        if (ldStock < ldQty)
                        {
                            lbOk = false;
                            MessageBox.Show(lsMessage + psItemOpen + tSaleOrderDetailSet[i][dcItemID].ToString() + psItemClose,
                                FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
            }
            FrmMain.ConnectionStd.Close();
            return lbOk;
        }
        #endregion
    }
}
