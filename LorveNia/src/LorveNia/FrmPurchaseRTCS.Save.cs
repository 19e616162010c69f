/*
 * Sets up the ODBC commands for purchase bill rows, routes the form's toolbar actions and saves a
 * purchase record inside one database transaction. The load event reads FrmMain.pToolBar and sends
 * control to navigation, AddNew, SaveRecord, the delete methods, printing or report upkeep.
 * SaveRecord validates the screen, fills the bound header row, opens FrmMain.ConnectionStd, begins
 * FrmMain.pTransaction and then calls AddRecord or UpdateRecord followed by a chain of write
 * steps. These methods share the saveSucceeded flag: any step can clear it, and each later step,
 * and the commit, runs only while it stays true.
 */
#pragma warning disable 1591

namespace LorveNia
{
    public partial class FrmPurchaseRTCS : MDIForm
    {
        /// <summary>
        /// Sets the text and parameter list of five commands. ODBC binds parameters by the order
        /// they were added, not by name, so each Add sequence must match the placeholder order in
        /// its command text. Parameters.Add appends, so a second call would leave each command with
        /// a second set.
        /// </summary>
        void InitializeBillCommands()
        {
            // The command text is joined from three parts with FrmMain.pszFalse between the two
            // StringTable entries.
            agxa.CommandText = StringTable.Get(65331) + FrmMain.pszFalse + StringTable.Get(65452);
            agxa.Parameters.Add(StringTable.Get(19073), System.Data.Odbc.OdbcType.NVarChar, 15);

            cmdInsertCsRow.CommandText = StringTable.Get(65117);
            AddBillParameters(cmdInsertCsRow);

            cmdUpdateCsRow.CommandText = StringTable.Get(65272);
            AddBillParameters(cmdUpdateCsRow);
            // This tenth parameter follows the nine from AddBillParameters. The same key also ends
            // the parameter lists of agwx and agxb.
            cmdUpdateCsRow.Parameters.Add(StringTable.Get(36886), System.Data.Odbc.OdbcType.Int);

            agwx.CommandText = StringTable.Get(63755);
            agwx.Parameters.Add(StringTable.Get(36886), System.Data.Odbc.OdbcType.Int);

            agxc.CommandText = StringTable.Get(63782);
            // These four parameters use the same keys and sizes as the second to fifth parameters
            // that AddBillParameters adds.
            agxc.Parameters.Add(StringTable.Get(4542), System.Data.Odbc.OdbcType.NVarChar, 40);
            agxc.Parameters.Add(StringTable.Get(36322), System.Data.Odbc.OdbcType.NVarChar, 15);
            agxc.Parameters.Add(StringTable.Get(36280), System.Data.Odbc.OdbcType.NVarChar, 15);
            agxc.Parameters.Add(StringTable.Get(18279), System.Data.Odbc.OdbcType.NVarChar, 15);

            agxb.CommandText = StringTable.Get(63935);
            // agxb binds two Double values and then the Int key, in that order.
            agxb.Parameters.Add(StringTable.Get(33151), System.Data.Odbc.OdbcType.Double);
            agxb.Parameters.Add(StringTable.Get(51038), System.Data.Odbc.OdbcType.Double);
            agxb.Parameters.Add(StringTable.Get(36886), System.Data.Odbc.OdbcType.Int);
        }

        /// <summary>
        /// cmdInsertCsRow and cmdUpdateCsRow share these nine leading parameters in this order. cmdUpdateCsRow then appends one
        /// more after them, so this method must run first.
        /// </summary>
        void AddBillParameters(System.Data.Odbc.OdbcCommand command)
        {
            command.Parameters.Add(StringTable.Get(36834), System.Data.Odbc.OdbcType.NVarChar, 10);
            command.Parameters.Add(StringTable.Get(4542), System.Data.Odbc.OdbcType.NVarChar, 40);
            command.Parameters.Add(StringTable.Get(36322), System.Data.Odbc.OdbcType.NVarChar, 15);
            command.Parameters.Add(StringTable.Get(36280), System.Data.Odbc.OdbcType.NVarChar, 15);
            command.Parameters.Add(StringTable.Get(18279), System.Data.Odbc.OdbcType.NVarChar, 15);
            command.Parameters.Add(StringTable.Get(19073), System.Data.Odbc.OdbcType.NVarChar, 15);
            command.Parameters.Add(StringTable.Get(36219), System.Data.Odbc.OdbcType.Bit);
            command.Parameters.Add(StringTable.Get(16602), System.Data.Odbc.OdbcType.Double);
            command.Parameters.Add(StringTable.Get(36750), System.Data.Odbc.OdbcType.DateTime);
        }

