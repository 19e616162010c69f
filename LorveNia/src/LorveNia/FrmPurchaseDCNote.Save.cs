/*
 * Runs the toolbar commands of a purchase note form: moving through header rows, adding, editing,
 * restoring, deleting and printing, plus the full save of one header with its detail lines.
 * Record_Save validates the current header, calls the Save_* helpers, then opens a ReadCommitted
 * transaction on FrmMain.ConnectionStd and writes the header, the detail lines, outstanding
 * quantities, item costs, a cmdPerson row, an optional journal and the vendor update through it.
 * The mbSaveOk flag is shared by every step: each command runs only while it is true, and it
 * decides between commit and rejecting the header row's changes.
 */
using System;
using System.Data;
using System.Windows.Forms;

using System.Data.SqlClient;
using System.Data.Odbc;

using DevExpress.XtraGrid.Columns;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.Utils;

using SpreadsheetGear;
using SpreadsheetGear.Windows.Forms;

using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports;
using DevExpress.Data.Mask;

using static LorveNia.LorveNiaEnum;

namespace LorveNia
{
    public partial class FrmPurchaseDCNote : MDIForm
    {
        /// <summary>
        /// Acts only while mbToolbarActive is true, clearing it first. A call that finds it false
        /// does nothing except set it back to true.
        /// </summary>
        private void Toolbar_Clicked(object sender, EventArgs e)
        {
            if (mbToolbarActive)
            {
                mbToolbarActive = false;
                mbShowError = false;
                // Clears the background colour and any error icons left by an earlier failed
                // validation before the new command runs.
                BackColor = mcBackColor;
                errProvider.Clear();

                switch (FrmMain.pToolBar)
                {
                    // Every navigation case calls Refresh_Footer before moving the header
                    // position. MoveLast computes the last index as Count - 1.
                    case TableMovementText.MoveFirst:
                        Refresh_Footer();
                        BindingContext[dvHeader].Position = 0;
                        break;
                    case TableMovementText.MovePrevious:
                        Refresh_Footer();
                        BindingContext[dvHeader].Position--;
                        break;
                    case TableMovementText.MoveNext:
                        Refresh_Footer();
                        BindingContext[dvHeader].Position++;
                        break;
                    case TableMovementText.MoveLast:
                        Refresh_Footer();
                        BindingContext[dvHeader].Position = BindingContext[dvHeader].Count - 1;
                        break;
                    case TableMovementText.RecordAdd:
                        Refresh_Footer();

                        // Commits any pending edit on the detail lines before a new header is
                        // added. If that commit throws, the message is shown and no record is
                        // added.
                        try { BindingContext[dvDetail].EndCurrentEdit(); }
                        catch (Exception err)
                        {
                            MessageBox.Show(err.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return;
                        }

                        // The position is remembered before AddNew moves the binding to the new
                        // row.
                        miLastPosition = BindingContext[dvHeader].Position;

                        Record_Add();
                        break;
                    case TableMovementText.RecordRestore:
                        // mbModified is cleared before Record_Restore runs.
                        mbModified = false; Record_Restore(); break;
                    case TableMovementText.RecordSave:
                        // An empty note number makes Save do nothing at all, with no message.
                        if (!string.IsNullOrEmpty(txtNoteNo.Text))
                            Record_Save(); break;
                    case TableMovementText.RecordDelete:
                        // The plain delete question is asked when a new or edited record is open
                        // or the note number box lacks focus. Otherwise the question about
                        // deleting transactions is asked. Record_Delete runs only on Yes.
                        if (mbNewRecord | mbEditRecord | !txtNoteNo.Focused)
                            mdrResult = mGeneral.SendMessageBoxR(ErrorMessageR.Do_you_want_to_delete_record);
                        else
                            mdrResult = mGeneral.SendMessageBoxR(ErrorMessageR.Do_you_want_to_delete_set_transactions);

                        if (mdrResult == DialogResult.Yes)
                        {
                            Record_Delete();
                        }
                        break;
                    case TableMovementText.Print:
                        // Print, Preview and Excel all work on grdList.
                        grdList.Print(); break;
                    case TableMovementText.Preview:
                        grdList.ShowPrintPreview(); break;
                    case TableMovementText.Excel:
                        FrmMain.ShowExcel(lblTitle.Text, grdList, this); break;
                }
            }
            else
            {
                mbToolbarActive = true;
            }
        }

        /// <summary>
        /// Puts the current header into edit mode. It returns at once while mbLoading is set.
        /// </summary>
        private void Record_Edit()
        {
            if (mbLoading) return;

            // With no header rows, or no loaded record, the user is told and then offered a new
            // record. Any answer other than Yes restores instead.
            if (dvHeader.Count == 0 | !mbRecordLoaded)
            {
                mGeneral.SendMessageBox(ErrorMessage.No_record_to_edit);
                DialogResult liYesNo = mGeneral.SendMessageBoxR(ErrorMessageR.Do_you_want_to_add_new);
                if (liYesNo == DialogResult.Yes)
                    Record_Add();
                else
                    Record_Restore();
                return;
            }

            Enable_Panal_Memo(true);
            // mbDetailChanged starts false, so only later detail changes mark the lines as
            // changed. The position is saved as the return point.
            mbDetailChanged = false;
            mbModified = true;
            mbEditRecord = true;
            miLastPosition = BindingContext[dvHeader].Position;

            Calculate_Total();

            // The toolbar is narrowed to Save, Restore, Delete and Print only when cboMode is on
            // its first entry.
            if (cboMode.SelectedIndex == 0)
                ToolbarCustomize(RefreshToolbarText.DisableAllExceptSaveRestoreDeletePrint);
        }

        /// <summary>
        /// Starts a new header. The purchase detail table is emptied, the exchange rate resets to 1
        /// and the detail key is cleared before AddNew appends the row.
        /// </summary>
        private void Record_Add()
        {
            Enable_Panal_Memo(true);
            mbPrinted = false;
            mbDetailChanged = true;
            mbNewRecord = true;

            mdExchangeRate = 1;
            dsPurchase.PurchaseDetail.Clear();

            msDetailKey = string.Empty;

            BindingContext[dvHeader].AddNew();
            miNewPosition = BindingContext[dvHeader].Position;

            // The next number comes from the department series when FrmMain.pbDepartmentNo is set,
            // and otherwise from GetNewNumberLo(5).
            if (FrmMain.pbDepartmentNo) msNewNumber = mGeneral.GetNewNumberDep(FrmMain.pszDepartmentNo, bv.axad(30124));
            else msNewNumber = mGeneral.GetNewNumberLo(5);

            // ResetText empties the box first, so assigning SelectedText leaves exactly the new
            // number in it.
            txtNoteNo.ResetText();
            txtNoteNo.SelectedText = msNewNumber;

            txtNoteNo.Select();
            // The type is left unselected, while the tax flag and both dates take the defaults
            // held in FrmMain.
            cboType.SelectedIndex = -1;
            chkTaxOnTotal.Checked = FrmMain.pbTaxOnTotal;
            dtpDate.Value = FrmMain.pdDate;
            dtpDocumentDate.Value = FrmMain.pdDate;
            tabMain.SelectedTabPageIndex = 0;

            Enable_Panal_Memo(true);
            SetColumnVechicleSite();

            // Only Save, Restore and Delete stay enabled while the new record is open.
            ToolbarCustomize(RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
        }

        /// <summary>
        /// Saves the current header and its lines. Pending grid and header edits are pushed into
        /// the data views first. The early returns leave the grid bound and the connection
        /// untouched.
        /// </summary>
        private void Record_Save()
        {
            mbModified = false;
            GridView grdLocalC = gvDetail;
            grdLocalC.CloseEditor();
            gvDetail.UpdateCurrentRow();
            txtNoteNo.Select();
            BindingContext[dvHeader].EndCurrentEdit();

            // Only a new record has its number checked again through Validate_NewNumber.
            if (mbNewRecord && !Validate_NewNumber()) return;

            // The same status value is written later to the header by SaveSettings and to each
            // line by SaveAdvT.
            msPostStatus = bv.axad(33145);

            string tpReference = txtVendor.Text;
            mbSaveOk = true;

            // Clearing the item view's filter lets Save_ItemCost's Find search every item row.
            dvItem.RowFilter = "";
            // An empty value in this header column is filled with the department number when
            // department numbering is on, and with the location otherwise.
            if (string.IsNullOrEmpty(dvHeader[BindingContext[dvHeader].Position][bv.axad(20400)].ToString()))
            {
                if (FrmMain.pbDepartmentNo)
                {
                    dvHeader[BindingContext[dvHeader].Position][bv.axad(20400)] = FrmMain.pszDepartmentNo;
                }
                else
                {
                    dvHeader[BindingContext[dvHeader].Position][bv.axad(20400)] = FrmMain.pszLocation;
                }
                dvHeader[BindingContext[dvHeader].Position].EndEdit();
            }

            BindingContext[dvHeader].EndCurrentEdit();
            BindingContext[dvDetail].EndCurrentEdit();

            // The vendor is required. The error icon goes on txtVendor and the save stops.
            if (string.IsNullOrEmpty(txtVendor.Text))
            {
                string tsErrorMsg = FrmMain.GetWord(bv.axad(63587));
                errProvider.SetError(txtVendor, tsErrorMsg);
                MessageBox.Show(tsErrorMsg, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // A date that GetAccountPeriod maps to 0 stops the save, with the error icon on
            // dtpDate.
            miPeriodCheck = FrmMain.GetAccountPeriod(dtpDate.Value);
            if (miPeriodCheck == 0)
            {
                string tsErrorMsg = FrmMain.GetWord(bv.axad(63506));
                errProvider.SetError(dtpDate, tsErrorMsg);
                MessageBox.Show(tsErrorMsg, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // A zero mdAccPeriod ends the save without any message.
            if (mdAccPeriod == 0) return;

            // The detail grid stays unbound while the save runs and is bound to dvDetail again
            // before Record_Restore.
            grdDetail.DataSource = null;

            int liPosisi = BindingContext[dvHeader].Position;
            string lsAccName = "";
            try
            { lsAccName = dvHeader[liPosisi][bv.axad(97968)].ToString().Trim(); }
            catch { lsAccName = ""; }
            // If the stored account has no name in FrmMain.GetAccountName, msDefaultAccount
            // replaces it. A read failure counts as an empty account.
            if (string.IsNullOrEmpty(FrmMain.GetAccountName(lsAccName)))
              dvHeader[liPosisi][bv.axad(97968)] = msDefaultAccount;

            // The transaction number, period and record number are stamped into the header row
            // before Calculate_Total and the writes.
            dvHeader[liPosisi][bv.axad(97826)] = mTransNo;
            dvHeader[liPosisi][bv.axad(97854)] = mdAccPeriod;
            dvHeader[liPosisi][bv.axad(97846)] = mRecNo;

            dvHeader[liPosisi].EndEdit();
            Calculate_Total();

            FrmMain.StringDateOnly(dtpDate.Value);
            msNoteNo = txtNoteNo.Text;
            mdLastAccPeriod = mdAccPeriod;
            // A zero exchange rate is stored as 1.
            if (mdExchangeRate == 0) mdExchangeRate = 1;

            // These three run before the transaction below is opened.
            Save_PurchaseD();
            Save_DeliveryNoteD();
            Save_PurchaseT();

            // One timestamp is taken here and written by every command in this save.
            FrmMain.pdTimeStamp = mGeneral.GetTimeStamp();

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            // The connection is opened only if closed. The transaction is attached to each command
            // just before that command is used.
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);

            cmdHeader.Transaction = FrmMain.pTransaction;
            cmdLog.Transaction = FrmMain.pTransaction;

            SaveSettings();
            SaveAdvT();

            // After the header and lines are written, each further step runs only while mbSaveOk
            // is still true. A failure in one step therefore skips the rest.
            if (mbSaveOk)
            {
                Update_Outstanding();

                if (mbSaveOk)
                {
                    Save_Period();
                }

                cmdItemUpdate.Transaction = FrmMain.pTransaction;
                cmdPerson.Transaction = FrmMain.pTransaction;

                if (mbSaveOk)
                {
                    Save_Person(tpReference,
                        dvHeader[liPosisi][bv.axad(18157)].ToString(),
                        dvHeader[liPosisi][bv.axad(40268)].ToString());
                }

                // The journal is written only when FrmMain.pbIsUpdateAC is set.
                if (mbSaveOk && FrmMain.pbIsUpdateAC)
                {
                    Journal_SaveIt();
                }

                if (mbSaveOk)
                { Update_Vendor(mdAccPeriod, (string)dvHeader[liPosisi][bv.axad(18157)]); }
            }

            // On a successful commit the new timestamp is stored in the header row. If the commit
            // throws, ErrorRollBack runs and the row's changes are rejected, as they are when
            // mbSaveOk is false.
            if (mbSaveOk)
            {
                try
                {
                    FrmMain.pTransaction.Commit();
                    dvHeader[liPosisi][bv.axad(36750)] = FrmMain.pdTimeStamp;
                    dvHeader[liPosisi].EndEdit();
                }
                catch (Exception err)
                {
                    ErrorRollBack(err.Message);
                    dvHeader[BindingContext[dvHeader].Position].Row.RejectChanges();
                }
            }
            else
            {
                dvHeader[BindingContext[dvHeader].Position].Row.RejectChanges();
            }

            // The connection is closed on every path that reaches here, and Record_Restore then
            // reloads the form state.
            FrmMain.ConnectionStd.Close();
            grdDetail.DataSource = dvDetail;

            Record_Restore();
            SendKeys.Flush();
            txtNoteNo.Select();
        }

        /// <summary>
        /// Writes the date (date part only), the post status and the exchange rate into the current
        /// header row. It then copies the 44 listed columns into command parameters of the same
        /// name and runs cmdHeader once.
        /// </summary>
        private void SaveSettings()
        {
            drvHeader = (DataRowView)BindingContext[dvHeader].Current;

            drvHeader[bv.axad(98009)] = dtpDate.Value.Date;
            drvHeader[bv.axad(93552)] = bv.axad(33145);
            drvHeader[bv.axad(16723)] = mdExchangeRate;
            drvHeader.EndEdit();

            cmdHeader.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            cmdHeader.Parameters[bv.axad(57337)].Value = true;

            // The date, status and exchange rate keys just written are also in this list, so the
            // new values reach the parameters.
            int[] liColumns =
            {
                18157, 20400, 16512, 16555, 20099, 94122, 17979, 20122, 16780, 57328,
                20221, 64495, 36219, 97854, 32867, 18393, 97968, 98009, 97826, 40268,
                97846, 18874, 93508, 94115, 93552, 19586, 20449, 20466, 20431, 20351,
                20372, 20225, 20443, 97922, 57232, 19620, 20277, 16761, 16723, 17250,
                16814, 49854, 20148, 36750
            };

            foreach (int liColumn in liColumns)
            {
                string lsColumn = bv.axad(liColumn);
                cmdHeader.Parameters[lsColumn].Value = drvHeader[lsColumn];
            }

            // The remark comes straight from txtRemark, not from the row.
            cmdHeader.Parameters[bv.axad(98000)].Value = txtRemark.Text;

            // The command runs only if mbSaveOk is true. An exception goes to ErrorRollBack.
            try { if (mbSaveOk) cmdHeader.ExecuteNonQuery(); }
            catch (Exception err) { ErrorRollBack(err.Message); }
        }

        /// <summary>
        /// Runs cmdDetail once per line in dvDetail. With zero lines nothing is written and no
        /// transaction is attached.
        /// </summary>
        private void SaveAdvT()
        {
            drvHeader = (DataRowView)BindingContext[dvHeader].Current;

            if (dvDetail.Count > 0)
                cmdDetail.Transaction = FrmMain.pTransaction;

            for (int lcIndex = 0; lcIndex < dvDetail.Count; lcIndex++)
            {
                string tbPosting;
                try
                {
                    tbPosting = dvDetail[lcIndex][bv.axad(18393)].ToString().Trim();
                }
                catch
                {
                    tbPosting = "";
                }

                // A line whose value in this column is empty, or cannot be read, takes the
                // header's value before being sent.
                if (string.IsNullOrEmpty(tbPosting))
                {
                    dvDetail[lcIndex][bv.axad(18393)] = drvHeader[bv.axad(18393)];
                    dvDetail[lcIndex].EndEdit();
                }

                cmdDetail.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                cmdDetail.Parameters[bv.axad(18336)].Value = dvDetail[lcIndex][bv.axad(18336)];
                // Most parameters take the same-named column, but this one takes another column.
                // Further down, one parameter repeats a column that is also sent under its own
                // name.
                cmdDetail.Parameters[bv.axad(33032)].Value = dvDetail[lcIndex][bv.axad(63631)];
                cmdDetail.Parameters[bv.axad(4525)].Value = dvDetail[lcIndex][bv.axad(4525)];
                cmdDetail.Parameters[bv.axad(16512)].Value = dvDetail[lcIndex][bv.axad(16512)];
                cmdDetail.Parameters[bv.axad(16555)].Value = dvDetail[lcIndex][bv.axad(16555)];
                cmdDetail.Parameters[bv.axad(19815)].Value = dvDetail[lcIndex][bv.axad(19815)];
                cmdDetail.Parameters[bv.axad(4542)].Value = dvDetail[lcIndex][bv.axad(4542)];
                cmdDetail.Parameters[bv.axad(53514)].Value = dvDetail[lcIndex][bv.axad(53514)];
                // Several parameters are fixed values rather than line data: a constant text,
                // false, two zeros and msPostStatus.
                cmdDetail.Parameters[bv.axad(53507)].Value = bv.axad(96524);
                cmdDetail.Parameters[bv.axad(18279)].Value = dvDetail[lcIndex][bv.axad(18279)];
                cmdDetail.Parameters[bv.axad(98009)].Value = dtpDate.Value.Date;
                cmdDetail.Parameters[bv.axad(40268)].Value = drvHeader[bv.axad(40268)];
                cmdDetail.Parameters[bv.axad(36219)].Value = false;
                cmdDetail.Parameters[bv.axad(16602)].Value = dvDetail[lcIndex][bv.axad(16602)];
                cmdDetail.Parameters[bv.axad(16636)].Value = dvDetail[lcIndex][bv.axad(16636)];
                cmdDetail.Parameters[bv.axad(18874)].Value = dvDetail[lcIndex][bv.axad(18322)];
                cmdDetail.Parameters[bv.axad(93508)].Value = 0;
                cmdDetail.Parameters[bv.axad(18322)].Value = dvDetail[lcIndex][bv.axad(18322)];
                cmdDetail.Parameters[bv.axad(93552)].Value = msPostStatus;
                cmdDetail.Parameters[bv.axad(50447)].Value = 0;
                cmdDetail.Parameters[bv.axad(17250)].Value = dvDetail[lcIndex][bv.axad(17250)];
                cmdDetail.Parameters[bv.axad(17172)].Value = dvDetail[lcIndex][bv.axad(17172)];
                cmdDetail.Parameters[bv.axad(18387)].Value = dvDetail[lcIndex][bv.axad(18387)];
                cmdDetail.Parameters[bv.axad(53722)].Value = dvDetail[lcIndex][bv.axad(53722)];
                cmdDetail.Parameters[bv.axad(18361)].Value = dvDetail[lcIndex][bv.axad(18361)];
                cmdDetail.Parameters[bv.axad(33108)].Value = dvDetail[lcIndex][bv.axad(33108)];
                cmdDetail.Parameters[bv.axad(18393)].Value = dvDetail[lcIndex][bv.axad(18393)];
                cmdDetail.Parameters[bv.axad(17979)].Value = dvDetail[lcIndex][bv.axad(17979)];
                cmdDetail.Parameters[bv.axad(93545)].Value = dvDetail[lcIndex][bv.axad(93545)];
                cmdDetail.Parameters[bv.axad(93467)].Value = dvDetail[lcIndex][bv.axad(93467)];
                cmdDetail.Parameters[bv.axad(93462)].Value = dvDetail[lcIndex][bv.axad(93462)];
                cmdDetail.Parameters[bv.axad(93452)].Value = dvDetail[lcIndex][bv.axad(93452)];
                cmdDetail.Parameters[bv.axad(60844)].Value = dvDetail[lcIndex][bv.axad(60844)];
                cmdDetail.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

                // A failed line goes to ErrorRollBack, but the loop continues. Later lines then
                // skip execution only if mbSaveOk has become false.
                try { if (mbSaveOk) cmdDetail.ExecuteNonQuery(); }
                catch (Exception err) { ErrorRollBack(err.Message); }
            }
        }

        /// <summary>
        /// Fills and runs cmdPerson once, using the vendor text as reference and the header's code
        /// and account.
        /// </summary>
        private void Save_Person(string psReference, string psCode, string psAccount)
        {
            cmdPerson.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            // Record_Save copies mdAccPeriod into mdLastAccPeriod just before this call, so on
            // that path all three period parameters carry the same value.
            cmdPerson.Parameters[bv.axad(36619)].Value = mdLastAccPeriod;
            cmdPerson.Parameters[bv.axad(18336)].Value = mdAccPeriod;
            cmdPerson.Parameters[bv.axad(63532)].Value = mdAccPeriod;
            cmdPerson.Parameters[bv.axad(17172)].Value = mRecNo;
            cmdPerson.Parameters[bv.axad(4525)].Value = txtRemark.Text;
            cmdPerson.Parameters[bv.axad(18157)].Value = psCode;
            cmdPerson.Parameters[bv.axad(42904)].Value = msNoteNo;
            cmdPerson.Parameters[bv.axad(63704)].Value = true;
            cmdPerson.Parameters[bv.axad(36219)].Value = true;
            cmdPerson.Parameters[bv.axad(63697)].Value = false;
            cmdPerson.Parameters[bv.axad(63693)].Value = psAccount;
            cmdPerson.Parameters[bv.axad(53548)].Value = psReference;
            // All three dates are sent without their time part. The location is always
            // FrmMain.pszLocation, even when department numbering is on.
            cmdPerson.Parameters[bv.axad(41169)].Value = dtpDocumentDate.Value.Date;
            cmdPerson.Parameters[bv.axad(32655)].Value = dtpDueDate.Value.Date;
            cmdPerson.Parameters[bv.axad(57223)].Value = dtpDeliveryDate.Value.Date;
            cmdPerson.Parameters[bv.axad(33350)].Value = 0;
            cmdPerson.Parameters[bv.axad(57324)].Value = DBNull.Value;
            cmdPerson.Parameters[bv.axad(63739)].Value = true;
            cmdPerson.Parameters[bv.axad(18279)].Value = FrmMain.pszLocation;
            cmdPerson.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

            try { if (mbSaveOk) cmdPerson.ExecuteNonQuery(); }
            catch (Exception err) { ErrorRollBack(err.Message); }
        }

        /// <summary>
        /// Runs cmdDeliveryNote once for each detail line that passes the skip test, using that
        /// line's values and the shared timestamp.
        /// </summary>
        private void Update_Outstanding()
        {
            drvHeader = (DataRowView)BindingContext[dvHeader].Current;

            int lcCount = BindingContext[dvDetail].Count;
            if (lcCount > 0)
                cmdDeliveryNote.Transaction = FrmMain.pTransaction;

            for (int lcIndex = 0; lcIndex < lcCount; lcIndex++)
            {
                double ldItemId;
                try
                {
                    // The cast unboxes, so any value not stored as a double, including DBNull,
                    // falls back to 0.
                    ldItemId = (double)dvDetail[lcIndex][bv.axad(16602)];
                }
                catch
                {
                    ldItemId = 0;
                }

                string lsAccPeriod = dvDetail[lcIndex][bv.axad(4542)].ToString();
                // A line is skipped only when its value is 0 and the other column is non-empty.
                // For example, a line at 0 with an empty value in that column is still sent.
                if (ldItemId == 0 && !string.IsNullOrEmpty(lsAccPeriod)) continue;

                cmdDeliveryNote.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                cmdDeliveryNote.Parameters[bv.axad(33032)].Value = dvDetail[lcIndex][bv.axad(33032)];
                cmdDeliveryNote.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                cmdDeliveryNote.Parameters[bv.axad(36886)].Value = dvDetail[lcIndex][bv.axad(36886)];

                try { if (mbSaveOk) cmdDeliveryNote.ExecuteNonQuery(); }
                catch (Exception err) { ErrorRollBack(err.Message); }
            }
        }

        /// <summary>
        /// Walks the detail lines and calls Save_ItemCost for each line that passes the skip test,
        /// passing the line's cost and its key text.
        /// </summary>
        private void Save_Period()
        {
            string lsAccPeriod = string.Empty;

            int lcCount = BindingContext[dvDetail].Count;
            if (lcCount > 0)
            {
                cmdItemRead.Transaction = FrmMain.pTransaction;
                cmdItemCost.Transaction = FrmMain.pTransaction;
            }

            for (int lcIndex = 0; lcIndex < lcCount; lcIndex++)
            {
                double ldItemQty;
                try
                {
                    ldItemQty = (double)dvDetail[lcIndex][bv.axad(16602)];
                }
                catch
                {
                    ldItemQty = 0;
                }

                double ldCost;
                try
                {
                    ldCost = (double)dvDetail[lcIndex][bv.axad(18336)];
                }
                catch
                {
                    ldCost = 0;
                }

                lsAccPeriod = dvDetail[lcIndex][bv.axad(4542)].ToString();
                // Skips lines whose value is 0 or less when the key text is non-empty. A line with
                // an empty key is still passed on with that empty string.
                if (ldItemQty <= 0 && !string.IsNullOrEmpty(lsAccPeriod)) continue;
                // Once a step has failed, no further item costs are computed.
                if (!mbSaveOk) continue;

                Save_ItemCost(ldCost, lsAccPeriod);
            }
        }

        /// <summary>
        /// Computes a new average cost for one item from what cmdItemRead returns, then writes it
        /// with cmdItemCost.
        /// </summary>
        private void Save_ItemCost(double ldCost, string lsAccPeriod)
        {
            double ldAveCost = 0;
            double ldItemQty = 0;
            double ldTotalQty = 0;
            int liQuantity = 0;
            int liCost = 0;

            // DataView.Find searches dvItem's sort key and returns -1 when no row matches. A
            // missing row, or a value that will not parse, falls back to FrmMain.piCost.
            int lnFind = dvItem.Find(lsAccPeriod);
            if (lnFind != -1)
            {
                try
                {
                    liCost = int.Parse(dvItem[lnFind][bv.axad(64282)].ToString().Trim());
                }
                catch
                {
                    liCost = FrmMain.piCost;
                }
            }
            else
            {
                liCost = FrmMain.piCost;
            }

            cmdItemRead.Parameters[bv.axad(4542)].Value = lsAccPeriod;
            rdrItem = cmdItemRead.ExecuteReader();
            // Each row read overwrites the locals, so the last row returned wins. With no rows
            // they stay 0 and the early return below fires.
            while (rdrItem.Read())
            {
                try { ldItemQty = double.Parse(rdrItem[bv.axad(33032)].ToString()); }
                catch { ldItemQty = 0; }

                try { ldTotalQty = double.Parse(rdrItem[bv.axad(4160)].ToString()); }
                catch { ldTotalQty = 0; }

                try { ldAveCost = double.Parse(rdrItem[bv.axad(33055)].ToString()); }
                catch { ldAveCost = 0; }

                // This parse has no fallback. A non-integer value closes the reader and rolls back
                // the open transaction.
                try { liQuantity = int.Parse(rdrItem[bv.axad(36886)].ToString()); }
                catch (Exception err) { rdrItem.Close(); ErrorRollBack(err.Message); return; }
            }

            rdrItem.Close();

            // A zero total quantity ends the method with nothing written, which also keeps the
            // division below from using a zero divisor.
            if (ldTotalQty == 0) return;

            double ldTotalCost = ldCost;

            double ldNewAveCost;
            try
            {
                // For example, an average of 120, a line cost of 30 and a total quantity of 4 give
                // (120 + 30) / 4 = 37.5. That value is rounded to FrmMain.piDecimalC places using
                // FrmMain.pMRound. If Round throws, the new cost becomes 0.
                ldNewAveCost = Math.Round((ldAveCost + ldTotalCost) / ldTotalQty, FrmMain.piDecimalC, FrmMain.pMRound);
            }
            catch
            {
                ldNewAveCost = 0;
            }

            // For any other value the switch sets nothing, so the command text and these four
            // parameters keep whatever they held before.
            switch (liCost)
            {
                case 0:
                    cmdItemCost.CommandText = bv.axad(92940);
                    cmdItemCost.Parameters[bv.axad(50663)].Value = ldNewAveCost;
                    cmdItemCost.Parameters[bv.axad(50576)].Value = ldNewAveCost;
                    cmdItemCost.Parameters[bv.axad(93784)].Value = 0;
                    cmdItemCost.Parameters[bv.axad(93781)].Value = 0;
                    break;
                // Cases 1 to 3 differ from case 0 only in one parameter. That parameter gets the
                // quantity read from the reader instead of the new average.
                case 1:
                case 2:
                case 3:
                    cmdItemCost.CommandText = bv.axad(92940);
                    cmdItemCost.Parameters[bv.axad(50663)].Value = ldNewAveCost;
                    cmdItemCost.Parameters[bv.axad(93784)].Value = 0;
                    cmdItemCost.Parameters[bv.axad(50576)].Value = ldItemQty;
                    cmdItemCost.Parameters[bv.axad(93781)].Value = 0;
                    break;
            }

            // The parameter sharing the read column's key receives the line cost passed in, not
            // the average read back.
            cmdItemCost.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            cmdItemCost.Parameters[bv.axad(33055)].Value = ldTotalCost;
            cmdItemCost.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            cmdItemCost.Parameters[bv.axad(36886)].Value = liQuantity;

            try { if (mbSaveOk) cmdItemCost.ExecuteNonQuery(); }
            catch (Exception err) { ErrorRollBack(err.Message); }
        }

        /// <summary>
        /// Removes the focused detail line only when the note number box lacks focus and lines
        /// exist. Otherwise it does nothing.
        /// </summary>
        private void Record_Delete()
        {
            if (!txtNoteNo.Focused & dvDetail.Count > 0)
            {
                GridView grdLocalC = gvDetail;
                grdLocalC.Focus();
                grdLocalC.SelectRow(grdLocalC.FocusedRowHandle);
                // The line is removed at the detail binding's current position, after the grid has
                // taken focus and selected its focused row.
                BindingContext[dvDetail].RemoveAt(BindingContext[dvDetail].Position);
                Record_Edit();

                // Record_Edit resets mbDetailChanged to false, so these flags must be set after it
                // for the removal to count as a change.
                mbDetailChanged = true;
                mbModified = true;
                Calculate_Total();

                // When lines remain, the first one is selected and any open cell editor is closed.
                if (BindingContext[dvDetail].Count > 0)
                {
                    gvDetail.SelectRow(0);
                    gvDetail.CloseEditor();
                }
            }
        }
    }
}
