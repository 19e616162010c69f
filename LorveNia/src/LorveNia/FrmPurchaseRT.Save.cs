/*
 * Saves a purchase document inside the shared FrmMain.pTransaction: the header, its detail lines,
 * stock postings, linked serial rows, a ledger row and line history. SaveHeader first compares a
 * stamp stored in the database with the one loaded into currentPurchase. On a mismatch it clears
 * mbTransSucceed, rolls back and calls CancelChanges. The other methods read the form's shared
 * state (currentPurchase, dvPurchaseDetail, dvInventory, dvInventorySerial and several controls)
 * and fill their command parameters from it. Every write checks mbTransSucceed first and is
 * skipped once it is false. A statement that throws is reported through Show_ErrorMessage instead
 * of propagating, so the next statements still run.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.Odbc;
namespace LorveNia
{
	public partial class FrmPurchaseRT : MDIForm
	{
		/// <summary>
		/// Reads the stored stamp for this document and writes the header only if it still matches
		/// the one loaded with the form. A mismatch shows a warning, turns mbTransSucceed off and rolls back.
		/// </summary>
		private void SaveHeader()
		{
			// Both stamps start at the current time. If the reader returns no row, neither is
			// replaced and the comparison below is between these two clock readings.
			DateTime serverStamp = DateTime.Now;
			DateTime localStamp = DateTime.Now;
			string lastEditor = string.Empty;
			string serverText = string.Empty;
			string localText = string.Empty;
			// The stamp query runs in the same transaction as the header update that follows.
			this.aamd.Transaction = FrmMain.pTransaction;
			// The document key held in currentPurchase selects the stored row whose stamp is
			// checked.
			this.aamd.Parameters[(bv.axad(36886))].Value = this.currentPurchase[(bv.axad(36886))];
			this.dataReader = this.aamd.ExecuteReader();
			if (this.dataReader.HasRows)
			{
				try
				{
					// If the cast of the loaded stamp or the read of the stored one throws, the
					// catch sets serverStamp to localStamp. The comparison then passes and the
					// update goes ahead.
					localStamp = (DateTime)this.currentPurchase[(bv.axad(36750))];
					this.dataReader.Read();
					// Column 0 of the result is taken as the stored stamp. The editor name read
					// next is used only in the warning text.
					serverStamp = this.dataReader.GetDateTime(0);
					lastEditor = this.dataReader[(bv.axad(36834))].ToString();
				}
				catch
				{
					serverStamp = localStamp;
				}
			}
			// The reader is closed whether or not it returned a row.
			this.dataReader.Close();
			// Both stamps are formatted with the same format string and compared as text, so only
			// differences that the format shows count as a mismatch. If the format has no
			// fractions of a second, stamps a few milliseconds apart compare equal.
			serverText = serverStamp.ToString(bv.axad(63509));
			localText = localStamp.ToString(bv.axad(63509));
			// The form's dates and flag are copied into currentPurchase first, because the parameters below
			// read them from currentPurchase, not from the controls.
			this.currentPurchase[bv.axad(98009)] = this.aash.Value.Date;
			this.currentPurchase[bv.axad(57337)] = this.aasl.Checked;
			this.currentPurchase[bv.axad(57324)] = this.dtpDocumentDate.Value.Date;
			this.currentPurchase[bv.axad(32655)] = this.dtpDueDate.Value.Date;
			// aaoi is stored in currentPurchase here so that the parameter filled from
			// currentPurchase further down picks it up.
			this.currentPurchase[bv.axad(16723)] = this.aaoi;
			// Closes the edit on currentPurchase so the values just copied are committed to the
			// row before the parameters read them back.
			this.currentPurchase.EndEdit();
			// Most parameters are copied from currentPurchase under the same key. The exceptions
			// are the editor id from FrmMain.psEmployee_id, aaol, aaoj and the new stamp.
			this.cmdUpdateHeader.Parameters[(bv.axad(36834))].Value = FrmMain.psEmployee_id;
			this.cmdUpdateHeader.Parameters[(bv.axad(57337))].Value = this.currentPurchase[(bv.axad(57337))];
			this.cmdUpdateHeader.Parameters[(bv.axad(18157))].Value = this.aaol;
			this.cmdUpdateHeader.Parameters[(bv.axad(20400))].Value = this.currentPurchase[(bv.axad(20400))];
			this.cmdUpdateHeader.Parameters[(bv.axad(16512))].Value = this.currentPurchase[(bv.axad(16512))];
			this.cmdUpdateHeader.Parameters[(bv.axad(16555))].Value = this.currentPurchase[(bv.axad(16555))];
			this.cmdUpdateHeader.Parameters[(bv.axad(20099))].Value = this.currentPurchase[(bv.axad(20099))];
			this.cmdUpdateHeader.Parameters[(bv.axad(94122))].Value = this.currentPurchase[(bv.axad(94122))];
			this.cmdUpdateHeader.Parameters[(bv.axad(32655))].Value = this.currentPurchase[(bv.axad(32655))];
			this.cmdUpdateHeader.Parameters[(bv.axad(20122))].Value = this.currentPurchase[(bv.axad(20122))];
			this.cmdUpdateHeader.Parameters[(bv.axad(16780))].Value = this.currentPurchase[(bv.axad(16780))];
			this.cmdUpdateHeader.Parameters[(bv.axad(57328))].Value = this.currentPurchase[(bv.axad(57328))];
			this.cmdUpdateHeader.Parameters[(bv.axad(20221))].Value = this.currentPurchase[(bv.axad(20221))];
			this.cmdUpdateHeader.Parameters[(bv.axad(64495))].Value = this.currentPurchase[(bv.axad(64495))];
			this.cmdUpdateHeader.Parameters[(bv.axad(36219))].Value = this.currentPurchase[(bv.axad(36219))];
			this.cmdUpdateHeader.Parameters[(bv.axad(97854))].Value = this.currentPurchase[(bv.axad(97854))];
			this.cmdUpdateHeader.Parameters[(bv.axad(32867))].Value = this.currentPurchase[(bv.axad(32867))];
			this.cmdUpdateHeader.Parameters[(bv.axad(18393))].Value = this.currentPurchase[(bv.axad(18393))];
			this.cmdUpdateHeader.Parameters[(bv.axad(97968))].Value = this.currentPurchase[(bv.axad(97968))];
			this.cmdUpdateHeader.Parameters[(bv.axad(98009))].Value = this.currentPurchase[(bv.axad(98009))];
			this.cmdUpdateHeader.Parameters[(bv.axad(57324))].Value = this.currentPurchase[(bv.axad(57324))];
			this.cmdUpdateHeader.Parameters[(bv.axad(97826))].Value = this.currentPurchase[(bv.axad(97826))];
			this.cmdUpdateHeader.Parameters[(bv.axad(98000))].Value = this.currentPurchase[(bv.axad(98000))];
			this.cmdUpdateHeader.Parameters[(bv.axad(16761))].Value = this.currentPurchase[(bv.axad(16761))];
			this.cmdUpdateHeader.Parameters[(bv.axad(16723))].Value = this.currentPurchase[(bv.axad(16723))];
			this.cmdUpdateHeader.Parameters[(bv.axad(97846))].Value = this.currentPurchase[(bv.axad(97846))];
			this.cmdUpdateHeader.Parameters[(bv.axad(18874))].Value = this.currentPurchase[(bv.axad(18874))];
			this.cmdUpdateHeader.Parameters[(bv.axad(93508))].Value = this.currentPurchase[(bv.axad(93508))];
			this.cmdUpdateHeader.Parameters[(bv.axad(94115))].Value = this.currentPurchase[(bv.axad(94115))];
			this.cmdUpdateHeader.Parameters[(bv.axad(93552))].Value = this.aaoj;
			this.cmdUpdateHeader.Parameters[(bv.axad(19586))].Value = this.currentPurchase[(bv.axad(19586))];
			this.cmdUpdateHeader.Parameters[(bv.axad(20449))].Value = this.currentPurchase[(bv.axad(20449))];
			this.cmdUpdateHeader.Parameters[(bv.axad(20466))].Value = this.currentPurchase[(bv.axad(20466))];
			this.cmdUpdateHeader.Parameters[(bv.axad(20431))].Value = this.currentPurchase[(bv.axad(20431))];
			this.cmdUpdateHeader.Parameters[(bv.axad(20351))].Value = this.currentPurchase[(bv.axad(20351))];
			this.cmdUpdateHeader.Parameters[(bv.axad(97922))].Value = this.currentPurchase[(bv.axad(97922))];
			this.cmdUpdateHeader.Parameters[(bv.axad(20372))].Value = this.currentPurchase[(bv.axad(20372))];
			this.cmdUpdateHeader.Parameters[(bv.axad(20225))].Value = this.currentPurchase[(bv.axad(20225))];
			this.cmdUpdateHeader.Parameters[(bv.axad(35895))].Value = this.currentPurchase[(bv.axad(35895))];
			this.cmdUpdateHeader.Parameters[(bv.axad(20443))].Value = this.currentPurchase[(bv.axad(20443))];
			this.cmdUpdateHeader.Parameters[(bv.axad(57232))].Value = this.currentPurchase[(bv.axad(57232))];
			this.cmdUpdateHeader.Parameters[(bv.axad(19620))].Value = this.currentPurchase[(bv.axad(19620))];
			this.cmdUpdateHeader.Parameters[(bv.axad(20277))].Value = this.currentPurchase[(bv.axad(20277))];
			this.cmdUpdateHeader.Parameters[(bv.axad(17250))].Value = this.currentPurchase[(bv.axad(17250))];
			this.cmdUpdateHeader.Parameters[(bv.axad(49854))].Value = this.currentPurchase[(bv.axad(49854))];
			this.cmdUpdateHeader.Parameters[(bv.axad(16814))].Value = this.currentPurchase[(bv.axad(16814))];
			this.cmdUpdateHeader.Parameters[(bv.axad(20148))].Value = this.currentPurchase[(bv.axad(20148))];
			this.cmdUpdateHeader.Parameters[(bv.axad(33737))].Value = this.currentPurchase[(bv.axad(33737))];
			this.cmdUpdateHeader.Parameters[(bv.axad(33685))].Value = this.currentPurchase[(bv.axad(33685))];
			this.cmdUpdateHeader.Parameters[(bv.axad(33542))].Value = this.currentPurchase[(bv.axad(33542))];
			this.cmdUpdateHeader.Parameters[(bv.axad(57267))].Value = this.currentPurchase[(bv.axad(57267))];
			this.cmdUpdateHeader.Parameters[(bv.axad(57256))].Value = this.currentPurchase[(bv.axad(57256))];
			this.cmdUpdateHeader.Parameters[(bv.axad(57249))].Value = this.currentPurchase[(bv.axad(57249))];
			// The stamp written is FrmMain.pdTimeStamp, not the one loaded with the form. The next
			// save's comparison therefore checks against this new value.
			this.cmdUpdateHeader.Parameters[(bv.axad(36750))].Value = FrmMain.pdTimeStamp;
			// The document key is set last and identifies the row being updated.
			this.cmdUpdateHeader.Parameters[(bv.axad(36886))].Value = this.currentPurchase[(bv.axad(36886))];
			// The header is written only when the stored stamp still formats the same as the
			// loaded one.
			if (serverText == localText)
			{
				try
				{
					// mbTransSucceed gates every write in this save. Once it is false, later statements are
					// skipped.
					if (this.mbTransSucceed)
					{
						this.cmdUpdateHeader.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					// A failed statement is passed to Show_ErrorMessage and the method carries on. It does not
					// throw.
					this.Show_ErrorMessage(ex.Message);
				}
			}
			else
			{
				// The warning joins a translated word, a separator and the last editor name read
				// from the stored row.
				System.Windows.Forms.MessageBox.Show(FrmMain.GetWord(bv.axad(63548)) + bv.axad(63537) + lastEditor, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				// mbTransSucceed is cleared before the rollback, so later steps write nothing even if the
				// rollback throws. Rollback errors are swallowed.
				try
				{
					this.mbTransSucceed = false;
					FrmMain.pTransaction.Rollback();
				}
				catch
				{
				}
				// CancelChanges runs after the rollback attempt, whether or not the rollback
				// threw.
				this.CancelChanges();
			}
		}
		/// <summary>
		/// Applies the pending line changes of dvPurchaseDetail in three passes chosen by row
		/// state. Deleted rows go through aako with only their key, added rows through
		/// cmdInsertLine, and modified rows through cmdUpdateLine. The method ends by setting the
		/// filter back to CurrentRows. Each statement is gated by mbTransSucceed, and a failure is
		/// shown and the loop goes on to the next row.
		/// </summary>
		private void SaveDetails()
		{
			// With the Deleted filter, the view exposes removed rows through their original
			// values, so each one's key can still be read for the delete.
			this.dvPurchaseDetail.RowStateFilter = DataViewRowState.Deleted;
			// The transaction is attached only when there is at least one row to process.
			if (this.dvPurchaseDetail.Count > 0)
			{
				this.aako.Transaction = FrmMain.pTransaction;
			}
			// Only the key parameter changes between iterations. The same command runs once per
			// deleted row.
			for (int row = 0; row < this.dvPurchaseDetail.Count; row++)
			{
				this.aako.Parameters[(bv.axad(36886))].Value = this.dvPurchaseDetail[row][(bv.axad(36886))];
				try
				{
					if (this.mbTransSucceed)
					{
						this.aako.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					this.Show_ErrorMessage(ex.Message);
				}
			}
			// The Added filter selects rows created since the data was loaded. These are inserted,
			// not updated.
			this.dvPurchaseDetail.RowStateFilter = DataViewRowState.Added;
			string lineCode = "";
			if (this.dvPurchaseDetail.Count > 0)
			{
				this.cmdInsertLine.Transaction = FrmMain.pTransaction;
			}
			for (int row = 0; row < this.dvPurchaseDetail.Count; row++)
			{
				try
				{
					// ToString on a null column gives an empty string, so a null or blank value is
					// treated as missing. The catch also maps a failed lookup to missing.
					lineCode = this.dvPurchaseDetail[row][(bv.axad(18393))].ToString().Trim();
				}
				catch
				{
					lineCode = "";
				}
				if (string.IsNullOrEmpty(lineCode))
				{
					// A line with no value of its own takes the header's value under the same key.
					// EndEdit commits it so the parameter filled later reads it.
					this.dvPurchaseDetail[row][(bv.axad(18393))] = this.currentPurchase[(bv.axad(18393))];
					this.dvPurchaseDetail[row].EndEdit();
				}
				this.cmdInsertLine.Parameters[(bv.axad(36834))].Value = FrmMain.psEmployee_id;
				this.cmdInsertLine.Parameters[(bv.axad(18336))].Value = this.dvPurchaseDetail[row][(bv.axad(18336))];
				this.cmdInsertLine.Parameters[(bv.axad(33032))].Value = this.dvPurchaseDetail[row][(bv.axad(33032))];
				this.cmdInsertLine.Parameters[(bv.axad(4525))].Value = this.dvPurchaseDetail[row][(bv.axad(4525))];
				this.cmdInsertLine.Parameters[(bv.axad(16512))].Value = this.dvPurchaseDetail[row][(bv.axad(16512))];
				this.cmdInsertLine.Parameters[(bv.axad(16555))].Value = this.dvPurchaseDetail[row][(bv.axad(16555))];
				this.cmdInsertLine.Parameters[(bv.axad(19815))].Value = this.dvPurchaseDetail[row][(bv.axad(19815))];
				this.cmdInsertLine.Parameters[(bv.axad(4542))].Value = this.dvPurchaseDetail[row][(bv.axad(4542))];
				this.cmdInsertLine.Parameters[(bv.axad(53514))].Value = this.dvPurchaseDetail[row][(bv.axad(53514))];
				this.cmdInsertLine.Parameters[(bv.axad(53507))].Value = this.dvPurchaseDetail[row][(bv.axad(53507))];
				this.cmdInsertLine.Parameters[(bv.axad(18279))].Value = this.dvPurchaseDetail[row][(bv.axad(18279))];
				// The date comes from the document-date control, not from the line, so every
				// inserted line carries the header's date.
				this.cmdInsertLine.Parameters[(bv.axad(98009))].Value = this.dtpDocumentDate.Value.Date;
				this.cmdInsertLine.Parameters[(bv.axad(40268))].Value = this.currentPurchase[(bv.axad(40268))];
				// The insert sends fixed values for several parameters (false here, then 0 and
				// aaoj below), while the update pass sends the row's own values for two of them.
				this.cmdInsertLine.Parameters[(bv.axad(36219))].Value = false;
				this.cmdInsertLine.Parameters[(bv.axad(16602))].Value = this.dvPurchaseDetail[row][(bv.axad(16602))];
				this.cmdInsertLine.Parameters[(bv.axad(16636))].Value = this.dvPurchaseDetail[row][(bv.axad(16636))];
				this.cmdInsertLine.Parameters[(bv.axad(18874))].Value = this.dvPurchaseDetail[row][(bv.axad(18322))];
				this.cmdInsertLine.Parameters[(bv.axad(93508))].Value = 0;
				this.cmdInsertLine.Parameters[(bv.axad(18322))].Value = this.dvPurchaseDetail[row][(bv.axad(18322))];
				this.cmdInsertLine.Parameters[(bv.axad(93552))].Value = this.aaoj;
				this.cmdInsertLine.Parameters[(bv.axad(50447))].Value = 0;
				this.cmdInsertLine.Parameters[(bv.axad(17250))].Value = this.dvPurchaseDetail[row][(bv.axad(17250))];
				this.cmdInsertLine.Parameters[(bv.axad(17172))].Value = this.dvPurchaseDetail[row][(bv.axad(17172))];
				this.cmdInsertLine.Parameters[(bv.axad(18387))].Value = this.dvPurchaseDetail[row][(bv.axad(18387))];
				this.cmdInsertLine.Parameters[(bv.axad(53722))].Value = this.dvPurchaseDetail[row][(bv.axad(53722))];
				this.cmdInsertLine.Parameters[(bv.axad(18361))].Value = this.dvPurchaseDetail[row][(bv.axad(18361))];
				this.cmdInsertLine.Parameters[(bv.axad(33108))].Value = this.dvPurchaseDetail[row][(bv.axad(33108))];
				this.cmdInsertLine.Parameters[(bv.axad(18393))].Value = this.dvPurchaseDetail[row][(bv.axad(18393))];
				this.cmdInsertLine.Parameters[(bv.axad(17936))].Value = this.dvPurchaseDetail[row][(bv.axad(17936))];
				this.cmdInsertLine.Parameters[(bv.axad(53712))].Value = this.dvPurchaseDetail[row][(bv.axad(53712))];
				this.cmdInsertLine.Parameters[(bv.axad(17979))].Value = this.dvPurchaseDetail[row][(bv.axad(17979))];
				// Each inserted line is stamped with FrmMain.pdTimeStamp, the same stamp the
				// header gets.
				this.cmdInsertLine.Parameters[(bv.axad(36750))].Value = FrmMain.pdTimeStamp;
				try
				{
					if (this.mbTransSucceed)
					{
						this.cmdInsertLine.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					this.Show_ErrorMessage(ex.Message);
				}
			}
			// ModifiedCurrent covers only rows that were loaded and then changed. A row added and
			// then edited still has the Added state, so it is inserted once above and not updated
			// here.
			this.dvPurchaseDetail.RowStateFilter = DataViewRowState.ModifiedCurrent;
			if (this.dvPurchaseDetail.Count > 0)
			{
				this.cmdUpdateLine.Transaction = FrmMain.pTransaction;
			}
			for (int row = 0; row < this.dvPurchaseDetail.Count; row++)
			{
				// The parameters mirror the insert pass, but every value except the date, header
				// field, flag, aaoj and stamp is read from the row.
				this.cmdUpdateLine.Parameters[(bv.axad(36834))].Value = FrmMain.psEmployee_id;
				this.cmdUpdateLine.Parameters[(bv.axad(18336))].Value = this.dvPurchaseDetail[row][(bv.axad(18336))];
				this.cmdUpdateLine.Parameters[(bv.axad(33032))].Value = this.dvPurchaseDetail[row][(bv.axad(33032))];
				this.cmdUpdateLine.Parameters[(bv.axad(4525))].Value = this.dvPurchaseDetail[row][(bv.axad(4525))];
				this.cmdUpdateLine.Parameters[(bv.axad(16512))].Value = this.dvPurchaseDetail[row][(bv.axad(16512))];
				this.cmdUpdateLine.Parameters[(bv.axad(16555))].Value = this.dvPurchaseDetail[row][(bv.axad(16555))];
				this.cmdUpdateLine.Parameters[(bv.axad(19815))].Value = this.dvPurchaseDetail[row][(bv.axad(19815))];
				this.cmdUpdateLine.Parameters[(bv.axad(4542))].Value = this.dvPurchaseDetail[row][(bv.axad(4542))];
				this.cmdUpdateLine.Parameters[(bv.axad(53514))].Value = this.dvPurchaseDetail[row][(bv.axad(53514))];
				this.cmdUpdateLine.Parameters[(bv.axad(53507))].Value = this.dvPurchaseDetail[row][(bv.axad(53507))];
				this.cmdUpdateLine.Parameters[(bv.axad(18279))].Value = this.dvPurchaseDetail[row][(bv.axad(18279))];
				this.cmdUpdateLine.Parameters[(bv.axad(98009))].Value = this.dtpDocumentDate.Value.Date;
				this.cmdUpdateLine.Parameters[(bv.axad(40268))].Value = this.currentPurchase[(bv.axad(40268))];
				this.cmdUpdateLine.Parameters[(bv.axad(36219))].Value = false;
				this.cmdUpdateLine.Parameters[(bv.axad(16602))].Value = this.dvPurchaseDetail[row][(bv.axad(16602))];
				this.cmdUpdateLine.Parameters[(bv.axad(16636))].Value = this.dvPurchaseDetail[row][(bv.axad(16636))];
				this.cmdUpdateLine.Parameters[(bv.axad(18874))].Value = this.dvPurchaseDetail[row][(bv.axad(18874))];
				this.cmdUpdateLine.Parameters[(bv.axad(18322))].Value = this.dvPurchaseDetail[row][(bv.axad(18322))];
				this.cmdUpdateLine.Parameters[(bv.axad(93508))].Value = this.dvPurchaseDetail[row][(bv.axad(93508))];
				this.cmdUpdateLine.Parameters[(bv.axad(93552))].Value = this.aaoj;
				this.cmdUpdateLine.Parameters[(bv.axad(50447))].Value = this.dvPurchaseDetail[row][(bv.axad(50447))];
				this.cmdUpdateLine.Parameters[(bv.axad(17250))].Value = this.dvPurchaseDetail[row][(bv.axad(17250))];
				this.cmdUpdateLine.Parameters[(bv.axad(17172))].Value = this.dvPurchaseDetail[row][(bv.axad(17172))];
				this.cmdUpdateLine.Parameters[(bv.axad(18387))].Value = this.dvPurchaseDetail[row][(bv.axad(18387))];
				this.cmdUpdateLine.Parameters[(bv.axad(53722))].Value = this.dvPurchaseDetail[row][(bv.axad(53722))];
				this.cmdUpdateLine.Parameters[(bv.axad(18361))].Value = this.dvPurchaseDetail[row][(bv.axad(18361))];
				this.cmdUpdateLine.Parameters[(bv.axad(33108))].Value = this.dvPurchaseDetail[row][(bv.axad(33108))];
				this.cmdUpdateLine.Parameters[(bv.axad(18393))].Value = this.dvPurchaseDetail[row][(bv.axad(18393))];
				this.cmdUpdateLine.Parameters[(bv.axad(17936))].Value = this.dvPurchaseDetail[row][(bv.axad(17936))];
				this.cmdUpdateLine.Parameters[(bv.axad(53712))].Value = this.dvPurchaseDetail[row][(bv.axad(53712))];
				this.cmdUpdateLine.Parameters[(bv.axad(17979))].Value = this.dvPurchaseDetail[row][(bv.axad(17979))];
				this.cmdUpdateLine.Parameters[(bv.axad(36750))].Value = FrmMain.pdTimeStamp;
				// The key is set last and identifies the line row to update.
				this.cmdUpdateLine.Parameters[(bv.axad(36886))].Value = this.dvPurchaseDetail[row][(bv.axad(36886))];
				try
				{
					if (this.mbTransSucceed)
					{
						this.cmdUpdateLine.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					this.Show_ErrorMessage(ex.Message);
				}
			}
			// Restores CurrentRows so the view again shows every live line, added, changed and
			// unchanged.
			this.dvPurchaseDetail.RowStateFilter = DataViewRowState.CurrentRows;
		}
		/// <summary>
		/// Posts stock movements for every current line through RTLogCost and RTJournal. Each line is
		/// converted to base units where the row asks for it.
		/// </summary>
		private void UpdateStock()
		{
			this.dvPurchaseDetail.RowStateFilter = DataViewRowState.CurrentRows;
			// The count comes from the form's BindingContext for dvPurchaseDetail, which tracks
			// the view under the CurrentRows filter just set.
			int count = base.BindingContext[this.dvPurchaseDetail].Count;
			if (count > 0)
			{
				// All nine commands are bound to the transaction only when there is at least one
				// line. aani is reset in the same case.
				this.aalc.Transaction = FrmMain.pTransaction;
				this.aale.Transaction = FrmMain.pTransaction;
				this.aalg.Transaction = FrmMain.pTransaction;
				this.aald.Transaction = FrmMain.pTransaction;
				this.aalk.Transaction = FrmMain.pTransaction;
				this.aall.Transaction = FrmMain.pTransaction;
				this.aalm.Transaction = FrmMain.pTransaction;
				this.aaln.Transaction = FrmMain.pTransaction;
				this.aalo.Transaction = FrmMain.pTransaction;
				this.aani = false;
			}
			for (int row = 0; row < count; row++)
			{
				// A null or empty location on the line falls back to FrmMain.pszLocation.
				string location = this.dvPurchaseDetail[row][(bv.axad(18279))].ToString();
				if (string.IsNullOrEmpty(location))
				{
					location = FrmMain.pszLocation;
				}
				int lineNumber;
				try
				{
					// A line number that is null or not an integer becomes -1 and is passed to
					// RTLogCost in that form.
					lineNumber = int.Parse(this.dvPurchaseDetail[row][(bv.axad(53712))].ToString());
				}
				catch
				{
					lineNumber = -1;
				}
				string itemType = this.dvPurchaseDetail[row][(bv.axad(33108))].ToString().Trim();
				// Lines of this one type are skipped entirely, so no stock is posted for them.
				if (!(itemType == (bv.axad(71484))))
				{
					string serial;
					// Only these two types carry the line's serial value. Every other type passes
					// an empty string.
					if (itemType == (bv.axad(33088)) || itemType == (bv.axad(33145)))
					{
						serial = this.dvPurchaseDetail[row][(bv.axad(17936))].ToString();
					}
					else
					{
						serial = "";
					}
					double quantity;
					try
					{
						// The unboxing cast throws for null or non-double content. The catch turns
						// that into 0, and the line is then skipped by the positive-quantity test.
						quantity = (double)this.dvPurchaseDetail[row][(bv.axad(16602))];
					}
					catch
					{
						quantity = 0;
					}
					string itemCode = this.dvPurchaseDetail[row][(bv.axad(4542))].ToString();
					// Only positive quantities are posted. Zero and negative quantities post
					// nothing here.
					if (quantity > 0)
					{
						double baseUnit = 0;
						// When the line's flag is set, the quantity is scaled by GetBaseUnit for
						// the item and the line's unit. A factor of 0 or less leaves it unchanged.
						// For example, 3 at a factor of 12 posts 36.
						if ((bool)this.dvPurchaseDetail[row][(bv.axad(53722))])
						{
							baseUnit = FrmMain.GetBaseUnit(itemCode, this.dvPurchaseDetail[row][(bv.axad(18387))].ToString().Trim());
						}
						if (baseUnit > 0)
						{
							quantity *= baseUnit;
						}
						// These two types carry a second quantity. The second quantity is not
						// scaled by the base-unit factor.
						if (itemType == (bv.axad(64356)) || itemType == (bv.axad(33145)))
						{
							double altQuantity;
							try
							{
								// As with the first quantity, a null or non-double value becomes
								// 0.
								altQuantity = (double)this.dvPurchaseDetail[row][(bv.axad(16636))];
							}
							catch
							{
								altQuantity = 0;
							}
							// Two-unit items need an entry in dvInventory. With no entry, nothing is
							// posted for the line.
							int found = this.dvInventory.Find(itemCode);
							if (found != -1)
							{
								// If the line's unit equals the unit in dvInventory, the quantities are
								// passed in their stored order. Otherwise the two are swapped.
								if (this.dvPurchaseDetail[row][(bv.axad(18387))].ToString().Trim() == this.dvInventory[found][(bv.axad(18387))].ToString().Trim())
								{
									// mbTransSucceed is checked before each call, so if it becomes
									// false after RTLogCost, the RTJournal call for the same line
									// is skipped.
									if (this.mbTransSucceed)
									{
										this.RTLogCost(quantity, altQuantity, itemCode, serial, lineNumber);
									}
									if (this.mbTransSucceed)
									{
										this.RTJournal(quantity, altQuantity, location, itemCode);
									}
								}
								else
								{
									if (this.mbTransSucceed)
									{
										this.RTLogCost(altQuantity, quantity, itemCode, serial, lineNumber);
									}
									if (this.mbTransSucceed)
									{
										this.RTJournal(altQuantity, quantity, location, itemCode);
									}
								}
							}
						}
						else
						{
							// Single-quantity lines pass 0 as the second quantity to both calls.
							if (this.mbTransSucceed)
							{
								this.RTLogCost(quantity, 0, itemCode, serial, lineNumber);
							}
							if (this.mbTransSucceed)
							{
								this.RTJournal(quantity, 0, location, itemCode);
							}
						}
					}
				}
			}
			// Clears any text filter on the view. The row-state filter stays at CurrentRows.
			this.dvPurchaseDetail.RowFilter = "";
		}
		/// <summary>
		/// Rewrites flag fields on dvInventorySerial rows through cmdUpdateFlags in two passes.
		/// Deleted rows get an empty value, a null, false for one flag and true for the other.
		/// Current rows get a value from currentPurchase, their own value, and both flags set from
		/// the aasl check box. Each execute is gated by mbTransSucceed, and a failure is reported
		/// and the loop goes on.
		/// </summary>
		private void UpdateLinkedEntries()
		{
			// The text filter is cleared first so that it cannot hide rows from either pass.
			this.dvInventorySerial.RowFilter = "";
			// Deleted rows are read through their original values to obtain the key for the
			// update.
			this.dvInventorySerial.RowStateFilter = DataViewRowState.Deleted;
			// The count is read through the form's BindingContext for the view, after the filter
			// change.
			int count = base.BindingContext[this.dvInventorySerial].Count;
			if (count > 0)
			{
				this.cmdUpdateFlags.Transaction = FrmMain.pTransaction;
			}
			for (int row = 0; row < count; row++)
			{
				this.cmdUpdateFlags.Parameters[(bv.axad(36834))].Value = FrmMain.psEmployee_id;
				// Both passes reuse cmdUpdateFlags, so every parameter is set again on each row.
				this.cmdUpdateFlags.Parameters[(bv.axad(314254))].Value = "";
				this.cmdUpdateFlags.Parameters[(bv.axad(50454))].Value = System.DBNull.Value;
				this.cmdUpdateFlags.Parameters[(bv.axad(110836))].Value = false;
				this.cmdUpdateFlags.Parameters[(bv.axad(36219))].Value = true;
				this.cmdUpdateFlags.Parameters[(bv.axad(36750))].Value = FrmMain.pdTimeStamp;
				// The key from the deleted row selects the stored row to update.
				this.cmdUpdateFlags.Parameters[(bv.axad(36886))].Value = this.dvInventorySerial[row][(bv.axad(36886))];
				try
				{
					if (this.mbTransSucceed)
					{
						this.cmdUpdateFlags.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					this.Show_ErrorMessage(ex.Message);
				}
			}
			// CurrentRows includes unchanged rows, so every live serial row is rewritten, not just
			// the ones that changed.
			this.dvInventorySerial.RowStateFilter = DataViewRowState.CurrentRows;
			// The count is read again because the filter has changed.
			count = base.BindingContext[this.dvInventorySerial].Count;
			if (count > 0)
			{
				// The transaction is set again here so that it is attached even when the deleted
				// pass had no rows.
				this.cmdUpdateFlags.Transaction = FrmMain.pTransaction;
			}
			for (int row = 0; row < count; row++)
			{
				this.cmdUpdateFlags.Parameters[(bv.axad(36834))].Value = FrmMain.psEmployee_id;
				this.cmdUpdateFlags.Parameters[(bv.axad(314254))].Value = this.currentPurchase[(bv.axad(40268))];
				this.cmdUpdateFlags.Parameters[(bv.axad(50454))].Value = this.dvInventorySerial[row][(bv.axad(50454))];
				// Both flags follow the same check box that SaveHeader copies into
				// currentPurchase, so the header and its serial rows get the same state.
				if (this.aasl.Checked)
				{
					this.cmdUpdateFlags.Parameters[(bv.axad(110836))].Value = true;
					this.cmdUpdateFlags.Parameters[(bv.axad(36219))].Value = true;
				}
				else
				{
					this.cmdUpdateFlags.Parameters[(bv.axad(110836))].Value = false;
					this.cmdUpdateFlags.Parameters[(bv.axad(36219))].Value = false;
				}
				this.cmdUpdateFlags.Parameters[(bv.axad(36750))].Value = FrmMain.pdTimeStamp;
				this.cmdUpdateFlags.Parameters[(bv.axad(36886))].Value = this.dvInventorySerial[row][(bv.axad(36886))];
				try
				{
					if (this.mbTransSucceed)
					{
						this.cmdUpdateFlags.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					this.Show_ErrorMessage(ex.Message);
				}
			}
		}
		/// <summary>
		/// Writes one ledger row through cmdInsertLedger, using the caller's reference, account and
		/// description. The other values come from fields, the vendor text box, the three date
		/// controls and FrmMain's employee id, location and stamp. The write is skipped when
		/// mbTransSucceed is false, and a failure is reported and not thrown.
		/// </summary>
		private void InsertLedgerEntry(string reference, string account, string description)
		{
			this.cmdInsertLedger.Parameters[(bv.axad(36834))].Value = FrmMain.psEmployee_id;
			this.cmdInsertLedger.Parameters[(bv.axad(18336))].Value = this.aaoa;
			this.cmdInsertLedger.Parameters[(bv.axad(36619))].Value = this.aaob;
			this.cmdInsertLedger.Parameters[(bv.axad(63532))].Value = this.aaoa;
			// The amount is stored with its sign reversed. For example, an aaoe of 250.0 is
			// written as -250.0, and -40.0 is written as 40.0.
			this.cmdInsertLedger.Parameters[(bv.axad(17172))].Value = this.aaoe * -1.0;
			this.cmdInsertLedger.Parameters[(bv.axad(4525))].Value = this.txtVendorDesc.Text;
			this.cmdInsertLedger.Parameters[(bv.axad(18157))].Value = account;
			// aaox is passed through unchanged.
			this.cmdInsertLedger.Parameters[(bv.axad(42904))].Value = this.aaox;
			this.cmdInsertLedger.Parameters[(bv.axad(63704))].Value = true;
			this.cmdInsertLedger.Parameters[(bv.axad(36219))].Value = true;
			this.cmdInsertLedger.Parameters[(bv.axad(63697))].Value = true;
			this.cmdInsertLedger.Parameters[(bv.axad(63693))].Value = description;
			this.cmdInsertLedger.Parameters[(bv.axad(53548))].Value = reference;
			// Only the date part of each date control is sent, so a time of day chosen in the
			// picker is dropped.
			this.cmdInsertLedger.Parameters[(bv.axad(41169))].Value = this.dtpDocumentDate.Value.Date;
			this.cmdInsertLedger.Parameters[(bv.axad(57223))].Value = this.aash.Value.Date;
			this.cmdInsertLedger.Parameters[(bv.axad(32655))].Value = this.dtpDueDate.Value.Date;
			this.cmdInsertLedger.Parameters[(bv.axad(33350))].Value = 0;
			this.cmdInsertLedger.Parameters[(bv.axad(63739))].Value = true;
			// This parameter is always sent as a database null.
			this.cmdInsertLedger.Parameters[(bv.axad(57324))].Value = System.DBNull.Value;
			// The location is FrmMain.pszLocation, not a value from any line.
			this.cmdInsertLedger.Parameters[(bv.axad(18279))].Value = FrmMain.pszLocation;
			this.cmdInsertLedger.Parameters[(bv.axad(36750))].Value = FrmMain.pdTimeStamp;
			try
			{
				if (this.mbTransSucceed)
				{
					this.cmdInsertLedger.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				this.Show_ErrorMessage(ex.Message);
			}
		}
		/// <summary>
		/// Writes one history row through aakw for each line in dvPurchaseDetail with a nonzero
		/// quantity, tagged with the caller's reference. It works on whichever rows the view's
		/// current filter exposes, and each execute is gated by mbTransSucceed.
		/// </summary>
		private void InsertDetailHistory(string reference)
		{
			if (this.dvPurchaseDetail.Count > 0)
			{
				this.aakw.Transaction = FrmMain.pTransaction;
			}
			int row = 0;
			// The count is re-read on every pass, but no rows are added or removed inside the
			// loop.
			while (row < this.dvPurchaseDetail.Count)
			{
				double quantity;
				try
				{
					// A null or non-double quantity becomes 0, and the line is skipped. Unlike
					// UpdateStock, a negative quantity is still written here.
					quantity = (double)this.dvPurchaseDetail[row][(bv.axad(16602))];
				}
				catch
				{
					quantity = 0;
				}
				if (quantity != 0)
				{
					// For two-unit items, the history quantity is the column that matches the unit
					// in dvInventory. With no dvInventory entry, the first quantity is used.
					if (this.dvPurchaseDetail[row][(bv.axad(33108))].ToString() == (bv.axad(64356)) || this.dvPurchaseDetail[row][(bv.axad(33108))].ToString() == (bv.axad(33145)))
					{
						// DataView.Find searches the view's sort key, so the item code must match
						// the column that dvInventory is sorted on.
						int found = this.dvInventory.Find(this.dvPurchaseDetail[row][(bv.axad(4542))].ToString());
						if (found != -1)
						{
							// When the line's unit matches the unit in dvInventory, the first
							// quantity is used. Otherwise the second one is used. The base-unit
							// factor is never applied to these types.
							if (this.dvPurchaseDetail[row][(bv.axad(18387))].ToString().Trim() == this.dvInventory[found][(bv.axad(18387))].ToString().Trim())
							{
								this.aakw.Parameters[(bv.axad(57592))].Value = this.dvPurchaseDetail[row][(bv.axad(16602))];
							}
							else
							{
								this.aakw.Parameters[(bv.axad(57592))].Value = this.dvPurchaseDetail[row][(bv.axad(16636))];
							}
						}
						else
						{
							this.aakw.Parameters[(bv.axad(57592))].Value = this.dvPurchaseDetail[row][(bv.axad(16602))];
						}
					}
					else
					{
						bool useBaseUnit;
						try
						{
							// A null or non-bool flag counts as false, so the quantity is written
							// as it stands.
							useBaseUnit = (bool)this.dvPurchaseDetail[row][(bv.axad(53722))];
						}
						catch
						{
							useBaseUnit = false;
						}
						if (useBaseUnit)
						{
							// The line quantity is multiplied by GetBaseUnit for the item and its
							// unit, with no check on the factor's value. For example, 5 at a
							// factor of 6 is written as 30.
							this.aakw.Parameters[(bv.axad(57592))].Value = (double)(quantity * FrmMain.GetBaseUnit(this.dvPurchaseDetail[row][(bv.axad(4542))].ToString(), this.dvPurchaseDetail[row][(bv.axad(18387))].ToString().Trim()));
						}
						else
						{
							this.aakw.Parameters[(bv.axad(57592))].Value = this.dvPurchaseDetail[row][(bv.axad(16602))];
						}
					}
					// The remaining parameters copy the line as it is. The raw quantities are sent
					// alongside the value computed above.
					this.aakw.Parameters[(bv.axad(36834))].Value = FrmMain.psEmployee_id;
					this.aakw.Parameters[(bv.axad(18336))].Value = this.dvPurchaseDetail[row][(bv.axad(18336))];
					this.aakw.Parameters[(bv.axad(33032))].Value = this.dvPurchaseDetail[row][(bv.axad(33032))];
					this.aakw.Parameters[(bv.axad(4525))].Value = this.dvPurchaseDetail[row][(bv.axad(4525))];
					this.aakw.Parameters[(bv.axad(16512))].Value = this.dvPurchaseDetail[row][(bv.axad(16512))];
					this.aakw.Parameters[(bv.axad(16555))].Value = this.dvPurchaseDetail[row][(bv.axad(16555))];
					this.aakw.Parameters[(bv.axad(19815))].Value = this.dvPurchaseDetail[row][(bv.axad(19815))];
					this.aakw.Parameters[(bv.axad(4542))].Value = this.dvPurchaseDetail[row][(bv.axad(4542))];
					this.aakw.Parameters[(bv.axad(53514))].Value = this.dvPurchaseDetail[row][(bv.axad(53514))];
					this.aakw.Parameters[(bv.axad(18279))].Value = this.dvPurchaseDetail[row][(bv.axad(18279))];
					this.aakw.Parameters[(bv.axad(98009))].Value = this.dtpDocumentDate.Value.Date;
					// The header value comes from currentPurchase, and the document date from the
					// control, as in SaveDetails.
					this.aakw.Parameters[(bv.axad(40268))].Value = this.currentPurchase[(bv.axad(40268))];
					this.aakw.Parameters[(bv.axad(36219))].Value = true;
					this.aakw.Parameters[(bv.axad(16602))].Value = this.dvPurchaseDetail[row][(bv.axad(16602))];
					this.aakw.Parameters[(bv.axad(16636))].Value = this.dvPurchaseDetail[row][(bv.axad(16636))];
					this.aakw.Parameters[(bv.axad(93552))].Value = this.aaoj;
					this.aakw.Parameters[(bv.axad(17250))].Value = this.dvPurchaseDetail[row][(bv.axad(17250))];
					this.aakw.Parameters[(bv.axad(17172))].Value = this.dvPurchaseDetail[row][(bv.axad(17172))];
					// The caller's reference ties each history row to the entry it belongs to.
					this.aakw.Parameters[(bv.axad(49854))].Value = reference;
					this.aakw.Parameters[(bv.axad(18387))].Value = this.dvPurchaseDetail[row][(bv.axad(18387))];
					this.aakw.Parameters[(bv.axad(53722))].Value = this.dvPurchaseDetail[row][(bv.axad(53722))];
					this.aakw.Parameters[(bv.axad(18361))].Value = this.dvPurchaseDetail[row][(bv.axad(18361))];
					this.aakw.Parameters[(bv.axad(33108))].Value = this.dvPurchaseDetail[row][(bv.axad(33108))];
					this.aakw.Parameters[(bv.axad(18393))].Value = this.dvPurchaseDetail[row][(bv.axad(18393))];
					// This parameter is always 0 in history rows, whatever the line holds.
					this.aakw.Parameters[(bv.axad(50447))].Value = 0;
					this.aakw.Parameters[(bv.axad(53507))].Value = this.dvPurchaseDetail[row][(bv.axad(53507))];
					this.aakw.Parameters[(bv.axad(17936))].Value = this.dvPurchaseDetail[row][(bv.axad(17936))];
					this.aakw.Parameters[(bv.axad(53712))].Value = this.dvPurchaseDetail[row][(bv.axad(53712))];
					this.aakw.Parameters[(bv.axad(17979))].Value = this.dvPurchaseDetail[row][(bv.axad(17979))];
					this.aakw.Parameters[(bv.axad(36750))].Value = FrmMain.pdTimeStamp;
					try
					{
						if (this.mbTransSucceed)
						{
							this.aakw.ExecuteNonQuery();
						}
					}
					catch (Exception ex)
					{
						this.Show_ErrorMessage(ex.Message);
					}
				}
				// The row index advances whether or not the line was written.
				row++;
			}
		}
	}
}
