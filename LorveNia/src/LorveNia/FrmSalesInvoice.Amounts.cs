/*
 * Computes sales-invoice totals from the line rows in bbg and the current header row of bgr, and
 * prints or previews the chosen report. CalculateAmount adds up line amounts, discounts and VAT.
 * It writes recomputed discount and VAT back into the lines when bbu or bbt is set, then applies
 * the header deduction and freight. It shows the totals in four text boxes and pushes quantities
 * to linked rows. ReCalculateAmount repeats the summation over a filtered view, scaled by bdl,
 * without writing rows or text boxes. SelectLastReport restores the report choice saved for the
 * current bcw mode, and LoadReport saves that choice before building, filling and showing the
 * report.
 */
#region USING_DIRECTIVES
using System;
using System.Windows.Forms;


using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.Drawing;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using SpreadsheetGear;
#endregion

namespace LorveNia
{
    /// <summary>
    /// SALES INVOICE
    /// </summary>
    public partial class FrmSalesInvoice : MDIForm
    {
        #region = "PRIVATE FUNCTIONS" =

        /// <summary>
        /// When checkBox1 is checked, VAT is added on top of the net amount and included in the
        /// total. Otherwise VAT is treated as already contained in the amount and is only split out
        /// for display.
        /// </summary>
        private void CalculateAmount()
        {
            double freight = 0;
            double poamt = 0;
            // These fields are built up with += below, so they are zeroed on every call; without
            // this, each recalculation would add onto the previous totals.
            bcz = 0;
            bda = 0;
            bdd = 0;
            bde = 0;
            double amt, subdisc, cdiscamt, vatamt, vat, net;
            for (int i = 0; i < bbg.Count; i++)
            {
                amt = 0;
                subdisc = 0;
                cdiscamt = 0;
                vatamt = 0;
                vat = 0;
                // Every cell read sits in its own try/catch, so a cell that is not a boxed double
                // (DBNull, for example) leaves the value at 0.
                try { amt = (double)bbg[i][bv.axad(18336)]; }
                catch { }
                try { subdisc = (double)bbg[i][bv.axad(16512)]; }
                catch { }
                try { vat = (double)bbg[i][bv.axad(17250)]; }
                catch { }
                // Rows with a zero amount contribute nothing: no discount, no VAT and no
                // write-back.
                if (amt != 0)
                {
                    bcz += amt;
                    if (subdisc != 0)
                    {
                        // A percentage discount takes precedence over any stored discount amount,
                        // e.g. amt 200 and subdisc 5 give 10. Results are rounded through decimal
                        // to FrmMain.piDecimal places using FrmMain.pMRound.
                        cdiscamt = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(amt * subdisc / 100), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        try { cdiscamt = (double)bbg[i][bv.axad(16555)]; }
                        catch { }
                    }

                    bdd += cdiscamt;
                    if (vat != 0)
                    {
                        if (checkBox1.Checked)
                        {
                            // Exclusive VAT is a percentage of the discounted amount, e.g. net 100
                            // at 12 gives 12.
                            vatamt = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal((amt - cdiscamt) * vat / 100), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                        else
                        {
                            net = amt - cdiscamt;
                            // Inclusive VAT is extracted from the discounted amount, e.g. net 112
                            // at 12 gives 112 - 112/1.12 = 12.
                            vatamt = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(net - (net / (1 + vat / 100))), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                    }
                    bde += vatamt;
                    // The discount is written back only when it came from the percentage, so a
                    // stored discount amount is left as entered. EndEdit commits each row.
                    if (bbu || bbt)
                    {
                        if (subdisc != 0)
                        {
                            bbg[i][bv.axad(16555)] = cdiscamt;
                        }
                        bbg[i][bv.axad(17172)] = vatamt;
                        bbg[i].EndEdit();
                    }
                }
            }

            // bdg keeps the first header value on its own, while freight also adds the second
            // header value and is what the total and bmd use.
            try { freight = (double)bgr[this.BindingContext[bgr].Position][bv.axad(20351)]; }
            catch { }

            bdg = freight;

            try { freight += (double)bgr[this.BindingContext[bgr].Position][bv.axad(20298)]; }
            catch { }

            // The header rate, not the last line's rate, drives the header-level VAT below.
            vat = 0;
            try { vat = (double)bgr[this.BindingContext[bgr].Position][bv.axad(17250)]; }
            catch { }
            try
            {
                bda = (double)bgr[this.BindingContext[bgr].Position][bv.axad(33350)];
            }
            catch { }
            // bdb is the deduction with VAT removed, and only when line VAT came to more than
            // zero; e.g. bda 112 at 12 gives 100.
            if (bda > 0)
            {
                if (bde > 0)
                {
                    bdb = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(bda / (1 + vat / 100)), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else { bdb = bda; }
            }
            else
            {
                bdb = 0;
            }
            // When bgx is checked or a deduction exists, one header-level VAT figure replaces the
            // line sum. The exclusive form uses the net deduction bdb and the inclusive form uses
            // the gross bda. A header rate of zero also clears the VAT amount and rate on every
            // line.
            if ((bgx.Checked) || (bda > 0))
            {
                if (checkBox1.Checked)
                {
                    bde = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal((bcz - bdd - bdb) * vat / 100), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    net = bcz - bdd - bda;
                    bde = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(net - (net / (1 + vat / 100))), FrmMain.piDecimal, FrmMain.pMRound));
                }
                if (vat == 0)
                {
                    for (int i = 0; i < bbg.Count; i++)
                    {
                        bbg[i][bv.axad(17172)] = 0;
                        bbg[i][bv.axad(17250)] = 0;
                        bbg[i].EndEdit();
                    }
                }
            }

            // Unless bum is set, a VAT total within 1 of the stored header value is snapped to it,
            // e.g. 99.6 against 100 becomes 100. bum is cleared right after, so the skip lasts for
            // one call only.
            if (!bum)
            {
                try { poamt = (double)bgr[this.BindingContext[bgr].Position][bv.axad(33326)]; }
                catch { }
                if ((poamt > bde && poamt - bde < 1) || (poamt < bde && bde - poamt < 1))
                {
                    bde = poamt;
                }
            }

            bum = false;

            bmc.Text = bde.ToString(bv.axad(18363));
            bma.Text = bdd.ToString(bv.axad(18363));
            bmd.Text = freight.ToString(bv.axad(18363));
            // bcz is reused here, changing from gross line sum to grand total. Exclusive example:
            // 1000 - 100 discount - 0 deduction + 108 VAT + 20 freight = 1028. The inclusive form
            // leaves VAT out, because it is already inside the amounts.
            if (checkBox1.Checked)
            {
                bcz = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(bcz - bdd - bdb + bde + freight), FrmMain.piDecimal, FrmMain.pMRound));
            }
            else
            {
                bcz = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(bcz - bdd - bda + freight), FrmMain.piDecimal, FrmMain.pMRound));
            }

            bmb.Text = bcz.ToString(bv.axad(18363));

            // For each row whose key column equals the fixed value and whose quantity is positive,
            // every row linked to it by item code gets quantity × its own conversion plus the
            // copied column. Rows with a zero or unreadable conversion are left unchanged.
            double qty, conversion;
            string itemcode;
            for (int i = 0; i < bbg.Count; i++)
            {
                qty = 0;
                conversion = 0;
                itemcode = "";
                try { qty = (double)bbg[i][bv.axad(16602)]; }
                catch { }
                if (bbg[i][bv.axad(33108)].ToString().Trim() == bv.axad(18216) & qty > 0)
                {
                    itemcode = bbg[i][bv.axad(4542)].ToString();
                    for (int j = 0; j < bbg.Count; j++)
                    {
                        if (bbg[j][bv.axad(33428)].ToString().Trim() == itemcode)
                        {
                            try { conversion = (double)bbg[j][bv.axad(53563)]; }
                            catch { conversion = 0; }
                            if (conversion > 0)
                            {
                                bbg[j][bv.axad(16602)] = qty * conversion;
                                bbg[j][bv.axad(18279)] = bbg[i][bv.axad(18279)];
                                bbg[j].EndEdit();
                            }
                        }
                    }
                }
            }

            // Both grids are refreshed so they show the values written into the rows above.
            bmf.RefreshDataSource();
            bnc.RefreshDataSource();
        }

        /// <summary>
        /// Does nothing when the list is empty. Only bcw values 1 to 3 look up a saved name, which
        /// is stored under the form title plus a mode suffix; any other value searches for an empty
        /// string.
        /// </summary>
        private void SelectLastReport()
        {
            string lastReport = "";
            if (bin.Items.Count > 0)
            {
                switch (bcw)
                {
                    case 1:
                        lastReport = bbq.GetLastReport(this.Text + bv.axad(64401));
                        break;
                    case 2:
                        lastReport = bbq.GetLastReport(this.Text + bv.axad(64404));
                        break;
                    case 3:
                        lastReport = bbq.GetLastReport(this.Text + bv.axad(64395));
                        break;
                }
                bin.SelectedIndex = bin.FindString(lastReport);
                // A saved name missing from the list falls back to the first entry.
                if (bin.SelectedIndex == -1)
                {
                    bin.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// The report is rebuilt only when the selected text differs from bun, so repeated runs of
        /// the same selection reuse axs. The selection is saved under both the mode key and one
        /// shared key, and the selected value must parse as an int.
        /// </summary>
        private void LoadReport()
        {
            System.Windows.Forms.Cursor temp = System.Windows.Forms.Cursors.WaitCursor;
            System.Windows.Forms.Cursor.Current = temp;
            if (bun != bin.Text)
            {
                bun = bin.Text;
                switch (bcw)
                {
                    case 1:
                        bbq.SaveLastReport(this.Text + bv.axad(64401), bin.Text);
                        break;
                    case 2:
                        bbq.SaveLastReport(this.Text + bv.axad(64404), bin.Text);
                        break;
                    case 3:
                        bbq.SaveLastReport(this.Text + bv.axad(64395), bin.Text);
                        break;
                }
                bbq.SaveLastReport(this.Text + bv.axad(85031), bin.Text);
                axs = new XtraReport();
                bbq.CreateReport(axs, int.Parse(bin.SelectedValue.ToString()));
            }
            // The report's Tag decides which fill routine runs and which source and member it
            // binds to, so axs must carry a Tag. Unmatched tags fall through to bil after either
            // FillPrintRows or byi(false).
            if ((axs.Tag.ToString() == bv.axad(64398)) || axs.Tag.ToString() == bv.axad(64388))
            {
                byk(false, false);
                axs.DataSource = bkv;
                axs.DataMember = bv.axad(64432);
            }
            else if ((axs.Tag.ToString() == bv.axad(85029)) || axs.Tag.ToString() == bv.axad(85200))
            {
                byk(true, false);
                axs.DataSource = bkv;
                axs.DataMember = bv.axad(64432);
            }
            else if (axs.Tag.ToString() == bv.axad(64427))
            {
                byk(false, true);
                axs.DataSource = bkv;
                axs.DataMember = bv.axad(64432);
            }
            else if (axs.Tag.ToString() == bv.axad(85197))
            {
                byl();
                axs.DataSource = bkv;
                axs.DataMember = bv.axad(85243);
            }
            else if (axs.Tag.ToString() == bv.axad(85233))
            {
                byi(true);
                axs.DataSource = bil;
            }
            else
            {
                if (axs.Tag.ToString() == bv.axad(18608))
                {
                    FillPrintRows();
                }
                else
                {
                    byi(false);
                }
                axs.DataSource = bil;
            }
            ReportPrintTool printTool = new ReportPrintTool(axs);
            // The document is built synchronously before either dialog opens. bcj selects direct
            // printing over preview, and the cursor is reset only before the print dialog.
            printTool.Report.CreateDocument(false);
            if (bcj)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                printTool.PrintDialog();
            }
            else
            {
                printTool.ShowPreviewDialog();
            }
            printTool.Dispose();
        }

        /// <summary>
        /// Applies the same per-line discount and VAT rules as CalculateAmount, but keeps the sums
        /// in locals without writing back to rows. It then scales the results by bdl and leaves the
        /// text boxes and grids untouched.
        /// </summary>
        private void ReCalculateAmount()
        {
            double amt, subdisc, cdiscamt;
            double gross = 0;
            double totdisc = 0;
            double totvat = 0;
            double vatamt = 0;
            double vat = 0;
            double freight = 0;
            double otheradj = 0;
            bcz = 0;
            bdd = 0;
            bda = 0;
            bde = 0;
            bdi = 0;
            // The filter limits the summation to matching rows. It is cleared afterwards so other
            // code sees every row again.
            bbg.RowFilter = bv.axad(63734);
            for (int i = 0; i < bbg.Count; i++)
            {
                amt = 0;
                subdisc = 0;
                cdiscamt = 0;
                vat = 0;
                vatamt = 0;
                try { amt = (double)bbg[i][bv.axad(18336)]; }
                catch { }
                try { subdisc = (double)bbg[i][bv.axad(16512)]; }
                catch { }
                try { vat = (double)bbg[i][bv.axad(17250)]; }
                catch { }
                if (amt != 0)
                {
                    gross += amt;
                    if (subdisc != 0)
                    {
                        cdiscamt = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(amt * subdisc / 100), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        try { cdiscamt = (double)bbg[i][bv.axad(16555)]; }
                        catch { }
                    }
                    totdisc += cdiscamt;
                    if (vat != 0)
                    {
                        if (checkBox1.Checked)
                        {
                            vatamt = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal((amt - cdiscamt) * vat / 100), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                        else
                        {
                            vatamt = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal((amt - cdiscamt) - ((amt - cdiscamt) / (1 + vat / 100))), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                    }
                    totvat += vatamt;
                }
            }
            bbg.RowFilter = "";
            // The header rate replaces the last line's rate before bda is stripped of VAT, as in
            // CalculateAmount.
            vat = 0;
            try { vat = (double)bgr[this.BindingContext[bgr].Position][bv.axad(17250)]; }
            catch { }
            try { bda = (double)bgr[this.BindingContext[bgr].Position][bv.axad(33350)]; }
            catch { }
            if (bda > 0)
            {
                if (totvat > 0)
                {
                    bdb = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(bda / (1 + vat / 100)), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else { bdb = bda; }
            }
            else
            {
                bdb = 0;
            }
            try { freight = (double)bgr[this.BindingContext[bgr].Position][bv.axad(20351)]; }
            catch { }
            try { otheradj = (double)bgr[this.BindingContext[bgr].Position][bv.axad(20298)]; }
            catch { }
            // Adjustment, freight and the discounted gross are each multiplied by bdl. Gross is
            // first rounded to 9 places to damp floating error, e.g. (1000 - 100) × 2 gives 1800.
            bdh = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(otheradj * bdl), FrmMain.piDecimal, FrmMain.pMRound));
            gross = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(Math.Round((gross - totdisc) * bdl, 9)), FrmMain.piDecimal, FrmMain.pMRound));
            bdg = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(freight * bdl), FrmMain.piDecimal, FrmMain.pMRound));
            // Uses the same header-VAT rule as CalculateAmount, computed on the scaled gross.
            // Without bgx or a deduction, the summed line VAT is scaled by bdl instead.
            if ((bgx.Checked) || (bda > 0))
            {
                if (checkBox1.Checked)
                {
                    bde = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal((gross - bdb) * vat / 100), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    bde = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal((gross - bda) - ((gross - bda) / (1 + vat / 100))), FrmMain.piDecimal, FrmMain.pMRound));
                }
            }
            else
            {
                bde = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(totvat * bdl), FrmMain.piDecimal, FrmMain.pMRound));
            }
            // Scaled freight bdg and adjustment bdh are added separately here, where
            // CalculateAmount adds one combined freight figure.
            if (checkBox1.Checked)
            {
                bcz = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(gross - bdb + bde + bdg + bdh), FrmMain.piDecimal, FrmMain.pMRound));
            }
            else
            {
                bcz = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(gross - bda + bdg + bdh), FrmMain.piDecimal, FrmMain.pMRound));
            }
        }

        #endregion
    }
}
