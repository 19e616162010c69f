/*
 * Handles the customer form's toolbar, tab and number-picker events, and the edit, add and save
 * steps they start. Three combo handlers copy one group of ten amount columns of the current
 * DataRowView into another. They are chained so that the orig or pric columns can feed the pri
 * columns, the pri columns can feed the untpri columns, and any of these can feed the base
 * columns. RecordMovement_Click dispatches on FrmMain.pToolBar to navigation, add, restore, save,
 * delete, print and attach actions, while the tab handler sets the toolbar state for each tab.
 * Save checks the current row and writes it inside one ReadCommitted transaction on
 * FrmMain.ConnectionStd; only on success does it accept changes and clear the bIsAdding and
 * bIsEditing flags.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia {
    public partial class FrmCustomer : MDIForm {

        /// <summary>
        /// Fills the pri columns of the current row: index 0 copies the orig columns and index 1
        /// the pric columns. Any other index, such as -1 when nothing is selected, copies nothing
        /// but still ends the edit. Outside add or edit mode it first calls StartEdit. If the view
        /// is still empty afterwards, for example because the user declined to add, there is no
        /// current row to cast, so the handler returns.
        /// </summary>
        private void ComboBox9_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (!bIsAdding && !bIsEditing) { StartEdit(); if (dvCustomer.Count == 0) { return; } }
            // aonc stays false while the columns are written and is set back to true only after
            // EndEdit has committed them to the row.
            aonc = false;
            // The current row is read again each time, because navigation or Add may have moved
            // the binding position since drvCustomer was last set.
            drvCustomer = (DataRowView)BindingContext[dvCustomer].Current;
            if (aoss.SelectedIndex == 0) {
                drvCustomer["prinamt"] = drvCustomer["orginamt"];
                drvCustomer["princost"] = drvCustomer["origincost"];
                drvCustomer["princomcost"] = drvCustomer["originccost"];
                drvCustomer["princomamt"] = drvCustomer["originicamt"];
                drvCustomer["principamt"] = drvCustomer["originiamt"];
                drvCustomer["priceffdamt"] = drvCustomer["originediamt"];
                drvCustomer["priceffddiamt"] = drvCustomer["originedidiamt"];
                drvCustomer["pridiamt"] = drvCustomer["origridiamt"];
                drvCustomer["prieffdiamt"] = drvCustomer["origreffdiamt"];
                drvCustomer["prinetamt"] = drvCustomer["orignetamt"];
            } else if (aoss.SelectedIndex == 1) {
                drvCustomer["prinamt"] = drvCustomer["princhamt"];
                drvCustomer["princost"] = drvCustomer["priccost"];
                drvCustomer["princomcost"] = drvCustomer["priccccost"];
                drvCustomer["princomamt"] = drvCustomer["priccicamt"];
                drvCustomer["principamt"] = drvCustomer["pricciamt"];
                drvCustomer["priceffdamt"] = drvCustomer["priccediamt"];
                drvCustomer["priceffddiamt"] = drvCustomer["priccedidiamt"];
                drvCustomer["pridiamt"] = drvCustomer["pricdiamt"];
                drvCustomer["prieffdiamt"] = drvCustomer["priceffdiamt"];
                drvCustomer["prinetamt"] = drvCustomer["pricnetamt"];
            }
            drvCustomer.EndEdit();
            aonc = true;
        }

        /// <summary>
        /// Same pattern for the untpri columns, with a third source. Index 2 copies the pri columns
        /// as they stand now, so whatever ComboBox9 last copied there is taken over. For example,
        /// if ComboBox9 chose index 1, untprinamt receives the princhamt value by way of prinamt.
        /// </summary>
        private void ComboBox11_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (!bIsAdding && !bIsEditing) { StartEdit(); if (dvCustomer.Count == 0) { return; } }
            aonc = false;
            drvCustomer = (DataRowView)BindingContext[dvCustomer].Current;
            if (aoto.SelectedIndex == 0) {
                drvCustomer["untprinamt"] = drvCustomer["orginamt"];
                drvCustomer["untprincost"] = drvCustomer["origincost"];
                drvCustomer["untprincomcost"] = drvCustomer["originccost"];
                drvCustomer["untprincomamt"] = drvCustomer["originicamt"];
                drvCustomer["untprincipamt"] = drvCustomer["originiamt"];
                drvCustomer["untpriceffdamt"] = drvCustomer["originediamt"];
                drvCustomer["untpriceffddiamt"] = drvCustomer["originedidiamt"];
                drvCustomer["untpridiamt"] = drvCustomer["origridiamt"];
                drvCustomer["untprieffdiamt"] = drvCustomer["origreffdiamt"];
                drvCustomer["untprinetamt"] = drvCustomer["orignetamt"];
            } else if (aoto.SelectedIndex == 1) {
                drvCustomer["untprinamt"] = drvCustomer["princhamt"];
                drvCustomer["untprincost"] = drvCustomer["priccost"];
                drvCustomer["untprincomcost"] = drvCustomer["priccccost"];
                drvCustomer["untprincomamt"] = drvCustomer["priccicamt"];
                drvCustomer["untprincipamt"] = drvCustomer["pricciamt"];
                drvCustomer["untpriceffdamt"] = drvCustomer["priccediamt"];
                drvCustomer["untpriceffddiamt"] = drvCustomer["priccedidiamt"];
                drvCustomer["untpridiamt"] = drvCustomer["pricdiamt"];
                drvCustomer["untprieffdiamt"] = drvCustomer["priceffdiamt"];
                drvCustomer["untprinetamt"] = drvCustomer["pricnetamt"];
            } else if (aoto.SelectedIndex == 2) {
                drvCustomer["untprinamt"] = drvCustomer["prinamt"];
                drvCustomer["untprincost"] = drvCustomer["princost"];
                drvCustomer["untprincomcost"] = drvCustomer["princomcost"];
                drvCustomer["untprincomamt"] = drvCustomer["princomamt"];
                drvCustomer["untprincipamt"] = drvCustomer["principamt"];
                drvCustomer["untpriceffdamt"] = drvCustomer["priceffdamt"];
                drvCustomer["untpriceffddiamt"] = drvCustomer["priceffddiamt"];
                drvCustomer["untpridiamt"] = drvCustomer["pridiamt"];
                drvCustomer["untprieffdiamt"] = drvCustomer["prieffdiamt"];
                drvCustomer["untprinetamt"] = drvCustomer["prinetamt"];
            }
            drvCustomer.EndEdit();
            aonc = true;
        }

        /// <summary>
        /// Fills the base columns. Indexes 0 to 2 mirror ComboBox11, and index 3 takes the untpri
        /// columns, the last link of the chain. Two targets, baseeffdprice and baseeffddiprice,
        /// take the effd amount columns despite their price names.
        /// </summary>
        private void ComboBox13_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (!bIsAdding && !bIsEditing) { StartEdit(); if (dvCustomer.Count == 0) { return; } }
            aonc = false;
            drvCustomer = (DataRowView)BindingContext[dvCustomer].Current;
            if (aouk.SelectedIndex == 0) {
                drvCustomer["baseprinamt"] = drvCustomer["orginamt"];
                drvCustomer["baseprincost"] = drvCustomer["origincost"];
                drvCustomer["baseprincomcost"] = drvCustomer["originccost"];
                drvCustomer["baseprincomamt"] = drvCustomer["originicamt"];
                drvCustomer["baseprincipamt"] = drvCustomer["originiamt"];
                drvCustomer["baseeffdprice"] = drvCustomer["originediamt"];
                drvCustomer["baseeffddiprice"] = drvCustomer["originedidiamt"];
                drvCustomer["basediamt"] = drvCustomer["origridiamt"];
                drvCustomer["baseeffdiamt"] = drvCustomer["origreffdiamt"];
                drvCustomer["basenetamt"] = drvCustomer["orignetamt"];
            } else if (aouk.SelectedIndex == 1) {
                drvCustomer["baseprinamt"] = drvCustomer["princhamt"];
                drvCustomer["baseprincost"] = drvCustomer["priccost"];
                drvCustomer["baseprincomcost"] = drvCustomer["priccccost"];
                drvCustomer["baseprincomamt"] = drvCustomer["priccicamt"];
                drvCustomer["baseprincipamt"] = drvCustomer["pricciamt"];
                drvCustomer["baseeffdprice"] = drvCustomer["priccediamt"];
                drvCustomer["baseeffddiprice"] = drvCustomer["priccedidiamt"];
                drvCustomer["basediamt"] = drvCustomer["pricdiamt"];
                drvCustomer["baseeffdiamt"] = drvCustomer["priceffdiamt"];
                drvCustomer["basenetamt"] = drvCustomer["pricnetamt"];
            } else if (aouk.SelectedIndex == 2) {
                drvCustomer["baseprinamt"] = drvCustomer["prinamt"];
                drvCustomer["baseprincost"] = drvCustomer["princost"];
                drvCustomer["baseprincomcost"] = drvCustomer["princomcost"];
                drvCustomer["baseprincomamt"] = drvCustomer["princomamt"];
                drvCustomer["baseprincipamt"] = drvCustomer["principamt"];
                drvCustomer["baseeffdprice"] = drvCustomer["priceffdamt"];
                drvCustomer["baseeffddiprice"] = drvCustomer["priceffddiamt"];
                drvCustomer["basediamt"] = drvCustomer["pridiamt"];
                drvCustomer["baseeffdiamt"] = drvCustomer["prieffdiamt"];
                drvCustomer["basenetamt"] = drvCustomer["prinetamt"];
            } else if (aouk.SelectedIndex == 3) {
                drvCustomer["baseprinamt"] = drvCustomer["untprinamt"];
                drvCustomer["baseprincost"] = drvCustomer["untprincost"];
                drvCustomer["baseprincomcost"] = drvCustomer["untprincomcost"];
                drvCustomer["baseprincomamt"] = drvCustomer["untprincomamt"];
                drvCustomer["baseprincipamt"] = drvCustomer["untprincipamt"];
                drvCustomer["baseeffdprice"] = drvCustomer["untpriceffdamt"];
                drvCustomer["baseeffddiprice"] = drvCustomer["untpriceffddiamt"];
                drvCustomer["basediamt"] = drvCustomer["untpridiamt"];
                drvCustomer["baseeffdiamt"] = drvCustomer["untprieffdiamt"];
                drvCustomer["basenetamt"] = drvCustomer["untprinetamt"];
            }
            drvCustomer.EndEdit();
            aonc = true;
        }

        /// <summary>
        /// Runs SaveBeforeMovingRecord first and then sets the toolbar for the chosen tab. aone is
        /// set true on tabs 0, 4 and 5 and false when tab 2 or 3 opens. A toolbar Save reads aone
        /// to choose between writing the record and discarding the pending changes.
        /// RecordMovement_Click also calls this method directly after a Save to reapply the toolbar
        /// for the current tab.
        /// </summary>
        private void TabControl_SelectedIndexChanged(object sender, System.EventArgs e) {
            SaveBeforeMovingRecord();
            aong = false;
            aonf = false;
            switch (aool.SelectedIndex) {
                case 0:
                    aone = true;
                    if (bIsAdding || bIsEditing) {
                        RefreshToolbarText(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
                    } else {
                        RefreshToolbarText(browseToolbarState);
                    }
                    break;
                case 1:
                    RefreshToolbarText(LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcel);
                    // Looks up the grid row whose custno equals the code in aoyp, so the list tab
                    // opens on the current customer. int.MinValue means no match, and focus is
                    // then left as it was.
                    int liRow = FindRowHandle(aowf, "custno", aoyp.Text);
                    if (liRow != int.MinValue) {
                        aowf.FocusedColumn = aowf.Columns.ColumnByFieldName("custno");
                        aowf.FocusedRowHandle = liRow;
                        // The found row is scrolled into view only when the grid reports it as
                        // hidden.
                        if (aowf.IsRowVisible(liRow) == RowVisibleState.Hidden) {
                            aowf.MakeRowVisible(liRow, false);
                        }
                    }
                    break;
                case 2:
                    // Tab 2 opens only when checkBox1 is checked. This is the same box Save stores
                    // in FrmMain.pbIsDebtor.
                    if (checkBox1.Checked) {
                        aone = false;
                        RefreshDetails();
                        RefreshToolbarText(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    } else {
                        MessageBox.Show(FrmMain.GetWord("MsgNotDebtor"), FrmMain.psTitle,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1);
                        // The user is sent back to the first tab instead of seeing a tab that does
                        // not apply to this record.
                        aool.SelectedIndex = 0;
                    }
                    break;
                case 3:
                    // Same gate as tab 2, using aoov, which Save stores in FrmMain.pbIsCreditor.
                    if (aoov.Checked) {
                        aone = false;
                        RefreshDetails();
                        RefreshToolbarText(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    } else {
                        MessageBox.Show(FrmMain.GetWord("MsgNotCreditor"), FrmMain.psTitle,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1);
                        aool.SelectedIndex = 0;
                    }
                    break;
                // Tabs 4 and 5 keep aone true, so a toolbar Save still writes the record. Outside
                // editing, tab 4 disables every button while tab 5 leaves Print available.
                case 4:
                    aone = true;
                    if (bIsAdding || bIsEditing) {
                        RefreshToolbarText(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
                    } else {
                        RefreshToolbarText(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    }
                    break;
                case 5:
                    aone = true;
                    if (bIsAdding || bIsEditing) {
                        RefreshToolbarText(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
                    } else {
                        RefreshToolbarText(LorveNiaEnum.RefreshToolbarText.DisableAllExceptPrint);
                    }
                    break;
            }
            ToolBarPosition();
        }

        /// <summary>
        /// Linear scan over indexes 0 to RowCount-1. It returns the first index whose data row
        /// holds a field equal to value, and int.MinValue when none does. Object.Equals needs the
        /// same type, so a string value matches only string cells. Example: custno cells "A1" and
        /// "B2" with value "B2" return 1.
        /// </summary>
        private int FindRowHandle(GridView view, string fieldName, object value) {
            for (int i = 0; i < view.RowCount; i++) {
                if (view.GetDataRow(i)[fieldName].Equals(value)) {
                    return i;
                }
            }
            return int.MinValue;
        }

        private void ToolBarPosition() {
            // Shows the total number of rows in dvCustomer, not the current position. The text is
            // pszRecord, then " : ", then the count formatted with pszNumberF.
            FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " : " + dvCustomer.Count.ToString(FrmMain.pszNumberF);
        }

        private void ButtonEdit1_MouseDown(object sender, System.EventArgs e) {
            ToolStripMenuItem_Click();
        }

        /// <summary>
        /// Builds a list from the first column of every row returned by aomm, trimmed, and shows it
        /// in FrmLastNumber, titled with aoxt's text. The connection is opened only if it is
        /// closed, and it is closed again right after the reader.
        /// </summary>
        private void ToolStripMenuItem_Click() {
            ArrayList loLoad = new ArrayList();
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) {
                FrmMain.ConnectionStd.Open();
            }
            aoms = aomm.ExecuteReader();
            while (aoms.Read()) {
                try {
                    // Any exception for a single row is swallowed, and that row is left out of the
                    // list instead of ending the read.
                    loLoad.Add(aoms[0].ToString().Trim());
                } catch { }
            }
            aoms.Close();
            FrmMain.ConnectionStd.Close();
            //Open Form.
            using (FrmLastNumber loFrm = new FrmLastNumber()) {
                loFrm.Text = aoxt.Text;
                loFrm.ListBoxLastNumber.DataSource = loLoad;
                loFrm.ShowDialog(this);
                // The chosen number is only applied while adding (bIsAdding). AddNumber is applied to
                // it, unlike the missing-number picker, which uses the chosen value as it is.
                if (!string.IsNullOrEmpty(loFrm.szNumber)) {
                    if (bIsAdding) {
                        aoyp.ResetText();
                        aoyp.Text = objGeneralPurpose.AddNumber(loFrm.szNumber);
                    }
                }
            }
        }

        private void ButtonEdit1_MouseDown_1(object sender, System.EventArgs e) {
            ToolStripMenuItem1_Click();
        }

        /// <summary>
        /// Lists the numbers GetMissingNumberCustomer puts into loMissing. The wait cursor covers
        /// only that lookup and is reset before the dialog opens, and a choice is applied only
        /// while adding.
        /// </summary>
        private void ToolStripMenuItem1_Click() {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            //Value.
            ArrayList loMissing = new ArrayList();
            //Get number.
            objGeneralPurpose.GetMissingNumberCustomer(loMissing);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            //Open Form.
            using (FrmLastNumber loFrm = new FrmLastNumber()) {
                loFrm.Text = aoxu.Text;
                loFrm.ListBoxLastNumber.DataSource = loMissing;
                loFrm.ShowDialog(this);
                if (!string.IsNullOrEmpty(loFrm.szNumber)) {
                    if (bIsAdding) {
                        aoyp.ResetText();
                        aoyp.Text = loFrm.szNumber;
                    }
                }
            }
        }

        private void RecordMovement_Click(object sender, System.EventArgs e) {
            // Only every second call gets past this gate. A call that finds aonb false sets it and
            // returns; the next call clears it and carries out the action.
            if (!aonb) {
                aonb = true;
                return;
            }
            aonb = false;
            BackColor = formBackColor;//Set color back.
            aong = false;
            aonf = false;
            // Navigation and Save first put aonw back into aoyp and focus it. The
            // non-short-circuit | on bools evaluates all five comparisons, but the result is the
            // same as with ||.
            if (FrmMain.pToolBar == LorveNiaEnum.TableMovementText.MoveFirst
            | FrmMain.pToolBar == LorveNiaEnum.TableMovementText.MovePrevious
            | FrmMain.pToolBar == LorveNiaEnum.TableMovementText.MoveNext
            | FrmMain.pToolBar == LorveNiaEnum.TableMovementText.MoveLast
            | FrmMain.pToolBar == LorveNiaEnum.TableMovementText.RecordSave) {
                aoyp.Text = aonw;
                aoyp.Select();
            }
            switch (FrmMain.pToolBar) {
                case LorveNiaEnum.TableMovementText.MoveFirst:
                    SaveBeforeMovingRecord();
                    // CurrencyManager clamps Position to the range 0 to Count-1, so Previous on
                    // the first row or Next on the last row leaves the position unchanged.
                    BindingContext[dvCustomer].Position = 0;
                    break;
                case LorveNiaEnum.TableMovementText.MovePrevious:
                    SaveBeforeMovingRecord();
                    BindingContext[dvCustomer].Position = BindingContext[dvCustomer].Position - 1;
                    break;
                case LorveNiaEnum.TableMovementText.MoveNext:
                    SaveBeforeMovingRecord();
                    BindingContext[dvCustomer].Position = BindingContext[dvCustomer].Position + 1;
                    break;
                case LorveNiaEnum.TableMovementText.MoveLast:
                    SaveBeforeMovingRecord();
                    BindingContext[dvCustomer].Position = BindingContext[dvCustomer].Count - 1;
                    break;
                case LorveNiaEnum.TableMovementText.RecordAdd:
                    SaveBeforeMovingRecord();
                        // Any pending edit of the current row is committed before adding. If the
                        // row rejects it, the message is shown and the method returns without
                        // adding.
                        try {
                            BindingContext[dvCustomer].EndCurrentEdit();
                        } catch (Exception ex) { 
                            MessageBox.Show(ex.Message, FrmMain.psTitle, 
                            MessageBoxButtons.OK, MessageBoxIcon.Warning, 
                            MessageBoxDefaultButton.Button1); return; 
                        }
                    Add();
                    break;
                case LorveNiaEnum.TableMovementText.RecordRestore:
                    aonc = false;
                    Restore();
                    break;
                case LorveNiaEnum.TableMovementText.RecordSave:
                    aonc = false;
                    //*** If it's not main tab, move change it.
                    if (aone) {
                        if (aool.SelectedIndex != 0) {
                            aool.SelectedIndex = 0;
                        }
                        Save();
                    } else {
                        CancelChanges();
                        RefreshDetails();
                        aool.SelectedIndex = 0;
                        aoyp.Focus();
                        //Put back value of flag to default;
                        bIsEditing = false;
                        aonf = false;
                        aong = false;
                        aonc = false;
                    }
                    // Reapplies the toolbar for the tab now selected, since the save or cancel
                    // path has changed the editing flags.
                    TabControl_SelectedIndexChanged(this, new EventArgs());
                    break;
                case LorveNiaEnum.TableMovementText.RecordDelete:
                    aonc = false;
                    if (objGeneralPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record) == DialogResult.Yes) {
                        Delete();
                    }
                    // The toolbar is reset whether or not the user confirmed the delete.
                    RefreshToolbarText(LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveRestoreRecurring);
                    break;
                case LorveNiaEnum.TableMovementText.Print:
                    // On TabPage2 the grid aowe prints or previews itself. On other tabs, Print
                    // and Preview both call PrintTheEndLocals, differing only in aonh (true for
                    // Print, false for Preview), and nothing happens when the view is empty.
                    aonh = true;
                    if (aool.SelectedTab.Name == "TabPage2") {
                        aowe.Print();
                    } else {
                        if (dvCustomer.Count > 0) {
                            PrintTheEndLocals();
                        }
                    }
                    break;
                case LorveNiaEnum.TableMovementText.Preview:
                    aonh = false;
                    if (aool.SelectedTab.Name == "TabPage2") {
                        aowe.ShowPrintPreview();
                    } else {
                        if (dvCustomer.Count > 0) {
                            PrintTheEndLocals();
                        }
                    }
                    break;
                case LorveNiaEnum.TableMovementText.Excel:
                    FrmMain.ShowExcel(Text, aowe, this);
                    break;
                case LorveNiaEnum.TableMovementText.Attach:
                    //Open worksheet.
                    using (FrmWorkSheet loFrmWorksheet = new FrmWorkSheet()) {
                            // Opens the worksheet as a modal dialog for the code in aoyp under the
                            // "CUST" key; the using block disposes it once it closes.
                            loFrmWorksheet.LoadData(aoyp.Text, 
                                "CUST", false);
                            loFrmWorksheet.ShowDialog(this);
                        }
                    break;
                // These actions are accepted but do nothing on this form.
                case LorveNiaEnum.TableMovementText.Clear:
                break; case LorveNiaEnum.TableMovementText.RecordEdit:
                break; case LorveNiaEnum.TableMovementText.RecurringSave:
                break; case LorveNiaEnum.TableMovementText.RecurringUse:
                break; case LorveNiaEnum.TableMovementText.ReportEdit:
                break; case LorveNiaEnum.TableMovementText.ReportDelete:
                    break;
            }
        }

        /// <summary>
        /// Puts the form into edit mode: it sets bIsEditing, clears aonc and leaves only Save and
        /// Restore enabled. It does nothing at all while aoyu is set. With an empty view there is
        /// nothing to edit, so it reports that and then either starts Add, if the user answers Yes,
        /// or calls Restore.
        /// </summary>
        private void StartEdit() {
            if (aoyu) { return; }
            if (dvCustomer.Count == 0) {
                objGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.No_Record);
                if (objGeneralPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_add_new) == DialogResult.Yes) {
                    Add();
                    return;
                }
                Restore();
                return;
            }
            bIsEditing = true;
            aonc = false;
            RefreshToolbarText(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
        }

        /// <summary>
        /// positionBeforeAdd remembers the position before adding and newRowPosition the new row's position. bInAddNew is true
        /// only while AddNew runs, so binding events fired by AddNew can tell they came from it.
        /// </summary>
        private void Add() {
            bIsAdding = true;
            positionBeforeAdd = BindingContext[dvCustomer].Position;
            bInAddNew = true;
            aoyp.Select();
            BindingContext[dvCustomer].AddNew();
            bInAddNew = false;
            aonc = true;
            newRowPosition = BindingContext[dvCustomer].Position;
            assignedCode = string.Empty;
            // The new customer code comes from GetNewNumber with the "CUST" key and is written
            // into aoyp, the same field both pickers fill.
            string lsNumber = objGeneralPurpose.GetNewNumber("CUST");
            aoyp.Select();
            aoyp.Text = lsNumber;
            RefreshToolbarText(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
            // aorv starts at its first entry on every new record.
            aorv.SelectedIndex = 0;
        }

        /// <summary>
        /// Order matters here. EndCurrentEdit pushes the bound controls into the row before any
        /// check, and every check runs before the transaction opens, so a refused record never
        /// reaches the database. A failed check returns with bIsAdding or bIsEditing still set,
        /// which leaves the user in edit mode to correct the data.
        /// </summary>
        private void Save() {
            // These flags are stored on FrmMain before any check runs, so they follow the
            // checkboxes even when the save is then refused.
            FrmMain.pbIsDebtor = checkBox1.Checked;
            FrmMain.pbIsCreditor = aoov.Checked;
            aoyp.Select();
            BindingContext[dvCustomer].EndCurrentEdit();
            if (bIsAdding && !ValidateNewNumber()) { return; }
            aonc = false;
            aong = false;
            // With nothing chosen in aorg, it defaults to the first entry and pushes that into the
            // row again.
            if (aorg.SelectedIndex == -1) {
                aorg.SelectedIndex = 0;
                BindingContext[dvCustomer].EndCurrentEdit();
            }
            // At least one of checkBox1 and aoov must be checked. The two text checks below each
            // focus the empty field they reject.
            if (!checkBox1.Checked && !aoov.Checked) {
                objGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_Data);
                checkBox1.Focus();
                return;
            }
            if (string.IsNullOrEmpty(aovh.Text)) {
                objGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_Data);
                aovh.Focus();
                return;
            }
            if (string.IsNullOrEmpty(aoow.Text)) {
                objGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_Data);
                aoow.Focus();
                return;
            }
            // PrepareNewRecord runs only for new rows, and only after all checks have passed.
            if (bIsAdding) {
                PrepareNewRecord();
            }
            // One timestamp is taken for the whole save and is written into the row only after
            // Commit succeeds.
            FrmMain.pdTimeStamp = objGeneralPurpose.GetTimeStamp();
            // bTransactionOk starts true and acts as the success flag. Insert, update and the linked-data
            // step can clear it, and only then is nothing committed or accepted.
            bTransactionOk = true;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) {
                FrmMain.ConnectionStd.Open();
            }
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
            drvCustomer = (DataRowView)BindingContext[dvCustomer].Current;
            // New rows are inserted. Existing rows are updated, and if that succeeds UpdateRelated
            // runs in the same transaction.
            if (bIsAdding) {
                InsertRecord();
            } else {
                UpdateRecord();
                if (bTransactionOk) {
                    UpdateRelated();
                }
            }
            try {
                // Linked data is saved only when aonq is set and the earlier steps succeeded,
                // keyed by the id of the row at the current binding position. Any exception here
                // is swallowed, so bTransactionOk alone decides whether the save goes on.
                if (aonq && bTransactionOk) {
                    SaveLinkedData((int)dvCustomer[BindingContext[dvCustomer].Position]["id"]);
                }
            } catch { }
            if (bTransactionOk) {
                try {
                    FrmMain.pTransaction.Commit();
                    drvCustomer["timestamp"] = FrmMain.pdTimeStamp;
                    drvCustomer.EndEdit();
                } catch (Exception ex) {
                    // A failing Commit or row update is passed to RollbackOnError together with
                    // its message.
                    RollbackOnError(ex.Message);
                }
            }
            // The connection is closed on both outcomes. On failure the method returns before
            // AcceptChanges, so the row keeps its pending changes and the edit flags stay set.
            FrmMain.ConnectionStd.Close();
            if (!bTransactionOk) { return; }
            // AcceptChanges on the whole table marks every row as unchanged, not only the saved
            // one, before the form refreshes and the edit flags are cleared.
            dvCustomer.Table.AcceptChanges();
            RefreshAfterSave();
            ResetAfterSave();
            bIsAdding = false;
            bIsEditing = false;
            aonf = false;
            aong = false;
            aonc = false;
        }
    }
}
