// FrmSalesInvoiceOnly's constructor, the two popup grids, and the methods and handlers its steps call.
// The designer's handlers with no work do nothing.
namespace LorveNia
{
	using static LorveNia.LorveNiaEnum;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Base;
	using DevExpress.XtraGrid.Views.Grid;
	using System;
	using System.Data;
	using System.Windows.Forms;

	public partial class FrmSalesInvoiceOnly
	{
		/// <summary>A popup grid of bank details.</summary>
		private class BankPopupGrid : UserControl
		{
			internal GridControl gridControl1 = new GridControl();
			internal GridView gridView1 = new GridView();
			internal GridColumn sdgcolbankacc = new GridColumn(), sdgcolcurname = new GridColumn(), sdgcoldesc = new GridColumn(),
				sdgcolpincode = new GridColumn(), sdgcolsortcode = new GridColumn();
			internal GridView yng => this.gridView1;

			public BankPopupGrid()
			{
				this.gridControl1.Dock = DockStyle.Fill;
				this.gridControl1.MainView = this.gridView1;
				this.gridView1.Columns.AddRange(new GridColumn[] { sdgcolbankacc, sdgcolcurname, sdgcoldesc, sdgcolpincode, sdgcolsortcode });
				this.Controls.Add(this.gridControl1);
			}
		}

		/// <summary>A popup grid of codes (ee) with a search box (ek).</summary>
		private class ListPopupGrid : UserControl
		{
			internal GridControl gridControl1 = new GridControl();
			internal GridView gridView1 = new GridView();
			internal GridColumn gridColumn1 = new GridColumn(), gridColumn2 = new GridColumn(), gridColumn3 = new GridColumn();
			internal TextBox ek = new TextBox();
			internal GridView eg => this.gridView1;
			internal GridColumn ee => this.gridColumn1;
			// The grid whose layout .Records's FormClose keeps (pFindList.GridView).
			internal GridView GridView => this.gridView1;

			public ListPopupGrid()
			{
				this.gridControl1.Dock = DockStyle.Fill;
				this.gridControl1.MainView = this.gridView1;
				this.gridView1.Columns.AddRange(new GridColumn[] { gridColumn1, gridColumn2, gridColumn3 });
				this.ek.Dock = DockStyle.Top;
				this.Controls.Add(this.gridControl1);
				this.Controls.Add(this.ek);
			}
		}

		public FrmSalesInvoiceOnly()
		{
			this.InitializeComponent();
			// The design size that the font-size steps scale from and that closing saves the form state with.
			this.aqmh = this.Width;
			this.aqmg = this.Height;
			this.aqlt = new Popup(this.aqls);
			this.aqlr = new Popup(this.aqlq);
			// The record list's keys and double click pick the record.
			this.aqls.gridView1.KeyDown += new KeyEventHandler(this.LookupGrid_KeyDown);
			this.aqls.gridControl1.DoubleClick += new EventHandler(this.LookupGrid_DoubleClick);
			// A move in the record list shows the record's lines, a move in the customers its address.
			this.BindingContext[this.pTransaction].PositionChanged += new EventHandler(this.RecordPositionChanged);
			this.BindingContext[this.CompanyAddress].PositionChanged += new EventHandler(this.CARecordPositionChanged);
			this.LoadLabel();
			// The skin colour: the change arms the toolbar step, which acts on every second change of the colour.
			this.BackColor = FrmMain.pcSkillColor;
		}

		/// <summary>Asks FrmMain to set its toolbar to the given state.</summary>
		private void EnableIcon(RefreshToolbarText value) { this.funUpdateRefreshToolbarText(value); }
		private void prepareToolbar(RefreshToolbarText value) { this.EnableIcon(value); }

