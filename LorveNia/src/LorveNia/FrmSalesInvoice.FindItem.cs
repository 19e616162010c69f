/*
 * Handles item entry and several side tasks on the sales invoice form. A code typed into bri goes
 * to FindItem, which resolves it directly, through FrmMain.GetItemID, or as an alias in bss, and
 * then either raises the quantity on an existing line through ChangeQty or fills a new bbg line.
 * Dragging a grid row keeps the pressed row in bur from mouse down until the drop inserts it. Most
 * handlers call EditRecord only when neither bbu nor bbt is set. Database work opens FrmMain
 * connections on demand and closes them afterwards, and ChangeRelations and SaveCreditCardDetail
 * run their statements in FrmMain.pTransaction only while bca is true.
 */
using System;


using System.ComponentModel;

using System.Data;

using System.Data.Odbc;

using System.Drawing;




using System.Windows.Forms;

using DevExpress.Utils;

using DevExpress.XtraBars;

using DevExpress.XtraEditors.Repository;

using DevExpress.XtraGrid;

using DevExpress.XtraGrid.Columns;

using DevExpress.XtraGrid.Views.Grid;

using DevExpress.XtraGrid.Views.Grid.ViewInfo;



namespace LorveNia

{
    public partial class FrmSalesInvoice : MDIForm

    {

        /// <summary>
        /// Mouse-down half of the drag: bur is cleared on every press and keeps the hit info only
        /// for a plain press inside a row, so gridView_MouseMove has a source row only in that
        /// case.
        /// </summary>
        private void bFindBrowse(object e, MouseEventArgs c)

        {



            GridView gridView = e as GridView;

            GridView view = gridView;

            bur = null;

            GridHitInfo hitInfo1 = view.CalcHitInfo(new Point(c.X, c.Y));



            // With Shift, Ctrl or Alt held, bur stays null and no drag can start from this press.
            if (Control.ModifierKeys != Keys.None) return;

            if (hitInfo1.InRow)

            {

                bur = hitInfo1;

                return;

            }

        }



        /// <summary>
        /// Starts a drag only while the left button is held and bur still holds the row pressed in
        /// bFindBrowse.
        /// </summary>
        private void gridView_MouseMove(object e, MouseEventArgs c)

        {



            var di = e as DevExpress.XtraGrid.Views.Grid.GridView;

            MouseButtons button = c.Button;



            if (button != MouseButtons.Left || bur == null) return;



            Size dragSize = System.Windows.Forms.SystemInformation.DragSize;

            // Builds a rectangle of SystemInformation.DragSize centred on the press point. With a
            // 4x4 drag size and a press at (100,50) it starts at (98,48), so small jitter while
            // clicking does not start a drag.
            Rectangle dragRect = new Rectangle(new Point(bur.HitPoint.X - dragSize.Width / 2,

                                                         bur.HitPoint.Y - dragSize.Height / 2),

                                               dragSize);

            if (dragRect.Contains(new Point(c.X, c.Y))) return;



            // DoDragDrop blocks until the drop ends, so gridView1_DragDrop still sees bur, and
            // clearing it afterwards stops a second drag from the same press.
            di.GridControl.DoDragDrop(bur, DragDropEffects.All);

            bur = null;

        }





        /// <summary>
        /// Drop handler: hands the dragged hit info in bur, bmg and the table behind bbg to
        /// FrmMain.GridViewInsertItem, which does the insert.
        /// </summary>
        private void gridView1_DragDrop(object e, EventArgs c)

        {

            FrmMain.GridViewInsertItem(bmg

                                       , bur

                                       , bbg.Table

                                       , bv.axad(33650));

            // EditRecord runs only when neither bbu nor bbt is set. The same guard follows other edits on
            // this form.
            if (!(bbu || bbt)) EditRecord();

        }



        private void FrmSaleInvoice_Activated(object e, EventArgs c)

        {



            // Puts the input language back to the system default whenever the form is activated
            // with another one selected.
            if (InputLanguage.CurrentInputLanguage != InputLanguage.DefaultInputLanguage)

                InputLanguage.CurrentInputLanguage = InputLanguage.DefaultInputLanguage;

        }



