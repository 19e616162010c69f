/*
 * Runs the toolbar commands of FrmSalesDCNote: moving through the header rows in zpu, adding,
 * editing, saving, deleting and cancelling, plus report printing, preview, report edit and delete,
 * and Excel export. ToolbarAction reads FrmMain.pToolBar and dispatches, and the move and add
 * commands first go through CheckPendingChanges, which saves or cancels work that is still open.
 * Shared flags link the methods: AddNewRecord sets zmy, EditRecord sets zmx, znf decides whether
 * CheckPendingChanges acts, and znd gates the database writes and the commit during a save.
 * SaveRecord validates the header and copies totals into the current row. It then writes the
 * header, each detail row of zmu and a member record inside one transaction on
 * FrmMain.ConnectionStd, and ends with CancelRecord, which empties both tables and resets the
 * flags.
 */
using System;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Data;
using System.IO.Ports;
using System.Drawing;
using AxShockwaveFlashObjects;
using DevExpress.XtraCharts;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using SpreadsheetGear;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Columns;
namespace LorveNia
{
    public partial class FrmSalesDCNote : LorveNia.MDIForm
    {
        #region "Recurring Process"

        #region "ActivateFunction Procedure"

        /// <summary>
        /// Keeps the parent form's current back colour, sets it to AliceBlue and then puts the kept
        /// colour back, so the parent ends with the colour it started with.
        /// </summary>
        private void FlashParentForm()
        {
            Color oldColor = this.ParentForm.BackColor;

            this.ParentForm.BackColor = System.Drawing.Color.AliceBlue;

            this.ParentForm.BackColor = oldColor;
        }

        #endregion

        #region "Toolbar Procedure"

        /// <summary>
        /// Acts only on calls that find zmz true, and sets zmz back to false. A call that finds zmz
        /// false only sets it to true and returns, so the commands run on every second call.
        /// </summary>
        private void ToolbarAction(object sender, System.EventArgs e)
        {
            if (zmz == false)
            {
                zmz = true;
                return;
            }

            zmz = false;
            // Before any command runs, zng is cleared, the form colour is reset to zms and all
            // error marks in zls are removed.
            zng = false;

            this.BackColor = zms;
            zls.Clear();

            switch (FrmMain.pToolBar)
            {
                case LorveNiaEnum.TableMovementText.MoveFirst:
                    // Each move first settles any open add or edit, because CheckPendingChanges
                    // may save or cancel, and cancelling clears zpu before the position is
                    // changed.
                    CheckPendingChanges();
                    this.BindingContext[zpu].Position = 0;
                    break;

                case LorveNiaEnum.TableMovementText.MovePrevious:
                    CheckPendingChanges();
                    this.BindingContext[zpu].Position = this.BindingContext[zpu].Position - 1;
                    break;

                case LorveNiaEnum.TableMovementText.MoveNext:
                    CheckPendingChanges();
                    this.BindingContext[zpu].Position = this.BindingContext[zpu].Position + 1;
                    break;

                case LorveNiaEnum.TableMovementText.MoveLast:
                    CheckPendingChanges();
                    this.BindingContext[zpu].Position = this.BindingContext[zpu].Count - 1;
                    break;

                case LorveNiaEnum.TableMovementText.RecordAdd:
                    CheckPendingChanges();

                    try
                    {
                        // Pending grid edits in zmu are committed before a new header is added. If
                        // that commit throws, the message is shown and no record is added.
                        this.BindingContext[zmu].EndCurrentEdit();
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        return;
                    }

                    // znp keeps the header position from before the add.
                    znp = this.BindingContext[zpu].Position;
                    AddNewRecord();
                    break;

                case LorveNiaEnum.TableMovementText.RecordRestore:
                    // znc is cleared before CancelRecord, and CancelRecord sets it back to true
                    // when it finishes.
                    znc = false;
                    CancelRecord();
                    break;

                case LorveNiaEnum.TableMovementText.RecordSave:
                    // A save is attempted only when the number box zpl holds text.
                    if (string.IsNullOrEmpty(zpl.Text) == false)
                    {
                        SaveRecord();
                    }
                    break;

                case LorveNiaEnum.TableMovementText.RecordDelete:
                    // Uses non-short-circuit OR, so all three operands are evaluated. The
                    // single-record prompt is used while adding (zmy), while editing (zmx) or when
                    // zpl does not have focus. The set-transactions prompt is used only when none
                    // of these holds.
                    if (zmy | zmx | !zpl.Focused)
                    {
                        zom = zmw.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);
                    }
                    else
                    {
                        zom = zmw.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_set_transactions);
                    }

