/*
 * Handles the field events of the sales document form and computes its totals. Most key and mouse
 * handlers follow one pattern: when neither fvu nor fvt is set, a user key or click calls
 * EditRecord and sets fwe, and Enter or arrow keys move focus through ProcessTabKey. gmr and gms
 * check the typed document number with fvr.CheckExisting, keep the first accepted number in fxl
 * and write it into the current gaa row. gmn copies fields from the row selected in gab into the
 * gcf list, gcp and the current gaa row, then calls gns. gns and gnt both sum the detail rows of
 * fvm into fwy, fxa and fxc. gns also shows these sums in the total boxes and writes them back to
 * the rows, while gnt multiplies them by the rate fxi.
 */
namespace LorveNia
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;

    public partial class FrmSalesRT : MDIForm
    {
        /// <summary>
        /// Puts the total boxes back to zero, using the same format string as every box, and
        /// empties gcp and the gcf list before gns or gmn fill them again.
        /// </summary>
        private void ClearTotals()
        {
            int num = 0;
            this.ggh.Text = num.ToString(bv.axad(18363));
            this.ggg.Text = num.ToString(bv.axad(18363));
            this.ggf.Text = num.ToString(bv.axad(18363));
            this.gge.Text = num.ToString(bv.axad(18363));
            this.gcp.Text = "";
            this.gcf.Items.Clear();
        }

        /// <summary>
        /// Returns early when fvu is set before gmr has set fvz, or when gaa has no rows, so
        /// nothing is copied into a row that is not there yet.
        /// </summary>
        private void gmn()
        {
            if ((!this.fvz && this.fvu) || (this.gaa.Count == 0))
            {
                return;
            }
            // fwe stays false while the copy runs and gets back its entry value at the end, so the
            // field writes below do not change the value the caller had.
            bool flag = this.fwe;
            this.fwe = false;
            // The position is -1 when gab has no current row. In that case gcf is only cleared and
            // no field is read or copied.
            int position = this.BindingContext[this.gab].Position;
            this.gcf.Items.Clear();
            if (position != -1)
            {
                // Each column read has its own try. A column that fails only skips its own list
                // line, and the other lines are still added.
                try
                {
                    if (!string.IsNullOrEmpty(this.gab[position][bv.axad(0xfb02)].ToString().Trim()))
                    {
                        this.gcf.Items.Add(this.gab[position][bv.axad(0xfb02)].ToString().Trim());
                        // gcp shows a localized word, a separator and the same value, and fyd
                        // keeps that value for later use.
                        this.gcp.Text = FrmMain.GetWord(bv.axad(0x4e8f9)) + bv.axad(0xf817) + this.gab[position][bv.axad(0xfb02)].ToString().Trim();
                        this.fyd = this.gab[position][bv.axad(0xfb02)].ToString().Trim();
                    }
                }
                catch
                {
                }
                try
                {
                    if (!string.IsNullOrEmpty(this.gab[position][bv.axad(0xfb3e)].ToString().Trim()))
                    {
                        this.gcf.Items.Add(this.gab[position][bv.axad(0xfb3e)].ToString().Trim().TrimEnd(new char[0]));
                    }
                }
                catch
                {
                }
                try
                {
                    if (!string.IsNullOrEmpty(this.gab[position][bv.axad(0xfb34)].ToString().Trim()))
                    {
                        this.gcf.Items.Add(this.gab[position][bv.axad(0xfb34)].ToString().Trim().TrimEnd(new char[0]));
                    }
                }
                catch
                {
                }
                try
                {
                    if (!string.IsNullOrEmpty(this.gab[position][bv.axad(0xfb22)].ToString().Trim()))
                    {
                        this.gcf.Items.Add(this.gab[position][bv.axad(0xfb22)].ToString().Trim().TrimEnd(new char[0]));
                    }
                }
                catch
                {
                }
                try
                {
                    if (!string.IsNullOrEmpty(this.gab[position][bv.axad(0xfb24)].ToString().Trim()))
                    {
                        // Two columns are joined by a separator into one list line. If the second
                        // read fails, the catch drops the whole line.
                        this.gcf.Items.Add(this.gab[position][bv.axad(0xfb24)].ToString().Trim().TrimEnd(new char[0]) + bv.axad(0xfbdf) + this.gab[position][bv.axad(0xfbd0)].ToString().Trim().TrimEnd(new char[0]));
                    }
                }
                catch
                {
                }
                try
                {
                    // If the read fails, fxu falls back to the empty string instead of keeping the
                    // value from an earlier row.
                    this.fxu = this.gab[position][bv.axad(0xab81)].ToString().Trim();
                }
                catch
                {
                    this.fxu = "";
                }
                // Row fields are copied only when fvu is set, or when fvt is set and the giu
                // editor has focus. Otherwise only the display lines above change.
                if (this.fvu || (this.fvt && this.giu.EditorContainsFocus))
                {
                    this.fvn = (DataRowView)this.BindingContext[this.gaa].Current;
                    this.fvn[bv.axad(0x46ed)] = this.gab[position][bv.axad(0x46ed)];
                    this.fvn[bv.axad(0x4eb4)] = this.gab[position][bv.axad(0x4eb4)];
                    this.fvn[bv.axad(0x4e83)] = this.gab[position][bv.axad(0x4e83)];
                    this.fvn[bv.axad(0x4080)] = this.gab[position][bv.axad(0x4080)];
                    this.fvn[bv.axad(0x4e9a)] = this.gab[position][bv.axad(0x4e9a)];
                    this.fvn[bv.axad(0x4efd)] = this.gab[position][bv.axad(0x4efd)];
                    // Unlike the other lines here, these two target columns take their values from
                    // source columns with different keys.
                    this.fvn[bv.axad(0x4edd)] = this.gab[position][bv.axad(0x4cac)];
                    this.fvn[bv.axad(0x4e2e)] = this.gab[position][bv.axad(0xfbc9)];
                    this.fvn[bv.axad(0x4179)] = this.gab[position][bv.axad(0x4179)];
                    // str stays empty when the read throws, so a failed read goes down the
                    // no-currency branch.
                    string str = "";
                    try
                    {
                        str = this.gab[position][bv.axad(0x4179)].ToString().Trim();
                    }
                    catch
                    {
                    }
                    // With no currency, fxi is reset to 1.0, gbx goes to its first item and the
                    // field is set to 1. Otherwise the currency is handed to RecalculateExchangeRate.
                    if (string.IsNullOrEmpty(str))
                    {
                        this.fxi = 1.0;
                        this.gbx.SelectedIndex = 0;
                        this.fvn[bv.axad(0x4153)] = 1;
                    }
                    else
                    {
                        this.RecalculateExchangeRate(str);
                    }
                    // gaf.Find searches on its sort key for the gab value. That column is copied
                    // only when a match is found, and with no match the row keeps its old value.
                    int index = this.gaf.Find(this.gab[position][bv.axad(0xfbc0)]);
                    if (index != -1)
                    {
                        this.fvn[bv.axad(0x4362)] = this.gaf[index][bv.axad(0x4362)];
                    }
                    // EndEdit commits the copied fields before gns recomputes the totals from the
                    // detail rows.
                    this.fvn[bv.axad(0x418c)] = FrmMain.pbExclusive;
                    this.fvn.EndEdit();
                    this.gns();
                }
            }
            this.fwe = flag;
        }

        /// <summary>
        /// FillRecord reloads the document named in fzr, but only while fwc is set.
        /// </summary>
        private void gmo(object sender, EventArgs e)
        {
            if (this.fwc)
            {
                this.FillRecord(this.fzr.Text);
            }
        }

        /// <summary>
        /// Enter moves focus forward. When fvu is set and fxl already holds an accepted number, any
        /// other key is blocked with a message, so the number cannot change.
        /// </summary>
        private void DocumentNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.ProcessTabKey(true);
            }
            else if (this.fvu && !string.IsNullOrEmpty(this.fxl))
            {
                this.fvr.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
                e.Handled = true;
            }
        }

        /// <summary>
        /// A new selection goes through CheckSaveChanges only while a record is being added or
        /// edited and fwa is set.
        /// </summary>
        private void DocumentNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((this.fvt || this.fvu) && this.fwa)
            {
                this.CheckSaveChanges();
            }
        }

        /// <summary>
        /// Checks and accepts the typed document number. Blank text shows a message and puts focus
        /// back in fzr. A number that is taken shows a message, puts the next value from
        /// fvr.AddNumber into row fwx and moves back to it, and clears fxl so a later number can be
        /// accepted.
        /// </summary>
        private void gmr()
        {
            string text = this.fzr.Text.Trim();
            if (!string.IsNullOrEmpty(text))
            {
                // A false result from CheckExisting(4, text) means the number is free.
                if (!this.fvr.CheckExisting(4, text))
                {
                    // Only the first accepted number is stored. While fxl is set, DocumentNo_KeyPress rejects
                    // typing in the number box when fvu is set.
                    if (string.IsNullOrEmpty(this.fxl))
                    {
                        this.fxl = text;
                        this.fvn = (DataRowView)this.BindingContext[this.gaa].Current;
                        this.fvn.BeginEdit();
                        this.fvn[bv.axad(0x10f9)] = text;
                        this.fvn[bv.axad(0x466f)] = text;
                        this.fvn[bv.axad(0x4e2e)] = FrmMain.psEmployee_id;
                        this.fvn[bv.axad(0x418c)] = FrmMain.pbExclusive;
                        this.fvn[bv.axad(0x41ae)] = FrmMain.pbTaxOnTotal;
                        this.fvn[bv.axad(0x46ed)] = "";
                        this.fvn[bv.axad(0x4730)] = "";
                        this.fvn.EndEdit();
                        this.gcf.Items.Clear();
                        // The last used number is saved per department under pszDepartmentNo when
                        // pbDepartmentNo is set, and through SaveLastNumberLo(3, ...) otherwise.
                        if (FrmMain.pbDepartmentNo)
                        {
                            this.fvr.SaveLastNumberDep(FrmMain.pszDepartmentNo, bv.axad(0x8836), text);
                        }
                        else
                        {
                            this.fvr.SaveLastNumberLo(3, text);
                        }
                        // Setting fvz stops DocumentNo_Validating from calling gmr again, and it
                        // lets gmn copy fields while fvu is set.
                        this.UpdateAddress(0);
                        this.fvz = true;
                    }
                }
                else
                {
                    this.fvr.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
                    this.fzr.Select();
                    // fyb moves to the next number from fvr.AddNumber and is written into row fwx
                    // of gaa, and the binding returns to that row so the suggested number is
                    // shown.
                    this.fyb = this.fvr.AddNumber(this.fyb);
                    this.gaa[this.fwx][bv.axad(0x466f)] = this.fyb;
                    this.BindingContext[this.gaa].Position = this.fwx;
                    this.fxl = string.Empty;
                }
            }
            else
            {
                this.fvr.SendMessageBox(LorveNiaEnum.ErrorMessage.Code_can_not_be_blank);
                this.fzr.Select();
            }
        }

        /// <summary>
        /// Returns true whenever the number is free, even when fxl was already set and nothing is
        /// written. Unlike gmr, it does not reject blank text, does not set fvz, and writes only
        /// the two number columns.
        /// </summary>
        private bool gms()
        {
            bool flag = false;
            string text = this.fzr.Text.Trim();
            if (!this.fvr.CheckExisting(4, text))
            {
                if (string.IsNullOrEmpty(this.fxl))
                {
                    this.fxl = text;
                    this.fvn = (DataRowView)this.BindingContext[this.gaa].Current;
                    this.fvn.BeginEdit();
                    this.fvn[bv.axad(0x10f9)] = text;
                    this.fvn[bv.axad(0x466f)] = text;
                    this.fvn.EndEdit();
                    if (FrmMain.pbDepartmentNo)
                    {
                        this.fvr.SaveLastNumberDep(FrmMain.pszDepartmentNo, bv.axad(0x8836), text);
                    }
                    else
                    {
                        this.fvr.SaveLastNumberLo(3, text);
                    }
                }
                return true;
            }
            this.fvr.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
            this.fzr.Select();
            this.fxl = string.Empty;
            return flag;
        }

        /// <summary>
        /// Runs the number check only while adding and before a number has been accepted. After gmr
        /// sets fvz, leaving the box does no check.
        /// </summary>
        private void DocumentNo_Validating(object sender, CancelEventArgs e)
        {
            if (this.fvu && !this.fvz)
            {
                this.gmr();
            }
        }

        /// <summary>
        /// Outside both modes, any key except Enter or Escape starts editing through EditRecord and
        /// marks fwe.
        /// </summary>
        private void HeaderField_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((!this.fvu && !this.fvt) && (e.KeyChar != '\r') && (e.KeyChar != '\x001b'))
            {
                this.EditRecord();
                this.fwe = true;
            }
        }

        /// <summary>
        /// On Enter, a key sequence is sent through SendKeys. Every key, Enter included, sets fwf.
        /// </summary>
        private void SecondDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send(bv.axad(0xfb9f));
            }
            this.fwf = true;
        }

        /// <summary>
        /// A mouse press sets the same fwf flag as the date key handlers.
        /// </summary>
        private void DatePicker_MouseDown(object sender, MouseEventArgs e)
        {
            this.fwf = true;
        }

        /// <summary>
        /// On Enter, a key sequence is sent through SendKeys. Every key sets fwg, which gmy needs
        /// before it will react to a change.
        /// </summary>
        private void Combo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send(bv.axad(0xfb9f));
            }
            this.fwg = true;
        }

        private void gmy(object sender, EventArgs e)
        {
            // The change reacts only after Combo_KeyDown or Combo_MouseDown has set fwg, so value changes made before
            // any user key or click do not call EditRecord.
            if ((!this.fvu && !this.fvt) && this.fwg)
            {
                this.EditRecord();
                this.fwe = true;
            }
        }

        /// <summary>
        /// A mouse press sets fwg, so a choice made by mouse counts as a user change in gmy.
        /// </summary>
        private void Combo_MouseDown(object sender, MouseEventArgs e)
        {
            this.fwg = true;
        }

        /// <summary>
        /// Enter moves focus forward. Up or Down outside both modes starts editing. The two
        /// comparisons are joined with a non-short-circuit OR, which gives the same result as a
        /// logical OR here.
        /// </summary>
        private void FirstDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.ProcessTabKey(true);
            }
            else if (((e.KeyCode == Keys.Down) | (e.KeyCode == Keys.Up)) && (!this.fvu && !this.fvt))
            {
                this.EditRecord();
                this.fwe = true;
            }
            this.fwf = true;
        }

        private void ExchangeRate_Validated(object sender, EventArgs e)
        {
            // fxi is parsed once per edit. fwd is set by any key other than Enter in ExchangeRate_KeyPress and is
            // cleared here. Text that is no number leaves fxi as it was.
            if ((this.fvu || this.fvt) && this.fwd)
            {
                this.fwd = false;
                TextBox box = (TextBox)sender;
                double rate;
                // TryParse uses the current culture, so the decimal separator the user types must
                // match that culture.
                if (double.TryParse(box.Text, out rate))
                {
                    this.fxi = rate;
                }
            }
        }

        /// <summary>
        /// Outside both modes, a key other than Enter or Escape starts editing. Every key except
        /// Enter, Escape included, sets fwd so that ExchangeRate_Validated parses the rate again.
        /// </summary>
        private void ExchangeRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((!this.fvu && !this.fvt) && (e.KeyChar != '\r') && (e.KeyChar != '\x001b'))
            {
                this.EditRecord();
                this.fwe = true;
            }
            if (e.KeyChar != '\r')
            {
                this.fwd = true;
            }
        }

        /// <summary>
        /// Reformats the box text as a double with the shared format, but only while fwa is clear.
        /// Text that is not a number makes double.Parse throw, and the catch leaves the text as
        /// typed.
        /// </summary>
        private void gnd(object sender, EventArgs e)
        {
            if (!this.fwa)
            {
                try
                {
                    TextBox box = (TextBox)sender;
                    double num = double.Parse(box.Text);
                    box.Text = num.ToString(bv.axad(0x47bb));
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Reformats a whole number. The gai box uses the shared format and other boxes use a
        /// second one. Text with a decimal point, such as "2.5", makes int.Parse throw, and the
        /// text is left unchanged.
        /// </summary>
        private void gne(object sender, EventArgs e)
        {
            if (!this.fwa)
            {
                try
                {
                    TextBox box = (TextBox)sender;
                    int num = int.Parse(box.Text);
                    if (box.Name == this.gai.Name)
                    {
                        box.Text = num.ToString(bv.axad(0x47bb));
                    }
                    else
                    {
                        box.Text = num.ToString(bv.axad(0x4e8f3));
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Reformats the text as a decimal only while fvu or fvt is set. Text that does not parse
        /// is left as it is.
        /// </summary>
        private void gnf(object sender, EventArgs e)
        {
            if ((this.fvu || this.fvt) && !(!this.fvu && !this.fvt))
            {
                TextBox box = (TextBox)sender;
                decimal num;
                if (decimal.TryParse(box.Text, out num))
                {
                    box.Text = num.ToString(bv.axad(0x47bb));
                }
            }
        }

        /// <summary>
        /// Outside both modes, any key except Enter or Escape starts editing and sets fwe.
        /// </summary>
        private void gng(object sender, KeyPressEventArgs e)
        {
            if ((!this.fvu && !this.fvt) && (e.KeyChar != '\r') && (e.KeyChar != '\x001b'))
            {
                this.EditRecord();
                this.fwe = true;
            }
        }

        private void ExchangeRate_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete outside both modes goes to EditRecord. Down or Enter moves focus forward and Up
            // moves it back.
            if ((!this.fvu && !this.fvt) && (e.KeyCode == Keys.Delete))
            {
                this.EditRecord();
                this.fwe = true;
                return;
            }
            if ((e.KeyCode == Keys.Down) | (e.KeyCode == Keys.Return))
            {
                this.ProcessTabKey(true);
                return;
            }
            if (e.KeyCode == Keys.Up)
            {
                this.ProcessTabKey(false);
            }
        }

        /// <summary>
        /// Only moves focus: Down or Enter goes forward and Up goes back. It never starts editing.
        /// </summary>
        private void gni(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Down) | (e.KeyCode == Keys.Return))
            {
                this.ProcessTabKey(true);
            }
            else if (e.KeyCode == Keys.Up)
            {
                this.ProcessTabKey(false);
            }
        }

        /// <summary>
        /// Same rule as the other key handlers: outside both modes, any key except Enter or Escape
        /// calls EditRecord and sets fwe.
        /// </summary>
        private void NumberBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((!this.fvu && !this.fvt) && (e.KeyChar != '\r') && (e.KeyChar != '\x001b'))
            {
                this.EditRecord();
                this.fwe = true;
            }
        }

        /// <summary>
        /// Delete outside both modes starts editing and stops there. Otherwise Down or Enter moves
        /// focus forward and Up moves it back.
        /// </summary>
        private void NumberBox_KeyDown(object sender, KeyEventArgs e)
        {
            if ((!this.fvu && !this.fvt) && (e.KeyCode == Keys.Delete))
            {
                this.EditRecord();
                this.fwe = true;
                return;
            }
            if ((e.KeyCode == Keys.Down) || (e.KeyCode == Keys.Return))
            {
                this.ProcessTabKey(true);
                return;
            }
            if (e.KeyCode == Keys.Up)
            {
                this.ProcessTabKey(false);
            }
        }

        /// <summary>
        /// Enter moves focus forward. Any key sets fwh, so that gnn and gno treat the next check
        /// change as made by the user.
        /// </summary>
        private void CheckBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckBox box = (CheckBox)sender;
            if (e.KeyChar == '\r')
            {
                this.ProcessTabKey(true);
            }
            this.fwh = true;
        }

        private void CheckBox_MouseDown(object sender, MouseEventArgs e)
        {
            this.fwh = true;
        }

        /// <summary>
        /// EditRecord runs only for a user change outside both modes. fwe is set on every change,
        /// and only a user change makes gns recompute the totals.
        /// </summary>
        private void gnn(object sender, EventArgs e)
        {
            if ((!this.fvu && !this.fvt) && this.fwh)
            {
                this.EditRecord();
            }
            this.fwe = true;
            if (this.fwh)
            {
                this.gns();
            }
        }

        /// <summary>
        /// Works like gnn. In addition, when gcg becomes checked, fvm has rows and pbIsWarningOn is
        /// set, a print-before-closing message is shown. The check itself is not undone.
        /// </summary>
        private void gno(object sender, EventArgs e)
        {
            if ((!this.fvu && !this.fvt) && this.fwh)
            {
                this.EditRecord();
            }
            this.fwe = true;
            if (!this.fwh)
            {
                return;
            }
            if ((this.gcg.Checked && (this.fvm.Count > 0)) && FrmMain.pbIsWarningOn)
            {
                this.fvr.SendMessageBox(LorveNiaEnum.ErrorMessage.Please_print_before_closing);
            }
            this.gns();
        }

        private void CheckBox_Enter(object sender, EventArgs e)
        {
            CheckBox box = (CheckBox)sender;
            // The background is highlighted on entry. CheckBox_Leave puts fvl back on leave.
            box.BackColor = System.Drawing.Color.AntiqueWhite;
        }

        /// <summary>
        /// Puts back the colour kept in fvl, which removes the highlight set by CheckBox_Enter.
        /// </summary>
        private void CheckBox_Leave(object sender, EventArgs e)
        {
            CheckBox box = (CheckBox)sender;
            box.BackColor = this.fvl;
        }

        /// <summary>
        /// Clears the fzz row filter first so Find, which searches the view's sort key, sees every
        /// row. When the code is found, fxn gets one column and another column is returned. When it
        /// is not found, both are empty.
        /// </summary>
        private string gnr(string code)
        {
            this.fzz.RowFilter = "";
            string str = "";
            int index = this.fzz.Find(code);
            this.fxn = "";
            if (index != -1)
            {
                this.fxn = this.fzz[index][bv.axad(0x11be)].ToString().Trim();
                str = this.fzz[index][bv.axad(0x11ad)].ToString().Trim();
            }
            return str;
        }

        /// <summary>
        /// Makes two passes over fvm. The first pass sums the amounts into fwy, the per-row
        /// reductions into fxa and the taxes into fxc, then sets the total boxes. The second pass
        /// spreads quantities to linked rows. When checkBox1 is checked, tax is added on top of the
        /// net amount. When it is clear, tax is taken out of an amount that already includes it.
        /// </summary>
        private void gns()
        {
            double num2 = 0.0;
            string str = "";
            this.fwy = 0.0;
            this.fxa = this.fxc = 0.0;
            for (int i = 0; i < this.fvm.Count; i++)
            {
                double num4 = 0.0;
                double num6 = 0.0;
                double num3 = 0.0;
                double num5 = 0.0;
                double num7 = 0.0;
                // An unboxing cast to double throws for DBNull or for any other boxed type, and
                // the catch then leaves the value at 0.
                try
                {
                    num4 = (double)this.fvm[i][bv.axad(0x47a0)];
                }
                catch
                {
                }
                try
                {
                    num6 = (double)this.fvm[i][bv.axad(0x4080)];
                }
                catch
                {
                }
                try
                {
                    num7 = (double)this.fvm[i][bv.axad(0x4362)];
                }
                catch
                {
                }
                // A row with a zero amount adds nothing to any sum and is never written back.
                if (num4 != 0.0)
                {
                    this.fwy += num4;
                    if (num6 != 0.0)
                    {
                        // The reduction is a percentage of the amount. For example, amount 200 at
                        // 5 gives 10, rounded to piDecimal places with the pMRound mode. A zero
                        // percentage uses the stored column instead.
                        num3 = Convert.ToDouble(System.Math.Round((decimal)((num4 * num6) / 100.0), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        try
                        {
                            num3 = (double)this.fvm[i][bv.axad(0x40ab)];
                        }
                        catch
                        {
                        }
                    }
                    this.fxa += num3;
                    if (num7 != 0.0)
                    {
                        if (this.checkBox1.Checked)
                        {
                            // Tax added on top of the net amount. For example, net 110 at rate 10
                            // gives 11.
                            num5 = Convert.ToDouble(System.Math.Round((decimal)(((num4 - num3) * num7) / 100.0), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                        else
                        {
                            double num10 = num4 - num3;
                            // Tax taken out of an amount that already includes it. For example,
                            // 110 at rate 10 gives 110 - 110/1.1 = 10.
                            num5 = System.Math.Round(num10 - (num10 / (1.0 + (num7 / 100.0))), FrmMain.piDecimal, FrmMain.pMRound);
                        }
                    }
                    this.fxc += num5;
                    // Rows are written back only while adding or editing. The reduction is stored
                    // only when a percentage produced it, and the tax is always stored.
                    if (this.fvu || this.fvt)
                    {
                        if (num6 != 0.0)
                        {
                            this.fvm[i][bv.axad(0x40ab)] = num3;
                        }
                        this.fvm[i][bv.axad(0x4314)] = num5;
                        this.fvm[i].EndEdit();
                    }
                }
            }
            // num2 adds two header columns of the current gaa row. A read that fails adds nothing.
            try
            {
                num2 = (double)this.gaa[this.BindingContext[this.gaa].Position][bv.axad(0x4f7f)];
            }
            catch
            {
            }
            try
            {
                num2 += (double)this.gaa[this.BindingContext[this.gaa].Position][bv.axad(0x4f4a)];
            }
            catch
            {
            }
            // When gag is checked, the per-row taxes are replaced by one header rate on the whole
            // net. For example, fwy 300 and fxa 20 at rate 10 with checkBox1 clear gives 280 -
            // 280/1.1 = 25.45.
            if (this.gag.Checked)
            {
                double num8 = 0.0;
                try
                {
                    num8 = (double)this.gaa[this.BindingContext[this.gaa].Position][bv.axad(0x4362)];
                }
                catch
                {
                }
                if (this.checkBox1.Checked)
                {
                    this.fxc = Convert.ToDouble(System.Math.Round((decimal)(((this.fwy - this.fxa) * num8) / 100.0), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    double num11 = this.fwy - this.fxa;
                    this.fxc = System.Math.Round(num11 - (num11 / (1.0 + (num8 / 100.0))), FrmMain.piDecimal, FrmMain.pMRound);
                }
            }
            // ggh shows the tax, ggg the reductions and ggf the header additions, all with the
            // shared format.
            this.ggh.Text = this.fxc.ToString(bv.axad(0x47bb));
            this.ggg.Text = this.fxa.ToString(bv.axad(0x47bb));
            this.ggf.Text = num2.ToString(bv.axad(0x47bb));
            // With tax on top, total = net + tax + additions. For example, 300 - 20 + 28 + 5 =
            // 313. With tax included, total = 280 + 5 = 285.
            if (this.checkBox1.Checked)
            {
                this.fwy = Convert.ToDouble(System.Math.Round((decimal)((this.fwy - this.fxa) + this.fxc + num2), FrmMain.piDecimal, FrmMain.pMRound));
            }
            else
            {
                this.fwy = Convert.ToDouble(System.Math.Round((decimal)((this.fwy - this.fxa) + num2), FrmMain.piDecimal, FrmMain.pMRound));
            }
            this.gge.Text = this.fwy.ToString(bv.axad(0x47bb));
            // Second pass. A row matching a fixed value in one column with a positive quantity
            // sets, on every row whose link column equals its key, that row's factor times the
            // quantity and copies one more column. For example, quantity 3 and factor 2 give 6.
            for (int j = 0; j < this.fvm.Count; j++)
            {
                double num12 = 0.0;
                double num13 = 0.0;
                try
                {
                    num12 = (double)this.fvm[j][bv.axad(0x40da)];
                }
                catch
                {
                }
                if ((this.fvm[j][bv.axad(0x8154)].ToString().Trim() == bv.axad(0x4728)) && (num12 > 0.0))
                {
                    str = this.fvm[j][bv.axad(0x11be)].ToString();
                    for (int k = 0; k < this.fvm.Count; k++)
                    {
                        if (this.fvm[k][bv.axad(0x8294)].ToString().Trim() == str)
                        {
                            try
                            {
                                num13 = (double)this.fvm[k][bv.axad(0xd13b)];
                            }
                            catch
                            {
                                num13 = 0.0;
                            }
                            if (num13 > 0.0)
                            {
                                this.fvm[k][bv.axad(0x40da)] = num12 * num13;
                                this.fvm[k][bv.axad(0x4767)] = this.fvm[j][bv.axad(0x4767)];
                                this.fvm[k].EndEdit();
                            }
                        }
                    }
                }
            }
            // Both grids are refreshed so the values written into the rows above are shown.
            this.ggn.RefreshDataSource();
            this.ghp.RefreshDataSource();
        }

        /// <summary>
        /// Repeats the first pass of gns without writing anything back and without the gag rule.
        /// The net is multiplied by fxi, the tax always uses the header rate, and fxe and fxf keep
        /// the two header additions multiplied by fxi.
        /// </summary>
        private void gnt()
        {
            double num = 0.0;
            double num2 = 0.0;
            double num3 = 0.0;
            double num4 = 0.0;
            int num6 = 0;
            this.fwy = 0.0;
            this.fxa = 0.0;
            this.fxc = 0.0;
            for (num6 = 0; num6 < this.fvm.Count; num6++)
            {
                double num5 = 0.0;
                double num7 = 0.0;
                double num8 = 0.0;
                double num9 = 0.0;
                try
                {
                    num5 = (double)this.fvm[num6][bv.axad(0x47a0)];
                }
                catch
                {
                }
                try
                {
                    num7 = (double)this.fvm[num6][bv.axad(0x4080)];
                }
                catch
                {
                }
                try
                {
                    num9 = (double)this.fvm[num6][bv.axad(0x4362)];
                }
                catch
                {
                }
                if (num5 != 0.0)
                {
                    num += num5;
                    if (num7 != 0.0)
                    {
                        num8 = Convert.ToDouble(System.Math.Round((decimal)((num5 * num7) / 100.0), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        try
                        {
                            num8 = (double)this.fvm[num6][bv.axad(0x40ab)];
                        }
                        catch
                        {
                        }
                    }
                    num2 += num8;
                }
            }
            try
            {
                num3 = (double)this.gaa[this.BindingContext[this.gaa].Position][bv.axad(0x4f7f)];
            }
            catch
            {
            }
            // fxe holds the first header column by itself, before the second one is added to num3.
            this.fxe = num3;
            try
            {
                num4 = (double)this.gaa[this.BindingContext[this.gaa].Position][bv.axad(0x4f4a)];
                num3 += num4;
            }
            catch
            {
            }
            double num10 = 0.0;
            try
            {
                num10 = (double)this.gaa[this.BindingContext[this.gaa].Position][bv.axad(0x4362)];
            }
            catch
            {
            }
            // num now holds the net multiplied by the rate. For example, amounts 500, no
            // reductions and fxi 2 give 1000. With rate 10 and checkBox1 clear, the tax is 1000 -
            // 1000/1.1 = 90.91.
            num = Convert.ToDouble(System.Math.Round((decimal)((num - num2) * this.fxi), FrmMain.piDecimal, FrmMain.pMRound));
            this.fxf = Convert.ToDouble(System.Math.Round((decimal)(num4 * this.fxi), FrmMain.piDecimal, FrmMain.pMRound));
            this.fxe = Convert.ToDouble(System.Math.Round((decimal)(this.fxe * this.fxi), FrmMain.piDecimal, FrmMain.pMRound));
            if (this.checkBox1.Checked)
            {
                this.fxc = System.Math.Round((double)((num * num10) / 100.0), FrmMain.piDecimal, FrmMain.pMRound);
            }
            else
            {
                this.fxc = System.Math.Round((double)(num - (num / (1.0 + (num10 / 100.0)))), FrmMain.piDecimal, FrmMain.pMRound);
            }
            if (this.checkBox1.Checked)
            {
                // num3 is added here without being multiplied by fxi, while fxe and fxf hold the
                // multiplied parts.
                this.fwy = Convert.ToDouble(System.Math.Round((decimal)((num + this.fxc) + num3), FrmMain.piDecimal, FrmMain.pMRound));
            }
            else
            {
                this.fwy = Convert.ToDouble(System.Math.Round((decimal)(num + num3), FrmMain.piDecimal, FrmMain.pMRound));
            }
        }
    }
}
