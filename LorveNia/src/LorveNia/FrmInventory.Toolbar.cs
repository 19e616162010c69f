/*
 * Runs the inventory form's toolbar actions and the insert path for new items. tbrInventory_Click
 * reads the requested action from FrmMain.pToolBar and sends it to navigation, add, restore, save,
 * delete, recurring, print, preview, export or attachment routines. Saving goes through SaveData,
 * which validates the form and opens FrmMain.ConnectionStd. For a new record it calls
 * SaveDataInventory, which copies control values into the current DataRowView, inserts it through
 * akvm and reads the new id back through akvq. The flags bNew, bEdit and HasChanged, with
 * iEditPosition and iSavedPosition, carry state between CreateNewData, AssignEditRecord and
 * SaveData.
 */
namespace LorveNia
{
    #region Using Directive
    using System;
    using System.Data;
    using System.Data.Odbc;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Resources;
    using System.Windows.Forms;
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Repository;
    using DevExpress.XtraReports.UI;
    #endregion

    public partial class FrmInventory : MDIForm
    {
        #region Connection
        /// <summary>
        /// Binds akvk and akvl to the shared FrmMain.ConnectionStd and sets their command text and
        /// parameters. OdbcCommand binds text-command parameters by position, so the order of the
        /// Add calls must match the placeholders in the command text.
        /// </summary>
        private void InitConnection()
        {
            akvk.Connection = FrmMain.ConnectionStd;
            akvl.Connection = FrmMain.ConnectionStd;
            akvl.CommandText = bv.axad(1083007);
            // The size 40 sets the declared length of the text parameter that both commands take
            // first.
            akvl.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            akvk.CommandText = bv.axad(307882);
            akvk.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            akvk.Parameters.Add(bv.axad(33055), OdbcType.Double);
            akvk.Parameters.Add(bv.axad(4160), OdbcType.Double);
            akvk.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
        }
        #endregion

        #region Form Toolbar Events

