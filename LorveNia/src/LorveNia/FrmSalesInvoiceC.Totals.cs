/*
 * Computes the invoice's totals from the rows of zt and the current row of aek, and prints the
 * invoice with a chosen report layout. CalculateTotals sums line gross, discount and tax, may
 * apply an invoice-level discount and tax, writes line tax and discount back to rows when aaf or
 * aae is set, shows the results in labels and scales child-item quantities from their parent
 * lines. CalculateHomeTotals repeats the sums, scales amounts by abq and only sets fields, sharing
 * abe, abf, abg, abj and abl with CalculateTotals. SelectLastReport preselects the layout saved
 * for abb, and PrintWithLayout saves the choice, rebuilds wy when the layout changes, binds data
 * by its Tag and prints or previews it. checkBox1 chooses between tax added on top of the net and
 * tax already included in it.
 */
using System;
using System.Windows.Forms; 
using System.Data.SqlClient;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;


namespace LorveNia
{
    public partial class FrmSalesInvoiceC : MDIForm
    {   
        /// <summary>
        /// Rebuilds the running sums from the rows of zt on each call. abe first collects gross and
        /// becomes the invoice total near the end, so after this method returns it holds the total,
        /// not the gross.
        /// </summary>
        private void CalculateTotals()
        {
            abe = 0;
            abf = 0;
            abi = 0;
            abj = 0;
            // Each column read below sits in its own try with an empty catch. A missing column, a
            // null or a value not stored as double leaves that amount at 0 instead of stopping the
            // loop.
            for (int i = 0; i < zt.Count; i++)
            {
                double amTotalgross = 0;
                double dsamLineDiscountPercent = 0;
                double amLineDiscount = 0;
                double amTax = 0;
                double amTaxRate = 0;

                try
                {
                    amTotalgross = (double)zt[i]["nTotalGross"];
                }
                catch { }

                try
                {
                    dsamLineDiscountPercent = (double)zt[i]["amLineDiscountPercent"];
                }
                catch { }

                try
                {
                    amTaxRate = (double)zt[i]["amTaxRate"];
                }
                catch { }

                // Rows with zero gross are skipped entirely. They add nothing and get no tax or
                // discount written back.
                if (amTotalgross != 0)
                {
                    abe += amTotalgross;

                    // A percentage takes precedence over a stored amount. For example, gross 200
                    // at 5% gives a discount of 10, rounded with FrmMain.piDecimal and
                    // FrmMain.pMRound. Without a percentage, the row's nLineDiscount is used as
                    // entered.
                    if (dsamLineDiscountPercent != 0)
                    {
                        amLineDiscount = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(amTotalgross * dsamLineDiscountPercent / 100), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        try
                        {
                            amLineDiscount = (double)zt[i]["nLineDiscount"];
                        }
                        catch { }
                    }

                    abi += amLineDiscount;
                    if (amTaxRate != 0)
                    {
                        // With checkBox1 checked, tax is added on top: net 100 at 10% gives 10.
                        // Unchecked, tax is taken out of a price that already contains it: net 110
                        // at 10% gives 110 - 110/1.1 = 10.
                        if (checkBox1.Checked)
                        {
                            amTax = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal((amTotalgross - amLineDiscount) * amTaxRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                        else
                        {
                            double dd = amTotalgross - amLineDiscount;
                            amTax = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dd - (dd / (1 + amTaxRate / 100))), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                    }
                    abj += amTax;
                    // Rows are changed only when aaf or aae is set. nLineDiscount is overwritten
                    // only when it came from a percentage, so a typed amount is kept. EndEdit
                    // commits each row's change.
                    if (aaf || aae)
                    {
                        if (dsamLineDiscountPercent != 0)
                        {
                            zt[i]["nLineDiscount"] = amLineDiscount;
                        }
                        zt[i]["amTax"] = amTax;
                        zt[i].EndEdit();
                    }
                }
            }
            // Header amounts come from aek's row at its current binding position. amMiscCharges
            // alone is kept in abl before amChargeable is added to amPayment.
            double amPayment = 0;
            try
            {
                amPayment = (double)aek[BindingContext[aek].Position]["amMiscCharges"];
            }
            catch { }
            abl = amPayment;

            try
            {
                amPayment += (double)aek[BindingContext[aek].Position]["amChargeable"];
            }
            catch { }

            double ddmTaxRate = 0;
            try
            {
                ddmTaxRate = (double)aek[BindingContext[aek].Position]["amTaxRate"];
            }
            catch { }
            try
            {
                abf = (double)aek[BindingContext[aek].Position]["nDiscount"];
            }
            catch { }

            // When any line carries tax, abg is the header discount with tax taken out: abf 110 at
            // a header rate of 10 gives 100. With no line tax, abg equals abf, and with no
            // positive discount it is 0.
            if (abf > 0)
            {
                if (abj > 0)
                {
                    abg = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(abf / (1 + ddmTaxRate / 100)), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    abg = abf;
                }

            }
            else
            {
                abg = 0;
            }

            // When aeq is checked or a header discount exists, the summed line tax is replaced by
            // one tax on the whole invoice at the header rate. Exclusive mode taxes gross minus
            // line discounts minus abg. Inclusive mode extracts the tax from gross minus line
            // discounts minus abf.
            if (aeq.Checked | abf > 0)
            {
                if (checkBox1.Checked)
                {
                    abj = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal((abe - abi - abg) * ddmTaxRate / 100), FrmMain.piDecimal, FrmMain.pMRound));

                }
                else
                {
                    double dd = abe - abi - abf;
                    abj = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dd - (dd / (1 + ddmTaxRate / 100))), FrmMain.piDecimal, FrmMain.pMRound));
                }

