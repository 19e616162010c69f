/*
 * Handles the sales invoice form's currency changes, validation, address fill, amount formatting
 * and loading of a chosen invoice. The currency combo handlers look up a selling rate and write
 * the currency and rate into the current header row of bgr. The check methods show a message and
 * return false instead of throwing, so callers decide whether to stop. calMaster fills eight
 * header fields either from the current customer row in bgs or from a query picked by biw, then
 * reformats the amount boxes through computeFigure. Picking an invoice in the popup copies its
 * header from bjf into bgr and reloads its detail lines into bbg; bcd is cleared while these
 * updates run and set again afterwards.
 */
namespace LorveNia
{
    using DevExpress.XtraGrid.Views.Base;
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Data.Odbc;
    using System.Windows.Forms;
    using static LorveNia.LorveNiaEnum;

    public partial class FrmSalesInvoice : MDIForm
    {
        /// <summary>
        /// Looks up the selling rate for currencyCode on FrmMain.pdDate, shows it in bis and bpr,
        /// and stores both currency and rate on the current bgr row. The rate is kept in bdl, which
        /// loadInvoiceHeader also sets from the same rate column.
        /// </summary>
        private void applySellingRate(string currencyCode)
        {
            // Formatting the date with ToShortDateString and parsing it back keeps only the date
            // part, so the lookup uses midnight of that day.
            bdl = FrmMain.GetSellingRate(currencyCode, System.DateTime.Parse(FrmMain.pdDate.ToShortDateString()));
            // A zero rate becomes 1, so bis, bpr and the row never show a rate of 0.
            if (bdl == 0)
            {
                bdl = 1;
            }
            bis.Text = bdl.ToString();
            bis.Refresh();
            bpr.Text = bis.Text;
            // Position -1 means bgr has no current row, and then only the text boxes are updated.
            if (BindingContext[bgr].Position != -1)
            {
                bgr[BindingContext[bgr].Position][bv.axad(16761)] = currencyCode;
                bgr[BindingContext[bgr].Position][bv.axad(16723)] = bdl;
            }
        }
        /// <summary>
        /// Reacts to a change of the biq currency combo. The rate is applied only while biq has
        /// focus, so index changes made by code do not overwrite the stored rate. bcd stays false
        /// unless bcf is set.
        /// </summary>
        private void biq_SelectedIndexChanged(object eventSender, System.EventArgs eventArgs)
        {
            bcd = false;
            if (biq.Focused && bcf)
            {
                applySellingRate(biq.SelectedValue.ToString());
            }
            // When bcf is not set the handler ends with bcd still false.
            if (!bcf)
            {
                return;
            }
            bcd = true;
            // EditRecord is skipped when bbu or bbt is already set, so it only runs when neither
            // flag is on.
            if (bbu)
            {
                return;
            }
            if (bbt)
            {
                return;
            }
            EditRecord();
        }
        /// <summary>
        /// Same flow as the biq handler, but for the bps combo and gated by bce. bce is only set by
        /// bps_Enter, so nothing past the first steps runs until bps has been entered once.
        /// </summary>
        private void bps_SelectedIndexChanged(object eventSender, System.EventArgs eventArgs)
        {
            bcd = false;
            if (bps.Focused && bce)
            {
                applySellingRate(bps.SelectedValue.ToString());
            }
            if (!bce)
            {
                return;
            }
            bcd = true;
            if (bbu)
            {
                return;
            }
            if (bbt)
            {
                return;
            }
            EditRecord();
        }
        private void bps_Enter(object eventSender, System.EventArgs eventArgs)
        {
            bce = true;
        }
        /// <summary>
        /// Rewrites each of eleven amount text boxes in the format string from bv.axad(18363). Text
        /// that double.Parse rejects, including empty text, becomes 0, so a box holding "abc" ends
        /// up showing 0 in that format. Each box is parsed and written back on its own, so the
        /// order of the blocks does not matter.
        /// </summary>
        private void computeFigure()
        {
            double amount = 0;
            try
            {
                amount = double.Parse(bgz.Text);
            }
            catch
            {
                // amount is reset here because a failed parse would otherwise leave the previous
                // box's value in it.
                amount = 0;
            }
            bgz.Text = amount.ToString(bv.axad(18363));
            try
            {
                amount = double.Parse(bhc.Text);
            }
            catch
            {
                amount = 0;
            }
            bhc.Text = amount.ToString(bv.axad(18363));
            try
            {
                amount = double.Parse(bhe.Text);
            }
            catch
            {
                amount = 0;
            }
            bhe.Text = amount.ToString(bv.axad(18363));
            try
            {
                amount = double.Parse(bhf.Text);
            }
            catch
            {
                amount = 0;
            }
            bhf.Text = amount.ToString(bv.axad(18363));
            try
            {
                amount = double.Parse(bhp.Text);
            }
            catch
            {
                amount = 0;
            }
            bhp.Text = amount.ToString(bv.axad(18363));
            try
            {
                amount = double.Parse(bhq.Text);
            }
            catch
            {
                amount = 0;
            }
            bhq.Text = amount.ToString(bv.axad(18363));
            try
            {
                amount = double.Parse(bkx.Text);
            }
            catch
            {
                amount = 0;
            }
            bkx.Text = amount.ToString(bv.axad(18363));
            try
            {
                amount = double.Parse(bma.Text);
            }
            catch
            {
                amount = 0;
            }
            bma.Text = amount.ToString(bv.axad(18363));
            try
            {
                amount = double.Parse(bmd.Text);
            }
            catch
            {
                amount = 0;
            }
            bmd.Text = amount.ToString(bv.axad(18363));
            try
            {
                amount = double.Parse(bmc.Text);
            }
            catch
            {
                amount = 0;
            }
            bmc.Text = amount.ToString(bv.axad(18363));
            try
            {
                amount = double.Parse(bmb.Text);
            }
            catch
            {
                amount = 0;
            }
            bmb.Text = amount.ToString(bv.axad(18363));
        }
        /// <summary>
        /// Checks every detail row in bbg and returns false if any row fails, but keeps going after
        /// a failure, so several messages can appear in one call. Rows with no item number and an
        /// empty bv.axad(4525) column are removed instead of being reported.
        /// </summary>
        private bool checkItemNoEmpty()
        {
            bool result = true;

            string item_no = "";
            double test_quan_zero = 0;

            // The loop runs from the last row to the first because RemoveAt shifts the rows after
            // the removed one. With rows 0 to 2 and row 1 removed, row 2 moves to index 1, but it
            // has already been checked.
            for (int lvCount = bbg.Count - 1; lvCount >= 0; lvCount--)
            {
                try
                {
                    item_no = bbg[lvCount].Row[bv.axad(4542)].ToString().Trim();
                }
                catch
                {
                }
                if (!string.IsNullOrEmpty(item_no))
                {
                    //check item no is exist or not
                    if (bgq.Find(item_no) == -1)
                    {
                        MessageBox.Show(FrmMain.GetWord(bv.axad(59137)) + bv.axad(59194) + item_no + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        result = false;
                    }

                    //check that consignment must have quantity
                    string stock_type = bbg[lvCount].Row[bv.axad(33108)].ToString().Trim();
                    // Rows whose stock type matches either of the two keys must have a non-zero
                    // value in bv.axad(16636).
                    if (stock_type == bv.axad(64356) || stock_type == bv.axad(33145))
                    {
                        try
                        {
                            // The cast fails on DBNull or on a value that is not a double, and
                            // that case is treated as a quantity of 0.
                            test_quan_zero = (double)bbg[lvCount].Row[bv.axad(16636)];
                        }
                        catch
                        {
                            test_quan_zero = 0;
                        }
                        if (test_quan_zero == 0)
                        {
                            MessageBox.Show(FrmMain.GetWord(bv.axad(59198)) + bv.axad(59187) + item_no + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                            result = false;
                        }
                    }
                }
                else
                {
                    // A row with no item number is kept, without checks, when bv.axad(4525) holds
                    // text.
                    if (string.IsNullOrEmpty(bbg[lvCount].Row[bv.axad(4525)].ToString().Trim()))
                    {
                        BindingContext[bbg].RemoveAt(lvCount);
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// Returns true only when item_no is found in bgq and that row's boolean column
        /// bv.axad(59188) is true. An item that is not found returns false.
        /// </summary>
        private bool checkItemNoExist(string item_no)
        {
            bool result = false;

            int test_item_pos = bgq.Find(item_no);
            if (test_item_pos != -1)
            {
                if ((bool)bgq[test_item_pos][bv.axad(59188)])
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            return result;
        }
        /// <summary>
        /// Checks reference fields for the payment type chosen in comboBox12. Index 0 passes at
        /// once, and indexes not handled below also pass. Only the first missing field is reported,
        /// because each failure returns right away.
        /// </summary>
        private bool validatePaymentType()
        {
            bool result = true;
            int index = this.comboBox12.SelectedIndex;
            if (index == 0)
            {
                return result;
            }
            // Indexes 2 and 3 need text in bjc. The message depends on the index, and axq also
            // marks bjc with the same text.
            if (((index == 2) || (index == 3)) && string.IsNullOrEmpty(this.bjc.Text))
            {
                string str = "";
                if (this.comboBox12.SelectedIndex == 2)
                {
                    str = FrmMain.GetWord(bv.axad(85990));
                }
                else if (this.comboBox12.SelectedIndex == 3)
                {
                    str = FrmMain.GetWord(bv.axad(85915));
                }
                this.axq.SetError(this.bjc, str);
                MessageBox.Show(str, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return false;
            }
            // Index 6 pairs each amount box with a reference box: bkb with bjx, bka with bjw, and
            // bjz with bjv. For example, bkb "150" with an empty bjx returns false with
            // Please_input_credit_no. An amount that does not parse, or is 0 or below, needs no
            // reference.
            if (index == 6)
            {
                double amount;
                try
                {
                    if ((double.TryParse(this.bkb.Text, out amount) && amount > 0.0) && string.IsNullOrEmpty(this.bjx.Text))
                    {
                        this.bbq.SendMessageBox(ErrorMessage.Please_input_credit_no);
                        return false;
                    }
                    if ((double.TryParse(this.bka.Text, out amount) && amount > 0.0) && string.IsNullOrEmpty(this.bjw.Text))
                    {
                        this.bbq.SendMessageBox(ErrorMessage.Please_input_credit_no);
                        return false;
                    }
                    if ((double.TryParse(this.bjz.Text, out amount) && amount > 0.0) && string.IsNullOrEmpty(this.bjv.Text))
                    {
                        this.bbq.SendMessageBox(ErrorMessage.Please_input_check_no);
                        return false;
                    }
                }
                catch
                {
                }
            }
            return result;
        }
        /// <summary>
        /// For payment type 6 only, the five part amounts must add up to bcz. Both sides are
        /// rounded to FrmMain.piDecimal places before comparing. With piDecimal 2, bkc "60" and bkb
        /// "40.004" sum to 100.004, which rounds to 100.00 and matches a bcz of 100. This method
        /// shows no message; it only returns false.
        /// </summary>
        private bool validatePaymentTypeTotal()
        {
            bool result = true;
            int index = this.comboBox12.SelectedIndex;
            int num2 = 6;
            if (index == num2)
            {
                this.bbh = (DataRowView)this.BindingContext[this.bgr].Current;
                double num = 0;
                double num3 = 0;
                double num4 = 0;
                double num5 = 0;
                double num6 = 0;
                // Each box that fails to parse keeps its starting value of 0, so an empty box adds
                // nothing to the sum.
                try
                {
                    num = double.Parse(this.bkc.Text);
                }
                catch
                {
                }
                try
                {
                    num3 = double.Parse(this.bkb.Text);
                }
                catch
                {
                }
                try
                {
                    num4 = double.Parse(this.bka.Text);
                }
                catch
                {
                }
                try
                {
                    num5 = double.Parse(this.bjz.Text);
                }
                catch
                {
                }
                try
                {
                    num6 = double.Parse(this.bkk.Text);
                }
                catch
                {
                }
                // Math.Round with only a digit count rounds midpoints to the even digit.
                if (Math.Round((((num + num3) + num4) + num5) + num6, FrmMain.piDecimal) != Math.Round(this.bcz, FrmMain.piDecimal))
                {
                    result = false;
                }
            }
            return result;
        }
        /// <summary>
        /// Adds the invoice total bcz to the current customer's value in bv.axad(51048) and fails
        /// when the result is above bv.axad(18782). For example, 800 + 300 = 1100 against 1000
        /// shows 1100 in the message and returns false. With no current customer in bgs it returns
        /// true.
        /// </summary>
        private bool checkExceedCredit()
        {
            bool result = true;
            int position = this.BindingContext[this.bgs].Position;
            if (position != -1)
            {
                double num2;
                double num3;
                try
                {
                    num2 = (double)this.bgs[position][bv.axad(51048)];
                }
                catch
                {
                    num2 = 0;
                }
                num2 = this.bcz + num2;
                try
                {
                    num3 = (double)this.bgs[position][bv.axad(18782)];
                }
                catch
                {
                    num3 = 0;
                }
                if (num2 > num3)
                {
                    MessageBox.Show(FrmMain.GetWord(bv.axad(59170)) + bv.axad(59187) + num2.ToString(bv.axad(18363)) + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    result = false;
                }
            }
            return result;
        }
        private void setPanelColor(object sender, PaintEventArgs e)
        {
            bbq.PaintTab(sender, e);
        }
        /// <summary>
        /// Runs calMaster and ignores any exception, so a failed query or a missing column leaves
        /// the form unchanged and shows no message.
        /// </summary>
        private void setFormat(object sender, System.EventArgs e)
        {
            try
            {
                calMaster();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Fills eight fixed columns of the current bgr header row for the current customer in bgs.
        /// The source depends on biw.SelectedIndex: index 0 copies from the customer row itself,
        /// and indexes 1 to 4 each run their own query on ConnectionStd. Any other index leaves the
        /// row unchanged, but EndEdit and computeFigure still run.
        /// </summary>
        private void calMaster()
        {
            // Nothing happens unless bcb is set and both bgr and bgs have rows. The
            // non-short-circuit | still evaluates all three tests before deciding.
            if (!bcb | bgr.Count == 0 | bgs.Count == 0)
            {
                return;
            }
            if (!bbu && !bbt)
            {
                EditRecord();
            }

            // bcd is cleared while the header row is written and set again at the end of the
            // method.
            bcd = false;
            System.Data.Odbc.OdbcCommand cmdStd = new System.Data.Odbc.OdbcCommand();
            cmdStd.Connection = FrmMain.ConnectionStd;
            int pos = BindingContext[bgs].Position;
            bbh = (DataRowView)BindingContext[bgr].Current;
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            switch (biw.SelectedIndex)
            {
                case 0:
                    bbh[bv.axad(20372)] = bgs[pos][bv.axad(64258)];
                    bbh[bv.axad(20449)] = bgs[pos][bv.axad(64318)];
                    bbh[bv.axad(20466)] = bgs[pos][bv.axad(64308)];
                    bbh[bv.axad(20431)] = bgs[pos][bv.axad(64290)];
                    bbh[bv.axad(20443)] = bgs[pos][bv.axad(64292)];
                    bbh[bv.axad(20277)] = bgs[pos][bv.axad(64464)];
                    bbh[bv.axad(20225)] = bgs[pos][bv.axad(64452)];
                    bbh[bv.axad(35895)] = bgs[pos][bv.axad(59175)];

                    break;
                case 1:
                    // The customer key from bv.axad(18157) is placed inside quoted SQL text.
                    // Doubling each ' keeps a key that contains an apostrophe from ending the
                    // literal.
                    cmdStd.CommandText = bv.axad(59352) + bgs[pos][bv.axad(18157)].ToString().Trim().Replace("'", "''") + bv.axad(5791);
                    bbb = cmdStd.ExecuteReader();
                    // Only the first returned row is used. With no row, the header fields keep
                    // their current values.
                    if (bbb.Read())
                    {
                        // If a column is missing, the assignments stop there. Fields already
                        // written keep their new values and the rest stay as they were.
                        try
                        {
                            bbh[bv.axad(20372)] = bbb[bv.axad(59306)];
                            bbh[bv.axad(20449)] = bbb[bv.axad(59308)];
                            bbh[bv.axad(20466)] = bbb[bv.axad(58970)];
                            bbh[bv.axad(20431)] = bbb[bv.axad(58960)];
                            bbh[bv.axad(20443)] = bbb[bv.axad(58954)];
                            bbh[bv.axad(20277)] = bbb[bv.axad(58957)];
                            bbh[bv.axad(20225)] = bbb[bv.axad(59002)];
                            bbh[bv.axad(35895)] = bbb[bv.axad(59005)];
                        }
                        catch
                        {
                        }
                    }
                    // The reader is closed here so that the connection can be closed after the
                    // switch.
                    bbb.Close();
                    break;
                case 2:
                    cmdStd.CommandText = bv.axad(58998) + bgs[pos][bv.axad(18157)].ToString().Trim().Replace("'", "''") + bv.axad(5791);
                    bbb = cmdStd.ExecuteReader();
                    if (bbb.Read())
                    {
                        try
                        {
                            bbh[bv.axad(20372)] = bbb[bv.axad(59072)];
                            bbh[bv.axad(20449)] = bbb[bv.axad(59130)];
                            bbh[bv.axad(20466)] = bbb[bv.axad(59120)];
                            bbh[bv.axad(20431)] = bbb[bv.axad(59118)];
                            bbh[bv.axad(20443)] = bbb[bv.axad(59104)];
                            bbh[bv.axad(20277)] = bbb[bv.axad(59035)];
                            bbh[bv.axad(20225)] = bbb[bv.axad(59024)];
                            bbh[bv.axad(35895)] = bbb[bv.axad(59019)];
                        }
                        catch
                        {
                        }
                    }
                    bbb.Close();
                    break;
                case 3:
                    cmdStd.CommandText = bv.axad(59020) + bgs[pos][bv.axad(18157)].ToString().Trim().Replace("'", "''") + bv.axad(5791);
                    bbb = cmdStd.ExecuteReader();
                    if (bbb.Read())
                    {
                        try
                        {
                            bbh[bv.axad(20372)] = bbb[bv.axad(57630)];
                            bbh[bv.axad(20449)] = bbb[bv.axad(57616)];
                            bbh[bv.axad(20466)] = bbb[bv.axad(57614)];
                            bbh[bv.axad(20431)] = bbb[bv.axad(57604)];
                            bbh[bv.axad(20443)] = bbb[bv.axad(57662)];
                            bbh[bv.axad(20277)] = bbb[bv.axad(57649)];
                            bbh[bv.axad(20225)] = bbb[bv.axad(57646)];
                            bbh[bv.axad(35895)] = bbb[bv.axad(57633)];
                        }
                        catch
                        {
                        }
                    }
                    bbb.Close();
                    break;
                case 4:
                    cmdStd.CommandText = bv.axad(57818) + bgs[pos][bv.axad(18157)].ToString().Trim().Replace("'", "''") + bv.axad(5791);
                    bbb = cmdStd.ExecuteReader();
                    if (bbb.Read())
                    {
                        try
                        {
                            bbh[bv.axad(20372)] = bbb[bv.axad(57780)];
                            bbh[bv.axad(20449)] = bbb[bv.axad(57774)];
                            bbh[bv.axad(20466)] = bbb[bv.axad(57764)];
                            bbh[bv.axad(20431)] = bbb[bv.axad(57426)];
                            bbh[bv.axad(20443)] = bbb[bv.axad(57428)];
                            bbh[bv.axad(20277)] = bbb[bv.axad(57423)];
                            bbh[bv.axad(20225)] = bbb[bv.axad(57412)];
                            bbh[bv.axad(35895)] = bbb[bv.axad(57471)];
                        }
                        catch
                        {
                        }
                    }
                    bbb.Close();
                    break;
            }
            // EndEdit commits the edits made through bbh to the header row.
            bbh.EndEdit();
            bcd = true;
            FrmMain.ConnectionStd.Close();
            computeFigure();
        }
        /// <summary>
        /// Copies the invoice selected in bjf into the current bgr row. The same column names are
        /// used on both sides for the 33 keys in columnKeys. It then moves bgs to that invoice's
        /// customer and loads the invoice's detail lines.
        /// </summary>
        private void loadInvoiceHeader()
        {
            bcd = false;
            DataRow source = bjf[BindingContext[bjf].Position].Row;
            int position = BindingContext[bgr].Position;
            int[] columnKeys = new int[]
            {
                18157, 20400, 18393, 16512, 16761, 16723, 20099, 20122, 16780, 57328, 20221,
                20014, 20189, 57317, 19586, 20449, 20466, 20431, 20351, 20372, 20225, 35895,
                20443, 20298, 57232, 19620, 20277, 35853, 35865, 17250, 16814, 18092, 20148
            };
            foreach (int columnKey in columnKeys)
            {
                string column = bv.axad(columnKey);
                bgr[position][column] = source[column];
            }
            // This is the one copy whose target column, bv.axad(19073), differs from its source,
            // bv.axad(18031).
            bgr[position][bv.axad(19073)] = source[bv.axad(18031)];
            bgr[position][bv.axad(19669)] = source[bv.axad(19669)];
            bgr[position].EndEdit();
            btd.Visible = true;
            // bdl takes the copied rate, which is the same column applySellingRate writes, so bdl
            // matches the loaded row.
            bdl = (double)source[bv.axad(16723)];
            boc.Refresh();
            // Find returns -1 when the document's customer is not in the list, and then no
            // address is shown.
            int bCustomer = bgs.Find(source[bv.axad(18157)]);
            // bcd is set again before the customer position changes and FillCustomerAddress runs.
            bcd = true;
            if (bCustomer != -1)
            {
                BindingContext[bgs].Position = bCustomer;
                FillCustomerAddress();
            }
            else
            {
                biy.Items.Clear();
            }
            // The detail load uses the invoice number from bjf's current row, not the number just
            // copied into bgr.
            loadInvoiceDetail(bjf[BindingContext[bjf].Position][bv.axad(18031)].ToString().Trim());
        }
        /// <summary>
        /// Replaces the detail lines in bgv.SalesDetail with the rows the axv command returns for
        /// invoiceNo. Each reader row becomes a new bbg row, and then caw runs with the same
        /// number, followed by bye.
        /// </summary>
        private void loadInvoiceDetail(string invoiceNo)
        {
            try
            {
                // Any error while clearing is ignored, so loading goes ahead even if the clear
                // fails.
                bgv.SalesDetail.Clear();
            }
            catch
            {
            }
            axv.Parameters[bv.axad(18031)].Value = invoiceNo;
            // ConnectionDb is opened here if needed and closed after the reader, unlike
            // reloadSalesDetail, which does neither.
            if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionDb.Open();
            }
            DbDataReader reader = axv.ExecuteReader();
            while (reader.Read())
            {
                try
                {
                    // AddNew makes the new row current, and the next line takes it as bbh so that
                    // its columns can be filled.
                    BindingContext[bbg].AddNew();
                    bbh = (DataRowView)BindingContext[bbg].Current;
                    bbh[bv.axad(4542)] = reader[bv.axad(4542)];
                    bbh[bv.axad(53507)] = bv.axad(29791);
                    bbh[bv.axad(53559)] = bv.axad(4579);
                    bbh[bv.axad(4525)] = reader[bv.axad(4525)];
                    bbh[bv.axad(16602)] = reader[bv.axad(16602)];
                    bbh[bv.axad(18874)] = reader[bv.axad(16602)];
                    bbh[bv.axad(17071)] = 0;
                    bbh[bv.axad(16636)] = reader[bv.axad(16636)];
                    bbh[bv.axad(18361)] = reader[bv.axad(18361)];
                    bbh[bv.axad(19774)] = reader[bv.axad(19774)];
                    bbh[bv.axad(18336)] = reader[bv.axad(18336)];
                    bbh[bv.axad(18279)] = reader[bv.axad(18279)];
                    bbh[bv.axad(18387)] = reader[bv.axad(18387)];
                    bbh[bv.axad(53722)] = reader[bv.axad(53722)];
                    bbh[bv.axad(53514)] = reader[bv.axad(53514)];
                    // The invoice number column is taken from brm.Text rather than from the
                    // reader.
                    bbh[bv.axad(18031)] = brm.Text;
                    bbh[bv.axad(18322)] = reader[bv.axad(16602)];
                    bbh[bv.axad(16512)] = reader[bv.axad(16512)];
                    bbh[bv.axad(16555)] = reader[bv.axad(16555)];
                    bbh[bv.axad(17250)] = reader[bv.axad(17250)];
                    bbh[bv.axad(17172)] = reader[bv.axad(17172)];
                    bbh[bv.axad(33108)] = reader[bv.axad(33108)];
                    bbh[bv.axad(53563)] = reader[bv.axad(53563)];
                    bbh[bv.axad(33428)] = reader[bv.axad(33428)];
                    bbh[bv.axad(18471)] = reader[bv.axad(18471)];
                    bbh[bv.axad(33656)] = reader[bv.axad(33656)];
                    bbh[bv.axad(52473)] = true;
                    // If an assignment throws, the catch skips the rest of that row's assignments
                    // and the loop moves on to the next reader row.
                    bbh.EndEdit();
                }
                catch
                {
                }
            }
            reader.Close();
            FrmMain.ConnectionDb.Close();
            caw(invoiceNo);
            bye();
        }
        /// <summary>
        /// Like loadInvoiceDetail, but the quantity columns come from reader column bv.axad(18322),
        /// and columns 18471, 33656 and 52473 are not set. It does not open or close ConnectionDb,
        /// so the caller must already have axv's connection open, because ExecuteReader fails on a
        /// closed connection. Afterwards it recomputes bv.axad(18336) for every row.
        /// </summary>
        private void reloadSalesDetail(string invoiceNo)
        {
            try
            {
                // The clear is attempted only when bbg already has rows.
                if (bbg.Count > 0)
                {
                    bgv.SalesDetail.Clear();
                }
            }
            catch
            {
            }
            axv.Parameters[bv.axad(18031)].Value = invoiceNo;
            DbDataReader reader = axv.ExecuteReader();
            while (reader.Read())
            {
                try
                {
                    BindingContext[bbg].AddNew();
                    bbh = (DataRowView)BindingContext[bbg].Current;
                    bbh[bv.axad(4542)] = reader[bv.axad(4542)];
                    bbh[bv.axad(53507)] = bv.axad(29791);
                    bbh[bv.axad(53559)] = bv.axad(4579);
                    bbh[bv.axad(4525)] = reader[bv.axad(4525)];
                    bbh[bv.axad(16602)] = reader[bv.axad(18322)];
                    bbh[bv.axad(18874)] = reader[bv.axad(18322)];
                    bbh[bv.axad(17071)] = 0;
                    bbh[bv.axad(16636)] = reader[bv.axad(16636)];
                    bbh[bv.axad(18361)] = reader[bv.axad(18361)];
                    bbh[bv.axad(19774)] = reader[bv.axad(19774)];
                    bbh[bv.axad(18336)] = reader[bv.axad(18336)];
                    bbh[bv.axad(18279)] = reader[bv.axad(18279)];
                    bbh[bv.axad(18387)] = reader[bv.axad(18387)];
                    bbh[bv.axad(53722)] = reader[bv.axad(53722)];
                    bbh[bv.axad(53514)] = reader[bv.axad(53514)];
                    bbh[bv.axad(18031)] = brm.Text;
                    bbh[bv.axad(18322)] = reader[bv.axad(18322)];
                    bbh[bv.axad(16512)] = reader[bv.axad(16512)];
                    bbh[bv.axad(16555)] = reader[bv.axad(16555)];
                    bbh[bv.axad(17250)] = reader[bv.axad(17250)];
                    bbh[bv.axad(17172)] = reader[bv.axad(17172)];
                    bbh[bv.axad(33108)] = reader[bv.axad(33108)];
                    bbh[bv.axad(53563)] = reader[bv.axad(53563)];
                    bbh[bv.axad(33428)] = reader[bv.axad(33428)];
                    bbh.EndEdit();
                }
                catch
                {
                }
            }
            reader.Close();
            double quantity = 0;
            double price = 0;
            for (int i = 0; i < bbg.Count; i++)
            {
                try
                {
                    quantity = (double)bbg[i].Row[bv.axad(16602)];
                }
                catch
                {
                    quantity = 0;
                }
                try
                {
                    price = (double)bbg[i].Row[bv.axad(18361)];
                }
                catch
                {
                    price = 0;
                }
                // The line amount is quantity × price, rounded as a decimal to FrmMain.piDecimal
                // places using the FrmMain.pMRound mode. For example, 3 × 2.345 converts to
                // decimal 7.035, which becomes 7.04 under away-from-zero rounding with 2 places. A
                // quantity or price that is 0, negative or unreadable gives 0.
                if (price > 0 && quantity > 0)
                {
                    bbg[i].Row[bv.axad(18336)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(quantity * price), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    bbg[i].Row[bv.axad(18336)] = 0;
                }
                bbg[i].EndEdit();
            }
        }
        private void cmdInvoice_Click(object sender, EventArgs e)
        {

            showInvoicePopup();

        }
        /// <summary>
        /// The popup opens only when bgr has a header row, and it is shown against brm.
        /// </summary>
        private void showInvoicePopup()
        {
            if (bgr.Count > 0)
            {
                bbl.Show(brm);
            }
        }
        /// <summary>
        /// Loads the invoice focused in the popup grid. EditRecord runs first when neither bbu nor
        /// bbt is set, and focus goes back to bij whether or not the invoice is found.
        /// </summary>
        private void selectInvoice()
        {
            if (!bbu && !bbt)
            {
                EditRecord();
            }
            string invoiceNo = ((ColumnView)bbk.anhg).GetFocusedRowCellValue(bbk.anhd).ToString();
            bbl.Close();
            // DataView.Find searches on the Sort columns, so bjf is sorted by the invoice number
            // column before the lookup.
            bjf.Sort = bv.axad(18031);
            int position = bjf.Find(invoiceNo);
            // When the number is not found, the popup still closes but no header or detail is
            // loaded.
            if (position != -1)
            {
                BindingContext[bjf].Position = position;
                loadInvoiceHeader();
            }
            bij.Focus();
        }
        private void popupInvoice_Click(object sender, EventArgs e)
        {
            selectInvoice();
        }
        /// <summary>
        /// F3 and F11 select the focused invoice. F5 and F6 close the popup without loading
        /// anything. Other keys are ignored.
        /// </summary>
        private void popupInvoice_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F3:
                    selectInvoice();
                    break;
                case Keys.F5:
                case Keys.F6:
                    bbl.Close();
                    bij.Focus();
                    break;
                case Keys.F11:
                    selectInvoice();
                    break;
            }
        }
    }
}
