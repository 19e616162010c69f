/*
 * Handles the toolbar commands of the inventory requisition form: record navigation, add, edit,
 * restore, save, delete, report-list save and delete, attachments, Excel export, print and
 * preview. ToolBar_Click reads FrmMain.pToolBar and sends each command to the matching method here
 * or elsewhere in the class. SaveRecord validates the current row and then runs every database
 * write inside one FrmMain.pTransaction on FrmMain.ConnectionStd. The vIsTran field is the shared
 * success flag: each later step runs only while it stays true, and a step can clear it, which
 * stops the rest of the chain. Flags such as acww, which AddRecord sets and a successful save
 * clears, pass the form's edit state between these methods.
 */
namespace LorveNia
{
    using DevExpress.Data;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Repository;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Layout;
    using DevExpress.XtraGrid.Views.Layout.ViewInfo;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;
    using System;
    using System.Data;
    using System.Data.Odbc;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class FrmInventoryReq : MDIForm
    {
        /// <summary>
        /// Gives acvw and acvx their shared connection, command text and typed parameter lists;
        /// every Add call appends, so running this again would add a second set with the same
        /// names.
        /// </summary>
        private void AddParameterRequisitionMaster()
        {
            // Both commands use FrmMain.ConnectionStd, the same connection that SaveRecord opens
            // and closes around a save.
            this.acvw.Connection = FrmMain.ConnectionStd;
            this.acvx.Connection = FrmMain.ConnectionStd;
            this.acvw.CommandText = bv.axad(900751);
            // OdbcCommand binds parameters by position, not by name, so this order must match the
            // placeholders in the command text; the size argument caps the length of each NVarChar
            // value.
            this.acvw.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            this.acvw.Parameters.Add(bv.axad(18336), OdbcType.Double);
            this.acvw.Parameters.Add(bv.axad(33032), OdbcType.Double);
            this.acvw.Parameters.Add(bv.axad(4525), OdbcType.NVarChar, 200);
            this.acvw.Parameters.Add(bv.axad(16512), OdbcType.Double);
            this.acvw.Parameters.Add(bv.axad(16555), OdbcType.Double);
            this.acvw.Parameters.Add(bv.axad(19815), OdbcType.NVarChar, 15);
            this.acvw.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            this.acvw.Parameters.Add(bv.axad(53514), OdbcType.Bit);
            this.acvw.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
            // A size of 0 on a DateTime parameter leaves the length to the provider; the later
            // DateTime added without a size is treated the same way.
            this.acvw.Parameters.Add(bv.axad(98009), OdbcType.DateTime, 0);
            this.acvw.Parameters.Add(bv.axad(40268), OdbcType.NVarChar, 15);
            this.acvw.Parameters.Add(bv.axad(36219), OdbcType.Bit);
            this.acvw.Parameters.Add(bv.axad(16602), OdbcType.Double);
            this.acvw.Parameters.Add(bv.axad(16636), OdbcType.Double);
            this.acvw.Parameters.Add(bv.axad(57592), OdbcType.Double);
            this.acvw.Parameters.Add(bv.axad(93552), OdbcType.NVarChar, 1);
            this.acvw.Parameters.Add(bv.axad(17250), OdbcType.Double);
            this.acvw.Parameters.Add(bv.axad(17172), OdbcType.Double);
            this.acvw.Parameters.Add(bv.axad(49854), OdbcType.NVarChar, 20);
            this.acvw.Parameters.Add(bv.axad(18387), OdbcType.NVarChar, 15);
            this.acvw.Parameters.Add(bv.axad(53722), OdbcType.Bit);
            this.acvw.Parameters.Add(bv.axad(18361), OdbcType.Double);
            this.acvw.Parameters.Add(bv.axad(18393), OdbcType.NVarChar, 15);
            this.acvw.Parameters.Add(bv.axad(33108), OdbcType.NVarChar, 1);
            this.acvw.Parameters.Add(bv.axad(50447), OdbcType.Double);
            this.acvw.Parameters.Add(bv.axad(99872), OdbcType.NVarChar, 15);
            this.acvw.Parameters.Add(bv.axad(53507), OdbcType.NVarChar, 2);
            this.acvw.Parameters.Add(bv.axad(17936), OdbcType.NVarChar, 15);
            this.acvw.Parameters.Add(bv.axad(17979), OdbcType.DateTime, 0);
            this.acvw.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
            // acvx gets its own, shorter list; some names match ones used on acvw but are added
            // again with their own sizes, so bv.axad(4525) is 200 wide here on acvw and 50 wide on
            // acvx.
            this.acvx.CommandText = bv.axad(899291);
            this.acvx.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            this.acvx.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
            this.acvx.Parameters.Add(bv.axad(18471), OdbcType.DateTime, 0);
            this.acvx.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            this.acvx.Parameters.Add(bv.axad(4525), OdbcType.NVarChar, 50);
            this.acvx.Parameters.Add(bv.axad(16602), OdbcType.Double);
            this.acvx.Parameters.Add(bv.axad(16636), OdbcType.Double);
            this.acvx.Parameters.Add(bv.axad(18336), OdbcType.Double);
            this.acvx.Parameters.Add(bv.axad(33032), OdbcType.Double);
            this.acvx.Parameters.Add(bv.axad(98596), OdbcType.Bit);
            this.acvx.Parameters.Add(bv.axad(53507), OdbcType.NVarChar, 2);
            this.acvx.Parameters.Add(bv.axad(33108), OdbcType.NVarChar, 1);
            this.acvx.Parameters.Add(bv.axad(36219), OdbcType.Bit);
            this.acvx.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
            this.acvx.Parameters.Add(bv.axad(53559), OdbcType.NVarChar, 1);
            this.acvx.Parameters.Add(bv.axad(18387), OdbcType.NVarChar, 15);
            this.acvx.Parameters.Add(bv.axad(17936), OdbcType.NVarChar, 15);
            this.acvx.Parameters.Add(bv.axad(17979), OdbcType.DateTime, 0);
            this.acvx.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
        }

        /// <summary>
        /// Runs one toolbar command chosen by FrmMain.pToolBar; the navigation, add and delete
        /// cases call NewRecord or the delete methods before or after moving the record position.
        /// </summary>
        private void ToolBar_Click(object sender, EventArgs e)
        {
            // When acwx is false the click only sets it and returns; when it is true it is cleared
            // and the command runs, so of two calls in a row with nothing else changing acwx, only
            // the second acts.
            if (!this.acwx)
            {
                this.acwx = true;
                return;
            }
            this.acwx = false;
            this.acxe = false;
            // Every command that gets past the check starts from the default back colour, with no
            // error marks left on _erpCheckData.
            this.BackColor = this._defaultStatusColor;
            this._erpCheckData.Clear();
            switch (FrmMain.pToolBar)
            {
                // Each move calls NewRecord first and then sets Position on the binding manager
                // for aczr; a list's binding manager keeps Position inside 0..Count-1, so stepping
                // past either end stays on the first or last row.
                case LorveNiaEnum.TableMovementText.MoveFirst:
                    this.NewRecord();
                    this.BindingContext[this.aczr].Position = 0;
                    return;

                case LorveNiaEnum.TableMovementText.MovePrevious:
                    this.NewRecord();
                    this.BindingContext[this.aczr].Position--;
                    return;

                case LorveNiaEnum.TableMovementText.MoveNext:
                    this.NewRecord();
                    this.BindingContext[this.aczr].Position++;
                    return;

                case LorveNiaEnum.TableMovementText.MoveLast:
                    this.NewRecord();
                    this.BindingContext[this.aczr].Position = this.BindingContext[this.aczr].Count - 1;
                    return;

                case LorveNiaEnum.TableMovementText.RecordAdd:
                    this.NewRecord();
                    // acxr keeps the position from before the pending edits of acwn are ended, and
                    // acxs the position after they are ended.
                    this.acxr = this.BindingContext[this.aczr].Position;
                    try
                    {
                        // If ending the edit on acwn throws, the message is shown and the add
                        // stops before AddRecord, so no new row is created.
                        this.BindingContext[this.acwn].EndCurrentEdit();
                    }
                    catch (Exception exception1)
                    {
                        MessageBox.Show(exception1.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        return;
                    }
                    this.acxs = this.BindingContext[this.aczr].Position;
                    this.AddRecord();
                    this.ShowRecordCount();
                    return;

                case LorveNiaEnum.TableMovementText.RecordRestore:
                    this.acxb = false;
                    this.UndoChanges();
                    return;

                case LorveNiaEnum.TableMovementText.RecordSave:
                    // A nonzero aczi index saves the report list instead; on index 0 a record is
                    // saved only when aczl has text, so an empty number does nothing.
                    if (this.aczi.SelectedIndex != 0)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        this.SaveReportList();
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                    if (!string.IsNullOrEmpty(this.aczl.Text))
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        this.SaveRecord();
                        Cursor.Current = Cursors.Default;
                    }
                    return;

                case LorveNiaEnum.TableMovementText.RecordDelete:
                    // The wording of the prompt depends on whether aczl has focus; the acxv switch
                    // below still picks what is deleted.
                    if (this.aczl.Focused)
                    {
                        this.acyk = this.acwr.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_set_transactions);
                    }
                    else
                    {
                        this.acyk = this.acwr.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);
                    }
                    if (this.acyk == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Only acxv values 0, 2, 3 and 4 delete anything; any other value, 1 for
                        // example, falls through with no delete, and the record count is still
                        // refreshed.
                        switch (this.acxv)
                        {
                            case 0:
                                this.DeleteRecord();
                                break;

                            case 2:
                                this.DeleteSerialLine();
                                break;

                            case 3:
                                this.DeleteExtraLine();
                                break;

                            case 4:
                                this.DeleteLinkedLine();
                                break;
                        }
                    }
                    this.ShowRecordCount();
                    return;

                case LorveNiaEnum.TableMovementText.ReportEdit:
                    // Opens the report only on aczi index 0 and only when adao has a selected
                    // entry (SelectedIndex is not -1).
                    if ((this.aczi.SelectedIndex == 0) && (this.adao.SelectedIndex != -1))
                    {
                        this.displayReport();
                    }
                    break;

                case LorveNiaEnum.TableMovementText.ReportDelete:
                    // Needs more than one item in adao, so when adao holds a single item this case
                    // never reaches the prompt.
                    if ((this.aczi.SelectedIndex == 0) && (this.adao.Items.Count > 1))
                    {
                        this.acyk = this.acwr.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_report);
                        if (this.acyk == System.Windows.Forms.DialogResult.Yes)
                        {
                            this.acwr.DeleteReport(this.acyl, this.acym, this.adao);
                        }
                    }
                    break;

