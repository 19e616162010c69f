/*
 * Handles the form's toolbar and the save path for the current header row. Each toolbar click goes
 * through a switch to record navigation, add, restore, save, delete, print, preview or report edit
 * and delete. shm fills the command text and positional parameters of several ODBC commands.
 * SaveRecord runs a chain of checks on the current row, then opens a ReadCommitted transaction on
 * FrmMain.ConnectionStd and writes the header through InsertHeader or UpdateHeader, followed by
 * serial, split, posting and line steps, each gated by the rsn flag. Many bool fields, such as
 * rsh, rsg, rsq, rsm and rso, are shared by these methods and reset together after a successful
 * save, so a change to one path must keep them in step.
 */
namespace LorveNia
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraTab;
    using System;
    using System.Data;
    using System.Data.Odbc;
    using System.Windows.Forms;

    public partial class FrmSalesDemoSELMEZA : MDIForm
    {
        /// <summary>
        /// ODBC binds parameters by position to the placeholders in the command text, not by name,
        /// so the order of each Add must match the placeholder order in the matching LorveNiaStrings
        /// text. The declared sizes bound the length of each value, so keep them in step with the
        /// column widths.
        /// </summary>
        private void shm()
        {
            // The command text is joined from three strings, and the middle one comes from
            // FrmMain.pszFalse at run time. Only the table name is bound, so the joined text must
            // hold exactly one placeholder.
            this.rrf.CommandText = LorveNiaStrings.UpdateLastUpdatedTables + FrmMain.pszFalse + LorveNiaStrings.WHERETableName;
            this.rrf.Parameters.Add("@tableName", OdbcType.NVarChar, 15);
            // Nine parameters are bound for the insert. Two of their names come from
            // LorveNiaStrings constants instead of literals, but with positional binding only
            // their order and type decide which placeholder they fill.
            this.rrd.CommandText = LorveNiaStrings.INSERTINTOSalesMaster;
            this.rrd.Parameters.Add("@employee_id", OdbcType.NVarChar, 10);
            this.rrd.Parameters.Add("@customer_id", OdbcType.NVarChar, 40);
            this.rrd.Parameters.Add("@department_no", OdbcType.NVarChar, 15);
            this.rrd.Parameters.Add("@project_no", OdbcType.NVarChar, 15);
            this.rrd.Parameters.Add("@type_code_1", OdbcType.NVarChar, 15);
            this.rrd.Parameters.Add("@tableName", OdbcType.NVarChar, 15);
            this.rrd.Parameters.Add(LorveNiaStrings.isTax1On2, OdbcType.Bit);
            this.rrd.Parameters.Add("@pricing", OdbcType.Double);
            this.rrd.Parameters.Add(LorveNiaStrings.srtimestamp, OdbcType.DateTime);
            // rre takes the same nine value parameters as rrd, in the same order, so the two texts
            // must list their value placeholders alike.
            this.rre.CommandText = LorveNiaStrings.UPDATESalesMaster;
            this.rre.Parameters.Add("@employee_id", OdbcType.NVarChar, 10);
            this.rre.Parameters.Add("@customer_id", OdbcType.NVarChar, 40);
            this.rre.Parameters.Add("@department_no", OdbcType.NVarChar, 15);
            this.rre.Parameters.Add("@project_no", OdbcType.NVarChar, 15);
            this.rre.Parameters.Add("@type_code_1", OdbcType.NVarChar, 15);
            this.rre.Parameters.Add("@tableName", OdbcType.NVarChar, 15);
            this.rre.Parameters.Add(LorveNiaStrings.isTax1On2, OdbcType.Bit);
            this.rre.Parameters.Add("@pricing", OdbcType.Double);
            this.rre.Parameters.Add(LorveNiaStrings.srtimestamp, OdbcType.DateTime);
            // The record key is added after all nine values, so its placeholder must come last in
            // the update text, after the SET values.
            this.rre.Parameters.Add("srid", OdbcType.Int);
            this.rrc.CommandText = LorveNiaStrings.SELECTDistinctProjectNoFROMSalesMaster;
            // rrc is bound to the record key alone.
            this.rrc.Parameters.Add("srid", OdbcType.Int);
            this.rrh.CommandText = LorveNiaStrings.SELECTINFORMATIONFROMSalesMaster;
            // rrh takes four text filters and no key, in the order customer, department, project
            // and type code.
            this.rrh.Parameters.Add("@customer_id", OdbcType.NVarChar, 40);
            this.rrh.Parameters.Add("@department_no", OdbcType.NVarChar, 15);
            this.rrh.Parameters.Add("@project_no", OdbcType.NVarChar, 15);
            this.rrh.Parameters.Add("@type_code_1", OdbcType.NVarChar, 15);
            this.rrg.CommandText = LorveNiaStrings.SELECTINFORMATIONFROMSajSajDetail;
            // rrg takes two Double values and then the record key, so its text needs three
            // placeholders in that order.
            this.rrg.Parameters.Add("@tbadj", OdbcType.Double);
            this.rrg.Parameters.Add("@tsaj", OdbcType.Double);
            this.rrg.Parameters.Add("srid", OdbcType.Int);
        }

        private void ToolBar_ButtonClick(object sender, EventArgs e)
        {
            // rso is set true on every click, including the ignored click handled just below.
            this.rso = true;
            // Clicks alternate. With rsi false, a click only sets rsi true and returns, and the
            // next click clears it and runs the action. So when rsi starts false, the first and
            // third clicks are dropped and the second and fourth act.
            if (!this.rsi)
            {
                this.rsi = true;
                return;
            }
            // Before any action, rsr is cleared, the back colour goes back to rrx and every error
            // mark set on rpp by an earlier save attempt is removed.
            this.rsi = false;
            this.rsr = false;
            this.BackColor = this.rrx;
            this.rpp.Clear();
            switch (FrmMain.pToolBar)
            {
                case LorveNiaEnum.TableMovementText.MoveFirst:
                    // Each move first gives PromptSaveChanges a chance to handle pending edits,
                    // and only then changes the position of rwf's binding manager.
                    this.PromptSaveChanges();
                    this.BindingContext[this.rwf].Position = 0;
                    return;

                case LorveNiaEnum.TableMovementText.MovePrevious:
                    this.PromptSaveChanges();
                    this.BindingContext[this.rwf].Position = this.BindingContext[this.rwf].Position - 1;
                    return;

                case LorveNiaEnum.TableMovementText.MoveNext:
                    this.PromptSaveChanges();
                    this.BindingContext[this.rwf].Position = this.BindingContext[this.rwf].Position + 1;
                    return;

                case LorveNiaEnum.TableMovementText.MoveLast:
                    this.PromptSaveChanges();
                    // The last position is Count - 1. With 5 rows this asks for position 4, and
                    // with no rows it asks for -1.
                    this.BindingContext[this.rwf].Position = this.BindingContext[this.rwf].Count - 1;
                    return;

                case LorveNiaEnum.TableMovementText.RecordAdd:
                    this.PromptSaveChanges();
                    // rta keeps the header position from before the detail edit is closed. rtb
                    // takes it again afterwards, once EndCurrentEdit on rrz has succeeded.
                    this.rta = this.BindingContext[this.rwf].Position;
                    try
                    {
                        // This commits any pending edit in the detail list rrz. If that throws,
                        // the message is shown and no record is added, so rtb keeps its earlier
                        // value.
                        this.BindingContext[this.rrz].EndCurrentEdit();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        return;
                    }
                    this.rtb = this.BindingContext[this.rwf].Position;
                    this.AddRecord();
                    return;

                case LorveNiaEnum.TableMovementText.RecordRestore:
                    // rsm is cleared before CancelChanges restores the record.
                    this.rsm = false;
                    this.CancelChanges();
                    return;

                case LorveNiaEnum.TableMovementText.RecordSave:
                    // Save does nothing and shows no message while rvz has no text.
                    if (string.IsNullOrEmpty(this.rvz.Text))
                    {
                        return;
                    }
                    // The wait cursor is shown only while SaveRecord runs.
                    Cursor.Current = Cursors.WaitCursor;
                    this.SaveRecord();
                    Cursor.Current = Cursors.Default;
                    return;

                case LorveNiaEnum.TableMovementText.RecordDelete:
                    // A plain record prompt is used when the record is new (rsh), being edited
                    // (rsg) or rvz lacks focus. Only a focused rvz on an unchanged record gets the
                    // set-transactions prompt.
                    if (this.rsh || this.rsg || !this.rvz.Focused)
                    {
                        this.ruo = this.rse.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);
                    }
                    else
                    {
                        this.ruo = this.rse.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_set_transactions);
                    }
                    if (this.ruo != DialogResult.Yes)
                    {
                        return;
                    }
                    // rtf chooses the delete routine. Values other than 0, 2 and 3 end here after
                    // the user confirms, and nothing is deleted.
                    switch (this.rtf)
                    {
                        case 0:
                            this.DeleteRecord();
                            return;

                        case 2:
                            this.DeleteSerialRow();
                            return;

                        case 3:
                            this.DeleteDetailRow();
                            return;
                    }
                    return;

                case LorveNiaEnum.TableMovementText.Print:
                    // Print and preview share PrintReport, and rsv tells them apart. It is set even when
                    // there are no rows.
                    this.rsv = true;
                    if (this.rwf.Count <= 0)
                    {
                        return;
                    }
                    this.PrintReport();
                    return;

                case LorveNiaEnum.TableMovementText.Preview:
                    // Preview clears rsv, so PrintReport takes the preview branch. As with Print,
                    // the flag is set before the row count is checked.
                    this.rsv = false;
                    if (this.rwf.Count <= 0)
                    {
                        return;
                    }
                    this.PrintReport();
                    return;

                case LorveNiaEnum.TableMovementText.ReportEdit:
                    // Report editing needs rvv on its first index and an item selected in rxy.
                    // Otherwise the click is ignored.
                    if ((this.rvv.SelectedIndex != 0) || (this.rxy.SelectedIndex == -1))
                    {
                        return;
                    }
                    this.sml();
                    return;

                case LorveNiaEnum.TableMovementText.ReportDelete:
                    // A report can be deleted only on rvv's first index and while rxy holds more
                    // than one item, so the last remaining item can't be removed here.
                    if ((this.rvv.SelectedIndex == 0) && (this.rxy.Items.Count > 1))
                    {
                        this.ruo = this.rse.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_report);
                        if (this.ruo == DialogResult.Yes)
                        {
                            this.rse.DeleteReport(this.rup, this.ruq, this.rxy);
                        }
                    }
                    return;
            }
        }

        private void EditRecord()
        {
            // While sgs is true, EditRecord does nothing.
            if (!this.sgs)
            {
                // On an empty list the user is told editing is not possible and offered a new
                // record. Declining runs CancelChanges.
                if (this.rwf.Count == 0)
                {
                    this.rse.SendMessageBox(LorveNiaEnum.ErrorMessage.Cannot_edit_an_empty_database);
                    if (this.rse.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_add_new) == DialogResult.Yes)
                    {
                        this.AddRecord();
                    }
                    else
                    {
                        this.CancelChanges();
                    }
                }
                else
                {
                    // The record enters edit mode: rsq off, rsm and rsg on. rsg later picks the
                    // plain delete prompt in ToolBar_ButtonClick.
                    this.rsq = false;
                    this.rsm = true;
                    this.rsg = true;
                    // rtb remembers the row being edited.
                    this.rtb = this.BindingContext[this.rwf].Position;
                    // The toolbar is narrowed to save, restore and delete only when rvv is on its
                    // first index. Otherwise it stays as it was.
                    if (this.rvv.SelectedIndex == 0)
                    {
                        this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
                    }
                }
            }
        }

        private void AddRecord()
        {
            // The grid is enabled first, because SaveRecord disables it once the list becomes
            // empty.
            this.SetGridEnabled(true);
            // rtr starts at 1.0. With that value the project check in SaveRecord passes, and the
            // scaling of totals there leaves the amounts unchanged.
            this.rtr = 1.0;
            // rsl is true only while rvz.Select runs, so code reached during that call can tell it
            // apart from a user's selection.
            this.rsl = true;
            this.rso = false;
            this.rvz.Select();
            this.rsl = false;
            this.rsq = true;
            // rsh marks the record as new. SaveRecord uses it to choose InsertHeader over
            // UpdateHeader and to run the extra checks for new records.
            this.rsh = true;
            this.rtu = string.Empty;
            // The three detail tables of rwj are emptied before AddNew, so the new header starts
            // with no detail, serial or CS rows.
            this.rwj.SalesDetail.Clear();
            this.rwj.InventorySerial.Clear();
            this.rwj.InventoryCS.Clear();
            this.BindingContext[this.rwf].AddNew();
            // rtg keeps the position of the row that AddNew created.
            this.rtg = this.BindingContext[this.rwf].Position;
            // The new number depends on rsx and on whether FrmMain.pbDepartmentNo is set. Each of
            // the four cases calls a different GetNewNumber variant on rse, with its own code or
            // argument.
            if (this.rsx == 1)
            {
                if (FrmMain.pbDepartmentNo)
                {
                    this.rul = this.rse.GetNewNumberDep(FrmMain.pszDepartmentNo, "z640");
                }
                else
                {
                    this.rul = this.rse.GetNewNumberLo(3);
                }
            }
            else if (FrmMain.pbDepartmentNo)
            {
                this.rul = this.rse.GetNewNumberDep(FrmMain.pszDepartmentNo, "R160");
            }
            else
            {
                this.rul = this.rse.GetNewNumber("R160");
            }
            // ResetText clears rvz, and setting SelectedText then puts the new number in as its
            // whole text.
            this.rvz.ResetText();
            this.rvz.SelectedText = this.rul;
            this.rvz.Select();
            // The date, the exclusive and tax-on-total boxes and the first tab all start from
            // FrmMain defaults or fixed values, and the totals are cleared.
            this.rxv.Value = FrmMain.pdDate;
            this.ryj.Items.Clear();
            this.checkBox1.Checked = FrmMain.pbExclusive;
            this.rwl.Checked = FrmMain.pbTaxOnTotal;
            this.rxv.Value = FrmMain.pdDate;
            this.sbx.SelectedTabPageIndex = 0;
            this.ClearTotals();
            // rso goes back to true only after all defaults are set. It was cleared at the start
            // of this method.
            this.rso = true;
            this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
        }

        private void SaveRecord()
        {
            this.rsm = false;
            // The grid's open cell editor is closed and its row committed before EndCurrentEdit,
            // so a value still being typed in sbz reaches the data source.
            this.sbz.CloseEditor();
            this.sbz.UpdateCurrentRow();
            this.rvz.Select();
            this.BindingContext[this.rwf].EndCurrentEdit();
            // An existing record skips six(). A new record (rsh true) goes on only when six()
            // returns true.
            if (!this.rsh || this.six())
            {
                // The row filter on rwe is cleared so every row is visible while saving.
                this.rwe.RowFilter = "";
                // rsn starts true. Each later step runs only while it is still true, and a step
                // that clears it stops the rest of the save.
                this.rsn = true;
                // The number and the new-record flag are captured now. rsh is cleared after the
                // save, and the text of rvz can change once a row is removed, but both values are
                // still needed later.
                string transactionNo = this.rvz.Text;
                bool wasNew = this.rsh;
                this.rsq = false;
                // When nothing is selected in rwu but it has items, the first is chosen and pushed
                // into the row.
                if ((this.rwu.SelectedIndex == -1) && (this.rwu.Items.Count > 0))
                {
                    this.rwu.SelectedIndex = 0;
                    this.BindingContext[this.rwf].EndCurrentEdit();
                }
                // An empty department number is filled from FrmMain.pszDepartmentNo when
                // department numbering is on, and from FrmMain.pszLocation otherwise.
                if (string.IsNullOrEmpty(this.rwf[this.BindingContext[this.rwf].Position][LorveNiaStrings.department_no].ToString()))
                {
                    if (FrmMain.pbDepartmentNo)
                    {
                        this.rwf[this.BindingContext[this.rwf].Position][LorveNiaStrings.department_no] = FrmMain.pszDepartmentNo;
                    }
                    else
                    {
                        this.rwf[this.BindingContext[this.rwf].Position][LorveNiaStrings.department_no] = FrmMain.pszLocation;
                    }
                    this.rwf[this.BindingContext[this.rwf].Position].EndEdit();
                }
                // position is read once and used for every later read and write of the header row.
                int position = this.BindingContext[this.rwf].Position;
                // A record with a project number is refused unless rtr is exactly 1.0, and the
                // error is shown on sfb.
                if (!string.IsNullOrEmpty(this.rwf[position][LorveNiaStrings.project_no].ToString()) && (this.rtr != 1.0))
                {
                    string message = FrmMain.GetWord("pTt3518");
                    this.rpp.SetError(this.sfb, message);
                    MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    this.sfb.Focus();
                }
                else
                {
                    // For a new record, FrmMain.ShowMessageBox is called with the text of ryk
                    // before the remaining checks.
                    if (this.rsh)
                    {
                        FrmMain.ShowMessageBox(this, this.ryk.Text);
                    }
                    // rtv keeps the row's type code. InsertHeader binds it, and the posting steps
                    // pass it on.
                    this.rtv = this.rwf[position]["type_code"].ToString();
                    // A new record with no item chosen in sef is refused, and the error is marked
                    // on sef.
                    if ((this.sef.ItemIndex == -1) && this.rsh)
                    {
                        string message = FrmMain.GetWord("pTt3512");
                        this.rpp.SetError(this.sef, message);
                        MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        this.sef.Focus();
                    }
                    else if ((this.rsx == 2) && this.rse.CheckExisting(5, transactionNo))
                    {
                        string message = FrmMain.GetWord("pTt3422");
                        this.rpp.SetError(this.rvz, message);
                        MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        // The date in rxv must fall in an account period. A result of 0 refuses
                        // the save and marks rxv.
                        this.rte = FrmMain.GetAccountPeriod(this.rxv.Value);
                        if (this.rte == 0)
                        {
                            string message = FrmMain.GetWord("pTt3416");
                            this.rpp.SetError(this.rxv, message);
                            MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                        else
                        {
                            // Both header and detail edits are committed again before validation,
                            // because the steps above may have changed the header row.
                            this.BindingContext[this.rwf].EndCurrentEdit();
                            this.BindingContext[this.rrz].EndCurrentEdit();
                            // RunValidateDetails, slt and smk must each return true, in that
                            // order. If one returns false, this method stops with no further
                            // action of its own.
                            if (this.RunValidateDetails())
                            {
                                if (this.slt())
                                {
                                    if (this.smk())
                                    {
                                        // sby is detached from its data source while serial counts
                                        // are checked. Every failure branch below, and the normal
                                        // path after the transaction, binds it to rrz again.
                                        this.sby.DataSource = null;
                                        if (!this.RunValidateSerialCounts())
                                        {
                                            this.sby.DataSource = this.rrz;
                                        }
                                        else if (this.RunCheckSplitTotals())
                                        {
                                            // sju runs before the totals are copied, and the row
                                            // then gets rtj, rth, rtl and the sum rtn + rto.
                                            this.sju();
                                            this.rwf[position][LorveNiaStrings.round_off] = this.rtj;
                                            this.rwf[position][LorveNiaStrings.tax_amount] = this.rth;
                                            this.rwf[position][LorveNiaStrings.discount] = this.rtl;
                                            this.rwf[position][LorveNiaStrings.working_amount] = this.rtn + this.rto;
                                            // A new record saved under department numbering by a
                                            // non-supervisor gets the current employee id,
                                            // whatever was in the row.
                                            if (wasNew && FrmMain.pbDepartmentNo && !FrmMain.pbIsSupervisor)
                                            {
                                                this.rwf[position][LorveNiaStrings.employee_id] = FrmMain.psEmployee_id;
                                            }
                                            this.rwf[position].EndEdit();
                                            this.ruk = transactionNo;
                                            this.rti = this.rth;
                                            // From here the fields are scaled by rtr and rounded
                                            // to FrmMain.piDecimal places. With rtr 1.25 and rtn
                                            // 80.00 at 2 decimals, rtn becomes 100.00. The header
                                            // row keeps the unscaled values written above, and rti
                                            // keeps the unscaled tax.
                                            this.rtn = Math.Round((double) (this.rtn * this.rtr), FrmMain.piDecimal, FrmMain.pMRound);
                                            this.rto = Math.Round((double) (this.rto * this.rtr), FrmMain.piDecimal, FrmMain.pMRound);
                                            this.rtl = Math.Round((double) (this.rtl * this.rtr), FrmMain.piDecimal, FrmMain.pMRound);
                                            this.rth = Math.Round((double) (this.rth * this.rtr), FrmMain.piDecimal, FrmMain.pMRound);
                                            // When rsx is 2, a scaled tax of zero or less is
                                            // refused unless sfe is checked.
                                            if (((this.rsx == 2) && (this.rth <= 0.0)) && !this.sfe.Checked)
                                            {
                                                this.sby.DataSource = this.rrz;
                                                this.rse.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_Amount);
                                            }
                                            else
                                            {
                                                // The timestamp is fetched once, before the
                                                // transaction. InsertHeader binds the same value,
                                                // and it is written to the row after commit.
                                                FrmMain.pdTimeStamp = this.rse.GetTimeStamp();
                                                // The connection is opened only when closed and is
                                                // closed again after the commit or cancel below.
                                                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                                                {
                                                    FrmMain.ConnectionStd.Open();
                                                }
                                                // The transaction is kept in FrmMain.pTransaction.
                                                // Each command must get it as its Transaction before
                                                // it runs, as done for rqd, rqw, rqe, rqy and rqr.
                                                FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
                                                // rsa is the current DataRowView. InsertHeader both
                                                // writes to it and reads its values into parameters.
                                                this.rsa = (DataRowView) this.BindingContext[this.rwf].Current;
                                                if (this.rsh)
                                                {
                                                    this.rqd.Transaction = FrmMain.pTransaction;
                                                    this.rqw.Transaction = FrmMain.pTransaction;
                                                    this.InsertHeader();
                                                }
                                                else
                                                {
                                                    this.rqe.Transaction = FrmMain.pTransaction;
                                                    this.UpdateHeader();
                                                }
                                                // The serial, split and posting steps each check rsn
                                                // again, so a failure in one skips the rest.
                                                if (this.rsn)
                                                {
                                                    this.SaveSerialLines();
                                                }
                                                if (this.rsn)
                                                {
                                                    this.SaveSplit();
                                                }
                                                if (this.rsn)
                                                {
                                                    // The posting work runs only when ryk is checked.
                                                    // rsx chooses between PostStock and
                                                    // CalculateLineAmounts, and between SaveItemLines
                                                    // and the void, posted-header and group inserts.
                                                    if (this.ryk.Checked)
                                                    {
                                                        if (this.rsx == 1)
                                                        {
                                                            this.PostStock();
                                                        }
                                                        else
                                                        {
                                                            this.CalculateLineAmounts();
                                                        }
                                                        if (this.rsn)
                                                        {
                                                            this.sls();
                                                        }
                                                        if (this.rsx == 1)
                                                        {
                                                            this.SaveItemLines();
                                                        }
                                                        else
                                                        {
                                                            this.InsertVoidLines(transactionNo);
                                                            this.rqy.Transaction = FrmMain.pTransaction;
                                                            this.InsertPostedHeader(transactionNo, this.rtv, this.rwf[position][LorveNiaStrings.customer_id].ToString());
                                                            if (this.rsn)
                                                            {
                                                                this.SaveGroup(this.rth, this.rtv);
                                                            }
                                                        }
                                                        this.rqr.Transaction = FrmMain.pTransaction;
                                                        // SaveTrans also needs FrmMain.pbIsUpdateAC.
                                                        if (this.rsn && FrmMain.pbIsUpdateAC)
                                                        {
                                                            this.SaveTrans();
                                                        }
                                                    }
                                                    // SaveLines runs whenever rsn survived the split
                                                    // step, whether or not ryk is checked.
                                                    this.SaveLines();
                                                }
                                                if (this.rsn)
                                                {
                                                    // If commit fails, an existing record is restored
                                                    // with CancelChanges. A new record is left on screen.
                                                    try
                                                    {
                                                        FrmMain.pTransaction.Commit();
                                                        // The timestamp is written to the row only after
                                                        // Commit has succeeded.
                                                        this.rwf[position][LorveNiaStrings.srtimestamp] = FrmMain.pdTimeStamp;
                                                        this.rwf[position].EndEdit();
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        this.ErrMsg(ex.Message);
                                                        if (!this.rsh)
                                                        {
                                                            this.CancelChanges();
                                                        }
                                                    }
                                                }
                                                else if (!this.rsh)
                                                {
                                                    this.CancelChanges();
                                                }
                                                FrmMain.ConnectionStd.Close();
                                                // sby is bound to rrz again after the connection
                                                // closes, whatever the save's result.
                                                this.sby.DataSource = this.rrz;
                                                if (this.rsn)
                                                {
                                                    if (this.ryk.Checked)
                                                    {
                                                        // A record saved with ryk checked is removed from
                                                        // the list. rvz then selects whichever row the
                                                        // binding manager lands on, if one remains.
                                                        int currentPosition = this.BindingContext[this.rwf].Position;
                                                        this.BindingContext[this.rwf].RemoveAt(currentPosition);
                                                        currentPosition = this.BindingContext[this.rwf].Position;
                                                        if (currentPosition >= 0)
                                                        {
                                                            this.rvz.SelectedIndex = currentPosition;
                                                        }
                                                    }
                                                    // AcceptChanges marks every row of the table as
                                                    // unchanged, so later edits compare against the
                                                    // saved state.
                                                    this.rwf.Table.AcceptChanges();
                                                    if (this.rwf.Count == 0)
                                                    {
                                                        try
                                                        {
                                                            // Any exception from clearing the detail table is
                                                            // swallowed. The totals are still cleared, the grid
                                                            // disabled and ryk unchecked.
                                                            this.rrz.Table.Clear();
                                                        }
                                                        catch
                                                        {
                                                        }
                                                        this.ClearTotals();
                                                        this.SetGridEnabled(false);
                                                        this.ryk.Checked = false;
                                                    }
                                                    else
                                                    {
                                                        // FillTable is called with the text rvz now shows,
                                                        // which after a removal belongs to the newly
                                                        // selected row.
                                                        this.FillTable(this.rvz.Text);
                                                        // After saving a new record, CancelEdit also runs.
                                                        if (wasNew)
                                                        {
                                                            this.CancelEdit();
                                                        }
                                                        this.FormatAmountTextBoxes();
                                                    }
                                                    // All edit-state flags go back to their browse
                                                    // values in one block, and rso is true again.
                                                    this.rsh = false;
                                                    this.rsg = false;
                                                    this.rsq = false;
                                                    this.rsm = true;
                                                    this.rsr = false;
                                                    this.rss = false;
                                                    this.rst = false;
                                                    this.rso = true;
                                                    // SendKeys.Flush processes the waiting window
                                                    // messages before rvz takes focus.
                                                    SendKeys.Flush();
                                                    this.rvz.Select();
                                                    // The toolbar is refreshed with the state held in
                                                    // rrw.
                                                    this.RefreshToolbar(this.rrw);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            this.sby.DataSource = this.rrz;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private void InsertHeader()
        {
            // Form values are written into rsa first, so the parameter block below reads them from
            // the row. Dates drop their time part, and date_promised takes the same date as date.
            this.rsa[LorveNiaStrings.date] = this.rxv.Value.Date;
            this.rsa[LorveNiaStrings.date_required] = this.sej.Value.Date;
            this.rsa[LorveNiaStrings.date_promised] = this.rxv.Value.Date;
            this.rsa[LorveNiaStrings.ReadyToPost] = this.ryk.Checked;
            this.rsa[LorveNiaStrings.home_currency_id] = this.rtt;
            this.rsa[LorveNiaStrings.foreign_exchange_rate] = this.rtr;
            this.rsa.EndEdit();
            // This parameter and ReadyToPost are taken from FrmMain and the form, not from the
            // row.
            this.rqd.Parameters["@employee_id"].Value = FrmMain.psEmployee_id;
            this.rqd.Parameters[LorveNiaStrings.ReadyToPost].Value = this.ryk.Checked;
            // type_code is bound from rtv, which SaveRecord read from the row before the checks.
            this.rqd.Parameters["type_code"].Value = this.rtv;
            // Most remaining parameters are looked up by name and copied straight from the row.
            // Each name must exist in rqd's collection, or the lookup throws outside the try
            // block.
            this.rqd.Parameters[LorveNiaStrings.department_no].Value = this.rsa[LorveNiaStrings.department_no];
            this.rqd.Parameters[LorveNiaStrings.memo].Value = this.rsa[LorveNiaStrings.memo];
            this.rqd.Parameters[LorveNiaStrings.ref_no].Value = this.rsa[LorveNiaStrings.ref_no];
            this.rqd.Parameters[LorveNiaStrings.address].Value = this.rsa[LorveNiaStrings.address];
            this.rqd.Parameters[LorveNiaStrings.comment].Value = this.rsa[LorveNiaStrings.comment];
            this.rqd.Parameters[LorveNiaStrings.date_required].Value = this.rsa[LorveNiaStrings.date_required];
            this.rqd.Parameters[LorveNiaStrings.email_address].Value = this.rsa[LorveNiaStrings.email_address];
            this.rqd.Parameters[LorveNiaStrings.fax_number].Value = this.rsa[LorveNiaStrings.fax_number];
            this.rqd.Parameters[LorveNiaStrings.date_promised].Value = this.rsa[LorveNiaStrings.date_promised];
            this.rqd.Parameters[LorveNiaStrings.received].Value = this.rsa[LorveNiaStrings.received];
            this.rqd.Parameters[LorveNiaStrings.credit_card_no].Value = this.rsa[LorveNiaStrings.credit_card_no];
            this.rqd.Parameters[LorveNiaStrings.expiry_date].Value = this.rsa[LorveNiaStrings.expiry_date];
            this.rqd.Parameters[LorveNiaStrings.isTax1On2].Value = this.rsa[LorveNiaStrings.isTax1On2];
            this.rqd.Parameters[LorveNiaStrings.tax_amount].Value = this.rsa[LorveNiaStrings.tax_amount];
            this.rqd.Parameters[LorveNiaStrings.customer_id].Value = this.rsa[LorveNiaStrings.customer_id];
            this.rqd.Parameters[LorveNiaStrings.employee_id].Value = this.rsa[LorveNiaStrings.employee_id];
            this.rqd.Parameters[LorveNiaStrings.status].Value = this.rsa[LorveNiaStrings.status];
            this.rqd.Parameters[LorveNiaStrings.date].Value = this.rsa[LorveNiaStrings.date];
            this.rqd.Parameters[LorveNiaStrings.round_off].Value = this.rsa[LorveNiaStrings.round_off];
            this.rqd.Parameters[LorveNiaStrings.salesman_id].Value = this.rsa[LorveNiaStrings.salesman_id];
            this.rqd.Parameters[LorveNiaStrings.tableName].Value = this.rsa[LorveNiaStrings.tableName];
            this.rqd.Parameters[LorveNiaStrings.discount].Value = this.rsa[LorveNiaStrings.discount];
            this.rqd.Parameters[LorveNiaStrings.city].Value = this.rsa[LorveNiaStrings.city];
            this.rqd.Parameters[LorveNiaStrings.postal_code].Value = this.rsa[LorveNiaStrings.postal_code];
            this.rqd.Parameters[LorveNiaStrings.home_currency_id].Value = this.rsa[LorveNiaStrings.home_currency_id];
            this.rqd.Parameters[LorveNiaStrings.province].Value = this.rsa[LorveNiaStrings.province];
            this.rqd.Parameters[LorveNiaStrings.country_id].Value = this.rsa[LorveNiaStrings.country_id];
            this.rqd.Parameters[LorveNiaStrings.contact_id].Value = this.rsa[LorveNiaStrings.contact_id];
            this.rqd.Parameters[LorveNiaStrings.pay_method].Value = this.rsa[LorveNiaStrings.pay_method];
            this.rqd.Parameters[LorveNiaStrings.second_tax_amount].Value = this.rsa[LorveNiaStrings.second_tax_amount];
            this.rqd.Parameters[LorveNiaStrings.tax_id1].Value = this.rsa[LorveNiaStrings.tax_id1];
            this.rqd.Parameters[LorveNiaStrings.tax_id2].Value = this.rsa[LorveNiaStrings.tax_id2];
            this.rqd.Parameters[LorveNiaStrings.tax_on_total].Value = this.rsa[LorveNiaStrings.tax_on_total];
            this.rqd.Parameters[LorveNiaStrings.tax_id_freight].Value = this.rsa[LorveNiaStrings.tax_id_freight];
            this.rqd.Parameters[LorveNiaStrings.pi_amount].Value = this.rsa[LorveNiaStrings.pi_amount];
            this.rqd.Parameters[LorveNiaStrings.working_amount].Value = this.rsa[LorveNiaStrings.working_amount];
            this.rqd.Parameters["freight"].Value = this.rsa["freight"];
            this.rqd.Parameters[LorveNiaStrings.ship_via].Value = this.rsa[LorveNiaStrings.ship_via];
            this.rqd.Parameters[LorveNiaStrings.project_no].Value = this.rsa[LorveNiaStrings.project_no];
            this.rqd.Parameters[LorveNiaStrings.foreign_exchange_rate].Value = this.rsa[LorveNiaStrings.foreign_exchange_rate];
            this.rqd.Parameters[LorveNiaStrings.payment_term].Value = this.rsa[LorveNiaStrings.payment_term];
            this.rqd.Parameters[LorveNiaStrings.exclusive].Value = this.rsa[LorveNiaStrings.exclusive];
            this.rqd.Parameters[LorveNiaStrings.pi_tax_amount].Value = this.rsa[LorveNiaStrings.pi_tax_amount];
            this.rqd.Parameters[LorveNiaStrings.customer_po].Value = this.rsa[LorveNiaStrings.customer_po];
            this.rqd.Parameters[LorveNiaStrings.ship_to_address].Value = this.rsa[LorveNiaStrings.ship_to_address];
            this.rqd.Parameters[LorveNiaStrings.last_name].Value = this.rsa[LorveNiaStrings.last_name];
            this.rqd.Parameters[LorveNiaStrings.first_name].Value = this.rsa[LorveNiaStrings.first_name];
            this.rqd.Parameters[LorveNiaStrings.middle_name].Value = this.rsa[LorveNiaStrings.middle_name];
            this.rqd.Parameters[LorveNiaStrings.phone1].Value = this.rsa[LorveNiaStrings.phone1];
            this.rqd.Parameters[LorveNiaStrings.phone2].Value = this.rsa[LorveNiaStrings.phone2];
            this.rqd.Parameters[LorveNiaStrings.phone3].Value = this.rsa[LorveNiaStrings.phone3];
            // CreatedBy, project_departmentno and the timestamp come from FrmMain values, not from
            // the row.
            this.rqd.Parameters[LorveNiaStrings.CreatedBy].Value = FrmMain.psEmployee_id;
            this.rqd.Parameters[LorveNiaStrings.project_departmentno].Value = FrmMain.pszDepartmentNo;
            this.rqd.Parameters[LorveNiaStrings.srtimestamp].Value = FrmMain.pdTimeStamp;
            try
            {
                // The parameters are filled even when rsn is false, but the insert and the key
                // read run only while it is true.
                if (this.rsn)
                {
                    this.rqd.ExecuteNonQuery();
                    this.rqw.Parameters[LorveNiaStrings.tableName].Value = this.rsa[LorveNiaStrings.tableName];
                    this.rqw.Parameters[LorveNiaStrings.srtimestamp].Value = FrmMain.pdTimeStamp;
                    // rqw returns the new record's key. Its result is turned into a string and
                    // parsed as an int into srid, so a null or non-numeric result raises an
                    // exception that the catch below reports.
                    this.rsa["srid"] = int.Parse(this.rqw.ExecuteScalar().ToString());
                    this.rsa.EndEdit();
                }
            }
            catch (Exception ex)
            {
                // Any failure in the insert, the key read or the parse is reported through ErrMsg.
                this.ErrMsg(ex.Message);
            }
        }
    }
}
