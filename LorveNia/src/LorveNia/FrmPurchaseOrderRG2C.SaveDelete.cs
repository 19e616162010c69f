/*
 * Saves, cancels and reloads purchase document entries on a form whose header rows sit in
 * bindingSource2 and whose detail rows sit in bindingSource3. SaveAndNew validates the header
 * fields and stamps defaults onto the current header row. It then opens a ReadCommitted
 * transaction on the shared FrmMain.ConnectionStd, runs AddDataMainDB, AddDataDetailDB and the
 * other writes under it, commits, and removes the saved row from the list. LookupDataMain loads
 * the detail rows for a transaction id into dsBarcode.PurchaseDetail and refreshes the totals.
 * SaveAndCancel, Delete and AskSaveChanges switch the form between editing and browsing through
 * the shared _Save, _Edit, _EditMode and bStart flags.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using System.Drawing;
using System.Data.OleDb;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using static LorveNia.LorveNiaEnum;
using JRO;
using DevExpress.XtraGrid.Menu;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Localization;

namespace LorveNia
{
    public partial class FrmPurchaseOrderRG2C : MDIForm
    {
        #region FormMethod

        /// <summary>
        /// Validates the current header row, writes it and its detail rows in one transaction, then
        /// drops it from the list and loads the next one. Every validation failure marks the
        /// offending control with errorProvider1, shows a warning and returns before anything is
        /// written.
        /// </summary>
        private void SaveAndNew()
        {
            // bAdd is set first because it gates every ExecuteNonQuery in AddDataMainDB and
            // AddDataDetailDB as well as the commit.
            _Edit = false;
            bAdd = true;
            // Flushes the grid editor and the pending binding edit so typed values reach the data
            // rows before the checks below read them.
            Dtv.CloseEditor();
            Dtv.UpdateCurrentRow();
            BindingContext[bindingSource2].EndCurrentEdit();
            txtvendorId.Select();

            // An empty MoveDepartmentId is filled with the department number when department
            // numbering is on, otherwise with the location.
            if (string.IsNullOrEmpty(bindingSource2[this.BindingContext[bindingSource2].Position]["MoveDepartmentId"].ToString()))
            {
                if (FrmMain.pbDepartmentNo)
                    bindingSource2[this.BindingContext[bindingSource2].Position]["MoveDepartmentId"] = FrmMain.pszDepartmentNo;
                else
                    bindingSource2[this.BindingContext[bindingSource2].Position]["MoveDepartmentId"] = FrmMain.pszLocation;
                bindingSource2[this.BindingContext[bindingSource2].Position].EndEdit();
            }

            string strErr;
            // The period check applies only when accounting updates are on. A zero period from
            // GetAccountPeriod means the account date has no open period.
            if (FrmMain.pbIsUpdateAC)
            {
                dAccPeriod = FrmMain.GetAccountPeriod((dtAccountDate.Value));
                if (dAccPeriod == 0)
                {
                    strErr = FrmMain.GetWord(63506); //Open period for that date!
                    errorProvider1.SetError(dtAccountDate, strErr);
                    MessageBox.Show(strErr, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;
                }
            }

            if (string.IsNullOrEmpty(txtTaxNumber.Text))
            {
                strErr = FrmMain.GetWord(63587);//Please fill Invoice number!
                errorProvider1.SetError(txtTaxNumber, strErr);
                MessageBox.Show(strErr, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            // The single | runs both duplicate checks: one against the vendor id and one against
            // the Name of the current row.
            if (_Gen.CheckDupTax(txtTaxNumber.Text, txtvendorId.Text) | _Gen.CheckDupTaxCus(txtTaxNumber.Text, bindingSource2[this.BindingContext[bindingSource2].Position]["Name"].ToString()))
            {
                strErr = FrmMain.GetWord(63512);//Invoice number has dup!
                errorProvider1.SetError(txtTaxNumber, strErr);
                MessageBox.Show(strErr, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            if (string.IsNullOrEmpty(txtDocNumber.Text))
            {
                strErr = FrmMain.GetWord(98781);//Please enter DocNumber
                errorProvider1.SetError(txtDocNumber, strErr);
                MessageBox.Show(strErr, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            // A document number that is not in use yet is recorded as the last used number, per
            // department when department numbering is on. This write happens before the
            // transaction below is opened.
            if (!_Gen.CheckExisting(1, txtDocNumber.Text))
            {
                if (FrmMain.pbDepartmentNo)
                    _Gen.SaveLastNumberDep(FrmMain.pszDepartmentNo, "RG2C", txtDocNumber.Text);
                else
                    _Gen.SaveLastNumber("RG2C", txtDocNumber.Text);
            }
            else
            {
                strErr = FrmMain.GetWord(787878);//Found Duplicate with same name!
                errorProvider1.SetError(txtDocNumber, strErr);
                MessageBox.Show(strErr, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            BindingContext[bindingSource2].EndCurrentEdit();
            BindingContext[bindingSource3].EndCurrentEdit();
            // ir is captured once and used for all later reads and writes on the header row.
            int ir = BindingContext[bindingSource2].Position;
            // LookupDataMain turns a missing or zero rate into 1, so a rate of exactly 1 with a
            // branch set is read as "no rate entered".
            if (!string.IsNullOrEmpty(bindingSource2[ir]["BranchId"].ToString()) && _EXRate == 1)
            {
                strErr = FrmMain.GetWord(63613);//Please entter exchange rate when we select branch!
                errorProvider1.SetError(txtBranch, strErr);
                MessageBox.Show(strErr, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                txtBranch.Focus();
                return;
            }
            // Add Serial Number
            if (!CheckDuplicateSerialBeforeSave())
                return;
            // A non-positive dCal ends the save silently, with no message.
            if (dCal <= 0)
                return;
            // The grid is detached while totals are recalculated and rows are written. It is
            // reattached after the connection closes.
            dataGridView1.DataSource = null;
            CalculationGridSub();
            string sdAccount = "";

            // When accounting updates are on, an AccountId that cannot be read counts as empty. An
            // account without a name is replaced with dTmpAccount.
            if (FrmMain.pbIsUpdateAC)
            {
                try
                {
                    sdAccount = bindingSource2[ir]["AccountId"].ToString().Trim();
                }
                catch
                {
                    sdAccount = "";
                }
                if (string.IsNullOrEmpty(FrmMain.GetAccountName(sdAccount)))
                    bindingSource2[ir]["AccountId"] = dTmpAccount;
            }
            bindingSource2[ir]["ExchangeRate"] = dTmpRate;
            bindingSource2[ir]["TradeIn"] = dCal;
            bindingSource2[ir]["TradeInDeduct"] = dTmpTradeIn;
            bindingSource2[ir]["PaymentDate"] = dtPaymentDate.Value;
            bindingSource2[ir].EndEdit();
            // dTmpDebtFor is what AddDataMainDB sends as @ExchangeRate.
            dTmpDebtFor = dCal;
            PrepareSaveData();
            FrmMain.StringDateOnly(dtDocDate.Value);
            // sDocNumber supplies @DocumentNumber in AddDataMainDB.
            sDocNumber = txtDocNumber.Text;

            // One timestamp is shared by the main row, every detail row and the header row's
            // TimeStamp after commit.
            FrmMain.pdTimeStamp = _Gen.GetTimeStamp();
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // The transaction lives in FrmMain.pTransaction. trxDetail and trxMain join it here,
            // and AddDataMainDB and AddDataDetailDB attach trxMainReference and trxGen to it.
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
            trxDetail.Transaction = FrmMain.pTransaction;
            trxMain.Transaction = FrmMain.pTransaction;
            // The tax number is joined to the description with a comma, e.g. tax "T1" and
            // description "D" give "T1,D" or "D,T1". The joined text is what AddDataMainDB sends
            // as @Remark.
            if (FrmMain.pbIsNoDescription)//Global Setting - No Fill Description. So We replace it with Tax Number
                txtDescription.Text = txtTaxNumber.Text + "," + txtDescription.Text;
            else
                txtDescription.Text = txtDescription.Text + "," + txtTaxNumber.Text;

            // CurrencyId must hold a boxed int, since the unboxing cast throws for any other type
            // or DBNull.
            AddDataMainDB(bindingSource2[ir]["Name"].ToString(), bindingSource2[ir]["TransactionId"].ToString(), (int)(bindingSource2[ir]["CurrencyId"]));
            AddDataDetailDB();

            if (bAdd & FrmMain.pbIsUpdateAC)
            {
                UpdateLinkageConsumable();
            }
            // The cast needs Name to be a string. DBNull would throw here.
            AddSerial(dCal, (string)bindingSource2[ir]["Name"]);
            // Only a new save commits. Otherwise the row's local changes are rejected.
            if (bAdd)
            {
                try
                {
                    FrmMain.pTransaction.Commit();
                    bindingSource2[ir]["TimeStamp"] = FrmMain.pdTimeStamp;
                    bindingSource2[ir].EndEdit();
                }

                catch (Exception myException)
                {
                    ErrorMsgWWN(myException.Message);
                    bindingSource2[this.BindingContext[bindingSource2].Position].Row.RejectChanges();
                }

            }
            else
                bindingSource2[this.BindingContext[bindingSource2].Position].Row.RejectChanges();
            FrmMain.ConnectionStd.Close();

            dataGridView1.DataSource = bindingSource3;

            // Without bAdd the row stays in the list and the form state is left as it is.
            if (!bAdd)
                return;

            int ii = BindingContext[bindingSource2].Position;
            // The saved row is removed from the list. AcceptChanges keeps the removal from
            // remaining as a pending deletion in the table.
            BindingContext[bindingSource2].RemoveAt(ii);
            bindingSource2.Table.AcceptChanges();
            // With no rows left, the detail table is cleared, the totals are zeroed and edit mode
            // ends. Otherwise the details for the new current row are loaded.
            if (bindingSource2.Count == 0)
            {
                try
                {
                    // A failure while clearing is ignored so the reset still runs.
                    bindingSource3.Table.Clear();
                }
                catch
                {
                }

                ResetDetailPaySup();
                EditMode(false);
            }
            else
            {
                LookupDataMain(txtvendorId.Text);
                ProcessChange();
            }
            // Returns the flags to browsing state, matching SaveAndCancel.
            txtTaxNumber.Text = "";
            _EditMode = false;
            _Save = false;
            _Edit = true;
            _Delete = false;
            _Save2 = false;
            _Update = false;
            txtvendorId.Select();
            RefreshToolbarColor(_RefreshToolbar);
            // Sends any keystrokes still queued by SendKeys before control returns.
            SendKeys.Flush();
        }

        /// <summary>
        /// Fills trxMain from form fields and class fields, runs it only for a new save, then runs
        /// trxMainReference under the same transaction. Parameters are looked up by name, some with
        /// "@" and some without, so each name must match the command's own parameter name exactly.
        /// </summary>
        private void AddDataMainDB(string vendornumber, string ordnumber, int CurShortName)
        {
            trxMain.Parameters["@DepartmentLId"].Value = FrmMain.psEmployee_id;
            trxMain.Parameters["@ExchangeRate"].Value = dTmpDebtFor;
            trxMain.Parameters["@DebtAmount"].Value = dCal;
            trxMain.Parameters["@VatAmount"].Value = dCal;
            trxMain.Parameters["@TradeInDeduct"].Value = dTmpTradeIn;
            trxMain.Parameters["@Remark"].Value = txtDescription.Text;
            trxMain.Parameters["Name"].Value = vendornumber;
            trxMain.Parameters["@DocumentNumber"].Value = sDocNumber;
            trxMain.Parameters["@Posted"].Value = true;
            trxMain.Parameters["@Editing"].Value = true;
            trxMain.Parameters["@Inactive"].Value = false;
            trxMain.Parameters["@RefDocumentId"].Value = ordnumber;
            trxMain.Parameters["@SecondRefDocument"].Value = txtTaxNumber.Text;
            trxMain.Parameters["@DocumentDate"].Value = dtDocDate.Value.Date;
            trxMain.Parameters["@AccountDate"].Value = dtAccountDate.Value.Date;
            trxMain.Parameters["@DueDate"].Value = dtExDate.Value.Date;
            trxMain.Parameters["@PrintStatus"].Value = 0;
            trxMain.Parameters["@ReferenceNumber"].Value = DBNull.Value;
            trxMain.Parameters["@Confirmed"].Value = true;
            trxMain.Parameters["@LocationId"].Value = FrmMain.pszLocation;
            trxMain.Parameters["@SONumber"].Value = txtSoNumber.Text;
            trxMain.Parameters["PaymentDate"].Value = dtPaymentDate.Value.Date;
            trxMain.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;

            // An execution error is shown and swallowed, and SaveAndNew goes on with the later
            // writes and the commit.
            try
            {
                if (bAdd)
                    trxMain.ExecuteNonQuery();

            }
            catch (Exception myException)
            {
                ErrorMsgWWN(myException.Message);
            }
            #region trxMainReference Update column ReferenceDocumentID
            // When not adding, the method returns before the reference update.
            if (bAdd)
            {
                trxMainReference.Transaction = FrmMain.pTransaction;
            }
            else
                return;
            trxMainReference.Parameters["@ReferenceDocumentId"].Value = txtTaxNumber.Text;
            trxMainReference.Parameters["CurrencyId"].Value = CurShortName;
            try
            {
                trxMainReference.ExecuteNonQuery();
            }
            catch (Exception myException)
            {
                ErrorMsgWWN(myException.Message);
            }
            #endregion
        }

        /// <summary>
        /// Runs trxGen once per detail row under the shared transaction. For example, three detail
        /// rows give three executions with the same tax number and timestamp, each with its own
        /// RecordIndex and CurrencyId.
        /// </summary>
        private void AddDataDetailDB()
        {
            // Keeps the current header row in _SavedRow.
            _SavedRow = (System.Data.DataRowView)BindingContext[bindingSource2].Current;
            Int32 ikm = BindingContext[bindingSource3].Count;
            // The transaction is attached only when there is at least one row to write.
            if (ikm > 0)
                trxGen.Transaction = FrmMain.pTransaction;
            for (int i = 0; i < ikm; i++)
            {
                trxGen.Parameters["@DepartmentLId"].Value = FrmMain.psEmployee_id;
                trxGen.Parameters["@Editing"].Value = true;
                trxGen.Parameters["@ReferenceDocumentId"].Value = txtTaxNumber.Text;
                trxGen.Parameters["@DocumentId"].Value = "RG2C";
                trxGen.Parameters["RecordIndex"].Value = bindingSource3[i]["RecordIndex"];
                trxGen.Parameters["CurrencyId"].Value = bindingSource3[i]["CurrencyId"];
                trxGen.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;
                // Each row's error is shown and swallowed, so the remaining rows are still
                // written.
                try
                {
                    if (bAdd)
                        trxGen.ExecuteNonQuery();
                }
                catch (Exception myException)
                {
                    ErrorMsgWWN(myException.Message);
                }

            }
        }

        #endregion
        #region Button and Toolbar
        /// <summary>
        /// Drops unsaved edits on the current header row, reloads its details from the database and
        /// returns the form to browsing.
        /// </summary>
        private void SaveAndCancel()
        {
            _Save = false;
            _Delete = false;
            int irc = bindingSource2.Count;
            if (irc > 0)
            {
                this.BindingContext[bindingSource2].CancelCurrentEdit();
                // Position -1 means no current row, so nothing is indexed.
                if (BindingContext[bindingSource2].Position != -1)
                    bindingSource2[BindingContext[bindingSource2].Position].Row.RejectChanges();
            }

            // The grid is detached during the reload and reattached afterwards.
            dataGridView1.DataSource = null;

            LookupDataMain(txtvendorId.Text);
            txtvendorId.Select();

            dataGridView1.DataSource = bindingSource3;
            // Serials entered for the discarded edit are cleared.
            if (serialBindingSource.Count > 0)
                dsBarcode.InventorySerial.Clear();
            _EditMode = false;
            _Save = false;
            _Edit = true;
            _Delete = false;
            _Save2 = false;
            _Update = false;
            // bStart re-enables the text-changed handlers that call LookupDataMain and
            // FillAddressList.
            bStart = true;

            txtTaxNumber.Text = "";
            ProcessChange();
            RefreshToolbarColor(_RefreshToolbar);
        }

        /// <summary>
        /// Removes the focused detail row, marks the document as changed and recalculates the
        /// totals. Does nothing when the grid is empty.
        /// </summary>
        private void Delete()
        {
            int ic = BindingContext[bindingSource3].Count;
            if (ic <= 0)
                return;

            Dtv.Focus();
            Dtv.SelectRow(Dtv.FocusedRowHandle);
            BindingContext[bindingSource3].RemoveAt(BindingContext[bindingSource3].Position);
            // _Save is set to true, so AskSaveChanges will prompt before closing.
            CancelAdjustment();
            _Save = true;
            _Edit = true;
            CalculationGridSub();

            // After the removal, focus goes back to the first remaining row.
            if (BindingContext[bindingSource3].Count > 0)
            {
                Dtv.SelectRow(0);
                Dtv.CloseEditor();
            }
        }

        /// <summary>
        /// Runs when the form closes. Only when there are unsaved changes and detail rows does it
        /// save or cancel.
        /// </summary>
        private void AskSaveChanges()
        {
            if (_Save)
            {
                if (BindingContext[bindingSource3].Count != 0)
                {
                    if (_EditMode)
                    {
                        _Result = _Gen.SendMessageBoxR(ErrorMessageR.Do_you_want_to_save_changes);

                        // Any answer other than No, Cancel included, leads to a save.
                        if (_Result != DialogResult.No)
                        {
                            SaveAndNew();
                        }
                        else
                        {
                            _Edit = false;
                            SaveAndCancel();
                        }
                    }
                    else
                    {
                        SaveAndCancel();
                    }
                }
            }
            // _Edit and bStart are reset on every path, even when nothing was pending.
            _Edit = false;
            bStart = true;
        }

        private void RefreshToolbarColor(RefreshToolbarText toolbarText)
        {
            _Gen.RefreshColor(this, toolbarText, "");
        }

        /// <summary>
        /// Switches the parent form's BackColor to AliceBlue and back, so it goes through two
        /// colour changes and ends on its original colour. ParentForm must not be null.
        /// </summary>
        private void RefreshParentColor()
        {
            Color oldColor = this.ParentForm.BackColor;
            this.ParentForm.BackColor = Color.AliceBlue;
            this.ParentForm.BackColor = oldColor;
        }

        #endregion
        #region Display
        /// <summary>
        /// Both tabs show the header row count in the status bar, formatted with pszNumberF. Other
        /// tabs leave the label as it is.
        /// </summary>
        private void DisplayRecord()
        {
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ": " + bindingSource2.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 1:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ": " + bindingSource2.Count.ToString(FrmMain.pszNumberF);
                    break;
                default:
                    break;
            }
        }

        #endregion
        #region Change and Search
        /// <summary>
        /// Loads the current header row's fields into the controls and its detail rows into
        /// dsBarcode.PurchaseDetail. The query is chosen by chkShowAll. Returns at once when there
        /// is no current row.
        /// </summary>
        private void LookupDataMain(string sTransactionId)
        {
            int ir = this.BindingContext[bindingSource2].Position;
            if (ir == -1)
                return;
            Cursor.Current = Cursors.WaitCursor;
            _Delete = false;
            _Save2 = false;
            _Update = false;
            dtDocDate.Value = FrmMain.pdDate;
            dtAccountDate.Value = FrmMain.pdDate;

            // If AccountId or TaxInvoice cannot be read, the controls not yet set keep their
            // values.
            try
            {
                txtvendorName.Text = bindingSource2[ir]["AccountId"].ToString().Trim();
                xchTaxInv.Checked = (bool)bindingSource2[ir]["TaxInvoice"];
            }
            catch { }
            _TransactionId = bindingSource2[ir]["TransactionId"].ToString();
            try
            {
                // A missing or non-double rate counts as 0, and a zero rate becomes 1.
                _EXRate = (double)bindingSource2[ir]["ExchangeRate"];
            }
            catch { _EXRate = 0.0; }
            if (_EXRate == 0.0) _EXRate = 1.0;

            // A PayTerm that cannot be parsed counts as 0 days. For example, 30 sets the due date
            // to the document date plus 30 days.
            int iPT = 0;
            try
            {
                iPT = int.Parse(bindingSource2[ir]["PayTerm"].ToString());
            }
            catch { }
            dtExDate.Value = (dtDocDate.Value.AddDays(iPT));
            // The filter is cleared so the loaded rows are not hidden by an earlier filter.
            bindingSource3.RowFilter = "";
            try
            {
                dsBarcode.PurchaseDetail.Clear();
            }
            catch { }
            cmdDetail.Parameters["TransactionId"].Value = sTransactionId;
            cmdDetailAll.Parameters["TransactionId"].Value = sTransactionId;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // Reader errors are swallowed and leave the detail table empty.
            if (chkShowAll.Checked)
            {
                try
                {
                    dsBarcode.PurchaseDetail.Load(cmdDetailAll.ExecuteReader());
                }
                catch { }
            }
            else
            {
                try
                {
                    dsBarcode.PurchaseDetail.Load(cmdDetail.ExecuteReader());
                }
                catch { }
            }
            FrmMain.ConnectionStd.Close();

            Int32 id = BindingContext[bindingSource3].Count;
            // The first detail row's Discount is copied to the header. AcceptChanges then keeps
            // the freshly loaded rows from counting as changes.
            if (id > 0)
            {
                bindingSource2[ir]["Discount"] = bindingSource3[0]["Discount"];
                bindingSource2[ir].EndEdit();
                CalculationGridSub();
                bindingSource3.Table.AcceptChanges();
            }
            else
                ResetDetailPaySup();

            // The attach button appears only when a document is attached to this transaction id.
            btnAttach.Visible = _Gen.CheckAttached(sTransactionId, "RG2C");
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Zeroes the totals, each showing "0.00" under the "#,##0.00" format, and clears the
        /// address list.
        /// </summary>
        private void ResetDetailPaySup()
        {
            int iZero = 0;
            txtSubTotal.Text = iZero.ToString("#,##0.00");
            txtDiscount.Text = iZero.ToString("#,##0.00");
            txtVat.Text = iZero.ToString("#,##0.00");
            txtGrandTotal.Text = iZero.ToString("#,##0.00");
            lstAddress.Items.Clear();
        }

        /// <summary>
        /// Lists the non-empty address fields of the current bindingSource4 row. Each field is read
        /// in its own try block, so a missing column skips only that line.
        /// </summary>
        private void FillAddressList()
        {
            if (bindingSource2.Count == 0)
                return;
            // _Save is cleared while the list is filled and restored to its earlier value at the
            // end.
            bool bSave = _Save;
            _Save = false;
            int ir = this.BindingContext[bindingSource4].Position;
            lstAddress.Items.Clear();
            if (ir != -1)
            {
                try
                {
                    if (!string.IsNullOrEmpty(bindingSource4[ir]["Address1"].ToString().Trim()))
                    {
                        lstAddress.Items.Add(bindingSource4[ir]["Address1"].ToString().Trim().TrimEnd());
                        // A non-empty Address1 also replaces the description with a looked-up
                        // word, a comma and the address line.
                        txtDescription.Text = FrmMain.GetWord(100850) + "," + bindingSource4[ir]["Address1"].ToString().Trim();
                    }
                }
                catch { }
                try
                {
                    if (!string.IsNullOrEmpty(bindingSource4[ir]["Address2"].ToString().Trim()))
                        lstAddress.Items.Add(bindingSource4[ir]["Address2"].ToString().Trim().TrimEnd());
                }
                catch { }
                try
                {
                    if (!string.IsNullOrEmpty(bindingSource4[ir]["Address3"].ToString().Trim()))
                        lstAddress.Items.Add(bindingSource4[ir]["Address3"].ToString().Trim().TrimEnd());
                }
                catch { }
                try
                {
                    if (!string.IsNullOrEmpty(bindingSource4[ir]["City"].ToString().Trim()))
                        lstAddress.Items.Add(bindingSource4[ir]["City"].ToString().Trim().TrimEnd());
                }
                catch { }
                try
                {
                    // Province and PostCode share one line, joined by a single space.
                    if (!string.IsNullOrEmpty(bindingSource4[ir]["Province"].ToString().Trim()))
                        lstAddress.Items.Add(bindingSource4[ir]["Province"].ToString().Trim().TrimEnd() + " " + bindingSource4[ir]["PostCode"].ToString().Trim().TrimEnd());
                }
                catch { }
            }
            _Save = bSave;
        }

        /// <summary>
        /// Takes the validated text as the new exchange rate, but only in edit mode after a key
        /// press set _KeyChanged. The sender must be a TextBox, and double.Parse throws on text
        /// that is not a number.
        /// </summary>
        private void result_Validated(object sender, EventArgs e)
        {
            if (_EditMode)
            {
                bool br = _KeyChanged;
                if (br)
                {
                    _KeyChanged = false;
                    TextBox tx = (TextBox)sender;
                    _EXRate = (double.Parse(tx.Text));
                }
            }
        }
        #endregion

        #region EmployeeLookup
        /// <summary>
        /// Outside edit mode, any key other than Enter (13) or Escape (27) starts an adjustment and
        /// marks changes for saving. Any key except Enter sets _KeyChanged, which result_Validated
        /// consumes.
        /// </summary>
        private void ngTextBox1_KeyPress1(object sender, KeyPressEventArgs e)
        {
            if (!_EditMode)
            {
                if (e.KeyChar != 13 && e.KeyChar != 27)
                {
                    CancelAdjustment();
                    _Save = true;
                }
            }

            if (e.KeyChar != 13)
                _KeyChanged = true;

        }
        #endregion
        #region Format
        /// <summary>
        /// Outside edit mode, reformats the text with thousands separators and two decimals, e.g.
        /// "1234.5" becomes "1,234.50". Text that is not a number is left unchanged.
        /// </summary>
        private void FormatNumberRemain(object sender, EventArgs e)
        {
            if (!_Edit)
            {
                try
                {
                    TextBox tx = (TextBox)sender;
                    Double dd = Double.Parse((tx.Text));
                    tx.Text = dd.ToString("#,##0.00");
                }
                catch { }
            }
        }

        #endregion
        #region FormCloseForm
        /// <summary>
        /// Saves the window position and grid size and asks about unsaved changes while the
        /// controls are still alive. It then saves the grid layouts, sets the main form's menu and
        /// toolbar refresh flags and disposes the form.
        /// </summary>
        private void fmm_FormClosing(object sender, CancelEventArgs e)
        {
            _Gen.SaveFormState(this, _LocationX, _LocationY);
            _Gen.SaveGridSize(this.Text + "Dtv", gridControl1.Width, gridControl1.Height);
            AskSaveChanges();
            SaveGridLayout(true);
            _EditMode = false;
            _Save = false;
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionPurchaseRGInv1;

            FrmMain.pTbrRefresh = RefreshToolbarText.DisableAll;
            RefreshParentColor();

            base.Dispose();
        }

        #endregion

        #region GridControl

        /// <summary>
        /// Saves (true) or restores (false) the three grid layouts under registry keys built from
        /// the form text and view name. For example, form text "F" and view "Dtv" give
        /// "Software\FDtv".
        /// </summary>
        private void SaveGridLayout(bool bSave)
        {
            if (bSave)
            {
                Dtv.SaveLayoutToRegistry(@"Software\" + this.Text + Dtv.Name);
                gridView2.SaveLayoutToRegistry(@"Software\" + this.Text + gridView2.Name);
                searchControl.ResultView.SaveLayoutToRegistry(@"Software\" + this.Text + "gridView1");
                return;
            }
            Dtv.RestoreLayoutFromRegistry(@"Software\" + this.Text + Dtv.Name);
            gridView2.RestoreLayoutFromRegistry(@"Software\" + this.Text + gridView2.Name);
            searchControl.ResultView.RestoreLayoutFromRegistry(@"Software\" + this.Text + "gridView1");
        }


        /// <summary>
        /// On column header menus, disables the items at positions 3 and 4 and adds gridView1_Group
        /// to the best-fit item's Click.
        /// </summary>
        private void gridView2_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == DevExpress.XtraGrid.Views.Grid.GridMenuType.Column)
            {
                GridViewMenu menu = e.Menu;
                menu.Items[3].Enabled = false;
                menu.Items[4].Enabled = false;
                DXMenuItem menuItem = GetMenuItemByCaption(e.Menu, GridStringId.MenuColumnBestFit);
                menuItem.Click += new EventHandler(gridView1_Group);
            }

        }

        /// <summary>
        /// Compares captions with the active localizer's string, so the match works in any UI
        /// language. Returns the first match, or null when none matches.
        /// </summary>
        private DXMenuItem GetMenuItemByCaption(DXPopupMenu mainMenu, GridStringId id)
        {
            foreach (DXMenuItem item in mainMenu.Items)
            {
                if (item.Caption == GridLocalizer.Active.GetLocalizedString(id))
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Sorts both Gcol and Gcol1 in ascending order.
        /// </summary>
        private void gridView1_Group(object sender, EventArgs e)
        {

            Gcol.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            Gcol1.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
        }

        #region TabControl

        /// <summary>
        /// Clears the action flags, then sets the toolbar for the selected tab and edit state. In
        /// edit mode the first tab also recalculates the totals. The record count is refreshed for
        /// every tab.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            _Delete = false;
            _Save2 = false;
            _Update = false;
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    if (_EditMode)
                    {
                        RefreshToolbarColor(RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
                        CalculationGridSub();
                    }
                    else
                        RefreshToolbarColor(_RefreshToolbar);
                    break;
                case 1:
                    if (_EditMode)
                    {
                        RefreshToolbarColor(RefreshToolbarText.DisableAllExceptSaveRestore);
                    }
                    else
                    {
                        RefreshToolbarColor(RefreshToolbarText.DisableAll);
                    }
                    ProcessChange();
                    break;
                default:
                    break;
            }
            DisplayRecord();
        }

        #endregion
        #region Text Changed

        /// <summary>
        /// Active only after bStart is set. Reloads details keyed by txtvendorId's text, not by
        /// this control's text.
        /// </summary>
        private void vendorName_TextChanged(object sender, EventArgs e)
        {
            if (bStart)
                LookupDataMain(txtvendorId.Text);
        }
        /// <summary>
        /// Active only after bStart is set. Rebuilds the address list from the current
        /// bindingSource4 row.
        /// </summary>
        private void cboLot_TextChanged(object sender, EventArgs e)
        {
            if (bStart)
                FillAddressList();
        }

        #endregion

        #endregion
    }
}
