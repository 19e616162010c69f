using System;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace LorveNia
{
    public partial class FrmSalesInvoiceOnly : MDIForm
    {
        /// <summary>
        /// Casts the sender to CheckBox, so it only works when wired to a CheckBox's event; any
        /// other control raises an InvalidCastException. The back color comes from the form field
        /// aqlm.
        /// </summary>
        private void TextSelect(object sender, System.EventArgs e)
        {
            CheckBox tBox = (CheckBox)sender;
            tBox.BackColor = aqlm;
        }
        /// <summary>
        /// Makes two passes over the rows in aqln. The first pass sums row values into aqmj, aqml
        /// and aqmm, and writes the computed row values back when aqlu is true. The method then
        /// reads the current aqpm header row, derives aqmr and may replace aqmm with a header-level
        /// figure. The second pass copies values to linked rows. Finally the totals are shown in
        /// the text boxes and stored in the header row.
        /// </summary>
        private void CalculateAmount()
        {
            double vFinalBalance = 0;
            double vIncreasedDisc = 0;
            string vCode = "";
            // Resets the accumulators so that repeated calls start from zero instead of adding to
            // the last result.
            aqmj = 0;
            aqmq = 0;
            aqml = 0;
            aqmm = 0;
            for (int vgf = 0; vgf < aqln.Count; vgf++)
            {
                double vQuantity = 0, vDiscountRate = 0, vExpense = 0, vTaxRate = 0, vPriceWeb = 0;
                // Each read has its own empty catch, so a DBNull or non-double value leaves the
                // variable at 0 instead of stopping the calculation.
                try
                {
                    vQuantity = ((double)aqln[vgf][bv.axad(18336)]);
                }
                catch { }
                try
                {
                    vDiscountRate = ((double)aqln[vgf]["DiscountRate"]);
                }
                catch { }
                try
                {
                    vTaxRate = ((double)aqln[vgf][bv.axad(17250)]);
                }
                catch { }
                // A row whose vQuantity is 0 adds nothing to any total and is never written back.
                if (vQuantity != 0)
                {
                    aqmj += vQuantity;
                    // A non-zero rate overrides the stored column. For example, 200 at rate 5
                    // gives 10, rounded to FrmMain.piDecimal places using FrmMain.pMRound.
                    if (vDiscountRate != 0)
                        vExpense = Convert.ToDouble(Math.Round(Convert.ToDecimal((vQuantity * vDiscountRate) / 100), FrmMain.piDecimal, FrmMain.pMRound));
                    else
                        try
                        {
                            vExpense = ((double)aqln[vgf][bv.axad(16555)]);
                        }
                        catch { }
                    aqml += vExpense;

                    // With checkBox1 checked, tax is added on top: (200 - 10) * 10 / 100 = 19.
                    // Unchecked, the tax is extracted from a tax-inclusive amount: 190 - 190 / 1.1
                    // ≈ 17.27.
                    if (vTaxRate != 0)
                    {
                        if (checkBox1.Checked)
                            vPriceWeb = Convert.ToDouble(Math.Round(Convert.ToDecimal(((vQuantity - vExpense) * vTaxRate) / 100), FrmMain.piDecimal, FrmMain.pMRound));
                        else
                        {
                            double vNet = vQuantity - vExpense;
                            vPriceWeb = Convert.ToDouble(Math.Round(Convert.ToDecimal(vNet - vNet / (1 + (vTaxRate / 100))), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                    }
                    aqmm += vPriceWeb;
                    // Writes back only when aqlu is true. The stored column is overwritten only
                    // when the value came from the rate, so a typed amount is kept. EndEdit
                    // commits the row edit.
                    if (aqlu)
                    {

                        if (vDiscountRate != 0)
                        {
                            aqln[vgf][bv.axad(16555)] = vExpense;
                        }
                        aqln[vgf][bv.axad(17172)] = vPriceWeb;
                        aqln[vgf].EndEdit();
                    }
                }
            }

            // Both header fields are added into vIncreasedDisc, and a missing field counts as 0.
            try
            {
                vIncreasedDisc = ((double)aqpm[this.BindingContext[aqpm].Position]["IncreasedDiscountAmount"]);
            }
            catch { }
            try
            {

                vIncreasedDisc += ((double)aqpm[this.BindingContext[aqpm].Position]["IncreasedDiscount"]);
            }
            catch { }


            aqpm[this.BindingContext[aqpm].Position]["TotalIncreasedDiscountAmount"] = vIncreasedDisc;
            Double vDiscResult2 = 0;
            try
            {
                vDiscResult2 = ((double)aqpm[this.BindingContext[aqpm].Position][bv.axad(17250)]);

            }
            catch { }
            try
            {
                // The header field R27 goes into aqmq and feeds aqmr and the final total.
                aqmq = ((double)aqpm[this.BindingContext[aqpm].Position]["R27"]);
            }
            catch { }

            // When aqmq > 0 and there is row tax, aqmq is divided by 1 plus the header rate; for
            // example, 110 at 10% gives 100. Without row tax, aqmr equals aqmq. When aqmq is not
            // positive, aqmr is 0.
            if (aqmq > 0)
            {
                if (aqmm > 0)
                {
                    aqmr = Convert.ToDouble(Math.Round(Convert.ToDecimal(aqmq / ((1 + (vDiscResult2)/100))), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                    aqmr = aqmq;
            }
            else
                aqmr = 0;
            // In header mode (aqps checked or aqmq positive), the per-row tax sum is discarded.
            // Tax is recomputed at the header rate on gross minus discount, less aqmr in exclusive
            // mode or less aqmq in inclusive mode.
            if (aqps.Checked || aqmq > 0)
            {
                if (checkBox1.Checked)
                    aqmm = Convert.ToDouble(Math.Round(Convert.ToDecimal(((aqmj - aqml - aqmr) * vDiscResult2) / 100), FrmMain.piDecimal, FrmMain.pMRound));
                else
                {
                    double vtotal = (aqmj - aqml) - aqmq;
                    aqmm = Convert.ToDouble(Math.Round(Convert.ToDecimal(vtotal - (vtotal / (1 + (vDiscResult2 / 100)))), FrmMain.piDecimal, FrmMain.pMRound));
                }

                // A zero header rate in header mode clears the tax columns of every row, so the
                // rows match the header.
                if (vDiscResult2 == 0)
                {
                    for (int vgf = 0; vgf < aqln.Count; vgf++)
                    {
                        aqln[vgf][bv.axad(17172)] = 0;
                        aqln[vgf][bv.axad(17250)] = 0;
                        aqln[vgf].EndEdit();
                    }
                }
            }
            try
            {
                vFinalBalance = ((double)aqpm[this.BindingContext[aqpm].Position][bv.axad(33326)]);
            }
            catch { }
            // If the stored header value lies within 1 of the computed aqmm, the stored value
            // wins. This absorbs rounding differences; for example, computed 17.27 with stored
            // 17.5 keeps 17.5.
            if ((vFinalBalance > aqmm && vFinalBalance - aqmm < 1) || (vFinalBalance < aqmm && aqmm - vFinalBalance < 1))
            {
                aqmm = vFinalBalance;
            }

            // Exclusive mode adds the tax on top. In inclusive mode the tax is already inside the
            // gross, so it is not added, and aqmq is subtracted unscaled.
            if (checkBox1.Checked)
                aqmj = Convert.ToDouble(Math.Round(Convert.ToDecimal(aqmj - aqml - aqmr + aqmm + vIncreasedDisc), FrmMain.piDecimal, FrmMain.pMRound));
            else
                aqmj = Convert.ToDouble(Math.Round(Convert.ToDecimal(aqmj - aqml - aqmq + vIncreasedDisc), FrmMain.piDecimal, FrmMain.pMRound));

            // For each row whose UOM_ID matches the fixed code and whose value is positive, every
            // row whose link column equals this row's code gets that value times its own QtyTrans;
            // for example, 3 × 12 gives 36. PriceOrigin is copied as well. Rows with QtyTrans
            // missing or ≤ 0 are left unchanged.
            for (int vgf = 0; vgf < aqln.Count; vgf++)
            {
                double vQuantity = 0, vqtomoua = 0;
                // vCode is cleared for each row, so a row that fails the test never reuses the
                // previous row's code.
                vCode = "";
                try
                {
                    vQuantity = ((double)aqln[vgf][bv.axad(16602)]);
                }
                catch { }
                if (aqln[vgf]["UOM_ID"].ToString().Trim() == bv.axad(18216) && vQuantity > 0)
                {
                    vCode = aqln[vgf][bv.axad(4542)].ToString();
                    for (int vgn = 0; vgn < aqln.Count; vgn++)
                    {
                        if (aqln[vgn][bv.axad(33428)].ToString().Trim() == vCode)
                        {
                            try
                            {
                                vqtomoua = ((double)aqln[vgn]["QtyTrans"]);
                            }
                            catch { vqtomoua = 0; }
                            if (vqtomoua > 0)
                            {
                                aqln[vgn][bv.axad(16602)] = vQuantity * vqtomoua;
                                aqln[vgn]["PriceOrigin"] = aqln[vgf]["PriceOrigin"];
                                aqln[vgn].EndEdit();
                            }
                        }
                    }
                }
            }

            // "N0" shows group separators and no decimals, so the displayed figures are rounded
            // while the header fields keep the full values.
            aqti.Text = aqmm.ToString("N0");
            aqth.Text = aqml.ToString("N0");
            aqtg.Text = vIncreasedDisc.ToString("N0");
            aqtf.Text = aqmj.ToString("N0");
            aqpm[this.BindingContext[aqpm].Position]["Balance"] = aqmj;
            aqpm[this.BindingContext[aqpm].Position][bv.axad(33326)] = aqmm;
            aqpm[this.BindingContext[aqpm].Position][bv.axad(57317)] = aqml;
            // Refreshes both bound controls so they show the rows and header edited above.
            aqto.RefreshDataSource();
            aqur.RefreshDataSource();
        }

        /// <summary>
        /// Repeats the calculation in CalculateAmount without writing to any row, skips rows whose
        /// Action is 'Delete', and scales amounts by aqms. The results stay in aqmj, aqmm, aqmr,
        /// aqmn and aqmo. aqml and aqmp are reset to 0 and not assigned again here.
        /// </summary>
        private void TotalAmount()
        {
            double vAmount = 0;
            double vExpense = 0;
            double vTaxTotal = 0;
            double vIncreasedDiscountAmount = 0;
            double vIncreasedDiscount = 0;
            aqmj = 0;
            aqml = 0;
            aqmq = 0;
            aqmm = 0;
            aqmp = 0;

            // The filter is applied only while summing and cleared again, so later code sees every
            // row.
            aqln.RowFilter = "Action <>'Delete'";
            for (int vgf = 0; vgf < aqln.Count; vgf++)
            {
                double vQuantity = 0, vDiscountRate = 0, vDiscount = 0, vTaxRate = 0, vPriceWeb = 0;
                try
                {
                    vQuantity = ((double)aqln[vgf][bv.axad(18336)]);
                }
                catch { }
                try
                {
                    vDiscountRate = ((double)aqln[vgf]["DiscountRate"]);
                }
                catch { }
                try
                {
                    vTaxRate = ((double)aqln[vgf][bv.axad(17250)]);
                }
                catch { }
                if (vQuantity != 0)
                {
                    vAmount += vQuantity;
                    if (vDiscountRate != 0)
                        vDiscount = Convert.ToDouble(Math.Round(Convert.ToDecimal((vQuantity * vDiscountRate) / 100), FrmMain.piDecimal, FrmMain.pMRound));
                    else
                        try
                        {
                            vDiscount = ((double)aqln[vgf][bv.axad(16555)]);
                        }
                        catch { }
                    vExpense += vDiscount;
                    if (vTaxRate != 0)
                    {
                        if (checkBox1.Checked)
                            vPriceWeb = Convert.ToDouble(Math.Round(Convert.ToDecimal(((vQuantity - vDiscount) * vTaxRate) / 100), FrmMain.piDecimal, FrmMain.pMRound));
                        else
                            vPriceWeb = Convert.ToDouble(Math.Round(Convert.ToDecimal((vQuantity - vDiscount) - (vQuantity - vDiscount) / (1 + (vTaxRate / 100))), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    vTaxTotal += vPriceWeb;
                }
            }
            aqln.RowFilter = "";
            try
            {
                aqmq = ((double)aqpm[this.BindingContext[aqpm].Position]["R27"]);
            }
            catch { }
            try
            {
                vIncreasedDiscountAmount = ((double)aqpm[this.BindingContext[aqpm].Position]["IncreasedDiscountAmount"]);
            }
            catch { }
            try
            {
                vIncreasedDiscount = ((double)aqpm[this.BindingContext[aqpm].Position]["IncreasedDiscount"]);
            }
            catch { }

            // Only IncreasedDiscountAmount is stored in the total column here; IncreasedDiscount
            // feeds aqmo below.
            aqpm[this.BindingContext[aqpm].Position]["TotalIncreasedDiscountAmount"] = vIncreasedDiscountAmount;
            double vTaxRateMain = 0;
            try
            {
                vTaxRateMain = ((double)aqpm[this.BindingContext[aqpm].Position][bv.axad(17250)]);
            }
            catch { }
            if (aqmq > 0)
            {
                if (vTaxTotal > 0)
                    aqmr = Convert.ToDouble(Math.Round(Convert.ToDecimal(aqmq / (1 + (vTaxRateMain / 100))), FrmMain.piDecimal, FrmMain.pMRound));
                else
                    aqmr = aqmq;
            }
            else
                aqmr = 0;

            // The amounts are scaled by aqms; for example, net 190 with aqms 2 gives 380. The
            // inner Math.Round to 9 places trims floating-point noise before the decimal
            // conversion.
            aqmo = Convert.ToDouble(Math.Round(Convert.ToDecimal(vIncreasedDiscount * aqms), FrmMain.piDecimal, FrmMain.pMRound));
            vAmount = Convert.ToDouble(Math.Round(Convert.ToDecimal(Math.Round((vAmount - vExpense) * aqms, 9)), FrmMain.piDecimal, FrmMain.pMRound));
            aqmn = Convert.ToDouble(Math.Round(Convert.ToDecimal(vIncreasedDiscountAmount * aqms), FrmMain.piDecimal, FrmMain.pMRound));
            // Header mode works as in CalculateAmount but uses the scaled net. Otherwise the row
            // tax sum is scaled by aqms.
            if (aqps.Checked || aqmq > 0)
            {
                if (checkBox1.Checked)
                    aqmm = Convert.ToDouble(Math.Round(Convert.ToDecimal(((vAmount - aqmr) * vTaxRateMain) / 100), FrmMain.piDecimal, FrmMain.pMRound));
                else
                    aqmm = Convert.ToDouble(Math.Round(Convert.ToDecimal((vAmount - aqmq) - (vAmount - aqmq) / (1 + (vTaxRateMain / 100))), FrmMain.piDecimal, FrmMain.pMRound));
            }
            else
                aqmm = Convert.ToDouble(Math.Round(Convert.ToDecimal(vTaxTotal * aqms), FrmMain.piDecimal, FrmMain.pMRound));

            // The final total adds aqmn, the scaled IncreasedDiscountAmount.
            if (checkBox1.Checked)
                aqmj = Convert.ToDouble(Math.Round(Convert.ToDecimal(vAmount - aqmr + aqmm + aqmn), FrmMain.piDecimal, FrmMain.pMRound));
            else
                aqmj = Convert.ToDouble(Math.Round(Convert.ToDecimal(vAmount - aqmq + aqmn), FrmMain.piDecimal, FrmMain.pMRound));
        }

        #region"Create Report"

        /// <summary>
        /// Restores the report last used on this form, stored under the form's Text plus a fixed
        /// suffix. FindString returns -1 when no item starts with that text, and the selection then
        /// falls back to the first item. Nothing happens when the combo is empty.
        /// </summary>
        private void CheckingCb()
        {
            if (aqrf.Items.Count > 0)
            {
                string vLastReport = aqlp.GetLastReport(this.Text + bv.axad(85031));
                aqrf.SelectedIndex = aqrf.FindString(vLastReport);


                if (aqrf.SelectedIndex == -1)
                    aqrf.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Does nothing when no report is selected. The XtraReport is rebuilt only when the
        /// selected text differs from the cached aqws; otherwise the loaded layout is reused. The
        /// choice is saved for CheckingCb. SelectedValue must parse as an int or int.Parse throws.
        /// </summary>
        private void PrintInvoice()
        {
            if (aqrf.SelectedIndex == -1)
                return;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            if (aqws != aqrf.Text)
            {
                aqws = aqrf.Text;
                aqlp.SaveLastReport(this.Text + bv.axad(85031), aqrf.Text);
                aqkr = new DevExpress.XtraReports.UI.XtraReport();
                aqlp.CreateReport(aqkr, int.Parse(aqrf.SelectedValue.ToString()));
            }

            // The Tag set by aqlp.CreateReport decides which fill method runs and what data is
            // bound. Two tag pairs use FillInvoice(false) or FillInvoice(true) with table InvoiceS
            // of aqtd. One tag uses FillDetail1(true) with aqre. Any other tag chooses FillDetail2
            // or FillDetail1(false) by aqvv.
            string vTag = aqkr.Tag.ToString();
            if (vTag == bv.axad(64398) || vTag == bv.axad(64388))
            {
                FillInvoice(false);
                aqkr.DataSource = aqtd;
                aqkr.DataMember = "InvoiceS";
            }
            else if (vTag == bv.axad(85029) || vTag == bv.axad(85200))
            {
                FillInvoice(true);
                aqkr.DataSource = aqtd;
                aqkr.DataMember = "InvoiceS";
            }
            else if (vTag == bv.axad(85233))
            {
                FillDetail1(true);
                aqkr.DataSource = aqre;
            }
            else
            {
                if (aqvv.Checked)
                {
                    FillDetail2();
                }
                else
                {
                    FillDetail1(false);
                }
                aqkr.DataSource = aqre;
            }
            DevExpress.XtraReports.UI.ReportPrintTool pt = new DevExpress.XtraReports.UI.ReportPrintTool(aqkr);
            // Builds the pages before any dialog opens. When aqmf is true, the print dialog opens
            // directly after the cursor is reset; otherwise a preview is shown. The print tool is
            // disposed once the dialog closes.
            pt.Report.CreateDocument(false);
            if (aqmf)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                pt.PrintDialog();
            }
            else
                pt.ShowPreviewDialog();
            pt.Dispose();
        }
        #endregion
    }
}
