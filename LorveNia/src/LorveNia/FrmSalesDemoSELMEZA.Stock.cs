/*
 * Checks and books stock for the lines of a sales form, and handles its checks, lookups, report
 * editing and window events. Lines live in rrz and ryx and items in rzg, and most queries run over
 * FrmMain.ConnectionStd, which is opened when closed and closed after use. sls and smk query stock
 * for each line and report every shortfall; sls writes through rrg inside FrmMain.pTransaction,
 * and only while rsn is set. smi turns the selected rzg row into a new rrz line and then calls
 * sju. sly hides rvv, and ResizeEnd, Shown and smd show it again, while shc carries the maximized
 * state from smc to sly.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using static LorveNia.LorveNiaEnum;
namespace LorveNia
{
    public partial class FrmSalesDemoSELMEZA : MDIForm
    {
        /// <summary>
        /// Checks every line in ryx against stock and books it. The filter is cleared first so
        /// hidden lines are included. A line is reported through ErrMsg and not booked when no stock
        /// record comes back, the quantity found is 0, or it is below the line quantity.
        /// </summary>
        private void sls()
        {
            DataView dataView = this.ryx;
            string text = "";
            dataView.RowFilter = text;
            // The commands join the shared transaction only when there is at least one line. With
            // zero lines the loop below does nothing and the commands are left as they were.
            int count = this.ryx.Count;
            int num = 0;
            if (count > num)
            {
                OdbcCommand odbcCommand = this.rrh;
                OdbcTransaction transaction = FrmMain.pTransaction;
                odbcCommand.Transaction = transaction;
                this.rrg.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < this.ryx.Count; i++)
            {
                // num3 is the stock found and num5 the integer read with it. flag stays true until
                // a stock row is read. All three are reset for each line.
                double num2;
                double num3 = 0.0;
                int num5 = 0;
                bool flag = true;
                try
                {
                    // Unboxing needs a stored double. A DBNull, or a value of another numeric
                    // type, throws here, and the line is skipped with no message and no booking.
                    num2 = (double)this.ryx[i][bv.axad(16602)];
                }
                catch
                {
                    continue;
                }
                // rrh is keyed by four line values, each copied from the line column of the same
                // name into the parameter of that name.
                this.rrh.Parameters[bv.axad(4542)].Value = this.ryx[i][bv.axad(4542)];
                this.rrh.Parameters[bv.axad(36322)].Value = this.ryx[i][bv.axad(36322)];
                this.rrh.Parameters[bv.axad(36280)].Value = this.ryx[i][bv.axad(36280)];
                this.rrh.Parameters[bv.axad(18279)].Value = this.ryx[i][bv.axad(18279)];
                // rru is a form field shared with other methods. It is closed once this line is
                // handled, before rrh runs for the next line.
                this.rru = this.rrh.ExecuteReader();
                // Only the first returned row is read. When none comes back, num3 stays 0 and flag
                // stays true, so the line is reported below.
                if (this.rru.Read())
                {
                    try
                    {
                        // The value goes through ToString and double.Parse in the current culture.
                        // Any failure, DBNull included, leaves 0, which the test below treats as
                        // no stock.
                        num3 = double.Parse(this.rru[bv.axad(4160)].ToString());
                    }
                    catch
                    {
                        num3 = 0.0;
                    }
                    try
                    {
                        // A value that is not an integer only shows a message box. num5 keeps 0,
                        // and the line can still be booked with it.
                        num5 = int.Parse(this.rru[bv.axad(36886)].ToString());
                    }
                    catch (Exception ex5)
                    {
                        MessageBox.Show(ex5.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    flag = false;
                }
                this.rru.Close();
                // Example: a line quantity of 8 with stock 5 gives 5 - 8 = -3, so the line is
                // reported. Stock 8 gives 0, which passes, so exactly enough stock is accepted.
                if (num3 == 0.0 || num3 - num2 < 0.0 || flag)
                {
                    // The message joins fixed text pieces with the four key values used for the
                    // lookup, so the reported line can be identified.
                    this.ErrMsg(string.Concat(new string[]
                    {
                        bv.axad(61048),
                        this.ryx[i][bv.axad(4542)].ToString(),
                        bv.axad(61036),
                        this.ryx[i][bv.axad(36322)].ToString(),
                        bv.axad(60954),
                        this.ryx[i][bv.axad(36280)].ToString(),
                        bv.axad(60947),
                        this.ryx[i][bv.axad(18279)].ToString()
                    }));
                    continue;
                }
                // rrg receives the stock found, the line quantity and the integer from the stock
                // row.
                this.rrg.Parameters[bv.axad(33151)].Value = num3;
                this.rrg.Parameters[bv.axad(51038)].Value = num2;
                this.rrg.Parameters[bv.axad(36886)].Value = num5;
                try
                {
                    // When rsn is false, nothing is written and nothing is reported, so the line
                    // passes the check silently.
                    if (this.rsn)
                    {
                        this.rrg.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    // A failed write is reported, and the loop goes on with the next line. Writes
                    // already made stay within FrmMain.pTransaction.
                    this.ErrMsg(ex.Message);
                }
            }
        }
        /// <summary>
        /// Returns false when any rrz line whose column 33108 holds one of two values has an empty
        /// column 17936. One message is shown per such line, so several lines give several
        /// messages. A DBNull value converts to an empty string and counts as empty.
        /// </summary>
        private bool slt()
        {
            bool result = true;
            for (int i = 0; i < this.rrz.Count; i++)
            {
                if (this.rrz[i][bv.axad(33108)].ToString() == bv.axad(33088) || this.rrz[i][bv.axad(33108)].ToString() == bv.axad(33145))
                {
                    if (string.IsNullOrEmpty(this.rrz[i][bv.axad(17936)].ToString()))
                    {
                        result = false;
                        MessageBox.Show(FrmMain.GetWord(bv.axad(60940)) + bv.axad(57442) + this.rrz[i][bv.axad(4542)].ToString() + bv.axad(64276), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            return result;
        }
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            this.slv();
        }
        /// <summary>
        /// Fills the list from the first column of each rri row, trimmed; a row whose value cannot
        /// be read is left out. The connection is closed afterwards even when it was already open
        /// on entry.
        /// </summary>
        private void slv()
        {
            ArrayList arrayList = new ArrayList();
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            this.rru = this.rri.ExecuteReader();
            while (this.rru.Read())
            {
                try
                {
                    arrayList.Add(this.rru[0].ToString().Trim());
                }
                catch
                {
                }
            }
            this.rru.Close();
            FrmMain.ConnectionStd.Close();
            using (FrmLastNumber frmLastNumber = new FrmLastNumber())
            {
                string text = this.sgr.Text;

                frmLastNumber.Text = text;
                frmLastNumber.ListBoxLastNumber.DataSource = arrayList;
                frmLastNumber.ShowDialog(this);
                // The dialog reports the chosen entry in szNumber. With rsh set and a number
                // chosen, rvz is emptied and the result of rse.AddNumber is inserted, which
                // becomes the whole text because the box is now empty.
                if (this.rsh && !string.IsNullOrEmpty(frmLastNumber.szNumber))
                {
                    this.rvz.ResetText();
                    this.rvz.SelectedText = this.rse.AddNumber(frmLastNumber.szNumber);
                }
            }
        }
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.slx();
        }
        /// <summary>
        /// Collects missing numbers from rse, through GetMissingNumberSO with a fixed argument when
        /// rvz has focus and through GetMissingNumberTax otherwise. They are offered in the same
        /// dialog as slv, and the wait cursor covers only the collecting.
        /// </summary>
        private void slx()
        {
            Cursor.Current = Cursors.WaitCursor;
            ArrayList arrayList = new ArrayList();
            if (this.rvz.Focused)
            {
                this.rse.GetMissingNumberSO(arrayList, bv.axad(318905));
            }
            else
            {
                this.rse.GetMissingNumberTax(arrayList);
            }
            Cursor.Current = Cursors.Default;
            using (FrmLastNumber frmLastNumber = new FrmLastNumber())
            {
                string text = this.sgq.Text;

                frmLastNumber.Text = text;
                frmLastNumber.ListBoxLastNumber.DataSource = arrayList;
                frmLastNumber.ShowDialog(this);
                // Whichever list was shown, the chosen number goes into rvz as it is, without
                // rse.AddNumber.
                if (this.rsh && !string.IsNullOrEmpty(frmLastNumber.szNumber))
                {
                    this.rvz.ResetText();
                    this.rvz.SelectedText = frmLastNumber.szNumber;
                }
            }
        }
        private void sly(object sender, EventArgs e)
        {
            // Returns at once while shc is set and rsw is not. smc stores the maximized state in
            // shc and the Move handler clears it, so this work is skipped while a maximized state
            // is stored.
            if (this.shc && !this.rsw)
            {
                return;
            }
            // rvv is hidden here and made visible again by ResizeEnd, Shown or smd.
            this.rvv.Visible = false;
            if (FrmMain.pbFontChange)
            {
                // Controls are resized through rse only while FrmMain.pbFontChange is set, using
                // the stored values rsz and rsy.
                this.rse.ControlsSizeGet(this, this.rsz, this.rsy);
            }

            // Select(0, 0) puts the caret at the start with nothing selected, so no text is left
            // highlighted after the layout changes.
            this.rvz.Select(0, 0);
            this.rwu.Select(0, 0);
            this.rwv.Select(0, 0);
            this.sfw.Select(0, 0);
            this.rye.Select(0, 0);
            this.rxf.Select(0, 0);
            this.rxg.Select(0, 0);
            this.rxy.Select(0, 0);
            this.ryh.Select(0, 0);
            this.ryb.Select(0, 0);
            this.rzo.Select(0, 0);
            this.rzp.Select(0, 0);
            this.sfu.Select(0, 0);
        }
        private void FrmSalesDemoSELMEZA_ResizeEnd(object sender, EventArgs e)
        {
            this.rvv.Visible = true;
        }
        private void FrmSalesDemoSELMEZA_Shown(object sender, EventArgs e)
        {
            // sly hides rvv, so rvv is shown again right after, and focus goes to rvz.
            this.sly(sender, e);
            this.rvv.Visible = true;
            this.rvz.Select();
        }
        protected override void WndProc(ref Message m)
        {
            // 274 is WM_SYSCOMMAND. Masking WParam with 0xFFF0 drops the low four bits that
            // Windows uses internally; 61488 is SC_MAXIMIZE and 61728 is SC_RESTORE. Either
            // command clears FrmMain.pbIsMaximized, and a maximize sets it again, before the base
            // handler processes the message. Other commands leave the flag unchanged.
            int msg = m.Msg;
            int num = 274;
            if (msg == num)
            {
                if (((int)m.WParam & 0xFFF0) == 61728 || ((int)m.WParam & 0xFFF0) == 61488)
                {
                    FrmMain.pbIsMaximized = false;
                    if (((int)m.WParam & 0xFFF0) == 61488)
                    {
                        FrmMain.pbIsMaximized = true;
                    }
                }
            }
            base.WndProc(ref m);
        }
        /// <summary>
        /// When pbIsMaximized and shc are both set, no thread starts. Otherwise shc is reset, the
        /// worker is told whether this form is maximized now, and Run runs on a new thread so the
        /// UI thread is not held.
        /// </summary>
        private void FrmSalesDemoSELMEZA_Move(object sender, EventArgs e)
        {
            FrmSalesDemoSELMEZA.ResizeWorker worker = new FrmSalesDemoSELMEZA.ResizeWorker();
            worker.form = this;
            if (FrmMain.pbIsMaximized && this.shc)
            {
                return;
            }
            // Clearing shc lets sly run again until smc stores a new maximized state.
            this.shc = false;
            worker.maximized = false;
            if (this.WindowState == FormWindowState.Maximized)
            {
                worker.maximized = true;
            }
            ThreadStart start = new ThreadStart(worker.Run);
            new Thread(start).Start();
        }
        /// <summary>
        /// Waits 200 ms, stores the maximized flag in shc, then shows rvv through smd. Invoke runs
        /// smd on the thread that owns rvv and waits for it to finish.
        /// </summary>
        private void smc(bool maximized)
        {
            int millisecondsTimeout = 200;
            Thread.Sleep(millisecondsTimeout);
            this.shc = maximized;
            try
            {
                // Any exception from Invoke, for example when the control has been disposed
                // meanwhile, is swallowed.
                this.rvv.Invoke(new MethodInvoker(this.smd));
            }
            catch
            {
            }
        }
        private void smd()
        {
            this.rvv.Visible = true;
        }
        /// <summary>
        /// Text that is not a number in the current culture leaves rtk as it was.
        /// </summary>
        private void textBox6_Enter(object sender, EventArgs e)
        {
            // rsu marks that the field was entered, so the Leave handler compares against rtk only
            // after an Enter has stored it.
            this.rsu = true;
            double num;
            if (double.TryParse(this.rws.Text, out num))
                this.rtk = num;
        }
        /// <summary>
        /// Both values are rounded to piDecimalC digits first, so smaller edits change nothing.
        /// Example with 2 digits: 1.234 and 1.2349 both give 1.23. A real change is written to
        /// every line, then sju runs once. Text that is not a number changes no line. rsu is cleared
        /// on every leave.
        /// </summary>
        private void textBox6_Leave(object sender, EventArgs e)
        {
            double num2;
            if (this.rsu && double.TryParse(this.rws.Text, out num2))
            {
                if (Math.Round(this.rtk, FrmMain.piDecimalC) != Math.Round(num2, FrmMain.piDecimalC))
                {
                    for (int i = 0; i < this.rrz.Count; i++)
                    {
                        this.rrz[i][bv.axad(16512)] = num2;
                        // Each row edit is committed before sju runs over the lines.
                        this.rrz[i].EndEdit();
                    }
                    this.sju();
                }
            }
            this.rsu = false;
        }
        private void button4_Click(object sender, EventArgs e)
        {
            this.smh();
            this.SetStatusBar();
        }
        /// <summary>
        /// Loads the sales details for the date range chosen in rzb and rze, then reapplies the
        /// item filter through smp.
        /// </summary>
        private void smh()
        {
            DateTime value = this.rzb.Value;
            // The round trip through ToShortDateString and Parse drops the time of day. The end
            // day gets one more day, so a range from day A at 14:20 to day B at 09:00 becomes A at
            // 00:00 to the midnight after B.
            DateTime dateTime = DateTime.Parse(value.ToShortDateString());
            DateTime value2 = this.rze.Value;
            DateTime dateTime2 = DateTime.Parse(value2.ToShortDateString());
            dateTime2 = dateTime2.AddDays(1.0);
            this.rrm.Parameters[bv.axad(17551)].Value = dateTime;
            this.rrm.Parameters[bv.axad(17541)].Value = dateTime2;
            try
            {
                // Old rows are removed first, so Load does not leave rows from an earlier range
                // beside the new ones. Errors here are ignored.
                if (this.rwj.SalesDetail1.Rows.Count > 0)
                {
                    this.rwj.SalesDetail1.Clear();
                }
            }
            catch
            {
            }
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                // A failing query or load is swallowed, leaving the table empty, and the
                // connection is still closed afterwards.
                this.rwj.SalesDetail1.Load(this.rrm.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
            this.smp();
        }
        private void smi()
        {
            // rsq is false while the new line is built and is set true only when a line was added.
            // If rzg or rwf has no current row, nothing is added and rsq stays false.
            this.rsq = false;
            int position = this.BindingContext[this.rzg].Position;
            int position2 = this.BindingContext[this.rwf].Position;
            if (position != -1 && position2 != -1)
            {
                // The first tab of rvv is selected, then the new line is added through the binding
                // context, which makes it the current row held in rsa.
                this.rvv.SelectedIndex = 0;
                this.BindingContext[this.rrz].AddNew();
                this.rsa = (DataRowView)this.BindingContext[this.rrz].Current;
                this.rsa[bv.axad(4542)] = this.rzg[position][bv.axad(4542)];
                this.rsa[bv.axad(53507)] = bv.axad(29791);
                this.rsa[bv.axad(53559)] = this.rtt;
                this.rsa[bv.axad(4525)] = this.rzg[position][bv.axad(4525)];
                // Column 16602, which sls and smk compare against stock, starts from column 17071
                // of the item; that value also fills columns 18322 and 17071.
                this.rsa[bv.axad(16602)] = this.rzg[position][bv.axad(17071)];
                this.rsa[bv.axad(16636)] = 0;
                this.rsa[bv.axad(18361)] = this.rzg[position][bv.axad(18361)];
                this.rsa[bv.axad(18336)] = this.rzg[position][bv.axad(18336)];
                this.rsa[bv.axad(33032)] = this.rzg[position][bv.axad(33032)];
                this.rsa[bv.axad(18279)] = this.rzg[position][bv.axad(18279)];
                this.rsa[bv.axad(18387)] = this.rzg[position][bv.axad(18387)];
                this.rsa[bv.axad(53722)] = this.rzg[position][bv.axad(53722)];
                // Column 18031 takes the current text of rvz, and column 18471 takes the date part
                // of rxv.
                this.rsa[bv.axad(18031)] = this.rvz.Text;
                this.rsa[bv.axad(18322)] = this.rzg[position][bv.axad(17071)];
                this.rsa[bv.axad(16512)] = this.rzg[position][bv.axad(16512)];
                this.rsa[bv.axad(16555)] = this.rzg[position][bv.axad(16555)];
                this.rsa[bv.axad(17250)] = this.rzg[position][bv.axad(17250)];
                this.rsa[bv.axad(17172)] = this.rzg[position][bv.axad(17172)];
                this.rsa[bv.axad(33108)] = this.rzg[position][bv.axad(33108)];
                this.rsa[bv.axad(18471)] = this.rxv.Value.Date;
                this.rsa[bv.axad(19815)] = this.rzg[position][bv.axad(19815)];
                this.rsa[bv.axad(19751)] = this.rzg[position][bv.axad(19751)];
                this.rsa[bv.axad(53548)] = this.rzg[position][bv.axad(18031)];
                this.rsa[bv.axad(17071)] = this.rzg[position][bv.axad(17071)];
                this.rsa[bv.axad(17936)] = this.rzg[position][bv.axad(17936)];
                this.rsa[bv.axad(17979)] = this.rzg[position][bv.axad(17979)];
                this.rsa[bv.axad(33656)] = this.rzg[position][bv.axad(33656)];
                // Stored as text. smk reads it back with int.Parse for the stock query and skips
                // lines where it is empty.
                this.rsa[bv.axad(53712)] = this.rzg[position][bv.axad(36886)].ToString();

                this.rsa.EndEdit();
                // The current rwf row also records the item's column 18031 in its column 19669.
                this.rwf[position2][bv.axad(19669)] = this.rzg[position][bv.axad(18031)];
                this.rwf[position2].EndEdit();
                this.sju();
                // EditRecord runs only when neither rsh nor rsg is set; otherwise the toolbar keeps only
                // save, restore and delete.
                if (!this.rsh && !this.rsg)
                {
                    this.EditRecord();
                }
                else
                {
                    this.RefreshToolbar(RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
                }
                this.rsq = true;
            }
        }
        /// <summary>
        /// Scans the rzh rows that match filterValue and returns an amount derived from amount. A
        /// row with column 60934 false decides the result and ends the scan. Rows with it true are
        /// percentage rows, and a later qualifying row overwrites an earlier one.
        /// </summary>
        private double smj(string filterValue, string compareValue, double amount)
        {
            double result = 0.0;
            // The filter is built from fixed text with filterValue inside, after one substring of
            // filterValue is replaced by another. The filter stays on rzh after the call.
            this.rzh.RowFilter = bv.axad(57456) + filterValue.Replace(bv.axad(5791), bv.axad(57455)) + bv.axad(5791);
            for (int i = 0; i < this.rzh.Count; i++)
            {
                bool flag = false;
                bool flag2 = false;
                bool flag3 = false;
                double num3 = 0.0;
                double num4 = 0.0;
                // Each read has its own empty catch, so a missing column, a DBNull or a value of
                // another type leaves false or 0.0.
                try
                {
                    flag = (bool)this.rzh[i][bv.axad(60934)];
                }
                catch
                {
                }
                try
                {
                    flag2 = (bool)this.rzh[i][bv.axad(60988)];
                }
                catch
                {
                }
                try
                {
                    flag3 = (bool)this.rzh[i][bv.axad(60971)];
                }
                catch
                {
                }
                try
                {
                    num3 = (double)this.rzh[i][bv.axad(16602)];
                }
                catch
                {
                }
                try
                {
                    num4 = (double)this.rzh[i][bv.axad(16512)];
                }
                catch
                {
                }
                // The first row with 60934 false ends the scan, whatever it holds.
                if (!flag)
                {
                    // With 60971 set, the row applies whatever compareValue is. It gives a
                    // multiple-based amount when 60988 is set, and num4 as a flat amount
                    // otherwise.
                    if (flag3)
                    {
                        if (flag2)
                        {
                            result = Math.Round(Math.Floor(amount / num3) * num4, FrmMain.piDecimal, FrmMain.pMRound);
                        }
                        else
                        {
                            result = num4;
                        }
                        return result;
                    }
                    // A row that needs compareValue and does not match column 18157 returns the
                    // current result. That is 0.0, or a value set by an earlier percentage row.
                    if (compareValue != this.rzh[i][bv.axad(18157)].ToString())
                    {
                        return result;
                    }
                    if (flag2)
                    {
                        // This path also counts whole multiples. Example: amount 25, num3 10,
                        // num4 3 gives 6. A num3 of 0 gives infinity, not an exception, since
                        // this is double division.
                        result = Math.Round(Math.Floor(amount / num3) * num4, FrmMain.piDecimal, FrmMain.pMRound);
                    }
                    else
                    {
                        result = num4;
                    }
                    return result;
                }
                else
                {
                    if (flag3)
                    {
                        if (amount >= num3)
                        {
                            // A percentage of amount, applied once amount reaches num3. Amount
                            // 200, num3 100 and num4 5 give 200 * 5 / 100 = 10, rounded to
                            // FrmMain.piDecimal digits with FrmMain.pMRound. Amount 99 leaves the
                            // result unchanged.
                            result = Math.Round(amount * num4 / 100.0, FrmMain.piDecimal, FrmMain.pMRound);
                        }
                    }
                    else
                    {
                        // The same percentage, but only for rows whose column 18157 equals
                        // compareValue.
                        if (compareValue == this.rzh[i][bv.axad(18157)].ToString() && amount >= num3)
                        {
                            result = Math.Round(amount * num4 / 100.0, FrmMain.piDecimal, FrmMain.pMRound);
                        }
                    }
                }
            }
            // Reached only when every filtered row had 60934 set, or when no row matched; with no
            // match the result is 0.0.
            return result;
        }
        /// <summary>
        /// Returns false when any rrz line asks for more than the rrs query reports, showing one
        /// message per such line. The message text comes from FrmMain.GetWord, with a fixed
        /// fallback when that is empty.
        /// </summary>
        private bool smk()
        {
            bool result = true;
            string text = FrmMain.GetWord(bv.axad(61002));
            if (string.IsNullOrEmpty(text))
            {
                text = bv.axad(332029);
            }
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            double num = 0.0;
            double num2 = 0.0;
            string text2 = "";
            for (int i = 0; i < this.rrz.Count; i++)
            {
                text2 = this.rrz[i][bv.axad(53712)].ToString();
                if (!string.IsNullOrEmpty(text2))
                {
                    try
                    {
                        // A quantity that is not a stored double counts as 0, and lines with 0 or
                        // less are not queried.
                        num2 = (double)this.rrz[i][bv.axad(16602)];
                    }
                    catch
                    {
                        num2 = 0.0;
                    }
                    this.rrs.Parameters[bv.axad(36886)].Value = int.Parse(text2);
                    if (num2 > 0.0)
                    {
                        try
                        {
                            // A null or non-numeric scalar makes ToString or Parse throw, which
                            // counts as 0 stock. Example: stock 3 with quantity 4 fails, while
                            // stock 4 passes.
                            num = double.Parse(this.rrs.ExecuteScalar().ToString());
                        }
                        catch
                        {
                            num = 0.0;
                        }
                        if (num < num2)
                        {
                            result = false;
                            MessageBox.Show(text + bv.axad(57442) + this.rrz[i][bv.axad(4542)].ToString() + bv.axad(64276), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
            }
            FrmMain.ConnectionStd.Close();
            return result;
        }
        /// <summary>
        /// Opens the report chosen in rxy in the designer, with a data source that has the needed
        /// columns but no rows. The report list is refreshed when the designer saved under a new
        /// name.
        /// </summary>
        private void sml()
        {
            this.sgz = "";
            Cursor.Current = Cursors.WaitCursor;
            SODataSet sODataSet = new SODataSet();
            this.rpr = new XtraReport();
            int iD = int.Parse(this.rxy.SelectedValue.ToString());
            this.rse.CreateReport(this.rpr, iD);
            // For two Tag values, the report gets a dataset with empty copies of two rzi tables,
            // related master to detail from column 4345 to column 18031. Any other report gets an
            // empty copy of rxw's table. Clone copies the schema only, without rows.
            if (this.rpr.Tag.ToString() == bv.axad(64398) || this.rpr.Tag.ToString() == bv.axad(64388))
            {
                DataTable dataTable = this.rzi.Tables[bv.axad(64432)].Clone();
                sODataSet.Tables.Add(dataTable);
                dataTable = this.rzi.Tables[bv.axad(17974)].Clone();
                sODataSet.Tables.Add(dataTable);
                DataRelation relation = new DataRelation(bv.axad(17974), sODataSet.Tables[bv.axad(64432)].Columns[bv.axad(4345)], sODataSet.Tables[bv.axad(17974)].Columns[bv.axad(18031)]);
                sODataSet.Relations.Add(relation);
                this.rpr.DataSource = sODataSet;
                this.rpr.DataMember = bv.axad(64432);
            }
            else
            {
                DataTable dataTable = this.rxw.Table.Clone();
                this.rpr.DataSource = dataTable;
            }
            ReportDesigner reportDesigner = new ReportDesigner();
            reportDesigner.iID = int.Parse(this.rxy.SelectedValue.ToString());
            reportDesigner.szRepType = this.rum;
            reportDesigner.xrDesignPanel.OpenReport(this.rpr);
            // The finally block runs even when ShowDialog throws, so a new name is still handled
            // and the designer is disposed.
            try
            {
                reportDesigner.ShowDialog();
            }
            finally
            {
                if (!string.IsNullOrEmpty(reportDesigner.szNewName))
                {
                    this.smm(reportDesigner.szNewName);
                }
                reportDesigner.Dispose();
            }
        }
        /// <summary>
        /// Acts only while the first tab of rvv is selected and rxy has a selection. rxy is pointed
        /// at ruq while rup is cleared and refilled by rse.SetComboBoxRep, then bound to rup again.
        /// FindString returns the first item starting with reportName, or -1 when none does, which
        /// leaves nothing selected.
        /// </summary>
        private void smm(string reportName)
        {
            int selectedIndex = this.rvv.SelectedIndex;
            if (selectedIndex == 0)
            {
                int selectedIndex2 = this.rxy.SelectedIndex;
                if (selectedIndex2 != -1)
                {
                    this.rxy.DataSource = this.ruq;
                    this.rup.Clear();
                    this.rse.SetComboBoxRep(this.rum, this.rup);

                    this.rxy.DataSource = this.rup;

                    this.rxy.SelectedIndex = this.rxy.FindString(reportName);
                }
            }
        }
        /// <summary>
        /// Fetches the design panel from the designer host's services when the designer loads. Two
        /// properties of the open report, found by name through TypeDescriptor, are set to false
        /// through their property descriptors.
        /// </summary>
        private void smn(object sender, DesignerLoadedEventArgs e)
        {
            XRDesignPanel xRDesignPanel = e.DesignerHost.GetService(typeof(XRDesignPanel)) as XRDesignPanel;
            PropertyDescriptor propertyDescriptor = TypeDescriptor.GetProperties(xRDesignPanel.Report)[bv.axad(60961)];
            propertyDescriptor.SetValue(xRDesignPanel.Report, false);
            propertyDescriptor = TypeDescriptor.GetProperties(xRDesignPanel.Report)[bv.axad(61140)];
            propertyDescriptor.SetValue(xRDesignPanel.Report, false);
        }
        private void FilterCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.smp();
        }
        /// <summary>
        /// Sets the rzg filter from rzl, sek and the current rwg row. When sek is clear and rwg has
        /// a current row, one of two filter prefixes, picked by rzl, is completed with that row's
        /// column 18436. Otherwise a checked rzl gives a fixed filter, and a clear rzl removes the
        /// filter so every row shows.
        /// </summary>
        private void smp()
        {
            if (this.rzl.Checked)
            {
                if (!this.sek.Checked && this.BindingContext[this.rwg].Position != -1)
                {
                    this.rzg.RowFilter = bv.axad(723936) + this.rwg[this.BindingContext[this.rwg].Position][bv.axad(18436)].ToString() + bv.axad(5791);
                    return;
                }
                this.rzg.RowFilter = bv.axad(332002);
                return;
            }
            if (!this.sek.Checked && this.BindingContext[this.rwg].Position != -1)
            {
                this.rzg.RowFilter = bv.axad(723845) + this.rwg[this.BindingContext[this.rwg].Position][bv.axad(18436)].ToString() + bv.axad(5791);
                return;
            }
            this.rzg.RowFilter = "";
        }
        /// <summary>
        /// Reloads InventoryR and InventoryLocationR only while the Inventory table holds fewer
        /// than 40000 rows and FrmMain.pbIsInventory is set. Otherwise nothing happens, and the
        /// cursor is not changed either.
        /// </summary>
        private void smq()
        {
            int count = this.rwj.Inventory.Rows.Count;
            int num = 40000;
            if (count < num)
            {
                if (FrmMain.pbIsInventory)
                {
                    Cursor cursor = Cursors.WaitCursor;
                    Cursor.Current = cursor;
                    if (this.rwj.InventoryLocationR.Count > 0)
                    {
                        this.rwj.InventoryLocationR.Clear();
                    }
                    if (this.rwj.InventoryR.Count > 0)
                    {
                        this.rwj.InventoryR.Clear();
                    }
                    // rzq is unbound while the tables are cleared and loaded, and is bound to ryg
                    // afterwards.
                    this.rzq.DataSource = null;
                    this.rrq.Parameters[bv.axad(17979)].Value = FrmMain.pdDate;
                    if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                    {
                        FrmMain.ConnectionStd.Open();
                    }
                    // A failed load leaves that table empty without a message, and the second load
                    // runs regardless.
                    try
                    {
                        this.rwj.InventoryR.Load(this.rrq.ExecuteReader());
                    }
                    catch
                    {
                    }
                    try
                    {
                        this.rwj.InventoryLocationR.Load(this.rrr.ExecuteReader());
                    }
                    catch
                    {
                    }
                    FrmMain.ConnectionStd.Close();
                    this.rzq.DataSource = this.ryg;
                    Cursor.Current = Cursors.Default;
                }
            }
        }
        private void button5_Click(object sender, EventArgs e)
        {
            // The rzo text is kept before the reload and looked up again with FindStringExact. If
            // that text is gone, the lookup returns -1, which clears the selection.
            string text = this.rzo.Text;
            this.smq();
            this.rzo.SelectedIndex = this.rzo.FindStringExact(text);
            this.SetStatusBar();
        }
        private void UnitButton_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            this.smv();
        }
        private void UnitButton_KeyDown(object sender, KeyEventArgs e)
        {
            Keys keyCode = e.KeyCode;
            // Any key except Enter, Tab, Up or Down opens the unit list, so those four keys never
            // open it.
            if (keyCode != Keys.Return)
            {
                if (e.KeyCode != Keys.Tab)
                {
                    if (e.KeyCode != Keys.Up)
                    {
                        if (e.KeyCode != Keys.Down)
                        {
                            this.smv();
                        }
                    }
                }
            }
        }
        private void UnitButton_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks every typed character as handled, so no text can be typed into the editor.
            e.Handled = true;
        }
        /// <summary>
        /// Picks the unit list for the focused line: the unit set when column 53722 is true, the
        /// FillUnitList list for two values of column 33108, else the units for column 18387. The popup
        /// opens over the focused cell of the grid on the active tab page.
        /// </summary>
        private void smv()
        {
            int position = this.BindingContext[this.rrz].Position;
            if (position == -1)
            {
                return;
            }
            bool flag = (bool)this.rrz[position][bv.axad(53722)];
            if (flag)
            {
                string text = this.rrz[position][bv.axad(4542)].ToString();
                // rvg is filled by FrmMain.SetDataGridComboUnitSetMany for the line's column 4542
                // value and then becomes the list's source.
                ArrayList txg = this.rvg;
                FrmMain.SetDataGridComboUnitSetMany(text, txg);
                this.rsb.orv.DataSource = this.rvg;
            }
            else if (this.rrz[position][bv.axad(33108)].ToString().Trim() == bv.axad(64356) || this.rrz[position][bv.axad(33108)].ToString().Trim() == bv.axad(33145))
            {
                this.FillUnitList();
                this.rsb.orv.DataSource = this.rvf;
            }
            else
            {
                // rvh is emptied before FrmMain.SetComboBoxDataUN refills it for column 18387, so
                // units from an earlier line do not remain.
                this.rvh.Clear();
                FrmMain.SetComboBoxDataUN(this.rrz[position][bv.axad(18387)].ToString(), this.rvh);
                this.rsb.orv.DataSource = this.rvh;
            }
            Rectangle cellRect;
            // The grid view depends on the tab of sbx: sbz for the first tab, sdb for any other.
            // The popup rsc opens over sby at that view's focused cell.
            if (this.sbx.SelectedTabPageIndex == 0)
            {
                cellRect = FrmMain.GetCellRect(this.sbz, this.sbz.FocusedRowHandle, this.sbz.FocusedColumn);
            }
            else
            {
                cellRect = FrmMain.GetCellRect(this.sdb, this.sdb.FocusedRowHandle, this.sdb.FocusedColumn);
            }
            this.rsc.Show(this.sby, cellRect);
        }
    }
}
