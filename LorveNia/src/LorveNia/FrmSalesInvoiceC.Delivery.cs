/*
 * Copies delivery fields into the current document row, and runs a serial-number panel for one
 * detail line. FillDeliveryFromSource picks a source by agg.SelectedIndex: either the selected row
 * of ael, or a database row found by its SourceCode through ReadDeliveryFields. ListToDetail loads
 * serials for the current zt line, filters afy by its item code and brings agm to the front.
 * RefreshButton_Click prunes those rows, writes the derived quantity and price back to the line,
 * and ReturnToList switches back to adx. Database methods open FrmMain.ConnectionStd only when it
 * is closed and close it when they finish.
 */
using System;

using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.Data.Odbc;

using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGauges.Core.Base;

namespace LorveNia
{
	public partial class FrmSalesInvoiceC : MDIForm
	{
		void FillDeliveryFromSource ()
		{
			// The bitwise | evaluates every operand, so aek.Count and ael.Count are read even when
			// aam is false; nothing is copied unless aam is set and both views have rows.
			if (! aam | aek.Count == 0 | ael.Count == 0)
			{
				return;
			}
			
			// Editing is started only when neither aaf nor aae is already set.
			if (! aaf & ! aae)
			{
				StartEdit();
			}
			
			// aao stays false while the eight fields are written and is set back to true once the
			// row edit is ended.
			aao = false;
			OdbcCommand command = new OdbcCommand();
			command.Connection = FrmMain.ConnectionStd;
			// The position comes from ael's binding manager and indexes ael directly, so it is the
			// row the user has selected in that list.
			int sourcePosition = this.BindingContext[ael].Position;
			zu = (DataRowView) this.BindingContext[aek].Current;
			// A State of 0 is ConnectionState.Closed.
			if ((int)FrmMain.ConnectionStd.State == 0)
			{
				FrmMain.ConnectionStd.Open();
			}
			
			// Every source fills these same eight columns; index i of each source array maps to
			// index i here.
			string[] targetFields = new string[] { "DeliveryField1", "DeliveryField2", "DeliveryField3", "DeliveryField4", "DeliveryField5", "DeliveryField6", "DeliveryField7", "DeliveryField8" };
			// Index 0 copies from the list row without a query; indexes 1 to 4 each query their
			// own table by the trimmed SourceCode.
			switch (agg.SelectedIndex)
			{
				case 0:
				{
					string[] sourceFields = new string[] { "ListField1", "ListField2", "ListField3", "ListField4", "ListField5", "ListField6", "ListField7", "ListField8" };
					for (int field = 0; field < targetFields.Length; field++)
					{
						zu[targetFields[field]] = ael[sourcePosition][sourceFields[field]];
					}
					break;
				}
				
				case 1:
				{
					ReadDeliveryFields(command, "SELECT * FROM SourceTable1 WHERE SourceCode = ?", ael[sourcePosition]["SourceCode"].ToString().Trim(), targetFields,
						new string[] { "Source1Field1", "Source1Field2", "Source1Field3", "Source1Field4", "Source1Field5", "Source1Field6", "Source1Field7", "Source1Field8" });
					break;
				}
				
				case 2:
				{
					ReadDeliveryFields(command, "SELECT * FROM SourceTable2 WHERE SourceCode = ?", ael[sourcePosition]["SourceCode"].ToString().Trim(), targetFields,
						new string[] { "Source2Field1", "Source2Field2", "Source2Field3", "Source2Field4", "Source2Field5", "Source2Field6", "Source2Field7", "Source2Field8" });
					break;
				}
				
				case 3:
				{
					ReadDeliveryFields(command, "SELECT * FROM SourceTable3 WHERE SourceCode = ?", ael[sourcePosition]["SourceCode"].ToString().Trim(), targetFields,
						new string[] { "Source3Field1", "Source3Field2", "Source3Field3", "Source3Field4", "Source3Field5", "Source3Field6", "Source3Field7", "Source3Field8" });
					break;
				}
				
				case 4:
				{
					ReadDeliveryFields(command, "SELECT * FROM SourceTable4 WHERE SourceCode = ?", ael[sourcePosition]["SourceCode"].ToString().Trim(), targetFields,
						new string[] { "Source4Field1", "Source4Field2", "Source4Field3", "Source4Field4", "Source4Field5", "Source4Field6", "Source4Field7", "Source4Field8" });
					break;
				}
			}
			// Commits the copied values to the current aek row.
			zu.EndEdit();
			aao = true;
			// The connection is closed here even if it was already open on entry.
			FrmMain.ConnectionStd.Close();
			FormatAmountBoxes();
		}
		
