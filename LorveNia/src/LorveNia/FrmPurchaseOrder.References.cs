/*
 * Fills and recalculates the rows of aewx, which are the order's detail lines, and the header row
 * of afal at its current binding position. Lines come in three ways: from an item reference
 * (RefOrderItem, RefItem, RefItemPrice), or as a whole set copied from an earlier document
 * (RefOrder then RefDataList). Each way runs a reader command on the FrmMain connections, writes
 * the columns and rounds qty × price to FrmMain.piDecimal places. Most of them end with
 * RefreshTotal. isChanged is shared: it is cleared while fields are written by code, so that those
 * writes are not treated as user edits. The leave handlers spread a typed amount or rate over the
 * existing lines, and the last few handlers drive the ordered-by lookup.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace LorveNia
{
    public partial class FrmPurchaseOrder : MDIForm
    {
        /// <summary>
        /// Runs when the report designer has loaded. It gets the design panel from the designer
        /// host's services and sets the report's CashContactExist and DefaultExist properties to
        /// false. The properties are found by name through TypeDescriptor, so the report's type
        /// must expose both, or the indexer returns null and SetValue throws.
        /// </summary>
        void ledVendor_GetReportProperty(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e)
        {
            DevExpress.XtraReports.UserDesigner.XRDesignPanel panel = e.DesignerHost.GetService(typeof(DevExpress.XtraReports.UserDesigner.XRDesignPanel)) as DevExpress.XtraReports.UserDesigner.XRDesignPanel;

            TypeDescriptor.GetProperties(panel.Report)["CashContactExist"].SetValue(panel.Report, false);
            TypeDescriptor.GetProperties(panel.Report)["DefaultExist"].SetValue(panel.Report, false);
        }

        /// <summary>
        /// When the form loses focus, it calls aexd.RefreshAutoSize on this form, then sets
        /// FrmMain.pbIsCreditor and the aexx flag to true.
        /// </summary>
        private void FrmPurchaseOrder_LostFocus(object sender, EventArgs ex)
        {
            aexd.RefreshAutoSize(this, bv.axad(84277));
            FrmMain.pbIsCreditor = true;
            aexx = true;
        }

        /// <summary>
        /// Passes contactData.Vendor to aexd.GetVendorTable and then clears the aexo flag.
        /// </summary>
        private void RefreshDataVendor()
        {
            aexd.GetVendorTable(contactData.Vendor);

            aexo = false;
        }

        /// <summary>
        /// Spreads a typed amount, taken from afep, over the detail lines as DiscountAmount, in
        /// proportion to each line's Amount. For example, 100 over Amounts 30 and 70 gives 30 and
        /// 70. With three equal Amounts and 2 decimals, it gives 33.33, 33.33 and then 33.34 on the
        /// last line.
        /// </summary>
        private void vAmt_Leave(object sender, EventArgs ex)
        {
            // aexu must be set for any work to be done, and it is cleared only after a positive
            // amount has been spread.
            if (aexu == false) return;

            double dAmt = 0;
            try
            {
                // When parsing fails, TryParse leaves dAmt at 0, so the method then does nothing
                // and aexu stays set.
                double.TryParse(afep.Text, out dAmt);
            }
            catch { }

            double dNetAmt = dAmt;
            double dDAnsAmt = 0;
            double dTotalAmt = 0;

            if (dAmt > 0)
            {
                // The first pass sums the non-zero Amounts, so that each line's share in the
                // second pass is its Amount divided by this total. If a line's value cannot be
                // cast to double, it counts as 0 and is skipped in both passes.
                for (int i = 0; i < aewx.Count; i++)
                {
                    double dTmpAmt = 0;
                    try { dTmpAmt = (double)aewx[i]["Amount"]; }
                    catch { }

                    if (dTmpAmt != 0)
                    {
                        dTotalAmt += dTmpAmt;
                    }
                }

                for (int i = 0; i < aewx.Count; i++)
                {
                    double dTmpAmt = 0;
                    try { dTmpAmt = (double)aewx[i]["Amount"]; }
                    catch { }

                    if (dTmpAmt != 0)
                    {
                        // The last line takes whatever is left of dNetAmt and is not given a
                        // computed share. This way the rounded parts still add up exactly to the
                        // typed amount.
                        if (i == aewx.Count - 1)
                        {
                            dDAnsAmt = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dNetAmt), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                        else
                        {
                            // The share is rounded to FrmMain.piDecimal places using the rounding
                            // mode in FrmMain.pMRound. It is then taken off the remainder that is
                            // left for the last line.
                            dDAnsAmt = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dAmt * dTmpAmt / dTotalAmt), FrmMain.piDecimal, FrmMain.pMRound));
                            dNetAmt = dNetAmt - dDAnsAmt;
                        }

                        // The amount replaces any per-line discount rate, so the rate is set to 0
                        // and the two do not both apply.
                        aewx[i]["Discount"] = 0;
                        aewx[i]["DiscountAmount"] = dDAnsAmt;
                        aewx[i].EndEdit();
                    }
                }

                RefreshTotal();

                aexu = false;
            }
        }

        /// <summary>
        /// Writes the rate typed in afaz into the column keyed by bv.axad(17250) on every detail
        /// line, then calls RefreshTotal. If parsing fails, the rate is 0.
        /// </summary>
        private void vDisc_Leave(object sender, EventArgs ex)
        {
            // Runs only when isAdding or isEditing is set.
            if (isAdding == false && isEditing == false) return;

            double dAmt = 0;
            try
            {
                double.TryParse(afaz.Text, out dAmt);
            }
            catch { }

            // aeyp holds the value applied last time, so leaving the field with the value
            // unchanged does not rewrite every line again.
            if (dAmt == aeyp) return;

            for (int i = 0; i < aewx.Count; i++)
            {
                aewx[i][bv.axad(17250)] = dAmt;
                aewx[i].EndEdit();
            }

            RefreshTotal();
            aeyp = dAmt;
        }

        /// <summary>
        /// Copies the Refno of the current row of afcs into the current row of aewx. It then lets
        /// RefOrderItem fill in the rest of the line from that reference.
        /// </summary>
        private void SelectItem()
        {
            afgr.Focus();

            int iItem = this.BindingContext[afcs].Position;
            int iRow = this.BindingContext[aewx].Position;

            // -1 means the binding list has no current row, either for the items or for the lines,
            // so there is nothing to copy.
            if (iItem == -1 || iRow == -1) return;

            aewx[iRow]["Refno"] = afcs[iItem]["Refno"];
            RefOrderItem(afcs[iItem]["Refno"].ToString());
            RefreshTotal();
        }

        /// <summary>
        /// Fills one detail line from an item reference. Descriptions and other columns come from
        /// the reader aevw, the price comes from the scalar command aewm, and Amount is qty ×
        /// price. The line is then committed and both grids are refreshed.
        /// </summary>
        private void RefOrderItem(string sRefNo)
        {
            double dQty = 0;
            double dPrice = 0;

            // All writes go to the row at index detailRow, not to the grid's current position.
            aewx[detailRow].Row["Refno"] = sRefNo;
            aewx[detailRow].Row["Type"] = bv.axad(96524);
            aewx[detailRow].Row["DocumentType"] = bv.axad(4579);
            // The line's Discount is taken from the column keyed by bv.axad(20221) in the current
            // header row. It is not taken from the header's Discount column.
            aewx[detailRow].Row["Discount"] = afal[this.BindingContext[afal].Position][bv.axad(20221)];

            // ConnectionStd is opened only if it is closed, and it is closed again at the end of
            // the method.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            aevw.Parameters["Refno"].Value = sRefNo;
            aews = aevw.ExecuteReader();

            // Each record read writes to the same line, so if the reference matches more than one
            // record, the values of the last record remain. An exception inside the try block
            // leaves that record's remaining columns unwritten, and nothing is reported.
            while (aews.Read())
            {
                try
                {
                    // Where the description comes from depends on the flags. pbIsNoPOSODesc takes
                    // Description plus one more column. pbIsEngThai picks a column based on
                    // whether psLanguage is "E". In any other case the same column as the English
                    // case is used.
                    if (FrmMain.pbIsNoPOSODesc)
                    {
                        aewx[detailRow].Row["Description"] = aews["Description"];
                        aewx[detailRow].Row[bv.axad(17936)] = aews[bv.axad(59201)];
                    }
                    else if (FrmMain.pbIsEngThai)
                    {
                        if (FrmMain.psLanguage == "E")
                            aewx[detailRow].Row["Description"] = aews[bv.axad(58531)];
                        else
                            aewx[detailRow].Row["Description"] = aews[bv.axad(59208)];
                    }
                    else
                    {
                        aewx[detailRow].Row["Description"] = aews[bv.axad(58531)];
                    }

                    // The quantity is filled from the item record only when the affa column is not
                    // at visible index 0.
                    if (affa.VisibleIndex != 0)
                    {
                        aewx[detailRow].Row["Quantity1"] = aews[bv.axad(114107)];
                        aewx[detailRow].Row["BalanceQty"] = aews[bv.axad(114107)];
                    }

                    aewx[detailRow].Row["Location"] = FrmMain.pszLocation;
                    aewx[detailRow].Row[bv.axad(18387)] = aews[bv.axad(18387)];
                    aewx[detailRow].Row[bv.axad(33108)] = aews[bv.axad(33108)];
                    aewx[detailRow].Row[bv.axad(19815)] = aews[bv.axad(19815)];
                    aewx[detailRow].Row[bv.axad(53722)] = aews[bv.axad(53722)];
                    aewx[detailRow].Row[bv.axad(53514)] = aews[bv.axad(53514)];

                    // The rate in column bv.axad(17250) comes from the matching afaq row, found by
                    // the key in bv.axad(64448). If that row is not found, or its rate is 0, the
                    // header's rate is used instead.
                    int iStk = afaq.Find(aews[bv.axad(64448)].ToString());
                    if (iStk != -1)
                    {
                        if ((double)afaq[iStk][bv.axad(17250)] == 0)
                            aewx[detailRow].Row[bv.axad(17250)] = afal[this.BindingContext[afal].Position][bv.axad(17250)];
                        else
                            aewx[detailRow].Row[bv.axad(17250)] = afaq[iStk][bv.axad(17250)];
                    }
                    else
                    {
                        aewx[detailRow].Row[bv.axad(17250)] = afal[this.BindingContext[afal].Position][bv.axad(17250)];
                    }
                }
                catch { }
            }

            try
            {
                // dQty remains 0 if Quantity1 is null or not a double. In that case Amount is not
                // computed further down.
                dQty = (double)aewx[detailRow].Row["Quantity1"];
            }
            catch { }

            aews.Close();

            aewm.Parameters["Code"].Value = afal[this.BindingContext[afal].Position]["Code"];
            aewm.Parameters["Refno"].Value = sRefNo;
            aewm.Parameters[bv.axad(352202)].Value = afal[this.BindingContext[afal].Position]["Code"];
            aewm.Parameters[bv.axad(107461)].Value = sRefNo;

            try
            {
                // If the scalar is null or cannot be parsed, dPrice remains 0. Price is then
                // written as 0.
                dPrice = double.Parse(aewm.ExecuteScalar().ToString());
            }
            catch { }

            aewx[detailRow].Row["Price"] = dPrice;

            // Amount is written only when both values are positive. For example, qty 3 at price
            // 1.255 with 2 decimals gives 3.765, which rounds to 3.77 or 3.76 depending on
            // FrmMain.pMRound. If either value is 0, the Amount already on the line stays as it
            // is.
            if (dQty > 0 && dPrice > 0)
            {
                aewx[detailRow].Row["Amount"] = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dQty * dPrice), FrmMain.piDecimal, FrmMain.pMRound));
            }

            // EndEdit commits the line's pending changes before the two grids are redrawn from the
            // data source.
            aewx[detailRow].EndEdit();
            gridDetail.RefreshDataSource();
            gridDetail2.RefreshDataSource();
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Opens the recurring-document dialog in save mode with the order number and the afgr
        /// text, but only when the order has at least one detail line.
        /// </summary>
        private void SaveRecurring()
        {
            if (aewx.Count > 0)
            {
                using (FrmRecurring objRecurring = new FrmRecurring())
                {
                    objRecurring.LoadData(bv.axad(96524));
                    objRecurring.AddRecord(txtOrderNo.Text, afgr.Text, bv.axad(96524));
                    objRecurring.bSave = true;
                    objRecurring.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Lets the user choose a saved recurring entry, then loads the order it refers to with
        /// RefOrder. If the dialog returns no reference, nothing is loaded.
        /// </summary>
        private void LoadRecurring()
        {
            afce.Focus();

            string szReference = "";
            using (FrmRecurring objRecurring = new FrmRecurring())
            {
                objRecurring.LoadData(bv.axad(96524));
                objRecurring.ShowDialog(this);
                // The reference is read inside the using block, because after the block the dialog
                // has been disposed.
                szReference = objRecurring.szReference;
            }

            if (!string.IsNullOrEmpty(szReference))
            {
                RefOrder(szReference);
            }
        }

        /// <summary>
        /// Copies the header fields of the document with reference sRefNo into the current afal
        /// row. It moves the afam position to the matching Code and then rebuilds the notes, the
        /// lines and the totals.
        /// </summary>
        private void RefOrder(string sRefNo)
        {
            if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
            {
                System.Data.Common.DbConnection MyConnection = FrmMain.ConnectionDb;
                MyConnection.Open();
            }

            // Single quotes in the reference are doubled, and a closing quote is added, so that
            // the reference becomes a quoted literal at the end of the query text. If the
            // reference is null, an empty string is used.
            aevo.CommandText = bv.axad(880126) + (sRefNo ?? "").Replace("'", "''") + "'";

            System.Data.Common.DbDataReader OReader = aevo.ExecuteReader();
            // isChanged stays false while the header fields are written and turns true only if a header
            // row was read.
            isChanged = false;
            while (OReader.Read())
            {
                // Every header record is written to the same current row, so when there are
                // several records, the last one remains.
                int i = this.BindingContext[afal].Position;
                afal[i]["Code"] = OReader["Code"];
                afal[i][bv.axad(18393)] = OReader[bv.axad(18393)];
                afal[i]["Discount"] = OReader["Discount"];
                afal[i][bv.axad(16761)] = OReader[bv.axad(16761)];
                afal[i][bv.axad(16723)] = OReader[bv.axad(16723)];
                afal[i][bv.axad(20099)] = OReader[bv.axad(20099)];
                afal[i]["CreditDays"] = OReader["CreditDays"];
                afal[i][bv.axad(16780)] = OReader[bv.axad(16780)];
                afal[i][bv.axad(57328)] = OReader[bv.axad(57328)];
                afal[i][bv.axad(20221)] = OReader[bv.axad(20221)];
                afal[i][bv.axad(64495)] = OReader[bv.axad(64495)];
                afal[i][bv.axad(97968)] = OReader[bv.axad(97968)];
                afal[i][bv.axad(97826)] = OReader[bv.axad(97826)];
                afal[i][bv.axad(19586)] = OReader[bv.axad(19586)];
                afal[i][bv.axad(20449)] = OReader[bv.axad(20449)];
                afal[i][bv.axad(20466)] = OReader[bv.axad(20466)];
                afal[i][bv.axad(20431)] = OReader[bv.axad(20431)];
                afal[i][bv.axad(20351)] = OReader[bv.axad(20351)];
                afal[i][bv.axad(20372)] = OReader[bv.axad(20372)];
                afal[i][bv.axad(20225)] = OReader[bv.axad(20225)];
                afal[i][bv.axad(35895)] = OReader[bv.axad(35895)];
                afal[i][bv.axad(20443)] = OReader[bv.axad(20443)];
                afal[i][bv.axad(97922)] = OReader[bv.axad(97922)];
                afal[i][bv.axad(57232)] = OReader[bv.axad(57232)];
                afal[i][bv.axad(19620)] = OReader[bv.axad(19620)];
                afal[i][bv.axad(20277)] = OReader[bv.axad(20277)];
                afal[i][bv.axad(17250)] = OReader[bv.axad(17250)];
                afal[i][bv.axad(16814)] = OReader[bv.axad(16814)];
                afal[i][bv.axad(49854)] = OReader[bv.axad(49854)];
                afal[i][bv.axad(20148)] = OReader[bv.axad(20148)];
                afal[i].EndEdit();

                // afam is positioned on the row whose key matches the new Code. vCode_LeaveOrder
                // reads that position, which is why it runs after this loop.
                this.BindingContext[afam].Position = afam.Find(afal[i]["Code"]);
                isChanged = true;
            }
            OReader.Close();
            FrmMain.ConnectionStd.Close();

            // The lines are replaced and the totals recomputed only when a header record was
            // found. An unknown reference leaves the order unchanged.
            if (isChanged)
            {
                vCode_LeaveOrder();
                RefDataList(sRefNo);
                RefreshTotal();
            }
            else
            {
                // No header was read, so only isChanged is set back to true.
                isChanged = true;
            }
        }

        /// <summary>
        /// Lists, in afcq, the non-empty notes of the afam row at its current position: Reference1
        /// to 3, Term, and CreditLimit with ActualLimit. When isAdding is set, it also sets the due
        /// date.
        /// </summary>
        private void vCode_LeaveOrder()
        {
            if (afal.Count == 0) return;

            // isChanged is cleared while the notes are rebuilt and restored afterwards, whatever its
            // value was.
            bool iOldCode = isChanged;
            isChanged = false;
            int s = this.BindingContext[afam].Position;

            // The list is cleared first, so that notes from an earlier selection do not stay when
            // the position is -1.
            afcq.Items.Clear();

            if (s != -1)
            {
                // Each field has its own try block, so a missing or null column skips only that
                // note.
                try
                {
                    if (!string.IsNullOrEmpty(afam[s]["Reference1"].ToString().Trim()))
                    {
                        afcq.Items.Add(afam[s]["Reference1"].ToString().Trim().TrimEnd());
                    }
                }
                catch { }

                try
                {
                    if (!string.IsNullOrEmpty(afam[s]["Reference2"].ToString().Trim()))
                    {
                        afcq.Items.Add(afam[s]["Reference2"].ToString().Trim().TrimEnd());
                    }
                }
                catch { }

                try
                {
                    if (!string.IsNullOrEmpty(afam[s]["Reference3"].ToString().Trim()))
                    {
                        afcq.Items.Add(afam[s]["Reference3"].ToString().Trim().TrimEnd());
                    }
                }
                catch { }

                try
                {
                    if (!string.IsNullOrEmpty(afam[s]["Term"].ToString().Trim()))
                    {
                        afcq.Items.Add(afam[s]["Term"].ToString().Trim().TrimEnd());
                    }
                }
                catch { }

                try
                {
                    if (!string.IsNullOrEmpty(afam[s]["CreditLimit"].ToString().Trim()))
                    {
                        // CreditLimit and ActualLimit are shown together on one item, separated by
                        // " : ".
                        afcq.Items.Add(afam[s]["CreditLimit"].ToString().Trim().TrimEnd() + " : " + afam[s]["ActualLimit"].ToString().Trim().TrimEnd());
                    }
                }
                catch { }

                // The due date is set from the credit days only when isAdding is set; 30 credit days
                // put it 30 days after FrmMain.pdDate.
                if (isAdding)
                {
                    try
                    {
                        double dDays = double.Parse(afam[s]["CreditDays"].ToString().Trim());
                        afcf.Value = FrmMain.pdDate.AddDays(dDays);
                    }
                    catch { }
                }
            }

            isChanged = iOldCode;
        }

        /// <summary>
        /// Replaces the detail lines with the records read by aevp for sRefNo. Each new line is
        /// tagged with the current order number, and Amount is then recomputed on every line.
        /// </summary>
        private void RefDataList(string sRefNo)
        {
            try
            {
                // purchaseData.PurchaseDetail is cleared only when lines exist, so an empty order
                // is left as it is.
                if (aewx.Count > 0)
                {
                    purchaseData.PurchaseDetail.Clear();
                }
            }
            catch { }

            aevp.Parameters[bv.axad(40268)].Value = sRefNo;
            System.Data.Common.DbDataReader OReader = aevp.ExecuteReader();

            while (OReader.Read())
            {
                try
                {
                    // AddNew appends a blank row through the binding context. aewy is then the new
                    // current row, and every column is written to it.
                    this.BindingContext[aewx].AddNew();
                    aewy = (System.Data.DataRowView)this.BindingContext[aewx].Current;
                    aewy["Refno"] = OReader["Refno"];
                    aewy["Type"] = bv.axad(96524);
                    aewy["DocumentType"] = bv.axad(4579);
                    aewy["Description"] = OReader["Description"];
                    aewy["Quantity1"] = OReader["BalanceQty"];
                    aewy[bv.axad(18874)] = OReader["BalanceQty"];
                    aewy["Returned"] = 0;
                    aewy[bv.axad(16636)] = OReader[bv.axad(16636)];
                    aewy["Price"] = OReader["Price"];
                    aewy["Amount"] = OReader["Amount"];
                    aewy["Location"] = OReader["Location"];
                    aewy[bv.axad(18387)] = OReader[bv.axad(18387)];
                    aewy[bv.axad(53722)] = OReader[bv.axad(53722)];
                    aewy[bv.axad(53514)] = OReader[bv.axad(53514)];
                    // The order-number column holds txtOrderNo.Text, not the number of the
                    // document the lines came from.
                    aewy[bv.axad(40268)] = txtOrderNo.Text;
                    aewy["BalanceQty"] = OReader["BalanceQty"];
                    aewy["Discount"] = OReader["Discount"];
                    aewy["DiscountAmount"] = OReader["DiscountAmount"];
                    aewy[bv.axad(17250)] = OReader[bv.axad(17250)];
                    aewy[bv.axad(17172)] = OReader[bv.axad(17172)];
                    aewy[bv.axad(33108)] = OReader[bv.axad(33108)];
                    aewy.EndEdit();
                }
                catch { }
            }
            OReader.Close();
            FrmMain.ConnectionStd.Close();

            // This pass overwrites the Amount copied from the source. It uses qty × price rounded,
            // or 0 when either value is not positive or not a double, so a line with quantity 0
            // ends with Amount 0.
            double dQty = 0;
            double dPrice = 0;
            for (int i = 0; i < aewx.Count; i++)
            {
                try
                {
                    dQty = (double)aewx[i].Row["Quantity1"];
                }
                catch
                {
                    dQty = 0;
                }

                try
                {
                    dPrice = (double)aewx[i].Row["Price"];
                }
                catch
                {
                    dPrice = 0;
                }

                if (dPrice > 0 && dQty > 0)
                {
                    aewx[i].Row["Amount"] = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dQty * dPrice), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    aewx[i].Row["Amount"] = 0;
                }
                aewx[i].EndEdit();
            }
        }

        /// <summary>
        /// Fills the line at detailRow from an item reference, as RefOrderItem does. The difference
        /// is that a matching row in afil supplies the quantity, price, discount and amount, and
        /// the item's own price is used only when there is no match. The rate comes from the header
        /// first.
        /// </summary>
        private void RefItem(string sRefNo)
        {
            double dQty = 0;
            double dPrice = 0;
            bool bKeepUnit = false;

            aewx[detailRow].Row["Refno"] = sRefNo;
            aewx[detailRow].Row["Type"] = bv.axad(96524);
            aewx[detailRow].Row["DocumentType"] = bv.axad(4579);
            aewx[detailRow].Row["Discount"] = afal[this.BindingContext[afal].Position]["Discount"];

            try
            {
                // A quantity that is already on the line is kept. The item's quantity is used only
                // when this value is 0.
                dQty = (double)aewx[detailRow].Row["Quantity1"];
            }
            catch { }

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            aevw.Parameters["Refno"].Value = sRefNo;
            aews = aevw.ExecuteReader();

            while (aews.Read())
            {
                try
                {
                    if (FrmMain.pbIsNoPOSODesc)
                    {
                        aewx[detailRow].Row["Description"] = aews["Description"];
                        aewx[detailRow].Row[bv.axad(17936)] = aews[bv.axad(59201)];
                    }
                    else if (FrmMain.pbIsEngThai)
                    {
                        if (FrmMain.psLanguage == "E")
                            aewx[detailRow].Row["Description"] = aews[bv.axad(58531)];
                        else
                            aewx[detailRow].Row["Description"] = aews[bv.axad(59208)];
                    }
                    else
                    {
                        aewx[detailRow].Row["Description"] = aews[bv.axad(58531)];
                    }

                    if (affa.VisibleIndex != 0 && dQty == 0)
                    {
                        aewx[detailRow].Row["Quantity1"] = aews[bv.axad(114107)];
                        aewx[detailRow].Row["BalanceQty"] = aews[bv.axad(114107)];

                        try
                        {
                            dQty = (double)aewx[detailRow].Row["Quantity1"];
                        }
                        catch { }
                    }

                    // afil is filtered to the rows for this reference and the value in aeyr. The
                    // filter stays on afil after the method returns.
                    afil.RowFilter = bv.axad(57456) + sRefNo + bv.axad(880441) + aeyr + "'";

                    if (afil.Count > 0)
                    {
                        try
                        {
                            dQty = (double)afil[0]["Quantity1"];
                        }
                        catch { }

                        aewx[detailRow].Row["Quantity1"] = afil[0]["Quantity1"];
                        aewx[detailRow].Row["BalanceQty"] = afil[0]["Quantity1"];
                        aewx[detailRow].Row["Price"] = afil[0]["Price"];
                        aewx[detailRow].Row["Discount"] = afil[0]["Discount"];
                        aewx[detailRow].Row["DiscountAmount"] = afil[0]["DiscountAmount"];
                        aewx[detailRow].Row["Amount"] = afil[0]["Amount"];

                        try
                        {
                            // When the item's column keyed by bv.axad(53722) is true, the unit
                            // from the afil row is kept. Otherwise the item's own unit is used. If
                            // the value is not a bool, it is treated as false.
                            bKeepUnit = (bool)aews[bv.axad(53722)];
                        }
                        catch { }

                        if (bKeepUnit)
                            aewx[detailRow].Row[bv.axad(18387)] = afil[0][bv.axad(18387)];
                        else
                            aewx[detailRow].Row[bv.axad(18387)] = aews[bv.axad(18387)];
                    }
                    else
                    {
                        aewx[detailRow].Row["Price"] = aews[bv.axad(50631)];
                        aewx[detailRow].Row[bv.axad(18387)] = aews[bv.axad(18387)];
                    }

                    aewx[detailRow].Row["Location"] = FrmMain.pszLocation;
                    aewx[detailRow].Row[bv.axad(33108)] = aews[bv.axad(33108)];
                    aewx[detailRow].Row[bv.axad(19815)] = aews[bv.axad(19815)];
                    aewx[detailRow].Row[bv.axad(53722)] = aews[bv.axad(53722)];
                    aewx[detailRow].Row[bv.axad(53514)] = aews[bv.axad(53514)];

                    // If the header has no rate, the rate comes from the matching afaq row, and it
                    // is left unchanged if no row matches. If the header has a rate, that rate is
                    // always used.
                    if (string.IsNullOrEmpty(afal[this.BindingContext[afal].Position][bv.axad(17250)].ToString()))
                    {
                        int iStk = afaq.Find(aews[bv.axad(64448)].ToString());
                        if (iStk != -1)
                        {
                            aewx[detailRow].Row[bv.axad(17250)] = afaq[iStk][bv.axad(17250)];
                        }
                    }
                    else
                    {
                        aewx[detailRow].Row[bv.axad(17250)] = afal[this.BindingContext[afal].Position][bv.axad(17250)];
                    }
                }
                catch { }
            }

            try
            {
                dPrice = (double)aewx[detailRow].Row["Price"];
            }
            catch { }

            if (dQty > 0 && dPrice > 0)
            {
                aewx[detailRow].Row["Amount"] = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dQty * dPrice), FrmMain.piDecimal, FrmMain.pMRound));
            }

            aewx[detailRow].EndEdit();
            gridDetail.RefreshDataSource();
            gridDetail2.RefreshDataSource();

            // aeyt records the reference that was last applied to a line.
            aeyt = sRefNo;

            aews.Close();
            FrmMain.ConnectionStd.Close();

            // Totals are refreshed only when the line ended up with a positive quantity and price.
            if (dQty > 0 && dPrice > 0)
            {
                RefreshTotal();
            }
        }

        /// <summary>
        /// Like RefItem, but the caller supplies the quantity, the unit price, a date, a location
        /// and an invoice number. The date and the invoice number are written before the lookup
        /// starts.
        /// </summary>
        private void RefItemPrice(string sRefNo, double dQty, double dUnitPrice, DateTime dDate, string sLocation, string sSInvNo)
        {
            double dPrice = 0;

            aewx[detailRow].Row["Refno"] = sRefNo;
            aewx[detailRow].Row["Type"] = bv.axad(96524);
            aewx[detailRow].Row["DocumentType"] = bv.axad(4579);
            aewx[detailRow].Row["Discount"] = afal[this.BindingContext[afal].Position]["Discount"];
            aewx[detailRow].Row[bv.axad(16655)] = dDate;
            aewx[detailRow].Row[bv.axad(111509)] = sSInvNo;

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            aevw.Parameters["Refno"].Value = sRefNo;
            aews = aevw.ExecuteReader();

            while (aews.Read())
            {
                try
                {
                    if (FrmMain.pbIsNoPOSODesc)
                    {
                        aewx[detailRow].Row["Description"] = aews["Description"];
                        aewx[detailRow].Row[bv.axad(17936)] = aews[bv.axad(59201)];
                    }
                    else if (FrmMain.pbIsEngThai)
                    {
                        if (FrmMain.psLanguage == "E")
                            aewx[detailRow].Row["Description"] = aews[bv.axad(58531)];
                        else
                            aewx[detailRow].Row["Description"] = aews[bv.axad(59208)];
                    }
                    else
                    {
                        aewx[detailRow].Row["Description"] = aews[bv.axad(58531)];
                    }

                    if (affa.VisibleIndex != 0 && dQty == 0)
                    {
                        aewx[detailRow].Row["Quantity1"] = aews[bv.axad(114107)];
                        aewx[detailRow].Row["BalanceQty"] = aews[bv.axad(114107)];
                    }

                    // The given quantity and unit price are written on every record read. A match
                    // in afil can then replace the quantity and price.
                    aewx[detailRow].Row["Quantity1"] = dQty;
                    aewx[detailRow].Row[bv.axad(16636)] = dUnitPrice;

                    afil.RowFilter = bv.axad(57456) + sRefNo + bv.axad(880441) + aeyr + "'";

                    if (afil.Count > 0)
                    {
                        try
                        {
                            dQty = (double)afil[0]["Quantity1"];
                        }
                        catch { }

                        aewx[detailRow].Row["Quantity1"] = afil[0]["Quantity1"];
                        aewx[detailRow].Row["BalanceQty"] = afil[0]["Quantity1"];
                        aewx[detailRow].Row["Price"] = afil[0]["Price"];
                        // Unlike RefItem, a match in afil always supplies the unit, with no check
                        // of the column keyed by bv.axad(53722).
                        aewx[detailRow].Row[bv.axad(18387)] = afil[0][bv.axad(18387)];
                        aewx[detailRow].Row["Discount"] = afil[0]["Discount"];
                        aewx[detailRow].Row["DiscountAmount"] = afil[0]["DiscountAmount"];
                        aewx[detailRow].Row["Amount"] = afil[0]["Amount"];
                    }
                    else
                    {
                        aewx[detailRow].Row["Price"] = aews[bv.axad(50631)];
                        aewx[detailRow].Row[bv.axad(18387)] = aews[bv.axad(18387)];
                    }

                    // The given location is used when it is not empty. Otherwise
                    // FrmMain.pszLocation is used.
                    if (!string.IsNullOrEmpty(sLocation))
                    {
                        aewx[detailRow].Row["Location"] = sLocation;
                    }
                    else
                    {
                        aewx[detailRow].Row["Location"] = FrmMain.pszLocation;
                    }

                    aewx[detailRow].Row[bv.axad(33108)] = aews[bv.axad(33108)];
                    aewx[detailRow].Row[bv.axad(19815)] = aews[bv.axad(19815)];
                    aewx[detailRow].Row[bv.axad(53722)] = aews[bv.axad(53722)];
                    aewx[detailRow].Row[bv.axad(53514)] = aews[bv.axad(53514)];

                    if (string.IsNullOrEmpty(afal[this.BindingContext[afal].Position][bv.axad(17250)].ToString()))
                    {
                        int iStk = afaq.Find(aews[bv.axad(64448)].ToString());
                        if (iStk != -1)
                        {
                            aewx[detailRow].Row[bv.axad(17250)] = afaq[iStk][bv.axad(17250)];
                        }
                    }
                    else
                    {
                        aewx[detailRow].Row[bv.axad(17250)] = afal[this.BindingContext[afal].Position][bv.axad(17250)];
                    }
                }
                catch { }
            }

            try
            {
                dPrice = (double)aewx[detailRow].Row["Price"];
            }
            catch { }

            if (dQty > 0 && dPrice > 0)
            {
                aewx[detailRow].Row["Amount"] = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dQty * dPrice), FrmMain.piDecimal, FrmMain.pMRound));
            }

            aewx[detailRow].EndEdit();
            gridDetail.RefreshDataSource();
            gridDetail2.RefreshDataSource();

            aeyt = sRefNo;

            aews.Close();
            FrmMain.ConnectionStd.Close();

            // As in RefItem, totals are refreshed only when both values are positive.
            if (dQty > 0 && dPrice > 0)
            {
                RefreshTotal();
            }
        }

        private void ledOrderedBy_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            ShowOrderedByLookUp();
        }

        /// <summary>
        /// Any key other than Enter, Tab, Up or Down opens the ordered-by lookup, so moving between
        /// fields does not open it.
        /// </summary>
        private void ledOrderedBy_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != System.Windows.Forms.Keys.Enter &&
                e.KeyCode != System.Windows.Forms.Keys.Tab &&
                e.KeyCode != System.Windows.Forms.Keys.Up &&
                e.KeyCode != System.Windows.Forms.Keys.Down)
            {
                ShowOrderedByLookUp();
            }
        }

        private void ledOrderedBy_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking each key press as handled stops the character from reaching the editor, so
            // the value can be changed only through the lookup.
            e.Handled = true;
        }
    }
}
