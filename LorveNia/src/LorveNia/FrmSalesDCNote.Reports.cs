/*
 * Builds report data and the report designer for this sales note form, and also handles key
 * navigation, number pickers and show/hide on resize. OpenReport loads a stored layout into a new
 * XtraReport and opens it in a designer; the report is bound to an empty copy of zrn's table.
 * CreateReport1 and CreateReport2 fill zrn from the current zpu header and the rows of zmu, and
 * start a new zrn row, with the header fields copied again, each time FrmMain.piReportLine item
 * slots are used. EnforceEnterAsSpace and ShowMissingNumber fill a list, show FrmLastNumber and
 * copy the picked number into zpl or textUserId. The resize handler, setWidth and WndProc share
 * zwf and FrmMain.pbIsMaximized to decide when zph is hidden and when it is shown again.
 */
using System;
using System.Collections;
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmSalesDCNote : MDIForm
    {
        /// <summary>
        /// Builds an empty report, loads the stored layout chosen in zst into it and opens it in
        /// the designer. When the designer returns a new name, that name is passed to RefreshReportList.
        /// </summary>
        private void OpenReport()
        {
            zwe = "";
            Cursor.Current = Cursors.WaitCursor;
            zlu = new DevExpress.XtraReports.UI.XtraReport();
            // zst must have a selected value whose text parses as an integer; otherwise int.Parse
            // throws here and the designer never opens.
            zmw.CreateReport(zlu, int.Parse(zst.SelectedValue.ToString()));
            // DataTable.Clone copies only the columns, so the designer sees zrn's fields but no
            // rows.
            zlu.DataSource = zrn.Table.Clone();  // 對應使用的 dataReport 
            ReportDesigner frmD = new ReportDesigner();
            // The designer gets the same id that CreateReport used to load the layout above.
            frmD.iID = int.Parse(zst.SelectedValue.ToString());
            frmD.szRepType = zok;
            frmD.xrDesignPanel.OpenReport(zlu);
            try
            {
                // The finally block runs even if ShowDialog throws, so the list refresh and
                // Dispose are never skipped.
                frmD.ShowDialog();
            }
            finally
            {
                if (!string.IsNullOrEmpty(frmD.szNewName))
                {
                    RefreshReportList(frmD.szNewName);
                }
                frmD.Dispose();
            }
        }

        /// <summary>
        /// Fills zrn for the current zpu record. Each zrn row holds up to FrmMain.piReportLine
        /// numbered item slots, and totals go only on the last row. Every zmu row that is not
        /// skipped takes its own slot and serial number.
        /// </summary>
        private void CreateReport1()
        {
            // p is zlu under another name. It is handed to FrmMain.SetReportLines before any
            // paging decision below reads FrmMain.piReportLine.
            DevExpress.XtraReports.UI.XtraReport p = zlu;
            FrmMain.SetReportLines(p);

            // numAddPage counts the item slots written so far, and numRecord is compared against
            // it to decide whether a page break adds a new zrn row.
            int numAddPage = 0;
            double dNetTotal = 0;
            double dQtyTotal = 0;
            double dRefQtyTotal = 0;
            double dGrossTotal = 0;
            double Amount, Value, Net, Gross, Nt;
            int i, j, k, pos, position, custPos, shipPos, numRecord, numPage, serial, found;
            bool total;
            string fItem, fDesc, fUnit, fQty, fPrice, fAmount, fDiscount, fGross, fLine, fMemo, fRefQty;

            try
            {
                // If zpy has no table with this name, the indexer returns null and Clear throws;
                // that exception, like any other here, is ignored.
                zpy.Tables[bv.axad(58688)].Clear();
            }
            catch
            {
            }

            numPage = 1;
            // The loop runs exactly once, for the record at zpu's current binding position.
            position = BindingContext[zpu].Position;
            for (i = position; i <= position; i++)
            {
                // Pending edits on the header row are committed first, so the reads below see the
                // values just typed.
                zpu[i].EndEdit();

                // AddNew on the currency manager adds a row and moves Position to it, so pos
                // addresses the new row.
                BindingContext[zrn].AddNew();
                pos = BindingContext[zrn].Position;
                // custPos is -1 when no zpv row matches the name; the customer address is then
                // left unset.
                custPos = zpv.Find(zpu[i]["staName"]);

                FrmMain.SetCompanyAddress(zrn[pos].Row);
                zrn[pos]["DBTxtCaption3"] = zpu[i]["staPTel"];  // Tel
                zrn[pos]["DBTxtCaption4"] = zpu[i]["staPFax"];  // Fax
                zrn[pos]["staPTel"] = zpu[i]["staPTel"];  // Tel
                zrn[pos]["staName"] = zpu[i]["staName"];  // 客戶名稱
                zrn[pos]["staPFax"] = zpu[i]["staPFax"];  // Fax
                zrn[pos]["staNo"] = textUserId.Text;
                zrn[pos]["staDate"] = zsk.Value.Date;  // 單據日
                zrn[pos]["staCurrency"] = zmu[0][bv.axad(18471)];
                zrn[pos]["stsRateStore"] = zpu[i]["stsRateStore"];
                zrn[pos]["DBTxtRemark"] = zrt.Text;
                zrn[pos][bv.axad(20148)] = zpu[i][bv.axad(20148)];
                zrn[pos][bv.axad(20221)] = zpu[i][bv.axad(20221)];
                zrn[pos][bv.axad(20400)] = zpu[i][bv.axad(20400)];
                zrn[pos][bv.axad(120255)] = textTranDesc.Text;
                zrn[pos][bv.axad(120232)] = znz;
                zrn[pos][bv.axad(119891)] = znz - zoa;
                // This is a derived value. With znz 100, zoa 20, zns 50 and znv 10, the previous
                // column gets 80 and this one gets 80 + 40 = 120.
                zrn[pos][bv.axad(119887)] = znz - zoa + (zns - znv);
                zrn[pos][bv.axad(120231)] = zoa;
                try
                {
                    // The unboxing cast fails on DBNull or on a non-int value, and the term then
                    // falls back to 0. With 30, staPayTermD is zrm's date plus 30 days.
                    shipPos = (int)zpu[i]["staPayTermN"];
                }
                catch
                {
                    shipPos = 0;
                }
                zrn[pos]["staPayTermD"] = zrm.Value.AddDays(shipPos);
                if (custPos != -1) FrmMain.SetCustomerAddress(zrn[pos].Row, zpv[custPos].Row);
                // 收貨地址
                FrmMain.SetShipAddress(zrn[pos].Row, zpu[i].Row);

                // j is the 1-based slot number within the current zrn row. It becomes the suffix
                // of every field name built below.
                j = 1;
                Amount = 0;

                // The filter is set only so that numRecord can count the matching rows. It is
                // cleared right away, so the loop sees every row of zmu.
                zmu.RowFilter = bv.axad(343400);
                numRecord = zmu.Count;
                zmu.RowFilter = "";
                serial = 1;

                for (k = 0; k < zmu.Count; k++)
                {
                    // Rows whose column equals this value are skipped entirely. They take no slot
                    // and no serial number, and nothing is added to any total.
                    if (zmu[k][bv.axad(33108)].ToString().Trim() != bv.axad(64267))
                    {
                        // The field names are a base column name plus the slot number; slot 3
                        // writes to the base name followed by "3".
                        fItem = bv.axad(4542) + j.ToString();
                        fDesc = bv.axad(4525) + j.ToString();
                        fUnit = bv.axad(18387) + j.ToString();
                        fQty = bv.axad(16602) + j.ToString();
                        fPrice = bv.axad(18361) + j.ToString();
                        fAmount = bv.axad(16555) + j.ToString();
                        fDiscount = bv.axad(18336) + j.ToString();
                        fGross = bv.axad(58829) + j.ToString();
                        fLine = bv.axad(58821) + j.ToString();
                        fMemo = bv.axad(58876) + j.ToString();
                        fRefQty = bv.axad(17936) + j.ToString();

                        zrn[pos][fItem] = zmu[k][bv.axad(4542)];
                        zrn[pos][fDesc] = zmu[k][bv.axad(4525)];
                        zrn[pos][fUnit] = FrmMain.GetDescription(zmu[k][bv.axad(18387)].ToString().Trim(), zpc);
                        zrn[pos][fMemo] = zmu[k][bv.axad(63631)];

                        try
                        {
                            Value = (double)zmu[k][bv.axad(16602)];
                        }
                        catch
                        {
                            Value = 0;
                        }
                        // The quantity text is the formatted number, a separator and the unit
                        // description just stored in fUnit.
                        zrn[pos][fQty] = Value.ToString(bv.axad(293712)) + bv.axad(4589) + zrn[pos][fUnit].ToString().Trim();
                        dQtyTotal += Value;

                        try
                        {
                            Value = (double)zmu[k][bv.axad(18361)];
                        }
                        catch
                        {
                            Value = 0;
                        }
                        zrn[pos][fPrice] = Value.ToString(bv.axad(496502));

                        try
                        {
                            Net = (double)zmu[k][bv.axad(16555)];
                        }
                        catch
                        {
                            Net = 0;
                        }
                        dNetTotal += Net;
                        zrn[pos][fAmount] = Net.ToString(bv.axad(18363));

                        try
                        {
                            Gross = (double)zmu[k][bv.axad(18336)];
                        }
                        catch
                        {
                            Gross = 0;
                        }
                        zrn[pos][fGross] = Gross.ToString(bv.axad(18363));
                        dGrossTotal += Gross;
                        // Gross becomes gross minus net. Gross 120 and net 100 give 20, which is
                        // added to Amount and shown as -20 in the discount field.
                        Gross -= Net;
                        Amount += Gross;
                        zrn[pos][fDiscount] = (Gross * -1).ToString(bv.axad(18363));
                        zrn[pos][fLine] = serial.ToString();
                        serial++;

                        // A reference quantity is filled only for rows whose source column has one
                        // of these two values. Its unit text comes from the matching zpt row.
                        if (zmu[k][bv.axad(33108)].ToString().Trim() == bv.axad(64356) || zmu[k][bv.axad(33108)].ToString().Trim() == "TBSalesOrder")
                        {
                            try
                            {
                                Value = double.Parse(zmu[k][bv.axad(16636)].ToString());
                            }
                            catch
                            {
                                Value = 0;
                            }
                            dRefQtyTotal += Value;
                            found = zpt.Find(zmu[k][bv.axad(4542)]);
                            if (found != -1)
                            {
                                // When zmu's unit matches zpt's unit, the description of zpt's
                                // other unit column is shown; otherwise zpt's own unit is
                                // described.
                                if (zmu[k][bv.axad(18387)].ToString().Trim() == zpt[found][bv.axad(18387)].ToString().Trim())
                                {
                                    zrn[pos][fRefQty] = Value.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + FrmMain.GetDescription(zpt[found][bv.axad(58779)].ToString().Trim(), zpc);
                                }
                                else
                                {
                                    zrn[pos][fRefQty] = Value.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + FrmMain.GetDescription(zpt[found][bv.axad(18387)].ToString().Trim(), zpc);
                                }
                            }
                        }

                        // A page break happens when the last slot is filled and fewer slots have
                        // been counted than numRecord. With 10 lines per page and 25 counted rows,
                        // new zrn rows start after the 10th and the 20th item.
                        if (j == FrmMain.piReportLine && numRecord > numAddPage)
                        {
                            zrn[pos].EndEdit();
                            // The finished row gets its page number before a fresh row is added.
                            // Only the last row gets Page again after the loop.
                            zrn[pos]["Page"] = numPage;
                            zrn[pos].EndEdit();
                            numPage++;

                            BindingContext[zrn].AddNew();
                            pos = BindingContext[zrn].Position;

                            // The continuation row repeats the header fields. DBTxtCaption3,
                            // DBTxtCaption4 and DBTxtRemark are not copied here.
                            FrmMain.SetCompanyAddress(zrn[pos].Row);
                            zrn[pos]["staPTel"] = zpu[i]["staPTel"];  // Tel
                            zrn[pos]["staName"] = zpu[i]["staName"];
                            zrn[pos]["staPFax"] = zpu[i]["staPFax"];  // Fax
                            zrn[pos]["staNo"] = textUserId.Text;
                            zrn[pos]["staDate"] = zsk.Value.Date; // 單據日
                            zrn[pos]["staCurrency"] = zmu[0][bv.axad(18471)];
                            zrn[pos]["stsRateStore"] = zpu[i]["stsRateStore"];
                            zrn[pos][bv.axad(20148)] = zpu[i][bv.axad(20148)];
                            zrn[pos][bv.axad(20221)] = zpu[i][bv.axad(20221)];
                            zrn[pos][bv.axad(20400)] = zpu[i][bv.axad(20400)];
                            zrn[pos][bv.axad(120255)] = textTranDesc.Text;
                            zrn[pos][bv.axad(120232)] = znz;
                            zrn[pos][bv.axad(119891)] = znz - zoa;
                            zrn[pos][bv.axad(119887)] = znz - zoa + (zns - znv);
                            zrn[pos][bv.axad(120231)] = zoa;
                            try
                            {
                                shipPos = (int)zpu[i]["staPayTermN"];
                            }
                            catch
                            {
                                shipPos = 0;
                            }
                            zrn[pos]["staPayTermD"] = zrm.Value.AddDays(shipPos);
                            if (custPos != -1) FrmMain.SetCustomerAddress(zrn[pos].Row, zpv[custPos].Row);
                            // 收貨地址
                            FrmMain.SetShipAddress(zrn[pos].Row, zpu[i].Row);

                            // j is set to 0 so that the j++ below makes the first slot of the new
                            // row 1.
                            j = 0;
                        }

                        j++;
                        numAddPage++;
                    }
                }

                try
                {
                    // A failed cast, for example on DBNull, is treated as false, so znv is
                    // subtracted below.
                    total = (bool)zpu[i]["staIsPrice"];
                }
                catch
                {
                    total = false;
                }

                // With differences summing to 30, znu 5 and net total 200, Amount is 225. If
                // staIsPrice is false and znv is 10, it becomes 215.
                Amount = Amount - znu + dNetTotal;
                if (!total)
                {
                    Amount -= znv;
                }

                if (!string.IsNullOrEmpty(zpu[i][bv.axad(20014)].ToString().Trim()))
                {
                    zrn[pos][bv.axad(20014)] = FrmMain.GetDescription(zpu[i][bv.axad(20014)].ToString().Trim(), zop);
                }
                else
                    zrn[pos][bv.axad(20014)] = "";

                // The totals are stored negated and only on the last zrn row, after all item slots
                // are written.
                zrn[pos][bv.axad(33326)] = znv * -1;
                zrn[pos][bv.axad(57317)] = znu * -1;
                zrn[pos][bv.axad(58762)] = Amount * -1;
                zrn[pos][bv.axad(58458)] = dGrossTotal * -1;
                Nt = zns * -1;
                zrn[pos]["staLocalInvM"] = Nt;
                zrn[pos]["Page"] = numPage;
                // zmw.StrNumber gets the negated zns as text together with the header's currency
                // name.
                zrn[pos]["pTotalAmount"] = zmw.StrNumber(Nt.ToString(), zpu[i]["staCurrencyName"]);
                zrn[pos][bv.axad(58443)] = dQtyTotal;
                zrn[pos][bv.axad(58439)] = dRefQtyTotal;

                try
                {
                    // A failure to commit the row is shown in a message box and not rethrown, so
                    // the method still returns normally.
                    zrn[pos].EndEdit();
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Works like CreateReport1, except that consecutive zmu rows sharing a group key fill one
        /// slot. Their quantity, net and discount are summed into it. dRefQtyTotal is never added
        /// to here, so its column gets 0.
        /// </summary>
        private void CreateReport2()
        {
            DevExpress.XtraReports.UI.XtraReport p = zlu;
            FrmMain.SetReportLines(p);

            // The caller's sort order is saved and put back at the end. The row filter, by
            // contrast, is left empty.
            string sort = zmu.Sort;
            int numAddPage = 0;
            double dNetTotal = 0;
            double dQtyTotal = 0;
            double dRefQtyTotal = 0;
            double groupQty = 0;
            double groupNet = 0;
            double groupDiscount = 0;
            double dGrossTotal = 0;
            double Amount, Value, Price, Net, Gross, Nt;
            int i, j, k, pos, position, custPos, shipPos, numRecord, numPage, serial, found;
            bool total, countLine;
            string fItem, fDesc, fUnit, fQty, fPrice, fAmount, fDiscount, fGross, fLine, fMemo;
            string groupKey = "";
            // keptKeys is keyed by DataRow rather than view index, because the sort below moves
            // rows to new positions.
            System.Collections.Generic.Dictionary<DataRow, object> keptKeys = new System.Collections.Generic.Dictionary<DataRow, object>();

            // The group key is copied from zpt for each filtered row, then the view is sorted by
            // it so that rows of a group sit next to each other. The original sort is saved above
            // and restored at the end, and so is each row's own value of the column, kept in
            // keptKeys.
            zmu.RowFilter = bv.axad(63734);
            // Rows with no zpt match keep their own value and sort by it.
            for (k = 0; k < zmu.Count; k++)
            {
                found = zpt.Find(zmu[k][bv.axad(4542)]);
                if (found != -1)
                {
                    keptKeys[zmu[k].Row] = zmu[k][bv.axad(53712)];
                    zmu[k][bv.axad(53712)] = zpt[found][bv.axad(18608)];
                    zmu[k].EndEdit();
                }
            }

            zmu.Sort = bv.axad(53712);

            try
            {
                zpy.Tables[bv.axad(58688)].Clear();
            }
            catch
            {
            }

            numPage = 1;
            position = BindingContext[zpu].Position;
            for (i = position; i <= position; i++)
            {
                zpu[i].EndEdit();

                BindingContext[zrn].AddNew();
                pos = BindingContext[zrn].Position;
                custPos = zpv.Find(zpu[i]["staName"]);

                FrmMain.SetCompanyAddress(zrn[pos].Row);
                zrn[pos]["DBTxtCaption3"] = zpu[i]["staPTel"]; // Tel
                zrn[pos]["DBTxtCaption4"] = zpu[i]["staPFax"]; // Fax
                zrn[pos]["staPTel"] = zpu[i]["staPTel"]; // Tel
                zrn[pos]["staName"] = zpu[i]["staName"];
                zrn[pos]["staPFax"] = zpu[i]["staPFax"]; // Fax
                zrn[pos]["staNo"] = textUserId.Text;
                zrn[pos]["staDate"] = zsk.Value.Date; // 單據日
                zrn[pos]["staCurrency"] = zmu[0][bv.axad(18471)];
                zrn[pos]["stsRateStore"] = zpu[i]["stsRateStore"];
                zrn[pos]["DBTxtRemark"] = zrt.Text;
                zrn[pos][bv.axad(20148)] = zpu[i][bv.axad(20148)];
                zrn[pos][bv.axad(20221)] = zpu[i][bv.axad(20221)];
                zrn[pos][bv.axad(20400)] = zpu[i][bv.axad(20400)];
                zrn[pos][bv.axad(120255)] = textTranDesc.Text;
                zrn[pos][bv.axad(120232)] = znz;
                zrn[pos][bv.axad(119891)] = znz - zoa;
                zrn[pos][bv.axad(119887)] = znz - zoa + (zns - znv);
                zrn[pos][bv.axad(120231)] = zoa;
                try
                {
                    shipPos = (int)zpu[i]["staPayTermN"];
                }
                catch
                {
                    shipPos = 0;
                }
                zrn[pos]["staPayTermD"] = zrm.Value.AddDays(shipPos);

                if (custPos != -1) FrmMain.SetCustomerAddress(zrn[pos].Row, zpv[custPos].Row);
                // 收貨地址
                FrmMain.SetShipAddress(zrn[pos].Row, zpu[i].Row);

                j = 1;
                Amount = 0;
                serial = 1;
                // The filter set above is still active, so numRecord and the loop count only
                // filtered rows, in group-key order.
                numRecord = zmu.Count;
                groupQty = 0;
                if (zmu.Count > 0)
                {
                    // groupKey starts as the first row's key. With an empty view it stays "" and
                    // the item loop does not run.
                    groupKey = zmu[0][bv.axad(53712)].ToString();
                }

                countLine = true;
                for (k = 0; k < zmu.Count; k++)
                {
                    fItem = bv.axad(4542) + j.ToString();
                    fDesc = bv.axad(4525) + j.ToString();
                    fUnit = bv.axad(18387) + j.ToString();
                    fQty = bv.axad(16602) + j.ToString();
                    fPrice = bv.axad(18361) + j.ToString();
                    fAmount = bv.axad(16555) + j.ToString();
                    fDiscount = bv.axad(18336) + j.ToString();
                    fGross = bv.axad(58829) + j.ToString();
                    fLine = bv.axad(58821) + j.ToString();
                    fMemo = bv.axad(58876) + j.ToString();

                    // The item field shows the group key, not the row's own item value.
                    zrn[pos][fItem] = groupKey;
                    zrn[pos][fDesc] = zmu[k][bv.axad(4525)];
                    zrn[pos][fUnit] = FrmMain.GetDescription(zmu[k][bv.axad(18387)].ToString().Trim(), zpc);
                    zrn[pos][fMemo] = zmu[k][bv.axad(63631)];

                    try
                    {
                        Value = (double)zmu[k][bv.axad(16602)];
                    }
                    catch
                    {
                        Value = 0;
                    }
                    // Rows inside a group write running sums into the slot. The row that closes
                    // the group overwrites them with the group totals.
                    groupQty += Value;
                    if (groupQty > 0)
                    {
                        if (FrmMain.pbIsQuantityOnly)
                            zrn[pos][fQty] = Value.ToString(FrmMain.pszNumberF0);
                        else
                            zrn[pos][fQty] = Value.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + zrn[pos][fUnit].ToString().Trim();
                    }
                    else
                    {
                        zrn[pos][fQty] = "";
                    }
                    dQtyTotal += Value;

                    try
                    {
                        Price = double.Parse(zmu[k][bv.axad(18361)].ToString());
                    }
                    catch
                    {
                        Price = 0;
                    }
                    zrn[pos][fPrice] = Price.ToString(FrmMain.pszNumberF000);

                    try
                    {
                        Net = (double)zmu[k][bv.axad(16555)];
                    }
                    catch
                    {
                        Net = 0;
                    }
                    dNetTotal += Net;
                    groupNet += Net;
                    if (groupNet > 0)
                        zrn[pos][fAmount] = groupNet.ToString(bv.axad(18363));
                    else
                        zrn[pos][fAmount] = "";

                    try
                    {
                        Gross = (double)zmu[k][bv.axad(18336)];
                    }
                    catch
                    {
                        Gross = 0;
                    }
                    dGrossTotal += Gross;
                    Gross -= Net;
                    groupDiscount += Gross;
                    Amount += Gross;

                    // A slot is closed on the last row, or when the next row's key differs. With
                    // keys A, A, B, rows 0 and 1 share slot 1, row 1 writes A's sums, and row 2
                    // goes to slot 2.
                    if (k == zmu.Count - 1)
                    {
                        zrn[pos][fLine] = serial.ToString();
                        if (FrmMain.pbIsQuantityOnly)
                            zrn[pos][fQty] = groupQty.ToString(FrmMain.pszNumberF0);
                        else
                            zrn[pos][fQty] = groupQty.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + zrn[pos][fUnit].ToString().Trim();
                        zrn[pos][fDiscount] = (groupDiscount * -1).ToString(bv.axad(18363));
                        // The gross shown is net plus the summed differences; net 100 and
                        // differences 20 give 120.
                        zrn[pos][fGross] = (groupNet + groupDiscount).ToString(bv.axad(18363));
                        if (groupNet > 0)
                            zrn[pos][fAmount] = groupNet.ToString(bv.axad(18363));
                        else
                            zrn[pos][fAmount] = "";
                    }
                    else if (groupKey != zmu[k + 1][bv.axad(53712)].ToString())
                    {
                        zrn[pos][fLine] = serial.ToString();
                        if (FrmMain.pbIsQuantityOnly)
                            zrn[pos][fQty] = groupQty.ToString(FrmMain.pszNumberF0);
                        else
                            zrn[pos][fQty] = groupQty.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + zrn[pos][fUnit].ToString().Trim();
                        zrn[pos][fDiscount] = (groupDiscount * -1).ToString(bv.axad(18363));
                        zrn[pos][fGross] = (groupNet + groupDiscount).ToString(bv.axad(18363));
                        if (groupNet > 0)
                            zrn[pos][fAmount] = groupNet.ToString(bv.axad(18363));
                        else
                            zrn[pos][fAmount] = "";

                        // The group sums are reset and groupKey moves to the next row's key, so
                        // that row starts a new slot.
                        groupQty = 0;
                        groupDiscount = 0;
                        groupNet = 0;
                        countLine = true;
                        groupKey = zmu[k + 1][bv.axad(53712)].ToString();
                    }
                    else
                    {
                        // countLine false keeps j unchanged, so the next row writes into the same
                        // slot, overwriting its description, unit, memo and price.
                        countLine = false;
                    }

                    // A page break can only happen right after a slot is closed, so a group is
                    // never split across two zrn rows.
                    if (j == FrmMain.piReportLine && numRecord > numAddPage && countLine)
                    {
                        zrn[pos].EndEdit();
                        zrn[pos]["Page"] = numPage;
                        zrn[pos].EndEdit();
                        numPage++;

                        BindingContext[zrn].AddNew();
                        pos = BindingContext[zrn].Position;

                        FrmMain.SetCompanyAddress(zrn[pos].Row);
                        zrn[pos]["staPTel"] = zpu[i]["staPTel"]; // Tel
                        zrn[pos]["staName"] = zpu[i]["staName"];
                        zrn[pos]["staPFax"] = zpu[i]["staPFax"]; // Fax
                        zrn[pos]["staNo"] = textUserId.Text;
                        zrn[pos]["staDate"] = zsk.Value.Date;// 單據日
                        zrn[pos]["staCurrency"] = zmu[0][bv.axad(18471)];
                        zrn[pos]["stsRateStore"] = zpu[i]["stsRateStore"];
                        zrn[pos][bv.axad(20148)] = zpu[i][bv.axad(20148)];
                        zrn[pos][bv.axad(20221)] = zpu[i][bv.axad(20221)];
                        zrn[pos][bv.axad(20400)] = zpu[i][bv.axad(20400)];
                        zrn[pos][bv.axad(120255)] = textTranDesc.Text;
                        zrn[pos][bv.axad(120232)] = znz;
                        zrn[pos][bv.axad(119891)] = znz - zoa;
                        zrn[pos][bv.axad(119887)] = znz - zoa + (zns - znv);
                        zrn[pos][bv.axad(120231)] = zoa;
                        try
                        {
                            shipPos = (int)zpu[i]["staPayTermN"];
                        }
                        catch
                        {
                            shipPos = 0;
                        }
                        zrn[pos]["staPayTermD"] = zrm.Value.AddDays(shipPos);
                        if (custPos != -1) FrmMain.SetCustomerAddress(zrn[pos].Row, zpv[custPos].Row);
                        // 收貨地址
                        FrmMain.SetShipAddress(zrn[pos].Row, zpu[i].Row);

                        j = 0;
                    }

                    // j and numAddPage advance only when a slot was closed, so numAddPage counts
                    // groups, not zmu rows.
                    if (countLine)
                    {
                        j++;
                        numAddPage++;
                    }
                }

                try
                {
                    total = (bool)zpu[i]["staIsPrice"];
                }
                catch
                {
                    total = false;
                }

                Amount = Amount - znu + dNetTotal;
                if (!total)
                {
                    Amount -= znv;
                }

                if (!string.IsNullOrEmpty(zpu[i][bv.axad(20014)].ToString().Trim()))
                {
                    zrn[pos][bv.axad(20014)] = FrmMain.GetDescription(zpu[i][bv.axad(20014)].ToString().Trim(), zop);
                }
                else
                    zrn[pos][bv.axad(20014)] = "";

                zrn[pos][bv.axad(33326)] = znv * -1;
                zrn[pos][bv.axad(57317)] = znu * -1;
                zrn[pos][bv.axad(58762)] = Amount * -1;
                zrn[pos][bv.axad(58458)] = dGrossTotal * -1;
                Nt = zns * -1;
                zrn[pos]["staLocalInvM"] = Nt;
                zrn[pos]["Page"] = numPage;
                zrn[pos]["pTotalAmount"] = zmw.StrNumber(Nt.ToString(), zpu[i]["staCurrencyName"]);
                zrn[pos][bv.axad(58443)] = dQtyTotal;
                zrn[pos][bv.axad(58439)] = dRefQtyTotal;

                try
                {
                    zrn[pos].EndEdit();
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }

                for (k = 0; k < zrn.Count; k++)
                {
                    // Every zrn row gets its position plus one, a separator string and the final
                    // page count. With three rows, all three share the same page count.
                    zrn[k]["SrvNumber"] = (k + 1).ToString() + bv.axad(4591) + numPage;
                    zrn[k].EndEdit();
                }
            }

            // The original key values are written back through the DataRow itself, because view
            // indexes changed when zmu was sorted.
            foreach (System.Collections.Generic.KeyValuePair<DataRow, object> kept in keptKeys)
            {
                kept.Key[bv.axad(53712)] = kept.Value;
            }
            zmu.Sort = sort;
            zmu.RowFilter = "";
        }

        /// <summary>
        /// Enter and Down move focus forward like Tab, Up moves it back, and F5 calls ShowMissingNumber.
        /// </summary>
        private void EnforceEnterAsTab(object sender, KeyEventArgs e)
        {
            // Keys other than Return, Down, Up and F5 fall through with no effect.
            Keys key = e.KeyCode;

            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down)
            {
                ProcessTabKey(true);
            }
            else if (e.KeyCode == Keys.Up)
            {
                ProcessTabKey(false);
            }
            else if (key == Keys.F5)
            {
                ShowMissingNumber();
            }
        }

        private void btnAdd7_Click(object sender, EventArgs e)
        {
            EnforceEnterAsSpace();
        }

        private void EnforceEnterAsSpace()
        {
            // Reads the first column of each row, from zmn when zpl has focus and from zmo
            // otherwise. It then shows FrmLastNumber and writes zmw.AddNumber of the pick into the
            // focused field.
            ArrayList nList = new ArrayList();

            // The connection is opened only if it is closed. It is closed after reading in either
            // case.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            if (zpl.Focused)
            {
                zmp = zmn.ExecuteReader();
            }
            else
            {
                zmp = zmo.ExecuteReader();
            }

            while (zmp.Read())
            {
                try
                {
                    // A row whose first column cannot be read is left out of the list and does not
                    // stop the loop.
                    nList.Add(zmp[0].ToString().Trim());
                }
                catch
                {
                }
            }
            zmp.Close();
            FrmMain.ConnectionStd.Close();

            using (FrmLastNumber frmL = new FrmLastNumber())
            {
                frmL.Text = zvy.Text;
                frmL.ListBoxLastNumber.DataSource = nList;

                frmL.ShowDialog(this);
                // Cancelling or picking nothing leaves szNumber empty, and then no field is
                // changed.
                if (!string.IsNullOrEmpty(frmL.szNumber))
                {
                    if (zpl.Focused)
                    {
                        // zpl is changed only when zmy is true; otherwise the pick is dropped.
                        if (zmy)
                        {
                            // ResetText empties zpl first, so assigning SelectedText leaves only
                            // the new number.
                            zpl.ResetText();
                            zpl.SelectedText = zmw.AddNumber(frmL.szNumber);
                        }
                    }
                    else
                    {
                        textUserId.Text = zmw.AddNumber(frmL.szNumber);
                        textUserId.Refresh();
                        textUserId.Focus();
                        // RunEditRecord runs only when zmx is false.
                        if (!zmx) RunEditRecord();
                    }
                }
            }
        }

        private void btnAddDel_Click(object sender, EventArgs e)
        {
            ShowMissingNumber();
        }

        /// <summary>
        /// Lists missing numbers from zmw for the focused field and copies the pick as is, without
        /// AddNumber. After a pick into textUserId it runs RunEditRecord when zmx is false.
        /// </summary>
        private void ShowMissingNumber()
        {
            Cursor.Current = Cursors.WaitCursor;
            ArrayList nList = new ArrayList();

            if (zpl.Focused)
            {
                zmw.GetMissingNumberSO(nList, "TBSalesOrder");
            }
            else
            {
                zmw.GetMissingNumberTax(nList);
            }

            Cursor.Current = Cursors.Default;

            using (FrmLastNumber frmL = new FrmLastNumber())
            {
                frmL.Text = zvz.Text;
                frmL.ListBoxLastNumber.DataSource = nList;

                frmL.ShowDialog(this);
                if (!string.IsNullOrEmpty(frmL.szNumber))
                {
                    if (zpl.Focused)
                    {
                        if (zmy)
                        {
                            zpl.ResetText();
                            zpl.SelectedText = frmL.szNumber;
                        }
                    }
                    else
                    {
                        textUserId.Text = frmL.szNumber;
                        textUserId.Refresh();
                        textUserId.Focus();
                        if (!zmx) RunEditRecord();
                    }
                }
            }
        }

        private void FrmSalesDCNote_Resize(object sender, EventArgs e)
        {
            // When the main form's maximized flag and zwf are both set, the resize is ignored.
            if (FrmMain.pbIsMaximized && zwf) return;

            zwf = false;
            bool bMaximized = WindowState == FormWindowState.Maximized;

            // A worker thread waits and then shows zph again, so the UI thread is not blocked
            // during the delay.
            Thread thread = new Thread(new ThreadStart(delegate() { SetVisible(bMaximized); }));
            thread.Start();
        }

        private void SetVisible(bool bMaximized)
        {
            // This pause runs on the worker thread. It delays showing zph by 200 milliseconds
            // after the resize event.
            Thread.Sleep(200);

            // zwf records whether the form was maximized when the resize began. The resize handler
            // and setWidth read it to skip later work.
            zwf = bMaximized;
            try
            {
                // Invoke runs SetVisibleTrue on the thread that owns zph, since Windows Forms
                // controls may only be changed on that thread. Any exception, for example from a
                // form closed during the delay, is ignored.
                zph.Invoke(new MethodInvoker(SetVisibleTrue));
            }
            catch
            {
            }
        }

        private void SetVisibleTrue()
        {
            zph.Visible = true;
        }

        private void setWidth(object sender, System.EventArgs e)
        {
            // Nothing is done when zwf is set and znm is false; otherwise zph is hidden until
            // SetVisibleTrue or the Shown handler shows it again.
            if (zwf && !znm) return;

            zph.Visible = false;

            if (FrmMain.pbFontChange)
            {
                // Control sizes are recomputed from zno and znn only when FrmMain.pbFontChange is
                // set.
                zmw.ControlsSizeGet(this, zno, znn);
            }

            // Select(0, 0) puts the caret at the start with nothing selected in each of these
            // controls.
            zrs.Select(0, 0);
            zqj.Select(0, 0);
            zvw.Select(0, 0);
            zqk.Select(0, 0);
            zqu.Select(0, 0);
            zqv.Select(0, 0);
            zst.Select(0, 0);
            zrq.Select(0, 0);
            zrv.Select(0, 0);
        }

        private void FrmInvoice_Load(object sender, EventArgs e)
        {
            zph.Visible = true;
        }

        private void FrmInvoice_Shown(object sender, EventArgs e)
        {
            object obj1 = sender;
            EventArgs obj2 = e;
            // setWidth hides zph, so it is made visible again right after and focus goes to zpl.
            setWidth(obj1, obj2);

            zph.Visible = true;
            zpl.Select();
        }

        protected override void WndProc(ref Message m)
        {
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_MAXIMIZE = 0xF030;
            const int SC_RESTORE = 0xF120;

            if (m.Msg == WM_SYSCOMMAND)
            {
                // The low four bits of wParam are masked off before comparing, as Win32 requires
                // for WM_SYSCOMMAND.
                if (((int)m.WParam & 0xFFF0) == SC_RESTORE || ((int)m.WParam & 0xFFF0) == SC_MAXIMIZE)
                {
                    // Restore clears the shared flag and maximize sets it. Other system commands
                    // leave it unchanged.
                    FrmMain.pbIsMaximized = false;
                    if (((int)m.WParam & 0xFFF0) == SC_MAXIMIZE)
                    {
                        FrmMain.pbIsMaximized = true;
                    }
                }
            }
            // The base call lets Windows Forms carry out the command, so the maximize or restore
            // still happens.
            base.WndProc(ref m);
        }
    }
}
