/*
 * Works out an order's discounted subtotal, VAT and grand total from its detail rows and header,
 * and prints purchase documents through DevExpress reports. MakeReport is the print entry point:
 * it picks the layout chosen in cboPORep, fills report data through one of the CreatePurchInvRpt
 * methods and then shows a print or preview dialog. CreatePurchInvRpt2 spreads each header row of
 * afal over one or more rows of afcg, each holding up to FrmMain.piReportLine numbered line slots.
 * The methods share the aewx detail rows, the afal header rows (read at the BindingContext
 * position) and the cached report aevm with its name aflb.
 */
#region === namespace using ===

using System;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
#endregion

namespace LorveNia
{
    public partial class FrmPurchaseOrder : MDIForm
    {
        #region funtions

        /// <summary>
        /// Sums the aewx detail rows, then applies header extras, the aeyo multiplier and rounding,
        /// leaving results in aeyi, aeyl, aeym and aeyn. Every rounding converts to decimal and
        /// rounds to FrmMain.piDecimal places with FrmMain.pMRound.
        /// </summary>
        private void Calculator()
        {
            int intRow;
            double dTotal = 0;
            double dNetTotal = 0;
            double dDisc = 0;
            double dTemp, dDisc1, dVat, dDiscAmt;
            double dExtAmt = 0;
            double dTemp1 = 0;

            // aeyi and aeyl are always reassigned below; aeyj gets no other value in this method
            // and stays zero.
            aeyi = 0;
            aeyj = 0;
            aeyl = 0;

            for (intRow = 0; intRow < aewx.Count; intRow++)
            {
                dTemp = 0;
                dDisc1 = 0;
                dDiscAmt = 0;
                dVat = 0;

                // A DBNull value or a missing column makes the cast throw, and the empty catch
                // leaves the value at 0.
                try { dTemp = (double)aewx[intRow]["total_amt"]; }
                catch { }

                try { dDisc1 = (double)aewx[intRow]["disc1"]; }
                catch { }

                try { dVat = (double)aewx[intRow]["vat_rate"]; }
                catch { }

                // A line whose total_amt is 0 adds nothing, not even its disc_amt.
                if (dTemp != 0)
                {
                    dTotal += dTemp;
                    // A percentage in disc1 takes precedence over the stored disc_amt. Example:
                    // total 200 with disc1 10 gives a discount of 20.
                    if (dDisc1 != 0)
                    {
                        dDiscAmt = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dTemp * dDisc1 / 100), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        try { dDiscAmt = (double)aewx[intRow]["disc_amt"]; }
                        catch { }
                    }

                    dDisc += dDiscAmt;

                    // Checked means VAT is added on top of the price; unchecked means it is taken
                    // out of a VAT-inclusive price. For a net of 180 at 7%: checked gives 12.6,
                    // unchecked gives 180 - 180/1.07 = 11.78 at two decimals.
                    if (checkBox1.Checked)
                    {
                        dNetTotal += System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal((dTemp - dDiscAmt) * dVat / 100), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        dNetTotal += System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal((dTemp - dDiscAmt) - ((dTemp - dDiscAmt) / (1 + dVat / 100))), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                }
            }

            // Header values come from the afal row at the current binding position, so the result
            // follows the record shown on the form.
            try { dExtAmt = (double)afal[this.BindingContext[afal].Position]["ext_amt"]; }
            catch { }

            try
            {
                // The freight amount also stays in dTemp1 so that aeyn can report it separately.
                // If the cast fails, dTemp1 keeps 0.
                dTemp1 = (double)afal[this.BindingContext[afal].Position]["freight_ext_amt"];
                dExtAmt += dTemp1;
            }
            catch { }

            // Resetting to 0 means a failed read of the header rate gives 0, not the last detail
            // line's rate.
            dVat = 0;
            try { dVat = (double)afal[this.BindingContext[afal].Position]["vat_rate"]; }
            catch { }

            // aeyo scales freight, the discounted subtotal and the extras. aeyi below uses the
            // unscaled dExtAmt.
            aeyn = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dTemp1 * aeyo), FrmMain.piDecimal, FrmMain.pMRound));
            dTotal = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal((dTotal - dDisc) * aeyo), FrmMain.piDecimal, FrmMain.pMRound));
            aeym = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dExtAmt * aeyo), FrmMain.piDecimal, FrmMain.pMRound));

            // With afar checked, VAT is worked out once on the scaled header subtotal at the
            // header rate; otherwise it is the sum of the per-line VAT amounts, scaled by aeyo.
            if (afar.Checked)
            {
                if (checkBox1.Checked)
                {
                    aeyl = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dTotal * dVat / 100), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    aeyl = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dTotal - (dTotal / (1 + dVat / 100))), FrmMain.piDecimal, FrmMain.pMRound));
                }
            }
            else
            {
                aeyl = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dNetTotal * aeyo), FrmMain.piDecimal, FrmMain.pMRound));
            }

            // The VAT is added only in the exclusive case, because in the inclusive case it is
            // already part of dTotal.
            if (checkBox1.Checked)
            {
                aeyi = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dTotal + aeyl + dExtAmt), FrmMain.piDecimal, FrmMain.pMRound));
            }
            else
            {
                aeyi = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dTotal + dExtAmt), FrmMain.piDecimal, FrmMain.pMRound));
            }
        }

        /// <summary>
        /// Date-control handler. It also keeps the end date afcf from falling before the start date
        /// afce while a record is being added or edited.
        /// </summary>
        private void CheckControlDate(object sender, EventArgs e)
        {
            // Refreshes the data only when neither isAdding nor isEditing is set and aexo is. isChanged records
            // that the refresh ran.
            if (!isAdding && !isEditing && aexo)
            {
                FillData();
                isChanged = true;
            }
            if (isAdding || isEditing)
            {
                // TimeSpan.Days truncates toward zero, so an end time a few hours before the start
                // gives 0 and is not clamped. Only a gap of a full day or more resets afcf to the
                // start's date.
                TimeSpan tsDiff = afcf.Value.Subtract(afce.Value);
                if (tsDiff.Days < 0)
                {
                    afcf.Value = afce.Value.Date;
                }
            }
        }

        /// <summary>
        /// Restores the layout last used on this form, keyed by the window title plus "_Report",
        /// and falls back to the first entry when the saved name matches none.
        /// </summary>
        private void GetSelectedReport()
        {
            string _oldReport = "";
            if (cboPORep.Items.Count > 0)
            {
                _oldReport = aexd.GetLastReport(this.Text + "_Report");
                // FindString matches the first item that begins with the saved text, ignoring
                // case, and returns -1 when none does.
                cboPORep.SelectedIndex = cboPORep.FindString(_oldReport);
                if (cboPORep.SelectedIndex == -1)
                {
                    cboPORep.SelectedIndex = 0;
                }

            }
        }

        /// <summary>
        /// Builds the selected layout's data, renders it and shows either the print dialog or a
        /// preview, depending on aexw.
        /// </summary>
        private void MakeReport()
        {
            if (cboPORep.SelectedIndex == -1) { return; }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // The layout is reloaded only when the selection differs from the cached name aflb;
            // otherwise the existing aevm is reused. The new choice is saved so that
            // GetSelectedReport can restore it.
            if (aflb != cboPORep.Text)
            {
                aflb = cboPORep.Text;
                aexd.SaveLastReport(this.Text + "_Report", cboPORep.Text);
                aevm = new XtraReport();
                aexd.CreateReport(aevm, int.Parse(cboPORep.SelectedValue.ToString()));
            }
            // The layout's Tag, set when aexd.CreateReport loads it, decides which method fills
            // the data and whether the report binds to afdk through a data member or to afcg
            // directly.
            switch (aevm.Tag.ToString())
            {
                case "ANNCHG.rpt":
                case "ANNINV.rpt":
                    if (afch.Checked) { CreatePurchInvRpt1(); } else { CreatePurchInvRpt(false); }
                    aevm.DataSource = afdk;
                    aevm.DataMember = "purch_inv_item2";
                    break;
                case "ANNSO.rpt":
                case "ANNNEW.rpt":
                    CreatePurchInvRpt(true);
                    aevm.DataSource = afdk;
                    aevm.DataMember = "purch_inv_item2";
                    break;
                case "ANNPACK.rpt":
                    CreatePurchInvRpt2();
                    aevm.DataSource = afdk;
                    aevm.DataMember = "purch_inv_item1";
                    break;
                case "HISTORYSENT.rpt":
                    CreatePurchInvRpt2(true);
                    aevm.DataSource = afcg;
                    break;
                default:
                    CreatePurchInvRpt2(false);
                    aevm.DataSource = afcg;
                    break;
            }

            ReportPrintTool oPrintTool = new ReportPrintTool(aevm);

            // false builds every page before the dialog opens rather than in the background.
            oPrintTool.Report.CreateDocument(false);

            if (aexw)
            {
                // The wait cursor is reset only on the print path.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                oPrintTool.PrintDialog();
            }
            else { oPrintTool.ShowPreviewDialog(); }
            // The tool is disposed once the modal dialog returns. aevm itself stays cached for the
            // next call.
            oPrintTool.Dispose();
        }

        /// <summary>
        /// Fills afcg with one row per printed page. Each row carries the header fields and up to
        /// FrmMain.piReportLine line slots in columns suffixed 1..n. pSent also loads a product
        /// picture for each line.
        /// </summary>
        private void CreatePurchInvRpt2(bool pSent)
        {
            DevExpress.XtraReports.UI.XtraReport rpt = aevm;
            FrmMain.SetReportLines(rpt);

            string TaxID = FrmMain.GetWord("หมายเลขประจำตัวผู้เสียภาษี");
            string GoodsName = FrmMain.GetWord("รายการ");
            string sDesc = "";
            // Both connections are opened if closed and both are closed at the end, whether or not
            // this method opened them.
            if (FrmMain.ConnectionDb.State == System.Data.ConnectionState.Closed) { FrmMain.ConnectionDb.Open(); }
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed) { FrmMain.ConnectionStd.Open(); }

            System.Data.Odbc.OdbcDataReader oDbReader;

            System.Data.Odbc.OdbcCommand mycmdku1 = new System.Data.Odbc.OdbcCommand();
            mycmdku1.Connection = FrmMain.ConnectionStd;
            // The scalar this query returns becomes intLineCount, which decides whether another
            // page row is needed.
            mycmdku1.CommandText = "select purch_id from purchase.purch_detail where pur_inv_bil_no=?";
            mycmdku1.Parameters.Add("pur_inv_bil_no", System.Data.Odbc.OdbcType.NVarChar, 15);

            System.Data.Odbc.OdbcCommand mycmdku2 = new System.Data.Odbc.OdbcCommand();
            mycmdku2.Connection = FrmMain.ConnectionStd;
            // ODBC fills the ? markers in the order the parameters are added, not by their names.
            mycmdku2.CommandText = @"select  b.barcode,c.goods_name from public.barcode b 
                                        inner join public.goods c on b.goods_id = c.goods_id and c.use_serial=" + FrmMain.pszFalse + @"
                                        where b.wh_id = ? and b.ref_no = ? order by b.goods_id";
            mycmdku2.Parameters.Add("ref_no", System.Data.Odbc.OdbcType.NVarChar, 15);
            mycmdku2.Parameters.Add("goods_id", System.Data.Odbc.OdbcType.NVarChar, 40);

            int intRow, intCount, intFind, intInsert, intCount1, I, intGoods, intInsert1, intLineCount, intIndex;
            int intto = 0;
            int intSeq = 0;
            double dTemp, dDisc, dNet, dTotalNet;
            double dSum = 0;
            double dSumU = 0;
            string sGoodsId, sGoodsDesc, sUnitId, sQuantity, sUnitPrice, sDiscAmt, sTotalAmt, sDiscRate, sFree, sSeq, sPicture, sUnit, sSerial;
            intCount = aewx.Count;

            try
            {
                // A missing table makes this throw, and the error is ignored.
                purchaseData.Tables["purch_inv_item_view"].Clear();
            }
            catch { }

            // intInsert1 numbers the page rows across every document in this call and becomes
            // RowNumber.
            intInsert1 = 1;

            // With afch checked every header row in afal is printed; otherwise only the current
            // one. An empty afal with afch checked gives intCount1 = -1, and the loop does not
            // run.
            if (afch.Checked)
            {
                intCount1 = afal.Count - 1;
                I = 0;
            }
            else
            {
                intCount1 = this.BindingContext[afal].Position;
                I = intCount1;
            }
            for (intRow = I; intRow <= intCount1; intRow++)
            {
                // AddNew moves the binding position to the new row, so intCount is the index of
                // the page row being filled.
                this.BindingContext[afcg].AddNew();
                intCount = this.BindingContext[afcg].Position;
                // Find returns -1 when the supplier is not in afdh, and the supplier address is
                // then left unset.
                intFind = afdh.Find(afal[intRow]["supplier_id"]);
                FrmMain.SetCompanyAddress(afcg[intCount].Row);
                afcg[intCount]["pur_inv_bil_no"] = afal[intRow]["pur_inv_bil_no"];
                afcg[intCount]["purch_inv_date"] = afal[intRow]["purch_inv_date"];
                afcg[intCount]["group_name"] = afal[intRow]["supplier_name"];
                afcg[intCount]["supplier_id"] = afal[intRow]["supplier_id"];
                afcg[intCount]["currency_id"] = FrmMain.GetDescription(afal[intRow]["currency_id"].ToString().Trim(), aezq);
                afcg[intCount]["po_bil_no"] = afal[intRow]["po_bil_no"];
                afcg[intCount]["contact_name"] = afal[intRow]["contact_name"];
                afcg[intCount]["sales_id"] = FrmMain.GetDescription(afal[intRow]["sales_id"].ToString().Trim(), aeze);
                afcg[intCount]["reference_no"] = afal[intRow]["reference_no"];
                afcg[intCount]["department_id"] = FrmMain.GetDescription(afal[intRow]["department_id"].ToString().Trim(), aezf);
                afcg[intCount]["purch_remark1"] = afal[intRow]["purch_remark1"];
                afcg[intCount]["purch_remark2"] = afal[intRow]["purch_remark2"];
                afcg[intCount]["credit"] = afal[intRow]["credit_day"];
                afcg[intCount]["due"] = afal[intRow]["due_date"];
                if (intFind != -1)
                {
                    FrmMain.SetCustomerAddress(afcg[intCount].Row, afdh[intFind].Row);
                }
                FrmMain.SetShipAddress(afcg[intCount].Row, afal[intRow].Row);

                aevp.Parameters["pur_inv_bil_no"].Value = afal[intRow]["pur_inv_bil_no"];
                mycmdku1.Parameters["pur_inv_bil_no"].Value = afal[intRow]["pur_inv_bil_no"];
                mycmdku2.Parameters["ref_no"].Value = afal[intRow]["pur_inv_bil_no"];
                // ExecuteScalar returns null when no row matches, and ToString on it throws. The
                // value must also parse as an int.
                intLineCount = int.Parse(mycmdku1.ExecuteScalar().ToString());

                System.Data.Common.DbDataReader oReader = aevp.ExecuteReader();

                // These counters restart for each document, while dSum and dSumU do not. With
                // several documents, each document's totals include the quantities of the ones
                // before it.
                intInsert = 1;
                dTotalNet = 0;
                intto = 1;
                intSeq = 0;

                while (oReader.Read())
                {
                    // Column names get the current slot number, e.g. slot 3 writes goods_id3 and
                    // quantity3.
                    sGoodsId = "goods_id" + intInsert.ToString();
                    sGoodsDesc = "goods_desc" + intInsert.ToString();
                    sUnitId = "unit_id" + intInsert.ToString();
                    sQuantity = "quantity" + intInsert.ToString();
                    sUnitPrice = "unit_price" + intInsert.ToString();
                    sDiscAmt = "disc_amt" + intInsert.ToString();
                    sTotalAmt = "total_amt" + intInsert.ToString();
                    sDiscRate = "disc_rate" + intInsert.ToString();
                    sFree = "free_text" + intInsert.ToString();
                    sSeq = "line_seq" + intInsert.ToString();
                    sPicture = "picture" + intInsert.ToString();

                    afcg[intCount][sGoodsId] = oReader["goods_id"];
                    afcg[intCount][sGoodsDesc] = oReader["goods_desc"];
                    sUnit = FrmMain.GetDescription(oReader["unit_id"].ToString().Trim(), aezn);
                    afcg[intCount][sUnitId] = sUnit;
                    afcg[intCount][sDiscRate] = oReader["disc1"];

                    try { dTemp = double.Parse(oReader["quantity"].ToString()); }
                    catch { dTemp = 0; }

                    if (dTemp > 0)
                    {
                        // The quantity is shown as "5@unit" unless FrmMain.pbIsQuantityOnly is
                        // set. A zero quantity leaves the slot blank.
                        if (FrmMain.pbIsQuantityOnly)
                        {
                            afcg[intCount][sQuantity] = dTemp.ToString(FrmMain.pszNumberF0);
                        }
                        else
                        {
                            afcg[intCount][sQuantity] = dTemp.ToString(FrmMain.pszNumberF0) + "@" + afcg[intCount][sUnitId].ToString().Trim();
                        }
                        // Only lines with a positive quantity get a sequence number, so line_seq
                        // skips zero-quantity lines.
                        intSeq++;
                        afcg[intCount][sSeq] = intSeq.ToString();
                    }
                    else
                    {
                        afcg[intCount][sQuantity] = "";
                    }
                    dSum += dTemp;

                    try { dTemp = double.Parse(oReader["unit_price"].ToString()); }
                    catch { dTemp = 0; }

                    // From here on, dTemp holds the unit price. A zero price blanks the price,
                    // discount and net columns for the line.
                    if (dTemp != 0)
                    {
                        afcg[intCount][sUnitPrice] = dTemp.ToString(FrmMain.pszNumberF000);
                    }
                    else
                    {
                        afcg[intCount][sUnitPrice] = "";
                    }

                    try { dDisc = double.Parse(oReader["disc_amt"].ToString()); }
                    catch { dDisc = 0; }

                    if (dTemp > 0)
                    {
                        afcg[intCount][sDiscAmt] = dDisc.ToString("#,##0.00");
                    }
                    else
                    {
                        afcg[intCount][sDiscAmt] = "";
                    }

                    try { dNet = double.Parse(oReader["total_amt"].ToString()); }
                    catch { dNet = 0; }

                    // The printed net is total_amt less disc_amt, e.g. 500 - 50 shows "450.00",
                    // and it is added to the document's net_amt.
                    dNet -= dDisc;
                    dTotalNet += dNet;
                    if (dTemp != 0)
                    {
                        afcg[intCount][sTotalAmt] = dNet.ToString("#,##0.00");
                    }
                    else
                    {
                        afcg[intCount][sTotalAmt] = "";
                    }

                    // For line type "2", each row from mycmdku2 takes its own slot after the line,
                    // built from the two labels, the looked-up descriptions and the quantity.
                    if (oReader["line_type"].ToString().Trim() == "2")
                    {
                        intInsert++;
                        mycmdku2.Parameters["goods_id"].Value = oReader["goods_id"];
                        oDbReader = mycmdku2.ExecuteReader();
                        sSerial = "";
                        while (oDbReader.Read())
                        {
                            try { dTemp = double.Parse(oDbReader["quantity"].ToString()); }
                            catch { dTemp = 0; }

                            sSerial = "";
                            sDesc = FrmMain.GetDescription(oDbReader["wh_id"].ToString().Trim(), aezv);
                            if (!string.IsNullOrEmpty(sDesc))
                            {
                                sSerial = TaxID + " : " + sDesc;
                            }
                            sDesc = FrmMain.GetDescription(oDbReader["shelf_id"].ToString().Trim(), aezw);
                            if (!string.IsNullOrEmpty(sDesc))
                            {
                                if (!string.IsNullOrEmpty(sSerial))
                                {
                                    sSerial = sSerial + " , " + GoodsName + " : " + sDesc;
                                }
                                else
                                {
                                    sSerial = GoodsName + " : " + sDesc;
                                }
                            }
                            sSerial = sSerial + " Qty : " + dTemp.ToString(FrmMain.pszNumberF0) + "@" + sUnit;
                            sGoodsDesc = "goods_desc" + intInsert.ToString();
                            afcg[intCount][sGoodsDesc] = sSerial;

                            // Filling the last slot closes this page row and opens a continuation
                            // row with the header fields copied. group_name is not copied.
                            // intInsert restarts so that the next entry lands in slot 1.
                            if (intInsert == FrmMain.piReportLine)
                            {
                                afcg[intCount].EndEdit();
                                afcg[intCount]["RowNumber"] = intInsert1;
                                afcg[intCount].EndEdit();
                                intInsert1++;

                                this.BindingContext[afcg].AddNew();
                                intCount = this.BindingContext[afcg].Position;
                                FrmMain.SetCompanyAddress(afcg[intCount].Row);
                                afcg[intCount]["pur_inv_bil_no"] = afal[intRow]["pur_inv_bil_no"];
                                afcg[intCount]["purch_inv_date"] = afal[intRow]["purch_inv_date"];
                                afcg[intCount]["supplier_id"] = afal[intRow]["supplier_id"];
                                afcg[intCount]["currency_id"] = FrmMain.GetDescription(afal[intRow]["currency_id"].ToString().Trim(), aezq);
                                afcg[intCount]["po_bil_no"] = afal[intRow]["po_bil_no"];
                                afcg[intCount]["contact_name"] = afal[intRow]["contact_name"];
                                afcg[intCount]["sales_id"] = FrmMain.GetDescription(afal[intRow]["sales_id"].ToString().Trim(), aeze);
                                afcg[intCount]["reference_no"] = afal[intRow]["reference_no"];
                                afcg[intCount]["department_id"] = FrmMain.GetDescription(afal[intRow]["department_id"].ToString().Trim(), aezf);
                                afcg[intCount]["purch_remark1"] = afal[intRow]["purch_remark1"];
                                afcg[intCount]["purch_remark2"] = afal[intRow]["purch_remark2"];
                                afcg[intCount]["credit"] = afal[intRow]["credit_day"];
                                afcg[intCount]["due"] = afal[intRow]["due_date"];
                                if (intFind != -1)
                                {
                                    FrmMain.SetCustomerAddress(afcg[intCount].Row, afdh[intFind].Row);
                                }
                                FrmMain.SetShipAddress(afcg[intCount].Row, afal[intRow].Row);

                                intInsert = 0;
                            }
                            intInsert++;
                        }
                        // This undoes the last increment so that the shared increment at the
                        // loop's end points just past the last slot written. Example: line in slot
                        // 3, two entries fill slots 4 and 5, intInsert goes 6→5, then becomes 6
                        // for the next line. With no entries, it goes 4→3→4.
                        intInsert--;
                        oDbReader.Close();
                    }

                    // For line types "3" and "4", the free quantity is added to dSumU and, if the
                    // goods are found in afak, shown with a unit description.
                    if (oReader["line_type"].ToString().Trim() == "3" || oReader["line_type"].ToString().Trim() == "4")
                    {
                        try { dTemp = double.Parse(oReader["free_quantity"].ToString()); }
                        catch { dTemp = 0; }

                        dSumU += dTemp;
                        intGoods = afak.Find(oReader["goods_id"]);
                        if (intGoods != -1)
                        {
                            // When the line's unit equals the goods' unit_id, the stock unit is
                            // printed instead; otherwise the goods' unit_id.
                            if (oReader["unit_id"].ToString().Trim() == afak[intGoods]["unit_id"].ToString().Trim())
                            {
                                afcg[intCount][sFree] = dTemp.ToString(FrmMain.pszNumberF0) + "@" + FrmMain.GetDescription(afak[intGoods]["stock_unit_id"].ToString().Trim(), aezn);
                            }
                            else
                            {
                                afcg[intCount][sFree] = dTemp.ToString(FrmMain.pszNumberF0) + "@" + FrmMain.GetDescription(afak[intGoods]["unit_id"].ToString().Trim(), aezn);
                            }
                        }
                    }

                    if (pSent)
                    {
                        aewp.Parameters["goods_id"].Value = oReader["goods_id"];
                        try
                        {
                            // A missing picture or a DBNull result makes the cast throw, and the
                            // slot is left empty.
                            afcg[intCount][sPicture] = (byte[])aewp.ExecuteScalar();
                        }
                        catch { }
                    }

                    // A new page row is opened only when the page is full and more lines remain.
                    // With piReportLine 10 and intLineCount 10, the tenth line has intto 10, 10 >
                    // 10 fails, and no empty page is added.
                    if (intInsert == FrmMain.piReportLine && intLineCount > intto)
                    {
                        afcg[intCount].EndEdit();
                        afcg[intCount]["RowNumber"] = intInsert1;
                        afcg[intCount].EndEdit();
                        intInsert1++;

                        this.BindingContext[afcg].AddNew();
                        intCount = this.BindingContext[afcg].Position;
                        FrmMain.SetCompanyAddress(afcg[intCount].Row);
                        afcg[intCount]["pur_inv_bil_no"] = afal[intRow]["pur_inv_bil_no"];
                        afcg[intCount]["purch_inv_date"] = afal[intRow]["purch_inv_date"];
                        afcg[intCount]["supplier_id"] = afal[intRow]["supplier_id"];
                        afcg[intCount]["currency_id"] = FrmMain.GetDescription(afal[intRow]["currency_id"].ToString().Trim(), aezq);
                        afcg[intCount]["po_bil_no"] = afal[intRow]["po_bil_no"];
                        afcg[intCount]["contact_name"] = afal[intRow]["contact_name"];
                        afcg[intCount]["sales_id"] = FrmMain.GetDescription(afal[intRow]["sales_id"].ToString().Trim(), aeze);
                        afcg[intCount]["reference_no"] = afal[intRow]["reference_no"];
                        afcg[intCount]["department_id"] = FrmMain.GetDescription(afal[intRow]["department_id"].ToString().Trim(), aezf);
                        afcg[intCount]["purch_remark1"] = afal[intRow]["purch_remark1"];
                        afcg[intCount]["purch_remark2"] = afal[intRow]["purch_remark2"];
                        afcg[intCount]["credit"] = afal[intRow]["credit_day"];
                        afcg[intCount]["due"] = afal[intRow]["due_date"];
                        if (intFind != -1)
                        {
                            FrmMain.SetCustomerAddress(afcg[intCount].Row, afdh[intFind].Row);
                        }
                        FrmMain.SetShipAddress(afcg[intCount].Row, afal[intRow].Row);

                        intInsert = 0;
                    }

                    // intInsert moves to the next slot and intto counts lines read, starting at 1
                    // for the first line.
                    intInsert++;
                    intto++;
                }
                oReader.Close();

                // Totals, remarks and the final RowNumber go only on the document's last page row.
                // remark is the description of the current user, FrmMain.psEmployee_id.
                afcg[intCount]["remark"] = FrmMain.GetDescription(FrmMain.psEmployee_id, aezz);
                afcg[intCount]["ext_amt"] = afal[intRow]["ext_amt"];
                afcg[intCount]["build_date"] = afal[intRow]["build_date"];
                afcg[intCount]["employee_id"] = afal[intRow]["employee_id"];
                afcg[intCount]["net_amt"] = dTotalNet;
                afcg[intCount]["purch_term"] = afal[intRow]["purch_term"];
                afcg[intCount]["RowNumber"] = intInsert1;
                // aexd.StrNumber turns purch_term and the currency into the text stored in
                // report_name.
                afcg[intCount]["report_name"] = aexd.StrNumber(afal[intRow]["purch_term"].ToString().Trim(), afal[intRow]["currency_id"]);
                afcg[intCount]["total_quantity"] = dSum;
                afcg[intCount]["total_mua"] = dSumU;
                afcg[intCount]["total_quantity_master"] = dSum;
                afcg[intCount]["total_mua_master"] = dSumU;
                afcg[intCount].EndEdit();

                // Every afcg row is rewritten after each document as "k/N", with N the last
                // RowNumber. Example: two pages for the first document give "1/2","2/2", then a
                // one-page second document rewrites all three rows as "1/3","2/3","3/3".
                for (intIndex = 0; intIndex < afcg.Count; intIndex++)
                {
                    afcg[intIndex]["GlobalSkip"] = (intIndex + 1).ToString() + "/" + intInsert1;
                    afcg[intIndex].EndEdit();
                }
                // The next document's first page row then gets the next number.
                intInsert1++;
            }
            FrmMain.ConnectionStd.Close();
            FrmMain.ConnectionDb.Close();
        }

        #endregion
    }
}
