/*
 * Builds the rows that the purchase order reports print, in two forms. BuildPagedReportData walks
 * the chosen adzz orders and reads each order's lines through adtj, plus count, serial and lot
 * queries on FrmMain.ConnectionStd. It flattens them into aeaf rows, each holding a fixed number
 * of numbered line slots, with the order header copied onto every row and the totals on the last.
 * BuildFormReportData takes only the current adzz order, writes one header row into aeat and one
 * aeav row per line of advn, and runs no queries. Both drop item lines with zero quantity and the
 * blank lines that follow them in the same way, look up adzy by item and units through adza, and
 * blank money values when FrmMain.pbIsHidePrice is set.
 */
using System;
using System.Data;
using System.Data.Odbc;

namespace LorveNia
{
    public partial class FrmPurchaseOrderRG1C : MDIForm
    {
        /// <summary>
        /// Fills one report row per printed page of each selected order. Every row holds
        /// FrmMain.piReportLine numbered line slots, and the column names are built from the slot
        /// number (for example, slot 3 uses the item column name followed by "3"). Sub-lines from
        /// the two detail queries go into the receipt slots under the item that owns them. When the
        /// slots run out, the next row is started with a copy of the order header, and page numbers
        /// run on from one order to the next.
        /// </summary>
        private void BuildPagedReportData()
        {
            FrmMain.SetReportLines(this.adta);
            // Both labels are read once per call and used only as prefixes in the lot sub-line
            // text built further down.
            string locationLabel = FrmMain.GetWord(bv.axad(47438));
            string lotLabel = FrmMain.GetWord(bv.axad(47424));
            string description = "";
            // All three commands below share this connection, and it is closed at the end of the
            // method after the last order is built.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            OdbcDataReader reader;
            // Each command is built once with its parameters and reused for every order and item.
            // Only the parameter values change later, looked up by the same names, so renaming a
            // parameter here means changing those lookups too.
            OdbcCommand countCommand = new OdbcCommand();
            OdbcCommand lotCommand = new OdbcCommand();
            countCommand.Connection = FrmMain.ConnectionStd;
            lotCommand.Connection = FrmMain.ConnectionStd;
            // countCommand takes only the order key and returns a single count, which is read at
            // the start of each order.
            countCommand.CommandText = bv.axad(864509);
            countCommand.Parameters.Add(bv.axad(40268), OdbcType.NVarChar, 15);
            // lotCommand's text is joined from two pieces around FrmMain.pszFalse. Unlike the
            // other two commands, its order-key parameter is added under the name from
            // bv.axad(19073).
            lotCommand.CommandText = bv.axad(64061) + FrmMain.pszFalse + bv.axad(64239);
            lotCommand.Parameters.Add(bv.axad(19073), OdbcType.NVarChar, 15);
            lotCommand.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            // serialCommand takes the order key and the item key. The item key is set for each
            // line just before the command runs.
            OdbcCommand serialCommand = new OdbcCommand();
            serialCommand.Connection = FrmMain.ConnectionStd;
            serialCommand.CommandText = bv.axad(879888);
            serialCommand.Parameters.Add(bv.axad(40268), OdbcType.NVarChar, 15);
            serialCommand.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            // rowIndex points at the aeaf row being filled. It moves whenever a page break adds a
            // new row, and all writes after that go to the new row.
            int rowIndex, vendorIndex, serialCount, lineNo, lastIndex, firstIndex, promoIndex, pageNo;
            int itemCount = 0;
            int totalItems;
            // seqNo numbers only the lines that have a positive quantity and restarts at zero for
            // each order.
            int seqNo = 0;
            double amount, difference, totalDifference;
            double totalAmount = 0.0;
            double totalQty = 0.0;
            double totalPromo = 0.0;
            double qty, price;
            bool taxInclusive;
            string idColumn, receiptColumn, serialText, unitColumn, unitDesc, qtyColumn, priceColumn, amountColumn, diffColumn, taxKindColumn, seqColumn, planColumn;
            string inventoryId = "";
            string lastInventoryId = "";
            // Any exception from clearing the earlier report rows is ignored, and building goes
            // on.
            try
            {
                this.aead.Tables[bv.axad(110900)].Clear();
            }
            catch
            {
            }
            // pageNo is set only here, so numbering does not restart per order: if the first order
            // fills pages 1 and 2, the next order's first row is page 3.
            pageNo = 1;
            // When aefb is checked, every row of adzz is printed (a view of 4 rows gives indexes 0
            // to 3). Otherwise only the row at the current binding position is printed.
            if (this.aefb.Checked)
            {
                lastIndex = this.adzz.Count - 1;
                firstIndex = 0;
            }
            else
            {
                lastIndex = this.BindingContext[this.adzz].Position;
                firstIndex = lastIndex;
            }
            for (int i = firstIndex; i <= lastIndex; i++)
            {
                // Moves past the last page of the previous order; the first order keeps the
                // starting page.
                if (i > firstIndex)
                {
                    pageNo++;
                }
                // AddNew both creates the row and makes it current, so its Position gives the
                // index used for every write into it.
                this.BindingContext[this.aeaf].AddNew();
                rowIndex = this.BindingContext[this.aeaf].Position;
                // Find returns -1 when the order's value in column bv.axad(18157) has no match in
                // dvVendor, and the customer address is then left unset.
                vendorIndex = this.dvVendor.Find(this.adzz[i][bv.axad(18157)]);
                FrmMain.SetCompanyAddress(this.aeaf[rowIndex].Row);
                // The header block copies order columns into the row, three of them under
                // different names and two turned into descriptions through adzc and adyr. The same
                // block is repeated at every page break below and must be kept in step.
                this.aeaf[rowIndex][bv.axad(40268)] = this.adzz[i][bv.axad(40268)];
                this.aeaf[rowIndex][bv.axad(99872)] = this.adzz[i][bv.axad(99872)];
                this.aeaf[rowIndex][bv.axad(98009)] = this.adzz[i][bv.axad(98009)];
                this.aeaf[rowIndex][bv.axad(84861)] = this.adzz[i][bv.axad(84861)];
                this.aeaf[rowIndex][bv.axad(58653)] = this.adzz[i][bv.axad(17979)];
                this.aeaf[rowIndex][bv.axad(18157)] = this.adzz[i][bv.axad(18157)];
                this.aeaf[rowIndex][bv.axad(16761)] = FrmMain.GetDescription(this.adzz[i][bv.axad(16761)].ToString().Trim(), this.adzc);
                this.aeaf[rowIndex][bv.axad(98000)] = this.adzz[i][bv.axad(98000)];
                this.aeaf[rowIndex][bv.axad(20148)] = this.adzz[i][bv.axad(20148)];
                this.aeaf[rowIndex][bv.axad(49854)] = this.adzz[i][bv.axad(49854)];
                this.aeaf[rowIndex][bv.axad(20400)] = FrmMain.GetDescription(this.adzz[i][bv.axad(20400)].ToString().Trim(), this.adyr);
                this.aeaf[rowIndex][bv.axad(33737)] = this.adzz[i][bv.axad(33737)];
                this.aeaf[rowIndex][bv.axad(33685)] = this.adzz[i][bv.axad(33685)];
                this.aeaf[rowIndex][bv.axad(58659)] = this.adzz[i][bv.axad(57267)];
                this.aeaf[rowIndex][bv.axad(58834)] = this.adzz[i][bv.axad(57256)];
                if (vendorIndex != -1)
                {
                    FrmMain.SetCustomerAddress(this.aeaf[rowIndex].Row, this.dvVendor[vendorIndex].Row);
                }
                FrmMain.SetShipAddress(this.aeaf[rowIndex].Row, this.adzz[i].Row);
                // The order key is bound to adtj and to the three local commands before any of
                // them runs, and each keeps it until the next order rebinds it.
                this.adtj.Parameters[bv.axad(40268)].Value = this.adzz[i][bv.axad(40268)];
                countCommand.Parameters[bv.axad(40268)].Value = this.adzz[i][bv.axad(40268)];
                lotCommand.Parameters[bv.axad(19073)].Value = this.adzz[i][bv.axad(40268)];
                serialCommand.Parameters[bv.axad(40268)].Value = this.adzz[i][bv.axad(40268)];
                // totalItems is compared with itemCount after each line, so a full row is followed
                // by a new one only while more lines are expected.
                totalItems = int.Parse(countCommand.ExecuteScalar().ToString());
                // itemCount starts at 1 and counts only the lines that pass the skip checks below.
                itemCount = 1;
                seqNo = 0;
                // advi stays open while the serial and lot readers run for its lines, and it is
                // closed after the last line of the order.
                this.advi = this.adtj.ExecuteReader();
                // Slot numbers start at 1 on each order's first row, and the quantity and money
                // totals are kept per order.
                lineNo = 1;
                totalDifference = 0.0;
                totalAmount = 0.0;
                totalQty = 0.0;
                totalPromo = 0.0;
                while (this.advi.Read())
                {
                    inventoryId = this.advi[bv.axad(4542)].ToString();
                    try
                    {
                        // A quantity that cannot be parsed, including an empty value, counts as
                        // zero.
                        qty = double.Parse(this.advi[bv.axad(16602)].ToString());
                    }
                    catch
                    {
                        qty = 0.0;
                    }
                    // An item with zero quantity is dropped and clears lastInventoryId. A line
                    // with no item is kept only while lastInventoryId still holds an item. A line
                    // with a non-zero quantity is kept and becomes lastInventoryId. For the lines
                    // A (5), blank, B (0), blank, only A and the first blank print.
                    if (string.IsNullOrEmpty(inventoryId) && string.IsNullOrEmpty(lastInventoryId))
                    {
                        continue;
                    }
                    if (qty == 0.0)
                    {
                        if (!string.IsNullOrEmpty(inventoryId))
                        {
                            lastInventoryId = "";
                            continue;
                        }
                    }
                    else
                    {
                        lastInventoryId = inventoryId;
                    }
                    // These names address the slot of the item line itself; any serial or lot
                    // sub-lines take the slots after it.
                    idColumn = bv.axad(4542) + lineNo.ToString();
                    receiptColumn = bv.axad(4525) + lineNo.ToString();
                    unitColumn = bv.axad(18387) + lineNo.ToString();
                    qtyColumn = bv.axad(16602) + lineNo.ToString();
                    priceColumn = bv.axad(18361) + lineNo.ToString();
                    amountColumn = bv.axad(16555) + lineNo.ToString();
                    diffColumn = bv.axad(18336) + lineNo.ToString();
                    taxKindColumn = bv.axad(58876) + lineNo.ToString();
                    planColumn = bv.axad(17936) + lineNo.ToString();
                    seqColumn = bv.axad(58821) + lineNo.ToString();
                    this.aeaf[rowIndex][idColumn] = this.advi[bv.axad(4542)];
                    this.aeaf[rowIndex][receiptColumn] = this.advi[bv.axad(4525)];
                    // unitDesc is kept for the lot sub-lines below, which print the owning item's
                    // unit after each lot quantity.
                    unitDesc = FrmMain.GetDescription(this.advi[bv.axad(18387)].ToString().Trim(), this.adza);
                    this.aeaf[rowIndex][unitColumn] = unitDesc;
                    this.aeaf[rowIndex][taxKindColumn] = this.advi[bv.axad(16512)];
                    this.aeaf[rowIndex][planColumn] = this.advi[bv.axad(17936)];
                    // Only a positive quantity prints and takes a sequence number. For 12 it
                    // writes 12 in FrmMain.pszNumberF0 format, followed by bv.axad(4589) and the
                    // trimmed unit description unless FrmMain.pbIsQuantityOnly is set. Blank lines
                    // and lines with a negative quantity get an empty cell.
                    if (qty > 0.0)
                    {
                        if (FrmMain.pbIsQuantityOnly)
                        {
                            this.aeaf[rowIndex][qtyColumn] = qty.ToString(FrmMain.pszNumberF0);
                        }
                        else
                        {
                            this.aeaf[rowIndex][qtyColumn] = qty.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + this.aeaf[rowIndex][unitColumn].ToString().Trim();
                        }
                        seqNo++;
                        this.aeaf[rowIndex][seqColumn] = seqNo.ToString();
                    }
                    else
                    {
                        this.aeaf[rowIndex][qtyColumn] = "";
                    }
                    // The total adds every kept line's quantity, zero and negative values
                    // included.
                    totalQty += qty;
                    try
                    {
                        price = double.Parse(this.advi[bv.axad(18361)].ToString());
                    }
                    catch
                    {
                        price = 0.0;
                    }
                    // A zero, negative or unparseable price prints as an empty cell.
                    if (price > 0.0)
                    {
                        this.aeaf[rowIndex][priceColumn] = price.ToString(FrmMain.pszNumberF000);
                    }
                    else
                    {
                        this.aeaf[rowIndex][priceColumn] = "";
                    }
                    try
                    {
                        amount = double.Parse(this.advi[bv.axad(16555)].ToString());
                    }
                    catch
                    {
                        amount = 0.0;
                    }
                    // totalAmount takes every kept line's amount, while the amount cell below is
                    // filled only for lines with a positive quantity.
                    totalAmount += amount;
                    if (qty > 0.0)
                    {
                        this.aeaf[rowIndex][amountColumn] = amount.ToString(bv.axad(18363));
                    }
                    else
                    {
                        this.aeaf[rowIndex][amountColumn] = "";
                    }
                    // difference is the rounded product of quantity and price minus the stored
                    // amount. Going through decimal lets a midpoint round by FrmMain.pMRound. For
                    // example, quantity 3 at price 1.335 gives 4.005, which becomes 4.01 with
                    // MidpointRounding.AwayFromZero and piDecimal 2, so an amount of 4.00 leaves
                    // 0.01.
                    difference = Convert.ToDouble(Math.Round(Convert.ToDecimal(qty * price), FrmMain.piDecimal, FrmMain.pMRound));
                    difference -= amount;
                    totalDifference += difference;
                    if (qty > 0.0)
                    {
                        this.aeaf[rowIndex][diffColumn] = difference.ToString(bv.axad(18363));
                        this.aeaf[rowIndex][seqColumn] = seqNo.ToString();
                    }
                    else
                    {
                        this.aeaf[rowIndex][diffColumn] = "";
                    }
                    // Hiding prices blanks the three money cells after they were filled. The
                    // running totals still include them, and the order totals are zeroed
                    // separately at the end.
                    if (FrmMain.pbIsHidePrice)
                    {
                        this.aeaf[rowIndex][amountColumn] = "";
                        this.aeaf[rowIndex][priceColumn] = "";
                        this.aeaf[rowIndex][diffColumn] = "";
                    }
                    // When column bv.axad(33108) equals bv.axad(18222), serialCommand supplies
                    // sub-lines. Values are joined with bv.axad(58858) into one slot until
                    // FrmMain.piSerial of them are held, and then the next slot is used. With
                    // piSerial 3 and five values after an item in slot 4, slot 5 holds three
                    // values and slot 6 holds two.
                    if (this.advi[bv.axad(33108)].ToString().Trim() == bv.axad(18222))
                    {
                        // Steps to the first slot after the item before the first value is
                        // written.
                        lineNo++;
                        serialCommand.Parameters[bv.axad(4542)].Value = this.advi[bv.axad(4542)];
                        reader = serialCommand.ExecuteReader();
                        serialCount = 0;
                        serialText = "";
                        while (reader.Read())
                        {
                            // If the next slot lies past the end of the page, the current row is
                            // stamped with its page number and committed. A new row with the same
                            // header is added, and the remaining values continue from slot 1.
                            if (lineNo > FrmMain.piReportLine)
                            {
                                this.aeaf[rowIndex].EndEdit();
                                this.aeaf[rowIndex][bv.axad(58857)] = pageNo;
                                this.aeaf[rowIndex].EndEdit();
                                pageNo++;
                                this.BindingContext[this.aeaf].AddNew();
                                rowIndex = this.BindingContext[this.aeaf].Position;
                                FrmMain.SetCompanyAddress(this.aeaf[rowIndex].Row);
                                this.aeaf[rowIndex][bv.axad(40268)] = this.adzz[i][bv.axad(40268)];
                                this.aeaf[rowIndex][bv.axad(99872)] = this.adzz[i][bv.axad(99872)];
                                this.aeaf[rowIndex][bv.axad(98009)] = this.adzz[i][bv.axad(98009)];
                                this.aeaf[rowIndex][bv.axad(84861)] = this.adzz[i][bv.axad(84861)];
                                this.aeaf[rowIndex][bv.axad(58653)] = this.adzz[i][bv.axad(17979)];
                                this.aeaf[rowIndex][bv.axad(18157)] = this.adzz[i][bv.axad(18157)];
                                this.aeaf[rowIndex][bv.axad(16761)] = FrmMain.GetDescription(this.adzz[i][bv.axad(16761)].ToString().Trim(), this.adzc);
                                this.aeaf[rowIndex][bv.axad(98000)] = this.adzz[i][bv.axad(98000)];
                                this.aeaf[rowIndex][bv.axad(20148)] = this.adzz[i][bv.axad(20148)];
                                this.aeaf[rowIndex][bv.axad(49854)] = this.adzz[i][bv.axad(49854)];
                                this.aeaf[rowIndex][bv.axad(20400)] = FrmMain.GetDescription(this.adzz[i][bv.axad(20400)].ToString().Trim(), this.adyr);
                                this.aeaf[rowIndex][bv.axad(33737)] = this.adzz[i][bv.axad(33737)];
                                this.aeaf[rowIndex][bv.axad(33685)] = this.adzz[i][bv.axad(33685)];
                                this.aeaf[rowIndex][bv.axad(58659)] = this.adzz[i][bv.axad(57267)];
                                this.aeaf[rowIndex][bv.axad(58834)] = this.adzz[i][bv.axad(57256)];
                                if (vendorIndex != -1)
                                {
                                    FrmMain.SetCustomerAddress(this.aeaf[rowIndex].Row, this.dvVendor[vendorIndex].Row);
                                }
                                FrmMain.SetShipAddress(this.aeaf[rowIndex].Row, this.adzz[i].Row);
                                lineNo = 1;
                            }
                            // The first value of each slot starts fresh text and later values are
                            // appended. The whole text so far is rewritten into the slot on every
                            // read.
                            if (serialCount == 0)
                            {
                                serialText = reader[bv.axad(33428)].ToString().Trim();
                            }
                            else
                            {
                                serialText = serialText + bv.axad(58858) + reader[bv.axad(33428)].ToString().Trim();
                            }
                            receiptColumn = bv.axad(4525) + lineNo.ToString();
                            this.aeaf[rowIndex][receiptColumn] = serialText;
                            serialCount++;
                            // When FrmMain.piSerial is zero or negative this never matches,
                            // because serialCount is at least 1 here, so all values share one
                            // slot.
                            if (serialCount == FrmMain.piSerial)
                            {
                                serialCount = 0;
                                lineNo++;
                            }
                        }
                        // A count of zero means the last slot was filled exactly or never used, so
                        // lineNo steps back to the last slot written, or to the item's own slot if
                        // no rows came back. With three values and piSerial 3, lineNo had moved to
                        // slot 6 and returns to 5.
                        if (serialCount == 0)
                        {
                            lineNo--;
                        }
                        reader.Close();
                    }
                    // When column bv.axad(33108) equals bv.axad(33090), lotCommand returns rows
                    // that each take a slot of their own, with no grouping.
                    if (this.advi[bv.axad(33108)].ToString().Trim() == bv.axad(33090))
                    {
                        lineNo++;
                        lotCommand.Parameters[bv.axad(4542)].Value = this.advi[bv.axad(4542)];
                        reader = lotCommand.ExecuteReader();
                        serialText = "";
                        while (reader.Read())
                        {
                            try
                            {
                                // qty is reused here for the sub-line quantity. The line totals
                                // were already added above, so they are not affected.
                                qty = double.Parse(reader[bv.axad(16602)].ToString());
                            }
                            catch
                            {
                                qty = 0.0;
                            }
                            // The text is rebuilt for each row: the location part if its
                            // description is found in adzp, then the lot part from adzq, joined
                            // with bv.axad(64276) when both exist. It ends with bv.axad(58855),
                            // the quantity and the owning item's unit. With neither description,
                            // the text starts directly with bv.axad(58855).
                            serialText = "";
                            description = FrmMain.GetDescription(reader[bv.axad(36322)].ToString().Trim(), this.adzp);
                            if (!string.IsNullOrEmpty(description))
                            {
                                serialText = locationLabel + bv.axad(58848) + description;
                            }
                            description = FrmMain.GetDescription(reader[bv.axad(36280)].ToString().Trim(), this.adzq);
                            if (!string.IsNullOrEmpty(description))
                            {
                                if (!string.IsNullOrEmpty(serialText))
                                {
                                    serialText = serialText + bv.axad(64276) + lotLabel + bv.axad(58848) + description;
                                }
                                else
                                {
                                    serialText = lotLabel + bv.axad(58848) + description;
                                }
                            }
                            serialText = serialText + bv.axad(58855) + qty.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + unitDesc;
                            // The page check comes before the write, so a sub-line that would fall
                            // past the last slot goes to slot 1 of a new row instead.
                            if (lineNo > FrmMain.piReportLine)
                            {
                                this.aeaf[rowIndex].EndEdit();
                                this.aeaf[rowIndex][bv.axad(58857)] = pageNo;
                                this.aeaf[rowIndex].EndEdit();
                                pageNo++;
                                this.BindingContext[this.aeaf].AddNew();
                                rowIndex = this.BindingContext[this.aeaf].Position;
                                FrmMain.SetCompanyAddress(this.aeaf[rowIndex].Row);
                                this.aeaf[rowIndex][bv.axad(40268)] = this.adzz[i][bv.axad(40268)];
                                this.aeaf[rowIndex][bv.axad(99872)] = this.adzz[i][bv.axad(99872)];
                                this.aeaf[rowIndex][bv.axad(98009)] = this.adzz[i][bv.axad(98009)];
                                this.aeaf[rowIndex][bv.axad(84861)] = this.adzz[i][bv.axad(84861)];
                                this.aeaf[rowIndex][bv.axad(58653)] = this.adzz[i][bv.axad(17979)];
                                this.aeaf[rowIndex][bv.axad(18157)] = this.adzz[i][bv.axad(18157)];
                                this.aeaf[rowIndex][bv.axad(16761)] = FrmMain.GetDescription(this.adzz[i][bv.axad(16761)].ToString().Trim(), this.adzc);
                                this.aeaf[rowIndex][bv.axad(98000)] = this.adzz[i][bv.axad(98000)];
                                this.aeaf[rowIndex][bv.axad(20148)] = this.adzz[i][bv.axad(20148)];
                                this.aeaf[rowIndex][bv.axad(49854)] = this.adzz[i][bv.axad(49854)];
                                this.aeaf[rowIndex][bv.axad(20400)] = FrmMain.GetDescription(this.adzz[i][bv.axad(20400)].ToString().Trim(), this.adyr);
                                this.aeaf[rowIndex][bv.axad(33737)] = this.adzz[i][bv.axad(33737)];
                                this.aeaf[rowIndex][bv.axad(33685)] = this.adzz[i][bv.axad(33685)];
                                this.aeaf[rowIndex][bv.axad(58659)] = this.adzz[i][bv.axad(57267)];
                                this.aeaf[rowIndex][bv.axad(58834)] = this.adzz[i][bv.axad(57256)];
                                if (vendorIndex != -1)
                                {
                                    FrmMain.SetCustomerAddress(this.aeaf[rowIndex].Row, this.dvVendor[vendorIndex].Row);
                                }
                                FrmMain.SetShipAddress(this.aeaf[rowIndex].Row, this.adzz[i].Row);
                                // Set to 1, the first slot of the new page.
                                lineNo = 1;
                            }
                            receiptColumn = bv.axad(4525) + lineNo.ToString();
                            this.aeaf[rowIndex][receiptColumn] = serialText;
                            lineNo++;
                        }
                        // The loop leaves lineNo one past the last slot written. Stepping back
                        // makes it point at that slot, or at the item's slot if no rows came back,
                        // ready for the common increment below.
                        lineNo--;
                        reader.Close();
                    }
                    // For the two column bv.axad(33108) values matched here, the quantity in
                    // column bv.axad(16636) is added to totalPromo. When that quantity is
                    // positive, it replaces the item's planColumn cell with the quantity and a
                    // unit taken from the adzy row for the item.
                    if ((this.advi[bv.axad(33108)].ToString().Trim() == bv.axad(64356)) || (this.advi[bv.axad(33108)].ToString().Trim() == bv.axad(33145)))
                    {
                        try
                        {
                            qty = double.Parse(this.advi[bv.axad(16636)].ToString());
                        }
                        catch
                        {
                            qty = 0.0;
                        }
                        totalPromo += qty;
                        if (qty > 0.0)
                        {
                            // With no adzy row for the item, the planColumn cell keeps the value
                            // written earlier.
                            promoIndex = this.adzy.Find(this.advi[bv.axad(4542)]);
                            if (promoIndex != -1)
                            {
                                // When the line's unit equals the adzy row's unit, that row's
                                // column bv.axad(58779) is described. Otherwise the adzy row's own
                                // unit is described.
                                if (this.advi[bv.axad(18387)].ToString().Trim() == this.adzy[promoIndex][bv.axad(18387)].ToString().Trim())
                                {
                                    this.aeaf[rowIndex][planColumn] = qty.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + FrmMain.GetDescription(this.adzy[promoIndex][bv.axad(58779)].ToString().Trim(), this.adza);
                                }
                                else
                                {
                                    this.aeaf[rowIndex][planColumn] = qty.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + FrmMain.GetDescription(this.adzy[promoIndex][bv.axad(18387)].ToString().Trim(), this.adza);
                                }
                            }
                        }
                    }
                    // A row breaks here when the line just finished sits in the last slot and
                    // itemCount is below totalItems. lineNo is set to 0 so the increment below
                    // makes it 1. With FrmMain.piReportLine 10, an item ending in slot 10 is
                    // followed by the next item in slot 1 of a new row.
                    if ((lineNo == FrmMain.piReportLine) && (totalItems > itemCount))
                    {
                        // The first EndEdit commits the filled slots before the page number is
                        // written, and the second EndEdit commits that number.
                        this.aeaf[rowIndex].EndEdit();
                        this.aeaf[rowIndex][bv.axad(58857)] = pageNo;
                        this.aeaf[rowIndex].EndEdit();
                        pageNo++;
                        this.BindingContext[this.aeaf].AddNew();
                        rowIndex = this.BindingContext[this.aeaf].Position;
                        FrmMain.SetCompanyAddress(this.aeaf[rowIndex].Row);
                        this.aeaf[rowIndex][bv.axad(40268)] = this.adzz[i][bv.axad(40268)];
                        this.aeaf[rowIndex][bv.axad(99872)] = this.adzz[i][bv.axad(99872)];
                        this.aeaf[rowIndex][bv.axad(98009)] = this.adzz[i][bv.axad(98009)];
                        this.aeaf[rowIndex][bv.axad(84861)] = this.adzz[i][bv.axad(84861)];
                        this.aeaf[rowIndex][bv.axad(58653)] = this.adzz[i][bv.axad(17979)];
                        this.aeaf[rowIndex][bv.axad(18157)] = this.adzz[i][bv.axad(18157)];
                        this.aeaf[rowIndex][bv.axad(16761)] = FrmMain.GetDescription(this.adzz[i][bv.axad(16761)].ToString().Trim(), this.adzc);
                        this.aeaf[rowIndex][bv.axad(98000)] = this.adzz[i][bv.axad(98000)];
                        this.aeaf[rowIndex][bv.axad(20148)] = this.adzz[i][bv.axad(20148)];
                        this.aeaf[rowIndex][bv.axad(49854)] = this.adzz[i][bv.axad(49854)];
                        this.aeaf[rowIndex][bv.axad(20400)] = FrmMain.GetDescription(this.adzz[i][bv.axad(20400)].ToString().Trim(), this.adyr);
                        this.aeaf[rowIndex][bv.axad(33737)] = this.adzz[i][bv.axad(33737)];
                        this.aeaf[rowIndex][bv.axad(33685)] = this.adzz[i][bv.axad(33685)];
                        this.aeaf[rowIndex][bv.axad(58659)] = this.adzz[i][bv.axad(57267)];
                        this.aeaf[rowIndex][bv.axad(58834)] = this.adzz[i][bv.axad(57256)];
                        if (vendorIndex != -1)
                        {
                            FrmMain.SetCustomerAddress(this.aeaf[rowIndex].Row, this.dvVendor[vendorIndex].Row);
                        }
                        FrmMain.SetShipAddress(this.aeaf[rowIndex].Row, this.adzz[i].Row);
                        lineNo = 0;
                    }
                    // lineNo now points at the last slot used by this line and its sub-lines, so
                    // the increment gives the next free slot.
                    lineNo++;
                    itemCount++;
                }
                this.advi.Close();
                // A missing or non-boolean value counts as not tax-inclusive.
                try
                {
                    taxInclusive = (bool)this.adzz[i][bv.axad(16780)];
                }
                catch
                {
                    taxInclusive = false;
                }
                amount = 0.0;
                difference = 0.0;
                // Unboxing to double succeeds only for a stored double. DBNull or any other
                // numeric type throws and leaves the value at 0.
                try
                {
                    amount = (double)this.adzz[i][bv.axad(97846)];
                }
                catch
                {
                }
                try
                {
                    difference = (double)this.adzz[i][bv.axad(97826)];
                }
                catch
                {
                }
                // totalDifference becomes the sum of the line differences minus the order
                // difference read above, plus totalAmount. The order amount read above is also
                // subtracted unless the order is tax-inclusive. For line differences of 0.02, an
                // order difference of 0.02, totalAmount 100 and amount 7, the result is 93, or 100
                // when tax-inclusive.
                totalDifference = (totalDifference - difference) + totalAmount;
                if (!taxInclusive)
                {
                    totalDifference -= amount;
                }
                // Totals and the final page number go only into the order's last row. Earlier page
                // rows carry the header and slots but no totals.
                this.aeaf[rowIndex][bv.axad(20351)] = this.adzz[i][bv.axad(20351)];
                this.aeaf[rowIndex][bv.axad(97846)] = this.adzz[i][bv.axad(97846)];
                this.aeaf[rowIndex][bv.axad(97826)] = this.adzz[i][bv.axad(97826)];
                this.aeaf[rowIndex][bv.axad(58762)] = totalDifference;
                this.aeaf[rowIndex][bv.axad(97854)] = this.adzz[i][bv.axad(97854)];
                this.aeaf[rowIndex][bv.axad(58857)] = pageNo;
                // advw.StrNumber gets the trimmed column bv.axad(97854) value as text, together
                // with the order's raw column bv.axad(16761) value rather than the description
                // written into the row above.
                this.aeaf[rowIndex][bv.axad(58461)] = this.advw.StrNumber(this.adzz[i][bv.axad(97854)].ToString().Trim(), this.adzz[i][bv.axad(16761)]);
                // With prices hidden, every money total is zeroed and the StrNumber text is
                // cleared. The quantity totals below are still written.
                if (FrmMain.pbIsHidePrice)
                {
                    this.aeaf[rowIndex][bv.axad(20351)] = 0;
                    this.aeaf[rowIndex][bv.axad(97846)] = 0;
                    this.aeaf[rowIndex][bv.axad(97826)] = 0;
                    this.aeaf[rowIndex][bv.axad(58762)] = 0;
                    this.aeaf[rowIndex][bv.axad(97854)] = 0;
                    this.aeaf[rowIndex][bv.axad(58461)] = "";
                }
                this.aeaf[rowIndex][bv.axad(58443)] = totalQty;
                this.aeaf[rowIndex][bv.axad(58439)] = totalPromo;
                this.aeaf[rowIndex].EndEdit();
            }
            // Closed once after all orders, not after each one.
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Builds the single-order form report for the adzz row at the current binding position. It
        /// clears two tables of aeau, writes one header row to aeat, and adds one aeav row per kept
        /// line of advn, using the same skip rules as the paged builder. Lines are not grouped into
        /// slots, so there are no page breaks and no queries. calMoney runs before adww and adwz
        /// are read for the header.
        /// </summary>
        private void BuildFormReportData()
        {
            this.calMoney();
            double netTotal = 0.0;
            double qty = 0.0;
            int orderPosition, headerIndex, detailIndex, vendorIndex, promoIndex;
            string unitDesc;
            string inventoryId = "";
            string lastInventoryId = "";
            // Each clear is tried on its own and its exceptions are ignored, so a failure in the
            // first does not stop the second.
            try
            {
                this.aeau.Tables[bv.axad(112063)].Clear();
            }
            catch
            {
            }
            try
            {
                this.aeau.Tables[bv.axad(112001)].Clear();
            }
            catch
            {
            }
            // The new row's Position indexes every header write, and orderPosition fixes which
            // order is printed.
            this.BindingContext[this.aeat].AddNew();
            headerIndex = this.BindingContext[this.aeat].Position;
            orderPosition = this.BindingContext[this.adzz].Position;
            FrmMain.SetCompanyAddress(this.aeat[headerIndex].Row);
            // When no vendor matches, SetVendorAddressS is not called and the vendor address is
            // not set.
            vendorIndex = this.dvVendor.Find(this.adzz[orderPosition][bv.axad(18157)]);
            if (vendorIndex != -1)
            {
                FrmMain.SetVendorAddressS(this.aeat[headerIndex].Row, this.dvVendor[vendorIndex].Row);
            }
            // netTotal is column bv.axad(97854) minus column bv.axad(97846) of the order, so 107
            // minus 7 gives 100. If either value is not a boxed double, the cast throws and
            // netTotal stays 0.
            try
            {
                netTotal = (double)this.adzz[orderPosition][bv.axad(97854)] - (double)this.adzz[orderPosition][bv.axad(97846)];
            }
            catch
            {
            }
            this.aeat[headerIndex][bv.axad(40268)] = this.adzz[orderPosition][bv.axad(40268)];
            this.aeat[headerIndex][bv.axad(98009)] = this.adzz[orderPosition][bv.axad(98009)];
            this.aeat[headerIndex][bv.axad(99872)] = this.adzz[orderPosition][bv.axad(99872)];
            this.aeat[headerIndex][bv.axad(84861)] = this.adzz[orderPosition][bv.axad(84861)];
            this.aeat[headerIndex][bv.axad(49854)] = this.adzz[orderPosition][bv.axad(49854)];
            this.aeat[headerIndex][bv.axad(4345)] = this.adzz[orderPosition][bv.axad(4345)];
            this.aeat[headerIndex][bv.axad(32867)] = this.adzz[orderPosition][bv.axad(32867)];
            this.aeat[headerIndex][bv.axad(97826)] = this.adzz[orderPosition][bv.axad(97826)];
            this.aeat[headerIndex][bv.axad(97846)] = this.adzz[orderPosition][bv.axad(97846)];
            this.aeat[headerIndex][bv.axad(97922)] = this.adzz[orderPosition][bv.axad(97922)];
            this.aeat[headerIndex][bv.axad(20351)] = this.adzz[orderPosition][bv.axad(20351)];
            this.aeat[headerIndex][bv.axad(57232)] = this.adzz[orderPosition][bv.axad(57232)];
            this.aeat[headerIndex][bv.axad(58762)] = netTotal;
            this.aeat[headerIndex][bv.axad(97854)] = this.adzz[orderPosition][bv.axad(97854)];
            this.aeat[headerIndex][bv.axad(98000)] = this.adzz[orderPosition][bv.axad(98000)];
            this.aeat[headerIndex][bv.axad(20148)] = this.adzz[orderPosition][bv.axad(20148)];
            // These three values come from adww and adwz after calMoney. The middle one is their
            // difference, so adww 150 and adwz 100 give 50.
            this.aeat[headerIndex][bv.axad(58579)] = this.adwz;
            this.aeat[headerIndex][bv.axad(58813)] = this.adww - this.adwz;
            this.aeat[headerIndex][bv.axad(58568)] = this.adww;
            this.aeat[headerIndex][bv.axad(19620)] = FrmMain.GetDescription(this.adzz[orderPosition][bv.axad(19620)].ToString().Trim(), this.adyw);
            this.aeat[headerIndex][bv.axad(16761)] = FrmMain.GetDescription(this.adzz[orderPosition][bv.axad(16761)].ToString().Trim(), this.adzc);
            // Both amounts are formatted with bv.axad(18363) before StrNumber receives them,
            // together with the order's raw column bv.axad(16761) value.
            this.aeat[headerIndex][bv.axad(58614)] = this.advw.StrNumber(netTotal.ToString(bv.axad(18363)), this.adzz[orderPosition][bv.axad(16761)]);
            this.aeat[headerIndex][bv.axad(58604)] = this.advw.StrNumber(this.adww.ToString(bv.axad(18363)), this.adzz[orderPosition][bv.axad(16761)]);
            // Hiding prices zeroes the money columns and clears both StrNumber texts after they
            // were written. The columns set below are copied in every case.
            if (FrmMain.pbIsHidePrice)
            {
                this.aeat[headerIndex][bv.axad(97826)] = 0;
                this.aeat[headerIndex][bv.axad(97846)] = 0;
                this.aeat[headerIndex][bv.axad(97922)] = 0;
                this.aeat[headerIndex][bv.axad(20351)] = 0;
                this.aeat[headerIndex][bv.axad(57232)] = 0;
                this.aeat[headerIndex][bv.axad(58762)] = 0;
                this.aeat[headerIndex][bv.axad(97854)] = 0;
                this.aeat[headerIndex][bv.axad(58579)] = 0;
                this.aeat[headerIndex][bv.axad(58813)] = 0;
                this.aeat[headerIndex][bv.axad(58568)] = 0;
                this.aeat[headerIndex][bv.axad(58614)] = "";
                this.aeat[headerIndex][bv.axad(58604)] = "";
            }
            this.aeat[headerIndex][bv.axad(16723)] = this.adzz[orderPosition][bv.axad(16723)];
            this.aeat[headerIndex][bv.axad(20400)] = FrmMain.GetDescription(this.adzz[orderPosition][bv.axad(20400)].ToString().Trim(), this.adyr);
            this.aeat[headerIndex][bv.axad(33737)] = this.adzz[orderPosition][bv.axad(33737)];
            this.aeat[headerIndex][bv.axad(33685)] = this.adzz[orderPosition][bv.axad(33685)];
            this.aeat[headerIndex][bv.axad(33542)] = this.adzz[orderPosition][bv.axad(33542)];
            this.aeat[headerIndex][bv.axad(57267)] = this.adzz[orderPosition][bv.axad(57267)];
            this.aeat[headerIndex][bv.axad(57256)] = this.adzz[orderPosition][bv.axad(57256)];
            this.aeat[headerIndex][bv.axad(57249)] = this.adzz[orderPosition][bv.axad(57249)];
            FrmMain.SetShipAddress(this.aeat[headerIndex].Row, this.adzz[orderPosition].Row);
            // The header row is committed before any line rows are added.
            this.aeat[headerIndex].EndEdit();
            // seqNo is the number for the next line with a positive quantity, so the first such
            // line gets 1.
            int seqNo = 1;
            for (int i = 0; i < this.advn.Count; i++)
            {
                // lastInventoryId starts empty on each call, so blank lines before the first kept
                // item are skipped.
                inventoryId = this.advn[i][bv.axad(4542)].ToString();
                try
                {
                    qty = double.Parse(this.advn[i][bv.axad(16602)].ToString());
                }
                catch
                {
                    qty = 0.0;
                }
                // The rules match the paged builder: zero-quantity items and the blank lines after
                // them are dropped, while blank lines after an item with a quantity are kept.
                if (string.IsNullOrEmpty(inventoryId) && string.IsNullOrEmpty(lastInventoryId))
                {
                    continue;
                }
                if (qty == 0.0)
                {
                    if (!string.IsNullOrEmpty(inventoryId))
                    {
                        lastInventoryId = "";
                        continue;
                    }
                }
                else
                {
                    lastInventoryId = inventoryId;
                }
                // Each kept line gets its own aeav row, addressed by its Position.
                this.BindingContext[this.aeav].AddNew();
                detailIndex = this.BindingContext[this.aeav].Position;
                // promoIndex is found for every line. It picks the unit shown for the two column
                // bv.axad(33108) values below, and for any line it supplies the five adzy columns
                // copied at the end.
                promoIndex = this.adzy.Find(this.advn[i][bv.axad(4542)]);
                if ((this.advn[i][bv.axad(33108)].ToString().Trim() == bv.axad(64356)) || (this.advn[i][bv.axad(33108)].ToString().Trim() == bv.axad(33145)))
                {
                    if (promoIndex != -1)
                    {
                        // The adzy row's column bv.axad(58779) is described when the line's unit
                        // matches that row's unit. Otherwise the adzy row's own unit is described.
                        if (this.advn[i][bv.axad(18387)].ToString().Trim() == this.adzy[promoIndex][bv.axad(18387)].ToString().Trim())
                        {
                            this.aeav[detailIndex][bv.axad(58779)] = FrmMain.GetDescription(this.adzy[promoIndex][bv.axad(58779)].ToString().Trim(), this.adza);
                        }
                        else
                        {
                            this.aeav[detailIndex][bv.axad(58779)] = FrmMain.GetDescription(this.adzy[promoIndex][bv.axad(18387)].ToString().Trim(), this.adza);
                        }
                    }
                }
                // The unit description is stored in the row and reused in the quantity text below.
                unitDesc = FrmMain.GetDescription(this.advn[i][bv.axad(18387)].ToString().Trim(), this.adza);
                this.aeav[detailIndex][bv.axad(18387)] = unitDesc;
                this.aeav[detailIndex][bv.axad(16512)] = this.advn[i][bv.axad(16512)];
                this.aeav[detailIndex][bv.axad(16555)] = this.advn[i][bv.axad(16555)];
                this.aeav[detailIndex][bv.axad(17936)] = this.advn[i][bv.axad(17936)];
                this.aeav[detailIndex][bv.axad(17979)] = this.advn[i][bv.axad(17979)];
                try
                {
                    qty = double.Parse(this.advn[i][bv.axad(16602)].ToString());
                }
                catch
                {
                    qty = 0.0;
                }
                // Only a positive quantity gets a sequence number, a quantity text and the
                // quantity columns. For 12 the text is 12 in FrmMain.pszNumberF0 format, then
                // bv.axad(4589) and the unit description. Other lines get DBNull in all five
                // columns, so they print blank.
                if (qty > 0.0)
                {
                    this.aeav[detailIndex][bv.axad(58821)] = seqNo;
                    seqNo++;
                    this.aeav[detailIndex][bv.axad(58552)] = qty.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + unitDesc;
                    this.aeav[detailIndex][bv.axad(16602)] = this.advn[i][bv.axad(16602)];
                    this.aeav[detailIndex][bv.axad(16636)] = this.advn[i][bv.axad(16636)];
                    // With prices hidden, price and difference are set to DBNull instead of being
                    // copied.
                    if (FrmMain.pbIsHidePrice)
                    {
                        this.aeav[detailIndex][bv.axad(18361)] = DBNull.Value;
                        this.aeav[detailIndex][bv.axad(18336)] = DBNull.Value;
                    }
                    else
                    {
                        this.aeav[detailIndex][bv.axad(18361)] = this.advn[i][bv.axad(18361)];
                        this.aeav[detailIndex][bv.axad(18336)] = this.advn[i][bv.axad(18336)];
                    }
                }
                else
                {
                    this.aeav[detailIndex][bv.axad(58552)] = DBNull.Value;
                    this.aeav[detailIndex][bv.axad(16602)] = DBNull.Value;
                    this.aeav[detailIndex][bv.axad(16636)] = DBNull.Value;
                    this.aeav[detailIndex][bv.axad(18361)] = DBNull.Value;
                    this.aeav[detailIndex][bv.axad(18336)] = DBNull.Value;
                }
                // Every line row carries the order's key from adzz alongside the line's columns
                // bv.axad(4542) and bv.axad(4525).
                this.aeav[detailIndex][bv.axad(40268)] = this.adzz[orderPosition][bv.axad(40268)];
                this.aeav[detailIndex][bv.axad(4542)] = this.advn[i][bv.axad(4542)];
                this.aeav[detailIndex][bv.axad(4525)] = this.advn[i][bv.axad(4525)];
                // Lines with no adzy row leave these five columns unset.
                if (promoIndex != -1)
                {
                    this.aeav[detailIndex][bv.axad(58550)] = this.adzy[promoIndex][bv.axad(58531)];
                    this.aeav[detailIndex][bv.axad(59231)] = this.adzy[promoIndex][bv.axad(59208)];
                    this.aeav[detailIndex][bv.axad(59201)] = this.adzy[promoIndex][bv.axad(59201)];
                    this.aeav[detailIndex][bv.axad(59261)] = this.adzy[promoIndex][bv.axad(59261)];
                    this.aeav[detailIndex][bv.axad(19423)] = this.adzy[promoIndex][bv.axad(19423)];
                }
                // Each line row is committed before the next AddNew.
                this.aeav[detailIndex].EndEdit();
            }
        }
    }
}
