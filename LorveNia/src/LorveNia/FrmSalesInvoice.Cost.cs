/*
 * Works out and records the cost of an item sold on a sales invoice, then updates per-model
 * discount records and writes the invoice's transaction rows. CalculateCost reads the item's stock
 * state, loads purchase layers and sold serials into shared tables, and marks which layers the
 * sale draws from. It then writes one update per layer and a new stock row, leaving the summed
 * cost in bdi. Every write runs inside FrmMain.pTransaction and only while bca is true. A failed
 * layer match rolls that transaction back and clears bca, so later commands in the same save are
 * skipped.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraNavBar;
using DevExpress.XtraPivotGrid;
using Syncfusion.Windows.Forms.PdfViewer;
using System.Data.Odbc;

namespace LorveNia
{
    public partial class FrmSalesInvoice : MDIForm
    {
        /// <summary>
        /// Allocates dQuantity units of sItemID to purchase layers and records the cost. Serials
        /// are matched to layers through the views brh and bjm. A per-layer count column is then
        /// turned into update commands, and the remaining stock and cost are written through ayr.
        /// The result goes to bdi. It returns early, without setting bdi, when serials cannot be
        /// placed.
        /// </summary>
        private void CalculateCost(double dQuantity, string sItemID, string sSalesInvoiceDetailID)
        {
            // dPurchaseCost ends up holding the last layer's cost read in the loop, which is later
            // written when stock remains.
            double dPurchaseCost = 0;     //purchase cost
            double qty = 0;
            double dCostTotal = 0;
            int iPosition = -1;
            double dStockQty = 0;
            double dTotalCost = 0;        //purchase total cost

            // Reads the item's current stock row. If several rows come back, the last one's values
            // win. A stock or total that fails to parse keeps its previous value, 0 at first.
            ayp.Parameters[bv.axad(4542)].Value = sItemID;
            bbb = ayp.ExecuteReader();
            while (bbb.Read())
            {
                try
                {
                    dStockQty = double.Parse(bbb[bv.axad(4160)].ToString());
                }
                catch { }
                try { dTotalCost = double.Parse(bbb[bv.axad(33055)].ToString()); }
                catch { }
                // Unlike the two values above, the position is parsed without a catch, so a value
                // that will not parse raises to the caller.
                iPosition = int.Parse(bbb[bv.axad(36886)].ToString());
            }
            bbb.Close();

            try
            {
                // DataTable.Load adds to existing rows, so the table is emptied first when bjm
                // shows rows. Otherwise layers of an earlier item would mix in.
                if (bjm.Count > 0) bgv.PurchaseDetailLog.Clear();

                ayy.Parameters[bv.axad(4542)].Value = sItemID;

                bgv.PurchaseDetailLog.Load(ayy.ExecuteReader());
            }
            catch (Exception e)
            {
                // A load failure is only reported; allocation goes on with whatever rows the table
                // holds.
                MessageBox.Show(e.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }

            try
            {
                // Serials for this invoice line are reloaded the same way. Any failure here is
                // dropped silently.
                if (bgv.InventorySerial1.Count > 0) bgv.InventorySerial1.Clear();

                aym.Parameters[bv.axad(18031)].Value = sSalesInvoiceDetailID;

                bgv.InventorySerial1.Load(aym.ExecuteReader());
            }
            catch { }

            // Narrows the serial rows to this item.
            brh.RowFilter = string.Format(bv.axad(60812), sItemID);
            // When the number of serial rows differs from the quantity (e.g. 2 rows for a quantity
            // of 3), layer marking is skipped and the code goes straight to the final filter
            // below.
            if (brh.Count != dQuantity) bjm.RowFilter = "";
            else if (brh.Count == 1)
            {
                // With exactly one serial, the layers are filtered by that serial's value.
                bjm.RowFilter = string.Format(bv.axad(60863), brh[0][bv.axad(40268)]);
                // A single serial with no layer goes to the same lot filter as the second pass
                // below; with no layer there either, the transaction is rolled back as when
                // several serials find no layer.
                if (bjm.Count == 0)
                {
                    bjm.RowFilter = bv.axad(60479);
                }
                if (bjm.Count == 0)
                {
                    brh.RowFilter = "";
                    bjm.RowFilter = "";
                    bca = false;
                    FrmMain.pTransaction.Rollback();
                    MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + sItemID, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;
                }
                // The first matching layer takes a count of 1, replacing any earlier value rather
                // than adding to it.
                bjm[0][bv.axad(60844)] = 1;
            }
            else
            {
                // First pass: each serial is matched to a layer by its own value. The serial is
                // flagged and the layer's count is raised by one. Two serials on one layer give it
                // a count of 2.
                for (int i = 0; i < brh.Count; i++)
                {
                    bjm.RowFilter = string.Format(bv.axad(60836), brh[i][bv.axad(40268)]);
                    if (bjm.Count > 0)
                    {
                        brh[i][bv.axad(60527)] = true;
                        double dCount = 0;
                        // A DBNull or non-double count fails the cast and counts as 0.
                        try { dCount = (double)bjm[0][bv.axad(60844)]; }
                        catch { }
                        bjm[0][bv.axad(60844)] = dCount + 1;
                    }
                }

                // Second pass over the serial rows left by this filter. They are placed on the lot
                // given by the fixed filter, one at a time.
                brh.RowFilter = bv.axad(60517);
                for (int i = 0; i < brh.Count; i++)
                {
                    bjm.RowFilter = bv.axad(60479);
                    if (bjm.Count > 0)
                    {
                        brh[i][bv.axad(60527)] = true;
                        double dCount = 0;
                        try { dCount = (double)bjm[0][bv.axad(60844)]; }
                        catch { }
                        bjm[0][bv.axad(60844)] = dCount + 1;
                        // Restarts the scan from row 0 after each placement. The loop ends only
                        // after a full pass in which bjm shows no rows, or once brh has no rows.
                        i = -1;
                    }
                }

                // Serials still shown here found no layer in either pass. The whole transaction is
                // rolled back, bca is cleared so no later command runs, and the method returns
                // without setting bdi.
                if (brh.Count > 0)
                {
                    brh.RowFilter = "";
                    bjm.RowFilter = "";
                    bca = false;
                    FrmMain.pTransaction.Rollback();
                    MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + sItemID, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            brh.RowFilter = "";
            // From here bjm lists the layers that the update loop below walks through.
            bjm.RowFilter = bv.axad(60637);

            // q is the count allocated to the current layer and is read from the count column set
            // above.
            double q = 0;
            try
            {
                for (int i = 0; i < bjm.Count; i++)
                {
                    try { dPurchaseCost = (double)bjm[i][bv.axad(33032)]; }
                    catch { dPurchaseCost = 0; }

                    try { qty = (double)bjm[i][bv.axad(50447)]; }
                    catch { qty = 0; }

                    // Like the two values above, q is reset to 0 when the cast fails.
                    try { q = (double)bjm[i][bv.axad(60844)]; }
                    catch { q = 0; }

                    // The command text depends on whether the layer's quantity column reads 0. A
                    // failed cast also counts as 0.
                    if (qty == 0)
                    {
                        azc.CommandText = bv.axad(60617);
                    }
                    else
                    {
                        azc.CommandText = bv.axad(60560);
                    }

                    azc.Parameters[bv.axad(49237)].Value = q;
                    azc.Parameters[bv.axad(49231)].Value = 0;
                    // Each layer row is addressed by its own position value.
                    azc.Parameters[bv.axad(36886)].Value = bjm[i][bv.axad(36886)];

                    try
                    {
                        // Writes run only while bca is true. After any rollback the loop still
                        // adds up cost but changes nothing in the database.
                        if (bca) azc.ExecuteNonQuery();
                    }
                    catch (Exception e)
                    {
                        // The filter is cleared before cau is called, so the remaining iterations
                        // index an unfiltered bjm.
                        bjm.RowFilter = "";
                        cau(e.Message);
                    }

                    // Adds this layer's share to the running cost and rounds it to
                    // FrmMain.piDecimalC with FrmMain.pMRound. Example: a total of 0 plus q = 2 at
                    // a cost of 10.5 gives 21.
                    dCostTotal = Convert.ToDouble(Math.Round(Convert.ToDecimal(dCostTotal + q * dPurchaseCost), FrmMain.piDecimalC, FrmMain.pMRound));
                }

                ayr.CommandText = bv.axad(60696);

                // When the sale takes exactly the stock quantity read earlier, the new stock row
                // is written as all zeros. The full recorded total then replaces the summed layer
                // cost, if it is positive.
                if (dStockQty == dQuantity)
                {
                    ayr.Parameters[bv.axad(50663)].Value = 0;
                    ayr.Parameters[bv.axad(50576)].Value = 0;
                    ayr.Parameters[bv.axad(4160)].Value = 0;
                    ayr.Parameters[bv.axad(33055)].Value = 0;
                    ayr.Parameters[bv.axad(50631)].Value = 0;
                    if (dTotalCost > 0) dCostTotal = dTotalCost;
                }
                else
                {
                    double dCost = 0, dCost1 = 0, dQtyCost = 0;

                    // The remaining cost is the recorded total less what this sale used, rounded
                    // to piDecimal rather than piDecimalC. Example: total 100, used 30, stock 10,
                    // quantity 3 gives dCost1 = 70, dQtyCost = 7 and a unit cost of 10.
                    dCost1 = Convert.ToDouble(Math.Round(Convert.ToDecimal(dTotalCost - dCostTotal), FrmMain.piDecimal, FrmMain.pMRound));

                    // If stock less quantity rounds to zero here while the two are not equal, the
                    // unit cost is 0 instead of dividing.
                    dQtyCost = Convert.ToDouble(Math.Round(Convert.ToDecimal(dStockQty - dQuantity), FrmMain.piDecimalC, FrmMain.pMRound));
                    // If stock less quantity rounds to 0 while the two are not equal, the unit
                    // cost is written as 0 instead of dividing.
                    dCost = dQtyCost == 0 ? 0 : Convert.ToDouble(Math.Round(Convert.ToDecimal(dCost1 / dQtyCost), FrmMain.piDecimalC, FrmMain.pMRound));

                    ayr.Parameters[bv.axad(50663)].Value = (dCost);
                    ayr.Parameters[bv.axad(50576)].Value = (dCost);
                    ayr.Parameters[bv.axad(4160)].Value = (dQtyCost);
                    ayr.Parameters[bv.axad(33055)].Value = (dCost1);
                    ayr.Parameters[bv.axad(50631)].Value = (dPurchaseCost);
                }

                ayr.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                ayr.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                // The stock row is written against the position read at the start.
                ayr.Parameters[bv.axad(36886)].Value = iPosition;

                try
                {
                    if (bca) ayr.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    bjm.RowFilter = "";
                    cau(e.Message);
                }
            }
            catch (Exception e)
            {
                if (bca)
                {
                    bca = false;
                    FrmMain.pTransaction.Rollback();
                }
                MessageBox.Show(e.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }

            // Only paths that do not return early get here, so bdi keeps its old value when
            // serials could not be placed.
            bdi = dCostTotal;
            bjm.RowFilter = "";
        }

        /// <summary>
        /// Looks up the row for detail_id and itemModel. If a row exists, it is updated through
        /// ayu; if not, a row is added through ayt with negated stock and price. Both writes depend
        /// on bca.
        /// </summary>
        private void ExecuteDiscountCommand(double dModelStock, double dPrice, string itemModel, string detail_id)
        {
            double dStock = 0, dAmount = 0;
            int iPosition = 0;

            // bDiscount stays true only when the lookup returns no rows.
            bool bDiscount = true;

            ays.Parameters[bv.axad(4542)].Value = detail_id;
            ays.Parameters[bv.axad(18279)].Value = itemModel;
            bbb = ays.ExecuteReader();

            if (bbb.HasRows)
            {
                // Only the first returned row is read.
                bbb.Read();

                try
                {
                    dStock = double.Parse(bbb[bv.axad(4160)].ToString());
                }
                catch { dStock = 0; }

                try
                {
                    dAmount = double.Parse(bbb[bv.axad(33151)].ToString());
                }
                catch { dAmount = 0; }

                // A position that will not parse is reported, and the update then uses position 0.
                try { iPosition = int.Parse(bbb[bv.axad(36886)].ToString()); }
                catch (Exception e) { MessageBox.Show(e.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1); }

                bDiscount = false;
            }
            bbb.Close();

            if (!bDiscount)
            {
                // A stored stock of 0 writes zeros in place of the stored stock and amount. A
                // non-zero stock carries both back unchanged, next to the new model stock and
                // price.
                if (dStock == 0)
                {
                    ayu.Parameters[bv.axad(33151)].Value = 0;
                    ayu.Parameters[bv.axad(51038)].Value = dModelStock;
                    ayu.Parameters[bv.axad(51031)].Value = 0;
                    ayu.Parameters[bv.axad(51020)].Value = dPrice;
                }
                else
                {
                    ayu.Parameters[bv.axad(33151)].Value = dStock;
                    ayu.Parameters[bv.axad(51038)].Value = dModelStock;
                    ayu.Parameters[bv.axad(51031)].Value = dAmount;
                    ayu.Parameters[bv.axad(51020)].Value = dPrice;
                }

                ayu.Parameters[bv.axad(4542)].Value = detail_id;
                ayu.Parameters[bv.axad(18279)].Value = itemModel;
                ayu.Parameters[bv.axad(36886)].Value = iPosition;

                try
                {
                    if (bca) ayu.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    cau(e.Message);
                }
            }
            else
            {
                // ayt is attached to the current transaction only on its first use; bdm records
                // that this has been done.
                if (!bdm)
                    ayt.Transaction = FrmMain.pTransaction;
                bdm = true;

                // Values are stored negated. For example, a model stock of 2 and a price of 50 are
                // written as -2 and -50.
                ayt.Parameters[bv.axad(4160)].Value = (dModelStock * -1);
                ayt.Parameters[bv.axad(33151)].Value = (dPrice * -1);

                ayt.Parameters[bv.axad(4542)].Value = detail_id;

                ayt.Parameters[bv.axad(18279)].Value = itemModel;

                try
                {
                    if (bca) ayt.ExecuteNonQuery();
                }
                catch (Exception e) { cau(e.Message); }
            }
        }

        /// <summary>
        /// Writes the invoice's transaction row through aze according to the status chosen in
        /// comboBox12. It then always fills azf and runs it while bca is true, whatever the status.
        /// </summary>
        private void ExecuteTransaction()
        {
            OdbcCommand cmd = aze;
            OdbcTransaction odbcTransaction = FrmMain.pTransaction;
            cmd.Transaction = odbcTransaction;

            int iStatus = comboBox12.SelectedIndex;

            // Index 0 and -1, when nothing is selected, skip aze entirely. Any index from 1 to 5
            // fills a fixed pattern, and 6 reads its values from the form. An index above 6
            // matches no case but still runs aze with the per-case parameters as they were last
            // set.
            if (iStatus > 0 & iStatus != 6)
            {
                // Each of cases 1 to 5 places bcz in a different one of five numeric parameters
                // and zeroes the other four. Case 1 uses 50058, case 2 uses 50100, case 3 uses
                // 50050, case 4 uses 50108 and case 5 uses 50093.
                switch (iStatus)
                {
                    case 1:
                        {
                            aze.Parameters[bv.axad(50144)].Value = "";
                            aze.Parameters[bv.axad(19628)].Value = bjb.SelectedValue.ToString();
                            aze.Parameters[bv.axad(50058)].Value = bcz;
                            aze.Parameters[bv.axad(50050)].Value = 0;
                            aze.Parameters[bv.axad(50108)].Value = 0;
                            aze.Parameters[bv.axad(50100)].Value = 0;
                            aze.Parameters[bv.axad(49751)].Value = "";
                            aze.Parameters[bv.axad(49728)].Value = "";
                            aze.Parameters[bv.axad(49787)].Value = "";
                            aze.Parameters[bv.axad(49783)].Value = "";
                            aze.Parameters[bv.axad(49753)].Value = "";
                            aze.Parameters[bv.axad(50093)].Value = 0;
                        }
                        break;

                    case 2:
                        {
                            aze.Parameters[bv.axad(50144)].Value = bjc.Text;
                            aze.Parameters[bv.axad(19628)].Value = bjb.SelectedValue.ToString();
                            aze.Parameters[bv.axad(50058)].Value = 0;
                            aze.Parameters[bv.axad(50050)].Value = 0;
                            aze.Parameters[bv.axad(50108)].Value = 0;
                            aze.Parameters[bv.axad(50100)].Value = bcz;
                            aze.Parameters[bv.axad(49751)].Value = "";
                            aze.Parameters[bv.axad(49728)].Value = "";
                            aze.Parameters[bv.axad(49787)].Value = "";
                            aze.Parameters[bv.axad(49783)].Value = "";
                            aze.Parameters[bv.axad(49753)].Value = "";
                            aze.Parameters[bv.axad(50093)].Value = 0;
                        }
                        break;

                    case 3:
                        {
                            aze.Parameters[bv.axad(50144)].Value = "";
                            aze.Parameters[bv.axad(19628)].Value = bjb.SelectedValue.ToString();
                            aze.Parameters[bv.axad(50058)].Value = 0;
                            aze.Parameters[bv.axad(50050)].Value = bcz;
                            aze.Parameters[bv.axad(50108)].Value = 0;
                            aze.Parameters[bv.axad(50100)].Value = 0;
                            // Cases 3 and 4 also fill one pair of text parameters each from bjc
                            // and the selection in bjb. The other text parameters stay empty.
                            aze.Parameters[bv.axad(49751)].Value = bjc.Text;
                            aze.Parameters[bv.axad(49728)].Value = "";
                            aze.Parameters[bv.axad(49787)].Value = bjb.SelectedValue.ToString();
                            aze.Parameters[bv.axad(49783)].Value = "";
                            aze.Parameters[bv.axad(49753)].Value = "";
                            aze.Parameters[bv.axad(50093)].Value = 0;
                        }
                        break;

                    case 4:
                        {
                            aze.Parameters[bv.axad(50144)].Value = "";
                            aze.Parameters[bv.axad(19628)].Value = bjb.SelectedValue.ToString();
                            aze.Parameters[bv.axad(50058)].Value = 0;
                            aze.Parameters[bv.axad(50050)].Value = 0;
                            aze.Parameters[bv.axad(50108)].Value = bcz;
                            aze.Parameters[bv.axad(50100)].Value = 0;
                            aze.Parameters[bv.axad(49751)].Value = "";
                            aze.Parameters[bv.axad(49728)].Value = bjc.Text;
                            aze.Parameters[bv.axad(49787)].Value = "";
                            aze.Parameters[bv.axad(49783)].Value = bjb.SelectedValue.ToString();
                            aze.Parameters[bv.axad(49753)].Value = "";
                            aze.Parameters[bv.axad(50093)].Value = 0;
                        }
                        break;

                    case 5:
                        {
                            aze.Parameters[bv.axad(50144)].Value = "";
                            // Case 5 leaves 19628 empty and puts the bjb selection in 49753
                            // instead.
                            aze.Parameters[bv.axad(19628)].Value = "";
                            aze.Parameters[bv.axad(50058)].Value = 0;
                            aze.Parameters[bv.axad(50050)].Value = 0;
                            aze.Parameters[bv.axad(50108)].Value = 0;
                            aze.Parameters[bv.axad(50100)].Value = 0;
                            aze.Parameters[bv.axad(49751)].Value = "";
                            aze.Parameters[bv.axad(49728)].Value = "";
                            aze.Parameters[bv.axad(49787)].Value = "";
                            aze.Parameters[bv.axad(49783)].Value = "";
                            aze.Parameters[bv.axad(49753)].Value = bjb.SelectedValue.ToString();
                            aze.Parameters[bv.axad(50093)].Value = bcz;
                        }
                        break;
                }

                aze.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                aze.Parameters[bv.axad(50112)].Value = bgk.Text;
                aze.Parameters[bv.axad(50172)].Value = bbh[bv.axad(4345)];
                aze.Parameters[bv.axad(18157)].Value = bdr;
                // This branch takes its date from bjd; the status 6 branch uses bjy.
                aze.Parameters[bv.axad(50154)].Value = bjd.Value.Date;
                // Uses the first entry of biy, trimmed, so biy must hold at least one item.
                aze.Parameters[bv.axad(36464)].Value = biy.Items[0].ToString().Trim();
                aze.Parameters[bv.axad(18336)].Value = bcz;
                aze.Parameters[bv.axad(50072)].Value = bdw;
                aze.Parameters[bv.axad(53507)].Value = bv.axad(85908);
                aze.Parameters[bv.axad(36219)].Value = true;
                aze.Parameters[bv.axad(42904)].Value = beh;
                // Parameter 49763 is set only on this branch; the status 6 branch leaves it as it
                // was.
                aze.Parameters[bv.axad(49763)].Value = bij.Value.Date;
                aze.Parameters[bv.axad(18224)].Value = bbh[bv.axad(18224)];
                aze.Parameters[bv.axad(49694)].Value = bv.axad(64401);
                aze.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

                try
                {
                    if (bca) aze.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    cau(e.Message);
                }
            }
            else if (iStatus == 6)
            {
                double dCreditAmount = 0, dCreditPoint = 0, dCancelRewardPoint = 0, dCancelRewards = 0, dLostRewards = 0;
                string sSettlementID, sEncashmentID, sBalanceSheetCode;

                sSettlementID = ""; sEncashmentID = "";
                sBalanceSheetCode = "";

                // A combo box with nothing selected returns a null SelectedValue, and calling
                // ToString on it throws. The catch leaves an empty string.
                try { sSettlementID = bke.SelectedValue.ToString(); }
                catch { }

                try { sEncashmentID = bkd.SelectedValue.ToString(); }
                catch { }

                try { sBalanceSheetCode = bki.SelectedValue.ToString(); }
                catch { }

                // Amounts typed into the form that do not parse as double are sent as 0.
                try { dCreditAmount = double.Parse(bkc.Text); }
                catch { }

                try { dCreditPoint = double.Parse(bkb.Text); }
                catch { }

                try { dCancelRewardPoint = double.Parse(bka.Text); }
                catch { }

                try { dCancelRewards = double.Parse(bjz.Text); }
                catch { }

                try { dLostRewards = double.Parse(bkk.Text); }
                catch { }

                aze.Parameters[bv.axad(50144)].Value = bjv.Text;
                // Here 19628 takes bed instead of the bjb selection used by the other statuses.
                aze.Parameters[bv.axad(19628)].Value = bed;

                aze.Parameters[bv.axad(50058)].Value = dCreditAmount;
                aze.Parameters[bv.axad(50050)].Value = dCreditPoint;
                aze.Parameters[bv.axad(50108)].Value = dCancelRewardPoint;
                aze.Parameters[bv.axad(50100)].Value = dCancelRewards;
                aze.Parameters[bv.axad(50093)].Value = dLostRewards;

                aze.Parameters[bv.axad(49751)].Value = bjx.Text;
                aze.Parameters[bv.axad(49728)].Value = bjw.Text;
                aze.Parameters[bv.axad(49787)].Value = sSettlementID;
                aze.Parameters[bv.axad(49783)].Value = sEncashmentID;
                aze.Parameters[bv.axad(49753)].Value = sBalanceSheetCode;

                aze.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                aze.Parameters[bv.axad(50112)].Value = bgk.Text;
                aze.Parameters[bv.axad(50172)].Value = bbh[bv.axad(4345)];
                aze.Parameters[bv.axad(18157)].Value = bdr;
                aze.Parameters[bv.axad(50154)].Value = bjy.Value.Date;
                aze.Parameters[bv.axad(36464)].Value = biy.Items[0].ToString().Trim();
                aze.Parameters[bv.axad(18336)].Value = bcz;
                aze.Parameters[bv.axad(50072)].Value = bdw;
                aze.Parameters[bv.axad(53507)].Value = bv.axad(85908);
                aze.Parameters[bv.axad(36219)].Value = true;
                aze.Parameters[bv.axad(42904)].Value = beh;
                aze.Parameters[bv.axad(18224)].Value = bbh[bv.axad(18224)];
                aze.Parameters[bv.axad(49694)].Value = bv.axad(64401);
                aze.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

                try
                {
                    if (bca) aze.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    cau(e.Message);
                }
            }

            // azf is bound to the transaction on every call. It runs for every status, including
            // 0.
            azf.Transaction = FrmMain.pTransaction;
            azf.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            azf.Parameters[bv.axad(16723)].Value = bbh[bv.axad(16723)];
            azf.Parameters[bv.axad(4525)].Value = bjo.Text;
            // bcz is sent in two parameters of the same row.
            azf.Parameters[bv.axad(51048)].Value = bcz;
            azf.Parameters[bv.axad(18336)].Value = bcz;
            azf.Parameters[bv.axad(53507)].Value = bv.axad(61154);
            azf.Parameters[bv.axad(42904)].Value = beh;
            azf.Parameters[bv.axad(49854)].Value = bgk.Text;
            azf.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;    //1214

            try
            {
                if (bca) azf.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                cau(e.Message);
            }
        }
    }
}