		/// <summary>
		/// Reuses the caller's command, replacing its text and parameters. ODBC binds ? markers by
		/// position, so the parameter name is not used for matching.
		/// </summary>
		void ReadDeliveryFields (OdbcCommand command, string sql, string sourceKey, string[] targetFields, string[] sourceFields)
		{
			command.CommandText = sql;
			command.Parameters.Clear();
			command.Parameters.AddWithValue("@SourceCode", sourceKey);
			zo = command.ExecuteReader();
			// Only the first returned row is read. The empty catch means a missing column stops
			// the copy part way, keeping the fields already written.
			if (zo.HasRows)
			{
				try
				{
					zo.Read();
					for (int field = 0; field < targetFields.Length; field++)
					{
						zu[targetFields[field]] = zo[sourceFields[field]];
					}
				}
				catch { }
			}
			zo.Close();
		}
		
		void AddButton_Click (object sender, EventArgs e)
		{
			AddNewDocument();
			return;
		}
		
		/// <summary>
		/// Does nothing when aek has no rows. Otherwise it takes a "Quotation" number, per
		/// department when FrmMain.pbDepartmentNo is set, and resets the date.
		/// </summary>
		void AddNewDocument ()
		{
			int count;
			count = aek.Count;
			if (count > 0)
			{
				if (! aaf & ! aae)
				{
					StartEdit();
				}
				
				aao = true;
				string newNumber = "";
				if (FrmMain.pbDepartmentNo)
					newNumber = aac.GetNewNumberDep(FrmMain.pszDepartmentNo, "Quotation");
				else
					newNumber = aac.GetNewNumber("Quotation");
				
				aed.Text = newNumber;
				aed.Refresh();
				aed.Focus();
				
				// Setting the day before first makes the next assignment change afv's value even
				// when it already held FrmMain.pdDate.
				afv.Value = FrmMain.pdDate.AddDays((-1));
				
				afv.Value = FrmMain.pdDate;
			}
			
		} //end AddNewDocument
	
		/// <summary>
		/// Returns false if any IMEI line's quantity differs from its count of serial rows. The
		/// loop keeps going, so one message is shown for each mismatched item.
		/// </summary>
		bool CheckSerialCount ()
		{
			bool result = true;
			
			double quantity;
			double baseUnit = 0;
			int row = 0;
			for (; row < zt.Count; )
			{
				if (zt[row]["SerialType"].ToString() == "IMEI")
				{
					try
					{
						quantity = (double)zt[row]["Qty"];
						// Converts to base units, rounded to whole units. Example: Qty 2 with a
						// base unit of 12 needs 24 serials.
						if ((bool)zt[row]["UseBaseUnit"])
						{
							baseUnit = FrmMain.GetBaseUnit(zt[row]["ItemCode"].ToString(), zt[row]["UOM"].ToString()) ;
							quantity = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(quantity * baseUnit), 0, FrmMain.pMRound)) ;
						}
					}
					catch (Exception ExceptionObject)
					{
						// A failed cast or lookup sets quantity to 0, so that line is not checked.
						quantity = 0;
					}
					if (quantity > 0)
					{
						string itemCode;
						itemCode = zt[row]["ItemCode"].ToString();
						// Single quotes are doubled so the item code stays a valid RowFilter
						// literal. The filter stays on afy after this method returns.
						afy.RowFilter = "[DocRef] = '" + itemCode.Replace("'", "''") + "'";
						if (quantity != double.Parse(afy.Count.ToString()))
						{
							result = false;
							MessageBox.Show(FrmMain.GetWord(LorveNiaEnum.Language.SerialErr.ToString().Trim()) + " : " + itemCode + LorveNiaEnum.ErrorMessage.Please_Enter_Serial_Number, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
						}
					}
				}
				row++;
			} ;
			
