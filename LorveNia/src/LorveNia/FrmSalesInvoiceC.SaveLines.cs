/*
 * Saves a sales invoice to the database. The header is the current row `zu` of `aek`, taken from
 * `BindingContext`, and the lines are the `DataView` `zt`. Every command takes its values from
 * these rows, the form's date controls, or fields and static members of `FrmMain`, and every
 * `ExecuteNonQuery` runs only while `aal` is true. `UpdateInvoiceHeader` first compares the stored
 * timestamp with the row's own before it writes the header. `SaveInvoiceLines` then steps `zt`
 * through its deleted, added and modified rows. `InsertTransactionLines` fills column 52465
 * through `DistributeAmount` or `ApplyRate` before it inserts each line.
 */
namespace LorveNia
{
	using System;
	using System.Data;
	using System.Windows.Forms;
	using System.Data.Odbc;
	using DataGridNetPlus;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Editors.Repository;
	using DevExpress.Utils.Win;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.Data.TreeList;
	using DevExpress.XtraTreeList;


	public partial class FrmSalesInvoiceC : MDIForm
	{
		#region Methods

		private void UpdateInvoiceHeader()
		{
			DateTime dbsrecord = DateTime.Now;
			DateTime dbsstamp = DateTime.Now;
			string message = string.Empty;
			string run1 = string.Empty;
			string run2 = string.Empty;

			// The header row is fetched again from the binding position each time, so this method
			// acts on whichever invoice is current when it is called.
			zu = (DataRowView)BindingContext[aek].Current;
			// The lookup takes part in the shared transaction, so it reads the key in that
			// transaction's context.
			zc.Transaction = FrmMain.pTransaction;
			zc.Parameters[bv.axad(36886)].Value = zu[bv.axad(36886)];
			zo = zc.ExecuteReader();
			// The timestamp is read from column 0 of the first row returned. If any cast fails,
			// for example on a null value, `dbsrecord` is set equal to `dbsstamp` and the check
			// below passes. If no row is returned, both keep the `DateTime.Now` values they were
			// given at the start.
			if (zo.Read())
			{
				try{
				dbsstamp = (DateTime)zu[bv.axad(36750)];
				dbsrecord = zo.GetDateTime(0);
				zo[bv.axad(36834)].ToString().Trim();
				}catch{dbsrecord = dbsstamp;}
			}
			// The reader is closed before the header command's parameters are filled and run.
			zo.Close();
			// Both stamps are formatted with the same format string and compared as text, so they
			// count as equal whenever their formatted forms are equal.
			run1 = dbsrecord.ToString(bv.axad(63509));
			run2 = dbsstamp.ToString(bv.axad(63509));	
			// The form's date pickers and the fields `abq` and `abt` are written into the row
			// before `EndEdit`. Column 18210 is copied from column 4345.
			zu[bv.axad(4334)] = afu.Value.Date;
			zu[bv.axad(16723)] = (double)abq;
			zu[bv.axad(17979)] = afu.Value.Date;
			zu[bv.axad(16655)] = afu.Value.Date;
			zu[bv.axad(36810)] = afv.Value.Date;
			zu[bv.axad(18210)] = zu[bv.axad(4345)];
			zu[bv.axad(57337)] = true;
			zu[bv.axad(32655)] = agt.Value.Date;
			zu[bv.axad(57223)] = ags.Value.Date;
			zu[bv.axad(53559)] = abt;
			// The check box state is stored as an explicit boolean, so the column is always set
			// and never left as it was.
			if (agj.Checked == true)
			{
				zu[bv.axad(36219)] = true;
			}
			else{
				zu[bv.axad(36219)] = false;
			}
			// `EndEdit` commits the edits to the row first, so the parameters below read the new
			// values and not the proposed ones.
			zu.EndEdit();
			// Nearly every parameter copies the same-named column of the header row. The
			// exceptions are the employee id, `abv`, a fixed 0, `FrmMain.pdTimeStamp` and the
			// row's key.
			xo.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
			xo.Parameters[bv.axad(57337)].Value = zu[bv.axad(57337)];
			xo.Parameters[bv.axad(18157)].Value = abv;
			xo.Parameters[bv.axad(20400)].Value = zu[bv.axad(20400)];
			xo.Parameters[bv.axad(16512)].Value = zu[bv.axad(16512)];
			xo.Parameters[bv.axad(16555)].Value = zu[bv.axad(16555)];
			xo.Parameters[bv.axad(20099)].Value = zu[bv.axad(20099)];
			xo.Parameters[bv.axad(32655)].Value = zu[bv.axad(32655)];
			xo.Parameters[bv.axad(20122)].Value = zu[bv.axad(20122)];
			xo.Parameters[bv.axad(16780)].Value = zu[bv.axad(16780)];
			xo.Parameters[bv.axad(57328)].Value = zu[bv.axad(57328)];
			xo.Parameters[bv.axad(20221)].Value = zu[bv.axad(20221)];
			xo.Parameters[bv.axad(18279)].Value = zu[bv.axad(18279)];
			xo.Parameters[bv.axad(36219)].Value = zu[bv.axad(36219)];
			xo.Parameters[bv.axad(18120)].Value = zu[bv.axad(18120)];
			xo.Parameters[bv.axad(4345)].Value = zu[bv.axad(4345)];
			xo.Parameters[bv.axad(18031)].Value = zu[bv.axad(18031)];
			xo.Parameters[bv.axad(4334)].Value = zu[bv.axad(4334)];
			xo.Parameters[bv.axad(33350)].Value = 0;
			xo.Parameters[bv.axad(57324)].Value = zu[bv.axad(57324)];
			xo.Parameters[bv.axad(63492)].Value = zu[bv.axad(63492)];
			xo.Parameters[bv.axad(20014)].Value = zu[bv.axad(20014)];
			xo.Parameters[bv.axad(20189)].Value = zu[bv.axad(20189)];
			xo.Parameters[bv.axad(18471)].Value = zu[bv.axad(18471)];
			xo.Parameters[bv.axad(57317)].Value = zu[bv.axad(57317)];
			xo.Parameters[bv.axad(19669)].Value = zu[bv.axad(19669)];
			xo.Parameters[bv.axad(33326)].Value = zu[bv.axad(33326)];
			xo.Parameters[bv.axad(18874)].Value = zu[bv.axad(18874)];
			xo.Parameters[bv.axad(53559)].Value = zu[bv.axad(53559)];
			xo.Parameters[bv.axad(19586)].Value = zu[bv.axad(19586)];
			xo.Parameters[bv.axad(20449)].Value = zu[bv.axad(20449)];
			xo.Parameters[bv.axad(20466)].Value = zu[bv.axad(20466)];
			xo.Parameters[bv.axad(20431)].Value = zu[bv.axad(20431)];
			xo.Parameters[bv.axad(20351)].Value = zu[bv.axad(20351)];
			xo.Parameters[bv.axad(20298)].Value = zu[bv.axad(20298)];
			xo.Parameters[bv.axad(20372)].Value = zu[bv.axad(20372)];
			xo.Parameters[bv.axad(20225)].Value = zu[bv.axad(20225)];
			xo.Parameters[bv.axad(35895)].Value = zu[bv.axad(35895)];
			xo.Parameters[bv.axad(20443)].Value = zu[bv.axad(20443)];
			xo.Parameters[bv.axad(57232)].Value = zu[bv.axad(57232)];
			xo.Parameters[bv.axad(19620)].Value = zu[bv.axad(19620)];
			xo.Parameters[bv.axad(20277)].Value = zu[bv.axad(20277)];
			xo.Parameters[bv.axad(35853)].Value = zu[bv.axad(35853)];
			xo.Parameters[bv.axad(35865)].Value = zu[bv.axad(35865)];
			xo.Parameters[bv.axad(17250)].Value = zu[bv.axad(17250)];
			xo.Parameters[bv.axad(16814)].Value = zu[bv.axad(16814)];
			xo.Parameters[bv.axad(18092)].Value = zu[bv.axad(18092)];
			xo.Parameters[bv.axad(20148)].Value = zu[bv.axad(20148)];
			xo.Parameters[bv.axad(16761)].Value = zu[bv.axad(16761)];
			xo.Parameters[bv.axad(16723)].Value = zu[bv.axad(16723)];
			xo.Parameters[bv.axad(18224)].Value = zu[bv.axad(18224)];
			xo.Parameters[bv.axad(32867)].Value = zu[bv.axad(32867)];
			xo.Parameters[bv.axad(36810)].Value = zu[bv.axad(36810)];
			xo.Parameters[bv.axad(18210)].Value = zu[bv.axad(18210)];
			xo.Parameters[bv.axad(16655)].Value = zu[bv.axad(16655)];
			xo.Parameters[bv.axad(17979)].Value = zu[bv.axad(17979)];
			xo.Parameters[bv.axad(57223)].Value = zu[bv.axad(57223)];
			xo.Parameters[bv.axad(33737)].Value = zu[bv.axad(33737)];
			xo.Parameters[bv.axad(33685)].Value = zu[bv.axad(33685)];
			xo.Parameters[bv.axad(33542)].Value = zu[bv.axad(33542)];
			xo.Parameters[bv.axad(57267)].Value = zu[bv.axad(57267)];
			xo.Parameters[bv.axad(57256)].Value = zu[bv.axad(57256)];
			xo.Parameters[bv.axad(57249)].Value = zu[bv.axad(57249)];
			xo.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
			xo.Parameters[bv.axad(36886)].Value = zu[bv.axad(36886)];
			// A stamp mismatch shows a message, sets `aal` to false, rolls back the shared
			// transaction and restores the record. It then returns before the header command runs.
			// With `aal` false, every later command in this file is skipped. Any exception from
			// `Rollback` is swallowed.
			if ((run1 != run2))
			{
				MessageBox.Show(FrmMain.GetWord(bv.axad(63548)) + bv.axad(63537) + message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				try{
				aal = false;
				FrmMain.pTransaction.Rollback();
				}
				catch{}
				RestoreRecord();
				return;
			}
			else{
				try{
				// A database error is passed to AbortSave and does not stop the method.
				if (aal == true)
				{
					xo.ExecuteNonQuery();
				}
				}
				catch (Exception ex){
				AbortSave(ex.Message);
				}
			}
		}
		
		/// <summary>
		/// `isChecked` is written into column 36219 of every added and modified line.
		/// </summary>
		private void SaveInvoiceLines(bool isChecked)
		{
				zu = (DataRowView)BindingContext[aek].Current;
				// `withBlock3` is the same `DataView` object as `zt`, so setting its
				// `RowStateFilter` changes what `zt.Count` and `zt[i]` return in the loops below.
				DataView withBlock3 = zt;
				withBlock3.RowStateFilter = System.Data.DataViewRowState.Deleted;
				// The delete command is given the shared transaction only when there is at least
				// one deleted row.
				if (zt.Count > 0)
				{
					xe.Transaction = FrmMain.pTransaction;
				}
				int i;
				// Each deleted row passes only its key to `xe`. A failure goes to `AbortSave`, and
				// the loop still goes on to the next row.
				for (i = 0; i < zt.Count; i++)
				{
					xe.Parameters[bv.axad(36886)].Value = zt[i][bv.axad(36886)];
					try{
						if(aal == true) {xe.ExecuteNonQuery();}
					}
					catch (Exception ex){AbortSave(ex.Message);}
				}
				double run = 0;
				// Added rows whose column 16602 is zero are skipped. So are rows where that column
				// cannot be cast to `double`, such as a null, because the cast failure leaves
				// `run` at 0.
				withBlock3.RowStateFilter = System.Data.DataViewRowState.Added;
				if (zt.Count > 0)
				{
					xc.Transaction = FrmMain.pTransaction;
				}
				int x;
				for (x = 0; x < zt.Count; x++)
				{
					try
					{
						run = (double)zt[x][bv.axad(16602)];
					}
					catch
					{
						run = 0;
					}
					if (run != 0)
					{
						xc.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
						xc.Parameters[bv.axad(18336)].Value = zt[x][bv.axad(18336)];
						xc.Parameters[bv.axad(33032)].Value = zt[x][bv.axad(33032)];
						xc.Parameters[bv.axad(4525)].Value = zt[x][bv.axad(4525)];
						xc.Parameters[bv.axad(16512)].Value = zt[x][bv.axad(16512)];
						xc.Parameters[bv.axad(16555)].Value = zt[x][bv.axad(16555)];
						xc.Parameters[bv.axad(4542)].Value = zt[x][bv.axad(4542)];
						xc.Parameters[bv.axad(53514)].Value = zt[x][bv.axad(53514)];
						xc.Parameters[bv.axad(53507)].Value = zt[x][bv.axad(53507)];
						xc.Parameters[bv.axad(18387)].Value = zt[x][bv.axad(18387)];
						xc.Parameters[bv.axad(18279)].Value = zt[x][bv.axad(18279)];
						// The date comes from the form's date picker, and column 18031 from header
						// column 4345, not from the line itself.
						xc.Parameters[bv.axad(18471)].Value = afu.Value.Date;
						xc.Parameters[bv.axad(18031)].Value = zu[bv.axad(4345)];
						xc.Parameters[bv.axad(33428)].Value = zt[x][bv.axad(33428)];
						xc.Parameters[bv.axad(36219)].Value = isChecked;
						xc.Parameters[bv.axad(16602)].Value = zt[x][bv.axad(16602)];
						xc.Parameters[bv.axad(16636)].Value = zt[x][bv.axad(16636)];
						xc.Parameters[bv.axad(18874)].Value = zt[x][bv.axad(18874)];
						xc.Parameters[bv.axad(17071)].Value = zt[x][bv.axad(17071)];
						xc.Parameters[bv.axad(18322)].Value = zt[x][bv.axad(18322)];
						xc.Parameters[bv.axad(53563)].Value = zt[x][bv.axad(53563)];
						xc.Parameters[bv.axad(53559)].Value = abt;
						xc.Parameters[bv.axad(17250)].Value = zt[x][bv.axad(17250)];
						xc.Parameters[bv.axad(17172)].Value = zt[x][bv.axad(17172)];
						xc.Parameters[bv.axad(53548)].Value = zt[x][bv.axad(53548)];
						xc.Parameters[bv.axad(53722)].Value = zt[x][bv.axad(53722)];
						xc.Parameters[bv.axad(18361)].Value = zt[x][bv.axad(18361)];
						xc.Parameters[bv.axad(19774)].Value = zt[x][bv.axad(19774)];
						xc.Parameters[bv.axad(33108)].Value = zt[x][bv.axad(33108)];
						xc.Parameters[bv.axad(19815)].Value = zt[x][bv.axad(19815)];
						xc.Parameters[bv.axad(19751)].Value = zt[x][bv.axad(19751)];
						xc.Parameters[bv.axad(17936)].Value = zt[x][bv.axad(17936)];
						xc.Parameters[bv.axad(18393)].Value = zt[x][bv.axad(18393)];
						xc.Parameters[bv.axad(17979)].Value = zt[x][bv.axad(17979)];
						xc.Parameters[bv.axad(53712)].Value = zt[x][bv.axad(53712)];
						xc.Parameters[bv.axad(33656)].Value = zt[x][bv.axad(33656)];
						xc.Parameters[bv.axad(33650)].Value = zt[x][bv.axad(33650)];
						xc.Parameters[bv.axad(16655)].Value = zt[x][bv.axad(16655)];
						xc.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
						try{
							if(aal == true) {xc.ExecuteNonQuery();}
						}
						catch (Exception ex){AbortSave(ex.Message);}
					}
				}
				// Modified rows are written with `xf`. Unlike added rows, they are not filtered on
				// column 16602, and they also pass their key as column 36886.
				withBlock3.RowStateFilter = System.Data.DataViewRowState.ModifiedCurrent;
				if (zt.Count > 0)
				{
					xf.Transaction = FrmMain.pTransaction;
				}
				int h;
				for(h = 0;h<zt.Count;h++)
				{
					xf.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
					xf.Parameters[bv.axad(18336)].Value = zt[h][bv.axad(18336)];
					xf.Parameters[bv.axad(33032)].Value = zt[h][bv.axad(33032)];
					xf.Parameters[bv.axad(4525)].Value = zt[h][bv.axad(4525)];
					xf.Parameters[bv.axad(16512)].Value = zt[h][bv.axad(16512)];
					xf.Parameters[bv.axad(16555)].Value = zt[h][bv.axad(16555)];
					xf.Parameters[bv.axad(4542)].Value = zt[h][bv.axad(4542)];
					xf.Parameters[bv.axad(53514)].Value = zt[h][bv.axad(53514)];
					xf.Parameters[bv.axad(53507)].Value = zt[h][bv.axad(53507)];
					xf.Parameters[bv.axad(18279)].Value = zt[h][bv.axad(18279)];
					xf.Parameters[bv.axad(18387)].Value = zt[h][bv.axad(18387)];
					xf.Parameters[bv.axad(18471)].Value = afu.Value.Date;
					xf.Parameters[bv.axad(18031)].Value = zu[bv.axad(4345)];
					xf.Parameters[bv.axad(33428)].Value = zt[h][bv.axad(33428)];
					xf.Parameters[bv.axad(36219)].Value = isChecked;
					xf.Parameters[bv.axad(16602)].Value = zt[h][bv.axad(16602)];
					xf.Parameters[bv.axad(16636)].Value = zt[h][bv.axad(16636)];
					xf.Parameters[bv.axad(18874)].Value = zt[h][bv.axad(18874)];
					xf.Parameters[bv.axad(18322)].Value = zt[h][bv.axad(18322)];
					xf.Parameters[bv.axad(17071)].Value = zt[h][bv.axad(17071)];
					xf.Parameters[bv.axad(53563)].Value = zt[h][bv.axad(53563)];
					xf.Parameters[bv.axad(53559)].Value = abt;
					xf.Parameters[bv.axad(17250)].Value = zt[h][bv.axad(17250)];
					xf.Parameters[bv.axad(17172)].Value = zt[h][bv.axad(17172)];
					xf.Parameters[bv.axad(53548)].Value = zt[h][bv.axad(53548)];
					xf.Parameters[bv.axad(53722)].Value = zt[h][bv.axad(53722)];
					xf.Parameters[bv.axad(18361)].Value = zt[h][bv.axad(18361)];
					xf.Parameters[bv.axad(19774)].Value = zt[h][bv.axad(19774)];
					xf.Parameters[bv.axad(33108)].Value = zt[h][bv.axad(33108)];
					xf.Parameters[bv.axad(19815)].Value = zt[h][bv.axad(19815)];
					xf.Parameters[bv.axad(19751)].Value = zt[h][bv.axad(19751)];
					xf.Parameters[bv.axad(17936)].Value = zt[h][bv.axad(17936)];
					xf.Parameters[bv.axad(18393)].Value = zt[h][bv.axad(18393)];
					xf.Parameters[bv.axad(17979)].Value = zt[h][bv.axad(17979)];
					xf.Parameters[bv.axad(53712)].Value = zt[h][bv.axad(53712)];
					xf.Parameters[bv.axad(33656)].Value = zt[h][bv.axad(33656)];
					xf.Parameters[bv.axad(33650)].Value = zt[h][bv.axad(33650)];
					xf.Parameters[bv.axad(16655)].Value = zt[h][bv.axad(16655)];
					xf.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
					xf.Parameters[bv.axad(36886)].Value = zt[h][bv.axad(36886)];
					try{
						if(aal == true) {xf.ExecuteNonQuery();}
					}
					catch (Exception ex){AbortSave(ex.Message);}
				}
				// Restoring `CurrentRows` makes `zt` show all current rows again for callers and
				// for the methods that follow.
				withBlock3.RowStateFilter = System.Data.DataViewRowState.CurrentRows;
		
		}

		/// <summary>
		/// `rowIndex` indexes `aek` only to read the day count from column 20122. All other header
		/// values come from the current row `zu`, which can be a different row.
		/// </summary>
		private void InsertOutstandingRecord(string code, string documentNo, string remark, int rowIndex)
		{
				zu = (DataRowView)BindingContext[aek].Current;
				int run = 0;
				try
				{
					// If the value is missing or not an `int`, the day count stays 0 and the due
					// date equals the date picker value.
					run = (int)aek[rowIndex][bv.axad(20122)];
				}
				catch
				{
				}
				ym.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
				ym.Parameters[bv.axad(36619)].Value = abh;
				// The same field `abe` feeds both column 18336 and column 63532.
				ym.Parameters[bv.axad(18336)].Value = abe;
				ym.Parameters[bv.axad(63532)].Value = abe;
				ym.Parameters[bv.axad(17172)].Value = abj;
				ym.Parameters[bv.axad(4525)].Value = agp.Text;
				ym.Parameters[bv.axad(18157)].Value = documentNo;

				ym.Parameters[bv.axad(42904)].Value = acl;
				ym.Parameters[bv.axad(63704)].Value = false;
				ym.Parameters[bv.axad(36219)].Value = true;
				ym.Parameters[bv.axad(63697)].Value = false;
				
				ym.Parameters[bv.axad(63693)].Value = remark;
				ym.Parameters[bv.axad(53548)].Value = code;
				ym.Parameters[bv.axad(41169)].Value = afu.Value.Date;
				ym.Parameters[bv.axad(57223)].Value = ags.Value.Date;
				// The date is shifted by the day count, so a picker value of 1 March with 30 days
				// gives 31 March. `AddDays` is applied to the full value, not to `.Date` as in the
				// lines above, so any time of day is kept.
				ym.Parameters[bv.axad(32655)].Value = afu.Value.AddDays(run);
				ym.Parameters[bv.axad(63739)].Value = true;
				ym.Parameters[bv.axad(18279)].Value = FrmMain.pszLocation;
				ym.Parameters[bv.axad(33737)].Value = zu[bv.axad(33737)];
				ym.Parameters[bv.axad(57267)].Value = zu[bv.axad(57267)];
	
				ym.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
				ym.Parameters[bv.axad(33350)].Value = 0;
				ym.Parameters[bv.axad(57324)].Value = DBNull.Value;
				try{
				if(aal == true){ym.ExecuteNonQuery();}
				}
				catch (Exception ex){AbortSave(ex.Message);}
		}

		private void UpdateSourceLines()
		{
				int w;
				zj.Transaction = FrmMain.pTransaction;
				// Only rows that match the filter expression are visited. The filter is cleared at
				// the end, and `RowStateFilter` is left unchanged.
				zt.RowFilter = bv.axad(63734);
				for (w = 0; w < zt.Count; w++)
				{
					// Rows with an empty column 53712 are skipped. That column's text is the key
					// that the update targets.
					bool isEmpty = string.IsNullOrEmpty(zt[w][bv.axad(53712)].ToString());
					if(!isEmpty){
					// All five value parameters receive the same column 16602 of the line.
					zj.Parameters[bv.axad(16602)].Value = zt[w][bv.axad(16602)];
					zj.Parameters[bv.axad(16636)].Value = zt[w][bv.axad(16602)];
					zj.Parameters[bv.axad(47864)].Value = zt[w][bv.axad(16602)];
					zj.Parameters[bv.axad(47862)].Value = zt[w][bv.axad(16602)];
					zj.Parameters[bv.axad(47852)].Value = zt[w][bv.axad(16602)];
					// `int.Parse` runs outside the `try` block. A non-numeric key therefore throws
					// out of this method and does not reach `AbortSave`.
					zj.Parameters[bv.axad(36886)].Value = (int)int.Parse(zt[w][bv.axad(53712)].ToString());
					try{
					if(aal == true) {zj.ExecuteNonQuery();}
					}catch(Exception ex){AbortSave(ex.Message);}
					}
				}
				zt.RowFilter = "";
		}

		/// <summary>
		/// Splits `amount` across the filtered rows in proportion to each row's net value, which is
		/// column 18336 minus column 16555. Each row's column 52465 is then set to `(share + net) *
		/// rate`, rounded to `FrmMain.piDecimal` places with `FrmMain.pMRound`.
		/// </summary>
		private void DistributeAmount(DataView view, double amount, double rate)
		{
			// The total is summed under the same filter as the loop below. It covers only rows
			// whose net is positive.
			double total = 0;
			int i;
			view.RowFilter = bv.axad(63715);
			for(i = 0;i<view.Count;i++)
			{
				double tr = 0;
				double a = 0;
				try
				{
					// A column that cannot be cast to `double` counts as 0, in both this loop and
					// the next.
					tr = (double)view[i][bv.axad(18336)];
				}
				catch { }
				try
				{
					a = (double)view[i][bv.axad(16555)];
				}
				catch { }
				if ((tr-a) > 0) total += (tr-a);
			}
			double run = 0;
			// The filter is set again to the same expression, so the second pass visits the same
			// rows as the sum.
			view.RowFilter = bv.axad(63715);
			int g;
			for(g=0;g<view.Count;g++)
			{
				double x = 0;
				double a = 0;
				try { x = (double)view[g][bv.axad(18336)]; }catch{}
				try { a = (double)view[g][bv.axad(16555)]; }catch { }
				x -= a;
				if(x>0)
				{
					double b;
					// Every row but the last gets its share rounded. The last row of the view gets
					// `amount` minus the shares already given, so rounding leftovers land there,
					// and only when that row's net is positive. For example, amount 10 over three
					// nets of 1 gives 3.33 and 3.33, then 10 - 6.66 = 3.34.
					if (g== view.Count - 1)
					{
						b = Convert.ToDouble(Math.Round(Convert.ToDecimal(amount - run), FrmMain.piDecimal, FrmMain.pMRound));
					}
					else
					{
						// `total` is positive whenever this branch runs, because any row reaching
						// it adds its positive net to the sum first.
						b = Convert.ToDouble(Math.Round(Convert.ToDecimal(amount * x / total), FrmMain.piDecimal, FrmMain.pMRound));
					}
					run += b;
					// With a share of 3.33, a net of 1 and a rate of 2, the stored value is (3.33
					// + 1) * 2 = 8.66.
					view[g][bv.axad(52465)] = Convert.ToDouble(Math.Round(Convert.ToDecimal((b + x) * rate), FrmMain.piDecimal, FrmMain.pMRound));
					view[g].EndEdit();
				}
			}
			view.RowFilter = "";
		}

		/// <summary>
		/// Sets column 52465 to the net value times `rate`, rounded in the same way, for filtered
		/// rows with a positive net. For example, a net of 12.5 at rate 1.1 gives 13.75. Rows whose
		/// net is zero or negative keep their old value.
		/// </summary>
		private void ApplyRate(DataView view, double rate)
		{
			view.RowFilter = bv.axad(63715);
			int h;
			for(h = 0;h<view.Count;h++)
			{
				double x = 0;
				double b = 0;
				try
				{
					x = (double)view[h][bv.axad(18336)];
				}
				catch { }
				try
				{
					b = (double)view[h][bv.axad(16555)];
				}
				catch { }
				x -= b;
				if (x > 0)
				{
					view[h][bv.axad(52465)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(x * rate), FrmMain.piDecimal, FrmMain.pMRound));
					view[h].EndEdit();
				}
			}
			view.RowFilter = "";
		}
		#endregion Methods

