/*
 * Prepares and runs the save path of a sales-invoice form that writes one row of the PostCenter
 * binding source to ledger tables. InitialOdbcCommand binds each command to the shared
 * FrmMain.ConnectionStd and sets SQL text and parameters, so it has to run before any save.
 * tbButton_Click reads the global FrmMain.pToolBar action and routes it to navigation, Save,
 * Delete, printing, report-layout upkeep or attachments. Save validates the current row, then
 * calls SaveHeader, UpdateBankDetail, SaveTransaction, SaveAccountBalance, SaveGLDetail and
 * Savepayment inside one ReadCommitted transaction, and commits only while the shared
 * mUpdateComplete flag is still true. Sumtax and UpdateTax recompute the avalibalebaht column of a
 * DataView's rows from each row's DebitAmount minus CleanDebit.
 */
namespace LorveNia
{
    using System;
    using System.Data;
    using System.Data.Odbc;
    using System.Windows.Forms;

    public partial class FrmSalesInvoiceOnly : MDIForm
    {
        /// <summary>
        /// Every command here shares FrmMain.ConnectionStd, but each command's Transaction property
        /// is still assigned separately during a save: Save sets it for SQLInsert and
        /// SQLInsertDetail, and Savepayment sets it for SQLInsertPayment. OdbcCommand refuses to
        /// execute on a connection with an open transaction unless its own Transaction is set.
        /// Parameters are appended to the collections that already exist on the commands, so
        /// calling this method a second time would add each parameter again.
        /// </summary>
        private void InitialOdbcCommand()
        {
            this.SQLCommand1.Connection = FrmMain.ConnectionStd;
            this.SQLCommand2.Connection = FrmMain.ConnectionStd;
            this.SQLCommand3.Connection = FrmMain.ConnectionStd;
            this.SQLCommand4.Connection = FrmMain.ConnectionStd;
            this.SQLInsertDetail.Connection = FrmMain.ConnectionStd;
            this.SQLUpdate.Connection = FrmMain.ConnectionStd;
            this.SQLInsertSub.Connection = FrmMain.ConnectionStd;
            this.SQLInsertBankDetail.Connection = FrmMain.ConnectionStd;
            this.SQLInsert.Connection = FrmMain.ConnectionStd;
            this.SQLUpdateBankDetail.Connection = FrmMain.ConnectionStd;
            this.SQLSelect.Connection = FrmMain.ConnectionStd;
            this.SQLSelect2.Connection = FrmMain.ConnectionStd;
            this.SQLInsertPayment.Connection = FrmMain.ConnectionStd;
            this.SQLUpdateAccBalance.Connection = FrmMain.ConnectionStd;
            this.SQLUpdateAccBalance.CommandText = "UPDATE AccBalance SET Balance = @Balance, DetailStatus = @DetailStatus WHERE Deta" +
                "ilNo = @DetailNo";
            this.SQLUpdateAccBalance.Parameters.Add("@AutoNumber", OdbcType.VarChar);
            // FrmMain.pszFalse is spliced into the SQL text, so the Posted filter literal is fixed
            // when this method runs. Only the AutoNumber value is bound at execution time, through
            // the single ? marker.
            this.SQLSelect2.CommandText = "SELECT * FROM savPayment WHERE (Posted = " + FrmMain.pszFalse + ") AND (AutoNumber = ?)";
            this.SQLSelect2.Parameters.Add("AutoNumber", OdbcType.NVarChar, 13);
            this.SQLInsertPayment.CommandText = "INSERT INTO savPayment (DetailNo,ReferenceNo,DetailAmount,NoteRef,DiscountType,D" +
                "iscountAmt,DiscountFix) VALUES (@DetailNo,@ReferenceNo,@DetailAmount,@NoteRef,@" +
                "DiscountType,@DiscountAmt,@DiscountFix)";
            this.SQLInsertPayment.Parameters.Add("BranchNo", OdbcType.Int);
            // SaveHeader later fills parameters on SQLInsert by name, such as @AmountNew,
            // @ClearAmount and @ClearDate, which are not added in this method. Those names must
            // already exist on the command when SaveHeader runs, because the
            // OdbcParameterCollection name indexer throws when a name is not found.
            this.DBOperation.SetInsertCommand("Documentno", this.SQLInsertDetail);
            this.DBOperation.SetInsertCommand("savGeneralLedger", this.SQLInsert);
            if (FrmMain.piDatabase == 1)
            {
                this.SQLSelect.CommandText = "SELECT * FROM savGeneralLedger WHERE (LocationNo = " + FrmMain.pszFalse + ") AND" + " (DebitStatus = " + FrmMain.pszFalse + ")  AND (PostingDate >= ?)" + " ORDER BY PostingDate DESC";
            }
            else
            {
                this.SQLSelect.CommandText = "SELECT * FROM savGeneralLedger WHERE (LocationNo = " + FrmMain.pszFalse + ") AND" + " (DebitStatus = " + FrmMain.pszFalse + ")  AND (PostingDate >= ?)" + " ORDER BY PostingDate DESC";
            }
            // The cutoff is 365 days before FrmMain.pdDate and is computed once, here. A later
            // change to pdDate does not move this SELECT's window until the method runs again.
            this.SQLSelect.Parameters.Add("@PostingDate", OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365.0);
            // These lookups each take one AutoNumber value. The general ledger check is sized to
            // 15 characters, while the Sub and Trade checks allow 40.
            this.SQLCommand1.CommandText = "SELECT AutoNumber FROM savGeneralLedger WHERE (AutoNumber = ?)";
            this.SQLCommand1.Parameters.Add("@AutoNumber", OdbcType.NVarChar, 15);
            this.SQLCommand2.CommandText = "SELECT AutoNumber FROM savGeneralLedgerSub WHERE (AutoNumber = @AutoNumber)";
            this.SQLCommand2.Parameters.Add("@AutoNumber", OdbcType.NVarChar, 40);
            this.SQLCommand3.CommandText = "SELECT AutoNumber FROM savGeneralLedgerTrade WHERE (AutoNumber = @AutoNumber)";
            this.SQLCommand3.Parameters.Add("@AutoNumber", OdbcType.NVarChar, 40);
            this.SQLUpdate.Parameters.Add("@EmployeeID", OdbcType.NVarChar, 10);
            this.SQLUpdate.Parameters.Add("@DepartmentNo", OdbcType.NVarChar, 15);
            this.SQLUpdate.Parameters.Add("@CreditAmt", OdbcType.Double);
            this.SQLUpdate.Parameters.Add("@DebitAmt", OdbcType.Double);
            this.SQLUpdate.Parameters.Add("TimeStamp", OdbcType.DateTime);
            this.SQLUpdate.Parameters.Add("BranchNo", OdbcType.Int);
            this.SQLInsertSub.CommandText = "INSERT INTO savGeneralLedgerSub (AutoNumber,EmployeeID,DepartmentNo,Description,D" +
                "ebitAmt,Amount,PostingDate) VALUES (@AutoNumber,@EmployeeID,@DepartmentNo,@Descr" +
                "iption,@DebitAmt,@Amount,@PostingDate)";
            this.SQLInsertSub.Parameters.Add("@EmployeeID", OdbcType.NVarChar, 10);
            this.SQLInsertSub.Parameters.Add("@CustomerNo", OdbcType.NVarChar, 15);
            this.SQLInsertSub.Parameters.Add("@SalesNo", OdbcType.NVarChar, 15);
            this.SQLInsertSub.Parameters.Add("AutoNumber", OdbcType.NVarChar, 13);
            this.SQLInsertSub.Parameters.Add("@InvoiceDate", OdbcType.DateTime, 0);
            this.SQLInsertSub.Parameters.Add("@Note", OdbcType.NVarChar, 100);
            this.SQLInsertSub.Parameters.Add("@SalesmanNo", OdbcType.NVarChar, 15);
            this.SQLInsertSub.Parameters.Add("DebitAmount", OdbcType.Double);
            this.SQLInsertSub.Parameters.Add("@ProjectNo", OdbcType.NVarChar, 15);
            this.SQLInsertSub.Parameters.Add("@JobNo", OdbcType.NVarChar, 15);
            this.SQLInsertSub.Parameters.Add("@PaymentType", OdbcType.NVarChar, 2);
            this.SQLInsertSub.Parameters.Add("@CleanCredit", OdbcType.Bit);
            this.SQLInsertSub.Parameters.Add("@Quantity", OdbcType.Double);
            this.SQLInsertSub.Parameters.Add("@UnitPrice", OdbcType.Double);
            this.SQLInsertSub.Parameters.Add("@DiscountAmt", OdbcType.Double);
            this.SQLInsertSub.Parameters.Add("@TaxAmount", OdbcType.Double);
            this.SQLInsertSub.Parameters.Add("@NetAmount", OdbcType.Double);
            this.SQLInsertSub.Parameters.Add("@ItemNo", OdbcType.NVarChar, 15);
            this.SQLInsertSub.Parameters.Add("@UnitNo", OdbcType.NVarChar, 20);
            this.SQLInsertSub.Parameters.Add("@SerialNo", OdbcType.NVarChar, 20);
            this.SQLInsertSub.Parameters.Add("@WarehouseNo", OdbcType.NVarChar, 15);
            this.SQLInsertSub.Parameters.Add("@BinNo", OdbcType.NVarChar, 15);
            this.SQLInsertSub.Parameters.Add("Documentno", OdbcType.NVarChar, 15);
            this.SQLInsertSub.Parameters.Add("@Status", OdbcType.NVarChar, 1);
            this.SQLInsertSub.Parameters.Add("@TaxType", OdbcType.NVarChar, 2);
            this.SQLInsertSub.Parameters.Add("TimeStamp", OdbcType.DateTime);
            // There are nine ? markers and nine parameters added in the same order below, so
            // values bind by position: EmployeeID fills the first marker and TimeStamp the last.
            // Reordering either the column list or the Add calls shifts every value into a
            // different column.
            this.SQLInsertBankDetail.CommandText = "INSERT INTO savBankDetail (EmployeeID,DocumentNo,Description,DebitAmt,DebitAmount,Pay" +
                "mentType,BankNo,BankAmount,TimeStamp) VALUES (?,?,?,?,?,?,?,?,?)";
            this.SQLInsertBankDetail.Parameters.Add("@EmployeeID", OdbcType.NVarChar, 10);
            this.SQLInsertBankDetail.Parameters.Add("Documentno", OdbcType.NVarChar, 15);
            this.SQLInsertBankDetail.Parameters.Add("@Description", OdbcType.NVarChar, 100);
            this.SQLInsertBankDetail.Parameters.Add("@DebitAmt", OdbcType.Double);
            this.SQLInsertBankDetail.Parameters.Add("DebitAmount", OdbcType.Double);
            this.SQLInsertBankDetail.Parameters.Add("@PaymentType", OdbcType.NVarChar, 2);
            this.SQLInsertBankDetail.Parameters.Add("@BankNo", OdbcType.NVarChar, 25);
            this.SQLInsertBankDetail.Parameters.Add("@BankAmount", OdbcType.Double);
            this.SQLInsertBankDetail.Parameters.Add("TimeStamp", OdbcType.DateTime);
            this.SQLUpdateBankDetail.CommandText = "UPDATE savBankDetail SET BankStatus = @BankStatus, GLAutoNumber = ?, ClearDate = @Clea" +
                "rDate WHERE (PaymentType = @PaymentType) AND (BankDetailNo = @BankDetailNo)";
            this.SQLUpdateBankDetail.Parameters.Add("@EmployeeID", OdbcType.NVarChar, 10);
            this.SQLUpdateBankDetail.Parameters.Add("@BankStatus", OdbcType.NVarChar, 1);
            this.SQLUpdateBankDetail.Parameters.Add("@CleanCredit", OdbcType.Bit);
            this.SQLUpdateBankDetail.Parameters.Add("@ReferenceNo", OdbcType.NVarChar, 25);
            this.SQLUpdateBankDetail.Parameters.Add("avalibalebaht", OdbcType.Double);
            this.SQLUpdateBankDetail.Parameters.Add("TimeStamp", OdbcType.DateTime);
            this.SQLUpdateBankDetail.Parameters.Add("BranchNo", OdbcType.Int);
        }

