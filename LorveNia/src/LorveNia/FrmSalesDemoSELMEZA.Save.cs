/*
 * Writes a sales document from the form back to the database inside the shared transaction
 * FrmMain.pTransaction, filling prepared ODBC commands from the header row rsa, the line view rrz
 * and form controls. UpdateHeader compares the stored header's timestamp day with the loaded one
 * before updating it. SaveLines then replays deleted, added and modified lines, in that order, by
 * switching rrz's RowStateFilter. InsertPostedHeader and InsertVoidLines insert header and line
 * records flagged as posted. PostStock and CalculateLineAmounts walk the filtered lines, convert
 * quantities to base units, recompute dbAmount and write each line's quantity back through rrn
 * keyed by Int02. Most command failures go to ErrMsg as messages instead of being rethrown.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
namespace LorveNia
{
	public partial class FrmSalesDemoSELMEZA : MDIForm
	{
		/// <summary>
		/// Saves the document header, but only if the stored record's timestamp falls on the same
		/// calendar day as the one loaded with the row. Otherwise it rolls back the shared
		/// transaction and calls CancelChanges.
		/// </summary>
		private void UpdateHeader()
		{
			// Both timestamps start as the current time, so when rru returns no row the two day
			// strings built below normally match and the update goes ahead.
			DateTime @ldDbTimeStamp = DateTime.Now;
			DateTime @ldRowTimeStamp = DateTime.Now;
			string @lsModifiedBy = string.Empty;
			string @lspDbTimeStamp = string.Empty;
			string @lspRowTimeStamp = string.Empty;
			// rrl runs inside the shared transaction, the same one that is rolled back below when
			// the days differ.
			this.rrl.Transaction = FrmMain.pTransaction;
			this.rrl.Parameters[@"dbIndex"].Value = this.rsa[@"dbIndex"];
			this.rru = this.rrl.ExecuteReader();
			if (this.rru.Read())
			{
				try
				{
					// The loaded row's DateTime2 and the first column of rru's row are the two
					// stamps being compared.
					@ldRowTimeStamp = (DateTime)this.rsa[@"DateTime2"];
					@ldDbTimeStamp = this.rru.GetDateTime(0);
					this.rru[@"dbModifiedBy"].ToString().Trim();
				}
				catch
				{
					// If any read fails, for example a DBNull that can't be unboxed to DateTime,
					// the database stamp is made equal to the row stamp so the check passes. If
					// the row stamp itself failed, both stay at the current time.
					@ldDbTimeStamp = @ldRowTimeStamp;
				}
			}
			this.rru.Close();
			// Only the yyyy-MM-dd day part is compared, so stamps of 09:00 and 17:30 on the same
			// date pass, while 23:59 and 00:01 of the next day fail.
			@lspDbTimeStamp = @ldDbTimeStamp.ToString(@"yyyy-MM-dd");
			@lspRowTimeStamp = @ldRowTimeStamp.ToString(@"yyyy-MM-dd");
			// Date and dbDueDate both come from rxv and DateTime from sej, keeping only the date
			// part.
			this.rsa[@"Date"] = this.rxv.Value.Date;
			this.rsa[@"Char01"] = this.ryk.Checked;
			this.rsa[@"DateTime"] = this.sej.Value.Date;
			this.rsa[@"dbDueDate"] = this.rxv.Value.Date;
			// rtt is also the invoice number given to every inserted and updated line in
			// SaveLines.
			this.rsa[@"dbInvoiceNo"] = this.rtt;
			this.rsa[@"dbGST"] = this.rtr;
			// EndEdit commits these edits before the parameters below read them back from rsa, so
			// Date, DateTime, dbDueDate, dbInvoiceNo and dbGST carry the values just set.
			this.rsa.EndEdit();
			// Most of rqe's parameters come from the committed header row; dbModifiedBy, Char01,
			// dbDescription and DateTime2 come from session or form state instead.
			this.rqe.Parameters[@"dbModifiedBy"].Value = FrmMain.psEmployee_id;
			this.rqe.Parameters[@"Char01"].Value = this.ryk.Checked;
			this.rqe.Parameters[@"dbDescription"].Value = this.rtv;
			this.rqe.Parameters[@"dbRemarks"].Value = this.rsa[@"dbRemarks"];
			this.rqe.Parameters[@"dbDebtor_Item_Code"].Value = this.rsa[@"dbDebtor_Item_Code"];
			this.rqe.Parameters[@"dbDebtorCode"].Value = this.rsa[@"dbDebtorCode"];
			this.rqe.Parameters[@"dbDebtorName"].Value = this.rsa[@"dbDebtorName"];
			this.rqe.Parameters[@"dbShipTo"].Value = this.rsa[@"dbShipTo"];
			this.rqe.Parameters[@"DateTime"].Value = this.rsa[@"DateTime"];
			this.rqe.Parameters[@"dbDebtor_Code"].Value = this.rsa[@"dbDebtor_Code"];
			this.rqe.Parameters[@"dbTerm"].Value = this.rsa[@"dbTerm"];
			this.rqe.Parameters[@"dbDueDate"].Value = this.rsa[@"dbDueDate"];
			this.rqe.Parameters[@"dbBillingContact"].Value = this.rsa[@"dbBillingContact"];
			this.rqe.Parameters[@"dbBillingContact2"].Value = this.rsa[@"dbBillingContact2"];
			this.rqe.Parameters[@"dbBillingPrintAdr"].Value = this.rsa[@"dbBillingPrintAdr"];
			this.rqe.Parameters[@"dbPosted"].Value = this.rsa[@"dbPosted"];
			this.rqe.Parameters[@"dbBillingAddress"].Value = this.rsa[@"dbBillingAddress"];
			this.rqe.Parameters[@"dbTax_Code"].Value = this.rsa[@"dbTax_Code"];
			this.rqe.Parameters[@"dbBillingAddress2"].Value = this.rsa[@"dbBillingAddress2"];
			this.rqe.Parameters[@"dbBillingAddress3"].Value = this.rsa[@"dbBillingAddress3"];
			this.rqe.Parameters[@"Date"].Value = this.rsa[@"Date"];
			this.rqe.Parameters[@"dbBillingAddress4"].Value = this.rsa[@"dbBillingAddress4"];
			this.rqe.Parameters[@"dbBillingTown"].Value = this.rsa[@"dbBillingTown"];
			this.rqe.Parameters[@"dbBillingState"].Value = this.rsa[@"dbBillingState"];
			this.rqe.Parameters[@"dbOrderQty"].Value = this.rsa[@"dbOrderQty"];
			this.rqe.Parameters[@"dbBalQty"].Value = this.rsa[@"dbBalQty"];
			this.rqe.Parameters[@"dbInvoiceNo"].Value = this.rsa[@"dbInvoiceNo"];
			this.rqe.Parameters[@"dbBillingPostcode"].Value = this.rsa[@"dbBillingPostcode"];
			this.rqe.Parameters[@"dbBillingPhone"].Value = this.rsa[@"dbBillingPhone"];
			this.rqe.Parameters[@"dbBillingFax"].Value = this.rsa[@"dbBillingFax"];
			this.rqe.Parameters[@"dbBillingEmail"].Value = this.rsa[@"dbBillingEmail"];
			this.rqe.Parameters[@"dbUDF_CORPORATE_NEW"].Value = this.rsa[@"dbUDF_CORPORATE_NEW"];
			this.rqe.Parameters[@"dbUDF_CORPORATE"].Value = this.rsa[@"dbUDF_CORPORATE"];
			this.rqe.Parameters[@"dbUDF_BUSSTRUCT_NEW"].Value = this.rsa[@"dbUDF_BUSSTRUCT_NEW"];
			this.rqe.Parameters[@"dbUDF_BUSSTRUCT"].Value = this.rsa[@"dbUDF_BUSSTRUCT"];
			this.rqe.Parameters[@"dbUDF_INDUSTRY_NEW"].Value = this.rsa[@"dbUDF_INDUSTRY_NEW"];
			this.rqe.Parameters[@"dbUDF_INDUSTRY"].Value = this.rsa[@"dbUDF_INDUSTRY"];
			this.rqe.Parameters[@"dbUDF_SIZEOFCO_NEW"].Value = this.rsa[@"dbUDF_SIZEOFCO_NEW"];
			this.rqe.Parameters[@"dbUDF_SIZEOFCO"].Value = this.rsa[@"dbUDF_SIZEOFCO"];
			this.rqe.Parameters[@"dbUDF_CUSTTYPE_NEW"].Value = this.rsa[@"dbUDF_CUSTTYPE_NEW"];
			this.rqe.Parameters[@"dbUDF_CUSTTYPE"].Value = this.rsa[@"dbUDF_CUSTTYPE"];
			this.rqe.Parameters[@"dbGST"].Value = this.rsa[@"dbGST"];
			this.rqe.Parameters[@"dbBillCurCode"].Value = this.rsa[@"dbBillCurCode"];
			this.rqe.Parameters[@"dbUDF_DEBTORTYPE_NEW"].Value = this.rsa[@"dbUDF_DEBTORTYPE_NEW"];
			this.rqe.Parameters[@"dbUDF_DEBTORTYPE"].Value = this.rsa[@"dbUDF_DEBTORTYPE"];
			this.rqe.Parameters[@"dbUDF_CRLIMITTYPE_NEW"].Value = this.rsa[@"dbUDF_CRLIMITTYPE_NEW"];
			this.rqe.Parameters[@"dbUDF_CRLIMITTYPE"].Value = this.rsa[@"dbUDF_CRLIMITTYPE"];
			this.rqe.Parameters[@"dbUDF_CLASSRATE_NEW"].Value = this.rsa[@"dbUDF_CLASSRATE_NEW"];
			this.rqe.Parameters[@"dbUDF_CLASSRATE"].Value = this.rsa[@"dbUDF_CLASSRATE"];
			this.rqe.Parameters[@"dbDebtorCode1"].Value = this.rsa[@"dbDebtorCode1"];
			this.rqe.Parameters[@"dbAddressBook2"].Value = this.rsa[@"dbAddressBook2"];
			this.rqe.Parameters[@"dbShipAddress"].Value = this.rsa[@"dbShipAddress"];
			this.rqe.Parameters[@"dbShipContact"].Value = this.rsa[@"dbShipContact"];
			// The stored stamp becomes the session value FrmMain.pdTimeStamp, not the time the
			// command runs; every insert and update in this file that sets DateTime2 uses this
			// same value.
			this.rqe.Parameters[@"DateTime2"].Value = FrmMain.pdTimeStamp;
			// dbIndex keys the update to the same header record that rrl was queried with.
			this.rqe.Parameters[@"dbIndex"].Value = this.rsa[@"dbIndex"];
			// The parameters are filled on both branches, but rqe only runs on the same-day
			// branch.
			if (@lspDbTimeStamp == @lspRowTimeStamp)
			{
				try
				{
					// rsn gates every write in this form. Once it is false, each ExecuteNonQuery
					// is skipped and failures are only handed to ErrMsg as messages.
					if (this.rsn)
					{
						this.rqe.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					// A failed update is only reported; rsn and the transaction are left as they
					// are.
					this.ErrMsg(ex.Message);
				}
			}
			else
			{
				// The message box is modal, so the rollback waits until the user closes it.
				MessageBox.Show(FrmMain.GetWord(@"MSG_CHANGE_DUE_DATE") + @" : " + @lsModifiedBy, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				try
				{
					// rsn is cleared before rolling back, so every later gated write is skipped
					// even if Rollback throws, which the empty catch ignores.
					this.rsn = false;
					FrmMain.pTransaction.Rollback();
				}
				catch
				{
				}
				// CancelChanges runs after the rollback attempt, whatever its outcome.
				this.CancelChanges();
			}
		}

		/// <summary>
		/// Replays line edits from rrz in three passes: deleted rows through rpv, added rows
		/// through rpt, then modified rows through rpw, before restoring the CurrentRows view. Row
		/// changes are not accepted here, so the rows keep their Deleted, Added or Modified states
		/// after it returns.
		/// </summary>
		private void SaveLines()
		{
			// Under the Deleted filter each row view exposes the row's original values, which is
			// how dbIndex can still be read from a deleted row.
			this.rrz.RowStateFilter = DataViewRowState.Deleted;
			int @lpiiDetailCount = this.rrz.Count;
			if (@lpiiDetailCount > 0)
			{
				// A command is enlisted in the shared transaction only when its pass has rows; an
				// empty pass leaves that command's Transaction untouched.
				this.rpv.Transaction = FrmMain.pTransaction;
			}
			// The bound re-reads rrz.Count on each pass, which stays stable because nothing in
			// this loop changes row states.
			for (int @ind531 = 0; @ind531 < this.rrz.Count; @ind531++)
			{
				this.rpv.Parameters[@"dbIndex"].Value = this.rrz[@ind531][@"dbIndex"];
				try
				{
					if (this.rsn)
					{
						this.rpv.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					this.ErrMsg(ex.Message);
				}
			}
			string @lspDebtor_Item_Code = "";
			this.rrz.RowStateFilter = DataViewRowState.Added;
			if (this.rrz.Count > 0)
			{
				this.rpt.Transaction = FrmMain.pTransaction;
			}
			for (int @ind2568 = 0; @ind2568 < this.rrz.Count; @ind2568++)
			{
				try
				{
					// A DBNull item code becomes an empty string through ToString, so lines
					// without their own code inherit the header's dbDebtor_Item_Code.
					@lspDebtor_Item_Code = this.rrz[@ind2568][@"dbDebtor_Item_Code"].ToString().Trim();
				}
				catch
				{
					@lspDebtor_Item_Code = "";
				}
				if (string.IsNullOrEmpty(@lspDebtor_Item_Code))
				{
					this.rrz[@ind2568][@"dbDebtor_Item_Code"] = this.rsa[@"dbDebtor_Item_Code"];
					// Editing an Added row keeps it Added, so it stays in this filtered view and
					// the loop index still points at the same row.
					this.rrz[@ind2568].EndEdit();
				}
				// dbModifiedBy is the session employee on every insert and update.
				this.rpt.Parameters[@"dbModifiedBy"].Value = FrmMain.psEmployee_id;
				this.rpt.Parameters[@"dbSO_Order"].Value = this.rrz[@ind2568][@"dbSO_Order"];
				this.rpt.Parameters[@"dbUnitPrice"].Value = this.rrz[@ind2568][@"dbUnitPrice"];
				this.rpt.Parameters[@"dbQuoteNo"].Value = this.rrz[@ind2568][@"dbQuoteNo"];
				this.rpt.Parameters[@"dbDebtorCode"].Value = this.rrz[@ind2568][@"dbDebtorCode"];
				this.rpt.Parameters[@"dbDebtorName"].Value = this.rrz[@ind2568][@"dbDebtorName"];
				this.rpt.Parameters[@"dbStockCode"].Value = this.rrz[@ind2568][@"dbStockCode"];
				this.rpt.Parameters[@"dbDN_CN"].Value = this.rrz[@ind2568][@"dbDN_CN"];
				this.rpt.Parameters[@"dbOperator"].Value = this.rrz[@ind2568][@"dbOperator"];
				this.rpt.Parameters[@"dbUnit"].Value = this.rrz[@ind2568][@"dbUnit"];
				this.rpt.Parameters[@"dbLocation"].Value = this.rrz[@ind2568][@"dbLocation"];
				// The line date, tax code and invoice number come from the header, not the line,
				// so each inserted line matches the header at save time.
				this.rpt.Parameters[@"dbDate"].Value = this.rxv.Value.Date;
				this.rpt.Parameters[@"dbTax_Code"].Value = this.rsa[@"dbTax_Code"];
				this.rpt.Parameters[@"dbFlag"].Value = this.rrz[@ind2568][@"dbFlag"];
				this.rpt.Parameters[@"dbPosted"].Value = false;
				this.rpt.Parameters[@"dbQty"].Value = this.rrz[@ind2568][@"dbQty"];
				this.rpt.Parameters[@"dbBaseQty"].Value = this.rrz[@ind2568][@"dbBaseQty"];
				// A new line starts with its balance equal to its ordered quantity; the update
				// pass sends the row's own dbBalQty instead. dbPosted is forced false in both
				// passes.
				this.rpt.Parameters[@"dbBalQty"].Value = this.rrz[@ind2568][@"dbOrderQty"];
				this.rpt.Parameters[@"dbGL_Code"].Value = this.rrz[@ind2568][@"dbGL_Code"];
				this.rpt.Parameters[@"dbOrderQty"].Value = this.rrz[@ind2568][@"dbOrderQty"];
				this.rpt.Parameters[@"dbDR_No"].Value = this.rrz[@ind2568][@"dbDR_No"];
				this.rpt.Parameters[@"dbInvoiceNo"].Value = this.rtt;
				this.rpt.Parameters[@"dbBillCurCode"].Value = this.rrz[@ind2568][@"dbBillCurCode"];
				this.rpt.Parameters[@"dbCurRate"].Value = this.rrz[@ind2568][@"dbCurRate"];
				this.rpt.Parameters[@"dbRefNo"].Value = this.rrz[@ind2568][@"dbRefNo"];
				this.rpt.Parameters[@"dbUseBaseUnit"].Value = this.rrz[@ind2568][@"dbUseBaseUnit"];
				this.rpt.Parameters[@"dbGL_Code_Sales"].Value = this.rrz[@ind2568][@"dbGL_Code_Sales"];
				this.rpt.Parameters[@"dbStockBaseRate"].Value = this.rrz[@ind2568][@"dbStockBaseRate"];
				this.rpt.Parameters[@"dbInvType"].Value = this.rrz[@ind2568][@"dbInvType"];
				this.rpt.Parameters[@"dbStockToBillRate"].Value = this.rrz[@ind2568][@"dbStockToBillRate"];
				this.rpt.Parameters[@"dbBaseUnitPrice"].Value = this.rrz[@ind2568][@"dbBaseUnitPrice"];
				this.rpt.Parameters[@"dbBranch_Code"].Value = this.rrz[@ind2568][@"dbBranch_Code"];
				this.rpt.Parameters[@"dbDebtor_Item_Code"].Value = this.rrz[@ind2568][@"dbDebtor_Item_Code"];
				this.rpt.Parameters[@"Int02"].Value = this.rrz[@ind2568][@"Int02"];
				this.rpt.Parameters[@"dbDetails"].Value = this.rrz[@ind2568][@"dbDetails"];
				this.rpt.Parameters[@"dbCostCentre"].Value = this.rrz[@ind2568][@"dbCostCentre"];
				this.rpt.Parameters[@"DateTime2"].Value = FrmMain.pdTimeStamp;
				try
				{
					if (this.rsn)
					{
						this.rpt.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					this.ErrMsg(ex.Message);
				}
			}
			// ModifiedCurrent does not include the Added rows just given an item code, because
			// their state stays Added.
			this.rrz.RowStateFilter = DataViewRowState.ModifiedCurrent;
			if (this.rrz.Count > 0)
			{
				this.rpw.Transaction = FrmMain.pTransaction;
			}
			for (int @ind473 = 0; @ind473 < this.rrz.Count; @ind473++)
			{
				this.rpw.Parameters[@"dbModifiedBy"].Value = FrmMain.psEmployee_id;
				this.rpw.Parameters[@"dbSO_Order"].Value = this.rrz[@ind473][@"dbSO_Order"];
				this.rpw.Parameters[@"dbUnitPrice"].Value = this.rrz[@ind473][@"dbUnitPrice"];
				this.rpw.Parameters[@"dbQuoteNo"].Value = this.rrz[@ind473][@"dbQuoteNo"];
				this.rpw.Parameters[@"dbDebtorCode"].Value = this.rrz[@ind473][@"dbDebtorCode"];
				this.rpw.Parameters[@"dbDebtorName"].Value = this.rrz[@ind473][@"dbDebtorName"];
				this.rpw.Parameters[@"dbStockCode"].Value = this.rrz[@ind473][@"dbStockCode"];
				this.rpw.Parameters[@"dbDN_CN"].Value = this.rrz[@ind473][@"dbDN_CN"];
				this.rpw.Parameters[@"dbOperator"].Value = this.rrz[@ind473][@"dbOperator"];
				this.rpw.Parameters[@"dbLocation"].Value = this.rrz[@ind473][@"dbLocation"];
				this.rpw.Parameters[@"dbUnit"].Value = this.rrz[@ind473][@"dbUnit"];
				this.rpw.Parameters[@"dbDate"].Value = this.rxv.Value.Date;
				// Unlike the insert pass, the tax code here comes from the line itself.
				this.rpw.Parameters[@"dbTax_Code"].Value = this.rrz[@ind473][@"dbTax_Code"];
				this.rpw.Parameters[@"dbFlag"].Value = this.rrz[@ind473][@"dbFlag"];
				this.rpw.Parameters[@"dbPosted"].Value = false;
				this.rpw.Parameters[@"dbQty"].Value = this.rrz[@ind473][@"dbQty"];
				this.rpw.Parameters[@"dbBaseQty"].Value = this.rrz[@ind473][@"dbBaseQty"];
				this.rpw.Parameters[@"dbBalQty"].Value = this.rrz[@ind473][@"dbBalQty"];
				this.rpw.Parameters[@"dbGL_Code"].Value = this.rrz[@ind473][@"dbGL_Code"];
				this.rpw.Parameters[@"dbOrderQty"].Value = this.rrz[@ind473][@"dbOrderQty"];
				this.rpw.Parameters[@"dbDR_No"].Value = this.rrz[@ind473][@"dbDR_No"];
				this.rpw.Parameters[@"dbInvoiceNo"].Value = this.rtt;
				this.rpw.Parameters[@"dbBillCurCode"].Value = this.rrz[@ind473][@"dbBillCurCode"];
				this.rpw.Parameters[@"dbCurRate"].Value = this.rrz[@ind473][@"dbCurRate"];
				this.rpw.Parameters[@"dbRefNo"].Value = this.rrz[@ind473][@"dbRefNo"];
				this.rpw.Parameters[@"dbUseBaseUnit"].Value = this.rrz[@ind473][@"dbUseBaseUnit"];
				this.rpw.Parameters[@"dbGL_Code_Sales"].Value = this.rrz[@ind473][@"dbGL_Code_Sales"];
				this.rpw.Parameters[@"dbStockBaseRate"].Value = this.rrz[@ind473][@"dbStockBaseRate"];
				this.rpw.Parameters[@"dbInvType"].Value = this.rrz[@ind473][@"dbInvType"];
				this.rpw.Parameters[@"dbStockToBillRate"].Value = this.rrz[@ind473][@"dbStockToBillRate"];
				this.rpw.Parameters[@"dbBaseUnitPrice"].Value = this.rrz[@ind473][@"dbBaseUnitPrice"];
				this.rpw.Parameters[@"dbBranch_Code"].Value = this.rrz[@ind473][@"dbBranch_Code"];
				this.rpw.Parameters[@"dbDebtor_Item_Code"].Value = this.rrz[@ind473][@"dbDebtor_Item_Code"];
				this.rpw.Parameters[@"Int02"].Value = this.rrz[@ind473][@"Int02"];
				this.rpw.Parameters[@"dbDetails"].Value = this.rrz[@ind473][@"dbDetails"];
				this.rpw.Parameters[@"dbCostCentre"].Value = this.rrz[@ind473][@"dbCostCentre"];
				this.rpw.Parameters[@"DateTime2"].Value = FrmMain.pdTimeStamp;
				// dbIndex keys the update to the existing line record.
				this.rpw.Parameters[@"dbIndex"].Value = this.rrz[@ind473][@"dbIndex"];
				try
				{
					if (this.rsn)
					{
						this.rpw.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					this.ErrMsg(ex.Message);
				}
			}
			// InsertVoidLines iterates rrz under whatever filter is set when it is called, so
			// restoring CurrentRows here decides which lines it sees.
			this.rrz.RowStateFilter = DataViewRowState.CurrentRows;
		}

		/// <summary>
		/// Inserts one header record through rqy flagged as posted, with reference, description and
		/// note from the caller and the rest from form fields and session values. rqy's Transaction
		/// is not assigned here, so it runs under whatever transaction it already carries.
		/// </summary>
		private void InsertPostedHeader(string @lspbRefNo, string @lspbDescription, string @lspbRemarks)
		{
			this.rqy.Parameters[@"dbModifiedBy"].Value = FrmMain.psEmployee_id;
			this.rqy.Parameters[@"dbSO_Amount"].Value = this.rti;
			// Both dbSO_Order and dbSO_OrderRef receive rth.
			this.rqy.Parameters[@"dbSO_Order"].Value = this.rth;
			this.rqy.Parameters[@"dbSO_OrderRef"].Value = this.rth;
			this.rqy.Parameters[@"dbCurRate"].Value = this.rtl;
			this.rqy.Parameters[@"dbQuoteNo"].Value = this.ryp.Text;
			this.rqy.Parameters[@"dbDescription"].Value = lspbDescription;
			this.rqy.Parameters[@"dbSalesman"].Value = this.ruk;
			this.rqy.Parameters[@"Char03"].Value = false;
			this.rqy.Parameters[@"dbPosted"].Value = true;
			this.rqy.Parameters[@"Char04"].Value = false;
			this.rqy.Parameters[@"dbNote"].Value = lspbRemarks;
			this.rqy.Parameters[@"dbRefNo"].Value = lspbRefNo;
			// Invoice and posting dates both come from rxv; DateTime comes from sej, as in
			// UpdateHeader.
			this.rqy.Parameters[@"dbInvDate"].Value = this.rxv.Value.Date;
			this.rqy.Parameters[@"dbPostDate"].Value = this.rxv.Value.Date;
			this.rqy.Parameters[@"DateTime"].Value = this.sej.Value.Date;
			this.rqy.Parameters[@"Char05"].Value = true;
			this.rqy.Parameters[@"dbLocation"].Value = FrmMain.pszLocation;
			this.rqy.Parameters[@"DateTime2"].Value = FrmMain.pdTimeStamp;
			// Int01 is fixed at zero and dbProject_No is sent as a database NULL rather than an
			// empty string.
			this.rqy.Parameters[@"Int01"].Value = 0;
			this.rqy.Parameters[@"dbProject_No"].Value = DBNull.Value;
			try
			{
				if (this.rsn)
				{
					this.rqy.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				this.ErrMsg(ex.Message);
			}
		}

		/// <summary>
		/// Writes one posted line through rqz for each row visible in rrz with a nonzero quantity,
		/// giving each the invoice number VOID and the caller's invoice number as its reference. It
		/// sets no filter of its own, so the rows it sees depend on rrz's filters at call time.
		/// </summary>
		private void InsertVoidLines(string @lspbInvoiceNo)
		{
			double @ldbQty = 0.0;
			if (this.rrz.Count > 0)
			{
				this.rqz.Transaction = FrmMain.pTransaction;
			}
			for (int @ind538 = 0; @ind538 < this.rrz.Count; @ind538++)
			{
				try
				{
					// The unboxing cast needs a boxed double; DBNull or any other stored type
					// throws and counts as zero, so such lines are skipped.
					@ldbQty = (double)this.rrz[@ind538][@"dbQty"];
				}
				catch
				{
					@ldbQty = 0.0;
				}
				if (@ldbQty == 0.0)
				{
					// Only an exact zero is skipped; negative quantities are still written.
					continue;
				}
				this.rqz.Parameters[@"dbModifiedBy"].Value = FrmMain.psEmployee_id;
				this.rqz.Parameters[@"dbSO_Order"].Value = this.rrz[@ind538][@"dbSO_Order"];
				// The unit price parameter is filled from the line's dbAmount, not its
				// dbUnitPrice.
				this.rqz.Parameters[@"dbUnitPrice"].Value = this.rrz[@ind538][@"dbAmount"];
				this.rqz.Parameters[@"dbInvType"].Value = this.rrz[@ind538][@"dbInvType"];
				this.rqz.Parameters[@"dbQuoteNo"].Value = this.rrz[@ind538][@"dbQuoteNo"];
				this.rqz.Parameters[@"dbDebtorCode"].Value = this.rrz[@ind538][@"dbDebtorCode"];
				this.rqz.Parameters[@"dbDebtorName"].Value = this.rrz[@ind538][@"dbDebtorName"];
				this.rqz.Parameters[@"dbStockToBillRate"].Value = this.rrz[@ind538][@"dbStockToBillRate"];
				this.rqz.Parameters[@"dbStockCode"].Value = this.rrz[@ind538][@"dbStockCode"];
				this.rqz.Parameters[@"dbDN_CN"].Value = this.rrz[@ind538][@"dbDN_CN"];
				this.rqz.Parameters[@"dbLocation"].Value = this.rrz[@ind538][@"dbLocation"];
				this.rqz.Parameters[@"dbDate"].Value = this.rxv.Value.Date;
				// The tax code comes from the header, as in SaveLines' insert pass.
				this.rqz.Parameters[@"dbTax_Code"].Value = this.rsa[@"dbTax_Code"];
				this.rqz.Parameters[@"dbPosted"].Value = true;
				this.rqz.Parameters[@"dbQty"].Value = this.rrz[@ind538][@"dbQty"];
				this.rqz.Parameters[@"dbBaseQty"].Value = this.rrz[@ind538][@"dbBaseQty"];
				this.rqz.Parameters[@"dbInvoiceNo"].Value = @"VOID";
				this.rqz.Parameters[@"dbBillCurCode"].Value = this.rrz[@ind538][@"dbBillCurCode"];
				this.rqz.Parameters[@"dbCurRate"].Value = this.rrz[@ind538][@"dbCurRate"];
				this.rqz.Parameters[@"dbRefNo"].Value = @lspbInvoiceNo;
				this.rqz.Parameters[@"dbUnit"].Value = this.rrz[@ind538][@"dbUnit"];
				this.rqz.Parameters[@"dbUseBaseUnit"].Value = this.rrz[@ind538][@"dbUseBaseUnit"];
				this.rqz.Parameters[@"dbGL_Code_Sales"].Value = this.rrz[@ind538][@"dbGL_Code_Sales"];
				this.rqz.Parameters[@"dbDebtor_Item_Code"].Value = this.rrz[@ind538][@"dbDebtor_Item_Code"];
				this.rqz.Parameters[@"dbOperator"].Value = this.rrz[@ind538][@"dbOperator"];
				this.rqz.Parameters[@"dbBranch_Code"].Value = this.rrz[@ind538][@"dbBranch_Code"];
				this.rqz.Parameters[@"dbDetails"].Value = this.rrz[@ind538][@"dbDetails"];
				this.rqz.Parameters[@"Int02"].Value = this.rrz[@ind538][@"Int02"];
				this.rqz.Parameters[@"DateTime2"].Value = FrmMain.pdTimeStamp;
				try
				{
					if (this.rsn)
					{
						this.rqz.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					this.ErrMsg(ex.Message);
				}
			}
		}

		/// <summary>
		/// Costs each filtered line: converts quantity and price to base units, calls
		/// UpdateItemCost and SetPriceHistory while rsn holds, fills a missing price from rtq,
		/// recomputes dbAmount and writes the line quantity back through rrn keyed by Int02.
		/// </summary>
		private void PostStock()
		{
			double @ldbQty = 0.0;
			double @ldbBaseQty = 0.0;
			double @ldbUnitPrice = 0.0;
			this.rtp = 0.0;
			string @lsInvType = "";
			string @lsStockCode = "";
			string @lsIndex = "";
			string @lsLocation = "";
			// The filter drops lines whose dbDescription is DMY or matches the Like pattern; it is
			// cleared at the end, but the CurrentRows state filter set next stays in place.
			this.rrz.RowFilter = "(dbDescription <> 'DMY') and (Not dbDescription Like '****%')";
			this.rrz.RowStateFilter = DataViewRowState.CurrentRows;
			// The count comes once from the currency manager bound to rrz, so the loop bound is
			// fixed even though the loop edits rows.
			int @lpiiDetailCount = this.BindingContext[this.rrz].Count;
			if (@lpiiDetailCount > 0)
			{
				// The commands are enlisted and rts is cleared only when there is at least one
				// line.
				this.rqk.Transaction = FrmMain.pTransaction;
				this.rql.Transaction = FrmMain.pTransaction;
				this.rqm.Transaction = FrmMain.pTransaction;
				this.rqo.Transaction = FrmMain.pTransaction;
				this.rqs.Transaction = FrmMain.pTransaction;
				this.rrn.Transaction = FrmMain.pTransaction;
				this.rts = false;
			}
			for (int @ind = 0; @ind < @lpiiDetailCount; @ind++)
			{
				// ToString turns a DBNull location into an empty string, so such lines fall back
				// to the session location FrmMain.pszLocation.
				@lsLocation = this.rrz[@ind][@"dbLocation"].ToString();
				if (string.IsNullOrEmpty(@lsLocation))
				{
					@lsLocation = FrmMain.pszLocation;
				}
				try
				{
					// Unboxing fails for DBNull or non-double values, which then count as zero.
					@ldbQty = (double)this.rrz[@ind][@"dbQty"];
				}
				catch
				{
					@ldbQty = 0.0;
				}
				try
				{
					@ldbUnitPrice = (double)this.rrz[@ind][@"dbUnitPrice"];
				}
				catch
				{
					@ldbUnitPrice = 0.0;
				}
				@lsInvType = this.rrz[@ind][@"dbInvType"].ToString();
				// Lines of type S and lines with zero or negative quantity skip costing and amount
				// calculation but still reach the balance write-back below.
				if (@ldbQty > 0.0 & @lsInvType != @"S")
				{
					double @ldbBaseUnit = 0.0;
					// rtq is zeroed for each costed line before UpdateItemCost and SetPriceHistory
					// run.
					this.rtq = 0.0;
					@lsStockCode = this.rrz[@ind][@"dbStockCode"].ToString();
					// Types other than W and P are converted when dbUseBaseUnit is set and
					// FrmMain.GetBaseUnit returns a positive factor. For example 2 units with
					// factor 12 at 24.00 become 24 base units at 2.00, leaving the amount at
					// 48.00.
					if (@lsInvType != @"W" & @lsInvType != @"P")
					{
						if ((bool)this.rrz[@ind][@"dbUseBaseUnit"])
						{
							@ldbBaseUnit = FrmMain.GetBaseUnit(@lsStockCode, this.rrz[@ind][@"dbUnit"].ToString());
						}
						if (@ldbBaseUnit > 0.0)
						{
							@ldbQty *= @ldbBaseUnit;
							if (@ldbUnitPrice > 0.0)
							{
								@ldbUnitPrice /= @ldbBaseUnit;
							}
						}
					}
					// W and P lines skip the conversion above; they carry their own base quantity
					// in dbBaseQty and are costed only if the stock code is found in rwe.
					if (@lsInvType == @"W" || @lsInvType == @"P")
					{
						try
						{
							@ldbBaseQty = (double)this.rrz[@ind][@"dbBaseQty"];
						}
						catch
						{
							@ldbBaseQty = 0.0;
						}
						// Find searches rwe's sort key; -1 means the stock code is absent, and the
						// line then gets no cost or price-history update.
						int @lpiStockRow = this.rwe.Find(@lsStockCode);
						if (@lpiStockRow != -1)
						{
							// When the line unit equals the stock's own unit, quantity and base
							// quantity are passed as they are.
							if (this.rrz[@ind][@"dbUnit"].ToString().Trim() == this.rwe[@lpiStockRow][@"dbUnit"].ToString().Trim())
							{
								if (this.rsn)
								{
									this.UpdateItemCost(@ldbQty, @ldbBaseQty, @ldbUnitPrice, @lsStockCode);
								}
								// rsn is checked again, so if UpdateItemCost clears it, SetPriceHistory is skipped.
								if (this.rsn)
								{
									this.SetPriceHistory(@ldbQty, @ldbBaseQty, @lsLocation, @lsStockCode);
								}
							}
							else
							{
								if (this.rsn)
								{
									// Otherwise the arguments are swapped so the base quantity
									// leads, and the price is restated per base unit, rounded to
									// FrmMain.piDecimalC places: 5 at 12.00 with a base quantity
									// of 60 gives 12 × 5 / 60 = 1.00.
									this.UpdateItemCost(@ldbBaseQty, @ldbQty, Math.Round(@ldbUnitPrice * @ldbQty / @ldbBaseQty, FrmMain.piDecimalC), @lsStockCode);
								}
								if (this.rsn)
								{
									this.SetPriceHistory(@ldbBaseQty, @ldbQty, @lsLocation, @lsStockCode);
								}
							}
						}
					}
					else
					{
						// Other types pass the converted quantity and price with a zero base
						// quantity.
						if (this.rsn)
						{
							this.UpdateItemCost(@ldbQty, 0.0, @ldbUnitPrice, @lsStockCode);
						}
						if (this.rsn)
						{
							this.SetPriceHistory(@ldbQty, 0.0, @lsLocation, @lsStockCode);
						}
					}
					// A line with no price takes whatever rtq holds after the cost calls and keeps
					// it in dbUnitPrice.
					if (@ldbUnitPrice == 0.0)
					{
						@ldbUnitPrice = this.rtq;
						this.rrz[@ind][@"dbUnitPrice"] = this.rtq;
					}
					// dbAmount uses the converted quantity and price, so when a price was given
					// the conversion leaves the amount unchanged; W and P lines use the quantity
					// as entered. Only dbUnitPrice and dbAmount are edited, so no row leaves the
					// filtered view mid-loop.
					this.rrz[@ind][@"dbAmount"] = @ldbUnitPrice * @ldbQty;
					this.rrz[@ind].EndEdit();
				}
				// Int02 holds the index rrn updates; the quantity sent is the stored dbQty, not
				// the converted one, and this write runs whether or not rsn is set.
				@lsIndex = this.rrz[@ind][@"Int02"].ToString();
				if (!string.IsNullOrEmpty(@lsIndex))
				{
					try
					{
						this.rrn.Parameters[@"dbBalQty"].Value = this.rrz[@ind][@"dbQty"];
						// A non-numeric Int02 throws here and is swallowed silently, unlike in CalculateLineAmounts
						// where errors go to ErrMsg.
						this.rrn.Parameters[@"dbIndex"].Value = int.Parse(@lsIndex);
						this.rrn.ExecuteNonQuery();
					}
					catch
					{
					}
				}
				else
				{
					// Lines with no Int02 value are reported and get no write-back.
					this.ErrMsg(@"Detail index missing for stock : " + this.rrz[@ind][@"dbStockCode"].ToString());
				}
			}
			this.rrz.RowFilter = "";
		}

		/// <summary>
		/// Same filtering and unit conversion as PostStock, but no stock is posted. Only the amounts and
		/// the balance write-back change.
		/// </summary>
		private void CalculateLineAmounts()
		{
			double @ldbQty = 0.0;
			double @ldbUnitPrice = 0.0;
			this.rtp = 0.0;
			string @lsInvType = "";
			string @lsStockCode = "";
			string @lsIndex = "";
			this.rrz.RowFilter = "(dbDescription <> 'DMY') and (Not dbDescription Like '****%')";
			this.rrz.RowStateFilter = DataViewRowState.CurrentRows;
			int @lpiiDetailCount = this.BindingContext[this.rrz].Count;
			if (@lpiiDetailCount > 0)
			{
				// Only rrn is enlisted, since the balance write-back is the only command this
				// method runs.
				this.rrn.Transaction = FrmMain.pTransaction;
			}
			for (int @ind = 0; @ind < @lpiiDetailCount; @ind++)
			{
				try
				{
					@ldbQty = (double)this.rrz[@ind][@"dbQty"];
				}
				catch
				{
					@ldbQty = 0.0;
				}
				try
				{
					@ldbUnitPrice = (double)this.rrz[@ind][@"dbUnitPrice"];
				}
				catch
				{
					@ldbUnitPrice = 0.0;
				}
				@lsInvType = this.rrz[@ind][@"dbInvType"].ToString();
				// Same skip rule as PostStock; skipped lines still get the balance write-back.
				if (@ldbQty > 0.0 & @lsInvType != @"S")
				{
					double @ldbBaseUnit = 0.0;
					@lsStockCode = this.rrz[@ind][@"dbStockCode"].ToString();
					if (@lsInvType != @"W" & @lsInvType != @"P")
					{
						if ((bool)this.rrz[@ind][@"dbUseBaseUnit"])
						{
							@ldbBaseUnit = FrmMain.GetBaseUnit(@lsStockCode, this.rrz[@ind][@"dbUnit"].ToString());
						}
						// dbUseBaseUnit false, or a factor of zero or less, leaves quantity and
						// price unchanged.
						if (@ldbBaseUnit > 0.0)
						{
							@ldbQty *= @ldbBaseUnit;
							if (@ldbUnitPrice > 0.0)
							{
								@ldbUnitPrice /= @ldbBaseUnit;
							}
						}
					}
					// Unlike PostStock there is no fallback price, so a line with no positive
					// price keeps its existing dbAmount.
					if (@ldbUnitPrice > 0.0)
					{
						this.rrz[@ind][@"dbAmount"] = @ldbUnitPrice * @ldbQty;
						this.rrz[@ind].EndEdit();
					}
				}
				@lsIndex = this.rrz[@ind][@"Int02"].ToString();
				if (!string.IsNullOrEmpty(@lsIndex))
				{
					try
					{
						// As in PostStock, the unconverted dbQty is sent and the write runs
						// whether or not rsn is set.
						this.rrn.Parameters[@"dbBalQty"].Value = this.rrz[@ind][@"dbQty"];
						this.rrn.Parameters[@"dbIndex"].Value = int.Parse(@lsIndex);
						this.rrn.ExecuteNonQuery();
					}
					catch (Exception ex)
					{
						this.ErrMsg(ex.Message);
					}
				}
				else
				{
					this.ErrMsg(@"Detail index missing for stock : " + this.rrz[@ind][@"dbStockCode"].ToString());
				}
			}
			// Only the row filter is cleared; the state filter stays at CurrentRows.
			this.rrz.RowFilter = "";
		}
	}
}
