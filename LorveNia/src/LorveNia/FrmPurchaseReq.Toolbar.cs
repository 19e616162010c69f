/*
 * Handles the purchase-requisition form's toolbar commands and the editing lifecycle they drive.
 * Navigation, add, save, delete, restore, print, preview, report, Excel and attachment commands
 * are dispatched by ToolStripButton_Click, which reads the chosen command from FrmMain.pToolBar.
 * Header rows live in the tblHeader view and detail rows in tblHeader2. The flags Stage,
 * StatusNew, StatusModify, hasChanges and ptDirty track the form's edit state, and Save, Delete
 * and Restore reset them together. Saving opens FrmMain.ConnectionStd and starts
 * FrmMain.pTransaction, writes the header and then its details, and commits only while
 * DoTransaction stays true.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Windows.Forms;
using SpreadsheetGear;

namespace LorveNia
{
	public partial class FrmPurchaseReq : MDIForm
	{
		/// <summary>
		/// Dispatches the toolbar command stored in FrmMain.pToolBar. The work runs only when
		/// bFirstTime is true on entry. A call that finds it false just sets it to true and
		/// returns. So, starting from false, the first call is skipped and the second one acts.
		/// Each call that acts clears ptDirty, resets the back colour and empties htAdd before
		/// branching.
		/// </summary>
		void ToolStripButton_Click(Object sender, EventArgs e)
		{
			if (!bFirstTime)
			{
				bFirstTime = true;
				return;
			}
			bFirstTime = false;
			ptDirty = false;
			this.BackColor = clrBack;
			htAdd.Clear();
            
			switch (FrmMain.pToolBar)
			{
				// Every movement case calls RecordMove first, so pending header or detail edits
				// are saved or discarded before the binding position changes.
				case LorveNiaEnum.TableMovementText.MoveFirst:
					RecordMove();
					BindingContext[tblHeader].Position = 0;
					break;
				case LorveNiaEnum.TableMovementText.MovePrevious:
					RecordMove();
					BindingContext[tblHeader].Position = BindingContext[tblHeader].Position - 1;
					break;
				case LorveNiaEnum.TableMovementText.MoveNext:
					RecordMove();
					BindingContext[tblHeader].Position = BindingContext[tblHeader].Position + 1;
					break;
				case LorveNiaEnum.TableMovementText.MoveLast:
					RecordMove();
					BindingContext[tblHeader].Position = BindingContext[tblHeader].Count - 1;
					break;
				case LorveNiaEnum.TableMovementText.RecordAdd:
					RecordMove();
					// The position is read after RecordMove because a save inside it can remove
					// the current header row and move the position.
					iCurrentPosition = BindingContext[tblHeader].Position;
					try
					{
						// Commits any pending detail-grid edit. If that throws, the message is
						// shown and no new record is started.
						BindingContext[tblHeader2].EndCurrentEdit();
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
						return;
					}
					iNewPosition = BindingContext[tblHeader].Position;
					AddNew();
					TmrRefresh_Tick();
					break;
				case LorveNiaEnum.TableMovementText.RecordRestore:
					// hasChanges is cleared here, and Restore sets it back to true once the row
					// has been reverted.
					hasChanges = false;   
					Restore();
					break;
				case LorveNiaEnum.TableMovementText.RecordSave:
					// On the first tab, a header save runs only when a document number has been
					// entered. On any other tab, the save writes the serial status grid instead.
					if (tabControl1.SelectedIndex == 0)
					{
						if (!string.IsNullOrEmpty(edtNumber.Text))
						{
						    Cursor.Current = Cursors.WaitCursor;
						    Save(); 
						    Cursor.Current = Cursors.Default;
						}
					}
					else
					{
					    Cursor.Current = Cursors.WaitCursor;
						SaveSerialQ();
					    Cursor.Current = Cursors.Default;
					}

					break;
				case LorveNiaEnum.TableMovementText.RecordDelete:
					// The prompt mirrors Delete. Delete removes a detail row only when the number
					// box is not focused and detail rows exist, and otherwise removes the whole
					// document.
					if (edtNumber.Focused)
					{
						dr = gpOC.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_set_transactions);
					}
					else
					{
						dr = gpOC.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);
					}

					if (dr == DialogResult.Yes)
					{
						Delete();
					}
					// The refresh runs whatever the answer, so a declined delete still refreshes
					// the form.
					TmrRefresh_Tick();
					break;
				case LorveNiaEnum.TableMovementText.Print:
					// On the first tab, a report prints only when header rows exist. On the second
					// tab, the first sub-page prints a report when radioButton1 is checked and
					// serial rows exist, or prints GridView1 directly when it is not checked. The
					// other sub-page prints GridView2.
					bIsReportThere = false;
					if (tabControl1.SelectedIndex == 0)
					{
                        if (tblHeader.Count > 0)
                        {
                            reportItem_Click();
                        }
					}
					else
					{
						if (xtraTabControl1.SelectedTabPageIndex == 0)
						{
                            if (radioButton1.Checked)
                            {
                                if (tblSerialQDetail.Count > 0)
                                {
                                    reportItem_Click();
                                }
                            }
                            else
						    {
						        GridView1.Print();
						    }
							
						}
						else
						{
						    GridView2.Print();
						}
					}

					break;
				case LorveNiaEnum.TableMovementText.Preview:
					// Follows the same tab and sub-page rules as Print, but shows a preview
					// instead of printing.
					bIsReportThere = false;
					if (tabControl1.SelectedIndex == 0)
					{
						if (tblHeader.Count > 0)
						{
						    reportItem_Click();
						}
					}
					else
					{
						if (xtraTabControl1.SelectedTabPageIndex == 0)
						{
                            if (radioButton1.Checked)
                            {
                                if (tblSerialQDetail.Count > 0)
                                {
                                    reportItem_Click();
                                }
                            }
                            else
						    {
                                GridView1.ShowPrintPreview();
						    }
						}
						else
						{
						    GridView2.ShowPrintPreview();
						}
					}
					break;
				case LorveNiaEnum.TableMovementText.ReportEdit:
					if (tabControl1.SelectedIndex == 0)
					{
						ReportEdit();
					}
					break;
				case LorveNiaEnum.TableMovementText.ReportDelete:
					// Deleting a report needs the first tab and at least one entry in BarItem, and
					// asks for confirmation first.
					if (tabControl1.SelectedIndex == 0 && BarItem.Items.Count > 0)
					{
					    dr = gpOC.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_report);
					    if (dr == DialogResult.Yes)
					    {
					        gpOC.DeleteReport(psFormName, psMenuFile, BarItem);
					    }
					}

					break;
				case LorveNiaEnum.TableMovementText.Excel:
					// The grid to export is chosen by the sub-page of xtraTabControl1 alone,
					// whichever tab of tabControl1 is showing.
					if (xtraTabControl1.SelectedTabPageIndex == 0)
					{
						FrmMain.ShowExcel(edtDocNo.Text, GridView1, this);
					}
					else
					{
						FrmMain.ShowExcel(edtDocNo.Text, GridView2, this);
					}
					break;
				case LorveNiaEnum.TableMovementText.Attach:
					string fileName = "";
					// On the first tab, the worksheet opens for the header's document number. On
					// the second tab, it opens for the serial number of the focused GridView4 row,
					// and does nothing when no row is focused.
					if (tabControl1.SelectedIndex == 0)
					{
						using (FrmWorkSheet frmWorkSheet = new FrmWorkSheet())
						{
							frmWorkSheet.LoadData(edtNumber.Text, LorveNia.Correspondences.Table.PR_, false);
							frmWorkSheet.ShowDialog(this);
						}
					}
					else if (tabControl1.SelectedIndex == 1)
					{
						try
						{
							DataRow dataRow = GridView4.GetDataRow(GridView4.FocusedRowHandle);
							if (dataRow != null)
							{
								fileName = dataRow["serialno"].ToString();
								using (FrmWorkSheet frmWorkSheet = new FrmWorkSheet())
								{
									frmWorkSheet.LoadData(fileName, LorveNiaEnum.Doc.PurchaseReqSerial, true);
									frmWorkSheet.ShowDialog(this);
								}
							}
						}
						catch
						{
							// Any failure while reading the row or showing the worksheet ends the
							// handler without a message.
							return;
						}

					}
					break;
			}
		}

		/// <summary>
		/// Switches the current document into modify mode. A locked form is left untouched. With no
		/// header rows, the user is told to add one and then either gets a new record or a restore.
		/// Otherwise the flags mark a modification, iNewPosition keeps the edited row, and the
		/// toolbar is limited to save, restore and delete.
		/// </summary>
		void Edit()
		{
			if (IsLocked)
			{
				return;
			}
			if (tblHeader.Count == 0)
			{
				gpOC.SendMessageBox(LorveNiaEnum.ErrorMessage.Please_add_something);
				if (gpOC.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_add_new) != DialogResult.Yes)
				{
					Restore();
					return;
				}
				AddNew();
				return;
			}
			Stage = false;
			hasChanges = true;
			StatusModify = true;
			iNewPosition = BindingContext[tblHeader].Position;
			RefreshColor(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
		}
		/// <summary>
		/// Marks the serial grid as dirty and limits the toolbar to save and restore. SaveSerialQ
		/// later clears the flag.
		/// </summary>
		void SerialModify()
		{
			ptSerialDirty = true;
			RefreshColor(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
		}
		/// <summary>
		/// Starts a new requisition. A blank detail row is added and committed first, then a header
		/// row is appended and its position kept in iHeaderPosition. Both dates default to
		/// FrmMain.pdDate. The detail, serial and CS tables of dsPurchaseReq are emptied so nothing
		/// from the previous document remains.
		/// </summary>
		void AddNew()
		{
			SetEnable(true);
			// StatusNormal is true only while the detail row is being added and is cleared right
			// after.
			StatusNormal = true;
			StatusNew = true;
			edtNumber.Select();
            StatusEdit = false;
			BindingContext[tblHeader2].AddNew();
			StatusNormal = false;
            Stage = true;
		    FindDocNo = string.Empty;

			BindingContext[tblHeader2].EndCurrentEdit();
			BindingContext[tblHeader].AddNew();
			iHeaderPosition = BindingContext[tblHeader].Position;
            // The new number comes from gpOC.GetNewNumberDep. It is keyed by the user's department
            // when FrmMain.pbDepartmentNo is set, and by gd.Password.Default.PasswordString
            // otherwise.
            if (FrmMain.pbDepartmentNo)
            {
				edtNumber2Retrieve = gpOC.GetNewNumberDep(FrmMain.pszDepartmentNo,LorveNia.Correspondences.Table.PR_);
            }
            else
            {
                edtNumber2Retrieve = gpOC.GetNewNumberDep(gd.Password.Default.PasswordString, LorveNia.Correspondences.Table.PR_);
            }
				
			// The number is written into the box as text rather than chosen from its items.
			edtNumber.ResetText();edtNumber.SelectedText = edtNumber2Retrieve;
			edtNumber.Select();
			edtDate.Value = FrmMain.pdDate;
			edtDueDate.Value = FrmMain.pdDate;
			dsPurchaseReq.PurchaseReqDetail.Clear();
			dsPurchaseReq.InventorySerial.Clear();
		    dsPurchaseReq.InventorySerialQDetail.Clear();
			dsPurchaseReq.InventoryCS.Clear();
			RefreshColor(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);

		}
		/// <summary>
		/// Writes the current requisition to the database in one transaction. New records must
		/// first pass Verify. The header is then inserted by SaveHeader or updated by SaveHeader2,
		/// and SaveDetail writes the detail rows. DoTransaction starts true; once a step sets it
		/// false, later writes are skipped and the header row's changes are rejected instead of
		/// committed. FrmMain.pdTimeStamp is taken once, so the header and all details carry the
		/// same value.
		/// </summary>
		void Save()
		{
			hasChanges = false;
			edtNumber.Select();
			BindingContext[tblHeader].EndCurrentEdit();
            if (StatusNew && !Verify()) return;
			if (BarArrangeKey.SelectedIndex == -1)
			{
				BarArrangeKey.SelectedIndex = 0;
			}
            FrmMain.pdTimeStamp = gpOC.GetTimeStamp();

			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}

			DoTransaction = true;

			BindingContext[tblHeader].EndCurrentEdit();
			// The detail grid is detached while rows are ended and written, and is reattached to
			// tblHeader2 after the connection closes.
			GridControl1.DataSource = null;
			int ihPosition = BindingContext[tblHeader].Position;

			// A new record saved by a non-supervisor in department mode gets the user's department
			// code before it is written.
			if (StatusNew && FrmMain.pbDepartmentNo && !FrmMain.pbIsSupervisor)
			{
				tblHeader[ihPosition][LorveNia.Correspondences.Table.S_TableCode] = FrmMain.pszDepartmentNo;
			}

			tblHeader[ihPosition].EndEdit();
			BindingContext[tblHeader].EndCurrentEdit();
			drHeader = (DataRowView)BindingContext[tblHeader].Current;
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}

			// Only the header commands are bound to this transaction here. SaveHeader2 binds
			// cmdSavedStamp itself, and SaveDetail binds each detail command only when rows of
			// that kind exist.
			FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
			if (StatusNew)
			{
				cmdHeader4Insert.Transaction = FrmMain.pTransaction;
				cmdHeaderKey.Transaction = FrmMain.pTransaction;
				SaveHeader();
			}
			else
			{
				cmdHeader.Transaction = FrmMain.pTransaction;
				cmdHeader4Update.Transaction = FrmMain.pTransaction;
				SaveHeader2();
			}

			//Save to DB
			if (DoTransaction)
			{
				SaveDetail();
			}
            
			//Finishing
			if (DoTransaction)
			{
				try
				{
					FrmMain.pTransaction.Commit();
					// The timestamp is copied into the local row only after the commit succeeds.
					// The next concurrency check in SaveHeader2 therefore compares against the
					// value just written.
					tblHeader[ihPosition][LorveNia.Correspondences.Table.S_TimeStamp] = FrmMain.pdTimeStamp;
					tblHeader[ihPosition].EndEdit();
				}
				catch (Exception ex)
				{
					Error(ex.Message);
					// RejectChanges reverts the current row to its accepted values; a newly added
					// row is removed from the table instead.
					tblHeader[BindingContext[tblHeader].Position].Row.RejectChanges();
				}
			}
			else
			{
				tblHeader[BindingContext[tblHeader].Position].Row.RejectChanges();
				// When the transaction was abandoned, the generate-serial box is cleared as well.
				this.chkGenSerial.Checked = false;
			}

			// The connection is closed whether or not a commit happened.
			FrmMain.ConnectionStd.Close();
			GridControl1.DataSource = tblHeader2;

			if (DoTransaction)
			{
				// With chkGenSerial checked, the saved header is removed from the binding. The
				// number box then follows whichever row becomes current, if any.
				if (this.chkGenSerial.Checked)
				{
					int iCurrPosition = this.BindingContext[tblHeader].Position;
					this.BindingContext[tblHeader].RemoveAt(iCurrPosition);
					iCurrPosition = this.BindingContext[tblHeader].Position;
					if(iCurrPosition>=0) this.edtNumber.SelectedIndex = iCurrPosition;
				}
                
				// AcceptChanges marks every row unchanged, so the next SaveDetail only sees edits
				// made after this save.
				tblHeader.Table.AcceptChanges();
				tblHeader2.Table.AcceptChanges();
				if (tblHeader.Count == 0)
				{
					try
					{
						tblHeader2.Table.Clear();
					}
					catch { }
					SetEnable(false);
					chkGenSerial.Checked = false;
				}

				Stage = false;
				StatusNew = false;
				StatusModify = false;

				this.ptDirty = false;
				hasChanges = true;
			    ptNextDay = false;
				StatusEdit = true;

				SendKeys.Flush();
                edtNumber.Select();
				RefreshColor(eDefaultToolbar);
			}
		}
		/// <summary>
		/// Writes the status of each modified serial row through cmdSNQ, keyed by L_PK. The grid
		/// editor is closed and the row committed first, so the last typed value is included. These
		/// writes run outside any transaction, and a failing row only shows its message while the
		/// loop continues. All changes are accepted afterwards, so failed rows are not retried.
		/// </summary>
		void SaveSerialQ()
		{
			GridControl4.Focus();
			GridView4.CloseEditor();
			GridView4.UpdateCurrentRow();
			BindingContext[tblSerialQDetail].EndCurrentEdit();
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			// Filtering to ModifiedCurrent makes the loop run over changed rows only. The filter
			// is reset to CurrentRows afterwards so the grid shows every row again.
			tblSerialQDetail.RowStateFilter = DataViewRowState.ModifiedCurrent;
			for (int rowCount = 0; rowCount < tblSerialQDetail.Count; rowCount++)
			{
				cmdSNQ.Parameters[LorveNia.Correspondences.Table.C_Status].Value = tblSerialQDetail[rowCount][LorveNia.Correspondences.Table.C_Status];
				cmdSNQ.Parameters[LorveNia.Correspondences.Table.L_PK].Value = tblSerialQDetail[rowCount][LorveNia.Correspondences.Table.L_PK];
				try
				{
					cmdSNQ.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}
			}
			tblSerialQDetail.RowStateFilter = DataViewRowState.CurrentRows;
			FrmMain.ConnectionStd.Close();
			tblSerialQDetail.Table.AcceptChanges();
			ptSerialDirty = false;

			RefreshColor(LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcelAttach);
		}
		/// <summary>
		/// Inserts a new header. Dates are cut to the day, the document flag is set to the PR
		/// identifier, the status is set to false, and each insert parameter is filled from the
		/// row. After the insert, cmdHeaderKey looks the row up by document number and timestamp.
		/// Its result, parsed as an int, becomes the row's L_PK, which updates use later. Nothing
		/// is written when DoTransaction is already false, and any failure goes to Error.
		/// </summary>
		void SaveHeader()
		{
			drHeader[LorveNia.Correspondences.Table.date] = edtDate.Value.Date;
			drHeader[LorveNia.Correspondences.Table.due_date] = edtDueDate.Value.Date;
			drHeader[LorveNia.Correspondences.Table.L_DocFlag] = LorveNia.Correspondences.Identify.PR;
			drHeader[LorveNia.Correspondences.Table.C_Status] = false;
			drHeader.EndEdit();

			cmdHeader4Insert.Parameters[LorveNia.Correspondences.Table.L_UserNo].Value =FrmMain.psEmployee_id;
			cmdHeader4Insert.Parameters[LorveNia.Correspondences.Table.B_IsContact].Value = drHeader[LorveNia.Correspondences.Table.B_IsContact];
			cmdHeader4Insert.Parameters[LorveNia.Correspondences.Table.C_Code].Value = drHeader[LorveNia.Correspondences.Table.C_Code];
			cmdHeader4Insert.Parameters[LorveNia.Correspondences.Table.S_TableCode].Value = drHeader[LorveNia.Correspondences.Table.S_TableCode];
			cmdHeader4Insert.Parameters[LorveNia.Correspondences.Table.S_CompanyCode].Value = drHeader[LorveNia.Correspondences.Table.S_CompanyCode];
			cmdHeader4Insert.Parameters[LorveNia.Correspondences.Table.S_DocNo].Value = drHeader[LorveNia.Correspondences.Table.S_DocNo];
			cmdHeader4Insert.Parameters[LorveNia.Correspondences.Table.date].Value = drHeader[LorveNia.Correspondences.Table.date];
			cmdHeader4Insert.Parameters[LorveNia.Correspondences.Table.S_CrossRef].Value = drHeader[LorveNia.Correspondences.Table.S_CrossRef];
			cmdHeader4Insert.Parameters[LorveNia.Correspondences.Table.S_Description].Value = drHeader[LorveNia.Correspondences.Table.S_Description];
			cmdHeader4Insert.Parameters[LorveNia.Correspondences.Table.L_DocFlag].Value = drHeader[LorveNia.Correspondences.Table.L_DocFlag];
			cmdHeader4Insert.Parameters[LorveNia.Correspondences.Table.C_Status].Value = drHeader[LorveNia.Correspondences.Table.C_Status];
            cmdHeader4Insert.Parameters[LorveNia.Correspondences.Table.due_date].Value = drHeader[LorveNia.Correspondences.Table.due_date];
			cmdHeader4Insert.Parameters[LorveNia.Correspondences.Table.B_ByRef].Value = drHeader[LorveNia.Correspondences.Table.B_ByRef];
            cmdHeader4Insert.Parameters[LorveNiaEnum._L_UserNo].Value = FrmMain.psEmployee_id;
            cmdHeader4Insert.Parameters[LorveNiaEnum._S_TableCode].Value = FrmMain.pszDepartmentNo;
            cmdHeader4Insert.Parameters[LorveNia.Correspondences.Table.S_TimeStamp].Value = FrmMain.pdTimeStamp;
			
			try
			{
				if (DoTransaction)
				{
					cmdHeader4Insert.ExecuteNonQuery();
					cmdHeaderKey.Parameters[LorveNia.Correspondences.Table.S_DocNo].Value = drHeader[LorveNia.Correspondences.Table.S_DocNo];
					cmdHeaderKey.Parameters[LorveNia.Correspondences.Table.S_TimeStamp].Value = FrmMain.pdTimeStamp;
					// ExecuteScalar returns the first column of the first row. int.Parse throws
					// when that text is not an integer, and the exception lands in the catch
					// below.
					string LPK = cmdHeaderKey.ExecuteScalar().ToString();
					drHeader[LorveNia.Correspondences.Table.L_PK] = int.Parse(LPK);
					drHeader.EndEdit();
				}
			}
			catch (Exception ex)
			{
				Error(ex.Message);
			}
		}
		/// <summary>
		/// Updates an existing header with an optimistic concurrency check. cmdSavedStamp reads the
		/// stored timestamp and user for the row's L_PK. On a match, cmdHeader4Update runs. On a
		/// mismatch, the user is warned with the last user's number, DoTransaction is cleared, the
		/// transaction is rolled back and the form is restored.
		/// </summary>
		void SaveHeader2()
		{
			DateTime t2 = System.DateTime.Now;
			DateTime t1 = System.DateTime.Now;
			string LHC_Old = string.Empty;
			cmdSavedStamp.Transaction = FrmMain.pTransaction;
			cmdSavedStamp.Parameters[LorveNia.Correspondences.Table.L_PK].Value = drHeader[LorveNia.Correspondences.Table.L_PK];
			SqlReaderStamp = cmdSavedStamp.ExecuteReader();
			// If the stamp cannot be read or cast, t2 is set to t1 so the check passes. If no row
			// comes back, both stay at the current time read moments apart and are compared at
			// second precision.
			if (SqlReaderStamp.Read())
			{
				try
				{
					t1 = (DateTime)drHeader[LorveNia.Correspondences.Table.S_TimeStamp];
					t2 = SqlReaderStamp.GetDateTime(0);
					LHC_Old = SqlReaderStamp[LorveNia.Correspondences.Table.L_UserNo].ToString();
				}
				catch
				{
					t2 = t1;
				}
			}
			SqlReaderStamp.Close();
			// Formatting to whole seconds means stamps that differ only in milliseconds compare
			// equal. For example, 10:15:30.200 and 10:15:30.900 both become 10:15:30.
			string sTime = t2.ToString("yyyy-MM-dd HH:mm:ss");
			string sTime2 = t1.ToString("yyyy-MM-dd HH:mm:ss");

			//If the Record has been changed by others, make a prompt and hasn't been saved yet
			drHeader[LorveNia.Correspondences.Table.date] = edtDate.Value.Date;
			drHeader[LorveNia.Correspondences.Table.due_date] = edtDueDate.Value.Date;
			drHeader[LorveNia.Correspondences.Table.C_Status] = false;
			drHeader.EndEdit();
			cmdHeader4Update.Parameters[LorveNia.Correspondences.Table.L_UserNo].Value = FrmMain.psEmployee_id;
			cmdHeader4Update.Parameters[LorveNia.Correspondences.Table.B_IsContact].Value = drHeader[LorveNia.Correspondences.Table.B_IsContact];
			cmdHeader4Update.Parameters[LorveNia.Correspondences.Table.C_Code].Value = drHeader[LorveNia.Correspondences.Table.C_Code];
			cmdHeader4Update.Parameters[LorveNia.Correspondences.Table.S_TableCode].Value = drHeader[LorveNia.Correspondences.Table.S_TableCode];
			cmdHeader4Update.Parameters[LorveNia.Correspondences.Table.S_CompanyCode].Value = drHeader[LorveNia.Correspondences.Table.S_CompanyCode];
			cmdHeader4Update.Parameters[LorveNia.Correspondences.Table.S_DocNo].Value = drHeader[LorveNia.Correspondences.Table.S_DocNo];
			cmdHeader4Update.Parameters[LorveNia.Correspondences.Table.date].Value = drHeader[LorveNia.Correspondences.Table.date];
			cmdHeader4Update.Parameters[LorveNia.Correspondences.Table.S_CrossRef].Value = drHeader[LorveNia.Correspondences.Table.S_CrossRef];
			cmdHeader4Update.Parameters[LorveNia.Correspondences.Table.S_Description].Value = drHeader[LorveNia.Correspondences.Table.S_Description];
			cmdHeader4Update.Parameters[LorveNia.Correspondences.Table.L_DocFlag].Value = drHeader[LorveNia.Correspondences.Table.L_DocFlag];
			cmdHeader4Update.Parameters[LorveNia.Correspondences.Table.C_Status].Value = drHeader[LorveNia.Correspondences.Table.C_Status];
            cmdHeader4Update.Parameters[LorveNia.Correspondences.Table.due_date].Value = drHeader[LorveNia.Correspondences.Table.due_date];
			cmdHeader4Update.Parameters[LorveNia.Correspondences.Table.B_ByRef].Value = drHeader[LorveNia.Correspondences.Table.B_ByRef];
            cmdHeader4Update.Parameters[LorveNia.Correspondences.Table.S_TimeStamp].Value = FrmMain.pdTimeStamp;
			cmdHeader4Update.Parameters[LorveNia.Correspondences.Table.L_PK].Value = drHeader[LorveNia.Correspondences.Table.L_PK];

			if (sTime == sTime2)
			{
				try
				{
					if (DoTransaction)
					{
						cmdHeader4Update.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					Error(ex.Message);
				}
			}
			else
			{
				MessageBox.Show(FrmMain.GetWord("632") + FrmMain.psWarningMessage + LHC_Old, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				try
				{
					DoTransaction = false;
					FrmMain.pTransaction.Rollback();
				}
				catch { }
				// Restore discards the local edits after the warning, so the form drops what could
				// not be saved.
				Restore();
			}
		}
		/// <summary>
		/// Writes detail changes in three passes over the same view, each selected by
		/// RowStateFilter. Deleted rows are removed by L_PK, added rows are inserted, and modified
		/// rows are updated by L_PK. Each written row takes its date from the header's date box,
		/// its document number from drHeader, its status from chkGenSerial, and the shared save
		/// timestamp. A failing row goes to Error and the loop moves on to the next row.
		/// </summary>
		void SaveDetail()
		{
			// dvd refers to the same DataView object as tblHeader2, so setting its filter changes
			// what tblHeader2 returns.
			DataView dvd = tblHeader2;
			dvd.RowStateFilter = DataViewRowState.Deleted;
			if (tblHeader2.Count > 0)
			{
				cmdDetailDelete.Transaction = FrmMain.pTransaction;
			}
			for (int rowCount = 0; rowCount < tblHeader2.Count; rowCount++)
			{
				// A view filtered to Deleted exposes the original row values, which is why L_PK is
				// still readable here.
				cmdDetailDelete.Parameters[LorveNia.Correspondences.Table.L_PK].Value = tblHeader2[rowCount][LorveNia.Correspondences.Table.L_PK];
				try
				{
					if (DoTransaction)
					{
						cmdDetailDelete.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					Error(ex.Message);
				}
			}

			tblHeader2.RowStateFilter = DataViewRowState.Added;
			if (tblHeader2.Count > 0)
			{
				cmdDetail.Transaction = FrmMain.pTransaction;
			}

			for (int rowCount = 0; rowCount < tblHeader2.Count; rowCount++)
			{
				cmdDetail.Parameters[LorveNia.Correspondences.Table.L_UserNo].Value = FrmMain.psEmployee_id;
				cmdDetail.Parameters[LorveNia.Correspondences.Table.L_H_RecNo].Value = tblHeader2[rowCount][LorveNia.Correspondences.Table.L_H_RecNo];
				cmdDetail.Parameters["serialno"].Value = tblHeader2[rowCount]["serialno"];
				cmdDetail.Parameters[LorveNia.Correspondences.Table.S_CompanyCode].Value = tblHeader2[rowCount][LorveNia.Correspondences.Table.S_CompanyCode];
				cmdDetail.Parameters[LorveNia.Correspondences.Table.date].Value = edtDate.Value.Date;
				cmdDetail.Parameters[LorveNia.Correspondences.Table.S_DocNo].Value = drHeader[LorveNia.Correspondences.Table.S_DocNo];
				cmdDetail.Parameters[LorveNia.Correspondences.Table.C_Status].Value = this.chkGenSerial.Checked;
				cmdDetail.Parameters[LorveNia.Correspondences.Table.S_ItemCode].Value = tblHeader2[rowCount][LorveNia.Correspondences.Table.S_ItemCode];
				cmdDetail.Parameters[LorveNia.Correspondences.Table.n_Qty].Value = tblHeader2[rowCount][LorveNia.Correspondences.Table.n_Qty];
				cmdDetail.Parameters[LorveNia.Correspondences.Table.n_UnitPrice].Value = tblHeader2[rowCount][LorveNia.Correspondences.Table.n_UnitPrice];
				cmdDetail.Parameters[LorveNia.Correspondences.Table.n_Amount].Value = tblHeader2[rowCount][LorveNia.Correspondences.Table.n_Amount];
				cmdDetail.Parameters[LorveNia.Correspondences.Table.S_DocStatus].Value = tblHeader2[rowCount][LorveNia.Correspondences.Table.S_DocStatus];
				cmdDetail.Parameters[LorveNia.Correspondences.Table.S_Remark].Value = tblHeader2[rowCount][LorveNia.Correspondences.Table.S_Remark];
				cmdDetail.Parameters[LorveNia.Correspondences.Table.due_date].Value = tblHeader2[rowCount][LorveNia.Correspondences.Table.due_date];
				cmdDetail.Parameters[LorveNia.Correspondences.Table.S_TimeStamp].Value = FrmMain.pdTimeStamp;
				try
				{
					if (DoTransaction)
					{
						cmdDetail.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					Error(ex.Message);
				}
			}

			//Modified

			tblHeader2.RowStateFilter = DataViewRowState.ModifiedCurrent;
			if (tblHeader2.Count > 0)
			{
				cmd4Update.Transaction = FrmMain.pTransaction;
			}
			for (int rowCount = 0; rowCount < tblHeader2.Count; rowCount++)
			{
				cmd4Update.Parameters[LorveNia.Correspondences.Table.L_UserNo].Value = FrmMain.psEmployee_id;
				cmd4Update.Parameters[LorveNia.Correspondences.Table.L_H_RecNo].Value = tblHeader2[rowCount][LorveNia.Correspondences.Table.L_H_RecNo];
				cmd4Update.Parameters["serialno"].Value = tblHeader2[rowCount]["serialno"];
				cmd4Update.Parameters[LorveNia.Correspondences.Table.S_CompanyCode].Value = tblHeader2[rowCount][LorveNia.Correspondences.Table.S_CompanyCode];
				cmd4Update.Parameters[LorveNia.Correspondences.Table.date].Value = edtDate.Value.Date;
				cmd4Update.Parameters[LorveNia.Correspondences.Table.S_DocNo].Value = drHeader[LorveNia.Correspondences.Table.S_DocNo];
				cmd4Update.Parameters[LorveNia.Correspondences.Table.C_Status].Value = this.chkGenSerial.Checked;
				cmd4Update.Parameters[LorveNia.Correspondences.Table.S_ItemCode].Value = tblHeader2[rowCount][LorveNia.Correspondences.Table.S_ItemCode];
				cmd4Update.Parameters[LorveNia.Correspondences.Table.n_Qty].Value = tblHeader2[rowCount][LorveNia.Correspondences.Table.n_Qty];
				cmd4Update.Parameters[LorveNia.Correspondences.Table.n_UnitPrice].Value = tblHeader2[rowCount][LorveNia.Correspondences.Table.n_UnitPrice];
				cmd4Update.Parameters[LorveNia.Correspondences.Table.n_Amount].Value = tblHeader2[rowCount][LorveNia.Correspondences.Table.n_Amount];
				cmd4Update.Parameters[LorveNia.Correspondences.Table.S_DocStatus].Value = tblHeader2[rowCount][LorveNia.Correspondences.Table.S_DocStatus];
				cmd4Update.Parameters[LorveNia.Correspondences.Table.S_Remark].Value = tblHeader2[rowCount][LorveNia.Correspondences.Table.S_Remark];
				cmd4Update.Parameters[LorveNia.Correspondences.Table.due_date].Value = tblHeader2[rowCount][LorveNia.Correspondences.Table.due_date];
				cmd4Update.Parameters[LorveNia.Correspondences.Table.S_TimeStamp].Value = FrmMain.pdTimeStamp;
				cmd4Update.Parameters[LorveNia.Correspondences.Table.L_PK].Value = tblHeader2[rowCount][LorveNia.Correspondences.Table.L_PK];
				try
				{
					if (DoTransaction)
					{
						cmd4Update.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					Error(ex.Message);
				}
			}

			// Resetting to CurrentRows returns the grid to showing every current row rather than
			// one kind of change.
			tblHeader2.RowStateFilter = DataViewRowState.CurrentRows;
		}
		/// <summary>
		/// Removes either one detail line or the whole document. When the number box is unfocused
		/// and detail rows exist, the focused detail row is removed locally and written by a later
		/// save. Otherwise, the current header's document number is cleared from the linked tables
		/// and the header row is dropped from the binding.
		/// </summary>
		void Delete()
		{
		    bool Enable = !edtNumber.Focused & tblHeader2.Count > 0;
			if (Enable)
			{
				if (!StatusNew && !StatusModify)
				{
					// Entering edit mode first makes the removal part of a pending change that
					// Save or RecordMove will handle.
					Edit();
				}

				gridView6.Focus();
				gridView6.SelectRow(gridView6.FocusedRowHandle);
				int iPosition = BindingContext[tblHeader2].Position;
				string tmpSerialNo = "";
				string tmpDocStatus = "";
				tmpDocStatus = tblHeader2[iPosition][LorveNia.Correspondences.Table.S_DocStatus].ToString();
                // For PR_PO lines, the row's trimmed serial number is kept and the row removed.
                // Every other row whose S_TableCodeX or serialno equals that number is removed
                // too. The loop walks from the end so removals do not shift rows still to be
                // checked. So and DO lines are kept, and any other status just removes the row.
                if (tmpDocStatus == LorveNia.Correspondences.Identify.PR_PO)
                {

					tmpSerialNo = tblHeader2[iPosition]["serialno"].ToString().Trim();
					BindingContext[tblHeader2].RemoveAt(iPosition);
					for (int i = tblHeader2.Count - 1; i >= 0; i += -1)
					{
                        if (tblHeader2[i][LorveNia.Correspondences.Table.S_TableCodeX].ToString().Trim() == tmpSerialNo || tblHeader2[i]["serialno"].ToString().Trim() == tmpSerialNo)
						{
							BindingContext[tblHeader2].RemoveAt(i);
						}

					}
				}
                else if (tmpDocStatus != LorveNia.Correspondences.Identify.So && tmpDocStatus != LorveNia.Correspondences.Identify.DO)
                {
					BindingContext[tblHeader2].RemoveAt(iPosition);
				}

				Stage = true;
				hasChanges = true;
				gridView6.Focus();
                if (BindingContext[tblHeader2].Count > 0)
                {
					gridView6.SelectRow(0);
					gridView6.CloseEditor();
				}
			}
			else
			{
				int iPosition = BindingContext[tblHeader].Position;
				if (iPosition == -1)
				{
					return;
				}
				if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
				{
					FrmMain.ConnectionStd.Open();
				}
				// Both updates set the PR_ column to Null wherever it holds this document number.
				// The ? placeholder is bound by position to the single parameter, which the second
				// command reuses. Each update reports its own error without stopping the other.
				cmdDelete.CommandText = "UPDATE tb_InventoryTransaction SET " + LorveNia.Correspondences.Table.PR_ + " = Null WHERE " + LorveNia.Correspondences.Table.PR_ + "=?";
				cmdDelete.Parameters.Clear();
				cmdDelete.Parameters.AddWithValue("@DocNo", tblHeader[iPosition].Row[LorveNia.Correspondences.Table.S_DocNo]);
				try
				{
					cmdDelete.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}

				cmdDelete.CommandText = "UPDATE tb_InventorySerial SET " + LorveNia.Correspondences.Table.PR_ + " = Null WHERE " + LorveNia.Correspondences.Table.PR_ + "=?";
				try
				{
					cmdDelete.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}

				BindingContext[tblHeader].RemoveAt(iPosition);
				FrmMain.ConnectionStd.Close();
				GridControl1.DataSource = null;
				edtNumber.Select();
				// With no header left, the detail table is cleared and inputs are disabled.
				// Otherwise CheckEditNumber reloads the document now shown in the number box.
				if (tblHeader.Count == 0)
				{
					try
					{
						tblHeader2.Table.Clear();
					}
					catch { }
					SetEnable(false);
				}
				else
				{
					CheckEditNumber(edtNumber.Text);
				}
				GridControl1.DataSource = tblHeader2;
				Stage = false;
				StatusNew = false;
				StatusModify = false;
				hasChanges = true;
				ptDirty = false;
				ptNextDay = false;
				StatusEdit = true;
				RefreshColor(eDefaultToolbar);
			}
		}
		/// <summary>
		/// Discards edits to the current header row and reloads the form. CancelCurrentEdit drops
		/// an uncommitted edit, and RejectChanges reverts the row to its accepted values. The grid
		/// is detached while the details are cleared or reloaded through CheckEditNumber. Then the
		/// edit flags are reset and the default toolbar is shown.
		/// </summary>
		void Restore()
		{
			Stage = false;
			ptDirty = false;
			BindingContext[tblHeader].CancelCurrentEdit();
			// Position is -1 when no header rows exist, and RejectChanges is skipped in that case.
			if (BindingContext[tblHeader].Position != -1)
			{
				tblHeader[BindingContext[tblHeader].Position].Row.RejectChanges();
			}

			Stage = false;
			StatusNew = false;
			StatusModify = false;

			GridControl1.DataSource = null;
			edtNumber.Select();
			if (tblHeader.Count == 0)
			{
				try
				{
					tblHeader2.Table.Clear();
				}
				catch { }
				SetEnable(false);
			}
			else
			{
				CheckEditNumber(edtNumber.Text);
			}

			GridControl1.DataSource = tblHeader2;
			Stage = false;
			StatusNew = false;
			StatusModify = false;

			hasChanges = true;
			ptDirty = false;
			ptNextDay = false;

			StatusEdit = true;
			RefreshColor(eDefaultToolbar);
		}

        /// <summary>
        /// Settles pending work before the current row changes, and acts only when Stage is set and
        /// detail rows exist. A new or modified document asks whether to save: No restores, and any
        /// other answer saves. In other cases the edit is restored. With Stage set but no detail
        /// rows, nothing is saved or restored. Both flags are then reset for the next record.
        /// </summary>
        void RecordMove()
        {
            if (Stage && BindingContext[tblHeader2].Count != 0)
            {
                if (StatusNew || StatusModify)
                {
                    dr = gpOC.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
                    if (dr == DialogResult.No)
                    {
                        hasChanges = false;
                        Restore();
                    }
                    else
                    {
                        Save();
                    }
                }
                else
                {
                    Restore();
                }
            }
            hasChanges = false;
            StatusEdit = true;
        }

		/// <summary>
		/// Passes the toolbar state to gpOC, together with this form and
		/// gd.Password.Default.PasswordString.
		/// </summary>
		void RefreshColor(LorveNiaEnum.RefreshToolbarText eRefresh)
		{
            gpOC.RefreshColor(this, eRefresh, gd.Password.Default.PasswordString);
		}
	}
}
