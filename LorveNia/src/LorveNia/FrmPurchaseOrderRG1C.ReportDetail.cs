/*
 * Does the cost and report work for a purchase order form, using advn as the shared detail view
 * that most methods read and write, and each row edit is committed with EndEdit. GenDetailR sets
 * each line's bv.axad(111512) value to a looked-up unit cost times quantity. GenDetailRSum spreads
 * five header totals over the lines into five charge columns, weighted by bv.axad(18336) or by
 * bv.axad(111512). GenDetailRQty then adds those charge columns onto each line's bv.axad(63631)
 * amount and its per-unit value. RebuildDetailS spreads charge rows from aeao over matching aenc
 * rows by stock value, and CheckDetailCount compares each line's quantity with a row count in
 * aeag. The report methods restore, save, build and then print or preview the chosen report
 * layout.
 */
using System;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Linq;
using DevExpress.Data.Linq.Helpers;

using System.Linq;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraCharts;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.BandedGrid;

using DevExpress.XtraPivotGrid;
using DevExpress.XtraPivotGrid.Data;

using DevExpress.XtraReports;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace LorveNia
{
    public partial class FrmPurchaseOrderRG1C : MDIForm
    {
        /// <summary>
        /// Splits each of adxf, adxi, adxg, adxh and adxj over the advn rows in proportion to a
        /// weight column, and rounds each share to FrmMain.piDecimal with FrmMain.pMRound. Any
        /// rounding difference goes to the first row, so each column sums to its total.
        /// </summary>
        private void GenDetailRSum()
        {
            // ldbCnt is the running sum of the bv.axad(93545) shares, and ldbFX_AMOUNT is reused
            // as scratch space in the final correction step.
            double ldbSumFX_AMOUNT = 0.00, ldbSumHC_AMOUNT = 0.00, ldbCnt = 0.00, ldbFX_AMOUNT, ldbHC_AMOUNT, ldbFXSum, ldbFXSUM_Excluded, ldbShipS, ldbShipL;
            // The first pass only totals the two weight columns. The casts are not guarded, so a
            // cell that does not hold a double throws here.
            for (int j = 0; j < advn.Count; j++)
            {
                ldbFX_AMOUNT = (Double)advn[j][bv.axad(111512)];
                ldbSumFX_AMOUNT = ldbSumFX_AMOUNT + ldbFX_AMOUNT;

                ldbHC_AMOUNT = (Double)advn[j][bv.axad(18336)];
                ldbSumHC_AMOUNT = ldbSumHC_AMOUNT + ldbHC_AMOUNT;
            }

            for (int i = 0; i < advn.Count; i++)
            {
                ldbFX_AMOUNT = (Double)advn[i][bv.axad(111512)];
                ldbHC_AMOUNT = (Double)advn[i][bv.axad(18336)];

                // adxf, adxh and adxj use bv.axad(18336) as weight when aekr is checked and
                // bv.axad(111512) otherwise. A zero weight sum or a total that is not positive
                // gives 0, which also avoids dividing by zero.
                if (this.adxf > 0 && (this.aekr.Checked ? ldbSumHC_AMOUNT : ldbSumFX_AMOUNT) != 0)
                {
                    if (this.aekr.Checked)
                    {
                        // Example with adxf = 100 and weights 1, 1, 1 at two decimals: each row
                        // gets 33.33.
                        advn[i][bv.axad(93545)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(this.adxf / ldbSumHC_AMOUNT * ldbHC_AMOUNT), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        advn[i][bv.axad(93545)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(this.adxf / ldbSumFX_AMOUNT * ldbFX_AMOUNT), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                }
                else
                {
                    advn[i][bv.axad(93545)] = 0;
                }

                // adxi and adxg always use the bv.axad(18336) weights, whatever aekr shows.
                if (this.adxi > 0 && ldbSumHC_AMOUNT != 0)
                {
                    advn[i][bv.axad(93467)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(this.adxi / ldbSumHC_AMOUNT * ldbHC_AMOUNT), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    advn[i][bv.axad(93467)] = 0;
                }

                if (this.adxg > 0 && ldbSumHC_AMOUNT != 0)
                {
                    advn[i][bv.axad(93462)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(this.adxg / ldbSumHC_AMOUNT * ldbHC_AMOUNT), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    advn[i][bv.axad(93462)] = 0;
                }

                if (this.adxh > 0 && (this.aekr.Checked ? ldbSumHC_AMOUNT : ldbSumFX_AMOUNT) != 0)
                {
                    if (this.aekr.Checked)
                    {
                        advn[i][bv.axad(93452)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(this.adxh / ldbSumHC_AMOUNT * ldbHC_AMOUNT), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        advn[i][bv.axad(93452)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(this.adxh / ldbSumFX_AMOUNT * ldbFX_AMOUNT), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                }
                else
                {
                    advn[i][bv.axad(93452)] = 0;
                }

                if (this.adxj > 0 && (this.aekr.Checked ? ldbSumHC_AMOUNT : ldbSumFX_AMOUNT) != 0)
                {
                    if (this.aekr.Checked)
                    {
                        advn[i][bv.axad(60844)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(this.adxj / ldbSumHC_AMOUNT * ldbHC_AMOUNT), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        advn[i][bv.axad(60844)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(this.adxj / ldbSumFX_AMOUNT * ldbFX_AMOUNT), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                }
                else
                {
                    advn[i][bv.axad(60844)] = 0;
                }

                advn[i].EndEdit();
            }

            ldbFXSum = 0; ldbFXSUM_Excluded = 0; ldbShipS = 0; ldbShipL = 0;
            // Re-sums the rounded shares so their gap to each total can be found.
            for (int k = 0; k < advn.Count; k++)
            {
                ldbCnt = ldbCnt + (Double)advn[k][bv.axad(93545)];
                ldbShipS = ldbShipS + (Double)advn[k][bv.axad(93467)];
                ldbShipL = ldbShipL + (Double)advn[k][bv.axad(93462)];
                ldbFXSum = ldbFXSum + (Double)advn[k][bv.axad(93452)];
                ldbFXSUM_Excluded = ldbFXSUM_Excluded + (Double)advn[k][bv.axad(60844)];
            }

            // Row 0 is indexed below, so an empty view stops here. The loops above do nothing when
            // there are no rows.
            if (advn.Count == 0)
                return;

            // In the 100 over three rows case the shares sum to 99.99, so row 0 becomes 33.34. A
            // total that is not positive gave every row 0, so any negative total lands wholly on
            // row 0.
            if (ldbCnt != this.adxf)
            {
                ldbFX_AMOUNT = (Double)advn[0][bv.axad(93545)];
                advn[0][bv.axad(93545)] = ldbFX_AMOUNT + (this.adxf - ldbCnt);
            }

            if (ldbShipS != this.adxi)
            {
                ldbFX_AMOUNT = (Double)advn[0][bv.axad(93467)];
                advn[0][bv.axad(93467)] = ldbFX_AMOUNT + (this.adxi - ldbShipS);
            }

            if (ldbShipL != this.adxg)
            {
                ldbFX_AMOUNT = (Double)advn[0][bv.axad(93462)];
                advn[0][bv.axad(93462)] = ldbFX_AMOUNT + (this.adxg - ldbShipL);
            }

            if (ldbFXSum != this.adxh)
            {
                ldbFX_AMOUNT = (Double)advn[0][bv.axad(93452)];
                advn[0][bv.axad(93452)] = ldbFX_AMOUNT + (this.adxh - ldbFXSum);
            }

            if (ldbFXSUM_Excluded != this.adxj)
            {
                ldbFX_AMOUNT = (Double)advn[0][bv.axad(60844)];
                advn[0][bv.axad(60844)] = ldbFX_AMOUNT + (this.adxj - ldbFXSUM_Excluded);
            }

            // One EndEdit commits all five corrections on row 0.
            advn[0].EndEdit();
        }

        /// <summary>
        /// Sets each advn row's bv.axad(111512) to a cost taken from the matching adzy row times
        /// the row's bv.axad(16602) quantity. GenDetailRSum reads that column as its weight when
        /// aekr is not checked.
        /// </summary>
        private void GenDetailR()
        {
           double ldbCOST = 1.00, ldbQty, ldbAmount;
           int  ldvRow;

           for (int i = 0; i < advn.Count; i++)
           {
            // Looks up the adzy row by this line's bv.axad(4542) value. Lines with no match (-1)
            // keep their old amount.
            ldvRow = adzy.Find(advn[i][bv.axad(4542)]);
            if (ldvRow == -1)
                continue;

            try
            {
                // A missing or non-double cost falls back to 1. The next line turns a zero cost
                // into 1 as well.
                ldbCOST = (Double)adzy[ldvRow][bv.axad(111512)];
            }
            catch { ldbCOST = 1.00; }
            if (ldbCOST == 0) ldbCOST = 1;

            try
            {
                // A quantity that cannot be read counts as 0. For example, cost 0 and quantity 5
                // give an amount of 5, but an unreadable quantity gives 0.
                ldbQty = (Double)advn[i][bv.axad(16602)];
            }
            catch
            {
                ldbQty = 0;
            }

            ldbAmount = ldbCOST * ldbQty;
            advn[i][bv.axad(111512)] = ldbAmount;

            advn[i].EndEdit();
           }
        }

        /// <summary>
        /// Adds the five charge columns written by GenDetailRSum onto each line's bv.axad(63631)
        /// amount and recomputes the per-unit bv.axad(33032). Rounding uses FrmMain.piDecimalC.
        /// </summary>
        private void GenDetailRQty()
        {
            double ldbCharge1, ldbCharge2, ldbCharge3, ldbCharge4, ldbCharge5, ldbFXQTY, ldbAmount, ldbCharges;

            for (int j = 0; j < advn.Count; j++)
            {
                // The charges are reset for each row, so a cell that fails to cast counts as 0
                // rather than the previous row's value.
                ldbCharge1 = 0.00; ldbCharge2 = 0.00; ldbCharge3 = 0.00; ldbCharge4 = 0.00; ldbCharge5 = 0.00;
                try
                {
                    ldbCharge1 = (Double)advn[j][bv.axad(93545)];
                }
                catch { }
                try
                {
                    ldbCharge2 = (Double)advn[j][bv.axad(93467)];
                }
                catch { }
                try
                {
                    ldbCharge3 = (Double)advn[j][bv.axad(93462)];
                }
                catch { }
                try
                {
                    ldbCharge4 = (Double)advn[j][bv.axad(93452)];
                }
                catch { }
                try
                {
                    ldbCharge5 = (Double)advn[j][bv.axad(60844)];
                }
                catch { }

                try
                {
                    ldbFXQTY = (Double)advn[j][bv.axad(16602)];
                }
                catch
                {
                    ldbFXQTY = 0;
                }

                // This cast is not guarded, so a non-double amount throws.
                ldbAmount = System.Convert.ToDouble(Math.Round(Convert.ToDecimal((Double)advn[j][bv.axad(63631)])
                                                        , FrmMain.piDecimalC, FrmMain.pMRound));
                ldbCharges = System.Convert.ToDouble(Math.Round(Convert.ToDecimal(ldbCharge1 + ldbCharge2 + ldbCharge3 + ldbCharge4 + ldbCharge5)
                                                        , FrmMain.piDecimalC, FrmMain.pMRound));

                // The charges are added onto whatever the amount already holds, so each call adds
                // them again. Example: 200 plus charges of 10 and 5 gives 215.
                advn[j][bv.axad(63631)] = System.Convert.ToDouble(Math.Round(Convert.ToDecimal(ldbAmount + ldbCharges)
                                                        , FrmMain.piDecimalC, FrmMain.pMRound));
                // With quantity 4 the unit value becomes 53.75. A zero quantity leaves
                // bv.axad(33032) as it was.
                if (ldbFXQTY != 0)
                advn[j][bv.axad(33032)] = System.Convert.ToDouble(Math.Round(Convert.ToDecimal((ldbAmount + ldbCharges) / ldbFXQTY)
                                                        , FrmMain.piDecimalC, FrmMain.pMRound));

                advn[j].EndEdit();
            }
        }

        /// <summary>
        /// For each charge row in aeao, finds the aenc rows with the same bv.axad(4542) value. It
        /// adds the charge to their amount and unit value and to the charge column chosen by the
        /// row's bv.axad(113662) type.
        /// </summary>
        private void RebuildDetailS()
        {
            double ldbCharge, ldbBase, ldbAlloc, ldbShare, ldbLine, ldbQty, ldbAmount, ldbOld;
            string lsType, lsStock, lsColumn = "";

            // This filter stays set on aeao after the method returns.
            aeao.RowFilter = bv.axad(877133);

            for (int i = 0; i < aeao.Count; i++)
            {
                lsType = aeao[i][bv.axad(113662)].ToString();
                lsStock = aeao[i][bv.axad(4542)].ToString();

                ldbCharge = 0.00;
                try
                {
                    ldbCharge = (Double)aeao[i][bv.axad(18336)];
                }
                catch { }

                // Maps the charge type to one of the same five charge columns that GenDetailRSum
                // fills.
                if (lsType == bv.axad(879987))
                    lsColumn = bv.axad(93545);
                else if (lsType == bv.axad(877128))
                    lsColumn = bv.axad(93467);
                else if (lsType == bv.axad(879988))
                    lsColumn = bv.axad(93462);
                else if (lsType == bv.axad(879977))
                    lsColumn = bv.axad(93452);
                else if (lsType == bv.axad(879970))
                    lsColumn = bv.axad(60844);

                // Narrows aenc with a filter built from this charge row's stock value, after a
                // replacement inside that value.
                aenc.RowFilter = bv.axad(57456) + lsStock.Replace(bv.axad(5791), bv.axad(57455)) + bv.axad(5791);

                ldbBase = 0.00; ldbAlloc = 0.00;

                // A single matching row takes the whole charge, so no weighting or remainder step
                // is needed.
                if (aenc.Count == 1)
                {
                    ldbOld = 0.00;
                    try
                    {
                        ldbOld = (Double)aenc[0][lsColumn];
                    }
                    catch { }

                    ldbQty = (Double)aenc[0][bv.axad(16602)];
                    ldbAmount = Convert.ToDouble(Math.Round(Convert.ToDecimal((Double)aenc[0][bv.axad(63631)]), FrmMain.piDecimalC, FrmMain.pMRound));

                    aenc[0][bv.axad(63631)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(ldbAmount + ldbCharge), FrmMain.piDecimalC, FrmMain.pMRound));
                    if (ldbQty != 0)
                        aenc[0][bv.axad(33032)] = Convert.ToDouble(Math.Round(Convert.ToDecimal((ldbAmount + ldbCharge) / ldbQty), FrmMain.piDecimalC, FrmMain.pMRound));
                    // The charge column keeps its old value and adds the new charge, so several
                    // charge rows of one type add up.
                    aenc[0][lsColumn] = Convert.ToDouble(Math.Round(Convert.ToDecimal(ldbOld + ldbCharge), FrmMain.piDecimalC, FrmMain.pMRound));
                    aenc[0].EndEdit();
                    continue;
                }

                // The count of 1 was handled above, so only an empty match reaches this skip.
                if (aenc.Count <= 1)
                    continue;

                for (int j = 0; j < aenc.Count; j++)
                {
                    try
                    {
                        ldbBase = ldbBase + (Double)aenc[j][bv.axad(18336)];
                    }
                    catch { }
                }
                // The weight base is the sum of bv.axad(18336) over the matched rows, with
                // unreadable cells counted as 0.
                ldbBase = Convert.ToDouble(Math.Round(Convert.ToDecimal(ldbBase), FrmMain.piDecimal, FrmMain.pMRound));

                for (int j = 0; j < aenc.Count; j++)
                {
                    ldbOld = 0.00; ldbLine = 0.00;
                    try
                    {
                        ldbOld = (Double)aenc[j][lsColumn];
                    }
                    catch { }
                    try
                    {
                        ldbLine = (Double)aenc[j][bv.axad(18336)];
                    }
                    catch { }

                    // When the base is 0 every share is 0, and the last-row step below then gives
                    // the whole charge to the last row.
                    ldbShare = ldbBase == 0 ? 0 : Convert.ToDouble(Math.Round(Convert.ToDecimal(ldbCharge * ldbLine / ldbBase), FrmMain.piDecimal, FrmMain.pMRound));
                    ldbAlloc = ldbAlloc + ldbShare;
                    // The last row takes what the rounded shares missed. Example: a charge of 10
                    // over three equal lines gives 3.33, 3.33, then 3.33 + 0.01 = 3.34.
                    if (j == aenc.Count - 1)
                        ldbShare = Convert.ToDouble(Math.Round(Convert.ToDecimal(ldbShare + (ldbCharge - ldbAlloc)), FrmMain.piDecimal, FrmMain.pMRound));

                    ldbQty = (Double)aenc[j][bv.axad(16602)];
                    // The quantity and amount casts are not guarded, so a non-double value throws.
                    ldbAmount = Convert.ToDouble(Math.Round(Convert.ToDecimal((Double)aenc[j][bv.axad(63631)]), FrmMain.piDecimalC, FrmMain.pMRound));

                    aenc[j][bv.axad(63631)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(ldbAmount + ldbShare), FrmMain.piDecimalC, FrmMain.pMRound));
                    if (ldbQty != 0)
                        aenc[j][bv.axad(33032)] = Convert.ToDouble(Math.Round(Convert.ToDecimal((ldbAmount + ldbShare) / ldbQty), FrmMain.piDecimalC, FrmMain.pMRound));
                    aenc[j][lsColumn] = Convert.ToDouble(Math.Round(Convert.ToDecimal(ldbOld + ldbShare), FrmMain.piDecimalC, FrmMain.pMRound));
                    aenc[j].EndEdit();
                }
            }
        }

        /// <summary>
        /// Recalculates only when both guard flags are off and adwi is on, and then sets isChanged. The
        /// non-short-circuit &amp; evaluates all three flags.
        /// </summary>
        private void UpdataValue(object sender, System.EventArgs e)
        {
            if ((isAdding == false) & (isEditing == false) & (adwi == true))
            {
                // CmdNew_AddProcedure runs before isChanged is set, so if it throws, isChanged
                // keeps its prior value.
                CmdNew_AddProcedure();
                isChanged = true;
            }
        }

        /// <summary>
        /// Restores the report layout last used on this form. The storage key is the form caption
        /// plus a suffix that depends on iFormPDSType.
        /// </summary>
        private void SelectLastReport()
        {
            string lsLast = "";

            // With no items there is nothing to restore, and the fallback to index 0 below would
            // have no item to select.
            if (aefa.Items.Count <= 0)
               return;

            // These keys match the ones ReportCombo_Update writes with SaveLastReport.
            if (this.iFormPDSType == 1)
              lsLast = advw.GetLastReport(this.Text + bv.axad(64401));
            else
              lsLast = advw.GetLastReport(this.Text + bv.axad(64404));

            // FindString returns -1 when no item matches the saved name, and that is handled next.
            aefa.SelectedIndex = aefa.FindString(lsLast);

            if (aefa.SelectedIndex == -1)
               aefa.SelectedIndex = 0;
        }

        /// <summary>
        /// Checks that each qualifying advn line's quantity, in base units when flagged, equals the
        /// number of aeag rows with the same stock value. It warns once per line that does not
        /// match.
        /// </summary>
        private bool CheckDetailCount()
        {
            bool lbResult = true;
            double ldbQty, ldbFactor;
            string lsStock;

            for (int i = 0; i < advn.Count; i++)
            {
                // Only lines whose bv.axad(33108) text equals bv.axad(18222) are checked.
                if (advn[i][bv.axad(33108)].ToString() != bv.axad(18222))
                    continue;

                try
                {
                    ldbQty = (Double)advn[i][bv.axad(16602)];
                    // When the flag is set, the quantity is converted with the stock's base-unit
                    // factor and rounded to a whole number. For example, 2 with a factor of 12
                    // needs 24 rows in aeag.
                    if ((bool)advn[i][bv.axad(53722)])
                    {
                        ldbFactor = FrmMain.GetBaseUnit(advn[i][bv.axad(4542)].ToString(), advn[i][bv.axad(18387)].ToString());
                        ldbQty = Convert.ToDouble(Math.Round(Convert.ToDecimal(ldbQty * ldbFactor), 0, FrmMain.pMRound));
                    }
                }
                catch
                {
                    // Any failed read or conversion counts as 0, which skips the line.
                    ldbQty = 0;
                }

                if (ldbQty > 0)
                {
                    lsStock = advn[i][bv.axad(4542)].ToString();
                    aeag.RowFilter = bv.axad(57456) + lsStock.Replace(bv.axad(5791), bv.axad(57455)) + bv.axad(5791);

                    // The row count is compared as a double. A quantity that is not a whole number
                    // can never match and always warns.
                    if (ldbQty != double.Parse(aeag.Count.ToString()))
                    {
                        // The loop keeps going after a mismatch, so every failing line shows its
                        // own message.
                        lbResult = false;
                        MessageBox.Show(FrmMain.GetWord(bv.axad(63593)) + bv.axad(57442) + lsStock + bv.axad(64276),
                            FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                }
            }

            // True when no line mismatched, including when advn is empty.
            return lbResult;
        }

        /// <summary>
        /// Loads the report chosen in aefa if it changed, fills its data source, then prints or
        /// previews it through a ReportPrintTool that is disposed at the end.
        /// </summary>
        private void ReportCombo_Update()
        {
            if (aefa.SelectedIndex == -1)
               return;

            Cursor.Current = Cursors.WaitCursor;

            // aenw holds the name last loaded, so the layout is rebuilt and saved as the last
            // report only when the selection changes. The data is rebuilt on every call.
            if ((this.aenw != this.aefa.Text))
            {
                this.aenw = this.aefa.Text;
                if (this.iFormPDSType == 1)
                  advw.SaveLastReport(this.Text + bv.axad(64401), aefa.Text);
                else
                  advw.SaveLastReport(this.Text + bv.axad(64404), aefa.Text);

                adta = new DevExpress.XtraReports.UI.XtraReport();

                // SelectedValue must be integer text, or int.Parse throws.
                advw.CreateReport(this.adta, int.Parse(this.aefa.SelectedValue.ToString()));
            }

            // The report's Tag chooses the data: one Tag value binds aeau with a data member,
            // filled in one of two ways depending on aefb. Any other Tag binds aeaf.
            if (adta.Tag.ToString() == bv.axad(64388))
            {
                if (this.aefb.Checked)
                    FillPrintTables();
                else
                    BuildFormReportData();
                adta.DataSource = aeau;
                adta.DataMember = bv.axad(112001);
            }
            else
            {
                BuildPagedReportData();
                adta.DataSource = aeaf;
            }

            DevExpress.XtraReports.UI.ReportPrintTool ltPrinter = new DevExpress.XtraReports.UI.ReportPrintTool(this.adta);
            // The document is built before the dialogs so they open on the finished pages.
            ltPrinter.Report.CreateDocument(false);

            // adwn chooses the print dialog over the preview. Only the print branch restores the
            // cursor first.
            if (adwn == true)
            {
               Cursor.Current = Cursors.Default;
               ltPrinter.PrintDialog();
            }
            else
               ltPrinter.ShowPreviewDialog();

            ltPrinter.Dispose();
        }
    }
}
