/*
 * Imports invoice lines from the first worksheet of the workbook held by buc and saves them as
 * sales invoices. ImportSheet drives the flow: ReadInvoiceSheet copies the sheet rows into buf,
 * and ValidateImportedRows checks the distinct codes and fills lookup fields. BuildInvoiceHeaders
 * then adds one header row to bug per distinct code in buu, with CalculateInvoiceTotals pricing
 * that code's lines, and SaveImportedInvoices inserts headers and lines inside one transaction.
 * The bca flag gates every insert and the commit, and buc's lock must be held whenever its
 * workbook is touched.
 */
using System;
using System.Data;
using System.Windows.Forms;
using static LorveNia.LorveNiaEnum;
using SpreadsheetGear;
using DataRow = System.Data.DataRow;
using DataRowView = System.Data.DataRowView;
namespace LorveNia
{
	public partial class FrmSalesInvoice : MDIForm
	{
		/// <summary>
		/// Fills buf from the sheet, one new row per data row, taking cells 0 to 9 of each row in
		/// fixed order; the defined name built from rangeAddress decides which cells are read.
		/// </summary>
		private void ReadInvoiceSheet(IWorkbook workbook, string rangeAddress)
		{
			// Both buf's and bug's tables are cleared only when buf already has rows; any
			// exception from Clear is swallowed.
			if (buf.Count > 0)
			{
				try
				{
					buf.Table.Clear();
				}
				catch
				{
				}
				try
				{
					bug.Table.Clear();
				}
				catch
				{
				}
			}
			IWorksheet worksheet = workbook.Worksheets[0];
			IRange cells = worksheet.Cells;
			// When the first key cell does not hold bgf's text, each of the nine cells below that
			// still holds the matching control text or caption (or bds) is blanked, so it is read
			// as empty rather than as data.
			if (cells[bv.axad(61167)].Formula != bgf.Text)
			{
				if (cells[bv.axad(61154)].Formula == bgg.Text)
				{
					cells[bv.axad(61154)].Formula = "";
				}
				if (cells[bv.axad(61153)].Formula == bds)
				{
					cells[bv.axad(61153)].Formula = "";
				}
				if (cells[bv.axad(61156)].Formula == bmh.Caption)
				{
					cells[bv.axad(61156)].Formula = "";
				}
				if (cells[bv.axad(61083)].Formula == bmk.Caption)
				{
					cells[bv.axad(61083)].Formula = "";
				}
				if (cells[bv.axad(61086)].Formula == bmm.Caption)
				{
					cells[bv.axad(61086)].Formula = "";
				}
				if (cells[bv.axad(61085)].Formula == bnt.Caption)
				{
					cells[bv.axad(61085)].Formula = "";
				}
				if (cells[bv.axad(61072)].Formula == bog.Caption)
				{
					cells[bv.axad(61072)].Formula = "";
				}
				if (cells[bv.axad(61079)].Formula == bsx.Caption)
				{
					cells[bv.axad(61079)].Formula = "";
				}
				if (cells[bv.axad(61066)].Formula == bml.Caption)
				{
					cells[bv.axad(61066)].Formula = "";
				}
			}
			double number = 0.0;
			worksheet.Name = bv.axad(83988);
			INames names = workbook.Names;
			// The workbook name is registered under the same key that GetDataSet and the Tables
			// lookups use below, so the resulting table is found under that key.
			names.Add(bv.axad(84017), bv.axad(84002) + rangeAddress + bv.axad(84177));
			bool firstCellPrefixed = false;
			object firstCellValue = null;
			// If the first key cell parses as a number, its value is saved and the cell is
			// overwritten with a prefixed string; a non-numeric or null value throws here and
			// leaves the cell untouched.
			try
			{
				double.Parse(cells[bv.axad(61167)].Value.ToString());
				firstCellValue = cells[bv.axad(61167)].Value;
				cells[bv.axad(61167)].Value = bv.axad(61354) + cells[bv.axad(61167)].Value.ToString();
				firstCellPrefixed = true;
			}
			catch
			{
			}
			DateTime today = DateTime.Today;
			DataSet dataSet = new DataSet();
			// NoColumnHeaders makes the first sheet row an ordinary data row, which is why a
			// header row has to be detected and removed below.
			dataSet = workbook.GetDataSet(bv.axad(84017), SpreadsheetGear.Data.GetDataFlags.NoColumnHeaders);
			// Restores the numeric value in the sheet right after reading, so the prefix only ever
			// appears in the imported data.
			if (firstCellPrefixed)
			{
				cells[bv.axad(61167)].Value = firstCellValue;
			}
			// An empty table makes DefaultView[0] throw; the exception propagates to ImportSheet,
			// which releases the lock and shows the message.
			if (dataSet.Tables[bv.axad(84017)].DefaultView[0][0].ToString() == bgf.Text)
			{
				dataSet.Tables[bv.axad(84017)].DefaultView[0].Delete();
			}
			// Runs backwards so deleting a row never shifts the index of a row not yet visited;
			// rows with an empty first cell are dropped.
			for (int i = dataSet.Tables[bv.axad(84017)].DefaultView.Count - 1; i >= 0; i--)
			{
				if (dataSet.Tables[bv.axad(84017)].DefaultView[i][0].ToString() == "")
				{
					dataSet.Tables[bv.axad(84017)].DefaultView[i].Delete();
				}
			}
			int position = 0;
			// Rows are added last-to-first, so when the loop ends position points at the row made
			// from sheetRow 0, the first remaining data row.
			for (int sheetRow = dataSet.Tables[bv.axad(84017)].DefaultView.Count - 1; sheetRow >= 0; sheetRow--)
			{
				BindingContext[buf].AddNew();
				position = BindingContext[buf].Position;
				buf[position][bv.axad(18031)] = dataSet.Tables[bv.axad(84017)].DefaultView[sheetRow][0].ToString().Trim();
				try
				{
					// Column 1 is read as an OLE Automation date serial; text that does not parse
					// falls back to today's date.
					today = DateTime.FromOADate(double.Parse(dataSet.Tables[bv.axad(84017)].DefaultView[sheetRow][1].ToString()));
				}
				catch
				{
					today = DateTime.Today;
				}
				buf[position][bv.axad(18471)] = today;
				buf[position][bv.axad(53712)] = dataSet.Tables[bv.axad(84017)].DefaultView[sheetRow][2].ToString().Trim();
				buf[position][bv.axad(4542)] = dataSet.Tables[bv.axad(84017)].DefaultView[sheetRow][3].ToString().Trim();
				try
				{
					// An unparsable number in columns 4, 5 and 9 becomes 0.0; for example "abc"
					// stores 0.0 rather than failing the import.
					number = double.Parse(dataSet.Tables[bv.axad(84017)].DefaultView[sheetRow][4].ToString());
				}
				catch
				{
					number = 0.0;
				}
				buf[position][bv.axad(16602)] = number;
				try
				{
					number = double.Parse(dataSet.Tables[bv.axad(84017)].DefaultView[sheetRow][5].ToString());
				}
				catch
				{
					number = 0.0;
				}
				buf[position][bv.axad(18361)] = number;
				buf[position][bv.axad(17936)] = dataSet.Tables[bv.axad(84017)].DefaultView[sheetRow][6].ToString().Trim();
				try
				{
					// Unparsable dates in columns 7 and 8 become DBNull instead of a default date.
					today = DateTime.FromOADate(double.Parse(dataSet.Tables[bv.axad(84017)].DefaultView[sheetRow][7].ToString()));
					buf[position][bv.axad(17979)] = today;
				}
				catch
				{
					buf[position][bv.axad(17979)] = System.DBNull.Value;
				}
				try
				{
					today = DateTime.FromOADate(double.Parse(dataSet.Tables[bv.axad(84017)].DefaultView[sheetRow][8].ToString()));
					buf[position][bv.axad(16655)] = today;
				}
				catch
				{
					buf[position][bv.axad(16655)] = System.DBNull.Value;
				}
				try
				{
					number = double.Parse(dataSet.Tables[bv.axad(84017)].DefaultView[sheetRow][9].ToString());
				}
				catch
				{
					number = 0.0;
				}
				buf[position][bv.axad(16636)] = number;
				buf[position].EndEdit();
			}
			// The prefixed cell, if any, ended up in the last added row, whose code loses its
			// first character here; exactly one character is removed whatever the prefix length.
			if (firstCellPrefixed)
			{
				buf[position][bv.axad(18031)] = buf[position][bv.axad(18031)].ToString().Substring(1, buf[position][bv.axad(18031)].ToString().Length - 1);
				buf[position].EndEdit();
			}
		}
		/// <summary>
		/// Wraps ImportSheet with the status bar setup and hides the progress bar once it returns,
		/// whichever way it exits.
		/// </summary>
		private void ImportFromSheet_Click(object sender, EventArgs e)
		{
			FrmMain.toolStripStatusLabel2.Text = "";
			FrmMain.toolStripProgressBar1.Visible = true;
			ImportSheet();
			FrmMain.toolStripProgressBar1.Visible = false;
			ShowRecordCount();
		}
		/// <summary>
		/// Returns false if any code fails a check; each failing code gets its own highlighted cell
		/// and message, so all problems are reported, not just the first. Progress moves from 40 to
		/// 80.
		/// </summary>
		private bool ValidateImportedRows()
		{
			bool valid = true;
			string code;
			int index;
			buu.Clear();
			buv.Clear();
			buw.Clear();
			// Collects the distinct invoice codes, the distinct values of column 4542 and of
			// column 53712 into buu, buv and buw, which the later loops and BuildInvoiceHeaders
			// reuse.
			FrmMain.GetDistinct(buf, bv.axad(18031), buu);
			FrmMain.GetDistinct(buf, bv.axad(4542), buv);
			FrmMain.GetDistinct(buf, bv.axad(53712), buw);
			FrmMain.toolStripProgressBar1.Value = 40;
			for (int j = 0; j < buu.Count; j++)
			{
				code = buu[j].ToString();
				// A code for which CheckExisting(2, code) returns true blocks the import.
				if (bbq.CheckExisting(2, code))
				{
					buc.GetLock();
					SpreadsheetGear.IWorksheet worksheet = buc.ActiveWorkbook.Worksheets[0];
					// Finds the first cell, by rows, whose value equals the code as a whole,
					// colours it salmon and activates it; no cell is marked if no match is found.
					SpreadsheetGear.IRange range = worksheet.Cells.Find(code, null, SpreadsheetGear.FindLookIn.Values, SpreadsheetGear.LookAt.Whole, SpreadsheetGear.SearchOrder.ByRows, SpreadsheetGear.SearchDirection.Next, false);
					if (range != null)
					{
						range.Interior.Color = System.Drawing.Color.Salmon;
						range.Activate();
					}
					buc.ReleaseLock();
					MessageBox.Show(bv.axad(84168) + code, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					valid = false;
				}
			}
			FrmMain.toolStripProgressBar1.Value = 50;
			for (int k = 0; k < buv.Count; k++)
			{
				code = buv[k].ToString();
				// A value of column 4542 that bgq cannot find (-1) blocks the import.
				index = bgq.Find(code);
				if (index == -1)
				{
					buc.GetLock();
					SpreadsheetGear.IWorksheet worksheet2 = buc.ActiveWorkbook.Worksheets[0];
					SpreadsheetGear.IRange range2 = worksheet2.Cells.Find(code, null, SpreadsheetGear.FindLookIn.Values, SpreadsheetGear.LookAt.Whole, SpreadsheetGear.SearchOrder.ByRows, SpreadsheetGear.SearchDirection.Next, false);
					if (range2 != null)
					{
						range2.Interior.Color = System.Drawing.Color.Salmon;
						range2.Activate();
					}
					buc.ReleaseLock();
					MessageBox.Show(bv.axad(84210) + code, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					valid = false;
				}
			}
			FrmMain.toolStripProgressBar1.Value = 60;
			for (int l = 0; l < buw.Count; l++)
			{
				code = buw[l].ToString();
				// A value of column 53712 that bgs cannot find blocks the import, so
				// BuildInvoiceHeaders can rely on finding the customer.
				index = bgs.Find(code);
				if (index == -1)
				{
					buc.GetLock();
					SpreadsheetGear.IWorksheet worksheet3 = buc.ActiveWorkbook.Worksheets[0];
					SpreadsheetGear.IRange range3 = worksheet3.Cells.Find(code, null, SpreadsheetGear.FindLookIn.Values, SpreadsheetGear.LookAt.Whole, SpreadsheetGear.SearchOrder.ByRows, SpreadsheetGear.SearchDirection.Next, false);
					if (range3 != null)
					{
						range3.Interior.Color = System.Drawing.Color.Salmon;
						range3.Activate();
					}
					buc.ReleaseLock();
					MessageBox.Show(bv.axad(84192) + code, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					valid = false;
				}
			}
			FrmMain.toolStripProgressBar1.Value = 70;
			// Only after every check passes, each line copies four fields from its bgq match;
			// bgq's column 59208 lands in buf's column 4525.
			if (valid)
			{
				for (int i = 0; i < buf.Count; i++)
				{
					index = bgq.Find(buf[i][bv.axad(4542)]);
					if (index != -1)
					{
						buf[i][bv.axad(4525)] = bgq[index][bv.axad(59208)];
						buf[i][bv.axad(18387)] = bgq[index][bv.axad(18387)];
						buf[i][bv.axad(53722)] = bgq[index][bv.axad(53722)];
						buf[i][bv.axad(33108)] = bgq[index][bv.axad(33108)];
						buf[i].EndEdit();
					}
				}
			}
			FrmMain.toolStripProgressBar1.Value = 80;
			return valid;
		}
		/// <summary>
		/// Runs the whole import: read the sheet, validate, build headers, insert everything in one
		/// ReadCommitted transaction, then reload and reposition the form. Any early return leaves
		/// the database untouched.
		/// </summary>
		private void ImportSheet()
		{
			FrmMain.toolStripProgressBar1.Visible = true;
			FrmMain.toolStripProgressBar1.Value = 5;
			// bca starts true; each ExecuteNonQuery and the final commit run only while it is
			// still true, and failures are passed to cau.
			this.bca = true;
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				this.buc.GetLock();
				// The lock is released on both paths: in the catch on failure, or right after the
				// catch on success.
				this.ReadInvoiceSheet(this.buc.ActiveWorkbook, bv.axad(84106));
			}
			catch (Exception ex)
			{
				this.buc.ReleaseLock();
				MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				Cursor.Current = Cursors.Default;
				return;
			}
			FrmMain.toolStripProgressBar1.Value = 30;
			this.buc.ReleaseLock();
			// A sheet with no usable rows ends silently, without a message.
			if (this.buf.Count == 0)
			{
				Cursor.Current = Cursors.Default;
				return;
			}
			if (!this.ValidateImportedRows())
			{
				Cursor.Current = Cursors.Default;
				return;
			}
			this.BuildInvoiceHeaders();
			FrmMain.toolStripProgressBar1.Value = 90;
			// One timestamp is shared by every header and line row inserted in this run.
			FrmMain.pdTimeStamp = this.bbq.GetTimeStamp();
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
			this.SaveImportedInvoices();
			// If bca is false the transaction is neither committed nor explicitly rolled back
			// before the connection is closed.
			if (this.bca)
			{
				try
				{
					FrmMain.pTransaction.Commit();
				}
				catch (Exception ex2)
				{
					this.cau(ex2.Message);
				}
			}
			FrmMain.ConnectionStd.Close();
			this.cgi();
			Cursor.Current = Cursors.Default;
			FrmMain.toolStripProgressBar1.Value = 100;
			MessageBox.Show(FrmMain.GetWord(bv.axad(84104)), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			this.bbu = false;
			this.bbt = false;
			this.RefreshToolbar(this.bbd);
			this.ReloadSales();
			this.cct(true);
			// buu[0] is the first distinct code; if the reloaded bgr finds it, the form moves to
			// the last record, selects brm, then moves to that record.
			int recordPosition = FrmMain.GetRecordPosition(this.bgr, bv.axad(4345), this.buu[0].ToString());
			if (recordPosition != -1)
			{
				this.BindingContext[this.bgr].Position = this.bgr.Count - 1;
				this.brm.Select();
				this.BindingContext[this.bgr].Position = recordPosition;
			}
			this.bgb.SelectedIndex = 0;
		}
		/// <summary>
		/// Inserts each header row of bug with ayk, then each line of buf, last to first, with axz,
		/// all under FrmMain.pTransaction. Fixed values, session values and the shared timestamp
		/// fill the parameters that are not taken from the rows.
		/// </summary>
		private void SaveImportedInvoices()
		{
			this.ayk.Transaction = FrmMain.pTransaction;
			for (int i = 0; i < this.bug.Count; i++)
			{
				this.ayk.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
				this.ayk.Parameters[bv.axad(57337)].Value = false;
				this.ayk.Parameters[bv.axad(18157)].Value = this.bug[i][bv.axad(18157)];
				this.ayk.Parameters[bv.axad(20400)].Value = this.bug[i][bv.axad(20400)];
				this.ayk.Parameters[bv.axad(16512)].Value = this.bug[i][bv.axad(16512)];
				this.ayk.Parameters[bv.axad(16555)].Value = this.bug[i][bv.axad(16555)];
				this.ayk.Parameters[bv.axad(20099)].Value = this.bug[i][bv.axad(20099)];
				this.ayk.Parameters[bv.axad(32655)].Value = this.bug[i][bv.axad(32655)];
				this.ayk.Parameters[bv.axad(20122)].Value = this.bug[i][bv.axad(20122)];
				this.ayk.Parameters[bv.axad(16780)].Value = this.bug[i][bv.axad(16780)];
				this.ayk.Parameters[bv.axad(57328)].Value = this.bug[i][bv.axad(57328)];
				this.ayk.Parameters[bv.axad(20221)].Value = this.bug[i][bv.axad(20221)];
				this.ayk.Parameters[bv.axad(18279)].Value = FrmMain.pszLocation;
				this.ayk.Parameters[bv.axad(36219)].Value = false;
				// Columns 4345 and 4334 were filled by BuildInvoiceHeaders from the first line's
				// code and date, and they are sent again below under the 18031 and 18471 parameter
				// keys.
				this.ayk.Parameters[bv.axad(18120)].Value = this.bug[i][bv.axad(18120)];
				this.ayk.Parameters[bv.axad(4345)].Value = this.bug[i][bv.axad(4345)];
				this.ayk.Parameters[bv.axad(4334)].Value = this.bug[i][bv.axad(4334)];
				this.ayk.Parameters[bv.axad(33350)].Value = 0;
				this.ayk.Parameters[bv.axad(57324)].Value = this.bug[i][bv.axad(57324)];
				this.ayk.Parameters[bv.axad(19073)].Value = this.bug[i][bv.axad(19073)];
				this.ayk.Parameters[bv.axad(20014)].Value = this.bug[i][bv.axad(20014)];
				this.ayk.Parameters[bv.axad(20189)].Value = this.bug[i][bv.axad(20189)];
				this.ayk.Parameters[bv.axad(18471)].Value = this.bug[i][bv.axad(4334)];
				this.ayk.Parameters[bv.axad(57317)].Value = this.bug[i][bv.axad(57317)];
				this.ayk.Parameters[bv.axad(19669)].Value = this.bug[i][bv.axad(19669)];
				this.ayk.Parameters[bv.axad(18031)].Value = this.bug[i][bv.axad(4345)];
				this.ayk.Parameters[bv.axad(33326)].Value = this.bug[i][bv.axad(33326)];
				this.ayk.Parameters[bv.axad(18874)].Value = this.bug[i][bv.axad(18874)];
				this.ayk.Parameters[bv.axad(17071)].Value = this.bug[i][bv.axad(17071)];
				this.ayk.Parameters[bv.axad(53559)].Value = bv.axad(4579);
				this.ayk.Parameters[bv.axad(19586)].Value = this.bug[i][bv.axad(19586)];
				this.ayk.Parameters[bv.axad(20449)].Value = this.bug[i][bv.axad(20449)];
				this.ayk.Parameters[bv.axad(20466)].Value = this.bug[i][bv.axad(20466)];
				this.ayk.Parameters[bv.axad(20431)].Value = this.bug[i][bv.axad(20431)];
				this.ayk.Parameters[bv.axad(20351)].Value = this.bug[i][bv.axad(20351)];
				this.ayk.Parameters[bv.axad(20372)].Value = this.bug[i][bv.axad(20372)];
				this.ayk.Parameters[bv.axad(20225)].Value = this.bug[i][bv.axad(20225)];
				this.ayk.Parameters[bv.axad(35895)].Value = this.bug[i][bv.axad(35895)];
				this.ayk.Parameters[bv.axad(20443)].Value = this.bug[i][bv.axad(20443)];
				this.ayk.Parameters[bv.axad(20298)].Value = this.bug[i][bv.axad(20298)];
				this.ayk.Parameters[bv.axad(57232)].Value = this.bug[i][bv.axad(57232)];
				this.ayk.Parameters[bv.axad(19620)].Value = this.bug[i][bv.axad(19620)];
				this.ayk.Parameters[bv.axad(20277)].Value = this.bug[i][bv.axad(20277)];
				this.ayk.Parameters[bv.axad(35853)].Value = this.bug[i][bv.axad(35853)];
				this.ayk.Parameters[bv.axad(35865)].Value = this.bug[i][bv.axad(35865)];
				this.ayk.Parameters[bv.axad(17250)].Value = this.bug[i][bv.axad(17250)];
				this.ayk.Parameters[bv.axad(16814)].Value = this.bug[i][bv.axad(16814)];
				this.ayk.Parameters[bv.axad(18092)].Value = this.bug[i][bv.axad(18092)];
				this.ayk.Parameters[bv.axad(16761)].Value = this.bug[i][bv.axad(16761)];
				this.ayk.Parameters[bv.axad(16723)].Value = this.bug[i][bv.axad(16723)];
				this.ayk.Parameters[bv.axad(20148)].Value = this.bug[i][bv.axad(20148)];
				this.ayk.Parameters[bv.axad(57230)].Value = false;
				this.ayk.Parameters[bv.axad(18224)].Value = this.bug[i][bv.axad(18224)];
				this.ayk.Parameters[bv.axad(32867)].Value = this.bug[i][bv.axad(32867)];
				this.ayk.Parameters[bv.axad(36810)].Value = this.bug[i][bv.axad(36810)];
				this.ayk.Parameters[bv.axad(18210)].Value = this.bug[i][bv.axad(18210)];
				this.ayk.Parameters[bv.axad(16655)].Value = this.bug[i][bv.axad(16655)];
				this.ayk.Parameters[bv.axad(17979)].Value = this.bug[i][bv.axad(17979)];
				this.ayk.Parameters[bv.axad(57223)].Value = this.bug[i][bv.axad(57223)];
				this.ayk.Parameters[bv.axad(33737)].Value = this.bug[i][bv.axad(33737)];
				this.ayk.Parameters[bv.axad(33685)].Value = this.bug[i][bv.axad(33685)];
				this.ayk.Parameters[bv.axad(33542)].Value = this.bug[i][bv.axad(33542)];
				this.ayk.Parameters[bv.axad(57267)].Value = this.bug[i][bv.axad(57267)];
				this.ayk.Parameters[bv.axad(57256)].Value = this.bug[i][bv.axad(57256)];
				this.ayk.Parameters[bv.axad(57249)].Value = this.bug[i][bv.axad(57249)];
				this.ayk.Parameters[bv.axad(59886)].Value = this.bug[i][bv.axad(59886)];
				this.ayk.Parameters[bv.axad(56926)].Value = FrmMain.psEmployee_id;
				this.ayk.Parameters[bv.axad(56918)].Value = FrmMain.pszDepartmentNo;
				this.ayk.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
				// A failed insert goes to cau and the loop carries on; later rows execute only if
				// bca is still true.
				try
				{
					if (this.bca)
					{
						this.ayk.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					this.cau(ex.Message);
				}
			}
			this.axz.Transaction = FrmMain.pTransaction;
			// For every line, the 16602 value is sent for three parameters (16602, 18874 and
			// 18322), 17071 is always 0 and 52473 always DBNull.
			for (int j = this.buf.Count - 1; j >= 0; j--)
			{
				this.axz.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
				this.axz.Parameters[bv.axad(18336)].Value = this.buf[j][bv.axad(18336)];
				this.axz.Parameters[bv.axad(33032)].Value = this.buf[j][bv.axad(33032)];
				this.axz.Parameters[bv.axad(4525)].Value = this.buf[j][bv.axad(4525)];
				this.axz.Parameters[bv.axad(16512)].Value = this.buf[j][bv.axad(16512)];
				this.axz.Parameters[bv.axad(16555)].Value = this.buf[j][bv.axad(16555)];
				this.axz.Parameters[bv.axad(4542)].Value = this.buf[j][bv.axad(4542)];
				this.axz.Parameters[bv.axad(53514)].Value = this.buf[j][bv.axad(53514)];
				this.axz.Parameters[bv.axad(53507)].Value = this.buf[j][bv.axad(53507)];
				this.axz.Parameters[bv.axad(18387)].Value = this.buf[j][bv.axad(18387)];
				this.axz.Parameters[bv.axad(18279)].Value = this.buf[j][bv.axad(18279)];
				this.axz.Parameters[bv.axad(18471)].Value = this.buf[j][bv.axad(18471)];
				this.axz.Parameters[bv.axad(18031)].Value = this.buf[j][bv.axad(18031)];
				this.axz.Parameters[bv.axad(33428)].Value = this.buf[j][bv.axad(33428)];
				this.axz.Parameters[bv.axad(36219)].Value = false;
				this.axz.Parameters[bv.axad(16602)].Value = this.buf[j][bv.axad(16602)];
				this.axz.Parameters[bv.axad(16636)].Value = this.buf[j][bv.axad(16636)];
				this.axz.Parameters[bv.axad(18874)].Value = this.buf[j][bv.axad(16602)];
				this.axz.Parameters[bv.axad(17071)].Value = 0;
				this.axz.Parameters[bv.axad(18322)].Value = this.buf[j][bv.axad(16602)];
				this.axz.Parameters[bv.axad(53563)].Value = this.buf[j][bv.axad(53563)];
				this.axz.Parameters[bv.axad(53559)].Value = bv.axad(4579);
				this.axz.Parameters[bv.axad(17250)].Value = this.buf[j][bv.axad(17250)];
				this.axz.Parameters[bv.axad(17172)].Value = this.buf[j][bv.axad(17172)];
				this.axz.Parameters[bv.axad(53548)].Value = this.buf[j][bv.axad(53548)];
				this.axz.Parameters[bv.axad(53722)].Value = this.buf[j][bv.axad(53722)];
				this.axz.Parameters[bv.axad(18361)].Value = this.buf[j][bv.axad(18361)];
				this.axz.Parameters[bv.axad(19774)].Value = this.buf[j][bv.axad(19774)];
				this.axz.Parameters[bv.axad(33108)].Value = this.buf[j][bv.axad(33108)];
				this.axz.Parameters[bv.axad(19815)].Value = this.buf[j][bv.axad(19815)];
				this.axz.Parameters[bv.axad(19751)].Value = this.buf[j][bv.axad(19751)];
				this.axz.Parameters[bv.axad(17936)].Value = this.buf[j][bv.axad(17936)];
				this.axz.Parameters[bv.axad(18393)].Value = this.buf[j][bv.axad(18393)];
				this.axz.Parameters[bv.axad(17979)].Value = this.buf[j][bv.axad(17979)];
				this.axz.Parameters[bv.axad(52473)].Value = System.DBNull.Value;
				this.axz.Parameters[bv.axad(33656)].Value = this.buf[j][bv.axad(33656)];
				this.axz.Parameters[bv.axad(33650)].Value = this.buf[j][bv.axad(33650)];
				this.axz.Parameters[bv.axad(16655)].Value = this.buf[j][bv.axad(16655)];
				this.axz.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
				try
				{
					if (this.bca)
					{
						this.axz.ExecuteNonQuery();
					}
				}
				catch (Exception ex2)
				{
					this.cau(ex2.Message);
				}
			}
		}
		/// <summary>
		/// Clears bgr's table, then reloads bgv.Sales from axw on ConnectionDb; any load error is
		/// swallowed, so a failure leaves an empty list rather than an exception.
		/// </summary>
		private void ReloadSales()
		{
			try
			{
				this.bgr.Table.Clear();
			}
			catch
			{
			}
			if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionDb.Open();
			}
			try
			{
				this.bgv.Sales.Load(this.axw.ExecuteReader());
			}
			catch
			{
			}
			FrmMain.ConnectionDb.Close();
		}
		/// <summary>
		/// Every header gets the same 17979 value: FrmMain.pdDate plus 360 days.
		/// </summary>
		private void BuildInvoiceHeaders()
		{
			DateTime date = FrmMain.pdDate.AddDays(360.0);
			for (int i = 0; i < this.buu.Count; i++)
			{
				// Filters buf to the lines of one invoice code, so buf[0] below is that invoice's
				// first line and CalculateInvoiceTotals sees only its lines.
				this.buf.RowFilter = bv.axad(84098) + this.buu[i] + bv.axad(5791);
				// The new header row is added and held in bbh; when the customer is not found it
				// stays unfilled and no totals are computed.
				this.BindingContext[this.bug].AddNew();
				this.bbh = (DataRowView)this.BindingContext[this.bug].Current;
				int customerIndex = this.bgs.Find(this.buf[0][bv.axad(53712)]);
				if (customerIndex != -1)
				{
					this.bbh[bv.axad(4345)] = this.buf[0][bv.axad(18031)];
					this.bbh[bv.axad(4334)] = this.buf[0][bv.axad(18471)];
					this.bbh[bv.axad(17979)] = date;
					this.bbh[bv.axad(18157)] = this.bgs[customerIndex][bv.axad(18157)];
					this.bbh[bv.axad(20148)] = this.bgs[customerIndex][bv.axad(20148)];
					this.bbh[bv.axad(20099)] = this.bgs[customerIndex][bv.axad(20099)];
					this.bbh[bv.axad(16512)] = this.bgs[customerIndex][bv.axad(16512)];
					this.bbh[bv.axad(20122)] = this.bgs[customerIndex][bv.axad(20122)];
					this.bbh[bv.axad(20221)] = this.bgs[customerIndex][bv.axad(20221)];
					this.bbh[bv.axad(20189)] = this.bgs[customerIndex][bv.axad(19628)];
					this.bbh[bv.axad(16761)] = this.bgs[customerIndex][bv.axad(16761)];
					this.bbh[bv.axad(16780)] = FrmMain.pbExclusive;
					this.bbh[bv.axad(16814)] = FrmMain.pbTaxOnTotal;
					this.bbh[bv.axad(20372)] = this.bgs[customerIndex][bv.axad(64258)];
					this.bbh[bv.axad(20449)] = this.bgs[customerIndex][bv.axad(64318)];
					this.bbh[bv.axad(20466)] = this.bgs[customerIndex][bv.axad(64308)];
					this.bbh[bv.axad(20431)] = this.bgs[customerIndex][bv.axad(64290)];
					this.bbh[bv.axad(20443)] = this.bgs[customerIndex][bv.axad(64292)];
					this.bbh[bv.axad(20277)] = this.bgs[customerIndex][bv.axad(64464)];
					this.bbh[bv.axad(20225)] = this.bgs[customerIndex][bv.axad(64452)];
					this.bbh[bv.axad(19620)] = this.bgs[customerIndex][bv.axad(19620)];
					this.bbh[bv.axad(35853)] = this.bgs[customerIndex][bv.axad(64511)];
					this.bbh[bv.axad(35865)] = this.bgs[customerIndex][bv.axad(64500)];
					// The tax rate comes from bgw, looked up by the customer's 64448 value; a
					// missing entry gives rate 0.
					int taxIndex = this.bgw.Find(this.bgs[customerIndex][bv.axad(64448)].ToString());
					if (taxIndex != -1)
					{
						this.bbh[bv.axad(17250)] = this.bgw[taxIndex][bv.axad(17250)];
					}
					else
					{
						this.bbh[bv.axad(17250)] = 0;
					}
					this.CalculateInvoiceTotals((double)this.bbh[bv.axad(17250)]);
				}
			}
			// Clearing the filter returns buf to all lines, which SaveImportedInvoices relies on.
			this.buf.RowFilter = "";
		}
		/// <summary>
		/// Prices every line in the current buf view and writes the invoice total, including tax,
		/// and the tax total onto bbh.
		/// </summary>
		private void CalculateInvoiceTotals(double taxRate)
		{
			double total = 0.0;
			double taxTotal = 0.0;
			for (int i = 0; i < this.buf.Count; i++)
			{
				double amount = 0.0;
				double quantity = 0.0;
				double price = 0.0;
				double tax = 0.0;
				try
				{
					// A missing or non-double value throws on the cast and leaves quantity or
					// price at 0.
					quantity = (double)this.buf[i][bv.axad(16602)];
				}
				catch
				{
				}
				try
				{
					price = (double)this.buf[i][bv.axad(18361)];
				}
				catch
				{
				}
				// Each line is rounded to FrmMain.piDecimal places via decimal. Example with 2
				// decimals: quantity 3 and price 2.5 give 7.5; at rate 10 the tax is 0.75, so the
				// header gets total 8.25 and tax total 0.75.
				amount = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(quantity * price), FrmMain.piDecimal, FrmMain.pMRound));
				// Lines whose amount rounds to zero are skipped: they add nothing and keep their
				// previous rate, tax and amount fields.
				if (amount != 0.0)
				{
					total += amount;
					if (taxRate != 0.0)
					{
						tax = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(amount * taxRate / 100.0), FrmMain.piDecimal, FrmMain.pMRound));
					}
					taxTotal += tax;
					this.buf[i][bv.axad(17250)] = taxRate;
					this.buf[i][bv.axad(17172)] = tax;
					this.buf[i][bv.axad(18336)] = amount;
					this.buf[i].EndEdit();
				}
			}
			// Only the grand total is rounded again; the tax total is a plain sum of the already
			// rounded line taxes.
			total = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(total + taxTotal), FrmMain.piDecimal, FrmMain.pMRound));
			this.bbh[bv.axad(18120)] = total;
			this.bbh[bv.axad(33326)] = taxTotal;
			this.bbh.EndEdit();
		}
	}
}
