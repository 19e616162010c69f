/*
 * Drives the sales document form: what happens on load, the status bar, loading a document's
 * detail rows, and the input events of its fields. Choosing a document runs FillTable through
 * SaveIndex. FillTable moves the customer list to the document's customer, fills the address list
 * and customer defaults through FillCustAddress, loads detail and serial rows over the shared
 * FrmMain.ConnectionStd, and recomputes each line's base total. The field handlers share boolean
 * flags. rsh and rsg mark the two editing states. rsr, rss and rst record that the user touched a
 * control, so a Changed handler can tell typing or clicking from data binding. rsq records that
 * the record changed after EditRecord. The document number is claimed once, in rtu, by miID or
 * miValid, which also store it as the last used number.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmSalesDemoSELMEZA : MDIForm
    {
        #region Load Form

        private void FrmCustomerNew_Load(object sender, System.EventArgs e)
        {
            // The touch flags are cleared so that value changes raised while the form binds are
            // not taken as user edits.
            rsr = false;
            rss = false;
            rst = false;
            rsm = false;
            // EndCurrentEdit runs while rsm is still false, so handlers gated on rsm (Validating,
            // the Leave formatters) see that state during the commit. rsm is then set true for the
            // rest of the form's life.
            this.BindingContext[rwf].EndCurrentEdit();
            rsm = true;
            Cursor.Current = Cursors.WaitCursor;
            // The toolbar and any lazy loading depend on the selected tab of rvv. Tabs 1 to 4
            // disable the whole toolbar.
            switch (rvv.SelectedIndex)
            {
                case 0:
                    // While rsh or rsg is set, only save, restore and delete stay usable and sju
                    // recomputes. Otherwise the toolbar goes back to the state held in rrw.
                    if (rsh | rsg)
                    {
                        RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
                        sju();
                    }
                    else
                    {
                        RefreshToolbar(rrw);
                    }
                    break;
                case 1:
                    RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    FormatAmountTextBoxes();
                    break;
                case 2:
                    // The list for tab 2 is filled by smq only the first time, while ryg is still
                    // empty.
                    if (ryg.Count == 0)
                    {
                        smq();
                    }
                    RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    break;
                case 3:
                    RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    break;
                case 4:
                    RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    // Tab 4 loads through smh only when a customer is selected (position not -1)
                    // and rzg has not been filled yet.
                    if (this.BindingContext[rwg].Position != -1 && rzg.Count == 0)
                    {
                        sek.Checked = false;
                        smh();
                    }
                    break;
            }
            Cursor.Current = Cursors.Default;
            SetStatusBar();
        }

        #endregion
        #region Set Status Bar

        void SetStatusBar()
        {
            // The status bar shows the row count of the list that belongs to the selected tab,
            // formatted with FrmMain.pszNumberF. Tabs 0 and 1 both count the document list rwf.
            switch (rvv.SelectedIndex)
            {
                case 0:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ": " + rwf.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 1:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ": " + rwf.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 2:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ": " + ryg.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 3:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ": " + seu.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 4:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ": " + rzg.Count.ToString(FrmMain.pszNumberF);
                    break;
            }
        }
        #endregion

        #region Fill Table

        /// <summary>
        /// Loads one document's lines for the document code in Code. It does nothing when rwf has
        /// no current row (position -1).
        /// </summary>
        void FillTable(string Code)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The touch flags and rsq are reset so that the values written below do not count as
            // user edits.
            rsr = false;
            rst = false;
            rsq = false;
            ryk.Checked = false;
            int x = this.BindingContext[rwf].Position;
            if (x != -1)
            {
                // Find returns -1 when the document's customer is not in the list, and then no
                // address is shown.
                int intCustomer = rwg.Find(sef.EditValue);
                if (intCustomer != -1)
                {
                    this.BindingContext[rwg].Position = intCustomer;
                    FillCustAddress();
                }
                else
                {
                    ryj.Items.Clear();
                }
                // When rsh is set, both dates take the working date FrmMain.pdDate, and the due
                // date drops the time part. Otherwise they come from the row. If doc_date cannot
                // be cast, the due date is not read either, and both controls keep their old
                // values.
                if (rsh)
                {
                    rxv.Value = FrmMain.pdDate;
                    sej.Value = rxv.Value.Date;
                }
                else
                {
                    try
                    {
                        rxv.Value = (DateTime)rwf[x]["doc_date"];
                        sej.Value = (DateTime)rwf[x]["due_date"];
                    }
                    catch { }
                }

                // A missing or non-double ex_rate and a stored 0 both become 1. Base amounts
                // therefore never fall to zero because the rate is zero.
                try
                {
                    rtr = (double)rwf[x]["ex_rate"];
                }
                catch { rtr = 1; }
                if (rtr == 0)
                {
                    rtr = 1;
                }
                // SalesDetail is cleared before loading so that the lines of the previous document
                // do not build up.
                try
                {
                    rwj.SalesDetail.Clear();
                }
                catch { }
                rpx.Parameters["arInvoice_code"].Value = Code;
                // The shared connection is opened only when closed, and it is closed again after
                // the load. If the reader fails, the error is swallowed and the detail table stays
                // empty.
                if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
                {
                    FrmMain.ConnectionStd.Open();
                }
                try
                {
                    rwj.SalesDetail.Load(rpx.ExecuteReader());
                }
                catch { }
                FrmMain.ConnectionStd.Close();

                //Aug2015, RM Currency calculation

                int intTotalSalesRowTable = this.BindingContext[rrz].Count;
                // With no lines in rrz, the totals and address are blanked by ClearTotals instead.
                if (intTotalSalesRowTable > 0)
                {
                    double dbltempUn_Price;
                    double dbltempCheck_Ex_Rate;
                    for (int i = 0; i < intTotalSalesRowTable; i++)
                    {

                        try { dbltempUn_Price = (double)rrz[i].Row["un_price"]; }
                        catch { dbltempUn_Price = 0; }

                        try { dbltempCheck_Ex_Rate = (double)rrz[i].Row["check_ex_rate"]; }
                        catch { dbltempCheck_Ex_Rate = 0; }

                        // base_total is recomputed only when both values are positive, otherwise
                        // the loaded value stays. Example: un_price 12.5 times check_ex_rate 4.2
                        // gives 52.5, rounded through decimal to FrmMain.piDecimal places with the
                        // FrmMain.pMRound mode.
                        if (dbltempUn_Price > 0 && dbltempCheck_Ex_Rate > 0)
                        {
                            rrz[i].Row["base_total"] = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(dbltempUn_Price * dbltempCheck_Ex_Rate), FrmMain.piDecimal, FrmMain.pMRound));
                            rrz[i].EndEdit();
                        }
                    }
                    sju();
                    // AcceptChanges comes after the recompute and after sju. The computed values
                    // therefore do not leave the rows marked as modified, which would otherwise
                    // look like unsaved edits.
                    rrz.Table.AcceptChanges();
                    rrz.Sort = "no asc";

                    LoadSerials(Code);
                    SrchShopper(Code);
                }
                else
                {
                    ClearTotals();
                }
                //End Aug2015, RM Currency calculation
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Resets the four total boxes to zero in the shared format from bv.axad(18363), and
        /// empties the location text and the address list.
        /// </summary>
        void ClearTotals()
        {
            int intZero = 0;
            sbs.Text = intZero.ToString(bv.axad(18363));
            sbr.Text = intZero.ToString(bv.axad(18363));
            sbq.Text = intZero.ToString(bv.axad(18363));
            sbp.Text = intZero.ToString(bv.axad(18363));
            ryp.Text = "";
            ryj.Items.Clear();
        }

        #endregion

        #region Location

        /// <summary>
        /// &amp; binds tighter than |, so the guard reads (!rsl &amp; rsh) | (rwf.Count == 0). It
        /// returns while rsh is set and no number has been claimed yet (rsl false), or when there
        /// are no documents.
        /// </summary>
        void FillCustAddress()
        {
            if (!rsl & rsh | rwf.Count == 0)
            {
                return;
            }
            // rsq is saved and put back at the end, so filling the address is never counted as a
            // user change.
            bool tempChanged = rsq;
            rsq = false;
            int intAddress = this.BindingContext[rwg].Position;
            ryj.Items.Clear();
            if (intAddress != -1)
            {
                try
                {
                    // Each address part is added only when it is not blank. A missing column
                    // throws, the catch swallows it, and that part is skipped.
                    if (!string.IsNullOrEmpty(rwg[intAddress]["add1"].ToString().Trim()))
                    {
                        ryj.Items.Add(rwg[intAddress]["add1"].ToString().Trim().TrimEnd());
                        ryp.Text = run + " " + rwg[intAddress]["add1"].ToString().Trim();
                    }
                }
                catch
                {
                }

                try
                {
                    if (!string.IsNullOrEmpty(rwg[intAddress]["add2"].ToString().Trim()))
                    {
                        ryj.Items.Add(rwg[intAddress]["add2"].ToString().Trim().TrimEnd());
                    }
                }
                catch
                {
                }

                try
                {
                    if (!string.IsNullOrEmpty(rwg[intAddress]["add3"].ToString().Trim()))
                    {
                        ryj.Items.Add(rwg[intAddress]["add3"].ToString().Trim().TrimEnd());
                    }
                }
                catch
                {
                }

                try
                {
                    if (!string.IsNullOrEmpty(rwg[intAddress]["add4"].ToString().Trim()))
                    {
                        ryj.Items.Add(rwg[intAddress]["add4"].ToString().Trim().TrimEnd());
                    }
                }
                catch
                {
                }

                try
                {
                    if (!string.IsNullOrEmpty(rwg[intAddress]["post"].ToString().Trim()))
                    {
                        // The postcode line also carries the city, joined by two spaces. The whole
                        // line is skipped when the postcode is blank, even if a city is present.
                        ryj.Items.Add(rwg[intAddress]["post"].ToString().Trim().TrimEnd() + "  " + rwg[intAddress]["city"].ToString().Trim().TrimEnd());
                    }
                }
                catch
                {
                }

                // When rsh is set, the due date becomes the working date plus the customer's
                // credit days: 30 gives FrmMain.pdDate + 30 days. A value that will not parse
                // leaves the due date as it was.
                if (rsh)
                {
                    try
                    {
                        double dblCreditDay = double.Parse(rwg[intAddress][bv.axad(20122)].ToString().Trim());
                        sej.Value = FrmMain.pdDate.AddDays(dblCreditDay);
                    }
                    catch
                    {
                    }
                }

                try
                {
                    rue = rwg[intAddress][bv.axad(43905)].ToString().Trim();
                }
                catch
                {
                    rue = "";
                }

                // Customer defaults are copied into the document when rsh is set, or when rsg is
                // set and the customer editor has focus. Under rsg this copies only when the user
                // picks a customer, not when navigation moves the list.
                if (rsh | (rsg && sef.EditorContainsFocus))
                {
                    rsa = (DataRowView)this.BindingContext[rwf].Current;
                    rsa["ACCCUSTOMER_CODE"] = rwg[intAddress]["ACCCUSTOMER_CODE"];
                    rsa[bv.axad(20148)] = rwg[intAddress][bv.axad(20148)];
                    rsa[bv.axad(20099)] = rwg[intAddress][bv.axad(20099)];
                    rsa[bv.axad(16512)] = rwg[intAddress][bv.axad(16512)];
                    rsa[bv.axad(20122)] = rwg[intAddress][bv.axad(20122)];
                    rsa[bv.axad(20221)] = rwg[intAddress][bv.axad(20221)];
                    rsa[bv.axad(20189)] = rwg[intAddress][bv.axad(19628)];
                    rsa["EMPLOYEE_ID"] = rwg[intAddress][bv.axad(64457)];
                    rsa[bv.axad(16761)] = rwg[intAddress][bv.axad(16761)];

                    string strCode = "";
                    try
                    {
                        strCode = rwg[intAddress][bv.axad(16761)].ToString().Trim();
                    }
                    catch
                    {
                    }
                    // With no currency code, the rate is forced to 1 and the first currency entry
                    // is chosen. Otherwise SetExchangeRate handles it.
                    if (string.IsNullOrEmpty(strCode))
                    {
                        rtr = 1;
                        ryb.SelectedIndex = 0;
                        rsa["ex_rate"] = 1;
                    }
                    else
                    {
                        SetExchangeRate(strCode);
                    }

                    // The field for bv.axad(17250) is copied only when rwk holds the customer's
                    // matching entry. Otherwise the document keeps its current value.
                    int intFound = rwk.Find(rwg[intAddress][bv.axad(64448)].ToString());
                    if (intFound != -1)
                    {
                        rsa[bv.axad(17250)] = rwk[intFound][bv.axad(17250)];
                    }
                    rsa["EXCLUSIVE"] = FrmMain.pbExclusive;
                    rsa.EndEdit();
                    sju();
                }

                // Serials are reloaded for the selected customer whenever a customer is found, in
                // any state.
                FillInventorySerial(rwg[intAddress]["ACCCUSTOMER_CODE"]);
            }
            rsq = tempChanged;
        }

        void FillInventorySerial(object customerCode)
        {
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // Old serial rows are cleared before the load. The query takes the customer code, and
            // a failed read leaves the table empty.
            if (rwj.InventorySerial1.Rows.Count > 0)
            {
                rwj.InventorySerial1.Clear();
            }
            rqc.Parameters["ACCCUSTOMER_CODE"].Value = customerCode;
            try
            {
                rwj.InventorySerial1.Load(rqc.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
        }

        #endregion

        /// <summary>
        /// Reloads the document only while rso is set, using the code shown in rvz.
        /// </summary>
        void SaveIndex(object caller, System.EventArgs e)
        {
            if (rso)
            {
                FillTable(rvz.Text);
            }
        }

        #region Document Number

        void arInvoice_codebtjno_TextChanged(object caller, System.Windows.Forms.KeyPressEventArgs e)
        {
            char KeyCharEntered = e.KeyChar;
            int KeyEntered = 13; //Enter key
            // Enter moves focus forward. Under rsh, once a number has been claimed in rtu, every
            // other key is rejected with a message, so the number cannot be edited.
            if (KeyCharEntered == KeyEntered)
            {
                ProcessTabKey(true);
            }
            else
            {
                if (rsh)
                {
                    if (!string.IsNullOrEmpty(rtu))
                    {
                        rse.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
                        e.Handled = true;
                    }
                }
            }

        }

        void arInvoice_codebtjno_Validating(object caller, System.EventArgs e)
        {
            // Leaving the number box asks whether to save, but only in an editing state and after
            // load has set rsm.
            if ((rsg | rsh) && rsm)
            {
                PromptSaveChanges();
            }
        }

        /// <summary>
        /// Claims the typed document number. Under any of these outcomes (blank number, number
        /// already taken, number already claimed) the current row is not changed.
        /// </summary>
        void miID()
        {
            string docNo = rvz.Text.Trim();
            if (string.IsNullOrEmpty(docNo))
            {
                rse.SendMessageBox(LorveNiaEnum.ErrorMessage.Please_Enter_Code);
                rvz.Select();
                return;
            }
            // A number is claimed only once: when rtu is already set, this returns with nothing
            // written.
            if (!rse.CheckExisting(4, docNo))
            {
                if (!string.IsNullOrEmpty(rtu))
                {
                    return;
                }
                rtu = docNo;
                rsa = (DataRowView)this.BindingContext[rwf].Current;
                rsa.BeginEdit();
                rsa["ARINVOICE_CODE"] = docNo;
                rsa["DOC_NO"] = docNo;
                rsa["EMPLOYEE_ID"] = FrmMain.psEmployee_id;
                rsa["EXCLUSIVE"] = FrmMain.pbExclusive;
                rsa["Tax_on_total"] = FrmMain.pbTaxOnTotal;
                rsa["ACCCUSTOMER_CODE"] = "";
                rsa.EndEdit();
                ryj.Items.Clear();
                // The last used number is stored per department when FrmMain.pbDepartmentNo is
                // set. When rsx is 1 it goes to a separate number series instead.
                if (rsx == 1)
                {
                    if (FrmMain.pbDepartmentNo)
                    {
                        rse.SaveLastNumberDep(FrmMain.pszDepartmentNo, "SRT", docNo);
                    }
                    else
                    {
                        rse.SaveLastNumberLo(3, docNo);
                    }
                }
                else if (FrmMain.pbDepartmentNo)
                {
                    rse.SaveLastNumberDep(FrmMain.pszDepartmentNo, bv.axad(63589), docNo);
                }
                else
                {
                    rse.SaveLastNumber(bv.axad(63589), docNo);
                }
                ShowAddress(0);
                // rsl is set only here, after a successful claim. That stops miLeave1 from
                // claiming again and lets FillCustAddress run under rsh.
                rsl = true;
                ryp.Text = ryp.Text + " " + docNo;
                return;
            }
            rse.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
            rvz.Select();
            // For a taken number, the next number from AddNumber is written back into row rtg, the
            // list returns to that row, and the claim is released.
            rul = rse.AddNumber(rul);
            rwf[rtg]["arInvoice_code"] = rul;
            this.BindingContext[rwf].Position = rtg;
            rtu = string.Empty;
        }

        /// <summary>
        /// Returns false when the typed number already exists, releasing any claim. Otherwise it
        /// claims and stores the number only if none was claimed yet, and returns true.
        /// </summary>
        bool miValid()
        {

            string docNo = rvz.Text.Trim();
            if (rse.CheckExisting(4, docNo))
            {
                rse.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
                rvz.Select();
                rtu = string.Empty;
                return false;
            }
            if (string.IsNullOrEmpty(rtu))
            {
                rtu = docNo;
                rsa = (DataRowView)this.BindingContext[rwf].Current;
                rsa.BeginEdit();
                rsa["ARINVOICE_CODE"] = docNo;
                rsa["DOC_NO"] = docNo;
                rsa.EndEdit();

                if (rsx == 1)
                {
                    if (FrmMain.pbDepartmentNo)
                    {
                        rse.SaveLastNumberDep(FrmMain.pszDepartmentNo, "SRT", docNo);
                    }
                    else
                    {
                        rse.SaveLastNumberLo(3, docNo);
                    }
                }
                else if (FrmMain.pbDepartmentNo)
                {
                    rse.SaveLastNumberDep(FrmMain.pszDepartmentNo, bv.axad(63589), docNo);
                }
                else
                {
                    rse.SaveLastNumber(bv.axad(63589), docNo);
                }
            }
            return true;
        }
        #endregion
        #region Field Events

        void miLeave1(object caller, System.ComponentModel.CancelEventArgs e)
        {
            // Runs the claim only under rsh before one has succeeded.
            if (!rsl & rsh)
            {
                miID();
            }
        }

        void townHdid_KeyPress(object caller, System.Windows.Forms.KeyPressEventArgs e)
        {
            // In browse state (neither rsh nor rsg), any key except Enter and Escape switches the
            // record into editing and marks it changed.
            if (rsh || rsg)
            {
                return;
            }
            if (e.KeyChar == (char)13)
            {
                return;
            }
            if (e.KeyChar == (char)27)
            {
                return;
            }
            else
            {
                EditRecord();
                rsq = true;
            }

        }

        void monthlyReport(object caller, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // "+{TAB}" is Shift+Tab, so Return moves focus to the previous control here.
                System.Windows.Forms.SendKeys.Send("+{TAB}");
            }
            // rsr marks that the user touched this control. monthlyReport_Changed starts editing
            // only after that, so changes from binding do not.
            rsr = true;
        }

        void monthlyReport_Changed(object caller, System.EventArgs e)
        {
            if (!rsh & !rsg & rsr)
            {
                EditRecord();
                rsq = true;
            }
        }

        void miMouseMove(object caller, System.Windows.Forms.MouseEventArgs e)
        {
            rsr = true;
        }

        void monthlyReportSELMEZA(object caller, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                System.Windows.Forms.SendKeys.Send("+{TAB}");
            }
            // Same as monthlyReport, but with its own flag rss for a second control.
            rss = true;
        }

        void monthlyReportSELMEZA_Changed(object caller, System.EventArgs e)
        {
            if (!rsh & !rsg & rss)
            {
                EditRecord();
                rsq = true;
            }
        }

        void miMouseMove1(object caller, System.Windows.Forms.MouseEventArgs e)
        {
            rss = true;
        }

        void txtCode_KeyDown(object caller, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ProcessTabKey(true);
            }
            else if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Up)
            {
                if (!rsh && !rsg)
                {
                    EditRecord();
                    rsq = true;
                }
            }
            rsr = true;
        }

        void txtExRate_Leave(object caller, System.EventArgs e)
        {
            // The typed rate is applied only in an editing state, and only when a key was typed
            // since the last leave (rsp).
            if ((rsh | rsg) & rsp)
            {
                rsp = false;
                TextBox txtRate = (TextBox)caller;
                // A box that does not hold a number leaves the rate as it is.
                double dblRate;
                if (double.TryParse(txtRate.Text, out dblRate))
                    rtr = dblRate;
            }
        }

        void txtExRate_KeyPress(object caller, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!rsh && !rsg && e.KeyChar != (char)13 && e.KeyChar != (char)27)
            {
                EditRecord();
                rsq = true;
            }
            // Any key except Enter marks the box as typed in, so the next leave reads the rate.
            if (e.KeyChar != (char)13)
            {
                rsp = true;
            }
        }

        void txtDouble_Leave(object caller, System.EventArgs e)
        {
            // Reformats the typed number only while rsm is false. Text that does not parse is left
            // as it is.
            if (!rsm)
            {
                try
                {
                    TextBox txtValue = (TextBox)caller;
                    double dblValue = double.Parse(txtValue.Text);
                    txtValue.Text = dblValue.ToString(bv.axad(18363));
                }
                catch
                {
                }
            }
        }

        void txtInteger_Leave(object caller, System.EventArgs e)
        {
            if (!rsm)
            {
                try
                {
                    TextBox txtValue = (TextBox)caller;
                    int intValue = int.Parse(txtValue.Text);
                    // The box rwn uses the format from bv.axad(18363). Every other integer box
                    // uses bv.axad(321779).
                    if (txtValue.Name == rwn.Name)
                    {
                        txtValue.Text = intValue.ToString(bv.axad(18363));
                    }
                    else
                    {
                        txtValue.Text = intValue.ToString(bv.axad(321779));
                    }
                }
                catch
                {
                }
            }
        }

        void txtDecimal_Leave(object caller, System.EventArgs e)
        {
            // Reformats only in an editing state. Text that is not a decimal is left as typed.
            if (rsh || rsg)
            {
                TextBox txtValue = (TextBox)caller;
                decimal decValue;
                if (decimal.TryParse(txtValue.Text, out decValue))
                {
                    txtValue.Text = decValue.ToString(bv.axad(18363));
                }
            }
        }

        void txtField_KeyPress(object caller, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (rsh || rsg)
            {
                return;
            }
            if (e.KeyChar == (char)13 || e.KeyChar == (char)27)
            {
                return;
            }
            EditRecord();
            rsq = true;
        }

        void txtField_KeyDown(object caller, System.Windows.Forms.KeyEventArgs e)
        {
            // In browse state Delete starts an edit and returns. In any other state Delete does
            // nothing, since it is not one of the arrow or Return keys below.
            if (!rsh & !rsg & e.KeyCode == Keys.Delete)
            {
                EditRecord();
                rsq = true;
                return;
            }
            // Down and Return move focus forward, Up moves it back.
            if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Return)
            {
                ProcessTabKey(true);
                return;
            }
            if (e.KeyCode == Keys.Up)
            {
                ProcessTabKey(false);
            }
        }

        void chkField_KeyPress(object caller, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                ProcessTabKey(true);
            }
            // rst marks that the user touched a checkbox, by key or by mouse.
            rst = true;
        }

        void chkField_MouseDown(object caller, System.Windows.Forms.MouseEventArgs e)
        {
            rst = true;
        }

        void chkField_CheckedChanged(object caller, System.EventArgs e)
        {
            // rsq is set even when the change came from binding. Totals are recomputed by sju only
            // after a user touch.
            if (!rsh & !rsg & rst)
            {
                EditRecord();
            }
            rsq = true;
            if (rst)
            {
                sju();
            }
        }

        void chkConsignment_CheckedChanged(object caller, System.EventArgs e)
        {
            if (!rsh & !rsg & rst)
            {
                EditRecord();
            }
            rsq = true;
            if (!rst)
            {
                return;
            }
            // Ticking this box warns before closing only when lines exist and
            // FrmMain.pbIsWarningOn is set.
            if (ryk.Checked && rrz.Count > 0 && FrmMain.pbIsWarningOn)
            {
                rse.SendMessageBox(LorveNiaEnum.ErrorMessage.Please_print_before_closing);
            }
            sju();
        }

        void chkField_Enter(object caller, System.EventArgs e)
        {
            // Focus is shown with an AntiqueWhite background. Leave restores the colour held in
            // rry.
            CheckBox chkField = (CheckBox)caller;
            chkField.BackColor = Color.AntiqueWhite;
        }

        void chkField_Leave(object caller, System.EventArgs e)
        {
            CheckBox chkField = (CheckBox)caller;
            chkField.BackColor = rry;
        }

        #endregion
    }
}
