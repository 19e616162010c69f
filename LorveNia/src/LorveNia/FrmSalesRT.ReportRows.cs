/*
 * Turns the invoices in gaa into printable rows in gbs. Each invoice gets at least one row, and it
 * gets another row, counted as a new page, whenever the per-row line slots fill up. For each
 * invoice a header row is built by AddReportRow. The invoice's item lines are read through fti and
 * written into numbered slot columns. Serial and lot details are fetched per item into further
 * slots, and totals go onto the invoice's last row. The page counter is passed by reference
 * through NewReportPage, so its final value can be written onto every row at the end as a page
 * label.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmSalesRT : MDIForm
    {
        /// <summary>
        /// Covers every row of gaa when gbt is checked, otherwise only the row at the current
        /// binding position. The open connection is shared by all commands until the loop ends.
        /// </summary>
        private void PrepareReportRows()
        {
            gnt();
            FrmMain.SetReportLines(ftc);
            string firstLabel = FrmMain.GetWord(bv.axad(47438));
            string secondLabel = FrmMain.GetWord(bv.axad(47424));

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            // Its scalar result is the invoice's item count. The page-break tests compare it with
            // itemNo so that no empty page is opened after the last item.
            OdbcCommand countCommand = new OdbcCommand();
            countCommand.Connection = FrmMain.ConnectionStd;
            countCommand.CommandText = bv.axad(321782);
            // Parameters are declared once here and only their values change per invoice, at the
            // assignments below.
            countCommand.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);

            OdbcCommand lotCommand = new OdbcCommand();
            lotCommand.Connection = FrmMain.ConnectionStd;
            lotCommand.CommandText = bv.axad(64061) + FrmMain.pszFalse + bv.axad(64239);
            lotCommand.Parameters.Add(bv.axad(19073), OdbcType.NVarChar, 15);
            lotCommand.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);

            OdbcCommand serialCommand = new OdbcCommand();
            serialCommand.Connection = FrmMain.ConnectionStd;
            serialCommand.CommandText = bv.axad(322387);
            serialCommand.Parameters.Add(bv.axad(4345), OdbcType.NVarChar, 15);
            serialCommand.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);

            try
            {
                // Any exception from clearing this table is swallowed, so the run continues
                // regardless.
                gae.Tables[bv.axad(58688)].Clear();
            }
            catch
            {
            }

            // Counts pages across all selected invoices. It grows once for each invoice after the
            // first and once per NewReportPage call. For example, two invoices where the first
            // overflows once end with pageNo 3.
            int pageNo = 1;
            int first;
            int last;
            if (gbt.Checked)
            {
                last = gaa.Count - 1;
                first = 0;
            }
            else
            {
                last = BindingContext[gaa].Position;
                first = last;
            }

            for (int i = first; i <= last; i++)
            {
                if (i > first)
                {
                    pageNo++;
                }
                // Find returns -1 when no match exists, and AddReportRow then leaves the customer
                // address unset.
                int customerIndex = gde.Find(gaa[i][bv.axad(18157)]);
                int pos = AddReportRow(i, customerIndex);

                gbs[pos][bv.axad(120255)] = gaa[i][bv.axad(18210)];
                double invoiceAmount = ReadDouble(gaa[i], bv.axad(18322));
                double paidAmount = ReadDouble(gaa[i], bv.axad(18874));
                gbs[pos][bv.axad(120232)] = gaa[i][bv.axad(18322)];
                // Balance is invoice amount minus paid, rounded. For example, 100 and 30 give 70.
                gbs[pos][bv.axad(119891)] = RoundAmount(invoiceAmount - paidAmount);
                // Also subtracts the difference of two further invoice fields. With 20 and 5
                // there, 100 − 30 − 15 gives 55.
                gbs[pos][bv.axad(119887)] = RoundAmount(invoiceAmount - paidAmount - (ReadDouble(gaa[i], bv.axad(18120)) - ReadDouble(gaa[i], bv.axad(33326))));
                gbs[pos][bv.axad(120231)] = gaa[i][bv.axad(18874)];

                object invoiceNo = gaa[i][bv.axad(18031)];
                fti.Parameters[bv.axad(18031)].Value = invoiceNo;
                countCommand.Parameters[bv.axad(18031)].Value = invoiceNo;
                lotCommand.Parameters[bv.axad(19073)].Value = invoiceNo;
                serialCommand.Parameters[bv.axad(4345)].Value = invoiceNo;

                // The scalar's text is parsed as an int; this bounds the item-based page breaks
                // below.
                int itemCount = int.Parse(countCommand.ExecuteScalar().ToString());
                fvh = fti.ExecuteReader();

                // lineNo is the slot suffix on the current row, from 1 to FrmMain.piReportLine.
                // itemNo counts the items handled. amountLineNo numbers only lines with a positive
                // quantity.
                int lineNo = 1;
                int itemNo = 1;
                int amountLineNo = 1;
                double netTotal = 0d;
                double amountTotal = 0d;
                double discountTotal = 0d;
                double quantityTotal = 0d;
                double extraQuantityTotal = 0d;

                while (fvh.Read())
                {
                    // Lines of this kind are skipped before any slot or counter is touched.
                    if (fvh[bv.axad(33108)].ToString().Trim() == bv.axad(64267))
                    {
                        continue;
                    }

                    // Every column name gets the slot number appended, so lineNo 3 writes columns
                    // ending in "3".
                    string suffix = lineNo.ToString();
                    string itemField = bv.axad(4542) + suffix;
                    string descriptionField = bv.axad(4525) + suffix;
                    string unitField = bv.axad(18387) + suffix;
                    string quantityField = bv.axad(16602) + suffix;
                    string priceField = bv.axad(18361) + suffix;
                    string discountField = bv.axad(16555) + suffix;
                    string netField = bv.axad(18336) + suffix;
                    string grossField = bv.axad(58829) + suffix;
                    string lineNoField = bv.axad(58821) + suffix;
                    string extraField = bv.axad(17936) + suffix;

                    gbs[pos][itemField] = fvh[bv.axad(4542)];
                    gbs[pos][descriptionField] = fvh[bv.axad(4525)];
                    string unit = FrmMain.GetDescription(fvh[bv.axad(18387)].ToString().Trim(), fyy);
                    gbs[pos][unitField] = unit;

                    double quantity = ReadNumber(fvh, bv.axad(16602));
                    // A zero or negative quantity prints blank but still adds to quantityTotal.
                    if (quantity > 0d)
                    {
                        if (FrmMain.pbIsQuantityOnly)
                        {
                            gbs[pos][quantityField] = quantity.ToString(FrmMain.pszNumberF0);
                        }
                        else
                        {
                            gbs[pos][quantityField] = quantity.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + gbs[pos][unitField].ToString().Trim();
                        }
                    }
                    else
                    {
                        gbs[pos][quantityField] = "";
                    }
                    quantityTotal += quantity;

                    // Rows of this kind print item, description, unit and quantity. They stop
                    // before pricing, after the line and item counters advance.
                    if (fvh[bv.axad(33108)].ToString().Trim() == bv.axad(4577))
                    {
                        // Opens a new page only when the row is full and items remain. With 10
                        // slots and 10 items, reaching slot 10 at item 10 adds no page. Resetting
                        // to 0 lets the increment below land on slot 1.
                        if (lineNo == FrmMain.piReportLine & itemCount > itemNo)
                        {
                            pos = NewReportPage(pos, ref pageNo, i, customerIndex);
                            lineNo = 0;
                        }
                        lineNo++;
                        itemNo++;
                        continue;
                    }

                    double price = ReadNumber(fvh, bv.axad(18361));
                    gbs[pos][priceField] = quantity > 0d ? price.ToString(FrmMain.pszNumberF000) : "";

                    double discount = ReadNumber(fvh, bv.axad(16555));
                    discountTotal += discount;
                    gbs[pos][discountField] = quantity > 0d ? discount.ToString(bv.axad(18363)) : "";

                    // amountTotal sums gross amounts, while netTotal sums amount minus discount.
                    // For example, 50 with discount 5 adds 50 and 45 respectively.
                    double amount = ReadNumber(fvh, bv.axad(18336));
                    if (quantity > 0d)
                    {
                        gbs[pos][grossField] = amount.ToString(bv.axad(18363));
                        gbs[pos][lineNoField] = amountLineNo.ToString();
                        amountLineNo++;
                    }
                    else
                    {
                        gbs[pos][grossField] = "";
                    }
                    amountTotal += amount;
                    amount -= discount;
                    netTotal += amount;
                    gbs[pos][netField] = quantity > 0d ? amount.ToString(bv.axad(18363)) : "";

                    // Serial numbers fill the description column of the following slots. Up to
                    // FrmMain.piSerial of them are joined per slot.
                    if (fvh[bv.axad(33108)].ToString().Trim() == bv.axad(18222))
                    {
                        if (lineNo == FrmMain.piReportLine)
                        {
                            pos = NewReportPage(pos, ref pageNo, i, customerIndex);
                            lineNo = 0;
                        }
                        lineNo++;
                        serialCommand.Parameters[bv.axad(4542)].Value = fvh[bv.axad(4542)];
                        OdbcDataReader serials = serialCommand.ExecuteReader();
                        int serialCount = 0;
                        string text = "";
                        while (serials.Read())
                        {
                            if (serialCount == 0)
                            {
                                text = serials[bv.axad(33428)].ToString().Trim();
                            }
                            else
                            {
                                text = text + bv.axad(58858) + serials[bv.axad(33428)].ToString().Trim();
                            }
                            // The accumulating text is rewritten on each read, so the slot always
                            // holds the serials gathered so far.
                            gbs[pos][bv.axad(4525) + lineNo.ToString()] = text;
                            serialCount++;
                            // For example, with piSerial 3 and five serials, one slot gets three
                            // and the next gets two.
                            if (serialCount == FrmMain.piSerial)
                            {
                                serialCount = 0;
                                lineNo++;
                            }
                            if (lineNo == FrmMain.piReportLine)
                            {
                                // Reset to 1 rather than 0 because no increment follows inside
                                // this loop.
                                pos = NewReportPage(pos, ref pageNo, i, customerIndex);
                                lineNo = 1;
                            }
                        }
                        // Undoes the step to an unused slot. This happens when no serials were
                        // read, or when the last slot was filled exactly.
                        if (serialCount == 0)
                        {
                            lineNo--;
                        }
                        serials.Close();
                    }

                    // Each lot takes one slot with its labelled descriptions, then the lot
                    // quantity and the line's unit.
                    if (fvh[bv.axad(33108)].ToString().Trim() == bv.axad(33090))
                    {
                        if (lineNo == FrmMain.piReportLine)
                        {
                            pos = NewReportPage(pos, ref pageNo, i, customerIndex);
                            lineNo = 0;
                        }
                        lineNo++;
                        lotCommand.Parameters[bv.axad(4542)].Value = fvh[bv.axad(4542)];
                        OdbcDataReader lots = lotCommand.ExecuteReader();
                        while (lots.Read())
                        {
                            double lotQuantity = ReadNumber(lots, bv.axad(16602));
                            string text = "";
                            string description = FrmMain.GetDescription(lots[bv.axad(36322)].ToString().Trim(), fzk);
                            // Each description is added only when GetDescription returns text. The
                            // separator before secondLabel is used only when the first part is
                            // present.
                            if (!string.IsNullOrEmpty(description))
                            {
                                text = firstLabel + bv.axad(58848) + description;
                            }
                            description = FrmMain.GetDescription(lots[bv.axad(36280)].ToString().Trim(), fzl);
                            if (!string.IsNullOrEmpty(description))
                            {
                                if (!string.IsNullOrEmpty(text))
                                {
                                    text = text + bv.axad(64276) + secondLabel + bv.axad(58848) + description;
                                }
                                else
                                {
                                    text = secondLabel + bv.axad(58848) + description;
                                }
                            }
                            text = text + bv.axad(58855) + lotQuantity.ToString(bv.axad(59240)) + bv.axad(4589) + unit;
                            gbs[pos][bv.axad(4525) + lineNo.ToString()] = text;
                            if (lineNo == FrmMain.piReportLine)
                            {
                                pos = NewReportPage(pos, ref pageNo, i, customerIndex);
                                lineNo = 0;
                            }
                            lineNo++;
                        }
                        // Steps back from the slot left unused by the last increment, or from the
                        // increment before the loop if no lots were read. The shared increment
                        // below then lands on the next free slot.
                        lineNo--;
                        lots.Close();
                    }

                    // For these two kinds an extra quantity is printed and totalled. The unit
                    // comes from the fzz row, and only when the item is found there.
                    if (fvh[bv.axad(33108)].ToString().Trim() == bv.axad(64356) || fvh[bv.axad(33108)].ToString().Trim() == bv.axad(33145))
                    {
                        double extraQuantity = ReadNumber(fvh, bv.axad(16636));
                        extraQuantityTotal += extraQuantity;
                        int itemIndex = fzz.Find(fvh[bv.axad(4542)]);
                        if (itemIndex != -1)
                        {
                            // Picks column 58779 when the line's unit equals the fzz row's unit in
                            // column 18387, otherwise column 18387.
                            string unitColumn = fvh[bv.axad(18387)].ToString().Trim() == fzz[itemIndex][bv.axad(18387)].ToString().Trim()
                                ? bv.axad(58779)
                                : bv.axad(18387);
                            gbs[pos][extraField] = extraQuantity.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + FrmMain.GetDescription(fzz[itemIndex][unitColumn].ToString().Trim(), fyy);
                        }
                    }

                    // Same full-row test as for the first line kind, applied to every other
                    // printed line.
                    if (lineNo == FrmMain.piReportLine & itemCount > itemNo)
                    {
                        pos = NewReportPage(pos, ref pageNo, i, customerIndex);
                        lineNo = 0;
                    }
                    lineNo++;
                    itemNo++;
                }
                fvh.Close();

                bool discountIncluded;
                try
                {
                    // A failed cast, as with DBNull, counts as not included.
                    discountIncluded = (bool)gaa[i][bv.axad(16780)];
                }
                catch
                {
                    discountIncluded = false;
                }
                double invoiceDiscount = ReadDouble(gaa[i], bv.axad(33326));
                double invoiceCharge = ReadDouble(gaa[i], bv.axad(57317));
                // Adds the line discounts back and subtracts the charge. For example, gross 100
                // with discount 10 gives 90, and with charge 5 it gives 95. An excluded invoice
                // discount of 8 then leaves 87.
                netTotal = netTotal - invoiceCharge + discountTotal;
                if (!discountIncluded)
                {
                    netTotal -= invoiceDiscount;
                }

                // Totals and footer fields go only on the invoice's last row, pos. Earlier rows of
                // the same invoice carry only their page number.
                gbs[pos][bv.axad(20014)] = FrmMain.GetDescription(gaa[i][bv.axad(20014)].ToString().Trim(), fyq);
                gbs[pos][bv.axad(20351)] = gaa[i][bv.axad(20351)];
                gbs[pos][bv.axad(33326)] = gaa[i][bv.axad(33326)];
                gbs[pos][bv.axad(57317)] = gaa[i][bv.axad(57317)];
                gbs[pos][bv.axad(58762)] = netTotal;
                gbs[pos][bv.axad(58458)] = amountTotal;
                gbs[pos][bv.axad(18120)] = gaa[i][bv.axad(18120)];
                gbs[pos][bv.axad(58857)] = pageNo;
                gbs[pos][bv.axad(58461)] = fvr.StrNumber(gaa[i][bv.axad(18120)].ToString().Trim(), gaa[i][bv.axad(16761)]);
                gbs[pos][bv.axad(58443)] = quantityTotal;
                gbs[pos][bv.axad(58439)] = extraQuantityTotal;
                gbs[pos][bv.axad(58813)] = fwy;
                gbs[pos][bv.axad(58792)] = fxc;
                try
                {
                    // A failed commit is reported in a message box, and the loop moves on to the
                    // next invoice.
                    gbs[pos].EndEdit();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            FrmMain.ConnectionStd.Close();

            for (int k = 0; k < gbs.Count; k++)
            {
                // Labels every row in gbs as its position out of the final page count. For
                // example, row 2 of 3 gets 2, the separator and 3.
                gbs[k][bv.axad(85760)] = (k + 1).ToString() + bv.axad(4591) + pageNo;
                gbs[k].EndEdit();
            }
        }

        /// <summary>
        /// Appends a row through the binding manager and returns its position as the new pos. It
        /// copies the invoice's header fields and addresses onto that row, so every page of an
        /// invoice repeats the same header.
        /// </summary>
        private int AddReportRow(int invoiceIndex, int customerIndex)
        {
            BindingContext[gbs].AddNew();
            int pos = BindingContext[gbs].Position;
            DataRowView invoice = gaa[invoiceIndex];
            FrmMain.SetCompanyAddress(gbs[pos].Row);
            gbs[pos][bv.axad(58729)] = invoice[bv.axad(18031)];
            gbs[pos][bv.axad(58726)] = invoice[bv.axad(4334)];
            gbs[pos][bv.axad(18031)] = invoice[bv.axad(18031)];
            gbs[pos][bv.axad(18157)] = invoice[bv.axad(18157)];
            gbs[pos][bv.axad(4334)] = invoice[bv.axad(4334)];
            gbs[pos][bv.axad(32867)] = invoice[bv.axad(32867)];
            gbs[pos][bv.axad(36810)] = invoice[bv.axad(36810)];
            gbs[pos][bv.axad(32655)] = invoice[bv.axad(32655)];
            gbs[pos][bv.axad(18471)] = invoice[bv.axad(18471)];
            gbs[pos][bv.axad(19669)] = invoice[bv.axad(19669)];
            gbs[pos][bv.axad(20148)] = invoice[bv.axad(20148)];
            gbs[pos][bv.axad(20221)] = invoice[bv.axad(20221)];
            gbs[pos][bv.axad(18092)] = invoice[bv.axad(18092)];
            gbs[pos][bv.axad(20400)] = invoice[bv.axad(20400)];
            if (customerIndex != -1)
            {
                // Skipped when the customer lookup found nothing, signalled by -1.
                FrmMain.SetCustomerAddress(gbs[pos].Row, gde[customerIndex].Row);
            }
            FrmMain.SetShipAddress(gbs[pos].Row, invoice.Row);
            return pos;
        }

        /// <summary>
        /// Stamps the current page number on the finished row and commits it. It then advances the
        /// caller's counter through the ref parameter and returns a fresh header row for the same
        /// invoice.
        /// </summary>
        private int NewReportPage(int pos, ref int pageNo, int invoiceIndex, int customerIndex)
        {
            gbs[pos].EndEdit();
            gbs[pos][bv.axad(58857)] = pageNo;
            gbs[pos].EndEdit();
            pageNo++;
            return AddReportRow(invoiceIndex, customerIndex);
        }

        /// <summary>
        /// Parses the column's text. Empty, DBNull or non-numeric values, or any failed lookup,
        /// yield 0.
        /// </summary>
        private static double ReadNumber(IDataRecord record, string column)
        {
            try
            {
                return double.Parse(record[column].ToString());
            }
            catch
            {
                return 0d;
            }
        }

        /// <summary>
        /// The unboxing cast succeeds only when the stored value is a double. DBNull or any other
        /// type falls back to 0.
        /// </summary>
        private static double ReadDouble(DataRowView row, string column)
        {
            try
            {
                return (double)row[column];
            }
            catch
            {
                return 0d;
            }
        }

        /// <summary>
        /// Rounds through decimal to FrmMain.piDecimal places using the FrmMain.pMRound midpoint
        /// rule. For example, 12.345 at two places gives 12.35 with AwayFromZero and 12.34 with
        /// ToEven.
        /// </summary>
        private static double RoundAmount(double value)
        {
            return Convert.ToDouble(Math.Round(Convert.ToDecimal(value), FrmMain.piDecimal, FrmMain.pMRound));
        }
    }
}