        /// <summary>
        /// On leaving the find box, passes a non-empty code to FindItem. FindItem clears and
        /// refocuses bri itself, and bcd is set only when EditRecord also runs.
        /// </summary>
        private void tbFind_Leave(object e, EventArgs c)

        {

            if (string.IsNullOrEmpty(bri.Text)) return;



            string codeFind = bri.Text;

            FindItem(codeFind);



            if (bbu || bbt) return;

            EditRecord();

            bcd = true;

        }



        /// <summary>
        /// Resolves a typed code in three steps: accepted as is when bya returns text for it, else
        /// replaced by FrmMain.GetItemID, else treated as an alias through GetCode. Unresolved
        /// codes beep, show a message and clear the box. Resolved codes end in ChangeQty, and when
        /// that finds no existing line, byb and bye run for the new row.
        /// </summary>
        private void FindItem(string findCode)

        {



            bool IsError = true;

            bool isAlias = false;

            string itemCode = findCode;



            if (string.IsNullOrEmpty(itemCode)) return;



            // A code for which bya returns text needs no lookup. Only an empty result triggers the
            // two fallbacks below.
            if (string.IsNullOrEmpty(bya(itemCode)))

            {

                itemCode = FrmMain.GetItemID(itemCode);

                if (string.IsNullOrEmpty(itemCode))

                {

                    // The alias lookup uses the original findCode, because itemCode is now the
                    // empty result of GetItemID.
                    itemCode = GetCode(findCode);

                    if (string.IsNullOrEmpty(itemCode))

                        IsError = true;

                    else

                    {

                        isAlias = true;



                        // For an alias, bgf shows the typed alias joined to the text bya gives for
                        // the resolved code.
                        bgf.Text = findCode + bv.axad(63511) + bya(itemCode);

                        IsError = false;

                    }

                }

                else

                    IsError = false;

            }

            else

                IsError = false;



            if (IsError)

            {

                // Beeps at 550 Hz for 1000 ms before the message box.
                Console.Beep(550, 1000);

                MessageBox.Show(FrmMain.GetWord(bv.axad(59137)) +

                                bv.axad(59194) + findCode + bv.axad(5791),

                                FrmMain.psTitle,

                                MessageBoxButtons.OK,

                                MessageBoxIcon.Exclamation,

                                MessageBoxDefaultButton.Button1);

                bri.Text = "";

                bri.Focus();

                return;

            }



            // An alias adds a bio row only when ConditionItemCodeExisting finds no row with this
            // code and alias pair. A pair already present beeps, clears the box and stops, so no
            // invoice line is added either.
            if (isAlias)

            {

                if (ConditionItemCodeExisting(itemCode, findCode))

                {

                    // AllowNew is turned on only around this AddNew and switched off again below,
                    // so other edits of bio cannot add rows.
                    bio.AllowNew = true;

                    BindingContext[bio].AddNew();



                    // After AddNew, Position points to the new row. Its fields are copied from the
                    // bss row that matches the typed alias, and the row is ended only when such a
                    // row is found.
                    int intCurrentRow = BindingContext[bio].Position;

                    int intCurrentRow2 = bss.Find(findCode);

                    if (intCurrentRow2 != -1)

                    {

                        bio[intCurrentRow][bv.axad(4542)] = itemCode;

                        bio[intCurrentRow][bv.axad(36886)] = bss[intCurrentRow2][bv.axad(36886)];

                        bio[intCurrentRow][bv.axad(33428)] = findCode;

                        bio[intCurrentRow][bv.axad(33032)] = bss[intCurrentRow2][bv.axad(33032)];

                        bio[intCurrentRow][bv.axad(18279)] = bss[intCurrentRow2][bv.axad(18279)];

                        bio[intCurrentRow][bv.axad(36120)] = bss[intCurrentRow2][bv.axad(36120)];

                        bio[intCurrentRow][bv.axad(17979)] = bss[intCurrentRow2][bv.axad(17979)];

                        bio[intCurrentRow][bv.axad(60527)] = true;



                        bio[intCurrentRow].EndEdit();

                    }

                    bio.AllowNew = false;

                }

                else

                {

                    Console.Beep(550, 1000);

                    bri.Text = "";



                    bri.Focus();

                    return;

                }

            }



            // ChangeQty returns true after raising the quantity of a line already holding this
            // code. On false it has already added an empty bbg row and saved its position in bct
            // for byb to fill.
            if (!ChangeQty(itemCode))

            {

                byb(itemCode);

                bye();

            }



            // The box is emptied and focused so the next code can be scanned or typed at once.
            bri.Text = "";

            bri.Focus();

        }



