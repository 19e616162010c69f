/*
 * Saves a bill header and its detail lines to the database in one ODBC transaction. It also
 * handles the key, mouse and checkbox events that move the form from viewing into editing, and it
 * builds a paged printout. SaveBilling finishes pending grid and binding edits and totals the line
 * amounts into uzx. It then writes the header through FunctionInsertTransaction or
 * FunctionUpdateTransaction and the lines through FunctionInsertUpDetail, and commits only while
 * uzn is still true. The flags bIsAdding, bIsEditing, bChanged, uzo and uzr are shared by the save
 * and the event handlers. For printing, FunctionPrint picks a report layout, and for the list
 * layout FunctionListRep fills vby with one row per printed sheet.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;


namespace LorveNia
{
	public partial class FrmBankBilling : MDIForm
	{
		#region Save on separate transaction
		/// <summary>
		/// Writes the current bill and all its detail lines in one ReadCommitted transaction. It
		/// returns at once when the detail view dvLines has no rows, so a bill with no lines is never
		/// written.
		/// </summary>
		private void SaveBilling()
		{
            if (dvLines.Count == 0)
            {
                return;
            }

            GridView gv = this.dcgridview;
            // Closing the editor and updating the current row push any value still being typed
            // into dvLines, so the total and the write passes below see it.
            gv.CloseEditor();

            this.dcgridview.UpdateCurrentRow();

            // uzo stays false during the save so DataHandlerPositionChanged does not recalculate
            // the total while positions move; it is set true again at the end.
            uzo = false;

            this.BindingContext[dvHeader].EndCurrentEdit();

            // With vcd checked, the save is abandoned with a message when
            // FunctionSelectFirstTabDummy returns false, and nothing is written.
            if (this.vcd.Checked && FunctionSelectFirstTabDummy() == false)
            {
                MessageBox.Show(FrmMain.GetWord("All billed customers will become unavailable, not finding more items to bill (objects)."), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }

            // uzn gates every ExecuteNonQuery in the header and detail writers and the commit
            // below; it is set true here, before any write.
            uzn = true;
            bChanged = false;
            vbo.Select();

            // A header row with a blank id_code is not saved; bChanged has already been cleared at
            // this point.
            if (string.IsNullOrEmpty(dvHeader[this.BindingContext[dvHeader].Position]["id_code"].ToString().Trim()))
            {
                return;
            }

            // uzx must be recomputed before the header is written, because both header writers
            // copy it into TotalAmt.
            FunctionCountAmountOfTransactionDetails();
            this.BindingContext[dvLines].EndCurrentEdit();

            // The grid is detached from dvLines while FunctionInsertUpDetail switches the view's
            // RowStateFilter and RowFilter, and it is reattached after the write.
            ven.DataSource = null;

            // One timestamp is taken per save and written into the header and each detail line
            // that is sent.
            FrmMain.pdTimeStamp = objGeneralPurpose.GetTimeStamp();
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            // The header and detail commands join this transaction because their Transaction
            // property is set to it before they run.
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);

            uzo = false;

            // bIsAdding is true for a new bill, so the header is inserted. Otherwise the existing row is
            // updated by ID.
            if (bIsAdding)
            {
                cmdHeaderInsert.Transaction = FrmMain.pTransaction;
                FunctionInsertTransaction();
            }
            else
            {
                cmdHeaderUpdate.Transaction = FrmMain.pTransaction;
                FunctionUpdateTransaction();
            }

            FunctionInsertUpDetail();

            if (uzn)
            {
                try
                {
                    FrmMain.pTransaction.Commit();
                }
                catch (Exception ex)
                {
                    FunctionMsgBox(ex.Message);
                    // If the commit throws, RejectChanges undoes the values the header writer put
                    // into the current row; for a new bill the added row leaves the table.
                    dvHeader[this.BindingContext[dvHeader].Position].Row.RejectChanges();
                }
            }

            FrmMain.ConnectionStd.Close();

            // When vcd is checked and uzn is still true, the saved bill is taken out of the list.
            // Removing it through the binding manager deletes the row in dvHeader, and
            // AcceptChanges below then drops it locally. vbo follows the new current position when
            // a row remains.
            if (this.vcd.Checked & uzn == true)
            {
                int iDummy = this.BindingContext[dvHeader].Position;
                this.BindingContext[dvHeader].RemoveAt(iDummy);
                iDummy = this.BindingContext[dvHeader].Position;
                if (iDummy >= 0)
                {
                    vbo.SelectedIndex = iDummy;
                }
            }
            else
            {
                FunctionSelectTabDetails();
            }

            this.ven.DataSource = dvLines;

            // With no bill left, the lines are cleared (any exception from Clear is ignored), the
            // grid is disabled, and vcj and vcd are reset.
            if (dvHeader.Count == 0)
            {
                try
                {
                    dvLines.Table.Clear();
                }
                catch
                {
                }
                FunctionColorWhite(false);
                this.vcj.Text = "";
                this.vcd.Checked = false;
            }
            else
            {
                // AcceptChanges marks the header rows Unchanged before the bill named in vbo is
                // reloaded by RefreshTransaction.
                dvHeader.Table.AcceptChanges();
                RefreshTransaction(vbo.Text);
            }

            // The form returns to view mode; uzo true lets position changes recalculate the total
            // again.
            bIsAdding = false;
            bIsEditing = false;
            bChanged = false;
            uzo = true;

            bInputTouched = false;
            this.vbo.Select();

            ChangeColor(vag);
        }	
		/// <summary>
		/// Copies the form values (uzi, the three dates, the total uzx and the timestamp) into the
		/// current header row and then fills cmdHeaderInsert's parameters from that row, so the row
		/// and the database receive the same values. The insert runs only while uzn is true. An
		/// error is shown through FunctionMsgBox and not rethrown, so SaveBilling goes on to the
		/// detail writes.
		/// </summary>
		private void FunctionInsertTransaction()
		{
			uze = (DataRowView)this.BindingContext[dvHeader].Current;

			uze["FK_orderID"] = uzi;
			uze["billing_date"] = this.dtprqstdate.Value;
			// transaction_date and deadlne_date keep only the date part of their pickers, while
			// billing_date keeps the whole value of dtprqstdate.
			uze["transaction_date"] = this.vcn.Value.Date;
			uze["deadlne_date"] = this.vfb.Value.Date;
			uze["TotalAmt"] = this.uzx;
			uze[FrmMain.psTimeStampCol] = FrmMain.pdTimeStamp;
			uze.EndEdit();

			// @company_id is filled from FrmMain.psEmployee_id, not from the row.
			cmdHeaderInsert.Parameters["@company_id"].Value = FrmMain.psEmployee_id;
			cmdHeaderInsert.Parameters["billing_date"].Value = uze["billing_date"];
			cmdHeaderInsert.Parameters["transaction_date"].Value = uze["transaction_date"];
			cmdHeaderInsert.Parameters["Fk_relation"].Value = uze["Fk_relation"];
			cmdHeaderInsert.Parameters["remark"].Value = uze["remark"];
			cmdHeaderInsert.Parameters["employee_id"].Value = uze["employee_id"];
			cmdHeaderInsert.Parameters["TotalAmt"].Value = uze["TotalAmt"];
			cmdHeaderInsert.Parameters["id_code"].Value = uze["id_code"];
			cmdHeaderInsert.Parameters["receipt_no"].Value = uze["receipt_no"];
			cmdHeaderInsert.Parameters["order code"].Value = uze["order code"];
			cmdHeaderInsert.Parameters["FK_orderID"].Value = uze["FK_orderID"];
			cmdHeaderInsert.Parameters["deadlne_date"].Value = uze["deadlne_date"];

			cmdHeaderInsert.Parameters["projectcode"].Value = uze["projectcode"];

			cmdHeaderInsert.Parameters[FrmMain.psTimeStampCol].Value = FrmMain.pdTimeStamp;

            try
            {
                if (uzn == true)
                {
                    cmdHeaderInsert.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                FunctionMsgBox(ex.Message);
            }
		}
		/// <summary>
		/// Writes the current header row exactly as FunctionInsertTransaction does, but through
		/// cmdHeaderUpdate, which also receives the row's ID to pick the existing bill.
		/// </summary>
		private void FunctionUpdateTransaction()
		{
			uzo = false;

			uze = (DataRowView)this.BindingContext[dvHeader].Current;

            uze["FK_orderID"] = uzi;
            uze["billing_date"] = this.dtprqstdate.Value;
            uze["transaction_date"] = this.vcn.Value.Date;
            uze["deadlne_date"] = this.vfb.Value.Date;
            uze["TotalAmt"] = this.uzx;
            uze[FrmMain.psTimeStampCol] = FrmMain.pdTimeStamp;
            uze.EndEdit();

            cmdHeaderUpdate.Parameters["@company_id"].Value = FrmMain.psEmployee_id;
			cmdHeaderUpdate.Parameters["billing_date"].Value = uze["billing_date"];
			cmdHeaderUpdate.Parameters["transaction_date"].Value = uze["transaction_date"];
			cmdHeaderUpdate.Parameters["Fk_relation"].Value = uze["Fk_relation"];
			cmdHeaderUpdate.Parameters["remark"].Value = uze["remark"];
			cmdHeaderUpdate.Parameters["employee_id"].Value = uze["employee_id"];
			cmdHeaderUpdate.Parameters["TotalAmt"].Value = uze["TotalAmt"];
			cmdHeaderUpdate.Parameters["id_code"].Value = uze["id_code"];
			cmdHeaderUpdate.Parameters["receipt_no"].Value = uze["receipt_no"];
			cmdHeaderUpdate.Parameters["order code"].Value = uze["order code"];
			cmdHeaderUpdate.Parameters["FK_orderID"].Value = uze["FK_orderID"];
			cmdHeaderUpdate.Parameters["deadlne_date"].Value = uze["deadlne_date"];

			cmdHeaderUpdate.Parameters["projectcode"].Value = uze["projectcode"];

			cmdHeaderUpdate.Parameters[FrmMain.psTimeStampCol].Value = FrmMain.pdTimeStamp;

			cmdHeaderUpdate.Parameters["ID"].Value = uze["ID"];

            try
            {
                if (uzn == true)
                {
                    cmdHeaderUpdate.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                FunctionMsgBox(ex.Message);
            }
		}
		/// <summary>
		/// Writes the detail changes in four passes over dvLines: deleted rows, current non-empty rows,
		/// added rows, then modified rows. RowStateFilter is put back to CurrentRows at the end.
		/// </summary>
		private void FunctionInsertUpDetail()
		{
			uzo = false;

			// Under the Deleted filter the view shows only rows deleted in the grid, and their ID
			// is read from the original row version, so each deletion is sent by the stored ID.
			dvLines.RowStateFilter = DataViewRowState.Deleted;

			cmdDetailDelete.Transaction = FrmMain.pTransaction;
			for (int k = 0; k < dvLines.Count; k++)
			{
				cmdDetailDelete.Parameters["ID"].Value = dvLines[k]["ID"];
				
				try
				{
					if (uzn == true)
					{
						cmdDetailDelete.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					FunctionMsgBox(ex.Message);
				}
			}
			
			
			dvLines.RowStateFilter = DataViewRowState.CurrentRows;
			
			// This filter skips blank lines. A line with zero amount, empty id_code, empty account
			// code and Fk_billingid 0 is not passed to cmdDetailDelete.
			dvLines.RowFilter = "amount <> 0 OR id_code <> '' OR [account code] <> '' OR Fk_billingid <> 0";

			for (int k = 0; k < dvLines.Count; k++)
			{
				cmdDetailDelete.Parameters["ID"].Value = dvLines[k]["ID"];

				try
				{
					if (uzn == true)
					{
						cmdDetailDelete.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					FunctionMsgBox(ex.Message);
				}
			}

			// RowFilter is set back to FrmMain.psDetailSelectFilter before the added and modified
			// passes, so those passes see only rows that match both that filter and the state
			// filter.
			dvLines.RowFilter = FrmMain.psDetailSelectFilter;
		
			dvLines.RowStateFilter = DataViewRowState.Added;

			// The transaction is attached only when at least one added row exists.
			if (dvLines.Count > 0)
			{
				cmdDetailInsert.Transaction = FrmMain.pTransaction;
			}
			for (int i = 0; i < dvLines.Count; i++)
			{
				// An added line whose account code column is empty is skipped and never inserted.
				if (!string.IsNullOrEmpty(dvLines[i].Row[FrmMain.psAcctsCodeIDCol].ToString()))
				{
					cmdDetailInsert.Parameters["@company_id"].Value = FrmMain.psEmployee_id;
					cmdDetailInsert.Parameters["amount"].Value = dvLines[i].Row["amount"];
					cmdDetailInsert.Parameters["TotalAmt"].Value = dvLines[i].Row["TotalAmt"];
					cmdDetailInsert.Parameters["note"].Value = dvLines[i].Row["note"];
					cmdDetailInsert.Parameters[FrmMain.psAcctsCodeIDCol].Value = dvLines[i].Row[FrmMain.psAcctsCodeIDCol];
					cmdDetailInsert.Parameters[FrmMain.psDamountCol].Value = dvLines[i].Row[FrmMain.psDamountCol];
					cmdDetailInsert.Parameters["transaction_date"].Value = dvLines[i].Row["transaction_date"];
					cmdDetailInsert.Parameters["debit/credit"].Value = dvLines[i].Row["debit/credit"];
					// Each line's id_code is taken from vbo.Text, the header code shown in the
					// combo, not from the line's own column.
					cmdDetailInsert.Parameters["id_code"].Value = vbo.Text;
					cmdDetailInsert.Parameters[FrmMain.psTimeStampCol].Value = FrmMain.pdTimeStamp;

					try
					{
						if (uzn == true)
						{
							cmdDetailInsert.ExecuteNonQuery();
						}
					}
					catch (Exception ex)
					{
						FunctionMsgBox(ex.Message);
					}
				}
			}
			
			// ModifiedCurrent shows rows changed since loading, with their current values. This
			// pass has no empty-account check, and the row's ID picks the record to update.
			dvLines.RowStateFilter = DataViewRowState.ModifiedCurrent;
			
			if (dvLines.Count > 0)
			{
				cmdDetailUpdate.Transaction = FrmMain.pTransaction;
			}
			for (int i = 0; i < dvLines.Count; i++)
			{

				cmdDetailUpdate.Parameters["@company_id"].Value = FrmMain.psEmployee_id;
				cmdDetailUpdate.Parameters["amount"].Value = dvLines[i].Row["amount"];
				cmdDetailUpdate.Parameters["TotalAmt"].Value = dvLines[i].Row["TotalAmt"];
				cmdDetailUpdate.Parameters["note"].Value = dvLines[i].Row["note"];
				cmdDetailUpdate.Parameters[FrmMain.psAcctsCodeIDCol].Value = dvLines[i].Row[FrmMain.psAcctsCodeIDCol];
				cmdDetailUpdate.Parameters[FrmMain.psDamountCol].Value = dvLines[i].Row[FrmMain.psDamountCol];
				cmdDetailUpdate.Parameters["transaction_date"].Value = dvLines[i].Row["transaction_date"];
				cmdDetailUpdate.Parameters["debit/credit"].Value = dvLines[i].Row["debit/credit"];
				cmdDetailUpdate.Parameters["id_code"].Value = vbo.Text;
				cmdDetailUpdate.Parameters[FrmMain.psTimeStampCol].Value = FrmMain.pdTimeStamp;
				cmdDetailUpdate.Parameters["ID"].Value = dvLines[i]["ID"];

				try
				{
					if (uzn == true)
					{
						cmdDetailUpdate.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					FunctionMsgBox(ex.Message);
				}
			}
			
			// CurrentRows is restored so the grid, when reattached, shows all lines that are not
			// deleted.
			dvLines.RowStateFilter = DataViewRowState.CurrentRows;
		}
		#endregion

		#region Form fuctions
		/// <summary>
		/// Only enables or disables the detail grid ven; SaveBilling passes false once no bill is
		/// left.
		/// </summary>
		private void FunctionColorWhite(bool e)
		{
			this.ven.Enabled = e;
		}
		/// <summary>
		/// Enter moves focus to the next control. While adding, once a code has been accepted into
		/// uzh, any other key is refused with a message and marked handled.
		/// </summary>
		private void HandlerDigitKeyPressEvent(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter)
			{
				this.ProcessTabKey(true); 
			}
			else if (bIsAdding && !String.IsNullOrEmpty(uzh))
			{
				objGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
				e.Handled = true;
			}
		}
		/// <summary>
		/// Recalculates the total only while editing and while uzo is true; SaveBilling clears uzo
		/// so its own position moves do not trigger this.
		/// </summary>
		private void DataHandlerPositionChanged(System.Object sender, System.EventArgs e)
		{
			if (bIsEditing && uzo)
			{
				FunctionCountAmountOfTransactionDetails();
			}
		}
		/// <summary>
		/// Sums the amount column over the rows dvLines currently shows and stores the sum in uzx.
		/// A value that cannot be unboxed as double, such as DBNull, counts as 0. For example,
		/// amounts 10.5, DBNull and 4 give uzx = 14.5.
		/// </summary>
		private void FunctionCountAmountOfTransactionDetails()
		{
			// bChanged is cleared while summing and then restored, so its value is the same as before
			// the call.
			bool bFilter; bFilter = bChanged;
			bChanged = false;

			double dSum = 0;
			if (dvLines.Count > 0)
			{
				for (int i = 0; i < dvLines.Count; i++)
				{
					double dTest;
					try
					{
						dTest = (double)dvLines[i]["amount"];
					}
					catch
					{
						dTest = 0;
					}
					dSum += dTest;
				}
			}
			uzx = dSum;
			bChanged = bFilter;
		}
		#region address
		/// <summary>
		/// Checks the code typed in vbo for a new bill. A blank code is refused with a message.
		/// </summary>
		private void FunctionCheckIDCode()
		{
			string strText; strText = vbo.Text.Trim();
			if (String.IsNullOrEmpty(strText))
			{
				objGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Empty_Code);
				vbo.Select();
				return;
			}

            // When CheckExisting(43, code) returns false, the code is accepted once. It is stored
            // in uzh and in the header row, recorded with SaveLastNumber, and uzm is set so
            // validation stops calling this method.
            if (objGeneralPurpose.CheckExisting(43, strText) == false)
            {
                // A code accepted earlier is kept, and nothing changes.
                if (!String.IsNullOrEmpty(uzh))
                {
                    return;
                }
                uzh = strText;
                uze = (DataRowView)this.BindingContext[dvHeader].Current;
                uze.BeginEdit();
                uze["id_code"] = strText;
                uze.EndEdit();
                objGeneralPurpose.SaveLastNumber(FrmMain.pcFormID[7], strText);
                uzm = true;
                return;
            }

            // For a code that already exists, vaf is replaced by objGeneralPurpose.AddNumber(vaf)
            // and written as id_code of header row vad. The position returns to vad and uzh is
            // cleared, so the next check can accept a code.
            objGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
            vbo.Select();
            vaf = objGeneralPurpose.AddNumber(vaf);
            dvHeader[vad]["id_code"] = vaf;
            this.BindingContext[dvHeader].Position = vad;
            uzh = string.Empty;
		}
		private void FunctionValidatingIDCodeEvent(System.Object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The check runs only for a new bill (bIsAdding) and only until a code has been accepted
			// (uzm).
			if (bIsAdding && !uzm)
			{
				FunctionCheckIDCode();
			}
		}
		#endregion

		/// <summary>
		/// uzr records that the user has touched a checkbox; Enter also moves focus on.
		/// </summary>
		private void FunctionCheckboxKeyPressEvent(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			System.Windows.Forms.CheckBox cb = (System.Windows.Forms.CheckBox)sender;
			if (e.KeyChar == '\r')
				this.ProcessTabKey(true);
			uzr = true;
		}
		/// <summary>
		/// A mouse press on a checkbox while only viewing puts the record into edit mode before the
		/// checked state changes.
		/// </summary>
		private void FunctionCheckboxMouseDownEvent(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			uzr = true;
			if (bIsAdding == false)
			{
				if (bIsEditing == false)
				{
					EditRecord();
				}
			}
		}
		private void FunctionCheckBoxMouseEnterEvent(object sender, System.EventArgs e)
		{
			System.Windows.Forms.CheckBox cb = (System.Windows.Forms.CheckBox)sender;
			cb.BackColor = System.Drawing.Color.AntiqueWhite;
		}
		private void FunctionCheckboxMouseLeaveEvent(object sender, System.EventArgs e)
		{
			System.Windows.Forms.CheckBox cb = (System.Windows.Forms.CheckBox)sender;
			// Restores the colour kept in oldColor1 after the hover colour set on mouse enter.
			cb.BackColor = oldColor1;
		}
		/// <summary>
		/// A Checked change counts as an edit only after uzr has been set by a key press or mouse
		/// press on a checkbox. Changes made by code before that leave the form in view mode and
		/// bChanged as it was.
		/// </summary>
		private void FunctionCheckboxCheckedEvent(object sender, System.EventArgs e)
		{
			bool blnDum = (bIsAdding == false) & (bIsEditing == false);
			if ((blnDum & uzr) == true)
			{
				EditRecord();
			}
			if (uzr)
			{
				bChanged = true;
			}
		}
		private void FunctionReportOnSelectedIndexChange() 
		{ 
			FunctionCheckReportChange();
		}
		/// <summary>
		/// While viewing, any key except Enter and Escape (char 27) starts editing and marks the
		/// record changed.
		/// </summary>
		private void FunctionTextKeyPressEvent(System.Object sender, System.Windows.Forms.KeyPressEventArgs e) 
		{
			if (bIsAdding == false) 
			{
				if (bIsEditing == false) 
				{
					bool blnDum = false;
					if (e.KeyChar != '\r') 
					{
						if (e.KeyChar != (char)27) 
						{
							EditRecord();
							blnDum = true;
						}
					}
					if (blnDum == true) 
					{
						bChanged = true;
					}
				}
			}
		}
		private void FunctionTextKeyDownEvent(System.Object sender, System.Windows.Forms.KeyEventArgs e) 
		{
			// Delete while viewing starts editing. Otherwise Down and Return move to the next
			// control and Up moves to the previous one.
			bool bDummy = (bIsAdding == false) & (bIsEditing == false);
			bDummy &= e.KeyCode == Keys.Delete;
			if (bDummy == true)
			{
				EditRecord();
				bChanged = true;
				return;
			}

			if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Return)
			{
				this.ProcessTabKey(true);
				return;
			}
			if (e.KeyCode == Keys.Up)
			{
				this.ProcessTabKey(false);
				return;
			}
		}
		private void FunctionPrint()
		{
            // Nothing is printed when the list layout (index 0) has no lines or no report is
            // chosen in vbx.
            if ((vba.SelectedIndex == 0 && dvLines.Count == 0) | vbx.SelectedIndex == -1)
            {
                return;
            }

			Cursor _c = Cursors.WaitCursor;
			System.Windows.Forms.Cursor.Current = _c;

            // The report object is rebuilt only when the chosen layout name differs from the one
            // cached in vfl, and that choice is saved as the last report.
            if (vfl != this.vbx.Text)
            {
                vfl = this.vbx.Text;
                objGeneralPurpose.SaveLastReport(this.Text + FrmMain.psComboPostfix, this.vbx.Text);

                uyg = new RepAccount();
                objGeneralPurpose.CreateReport(uyg, int.Parse(this.vbx.SelectedValue.ToString()));
            }

            // Index 0 builds the list data and index 1 the inventory data; any other index prints
            // vby as it stands.
            if (vba.SelectedIndex == 0)
            {
                FunctionListRep(); 
            }
            else if (vba.SelectedIndex == 1)
            {
                FunctionPrintInventory();
            }

			uyg.DataSource = vby;
			FrmMain.SetRepAccount(uyg);
			ReportPrintTool report = new ReportPrintTool(uyg);
			report.Report.CreateDocument(false);
			// uzw chooses between the print dialog and a preview.
			if (uzw)
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				report.PrintDialog();
			}
			else
			{
				report.ShowPreviewDialog();
			}
		}
		/// <summary>
		/// Fills vby for the list report with one row per printed sheet. Each sheet holds up to
		/// FrmMain.piReportLine detail lines in numbered column sets, and each row repeats the
		/// header fields of its bill.
		/// </summary>
		private void FunctionListRep()
		{
			RepAccount repvar = this.uyg;

			FrmMain.SetReportLines(repvar);

			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();

			OdbcCommand _c = new OdbcCommand();
			_c.Connection = FrmMain.ConnectionStd;
			// The scalar result is parsed into iBilID and takes part in the page-break test below.
			_c.CommandText = "SELECT number FROM billing WHERE [id] = (SELECT MAX([id]) FROM billing WHERE id_code = @Number)";
			_c.Parameters.Add("id_code", OdbcType.NVarChar, 15);
			int iRow = 0;
			int iSheet;
			int iCount=0;
			int iBilID = 0;
			int iLineNo = 0;

			try
			{
				// Data from an earlier print is cleared; an exception here is ignored.
				vcb.BillingReport.Clear();
			}
			catch
			{
			}

			iSheet = 1;


			int iStart;
            int iEnd;

            // With vcp checked every bill in dvHeader is printed; otherwise only the current one.
            if (vcp.Checked)
            {
                iEnd = dvHeader.Count - 1;
                iStart = 0;
            }
            else
            {
                iEnd = this.BindingContext[dvHeader].Position;
                iStart = iEnd;
            }

			for (int i = iStart; i <= iEnd; i++)
			{
				// Each bill after the first starts on a new sheet.
				if (i > iStart) iSheet++;
				BindingContext[vby].AddNew(); iRow = BindingContext[vby].Position;

				FrmMain.SetCompanyAddress(vby[iRow].Row);
				vby[iRow]["id_code"] = dvHeader[i]["id_code"];
				vby[iRow]["order code"] = dvHeader[i]["order code"];
				vby[iRow]["FK_orderID"] = dvHeader[i]["FK_orderID"];
				vby[iRow]["billing_date"] = dvHeader[i]["billing_date"];
				vby[iRow]["receipt_no"] = dvHeader[i]["receipt_no"];
				vby[iRow]["transaction_date"] = dvHeader[i]["transaction_date"];
				vby[iRow]["deadlne_date"] = dvHeader[i]["deadlne_date"];
				vby[iRow]["Fk_relation"] = dvHeader[i]["Fk_relation"];
				vby[iRow]["remark"] = dvHeader[i]["remark"];
				vby[iRow]["employee_id"] = dvHeader[i]["employee_id"];

				uyl.Parameters["id_code"].Value = dvHeader[i]["id_code"];
				_c.Parameters["id_code"].Value = dvHeader[i]["id_code"];
				iBilID = int.Parse(_c.ExecuteScalar().ToString());

				uyz = uyl.ExecuteReader();
				// iColCounter is the column slot on the current sheet, and iCount restarts at 1
				// for each bill.
				int iColCounter = 1;
                iCount = 1;
				while (uyz.Read())
				{
					// Column names are a prefix plus the slot number, so slot 3 writes "note3",
					// "amount3" and so on.
					string strDataSnCol = FrmMain.psStrnCol + (iColCounter).ToString();
					string strDataDescr = FrmMain.psStrDescr + (iColCounter).ToString();
					string strDataAmtD = FrmMain.psStrAmtD + (iColCounter).ToString();
					string strDataTrDate = "transaction_date" + (iColCounter).ToString();
					string strDataTotD = "TotalAmt" + (iColCounter).ToString();
					string strDataNote = "note" + (iColCounter).ToString();
					string strDataAmount = "amount" + (iColCounter).ToString();
					string strDataCountCol = FrmMain.psStrcCol + (iColCounter).ToString();

					vby[iRow][strDataSnCol] = (iLineNo+1).ToString();
					vby[iRow][strDataDescr] = uyz[FrmMain.psAcctsCodeIDCol];
					vby[iRow][strDataAmtD] = uyz[FrmMain.psDamountCol];
					vby[iRow][strDataTrDate] = uyz["transaction_date"];

					double dNote;
					// note, amount and TotalAmt values that fail to parse become 0 before they are
					// formatted with FrmMain.psDisplayFormat.
					try
					{
						dNote = double.Parse(uyz["note"].ToString());
					}
					catch
					{
						dNote = 0;
					}
					vby[iRow][strDataNote] = dNote.ToString(FrmMain.psDisplayFormat);

					double dAmount;
					try
					{
						dAmount = double.Parse(uyz["amount"].ToString());
					}
					catch
					{
						dAmount = 0;
					}
					vby[iRow][strDataAmount] = dAmount.ToString(FrmMain.psDisplayFormat);

					double dLocVar;
					try
					{
						dLocVar = double.Parse(uyz["TotalAmt"].ToString());
					}
					catch
					{
						dLocVar = 0;
					}
					vby[iRow][strDataTotD] = dLocVar.ToString(FrmMain.psDisplayFormat);

					vby[iRow][strDataCountCol] = iCount.ToString();
					iCount++;

					if ((iColCounter == FrmMain.piReportLine) & (iBilID > iLineNo))
					{
						vby[iRow].EndEdit();
						vby[iRow][FrmMain.psRepPgNoCol] = iSheet;
						vby[iRow].EndEdit();
						iSheet++;
						BindingContext[vby].AddNew(); iRow = BindingContext[vby].Position;

						FrmMain.SetCompanyAddress(vby[iRow].Row);
						vby[iRow]["id_code"] = dvHeader[i]["id_code"];
						vby[iRow]["order code"] = dvHeader[i]["order code"];
						vby[iRow]["FK_orderID"] = dvHeader[i]["FK_orderID"];
						vby[iRow]["billing_date"] = dvHeader[i]["billing_date"];
						vby[iRow]["receipt_no"] = dvHeader[i]["receipt_no"];
						vby[iRow]["transaction_date"] = dvHeader[i]["transaction_date"];
						vby[iRow]["deadlne_date"] = dvHeader[i]["deadlne_date"];
						vby[iRow]["Fk_relation"] = dvHeader[i]["Fk_relation"];
						vby[iRow]["remark"] = dvHeader[i]["remark"];
						vby[iRow]["employee_id"] = dvHeader[i]["employee_id"];
						iColCounter = 0;
					}
					iColCounter++; 
					iLineNo++;
				}
				uyz.Close();



				// Only the last row of each bill gets the total, its page number and the total in
				// words from StrNumber.
				vby[iRow][FrmMain.psRecptNoCol] = dvHeader[i]["TotalAmt"];
				vby[iRow][FrmMain.psRepPgNoCol] = (iSheet);
				vby[iRow][FrmMain.psAmtInWordCol] = objGeneralPurpose.StrNumber(dvHeader[i]["TotalAmt"].ToString().Trim());

				try
				{
					vby[iRow].EndEdit();
					
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}
			}
			FrmMain.ConnectionStd.Close();

			// Every row gets its position joined with psRepFromRecord and the final sheet count.
			// With three sheets, row 1 gets "1" + psRepFromRecord + "3".
			for (int i = 0; i < vby.Count; i++)
			{
				this.vby[i][FrmMain.psRepPageSearchCol] = 
					(i+1).ToString()+FrmMain.psRepFromRecord+iSheet;
				
				vby[i].EndEdit();
			}
		}
		#endregion
	}
}