		private void ShowError(string message)
		{
			MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
		/// <summary>A failed save step: the save is marked failed (every later step is skipped) and
		/// its message shown.</summary>
		private void SaveError(string message) { this.mUpdateComplete = false; this.ShowError(message); }
		private void ShowErrorMessage(string message) { this.ShowError(message); }

		/// <summary>The reference number of the posted record: the next number of the screen's own
		/// series (the code that AddButtonClickA numbers under), per department when numbering
		/// by department.</summary>
		private string NewInvoice()
		{
			if (FrmMain.pbDepartmentNo)
			{
				return this.DBOperation.GetNewNumberDep(FrmMain.pszDepartmentNo, bv.axad(63589));
			}
			return this.DBOperation.GetNewNumber(bv.axad(63589));
		}

		/// <summary>The payments to apply (recIndex, the bank lines' ApplyAmount) may not exceed the
		/// invoice total.</summary>
		private bool CheckAmount()
		{
			return Math.Round(this.recIndex, FrmMain.piDecimal) <= Math.Round(this.totalAmount, FrmMain.piDecimal);
		}

		/// <summary>Each line's paid part (Amount) may be neither negative nor greater than the line's
		/// debit (DebitAmt).</summary>
		private bool checkMlineJob()
		{
			for (int i = 0; i < this.mlinepostCenter.Count; i++)
			{
				double debit = RowDouble(this.mlinepostCenter[i], "DebitAmt");
				double paid = RowDouble(this.mlinepostCenter[i], "Amount");
				if ((paid < 0.0) || (Math.Round(paid, FrmMain.piDecimal) > Math.Round(debit, FrmMain.piDecimal)))
				{
					this.BindingContext[this.mlinepostCenter].Position = i;
					return false;
				}
			}
			return true;
		}

		/// <summary>A number column of a row; a null or missing value counts as 0.</summary>
		private static double RowDouble(DataRowView row, string column)
		{
			if ((row == null) || !row.Row.Table.Columns.Contains(column) || (row[column] == DBNull.Value))
			{
				return 0.0;
			}
			return Convert.ToDouble(row[column]);
		}

		/// <summary>Sets each parameter of command from the row's column of the same name (without '@'),
		/// where the row has that column.</summary>
		private static void SetParametersFromRow(System.Data.Odbc.OdbcCommand command, DataRowView row)
		{
			foreach (System.Data.Odbc.OdbcParameter parameter in command.Parameters)
			{
				string column = parameter.ParameterName.TrimStart('@');
				if ((row != null) && row.Row.Table.Columns.Contains(column))
				{
					parameter.Value = row[column];
				}
			}
		}

		/// <summary>Spreads the credit part over the open bank lines (Sumtax's own overload).</summary>
		private void Sumtax() { this.Sumtax(this.GeneralLedger.BankDetail.DefaultView, this.creditAmount, 1.0); }

		/// <summary>Before a move: the edits of the record and its lines are ended and, when the record
		/// was changed, its totals are taken again.</summary>
		private void SaveRow()
		{
			this.BindingContext[this.PostCenter].EndCurrentEdit();
			this.BindingContext[this.mlinepostCenter].EndCurrentEdit();
			if (this.bSaveRecord)
			{
				this.UpdateRows();
			}
		}

		/// <summary>Restore: the record's and its lines' changes are dropped.</summary>
		private void ResetFocus()
		{
			this.BindingContext[this.PostCenter].CancelCurrentEdit();
			int position = this.BindingContext[this.PostCenter].Position;
			if (position != -1)
			{
				this.PostCenter[position].Row.RejectChanges();
			}
			if (this.mlinepostCenter.Table != null)
			{
				this.mlinepostCenter.Table.RejectChanges();
			}
			this.error.Clear();
			this.bSaveRecord = false;
			this.mEditing = false;
			this.UpdateRows();
			this.labelControl1.Select();
			this.EnableMoveRecord();
			this.EnableIcon(this.IconExceptDeleteandPrint);
		}

		/// <summary>Deletes the current record, unless lines of the ledger (savGeneralLedgerSub or
		/// savGeneralLedgerTrade) still name it.</summary>
		private void Delete()
		{
			int position = this.BindingContext[this.PostCenter].Position;
			if (position == -1)
			{
				return;
			}
			string autoNumber = this.PostCenter[position]["AutoNumber"].ToString();
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			try
			{
				this.SQLCommand2.Parameters["@AutoNumber"].Value = autoNumber;
				this.SQLCommand3.Parameters["@AutoNumber"].Value = autoNumber;
				if ((this.SQLCommand2.ExecuteScalar() != null) || (this.SQLCommand3.ExecuteScalar() != null))
				{
					FrmMain.ConnectionStd.Close();
					this.ShowError(FrmMain.GetWord("RECORD IS IN USE. CANNOT DELETE."));
					return;
				}
				using (System.Data.Odbc.OdbcCommand command = new System.Data.Odbc.OdbcCommand("DELETE FROM savGeneralLedger WHERE AutoNumber = ?", FrmMain.ConnectionStd))
				{
					command.Parameters.Add("@AutoNumber", System.Data.Odbc.OdbcType.NVarChar, 15).Value = autoNumber;
					command.ExecuteNonQuery();
				}
			}
			catch (Exception exception)
			{
				FrmMain.ConnectionStd.Close();
				this.ShowError(exception.Message);
				return;
			}
			FrmMain.ConnectionStd.Close();
			this.BindingContext[this.PostCenter].RemoveAt(position);
			this.PostCenter.Table.AcceptChanges();
			if (this.PostCenter.Count == 0)
			{
				this.BtNewRow();
			}
			this.EnableMoveRecord();
		}

		/// <summary>Print (mPrintMode) or preview: the screen's report step.</summary>
		private void DoReport() { this.PrintInvoice(); }
		private void EditNewReportDesignerXtraRpt() { this.DesignReport(); }

		/// <summary>Saves the changed record: its detail lines are posted (AddNewRecord) in one
		/// transaction, which is rolled back when a line fails.</summary>
		private void SaveRecord()
		{
			this.BindingContext[this.pTransaction].EndCurrentEdit();
			this.BindingContext[this.pTransactionDetail].EndCurrentEdit();
			FrmMain.pdTimeStamp = this.pGeneral.GetTimeStamp();
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
			try
			{
				this.AddNewRecord();
				FrmMain.pTransaction.Commit();
				if (this.pTransaction.Table != null)
				{
					this.pTransaction.Table.AcceptChanges();
				}
				this.pbAddNew = false;
				this.pbChanged = false;
			}
			catch (Exception exception)
			{
				try
				{
					FrmMain.pTransaction.Rollback();
				}
				catch
				{
				}
				this.ShowError(exception.Message);
			}
			FrmMain.ConnectionStd.Close();
			this.RefreshControls();
			this.LoadButtonStyle(this.pToolbarText);
		}

		/// <summary>The record's totals from its lines: the debit (DebitAmt) and the paid part
		/// (Amount), and the payments to apply (the bank lines' ApplyAmount).</summary>
		private void UpdateRows()
		{
			this.totalAmount = 0.0;
			this.creditAmount = 0.0;
			for (int i = 0; i < this.mlinepostCenter.Count; i++)
			{
				this.totalAmount += RowDouble(this.mlinepostCenter[i], "DebitAmt");
				this.creditAmount += RowDouble(this.mlinepostCenter[i], "Amount");
			}
			this.recIndex = 0.0;
			DataView bank = this.GeneralLedger.BankDetail.DefaultView;
			for (int i = 0; i < bank.Count; i++)
			{
				this.recIndex += RowDouble(bank[i], "ApplyAmount");
			}
			this.totalAmount = Convert.ToDouble(Math.Round(Convert.ToDecimal(this.totalAmount), FrmMain.piDecimal, FrmMain.pMRound));
			this.creditAmount = Convert.ToDouble(Math.Round(Convert.ToDecimal(this.creditAmount), FrmMain.piDecimal, FrmMain.pMRound));
		}

		/// <summary>Marks the bank lines that the payment applies (ApplyAmount above zero) as taken by
		/// this document, inside the open transaction.</summary>
		private void UpdateBankDetail()
		{
			DataView view = this.GeneralLedger.BankDetail.DefaultView;
			view.RowFilter = "ApplyAmount > 0";
			this.SQLUpdateBankDetail.Transaction = FrmMain.pTransaction;
			for (int i = 0; (i < view.Count) && this.mUpdateComplete; i++)
			{
				SetParametersFromRow(this.SQLUpdateBankDetail, view[i]);
				this.SQLUpdateBankDetail.Parameters["@EmployeeID"].Value = FrmMain.psEmployee_id;
				this.SQLUpdateBankDetail.Parameters["@CleanCredit"].Value = true;
				this.SQLUpdateBankDetail.Parameters["@ReferenceNo"].Value = this.DocumentNo;
				this.SQLUpdateBankDetail.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;
				try
				{
					this.SQLUpdateBankDetail.ExecuteNonQuery();
				}
				catch (Exception exception)
				{
					this.SaveError(exception.Message);
				}
			}
			view.RowFilter = "";
		}

		/// <summary>A payment type is chosen: the payment is written as a bank line of the document.</summary>
		private void SaveTransaction()
		{
			int index = this.BindingContext[this.PostCenter].Position;
			SetParametersFromRow(this.SQLInsertBankDetail, this.PostCenter[index]);
			this.SQLInsertBankDetail.Parameters["@EmployeeID"].Value = FrmMain.psEmployee_id;
			this.SQLInsertBankDetail.Parameters["Documentno"].Value = this.DocumentNo;
			this.SQLInsertBankDetail.Parameters["@Description"].Value = this.txtDescription.Text;
			this.SQLInsertBankDetail.Parameters["@DebitAmt"].Value = this.totalAmount;
			this.SQLInsertBankDetail.Parameters["DebitAmount"].Value = this.totalAmount;
			this.SQLInsertBankDetail.Parameters["@BankAmount"].Value = this.amount;
			this.SQLInsertBankDetail.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;
			this.SQLInsertBankDetail.Transaction = FrmMain.pTransaction;
			try
			{
				if (this.mUpdateComplete)
				{
					this.SQLInsertBankDetail.ExecuteNonQuery();
				}
			}
			catch (Exception exception)
			{
				this.SaveError(exception.Message);
			}
		}

		/// <summary>Updates the account balance of the posted record, inside the open transaction.</summary>
		private void SaveAccountBalance()
		{
			int index = this.BindingContext[this.PostCenter].Position;
			this.SQLUpdateAccBalance.Parameters["@AutoNumber"].Value = this.PostCenter[index]["AutoNumber"];
			this.SQLUpdateAccBalance.Transaction = FrmMain.pTransaction;
			try
			{
				this.SQLUpdateAccBalance.ExecuteNonQuery();
			}
			catch (Exception exception)
			{
				this.SaveError(exception.Message);
			}
		}

		/// <summary>Writes the record's lines to savGeneralLedgerSub under its AutoNumber, inside the
		/// open transaction. The lines' amounts must add up to the record's amount.</summary>
		private void SaveGLDetail(double amount, string autoNumber)
		{
			double sum = 0.0;
			for (int i = 0; i < this.mlinepostCenter.Count; i++)
			{
				sum += RowDouble(this.mlinepostCenter[i], "DebitAmt");
			}
			if (Math.Round(sum, FrmMain.piDecimal) != Math.Round(amount, FrmMain.piDecimal))
			{
				this.SaveError(FrmMain.GetWord("DEBIT AND CREDIT ARE NOT BALANCED."));
				return;
			}
			this.SQLInsertSub.Transaction = FrmMain.pTransaction;
			for (int i = 0; (i < this.mlinepostCenter.Count) && this.mUpdateComplete; i++)
			{
				SetParametersFromRow(this.SQLInsertSub, this.mlinepostCenter[i]);
				this.SQLInsertSub.Parameters["AutoNumber"].Value = autoNumber;
				this.SQLInsertSub.Parameters["@EmployeeID"].Value = FrmMain.psEmployee_id;
				this.SQLInsertSub.Parameters["Documentno"].Value = this.DocumentNo;
				this.SQLInsertSub.Parameters["DebitAmount"].Value = RowDouble(this.mlinepostCenter[i], "DebitAmt");
				this.SQLInsertSub.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;
				try
				{
					this.SQLInsertSub.ExecuteNonQuery();
				}
				catch (Exception exception)
				{
					this.SaveError(exception.Message);
				}
			}
		}

		/// <summary>A new blank record at the end of the list, dated today, in the user's department.</summary>
		private void BtNewRow()
		{
			if (this.PostCenter.Table == null)
			{
				return;
			}
			DataRowView row = this.PostCenter.AddNew();
			row["DepartmentNo"] = FrmMain.pbDepartmentNo ? FrmMain.pszDepartmentNo : FrmMain.pszLocation;
			row["DocumentDate"] = FrmMain.pdDate;
			row.EndEdit();
			this.BindingContext[this.PostCenter].Position = this.PostCenter.Count - 1;
			this.edtDocumentNo.Text = "";
			this.dtpPostingDate.Value = FrmMain.pdDate;
			this.dtpDocumentDate.Value = FrmMain.pdDate;
			this.mAdding = true;
		}

		/// <summary>Moves to the record whose AutoNumber is text; when it is gone, to the nearest
		/// remaining position.</summary>
		private void GoToRow(string text)
		{
			for (int i = 0; i < this.PostCenter.Count; i++)
			{
				if (this.PostCenter[i]["AutoNumber"].ToString() == text)
				{
					this.BindingContext[this.PostCenter].Position = i;
					return;
				}
			}
			this.BindingContext[this.PostCenter].Position = Math.Min(this.mPosition, this.PostCenter.Count - 1);
		}

		/// <summary>The caption shows the current record's AutoNumber; the toolbar offers moving only
		/// when there are records.</summary>
		private void EnableMoveRecord()
		{
			this.mPosition = this.BindingContext[this.PostCenter].Position;
			this.captionData = (this.mPosition == -1) ? "" : this.PostCenter[this.mPosition]["AutoNumber"].ToString();
			this.labelControl1.Text = this.captionData;
			this.EnableIcon((this.PostCenter.Count > 0) ? RefreshToolbarText.EnableAllExceptSaveRestore : RefreshToolbarText.DisableAllExceptNew);
		}

		/// <summary>The toolbar state that fits the list: moving and editing when there are records,
		/// else only New.</summary>
		private void RefreshControls()
		{
			this.pToolbarText = (this.pTransaction.Count > 0) ? RefreshToolbarText.EnableAllExceptSaveRestore : RefreshToolbarText.DisableAllExceptNew;
			this.txtCode.Enabled = !this.pbAddNew;
		}
		/// <summary>A field was changed: the record is marked in edit.</summary>
		private void FreeParticulars() { this.RecordChanged(); }
		private void CalculateTotals() { this.TotalAmount(); }
		/// <summary>The line values the save's insert reads: amount is spread over the lines passing the filter in
		/// proportion to each line's net (the first value less the second), the last line taking what is left
		/// so the shares add up to amount; each line stores (share + net) * rate. Lines whose net is not
		/// positive keep their value; the filter is cleared at the end.</summary>
		private void AddToGoodsMovement(DataView detail, double amount, double rate)
		{
			double total = 0;
			for (int i = 0; i < detail.Count; i++)
			{
				double tr = 0, a = 0;
				try { tr = (double)detail[i][StringTable.Get(18336)]; } catch { }
				try { a = (double)detail[i][StringTable.Get(16555)]; } catch { }
				total += tr - a;
			}
			double run = 0;
			detail.RowFilter = StringTable.Get(63715);
			for (int g = 0; g < detail.Count; g++)
			{
				double x = 0, a = 0;
				try { x = (double)detail[g][StringTable.Get(18336)]; } catch { }
				try { a = (double)detail[g][StringTable.Get(16555)]; } catch { }
				x -= a;
				if (x > 0)
				{
					double b = g == detail.Count - 1
						? Convert.ToDouble(Math.Round(Convert.ToDecimal(amount - run), FrmMain.piDecimal, FrmMain.pMRound))
						: Convert.ToDouble(Math.Round(Convert.ToDecimal(amount * x / total), FrmMain.piDecimal, FrmMain.pMRound));
					run += b;
					detail[g][StringTable.Get(52465)] = Convert.ToDouble(Math.Round(Convert.ToDecimal((b + x) * rate), FrmMain.piDecimal, FrmMain.pMRound));
					detail[g].EndEdit();
				}
			}
			detail.RowFilter = "";
		}
		/// <summary>Each line passing the filter stores its net times rate; lines whose net is not positive keep their value.</summary>
		private void AddToGoodsMovementAtRate(DataView detail, double rate)
		{
			detail.RowFilter = StringTable.Get(63715);
			for (int h = 0; h < detail.Count; h++)
			{
				double x = 0, b = 0;
				try { x = (double)detail[h][StringTable.Get(18336)]; } catch { }
				try { b = (double)detail[h][StringTable.Get(16555)]; } catch { }
				x -= b;
				if (x > 0)
				{
					detail[h][StringTable.Get(52465)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(x * rate), FrmMain.piDecimal, FrmMain.pMRound));
					detail[h].EndEdit();
				}
			}
			detail.RowFilter = "";
		}
		/// <summary>At the end of a record's show: the status bar's record count for the page in view.</summary>
		private void ShowExtraInformation() { this.ShowRecordCount(); }
		/// <summary>F5 in the code box while the number panel shows: a new number for the record.</summary>
		private void GotoMapPageDetail() { this.AddButtonClickA(); }
		// The report steps of PrintInvoice: the invoice data set (aqtd) and the two line layouts (aqre).
		private void FillInvoice(bool value) { this.DisplayData(value); }
		private void FillDetail1(bool value) { this.FillData2(value); }
		private void FillDetail2() { this.FillData3(); }
		/// <summary>Before a report is built: the totals in the home currency (scaled by the rate, nothing written back).</summary>
		private void CalculateReportTotals() { this.TotalAmount(); }
		/// <summary>The record is being edited.</summary>
		private void aqxf() { this.RecordChanged(); }
		/// <summary>After the lines' filter or the bank amount changed: the totals taken again from the lines in view and
		/// written to the record and the labels.</summary>
		private void RecalculateTotals() { this.CalculateAmount(); }
		/// <summary>The record lookup lists the records.</summary>
		private void aqxo() { this.aqls.gridControl1.DataSource = this.aqpm; }
		/// <summary>At load: the save's commands get their connection, statements and parameters.</summary>
		private void InitializeDefaults() { this.InitialOdbcCommand(); }
		/// <summary>Moves to the record named text, by the key that the record lookup uses.</summary>
		private void navigateTo(string text)
		{
			int num = FrmMain.GetRecordPosition(this.aqpm, VersionControlClass.GetString(4345), text);
			if (num != -1)
			{
				this.BindingContext[this.aqpm].Position = num;
			}
		}
		/// <summary>At the load with records, after the move to the record: its lines and totals are read.</summary>
		private void retListTax() { this.ShowDetail(this.txtCode.Text); }
		/// <summary>At the load with no record: the totals start at zero.</summary>
		private void addClearRecord() { this.ClearTotals(); }
		/// <summary>At the load's end the report last used on this form is selected again.</summary>
		private void HandleToolbarLocationButton() { this.CheckingCb(); }
		/// <summary>At the end of the load the grids' layouts are restored from the registry (false) and at closing saved (true).</summary>
		private void DisableGridControl(bool value) { this.FormClose(value); }
		private void AdjustLayout(object sender, EventArgs e) { this.FrmSalesInvoiceOnly_Layout(sender, e); }
		private void LoadingReport(bool value) { this.LoadReportList(value); }