        private void tbrInventory_Click(object sender, EventArgs e)
        {
            // While bToolbarArmed is false, a click only sets it and returns without acting. Only a click
            // that arrives with bToolbarArmed already true runs an action, and that click resets it to
            // false.
            if (!bToolbarArmed)
            {
                bToolbarArmed = true;
                return;
            }
            bToolbarArmed = false;
            // Before any action runs, the form colour goes back to akxa, the escape lock and error
            // marks are cleared, and almy is reset to szSavedItemCode. Every action therefore
            // starts from the saved item code, not from whatever was typed.
            BackColor = akxa;
            CantallowEscape = false;
            akxs = false;
            errorProvider.Clear();
            almy.Text = szSavedItemCode;
            almy.Select();
            // The action comes from FrmMain.pToolBar, not from sender. Values with no case here do
            // nothing beyond the reset above.
            switch (FrmMain.pToolBar)
            {
                case LorveNiaEnum.TableMovementText.MoveFirst:
                    // Each move first runs RestoreItemFields and then FormatNumbers after the
                    // position changes, so the shown numbers match the newly current row.
                    RestoreItemFields();
                    BindingContext[dvInventory].Position = 0;
                    FormatNumbers();
                    break;
                case LorveNiaEnum.TableMovementText.MovePrevious:
                    RestoreItemFields();
                    // CurrencyManager clamps Position to the valid range. MovePrevious on the
                    // first row therefore stays on row 0, and MoveNext on the last row stays on
                    // it.
                    BindingContext[dvInventory].Position = BindingContext[dvInventory].Position - 1;
                    FormatNumbers();
                    break;
                case LorveNiaEnum.TableMovementText.MoveNext:
                    RestoreItemFields();
                    BindingContext[dvInventory].Position = BindingContext[dvInventory].Position + 1;
                    FormatNumbers();
                    break;
                case LorveNiaEnum.TableMovementText.MoveLast:
                    RestoreItemFields();
                    BindingContext[dvInventory].Position = BindingContext[dvInventory].Count - 1;
                    FormatNumbers();
                    break;
                case LorveNiaEnum.TableMovementText.RecordAdd:
                    RestoreItemFields();
                    // Keeps the position from before the pending edit is committed. EndCurrentEdit
                    // can move or reject the current row, so iEditPosition is read again afterwards.
                    iSavedPosition = BindingContext[dvInventory].Position;
                    try
                    {
                        // A failure while committing the pending row is swallowed, so the add goes
                        // on even if the previous row could not be ended.
                        BindingContext[dvInventory].EndCurrentEdit();
                    }
                    catch { }
                    iEditPosition = BindingContext[dvInventory].Position;
                    // DataView.AddNew throws while AllowNew is false, so it is switched on here,
                    // before CreateNewData calls AddNew.
                    dvInventory.AllowNew = true;
                    CreateNewData();
                    ShowRecordCount();
                    break;
                case LorveNiaEnum.TableMovementText.RecordRestore:
                    HasChanged = false;
                    // When tab 1 is selected, ResetToFirstTab runs before the restore or save. Both paths see
                    // its result.
                    if (tabMain.SelectedIndex == 1)
                    {
                        ResetToFirstTab();
                    }
                    CancelEdits();
                    // AllowNew is turned off again after restore and after save, so new rows can
                    // be created only through the RecordAdd path.
                    dvInventory.AllowNew = false;
                    break;
                case LorveNiaEnum.TableMovementText.RecordSave:
                    HasChanged = false;
                    if (tabMain.SelectedIndex == 1)
                    {
                        ResetToFirstTab();
                    }
                    // SaveData can return early on a validation failure. The two lines after it
                    // still run in that case, so AllowNew is cleared and LoadItemSet is called
                    // even when nothing was saved.
                    SaveData();
                    dvInventory.AllowNew = false;
                    FrmMain.LoadItemSet();
                    break;
                case LorveNiaEnum.TableMovementText.RecordDelete:
                    HasChanged = false;
                    // The delete routine is picked by iDeleteMode. Values outside 0 to 4 delete nothing.
                    deleteAnswer = generalPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);
                    if (deleteAnswer == DialogResult.Yes)
                    {
                        switch (iDeleteMode)
                        {
                            case 0: DeleteRecord(); break;
                            case 1: DeleteUnitRow(); break;
                            case 2: DeleteOtherRow(); break;
                            case 3: DeleteLocationRow(); break;
                            case 4: DeletePriceLevelRow(); break;
                            default: break;
                        }
                    }
                    // The record count is refreshed whether the user answered Yes or No.
                    ShowRecordCount();
                    break;
                case LorveNiaEnum.TableMovementText.RecurringSave:
                    // Saving a recurring template requires a non-empty item code in almy.
                    if (!string.IsNullOrEmpty(almy.Text))
                    {
                        SaveRecurring();
                    }
                    break;
                case LorveNiaEnum.TableMovementText.RecurringUse:
                    // Recurring use also needs bNew to be set, which CreateNewData does; only a
                    // record being added can take a recurring template.
                    if (!string.IsNullOrEmpty(almy.Text) && bNew)
                    {
                        UseRecurring();
                    }
                    break;
                case LorveNiaEnum.TableMovementText.Print:
                    // Print, Preview and Excel act only on tabs 3 to 7, each tied to its own
                    // control. Any other tab does nothing.
                    switch (tabMain.SelectedIndex)
                    {
                        case 3: algl.Print(); break;
                        case 4: algu.Print(); break;
                        case 5: alhk.Print(); break;
                        case 6: alhy.Print(); break;
                        case 7: aliv.Print(); break;
                    }
                    break;
                case LorveNiaEnum.TableMovementText.Preview:
                    switch (tabMain.SelectedIndex)
                    {
                        case 3: algl.ShowPrintPreview(); break;
                        case 4: algu.ShowPrintPreview(); break;
                        case 5: alhk.ShowPrintPreview(); break;
                        case 6: alhy.ShowPrintPreview(); break;
                        case 7: aliv.ShowPrintPreview(); break;
                    }
                    break;
                case LorveNiaEnum.TableMovementText.Excel:
                    switch (tabMain.SelectedIndex)
                    {
                        case 3:
                            // Each export passes the text of a tab-specific control together with
                            // that tab's grid and this form as owner.
                            FrmMain.ShowExcel(ales.Text, algl, this);
                            break;
                        case 4:
                            FrmMain.ShowExcel(alfi.Text, algu, this);
                            break;
                        case 5:
                            FrmMain.ShowExcel(alfj.Text, alhk, this);
                            break;
                        case 6:
                            FrmMain.ShowExcel(alfy.Text, alhy, this);
                            break;
                        case 7:
                            FrmMain.ShowExcel(alis.Text, aliv, this);
                            break;
                    }
                    break;
                case LorveNiaEnum.TableMovementText.Attach:
                    // The using block disposes the worksheet dialog once the modal ShowDialog
                    // returns. The key "FrmIN_Inventory" is the same one CreateNewData passes to
                    // GetNewNumber.
                    using (FrmWorkSheet fws = new FrmWorkSheet())
                    {
                        fws.LoadData(almy.Text, "FrmIN_Inventory", false);
                        fws.ShowDialog(this);
                    }
                    break;
            }
        }

