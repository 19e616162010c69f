/*
 * Builds the report data for the current sales invoice and handles currency, account and ship-to
 * edits on the invoice form. FillDescriptionRows and FillDescriptionFooter both start from the
 * current invoice row in auli and its line rows in auhu. They look the customer up in aulj by
 * Number and item units in aulh, then write either paged rows into auna or one footer row into
 * aunr plus one aunt row per line. The currency handlers depend on aurf, set on mouse-down, so a
 * rate lookup runs only for a pick made with the mouse; ApplyCurrency then writes the rate into
 * the current invoice row. The handlers share the flags auif, auig, auid and auhz: auif is cleared
 * while values are rewritten and set again afterwards, and MarkRecordChanged is skipped whenever
 * auhz is set.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace LorveNia
{
    public partial class FrmSalesInvoiceOnlyC : MDIForm
    {
        /// <summary>
        /// Fills the Description table with one row per printed page of the current invoice. Each
        /// row repeats the header fields (company, customer, ship-to, dates) and holds up to
        /// FrmMain.piReportLine non-gift lines in numbered columns such as ItemCode1 and Price1.
        /// Only the last row receives the balances and totals, and rows are numbered 1, 2, 3
        /// through IndexCounter.
        /// </summary>
        private void FillDescriptionRows()
        {
            this.CalculateHomeTotals();
            FrmMain.SetReportLines(this.augy);
            int num13 = 0;
            int num = this.auhu.Count;
            double num14 = 0.0;
            double num15 = 0.0;
            double num16 = 0.0;
            double num17 = 0.0;
            try
            {
                // Clearing first stops a second run from appending pages to the previous ones; a
                // missing table is ignored.
                this.aulm.Tables["Description"].Clear();
            }
            catch (Exception ex)
            {
            }
            // num2 is the page number written to IndexCounter; it starts at 1.
            int num2 = 1;
            int position = this.BindingContext[this.auli].Position;
            // The loop runs from the current invoice position to that same position, so exactly
            // one invoice row is processed.
            int num3 = position;
            while (num3 <= position)
            {
                this.BindingContext[this.auna].AddNew();
                num = this.BindingContext[this.auna].Position;
                // pos is -1 when the invoice's Number has no match in aulj, and then the customer
                // address is not filled on any page row.
                int pos = this.aulj.Find(this.auli[num3]["Number"]);
                FrmMain.SetCompanyAddress(this.auna[num].Row);
                this.auna[num]["CompanyName"] = this.auli[num3]["Name"];
                this.auna[num]["CompanyNumber"] = this.auli[num3]["No"];
                this.auna[num]["Name"] = this.auli[num3]["Name"];
                this.auna[num]["Number"] = this.auli[num3]["Number"];
                this.auna[num]["No"] = this.auli[num3]["No"];
                this.auna[num]["ReferenceNo"] = this.aulf.Text;
                this.auna[num]["Date"] = this.aunm.Value.Date;
                this.auna[num]["SalesPersonName"] = this.auli[num3]["Name"];
                this.auna[num]["UserId"] = this.auhu[0]["UserName"];
                this.auna[num]["Telephone1"] = this.auli[num3]["Telephone1"];
                this.auna[num]["Telephone2"] = this.auli[num3]["Telephone2"];
                this.auna[num]["Fax"] = this.auli[num3]["Fax"];
                this.auna[num]["Website"] = this.auli[num3]["Website"];
                this.auna[num]["Email"] = FrmMain.GetDescription(this.auli[num3]["Email"].ToString().Trim(), this.aujp);
                this.auna[num]["Code"] = this.auli[num3]["Code"];
                this.auna[num]["Salesman"] = this.auli[num3]["Salesman"];
                this.auna[num]["Car"] = this.auli[num3]["Car"];
                this.auna[num]["SalesmanCode"] = this.auli[num3]["SalesmanNo"];
                this.auna[num]["CarCode"] = this.auli[num3]["CarNo"];
                int num4;
                try
                {
                    // A DaysCredited value that can't be cast to int, such as DBNull, counts as 0,
                    // which makes the due date equal to the invoice date.
                    num4 = (int)this.auli[num3]["DaysCredited"];
                }
                catch (Exception ex)
                {
                    num4 = 0;
                }
                this.auna[num]["DueDate"] = this.aunm.Value.AddDays((double)num4);
                if (pos != -1)
                {
                    FrmMain.SetCustomerAddress(this.auna[num].Row, this.aulj[pos].Row);
                }
                FrmMain.SetShipAddress(this.auna[num].Row, this.auli[num3].Row);
                // num5 is the 1-based slot on the current page, num6 accumulates price minus cost,
                // and num7 numbers the printed lines across all pages.
                int num5 = 1;
                double num6 = 0.0;
                int num7 = 1;
                // num8 counts the lines whose ItemCode passes this filter. The filter is removed
                // straight away so the loop below sees every line again.
                this.auhu.RowFilter = "ItemCode<>'000000000000000'";
                int num8 = this.auhu.Count;
                this.auhu.RowFilter = "";
                for (int i = 0; i < this.auhu.Count; i++)
                {
                    // Gift lines are skipped completely: they take no slot and add nothing to any
                    // total.
                    if (!(this.auhu[i]["Type"].ToString().Trim() == "Gift"))
                    {
                        // Each column name ends with the slot number, so slot 3 writes ItemCode3,
                        // Item3, Price3 and so on. The auna table must define these columns for
                        // every slot up to piReportLine, because writing to a column that doesn't
                        // exist throws.
                        string columnName = "ItemCode" + num5.ToString();
                        string columnName2 = "Item" + num5.ToString();
                        string columnName3 = "UnitItem" + num5.ToString();
                        string columnName4 = "ItemQuantity" + num5.ToString();
                        string columnName5 = "UnitCost" + num5.ToString();
                        string columnName6 = "Cost" + num5.ToString();
                        string columnName7 = "Price" + num5.ToString();
                        string columnName8 = "RowNumber" + num5.ToString();
                        string columnName9 = "RowId" + num5.ToString();
                        string columnName10 = "Row" + num5.ToString();
                        string columnName11 = "Commission" + num5.ToString();
                        this.auna[num][columnName] = this.auhu[i]["ItemCode"];
                        this.auna[num][columnName2] = this.auhu[i]["Item"];
                        this.auna[num][columnName3] = FrmMain.GetDescription(this.auhu[i]["UnitItem"].ToString().Trim(), this.auke);
                        this.auna[num][columnName10] = this.auhu[i]["Sequence"];
                        double num9;
                        try
                        {
                            // This cast and the ones below turn any value that isn't a double,
                            // including DBNull, into 0 rather than stopping the report.
                            num9 = (double)this.auhu[i]["ItemQuantity"];
                        }
                        catch (Exception ex)
                        {
                            num9 = 0.0;
                        }
                        // The quantity is stored as text: the number formatted with
                        // FrmMain.pszNumberF0, an underscore, then the unit description written
                        // just above.
                        this.auna[num][columnName4] = num9.ToString(FrmMain.pszNumberF0) + "_" + this.auna[num][columnName3].ToString().Trim();
                        num14 += num9;
                        try
                        {
                            num9 = (double)this.auhu[i]["UnitCost"];
                        }
                        catch (Exception ex)
                        {
                            num9 = 0.0;
                        }
                        this.auna[num][columnName5] = num9.ToString(FrmMain.pszNumberF000);
                        double num10;
                        try
                        {
                            num10 = (double)this.auhu[i]["Cost"];
                        }
                        catch (Exception ex)
                        {
                            num10 = 0.0;
                        }
                        num15 += num10;
                        // This custom format separates digit groups with literal spaces and always
                        // shows at least one integer digit and two decimals.
                        this.auna[num][columnName6] = num10.ToString("### ### ### ##0.00");
                        try
                        {
                            num9 = (double)this.auhu[i]["Price"];
                        }
                        catch (Exception ex)
                        {
                            num9 = 0.0;
                        }
                        // RowNumber receives the line's Price, and the Price column below receives
                        // the margin instead.
                        this.auna[num][columnName8] = num9.ToString("### ### ### ##0.00");
                        num16 += num9;
                        // From here num9 holds the margin. For example, Price 100 and Cost 30 put
                        // 70 into the Price column and add 70 to num6.
                        num9 -= num10;
                        num6 += num9;
                        this.auna[num][columnName7] = num9.ToString("### ### ### ##0.00");
                        // RowId continues across pages. With piReportLine 10, the eleventh line
                        // gets RowId 11 but sits in slot 1 of page 2.
                        this.auna[num][columnName9] = num7.ToString();
                        num7++;
                        // Only Service and Charged lines add their CommissionRate to num17 and get
                        // a Commission column; the column stays unset if the item code isn't found
                        // in aulh.
                        if (this.auhu[i]["Type"].ToString().Trim() == "Service" || this.auhu[i]["Type"].ToString().Trim() == "Charged")
                        {
                            try
                            {
                                num9 = double.Parse(this.auhu[i]["CommissionRate"].ToString());
                            }
                            catch (Exception ex)
                            {
                                num9 = 0.0;
                            }
                            num17 += num9;
                            int pos2 = this.aulh.Find(this.auhu[i]["ItemCode"]);
                            if (pos2 != -1)
                            {
                                // When the line's unit equals the item's base unit in aulh, the
                                // commission is labelled with UnitCommission; otherwise it is
                                // labelled with the item's UnitItem.
                                if (this.auhu[i]["UnitItem"].ToString().Trim() == this.aulh[pos2]["UnitItem"].ToString().Trim())
                                {
                                    this.auna[num][columnName11] = num9.ToString(FrmMain.pszNumberF0) + "_" + FrmMain.GetDescription(this.aulh[pos2]["UnitCommission"].ToString().Trim(), this.auke);
                                }
                                else
                                {
                                    this.auna[num][columnName11] = num9.ToString(FrmMain.pszNumberF0) + "_" + FrmMain.GetDescription(this.aulh[pos2]["UnitItem"].ToString().Trim(), this.auke);
                                }
                            }
                        }
                        // A new page row starts only when the current page holds piReportLine
                        // items and the count of items still due (num8) is above the items placed
                        // so far, this one included (num13 + 1). Without the second check, a list that exactly fills the
                        // last page would print an empty extra page. With piReportLine 10 and 25
                        // counted items, the pages hold 10, 10 and 5 items.
                        if (num5 == FrmMain.piReportLine & num8 > num13 + 1)
                        {
                            // The full page row is given its page number and closed before the
                            // next row is added; num2 then holds the number for the new page.
                            this.auna[num].EndEdit();
                            this.auna[num]["IndexCounter"] = num2;
                            this.auna[num].EndEdit();
                            num2++;
                            // The new page row repeats every header field so that each page prints
                            // on its own; balances are still left for the last row.
                            this.BindingContext[this.auna].AddNew();
                            num = this.BindingContext[this.auna].Position;
                            FrmMain.SetCompanyAddress(this.auna[num].Row);
                            this.auna[num]["CompanyName"] = this.auli[num3]["Name"];
                            this.auna[num]["CompanyNumber"] = this.auli[num3]["No"];
                            this.auna[num]["Name"] = this.auli[num3]["Name"];
                            this.auna[num]["Number"] = this.auli[num3]["Number"];
                            this.auna[num]["No"] = this.auli[num3]["No"];
                            this.auna[num]["ReferenceNo"] = this.aulf.Text;
                            this.auna[num]["Date"] = this.aunm.Value.Date;
                            this.auna[num]["SalesPersonName"] = this.auli[num3]["Name"];
                            this.auna[num]["UserId"] = this.auhu[0]["UserName"];
                            this.auna[num]["Telephone1"] = this.auli[num3]["Telephone1"];
                            this.auna[num]["Telephone2"] = this.auli[num3]["Telephone2"];
                            this.auna[num]["Fax"] = this.auli[num3]["Fax"];
                            this.auna[num]["Website"] = this.auli[num3]["Website"];
                            this.auna[num]["Email"] = FrmMain.GetDescription(this.auli[num3]["Email"].ToString().Trim(), this.aujp);
                            this.auna[num]["Code"] = this.auli[num3]["Code"];
                            this.auna[num]["Salesman"] = this.auli[num3]["Salesman"];
                            this.auna[num]["Car"] = this.auli[num3]["Car"];
                            this.auna[num]["SalesmanCode"] = this.auli[num3]["SalesmanNo"];
                            this.auna[num]["CarCode"] = this.auli[num3]["CarNo"];
                            try
                            {
                                num4 = (int)this.auli[num3]["DaysCredited"];
                            }
                            catch (Exception ex)
                            {
                                num4 = 0;
                            }
                            this.auna[num]["DueDate"] = this.aunm.Value.AddDays((double)num4);
                            if (pos != -1)
                            {
                                FrmMain.SetCustomerAddress(this.auna[num].Row, this.aulj[pos].Row);
                            }
                            FrmMain.SetShipAddress(this.auna[num].Row, this.auli[num3].Row);
                            // The current line already filled the last slot of the previous page.
                            // Setting num5 to 0 lets the increment below put the next line into
                            // slot 1 of the new page.
                            num5 = 0;
                        }
                        num5++;
                        num13++;
                    }
                }
                bool flag;
                try
                {
                    // An Isclosed value that isn't a bool counts as not closed, so BalanceCredited
                    // is then subtracted from the balance.
                    flag = (bool)this.auli[num3]["Isclosed"];
                }
                catch (Exception ex)
                {
                    flag = false;
                }
                double num11 = 0.0;
                double num12 = 0.0;
                try
                {
                    // If either cast fails, its value keeps the default of 0.
                    num11 = (double)this.auli[num3]["BalanceCredited"];
                }
                catch (Exception ex)
                {
                }
                try
                {
                    num12 = (double)this.auli[num3]["BalancePaid"];
                }
                catch (Exception ex)
                {
                }
                // The margin sum plus the cost sum gives the sum of prices, from which BalancePaid
                // is taken. Example: prices 100 and 50 with costs 30 and 20 give num6 = 100 and
                // num15 = 50, so 150; BalancePaid 40 leaves 110, and an open invoice with
                // BalanceCredited 10 ends at 100.
                num6 = num6 - num12 + num15;
                if (!flag)
                {
                    num6 -= num11;
                }
                // A blank PaymentTerms code produces an empty string instead of a lookup in aujx.
                if (!string.IsNullOrEmpty(this.auli[num3]["PaymentTerms"].ToString().Trim()))
                {
                    this.auna[num]["PaymentTerms"] = FrmMain.GetDescription(this.auli[num3]["PaymentTerms"].ToString().Trim(), this.aujx);
                }
                else
                {
                    this.auna[num]["PaymentTerms"] = "";
                }
                // The values from here on go only to the last page row, num. ItemsQuantity
                // receives the summed Price values, NetAmount the summed quantities and Remarks
                // the summed commission rates.
                this.auna[num]["CreditAmount"] = this.auli[num3]["CreditAmount"];
                this.auna[num]["BalanceCredited"] = this.auli[num3]["BalanceCredited"];
                this.auna[num]["BalancePaid"] = this.auli[num3]["BalancePaid"];
                this.auna[num]["Balance"] = num6;
                this.auna[num]["ItemsQuantity"] = num16;
                this.auna[num]["BalanceNo"] = this.auli[num3]["BalanceNo"];
                // The last row receives the final page number here, because only pages closed
                // inside the loop were numbered there.
                this.auna[num]["IndexCounter"] = num2;
                // auhy.StrNumber converts the BalanceNo text, together with the invoice's currency
                // code, into the text stored as BalanceWords.
                this.auna[num]["BalanceWords"] = this.auhy.StrNumber(this.auli[num3]["BalanceNo"].ToString().Trim(), this.auli[num3]["CurrencyCode"]);
                this.auna[num]["NetAmount"] = num14;
                this.auna[num]["Remarks"] = num17;
                this.auna[num]["Expenses"] = this.auio;
                this.auna[num]["Commissions"] = this.auir;
                try
                {
                    // If EndEdit fails, the message is shown as a warning and the method carries
                    // on instead of throwing.
                    this.auna[num].EndEdit();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                num3++;
            }
        }

        /// <summary>
        /// Builds a single footer row in aunr for the current invoice, holding balances, totals and
        /// amounts in words, plus one row in aunt for every invoice line. It sums quantities and
        /// commission rates over all lines and writes both sums onto the footer row at the end.
        /// </summary>
        private void FillDescriptionFooter()
        {
            this.CalculateHomeTotals();
            string word = FrmMain.GetWord("Quantity");
            string word2 = FrmMain.GetWord("Total");
            double num = 0.0;
            double num2 = 0.0;
            double num3 = 0.0;
            double num4 = 0.0;
            double num5 = 0.0;
            double num6 = 0.0;
            double num7 = 0.0;
            try
            {
                // Both tables are emptied so that each run produces exactly one footer row and one
                // set of lines; a missing table is ignored.
                this.auns.Tables["DescriptionFooter"].Clear();
            }
            catch (Exception ex)
            {
            }
            try
            {
                this.auns.Tables["DescriptionLines"].Clear();
            }
            catch (Exception ex)
            {
            }
            this.BindingContext[this.aunr].AddNew();
            int num8 = this.BindingContext[this.aunr].Position;
            int position = this.BindingContext[this.auli].Position;
            FrmMain.SetCompanyAddress(this.aunr[num8].Row);
            // The customer address is filled only when the invoice's Number is found in aulj.
            int pos = this.aulj.Find(this.auli[position]["Number"]);
            if (pos != -1)
            {
                FrmMain.SetCustomerAddressS(this.aunr[num8].Row, this.aulj[pos].Row);
            }
            try
            {
                // Both casts share one try, so if either BalanceNo or BalanceCredited isn't a
                // double, num4 stays 0.
                num4 = (double)this.auli[position]["BalanceNo"] - (double)this.auli[position]["BalanceCredited"];
            }
            catch (Exception ex)
            {
            }
            try
            {
                num5 = (double)this.auli[position]["BalancePaid"];
            }
            catch (Exception ex)
            {
            }
            try
            {
                num6 = (double)this.auli[position]["CreditAmount"];
            }
            catch (Exception ex)
            {
            }
            try
            {
                num7 = (double)this.auli[position]["AmountPaid"];
            }
            catch (Exception ex)
            {
            }
            this.aunr[num8]["Name"] = this.auli[position]["Name"];
            this.aunr[num8]["No"] = this.auli[position]["No"];
            this.aunr[num8]["ReferenceNo"] = this.auli[position]["ReferenceNo"];
            this.aunr[num8]["Date"] = this.auli[position]["Date"];
            this.aunr[num8]["PaymentTerms"] = FrmMain.GetDescription(this.auli[position]["PaymentTerms"].ToString().Trim(), this.aujx);
            this.aunr[num8]["BalancePaid"] = this.auli[position]["BalancePaid"];
            this.aunr[num8]["BalanceCredited"] = this.auli[position]["BalanceCredited"];
            this.aunr[num8]["AmountPaid"] = this.auli[position]["AmountPaid"];
            this.aunr[num8]["CreditAmount"] = this.auli[position]["CreditAmount"];
            // Worked example with num4 = 900 (BalanceNo 1000 minus BalanceCredited 100),
            // CreditAmount 200, AmountPaid 150 and BalancePaid 50: OldRemarks 350, PreviousBalance
            // 600, PreviousBalance1 550, PreviousBalance2 750, Balance 900.
            this.aunr[num8]["OldRemarks"] = num6 + num7;
            this.aunr[num8]["PreviousBalance"] = num4 - num6 - num7 + num5;
            this.aunr[num8]["PreviousBalance1"] = num4 - num6 - num7;
            this.aunr[num8]["PreviousBalance2"] = num4 - num7;
            this.aunr[num8]["Balance"] = num4;
            this.aunr[num8]["BalanceNo"] = this.auli[position]["BalanceNo"];
            this.aunr[num8]["Telephone2"] = this.auli[position]["Telephone2"];
            this.aunr[num8]["Fax"] = this.auli[position]["Fax"];
            this.aunr[num8]["CommissionsTotal"] = this.auir;
            // Expenses is the cost total auio with the commissions total auir taken away.
            this.aunr[num8]["Expenses"] = this.auio - this.auir;
            this.aunr[num8]["CostTotal"] = this.auio;
            this.aunr[num8]["MarginTotal"] = this.auit;
            this.aunr[num8]["Notes"] = FrmMain.GetDescription(this.auli[position]["Notes"].ToString().Trim(), this.auka);
            this.aunr[num8]["CurrencyCode"] = FrmMain.GetDescription(this.auli[position]["CurrencyCode"].ToString().Trim(), this.aukg);
            // StrNumber receives the balance already formatted with space-separated digit groups,
            // not the raw number.
            this.aunr[num8]["BalanceInWords"] = this.auhy.StrNumber(num4.ToString("### ### ### ##0.00"), this.auli[position]["CurrencyCode"]);
            this.aunr[num8]["BalanceWordsExpenses"] = this.auhy.StrNumber(this.auio.ToString("### ### ### ##0.00"), this.auli[position]["CurrencyCode"]);
            this.aunr[num8]["Telephone1"] = this.auli[position]["Name"];
            this.aunr[num8]["ExchangeRate"] = this.auli[position]["ExchangeRate"];
            this.aunr[num8]["Email"] = FrmMain.GetDescription(this.auli[position]["Email"].ToString().Trim(), this.aujp);
            this.aunr[num8].EndEdit();
            // Unlike FillDescriptionRows, gift lines are included here, and each auhu line gets
            // its own aunt row.
            for (int i = 0; i < this.auhu.Count; i++)
            {
                this.BindingContext[this.aunt].AddNew();
                num8 = this.BindingContext[this.aunt].Position;
                int pos2 = this.aulh.Find(this.auhu[i]["ItemCode"]);
                // UnitCommission is set only for Service and Charged lines whose item is found in
                // aulh, using the same unit rule as the paged rows.
                if (this.auhu[i]["Type"].ToString().Trim() == "Service" || this.auhu[i]["Type"].ToString().Trim() == "Charged")
                {
                    if (pos2 != -1)
                    {
                        if (this.auhu[i]["UnitItem"].ToString().Trim() == this.aulh[pos2]["UnitItem"].ToString().Trim())
                        {
                            this.aunt[num8]["UnitCommission"] = FrmMain.GetDescription(this.aulh[pos2]["UnitCommission"].ToString().Trim(), this.auke);
                        }
                        else
                        {
                            this.aunt[num8]["UnitCommission"] = FrmMain.GetDescription(this.aulh[pos2]["UnitItem"].ToString().Trim(), this.auke);
                        }
                    }
                }
                string description = FrmMain.GetDescription(this.auhu[i]["UnitItem"].ToString().Trim(), this.auke);
                this.aunt[num8]["UnitItem"] = description;
                this.aunt[num8]["Sequence"] = this.auhu[i]["Sequence"];
                try
                {
                    // DBNull turns into an empty string, which double.Parse rejects, so a missing
                    // quantity counts as 0.
                    num = double.Parse(this.auhu[i]["ItemQuantity"].ToString());
                }
                catch (Exception ex)
                {
                    num = 0.0;
                }
                // Here the quantity is formatted with pszNumberF000, not the pszNumberF0 used by
                // the paged rows.
                this.aunt[num8]["ItemQuantityDescription"] = num.ToString(FrmMain.pszNumberF000) + "_" + description;
                num2 += num;
                try
                {
                    // Commission rates are summed for every line, not only for Service and Charged
                    // lines.
                    num = double.Parse(this.auhu[i]["CommissionRate"].ToString());
                }
                catch (Exception ex)
                {
                    num = 0.0;
                }
                num3 += num;
                this.aunt[num8]["CustomerName"] = this.auli[position]["Name"];
                this.aunt[num8]["ItemCode"] = this.auhu[i]["ItemCode"];
                this.aunt[num8]["Item"] = this.auhu[i]["Item"];
                this.aunt[num8]["ItemQuantity"] = this.auhu[i]["ItemQuantity"];
                this.aunt[num8]["CommissionRate"] = this.auhu[i]["CommissionRate"];
                this.aunt[num8]["UnitCost"] = this.auhu[i]["UnitCost"];
                this.aunt[num8]["Price"] = this.auhu[i]["Price"];
                this.aunt[num8]["Sequence"] = this.auhu[i]["Sequence"];
                this.aunt[num8]["Cost"] = this.auhu[i]["Cost"];
                this.aunt[num8]["Commission"] = this.auhu[i]["Commission"];
                this.aunt[num8]["Image"] = this.auhu[i]["Image"];
                this.aunt[num8]["Data"] = this.auhu[i]["Data"];
                this.aunt[num8].EndEdit();
            }
            // The totals go to the row at aunr's current position, which is the footer row added
            // above, because adding aunt rows moves only aunt's own binding position.
            this.aunr[this.BindingContext[this.aunr].Position]["TotalItemQuantity"] = num2;
            this.aunr[this.BindingContext[this.aunr].Position]["TotalCommissionRate"] = num3;
            this.aunr[this.BindingContext[this.aunr].Position].EndEdit();
        }

        /// <summary>
        /// Runs only after OnAccountEnter has set auig, so only account changes made after the
        /// control was entered set auif.
        /// </summary>
        private void OnAccountChanged(object e, EventArgs g)
        {
            if (this.auig)
            {
                try
                {
                    this.aulj[this.BindingContext[this.aulj].Position]["CurrencyCode"].ToString().Trim();
                }
                catch (Exception ex)
                {
                }
                this.auif = true;
            }
        }

        /// <summary>
        /// Records that the user pressed the mouse on a currency control; the change handlers below
        /// consume this flag.
        /// </summary>
        private void OnCurrencyMouseDown(object e, MouseEventArgs g)
        {
            this.aurf = true;
        }

        /// <summary>
        /// A rate is applied only when aura has focus and a mouse-down came first; aurf is then
        /// cleared, so auif stays false and the record isn't marked here. If aurf is set but aura
        /// isn't focused, the record is marked changed instead, unless auhz is set.
        /// </summary>
        private void OnCurrencyChanged(object e, EventArgs g)
        {
            this.auif = false;
            if (this.aura.Focused)
            {
                if (this.aurf)
                {
                    this.aurf = false;
                    this.ApplyCurrency(this.aura.SelectedValue.ToString());
                }
            }
            if (this.aurf)
            {
                this.auif = true;
                if (!this.auhz)
                {
                    this.MarkRecordChanged();
                }
            }
        }

        /// <summary>
        /// Same logic as OnCurrencyChanged, for the second currency control aurc.
        /// </summary>
        private void OnCurrency2Changed(object e, EventArgs g)
        {
            this.auif = false;
            if (this.aurc.Focused)
            {
                if (this.aurf)
                {
                    this.aurf = false;
                    this.ApplyCurrency(this.aurc.SelectedValue.ToString());
                }
            }
            if (this.aurf)
            {
                this.auif = true;
                if (!this.auhz)
                {
                    this.MarkRecordChanged();
                }
            }
        }

        /// <summary>
        /// Looks up the selling rate for currency code e on the program date, shows it in aune and
        /// auqm, and stores both the code and the rate on the current invoice row.
        /// </summary>
        private void ApplyCurrency(string e)
        {
            // Converting the date to its short string and parsing it back drops the time of day
            // before the rate lookup.
            double sellingRate = FrmMain.GetSellingRate(e, DateTime.Parse(FrmMain.pdDate.ToShortDateString()));
            this.auiv = sellingRate;
            // A rate of 0 (no rate found) is replaced by 1 so that amounts converted with it don't
            // become zero.
            if (this.auiv == 0.0)
            {
                this.auiv = 1.0;
            }
            this.aune.Text = this.auiv.ToString();
            this.aune.Refresh();
            this.auqm.Text = this.aune.Text;
            // Position is -1 when no invoice row is current, and then only the text boxes are
            // updated.
            if (this.BindingContext[this.auli].Position != -1)
            {
                this.auli[this.BindingContext[this.auli].Position]["CurrencyCode"] = e;
                this.auli[this.BindingContext[this.auli].Position]["ExchangeRate"] = this.auiv;
            }
        }

        private void OnAccountEnter(object e, EventArgs g)
        {
            this.auig = true;
        }

        /// <summary>
        /// Normalises six amount text boxes into the space-grouped two-decimal format. Spaces are
        /// removed before parsing so that text already in this format parses back, and any text
        /// that still fails to parse becomes 0.00.
        /// </summary>
        private void FormatAmounts()
        {
            double num2;
            try
            {
                num2 = double.Parse(this.aulq.Text.Replace(" ", ""));
            }
            catch (Exception ex)
            {
                num2 = 0.0;
            }
            this.aulq.Text = num2.ToString("### ### ### ##0.00");
            try
            {
                num2 = double.Parse(this.ault.Text.Replace(" ", ""));
            }
            catch (Exception ex)
            {
                num2 = 0.0;
            }
            this.ault.Text = num2.ToString("### ### ### ##0.00");
            try
            {
                num2 = double.Parse(this.aulv.Text.Replace(" ", ""));
            }
            catch (Exception ex)
            {
                num2 = 0.0;
            }
            this.aulv.Text = num2.ToString("### ### ### ##0.00");
            try
            {
                num2 = double.Parse(this.aulw.Text.Replace(" ", ""));
            }
            catch (Exception ex)
            {
                num2 = 0.0;
            }
            this.aulw.Text = num2.ToString("### ### ### ##0.00");
            try
            {
                num2 = double.Parse(this.aumg.Text.Replace(" ", ""));
            }
            catch (Exception ex)
            {
                num2 = 0.0;
            }
            this.aumg.Text = num2.ToString("### ### ### ##0.00");
            try
            {
                num2 = double.Parse(this.aumh.Text.Replace(" ", ""));
            }
            catch (Exception ex)
            {
                num2 = 0.0;
            }
            this.aumh.Text = num2.ToString("### ### ### ##0.00");
        }

        /// <summary>
        /// When the ship-to source changes, copies the carriage, pallet, package, weight,
        /// transportation and replacement fields onto the current invoice row. The values come
        /// either from the selected account row itself or from a database query on the matching
        /// table.
        /// </summary>
        private void OnShipToChanged(object e, EventArgs g)
        {
            // Nothing happens unless auid is set and at least one invoice row exists.
            if (!this.auid || this.auli.Count == 0)
            {
                return;
            }
            if (!this.auhz)
            {
                this.MarkRecordChanged();
            }
            this.auif = false;
            OdbcCommand odbcCommand = new OdbcCommand();
            odbcCommand.Connection = FrmMain.ConnectionStd;
            int position = this.BindingContext[this.aulj].Position;
            this.auhv = (DataRowView)this.BindingContext[this.auli].Current;
            // The shared connection is opened only if it is closed, and it is closed again at the
            // end of the method.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // Index 0 copies the Account fields already loaded in aulj. Indexes 1 to 4 query
            // Customers, Suppliers, Warehouse and Carriers by account number, and any other index
            // changes nothing.
            switch (this.aung.SelectedIndex)
            {
                case 0:
                    this.auhv["Carriage"] = this.aulj[position]["AccountCarriage"];
                    this.auhv["Pallets"] = this.aulj[position]["AccountPallets"];
                    this.auhv["Replacement"] = this.aulj[position]["AccountReplacement"];
                    this.auhv["Packages"] = this.aulj[position]["AccountPackages"];
                    this.auhv["Transportation"] = this.aulj[position]["AccountTransportation"];
                    this.auhv["Weight"] = this.aulj[position]["AccountWeight"];
                    this.auhv["ReplacementCode"] = this.aulj[position]["AccountReplacementCode"];
                    break;
                case 1:
                    // The LEFT OUTER JOINs keep the account row even when it has no replacement,
                    // and in that case ReplacementCode and Replacement come back as DBNull.
                    odbcCommand.CommandText =
                        "SELECT Customers.Carriage AS Carriage, Customers.Pallets AS Pallets, Customers.Packages AS Packages, Customers.Weight AS Weight, Customers.Transportation AS Transportation, ReplacementTable.AccountNo AS ReplacementCode, Replacements.Description AS Replacement FROM Customers LEFT OUTER JOIN Replacements  ON replacements.ItemNo = customers.ReplacementCode LEFT OUTER JOIN ReplacementTable ON replacements.ReplacementNo = ReplacementTable.ReplacementNo WHERE Customers.AccountNo= ?";
                    // ODBC binds ? placeholders by position, so the parameter name has no effect;
                    // the value is the trimmed Number of the current aulj row.
                    odbcCommand.Parameters.AddWithValue("@AccountNo", this.aulj[position]["Number"].ToString().Trim());
                    this.auhp = odbcCommand.ExecuteReader();
                    // Only the first matching row is read. A read error is ignored, which leaves
                    // the fields that were not yet copied with their previous values.
                    if (this.auhp.HasRows)
                    {
                        try
                        {
                            this.auhp.Read();
                            this.auhv["Carriage"] = this.auhp["Carriage"];
                            this.auhv["Pallets"] = this.auhp["Pallets"];
                            this.auhv["Replacement"] = this.auhp["Replacement"];
                            this.auhv["Packages"] = this.auhp["Packages"];
                            this.auhv["Transportation"] = this.auhp["Transportation"];
                            this.auhv["Weight"] = this.auhp["Weight"];
                            this.auhv["ReplacementCode"] = this.auhp["ReplacementCode"];
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    this.auhp.Close();
                    break;
                case 2:
                    odbcCommand.CommandText =
                        "SELECT Suppliers.Carriage AS Carriage, Suppliers.Pallets AS Pallets, Suppliers.Packages AS Packages, Suppliers.Weight AS Weight, Suppliers.Transportation AS Transportation, ReplacementTable.AccountNo AS ReplacementCode, Replacements.Description AS Replacement FROM Suppliers LEFT OUTER JOIN Replacements ON replacements.ItemNo = Suppliers.ReplacementCode LEFT OUTER JOIN ReplacementTable ON Replacements.ReplacementNo = ReplacementTable.ReplacementNo WHERE Suppliers.AccountNo= ?";
                    odbcCommand.Parameters.AddWithValue("@AccountNo", this.aulj[position]["Number"].ToString().Trim());
                    this.auhp = odbcCommand.ExecuteReader();
                    if (this.auhp.HasRows)
                    {
                        try
                        {
                            this.auhp.Read();
                            this.auhv["Carriage"] = this.auhp["Carriage"];
                            this.auhv["Pallets"] = this.auhp["Pallets"];
                            this.auhv["Replacement"] = this.auhp["Replacement"];
                            this.auhv["Packages"] = this.auhp["Packages"];
                            this.auhv["Transportation"] = this.auhp["Transportation"];
                            this.auhv["Weight"] = this.auhp["Weight"];
                            this.auhv["ReplacementCode"] = this.auhp["ReplacementCode"];
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    this.auhp.Close();
                    break;
                case 3:
                    odbcCommand.CommandText =
                        "SELECT Warehouse.Carriage AS Carriage, Warehouse.Pallets AS Pallets, Warehouse.Packages AS Packages, Warehouse.Weight AS Weight, Warehouse.Transportation AS Transportation, ReplacementTable.AccountNo AS ReplacementCode, Replacements.Description AS Replacement FROM Warehouse LEFT OUTER JOIN Replacements ON replacements.ItemNo = Warehouse.ReplacementCode LEFT OUTER JOIN ReplacementTable ON Replacements.ReplacementNo = ReplacementTable.ReplacementNo WHERE Warehouse.AccountNo= ?";
                    odbcCommand.Parameters.AddWithValue("@AccountNo", this.aulj[position]["Number"].ToString().Trim());
                    this.auhp = odbcCommand.ExecuteReader();
                    if (this.auhp.HasRows)
                    {
                        try
                        {
                            this.auhp.Read();
                            this.auhv["Carriage"] = this.auhp["Carriage"];
                            this.auhv["Pallets"] = this.auhp["Pallets"];
                            this.auhv["Replacement"] = this.auhp["Replacement"];
                            this.auhv["Packages"] = this.auhp["Packages"];
                            this.auhv["Transportation"] = this.auhp["Transportation"];
                            this.auhv["Weight"] = this.auhp["Weight"];
                            this.auhv["ReplacementCode"] = this.auhp["ReplacementCode"];
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    this.auhp.Close();
                    break;
                case 4:
                    odbcCommand.CommandText =
                        "SELECT Carriers.Carriage AS Carriage, Carriers.Pallets AS Pallets, Carriers.Packages AS Packages, Carriers.Weight AS Weight, Carriers.Transportation AS Transportation, ReplacementTable.AccountNo AS ReplacementCode, Replacements.Description AS Replacement FROM Carriers LEFT OUTER JOIN Replacements ON Carriers.ReplacementCode = replacements.ItemNo LEFT OUTER JOIN ReplacementTable ON Replacements.ReplacementNo = ReplacementTable.ReplacementNo WHERE Carriers.AccountNo= ?";
                    odbcCommand.Parameters.AddWithValue("@AccountNo", this.aulj[position]["Number"].ToString().Trim());
                    this.auhp = odbcCommand.ExecuteReader();
                    if (this.auhp.HasRows)
                    {
                        try
                        {
                            this.auhp.Read();
                            this.auhv["Carriage"] = this.auhp["Carriage"];
                            this.auhv["Pallets"] = this.auhp["Pallets"];
                            this.auhv["Replacement"] = this.auhp["Replacement"];
                            this.auhv["Packages"] = this.auhp["Packages"];
                            this.auhv["Transportation"] = this.auhp["Transportation"];
                            this.auhv["Weight"] = this.auhp["Weight"];
                            this.auhv["ReplacementCode"] = this.auhp["ReplacementCode"];
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    this.auhp.Close();
                    break;
            }
            // The edit is committed, then auif is set again once all the fields have been
            // rewritten.
            this.auhv.EndEdit();
            this.auif = true;
            FrmMain.ConnectionStd.Close();
            // The amount boxes are reformatted after the copy, so new values appear with
            // space-separated digit groups.
            this.FormatAmounts();
        }

        private void OnNewClick(object e, EventArgs g)
        {
            this.NewInvoice();
        }

        /// <summary>
        /// Prepares the current invoice row as a new invoice: it marks the record changed, takes a
        /// new number of type "8" (per department when FrmMain.pbDepartmentNo is set) and resets
        /// the date to the program date. It does nothing when there are no invoice rows.
        /// </summary>
        private void NewInvoice()
        {
            if (this.auli.Count <= 0)
            {
                return;
            }
            if (!this.auhz)
            {
                this.MarkRecordChanged();
            }
            this.auif = true;
            if (FrmMain.pbDepartmentNo)
            {
                this.aulf.Text = this.auhy.GetNewNumberDep(FrmMain.pszDepartmentNo, "8");
            }
            else
            {
                this.aulf.Text = this.auhy.GetNewNumber("8");
            }
            this.aulf.Focus();
            // Setting the day before first makes the next assignment a real change of value, even
            // if the control already shows FrmMain.pdDate.
            this.aunm.Value = FrmMain.pdDate.AddDays(-1.0);
            this.aunm.Value = FrmMain.pdDate;
        }
    }
}