        /// <summary>
        /// Acts only on every second raise. The first call sets raisedOnce and returns; the next call
        /// clears it and does the work.
        /// </summary>
        void FrmPurchaseRTCS_LoadEvent(object sender, System.EventArgs e)
        {
            if (!raisedOnce)
            {
                raisedOnce = true;
                return;
            }

            raisedOnce = false;
            // After the gate passes, every action starts with agyj cleared, the form colour reset
            // and any error marks removed.
            agyj = false;
            this.BackColor = pcBackColor;
            errorProvider.Clear();
            // Any FrmMain.pToolBar value without a case here does nothing beyond the resets above.
            switch (FrmMain.pToolBar)
            {
                case LorveNiaEnum.TableMovementText.MoveFirst:
                    StopEvent();
                    this.BindingContext[dvPurchase].Position = 0;
                    break;
                case LorveNiaEnum.TableMovementText.MovePrevious:
                    StopEvent();
                    // At position 0 the request is -1. The currency manager clamps the position to
                    // the valid range, so the row stays at 0, and MoveNext on the last row stays
                    // there too.
                    this.BindingContext[dvPurchase].Position = this.BindingContext[dvPurchase].Position - 1;
                    break;
                case LorveNiaEnum.TableMovementText.MoveNext:
                    StopEvent();
                    this.BindingContext[dvPurchase].Position = this.BindingContext[dvPurchase].Position + 1;
                    break;
                case LorveNiaEnum.TableMovementText.MoveLast:
                    StopEvent();
                    this.BindingContext[dvPurchase].Position = this.BindingContext[dvPurchase].Count - 1;
                    break;
                case LorveNiaEnum.TableMovementText.RecordAdd:
                    StopEvent();
                    // agyu and agyv both record the row that was current before AddNew appends a
                    // row. If row 4 was showing, both hold 4.
                    agyu = this.BindingContext[dvPurchase].Position;
                    agyv = this.BindingContext[dvPurchase].Position;
                    AddNew();
                    GetExitText();
                    break;
                case LorveNiaEnum.TableMovementText.RecordRestore:
                    agyf = false;
                    // agyf is cleared before the screen is reloaded from the data.
                    RefreshDataInScreen();
                    break;
                case LorveNiaEnum.TableMovementText.RecordSave:
                    // With an empty purchase number, Save does nothing and shows no message.
                    if (!string.IsNullOrEmpty(cboPurchaseNo.Text))
                    {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                        SaveRecord();
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    }
                    break;
                case LorveNiaEnum.TableMovementText.RecordDelete:
                    // The plain delete prompt is used while adding or editing, or when cboPurchaseNo lacks
                    // focus. Otherwise the set-transactions prompt is shown.
                    if (agya || agxz || this.cboPurchaseNo.Focused == false)
                    {
                        // The dialog result is kept in the ahac field, and the Yes check below
                        // reads it from there.
                        ahac = agxx.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);
                    }
                    else
                    {
                        ahac = agxx.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_set_transactions);
                    }

