/*
 * Builds the printable rows for the current sales invoice. Each report row is one page: it holds
 * the invoice header plus up to FrmMain.piReportLine numbered detail slots (ItemCode1, Qty1,
 * LongDescription1 and so on). FillReportRows reads the header at the current binding position,
 * counts its STD_DTL rows, and walks the detail reader. Serial items (SI) expand into lines of
 * joined serial values, and matrix items (MX) expand into one line per variant from ARSTD_DTL.
 * When the slots run out, the row is closed with its page number in _SRTL and a new row starts
 * with the header repeated. Totals go only on the last row.
 */
using System;
using System.Data.Odbc;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors;

namespace LorveNia
{
    public partial class FrmSalesInvoiceC : MDIForm
    {
        /// <summary>
        /// Fills the report rows for the invoice at the current position of aek. Slot positions,
        /// page breaks and running totals are all tracked in local counters. These counters must
        /// move in step: lineNo always names the slot that the next write goes to.
        /// </summary>
        private void FillReportRows()
        {
            // Runs before any row is built. The totals written at the end read abe, abf, abg and
            // abj, and this method never assigns those fields itself.
            CalculateHomeTotals();
            FrmMain.SetReportLines(wy);
            // These two words become the prefixes of each matrix variant line, as in
            // "<matrixLabel>:L, <colorLabel>:Red Qty=4 PCS".
            string matrixLabel = FrmMain.GetWord("848");
            string colorLabel = FrmMain.GetWord("820");
            string lookupText = "";
            // The same shared connection serves all three commands below and the detail reader. It
            // is opened only if closed, and closed again when the method ends.
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            OdbcDataReader subReader;
            OdbcCommand countCommand = new OdbcCommand();
            countCommand.Connection = FrmMain.ConnectionStd;
            OdbcCommand matrixCommand = new OdbcCommand();
            matrixCommand.Connection = FrmMain.ConnectionStd;

            // ODBC binds "?" placeholders by position, not by name. The parameter names here only
            // serve as keys for setting values later, so the order of Add calls must match the
            // order of the placeholders.
            countCommand.CommandText = "select count(*) from STD_DTL where DocKey=?";
            countCommand.Parameters.Add("@ay_Dockey", OdbcType.NVarChar, 15);

            // Returns every variant row of one item in one document, joined to its header. A blank
            // header CurrencyID is replaced by a marker built from FrmMain.pszFalse. Parameter
            // order is DocKey, then ItemCode.
            matrixCommand.CommandText = "select ARSTD_DTL.*,CASE WHEN ARSTD.CurrencyID ='' THEN '***" + FrmMain.pszFalse + "***' ELSE CurrencyID END AS CurrencyID from ARSTD_DTL,ARSTD WHERE ARSTD_DTL.DOCKEY=ARSTD .DOCKEY AND ARSTD_DTL.DOCKEY=? AND ARSTD_DTL.ItemCode=?";
            matrixCommand.Parameters.Add("@ay_Dockey", OdbcType.NVarChar, 15);
            matrixCommand.Parameters.Add("ItemCode", OdbcType.NVarChar, 40);
            OdbcCommand serialCommand = new OdbcCommand();
            serialCommand.Connection = FrmMain.ConnectionStd;
            // Fetches the serial values stored for one item of the document, matched through
            // refkey1 against the item code.
            serialCommand.CommandText = "select UFLD_VALUE from user_fld_value where DocKey=? and refkey1=?";
            serialCommand.Parameters.Add("DocKey", OdbcType.NVarChar, 15);
            serialCommand.Parameters.Add("ItemCode", OdbcType.NVarChar, 40);
            int reportRow;
            int customerIndex;
            int serialCount;
            int lineNo;
            int lastRow;
            int firstRow;
            int billIndex;
            int pageNo;
            // detailNo counts detail rows that reached the end of the line-printing block,
            // starting at 1. It is compared with detailCount to tell whether more details follow
            // the current one.
            int detailNo = 0;
            int detailCount;
            int seqNo = 0;
            double discount;
            double lineAmount;
            double netTotal;
            // deductTotal, totalQty and seriesTotal are declared outside the document loop and are
            // not reset with the per-document counters.
            double deductTotal = 0;
            double totalQty = 0;
            double seriesTotal = 0;
            double qty;
            double grossTotal = 0;
            double price;
            bool compOnNetAmt;
            string itemCodeField;
            string descField;
            string uomField;
            string serialText;
            string uomText;
            string qtyField;
            string priceField;
            string deductField;
            string amountField;
            string seriesField;
            string seqField;
            string grossField;
            string rateField;
            // lastItemCode holds the code of the last positive-quantity item. Blank-code lines
            // that follow it are printed; blank-code lines that follow a skipped item are dropped.
            string itemCode = "";
            string lastItemCode = "";
            reportRow = zt.Count;
            try
            {
                // Any exception while clearing is swallowed, so filling goes on regardless.
                aeo.Tables["ReportMaster"].Clear();
            }
            catch
            {
            }
            pageNo = 1;
            // The first and last indexes are both the current binding position, so the outer loop
            // renders just the invoice the user is on.
            lastRow = BindingContext[aek].Position;
            firstRow = lastRow;
            // These stay empty when BilledTo is blank or has no match in amu. They are copied into
            // every page row of the document.
            string billName = ""; string billAddr = ""; string billZip = "";
            int docIndex = firstRow;

            while (docIndex <= lastRow)
            {
                // AddNew appends a fresh row. Its position becomes reportRow, which every later
                // field write targets until a page break replaces it.
                BindingContext[afw].AddNew();
                reportRow = BindingContext[afw].Position;
                // Find returns -1 when the customer key has no match. That case is checked before
                // each SetCustomerAddress call, so those rows simply get no customer address.
                customerIndex = aha.Find(aek[docIndex]["CustomerKey"]);
                FrmMain.SetCompanyAddress(afw[reportRow].Row);
                if (!string.IsNullOrEmpty(aek[docIndex]["BilledTo"].ToString().Trim()))
                {
                    billIndex = amu.Find(aek[docIndex]["BilledTo"]);
                    if (billIndex != -1)
                    {
                        billName = amu[billIndex]["BillName"].ToString();
                        billAddr = amu[billIndex]["BillAddr"].ToString();
                        billZip = amu[billIndex]["BillZipCode"].ToString();
                    }
                }

                // Header fields are copied straight from the invoice row. Codes for currency,
                // sales rep and terms are turned into descriptions through their lookup tables.
                afw[reportRow]["SalesLocationK"] = aek[docIndex]["LocationKey"];
                afw[reportRow]["SalesCompanyK"] = aek[docIndex]["CompanyK"];
                afw[reportRow]["DocKey"] = aek[docIndex]["DocKey"];
                afw[reportRow]["CustomerKey"] = aek[docIndex]["CustomerKey"];
                afw[reportRow]["CurrencyID"] = FrmMain.GetDescription(aek[docIndex]["CurrencyID"].ToString().Trim(), adk);
                afw[reportRow]["AllocatedAmt"] = aek[docIndex]["AllocatedAmt"];
                afw[reportRow]["PrintOption"] = aek[docIndex]["PrintOption"];
                afw[reportRow]["Remark1"] = aek[docIndex]["Remark1"];
                afw[reportRow]["Hyp_Link"] = aek[docIndex]["Hyp_Link"];
                afw[reportRow]["Address4"] = aek[docIndex]["Address4"];
                afw[reportRow]["LocationKey"] = aek[docIndex]["LocationKey"];
                afw[reportRow]["CompanyK"] = aek[docIndex]["CompanyK"];
                afw[reportRow]["CustomerStatus"] = aek[docIndex]["Status"];
                afw[reportRow]["Address1"] = aek[docIndex]["Address1"];
                afw[reportRow]["Address2"] = aek[docIndex]["Address2"];
                afw[reportRow]["Address3"] = aek[docIndex]["Address3"];
                afw[reportRow]["CustomerSalesRepCode"] = FrmMain.GetDescription(aek[docIndex]["CustomerSalesRepCode"].ToString().Trim(), acs);
                afw[reportRow]["BilledToCode"] = aek[docIndex]["BilledTo"];
                afw[reportRow]["BilledTo"] = billName;
                afw[reportRow]["BilledAddr"] = billAddr;
                afw[reportRow]["BilledZipCode"] = billZip;
                // Terms is set only on the first page row. The header copies made at page breaks
                // below leave it out.
                afw[reportRow]["Terms"] = FrmMain.GetDescription(aek[docIndex]["Terms"].ToString().Trim(), acy);
                afw[reportRow]["OurPoNo"] = aek[docIndex]["OurPoNo"];
                afw[reportRow]["BusinessRegNo"] = aek[docIndex]["BusinessRegNo"];
                afw[reportRow]["TaxFileNo"] = aek[docIndex]["TaxFileNo"];
                afw[reportRow]["TaxableAmt"] = aek[docIndex]["TtlTaxableAmt"];
                afw[reportRow]["TaxAmtTotal"] = aek[docIndex]["TtlTaxAmt"];
                if (customerIndex != -1)
                {
                    FrmMain.SetCustomerAddress(afw[reportRow].Row, aha[customerIndex].Row);
                }

                FrmMain.SetShipAddress(afw[reportRow].Row, aek[docIndex].Row);

                // The same DocKey is bound to the detail reader and to all three commands before
                // any of them runs.
                xh.Parameters["@ay_Dockey"].Value = aek[docIndex]["DocKey"];
                countCommand.Parameters["@ay_Dockey"].Value = aek[docIndex]["DocKey"];
                matrixCommand.Parameters["@ay_Dockey"].Value = aek[docIndex]["DocKey"];
                serialCommand.Parameters["DocKey"].Value = aek[docIndex]["DocKey"];
                // detailCount is the total number of STD_DTL rows for the document, including rows
                // this loop will skip. It only feeds the page-break test after each printed line.
                detailCount = Int32.Parse(countCommand.ExecuteScalar().ToString());
                zo = xh.ExecuteReader();
                // Per-document state: lineNo is the slot being filled on the current row
                // (1-based), and seqNo numbers only positive-quantity lines.
                lineNo = 1;
                netTotal = 0;
                grossTotal = 0;
                detailNo = 1;
                seqNo = 0;
                while (zo.Read())
                {
                    // DI rows are ignored outright: they take no slot and do not advance detailNo.
                    if (zo["ItemType"].ToString().Trim() != "DI")
                    {
                        itemCode = zo["ItemCode"].ToString();
                        try
                        {
                            // A value that cannot be parsed, such as the empty text of a DBNull,
                            // is treated as zero quantity.
                            qty = double.Parse(zo["Qty"].ToString());
                        }
                        catch
                        {
                            qty = 0;
                        }
                        // Example: rows A (qty 2), blank (qty 0), B (qty 0), blank (qty 0) print A
                        // and the first blank line. B is skipped and clears lastItemCode, so the
                        // blank line after it is skipped too. A blank-code row before any item is
                        // also skipped.
                        if (!string.IsNullOrEmpty(itemCode) || !string.IsNullOrEmpty(lastItemCode))
                        {
                            if (qty == 0)
                            {
                                // A zero-quantity item with a code is dropped and does not use a
                                // slot. A zero-quantity row with no code is kept as a continuation
                                // line of the previous item.
                                if (!string.IsNullOrEmpty(itemCode))
                                {
                                    lastItemCode = "";
                                    continue;
                                }
                            }
                            else
                            {
                                lastItemCode = itemCode;
                            }
                            // Column names carry the slot number. Slot 3 writes ItemCode3, Qty3,
                            // Amount3 and so on, so the report row must define these columns for
                            // slots 1 through FrmMain.piReportLine.
                            itemCodeField = "ItemCode" + lineNo.ToString();
                            descField = "LongDescription" + lineNo.ToString();
                            uomField = "UOM" + lineNo.ToString();
                            qtyField = "Qty" + lineNo.ToString();
                            priceField = "UnitPrice" + lineNo.ToString();
                            deductField = "TaxAmt" + lineNo.ToString();
                            amountField = "Amount" + lineNo.ToString();
                            grossField = "Cost_Total_Local" + lineNo.ToString();
                            seqField = "Seq" + lineNo.ToString();
                            rateField = "Rate" + lineNo.ToString();
                            seriesField = "Qty_Series" + lineNo.ToString();
                            afw[reportRow][itemCodeField] = zo["ItemCode"];
                            afw[reportRow][descField] = zo["LongDescription"];
                            // uomText is kept because matrix variant lines of this same item reuse
                            // it after their quantity.
                            uomText = FrmMain.GetDescription(zo["UOM"].ToString().Trim(), adi);
                            afw[reportRow][uomField] = uomText;
                            afw[reportRow][rateField] = zo["TaxRate"];
                            // The raw Qty_Series value is written first; CP and WP items overwrite
                            // it later with a formatted box quantity.
                            afw[reportRow][seriesField] = zo["Qty_Series"];

                            // Quantity, sequence, price and amount columns stay blank for rows
                            // whose quantity is zero or negative, so continuation lines print only
                            // their description.
                            if (qty > 0)
                            {
                                // With pbIsQuantityOnly the quantity prints as a bare number.
                                // Otherwise the UOM description is appended, as in "5 PCS".
                                if (FrmMain.pbIsQuantityOnly)
                                {
                                    afw[reportRow][qtyField] = qty.ToString(FrmMain.pszNumberF0);
                                }
                                else
                                {
                                    afw[reportRow][qtyField] = qty.ToString(FrmMain.pszNumberF0) + " " + afw[reportRow][uomField].ToString().Trim();
                                }
                                // seqNo advances only on positive quantities. Three items with a
                                // description line between them are numbered 1, 2, 3.
                                seqNo++;
                                afw[reportRow][seqField] = seqNo.ToString();
                            }
                            else
                            {
                                afw[reportRow][qtyField] = "";
                            }

                            // Every printed row adds its quantity, so zero adds nothing and a
                            // negative quantity lowers TtlQty.
                            totalQty += qty;

                            // Everything below runs only for rows whose ItemType is not BI,
                            // including the final advance of lineNo and detailNo. A BI row's
                            // fields stay in the current slot, and the next printed row writes
                            // into that same slot.
                            if (zo["ItemType"].ToString().Trim() != "BI")
                            {
                                try
                                {
                                    price = double.Parse(zo["UnitPrice"].ToString());
                                }
                                catch
                                {
                                    price = 0;
                                }

                                if (qty > 0)
                                {
                                    afw[reportRow][priceField] = price.ToString(FrmMain.pszNumberF000);
                                }
                                else
                                {
                                    afw[reportRow][priceField] = "";
                                }
                                try
                                {
                                    // The TaxAmt column is read as the per-line deduction. It is
                                    // shown in the TaxAmt slot and summed into deductTotal.
                                    discount = double.Parse(zo["TaxAmt"].ToString());
                                }
                                catch
                                {
                                    discount = 0;
                                }
                                deductTotal += discount;

                                if (qty > 0)
                                {
                                    afw[reportRow][deductField] = discount.ToString(FrmMain.pszNumberF22);
                                }
                                else
                                {
                                    afw[reportRow][deductField] = "";
                                }
                                // The gross line value is rounded to FrmMain.piDecimal places
                                // using FrmMain.pMRound for midpoints. For example, qty 3 at price
                                // 2.50 gives 7.50.
                                lineAmount = System.Math.Round(qty * price, FrmMain.piDecimal, FrmMain.pMRound);
                                if (qty > 0)
                                {
                                    afw[reportRow][grossField] = lineAmount.ToString(FrmMain.pszNumberF22);
                                    afw[reportRow][seqField] = seqNo.ToString();
                                }
                                else
                                {
                                    afw[reportRow][grossField] = "";
                                }
                                grossTotal += lineAmount;

                                // Net line amount is gross minus the line's TaxAmt. Continuing the
                                // example, 7.50 minus 0.45 gives 7.05, which is added to netTotal,
                                // while 7.50 goes to grossTotal.
                                lineAmount -= discount;
                                netTotal += lineAmount;
                                if (qty > 0)
                                {
                                    afw[reportRow][amountField] = lineAmount.ToString(FrmMain.pszNumberF22);
                                }
                                else
                                {
                                    afw[reportRow][amountField] = "";
                                }
                                // Hiding prices only blanks the printed columns. grossTotal,
                                // netTotal and deductTotal keep accumulating, and the totals are
                                // zeroed separately at the end.
                                if (FrmMain.pbIsHidePrice)
                                {
                                    afw[reportRow][deductField] = "";
                                    afw[reportRow][priceField] = "";
                                    afw[reportRow][amountField] = "";
                                    afw[reportRow][grossField] = "";
                                }

                                // Serial items print their serial values on the slots after the
                                // item line.
                                if (zo["ItemType"].ToString().Trim() == "SI")
                                {
                                    // The first serial value goes on the slot after the item line.
                                    lineNo++;
                                    serialCommand.Parameters["ItemCode"].Value = zo["ItemCode"];
                                    subReader = serialCommand.ExecuteReader();
                                    serialCount = 0;
                                    serialText = "";
                                    while (subReader.Read())
                                    {
                                        // A count of zero starts a new slot, so the text restarts
                                        // instead of appending to the previous slot's values.
                                        if (serialCount == 0)
                                        {
                                            serialText = subReader["UFLD_VALUE"].ToString().Trim();
                                        }
                                        else
                                        {
                                            serialText = serialText + " / " + subReader["UFLD_VALUE"].ToString().Trim();
                                        }
                                        // When the next slot would pass the last one on the row,
                                        // the row is closed with its page number and a new page
                                        // row is started. The serial text then continues in slot 1
                                        // of the new row.
                                        if (lineNo > FrmMain.piReportLine)
                                        {
                                            // The page number is set between two EndEdit calls, so
                                            // the finished row is committed with _SRTL filled
                                            // before the next AddNew moves the position.
                                            afw[reportRow].EndEdit();
                                            afw[reportRow]["_SRTL"] = pageNo;
                                            afw[reportRow].EndEdit();
                                            pageNo++;
                                            BindingContext[afw].AddNew();
                                            reportRow = BindingContext[afw].Position;
                                            FrmMain.SetCompanyAddress(afw[reportRow].Row);

                                            // The new page row repeats the header, except Terms,
                                            // so every page prints the same invoice heading.
                                            afw[reportRow]["SalesLocationK"] = aek[docIndex]["LocationKey"];
                                            afw[reportRow]["SalesCompanyK"] = aek[docIndex]["CompanyK"];
                                            afw[reportRow]["DocKey"] = aek[docIndex]["DocKey"];
                                            afw[reportRow]["CustomerKey"] = aek[docIndex]["CustomerKey"];
                                            afw[reportRow]["CurrencyID"] = FrmMain.GetDescription(aek[docIndex]["CurrencyID"].ToString().Trim(), adk);
                                            afw[reportRow]["AllocatedAmt"] = aek[docIndex]["AllocatedAmt"];
                                            afw[reportRow]["PrintOption"] = aek[docIndex]["PrintOption"];
                                            afw[reportRow]["Remark1"] = aek[docIndex]["Remark1"];
                                            afw[reportRow]["Hyp_Link"] = aek[docIndex]["Hyp_Link"];
                                            afw[reportRow]["Address4"] = aek[docIndex]["Address4"];
                                            afw[reportRow]["LocationKey"] = aek[docIndex]["LocationKey"];
                                            afw[reportRow]["CompanyK"] = aek[docIndex]["CompanyK"];
                                            afw[reportRow]["CustomerStatus"] = aek[docIndex]["Status"];
                                            afw[reportRow]["Address1"] = aek[docIndex]["Address1"];
                                            afw[reportRow]["Address2"] = aek[docIndex]["Address2"];
                                            afw[reportRow]["Address3"] = aek[docIndex]["Address3"];
                                            afw[reportRow]["CustomerSalesRepCode"] = FrmMain.GetDescription(aek[docIndex]["CustomerSalesRepCode"].ToString().Trim(), acs);
                                            afw[reportRow]["BilledToCode"] = aek[docIndex]["BilledTo"];
                                            afw[reportRow]["BilledTo"] = billName;
                                            afw[reportRow]["BilledAddr"] = billAddr;
                                            afw[reportRow]["BilledZipCode"] = billZip;
                                            afw[reportRow]["OurPoNo"] = aek[docIndex]["OurPoNo"];
                                            afw[reportRow]["BusinessRegNo"] = aek[docIndex]["BusinessRegNo"];
                                            afw[reportRow]["TaxFileNo"] = aek[docIndex]["TaxFileNo"];
                                            afw[reportRow]["TaxableAmt"] = aek[docIndex]["TtlTaxableAmt"];
                                            afw[reportRow]["TaxAmtTotal"] = aek[docIndex]["TtlTaxAmt"];
                                            if (customerIndex != -1)
                                            {
                                                FrmMain.SetCustomerAddress(afw[reportRow].Row, aha[customerIndex].Row);
                                            }

                                            FrmMain.SetShipAddress(afw[reportRow].Row, aek[docIndex].Row);
                                            lineNo = 1;
                                        }
                                        descField = "LongDescription" + lineNo.ToString();
                                        // Each value rewrites the same slot with the longer joined
                                        // text. With piSerial 3 and values S1 to S4, the first
                                        // slot ends as "S1 / S2 / S3" and the next slot holds
                                        // "S4".
                                        afw[reportRow][descField] = serialText;
                                        serialCount++;
                                        // Once piSerial values share a slot, the next value moves
                                        // to a new slot.
                                        if (serialCount == FrmMain.piSerial)
                                        {
                                            serialCount = 0;
                                            lineNo++;
                                        }
                                    }
                                    // A zero count here means lineNo was already moved past the
                                    // last written slot, or no serial was found. Stepping back
                                    // keeps lineNo on the last used slot, because the shared
                                    // advance at the end of the block moves it forward again. With
                                    // no serials, lineNo returns to the item's own slot.
                                    if (serialCount == 0)
                                    {
                                        lineNo -= 1;
                                    }
                                    subReader.Close();
                                }
                                // Matrix items print one line per variant row from ARSTD_DTL, on
                                // the slots after the item line.
                                if (zo["ItemType"].ToString().Trim() == "MX")
                                {
                                    lineNo++;
                                    matrixCommand.Parameters["ItemCode"].Value = zo["ItemCode"];
                                    subReader = matrixCommand.ExecuteReader();
                                    serialText = "";
                                    while (subReader.Read())
                                    {
                                        try
                                        {
                                            // This reuses qty for the variant's own quantity. The
                                            // item's quantity has already been added to totalQty,
                                            // so TtlQty is not affected.
                                            qty = double.Parse(subReader["Qty"].ToString());
                                        }
                                        catch
                                        {
                                            qty = 0;
                                        }
                                        serialText = "";
                                        // A part of the text is added only when its lookup gives a
                                        // description. With neither part found, the line starts
                                        // directly with " Qty=".
                                        lookupText = FrmMain.GetDescription(subReader["MatrixKey"].ToString().Trim(), adr);
                                        if (!string.IsNullOrEmpty(lookupText))
                                        {
                                            serialText = matrixLabel + ":" + lookupText;
                                        }
                                        lookupText = FrmMain.GetDescription(subReader["ItemColor"].ToString().Trim(), ads);
                                        if (!string.IsNullOrEmpty(lookupText))
                                        {
                                            if (!string.IsNullOrEmpty(serialText))
                                            {
                                                serialText = serialText + ", " + colorLabel + ":" + lookupText;
                                            }
                                            else
                                            {
                                                serialText = colorLabel + ":" + lookupText;
                                            }
                                        }
                                        // Example: matrix "L", colour "Red", qty 4 and uomText
                                        // "PCS" give "<matrixLabel>:L, <colorLabel>:Red Qty=4
                                        // PCS".
                                        serialText = serialText + " Qty=" + qty.ToString(FrmMain.pszNumberF0) + " " + uomText;
                                        if (lineNo > FrmMain.piReportLine)
                                        {
                                            afw[reportRow].EndEdit();
                                            afw[reportRow]["_SRTL"] = pageNo;
                                            afw[reportRow].EndEdit();
                                            pageNo++;
                                            BindingContext[afw].AddNew();
                                            reportRow = BindingContext[afw].Position;
                                            FrmMain.SetCompanyAddress(afw[reportRow].Row);

                                            afw[reportRow]["SalesLocationK"] = aek[docIndex]["LocationKey"];
                                            afw[reportRow]["SalesCompanyK"] = aek[docIndex]["CompanyK"];
                                            afw[reportRow]["DocKey"] = aek[docIndex]["DocKey"];
                                            afw[reportRow]["CustomerKey"] = aek[docIndex]["CustomerKey"];
                                            afw[reportRow]["CurrencyID"] = FrmMain.GetDescription(aek[docIndex]["CurrencyID"].ToString().Trim(), adk);
                                            afw[reportRow]["AllocatedAmt"] = aek[docIndex]["AllocatedAmt"];
                                            afw[reportRow]["PrintOption"] = aek[docIndex]["PrintOption"];
                                            afw[reportRow]["Remark1"] = aek[docIndex]["Remark1"];
                                            afw[reportRow]["Hyp_Link"] = aek[docIndex]["Hyp_Link"];
                                            afw[reportRow]["Address4"] = aek[docIndex]["Address4"];
                                            afw[reportRow]["LocationKey"] = aek[docIndex]["LocationKey"];
                                            afw[reportRow]["CompanyK"] = aek[docIndex]["CompanyK"];
                                            afw[reportRow]["CustomerStatus"] = aek[docIndex]["Status"];
                                            afw[reportRow]["Address1"] = aek[docIndex]["Address1"];
                                            afw[reportRow]["Address2"] = aek[docIndex]["Address2"];
                                            afw[reportRow]["Address3"] = aek[docIndex]["Address3"];
                                            afw[reportRow]["CustomerSalesRepCode"] = FrmMain.GetDescription(aek[docIndex]["CustomerSalesRepCode"].ToString().Trim(), acs);
                                            afw[reportRow]["BilledToCode"] = aek[docIndex]["BilledTo"];
                                            afw[reportRow]["BilledTo"] = billName;
                                            afw[reportRow]["BilledAddr"] = billAddr;
                                            afw[reportRow]["BilledZipCode"] = billZip;
                                            afw[reportRow]["OurPoNo"] = aek[docIndex]["OurPoNo"];
                                            afw[reportRow]["BusinessRegNo"] = aek[docIndex]["BusinessRegNo"];
                                            afw[reportRow]["TaxFileNo"] = aek[docIndex]["TaxFileNo"];
                                            afw[reportRow]["TaxableAmt"] = aek[docIndex]["TtlTaxableAmt"];
                                            afw[reportRow]["TaxAmtTotal"] = aek[docIndex]["TtlTaxAmt"];
                                            if (customerIndex != -1)
                                            {
                                                FrmMain.SetCustomerAddress(afw[reportRow].Row, aha[customerIndex].Row);
                                            }

                                            FrmMain.SetShipAddress(afw[reportRow].Row, aek[docIndex].Row);

                                            // This variant is written to slot 1 of the new row.
                                            lineNo = 1;
                                        }
                                        descField = "LongDescription" + lineNo.ToString();
                                        afw[reportRow][descField] = serialText;

                                        // Each variant takes exactly one slot, unlike serials,
                                        // which can share a slot.
                                        lineNo += 1;
                                    }
                                    // lineNo has moved one past the last variant written. Stepping
                                    // back leaves it on that slot, or on the item's own slot when
                                    // no variant rows came back.
                                    lineNo -= 1;
                                    subReader.Close();
                                }
                                // For CP and WP items the box quantity replaces the Qty_Series
                                // text written earlier in this item's slot.
                                if (zo["ItemType"].ToString().Trim() == "CP" || zo["ItemType"].ToString().Trim() == "WP")
                                {
                                    try
                                    {
                                        qty = double.Parse(zo["BOxQty"].ToString());
                                    }
                                    catch
                                    {
                                        qty = 0;
                                    }
                                    // Every parsed box quantity, including zero or negative
                                    // values, is added to the series total, but only positive ones
                                    // are printed.
                                    seriesTotal += qty;
                                    if (qty > 0)
                                    {
                                        // aej is searched by item code. When the item is not
                                        // found, the raw Qty_Series value stays in the slot.
                                        billIndex = aej.Find(zo["ItemCode"]);
                                        if (billIndex != -1)
                                        {
                                            // If the line uses the item's base UOM, the series UOM
                                            // description is printed. Otherwise the base UOM
                                            // description is printed.
                                            if (zo["UOM"].ToString().Trim() == aej[billIndex]["UOM"].ToString().Trim())
                                            {
                                                afw[reportRow][seriesField] = qty.ToString(FrmMain.pszNumberF0) + " " + FrmMain.GetDescription(aej[billIndex]["SeriesUOM"].ToString().Trim(), adi);
                                            }
                                            else
                                            {
                                                afw[reportRow][seriesField] = qty.ToString(FrmMain.pszNumberF0) + " " + FrmMain.GetDescription(aej[billIndex]["UOM"].ToString().Trim(), adi);
                                            }
                                        }
                                    }
                                }

                                // A page break after the line happens only when this line filled
                                // the last slot and detailCount says more detail rows follow. The
                                // last page is therefore never left empty. Example: with 10 slots
                                // and 12 details, the 10th detail fills slot 10 and starts page 2.
                                if (lineNo == FrmMain.piReportLine && detailCount > detailNo)
                                {
                                    afw[reportRow].EndEdit();
                                    afw[reportRow]["_SRTL"] = pageNo;
                                    afw[reportRow].EndEdit();
                                    pageNo++;
                                    BindingContext[afw].AddNew();
                                    reportRow = BindingContext[afw].Position;
                                    FrmMain.SetCompanyAddress(afw[reportRow].Row);

                                    afw[reportRow]["SalesLocationK"] = aek[docIndex]["LocationKey"];
                                    afw[reportRow]["SalesCompanyK"] = aek[docIndex]["CompanyK"];
                                    afw[reportRow]["DocKey"] = aek[docIndex]["DocKey"];
                                    afw[reportRow]["CustomerKey"] = aek[docIndex]["CustomerKey"];
                                    afw[reportRow]["CurrencyID"] = FrmMain.GetDescription(aek[docIndex]["CurrencyID"].ToString().Trim(), adk);
                                    afw[reportRow]["AllocatedAmt"] = aek[docIndex]["AllocatedAmt"];
                                    afw[reportRow]["PrintOption"] = aek[docIndex]["PrintOption"];
                                    afw[reportRow]["Remark1"] = aek[docIndex]["Remark1"];
                                    afw[reportRow]["Hyp_Link"] = aek[docIndex]["Hyp_Link"];
                                    afw[reportRow]["Address4"] = aek[docIndex]["Address4"];
                                    afw[reportRow]["LocationKey"] = aek[docIndex]["LocationKey"];
                                    afw[reportRow]["CompanyK"] = aek[docIndex]["CompanyK"];
                                    afw[reportRow]["CustomerStatus"] = aek[docIndex]["Status"];
                                    afw[reportRow]["Address1"] = aek[docIndex]["Address1"];
                                    afw[reportRow]["Address2"] = aek[docIndex]["Address2"];
                                    afw[reportRow]["Address3"] = aek[docIndex]["Address3"];
                                    afw[reportRow]["CustomerSalesRepCode"] = FrmMain.GetDescription(aek[docIndex]["CustomerSalesRepCode"].ToString().Trim(), acs);
                                    afw[reportRow]["BilledToCode"] = aek[docIndex]["BilledTo"];
                                    afw[reportRow]["BilledTo"] = billName;
                                    afw[reportRow]["BilledAddr"] = billAddr;
                                    afw[reportRow]["BilledZipCode"] = billZip;
                                    afw[reportRow]["OurPoNo"] = aek[docIndex]["OurPoNo"];
                                    afw[reportRow]["BusinessRegNo"] = aek[docIndex]["BusinessRegNo"];
                                    afw[reportRow]["TaxFileNo"] = aek[docIndex]["TaxFileNo"];
                                    afw[reportRow]["TaxableAmt"] = aek[docIndex]["TtlTaxableAmt"];
                                    afw[reportRow]["TaxAmtTotal"] = aek[docIndex]["TtlTaxAmt"];
                                    if (customerIndex != -1)
                                    {
                                        FrmMain.SetCustomerAddress(afw[reportRow].Row, aha[customerIndex].Row);
                                    }

                                    FrmMain.SetShipAddress(afw[reportRow].Row, aek[docIndex].Row);

                                    // Zero, not one, because the shared increment that follows
                                    // brings lineNo to slot 1 of the new row.
                                    lineNo = 0;
                                }
                                // Moves to the next free slot and counts this detail row as done
                                // for the page-break test.
                                lineNo++;
                                detailNo++;
                            }
                        }
                    }
                }
                // The detail reader must be closed before the next document binds new parameter
                // values and reopens it.
                zo.Close();

                try
                {
                    // A missing or DBNull flag fails the cast, and the document is treated as not
                    // discounting on the net amount.
                    compOnNetAmt = (bool)aek[docIndex]["CompOnNetAmt"];
                }
                catch
                {
                    compOnNetAmt = false;
                }

                discount = 0;
                lineAmount = 0;

                try
                {
                    // Unboxing needs a stored double. DBNull or any other stored type throws, the
                    // exception is swallowed, and the value stays 0.
                    discount = (double)aek[docIndex]["TtlDiscAmt"];
                }
                catch
                {
                }
                try
                {
                    lineAmount = (double)aek[docIndex]["NetAdjAmt"];
                }
                catch
                {
                }
                // Example: line nets total 95 after TaxAmt deductions of 5, and NetAdjAmt is 2,
                // giving 95 - 2 + 5 = 98. Without CompOnNetAmt, a TtlDiscAmt of 10 then gives 88.
                netTotal = netTotal - lineAmount + deductTotal;
                if (!compOnNetAmt)
                {
                    netTotal -= discount;
                }

                // reportRow now points at the document's last page row, so every total below
                // prints only on the final page.
                afw[reportRow]["TtlInclusiveTax"] = aek[docIndex]["TtlInclusiveTax"];
                afw[reportRow]["TtlDiscAmt"] = aek[docIndex]["TtlDiscAmt"];
                afw[reportRow]["NetAdjAmt"] = aek[docIndex]["NetAdjAmt"];

                // When abf is positive, FNetLocalAmt is filled from abf, or from abg when the
                // discount is computed on the net amount. Otherwise FNetLocalAmt is 0 and SubTotal
                // is the computed netTotal.
                if (abf > 0)
                {
                    if (discount > 0)
                    {
                        // This cast is outside any try, so NetLocalAmt must hold a double whenever
                        // abf is positive and a discount exists.
                        afw[reportRow]["SubTotal"] = (double)aek[docIndex]["NetLocalAmt"] - discount;
                    }
                    else
                    {
                        afw[reportRow]["SubTotal"] = netTotal;
                    }
                    afw[reportRow]["NetLocalAmt1"] = abf;

                    if (compOnNetAmt)
                    {
                        afw[reportRow]["FNetLocalAmt"] = abg;
                    }
                    else
                    {
                        afw[reportRow]["FNetLocalAmt"] = abf;
                    }
                }
                else
                {
                    afw[reportRow]["FNetLocalAmt"] = 0;
                    afw[reportRow]["SubTotal"] = netTotal;
                }
                afw[reportRow]["Rounding"] = abe;
                afw[reportRow]["TaxableLocalAmt"] = abj;
                // Total_Tax_Amt receives grossTotal, the sum of the rounded qty times price values
                // of the priced lines.
                afw[reportRow]["Total_Tax_Amt"] = grossTotal;
                afw[reportRow]["NetLocalAmt"] = aek[docIndex]["NetLocalAmt"];
                // The last row gets the final page count. Earlier rows got their numbers when
                // their page break closed them.
                afw[reportRow]["_SRTL"] = pageNo;
                afw[reportRow]["TtlExclusiveTax"] = aek[docIndex]["TtlExclusiveTax"];
                // aac.StrNumber receives the trimmed NetLocalAmt text and the currency code. Its
                // result is a string, which is blanked below when prices are hidden.
                afw[reportRow]["LineAmtSum"] = aac.StrNumber(aek[docIndex]["NetLocalAmt"].ToString().Trim(), aek[docIndex]["CurrencyID"]);
                afw[reportRow]["TtlQty"] = totalQty;
                afw[reportRow]["TtlQty_Series"] = seriesTotal;
                // Hiding prices zeroes the money totals on the last row. TtlQty, TtlQty_Series and
                // the tax totals copied earlier are left as they are.
                if (FrmMain.pbIsHidePrice == true)
                {
                    afw[reportRow]["TtlDiscAmt"] = 0;
                    afw[reportRow]["NetAdjAmt"] = 0;
                    afw[reportRow]["SubTotal"] = 0;
                    afw[reportRow]["Rounding"] = 0;
                    afw[reportRow]["TaxableLocalAmt"] = 0;
                    afw[reportRow]["Total_Tax_Amt"] = 0;
                    afw[reportRow]["NetLocalAmt"] = 0;
                    afw[reportRow]["LineAmtSum"] = "";
                }
                try
                {
                    // A failure to commit the row is shown to the user instead of being thrown,
                    // and the loop carries on.
                    afw[reportRow].EndEdit();
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                docIndex++;
            }

            // The shared connection is closed even if it was already open on entry. Later users
            // must reopen it, as the check at the top of this method does.
            FrmMain.ConnectionStd.Close();
        }
    }
}
