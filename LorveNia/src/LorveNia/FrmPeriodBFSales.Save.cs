/*
 * Saves the period brought-forward sales invoice that is open on the form to the database through
 * ODBC commands, in one of two ways. The first applies when the computed total is zero and the
 * main form's date is later than the invoice date: a single UPDATE marks the existing header as
 * posted. In every other case fpSave validates and totals the data, opens a ReadCommitted
 * transaction on FrmMain.ConnectionStd and enlists each command in it. It then calls
 * fpInsertHeader or fpUpdateHeader, then fpUpdateDetail and, for posted invoices,
 * fpSaveApplyInvoices, and commits. The lbUpdate flag is checked before every write;
 * fpUpdateHeader clears it when the record's timestamp no longer matches the database. After a
 * successful save the form's lists and flags are reset for the next invoice.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;


namespace LorveNia
{
    public partial class FrmPeriodBFSales : MDIForm
    {
        /// <summary>
        /// Validates, writes and commits the current invoice, then refreshes the form. Each
        /// validation failure shows a localized message, marks the offending control with the error
        /// provider and returns before any database work is done.
        /// </summary>
        private void fpSave()
        {
            string lsError = "";

            lbFormState = false;
            // Moving focus off the edited controls and then ending the edit pushes pending bound
            // values into the header row before they are read.
            cbxInvoice.Select();
            BindingContext[odtSalesHeader].EndCurrentEdit();

            // New rows must pass fbCheckNewRow first; when it fails the save stops with nothing
            // written.
            if (lbNew && !fbCheckNewRow())
            {
                return;
            }

            dvBalanceOHeader.RowFilter = "";
            lbSave = false;
            // lbUpdate starts true for each save; the write helpers and the commit step only act
            // while it stays true.
            lbUpdate = true;
            // The receipt number is captured here and passed to fpSaveApplyInvoices later.
            string lsReceiptNo = tbxReceiptNo.Text;
            lbInitMem = false;

            // When no currency is chosen but the list has entries, the first entry is used as the
            // default.
            if (cbxCurrency.SelectedIndex == -1 && cbxCurrency.Items.Count > 0)
                cbxCurrency.SelectedIndex = 0;

            // A customer is required only for a new invoice; existing records keep the customer
            // already stored.
            if (lkpCustomer.ItemIndex == -1 && lbNew)
            {
                lsError = FrmMain.GetWord("SelectCustomer");
                erpLorveNia.SetError(lkpCustomer, lsError);
                MessageBox.Show(lsError, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                lkpCustomer.Focus();
                return;
            }

            // A posted invoice needs a receipt number, so posting with an empty receipt box is
            // refused.
            if (chbxPosted.Checked && string.IsNullOrEmpty(tbxReceiptNo.Text))
            {
                lsError = FrmMain.GetWord("PleaseEnter");
                erpLorveNia.SetError(tbxReceiptNo, lsError);
                MessageBox.Show(lsError, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // A receipt number that is not already on record is stored as the last used invoice
            // number, per department when FrmMain.pbDepartmentNo is set and globally otherwise. A
            // number that already exists stops the save.
            if (tbxReceiptNo.Text.Length > 0)
            {
                if (!loGeneral.CheckExisting(5, tbxReceiptNo.Text))
                {
                    if (FrmMain.pbDepartmentNo)
                        loGeneral.SaveLastNumberDep(FrmMain.pszDepartmentNo, "InvoiceNo", tbxReceiptNo.Text);
                    else
                        loGeneral.SaveLastNumber("InvoiceNo", tbxReceiptNo.Text);
                }
                else
                {
                    lsError = FrmMain.GetWord("RecordExists");
                    erpLorveNia.SetError(tbxReceiptNo, lsError);
                    MessageBox.Show(lsError, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            // With a zero total and the main date later than the invoice date, the existing header
            // is only flagged as posted. No transaction, detail write or totals recalculation
            // takes place on this path.
            if (ldbTotal == 0 && DateTime.Compare(FrmMain.pdDate, dclInvoiceDate.Value) > 0)
            {
                if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
                    FrmMain.ConnectionStd.Open();
                OdbcCommand lCmd = new OdbcCommand();
                // ODBC binds "?" placeholders by position, so InvoiceNo must be added before
                // InvoiceDate to match the order in the SQL text.
                lCmd.CommandText = "UPDATE bio_SalesHeader SET Posted = 1 WHERE InvoiceNo = ? AND InvoiceDate = ?";
                lCmd.Connection = FrmMain.ConnectionStd;
                lCmd.Parameters.Add("InvoiceNo", OdbcType.VarChar).Value = cbxInvoice.Text;
                // Only the date part is bound, so the InvoiceDate match ignores any time of day
                // held by the picker.
                lCmd.Parameters.Add("InvoiceDate", OdbcType.DateTime).Value = dclInvoiceDate.Value.Date;

                try
                {
                    lCmd.ExecuteNonQuery();
                }
                catch (Exception eX)
                {
                    // A failed update is reported but not rethrown, and the posted box below is
                    // still ticked.
                    MessageBox.Show(eX.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                chbxPosted.Checked = true;
            }
            else
            {
                // fsDataOk runs before the grid is detached, so an early return here leaves the
                // grid bound.
                if (!fsDataOk()) return;

                BindingContext[odtSalesHeader].EndCurrentEdit();
                // The grid is detached while totals are computed and fpUpdateDetail switches the
                // detail view's RowStateFilter. It is reattached on each exit from this branch, at
                // the zero-total return and at the end.
                grdLorveNia.DataSource = null;
                BindingContext[dvBalanceODetail].EndCurrentEdit();
                
                fnCalculateTotals();

                // The computed totals are copied into the header row at the current binding
                // position, and that row is what fpInsertHeader and fpUpdateHeader read their
                // parameters from.
                int lnPos = BindingContext[odtSalesHeader].Position;
                odtSalesHeader[lnPos]["CustomerPd"] = ldbCustomerPd;
                odtSalesHeader[lnPos]["TotalAmount"] = ldbTotal;
                odtSalesHeader[lnPos]["CpoAmount"] = ldbCpoAmount;
                odtSalesHeader[lnPos].EndEdit();

                ldbNMAmount = ldbTotal;

                InitEarlyPayment();

                // A zero total after recalculation means there are no detail amounts to save. The
                // grid is rebound and the user is sent to the total box before any transaction is
                // opened.
                if (ldbTotal == 0)
                {
                    grdLorveNia.DataSource = dvBalanceODetail;
                    lsError = FrmMain.GetWord("NoRecords");
                    erpLorveNia.SetError(tbxTotalAmount, lsError);
                    MessageBox.Show(lsError, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    tbxTotalAmount.Focus();
                    return;
                }

                // One timestamp is taken for the whole save and written to the header and to each
                // detail row. It is also stored on the header row after commit, for the later
                // concurrency check.
                FrmMain.pdTimeStamp = loGeneral.GetTimeStamp();

                if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
                    FrmMain.ConnectionStd.Open();

                // The transaction lives in FrmMain.pTransaction so the helper methods and
                // fpRollBack can reach it. ODBC requires each command's Transaction property to be
                // set to it before running on this connection.
                FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);


                if (lbNew)
                {

                    // Both the insert command and the command that reads back the new SalesId must
                    // join the transaction before fpInsertHeader runs.
                    moHeaderInsert.Transaction = FrmMain.pTransaction;
                    moEPexported.Transaction = FrmMain.pTransaction;


                    fpInsertHeader();
                }
                else
                {

                    loUpdateHeader.Transaction = FrmMain.pTransaction;

                    fpUpdateHeader();
                }

                // Detail rows are written only if the header step left lbUpdate true; a timestamp
                // conflict in fpUpdateHeader skips them.
                if (lbUpdate)
                    fpUpdateDetail();

                if (chbxPosted.Checked)
                {
                    // The receipt number is joined to the heading with a space, before or after
                    // depending on pbIsNoDescription. For example, receipt "R1" and heading
                    // "Sales" give "R1 Sales" or "Sales R1".
                    if (FrmMain.pbIsNoDescription)
                        tbx_Heading.Text = tbxReceiptNo.Text + " " + tbx_Heading.Text;
                    else
                        tbx_Heading.Text = tbx_Heading.Text + " " + tbxReceiptNo.Text;

                    if (lbUpdate)
                    {
                        moApplyInvoices.Transaction = FrmMain.pTransaction;
                        // CustomerId and DocumentNo are read from the same header row position
                        // used for the totals.
                        fpSaveApplyInvoices(lsReceiptNo, odtSalesHeader[lnPos]["CustomerId"].ToString(), odtSalesHeader[lnPos]["DocumentNo"].ToString(), lnPos);
                    }
                }

                if (lbUpdate)
                {
                    try
                    {
                        // After a successful commit the new timestamp is stored on the row so the
                        // next update's stale-timestamp comparison in fpUpdateHeader matches the
                        // database. A failed commit is rolled back and an existing record is
                        // reloaded.
                        FrmMain.pTransaction.Commit();
                        odtSalesHeader[lnPos]["TimeStamp"] = FrmMain.pdTimeStamp;
                        odtSalesHeader[lnPos].EndEdit();
                    }
                    catch (Exception eX)
                    {
                        fpRollBack(eX.Message);
                        if (!lbNew)
                            fpRetrieveOld();
                    }
                }
                else
                {
                    // When lbUpdate was cleared earlier, an existing record is reloaded to discard
                    // the unsaved edits.
                    if (!lbNew)
                        fpRetrieveOld();
                }

                grdLorveNia.DataSource = dvBalanceODetail;
            }

            // The connection is closed on both paths. The transaction path closes it only after
            // commit or rollback.
            FrmMain.ConnectionStd.Close();

            // Nothing below runs if the save was abandoned, so the form stays in its editing
            // state.
            if (!lbUpdate)
                return;

            int lnI;

            // A posted header is removed from the bound list. A failure to remove it is ignored,
            // and the combo box follows whatever position the binding manager lands on.
            if (chbxPosted.Checked)
            {
                lnI = 0;
                lnI = BindingContext[odtSalesHeader].Position;
                try
                {
                    BindingContext[odtSalesHeader].RemoveAt(lnI);
                }
                catch { }
                lnI = BindingContext[odtSalesHeader].Position;
                if (lnI >= 0)
                    cbxInvoice.SelectedIndex = lnI;
            }
            // AcceptChanges marks the remaining header rows as unchanged, so a later save does not
            // treat them as added or modified.
            odtSalesHeader.Table.AcceptChanges();

            // When no headers remain, the detail table is cleared and the form returns to its
            // empty, non-editing state. Otherwise the details for the selected invoice are loaded
            // through fpCboInvChanged.
            if (odtSalesHeader.Count == 0)
            {
                try
                {
                    dvBalanceODetail.Table.Clear();
                }
                catch { }

                fpInitData();

                fpSetFormState(false);
                chbxPosted.Checked = false;
            }
            else
                fpCboInvChanged(cbxInvoice.Text);


            // All edit-mode flags are reset together so the toolbar refresh and the next action
            // see a form that is no longer editing.
            lbNew = false;
            lbEdit = false;
            lbInitMem = false;
            lbFormState = true;
            lbIsDiscPercentage = false;
            lbIsDiscVATAmount = false;
            lbFreezed = false;
            lbSave = true;

            fpRefreshToolbar(lnRefreshTB);

            // SendKeys.Flush processes queued window messages before focus returns to the invoice
            // selector.
            SendKeys.Flush();
            cbxInvoice.Select();

        }

        /// <summary>
        /// Fills the current header row with values from the form controls and inserts it as a new
        /// header inside the save transaction. It then reads back the SalesId generated for that
        /// row.
        /// </summary>
        private void fpInsertHeader()
        {
            loRowView = (DataRowView)BindingContext[odtSalesHeader].Current;

            loRowView["TransDate"] = dclTransDate.Value.Date;
            loRowView["ExchangeRate"] = ldbExchangeRate;
            loRowView["InvoiceDate"] = dclInvoiceDate.Value.Date;
            // The due date is fixed at sixty days after the invoice date; an invoice dated the 1st
            // is due on the 61st day counted from the 1st.
            loRowView["DueDate"] = dclInvoiceDate.Value.AddDays(60);

            if (chbxPosted.Checked)
                loRowView["Posted"] = true;
            else
                loRowView["Posted"] = false;

            loRowView["InvoiceNo"] = tbxReceiptNo.Text;
            loRowView["DocumentDate"] = dceDocument.Value.Date;
            loRowView["PeriodDate"] = dclInvoiceDate.Value.Date;
            loRowView["Reference"] = "ARInvoice";

            // EndEdit commits the row values set above, so the parameters below read the final
            // values from the row.
            loRowView.EndEdit();

            moHeaderInsert.Parameters["Employee_id"].Value = FrmMain.psEmployee_id;
            moHeaderInsert.Parameters["Posted"].Value = loRowView["Posted"];
            moHeaderInsert.Parameters["CustomerId"].Value = loRowView["CustomerId"];
            moHeaderInsert.Parameters["CpoNumber"].Value = loRowView["CpoNumber"];
            moHeaderInsert.Parameters["CurrencyId"].Value = loRowView["CurrencyId"];
            moHeaderInsert.Parameters["Rate"].Value = loRowView["Rate"];
            moHeaderInsert.Parameters["TermsPayment"].Value = loRowView["TermsPayment"];
            moHeaderInsert.Parameters["DocumentDate"].Value = loRowView["DocumentDate"];
            moHeaderInsert.Parameters["CodeTax"].Value = loRowView["CodeTax"];
            moHeaderInsert.Parameters["TaxBranchCode"].Value = loRowView["TaxBranchCode"];
            moHeaderInsert.Parameters["EmployeeId"].Value = loRowView["EmployeeId"];
            moHeaderInsert.Parameters["Shipper"].Value = loRowView["Shipper"];
            // Location comes from the main form's current location, not from the row, and EPosted
            // is always false on insert.
            moHeaderInsert.Parameters["Location"].Value = FrmMain.pszLocation;
            moHeaderInsert.Parameters["Exported"].Value = loRowView["Exported"];
            moHeaderInsert.Parameters["TotalAmount"].Value = loRowView["TotalAmount"];
            moHeaderInsert.Parameters["DocumentNo"].Value = loRowView["DocumentNo"];
            moHeaderInsert.Parameters["TransDate"].Value = loRowView["TransDate"];
            moHeaderInsert.Parameters["Carrier"].Value = loRowView["Carrier"];
            moHeaderInsert.Parameters["DepartureDate"].Value = loRowView["DepartureDate"];
            moHeaderInsert.Parameters["DischargeList"].Value = loRowView["DischargeList"];
            moHeaderInsert.Parameters["CountryOrigin"].Value = loRowView["CountryOrigin"];
            moHeaderInsert.Parameters["AWBNo"].Value = loRowView["AWBNo"];
            moHeaderInsert.Parameters["Date_"].Value = loRowView["Date_"];
            moHeaderInsert.Parameters["CustomerPd"].Value = loRowView["CustomerPd"];
            moHeaderInsert.Parameters["NCPPNo"].Value = loRowView["NCPPNo"];
            moHeaderInsert.Parameters["RefInvoiceNo"].Value = loRowView["RefInvoiceNo"];
            moHeaderInsert.Parameters["CpoAmount"].Value = loRowView["CpoAmount"];
            moHeaderInsert.Parameters["DiscountAmount"].Value = loRowView["DiscountAmount"];
            moHeaderInsert.Parameters["Reference"].Value = loRowView["Reference"];
            moHeaderInsert.Parameters["JournalNumber"].Value = loRowView["JournalNumber"];
            moHeaderInsert.Parameters["LCAmount"].Value = loRowView["LCAmount"];
            moHeaderInsert.Parameters["GrossWeight"].Value = loRowView["GrossWeight"];
            moHeaderInsert.Parameters["NetWeight"].Value = loRowView["NetWeight"];
            moHeaderInsert.Parameters["ShippingMark"].Value = loRowView["ShippingMark"];
            moHeaderInsert.Parameters["TotalVolume"].Value = loRowView["TotalVolume"];
            moHeaderInsert.Parameters["ExciseTotal"].Value = loRowView["ExciseTotal"];
            moHeaderInsert.Parameters["TermsOfDelivery"].Value = loRowView["TermsOfDelivery"];
            moHeaderInsert.Parameters["TaxTotal"].Value = loRowView["TaxTotal"];
            moHeaderInsert.Parameters["Packages"].Value = loRowView["Packages"];
            moHeaderInsert.Parameters["PackingType"].Value = loRowView["PackingType"];
            moHeaderInsert.Parameters["DebtorHeader"].Value = loRowView["DebtorHeader"];
            moHeaderInsert.Parameters["TaxCode1"].Value = loRowView["TaxCode1"];
            moHeaderInsert.Parameters["CostTotal"].Value = loRowView["CostTotal"];
            moHeaderInsert.Parameters["DebtorPercent"].Value = loRowView["DebtorPercent"];
            moHeaderInsert.Parameters["DiscountBase"].Value = loRowView["DiscountBase"];
            moHeaderInsert.Parameters["ExchangeRate"].Value = loRowView["ExchangeRate"];
            moHeaderInsert.Parameters["Heading"].Value = loRowView["Heading"];
            moHeaderInsert.Parameters["EPosted"].Value = false;
            moHeaderInsert.Parameters["PkgDimension"].Value = loRowView["PkgDimension"];
            moHeaderInsert.Parameters["InvoiceNo"].Value = loRowView["InvoiceNo"];
            moHeaderInsert.Parameters["InvoiceDate"].Value = loRowView["InvoiceDate"];
            moHeaderInsert.Parameters["Remarks"].Value = loRowView["Remarks"];
            moHeaderInsert.Parameters["TermsOption"].Value = loRowView["TermsOption"];
            moHeaderInsert.Parameters["DueDate"].Value = loRowView["DueDate"];
            moHeaderInsert.Parameters["PeriodDate"].Value = loRowView["PeriodDate"];
            moHeaderInsert.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;

            try
            {
                // With lbUpdate false the insert is skipped entirely, and no SalesId is assigned.
                if (lbUpdate)
                {
                    moHeaderInsert.ExecuteNonQuery();
                    moEPexported.Parameters["RefInvoiceNo"].Value = loRowView["RefInvoiceNo"];
                    moEPexported.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;
                    // The new SalesId is fetched with RefInvoiceNo and the shared timestamp as
                    // parameters. int.Parse of the scalar's text throws if the result is missing
                    // or not numeric, and that exception goes to fpRollBack.
                    loRowView["SalesId"] = int.Parse(moEPexported.ExecuteScalar().ToString());
                    loRowView.EndEdit();
                }
            }
            catch (Exception eX)
            {
                fpRollBack(eX.Message);
            }
        }

        /// <summary>
        /// Checks that the header has not been changed elsewhere since it was loaded, by comparing
        /// timestamps, then writes the form's values over it. On a conflict it names the employee
        /// from the database row, rolls back, clears lbUpdate and reloads the record.
        /// </summary>
        private void fpUpdateHeader()
        {
            // Both timestamps start as the current time. They keep that value when the select
            // returns no row.
            DateTime ldTmStmp = DateTime.Now, ldStaleTmStmp = DateTime.Now;
            string lsStaleTmStmp = string.Empty,
                lsTmStmp = string.Empty, lsEmployee_id = string.Empty;

            loRowView = (DataRowView)BindingContext[odtSalesHeader].Current;

            // The select has to run on the open transaction, as the update that follows does.
            bio_SalesHeaderSelect.Transaction = FrmMain.pTransaction;
            bio_SalesHeaderSelect.Parameters["SalesId"].Value = loRowView["SalesId"];


            loRs = bio_SalesHeaderSelect.ExecuteReader();

            if (loRs.HasRows)
            {
                try
                {
                    // The stale stamp is the TimeStamp held in the form's copy of the row. The
                    // fresh stamp is the first column returned by the select, along with the
                    // Employee_id of the database row.
                    ldStaleTmStmp = (DateTime)loRowView["TimeStamp"];
                    loRs.Read();
                    ldTmStmp = loRs.GetDateTime(0);
                    lsEmployee_id = loRs["Employee_id"].ToString().Trim();
                }
                catch
                {
                    // If the cast or the read fails, the fresh stamp is set equal to the stale
                    // one, so the comparison below passes and the update goes ahead.
                    ldTmStmp = ldStaleTmStmp;
                }
            }
            // The reader is closed before the update command runs on the same connection.
            loRs.Close();


            // Both stamps are compared as text to whole seconds, so two stamps that differ only in
            // milliseconds format the same and count as unchanged.
            lsTmStmp = ldTmStmp.ToString(@"dd MMM yyyy - H:mm:ss");
            lsStaleTmStmp = ldStaleTmStmp.ToString(@"dd MMM yyyy - H:mm:ss");

            loRowView["TransDate"] = dclTransDate.Value.Date;
            loRowView["ExchangeRate"] = ldbExchangeRate;
            loRowView["InvoiceDate"] = dclInvoiceDate.Value.Date;
            loRowView["Posted"] = true;
            // The Posted flag written to the row follows the posted check box.
            if (chbxPosted.Checked)
                loRowView["Posted"] = true;
            else
                loRowView["Posted"] = false;
            loRowView["InvoiceNo"] = tbxReceiptNo.Text;
            loRowView["DocumentDate"] = dceDocument.Value.Date;
            loRowView["PeriodDate"] = dclInvoiceDate.Value.Date;
            loRowView.EndEdit();

            loUpdateHeader.Parameters["Employee_id"].Value = FrmMain.psEmployee_id;
            loUpdateHeader.Parameters["Posted"].Value = loRowView["Posted"];
            loUpdateHeader.Parameters["CustomerId"].Value = loRowView["CustomerId"];
            loUpdateHeader.Parameters["CpoNumber"].Value = loRowView["CpoNumber"];
            loUpdateHeader.Parameters["CurrencyId"].Value = loRowView["CurrencyId"];
            loUpdateHeader.Parameters["Rate"].Value = loRowView["Rate"];
            loUpdateHeader.Parameters["TermsPayment"].Value = loRowView["TermsPayment"];
            loUpdateHeader.Parameters["DocumentDate"].Value = loRowView["DocumentDate"];
            loUpdateHeader.Parameters["CodeTax"].Value = loRowView["CodeTax"];
            loUpdateHeader.Parameters["TaxBranchCode"].Value = loRowView["TaxBranchCode"];
            loUpdateHeader.Parameters["EmployeeId"].Value = loRowView["EmployeeId"];
            loUpdateHeader.Parameters["Shipper"].Value = loRowView["Shipper"];
            loUpdateHeader.Parameters["Location"].Value = loRowView["Location"];
            loUpdateHeader.Parameters["Exported"].Value = loRowView["Exported"];
            loUpdateHeader.Parameters["TotalAmount"].Value = loRowView["TotalAmount"];
            loUpdateHeader.Parameters["DocumentNo"].Value = loRowView["DocumentNo"];
            loUpdateHeader.Parameters["TransDate"].Value = loRowView["TransDate"];
            loUpdateHeader.Parameters["Carrier"].Value = loRowView["Carrier"];
            loUpdateHeader.Parameters["DepartureDate"].Value = loRowView["DepartureDate"];
            loUpdateHeader.Parameters["DischargePort"].Value = loRowView["DischargePort"];
            loUpdateHeader.Parameters["CountryOrigin"].Value = loRowView["CountryOrigin"];
            loUpdateHeader.Parameters["AWBNo"].Value = loRowView["AWBNo"];
            loUpdateHeader.Parameters["Date_"].Value = loRowView["Date_"];
            loUpdateHeader.Parameters["CustomerPd"].Value = loRowView["CustomerPd"];
            loUpdateHeader.Parameters["NCPPNo"].Value = loRowView["NCPPNo"];
            loUpdateHeader.Parameters["CpoAmount"].Value = loRowView["CpoAmount"];
            loUpdateHeader.Parameters["DiscountAmount"].Value = loRowView["DiscountAmount"];
            loUpdateHeader.Parameters["Reference"].Value = loRowView["Reference"];
            loUpdateHeader.Parameters["JournalNumber"].Value = loRowView["JournalNumber"];
            loUpdateHeader.Parameters["LCAmount"].Value = loRowView["LCAmount"];
            loUpdateHeader.Parameters["GrossWeight"].Value = loRowView["GrossWeight"];
            loUpdateHeader.Parameters["NetWeight"].Value = loRowView["NetWeight"];
            loUpdateHeader.Parameters["ShippingMark"].Value = loRowView["ShippingMark"];
            loUpdateHeader.Parameters["TaxTotal"].Value = loRowView["TaxTotal"];
            loUpdateHeader.Parameters["TotalVolume"].Value = loRowView["TotalVolume"];
            loUpdateHeader.Parameters["ExciseTotal"].Value = loRowView["ExciseTotal"];
            loUpdateHeader.Parameters["TermsOfDelivery"].Value = loRowView["TermsOfDelivery"];
            loUpdateHeader.Parameters["Packages"].Value = loRowView["Packages"];
            loUpdateHeader.Parameters["PackingType"].Value = loRowView["PackingType"];
            loUpdateHeader.Parameters["DebtorHeader"].Value = loRowView["DebtorHeader"];
            loUpdateHeader.Parameters["TaxCode1"].Value = loRowView["TaxCode1"];
            loUpdateHeader.Parameters["CostTotal"].Value = loRowView["CostTotal"];
            loUpdateHeader.Parameters["DebtorPercent"].Value = loRowView["DebtorPercent"];
            loUpdateHeader.Parameters["Heading"].Value = loRowView["Heading"];
            loUpdateHeader.Parameters["DiscountBase"].Value = loRowView["DiscountBase"];
            loUpdateHeader.Parameters["ExchangeRate"].Value = loRowView["ExchangeRate"];
            loUpdateHeader.Parameters["PkgDimension"].Value = loRowView["PkgDimension"];
            loUpdateHeader.Parameters["InvoiceNo"].Value = loRowView["InvoiceNo"];
            loUpdateHeader.Parameters["InvoiceDate"].Value = loRowView["InvoiceDate"];
            loUpdateHeader.Parameters["Remarks"].Value = loRowView["Remarks"];
            loUpdateHeader.Parameters["TermsOption"].Value = loRowView["TermsOption"];
            loUpdateHeader.Parameters["DueDate"].Value = loRowView["DueDate"];
            loUpdateHeader.Parameters["PeriodDate"].Value = loRowView["PeriodDate"];
            // The update writes the new save timestamp and identifies the row by SalesId.
            loUpdateHeader.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;
            loUpdateHeader.Parameters["SalesId"].Value = loRowView["SalesId"];

            // Different stamps mean another save changed the record after this form loaded it.
            // lbUpdate is cleared before the rollback so fpSave skips the detail write and the
            // commit.
            if (lsTmStmp != lsStaleTmStmp)
            {
                MessageBox.Show(FrmMain.GetWord("ActElsewhere") + ": " + lsEmployee_id, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);

                try
                {
                    lbUpdate = false;
                    FrmMain.pTransaction.Rollback();
                }
                catch { }

                fpRetrieveOld();
            }
            else
            {
                try
                {
                    // The header update runs only while lbUpdate is still true; a failure goes to
                    // fpRollBack.
                    if (lbUpdate)
                        loUpdateHeader.ExecuteNonQuery();
                }
                catch (Exception eEx)
                {
                    fpRollBack(eEx.Message);
                }
            }
        }

        /// <summary>
        /// when update the Detail
        /// </summary>
        private void fpUpdateDetail()
        {
            loRowView = (DataRowView)BindingContext[odtSalesHeader].Current;

            // With the Deleted filter the view shows removed rows with their original values,
            // which is how their DetailNo can still be read for the delete.
            dvBalanceODetail.RowStateFilter = DataViewRowState.Deleted;
            // Each command is enlisted in the transaction only when its group has rows.
            if (dvBalanceODetail.Count > 0)
                moDetailDelete.Transaction = FrmMain.pTransaction;

            int lnI;
            for (lnI = 0; lnI < dvBalanceODetail.Count; lnI++)
            {
                moDetailDelete.Parameters["DetailNo"].Value = dvBalanceODetail[lnI]["DetailNo"];

                try
                {
                    // Every statement checks lbUpdate, so once it is false the rest of the loop
                    // does nothing.
                    if (lbUpdate)
                        moDetailDelete.ExecuteNonQuery();
                }
                catch (Exception eX)
                {
                    fpRollBack(eX.Message);
                }
            }

            string lsProjectCode = "";

            // With the Added filter only rows created since the last AcceptChanges are inserted.
            // Editing such a row keeps it Added, so it stays in the view while the loop runs.
            dvBalanceODetail.RowStateFilter = DataViewRowState.Added;
            if (dvBalanceODetail.Count > 0)
                moDetailInsert.Transaction = FrmMain.pTransaction;
            for (lnI = 0; lnI < dvBalanceODetail.Count; lnI++)
            {
                try
                {
                    // A missing ProjectCode column or a read error is treated the same as an empty
                    // code.
                    lsProjectCode = dvBalanceODetail[lnI]["ProjectCode"].ToString().Trim();
                }
                catch
                {
                    lsProjectCode = "";
                }

                // A detail line without its own project code takes the header's ProjectCode.
                if (string.IsNullOrEmpty(lsProjectCode))
                {
                    dvBalanceODetail[lnI]["ProjectCode"] = loRowView["ProjectCode"];
                    dvBalanceODetail[lnI].EndEdit();
                }

                moDetailInsert.Parameters["Employee_id"].Value = FrmMain.psEmployee_id;

                moDetailInsert.Parameters["LineNumber"].Value = dvBalanceODetail[lnI]["LineNumber"];
                moDetailInsert.Parameters["ItemNumber"].Value = dvBalanceODetail[lnI]["ItemNumber"];
                moDetailInsert.Parameters["Source"].Value = dvBalanceODetail[lnI]["Source"];
                moDetailInsert.Parameters["CurrencyId"].Value = dvBalanceODetail[lnI]["CurrencyId"];
                moDetailInsert.Parameters["Rate"].Value = dvBalanceODetail[lnI]["Rate"];
                moDetailInsert.Parameters["SalesType"].Value = dvBalanceODetail[lnI]["SalesType"];
                moDetailInsert.Parameters["UnitCode"].Value = dvBalanceODetail[lnI]["UnitCode"];
                moDetailInsert.Parameters["UnitPrice"].Value = dvBalanceODetail[lnI]["UnitPrice"];
                moDetailInsert.Parameters["Description_"].Value = dvBalanceODetail[lnI]["Description_"];
                moDetailInsert.Parameters["Location"].Value = dvBalanceODetail[lnI]["Location"];
                moDetailInsert.Parameters["Date_"].Value = dclTransDate.Value.Date;
                // RefInvoiceNo on each detail line is the header's DocumentNo, not the invoice
                // number.
                moDetailInsert.Parameters["RefInvoiceNo"].Value = loRowView["DocumentNo"];
                moDetailInsert.Parameters["SalesCode"].Value = dvBalanceODetail[lnI]["SalesCode"];
                moDetailInsert.Parameters["Exported"].Value = false;
                moDetailInsert.Parameters["Quantity"].Value = dvBalanceODetail[lnI]["Quantity"];
                moDetailInsert.Parameters["DetailAmount"].Value = dvBalanceODetail[lnI]["DetailAmount"];
                moDetailInsert.Parameters["DiscountAmount"].Value = 0;
                // QuantityReturned and QuantityInvoiced are both set to the line quantity when it
                // is inserted.
                moDetailInsert.Parameters["QuantityReturned"].Value = dvBalanceODetail[lnI]["Quantity"];
                moDetailInsert.Parameters["QuantityInvoiced"].Value = dvBalanceODetail[lnI]["Quantity"];
                moDetailInsert.Parameters["CostAmount"].Value = dvBalanceODetail[lnI]["CostAmount"];
                moDetailInsert.Parameters["Reference"].Value = "ARInvoice";
                moDetailInsert.Parameters["TaxCode1"].Value = dvBalanceODetail[lnI]["TaxCode1"];
                moDetailInsert.Parameters["TaxRate"].Value = dvBalanceODetail[lnI]["TaxRate"];
                moDetailInsert.Parameters["TaxAmount1"].Value = dvBalanceODetail[lnI]["TaxAmount1"];
                moDetailInsert.Parameters["TaxableAmount"].Value = dvBalanceODetail[lnI]["TaxableAmount"];
                moDetailInsert.Parameters["Notes"].Value = dvBalanceODetail[lnI]["Notes"];
                moDetailInsert.Parameters["Lots"].Value = dvBalanceODetail[lnI]["Lots"];
                moDetailInsert.Parameters["ExpDate"].Value = dvBalanceODetail[lnI]["ExpDate"];
                moDetailInsert.Parameters["CpoDetailNo"].Value = dvBalanceODetail[lnI]["CpoDetailNo"];
                moDetailInsert.Parameters["CpoDetailAmount"].Value = dvBalanceODetail[lnI]["CpoDetailAmount"];
                moDetailInsert.Parameters["DiscountPercent"].Value = dvBalanceODetail[lnI]["DiscountPercent"];
                moDetailInsert.Parameters["ProjectCode"].Value = dvBalanceODetail[lnI]["ProjectCode"];
                moDetailInsert.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;

                try
                {
                    if (lbUpdate)
                        moDetailInsert.ExecuteNonQuery();
                }
                catch (Exception eX)
                {
                    fpRollBack(eX.Message);
                }
            }
            // ModifiedCurrent selects edited rows with their current values; DetailNo identifies
            // the database row to update.
            dvBalanceODetail.RowStateFilter = DataViewRowState.ModifiedCurrent;
            if (dvBalanceODetail.Count > 0)
                moDetailUpdate.Transaction = FrmMain.pTransaction;
            for (lnI = 0; lnI < dvBalanceODetail.Count; lnI++)
            {
                moDetailUpdate.Parameters["Employee_id"].Value = FrmMain.psEmployee_id;

                moDetailUpdate.Parameters["LineNumber"].Value = dvBalanceODetail[lnI]["LineNumber"];
                moDetailUpdate.Parameters["ItemNumber"].Value = dvBalanceODetail[lnI]["ItemNumber"];
                moDetailUpdate.Parameters["Source"].Value = dvBalanceODetail[lnI]["Source"];
                moDetailUpdate.Parameters["CurrencyId"].Value = dvBalanceODetail[lnI]["CurrencyId"];
                moDetailUpdate.Parameters["Rate"].Value = dvBalanceODetail[lnI]["Rate"];
                moDetailUpdate.Parameters["SalesType"].Value = dvBalanceODetail[lnI]["SalesType"];
                moDetailUpdate.Parameters["UnitCode"].Value = dvBalanceODetail[lnI]["UnitCode"];
                moDetailUpdate.Parameters["UnitPrice"].Value = dvBalanceODetail[lnI]["UnitPrice"];
                moDetailUpdate.Parameters["Location"].Value = dvBalanceODetail[lnI]["Location"];
                moDetailUpdate.Parameters["Description_"].Value = dvBalanceODetail[lnI]["Description_"];
                moDetailUpdate.Parameters["Date_"].Value = dclTransDate.Value.Date;
                moDetailUpdate.Parameters["RefInvoiceNo"].Value = loRowView["DocumentNo"];
                moDetailUpdate.Parameters["SalesCode"].Value = dvBalanceODetail[lnI]["SalesCode"];
                moDetailUpdate.Parameters["Exported"].Value = false;
                moDetailUpdate.Parameters["Quantity"].Value = dvBalanceODetail[lnI]["Quantity"];
                moDetailUpdate.Parameters["DetailAmount"].Value = dvBalanceODetail[lnI]["DetailAmount"];
                moDetailUpdate.Parameters["DiscountAmount"].Value = 0;
                // On update, QuantityInvoiced keeps the row's own value while QuantityReturned
                // takes the line quantity.
                moDetailUpdate.Parameters["QuantityInvoiced"].Value = dvBalanceODetail[lnI]["QuantityInvoiced"];
                moDetailUpdate.Parameters["QuantityReturned"].Value = dvBalanceODetail[lnI]["Quantity"];
                moDetailUpdate.Parameters["CostAmount"].Value = dvBalanceODetail[lnI]["CostAmount"];
                moDetailUpdate.Parameters["Reference"].Value = "ARInvoice";
                moDetailUpdate.Parameters["TaxCode1"].Value = dvBalanceODetail[lnI]["TaxCode1"];
                moDetailUpdate.Parameters["TaxRate"].Value = dvBalanceODetail[lnI]["TaxRate"];
                moDetailUpdate.Parameters["TaxAmount1"].Value = dvBalanceODetail[lnI]["TaxAmount1"];
                moDetailUpdate.Parameters["TaxableAmount"].Value = dvBalanceODetail[lnI]["TaxableAmount"];
                moDetailUpdate.Parameters["Notes"].Value = dvBalanceODetail[lnI]["Notes"];
                moDetailUpdate.Parameters["Lots"].Value = dvBalanceODetail[lnI]["Lots"];
                moDetailUpdate.Parameters["ExpDate"].Value = dvBalanceODetail[lnI]["ExpDate"];
                moDetailUpdate.Parameters["CpoDetailNo"].Value = dvBalanceODetail[lnI]["CpoDetailNo"];
                moDetailUpdate.Parameters["CpoDetailAmount"].Value = dvBalanceODetail[lnI]["CpoDetailAmount"];
                moDetailUpdate.Parameters["DiscountPercent"].Value = dvBalanceODetail[lnI]["DiscountPercent"];
                moDetailUpdate.Parameters["ProjectCode"].Value = dvBalanceODetail[lnI]["ProjectCode"];
                moDetailUpdate.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;
                moDetailUpdate.Parameters["DetailNo"].Value = dvBalanceODetail[lnI]["DetailNo"];

                try
                {
                    if (lbUpdate)
                        moDetailUpdate.ExecuteNonQuery();
                }
                catch (Exception eX)
                {
                    fpRollBack(eX.Message);
                }
            }
            // The view is set back to CurrentRows so the grid shows the normal rows again when
            // fpSave rebinds it.
            dvBalanceODetail.RowStateFilter = DataViewRowState.CurrentRows;
        }
    }
}