                    if (ahac == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Only the values 0, 2 and 3 delete anything. Any other deleteChoice value deletes
                        // nothing even after Yes.
                        switch (deleteChoice)
                        {
                            case 0:
                                DeleteBill();
                                break;
                            case 2:
                                DeleteTaxInvoice();
                                break;
                            case 3:
                                DeleteFixedAsset();
                                break;
                        }
                    }
                    // GetExitText runs whether or not the user answered Yes.
                    GetExitText();
                    break;
                case LorveNiaEnum.TableMovementText.Print:
                    isPrint = true;
                    // Print and Preview share PrintPreviewRecord. isPrint, set just before, tells
                    // it which to do. An empty view skips both.
                    if (dvPurchase.Count > 0)
                    {
                        PrintPreviewRecord();
                    }
                    break;
                case LorveNiaEnum.TableMovementText.Preview:
                    isPrint = false;
                    if (dvPurchase.Count > 0)
                    {
                        PrintPreviewRecord();
                    }
                    break;
                case LorveNiaEnum.TableMovementText.ReportEdit:
                    // Editing a report needs ahbc on its first page and an entry chosen in
                    // cboDetailOption.
                    if (this.ahbc.SelectedIndex == 0 && this.cboDetailOption.SelectedIndex != -1)
                    {
                        CreateUserReport();
                    }
                    break;
                case LorveNiaEnum.TableMovementText.ReportDelete:
                    if (this.ahbc.SelectedIndex != 0)
                    {
                        // These early returns leave the handler with raisedOnce already cleared,
                        // so the next raise starts a new pair.
                        return;
                    }

                    if (this.cboDetailOption.Items.Count <= 1)
                    {
                        return; // 'can't delete last one
                    }

                    ahac = agxx.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_report);
                    if (ahac != System.Windows.Forms.DialogResult.Yes)
                    {
                        return;
                    }