        /// <summary>
        /// Looks the code up in brk. On a hit it adds one to the quantity and recomputes the
        /// amount, so quantity 2 at price 12.5 becomes 3 with amount 37.5, rounded to
        /// FrmMain.piDecimal places in the FrmMain.pMRound mode. On a miss it opens a new bbg row
        /// instead.
        /// </summary>
        private bool ChangeQty(string findCode)

        {

            double intItemPrice = 0;

            int Result3 = brk.Find(findCode);

            if (Result3 != -1)

            {

                double qty = ((double)brk[Result3][bv.axad(16602)]) + 1;



                try

                {

                    // A price cell that cannot be cast to double leaves the price at 0. The
                    // quantity is still raised, but the amount keeps its old value.
                    intItemPrice = (double)brk[Result3][bv.axad(18361)];

                }

                catch

                {

                }



                // The amount is rewritten only for a non-zero price, so lines without a price keep
                // whatever amount they already had.
                if (intItemPrice != 0)

                    brk[Result3][bv.axad(18336)] = Convert.ToDouble(System.Math.Round(Convert.ToDecimal((qty) * (intItemPrice)), FrmMain.piDecimal, FrmMain.pMRound));



                brk[Result3][bv.axad(16602)] = qty;



                brk[Result3].EndEdit();



                // bye runs here as well as in FindItem's new-line branch, so it follows both a
                // quantity change and a new line.
                bye();

                return true;

            }

            // A miss has a side effect: a new row is added to bbg and its position is stored in
            // bct before false is returned.
            BindingContext[bbg].AddNew();

            bct = BindingContext[bbg].Position;

            return false;

        }



        /// <summary>
        /// Returns the code column of the bss row whose sort key equals the alias. It returns an
        /// empty string when no row matches or when Find throws, for example when bss has no Sort
        /// set.
        /// </summary>
        private string GetCode(string Alias)

        {

            string TemStr = "";

            try

            {

                int i = bss.Find(Alias);

                if (i != -1)

                    TemStr = bss[i][bv.axad(4542)].ToString();

            }

            catch

            {

            }



            return TemStr;

        }



        /// <summary>
        /// Returns true when bio has no row with both the given code and alias, which FindItem
        /// takes as leave to add one. Each value goes through a Replace before it is placed in the
        /// filter expression.
        /// </summary>
        private Boolean ConditionItemCodeExisting(String pszItemCode, String pszItemAlias)

        {

            Boolean bResult = false;

            String strFormatFilter = bv.axad(57456) +

                pszItemCode.Replace(bv.axad(5791), bv.axad(57455)) +

                bv.axad(84424) +

                pszItemAlias.Replace(bv.axad(5791), bv.axad(57455)) +

                bv.axad(5791);

            bio.RowFilter = strFormatFilter;



            if (bio.Count == 0) bResult = true;

            // The filter is cleared right after counting, so bio shows all its rows again for the
            // caller.
            bio.RowFilter = "";

            return bResult;

        }



        /// <summary>
        /// Opens the calculator with bmb's text. A non-empty result is added to bma's current
        /// value, so bma "100" and a result "25.5" give 125.5, formatted with a fixed format
        /// string. bci marks the change.
        /// </summary>
        private void bCalculator_Click(object e, EventArgs c)

        {

            using (FrmCalculator hForm = new FrmCalculator())

            {

                TextBox tbCopy = hForm.fpo;

                string strTempTextCopyText = bmb.Text;

                tbCopy.Text = strTempTextCopyText;



                hForm.ShowDialog(this);



                if (string.IsNullOrEmpty(hForm.fpo.Text)) return;



                bci = true;



                double dblOldDeposit = double.Parse(bma.Text);

                double dblTempDeposit = double.Parse(hForm.fpo.Text);

                dblTempDeposit += dblOldDeposit;



                bma.Text = dblTempDeposit.ToString(bv.axad(18363));



                bma.Focus();

                brm.Focus();



                bma.Focus();

                if (bbu || bbt) return;

                EditRecord();

            }

        }