        /// <summary>
        /// The handler acts only on every second call. When mToolBarClicked is false, the call just
        /// sets it and returns; the next call clears it and carries on. The action is taken from
        /// the global FrmMain.pToolBar rather than from sender. Before the switch, each handled
        /// call clears errors, resets the back colour and preview flag, and restores the caption
        /// label from captionData.
        /// </summary>
        private void tbButton_Click(object sender, EventArgs e)
        {
            this.mlineValidate = true;
            if (!this.mToolBarClicked)
            {
                this.mToolBarClicked = true;
                return;
            }
            this.mToolBarClicked = false;
            this.mPrintPreview = false;
            this.BackColor = this.lightGreen;
            this.error.Clear();
            this.labelControl1.Text = this.captionData;
            this.labelControl1.Select();
            switch (FrmMain.pToolBar)
            {
                case LorveNiaEnum.TableMovementText.MoveFirst:
                    // Each movement first runs SaveRow on the current row, then moves the
                    // CurrencyManager position of PostCenter. Moving first and saving second would
                    // apply SaveRow to the wrong row.
                    this.SaveRow();
                    this.BindingContext[this.PostCenter].Position = 0;
                    return;

                case LorveNiaEnum.TableMovementText.MovePrevious:
                    this.SaveRow();
                    this.BindingContext[this.PostCenter].Position--;
                    return;

                case LorveNiaEnum.TableMovementText.MoveNext:
                    this.SaveRow();
                    this.BindingContext[this.PostCenter].Position++;
                    return;

                case LorveNiaEnum.TableMovementText.MoveLast:
                    this.SaveRow();
                    this.BindingContext[this.PostCenter].Position = this.BindingContext[this.PostCenter].Count - 1;
                    return;

                // These toolbar actions are accepted but do nothing on this form.
                case LorveNiaEnum.TableMovementText.RecordAdd:
                case LorveNiaEnum.TableMovementText.RecordEdit:
                case LorveNiaEnum.TableMovementText.RecurringSave:
                case LorveNiaEnum.TableMovementText.RecurringUse:
                case LorveNiaEnum.TableMovementText.Clear:
                case LorveNiaEnum.TableMovementText.Excel:
                    return;

                case LorveNiaEnum.TableMovementText.RecordRestore:
                    this.mAdding = false;
                    this.ResetFocus();
                    return;

                case LorveNiaEnum.TableMovementText.RecordSave:
                    // labelControl1 was just reset to captionData, so an empty captionData means
                    // the save prompt never appears.
                    if (!string.IsNullOrEmpty(this.labelControl1.Text))
                    {
                        this.result = MessageBox.Show(FrmMain.GetWord("DO YOU WANT TO SAVE THIS RECORD?"), FrmMain.psTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (this.result == DialogResult.Yes)
                        {
                            // Save always runs with the first tab selected. If the user is on tab
                            // 1, the form switches to tab 0 before the save begins.
                            if (this.tabControl1.SelectedIndex == 1)
                            {
                                this.tabControl1.SelectedIndex = 0;
                            }
                            Cursor.Current = Cursors.WaitCursor;
                            this.Save();
                            Cursor.Current = Cursors.Default;
                        }
                    }
                    return;

                case LorveNiaEnum.TableMovementText.RecordDelete:
                    // Delete is offered from any tab except index 1, and only after the user
                    // confirms.
                    if (this.tabControl1.SelectedIndex != 1)
                    {
                        this.result = this.DBOperation.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);
                        if (this.result == DialogResult.Yes)
                        {
                            this.Delete();
                        }
                    }
                    return;

                case LorveNiaEnum.TableMovementText.Print:
                    this.mPrintMode = true;
                    // Print and Preview share DoReport. mPrintMode is true for a direct print and
                    // false for a preview, and nothing is produced when PostCenter has no rows.
                    if (this.PostCenter.Count > 0)
                    {
                        this.DoReport();
                    }
                    return;

                case LorveNiaEnum.TableMovementText.Preview:
                    this.mPrintMode = false;
                    if (this.PostCenter.Count > 0)
                    {
                        this.DoReport();
                    }
                    return;

                case LorveNiaEnum.TableMovementText.ReportEdit:
                    // Editing a report layout needs the first tab and a layout chosen in
                    // comboBox17. The delete case below needs more than one layout in the list, so
                    // the last remaining layout can never be deleted.
                    if ((this.tabControl1.SelectedIndex == 0) && (this.comboBox17.SelectedIndex != -1))
                    {
                        this.TableReportStyle = FrmMain.GetReportType(this.ReportData, this.comboBox17, "SalesInvoiceOnly");
                        this.EditNewReportDesignerXtraRpt();
                    }
                    return;

                case LorveNiaEnum.TableMovementText.ReportDelete:
                    if ((this.tabControl1.SelectedIndex == 0) && (this.comboBox17.Items.Count > 1))
                    {
                        this.result = this.DBOperation.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_report);
                        if (this.result == DialogResult.Yes)
                        {
                            this.TableReportStyle = FrmMain.GetReportType(this.ReportData, this.comboBox17, "SalesInvoiceOnly");
                            this.DBOperation.DeleteReport(this.FieldReport, this.AddInReport, this.comboBox17);
                        }
                    }
                    return;

                case LorveNiaEnum.TableMovementText.Attach:
                    // The worksheet dialog is keyed by the caption text and the "SavGlLedger"
                    // table name. The using block disposes it once the modal dialog closes.
                    using (FrmWorkSheet sheet = new FrmWorkSheet())
                    {
                        sheet.LoadData(this.labelControl1.Text, "SavGlLedger", false);
                        sheet.ShowDialog(this);
                    }
                    return;

                default:
                    return;
            }
        }