			return result;
		} //end CheckSerialCount
		
		void FillSerialButton_Click (object sender, EventArgs e)
		{
			FillSerialRows(abw);
			aad.pbIsSelectAll = false;
			return;
		}
		
		/// <summary>
		/// Replaces InventorySerial1 with the serials for itemCode through the xm command. Load
		/// errors are swallowed, which leaves the table empty or partly filled.
		/// </summary>
		void SearchSerial (object itemCode)
		{
			if ((int)FrmMain.ConnectionStd.State == 0)
			{
				FrmMain.ConnectionStd.Open();
			}
			
			aeo.InventorySerial1.Clear();
			
			xm.Parameters["ItemCode"].Value = itemCode;
			try
			{
				aeo.InventorySerial1.Load(xm.ExecuteReader());
			}
			catch (Exception ExceptionObject_1) { }
			
			FrmMain.ConnectionStd.Close();
		} //end SearchSerial
		
		/// <summary>
		/// Deletes afy rows from last to first, because each Delete shifts later indexes. It then
		/// appends one row per akz row, copying six columns, and sets aae.
		/// </summary>
		void FillSerialRows (object docKey)
		{
			int last,row;
			while (true)
			{
				last = afy.Count - 1;
				for (row = last; row >= 0; row--)
				{
					afy[row].Delete();
				}
				int source = 0;
				for (; source < akz.Count; )
				{
					// The row just added becomes the current position, which is then used to index
					// afy.
					this.BindingContext[afy].AddNew();
					int position = this.BindingContext[afy].Position;
					afy[position]["DocKey"] = akz[source]["DocKey"];
					afy[position]["Description"] = akz[source]["Description"];
					afy[position]["Qty"] = akz[source]["Qty"];
					afy[position]["ItemCode"] = akz[source]["ItemCode"];
					afy[position]["UOM"] = akz[source]["UOM"];
					afy[position]["ClearDate"] = akz[source]["ClearDate"];
					afy[position].EndEdit();
					source++;
				} ;
				aae = true;
				break;
			} ;
			return;
		}
		