        private void bRefresh_Click(object e, EventArgs c)

        {

            Cursor newCursor = Cursors.WaitCursor;



            Cursor.Current = newCursor;



            // The wait cursor is shown only while RefreshGridView runs and is reset to the default
            // afterwards.
            RefreshGridView();



            Cursor.Current = Cursors.Default;



        }

        /// <summary>
        /// Loads SalesDetail through axy for whole days. Both picker values lose their time of day,
        /// and the upper bound moves to midnight of the following day. A from-date at 14:20 becomes
        /// that day's 00:00, and a to-date at 09:00 becomes 00:00 of the next day.
        /// </summary>
        private void RefreshGridView()

        {

            DateTime intFromDate = bru.Value;



            DateTime tsDate = DateTime.Parse(intFromDate.ToShortDateString());



            DateTime intToDate = brs.Value;



            DateTime intToDay = DateTime.Parse(intToDate.ToShortDateString());



            intToDay = intToDay.AddDays(1);



            axy.Parameters[bv.axad(17551)].Value = tsDate;

            axy.Parameters[bv.axad(17541)].Value = intToDay;



            try

            {

                // SalesDetail is emptied first. If the load below fails, the table stays empty and
                // ShowRecordCount still runs.
                bkv.SalesDetail.Clear();

            }

            catch

            {

            }

            // The connection is opened only when it is closed, but it is closed below in either
            // case.
            if (FrmMain.ConnectionDb.State == ConnectionState.Closed)

                FrmMain.ConnectionDb.Open();

            try

            {

                // Load errors are swallowed, and the record count is shown for whatever rows
                // arrived.
                bkv.SalesDetail.Load(axy.ExecuteReader());

            }

            catch

            {

            }

            FrmMain.ConnectionDb.Close();

            ShowRecordCount();



        }



        /// <summary>
        /// On leaving the transaction type, EditRecord runs only when bce is set and neither bbu
        /// nor bbt is. With the fourth entry of comboBox12 selected and bjb holding a fixed value,
        /// bjc is set to bek.
        /// </summary>
        private void cbTransType_Leave(object e, EventArgs v)

        {

            bool aResult = bce;



            bool aNew = bbu;



            bool aInserted = bbt;



            if (aResult && (!aNew) && (!aInserted))

            {

                EditRecord();

            }



            if (comboBox12.SelectedIndex == 3)

            {

                if (bjb.SelectedIndex != -1)

                {

                    if (bjb.SelectedValue.ToString() == bv.axad(71426))

                    {

                        bjc.Text = bek;

                    }

                }

            }

        }



        /// <summary>
        /// Loads the bank and credit-card detail for the number in brm only while bsz is empty, so
        /// rows already entered are not reloaded over. It then opens FrmBankCreditCard bound to bsz
        /// and bfs.
        /// </summary>
        private void AccountBank()

        {

            int bn = bsz.Count;

            if (bn == 0)

            {

                bas.Parameters[bv.axad(19073)].Value = brm.Text;

                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)

                    FrmMain.ConnectionStd.Open();

                try

                {

                    bgl.BankCreditCardDetail.Load(bas.ExecuteReader());

                }

                catch

                {

                }

                FrmMain.ConnectionStd.Close();

            }



            // New rows added in the dialog take brm's number as the default value of that column.
            bsz.Table.Columns[bv.axad(19073)].DefaultValue = brm.Text;





            using (FrmBankCreditCard insBC = new FrmBankCreditCard())

            {

                insBC.hsv.DataSource = bsz;

                insBC.hsx.DataSource = bfs;

                insBC.ShowDialog(this);



            }

        }



        /// <summary>
        /// Returns true when bek is empty or neither bjc nor bjx equals it. Otherwise the
        /// credit-card rows are loaded as in AccountBank and their summed amount must equal bcz
        /// when bjc is bek, or bkb's number when only bjx is. A mismatch shows a message naming
        /// bjb's text.
        /// </summary>
        private Boolean CheckCreditCardAmount()

