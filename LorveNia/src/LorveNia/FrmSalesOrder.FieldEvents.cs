/*
 * Loads, edits and totals a sales order form. PopulateRecord takes the current ytt header row,
 * moves ytu to the row keyed by yzv.EditValue and reads detail rows through yoh into SalesDetail,
 * which is shown through ypu. ShowDebtorInfo lists fields from that ytu row in ywa and, under its
 * flag checks, copies them into the header. rSalesCopyData replaces the detail lines with the rows
 * of an order read through you and yoh. Key, mouse and value-changed handlers set the flags yqp,
 * yqq, yqr, yqs and yqu, call EditRecord only while neither yqh nor yqf is set, and mark yqo.
 * SumTotal is the one place that recomputes line and order totals and child-line quantities.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LorveNia
{
    /// <summary>
    /// public sales order forms
    /// </summary>
    public partial class FrmSalesOrder : MDIForm
    {
        /// <summary>
        /// Shows a record count in the main status label, using the list that belongs to the
        /// selected yti index. Indexes 0 and 1 both count ytt, and index 3 picks zax or zcm by the
        /// zbx tab page. Any other index leaves the label unchanged.
        /// </summary>
        private void TakeOrderStatus()
        {
            int selectedIndex;
            selectedIndex = yti.SelectedIndex;
            switch (selectedIndex)
            {
                case 0:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + ytt.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 1:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + ytt.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 2:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + yvx.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 3:
                    if (this.zbx.SelectedTabPageIndex == 0)
                    {
                        FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + zax.Count.ToString(FrmMain.pszNumberF);
                    }
                    else
                    {
                        FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + zcm.Count.ToString(FrmMain.pszNumberF);
                    }
                    break;
            }
        }

        /// <summary>
        /// Clearing yqr means CheckBox_CheckedChanged, which acts only when yqr is set, does
        /// nothing until the user clicks or types on a check box again.
        /// </summary>
        private void PopulateRecord(string strRecno)
        {
            Cursor current;
            current = Cursors.WaitCursor;
            Cursor.Current = current;
            this.yqp = false;
            this.yqr = false;
            this.yqo = false;
            int position;
            // Position -1 means ytt has no current row, so only the attachment check below runs.
            position = this.BindingContext[this.ytt].Position;
            if (position != -1)
            {
                this.yrq = this.ytt[position][bv.axad(18031)].ToString();
                // If either cell is not a boxed DateTime (DBNull, for example), the cast throws
                // and the control keeps its previous value. A failure on the first date also skips
                // the second.
                try
                {
                    this.dtpSODate.Value = (DateTime)this.ytt[position][bv.axad(18471)];
                    this.dtpSODeliveryDate.Value = (DateTime)this.ytt[position][bv.axad(32655)];
                }
                catch
                {
                }
                try
                {
                    // A missing or non-date value falls back to the main form's FrmMain.pdDate
                    // rather than staying at the old value.
                    this.zbr.Value = (DateTime)this.ytt[position][bv.axad(16655)];
                }
                catch
                {
                    this.zbr.Value = FrmMain.pdDate;
                }
                try
                {
                    // The unboxing cast needs an exact double, so any other stored type or DBNull
                    // leaves yrp at 0.
                    this.yrp = (double)this.ytt[position][bv.axad(17250)];
                }
                catch
                {
                    this.yrp = 0d;
                }
                // Must run before ShowDebtorInfo, which reads the current ytu position to fill
                // ywa.
                this.BindingContext[this.ytu].Position = this.ytu.Find(this.yzv.EditValue);
                this.ShowDebtorInfo();
                // The grid is detached while the detail table is cleared and reloaded, then
                // reattached at the end of this block.
                this.yya.DataSource = null;
                try
                {
                    this.ytx.SalesDetail.Clear();
                }
                catch
                {
                }
                // The detail query is keyed by the strRecno argument, not by yrq read from the
                // header row.
                this.yoh.Parameters[bv.axad(18031)].Value = strRecno;
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                {
                    FrmMain.ConnectionStd.Open();
                }
                try
                {
                    // A failed query is swallowed, leaving the detail empty, so the else branch
                    // below then blanks the totals.
                    this.ytx.SalesDetail.Load(this.yoh.ExecuteReader());
                }
                catch
                {
                }
                // Closed here even if it was already open before this method ran.
                FrmMain.ConnectionStd.Close();
                if (this.ypu.Count > 0)
                {
                    this.SumTotal();
                    // AcceptChanges marks every loaded row as unchanged, so the totals written by
                    // SumTotal are not left as pending edits.
                    this.ypu.Table.AcceptChanges();
                    this.LoadInventoryCS(strRecno);
                }
                else
                {
                    this.ClearScrn();
                    // An order with no lines gets one empty new line so the grid has a row to
                    // edit.
                    this.BindingContext[this.ypu].AddNew();
                }
                this.yya.DataSource = this.ypu;
            }
            // zdz is shown only when CheckAttached reports an attachment for strRecno, and this
            // runs even when ytt had no current row.
            this.zdz.Visible = this.yqe.CheckAttached(strRecno, bv.axad(29791));
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Resets the four total boxes to zero, formatted as SumTotal formats them, and empties the
        /// ywa list.
        /// </summary>
        private void ClearScrn()
        {
            int num = 0;
            this.tbDiscAmt.Text = num.ToString(bv.axad(18363));
            this.tbSubTotal.Text = num.ToString(bv.axad(18363));
            this.tbTaxAmt.Text = num.ToString(bv.axad(18363));
            this.tbNetAmt.Text = num.ToString(bv.axad(18363));
            this.ywa.Items.Clear();
        }

        private void ShowDebtorInfo()
        {
            // Because & binds tighter than |, this reads as (!yql & yqh) | no header rows. For
            // example, yql false with yqh true returns at once, and so does an empty ytt whatever
            // the flags are.
            if (!this.yql & this.yqh | this.ytt.Count == 0)
            {
                return;
            }
            int position;
            position = this.BindingContext[this.ytu].Position;
            // ypv is set before the -1 check, so even an early return leaves ypv on the current
            // header row.
            this.ypv = (DataRowView)this.BindingContext[this.ytt].Current;
            ListBox.ObjectCollection objects;
            objects = this.ywa.Items;
            objects.Clear();
            if (position == -1)
            {
                return;
            }
            try
            {
                // Each of the five fields is listed only when it is non-blank after trimming.
                // DBNull gives an empty string and is skipped, and an exception on one field does
                // not stop the later ones.
                if (!string.IsNullOrEmpty(this.ytu[position][bv.axad(64258)].ToString().Trim()))
                {
                    this.ywa.Items.Add(this.ytu[position][bv.axad(64258)].ToString().Trim().TrimEnd());
                }
            }
            catch
            {
            }
            try
            {
                if (!string.IsNullOrEmpty(this.ytu[position][bv.axad(64318)].ToString().Trim()))
                {
                    this.ywa.Items.Add(this.ytu[position][bv.axad(64318)].ToString().Trim().TrimEnd());
                }
            }
            catch
            {
            }
            try
            {
                if (!string.IsNullOrEmpty(this.ytu[position][bv.axad(64308)].ToString().Trim()))
                {
                    this.ywa.Items.Add(this.ytu[position][bv.axad(64308)].ToString().Trim().TrimEnd());
                }
            }
            catch
            {
            }
            try
            {
                if (!string.IsNullOrEmpty(this.ytu[position][bv.axad(64290)].ToString().Trim()))
                {
                    this.ywa.Items.Add(this.ytu[position][bv.axad(64290)].ToString().Trim().TrimEnd());
                }
            }
            catch
            {
            }
            try
            {
                if (!string.IsNullOrEmpty(this.ytu[position][bv.axad(64292)].ToString().Trim()))
                {
                    // The fifth entry joins two columns with a separator string into one list
                    // line.
                    this.ywa.Items.Add(this.ytu[position][bv.axad(64292)].ToString().Trim().TrimEnd() + bv.axad(64479) + this.ytu[position][bv.axad(64464)].ToString().Trim().TrimEnd());
                }
            }
            catch
            {
            }
            if (this.yqh)
            {
                // Only when yqh is set, the delivery date becomes the main date plus
                // FrmMain.piExpiryDays; with 30 days that is one month ahead. This replaces any
                // date loaded earlier.
                this.dtpSODeliveryDate.Value = FrmMain.pdDate.AddDays(FrmMain.piExpiryDays);
            }
            try
            {
                this.yrz = this.ytu[position][bv.axad(43905)].ToString().Trim();
            }
            catch
            {
                this.yrz = "";
            }
            // Copying into the header goes on only when FrmMain.pbIsEmpty is true and either yqh
            // is set or yqf is set with focus inside yzv. With yqf set but focus elsewhere, the
            // method stops after the list and dates.
            if (!((this.yqh | (this.yqf && this.yzv.EditorContainsFocus)) & FrmMain.pbIsEmpty))
            {
                return;
            }
            this.ypv[bv.axad(18157)] = this.ytu[position][bv.axad(18157)];
            this.ypv[bv.axad(20148)] = this.ytu[position][bv.axad(20148)];
            this.ypv[bv.axad(20099)] = this.ytu[position][bv.axad(20099)];
            this.ypv[bv.axad(16512)] = this.ytu[position][bv.axad(16512)];
            this.ypv[bv.axad(20122)] = this.ytu[position][bv.axad(20122)];
            this.ypv[bv.axad(20221)] = this.ytu[position][bv.axad(20221)];
            // The source and target columns differ for these two fields, unlike the same-name
            // copies around them.
            this.ypv[bv.axad(20189)] = this.ytu[position][bv.axad(19628)];
            this.ypv[bv.axad(20014)] = this.ytu[position][bv.axad(64457)];
            this.ypv[bv.axad(16761)] = this.ytu[position][bv.axad(16761)];
            this.ypv[bv.axad(4342)] = this.ytu[position][bv.axad(4342)];
            string code;
            code = "";
            try
            {
                code = this.ytu[position][bv.axad(16761)].ToString().Trim();
            }
            catch
            {
            }
            // A blank value here fixes the rate at 1 and resets the selector to its first entry;
            // otherwise the customer's currency rate is looked up.
            if (string.IsNullOrEmpty(code))
            {
                this.yrm = 1d;
                this.cboInvAna5.SelectedIndex = 0;
                this.ypv[bv.axad(16723)] = 1;
            }
            else
            {
                this.SetExchangeRate(code);
            }
            int found;
            // Looks up yty by a ytu column. When it matches, the header's 17250 cell and yrp both
            // take that row's value. double.Parse is outside any try, so a non-numeric value there
            // throws to the caller.
            found = this.yty.Find(this.ytu[position][bv.axad(64448)]);
            if (found != -1)
            {
                this.ypv[bv.axad(17250)] = this.yty[found][bv.axad(17250)];
                this.yrp = double.Parse(this.yty[found][bv.axad(17250)].ToString());
            }
            this.ypv[bv.axad(20372)] = this.ytu[position][bv.axad(64258)];
            this.ypv[bv.axad(20449)] = this.ytu[position][bv.axad(64318)];
            this.ypv[bv.axad(20466)] = this.ytu[position][bv.axad(64308)];
            this.ypv[bv.axad(20431)] = this.ytu[position][bv.axad(64290)];
            this.ypv[bv.axad(20443)] = this.ytu[position][bv.axad(64292)];
            this.ypv[bv.axad(20277)] = this.ytu[position][bv.axad(64464)];
            this.ypv[bv.axad(20225)] = this.ytu[position][bv.axad(64452)];
            this.ypv[bv.axad(19620)] = this.ytu[position][bv.axad(19620)];
            this.ypv[bv.axad(35853)] = this.ytu[position][bv.axad(64511)];
            this.ypv[bv.axad(35865)] = this.ytu[position][bv.axad(64500)];
            this.ypv[bv.axad(16780)] = FrmMain.pbExclusive;
            // EndEdit commits the copied values to the header row before SumTotal reads them back
            // through ytt.
            this.ypv.EndEdit();
            this.yvy.SelectedIndex = 0;
            this.SumTotal();
        }

        /// <summary>
        /// Rebuilds the detail lines from another order found by the current ytu row's key. yqo
        /// stays false while rows are written and is set true only at the end. Header fields are
        /// copied, then lines, and quantity times unit price is recomputed per line.
        /// </summary>
        private void rSalesCopyData()
        {
            this.yqo = false;
            string strOrderNum;
            strOrderNum = "";
            double quantity;
            quantity = 0d;
            double unitPrice;
            unitPrice = 0d;
            // Removal runs from the last index down so the indexes still to be removed do not
            // shift.
            for (int num = this.ypu.Count - 1; num >= 0; num--)
            {
                this.BindingContext[this.ypu].RemoveAt(num);
            }
            this.ypv = (DataRowView)this.BindingContext[this.ytt].Current;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            this.you.Parameters[bv.axad(18157)].Value = this.ytu[this.BindingContext[this.ytu].Position][bv.axad(18157)];
            this.ypp = this.you.ExecuteReader();
            // Every name here must exist both in the reader and in the header row. One missing
            // column throws inside the try, which skips the rest of that row, including the order
            // number and EndEdit.
            string[] headerFields = new string[]
            {
                bv.axad(20148), bv.axad(20099), bv.axad(16512), bv.axad(20122), bv.axad(20221),
                bv.axad(20189), bv.axad(20014), bv.axad(20400), bv.axad(16780), bv.axad(18393),
                bv.axad(19669), bv.axad(17250), bv.axad(16814), bv.axad(19586), bv.axad(20449),
                bv.axad(20466), bv.axad(20431), bv.axad(20351), bv.axad(20372), bv.axad(20225),
                bv.axad(20443), bv.axad(20298), bv.axad(57232), bv.axad(19620), bv.axad(20277),
                bv.axad(18157), bv.axad(16761), bv.axad(16723)
            };
            // If the query returns several rows, each one overwrites the header, so the last row's
            // values and order number win.
            while (this.ypp.Read())
            {
                try
                {
                    foreach (string field in headerFields)
                    {
                        this.ypv[field] = this.ypp[field];
                    }
                    this.tbForeignRate.Text = this.ypp[bv.axad(20221)].ToString().Trim();
                    strOrderNum = this.ypp[bv.axad(18031)].ToString().Trim();
                    this.ypv.EndEdit();
                }
                catch
                {
                }
            }
            // The reader must be closed before ypp is reassigned to the detail query on the same
            // connection.
            this.ypp.Close();
            try
            {
                if (this.ypu.Count > 0)
                {
                    this.ytx.SalesDetail.Clear();
                }
            }
            catch
            {
            }
            // When no header row was read, the detail query runs with an empty order number.
            this.yoh.Parameters[bv.axad(18031)].Value = strOrderNum;
            this.ypp = this.yoh.ExecuteReader();
            while (this.ypp.Read())
            {
                try
                {
                    this.BindingContext[this.ypu].AddNew();
                    // From here ypv points at the new detail row, not the header. ShowDebtorInfo
                    // at the end sets it back to the header.
                    this.ypv = (DataRowView)this.BindingContext[this.ypu].Current;
                    try
                    {
                        quantity = double.Parse(this.ypp[bv.axad(18322)].ToString());
                    }
                    catch
                    {
                        quantity = 0d;
                    }
                    try
                    {
                        unitPrice = double.Parse(this.ypp[bv.axad(18361)].ToString());
                    }
                    catch
                    {
                        unitPrice = 0d;
                    }
                    // The line amount is quantity times unit price, for example 3 × 12.5 = 37.5.
                    // If either is 0, 0 is stored directly.
                    if (quantity != 0d & unitPrice != 0d)
                    {
                        this.ypv[bv.axad(18336)] = quantity * unitPrice;
                    }
                    else
                    {
                        this.ypv[bv.axad(18336)] = 0;
                    }
                    this.ypv[bv.axad(4542)] = this.ypp[bv.axad(4542)];
                    this.ypv[bv.axad(53507)] = bv.axad(29791);
                    this.ypv[bv.axad(53559)] = bv.axad(4579);
                    this.ypv[bv.axad(4525)] = this.ypp[bv.axad(4525)];
                    this.ypv[bv.axad(16602)] = quantity;
                    this.ypv[bv.axad(16636)] = this.ypp[bv.axad(16636)];
                    this.ypv[bv.axad(53563)] = this.ypp[bv.axad(53563)];
                    this.ypv[bv.axad(18361)] = unitPrice;
                    this.ypv[bv.axad(18279)] = this.ypp[bv.axad(18279)];
                    this.ypv[bv.axad(18387)] = this.ypp[bv.axad(18387)];
                    this.ypv[bv.axad(53722)] = this.ypp[bv.axad(53722)];
                    this.ypv[bv.axad(53514)] = this.ypp[bv.axad(53514)];
                    this.ypv[bv.axad(33428)] = this.ypp[bv.axad(33428)];
                    // Copied lines take this form's order number from zdb and the order date from
                    // dtpSODate, not the source order's values.
                    this.ypv[bv.axad(18031)] = this.zdb.Text;
                    // The same parsed quantity is written to both the 16602 and 18322 columns.
                    this.ypv[bv.axad(18322)] = quantity;
                    this.ypv[bv.axad(16512)] = this.ypp[bv.axad(16512)];
                    this.ypv[bv.axad(16555)] = this.ypp[bv.axad(16555)];
                    this.ypv[bv.axad(17250)] = this.ypp[bv.axad(17250)];
                    this.ypv[bv.axad(17172)] = this.ypp[bv.axad(17172)];
                    this.ypv[bv.axad(33108)] = this.ypp[bv.axad(33108)];
                    this.ypv[bv.axad(18393)] = this.ypp[bv.axad(18393)];
                    this.ypv[bv.axad(19815)] = this.ypp[bv.axad(19815)];
                    this.ypv[bv.axad(18471)] = this.dtpSODate.Value.Date;
                    this.ypv.EndEdit();
                }
                catch
                {
                }
            }
            this.ypp.Close();
            FrmMain.ConnectionStd.Close();
            this.SumTotal();
            this.yqo = true;
            // Called after yqo is set, so the header may again be refilled from ytu, subject to
            // ShowDebtorInfo's own checks.
            this.ShowDebtorInfo();
        }

        private void TextBoxDetail_GotFocus(object sender, EventArgs e)
        {
            // Reloads the record keyed by zdb.Text whenever yqn is set, discarding what is on
            // screen.
            if (this.yqn)
            {
                this.PopulateRecord(this.zdb.Text);
            }
        }

        private void TextBoxHeader_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.yqh || this.yqf)
            {
                return;
            }
            // Enter and Escape do not count as edits. Any other key, while neither yqh nor yqf is
            // set, starts editing and sets yqo.
            if (e.KeyChar == '\r' || e.KeyChar == '\x1b')
            {
                return;
            }
            this.EditRecord();
            this.yqo = true;
        }

        private void SelectionControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter sends a key string through SendKeys. yqp is set for every key, Enter
                // included.
                SendKeys.Send(bv.axad(64415));
            }
            this.yqp = true;
        }

        private void SelectionControl_MouseDown(object sender, MouseEventArgs e)
        {
            this.yqp = true;
        }

        private void DateControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send(bv.axad(64415));
            }
            // DateControl_ValueChanged acts only after yqq is set by a key or mouse press here, so
            // value changes made in code before the user touches the control do not start an edit.
            this.yqq = true;
        }

        private void DateControl_ValueChanged(object sender, EventArgs e)
        {
            bool editable;
            editable = !this.yqh && !this.yqf;
            if (editable & this.yqq)
            {
                this.EditRecord();
                this.yqo = true;
            }
        }

        private void DateControl_MouseDown(object sender, MouseEventArgs e)
        {
            this.yqq = true;
        }

        private void ListControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter moves focus forward. Up or Down, which change the list selection, start an
                // edit only while neither yqh nor yqf is set.
                this.ProcessTabKey(true);
            }
            else if ((e.KeyCode == Keys.Down | e.KeyCode == Keys.Up) && !this.yqh && !this.yqf)
            {
                this.EditRecord();
                this.yqo = true;
            }
            this.yqp = true;
        }

        private void TextBoxNum_GotFocus(object sender, System.EventArgs e)
        {
            // Reformats the number only while neither yqh nor yqf is set. Text that does not parse
            // is left as typed.
            if (this.yqf | this.yqh)
            {
                return;
            }
            try
            {
                TextBox textBox;
                textBox = (TextBox)sender;
                double result;
                result = double.Parse(textBox.Text);
                textBox.Text = result.ToString(bv.axad(18363));
            }
            catch
            {
            }
        }

        private void TextBoxNum_LostFocus(object sender, System.EventArgs e)
        {
            if (this.yqf | this.yqh)
            {
                return;
            }
            try
            {
                TextBox textBox;
                textBox = (TextBox)sender;
                int result;
                // int.Parse fails on text such as "12.5", so the text is left unchanged. Whole
                // numbers are formatted one way for tbSalesLedNo and another way for every other
                // box.
                result = int.Parse(textBox.Text);
                if (textBox.Name == this.tbSalesLedNo.Name)
                {
                    textBox.Text = result.ToString(bv.axad(18363));
                }
                else
                {
                    textBox.Text = result.ToString(bv.axad(321779));
                }
            }
            catch
            {
            }
        }

        private void TxtBox_DetailRate_LostFocus(object sender, EventArgs e)
        {
            decimal rate;
            // Unlike TextBoxNum_LostFocus, this formats only while yqh or yqf is set. It uses
            // decimal.TryParse, so bad text simply stays.
            if (this.yqh || this.yqf)
            {
                TextBox textBox = (TextBox)sender;
                if (decimal.TryParse(textBox.Text, out rate))
                {
                    textBox.Text = rate.ToString(bv.axad(18363));
                }
            }
        }

        private void TextBoxRemark_KeyPress(object sender, KeyPressEventArgs e)
        {
            // yqu is set on every key press, even when the flags or an Enter or Escape key then
            // stop the edit.
            this.yqu = true;
            if (this.yqh || this.yqf)
            {
                return;
            }
            if (e.KeyChar == '\r' || e.KeyChar == '\x1b')
            {
                return;
            }
            this.EditRecord();
            this.yqo = true;
        }

        private void TextBoxField_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.yqh || this.yqf)
            {
                return;
            }
            if (e.KeyChar == '\r' || e.KeyChar == '\x1b')
            {
                return;
            }
            this.EditRecord();
            this.yqo = true;
        }

        /// <summary>
        /// Delete starts an edit only while neither yqh nor yqf is set. Down and Return move focus
        /// forward and Up moves it back, whatever the flags are.
        /// </summary>
        private void TextBoxField_KeyDown(object sender, KeyEventArgs e)
        {
            bool editable;
            editable = !this.yqh && !this.yqf;
            if (editable & e.KeyCode == Keys.Delete)
            {
                this.EditRecord();
                this.yqo = true;
                return;
            }
            if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Return)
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
        /// yrm is re-read only when yqh or yqf is set and the rate was typed into, and yqs is
        /// cleared so the value is read once. Text that is not a number keeps yrm.
        /// </summary>
        private void TextBoxRate_Leave(object sender, EventArgs e)
        {
            bool active;
            active = this.yqh || this.yqf;
            if (active & this.yqs)
            {
                this.yqs = false;
                TextBox textBox = (TextBox)sender;
                double rate;
                if (double.TryParse(textBox.Text, out rate))
                {
                    this.yrm = rate;
                }
            }
        }

        private void TextBoxRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!this.yqh && !this.yqf && e.KeyChar != '\r' && e.KeyChar != '\x1b')
            {
                this.EditRecord();
                this.yqo = true;
            }
            // Escape sets yqs but Enter does not, so TextBoxRate_Leave re-reads the rate after any
            // typed character or Escape, never after Enter alone.
            if (e.KeyChar != '\r')
            {
                this.yqs = true;
            }
        }

        private void CheckBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.ProcessTabKey(true);
            }
            // Enter moves focus forward. Any key, like a mouse press, sets yqr so the next
            // CheckedChanged is treated as a user change.
            this.yqr = true;
        }

        private void CheckBox_MouseDown(object sender, MouseEventArgs e)
        {
            this.yqr = true;
        }

        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            bool editable;
            editable = !this.yqh && !this.yqf;
            // EditRecord runs only while neither yqh nor yqf is set, but totals are recomputed
            // whenever yqr is set, even in those modes.
            if (editable & this.yqr)
            {
                this.EditRecord();
            }
            if (this.yqr)
            {
                this.yqo = true;
                this.SumTotal();
            }
        }

        private void CheckBox_Enter(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            // The background is highlighted while focused and reset to ypt on leave.
            checkBox.BackColor = Color.AntiqueWhite;
        }

        private void CheckBox_Leave(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            checkBox.BackColor = this.ypt;
        }

        /// <summary>
        /// Clears yts.RowFilter so Find searches every row. It returns the 4525 column of the
        /// matching row and puts its 4542 column in yrs. yrs is reset first, so a miss leaves both
        /// empty.
        /// </summary>
        private string LookupCode(string code)
        {
            this.yts.RowFilter = "";
            int found;
            found = this.yts.Find(code);
            string result;
            result = "";
            this.yrs = "";
            if (found != -1)
            {
                this.yrs = this.yts[found][bv.axad(4542)].ToString().Trim();
                result = this.yts[found][bv.axad(4525)].ToString().Trim();
            }
            return result;
        }

        private double RoundAmount(double value)
        {
            // Rounds through decimal to FrmMain.piDecimal places using FrmMain.pMRound. As a
            // double, 2.675 is stored slightly below 2.675, but Convert.ToDecimal gives exactly
            // 2.675, so away-from-zero rounding yields 2.68. Values outside decimal range, or NaN,
            // throw.
            return Convert.ToDouble(Math.Round(Convert.ToDecimal(value), FrmMain.piDecimal, FrmMain.pMRound));
        }

        /// <summary>
        /// Recomputes the order totals from the lines in ypu. yrh collects gross amounts, yri
        /// discounts and yrk tax, then yrh is turned into the net total. A second pass sets
        /// child-line quantities from their parent lines, and both grids are refreshed at the end.
        /// </summary>
        private void SumTotal()
        {
            double charges;
            charges = 0d;
            this.yrh = 0d;
            this.yri = 0d;
            this.yrk = 0d;
            double amount;
            double discountRate;
            double discount;
            double tax;
            double taxRate;
            double netAmount;
            for (int num = 0; num < this.ypu.Count; num++)
            {
                amount = 0d;
                discountRate = 0d;
                discount = 0d;
                tax = 0d;
                taxRate = 0d;
                try
                {
                    amount = (double)this.ypu[num][bv.axad(18336)];
                }
                catch
                {
                }
                try
                {
                    discountRate = (double)this.ypu[num][bv.axad(16512)];
                }
                catch
                {
                }
                try
                {
                    taxRate = (double)this.ypu[num][bv.axad(17250)];
                }
                catch
                {
                }
                // A line with amount 0 is skipped entirely, so none of its stored discount or tax
                // is counted.
                if (amount == 0d)
                {
                    continue;
                }
                this.yrh += amount;
                if (discountRate != 0d)
                {
                    // A nonzero discount rate takes priority over the stored discount amount. For
                    // an amount of 100 at 10%, the discount is 10.00.
                    discount = this.RoundAmount(amount * discountRate / 100d);
                }
                else
                {
                    try
                    {
                        discount = (double)this.ypu[num][bv.axad(16555)];
                    }
                    catch
                    {
                    }
                }
                this.yri += discount;
                if (taxRate != 0d)
                {
                    // With checkBox1 checked, tax is added on top: (100 − 10) × 7% = 6.30.
                    // Unchecked, the tax is taken out of an inclusive price: 90 − 90/1.07 ≈ 5.89
                    // at two decimals.
                    if (this.checkBox1.Checked)
                    {
                        tax = this.RoundAmount((amount - discount) * taxRate / 100d);
                    }
                    else
                    {
                        netAmount = amount - discount;
                        tax = this.RoundAmount(netAmount - netAmount / (1d + taxRate / 100d));
                    }
                }
                this.yrk += tax;
                // Computed discount and tax are written back to the lines only while yqh or yqf is
                // set. Otherwise they only feed the totals.
                if (this.yqh || this.yqf)
                {
                    if (discountRate != 0d)
                    {
                        this.ypu[num][bv.axad(16555)] = discount;
                    }
                    this.ypu[num][bv.axad(17172)] = tax;
                    this.ypu[num].EndEdit();
                }
            }
            try
            {
                charges = (double)this.ytt[this.BindingContext[this.ytt].Position][bv.axad(20351)];
            }
            catch
            {
            }
            // yrn keeps only the first charge column, before the second one is added to charges.
            this.yrn = charges;
            try
            {
                charges += (double)this.ytt[this.BindingContext[this.ytt].Position][bv.axad(20298)];
            }
            catch
            {
            }
            taxRate = 0d;
            try
            {
                taxRate = (double)this.ytt[this.BindingContext[this.ytt].Position][bv.axad(17250)];
            }
            catch
            {
            }
            // When ytz is checked, tax is recomputed once on the order total at the header rate,
            // replacing the per-line sum. A zero header rate also zeroes every line's tax and tax
            // rate.
            if (this.ytz.Checked)
            {
                if (this.checkBox1.Checked)
                {
                    this.yrk = this.RoundAmount((this.yrh - this.yri) * taxRate / 100d);
                }
                else
                {
                    netAmount = this.yrh - this.yri;
                    this.yrk = this.RoundAmount(netAmount - netAmount / (1d + taxRate / 100d));
                }
                if (taxRate == 0d)
                {
                    for (int num = 0; num < this.ypu.Count; num++)
                    {
                        this.ypu[num][bv.axad(17172)] = 0;
                        this.ypu[num][bv.axad(17250)] = 0;
                        this.ypu[num].EndEdit();
                    }
                }
            }
            this.tbDiscAmt.Text = this.yrk.ToString(bv.axad(18363));
            this.tbSubTotal.Text = this.yri.ToString(bv.axad(18363));
            this.tbTaxAmt.Text = charges.ToString(bv.axad(18363));
            // Checked: net = gross − discount + tax + charges, for example 100 − 10 + 6.30 + 5 =
            // 101.30. Unchecked, tax is already inside the prices, so 100 − 10 + 5 = 95.
            if (this.checkBox1.Checked)
            {
                this.yrh = this.RoundAmount(this.yrh - this.yri + this.yrk + charges);
            }
            else
            {
                this.yrh = this.RoundAmount(this.yrh - this.yri + charges);
            }
            this.tbNetAmt.Text = this.yrh.ToString(bv.axad(18363));
            double quantity;
            double ratio;
            string parentKey;
            for (int num = 0; num < this.ypu.Count; num++)
            {
                quantity = 0d;
                ratio = 0d;
                parentKey = "";
                try
                {
                    quantity = (double)this.ypu[num][bv.axad(16602)];
                }
                catch
                {
                }
                // Lines whose 33108 value equals a set code and whose quantity is positive act as
                // parents. Each line whose 33428 value equals the parent's 4542 key gets quantity
                // = parent quantity × its 53563 ratio, for example 4 × 2.5 = 10, and the parent's
                // 18279 value. Children with a ratio of 0 or less are left unchanged.
                if (this.ypu[num][bv.axad(33108)].ToString().Trim() == bv.axad(18216) & quantity > 0d)
                {
                    parentKey = this.ypu[num][bv.axad(4542)].ToString();
                    for (int child = 0; child < this.ypu.Count; child++)
                    {
                        if (this.ypu[child][bv.axad(33428)].ToString().Trim() == parentKey)
                        {
                            try
                            {
                                ratio = (double)this.ypu[child][bv.axad(53563)];
                            }
                            catch
                            {
                                ratio = 0d;
                            }
                            if (ratio > 0d)
                            {
                                this.ypu[child][bv.axad(16602)] = quantity * ratio;
                                this.ypu[child][bv.axad(18279)] = this.ypu[num][bv.axad(18279)];
                                this.ypu[child].EndEdit();
                            }
                        }
                    }
                }
            }
            // This pass runs after the totals, so the new child quantities do not change amounts
            // until SumTotal runs again.
            this.yya.RefreshDataSource();
            this.yyw.RefreshDataSource();
        }
    }
}