		private void Report_DesignerLoaded(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e) { this.ReportDesigner_DesignerLoaded(sender, e); }
		private void tbViewSalesDetail_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e) { this.DetailView_CustomDrawCell(sender, e); }
		private void tbViewSalesDetail_TopRowChanged(object sender, System.EventArgs e) { this.DetailView_TopRowChanged(sender, e); }
		private void tbView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e) { this.gridViewDetail_PopupMenuShowing(sender, e); }
		private void tbViewSalesDetail_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) { this.GridView_MouseDown(sender, e); }
		private void tbViewSalesDetail_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) { this.GridView_MouseMove(sender, e); }
		// The totals bar's button beside the read-only document amount: the record's bank lines in their popup.
		private void BtRecalc_Click(object sender, System.EventArgs e) { this.BankAmount_ButtonClick(sender, e); }
		private void ControlChk_CheckedChanged(object sender, System.EventArgs e) { this.Option_CheckedChanged(sender, e); }
		private void ControlChk_Enter(object sender, System.EventArgs e) { this.Option_Enter(sender, e); }
		private void ControlChk_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) { this.Option_KeyPress(sender, e); }
		// Leaving a check box gives back the colour the load kept after Enter marked it.
		private void ControlChk_Leave(object sender, System.EventArgs e) { this.TextSelect(sender, e); }
		private void ControlChk_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) { this.Option_MouseMove(sender, e); }
		// The split payment panel's button: nothing brings the panel up, so its click does nothing.
		private void BtPayDone_Click(object sender, System.EventArgs e) { }
		private void TextCon_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) { this.Field_KeyDown(sender, e); }
		private void TextCon_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) { this.Field_KeyPress(sender, e); }
		// Leaving a payment amount box formats its amount.
		private void PayAmount_Leave(object sender, System.EventArgs e) { this.Amount_TextChanged(sender, e); }
		private void TabPgMore_Paint(object sender, System.Windows.Forms.PaintEventArgs e) { this.PaintTab(sender, e); }
		// A date's list was opened: its change counts as the user's.
		private void PublicDate_DropDown(object sender, System.EventArgs e) { this.SelectCredit(sender, e); }
		private void PublicDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) { this.asIssueDate_KeyDown(sender, e); }
		private void ControlCon_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) { this.Field_KeyPress(sender, e); }
		private void ControlCon_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) { this.Field_MouseDown(sender, e); }
		private void ControlCombo_SelectedIndexChanged(object sender, System.EventArgs e) { this.Detail_Validated(sender, e); }
		private void ControlCombo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) { this.Detail_KeyDown(sender, e); }
		private void ControlCombo_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) { this.Detail_MouseDown(sender, e); }
		// The amount boxes' and totals' formats.
		private void Amount_Validated(object sender, System.EventArgs e) { this.Decimal_TextChanged(sender, e); }
		// The address source was chosen: the record's address is taken from it.
		private void CbAddrType_SelectedIndexChanged(object sender, System.EventArgs e) { this.ButtonEditClick(sender, e); }
		private void CbCurrency_SelectedIndexChanged(object sender, System.EventArgs e) { this.ComboEntry(sender, e); }
		private void Rate_Validated(object sender, System.EventArgs e) { this.Rate_Validating(sender, new System.ComponentModel.CancelEventArgs()); }
		private void Total_TextChanged(object sender, System.EventArgs e) { this.Number_TextChanged(sender, e); }
		/// <summary>Activation (and Enter): the toolbar and the status bar for the page in view, a resize left pending while
		/// the main window was maximized, and the tabs shown.</summary>
		private void FrmSalesInvoiceOnly_Activated(object sender, System.EventArgs e)
		{
			this.tabMain_SelectedIndexChanged(sender, e);
			if (this.aqwt && !FrmMain.pbIsMaximized)
			{
				this.aqwt = false;
				this.FrmSalesInvoiceOnly_SizeChanged(sender, e);
			}
			if (!this.aqoz.Visible)
			{
				this.aqoz.Visible = true;
			}
		}
		private void FrmSalesInvoiceOnly_Closing(object sender, System.ComponentModel.CancelEventArgs e) { this.AD_SIV_O_FormClosing(sender, e); }
		// Shown: the layout pass, the tabs shown and the number box selected.
		private void FrmSalesInvoiceOnly_Shown(object sender, System.EventArgs e) { this.ReloadLayout(sender, e); }
		// FrmMain signals a toolbar command by setting the active screen's BackColor: the toolbar handler.
		private void FrmSalesInvoiceOnly_BackColorChanged(object sender, System.EventArgs e) { this.tbButton_Click(sender, e); }
		// A move: the delayed show of the tabs and the maximized flag.
		private void FrmSalesInvoiceOnly_Move(object sender, System.EventArgs e) { this.FrmSalesInvoiceOnly_SizeChanged(sender, e); }
		private void TabCtrlWindow_Click(object sender, System.EventArgs e) { this.tabMain_SelectedIndexChanged(sender, e); }
		// The record box's lookup: a click, or F4/Down, opens the record list.
		private void TxtBranch_Click(object sender, System.EventArgs e) { this.LookupEdit_ButtonClick(sender, e); }
		private void txtBranch_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) { this.LookupEdit_KeyDown(sender, e); }
		// The record and code boxes' context menu: the last numbers and the missing tax numbers.
		private void pasteSpecialCode_Click(object sender, System.EventArgs e) { this.LastNumberMenu_Click(sender, e); }
		private void pasteSpecialDesc_Click(object sender, System.EventArgs e) { this.MissingTaxNumberMenu_Click(sender, e); }
		// The payment kind's text box's keys (TxCrTerm, aqrp): Delete marks the record changed, Enter, Down and Up move on (.Records's
		// uncalled text box handler asSIV_KeyDown).
		private void TxCrTerm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) { this.asSIV_KeyDown(sender, e); }
		private void ETWarCode_SelectedIndexChanged(object sender, System.EventArgs e) { this.comboBoxPaymentCode_SelectedIndexChanged(sender, e); }
		private void ControlCon_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) { this.Field_KeyDown(sender, e); }
		// The customer combo (CbBuyer, on dvBuyer) changed: a change the user started (aqmc) starts the edit and
		// marks the record changed.
		private void CbBuyer_SelectedIndexChanged(object sender, System.EventArgs e) { this.TextEntry(sender, e); }
		// The button beside the code box: a new number for the record.
		private void Bt_code_Click(object sender, System.EventArgs e) { this.AddButtonClick(sender, e); }
		// The button beside the number: the last numbers to pick from (.Lookups's LastNumberMenu_Click).
		private void Bt_last_doc_Click(object sender, System.EventArgs e) { this.LastNumberMenu_Click(sender, e); }
		// The document date: editing starts and the due date follows the terms.
		private void ETDtDoc_ValueChanged(object sender, System.EventArgs e) { this.InvoiceDate_ValueChanged(sender, e); }
		// The button beside the customer combo asks FrmMain for the customer module while the box is enabled.
		private void BtCancelM_Click(object sender, System.EventArgs e)
		{
			if (CbBuyer.Enabled)
			{
				aqlp.RefreshAutoSize(this, bv.axad(84277));
				FrmMain.pbIsDebtor = true;
			}
		}
		private void ETDebtor_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) { this.txtCode_KeyDown(sender, e); }
		private void ETDebtor_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) { this.Field_KeyPress(sender, e); }
		private void ETDebtor_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) { this.Field_MouseDown(sender, e); }
		// The payment kind row's button has no click step.
		private void Bt_term_Click(object sender, System.EventArgs e) { }
		private void dgSalesDetail_DragDrop(object sender, System.Windows.Forms.DragEventArgs e) { this.GridControl_DragDrop(sender, e); }
		private void dgSalesDetail_DragOver(object sender, System.Windows.Forms.DragEventArgs e) { this.GridControl_DragOver(sender, e); }
	}
}
