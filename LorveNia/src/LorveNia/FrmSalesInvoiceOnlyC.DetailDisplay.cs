/*
 * Loads and shows the detail lines of one sales invoice, keeps its totals in step, copies customer
 * data into the invoice and prints it. DisplayDetail takes a document key and reads the header row
 * at the current position of auli. It then fills aulm.SalesDetail through one of two ODBC
 * commands, recomputes line amounts and calls CalcTotalAmount, which writes the due amount, VAT
 * and discount back into that header row. The input handlers share flags with the rest of the
 * form: auhz false lets typing call MarkRecordChanged, auhz true lets customer data be copied in,
 * and auif records a change. The report handlers keep the built report in augy and remember the
 * last choice through auhy.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using DevExpress.Data;

namespace LorveNia
{
    public partial class FrmSalesInvoiceOnlyC : MDIForm
    {
        /// <summary>
        /// Needs a current row in the auli binding; with position -1 only the attachment indicator
        /// is updated. The order matters: the header values and rate are read first, the detail
        /// lines are loaded second, amounts are recomputed third, and totals come last, because
        /// CalcTotalAmount reads the lines that were just loaded.
        /// </summary>
        void DisplayDetail(string strFindDocKey)
        {
            Cursor.Current = Cursors.WaitCursor;

            int currentRow = this.BindingContext[auli].Position;
            if (currentRow != -1)
            {
                // Moves the aulj binding to the row whose key matches the header's SManID, so
                // controls bound to aulj follow the invoice.
                this.BindingContext[aulj].Position = aulj.Find(auli[currentRow]["SManID"]);
                // Clears any row filter so that the loop below and CalcTotalAmount see every
                // detail line.
                auhu.RowFilter = "";
                auiw = auli[currentRow]["CustomerGLCode"].ToString();
                // Both date pickers start from FrmMain.pdDate, and the due date below is computed
                // from that date rather than from a date stored on the invoice.
                aunm.Value = FrmMain.pdDate;
                auno.Value = FrmMain.pdDate;

                int iDueDay = 0;
                try
                {
                    // A missing or non-numeric DueDay leaves iDueDay at 0, so the due date then
                    // equals the start date.
                    iDueDay = int.Parse(auli[currentRow]["DueDay"].ToString());
                }
                catch
                {
                    // nothing
                }

                try
                {
                    auiv = (double)auli[currentRow][bv.axad(16723)];
                }
                catch
                {
                    auiv = 0;
                }
                // A rate of 0, or one that cannot be read, becomes 1. CalcTotalAmount1 multiplies
                // amounts by auiv, so a factor of 1 leaves them unchanged.
                if (auiv == 0)
                {
                    auiv = 1;
                }

                // For example, FrmMain.pdDate plus a DueDay of 30 gives a due date thirty days
                // later.
                aunn.Value = aunm.Value.AddDays(iDueDay);

                try
                {
                    // Emptying the table first keeps lines from the invoice shown before from
                    // mixing with the lines loaded now.
                    aulm.SalesDetail.Clear();
                }
                catch
                {
                    // nothing
                }

                // Both commands get the same document key; the auqi check box then chooses which
                // of the two is run.
                auhd.Parameters["?DocKey"].Value = strFindDocKey;
                auhe.Parameters["?DocKey"].Value = strFindDocKey;

                // The shared connection is opened only if it is closed, and it is closed again
                // after the load, even when the load threw and the exception was swallowed.
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                {
                    FrmMain.ConnectionStd.Open();
                }

                if (auqi.Checked)
                {
                    try
                    {
                        aulm.SalesDetail.Load(auhe.ExecuteReader());
                    }
                    catch
                    {
                        // nothing
                    }
                }
                else
                {
                    try
                    {
                        aulm.SalesDetail.Load(auhd.ExecuteReader());
                    }
                    catch
                    {
                        // nothing
                    }
                }
                FrmMain.ConnectionStd.Close();

                // The line count is taken after the load, so a failed or empty query leads to
                // ClearDetail instead of a recalculation.
                int i2 = this.BindingContext[auhu].Count;

                if (i2 > 0)
                {
                    double dblQty, dblFactor;
                    for (int i3 = 0; i3 < i2; i3++)
                    {
                        try
                        {
                            dblQty = (double)auhu[i3].Row["Qty"];
                        }
                        catch
                        {
                            dblQty = 0;
                        }

                        try
                        {
                            dblFactor = (double)auhu[i3].Row["Factor"];
                        }
                        catch
                        {
                            dblFactor = 0;
                        }

                        // Amount becomes Qty times Factor, rounded to FrmMain.piDecimal places
                        // with the FrmMain.pMRound midpoint rule. For example, Qty 3 and Factor
                        // 12.5 give 37.5. A line where either value is 0 or unreadable keeps its
                        // stored Amount.
                        if (dblFactor != 0 && dblQty != 0)
                        {
                            // The product goes through decimal so that the Math.Round overload
                            // with a MidpointRounding mode rounds a decimal value.
                            auhu[i3].Row["Amount"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(dblQty * dblFactor), FrmMain.piDecimal, FrmMain.pMRound));
                            auhu[i3].EndEdit();
                        }
                    }

                    aulf.Text = "";
                    CalcTotalAmount();
                    // Accepting the changes marks the recomputed amounts as unchanged, so loading
                    // an invoice does not leave its lines flagged as edited.
                    auhu.Table.AcceptChanges();
                }
                else
                {
                    ClearDetail();
                }
            }

            // Shows aurb only when auhy reports an attachment for this document key. This runs
            // even when no header row is selected.
            aurb.Visible = auhy.CheckAttached(strFindDocKey, bv.axad(29791));

            Cursor.Current = Cursors.Default;
        }

        //To clear current view data when the user click Add.
        private void ClearDetail()
        {
            // Writes 0 in the currency format into the four total boxes that CalcTotalAmount fills
            // (VAT, discount, service charge and due amount), then empties the address list.
            int iZero = 0;
            aunx.Text = iZero.ToString(FrmMain.strCurrFormat);
            aunw.Text = iZero.ToString(FrmMain.strCurrFormat);
            aunv.Text = iZero.ToString(FrmMain.strCurrFormat);
            aunu.Text = iZero.ToString(FrmMain.strCurrFormat);

            auni.Items.Clear();
            aulf.Text = "";
        }

        //Show the selected customer and copy its details to the document.
        private void DisplayCustomerDetail()
        {
            // With no invoice rows there is no current header to copy into, so nothing is shown.
            if (auli.Count == 0)
            {
                return;
            }

            // auif is saved and cleared here and restored at the end, so whatever the copying
            // below does, the flag ends with the value it had before.
            bool fSavedChanged = auif;
            auif = false;

            int iCustomer = this.BindingContext[aulj].Position;

            // The list is emptied even when no customer is selected, so a stale address is never
            // left on screen.
            auni.Items.Clear();
            if (iCustomer != -1)
            {
                try
                {
                    // Each address column is added only when it is non-blank after trimming, so
                    // the list holds from zero to five lines. A failed read of one column skips
                    // only that line.
                    if (!string.IsNullOrEmpty(aulj[iCustomer][bv.axad(64258)].ToString().Trim()))
                    {
                        auni.Items.Add(aulj[iCustomer][bv.axad(64258)].ToString().Trim().TrimEnd());
                        // aunl shows a translated caption followed by the first address column.
                        aunl.Text = FrmMain.GetWord(bv.axad(64260)) + bv.axad(63511) + aulj[iCustomer][bv.axad(64258)].ToString().Trim();
                    }
                }
                catch
                {
                    // nothing
                }

                try
                {
                    if (!string.IsNullOrEmpty(aulj[iCustomer][bv.axad(64318)].ToString().Trim()))
                    {
                        auni.Items.Add(aulj[iCustomer][bv.axad(64318)].ToString().Trim().TrimEnd());
                    }
                }
                catch
                {
                    // nothing
                }

                try
                {
                    if (!string.IsNullOrEmpty(aulj[iCustomer][bv.axad(64308)].ToString().Trim()))
                    {
                        auni.Items.Add(aulj[iCustomer][bv.axad(64308)].ToString().Trim().TrimEnd());
                    }
                }
                catch
                {
                    // nothing
                }

                try
                {
                    if (!string.IsNullOrEmpty(aulj[iCustomer][bv.axad(64290)].ToString().Trim()))
                    {
                        auni.Items.Add(aulj[iCustomer][bv.axad(64290)].ToString().Trim().TrimEnd());
                    }
                }
                catch
                {
                    // nothing
                }

                try
                {
                    if (!string.IsNullOrEmpty(aulj[iCustomer][bv.axad(64292)].ToString().Trim()))
                    {
                        // The fifth line joins two customer columns with a separator from
                        // bv.axad(64479).
                        auni.Items.Add(aulj[iCustomer][bv.axad(64292)].ToString().Trim().TrimEnd() + bv.axad(64479) + aulj[iCustomer][bv.axad(64464)].ToString().Trim().TrimEnd());
                    }
                }
                catch
                {
                    // nothing
                }

                try
                {
                    auji = aulj[iCustomer][bv.axad(43905)].ToString().Trim();
                }
                catch
                {
                    auji = "";
                }

                // Only when auhz is set are the customer's salesman, terms, discount rate, due
                // days and address columns copied into the current invoice row. Some of these are
                // copied under different column names on each side.
                if (auhz)
                {
                    auhv = (DataRowView)this.BindingContext[auli].Current;
                    auhv["SManID"] = aulj[iCustomer]["SManID"];
                    auhv[bv.axad(20148)] = aulj[iCustomer][bv.axad(20148)];
                    auhv[bv.axad(20099)] = aulj[iCustomer][bv.axad(20099)];
                    auhv["DiscountRate"] = aulj[iCustomer]["DiscountRate"];
                    auhv["DueDay"] = aulj[iCustomer]["DueDay"];
                    auhv[bv.axad(20221)] = aulj[iCustomer][bv.axad(20221)];
                    auhv[bv.axad(20189)] = aulj[iCustomer][bv.axad(19628)];
                    auhv[bv.axad(20014)] = aulj[iCustomer][bv.axad(64457)];

                    // VatClass is copied only when auln has a row for the customer's key;
                    // otherwise the invoice keeps its old VatClass.
                    int iVat = auln.Find(aulj[iCustomer][bv.axad(64448)]);
                    if (iVat != -1)
                    {
                        auhv["VatClass"] = auln[iVat]["VatClass"];
                    }

                    auhv[bv.axad(20372)] = aulj[iCustomer][bv.axad(64258)];
                    auhv[bv.axad(20449)] = aulj[iCustomer][bv.axad(64318)];
                    auhv[bv.axad(20466)] = aulj[iCustomer][bv.axad(64308)];
                    auhv[bv.axad(20431)] = aulj[iCustomer][bv.axad(64290)];
                    auhv[bv.axad(20443)] = aulj[iCustomer][bv.axad(64292)];
                    auhv[bv.axad(20277)] = aulj[iCustomer][bv.axad(64464)];
                    auhv[bv.axad(20225)] = aulj[iCustomer][bv.axad(64452)];
                    // EndEdit commits the copied values to the invoice row before the list
                    // selection is reset.
                    auhv.EndEdit();

                    aung.SelectedIndex = 0;
                }
            }

            // Restores the flag saved above.
            auif = fSavedChanged;
        }

        private void txtSCode_Validated(object sender, EventArgs e)
        {
            // Reacts only while auid is set, and then reloads the details for the document number
            // typed in auqv.
            if (auid)
            {
                DisplayDetail(auqv.Text);
            }
        }

        private void txtCCode_Validated(object sender, EventArgs e)
        {
            if (auid)
            {
                DisplayCustomerDetail();
            }
        }

        private void txtCCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (13) and Escape (27) are not counted as edits. Any other key marks the record
            // changed, but only while auhz is false.
            if (!auhz && e.KeyChar != (char)13 && e.KeyChar != (char)27)
            {
                MarkRecordChanged();
                auif = true;
            }
        }

        private void cmbBranch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter sends the key string from bv.axad(64415) through SendKeys. auig is set on
                // any key so that the control is known to have been touched by the user.
                SendKeys.Send(bv.axad(64415));
            }
            auig = true;
        }

        private void cmbBranch_MouseDown(object sender, MouseEventArgs e)
        {
            auig = true;
        }

        private void cmbSalesMan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send(bv.axad(64415));
            }
            auih = true;
        }

        private void cmbSalesMan_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The auih check counts only changes that follow a key press or a click on the list,
            // so changes made by data binding do not mark the record.
            if (!auhz && auih)
            {
                MarkRecordChanged();
                auif = true;
            }
        }

        private void cmbSalesMan_MouseDown(object sender, MouseEventArgs e)
        {
            auih = true;
        }

        private void txtDocument_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txtAmount_Leave(object sender, EventArgs e)
        {
            // Skipped while auib is set. Text that is not a number is left as typed, and a number
            // is rewritten in the currency format.
            if (!auib)
            {
                try
                {
                    TextBox txtFocus = (TextBox)sender;
                    double dblValue = double.Parse(txtFocus.Text);
                    txtFocus.Text = dblValue.ToString(FrmMain.strCurrFormat);
                }
                catch
                {
                    // nothing
                }
            }
        }

        private void txtNumber_Leave(object sender, EventArgs e)
        {
            if (!auib)
            {
                try
                {
                    TextBox txtFocus = (TextBox)sender;
                    int iValue = int.Parse(txtFocus.Text);
                    // The aulq box uses the currency format; every other box this handler serves
                    // uses the format returned by bv.axad(321779).
                    if (txtFocus.Name == aulq.Name)
                    {
                        txtFocus.Text = iValue.ToString(FrmMain.strCurrFormat);
                    }
                    else
                    {
                        txtFocus.Text = iValue.ToString(bv.axad(321779));
                    }
                }
                catch
                {
                    // nothing
                }
            }
        }

        private void txtDecimal_Leave(object sender, EventArgs e)
        {
            if (auhz)
            {
                TextBox txtFocus = (TextBox)sender;
                // Text that is not a number is left as typed.
                decimal decValue;
                if (decimal.TryParse(txtFocus.Text, out decValue))
                {
                    txtFocus.Text = decValue.ToString(FrmMain.strCurrFormat);
                }
            }
        }

        private void txtExchangeRate_Validated(object sender, EventArgs e)
        {
            // Runs only after a key other than Enter was pressed in the box (auie) and while auhz
            // is set. auie is cleared first, so a second Validated without new typing does
            // nothing.
            if (auhz && auie)
            {
                auie = false;
                TextBox txtFocus = (TextBox)sender;
                // Text that is not a number keeps the rate; the new rate takes effect for the next
                // home-currency total.
                double rate;
                if (double.TryParse(txtFocus.Text, out rate))
                {
                    auiv = rate;
                }
            }
        }

        private void txtExchangeRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!auhz && e.KeyChar != (char)13 && e.KeyChar != (char)27)
            {
                MarkRecordChanged();
                auif = true;
            }

            // Any key except Enter arms the rate update in txtExchangeRate_Validated.
            if (e.KeyChar != '\r')
            {
                auie = true;
            }
        }

        private void txtText_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!auhz && e.KeyChar != (char)13 && e.KeyChar != (char)27)
            {
                MarkRecordChanged();
                auif = true;
            }
        }

        private void txtDetail_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete counts as an edit and returns at once, so it never moves the focus.
            if (!auhz && e.KeyCode == Keys.Delete)
            {
                MarkRecordChanged();
                auif = true;
                return;
            }

            // Down and Return move to the next control and Up moves to the previous one, so the
            // detail box behaves like a row of fields.
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Return)
            {
                this.ProcessTabKey(true);
                return;
            }

            if (e.KeyCode == Keys.Up)
            {
                this.ProcessTabKey(false);
            }
        }

        private void txtRemark_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!auhz && e.KeyChar != (char)13 && e.KeyChar != (char)27)
            {
                MarkRecordChanged();
                auif = true;
            }
        }

        private void txtRemark_KeyDown(object sender, KeyEventArgs e)
        {
            if (!auhz && e.KeyCode == Keys.Delete)
            {
                MarkRecordChanged();
                auif = true;
                return;
            }

            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Return)
            {
                this.ProcessTabKey(true);
                return;
            }

            if (e.KeyCode == Keys.Up)
            {
                this.ProcessTabKey(false);
                return;
            }

            // F5 starts a new invoice, but only while aunj is visible.
            if (e.KeyCode == Keys.F5 && aunj.Visible)
            {
                StartNewInvoice();
            }
        }

        private void Control_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right-click moves the focus to aulf.
                aulf.Focus();
            }
        }

        private void chkBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.ProcessTabKey(true);
            }
            // auii is set by any key or mouse press, so the CheckedChanged below can tell a change
            // by the user from one made by binding.
            auii = true;
        }

        private void chkBox_MouseDown(object sender, MouseEventArgs e)
        {
            auii = true;
        }

        private void chkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!auhz && auii)
            {
                MarkRecordChanged();
            }

            // auif is set on every check change, but the record is marked changed and totals are
            // recomputed only after user input.
            auif = true;
            if (auii)
            {
                // Commits the check box value to the current auli row before CalcTotalAmount
                // recomputes the totals and writes them back into that same row.
                this.BindingContext[auli].EndCurrentEdit();
                CalcTotalAmount();
            }
        }

        private void chkBox_Enter(object sender, EventArgs e)
        {
            CheckBox chkFocus = (CheckBox)sender;
            chkFocus.BackColor = Color.AntiqueWhite;
        }

        private void chkBox_Leave(object sender, EventArgs e)
        {
            CheckBox chkFocus = (CheckBox)sender;
            // Restores the colour kept in auht after the highlight from chkBox_Enter.
            chkFocus.BackColor = auht;
        }

        //คำนวน ค่าสรุปยอดต่างๆ
        //Calculate total amount.
        private void CalcTotalAmount()
        {
            // Sums every detail line with a non-zero Amount. auio first collects gross amounts,
            // auiq discounts, auir VAT and auiu quantities, and auio is then reused for the amount
            // due. Example with two decimals: Amount 1000, discount 10% gives 100; at VatClass 7
            // the VAT is 63 when checkBox1 is set, and 900 minus 900/1.07, or 58.88, when it is
            // not.
            double dblSrvCh = 0;
            auio = 0;
            auiq = 0;
            auir = 0;
            auiu = 0;

            double dblAmt, dblValue, dblDisc, dblDiscAmt, dblQty, dblVat, dblRate;

            for (int i = 0; i < auhu.Count; i++)
            {
                dblAmt = 0;
                dblQty = 0;
                dblDisc = 0;
                dblDiscAmt = 0;
                dblVat = 0;
                dblRate = 0;

                try
                {
                    dblAmt = (double)auhu[i]["Amount"];
                }
                catch
                {
                    // nothing
                }

                try
                {
                    dblQty = (double)auhu[i][bv.axad(33032)];
                }
                catch
                {
                    // nothing
                }

                try
                {
                    dblDisc = (double)auhu[i]["DiscountRate"];
                }
                catch
                {
                    // nothing
                }

                try
                {
                    dblRate = (double)auhu[i]["VatClass"];
                }
                catch
                {
                    // nothing
                }

                if (dblAmt != 0)
                {
                    auio += dblAmt;

                    // A non-zero DiscountRate wins, and the discount is Amount times the rate over
                    // 100. Only a rate of 0 falls back to the stored DiscountAmt.
                    if (dblDisc != 0)
                    {
                        dblDiscAmt = Convert.ToDouble(Math.Round(Convert.ToDecimal(dblAmt * dblDisc / 100), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        try
                        {
                            dblDiscAmt = (double)auhu[i]["DiscountAmt"];
                        }
                        catch
                        {
                            // nothing
                        }
                    }
                    auiq += dblDiscAmt;

                    if (dblRate != 0)
                    {
                        // When checkBox1 is set, VAT is added on top of the discounted amount.
                        // When it is clear, the discounted amount already contains VAT and the VAT
                        // part is taken out of it.
                        if (checkBox1.Checked)
                        {
                            dblVat = Convert.ToDouble(Math.Round(Convert.ToDecimal((dblAmt - dblDiscAmt) * dblRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                        else
                        {
                            dblValue = dblAmt - dblDiscAmt;
                            dblVat = Math.Round(dblValue - dblValue / (1 + dblRate / 100), FrmMain.piDecimal, FrmMain.pMRound);
                        }
                    }
                    auir += dblVat;
                    auiu += dblQty;
                }
            }

            try
            {
                dblSrvCh = (double)auli[this.BindingContext[auli].Position]["ServiceCharge"];
            }
            catch
            {
                // nothing
            }

            try
            {
                // The value under bv.axad(20298) is added to the service charge, so the service
                // box shows the sum of both header values.
                dblSrvCh += (double)auli[this.BindingContext[auli].Position][bv.axad(20298)];
            }
            catch
            {
                // nothing
            }

            // When aulo is set, the per-line VAT sum is replaced by one VAT figure computed on the
            // whole net total with the header's VatClass.
            if (aulo.Checked)
            {
                dblRate = 0;
                try
                {
                    dblRate = (double)auli[this.BindingContext[auli].Position]["VatClass"];
                }
                catch
                {
                    // nothing
                }

                if (checkBox1.Checked)
                {
                    auir = Convert.ToDouble(Math.Round(Convert.ToDecimal((auio - auiq) * dblRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    dblValue = auio - auiq;
                    auir = Math.Round(dblValue - dblValue / (1 + dblRate / 100), FrmMain.piDecimal, FrmMain.pMRound);
                }
            }

            aunx.Text = auir.ToString(FrmMain.strCurrFormat);
            aunw.Text = auiq.ToString(FrmMain.strCurrFormat);
            aunv.Text = dblSrvCh.ToString(FrmMain.strCurrFormat);

            // Amount due is gross minus discount plus service charge, with VAT added only in the
            // add-on-top mode. Example: 1000 - 100 + 63 + 50 = 1013; in the included mode it is
            // 1000 - 100 + 50 = 950.
            if (checkBox1.Checked)
            {
                auio = Convert.ToDouble(Math.Round(Convert.ToDecimal(auio - auiq + auir + dblSrvCh), FrmMain.piDecimal, FrmMain.pMRound));
            }
            else
            {
                auio = Convert.ToDouble(Math.Round(Convert.ToDecimal(auio - auiq + dblSrvCh), FrmMain.piDecimal, FrmMain.pMRound));
            }
            aunu.Text = auio.ToString(FrmMain.strCurrFormat);

            // The totals are stored in the current invoice row as well as shown, so saving the
            // header carries them.
            auli[this.BindingContext[auli].Position]["DueAmt"] = auio;
            auli[this.BindingContext[auli].Position]["Vat"] = auir;
            auli[this.BindingContext[auli].Position][bv.axad(57317)] = auiq;
        }

        /// <summary>
        /// Works like CalcTotalAmount, but every total is multiplied by auiv. It keeps the results
        /// in auio, auir, auis and auit and writes nothing to the screen or the row. Example: a net
        /// line total of 900 at a rate of 2 gives 1800.
        /// </summary>
        private void CalcTotalAmount1()
        {
            double dblTotalAmt = 0;
            double dblTotalVat = 0;
            double dblTotalDisc = 0;

            double dblAmt, dblDisc, dblDiscAmt, dblRate;
            double dblVat = 0;
            double dblSrvCh = 0;
            double dblOther = 0;

            auio = 0;
            auiq = 0;
            auir = 0;
            auiu = 0;

            for (int i = 0; i < auhu.Count; i++)
            {
                dblAmt = 0;
                dblDisc = 0;
                dblDiscAmt = 0;
                dblRate = 0;
                dblVat = 0;

                try
                {
                    dblAmt = (double)auhu[i]["Amount"];
                }
                catch
                {
                    // nothing
                }

                try
                {
                    dblDisc = (double)auhu[i]["DiscountRate"];
                }
                catch
                {
                    // nothing
                }

                try
                {
                    dblRate = (double)auhu[i]["VatClass"];
                }
                catch
                {
                    // nothing
                }

                if (dblAmt != 0)
                {
                    dblTotalAmt += dblAmt;

                    if (dblDisc != 0)
                    {
                        dblDiscAmt = Convert.ToDouble(Math.Round(Convert.ToDecimal(dblAmt * dblDisc / 100), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        try
                        {
                            dblDiscAmt = (double)auhu[i]["DiscountAmt"];
                        }
                        catch
                        {
                            // nothing
                        }
                    }
                    dblTotalDisc += dblDiscAmt;

                    if (dblRate != 0)
                    {
                        if (checkBox1.Checked)
                        {
                            dblVat = Convert.ToDouble(Math.Round(Convert.ToDecimal((dblAmt - dblDiscAmt) * dblRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                        else
                        {
                            dblVat = Math.Round(dblAmt - dblDiscAmt - (dblAmt - dblDiscAmt) / (1 + dblRate / 100), FrmMain.piDecimal, FrmMain.pMRound);
                        }
                    }
                    dblTotalVat += dblVat;
                }
            }

            try
            {
                dblSrvCh = (double)auli[this.BindingContext[auli].Position]["ServiceCharge"];
            }
            catch
            {
                // nothing
            }
            // This assignment is replaced after the rate conversion below, once the service charge
            // has been scaled by auiv.
            auis = dblSrvCh;

            try
            {
                dblOther = (double)auli[this.BindingContext[auli].Position][bv.axad(20298)];
            }
            catch
            {
                // nothing
            }

            dblRate = 0;
            try
            {
                dblRate = (double)auli[this.BindingContext[auli].Position]["VatClass"];
            }
            catch
            {
                // nothing
            }

            auit = Convert.ToDouble(Math.Round(Convert.ToDecimal(dblOther * auiv), FrmMain.piDecimal, FrmMain.pMRound));
            // The net total (amount minus discount) times auiv is first rounded to 9 places to
            // trim floating-point noise, and then rounded to FrmMain.piDecimal places.
            dblTotalAmt = Convert.ToDouble(Math.Round(Convert.ToDecimal(Math.Round((dblTotalAmt - dblTotalDisc) * auiv, 9)), FrmMain.piDecimal, FrmMain.pMRound));
            auis = Convert.ToDouble(Math.Round(Convert.ToDecimal(dblSrvCh * auiv), FrmMain.piDecimal, FrmMain.pMRound));

            // When aulo is set, VAT is recomputed from the converted net total and the header
            // VatClass; otherwise the per-line VAT sum is converted with auiv.
            if (aulo.Checked)
            {
                if (checkBox1.Checked)
                {
                    auir = Math.Round(dblTotalAmt * dblRate / 100, FrmMain.piDecimal, FrmMain.pMRound);
                }
                else
                {
                    auir = Math.Round(dblTotalAmt - dblTotalAmt / (1 + dblRate / 100), FrmMain.piDecimal, FrmMain.pMRound);
                }
            }
            else
            {
                auir = Convert.ToDouble(Math.Round(Convert.ToDecimal(dblTotalVat * auiv), FrmMain.piDecimal, FrmMain.pMRound));
            }

            // Converted service charge (auis) and the converted value under bv.axad(20298) (auit)
            // are added to the net total, and VAT is added only in the add-on-top mode.
            if (checkBox1.Checked)
            {
                auio = Convert.ToDouble(Math.Round(Convert.ToDecimal(dblTotalAmt + auir + auis + auit), FrmMain.piDecimal, FrmMain.pMRound));
            }
            else
            {
                auio = Convert.ToDouble(Math.Round(Convert.ToDecimal(dblTotalAmt + auis + auit), FrmMain.piDecimal, FrmMain.pMRound));
            }
        }

        private void FillReportView()
        {
            string lastReport = "";
            int countOfReport = aunb.Items.Count;
            if (countOfReport > 0)
            {
                // Reselects the report last saved under this form's title plus "_Report". If no
                // item starts with that name, the first report is used.
                lastReport = auhy.GetLastReport(this.Text + "_Report");
                aunb.SelectedIndex = aunb.FindString(lastReport);
                if (aunb.SelectedIndex == -1)
                    aunb.SelectedIndex = 0;
            }
        }

        private void cmbReportView_SelectedIndexChanged()
        {
            // With nothing selected there is no report to build.
            if (aunb.SelectedIndex == -1)
                return;

            Cursor.Current = Cursors.WaitCursor;

            // A new XtraReport is built only when the selected text differs from aure; otherwise
            // the report in augy is reused. Each new choice is saved for FillReportView.
            if (aure != aunb.Text)
            {
                aure = aunb.Text;
                auhy.SaveLastReport(this.Text + "_Report", aunb.Text);
                augy = new XtraReport();

                auhy.CreateReport(augy, int.Parse(aunb.SelectedValue.ToString()));
            }

            // Reports tagged "Detail" or "Tax" are bound to the "InvoiceTable" member of auns
            // after FillDescriptionTotals; every other report is bound to auna after
            // FillDescriptions.
            if (augy.Tag.ToString() == "Detail" || augy.Tag.ToString() == "Tax")
            {
                FillDescriptionTotals();
                augy.DataSource = auns;
                augy.DataMember = "InvoiceTable";
            }
            else
            {
                FillDescriptions();
                augy.DataSource = auna;
            }

            ReportPrintTool printTool = new ReportPrintTool(augy);

            // The document is built before the dialog opens. auij chooses between sending it
            // straight to the print dialog and showing a preview, and the tool is disposed once
            // the dialog closes.
            printTool.Report.CreateDocument(false);
            if (auij)
            {
                Cursor.Current = Cursors.Default;
                printTool.PrintDialog();
            }
            else
            {
                printTool.ShowPreviewDialog();
            }
            printTool.Dispose();
        }
    }
}
