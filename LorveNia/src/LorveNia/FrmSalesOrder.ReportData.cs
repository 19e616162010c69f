/*
 * Builds print rows for sales order reports from order header rows in ytt. Each header's line rows
 * are read through the yoh reader and written into numbered slot columns of rows added to yvn.
 * When a row's slots reach FrmMain.piReportLine, a new yvn row is added with the header fields
 * copied again, so one order can span several page rows. Totals go on the order's last row, and
 * every row then gets a page label. The shared FrmMain.ConnectionStd is opened if closed, and it
 * is closed at the end.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmSalesOrder : MDIForm
    {
        /// <summary>
        /// Fills yvn for either every order in ytt or only the current one, depending on yvo. When
        /// includePicture is true, it also fetches a picture per slot through ypn. Line rows go
        /// into slots 1..piReportLine, with the slot number appended to the column name, and page
        /// rows are counted in page.
        /// </summary>
        private void FillReportData(bool includePicture)
        {
            // The report object yoc is handed to FrmMain.SetReportLines before any row is built.
            var report = this.yoc;
            FrmMain.SetReportLines(report);
            // stockWord and technicianWord are only used as prefixes in the text built for 9S
            // detail rows.
            var stockWord = FrmMain.GetWord("");
            var technicianWord = FrmMain.GetWord("");
            // All three commands below and yoh share this connection, so it must be open before
            // any of them runs.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            var baseCommand = new OdbcCommand();
            baseCommand.Connection = FrmMain.ConnectionStd;
            var DetailCommand = new OdbcCommand();
            DetailCommand.Connection = FrmMain.ConnectionStd;
            // This count of every PopoDet line for a header is only used when more than one order
            // is in range; see totalLines below.
            baseCommand.CommandText = "SELECT    Count(sLine) " +
                                      "FROM         PopoDet " +
                                      "WHERE     sHdrNo = ?";
            baseCommand.Parameters.Add("@sHdrNo", OdbcType.NVarChar, 15);
            // This lists the sub-rows of a 9S line: same header, the given sLine, and sDisplay
            // equal to FrmMain.pszFalse.
            DetailCommand.CommandText =
                "SELECT    sLine, sIType, sCode, rDQty, fDAmt, rDGrand, sRemark, iDisc1, rDAmt, iDisc2, rDAmt2, sStkCode, sTechnician " +
                "FROM         PopoDet " +
                "WHERE     sHdrNo = ? AND   sDisplay = " + FrmMain.pszFalse +
                " AND sLine = ? ORDER BY sLine";
            DetailCommand.Parameters.Add("@sHdrNo", OdbcType.NVarChar, 15);
            DetailCommand.Parameters.Add("@sLine", OdbcType.NVarChar, 40);
            // Clears the Report table so rows from an earlier call are not printed again.
            if (this.ytx.Tables["Report"] != null)
                this.ytx.Tables["Report"].Clear();
            // page is not reset between orders, so with several orders it keeps counting from
            // where the previous order ended.
            var page = 1;
            int lastIndex;
            int firstIndex;
            // With yvo checked the loop covers every ytt row; otherwise it covers only the row at
            // the current binding position, and firstIndex equals lastIndex.
            if (this.yvo.Checked)
            {
                lastIndex = this.ytt.Count - 1;
                firstIndex = 0;
            }
            else
            {
                lastIndex = this.BindingContext[this.ytt].Position;
                firstIndex = lastIndex;
            }

            var orderIndex = firstIndex;
            while (orderIndex <= lastIndex)
            {
                // AddNew adds the row and moves the position to it, so the Position read next is
                // the new row's index.
                this.BindingContext[this.yvn].AddNew();
                var position = this.BindingContext[this.yvn].Position;
                // Find returns -1 when no customer row has the code, and the customer address step
                // below is then skipped for every page row of this order.
                var customerIndex = this.ywl.Find(this.ytt[orderIndex]["sCustCode"]);
                FrmMain.SetCompanyAddress(this.yvn[position].Row);
                // The ship name and first two address lines stay empty unless sShipCode is
                // non-blank and found in zcq.
                var shipName = "";
                var shipAddress1 = "";
                var shipAddress2 = "";
                if (!string.IsNullOrEmpty(this.ytt[orderIndex]["sShipCode"].ToString().Trim()))
                {
                    var shipIndex = this.zcq.Find(this.ytt[orderIndex]["sShipCode"]);
                    if (shipIndex != -1)
                    {
                        shipName = this.zcq[shipIndex]["sName"].ToString();
                        shipAddress1 = this.zcq[shipIndex]["sAddr1"].ToString();
                        shipAddress2 = this.zcq[shipIndex]["sAddr2"].ToString();
                    }
                }

                // These header copies are repeated each time a new page row is started, so every
                // page row of an order carries the same header.
                this.yvn[position]["sTaxNo"] = this.ytt[orderIndex]["sDocNo"];
                this.yvn[position]["sTaxDate"] = this.ytt[orderIndex]["sDocDate"];
                this.yvn[position]["sDocNo"] = this.ytt[orderIndex]["sDocNo"];
                this.yvn[position]["sCustCode"] = this.ytt[orderIndex]["sCustCode"];
                this.yvn[position]["sDocDate"] = this.ytt[orderIndex]["sDocDate"];
                this.yvn[position]["sRef"] = this.ytt[orderIndex]["sRef"];
                this.yvn[position]["sRefBy"] = this.ytt[orderIndex]["sRefBy"];
                this.yvn[position]["sInternal"] = this.ytt[orderIndex]["sInternal"];
                this.yvn[position]["sProjNo"] = this.ytt[orderIndex]["sProjNo"];
                this.yvn[position]["sRemark"] =
                    FrmMain.GetDescription(this.ytt[orderIndex]["sRemark"].ToString().Trim(), this.ysl);
                this.yvn[position]["sNotify"] = this.ytt[orderIndex]["sNotify"];
                this.yvn[position]["sSONo"] = this.ytt[orderIndex]["sSONo"];
                this.yvn[position]["sUserID"] = this.ytt[orderIndex]["sUserID"];
                this.yvn[position]["sDocTime"] = this.ytt[orderIndex]["sDocTime"];
                this.yvn[position]["sDisTerm"] =
                    FrmMain.GetDescription(this.ytt[orderIndex]["sDisTerm"].ToString().Trim(), this.ysg);
                this.yvn[position]["sShipCode"] = this.ytt[orderIndex]["sShipCode"];
                this.yvn[position]["sShipName"] = shipName;
                this.yvn[position]["sShipAddr1"] = shipAddress1;
                this.yvn[position]["sShipAddr2"] = shipAddress2;
                this.yvn[position]["sShipAddr3"] = this.ytt[orderIndex]["sShipAddr3"];
                this.yvn[position]["sShipAddr12"] = this.ytt[orderIndex]["sShipAddr12"];
                this.yvn[position]["sShipAddr13"] = this.ytt[orderIndex]["sShipAddr13"];
                this.yvn[position]["sShipAttn"] = this.ytt[orderIndex]["sShipAttn"];
                this.yvn[position]["sShipRemark"] = this.ytt[orderIndex]["sShipRemark"];
                if (customerIndex != -1)
                    FrmMain.SetCustomerAddress(this.yvn[position].Row, this.ywl[customerIndex].Row);
                // This runs after the ship field copies above, so any column it sets replaces
                // those values.
                FrmMain.SetShipAddress(this.yvn[position].Row, this.ytt[orderIndex].Row);
                this.yvn[position]["sTermCode"] =
                    FrmMain.GetDescription(this.ytt[orderIndex]["sTermCode"].ToString().Trim(), this.yss);
                // yoh, baseCommand and DetailCommand all take the order's sDocNo as @sHdrNo before
                // any of them is executed.
                this.yoh.Parameters["@sHdrNo"].Value = this.ytt[orderIndex]["sDocNo"];
                baseCommand.Parameters["@sHdrNo"].Value = this.ytt[orderIndex]["sDocNo"];
                DetailCommand.Parameters["@sHdrNo"].Value = this.ytt[orderIndex]["sDocNo"];
                int totalLines;
                // When only one order is in range, ypu.Count supplies the line count and the count
                // query is not run.
                if (firstIndex == lastIndex)
                    totalLines = this.ypu.Count;
                else
                    totalLines = int.Parse(baseCommand.ExecuteScalar().ToString());

                // ypp is a field, so the reader from the previous order must already be closed
                // here; the Close after the loop does that.
                this.ypp = this.yoh.ExecuteReader();
                // lineNo is the slot on the current page row (1..piReportLine). lineCount counts
                // slot-taking lines across the whole order and is compared with totalLines.
                // serialNo counts lines with a positive quantity.
                var lineNo = 1;
                var totalDifference = 0.0;
                var totalGross = 0.0;
                var totalNet = 0.0;
                var totalQuantity = 0.0;
                var totalAmount = 0.0;
                var lineCount = 1;
                var serialNo = 0;
                while (this.ypp.Read())
                {
                    // 6S lines are skipped outright: they take no slot, add nothing to the totals
                    // and do not advance lineCount.
                    if (!(this.ypp["sIType"].ToString().Trim() == "6S"))
                    {
                        // Slot columns are named by suffixing the slot number, so slot 3 writes
                        // sLine3, sLineDesc3, rPackQty3 and so on.
                        var lineKey = "sLine" + lineNo.ToString();
                        var descKey = "sLineDesc" + lineNo.ToString();
                        var codeKey = "sSalesCode" + lineNo.ToString();
                        var quantityKey = "rPackQty" + lineNo.ToString();
                        var priceKey = "fDAmt" + lineNo.ToString();
                        var netKey = "rDGrand" + lineNo.ToString();
                        var differenceKey = "rDGross" + lineNo.ToString();
                        var grossKey = "fDAmttl" + lineNo.ToString();
                        var serialKey = "sLineNumeric" + lineNo.ToString();
                        var salesKey = "sSalesN" + lineNo.ToString();
                        var pictureKey = "sPicture" + lineNo.ToString();
                        this.yvn[position][lineKey] = this.ypp["sLine"];
                        this.yvn[position][descKey] = this.ypp["sLineDesc"];
                        // lineDescription is also reused at the end of each 9S detail text below.
                        var lineDescription = FrmMain.GetDescription(this.ypp["sSalesCode"].ToString().Trim(),
                            this.ysw);
                        this.yvn[position][codeKey] = lineDescription;
                        double quantity;
                        // A DBNull or non-numeric value makes Parse throw, and the value then
                        // counts as 0. The same pattern is used for every amount below.
                        try
                        {
                            quantity = double.Parse(this.ypp["rPackQty"].ToString());
                        }
                        catch
                        {
                            quantity = 0.0;
                        }

                        // Only positive quantities are shown and get a serial number. For example,
                        // quantities 2, 0, 5 show serials 1, blank, 2.
                        if (quantity > 0.0)
                        {
                            // With pbIsQuantityOnly, a quantity of 5 prints as the formatted
                            // number alone; otherwise the slot's unit description is appended
                            // after a space.
                            if (FrmMain.pbIsQuantityOnly)
                                this.yvn[position][quantityKey] = quantity.ToString(FrmMain.pszNumberF0);
                            else
                                this.yvn[position][quantityKey] = quantity.ToString(FrmMain.pszNumberF0) + " " +
                                                                  this.yvn[position][codeKey].ToString().Trim();
                            serialNo++;
                            this.yvn[position][serialKey] = serialNo.ToString();
                        }
                        else
                        {
                            this.yvn[position][quantityKey] = "";
                        }

                        totalQuantity += quantity;
                        // Only non-SOV lines reach the block that advances lineNo and lineCount,
                        // so an SOV line takes no slot of its own, and the next line writes to the
                        // same numbered columns.
                        if (!(this.ypp["sIType"].ToString().Trim() == "SOV"))
                        {
                            double price;
                            try
                            {
                                price = double.Parse(this.ypp["fDAmt"].ToString());
                            }
                            catch
                            {
                                price = 0.0;
                            }

                            // The price is blank when the quantity is 0, but it is shown for
                            // negative quantities.
                            if (quantity != 0.0)
                                this.yvn[position][priceKey] = price.ToString(FrmMain.pszNumberF000);
                            else
                                this.yvn[position][priceKey] = "";

                            double net;
                            try
                            {
                                net = double.Parse(this.ypp["rDGrand"].ToString());
                            }
                            catch
                            {
                                net = 0.0;
                            }

                            // totalNet includes every non-SOV line, even those whose slot shows a
                            // blank net.
                            totalNet += net;
                            if (quantity > 0.0)
                                this.yvn[position][netKey] = net.ToString(FrmMain.pszNumberF00);
                            else
                                this.yvn[position][netKey] = "";

                            double gross;
                            try
                            {
                                gross = double.Parse(this.ypp["rDGross"].ToString());
                            }
                            catch
                            {
                                gross = 0.0;
                            }

                            // For a negative quantity, serialNo was not advanced above, so this
                            // writes the serial of the last positive line.
                            if (quantity != 0.0)
                            {
                                this.yvn[position][grossKey] = gross.ToString(FrmMain.pszNumberF00);
                                this.yvn[position][serialKey] = serialNo.ToString();
                            }
                            else
                            {
                                this.yvn[position][grossKey] = "";
                            }

                            // After this, gross holds the line's gross minus net. For example,
                            // gross 120 and net 100 add 120 to totalGross and 20 to
                            // totalDifference.
                            totalGross += gross;
                            gross -= net;
                            totalDifference += gross;
                            if (quantity != 0.0)
                                this.yvn[position][differenceKey] = gross.ToString(FrmMain.pszNumberF00);
                            else
                                this.yvn[position][differenceKey] = "";

                            // A 9S line lists its stock and technician rows in the slots below it.
                            // Each detail row starts a continuation row first when the page is
                            // full, so a parent in the last slot puts its rows on the next page.
                            if (this.ypp["sIType"].ToString().Trim() == "9S")
                            {
                                // Each 9S line runs DetailCommand once with its own sLine. The
                                // reader is closed before the code moves on to the next ypp row.
                                DetailCommand.Parameters["@sLine"].Value = this.ypp["sLine"];
                                var detailReader = DetailCommand.ExecuteReader();
                                var detailText = "";
                                while (detailReader.Read())
                                {
                                    try
                                    {
                                        // This reuses quantity for the detail row; the rest of
                                        // this pass no longer reads the line's own quantity.
                                        quantity = double.Parse(detailReader["rDQty"].ToString());
                                    }
                                    catch
                                    {
                                        quantity = 0.0;
                                    }

                                    // The text is rebuilt for each detail row. With stock
                                    // description X, technician description Y and quantity 2, it
                                    // becomes stockWord + " X." + technicianWord + " Y   2 " +
                                    // lineDescription. If either description is empty, that part
                                    // and the dot are dropped.
                                    detailText = "";
                                    var description = FrmMain.GetDescription(
                                        detailReader["sStkCode"].ToString().Trim(), this.ytf);
                                    if (!string.IsNullOrEmpty(description))
                                        detailText = stockWord + " " + description;
                                    description = FrmMain.GetDescription(
                                        detailReader["sTechnician"].ToString().Trim(), this.ytg);
                                    if (!string.IsNullOrEmpty(description))
                                        detailText = !string.IsNullOrEmpty(detailText)
                                            ? detailText + "." + technicianWord + " " + description
                                            : technicianWord + " " + description;
                                    detailText = detailText + "   " + quantity.ToString(FrmMain.pszNumberF) + " "
                                                 + lineDescription;
                                    // The page-full check comes before the write, so the detail
                                    // row that does not fit starts the next page row.
                                    if (lineNo == FrmMain.piReportLine)
                                    {
                                        this.yvn[position].EndEdit();
                                        // The finished row gets its page number before the next
                                        // row is added; page then advances for the new row.
                                        this.yvn[position]["sPage"] = page;
                                        this.yvn[position].EndEdit();
                                        ++page;
                                        this.BindingContext[this.yvn].AddNew();
                                        position = this.BindingContext[this.yvn].Position;
                                        FrmMain.SetCompanyAddress(this.yvn[position].Row);
                                        this.yvn[position]["sTaxNo"] = this.ytt[orderIndex]["sDocNo"];
                                        this.yvn[position]["sTaxDate"] = this.ytt[orderIndex]["sDocDate"];
                                        this.yvn[position]["sDocNo"] = this.ytt[orderIndex]["sDocNo"];
                                        this.yvn[position]["sCustCode"] = this.ytt[orderIndex]["sCustCode"];
                                        this.yvn[position]["sDocDate"] = this.ytt[orderIndex]["sDocDate"];
                                        this.yvn[position]["sRef"] = this.ytt[orderIndex]["sRef"];
                                        this.yvn[position]["sRefBy"] = this.ytt[orderIndex]["sRefBy"];
                                        this.yvn[position]["sInternal"] = this.ytt[orderIndex]["sInternal"];
                                        this.yvn[position]["sProjNo"] = this.ytt[orderIndex]["sProjNo"];
                                        this.yvn[position]["sRemark"] = FrmMain.GetDescription(
                                            this.ytt[orderIndex]["sRemark"].ToString().Trim(), this.ysl);
                                        this.yvn[position]["sNotify"] = this.ytt[orderIndex]["sNotify"];
                                        this.yvn[position]["sSONo"] = this.ytt[orderIndex]["sSONo"];
                                        this.yvn[position]["sUserID"] = this.ytt[orderIndex]["sUserID"];
                                        this.yvn[position]["sDocTime"] = this.ytt[orderIndex]["sDocTime"];
                                        this.yvn[position]["sDisTerm"] = FrmMain.GetDescription(
                                            this.ytt[orderIndex]["sDisTerm"].ToString().Trim(), this.ysg);
                                        this.yvn[position]["sShipCode"] = this.ytt[orderIndex]["sShipCode"];
                                        this.yvn[position]["sShipName"] = shipName;
                                        this.yvn[position]["sShipAddr1"] = shipAddress1;
                                        this.yvn[position]["sShipAddr2"] = shipAddress2;
                                        this.yvn[position]["sShipAddr3"] = this.ytt[orderIndex]["sShipAddr3"];
                                        this.yvn[position]["sShipAddr12"] = this.ytt[orderIndex]["sShipAddr12"];
                                        this.yvn[position]["sShipAddr13"] = this.ytt[orderIndex]["sShipAddr13"];
                                        this.yvn[position]["sShipAttn"] = this.ytt[orderIndex]["sShipAttn"];
                                        this.yvn[position]["sShipRemark"] = this.ytt[orderIndex]["sShipRemark"];
                                        if (customerIndex != -1)
                                            FrmMain.SetCustomerAddress(this.yvn[position].Row,
                                                this.ywl[customerIndex].Row);
                                        FrmMain.SetShipAddress(this.yvn[position].Row, this.ytt[orderIndex].Row);
                                        // Zero here becomes slot 1 after the ++ below, so this
                                        // detail row starts the new page.
                                        lineNo = 0;
                                    }

                                    ++lineNo;
                                    descKey = "sLineDesc" + lineNo.ToString();
                                    // Detail rows only fill sLineDesc slots and do not change
                                    // lineCount, so totalLines does not count them.
                                    this.yvn[position][descKey] = detailText;
                                }

                                // lineNo points at the last slot used, or the parent's slot with
                                // no detail rows. The ++lineNo further down then lands on the next
                                // free slot.
                                detailReader.Close();
                            }

                            // salesIndex looks up the line in yts by sLine and is only used for RG
                            // and SQL lines.
                            var salesIndex = this.yts.Find(this.ypp["sLine"]);
                            if (this.ypp["sIType"].ToString().Trim() == "RG" ||
                                this.ypp["sIType"].ToString().Trim() == "SQL")
                            {
                                double amount;
                                try
                                {
                                    amount = double.Parse(this.ypp["rDAmt"].ToString());
                                }
                                catch
                                {
                                    amount = 0.0;
                                }

                                // rDAmt of every RG or SQL line goes into totalAmount, even when
                                // yts has no matching row and no text is written.
                                totalAmount += amount;
                                if (salesIndex != -1)
                                {
                                    // When the line's sSalesCode equals the yts row's, the text
                                    // uses the description looked up from that row's sLineDesc.
                                    // Otherwise it uses the one looked up from its sSalesCode.
                                    // Either way, the formatted amount comes first.
                                    if (this.ypp["sSalesCode"].ToString().Trim() ==
                                        this.yts[salesIndex]["sSalesCode"].ToString().Trim())
                                        this.yvn[position][salesKey] = amount.ToString(FrmMain.pszNumberF0) +
                                            " " + FrmMain.GetDescription(
                                                this.yts[salesIndex]["sLineDesc"].ToString().Trim(), this.ysw);
                                    else
                                        this.yvn[position][salesKey] = amount.ToString(FrmMain.pszNumberF0) +
                                            " " + FrmMain.GetDescription(
                                                this.yts[salesIndex]["sSalesCode"].ToString().Trim(), this.ysw);
                                }
                            }

                            if (includePicture)
                            {
                                // Any exception from the picture query or the byte[] cast is
                                // ignored, and that slot gets no picture.
                                this.ypn.Parameters["@sLine"].Value = this.ypp["sLine"];
                                try
                                {
                                    this.yvn[position][pictureKey] = (byte[])this.ypn.ExecuteScalar();
                                }
                                catch
                                {
                                }
                            }

                            // A new page row is started only when the slot is the last one and
                            // more lines remain. With piReportLine 10 and totalLines 10, the tenth
                            // line does not open an empty eleventh page. With totalLines 11, it
                            // does.
                            if (lineNo == FrmMain.piReportLine && totalLines > lineCount)
                            {
                                this.yvn[position].EndEdit();
                                this.yvn[position]["sPage"] = page;
                                this.yvn[position].EndEdit();
                                ++page;
                                this.BindingContext[this.yvn].AddNew();
                                position = this.BindingContext[this.yvn].Position;
                                FrmMain.SetCompanyAddress(this.yvn[position].Row);
                                this.yvn[position]["sTaxNo"] = this.ytt[orderIndex]["sDocNo"];
                                this.yvn[position]["sTaxDate"] = this.ytt[orderIndex]["sDocDate"];
                                this.yvn[position]["sDocNo"] = this.ytt[orderIndex]["sDocNo"];
                                this.yvn[position]["sCustCode"] = this.ytt[orderIndex]["sCustCode"];
                                this.yvn[position]["sDocDate"] = this.ytt[orderIndex]["sDocDate"];
                                this.yvn[position]["sRef"] = this.ytt[orderIndex]["sRef"];
                                this.yvn[position]["sRefBy"] = this.ytt[orderIndex]["sRefBy"];
                                this.yvn[position]["sInternal"] = this.ytt[orderIndex]["sInternal"];
                                this.yvn[position]["sProjNo"] = this.ytt[orderIndex]["sProjNo"];
                                this.yvn[position]["sRemark"] =
                                    FrmMain.GetDescription(this.ytt[orderIndex]["sRemark"].ToString().Trim(),
                                        this.ysl);
                                this.yvn[position]["sNotify"] = this.ytt[orderIndex]["sNotify"];
                                this.yvn[position]["sSONo"] = this.ytt[orderIndex]["sSONo"];
                                this.yvn[position]["sUserID"] = this.ytt[orderIndex]["sUserID"];
                                this.yvn[position]["sDocTime"] = this.ytt[orderIndex]["sDocTime"];
                                this.yvn[position]["sDisTerm"] =
                                    FrmMain.GetDescription(this.ytt[orderIndex]["sDisTerm"].ToString().Trim(),
                                        this.ysg);
                                this.yvn[position]["sShipCode"] = this.ytt[orderIndex]["sShipCode"];
                                this.yvn[position]["sShipName"] = shipName;
                                this.yvn[position]["sShipAddr1"] = shipAddress1;
                                this.yvn[position]["sShipAddr2"] = shipAddress2;
                                this.yvn[position]["sShipAddr3"] = this.ytt[orderIndex]["sShipAddr3"];
                                this.yvn[position]["sShipAddr12"] = this.ytt[orderIndex]["sShipAddr12"];
                                this.yvn[position]["sShipAddr13"] = this.ytt[orderIndex]["sShipAddr13"];
                                this.yvn[position]["sShipAttn"] = this.ytt[orderIndex]["sShipAttn"];
                                this.yvn[position]["sShipRemark"] = this.ytt[orderIndex]["sShipRemark"];
                                if (customerIndex != -1)
                                    FrmMain.SetCustomerAddress(this.yvn[position].Row, this.ywl[customerIndex].Row);
                                FrmMain.SetShipAddress(this.yvn[position].Row, this.ytt[orderIndex].Row);
                                // Reset to 0 so that the ++lineNo below puts the next line in slot
                                // 1 of the new row.
                                lineNo = 0;
                            }

                            ++lineNo;
                            ++lineCount;
                        }
                    }
                }

                // Closing ypp here lets the next order's ExecuteReader reuse the field.
                this.ypp.Close();
                bool taxIncluded;
                // A DBNull or non-bool bTaxIncl makes the cast throw, and tax is then treated as
                // not included.
                try
                {
                    taxIncluded = (bool)this.ytt[orderIndex]["bTaxIncl"];
                }
                catch
                {
                    taxIncluded = false;
                }

                var taxAmount = 0.0;
                var rounding = 0.0;
                try
                {
                    // The empty catches leave taxAmount and rounding at 0 when the header values
                    // are DBNull or not doubles.
                    taxAmount = (double)this.ytt[orderIndex]["rTaxAmt"];
                }
                catch
                {
                }

                try
                {
                    rounding = (double)this.ytt[orderIndex]["rRound"];
                }
                catch
                {
                }

                // Because the summed differences plus totalNet equal totalGross, this gives
                // totalGross minus rounding. For example, gross 120, rounding 0.5 and tax 7 not
                // included give 112.5 for rGrand; with tax included it stays 119.5.
                totalDifference = totalDifference - rounding + totalNet;
                if (!taxIncluded)
                    totalDifference -= taxAmount;
                // Totals and the document remark are written only to position, which by now is the
                // order's last page row.
                this.yvn[position]["sDisc1"] = this.ytt[orderIndex]["sDisc1"];
                this.yvn[position]["rTaxAmt"] = this.ytt[orderIndex]["rTaxAmt"];
                this.yvn[position]["rRound"] = this.ytt[orderIndex]["rRound"];
                this.yvn[position]["rGrand"] = totalDifference;
                this.yvn[position]["sDocRemark"] = this.ytt[orderIndex]["sDocRemark"];
                this.yvn[position]["rDiscTotal"] = totalGross;
                this.yvn[position]["sPage"] = page;
                this.yvn[position]["sUserID"] = this.ytt[orderIndex]["sUserID"];
                // sPage1 comes from yqe.StrNumber, called with the header's sDocRemark and its own
                // rGrand value, not the total computed above.
                this.yvn[position]["sPage1"] = this.yqe.StrNumber(
                    this.ytt[orderIndex]["sDocRemark"].ToString().Trim(), this.ytt[orderIndex]["rGrand"]);
                // zGrossAmount receives the summed quantity of non-6S lines, including SOV lines.
                this.yvn[position]["zGrossAmount"] = totalQuantity;
                this.yvn[position]["zAmount"] = totalAmount;
                try
                {
                    // An error on ending the edit is shown in a message box, and the loop still
                    // goes on to the next order.
                    this.yvn[position].EndEdit();
                }
                catch (Exception error)
                {
                    MessageBox.Show(error.Message, FrmMain.psTitle, MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }

                // Each pass relabels every row in yvn, including rows from earlier orders, so the
                // last pass decides the labels. With three rows and page 3, they read "1 of 3", "2
                // of 3", "3 of 3".
                var rowIndex = 0;
                while (rowIndex < this.yvn.Count)
                {
                    this.yvn[rowIndex]["sPageText"] = (rowIndex + 1).ToString() + " of " + page;
                    this.yvn[rowIndex].EndEdit();
                    ++rowIndex;
                }

                // page moves past this order's last row so the next order starts on a new number.
                ++page;
                ++orderIndex;
            }

            // The connection is closed here whether or not it was open when the method started.
            FrmMain.ConnectionStd.Close();
        }
    }
}