                case LorveNiaEnum.TableMovementText.Attach:
                {
                    string fileVoucherName = "";
                    // On aczi index 0 the sheet is loaded for the number in aczl with false; on
                    // index 1 it uses the bv.axad(4542) value of the focused adbc row with true.
                    if (this.aczi.SelectedIndex == 0)
                    {
                        using (FrmWorkSheet sheet = new FrmWorkSheet())
                        {
                            sheet.LoadData(this.aczl.Text, bv.axad(742640), false);
                            sheet.ShowDialog(this);
                        }
                    }
                    else if (this.aczi.SelectedIndex == 1)
                    {
                        try
                        {
                            // GetDataRow returns null when the focused handle has no data row, and
                            // then no sheet is opened.
                            DataRow row = this.adbc.GetDataRow(this.adbc.FocusedRowHandle);
                            if (row != null)
                            {
                                fileVoucherName = row[bv.axad(4542)].ToString();
                                using (FrmWorkSheet sheet2 = new FrmWorkSheet())
                                {
                                    sheet2.LoadData(fileVoucherName, bv.axad(742640), true);
                                    sheet2.ShowDialog(this);
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    break;
                }
                case LorveNiaEnum.TableMovementText.Excel:
                    // Passes the text of adad, the grid adba and this form to FrmMain.ShowExcel.
                    FrmMain.ShowExcel(this.adad.Text, this.adba, this);
                    return;

                case LorveNiaEnum.TableMovementText.Clear:
                    break;

                case LorveNiaEnum.TableMovementText.Print:
                    this.acxi = false;
                    // On a nonzero aczi index, a checked adey prints through PrintSelectedReport
                    // only when adaq has rows, and an unchecked adey prints adba directly; on
                    // index 0 PrintSelectedReport runs only when aczr has rows.
                    if (this.aczi.SelectedIndex != 0)
                    {
                        if (this.adey.Checked)
                        {
                            if (this.adaq.Count > 0)
                            {
                                this.PrintSelectedReport();
                            }
                        }
                        else
                        {
                            this.adba.Print();
                        }
                    }
                    else if (this.aczr.Count > 0)
                    {
                        this.PrintSelectedReport();
                    }
                    return;

                case LorveNiaEnum.TableMovementText.Preview:
                    // Follows the same choices as Print, except that an unchecked adey opens the
                    // print preview of adba instead of printing it.
                    this.acxi = false;
                    if (this.aczi.SelectedIndex != 0)
                    {
                        if (this.adey.Checked)
                        {
                            if (this.adaq.Count > 0)
                            {
                                this.PrintSelectedReport();
                            }
                        }
                        else
                        {
                            this.adba.ShowPrintPreview();
                        }
                    }
                    else if (this.aczr.Count > 0)
                    {
                        this.PrintSelectedReport();
                    }
                    return;

                // RecordEdit, RecurringSave, RecurringUse and Clear change nothing beyond the
                // state reset above.
                case LorveNiaEnum.TableMovementText.RecordEdit:
                    break;

                case LorveNiaEnum.TableMovementText.RecurringSave:
                    break;

                case LorveNiaEnum.TableMovementText.RecurringUse:
                    break;

                // Any other FrmMain.pToolBar value returns without acting.
                default:
                    return;
            }
        }

        /// <summary>
        /// Puts the current record into edit mode unless adfp is set; with no records it offers to
        /// add one instead.
        /// </summary>
        private void EditRecord()
        {
            if (!this.adfp)
            {
                // With zero rows in aczr there is nothing to edit: a Yes from the second prompt
                // starts AddRecord, and any other answer undoes the changes; either way this
                // method returns here.
                switch (this.aczr.Count)
                {
                    case 0:
                        this.acwr.SendMessageBox(LorveNiaEnum.ErrorMessage.Do_you_want_to_add_new);
                        if (this.acwr.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_add_new) == System.Windows.Forms.DialogResult.Yes)
                        {
                            this.AddRecord();
                        }
                        else
                        {
                            this.UndoChanges();
                        }
                        return;

                    default:
                        // Clearing acxg and setting acxb marks an edit of an existing row, while
                        // AddRecord sets acxg to mark a new one.
                        this.acxg = false;
                        this.acxb = true;
                        break;
                }
                this.acwu = true;
                // acxs records which row is being edited, and the toolbar is cut down to save,
                // restore and delete.
                this.acxs = this.BindingContext[this.aczr].Position;
                this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
            }
        }

        /// <summary>
        /// acwv marks the report list as being edited; SaveReportList clears it again.
        /// </summary>
        private void EditReport()
        {
            this.acwv = true;
            this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
        }

        /// <summary>
        /// Starts a new requisition: it adds a new row to acwn and aczr, puts a new number into
        /// aczl, sets both dates to FrmMain.pdDate and empties the four detail tables of aczu.
        /// </summary>
        private void AddRecord()
        {
            this.SetGridEnabled(true);
            // acxa is true only while AddNew runs on acwn, so code that reads it during that call
            // sees it set.
            this.acxa = true;
            // acww marks the pending record as new; SaveRecord reads it to pick insert over update
            // and clears it after a successful save.
            this.acww = true;
            this.aczl.Select();
            this.acxd = false;
            this.BindingContext[this.acwn].AddNew();
            this.acxa = false;
            this.acxg = true;
            this.acyc = string.Empty;
            this.BindingContext[this.acwn].EndCurrentEdit();
            // The new aczr row becomes the current row, and acxz keeps its position.
            this.BindingContext[this.aczr].AddNew();
            this.acxz = this.BindingContext[this.aczr].Position;
            // The number source depends on two things: the department setting picks
            // GetNewNumberDep or GetNewNumber, and _intSelectedTab picks the key (bv.axad(64401)
            // for tab 1, bv.axad(64404) for any other tab).
            if (FrmMain.pbDepartmentNo)
            {
                if (this._intSelectedTab == 1)
                {
                    this.acyi = this.acwr.GetNewNumberDep(FrmMain.pszDepartmentNo, bv.axad(64401));
                }
                else
                {
                    this.acyi = this.acwr.GetNewNumberDep(FrmMain.pszDepartmentNo, bv.axad(64404));
                }
            }
            else if (this._intSelectedTab == 1)
            {
                this.acyi = this.acwr.GetNewNumber(bv.axad(64401));
            }
            else
            {
                this.acyi = this.acwr.GetNewNumber(bv.axad(64404));
            }
            // The box is cleared first so that SelectedText replaces all of its text with the new
            // number instead of inserting into old text.
            this.aczl.ResetText();
            this.aczl.SelectedText = this.acyi;
            this.aczl.Select();
            this.aczv.Value = FrmMain.pdDate;
            this.adae.Value = FrmMain.pdDate;
            // Clearing these tables removes detail lines left over from the previously shown
            // record.
            this.aczu.RequisitionDetail.Clear();
            this.aczu.InventorySerial.Clear();
            this.aczu.InventorySerialQDetail.Clear();
            this.aczu.InventoryCS.Clear();
            this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
        }

        /// <summary>
        /// Validates the current requisition and then writes it inside one transaction; on success
        /// it accepts the changes and resets the edit flags, and on failure it rejects the changes
        /// to the current row.
        /// </summary>
        private void SaveRecord()
        {
            this.acxb = false;
            this.aczl.Select();
            this.BindingContext[this.aczr].EndCurrentEdit();
            // Only new records (acww) go through cmbNo_ValidateData2, and a failure stops the save
            // before any check below.
            if (this.acww && !this.cmbNo_ValidateData2())
            {
                return;
            }
            // When FrmMain.pbIsUpdateAC is set, adah must have a selection, and the date in aczv
            // must belong to an accounting period (GetAccountPeriod must not return 0); a failure
            // marks the control and shows a message without saving.
            if (FrmMain.pbIsUpdateAC && (this.adah.SelectedIndex == -1))
            {
                string str = FrmMain.GetWord(bv.axad(511717));
                this._erpCheckData.SetError(this.adah, str);
                MessageBox.Show(str, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            else if (FrmMain.pbIsUpdateAC && (FrmMain.GetAccountPeriod(this.aczv.Value) == 0))
            {
                string str2 = FrmMain.GetWord(bv.axad(63506));
                this._erpCheckData.SetError(this.aczv, str2);
                MessageBox.Show(str2, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            else
            {
                if (FrmMain.pbIsUpdateAC)
                {
                    this.assignTranslateAddInventoryRow();
                }
                // An unset adaf falls back to its first entry.
                if (this.adaf.SelectedIndex == -1)
                {
                    this.adaf.SelectedIndex = 0;
                }
                // One value from GetTimeStamp is used for every write in this save and is copied
                // back into the row after the commit.
                FrmMain.pdTimeStamp = this.acwr.GetTimeStamp();
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                {
                    FrmMain.ConnectionStd.Open();
                }
                // vIsTran starts true and acts as the running success flag for all the steps
                // below.
                this.vIsTran = true;
                this.BindingContext[this.aczr].EndCurrentEdit();
                // The checks run left to right and stop at the first failure;
                // ValidateStockAvailable runs only when adab is checked, because an unchecked adab
                // makes the last term true.
                if (this.verifyInventoryBalance() && (this.ChkData() && (this.ValidateSerialQuantities() && (this.verifyInventoryHeader() && (this.ValidateLotNumbers() && (!this.adab.Checked || this.ValidateStockAvailable()))))))
                {
                    // adca is unbound for the length of the save and bound again to acwn after the
                    // connection closes.
                    this.adca.DataSource = null;
                    this.CalculateTotal();
                    int position = this.BindingContext[this.aczr].Position;
                    // The bv.axad(113893) field gets acya after CalculateTotal; only new records
                    // from a non-supervisor also get the user's department number when the
                    // department setting is on.
                    this.aczr[position][bv.axad(113893)] = this.acya;
                    if ((this.acww && FrmMain.pbDepartmentNo) && !FrmMain.pbIsSupervisor)
                    {
                        this.aczr[position][bv.axad(20400)] = FrmMain.pszDepartmentNo;
                    }
                    this.aczr[position].EndEdit();
                    this.BindingContext[this.aczr].EndCurrentEdit();
                    // acwo holds the current row view that InsertRequisitionMaster and
                    // UpdateRequisitionMaster read from and write back to.
                    this.acwo = (DataRowView)this.BindingContext[this.aczr].Current;
                    if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                    {
                        FrmMain.ConnectionStd.Open();
                    }
                    // Every command below must be given FrmMain.pTransaction before it runs,
                    // because the connection has a transaction open.
                    FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
                    // New records insert through acui and acub; existing ones update through acuj,
                    // with actu also given the transaction.
                    if (this.acww)
                    {
                        this.acui.Transaction = FrmMain.pTransaction;
                        this.acub.Transaction = FrmMain.pTransaction;
                        this.InsertRequisitionMaster();
                    }
                    else
                    {
                        this.acuj.Transaction = FrmMain.pTransaction;
                        this.actu.Transaction = FrmMain.pTransaction;
                        this.UpdateRequisitionMaster();
                    }
                    if (this.vIsTran)
                    {
                        // Tab 1 saves serial status and writes detail lines with bv.axad(4579);
                        // any other tab writes the inventory header and then the detail lines with
                        // bv.axad(318905), the same two values InsertRequisitionMaster stores for
                        // each tab.
                        if (this._intSelectedTab == 1)
                        {
                            this.SaveSerialStatus();
                            if (this.vIsTran)
                            {
                                this.writeInventoryDetail(this.aczl.Text, this.aczl.Text, this.aczv.Value.Date, bv.axad(4579));
                            }
                        }
                        else
                        {
                            this.writeInventoryHeader();
                            if (this.vIsTran)
                            {
                                this.writeInventoryDetail(this.aczl.Text, this.aczl.Text, this.aczv.Value.Date, bv.axad(318905));
                            }
                        }
                    }
                    if (this.vIsTran)
                    {
                        this.saveGoodsItem();
                    }
                    // Stock postings run only when adab is checked, with a different chain for tab
                    // 1 than for other tabs; the tInsert and tInsert2 steps also need both
                    // FrmMain.pbPerpetual and FrmMain.pbIsUpdateAC.
                    if (this.adab.Checked)
                    {
                        if (this._intSelectedTab == 1)
                        {
                            if (this.vIsTran)
                            {
                                this.PostStockMovements();
                            }
                            if (this.vIsTran)
                            {
                                this.UpdateStockLedger();
                            }
                            if (this.vIsTran)
                            {
                                this.updateStockBalance();
                            }
                            if (this.vIsTran)
                            {
                                this.InOEDeleteOldReplaceNew();
                            }
                            if ((this.vIsTran && FrmMain.pbPerpetual) && FrmMain.pbIsUpdateAC)
                            {
                                this.acux.Transaction = FrmMain.pTransaction;
                                this.tInsert();
                            }
                        }
                        else
                        {
                            if (this.vIsTran)
                            {
                                this.PostReceiptCosts();
                            }
                            if (this.vIsTran)
                            {
                                this.updateStockQuantity();
                            }
                            if (this.vIsTran)
                            {
                                this.InsertStockLedger();
                            }
                            if (this.vIsTran)
                            {
                                this.InOESubtractStock();
                            }
                            if ((this.vIsTran && FrmMain.pbPerpetual) && FrmMain.pbIsUpdateAC)
                            {
                                this.acux.Transaction = FrmMain.pTransaction;
                                this.tInsert2();
                            }
                        }
                    }
                    if (this.vIsTran)
                    {
                        this.SaveRequestDetails();
                    }
                    // The commit happens only if every step left vIsTran true; after a successful
                    // commit the row gets the same FrmMain.pdTimeStamp that was sent with the
                    // writes.
                    if (this.vIsTran)
                    {
                        try
                        {
                            FrmMain.pTransaction.Commit();
                            this.aczr[position][bv.axad(36750)] = FrmMain.pdTimeStamp;
                            this.aczr[position].EndEdit();
                        }
                        catch (Exception exception1)
                        {
                            Exception exception = exception1;
                            // A failed commit goes to abortTransaction and then throws away the
                            // in-memory edits of the current row.
                            this.abortTransaction(exception.Message);
                            this.aczr[this.BindingContext[this.aczr].Position].Row.RejectChanges();
                        }
                    }
                    else
                    {
                        // A failed step also rejects the row edits and unchecks adab, so the
                        // removal below does not happen.
                        this.aczr[this.BindingContext[this.aczr].Position].Row.RejectChanges();
                        this.adab.Checked = false;
                    }
                    FrmMain.ConnectionStd.Close();
                    this.adca.DataSource = this.acwn;
                    if (this.vIsTran)
                    {
                        // With adab checked, the saved row is taken out of the aczr list; the
                        // binding manager's new Position, which is -1 when the list is empty, is
                        // copied to aczl only when it is 0 or more.
                        if (this.adab.Checked)
                        {
                            int num2 = this.BindingContext[this.aczr].Position;
                            this.BindingContext[this.aczr].RemoveAt(num2);
                            num2 = this.BindingContext[this.aczr].Position;
                            if (num2 >= 0)
                            {
                                this.aczl.SelectedIndex = num2;
                            }
                        }
                        // Accepting the changes makes the saved state the new baseline; when no
                        // rows remain, acwn is emptied and the grid disabled, and otherwise the
                        // record now in aczl is loaded through GetDataRowH.
                        this.aczr.Table.AcceptChanges();
                        if (this.aczr.Count == 0)
                        {
                            try
                            {
                                this.acwn.Table.Clear();
                            }
                            catch (Exception)
                            {
                            }
                            this.SetGridEnabled(false);
                            this.adab.Checked = false;
                        }
                        else
                        {
                            this.GetDataRowH(this.aczl.Text);
                        }
                        // Flags go back to their browse-mode values, and SendKeys.Flush processes
                        // any waiting keystroke messages before aczl takes focus again.
                        this.acww = false;
                        this.acwu = false;
                        this.acxg = false;
                        this.acxb = true;
                        this.acxe = false;
                        this.acxf = false;
                        this.acxd = true;
                        SendKeys.Flush();
                        this.aczl.Select();
                        this.RefreshToolbar(this._enmRefreshToolbarText);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the changed rows of the report list adaq through acwg, one row at a time, and
        /// then leaves report-edit mode.
        /// </summary>
        private void SaveReportList()
        {
            // Moving focus, closing the editor and updating the current row pass any value still
            // being typed in the adbc grid on to adaq before the filter is applied.
            this.adar.Focus();
            this.adbc.CloseEditor();
            this.adbc.UpdateCurrentRow();
            this.BindingContext[this.adaq].EndCurrentEdit();
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // The ModifiedCurrent filter leaves only rows edited since the last AcceptChanges, so
            // added or deleted rows are left out; with 10 rows and 2 edited, Count is 2 and the
            // loop runs for i = 0 and 1.
            this.adaq.RowStateFilter = DataViewRowState.ModifiedCurrent;
            int num = this.adaq.Count - 1;
            for (int i = 0; i <= num; i++)
            {
                this.acwg.Parameters[bv.axad(36219)].Value = this.adaq[i][bv.axad(36219)];
                this.acwg.Parameters[bv.axad(36886)].Value = this.adaq[i][bv.axad(36886)];
                // A failing row shows its error, and the loop goes on with the next row.
                try
                {
                    this.acwg.ExecuteNonQuery();
                }
                catch (Exception exception1)
                {
                    Exception exception = exception1;
                    MessageBox.Show(exception.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            // The full view is restored before AcceptChanges makes every row unchanged again.
            this.adaq.RowStateFilter = DataViewRowState.CurrentRows;
            FrmMain.ConnectionStd.Close();
            this.adaq.Table.AcceptChanges();
            this.acwv = false;
            // The toolbar goes back to print, Excel and attach only.
            this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcelAttach);
        }

        /// <summary>
        /// Fills acwo with values taken from the form, inserts it through acui, and then reads back
        /// the bv.axad(36886) value through acub.
        /// </summary>
        private void InsertRequisitionMaster()
        {
            // Both dates are stored as .Date, so any time of day from the pickers is dropped.
            this.acwo[bv.axad(36002)] = this.aczv.Value.Date;
            this.acwo[bv.axad(113897)] = this.adae.Value.Date;
            // adak picks which of two fixed values goes into the bv.axad(70021) field, and
            // _intSelectedTab picks the bv.axad(113808) value that matches the detail write in
            // SaveRecord.
            if (this.adak.Checked)
            {
                this.acwo[bv.axad(70021)] = bv.axad(4624);
            }
            else
            {
                this.acwo[bv.axad(70021)] = bv.axad(18218);
            }
            if (this._intSelectedTab == 1)
            {
                this.acwo[bv.axad(113808)] = bv.axad(4579);
            }
            else
            {
                this.acwo[bv.axad(113808)] = bv.axad(318905);
            }
            this.acwo[bv.axad(36219)] = false;
            this.acwo.EndEdit();
            // The creator is always the logged-in employee, and the extra employee and department
            // parameters come from FrmMain, not from the row.
            this.acui.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            this.acui.Parameters[bv.axad(113916)].Value = this.acwo[bv.axad(113916)];
            this.acui.Parameters[bv.axad(57337)].Value = this.acwo[bv.axad(57337)];
            this.acui.Parameters[bv.axad(18157)].Value = this.acwo[bv.axad(18157)];
            this.acui.Parameters[bv.axad(113897)].Value = this.acwo[bv.axad(113897)];
            this.acui.Parameters[bv.axad(20400)].Value = this.acwo[bv.axad(20400)];
            this.acui.Parameters[bv.axad(18393)].Value = this.acwo[bv.axad(18393)];
            this.acui.Parameters[bv.axad(18279)].Value = this.acwo[bv.axad(18279)];
            this.acui.Parameters[bv.axad(33656)].Value = this.acwo[bv.axad(33656)];
            this.acui.Parameters[bv.axad(36002)].Value = this.acwo[bv.axad(36002)];
            this.acui.Parameters[bv.axad(19073)].Value = this.acwo[bv.axad(19073)];
            this.acui.Parameters[bv.axad(113893)].Value = this.acwo[bv.axad(113893)];
            this.acui.Parameters[bv.axad(70021)].Value = this.acwo[bv.axad(70021)];
            this.acui.Parameters[bv.axad(111349)].Value = this.acwo[bv.axad(111349)];
            this.acui.Parameters[bv.axad(36219)].Value = this.acwo[bv.axad(36219)];
            this.acui.Parameters[bv.axad(113808)].Value = this.acwo[bv.axad(113808)];
            this.acui.Parameters[bv.axad(113806)].Value = this.acwo[bv.axad(113806)];
            this.acui.Parameters[bv.axad(113796)].Value = this.acwo[bv.axad(113796)];
            this.acui.Parameters[bv.axad(56926)].Value = FrmMain.psEmployee_id;
            this.acui.Parameters[bv.axad(56918)].Value = FrmMain.pszDepartmentNo;
            this.acui.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            try
            {
                // Nothing runs if an earlier step has already cleared vIsTran.
                if (this.vIsTran)
                {
                    this.acui.ExecuteNonQuery();
                    this.acub.Parameters[bv.axad(19073)].Value = this.acwo[bv.axad(19073)];
                    this.acub.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                    // The scalar result is parsed as an int into the bv.axad(36886) field; a null
                    // result or text that is not a number throws, and that ends up in the catch
                    // below.
                    this.acwo[bv.axad(36886)] = int.Parse(this.acub.ExecuteScalar().ToString());
                    this.acwo.EndEdit();
                }
            }
            catch (Exception exception1)
            {
                Exception exception = exception1;
                this.abortTransaction(exception.Message);
            }
        }

        /// <summary>
        /// Updates an existing master row through acuj, but first compares the value stored under
        /// this id with the one the row was loaded with; a mismatch rolls the transaction back and
        /// discards the edits.
        /// </summary>
        private void UpdateRequisitionMaster()
        {
            // Both values start from DateTime.Now and are overwritten only when the reader returns
            // a row.
            DateTime time2 = DateTime.Now;
            DateTime dateTime = DateTime.Now;
            string procIDText = string.Empty;
            string str = string.Empty;
            string str2 = string.Empty;
            // acwh runs inside the open transaction, looking up the row by the bv.axad(36886)
            // value of acwo.
            this.acwh.Transaction = FrmMain.pTransaction;
            this.acwh.Parameters[bv.axad(36886)].Value = this.acwo[bv.axad(36886)];
            this.acwi = this.acwh.ExecuteReader();
            if (this.acwi.Read())
            {
                try
                {
                    // dateTime is the value held by the in-memory row, time2 is column 0 from the
                    // database, and procIDText is the bv.axad(36834) value from the reader, used
                    // in the message below.
                    dateTime = (DateTime)this.acwo[bv.axad(36750)];
                    time2 = this.acwi.GetDateTime(0);
                    procIDText = this.acwi[bv.axad(36834)].ToString();
                }
                catch (Exception)
                {
                    // If any of these reads fails, for example on a DBNull cast, time2 is set
                    // equal to dateTime, so the comparison below passes.
                    time2 = dateTime;
                }
            }
            this.acwi.Close();
            // Both values are turned into text with the same bv.axad(63509) format string, so they
            // count as equal whenever that format gives the same text.
            str = time2.ToString(bv.axad(63509));
            str2 = dateTime.ToString(bv.axad(63509));
            this.acwo[bv.axad(36002)] = this.aczv.Value.Date;
            this.acwo[bv.axad(113897)] = this.adae.Value.Date;
            if (this.adak.Checked)
            {
                this.acwo[bv.axad(70021)] = bv.axad(4624);
            }
            else
            {
                this.acwo[bv.axad(70021)] = bv.axad(18218);
            }
            this.acwo[bv.axad(36219)] = false;
            this.acwo.EndEdit();
            this.acuj.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            this.acuj.Parameters[bv.axad(113916)].Value = this.acwo[bv.axad(113916)];
            this.acuj.Parameters[bv.axad(57337)].Value = this.acwo[bv.axad(57337)];
            this.acuj.Parameters[bv.axad(18157)].Value = this.acwo[bv.axad(18157)];
            this.acuj.Parameters[bv.axad(113897)].Value = this.acwo[bv.axad(113897)];
            this.acuj.Parameters[bv.axad(20400)].Value = this.acwo[bv.axad(20400)];
            this.acuj.Parameters[bv.axad(18393)].Value = this.acwo[bv.axad(18393)];
            this.acuj.Parameters[bv.axad(18279)].Value = this.acwo[bv.axad(18279)];
            this.acuj.Parameters[bv.axad(33656)].Value = this.acwo[bv.axad(33656)];
            this.acuj.Parameters[bv.axad(36002)].Value = this.acwo[bv.axad(36002)];
            this.acuj.Parameters[bv.axad(19073)].Value = this.acwo[bv.axad(19073)];
            this.acuj.Parameters[bv.axad(113893)].Value = this.acwo[bv.axad(113893)];
            this.acuj.Parameters[bv.axad(70021)].Value = this.acwo[bv.axad(70021)];
            this.acuj.Parameters[bv.axad(111349)].Value = this.acwo[bv.axad(111349)];
            this.acuj.Parameters[bv.axad(36219)].Value = this.acwo[bv.axad(36219)];
            this.acuj.Parameters[bv.axad(113808)].Value = this.acwo[bv.axad(113808)];
            this.acuj.Parameters[bv.axad(113806)].Value = this.acwo[bv.axad(113806)];
            this.acuj.Parameters[bv.axad(113796)].Value = this.acwo[bv.axad(113796)];
            this.acuj.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            this.acuj.Parameters[bv.axad(36886)].Value = this.acwo[bv.axad(36886)];
            // Only a match runs the update; an exception there goes to abortTransaction.
            if (str == str2)
            {
                try
                {
                    if (this.vIsTran)
                    {
                        this.acuj.ExecuteNonQuery();
                    }
                }
                catch (Exception exception2)
                {
                    Exception exception = exception2;
                    this.abortTransaction(exception.Message);
                }
            }
            else
            {
                // The message ends with the procIDText read from the database.
                MessageBox.Show(FrmMain.GetWord(bv.axad(63548)) + bv.axad(63537) + procIDText, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                try
                {
                    // Clearing vIsTran makes SaveRecord skip every remaining step and reject the
                    // row; a failing Rollback is ignored, and UndoChanges then runs.
                    this.vIsTran = false;
                    FrmMain.pTransaction.Rollback();
                }
                catch (Exception)
                {
                }
                this.UndoChanges();
            }
        }
    }
}
