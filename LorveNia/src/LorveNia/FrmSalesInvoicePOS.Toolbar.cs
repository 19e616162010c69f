/*
 * Runs the toolbar actions of the POS sales invoice form and the save path behind them. A toolbar
 * command shows up in FrmSalesInvoicePOS_BackColorChanged, which reads FrmMain.pToolBar and then
 * moves through the header view atvq, starts a new invoice, restores, deletes, prints, previews or
 * saves. SaveRecord checks the screen and writes totals into the current header row. It then opens
 * one ReadCommitted transaction on FrmMain.ConnectionStd and calls InsertHeader for a new invoice
 * (atrz set) or UpdateHeader for an existing one, followed by the line, stock, receipt and ledger
 * steps. The flag atsj is shared by these methods: the steps it guards run only while it stays
 * true, and the commit needs it.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.Odbc;
using static LorveNia.LorveNiaEnum;

namespace LorveNia
{
    public partial class FrmSalesInvoicePOS : MDIForm
    {
        /// <summary>
        /// Fills the command text and the parameter list of six ODBC commands. OdbcCommand binds
        /// parameters by position, not by name, so the order of each Add call has to match the
        /// placeholders in its command text.
        /// </summary>
        private void SetCommandText()
        {
            #region atrd

            // The command text is built from three pieces, with FrmMain.pszFalse placed between
            // the two bv.axad pieces.
            atrd.CommandText = bv.axad(65331) + FrmMain.pszFalse + bv.axad(65452);
            atrd.Parameters.Add(bv.axad(19073), OdbcType.NVarChar, 15);

            #endregion

            #region atrb

            // atrb and atrc take the same first nine parameters in the same order, so values set
            // by position line up for both. atrc adds one Int at the end.
            atrb.CommandText = bv.axad(65117);
            atrb.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            atrb.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            atrb.Parameters.Add(bv.axad(36322), OdbcType.NVarChar, 15);
            atrb.Parameters.Add(bv.axad(36280), OdbcType.NVarChar, 15);
            atrb.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
            atrb.Parameters.Add(bv.axad(19073), OdbcType.NVarChar, 15);
            atrb.Parameters.Add(bv.axad(36219), OdbcType.Bit);
            atrb.Parameters.Add(bv.axad(16602), OdbcType.Double);
            atrb.Parameters.Add(bv.axad(36750), OdbcType.DateTime);

            #endregion

            #region atrc

            atrc.CommandText = bv.axad(65272);
            atrc.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            atrc.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            atrc.Parameters.Add(bv.axad(36322), OdbcType.NVarChar, 15);
            atrc.Parameters.Add(bv.axad(36280), OdbcType.NVarChar, 15);
            atrc.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
            atrc.Parameters.Add(bv.axad(19073), OdbcType.NVarChar, 15);
            atrc.Parameters.Add(bv.axad(36219), OdbcType.Bit);
            atrc.Parameters.Add(bv.axad(16602), OdbcType.Double);
            atrc.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
            // The Int parameter bv.axad(36886) also closes atra and atre. It has the same name as
            // the header column that InsertHeader fills from atpp and that UpdateHeader passes to
            // atri and atpw.
            atrc.Parameters.Add(bv.axad(36886), OdbcType.Int);

            #endregion

            #region atra

            atra.CommandText = bv.axad(63755);
            atra.Parameters.Add(bv.axad(36886), OdbcType.Int);

            #endregion

            #region atrf

            // atrf takes four text parameters with the same names and sizes as the second to fifth
            // parameters of atrb and atrc.
            atrf.CommandText = bv.axad(63782);
            atrf.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            atrf.Parameters.Add(bv.axad(36322), OdbcType.NVarChar, 15);
            atrf.Parameters.Add(bv.axad(36280), OdbcType.NVarChar, 15);
            atrf.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
            #endregion

            #region atre

            // Two Double values come first, followed by the same Int key parameter used by atrc
            // and atra.
            atre.CommandText = bv.axad(63935);
            atre.Parameters.Add(bv.axad(33151), OdbcType.Double);
            atre.Parameters.Add(bv.axad(51038), OdbcType.Double);
            atre.Parameters.Add(bv.axad(36886), OdbcType.Int);

            #endregion
        }

        /// <summary>
        /// The back color change acts as a signal. One run of the handler carries out the toolbar
        /// action stored in FrmMain.pToolBar and puts the form's color back to atrm.
        /// </summary>
        private void FrmSalesInvoicePOS_BackColorChanged(object sender, EventArgs e)
        {
            // atsa arms the handler. When it is false, the event only sets it back to true and
            // runs no action.
            if (atsa)
            {
                // atsa is cleared before BackColor is reset. If the reset changes the color, the
                // handler runs again at once, finds atsa false and only sets it back to true, so
                // the action does not run twice.
                this.atsa = false;
                this.BackColor = atrm;
                // Clears the error marks left on controls by earlier checks before the new action
                // runs.
                atpg.Clear();
                switch (FrmMain.pToolBar)
                {
                    case TableMovementText.MoveFirst:
                        {
                            // Each move first calls ConfirmSave so pending edits are dealt with
                            // before the position changes.
                            ConfirmSave();
                            this.BindingContext[atvq].Position = 0;
                            break;
                        }
                    case TableMovementText.MovePrevious:
                        {
                            ConfirmSave();
                            this.BindingContext[atvq].Position = this.BindingContext[atvq].Position - 1;
                            break;
                        }
                    case TableMovementText.MoveNext:
                        {
                            ConfirmSave();
                            this.BindingContext[atvq].Position = this.BindingContext[atvq].Position + 1;
                            break;
                        }
                    case TableMovementText.MoveLast:
                        {
                            ConfirmSave();
                            // Count - 1 is the last row. With an empty view this gives -1.
                            this.BindingContext[atvq].Position = this.BindingContext[atvq].Count - 1;
                            break;
                        }
                    case TableMovementText.RecordAdd:
                        {
                            ConfirmSave();
                            this.atsm = false;
                            // atsx keeps the header position from before the new record.
                            this.atsx = this.BindingContext[atvq].Position;
                            try
                            {
                                // Pending edits in the detail source atro are committed first. If
                                // that throws, the message is shown and no new record is started.
                                this.BindingContext[atro].EndCurrentEdit();
                            }
                            catch (Exception ex1)
                            {
                                MessageBox.Show(ex1.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                break;
                            }
                            // atsy is taken after the detail edit is committed, just before
                            // NewRecord adds the new header row.
                            atsy = this.BindingContext[atvq].Position;
                            NewRecord();
                            break;
                        }
                    case TableMovementText.RecordRestore:
                        {
                            // atsi is cleared before CancelChanges reloads the current invoice.
                            atsi = false;
                            CancelChanges();
                            break;
                        }
                    case TableMovementText.RecordSave:
                        {
                            // Saving needs an invoice number in cboInvoiceNo. An empty box stops the save
                            // before any validation or database work.
                            if (string.IsNullOrEmpty(cboInvoiceNo.Text)) return;
                            // The wait cursor is shown only while SaveRecord runs.
                            Cursor.Current = Cursors.WaitCursor;
                            SaveRecord();
                            Cursor.Current = Cursors.Default;
                            break;
                        }
                    case TableMovementText.RecordDelete:
                        {
                            // The question asked depends on focus. With cboInvoiceNo focused it
                            // asks about deleting set transactions, otherwise about deleting a
                            // record.
                            if (cboInvoiceNo.Focused)
                            {
                                atui = atrx.SendMessageBoxR(ErrorMessageR.Do_you_want_to_delete_set_transactions);
                            }
                            else
                            {
                                atui = atrx.SendMessageBoxR(ErrorMessageR.Do_you_want_to_delete_record);
                            }
                            // Any answer other than Yes ends the action without deleting.
                            if (atui != DialogResult.Yes) return;
                            // attc picks what is deleted: Unknown deletes the whole invoice,
                            // Transaction an item line, OneWayTransaction a payment line.
                            // SetTransaction and any other value delete nothing here.
                            switch (attc)
                            {
                                case (int)VoucherSource.Unknown:
                                    {
                                        DeleteInvoice();
                                        break;
                                    }

                                case (int)VoucherSource.SetTransaction:
                                    {
                                        break;
                                    }

                                case (int)VoucherSource.Transaction:
                                    {
                                        DeleteItemLine();
                                        break;
                                    }
                                case (int)VoucherSource.OneWayTransaction:
                                    {
                                        DeletePaymentLine();
                                        break;
                                    }
                            }
                            break;
                        }
                    case TableMovementText.Print:
                        {
                            // atst tells SaveAndPreview whether to print (true) or preview (false). It must
                            // be set before the call.
                            this.atst = true;
                            // With the second option selected, RefreshOutstanding handles output, even when the
                            // list is empty.
                            if (tabMain.SelectedIndex == 1)
                            {
                                RefreshOutstanding();
                                return;
                            }
                            if (this.atvq.Count <= 0) return;
                            SaveAndPreview();
                            break;
                        }
                    case TableMovementText.Preview:
                        {
                            // Preview runs the same path as Print, but with atst false.
                            this.atst = false;
                            if (tabMain.SelectedIndex == 1)
                            {
                                RefreshOutstanding();
                                return;
                            }
                            if (this.atvq.Count <= 0) return;
                            SaveAndPreview();
                            break;
                        }
                    // These four commands have no action on this form.
                    case TableMovementText.RecordEdit:
                        break;

                    case TableMovementText.RecurringSave:
                        break;

                    case TableMovementText.RecurringUse:
                        break;

                    case TableMovementText.Clear:
                        break;
                }
                return;
            }
            this.atsa = true;
        }

        /// <summary>
        /// Starts editing the current invoice. With no invoices it offers to add one, and otherwise
        /// restores the form with CancelChanges. The edit flags are not changed in that case.
        /// </summary>
        private void EditRecord()
        {
            if (this.atvq.Count > 0)
            {
                this.atsq = false;
                this.atsi = true;
                this.atsm = false;
            }
            else
            {
                atrx.SendMessageBox(ErrorMessage.Record_count_equal_0_Please_input_new);
                DialogResult re = atrx.SendMessageBoxR(ErrorMessageR.Do_you_want_to_add_new);
                if (re == DialogResult.Yes)
                {
                    NewRecord();
                }
                else
                {
                    CancelChanges();
                }
                return;
            }
            // atry marks edit mode, and atsy keeps the position of the invoice being edited.
            atry = true;
            atsy = this.BindingContext[atvq].Position;
            // While editing, the toolbar allows only save, restore and delete.
            RefreshToolbar(RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
        }
        /// <summary>
        /// Starts a blank invoice. It adds a new detail row and a new header row, takes the next
        /// number for VoucherSource.SetTransaction from atrx.GetNewNumberLo, sets the date to
        /// FrmMain.pdDate and zeroes the total fields. atrz is set first, so a later SaveRecord
        /// takes the insert path.
        /// </summary>
        private void NewRecord()
        {
            // atsh is true only for the AddNew call on atro and is cleared right after it.
            this.atsh = true;
            // atrz marks the record as new. SaveRecord uses it to choose insert (InsertHeader) over update
            // (UpdateHeader).
            this.atrz = true;
            this.atsl = false;
            EnableInput(true);
            cboInvoiceNo.Select();
            this.BindingContext[atro].AddNew();
            this.atsh = false;
            this.atsq = true;
            attm = string.Empty;
            // The new detail row is committed before the header row is added, so it is not left
            // pending while atvq changes.
            this.BindingContext[atro].EndCurrentEdit();
            this.BindingContext[atvq].AddNew();
            // attd keeps the position of the new header row in atvq.
            this.attd = this.BindingContext[atvq].Position;
            atuh = atrx.GetNewNumberLo((int)VoucherSource.SetTransaction);
            // ResetText empties the box, so setting SelectedText afterwards leaves exactly the new
            // number in it.
            cboInvoiceNo.ResetText();
            cboInvoiceNo.SelectedText = atuh;
            cboInvoiceNo.Select();
            dtpInvoiceDate.Value = FrmMain.pdDate;
            // The sales lines of the previous invoice are removed from atvt.SalesDetail.
            atvt.SalesDetail.Clear();
            int ai_zero = 0;
            // The four total fields are set to zero, each formatted with the format from
            // bv.axad(18363).
            atyd.Text = ai_zero.ToString(bv.axad(18363));
            atzz.Text = ai_zero.ToString(bv.axad(18363));
            atwj.Text = ai_zero.ToString(bv.axad(18363));
            // Refresh repaints atwj at once instead of waiting for the next paint message.
            atwj.Refresh();
            atyb.Text = ai_zero.ToString(bv.axad(18363));
            RefreshToolbar(RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
        }

        /// <summary>
        /// Checks the screen, then writes the invoice in one transaction. atsj starts true and
        /// guards each later step. If it is still true at the end, the transaction is committed and
        /// the form moves on: a closed invoice leaves the list and the next one is loaded. If it is
        /// false, changes to an existing invoice are reloaded and the closed mark is undone.
        /// </summary>
        private void SaveRecord()
        {
            this.atsi = false;
            this.atsj = true;
            System.Data.DataView dv_inv = this.atvp;
            string filter = "";
            // dv_inv refers to the same view as atvp, so an empty filter shows every row of atvp
            // from here on.
            dv_inv.RowFilter = filter;
            cboInvoiceNo.Select();
            string account_book_id = "";
            // Pending edits in the header binding and in the grid editor are pushed into the data
            // before any check reads it.
            this.BindingContext[atvq].EndCurrentEdit();
            this.gvDetail.CloseEditor();
            this.gvDetail.UpdateCurrentRow();
            string msg;
            // A payment method must be chosen in comboBox12. Index -1 means none, and the save
            // stops with an error mark on the box.
            if (comboBox12.SelectedIndex == -1)
            {
                msg = FrmMain.GetWord(bv.axad(787656));
                atpg.SetError(comboBox12, msg);
                MessageBox.Show(msg, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            this.cboInvoiceNo.Select();
            // An invoice date outside every account period gives 0, and the save stops with an
            // error mark on the date picker.
            attb = FrmMain.GetAccountPeriod(this.dtpInvoiceDate.Value);
            if (attb == 0)
            {
                msg = FrmMain.GetWord(bv.axad(63506));
                atpg.SetError(this.dtpInvoiceDate, msg);
                MessageBox.Show(msg, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            // Each of these three checks returns false to stop the save.
            if (!CheckItemLines()) return;
            if (!ValidateSetItemLines()) return;
            if (!RevenueMatchesStock()) return;
            // The single | evaluates CheckPaymentSplit() even when atte is already 0 or below.
            if (this.atte <= 0 | !CheckPaymentSplit())
            {
                msg = FrmMain.GetWord(bv.axad(63593));
                atpg.SetError(this.atzz, msg);
                MessageBox.Show(msg, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            // The payment details are checked only when atwg is checked. Index 0 needs no number.
            // Indexes 1 to 3 need atwz: for example, index 2 with atwz empty asks for a credit
            // number. Index 4 checks three amount and number pairs.
            if (atwg.Checked)
            {
                int i_s = this.comboBox12.SelectedIndex;
                if (i_s > 0 & i_s != 4)  //1.支票 2信用卡 3轉帳 4分次付款
                {
                    if (string.IsNullOrEmpty(this.atwz.Text))
                    {
                        if (comboBox12.SelectedIndex == 1)
                        {
                            atrx.SendMessageBox(ErrorMessage.Please_input_check_no);
                            return;
                        }
                        atrx.SendMessageBox(ErrorMessage.Please_input_credit_no);
                        return;
                    }
                }
                else if (i_s == 4)
                {
                    // An exception anywhere in these three checks is caught by the empty catch.
                    // The remaining checks are then skipped and the save goes on.
                    try
                    {
                        // An empty or non-numeric amount counts as 0, and the remaining checks
                        // still run.
                        if (fnParseAmount(this.atxm.Text) > 0 && string.IsNullOrEmpty(this.atxr.Text))
                        {
                            atrx.SendMessageBox(ErrorMessage.Please_input_credit_no);
                            return;
                        }
                        if (fnParseAmount(this.atxn.Text) > 0 && string.IsNullOrEmpty(this.atxs.Text))
                        {
                            atrx.SendMessageBox(ErrorMessage.Please_input_credit_no);
                            return;
                        }
                        if (fnParseAmount(this.atxo.Text) > 0 && string.IsNullOrEmpty(this.atxt.Text))
                        {
                            atrx.SendMessageBox(ErrorMessage.Please_input_check_no);
                            return;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            // The grid is detached from atro while the data is written. After the connection is
            // closed it is attached again, on success and on failure.
            this.gcDetail.DataSource = null;
            CalculateTotals();
            int i_row = this.BindingContext[this.atvq].Position;
            // The same total atte goes into two header columns, bv.axad(33350) and bv.axad(18120).
            // The row is also stamped with DateTime.Now, atwm's text, attf, atth and the current
            // employee.
            this.atvq[i_row][bv.axad(33350)] = this.atte;
            this.atvq[i_row][bv.axad(57324)] = DateTime.Now;
            this.atvq[i_row][bv.axad(20372)] = this.atwm.Text;
            this.atvq[i_row][bv.axad(57317)] = this.attf;
            this.atvq[i_row][bv.axad(18120)] = this.atte;
            this.atvq[i_row][bv.axad(33326)] = this.atth;
            this.atvq[i_row][bv.axad(20014)] = FrmMain.psEmployee_id;
            this.atvq[i_row].EndEdit();

            // An invoice that is not closed, with atsf false, can be closed here. On Yes, atwg and
            // header column bv.axad(57337) are set together.
            if (!atwg.Checked && !this.atsf)
            {
                if (atrx.SendMessageBoxR(ErrorMessageR.Do_you_want_to_close_now) == DialogResult.Yes)
                {
                    this.atwg.Checked = true;
                    this.atvq[i_row][bv.axad(57337)] = true;
                    this.atvq[i_row].EndEdit();
                }
            }

            // atrp is the header row that InsertHeader and UpdateHeader read and write.
            this.atrp = (System.Data.DataRowView)this.BindingContext[this.atvq].Current;

            // One timestamp is taken before the transaction. The header commands write it, atpp
            // uses it to read the new key, and after the commit it is stored in column
            // bv.axad(36750).
            FrmMain.pdTimeStamp = atrx.GetTimeStamp();
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // Every command used inside the transaction is given FrmMain.pTransaction before it
            // runs.
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
            if (this.atrz)
            {
                this.atpv.Transaction = FrmMain.pTransaction;
                this.atpp.Transaction = FrmMain.pTransaction;
                InsertHeader();
            }
            else
            {
                this.atpw.Transaction = FrmMain.pTransaction;
                this.atpj.Transaction = FrmMain.pTransaction;
                UpdateHeader();
            }
            //add header end;

            if (this.atsj) UpdateQuotationLines();
            // From here on, each guarded step runs only if nothing earlier has cleared atsj, for
            // example a timestamp mismatch in UpdateHeader.
            if (this.atsj) UpdateRevenueRows();
            if (this.atsj)
            {
                SaveDetailLines();
                if (this.atwg.Checked)
                {
                    // The steps for a closed invoice use its trimmed id from column bv.axad(4345).
                    account_book_id = this.atvq[i_row][bv.axad(4345)].ToString().Trim();
                    this.atuf = FrmMain.pszLocation + bv.axad(63511) + account_book_id;
                    // atuf is cut to 15 characters. For example, a combined string of 18
                    // characters keeps only its first 15.
                    if (atuf.Length > 15) this.atuf = this.atuf.Substring(0, 15);
                    UpdateStockQuantities();
                    SaveNewDetailLines(account_book_id);
                    this.atqw.Transaction = FrmMain.pTransaction;
                    SaveMemoLines(account_book_id, this.atvq[i_row][bv.axad(18157)].ToString(), account_book_id);
                    if (this.atsj) UpdateSalesRows();
                    this.atqk.Transaction = FrmMain.pTransaction;
                    if (this.atsj) SaveReceiptRecord();
                    // Ledger posting also depends on the global switch FrmMain.pbIsUpdateAC.
                    if (this.atsj && FrmMain.pbIsUpdateAC) PostLedger();
                    // The ledger stock update runs only when atvl has text. It gets the total atte
                    // and the value of column bv.axad(18157).
                    if (!string.IsNullOrEmpty(atvl.Text) && this.atsj)
                    {
                        UpdateLedgerStock(this.atte, this.atvq[i_row][bv.axad(18157)].ToString());
                    }
                }
            }
            if (this.atsj)
            {
                try
                {
                    FrmMain.pTransaction.Commit();
                    // The committed timestamp is written back to the row. The next UpdateHeader
                    // compares the database value against this column, so both must match.
                    this.atvq[i_row][bv.axad(36750)] = FrmMain.pdTimeStamp;
                    this.atvq[i_row].EndEdit();
                }
                catch (Exception ex1)
                {
                    RollbackWithMessage(ex1.Message);
                    // When a commit fails on an existing invoice, its data is reloaded with CancelChanges.
                    // A new invoice keeps its screen values.
                    if (!atrz) CancelChanges();
                }
            }
            else
            {
                // A failed save reloads an existing invoice and takes back the closed mark, both
                // on atwg and on column bv.axad(57337).
                if (!atrz) CancelChanges();
                atwg.Checked = false;
                this.atvq[i_row][bv.axad(57337)] = false;
                this.atvq[i_row].EndEdit();
            }
            // The connection is closed on success and on failure.
            FrmMain.ConnectionStd.Close();
            this.gcDetail.DataSource = this.atro;
            if (this.atsj)
            {
                if (this.atwg.Checked)
                {
                    int ai_row = 0;
                    ai_row = this.BindingContext[this.atvq].Position;
                    // A closed invoice is removed from the list. The combo box index is then set
                    // to the position that becomes current, if there is one.
                    this.BindingContext[this.atvq].RemoveAt(ai_row);
                    ai_row = this.BindingContext[this.atvq].Position;
                    if (ai_row >= 0)
                    {
                        cboInvoiceNo.SelectedIndex = ai_row;
                    }
                }
                // AcceptChanges marks all header rows as unchanged, so the saved edits are no
                // longer pending.
                atvq.Table.AcceptChanges();
                // With no invoices left, the detail table is cleared (errors ignored), input is
                // turned off and the totals are cleared. Otherwise the invoice in cboInvoiceNo is
                // loaded.
                if (this.atvq.Count == 0)
                {
                    try
                    {
                        this.atro.Table.Clear();
                    }
                    catch
                    {
                    }
                    EnableInput(false);
                    ClearTotals();
                }
                else
                {
                    LoadInvoice(cboInvoiceNo.Text);
                }
                // The mode flags go back to browse state: not new, not editing, no pending add,
                // and atsi and atsl set.
                this.atrz = false;
                this.atry = false;
                this.atsq = false;
                this.atsi = true;
                this.atso = false;
                this.atsp = false;
                this.atsl = true;
                RefreshToolbar(this.atrl);
                // SendKeys.Flush handles the Windows messages already queued before focus goes
                // back to cboInvoiceNo.
                System.Windows.Forms.SendKeys.Flush();
                cboInvoiceNo.Select();
            }
        }
        /// <summary>
        /// Writes a new header row with atpv, then reads its key back with atpp, in the open
        /// transaction. When the header columns bv.axad(4345) and bv.axad(18031) differ after
        /// trimming, atrg runs first with the value of bv.axad(18031).
        /// </summary>
        private void InsertHeader()
        {
            if (atrp[bv.axad(4345)].ToString().Trim() != atrp[bv.axad(18031)].ToString().Trim())
            {
                    atrg.Parameters[bv.axad(42916)].Value = atrp[bv.axad(18031)];
                    this.atrg.Transaction = FrmMain.pTransaction;
                    try
                    {
                        this.atrg.ExecuteNonQuery();
                    }
                    catch (Exception ex1)
                    {
                        RollbackWithMessage(ex1.Message);
                    }
            }
            // The three date columns all get the date part of the invoice date, without the time.
            this.atrp[bv.axad(4334)] = this.dtpInvoiceDate.Value.Date;
            this.atrp[bv.axad(32655)] = this.dtpInvoiceDate.Value.Date;
            this.atrp[bv.axad(18471)] = this.dtpInvoiceDate.Value.Date;
            // A new header always gets the fixed value bv.axad(4579) in column bv.axad(53559).
            this.atrp[bv.axad(53559)] = bv.axad(4579);
            this.atrp.EndEdit();

            // The employee id and the location come from FrmMain, not from the row.
            this.atpv.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            this.atpv.Parameters[bv.axad(57337)].Value = this.atrp[bv.axad(57337)];
            this.atpv.Parameters[bv.axad(18157)].Value = this.atrp[bv.axad(18157)];
            this.atpv.Parameters[bv.axad(20400)].Value = this.atrp[bv.axad(20400)];
            this.atpv.Parameters[bv.axad(16512)].Value = this.atrp[bv.axad(16512)];
            this.atpv.Parameters[bv.axad(16555)].Value = this.atrp[bv.axad(16555)];
            this.atpv.Parameters[bv.axad(20099)].Value = this.atrp[bv.axad(20099)];
            this.atpv.Parameters[bv.axad(32655)].Value = this.atrp[bv.axad(32655)];
            this.atpv.Parameters[bv.axad(20122)].Value = this.atrp[bv.axad(20122)];
            this.atpv.Parameters[bv.axad(16780)].Value = this.atrp[bv.axad(16780)];
            this.atpv.Parameters[bv.axad(57328)].Value = this.atrp[bv.axad(57328)];
            this.atpv.Parameters[bv.axad(114259)].Value = this.atrp[bv.axad(114259)];
            this.atpv.Parameters[bv.axad(113960)].Value = this.atrp[bv.axad(113960)];
            this.atpv.Parameters[bv.axad(20221)].Value = this.atrp[bv.axad(20221)];
            this.atpv.Parameters[bv.axad(18279)].Value = FrmMain.pszLocation;
            this.atpv.Parameters[bv.axad(36219)].Value = this.atrp[bv.axad(36219)];
            this.atpv.Parameters[bv.axad(18120)].Value = this.atrp[bv.axad(18120)];
            // On insert, the parameter bv.axad(4345) takes the value of column bv.axad(18031), the
            // same value passed to atrg above.
            this.atpv.Parameters[bv.axad(4345)].Value = this.atrp[bv.axad(18031)];
            this.atpv.Parameters[bv.axad(4334)].Value = this.atrp[bv.axad(4334)];
            this.atpv.Parameters[bv.axad(33350)].Value = this.atrp[bv.axad(33350)];
            this.atpv.Parameters[bv.axad(57324)].Value = this.atrp[bv.axad(57324)];
            this.atpv.Parameters[bv.axad(19073)].Value = this.atrp[bv.axad(19073)];
            this.atpv.Parameters[bv.axad(20014)].Value = this.atrp[bv.axad(20014)];
            this.atpv.Parameters[bv.axad(20189)].Value = this.atrp[bv.axad(20189)];
            this.atpv.Parameters[bv.axad(18471)].Value = this.atrp[bv.axad(18471)];
            this.atpv.Parameters[bv.axad(57317)].Value = this.atrp[bv.axad(57317)];
            this.atpv.Parameters[bv.axad(19669)].Value = this.atrp[bv.axad(19669)];
            this.atpv.Parameters[bv.axad(18031)].Value = this.atrp[bv.axad(18031)];
            this.atpv.Parameters[bv.axad(33326)].Value = this.atrp[bv.axad(33326)];
            this.atpv.Parameters[bv.axad(18874)].Value = this.atrp[bv.axad(18874)];
            this.atpv.Parameters[bv.axad(53559)].Value = this.atrp[bv.axad(53559)];
            this.atpv.Parameters[bv.axad(19586)].Value = this.atrp[bv.axad(19586)];
            this.atpv.Parameters[bv.axad(20449)].Value = this.atrp[bv.axad(20449)];
            this.atpv.Parameters[bv.axad(20466)].Value = this.atrp[bv.axad(20466)];
            this.atpv.Parameters[bv.axad(20431)].Value = this.atrp[bv.axad(20431)];
            this.atpv.Parameters[bv.axad(20351)].Value = this.atrp[bv.axad(20351)];
            this.atpv.Parameters[bv.axad(20372)].Value = this.atrp[bv.axad(20372)];
            this.atpv.Parameters[bv.axad(20225)].Value = this.atrp[bv.axad(20225)];
            this.atpv.Parameters[bv.axad(20443)].Value = this.atrp[bv.axad(20443)];
            this.atpv.Parameters[bv.axad(97922)].Value = this.atrp[bv.axad(97922)];
            this.atpv.Parameters[bv.axad(57232)].Value = this.atrp[bv.axad(57232)];
            this.atpv.Parameters[bv.axad(19620)].Value = this.atrp[bv.axad(19620)];
            this.atpv.Parameters[bv.axad(20277)].Value = this.atrp[bv.axad(20277)];
            this.atpv.Parameters[bv.axad(17250)].Value = this.atrp[bv.axad(17250)];
            this.atpv.Parameters[bv.axad(16814)].Value = this.atrp[bv.axad(16814)];
            this.atpv.Parameters[bv.axad(18092)].Value = this.atrp[bv.axad(18092)];
            this.atpv.Parameters[bv.axad(20148)].Value = this.atrp[bv.axad(20148)];
            // This parameter is always true for a new header.
            this.atpv.Parameters[bv.axad(57230)].Value = true;
            this.atpv.Parameters[bv.axad(18224)].Value = this.atrp[bv.axad(18224)];
            this.atpv.Parameters[bv.axad(113920)].Value = this.atrp[bv.axad(113920)];
            this.atpv.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

            try
            {
                // atpv runs only while atsj is true. The key lookup below runs either way.
                if (this.atsj)
                {
                    this.atpv.ExecuteNonQuery();
                }
                //add header;
                this.atpp.Parameters[bv.axad(18031)].Value = this.atrp[bv.axad(18031)];
                // The new key is found by column bv.axad(18031) together with the timestamp that
                // atpv just wrote. The result goes into column bv.axad(36886), which UpdateHeader
                // later uses to find the row.
                this.atpp.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                // int.Parse throws if the query returns nothing. RollbackWithMessage then reports the error and
                // the key is left unset.
                this.atrp[bv.axad(36886)] = int.Parse(this.atpp.ExecuteScalar().ToString());
                this.atrp.EndEdit();
            }
            catch (Exception ex1)
            {
                RollbackWithMessage(ex1.Message);
            }
        }
        //在函數中適度的加時間來判斷;
        private void UpdateHeader()
        {
            // Rewrites an existing header with atpw, using a timestamp check. atri reads the
            // stored timestamp for key bv.axad(36886). atpw runs only if that value, formatted,
            // equals the row's column bv.axad(36750). Otherwise the save is stopped and the
            // invoice is reloaded.
            this.atrp[bv.axad(4334)] = this.dtpInvoiceDate.Value.Date;
            this.atrp[bv.axad(32655)] = this.dtpInvoiceDate.Value.Date;
            this.atrp[bv.axad(18471)] = this.dtpInvoiceDate.Value.Date;
            this.atrp.EndEdit();

            this.atpw.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            this.atpw.Parameters[bv.axad(57337)].Value = this.atrp[bv.axad(57337)];
            this.atpw.Parameters[bv.axad(18157)].Value = this.atrp[bv.axad(18157)];
            this.atpw.Parameters[bv.axad(20400)].Value = this.atrp[bv.axad(20400)];
            this.atpw.Parameters[bv.axad(16512)].Value = this.atrp[bv.axad(16512)];
            this.atpw.Parameters[bv.axad(16555)].Value = this.atrp[bv.axad(16555)];
            this.atpw.Parameters[bv.axad(20099)].Value = this.atrp[bv.axad(20099)];
            this.atpw.Parameters[bv.axad(32655)].Value = this.atrp[bv.axad(32655)];
            this.atpw.Parameters[bv.axad(20122)].Value = this.atrp[bv.axad(20122)];
            this.atpw.Parameters[bv.axad(16780)].Value = this.atrp[bv.axad(16780)];
            this.atpw.Parameters[bv.axad(57328)].Value = this.atrp[bv.axad(57328)];
            this.atpw.Parameters[bv.axad(114259)].Value = this.atrp[bv.axad(114259)];
            this.atpw.Parameters[bv.axad(113960)].Value = this.atrp[bv.axad(113960)];
            this.atpw.Parameters[bv.axad(20221)].Value = this.atrp[bv.axad(20221)];
            this.atpw.Parameters[bv.axad(18279)].Value = FrmMain.pszLocation;
            this.atpw.Parameters[bv.axad(36219)].Value = this.atrp[bv.axad(36219)];
            this.atpw.Parameters[bv.axad(18120)].Value = this.atrp[bv.axad(18120)];
            // Unlike InsertHeader, bv.axad(4345) takes its own column here, and bv.axad(63492)
            // takes the place of bv.axad(19073).
            this.atpw.Parameters[bv.axad(4345)].Value = this.atrp[bv.axad(4345)];
            this.atpw.Parameters[bv.axad(4334)].Value = this.atrp[bv.axad(4334)];
            this.atpw.Parameters[bv.axad(33350)].Value = this.atrp[bv.axad(33350)];
            this.atpw.Parameters[bv.axad(57324)].Value = this.atrp[bv.axad(57324)];
            this.atpw.Parameters[bv.axad(63492)].Value = this.atrp[bv.axad(63492)];
            this.atpw.Parameters[bv.axad(20014)].Value = this.atrp[bv.axad(20014)];
            this.atpw.Parameters[bv.axad(20189)].Value = this.atrp[bv.axad(20189)];
            this.atpw.Parameters[bv.axad(18471)].Value = this.atrp[bv.axad(18471)];
            this.atpw.Parameters[bv.axad(57317)].Value = this.atrp[bv.axad(57317)];
            this.atpw.Parameters[bv.axad(19669)].Value = this.atrp[bv.axad(19669)];
            this.atpw.Parameters[bv.axad(33326)].Value = this.atrp[bv.axad(33326)];
            this.atpw.Parameters[bv.axad(18874)].Value = this.atrp[bv.axad(18874)];
            this.atpw.Parameters[bv.axad(53559)].Value = this.atrp[bv.axad(53559)];
            this.atpw.Parameters[bv.axad(19586)].Value = this.atrp[bv.axad(19586)];
            this.atpw.Parameters[bv.axad(20449)].Value = this.atrp[bv.axad(20449)];
            this.atpw.Parameters[bv.axad(20466)].Value = this.atrp[bv.axad(20466)];
            this.atpw.Parameters[bv.axad(20431)].Value = this.atrp[bv.axad(20431)];
            this.atpw.Parameters[bv.axad(20351)].Value = this.atrp[bv.axad(20351)];
            this.atpw.Parameters[bv.axad(97922)].Value = this.atrp[bv.axad(97922)];
            this.atpw.Parameters[bv.axad(20372)].Value = this.atrp[bv.axad(20372)];
            this.atpw.Parameters[bv.axad(20225)].Value = this.atrp[bv.axad(20225)];
            this.atpw.Parameters[bv.axad(20443)].Value = this.atrp[bv.axad(20443)];
            this.atpw.Parameters[bv.axad(57232)].Value = this.atrp[bv.axad(57232)];
            this.atpw.Parameters[bv.axad(19620)].Value = this.atrp[bv.axad(19620)];
            this.atpw.Parameters[bv.axad(20277)].Value = this.atrp[bv.axad(20277)];
            this.atpw.Parameters[bv.axad(17250)].Value = this.atrp[bv.axad(17250)];
            this.atpw.Parameters[bv.axad(16814)].Value = this.atrp[bv.axad(16814)];
            this.atpw.Parameters[bv.axad(18092)].Value = this.atrp[bv.axad(18092)];
            this.atpw.Parameters[bv.axad(20148)].Value = this.atrp[bv.axad(20148)];
            this.atpw.Parameters[bv.axad(18224)].Value = this.atrp[bv.axad(18224)];
            this.atpw.Parameters[bv.axad(113920)].Value = this.atrp[bv.axad(113920)];
            this.atpw.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            this.atpw.Parameters[bv.axad(36886)].Value = this.atrp[bv.axad(36886)];
            // Both times start as clock readings taken before and after the reader runs. If atri
            // returns no row, these readings are what gets compared.
            System.DateTime fm_times = System.DateTime.Now;
            atri.Transaction = FrmMain.pTransaction;
            atri.Parameters[bv.axad(36886)].Value = this.atrp[bv.axad(36886)];
            atrj = atri.ExecuteReader();
            System.DateTime to_times = System.DateTime.Now;
            string s1 = string.Empty;
            string s2 = string.Empty;
            // If the stored value or the row value cannot be read as a DateTime, fm_times is set
            // equal to to_times, so the check passes.
            if (atrj.Read())
            {
                try
                {
                    to_times = (System.DateTime)this.atrp[bv.axad(36750)];
                    fm_times = atrj.GetDateTime(0);
                }
                catch
                {
                    fm_times = to_times;
                }

            }
            // The reader is closed before atpw runs on the same connection.
            atrj.Close();

            // The two times are compared as strings in the format bv.axad(63509), so any
            // difference finer than that format does not count.
            s1 = fm_times.ToString(bv.axad(63509));
            s2 = to_times.ToString(bv.axad(63509));
            if (s1 == s2)
            {
                try
                {
                    if (this.atsj)
                    {
                        this.atpw.ExecuteNonQuery();
                    }
                }
                catch (Exception ex1)
                {
                    RollbackWithMessage(ex1.Message);
                }
            }
            else
            {
                string s = string.Empty;
                // A mismatch shows an error message with a hand icon, built from
                // FrmMain.GetWord(bv.axad(63548)) and bv.axad(63537).
                MessageBox.Show(FrmMain.GetWord(bv.axad(63548)) + bv.axad(63537) + s, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                try
                {
                    // atsj is cleared before the rollback so SaveRecord skips every remaining step and
                    // the commit.
                    atsj = false;
                    FrmMain.pTransaction.Rollback();
                }
                catch
                { }
                // After the rollback, the invoice is reloaded so the screen shows the stored data
                // again.
                CancelChanges();
            }
            // Pending edits in the detail source atro are committed on both paths.
            this.BindingContext[atro].EndCurrentEdit();
        }
    }
}
