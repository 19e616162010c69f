/*
 * Takes a sold quantity of one item out of its stock lots and works out what that quantity cost,
 * inside the transaction held in FrmMain.pTransaction. Both methods first read the item's balance
 * row through xt, then reload aeo.PurchaseDetailLog and walk the rows of agn, writing each lot's
 * share through yg and re-reading a lot through yh when a write touches no row. CalculateCost then
 * updates INVENTORYFILE through xu according to the item's cost method, while CalculateCost2
 * rewrites one INVENTORYSTOCKLOG row through xv with the cost and quantity that are left. The flag
 * aal gates every ExecuteNonQuery; on a shortage, or on an exception reaching a method's outer
 * catch, it is cleared and the transaction is rolled back. Each method leaves its summed cost in
 * abn, and both reuse the reader field zo, which is closed once its rows are read.
 */
namespace LorveNia
{
    using System;
    using System.Windows.Forms;

    public partial class FrmSalesInvoiceC : MDIForm
    {
        /// <summary>
        /// Spreads quantity over the lots in agn and adds each lot's taken quantity times its unit
        /// cost to totalCost, then updates the item's INVENTORYFILE row. The cost method picks the
        /// order and price: 0 prices every lot at the item's current rate, 3 uses numl_LastFEE when
        /// it is above zero, and 1, or 3 without a last fee, uses each lot's numm_FEE; these three
        /// walk agn from the first row. Any other method walks from the last row at numm_FEE.
        /// amount only reduces the stored amount balance, and qtyBalance picks which lot query is
        /// loaded.
        /// </summary>
        private void CalculateCost(double quantity, double amount, string itemCode, string reserved, string qtyBalance)
        {
            double lastCost = 0.0;
            double averageCost = 0.0;
            double cost = 0.0;
            // available is the lot's free quantity, numl_QTY minus USEDQTY, and after a re-read it
            // is the capped quantity actually written.
            double available;
            double usedQty = 0.0;
            double totalCost = 0.0;
            double logQty = 0.0;
            double logUsed = 0.0;
            int affected = 0;
            // remaining counts down as lots are taken and is rounded to FrmMain.piDecimalC after
            // each lot, so a leftover such as 1E-15 from double subtraction does not keep the walk
            // going.
            double remaining = quantity;
            // Every path below assigns costMethod, either from the item's row or from
            // FrmMain.piCost, so this 0 never reaches the branch.
            int costMethod = 0;
            // balanceQty, balanceAmount and balanceCost come from the item's balance row and are
            // used only after the walk, to detect a sale of the whole balance and to set the
            // stored totals.
            double balanceQty = 0.0;
            double balanceAmount = 0.0;
            double balanceCost = 0.0;
            double lastFee = 0.0;
            // If xt returns several rows the loop keeps the last row's values; a field that fails
            // to parse keeps its value from an earlier row, or 0.0 if there is none. An item with
            // no row therefore has zero balances, and the whole-balance test later holds only for
            // a quantity of 0.
            this.xt.Parameters["CODE"].Value = itemCode;
            this.zo = this.xt.ExecuteReader();
            while (this.zo.Read())
            {
                try
                {
                    balanceQty = double.Parse(this.zo["numl_BALANCE"].ToString());
                }
                catch
                {
                }
                try
                {
                    balanceAmount = double.Parse(this.zo["numl_AMOUNT"].ToString());
                }
                catch
                {
                }
                try
                {
                    balanceCost = double.Parse(this.zo["numl_BALANCECURRENTFEE"].ToString());
                }
                catch
                {
                }
                try
                {
                    // averageCost, read from str_CURRENTRATE, is the per-unit price every lot gets
                    // under cost method 0.
                    averageCost = double.Parse(this.zo["str_CURRENTRATE"].ToString());
                }
                catch
                {
                }
                try
                {
                    lastFee = double.Parse(this.zo["numl_LastFEE"].ToString());
                }
                catch
                {
                }
            }
            // The reader is closed here because zo is assigned again for each yh re-read in the
            // walk.
            this.zo.Close();
            // A result of -1 is handled as no row for itemCode, and the global FrmMain.piCost is
            // used; a found row whose str_COSTMETHOD is blank or not a number falls back to the
            // same default.
            int row = this.aej.Find(itemCode);
            if (row != -1)
            {
                try
                {
                    costMethod = int.Parse(this.aej[row]["str_COSTMETHOD"].ToString().Trim());
                }
                catch
                {
                    costMethod = FrmMain.piCost;
                }
                // Only method 3 copies the last fee into lastCost; for every other method lastCost
                // stays 0.0.
                if (costMethod == 3)
                {
                    try
                    {
                        lastCost = lastFee;
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                costMethod = FrmMain.piCost;
            }
            try
            {
                // The log is cleared only when agn has rows, and Load then adds the rows read for
                // this item. A failed query only shows its message, and the walk still runs over
                // whatever agn holds.
                if (this.agn.Count > 0)
                {
                    this.aeo.PurchaseDetailLog.Clear();
                }
                // A null or empty qtyBalance loads through yc with CODE alone; otherwise yd also
                // gets @QtyBalance, passed as the string it is, without parsing.
                if (string.IsNullOrEmpty(qtyBalance))
                {
                    this.yc.Parameters["CODE"].Value = itemCode;
                    this.aeo.PurchaseDetailLog.Load(this.yc.ExecuteReader());
                }
                else
                {
                    this.yd.Parameters["CODE"].Value = itemCode;
                    this.yd.Parameters["@QtyBalance"].Value = qtyBalance;
                    this.aeo.PurchaseDetailLog.Load(this.yd.ExecuteReader());
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            try
            {
                // Methods 0, 1 and 3 share this forward walk from the first agn row; any other
                // value goes to the backward walk further down.
                if (costMethod == 0 || costMethod == 1 || costMethod == 3)
                {
                    for (int i = 0; i < this.agn.Count; i++)
                    {
                        // Example: method 3 with numl_LastFEE 12.5 prices every lot at 12.5; with
                        // numl_LastFEE 0 it falls through to each lot's numm_FEE, as method 1
                        // does. A numm_FEE that is DBNull or not a double gives 0.0, so that lot
                        // adds no cost.
                        if (costMethod == 0)
                        {
                            cost = averageCost;
                        }
                        else if (costMethod == 3 && lastCost > 0.0)
                        {
                            cost = lastCost;
                        }
                        else
                        {
                            try
                            {
                                cost = (double) this.agn[i]["numm_FEE"];
                            }
                            catch
                            {
                                cost = 0.0;
                            }
                        }
                        // A missing or non-double USEDQTY counts as nothing taken yet, which also
                        // selects the untouched-lot statement text below.
                        try
                        {
                            usedQty = (double) this.agn[i]["USEDQTY"];
                        }
                        catch
                        {
                            usedQty = 0.0;
                        }
                        if (usedQty == 0.0)
                        {
                            // The statement text is chosen per lot: 57345 for a lot nothing was
                            // taken from yet, else 49633, the text the set-up gives yg. The same
                            // three named parameters are filled for either form.
                            this.yg.CommandText = StringTable.Get(57345);
                        }
                        else
                        {
                            this.yg.CommandText = StringTable.Get(49633);
                        }
                        // numl_QTY is cast without a guard. A DBNull or non-double value throws
                        // InvalidCastException to the outer catch. That catch rolls the
                        // transaction back, shows the message and skips the rest, and abn then
                        // holds the cost of the lots handled so far.
                        available = (double) this.agn[i]["numl_QTY"] - usedQty;
                        // This lot can cover all that is left. Example: remaining 6 and a lot with
                        // numl_QTY 8 and USEDQTY 0 give available 8; 6 is written, 6 times cost is
                        // added, remaining becomes 6 minus 8, below zero, and the walk stops.
                        if (remaining <= available)
                        {
                            // QtyBalanceSE and Qty both get the quantity taken from this lot, and
                            // ID ties the write to the lot row.
                            this.yg.Parameters["QtyBalanceSE"].Value = remaining;
                            this.yg.Parameters["Qty"].Value = remaining;
                            this.yg.Parameters["ID"].Value = this.agn[i]["ID"];
                            try
                            {
                                // affected is not reset per lot. While aal is false no write runs,
                                // affected keeps its earlier value, the retry loop is not entered,
                                // and the lot's cost is still added to totalCost.
                                if (this.aal)
                                {
                                    affected = this.yg.ExecuteNonQuery();
                                }
                            }
                            catch (Exception exception)
                            {
                                // A failing write is only logged; affected then keeps the value
                                // from the previous write.
                                this.WriteErrLog(exception.Message);
                            }
                            if (affected == 0)
                            {
                                // When an update on the lot touches no row, the lot is re-read and
                                // its free quantity (numl_QTY minus USEDQTY, rounded to
                                // FrmMain.piDecimalC), up to remaining, is written. If that
                                // touches no row either, the save stops with the shortage message
                                // and the transaction is rolled back. totalCost then uses this
                                // re-read quantity, and remaining can stay positive, so the next
                                // lot carries the rest.
                                while (affected == 0 && this.aal)
                                {
                                    this.yh.Parameters["ID"].Value = this.agn[i]["ID"];
                                    this.zo = this.yh.ExecuteReader();
                                    // If yh returns no row, logQty and logUsed keep their values
                                    // from an earlier re-read, or 0.0 at first; with several rows
                                    // the last one wins.
                                    while (this.zo.Read())
                                    {
                                        try
                                        {
                                            logQty = double.Parse(this.zo["numl_QTY"].ToString());
                                        }
                                        catch
                                        {
                                            logQty = 0.0;
                                        }
                                        try
                                        {
                                            logUsed = double.Parse(this.zo["USEDQTY"].ToString());
                                        }
                                        catch
                                        {
                                            logUsed = 0.0;
                                        }
                                    }
                                    this.zo.Close();
                                    // Example: a re-read showing numl_QTY 8 and USEDQTY 5 with
                                    // remaining 6 gives available 3, so 3 is written, 3 times cost
                                    // is added, and remaining later becomes 3 for the next lot.
                                    available = Math.Round(logQty - logUsed, FrmMain.piDecimalC);
                                    if (available > remaining)
                                    {
                                        available = remaining;
                                    }
                                    this.yg.Parameters["QtyBalanceSE"].Value = available;
                                    this.yg.Parameters["Qty"].Value = available;
                                    this.yg.Parameters["ID"].Value = this.agn[i]["ID"];
                                    try
                                    {
                                        if (this.aal)
                                        {
                                            affected = this.yg.ExecuteNonQuery();
                                        }
                                    }
                                    catch (Exception exception)
                                    {
                                        this.WriteErrLog(exception.Message);
                                    }
                                    // The loop condition ends the retry once a write touches a row
                                    // or aal is false; each failed attempt logs the shortage text
                                    // with the item code.
                                    if ((affected == 0) && this.aal)
                                    {
                                        this.WriteErrLog(FrmMain.GetWord("Insufficient_stock_balance") + "; : " + itemCode);
                                    }
                                }
                                totalCost += Math.Round(available * cost, FrmMain.piDecimalC);
                            }
                            else
                            {
                                // When the first write succeeds the cost is remaining times cost,
                                // and because remaining was at most available the subtraction
                                // below brings remaining to zero or less and ends the walk.
                                totalCost += Math.Round(remaining * cost, FrmMain.piDecimalC);
                            }
                            remaining = Math.Round(remaining - available, FrmMain.piDecimalC);
                            if (remaining <= 0.0)
                            {
                                break;
                            }
                        }
                        else
                        {
                            // This lot has less free than is left, so all of its free quantity is
                            // written. Example: remaining 10 and a lot with 4 free writes 4, adds
                            // 4 times cost and leaves 6 for the next lot.
                            this.yg.Parameters["QtyBalanceSE"].Value = available;
                            this.yg.Parameters["Qty"].Value = available;
                            this.yg.Parameters["ID"].Value = this.agn[i]["ID"];
                            try
                            {
                                if (this.aal)
                                {
                                    affected = this.yg.ExecuteNonQuery();
                                }
                            }
                            catch (Exception exception)
                            {
                                this.WriteErrLog(exception.Message);
                            }
                            // A write that touches no row starts the same re-read as above; the
                            // re-read quantity is capped at remaining, so this lot is never asked
                            // for more than is still owed.
                            if (affected == 0)
                            {
                                while (affected == 0 && this.aal)
                                {
                                    this.yh.Parameters["ID"].Value = this.agn[i]["ID"];
                                    this.zo = this.yh.ExecuteReader();
                                    while (this.zo.Read())
                                    {
                                        try
                                        {
                                            logQty = double.Parse(this.zo["numl_QTY"].ToString());
                                        }
                                        catch
                                        {
                                            logQty = 0.0;
                                        }
                                        try
                                        {
                                            logUsed = double.Parse(this.zo["USEDQTY"].ToString());
                                        }
                                        catch
                                        {
                                            logUsed = 0.0;
                                        }
                                    }
                                    this.zo.Close();
                                    available = Math.Round(logQty - logUsed, FrmMain.piDecimalC);
                                    if (available > remaining)
                                    {
                                        available = remaining;
                                    }
                                    this.yg.Parameters["QtyBalanceSE"].Value = available;
                                    this.yg.Parameters["Qty"].Value = available;
                                    this.yg.Parameters["ID"].Value = this.agn[i]["ID"];
                                    try
                                    {
                                        if (this.aal)
                                        {
                                            affected = this.yg.ExecuteNonQuery();
                                        }
                                    }
                                    catch (Exception exception)
                                    {
                                        this.WriteErrLog(exception.Message);
                                    }
                                    if ((affected == 0) && this.aal)
                                    {
                                        this.WriteErrLog(FrmMain.GetWord("Insufficient_stock_balance") + "; : " + itemCode);
                                    }
                                }
                            }
                            // For method 1 the cost is the lot's numm_FEE, or 0.0 when it is
                            // missing or not a double; methods 0 and 3 keep the cost chosen at the
                            // top of this iteration.
                            if (costMethod == 1)
                            {
                                try
                                {
                                    cost = (double) this.agn[i]["numm_FEE"];
                                }
                                catch
                                {
                                    cost = 0.0;
                                }
                            }
                            // Each lot's product is rounded to FrmMain.piDecimalC before it is
                            // summed, using the half-to-even default of Math.Round for doubles.
                            // Example: 3 units at 1.125 with 2 decimals gives 3.375, which rounds
                            // to 3.38.
                            totalCost += Math.Round(available * cost, FrmMain.piDecimalC);
                            remaining = Math.Round(remaining - available, FrmMain.piDecimalC);
                            if (remaining <= 0.0)
                            {
                                break;
                            }
                        }
                    }
                    // If the lots run out before quantity is covered, the save is cancelled unless
                    // FrmMain.pbZeroStock is set; with it set, the INVENTORYFILE update still runs
                    // and totalCost holds only the cost of the lots that were found.
                    if ((remaining > 0.0) && !FrmMain.pbZeroStock)
                    {
                        // aal is cleared before Rollback so that every later write in this method,
                        // each of which checks aal, is skipped.
                        this.aal = false;
                        FrmMain.pTransaction.Rollback();
                        MessageBox.Show(FrmMain.GetWord("Insufficient_stock_balance") + "; : " + itemCode, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        // Methods 0 and 3 use the longer statement, which also sets numl_LastFEE
                        // and numl_MovingAverageCost, the latter wrapped in whatever
                        // FrmMain.pszRoundMoney holds; they put 0 in numm_FEE and the sold
                        // quantity in str_USEDFEE.
                        if (costMethod == 0 || costMethod == 3)
                        {
                            this.xu.CommandText = "update INVENTORYFILE set str_USEDSTOCKFEE=str_USEDSTOCKFEE+?,str_USEDFEE=str_USEDFEE+?,dubl_AVERAGESTOCKTOTALFEE=dubl_AVERAGESTOCKTOTALFEE+?,USEDRECEIVABLE=USEDRECEIVABLE+?,numl_LastFEE=?,numl_MovingAverageCost=" + FrmMain.pszRoundMoney + "(?)\r\r\n                                     where CODE=?";
                            this.xu.Parameters["numm_FEE"].Value = 0;
                            this.xu.Parameters["str_USEDFEE"].Value = quantity;
                        }
                        else
                        {
                            // Method 1 uses the shorter statement; numm_FEE gets the cost of the
                            // last lot handled, and str_USEDFEE gets the stored balance cost when
                            // the whole balance is sold, or else the summed lot cost.
                            this.xu.CommandText = "update INVENTORYFILE set str_USEDSTOCKFEE=str_USEDSTOCKFEE+?,str_USEDFEE=str_USEDFEE+?,dubl_AVERAGESTOCKTOTALFEE=dubl_AVERAGESTOCKTOTALFEE+?,USEDRECEIVABLE=USEDRECEIVABLE+?\r\r\n                                     where CODE=?";
                            this.xu.Parameters["numm_FEE"].Value = cost;
                            if (balanceQty == quantity)
                            {
                                this.xu.Parameters["str_USEDFEE"].Value = balanceCost;
                            }
                            else
                            {
                                this.xu.Parameters["str_USEDFEE"].Value = totalCost;
                            }
                        }
                        // Selling exactly the stored balance zeroes the amount value and, when the
                        // balance cost is positive, replaces totalCost with it. Example: a balance
                        // of 10 units costing 253.40 and a sale of 10 set totalCost to 253.40,
                        // whatever the lots summed to.
                        if (balanceQty == quantity)
                        {
                            this.xu.Parameters["dubl_AVERAGESTOCKTOTALFEE"].Value = 0;
                            if (balanceCost > 0.0)
                            {
                                totalCost = balanceCost;
                            }
                        }
                        else
                        {
                            // Otherwise the amount value is the stored amount less this line's
                            // amount, rounded to FrmMain.piDecimalC; for example 500 minus 120
                            // gives 380.
                            this.xu.Parameters["dubl_AVERAGESTOCKTOTALFEE"].Value = Math.Round(balanceAmount - amount, FrmMain.piDecimalC);
                        }
                        // The remaining values are the employee id, the cost of the last lot
                        // handled, a zero, the sold quantity twice, the shared timestamp and the
                        // item code.
                        this.xu.Parameters["coCodess"].Value = FrmMain.psEmployee_id;
                        this.xu.Parameters["numl_MovingAverageCost"].Value = cost;
                        this.xu.Parameters["numl_QTYBALANCE"].Value = 0;
                        this.xu.Parameters["numl_BALANCE"].Value = quantity;
                        this.xu.Parameters["numl_AMOUNT"].Value = quantity;
                        this.xu.Parameters["dt_LASTUPDATE"].Value = FrmMain.pdTimeStamp;
                        this.xu.Parameters["CODE"].Value = itemCode;
                        try
                        {
                            if (this.aal)
                            {
                                affected = this.xu.ExecuteNonQuery();
                            }
                        }
                        catch (Exception exception)
                        {
                            this.WriteErrLog(exception.Message);
                        }
                        // A zero row count on the INVENTORYFILE write cancels the save unless
                        // FrmMain.pbZeroStock is set; a write that threw and was only logged
                        // leaves affected at the value from the last lot write.
                        if ((affected == 0) && !FrmMain.pbZeroStock)
                        {
                            this.aal = false;
                            FrmMain.pTransaction.Rollback();
                            MessageBox.Show(FrmMain.GetWord("Insufficient_stock_balance") + "; : " + itemCode, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
                else
                {
                    // Any other cost method walks agn backwards from its last row and always
                    // prices at each lot's numm_FEE. Example: lots priced 10, 11 and 12 in row
                    // order, with a quantity that fits in the last lot, are all charged at 12.
                    int last = this.agn.Count - 1;
                    for (int i = last; i >= 0; i--)
                    {
                        try
                        {
                            cost = (double) this.agn[i]["numm_FEE"];
                        }
                        catch
                        {
                            cost = 0.0;
                        }
                        try
                        {
                            usedQty = (double) this.agn[i]["USEDQTY"];
                        }
                        catch
                        {
                            usedQty = 0.0;
                        }
                        if (usedQty == 0.0)
                        {
                            this.yg.CommandText = StringTable.Get(57345);
                        }
                        else
                        {
                            this.yg.CommandText = StringTable.Get(49633);
                        }
                        // Allocation matches the forward walk: a lot that covers the rest takes
                        // remaining, otherwise it gives its whole free quantity, with the same yh
                        // re-read when a write touches no row.
                        available = (double) this.agn[i]["numl_QTY"] - usedQty;
                        if (remaining <= available)
                        {
                            this.yg.Parameters["QtyBalanceSE"].Value = remaining;
                            this.yg.Parameters["Qty"].Value = remaining;
                            this.yg.Parameters["ID"].Value = this.agn[i]["ID"];
                            try
                            {
                                if (this.aal)
                                {
                                    affected = this.yg.ExecuteNonQuery();
                                }
                            }
                            catch (Exception exception)
                            {
                                this.WriteErrLog(exception.Message);
                            }
                            if (affected == 0)
                            {
                                while (affected == 0 && this.aal)
                                {
                                    this.yh.Parameters["ID"].Value = this.agn[i]["ID"];
                                    this.zo = this.yh.ExecuteReader();
                                    while (this.zo.Read())
                                    {
                                        try
                                        {
                                            logQty = double.Parse(this.zo["numl_QTY"].ToString());
                                        }
                                        catch
                                        {
                                            logQty = 0.0;
                                        }
                                        try
                                        {
                                            logUsed = double.Parse(this.zo["USEDQTY"].ToString());
                                        }
                                        catch
                                        {
                                            logUsed = 0.0;
                                        }
                                    }
                                    this.zo.Close();
                                    available = Math.Round(logQty - logUsed, FrmMain.piDecimalC);
                                    if (available > remaining)
                                    {
                                        available = remaining;
                                    }
                                    this.yg.Parameters["QtyBalanceSE"].Value = available;
                                    this.yg.Parameters["Qty"].Value = available;
                                    this.yg.Parameters["ID"].Value = this.agn[i]["ID"];
                                    try
                                    {
                                        if (this.aal)
                                        {
                                            affected = this.yg.ExecuteNonQuery();
                                        }
                                    }
                                    catch (Exception exception)
                                    {
                                        this.WriteErrLog(exception.Message);
                                    }
                                    if ((affected == 0) && this.aal)
                                    {
                                        this.WriteErrLog(FrmMain.GetWord("Insufficient_stock_balance") + "; : " + itemCode);
                                    }
                                }
                                totalCost += Math.Round(available * cost, FrmMain.piDecimalC);
                            }
                            else
                            {
                                totalCost += Math.Round(remaining * cost, FrmMain.piDecimalC);
                            }
                            remaining = Math.Round(remaining - available, FrmMain.piDecimalC);
                            if (remaining <= 0.0)
                            {
                                break;
                            }
                        }
                        else
                        {
                            this.yg.Parameters["QtyBalanceSE"].Value = available;
                            this.yg.Parameters["Qty"].Value = available;
                            this.yg.Parameters["ID"].Value = this.agn[i]["ID"];
                            try
                            {
                                if (this.aal)
                                {
                                    affected = this.yg.ExecuteNonQuery();
                                }
                            }
                            catch (Exception exception)
                            {
                                this.WriteErrLog(exception.Message);
                            }
                            if (affected == 0)
                            {
                                while (affected == 0 && this.aal)
                                {
                                    this.yh.Parameters["ID"].Value = this.agn[i]["ID"];
                                    this.zo = this.yh.ExecuteReader();
                                    while (this.zo.Read())
                                    {
                                        try
                                        {
                                            logQty = double.Parse(this.zo["numl_QTY"].ToString());
                                        }
                                        catch
                                        {
                                            logQty = 0.0;
                                        }
                                        try
                                        {
                                            logUsed = double.Parse(this.zo["USEDQTY"].ToString());
                                        }
                                        catch
                                        {
                                            logUsed = 0.0;
                                        }
                                    }
                                    this.zo.Close();
                                    available = Math.Round(logQty - logUsed, FrmMain.piDecimalC);
                                    if (available > remaining)
                                    {
                                        available = remaining;
                                    }
                                    this.yg.Parameters["QtyBalanceSE"].Value = available;
                                    this.yg.Parameters["Qty"].Value = available;
                                    this.yg.Parameters["ID"].Value = this.agn[i]["ID"];
                                    try
                                    {
                                        if (this.aal)
                                        {
                                            affected = this.yg.ExecuteNonQuery();
                                        }
                                    }
                                    catch (Exception exception)
                                    {
                                        this.WriteErrLog(exception.Message);
                                    }
                                    if ((affected == 0) && this.aal)
                                    {
                                        this.WriteErrLog(FrmMain.GetWord("Insufficient_stock_balance") + "; : " + itemCode);
                                    }
                                }
                            }
                            // After the write, cost holds this lot's numm_FEE; once the loop ends
                            // it is the price of the lot where the walk stopped, which is stored
                            // below.
                            try
                            {
                                cost = (double) this.agn[i]["numm_FEE"];
                            }
                            catch
                            {
                                cost = 0.0;
                            }
                            totalCost += Math.Round(available * cost, FrmMain.piDecimalC);
                            remaining = Math.Round(remaining - available, FrmMain.piDecimalC);
                            if (remaining <= 0.0)
                            {
                                break;
                            }
                        }
                    }
                    // Unlike the forward walk, a shortage here cancels the save even when
                    // FrmMain.pbZeroStock is set.
                    if (remaining > 0.0)
                    {
                        this.aal = false;
                        FrmMain.pTransaction.Rollback();
                        MessageBox.Show(FrmMain.GetWord("Insufficient_stock_balance") + "; : " + itemCode, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        // This statement sets numl_LastFEE and numl_MovingAverageCost with plain
                        // markers, without the FrmMain.pszRoundMoney wrapper; numm_FEE gets the
                        // price of the lot where the walk stopped.
                        this.xu.CommandText = "update INVENTORYFILE set str_USEDSTOCKFEE=str_USEDSTOCKFEE+?,str_USEDFEE=str_USEDFEE+?,dubl_AVERAGESTOCKTOTALFEE=dubl_AVERAGESTOCKTOTALFEE+?,USEDRECEIVABLE=USEDRECEIVABLE+?,numl_LastFEE=?,numl_MovingAverageCost=?\r\r\n                                     where CODE=?";
                        this.xu.Parameters["numm_FEE"].Value = cost;
                        // Selling the whole balance puts the stored balance cost and the stored
                        // amount into the parameters, where the forward branch puts 0 for the
                        // amount, and a positive balance cost replaces totalCost.
                        if (balanceQty == quantity)
                        {
                            this.xu.Parameters["str_USEDFEE"].Value = balanceCost;
                            this.xu.Parameters["dubl_AVERAGESTOCKTOTALFEE"].Value = balanceAmount;
                            if (balanceCost > 0.0)
                            {
                                totalCost = balanceCost;
                            }
                        }
                        else
                        {
                            this.xu.Parameters["str_USEDFEE"].Value = totalCost;
                            this.xu.Parameters["dubl_AVERAGESTOCKTOTALFEE"].Value = Math.Round(balanceAmount - amount, FrmMain.piDecimalC);
                        }
                        this.xu.Parameters["coCodess"].Value = FrmMain.psEmployee_id;
                        // numl_MovingAverageCost gets 0 here and numl_QTYBALANCE gets the last
                        // lot's price, the reverse of what the forward branch assigns.
                        this.xu.Parameters["numl_MovingAverageCost"].Value = 0;
                        this.xu.Parameters["numl_QTYBALANCE"].Value = cost;
                        this.xu.Parameters["numl_BALANCE"].Value = quantity;
                        this.xu.Parameters["numl_AMOUNT"].Value = quantity;
                        this.xu.Parameters["dt_LASTUPDATE"].Value = FrmMain.pdTimeStamp;
                        this.xu.Parameters["CODE"].Value = itemCode;
                        try
                        {
                            if (this.aal)
                            {
                                affected = this.xu.ExecuteNonQuery();
                            }
                        }
                        catch (Exception exception)
                        {
                            this.WriteErrLog(exception.Message);
                        }
                        // This test also requires aal, so no second Rollback is attempted once one
                        // has already run.
                        if (this.aal && (affected == 0))
                        {
                            this.aal = false;
                            FrmMain.pTransaction.Rollback();
                            MessageBox.Show(FrmMain.GetWord("Insufficient_stock_balance") + "; : " + itemCode, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Exceptions not caught inside land here, such as a failed cast of numl_QTY or a
                // failing yh read; aal keeps Rollback from running twice, and the message is shown
                // either way.
                if (this.aal)
                {
                    this.aal = false;
                    FrmMain.pTransaction.Rollback();
                }
                MessageBox.Show(exception.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            // abn is set whenever the method reaches this point, including after a rollback, so it
            // then holds the cost summed before the stop.
            this.abn = totalCost;
        }

        /// <summary>
        /// Takes quantity from the lots in the same forward order as cost methods 0, 1 and 3 of
        /// CalculateCost, but always at each lot's numm_FEE and always loading through yd with
        /// qtyBalance. Instead of updating INVENTORYFILE it rewrites the INVENTORYSTOCKLOG row
        /// whose ID the xt read returned, storing the cost and quantity left over and their
        /// average.
        /// </summary>
        private void CalculateCost2(double quantity, string itemCode, string qtyBalance)
        {
            double unitCost = 0.0;
            double usedQty = 0.0;
            double totalCost = 0.0;
            double available;
            double logQty = 0.0;
            double logUsed = 0.0;
            int affected = 0;
            // stockId stays -1 when xt returns no row, and the final update then uses ID -1.
            // Unlike the other fields, ID is parsed without a catch, so a failure there leaves the
            // method before abn is set.
            int stockId = -1;
            double remaining = quantity;
            double balanceQty = 0.0;
            double balanceCost = 0.0;
            this.xt.Parameters["CODE"].Value = itemCode;
            this.zo = this.xt.ExecuteReader();
            while (this.zo.Read())
            {
                try
                {
                    balanceQty = double.Parse(this.zo["numl_BALANCE"].ToString());
                }
                catch
                {
                }
                try
                {
                    balanceCost = double.Parse(this.zo["numl_BALANCECURRENTFEE"].ToString());
                }
                catch
                {
                }
                stockId = int.Parse(this.zo["ID"].ToString());
            }
            this.zo.Close();
            try
            {
                // yd gets qtyBalance as it is, even when it is null or empty; CalculateCost
                // switches to yc in that case.
                if (this.agn.Count > 0)
                {
                    this.aeo.PurchaseDetailLog.Clear();
                }
                this.yd.Parameters["CODE"].Value = itemCode;
                this.yd.Parameters["@QtyBalance"].Value = qtyBalance;
                this.aeo.PurchaseDetailLog.Load(this.yd.ExecuteReader());
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            try
            {
                // The allocation matches CalculateCost: a lot that covers the rest takes remaining
                // and ends the walk, otherwise it gives all its free quantity. When the loop ends,
                // unitCost is the price of the lot where the walk stopped.
                for (int i = 0; i < this.agn.Count; i++)
                {
                    try
                    {
                        unitCost = (double) this.agn[i]["numm_FEE"];
                    }
                    catch
                    {
                        unitCost = 0.0;
                    }
                    try
                    {
                        usedQty = (double) this.agn[i]["USEDQTY"];
                    }
                    catch
                    {
                        usedQty = 0.0;
                    }
                    if (usedQty == 0.0)
                    {
                        this.yg.CommandText = StringTable.Get(57345);
                    }
                    else
                    {
                        this.yg.CommandText = StringTable.Get(49633);
                    }
                    available = (double) this.agn[i]["numl_QTY"] - usedQty;
                    if (remaining <= available)
                    {
                        this.yg.Parameters["QtyBalanceSE"].Value = remaining;
                        this.yg.Parameters["Qty"].Value = remaining;
                        this.yg.Parameters["ID"].Value = this.agn[i]["ID"];
                        try
                        {
                            if (this.aal)
                            {
                                affected = this.yg.ExecuteNonQuery();
                            }
                        }
                        catch (Exception exception)
                        {
                            this.WriteErrLog(exception.Message);
                        }
                        if (affected == 0)
                        {
                            // The same retry as in CalculateCost: the lot is re-read through yh
                            // and at most remaining is written, so totalCost then uses the re-read
                            // quantity.
                            while (affected == 0 && this.aal)
                            {
                                this.yh.Parameters["ID"].Value = this.agn[i]["ID"];
                                this.zo = this.yh.ExecuteReader();
                                while (this.zo.Read())
                                {
                                    try
                                    {
                                        logQty = double.Parse(this.zo["numl_QTY"].ToString());
                                    }
                                    catch
                                    {
                                        logQty = 0.0;
                                    }
                                    try
                                    {
                                        logUsed = double.Parse(this.zo["USEDQTY"].ToString());
                                    }
                                    catch
                                    {
                                        logUsed = 0.0;
                                    }
                                }
                                this.zo.Close();
                                available = Math.Round(logQty - logUsed, FrmMain.piDecimalC);
                                if (available > remaining)
                                {
                                    available = remaining;
                                }
                                this.yg.Parameters["QtyBalanceSE"].Value = available;
                                this.yg.Parameters["Qty"].Value = available;
                                this.yg.Parameters["ID"].Value = this.agn[i]["ID"];
                                try
                                {
                                    if (this.aal)
                                    {
                                        affected = this.yg.ExecuteNonQuery();
                                    }
                                }
                                catch (Exception exception)
                                {
                                    this.WriteErrLog(exception.Message);
                                }
                                if ((affected == 0) && this.aal)
                                {
                                    this.WriteErrLog(FrmMain.GetWord("Insufficient_stock_balance") + "; : " + itemCode);
                                }
                            }
                            totalCost += Math.Round(available * unitCost, FrmMain.piDecimalC);
                        }
                        else
                        {
                            totalCost += Math.Round(remaining * unitCost, FrmMain.piDecimalC);
                        }
                        remaining = Math.Round(remaining - available, FrmMain.piDecimalC);
                        if (remaining <= 0.0)
                        {
                            break;
                        }
                    }
                    else
                    {
                        this.yg.Parameters["QtyBalanceSE"].Value = available;
                        this.yg.Parameters["Qty"].Value = available;
                        this.yg.Parameters["ID"].Value = this.agn[i]["ID"];
                        try
                        {
                            if (this.aal)
                            {
                                affected = this.yg.ExecuteNonQuery();
                            }
                        }
                        catch (Exception exception)
                        {
                            this.WriteErrLog(exception.Message);
                        }
                        if (affected == 0)
                        {
                            while (affected == 0 && this.aal)
                            {
                                this.yh.Parameters["ID"].Value = this.agn[i]["ID"];
                                this.zo = this.yh.ExecuteReader();
                                while (this.zo.Read())
                                {
                                    try
                                    {
                                        logQty = double.Parse(this.zo["numl_QTY"].ToString());
                                    }
                                    catch
                                    {
                                        logQty = 0.0;
                                    }
                                    try
                                    {
                                        logUsed = double.Parse(this.zo["USEDQTY"].ToString());
                                    }
                                    catch
                                    {
                                        logUsed = 0.0;
                                    }
                                }
                                this.zo.Close();
                                available = Math.Round(logQty - logUsed, FrmMain.piDecimalC);
                                if (available > remaining)
                                {
                                    available = remaining;
                                }
                                this.yg.Parameters["QtyBalanceSE"].Value = available;
                                this.yg.Parameters["Qty"].Value = available;
                                this.yg.Parameters["ID"].Value = this.agn[i]["ID"];
                                try
                                {
                                    if (this.aal)
                                    {
                                        affected = this.yg.ExecuteNonQuery();
                                    }
                                }
                                catch (Exception exception)
                                {
                                    this.WriteErrLog(exception.Message);
                                }
                                if ((affected == 0) && this.aal)
                                {
                                    this.WriteErrLog(FrmMain.GetWord("Insufficient_stock_balance") + "; : " + itemCode);
                                }
                            }
                        }
                        totalCost += Math.Round(available * unitCost, FrmMain.piDecimalC);
                        remaining = Math.Round(remaining - available, FrmMain.piDecimalC);
                        if (remaining <= 0.0)
                        {
                            break;
                        }
                    }
                }
                // With FrmMain.pbZeroStock set, a shortage still reaches the INVENTORYSTOCKLOG
                // update, and the leftover figures below use only the cost of the lots that were
                // found.
                if ((remaining > 0.0) && !FrmMain.pbZeroStock)
                {
                    this.aal = false;
                    FrmMain.pTransaction.Rollback();
                    MessageBox.Show(FrmMain.GetWord("Insufficient_stock_balance") + "; : " + itemCode, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    // xv rewrites one row chosen by ID and sets its values outright, while the
                    // INVENTORYFILE statements add to some of theirs.
                    this.xv.CommandText = "update INVENTORYSTOCKLOG set numl_AVERAGEFEE=?,numl_UNITCOST=?,numl_BALANCE=?,numl_BALANCECURRENTFEE=?,numl_QTYBALANCE=?,str_USERID=?,dt_LASTUPDATE=?\r\r\n                                     where ID=?";
                    // Selling exactly the stored balance zeroes every stored figure, and a
                    // positive balance cost replaces totalCost, as in CalculateCost.
                    if (balanceQty == quantity)
                    {
                        this.xv.Parameters["numl_AVERAGEFEE"].Value = 0;
                        this.xv.Parameters["numl_UNITCOST"].Value = 0;
                        this.xv.Parameters["numl_BALANCE"].Value = 0;
                        this.xv.Parameters["numl_BALANCECURRENTFEE"].Value = 0;
                        this.xv.Parameters["numl_QTYBALANCE"].Value = 0;
                        if (balanceCost > 0.0)
                        {
                            totalCost = balanceCost;
                        }
                    }
                    else
                    {
                        double averageFee = 0.0;
                        double costLeft = 0.0;
                        double qtyLeft = 0.0;
                        // Leftover cost is rounded to FrmMain.piDecimal and leftover quantity to
                        // FrmMain.piDecimalC, both through decimal with the midpoint rule
                        // FrmMain.pMRound. Example: balance cost 1000 with 300 taken, and a
                        // balance of 50 with 15 sold, give costLeft 700, qtyLeft 35 and averageFee
                        // 20. A NaN or out-of-range double makes Convert.ToDecimal throw into the
                        // outer catch.
                        costLeft = Convert.ToDouble(Math.Round(Convert.ToDecimal(balanceCost - totalCost), FrmMain.piDecimal, FrmMain.pMRound));
                        qtyLeft = Convert.ToDouble(Math.Round(Convert.ToDecimal(balanceQty - quantity), FrmMain.piDecimalC, FrmMain.pMRound));
                        // When balanceQty and quantity differ only below the rounding precision,
                        // qtyLeft rounds to 0 and the average is set to 0 instead of dividing.
                        averageFee = qtyLeft == 0.0 ? 0.0 : Convert.ToDouble(Math.Round(Convert.ToDecimal(costLeft / qtyLeft), FrmMain.piDecimalC, FrmMain.pMRound));
                        // The average is stored as both the average fee and the unit cost, and
                        // numl_QTYBALANCE receives the price of the last lot taken.
                        this.xv.Parameters["numl_AVERAGEFEE"].Value = averageFee;
                        this.xv.Parameters["numl_UNITCOST"].Value = averageFee;
                        this.xv.Parameters["numl_BALANCE"].Value = qtyLeft;
                        this.xv.Parameters["numl_BALANCECURRENTFEE"].Value = costLeft;
                        this.xv.Parameters["numl_QTYBALANCE"].Value = unitCost;
                    }
                    this.xv.Parameters["coCodess"].Value = FrmMain.psEmployee_id;
                    this.xv.Parameters["dt_LASTUPDATE"].Value = FrmMain.pdTimeStamp;
                    this.xv.Parameters["ID"].Value = stockId;
                    try
                    {
                        if (this.aal)
                        {
                            affected = this.xv.ExecuteNonQuery();
                        }
                    }
                    catch (Exception exception)
                    {
                        this.WriteErrLog(exception.Message);
                    }
                    // A zero row count on this write cancels the save unless FrmMain.pbZeroStock
                    // is set, the same rule the forward branch of CalculateCost applies.
                    if ((affected == 0) && !FrmMain.pbZeroStock)
                    {
                        this.aal = false;
                        FrmMain.pTransaction.Rollback();
                        MessageBox.Show(FrmMain.GetWord("Insufficient_stock_balance") + "; : " + itemCode, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            catch (Exception exception)
            {
                // Exceptions from the lot walk, the unguarded casts or the decimal rounding land
                // here; Rollback runs only if aal was still set.
                if (this.aal)
                {
                    this.aal = false;
                    FrmMain.pTransaction.Rollback();
                }
                MessageBox.Show(exception.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            // abn gets the summed lot cost, or the stored balance cost when the whole balance was
            // sold, and it is set here even after a rollback.
            this.abn = totalCost;
        }
    }
}
