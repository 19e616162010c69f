/*
 * Takes a sold quantity of one item out of its stock lots and totals what that quantity costs,
 * working inside the open transaction FrmMain.pTransaction. LocalStockOut and LocalStockIn follow
 * the same order. They read the item's totals through ayp, reload bgv.PurchaseDetailLog, walk the
 * rows of bjm and update each lot with azc, re-reading its balance through azd when an update
 * changes no row. Last comes one item-level update: ayq in LocalStockOut, ayr in LocalStockIn.
 * Every write runs only while the shared flag bca is true, and a shortfall that stops the save
 * rolls the transaction back and clears bca. Both methods finish by storing the summed cost in
 * bdi.
 */
using System;
using System.Windows.Forms;
using SpreadsheetGear;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using System.Data.Odbc;

namespace LorveNia
{
    public partial class FrmSalesInvoice : MDIForm
    {

        /// <summary>
        /// pdQty is the quantity to take, pszRefID the item id used by every command, and pdNetT is
        /// subtracted from the item's Local_Price for ?p3. An empty psJobNo reloads
        /// PurchaseDetailLog through ayy instead of ayz. Cost methods 0, 1 and 3 walk bjm from the
        /// first row to the last. Any other method walks from the last row back to the first.
        /// </summary>
        private void LocalStockOut(double pdQty, double pdNetT, string pszRefID, string pszInID, string psJobNo)
        {
            // Unit cost applied to the current lot. After the walk it holds the cost of the last
            // lot drawn, and the final update passes that value to ayq.
            double ldCost = 0;
            double ldFirstCost = 0;
            double ldQty = 0;
            // Quantity still free in the current lot, which is QTY minus Price. After an azd
            // re-read it is capped at ldQty.
            double ldStock = 0;
            // Set to Average_Cost only when bgq finds the item and its Cost_Method is 3. It stays
            // 0 in every other case, so method 3 then falls back to each lot's own First_Cost.
            double ldActualStock = 0;
            int liCostM = 0;
            // Rows changed by the most recent write. A value of 0 means nothing was changed. It is
            // not reset between writes, so when bca is false and a write is skipped, the previous
            // count stays.
            int liResult = 0;
            double ldUsed = 0;
            // ldBal1 and ldBal2 take the QTY and Price that azd reads back for one lot. Their
            // difference is the lot's balance.
            double ldBal1 = 0;
            double ldBal2 = 0;
            double ldBHAmt = 0;
            // Counts down the quantity still to be taken. pdQty keeps the original amount for the
            // final update.
            ldQty = pdQty;
            // Sum, over the lots drawn, of quantity times unit cost, with each product rounded to
            // FrmMain.piDecimalC places.
            double ldGrandCost = 0;
            double ldPrice = 0;
            double ldLocalPrice = 0;
            double ldAvgCost = 0;
            // If ayp returns several rows, the values of the last row are the ones kept. A field
            // that fails to parse keeps its earlier value, which is 0 at the start.
            ayp.Parameters["@Item_ID"].Value = pszRefID;

            bbb = ayp.ExecuteReader();
            while (bbb.Read())
            {
                try
                {
                    ldPrice = double.Parse(bbb["Price"].ToString());
                }
                catch
                { 
                }
                try
                {
                    ldLocalPrice = double.Parse(bbb["Local_Price"].ToString());
                }
                catch
                {
                }
                try
                {
                    // BF_AMT replaces the summed cost when the item's Price equals pdQty; see the
                    // checks after the walk.
                    ldBHAmt = double.Parse(bbb["BF_AMT"].ToString());
                }
                catch
                {
                }
                try
                {
                    ldFirstCost = double.Parse(bbb["First_Cost"].ToString());
                }
                catch
                {
                }
                try
                {
                    ldAvgCost = double.Parse(bbb["Average_Cost"].ToString());
                }
                catch
                {
                }
            }
            // bbb is closed before the next command runs. The same variable is reused for the azd
            // reads inside the walk.
            bbb.Close();
            // Find returns -1 when bgq has no row for the item, and the default cost method
            // FrmMain.piCost is then used. In that case ldActualStock stays 0 even if piCost is 3.
            int liRow = bgq.Find(pszRefID);
            if (liRow != -1)
            {
                try
                {
                    // A Cost_Method that is blank or not an integer falls back to FrmMain.piCost
                    // as well.
                    liCostM = int.Parse(bgq[liRow]["Cost_Method"].ToString().Trim());
                }
                catch
                {
                    liCostM = FrmMain.piCost;
                }
                if (liCostM == 3)
                {
                    ldActualStock = ldAvgCost;
                }
            }
            else
            {
                liCostM = FrmMain.piCost;
            }

            try
            {
                // PurchaseDetailLog is cleared only when bjm has rows, and the reader below is
                // then loaded into it.
                if (bjm.Count > 0)
                {
                    bgv.PurchaseDetailLog.Clear();
                }

                // Without a job number the reload is filtered by item only. With one, ayz filters
                // by item and by psJobNo as its Invoice_ID.
                if (string.IsNullOrEmpty(psJobNo))
                {
                    ayy.Parameters["@Item_ID"].Value = pszRefID;
                    bgv.PurchaseDetailLog.Load(ayy.ExecuteReader());
                }
                else
                {
                    ayz.Parameters["@Item_ID"].Value = pszRefID;
                    ayz.Parameters["@Invoice_ID"].Value = psJobNo;
                    bgv.PurchaseDetailLog.Load(ayz.ExecuteReader());
                }
            }
            catch (Exception Ex)
            {
                // A failed reload is only shown. The walk below still runs over bjm as it stands.
                MessageBox.Show(Ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }


            try
            {
                // Cost methods 0, 1 and 3 take lots from index 0 upward.
                if (liCostM == 0 | liCostM == 1 | liCostM == 3)
                {
                    for (int i = 0; i < bjm.Count; i++)
                    {
                        // Method 0 applies the item's own First_Cost from ayp to every lot. Method
                        // 3 applies Average_Cost when it is above 0. Otherwise each lot's own
                        // First_Cost is used.
                        if (liCostM == 0)
                        {
                            ldCost = ldFirstCost;
                        }
                        else if (liCostM == 3 & ldActualStock > 0)
                        {
                            ldCost = ldActualStock;
                        }
                        else
                        {
                            try
                            {
                                // A DBNull or non-double value makes the cast throw, and the lot
                                // is then costed at 0.
                                ldCost = (double)bjm[i]["First_Cost"];
                            }
                            catch
                            {
                                ldCost = 0;
                            }
                        }
                        try
                        {
                            // Price is treated as the part of the lot already used, since it is
                            // subtracted from QTY below. A missing value counts as 0.
                            ldUsed = (double)bjm[i]["Price"];
                        }
                        catch
                        {
                            ldUsed = 0;
                        }
                        // azc's statement is chosen by whether ldUsed is 0. Both forms are given
                        // ?p1, ?p2 and Inventory_Qty_ID.
                        if (ldUsed == 0)
                        {
                            azc.CommandText = bv.axad(57345);
                        }
                        else
                        {
                            azc.CommandText = bv.axad(49633);
                        }
                        // This cast is not wrapped in its own try, so a QTY that is not a double
                        // throws to the outer catch, which rolls back.
                        ldStock = (double)bjm[i]["QTY"] - ldUsed;
                        // The whole remaining quantity fits in this lot. Example: ldQty 2 against
                        // QTY 10 with Price 6 gives ldStock 4, so all 2 are written to this lot.
                        if (ldQty <= ldStock)
                        {
                            // The same quantity goes to both ?p1 and ?p2.
                            azc.Parameters["?p1"].Value = ldQty;
                            azc.Parameters["?p2"].Value = ldQty;
                            azc.Parameters["Inventory_Qty_ID"].Value = bjm[i]["Inventory_Qty_ID"];
                        
                            try
                            {
                                // While bca is false the write is skipped and liResult keeps its
                                // earlier value.
                                if (bca)
                                {
                                    liResult = azc.ExecuteNonQuery();
                                }
                            }
                            catch (Exception Ex)
                            {
                                cau(Ex.Message);
                            }
                            // No row changed, so the lot's balance is re-read with azd and written
                            // instead, up to ldQty, and the cost below then uses that balance. If
                            // that changes no row either, the save stops with the negative-stock
                            // message and the transaction is rolled back.
                            if (liResult == 0)
                            {
                                // Repeats until a write changes a row or bca turns false. Each
                                // pass re-reads the lot through azd before writing again.
                                do
                                {
                                    azd.Parameters["Inventory_Qty_ID"].Value = bjm[i]["Inventory_Qty_ID"];
                                    bbb = azd.ExecuteReader();
                                    while (bbb.Read())
                                    {
                                        try
                                        {
                                            ldBal1 = double.Parse(bbb["QTY"].ToString());
                                        }
                                        catch
                                        {
                                            ldBal1 = 0;
                                        }
                                        try
                                        {
                                            ldBal2 = double.Parse(bbb["Price"].ToString());
                                        }
                                        catch
                                        {
                                            ldBal2 = 0;
                                        }
                                    }
                                    bbb.Close();
                                    // Example: azd returns QTY 10 and Price 8.5 while ldQty is 3,
                                    // so ldStock is 1.5 and 1.5 is written.
                                    ldStock = Math.Round(ldBal1 - ldBal2, FrmMain.piDecimalC);
                                    // The write never takes more than is still wanted. For QTY 10,
                                    // Price 2 and ldQty 3, the balance of 8 is cut to 3.
                                    if (ldStock > ldQty)
                                    {
                                        ldStock = ldQty;
                                    }
                                    azc.Parameters["?p1"].Value = ldStock;
                                    azc.Parameters["?p2"].Value = ldStock;
                                    azc.Parameters["Inventory_Qty_ID"].Value = bjm[i]["Inventory_Qty_ID"];
                                    try
                                    {
                                        if (bca)
                                        {
                                            liResult = azc.ExecuteNonQuery();
                                        }
                                    }
                                    catch (Exception Ex)
                                    {
                                        cau(Ex.Message);
                                    }
                                    if (liResult == 0 && bca)
                                    {
                                        cau(FrmMain.GetWord("พบสต๊อกสินค้าติดลบ") + " " + pszRefID);
                                    }
                                } while (liResult == 0 && bca);
                                // After a re-read the cost uses the quantity actually written,
                                // ldStock, not ldQty.
                                ldGrandCost = ldGrandCost + Math.Round(ldStock * ldCost, FrmMain.piDecimalC);
                            }
                            else
                            {
                                // Example: ldQty 2 at cost 50 adds 100.
                                ldGrandCost = ldGrandCost + Math.Round(ldQty * ldCost, FrmMain.piDecimalC);
                            }
                            // On the plain path ldStock is at least ldQty, so the result is 0 or
                            // below and the loop ends. Example: 2 - 4 = -2. After a capped re-read
                            // the result can stay positive, for example 3 - 1.5 = 1.5, and the
                            // walk moves on to the next lot.
                            ldQty = Math.Round(ldQty - ldStock, FrmMain.piDecimalC);
                            if (ldQty <= 0)
                            {
                                break;
                            }
                        }
                        else
                        {
                            // This lot holds less than is still wanted, so all of its free
                            // quantity ldStock is written.
                            azc.Parameters["?p1"].Value = ldStock;
                            azc.Parameters["?p2"].Value = ldStock;
                            azc.Parameters["Inventory_Qty_ID"].Value = bjm[i]["Inventory_Qty_ID"];
                            try
                            {
                                if (bca)
                                {
                                    liResult = azc.ExecuteNonQuery();
                                }
                            }
                            catch (Exception Ex)
                            {
                                cau(Ex.Message);
                            }
                            if (liResult == 0)
                            {
                                do
                                {
                                    azd.Parameters["Inventory_Qty_ID"].Value = bjm[i]["Inventory_Qty_ID"];
                                    bbb = azd.ExecuteReader();
                                    while (bbb.Read())
                                    {
                                        try
                                        {
                                            ldBal1 = double.Parse(bbb["QTY"].ToString());
                                        }
                                        catch
                                        {
                                            ldBal1 = 0;
                                        }
                                        try
                                        {
                                            ldBal2 = double.Parse(bbb["Price"].ToString());
                                        }
                                        catch
                                        {
                                            ldBal2 = 0;
                                        }
                                    }
                                    bbb.Close();
                                    ldStock = Math.Round(ldBal1 - ldBal2, FrmMain.piDecimalC);
                                    if (ldStock > ldQty)
                                    {
                                        ldStock = ldQty;
                                    }
                                    azc.Parameters["?p1"].Value = ldStock;
                                    azc.Parameters["?p2"].Value = ldStock;
                                    azc.Parameters["Inventory_Qty_ID"].Value = bjm[i]["Inventory_Qty_ID"];
                                    try
                                    {
                                        if (bca)
                                        {
                                            liResult = azc.ExecuteNonQuery();
                                        }
                                    }
                                    catch (Exception Ex)
                                    {
                                        cau(Ex.Message);
                                    }
                                    if (liResult == 0 && bca)
                                    {
                                        cau(FrmMain.GetWord("พบสต๊อกสินค้าติดลบ") + " " + pszRefID);
                                    }
                                } while (liResult == 0 && bca);
                            }
                            // For method 1, ldCost is read again from this lot's First_Cost.
                            // Methods 0 and 3 keep the cost chosen at the top of this pass.
                            if (liCostM == 1)
                            {
                                try
                                {
                                    ldCost = (double)bjm[i]["First_Cost"];
                                }
                                catch
                                {
                                    ldCost = 0;
                                }
                            }
                            // Example: 3 free at cost 40 adds 120, and ldQty drops from 5 to 2.
                            ldGrandCost = ldGrandCost + Math.Round(ldStock * ldCost, FrmMain.piDecimalC);
                            ldQty = Math.Round(ldQty - ldStock, FrmMain.piDecimalC);
                            if (ldQty <= 0)
                            {
                                break;
                            }
                        }
                    }
                    // Lots ran out with quantity still wanted. With FrmMain.pbZeroStock set the
                    // shortfall is let through and ayq still runs.
                    if (ldQty > 0 & !FrmMain.pbZeroStock)
                    {
                        bca = false;
                        FrmMain.pTransaction.Rollback();
                        MessageBox.Show(FrmMain.GetWord("พบสต๊อกสินค้าติดลบ") + " " + pszRefID, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        // Methods 0 and 3 use the statement with FrmMain.pszRoundMoney in its text,
                        // with a First_Cost of 0. Method 1 passes ldCost, which is the cost of the
                        // last lot drawn.
                        if (liCostM == 0 | liCostM == 3)
                        {
                            // In this form ?p2 carries the sold quantity pdQty rather than a cost.
                            ayq.CommandText = bv.axad(57590) + FrmMain.pszRoundMoney + bv.axad(58118);
                            ayq.Parameters["First_Cost"].Value = 0;
                            ayq.Parameters["?p2"].Value = pdQty;
                        }
                        else
                        {
                            ayq.CommandText = bv.axad(58318);
                            ayq.Parameters["First_Cost"].Value = ldCost;
                            // When the item's Price equals the quantity sold, ?p2 gets BF_AMT
                            // instead of the summed lot cost. The test is an exact double
                            // comparison.
                            if (ldPrice == pdQty)
                            {
                                ayq.Parameters["?p2"].Value = ldBHAmt;
                            }
                            else
                            {
                                ayq.Parameters["?p2"].Value = ldGrandCost;
                            }
                        }
                        // Example: Price 10, pdQty 10 and BF_AMT 500 give ?p3 = 0 and a reported
                        // cost of 500. Otherwise ?p3 is Local_Price minus pdNetT, for example 1200
                        // - 300 = 900.
                        if (ldPrice == pdQty)
                        {
                            ayq.Parameters["?p3"].Value = 0;
                            if (ldBHAmt > 0)
                            {
                                ldGrandCost = ldBHAmt;
                            }
                        }
                        else
                        {
                            ayq.Parameters["?p3"].Value = Math.Round(ldLocalPrice - pdNetT, FrmMain.piDecimalC);
                        }
                        ayq.Parameters["?p8"].Value = FrmMain.psEmployee_id;
                        // In this branch ?p4 carries ldCost and ?p5 is 0. The reverse walk swaps
                        // these two.
                        ayq.Parameters["?p4"].Value = ldCost;
                        ayq.Parameters["?p5"].Value = 0;
                        // Price and Local_Price both receive pdQty.
                        ayq.Parameters["Price"].Value = pdQty;
                        ayq.Parameters["Local_Price"].Value = pdQty;
                        ayq.Parameters["?p9"].Value = FrmMain.pdTimeStamp;
                        ayq.Parameters["@Item_ID"].Value = pszRefID;
                        try
                        {
                            if (bca)
                            {
                                liResult = ayq.ExecuteNonQuery();
                            }
                        }
                        catch (Exception Ex)
                        {
                            cau(Ex.Message);
                        }
                        // No row changed on the item update: the transaction is rolled back unless
                        // FrmMain.pbZeroStock allows it.
                        if ((liResult == 0) & !FrmMain.pbZeroStock)
                        {
                            bca = false;
                            FrmMain.pTransaction.Rollback();
                            MessageBox.Show(FrmMain.GetWord("พบสต๊อกสินค้าติดลบ") + " " + pszRefID, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                else
                {
                    // Any other cost method takes lots from the last row back to the first, and
                    // each lot is always costed at its own First_Cost.
                    int liCount = bjm.Count - 1;
                    for (int i = liCount; i >= 0; i += -1)
                    {
                        try
                        {
                            ldCost = (double)bjm[i]["First_Cost"];
                        }
                        catch
                        {
                            ldCost = 0;
                        }
                        try
                        {
                            ldUsed = (double)bjm[i]["Price"];
                        }
                        catch
                        {
                            ldUsed = 0;
                        }
                        if (ldUsed == 0)
                        {
                            azc.CommandText = bv.axad(57345);
                        }
                        else
                        {
                            azc.CommandText = bv.axad(49633);
                        }
                        ldStock = (double)bjm[i]["QTY"] - ldUsed;
                        // Same fit test as the forward walk: when the remaining quantity fits this
                        // lot, it is written in full.
                        if (ldQty <= ldStock)
                        {
                            azc.Parameters["?p1"].Value = ldQty;
                            azc.Parameters["?p2"].Value = ldQty;
                            azc.Parameters["Inventory_Qty_ID"].Value = bjm[i]["Inventory_Qty_ID"];

                            try
                            {
                                if (bca)
                                {
                                    liResult = azc.ExecuteNonQuery();
                                }
                            }
                            catch (Exception Ex)
                            {
                                cau(Ex.Message);
                            }
                            // Same re-read loop as the forward walk, repeating until a row changes
                            // or bca turns false.
                            if (liResult == 0)
                            {
                                do
                                {
                                    azd.Parameters["Inventory_Qty_ID"].Value = bjm[i]["Inventory_Qty_ID"];
                                    bbb = azd.ExecuteReader();
                                    while (bbb.Read())
                                    {
                                        try
                                        {
                                            ldBal1 = double.Parse(bbb["QTY"].ToString());
                                        }
                                        catch
                                        {
                                            ldBal1 = 0;
                                        }
                                        try
                                        {
                                            ldBal2 = double.Parse(bbb["Price"].ToString());
                                        }
                                        catch
                                        {
                                            ldBal2 = 0;
                                        }
                                    }
                                    bbb.Close();
                                    ldStock = Math.Round(ldBal1 - ldBal2, FrmMain.piDecimalC);
                                    if (ldStock > ldQty)
                                    {
                                        ldStock = ldQty;
                                    }
                                    azc.Parameters["?p1"].Value = ldStock;
                                    azc.Parameters["?p2"].Value = ldStock;
                                    azc.Parameters["Inventory_Qty_ID"].Value = bjm[i]["Inventory_Qty_ID"];
                                    try
                                    {
                                        if (bca)
                                        {
                                            liResult = azc.ExecuteNonQuery();
                                        }
                                    }
                                    catch (Exception Ex)
                                    {
                                        cau(Ex.Message);
                                    }
                                    if (liResult == 0 && bca)
                                    {
                                        cau(FrmMain.GetWord("พบสต๊อกสินค้าติดลบ") + " " + pszRefID);
                                    }
                                } while (liResult == 0 && bca);
                                ldGrandCost = ldGrandCost + Math.Round(ldStock * ldCost, FrmMain.piDecimalC);
                            }
                            else
                            {
                                ldGrandCost = ldGrandCost + Math.Round(ldQty * ldCost, FrmMain.piDecimalC);
                            }
                            // A full write leaves 0 or less here and ends the walk. A capped
                            // re-read can leave a positive remainder for the next row back.
                            ldQty = Math.Round(ldQty - ldStock, FrmMain.piDecimalC);
                            if (ldQty <= 0)
                            {
                                break;
                            }
                        }
                        else
                        {

                            // This lot is short, so all of its free quantity is written.
                            azc.Parameters["?p1"].Value = ldStock;
                            azc.Parameters["?p2"].Value = ldStock;
                            azc.Parameters["Inventory_Qty_ID"].Value = bjm[i]["Inventory_Qty_ID"];
                            try
                            {
                                if (bca)
                                {
                                    liResult = azc.ExecuteNonQuery();
                                }
                            }
                            catch (Exception Ex)
                            {
                                cau(Ex.Message);
                            }
                            if (liResult == 0)
                            {
                                do
                                {
                                    azd.Parameters["Inventory_Qty_ID"].Value = bjm[i]["Inventory_Qty_ID"];
                                    bbb = azd.ExecuteReader();
                                    while (bbb.Read())
                                    {
                                        try
                                        {
                                            ldBal1 = double.Parse(bbb["QTY"].ToString());
                                        }
                                        catch
                                        {
                                            ldBal1 = 0;
                                        }
                                        try
                                        {
                                            ldBal2 = double.Parse(bbb["Price"].ToString());
                                        }
                                        catch
                                        {
                                            ldBal2 = 0;
                                        }
                                    }
                                    bbb.Close();
                                    ldStock = Math.Round(ldBal1 - ldBal2, FrmMain.piDecimalC);
                                    if (ldStock > ldQty)
                                    {
                                        ldStock = ldQty;
                                    }
                                    azc.Parameters["?p1"].Value = ldStock;
                                    azc.Parameters["?p2"].Value = ldStock;
                                    azc.Parameters["Inventory_Qty_ID"].Value = bjm[i]["Inventory_Qty_ID"];
                                    try
                                    {
                                        if (bca)
                                        {
                                            liResult = azc.ExecuteNonQuery();
                                        }
                                    }
                                    catch (Exception Ex)
                                    {
                                        cau(Ex.Message);
                                    }
                                    if (liResult == 0 && bca)
                                    {
                                        cau(FrmMain.GetWord("พบสต๊อกสินค้าติดลบ") + " " + pszRefID);
                                    }
                                } while (liResult == 0 && bca);
                            }
                            // First_Cost is read again here, giving the same value read at the top
                            // of this pass.
                            try
                            {
                                ldCost = (double)bjm[i]["First_Cost"];
                            }
                            catch
                            {
                                ldCost = 0;
                            }
                            // Example: 4 free at cost 25 adds 100 and leaves ldQty 1 for the next
                            // lot back.
                            ldGrandCost = ldGrandCost + Math.Round(ldStock * ldCost, FrmMain.piDecimalC);
                            ldQty = Math.Round(ldQty - ldStock, FrmMain.piDecimalC);
                            if (ldQty <= 0)
                            {
                                break;
                            }
                        }
                    }
                    // A shortfall here rolls back whether or not FrmMain.pbZeroStock is set.
                    if (ldQty > 0)
                    {
                        bca = false;
                        FrmMain.pTransaction.Rollback();
                        MessageBox.Show(FrmMain.GetWord("พบสต๊อกสินค้าติดลบ") + " " + pszRefID, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        // A third statement is used here. When Price equals pdQty, ?p3 gets
                        // Local_Price unchanged rather than the 0 used in the forward walk.
                        ayq.CommandText = bv.axad(57905);

                        ayq.Parameters["First_Cost"].Value = ldCost;
                        if (ldPrice == pdQty)
                        {
                            ayq.Parameters["?p2"].Value = ldBHAmt;
                            ayq.Parameters["?p3"].Value = ldLocalPrice;
                            if (ldBHAmt > 0)
                            {
                                ldGrandCost = ldBHAmt;
                            }
                        }
                        else
                        {
                            ayq.Parameters["?p2"].Value = ldGrandCost;
                            ayq.Parameters["?p3"].Value = Math.Round(ldLocalPrice - pdNetT, FrmMain.piDecimalC);
                        }
                        ayq.Parameters["?p8"].Value = FrmMain.psEmployee_id;
                        // ?p4 is 0 and ?p5 carries ldCost, the reverse of the forward walk.
                        ayq.Parameters["?p4"].Value = 0;
                        ayq.Parameters["?p5"].Value = ldCost;
                        ayq.Parameters["Price"].Value = pdQty;
                        ayq.Parameters["Local_Price"].Value = pdQty;
                        ayq.Parameters["?p9"].Value = FrmMain.pdTimeStamp;
                        ayq.Parameters["@Item_ID"].Value = pszRefID;

                        try
                        {
                            if (bca)
                            {
                                liResult = ayq.ExecuteNonQuery();
                            }
                        }
                        catch (Exception Ex)
                        {
                            cau(Ex.Message);
                        }
                        // Tested only while bca is still true, so a rollback that already happened
                        // is not repeated. FrmMain.pbZeroStock is not consulted here.
                        if (bca && liResult == 0)
                        {
                            bca = false;
                            FrmMain.pTransaction.Rollback();
                            MessageBox.Show(FrmMain.GetWord("พบสต๊อกสินค้าติดลบ") + " " + pszRefID, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors outside the per-command catches are shown, and an open transaction is
                // rolled back here.
                if (bca)
                {
                    bca = false;
                    FrmMain.pTransaction.Rollback();
                }
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Set on every path that reaches this point, including after a rollback. When Price
            // equals pdQty and BF_AMT is above 0, the value is BF_AMT.
            bdi = ldGrandCost;

        }

        /// <summary>
        /// Uses the same lot walk as LocalStockOut, always forward and always at each lot's own
        /// First_Cost. It then uses ayr to write the item's remaining Price, BF_AMT and unit cost
        /// to the row whose Inventory_Qty_ID ayp returned. bdi receives the summed cost.
        /// </summary>
        private void LocalStockIn(double pdQty, string pszRefID, string psJobNo)
        {
            double ldQty = 0;
            double ldStock = 0;
            int liResult = 0;
            double ldUsed = 0;
            double ldBal1 = 0;
            double ldBal2 = 0;
            double ldBHAmt =0;
            // Stays -1 if ayp returns no row. With several rows, the id of the last one is kept.
            int PDL_ID = -1;
            ldQty = pdQty;
            double ldGrandCost = 0;
            double ldPrice = 0;
            double ldCost = 0;

            ayp.Parameters["@Item_ID"].Value = pszRefID;

            bbb = ayp.ExecuteReader();
            while (bbb.Read())
            {
                try
                {
                    ldPrice = double.Parse(bbb["Price"].ToString());
                }
                catch
                {
                }
                try
                {
                    ldBHAmt = double.Parse(bbb["BF_AMT"].ToString());
                }
                catch
                {
                }
                // This parse sits outside every try block here, so an id that does not parse
                // throws out of LocalStockIn before any rollback in this method.
                PDL_ID = int.Parse(bbb["Inventory_Qty_ID"].ToString());
            }
            bbb.Close();

            try
            {
                if (bjm.Count > 0)
                {
                    bgv.PurchaseDetailLog.Clear();
                }
                // ayz is used even when psJobNo is empty. Cost_Method and bgq are not read in this
                // method.
                ayz.Parameters["@Item_ID"].Value = pszRefID;
                ayz.Parameters["@Invoice_ID"].Value = psJobNo;
                bgv.PurchaseDetailLog.Load(ayz.ExecuteReader());
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            try
            {
                for (int i = 0; i < bjm.Count; i++)
                {
                    try
                    {
                        ldCost = (double)bjm[i]["First_Cost"];
                    }
                    catch
                    {
                        ldCost = 0;
                    }
                    try
                    {
                        ldUsed = (double)bjm[i]["Price"];
                    }
                    catch
                    {
                        ldUsed = 0;
                    }
                    if (ldUsed == 0)
                    {
                        azc.CommandText = bv.axad(57345);
                    }
                    else
                    {
                        azc.CommandText = bv.axad(49633);
                    }
                    // Free quantity is QTY minus the used Price; a QTY that is not a double throws
                    // to the outer catch.
                    ldStock = (double)bjm[i]["QTY"] - ldUsed;
                    // Example: ldQty 5 with lot A free 3 and lot B free 4 writes 3 to A, then 2 to
                    // B, adding 3 and 2 times each lot's First_Cost.
                    if (ldQty <= ldStock)
                    {
                        azc.Parameters["?p1"].Value = ldQty;
                        azc.Parameters["?p2"].Value = ldQty;
                        azc.Parameters["Inventory_Qty_ID"].Value = bjm[i]["Inventory_Qty_ID"];
                        try
                        {
                            if (bca)
                            {
                                liResult = azc.ExecuteNonQuery();
                            }
                        }
                        catch (Exception Ex)
                        {
                            cau(Ex.Message);
                        }
                        // No row changed: the lot is re-read through azd and the capped balance is
                        // written, as in LocalStockOut.
                        if (liResult == 0)
                        {
                            do
                            {
                                azd.Parameters["Inventory_Qty_ID"].Value = bjm[i]["Inventory_Qty_ID"];
                                bbb = azd.ExecuteReader();
                                while (bbb.Read())
                                {
                                    try
                                    {
                                        ldBal1 = double.Parse(bbb["QTY"].ToString());
                                    }
                                    catch
                                    {
                                        ldBal1 = 0;
                                    }
                                    try
                                    {
                                        ldBal2 = double.Parse(bbb["Price"].ToString());
                                    }
                                    catch
                                    {
                                        ldBal2 = 0;
                                    }
                                }
                                bbb.Close();
                                ldStock = Math.Round(ldBal1 - ldBal2, FrmMain.piDecimalC);
                                // The write is capped at the quantity still wanted.
                                if (ldStock > ldQty)
                                {
                                    ldStock = ldQty;
                                }
                                azc.Parameters["?p1"].Value = ldStock;
                                azc.Parameters["?p2"].Value = ldStock;
                                azc.Parameters["Inventory_Qty_ID"].Value = bjm[i]["Inventory_Qty_ID"];
                                try
                                {
                                    if (bca)
                                    {
                                        liResult = azc.ExecuteNonQuery();
                                    }
                                }
                                catch (Exception Ex)
                                {
                                    cau(Ex.Message);
                                }
                                if (liResult == 0 && bca)
                                {
                                    cau(FrmMain.GetWord("พบสต๊อกสินค้าติดลบ") + " " + pszRefID);
                                }
                            } while (liResult == 0 && bca);
                            ldGrandCost = ldGrandCost + Math.Round(ldStock * ldCost, FrmMain.piDecimalC);
                        }
                        else
                        {
                            ldGrandCost = ldGrandCost + Math.Round(ldQty * ldCost, FrmMain.piDecimalC);
                        }
                        // A full write leaves 0 or less and ends the walk.
                        ldQty = Math.Round(ldQty - ldStock, FrmMain.piDecimalC);
                        if (ldQty <= 0)
                        {
                            break;
                        }
                    }
                    else
                    {
                        azc.Parameters["?p1"].Value = ldStock;
                        azc.Parameters["?p2"].Value = ldStock;
                        azc.Parameters["Inventory_Qty_ID"].Value = bjm[i]["Inventory_Qty_ID"];
                        try
                        {
                            if (bca)
                            {
                                liResult = azc.ExecuteNonQuery();
                            }
                        }
                        catch (Exception Ex)
                        {
                            cau(Ex.Message);
                        }
                        if (liResult == 0)
                        {
                            do
                            {
                                azd.Parameters["Inventory_Qty_ID"].Value = bjm[i]["Inventory_Qty_ID"];
                                bbb = azd.ExecuteReader();
                                while (bbb.Read())
                                {
                                    try
                                    {
                                        ldBal1 = double.Parse(bbb["QTY"].ToString());
                                    }
                                    catch
                                    {
                                        ldBal1 = 0;
                                    }
                                    try
                                    {
                                        ldBal2 = double.Parse(bbb["Price"].ToString());
                                    }
                                    catch
                                    {
                                        ldBal2 = 0;
                                    }
                                }
                                bbb.Close();
                                ldStock = Math.Round(ldBal1 - ldBal2, FrmMain.piDecimalC);
                                if (ldStock > ldQty)
                                {
                                    ldStock = ldQty;
                                }
                                azc.Parameters["?p1"].Value = ldStock;
                                azc.Parameters["?p2"].Value = ldStock;
                                azc.Parameters["Inventory_Qty_ID"].Value = bjm[i]["Inventory_Qty_ID"];
                                try
                                {
                                    if (bca)
                                    {
                                        liResult = azc.ExecuteNonQuery();
                                    }
                                }
                                catch (Exception Ex)
                                {
                                    cau(Ex.Message);
                                }
                                if (liResult == 0 && bca)
                                {
                                    cau(FrmMain.GetWord("พบสต๊อกสินค้าติดลบ") + " " + pszRefID);
                                }
                            } while (liResult == 0 && bca);
                        }
                        // Example: 3 free at cost 40 adds 120, and ldQty drops from 5 to 2.
                        ldGrandCost = ldGrandCost + Math.Round(ldStock * ldCost, FrmMain.piDecimalC);
                        ldQty = Math.Round(ldQty - ldStock, FrmMain.piDecimalC);
                        if (ldQty <= 0)
                        {
                            break;
                        }
                    }
                }
                // With FrmMain.pbZeroStock set, a shortfall is let through and ayr still runs.
                if (ldQty > 0 & !FrmMain.pbZeroStock)
                {
                    bca = false;
                    FrmMain.pTransaction.Rollback();
                    MessageBox.Show(FrmMain.GetWord("พบสต๊อกสินค้าติดลบ") + " " + pszRefID, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    ayr.CommandText = bv.axad(60696);

                    // When the item's Price equals pdQty, every remaining figure is written as 0,
                    // and the reported cost becomes BF_AMT if that is above 0.
                    if (ldPrice == pdQty)
                    {
                        ayr.Parameters["?p1"].Value = 0;
                        ayr.Parameters["?p2"].Value = 0;
                        ayr.Parameters["Price"].Value = 0;
                        ayr.Parameters["BF_AMT"].Value = 0;
                        ayr.Parameters["?p5"].Value = 0;
                        if (ldBHAmt > 0)
                        {
                            ldGrandCost = ldBHAmt;
                        }
                    }
                    else
                    {
                        double ldUnitCost = 0;
                        double ldAmount = 0;
                        double ldQtyDiff = 0;
                        // Amount left after this sale is BF_AMT minus the summed cost, rounded to
                        // FrmMain.piDecimal places with the midpoint rule FrmMain.pMRound.
                        // Example: 1000 - 300 = 700.
                        ldAmount = Convert.ToDouble(Math.Round(Convert.ToDecimal(ldBHAmt - ldGrandCost), FrmMain.piDecimal, FrmMain.pMRound));
                        // Quantity left is Price minus pdQty, rounded to FrmMain.piDecimalC
                        // places. Example: 10 - 3 = 7, which gives a unit cost of 700 / 7 = 100.
                        ldQtyDiff = Convert.ToDouble(Math.Round(Convert.ToDecimal(ldPrice - pdQty), FrmMain.piDecimalC, FrmMain.pMRound));
                        // A quantity left that rounds to 0 gives a unit cost of 0 instead of dividing.
                        ldUnitCost = ldQtyDiff == 0 ? 0 : Convert.ToDouble(Math.Round(Convert.ToDecimal(ldAmount / ldQtyDiff), FrmMain.piDecimalC, FrmMain.pMRound));
                        // The unit cost goes into both ?p1 and ?p2, the remaining quantity into
                        // Price and the remaining amount into BF_AMT.
                        ayr.Parameters["?p1"].Value = ldUnitCost;
                        ayr.Parameters["?p2"].Value = ldUnitCost;
                        ayr.Parameters["Price"].Value = ldQtyDiff;
                        ayr.Parameters["BF_AMT"].Value = ldAmount;
                        // ?p5 carries the First_Cost of the last lot drawn.
                        ayr.Parameters["?p5"].Value = ldCost;
                    }
                    ayr.Parameters["?p8"].Value = FrmMain.psEmployee_id;
                    ayr.Parameters["?p9"].Value = FrmMain.pdTimeStamp;
                    // The update targets the Inventory_Qty_ID read through ayp, not one of the bjm
                    // rows.
                    ayr.Parameters["Inventory_Qty_ID"].Value = PDL_ID;
                    try
                    {
                        if (bca)
                        {
                            liResult = ayr.ExecuteNonQuery();
                        }
                    }
                    catch (Exception Ex)
                    {
                        cau(Ex.Message);
                    }
                    // No row changed on the item update: the transaction is rolled back unless
                    // FrmMain.pbZeroStock allows it.
                    if (liResult == 0 & !FrmMain.pbZeroStock)
                    {
                        bca = false;
                        FrmMain.pTransaction.Rollback();
                        MessageBox.Show(FrmMain.GetWord("พบสต๊อกสินค้าติดลบ") + " " + pszRefID, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                // This also catches a Convert.ToDecimal overflow, which happens for a NaN,
                // infinite or too-large difference in the unit-cost step.
                if (bca)
                {
                    bca = false;
                    FrmMain.pTransaction.Rollback();
                }
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Set on every path that reaches this point, including after a rollback.
            bdi = ldGrandCost;

        }

    }


}
