using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using DevExpress.Data.PivotGrid;
using DevExpress.XtraBars.Localization;
using DevExpress.XtraPivotGrid;

namespace LorveNia
{
    public partial class FrmSalesDemoSELMEZA : MDIForm		//20120501
    {
        private void DocumentDiscountCalc()
        {
            rth = 0;
            rtj = 0;
            rtl = 0;
            double e, g, m, r, s, t, u, v;
            string w;
            int i;
            for (i = 0; i < rrz.Count; i++)
            {
                e = 0;
                s = 0;
                t = 0;
                u = 0;
                v = 0;
                try
                {
                    e = (double)rrz[i]["Qty_Ord"];
                }
                catch { }
                try
                {
                    s = (double)rrz[i]["Discount"];
                }
                catch { }
                try
                {
                    v = (double)rrz[i]["Disc_Rate"];
                }
                catch { }
                if (e != 0)
                {
                    rth += e;
                    if (s != 0)
                    {
                        t = Convert.ToDouble(Math.Round(
                                      Convert.ToDecimal(e * s / 100), FrmMain.piDecimal,
                                      FrmMain.pMRound));
                    }
                    else
                    {
                        try
                        {
                            t = (double)rrz[i]["Discount_c"];
                        }
                        catch { }
                    }
                    rtj += t;
                    if (v != 0)
                    {
                        if (checkBox1.Checked)
                        {
                            u = Convert.ToDouble(Math.Round(
                                           Convert.ToDecimal((e - t) * v / 100),
                                           FrmMain.piDecimal, FrmMain.pMRound));
                        }
                        else
                        {
                            g = e - t;
                            u = Math.Round(g - (g / (1 + (v / 100))), FrmMain.piDecimal, FrmMain.pMRound);
                        }
                    }
                    rtl += u;
                    if (rsh || rsg)
                    {
                        if (s != 0)
                        {
                            rrz[i]["Discount_c"] = t;
                        }
                        rrz[i]["Disc_Amount"] = u;
                        rrz[i].EndEdit();
                    }
                }
            }
            double xs;
            try
            {
                xs = (double)rwf[BindingContext[rwf].Position]["P_T_Charges"];
            }
            catch { xs = 0; }
            try
            {
                xs = xs + (double)rwf[BindingContext[rwf].Position]["F_C_Cost"];
            }
            catch { }
            if (rwl.Checked)
            {
                v = 0;
                try
                {
                    v = (double)rwf[BindingContext[rwf].Position]["Disc_Rate"];
                }
                catch { }
                if (checkBox1.Checked)
				{
					rtl = Convert.ToDouble(Math.Round(Convert.ToDecimal((rth - rtj) * v / 100),
						FrmMain.piDecimal, FrmMain.pMRound));
				}
				else
				{
                    g = rth - rtj;
                    rtl = Math.Round(g - (g / (1 + (v / 100))), FrmMain.piDecimal, FrmMain.pMRound);
				}
            }
            sbs.Text = rtl.ToString("n");
            sbr.Text = rtj.ToString("n");
            sbq.Text = xs.ToString("n");
            if (checkBox1.Checked)
            {
                rth = Convert.ToDouble(Math.Round(Convert.ToDecimal(rth - rtj + rtl + xs),
                                FrmMain.piDecimal, FrmMain.pMRound));
            }
            else
            {
                rth = Convert.ToDouble(Math.Round(Convert.ToDecimal(rth - rtj + xs),
                                FrmMain.piDecimal, FrmMain.pMRound));
            }
            sbp.Text = rth.ToString("n");
            for (i = 0; i < rrz.Count; i++)
            {
                m = 0;
                r = 0;
                w = "";
                try
                {
                    m = (double)rrz[i]["Qty_Ord"];
                }
                catch { }
                if (rrz[i]["Item_Type"].ToString().Trim() == "K" & m > 0)
                {
                    w = rrz[i]["IName"].ToString();
                    for (int fff = 0; fff < rrz.Count; fff++)
                    {
                        if (rrz[fff]["Component"].ToString().Trim() == w)
                        {
                            try
                            {
                                r = (double)rrz[fff]["Ratio"];
                            }
                            catch { r = 0; }
                            if (r > 0)
                            {
                                rrz[fff]["Qty_Ord"] = m * r;
                                rrz[fff]["Posted"] = rrz[i]["Posted"];
                                rrz[fff].EndEdit();
                            }
                        }
                    }
                }
            }

            sby.RefreshDataSource();
            sda.RefreshDataSource();
        }