		/// <summary>
		/// The while (true) ... break block runs exactly once.
		/// </summary>
		void ListToDetail ()
		{
			while (true)
			{
				object itemCode = zt[this.BindingContext[zt].Position]["ItemCode"];
				SearchSerial(itemCode);
				this.abd = 2;
				aad.pbIsEdit = false;
				SetToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptDelete);
				agm.BringToFront();
				// The cast requires ExRate to hold a double. abk is later multiplied by the serial
				// count to set Price.
				abk = (double)zt[this.BindingContext[zt].Position]["ExRate"];
				abw = zt[this.BindingContext[zt].Position]["ItemCode"].ToString();
				// New serial rows default to the current item code, matching the DocRef filter set
				// on the next line.
				afy.Table.Columns["ItemCode"].DefaultValue = abw;
				afy.RowFilter = "[DocRef] = '" + abw.Replace("'", "''") + "'";
				break;
			} ;
		} //end ListToDetail
		
		/// <summary>
		/// aah is set by ItemEditor_EditValueChanged. Clearing it before the lookup means that when
		/// Leave and Closed both fire, the description is looked up only once.
		/// </summary>
		void ItemEditor_Leave (object sender, EventArgs e)
		{
			while (true)
			{
				if (aah)
				{
					ana.CloseEditor();
					ana.UpdateCurrentRow();
					aah = false;
					GetItemDescription();
				}
				break;
			} ;
			return;
		}
		
		void ItemEditor_Closed (object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
		{
			while (true)
			{
				if (aah)
				{
					ana.CloseEditor();
					ana.UpdateCurrentRow();
					aah = false;
					GetItemDescription();
				}
				break;
			} ;
			return;
		}
		
		void ItemEditor_EditValueChanged (object sender, EventArgs e)
		{
			aah = true;
			return;
		}
		
		/// <summary>
		/// Only while editing: it prunes the serial rows, then sets the line's Qty from the number
		/// of rows left. With UseBaseUnit that count is divided by the base unit and rounded to
		/// FrmMain.piDecimal places, so 24 rows at base 12 give Qty 2.
		/// </summary>
		void RefreshButton_Click (object sender, EventArgs e)
		{
			if (aaf | aae)
			{
				Clean();
				double quantity = 0;
				
				double baseUnit = 0;
				quantity = afy.Count;
				int position = this.BindingContext[zt].Position;
				if ((bool)zt[position]["UseBaseUnit"])
				{
					baseUnit = FrmMain.GetBaseUnit(zt[position]["ItemCode"].ToString(), zt[position]["UOM"].ToString()) ;
					quantity = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(quantity / baseUnit), FrmMain.piDecimal, FrmMain.pMRound)) ;
				}
				// Price is quantity times abk, rounded the same way, and is 0 when no serials
				// remain.
				if (quantity != 0)
				{
					zt[position]["Price"] = (System.Math.Round(quantity * abk, FrmMain.piDecimal, FrmMain.pMRound));
				}
				else
				{
					zt[position]["Price"] = 0;
				}
				zt[position]["Qty"] = System.Convert.ToDouble(quantity);
				zt[position].EndEdit();
				CalculateTotals();
			}
			// The panel returns to the list whether or not anything was written back.
			ReturnToList();
			return;
		} //end RefreshButton_Click
		
		/// <summary>
		/// Commits the pending grid edit first, so a just-typed value is seen, then deletes rows
		/// with a blank Description or Checked false.
		/// </summary>
		void Clean ()
		{
			while (true)
			{
				ana.CloseEditor();
				ana.UpdateCurrentRow();
				int row; 
				for (row = afy.Count - 1; row >= 0; row--)
				{
					string description;
					try
					{
						description = afy[row]["Description"].ToString().Trim();
					}
					catch (Exception ExceptionObject)
					{
						description = "";
					}
					if (string.IsNullOrEmpty(description) | ! (bool)afy[row]["Checked"])
					{
						afy[row].Delete();
					}
				} ;
				string previous = "s4";
				// After sorting, equal descriptions sit next to each other. Walking backward
				// deletes each row that matches the one before it, keeping one row per
				// description.
				afy.Sort = "Description";
				row = afy.Count - 1;
				for (; row >= 0; row += - 1)
				{
					string description = afy[row]["Description"].ToString().Trim();
					if (previous == description)
					{
						afy[row].Delete();
					}
					else
					{
						previous = description;
					}
				} ;
				// Clearing Sort restores the view's unsorted order.
				afy.Sort = "";
				break;
			} ;
			return;
		} //end Clean
		
		/// <summary>
		/// The summary item's Tag selects the calculation: 1 sums the field values of checked rows
		/// into api, and 2 counts checked rows into aph. Start resets both fields and Finalize
		/// reports them.
		/// </summary>
		void SummaryCustom (object sender, DevExpress.Data.CustomSummaryEventArgs e)
		{
			int summaryId = System.Convert.ToInt32(((DevExpress.XtraGrid.GridSummaryItem) e.Item).Tag);
			GridView view = sender as GridView;
			switch (e.SummaryProcess)
			{
				case DevExpress.Data.CustomSummaryProcess.Start:
				{
					aph = 0;
					api = 0;
					break;
				}
				
				case DevExpress.Data.CustomSummaryProcess.Calculate:
				{
					bool isChecked;
					isChecked = (bool) view.GetRowCellValue(e.RowHandle, "Checked");
					switch ((int) summaryId)
					{
						case 1:
						{
							if (isChecked == true)
							{
								api += System.Convert.ToDouble(e.FieldValue);
							}
							break;
						}
						
						case 2:
						{
							if (isChecked == true)
							{
								aph += 1;
							}
							break;
						}
					} //end switch
					
					break;
				}
				
				case DevExpress.Data.CustomSummaryProcess.Finalize:
				{
					switch ((int) summaryId)
					{
						case 1:
						{
							e.TotalValue = api;
							break;
						}
						
						case 2:
						{
							e.TotalValue = aph;
							break;
						}
						
					} //end switch
					
					break;
				}
				
			} //end switch
		} //end SummaryCustom
		
		void CheckColumn_Click (object sender, EventArgs e)
		{
			// Posting the editor first puts a just-toggled Checked value into the data before the
			// totals are recomputed.
			bool posted = ana.PostEditor();
			ana.UpdateTotalSummary();
			
			avy(sender, e);
		} //end CheckColumn_Click
		
		/// <summary>
		/// Rows whose ClearDate is before today are drawn dimmed with strikeout. A null value
		/// leaves the row unstyled, and a failed cast is skipped by the catch.
		/// </summary>
		void SerialView_RowCellStyle (object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
		{
			System.DateTime clearDate = DateTime.Today;
			GridView view = (GridView) sender;
			if (((DevExpress.XtraGrid.Views.Base.ColumnView) view).GetRowCellValue(e.RowHandle, "ClearDate") == null)
			{
				return;
			}
			
			try
			{
				clearDate = (System.DateTime) ((DevExpress.XtraGrid.Views.Base.ColumnView) view).GetRowCellValue(e.RowHandle, "ClearDate");
				if (DateTime.Compare(clearDate, DateTime.Today) < 0)
				{
					e.Appearance.ForeColor = SystemColors.ControlDark;
					e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Strikeout)  ;
				}
			}
			
			catch (Exception ExceptionObject) { }
		}
		
		void ReturnToList ()
		{
			this.abd = 0;
			adx.BringToFront();
			// While editing, only save, restore and delete stay enabled; otherwise the toolbar
			// state held in zq is restored.
			if (aaf | aae)
			{
				SetToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
			}
			else
			{
				SetToolbar(zq);
			}
			((DevExpress.XtraGrid.Views.Base.BaseView) gvSalesDetail).Focus();
			return;
		}
		
		/// <summary>
		/// The grid is detached while InventorySerial reloads for docKey through xp. AcceptChanges
		/// marks the loaded rows Unchanged, so they do not count as new rows, before afy is bound
		/// again.
		/// </summary>
		void SearchSerialByDocKey (string docKey)
		{
			amz.DataSource = null;
			try
			{
				aeo.InventorySerial.Clear();
			}
			catch (Exception ExceptionObject) { }
			
			OdbcParameter docRefParameter = xp.Parameters["@DocRef"];
			docRefParameter.Value = docKey;
			if ((int)FrmMain.ConnectionStd.State == 0)
			{
				FrmMain.ConnectionStd.Open();
			}
			
			try
			{
				aeo.InventorySerial.Load(xp.ExecuteReader());
			}
			catch (Exception ExceptionObject_1) { }
			
			FrmMain.ConnectionStd.Close();
			aeo.InventorySerial.AcceptChanges();
			amz.DataSource = afy;
			// pbIsSelectAll is set true here and back to false by FillSerialButton_Click.
			aad.pbIsSelectAll = true;
		} //end SearchSerialByDocKey
		
		void GetItemDescription ()
		{
			if (afy.Count == 0)
			{
				return;
			}
			
			// DataView.Find searches akz by its sort key, using afy row aba's Description. A match
			// fills that row, marks it checked and appends a blank row.
			int found = akz.Find(afy[aba]["Description"]);
			if (found != -1)
			{
				afy[aba]["DocKey"] = akz[found]["DocKey"];
				afy[aba]["Qty"] = akz[found]["Qty"];
				afy[aba]["ItemCode"] = akz[found]["ItemCode"];
				afy[aba]["UOM"] = akz[found]["UOM"];
				afy[aba]["ClearDate"] = akz[found]["ClearDate"];
				afy[aba]["Checked"] = true;
				afy[aba].EndEdit();
				ana.UpdateCurrentRow();
				this.BindingContext[afy].AddNew();
				this.BindingContext[afy].EndCurrentEdit();
				amz.RefreshDataSource();
				ana.FocusedColumn = anb;
				// Focus moves to column anb of the next row, ready for the next entry.
				ana.FocusedRowHandle = ana.FocusedRowHandle + 1;
				amz.Focus();
				return;
			}
			// A blank Description is ignored silently; only a non-empty value that is not found
			// shows a message.
			if (! string.IsNullOrEmpty(afy[aba]["Description"].ToString()))
			{
				aac.SendMessageBox(LorveNiaEnum.ErrorMessage.No_Reocord_Founded);
			}
			
			return;
		} //end GetItemDescription
	}
}
