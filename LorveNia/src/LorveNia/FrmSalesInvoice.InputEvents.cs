/*
 * Loads one record into a form and reacts to user input on it. PopulateRecord empties the lines
 * bound through bbg, copies a row from one query over the current bgr row, then reads line rows
 * for the document number that row supplies and adds each as a new line, ending with bye() and
 * FillCustomerDetails(). The key, mouse and focus handlers share boolean fields: bbu and bbt
 * decide whether input starts an edit, while bce, bcf, bcg and bcc record that the user touched
 * the form, a grid column, a check box or a numeric box. Each handler that calls EditRecord() also
 * sets bcd. ProductBundle fills the bbg row at bct for one item, prices it by one of three paths
 * chosen by bea, and for one item type adds extra lines read for that item.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using static LorveNia.LorveNiaEnum;
using DevExpress.XtraEditors.Repository;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraGrid;

namespace LorveNia
{
    public partial class FrmSalesInvoice : MDIForm
    {
        private void PopulateRecord()
        {
            bcd = false;
            string sDocNo = "";
            double nQuantity = 0D;
            double nUnitPrice = 0D;

            // Delete all screen line first
            for (var r = bbg.Count - 1; r >= 0; r--)
            {
                // Removing from the last index down keeps the positions of the rows still to be
                // removed unchanged; counting upward while the list shrinks would skip rows.
                this.BindingContext[bbg].RemoveAt(r);
            }

            // The values read below are written into the current row of bgr, not into a new row.
            bbh = (DataRowView)this.BindingContext[bgr].Current;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                // The connection is opened only if closed, but it is closed again after the read,
                // so this method always leaves it closed.
                FrmMain.ConnectionStd.Open();
            }

            // The query parameter comes from the current row of bgs, which is a different binding
            // source from the bgr row being filled.
            ayd.Parameters[bv.axad(18157)].Value = bgs[this.BindingContext[bgs].Position][bv.axad(18157)];
            bbb = ayd.ExecuteReader();
            // If the query returns several rows, each overwrites the same bbh row and sDocNo keeps
            // the last one; if it returns none, sDocNo stays empty and the line query below runs
            // with an empty document number.
            while (bbb.Read())
            {
                // Any exception while copying, such as a missing column, silently ends the copy
                // for that reader row: the columns already assigned keep their values and EndEdit
                // is skipped.
                try
                {
                    bbh[bv.axad(20148)] = bbb[bv.axad(20148)];
                    bbh[bv.axad(20099)] = bbb[bv.axad(20099)];
                    bbh[bv.axad(16512)] = bbb[bv.axad(16512)];
                    bbh[bv.axad(20122)] = bbb[bv.axad(20122)];
                    bbh[bv.axad(20221)] = bbb[bv.axad(20221)];
                    bbh[bv.axad(20189)] = bbb[bv.axad(20189)];
                    bbh[bv.axad(20014)] = bbb[bv.axad(20014)];
                    bbh[bv.axad(20400)] = bbb[bv.axad(20400)];
                    bbh[bv.axad(16780)] = bbb[bv.axad(16780)];
                    bbh[bv.axad(18393)] = bbb[bv.axad(18393)];
                    bbh[bv.axad(19669)] = bbb[bv.axad(19669)];
                    bbh[bv.axad(17250)] = bbb[bv.axad(17250)];
                    bbh[bv.axad(16814)] = bbb[bv.axad(16814)];
                    bbh[bv.axad(19586)] = bbb[bv.axad(19586)];
                    bbh[bv.axad(20449)] = bbb[bv.axad(20449)];
                    bbh[bv.axad(20466)] = bbb[bv.axad(20466)];
                    bbh[bv.axad(20431)] = bbb[bv.axad(20431)];
                    bbh[bv.axad(20351)] = bbb[bv.axad(20351)];
                    bbh[bv.axad(20372)] = bbb[bv.axad(20372)];
                    bbh[bv.axad(20225)] = bbb[bv.axad(20225)];
                    bbh[bv.axad(20443)] = bbb[bv.axad(20443)];
                    bbh[bv.axad(20298)] = bbb[bv.axad(20298)];
                    bbh[bv.axad(57232)] = bbb[bv.axad(57232)];
                    bbh[bv.axad(19620)] = bbb[bv.axad(19620)];
                    bbh[bv.axad(20277)] = bbb[bv.axad(20277)];
                    bbh[bv.axad(18157)] = bbb[bv.axad(18157)];
                    bbh[bv.axad(16761)] = bbb[bv.axad(16761)];
                    bbh[bv.axad(16723)] = bbb[bv.axad(16723)];
                    bhe.Text = bbb[bv.axad(20221)].ToString().Trim();
                    // sDocNo comes from a column that is not copied into bbh; it is the only link
                    // to the line query that follows.
                    sDocNo = bbb[bv.axad(18031)].ToString().Trim();
                    bbh.EndEdit();
                }
                catch
                {
                }
            }

            bbb.Close();
            FrmMain.ConnectionStd.Close();
            try
            {
                if (bbg.Count > 0)
                {
                    bgv.SalesDetail.Clear();
                }
            }
            catch
            {
            }

            if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionDb.Open();
            }

            // The line query runs on FrmMain.ConnectionDb, a separate connection from the one used
            // for the first read.
            axv.Parameters[bv.axad(18031)].Value = sDocNo;
            DbDataReader reader = axv.ExecuteReader();
            while (reader.Read())
            {
                try
                {
                    this.BindingContext[bbg].AddNew();
                    // After AddNew the binding Current is the newly added row, so bbh now points
                    // at the line being built.
                    bbh = (DataRowView)this.BindingContext[bbg].Current;
                    try
                    {
                        // double.Parse uses the current culture; DBNull or non-numeric text throws
                        // and is caught, so the quantity falls back to 0.
                        nQuantity = double.Parse(reader[bv.axad(18322)].ToString());
                    }
                    catch
                    {
                        nQuantity = 0D;
                    }

                    try
                    {
                        nUnitPrice = double.Parse(reader[bv.axad(18361)].ToString());
                    }
                    catch
                    {
                        nUnitPrice = 0D;
                    }

                    // The amount column gets quantity times unit price, e.g. 3 and 12.5 give 37.5;
                    // when either is 0 it is written as 0.
                    if (nQuantity != 0D & nUnitPrice != 0D)
                    {
                        bbh[bv.axad(18336)] = nQuantity * nUnitPrice;
                    }
                    else
                    {
                        bbh[bv.axad(18336)] = 0;
                    }

                    bbh[bv.axad(4542)] = reader[bv.axad(4542)];
                    // These two columns get fixed values from bv.axad rather than values from the
                    // reader.
                    bbh[bv.axad(53507)] = bv.axad(29791);
                    bbh[bv.axad(53559)] = bv.axad(4579);
                    bbh[bv.axad(4525)] = reader[bv.axad(4525)];
                    bbh[bv.axad(16602)] = nQuantity;
                    bbh[bv.axad(16636)] = reader[bv.axad(16636)];
                    bbh[bv.axad(53563)] = reader[bv.axad(53563)];
                    bbh[bv.axad(18361)] = nUnitPrice;
                    bbh[bv.axad(18279)] = reader[bv.axad(18279)];
                    bbh[bv.axad(18387)] = reader[bv.axad(18387)];
                    bbh[bv.axad(53722)] = reader[bv.axad(53722)];
                    bbh[bv.axad(53514)] = reader[bv.axad(53514)];
                    bbh[bv.axad(33428)] = reader[bv.axad(33428)];
                    // The document number on each line is taken from brm.Text, not from sDocNo,
                    // and the date below is the date part of bij for every line.
                    bbh[bv.axad(18031)] = brm.Text;
                    bbh[bv.axad(18322)] = nQuantity;
                    bbh[bv.axad(16512)] = reader[bv.axad(16512)];
                    bbh[bv.axad(16555)] = reader[bv.axad(16555)];
                    bbh[bv.axad(17250)] = reader[bv.axad(17250)];
                    bbh[bv.axad(17172)] = reader[bv.axad(17172)];
                    bbh[bv.axad(33108)] = reader[bv.axad(33108)];
                    bbh[bv.axad(18393)] = reader[bv.axad(18393)];
                    bbh[bv.axad(19815)] = reader[bv.axad(19815)];
                    bbh[bv.axad(18471)] = bij.Value.Date;
                    // A failure on any assignment above skips EndEdit, but the row added by AddNew
                    // is not removed.
                    bbh.EndEdit();
                }
                catch
                {
                }
            }

            reader.Close();
            FrmMain.ConnectionDb.Close();
            // End routine to fetch all detail invoice

            bye();
            // bcd is false while the lines are rebuilt and is set true before FillCustomerDetails() runs.
            bcd = true;
            // FillCustomerDetails() runs only after bye() and after bcd is set true.
            FillCustomerDetails();
        }

        private void Form_Activated(object sender, EventArgs e)
        {
            if (this.bcb)
            {
                // Each activation reloads the record named in brm.Text while bcb is set, so
                // returning to the form rereads it.
                LoadRecord(this.brm.Text);
            }
        }

        /// <summary>
        /// The loop runs at most once and is used as an early exit. Unless bbu or bbt is set, any
        /// key other than Return or Escape runs EditRecord() and sets bcd.
        /// </summary>
        private void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            while (bbu != true)
            {
                if ((bbt | e.KeyChar == (char)Keys.Return | e.KeyChar == (char)Keys.Escape))
                {
                    return;
                }

                EditRecord();
                bcd = true;
                break;
            }
        }

        private void Form_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter is acted on at key-up by sending the key sequence held in bv.axad(64415).
                SendKeys.Send(bv.axad(64415));
            }

            // bce marks user input on the form. Date_ValueChanged and MonthCalendar_DateChanged
            // call EditRecord only once bce is set.
            bce = true;
        }

        private void Form_MouseMove(object sender, MouseEventArgs e)
        {
            // Mouse movement alone sets bce, so a later date change counts as user input even
            // without a key press.
            bce = true;
        }

        private void GrdCol_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send(bv.axad(64415));
            }

            // bcf marks user activity in a grid column; GrdCol_LostFocus calls EditRecord only
            // when it is set.
            bcf = true;
        }

        private void GrdCol_LostFocus(object sender, EventArgs e)
        {
            // EditRecord runs on leaving the column only when neither bbu nor bbt is set and the
            // column saw a key-up or mouse move.
            if ((bbu != true & bbt != true & bcf))
            {
                EditRecord();
                bcd = true;
            }
        }

        private void GrdCol_MouseMove(object sender, MouseEventArgs e)
        {
            bcf = true;
        }

        private void GrdCol_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter moves focus to the next control as Tab does; Up and Down instead start an
                // edit when bbt and bbu are both false.
                ProcessTabKey(true);
            }
            else if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Up)
            {
                if ((bbt | bbu) == false)
                {
                    EditRecord();
                    bcd = true;
                }
            }

            bce = true;
        }

        private void HandleDecimal_Validated(object sender, EventArgs e)
        {
            // decimal.TryParse uses the current culture; text that is not a number is left as it is.
            if (bbu | bbt)
            {
                var textBox = (TextBox)sender;
                decimal value;
                if (decimal.TryParse(textBox.Text, out value))
                {
                    // The text is rewritten with the format from bv.axad(18363), and only while
                    // bbu or bbt is set.
                    textBox.Text = value.ToString(bv.axad(18363));
                }
            }
        }

        private void HandleDecimal_Validating(object sender, EventArgs e)
        {
            // HandleDecimal_Validating and HandleDecimal_LostFocus both test and clear bcc, so
            // whichever runs first with bcc set does its work and the other skips it for that
            // edit.
            if ((bbu | bbt) & bcc)
            {
                bcc = false;
                var textBox = (TextBox)sender;
                double parsed;
                if (double.TryParse(textBox.Text, out parsed))
                {
                    // A value that does not parse leaves bdl unchanged.
                    bdl = parsed;
                }
            }
        }

        private void HandleDecimal_KeyPress(object sender, KeyPressEventArgs e)
        {
            while (bbu != true)
            {
                if ((bbt | e.KeyChar == (char)Keys.Return | e.KeyChar == (char)Keys.Escape))
                {
                    // break rather than return is used here so bcc is still updated below, even
                    // when no edit starts.
                    break;
                }

                EditRecord();
                bcd = true;
                break;
            }

            if (e.KeyChar != (char)Keys.Return)
            {
                // bcc is set by any key except Return, including while bbu is set, which arms the
                // Validating and LostFocus handlers.
                bcc = true;
            }
        }

        private void HandleDecimal_LostFocus(object sender, EventArgs e)
        {
            if ((bbu | bbt) & bcc)
            {
                bcc = false;
                var textBox = (TextBox)sender;
                double days = 0;
                try
                {
                    // TryParse does not throw; on failure it sets days to 0, so bkp gets bik's
                    // value. Text 30 puts bkp thirty days after bik, and 1.5 adds a day and a
                    // half, time of day included.
                    double.TryParse(textBox.Text, out days);
                }
                catch
                {
                }

                bkp.Value = bik.Value.AddDays(days);
            }
        }

        private void HandleInt_KeyPress(object sender, KeyPressEventArgs e)
        {
            while (bbu != true)
            {
                if ((bbt | e.KeyChar == (char)Keys.Return | e.KeyChar == (char)Keys.Escape))
                {
                    break;
                }

                EditRecord();
                bcd = true;
                break;
            }

            if (e.KeyChar != (char)Keys.Return)
            {
                // Same bcc rule as HandleDecimal_KeyPress: any key except Return arms the numeric
                // Validating and LostFocus handlers.
                bcc = true;
            }
        }

        private void HandleString_KeyPress(object sender, KeyPressEventArgs e)
        {
            while (bbu != true)
            {
                if ((bbt | e.KeyChar == (char)Keys.Return | e.KeyChar == (char)Keys.Escape))
                {
                    return;
                }

                EditRecord();
                bcd = true;
                break;
            }
        }

        private void HandleText_KeyPress(object sender, KeyPressEventArgs e)
        {
            // bci is set on every key press, before the bbu check, so it is set even when no edit
            // starts.
            bci = true;
            while (bbu != true)
            {
                if ((bbt | e.KeyChar == (char)Keys.Return | e.KeyChar == (char)Keys.Escape))
                {
                    return;
                }

                EditRecord();
                bcd = true;
                break;
            }
        }

        private void HandleString_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete starts an edit only when bbu and bbt are both false; otherwise it matches
            // none of the later checks and does nothing.
            if ((bbu | bbt) == false & e.KeyCode == Keys.Delete)
            {
                EditRecord();
                bcd = true;
                return;
            }

            if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Return)
            {
                // Down and Return move focus forward, Up moves it back, so the arrow keys step
                // through the fields.
                ProcessTabKey(true);
                return;
            }

            if (e.KeyCode == Keys.Up)
            {
                ProcessTabKey(false);
            }
        }

        private void HandleDecimal_KeyDown(object sender, KeyEventArgs e)
        {
            if ((bbu | bbt) == false & e.KeyCode == Keys.Delete)
            {
                EditRecord();
                bcd = true;
            }
        }

        private void Navigate_KeyDown(object sender, KeyEventArgs e)
        {
            // Unlike the Handle handlers, this only moves focus and never starts an edit.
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

        private void HandleDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            while (bbu != true)
            {
                if ((bbt | e.KeyChar == (char)Keys.Return | e.KeyChar == (char)Keys.Escape))
                {
                    return;
                }

                EditRecord();
                bcd = true;
                break;
            }
        }

        private void HandleLookup_KeyDown(object sender, KeyEventArgs e)
        {
            if ((bbu | bbt) == false & e.KeyCode == Keys.Delete)
            {
                EditRecord();
                bcd = true;
                return;
            }

            if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Return)
            {
                ProcessTabKey(true);
                return;
            }

            if (e.KeyCode == Keys.Up)
            {
                ProcessTabKey(false);
                return;
            }

            // F5 calls bzo() only while bjg is visible.
            if (e.KeyCode == Keys.F5 & bjg.Visible)
            {
                bzo();
            }
        }

        private void Form_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right-click moves focus to bgk.
                bgk.Focus();
            }
        }

        private void CheckBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            var checkBox = (CheckBox)sender;
            if (e.KeyChar == (char)Keys.Return)
            {
                ProcessTabKey(true);
            }

            // bcg is set by any key in the check box, Return included, and by mouse movement over
            // it.
            bcg = true;
        }

        private void CheckBox_MouseMove(object sender, MouseEventArgs e)
        {
            bcg = true;
        }

        private void CheckBox_LostFocus(object sender, EventArgs e)
        {
            // EditRecord runs only when bbu and bbt are both false, but bcd and bye() follow
            // whenever bcg is set, in either mode.
            if ((bbu | bbt) == false & bcg)
            {
                EditRecord();
            }

            if (bcg)
            {
                bcd = true;
                bye();
            }
        }

        private void CheckBoxPrint_LostFocus(object sender, EventArgs e)
        {
            if ((bbu | bbt) == false & bcg)
            {
                EditRecord();
            }

            // Unlike CheckBox_LostFocus, bcd is set here even when bcg is false.
            bcd = true;
            if (bcg)
            {
                // The message is shown only when bja is checked, bbg has at least one row and
                // FrmMain.pbIsWarningOn is true; bye() still runs in every case where bcg is set.
                if (bja.Checked)
                {
                    if (bbg.Count > 0)
                    {
                        if (FrmMain.pbIsWarningOn)
                        {
                            bbq.SendMessageBox(ErrorMessage.Please_print_before_closing);
                        }
                    }
                }

                bye();
            }
        }

        private void CheckBox_GotFocus(object sender, EventArgs e)
        {
            var checkBox = (CheckBox)sender;
            // The highlight set on focus is undone in CheckBox_Leave by restoring bbf.
            checkBox.BackColor = Color.AntiqueWhite;
        }

        private void CheckBox_Leave(object sender, EventArgs e)
        {
            var checkBox = (CheckBox)sender;
            checkBox.BackColor = bbf;
        }

        private string GetLineAccNo(string TheCode)
        {
            // The filter is cleared so Find searches every row of bgq rather than a filtered
            // subset.
            bgq.RowFilter = "";
            int index;
            string name = "";
            index = bgq.Find(TheCode);
            // bdt is reset first, so it ends up empty when the code is not found, and the method
            // returns an empty name in that case.
            bdt = "";
            if (index != -1)
            {
                bdt = bgq[index][bv.axad(4542)].ToString().Trim();
                name = bgq[index][bv.axad(4525)].ToString().Trim();
            }

            return name;
        }

        private void ProductBundle(string pszItemNo)
        {
            double nFinalAmount = 0;
            double dMarkup = 0;
            double dCost = 0;
            double nDefaultPrice = 0;
            double nAmount = 0;

            bbg[bct].Row[bv.axad(4542)] = pszItemNo;
            bbg[bct].Row[bv.axad(53507)] = bv.axad(29791);
            bbg[bct].Row[bv.axad(53559)] = bv.axad(4579);
            // This column starts as a value from the current bgr row and may be replaced by the
            // lookup result when FrmMain.pbIsLPDiscount is set.
            bbg[bct].Row[bv.axad(16512)] = bgr[this.BindingContext[bgr].Position][bv.axad(20221)];

            if (bcw == 2) bbg[bct].Row[bv.axad(52473)] = true;

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            ayf.Parameters[bv.axad(4542)].Value = pszItemNo;
            bbb = ayf.ExecuteReader();
            int nNewRow;
            var psz_ItemType = "";

            bool bByQuantity = false;
            bool bTaxIncl = false;
            try
            {
                // The unboxing cast throws for DBNull or any non-double value and leaves nAmount
                // at 0; a 0 here makes the method treat the row as new, setting quantities to 1
                // and writing prices below.
                nAmount = (double)bbg[bct].Row[bv.axad(16602)];
            }
            catch
            {
            }

            while (bbb.Read())
            {
                try
                {
                    // The description source is picked in order: FrmMain.pbIsNoPOSODesc first,
                    // then FrmMain.pbIsEngThai with a column chosen by FrmMain.psLanguage,
                    // otherwise a fixed column.
                    if (FrmMain.pbIsNoPOSODesc)
                    {
                        bbg[bct].Row[bv.axad(4525)] = bbb[bv.axad(4525)];
                        bbg[bct].Row[bv.axad(17936)] = bbb[bv.axad(59201)];
                    }
                    else if (FrmMain.pbIsEngThai)
                    {
                        if (FrmMain.psLanguage == bv.axad(4583))
                        {
                            bbg[bct].Row[bv.axad(4525)] = bbb[bv.axad(58531)];
                        }
                        else
                        {
                            bbg[bct].Row[bv.axad(4525)] = bbb[bv.axad(59208)];
                        }
                    }
                    else
                    {
                        bbg[bct].Row[bv.axad(4525)] = bbb[bv.axad(59208)];
                    }

                    bbg[bct].Row[bv.axad(19815)] = bbb[bv.axad(19815)];
                    bbg[bct].Row[bv.axad(19751)] = bbb[bv.axad(19751)];
                    if (nAmount == 0D)
                    {
                        bbg[bct].Row[bv.axad(16602)] = 1;
                        bbg[bct].Row[bv.axad(18322)] = 1;
                        bbg[bct].Row[bv.axad(18874)] = 1;
                    }

                    bbg[bct].Row[bv.axad(18279)] = FrmMain.pszLocation;
                    // The trimmed type picks the column for the next value and decides whether
                    // extra lines are added after pricing.
                    psz_ItemType = bbb[bv.axad(33108)].ToString().Trim();
                    try
                    {
                        // A failed cast leaves bByQuantity at its previous value, false unless an
                        // earlier reader row set it.
                        bByQuantity = (bool)bbb[bv.axad(85016)];
                    }
                    catch
                    {
                    }

                    bbg[bct].Row[bv.axad(33108)] = bbb[bv.axad(33108)];

                    try
                    {
                        if (psz_ItemType == bv.axad(64356) || psz_ItemType == bv.axad(33145))
                        {
                            bbg[bct].Row[bv.axad(18387)] = bbb[bv.axad(18387)].ToString();
                        }
                        else
                        {
                            bbg[bct].Row[bv.axad(18387)] = bbb[bv.axad(58779)].ToString();
                        }
                    }
                    catch
                    {
                        // On any failure the value falls back to the Code of the first entry in
                        // bfc.
                        var Misc = new MiscTable();
                        Misc = (MiscTable)bfc[0];
                        bbg[bct].Row[bv.axad(18387)] = Misc.Code;
                    }

                    try
                    {
                        // A failed parse leaves the previous value, 0 unless an earlier reader row
                        // set it; the same holds for the cost, tax flag and markup below.
                        nDefaultPrice = double.Parse(bbb[bv.axad(85014)].ToString());
                    }
                    catch
                    {
                    }

                    try
                    {
                        dCost = double.Parse(bbb[bv.axad(85005)].ToString());
                    }
                    catch
                    {
                    }

                    try
                    {
                        bTaxIncl = (bool)bbb[bv.axad(85055)];
                    }
                    catch
                    {
                    }

                    try
                    {
                        dMarkup = double.Parse(bbb[bv.axad(33032)].ToString());
                    }
                    catch
                    {
                    }

                    try
                    {
                        bbg[bct].Row[bv.axad(53722)] = (bool)bbb[bv.axad(53722)];
                    }
                    catch
                    {
                        bbg[bct].Row[bv.axad(53722)] = false;
                    }

                    try
                    {
                        bbg[bct].Row[bv.axad(53514)] = (bool)bbb[bv.axad(53514)];
                    }
                    catch
                    {
                        bbg[bct].Row[bv.axad(53514)] = false;
                    }

                    // The value comes from the current bgr row when that is not empty; otherwise
                    // it is looked up in bgw, and if the lookup fails the row's value is left
                    // unchanged.
                    if (string.IsNullOrEmpty(bgr[this.BindingContext[bgr].Position][bv.axad(17250)].ToString()))
                    {
                        nNewRow = bgw.Find(bbb[bv.axad(64448)].ToString().Trim());
                        if (nNewRow != -1)
                        {
                            bbg[bct].Row[bv.axad(17250)] = bgw[nNewRow][bv.axad(17250)];
                        }
                    }
                    else
                    {
                        bbg[bct].Row[bv.axad(17250)] = bgr[this.BindingContext[bgr].Position][bv.axad(17250)];
                    }
                }
                catch (Exception ex)
                {
                    // An error shows its message and reading moves on to the next row, with
                    // assignments made before the error kept.
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }

            bbb.Close();

            // Pricing depends on bea: equal to beb runs ayh with the item and the bgr row's key,
            // equal to bec uses the item's default price, and any other value runs ayg with the
            // item, bea and bij's date.
            if (bea == beb)
            {
                ayh.Parameters[bv.axad(4542)].Value = pszItemNo;
                ayh.Parameters[bv.axad(18157)].Value = bgr[this.BindingContext[bgr].Position][bv.axad(18157)];
                try
                {
                    // A null scalar makes ToString throw; the exception is caught and nFinalAmount
                    // stays 0, so the default price is used below.
                    nFinalAmount = double.Parse(ayh.ExecuteScalar().ToString());
                }
                catch
                {
                }

                if (FrmMain.pbIsLPDiscount && nFinalAmount > 0)
                {
                    bbg[bct].Row[bv.axad(16512)] = nFinalAmount;
                    // With the discount option on and a positive result, the result goes into the
                    // row and the line price becomes the default price instead.
                    nFinalAmount = nDefaultPrice;
                }
            }
            else if (bea == bec)
            {
                nFinalAmount = nDefaultPrice;
            }
            else
            {
                ayg.Parameters[bv.axad(4542)].Value = pszItemNo;
                ayg.Parameters[bv.axad(43905)].Value = bea;
                ayg.Parameters[bv.axad(18471)].Value = bij.Value.Date;
                try
                {
                    nFinalAmount = double.Parse(ayg.ExecuteScalar().ToString());
                }
                catch
                {
                }
            }

            // if no price then assign default price
            if (nFinalAmount == 0)
            {
                // For example, if the lookup returns nothing and the default price is 25, the line
                // is priced at 25.
                nFinalAmount = nDefaultPrice;
            }

            if (nAmount == 0D)
            {
                // Prices are written only for rows treated as new, so a line that already had an
                // amount keeps its price.
                bbg[bct].Row[bv.axad(18361)] = nFinalAmount;
                bbg[bct].Row[bv.axad(18336)] = nFinalAmount;
            }

            if (bTaxIncl)
            {
                // With the tax flag set the value is (1 + cost/100) times markup, e.g. cost 7 and
                // markup 100 give 107, rounded to FrmMain.piDecimal places with FrmMain.pMRound;
                // Math.Round throws if the decimals are outside 0 to 15.
                bbg[bct].Row[bv.axad(19774)] = Math.Round((1D + dCost / 100D) * dMarkup, FrmMain.piDecimal, FrmMain.pMRound);
            }
            else
            {
                bbg[bct].Row[bv.axad(19774)] = dCost;
            }
            bbg[bct].EndEdit();

            // For this item type each row from azh becomes a new line with zero prices, a quantity
            // copied into two columns, and pszItemNo stored in one column.
            if (psz_ItemType == bv.axad(18216))
            {
                azh.Parameters[bv.axad(4542)].Value = pszItemNo;
                bbb = azh.ExecuteReader();
                while (bbb.Read())
                {
                    BindingContext[bbg].AddNew();
                    bbh = (DataRowView)BindingContext[bbg].Current;
                    bbh[bv.axad(4542)] = bbb[bv.axad(85033)];
                    bbh[bv.axad(4525)] = bbb[bv.axad(4525)];
                    bbh[bv.axad(16602)] = bbb[bv.axad(16602)];
                    bbh[bv.axad(53563)] = bbb[bv.axad(16602)];
                    bbh[bv.axad(18387)] = bbb[bv.axad(18387)];
                    bbh[bv.axad(18361)] = 0;
                    bbh[bv.axad(18336)] = 0;
                    if (bByQuantity)
                    {
                        // The type given to each added line depends on the flag read for the item
                        // itself, not on the added line's own data.
                        bbh[bv.axad(33108)] = bv.axad(4577);
                    }
                    else
                    {
                        bbh[bv.axad(33108)] = bv.axad(64267);
                    }

                    try
                    {
                        bbh[bv.axad(53514)] = (bool)bbb[bv.axad(53514)];
                    }
                    catch
                    {
                        bbh[bv.axad(53514)] = false;
                    }

                    bbh[bv.axad(33428)] = pszItemNo;
                    bbh[bv.axad(18279)] = FrmMain.pszLocation;
                    bbh.EndEdit();
                }

                bbb.Close();
            }

            FrmMain.ConnectionStd.Close();
            // Both grids are refreshed so the changed row and any added lines show at once.
            bmf.RefreshDataSource();
            bnc.RefreshDataSource();
            // bdt ends holding the item number, whereas GetLineAccNo leaves it holding a looked-up
            // code.
            bdt = pszItemNo;
        }

        private void Date_ValueChanged(object sender, EventArgs e)
        {
            if ((bbu | bbt) == false & bce)
            {
                EditRecord();
                bcd = true;
            }

            // While bbu or bbt is set, a due date in bik earlier than bij is reset to bij's date.
            // TimeSpan.Days drops any partial day, so a gap of only 10 hours earlier gives 0 and
            // is left alone.
            if (bbu | bbt)
            {
                var dueDate = bik.Value;
                var span = dueDate.Subtract(bij.Value);
                if (span.Days < 0)
                {
                    bik.Value = bij.Value.Date;
                }
            }
        }

        private void MonthCalendar_DateChanged(object sender, EventArgs e)
        {
            // EditRecord runs only once bce shows the user has touched the form, so changes made
            // in code before that do not start an edit.
            if ((bbu | bbt) == false & bce)
            {
                EditRecord();
                bcd = true;
            }
        }
    }
}