                    // Runs only after the user confirmed and more than one report entry remains.
                    agxx.DeleteReport(ahad, ahae, this.cboDetailOption);
                    break;
            }
        }

        /// <summary>
        /// Puts an existing record into edit mode. It returns at once while ahla is set or while
        /// agyh is false, which AddNew keeps false during its own setup. On an empty view it offers
        /// to add a record instead, and it reloads the screen if the user declines.
        /// </summary>
        void NewRecord()
        {
            if (ahla) return;
            if (!agyh) return;
            if (dvPurchase.Count == 0)
            {
                agxx.SendMessageBox(LorveNiaEnum.ErrorMessage.No_Record_Found);
                System.Windows.Forms.DialogResult returnThis = agxx.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_add_new);
                if (returnThis != System.Windows.Forms.DialogResult.Yes)
                {
                    RefreshDataInScreen();
                    return;
                }
                AddNew();
                return;
            }

            RecordView(true);

            agyi = false;
            agyf = true;
            // agxz marks edit mode. The delete action reads it to choose the plain delete prompt.
            agxz = true;
            // Keeps the row being edited.
            agyv = this.BindingContext[dvPurchase].Position;

            if (this.ahbc.SelectedIndex == 0)
            {
                SetToolbarState(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
            }
        }

        /// <summary>
        /// Starts a new purchase. It clears the detail, serial and CS tables, appends a row through
        /// the binding manager, takes a new number and fills the dates from FrmMain.pdDate. agya
        /// set here is what makes SaveRecord insert rather than update.
        /// </summary>
        void AddNew()
        {
            RecordView(true);
            // agyh stays false until the end, so NewRecord returns early if it is reached while
            // the new row is being set up.
            agyh = false;
            agye = false;
            agyi = true;
            agya = true;
            agzj = 1;
            dsInventoryData.PurchaseDetail.Clear();
            dsInventoryData.InventorySerial.Clear();
            dsInventoryData.InventoryCS.Clear();
            agzl = string.Empty;

            this.BindingContext[dvPurchase].AddNew();
            // agyz holds the position of the appended row.
            agyz = this.BindingContext[dvPurchase].Position;

            // With department numbering on, the new number comes from the department. Otherwise
            // GetNewNumberLo is used.
            if (FrmMain.pbDepartmentNo)
            {
                ahaa = agxx.GetNewNumberDep(FrmMain.pszDepartmentNo, StringTable.Get(30124));
            }
            else
            {
                ahaa = agxx.GetNewNumberLo(5);
            }
            cboPurchaseNo.ResetText();
            // After ResetText the box is empty, so setting SelectedText leaves exactly the new
            // number as its text.
            cboPurchaseNo.SelectedText = ahaa;
            cboPurchaseNo.Select();

            ahdw.Items.Clear();

            this.ahbw.Checked = FrmMain.pbTaxOnTotal;
            this.ahdi.Value = FrmMain.pdDate;
            this.ahdj.Value = FrmMain.pdDate;

            this.xtraTabControlDetail.SelectedTabPageIndex = 0;

            RecordView(true);

            ClearRecordScreen();
            agyh = true;

            SetToolbarState(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
        }

        /// <summary>
        /// Validates and writes the current purchase. Every return before BeginTransaction leaves
        /// the database untouched by this method. After it, each step is gated on saveSucceeded and
        /// the commit decides the outcome. On success the form goes back to browse state, and a
        /// bill record is removed from the list.
        /// </summary>
        void SaveRecord()
        {
            agyf = false;

            ((DevExpress.XtraGrid.Views.Base.BaseView)gvDetail).CloseEditor();
            ((DevExpress.XtraGrid.Views.Base.BaseView)gvDetail).UpdateCurrentRow();
            cboPurchaseNo.Select();

            this.BindingContext[dvPurchase].EndCurrentEdit();

            // Only new records go through CheckAddBill.
            if (agya && !CheckAddBill())
            {
                return;
            }

            // Clearing the filter makes every row of dvInventory visible to the checks and writes that
            // follow.
            dvInventory.RowFilter = "";

            // wspNo keeps the reference untrimmed, while agzz and sNewComment use the trimmed
            // text. A reference of "B12 " gives "B12 -> Save ".
            string wspNo = txtReference.Text;
            string sNewComment = txtReference.Text.Trim() + " -> Save ";
            agzz = txtReference.Text.Trim();
            // Each save starts with the flag set. Later steps clear it to stop the chain.
            saveSucceeded = true;

            // An empty value in this column is filled with the department number or the location,
            // depending on FrmMain.pbDepartmentNo.
            if (string.IsNullOrEmpty(dvPurchase[this.BindingContext[dvPurchase].Position][StringTable.Get(20400)].ToString()))
            {
                if (FrmMain.pbDepartmentNo)
                {
                    dvPurchase[this.BindingContext[dvPurchase].Position][StringTable.Get(20400)] = FrmMain.pszDepartmentNo;
                }
                else
                {
                    dvPurchase[this.BindingContext[dvPurchase].Position][StringTable.Get(20400)] = FrmMain.pszLocation;
                }
                dvPurchase[this.BindingContext[dvPurchase].Position].EndEdit();
            }

            int iWspNO;
            // iWspNO fixes the row position here, and every later read and write on dvPurchase
            // uses it.
            iWspNO = this.BindingContext[dvPurchase].Position;
            if (agya)
            {
                FrmMain.ShowMessageBox(this, ahdn.Text);
            }

            agzm = dvPurchase[iWspNO][StringTable.Get(18157)].ToString();
            // A result of 0 means the date in ahdi falls in no account period, and the save stops
            // with the error shown on ahdi.
            agza = FrmMain.GetAccountPeriod(ahdi.Value);

            if (agza == 0)
            {
                string szValidate = FrmMain.GetWord("This date cannot store in any of account periods");
                errorProvider.SetError(ahdi, szValidate);
                System.Windows.Forms.MessageBox.Show(szValidate, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK,
                                                         System.Windows.Forms.MessageBoxIcon.Exclamation,
                                                         System.Windows.Forms.MessageBoxDefaultButton.Button1);

                return;
            }

            // A missing creditor blocks only new records.
            if (lookUpVendor.ItemIndex == -1 && agya)
            {
                string szValidate = FrmMain.GetWord("Please insert creditor for this record");
                errorProvider.SetError(lookUpVendor, szValidate);
                System.Windows.Forms.MessageBox.Show(szValidate, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK,
                                                         System.Windows.Forms.MessageBoxIcon.Exclamation,
                                                         System.Windows.Forms.MessageBoxDefaultButton.Button1);
                lookUpVendor.Focus();
                return;
            }

            if (ahdn.Checked && string.IsNullOrEmpty(txtReference.Text))
            {
                string szValidate = FrmMain.GetWord("Please insert bill no");
                errorProvider.SetError(txtReference, szValidate);
                System.Windows.Forms.MessageBox.Show(szValidate, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK,
                                                         System.Windows.Forms.MessageBoxIcon.Exclamation,
                                                         System.Windows.Forms.MessageBoxDefaultButton.Button1);
                txtReference.Focus();
                return;
            }

            // With both ahdn and ahes checked, the reference must be unknown to CheckExisting for
            // both 2 and 7. SaveLastNumberDep runs before the transaction is begun, and later
            // returns do not reverse it.
            if (ahdn.Checked && ahes.Checked)
            {
                if (agxx.CheckExisting(2, txtReference.Text) == false && agxx.CheckExisting(7, txtReference.Text) == false)
                {
                    // Save change
                    agxx.SaveLastNumberDep("dbBilMax", "bill_no_max", txtReference.Text);
                }

                else
                {
                    string szValidate = FrmMain.GetWord("This Bill No already exists");
                    errorProvider.SetError(txtReference, szValidate);
                    System.Windows.Forms.MessageBox.Show(szValidate, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK,
                                                         System.Windows.Forms.MessageBoxIcon.Exclamation,
                                                         System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    txtReference.Focus();
                    return;
                }
            }


            // If nothing is selected in ahdt but it has items, the first one is used.
            if (this.ahdt.SelectedIndex == -1 && this.ahdt.Items.Count > 0)
            {
                this.ahdt.SelectedIndex = 0;
            }

            // Ends the pending edits again after the column fills above, so the checks read the
            // final values.
            this.BindingContext[dvPurchase].EndCurrentEdit();
            this.BindingContext[dvPurchaseDetail].EndCurrentEdit();


            // The checks run in this order, and the first false result stops the save. None of
            // them touches saveSucceeded, and CheckNumberBill applies only when ahdn is checked.
            if (CheckCreditor().Equals(false))
            {
                return;
            }

            if (CheckAll().Equals(false))
            {
                return;
            }


            if (CheckCreditorAccountDebit().Equals(false))
            {
                return;
            }

            if (CheckAllTaInvoice().Equals(false))
            {
                return;
            }

            if (ahdn.Checked && CheckNumberBill().Equals(false))
            {
                return;
            }

            // The grid is detached for the rest of the save. The invalid-amount exit and the
            // normal end both reattach dvPurchaseDetail.
            gridDetail.DataSource = null;

            string szOldWsp_No = "";
            try
            {
                // Any failure reading this column leaves szOldWsp_No empty. An empty value has no
                // account name, so cbZone is written in below.
                szOldWsp_No = dvPurchase[iWspNO][StringTable.Get(97968)].ToString().Trim();
            }
            catch
            {
                szOldWsp_No = "";
            }

            if (string.IsNullOrEmpty(FrmMain.GetAccountName(szOldWsp_No)))
            {
                dvPurchase[iWspNO][StringTable.Get(97968)] = cbZone;
            }

            // agzd, agzb and agzf are written into the header row before it is saved.
            dvPurchase[iWspNO][StringTable.Get(97826)] = agzd;
            dvPurchase[iWspNO][StringTable.Get(97854)] = agzb;
            dvPurchase[iWspNO][StringTable.Get(97846)] = agzf;
            // For a new record whose user works under department numbering without supervisor
            // rights, the department column is forced to the user's own department.
            if (agya && (FrmMain.pbDepartmentNo && !FrmMain.pbIsSupervisor))
            {
                dvPurchase[iWspNO][StringTable.Get(20400)] = FrmMain.pszDepartmentNo;
            }

            dvPurchase[iWspNO].EndEdit();
            ChangeNumberUsed();
            agzy = dvPurchase[iWspNO][StringTable.Get(40268)].ToString().Trim();



            // The value is cut to 15 characters, so an 18-character value keeps only its first 15.
            if (agzy.Length > 15)
            {
                agzy = agzy.Substring(0, 15);
            }

            // agzc keeps agzb as it was before CalRecordDiscount runs. If agzj is 0, it is set to
            // 1 first.
            agzc = agzb;
            if (agzj == 0)
            {
                agzj = 1;
            }
            CalRecordDiscount();

            // agzb is checked after CalRecordDiscount. Zero or a negative amount stops the save
            // before any transaction exists.
            if (agzb <= 0)
            {
                gridDetail.DataSource = dvPurchaseDetail;
                agxx.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_Amount);
                return;
            }

            // One timestamp serves the whole save. AddRecord binds it, and it is written back to
            // the row after the commit.
            FrmMain.pdTimeStamp = agxx.GetTimeStamp();
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            // While a local transaction is pending on the connection, ODBC refuses to run a
            // command unless its Transaction is set. This is why each command gets
            // FrmMain.pTransaction before it runs.
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);



            // AddRecord reads and writes the header through currentPurchase.
            currentPurchase = (System.Data.DataRowView)this.BindingContext[dvPurchase].Current;


            // agya, set by AddNew, chooses between inserting and updating the header.
            if (agya)
            {
                cmdInsertHeader.Transaction = FrmMain.pTransaction;
                agvx.Transaction = FrmMain.pTransaction;
                AddRecord();
            }
            else
            {
                cmdUpdateHeader.Transaction = FrmMain.pTransaction;
                UpdateRecord();
            }


            if (saveSucceeded == true)
            {
                SaveRecordDetail();
            }

            if (saveSucceeded == true)
            {
                DeleteFinanceRecords();
            }

            #region   Add bill ti record In TRANSACTION_BILL table

            if (saveSucceeded == true)
            {
                if (ahdn.Checked)
                {
                    // FrmMain.pbIsNoDescription decides whether the reference leads or trails.
                    // With "B12" and "Rent" the text becomes "B12 -> Rent" or "Rent -> B12".
                    if (FrmMain.pbIsNoDescription)
                    {
                        ahdu.Text = txtReference.Text + " -> " + ahdu.Text;
                    }
                    else
                    {
                        ahdu.Text = ahdu.Text + " -> " + txtReference.Text;
                    }

                    if (ahes.Checked)
                    {
                        InsertTransactionBill();

                        if (saveSucceeded == true)
                        {
                            // InsertTransactionBillAccountSet is called twice on this path: here
                            // with wspNo and agzk, and again near the end with the save comment.
                            InsertTransactionBillAccountSet(wspNo, cboPurchaseNo.Text, agzk, "");
                        }

                        // These two commands are bound to the transaction before the detail step
                        // runs.
                        cmdInsertLedger.Transaction = FrmMain.pTransaction;
                        cmdInsertBookEntry.Transaction = FrmMain.pTransaction;

                        if (saveSucceeded == true)
                        {
                            CreateTransactionBillDetail(wspNo, agzm, dvPurchase[iWspNO][StringTable.Get(40268)].ToString());
                        }

                        if (saveSucceeded == true)
                        {
                            InsertTransactionBillTotal(sNewComment);
                        }

                        if (saveSucceeded == true)
                        {
                            UpdateFixedAsset();
                        }

                        // cmdInsertLine and cmdInsertHeader are bound again before the asset
                        // document steps.
                        cmdInsertLine.Transaction = FrmMain.pTransaction;
                        cmdInsertHeader.Transaction = FrmMain.pTransaction;

                        if (saveSucceeded == true)
                        {
                            UpdateAssetDocumentNo(txtReference.Text, agzm, StringTable.Get(71447), true);
                        }

                        if (saveSucceeded == true)
                        {
                            GetUpdateAssetDocumentNoEntry(txtReference.Text, StringTable.Get(71447));
                        }

                        if (saveSucceeded == true)
                        {
                            InsertTransactionBillAccountSet(sNewComment, txtReference.Text, " -> Save ", txtReference.Text);
                        }

                        // Account updates run only when FrmMain.pbIsUpdateAC is set.
                        if (saveSucceeded && FrmMain.pbIsUpdateAC)
                        {
                            UpdateAccount();
                        }

                        if (saveSucceeded && FrmMain.pbIsUpdateAC)
                        {
                            UpdateAccountBill();
                        }
                    }
                    else
                    {
                        // ReadPOBill runs whatever saveSucceeded holds. The steps after it are gated.
                        ReadPOBill();
                        if (saveSucceeded == true)
                        {
                            CreateTransactionBillRecord();

                        }

                        if (saveSucceeded == true)
                        {
                            InsertTransactionBillAccountSet(wspNo, cboPurchaseNo.Text, agzk, "");

                        }

                        cmdInsertLedger.Transaction = FrmMain.pTransaction;
                        cmdInsertBookEntry.Transaction = FrmMain.pTransaction;

                        if (saveSucceeded == true)
                        {
                            CreateTransactionBillDetail(wspNo, agzm, dvPurchase[iWspNO][StringTable.Get(40268)].ToString());
                        }

                        if (saveSucceeded == true)
                        {
                            UpdateFixedAsset();
                        }

                        if (saveSucceeded && FrmMain.pbIsUpdateAC)
                        {
                            UpdateAccount();
                        }

                        if (saveSucceeded == true)
                        {
                            // The bill amount is updated with agzb, the total after
                            // CalRecordDiscount.
                            UpdateBillAmount(agzb, agzm);
                        }
                    }
                }
                // Runs whenever the outer check passed, even if a bill step above cleared saveSucceeded.
                SaveRecordExtra();
            }
            #endregion





            // The commit happens only if every step kept saveSucceeded set. Otherwise nothing is committed,
            // and closing the connection below rolls the pending transaction back.
            if ((saveSucceeded == true))
            {
                try
                {
                    // The timestamp is written to the row only after a commit that succeeded. If
                    // Commit throws, the error is shown and an edited row is reverted. A new row
                    // is left as it is.
                    FrmMain.pTransaction.Commit();

                    dvPurchase[iWspNO][StringTable.Get(36750)] = FrmMain.pdTimeStamp;
                    dvPurchase[iWspNO].EndEdit();

                }
                catch (System.Exception e)
                {
                    ShowErrorMessage(e.Message);

                    if (agya == false)
                    {
                        dvPurchase[this.BindingContext[dvPurchase].Position].Row.RejectChanges();
                    }

                }
            }
            else
            {
                // On failure, only an edited row is reverted. The new row stays in the view.
                if (agya == false)
                {
                    dvPurchase[this.BindingContext[dvPurchase].Position].Row.RejectChanges();
                }
            }

            // The connection is closed on every path that reaches here, whether or not the commit
            // happened.
            FrmMain.ConnectionStd.Close();

            // Reattaches the detail grid before any return below.
            gridDetail.DataSource = dvPurchaseDetail;
            if (saveSucceeded == false)
            {
                return;
            }

            // Saved bill records leave the list. cboPurchaseNo is then moved to whichever row became
            // current, if any.
            if (ahdn.Checked)
            {
                int currentPos = this.BindingContext[dvPurchase].Position;
                this.BindingContext[dvPurchase].RemoveAt(currentPos);
                currentPos = this.BindingContext[dvPurchase].Position;

                if (currentPos >= 0)
                {
                    cboPurchaseNo.SelectedIndex = currentPos;
                }
            }
            // AcceptChanges marks every row of the table unchanged, so a later RejectChanges
            // cannot undo what this save wrote.
            dvPurchase.Table.AcceptChanges();

            // When no rows remain, the detail table and screen are cleared. Otherwise the print
            // preview and the inquiry view are refreshed for the current number.
            if (dvPurchase.Count == 0)
            {
                try
                {
                    dvPurchaseDetail.Table.Clear();
                }
                catch
                { }

                ClearRecordScreen();
                RecordView(false);

                ahdn.Checked = false;
            }
            else
            {
                RefreshPrintPreview(cboPurchaseNo.Text);
                InquiryRecord();
            }
            // Sets the flags back to browse state. agyh is set true, so NewRecord works again.
            agya = false;
            agxz = false;
            agyi = false;
            agyf = true;
            agyj = false;
            agyk = false;
            agyl = false;
            agym = false;
            agyh = true;

            SetToolbarState(agxs);

            // Pending keystrokes are processed before focus returns to cboPurchaseNo.
            System.Windows.Forms.SendKeys.Flush();
            cboPurchaseNo.Select();
        }

        /// <summary>
        /// Fills and runs the header insert. It stores five screen values in currentPurchase, then
        /// copies forty row columns and seven more values into cmdInsertHeader's parameters. It
        /// executes the insert and then agvx, storing agvx's scalar result as an int in
        /// currentPurchase. The parameters are filled even when saveSucceeded is already false;
        /// only execution is gated.
        /// </summary>
        void AddRecord()
        {
            // These five keys all appear in copiedColumns, so they must be written before the loop
            // copies them. .Date drops the time, so 14:30 on a day becomes midnight of that day.
            currentPurchase[StringTable.Get(98009)] = this.ahdj.Value.Date;
            currentPurchase[StringTable.Get(57337)] = this.ahdn.Checked;
            currentPurchase[StringTable.Get(57324)] = this.ahdi.Value.Date;
            currentPurchase[StringTable.Get(32655)] = this.ahee.Value.Date;
            currentPurchase[StringTable.Get(16723)] = agzj;
            currentPurchase.EndEdit();

            // Each number is a StringTable key. The resulting text is used both as the column name
            // on currentPurchase and as the parameter name on cmdInsertHeader, so both must carry it.
            int[] copiedColumns =
            {
                57337, 20400, 16512, 16555, 20099, 94122, 32655, 20122, 16780, 57328,
                20221, 64495, 36219, 97854, 18393, 97968, 98009, 57324, 97826, 98000,
                40268, 97846, 19586, 20449, 20466, 20431, 20351, 20372, 20225, 35895,
                20443, 97922, 57232, 19620, 20277, 16723, 17250, 16814, 49854, 20148
            };
            // This loop sits outside the try below. A name missing from cmdInsertHeader.Parameters throws to
            // the caller instead of clearing saveSucceeded.
            foreach (int column in copiedColumns)
            {
                string columnName = StringTable.Get(column);
                cmdInsertHeader.Parameters[columnName].Value = currentPurchase[columnName];
            }

            // The employee id is bound to two parameters, here and again three lines down.
            cmdInsertHeader.Parameters[StringTable.Get(36834)].Value = FrmMain.psEmployee_id;
            cmdInsertHeader.Parameters[StringTable.Get(18157)].Value = agzm;
            cmdInsertHeader.Parameters[StringTable.Get(93552)].Value = agzk;
            // This parameter takes the column behind key 20277, which the loop also copied into
            // its own parameter.
            cmdInsertHeader.Parameters[StringTable.Get(16761)].Value = currentPurchase[StringTable.Get(20277)];
            cmdInsertHeader.Parameters[StringTable.Get(56926)].Value = FrmMain.psEmployee_id;
            cmdInsertHeader.Parameters[StringTable.Get(56918)].Value = FrmMain.pszDepartmentNo;
            cmdInsertHeader.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;

            try
            {
                if (saveSucceeded)
                {
                    cmdInsertHeader.ExecuteNonQuery();
                    // agvx is given the same key value and the same timestamp that were just
                    // inserted, so it reads back from the row written in this transaction.
                    agvx.Parameters[StringTable.Get(40268)].Value = currentPurchase[StringTable.Get(40268)];
                    agvx.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;
                    // If agvx finds no row, ExecuteScalar returns null and the ToString call
                    // throws. A non-numeric value makes int.Parse throw. Both land in the catch
                    // and clear saveSucceeded.
                    currentPurchase[StringTable.Get(36886)] = int.Parse(agvx.ExecuteScalar().ToString());
                    currentPurchase.EndEdit();
                }
            }
            catch (System.Exception e)
            {
                // Clearing saveSucceeded makes SaveRecord skip every remaining write step and the commit.
                ShowErrorMessage(e.Message);
                saveSucceeded = false;
            }
        }
    }
}
#pragma warning restore 1591