        {

            Boolean bResult = true;

            if (string.IsNullOrEmpty(bek)) return true;



            if ((bjc.Text == bek) || (bjx.Text == bek))

            {

                if (bsz.Count == 0)

                {

                    bas.Parameters[bv.axad(19073)].Value = brm.Text;

                    if (FrmMain.ConnectionStd.State == ConnectionState.Closed)

                        FrmMain.ConnectionStd.Open();

                    try

                    {

                        bgl.BankCreditCardDetail.Load(bas.ExecuteReader());

                    }

                    catch

                    {

                    }

                    FrmMain.ConnectionStd.Close();

                }



                // вычисление суммы в форме ввода реквизитов кредитных карт



                double bn = 0;

                try

                {

                    // Compute over no rows yields DBNull, and the cast then throws, so an empty
                    // card list counts as a total of 0.
                    bn = (double)bsz.Table.Compute(bv.axad(84479), "");

                }

                catch

                {

                }



                if (bjc.Text == bek)

                {

                    // The difference is rounded to FrmMain.piDecimal places before the test. With
                    // 2 places, 100.004 against 100 passes, while 100.01 against 100 fails.
                    if (Math.Round(bn - bcz, FrmMain.piDecimal) != 0) bResult = false;

                }

                else

                {

                    double bm = 0;



                    try

                    {

                        // bkb text that does not parse leaves bm at 0, so any non-zero card total
                        // then fails the check.
                        bm = double.Parse(bkb.Text);

                    }

                    catch

                    {

                    }



                    if (Math.Round(bn - bm, FrmMain.piDecimal) != 0) bResult = false;

                }

            }



            if (!bResult)

            {



                MessageBox.Show(FrmMain.GetWord(bv.axad(84459)) +

                    bv.axad(4589) + bjb.Text,

                    FrmMain.psTitle,

                    MessageBoxButtons.OK,

                    MessageBoxIcon.Exclamation,

                    MessageBoxDefaultButton.Button1);

            }

            return bResult;

        }



        private void tbPayment_Click(object e, EventArgs c)

        {

            // The payment click opens the card dialog only when bjc equals bek.
            if (bjc.Text != bek) return;

            AccountBank();

            if (bbu || bbt) return;

            EditRecord();

        }



        /// <summary>
        /// Text in bjc longer than 15 characters, other than bek, is cut to the characters from
        /// index 1 up to a separator. With the separator at index 4, characters 1 to 3 remain. Text
        /// without the separator is left as is.
        /// </summary>
        private void cbCurrency_TextChanged(object e, EventArgs c)

        {

            int TextLenth = bjc.Text.Length;

            int MaxLenth = 15;



            if (TextLenth > MaxLenth)

            {

                if (bjc.Text != bek)

                {

                    string tempstr = bjc.Text;

                    int nn = bjc.Text.IndexOf(bv.axad(84461));

                    if (nn == -1) return;

                    // Setting bjc.Text raises this handler again, but the shortened text is within
                    // the limit, so it stops there.
                    bjc.Text = tempstr.Substring(1, nn - 1);



                    if (bbu || bbt) return;

                    EditRecord();

                }

            }

        }



        private void cbAgent_TextChanged(object e, EventArgs c)

        {

            // Opens the card dialog when bjx equals bek, then calls EditRecord under the usual bbu
            // and bbt guard.
            if (bjx.Text != bek) return;

            AccountBank();

            if (bbu || bbt) return;

            EditRecord();

        }



        private void cbTaxPrint_SelectedIndexChanged(object e, EventArgs c)

        {

            if (bke.SelectedIndex == -1) return;

            // A fixed selected value in bke puts bek into bjx.
            if (bke.SelectedValue.ToString() == bv.axad(71426))

                bjx.Text = bek;

        }



        private void mRelatedItems_Click(object e, EventArgs c)

        {

            InsertRelatedItems();

        }



        /// <summary>
        /// Adds a bbg line for each related item that baw returns for the code of the current bbg
        /// row. Each line's text joins two fields of the record. Nothing happens when no bbg row is
        /// current.
        /// </summary>
        private void InsertRelatedItems()

        {

            int intCurrentRow = BindingContext[bbg].Position;

            if (intCurrentRow == -1) return;



            int intNewRow = -1;



            baw.Parameters[bv.axad(4542)].Value = bbg[intCurrentRow][bv.axad(4542)];



            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)

