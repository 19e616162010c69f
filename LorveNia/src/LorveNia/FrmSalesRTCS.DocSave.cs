/*
 * Saves a document header row (ajvp) and its line rows (ajvo) through prepared commands inside
 * FrmMain.pTransaction, then posts the document and its lines with further commands. DocSave first
 * compares the header's stored timestamp with the one loaded into ajvp; on a mismatch it clears
 * ajvy, rolls back and cancels. ajvy is shared state: the header, line, posting and stock-update
 * writes here run only while it is true. The ajvb quantity updates in DocTotalCalculation and
 * UpdateSalesIN do not check it and swallow their errors. DocTotalCalculation fills the column
 * keyed 63631, which DocDetailExecution later sends as the line amount.
 */
using System;
using System.Windows.Forms;

using System.Data;


namespace LorveNia
{
	public partial class FrmSalesRTCS : MDIForm
	{
		#region "Functions  "
		private void DocSave()
		{
			// Both stamps start as the current time, so when no stored row is found the two
			// usually format to the same second and the save goes ahead.
			DateTime dteStamp1 = DateTime.Now;
			DateTime dteStamp0 = DateTime.Now;
			string dbcmd = string.Empty;
			string keyDte = string.Empty;
			string runExec = string.Empty;

			// ajux runs inside the shared transaction and reads the stored row for this AutoID.
			// Its first column is compared with the stamp held in the header row.
			ajux.Transaction = FrmMain.pTransaction;
			ajux.Parameters["AutoID"].Value = ajvp["AutoID"];
			ajvj = ajux.ExecuteReader();
			if (ajvj.Read())
			{
				try
				{
					// If the cast or the read fails (for example a null stamp or a missing
					// column), the catch makes both stamps equal, so that failure never blocks the
					// save.
					dteStamp0 = (DateTime)(ajvp["MOBTimeStamp"]);
					dteStamp1 = ajvj.GetDateTime(0);
					ajvj["Employee_Id"].ToString().Trim();
				}
				catch
				{
					dteStamp1 = dteStamp0;
				}
			}
			ajvj.Close();
			// Only the time of day to the second is compared, because the date is not part of the
			// format. For example, 10:15:30.250 and 10:15:30.900 both become "10:15:30 AM" and
			// count as equal.
			keyDte = dteStamp1.ToString("h:mm:ss tt");
			runExec = dteStamp0.ToString("h:mm:ss tt");

			// The editor values are copied into the header row and committed with EndEdit, so the
			// parameter loop below reads the values the user sees.
			ajvp["DocDate"] = akbj.Value.Date;
			ajvp["TaxInclusive"] = akbz.Checked;
			ajvp["InvDate"] = akbk.Value.Date;
			ajvp["QuoteDate"] = akcq.Value.Date;
			ajvp["DocStatus"] = ajxg;
			ajvp["GroupCurrencyRate"] = ajxe;
			ajvp.EndEdit();

			ajtq.Parameters["Employee_Id"].Value = FrmMain.psEmployee_id;
			ajtq.Parameters["TaxInclusive"].Value = akbz.Checked;
			ajtq.Parameters["TransType"].Value = ajxi;
			ajtq.Parameters[bv.axad(20400)].Value = ajvp[bv.axad(20400)];
			ajtq.Parameters["CostCtrId"].Value = ajvp["CostCtrId"];
			ajtq.Parameters[bv.axad(16512)].Value = ajvp[bv.axad(16512)];
			ajtq.Parameters[bv.axad(16555)].Value = ajvp[bv.axad(16555)];
			ajtq.Parameters[bv.axad(20099)].Value = ajvp[bv.axad(20099)];
			ajtq.Parameters["InvDate"].Value = ajvp["InvDate"];
			ajtq.Parameters[bv.axad(20122)].Value = ajvp[bv.axad(20122)];
			ajtq.Parameters[bv.axad(32867)].Value = ajvp[bv.axad(32867)];
			ajtq.Parameters["QuoteDate"].Value = ajvp["QuoteDate"];
			ajtq.Parameters[bv.axad(16780)].Value = ajvp[bv.axad(16780)];
			ajtq.Parameters[bv.axad(57328)].Value = ajvp[bv.axad(57328)];
			ajtq.Parameters[bv.axad(20221)].Value = ajvp[bv.axad(20221)];
			ajtq.Parameters["Transfered"].Value = ajvp["Transfered"];
			ajtq.Parameters[bv.axad(18120)].Value = ajvp[bv.axad(18120)];
			ajtq.Parameters[bv.axad(18031)].Value = ajvp[bv.axad(18031)];
			ajtq.Parameters[bv.axad(20014)].Value = ajvp[bv.axad(20014)];
			ajtq.Parameters[bv.axad(20189)].Value = ajvp[bv.axad(20189)];
			ajtq.Parameters["DocDate"].Value = ajvp["DocDate"];
			ajtq.Parameters[bv.axad(57317)].Value = ajvp[bv.axad(57317)];
			ajtq.Parameters[bv.axad(19669)].Value = ajvp[bv.axad(19669)];
			ajtq.Parameters[bv.axad(33326)].Value = ajvp[bv.axad(33326)];
			ajtq.Parameters[bv.axad(18874)].Value = ajvp[bv.axad(18874)];
			ajtq.Parameters["DocStatus"].Value = ajvp["DocStatus"];
			ajtq.Parameters[bv.axad(19586)].Value = ajvp[bv.axad(19586)];
			ajtq.Parameters[bv.axad(20449)].Value = ajvp[bv.axad(20449)];
			ajtq.Parameters[bv.axad(20466)].Value = ajvp[bv.axad(20466)];
			ajtq.Parameters[bv.axad(20431)].Value = ajvp[bv.axad(20431)];
			ajtq.Parameters[bv.axad(20351)].Value = ajvp[bv.axad(20351)];
			ajtq.Parameters[bv.axad(20298)].Value = ajvp[bv.axad(20298)];
			ajtq.Parameters[bv.axad(20372)].Value = ajvp[bv.axad(20372)];
			ajtq.Parameters[bv.axad(20225)].Value = ajvp[bv.axad(20225)];
			ajtq.Parameters[bv.axad(35895)].Value = ajvp[bv.axad(35895)];
			ajtq.Parameters[bv.axad(20443)].Value = ajvp[bv.axad(20443)];
			ajtq.Parameters[bv.axad(57232)].Value = ajvp[bv.axad(57232)];
			ajtq.Parameters[bv.axad(19620)].Value = ajvp[bv.axad(19620)];
			ajtq.Parameters[bv.axad(20277)].Value = ajvp[bv.axad(20277)];
			ajtq.Parameters[bv.axad(16761)].Value = ajvp[bv.axad(16761)];
			ajtq.Parameters["GroupCurrencyRate"].Value = ajvp["GroupCurrencyRate"];
			ajtq.Parameters[bv.axad(17250)].Value = ajvp[bv.axad(17250)];
			ajtq.Parameters[bv.axad(16814)].Value = ajvp[bv.axad(16814)];
			ajtq.Parameters[bv.axad(18092)].Value = ajvp[bv.axad(18092)];
			ajtq.Parameters[bv.axad(20148)].Value = ajvp[bv.axad(20148)];
			ajtq.Parameters[bv.axad(19073)].Value = ajvp[bv.axad(19073)];
			ajtq.Parameters[bv.axad(33737)].Value = ajvp[bv.axad(33737)];
			ajtq.Parameters[bv.axad(33685)].Value = ajvp[bv.axad(33685)];
			ajtq.Parameters[bv.axad(33542)].Value = ajvp[bv.axad(33542)];
			ajtq.Parameters[bv.axad(57267)].Value = ajvp[bv.axad(57267)];
			ajtq.Parameters[bv.axad(57256)].Value = ajvp[bv.axad(57256)];
			ajtq.Parameters[bv.axad(57249)].Value = ajvp[bv.axad(57249)];
			// The new stamp comes from FrmMain.pdTimeStamp, not from the row, so a later save
			// compares against this value.
			ajtq.Parameters["MOBTimeStamp"].Value = FrmMain.pdTimeStamp;
			ajtq.Parameters["AutoID"].Value = ajvp["AutoID"];

			// The return here skips the rollback below. Database errors only go to RollbackWithMessage and don't
			// stop the caller.
			if (keyDte == runExec)
			{
				try
				{
					if (ajvy)
						ajtq.ExecuteNonQuery();
				}
				catch (Exception dbError)
				{
					RollbackWithMessage(dbError.Message);
				}
				return;
			}

			// On a mismatch the user sees the error word looked up through FrmMain.GetWord, and
			// nothing is written for the header.
			MessageBox.Show(FrmMain.GetWord(bv.axad(63548)) + ":" + dbcmd, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			try
			{
				// ajvy is cleared before the rollback, so every write here that checks it is
				// skipped in later calls, even if Rollback throws.
				ajvy = false;
				FrmMain.pTransaction.Rollback();
			}
			catch
			{
				//~ No action.
			}
			// CustomerCancel runs whether or not the rollback succeeded, because the catch above
			// swallows any rollback error.
			CustomerCancel();
		}

		/// <summary>
		/// Lines are written in three passes over the same view: deletes, then inserts, then
		/// updates. Each pass switches RowStateFilter so that ajvo shows only rows in that state.
		/// </summary>
		private void DocDtlSave()
		{
			ajvo.RowStateFilter = DataViewRowState.Deleted;
			int rowCount = ajvo.Count;
			// The transaction is attached only when the pass has rows. An empty pass leaves the
			// command untouched and runs no loop.
			if (rowCount > 0)
				ajtj.Transaction = FrmMain.pTransaction;
			for (int r = 0; r < ajvo.Count; r++)
			{
				// For rows shown under the Deleted filter, the DataRowView returns original
				// values, so the AutoID of a removed line is still readable here.
				ajtj.Parameters["AutoID"].Value = ajvo[r]["AutoID"];
				try
				{
					if (ajvy)
						ajtj.ExecuteNonQuery();
				}
				catch (Exception dbError)
				{
					RollbackWithMessage(dbError.Message);
				}
			}
			string cczCtrId = "";
			// Added rows that are edited below keep their Added state, so they stay in this
			// filtered view and the index r stays valid during the loop.
			ajvo.RowStateFilter = DataViewRowState.Added;
			if (ajvo.Count > 0)
				ajth.Transaction = FrmMain.pTransaction;
			for (int r = 0; r < ajvo.Count; r++)
			{
				try
				{
					cczCtrId = ajvo[r]["CostCtrId"].ToString().Trim();
				}
				catch
				{
					cczCtrId = "";
				}
				// A blank or unreadable line cost centre is replaced with the header's CostCtrId
				// before its parameter is set. For example, a new line with an empty CostCtrId is
				// inserted with the header's value.
				if (string.IsNullOrEmpty(cczCtrId))
				{
					ajvo[r]["CostCtrId"] = ajvp["CostCtrId"];
					ajvo[r].EndEdit();
				}
				ajth.Parameters["Employee_Id"].Value = FrmMain.psEmployee_id;
				ajth.Parameters[bv.axad(18336)].Value = ajvo[r][bv.axad(18336)];
				ajth.Parameters[bv.axad(33032)].Value = ajvo[r][bv.axad(33032)];
				ajth.Parameters[bv.axad(4525)].Value = ajvo[r][bv.axad(4525)];
				ajth.Parameters[bv.axad(16512)].Value = ajvo[r][bv.axad(16512)];
				ajth.Parameters[bv.axad(16555)].Value = ajvo[r][bv.axad(16555)];
				ajth.Parameters[bv.axad(4542)].Value = ajvo[r][bv.axad(4542)];
				ajth.Parameters[bv.axad(53514)].Value = ajvo[r][bv.axad(53514)];
				ajth.Parameters[bv.axad(53507)].Value = ajvo[r][bv.axad(53507)];
				ajth.Parameters["UnitCode"].Value = ajvo[r]["UnitCode"];
				ajth.Parameters["LocationCode"].Value = ajvo[r]["LocationCode"];
				// The date parameter comes from the akbj picker, not from the line, so every
				// inserted line carries the header's document date.
				ajth.Parameters[bv.axad(18471)].Value = akbj.Value.Date;
				// On insert, the value keyed 18031 comes from the header row. The update pass
				// below takes the same key from the line itself.
				ajth.Parameters[bv.axad(18031)].Value = ajvp[bv.axad(18031)];
				ajth.Parameters[bv.axad(33428)].Value = ajvo[r][bv.axad(33428)];
				// Every inserted or updated line is written with Transfered set to false, whatever
				// the row holds.
				ajth.Parameters["Transfered"].Value = false;
				ajth.Parameters["DocQty"].Value = ajvo[r]["DocQty"];
				ajth.Parameters[bv.axad(16636)].Value = ajvo[r][bv.axad(16636)];
				ajth.Parameters[bv.axad(18874)].Value = ajvo[r][bv.axad(18874)];
				ajth.Parameters[bv.axad(17071)].Value = ajvo[r][bv.axad(17071)];
				ajth.Parameters[bv.axad(18322)].Value = ajvo[r][bv.axad(18322)];
				ajth.Parameters[bv.axad(53563)].Value = ajvo[r][bv.axad(53563)];
				// DocStatus comes from ajxg, the same value DocSave stores in the header, so lines
				// and header share one status.
				ajth.Parameters["DocStatus"].Value = ajxg;
				ajth.Parameters[bv.axad(17250)].Value = ajvo[r][bv.axad(17250)];
				ajth.Parameters[bv.axad(17172)].Value = ajvo[r][bv.axad(17172)];
				ajth.Parameters[bv.axad(53548)].Value = ajvo[r][bv.axad(53548)];
				ajth.Parameters[bv.axad(53722)].Value = ajvo[r][bv.axad(53722)];
				ajth.Parameters[bv.axad(18361)].Value = ajvo[r][bv.axad(18361)];
				ajth.Parameters[bv.axad(19774)].Value = ajvo[r][bv.axad(19774)];
				ajth.Parameters[bv.axad(33108)].Value = ajvo[r][bv.axad(33108)];
				ajth.Parameters[bv.axad(19815)].Value = ajvo[r][bv.axad(19815)];
				ajth.Parameters[bv.axad(19751)].Value = ajvo[r][bv.axad(19751)];
				ajth.Parameters[bv.axad(17936)].Value = ajvo[r][bv.axad(17936)];
				ajth.Parameters["CostCtrId"].Value = ajvo[r]["CostCtrId"];
				ajth.Parameters[bv.axad(53712)].Value = ajvo[r][bv.axad(53712)];
				ajth.Parameters[bv.axad(33656)].Value = ajvo[r][bv.axad(33656)];
				ajth.Parameters["MOBTimeStamp"].Value = FrmMain.pdTimeStamp;
				try
				{
					if (ajvy)
						ajth.ExecuteNonQuery();
				}
				catch (Exception dbError)
				{
					RollbackWithMessage(dbError.Message);
				}
			}
			// ModifiedCurrent shows the current values of edited rows. AutoID selects which stored
			// line the update hits.
			ajvo.RowStateFilter = DataViewRowState.ModifiedCurrent;
			if (ajvo.Count > 0)
				ajtk.Transaction = FrmMain.pTransaction;
			for (int r = 0; r < ajvo.Count; r++)
			{
				ajtk.Parameters["Employee_Id"].Value = FrmMain.psEmployee_id;
				ajtk.Parameters[bv.axad(18336)].Value = ajvo[r][bv.axad(18336)];
				ajtk.Parameters[bv.axad(33032)].Value = ajvo[r][bv.axad(33032)];
				ajtk.Parameters[bv.axad(4525)].Value = ajvo[r][bv.axad(4525)];
				ajtk.Parameters[bv.axad(16512)].Value = ajvo[r][bv.axad(16512)];
				ajtk.Parameters[bv.axad(16555)].Value = ajvo[r][bv.axad(16555)];
				ajtk.Parameters[bv.axad(4542)].Value = ajvo[r][bv.axad(4542)];
				ajtk.Parameters[bv.axad(53514)].Value = ajvo[r][bv.axad(53514)];
				ajtk.Parameters[bv.axad(53507)].Value = ajvo[r][bv.axad(53507)];
				ajtk.Parameters["LocationCode"].Value = ajvo[r]["LocationCode"];
				ajtk.Parameters["UnitCode"].Value = ajvo[r]["UnitCode"];
				ajtk.Parameters[bv.axad(18471)].Value = akbj.Value.Date;
				ajtk.Parameters[bv.axad(18031)].Value = ajvo[r][bv.axad(18031)];
				ajtk.Parameters[bv.axad(33428)].Value = ajvo[r][bv.axad(33428)];
				ajtk.Parameters["Transfered"].Value = false;
				ajtk.Parameters["DocQty"].Value = ajvo[r]["DocQty"];
				ajtk.Parameters[bv.axad(16636)].Value = ajvo[r][bv.axad(16636)];
				ajtk.Parameters[bv.axad(18874)].Value = ajvo[r][bv.axad(18874)];
				ajtk.Parameters[bv.axad(17071)].Value = ajvo[r][bv.axad(17071)];
				ajtk.Parameters[bv.axad(18322)].Value = ajvo[r][bv.axad(18322)];
				ajtk.Parameters[bv.axad(53563)].Value = ajvo[r][bv.axad(53563)];
				ajtk.Parameters["DocStatus"].Value = ajxg;
				ajtk.Parameters[bv.axad(17250)].Value = ajvo[r][bv.axad(17250)];
				ajtk.Parameters[bv.axad(17172)].Value = ajvo[r][bv.axad(17172)];
				ajtk.Parameters[bv.axad(53548)].Value = ajvo[r][bv.axad(53548)];
				ajtk.Parameters[bv.axad(53722)].Value = ajvo[r][bv.axad(53722)];
				ajtk.Parameters[bv.axad(18361)].Value = ajvo[r][bv.axad(18361)];
				ajtk.Parameters[bv.axad(19774)].Value = ajvo[r][bv.axad(19774)];
				ajtk.Parameters[bv.axad(33108)].Value = ajvo[r][bv.axad(33108)];
				ajtk.Parameters[bv.axad(19815)].Value = ajvo[r][bv.axad(19815)];
				ajtk.Parameters[bv.axad(19751)].Value = ajvo[r][bv.axad(19751)];
				ajtk.Parameters[bv.axad(17936)].Value = ajvo[r][bv.axad(17936)];
				ajtk.Parameters["CostCtrId"].Value = ajvo[r]["CostCtrId"];
				ajtk.Parameters[bv.axad(53712)].Value = ajvo[r][bv.axad(53712)];
				ajtk.Parameters[bv.axad(33656)].Value = ajvo[r][bv.axad(33656)];
				ajtk.Parameters["MOBTimeStamp"].Value = FrmMain.pdTimeStamp;
				ajtk.Parameters["AutoID"].Value = ajvo[r]["AutoID"];
				try
				{
					if (ajvy)
						ajtk.ExecuteNonQuery();
				}
				catch (Exception dbError)
				{
					RollbackWithMessage(dbError.Message);
				}
			}
			// Restoring CurrentRows returns the view to normal display after the three passes.
			ajvo.RowStateFilter = DataViewRowState.CurrentRows;
		}

		/// <summary>
		/// Posts one record for the whole document through ajuj. The amount ajwy is sent negated,
		/// and the caller supplies the reference and status.
		/// </summary>
		private void DocExecution(string UpdRefno, string status)
		{
			ajuj.Parameters["Employee_Id"].Value = FrmMain.psEmployee_id;
			// The parameters keyed 36619 and 33350 both receive ajwv here, and those keyed 18336
			// and 63532 both receive ajwu.
			ajuj.Parameters[bv.axad(36619)].Value = ajwv;
			ajuj.Parameters[bv.axad(18336)].Value = ajwu;
			ajuj.Parameters[bv.axad(63532)].Value = ajwu;
			// For example, ajwy = 150 is sent as -150 here, while DocReverseExecution sends +150
			// on the same parameter.
			ajuj.Parameters[bv.axad(17172)].Value = ajwy * -1;
			ajuj.Parameters[bv.axad(4525)].Value = akcn.Text;
			ajuj.Parameters["TransType"].Value = ajxi;
			ajuj.Parameters[bv.axad(42904)].Value = ajxt;
			ajuj.Parameters[bv.axad(63704)].Value = false;
			ajuj.Parameters["Transfered"].Value = true;
			ajuj.Parameters[bv.axad(63697)].Value = true;
			ajuj.Parameters[bv.axad(63693)].Value = status;
			ajuj.Parameters[bv.axad(53548)].Value = UpdRefno;
			ajuj.Parameters[bv.axad(41169)].Value = akcq.Value.Date;
			ajuj.Parameters[bv.axad(57223)].Value = akbj.Value.Date;
			ajuj.Parameters["InvDate"].Value = akbk.Value.Date;
			ajuj.Parameters[bv.axad(63739)].Value = true;
			ajuj.Parameters["LocationCode"].Value = FrmMain.pszLocation;
			ajuj.Parameters["MOBTimeStamp"].Value = FrmMain.pdTimeStamp;
			ajuj.Parameters[bv.axad(33350)].Value = ajwv;
			ajuj.Parameters[bv.axad(57324)].Value = akbj.Value.Date;
			try
			{
				if (ajvy)
					ajuj.ExecuteNonQuery();
			}
			catch (Exception dbError)
			{
				RollbackWithMessage(dbError.Message);
			}
		}

		/// <summary>
		/// Uses the same ajuj command as DocExecution with several values flipped: a positive
		/// amount, ajxu instead of ajxt, false for the flag keyed 63697, the status text from ajzq,
		/// and 0 and DBNull for the keys 33350 and 57324.
		/// </summary>
		private void DocReverseExecution(string UpdRefno)
		{
			ajuj.Parameters["Employee_Id"].Value = FrmMain.psEmployee_id;
			ajuj.Parameters[bv.axad(36619)].Value = ajwv;
			ajuj.Parameters[bv.axad(18336)].Value = ajwu;
			ajuj.Parameters[bv.axad(63532)].Value = ajwu;
			ajuj.Parameters[bv.axad(17172)].Value = ajwy;
			// The text parameter joins akcn.Text and akdg.Text with a looked-up separator, where
			// DocExecution sends akcn.Text alone.
			ajuj.Parameters[bv.axad(4525)].Value = akcn.Text + bv.axad(63511) + akdg.Text;
			ajuj.Parameters["TransType"].Value = ajxi;
			ajuj.Parameters[bv.axad(42904)].Value = ajxu;
			ajuj.Parameters[bv.axad(63704)].Value = false;
			ajuj.Parameters["Transfered"].Value = true;
			ajuj.Parameters[bv.axad(63697)].Value = false;
			ajuj.Parameters[bv.axad(63693)].Value = ajzq.Text;
			ajuj.Parameters[bv.axad(53548)].Value = UpdRefno;
			ajuj.Parameters[bv.axad(41169)].Value = akcq.Value.Date;
			ajuj.Parameters[bv.axad(57223)].Value = akbj.Value.Date;
			ajuj.Parameters["InvDate"].Value = akbk.Value.Date;
			ajuj.Parameters[bv.axad(63739)].Value = true;
			ajuj.Parameters["LocationCode"].Value = FrmMain.pszLocation;
			ajuj.Parameters["MOBTimeStamp"].Value = FrmMain.pdTimeStamp;
			ajuj.Parameters[bv.axad(33350)].Value = 0;
			ajuj.Parameters[bv.axad(57324)].Value = DBNull.Value;
			try
			{
				if (ajvy)
					ajuj.ExecuteNonQuery();
			}
			catch (Exception dbError)
			{
				RollbackWithMessage(dbError.Message);
			}
		}

		/// <summary>
		/// Posts each line with a nonzero quantity through ajuk. The caller's UpdRefno, pDocRef and
		/// status are stamped on every line instead of the line's own values.
		/// </summary>
		private void DocDetailExecution(string UpdRefno, string pDocRef, string status)
		{
			// The count comes from the binding context's currency manager for ajvo, so it follows
			// the view's current RowFilter and RowStateFilter.
			int rowCount = this.BindingContext[ajvo].Count;
			if (rowCount > 0)
				ajuk.Transaction = FrmMain.pTransaction;
			for (int r = 0; r < rowCount; r++)
			{
				double dblQuote;
				try
				{
					// The unboxing cast succeeds only for a boxed double. A null or other numeric
					// type throws, becomes 0, and the line is skipped by the check below.
					dblQuote = (double)ajvo[r]["DocQty"];
				}
				catch
				{
					dblQuote = 0;
				}
				if (dblQuote == 0)
					continue;
				ajuk.Parameters["Employee_Id"].Value = FrmMain.psEmployee_id;
				ajuk.Parameters[bv.axad(18336)].Value = ajvo[r][bv.axad(18336)];
				// The amount parameter keyed 33032 takes the line's column keyed 63631, which
				// DocTotalCalculation fills as quantity times value.
				ajuk.Parameters[bv.axad(33032)].Value = ajvo[r][bv.axad(63631)];
				ajuk.Parameters[bv.axad(33108)].Value = ajvo[r][bv.axad(33108)];
				ajuk.Parameters[bv.axad(4525)].Value = ajvo[r][bv.axad(4525)];
				ajuk.Parameters[bv.axad(16512)].Value = ajvo[r][bv.axad(16512)];
				ajuk.Parameters[bv.axad(16555)].Value = ajvo[r][bv.axad(16555)];
				ajuk.Parameters[bv.axad(19815)].Value = ajvo[r][bv.axad(19815)];
				ajuk.Parameters[bv.axad(4542)].Value = ajvo[r][bv.axad(4542)];
				ajuk.Parameters[bv.axad(53514)].Value = ajvo[r][bv.axad(53514)];
				ajuk.Parameters["LocationCode"].Value = ajvo[r]["LocationCode"];
				ajuk.Parameters[bv.axad(18471)].Value = akbj.Value.Date;
				ajuk.Parameters[bv.axad(18031)].Value = pDocRef;
				// Lines posted here are marked Transfered = true, unlike the false written by
				// DocDtlSave.
				ajuk.Parameters["Transfered"].Value = true;
				ajuk.Parameters["DocQty"].Value = ajvo[r]["DocQty"];
				ajuk.Parameters[bv.axad(16636)].Value = ajvo[r][bv.axad(16636)];
				ajuk.Parameters["DocStatus"].Value = status;
				ajuk.Parameters[bv.axad(17250)].Value = ajvo[r][bv.axad(17250)];
				ajuk.Parameters[bv.axad(17172)].Value = ajvo[r][bv.axad(17172)];
				ajuk.Parameters[bv.axad(53548)].Value = UpdRefno;
				ajuk.Parameters["UnitCode"].Value = ajvo[r]["UnitCode"];
				ajuk.Parameters[bv.axad(53722)].Value = ajvo[r][bv.axad(53722)];
				ajuk.Parameters[bv.axad(18361)].Value = ajvo[r][bv.axad(18361)];
				ajuk.Parameters["CostCtrId"].Value = ajvo[r]["CostCtrId"];
				ajuk.Parameters[bv.axad(53507)].Value = ajvo[r][bv.axad(53507)];
				ajuk.Parameters[bv.axad(17936)].Value = ajvo[r][bv.axad(17936)];
				ajuk.Parameters[bv.axad(53712)].Value = ajvo[r][bv.axad(53712)];
				ajuk.Parameters[bv.axad(33656)].Value = ajvo[r][bv.axad(33656)];
				ajuk.Parameters["MOBTimeStamp"].Value = FrmMain.pdTimeStamp;
				try
				{
					if (ajvy)
						ajuk.ExecuteNonQuery();
				}
				catch (Exception dbError)
				{
					RollbackWithMessage(dbError.Message);
				}
			}
		}

		/// <summary>
		/// Recalculates each filtered line's value from its quantity in base units. It calls subUpdateTransferTable
		/// and subUpdateWhsTable for the stock postings, then pushes DocQty to the row referenced by the line's
		/// id column.
		/// </summary>
		private void DocTotalCalculation()
		{
			// totPrice holds the line's DocQty, converted to base units when a conversion applies.
			// totQty holds the column keyed 33032, divided by the same factor.
			double totPrice = 0;
			double dblCost = 0;
			double totQty = 0;
			ajxc = 0;
			int rowCount, rw;
			string unitCde = "", itemId = "", stkUnitCde = "";
			// The view is narrowed by a looked-up row filter over current rows. The filter is
			// cleared at the end, but RowStateFilter stays at CurrentRows.
			ajvo.RowFilter = bv.axad(563254);
			ajvo.RowStateFilter = DataViewRowState.CurrentRows;
			rowCount = this.BindingContext[ajvo].Count;
			if (rowCount > 0)
			{
				// All six commands join the shared transaction only when at least one line passes
				// the filter.
				ajtv.Transaction = FrmMain.pTransaction;
				ajtw.Transaction = FrmMain.pTransaction;
				ajtx.Transaction = FrmMain.pTransaction;
				ajtz.Transaction = FrmMain.pTransaction;
				ajud.Transaction = FrmMain.pTransaction;
				ajvb.Transaction = FrmMain.pTransaction;
				ajxf = false;
			}
			for (int I = 0; I < rowCount; I++)
			{
				// A line without its own LocationCode posts stock against FrmMain.pszLocation.
				stkUnitCde = ajvo[I]["LocationCode"].ToString();
				if (string.IsNullOrEmpty(stkUnitCde))
					stkUnitCde = FrmMain.pszLocation;
				try
				{
					totPrice = (double)ajvo[I]["DocQty"];
				}
				catch
				{
					totPrice = 0;
				}
				try
				{
					totQty = (double)ajvo[I][bv.axad(33032)];
				}
				catch
				{
					totQty = 0;
				}
				unitCde = ajvo[I][bv.axad(33108)].ToString();
				int id;
				// Only lines with a positive quantity and a unit other than the looked-up one are
				// posted and recalculated. Both sides of & are always evaluated.
				if ((totPrice > 0) & unitCde != bv.axad(18216))
				{
					double indQty = 0;
					ajxd = 0;
					itemId = ajvo[I][bv.axad(4542)].ToString();
					if ((unitCde != "SET") & (unitCde != "ASSEMBLY"))
					{
						// The base-unit conversion applies only when the line's flag keyed 53722
						// is true and the unit is neither SET nor ASSEMBLY. A factor of 0 or below
						// leaves both values unchanged.
						if ((bool)ajvo[I][bv.axad(53722)])
						{
							indQty = FrmMain.GetBaseUnit(itemId, ajvo[I]["UnitCode"].ToString());
						}
						if (indQty > 0)
						{
							// For example, DocQty 2 with GetBaseUnit returning 12 and a stored
							// value of 60 gives totPrice 24 and totQty 5. The line's 63631 value
							// becomes 5 × 24 = 120.
							totPrice *= indQty;
							if (totQty > 0)
								totQty = totQty / indQty;
						}
					}
					if (unitCde == "SET" || unitCde == "ASSEMBLY")
					{
						try
						{
							dblCost = (double)ajvo[I][bv.axad(16636)];
						}
						catch
						{
							dblCost = 0;
						}
						// SET and ASSEMBLY lines post only when ajzs finds the item. When Find
						// returns -1, no stock call is made, but the line's 63631 value is still
						// rewritten below.
						rw = ajzs.Find(itemId);
						if (rw != -1)
						{
							// When the line's unit matches the found row's unit, quantity and cost
							// go through in order. Otherwise the two are swapped and the value is
							// rescaled.
							if (ajvo[I]["UnitCode"].ToString().Trim() == ajzs[rw]["UnitCode"].ToString().Trim())
							{
								if (ajvy)
									subUpdateTransferTable(totPrice, dblCost, totQty, itemId);
								if (ajvy)
									subUpdateWhsTable(totPrice, dblCost, stkUnitCde, itemId);
							}
							else
							{
								// For example, totQty 10, totPrice 4 and dblCost 8 give
								// Math.Round(40 / 8, FrmMain.piDecimalC) = 5 as the value passed.
								if (ajvy)
									subUpdateTransferTable(dblCost, totPrice, Math.Round((totQty * totPrice) / dblCost, FrmMain.piDecimalC), itemId);
								if (ajvy)
									subUpdateWhsTable(dblCost, totPrice, stkUnitCde, itemId);
							}
						}
					}
					else
					{
						// Ordinary items post with a cost of 0.
						if (ajvy)
							subUpdateTransferTable(totPrice, 0, totQty, itemId);
						if (ajvy)
							subUpdateWhsTable(totPrice, 0, stkUnitCde, itemId);
					}

					// ajxd is zeroed before the posting calls, so when the line had no value,
					// whatever those calls leave in ajxd becomes the line's value and is written
					// back to its column.
					if (totQty == 0d)
					{
						totQty = ajxd;
						ajvo[I][bv.axad(33032)] = ajxd;
					}
					ajvo[I][bv.axad(63631)] = totQty * totPrice;
					ajvo[I].EndEdit();
				}
				try
				{
					// A blank or non-numeric reference makes int.Parse throw, so -1 marks that
					// there is no linked row to update.
					id = int.Parse(ajvo[I][bv.axad(53563)].ToString());
				}
				catch
				{
					id = -1;
				}

				if (id != -1)
				{
					try
					{
						// This update runs even when ajvy is false, and any error from it is
						// ignored.
						ajvb.Parameters[bv.axad(18874)].Value = ajvo[I]["DocQty"];
						ajvb.Parameters["AutoID"].Value = id;
						ajvb.ExecuteNonQuery();
					}
					catch
					{
					}
				}
			}
			ajvo.RowFilter = "";
		}

		/// <summary>
		/// Sends each filtered line's DocQty to the row whose AutoID is in the line's column keyed
		/// 53712. It follows the same pattern as the end of DocTotalCalculation, which uses the
		/// column keyed 53563.
		/// </summary>
		private void UpdateSalesIN()
		{
			ajvo.RowFilter = bv.axad(563254);
			ajvo.RowStateFilter = DataViewRowState.CurrentRows;
			int rowCount = this.BindingContext[ajvo].Count;
			if (rowCount > 0)
				ajvb.Transaction = FrmMain.pTransaction;
			for (int r = 0; r < rowCount; r++)
			{
				int id;
				try
				{
					// Lines whose reference is empty or not an integer are skipped through the -1
					// value.
					id = int.Parse(ajvo[r][bv.axad(53712)].ToString());
				}
				catch
				{
					id = -1;
				}
				if (id != -1)
				{
					try
					{
						// These updates do not check ajvy, and any exception from them is
						// swallowed, so a failed update leaves the loop running.
						ajvb.Parameters[bv.axad(18874)].Value = ajvo[r]["DocQty"];
						ajvb.Parameters["AutoID"].Value = id;
						ajvb.ExecuteNonQuery();
					}
					catch
					{
					}
				}
			}
			// Only RowFilter is cleared here. RowStateFilter stays at CurrentRows.
			ajvo.RowFilter = "";
		}
		#endregion

	}
}
