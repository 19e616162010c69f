/*
 * Drives the sales form's toolbar. A single click handler switches on FrmMain.pToolBar to move
 * through the rows of pnb, add, restore, save or delete records, print or preview, manage reports,
 * export and attach files. InitializeCommands must run before any save: it gives the ODBC commands
 * their text and typed parameters, and CashInvoiceAdd and the other save steps later fill those
 * parameters by name. SaveRecord first validates the current invoice. It then opens a
 * ReadCommitted transaction on FrmMain.ConnectionStd and runs the insert or update, followed by
 * the serial, detail and stock steps, each gated on pji. It commits only if pji is still true.
 * Form flags such as pjc, pjh, pjl and pjj carry state between AddRecord, EditRecord and
 * SaveRecord.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using static LorveNia.LorveNiaEnum;

namespace LorveNia
{
    public partial class FrmSalesDemoCS : MDIForm
    {
        #region Methods

        #region InitializeCommands()

        /// <summary>
        /// Sets command text and declares typed parameters for six commands. The names passed here
        /// are the keys later used to assign values, so each one must match the lookup done at save
        /// time.
        /// </summary>
        private void InitializeCommands()
        {
            // pic's text is built around the current value of FrmMain.pszFalse, so the query
            // depends on that value at the moment this method runs.
            pic.CommandText = bv.axad(65331) + FrmMain.pszFalse + bv.axad(65452);
            pic.Parameters.Add(bv.axad(19073), OdbcType.NVarChar, 15);

            pia.CommandText = bv.axad(65117);
            // pia and pib get the same nine parameters from AddLocationParameters. pib then
            // appends one Int parameter after them.
            AddLocationParameters(pia);

            pib.CommandText = bv.axad(65272);
            AddLocationParameters(pib);
            pib.Parameters.Add(bv.axad(36886), OdbcType.Int);

            phz.CommandText = bv.axad(63755);
            phz.Parameters.Add(bv.axad(36886), OdbcType.Int);

            pie.CommandText = bv.axad(63782);
            pie.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            pie.Parameters.Add(bv.axad(36322), OdbcType.NVarChar, 15);
            pie.Parameters.Add(bv.axad(36280), OdbcType.NVarChar, 15);
            pie.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);

            pid.CommandText = bv.axad(63935);
            pid.Parameters.Add(bv.axad(33151), OdbcType.Double);
            pid.Parameters.Add(bv.axad(51038), OdbcType.Double);
            pid.Parameters.Add(bv.axad(36886), OdbcType.Int);
        }

        /// <summary>
        /// Appends nine parameters in a fixed order. ODBC binds text-command parameters by position
        /// to the ? markers, so this order must follow the placeholders in each command's text, not
        /// just the names.
        /// </summary>
        private void AddLocationParameters(OdbcCommand command)
        {
            command.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            command.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            command.Parameters.Add(bv.axad(36322), OdbcType.NVarChar, 15);
            command.Parameters.Add(bv.axad(36280), OdbcType.NVarChar, 15);
            command.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
            command.Parameters.Add(bv.axad(19073), OdbcType.NVarChar, 15);
            command.Parameters.Add(bv.axad(36219), OdbcType.Bit);
            command.Parameters.Add(bv.axad(16602), OdbcType.Double);
            command.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
        }

        #endregion InitializeCommands()

        #region ToolBar_ButtonClick()

        /// <summary>
        /// Acts only on every second call because pjd toggles. For example, with pjd false the call
        /// sets it to true and returns; on the next call pjd is true, so it is cleared and the
        /// button is handled. pjj is set to true even on the skipped call.
        /// </summary>
        private void ToolBar_ButtonClick(object sender, EventArgs e)
        {
            pjj = true;
            if(!pjd)
            {
                pjd = true;
                return;
            }
            pjd = false;

            pjm = false;
            this.BackColor = pit;

            // Clears error markers that an earlier failed save set on textBalance or psx through
            // pgk.SetError.
            pgk.Clear();

            switch(FrmMain.pToolBar)
            {
                case TableMovementText.MoveFirst:
                    // Pending edits are offered for saving before the position changes. The
                    // binding manager keeps Position within the row range, so moving back from the
                    // first row stays on it.
                    PromptSaveChanges();

                    this.BindingContext[pnb].Position = 0;
                    break;

                case TableMovementText.MovePrevious:
                    PromptSaveChanges();

                    this.BindingContext[pnb].Position = this.BindingContext[pnb].Position - 1;
                    break;

                case TableMovementText.MoveNext:
                    PromptSaveChanges();

                    this.BindingContext[pnb].Position = this.BindingContext[pnb].Position + 1;
                    break;

                case TableMovementText.MoveLast:
                    PromptSaveChanges();

                    this.BindingContext[pnb].Position = this.BindingContext[pnb].Count - 1;
                    break;

                case TableMovementText.RecordAdd:
                    PromptSaveChanges();
                    // pka keeps the position before the pending edit on piv is ended, and pkb
                    // keeps it after. If EndCurrentEdit throws, a warning is shown and no record
                    // is added.
                    pka = this.BindingContext[pnb].Position;
                    try
                    {
                        this.BindingContext[piv].EndCurrentEdit();
                    }
                    catch(Exception objError)
                    {
                        MessageBox.Show(objError.Message, FrmMain.psTitle, MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                        return;
                    }
                    pkb = this.BindingContext[pnb].Position;
                    AddRecord();
                    break;

                case TableMovementText.RecordRestore:
                    // pjh is cleared before CancelChanges runs, so the restore happens with that
                    // flag already off.
                    pjh = false;
                    CancelChanges();
                    break;

                case TableMovementText.RecordSave:
                    // Saving needs an invoice number in pth. The wait cursor is shown for the
                    // duration of SaveRecord.
                    if(!string.IsNullOrEmpty(pth.Text))
                    {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                        SaveRecord();
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    }
                    break;

                case TableMovementText.RecordDelete:
                    // Deleting is blocked entirely while pmr shows index 1.
                    if(pmr.SelectedIndex == 1)
                        return;

                    // The confirmation text depends on whether pth has focus; any answer other
                    // than Yes ends the click.
                    if(!pth.Focused)
                        pln = piz.SendMessageBoxR(ErrorMessageR.Do_you_want_to_delete_record);
                    else
                        pln = piz.SendMessageBoxR(ErrorMessageR.Do_you_want_to_delete_set_transactions);

                    if(pln != DialogResult.Yes)
                        return;

                    // pke picks what is deleted. Values other than 0, 2 and 3 do nothing, even
                    // after the user confirmed.
                    switch(pke)
                    {
                        case 0:
                            DeleteCurrent();
                            break;

                        case 2:
                            DeleteSubDetailRow();
                            break;

                        case 3:
                            DeleteSecondGridRow();
                            break;
                    }
                    break;

                case TableMovementText.RecurringSave:
                    if(!string.IsNullOrEmpty(pth.Text))
                        SaveRecurring();
                    break;

                case TableMovementText.RecurringUse:
                    // Using a recurring entry requires both an invoice number and pjc set, and pjc
                    // is set by AddRecord.
                    if(!string.IsNullOrEmpty(pth.Text) && pjc)
                        qav();
                    break;

                case TableMovementText.Print:
                    // PrintReport reads pjr to tell printing (true) from previewing (false).
                    pjr = true;
                    // On pmr index 0 a report is printed only when pnb has rows. On any other
                    // index the ppt control prints directly.
                    if(pmr.SelectedIndex == 0)
                    {
                        if(pnb.Count > 0)
                            PrintReport();
                    }
                    else
                    {
                        ppt.Print();
                    }
                    break;

                case TableMovementText.Preview:
                    pjr = false;
                    if(pmr.SelectedIndex == 0)
                    {
                        if(pnb.Count > 0)
                            PrintReport();
                    }
                    else
                    {
                        ppt.ShowPrintPreview();
                    }
                    break;

                case TableMovementText.ReportEdit:
                    if(pmr.SelectedIndex == 0)
                    {
                        // Editing a report needs a selected entry in pot, where -1 means nothing
                        // is selected.
                        if(pot.SelectedIndex != -1)
                            ProcessReport();
                    }
                    break;

                case TableMovementText.ReportDelete:
                    if(pmr.SelectedIndex == 0)
                    {
                        // The delete prompt appears only when pot holds more than one report, so
                        // the last remaining report cannot be deleted here.
                        if(pot.Items.Count > 1)
                        {
                            pln = piz.SendMessageBoxR(ErrorMessageR.Do_you_want_to_delete_report);
                            if(pln == DialogResult.Yes)
                            {
                                piz.DeleteReport(plo, plp, pot);
                            }
                        }
                    }
                    break;

                case TableMovementText.Excel:
                    FrmMain.ShowExcel(ppa.Text, ppt, this);
                    break;

                case TableMovementText.Attach:
                    // The worksheet dialog gets the invoice number from pth. The using block
                    // disposes it once the modal dialog closes.
                    using(FrmWorkSheet objWorkSheet = new FrmWorkSheet())
                    {
                        objWorkSheet.LoadData(pth.Text, bv.axad(318899), false);
                        objWorkSheet.ShowDialog(this);
                    }
                    
                    break;

                // RecordEdit and Clear reach this switch but take no action here.
                case TableMovementText.RecordEdit:
                    break;

                case TableMovementText.Clear:
                    break;
            }
        }

        #endregion ToolBar_ButtonClick()

        #region EditRecord()

        /// <summary>
        /// Returns at once when pvk is set. With no rows it reports this and offers to add one,
        /// otherwise it cancels. With rows it marks edit mode (pjh and pjb true, pjl false), stores
        /// the position in pkb and, on pmr index 0, limits the toolbar.
        /// </summary>
        private void EditRecord()
        {
            if(pvk)
                return;

            if(pnb.Count == 0)
            {
                piz.SendMessageBox(ErrorMessage.No_record_found);
                if(piz.SendMessageBoxR(ErrorMessageR.Do_you_want_to_add_new) == DialogResult.Yes)
                    AddRecord();
                else
                    CancelChanges();
                return;
            }

            pjl = false;
            pjh = true;
            pjb = true;
            pkb = this.BindingContext[pnb].Position;

            if(pmr.SelectedIndex == 0)
                RefreshToolbar(RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur);
        }

        #endregion EditRecord()

        #region AddRecord()

        /// <summary>
        /// Prepares a blank invoice. The three child tables of pnf are cleared before AddNew, so
        /// the new header does not show the previous invoice's lines. pjg is true only while ptb is
        /// unchecked and focus and psx are set up.
        /// </summary>
        private void AddRecord()
        {
            SetGridEnabled(true);
            pjc = true;
            pks = 1;
            pjg = true;
            pjj = false;

            ptb.Checked = false;
            pth.Select();
            psx.Enabled = true;
            pjg = false;
            pjl = true;
            pkw = string.Empty;

            pnf.SalesDetail.Clear();
            pnf.InventorySerial.Clear();
            pnf.InventoryCS.Clear();
            this.BindingContext[pnb].AddNew();
            // pkf records the position of the row just added by AddNew.
            pkf = this.BindingContext[pnb].Position;

            // A fresh number from piz.GetNewNumberDep replaces the text in pth. ResetText runs
            // first so that SelectedText does not append to an old value.
            pll = piz.GetNewNumberDep(bv.axad(85298), bv.axad(85298));
            pth.ResetText();
            pth.SelectedText = pll;
            pth.Select();

            psz.Items.Clear();

            checkBox1.Checked = FrmMain.pbExclusive;
            ptd.Checked = FrmMain.pbTaxOnTotal;

            ptc.Value = FrmMain.pdDate;
            ptk.Value = FrmMain.pdDate;
            pqs.SelectedTabPageIndex = 0;

            int iFalse = 0;

            // Each text box gets 0 formatted with the same format string.
            textPrice.Text = iFalse.ToString(bv.axad(18363));
            textItemNo.Text = iFalse.ToString(bv.axad(18363));
            textGrossWeight.Text = iFalse.ToString(bv.axad(18363));
            textGM.Text = iFalse.ToString(bv.axad(18363));

            RefreshToolbar(RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur);
        }

        #endregion AddRecord()

        #region SaveRecord()

        private void SaveRecord()
        {
            // The grid editor is closed and its row updated first, so that values typed into the
            // grid reach the data before the binding edit is ended.
            pqu.CloseEditor();
            pqu.UpdateCurrentRow();
            pjh = false;

            pth.Select();

            this.BindingContext[pnb].EndCurrentEdit();
            pna.RowFilter = "";

            // A new record must also pass pxj(); otherwise the save stops here.
            if(pjc && !pxj())
                return;

            pjj = false;
            pji = true;
            pjl = false;

            // The new-record flag and invoice number are copied now because pjc is reset and pth
            // can change before they are used again.
            bool wasRecordNew = pjc;
            string invoiceNumber = pth.Text;

            // If nothing is selected in cbCurrency0, the first entry is selected by default.
            if (cbCurrency0.SelectedIndex == -1 && cbCurrency0.Items.Count > 0) cbCurrency0.SelectedIndex = 0;

            // If the current row has that column empty, it is filled with FrmMain.pszLocation
            // before the row is checked.
            if(string.IsNullOrEmpty(pnb[BindingContext[pnb].Position][bv.axad(20400)].ToString()))
            {
                pnb[BindingContext[pnb].Position][bv.axad(20400)] = FrmMain.pszLocation;
                pnb[BindingContext[pnb].Position].EndEdit();
            }

            string message;
            int position = BindingContext[pnb].Position;

            // When this column holds text on a record with pks equal to 1, the value AddRecord
            // sets, the save stops with a warning marked on textBalance.
            if(!string.IsNullOrEmpty(pnb[position][bv.axad(16761)].ToString()) && pks == 1)
            {
                message = FrmMain.GetWord(bv.axad(63613));
                pgk.SetError(textBalance, message);
                MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBalance.Focus();
                return;
            }

            if(pjc)
                FrmMain.ShowMessageBox(this, ptb.Text);

            // pkx is read from the row here and later passed to pgz by CashInvoiceAdd.
            pkx = pnb[position][bv.axad(18157)].ToString();

            // A new record cannot be saved without a selection in psx (ItemIndex -1).
            if(psx.ItemIndex == -1 && pjc)
            {
                message = FrmMain.GetWord(bv.axad(63607));
                pgk.SetError(psx, message);
                MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                psx.Focus();
                return;
            }

            // Each check below can stop the save before any transaction is opened. ValidateStock runs only
            // when ptb is checked.
            CalculateTotals();
            if(!ValidateLines())
                return;
            if(!ValidateSerialNumbers())
                return;
            if(ptb.Checked && !ValidateStock())
                return;
            if(!GetValidBeforeSave())
                return;
            if(!ValidateSerialQuantities())
                return;

            this.BindingContext[pnb].EndCurrentEdit();

            // The detail grid is detached while edits are ended and totals written. It is
            // reattached after the commit or rollback, whatever the outcome.
            this.gridControlDetail.DataSource = null;

            this.BindingContext[piv].EndCurrentEdit();

            if(ptb.Checked)
                ItemTotalAmount();

            // Totals held in pkk, pkg and pkl, plus the sum of pkn and pko, are written into the
            // header row before it is saved.
            pnb[position][bv.axad(57317)] = pkk;
            pnb[position][bv.axad(18120)] = pkg;
            pnb[position][bv.axad(33326)] = pkl;
            pnb[position][bv.axad(57232)] = pkn + pko;

            // The employee id is stamped only on a new record when department numbering is on and
            // the user is not a supervisor.
            if(pjc && FrmMain.pbDepartmentNo && !FrmMain.pbIsSupervisor)
                pnb[position][bv.axad(20014)] = FrmMain.psEmployee_id;
            pnb[position].EndEdit();

            pkj = pkg;
            CalculatePrintTotals();

            // One timestamp is taken and reused for the row, the command parameters and the row
            // update after the commit.
            FrmMain.pdTimeStamp = piz.GetTimeStamp();

            if(FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            // Every write that follows must use this transaction. That is why each command gets
            // its Transaction property set before it runs.
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);

            piw = (DataRowView)this.BindingContext[pnb].Current;

            // A new record is inserted through pgz and pht. An existing record is updated through
            // pha.
            if(pjc)
            {
                pgz.Transaction = FrmMain.pTransaction;
                pht.Transaction = FrmMain.pTransaction;
                CashInvoiceAdd();
            }
            else
            {
                pha.Transaction = FrmMain.pTransaction;
                UpdateSalesHeader();
            }

            // Each later step runs only while pji is still true, so once a step leaves it false
            // nothing further is written.
            if(pji)
                SaveSerialNumbers();

            if(pji)
                SaveDetailRows();

            if(pji)
            {
                // With ptb checked the inventory, stock, ledger and, when FrmMain.pbIsUpdateAC is
                // set, payment steps run. Otherwise only SaveSalesDetails runs.
                if(ptb.Checked)
                {
                    FrmMain.StringDateOnly(ptc.Value);
                    // plk is set to the invoice number before UpdateInventory runs.
                    plk = invoiceNumber;
                    UpdateInventory();

                    if(pji)
                        PostStock();

                    if(pji)
                        SaveStockLedger(invoiceNumber);

                    phl.Transaction = FrmMain.pTransaction;

                    if(pji && FrmMain.pbIsUpdateAC)
                        FetchPayment();
                }
                else
                {
                    SaveSalesDetails();
                }
            }

            if(pji)
            {
                try
                {
                    // The row's timestamp is updated only after a successful commit. On failure
                    // the transaction is rolled back with the message, and an existing record's
                    // edits are cancelled.
                    FrmMain.pTransaction.Commit();
                    pnb[position][bv.axad(36750)] = FrmMain.pdTimeStamp;
                    pnb[position].EndEdit();
                }
                catch(Exception ex)
                {
                    RollBackTrans(ex.Message);
                    if(!pjc)
                        CancelChanges();
                }
            }
            else if(!pjc)
            {
                CancelChanges();
            }
            
            gridControlDetail.DataSource = piv;
            // The connection is closed after every save attempt, successful or not.
            FrmMain.ConnectionStd.Close();

            // On failure the method stops here, so the edit flags and toolbar stay in edit mode.
            if(!pji)
                return;

            pjc = false;
            pjb = false;
            pjo = false;
            pjm = false;
            pjn = false;

            // With ptb checked the saved row is removed from the binding and any error is ignored.
            // pth's selection then follows the new current position if one exists.
            if(ptb.Checked)
            {
                int currentPosition = this.BindingContext[pnb].Position;
                try
                {
                    this.BindingContext[pnb].RemoveAt(currentPosition);
                }
                catch
                {
                }
                currentPosition = this.BindingContext[pnb].Position;
                if(currentPosition >= 0)
                    pth.SelectedIndex = currentPosition;
            }

            // AcceptChanges marks the saved rows as unchanged.
            pnb.Table.AcceptChanges();

            // When no rows remain, the detail table, totals and grid are cleared. Otherwise the
            // invoice is reloaded through LoadTransaction.
            if(pnb.Count == 0)
            {
                try
                {
                    piv.Table.Clear();
                }
                catch
                {
                }
                ClearTotals();
                SetGridEnabled(false);
                ptb.Checked = false;
            }
            else
            {
                LoadTransaction(pth.Text);
                // DiscardCurrentEdit runs only for a newly added invoice. wasRecordNew keeps that value because
                // pjc was already reset above.
                if(wasRecordNew)
                    DiscardCurrentEdit();
            }

            // The final flags return the form to browse mode with pjh and pjj set before the
            // toolbar is refreshed from pis.
            pjc = false;
            pjb = false;
            pjl = false;
            pjh = true;
            pjm = false;
            pjn = false;
            pjo = false;
            pjj = true;

            RefreshToolbar(pis);
            // SendKeys.Flush processes the messages already queued before focus returns to pth.
            System.Windows.Forms.SendKeys.Flush();

            pth.Select();
        }

        #endregion SaveRecord()

        #region CashInvoiceAdd()

        /// <summary>
        /// Fills the current row piw with dates, pks, pkv and the timestamp. Each name in
        /// rowParameters then copies the row value into the pgz parameter of the same name, so
        /// every name must exist both as a pgz parameter and as a piw column. After the insert,
        /// pht's scalar result is parsed as an int and stored back into the row.
        /// </summary>
        private void CashInvoiceAdd()
        {
            // .Date drops the time of day from the picker values.
            piw[bv.axad(4334)] = ptc.Value.Date;
            piw[bv.axad(16723)] = pks;
            piw[bv.axad(57223)] = ptk.Value.Date;
            piw[bv.axad(36750)] = FrmMain.pdTimeStamp;
            piw[bv.axad(53559)] = pkv;
            piw.EndEdit();

            int[] rowParameters =
            {
                57337, 20400, 16512, 16555, 20099, 32655, 20122, 16780, 57328, 20221,
                36219, 18120, 4345, 4334, 57324, 19073, 20014, 20189, 18471, 57317,
                19669, 18031, 33326, 18874, 53559, 19586, 20449, 20466, 20431, 20351,
                20372, 20225, 20443, 20298, 57232, 19620, 20277, 17250, 16814, 18092,
                16761, 16723, 20148, 18224, 32867, 36810, 18210, 16655, 17979, 57223
            };

            pgz.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            pgz.Parameters[bv.axad(18157)].Value = pkx;
            pgz.Parameters[bv.axad(18279)].Value = FrmMain.pszLocation;
            // These two parameters always receive fixed values (0 and false) instead of row data.
            pgz.Parameters[bv.axad(33350)].Value = 0;
            pgz.Parameters[bv.axad(57230)].Value = false;

            foreach(int key in rowParameters)
            {
                string name = bv.axad(key);
                pgz.Parameters[name].Value = piw[name];
            }

            pgz.Parameters[bv.axad(56926)].Value = FrmMain.psEmployee_id;
            pgz.Parameters[bv.axad(56918)].Value = FrmMain.pszDepartmentNo;
            pgz.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

            try
            {
                // The insert runs only if pji is still true when this method is called.
                if(pji)
                {
                    pgz.ExecuteNonQuery();

                    pht.Parameters[bv.axad(18031)].Value = piw[bv.axad(18031)];
                    pht.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                    // A null or non-integer scalar result makes this line throw. The catch below
                    // then rolls the transaction back.
                    piw[bv.axad(36886)] = int.Parse(pht.ExecuteScalar().ToString());
                    piw.EndEdit();
                }
            }
            catch(Exception ex)
            {
                RollBackTrans(ex.Message);
            }
        }

        #endregion CashInvoiceAdd()

        #endregion Methods
    }
}
