/*
 * Posts a finished sales transaction from the form to the database inside the shared
 * FrmMain.pTransaction. cmdTransHead writes the header rows. cmdTransLine groups the lines in fvm
 * by cost and sales account and sends each total through cmdPostGL. cmdSubmit, cmdPayin and
 * cmdBalance update per-item and per-code rows by first reading the current values with a reader
 * and then writing new values back. Every write runs only while fwb is true, and any exception
 * goes to RollbackWithMessage rather than being rethrown. Later calls therefore still run but skip
 * their writes once fwb has been cleared.
 */
using System;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraBars;

namespace LorveNia
{
    public partial class FrmSalesRT : MDIForm
    {
        /// <summary>
        /// Recomputes an item's stored cost for a quantity dQty at unit cost dCost, using the
        /// costing method chosen for the item, and writes the result with the ftw command. Returns
        /// without doing anything when sISCode is not in fzz.
        /// </summary>
        private void cmdSubmit(double dQty, double dValue, double dCost, string sISCode)
        {
            double dSP = 0;
            double dOldCost = 0;
            double dItemCost = 0;
            double dOnHandQty = 0;
            double dISCost = 0;
            double dTCost = 0;
            double dUpCost = 0;
            int iCommitNo = -1;
            int iMethod = 0;

            int iIS = fzz.Find(sISCode);
            if (iIS == -1) { return; }

            // Only a stored method of 3 is kept. An unreadable value, 4, or any other value (0, 1
            // and 2 included) is replaced by FrmMain.piCost, so cases 0 to 2 of the switch come
            // only from that global setting.
            try { iMethod = int.Parse(fzz[iIS][bv.axad(64282)].ToString().Trim()); }
            catch { iMethod = FrmMain.piCost; }
            if (iMethod == 3)
            {
                try { dSP = double.Parse(fzz[iIS][bv.axad(57353)].ToString()); }
                catch { }
            }
            else if (iMethod == 4) { iMethod = FrmMain.piCost; }
            else
            {
                iMethod = FrmMain.piCost;
            }

            ftv.Parameters[bv.axad(4542)].Value = sISCode;
            // Each row overwrites the locals, so if the reader returns several rows the last one
            // wins. The parse of iCommitNo is not guarded, so a bad value throws out of this
            // method.
            fvh = ftv.ExecuteReader();
            while (fvh.Read())
            {
                try { dOldCost = double.Parse(fvh[bv.axad(57373)].ToString()); }
                catch { }
                try
                {
                    dItemCost = double.Parse(fvh[bv.axad(33032)].ToString());
                    // A zero dCost from the caller falls back to the item's own cost, and that
                    // cost is also kept in fxh.
                    if (dCost == 0) { dCost = dItemCost; }
                    fxh = dItemCost;
                }
                catch { }
                try { dOnHandQty = double.Parse(fvh[bv.axad(4160)].ToString()); }
                catch { dOnHandQty = 0; }
                try { dISCost = double.Parse(fvh[bv.axad(33055)].ToString()); }
                catch { dISCost = 0; }
                iCommitNo = int.Parse(fvh[bv.axad(36886)].ToString());
            }
            fvh.Close();
            // No row was read. Clearing fwb stops this and every later write in the same posting
            // from executing. The method still continues, so the parameter setting below runs
            // without effect.
            if (iCommitNo == -1)
            {
                fwb = false;
                FrmMain.pTransaction.Rollback();
                MessageBox.Show(FrmMain.GetWord(bv.axad(98884)) + bv.axad(59194) + sISCode + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }

            // Total cost of the incoming quantity, for example 3 × 2.5 = 7.5, rounded to
            // FrmMain.piDecimal places with FrmMain.pMRound.
            try { dTCost = System.Math.Round(dQty * dCost, FrmMain.piDecimal, FrmMain.pMRound); }
            catch { dTCost = 0; }
            // Weighted average of the old and new stock. For example, with 10 on hand costing 20
            // in total and 5 more at 3 each, this gives (20 + 15) / 15 = 2.333…, rounded to
            // FrmMain.piDecimalC places.
            try { dUpCost = System.Math.Round((dISCost + dTCost) / (dOnHandQty + dQty), FrmMain.piDecimalC, FrmMain.pMRound); }
            catch { dUpCost = 0; }
            // Double division by zero, for example when dOnHandQty + dQty is 0, gives Infinity or
            // NaN rather than an exception, so the catch above never sees it. This check turns
            // that case into 0.
            if (double.IsNaN(dUpCost) | double.IsInfinity(dUpCost)) { dUpCost = 0; }

            // If iMethod is outside 0 to 3, no case matches and ftw keeps whatever CommandText it
            // already had.
            switch (iMethod)
            {
                case 0:
                    // A stored cost of zero or less selects a fixed command that seeds both
                    // parameter pairs. Otherwise FrmMain.pszRoundDecimal is spliced into the
                    // command text, and the new total cost and quantity are passed in.
                    if (dOldCost == 0 | dOldCost < 0)
                    {
                        ftw.CommandText = bv.axad(333301);

                        // The weighted average is used only when positive; otherwise the raw unit
                        // cost dCost is written.
                        if (dUpCost > 0)
                        { ftw.Parameters[bv.axad(50663)].Value = dUpCost; ftw.Parameters[bv.axad(50576)].Value = dUpCost; }
                        else
                        { ftw.Parameters[bv.axad(50663)].Value = dCost; ftw.Parameters[bv.axad(50576)].Value = dCost; }

                        ftw.Parameters[bv.axad(93784)].Value = 0;
                        ftw.Parameters[bv.axad(93781)].Value = 0;
                    }
                    else
                    {
                        ftw.CommandText = bv.axad(101776) + FrmMain.pszRoundDecimal + bv.axad(332996) + FrmMain.pszRoundDecimal + bv.axad(332931);

                        ftw.Parameters[bv.axad(50576)].Value = dTCost;
                        ftw.Parameters[bv.axad(93781)].Value = dQty;
                        ftw.Parameters[bv.axad(50663)].Value = dTCost;
                        ftw.Parameters[bv.axad(93784)].Value = dQty;
                    }
                    break;
                case 1:
                    // Same choice as case 0, but only the first parameter pair receives a cost;
                    // the second pair is zeroed after the branch.
                    if (dOldCost == 0 | dOldCost < 0)
                    {
                        ftw.CommandText = bv.axad(333611);

                        if (dUpCost > 0)
                        { ftw.Parameters[bv.axad(50663)].Value = dUpCost; }
                        else
                        { ftw.Parameters[bv.axad(50663)].Value = dCost; }

                        ftw.Parameters[bv.axad(93784)].Value = 0;
                    }
                    else
                    {
                        ftw.CommandText = bv.axad(101776) + FrmMain.pszRoundDecimal + bv.axad(333317);

                        ftw.Parameters[bv.axad(50663)].Value = dTCost;
                        ftw.Parameters[bv.axad(93784)].Value = dQty;
                    }
                    ftw.Parameters[bv.axad(50576)].Value = 0;
                    ftw.Parameters[bv.axad(93781)].Value = 0;
                    break;
                case 2:
                    // Like case 1, except the second cost parameter receives dCost instead of 0.
                    if (dOldCost == 0 | dOldCost < 0)
                    {
                        ftw.CommandText = bv.axad(332118);

                        if (dUpCost > 0)
                        { ftw.Parameters[bv.axad(50663)].Value = dUpCost; }
                        else
                        { ftw.Parameters[bv.axad(50663)].Value = dCost; }

                        ftw.Parameters[bv.axad(93784)].Value = 0;
                    }
                    else
                    {
                        ftw.CommandText = bv.axad(101776) + FrmMain.pszRoundDecimal + bv.axad(332192);

                        ftw.Parameters[bv.axad(50663)].Value = dTCost;
                        ftw.Parameters[bv.axad(93784)].Value = dQty;
                    }
                    ftw.Parameters[bv.axad(50576)].Value = dCost;
                    ftw.Parameters[bv.axad(93781)].Value = 0;
                    break;
                case 3:
                    // Case 3 falls back to dSP, the value read from fzz, instead of dCost when the
                    // average is not positive.
                    if (dOldCost == 0 | dOldCost < 0)
                    {
                        ftw.CommandText = bv.axad(102303);

                        if (dUpCost > 0)
                        { ftw.Parameters[bv.axad(50663)].Value = dUpCost; ftw.Parameters[bv.axad(50576)].Value = dUpCost; }
                        else
                        { ftw.Parameters[bv.axad(50663)].Value = dSP; ftw.Parameters[bv.axad(50576)].Value = dSP; }

                        ftw.Parameters[bv.axad(93784)].Value = 0;
                        ftw.Parameters[bv.axad(93781)].Value = 0;
                    }
                    else
                    {
                        ftw.CommandText = bv.axad(101776) + FrmMain.pszRoundDecimal + bv.axad(102121);

                        ftw.Parameters[bv.axad(50663)].Value = dTCost;
                        ftw.Parameters[bv.axad(93784)].Value = dQty;
                        ftw.Parameters[bv.axad(50576)].Value = dSP;
                        ftw.Parameters[bv.axad(93781)].Value = 0;
                        // This overwrites dTCost, so the total written below is quantity × dSP
                        // rather than quantity × dCost.
                        dTCost = System.Math.Round(dQty * dSP, FrmMain.piDecimal, FrmMain.pMRound);
                    }
                    break;
            }
            // These parameters are set for every method. iCommitNo is the value read above and is
            // passed back unchanged.
            ftw.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            ftw.Parameters[bv.axad(4160)].Value = dQty;
            ftw.Parameters[bv.axad(33151)].Value = dValue;
            ftw.Parameters[bv.axad(33055)].Value = dTCost;
            ftw.Parameters[bv.axad(33037)].Value = gbq.Value.Date;
            ftw.Parameters[bv.axad(50631)].Value = dCost;
            ftw.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            ftw.Parameters[bv.axad(36886)].Value = iCommitNo;
            try { if (fwb) { ftw.ExecuteNonQuery(); } }
            catch (Exception err) { RollbackWithMessage(err.Message); }
        }

        /// <summary>
        /// Adds dTTL and dDisc to the row keyed by sCODE and sSign. If the reader finds the row it
        /// is updated through ftz, otherwise a new row is inserted through fty.
        /// </summary>
        private void cmdPayin(double dTTL, double dDisc, string sSign, string sCODE)
        {
            double dQty = 0;
            double dAmt = 0;
            int iCommitNo = 0;
            bool bNew = true;

            ftx.Parameters[bv.axad(4542)].Value = sCODE;
            ftx.Parameters[bv.axad(18279)].Value = sSign;
            fvh = ftx.ExecuteReader();
            // Only the first matching row is read. bNew stays true when there is none.
            if (fvh.Read())
            {
                try { dQty = double.Parse(fvh[bv.axad(4160)].ToString()); }
                catch { dQty = 0; }
                try { dAmt = double.Parse(fvh[bv.axad(33151)].ToString()); }
                catch { dAmt = 0; }
                try { iCommitNo = int.Parse(fvh[bv.axad(36886)].ToString()); }
                catch { }
                bNew = false;
            }
            fvh.Close();

            if (!bNew) //Exist
            {
                // When the stored quantity is zero, the stored amount is also sent as 0 instead of
                // the value just read.
                if (dQty == 0)
                {
                    ftz.Parameters[bv.axad(33151)].Value = 0;
                    ftz.Parameters[bv.axad(51038)].Value = dTTL;
                    ftz.Parameters[bv.axad(51031)].Value = 0;
                    ftz.Parameters[bv.axad(51020)].Value = dDisc;
                }
                else
                {
                    ftz.Parameters[bv.axad(33151)].Value = dQty;
                    ftz.Parameters[bv.axad(51038)].Value = dTTL;
                    ftz.Parameters[bv.axad(51031)].Value = dAmt;
                    ftz.Parameters[bv.axad(51020)].Value = dDisc;
                }
                ftz.Parameters[bv.axad(4542)].Value = sCODE;
                ftz.Parameters[bv.axad(18279)].Value = sSign;
                ftz.Parameters[bv.axad(36886)].Value = iCommitNo;
                // Errors are reported through RollbackWithMessage and not rethrown, so the caller continues with
                // later steps.
                try { if (fwb) { ftz.ExecuteNonQuery(); } }
                catch (Exception err) { RollbackWithMessage(err.Message); }
                return;
            }

            //New Entry
            if (!fxj) { fty.Transaction = FrmMain.pTransaction; }
            fxj = true;
            fty.Parameters[bv.axad(4160)].Value = dTTL;
            fty.Parameters[bv.axad(33151)].Value = dDisc;
            fty.Parameters[bv.axad(4542)].Value = sCODE;
            fty.Parameters[bv.axad(18279)].Value = sSign;
            try { if (fwb) { fty.ExecuteNonQuery(); } }
            catch (Exception err) { RollbackWithMessage(err.Message); }
        }

        /// <summary>
        /// Writes the two header rows of the transaction, first with fuf and then with fug, both
        /// bound to FrmMain.pTransaction. Each takes its values from form controls and fields such
        /// as fwy and fya.
        /// </summary>
        private void cmdTransHead()
        {
            fuf.Transaction = FrmMain.pTransaction;
            // This is read before either command runs, so an empty selection in gch throws here,
            // before anything is written.
            string sPayAccount = gch.SelectedValue.ToString();

            fuf.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            fuf.Parameters[bv.axad(50112)].Value = fzx.Text;
            fuf.Parameters[bv.axad(50172)].Value = fvn[bv.axad(4345)];
            fuf.Parameters[bv.axad(18157)].Value = fxm;
            fuf.Parameters[bv.axad(50154)].Value = gcj.Value.Date;
            fuf.Parameters[bv.axad(36464)].Value = fyd;
            fuf.Parameters[bv.axad(50144)].Value = gci.Text;
            fuf.Parameters[bv.axad(18336)].Value = fwy;
            fuf.Parameters[bv.axad(19628)].Value = sPayAccount;
            fuf.Parameters[bv.axad(50072)].Value = fxq;
            fuf.Parameters[bv.axad(53507)].Value = bv.axad(29791);
            fuf.Parameters[bv.axad(36219)].Value = true;
            fuf.Parameters[bv.axad(42904)].Value = fya;
            // The selected index of comboBox12 is stored as text. Index 0 also changes the
            // behaviour of cmdTransLine and cmdBalance.
            fuf.Parameters[bv.axad(18224)].Value = comboBox12.SelectedIndex.ToString();
            fuf.Parameters[bv.axad(49694)].Value = bv.axad(64401);
            fuf.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            try { if (fwb) { fuf.ExecuteNonQuery(); } }
            catch (Exception err) { RollbackWithMessage(err.Message); }

            // fug runs even after a failed fuf, but with fwb cleared by RollbackWithMessage its
            // write is skipped.
            fug.Transaction = FrmMain.pTransaction;
            fug.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            fug.Parameters[bv.axad(16723)].Value = fvn[bv.axad(16723)];
            fug.Parameters[bv.axad(4525)].Value = gcp.Text;
            fug.Parameters[bv.axad(51048)].Value = fwy;
            fug.Parameters[bv.axad(18336)].Value = fwy;
            fug.Parameters[bv.axad(53507)].Value = bv.axad(29791);
            fug.Parameters[bv.axad(42904)].Value = fya;
            fug.Parameters[bv.axad(49854)].Value = fzx.Text;
            fug.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            try { if (fwb) { fug.ExecuteNonQuery(); } }
            catch (Exception err) { RollbackWithMessage(err.Message); }
        }

        /// <summary>
        /// Builds the ledger lines for the sale. It first totals line cost per cost account into
        /// fxg, then totals net line amounts per sales account, balances those totals, and posts
        /// every total through cmdPostGL.
        /// </summary>
        private void cmdTransLine()
        {
            string sAccount = "";
            DateTime dtDate = gbq.Value.Date;
            string sRef = gcp.Text;
            bool bFound;
            double[] dCostAmt = new double[10];
            string[] sCostAcc = new string[10];
            double[] dSalesAmt = new double[15];
            string[] sSalesAcc = new string[15];
            string sCode = "";
            int iCost = -1;
            int iSales = -1;
            int iDefault = -1;
            double dLineCost = 0;
            double dTotal = 0;

            // fxg is reset here and rebuilt from the lines, so it holds only this sale's cost when
            // it is used below.
            fxg = 0;
            for (int i = 0; i < fvm.Count; i++)
            {
                try { dLineCost = (double)fvm[i][bv.axad(63631)]; }
                catch { dLineCost = 0; }
                // fxg collects every line's cost, including lines whose cost could not be read
                // (counted as 0).
                fxg += dLineCost;
                sCode = fvm[i][bv.axad(19815)].ToString().Trim();
                bFound = false;
                // Ten distinct cost accounts fit at first; the arrays grow when more are found.
                // A blank code is stored as "" and matches later blank codes, while unused null
                // slots never match.
                for (int j = 0; j < sCostAcc.Length; j++)
                {
                    if (sCostAcc[j] == sCode)
                    {
                        bFound = true;
                        try { dCostAmt[j] += dLineCost; }
                        catch { }
                        break;
                    }
                }
                if (!bFound)
                {
                    // iCost is the last used slot. It starts at -1, so the first new code goes to
                    // slot 0, and the arrays double once it reaches their length.
                    iCost++;
                    if (iCost == sCostAcc.Length)
                    {
                        Array.Resize(ref sCostAcc, sCostAcc.Length * 2);
                        Array.Resize(ref dCostAmt, dCostAmt.Length * 2);
                    }
                    sCostAcc[iCost] = sCode;
                    try { dCostAmt[iCost] = dLineCost; }
                    catch { }
                }
            }

            for (int i = 0; i < fvm.Count; i++)
            {
                double dAmt = 0;
                double dTax = 0;
                double dDisc = 0;
                double dNet = 0;
                try { dAmt = (double)fvm[i][bv.axad(18336)]; }
                catch { }
                try { dDisc = (double)fvm[i][bv.axad(16555)]; }
                catch { }
                try { dTax = (double)fvm[i][bv.axad(17172)]; }
                catch { }
                // When checkBox1 is checked, tax is left in the net amount; otherwise it is
                // removed. For example, with amount 100, discount 10, tax 9 and fxi 1, the net is
                // 90 when checked and 81 when not.
                if (checkBox1.Checked)
                {
                    // Rounding goes through decimal so the result follows FrmMain.piDecimal and
                    // FrmMain.pMRound without binary rounding noise.
                    dNet = Convert.ToDouble(System.Math.Round(Convert.ToDecimal((dAmt - dDisc) * fxi), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    dNet = Convert.ToDouble(System.Math.Round(Convert.ToDecimal((dAmt - dDisc - dTax) * fxi), FrmMain.piDecimal, FrmMain.pMRound));
                }
                bFound = false;
                sCode = fvm[i][bv.axad(19751)].ToString().Trim();
                // The check runs before a possible insert. iSales equal to the last index means
                // every slot is used, so room for one more is made first.
                if (iSales == sSalesAcc.Length - 1)
                {
                    Array.Resize(ref sSalesAcc, sSalesAcc.Length * 2);
                    Array.Resize(ref dSalesAmt, dSalesAmt.Length * 2);
                }
                if (!string.IsNullOrEmpty(sCode))
                {
                    // 15 distinct sales accounts at first; the arrays grow when full. Lines with no
                    // code all share one bucket on fxo, created the first time one appears.
                    for (int j = 0; j < sSalesAcc.Length; j++)
                    {
                        if (sSalesAcc[j] == sCode)
                        {
                            bFound = true;
                            dSalesAmt[j] = Convert.ToDouble(System.Math.Round(Convert.ToDecimal(dSalesAmt[j] + dNet), FrmMain.piDecimal, FrmMain.pMRound));
                            break;
                        }
                    }
                    if (!bFound)
                    {
                        iSales++;
                        sSalesAcc[iSales] = sCode;
                        dSalesAmt[iSales] = dNet;
                    }
                }
                else
                {
                    if (iDefault == -1)
                    {
                        iSales++;
                        iDefault = iSales;
                        sSalesAcc[iDefault] = fxo;
                    }
                    dSalesAmt[iDefault] = Convert.ToDouble(System.Math.Round(Convert.ToDecimal(dSalesAmt[iDefault] + dNet), FrmMain.piDecimal, FrmMain.pMRound));
                }
            }

            // Together with the lines below, this makes the sales totals add up exactly to fwy -
            // fxc - fxe - fxf, putting the rounding difference on the blank-code bucket or, if
            // there is none, on slot 0. For example, with buckets 60 and 40 and a target of 98,
            // slot 0 becomes -38, the sum is 2, dDiff is -96, and slot 0 ends at 58, giving 58 +
            // 40 = 98.
            if (iDefault == -1)
            {
                // dTotal is still 0 here, so this subtracts the whole target from the chosen
                // bucket; the sum and dDiff below restore it.
                dSalesAmt[0] += Convert.ToDouble(Convert.ToDecimal(dTotal - (fwy - fxc - fxe - fxf)));
            }
            else
            {
                dSalesAmt[iDefault] += Convert.ToDouble(Convert.ToDecimal(dTotal - (fwy - fxc - fxe - fxf)));
            }
            for (int i = 0; i <= iSales; i++)
            {
                dTotal = System.Math.Round(dTotal + dSalesAmt[i], FrmMain.piDecimal, FrmMain.pMRound);
            }
            double dDiff = Convert.ToDouble(Convert.ToDecimal(dTotal - (fwy - fxc - fxe - fxf)));
            if (iDefault == -1)
            {
                dSalesAmt[0] = System.Math.Round(dSalesAmt[0] - dDiff, FrmMain.piDecimal, FrmMain.pMRound);
            }
            else
            {
                dSalesAmt[iDefault] = System.Math.Round(dSalesAmt[iDefault] - dDiff, FrmMain.piDecimal, FrmMain.pMRound);
            }

            // With no lines, iSales stays -1 and no sales total is posted, even though slot 0 was
            // adjusted above.
            for (int i = 0; i <= iSales; i++)
            {
                cmdPostGL(dtDate, sSalesAcc[i], sRef, dSalesAmt[i], 0);
            }

            // The combined fxe + fxf amount is posted to the account from fvn, or to fxr when that
            // value is blank or cannot be read.
            if (fxe + fxf > 0)
            {
                try { sAccount = fvn[bv.axad(19586)].ToString().Trim(); }
                catch { sAccount = ""; }
                if (string.IsNullOrEmpty(sAccount)) { sAccount = fxr; }
                cmdPostGL(dtDate, sAccount, sRef, fxe + fxf, 0);
            }

            if (fxc > 0)
            {
                cmdPostGL(dtDate, fxp, sRef, fxc, 0);
            }

            // The sale total fwy goes to the credit side of the account from fvn, with fxq as the
            // fallback.
            try { sAccount = fvn[bv.axad(20189)].ToString().Trim(); }
            catch { sAccount = ""; }
            if (string.IsNullOrEmpty(sAccount)) { sAccount = fxq; }
            cmdPostGL(dtDate, sAccount, sRef, 0, fwy);

            // Cost lines are posted only with perpetual inventory and a non-zero cost. Each cost
            // account's total goes to the debit side (blank codes go to fxt), and the full fxg
            // goes to the credit side of fxs.
            if (fxg != 0 && FrmMain.pbPerpetual)
            {
                for (int i = 0; i <= iCost; i++)
                {
                    if (string.IsNullOrEmpty(sCostAcc[i]))
                    {
                        cmdPostGL(dtDate, fxt, sRef, dCostAmt[i], 0);
                    }
                    else
                    {
                        cmdPostGL(dtDate, sCostAcc[i], sRef, dCostAmt[i], 0);
                    }
                }
                cmdPostGL(dtDate, fxs, sRef, 0, fxg);
            }

            // With comboBox12 at index 0, no payment lines are written. Otherwise fwy is moved
            // from fxq to the selected pay account, with gci.Text added to the description.
            if (comboBox12.SelectedIndex == 0) { return; }

            string sPayAccount = gch.SelectedValue.ToString();
            cmdPostGL(dtDate, fxq, sRef + bv.axad(64276) + gci.Text, fwy, 0);
            cmdPostGL(dtDate, sPayAccount, sRef + bv.axad(64276) + gci.Text, 0, fwy);
        }

        /// <summary>
        /// Writes one ledger row through fuc with the given debit and credit. Callers pass 0 for
        /// the side they do not use.
        /// </summary>
        private void cmdPostGL(DateTime dtDate, string sAccount, string sDesc, double dDebit, double dCredit)
        {
            fuc.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            fuc.Parameters[bv.axad(61266)].Value = bv.axad(29791);
            fuc.Parameters[bv.axad(49763)].Value = dtDate;
            fuc.Parameters[bv.axad(61259)].Value = sAccount;
            // This parameter is always sent as an empty string.
            fuc.Parameters[bv.axad(61249)].Value = "";
            fuc.Parameters[bv.axad(61311)].Value = sDesc;
            fuc.Parameters[bv.axad(61289)].Value = dDebit;
            fuc.Parameters[bv.axad(61281)].Value = dCredit;
            fuc.Parameters[bv.axad(42904)].Value = fya;
            fuc.Parameters[bv.axad(20400)].Value = fvn[bv.axad(20400)];
            fuc.Parameters[bv.axad(18393)].Value = fvn[bv.axad(18393)];
            fuc.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            try { if (fwb) { fuc.ExecuteNonQuery(); } }
            catch (Exception err) { RollbackWithMessage(err.Message); }
        }

        /// <summary>
        /// Lowers the running totals stored for sCode by dAmount. The period column is chosen by
        /// fwv, and nothing is written when sCode has no row.
        /// </summary>
        private void cmdBalance(double dAmount, string sCode)
        {
            double dBalance = 0;
            double dReward = 0;
            double dPeriod = 0;
            int iCommitNo = 0;
            bool bNew = true;

            // The column name is built from a fixed prefix and fwv and is spliced into both
            // command texts, so it has to match an existing column.
            string sColumn = bv.axad(51013) + fwv.ToString();
            // sCode is spliced into the command text. Each single quote is doubled first, and null
            // is treated as an empty string.
            fua.CommandText = bv.axad(61214) + sColumn + bv.axad(61244) + (sCode ?? "").Replace("'", "''") + bv.axad(5791);
            fua.Transaction = FrmMain.pTransaction;
            fvh = fua.ExecuteReader();
            if (fvh.Read())
            {
                try { dBalance = double.Parse(fvh[bv.axad(51068)].ToString()); }
                catch { }
                try { dReward = double.Parse(fvh[bv.axad(51048)].ToString()); }
                catch { }
                try { dPeriod = double.Parse(fvh[sColumn].ToString()); }
                catch { }
                try { iCommitNo = int.Parse(fvh[bv.axad(36886)].ToString()); }
                catch { }
                bNew = false;
            }
            fvh.Close();
            if (bNew) { return; }

            fub.Transaction = FrmMain.pTransaction;
            fub.CommandText = bv.axad(61405) + sColumn + bv.axad(61424);
            fub.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            // New values are the old ones minus dAmount. For example, a balance of 500 and an
            // amount of 120 gives 380.
            fub.Parameters[bv.axad(51013)].Value = dPeriod - dAmount;
            fub.Parameters[bv.axad(51068)].Value = dBalance - dAmount;
            // The third value is reduced only when comboBox12 is at index 0; otherwise it is
            // written back unchanged.
            if (comboBox12.SelectedIndex == 0)
            {
                fub.Parameters[bv.axad(51048)].Value = dReward - dAmount;
            }
            else
            {
                fub.Parameters[bv.axad(51048)].Value = dReward;
            }
            fub.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            fub.Parameters[bv.axad(36886)].Value = iCommitNo;
            try { if (fwb) { fub.ExecuteNonQuery(); } }
            catch (Exception err) { RollbackWithMessage(err.Message); }
        }

        /// <summary>
        /// Swaps which of gcp and gcf is visible, based only on gcp's current state. After any
        /// click the two have opposite visibility.
        /// </summary>
        private void ToggleRef_Click(object sender, EventArgs e)
        {
            if (gcp.Visible)
            {
                gcp.Visible = false;
                gcf.Visible = true;
            }
            else
            {
                gcp.Visible = true;
                gcf.Visible = false;
            }
        }
    }
}