        /// <summary>
        /// Runs after the bound record changes, except while mLoading is set or when PostCenter is
        /// empty. It marks the form as adding with an unsaved record and remembers the binding
        /// position, then lets UpdateRows refresh the line data. Delete and Print remain enabled
        /// only on the first tab; other tabs keep just Save and Restore.
        /// </summary>
        private void RecordChanged()
        {
            if (this.mLoading)
            {
                return;
            }
            if (this.PostCenter.Count == 0)
            {
                return;
            }
            this.mEditing = false;
            this.mAdding = true;
            this.bSaveRecord = true;
            this.mPosition = this.BindingContext[this.PostCenter].Position;
            this.UpdateRows();
            if (this.tabControl1.SelectedIndex == 0)
            {
                this.EnableIcon(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeletePrint);
            }
            else
            {
                this.EnableIcon(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
            }
        }

        /// <summary>
        /// Validation happens in this order: document number present, document number not already
        /// used, reference present, accounting period open, clearing number versus credit amount,
        /// and finally the amount checks. Each failed check marks the offending control through the
        /// error provider, shows a message, and returns without opening a transaction. referenceNo
        /// captures the document number text before EndCurrentEdit, and it is later passed to
        /// SaveHeader as the header's ReferenceNo.
        /// </summary>
        private void Save()
        {
            this.mAdding = false;
            this.mUpdateComplete = true;
            string referenceNo = this.edtDocumentNo.Text;
            this.mEditing = false;
            this.BindingContext[this.PostCenter].EndCurrentEdit();
            if (string.IsNullOrEmpty(this.edtDocumentNo.Text))
            {
                string message = FrmMain.GetWord("DOCUMENT NO SHOULD NOT BE EMPTY.");
                this.error.SetError(this.edtDocumentNo, message);
                MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            // CheckExisting uses lookup kind 5 for the document number. When the number is free,
            // the last-used number is stored here, per department when pbDepartmentNo is set. That
            // write happens before the reference, period and amount checks that follow.
            if (this.DBOperation.CheckExisting(5, this.edtDocumentNo.Text))
            {
                string text3 = FrmMain.GetWord("DOCUMENT NO IS ALREADY EXISTS.");
                this.error.SetError(this.edtDocumentNo, text3);
                MessageBox.Show(text3, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            else if (FrmMain.pbDepartmentNo)
            {
                this.DBOperation.SaveLastNumberDep(FrmMain.pszDepartmentNo, "DocumentNo", this.edtDocumentNo.Text);
            }
            else
            {
                this.DBOperation.SaveLastNumber("DocumentNo", this.edtDocumentNo.Text);
            }
            // A reference number is required unless comboBox12 is at index 0 or index 6. With any
            // other type selected and nothing chosen in cmbReferenceNo, the save stops here.
            if ((this.comboBox12.SelectedIndex != 0) && (this.comboBox12.SelectedIndex != 6) && (this.cmbReferenceNo.SelectedIndex == -1))
            {
                string text4 = FrmMain.GetWord("REFERENCE NO SHOULD NOT BE EMPTY.");
                this.error.SetError(this.cmbReferenceNo, text4);
                MessageBox.Show(text4, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            // When no GL account is chosen but the list has entries, the first entry becomes the
            // default.
            if ((this.ncbGLAccount.SelectedIndex == -1) && (this.ncbGLAccount.Items.Count > 0))
            {
                this.ncbGLAccount.SelectedIndex = 0;
            }
            this.labelControl1.Select();
            // An empty DepartmentNo on the current row is filled with the user's department when
            // pbDepartmentNo is set, and with the location otherwise.
            if (string.IsNullOrEmpty(this.PostCenter[this.BindingContext[this.PostCenter].Position]["DepartmentNo"].ToString()))
            {
                this.PostCenter[this.BindingContext[this.PostCenter].Position]["DepartmentNo"] = FrmMain.pbDepartmentNo ? FrmMain.pszDepartmentNo : FrmMain.pszLocation;
                this.PostCenter[this.BindingContext[this.PostCenter].Position].EndEdit();
            }
            // The period check runs only when pbIsUpdateAC is set. A GetAccountPeriod result of 0
            // for the account date blocks the save.
            if (FrmMain.pbIsUpdateAC && (FrmMain.GetAccountPeriod(this.dtpAccountDate.Value) == 0))
            {
                string str3 = FrmMain.GetWord("ACCOUNTING PERIOD IS CLOSED. CANNOT SAVE RECORD.");
                this.error.SetError(this.dtpAccountDate, str3);
                MessageBox.Show(str3, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            this.BindingContext[this.PostCenter].EndCurrentEdit();
            this.BindingContext[this.mlinepostCenter].EndCurrentEdit();
            int index = this.BindingContext[this.PostCenter].Position;
            // The condition is true only when ClearingNo is non-empty and recCreditAmt equals
            // exactly 1.0. For example, ClearingNo "A1" with recCreditAmt 1.0 stops the save and
            // moves the user to tab 1 with the toolbar disabled. With an empty ClearingNo, or with
            // recCreditAmt at 0.0, the save continues.
            if (!(string.IsNullOrEmpty(this.PostCenter[index]["ClearingNo"].ToString()) || (this.recCreditAmt != 1.0)))
            {
                string str4 = FrmMain.GetWord("ALLOCATE CAN NOT LINK TO CREDIT NOTE.");
                this.error.SetError(this.lblClearingNo, str4);
                MessageBox.Show(str4, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                this.tabControl1.SelectedIndex = 1;
                this.EnableIcon(LorveNiaEnum.RefreshToolbarText.DisableAll);
                this.lblClearingNo.Focus();
            }
            else
            {
                // The line grid is detached while the rows are recomputed and the current row is
                // rewritten. Each outcome below attaches it to mlinepostCenter again.
                this.gridControl3.DataSource = null;
                this.UpdateRows();
                this.PostCenter[index]["Referenceno"] = this.NewInvoice();
                this.PostCenter[index]["DebitAmount"] = this.totalAmount;
                this.PostCenter[index]["Amount"] = this.creditAmount;
                int num2 = 0;
                try
                {
                    // If creditterm is DBNull or is not a boxed int, the cast throws and num2
                    // stays 0, so the due date equals the posting date. A creditterm of 30 puts
                    // DueDate 30 days after the posting date.
                    num2 = (int) this.PostCenter[index]["creditterm"];
                }
                catch
                {
                }
                this.PostCenter[index]["DueDate"] = this.dtpPostingDate.Value.AddDays((double) num2);
                this.PostCenter[index]["DocumentDate"] = this.dtpDocumentDate.Value;
                this.PostCenter[index].EndEdit();
                FrmMain.StringDateOnly(this.dtpPostingDate.Value);
                this.DocumentNo = this.edtDocumentNo.Text;
                this.amount = this.totalAmount;
                this.Sumtax();
                // Because the non-short-circuit | is used, CheckAmount always runs once recIndex
                // is positive. A payment is rejected when CheckAmount returns false or when
                // totalAmount is negative.
                if ((this.recIndex > 0.0) && (!this.CheckAmount() | (this.totalAmount < 0.0)))
                {
                    string message = FrmMain.GetWord("APPLY PAYMENT AMOUNT CANNOT BE GREATER THAN INVOICE AMOUNT.");
                    this.gridControl3.DataSource = this.mlinepostCenter;
                    this.error.SetError(this.lblApplyAmt, message);
                    MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    this.lblApplyAmt.Focus();
                }
                else if (((this.totalAmount <= 0.0) && (this.recIndex == 0.0)) | !this.checkMlineJob())
                {
                    this.gridControl3.DataSource = this.mlinepostCenter;
                    string str5 = FrmMain.GetWord("APPLY PAYMENT AMOUNT CANNOT BE GREATER THAN INVOICE AMOUNT.");
                    this.error.SetError(this.lblPaymentAmt, str5);
                    MessageBox.Show(str5, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    // The timestamp is taken once, before the transaction starts. SaveHeader
                    // writes it to the header, and after a successful commit the same value is
                    // copied into the row.
                    FrmMain.pdTimeStamp = this.DBOperation.GetTimeStamp();
                    // The connection is opened only if it is closed, but the finally block below
                    // closes it in every case, whatever its state was on entry.
                    if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                    {
                        FrmMain.ConnectionStd.Open();
                    }
                    try
                    {
                        FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
                        this.SQLInsert.Transaction = FrmMain.pTransaction;
                        // The document number is joined into the description text box itself. For
                        // document "INV01" and description "Sale", the result is "INV01 : Sale"
                        // when pbIsNoDescription is set and "Sale : INV01" otherwise.
                        if (FrmMain.pbIsNoDescription)
                        {
                            this.txtDescription.Text = this.edtDocumentNo.Text + " : " + this.txtDescription.Text;
                        }
                        else
                        {
                            this.txtDescription.Text = this.txtDescription.Text + " : " + this.edtDocumentNo.Text;
                        }
                        this.SaveHeader(referenceNo, this.PostCenter[index]["AutoNumber"].ToString(), this.PostCenter[index]["DebitStatus"].ToString(), (int) this.PostCenter[index]["BranchNo"]);
                        this.UpdateBankDetail();
                        // SQLInsertDetail is enlisted only after SaveHeader and UpdateBankDetail
                        // have run, and before the detail-writing steps that follow.
                        this.SQLInsertDetail.Transaction = FrmMain.pTransaction;
                        // SaveTransaction runs only when comboBox12 is past its first entry, which
                        // is the same index-0 case in which SaveHeader writes a zero ClearAmount.
                        if (this.comboBox12.SelectedIndex > 0)
                        {
                            this.SaveTransaction();
                        }
                        if (this.mUpdateComplete && FrmMain.pbIsUpdateAC)
                        {
                            this.SaveAccountBalance();
                        }
                        if (this.mUpdateComplete)
                        {
                            this.SaveGLDetail(this.totalAmount, this.PostCenter[index]["AutoNumber"].ToString());
                        }
                        if ((this.recIndex > 0.0) && this.mUpdateComplete)
                        {
                            this.Savepayment();
                        }
                        // Commit happens only while mUpdateComplete is still true. If the commit
                        // throws, the message goes to SaveError and the row's in-memory edits are
                        // rejected. If the flag was cleared earlier, the row is rejected without a
                        // commit.
                        if (this.mUpdateComplete)
                        {
                            try
                            {
                                FrmMain.pTransaction.Commit();
                                this.PostCenter[index]["TimeStamp"] = FrmMain.pdTimeStamp;
                                this.PostCenter[index].EndEdit();
                            }
                            catch (Exception exception)
                            {
                                this.SaveError(exception.Message);
                                this.PostCenter[this.BindingContext[this.PostCenter].Position].Row.RejectChanges();
                            }
                        }
                        else
                        {
                            this.PostCenter[this.BindingContext[this.PostCenter].Position].Row.RejectChanges();
                        }
                    }
                    finally
                    {
                        FrmMain.ConnectionStd.Close();
                    }
                    this.gridControl3.DataSource = this.mlinepostCenter;
                    // After a successful save, the saved row is removed from PostCenter and its
                    // table accepts the changes. If no rows remain, the line table is cleared and
                    // a new row is started; otherwise the form jumps to the row named by the
                    // caption text. The edit, add and print flags are then reset for the next
                    // entry.
                    if (this.mUpdateComplete)
                    {
                        int postion = this.BindingContext[this.PostCenter].Position;
                        this.BindingContext[this.PostCenter].RemoveAt(postion);
                        this.PostCenter.Table.AcceptChanges();
                        if (this.PostCenter.Count == 0)
                        {
                            try
                            {
                                this.mlinepostCenter.Table.Clear();
                            }
                            catch
                            {
                            }
                            this.BtNewRow();
                        }
                        else
                        {
                            this.GoToRow(this.labelControl1.Text);
                        }
                        this.bSaveRecord = false;
                        this.mEditing = false;
                        this.mAdding = true;
                        this.mPrintPreview = false;
                        this.mPrinting = false;
                        this.mPrinted = false;
                        SendKeys.Flush();
                        this.labelControl1.Select();
                        this.EnableMoveRecord();
                        this.EnableIcon(this.IconExceptDeleteandPrint);
                    }
                }
            }
        }

        /// <summary>
        /// Filters the BankDetail default view to rows whose ApplyAmount is greater than zero, then
        /// runs SQLInsertPayment once per row, setting BranchNo from that row each time. The count
        /// is read once, after the filter is set. A failing row is passed to SaveError and the loop
        /// continues, but later rows execute only while mUpdateComplete stays true. The filter is
        /// cleared afterwards, so the view is left unfiltered whatever filter it had on entry.
        /// </summary>
        private void Savepayment()
        {
            DataView view = this.GeneralLedger.BankDetail.DefaultView;
            view.RowFilter = "ApplyAmount > 0";
            int count = this.GeneralLedger.BankDetail.DefaultView.Count;
            if (count > 0)
            {
                this.SQLInsertPayment.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < count; i++)
            {
                this.SQLInsertPayment.Parameters["BranchNo"].Value = this.GeneralLedger.BankDetail.DefaultView[i]["BranchNo"];
                try
                {
                    if (this.mUpdateComplete)
                    {
                        this.SQLInsertPayment.ExecuteNonQuery();
                    }
                }
                catch (Exception exception)
                {
                    this.SaveError(exception.Message);
                }
            }
            this.GeneralLedger.BankDetail.DefaultView.RowFilter = "";
        }

        /// <summary>
        /// Fills the general ledger header insert from the form fields and the arguments. CashBank,
        /// CleanCredit, CleanDebit and TaxExemption are fixed at false, true, false and true. Each
        /// date is truncated with .Date, so no time of day is stored. When comboBox12 is at index
        /// 0, ClearAmount is 0 and ClearDate is DBNull; otherwise both come from the amount and the
        /// posting date. The insert runs only while mUpdateComplete is true, and a failure is
        /// reported through SaveError instead of being thrown.
        /// </summary>
        private void SaveHeader(
            string referenceno, string gLAutoNumber, string debitStatus, int branchNo)
        {
            this.SQLInsert.Parameters["@EmployeeID"].Value = FrmMain.psEmployee_id;
            this.SQLInsert.Parameters["@Amount"].Value = this.amount;
            this.SQLInsert.Parameters["DebitAmount"].Value = this.totalAmount;
            this.SQLInsert.Parameters["@AmountNew"].Value = this.totalAmount;
            this.SQLInsert.Parameters["@CreditAmount"].Value = this.creditAmount;
            this.SQLInsert.Parameters["@Description"].Value = this.txtDescription.Text;
            this.SQLInsert.Parameters["AutoNumber"].Value = gLAutoNumber;
            this.SQLInsert.Parameters["Documentno"].Value = this.DocumentNo;
            this.SQLInsert.Parameters["@CashBank"].Value = false;
            this.SQLInsert.Parameters["@CleanCredit"].Value = true;
            this.SQLInsert.Parameters["@CleanDebit"].Value = false;
            this.SQLInsert.Parameters["@DebitStatus"].Value = debitStatus;
            this.SQLInsert.Parameters["@ReferenceNo"].Value = referenceno;
            this.SQLInsert.Parameters["@PostingDate"].Value = this.dtpPostingDate.Value.Date;
            this.SQLInsert.Parameters["@AccountDate"].Value = this.dtpAccountDate.Value.Date;
            this.SQLInsert.Parameters["DueDate"].Value = this.dtpCreditdate.Value.Date;
            this.SQLInsert.Parameters["@TaxExemption"].Value = true;
            this.SQLInsert.Parameters["@LocationNo"].Value = FrmMain.pszLocation;
            this.SQLInsert.Parameters["@Remark"].Value = this.txtRemark.Text;
            this.SQLInsert.Parameters["DocumentDate"].Value = this.dtpDocumentDate.Value.Date;
            this.SQLInsert.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;
            if (this.comboBox12.SelectedIndex == 0)
            {
                this.SQLInsert.Parameters["@ClearAmount"].Value = 0;
                this.SQLInsert.Parameters["@ClearDate"].Value = DBNull.Value;
            }
            else
            {
                this.SQLInsert.Parameters["@ClearAmount"].Value = this.amount;
                this.SQLInsert.Parameters["@ClearDate"].Value = this.dtpPostingDate.Value.Date;
            }
            try
            {
                if (this.mUpdateComplete)
                {
                    this.SQLInsert.ExecuteNonQuery();
                }
            }
            catch (Exception exception)
            {
                this.SaveError(exception.Message);
            }
        }

        /// <summary>
        /// Spreads db across the rows whose avalibalebaht is positive, in proportion to each row's
        /// net (DebitAmount minus CleanDebit) over the net total of the view as it was filtered on
        /// entry. The last filtered row takes db minus the shares already given, so rounding leaves
        /// no remainder. A missing or non-double value counts as 0. Example: db 100 with nets 30
        /// and 70 gives shares 30 and 70, and with an Exchangerate of 1 the stored values are
        /// (30+30)=60 and (70+70)=140.
        /// </summary>
        private void Sumtax(DataView myview, double db, double Exchangerate)
        {
            double num = 0.0;
            double num2 = 0.0;
            double num3 = 0.0;
            double num4;
            double num5 = 0.0;
            for (int i = 0; i < myview.Count; i++)
            {
                num4 = 0.0;
                num5 = 0.0;
                try
                {
                    num4 = (double) myview[i]["DebitAmount"];
                }
                catch
                {
                }
                try
                {
                    num5 = (double) myview[i]["CleanDebit"];
                }
                catch
                {
                }
                num3 += num4 - num5;
            }
            num2 = 0.0;
            myview.RowFilter = "avalibalebaht > 0";
            for (int num7 = 0; num7 < myview.Count; num7++)
            {
                num4 = 0.0;
                num5 = 0.0;
                try
                {
                    num4 = (double) myview[num7]["DebitAmount"];
                }
                catch
                {
                }
                try
                {
                    num5 = (double) myview[num7]["CleanDebit"];
                }
                catch
                {
                }
                num4 -= num5;
                if (num4 > 0.0)
                {
                    if (num7 == (myview.Count - 1))
                    {
                        // The remainder goes to the last row in the filtered view only when its
                        // net is positive. If that row's net is zero or less, it is skipped and
                        // the remainder is never assigned.
                        num = Convert.ToDouble(Math.Round(Convert.ToDecimal(db - num2), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        num = Convert.ToDouble(Math.Round(Convert.ToDecimal((db * num4) / num3), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    num2 += num;
                    // The stored value is the row's share plus its own net, multiplied by
                    // Exchangerate and rounded to FrmMain.piDecimal places using the
                    // FrmMain.pMRound midpoint mode.
                    myview[num7]["avalibalebaht"] = Convert.ToDouble(Math.Round(Convert.ToDecimal((num + num4) * Exchangerate), FrmMain.piDecimal, FrmMain.pMRound));
                    myview[num7].EndEdit();
                }
            }
            myview.RowFilter = "";
        }

        /// <summary>
        /// Rescales avalibalebaht for each row whose avalibalebaht is positive and whose net
        /// (DebitAmount minus CleanDebit) is positive, setting it to the net multiplied by db and
        /// rounded to FrmMain.piDecimal places. For example, a net of 50 with db 1.5 gives 75. Rows
        /// with a zero or negative net keep their old value. The row filter is cleared on exit.
        /// </summary>
        private void UpdateTax(DataView myview, double db)
        {
            double num3;
            double num4;
            myview.RowFilter = "avalibalebaht > 0";
            for (int index = 0; index < myview.Count; index++)
            {
                num3 = 0.0;
                num4 = 0.0;
                try
                {
                    num3 = (double) myview[index]["DebitAmount"];
                }
                catch
                {
                }
                try
                {
                    num4 = (double) myview[index]["CleanDebit"];
                }
                catch
                {
                }
                num3 -= num4;
                if (num3 > 0.0)
                {
                    myview[index]["avalibalebaht"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(num3 * db), FrmMain.piDecimal, FrmMain.pMRound));
                    myview[index].EndEdit();
                }
            }
            myview.RowFilter = "";
        }
    }
}
