/*
 * Runs the toolbar commands of a sales voucher form and the save routine behind them.
 * ToolBar_ButtonClick reads FrmMain.pToolBar and either moves the binding position over ajzt,
 * starts a new record, saves, deletes, prints or previews, or edits and deletes reports, choosing
 * the target by the selected tab. SaveRecord checks the header and detail rows and converts the
 * totals by the exchange rate. It then inserts or updates the header and writes the serial,
 * inventory, journal and accounting steps inside one transaction on FrmMain.ConnectionStd,
 * committing only while ajvy stays true. aklj sets the SQL text and the ordered parameter lists of
 * the ODBC commands. Mode flags such as ajvs, ajvr, ajvx and ajvz are shared by these methods and
 * are reset to browse state after a successful save.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using System.Data;
using System.Data.Odbc;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGauges.Core.Model;
using System.Data.SqlClient;
using DevExpress.XtraGauges.Core.Custom;
using DevExpress.XtraPivotGrid;

namespace LorveNia
{
    public partial class FrmSalesRTCS : MDIForm
    {

        /// <summary>
        /// Sets the command text and parameters for the list, insert, update, delete, subject
        /// lookup and single-voucher load commands. OdbcCommand binds "?" markers by position, so
        /// the order of the Add calls decides which value fills which column, whatever the
        /// parameter names are. Add appends, so each command's parameters are built up by a single
        /// run of this method.
        /// </summary>
        private void aklj()
        {
            // Lists vouchers of one department whose Open_Sales_RTCS equals FrmMain.pszFalse, in
            // voucher-number order. That value is concatenated into the SQL, while the department
            // is bound through the single marker.
            ajuq.CommandText = "SELECT Sales_RTCS_No, Sales_RTCS_ID AS memberValue, Subject FROM Sales_RTCS WHERE Open_Sales_RTCS=" + FrmMain.pszFalse + " AND Department_No=? ORDER BY Sales_RTCS_No";

            #region INSERT SQL
            // This is the only parameter of ajuq and fills its one Department_No marker.
            ajuq.Parameters.Add("Department_No", OdbcType.NVarChar, 15);

            // Insert
            ajuo.CommandText = "INSERT INTO Sales_RTCS (Sales_RTCS_ID,Sales_RTCS_No,Employee_ID,Department_No,Customer_Supplier_ID,Reason_Type,Branch,Ref_No,Writing_Date,Open_Sales_RTCS,Total_Amount," +
                "Total_Quantity,Time_Stamp) VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?)";
            // Thirteen parameters for the thirteen markers, in column order. For example, the
            // fourth one feeds Department_No and the tenth feeds Open_Sales_RTCS, whatever their
            // names say.
            ajuo.Parameters.Add("@Sales_RTCS_ID", OdbcType.NVarChar, 10);
            ajuo.Parameters.Add("@@Sales_RTCS_No", OdbcType.NVarChar, 40);
            ajuo.Parameters.Add("@Employee_ID", OdbcType.NVarChar, 15);
            ajuo.Parameters.Add("@Available_AB", OdbcType.NVarChar, 15);
            ajuo.Parameters.Add("@Available_CR", OdbcType.NVarChar, 15);
            ajuo.Parameters.Add("Department_No", OdbcType.NVarChar, 15);
            ajuo.Parameters.Add("Branch", OdbcType.NVarChar);
            ajuo.Parameters.Add("Ref_No", OdbcType.NVarChar);
            ajuo.Parameters.Add("Writing_Date", OdbcType.DateTime);
            ajuo.Parameters.Add("Exclusive", OdbcType.Bit);
            ajuo.Parameters.Add("@Total_Amount", OdbcType.Double);
            ajuo.Parameters.Add("Total_Quantity", OdbcType.Double);
            ajuo.Parameters.Add("Time_Stamp", OdbcType.DateTime);

            // Update
            ajup.CommandText = "UPDATE Sales_RTCS SET Sales_RTCS_ID=?,Sales_RTCS_No=?,Employee_ID=?,Department_No=?,Customer_Supplier_ID=?,Reason_Type=?,Branch=?,Ref_No=?,Writing_Date=?, " +
                "Open_Sales_RTCS=?,Total_Amount=?,Total_Quantity=?,Time_Stamp=? WHERE Sales_RTCS_ID = ?";
            // Fourteen parameters: the first thirteen match the SET list in order, and the last
            // one fills the WHERE Sales_RTCS_ID marker.
            ajup.Parameters.Add("@Sales_RTCS_ID", OdbcType.NVarChar, 10);
            ajup.Parameters.Add("@@Sales_RTCS_No", OdbcType.NVarChar, 40);
            ajup.Parameters.Add("@Employee_ID", OdbcType.NVarChar, 15);
            ajup.Parameters.Add("@Available_AB", OdbcType.NVarChar, 15);
            ajup.Parameters.Add("@Available_CR", OdbcType.NVarChar, 15);
            ajup.Parameters.Add("Department_No", OdbcType.NVarChar, 15);
            ajup.Parameters.Add("Branch", OdbcType.NVarChar);
            ajup.Parameters.Add("Ref_No", OdbcType.NVarChar);
            ajup.Parameters.Add("Writing_Date", OdbcType.DateTime);
            ajup.Parameters.Add("Exclusive", OdbcType.Bit);
            ajup.Parameters.Add("@Total_Amount", OdbcType.Double);
            ajup.Parameters.Add("Total_Quantity", OdbcType.Double);
            ajup.Parameters.Add("Time_Stamp", OdbcType.DateTime);
            ajup.Parameters.Add("Sales_RTCS_ID", OdbcType.Int);

            // Delete
            ajun.CommandText = "DELETE FROM Sales_RTCS WHERE Sales_RTCS_ID=?";
            // Deletes one voucher header by its ID, which is bound as an integer.
            ajun.Parameters.Add("Sales_RTCS_ID", OdbcType.Int);

            // Returns at most five subjects matching a LIKE pattern, grouped by customer or
            // supplier and subject. HAVING limits the groups to one customer or supplier and to an
            // earliest writing date different from the bound value.
            ajus.CommandText = "SELECT Top 5 Subject FROM Sales_RTCS WHERE Sales_RTCS.Subject LIKE ? AND Sales_RTCS_No>'0' GROUP BY customer_supplier_id,subject  " +
                "HAVING Sales_RTCS.customer_supplier_ID=? AND MIN (Writing_Date) <> ? ORDER BY Subject";
            ajus.Parameters.Add("@@Sales_RTCS_No", OdbcType.NVarChar, 40);
            ajus.Parameters.Add("@Employee_ID", OdbcType.NVarChar, 15);
            ajus.Parameters.Add("@Available_AB", OdbcType.NVarChar, 15);
            ajus.Parameters.Add("@Available_CR", OdbcType.NVarChar, 15);

            // Loads one voucher with names from the employee, customer or supplier, reason and
            // branch chart, currency and user tables. The joins are written as WHERE equalities,
            // so a voucher with no matching row in any one of these tables returns no row at all.
            ajur.CommandText = "SELECT Sales_RTCS_ID,Sales_RTCS_No,X.Employee_ID,Employee_Name,Department_No,Customer_Supplier_ID,Customer_Supplier_Name,Subject,Reason_Type," +
                "CA.Account_Title AS Account_Title_Reason_Type,Other_Reason,Branch,CDS.Account_Title AS Account_Title_Branch,Ref_No,Writing_Date,Open_Sales_RTCS,Total_Amount,Total_Quantity, " +
                "X.Currency_ID,C.Currency_Name,X.Exchange_Rate,X.Remarks,X.User_ID,U.User_Name,X.Time_Stamp FROM Sales_RTCS as X,Employee as E,Customer_Supplier as CS," +
                "Chart_Other as CA,Chart_Other_Sub as CDS,Currency as C,User_Account as U WHERE X.Employee_ID=E.Employee_ID AND X.Customer_Supplier_ID=CS.Customer_Supplier_ID AND " +
                "X.Reason_Type=CA.Chart_Other_No AND X.Branch=CDS.Chart_Other_No AND X.Currency_ID=C.Currency_ID AND " +
                "X.User_ID=U.User_ID AND X.Sales_RTCS_ID = ?";
            ajur.Parameters.Add("@Exchange_Rate", OdbcType.Double);
            ajur.Parameters.Add("@Amount", OdbcType.Double);
            ajur.Parameters.Add("Sales_RTCS_ID", OdbcType.Int);
            #endregion
        }

        /// <summary>
        /// Runs the command chosen on the main toolbar against this form. It resets the form colour
        /// and clears the error marks left by earlier checks before dispatching.
        /// </summary>
        private void ToolBar_ButtonClick(object sender, EventArgs e)
        {
            // ajvz is set even on the calls that the toggle below skips.
            ajvz = true;
            // The handler acts only on every second call. A call that finds ajvt false sets it and
            // returns, and the next call clears it and carries on.
            if (!ajvt)
            {
                ajvt = true;
                return;
            }
            ajvt = false;

            // Restores the normal background colour from ajvm before any command runs.
            BackColor = ajvm;

            // Clearing ajtd removes the error icons that SaveRecord sets on fields that failed its
            // checks.
            ajwe = false;
            ajtd.Clear();
            switch (FrmMain.pToolBar)
            {
                // Each move first calls DialogAction and then sets the binding position. The
                // binding manager keeps the position inside the list, so Previous on the first row
                // stays there.
                case LorveNiaEnum.TableMovementText.MoveFirst:
                    DialogAction();
                    BindingContext[ajzt].Position = 0;
                    break;

                case LorveNiaEnum.TableMovementText.MovePrevious:
                    DialogAction();
                    BindingContext[ajzt].Position = (BindingContext[ajzt].Position - 1);
                    break;
                case LorveNiaEnum.TableMovementText.MoveNext:
                    DialogAction();
                    BindingContext[ajzt].Position = (BindingContext[ajzt].Position + 1);
                    break;

                case LorveNiaEnum.TableMovementText.MoveLast:
                    DialogAction();
                    BindingContext[ajzt].Position = (BindingContext[ajzt].Count - 1);
                    break;

                // Keeps the header position in ajwm and commits any pending detail edit. If that
                // commit throws, the message is shown and the add is dropped, so no new row is
                // created on top of an invalid detail.
                case LorveNiaEnum.TableMovementText.RecordAdd:
                    DialogAction();
                    ajwa = false;
                    ajwm = BindingContext[ajzt].Position;
                    try
                    {
                        BindingContext[ajvo].EndCurrentEdit();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        return;
                    }
                    // ajwn holds the position after the detail commit, that is, the record that
                    // was showing before the new row is added.
                    ajwn = BindingContext[ajzt].Position;
                    AddRecord();
                    break;

                // Clears ajvx and then lets CustomerCancel undo the add or edit that is in
                // progress.
                case LorveNiaEnum.TableMovementText.RecordRestore:
                    ajvx = false;
                    CustomerCancel();
                    break;

                case LorveNiaEnum.TableMovementText.RecordSave:
                    // Saves only when ajzk holds a voucher number, which AddRecord fills in for
                    // new records. The wait cursor shows for the length of the save.
                    if (!string.IsNullOrEmpty(ajzk.Text))
                    {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                        SaveRecord();
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    }
                    break;

                case LorveNiaEnum.TableMovementText.RecordDelete:
                    // The non-short-circuit | tests every flag. The plain record prompt is used
                    // while adding (ajvs), while editing (ajvr), or when ajzk does not have focus.
                    // Otherwise the prompt asks about deleting a set of transactions.
                    if (ajvs | ajvr | !ajzk.Focused)
                        ajxx = ajvq.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);
                    else
                        ajxx = ajvq.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_set_transactions);

                    // After a Yes, ajws picks what is removed: 0 deletes the record, 2 removes a
                    // serial and 3 removes a payment. Any other value leaves without deleting
                    // anything.
                    if (ajxx == System.Windows.Forms.DialogResult.Yes)
                        switch (ajws)
                        {
                            case 0:
                                DeleteRecord();
                                break;

                            case 2:
                                RemoveSerial();
                                break;

                            case 3:
                                RemovePayment();
                                break;

                            default:
                                return;
                        }
                    break;

                // Print and Preview differ on tab 0 only in ajwi, which is true here and false in
                // Preview. On tab 4, akjd's selected page decides whether akfm or akjf is printed.
                case LorveNiaEnum.TableMovementText.Print:
                    ajwi = true;
                    if (ajzg.SelectedIndex == 0)
                    {
                        // A report is produced only when ajzt has at least one record.
                        if (ajzt.Count > 0)
                            PrintReport();
                    }
                    else if (ajzg.SelectedIndex == 4)
                    {
                        if (akjd.SelectedTabPageIndex == 0)
                            akfm.Print();
                        else
                            akjf.Print();
                    }
                    break;

                case LorveNiaEnum.TableMovementText.Preview:
                    ajwi = false;
                    if (ajzg.SelectedIndex == 0)
                    {
                        if (ajzt.Count > 0)
                            PrintReport();
                    }
                    else if (ajzg.SelectedIndex == 4)
                    {
                        if (akjd.SelectedTabPageIndex == 0)
                            akfm.ShowPrintPreview();
                        else
                            akjf.ShowPrintPreview();
                    }
                    break;

                case LorveNiaEnum.TableMovementText.ReportEdit:
                    // The single & evaluates both sides. The report editor opens only on tab 0
                    // with a report selected in akbn.
                    if (ajzg.SelectedIndex == 0 & akbn.SelectedIndex != -1)
                        ReportGenerate();
                    break;

                case LorveNiaEnum.TableMovementText.ReportDelete:
                    if (ajzg.SelectedIndex == 0)
                    {
                        // A report can be deleted only while akbn holds more than one item, so
                        // this path always leaves at least one report.
                        if (akbn.Items.Count > 1)
                        {
                            ajxx = ajvq.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_report);
                            if (ajxx == System.Windows.Forms.DialogResult.Yes)
                                ajvq.DeleteReport(ajxy, ajxz, akbn);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Puts the current voucher into edit mode, or offers to add one when there are none.
        /// Nothing happens while akkv is set.
        /// </summary>
        private void EditRecord()
        {
            if (akkv) return;

            // Resolves creating Next Transaction when there are no transaction
            if (ajzt.Count == 0)
            {
                // With an empty list there is nothing to edit. Answering No cancels through
                // CustomerCancel, and Yes starts a new record instead.
                ajvq.SendMessageBox(LorveNiaEnum.ErrorMessage.No_Record_Found);
                ajxx = ajvq.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_add_new);
                if (ajxx != System.Windows.Forms.DialogResult.Yes)
                {
                    CustomerCancel();
                    return;
                }
                AddRecord();
                return;
            }

            // Edit mode sets ajvr and ajvx and clears ajwc and ajwa. ajvs stays as it was, so
            // SaveRecord takes its update path for this record.
            ajwc = false;
            ajvx = true;
            ajwa = false;
            ajvr = true;
            // Remembers the edited record's position in ajwn.
            ajwn = BindingContext[ajzt].Position;

            // The toolbar is narrowed to Save, Restore and Delete only when the first tab is
            // showing.
            if (ajzg.SelectedIndex == 0) RefreshColor(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
        }

        /// <summary>
        /// Appends a blank voucher row, gives it a new number and resets the entry controls to the
        /// defaults from FrmMain. ajvs is set, so SaveRecord will insert it as a new header.
        /// </summary>
        private void AddRecord()
        {
            ChangeGridState(true);
            ajvs = true;

            // ajvw is raised only around the ajzk.Select call, and ajvz stays false until the
            // setup below ends.
            ajvw = true;
            ajvz = false;

            ajzk.Select();

            ajvw = false;
            ajwc = true;
            ajxh = string.Empty;
            // The detail, serial and CS tables in ajzx are emptied before AddNew, so the new
            // voucher starts with no lines.
            ajzx.SalesDetail.Clear();
            ajzx.InventorySerial.Clear();
            ajzx.InventoryCS.Clear();
            BindingContext[ajzt].AddNew();

            // ajwt keeps the position of the new row.
            ajwt = BindingContext[ajzt].Position;

            // Department numbering draws the next Sales_RTCS_No for FrmMain.pszDepartmentNo.
            // Otherwise the number comes from GetNewNumberLo(3).
            if (FrmMain.pbDepartmentNo)
            {
                ajxv = ajvq.GetNewNumberDep(FrmMain.pszDepartmentNo, "Sales_RTCS_No");
            }
            else
            {
                ajxv = ajvq.GetNewNumberLo(3);
            }

            // Resetting the text first makes SelectedText hold only the new number, which the
            // RecordSave check reads later.
            ajzk.ResetText();
            ajzk.SelectedText = ajxv;

            ajzk.Select();

            akbj.Value = FrmMain.pdDate;
            akbk.Value = FrmMain.pdDate;

            // akby's items are cleared so that nothing from the previous voucher carries over.
            akby.Items.Clear();

            // Exclusive and tax-on-total start from the global defaults in FrmMain.
            checkBox1.Checked = FrmMain.pbExclusive;
            ajzz.Checked = FrmMain.pbTaxOnTotal;

            akbj.Value = FrmMain.pdDate;
            akbk.Value = FrmMain.pdDate;

            // The entry form opens on its first tab page.
            akgg.SelectedTabPageIndex = 0;

            // A new voucher starts at exchange rate 1, so the multiplications in SaveRecord leave
            // amounts unchanged until a rate is set.
            ajxe = 1;

            // Running totals are zeroed for the empty voucher.
            ClearTotals();

            ajvz = true;

            // While adding, the toolbar offers only Save, Restore and Delete.
            RefreshColor(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
        }

        /// <summary>
        /// Checks, converts and writes the current voucher. Any failed check returns before the
        /// transaction starts. After BeginTransaction, each step runs only while ajvy is still
        /// true, and ajvy decides at the end between commit and discarding the row edits.
        /// </summary>
        private void SaveRecord()
        {
            // Clears the row filter on ajzs so every row in it is visible again.
            ajzs.RowFilter = "";
            ajvx = false;
            // ajvy starts true and acts as the success flag for the rest of the save.
            ajvy = true;

            // psCRef keeps the JV number as typed. psCRefNew is filled only when a new JV number
            // is drawn below.
            ajxu = ajzq.Text.Trim();
            string psCRef = ajzq.Text.Trim();
            string psCRefNew = "";
            ajwc = false;

            // When akai has items but none is selected, the first item is picked.
            if (akai.SelectedIndex == -1 & akai.Items.Count > 0) akai.SelectedIndex = 0;

            // Moving focus to ajzk before EndCurrentEdit pushes the values of the bound controls
            // into the current row.
            ajzk.Select();
            BindingContext[ajzt].EndCurrentEdit();

            // DBNull.ToString() gives an empty string, so a null Branch is filled too. It gets the
            // department number in department mode and the location otherwise.
            if (string.IsNullOrEmpty(ajzt[BindingContext[ajzt].Position]["Branch"].ToString()))
            {
                if (FrmMain.pbDepartmentNo)
                    ajzt[BindingContext[ajzt].Position]["Branch"] = FrmMain.pszDepartmentNo;
                else
                    ajzt[BindingContext[ajzt].Position]["Branch"] = FrmMain.pszLocation;

                ajzt[BindingContext[ajzt].Position].EndEdit();
            }

            int index = BindingContext[ajzt].Position;
            // With warnings on and akbz unchecked, the user is asked whether to close the voucher
            // now. Yes ticks akbz and sets Open_Sales_RTCS on the row.
            if (akbz.Checked == false && FrmMain.pbIsWarningOn)
                if (ajvq.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_close_now) == System.Windows.Forms.DialogResult.Yes)
                {
                    akbz.Checked = true;
                    ajzt[index]["Open_Sales_RTCS"] = true;
                    ajzt[index].EndEdit();
                }

            // The reason type is read after the edits are committed, so it matches what is shown
            // on screen.
            ajxi = ajzt[index]["Reason_Type"].ToString();

            string MissingField;

            // A reason is required only for new records, since ajvs is set only while adding.
            if (akio.ItemIndex == -1 & ajvs)
            {
                MissingField = FrmMain.GetWord("Choose Reason ");
                ajtd.SetError(akio, MissingField);
                MessageBox.Show(MissingField, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                akio.Focus();
                return;
            }

            // A writing date outside any account period (the result is 0) stops the save with an
            // error on akbj.
            ajwr = FrmMain.GetAccountPeriod(akbj.Value);
            if (ajwr == 0)
            {
                MissingField = FrmMain.GetWord("Not within the Current Account Period");
                ajtd.SetError(akbj, MissingField);
                MessageBox.Show(MissingField, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            // The JV checks run only when akbz is checked.
            if (akbz.Checked)
            {
                if (string.IsNullOrEmpty(ajzq.Text))
                {
                    MissingField = FrmMain.GetWord("Enter JV Number");
                    ajtd.SetError(ajzq, MissingField);
                    MessageBox.Show(MissingField, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;
                }

                // When the typed number is not found by check 5, it is stored as the last JV_No,
                // and the next number is drawn into psCRefNew and stored in turn. These counter
                // writes come before BeginTransaction, so a later return or rollback does not undo
                // them.
                if (!ajvq.CheckExisting(5, ajzq.Text))
                {
                    if (FrmMain.pbDepartmentNo)
                        ajvq.SaveLastNumberDep(FrmMain.pszDepartmentNo, "JV_No", ajzq.Text);
                    else
                        ajvq.SaveLastNumber("JV_No", ajzq.Text);

                    psCRefNew = ajvq.GetNewNumber("JV_No");

                    if (FrmMain.pbDepartmentNo)
                        ajvq.SaveLastNumberDep(FrmMain.pszDepartmentNo, "JV_No", psCRefNew);
                    else
                        ajvq.SaveLastNumber("JV_No", psCRefNew);
                }
                else
                {
                    MissingField = FrmMain.GetWord("JV Number is already used");
                    ajtd.SetError(ajzq, MissingField);
                    MessageBox.Show(MissingField, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;
                }

                // With akdg checked, a reference number already known to check 4 stops the save
                // and returns focus to ajzq.
                if (akdg.Checked && ajvq.CheckExisting(4, ajzq.Text))
                {
                    MissingField = FrmMain.GetWord("Accounting Info - Reference Number is already used. Do you want to continue saving this transaction?");
                    ajtd.SetError(ajzq, MissingField);
                    MessageBox.Show(MissingField, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    ajzq.Focus();
                    return;
                }
            }

            // Header and detail edits are committed before the detail rows are checked.
            BindingContext[ajzt].EndCurrentEdit();
            BindingContext[ajvo].EndCurrentEdit();

            // Each check returns false to stop the save. At this point the grid is still attached
            // and no transaction exists.
            if (!ValidateDetailRows()) return;
            if (!ValidateLocations()) return;
            if (!CheckStockBalance()) return;

            // The grid is detached while RunValidateSerialQty and RunValidateInventoryQuantities run and is reattached on every exit path
            // below.
            akgh.DataSource = null;

            if (!RunValidateSerialQty())
            {
                akgh.DataSource = ajvo;
                return;
            }

            if (!RunValidateInventoryQuantities())
            {
                akgh.DataSource = ajvo;
                return;
            }

            // Must be put after validation
            CalculateTotals();

            // The totals are written into the row in voucher currency. TCS is the sum of the two
            // TCS parts ajxa and ajxb.
            ajzt[index]["Total_Quantity"] = ajww;
            ajzt[index]["Total_Amount"] = ajwu;
            ajzt[index]["Commercial"] = ajwy;
            ajzt[index]["TCS"] = ajxa + ajxb;

            // In department mode, a new record saved by a non-supervisor is stamped with the
            // logged-in employee.
            if (ajvs && FrmMain.pbDepartmentNo && FrmMain.pbIsSupervisor == false)
                ajzt[index]["Employee_ID"] = FrmMain.psEmployee_id;

            ajzt[index].EndEdit();

            ajxt = ajzt[index]["Customer_Supplier_ID"].ToString().Trim();

            // ajwv keeps the total before conversion, because ajwu is overwritten by its converted
            // value next.
            ajwv = ajwu;

            // Converts by rate ajxe, rounded to FrmMain.piDecimal places with mode
            // FrmMain.pMRound. For example, 120.4 at rate 1.25 with 2 decimals gives 150.5, and at
            // rate 1 the values stay the same.
            ajxa = Math.Round(ajxa * ajxe, FrmMain.piDecimal, FrmMain.pMRound);
            ajxb = Math.Round(ajxb * ajxe, FrmMain.piDecimal, FrmMain.pMRound);
            ajwy = Math.Round(ajwy * ajxe, FrmMain.piDecimal, FrmMain.pMRound);
            ajwu = Math.Round(ajwu * ajxe, FrmMain.piDecimal, FrmMain.pMRound);

            // A converted total of zero or less stops the save before any connection or
            // transaction is opened.
            if (ajwu <= 0)
            {
                akgh.DataSource = ajvo;
                ajvq.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_Amount);
                return;
            }

            // One timestamp is shared by the header insert, the ID lookup in InsertHeader and the
            // row after commit.
            FrmMain.pdTimeStamp = ajvq.GetTimeStamp();

            // Opens the shared connection if it is closed. It is closed again after the commit or
            // rollback below.
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            // Each command that takes part must have its Transaction set to this transaction,
            // which is why the assignments come just before each group of calls.
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);

            // ajvp is the current header row that InsertHeader reads and updates.
            ajvp = (DataRowView)BindingContext[ajzt].Current;

            // New records go through InsertHeader using ajtp and ajuh. Edited records go through
            // DocSave using ajtq.
            if (ajvs)
            {
                ajtp.Transaction = FrmMain.pTransaction;
                ajuh.Transaction = FrmMain.pTransaction;

                InsertHeader();
            }
            else
            {
                ajtq.Transaction = FrmMain.pTransaction;

                DocSave();
            }

            // Serial and inventory parts are saved on both the insert and update paths.
            if (ajvy) SaveSerial();
            if (ajvy) SaveInventoryParts();

            if (ajvy)
            {

                // The JV number is joined to akcn's text with "/". pbIsNoDescription decides the
                // order: with "J1" and "Return", the result is "J1/Return" or "Return/J1".
                if (akbz.Checked)
                {
                    if (FrmMain.pbIsNoDescription)
                        akcn.Text = ajzq.Text + "/" + akcn.Text;
                    else
                        akcn.Text = akcn.Text + "/" + ajzq.Text;

                    // With akdg checked, the new entries are written under psCRefNew and the
                    // reversal uses psCRef. GL and account postings run only when
                    // FrmMain.pbIsUpdateAC is set.
                    if (akdg.Checked)
                    {
                        UpdateSalesIN();
                        SaveSalesRT(psCRefNew);
                        if (ajvy) DocDetailExecution(psCRefNew, ajzk.Text, ajxg);

                        ajuc.Transaction = FrmMain.pTransaction;
                        ajuj.Transaction = FrmMain.pTransaction;

                        if (ajvy) DocExecution(psCRefNew, ajzk.Text);
                        if (ajvy) DocReverseExecution(psCRef);
                        if (ajvy) UpdateMovement();

                        ajth.Transaction = FrmMain.pTransaction;
                        ajtp.Transaction = FrmMain.pTransaction;

                        if (ajvy) SalesItem_Update(ajzq.Text, "", "", "JV_No", true);
                        if (ajvy) SalesItemDetails_Update(ajzq.Text, ajxg);
                        if (ajvy) DocDetailExecution(psCRef, ajzq.Text, "0");
                        if (ajvy & FrmMain.pbIsUpdateAC) subInsertGlEntry();
                        if (ajvy & FrmMain.pbIsUpdateAC) PostAccountEntries();
                    }
                    else
                    {
                        // Without akdg, the details are posted under psCRef and stock is deducted.
                        // UpdateObtainTotals receives the converted total and the reason type.
                        DocTotalCalculation();
                        SaveSalesCS();

                        DocDetailExecution(psCRef, ajzk.Text, ajxg);

                        if (ajvy) DeductInventoryStock();

                        ajuj.Transaction = FrmMain.pTransaction;
                        if (ajvy) DocExecution(psCRefNew, ajzk.Text);
                        if (ajvy) UpdateMovement();

                        ajuc.Transaction = FrmMain.pTransaction;
                        if (ajvy & FrmMain.pbIsUpdateAC) subInsertGlEntry();
                        if (ajvy) UpdateObtainTotals(ajwu, ajxi);
                    }
                }

                // Detail rows are saved whether or not the voucher was closed, as long as ajvy
                // holds.
                DocDtlSave();
            }

            if (ajvy)
            {
                try
                {
                    // The time stamp is written back to the row only after Commit succeeds. If
                    // Commit throws, the error is reported and the row's edits are rejected.
                    FrmMain.pTransaction.Commit();

                    ajzt[BindingContext[ajzt].Position]["Time_Stamp"] = FrmMain.pdTimeStamp;
                    ajzt[BindingContext[ajzt].Position].EndEdit();
                }
                catch (Exception ex)
                {
                    RollbackWithMessage(ex.Message);
                    ajzt[BindingContext[ajzt].Position].Row.RejectChanges();
                }
            }
            else
                ajzt[BindingContext[ajzt].Position].Row.RejectChanges();

            // The connection is closed after both success and failure.
            FrmMain.ConnectionStd.Close();

            akgh.DataSource = ajvo;

            // After a failure the method stops here, leaving the add and edit flags as they are so
            // the user can correct the record and save again.
            if (!ajvy) return;

            // A closed voucher is removed from the list, and ajzk then selects whichever row now
            // holds the current position, if there is one.
            if (akbz.Checked)
            {
                int lastindex = BindingContext[ajzt].Position;
                BindingContext[ajzt].RemoveAt(lastindex);
                lastindex = BindingContext[ajzt].Position;
                if (lastindex >= 0) ajzk.SelectedIndex = lastindex;
            }

            // AcceptChanges marks every row, and the removal, as unchanged so the saved state is
            // not treated as pending.
            ajzt.Table.AcceptChanges();

            // When no vouchers are left, the detail table is emptied (any exception is ignored),
            // the totals are cleared, the grid is switched off and akbz is unchecked. Otherwise
            // the current voucher is reloaded by number and its amounts are formatted.
            if (ajzt.Count == 0)
            {
                try
                { ajvo.Table.Clear(); }
                catch { }

                ClearTotals();
                ChangeGridState(false);
                akbz.Checked = false;
            }
            else
            {
                LoadSale(ajzk.Text);
                FormatAmountTextBoxes();
            }

            // Restore
            ajvs = false;
            // Back to browse mode: not adding, not editing, with ajvx and ajvz set and the other
            // edit flags cleared.
            ajvr = false;
            ajwc = false;
            ajvx = true;
            ajwe = false;
            ajwf = false;
            ajwg = false;

            ajvz = true;

            // Flush processes the pending window messages before focus returns to ajzk.
            System.Windows.Forms.SendKeys.Flush();

            ajzk.Select();

            // The toolbar goes back to the state held in ajvl.
            RefreshColor(ajvl);

        }

        /// <summary>
        /// Fills the current row's dates and totals, binds every ajtp parameter by name from the
        /// row, runs the insert and stores the new header ID on the row. It relies on ajvp having
        /// been set to the current row view before it is called.
        /// </summary>
        private void InsertHeader()
        {
            // .Date drops the time part, so the stored dates carry no time of day.
            ajvp["Writing_Date"] = akbj.Value.Date;
            ajvp["Due_Date"] = akbk.Value.Date;
            ajvp["As_of_Date"] = akcq.Value.Date;
            // Written to the row first, so the parameters below read the closing flag, item count
            // and exchange rate that are being saved.
            ajvp["Open_Sales_RTCS"] = akbz.Checked;
            ajvp["Total_Items"] = ajxg;
            ajvp["Exchange_Rate"] = ajxe;
            ajvp.EndEdit();

            // The user, department and timestamp come from FrmMain. Every other parameter takes
            // its value from the matching column of ajvp.
            ajtp.Parameters["@Sales_RTCS_ID"].Value = FrmMain.psEmployee_id;
            ajtp.Parameters["Open_Sales_RTCS"].Value = akbz.Checked;
            ajtp.Parameters["Reason_Type"].Value = ajxi;
            ajtp.Parameters["Branch"].Value = ajvp["Branch"];
            ajtp.Parameters["Customer_Supplier_Name"].Value = ajvp["Customer_Supplier_Name"];
            ajtp.Parameters["Customer_Supplier_Address"].Value = ajvp["Customer_Supplier_Address"];
            ajtp.Parameters["Customer_Supplier_Telephone"].Value = ajvp["Customer_Supplier_Telephone"];
            ajtp.Parameters["Customer_Supplier_BusinessStyle"].Value = ajvp["Customer_Supplier_BusinessStyle"];
            ajtp.Parameters["Due_Date"].Value = ajvp["Due_Date"];
            ajtp.Parameters["Subject"].Value = ajvp["Subject"];
            ajtp.Parameters["Terms_Name"].Value = ajvp["Terms_Name"];
            ajtp.Parameters["As_of_Date"].Value = ajvp["As_of_Date"];
            ajtp.Parameters["Currency_Name"].Value = ajvp["Currency_Name"];
            ajtp.Parameters["Other_Reason"].Value = ajvp["Other_Reason"];
            ajtp.Parameters["Remarks"].Value = ajvp["Remarks"];
            ajtp.Parameters["Exclusive"].Value = ajvp["Exclusive"];
            ajtp.Parameters["Total_Amount"].Value = ajvp["Total_Amount"];
            ajtp.Parameters["Customer_Supplier_ID"].Value = ajvp["Customer_Supplier_ID"];
            ajtp.Parameters["Employee_ID"].Value = ajvp["Employee_ID"];
            ajtp.Parameters["Currency_ID"].Value = ajvp["Currency_ID"];
            ajtp.Parameters["Writing_Date"].Value = ajvp["Writing_Date"];
            ajtp.Parameters["Total_Quantity"].Value = ajvp["Total_Quantity"];
            ajtp.Parameters["Location"].Value = ajvp["Location"];
            ajtp.Parameters["Reference_No"].Value = ajvp["Reference_No"];
            ajtp.Parameters["Commercial"].Value = ajvp["Commercial"];
            ajtp.Parameters["Reference_No_CST"].Value = ajvp["Reference_No_CST"];
            ajtp.Parameters["Total_Items"].Value = ajvp["Total_Items"];
            ajtp.Parameters["Writing_Date_CST"].Value = ajvp["Writing_Date_CST"];
            ajtp.Parameters["As_of_Date_CST"].Value = ajvp["As_of_Date_CST"];
            ajtp.Parameters["Invoice_No"].Value = ajvp["Invoice_No"];
            ajtp.Parameters["Invoice_Date"].Value = ajvp["Invoice_Date"];
            ajtp.Parameters["Vehicle_No"].Value = ajvp["Vehicle_No"];
            ajtp.Parameters["Transporter"].Value = ajvp["Transporter"];
            ajtp.Parameters["LR_No"].Value = ajvp["LR_No"];
            ajtp.Parameters["LR_Date"].Value = ajvp["LR_Date"];
            ajtp.Parameters["Delivery_Address"].Value = ajvp["Delivery_Address"];
            ajtp.Parameters["TCS"].Value = ajvp["TCS"];
            ajtp.Parameters["Contact_Person"].Value = ajvp["Contact_Person"];
            ajtp.Parameters["Mobile_No"].Value = ajvp["Mobile_No"];
            ajtp.Parameters["PAN_No"].Value = ajvp["PAN_No"];
            ajtp.Parameters["Exchange_Rate"].Value = ajvp["Exchange_Rate"];
            ajtp.Parameters["TIN_No"].Value = ajvp["TIN_No"];
            ajtp.Parameters["Gross_Amount"].Value = ajvp["Gross_Amount"];
            ajtp.Parameters["Discount"].Value = ajvp["Discount"];
            ajtp.Parameters["Freight"].Value = ajvp["Freight"];
            ajtp.Parameters["Department_No"].Value = ajvp["Department_No"];
            ajtp.Parameters["TCS_Rate"].Value = ajvp["TCS_Rate"];
            ajtp.Parameters["TCS_Amount"].Value = ajvp["TCS_Amount"];
            ajtp.Parameters["Surcharge"].Value = ajvp["Surcharge"];
            ajtp.Parameters["Cess"].Value = ajvp["Cess"];
            ajtp.Parameters["Net_Amount"].Value = ajvp["Net_Amount"];
            ajtp.Parameters["Round_Off"].Value = ajvp["Round_Off"];
            ajtp.Parameters["Tax_On_Total"].Value = ajvp["Tax_On_Total"];
            ajtp.Parameters["@User_ID"].Value = FrmMain.psEmployee_id;
            ajtp.Parameters["@Department_No"].Value = FrmMain.pszDepartmentNo;
            ajtp.Parameters["Time_Stamp"].Value = FrmMain.pdTimeStamp;

            try
            {
                // The insert runs only while ajvy still holds, so a failure earlier in SaveRecord
                // skips it.
                if (ajvy)
                {
                    ajtp.ExecuteNonQuery();

                    ajuh.Parameters["Reference_No"].Value = ajvp["Reference_No"];
                    ajuh.Parameters["Time_Stamp"].Value = FrmMain.pdTimeStamp;

                    // The ID comes back from ajuh, matched on Reference_No and the timestamp, and
                    // is stored on the row for the detail and journal steps that follow. A
                    // non-numeric result throws and is reported through RollbackWithMessage.
                    ajvp["Sales_RTCS_ID"] = int.Parse(ajuh.ExecuteScalar().ToString());
                    // EndEdit commits the new ID into the row.
                    ajvp.EndEdit();
                }
            }
            catch (Exception ex)
            {
                // RollbackWithMessage reports the error. The caller checks ajvy to decide between commit and
                // rollback.
                RollbackWithMessage(ex.Message);
            }
        }
    }
}