                // With a header rate of 0, every row's amTax and amTaxRate are cleared, even when
                // aaf and aae are both false.
                if (ddmTaxRate == 0)
                {
                    for (int i = 0; i < zt.Count; i++)
                    {
                        zt[i]["amTax"] = 0;
                        zt[i]["amTaxRate"] = 0;
                        zt[i].EndEdit();
                    }
                }
            }

            // Unless apf is set, a stored nTotalTax within 1 of the computed tax is used instead,
            // so small rounding gaps keep the saved figure: stored 10.40 against computed 10.00
            // gives 10.40, while 11.50 against 10.00 is ignored. apf is cleared afterwards, so
            // setting it skips this check for one call only.
            if (!apf)
            {
                double ddxx = 0;
                try
                {
                    ddxx = (double)aek[BindingContext[aek].Position]["nTotalTax"];
                }
                catch { }
                if (ddxx > abj & ddxx - abj < 1)
                {
                    abj = ddxx;
                }
                else if (ddxx < abj & abj - ddxx < 1)
                {
                    abj = ddxx;
                }

            }
            apf = false;
            aid.Text = abj.ToString(",");
            aib.Text = abi.ToString(",");
            aie.Text = amPayment.ToString(",");  

            // In exclusive mode the total is gross minus line discounts minus abg, plus tax and
            // charges. For example, gross 1000, no discounts, tax 100 and charges 50 give 1150. In
            // inclusive mode the tax is already inside the prices, so it is not added and the full
            // abf is taken off.
            if (checkBox1.Checked)
            {
                abe = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(abe - abi - abg + abj + amPayment), FrmMain.piDecimal, FrmMain.pMRound));
            }
            else
            {
                abe = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(abe - abi - abf + amPayment), FrmMain.piDecimal, FrmMain.pMRound));
            }
            aic.Text = abe.ToString(",");

            // For each row with iItemType "0" and a positive quantity, every row whose
            // sParentItemCode matches its sCode gets the parent quantity times nQuantityPeritem,
            // plus the parent's nSalesPrice. For example, parent 3 with 2 per item gives 6.
            // Children without a positive per-item quantity are left alone, and the nested scan
            // grows with the square of the row count.
            for (int i = 0; i < zt.Count; i++)
            {
                double pp1 = 0;
                double pp2 = 0;
                string yy = "";
                try
                {
                    pp1 = (double)zt[i]["nQuantity"];
                }
                catch { }
                if (zt[i]["iItemType"].ToString().Trim() == "0" & pp1 > 0)
                {
                    yy = zt[i]["sCode"].ToString();
                    for (int j = 0; j < zt.Count; j++)
                    {
                        if (zt[j]["sParentItemCode"].ToString().Trim() == yy)
                        {
                            try
                            {
                                pp2 = (double)zt[j]["nQuantityPeritem"];
                            }
                            catch
                            {
                                pp2 = 0;
                            }
                            if (pp2 > 0)
                            {
                                zt[j]["nQuantity"] = pp1 * pp2;
                                zt[j]["nSalesPrice"] = zt[i]["nSalesPrice"];
                                zt[j].EndEdit();
                            }
                        }
                    }
                }
            }

            // Both grids are refreshed so they show the values written into the rows above.
            gcSalesDetail.RefreshDataSource();
            aji.RefreshDataSource();
        }

        /// <summary>
        /// Same totals as CalculateTotals, but the net, charges and line tax are converted by the rate abq.
        /// Nothing is written back to rows or labels.
        /// </summary>
        private void CalculateHomeTotals()
        {
            int xx = BindingContext[zt].Count;
            double ddtt = 0;
            double ddDisTotal = 0;
            double ddTaxTotal = 0;
            double dd1b4TotalGross = 0;
            double dd1a5TaxRate = 0;
            double dd1b6DisAmt = 0;
            double dd1b7TaxAmt = 0;
            double dd1b4LineDisP = 0;

            // Shared sums are cleared before use. abe, abf and abj are set again below from the
            // local sums.
            abe = 0;
            abi = 0;
            abf = 0;
            abj = 0;
            abn = 0;
            // Rows with iLineItemOrder 1000 are hidden while summing, so zt.Count and zt[i] cover
            // only the remaining rows. The filter is removed after the loop, making every row
            // visible again.
            zt.RowFilter = "iLineItemOrder<>1000";
            for (int i = 0; i < zt.Count; i++)
            {
                dd1b4TotalGross = 0;
                dd1a5TaxRate = 0;
                dd1b4LineDisP = 0;

                try
                {
                    dd1b4TotalGross = (double)zt[i]["nTotalGross"];
                }
                catch { }

                try
                {
                    dd1a5TaxRate = (double)zt[i]["amTaxRate"];
                }
                catch { }

                try
                {
                    dd1b4LineDisP = (double)zt[i]["amLineDiscountPercent"];
                }
                catch { }

                // The per-line rules match CalculateTotals. Rows with zero gross are skipped, a
                // percentage wins over nLineDiscount, and checkBox1 picks added or included tax.
                // Results go only into ddtt, ddDisTotal and ddTaxTotal.
                if (dd1b4TotalGross != 0)
                {
                    dd1b6DisAmt = 0;
                    dd1b7TaxAmt = 0;
                    ddtt += dd1b4TotalGross;

                    if (dd1b4LineDisP != 0)
                    {
                        dd1b6DisAmt = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dd1b4TotalGross * dd1b4LineDisP / 100), (int)FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        try
                        {
                            dd1b6DisAmt = (double)zt[i]["nLineDiscount"];
                        }
                        catch { }
                    }

                    ddDisTotal = ddDisTotal + dd1b6DisAmt;

                    if (dd1a5TaxRate != 0)
                    {
                        if (checkBox1.Checked == true)
                        {
                            dd1b7TaxAmt = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(
                                        (dd1b4TotalGross - dd1b6DisAmt) * dd1a5TaxRate / 100), (int)FrmMain.piDecimal, FrmMain.pMRound));

                        }
                        else
                        {
                           dd1b7TaxAmt = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(
                                       (dd1b4TotalGross - dd1b6DisAmt) - ((dd1b4TotalGross - dd1b6DisAmt)/(1+dd1a5TaxRate/100)))
                                       , (int)FrmMain.piDecimal, FrmMain.pMRound));
                        }
                    }

                    ddTaxTotal = ddTaxTotal + dd1b7TaxAmt;

                }

            }
            zt.RowFilter = "";

            try
            {
                abf = (double)aek[BindingContext[aek].Position]["nDiscount"];
            }
            catch { }
            dd1a5TaxRate = 0;
            try
            {
                dd1a5TaxRate = (double)aek[BindingContext[aek].Position]["amTaxRate"];
            }
            catch { }
            // abg is derived from abf as in CalculateTotals, but the test uses the unconverted
            // line tax sum. abf and abg are used as read, without the abq factor.
            if (abf > 0)
            {
                if (ddTaxTotal > 0)
                {
                    abg = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(abf / (1 + dd1a5TaxRate / 100)), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    abg = abf;
                }
            }
            else
            {
                abg = 0;
            }


                double dd17 = 0;
                try
                {
                    dd17 = (double)aek[BindingContext[aek].Position]["amMiscCharges"];
                }
                catch { }
                double dd16 = 0;
                try
                {
                    dd16 = (double)aek[BindingContext[aek].Position]["amChargeable"];
                }
                catch { }
                dd1a5TaxRate = 0;
                try
                {
                    dd1a5TaxRate = (double)aek[BindingContext[aek].Position]["amTaxRate"];
                }
                catch { }

                // Chargeable amount, miscellaneous charges and the net after line discounts are
                // multiplied by abq and rounded. The net is first rounded to 9 places, then to
                // FrmMain.piDecimal; for example, net 1000 with abq 1.5 gives 1500.
                abm = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dd16 * abq), FrmMain.piDecimal, FrmMain.pMRound));
                dd1b4TotalGross = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(Math.Round((ddtt - ddDisTotal) * abq, 9)), FrmMain.piDecimal, FrmMain.pMRound));
                abl = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dd17 * abq), FrmMain.piDecimal, FrmMain.pMRound));
                // With aeq checked or a header discount, tax is computed on the converted net as
                // in CalculateTotals. Otherwise the line tax sum is converted by abq instead, so
                // 100 at abq 1.5 gives 150.
                if ((aeq.Checked | abf > 0))
                {
                    if (checkBox1.Checked)
                    {
                        abj = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(
                                    (dd1b4TotalGross - abg) * dd1a5TaxRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                            abj = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(
                                       dd1b4TotalGross - abf - ((dd1b4TotalGross-abf) /(1+dd1a5TaxRate/100))), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                }
                else
                {
                        abj = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(ddTaxTotal * abq), FrmMain.piDecimal, FrmMain.pMRound));
                }


                // The net here already has line discounts removed, so they are not subtracted
                // again. Exclusive mode adds tax and inclusive mode does not. For example, net
                // 1500, abg 0, tax 150, abl 30 and abm 20 give 1700.
                if (checkBox1.Checked)
                {
                    abe = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dd1b4TotalGross - abg + abj + abl + abm), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    abe = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dd1b4TotalGross - abf + abl + abm), FrmMain.piDecimal, FrmMain.pMRound));
                }

        }

        /// <summary>
        /// Acts only when afx has items. For abb 1 or 2 it reads the layout name saved under the
        /// form's Text plus "C" or "D"; other abb values look nothing up. If FindString returns -1,
        /// the first item is selected, so a non-empty list always ends with a selection.
        /// </summary>
        private void SelectLastReport()
        {
            string xxc = "";
            int xxa = afx.Items.Count;
            if (xxa > 0)
            {
                int xxb = abb;
                switch (xxb)
                {
                    case (int)1:
                        xxc = aac.GetLastReport(Text + "C");
                        break;
                    case (int)2:
                        xxc = aac.GetLastReport(Text + "D");
                        break;
                    default:
                        break;
                }

                afx.SelectedIndex = afx.FindString(xxc);
                if (afx.SelectedIndex == -1)
                {
                    afx.SelectedIndex = 0;
                }
            }

        }

        /// <summary>
        /// Does nothing without a selected layout and shows the wait cursor while the report is
        /// built.
        /// </summary>
        private void PrintWithLayout()
        {
            if (afx.SelectedIndex == -1)
            {
                return;
            }
            Cursor saveCursor = Cursors.WaitCursor;
            Cursor.Current = saveCursor;
            // wy is rebuilt only when the chosen layout name differs from apg, so printing the
            // same layout again reuses it. The choice is saved under Text plus "C", "D" or "A" by
            // abb, while SelectLastReport reads back only "C" and "D". int.Parse throws if
            // afx.SelectedValue is not an integer string.
            if (apg != afx.Text)
            {
                apg = afx.Text;
                switch (abb)
                {
                    case (int)1:
                        aac.SaveLastReport(Text + "C", afx.Text);
                        break;
                    case (int)2:
                        aac.SaveLastReport(Text + "D", afx.Text);
                        break;
                    case (int)3:
                        aac.SaveLastReport(Text + "A", afx.Text);
                        break;
                    default:
                        break;
                }
                wy = new XtraReport();
                aac.CreateReport(wy, int.Parse(afx.SelectedValue.ToString()));
            }

            // The layout Tag selects the data source. Tags "5" and "3" use asm(false), "11" uses
            // asm(true), and both bind to agz's AddressSales. Any other tag uses FillReportRows and afw.
            if (wy.Tag.ToString() == "5" | wy.Tag.ToString() == "3")
            {
                asm(false);
                wy.DataSource = agz;
                wy.DataMember = "AddressSales";
            }
            else if (wy.Tag.ToString() == "11")
            {
                asm(true);
                wy.DataSource = agz;
                wy.DataMember = "AddressSales";
            }
            else
            {
                FillReportRows();
                wy.DataSource = afw;
            }

            // The document is generated before any dialog opens; false keeps page building in the
            // foreground. With aau set, the cursor is restored and the print dialog is shown;
            // otherwise a preview opens. xw is disposed after the dialog closes.
            ReportPrintTool xw = new ReportPrintTool(wy);
            xw.Report.CreateDocument(false);
            if (aau)
            {
                Cursor.Current = Cursors.Default;
                xw.PrintDialog();
            }
            else
            {
                xw.ShowPreviewDialog();
            }
            xw.Dispose();
        }


    }
}
