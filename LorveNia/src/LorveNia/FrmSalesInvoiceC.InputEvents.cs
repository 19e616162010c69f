/*
 * Handles the sales invoice form's tab switches, loads an invoice's header and detail rows, copies
 * customer data into the current invoice row, and reacts to keys and clicks in its edit controls.
 * PopulateInvoiceHeader reads aek's current row into the date and text controls, loads the detail
 * rows for the given key, derives each row's local amount and then calls CalculateTotals.
 * PopulateCustomerAddress and PopulateJobs write into aek's current row in the same way. The input
 * handlers share the flags aaf and aae, which suppress StartEdit when either is set, and aap, aaq,
 * aar, aan and aat, which record that the user touched a control. The tab handler and
 * PopulateInvoiceHeader clear some of these flags, so values written by code afterwards are not
 * taken as user edits.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmSalesInvoiceC : MDIForm
    {
        /// <summary>
        /// Clears the touch flags so leftover input on the old page does not trigger StartEdit,
        /// commits any pending edit on aek's current row, sets the toolbar for the newly selected
        /// page, then refreshes the record count in the status bar.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            aap = false;
            aaq = false;
            aar = false;

            // EndCurrentEdit pushes values still held in bound controls into aek's current row
            // before CalculateTotals or another page reads it.
            BindingContext[aek].EndCurrentEdit();

            Cursor.Current = Cursors.WaitCursor;

            switch (adu.SelectedIndex)
            {
                case 0:
                    {
                        // When aaf or aae is set, only save, restore and delete stay enabled and
                        // totals are recalculated; otherwise the toolbar goes back to the state
                        // kept in zq.
                        if (aaf | aae)
                        {
                            SetToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
                            CalculateTotals();
                        }
                        else
                        {
                            SetToolbar(zq);
                        }
                    }
                    break;
                case 1:
                    {
                        // Only aae allows save and restore on this page; aaf alone still disables
                        // everything here.
                        if (aae)
                        {
                            SetToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
                        }
                        else
                        {
                            SetToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
                        }

                        FormatAmountBoxes();
                    }
                    break;
                case 2:
                    {
                        // Inventory is loaded only while agf is empty, so the first visit loads it
                        // and later visits reuse the rows already there.
                        if (agf.Count == 0)
                        {
                            ReloadInventory();
                        }

                        SetToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    }
                    break;
                case 3:
                    {
                        SetToolbar(LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcel);
                    }
                    break;
                case 4:
                    {
                        SetToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    }
                    break;
            }

            Cursor.Current = Cursors.Default;

            DisplayRecordCount();
        }

        /// <summary>
        /// Writes FrmMain.pszRecord, a separator string and a count formatted with
        /// FrmMain.pszNumberF to the status label. Pages 0 and 1 count aek, page 2 counts agf, and
        /// pages 3 and 4 count amp; any other index leaves the label as it was.
        /// </summary>
        private void DisplayRecordCount()
        {
            switch (adu.SelectedIndex)
            {
                case 0:
                    {
                        FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + aek.Count.ToString(FrmMain.pszNumberF);
                    }
                    break;
                case 1:
                    {
                        FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + aek.Count.ToString(FrmMain.pszNumberF);
                    }
                    break;
                case 2:
                    {
                        FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + agf.Count.ToString(FrmMain.pszNumberF);
                    }
                    break;
                case 3:
                    {
                        FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + amp.Count.ToString(FrmMain.pszNumberF);
                    }
                    break;
                case 4:
                    {
                        FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + amp.Count.ToString(FrmMain.pszNumberF);
                    }
                    break;
            }
        }

        /// <summary>
        /// Fills the header controls from aek's current row and reloads the detail rows whose key
        /// equals valueMember. With no current row (Position -1) nothing is loaded, but aoz
        /// visibility is still refreshed. An error while loading the details shows its message and
        /// returns early, with the grid rebound and the cursor restored.
        /// </summary>
        private void PopulateInvoiceHeader(string valueMember)
        {
            Cursor.Current = Cursors.WaitCursor;

            // aap, aar and aao are cleared so the values written into the controls below are not
            // taken as user edits.
            aap = false;
            aar = false;
            aao = false;
            agj.Checked = false;

            int intPosition = this.BindingContext[aek].Position;

            if (intPosition != -1)
            {
                // Moves the customer list to the row matching cmbCustomer.EditValue, because
                // PopulateCustomerAddress reads ael at its current position. Find returns -1 when
                // the invoice's customer is not in the list, and then no address is shown.
                int intCustomer = ael.Find(cmbCustomer.EditValue);
                if (intCustomer != -1)
                {
                    this.BindingContext[ael].Position = intCustomer;
                    PopulateCustomerAddress();
                }
                else
                {
                    agi.Items.Clear();
                }
                // The grid is detached while the detail rows change and rebound to zt at the end,
                // on the error path as well.
                gcSalesDetail.DataSource = null;

                abx = aek[intPosition][bv.axad(4345)].ToString();

                // Each empty catch here leaves the control holding its previous value when the
                // column is DBNull or not a DateTime, so a missing date does not stop the load.
                try
                {
                    afu.Value = (DateTime)aek[intPosition][bv.axad(16655)];
                }
                catch
                {
                }

                try
                {
                    aok.Value = (DateTime)aek[intPosition][bv.axad(57267)];
                }
                catch
                {
                }

                try
                {
                    aol.Value = (DateTime)aek[intPosition][bv.axad(57256)];
                }
                catch
                {
                }

                int intCreditDay;

                try
                {
                    // When abb is 1, agt is afv moved forward by the credit days: a credit-day
                    // value of 30 puts agt 30 days after afv, and an unparsable value counts as 0,
                    // so agt equals afv. If a step in the outer try throws, the steps before it
                    // stay applied and the rest are skipped.
                    if (abb == 1)
                    {
                        intCreditDay = 0;

                        try
                        {
                            intCreditDay = int.Parse(aek[intPosition][bv.axad(20122)].ToString());
                        }
                        catch
                        {
                        }

                        afv.Value = (DateTime)aek[intPosition][bv.axad(36810)];
                        aed.Text = aek[intPosition][bv.axad(32867)].ToString().Trim();
                        agt.Value = afv.Value.AddDays(intCreditDay);
                    }
                }
                catch
                {
                }

                try
                {
                    ags.Value = (DateTime)aek[intPosition][bv.axad(57223)];
                }
                catch
                {
                }

                try
                {
                    // The unbox succeeds only when the stored value is a double. On failure abq
                    // counts as 0, and so becomes 1 below.
                    abq = (double)aek[intPosition][bv.axad(16723)];
                }
                catch
                {
                    abq = 0;
                }

                // A stored rate of 0, or one that could not be read, becomes 1.
                if (abq == 0)
                {
                    abq = 1;
                }

                // Clearing aeo.SalesDetail first keeps the rows of the previously shown invoice
                // from staying alongside the newly loaded ones.
                try
                {
                    aeo.SalesDetail.Clear();
                }
                catch
                {
                }

                xb.Parameters[bv.axad(18031)].Value = valueMember;

                // The connection is opened only when closed, and it is closed again on both the
                // success and the error path.
                if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
                {
                    FrmMain.ConnectionDb.Open();
                }

                try
                {
                    aeo.SalesDetail.Load(xb.ExecuteReader());
                }
                catch (Exception ex)
                {
                    FrmMain.ConnectionDb.Close();
                    gcSalesDetail.DataSource = zt;
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show(ex.Message);

                    return;
                }

                FrmMain.ConnectionDb.Close();

                aif.TabPages[2].Hide();
                aif.TabPages[2].Show();
                // After the load, the first inner page is selected.
                aif.SelectedTabPageIndex = 0;

                double AmountForeign;
                double ExchangeRate;
                int i;

                if (zt.Count > 0)
                {
                    // Each row's 18336 value is AmountForeign times ExchangeRate, rounded to
                    // FrmMain.piDecimal places with FrmMain.pMRound; for example, 40 and 0.35 give
                    // 14. A zero, missing or non-double value in either column gives 0. EndEdit
                    // commits each row before the next one is read.
                    for (i = 0; i < zt.Count; i++)
                    {
                        try
                        {
                            AmountForeign = (double)zt[i].Row[bv.axad(16602)];
                        }
                        catch
                        {
                            AmountForeign = 0;
                        }

                        try
                        {
                            ExchangeRate = (double)zt[i].Row[bv.axad(18361)];
                        }
                        catch
                        {
                            ExchangeRate = 0;
                        }

                        if (ExchangeRate != 0 && AmountForeign != 0)
                        {
                            zt[i].Row[bv.axad(18336)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(AmountForeign * ExchangeRate), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                        else
                        {
                            zt[i].Row[bv.axad(18336)] = 0;
                        }

                        zt[i].EndEdit();
                        cmbCustomer.Enabled = false;
                    }

                    // aed takes its text from the first detail row, replacing any value set from
                    // the header above.
                    aed.Text = zt[0].Row[bv.axad(53548)].ToString().Trim();

                    CalculateTotals();

                    // AcceptChanges runs after the amounts are derived and CalculateTotals has
                    // run, so the changes made by the load itself are marked as accepted and only
                    // later edits count as pending.
                    zt.Table.AcceptChanges();
                    aek.Table.AcceptChanges();
                    zt.Sort = bv.axad(36886);

                    // atr and LoadCompoundRows receive the same key and run only when detail rows
                    // exist.
                    atr(valueMember);
                    LoadCompoundRows(valueMember);
                }
                else
                {
                    // With no detail rows, the amount boxes are reset and a new blank row is added
                    // to zt.
                    ClearSalesAmount();

                    this.BindingContext[zt].AddNew();
                }

                FormatAmountBoxes();

                gcSalesDetail.DataSource = zt;
            }

            // CheckAttached is called even when there is no current row, so aoz is updated on
            // every call.
            aoz.Visible = aac.CheckAttached(valueMember, bv.axad(29791));

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Shows 0 in the four amount boxes, using the same format string that editBox_LostFocus
        /// applies, and clears agi and aed.
        /// </summary>
        private void ClearSalesAmount()
        {
            int intAmount = 0;

            aie.Text = intAmount.ToString(bv.axad(18363));
            aib.Text = intAmount.ToString(bv.axad(18363));
            aid.Text = intAmount.ToString(bv.axad(18363));
            aic.Text = intAmount.ToString(bv.axad(18363));

            agi.Items.Clear();
            aed.Text = "";
        }

        /// <summary>
        /// Fills agi with the non-empty address lines of ael's current row. When the copy condition
        /// below holds, it also copies the customer's terms, currency, rate and address into aek's
        /// current row and recalculates totals. The guard reads as (!aak &amp; aaf) | (aek.Count ==
        /// 0), so it returns when aek is empty or when aaf is set without aak.
        /// </summary>
        private void PopulateCustomerAddress()
        {
            if (!aak & aaf | aek.Count == 0)
            {
                return;
            }

            // aao is held false while this runs and restored on exit, so the row writes below
            // leave the flag as it was on entry.
            bool boolMem = aao;

            aao = false;

            int intPosition = this.BindingContext[ael].Position;

            agi.Items.Clear();

            if (intPosition != -1)
            {
                try
                {
                    // Each line is added only when its trimmed value is non-empty, so blank fields
                    // leave no gaps in agi. If reading the first field throws, an empty item is
                    // added instead; failures on the later fields add nothing.
                    if (!string.IsNullOrEmpty(ael[intPosition][bv.axad(64258)].ToString().Trim()))
                    {
                        agi.Items.Add(ael[intPosition][bv.axad(64258)].ToString().Trim().TrimEnd(new Char[] { }));
                        // agp shows a word from FrmMain.GetWord, a separator string and the first
                        // address line.
                        agp.Text = FrmMain.GetWord(bv.axad(64260)) + bv.axad(63511) + ael[intPosition][bv.axad(64258)].ToString().Trim();
                    }
                }
                catch
                {
                    agi.Items.Add("");
                }

                try
                {
                    if (!string.IsNullOrEmpty(ael[intPosition][bv.axad(64318)].ToString().Trim()))
                    {
                        agi.Items.Add(ael[intPosition][bv.axad(64318)].ToString().Trim().TrimEnd(new Char[] { }));
                    }
                }
                catch
                {
                }

                try
                {
                    if (!string.IsNullOrEmpty(ael[intPosition][bv.axad(64308)].ToString().Trim()))
                    {
                        agi.Items.Add(ael[intPosition][bv.axad(64308)].ToString().Trim().TrimEnd(new Char[] { }));
                    }
                }
                catch
                {
                }

                try
                {
                    if (!string.IsNullOrEmpty(ael[intPosition][bv.axad(64290)].ToString().Trim()))
                    {
                        agi.Items.Add(ael[intPosition][bv.axad(64290)].ToString().Trim().TrimEnd(new Char[] { }));
                    }
                }
                catch
                {
                }

                try
                {
                    if (!string.IsNullOrEmpty(ael[intPosition][bv.axad(64292)].ToString().Trim()))
                    {
                        // The fifth line joins two fields with a separator string, and it is added
                        // only when the first of them is non-empty.
                        agi.Items.Add(ael[intPosition][bv.axad(64292)].ToString().Trim().TrimEnd(new Char[] { }) + bv.axad(64479) + ael[intPosition][bv.axad(64464)].ToString().Trim().TrimEnd(new Char[] { }));
                    }
                }
                catch
                {
                }

                try
                {
                    // acj falls back to an empty string when the field cannot be read.
                    acj = ael[intPosition][bv.axad(43905)].ToString().Trim();
                }
                catch
                {
                    acj = "";
                }

                // Reads as (aaf | (aae && cmbCustomer.EditorContainsFocus)) & FrmMain.pbIsEmpty.
                if ((aaf | (aae && cmbCustomer.EditorContainsFocus)) & FrmMain.pbIsEmpty)
                {
                    zu = (DataRowView)this.BindingContext[aek].Current;

                    zu[bv.axad(18157)] = ael[intPosition][bv.axad(18157)];
                    zu[bv.axad(20148)] = ael[intPosition][bv.axad(20148)];
                    zu[bv.axad(20099)] = ael[intPosition][bv.axad(20099)];
                    zu[bv.axad(16512)] = ael[intPosition][bv.axad(16512)];
                    zu[bv.axad(20122)] = ael[intPosition][bv.axad(20122)];
                    zu[bv.axad(20221)] = ael[intPosition][bv.axad(20221)];
                    zu[bv.axad(20189)] = ael[intPosition][bv.axad(19628)];
                    zu[bv.axad(20014)] = ael[intPosition][bv.axad(64457)];
                    zu[bv.axad(16761)] = ael[intPosition][bv.axad(16761)];
                    zu[bv.axad(4342)] = ael[intPosition][bv.axad(4342)];

                    int intRatePosition;
                    string strCurrency = "";

                    try
                    {
                        strCurrency = ael[intPosition][bv.axad(16761)].ToString().Trim();
                    }
                    catch
                    {
                    }

                    // Without a customer currency, abq and the row's rate are set to 1 and aga
                    // goes to its first entry; otherwise ApplyCurrencyRate handles the code.
                    if (string.IsNullOrEmpty(strCurrency))
                    {
                        abq = 1;
                        aga.SelectedIndex = 0;
                        zu[bv.axad(16723)] = 1;
                    }
                    else
                    {
                        ApplyCurrencyRate(strCurrency);
                    }

                    // The lookup in aep uses another customer field. When that value is absent
                    // from aep, the row's 17250 value and abs keep their previous values.
                    intRatePosition = aep.Find(ael[intPosition][bv.axad(64448)].ToString());

                    if (intRatePosition != -1)
                    {
                        zu[bv.axad(17250)] = aep[intRatePosition][bv.axad(17250)];
                        abs = double.Parse(aep[intRatePosition][bv.axad(17250)].ToString());
                    }

                    zu[bv.axad(20372)] = ael[intPosition][bv.axad(64258)];
                    zu[bv.axad(20449)] = ael[intPosition][bv.axad(64318)];
                    zu[bv.axad(20466)] = ael[intPosition][bv.axad(64308)];
                    zu[bv.axad(20431)] = ael[intPosition][bv.axad(64290)];
                    zu[bv.axad(20443)] = ael[intPosition][bv.axad(64292)];
                    zu[bv.axad(20277)] = ael[intPosition][bv.axad(64464)];
                    zu[bv.axad(20225)] = ael[intPosition][bv.axad(64452)];
                    zu[bv.axad(19620)] = ael[intPosition][bv.axad(19620)];
                    zu[bv.axad(35853)] = ael[intPosition][bv.axad(64511)];
                    zu[bv.axad(35865)] = ael[intPosition][bv.axad(64500)];
                    // This column takes FrmMain.pbExclusive rather than a customer value.
                    zu[bv.axad(16780)] = FrmMain.pbExclusive;

                    // Commits the copied values to the row before CalculateTotals runs.
                    zu.EndEdit();

                    // agg is reset to its first entry before the totals are recalculated.
                    agg.SelectedIndex = 0;

                    CalculateTotals();
                }
            }

            aao = boolMem;
        }

        /// <summary>
        /// Replaces the detail rows with rows read for the key valueMember. It then copies header
        /// values from a second query, keyed by the first new row's 18031 column, into aek's
        /// current row and recalculates totals. aao is false during the load and true on return.
        /// </summary>
        private void PopulateJobs(string valueMember)
        {
            aao = false;

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            // Rows are removed from the last index down, so each removal does not shift the
            // indexes still to be visited.
            for (int index = zt.Count - 1; index >= 0; index--)
            {
                this.BindingContext[zt].RemoveAt(index);
            }

            zi.Parameters[bv.axad(18157)].Value = valueMember;
            zo = zi.ExecuteReader();

            while (zo.Read())
            {
                // When filling a row throws, the loop does not stop; reading continues with the
                // next record.
                try
                {
                    this.BindingContext[zt].AddNew();

                    zu = (DataRowView)this.BindingContext[zt].Current;
                    zu[bv.axad(4542)] = zo[bv.axad(4542)];
                    // Every new row gets the same fixed 53507 value and abt at 53559. The amount
                    // columns 16602, 16636 and 18336 start at 0 rather than coming from the query.
                    zu[bv.axad(53507)] = bv.axad(29791);
                    zu[bv.axad(53559)] = abt;
                    zu[bv.axad(4525)] = zo[bv.axad(4525)];
                    zu[bv.axad(16602)] = 0;
                    zu[bv.axad(18322)] = zo[bv.axad(18322)];
                    zu[bv.axad(18874)] = zo[bv.axad(18874)];
                    zu[bv.axad(17071)] = zo[bv.axad(17071)];
                    zu[bv.axad(16636)] = 0;
                    zu[bv.axad(18361)] = zo[bv.axad(18361)];
                    zu[bv.axad(18336)] = 0;
                    zu[bv.axad(18279)] = zo[bv.axad(18279)];
                    zu[bv.axad(18387)] = zo[bv.axad(18387)];
                    zu[bv.axad(53722)] = zo[bv.axad(53722)];
                    zu[bv.axad(53514)] = zo[bv.axad(53514)];
                    zu[bv.axad(18393)] = zo[bv.axad(18393)];
                    zu[bv.axad(18322)] = zo[bv.axad(18322)];
                    zu[bv.axad(16512)] = zo[bv.axad(16512)];
                    zu[bv.axad(17250)] = zo[bv.axad(17250)];
                    zu[bv.axad(33108)] = zo[bv.axad(33108)];
                    zu[bv.axad(16655)] = zo[bv.axad(16655)];
                    // 53712 takes the text form of the query's 36886 column.
                    zu[bv.axad(53712)] = zo[bv.axad(36886)].ToString();

                    zu.EndEdit();
                }
                catch
                {
                }
            }

            zo.Close();

            // The second query runs only when at least one row was added. If it returns several
            // records, each one overwrites aek's current row, so the last one wins.
            if (zt.Count > 0)
            {
                zu = (DataRowView)this.BindingContext[aek].Current;

                xg.Parameters[bv.axad(4345)].Value = zt[0][bv.axad(18031)];
                zo = xg.ExecuteReader();

                while (zo.Read())
                {
                    try
                    {
                        zu[bv.axad(20148)] = zo[bv.axad(20148)];
                        zu[bv.axad(20099)] = zo[bv.axad(20099)];
                        zu[bv.axad(16512)] = zo[bv.axad(16512)];
                        zu[bv.axad(20122)] = zo[bv.axad(20122)];
                        zu[bv.axad(20221)] = zo[bv.axad(20221)];
                        zu[bv.axad(64495)] = zo[bv.axad(64495)];
                        zu[bv.axad(20189)] = zo[bv.axad(20189)];
                        zu[bv.axad(20400)] = zo[bv.axad(20400)];
                        zu[bv.axad(16780)] = zo[bv.axad(16780)];
                        zu[bv.axad(18393)] = zo[bv.axad(18393)];
                        zu[bv.axad(20014)] = zo[bv.axad(20014)];
                        zu[bv.axad(17250)] = zo[bv.axad(17250)];
                        zu[bv.axad(16814)] = zo[bv.axad(16814)];
                        // 18157 is set to valueMember, the same value used as the first query's
                        // parameter.
                        zu[bv.axad(18157)] = valueMember;
                        zu[bv.axad(16761)] = zo[bv.axad(16761)];
                        zu[bv.axad(16723)] = zo[bv.axad(16723)];

                        zu.EndEdit();
                    }
                    catch
                    {
                    }
                }

                zo.Close();
            }

            // ConnectionStd was opened only if it was closed at the start, and it is closed here
            // after both queries.
            FrmMain.ConnectionStd.Close();

            CalculateTotals();

            aao = true;
        }

        /// <summary>
        /// Reloads the header for the code in aoj when the box loses focus, but only while aam is
        /// set.
        /// </summary>
        private void CustomerCode_Leave(object sender, EventArgs e)
        {
            if (aam)
            {
                PopulateInvoiceHeader(aoj.Text);
            }
        }

        /// <summary>
        /// Outside the aaf or aae modes, any key except Enter (13) or Escape (27) calls StartEdit and
        /// sets aao. The other KeyPress handlers follow the same rule.
        /// </summary>
        private void gridControl1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(aaf | aae))
            {
                if (e.KeyChar != 13 & e.KeyChar != 27)
                {
                    StartEdit();
                    aao = true;
                }
            }
        }

        /// <summary>
        /// Enter sends a key sequence through SendKeys, and dtDate_KeyUp also moves focus forward
        /// on Enter. Any key sets aap, which dtDateTo_Validating checks.
        /// </summary>
        private void dtDate_KeyDown(object sender, KeyEventArgs e)
        {
            Keys KeyAscii = e.KeyCode;

            if (KeyAscii == Keys.Return)
            {
                SendKeys.Send(bv.axad(64415));
            }

            aap = true;
        }

        private void dtDate_Enter(object sender, EventArgs e)
        {
        }

        private void dtDate_MouseDown(object sender, MouseEventArgs e)
        {
            aap = true;
        }

        /// <summary>
        /// Works like dtDate_KeyDown, but sets aaq, which dtDateTo_ValueChanged checks.
        /// </summary>
        private void dtDateTo_KeyDown(object sender, KeyEventArgs e)
        {
            Keys KeyAscii = e.KeyCode;

            if (KeyAscii == Keys.Return)
            {
                SendKeys.Send(bv.axad(64415));
            }

            aaq = true;
        }

        /// <summary>
        /// ValueChanged also fires on assignments from code. aaq is set only by key or mouse input
        /// here, so StartEdit runs only for user changes.
        /// </summary>
        private void dtDateTo_ValueChanged(object sender, EventArgs e)
        {
            if (!(aaf | aae) & aaq)
            {
                StartEdit();
                aao = true;
            }
        }

        private void dtDateTo_MouseDown(object sender, MouseEventArgs e)
        {
            aaq = true;
        }

        /// <summary>
        /// Enter moves focus to the next control; Up or Down outside aaf and aae start an edit. Any
        /// key sets aap.
        /// </summary>
        private void dtDate_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.ProcessTabKey(true);
            }
            else if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Up)
            {
                if (!aaf && !aae)
                {
                    StartEdit();
                    aao = true;
                }
            }

            aap = true;
        }

        /// <summary>
        /// Runs only while aaf or aae is set. The sender must be a TextBox, or the cast throws.
        /// </summary>
        private void editBox_LostFocus(object sender, EventArgs e)
        {
            if (aaf | aae)
            {
                TextBox textBox = (TextBox)sender;

                // The text is reformatted only when it parses as a decimal in the current
                // culture.
                decimal decAmount;

                if (decimal.TryParse(textBox.Text, out decAmount))
                {
                    textBox.Text = decAmount.ToString(bv.axad(18363));
                }
            }
        }

        /// <summary>
        /// Copies the typed rate into abq only when aan shows the box was typed into since the last
        /// validation. aan is cleared even when the text does not parse, and abq then keeps its
        /// value.
        /// </summary>
        private void txtExchangeRate_Validated(object sender, EventArgs e)
        {
            if ((aaf | aae) & aan)
            {
                aan = false;

                double dblRate;

                if (double.TryParse(((TextBox)sender).Text, out dblRate))
                {
                    abq = dblRate;
                }
            }
        }

        private void txtExchangeRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(aaf | aae))
            {
                if (e.KeyChar != 13 & e.KeyChar != 27)
                {
                    StartEdit();
                    aao = true;
                }
            }

            // Any key except Enter marks the box as typed into, for txtExchangeRate_Validated.
            if (e.KeyChar != '\r')
            {
                aan = true;
            }
        }

        private void tbDescription_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(aaf | aae))
            {
                if (e.KeyChar != 13 & e.KeyChar != 27)
                {
                    StartEdit();
                    aao = true;
                }
            }
        }

        private void tbCurrAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // aat is set on every key, in any mode, before the edit check.
            aat = true;

            if (!(aaf | aae))
            {
                if (e.KeyChar != 13 & e.KeyChar != 27)
                {
                    StartEdit();
                    aao = true;
                }
            }
        }

        /// <summary>
        /// Delete outside aaf and aae starts an edit and returns without moving focus. Otherwise,
        /// Down or Enter moves focus forward and Up moves it back.
        /// </summary>
        private void tbDescription_KeyUp(object sender, KeyEventArgs e)
        {
            if (!(aaf | aae) & e.KeyCode == Keys.Delete)
            {
                StartEdit();
                aao = true;

                return;
            }

            if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Return)
            {
                this.ProcessTabKey(true);
            }
            else if (e.KeyCode == Keys.Up)
            {
                this.ProcessTabKey(false);
            }
        }

        private void tbGST_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete calls StartEdit both here and in tbGST_KeyUp, so one keystroke can run it twice.
            if (!(aaf | aae) & e.KeyCode == Keys.Delete)
            {
                StartEdit();
                aao = true;
            }
        }

        private void tbGST_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(aaf | aae))
            {
                if (e.KeyChar != 13 & e.KeyChar != 27)
                {
                    StartEdit();
                    aao = true;
                }
            }
        }

        /// <summary>
        /// Uses the same navigation as tbDescription_KeyUp, and F5 also calls NewDocument while agl
        /// is visible.
        /// </summary>
        private void tbGST_KeyUp(object sender, KeyEventArgs e)
        {
            if (!(aaf | aae) & e.KeyCode == Keys.Delete)
            {
                StartEdit();
                aao = true;

                return;
            }

            if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Return)
            {
                this.ProcessTabKey(true);
            }
            else
            {
                if (e.KeyCode == Keys.Up)
                {
                    this.ProcessTabKey(false);
                }
                else if (e.KeyCode == Keys.F5 & agl.Visible == true)
                {
                    NewDocument();
                }
            }
        }

        /// <summary>
        /// A right-button release moves focus to aed.
        /// </summary>
        private void txtCreditDay_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                aed.Focus();
            }
        }

        /// <summary>
        /// Enter moves focus forward. Every key sets aar, which the Click and CheckedChanged
        /// handlers require before they call StartEdit or CalculateTotals.
        /// </summary>
        private void chkPrintedYes_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckBox cb = (CheckBox)sender;

            if (e.KeyChar == '\r')
            {
                this.ProcessTabKey(true);
            }

            aar = true;
        }

        private void chkPrintedYes_MouseUp(object sender, MouseEventArgs e)
        {
            aar = true;
        }

        /// <summary>
        /// One mouse click raises both CheckedChanged and Click, so StartEdit and CalculateTotals can run twice.
        /// </summary>
        private void chkPrintedYes_Click(object sender, EventArgs e)
        {
            if (!(aaf | aae) & aar)
            {
                StartEdit();
            }

            aao = true;

            if (aar)
            {
                CalculateTotals();
            }
        }

        /// <summary>
        /// aao is set even when aar is clear; StartEdit and CalculateTotals run only after aar was
        /// set by a key or mouse-up. With warnings on, checking agj while zt has rows shows the
        /// Please_print_before_closing message before totals are recalculated.
        /// </summary>
        private void chkPrintedYes_CheckedChanged(object sender, EventArgs e)
        {
            if (!(aaf | aae) & aar)
            {
                StartEdit();
            }

            aao = true;

            if (!aar)
            {
                return;
            }

            if (agj.Checked && zt.Count > 0 && FrmMain.pbIsWarningOn)
            {
                aac.SendMessageBox(LorveNiaEnum.ErrorMessage.Please_print_before_closing);
            }

            CalculateTotals();
        }

        /// <summary>
        /// Sets the hover color; MouseLeave restores the color kept in zs.
        /// </summary>
        private void chkPrintedYes_MouseEnter(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            cb.BackColor = Color.AntiqueWhite;
        }

        private void chkPrintedYes_MouseLeave(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            cb.BackColor = zs;
        }

        /// <summary>
        /// Outside aaf and aae, aap (set by dtDate input) starts an edit. In aaf or aae, afv is
        /// pulled back to afu's date when it is a whole day or more earlier: afu at noon and afv
        /// two days before give diff.Days of -2, so afv becomes afu's date at midnight.
        /// TimeSpan.Days truncates toward zero, so an afv only 12 hours earlier gives 0 and is left
        /// alone.
        /// </summary>
        private void dtDateTo_Validating(object sender, EventArgs e)
        {
            if (!(aaf | aae) & aap)
            {
                StartEdit();
                aao = true;
            }

            if (aaf || aae)
            {
                TimeSpan diff;

                diff = afv.Value.Subtract(afu.Value);

                if (diff.Days < 0)
                {
                    afv.Value = afu.Value.Date;
                }
            }
        }
    }
}
