/*
 * Drives the sales invoice form's toolbar: each button press is turned into navigation, add, edit,
 * save, delete, print, report or attachment work on the SalesInvoice binding list and its detail
 * tables. Add and edit prepare the header row and set which toolbar buttons stay enabled. Save
 * first checks the entry against many rules. It then writes the header, details, serials and, for
 * posted invoices, stock, ledger and customer updates inside one ReadCommitted transaction on
 * FrmMain.ConnectionStd. Form-wide flags such as fm_NewEntry, fm_IsSaveOK and fm_IsDataUpdated
 * carry state between these methods, so the order in which they are set and cleared matters.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Resources;
using static LorveNia.LorveNiaEnum;

using SpreadsheetGear;
using SpreadsheetGear.Advanced.Cells;
using SpreadsheetGear.Charts;
using SpreadsheetGear.Data;
using SpreadsheetGear.Drawing;
using SpreadsheetGear.Shapes;
using SpreadsheetGear.Windows.Forms;
using AxShockwaveFlashObjects;

using System.Security.Cryptography;

using DevExpress.XtraReports.UI;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI.PivotGrid;
using DevExpress.XtraPivotGrid;

namespace LorveNia
{
    public partial class FrmSalesInvoiceC : MDIForm
    {
        

        #region Tool Strip
        /// <summary>
        /// Handles every toolbar command, chosen by FrmMain.pToolBar rather than by the sender. The
        /// fm_AcceptClick flag makes it act only on every second call: when the flag is false it is
        /// set and the call returns, and when it is true it is cleared and the command runs.
        /// </summary>
        private void ts_Operator_Click(object sender, EventArgs e) {
            fm_NoAlert = true;
            if (!fm_AcceptClick)
            {
                fm_AcceptClick = true;
                return;
            }
            fm_AcceptClick = false;
            fm_click = false;
            // Resets the background colour and clears all error icons left by an earlier failed
            // save before any command runs.
            BackColor = pbColorBackGround;
            errorProvider.Clear();
            // The comparisons are joined with the non-short-circuit | operator, so all five are
            // evaluated. For navigation and save, the form returns to the first tab, restores the
            // document number box from pszDocumentNo and focuses it.
            if (FrmMain.pToolBar == TableMovementText.MoveFirst | FrmMain.pToolBar == TableMovementText.MovePrevious | FrmMain.pToolBar == TableMovementText.MoveNext | FrmMain.pToolBar == TableMovementText.MoveLast | FrmMain.pToolBar == TableMovementText.RecordSave)
            {
                tb_SalesInvoice.SelectedIndex = 0;
                tx_DocumentNo.Text = pszDocumentNo;
                tx_DocumentNo.Select();
            }

            switch (FrmMain.pToolBar)
            {
		        case TableMovementText.MoveFirst: 
                    NavigateRecords();
                    // Setting Position on the currency manager keeps it inside the list. Previous
                    // on row 0 stays at 0, and Next on the last row stays on the last row.
                    this.BindingContext[SalesInvoice].Position = 0;
			        break;  
		        case TableMovementText.MovePrevious:
                    NavigateRecords();
                    this.BindingContext[SalesInvoice].Position = this.BindingContext[SalesInvoice].Position - 1;
                    break; 
		        case TableMovementText.MoveNext: 
                    NavigateRecords();
                    this.BindingContext[SalesInvoice].Position = this.BindingContext[SalesInvoice].Position + 1;
                    break; 
		        case TableMovementText.MoveLast:
                    NavigateRecords();
                    // With 5 invoices Count - 1 is 4, the last row; with none it is -1, and the
                    // currency manager then has no current row.
                    this.BindingContext[SalesInvoice].Position = this.BindingContext[SalesInvoice].Count - 1;
			        break; 
		        case TableMovementText.RecordAdd:
                    NavigateRecords();
                    // Keeps the current position in pRows before the new row is added.
                    pRows = this.BindingContext[SalesInvoice].Position;
			        try {
				        // Commits any pending edit on the detail list first. If that throws, the
				        // message is shown and the add is abandoned, so no new row is created.
				        this.BindingContext[dtSales].EndCurrentEdit();
			        } catch (System.Exception exc) {
				        MessageBox.Show(exc.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				        return;
			        }
                    pEditRows = this.BindingContext[SalesInvoice].Position;    
                    RecordAdded();
			        break; 
		        case TableMovementText.RecordRestore: 
			        ShowOriginalData();
			        break; 
		        case TableMovementText.RecordSave: 
			        // Save is skipped entirely when the document number box is empty.
			        // fm_IsDataUpdated is cleared before saving, and the form leaves tab 1 for tab
			        // 0 first.
			        if (!(string.IsNullOrEmpty(tx_DocumentNo.Text))) {
                        fm_IsDataUpdated = false;
				        if (tb_SalesInvoice.SelectedIndex == 1) {
					        tb_SalesInvoice.SelectedIndex = 0;
				        }
				        // The wait cursor is shown for the length of SaveRecord, which may run
				        // several database commands.
				        Cursor.Current = Cursors.WaitCursor;
                        SaveRecord();
				        Cursor.Current = Cursors.Default;
                    }
			        break; 
		        case TableMovementText.RecordDelete: 
			        // Delete is ignored while tab 1 is selected.
			        if (tb_SalesInvoice.SelectedIndex == 1) {
				        break;
			        }
			        // The confirmation text depends on focus: with the document number box focused
			        // the user is asked about deleting the set of transactions, otherwise about
			        // deleting the record.
			        if (!tx_DocumentNo.Focused) {
				        pResult = m_var.SendMessageBoxR(ErrorMessageR.Do_you_want_to_delete_record);
			        } else {
				        pResult = m_var.SendMessageBoxR(ErrorMessageR.Do_you_want_to_delete_set_transactions);
			        }
			        if (pResult == DialogResult.Yes) {
				        // pWhich selects the delete routine. 0 deletes the invoice, 2 the POS
				        // record, 3 the material charge record; 1 and any other value delete
				        // nothing.
				        switch (pWhich) {
					        case 0:
						        DeleteRecord();
						        break;
					        case 1:
						        break;
					        case 2:
                                DeletePOSRecord();
						        break;
					        case 3:
                                DeleteMaterialChargeRecord();
						        break;
				        }
			        }
			        break; 
		        case TableMovementText.Print:
                    // Print sets fm_IsPreview to true and Preview sets it to false. On tab 0 a
                    // report is produced only when at least one invoice row exists; on tab 3 myDoc
                    // is printed or previewed instead.
                    fm_IsPreview = true;
			        if (tb_SalesInvoice.SelectedIndex == 0) {
                        if (SalesInvoice.Count > 0)
                        {
				            PrintReport();
                        }
			        } else if (tb_SalesInvoice.SelectedIndex == 3) {
                        myDoc.Print();
			        }
			        break; 
		        case TableMovementText.Preview:
                    fm_IsPreview = false;
			        if (tb_SalesInvoice.SelectedIndex == 0) {
                        if (SalesInvoice.Count > 0)
                        {
				            PrintReport();
                        }
			        } else if (tb_SalesInvoice.SelectedIndex == 3) {
                        myDoc.ShowPrintPreview();
			        }
			        break; 
		        case TableMovementText.ReportEdit:
			        // The single & evaluates both sides. The report type is resolved and
			        // parameters assigned only on tab 0 with a report name chosen.
			        if (tb_SalesInvoice.SelectedIndex == 0 & combReportName.SelectedIndex != -1) {
				        psReportType = FrmMain.GetReportType(psConnectionType, combReportName,enumReport1.SalesInvoice);
				        AssignParameter();
			        }
			        break; 
		        case TableMovementText.ReportDelete:
			        // Deletion needs more than one entry in the report name list, so the last
			        // remaining report cannot be removed here.
			        if (tb_SalesInvoice.SelectedIndex == 0 & combReportName.Items.Count > 1) {
				        pResult = m_var.SendMessageBoxR(ErrorMessageR.Do_you_want_to_delete_report);
				        if (pResult == DialogResult.Yes) {
					        psReportType = FrmMain.GetReportType(psConnectionType, combReportName,enumReport1.SalesInvoice);
                            m_var.DeleteReport(prAccessConnection, ReportTable, combReportName);
				        }
			        }
			        break; 
		        case TableMovementText.Excel:
                    // Passes the print file name from txPrintFile and myDoc to FrmMain.ShowExcel
                    // with this form as the owner.
                    FrmMain.ShowExcel(txPrintFile.Text, myDoc,this);
                    break;
                case TableMovementText.Attach:
                    // The worksheet dialog is loaded with the current document number and "SALES",
                    // then shown modally. The finally block disposes it even if LoadData or
                    // ShowDialog throws.
                    FrmWorkSheet frm = new FrmWorkSheet();
                    try
                    {
                        frm.LoadData(tx_DocumentNo.Text, "SALES", false);
                        frm.ShowDialog(this);

                    }
                    finally
                    {
                        if (frm != null) ((IDisposable)frm).Dispose();
                    }
                    break;
            }    
                
        
        }   
        #endregion

        #region Table Navigation 
        /// <summary>
        /// Switches the current invoice into edit mode, or offers to add one when the list is
        /// empty. Nothing happens while fm_IsLocked is set.
        /// </summary>
        private void RecordEdited()
        {
            if (fm_IsLocked)
            {
                return;
            }

            // On an empty list the user is told no record exists. Answering yes starts a new
            // entry; any other answer reloads the original data and leaves edit mode off.
            if (SalesInvoice.Count == 0)
            {
                m_var.SendMessageBox(ErrorMessage.No_record_found);
                if (m_var.SendMessageBoxR(ErrorMessageR.Do_you_want_to_add_new) == DialogResult.Yes)
                {
                    RecordAdded();
                    return;
                }
                ShowOriginalData();
                return;
            }
            // Marks the data as not yet changed, flags an edit and records the row being edited in
            // pEditRows.
            fm_IsDataUpdated = false;
            fm_EditEntry = true;
            pEditRows = this.BindingContext[SalesInvoice].Position;
            // Tab 0 keeps the delete and recurring buttons available along with save and restore;
            // other tabs keep only save and restore.
            if (tb_SalesInvoice.SelectedIndex == 0)
            {
                RefreshToolbar(RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur);
                return;
            }
            RefreshToolbar(RefreshToolbarText.DisableAllExceptSaveRestore);
        }

        /// <summary>
        /// Prepares a blank invoice: enables the entry controls, adds a new row to SalesInvoice,
        /// fetches the next document number and resets dates, tax options, detail tables and totals
        /// to defaults.
        /// </summary>
        private void RecordAdded()
        {
            EnableEntry(true);
            fm_NewEntry = true;
            // A new entry starts at an exchange rate of 1. SaveRecord treats a currency with a
            // rate still at 1 as missing a rate.
            pExchangeRate = 1d;
            // fm_Loading is true only while the posted checkbox is cleared and focus moves, and is
            // turned off straight afterwards.
            fm_Loading = true;
            fm_NoAlert = false;
            chkPosted.Checked = false;
            tx_DocumentNo.Select();
            lkCustomer.Enabled = true;
            fm_Loading = false;
            fm_IsDataUpdated = true;
            psOldInvoiceNo = string.Empty;
            // The row is added before the number is fetched, so the number box is filled on the
            // new row.
            this.BindingContext[SalesInvoice].AddNew();
            // With department numbering on, the next number comes from the department's own
            // sequence; otherwise from the shared "SalesInvoice" sequence.
            if (FrmMain.pbDepartmentNo)
            {
                psNewNumber = m_var.GetNewNumberDep(FrmMain.pszDepartmentNo, "SalesInvoice");
            }
            else
            {
                psNewNumber = m_var.GetNewNumber("SalesInvoice");
            }
            tx_DocumentNo.ResetText();
            tx_DocumentNo.Text = psNewNumber;
            tx_DocumentNo.Select();
            ts_Prefix.Items.Clear();
            // Tax-inclusive and tax-on-total defaults come from FrmMain.pbExclusive and
            // FrmMain.pbTaxOnTotal, and every date picker starts at FrmMain.pdDate.
            checkBox1.Checked = FrmMain.pbExclusive;
            chkTaxOnTotal.Checked = FrmMain.pbTaxOnTotal;
            dtSI.Value = FrmMain.pdDate;
            dtPayment.Value = FrmMain.pdDate;
            dtDelivery.Value = FrmMain.pdDate;
            dtPosting.Value = FrmMain.pdDate;
            tb_Details.SelectedTabPageIndex = 0;
            // Clears detail, serial and InventoryCS rows so nothing from the previous invoice
            // carries over to the new one.
            dsSales.SalesDetail.Clear();
            dsSales.InventorySerial.Clear();
            dsSales.InventoryCS.Clear();
            // Zero formatted with "#,##,##0.00" shows as "0.00" in each total box.
            int iZero = 0;
            tx_SubTotal.Text = iZero.ToString("#,##,##0.00");
            tx_TaxTotal.Text = iZero.ToString("#,##,##0.00");
            tx_DiscountTotal.Text = iZero.ToString("#,##,##0.00");
            tx_DocumentTotal.Text = iZero.ToString("#,##,##0.00");
            // Leaves save, restore and delete enabled while the new entry is open.
            RefreshToolbar(RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
        }
        #endregion

        /// <summary>
        /// Sets SQL text and parameter lists on the detail, serial and ID commands. Each call
        /// appends further parameters through Parameters.Add, so running it twice on the same
        /// commands gives duplicate names.
        /// </summary>
        private void InitializeAdapter()
        { 
		    // FrmMain.pszFalse is appended to the WHERE clause just before ORDER BY, so its text
		    // becomes part of the serial query condition.
		    prDetailSelectCommand.CommandText = "SELECT dbo.InventorySerial.* FROM dbo.InventorySerial Where TransactionID = @TransactionID and LineID = @LineID" + FrmMain.pszFalse + " ORDER BY LineID";
		    // NVarChar sizes follow one pattern here: 15 for IDs, 40 for DocumentNo and 10 for
		    // UserID.
		    prDetailSelectCommand.Parameters.Add("TransactionID", OdbcType.NVarChar, 15);
            prDetailCommand.CommandText = "SELECT dbo.SalesDetail.* FROM dbo.SalesDetail Where TransactionID = @TransactionID and InventoryID=@InventoryID and LotSerialNo=@LotSerialNo ORDER BY LineID";
            prDetailCommand.Parameters.Add("UserID", OdbcType.NVarChar, 10);
            prDetailCommand.Parameters.Add("DocumentNo", OdbcType.NVarChar,40);
            prDetailCommand.Parameters.Add("CustomerID", OdbcType.NVarChar,15);
            prDetailCommand.Parameters.Add("ClassID", OdbcType.NVarChar, 15);
            prDetailCommand.Parameters.Add("LocationID",OdbcType.NVarChar,15);
            prDetailCommand.Parameters.Add("TransactionID",OdbcType.NVarChar,15);
            prDetailCommand.Parameters.Add("MatchedTax", OdbcType.Bit);
            prDetailCommand.Parameters.Add("LandCost", OdbcType.Double);
            prDetailCommand.Parameters.Add("TransactionDate", OdbcType.DateTime);
		
		    prDGDetailCommand.CommandText = "INSERT INTO dbo.InventorySerial(TransactionID, DocumentNo, CustomerID, ClassID, LocationID, InventoryID, MatchedTax, LandCost, TransactionDate, LineID, UOMQty) VALUES (@TransactionID, @DocumentNo, @CustomerID,@ClassID, @LocationID,  @InventoryID,  @MatchedTax, @LandCost, @TransactionDate, @LineID, @UOMQty)";
		    prDGDetailCommand.Parameters.Add("UserID", OdbcType.NVarChar, 10);
            prDGDetailCommand.Parameters.Add("DocumentNo", OdbcType.NVarChar, 40);
            prDGDetailCommand.Parameters.Add("CustomerID", OdbcType.NVarChar, 15);
            prDGDetailCommand.Parameters.Add("ClassID", OdbcType.NVarChar, 15);
            prDGDetailCommand.Parameters.Add("LocationID", OdbcType.NVarChar, 15);
            prDGDetailCommand.Parameters.Add("TransactionID", OdbcType.NVarChar, 15);
		    prDGDetailCommand.Parameters.Add("MatchedTax", OdbcType.Bit);
		    prDGDetailCommand.Parameters.Add("LandCost", OdbcType.Double);
            prDGDetailCommand.Parameters.Add("TransactionDate", OdbcType.DateTime);
		    prDGDetailCommand.Parameters.Add("LineID", OdbcType.Int);

		    // Reads the highest LineID in SalesDetail. The query itself has no placeholder for the
		    // LineID parameter added next.
		    prInsertIDCommand.CommandText = "Select Max(LineID) from SalesDetail";
            prInsertIDCommand.Parameters.Add("LineID", OdbcType.Int);
		    //InventorySerial
		    prIDCommand.CommandText = "Select * from InventorySerial Where TransactionID = @TransactionID and LineID = @LineID";
            prIDCommand.Parameters.Add("DocumentNo", OdbcType.NVarChar,40);
            prIDCommand.Parameters.Add("CustomerID", OdbcType.NVarChar,15);
            prIDCommand.Parameters.Add("ClassID", OdbcType.NVarChar,15);
            prIDCommand.Parameters.Add("LocationID", OdbcType.NVarChar,15);

            // Reads InventoryCS rows for a transaction where LineID is fixed at 0.
            prIDInsertByColCommand.CommandText = "Select * from InventoryCS Where TransactionID = @TransactionID and LineID = 0";
            prIDInsertByColCommand.Parameters.Add("UOMQty", OdbcType.Double);
            prIDInsertByColCommand.Parameters.Add("Cost", OdbcType.Double);
            prIDInsertByColCommand.Parameters.Add("LineID", OdbcType.Int);
        }
        

        
        /// <summary>
        /// Saves the current invoice. It validates the header and details, writes totals back to
        /// the row, then runs every database step inside one transaction. Afterwards the binding
        /// list and toolbar are refreshed. Each check that fails shows a message, sets an error
        /// icon where it has a control and returns before the transaction starts.
        /// </summary>
        private void SaveRecord()
		{
            // Closes the grid editor and pushes the current grid row so the last typed cell is
            // included. The detail row filter is cleared so the checks below see every detail row.
            gvSales.CloseEditor();
            gvSales.UpdateCurrentRow();
            SalesDetailView.RowFilter = "";
            this.BindingContext[SalesInvoice].EndCurrentEdit();
            if (fm_NewEntry && !ValidateNewEntry())
            {
                return;
            }
            fm_NoAlert = false;
            fm_IsSaveOK = true;
            string sInvoiceNo = tx_InvoiceNo.Text;
            fm_IsDataUpdated = false;
            // When no prefix is chosen but prefixes exist, the first one is taken and the row edit
            // is committed again so the binding picks it up.
            if (combPrefix.SelectedIndex == -1 && combPrefix.Items.Count > 0)
            {
                combPrefix.SelectedIndex = 0;
                this.BindingContext[SalesInvoice].EndCurrentEdit();
            }
            // A blank DepartmentNo is filled with the user's department when department numbering
            // is on, otherwise with the location code.
            if (string.IsNullOrEmpty(SalesInvoice[this.BindingContext[SalesInvoice].Position]["DepartmentNo"].ToString()))
            {
                if (FrmMain.pbDepartmentNo)
                {
                    SalesInvoice[this.BindingContext[SalesInvoice].Position]["DepartmentNo"] = FrmMain.pszDepartmentNo;
                }
                else
                {
                    SalesInvoice[this.BindingContext[SalesInvoice].Position]["DepartmentNo"] = FrmMain.pszLocation;
                }
                SalesInvoice[this.BindingContext[SalesInvoice].Position].EndEdit();
            }
            string sMessage;
            int myPosition = this.BindingContext[SalesInvoice].Position;
            // A currency ID with an exchange rate still at 1 is rejected; an empty currency ID
            // skips this check.
            if (!string.IsNullOrEmpty(SalesInvoice[myPosition]["CurrencyID"].ToString()) && pExchangeRate == 1d)
            {
                sMessage = FrmMain.GetWord("Exchange_rate_is_required");
                errorProvider.SetError(tx_ExchangeRate, sMessage);
                MessageBox.Show(sMessage, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                tx_ExchangeRate.Focus();
                return;
            }
            psAccountID = SalesInvoice[myPosition]["AccountID"].ToString();
            // A customer is required only for new entries; an edited invoice may be saved with no
            // customer selected.
            if (lkCustomer.ItemIndex == -1 && fm_NewEntry)
            {
                sMessage = FrmMain.GetWord("Customer_is_required");
                errorProvider.SetError(lkCustomer, sMessage);
                MessageBox.Show(sMessage, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                lkCustomer.Focus();
                return;
            }
            // Since | binds tighter than &&, this reads pDepositAmount > 0 && (!CheckDeposit() |
            // myDocTotal < 0). It rejects only when a deposit is entered and either the deposit
            // check fails or the total is negative.
            if (pDepositAmount > 0d && !CheckDeposit() | myDocTotal < 0d)
            {
                sMessage = FrmMain.GetWord("Invalid_deposit_amount");
                errorProvider.SetError(tx_Deposit, sMessage);
                MessageBox.Show(sMessage, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                tx_Deposit.Focus();
                return;
            }
            // In invoice mode 1, a posted invoice must carry an invoice number.
            if (chkPosted.Checked && string.IsNullOrEmpty(tx_InvoiceNo.Text) && pInvoiceMode == 1)
            {
                sMessage = FrmMain.GetWord("Invoice_No_is_required");
                errorProvider.SetError(tx_InvoiceNo, sMessage);
                MessageBox.Show(sMessage, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            // In mode 1 a typed invoice number is looked up with code 5. An unused number is
            // stored as the last "INV" number, per department when department numbering is on; an
            // existing one stops the save.
            if (tx_InvoiceNo.Text.Length > 0 && pInvoiceMode == 1)
            {
                if (!m_var.CheckExisting(5, tx_InvoiceNo.Text))
                {
                    if (FrmMain.pbDepartmentNo)
                    {
                        m_var.SaveLastNumberDep(FrmMain.pszDepartmentNo, "INV", tx_InvoiceNo.Text);
                    }
                    else
                    {
                        m_var.SaveLastNumber("INV", tx_InvoiceNo.Text);
                    }
                }
                else
                {
                    sMessage = FrmMain.GetWord("Invoice_No_already_exists");
                    errorProvider.SetError(tx_InvoiceNo, sMessage);
                    MessageBox.Show(sMessage, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            // Totals are recalculated before the period and detail checks, so myDocTotal,
            // myTaxTotal, mySubTotal and myRounding are current when they are written below.
            CalculateTotal();
            if (FrmMain.pbIsUpdateAC)
            {
                // When account updating is on, the posting date's period is looked up. Period 0
                // blocks the save only in invoice mode 1.
                pAccountPeriod = FrmMain.GetAccountPeriod(dtPosting.Value);
                if (pAccountPeriod == 0 & pInvoiceMode == 1)
                {
                    sMessage = FrmMain.GetWord("Account_period_is_closed");
                    errorProvider.SetError(dtPosting, sMessage);
                    MessageBox.Show(sMessage, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            if (!CheckDetails())
            {
                return;
            }
            // Stock balance, posted stock, lot/serial and cost price checks run only when
            // pInvoiceMode is not 1. The posted stock check also needs the posted box ticked.
            if (pInvoiceMode != 1)
            {
                if (!CheckStockBalance())
                {
                    return;
                }
                if (chkPosted.Checked && !CheckPostedStock())
                {
                    return;
                }
                if (!CheckLotSerial())
                {
                    return;
                }
                if (!CheckCostPrice())
                {
                    return;
                }
            }
            // CheckCreditLimit always runs. The save stops only if it fails, the invoice is posted
            // and going over credit is not allowed.
            if (!CheckCreditLimit() && chkPosted.Checked && !FrmMain.pbIsOverCredit)
            {
                return;
            }
            this.BindingContext[SalesInvoice].EndCurrentEdit();
			// The detail grid is detached from its data while rows are written and reattached
			// after the transaction ends.
			dgSales.DataSource = null;
			this.BindingContext[dtSales].EndCurrentEdit();
			SalesInvoice[myPosition]["AmountTendered"] = nAmountTendered;
			SalesInvoice[myPosition]["DocumentTotal"] = myDocTotal;
			SalesInvoice[myPosition]["TaxAmount"] = myTaxTotal;
			// NetAmount is subtotal plus rounding; for example 100.00 + 0.02 stores 100.02.
			SalesInvoice[myPosition]["NetAmount"] = mySubTotal + myRounding;
			SalesInvoice[myPosition]["OrderDate"] = dtOrder.Value.Date;
			SalesInvoice[myPosition]["DueDate"] = dtDueDate.Value.Date;
			// For new entries under department numbering, a user who is not a supervisor is
			// recorded as the invoice's employee.
			if (fm_NewEntry && FrmMain.pbDepartmentNo && ! FrmMain.pbIsSupervisor) {
				SalesInvoice[myPosition]["Employee_ID"] = FrmMain.psEmployee_id;
			}
			SalesInvoice[myPosition].EndEdit();
			// pPreviousAmount keeps the saved document total.
			pPreviousAmount = myDocTotal;
            // Currency conversion runs only for a rate other than 1.
            if (pExchangeRate != 1d)
            {
                ConvertCurrency();
            }
            // The time stamp is taken once before the transaction and used both as the inserted
            // TransactionDate and as the row value after commit.
            FrmMain.pdTimeStamp = m_var.GetTimeStamp();
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // All later commands are tied to this single ReadCommitted transaction on the shared
            // connection, opened first if it was closed.
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
            // New entries use the insert and ID commands; existing ones use the update command.
            if (fm_NewEntry)
            {
                prMasterInsertCommand.Transaction = FrmMain.pTransaction;
                prMasterIDCommand.Transaction = FrmMain.pTransaction;
                InsertMasterRecord();
            }
            else
            {
                prMasterUpdateCommand.Transaction = FrmMain.pTransaction;
                UpdateMasterRecord();
            }
            // From here each step runs only while fm_IsSaveOK is still true, so later steps are
            // skipped once it is false.
            if (fm_IsSaveOK) SaveDetails();
            if (fm_IsSaveOK) SaveSerialDetails();
            if (fm_IsSaveOK)
            {
                if (chkPosted.Checked)
                {
                    // The invoice number is added to the description before stock and ledger
                    // updates. With invoice number "INV5" and description "Goods", the result is
                    // "INV5 - Goods" when pbIsNoDescription is set, otherwise "Goods - INV5".
                    if (FrmMain.pbIsNoDescription)
                    {
                        tx_Description.Text = tx_InvoiceNo.Text + " - " + tx_Description.Text;
                    }
                    else
                    {
                        tx_Description.Text = tx_Description.Text + " - " + tx_InvoiceNo.Text;
                    }
                    FrmMain.StringDateOnly(dtSI.Value);
                    psInvoiceNo = sInvoiceNo;
                    UpdateInventory();
                    if (fm_IsSaveOK) UpdateLotSerial();
                    if (fm_IsSaveOK) UpdateQuantity(true);
                    if (fm_IsSaveOK) UpdateReference(sInvoiceNo);
                    if (fm_IsSaveOK) UpdateCost();
                    // Ledger entries, account period balances, customer balance and deposits are
                    // written only in invoice mode 1. prARCommand gets the transaction even if an
                    // earlier step has cleared fm_IsSaveOK.
                    if (pInvoiceMode == 1)
                    {
                        if (fm_IsSaveOK)
                        {
                            prGLCommand.Transaction = FrmMain.pTransaction;
                            GeneralLedgerInsert(sInvoiceNo, psAccountID, SalesInvoice[myPosition]["Description"].ToString(), myPosition);
                        }
                        prARCommand.Transaction = FrmMain.pTransaction;
                        if (fm_IsSaveOK && FrmMain.pbIsUpdateAC) UpdateAccountPeriodBalance();
                        if (fm_IsSaveOK) UpdateCustomerBalance(myDocTotal, psAccountID);
                        if (pDepositAmount > 0d & fm_IsSaveOK) SaveDepositRecord();
                    }
                }
                else
                {
                    // An unposted invoice only updates quantities, with false passed instead of
                    // true.
                    UpdateQuantity(false);
                }
            }
            if (fm_IsSaveOK)
            {
			    try {
				    // On commit the row takes the save time stamp. If Commit throws, the error is
				    // shown and an edited invoice is reloaded from its original data.
				    FrmMain.pTransaction.Commit();
				    SalesInvoice[myPosition]["TransactionDate"] = FrmMain.pdTimeStamp;
				    SalesInvoice[myPosition].EndEdit();
			    } catch (Exception exp) {
				    DisplayErrorMsg(exp.Message);
				    if (! fm_NewEntry) ShowOriginalData();
			    }
            }
            else if (!fm_NewEntry)
            {
                ShowOriginalData();
            }
			dgSales.DataSource = dtSales;
            // The connection is closed and the grid reattached whether or not the save worked; the
            // rest of the method runs only after a successful save.
            FrmMain.ConnectionStd.Close();
			if (!fm_IsSaveOK) {
                return;
            }
			// pbEdit keeps whether this save created a new record, captured before the entry flags
			// are reset.
			bool pbEdit = fm_NewEntry;
			fm_NewEntry = false;
			fm_EditEntry = false;
			fm_AddNew = false;
			fm_click = false;
			fm_AddNewParent=false;
            // A posted invoice is removed from the binding list after saving. Any error from the
            // removal is ignored.
            if (chkPosted.Checked)
            {
                int iPosition = this.BindingContext[SalesInvoice].Position;
                try
                {
                    this.BindingContext[SalesInvoice].RemoveAt(iPosition);
                }
                catch
                {
                }
            }
            // AcceptChanges marks the remaining rows unchanged, so the removal and edits are not
            // seen as pending changes later.
            SalesInvoice.Table.AcceptChanges();
			// If no invoices remain, the detail table, header and document number are cleared and
			// entry is disabled; otherwise the list is refreshed by document number and a new
			// entry also calls MovementRecord.
			if(SalesInvoice.Count == 0)
			{
				try {
					dtSales.Table.Clear();
				} catch {
				}
				ClearHeader();
                pszDocumentNo = "";
                EnableEntry(false);
                chkPosted.Checked = false;
			}
			else
			{
				RefreshRecord(tx_DocumentNo.Text);
				if (pbEdit) {
					MovementRecord();
				}
			}
			fm_NewEntry = false;
			fm_EditEntry = false;
			fm_IsDataUpdated = false;
			fm_click = false;
			fm_AddNewParent = false;
			fm_AddNew = false;
            // All entry flags are cleared and alerts suppressed, and the toolbar is refreshed from
            // RecordButton.
            fm_NoAlert = true;
            RefreshToolbar(RecordButton);
            // Pending keystrokes are flushed before focus returns to the document number box.
            SendKeys.Flush();
            tx_DocumentNo.Select();
		}

		#region Routine Function
		/// <summary>
		/// Fills the current SalesInvoice row with derived dates and flags, copies it into the
		/// insert command's parameters and runs the insert. It then reads back the row's key into
		/// LineID.
		/// </summary>
		private void InsertMasterRecord()
		{
            drvMaster = (DataRowView)this.BindingContext[SalesInvoice].Current;
            drvMaster["InvoiceDate"] = dtSI.Value.Date;
            drvMaster["ExchangeRate"] = pExchangeRate;
            // InvoiceDate, PostDate and DocumentDate all take the date part of the invoice date
            // picker, so one time of day never differs between them.
            drvMaster["PostDate"] = dtSI.Value.Date;
            drvMaster["DocumentDate"] = dtSI.Value.Date;
            drvMaster["PaymentDate"] = dtPayment.Value.Date;
            drvMaster["GLDescription"] = drvMaster["Description"];
            // MatchedTax follows the posted checkbox, and IsInvoice is always true for rows
            // inserted here.
            if (chkPosted.Checked)
            {
                drvMaster["MatchedTax"] = true;
            }
            else
            {
                drvMaster["MatchedTax"] = false;
            }
            drvMaster["IsInvoice"] = true;
            drvMaster["DeliveryDate"] = dtDelivery.Value.Date;
            drvMaster["PostingDate"] = dtPosting.Value.Date;
            drvMaster["Reference"] = psReference;
            drvMaster.EndEdit();
            // UserID and CreatedBy take the signed-in employee, LocationID and DepartmentID take
            // FrmMain values rather than row fields, and Cancelled is always false.
            prMasterInsertCommand.Parameters["UserID"].Value = FrmMain.psEmployee_id;
            prMasterInsertCommand.Parameters["IsInvoice"].Value = drvMaster["IsInvoice"];
            prMasterInsertCommand.Parameters["AccountID"].Value = psAccountID;
            prMasterInsertCommand.Parameters["DepartmentNo"].Value = drvMaster["DepartmentNo"];
            prMasterInsertCommand.Parameters["Address1"].Value = drvMaster["Address1"];
            prMasterInsertCommand.Parameters["Address2"].Value = drvMaster["Address2"];
            prMasterInsertCommand.Parameters["ContactPerson"].Value = drvMaster["ContactPerson"];
            prMasterInsertCommand.Parameters["DeliveryDate"].Value = drvMaster["DeliveryDate"];
            prMasterInsertCommand.Parameters["PhoneNo"].Value = drvMaster["PhoneNo"];
            prMasterInsertCommand.Parameters["ShipTo"].Value = drvMaster["ShipTo"];
            prMasterInsertCommand.Parameters["SalesOrderNo"].Value = drvMaster["SalesOrderNo"];
            prMasterInsertCommand.Parameters["TermID"].Value = drvMaster["TermID"];
            prMasterInsertCommand.Parameters["LocationID"].Value = FrmMain.pszLocation;
            prMasterInsertCommand.Parameters["MatchedTax"].Value = drvMaster["MatchedTax"];
            prMasterInsertCommand.Parameters["DocumentTotal"].Value = drvMaster["DocumentTotal"];
            prMasterInsertCommand.Parameters["Description"].Value = drvMaster["Description"];
            prMasterInsertCommand.Parameters["InvoiceDate"].Value = drvMaster["InvoiceDate"];
            prMasterInsertCommand.Parameters["DeliveryOrderNo"].Value = drvMaster["DeliveryOrderNo"];
            prMasterInsertCommand.Parameters["QuotationNo"].Value = drvMaster["QuotationNo"];
            prMasterInsertCommand.Parameters["TransactionID"].Value = drvMaster["TransactionID"];
            prMasterInsertCommand.Parameters["Employee_ID"].Value = drvMaster["Employee_ID"];
            prMasterInsertCommand.Parameters["SalesmanID"].Value = drvMaster["SalesmanID"];
            prMasterInsertCommand.Parameters["ProjectID"].Value = drvMaster["ProjectID"];
            prMasterInsertCommand.Parameters["AmountTendered"].Value = drvMaster["AmountTendered"];
            prMasterInsertCommand.Parameters["Tax1Amount"].Value = drvMaster["Tax1Amount"];
            prMasterInsertCommand.Parameters["InvoiceNo"].Value = drvMaster["InvoiceNo"];
            prMasterInsertCommand.Parameters["TaxAmount"].Value = drvMaster["TaxAmount"];
            prMasterInsertCommand.Parameters["DiscountAmount"].Value = drvMaster["DiscountAmount"];
            prMasterInsertCommand.Parameters["Reference"].Value = drvMaster["Reference"];
            prMasterInsertCommand.Parameters["Tax2Amount"].Value = drvMaster["Tax2Amount"];
            prMasterInsertCommand.Parameters["ShipVia"].Value = drvMaster["ShipVia"];
            prMasterInsertCommand.Parameters["FOB"].Value = drvMaster["FOB"];
            prMasterInsertCommand.Parameters["PONo"].Value = drvMaster["PONo"];
            prMasterInsertCommand.Parameters["Remark1"].Value = drvMaster["Remark1"];
            prMasterInsertCommand.Parameters["Remark2"].Value = drvMaster["Remark2"];
            prMasterInsertCommand.Parameters["TermDays"].Value = drvMaster["TermDays"];
            prMasterInsertCommand.Parameters["Rounding"].Value = drvMaster["Rounding"];
            prMasterInsertCommand.Parameters["Status"].Value = drvMaster["Status"];
            prMasterInsertCommand.Parameters["Printed"].Value = drvMaster["Printed"];
            prMasterInsertCommand.Parameters["NetAmount"].Value = drvMaster["NetAmount"];
            prMasterInsertCommand.Parameters["Tax1Rate"].Value = drvMaster["Tax1Rate"];
            prMasterInsertCommand.Parameters["Tax2Rate"].Value = drvMaster["Tax2Rate"];
            prMasterInsertCommand.Parameters["TaxInclusive"].Value = drvMaster["TaxInclusive"];
            prMasterInsertCommand.Parameters["TaxOnTotal"].Value = drvMaster["TaxOnTotal"];
            prMasterInsertCommand.Parameters["DiscountRate"].Value = drvMaster["DiscountRate"];
            prMasterInsertCommand.Parameters["CashSale"].Value = drvMaster["CashSale"];
            prMasterInsertCommand.Parameters["Deposit"].Value = drvMaster["Deposit"];
            prMasterInsertCommand.Parameters["CurrencyID"].Value = drvMaster["CurrencyID"];
            prMasterInsertCommand.Parameters["ExchangeRate"].Value = drvMaster["ExchangeRate"];
            prMasterInsertCommand.Parameters["CostCenter"].Value = drvMaster["CostCenter"];
            prMasterInsertCommand.Parameters["Cancelled"].Value = false;
            prMasterInsertCommand.Parameters["PaymentMethod"].Value = drvMaster["PaymentMethod"];
            prMasterInsertCommand.Parameters["ChequeNo"].Value = drvMaster["ChequeNo"];
            prMasterInsertCommand.Parameters["PaymentDate"].Value = drvMaster["PaymentDate"];
            prMasterInsertCommand.Parameters["GLDescription"].Value = drvMaster["GLDescription"];
            prMasterInsertCommand.Parameters["DocumentDate"].Value = drvMaster["DocumentDate"];
            prMasterInsertCommand.Parameters["PostDate"].Value = drvMaster["PostDate"];
            prMasterInsertCommand.Parameters["PostingDate"].Value = drvMaster["PostingDate"];
            prMasterInsertCommand.Parameters["UserField1"].Value = drvMaster["UserField1"];
            prMasterInsertCommand.Parameters["UserField2"].Value = drvMaster["UserField2"];
            prMasterInsertCommand.Parameters["UserField3"].Value = drvMaster["UserField3"];
            prMasterInsertCommand.Parameters["OrderDate"].Value = drvMaster["OrderDate"];
            prMasterInsertCommand.Parameters["DueDate"].Value = drvMaster["DueDate"];
            prMasterInsertCommand.Parameters["ShipmentNo"].Value = drvMaster["ShipmentNo"];
            prMasterInsertCommand.Parameters["CreatedBy"].Value = FrmMain.psEmployee_id;
            prMasterInsertCommand.Parameters["DepartmentID"].Value = FrmMain.pszDepartmentNo;
            prMasterInsertCommand.Parameters["TransactionDate"].Value = FrmMain.pdTimeStamp;
            try
            {
                // The insert runs only while fm_IsSaveOK is true; when it is false the parameters
                // are set but nothing is sent.
                if (fm_IsSaveOK)
                {
                    prMasterInsertCommand.ExecuteNonQuery();
                    // The new row is found by invoice number and the same time stamp used in the
                    // insert. A null result fails at ToString and a DBNull result fails int.Parse;
                    // both exceptions, like any from the insert, are shown through
                    // DisplayErrorMsg.
                    prMasterIDCommand.Parameters["InvoiceNo"].Value = drvMaster["InvoiceNo"];
                    prMasterIDCommand.Parameters["TransactionDate"].Value = FrmMain.pdTimeStamp;
                    drvMaster["LineID"] = int.Parse(prMasterIDCommand.ExecuteScalar().ToString());
                    drvMaster.EndEdit();
                }
            }
            catch (Exception exp)
            {
                DisplayErrorMsg(exp.Message);
            }
        }
        #endregion
    }
}
