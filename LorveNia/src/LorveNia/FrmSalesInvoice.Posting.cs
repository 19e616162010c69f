/*
 * Posts a sales invoice to the ledger and keeps a record's running totals in step. PostToLedger
 * reads the line rows in bbg twice. The first pass runs under a row filter and totals bdi while
 * grouping amounts by one id column. The second pass is unfiltered and groups margin amounts by a
 * second id column. It then writes one entry per total through the shared command ayw, setting its
 * parameters again before each ExecuteNonQuery; a write happens only when bca is true, and a
 * failed write goes to cau without stopping the rest. can reads one record's period, total and
 * balance through ayv and writes the sums back through ayx under FrmMain.pTransaction, while the
 * handlers toggle the customer list, check split payment amounts and bring bjq forward.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Data.Odbc;
using LorveNia;
using DevExpress.XtraReports.UI;
using static LorveNia.LorveNiaEnum;
namespace LorveNia
{
    public partial class FrmSalesInvoice : MDIForm
    {
        /// <summary>
        /// Builds the group totals first, then writes entries in a fixed order: bcz, bdb, one per
        /// class group, bdg plus bdh, bde, then bdi and the revenue groups when perpetual cost is
        /// on, and last the payment entries when comboBox12 has a non-zero selection. The class
        /// amounts are adjusted so that the entries with an amount in the 61281 parameter add up to
        /// those with an amount in the 61289 parameter.
        /// </summary>
        private void PostToLedger()    // Posting to GL 
        {

            string lsVAT_id = "";
            DateTime ldDaily = bko.Value;
            // Only the date part is posted, so every entry of one invoice carries the same day
            // whatever time bko holds.
            DateTime ldDocDate = ldDaily.Date;

            string lsCustomerNo = bjo.Text;

            // The id and amount arrays are parallel: slot n of the amounts belongs to slot n of
            // the ids. iRevenueID and iClassID hold the last used slot, so -1 means no group yet.
            string[] psRevenueID = new string[10];// groups of  revenue id
            double[] pdRevenueAmount = new double[10];
            string[] psClassID = new string[15];// groups of class id
            double[] pdClassAmount = new double[15];

            string lsCashDrawerType_id;
            int iRevenueID = -1;
            int iClassID = -1;
            // Stays -1 until a row without a class id appears, then holds the slot of the shared
            // bucket for such rows.
            int iClassUndefined = -1;


            int j;
            int i;

            double lcAmount = 0;


            // bdi is a form field, so it is reset here, or a second posting would add to the first
            // one's total.
            bdi = 0;

            // The filter limits the first pass to matching rows only; it has to be cleared at the
            // later reset before the class pass, which must see every row.
            bbg.RowFilter = bv.axad(63734);

            for (i = 0; i <= bbg.Count - 1; i++)
            {
                try
                {
                    // A null, missing or non-double value makes the cast throw, and the row then
                    // counts as 0 toward bdi.
                    lcAmount = (double)bbg[i][bv.axad(63631)];
                }
                catch
                {
                    lcAmount = 0;
                }

                // bdi ends as the sum of the amount column over the filtered rows, which is later
                // posted against the revenue groups.
                bdi = bdi + lcAmount;

                bool lColumnFound = false;

                // lsVAT_id is reused later for other account ids, so its value here only matters
                // inside this loop.
                lsVAT_id = bbg[i][bv.axad(19815)].ToString().Trim();

                // Slots never used hold null. lsVAT_id comes from ToString().Trim() and is never
                // null, so an empty id forms its own group instead of matching an unused slot. The
                // arrays hold 10 distinct ids at first and grow when more are found.
                for (j = 0; j < psRevenueID.Length; j++)
                {
                    if (psRevenueID[j] == lsVAT_id) // found
                    {
                        lColumnFound = true;
                        try
                        {
                            // The amount is read again instead of using lcAmount; a failed cast
                            // adds nothing, which matches lcAmount being 0.
                            pdRevenueAmount[j] += (double)bbg[i][bv.axad(63631)];
                        }
                        catch
                        {
                        }

                        break;
                    }
                }

                if (!lColumnFound)
                {
                    iRevenueID += 1;
                    // The arrays are full when the next slot equals their length: the 11th
                    // distinct id gives iRevenueID 10, the arrays grow to 20 and the id goes into
                    // slot 10.
                    if (iRevenueID == psRevenueID.Length)
                    {
                        Array.Resize(ref psRevenueID, psRevenueID.Length * 2);
                        Array.Resize(ref pdRevenueAmount, pdRevenueAmount.Length * 2);
                    }
                    psRevenueID[iRevenueID] = lsVAT_id;

                    try
                    {
                        pdRevenueAmount[iRevenueID] = (double)bbg[i][bv.axad(63631)];
                    }
                    catch
                    {
                    }
                }

            }




            // With the filter cleared, the class pass covers all rows, including those left out of
            // bdi.
            bbg.RowFilter = "";
            for (i = 0; i < bbg.Count; i++)
            {
                // Classification Start
                double curr_sales = 0;
                double curr_discount = 0;
                double curr_cost = 0;
                double curr_class_amt = 0;

                // Any of the three values that is missing or not a double stays 0 for this row.
                try
                {
                    curr_sales = (double)bbg[i][bv.axad(18336)];
                }
                catch
                { }

                try
                {
                    curr_cost = (double)bbg[i][bv.axad(16555)];
                }
                catch
                { }
                try
                {
                    curr_discount = (double)bbg[i][bv.axad(17172)];
                }
                catch
                { }

                // When checkBox1 is ticked the discount is left out of the margin. With sales 100,
                // cost 60, discount 5 and bdl 1 the row gives 40 when ticked and 35 when not,
                // rounded to FrmMain.piDecimal places with the FrmMain.pMRound mode.
                if (checkBox1.Checked)
                {
                    curr_class_amt = Convert.ToDouble(Math.Round(Convert.ToDecimal((curr_sales - curr_cost) * bdl), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    curr_class_amt = Convert.ToDouble(Math.Round(Convert.ToDecimal((curr_sales - curr_cost - curr_discount) * bdl), FrmMain.piDecimal, FrmMain.pMRound));
                }
                bool lColumnFound = false;
                lsCashDrawerType_id = bbg[i][bv.axad(19751)].ToString().Trim();
                // Rows with no class id all go to one bucket labelled bdu. That bucket is created
                // at the first such row and its index is kept in iClassUndefined. Defined classes
                // and this bucket share the slots, 15 at first and more when they are full.
                if (iClassID == psClassID.Length - 1)
                {
                    Array.Resize(ref psClassID, psClassID.Length * 2);
                    Array.Resize(ref pdClassAmount, pdClassAmount.Length * 2);
                }
                if (!string.IsNullOrEmpty(lsCashDrawerType_id))
                {
                    for (j = 0; j < psClassID.Length; j++)
                    {
                        if (psClassID[j] == lsCashDrawerType_id) // found
                        {
                            lColumnFound = true;
                            // The group total is rounded after each addition, so rounding error
                            // does not build up across rows.
                            pdClassAmount[j] = Convert.ToDouble(Math.Round(Convert.ToDecimal(pdClassAmount[j] + curr_class_amt), FrmMain.piDecimal, FrmMain.pMRound));

                            break;
                        }
                    }

                    if (!lColumnFound)
                    {
                        iClassID += 1;
                        psClassID[iClassID] = lsCashDrawerType_id;
                        pdClassAmount[iClassID] = curr_class_amt;
                    }
                }
                else
                {
                    // The bucket for rows without a class id is created once, at the first such
                    // row, and takes the next free slot like any defined class.
                    if (iClassUndefined == -1)
                    {
                        iClassID += 1;
                        iClassUndefined = iClassID;
                        psClassID[iClassUndefined] = bdu;
                    }

                    // Every row without a class id adds to this one bucket, so its entry is posted
                    // under the bdu id.
                    pdClassAmount[iClassUndefined] = Convert.ToDouble(Math.Round(Convert.ToDecimal(pdClassAmount[iClassUndefined] + curr_class_amt), FrmMain.piDecimal, FrmMain.pMRound));
                }
                // Classification End

            }

            // The bcz entry puts its amount in the 61289 parameter with 0 in 61281.
            if (bcz > 0) // Accounts Receivable
            {
                // ayw is shared by every entry, so each one sets all its parameters again; a value
                // left unset would still hold the previous entry's value.
                ayw.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                ayw.Parameters[bv.axad(61266)].Value = bv.axad(29791);
                ayw.Parameters[bv.axad(49763)].Value = ldDocDate;
                try
                {
                    // If the column is missing or the row cannot be read, the id is empty and the
                    // entry falls back to bdw.
                    lsVAT_id = bbh[bv.axad(20189)].ToString().Trim();
                }
                catch
                {
                    lsVAT_id = "";
                }
                if (string.IsNullOrEmpty(lsVAT_id))
                {
                    ayw.Parameters[bv.axad(61259)].Value = bdw;
                    ayw.Parameters[bv.axad(61249)].Value = "";
                }
                else
                {
                    ayw.Parameters[bv.axad(61259)].Value = lsVAT_id;
                    ayw.Parameters[bv.axad(61249)].Value = "";

                }
                ayw.Parameters[bv.axad(61311)].Value = lsCustomerNo;
                ayw.Parameters[bv.axad(61289)].Value = bcz;
                ayw.Parameters[bv.axad(61281)].Value = 0;
                ayw.Parameters[bv.axad(42904)].Value = beh;
                ayw.Parameters[bv.axad(20400)].Value = bbh[bv.axad(20400)];
                ayw.Parameters[bv.axad(18393)].Value = bbh[bv.axad(18393)];
                ayw.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

                try
                {
                    // When bca is false nothing is written, yet all totals are still worked out.
                    if (bca)
                        ayw.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // The error is shown and posting goes on with the next entry, so earlier
                    // entries stay written.
                    cau(ex.Message);
                }

            }

            // The bdb entry always goes to the fixed id beg, on the same side as bcz.
            if (bdb > 0)
            {
                ayw.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                ayw.Parameters[bv.axad(61266)].Value = bv.axad(29791);
                ayw.Parameters[bv.axad(49763)].Value = ldDocDate;
                ayw.Parameters[bv.axad(61259)].Value = beg;
                ayw.Parameters[bv.axad(61249)].Value = "";
                ayw.Parameters[bv.axad(61311)].Value = lsCustomerNo;
                ayw.Parameters[bv.axad(61281)].Value = 0;
                ayw.Parameters[bv.axad(61289)].Value = bdb;
                ayw.Parameters[bv.axad(42904)].Value = beh;
                ayw.Parameters[bv.axad(20400)].Value = bbh[bv.axad(20400)];
                ayw.Parameters[bv.axad(18393)].Value = bbh[bv.axad(18393)];
                ayw.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

                try
                {
                    if (bca)
                        ayw.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    cau(ex.Message);
                }
            }

            // Sums the class groups in slots 0 through iClassID, rounding after each step like the
            // group totals.
            lcAmount = 0;
            for (i = 0; i <= iClassID; i++)
            {
                lcAmount = Convert.ToDouble(Math.Round(Convert.ToDecimal(lcAmount + pdClassAmount[i]), FrmMain.piDecimal, FrmMain.pMRound));
            }

            double ldDifference = 0;
            // The difference is the class sum minus what the classes must total. With classes
            // summing to 94.99, bcz 110, bde 5, bdg 10, bdh 0 and bdb 0, the target is 95 and the
            // difference is -0.01.
            ldDifference = Convert.ToDouble(Convert.ToDecimal(lcAmount - (bcz - bde - bdg - bdh + bdb)));
            // The difference is taken off one group: the bucket without a class id if there is
            // one, otherwise slot 0. In the example that group gains 0.01, so the classes total
            // exactly 95.
            if (iClassUndefined == -1)
            {
                pdClassAmount[0] = Convert.ToDouble(Math.Round(pdClassAmount[0] - ldDifference, FrmMain.piDecimal, FrmMain.pMRound));
            }
            else
            {
                pdClassAmount[iClassUndefined] = Convert.ToDouble(Math.Round(pdClassAmount[iClassUndefined] - ldDifference, FrmMain.piDecimal, FrmMain.pMRound));
            }



            // Each class group gets its own entry with its amount in 61281. Together with bde, bdg
            // and bdh this equals bcz plus bdb, because of the adjustment above.
            for (i = 0; i <= iClassID; i++)
            {

                ayw.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                ayw.Parameters[bv.axad(61266)].Value = bv.axad(29791);
                ayw.Parameters[bv.axad(49763)].Value = ldDocDate;
                ayw.Parameters[bv.axad(61259)].Value = psClassID[i];
                ayw.Parameters[bv.axad(61249)].Value = "";
                ayw.Parameters[bv.axad(61311)].Value = lsCustomerNo;
                ayw.Parameters[bv.axad(61281)].Value = pdClassAmount[i];
                ayw.Parameters[bv.axad(61289)].Value = 0;
                ayw.Parameters[bv.axad(42904)].Value = beh;
                ayw.Parameters[bv.axad(20400)].Value = bbh[bv.axad(20400)];
                ayw.Parameters[bv.axad(18393)].Value = bbh[bv.axad(18393)];
                ayw.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

                try
                {
                    if (bca)
                        ayw.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    cau(ex.Message);
                }
            }

            // bdg and bdh are posted as one combined amount.
            if (bdg + bdh > 0)
            {
                ayw.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                ayw.Parameters[bv.axad(61266)].Value = bv.axad(29791);
                ayw.Parameters[bv.axad(49763)].Value = ldDocDate;
                try
                {
                    // If a non-empty id is read here, bhs.Text is also posted in the 61249
                    // parameter; otherwise bdx is used with an empty 61249.
                    lsVAT_id = bbh[bv.axad(19586)].ToString().Trim();
                }
                catch
                {
                    lsVAT_id = "";
                }
                if (string.IsNullOrEmpty(lsVAT_id))
                {
                    ayw.Parameters[bv.axad(61259)].Value = bdx;
                    ayw.Parameters[bv.axad(61249)].Value = "";
                }
                else
                {
                    ayw.Parameters[bv.axad(61259)].Value = lsVAT_id;
                    ayw.Parameters[bv.axad(61249)].Value = bhs.Text;

                }
                ayw.Parameters[bv.axad(61311)].Value = lsCustomerNo;
                ayw.Parameters[bv.axad(61289)].Value = 0;
                ayw.Parameters[bv.axad(61281)].Value = (bdg + bdh);
                ayw.Parameters[bv.axad(42904)].Value = beh;
                ayw.Parameters[bv.axad(20400)].Value = bbh[bv.axad(20400)];
                ayw.Parameters[bv.axad(18393)].Value = bbh[bv.axad(18393)];
                ayw.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

                try
                {
                    if (bca)
                        ayw.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    cau(ex.Message);
                }
            }
            // bde goes to the fixed id bdv, on the same side as the class entries.
            if (bde > 0)
            {

                ayw.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                ayw.Parameters[bv.axad(61266)].Value = bv.axad(29791);
                ayw.Parameters[bv.axad(49763)].Value = ldDocDate;
                ayw.Parameters[bv.axad(61259)].Value = bdv;
                ayw.Parameters[bv.axad(61249)].Value = "";
                ayw.Parameters[bv.axad(61311)].Value = lsCustomerNo;
                ayw.Parameters[bv.axad(61281)].Value = bde;
                ayw.Parameters[bv.axad(61289)].Value = 0;
                ayw.Parameters[bv.axad(42904)].Value = beh;
                ayw.Parameters[bv.axad(20400)].Value = bbh[bv.axad(20400)];
                ayw.Parameters[bv.axad(18393)].Value = bbh[bv.axad(18393)];
                ayw.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

                try
                {
                    if (bca)
                        ayw.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    cau(ex.Message);
                }

            }

            // Runs only when perpetual cost is on and bdi is non-zero. bdi goes to bdz in 61289,
            // and the revenue groups, built from the same filtered rows and column, are posted in
            // 61281, so both sides total bdi.
            if (bdi != 0 && FrmMain.pbPerpetual)  //if perpetual cost
            {
                ayw.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                ayw.Parameters[bv.axad(61266)].Value = bv.axad(29791);
                ayw.Parameters[bv.axad(49763)].Value = ldDocDate;
                ayw.Parameters[bv.axad(61259)].Value = bdz;
                ayw.Parameters[bv.axad(61249)].Value = "";
                ayw.Parameters[bv.axad(61311)].Value = lsCustomerNo;
                ayw.Parameters[bv.axad(61281)].Value = 0;
                ayw.Parameters[bv.axad(61289)].Value = bdi;
                ayw.Parameters[bv.axad(42904)].Value = beh;
                ayw.Parameters[bv.axad(20400)].Value = bbh[bv.axad(20400)];
                ayw.Parameters[bv.axad(18393)].Value = bbh[bv.axad(18393)];
                ayw.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

                try
                {
                    if (bca)
                        ayw.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    cau(ex.Message);
                }

                for (i = 0; i <= iRevenueID; i++)
                {
                    ayw.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                    ayw.Parameters[bv.axad(61266)].Value = bv.axad(29791);
                    ayw.Parameters[bv.axad(49763)].Value = ldDocDate;
                    // The group for rows with an empty id is posted under bdy instead of an empty
                    // id.
                    if (string.IsNullOrEmpty(psRevenueID[i]))
                    {
                        ayw.Parameters[bv.axad(61259)].Value = bdy;
                        ayw.Parameters[bv.axad(61249)].Value = "";
                    }
                    else
                    {
                        ayw.Parameters[bv.axad(61259)].Value = psRevenueID[i];
                        ayw.Parameters[bv.axad(61249)].Value = "";
                    }
                    ayw.Parameters[bv.axad(61311)].Value = lsCustomerNo;
                    ayw.Parameters[bv.axad(61281)].Value = pdRevenueAmount[i];
                    ayw.Parameters[bv.axad(61289)].Value = 0;
                    ayw.Parameters[bv.axad(42904)].Value = beh;
                    ayw.Parameters[bv.axad(20400)].Value = bbh[bv.axad(20400)];
                    ayw.Parameters[bv.axad(18393)].Value = bbh[bv.axad(18393)];
                    ayw.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

                    try
                    {
                        if (bca)
                            ayw.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        cau(ex.Message);
                    }
                }
            }

            // Index 0 and -1 (no selection) skip the payment entries entirely.
            if (comboBox12.SelectedIndex != 0 && comboBox12.SelectedIndex != -1)
            {
                double ldCash = 0;
                double ldCheck = 0;
                double ldVisaMaster = 0;
                double ldAmex = 0;
                double ldDiscover = 0;

                string lsPaymentMethodID = "";

                // Index 6 splits the payment across five amount fields; any field that does not
                // parse counts as 0, and only fields above 0 get an entry.
                if (comboBox12.SelectedIndex == 6)
                {
                    try
                    {
                        ldCash = double.Parse(bkc.Text);
                    }
                    catch
                    {
                    }
                    try
                    {
                        ldCheck = double.Parse(bkb.Text);
                    }
                    catch
                    {
                    }
                    try
                    {
                        ldVisaMaster = double.Parse(bka.Text);
                    }
                    catch
                    {
                    }
                    try
                    {
                        ldAmex = double.Parse(bjz.Text);
                    }
                    catch
                    {
                    }
                    try
                    {
                        ldDiscover = double.Parse(bkk.Text);
                    }
                    catch
                    {
                    }

                    if (ldCash > 0)
                    {
                        ayw.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                        ayw.Parameters[bv.axad(61266)].Value = bv.axad(29791);
                        ayw.Parameters[bv.axad(49763)].Value = ldDocDate;
                        ayw.Parameters[bv.axad(61259)].Value = bee;
                        ayw.Parameters[bv.axad(61249)].Value = "";
                        ayw.Parameters[bv.axad(61311)].Value = lsCustomerNo;
                        ayw.Parameters[bv.axad(61281)].Value = 0;
                        ayw.Parameters[bv.axad(61289)].Value = ldCash;
                        ayw.Parameters[bv.axad(42904)].Value = beh;
                        ayw.Parameters[bv.axad(20400)].Value = bbh[bv.axad(20400)];
                        // Payment entries post an empty 18393 value instead of the invoice row's
                        // value.
                        ayw.Parameters[bv.axad(18393)].Value = "";
                        ayw.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

                        try
                        {
                            if (bca)
                                ayw.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            cau(ex.Message);
                        }
                    }
                    if (ldCheck > 0)
                    {
                        // When bke holds this one value, each row of bsz gets its own entry,
                        // taking its id and amount from that row. Otherwise one entry uses bke's
                        // selected value as the id and the bkb amount.
                        if (bke.SelectedValue.ToString() == bv.axad(71426))
                        {
                            for (i = 0; i < bsz.Count; i++)
                            {
                                ayw.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                                ayw.Parameters[bv.axad(61266)].Value = bv.axad(29791);
                                ayw.Parameters[bv.axad(49763)].Value = ldDocDate;
                                ayw.Parameters[bv.axad(61259)].Value = bsz[i][bv.axad(19628)];
                                ayw.Parameters[bv.axad(61249)].Value = "";
                                // The 61311 value joins the customer number, a fixed piece of text
                                // and the row's own value.
                                ayw.Parameters[bv.axad(61311)].Value = lsCustomerNo + bv.axad(64276) + bsz[i][bv.axad(49751)].ToString();
                                ayw.Parameters[bv.axad(61281)].Value = 0;
                                ayw.Parameters[bv.axad(61289)].Value = bsz[i][bv.axad(18336)];
                                ayw.Parameters[bv.axad(42904)].Value = beh;
                                ayw.Parameters[bv.axad(20400)].Value = bbh[bv.axad(20400)];
                                ayw.Parameters[bv.axad(18393)].Value = "";
                                ayw.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

                                try
                                {
                                    if (bca)
                                        ayw.ExecuteNonQuery();
                                }
                                catch (Exception ex)
                                {
                                    cau(ex.Message);
                                }
                            }
                        }
                        else
                        {
                            ayw.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                            ayw.Parameters[bv.axad(61266)].Value = bv.axad(29791);
                            ayw.Parameters[bv.axad(49763)].Value = ldDocDate;
                            lsPaymentMethodID = bke.SelectedValue.ToString();
                            ayw.Parameters[bv.axad(61259)].Value = lsPaymentMethodID;
                            ayw.Parameters[bv.axad(61249)].Value = "";
                            ayw.Parameters[bv.axad(61311)].Value = lsCustomerNo + bv.axad(64276) + bjx.Text;
                            ayw.Parameters[bv.axad(61281)].Value = 0;
                            ayw.Parameters[bv.axad(61289)].Value = ldCheck;
                            ayw.Parameters[bv.axad(42904)].Value = beh;
                            ayw.Parameters[bv.axad(20400)].Value = bbh[bv.axad(20400)];
                            ayw.Parameters[bv.axad(18393)].Value = "";
                            ayw.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

                            try
                            {
                                if (bca)
                                    ayw.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                cau(ex.Message);
                            }
                        }
                    }
                    if (ldVisaMaster > 0)
                    {
                        // The id for this amount comes from the bkd selection, while the bjz
                        // amount below always uses the fixed id bed.
                        lsPaymentMethodID = bkd.SelectedValue.ToString();
                        ayw.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                        ayw.Parameters[bv.axad(61266)].Value = bv.axad(29791);
                        ayw.Parameters[bv.axad(49763)].Value = ldDocDate;
                        ayw.Parameters[bv.axad(61259)].Value = lsPaymentMethodID;
                        ayw.Parameters[bv.axad(61249)].Value = "";
                        ayw.Parameters[bv.axad(61311)].Value = lsCustomerNo + bv.axad(64276) + bjw.Text;
                        ayw.Parameters[bv.axad(61281)].Value = 0;
                        ayw.Parameters[bv.axad(61289)].Value = ldVisaMaster;
                        ayw.Parameters[bv.axad(42904)].Value = beh;
                        ayw.Parameters[bv.axad(20400)].Value = bbh[bv.axad(20400)];
                        ayw.Parameters[bv.axad(18393)].Value = "";
                        ayw.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

                        try
                        {
                            if (bca)
                                ayw.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            cau(ex.Message);
                        }
                    }
                    if (ldAmex > 0)
                    {
                        ayw.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                        ayw.Parameters[bv.axad(61266)].Value = bv.axad(29791);
                        ayw.Parameters[bv.axad(49763)].Value = ldDocDate;
                        ayw.Parameters[bv.axad(61259)].Value = bed;
                        ayw.Parameters[bv.axad(61249)].Value = "";
                        ayw.Parameters[bv.axad(61311)].Value = lsCustomerNo + bv.axad(64276) + bjv.Text;
                        ayw.Parameters[bv.axad(61281)].Value = 0;
                        ayw.Parameters[bv.axad(61289)].Value = ldAmex;
                        ayw.Parameters[bv.axad(42904)].Value = beh;
                        ayw.Parameters[bv.axad(20400)].Value = bbh[bv.axad(20400)];
                        ayw.Parameters[bv.axad(18393)].Value = "";
                        ayw.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

                        try
                        {
                            if (bca)
                                ayw.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            cau(ex.Message);
                        }
                    }
                    if (ldDiscover > 0)
                    {
                        lsPaymentMethodID = bki.SelectedValue.ToString();
                        ayw.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                        ayw.Parameters[bv.axad(61266)].Value = bv.axad(29791);
                        ayw.Parameters[bv.axad(49763)].Value = ldDocDate;
                        ayw.Parameters[bv.axad(61259)].Value = lsPaymentMethodID;
                        ayw.Parameters[bv.axad(61249)].Value = "";
                        ayw.Parameters[bv.axad(61311)].Value = lsCustomerNo + bv.axad(64276) + bkj.Text;
                        ayw.Parameters[bv.axad(61281)].Value = 0;
                        ayw.Parameters[bv.axad(61289)].Value = ldDiscover;
                        ayw.Parameters[bv.axad(42904)].Value = beh;
                        ayw.Parameters[bv.axad(20400)].Value = bbh[bv.axad(20400)];
                        ayw.Parameters[bv.axad(18393)].Value = "";
                        ayw.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

                        try
                        {
                            if (bca)
                                ayw.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            cau(ex.Message);
                        }
                    }
                }
                else
                {
                    // For other payment indexes the bjb selection makes the same choice as bke,
                    // and the single entry posts the whole bcz.
                    if (bjb.SelectedValue.ToString() == bv.axad(71426))
                    {
                       
                        for (i = 0; i < bsz.Count; i++)
                        {
                            ayw.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                            ayw.Parameters[bv.axad(61266)].Value = bv.axad(29791);
                            ayw.Parameters[bv.axad(49763)].Value = ldDocDate;
                            ayw.Parameters[bv.axad(61259)].Value = bsz[i][bv.axad(19628)];
                            ayw.Parameters[bv.axad(61249)].Value = "";
                            ayw.Parameters[bv.axad(61311)].Value = lsCustomerNo + bv.axad(64276) + bsz[i][bv.axad(49751)].ToString();
                            ayw.Parameters[bv.axad(61281)].Value = 0;
                            ayw.Parameters[bv.axad(61289)].Value = bsz[i][bv.axad(18336)];
                            ayw.Parameters[bv.axad(42904)].Value = beh;
                            ayw.Parameters[bv.axad(20400)].Value = bbh[bv.axad(20400)];
                            ayw.Parameters[bv.axad(18393)].Value = "";
                            ayw.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

                            try
                            {
                                if (bca)
                                    ayw.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                cau(ex.Message);
                            }
                        }
                    }
                    else
                    {
                        lsPaymentMethodID = bjb.SelectedValue.ToString();

                        ayw.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                        ayw.Parameters[bv.axad(61266)].Value = bv.axad(29791);
                        ayw.Parameters[bv.axad(49763)].Value = ldDocDate;
                        ayw.Parameters[bv.axad(61259)].Value = lsPaymentMethodID;
                        ayw.Parameters[bv.axad(61249)].Value = "";
                        ayw.Parameters[bv.axad(61311)].Value = lsCustomerNo + bv.axad(64276) + bjc.Text;
                        ayw.Parameters[bv.axad(61281)].Value = 0;
                        ayw.Parameters[bv.axad(61289)].Value = bcz;
                        ayw.Parameters[bv.axad(42904)].Value = beh;
                        ayw.Parameters[bv.axad(20400)].Value = bbh[bv.axad(20400)];
                        ayw.Parameters[bv.axad(18393)].Value = bbh[bv.axad(18393)];
                        ayw.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

                        try
                        {
                            if (bca)
                                ayw.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            cau(ex.Message);
                        }
                    }
                }

                // This closing entry puts bcz in 61281 against bdw, the opposite side from the bcz
                // entry written earlier.
                ayw.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                ayw.Parameters[bv.axad(61266)].Value = bv.axad(29791);
                ayw.Parameters[bv.axad(49763)].Value = ldDocDate;
                ayw.Parameters[bv.axad(61259)].Value = bdw;
                ayw.Parameters[bv.axad(61249)].Value = "";
                ayw.Parameters[bv.axad(61311)].Value = lsCustomerNo + bv.axad(64276) + comboBox12.Text;
                ayw.Parameters[bv.axad(61289)].Value = 0;
                ayw.Parameters[bv.axad(61281)].Value = bcz;
                ayw.Parameters[bv.axad(42904)].Value = beh;
                ayw.Parameters[bv.axad(20400)].Value = bbh[bv.axad(20400)];
                ayw.Parameters[bv.axad(18393)].Value = bbh[bv.axad(18393)];

                ayw.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (bca)
                        ayw.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    cau(ex.Message);
                }
            }
        }
        /// <summary>
        /// Adds adAmount to one record's period, total and balance values. The period column name
        /// is a fixed prefix followed by bcx, so bcx picks which period is updated.
        /// </summary>
        private void can(double adAmount, string asRecordId)
        {
            double ldTotalAmount = 0;
            double ldBalance = 0;
            double ldPeriodAmount = 0;
            int liStoredValue = 0;
            string lsPeriodColumn;
            bool lbNotFound = true;

            lsPeriodColumn = bv.axad(51013) + bcx.ToString();
            // A null id becomes empty and each single quote in it is doubled before it is joined
            // into the command text.
            ayv.CommandText = bv.axad(61214) + lsPeriodColumn + bv.axad(61244) + (asRecordId ?? "").Replace("'", "''") + bv.axad(5791);
            ayv.Transaction = FrmMain.pTransaction;
            bbb = ayv.ExecuteReader();
            // Only the first matching row is read. If there is none, lbNotFound stays true and the
            // method returns without any write.
            if (bbb.Read())
            {
                try
                {
                    // A value that is missing or does not parse stays 0, so the sum below becomes
                    // just adAmount.
                    ldTotalAmount = double.Parse(bbb[bv.axad(51068)].ToString());
                }
                catch
                {
                }
                try
                {
                    ldBalance = double.Parse(bbb[bv.axad(51048)].ToString());
                }
                catch
                {
                }
                try
                {
                    ldPeriodAmount = double.Parse(bbb[lsPeriodColumn].ToString());
                }
                catch
                {
                }
                try
                {
                    liStoredValue = int.Parse(bbb[bv.axad(36886)].ToString());
                }
                catch
                {
                }
                lbNotFound = false;
            }
            // The reader is closed on both the found and the not-found path, before the update
            // runs.
            bbb.Close();

            if (lbNotFound)
                return;

            ayx.Transaction = FrmMain.pTransaction;
            ayx.CommandText = bv.axad(61405) + lsPeriodColumn + bv.axad(61424);
            ayx.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            ayx.Parameters[bv.axad(51013)].Value = adAmount + ldPeriodAmount;
            ayx.Parameters[bv.axad(51068)].Value = adAmount + ldTotalAmount;
            // When a payment method is selected (index above 0) the balance is written back
            // unchanged. Otherwise it grows: with adAmount 50 and balance 200 it becomes 250.
            if (comboBox12.SelectedIndex > 0)
            {
                ayx.Parameters[bv.axad(51048)].Value = ldBalance;
            }
            else
            {
                ayx.Parameters[bv.axad(51048)].Value = adAmount + ldBalance;
            }
            ayx.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            // The value read from the record is written back as it was, together with the new
            // sums.
            ayx.Parameters[bv.axad(36886)].Value = liStoredValue;

            try
            {
                if (bca)
                    ayx.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                cau(ex.Message);
            }
        }
        private void ToggleCustomerList_Click(object sender, EventArgs e)   // Show Customer List screen, hide the main screen
        {
            // Each click switches which of bjo and biy is visible, so the two are never shown
            // together after a click.
            if (bjo.Visible)
            {
                bjo.Visible = false;
                biy.Visible = true;
                return;
            }
            else
            {
                bjo.Visible = true;
            }

            biy.Visible = false;
        }
        /// <summary>
        /// Checks the five payment fields against the received total in bmb, both rounded the same
        /// way. For example 30 and 20 against 50.00 hides the panel, while 30 and 19.99 against 50
        /// shows the invalid amount message.
        /// </summary>
        private void cap(object sender, EventArgs e)
        {
            double ldCash = 0;
            double ldCheck = 0;
            double ldVisaMaster = 0;
            double ldAmex = 0;
            double ldDiscover = 0;
            double ldTotalReceivedAmount = 0;

            try
            {
                ldCash = double.Parse(bkc.Text);
            }
            catch
            {
            }
            try
            {
                ldCheck = double.Parse(bkb.Text);
            }
            catch
            {
            }
            try
            {
                ldVisaMaster = double.Parse(bka.Text);
            }
            catch
            {
            }
            try
            {
                ldAmex = double.Parse(bjz.Text);
            }
            catch
            {
            }
            try
            {
                ldDiscover = double.Parse(bkk.Text);
            }
            catch
            {
            }

            try
            {
                ldTotalReceivedAmount = double.Parse(bmb.Text);
            }
            catch
            {
            }

            // An all-zero split is accepted too, so the panel can be closed without entering any
            // amounts.
            if ((Math.Round(Convert.ToDecimal(ldCash + ldCheck + ldVisaMaster + ldAmex + ldDiscover), FrmMain.piDecimal, FrmMain.pMRound) == Math.Round(Convert.ToDecimal(ldTotalReceivedAmount), FrmMain.piDecimal, FrmMain.pMRound)) || (ldCash + ldCheck + ldVisaMaster + ldAmex + ldDiscover == 0))
            {
                HideSerialPanel();
            }
            else
            {
                bbq.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_Amount);
            }
        }
        private void caq(object sender, EventArgs e)
        {
            // Only index 6, the split payment case, does anything here.
            if (comboBox12.SelectedIndex == 6)
            {
                double ldPaymentReceivedFrom;
                // If bmb does not parse, TryParse leaves 0, so the converted amount is 0.
                double.TryParse(bmb.Text, out ldPaymentReceivedFrom);
                // The received amount is multiplied by bdl and rounded; with bmb 100 and bdl 1.5
                // this gives 150.
                double ldCurrencyAmount = System.Math.Round(ldPaymentReceivedFrom * bdl, FrmMain.piDecimal, FrmMain.pMRound);
                
                // cas runs before bkh is set, so bkh shows this converted amount afterward.
                cas();
                bkh.Text = ldCurrencyAmount.ToString(bv.axad(18363));
                bjq.BringToFront();
            }
        }
        private void car(object sender, EventArgs e)
        {
            // cas is called only when at least one of bbu and bbt is true; otherwise the event
            // does nothing.
            if (bbu || bbt)
            {
                cas();
            }
        }
        
    }
}
