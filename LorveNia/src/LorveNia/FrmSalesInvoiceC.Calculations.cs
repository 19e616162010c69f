/*
 * Posts a sales invoice's stock and accounting effects inside the shared transaction
 * FrmMain.pTransaction, and handles a few screen events of the same form. Calc matches rows in aod
 * to rows in agn and writes per-row counts and a new cost per unit, leaving the summed cost in
 * abn. CreateSC updates or writes a quantity row for a key pair, and DocAmtAndDocCur groups
 * invoice lines into header and group posting lines. Every write is gated by the flag aal;
 * LogError clears it after rolling back, so once a write fails, the remaining writes in that run
 * are skipped. abn is written by Calc and by DocAmtAndDocCur and is read by the
 * perpetual-inventory postings.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using static LorveNia.LorveNiaEnum;
using SpreadsheetGear;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;

namespace LorveNia
{
    public partial class FrmSalesInvoiceC : MDIForm
    {
        #region "Methods"
        /// <summary>
        /// Reads the partner's stored amounts and log id, reloads PurchaseDetailLog and
        /// InventorySerial1, then matches the rows of aod against agn and costs the matched agn
        /// rows; p2 is compared with the number of aod rows for the partner. Both early returns
        /// roll back and clear aal, so any gated writes that run later are skipped.
        /// </summary>
        private void Calc(double p2, string BizPartnerID, string Document_ID)
        {
            double dRTCost = 0.0;
            double dRTBCost = 0.0;
            double dOldAmt1 = 0.0;
            double q = 0.0;
            int nLogId = -1;
            double dOldAmt = 0.0;
            double dOldPOAmt = 0.0;
            // Only the last row read is kept: each loop pass overwrites the amounts and log id,
            // and a missing or non-numeric amount keeps the earlier value, which starts at 0.
            xt.Parameters[bv.axad(4542)].Value = BizPartnerID;

            zo = xt.ExecuteReader();
            while (zo.Read())
            {
                try
                {
                    dOldAmt = double.Parse(zo[bv.axad(4160)].ToString());
                }
                catch
                {
                };
                try
                {
                    double.Parse(zo[bv.axad(33151)].ToString());
                }
                catch
                {
                };
                try
                {
                    dOldPOAmt = double.Parse(zo[bv.axad(33055)].ToString());
                }
                catch
                {
                };
                nLogId = int.Parse(zo[bv.axad(36886)].ToString());
            }
            zo.Close();

            try
            {
                if (agn.Count > 0)
                {
                    aeo.PurchaseDetailLog.Clear();
                }

                yc.Parameters[bv.axad(4542)].Value = BizPartnerID;
                aeo.PurchaseDetailLog.Load(yc.ExecuteReader());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            };
            try
            {
                // The table is cleared before loading so rows for an earlier document do not
                // remain; a failure here is swallowed and does not touch aal.
                if (aeo.InventorySerial1.Count > 0)
                {
                    aeo.InventorySerial1.Clear();
                }
                xp.Parameters[bv.axad(18031)].Value = Document_ID;
                aeo.InventorySerial1.Load(xp.ExecuteReader());

            }
            catch
            {
            };
            // Three cases follow. A row count other than p2 skips matching and costs whatever the
            // later filter admits. Exactly one row, when p2 is 1, matches by its key. Several rows
            // go through two passes. Example: p2 of 3 with 2 filtered rows takes the first case.
            aod.RowFilter = string.Format(bv.axad(60812), BizPartnerID);
            if (aod.Count != p2)
            {
                agn.RowFilter = "";
            }
            else if (aod.Count == 1)
            {
                // With a single row, its key value picks the agn row, and that row's counter is
                // set outright to 1 rather than incremented.
                agn.RowFilter = string.Format(bv.axad(60863), aod[0][bv.axad(40268)]);
                // A single serial with no match goes to the same lot filter as the second pass
                // below; with no lot there either, the posting is abandoned as when several
                // serials find no match.
                if (agn.Count == 0)
                {
                    agn.RowFilter = bv.axad(60479);
                }
                if (agn.Count == 0)
                {
                    aod.RowFilter = "";
                    agn.RowFilter = "";
                    aal = false;
                    FrmMain.pTransaction.Rollback();
                    MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + BizPartnerID, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }
                agn[0][bv.axad(60844)] = 1;
            }
            else
            {
                // First pass: each aod row whose key finds an agn row is flagged and adds 1 to
                // that row's counter. The cast accepts only a stored double, so a null or any
                // other stored type restarts the count at 0. Example: a counter of 2 becomes 3.
                for (int j = 0; j < aod.Count; j++)
                {
                    agn.RowFilter = string.Format(bv.axad(60836), aod[j][bv.axad(40268)]);
                    if (agn.Count > 0)
                    {
                        aod[j][bv.axad(60527)] = true;
                        double d = 0;
                        try
                        {
                            d = (double)agn[0][bv.axad(60844)];
                        }
                        catch
                        {
                        }
                        agn[0][bv.axad(60844)] = d + 1;
                    }
                }
                // Second pass runs over the rows left by the new filter, using one fixed agn
                // filter for all of them rather than a per-row key.
                aod.RowFilter = bv.axad(60517);
                for (int j = 0; j < aod.Count; j++)
                {
                    agn.RowFilter = bv.axad(60479);
                    if (agn.Count > 0)
                    {
                        aod[j][bv.axad(60527)] = true;
                        double d = 0;
                        try
                        {
                            d = (double)agn[0][bv.axad(60844)];
                        }
                        catch
                        {
                        }
                        agn[0][bv.axad(60844)] = d + 1;
                        // Setting j to -1 makes the next iteration start again at the first row of
                        // the view as it stands after the flag was written.
                        j = -1;
                    }
                }
                // Any row still in the view after both passes aborts the posting the same way as
                // the single-row case: filters reset, aal cleared, transaction rolled back, and
                // the partner id shown in the message.
                if (aod.Count > 0)
                {
                    aod.RowFilter = "";
                    agn.RowFilter = "";
                    aal = false;
                    FrmMain.pTransaction.Rollback();
                    MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + BizPartnerID, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            aod.RowFilter = "";
            agn.RowFilter = bv.axad(60637);
            try
            {
                // For each row, the counter q and the first cost feed both that row's update and
                // the running cost total dOldAmt1.
                for (int j = 0; j < agn.Count; j++)
                {
                    try
                    {
                        dRTCost = (double)agn[j][bv.axad(33032)];
                    }
                    catch
                    {
                        dRTCost = 0;
                    }
                    try
                    {
                        dRTBCost = (double)agn[j][bv.axad(50447)];
                    }
                    catch
                    {
                        dRTBCost = 0;
                    }
                    try
                    {
                        q = (double)agn[j][bv.axad(60844)];   // q= Nos of Qty
                    }
                    catch
                    {
                    }
                    // The command text is chosen per row: one text when the second cost is 0,
                    // where a missing value counts as 0, and another otherwise; both take the same
                    // three parameters.
                    if (dRTBCost == 0)
                    {
                        yg.CommandText = bv.axad(60617);
                    }
                    else
                    {
                        yg.CommandText = bv.axad(60560);
                    }
                    yg.Parameters[bv.axad(49237)].Value = q;
                    yg.Parameters[bv.axad(49231)].Value = 0;
                    yg.Parameters[bv.axad(36886)].Value = agn[j][bv.axad(36886)];
                    // A failed update goes through LogError, which rolls back and clears aal, so
                    // later rows in this loop are not written, though dOldAmt1 still accumulates.
                    try
                    {
                        if (aal)
                        {
                            yg.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                        agn.RowFilter = "";
                        LogError(ex.Message);
                    }

                    // Running cost: each row adds q times its cost, rounded through decimal to
                    // FrmMain.piDecimalC places with FrmMain.pMRound. Example: a total of 10 plus
                    // q 2 at cost 5.5 gives 21.
                    dOldAmt1 = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(dOldAmt1 + q * dRTCost), FrmMain.piDecimalC, FrmMain.pMRound));
                }
                xv.CommandText = bv.axad(60696);
                // When the stored amount equals p2, every stored figure is zeroed; if the stored
                // second amount is positive, that amount also replaces the summed cost as the
                // total.
                if (dOldAmt == p2)
                {
                    xv.Parameters[bv.axad(50663)].Value = 0;
                    xv.Parameters[bv.axad(50576)].Value = 0;
                    xv.Parameters[bv.axad(4160)].Value = 0;
                    xv.Parameters[bv.axad(33055)].Value = 0;
                    xv.Parameters[bv.axad(50631)].Value = 0;
                    if (dOldPOAmt > 0)
                    {
                        dOldAmt1 = dOldPOAmt;
                    }
                }
                else
                {
                    double pe = 0.0;
                    double xs = 0.0;
                    double add = 0.0;

                    // Example: a stored second amount of 100, summed cost 40, stored amount 10 and
                    // p2 4 give xs 60, add 6 and pe 10. xs rounds to FrmMain.piDecimal places,
                    // while add and pe use FrmMain.piDecimalC.
                    xs = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(dOldPOAmt - dOldAmt1), FrmMain.piDecimal, FrmMain.pMRound));
                    add = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(dOldAmt - p2), FrmMain.piDecimalC, FrmMain.pMRound));
                    // If add rounds to zero, pe is set to 0 instead of dividing.
                    pe = add == 0.0 ? 0.0 : System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(xs / add), FrmMain.piDecimalC, FrmMain.pMRound));

                    xv.Parameters[bv.axad(50663)].Value = pe; // Cost per unit
                    xv.Parameters[bv.axad(50576)].Value = pe;
                    xv.Parameters[bv.axad(4160)].Value = add;
                    xv.Parameters[bv.axad(33055)].Value = xs;
                    // dRTCost holds whatever the last costed row held, or 0 when the loop ran over
                    // no rows.
                    xv.Parameters[bv.axad(50631)].Value = dRTCost;
                }
                xv.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                xv.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                // nLogId is still -1 here when the first query returned no row.
                xv.Parameters[bv.axad(36886)].Value = nLogId;
                try
                {
                    if (aal)
                    {
                        xv.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    agn.RowFilter = "";
                    LogError(ex.Message);
                }
            }
            catch (Exception ex)
            {
                LogError(ex.Message);
            }
            // abn receives the cost total even on paths where a write failed, but not on the two
            // early returns above.
            abn = dOldAmt1;
            agn.RowFilter = "";
        }

        /// <summary>
        /// Looks up one row by the pair pr and pn. If found, it is updated with p2 and p1 alongside
        /// its current first and second values. If not, a second command writes p2 and p1 negated.
        /// Example: p2 3 and p1 45 are written as -3 and -45.
        /// </summary>
        private void CreateSC(double p2, double p1, string pn, string pr)
        {
            double d2s1 = 0.0;
            double d2s2 = 0.0;
            int nLogId = 0;
            bool d = true; // if table already have  entry
            xw.Parameters[bv.axad(4542)].Value = pr;
            xw.Parameters[bv.axad(18279)].Value = pn;

            zo = xw.ExecuteReader();
            if (zo.Read())
            {

                try
                {
                    d2s1 = double.Parse(zo[bv.axad(4160)].ToString());
                }
                catch
                {
                    d2s1 = 0;
                };
                try
                {
                    d2s2 = double.Parse(zo[bv.axad(33151)].ToString());
                }
                catch
                {
                    d2s2 = 0;
                };
                try
                {
                    // A bad log id is shown to the user but not treated as a failure: aal stays
                    // set and the update runs with id 0.
                    nLogId = int.Parse(zo[bv.axad(36886)].ToString());
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                };
                d = false;

            }
            zo.Close();
            if (!d)
            {
                // When the stored first value is 0, both stored values are passed as 0 whatever
                // the second held; otherwise both pass through unchanged.
                if (d2s1 == 0)
                {
                    xy.Parameters[bv.axad(33151)].Value = 0;
                    xy.Parameters[bv.axad(51038)].Value = p2;
                    xy.Parameters[bv.axad(51031)].Value = 0;
                    xy.Parameters[bv.axad(51020)].Value = p1;
                }
                else
                {
                    xy.Parameters[bv.axad(33151)].Value = d2s1;
                    xy.Parameters[bv.axad(51038)].Value = p2;
                    xy.Parameters[bv.axad(51031)].Value = d2s2;
                    xy.Parameters[bv.axad(51020)].Value = p1;
                }
                xy.Parameters[bv.axad(4542)].Value = pr;
                xy.Parameters[bv.axad(18279)].Value = pn;
                xy.Parameters[bv.axad(36886)].Value = nLogId;
                try
                {
                    if (aal)
                    {
                        xy.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    LogError(ex.Message);
                };
                // Returning here keeps the found case from also reaching the second command.
                return;
            }
            // The transaction is attached to the second command only on its first use, tracked by
            // abr.
            if (!abr)
            {
                xx.Transaction = FrmMain.pTransaction;
            }
            abr = true;
            xx.Parameters[bv.axad(4160)].Value = p2 * -1;
            xx.Parameters[bv.axad(33151)].Value = p1 * -1;

            xx.Parameters[bv.axad(4542)].Value = pr;
            xx.Parameters[bv.axad(18279)].Value = pn;
            try
            {
                if (aal)
                {
                    xx.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                LogError(ex.Message);
            };
        }

        /// <summary>
        /// Builds the invoice's posting lines from the detail rows admitted by a filter. It sums
        /// one amount per first key into cp/p and into abn, and computes a net amount per second
        /// key into rg/r. It then writes a header line and one line per second-key group adjusted
        /// toward a target total. Optional lines follow for abl+abm and abj and, with
        /// FrmMain.pbPerpetual, for abn and each first-key group.
        /// </summary>
        private void DocAmtAndDocCur()
        {
            string v = "";
            DateTime dtPost = ags.Value.Date;
            zu = (DataRowView)this.BindingContext[aek].Current;
            string sDocNo = agp.Text;

            // cp and p hold 10 distinct keys at first, and rg and r 15; they grow when full.
            double[] p = new double[10];
            string[] cp = new string[10];
            double[] r = new double[15];
            string[] rg = new string[15];
            string rp = "";
            // pr, pd and pc are last-used indexes, so -1 means empty; pc is the slot that pools
            // rows with an empty second key.
            int pr = -1;
            int pd = -1;
            int pc = -1;
            double e2l = 0.0;
            double add = 0.0;
            abn = 0.0;

            zt.RowFilter = bv.axad(63734);
            for (int j = 0; j < zt.Count; j++)
            {
                try
                {
                    e2l = (double)zt[j][bv.axad(63631)];
                }
                catch
                {
                    e2l = 0;
                };
                abn += e2l;
                bool b = false;
                // Keys are trimmed, so values differing only by surrounding spaces share a group;
                // an empty key forms its own group, which later posts to acf/acg.
                rp = zt[j][bv.axad(19815)].ToString().Trim();
                for (int i = 0; i < cp.Length; i++)
                {
                    if (cp[i] == rp)
                    {
                        b = true;
                        try
                        {
                            p[i] += (double)zt[j][bv.axad(63631)];
                        }
                        catch
                        {
                        }
                        break;
                    }
                }
                if (!b)
                {
                    // pr is advanced before the capacity check, so the arrays double exactly when
                    // the next slot would fall off the end: at pr 10 they grow from 10 to 20.
                    pr++;
                    if (pr == cp.Length)
                    {
                        Array.Resize(ref cp, cp.Length * 2);
                        Array.Resize(ref p, p.Length * 2);
                    }
                    cp[pr] = rp;
                    try
                    {
                        p[pr] = (double)zt[j][bv.axad(63631)];
                    }
                    catch
                    {
                    }

                }
            }
            for (int m = 0; m < zt.Count; m++)
            {
                double p2 = 0;
                double r1 = 0;
                double p1 = 0;
                double s2 = 0;
                try
                {
                    p2 = (double)zt[m][bv.axad(18336)];
                }
                catch
                {
                };
                try
                {
                    p1 = (double)zt[m][bv.axad(16555)];
                }
                catch
                {
                };
                try
                {
                    r1 = (double)zt[m][bv.axad(17172)];
                }
                catch
                {
                };
                // With checkBox1 checked the third column is not deducted. Example: 100, 10 and 5
                // with abq 1 give 90 checked and 85 unchecked, rounded to FrmMain.piDecimal
                // places.
                if (checkBox1.Checked)
                {
                    s2 = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal((p2 - p1) * abq), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    s2 = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal((p2 - p1 - r1) * abq), FrmMain.piDecimal, FrmMain.pMRound));
                }
                bool b = false;
                rp = zt[m][bv.axad(19751)].ToString().Trim();
                // The capacity check comes before any pd++, so there is always a free slot for the
                // new group this row might need.
                if (pd == rg.Length - 1)
                {
                    Array.Resize(ref rg, rg.Length * 2);
                    Array.Resize(ref r, r.Length * 2);
                }
                if (!string.IsNullOrEmpty(rp))
                {
                    for (int i = 0; i < rg.Length; i++)
                    {
                        if (rg[i] == rp)
                        {
                            b = true;
                            r[i] = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(r[i] + s2), FrmMain.piDecimal, FrmMain.pMRound));
                            break;
                        }
                    }
                    if (!b)
                    {
                        pd++;
                        rg[pd] = rp;
                        r[pd] = s2;
                    }
                }
                else
                {
                    // Rows with an empty second key all add into one slot, created on first need
                    // and labelled with aby.
                    if (pc == -1)
                    {
                        pd++;
                        pc = pd;
                        rg[pc] = aby;

                    }
                    r[pc] = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(r[pc] + s2), FrmMain.piDecimal, FrmMain.pMRound));
                }
            }
            zt.RowFilter = "";
            ya.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            ya.Parameters[bv.axad(61266)].Value = bv.axad(29791);
            ya.Parameters[bv.axad(49763)].Value = dtPost;
            try
            {
                v = zu[bv.axad(20189)].ToString().Trim();
            }
            catch
            {
                v = "";
            }
            // The header account is taken from the current bound row when that value is non-empty;
            // otherwise it comes from aca and acd.
            if (string.IsNullOrEmpty(v))
            {
                ya.Parameters[bv.axad(61259)].Value = aca;
                ya.Parameters[bv.axad(61249)].Value = acd;
            }
            else
            {
                ya.Parameters[bv.axad(61259)].Value = v;
                ya.Parameters[bv.axad(61249)].Value = "";
            }
            ya.Parameters[bv.axad(61311)].Value = sDocNo;
            // The header carries abe in one amount parameter and 0 in the other; the group lines
            // below put their amounts in the other parameter.
            ya.Parameters[bv.axad(61289)].Value = abe;
            ya.Parameters[bv.axad(61281)].Value = 0;
            ya.Parameters[bv.axad(42904)].Value = acl;
            ya.Parameters[bv.axad(20400)].Value = zu[bv.axad(20400)];
            ya.Parameters[bv.axad(18393)].Value = zu[bv.axad(18393)];
            ya.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            try
            {
                if (aal)
                {
                    ya.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                LogError(ex.Message);
            }
            // add is rounded at each step, so it can differ slightly from rounding the plain sum
            // once.
            for (int j = 0; j <= pd; j++)
            {
                add = System.Math.Round(add + r[j], FrmMain.piDecimal, FrmMain.pMRound);
            }
            double l = 0;
            // l is the gap between the group total and abe - abj - abl - abm + abg. It is taken
            // off the pooled slot, or off r[0] when no pool exists, so the posted groups add up to
            // that target. Example: groups of 100.02 against a target of 100 give l 0.02. With no
            // rows, r[0] changes but no group is posted.
            l = System.Convert.ToDouble(System.Convert.ToDecimal(add - (abe - abj - abl - abm + abg)));
            if (pc == -1)
            {
                r[0] = System.Convert.ToDouble(System.Math.Round(r[0] - l, FrmMain.piDecimal, FrmMain.pMRound));
            }
            else
            {
                r[pc] = System.Convert.ToDouble(System.Math.Round(r[pc] - l, FrmMain.piDecimal, FrmMain.pMRound));
            }
            // Posts one line per group from 0 to pd through the same command; only the account and
            // the amount change per line.
            for (int j = 0; j <= pd; j++)
            {
                ya.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                ya.Parameters[bv.axad(61266)].Value = bv.axad(29791);
                ya.Parameters[bv.axad(49763)].Value = dtPost;
                ya.Parameters[bv.axad(61259)].Value = rg[j];
                ya.Parameters[bv.axad(61249)].Value = "";
                ya.Parameters[bv.axad(61311)].Value = sDocNo;
                ya.Parameters[bv.axad(61281)].Value = r[j];
                ya.Parameters[bv.axad(61289)].Value = 0;
                ya.Parameters[bv.axad(42904)].Value = acl;
                ya.Parameters[bv.axad(20400)].Value = zu[bv.axad(20400)];
                ya.Parameters[bv.axad(18393)].Value = zu[bv.axad(18393)];
                ya.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (aal)
                    {
                        ya.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    LogError(ex.Message);
                }
            }
            // Uses the second account column of the current bound row when it is non-empty, with
            // anv.Text as its companion value; otherwise acb and ace.
            if (abl + abm > 0)
            {
                ya.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                ya.Parameters[bv.axad(61266)].Value = bv.axad(29791);
                ya.Parameters[bv.axad(49763)].Value = dtPost;
                try
                {
                    v = zu[bv.axad(19586)].ToString().Trim();
                }
                catch
                {
                    v = "";
                }
                if (string.IsNullOrEmpty(v))
                {

                    ya.Parameters[bv.axad(61259)].Value = acb;
                    ya.Parameters[bv.axad(61249)].Value = ace;
                }
                else
                {

                    ya.Parameters[bv.axad(61259)].Value = v;
                    ya.Parameters[bv.axad(61249)].Value = anv.Text;
                }
                ya.Parameters[bv.axad(61311)].Value = sDocNo;
                ya.Parameters[bv.axad(61289)].Value = 0;
                ya.Parameters[bv.axad(61281)].Value = (abl + abm);
                ya.Parameters[bv.axad(42904)].Value = acl;
                ya.Parameters[bv.axad(20400)].Value = zu[bv.axad(20400)];
                ya.Parameters[bv.axad(18393)].Value = zu[bv.axad(18393)];
                ya.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (aal)
                    {
                        ya.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    LogError(ex.Message);
                }
            }
            // abj gets its own line to abz/acc only when positive; any other value is not posted
            // here but still shifts l above.
            if (abj > 0)
            {
                ya.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                ya.Parameters[bv.axad(61266)].Value = bv.axad(29791);
                ya.Parameters[bv.axad(49763)].Value = dtPost;
                ya.Parameters[bv.axad(61259)].Value = abz;
                ya.Parameters[bv.axad(61249)].Value = acc;
                ya.Parameters[bv.axad(61311)].Value = sDocNo;
                ya.Parameters[bv.axad(61289)].Value = 0;
                ya.Parameters[bv.axad(61281)].Value = (abj);
                ya.Parameters[bv.axad(42904)].Value = acl;
                ya.Parameters[bv.axad(20400)].Value = zu[bv.axad(20400)];
                ya.Parameters[bv.axad(18393)].Value = zu[bv.axad(18393)];
                ya.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (aal)
                    {
                        ya.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    LogError(ex.Message);
                }
            }
            // Perpetual mode adds a line carrying abn, summed in the first loop, in the header's
            // amount parameter. It then posts one line per first-key group from 0 to pr, with an
            // empty key falling back to acf/acg.
            if (FrmMain.pbPerpetual)
            {
                ya.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                ya.Parameters[bv.axad(61266)].Value = bv.axad(29791);
                ya.Parameters[bv.axad(49763)].Value = dtPost;
                ya.Parameters[bv.axad(61259)].Value = ach;
                ya.Parameters[bv.axad(61249)].Value = aci;
                ya.Parameters[bv.axad(61311)].Value = sDocNo;
                ya.Parameters[bv.axad(61289)].Value = abn;
                ya.Parameters[bv.axad(61281)].Value = 0;
                ya.Parameters[bv.axad(42904)].Value = acl;
                ya.Parameters[bv.axad(20400)].Value = zu[bv.axad(20400)];
                ya.Parameters[bv.axad(18393)].Value = zu[bv.axad(18393)];
                ya.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (aal)
                    {
                        ya.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    LogError(ex.Message);
                }

                for (int pr2 = 0; pr2 <= pr; pr2++)
                {
                    ya.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                    ya.Parameters[bv.axad(61266)].Value = bv.axad(29791);
                    ya.Parameters[bv.axad(49763)].Value = dtPost;
                    if (string.IsNullOrEmpty(cp[pr2]))
                    {

                        ya.Parameters[bv.axad(61259)].Value = acf;
                        ya.Parameters[bv.axad(61249)].Value = acg;
                    }
                    else
                    {

                        ya.Parameters[bv.axad(61259)].Value = cp[pr2];
                        ya.Parameters[bv.axad(61249)].Value = "";
                    }
                    ya.Parameters[bv.axad(61311)].Value = sDocNo;
                    ya.Parameters[bv.axad(61281)].Value = p[pr2];
                    ya.Parameters[bv.axad(61289)].Value = 0;
                    ya.Parameters[bv.axad(42904)].Value = acl;
                    ya.Parameters[bv.axad(20400)].Value = zu[bv.axad(20400)];
                    ya.Parameters[bv.axad(18393)].Value = zu[bv.axad(18393)];
                    ya.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                    try
                    {
                        if (aal)
                        {
                            ya.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                        LogError(ex.Message);
                    }

                }
            }
        }

        /// <summary>
        /// Adds amount to three stored balances of accountId: two fixed columns and a period column
        /// named from a prefix plus abc. If no row is found, nothing is written and no error is
        /// raised. Example: amount 50 on a period balance of 200 writes 250.
        /// </summary>
        private void UpdateAccountBalance(double amount, string accountId)
        {
            double dBal1 = 0.0;
            double dBal2 = 0.0;
            double dPeriodBal = 0.0;
            int nLogId = 0;
            string sPeriodColumn;
            bool d = true; // if table has no entry
            sPeriodColumn = bv.axad(51013) + abc.ToString();
            // The account id is spliced into the command text after one substring replacement. The
            // period column is spliced into both the read and the update text, so abc decides
            // which column is read and written.
            xz.CommandText = bv.axad(61214) + sPeriodColumn + bv.axad(61244) + accountId.Replace(bv.axad(5791), bv.axad(57455)) + bv.axad(5791);
            xz.Transaction = FrmMain.pTransaction;
            zo = xz.ExecuteReader();
            if (zo.Read())
            {
                try
                {
                    dBal1 = double.Parse(zo[bv.axad(51068)].ToString());
                }
                catch
                {
                };
                try
                {
                    dBal2 = double.Parse(zo[bv.axad(51048)].ToString());
                }
                catch
                {
                };
                try
                {
                    dPeriodBal = double.Parse(zo[sPeriodColumn].ToString());
                }
                catch
                {
                };
                try
                {
                    nLogId = int.Parse(zo[bv.axad(36886)].ToString());
                }
                catch
                {
                };
                d = false;
            }
            zo.Close();
            if (d)
            {
                return;
            }
            yb.Transaction = FrmMain.pTransaction;
            yb.CommandText = bv.axad(61405) + sPeriodColumn + bv.axad(61424);
            yb.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            yb.Parameters[bv.axad(51013)].Value = amount + dPeriodBal;
            yb.Parameters[bv.axad(51068)].Value = amount + dBal1;
            yb.Parameters[bv.axad(51048)].Value = amount + dBal2;
            yb.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            yb.Parameters[bv.axad(36886)].Value = nLogId;
            try
            {
                if (aal)
                {
                    yb.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                LogError(ex.Message);
            }
        }

        /// <summary>
        /// Toggles between agp and agi based on agp's current visibility: whichever was shown is
        /// hidden and the other is shown.
        /// </summary>
        private void ShowDocTypeList(object sender, EventArgs e)
        {

            bool isVis = agp.Visible;
            if (isVis)
            {
                agp.Visible = false;
                agi.Visible = true;
            }
            else
            {
                agp.Visible = true;
                agi.Visible = false;
            }
        }

        /// <summary>
        /// Clears aal before the rollback, so every gated write after this point is skipped even if
        /// the rollback throws. A rollback of an already finished transaction throws, and that is
        /// swallowed.
        /// </summary>
        private void LogError(string msg)
        {
            aal = false;
            try
            {
                FrmMain.pTransaction.Rollback();
            }
            catch
            {
            }
            MessageBox.Show(msg, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        private void dtpInvDt_ValueChanged(object sender, EventArgs e)
        {
            // bNew is true when neither aaf nor aae is set; a date change in that state with aap
            // set starts editing and sets aao.
            bool bNew = !aaf && !aae;
            if (bNew && aap)
            {
                StartEdit();
                aao = true;
            }
            if (aaf || aae)
            {
                // When abb is 1, agt becomes afv plus a day count read from the current row of
                // aek. With no current row or an unreadable count it equals afv. Example: a count
                // of 7 gives a date seven days after afv.
                if (abb == 1)
                {
                    int DelvFocusNo = 0;
                    int irCur = this.BindingContext[aek].Position;
                    if (irCur != -1)
                    {
                        try
                        {
                            DelvFocusNo = int.Parse(aek[irCur][bv.axad(20122)].ToString());
                        }
                        catch
                        {
                        }
                    }
                    agt.Value = afv.Value.AddDays(DelvFocusNo);
                }
                ags.Value = afv.Value.Date;
            }

        }

        /// <summary>
        /// Reloads InventoryCS for key. The grid's data source is detached during the reload and
        /// reattached to agw afterwards, and AcceptChanges marks the loaded rows unchanged. A
        /// failed load is swallowed.
        /// </summary>
        private void LoadInventoryCS(string key)
        {
            akp.DataSource = null;
            try
            {
                if (aeo.InventoryCS.Rows.Count > 0)
                {
                    aeo.InventoryCS.Clear();
                }
            }
            catch
            {
            }
            yu.Parameters[bv.axad(19073)].Value = key;
            // The connection is closed afterwards in every case, including when it was already
            // open on entry.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                aeo.InventoryCS.Load(yu.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
            akp.DataSource = agw;
            aeo.InventoryCS.AcceptChanges();
        }

        /// <summary>
        /// Commits the grid's open editor and stops if CheckDuplicateSplitRows returns false.
        /// Otherwise it totals the split quantities in agw, writes them to the current detail row
        /// and returns to the list.
        /// </summary>
        private void StopClearmFormErrors(object sender, EventArgs e)
        {
            akq.CloseEditor();
            akq.UpdateCurrentRow();
            bool eb = CheckDuplicateSplitRows();
            if (!eb)
            {
                return;
            }
            double d1 = 0;
            double qty22 = 0;
            double r1 = 0;
            int q;
            for (q = 0; q < agw.Count; q++)
            {
                try
                {
                    qty22 = (double)agw[q][bv.axad(16602)];
                }
                catch
                {
                    qty22 = 0;
                }
                d1 = d1 + qty22;
            }
            // A zero total leaves the detail row untouched. Otherwise the quantity becomes the
            // total and the amount becomes the total times the row's rate, rounded. Example:
            // splits of 3 and 2 at rate 12.5 give 5 and 62.5; an unreadable rate gives amount 0.
            if (d1 != 0)
            {
                int pgm = this.BindingContext[zt].Position;
                try
                {
                    r1 = (double)zt[pgm][bv.axad(18361)];
                }
                catch
                {
                }
                zt[pgm][bv.axad(16602)] = d1;
                zt[pgm][bv.axad(18336)] = System.Math.Round(d1 * r1, FrmMain.piDecimal, FrmMain.pMRound);
                // The row edit is committed before totals are recalculated.
                zt[pgm].EndEdit();
                CalculateTotals();
            }
            BackToList();
        }

        /// <summary>
        /// Switches the form to the split screen: sets abd to 3, shows agu, sets the toolbar and
        /// prepares agw for the current detail row.
        /// </summary>
        private void Cost_SC_Calculate()
        {
            abd = 3;
            agu.BringToFront();
            SetToolbar(RefreshToolbarText.InventoryCS);
            abw = zt[this.BindingContext[zt].Position][bv.axad(4542)].ToString().Trim();
            // These defaults make any new agw row start with the current row's two keys, aoj's
            // text and a zero quantity.
            agw.Table.Columns[bv.axad(36322)].DefaultValue = bv.axad(61354);
            agw.Table.Columns[bv.axad(16602)].DefaultValue = 0;
            agw.Table.Columns[bv.axad(4542)].DefaultValue = abw;
            agw.Table.Columns[bv.axad(18279)].DefaultValue = zt[this.BindingContext[zt].Position][bv.axad(18279)].ToString().Trim();
            agw.Table.Columns[bv.axad(19073)].DefaultValue = aoj.Text;

            // The filter limits agw to rows for abw; one substring in abw is replaced first
            // because abw is spliced into the filter text.
            agw.RowFilter = bv.axad(57456) + abw.Replace(bv.axad(5791), bv.axad(57455)) + bv.axad(5791);

            // When the filter shows no rows, one row is added and committed at once, so the screen
            // opens with a row to edit.
            if (agw.Count == 0)
            {
                BindingContext[agw].AddNew();
                BindingContext[agw].EndCurrentEdit();
            }
        }
        #endregion
    }
}