        private void DocumentDiscountSummaryCalc()
        {
            double g, m, p;
            double c;
            g = 0;
            m = 0;
            double freight;
            freight = 0;
            c = 0;
            rth = 0;
            rtj = 0;
            rtl = 0;
            for (int t = 0; t < rrz.Count; t++)
            {
                double e, r, s, v;
                e = 0;
                r = 0;
                s = 0;
                v = 0;
                try
                {
                    e = (double)rrz[t]["Qty_Ord"];
                }
                catch { }

                try
                {
                    r = (double)rrz[t]["Discount"];
                }
                catch { }
                try
                {
                    v = (double)rrz[t]["Disc_Rate"];
                }
                catch { }
                if (e != 0)
                {
                    g = g + e;
                    if (r != 0)
                    {
                        s = Convert.ToDouble(Math.Round(Convert.ToDecimal(e * r / 100),
                                          FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        try
                        {
                            s = (double)rrz[t]["Discount_c"];
                        }
                        catch { }
                    }

                    m = m + s;
                }
            }
            try
            {
                freight = (double)rwf[BindingContext[rwf].Position]["P_T_Charges"];
            }
            catch { }
            try
            {
                c = (double)rwf[BindingContext[rwf].Position]["F_C_Cost"];
                freight = freight + c;
            }
            catch { }
            rtn = freight;
            p = 0;
            try
            {
                p = (double)rwf[BindingContext[rwf].Position]["Disc_Rate"];
            }
            catch { }

            g = Convert.ToDouble(Math.Round(Convert.ToDecimal((g - m) * rtr),
                            FrmMain.piDecimal, FrmMain.pMRound));
            rto = Convert.ToDouble(Math.Round(Convert.ToDecimal(c * rtr),
                            FrmMain.piDecimal, FrmMain.pMRound));

            // Discount Charge
            if (checkBox1.Checked)
            {
                rtl = Math.Round(g * p / 100, FrmMain.piDecimal, FrmMain.pMRound);
            }
            else
            {
                rtl = Math.Round(g - (g / (1 + (p / 100))), FrmMain.piDecimal, FrmMain.pMRound);
            }

            if (checkBox1.Checked)
            {
                rth = Convert.ToDouble(Math.Round(Convert.ToDecimal(g + rtl + freight),
                                FrmMain.piDecimal, FrmMain.pMRound));
            }
            else
            {
                rth = Convert.ToDouble(Math.Round(Convert.ToDecimal(g + freight),
                                FrmMain.piDecimal, FrmMain.pMRound));
            }
        }

        private void DocumentDate_ValueChanged(object sender, EventArgs e)
        {
            if (!rsh && !rsg && rsr)
            {
                EditRecord();
                rsq = true;
            }
            if (rsh || rsg)
            {
                TimeSpan m = sej.Value.Subtract(rxv.Value);
                if (m.Days < 0)
                {
                    sej.Value = rxv.Value.Date; // 20120502
                }
            }
        }

        private void SelectLastReport()
        {
            string j;
            if (rxy.Items.Count <= 0)
            {
                return;
            }

            // Find Last Printed Report
            j = rse.GetLastReport(this.Text + bv.axad(85031));
            rxy.SelectedIndex = rxy.FindString(j);
            // Select Last Printed Report
            if (rxy.SelectedIndex == -1)
            {
                rxy.SelectedIndex = 0;
            }
        }

        private void PrintReport()
        {
            if (rxy.SelectedIndex == -1)
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            if (sgz != rxy.Text)
            {
                sgz = rxy.Text;
                rse.SaveLastReport(this.Text + bv.axad(85031), rxy.Text);
                rpr = new DevExpress.XtraReports.UI.XtraReport();
                rse.CreateReport(rpr, int.Parse(rxy.SelectedValue.ToString()));
            }
            if (rpr.Tag.ToString() == bv.axad(64398) | rpr.Tag.ToString() == bv.axad(64388))
            {
                if (rxx.Checked)
                {
                    FillReportRange();
                }
                else
                {
                    FillReportCurrent();
                }
                rpr.DataSource = rzi;
                rpr.DataMember = bv.axad(64432);
            }
            else
            {
                SalesConfirmationProcess();
                rpr.DataSource = rxw;
            }
            var tool = new DevExpress.XtraReports.UI.ReportPrintTool(rpr);
            rpr.CreateDocument(false);
            if (rsv)
            {
                Cursor.Current = Cursors.Default;
                tool.PrintDialog();
            }
            else
            {
                tool.ShowPreviewDialog();
            }
            tool.Dispose();
        }

        /// <summary>
        /// Process the data before printing an invoice
        /// </summary>
        private void SalesConfirmationProcess()
        {
            FrmMain.SetReportLines(rpr);
            string firstCaption = FrmMain.GetWord(bv.axad(47438));
            string secondCaption = FrmMain.GetWord(bv.axad(47424));
            string description = "";
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            OdbcDataReader reader;

            OdbcCommand countCmd = new OdbcCommand();
            countCmd.Connection = FrmMain.ConnectionStd;
            OdbcCommand variantCmd = new OdbcCommand();
            variantCmd.Connection = FrmMain.ConnectionStd;
            countCmd.CommandText = bv.axad(321782);
            countCmd.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
            variantCmd.CommandText = bv.axad(64061) + FrmMain.pszFalse + bv.axad(64239);
            variantCmd.Parameters.Add(bv.axad(19073), OdbcType.NVarChar, 15);
            variantCmd.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);

            OdbcCommand serialCmd = new OdbcCommand();
            serialCmd.Connection = FrmMain.ConnectionStd;
            serialCmd.CommandText = bv.axad(322387);
            serialCmd.Parameters.Add(bv.axad(4345), OdbcType.NVarChar, 15);
            serialCmd.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);

            int row, customer, serialCount, line, last, first, found, page, lineNo, lineTotal;
            double discount, amount, net, gross, value, dueA, dueB;
            double totalDiscount, totalQty, totalExtra;
            bool taxIncluded;
            string nameCol, detailCol, descCol, qtyCol, priceCol, discCol, netCol, amountCol, lineCol, extraCol;
            string descText, text;

            try
            {
                rwj.Tables[bv.axad(58688)].Clear();
            }
            catch { }

            page = 1;
            if (rxx.Checked)
            {
                last = rwf.Count - 1;
                first = 0;
            }
            else
            {
                last = BindingContext[rwf].Position;
                first = last;
            }

            for (int doc = first; doc <= last; doc++)
            {
                if (doc > first)
                {
                    page++;
                }
                customer = ryz.Find(rwf[doc][bv.axad(18157)]);
                row = AddReportRow(doc, customer);
                rxw[row][bv.axad(120255)] = rwf[doc][bv.axad(18092)];
                try
                {
                    dueA = (double)rwf[doc][bv.axad(18322)];
                }
                catch
                {
                    dueA = 0;
                }
                try
                {
                    dueB = (double)rwf[doc][bv.axad(18874)];
                }
                catch
                {
                    dueB = 0;
                }
                rxw[row][bv.axad(120232)] = dueA + dueB;
                rxw[row][bv.axad(119891)] = rwf[doc][bv.axad(18322)];
                rxw[row][bv.axad(119887)] = dueA - (((rwf[doc][bv.axad(18120)] as double?) ?? 0) - ((rwf[doc][bv.axad(33326)] as double?) ?? 0));
                rxw[row][bv.axad(120231)] = rwf[doc][bv.axad(18874)];

                rpx.Parameters[bv.axad(18031)].Value = rwf[doc][bv.axad(18031)];
                countCmd.Parameters[bv.axad(18031)].Value = rwf[doc][bv.axad(18031)];
                variantCmd.Parameters[bv.axad(19073)].Value = rwf[doc][bv.axad(18031)];
                serialCmd.Parameters[bv.axad(4345)].Value = rwf[doc][bv.axad(18031)];
                lineTotal = int.Parse(countCmd.ExecuteScalar().ToString());
                rru = rpx.ExecuteReader();

                line = 1;
                net = 0;
                gross = 0;
                lineNo = 1;
                totalDiscount = 0;
                totalQty = 0;
                totalExtra = 0;
                while (rru.Read())
                {
                    if (rru[bv.axad(33108)].ToString().Trim() == bv.axad(64267))
                    {
                        continue;
                    }
                    nameCol = bv.axad(4542) + line.ToString();
                    detailCol = bv.axad(4525) + line.ToString();
                    descCol = bv.axad(18387) + line.ToString();
                    qtyCol = bv.axad(16602) + line.ToString();
                    priceCol = bv.axad(18361) + line.ToString();
                    discCol = bv.axad(16555) + line.ToString();
                    netCol = bv.axad(18336) + line.ToString();
                    amountCol = bv.axad(58829) + line.ToString();
                    lineCol = bv.axad(58821) + line.ToString();
                    extraCol = bv.axad(17936) + line.ToString();

                    rxw[row][nameCol] = rru[bv.axad(4542)];
                    rxw[row][detailCol] = rru[bv.axad(4525)];
                    descText = FrmMain.GetDescription(rru[bv.axad(18387)].ToString().Trim(), rvj);
                    rxw[row][descCol] = descText;
                    try
                    {
                        value = double.Parse(rru[bv.axad(16602)].ToString());
                    }
                    catch
                    {
                        value = 0;
                    }
                    rxw[row][qtyCol] = value.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + rxw[row][descCol].ToString().Trim();
                    totalQty += value;

                    if (rru[bv.axad(33108)].ToString().Trim() == bv.axad(4577))
                    {
                        if (line == FrmMain.piReportLine & lineTotal > lineNo)
                        {
                            row = NextReportPage(row, page, doc, customer);
                            page++;
                            line = 0;
                        }
                        line++;
                        lineNo++;
                        continue;
                    }

                    try
                    {
                        value = double.Parse(rru[bv.axad(18361)].ToString());
                    }
                    catch
                    {
                        value = 0;
                    }
                    rxw[row][priceCol] = value.ToString(FrmMain.pszNumberF000);
                    try
                    {
                        discount = double.Parse(rru[bv.axad(16555)].ToString());
                    }
                    catch
                    {
                        discount = 0;
                    }
                    totalDiscount += discount;
                    rxw[row][discCol] = discount.ToString(bv.axad(18363));
                    try
                    {
                        amount = double.Parse(rru[bv.axad(18336)].ToString());
                    }
                    catch
                    {
                        amount = 0;
                    }
                    rxw[row][amountCol] = amount.ToString(bv.axad(18363));
                    gross += amount;
                    amount -= discount;
                    net += amount;
                    rxw[row][netCol] = amount.ToString(bv.axad(18363));
                    rxw[row][lineCol] = lineNo.ToString();

                    if (rru[bv.axad(33108)].ToString().Trim() == bv.axad(18222))
                    {
                        if (line == FrmMain.piReportLine)
                        {
                            row = NextReportPage(row, page, doc, customer);
                            page++;
                            line = 0;
                        }
                        line++;
                        serialCmd.Parameters[bv.axad(4542)].Value = rru[bv.axad(4542)];
                        reader = serialCmd.ExecuteReader();
                        serialCount = 0;
                        text = "";
                        while (reader.Read())
                        {
                            if (serialCount == 0)
                            {
                                text = reader[bv.axad(33428)].ToString().Trim();
                            }
                            else
                            {
                                text = text + bv.axad(58858) + reader[bv.axad(33428)].ToString().Trim();
                            }
                            detailCol = bv.axad(4525) + line.ToString();
                            rxw[row][detailCol] = text;
                            serialCount++;
                            if (serialCount == FrmMain.piSerial)
                            {
                                serialCount = 0;
                                line++;
                            }
                            if (line == FrmMain.piReportLine)
                            {
                                row = NextReportPage(row, page, doc, customer);
                                page++;
                                line = 1;
                            }
                        }
                        if (serialCount == 0)
                        {
                            line--;
                        }
                        reader.Close();
                    }

                    if (rru[bv.axad(33108)].ToString().Trim() == bv.axad(33090))
                    {
                        if (line == FrmMain.piReportLine)
                        {
                            row = NextReportPage(row, page, doc, customer);
                            page++;
                            line = 0;
                        }
                        line++;
                        variantCmd.Parameters[bv.axad(4542)].Value = rru[bv.axad(4542)];
                        reader = variantCmd.ExecuteReader();
                        text = "";
                        while (reader.Read())
                        {
                            try
                            {
                                value = double.Parse(reader[bv.axad(16602)].ToString());
                            }
                            catch
                            {
                                value = 0;
                            }
                            text = "";
                            description = FrmMain.GetDescription(reader[bv.axad(36322)].ToString().Trim(), rvr);
                            if (!string.IsNullOrEmpty(description))
                            {
                                text = firstCaption + bv.axad(58848) + description;
                            }
                            description = FrmMain.GetDescription(reader[bv.axad(36280)].ToString().Trim(), rvs);
                            if (!string.IsNullOrEmpty(description))
                            {
                                if (!string.IsNullOrEmpty(text))
                                {
                                    text = text + bv.axad(64276) + secondCaption + bv.axad(58848) + description;
                                }
                                else
                                {
                                    text = secondCaption + bv.axad(58848) + description;
                                }
                            }
                            text = text + bv.axad(58855) + value.ToString(bv.axad(59240)) + bv.axad(4589) + descText;
                            detailCol = bv.axad(4525) + line.ToString();
                            rxw[row][detailCol] = text;
                            if (line == FrmMain.piReportLine)
                            {
                                row = NextReportPage(row, page, doc, customer);
                                page++;
                                line = 0;
                            }
                            line++;
                        }
                        line--;
                        reader.Close();
                    }

                    if (rru[bv.axad(33108)].ToString().Trim() == bv.axad(64356) || rru[bv.axad(33108)].ToString().Trim() == bv.axad(33145))
                    {
                        try
                        {
                            value = double.Parse(rru[bv.axad(16636)].ToString());
                        }
                        catch
                        {
                            value = 0;
                        }
                        totalExtra += value;
                        found = rwe.Find(rru[bv.axad(4542)]);
                        if (found != -1)
                        {
                            if (rru[bv.axad(18387)].ToString().Trim() == rwe[found][bv.axad(18387)].ToString().Trim())
                            {
                                rxw[row][extraCol] = value.ToString(FrmMain.pszNumberF0) + bv.axad(4589)
                                    + FrmMain.GetDescription(rwe[found][bv.axad(58779)].ToString().Trim(), rvj);
                            }
                            else
                            {
                                rxw[row][extraCol] = value.ToString(FrmMain.pszNumberF0) + bv.axad(4589)
                                    + FrmMain.GetDescription(rwe[found][bv.axad(18387)].ToString().Trim(), rvj);
                            }
                        }
                    }

                    if (line == FrmMain.piReportLine & lineTotal > lineNo)
                    {
                        row = NextReportPage(row, page, doc, customer);
                        page++;
                        line = 0;
                    }
                    line++;
                    lineNo++;
                }
                rru.Close();

                try
                {
                    taxIncluded = (bool)rwf[doc][bv.axad(16780)];
                }
                catch
                {
                    taxIncluded = false;
                }
                discount = 0;
                amount = 0;
                try
                {
                    discount = (double)rwf[doc][bv.axad(33326)];
                }
                catch { }
                try
                {
                    amount = (double)rwf[doc][bv.axad(57317)];
                }
                catch { }
                net = net - amount + totalDiscount;
                if (!taxIncluded)
                {
                    net -= discount;
                }
                rxw[row][bv.axad(20014)] = FrmMain.GetDescription(rwf[doc][bv.axad(20014)].ToString().Trim(), rva);
                rxw[row][bv.axad(20351)] = rwf[doc][bv.axad(20351)];
                rxw[row][bv.axad(33326)] = rwf[doc][bv.axad(33326)];
                rxw[row][bv.axad(57317)] = rwf[doc][bv.axad(57317)];
                rxw[row][bv.axad(58762)] = net;
                rxw[row][bv.axad(58458)] = gross;
                rxw[row][bv.axad(18120)] = rwf[doc][bv.axad(18120)];
                rxw[row][bv.axad(58857)] = page;
                rxw[row][bv.axad(58461)] = rse.StrNumber(rwf[doc][bv.axad(18120)].ToString().Trim(), rwf[doc][bv.axad(16761)]);
                rxw[row][bv.axad(58443)] = totalQty;
                rxw[row][bv.axad(58439)] = totalExtra;
                try
                {
                    rxw[row].EndEdit();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            FrmMain.ConnectionStd.Close();
        }

        private int NextReportPage(int row, int page, int source, int customer)
        {
            rxw[row].EndEdit();
            rxw[row][bv.axad(58857)] = page;
            rxw[row].EndEdit();
            return AddReportRow(source, customer);
        }

        private int AddReportRow(int source, int customer)
        {
            BindingContext[rxw].AddNew();
            int row = BindingContext[rxw].Position;
            FrmMain.SetCompanyAddress(rxw[row].Row);
            rxw[row][bv.axad(58729)] = rwf[source][bv.axad(18031)];
            rxw[row][bv.axad(58726)] = rwf[source][bv.axad(4334)];
            rxw[row][bv.axad(18031)] = rwf[source][bv.axad(18031)];
            rxw[row][bv.axad(18157)] = rwf[source][bv.axad(18157)];
            rxw[row][bv.axad(4334)] = rwf[source][bv.axad(4334)];
            rxw[row][bv.axad(32867)] = rwf[source][bv.axad(32867)];
            rxw[row][bv.axad(36810)] = rwf[source][bv.axad(36810)];
            rxw[row][bv.axad(32655)] = rwf[source][bv.axad(32655)];
            rxw[row][bv.axad(18471)] = rwf[source][bv.axad(18471)];
            rxw[row][bv.axad(19669)] = rwf[source][bv.axad(19669)];
            rxw[row][bv.axad(20148)] = rwf[source][bv.axad(20148)];
            rxw[row][bv.axad(20221)] = rwf[source][bv.axad(20221)];
            rxw[row][bv.axad(18092)] = rwf[source][bv.axad(18092)];
            rxw[row][bv.axad(20400)] = rwf[source][bv.axad(20400)];
            if (customer != -1)
            {
                FrmMain.SetCustomerAddress(rxw[row].Row, ryz[customer].Row);
            }
            FrmMain.SetShipAddress(rxw[row].Row, rwf[source].Row);
            return row;
        }
    }
}