                    if (zom == System.Windows.Forms.DialogResult.Yes)
                    {
                        DeleteRecord();
                    }
                    break;

                case LorveNiaEnum.TableMovementText.Print:
                    // Print and Preview differ on tab page 0 only by the value left in znl before
                    // zzb runs. zzb is called only when zpu has at least one row. On the other tab
                    // pages the zsv control prints or previews directly.
                    znl = true;

                    if (zph.SelectedIndex == 0)
                    {
                        if (zpu.Count > 0)
                        {
                            zzb();
                        }
                    }
                    else
                    {
                        zsv.Print();
                    }
                    break;

                case LorveNiaEnum.TableMovementText.Preview:
                    znl = false;

                    if (zph.SelectedIndex == 0)
                    {
                        if (zpu.Count > 0)
                        {
                            zzb();
                        }
                    }
                    else
                    {
                        zsv.ShowPrintPreview();
                    }
                    break;

                case LorveNiaEnum.TableMovementText.ReportEdit:
                    // A report can be opened only from tab page 0 and only when an entry in zst is
                    // selected.
                    if ((zph.SelectedIndex == 0) && (zst.SelectedIndex != -1))
                    {
                        OpenReport();
                    }
                    break;

                case LorveNiaEnum.TableMovementText.ReportDelete:
                    // A report can be deleted only when zst lists more than one entry, so at least
                    // one entry always remains.
                    if ((zph.SelectedIndex == 0) && (zst.Items.Count > 1))
                    {
                        zom = zmw.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_report);

                        if (zom == System.Windows.Forms.DialogResult.Yes)
                        {
                            zmw.DeleteReport(zon, zoo, zst);
                        }
                    }
                    break;

                case LorveNiaEnum.TableMovementText.Excel:
                    // The Excel export is passed the text of zse, the zsv control and this form.
                    FrmMain.ShowExcel(zse.Text, zsv, this);
                    break;

