/*
 * Writes an edited sales document back to the database, using the shared FrmMain.pTransaction for
 * the commands it attaches to it. The writes cover a header update guarded by a timestamp check,
 * and line deletes, inserts and updates chosen by the row state in fvm. They also cover a payment
 * record, per-line document records, stock calls and delivery lines. Every write is gated by the
 * fwb flag, and each command exception is passed to RollbackWithMessage. The header mismatch
 * branch sets fwb to false, so from then on the gated writes in every method here are skipped.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace LorveNia
{
	public partial class FrmSalesRT : MDIForm
	{
		/// <summary>
		/// Reads the stored timestamp through fux, keyed by the row's SALD_ID, and compares it with
		/// the row's in-memory SALD_TimeStamp to the second. When they match, ftp writes the header
		/// with the new FrmMain.pdTimeStamp. When they differ, the user is warned, fwb is cleared,
		/// the transaction is rolled back and RestoreRecord is called.
		/// </summary>
		private void UpdateSalesHeader()
		{
			DateTime lastDateTime = DateTime.Now;
			DateTime newDateTime = DateTime.Now;
			string msg = string.Empty;
			string etrTime = string.Empty;
			string strTime = string.Empty;

			// The reader runs inside the same transaction as the writes that follow, so it sees
			// the row as this save will change it.
			this.fux.Transaction = FrmMain.pTransaction;

			this.fux.Parameters["SALD_ID"].Value = this.fvn["SALD_ID"];
			this.fvh = this.fux.ExecuteReader();
			if (this.fvh.Read())
			{
				try
				{
					// If SALD_TimeStamp is DBNull or the stored column can't be read as a
					// DateTime, the catch makes both times equal, so the check passes and the
					// update goes ahead.
					newDateTime = (DateTime)this.fvn["SALD_TimeStamp"];

					lastDateTime = this.fvh.GetDateTime(0);

					this.fvh["SAL_User"].ToString().Trim();
				}
				catch
				{
					lastDateTime = newDateTime;
				}
			}
			// The reader is closed before ftp and the other commands run on the same transaction.
			this.fvh.Close();

			// Formatting to whole seconds drops milliseconds, so two times that differ only below
			// one second count as the same version.
			etrTime = lastDateTime.ToString("yyyy-MM-dd HH:mm:ss");
			strTime = newDateTime.ToString("yyyy-MM-dd HH:mm:ss");


			// The dialog controls are copied into the header row before EndEdit, so the ftp
			// parameters below read the edited values. SAL_Tax_Percent receives the checkbox state
			// as a bool.
			this.fvn["SAL_Date"] = this.gbq.Value.Date;
			this.fvn["SAL_Tax_Percent"] = this.gcg.Checked;
			this.fvn["SAL_Due_Date"] = this.gbr.Value.Date;
			this.fvn["SAL_Delivery_Date"] = this.gcy.Value.Date;
			this.fvn["SAL_BED_Code"] = this.fxk;
			this.fvn["SAL_Cash"] = this.fxi;

			this.fvn.EndEdit();

			// SAL_User and SAL_Tax_Percent come from the logged-in employee and the checkbox, not
			// from the row.
			this.ftp.Parameters["SAL_User"].Value = FrmMain.psEmployee_id;
			this.ftp.Parameters["SAL_Tax_Percent"].Value = this.gcg.Checked;

			this.ftp.Parameters["SAL_Salesman"].Value = this.fxm;
			this.ftp.Parameters["ST_ID"].Value = this.fvn["ST_ID"];
			this.ftp.Parameters["SAL_ADR_Invoice_Ref_No"].Value = this.fvn["SAL_ADR_Invoice_Ref_No"];
			this.ftp.Parameters["SAL_ADR_Invoice_Name"].Value = this.fvn["SAL_ADR_Invoice_Name"];
			this.ftp.Parameters["SAL_ADR_Invoice_ID"].Value = this.fvn["SAL_ADR_Invoice_ID"];
			this.ftp.Parameters["SAL_Due_Date"].Value = this.fvn["SAL_Due_Date"];
			this.ftp.Parameters["SAL_ADR_Invoice_Addr1"].Value = this.fvn["SAL_ADR_Invoice_Addr1"];
			this.ftp.Parameters["SAL_ADR_Invoice_Addr2"].Value = this.fvn["SAL_ADR_Invoice_Addr2"];
			this.ftp.Parameters["SAL_Delivery_Date"].Value = this.fvn["SAL_Delivery_Date"];
			this.ftp.Parameters["SAL_ADR_Invoice_Addr3"].Value = this.fvn["SAL_ADR_Invoice_Addr3"];
			this.ftp.Parameters["SAL_ADR_Invoice_Addr4"].Value = this.fvn["SAL_ADR_Invoice_Addr4"];
			this.ftp.Parameters["SAL_ADR_Invoice_Attn"].Value = this.fvn["SAL_ADR_Invoice_Attn"];
			this.ftp.Parameters["SAL_Tax_Inclusive"].Value = this.fvn["SAL_Tax_Inclusive"];
			this.ftp.Parameters["SAL_Doc_Ref"].Value = this.fvn["SAL_Doc_Ref"];
			this.ftp.Parameters["SAL_Currency_Rate"].Value = this.fvn["SAL_Currency_Rate"];
			this.ftp.Parameters["SAL_Payment_Terms"].Value = this.fvn["SAL_Payment_Terms"];
			this.ftp.Parameters["SAL_Management_Code"].Value = this.fvn["SAL_Management_Code"];
			this.ftp.Parameters["SAL_Date"].Value = this.fvn["SAL_Date"];
			this.ftp.Parameters["SAL_Description"].Value = this.fvn["SAL_Description"];
			this.ftp.Parameters["SAL_Cancelled"].Value = this.fvn["SAL_Cancelled"];
			this.ftp.Parameters["SAL_ADR_Delivery_ID"].Value = this.fvn["SAL_ADR_Delivery_ID"];
			this.ftp.Parameters["STL_Discount"].Value = this.fvn["STL_Discount"];
			this.ftp.Parameters["STL_UTax"].Value = this.fvn["STL_UTax"];
			this.ftp.Parameters["SAL_BED_Code"].Value = this.fvn["SAL_BED_Code"];
			this.ftp.Parameters["SAL_ADR_Delivery_Ref_No"].Value = this.fvn["SAL_ADR_Delivery_Ref_No"];
			this.ftp.Parameters["SAL_ADR_Delivery_Name"].Value = this.fvn["SAL_ADR_Delivery_Name"];
			this.ftp.Parameters["SAL_ADR_Delivery_Addr1"].Value = this.fvn["SAL_ADR_Delivery_Addr1"];
			this.ftp.Parameters["SAL_ADR_Delivery_Addr2"].Value = this.fvn["SAL_ADR_Delivery_Addr2"];
			this.ftp.Parameters["SAL_ADR_Delivery_Addr3"].Value = this.fvn["SAL_ADR_Delivery_Addr3"];
			this.ftp.Parameters["SAL_ADR_Delivery_Addr4"].Value = this.fvn["SAL_ADR_Delivery_Addr4"];
			this.ftp.Parameters["SAL_ADR_Delivery_Attn"].Value = this.fvn["SAL_ADR_Delivery_Attn"];
			this.ftp.Parameters["SAL_Exemption_No"].Value = this.fvn["SAL_Exemption_No"];
			this.ftp.Parameters["SAL_Currency_Code"].Value = this.fvn["SAL_Currency_Code"];
			this.ftp.Parameters["SAL_Net_Total"].Value = this.fvn["SAL_Net_Total"];
			this.ftp.Parameters["SAL_LocalNet_Total"].Value = this.fvn["SAL_LocalNet_Total"];
			this.ftp.Parameters["SAL_Tax"].Value = this.fvn["SAL_Tax"];
			this.ftp.Parameters["SAL_LocalTax"].Value = this.fvn["SAL_LocalTax"];
			this.ftp.Parameters["SAL_Grand_Total"].Value = this.fvn["SAL_Grand_Total"];
			this.ftp.Parameters["SAL_Cash"].Value = this.fvn["SAL_Cash"];
			this.ftp.Parameters["STL_Cancelled"].Value = this.fvn["STL_Cancelled"];
			this.ftp.Parameters["SAL_Freight"].Value = this.fvn["SAL_Freight"];
			this.ftp.Parameters["SAL_LocalFreight"].Value = this.fvn["SAL_LocalFreight"];
			this.ftp.Parameters["SAL_FreightTax"].Value = this.fvn["SAL_FreightTax"];
			this.ftp.Parameters["SAL_LocalFreightTax"].Value = this.fvn["SAL_LocalFreightTax"];
			this.ftp.Parameters["SAL_OtherTax1"].Value = this.fvn["SAL_OtherTax1"];
			this.ftp.Parameters["SAL_OtherTax2"].Value = this.fvn["SAL_OtherTax2"];
			this.ftp.Parameters["SAL_OtherTax3"].Value = this.fvn["SAL_OtherTax3"];
			this.ftp.Parameters["SAL_OtherTax4"].Value = this.fvn["SAL_OtherTax4"];
			this.ftp.Parameters["SAL_OtherTax5"].Value = this.fvn["SAL_OtherTax5"];
			this.ftp.Parameters["SAL_OtherTax6"].Value = this.fvn["SAL_OtherTax6"];
			// The new stamp comes from FrmMain.pdTimeStamp. SALD_ID is bound as the key of the row
			// being updated.
			this.ftp.Parameters["SALD_TimeStamp"].Value = FrmMain.pdTimeStamp;
			this.ftp.Parameters["SALD_ID"].Value = this.fvn["SALD_ID"];


			if (etrTime == strTime)
			{
				// Storing the written stamp in the row means a later save from this form compares
				// against the value just sent.
				this.fvn["SALD_TimeStamp"] = FrmMain.pdTimeStamp;

				try
				{
					// When fwb is already false, an earlier failure has occurred and the update is
					// skipped without a message.
					if (this.fwb)
					{
						this.ftp.ExecuteNonQuery();
					}
				}
				catch (Exception exception1)
				{
					Exception E = exception1;
					RollbackWithMessage(E.Message);
				}
			}
			else
			{
				// On a mismatch, the row changed in the database after this form read it. The
				// message text comes from FrmMain.GetWord.
				MessageBox.Show(FrmMain.GetWord("495") + "\r\n" + msg, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

				try
				{
					// Clearing fwb first makes the later gated writes in the other methods skip,
					// even if Rollback itself throws and the exception is swallowed.
					this.fwb = false;
					FrmMain.pTransaction.Rollback();
				}
				catch { }

				RestoreRecord();
			}
			// This second EndEdit commits the timestamp assigned in the match branch.
			this.fvn.EndEdit();
		}

		/// <summary>
		/// Makes three passes over fvm, one per row state. Deleted rows go through ftg by SALD_ID,
		/// added rows through fte, and modified rows through fth. The view ends on CurrentRows.
		/// </summary>
		private void SaveSalesLines()
		{
			// With the Deleted filter, the view exposes removed rows through their original
			// values, so SALD_ID can still be read.
			this.fvm.RowStateFilter = DataViewRowState.Deleted;

			int count = this.fvm.Count;
			int num3 = 0;
			if (count > num3)
			{
				// The command joins the transaction only when there is at least one row to send.
				this.ftg.Transaction = FrmMain.pTransaction;
			}
			int num4;
			// fvm.Count is read again on each pass, and the loop depends on the filtered set
			// staying the same size.
			for (num4 = 0; num4 < this.fvm.Count; num4++)
			{
				this.ftg.Parameters["SALD_ID"].Value = this.fvm[num4]["SALD_ID"];
				try
				{
					if (this.fwb)
					{
						this.ftg.ExecuteNonQuery();
					}
				}
				catch (Exception exception1)
				{
					Exception E = exception1;
					RollbackWithMessage(E.Message);
				}
			}
			string text1 = "";
			// Only rows created since the last AcceptChanges are listed here.
			this.fvm.RowStateFilter = DataViewRowState.Added;

			if (this.fvm.Count > 0)
			{
				this.fte.Transaction = FrmMain.pTransaction;
			}
			int num5 = 0;
			for (; num5 < this.fvm.Count; num5++)
			{
				try
				{
					// A blank or unreadable ST_ID on a new line is filled from the header row's
					// ST_ID. Editing an Added row keeps it Added, so it stays in this filtered
					// view.
					text1 = this.fvm[num5]["ST_ID"].ToString().Trim();
				}
				catch
				{
					text1 = "";
				}
				if (string.IsNullOrEmpty(text1))
				{
					this.fvm[num5]["ST_ID"] = this.fvn["ST_ID"];
					this.fvm[num5].EndEdit();
				}
				this.fte.Parameters["SAL_User"].Value = FrmMain.psEmployee_id;
				this.fte.Parameters["STL_Tax_Percent"].Value = this.fvm[num5]["STL_Tax_Percent"];
				this.fte.Parameters["STL_Alt_Qty"].Value = this.fvm[num5]["STL_Alt_Qty"];
				this.fte.Parameters["STL_TXT_Code"].Value = this.fvm[num5]["STL_TXT_Code"];
				this.fte.Parameters["SAL_ADR_Invoice_Ref_No"].Value = this.fvm[num5]["SAL_ADR_Invoice_Ref_No"];
				this.fte.Parameters["SAL_ADR_Invoice_Name"].Value = this.fvm[num5]["SAL_ADR_Invoice_Name"];
				this.fte.Parameters["STL_UOM"].Value = this.fvm[num5]["STL_UOM"];
				this.fte.Parameters["STL_TXC_Code"].Value = this.fvm[num5]["STL_TXC_Code"];
				this.fte.Parameters["STL_TXA_Code"].Value = this.fvm[num5]["STL_TXA_Code"];
				this.fte.Parameters["STL_Alt_UOM"].Value = this.fvm[num5]["STL_Alt_UOM"];
				this.fte.Parameters["STL_Location"].Value = this.fvm[num5]["STL_Location"];
				// The line delivery date is taken from gbq, the same control that set the header's
				// SAL_Date.
				this.fte.Parameters["STL_Delivery_Date"].Value = this.gbq.Value.Date;
				// Inserts take the currency rate from the header row, while updates take it from
				// the line row.
				this.fte.Parameters["SAL_Currency_Rate"].Value = this.fvn["SAL_Currency_Rate"];
				this.fte.Parameters["STL_Currency_Code"].Value = this.fvm[num5]["STL_Currency_Code"];
				// Inserts always send SAL_Tax_Inclusive false and STL_Tax 0. Updates send the
				// row's own STL_Tax.
				this.fte.Parameters["SAL_Tax_Inclusive"].Value = false;
				this.fte.Parameters["STL_Qty"].Value = this.fvm[num5]["STL_Qty"];
				this.fte.Parameters["STL_Cost"].Value = this.fvm[num5]["STL_Cost"];
				this.fte.Parameters["STL_UTax"].Value = this.fvm[num5]["STL_UTax"];
				this.fte.Parameters["STL_Tax"].Value = 0;
				this.fte.Parameters["STL_Discount"].Value = this.fvm[num5]["STL_Discount"];
				this.fte.Parameters["STL_LocalUTax"].Value = this.fvm[num5]["STL_LocalUTax"];
				this.fte.Parameters["SAL_BED_Code"].Value = this.fxk;
				this.fte.Parameters["STL_Cancelled"].Value = this.fvm[num5]["STL_Cancelled"];
				this.fte.Parameters["STL_LocalDiscount"].Value = this.fvm[num5]["STL_LocalDiscount"];
				this.fte.Parameters["STL_Doc_No"].Value = this.fvm[num5]["STL_Doc_No"];
				this.fte.Parameters["STL_Multiple_UOM"].Value = this.fvm[num5]["STL_Multiple_UOM"];
				this.fte.Parameters["STL_Serial"].Value = this.fvm[num5]["STL_Serial"];
				this.fte.Parameters["STL_AVG_Cost"].Value = this.fvm[num5]["STL_AVG_Cost"];
				this.fte.Parameters["STL_Type"].Value = this.fvm[num5]["STL_Type"];
				this.fte.Parameters["STL_ST_ID"].Value = this.fvm[num5]["STL_ST_ID"];
				this.fte.Parameters["STL_Confirm"].Value = this.fvm[num5]["STL_Confirm"];
				this.fte.Parameters["STL_Test_Qty"].Value = this.fvm[num5]["STL_Test_Qty"];
				this.fte.Parameters["ST_ID"].Value = this.fvm[num5]["ST_ID"];
				this.fte.Parameters["STLD_ID"].Value = this.fvm[num5]["STLD_ID"];
				this.fte.Parameters["STL_Time_Job"].Value = this.fvm[num5]["STL_Time_Job"];
				this.fte.Parameters["SALD_TimeStamp"].Value = FrmMain.pdTimeStamp;
				try
				{
					if (this.fwb)
					{
						this.fte.ExecuteNonQuery();
					}
				}
				catch (Exception exception2)
				{
					Exception E = exception2;
					RollbackWithMessage(E.Message);
				}
			}
			// ModifiedCurrent lists edited rows with their current values. Rows still in the Added
			// state were sent above and are not included.
			this.fvm.RowStateFilter = DataViewRowState.ModifiedCurrent;
			if (this.fvm.Count > 0)
			{
				this.fth.Transaction = FrmMain.pTransaction;
			}
			int num6 = 0;
			for (; num6 < this.fvm.Count; num6++)
			{
				this.fth.Parameters["SAL_User"].Value = FrmMain.psEmployee_id;
				this.fth.Parameters["STL_Tax_Percent"].Value = this.fvm[num6]["STL_Tax_Percent"];
				this.fth.Parameters["STL_Alt_Qty"].Value = this.fvm[num6]["STL_Alt_Qty"];
				this.fth.Parameters["STL_TXT_Code"].Value = this.fvm[num6]["STL_TXT_Code"];
				this.fth.Parameters["SAL_ADR_Invoice_Ref_No"].Value = this.fvm[num6]["SAL_ADR_Invoice_Ref_No"];
				this.fth.Parameters["SAL_ADR_Invoice_Name"].Value = this.fvm[num6]["SAL_ADR_Invoice_Name"];
				this.fth.Parameters["STL_UOM"].Value = this.fvm[num6]["STL_UOM"];
				this.fth.Parameters["STL_TXC_Code"].Value = this.fvm[num6]["STL_TXC_Code"];
				this.fth.Parameters["STL_TXA_Code"].Value = this.fvm[num6]["STL_TXA_Code"];
				this.fth.Parameters["STL_Location"].Value = this.fvm[num6]["STL_Location"];
				this.fth.Parameters["STL_Alt_UOM"].Value = this.fvm[num6]["STL_Alt_UOM"];
				this.fth.Parameters["STL_Delivery_Date"].Value = this.gbq.Value.Date;
				this.fth.Parameters["SAL_Currency_Rate"].Value = this.fvm[num6]["SAL_Currency_Rate"];
				this.fth.Parameters["STL_Currency_Code"].Value = this.fvm[num6]["STL_Currency_Code"];
				this.fth.Parameters["SAL_Tax_Inclusive"].Value = false;
				this.fth.Parameters["STL_Qty"].Value = this.fvm[num6]["STL_Qty"];
				this.fth.Parameters["STL_Cost"].Value = this.fvm[num6]["STL_Cost"];
				this.fth.Parameters["STL_UTax"].Value = this.fvm[num6]["STL_UTax"];
				this.fth.Parameters["STL_Tax"].Value = this.fvm[num6]["STL_Tax"];
				this.fth.Parameters["STL_Discount"].Value = this.fvm[num6]["STL_Discount"];
				this.fth.Parameters["STL_LocalUTax"].Value = this.fvm[num6]["STL_LocalUTax"];
				this.fth.Parameters["SAL_BED_Code"].Value = this.fxk;
				this.fth.Parameters["STL_Cancelled"].Value = this.fvm[num6]["STL_Cancelled"];
				this.fth.Parameters["STL_LocalDiscount"].Value = this.fvm[num6]["STL_LocalDiscount"];
				this.fth.Parameters["STL_Doc_No"].Value = this.fvm[num6]["STL_Doc_No"];
				this.fth.Parameters["STL_Multiple_UOM"].Value = this.fvm[num6]["STL_Multiple_UOM"];
				this.fth.Parameters["STL_Serial"].Value = this.fvm[num6]["STL_Serial"];
				this.fth.Parameters["STL_AVG_Cost"].Value = this.fvm[num6]["STL_AVG_Cost"];
				this.fth.Parameters["STL_Type"].Value = this.fvm[num6]["STL_Type"];
				this.fth.Parameters["STL_ST_ID"].Value = this.fvm[num6]["STL_ST_ID"];
				this.fth.Parameters["STL_Confirm"].Value = this.fvm[num6]["STL_Confirm"];
				this.fth.Parameters["STL_Test_Qty"].Value = this.fvm[num6]["STL_Test_Qty"];
				this.fth.Parameters["ST_ID"].Value = this.fvm[num6]["ST_ID"];
				this.fth.Parameters["STLD_ID"].Value = this.fvm[num6]["STLD_ID"];
				this.fth.Parameters["STL_Time_Job"].Value = this.fvm[num6]["STL_Time_Job"];
				this.fth.Parameters["SALD_TimeStamp"].Value = FrmMain.pdTimeStamp;
				// SALD_ID is bound last as the key of the line being updated.
				this.fth.Parameters["SALD_ID"].Value = this.fvm[num6]["SALD_ID"];
				try
				{
					if (this.fwb)
					{
						this.fth.ExecuteNonQuery();
					}
				}
				catch (Exception exception3)
				{
					Exception E = exception3;
					RollbackWithMessage(E.Message);
				}
			}
			// Restores the normal view so bound controls show every current row again.
			this.fvm.RowStateFilter = DataViewRowState.CurrentRows;
		}

		/// <summary>
		/// Sends one fuj record. msg goes to STL_Doc_No, MsgDetail to SAL_Salesman and MsgDesc to
		/// MSG_BankBook. The other values come from form fields and fixed flags.
		/// </summary>
		private void InsertPaymentRecord(string msg, string MsgDetail, string MsgDesc)
		{
			this.fuj.Parameters["SAL_User"].Value = FrmMain.psEmployee_id;
			// fwz feeds MSG_Balance here and also MSG_FX_Rate in the branch below. fwy feeds two
			// parameters.
			this.fuj.Parameters["MSG_Balance"].Value = this.fwz;
			this.fuj.Parameters["STL_Tax_Percent"].Value = this.fwy;
			this.fuj.Parameters["MSG_Amount"].Value = this.fwy;
			// The value is sent with its sign flipped, so 12.5 becomes -12.5.
			this.fuj.Parameters["STL_LocalDiscount"].Value = this.fxc * -1.0;
			this.fuj.Parameters["STL_TXT_Code"].Value = this.gcp.Text;
			this.fuj.Parameters["SAL_Salesman"].Value = MsgDetail;
			this.fuj.Parameters["MSG_FX_Reference"].Value = this.fya;
			this.fuj.Parameters["MSG_Apply"].Value = false;
			this.fuj.Parameters["SAL_Tax_Inclusive"].Value = true;
			this.fuj.Parameters["MSG_PM"].Value = true;
			this.fuj.Parameters["MSG_BankBook"].Value = MsgDesc;
			this.fuj.Parameters["STL_Doc_No"].Value = msg;
			this.fuj.Parameters["MSG_Date"].Value = this.gcy.Value.Date;
			this.fuj.Parameters["MSG_Avoidchange"].Value = this.gbq.Value.Date;
			this.fuj.Parameters["SAL_Due_Date"].Value = this.gbr.Value.Date;
			this.fuj.Parameters["MSG_MCC"].Value = true;
			this.fuj.Parameters["STL_Location"].Value = FrmMain.pszLocation;
			this.fuj.Parameters["SALD_TimeStamp"].Value = FrmMain.pdTimeStamp;
			// Index 0 sends a rate of 0 and a NULL due date. Any other index sends fwz and gbq's
			// date, including -1 when nothing is selected.
			if (this.comboBox12.SelectedIndex != 0)
			{
				this.fuj.Parameters["MSG_FX_Rate"].Value = this.fwz;
				this.fuj.Parameters["MSG_Payment_Due"].Value = this.gbq.Value.Date;
			}
			else
			{
				this.fuj.Parameters["MSG_FX_Rate"].Value = 0;
				this.fuj.Parameters["MSG_Payment_Due"].Value = DBNull.Value;
			}
			try
			{
				if (this.fwb)
				{
					this.fuj.ExecuteNonQuery();
				}
			}
			catch (Exception exception1)
			{
				Exception E = exception1;
				RollbackWithMessage(E.Message);
			}
		}

		/// <summary>
		/// For each line in fvm's current view with a non-zero quantity, sends one fuk record
		/// tagged with docNo.
		/// </summary>
		private void UpdateLineDocuments(string docNo)
		{
			double num3 = 0.0;
			int rowNum2 = this.fvm.Count;
			int RowName2 = 0;
			if (rowNum2 > RowName2)
			{
				this.fuk.Transaction = FrmMain.pTransaction;
			}
			for (int index = 0; index < this.fvm.Count; index++)
			{
				try
				{
					// The unboxing cast succeeds only when the column holds a double. DBNull or
					// any other boxed type lands in the catch, counts as zero, and the line is
					// skipped.
					num3 = (double)this.fvm[index]["STL_Qty"];
				}
				catch
				{
					num3 = 0.0;
				}
				if (num3 == 0.0)
				{
					continue;
				}
				this.fuk.Parameters["SAL_User"].Value = FrmMain.psEmployee_id;
				this.fuk.Parameters["STL_Tax_Percent"].Value = this.fvm[index]["STL_Tax_Percent"];
				// STL_Alt_Qty receives STL_LocalAmt_Total, which ProcessStockLines stores as alt
				// quantity times converted quantity.
				this.fuk.Parameters["STL_Alt_Qty"].Value = this.fvm[index]["STL_LocalAmt_Total"];
				this.fuk.Parameters["STL_Type"].Value = this.fvm[index]["STL_Type"];
				this.fuk.Parameters["STL_TXT_Code"].Value = this.fvm[index]["STL_TXT_Code"];
				this.fuk.Parameters["SAL_ADR_Invoice_Ref_No"].Value = this.fvm[index]["SAL_ADR_Invoice_Ref_No"];
				this.fuk.Parameters["SAL_ADR_Invoice_Name"].Value = this.fvm[index]["SAL_ADR_Invoice_Name"];
				this.fuk.Parameters["STL_ST_ID"].Value = this.fvm[index]["STL_ST_ID"];
				this.fuk.Parameters["STL_UOM"].Value = this.fvm[index]["STL_UOM"];
				this.fuk.Parameters["STL_TXC_Code"].Value = this.fvm[index]["STL_TXC_Code"];
				this.fuk.Parameters["STL_Location"].Value = this.fvm[index]["STL_Location"];
				this.fuk.Parameters["STL_Delivery_Date"].Value = this.gbq.Value.Date;
				this.fuk.Parameters["SAL_Currency_Rate"].Value = this.fvn["SAL_Currency_Rate"];
				this.fuk.Parameters["SAL_Tax_Inclusive"].Value = true;
				this.fuk.Parameters["STL_Qty"].Value = this.fvm[index]["STL_Qty"];
				this.fuk.Parameters["STL_Cost"].Value = this.fvm[index]["STL_Cost"];
				this.fuk.Parameters["SAL_BED_Code"].Value = this.fxk;
				this.fuk.Parameters["STL_Cancelled"].Value = this.fvm[index]["STL_Cancelled"];
				this.fuk.Parameters["STL_LocalDiscount"].Value = this.fvm[index]["STL_LocalDiscount"];
				// Every line gets the same docNo passed in, not its own STL_Doc_No.
				this.fuk.Parameters["STL_Doc_No"].Value = docNo;
				this.fuk.Parameters["STL_Alt_UOM"].Value = this.fvm[index]["STL_Alt_UOM"];
				this.fuk.Parameters["STL_Multiple_UOM"].Value = this.fvm[index]["STL_Multiple_UOM"];
				this.fuk.Parameters["STL_Serial"].Value = this.fvm[index]["STL_Serial"];
				this.fuk.Parameters["ST_ID"].Value = this.fvm[index]["ST_ID"];
				this.fuk.Parameters["STL_TXA_Code"].Value = this.fvm[index]["STL_TXA_Code"];
				this.fuk.Parameters["STL_Test_Qty"].Value = this.fvm[index]["STL_Test_Qty"];
				this.fuk.Parameters["STLD_ID"].Value = this.fvm[index]["STLD_ID"];
				this.fuk.Parameters["STL_Time_Job"].Value = this.fvm[index]["STL_Time_Job"];

				this.fuk.Parameters["SALD_TimeStamp"].Value = FrmMain.pdTimeStamp;
				try
				{
					if (this.fwb)
					{
						this.fuk.ExecuteNonQuery();
					}
				}
				catch (Exception exception1)
				{
					Exception E = exception1;
					RollbackWithMessage(E.Message);
				}
			}
		}

		/// <summary>
		/// Walks the non-cancelled current lines. Each line with a positive quantity and a type
		/// other than "H" has its quantities converted by unit and is passed to cmdSubmit and then
		/// cmdPayin. STL_Alt_Qty and STL_LocalAmt_Total are then written back to the row. Lines
		/// with an STLD_ID also get an fuz update.
		/// </summary>
		private void ProcessStockLines()
		{
			double num1 = 0.0;
			double num3 = 0.0;
			double num6 = 0.0;
			this.fxg = 0.0;
			string str10 = "";
			string uom = "";
			string text6 = "";
			string text5 = "";
			// Cancelled may be NULL, 0 or the string 'false'. All three count as not cancelled.
			this.fvm.RowFilter = "STL_Cancelled IS NULL OR STL_Cancelled = 0 OR STL_Cancelled = 'false'";
			this.fvm.RowStateFilter = DataViewRowState.CurrentRows;
			// The count is taken once through the form's BindingContext. The edits in the loop
			// don't touch STL_Cancelled, so the filtered set keeps its size.
			int num4 = this.BindingContext[this.fvm].Count;
			if (num4 > 0)
			{
				this.ftv.Transaction = FrmMain.pTransaction;
				this.ftw.Transaction = FrmMain.pTransaction;
				this.ftx.Transaction = FrmMain.pTransaction;
				this.ftz.Transaction = FrmMain.pTransaction;
				this.fud.Transaction = FrmMain.pTransaction;
				this.fuz.Transaction = FrmMain.pTransaction;
				this.fxj = false;
			}
			for (int index1 = 0; index1 < num4; index1++)
			{
				// An empty location falls back to FrmMain.pszLocation. It is used only for the
				// cmdPayin call.
				text5 = this.fvm[index1]["STL_Location"].ToString();
				if (string.IsNullOrEmpty(text5))
				{
					text5 = FrmMain.pszLocation;
				}
				try
				{
					// As elsewhere, a non-double or DBNull quantity counts as zero, so the line
					// skips the stock calls but still reaches the fuz block.
					num1 = (double)this.fvm[index1]["STL_Qty"];
				}
				catch
				{
					num1 = 0.0;
				}
				try
				{
					num3 = (double)this.fvm[index1]["STL_Alt_Qty"];
				}
				catch
				{
					num3 = 0.0;
				}
				str10 = this.fvm[index1]["STL_Type"].ToString();
				// Lines with a zero or negative quantity, or of type "H", do not reach the stock
				// calls.
				if ((num1 > 0.0) & (str10 != "H"))
				{
					double num5 = 0.0;
					// fxh is cleared for each line before the stock calls. It is read again
					// afterwards when the alt quantity is zero.
					this.fxh = 0.0;
					uom = this.fvm[index1]["STL_UOM"].ToString();
					if ((str10 != "X") & (str10 != "M"))
					{
						// The flag must be a boxed true. DBNull or any other value leaves num5 at
						// zero, and no conversion happens.
						if (this.fvm[index1]["STL_Multiple_UOM"] is bool && (bool)this.fvm[index1]["STL_Multiple_UOM"])
						{
							num5 = FrmMain.GetBaseUnit(uom, this.fvm[index1]["STL_Alt_UOM"].ToString());
						}
						// With a factor from FrmMain.GetBaseUnit of 12, a quantity of 3 becomes 36
						// and an alt quantity of 24 becomes 2.
						if (num5 > 0.0)
						{
							num1 *= num5;
							if (num3 > 0.0)
							{
								num3 /= num5;
							}
						}
					}
					// X and M lines skip the unit conversion and look up their unit in fzz. When
					// Find returns -1, no stock call is made for the line.
					if ((str10 == "X") || (str10 == "M"))
					{
						try
						{
							num6 = (double)this.fvm[index1]["STL_Cost"];
						}
						catch
						{
							num6 = 0.0;
						}
						int newRecord = this.fzz.Find(uom);
						if (newRecord != -1)
						{
							// When the alt unit matches fzz, the quantity and cost are passed in
							// order.
							if (this.fvm[index1]["STL_Alt_UOM"].ToString().Trim() == this.fzz[newRecord]["STL_Alt_UOM"].ToString().Trim())
							{
								if (this.fwb)
								{
									cmdSubmit(num1, num6, num3, uom);
								}
								// fwb is read again before cmdPayin, so if it turns false after cmdSubmit,
								// cmdPayin is not run.
								if (this.fwb)
								{
									cmdPayin(num1, num6, text5, uom);
								}
							}
							else
							{
								if (this.fwb)
								{
									// When the alt unit differs, the quantity and cost swap places
									// and the alt quantity is rescaled. With alt 10, qty 4 and
									// cost 8, this gives round(40 / 8) = 5 at FrmMain.piDecimalC
									// places. Double division does not throw on a zero cost.
									cmdSubmit(num6, num1, Math.Round((num3 * num1) / num6, FrmMain.piDecimalC), uom);
								}
								if (this.fwb)
								{
									cmdPayin(num6, num1, text5, uom);
								}
							}
						}
					}
					else
					{
						// All other types pass a cost of zero.
						if (this.fwb)
						{
							cmdSubmit(num1, 0.0, num3, uom);
						}
						if (this.fwb)
						{
							cmdPayin(num1, 0.0, text5, uom);
						}
					}
					// An alt quantity of zero is replaced by fxh, and the row is updated to match.
					if (num3 == 0.0)
					{
						num3 = this.fxh;
						this.fvm[index1]["STL_Alt_Qty"] = this.fxh;
					}
					// The product uses the converted values, so 36 × 2 = 72 in the example above.
					this.fvm[index1]["STL_LocalAmt_Total"] = num3 * num1;
					this.fvm[index1].EndEdit();
				}
				// This block runs for every filtered row, whatever its quantity or type. Unlike
				// the other writes, it is not checked against fwb, and any exception is swallowed,
				// including one from a non-numeric STLD_ID.
				text6 = this.fvm[index1]["STLD_ID"].ToString();
				if (!string.IsNullOrEmpty(text6))
				{
					try
					{
						// STL_UTax receives the row's STL_Qty as stored, not the converted num1.
						this.fuz.Parameters["STL_UTax"].Value = this.fvm[index1]["STL_Qty"];
						this.fuz.Parameters["SALD_ID"].Value = int.Parse(text6);
						this.fuz.ExecuteNonQuery();
					}
					catch { }
				}
			}
			// Only the row filter is cleared. RowStateFilter stays at CurrentRows.
			this.fvm.RowFilter = "";
		}

		/// <summary>
		/// Sends one fue record for every row in fvm's current view, including zero-quantity rows.
		/// It computes the quantity in base units into STL_Local_Qty.
		/// </summary>
		private void InsertDeliveryLines()
		{
			double num1 = 0.0;
			double newRecord = 0.0;
			double num3 = 0.0;
			bool flag1 = false;
			int num4;
			// The count reflects whatever filters fvm carries when this method is called.
			int num5 = this.BindingContext[this.fvm].Count;
			if (num5 > 0)
			{
				this.fue.Transaction = FrmMain.pTransaction;
			}
			for (int index = 0; index < num5; index++)
			{
				try
				{
					num1 = (double)this.fvm[index]["STL_Qty"];
				}
				catch
				{
					num1 = 0.0;
				}
				try
				{
					num3 = (double)this.fvm[index]["STL_Alt_Qty"];
				}
				catch
				{
					num3 = 0.0;
				}
				// For X and M lines, a matching alt unit in fzz gives the quantity, a different
				// alt unit gives the cost, and no match gives the quantity. These casts are not
				// wrapped, so a non-double value throws out of the method.
				if ((this.fvm[index]["STL_Type"].ToString() == "X") || (this.fvm[index]["STL_Type"].ToString() == "M"))
				{
					num4 = this.fzz.Find(this.fvm[index]["STL_UOM"].ToString());
					if (num4 != -1)
					{
						if (this.fvm[index]["STL_Alt_UOM"].ToString().Trim() == this.fzz[num4]["STL_Alt_UOM"].ToString().Trim())
						{
							newRecord = (double)this.fvm[index]["STL_Qty"];
						}
						else
						{
							newRecord = (double)this.fvm[index]["STL_Cost"];
						}
					}
					else
					{
						newRecord = (double)this.fvm[index]["STL_Qty"];
					}
				}
				else
				{
					try
					{
						// A DBNull or non-bool flag fails the cast and counts as false.
						flag1 = (bool)this.fvm[index]["STL_Multiple_UOM"];
					}
					catch
					{
						flag1 = false;
					}
					if (flag1)
					{
						// With a quantity of 3 and a GetBaseUnit factor of 12, STL_Local_Qty is
						// 36.
						newRecord = num1 * FrmMain.GetBaseUnit(this.fvm[index]["STL_UOM"].ToString(), this.fvm[index]["STL_Alt_UOM"].ToString().Trim());
					}
					else
					{
						newRecord = (double)this.fvm[index]["STL_Qty"];
					}
				}
				this.fue.Parameters["SAL_User"].Value = FrmMain.psEmployee_id;
				// STL_Tax_Percent receives quantity times alt quantity. With 3 and 24 that is 72.
				this.fue.Parameters["STL_Tax_Percent"].Value = num1 * num3;
				this.fue.Parameters["STL_Alt_Qty"].Value = this.fvm[index]["STL_Alt_Qty"];
				this.fue.Parameters["STL_TXT_Code"].Value = this.fvm[index]["STL_TXT_Code"];
				this.fue.Parameters["SAL_ADR_Invoice_Ref_No"].Value = this.fvm[index]["SAL_ADR_Invoice_Ref_No"];
				this.fue.Parameters["SAL_ADR_Invoice_Name"].Value = this.fvm[index]["SAL_ADR_Invoice_Name"];
				this.fue.Parameters["STL_ST_ID"].Value = this.fvm[index]["STL_ST_ID"];
				this.fue.Parameters["STL_UOM"].Value = this.fvm[index]["STL_UOM"];
				this.fue.Parameters["STL_TXC_Code"].Value = this.fvm[index]["STL_TXC_Code"];
				this.fue.Parameters["STL_Location"].Value = this.fvm[index]["STL_Location"];
				this.fue.Parameters["STLD_Delivery_Date"].Value = this.gbq.Value.Date;
				this.fue.Parameters["STLD_Currency_Rate"].Value = this.fvn["SAL_Currency_Rate"];
				this.fue.Parameters["SAL_Tax_Inclusive"].Value = true;
				this.fue.Parameters["STL_Qty"].Value = this.fvm[index]["STL_Qty"];
				this.fue.Parameters["STL_Cost"].Value = this.fvm[index]["STL_Cost"];
				this.fue.Parameters["STL_Local_Qty"].Value = newRecord;
				// STLD_Location, STL_Line_No and STL_TXA_Code are fixed literals, not values from
				// the row.
				this.fue.Parameters["STLD_Location"].Value = "H";
				this.fue.Parameters["STL_Cancelled"].Value = this.fvm[index]["STL_Cancelled"];
				this.fue.Parameters["STL_LocalDiscount"].Value = this.fvm[index]["STL_LocalDiscount"];
				this.fue.Parameters["STL_Description"].Value = this.fzx.Text;
				this.fue.Parameters["STL_Alt_UOM"].Value = this.fvm[index]["STL_Alt_UOM"];
				this.fue.Parameters["STL_Multiple_UOM"].Value = this.fvm[index]["STL_Multiple_UOM"];
				// STL_Serial receives the row's STL_Alt_Qty.
				this.fue.Parameters["STL_Serial"].Value = this.fvm[index]["STL_Alt_Qty"];
				this.fue.Parameters["STL_Type"].Value = this.fvm[index]["STL_Type"];
				this.fue.Parameters["ST_ID"].Value = this.fvm[index]["ST_ID"];
				this.fue.Parameters["STL_Line_No"].Value = 0;
				this.fue.Parameters["STL_TXA_Code"].Value = "LO_CAL_5P";
				this.fue.Parameters["STL_Test_Qty"].Value = this.fvm[index]["STL_Test_Qty"];
				this.fue.Parameters["STLD_ID"].Value = this.fvm[index]["STLD_ID"];
				this.fue.Parameters["STL_Time_Job"].Value = this.fvm[index]["STL_Time_Job"];
				this.fue.Parameters["STL_Delivery_OrderID"].Value = this.fvn["SAL_Currency_Rate"];

				// Every insert in one save carries the same FrmMain.pdTimeStamp as the header.
				this.fue.Parameters["SALD_TimeStamp"].Value = FrmMain.pdTimeStamp;
				try
				{
					if (this.fwb)
					{
						this.fue.ExecuteNonQuery();
					}
				}
				catch (Exception exception1)
				{
					Exception E = exception1;
					RollbackWithMessage(E.Message);
				}
			}
		}

	}
}