		/// <summary>
		/// Column 52465 of the lines is computed first, because the insert reads it. When `abl` is
		/// positive, header column 20351 is spread over the lines at rate `abq`; otherwise `abq` is
		/// simply applied to each net.
		/// </summary>
		private void InsertTransactionLines(string code)
		{
			zu = (DataRowView)BindingContext[aek].Current;
			double charge;
			charge = abl;
			if (charge > 0)
			{
				DistributeAmount(zt,(double)zu[bv.axad(20351)],abq);
			}
			else
			{
				ApplyRate(zt,abq);
			}
			int i;
			// The loop count comes from the binding manager for `zt`, while rows are read by index
			// from `zt` itself. Both follow the view's current filters, which the two methods
			// above leave cleared.
			int count = BindingContext[zt].Count;
			if(count > 0)
			{
				yn.Transaction = FrmMain.pTransaction;
			}
			for (i = 0; i < count; i++)
			{
				double run = 0;
				try
				{
					run = (double)zt[i][bv.axad(16602)];
				}
				catch
				{
					run = 0;
				}
				// As with added lines, a zero or unreadable column 16602 skips the row.
				if (run != 0)
				{
					yn.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
					yn.Parameters[bv.axad(18336)].Value = zt[i][bv.axad(18336)];
					// This parameter takes column 63631 of the line, where the other line commands
					// use column 33032.
					yn.Parameters[bv.axad(33032)].Value = zt[i][bv.axad(63631)];
					yn.Parameters[bv.axad(33108)].Value = zt[i][bv.axad(33108)];
					yn.Parameters[bv.axad(4525)].Value = zt[i][bv.axad(4525)];
					yn.Parameters[bv.axad(16512)].Value = zt[i][bv.axad(16512)];
					yn.Parameters[bv.axad(16555)].Value = zt[i][bv.axad(16555)];
					yn.Parameters[bv.axad(19815)].Value = zt[i][bv.axad(19815)];
					yn.Parameters[bv.axad(19751)].Value = zt[i][bv.axad(19751)];
					yn.Parameters[bv.axad(4542)].Value = zt[i][bv.axad(4542)];
					yn.Parameters[bv.axad(53514)].Value = zt[i][bv.axad(53514)];
					yn.Parameters[bv.axad(18279)].Value = zt[i][bv.axad(18279)];
					yn.Parameters[bv.axad(18471)].Value = afu.Value.Date;
					yn.Parameters[bv.axad(18031)].Value = zu[bv.axad(4345)];
					yn.Parameters[bv.axad(36219)].Value = true;
					yn.Parameters[bv.axad(16602)].Value = zt[i][bv.axad(16602)];
					yn.Parameters[bv.axad(16636)].Value = zt[i][bv.axad(16636)];
					// When `abb` is 1, a fixed string replaces `abt` in column 53559.
					if (abb == 1)
					{
						yn.Parameters[bv.axad(53559)].Value = bv.axad(4579);
					}
					else
					{
						yn.Parameters[bv.axad(53559)].Value = abt;
					}
					yn.Parameters[bv.axad(17250)].Value = zt[i][bv.axad(17250)];
					yn.Parameters[bv.axad(17172)].Value = zt[i][bv.axad(17172)];
					yn.Parameters[bv.axad(53548)].Value = code;
					yn.Parameters[bv.axad(18387)].Value = zt[i][bv.axad(18387)];
					yn.Parameters[bv.axad(53722)].Value = zt[i][bv.axad(53722)];
					yn.Parameters[bv.axad(18361)].Value = zt[i][bv.axad(18361)];
					yn.Parameters[bv.axad(18393)].Value = zt[i][bv.axad(18393)];
					yn.Parameters[bv.axad(18210)].Value = zu[bv.axad(18210)];
					yn.Parameters[bv.axad(53507)].Value = zt[i][bv.axad(53507)];
					yn.Parameters[bv.axad(17936)].Value = zt[i][bv.axad(17936)];
					yn.Parameters[bv.axad(17979)].Value = zt[i][bv.axad(17979)];
					yn.Parameters[bv.axad(52465)].Value = zt[i][bv.axad(52465)];
					yn.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
					try{
						if(aal == true) {yn.ExecuteNonQuery();}
					}
					catch (Exception ex){AbortSave(ex.Message);}
				}
			}
		}
	}
}