                default:
                    break;
            }
        }

        #endregion

        #region "Working Region "

        #region "Edit Procedure "

        /// <summary>
        /// Enters edit mode on the current header. Nothing happens while zwb is true. With no rows,
        /// or with zne false, the user is told that no record was found and is offered a new record
        /// instead.
        /// </summary>
        private void EditRecord()
        {
            if (zwb == true)
            {
                return;
            }

            if ((zpu.Count == 0) | (zne == false))
            {
                zmw.SendMessageBox(LorveNiaEnum.ErrorMessage.No_record_found);

                System.Windows.Forms.DialogResult ResultRes = zmw.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_add_new);

                // The int round trip compares against DialogResult.Yes. Any other answer cancels.
                int intYes = (int)System.Windows.Forms.DialogResult.Yes;
                if (ResultRes == (DialogResult)intYes)
                {
                    AddNewRecord();
                }
                else
                {
                    CancelRecord();
                }

                return;
            }

            // Edit mode sets zmx and clears znf, so CheckPendingChanges does nothing for an edit
            // until something else sets znf. It also stores the current position in znp.
            zzu(true);

            znf = false;
            znc = true;
            zmx = true;

            znp = this.BindingContext[zpu].Position;

            // The toolbar is switched to save, restore, delete and print only on tab page 0. On
            // other pages it is left as it is.
            if (zph.SelectedIndex == 0)
            {
                RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeletePrint);
            }
        }

        #endregion

        #region "butAddNew_Click Procedure "

        /// <summary>
        /// Starts a new header. It sets zmy, znf and zny = 1 and clears the PurchaseDetail table of
        /// zpy. It then appends a row to zpu through the binding context and records its position
        /// in znr.
        /// </summary>
        private void AddNewRecord()
        {
            zzu(true);

            znb = false;
            znf = true;

            zmy = true;

            zny = 1;
            zpy.PurchaseDetail.Clear();


            zoc = string.Empty;

            this.BindingContext[zpu].AddNew();

            znr = this.BindingContext[zpu].Position;

            // With department numbering the next number comes from GetNewNumberDep for
            // FrmMain.pszDepartmentNo. Otherwise it comes from GetNewNumberLo(3).
            if (FrmMain.pbDepartmentNo == true)
            {
                zol = zmw.GetNewNumberDep(FrmMain.pszDepartmentNo, bv.axad(34870));

            }
            else
            {
                zol = zmw.GetNewNumberLo(3);
            }

            // zpl is cleared and then filled through SelectedText, so the generated number becomes
            // its whole text.
            zpl.ResetText();

            zpl.SelectedText = zol;

            zpl.Select();

            zpm.SelectedIndex = -1;

            // Tax on total, the three dates and the first tab page are reset to the application
            // defaults in FrmMain.
            zqa.Checked = FrmMain.pbTaxOnTotal;
            zrm.Value = FrmMain.pdDate;
            zsk.Value = FrmMain.pdDate;
            zsq.Value = FrmMain.pdDate;

            ztu.SelectedTabPageIndex = 0;

            zzu(true);

            RunClearTotals();

            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeletePrint);
        }

        #endregion

        #region "SubSave Procedure"

        /// <summary>
        /// Saves the current header and its detail rows. Every validation failure returns before
        /// the transaction is opened, and the form is left in edit mode with an error mark on the
        /// offending control.
        /// </summary>
        private void SaveRecord()
        {
            znc = false;
            zpl.Select();
            this.BindingContext[zpu].EndCurrentEdit();

            // RunCheckChangeCode validates new records only. Edited records skip it.
            if ((zmy == true) && !RunCheckChangeCode())
            {
                return;
            }

            // zob keeps a fixed value that UpdateDetail later writes into every detail row.
            zob = bv.axad(33145);

            // sOldNo holds the user-id text as it was at the start of the save, and it is later
            // passed to UpdateMember as the member value.
            string sOldNo = textUserId.Text;
            // znd is set true here. The database writes shown below run only while it stays true,
            // and so does the commit.
            znd = true;

            // Clears the row filter on zpt so the save works with all of its rows.
            zpt.RowFilter = "";
            this.BindingContext[zmu].EndCurrentEdit();

            // A header without a value in this column takes the department number when department
            // numbering is on, and the location otherwise.
            if (string.IsNullOrEmpty(zpu[this.BindingContext[zpu].Position][bv.axad(20400)].ToString()) == true)
            {
                if (FrmMain.pbDepartmentNo == true)
                {
                    zpu[this.BindingContext[zpu].Position][bv.axad(20400)] = FrmMain.pszDepartmentNo;
                }
                else
                {
                    zpu[this.BindingContext[zpu].Position][bv.axad(20400)] = FrmMain.pszLocation;
                }

                zpu[this.BindingContext[zpu].Position].EndEdit();
            }

            string ErrStr;

            if (string.IsNullOrEmpty(textUserId.Text))
            {
                ErrStr = FrmMain.GetWord(bv.axad(63587));
                zls.SetError(textUserId, ErrStr);
                MessageBox.Show(ErrStr, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                return;
            }
            else
            {
                if (textUserId.Text.Length > 0)
                {

                    // When CheckExisting(5, …) finds no existing entry, the text is stored as the
                    // last used number, per department when department numbering is on. A value
                    // that already exists is marked on textUserId and stops the save.
                    if (!zmw.CheckExisting(5, textUserId.Text))
                    {
                        if (FrmMain.pbDepartmentNo == true)
                        {
                            zmw.SaveLastNumberDep(FrmMain.pszDepartmentNo, bv.axad(63589), textUserId.Text);
                        }
                        else
                        {
                            zmw.SaveLastNumber(bv.axad(63589), textUserId.Text);
                        }

                    }
                    else
                    {
                        ErrStr = FrmMain.GetWord(bv.axad(63512));
                        zls.SetError(textUserId, ErrStr);
                        MessageBox.Show(ErrStr, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                        return;
                    }

                }
            }

            // A date for which GetAccountPeriod returns 0 is rejected and marked on zrm.
            if (FrmMain.GetAccountPeriod(zrm.Value) == 0)
            {
                ErrStr = FrmMain.GetWord(bv.axad(63506));
                zls.SetError(zrm, ErrStr);
                MessageBox.Show(ErrStr, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                return;
            }

            // A header whose zns total is 0 is not saved, and no message is shown.
            if (zns == 0)
            {
                return;
            }

            
            // The detail grid is detached while the rows are changed and the writes run. It is
            // bound to zmu again near the end.
            ztv.DataSource = null;


            int IntRow = this.BindingContext[zpu].Position;
            string orgNo = "";

            try
            {
                // If the value cannot be read it is treated as empty. An empty value, or one for
                // which GetAccountName returns nothing, is replaced with zof.
                orgNo = zpu[IntRow][bv.axad(20189)].ToString().Trim();
            }
            catch
            {
                orgNo = "";
            }

            if (string.IsNullOrEmpty(FrmMain.GetAccountName(orgNo)) == true)
            {
                zpu[IntRow][bv.axad(20189)] = zof;
            }

            // RunCalculateTotal recalculates, so znu, zns and znv are current when they are copied into the row
            // below.
            RunCalculateTotal();

            zpu[IntRow][bv.axad(57317)] = znu;
            zpu[IntRow][bv.axad(18120)] = zns;
            zpu[IntRow][bv.axad(33326)] = znv;

            // Only new records that are saved under department numbering by a non-supervisor get
            // FrmMain.psEmployee_id written into this column.
            if ((zmy == true) && (FrmMain.pbDepartmentNo == true) && (FrmMain.pbIsSupervisor == false))
            {
                zpu[IntRow][bv.axad(20014)] = FrmMain.psEmployee_id;
            }

            zpu[IntRow].EndEdit();

            // zoj and znt keep the number and the total that UpdateMember sends as parameters.
            zoj = zpl.Text;
            znt = zns;

            // zny defaults to 1 when it is 0.
            if (zny == 0)
            {
                zny = 1;
            }

            RunReCalculateTotal();

            zyj();

            // One timestamp is taken for the whole save. The header, detail and member writes all
            // send it, and after a successful commit it is stored in the row.
            FrmMain.pdTimeStamp = zmw.GetTimeStamp();

            // The connection is opened if needed, and one ReadCommitted transaction covers all the
            // writes below. It is closed again after the commit or rollback decision.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);

            zma.Transaction = FrmMain.pTransaction;
            zmi.Transaction = FrmMain.pTransaction;

            // zmv is the current header row view, and UpdateMovement and UpdateDetail both read
            // it. It must be set before either of them is called.
            zmv = (DataRowView)this.BindingContext[zpu].Current;

            UpdateMovement();

            UpdateDetail();

            // zmf and zmh join the transaction only here. UpdateMember and the optional zyk step
            // then run, followed by zyl with the saved total and the reference value from the row.
            if (znd == true)
            {
                zmf.Transaction = FrmMain.pTransaction;
                zmh.Transaction = FrmMain.pTransaction;

                UpdateMember(sOldNo, zpu[IntRow][bv.axad(18157)].ToString(), zpu[IntRow][bv.axad(4345)].ToString());

                if ((znd == true) && (FrmMain.pbIsUpdateAC == true))
                {
                    zyk();
                }

                if (znd == true)
                {
                    zyl(zns, zpu[IntRow][bv.axad(18157)].ToString());
                }
            }

            // The commit is attempted only while znd is true. A failed commit is reported through
            // zyu and the header row's changes are rejected. When znd is false the row is rejected
            // without a commit.
            if (znd == true)
            {
                try
                {
                    FrmMain.pTransaction.Commit();

                    zpu[IntRow][bv.axad(36750)] = FrmMain.pdTimeStamp;
                    zpu[IntRow].EndEdit();
                }
                catch (Exception err)
                {
                    zyu(err.Message);

                    zpu[this.BindingContext[zpu].Position].Row.RejectChanges();
                }

            }
            else
            {
                zpu[this.BindingContext[zpu].Position].Row.RejectChanges();
            }

            FrmMain.ConnectionStd.Close();

            ztv.DataSource = zmu;

            // CancelRecord empties zpu and zmu and leaves the form out of edit mode, so the saved
            // record is not shown afterwards.
            CancelRecord();

            // SendKeys.Flush handles any queued keystrokes before focus returns to zpl.
            System.Windows.Forms.SendKeys.Flush();
            zpl.Select();
        }

        #endregion

        #region "updMovementProc Procedure (Insert/Update Table - Movement )"

        /// <summary>
        /// Writes the header row zmv through the zma command. The date from zrm goes into two
        /// columns, and zny and a fixed value go into two more. After EndEdit, each parameter is
        /// filled from the row column with the same key, apart from the employee, location,
        /// department, zrt text and timestamp values and one parameter that is always false.
        /// </summary>
        private void UpdateMovement()
        {
            zmv[bv.axad(4334)] = zrm.Value.Date;
            zmv[bv.axad(18471)] = zrm.Value.Date;

            zmv[bv.axad(16723)] = zny;

            zmv[bv.axad(53559)] = bv.axad(33145);

            zmv.EndEdit();

            zma.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;

            zma.Parameters[bv.axad(57337)].Value = zmv[bv.axad(57337)];
            zma.Parameters[bv.axad(18157)].Value = zmv[bv.axad(18157)];
            zma.Parameters[bv.axad(20400)].Value = zmv[bv.axad(20400)];

            zma.Parameters[bv.axad(16512)].Value = zmv[bv.axad(16512)];
            zma.Parameters[bv.axad(16555)].Value = zmv[bv.axad(16555)];

            zma.Parameters[bv.axad(20099)].Value = zmv[bv.axad(20099)];
            zma.Parameters[bv.axad(32655)].Value = zmv[bv.axad(32655)];
            zma.Parameters[bv.axad(20122)].Value = zmv[bv.axad(20122)];
            zma.Parameters[bv.axad(16780)].Value = zmv[bv.axad(16780)];

            zma.Parameters[bv.axad(57328)].Value = zmv[bv.axad(57328)];                                   
            zma.Parameters[bv.axad(20221)].Value = zmv[bv.axad(20221)];


            zma.Parameters[bv.axad(18279)].Value = FrmMain.pszLocation;
            zma.Parameters[bv.axad(36219)].Value = zmv[bv.axad(36219)];

            zma.Parameters[bv.axad(18120)].Value = zmv[bv.axad(18120)];
            zma.Parameters[bv.axad(4345)].Value = zmv[bv.axad(4345)];

            zma.Parameters[bv.axad(4334)].Value = zmv[bv.axad(4334)];
            zma.Parameters[bv.axad(33350)].Value = zmv[bv.axad(33350)];
            zma.Parameters[bv.axad(57324)].Value = zmv[bv.axad(57324)];

            zma.Parameters[bv.axad(19073)].Value = zmv[bv.axad(19073)];
            zma.Parameters[bv.axad(20014)].Value = zmv[bv.axad(20014)];
            zma.Parameters[bv.axad(20189)].Value = zmv[bv.axad(20189)];
            zma.Parameters[bv.axad(18471)].Value = zmv[bv.axad(18471)];

            zma.Parameters[bv.axad(57317)].Value = zmv[bv.axad(57317)];
            zma.Parameters[bv.axad(19669)].Value = zrt.Text;
            zma.Parameters[bv.axad(18031)].Value = zmv[bv.axad(18031)];

            zma.Parameters[bv.axad(33326)].Value = zmv[bv.axad(33326)];
            zma.Parameters[bv.axad(18874)].Value = zmv[bv.axad(18874)];     
            zma.Parameters[bv.axad(53559)].Value = zmv[bv.axad(53559)];
            zma.Parameters[bv.axad(19586)].Value = zmv[bv.axad(19586)];


            zma.Parameters[bv.axad(20449)].Value = zmv[bv.axad(20449)];
            zma.Parameters[bv.axad(20466)].Value = zmv[bv.axad(20466)];
            zma.Parameters[bv.axad(20431)].Value = zmv[bv.axad(20431)];
            zma.Parameters[bv.axad(20351)].Value = zmv[bv.axad(20351)];
            zma.Parameters[bv.axad(20372)].Value = zmv[bv.axad(20372)];
            zma.Parameters[bv.axad(20225)].Value = zmv[bv.axad(20225)];

            zma.Parameters[bv.axad(35895)].Value = zmv[bv.axad(35895)];
            zma.Parameters[bv.axad(20443)].Value = zmv[bv.axad(20443)];
            zma.Parameters[bv.axad(97922)].Value   = zmv[bv.axad(97922)];
            zma.Parameters[bv.axad(57232)].Value = zmv[bv.axad(57232)];
            zma.Parameters[bv.axad(19620)].Value = zmv[bv.axad(19620)];

            zma.Parameters[bv.axad(20277)].Value = zmv[bv.axad(20277)];
            zma.Parameters[bv.axad(17250)].Value = zmv[bv.axad(17250)];
            zma.Parameters[bv.axad(16814)].Value = zmv[bv.axad(16814)];
            zma.Parameters[bv.axad(18092)].Value = zmv[bv.axad(18092)];
            zma.Parameters[bv.axad(16761)].Value = zmv[bv.axad(16761)];
            zma.Parameters[bv.axad(16723)].Value = zmv[bv.axad(16723)];
            zma.Parameters[bv.axad(20148)].Value = zmv[bv.axad(20148)];
            zma.Parameters[bv.axad(57230)].Value = false;
            zma.Parameters[bv.axad(18224)].Value = zmv[bv.axad(18224)];
            zma.Parameters[bv.axad(32867)].Value = zmv[bv.axad(32867)];
            zma.Parameters[bv.axad(36810)].Value = zmv[bv.axad(36810)];
            zma.Parameters[bv.axad(18210)].Value = zmv[bv.axad(18210)];
            zma.Parameters[bv.axad(16655)].Value = zmv[bv.axad(16655)];
            zma.Parameters[bv.axad(17979)].Value = zmv[bv.axad(17979)];
            zma.Parameters[bv.axad(57223)].Value = zmv[bv.axad(57223)];


            zma.Parameters[bv.axad(56926)].Value = FrmMain.psEmployee_id;
            zma.Parameters[bv.axad(56918)].Value = FrmMain.pszDepartmentNo;
            zma.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

            try
            {
                // The command runs only while znd is true. An error is handed to zyu and is not
                // rethrown, so SaveRecord carries on to the detail writes.
                if (znd == true)
                {
                    zma.ExecuteNonQuery();
                }
            }
            catch (Exception err)
            {
                zyu(err.Message);
            }
        }

        #endregion

        #region "updSubProc Procedure - Detail"

        /// <summary>
        /// Writes each row of zmu through zlx, one ExecuteNonQuery per row, inside the transaction
        /// that SaveRecord opened. An empty zmu writes nothing.
        /// </summary>
        private void UpdateDetail()
        {
            for (int i = 0; i <= (zmu.Count - 1); i++)
            {
                string strItem = "";

                try
                {
                    // A detail row whose value in this column is empty or cannot be read takes the
                    // header's value from zmv before it is written.
                    strItem = zmu[i][bv.axad(18393)].ToString().Trim();
                }
                catch
                {
                    strItem = "";
                }

                if (string.IsNullOrEmpty(strItem))
                {
                    zmu[i][bv.axad(18393)] = zmv[bv.axad(18393)];
                    zmu[i].EndEdit();
                }


                zlx.Transaction = FrmMain.pTransaction;

                zlx.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;

                zlx.Parameters[bv.axad(18336)].Value = zmu[i][bv.axad(18336)];
                // Some parameters are fed from a column with a different key. This one reads
                // column 63631. The parameters at 642 and 645 both reuse column 16602, and the one
                // at 644 is always 0.
                zlx.Parameters[bv.axad(33032)].Value = zmu[i][bv.axad(63631)];
                zlx.Parameters[bv.axad(4525)].Value = zmu[i][bv.axad(4525)];

                zlx.Parameters[bv.axad(16512)].Value = zmu[i][bv.axad(16512)];
                zlx.Parameters[bv.axad(16555)].Value = zmu[i][bv.axad(16555)];

                zlx.Parameters[bv.axad(4542)].Value = zmu[i][bv.axad(4542)];
                zlx.Parameters[bv.axad(53514)].Value = zmu[i][bv.axad(53514)];
                zlx.Parameters[bv.axad(53507)].Value = bv.axad(29791);
                zlx.Parameters[bv.axad(18387)].Value = zmu[i][bv.axad(18387)];
                zlx.Parameters[bv.axad(18279)].Value = zmu[i][bv.axad(18279)];
                // Every detail row gets the header date from zrm and the header value zmv[4345],
                // whatever the row itself holds.
                zlx.Parameters[bv.axad(18471)].Value = zrm.Value.Date;
                zlx.Parameters[bv.axad(18031)].Value = zmv[bv.axad(4345)];
                zlx.Parameters[bv.axad(33428)].Value = zmu[i][bv.axad(33428)];
                zlx.Parameters[bv.axad(36219)].Value = false;

                zlx.Parameters[bv.axad(16602)].Value = zmu[i][bv.axad(16602)];
                zlx.Parameters[bv.axad(16636)].Value = zmu[i][bv.axad(16636)];

               
                zlx.Parameters[bv.axad(18322)].Value  = zmu[i][bv.axad(16602)];          

                zlx.Parameters[bv.axad(17071)].Value = 0;             
                zlx.Parameters[bv.axad(18874)].Value = zmu[i][bv.axad(16602)]; ;

                zlx.Parameters[bv.axad(53563)].Value = zmu[i][bv.axad(53563)];
                // zob is the value fixed at the start of SaveRecord.
                zlx.Parameters[bv.axad(53559)].Value = zob; 

                zlx.Parameters[bv.axad(17250)].Value = zmu[i][bv.axad(17250)];
                zlx.Parameters[bv.axad(17172)].Value = zmu[i][bv.axad(17172)];
                zlx.Parameters[bv.axad(53548)].Value = zmu[i][bv.axad(53548)];
                zlx.Parameters[bv.axad(53722)].Value = zmu[i][bv.axad(53722)];
                zlx.Parameters[bv.axad(18361)].Value = zmu[i][bv.axad(18361)];
                zlx.Parameters[bv.axad(19774)].Value = zmu[i][bv.axad(19774)];
                zlx.Parameters[bv.axad(33108)].Value = zmu[i][bv.axad(33108)];
                zlx.Parameters[bv.axad(19815)].Value = zmu[i][bv.axad(19815)];

                zlx.Parameters[bv.axad(18393)].Value = zmu[i][bv.axad(18393)];
                zlx.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

                try
                {

                    // Each row runs only while znd is true. A failing row is reported through zyu
                    // and the loop goes on to the next row.
                    if (znd == true)
                    {
                        zlx.ExecuteNonQuery();
                    }
                }
                catch (Exception err)
                {
                    zyu(err.Message);
                }
            }
        }

        #endregion

        #region "updMemberProc Procedure - Member Accession"

        /// <summary>
        /// Sends one member record through zmh. Its parameters come from the totals znt, zns (used
        /// twice) and znv, the zoj number, the three dates from zsk, zsq and zsa, and the caller's
        /// member and reference values. It relies on SaveRecord having set zmh.Transaction first.
        /// </summary>
        private void UpdateMember(string member, string strRefNo, string strRefLineNo)
        {

            zmh.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;

            zmh.Parameters[bv.axad(36619)].Value = znt;


            zmh.Parameters[bv.axad(18336)].Value = zns;
            zmh.Parameters[bv.axad(63532)].Value = zns;

            zmh.Parameters[bv.axad(17172)].Value = znv;

            zmh.Parameters[bv.axad(4525)].Value = zrt.Text;

            zmh.Parameters[bv.axad(18157)].Value = strRefNo;
            zmh.Parameters[bv.axad(42904)].Value = zoj;

            zmh.Parameters[bv.axad(63704)].Value = false;
            zmh.Parameters[bv.axad(36219)].Value = true;
            zmh.Parameters[bv.axad(63697)].Value = false;

            zmh.Parameters[bv.axad(63693)].Value = strRefLineNo;

            zmh.Parameters[bv.axad(53548)].Value = member;

            zmh.Parameters[bv.axad(18279)].Value = FrmMain.pszLocation;

            zmh.Parameters[bv.axad(41169)].Value = zsk.Value.Date;
            zmh.Parameters[bv.axad(32655)].Value = zsq.Value.Date;
            zmh.Parameters[bv.axad(57223)].Value = zsa.Value.Date;
            zmh.Parameters[bv.axad(33350)].Value = 0;

            // One parameter is always sent as a database null, and several flags are fixed to true
            // or false.
            zmh.Parameters[bv.axad(57324)].Value = System.DBNull.Value;
            zmh.Parameters[bv.axad(63739)].Value = true;

            zmh.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
           
            try
            {
                if (znd == true)
                {
                    zmh.ExecuteNonQuery();
                }
            }
            catch (Exception err)
            {
                zyu(err.Message);
            }
        }

        #endregion

        #region "cmdDelete_Click ( mouse_click event ) "

        /// <summary>
        /// Removes the current detail row from zmu. It acts only when zpl does not have focus and
        /// zmu has rows; otherwise it does nothing.
        /// </summary>
        private void DeleteRecord()
        {
            if ((zpl.Focused == false) & (zmu.Count > 0))
            {
                // Outside add or edit mode, EditRecord is called first, so the removal happens as
                // an edit. EditRecord can itself prompt for a new record when no header is found.
                if (!zmy && !zmx)
                {
                    EditRecord();
                }


                ztw.Focus();
                ztw.SelectRow(ztw.FocusedRowHandle);


                // After the removal, the first remaining row is selected and the open cell editor
                // is closed. znf and znc are then set, and the totals are recalculated from the
                // rows that remain.
                this.BindingContext[zmu].RemoveAt(this.BindingContext[zmu].Position);

                if (this.BindingContext[zmu].Count > 0)
                {
                    ztw.SelectRow(0);
                    ztw.CloseEditor();
                }
                znf = true;

                znc = true;

                RunCalculateTotal();
            }
        }

        #endregion

        #region "cmdCancel_Click ( mouse_click event ) "

        /// <summary>
        /// Returns the form to browse state. It detaches the grid, empties the zpu and zmu tables,
        /// calls zzu(false), clears the totals, rebinds the grid and resets the add, edit and
        /// change flags. It then runs zys and restores the toolbar state held in zmr.
        /// </summary>
        private void CancelRecord()
        {
            znf = false;
            zng = false;

            zpl.Select();

            ztv.DataSource = null;

            // Any exception from clearing either table is ignored, so the reset always reaches the
            // flag and toolbar steps.
            try
            {
                zpu.Table.Clear();
            }
            catch
            {

            }

            try
            {
                zmu.Table.Clear();
            }
            catch
            {
            }


            zzu(false);

            RunClearTotals();

            zpl.Select();

            ztv.DataSource = zmu;

            zmy = false;
            zmx = false;
            znf = false;
            znc = true;
            zng = false;
            znh = false;
            zni = false;
            znj = false;

           

            zne = true;


            zys();

            RefreshToolbar(zmr);

        }


        #endregion

        #region "Pending Changes Procedure"

        /// <summary>
        /// Acts only when znf is true and zmu has rows. In add or edit mode the user chooses: No
        /// cancels, and any other answer saves. Outside both modes the open rows are cancelled
        /// without asking.
        /// </summary>
        private void CheckPendingChanges()
        {
            if (znf == true)
            {
                int IntRow = this.BindingContext[zmu].Count;

                if (IntRow != 0)
                {
                    if (zmy || zmx)
                    {
                        zom = zmw.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);

                        if (zom == System.Windows.Forms.DialogResult.No)
                        {
                            znc = false;
                            CancelRecord();
                        }
                        else
                        {
                            SaveRecord();
                        }
                    }
                    else
                    {
                        CancelRecord();
                    }
                }
            }

            // Whatever branch ran, znc ends false and zne ends true, so a following EditRecord
            // does not fall into its no-record prompt because of zne.
            znc = false;
            zne = true;
        }

        #endregion

        #endregion

        #region "RefreshToolbar Procedure"

        /// <summary>
        /// Delegates to zmw.RefreshColor with this form, the requested toolbar state and a fixed
        /// string value.
        /// </summary>
        private void RefreshToolbar(LorveNiaEnum.RefreshToolbarText oTbrAction)
        {
            zmw.RefreshColor(this, oTbrAction, bv.axad(29791));
        }

        #endregion

        #region "Control Panel"

        #region "Menu Event"

        /// <summary>
        /// On closing, saves the form state with the sizes zno and znn and saves the grid layout.
        /// It then settles any pending changes on tab page 0, clears the mode flags and sets the
        /// FrmMain menu and toolbar refresh values before disposing the form. e.Cancel is never
        /// set, so this handler never stops the close.
        /// </summary>
        private void FormClosingHandler(object sender, System.ComponentModel.CancelEventArgs e)
        {
            GeneralPurpose oGen = zmw;
            FrmSalesDCNote frmNew = this;

            int intW = zno;
            int intH = znn;


            oGen.SaveFormState(frmNew, intW, intH);

            RunSaveRestoreGridLayout(true);

            // Tab page 0 is selected before CheckPendingChanges, so a save or cancel triggered
            // here runs with the form on its first page.
            zph.SelectedIndex = 0;

            CheckPendingChanges();

            zmy = false;
            zmx = false;
            znf = false;

            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionSalesDC;
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;

            FlashParentForm();

            Dispose();
        }

        #endregion

        #endregion

        #endregion
    }
}
