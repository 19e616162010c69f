/*
 * Computes GST for each line of the document, groups income and GST by subject, and writes posting
 * rows through the shared command rqr, all under FrmMain.pTransaction. The split helpers keep ryx
 * in step with the lines in rrz. ShowSplitPanel opens the split rows for one line.
 * btnSplitOK_Click checks them with CheckSplitDuplicate and writes the total quantity back to the
 * line. CheckSplitTotals checks quantities and deletes split rows that have no key, and SaveSplit
 * then writes ryx by row state. The field rsn gates every write: ErrMsg clears it and rolls back,
 * so every later write in the same save is skipped.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraNavBar;

using LorveNia;

namespace LorveNia
{
    public partial class FrmSalesDemoSELMEZA : MDIForm
    {
        /// <summary>
        /// Multiplier applied to each line's net amount in SaveTrans; a rate of 0.07 on a net of 90
        /// gives 6.3 before rounding.
        /// </summary>
        private double dGstRate;

        /// <summary>
        /// Builds the posting rows for the whole document from the lines in rrz and sends each one
        /// through the single command rqr. Because the command is reused, every parameter is set
        /// again before each ExecuteNonQuery; otherwise a value from the previous row would be
        /// posted. Writes run only while rsn is true.
        /// </summary>
        private void SaveTrans()
        {
            string strSubjCR = "";
            DateTime dtPay = rxv.Value.Date;
            string strRmk = ryp.Text;
            // dSubjAmt and strSubjLink pair income totals with their subject by index, and dAmount
            // and strIDCI do the same for GST. intSI and intCI hold the last used index, with -1
            // meaning empty. intNI is the slot of the blank-subject GST bucket and stays -1 until
            // a blank subject appears.
            double[] dSubjAmt = new double[10];
            string[] strSubjLink = new string[10];
            double[] dAmount = new double[15];
            string[] strIDCI = new string[15];
            string strSubjCI = "";
            int intSI = -1;
            int intCI = -1;
            int intNI = -1;
            double dLineIncome = 0;
            double dLineDec;
            double dLineExtra;
            double dLineGst;
            double dTotalGst = 0;
            double dTotalCash;
            bool bInvFound;

            // rtp is rebuilt from zero as the sum of every line's dAmt; later rows post it as one
            // total.
            rtp = 0;
            for (int intDate = 0; intDate < rrz.Count; intDate++)
            {
                try
                {
                    // A null or non-double dAmt fails the cast and counts as 0, so that line adds
                    // nothing to rtp or to its subject.
                    dLineIncome = (double)rrz[intDate]["dAmt"];
                }
                catch
                {
                    dLineIncome = 0;
                }
                rtp += dLineIncome;
                strSubjCI = rrz[intDate]["strSubject"].ToString().Trim();

                bInvFound = false;
                // 10 distinct subjects fit at first; the arrays grow when more are found. Unused
                // slots are null, so they never match, but an empty subject does match an
                // empty-subject slot.
                for (int intI = 0; intI < strSubjLink.Length; intI++)
                {
                    if (strSubjLink[intI] == strSubjCI)
                    {
                        bInvFound = true;
                        try
                        {
                            dSubjAmt[intI] += dLineIncome;
                        }
                        catch
                        {

                        }
                        break;
                    }
                }
                if (!bInvFound)
                {
                    // intSI now points at the next free slot. When it reaches the length, both
                    // parallel arrays double together so their indexes stay aligned; for example,
                    // the 11th subject grows them from 10 to 20.
                    intSI++;
                    if (intSI == strSubjLink.Length)
                    {
                        Array.Resize(ref strSubjLink, strSubjLink.Length * 2);
                        Array.Resize(ref dSubjAmt, dSubjAmt.Length * 2);
                    }
                    strSubjLink[intSI] = strSubjCI;
                    try
                    {
                        dSubjAmt[intSI] = dLineIncome;
                    }
                    catch
                    {
                    }
                }
            }

            // Save split to Check Split
            if (rsx != 1)
            {
                // GST is computed and grouped only when rsx is not 1. When rsx is 1, the header
                // row, the GST rows and the rtl row are all skipped.
                for (int intRow = 0; intRow < rrz.Count; intRow++)
                {
                    dLineIncome = 0;
                    dLineExtra = 0;
                    dLineDec = 0;
                    dLineGst = 0;
                    // Each of the three amounts stays 0 when its column is null or not a double,
                    // so a missing discount leaves the net equal to dAmt.
                    try
                    {
                        dLineIncome = (double)rrz[intRow]["dAmt"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        dLineDec = (double)rrz[intRow]["dDiscAmt"];
                    }
                    catch
                    {
                        
                    }
                    try
                    {
                        dLineExtra = (double)rrz[intRow][bv.axad(17172)];
                    }
                    catch
                    {

                    }
                    // With checkBox1 checked, the extra amount stays in the taxable net; otherwise
                    // it is subtracted. Example at rate 0.07: dAmt 100, discount 10 and extra 5
                    // give 90 × 0.07 = 6.30 when checked, or 85 × 0.07 = 5.95 when unchecked.
                    // Rounding goes through decimal to FrmMain.piDecimal places with
                    // FrmMain.pMRound, so each line is rounded before it is added to dTotalGst.
                    if (checkBox1.Checked)
                        dLineGst = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal((dLineIncome - dLineDec) * dGstRate), FrmMain.piDecimal, FrmMain.pMRound));
                    else
                        dLineGst = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal((dLineIncome - dLineDec - dLineExtra) * dGstRate), FrmMain.piDecimal, FrmMain.pMRound));

                    dTotalGst += dLineGst;
                    bInvFound = false;
                    strSubjCI = rrz[intRow]["strSubject"].ToString().Trim();
                    // The arrays grow before a new slot can be taken: once intCI reaches the last
                    // index both double, so the next intCI++ still fits.
                    if (intCI == strIDCI.Length - 1)
                    {
                        Array.Resize(ref strIDCI, strIDCI.Length * 2);
                        Array.Resize(ref dAmount, dAmount.Length * 2);
                    }
                    // A row with a subject adds its GST to that subject's slot, and the running
                    // sum is rounded again each time.
                    if (!String.IsNullOrEmpty(strSubjCI))
                    {
                        // 15 distinct keys, the blank bucket included, fit at first; the arrays
                        // grow when full. Unused slots are null and never equal a trimmed string.
                        for (int intI = 0; intI < strIDCI.Length; intI++)
                        {
                            if (strIDCI[intI] == strSubjCI)
                            {
                                bInvFound = true;
                                dAmount[intI] = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dAmount[intI] + dLineGst), FrmMain.piDecimal, FrmMain.pMRound));
                                break;
                            }
                        }
                        if (!bInvFound)
                        {
                            intCI++;
                            strIDCI[intCI] = strSubjCI;
                            dAmount[intCI] = dLineGst;
                        }
                    }
                    else
                    {
                        // All blank-subject rows share one bucket. It is created on the first such
                        // row and keyed by rtx rather than an empty string, and intNI remembers
                        // its slot.
                        if (intNI == -1)
                        {
                            intCI++;
                            intNI = intCI;
                            strIDCI[intNI] = rtx;
                        }
                        dAmount[intNI] = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dAmount[intNI] + dLineGst), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                }

                // check split
                dTotalCash = 0;
                // dTotalCash is the gap between the summed GST and rth less rtl, rtn and rto. It
                // is taken off the blank bucket if there is one, else off slot 0, so the buckets
                // together equal rth − rtl − rtn − rto. Example: GST 10.00 with rth 100, rtl 5,
                // rtn 0 and rto 87 gives a target of 8, so dTotalCash is 2 and that slot drops by
                // 2.
                if (intNI == -1)
                {
                    dTotalCash = Convert.ToDouble(Convert.ToDecimal((dTotalGst - (rth - rtl - rtn - rto))));
                    dAmount[0] = System.Convert.ToDouble(Math.Round(dAmount[0] - dTotalCash, FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    dTotalCash = Convert.ToDouble(Convert.ToDecimal((dTotalGst - (rth - rtl - rtn - rto))));
                    dAmount[intNI] = System.Convert.ToDouble(Math.Round(dAmount[intNI] - dTotalCash, FrmMain.piDecimal, FrmMain.pMRound));
                }

                ////****************  SAVE SPLIT   ***********************
                rqr.Parameters["@idCode"].Value = FrmMain.psEmployee_id;
                rqr.Parameters["@operation"].Value = bv.axad(29791);
                rqr.Parameters["@payDate"].Value = dtPay;

                try
                {
                    // A missing idSubj column or a null rsa throws and is treated as blank, so the
                    // header falls back to rtz.
                    strSubjCR = rsa["idSubj"].ToString().Trim();
                }
                catch
                {
                    strSubjCR = "";
                }

                if (String.IsNullOrEmpty(strSubjCR))
                {
                    rqr.Parameters["@idSubjCR"].Value = rtz;
                    rqr.Parameters["@idSubjDB"].Value = "";
                }
                else
                {
                    rqr.Parameters["@idSubjCR"].Value = strSubjCR;
                    rqr.Parameters["@idSubjDB"].Value = "";
                }

                rqr.Parameters["@descr"].Value = strRmk;
                rqr.Parameters["@cr"].Value = rth;
                rqr.Parameters["@card"].Value = 0;
                rqr.Parameters["@ccDesc"].Value = ruk;
                rqr.Parameters["idbilldef"].Value = rsa["idbilldef"];
                rqr.Parameters["iRID"].Value = rsa["iRID"];
                rqr.Parameters["@TimeStamp"].Value = FrmMain.pdTimeStamp;

                try
                {
                    // A failure here clears rsn through ErrMsg, so the GST rows below are skipped
                    // as well.
                    if (rsn) rqr.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    ErrMsg(e.Message);
                }

                // One row per GST bucket, from 0 to intCI inclusive, with the bucket's key as
                // @idSubjCR and its amount in @card.
                for (int intI = 0; intI <= intCI; intI++)
                {
                    rqr.Parameters["@idCode"].Value = FrmMain.psEmployee_id;
                    rqr.Parameters["@operation"].Value = bv.axad(29791);
                    rqr.Parameters["@payDate"].Value = dtPay;
                    rqr.Parameters["@idSubjCR"].Value = strIDCI[intI];
                    rqr.Parameters["@idSubjDB"].Value = "";
                    rqr.Parameters["@descr"].Value = strRmk;
                    rqr.Parameters["@cr"].Value = 0;
                    rqr.Parameters["@card"].Value = dAmount[intI];
                    rqr.Parameters["@ccDesc"].Value = ruk;
                    rqr.Parameters["idbilldef"].Value = rsa["idbilldef"];
                    rqr.Parameters["iRID"].Value = rsa["iRID"];
                    rqr.Parameters["@TimeStamp"].Value = FrmMain.pdTimeStamp;

                    try
                    {
                        if (rsn) rqr.ExecuteNonQuery();
                    }
                    catch (Exception e)
                    {
                        ErrMsg(e.Message);
                    }
                }

                // rtl gets its own row against rty only when it is positive; a zero or negative
                // rtl adds nothing.
                if (rtl > 0)
                {
                    rqr.Parameters["@idCode"].Value = FrmMain.psEmployee_id;
                    rqr.Parameters["@operation"].Value = bv.axad(29791);
                    rqr.Parameters["@payDate"].Value = dtPay;
                    rqr.Parameters["@idSubjCR"].Value = rty;
                    rqr.Parameters["@idSubjDB"].Value = "";
                    rqr.Parameters["@descr"].Value = strRmk;
                    rqr.Parameters["@cr"].Value = 0;
                    rqr.Parameters["@card"].Value = rtl;
                    rqr.Parameters["@ccDesc"].Value = ruk;
                    rqr.Parameters["idbilldef"].Value = rsa["idbilldef"];
                    rqr.Parameters["iRID"].Value = rsa["iRID"];
                    rqr.Parameters["@TimeStamp"].Value = FrmMain.pdTimeStamp;

                    try
                    {
                        if (rsn) rqr.ExecuteNonQuery();
                    }
                    catch (Exception e)
                    {
                        ErrMsg(e.Message);
                    }
                }
            }

            // Without FrmMain.pbPerpetual the method stops here, so the income rows and the
            // closing rtp row below are written only in that mode.
            if (!FrmMain.pbPerpetual)
                return;

            if (rsx == 1)
            {
                // When rsx is 1, income is posted per subject: each slot up to intSI gets its
                // total in @cr, and a blank subject is posted against ruc.
                for (int intI = 0; intI <= intSI; intI++)
                {
                    rqr.Parameters["@idCode"].Value = FrmMain.psEmployee_id;
                    rqr.Parameters["@operation"].Value = bv.axad(29791);
                    rqr.Parameters["@payDate"].Value = dtPay;

                    if (String.IsNullOrEmpty(strSubjLink[intI]))
                    {
                        rqr.Parameters["@idSubjCR"].Value = ruc;
                        rqr.Parameters["@idSubjDB"].Value = "";
                    }
                    else
                    {
                        rqr.Parameters["@idSubjCR"].Value = strSubjLink[intI];
                        rqr.Parameters["@idSubjDB"].Value = "";
                    }
                    rqr.Parameters["@descr"].Value = strRmk;
                    rqr.Parameters["@card"].Value = 0;
                    rqr.Parameters["@cr"].Value = dSubjAmt[intI];
                    rqr.Parameters["@ccDesc"].Value = ruk;
                    rqr.Parameters["idbilldef"].Value = rsa["idbilldef"];
                    rqr.Parameters["iRID"].Value = rsa["iRID"];
                    rqr.Parameters["@TimeStamp"].Value = FrmMain.pdTimeStamp;

                    try
                    {
                        if (rsn) rqr.ExecuteNonQuery();
                    }
                    catch (Exception e)
                    {
                        ErrMsg(e.Message);
                    }
                }
            }
            else
            {
                // Otherwise all income goes in one row against rub, with the full rtp in @cr.
                rqr.Parameters["@idCode"].Value = FrmMain.psEmployee_id;
                rqr.Parameters["@operation"].Value = bv.axad(29791);
                rqr.Parameters["@payDate"].Value = dtPay;
                rqr.Parameters["@idSubjCR"].Value = rub;
                rqr.Parameters["@idSubjDB"].Value = "";
                rqr.Parameters["@descr"].Value = strRmk;
                rqr.Parameters["@card"].Value = 0;
                rqr.Parameters["@cr"].Value = rtp;
                rqr.Parameters["@ccDesc"].Value = ruk;
                rqr.Parameters["idbilldef"].Value = rsa["idbilldef"];
                rqr.Parameters["iRID"].Value = rsa["iRID"];
                rqr.Parameters["@TimeStamp"].Value = FrmMain.pdTimeStamp;

                try
                {
                    if (rsn) rqr.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    ErrMsg(e.Message);
                }
            }

            // Closing row for both branches: rtp in @card against rud. Its amount equals the sum
            // of the @cr income rows just written, since dSubjAmt was built from the same
            // additions as rtp.
            rqr.Parameters["@idCode"].Value = FrmMain.psEmployee_id;
            rqr.Parameters["@operation"].Value = bv.axad(29791);
            rqr.Parameters["@payDate"].Value = dtPay;
            rqr.Parameters["@idSubjCR"].Value = rud;
            rqr.Parameters["@idSubjDB"].Value = "";
            rqr.Parameters["@descr"].Value = strRmk;
            rqr.Parameters["@cr"].Value = 0;
            rqr.Parameters["@card"].Value = rtp;
            rqr.Parameters["@ccDesc"].Value = ruk;
            rqr.Parameters["idbilldef"].Value = rsa["idbilldef"];
            rqr.Parameters["iRID"].Value = rsa["iRID"];
            rqr.Parameters["@TimeStamp"].Value = FrmMain.pdTimeStamp;

            try
            {
                if (rsn) rqr.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ErrMsg(e.Message);
            }
        }

        /// <summary>
        /// Looks up the AccSubjLink row whose strSubject is a key built from bv.axad(51013) and
        /// rte, and whose strDescription is strSubj. It then writes that row back with dAmt taken
        /// off both dLogistic and the column named by that key, while dTax and intGroup are sent
        /// back as read. When no row matches, nothing is updated.
        /// </summary>
        private void SaveGroup(double dAmt, string strSubj)
        {
            double dLogistic = 0;
            double dTax = 0;
            double dKeyAmt = 0;
            int intGrp = 0;
            string strSecondKey;
            bool bolNotFound = true;

            strSecondKey = bv.axad(51013) + rte.ToString();
            // Single quotes in strSubj are doubled so the value stays inside its string literal,
            // and a null strSubj becomes an empty description.
            rqp.CommandText = "SELECT dLogistic, dTax, dGstVariance, intGroup" +
                                    " FROM AccSubjLink" +
                                    " WHERE strSubject = '" + strSecondKey +
                                    "' AND strDescription = '" + (strSubj ?? "").Replace("'", "''") + "'";

            // The lookup runs inside FrmMain.pTransaction, as the update below does.
            rqp.Transaction = FrmMain.pTransaction;
            rru = rqp.ExecuteReader();

            if (rru.Read())
            {
                // Each value that is null or unparsable stays 0, and the row still counts as
                // found.
                try
                {
                    dLogistic = Double.Parse(rru["dLogistic"].ToString());
                }
                catch
                {
                }
                try
                {
                    dTax = Double.Parse(rru["dTax"].ToString());
                }
                catch
                {
                }
                try
                {
                    // The amount is read by the computed key name; a column that cannot be read
                    // leaves dKeyAmt at 0.
                    dKeyAmt = Double.Parse(rru[strSecondKey].ToString());
                }
                catch
                {
                }
                try
                {
                    intGrp = Int32.Parse(rru["intGroup"].ToString());
                }
                catch
                {
                }
                bolNotFound = false;
            }
            // The reader is closed whether or not a row was read, before either returning or
            // running the update.
            rru.Close();

            if (bolNotFound)
                return;

            rqq.Transaction = FrmMain.pTransaction;
            // The command text names the key column directly, so the SET target changes with rte;
            // the parameter named bv.axad(51013) carries its new value.
            rqq.CommandText = "UPDATE AccSubjLink SET " + strSecondKey + bv.axad(61424);
            rqq.Parameters["@idCode"].Value = FrmMain.psEmployee_id;
            // Example: dKeyAmt 120, dLogistic 50 and dAmt 20 write 100 and 30.
            rqq.Parameters[bv.axad(51013)].Value = dKeyAmt - dAmt;
            rqq.Parameters["dLogistic"].Value = dLogistic - dAmt;
            rqq.Parameters["dTax"].Value = dTax;
            rqq.Parameters["@TimeStamp"].Value = FrmMain.pdTimeStamp;
            rqq.Parameters["intGroup"].Value = intGrp;

            try
            {
                if (rsn) rqq.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ErrMsg(e.Message);
            }
        }

        private void ToggleRemark_Click(object sender, EventArgs e)
        {
            if (ryp.Visible)
            {
                ryp.Visible = false;
                ryj.Visible = true;
            }
            else
            {
                ryp.Visible = true;
                ryj.Visible = false;
            }
        }

        /// <summary>
        /// Copies address number intIndex into the current rwf row, and does nothing unless rso is
        /// set. EditRecord is called first when neither rsh nor rsg is set. rsq is false while
        /// GetAddress writes into the row and EndEdit commits it, and it is set back to true before
        /// the amount boxes are reformatted.
        /// </summary>
        private void ShowAddress(int intIndex)
        {
            if (!rso)
                return;

            if (!rsh && !rsg)
                EditRecord();

            rsq = false;
            rsa = (DataRowView)this.BindingContext[rwf].Current;
            rse.GetAddress(intIndex, rsa);
            rsa.EndEdit();
            rsq = true;
            FormatAmountTextBoxes();
        }

        /// <summary>
        /// rwf must have a row, because ShowAddress reads the BindingContext's Current, which has
        /// no row to return on an empty list.
        /// </summary>
        private void cboAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (rwf.Count > 0)
                ShowAddress(ryh.SelectedIndex);
        }

        /// <summary>
        /// SetStatusBar runs after LoadReportRange, so it works on the reloaded data.
        /// </summary>
        private void Refresh_Click(object sender, EventArgs e)
        {
            LoadReportRange();
            SetStatusBar();
        }

        /// <summary>
        /// Handles every failed write. rsn is cleared first, so each later write guarded by it is
        /// skipped. Any exception from the rollback is swallowed, so the message still shows when
        /// the rollback itself fails.
        /// </summary>
        private void ErrMsg(string strMsg)
        {
            rsn = false;
            try
            {
                FrmMain.pTransaction.Rollback();
            }
            catch
            {
            }
            MessageBox.Show(strMsg, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Refills rwj.InventoryCS from rrf, passing strSQL as its dFirstName parameter, then binds
        /// the grid sfk to ryx. The grid's data source is detached first and reattached last, so it
        /// is not bound while the table is cleared and loaded. A failed load is swallowed, leaving
        /// whatever rows were loaded.
        /// </summary>
        private void SrchShopper(string strSQL)
        {
            sfk.DataSource = null;
            try
            {
                // The table is cleared only when ryx shows rows, and any error while clearing is
                // ignored.
                if (ryx.Count > 0) rwj.InventoryCS.Clear();
            }
            catch
            {
            }

            rrf.Parameters["dFirstName"].Value = strSQL;
            // The connection is opened on demand and closed after the load, even if it was already
            // open before this call.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) FrmMain.ConnectionStd.Open();
            try
            {
                rwj.InventoryCS.Load(rrf.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();

            sfk.DataSource = ryx;

            // AcceptChanges marks every loaded row Unchanged, so the rows start with no pending
            // inserts or edits.
            rwj.InventoryCS.AcceptChanges();
        }

        /// <summary>
        /// Opens split editing for the current rrz line: ryw is brought to the front, the line's
        /// key is stored in rtw, and ryx is filtered to that key. Column defaults are set before
        /// any row is added, so a new split row gets the key, a quantity of 0, the line's
        /// bv.axad(18279) value and rvz.Text. If the key has no split rows yet, one is added and
        /// committed at once, so the grid opens with a row to edit.
        /// </summary>
        private void ShowSplitPanel()
        {
            ryw.BringToFront();
            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.Detail);

            int intPos = this.BindingContext[rrz].Position;
            rtw = rrz[intPos][bv.axad(4542)].ToString().Trim();

            ryx.Table.Columns[bv.axad(36322)].DefaultValue = bv.axad(61354);
            ryx.Table.Columns[bv.axad(16602)].DefaultValue = 0;
            ryx.Table.Columns[bv.axad(4542)].DefaultValue = rtw;
            ryx.Table.Columns[bv.axad(18279)].DefaultValue = rrz[this.BindingContext[rrz].Position][bv.axad(18279)].ToString().Trim();
            ryx.Table.Columns["dFirstName"].DefaultValue = rvz.Text;
            ryx.RowFilter = bv.axad(57456) + rtw.Replace("'", bv.axad(57455)) + "'";

            if (ryx.Count == 0)
            {
                this.BindingContext[ryx].AddNew();
                this.BindingContext[ryx].EndCurrentEdit();
            }
        }

        /// <summary>
        /// Commits the split grid edit, rejects duplicates, and writes the total split quantity
        /// back to the current rrz line, with dAmt recomputed at the line's price.
        /// </summary>
        private void btnSplitOK_Click(object sender, EventArgs e)
        {
            // The grid's open editor is closed and its row pushed into ryx first; without this,
            // the cell being typed in would be left out of the total.
            sfl.CloseEditor();
            sfl.UpdateCurrentRow();

            if (!CheckSplitDuplicate())
                return;

            double dTotalQty = 0;
            double dQty = 0;
            double dPrice = 0;
            for (int intI = 0; intI < ryx.Count; intI++)
            {
                try
                {
                    dQty = (double)ryx[intI][bv.axad(16602)];
                }
                catch
                {
                    dQty = 0;
                }
                dTotalQty += dQty;
            }

            // A zero total leaves the line untouched, but the panel still closes. Example: splits
            // of 2 and 3 at a price of 4.50 set the quantity to 5 and dAmt to 22.50. An unreadable
            // price leaves dPrice at 0, so dAmt becomes 0.
            if (dTotalQty != 0)
            {
                int intPos = this.BindingContext[rrz].Position;
                try
                {
                    dPrice = (double)rrz[intPos][bv.axad(18361)];
                }
                catch
                {
                }
                rrz[intPos][bv.axad(16602)] = dTotalQty;
                rrz[intPos]["dAmt"] = Math.Round(dTotalQty * dPrice, FrmMain.piDecimal, FrmMain.pMRound);
                // EndEdit commits the changed line before sju and CloseSerialPanel run.
                rrz[intPos].EndEdit();
                sju();
            }
            CloseSerialPanel();
        }

        /// <summary>
        /// Drops zero-quantity split rows from ryx, then reports each row whose two key columns
        /// repeat the row before it under the sort bv.axad(61352). It returns false if any repeat
        /// was found. The scan goes on after the first repeat, so each one gets its own message,
        /// and the sort is cleared before returning.
        /// </summary>
        private bool CheckSplitDuplicate()
        {
            bool bolOK = true;
            string strPrevKey = "";
            string strPrevSub = "";
            double dQty = 0;

            for (int intI = 0; intI < ryx.Count; intI++)
            {
                try
                {
                    dQty = (double)ryx[intI][bv.axad(16602)];
                }
                catch
                {
                    dQty = 0;
                }
                if (dQty == 0)
                {
                    // Removing a row shifts the rows after it down, so the index is reset to -1
                    // and the loop restarts from the first row after each removal. A quantity that
                    // cannot be read counts as 0, so its row is removed too.
                    this.BindingContext[ryx].RemoveAt(intI);
                    intI = -1;
                }
            }

            // With every row removed there is nothing to compare, and the check passes.
            if (ryx.Count == 0)
                return bolOK;

            ryx.Sort = bv.axad(61352);
            for (int intI = 0; intI < ryx.Count; intI++)
            {
                // Only neighbouring rows are compared, so duplicates are found only when the sort
                // places them next to each other. A first row whose two values are both blank
                // matches the starting empty strings and is reported. After a match the previous
                // pair is kept, so a third equal row is reported as well.
                if (strPrevKey == ryx[intI][bv.axad(36322)].ToString().Trim() & strPrevSub == ryx[intI][bv.axad(36280)].ToString().Trim())
                {
                    MessageBox.Show(FrmMain.GetWord(bv.axad(61020)) + bv.axad(61014) + strPrevKey + bv.axad(4589) + strPrevSub,
                        FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    bolOK = false;
                }
                else
                {
                    strPrevKey = ryx[intI][bv.axad(36322)].ToString().Trim();
                    strPrevSub = ryx[intI][bv.axad(36280)].ToString().Trim();
                }
            }
            ryx.Sort = "";
            return bolOK;
        }

        /// <summary>
        /// For each rrz line whose bv.axad(33108) column equals bv.axad(33090) and whose quantity
        /// is above 0, compares the line quantity with the sum of its split quantities in ryx. Each
        /// mismatched key gets one message, and the method returns false if any differ. It then
        /// deletes split rows whose key has no row in the table bv.axad(61004), clearing ryx's
        /// filter and that table's sort on the way.
        /// </summary>
        private bool CheckSplitTotals()
        {
            bool bolOK = true;
            double dQty;
            double dSplitQty;
            double dTotal = 0;
            string strKey;

            for (int intRow = 0; intRow < rrz.Count; intRow++)
            {
                if (rrz[intRow][bv.axad(33108)].ToString() == bv.axad(33090))
                {
                    try
                    {
                        dQty = (double)rrz[intRow][bv.axad(16602)];
                    }
                    catch
                    {
                        dQty = 0;
                    }
                    dTotal = 0;
                    if (dQty > 0)
                    {
                        strKey = rrz[intRow][bv.axad(4542)].ToString();
                        ryx.RowFilter = bv.axad(57456) + strKey.Replace("'", bv.axad(57455)) + "'";
                        for (int intI = 0; intI < ryx.Count; intI++)
                        {
                            try
                            {
                                dSplitQty = (double)ryx[intI][bv.axad(16602)];
                            }
                            catch
                            {
                                dSplitQty = 0;
                            }
                            dTotal += dSplitQty;
                        }
                        // The comparison is exact on doubles: a line quantity of 5 with splits of
                        // 2 and 2 sums to 4 and fails, while splits of 2 and 3 pass.
                        if (dQty != dTotal)
                        {
                            bolOK = false;
                            MessageBox.Show(FrmMain.GetWord(bv.axad(61002)) + bv.axad(57442) + strKey + bv.axad(64276),
                                FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
            }

            ryx.RowFilter = "";
            // DataView.Find searches the column the view is sorted on, so the key sort is set only
            // for this lookup and cleared afterwards.
            rwj.Tables[bv.axad(61004)].DefaultView.Sort = bv.axad(4542);
            for (int intI = 0; intI < ryx.Count; intI++)
            {
                if (rwj.Tables[bv.axad(61004)].DefaultView.Find(ryx[intI][bv.axad(4542)]) == -1)
                {
                    // A stored row is marked Deleted and is later picked up by SaveSplit's Deleted
                    // pass through rrc; a row added since the last load is simply dropped. Either
                    // way it leaves the current view, so the scan restarts from 0.
                    ryx.Delete(intI);
                    intI = -1;
                }
            }
            rwj.Tables[bv.axad(61004)].DefaultView.Sort = "";
            return bolOK;
        }

        /// <summary>
        /// Writes ryx by row state under FrmMain.pTransaction: deleted rows through rrc, added rows
        /// through rrd, and both modified and unchanged rows through rre, so every row still
        /// present is written. The row filter is cleared first so all keys are included, and the
        /// state filter is set back to CurrentRows at the end.
        /// </summary>
        private void SaveSplit()
        {
            // ryk.Checked is read once and sent with every added, modified and unchanged row.
            bool bolFlag = ryk.Checked;
            int intCount;

            ryx.RowFilter = "";

            ryx.RowStateFilter = DataViewRowState.Deleted;
            // The count is taken after the state filter changes, so it covers only rows in that
            // state, and a command is given the transaction only when it will run.
            intCount = this.BindingContext[ryx].Count;
            if (intCount > 0) rrc.Transaction = FrmMain.pTransaction;
            for (int intI = 0; intI < intCount; intI++)
            {
                // For deleted rows the view exposes the original row version, so the row's stored
                // intGroup is what gets sent.
                rrc.Parameters["intGroup"].Value = ryx[intI]["intGroup"];
                try
                {
                    if (rsn) rrc.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    ErrMsg(e.Message);
                }
            }

            ryx.RowStateFilter = DataViewRowState.Added;
            intCount = this.BindingContext[ryx].Count;
            if (intCount > 0) rrd.Transaction = FrmMain.pTransaction;
            for (int intI = 0; intI < intCount; intI++)
            {
                // Added rows send no intGroup; the modified and unchanged passes below do.
                rrd.Parameters["@idCode"].Value = FrmMain.psEmployee_id;
                rrd.Parameters[bv.axad(4542)].Value = ryx[intI][bv.axad(4542)];
                rrd.Parameters[bv.axad(36322)].Value = ryx[intI][bv.axad(36322)];
                rrd.Parameters[bv.axad(36280)].Value = ryx[intI][bv.axad(36280)];
                rrd.Parameters[bv.axad(18279)].Value = ryx[intI][bv.axad(18279)];
                rrd.Parameters["dFirstName"].Value = ryx[intI]["dFirstName"];
                rrd.Parameters[bv.axad(36219)].Value = bolFlag;
                rrd.Parameters[bv.axad(16602)].Value = ryx[intI][bv.axad(16602)];
                rrd.Parameters["@TimeStamp"].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (rsn) rrd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    ErrMsg(e.Message);
                }
            }

            ryx.RowStateFilter = DataViewRowState.ModifiedCurrent;
            intCount = this.BindingContext[ryx].Count;
            if (intCount > 0) rre.Transaction = FrmMain.pTransaction;
            for (int intI = 0; intI < intCount; intI++)
            {
                rre.Parameters["@idCode"].Value = FrmMain.psEmployee_id;
                rre.Parameters[bv.axad(4542)].Value = ryx[intI][bv.axad(4542)];
                rre.Parameters[bv.axad(36322)].Value = ryx[intI][bv.axad(36322)];
                rre.Parameters[bv.axad(36280)].Value = ryx[intI][bv.axad(36280)];
                rre.Parameters[bv.axad(18279)].Value = ryx[intI][bv.axad(18279)];
                rre.Parameters["dFirstName"].Value = ryx[intI]["dFirstName"];
                rre.Parameters[bv.axad(36219)].Value = bolFlag;
                rre.Parameters[bv.axad(16602)].Value = ryx[intI][bv.axad(16602)];
                rre.Parameters["@TimeStamp"].Value = FrmMain.pdTimeStamp;
                rre.Parameters["intGroup"].Value = ryx[intI]["intGroup"];
                try
                {
                    if (rsn) rre.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    ErrMsg(e.Message);
                }
            }

            // Unchanged rows go through the same command as modified ones, so a row that was not
            // edited is still sent again with the current flag and timestamp.
            ryx.RowStateFilter = DataViewRowState.Unchanged;
            intCount = this.BindingContext[ryx].Count;
            if (intCount > 0) rre.Transaction = FrmMain.pTransaction;
            for (int intI = 0; intI < intCount; intI++)
            {
                rre.Parameters["@idCode"].Value = FrmMain.psEmployee_id;
                rre.Parameters[bv.axad(4542)].Value = ryx[intI][bv.axad(4542)];
                rre.Parameters[bv.axad(36322)].Value = ryx[intI][bv.axad(36322)];
                rre.Parameters[bv.axad(36280)].Value = ryx[intI][bv.axad(36280)];
                rre.Parameters[bv.axad(18279)].Value = ryx[intI][bv.axad(18279)];
                rre.Parameters["dFirstName"].Value = ryx[intI]["dFirstName"];
                rre.Parameters[bv.axad(36219)].Value = bolFlag;
                rre.Parameters[bv.axad(16602)].Value = ryx[intI][bv.axad(16602)];
                rre.Parameters["@TimeStamp"].Value = FrmMain.pdTimeStamp;
                rre.Parameters["intGroup"].Value = ryx[intI]["intGroup"];
                try
                {
                    if (rsn) rre.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    ErrMsg(e.Message);
                }
            }

            ryx.RowStateFilter = DataViewRowState.CurrentRows;
        }
    }
}