                FrmMain.ConnectionStd.Open();



            bbb = baw.ExecuteReader();

            string strLine = "";

            while (bbb.Read())

            {

                try

                {

                    // A record whose fields cannot be read leaves strLine empty, and that record
                    // adds no line.
                    strLine = bbb[bv.axad(84451)].ToString() + bv.axad(4589) + bbb[bv.axad(4525)].ToString();

                }

                catch

                {

                    strLine = "";

                }



                if (!string.IsNullOrEmpty(strLine))

                {

                    BindingContext[bbg].AddNew();

                    intNewRow = BindingContext[bbg].Position;

                    bbg[intNewRow][bv.axad(4525)] = strLine;

                    bbg[intNewRow].EndEdit();

                }

            }

            bbb.Close();



            // intNewRow stays -1 when nothing was added, so EditRecord runs only after at least one
            // insert.
            if (intNewRow > intCurrentRow && !(bbu || bbt))

                EditRecord();



            FrmMain.ConnectionStd.Close();

        }



        /// <summary>
        /// Asks for a new number with brm's value prefilled and the caption of btl. An empty answer
        /// cancels, and a number bbq.CheckExisting already knows is rejected. Otherwise the number
        /// goes into the current bgr row, brm, bdo and every bbg line, and then ChangeRelations
        /// runs.
        /// </summary>
        private void InsertNumber()

        {

            using (FrmChangeNumber hForm = new FrmChangeNumber())

            {

                FrmChangeNumber s = hForm;

                string strTempMenuItemCaption = btl.Text;

                s.Text = strTempMenuItemCaption;



                TextBox tbCopy = hForm.fph;

                string strTempTextCopyText = brm.Text;

                tbCopy.Text = strTempTextCopyText;



                hForm.ShowDialog(this);



                string pszNumber = hForm.fph.Text;

                if (string.IsNullOrEmpty(pszNumber)) return;

                // The old number is kept before brm is overwritten, because ChangeRelations needs
                // it to find rows still under that number.
                string strOldNumber = brm.Text;



                if (bbq.CheckExisting(2, pszNumber))

                {

                    bbq.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);

                    brm.Select();

                    return;

                }



                if (BindingContext[bgr].Position != -1)

                {

                    bgr[BindingContext[bgr].Position][bv.axad(4345)] = pszNumber;

                    bgr[BindingContext[bgr].Position][bv.axad(18031)] = pszNumber;



                    brm.Text = pszNumber;

                    bdo = pszNumber;



                    int r2;

                    // Every line row gets the new number and is ended one by one, so the lines
                    // match the renamed header.
                    for (r2 = 0; r2 < bbg.Count; r2++)

                    {

                        bbg[r2][bv.axad(18031)] = pszNumber;

                        bbg[r2].EndEdit();

                    }

                }



                // ChangeRelations runs whether or not a bgr row was current.
                ChangeRelations(strOldNumber, pszNumber);

                brm.Select();

            }

        }



        /// <summary>
        /// Both commands share ConnectionStd and one ReadCommitted transaction with the bound
        /// command ayl. bca is set before WriteHeaderUpdate and bvr run, and each later statement and the commit
        /// run only while it is still true. A failed statement is reported through cau and does not
        /// stop the next one.
        /// </summary>
        private void ChangeRelations(string strOldNumber, string pszNumber)

        {

            OdbcCommand cmdRelations = new OdbcCommand();

            OdbcCommand cmdNumber = new OdbcCommand();





            cmdRelations.Connection = FrmMain.ConnectionStd;

            cmdNumber.Connection = FrmMain.ConnectionStd;



            // Single quotes are doubled because both numbers are placed straight into the SQL text
            // below.
            string strOldValue = strOldNumber.Replace("'", "''");

            string strNewValue = pszNumber.Replace("'", "''");



            cmdRelations.CommandText = bv.axad(84382) + strNewValue +

                                       bv.axad(84415) + strOldValue +

                                       bv.axad(84385) + FrmMain.pszFalse;



            cmdNumber.CommandText = bv.axad(84055) + strNewValue +

                                    bv.axad(84073) + strOldValue +

                                    bv.axad(5791);



            // The timestamp is taken before the transaction starts and is written into the header
            // row only after the commit succeeds.
            FrmMain.pdTimeStamp = bbq.GetTimeStamp();



            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)

                FrmMain.ConnectionStd.Open();



            bca = true;



            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);



            // bbh holds the current header row while WriteHeaderUpdate and bvr run inside the
            // transaction.
            bbh = (DataRowView) BindingContext[bgr].Current;



            ayl.Transaction = FrmMain.pTransaction;

            cmdRelations.Transaction = FrmMain.pTransaction;

            cmdNumber.Transaction = FrmMain.pTransaction;



            WriteHeaderUpdate();

            bvr();



            try

            {

                if (bca)

                    cmdRelations.ExecuteNonQuery();

            }

            catch (Exception ex)

            {

                cau(ex.Message);

            }



            try

            {

                if (bca)

                    cmdNumber.ExecuteNonQuery();

            }

            catch (Exception ex)

            {

                cau(ex.Message);

            }



            if (bca)

            {

                try

                {

                    FrmMain.pTransaction.Commit();

                    bgr[BindingContext[bgr].Position][bv.axad(36750)] =

                        FrmMain.pdTimeStamp;

                }

                catch (Exception tt)

                {

                    cau(tt.Message);

                }

            }

            FrmMain.ConnectionStd.Close();

        }



        /// <summary>
        /// Writes bsz changes inside FrmMain.pTransaction in three passes chosen by RowStateFilter:
        /// deleted rows through bav, added rows through bat and modified rows through bau. Each
        /// execution runs only while bca is true, and each failure goes to cau before the loop
        /// continues.
        /// </summary>
        private void SaveCreditCardDetail(bool status, string number)

        {

            DataView dvCard = bsz;

            // dvCard is the same DataView as bsz, so this filter sets the rows that bsz.Count and
            // the indexer see below. Deleted rows are read through their original values.
            dvCard.RowStateFilter = DataViewRowState.Deleted;

            if (bsz.Count > 0)

            {

                // A command joins the transaction only when its pass has rows, so it is left as it
                // was when there is nothing to run.
                bav.Transaction = FrmMain.pTransaction;

            }

            int i;

            for (i = 0; i < bsz.Count; i++)

            {

                bav.Parameters[bv.axad(36886)].Value = bsz[i][bv.axad(36886)];



                try

                {

                    if (bca) bav.ExecuteNonQuery();

                }

                catch (Exception ex)

                {

                    cau(ex.Message);

                }

            }



            bsz.RowStateFilter = DataViewRowState.Added;

            if (bsz.Count > 0)

            {

                bat.Transaction = FrmMain.pTransaction;

            }

            int od;

            for (od = 0; od < bsz.Count; od++)

            {

                bat.Parameters[bv.axad(19073)].Value = number;

                bat.Parameters[bv.axad(19628)].Value = bsz[od][bv.axad(19628)];

                bat.Parameters[bv.axad(49751)].Value = bsz[od][bv.axad(49751)];

                bat.Parameters[bv.axad(18336)].Value = bsz[od][bv.axad(18336)];

                // The same status and number are sent for every added row. Only the three columns
                // copied here come from the card row itself.
                bat.Parameters[bv.axad(57337)].Value = status;



                try

                {

                    if (bca) bat.ExecuteNonQuery();

                }

                catch (Exception ex)

                {

                    cau(ex.Message);

                }

            }

            bsz.RowStateFilter = DataViewRowState.ModifiedCurrent;

            if (bsz.Count > 0)

            {

                bau.Transaction = FrmMain.pTransaction;

            }



            int tiCount = 0;

            while (tiCount < bsz.Count)

            {

                bau.Parameters[bv.axad(19073)].Value = number;

                bau.Parameters[bv.axad(19628)].Value = bsz[tiCount][bv.axad(19628)];

                bau.Parameters[bv.axad(49751)].Value = bsz[tiCount][bv.axad(49751)];

                bau.Parameters[bv.axad(18336)].Value = bsz[tiCount][bv.axad(18336)];

                bau.Parameters[bv.axad(57337)].Value = status;

                bau.Parameters[bv.axad(36886)].Value = bsz[tiCount][bv.axad(36886)];

                try

                {

                    if (bca) bau.ExecuteNonQuery();

                }

                catch (Exception ex)

                {

                    cau(ex.Message);

                }



                tiCount = tiCount + 1;

            }

            // The filter returns to CurrentRows so that bound controls see the usual rows again.
            bsz.RowStateFilter = DataViewRowState.CurrentRows;

        }



        private void tbCode_Click(object e, EventArgs c)

        {

            InsertNumber();

        }



        private void FrmSaleInvoice_KeyDown(object e, KeyEventArgs c)

        {

            // Pressing Ctrl shows bue.
            if (c.KeyCode == Keys.ControlKey)

            {

                bue.Visible = true;

            }

        }



        /// <summary>
        /// A right click shows bue and starts a short run in which the sheet font is reset on that
        /// press and on the next two presses. but counts 1, 2, 3, and bus is cleared once but is
        /// above 2. Another right click starts a new run.
        /// </summary>
        private void Worksheet_MouseDown(object e, MouseEventArgs c)

        {

            if (c.Button == MouseButtons.Right)

            {

                bue.Visible = true;

            }



            if (c.Button == MouseButtons.Right)

            {

                bus = true;

                but = 1;

            }



            if (bus)

            {

                // The font change runs under the workbook set lock, and finally releases it even
                // when setting the font throws.
                buc.GetLock();

                try

                {

                    SpreadsheetGear.IWorksheet ws2 = buc.ActiveWorkbook.Worksheets[0];

                    ws2.Cells.Font.Name = bv.axad(4318);

                    ws2.Cells.Font.Size = 10;

                    if (but > 2) bus = false;

                    but++;

                }

                finally

                {

                    buc.ReleaseLock();

                }

            }

        }



        /// <summary>
        /// Builds a new workbook, renames a named sheet, fills named cells with this form's field
        /// texts and captions, fits column widths and sets number formats. The workbook then
        /// replaces the one shown in buc.
        /// </summary>
        void SetWorksheetTitles()

        {

            SpreadsheetGear.IWorkbook insWB = SpreadsheetGear.Factory.GetWorkbook();



            SpreadsheetGear.IWorksheet ws = insWB.Worksheets[bv.axad(83997)];



            SpreadsheetGear.IWorksheet toSheet = ws;

            string FormulaName = bv.axad(83988);

            toSheet.Name = FormulaName;



            SpreadsheetGear.IRange s1 = ws.Cells;



            s1[bv.axad(61167)].Formula = bgf.Text;



            s1[bv.axad(61154)].Formula = bgg.Text;



            s1[bv.axad(61153)].Formula = bds;



            s1[bv.axad(61156)].Formula = bmh.Caption;



            s1[bv.axad(61083)].Formula = bmk.Caption;



            s1[bv.axad(61086)].Formula = bmm.Caption;



            s1[bv.axad(61085)].Formula = bnt.Caption;



            s1[bv.axad(61072)].Formula = bog.Caption;





            s1[bv.axad(61079)].Formula = bsx.Caption;



            s1[bv.axad(61066)].Formula = bml.Caption;





            // AutoFit runs after the titles are written, so the widths fit the title text. It
            // covers only the used range.
            ws.UsedRange.Columns.AutoFit();



            SpreadsheetGear.IRange r = ws.Cells[bv.axad(61102)];





            r.NumberFormat = LorveNiaVariable.FormatExponentialNumber;





            r = ws.Cells[bv.axad(61095)];





            // The culture is built with useUserOverride false, so the cell uses the culture's
            // standard short date pattern and ignores the user's own settings.
            System.Globalization.DateTimeFormatInfo dtfi = new System.Globalization.CultureInfo(

                System.Globalization.CultureInfo.CurrentCulture.Name,

                false).DateTimeFormat;



            r.NumberFormat = dtfi.ShortDatePattern;



            r = ws.Cells[bv.axad(83971)];



            r.NumberFormat = FrmMain.pszNumberF00;





            r = ws.Cells[bv.axad(84024)];



            r.NumberFormat = FrmMain.pszNumberF00;





            // Only this assignment makes the new workbook visible. Until then buc still shows its
            // previous workbook.
            buc.ActiveWorkbook = insWB;

        }

    }

}
