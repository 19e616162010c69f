/*
 * Moves a bank deposit between the form's data views and its ODBC commands, and keeps the
 * on-screen totals in step with edits to the detail grid. InsertDeposit and UpdateDeposit copy the
 * columns of drvRow into command parameters. SaveDepositDetails sends the detail lines of
 * dvBankDetail by row state, and InsertLedgerEntry posts one entry built from the current dvBank
 * row. Every command here runs only while alyg is true, and a failing command is reported through
 * ErrorMessage without being rethrown. The grid handlers use bIsNewRecord, bIsEditing, alyp and
 * bChanged to decide when CalculateTotal and CalculateNetAmount run; the values those two leave in
 * alyt, alyu and the text boxes are read later by SaveDepositDetails and ValidateAccounts.
 */
using System;
using System.Drawing;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
	public partial class FrmBankDeposit : MDIForm
	{

		/// <summary>
		/// Fills cmdInsertVoucherLine from drvRow, matching each column to the parameter with the
		/// same key, so drvRow must already point at the header row being saved (LoadPayerDetails
		/// is one place that assigns it). After a successful insert it reads a value back into
		/// column 36886, which UpdateDeposit and the detail commands later use as their key.
		/// </summary>
		private void InsertDeposit()
		{
			this.cmdInsertVoucherLine.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
			this.cmdInsertVoucherLine.Parameters[bv.axad(19628)].Value = this.drvRow[bv.axad(19628)];
			// Parameter 50072 is filled from column 350160, the same column the next line copies,
			// and not from a column 50072.
			this.cmdInsertVoucherLine.Parameters[bv.axad(50072)].Value = this.drvRow[bv.axad(350160)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(350160)].Value = this.drvRow[bv.axad(350160)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(350159)].Value = this.drvRow[bv.axad(350159)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(350201)].Value = this.drvRow[bv.axad(350201)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(349989)].Value = this.drvRow[bv.axad(349989)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(350062)].Value = this.drvRow[bv.axad(350062)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(350052)].Value = this.drvRow[bv.axad(350052)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(349970)].Value = this.drvRow[bv.axad(349970)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(18336)].Value = this.drvRow[bv.axad(18336)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(36619)].Value = this.drvRow[bv.axad(36619)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(49854)].Value = this.drvRow[bv.axad(49854)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(41169)].Value = this.drvRow[bv.axad(41169)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(113444)].Value = this.drvRow[bv.axad(113444)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(114259)].Value = this.drvRow[bv.axad(114259)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(18224)].Value = this.drvRow[bv.axad(18224)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(16761)].Value = this.drvRow[bv.axad(16761)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(16723)].Value = this.drvRow[bv.axad(16723)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(18157)].Value = this.drvRow[bv.axad(18157)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(36464)].Value = this.drvRow[bv.axad(36464)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(50144)].Value = this.drvRow[bv.axad(50144)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(50154)].Value = this.drvRow[bv.axad(50154)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(50112)].Value = this.drvRow[bv.axad(50112)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(57328)].Value = this.drvRow[bv.axad(57328)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(53507)].Value = this.drvRow[bv.axad(53507)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(349401)].Value = this.drvRow[bv.axad(349401)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(349288)].Value = this.drvRow[bv.axad(349288)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(350014)].Value = this.drvRow[bv.axad(350014)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(42904)].Value = this.drvRow[bv.axad(42904)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(49763)].Value = this.drvRow[bv.axad(49763)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(349993)].Value = this.drvRow[bv.axad(349993)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(49694)].Value = this.drvRow[bv.axad(49694)];
			// Parameters 349960 and 349954 are always sent as false, whatever the row holds.
			this.cmdInsertVoucherLine.Parameters[bv.axad(349960)].Value = false;
			this.cmdInsertVoucherLine.Parameters[bv.axad(36219)].Value = this.drvRow[bv.axad(36219)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(349954)].Value = false;
			this.cmdInsertVoucherLine.Parameters[bv.axad(349242)].Value = this.drvRow[bv.axad(349242)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(349232)].Value = this.drvRow[bv.axad(349232)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(336603)].Value = this.drvRow[bv.axad(336603)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(349199)].Value = this.drvRow[bv.axad(349199)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(17172)].Value = this.drvRow[bv.axad(17172)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(20400)].Value = this.drvRow[bv.axad(20400)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(350196)].Value = this.drvRow[bv.axad(350196)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(344711)].Value = this.drvRow[bv.axad(344711)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(339041)].Value = this.drvRow[bv.axad(339041)];
			this.cmdInsertVoucherLine.Parameters[bv.axad(338974)].Value = this.drvRow[bv.axad(338974)];
			// The same FrmMain.pdTimeStamp value is given to the lookup command below, so the
			// insert and the read-back use one timestamp.
			this.cmdInsertVoucherLine.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
			// While alyg is false the parameters are still filled, but nothing is sent and drvRow
			// is left unchanged.
			if (this.alyg)
			{
				try
				{
					this.cmdInsertVoucherLine.ExecuteNonQuery();
					// The read-back uses the document value (column 42904) and the timestamp. If
					// ExecuteScalar returns null or text that is not an integer, the exception
					// goes to ErrorMessage and EndEdit is skipped.
					this.alvu.Parameters[bv.axad(42904)].Value = this.drvRow[bv.axad(42904)];
					this.alvu.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
					this.drvRow[bv.axad(36886)] = int.Parse(this.alvu.ExecuteScalar().ToString());
					this.drvRow.EndEdit();
				}
				catch (Exception ex)
				{
					this.ErrorMessage(ex.Message);
				}
			}
		}

		/// <summary>
		/// Sends the same columns as InsertDeposit through cmdUpdateVoucherLine, plus column 36886
		/// as the key of the existing row, so it depends on that column having been filled by an
		/// earlier insert or load.
		/// </summary>
		private void UpdateDeposit()
		{
			// alyh is cleared before anything else, as SaveDepositDetails also does at its start.
			this.alyh = false;
			this.cmdUpdateVoucherLine.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
			this.cmdUpdateVoucherLine.Parameters[bv.axad(19628)].Value = this.drvRow[bv.axad(19628)];
			// As in InsertDeposit, parameter 50072 takes its value from column 350160.
			this.cmdUpdateVoucherLine.Parameters[bv.axad(50072)].Value = this.drvRow[bv.axad(350160)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(350160)].Value = this.drvRow[bv.axad(350160)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(350159)].Value = this.drvRow[bv.axad(350159)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(350201)].Value = this.drvRow[bv.axad(350201)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(349989)].Value = this.drvRow[bv.axad(349989)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(350062)].Value = this.drvRow[bv.axad(350062)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(350052)].Value = this.drvRow[bv.axad(350052)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(349970)].Value = this.drvRow[bv.axad(349970)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(18336)].Value = this.drvRow[bv.axad(18336)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(36619)].Value = this.drvRow[bv.axad(36619)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(49854)].Value = this.drvRow[bv.axad(49854)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(41169)].Value = this.drvRow[bv.axad(41169)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(113444)].Value = this.drvRow[bv.axad(113444)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(114259)].Value = this.drvRow[bv.axad(114259)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(18224)].Value = this.drvRow[bv.axad(18224)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(16761)].Value = this.drvRow[bv.axad(16761)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(16723)].Value = this.drvRow[bv.axad(16723)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(18157)].Value = this.drvRow[bv.axad(18157)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(36464)].Value = this.drvRow[bv.axad(36464)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(50144)].Value = this.drvRow[bv.axad(50144)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(50154)].Value = this.drvRow[bv.axad(50154)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(50112)].Value = this.drvRow[bv.axad(50112)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(57328)].Value = this.drvRow[bv.axad(57328)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(53507)].Value = this.drvRow[bv.axad(53507)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(349401)].Value = this.drvRow[bv.axad(349401)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(349288)].Value = this.drvRow[bv.axad(349288)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(350014)].Value = this.drvRow[bv.axad(350014)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(42904)].Value = this.drvRow[bv.axad(42904)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(49763)].Value = this.drvRow[bv.axad(49763)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(349993)].Value = this.drvRow[bv.axad(349993)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(49694)].Value = this.drvRow[bv.axad(49694)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(349960)].Value = false;
			this.cmdUpdateVoucherLine.Parameters[bv.axad(36219)].Value = this.drvRow[bv.axad(36219)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(349954)].Value = false;
			this.cmdUpdateVoucherLine.Parameters[bv.axad(349242)].Value = this.drvRow[bv.axad(349242)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(349232)].Value = this.drvRow[bv.axad(349232)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(336603)].Value = this.drvRow[bv.axad(336603)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(349199)].Value = this.drvRow[bv.axad(349199)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(17172)].Value = this.drvRow[bv.axad(17172)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(20400)].Value = this.drvRow[bv.axad(20400)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(350196)].Value = this.drvRow[bv.axad(350196)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(344711)].Value = this.drvRow[bv.axad(344711)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(339041)].Value = this.drvRow[bv.axad(339041)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(338974)].Value = this.drvRow[bv.axad(338974)];
			this.cmdUpdateVoucherLine.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
			// Column 36886 holds the value InsertDeposit read back after its insert; here it goes
			// out as a parameter of the update.
			this.cmdUpdateVoucherLine.Parameters[bv.axad(36886)].Value = this.drvRow[bv.axad(36886)];
			// A failed update is only reported, and drvRow is not changed either way.
			try
			{
				if (this.alyg)
				{
					this.cmdUpdateVoucherLine.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				this.ErrorMessage(ex.Message);
			}
		}

		/// <summary>
		/// Sends the detail changes in four passes, each over a different row state of dvBankDetail:
		/// deleted rows, then added rows, then modified rows, then unchanged rows. RowStateFilter
		/// and RowFilter stay changed while this runs, and the last two lines put dvBankDetail back to
		/// every current row with no text filter.
		/// </summary>
		private void SaveDepositDetails()
		{
			this.alyh = false;
			// Row states are not changed here (nothing calls AcceptChanges), so each row falls
			// into just one of the four passes. Rows seen through a Deleted filter expose their
			// original values, which is how column 36886 can still be read from them.
			this.dvBankDetail.RowStateFilter = DataViewRowState.Deleted;
			if (this.dvBankDetail.Count > 0)
			{
				// The transaction is attached only when the pass has rows; with no rows the
				// command keeps whatever transaction it already had.
				this.alwh.Transaction = FrmMain.pTransaction;
			}
			int i;
			// One delete is sent per row, keyed by column 36886. A row that fails is reported, and
			// the loop goes on with the next row.
			for (i = 0; i < this.dvBankDetail.Count; i++)
			{
				this.alwh.Parameters[bv.axad(36886)].Value = this.dvBankDetail[i][bv.axad(36886)];
				try
				{
					if (this.alyg)
					{
						this.alwh.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					this.ErrorMessage(ex.Message);
				}
			}
			this.dvBankDetail.RowStateFilter = DataViewRowState.Added;
			// This text filter is not cleared until the end, so the modified and unchanged passes
			// also see only rows that match it.
			this.dvBankDetail.RowFilter = bv.axad(1092752);
			if (this.dvBankDetail.Count > 0)
			{
				this.cmdUpdateVoucherAccount.Transaction = FrmMain.pTransaction;
			}
			double amount;
			for (i = 0; i < this.dvBankDetail.Count; i++)
			{
				try
				{
					// A DBNull or non-double amount makes the cast throw, and the amount is taken
					// as 0. For example, a new line left blank is never sent, because the check
					// below skips zero.
					amount = (double)this.dvBankDetail[i][bv.axad(18336)];
				}
				catch
				{
					amount = 0.0;
				}
				if (amount != 0.0)
				{
					this.cmdUpdateVoucherAccount.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
					// With ambr checked, parameter 51048 gets the line amount itself; otherwise it
					// gets the row's own column 51048.
					if (this.ambr.Checked)
					{
						this.cmdUpdateVoucherAccount.Parameters[bv.axad(51048)].Value = amount;
					}
					else
					{
						this.cmdUpdateVoucherAccount.Parameters[bv.axad(51048)].Value = this.dvBankDetail[i].Row[bv.axad(51048)];
					}
					this.cmdUpdateVoucherAccount.Parameters[bv.axad(18336)].Value = this.dvBankDetail[i].Row[bv.axad(18336)];
					this.cmdUpdateVoucherAccount.Parameters[bv.axad(57328)].Value = this.dvBankDetail[i].Row[bv.axad(57328)];
					this.cmdUpdateVoucherAccount.Parameters[bv.axad(4525)].Value = this.dvBankDetail[i].Row[bv.axad(4525)];
					this.cmdUpdateVoucherAccount.Parameters[bv.axad(49854)].Value = this.dvBankDetail[i].Row[bv.axad(49854)];
					this.cmdUpdateVoucherAccount.Parameters[bv.axad(99872)].Value = this.dvBankDetail[i].Row[bv.axad(99872)];
					// These four values come from the header, not the line: the document number
					// text, alxl, and alyt, the rate last set by CalculateTotal or
					// CalculateNetAmount. Unlike the two later passes, no 36886 or 350191
					// parameter is set here.
					this.cmdUpdateVoucherAccount.Parameters[bv.axad(42904)].Value = this.buttonEditDocNo.Text;
					this.cmdUpdateVoucherAccount.Parameters[bv.axad(49694)].Value = this.alxl;
					this.cmdUpdateVoucherAccount.Parameters[bv.axad(16723)].Value = this.alyt;
					this.cmdUpdateVoucherAccount.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
					try
					{
						if (this.alyg)
						{
							this.cmdUpdateVoucherAccount.ExecuteNonQuery();
						}
					}
					catch (Exception ex1)
					{
						this.ErrorMessage(ex1.Message);
					}
				}
			}
			// Unlike the added pass, modified rows are sent whatever their amount, including zero,
			// and each carries its own 36886 value.
			this.dvBankDetail.RowStateFilter = DataViewRowState.ModifiedCurrent;
			if (this.dvBankDetail.Count > 0)
			{
				this.cmdUpdateFormStamp.Transaction = FrmMain.pTransaction;
			}
			for (i = 0; i < this.dvBankDetail.Count; i++)
			{
				this.cmdUpdateFormStamp.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
				if (this.ambr.Checked)
				{
					// In this pass and the unchanged pass, a checked ambr copies the row's column
					// 18336 into parameter 51048, so both parameters carry the same value.
					this.cmdUpdateFormStamp.Parameters[bv.axad(51048)].Value = this.dvBankDetail[i].Row[bv.axad(18336)];
				}
				else
				{
					this.cmdUpdateFormStamp.Parameters[bv.axad(51048)].Value = this.dvBankDetail[i].Row[bv.axad(51048)];
				}
				this.cmdUpdateFormStamp.Parameters[bv.axad(18336)].Value = this.dvBankDetail[i].Row[bv.axad(18336)];
				this.cmdUpdateFormStamp.Parameters[bv.axad(57328)].Value = this.dvBankDetail[i].Row[bv.axad(57328)];
				this.cmdUpdateFormStamp.Parameters[bv.axad(4525)].Value = this.dvBankDetail[i].Row[bv.axad(4525)];
				this.cmdUpdateFormStamp.Parameters[bv.axad(49854)].Value = this.dvBankDetail[i].Row[bv.axad(49854)];
				this.cmdUpdateFormStamp.Parameters[bv.axad(99872)].Value = this.dvBankDetail[i].Row[bv.axad(99872)];
				this.cmdUpdateFormStamp.Parameters[bv.axad(42904)].Value = this.buttonEditDocNo.Text;
				this.cmdUpdateFormStamp.Parameters[bv.axad(49694)].Value = this.alxl;
				this.cmdUpdateFormStamp.Parameters[bv.axad(16723)].Value = this.alyt;
				this.cmdUpdateFormStamp.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
				this.cmdUpdateFormStamp.Parameters[bv.axad(36886)].Value = this.dvBankDetail[i][bv.axad(36886)];
				// Parameter 350191 also receives the document number text, the same value sent as
				// parameter 42904.
				this.cmdUpdateFormStamp.Parameters[bv.axad(350191)].Value = this.buttonEditDocNo.Text;
				try
				{
					if (this.alyg)
					{
						this.cmdUpdateFormStamp.ExecuteNonQuery();
					}
				}
				catch (Exception ex2)
				{
					this.ErrorMessage(ex2.Message);
				}
			}
            // Unchanged rows are also sent through the update command, so every surviving line is
            // rewritten with the current header values even if the user never touched it. As in
            // the modified pass, 99872 is taken from each row itself.
            this.dvBankDetail.RowStateFilter = DataViewRowState.Unchanged;
            // The transaction is assigned again because this pass may have rows even when the
            // modified pass had none.
            if (this.dvBankDetail.Count > 0)
            {
                this.cmdUpdateFormStamp.Transaction = FrmMain.pTransaction;
            }
            // This loop sets the same parameters as the modified pass, counting with k in place of
            // i.
            int k = 0;
            while (true)
            {
                if (k >= this.dvBankDetail.Count)
                    break;

                this.cmdUpdateFormStamp.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                if (this.ambr.Checked)
                {
                    this.cmdUpdateFormStamp.Parameters[bv.axad(51048)].Value = this.dvBankDetail[k].Row[bv.axad(18336)];
                }
                else
                {
                    this.cmdUpdateFormStamp.Parameters[bv.axad(51048)].Value = this.dvBankDetail[k].Row[bv.axad(51048)];
                }
                this.cmdUpdateFormStamp.Parameters[bv.axad(18336)].Value = this.dvBankDetail[k].Row[bv.axad(18336)];
                this.cmdUpdateFormStamp.Parameters[bv.axad(57328)].Value = this.dvBankDetail[k].Row[bv.axad(57328)];
                this.cmdUpdateFormStamp.Parameters[bv.axad(4525)].Value = this.dvBankDetail[k].Row[bv.axad(4525)];
                this.cmdUpdateFormStamp.Parameters[bv.axad(49854)].Value = this.dvBankDetail[k].Row[bv.axad(49854)];
                this.cmdUpdateFormStamp.Parameters[bv.axad(99872)].Value = this.dvBankDetail[k].Row[bv.axad(99872)];
                this.cmdUpdateFormStamp.Parameters[bv.axad(42904)].Value = this.buttonEditDocNo.Text;
                this.cmdUpdateFormStamp.Parameters[bv.axad(49694)].Value = this.alxl;
                this.cmdUpdateFormStamp.Parameters[bv.axad(16723)].Value = this.alyt;
                this.cmdUpdateFormStamp.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                this.cmdUpdateFormStamp.Parameters[bv.axad(36886)].Value = this.dvBankDetail[k][bv.axad(36886)];
                this.cmdUpdateFormStamp.Parameters[bv.axad(350191)].Value = this.buttonEditDocNo.Text;
                try
                {
                    if (this.alyg)
                    {
                        this.cmdUpdateFormStamp.ExecuteNonQuery();
                    }
                }
                catch (Exception ex3)
                {
                    this.ErrorMessage(ex3.Message);
                }

                k = k + 1;
            }
            // Both filters are reset only when every pass has finished; until then the view shows
            // only the rows of the current pass.
            this.dvBankDetail.RowFilter = "";
			this.dvBankDetail.RowStateFilter = DataViewRowState.CurrentRows;
		}

		/// <summary>
		/// Points drvRow at the current dvBank row and, when amay has rows, copies the current
		/// payer's fields into it. The address column is written in every case, so with no payer it
		/// is set to an empty string.
		/// </summary>
		private void LoadPayerDetails()
		{
			string address = "";
			this.drvRow = (DataRowView)this.BindingContext[this.dvBank].Current;
			if (this.amay.Count > 0)
			{
				DataRowView payer = (DataRowView)this.BindingContext[this.amay].Current;
				this.drvRow[bv.axad(18157)] = payer[bv.axad(18157)];
				// The payer's column names differ from the deposit's: payer 18436 goes to 36464,
				// 64318 to 350062, and 64308 to 350052.
				this.drvRow[bv.axad(36464)] = payer[bv.axad(18436)];
				this.drvRow[bv.axad(350062)] = payer[bv.axad(64318)];
				this.drvRow[bv.axad(350052)] = payer[bv.axad(64308)];
				// Up to three address parts are trimmed and joined with the separator from 4589,
				// and blank parts are skipped. If only the second part is filled, the result
				// starts with the separator, since address is still empty when it is prepended.
				if (!string.IsNullOrEmpty(payer[bv.axad(64290)].ToString().Trim()))
				{
					address = payer[bv.axad(64290)].ToString().Trim();
				}
				if (!string.IsNullOrEmpty(payer[bv.axad(64292)].ToString().Trim()))
				{
					address = string.Concat(address, bv.axad(4589), payer[bv.axad(64292)].ToString().Trim());
				}
				if (!string.IsNullOrEmpty(payer[bv.axad(64464)].ToString().Trim()))
				{
					address = string.Concat(address, bv.axad(4589), payer[bv.axad(64464)].ToString().Trim());
				}
				// The payer's boolean column 339020 chooses which of two constant values goes into
				// column 336603.
				if (!(bool)payer[bv.axad(339020)])
				{
					this.drvRow[bv.axad(336603)] = bv.axad(18218);
				}
				else
				{
					this.drvRow[bv.axad(336603)] = bv.axad(4624);
				}
			}
			this.drvRow[bv.axad(349970)] = address;
			this.drvRow.EndEdit();
		}

		/// <summary>
		/// Posts one entry through alwc from the current dvBank row, with dates from amfq and amaf
		/// (time parts dropped) and FrmMain.pszLocation as parameter 18279.
		/// </summary>
		private void InsertLedgerEntry()
		{
			DataRowView dataRowView = (DataRowView)this.BindingContext[this.dvBank].Current;
			double amount = 0;
			double vatAmount = 0;
			double total = 0;
			// If the amount cast fails, both values stay 0. If only the VAT cast fails, the amount
			// is kept and VAT stays 0.
			try
			{
				amount = (double)dataRowView[bv.axad(18336)];
				vatAmount = (double)dataRowView[bv.axad(349288)];
			}
			catch
			{

			}
			// Columns 18336 and 349288 are the net and VAT amounts that CalculateNetAmount writes
			// back, so their sum is sent: for example 285 and 15 give 300 for parameters 36619,
			// 18336, 63532 and 33350.
			total = amount + vatAmount;
			this.alwc.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
			this.alwc.Parameters[bv.axad(36619)].Value = total;
			this.alwc.Parameters[bv.axad(18336)].Value = total;
			this.alwc.Parameters[bv.axad(63532)].Value = total;
			this.alwc.Parameters[bv.axad(17172)].Value = dataRowView[bv.axad(17172)];
			this.alwc.Parameters[bv.axad(4525)].Value = this.ambm.Text;
			this.alwc.Parameters[bv.axad(18157)].Value = dataRowView[bv.axad(18157)];
			this.alwc.Parameters[bv.axad(42904)].Value = dataRowView[bv.axad(42904)];
			this.alwc.Parameters[bv.axad(63704)].Value = this.bIsPurchase;
			// Parameters 36219 and 63739 are always sent as true and 63697 as false. Column 42904
			// is sent both as 42904 and as 63693.
			this.alwc.Parameters[bv.axad(36219)].Value = true;
			this.alwc.Parameters[bv.axad(63697)].Value = false;
			this.alwc.Parameters[bv.axad(63693)].Value = dataRowView[bv.axad(42904)];
			this.alwc.Parameters[bv.axad(53548)].Value = dataRowView[bv.axad(49854)];
			this.alwc.Parameters[bv.axad(41169)].Value = this.amfq.Value.Date;
			this.alwc.Parameters[bv.axad(57223)].Value = this.amaf.Value.Date;
			this.alwc.Parameters[bv.axad(32655)].Value = this.amaf.Value.Date;
			this.alwc.Parameters[bv.axad(63739)].Value = true;
			this.alwc.Parameters[bv.axad(18279)].Value = FrmMain.pszLocation;
			this.alwc.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
			this.alwc.Parameters[bv.axad(57324)].Value = this.amaf.Value.Date;
            this.alwc.Parameters[bv.axad(33350)].Value = total;

            try
			{
				if (this.alyg)
				{
					this.alwc.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				this.ErrorMessage(ex.Message);
			}
		}

		/// <summary>
		/// Outside the bIsNewRecord and bIsEditing modes, a cell edit only triggers CalculateTotal and sets bChanged. In either
		/// mode it sets alyp, which DetailCell_Changed needs before it recalculates.
		/// </summary>
		private void DetailCell_Changing(object sender, EventArgs e)
		{
			if (!this.bIsNewRecord && !this.bIsEditing)
			{
				this.CalculateTotal();
				this.bChanged = true;
			}
			this.alyp = true;
		}

		/// <summary>
		/// Does the same as DetailCell_Changing except that it leaves alyp alone, so activating the
		/// grid never enables DetailCell_Changed.
		/// </summary>
		private void DetailGrid_Activated(object sender, EventArgs e)
		{
			if (!this.bIsNewRecord && !this.bIsEditing)
			{
				this.CalculateTotal();
				this.bChanged = true;
			}
		}

		/// <summary>
		/// Runs only in new or edit mode and only after DetailCell_Changing set alyp. It copies the
		/// typed amount into the focused detail row and recalculates both totals.
		/// </summary>
		private void DetailCell_Changed(object sender, EventArgs e)
		{
			bool isNumber = true;
            double amount = 0;
			if (!this.bIsNewRecord && !this.bIsEditing)
			{
				return;
			}
			if (!this.alyp)
			{
				return;
			}
			string text = "";
			try
			{
				// EditingValue can be null when no editor is open, and then ToString throws. The
				// catch leaves text empty, so the focused cell's display text for column amfi is
				// used instead.
				text = this.gridViewEntry.EditingValue.ToString();
			}
			catch
			{

			}
			if (string.IsNullOrEmpty(text))
			{
				text = this.gridViewEntry.GetFocusedRowCellDisplayText(this.amfi).ToString();
			}
			try
			{
				amount = double.Parse(text);
			}
			catch
			{
				isNumber = false;
			}
			// Text that does not parse, or that parses to 0 (for example "0.00"), returns without
			// clearing alyp, so the next change event can still recalculate.
			if (!isNumber || amount == 0)
			{
				return;
			}
			// A position of -1 means dvBankDetail has no current row; nothing is written, but both
			// totals are still recalculated.
			int position = this.BindingContext[this.dvBankDetail].Position;
			if (position != -1)
			{
				// The raw text is stored, and the column's type decides how it is converted.
				this.dvBankDetail[position].Row[bv.axad(18336)] = text;
			}
			// CalculateTotal has to run first, because CalculateNetAmount reads amfw, the text box
			// that CalculateTotal fills.
			this.CalculateTotal();
			this.CalculateNetAmount();
			// alyp is cleared only after a non-zero amount has been taken, so each later edit
			// needs a new DetailCell_Changing call.
			this.alyp = false;
		}

		private void SetDetailEnabled(bool enabled)
		{
			this.gridControlEntry.Enabled = enabled;
		}

		/// <summary>
		/// Checks up to three account boxes and keeps going after a failure, so each bad box gets
		/// its own error mark and message box. amfx is always checked. amfy is checked only when
		/// amaq, the VAT text CalculateNetAmount writes, parses above zero, and amfz only when amfr
		/// does. Returns false if any check failed.
		/// </summary>
		private bool ValidateAccounts()
		{
			bool valid = true;
			double amount;
			string message = FrmMain.GetWord(bv.axad(98884));
			if (!this.objGeneralPurpose.CheckAccount(this.amfx.Text))
			{
				this.alvo.SetError(this.amfx, message);
				MessageBox.Show(string.Concat(message, bv.axad(59194), this.amfx.Text, bv.axad(5791)), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				valid = false;
			}
			try
			{
				// Text that does not parse counts as 0, so its account is not checked. For
				// example, an amaq of "0.00" or an empty box skips amfy.
				amount = double.Parse(this.amaq.Text);
			}
			catch
			{
				amount = 0;
			}
			if (amount > 0 && !this.objGeneralPurpose.CheckAccount(this.amfy.Text))
			{
				this.alvo.SetError(this.amfy, message);
				MessageBox.Show(string.Concat(message, bv.axad(59194), this.amfy.Text, bv.axad(5791)), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				valid = false;
			}
			try
			{
				amount = double.Parse(this.amfr.Text);
			}
			catch
			{
				amount = 0;
			}
			if (amount > 0 && !this.objGeneralPurpose.CheckAccount(this.amfz.Text))
			{
				this.alvo.SetError(this.amfz, message);
				MessageBox.Show(string.Concat(message, bv.axad(59194), this.amfz.Text, bv.axad(5791)), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				valid = false;
			}
			return valid;
		}

		/// <summary>
		/// bChanged is cleared while totals are written back and restored on exit, so handlers that
		/// check bChanged do not recalculate again in the middle of this.
		/// </summary>
		private void CalculateTotal()
		{
			bool recalculating = this.bChanged;
			this.bChanged = false;
			// count is the last index, so an empty view gives -1 and the loop is skipped, leaving
			// the total at 0.
			int count = this.BindingContext[this.dvBankDetail].Count - 1;
			double total = 0;
			double amount = 0;
			double lineAmount = 0;
			double totalLineAmount = 0;
			double rate = 0;
			if (count != -1)
			{
				for (int i = 0; i <= count; i++)
				{
					try
					{
						// A cell that does not cast to double is overwritten with 0 and committed,
						// so one bad cell cannot block the sum.
						amount = (double)this.dvBankDetail[i][bv.axad(18336)];
					}
					catch
					{
						amount = 0;
						this.dvBankDetail[i][bv.axad(18336)] = 0;
						this.dvBankDetail[i].EndEdit();
					}
					try
					{
						// If the rate cast fails, rate keeps the previous row's value, or 0 for
						// the first row.
						rate = (double)this.dvBankDetail[i][bv.axad(16723)];
					}
					catch
					{

					}
					lineAmount = Math.Round(rate * amount, FrmMain.piDecimal, FrmMain.pMRound);
					// The total adds the raw line amounts; the rate-weighted lineAmount does not
					// feed into it.
					total = total + amount;
					totalLineAmount = totalLineAmount + lineAmount;
				}
			}
			int position = this.BindingContext[this.dvBank].Position;
			try
			{
				// If amfr does not parse, alyu keeps whatever value it had before.
				this.alyu = double.Parse(this.amfr.Text);
			}
			catch
			{

			}
			try
			{
				// A missing header rate, a cast failure, or no current row (position -1) all set
				// alyt to 1, and so does a stored 0, so the multiplier below is never 0.
				this.alyt = (double)this.dvBank[position][bv.axad(16723)];
			}
			catch
			{
				this.alyt = 1;
			}
			if (this.alyt == 0)
			{
				this.alyt = 1;
			}
			// With checkBox1 checked, the sum is divided by (1 + alxi / 100) and rounded to 2
			// places, and alyt is not applied. Otherwise it is multiplied by alyt and rounded with
			// FrmMain.piDecimal and pMRound; for example a sum of 200 at rate 1.5 gives 300.
			if (this.checkBox1.Checked)
			{
				total = Math.Round(total / (1 + this.alxi / 100), 2);
			}
			else
			{
				total = Math.Round(this.alyt * total, FrmMain.piDecimal, FrmMain.pMRound);
			}
			// The total is stored in column 349401 only in new or edit mode, while amfw always
			// shows it in the format from 18363.
			if (position != -1 & (this.bIsNewRecord || this.bIsEditing))
			{
				this.dvBank[position][bv.axad(349401)] = total;
			}
			this.amfw.Text = total.ToString(bv.axad(18363));
			this.bChanged = recalculating;
		}

		/// <summary>
		/// Works out VAT, discount and net amount from the detail lines and writes them to the
		/// header row and to amaq, ambn and amcb. It relies on amfw already holding the output of
		/// CalculateTotal.
		/// </summary>
		private void CalculateNetAmount()
		{
			bool recalculating = this.bChanged;
			this.bChanged = false;
			int count = this.BindingContext[this.dvBankDetail].Count - 1;
			double total = 0;
			double amount = 0;
			double lineAmount = 0;
			double totalLineAmount = 0;
			double discount = 0;
			double netAmount = 0;
			double vatRate = 0;
			double vatAmount = 0;
			double rate = 0;
			double vatBase = 0;
			int index;
			// alyu is reset here first, so when amfr does not parse the adjustment below is 0, not
			// a value left from an earlier call.
			this.alyu = 0;
			if (this.dvBank.Count > 0)
			{
				// Any pending edit on the header is committed before its column 16723 is read.
				this.BindingContext[this.dvBank].EndCurrentEdit();
			}
			if (count != -1)
			{
				for (int i = 0; i <= count; i++)
				{
					try
					{
						amount = (double)this.dvBankDetail[i][bv.axad(18336)];
					}
					catch
					{
						amount = 0;
						this.dvBankDetail[i][bv.axad(18336)] = 0;
						this.dvBankDetail[i].EndEdit();
					}
					try
					{
						rate = (double)this.dvBankDetail[i][bv.axad(16723)];
					}
					catch
					{
					
					}
					lineAmount = Math.Round(rate * amount, FrmMain.piDecimal, FrmMain.pMRound);
					total = total + amount;
					totalLineAmount = totalLineAmount + lineAmount;
				}
			}
			int position = this.BindingContext[this.dvBank].Position;
			try
			{
				this.alyu = double.Parse(this.amfr.Text);
			}
			catch
			{

			}
			try
			{
				this.alyt = (double)this.dvBank[position][bv.axad(16723)];
			}
			catch
			{
				this.alyt = 1;
			}
			if (this.alyt == 0)
			{
				this.alyt = 1;
			}
			// This total is always scaled by alyt; the checkBox1 division applies only to the
			// discount below.
			total = Math.Round(this.alyt * total, FrmMain.piDecimal, FrmMain.pMRound);
			if (this.ambt.SelectedIndex != -1)
			{
				// The VAT rate comes from the amax row whose sort key matches the selected ambt
				// value; with no selection or no match the rate stays 0.
				index = this.amax.Find(this.ambt.SelectedValue.ToString());
				if (index != -1)
				{
					vatRate = (double)this.amax[index][bv.axad(17250)];
				}
				else
				{
					vatRate = 0;
				}
			}
			try
			{
				// vatBase is the text CalculateTotal put in amfw, and stays 0 if it does not
				// parse.
				vatBase = double.Parse(this.amfw.Text);
			}
			catch
			{

			}
			if (this.checkBox1.Checked)
			{
				// Here the discount is the gap between the total and the total divided by (1 +
				// alxi / 100), rounded to 2 places.
				discount = total - Math.Round(total / (1 + this.alxi / 100), 2);
			}
			if (vatRate > 0)
			{
				// For example, a vatBase of 100 at a rate of 15 gives a VAT of 15.00.
				vatAmount = Math.Round(vatBase * vatRate / 100, 2);
			}
			else
			{
				vatAmount = 0;
			}
			// Net is the total less VAT, then alyu is added when alxf is 1 and subtracted
			// otherwise. With a total of 300, VAT of 15 and alyu of 10, that gives 295 or 275.
			netAmount = total - vatAmount;
			if (this.alxf == 1)
			{
				netAmount = netAmount + this.alyu;
			}
			else
			{
				netAmount = netAmount - this.alyu;
			}
			// Header columns are written only in new or edit mode and only for a positive net, so
			// a zero or negative result leaves the stored amounts as they were. The text boxes are
			// updated in every case.
			if (position != -1 && (this.bIsNewRecord || this.bIsEditing))
			{
				if (netAmount > 0)
				{
					this.dvBank[position][bv.axad(18336)] = netAmount;
					this.dvBank[position][bv.axad(349288)] = vatAmount;
					this.dvBank[position][bv.axad(17172)] = discount;
				}
			}
			this.amaq.Text = vatAmount.ToString(bv.axad(18363));
			this.ambn.Text = netAmount.ToString(bv.axad(18363));
			this.amcb.Text = discount.ToString(bv.axad(18363));
			this.bChanged = recalculating;
		}

		/// <summary>
		/// Pressing Enter moves focus to the next control, as Tab would. Every key press sets alyn.
		/// </summary>
		private void CheckBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			CheckBox checkBox = (CheckBox)sender;
			if (e.KeyChar == '\r')
			{
				this.ProcessTabKey(true);
			}
			this.alyn = true;
		}

		private void CheckBox_MouseDown(object sender, MouseEventArgs e)
		{
			// A mouse press sets alyn the same way a key press does in CheckBox_KeyPress.
			this.alyn = true;
		}

		/// <summary>
		/// The highlight colour is set on entry, and nothing in this code sets it back.
		/// </summary>
		private void CheckBox_Enter(object sender, EventArgs e)
		{
			CheckBox checkBox = (CheckBox)sender;
			checkBox.BackColor = Color.AntiqueWhite;
		}
	}
}
