/*
 * These methods of FrmPurchaseCan post one purchase line to the stock tables inside the shared
 * transaction FrmMain.pTransaction. Each method works the same way: it takes a cost method from
 * the product row in nlg, falling back to FrmMain.piCost, reads the product's stock row through
 * ngf, and writes through ngg. The Stock overload that takes psStyleNo and piStock_id first walks
 * log rows loaded through ngn, consuming quantity row by row with ngp and re-reading a row through
 * ngq when an update matches nothing. Its summed cost ends in niv. The commands and dataReader are
 * shared fields whose parameters are set just before each execution, and every write is skipped
 * once saveSucceeded is false.
 */
using System;
using System.Data.Odbc;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;

namespace LorveNia
{
    public partial class FrmPurchaseCan : LorveNia.MDIForm
    {
         //---------- sSub ----------

        /// <summary>
        /// Process Update Stock when Save ( No LotNumber Case )
        /// </summary>
        /// <param name="pdQuantity">  QTY of Products </param>
        /// <param name="pdNetAmount">  Net Amount </param>
        /// <param name="pdLastCost"> LastCost </param>
        /// <param name="psProduct_id">  Primary Key of Products </param>
        private void Stock(double pdQuantity, double pdNetAmount, double pdLastCost,
            string psProduct_id)
        {
            // Reverses one purchase line's effect on the stock row of a product that has no lots.
            // It picks the cost method, reads the current stock row, derives a new unit cost, then
            // runs one update whose SQL and parameters depend on the method. It writes nothing
            // once saveSucceeded is false.
            double ldSpecialCost = 0;
            // Each stock value below starts at 0 and keeps 0 when the column is missing or not
            // numeric, because every read swallows its conversion error.
            double ldCost = 0;
            double ldLastCost = 0;
            double ldFreeQty = 0;
            double ldSalePrice = 0;
            double ldCostAverage = 0;
            double ldTotalAmount = 0;
            // liChange stays -1 unless a stock row is read. It later carries that row's key into
            // the update, and -1 marks the case where no row was found.
            int liChange = -1;
            int liCostMethod = 0;
            // nlg.Find gives -1 for an unknown product, which sends the cost method to the
            // FrmMain.piCost default below.
            int liProductRow = nlg.Find(psProduct_id);

            #region "Query Cost Method"

            if (liProductRow != -1)
            {
                try
                {
                    // The product's own cost method wins. A blank or non-numeric value makes
                    // int.Parse throw, so the global FrmMain.piCost is used instead.
                    liCostMethod = int.Parse(nlg[liProductRow][bv.axad(64282)].ToString().Trim());
                }
                catch
                {
                    liCostMethod = FrmMain.piCost;
                }

                // Only method 3 uses the special cost. If that column fails to convert,
                // ldSpecialCost stays 0, and the floor branch of case 3 then writes 0 when
                // ldLastCost is not positive.
                if (liCostMethod == 3)
                {
                    try
                    {
                        ldSpecialCost = Convert.ToDouble(nlg[liProductRow][bv.axad(57353)].ToString());
                    }
                    catch
                    {
                    }
                }
                else if (liCostMethod == 4)
                {
                    // Method 4 has no case in the switch below, so it is replaced by the global
                    // method.
                    liCostMethod = FrmMain.piCost;
                }
            }
            else
            {
                liCostMethod = FrmMain.piCost;
            }
            #endregion

            // ngf is keyed only by product id. If it returns several rows, the last row read
            // supplies every value.
            this.ngf.Parameters[bv.axad(4542)].Value = psProduct_id;
            dataReader = ngf.ExecuteReader();
            while (dataReader.Read())
            {
                try
                {
                    // ldCost is only tested below: a value of zero or less picks the floor branch
                    // of each case.
                    ldCost = Convert.ToDouble(dataReader[bv.axad(57373)].ToString());
                }
                catch
                {
                }

                try
                {
                    ldFreeQty = Convert.ToDouble(dataReader[bv.axad(33032)].ToString());
                    // When the caller passes a cost of 0, the value read from the bv.axad(33032)
                    // column becomes the unit cost for ldTotalAmount and for the floor fallbacks.
                    // If that read fails, pdLastCost stays 0.
                    if (pdLastCost == 0)
                    {
                        pdLastCost = ldFreeQty;
                    }

                    // niw receives the same value for use outside this method. It is left
                    // unchanged when the read fails or no row comes back.
                    niw = ldFreeQty;
                }
                catch
                {
                }

                try
                {
                    ldSalePrice = Convert.ToDouble(dataReader[bv.axad(4160)].ToString());
                }
                catch
                {
                    // A missing or non-numeric value counts as 0 in the divisor of the unit-cost
                    // formula below.
                    ldSalePrice = 0;
                }

                //Get AVG Cost
                try
                {
                    ldCostAverage = Convert.ToDouble(dataReader[bv.axad(33055)].ToString());
                }
                catch
                {
                    // A missing value counts as 0 in the numerator of the unit-cost formula below.
                    ldCostAverage = 0;
                }

                //Get Stock_id
                liChange = int.Parse(dataReader[bv.axad(36886)].ToString());

            }
            // The stock-key parse above has no try, so a non-numeric key throws out of Stock. When
            // it succeeds, the shared reader is closed before ngg runs.
            dataReader.Close();

            // With no stock row there is nothing to reverse. saveSucceeded is cleared so every later
            // ExecuteNonQuery in this save is skipped, including the one at the end of this
            // method. The method still runs to the end.
            if (liChange == -1)
            {
                saveSucceeded = false;
                FrmMain.pTransaction.Rollback();
                // The warning joins the text from FrmMain.GetWord with the product id between two
                // fixed fragments.
                System.Windows.Forms.MessageBox.Show(FrmMain.GetWord(bv.axad(98884)) + bv.axad(59194) + psProduct_id + bv.axad(5791), FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }

            try
            {
                // ldTotalAmount is the line's value at unit cost, rounded to FrmMain.piDecimal
                // places with FrmMain.pMRound. For example, 3 × 100 gives 300. Math.Round throws
                // for a digit count outside 0 to 15, which leaves 0 here.
                ldTotalAmount = Math.Round(pdQuantity * pdLastCost, FrmMain.piDecimal, FrmMain.pMRound);
            }
            catch
            {
                ldTotalAmount = 0;
            }

            try
            {
                // New unit cost = (bv.axad(33055) value + line amount) / (bv.axad(4160) value +
                // quantity). For example, (900 + 300) / (9 + 3) = 100. A zero divisor does not
                // throw for doubles; it yields NaN or infinity, which the next check handles.
                ldLastCost = Math.Round((ldCostAverage + ldTotalAmount) / (ldSalePrice + pdQuantity), FrmMain.piDecimalC, FrmMain.pMRound);
            }
            catch
            {
                ldLastCost = 0;
            }

            // NaN or infinity becomes 0, so the floor branches then fall back to pdLastCost or
            // ldSpecialCost.
            if (Double.IsNaN(ldLastCost) | Double.IsInfinity(ldLastCost))
            {
                ldLastCost = 0;
            }

            // Each case picks the SQL text and fills the same four cost and quantity parameters in
            // a different way. A method outside 0 to 3 matches no case, so ngg keeps whatever
            // CommandText and cost-parameter values it already held.
            switch (liCostMethod)
            {
                case 0:

                    //Floor
                    if (ldCost == 0 | ldCost < 0)
                    {
                        // Floor branch for method 0. It runs a fixed command with both cost
                        // parameters set to one unit cost and both quantity parameters set to 0.
                        this.ngg.CommandText = bv.axad(581827);

                        // A positive derived cost is preferred. Otherwise the caller's cost, or
                        // the fallback read above, is used.
                        if (ldLastCost > 0)
                        {
                            this.ngg.Parameters[bv.axad(50663)].Value = ldLastCost;
                            this.ngg.Parameters[bv.axad(50576)].Value = ldLastCost;
                        }
                        else
                        {
                            this.ngg.Parameters[bv.axad(50663)].Value = pdLastCost;
                            this.ngg.Parameters[bv.axad(50576)].Value = pdLastCost;
                        }

                        this.ngg.Parameters[bv.axad(93784)].Value = 0;
                        this.ngg.Parameters[bv.axad(93781)].Value = 0;
                    }
                    //Normal
                    else
                    {
                        // Normal branch for method 0. FrmMain.pszRoundDecimal is spliced into the
                        // SQL twice, once for each amount-and-quantity pair, and both pairs
                        // receive the line total and quantity.
                        this.ngg.CommandText = bv.axad(101776) + FrmMain.pszRoundDecimal + bv.axad(332996)
                            + FrmMain.pszRoundDecimal + bv.axad(558858);

                        this.ngg.Parameters[bv.axad(50576)].Value = ldTotalAmount;
                        this.ngg.Parameters[bv.axad(93781)].Value = pdQuantity;
                        this.ngg.Parameters[bv.axad(50663)].Value = ldTotalAmount;
                        this.ngg.Parameters[bv.axad(93784)].Value = pdQuantity;
                    }
                    break;

                // Method 1 fills only the bv.axad(50663) and bv.axad(93784) pair. The other pair
                // is zeroed after either branch.
                case 1:

                    //Floor
                    if (ldCost == 0 | ldCost < 0)
                    {
                        this.ngg.CommandText = bv.axad(559007);

                        if (ldLastCost > 0)
                        {
                            this.ngg.Parameters[bv.axad(50663)].Value = ldLastCost;
                        }
                        else
                        {
                            this.ngg.Parameters[bv.axad(50663)].Value = pdLastCost;
                        }

                        this.ngg.Parameters[bv.axad(93784)].Value = 0;

                    }
                    //Normal
                    else
                    {
                        // Only one rounding fragment is spliced into the SQL here, matching the
                        // single pair that carries values.
                        this.ngg.CommandText = bv.axad(101776) + FrmMain.pszRoundDecimal + bv.axad(582460);

                        this.ngg.Parameters[bv.axad(50663)].Value = ldTotalAmount;
                        this.ngg.Parameters[bv.axad(93784)].Value = pdQuantity;
                    }
                    this.ngg.Parameters[bv.axad(50576)].Value = 0;
                    this.ngg.Parameters[bv.axad(93781)].Value = 0;
                    break;

                // Method 2 fills the same pair as method 1, but bv.axad(50576) always receives the
                // unit cost pdLastCost.
                case 2:

                    //Floor
                    if (ldCost == 0 | ldCost < 0)
                    {
                        this.ngg.CommandText = bv.axad(582571);

                        if (ldLastCost > 0)
                        {
                            this.ngg.Parameters[bv.axad(50663)].Value = ldLastCost;
                        }
                        else
                        {
                            this.ngg.Parameters[bv.axad(50663)].Value = pdLastCost;
                        }

                        this.ngg.Parameters[bv.axad(93784)].Value = 0;
                    }
                    //Normal
                    else
                    {
                        this.ngg.CommandText = bv.axad(101532) + FrmMain.pszRoundDecimal + bv.axad(582375);

                        this.ngg.Parameters[bv.axad(50663)].Value = ldTotalAmount;
                        this.ngg.Parameters[bv.axad(93784)].Value = pdQuantity;

                    }
                    this.ngg.Parameters[bv.axad(50576)].Value = pdLastCost;
                    this.ngg.Parameters[bv.axad(93781)].Value = 0;
                    break;

                // Method 3 falls back to the product's special cost rather than the caller's cost.
                case 3:

                    //Floor
                    if (ldCost == 0 | ldCost < 0)
                    {
                        this.ngg.CommandText = bv.axad(333301);

                        if (ldLastCost > 0)
                        {
                            this.ngg.Parameters[bv.axad(50663)].Value = ldLastCost;
                            this.ngg.Parameters[bv.axad(50576)].Value = ldLastCost;
                        }
                        else
                        {
                            this.ngg.Parameters[bv.axad(50663)].Value = ldSpecialCost;
                            this.ngg.Parameters[bv.axad(50576)].Value = ldSpecialCost;
                        }

                        this.ngg.Parameters[bv.axad(93784)].Value = 0;
                        this.ngg.Parameters[bv.axad(93781)].Value = 0;
                    }
                    //Normal
                    else
                    {
                        this.ngg.CommandText = bv.axad(101776) + FrmMain.pszRoundDecimal + bv.axad(332192);

                        this.ngg.Parameters[bv.axad(50663)].Value = ldTotalAmount;
                        this.ngg.Parameters[bv.axad(93784)].Value = pdQuantity;
                        // The special cost goes into bv.axad(50576) while bv.axad(50663) still
                        // receives the line total computed at pdLastCost.
                        this.ngg.Parameters[bv.axad(50576)].Value = ldSpecialCost;
                        this.ngg.Parameters[bv.axad(93781)].Value = 0;
                        // ldTotalAmount is recomputed at the special cost after the parameters
                        // above are set, so only the bv.axad(33055) parameter below sees it. For
                        // example, 3 × 40 gives 120.
                        ldTotalAmount = Math.Round(pdQuantity * ldSpecialCost, FrmMain.piDecimal, FrmMain.pMRound);
                    }
                    break;
            }

            // These parameters are shared by every case. The quantity, net amount and possibly
            // recomputed total are written alongside the employee id and the stock key found
            // above.
            this.ngg.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            this.ngg.Parameters[bv.axad(4160)].Value = pdQuantity;
            this.ngg.Parameters[bv.axad(33151)].Value = pdNetAmount;
            this.ngg.Parameters[bv.axad(33055)].Value = ldTotalAmount;
            // Using the shared FrmMain.pdTimeStamp gives every row written in one save the same
            // time.
            this.ngg.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            // If no stock row was read, liChange is still -1 here, but saveSucceeded is already
            // false, so the statement is not executed.
            this.ngg.Parameters[bv.axad(36886)].Value = liChange;

            //Execute
            try
            {
                // The flag check makes this method a no-op for writes once an earlier step of the
                // same save has failed.
                if (saveSucceeded == true)
                {
                    this.ngg.ExecuteNonQuery();
                }
            }
            catch (Exception x)
            {
                // Errors go to Rollback_Transaction, which clears saveSucceeded, rolls back and shows
                // them; they are not rethrown.
                Rollback_Transaction(x.Message);
            }
        }

        /// <summary>
        /// Process Update Stock when Save  ( Have LotNumber Case )
        /// </summary>
        /// <param name="pdQty">  QTY of Products </param>
        /// <param name="pdNetAmount">  Net Amount </param>
        /// <param name="psProduct_id">  Primary Key of Products </param>
        /// <param name="psStyleNo">  Style of processing </param>
        /// <param name="piStock_id">  Primary Key of Stock </param>
        private void Stock(double pdQty, double pdNetAmount, string psProduct_id, string psStyleNo, int piStock_id)
        {
            // Consumes pdQty from the log rows for this product and stock key, row by row, then
            // writes one ngg update carrying the summed cost. Cost methods 0, 1 and 3 walk the
            // rows first to last; every other method walks them last to first. The summed cost is
            // left in niv.
            double ldSpecialCost = 0;
            double ldLastCost = 0;
            double ldCost = 0;
            double ldQty = 0;
            double ldQtyOut = 0;
            // ldQtyRemain counts down from pdQty as rows are consumed. It can end below zero,
            // because a row that covers the rest subtracts the row's full available quantity.
            double ldQtyRemain = pdQty;
            double ldTotalCost = 0;
            double ldAdjust = 0;
            double ldOut = 0;
            double ldLastAddCost = 0;
            double ldStockCost = 0;
            double ldLastCostInput = 0;

            int liRow = 0;
            // liChange holds the row count from the latest ExecuteNonQuery. It keeps its previous
            // value when the write is skipped.
            int liChange = 0;
            int liCostMethod = 0;
            int liProductRow;

            #region "Get Data for Process"

            // The stock row supplies four values, each defaulting to 0. If several rows come back,
            // the last one wins.
            this.ngf.Parameters[bv.axad(4542)].Value = psProduct_id;
            dataReader = ngf.ExecuteReader();
            while (dataReader.Read())
            {
                try
                {
                    // ldLastAddCost is compared with pdQty further down. When they are equal, the
                    // stock row's stored amount is used and no difference is written.
                    ldLastAddCost = Convert.ToDouble(dataReader[bv.axad(4160)].ToString());
                }
                catch
                {
                }

                try
                {
                    ldStockCost = Convert.ToDouble(dataReader[bv.axad(33151)].ToString());
                }
                catch
                {
                }

                //AVG Cost
                try
                {
                    ldLastCostInput = Convert.ToDouble(dataReader[bv.axad(33055)].ToString());
                }
                catch
                {
                }

                try
                {
                    // ldLastCost is the per-unit cost used for every row when the method is 0.
                    ldLastCost = Convert.ToDouble(dataReader[bv.axad(57373)].ToString());
                }
                catch
                {
                }
            }
            dataReader.Close();
            #endregion

            #region "Query Cost Method"

            // Unlike the other Stock overload, this one does not remap method 4, so 4 takes the
            // last-to-first walk below.
            liProductRow = nlg.Find(psProduct_id);
            if (liProductRow != -1)
            {
                try
                {
                    liCostMethod = int.Parse(nlg[liProductRow][bv.axad(64282)].ToString().Trim());
                }
                catch
                {
                    liCostMethod = FrmMain.piCost;
                }

                if (liCostMethod == 3)
                {
                    try
                    {
                        ldSpecialCost = Convert.ToDouble(nlg[liProductRow][bv.axad(57353)].ToString());
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                liCostMethod = FrmMain.piCost;
            }
            #endregion

            #region "Process"

            try
            {
                // The log table is cleared before loading, so rows from an earlier call are not
                // walked again.
                if (dvPurchaseDetailLog.Count > 0)
                {
                    dsInventory1.PurchaseDetailLog.Clear();
                }

                // ngn is filtered by both product id and piStock_id. A failed load is swallowed,
                // which leaves nothing to walk, so the shortfall check below fires unless it is
                // exempted.
                this.ngn.Parameters[bv.axad(4542)].Value = psProduct_id;
                this.ngn.Parameters[bv.axad(36886)].Value = piStock_id;
                try
                {
                    dsInventory1.PurchaseDetailLog.Load(ngn.ExecuteReader());
                }
                catch
                {
                }
            }
            catch (Exception x)
            {
                System.Windows.Forms.MessageBox.Show(x.Message, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }

            try
            {
                // Methods 0, 1 and 3 walk the log from its first row forward.
                if (liCostMethod == 0 | liCostMethod == 1 | liCostMethod == 3)
                {
                    for (liRow = 0; liRow < dvPurchaseDetailLog.Count; liRow++)
                    {
                        // Cost per row: method 0 uses the stock row's value, method 3 uses a
                        // positive special cost, and otherwise the row's own bv.axad(33032) value
                        // is used.
                        if (liCostMethod == 0)
                        {
                            ldCost = ldLastCost;
                        }
                        else if (liCostMethod == 3 && ldSpecialCost > 0)
                        {
                            ldCost = ldSpecialCost;
                        }
                        else
                        {
                            try
                            {
                                ldCost = (double)dvPurchaseDetailLog[liRow][bv.axad(33032)];
                            }
                            catch
                            {
                                ldCost = 0;
                            }
                        }

                        try
                        {
                            // A missing or non-double out quantity counts as 0.
                            ldQtyOut = (double)dvPurchaseDetailLog[liRow][bv.axad(50447)];
                        }
                        catch
                        {
                            ldQtyOut = 0;
                        }

                        // ngp gets one of two commands depending on whether the row has already
                        // had quantity taken out. Both commands take the same two quantity
                        // parameters and the row key.
                        if (ldQtyOut == 0)
                        {
                            ngp.CommandText = bv.axad(57345);
                        }
                        else
                        {
                            ngp.CommandText = bv.axad(49633);
                        }

                        // Available quantity = row's bv.axad(57592) value minus what is already
                        // out. For example, 8 in and 2 out gives 6. This cast is not guarded, so a
                        // bad value goes to the outer catch.
                        ldQty = (double)dvPurchaseDetailLog[liRow][bv.axad(57592)] - ldQtyOut;

                        // The row can cover everything still needed, so only the remainder is
                        // taken from it.
                        if (ldQtyRemain <= ldQty)
                        {
                            this.ngp.Parameters[bv.axad(49237)].Value = ldQtyRemain;
                            this.ngp.Parameters[bv.axad(49231)].Value = ldQtyRemain;
                            this.ngp.Parameters[bv.axad(36886)].Value = dvPurchaseDetailLog[liRow][bv.axad(36886)];

                            try
                            {
                                if (saveSucceeded == true)
                                {
                                    // ExecuteNonQuery returns the number of rows changed. Zero
                                    // means the update matched nothing, and that triggers the
                                    // re-read below.
                                    liChange = ngp.ExecuteNonQuery();
                                }
                            }
                            catch (Exception x)
                            {
                                Rollback_Transaction(x.Message);
                            }

                            //---------- Condition for change Qty out zero ----------
                            if (liChange == 0)
                            {
                                // Each pass re-reads the row and tries again. A pass that still
                                // changes nothing with saveSucceeded true clears the flag at the
                                // check below, which ends the loop.
                                while (liChange == 0 && saveSucceeded == true)
                                {
                                    //Update qty out again
                                    ngq.Parameters[bv.axad(36886)].Value = dvPurchaseDetailLog[liRow][bv.axad(36886)];
                                    // ngq returns the row's current in and out quantities. If it
                                    // returns no row, both values keep their previous figures.
                                    dataReader = ngq.ExecuteReader();
                                    while (dataReader.Read())
                                    {
                                        try
                                        {
                                            ldAdjust = Convert.ToDouble(dataReader[bv.axad(57592)].ToString());
                                        }
                                        catch
                                        {
                                            ldAdjust = 0;
                                        }

                                        try
                                        {
                                            ldOut = Convert.ToDouble(dataReader[bv.axad(50447)].ToString());
                                        }
                                        catch
                                        {
                                            ldOut = 0;
                                        }
                                    }
                                    dataReader.Close();
                                    // Math.Round without a mode rounds midpoints to even. The
                                    // result is capped at the remainder so the retry never takes
                                    // more than is still needed.
                                    ldQty = Math.Round(ldAdjust - ldOut, FrmMain.piDecimalC);
                                    if (ldQty > ldQtyRemain)
                                    {
                                        ldQty = ldQtyRemain;
                                    }

                                    ngp.Parameters[bv.axad(49237)].Value = ldQty;
                                    ngp.Parameters[bv.axad(49231)].Value = ldQty;
                                    ngp.Parameters[bv.axad(36886)].Value = dvPurchaseDetailLog[liRow][bv.axad(36886)];
                                    try
                                    {
                                        if (saveSucceeded == true)
                                        {
                                            liChange = ngp.ExecuteNonQuery();
                                        }
                                    }
                                    catch (Exception x)
                                    {
                                        Rollback_Transaction(x.Message);
                                    }

                                    // A second zero-row result rolls back the whole save and warns
                                    // with the product id.
                                    if (saveSucceeded == true && liChange == 0)
                                    {
                                        saveSucceeded = false;
                                        FrmMain.pTransaction.Rollback();
                                        System.Windows.Forms.MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + psProduct_id, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                                    }
                                }
                                // After a retry, the cost uses the quantity actually taken, which
                                // may be less than the remainder. For example, 3 taken at cost 20
                                // adds 60.
                                ldTotalCost = ldTotalCost + Math.Round(ldQty * ldCost, FrmMain.piDecimalC);
                            }
                            else
                            {
                                // Without a retry, the whole remainder was taken at this row's
                                // cost. For example, 4 at cost 20 adds 80.
                                ldTotalCost = ldTotalCost + Math.Round(ldQtyRemain * ldCost, FrmMain.piDecimalC);
                            }

                            // Subtracting the row's available quantity rather than the amount
                            // taken drives the remainder to zero or below, which ends the walk.
                            // For example, 4 − 6 gives −2. After a capped retry of 3 against 4,
                            // the remainder is 1 and the walk continues.
                            ldQtyRemain = Math.Round(ldQtyRemain - ldQty, FrmMain.piDecimalC);
                            if (ldQtyRemain <= 0)
                            {
                                break;
                            }
                        }
                        else
                        {
                            // The row cannot cover the remainder, so all of its available quantity
                            // is taken, and the walk goes on to the next row.
                            this.ngp.Parameters[bv.axad(49237)].Value = ldQty;
                            this.ngp.Parameters[bv.axad(49231)].Value = ldQty;
                            this.ngp.Parameters[bv.axad(36886)].Value = dvPurchaseDetailLog[liRow][bv.axad(36886)];

                            try
                            {
                                if (saveSucceeded == true)
                                {
                                    liChange = ngp.ExecuteNonQuery();
                                }
                            }
                            catch (Exception x)
                            {
                                Rollback_Transaction(x.Message);
                            }

                            //---------- Condition for change Qty out zero ----------
                            if (liChange == 0)
                            {
                                while (liChange == 0 && saveSucceeded == true)
                                {
                                    //Update qty out again
                                    ngq.Parameters[bv.axad(36886)].Value = dvPurchaseDetailLog[liRow][bv.axad(36886)];
                                    dataReader = ngq.ExecuteReader();
                                    while (dataReader.Read())
                                    {
                                        try
                                        {
                                            ldAdjust = Convert.ToDouble(dataReader[bv.axad(57592)].ToString());
                                        }
                                        catch
                                        {
                                            ldAdjust = 0;
                                        }

                                        try
                                        {
                                            ldOut = Convert.ToDouble(dataReader[bv.axad(50447)].ToString());
                                        }
                                        catch
                                        {
                                            ldOut = 0;
                                        }
                                    }
                                    dataReader.Close();
                                    ldQty = Math.Round(ldAdjust - ldOut, FrmMain.piDecimalC);
                                    if (ldQty > ldQtyRemain)
                                    {
                                        ldQty = ldQtyRemain;
                                    }

                                    ngp.Parameters[bv.axad(49237)].Value = ldQty;
                                    ngp.Parameters[bv.axad(49231)].Value = ldQty;
                                    ngp.Parameters[bv.axad(36886)].Value = dvPurchaseDetailLog[liRow][bv.axad(36886)];
                                    try
                                    {
                                        if (saveSucceeded == true)
                                        {
                                            liChange = ngp.ExecuteNonQuery();
                                        }
                                    }
                                    catch (Exception x)
                                    {
                                        Rollback_Transaction(x.Message);
                                    }

                                    if (saveSucceeded == true && liChange == 0)
                                    {
                                        saveSucceeded = false;
                                        FrmMain.pTransaction.Rollback();
                                        System.Windows.Forms.MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + psProduct_id, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                                    }
                                }
                            }

                            // For method 1 the row's cost is read again here. It is the same
                            // column that was read at the top of the loop.
                            if (liCostMethod == 1)
                            {
                                try
                                {
                                    ldCost = (double)dvPurchaseDetailLog[liRow][bv.axad(33032)];
                                }
                                catch
                                {
                                    ldCost = 0;
                                }
                            }

                            // Example: remainder 10 against a row with 6 available at cost 20 adds
                            // 120 and leaves 4 for the next row.
                            ldTotalCost = ldTotalCost + Math.Round(ldQty * ldCost, FrmMain.piDecimalC);
                            ldQtyRemain = Math.Round(ldQtyRemain - ldQty, FrmMain.piDecimalC);
                            if (ldQtyRemain <= 0)
                            {
                                break;
                            }
                        }
                    }

                    // Quantity left over after all rows means there was not enough stock. The save
                    // is rolled back unless FrmMain.pbZeroStock allows it or psStyleNo equals the
                    // fixed style bv.axad(18218).
                    if (ldQtyRemain > 0 & FrmMain.pbZeroStock == false & psStyleNo != bv.axad(18218))
                    {
                        saveSucceeded = false;
                        FrmMain.pTransaction.Rollback();
                        System.Windows.Forms.MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + psProduct_id, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        //Last cost of invoice detail
                        if (liCostMethod == 0 | liCostMethod == 3)
                        {
                            // Methods 0 and 3 splice FrmMain.pszRoundMoney into the SQL, zero the
                            // cost parameter, and pass pdQty in bv.axad(50677).
                            ngg.CommandText = bv.axad(584978) + FrmMain.pszRoundMoney + bv.axad(58118);

                            ngg.Parameters[bv.axad(33032)].Value = 0;
                            ngg.Parameters[bv.axad(50677)].Value = pdQty;
                        }
                        else
                        {
                            // Method 1 passes the last row's cost. The amount is the stock row's
                            // stored bv.axad(33055) value when the bv.axad(4160) value equals
                            // pdQty, and the summed cost otherwise.
                            ngg.CommandText = bv.axad(584781);
                            ngg.Parameters[bv.axad(33032)].Value = ldCost;
                            if (ldLastAddCost == pdQty)
                            {
                                ngg.Parameters[bv.axad(50677)].Value = ldLastCostInput;
                            }
                            else
                            {
                                ngg.Parameters[bv.axad(50677)].Value = ldTotalCost;
                            }
                        }

                        // When the bv.axad(4160) value equals pdQty, the difference parameter is
                        // 0. Otherwise it is the stock row's bv.axad(33151) value minus the net
                        // amount. For example, 500 − 120 gives 380.
                        if (ldLastAddCost == pdQty)
                        {
                            ngg.Parameters[bv.axad(50684)].Value = 0;
                            if (ldLastCostInput > 0)
                            {
                                // This replacement comes after the parameters are set, so it
                                // changes only the value handed out through niv.
                                ldTotalCost = ldLastCostInput;
                            }
                        }
                        else
                        {
                            ngg.Parameters[bv.axad(50684)].Value = Math.Round(ldStockCost - pdNetAmount, FrmMain.piDecimalC);
                        }

                        // These parameters are filled for all three forward-walk methods. ldCost
                        // here is the cost of the last row touched.
                        this.ngg.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                        this.ngg.Parameters[bv.axad(50663)].Value = 0;
                        this.ngg.Parameters[bv.axad(50638)].Value = ldCost;
                        this.ngg.Parameters[bv.axad(50631)].Value = 0;
                        this.ngg.Parameters[bv.axad(4160)].Value = pdQty;
                        this.ngg.Parameters[bv.axad(33151)].Value = pdQty;

                        // This overload stamps the update with the current clock rather than
                        // FrmMain.pdTimeStamp.
                        this.ngg.Parameters[bv.axad(36750)].Value = DateTime.Now;
                        this.ngg.Parameters[bv.axad(4542)].Value = psProduct_id;

                        try
                        {
                            if (saveSucceeded == true)
                            {
                                liChange = ngg.ExecuteNonQuery();
                            }
                        }
                        catch (Exception x)
                        {
                            Rollback_Transaction(x.Message);
                        }

                        // An ngg update that changes no row is treated as a failure of the whole
                        // save.
                        if (saveSucceeded == true && liChange == 0)
                        {
                            saveSucceeded = false;
                            FrmMain.pTransaction.Rollback();
                            System.Windows.Forms.MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + psProduct_id, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                        }
                    }
                }
                else
                {
                    // Every other method walks the log from its last row back to its first, always
                    // using each row's own cost.
                    for (liRow = dvPurchaseDetailLog.Count - 1; liRow >= 0; liRow--)
                    {
                        try
                        {
                            // The row's cost is read before the quantity checks. The branch that
                            // takes the whole row reads it again just before adding to the total.
                            ldCost = (double)dvPurchaseDetailLog[liRow][bv.axad(33032)];
                        }
                        catch
                        {
                            ldCost = 0;
                        }

                        try
                        {
                            ldQtyOut = (double)dvPurchaseDetailLog[liRow][bv.axad(50447)];
                        }
                        catch
                        {
                            ldQtyOut = 0;
                        }

                        if (ldQtyOut == 0)
                        {
                            ngp.CommandText = bv.axad(57345);
                        }
                        else
                        {
                            ngp.CommandText = bv.axad(49633);
                        }

                        // Available quantity is computed the same way as in the forward walk. This
                        // cast is also unguarded.
                        ldQty = (double)dvPurchaseDetailLog[liRow][bv.axad(57592)] - ldQtyOut;

                        // The row covers the remainder, so only the remainder is taken.
                        if (ldQtyRemain <= ldQty)
                        {
                            this.ngp.Parameters[bv.axad(49237)].Value = ldQtyRemain;
                            this.ngp.Parameters[bv.axad(49231)].Value = ldQtyRemain;
                            this.ngp.Parameters[bv.axad(36886)].Value = dvPurchaseDetailLog[liRow][bv.axad(36886)];

                            try
                            {
                                if (saveSucceeded == true)
                                {
                                    liChange = ngp.ExecuteNonQuery();
                                }
                            }
                            catch (Exception x)
                            {
                                Rollback_Transaction(x.Message);
                            }

                            //---------- Condition for change Qty out zero ----------
                            if (liChange == 0)
                            {
                                // This is the same bounded retry as in the forward walk: re-read
                                // through ngq, cap at the remainder, and roll back on a second
                                // zero-row result.
                                while (liChange == 0 && saveSucceeded == true)
                                {
                                    //Update qty out again
                                    ngq.Parameters[bv.axad(36886)].Value = dvPurchaseDetailLog[liRow][bv.axad(36886)];
                                    dataReader = ngq.ExecuteReader();
                                    while (dataReader.Read())
                                    {
                                        try
                                        {
                                            ldAdjust = Convert.ToDouble(dataReader[bv.axad(57592)].ToString());
                                        }
                                        catch
                                        {
                                            ldAdjust = 0;
                                        }

                                        try
                                        {
                                            ldOut = Convert.ToDouble(dataReader[bv.axad(50447)].ToString());
                                        }
                                        catch
                                        {
                                            ldOut = 0;
                                        }
                                    }
                                    dataReader.Close();
                                    ldQty = Math.Round(ldAdjust - ldOut, FrmMain.piDecimalC);
                                    if (ldQty > ldQtyRemain)
                                    {
                                        ldQty = ldQtyRemain;
                                    }

                                    ngp.Parameters[bv.axad(49237)].Value = ldQty;
                                    ngp.Parameters[bv.axad(49231)].Value = ldQty;
                                    ngp.Parameters[bv.axad(36886)].Value = dvPurchaseDetailLog[liRow][bv.axad(36886)];
                                    try
                                    {
                                        if (saveSucceeded == true)
                                        {
                                            liChange = ngp.ExecuteNonQuery();
                                        }
                                    }
                                    catch (Exception x)
                                    {
                                        Rollback_Transaction(x.Message);
                                    }

                                    if (saveSucceeded == true && liChange == 0)
                                    {
                                        saveSucceeded = false;
                                        FrmMain.pTransaction.Rollback();
                                        System.Windows.Forms.MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + psProduct_id, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                                    }
                                }
                                // The cost follows the quantity actually taken in the retry.
                                ldTotalCost = ldTotalCost + Math.Round(ldQty * ldCost, FrmMain.piDecimalC);
                            }
                            else
                            {
                                ldTotalCost = ldTotalCost + Math.Round(ldQtyRemain * ldCost, FrmMain.piDecimalC);
                            }

                            // As in the forward walk, the row's available quantity is subtracted,
                            // so the remainder reaches zero or below and the walk stops.
                            ldQtyRemain = Math.Round(ldQtyRemain - ldQty, FrmMain.piDecimalC);
                            if (ldQtyRemain <= 0)
                            {
                                break;
                            }
                        }
                        else
                        {
                            // The row cannot cover the remainder, so all of its available quantity
                            // is taken.
                            this.ngp.Parameters[bv.axad(49237)].Value = ldQty;
                            this.ngp.Parameters[bv.axad(49231)].Value = ldQty;
                            this.ngp.Parameters[bv.axad(36886)].Value = dvPurchaseDetailLog[liRow][bv.axad(36886)];

                            try
                            {
                                if (saveSucceeded == true)
                                {
                                    liChange = ngp.ExecuteNonQuery();
                                }
                            }
                            catch (Exception x)
                            {
                                Rollback_Transaction(x.Message);
                            }

                            //---------- Condition for change Qty out zero ----------
                            if (liChange == 0)
                            {
                                // Same bounded retry as above for the whole-row case.
                                while (liChange == 0 && saveSucceeded == true)
                                {
                                    //Update qty out again
                                    ngq.Parameters[bv.axad(36886)].Value = dvPurchaseDetailLog[liRow][bv.axad(36886)];
                                    dataReader = ngq.ExecuteReader();
                                    while (dataReader.Read())
                                    {
                                        try
                                        {
                                            ldAdjust = Convert.ToDouble(dataReader[bv.axad(57592)].ToString());
                                        }
                                        catch
                                        {
                                            ldAdjust = 0;
                                        }

                                        try
                                        {
                                            ldOut = Convert.ToDouble(dataReader[bv.axad(50447)].ToString());
                                        }
                                        catch
                                        {
                                            ldOut = 0;
                                        }
                                    }
                                    dataReader.Close();
                                    ldQty = Math.Round(ldAdjust - ldOut, FrmMain.piDecimalC);
                                    if (ldQty > ldQtyRemain)
                                    {
                                        ldQty = ldQtyRemain;
                                    }

                                    ngp.Parameters[bv.axad(49237)].Value = ldQty;
                                    ngp.Parameters[bv.axad(49231)].Value = ldQty;
                                    ngp.Parameters[bv.axad(36886)].Value = dvPurchaseDetailLog[liRow][bv.axad(36886)];
                                    try
                                    {
                                        if (saveSucceeded == true)
                                        {
                                            liChange = ngp.ExecuteNonQuery();
                                        }
                                    }
                                    catch (Exception x)
                                    {
                                        Rollback_Transaction(x.Message);
                                    }

                                    if (saveSucceeded == true && liChange == 0)
                                    {
                                        saveSucceeded = false;
                                        FrmMain.pTransaction.Rollback();
                                        System.Windows.Forms.MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + psProduct_id, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                                    }
                                }
                            }

                            try
                            {
                                ldCost = (double)dvPurchaseDetailLog[liRow][bv.axad(33032)];
                            }
                            catch
                            {
                                ldCost = 0;
                            }
                            // Example: remainder 10 against a last row with 6 available at cost 15
                            // adds 90 and leaves 4 for the previous row.
                            ldTotalCost = ldTotalCost + Math.Round(ldQty * ldCost, FrmMain.piDecimalC);
                            ldQtyRemain = Math.Round(ldQtyRemain - ldQty, FrmMain.piDecimalC);
                            if (ldQtyRemain <= 0)
                            {
                                break;
                            }
                        }
                    }

                    // This walk has no exemption for FrmMain.pbZeroStock or psStyleNo, so any
                    // shortfall rolls the save back.
                    if (ldQtyRemain > 0)
                    {
                        saveSucceeded = false;
                        FrmMain.pTransaction.Rollback();
                        System.Windows.Forms.MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + psProduct_id, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        //Last cost of invoice detail
                        ngg.CommandText = bv.axad(585558);

                        // The cost passed is that of the earliest row touched in this backward
                        // walk.
                        this.ngg.Parameters[bv.axad(33032)].Value = ldCost;
                        // As in the forward walk, a match between the bv.axad(4160) value and
                        // pdQty selects the stored amount and a zero difference. Otherwise the
                        // summed cost and the net-amount difference are used.
                        if (ldLastAddCost == pdQty)
                        {
                            ngg.Parameters[bv.axad(50677)].Value = ldLastCostInput;
                            ngg.Parameters[bv.axad(50684)].Value = 0;
                            if (ldLastCostInput > 0)
                            {
                                ldTotalCost = ldLastCostInput;
                            }
                        }
                        else
                        {
                            ngg.Parameters[bv.axad(50677)].Value = ldTotalCost;
                            ngg.Parameters[bv.axad(50684)].Value = Math.Round(ldStockCost - pdNetAmount, FrmMain.piDecimalC);
                        }

                        this.ngg.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                        // Compared with the forward walk, the last-row cost moves from
                        // bv.axad(50638) to bv.axad(50631).
                        this.ngg.Parameters[bv.axad(50663)].Value = 0;
                        this.ngg.Parameters[bv.axad(50638)].Value = 0;
                        this.ngg.Parameters[bv.axad(50631)].Value = ldCost;
                        this.ngg.Parameters[bv.axad(4160)].Value = pdQty;
                        this.ngg.Parameters[bv.axad(33151)].Value = pdQty;

                        // This update is also stamped with the current clock.
                        this.ngg.Parameters[bv.axad(36750)].Value = DateTime.Now;
                        this.ngg.Parameters[bv.axad(4542)].Value = psProduct_id;

                        try
                        {
                            if (saveSucceeded == true)
                            {
                                liChange = ngg.ExecuteNonQuery();
                            }
                        }
                        catch (Exception x)
                        {
                            Rollback_Transaction(x.Message);
                        }

                        // An update that changes no row rolls back the whole save.
                        if (saveSucceeded == true && liChange == 0)
                        {
                            saveSucceeded = false;
                            FrmMain.pTransaction.Rollback();
                            System.Windows.Forms.MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + psProduct_id, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                        }
                    }
                }
            }
            catch (System.Exception x)
            {
                // Exceptions thrown during the walk, such as a failed cast, are only shown here
                // and are not rethrown.
                System.Windows.Forms.MessageBox.Show(x.Message, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            #endregion

            // niv receives the summed cost, or the stored amount that replaced it. It is 0 when no
            // row was walked.
            niv = ldTotalCost;
        }

        /// <summary>
        /// Process Update Invoice Detail cost
        /// </summary>
        /// <param name="pdQty">  Qty of Products </param>
        /// <param name="pdNetAmount">  Net Amount </param>
        /// <param name="pdLastCost">  Last Cost of Products</param>
        /// <param name="psProduct_id">  Primary Key of Products </param>
        /// <param name="psRef">  Reference </param>
        private void FirstCostDiff(double pdQty, double pdNetAmount, double pdLastCost, string psProduct_id, string psRef)
        {
            // Derives a unit cost from the product's stock row after taking out this line's
            // quantity and amount, and writes it with a single ngg update whose SQL and cost
            // parameters depend on the cost method. It uses the same saveSucceeded guard and
            // zero-row check as the Stock overloads. psRef is not read here.
            double ldLastCost = 0;
            double ldLastAddCost = 0;
            double ldStockCost = 0;
            double ldAddCost = 0;
            double ldTotalCost = 0;
            int liChange = 0;
            int liCostMethod = 0;
            // Method selection matches the other overloads except that 3 needs no special cost
            // here and 4 is not remapped.
            int liProductRow = nlg.Find(psProduct_id);

            #region "Query Cost Method"

            if (liProductRow != -1)
            {
                try
                {
                    liCostMethod = int.Parse(nlg[liProductRow][bv.axad(64282)].ToString().Trim());
                }
                catch
                {
                    liCostMethod = FrmMain.piCost;
                }
            }
            else
            {
                liCostMethod = FrmMain.piCost;
            }
            #endregion

            #region "Get Data for Process"

            // A missing or non-numeric column counts as 0. If several rows come back, the last one
            // wins.
            this.ngf.Parameters[bv.axad(4542)].Value = psProduct_id;
            dataReader = ngf.ExecuteReader();
            while (dataReader.Read())
            {
                try
                {
                    ldLastAddCost = Convert.ToDouble(dataReader[bv.axad(4160)].ToString());
                }
                catch
                {
                    ldLastAddCost = 0;
                }

                try
                {
                    ldStockCost = Convert.ToDouble(dataReader[bv.axad(33151)].ToString());
                }
                catch
                {
                    ldStockCost = 0;
                }

                //Get AVG Cost
                try
                {
                    ldAddCost = Convert.ToDouble(dataReader[bv.axad(33055)].ToString());
                }
                catch
                {
                    ldAddCost = 0;
                }
            }
            dataReader.Close();
            #endregion

            #region "Process"

            try
            {
                // Line amount = quantity × caller's cost, rounded to FrmMain.piDecimal places. For
                // example, 4 × 50 gives 200. If rounding throws, ldTotalCost keeps 0.
                ldTotalCost = Math.Round(pdQty * pdLastCost, FrmMain.piDecimal, FrmMain.pMRound);
            }
            catch
            {
            }

            try
            {
                // Unit cost after removing this line = (stored bv.axad(33055) value − line amount)
                // / (bv.axad(4160) value − quantity). For example, (1000 − 200) / (20 − 4) = 50.
                // Equal quantities divide by zero and give NaN or infinity, not an exception.
                ldLastCost = Math.Round((ldAddCost - ldTotalCost) / (ldLastAddCost - pdQty), FrmMain.piDecimalC, FrmMain.pMRound);
            }
            catch
            {
                ldLastCost = 0;
            }

            // A non-finite result is replaced by 0 before it reaches the parameters.
            if (Double.IsNaN(ldLastCost) | Double.IsInfinity(ldLastCost))
            {
                ldLastCost = 0;
            }

            try
            {
                // Methods 0, 1 and 3 share the parameter layout that puts the caller's cost in
                // bv.axad(50638). Every other method takes the second branch, which puts it in
                // bv.axad(50631).
                if (liCostMethod == 0 | liCostMethod == 1 | liCostMethod == 3)
                {
                    // Methods 0 and 3 write the derived cost and the line amount.
                    if (liCostMethod == 0 | liCostMethod == 3)
                    {
                        ngg.CommandText = bv.axad(585304);
                        ngg.Parameters[bv.axad(33032)].Value = ldLastCost;
                        ngg.Parameters[bv.axad(50677)].Value = ldTotalCost;
                    }
                    else
                    {
                        // Method 1 writes the caller's cost. The amount is the stored total when
                        // the stock row's quantity equals pdQty, and the line amount otherwise.
                        ngg.CommandText = bv.axad(585394);
                        ngg.Parameters[bv.axad(33032)].Value = pdLastCost;
                        if (ldLastAddCost == pdQty)
                        {
                            ngg.Parameters[bv.axad(50677)].Value = ldAddCost;
                        }
                        else
                        {
                            ngg.Parameters[bv.axad(50677)].Value = ldTotalCost;
                        }
                    }

                    // The difference is 0 when the quantities match, and otherwise the stored
                    // bv.axad(33151) value minus the net amount, rounded to FrmMain.piDecimalC
                    // places.
                    if (ldLastAddCost == pdQty)
                    {
                        ngg.Parameters[bv.axad(50684)].Value = 0;
                    }
                    else
                    {
                        ngg.Parameters[bv.axad(50684)].Value = Math.Round(ldStockCost - pdNetAmount, FrmMain.piDecimalC);
                    }

                    this.ngg.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                    // The derived unit cost goes into bv.axad(50663), and the caller's cost into
                    // bv.axad(50638).
                    this.ngg.Parameters[bv.axad(50663)].Value = ldLastCost;
                    this.ngg.Parameters[bv.axad(50638)].Value = pdLastCost;
                    this.ngg.Parameters[bv.axad(50631)].Value = 0;
                    this.ngg.Parameters[bv.axad(4160)].Value = pdQty;
                    this.ngg.Parameters[bv.axad(33151)].Value = pdQty;
                    this.ngg.Parameters[bv.axad(36750)].Value = DateTime.Now;
                    this.ngg.Parameters[bv.axad(4542)].Value = psProduct_id;

                    //Execute
                    try
                    {
                        if (saveSucceeded == true)
                        {
                            // The write runs only while the save is still good. liChange keeps 0
                            // when it is skipped.
                            liChange = ngg.ExecuteNonQuery();
                        }
                    }
                    catch (Exception x)
                    {
                        Rollback_Transaction(x.Message);
                    }

                    // An update that changes no row rolls back the whole save and warns with the
                    // product id.
                    if (saveSucceeded == true && liChange == 0)
                    {
                        saveSucceeded = false;
                        FrmMain.pTransaction.Rollback();
                        System.Windows.Forms.MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + psProduct_id, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    // Every method other than 0, 1 and 3 always writes the caller's cost, and
                    // picks the amount and difference by the same quantity comparison.
                    ngg.CommandText = bv.axad(584084);
                    ngg.Parameters[bv.axad(33032)].Value = pdLastCost;
                    if (ldLastAddCost == pdQty)
                    {
                        ngg.Parameters[bv.axad(50677)].Value = ldAddCost;
                        ngg.Parameters[bv.axad(50684)].Value = 0;
                    }
                    else
                    {
                        ngg.Parameters[bv.axad(50677)].Value = ldTotalCost;
                        ngg.Parameters[bv.axad(50684)].Value = Math.Round(ldStockCost - pdNetAmount, FrmMain.piDecimalC);
                    }

                    this.ngg.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                    // Compared with the first branch, the caller's cost moves from bv.axad(50638)
                    // to bv.axad(50631).
                    this.ngg.Parameters[bv.axad(50663)].Value = ldLastCost;
                    this.ngg.Parameters[bv.axad(50638)].Value = 0;
                    this.ngg.Parameters[bv.axad(50631)].Value = pdLastCost;
                    this.ngg.Parameters[bv.axad(4160)].Value = pdQty;
                    this.ngg.Parameters[bv.axad(33151)].Value = pdQty;
                    this.ngg.Parameters[bv.axad(36750)].Value = DateTime.Now;
                    this.ngg.Parameters[bv.axad(4542)].Value = psProduct_id;

                    //Execute
                    try
                    {
                        if (saveSucceeded == true)
                        {
                            // Guarded in the same way as the first branch.
                            liChange = ngg.ExecuteNonQuery();
                        }
                    }
                    catch (Exception x)
                    {
                        Rollback_Transaction(x.Message);
                    }

                    if (saveSucceeded == true && liChange == 0)
                    {
                        saveSucceeded = false;
                        FrmMain.pTransaction.Rollback();
                        System.Windows.Forms.MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + psProduct_id, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    }
                }
            }
            catch (Exception x)
            {
                // Other exceptions are shown here and not rethrown. This catch does not itself
                // clear saveSucceeded.
                System.Windows.Forms.MessageBox.Show(x.Message, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            #endregion
        }
    }
}
