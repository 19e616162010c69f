/*
 * Handles the sales invoice form's toolbar commands and the save, restore and delete paths behind
 * them. ToolBar_Click dispatches on FrmMain.pToolBar; navigation first runs CheckSaveChanges,
 * which saves through OKSubRoutine or discards through RestoreFunction, before moving the binding
 * position of the header list auli. OKSubRoutine validates the current header, writes totals and
 * dates into its row, then opens one transaction on FrmMain.ConnectionStd in which InsertDocMaster
 * writes the master record, UpdateItemText recomputes and writes each line of auhu, and autx/auty
 * run; it commits only while auic is still true. DataChanged, DeleteFunction, RestoreFunction and
 * the tab handler share the flags auif, auib, auhz and auig–auii and choose the toolbar state
 * through Refresh22. The rest saves and restores grid layouts, adjusts the grid column menu and
 * shows the record count.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Odbc;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;

namespace LorveNia 
{
	public partial class FrmSalesInvoiceOnlyC : MDIForm 
	{
		/// <summary>
		/// Runs the command chosen in FrmMain.pToolBar, after clearing the error marks and putting
		/// auiw back into auqv.
		/// </summary>
		private void ToolBar_Click(object sender, System.EventArgs e)
		{
			auid = true;
			// A call that finds auia false only sets it and returns; the next call clears it and
			// goes on, so within this handler calls alternate between ignored and acted on.
			if (!auia)
			{
				auia = true;
				return;
			}
			auia = false;
			auig = false;
			this.BackColor = auhs;
			augw.Clear();
			auqv.Text = auiw;
			auqv.Select();

			// Each move case calls CheckSaveChanges first, so pending edits are saved or discarded
			// before the header position changes.
			switch (FrmMain.pToolBar)
			{
				case LorveNiaEnum.TableMovementText.MoveFirst:
					CheckSaveChanges();
					this.BindingContext[auli].Position = 0;
					break;

				case LorveNiaEnum.TableMovementText.MovePrevious:
					CheckSaveChanges();
					this.BindingContext[auli].Position = this.BindingContext[auli].Position - 1;
					break;

				case LorveNiaEnum.TableMovementText.MoveNext:
					CheckSaveChanges();
					this.BindingContext[auli].Position = this.BindingContext[auli].Position + 1;
					break;

				case LorveNiaEnum.TableMovementText.MoveLast:
					CheckSaveChanges();
					this.BindingContext[auli].Position = this.BindingContext[auli].Count - 1;
					break;

				case LorveNiaEnum.TableMovementText.RecordRestore:
					auib = false;
					RestoreFunction();
					break;

				case LorveNiaEnum.TableMovementText.RecordSave:
					// Saving needs a value in auqv; on Yes the form leaves tab 1 for tab 0 before
					// OKSubRoutine runs.
					if (!string.IsNullOrEmpty(auqv.Text))
					{
						aujl = System.Windows.Forms.MessageBox.Show(FrmMain.GetWord("Do you want to save changes"), FrmMain.psTitle,
							System.Windows.Forms.MessageBoxButtons.YesNo,
							System.Windows.Forms.MessageBoxIcon.Question,
							System.Windows.Forms.MessageBoxDefaultButton.Button1);

						if (aujl == DialogResult.Yes)
						{
							if (aukw.SelectedIndex == 1)
								aukw.SelectedIndex = 0;

							System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
							OKSubRoutine();
							System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
						}
					}
					break;

				case LorveNiaEnum.TableMovementText.RecordDelete:
					// Delete works on the current line of auhu through DeleteFunction, not on the
					// header, and is ignored on tab 1.
					if (aukw.SelectedIndex == 1)
						return;

					aujl = auhy.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);
					if (aujl == DialogResult.Yes)
					{
						DeleteFunction();
					}
					break;

				case LorveNiaEnum.TableMovementText.Print:
					// auij is true for Print and false for Preview; autk runs only when there is
					// at least one header row.
					auij = true;
					if (auli.Count > 0)
						autk();
					break;

				case LorveNiaEnum.TableMovementText.Preview:
					auij = false;
					if (auli.Count > 0)
						autk();
					break;

				case LorveNiaEnum.TableMovementText.ReportEdit:
					// Report editing needs tab 0 and a selected entry in aunb; "SOIC" is the key
					// passed to GetReportType.
					if (aukw.SelectedIndex == 0 && aunb.SelectedIndex != -1)
					{
						aujk = FrmMain.GetReportType(aujo, aunb, "SOIC");
						auum();
					}
					break;

				case LorveNiaEnum.TableMovementText.ReportDelete:
					// Deletion needs more than one entry in aunb, so the last report cannot be
					// deleted from here.
					if (aukw.SelectedIndex == 0 && aunb.Items.Count > 1)
					{
						aujl = auhy.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_report);
						if (aujl == DialogResult.Yes)
						{
							aujk = FrmMain.GetReportType(aujo, aunb, "SOIC");
							auhy.DeleteReport(aujm, aujn, aunb);
						}
					}
					break;

				case LorveNiaEnum.TableMovementText.Attach:
					// The worksheet dialog is modal and is disposed by the using block once it
					// closes.
					using (FrmWorkSheet workSheet = new FrmWorkSheet())
					{
						workSheet.LoadData(auqv.Text, "SalesInvoice", false);
						workSheet.ShowDialog(this);
					}
					break;
			}
		}

		/// <summary>
		/// Marks the current record as changed: records its position in auin, recomputes totals and
		/// limits the toolbar.
		/// </summary>
		private void DataChanged()
		{
			// Nothing happens while aurd is set or when auli has no rows.
			if (aurd) return;
			if (auli.Count == 0) return;

			auif = false;
			auib = true;
			auhz = true;
			auin = BindingContext[auli].Position;
			RecalculateTotals();

			// Tab 0 keeps Save, Restore, Delete and Print; other tabs keep only Save and Restore.
			if (aukw.SelectedIndex == 0)
				Refresh22(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeletePrint);
			else 
				Refresh22(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
		}
		
		/// <summary>
		/// Validates, saves and posts the current invoice; auic, set true here, gates every
		/// database write and decides between commit and reject.
		/// </summary>
		private void OKSubRoutine()
		{
			auib = false;
			auic = true;
			// The document number is captured before any change; it is later passed to
			// InsertDocMaster as @DocNo.
			string Description = aulf.Text;
			auif = false;

			BindingContext[auli].EndCurrentEdit();

			string Err3;
			if (string.IsNullOrEmpty(aulf.Text))
			{
				Err3 = FrmMain.GetWord("You must provide documentno");
				augw.SetError(aulf, Err3); 
				System.Windows.Forms.MessageBox.Show(Err3, FrmMain.psTitle,
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Exclamation,
					System.Windows.Forms.MessageBoxDefaultButton.Button1);
				
				return;
			}

			// A number not yet present is recorded as the last used number, per department when
			// pbDepartmentNo is set; this happens before the remaining checks and the transaction.
			if (!auhy.CheckExisting(5, aulf.Text))
			{
				if (FrmMain.pbDepartmentNo)
				{
					auhy.SaveLastNumberDep(FrmMain.pszDepartmentNo, "SOI", aulf.Text);
				}
				else
				{
					auhy.SaveLastNumber("SOI", aulf.Text);
				}
			} 
			else 
			{
				Err3 = FrmMain.GetWord("Documentno is existed");
				augw.SetError(aulf, Err3); 
				System.Windows.Forms.MessageBox.Show(Err3, FrmMain.psTitle,
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Exclamation,
					System.Windows.Forms.MessageBoxDefaultButton.Button1);
				return;
			}

			if (aulx.SelectedIndex == -1 && aulx.Items.Count > 0)
			{ // to avoid the hv text but no select into the db
				aulx.SelectedIndex = 0;
			}

			auqv.Select();

			// An empty PouCode defaults to the department number or, without departments, to the
			// location.
			if (string.IsNullOrEmpty(auli[this.BindingContext[auli].Position]["PouCode"].ToString()))
			{
				if (FrmMain.pbDepartmentNo)
					auli[this.BindingContext[auli].Position]["PouCode"] = FrmMain.pszDepartmentNo;
				else
					auli[this.BindingContext[auli].Position]["PouCode"] = FrmMain.pszLocation;

				auli[this.BindingContext[auli].Position].EndEdit();
			} 

			// With pbIsUpdateAC on, an account date whose period lookup returns 0 stops the save.
			if (FrmMain.pbIsUpdateAC && FrmMain.GetAccountPeriod(auno.Value) == 0)
			{
				Err3 = FrmMain.GetWord("Account period is invalid");
				augw.SetError(auno, Err3); 
				System.Windows.Forms.MessageBox.Show(Err3, FrmMain.psTitle,
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Exclamation,
					System.Windows.Forms.MessageBoxDefaultButton.Button1);
				
				return;
			}
			BindingContext[auli].EndCurrentEdit();
			BindingContext[auhu].EndCurrentEdit();

			int currentIndex = BindingContext[auli].Position;

			// A header that already has RefDocNo is refused only while auiv equals 1.
			if (!string.IsNullOrEmpty(auli[currentIndex]["RefDocNo"].ToString()) && auiv == 1d)
			{
				Err3 = FrmMain.GetWord("It is already been posted"); 
				augw.SetError(auqm, Err3);
				System.Windows.Forms.MessageBox.Show(Err3, FrmMain.psTitle,
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Exclamation,
					System.Windows.Forms.MessageBoxDefaultButton.Button1);
				auqm.Focus();

				return;
			}

			// The grid is detached while auhu is rewritten; every exit after this point must
			// attach auhu again, as the auio check and the end of the method do.
			auod.DataSource = null;
			
			RecalculateTotals();

			// Totals from RecalculateTotals are stored on the header row before anything is
			// written.
			auli[currentIndex]["TtlSales"] = auiq;
			auli[currentIndex]["TotalTax"] = auio;
			auli[currentIndex]["NetT"] = auir;

			// A missing or non-int EditPeriod counts as 0, so DueDate then equals aunm's date;
			// with EditPeriod 30 it is 30 days later.
			int tintEditPeriod = 0;
			try
			{
				tintEditPeriod = (int)auli[currentIndex]["EditPeriod"];
			}
			catch
			{
			}

			auli[currentIndex]["DueDate"] = aunm.Value.AddDays(tintEditPeriod);
			auli[currentIndex]["PayDate"] = auqw.Value;

			auli[currentIndex].EndEdit();

			FrmMain.StringDateOnly(aunm.Value);

			// aujj and auip feed @RefDocNo and @TotalTax in InsertDocMaster.
			aujj = aulf.Text;
			auip = auio;
			CalculateHomeTotals();
			
			// With a tax total of zero or less nothing is written; the edited row stays as it is
			// and the grid is attached again.
			if (auio <= 0)
			{
				auod.DataSource = auhu;
				return;
			}

			// One timestamp is shared by the master insert, every line update and the saved row.
			FrmMain.pdTimeStamp = auhy.GetTimeStamp();

			try
			{
				if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
					FrmMain.ConnectionStd.Open();

				// The transaction is kept in FrmMain.pTransaction so the master, line and posting
				// commands run inside it.
				FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
				auhm.Transaction = FrmMain.pTransaction;

				// The document number is joined to aunl's text: with "Goods" and "INV1" this gives
				// "INV1-Goods" when pbIsNoDescription is set and "Goods-INV1" otherwise.
				if (FrmMain.pbIsNoDescription)
				{
					aunl.Text = aulf.Text + "-" + aunl.Text;
				}
				else
				{
					aunl.Text = aunl.Text + "-" + aulf.Text;
				}

				InsertDocMaster(Description, auli[currentIndex]["AccID"].ToString(), auli[currentIndex]["SBranchID"].ToString());
				UpdateItemText();

				auhi.Transaction = FrmMain.pTransaction;

				// autx runs only when pbIsUpdateAC is set; auty runs whenever auic is still true.
				if (auic && FrmMain.pbIsUpdateAC)
				{
					autx();
				}

				if (auic)
				{
					auty(auio, auli[currentIndex]["AccID"].ToString());
				}
			}
			catch (Exception tErr)
			{
				auua(tErr.Message);
			}

			// Any error inside the block is passed to auua and does not stop this step; the commit
			// or reject choice rests on auic alone.
			if (auic)
			{
				try
				{
					FrmMain.pTransaction.Commit();
					auli[currentIndex]["TimeStamp"] = FrmMain.pdTimeStamp;
					auli[currentIndex].EndEdit();
				}
				catch (Exception nErr)
				{
					auua(nErr.Message);
					auli[this.BindingContext[auli].Position].Row.RejectChanges();
				}
			}
			else
			{
				auli[this.BindingContext[auli].Position].Row.RejectChanges(); // this is important to reject changes so that 
				// no two records are saved to DB when NEW is pressed again
			}

			FrmMain.ConnectionStd.Close();

			auod.DataSource = auhu;

			if (!auic)
				return;

			// A saved header leaves auli and its changes are accepted, then the form shows the
			// next record or, if none remain, an empty one.
			int CurPos = this.BindingContext[auli].Position;
			this.BindingContext[auli].RemoveAt(CurPos);
			auli.Table.AcceptChanges();

			if (auli.Count == 0)
			{
				try
				{
					auhu.Table.Clear(); 
				}
				catch
				{
				}
				ClearShownRecord(); 
			} 
			else 
			{
				ShowRecordLines(auqv.Text);
			}
							
			auhz = false;
			auif = false;
			auib = true;
			auig = false;
			auih = false;
			auii = false;

			// Processes the pending window messages before focus and toolbar are reset.
			System.Windows.Forms.SendKeys.Flush();

			auqv.Select();
			FormatAmountBoxes();

			Refresh22(auhr);
		}

		/// <summary>
		/// Fills auhm's parameters from the form and runs it inside the current transaction;
		/// parameter names, with or without '@', must match those in auhm.
		/// </summary>
		private void InsertDocMaster(string DocNo, string AccID, string SBranchID)
		{
			auhm.Parameters["@EmployeeID"].Value = FrmMain.psEmployee_id;
			auhm.Parameters["@TotalTax"].Value = auip;
			// Amount and @TotalSales both take auio, while @Discount takes auir, the value stored
			// as NetT.
			auhm.Parameters["Amount"].Value = auio;

			auhm.Parameters["@TotalSales"].Value = auio;
			auhm.Parameters["@Discount"].Value = auir;
			auhm.Parameters["@Description"].Value = aunl.Text;
			auhm.Parameters["AccID"].Value = AccID;
			auhm.Parameters["@RefDocNo"].Value = aujj;
			auhm.Parameters["@CSAcc"].Value = false;
			auhm.Parameters["@Posted"].Value = true;
			auhm.Parameters["@Halt"].Value = false;
			auhm.Parameters["@SBranchID"].Value = SBranchID;
			auhm.Parameters["@DocNo"].Value = DocNo;
			auhm.Parameters["@DocDate"].Value = aunm.Value.Date;
			auhm.Parameters["@AccountDate"].Value = auno.Value.Date;
			// DueDate comes from aunn, not from the DueDate just written to the row; all dates are
			// passed with their time removed.
			auhm.Parameters["DueDate"].Value = aunn.Value.Date;
			auhm.Parameters["@Audit"].Value = true;
			// @DepartmentID takes pszLocation even when department numbering is in use.
			auhm.Parameters["@DepartmentID"].Value = FrmMain.pszLocation;
			auhm.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;
			auhm.Parameters["@LineN"].Value = 0;
			auhm.Parameters["@Remark"].Value = DBNull.Value;
			auhm.Parameters["@Remark4"].Value = auqy.Text;
			auhm.Parameters["PayDate"].Value = auqw.Value.Date;

			try
			{
				if (auic) 
				{
					auhm.ExecuteNonQuery();
				}
			}
			catch (Exception fErr2) 
			{
				auua(fErr2.Message);
			}
		}

		/// <summary>
		/// Spreads charges over the taxed lines in proportion to their net amount (Amount less
		/// DiscAmt) and sets TotalPrice to the rounded (share + net) × rate.
		/// </summary>
		private void AllocateLineTotals(DataView view, double charges, double rate)
		{
			double totalNet = 0;
			double discount = 0;
			double share = 0;
			double amount;
			double allocated = 0;

			// The filter drops untaxed lines; edits below do not touch ItemTaxed, so rows keep
			// their index while the loop runs.
			view.RowFilter = "ItemTaxed = True";

			for (int i = 0; i < view.Count; i++)
			{
				amount = 0;
				discount = 0;
				try
				{
					amount = (double)view[i]["Amount"];
				}
				catch
				{
				}
				try
				{
					discount = (double)view[i]["DiscAmt"];
				}
				catch
				{
				}
				// totalNet sums only the taxed lines, the same lines that receive a share.
				totalNet += amount - discount;
			}

			allocated = 0;
			view.RowFilter = "ItemTaxed = True";

			for (int i = 0; i < view.Count; i++)
			{
				amount = 0;
				discount = 0;
				try
				{
					amount = (double)view[i]["Amount"];
				}
				catch
				{
				}
				try
				{
					discount = (double)view[i]["DiscAmt"];
				}
				catch
				{
				}
				amount -= discount;

				// Lines with a net of zero or less get no share and keep their TotalPrice, yet
				// their net still counts in totalNet.
				if (amount > 0)
				{
					// The last line takes the remainder so rounding leaves no gap: charges 10 over
					// nets 30 and 70 gives shares 3 and 7, and at rate 1 TotalPrice 33 and 77.
					if (i == view.Count - 1)
						share = Convert.ToDouble(Math.Round(Convert.ToDecimal(charges - allocated), FrmMain.piDecimal, FrmMain.pMRound));
					else
						share = Convert.ToDouble(Math.Round(Convert.ToDecimal(charges * amount / totalNet), FrmMain.piDecimal, FrmMain.pMRound));

					allocated += share;
					// Rounding is done in decimal to FrmMain.piDecimal places with the
					// FrmMain.pMRound mode.
					view[i]["TotalPrice"] = Convert.ToDouble(Math.Round(Convert.ToDecimal((share + amount) * rate), FrmMain.piDecimal, FrmMain.pMRound));
					view[i].EndEdit();
				}
			}

			// The filter is cleared so callers index every line again.
			view.RowFilter = "";
		}

		/// <summary>
		/// Sets TotalPrice on each taxed line with a positive net to the rounded net × rate: net 50
		/// at rate 1.5 gives 75.
		/// </summary>
		private void CalculateLineTotals(DataView view, double rate)
		{
			double amount;
			double discount = 0;

			view.RowFilter = "ItemTaxed = True";

			for (int i = 0; i < view.Count; i++)
			{
				amount = 0;
				discount = 0;
				try
				{
					amount = (double)view[i]["Amount"];
				}
				catch
				{
				}
				try
				{
					discount = (double)view[i]["DiscAmt"];
				}
				catch
				{
				}
				amount -= discount;

				if (amount > 0)
				{
					view[i]["TotalPrice"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(amount * rate), FrmMain.piDecimal, FrmMain.pMRound));
					view[i].EndEdit();
				}
			}

			view.RowFilter = "";
		}

		/// <summary>
		/// Recomputes line prices for the current header and writes each line of auhu through auhn
		/// within the open transaction.
		/// </summary>
		private void UpdateItemText()
		{
			auhv = (DataRowView)this.BindingContext[auli].Current;

			// A positive auis spreads the header's Adjustment over the lines; a non-double
			// Adjustment throws, and OKSubRoutine's catch hands it to auua.
			if (auis > 0)
				AllocateLineTotals(auhu, (double)auhv["Adjustment"], auiv);
			else
				CalculateLineTotals(auhu, auiv);

			int ndem = BindingContext[auhu].Count;
			// The transaction is attached only when there is at least one line to write.
			if (ndem > 0) auhn.Transaction = FrmMain.pTransaction;
			// Each line passes only its TotalPrice and Amt with the document number, employee and
			// shared timestamp; a failed line goes to auua and the loop continues.
			for (int i = 0; i < ndem; i++)
			{
				auhn.Parameters["@EmployeeID"].Value = FrmMain.psEmployee_id;
				auhn.Parameters["@Posted"].Value = true;
				auhn.Parameters["@DocNo"].Value = aulf.Text;
				auhn.Parameters["@Type"].Value = "t";
				auhn.Parameters["TotalPrice"].Value = auhu[i]["TotalPrice"];
				auhn.Parameters["Amt"].Value = auhu[i]["Amt"];
				auhn.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;
				try
				{
					if (auic)
					{
						auhn.ExecuteNonQuery();
					}
				}
				catch (Exception eErr1)
				{
					auua(eErr1.Message);
				}
			}
		}

		/// <summary>
		/// Discards the header's unsaved edits, reloads or clears the lines and resets the edit
		/// flags and toolbar.
		/// </summary>
		private void RestoreFunction()
		{
			auif = false;
			auig = false;

			if (auli.Count > 0)
			{
				// CancelCurrentEdit drops the pending bound edit; RejectChanges then undoes
				// changes already in the DataRow.
				this.BindingContext[auli].CancelCurrentEdit();

				if (this.BindingContext[auli].Position != -1)
					auli[BindingContext[auli].Position].Row.RejectChanges();
			}
						
			auod.DataSource = null;

			auqv.Select();

			if (auli.Count == 0) 
			{
				try
				{
					auhu.Table.Clear(); 
				}
				catch
				{
				}
				ClearShownRecord(); 
			} 
			else 
			{
				ShowRecordLines(auqv.Text);
			}
			
			auod.DataSource = auhu;

			auhz = false;
			auif = false;
			auib = true;
			auig = false;
			auih = false;
			auii = false;

			FormatAmountBoxes();

			Refresh22(auhr);
		}

		/// <summary>
		/// Removes the line of auhu at its binding position after focusing the grid, then marks the
		/// record changed.
		/// </summary>
		private void DeleteFunction()
		{
			int Count;
			Count = this.BindingContext[auhu].Count;

			if (Count > 0) 
			{
				auoe.Focus();
				int pos = auoe.FocusedRowHandle;
				auoe.SelectRow(pos);

				this.BindingContext[auhu].RemoveAt(this.BindingContext[auhu].Position);
				// DataChanged sets auif to false, so auif must be set true after it for
				// CheckSaveChanges to notice the deletion.
				DataChanged();
				auif = true;
				auib = true;
				RecalculateTotals();

				if (this.BindingContext[auhu].Count > 0) 
				{
					auoe.SelectRow(0);
					auoe.CloseEditor();
				}
			}
		}

		/// <summary>
		/// Acts only when auif is set and auhu has lines: with auhz it asks, discarding on No and
		/// saving on any other answer; without auhz it discards.
		/// </summary>
		private void CheckSaveChanges()
		{
			if (auif && this.BindingContext[auhu].Count != 0)
			{
				if (auhz)
				{
					aujl = auhy.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);

					if (aujl == DialogResult.No)
					{
						auib = false;
						RestoreFunction();
					}
					else
					{
						OKSubRoutine();
					}
				}
				else
				{
					RestoreFunction();
				}
			}

			auib = false;
			auid = true;
		}

		/// <summary>
		/// Passes the toolbar instruction to auhy with "SalesInvoice" as the form key.
		/// </summary>
		private void Refresh22(LorveNiaEnum.RefreshToolbarText refreshInstr)
		{
			auhy.RefreshColor(this, refreshInstr, "SalesInvoice");
		}

		/// <summary>
		/// Sets the parent's color to AliceBlue and back, so it is changed twice and ends
		/// unchanged; if it already is AliceBlue the first assignment changes nothing.
		/// </summary>
		private void SetColor()
		{
			Color tmInitBackColor;
			tmInitBackColor = this.ParentForm.BackColor;
			
			this.ParentForm.BackColor = Color.AliceBlue;
			this.ParentForm.BackColor = tmInitBackColor;
		}

		/// <summary>
		/// Saves form state, popup size and grid layouts before CheckSaveChanges may prompt and
		/// save, then sets FrmMain's menu and toolbar refresh flags.
		/// </summary>
		private void FrmSalesInvoiceOnlyC_Closing(object sender, CancelEventArgs e)
		{
			auhy.SaveFormState(this, auim, auil);
			auhy.SaveGridSize(this.Text + "PopupSize", auhx.Width, auhx.Height);
			ApplyFormStates(true);
			CheckSaveChanges();
			FrmMain.pbMenu = true;
			FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionSalesSOInv1;
			FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
			SetColor();
			base.Dispose();
		}

		/// <summary>
		/// true saves the three grid layouts to the registry and false restores them; the keys
		/// include this.Text, so layouts are kept per form caption.
		/// </summary>
		private void ApplyFormStates(bool mode)
		{
			bool apply = mode;

			if (apply == true)
			{
				auoe.SaveLayoutToRegistry("Software\\Layouts\\" + this.Text + auoe.Name);
				auph.SaveLayoutToRegistry("Software\\Layouts\\" + this.Text + auph.Name);
				auhw.eg.SaveLayoutToRegistry("Software\\Layouts\\" + this.Text + "popup");
			}
			else
			{
				auoe.RestoreLayoutFromRegistry("Software\\Layouts\\" + this.Text + auoe.Name);
				auph.RestoreLayoutFromRegistry("Software\\Layouts\\" + this.Text + auph.Name);
				auhw.eg.RestoreLayoutFromRegistry("Software\\Layouts\\" + this.Text + "popup");
			}
		}

		#region -Capsicum-

		/// <summary>
		/// For column header menus, items 3 and 4 are disabled by position and SortBySequence_Click
		/// is added to the clear-sorting item.
		/// </summary>
		private void gridView1_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			if (e.MenuType == GridMenuType.Column)
			{
				DevExpress.XtraGrid.Menu.GridViewMenu menu = e.Menu;

				menu.Items[3].Enabled = false;
				menu.Items[4].Enabled = false;

				DevExpress.Utils.Menu.DXMenuItem menuItem = GetMenuItemByCaption(e.Menu, GridStringId.MenuColumnClearSorting);

				if (menuItem != null)
					menuItem.Click += new EventHandler(SortBySequence_Click);
			}
		}

		/// <summary>
		/// Compares each top-level item's caption with the active localizer's text for stringId and
		/// returns the first match, or null when none matches.
		/// </summary>
		private DevExpress.Utils.Menu.DXMenuItem GetMenuItemByCaption(DevExpress.Utils.Menu.DXPopupMenu items, GridStringId stringId)
		{
			foreach (DevExpress.Utils.Menu.DXMenuItem item in items.Items)
			{
				if (item.Caption == GridLocalizer.Active.GetLocalizedString(stringId))
				{
					return item;
				}
			}
			return null;
		}

		/// <summary>
		/// Puts auqp and auqq back into ascending sort.
		/// </summary>
		private void SortBySequence_Click(object sender, EventArgs e)
		{
			auqp.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
			auqq.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
		}

		#endregion

		/// <summary>
		/// Resets auig, auih and auii, sets the toolbar for the chosen tab and refreshes the record
		/// count; tabs other than 0–2 leave the toolbar unchanged.
		/// </summary>
		private void tabControl1_SelectionChanged(object sender, EventArgs e)
		{
			auig = false;
			auih = false;
			auii = false;

			switch (aukw.SelectedIndex)
			{
				case 0:
					// With pending changes, tab 0 keeps Save, Restore, Delete and Print and
					// recomputes totals; otherwise it restores the saved state in auhr.
					if (auhz)
					{
						Refresh22(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeletePrint);
						RecalculateTotals();
					}
					else
					{
						Refresh22(auhr);
					}
					break;

				case 1:
					if (auhz)
						Refresh22(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
					else
						Refresh22(LorveNiaEnum.RefreshToolbarText.DisableAll);
					FormatAmountBoxes();
					break;

				case 2:
					Refresh22(LorveNiaEnum.RefreshToolbarText.DisableAll);
					break;
			}
			RefreshMessage();
		}

		/// <summary>
		/// Shows the number of header rows, formatted with pszNumberF, for tabs 0 and 1; other tabs
		/// leave the status text as it was.
		/// </summary>
		private void RefreshMessage()
		{
			switch (aukw.SelectedIndex)
			{
				case 0:
					FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ": " + auli.Count.ToString(FrmMain.pszNumberF);
					break;
				case 1:
					FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ": " + auli.Count.ToString(FrmMain.pszNumberF);
					break;
			}
		}
	}
}
