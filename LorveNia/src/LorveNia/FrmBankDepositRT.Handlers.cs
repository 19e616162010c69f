/*
 * Event handlers and helpers for a form that edits header rows (dvHeader) with detail rows
 * (dvDetail) and prints reports from them. Key, mouse and focus handlers check the flags bIsAdding
 * and bIsEditing, and in browse mode most of them call ShowReferencedRecord and set bChanged;
 * bInputTouched and uqe record user input that some handlers require first. CalculateTotalAmount
 * sums the detail rows back into the current header row. AppxPrintReport builds the report uny
 * only when the selected report changes, then uses uny.Tag to pick one of the AppxReportDataSet
 * methods to fill a data source before printing or previewing.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.Drawing;

namespace LorveNia
{
	public partial class FrmBankDepositRT : MDIForm
	{
		/// <summary>
		/// Reads each detail row, cuts its dAmount value down to its due value, and adds the
		/// results together. The sum is scaled by the header's exchange rate and written into the
		/// header row only while adding or editing. bChanged is saved and restored so these writes
		/// do not mark the form as changed. Example: rows (150, due 100) and (40, due 50) make row
		/// one hold 100, giving a sum of 140; with a rate of 2 the header gets 280, rounded with
		/// FrmMain.piDecimal and FrmMain.pMRound.
		/// </summary>
		private void CalculateTotalAmount()
		{
			bool upSaved = this.bChanged;
			this.bChanged = false;

			// Count minus one is the last index; with no detail rows it is -1, so the loop is
			// skipped and the sums stay zero.
			int upCount = this.BindingContext[this.dvDetail].Count - 1;

			int II;
			double dTotalLineAmount = 0.0;
			double dAmount = 0.0;
			double dLineAmount = 0.0;
			double dTotalAmount = 0.0;
			double dDueAmount = 0.0;
			double wUnitPrice = 0.0;
			MiscTable ABMisc = new MiscTable();

			if (upCount >= 0)
			{
				for (II = 0; II <= upCount; II++)
				{
					//Get Item Amount
					try
					{
						// The unboxing cast throws when the cell is DBNull or holds anything other
						// than a boxed double. The catch then uses zero and writes 0 back, so the
						// row holds a number.
						dAmount = (double)this.dvDetail[II][bv.axad(51048)];
					}
					catch
					{
						dAmount = 0.0;
						this.dvDetail[II][bv.axad(51048)] = 0;
						this.dvDetail[II].EndEdit();
					}

					//Get Due Amount
					try
					{
						// A due value that cannot be read counts as zero, so the check below then
						// cuts any positive amount on this row to zero.
						dDueAmount = (double)this.dvDetail[II][bv.axad(18336)];
					}
					catch
					{
						dDueAmount = 0.0;
					}

					//If Item Amount is greater than due amount
					if (dAmount > dDueAmount)
					{
						dAmount = dDueAmount;
						this.dvDetail[II][bv.axad(51048)] = dDueAmount;
						this.dvDetail[II].EndEdit();
					}

					//Get Unit Price
					try
					{
						// The catch does not reset wUnitPrice, so a failed read keeps the previous
						// row's price, or 0.0 on the first row.
						wUnitPrice = (double)this.dvDetail[II][bv.axad(16723)];
					}
					catch
					{
					}

					dLineAmount = System.Math.Round(wUnitPrice * dAmount, FrmMain.piDecimal, FrmMain.pMRound);
					dTotalLineAmount += dAmount;
					dTotalAmount += dLineAmount;
				}
			}

			// Position is -1 when the header view has no current row; exchangeRate then keeps
			// whatever value it already held.
			int position = this.BindingContext[this.dvHeader].Position;
			try
			{
				if (position != -1)
				{
					this.exchangeRate = (double)this.dvHeader[position][bv.axad(16723)];
				}
			}
			catch
			{
				this.exchangeRate = 1.0;
			}

			// A zero rate would zero the header total, so zero is also treated as 1.0, like a
			// failed read.
			if (this.exchangeRate == 0.0)
			{
				this.exchangeRate = 1.0;
			}

			dTotalLineAmount = System.Math.Round(this.exchangeRate * dTotalLineAmount, FrmMain.piDecimal, FrmMain.pMRound);
			dTotalAmount -= dTotalLineAmount;

			// In browse mode the computed total is dropped and the header row is left unchanged.
			if (position != -1 && (this.bIsAdding || this.bIsEditing))
			{
				this.dvHeader[position][bv.axad(18336)] = dTotalLineAmount;
			}

			this.bChanged = upSaved;
		}

		private void ABChecked_KeyPress(object sender, KeyPressEventArgs e)
		{
			CheckBox box = (CheckBox)sender;
			// Enter moves focus on as Tab would. Any key sets uqe, which
			// ABSLookUp_EditValueChanged requires before it refreshes.
			if (e.KeyChar == '\r')
			{
				this.ProcessTabKey(true);
			}
			this.uqe = true;
		}

		private void ABChecked_MouseDown(object sender, MouseEventArgs e)
		{
			this.uqe = true;
		}

		private void ABChecked_Enter(object sender, EventArgs e)
		{
			CheckBox box = (CheckBox)sender;
			// The highlight set on entry is undone on leave with the colour held in uqq.
			box.BackColor = System.Drawing.Color.AntiqueWhite;
		}

		private void ABChecked_Leave(object sender, EventArgs e)
		{
			CheckBox box = (CheckBox)sender;
			box.BackColor = this.uqq;
		}

		private void ABSLookUp_EditValueChanged(object sender, EventArgs e)
		{
			// The referenced record is shown only in browse mode and only after uqe was set by a
			// key or click on a check box; bChanged is set in every case.
			bool upEnabled = !this.bIsAdding && !this.bIsEditing;
			if (upEnabled & this.uqe)
			{
				this.ShowReferencedRecord();
			}
			this.bChanged = true;
		}

		private void ABSLookUpEdit_SetEditValue()
		{
			if (this.bIsPurchase)
			{
				this.glAccID_TranNoEdit.EditValue = this.upl;
				return;
			}
			this.glAccID_TranNoEdit.EditValue = this.upk;
		}

		private void ABAmount_Leave(object sender, EventArgs e)
		{
			this.AppxProcessOne();
		}

		/// <summary>
		/// Does nothing when there are no header rows. Otherwise it refreshes the referenced record
		/// in browse mode, marks the form changed, and puts the text returned by
		/// objGeneralPurpose.GetNewNumber into usa. It runs when the amount field loses focus and
		/// on F5 in ABItemGrid_KeyUp.
		/// </summary>
		private void AppxProcessOne()
		{
			int TotalLine = this.dvHeader.Count;
			if (TotalLine <= 0)
			{
				return;
			}

			if (!this.bIsAdding && !this.bIsEditing)
			{
				this.ShowReferencedRecord();
			}
			this.bChanged = true;

			this.objGeneralPurpose.GetNewNumber(bv.axad(29778));
			this.usa.Text = this.objGeneralPurpose.GetNewNumber(bv.axad(29778));
			this.usa.Refresh();
		}

		/// <summary>
		/// Clears usx and fills it with exactly two rows that share urt's text, uph, urr's value
		/// and usv's remarks. The first row carries the account in glAccID_TranNoEdit with the
		/// balance in one amount column; the second carries account upr with the balance in the
		/// other column. Each row puts 0 in the column it does not use. AppxPrintReport sets upr
		/// before calling this.
		/// </summary>
		private void AppxReportDataSet()
		{
			if (this.usx.Count > 0)
			{
				this.usx.Table.Clear();
			}

			double ABRunningBal = 0.0;
			try
			{
				// A header position of -1 or a cell that is not a double makes this throw; the
				// balance then stays 0.
				ABRunningBal = (double)this.dvHeader[this.BindingContext[this.dvHeader].Position][bv.axad(18336)];
			}
			catch
			{
			}

			string ABLineRemarks = this.usv.Text;
			// After AddNew, Current is the new row; EndEdit commits it before the next AddNew
			// starts another row.
			this.BindingContext[this.usx].AddNew();
			this.uoy = (DataRowView)this.BindingContext[this.usx].Current;
			this.uoy[bv.axad(756041)] = this.urt.Text;
			this.uoy[bv.axad(61266)] = this.uph;
			this.uoy[bv.axad(49763)] = this.urr.Value;
			this.uoy[bv.axad(61259)] = this.glAccID_TranNoEdit.EditValue;
			this.uoy[bv.axad(61249)] = FrmMain.GetAccountName(this.glAccID_TranNoEdit.Text);
			this.uoy[bv.axad(61311)] = ABLineRemarks;
			this.uoy[bv.axad(61289)] = ABRunningBal;
			this.uoy[bv.axad(61281)] = 0;
			this.uoy.EndEdit();
			this.BindingContext[this.usx].AddNew();
			this.uoy = (DataRowView)this.BindingContext[this.usx].Current;
			this.uoy[bv.axad(756041)] = this.urt.Text;
			this.uoy[bv.axad(61266)] = this.uph;
			this.uoy[bv.axad(49763)] = this.urr.Value;
			this.uoy[bv.axad(61259)] = this.upr;
			this.uoy[bv.axad(61249)] = FrmMain.GetAccountName(this.upr);
			this.uoy[bv.axad(61311)] = ABLineRemarks;
			this.uoy[bv.axad(61289)] = 0;
			this.uoy[bv.axad(61281)] = ABRunningBal;
			this.uoy.EndEdit();
		}

		/// <summary>
		/// Builds the same two rows as AppxReportDataSet with the accounts in reverse order: upr
		/// comes first with the balance, and the glAccID_TranNoEdit account comes second.
		/// AppxPrintReport uses this one when bIsPurchase is false.
		/// </summary>
		private void AppxReportDataSet1()
		{
			if (this.usx.Count > 0)
			{
				this.usx.Table.Clear();
			}

			double ABRunningBal = 0.0;
			try
			{
				ABRunningBal = (double)this.dvHeader[this.BindingContext[this.dvHeader].Position][bv.axad(18336)];
			}
			catch
			{
			}

			string ABLineRemarks = this.usv.Text;
			this.BindingContext[this.usx].AddNew();
			this.uoy = (DataRowView)this.BindingContext[this.usx].Current;
			this.uoy[bv.axad(756041)] = this.urt.Text;
			this.uoy[bv.axad(61266)] = this.uph;
			this.uoy[bv.axad(49763)] = this.urr.Value;
			this.uoy[bv.axad(61259)] = this.upr;
			this.uoy[bv.axad(61249)] = FrmMain.GetAccountName(this.upr);
			this.uoy[bv.axad(61311)] = ABLineRemarks;
			this.uoy[bv.axad(61289)] = ABRunningBal;
			this.uoy[bv.axad(61281)] = 0;
			this.uoy.EndEdit();
			this.BindingContext[this.usx].AddNew();
			this.uoy = (DataRowView)this.BindingContext[this.usx].Current;
			this.uoy[bv.axad(756041)] = this.urt.Text;
			this.uoy[bv.axad(61266)] = this.uph;
			this.uoy[bv.axad(49763)] = this.urr.Value;
			this.uoy[bv.axad(61259)] = this.glAccID_TranNoEdit.EditValue;
			this.uoy[bv.axad(61249)] = FrmMain.GetAccountName(this.glAccID_TranNoEdit.Text);
			this.uoy[bv.axad(61311)] = ABLineRemarks;
			this.uoy[bv.axad(61289)] = 0;
			this.uoy[bv.axad(61281)] = ABRunningBal;
			this.uoy.EndEdit();
		}

		/// <summary>
		/// Acts only in browse mode and ignores Enter and Escape; any other key refreshes the
		/// referenced record and marks the form changed.
		/// </summary>
		private void ABAmount_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (this.bIsAdding || this.bIsEditing)
			{
				return;
			}
			if (e.KeyChar == '\r' || e.KeyChar == (char)27)
			{
				return;
			}
			this.ShowReferencedRecord();
			this.bChanged = true;
		}

		private void ABAmount_KeyUp(object sender, KeyEventArgs e)
		{
			// Because this uses |, Delete refreshes even while adding or editing, and in browse
			// mode every key refreshes. The navigation keys below are reached only in add or edit
			// mode with a key other than Delete.
			bool upEnabled = (!this.bIsAdding && !this.bIsEditing) | e.KeyCode == Keys.Delete;
			if (upEnabled)
			{
				this.ShowReferencedRecord();
				this.bChanged = true;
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
			}
		}

		private void ABItemGrid_KeyUp(object sender, KeyEventArgs e)
		{
			// Unlike ABAmount_KeyUp, this uses &, so the refresh needs both browse mode and
			// Delete; all other keys fall through to the navigation checks in any mode.
			bool upEnabled = (!this.bIsAdding && !this.bIsEditing) & e.KeyCode == Keys.Delete;
			if (upEnabled)
			{
				this.ShowReferencedRecord();
				this.bChanged = true;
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

			// usg is made visible only by SetPaymentType's second case when bIsPurchase is set, so
			// F5 does nothing at other times.
			if (e.KeyCode == Keys.F5 & this.usg.Visible)
			{
				this.AppxProcessOne();
			}
		}

		private void AppxYearSum()
		{
		}

		private void AppxPrintReport()
		{
			// Returns early when there are no detail rows or no report is selected in usk.
			if (this.dvDetail.Count == 0 | this.usk.SelectedIndex == -1)
			{
				return;
			}

			Cursor ABCursor = Cursors.WaitCursor;
			Cursor.Current = ABCursor;

			// The report layout is rebuilt only when the selected report name changes. The choice
			// is saved under one of two keys, depending on bIsPurchase.
			if (this.uup != this.usk.Text)
			{
				this.uup = this.usk.Text;

				if (this.bIsPurchase)
				{
					this.objGeneralPurpose.SaveLastReport(this.Text + bv.axad(64401), this.usk.Text);
				}
				else
				{
					this.objGeneralPurpose.SaveLastReport(this.Text + bv.axad(64404), this.usk.Text);
				}

				this.uny = new RepAccount();
				// SelectedValue must parse as an int, or int.Parse throws here.
				this.objGeneralPurpose.CreateReport(this.uny, int.Parse(this.usk.SelectedValue.ToString()));
			}

			// uny.Tag selects the data source: usx for the two-row account layout, BankR1 from a
			// database query, the single uta row, or, in every other case, usm with one row per
			// header.
			if (this.uny.Tag.ToString() == bv.axad(756032))
			{
				// AppxReportDataSet and AppxReportDataSet1 read upr, so it has to be set before
				// they run.
				this.upr = this.uso.SelectedValue.ToString();
				if (this.bIsPurchase)
				{
					this.AppxReportDataSet();
				}
				else
				{
					this.AppxReportDataSet1();
				}

				this.uny.DataSource = this.usx;
				this.uny.DataMember = this.usx.Table.TableName;
			}
			else if (this.uny.Tag.ToString() == bv.axad(756088))
			{
				// Here CreateReport runs again after the data is loaded. DataSource is assigned to
				// BankR1 both before and after that call.
				this.AppxReportDataSet2();
				this.uny.DataSource = this.dsPrint.BankR1;
				this.objGeneralPurpose.CreateReport(this.uny, int.Parse(this.usk.SelectedValue.ToString()));
				this.uny.DataSource = this.dsPrint.BankR1;
			}
			else if (this.uny.Tag.ToString() == bv.axad(651064))
			{
				this.AppxReportDataSet3();
				this.uny.DataSource = this.uta;
			}
			else
			{
				this.AppxReportDataSet4();
				this.uny.DataSource = this.usm;
			}

			DevExpress.XtraReports.UI.ReportPrintTool ABTool = new DevExpress.XtraReports.UI.ReportPrintTool(this.uny);
			((DevExpress.XtraPrinting.ILink)ABTool.Report).CreateDocument(false);

			if (this.uqj)
			{
				Cursor.Current = Cursors.Default;
				ABTool.PrintDialog();
				return;
			}

			ABTool.ShowPreviewDialog();
		}

		/// <summary>
		/// Clears usm and adds one row for each header row when usn is checked, or only for the
		/// current header row when it is not. Each row gets copied header columns, the bank text
		/// from ush, and formatted amounts. Customer fields are added when the customer is found.
		/// </summary>
		private void AppxReportDataSet4()
		{
			if (this.usm.Count > 0)
			{
				try
				{
					// Errors from Clear are ignored so that the rows can still be built.
					this.usm.Table.Clear();
				}
				catch
				{
				}
			}

			int nFirst;
			int nLast;
			if (this.usn.Checked)
			{
				nFirst = 0;
				nLast = this.dvHeader.Count - 1;
			}
			else
			{
				nLast = this.BindingContext[this.dvHeader].Position;
				nFirst = nLast;
			}

			// DataView.Find searches on the sort key, so the sort must name the same column that
			// the Find below passes in.
			this.dsCommon.Customer.DefaultView.Sort = bv.axad(18157);

			for (int T = nFirst; T <= nLast; T++)
			{
				this.BindingContext[this.usm].AddNew();
				int ABLine = this.BindingContext[this.usm].Position;
				int nCustomer = this.dsCommon.Customer.DefaultView.Find(this.dvHeader[T][bv.axad(18157)]);
				this.usm[ABLine][bv.axad(42904)] = this.dvHeader[T][bv.axad(42904)];
				this.usm[ABLine][bv.axad(18157)] = this.dvHeader[T][bv.axad(18157)];
				this.usm[ABLine][bv.axad(49763)] = this.dvHeader[T][bv.axad(49763)];
				this.usm[ABLine][bv.axad(50144)] = this.dvHeader[T][bv.axad(50144)];
				this.usm[ABLine][bv.axad(50154)] = this.dvHeader[T][bv.axad(50154)];
				this.usm[ABLine][bv.axad(349242)] = this.dvHeader[T][bv.axad(349242)];
				this.usm[ABLine][bv.axad(349232)] = this.dvHeader[T][bv.axad(349232)];
				this.usm[ABLine][bv.axad(349199)] = this.dvHeader[T][bv.axad(349199)];
				this.usm[ABLine][bv.axad(336603)] = this.dvHeader[T][bv.axad(336603)];

				// ush is searched by key in the same way. A result of -1 leaves the bank column of
				// the report row unset.
				int nBank = this.ush.Find(this.dvHeader[T][bv.axad(113444)]);
				if (nBank != -1)
				{
					this.usm[ABLine][bv.axad(113444)] = this.ush[nBank][bv.axad(4525)];
				}

				double ABAmount;
				try
				{
					ABAmount = (double)this.dvHeader[T][bv.axad(18336)];
				}
				catch
				{
					ABAmount = 0.0;
				}
				this.usm[ABLine][bv.axad(349656)] = ABAmount.ToString(bv.axad(18363));
				// The amount is stored twice: once as text with the bv.axad(18363) format, and
				// once as the string that StrNumber returns for it.
				this.usm[ABLine][bv.axad(97943)] = this.objGeneralPurpose.StrNumber(ABAmount.ToString());

				double ABOffset;
				try
				{
					ABOffset = (double)this.dvHeader[T][bv.axad(349288)];
				}
				catch
				{
					ABOffset = 0.0;
				}

				double ABCharges;
				try
				{
					ABCharges = (double)this.dvHeader[T][bv.axad(349401)];
				}
				catch
				{
					ABCharges = 0.0;
				}

				// Offset and charge columns are filled only when the offset is non-zero. Charges
				// go into two columns, and the offset into two columns plus its StrNumber text.
				if (ABOffset != 0.0)
				{
					this.usm[ABLine][bv.axad(349288)] = ABOffset.ToString(bv.axad(18363));
					this.usm[ABLine][bv.axad(349401)] = ABCharges.ToString(bv.axad(18363));
					this.usm[ABLine][bv.axad(63532)] = ABCharges.ToString(bv.axad(18363));
					this.usm[ABLine][bv.axad(349439)] = ABOffset.ToString(bv.axad(18363));
					this.usm[ABLine][bv.axad(349287)] = this.objGeneralPurpose.StrNumber(ABOffset.ToString());
				}

				if (nCustomer != -1)
				{
					DataView ABCustomer = this.dsCommon.Customer.DefaultView;
					this.usm[ABLine][bv.axad(18436)] = ABCustomer[nCustomer][bv.axad(64258)];
					this.usm[ABLine][bv.axad(290973)] = ABCustomer[nCustomer][bv.axad(290973)];
					// Five customer fields are trimmed and joined with the separator
					// bv.axad(64276).
					this.usm[ABLine][bv.axad(349203)] =
						ABCustomer[nCustomer][bv.axad(64318)].ToString().Trim() + bv.axad(64276) +
						ABCustomer[nCustomer][bv.axad(64308)].ToString().Trim() + bv.axad(64276) +
						ABCustomer[nCustomer][bv.axad(64290)].ToString().Trim() + bv.axad(64276) +
						ABCustomer[nCustomer][bv.axad(64292)].ToString().Trim() + bv.axad(64276) +
						ABCustomer[nCustomer][bv.axad(64464)].ToString().Trim();
				}
			}
		}

		/// <summary>
		/// Builds the query text by joining fragments with FrmMain.pszFalse, uph and upj, and binds
		/// urt's text as a parameter, which uol also gets. After both print tables are cleared, the
		/// header rows load into BankR1 and the detail rows into BankDetailR1 over the shared
		/// connection. The connection is closed at the end even if it was already open on entry.
		/// </summary>
		private void AppxReportDataSet2()
		{
			OdbcCommand ABCommand1 = new OdbcCommand();
			ABCommand1.Connection = FrmMain.ConnectionStd;
			ABCommand1.CommandText =
				bv.axad(756080) + FrmMain.pszFalse + bv.axad(590413) + this.uph +
				bv.axad(590450) + this.upj + bv.axad(761682) + FrmMain.pszFalse + bv.axad(756586);
			ABCommand1.Parameters.Add(bv.axad(42904), OdbcType.NVarChar, 15);
			ABCommand1.Parameters[bv.axad(42904)].Value = this.urt.Text;

			this.uol.Parameters[bv.axad(42904)].Value = this.urt.Text;
			try
			{
				if (this.dsPrint.BankDetailR1.Rows.Count > 0)
				{
					this.dsPrint.BankDetailR1.Clear();
				}

				if (this.dsPrint.BankR1.Rows.Count > 0)
				{
					this.dsPrint.BankR1.Clear();
				}
			}
			catch
			{
			}

			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}

			try
			{
				// Load errors are ignored, so a failed query leaves its table empty, and the steps
				// that follow still run.
				this.dsPrint.BankR1.Load(ABCommand1.ExecuteReader());
			}
			catch
			{
			}

			try
			{
				this.dsPrint.BankDetailR1.Load(this.uol.ExecuteReader());
			}
			catch
			{
			}

			FrmMain.ConnectionStd.Close();
			// The first BankR1 row gets the account text. An empty result, or a load failure
			// swallowed above, leaves no row to set.
			if (this.dsPrint.BankR1.Rows.Count > 0)
			{
				this.dsPrint.BankR1.Rows[0][bv.axad(349970)] = this.uso.Text;
				this.dsPrint.BankR1.Rows[0].EndEdit();
			}
		}

		/// <summary>
		/// Fills one row of uta from the current header row, the current bank setup row and every
		/// detail row. The columns for each detail row are named by adding the line number to a
		/// fixed prefix, so three detail rows fill the columns with suffixes 1, 2 and 3. The uta
		/// table must already contain a column for each suffix that is used.
		/// </summary>
		private void AppxReportDataSet3()
		{
			DevExpress.XtraReports.UI.XtraReport ABReport = this.uny;
			FrmMain.SetReportLines(ABReport);

			double pe = 0.0;
			double ABAmount = 0.0;
			double ABLineTotal = 0.0;
			int P, Qw, Ow, ABLine, ORow;

			if (this.usw.Tables[bv.axad(58688)].Rows.Count > 0)
			{
				try
				{
					this.usw.Tables[bv.axad(58688)].Clear();
				}
				catch
				{
				}
			}

			Ow = 1;
			Qw = this.BindingContext[this.dvHeader].Position;
			P = this.BindingContext[this.dvBankSetup].Position;
			this.BindingContext[this.uta].AddNew();
			ABLine = this.BindingContext[this.uta].Position;
			this.uta[ABLine][bv.axad(18031)] = this.dvHeader[Qw][bv.axad(42904)];
			this.uta[ABLine][bv.axad(18471)] = this.dvHeader[Qw][bv.axad(49763)];
			this.uta[ABLine][bv.axad(32867)] = this.dvHeader[Qw][bv.axad(42904)];
			this.uta[ABLine][bv.axad(36810)] = this.dvHeader[Qw][bv.axad(49763)];
			this.uta[ABLine][bv.axad(18157)] = this.dvHeader[Qw][bv.axad(18157)];
			this.uta[ABLine][bv.axad(18436)] = this.dvBankSetup[P][bv.axad(64258)];
			this.uta[ABLine][bv.axad(97896)] = this.dvBankSetup[P][bv.axad(64318)];
			this.uta[ABLine][bv.axad(97822)] = this.dvBankSetup[P][bv.axad(64290)];
			this.uta[ABLine][bv.axad(97811)] = this.dvBankSetup[P][bv.axad(64292)];
			this.uta[ABLine][bv.axad(107118)] = this.dvBankSetup[P][bv.axad(64464)];

			ORow = 1;
			// ABLineTotal adds up the detail amounts; an amount that cannot be read counts as 0
			// and is also written as 0 in its column.
			for (int gn = 0; gn < this.dvDetail.Count; gn++)
			{
				string ABColumn = bv.axad(4542) + ORow.ToString();
				string ABCustCode = bv.axad(4525) + ORow.ToString();
				string ABAmountColumn = bv.axad(18336) + ORow.ToString();
				string ABLineColumn = bv.axad(58821) + ORow.ToString();

				this.uta[ABLine][ABColumn] = this.dvDetail[gn][bv.axad(49854)];
				this.uta[ABLine][ABCustCode] = this.dvDetail[gn][bv.axad(4525)];

				try
				{
					ABAmount = (double)this.dvDetail[gn][bv.axad(18336)];
				}
				catch
				{
					ABAmount = 0.0;
				}
				this.uta[ABLine][ABAmountColumn] = ABAmount.ToString(bv.axad(18363));
				this.uta[ABLine][ABLineColumn] = ORow.ToString();
				ABLineTotal += ABAmount;
				ORow++;
			}

			try
			{
				pe = (double)this.dvHeader[Qw][bv.axad(17172)];
			}
			catch
			{
			}

			try
			{
				// ABAmount is overwritten here with the header value plus the offset. Example:
				// header 500, offset 20 and pe 30 store 520 as the total and 490 as the
				// difference. If the first cast fails, ABAmount keeps the last detail row's
				// amount.
				ABAmount = (double)this.dvHeader[Qw][bv.axad(18336)];
				ABAmount += (double)this.dvHeader[Qw][bv.axad(349288)];
			}
			catch
			{
			}

			this.uta[ABLine][bv.axad(33326)] = this.dvHeader[Qw][bv.axad(17172)];
			this.uta[ABLine][bv.axad(57317)] = 0;
			this.uta[ABLine][bv.axad(58762)] = ABAmount - pe;
			this.uta[ABLine][bv.axad(58458)] = ABLineTotal;
			this.uta[ABLine][bv.axad(18120)] = ABAmount;
			this.uta[ABLine][bv.axad(58857)] = Ow;
			this.uta[ABLine][bv.axad(58461)] = this.objGeneralPurpose.StrNumber(ABAmount.ToString());

			// An EndEdit failure is shown in a message box and does not propagate.
			try
			{
				this.uta[ABLine].EndEdit();
			}
			catch (Exception exception)
			{
				MessageBox.Show(exception.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Reads the report name saved under the same key that AppxPrintReport uses for the current
		/// bIsPurchase value. FindString matches by prefix, ignoring case; when nothing matches,
		/// the first item is selected.
		/// </summary>
		private void AppxLoadLastReport()
		{
			string ABTemp = "";
			int ABCount = this.usk.Items.Count;
			if (ABCount <= 0)
			{
				return;
			}

			if (this.bIsPurchase)
			{
				ABTemp = this.objGeneralPurpose.GetLastReport(this.Text + bv.axad(64401));
			}
			else
			{
				ABTemp = this.objGeneralPurpose.GetLastReport(this.Text + bv.axad(64404));
			}

			this.usk.SelectedIndex = this.usk.FindString(ABTemp);
			if (this.usk.SelectedIndex == -1)
			{
				this.usk.SelectedIndex = 0;
			}
		}

		private void comboBox12_SelectedIndexChanged(object sender, EventArgs e)
		{
			// bInputTouched is set only by user key, mouse or focus handlers, so index changes
			// made before any such input do not refresh.
			bool upEnabled = (!this.bIsAdding && !this.bIsEditing) & this.bInputTouched;
			if (upEnabled)
			{
				this.ShowReferencedRecord();
				this.bChanged = true;
			}
			this.SetPaymentType();
		}

		/// <summary>
		/// Does nothing while upw is set. The selected index plus one picks the case: 1 disables
		/// usa and usb, hides usg and uses ura with upm; 2 enables usa and usb, shows usg only when
		/// bIsPurchase is set, and uses urb with upp; 3 enables usa, hides usg, disables usb and
		/// uses urc with upn. With no selection the index is -1, no case matches and the value
		/// stays empty.
		/// </summary>
		private void SetPaymentType()
		{
			if (this.upw)
			{
				return;
			}

			string ABValue = "";
			switch (this.comboBox12.SelectedIndex + 1)
			{
				case 1:
					this.usa.Enabled = false;
					this.usg.Visible = false;
					this.uso.DataSource = this.ura;
					ABValue = this.upm;
					this.usb.Enabled = false;
					break;
				case 2:
					this.usa.Enabled = true;
					if (this.bIsPurchase)
					{
						this.usg.Visible = true;
					}
					ABValue = this.upp;
					this.uso.DataSource = this.urb;
					this.usb.Enabled = true;
					break;
				case 3:
					this.usa.Enabled = true;
					this.usg.Visible = false;
					ABValue = this.upn;
					this.uso.DataSource = this.urc;
					this.usb.Enabled = false;
					break;
			}

			// A non-empty upp replaces whatever value the case above chose, for every payment
			// type.
			if (!string.IsNullOrEmpty(this.upp))
			{
				ABValue = this.upp;
			}
			this.uso.SelectedValue = ABValue;
		}

		private void ABItemGrid_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (this.bIsAdding || this.bIsEditing)
			{
				return;
			}
			if (e.KeyChar == '\r' || e.KeyChar == (char)27)
			{
				return;
			}
			this.ShowReferencedRecord();
			this.bChanged = true;
		}

		private void ABSLookUp_Leave(object sender, EventArgs e)
		{
			bool upEnabled = !this.bIsAdding && !this.bIsEditing;
			if (upEnabled & this.bInputTouched)
			{
				this.ShowReferencedRecord();
			}
		}

		private void ABTxtDefenceSum_Enter(object sender, EventArgs e)
		{
			// The refresh and SetInfo run only when the ITaxAuth editor holds focus.
			if (this.ITaxAuth.EditorContainsFocus && !this.bIsAdding && !this.bIsEditing)
			{
				this.ShowReferencedRecord();
			}

			if (this.ITaxAuth.EditorContainsFocus)
			{
				this.SetInfo(this.ITaxAuth.EditValue);
			}
		}

		private void ABSLookUpBank_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
		{
			this.ProcessTabKey(true);
		}

		private void SetInfo(object value)
		{
			// With no header rows the bank setup position is left alone.
			if (this.dvHeader.Count <= 0)
			{
				return;
			}

			// Moves the current position to the matching row. Find returns -1 when there is no
			// match, and the bank details are then left as they are.
			int intBank = this.dvBankSetup.Find(value);
			this.BindingContext[this.dvBankSetup].Position = intBank;
			if (intBank != -1)
				this.FillBankDetails();
		}

		private void ABSlcBank_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Enter sends the key sequence bv.axad(64415) as if it were typed.
				SendKeys.Send(bv.axad(64415));
			}
			this.bInputTouched = true;
		}

		private void ABSLookUp_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				this.ProcessTabKey(true);
			}
			else
			{
				bool upEnabled = e.KeyCode == Keys.Down | e.KeyCode == Keys.Up;
				if (upEnabled && !this.bIsAdding && !this.bIsEditing)
				{
					this.ShowReferencedRecord();
					this.bChanged = true;
				}
			}
			this.bInputTouched = true;
		}

		private void ABTransDate_Enter(object sender, EventArgs e)
		{
			this.bInputTouched = true;
		}

		private void ABTxtRemarks_KeyUp(object sender, KeyEventArgs e)
		{
			// Escape moves focus to urt.
			if (e.KeyCode == Keys.Escape)
			{
				this.urt.Select();
			}
		}

		private void ABTransDate_KeyUp(object sender, KeyEventArgs e)
		{
			// Up and Down are marked handled only while adding; in other modes the control
			// receives them.
			if ((e.KeyCode == Keys.Down | e.KeyCode == Keys.Up) & this.bIsAdding)
			{
				e.Handled = true;
			}
		}

		private void ABTransDate_MouseDown(object sender, MouseEventArgs e)
		{
			this.bInputTouched = true;
		}
	}
}