        /// <summary>
        /// Puts the current record into edit mode. With no rows it offers to add a new one instead,
        /// and a refusal runs CancelEdits.
        /// </summary>
        private void AssignEditRecord()
        {
            // When bSuppressEdit is set, the request is ignored completely.
            if (bSuppressEdit) return;
            // Edit mode needs at least one row in dvInventory. With an empty view, the user is
            // asked whether to add a record instead.
            int iRow = dvInventory.Count;
            if (iRow != 0)
            {
                // Records the row being edited so later code can return to it.
                iEditPosition = BindingContext[dvInventory].Position;
                HasChanged = false;
                bEdit = true;
                RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur);
            }
            else
            {
                // The not-found notice is shown first and the add question second, as two separate
                // dialogs.
                generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Data_Not_Found);
                DialogResult dlgAdd = generalPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_add_new);
                if (dlgAdd == DialogResult.Yes)
                {
                    CreateNewData();
                }
                else
                {
                    CancelEdits();
                }
            }
        }

        /// <summary>
        /// Grid edits need an existing header row. Only iDeleteMode 0 keeps save and restore enabled;
        /// every other grid mode allows delete only.
        /// </summary>
        private void AssignGridOther()
        {
            // Same guard as AssignEditRecord, except that an empty view only shows a message. It
            // never offers to add.
            int iRow = dvInventory.Count;
            if (iRow == 0)
            {
                generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Please_Click_Add_Button_Before_Any_Change);
                return;
            }
            // Edit state is set the same way as in AssignEditRecord. Only the toolbar layout
            // depends on iDeleteMode.
            iEditPosition = BindingContext[dvInventory].Position;
            HasChanged = false;
            bEdit = true;
            if (iDeleteMode == 0)
            {
                RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur);
            }
            else
            {
                RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptDelete);
            }
        }

        /// <summary>
        /// Starts a new record. It is refused while bTreeReady is false, and the user is warned.
        /// </summary>
        private void CreateNewData()
        {
            // While bTreeReady is false, the warning is shown and no row, flag or control is
            // touched.
            if (!bTreeReady)
            {
                MessageBox.Show("Tidak bisa add data kembali di sini sebelum anda ganti timing!!!", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            bNew = true;
            // iSavedPosition is overwritten here. In the RecordAdd path it therefore ends up
            // holding the position after EndCurrentEdit, not the one saved before it.
            iSavedPosition = BindingContext[dvInventory].Position;
            // bAddingRow is true only while AddNew runs. Handlers that react to the row being added can
            // check it to tell this case from user edits.
            bAddingRow = true;
            BindingContext[dvInventory].AddNew();
            bAddingRow = false;
            // HasChanged is set after AddNew so that a brand-new row counts as unsaved.
            HasChanged = true;
            szOriginalItemCode = string.Empty;
            alof.Image = null;
            try
            {
                // The five detail tables are emptied in order inside one try. If one Clear throws,
                // the tables after it keep their rows.
                dvLocations.Table.Clear();
                dvPriceLevels.Table.Clear();
                ally.Table.Clear();
                aldm.Table.Clear();
                alex.Table.Clear();
            }
            catch { }
            almy.Select();
            // The item code comes from GetNewNumber keyed by the form name. CheckNewNumber in
            // SaveData tests it again for new records.
            almy.Text = generalPurpose.GetNewNumber("FrmIN_Inventory");
            // Both the registration date and the change date start at FrmMain.pdDate.
            dateRegDate.Value = FrmMain.pdDate;
            dateChangeDate.Value = FrmMain.pdDate;
            // Save, restore and delete stay available while the new record is pending.
            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
        }

        private void SaveData()
        {
            // The flags are cleared before validation. A save that fails validation still leaves
            // HasChanged false.
            almy.Select();
            HasChanged = false;
            CantallowEscape = false;
            akxs = false;
            string psError;
            // An empty item code stops the save before any row is committed or the database is
            // touched.
            if (string.IsNullOrEmpty(almy.Text))
            {
                psError = FrmMain.GetWord("Inventory Adjust");
                errorProvider.SetError(almy, psError);
                MessageBox.Show(psError, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                almy.Select();
                return;
            }
            // An unselected alct (index -1) is forced to its first entry so the row never holds an
            // empty choice there.
            if (alct.SelectedIndex == -1) alct.SelectedIndex = 0;
            // Unlike in the RecordAdd path, this EndCurrentEdit is not wrapped in a try, so an
            // exception from committing the row leaves SaveData.
            BindingContext[dvInventory].EndCurrentEdit();
            // CheckNewNumber and the duplicate-number check run only for new records (bNew). Edits of an
            // existing record skip both.
            if (bNew && !CheckNewNumber()) return;
            // CheckExisting is called with 30 and the item code. A true result means a record with
            // that code is already there, and the save stops.
            if (bNew && generalPurpose.CheckExisting(30, almy.Text))
            {
                psError = FrmMain.GetWord("Data Sudah Ada");
                errorProvider.SetError(almy, psError);
                MessageBox.Show(psError, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                almy.Select();
                return;
            }
            // CheckSalesOrder must pass for both new and existing records. When it fails, the error is shown
            // on alkx.
            if (!CheckSalesOrder())
            {
                psError = FrmMain.GetWord("Data Sudah Ada");
                errorProvider.SetError(alkx, psError);
                MessageBox.Show(psError, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                alkx.Focus();
                return;
            }
            // When albn is checked and aldk holds either of two type codes, the save is refused
            // and the error is placed on aldk.
            if (albn.Checked && (aldk.SelectedValue.ToString() == bv.axad(64356) || aldk.SelectedValue.ToString() == bv.axad(33145)))
            {
                psError = FrmMain.GetWord(bv.axad(787501));
                errorProvider.SetError(aldk, psError);
                MessageBox.Show(psError, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            if (alcs.SelectedValue == alcr.SelectedValue && (aldk.SelectedValue.ToString() == bv.axad(64356) || aldk.SelectedValue.ToString() == bv.axad(33145)))
            {
                psError = FrmMain.GetWord(bv.axad(1083089));
                errorProvider.SetError(alcs, psError);
                MessageBox.Show(psError, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            // One timestamp is taken here and shared through FrmMain.pdTimeStamp.
            // SaveDataInventory writes it into several parameters and then uses it to look up the
            // inserted row.
            FrmMain.pdTimeStamp = generalPurpose.GetTimeStamp();
            // The connection is opened only if it is closed. It is closed again after the details
            // and picture are saved.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) FrmMain.ConnectionStd.Open();
            // New records go through SaveDataInventory and UpdateCosts. Existing records are
            // written by SaveHeader only.
            if (bNew)
            {
                this.SaveDataInventory();
                UpdateCosts();
            }
            else
                SaveHeader();
            // Pending grid edits are committed before SaveDetails writes them.
            BindingContext[dvLocations].EndCurrentEdit();
            BindingContext[dvPriceLevels].EndCurrentEdit();
            BindingContext[alcn].EndCurrentEdit();
            BindingContext[ally].EndCurrentEdit();
            SaveDetails();
            try
            {
                if (bImageChanged)
                {
                    // The identity stored by SaveDataInventory is passed to SavePicture. Any failure,
                    // including a missing id, is ignored.
                    SavePicture((int)dvInventory[BindingContext[dvInventory].Position][bv.axad(36886)]);
                }
            }
            catch { }
            FrmMain.ConnectionStd.Close();
            // After the writes, all six tables have their changes accepted, so every row is marked
            // unchanged before LoadCurrentInventory reloads the form.
            dvInventory.Table.AcceptChanges();
            dvLocations.Table.AcceptChanges();
            dvPriceLevels.Table.AcceptChanges();
            alcn.Table.AcceptChanges();
            ally.Table.AcceptChanges();
            aldm.Table.AcceptChanges();
            LoadCurrentInventory(false);
            bNew = false;
            bEdit = false;
            HasChanged = false;
            CantallowEscape = false;
            akxs = false;
            // LoadBarcode is called only when alkx has text.
            if (!string.IsNullOrEmpty(alkx.Text))
            {
                FrmMain.LoadBarcode();
            }
            // Toolbar state after a save: rtt when akxx is set, delete only for non-zero iDeleteMode,
            // otherwise everything disabled.
            if (akxx)
                RefreshToolbar(rtt);
            else if (iDeleteMode != 0)
                RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DeleteOnly);
            else
                RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
        }

        private void SaveDataInventory()
        {
            // The amount stays 0 unless both quantity and cost turn out to be positive.
            double dAmount = 0d;
            double dQuantity = 0d;
            double dCost = 0d;
            // All later reads and writes in this method go through this one row, the current row
            // of dvInventory.
            drvSelect = (DataRowView)BindingContext[dvInventory].Current;
            // This cast needs a boolean value in that column. DBNull would throw here, outside any
            // try.
            bool blOption = (bool)drvSelect[bv.axad(53722)];
            try
            {
                // A null SelectedValue throws on ToString. The exception is swallowed and the
                // column keeps its old value.
                drvSelect[bv.axad(18387)] = alcs.SelectedValue.ToString();
            }
            catch { }
            // When blOption is false, the column is copied from the one just set. When it is true,
            // the value comes from the first row of allz, and an empty allz leaves it unchanged.
            if (!blOption)
            {
                drvSelect[bv.axad(114353)] = drvSelect[bv.axad(18387)];
            }
            else if (allz.Count > 0)
            {
                drvSelect[bv.axad(114353)] = allz[0][bv.axad(18387)];
            }
            // The type is trimmed before comparison, so trailing padding in the stored value does
            // not break the matches below.
            string psType = drvSelect[bv.axad(33108)].ToString().Trim();
            bool blTypeMatch = psType == bv.axad(64356) || psType == bv.axad(33145);
            // This branch is taken only when blOption is false and the type matches neither code.
            // Every other case takes its value from alcr.
            if (!blOption && psType != bv.axad(64356) && psType != bv.axad(33145))
            {
                try
                {
                    drvSelect[bv.axad(58779)] = alcs.SelectedValue.ToString();
                }
                catch { }
            }
            else
            {
                try
                {
                    drvSelect[bv.axad(58779)] = alcr.SelectedValue.ToString();
                }
                catch { }
            }
            drvSelect[bv.axad(53514)] = psType == bv.axad(18222);
            try
            {
                // The unboxing cast works only if the column holds a boxed double. DBNull or
                // another numeric type throws, and the value stays 0.
                dQuantity = (double)drvSelect[bv.axad(4160)];
            }
            catch { }
            try
            {
                dCost = (double)drvSelect[bv.axad(33032)];
            }
            catch { }
            try
            {
                drvSelect[bv.axad(33087)] = aldp.SelectedValue.ToString();
            }
            catch { }
            if (!blTypeMatch)
            {
                // For types that match neither code, this column is forced to 0.
                drvSelect[bv.axad(33151)] = 0;
            }
            if (dQuantity > 0d && dCost > 0d)
            {
                // For example, quantity 3 and cost 2.5 give 7.5, rounded to FrmMain.piDecimal
                // places with the FrmMain.pMRound midpoint rule. Zero or negative inputs leave the
                // amount at 0.
                dAmount = Math.Round(dQuantity * dCost, FrmMain.piDecimal, FrmMain.pMRound);
            }
            drvSelect[bv.axad(33055)] = dAmount;
            drvSelect[bv.axad(17551)] = dateRegDate.Value.Date;
            drvSelect[bv.axad(17541)] = dateChangeDate.Value.Date;
            // The item code is trimmed here. akvq later looks the new id up by this trimmed value,
            // together with the timestamp.
            drvSelect[bv.axad(4542)] = drvSelect[bv.axad(4542)].ToString().Trim();
            drvSelect.EndEdit();

            // Parameters are set by name. These first values come from the employee id, the cost
            // column repeated three times, and the timestamp.
            akvm.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            akvm.Parameters[bv.axad(57373)].Value = drvSelect[bv.axad(33032)];
            akvm.Parameters[bv.axad(50638)].Value = drvSelect[bv.axad(33032)];
            akvm.Parameters[bv.axad(50631)].Value = drvSelect[bv.axad(33032)];
            akvm.Parameters[bv.axad(33037)].Value = FrmMain.pdTimeStamp;
            // There are 58 keys. Each one gives a name used both as an akvm parameter and as a
            // column of drvSelect, and the loop copies that column's value into the parameter of
            // the same name.
            int[] columnKeys =
            {
                19265, 18608, 33087, 33032, 4525, 58531, 59208, 4160, 33151, 33055,
                53514, 4542, 114079, 18279, 53722, 85016, 33656, 33108, 114062, 114107,
                19815, 19751, 114190, 114180, 85014, 52473, 64448, 18387, 58779, 113750,
                17551, 17541, 114223, 59188, 114213, 114377, 85005, 113753, 57353, 64282,
                114387, 114426, 85055, 111512, 114420, 114402, 61169, 59201, 19219, 114068,
                114324, 114366, 114102, 114082, 36405, 36552, 59261, 19423
            };
            foreach (int columnKey in columnKeys)
            {
                string psColumn = bv.axad(columnKey);
                akvm.Parameters[psColumn].Value = drvSelect[psColumn];
            }
            akvm.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            try
            {
                // The insert runs first. akvq then returns the id of the row matching the item
                // code and timestamp, and int.Parse stores it in the row for SavePicture to use
                // later.
                akvm.ExecuteNonQuery();
                akvq.Parameters[bv.axad(4542)].Value = drvSelect[bv.axad(4542)];
                akvq.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                drvSelect[bv.axad(36886)] = int.Parse(akvq.ExecuteScalar().ToString());
                drvSelect[bv.axad(36750)] = FrmMain.pdTimeStamp;
                drvSelect.EndEdit();
            }
            catch (Exception ex)
            {
                // A failed insert or id lookup only shows the message. The method goes on, so the
                // writes below can still run.
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }

            // The next write through akwh and the detail-row write happen only when both quantity
            // and cost are positive, which is the same test that produced dAmount.
            if (!(dQuantity > 0d && dCost > 0d)) return;

            akwh.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            akwh.Parameters[bv.axad(40268)].Value = bv.axad(1004179);
            akwh.Parameters[bv.axad(98009)].Value = akyl;
            akwh.Parameters[bv.axad(4542)].Value = drvSelect[bv.axad(4542)];
            akwh.Parameters[bv.axad(4525)].Value = FrmMain.GetWord(bv.axad(1004185));
            akwh.Parameters[bv.axad(16602)].Value = drvSelect[bv.axad(4160)];
            // As with the row column set earlier, the value is passed only for the two matching
            // types and is 0 otherwise.
            if (blTypeMatch)
                akwh.Parameters[bv.axad(16636)].Value = drvSelect[bv.axad(33151)];
            else
                akwh.Parameters[bv.axad(16636)].Value = 0;
            akwh.Parameters[bv.axad(57592)].Value = drvSelect[bv.axad(4160)];
            akwh.Parameters[bv.axad(18336)].Value = dAmount;
            akwh.Parameters[bv.axad(18361)].Value = drvSelect[bv.axad(33032)];
            akwh.Parameters[bv.axad(33032)].Value = drvSelect[bv.axad(33032)];
            // Both flags are passed as true for every row written by this path.
            akwh.Parameters[bv.axad(111595)].Value = true;
            akwh.Parameters[bv.axad(36219)].Value = true;
            akwh.Parameters[bv.axad(53507)].Value = bv.axad(1083083);
            akwh.Parameters[bv.axad(33108)].Value = drvSelect[bv.axad(33108)];
            akwh.Parameters[bv.axad(50447)].Value = 0;
            akwh.Parameters[bv.axad(18279)].Value = drvSelect[bv.axad(18279)];
            akwh.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            try
            {
                akwh.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }

            string psDetail = "";
            try
            {
                // A DBNull in the column makes this cast throw. psDetail then stays empty, and the
                // detail write below is skipped.
                psDetail = (string)drvSelect[bv.axad(18279)];
            }
            catch { }
            // The single detail row is written only when the grid dvLocations has no rows and the detail
            // column is not empty. Otherwise the grid rows are saved elsewhere.
            if (BindingContext[dvLocations].Count != 0 || string.IsNullOrEmpty(psDetail)) return;

            // The quantity and detail value come from the same row that was just inserted, so this
            // record matches the header.
            akvs.Parameters[bv.axad(4542)].Value = drvSelect[bv.axad(4542)];
            akvs.Parameters[bv.axad(18279)].Value = drvSelect[bv.axad(18279)];
            akvs.Parameters[bv.axad(4160)].Value = drvSelect[bv.axad(4160)];
            if (blTypeMatch)
                akvs.Parameters[bv.axad(33151)].Value = drvSelect[bv.axad(33151)];
            else
                akvs.Parameters[bv.axad(33151)].Value = 0;
            try
            {
                akvs.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        #endregion
    }
}
