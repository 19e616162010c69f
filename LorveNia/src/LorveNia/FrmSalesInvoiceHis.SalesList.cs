/*
 * Loads sales lists, one invoice's detail and tax data from the shared FrmMain.ConnectionDb into
 * form tables, opening the connection only if closed and closing it after each load. Date-range
 * queries make the end bound the start of the day after the chosen end date. Handlers re-sort and
 * re-total the list, show a selected invoice's detail, hide and restore the tab control around
 * layout changes, and copy filtered tax rows into a SpreadsheetGear workbook. The WndProc override
 * records whether the window is being maximized, so FormResized can skip repeated tab restores.
 */
#region

using System;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using SpreadsheetGear;
using SpreadsheetGear.Data;

#endregion

namespace LorveNia
{
	/// <summary>
	///銷貨單瀏覽清單
	/// </summary>
	public partial class FrmSalesInvoiceHis : MDIForm
	{
		private void LoadSales()
		{
			DateTime beginDate = gxu.Value;
			DateTime endDate = gxy.Value;
			// Round-tripping through the short date string drops the time of day, so a picked
			// 14:30 becomes 00:00 of the same day.
			DateTime dateTime = DateTime.Parse(beginDate.ToShortDateString());
			DateTime dateTime2 = DateTime.Parse(endDate.ToShortDateString());
			// With the extra day, @DATE2 falls at midnight after the chosen end day, so every time
			// on that day lies before it.
			dateTime2 = dateTime2.AddDays(1.0);
			gsw.Parameters["@DATE1"].Value = dateTime;
			gsw.Parameters["@DATE2"].Value = dateTime2;
			// Exceptions from clearing are ignored, so loading still proceeds.
			try
			{
				gvw.Sales.Clear();
			}
			catch
			{
			}
			// The shared connection may already be open, so it is opened only when closed; it is
			// closed afterwards even if the load failed.
			if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionDb.Open();
			}
			try
			{
				// Query errors are swallowed, leaving the table with whatever rows were loaded.
				gvw.Sales.Load(gsw.ExecuteReader());
			}
			catch
			{
			}
			FrmMain.ConnectionDb.Close();
		}

		private void LoadSalesDetail(string strSalesID)
		{
			// Binds the invoice number to @SALE_ID, then follows the same clear, open, load and
			// close sequence as LoadSales.
			DbParameter dbParameter = gsx.Parameters["@SALE_ID"];
			dbParameter.Value = strSalesID;
			try
			{
				gvw.Sales.Clear();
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
				gvw.Sales.Load(gsx.ExecuteReader());
			}
			catch
			{
			}
			FrmMain.ConnectionDb.Close();
		}

		private void LoadTaxData()
		{
			// Same midnight truncation and one-day extension as LoadSales, applied to the tax date
			// pickers.
			DateTime beginDate = gyb.Value;
			DateTime endDate = gyc.Value;
			DateTime dateTime = DateTime.Parse(beginDate.ToShortDateString());
			DateTime dateTime2 = DateTime.Parse(endDate.ToShortDateString());
			dateTime2 = dateTime2.AddDays(1.0);
			gsy.Parameters["@DATE1"].Value = dateTime;
			gsy.Parameters["@DATE2"].Value = dateTime2;
			try
			{
				gxv.Table.Clear();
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
				gyf.TaxData.Load(gsy.ExecuteReader());
			}
			catch
			{
			}
			FrmMain.ConnectionDb.Close();
		}

		/// <summary>
		///重新排序銷貨單瀏覽清單
		/// </summary>
		private void SortSales(object sender, EventArgs e)
		{
			// Nothing is sorted until gtp is set; with gye checked rows order by transaction date
			// first, otherwise by invoice number then inventory code.
			if (gtp)
			{
				if (gye.Checked)
				{
					gvs.Sort = "交易日期,銷貨單號,存貨代號";
					return;
				}
				gvs.Sort = "銷貨單號,存貨代號";
			}
		}

		/// <summary>
		///重新整理銷貨單瀏覽清單
		/// </summary>
		private void RefreshSales(object sender, EventArgs e)
		{
			if (gtr)
			{
				// Commits any pending edit on the current row first, so the totals include the
				// value being typed.
				BindingContext[gvs].EndCurrentEdit();
				CalculateTotals();
			}
		}

		/// <summary>
		///查詢日期操作範圍
		/// </summary>
		private void QueryTaxDateRange(object sender, EventArgs e)
		{
			Cursor current = Cursors.WaitCursor;
			Cursor.Current = current;
			LoadTaxData();
			hdp();
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		///顯示銷貨單瀏覽清單中的明細
		/// </summary>
		private void ShowSelectedDetail(object sender, EventArgs e)
		{
			Cursor current = Cursors.WaitCursor;
			Cursor.Current = current;
			TabControl tabControl = gve;
			// Switches to the first tab before the detail loads.
			tabControl.SelectedIndex = 0;
			int position = BindingContext[gxv].Position;
			// Position -1 means gxv has no current row, so no detail is loaded; otherwise that
			// row's trimmed invoice number is queried.
			if (position != -1)
			{
				LoadSalesDetail(gxv[position]["銷貨單號"].ToString().Trim());
				hdq(gvi.Text);
			}
			// gtm chooses between a toolbar state that leaves only save and restore enabled, with
			// a totals recompute, and the state held in gtf.
			if (gtm)
			{
				hdh(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
				CalculateTotals();
			}
			else
			{
				hdh(gtf);
			}
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		///隱藏頁籤，字型變更時重新設定各欄位之高、寬，並取消各欄位之文字選取
		/// </summary>
		private void ResetLayout(object sender, EventArgs e)
		{
			// Skipped while hcu is set unless gtu is set; hcu stays true after a maximize, so
			// repeated events don't keep re-laying out.
			if (hcu && !gtu)
			{
				return;
			}
			TabControl tabControl = gve;
			// Stays hidden until ShowTabControl, ResetLayoutAndShow or the delayed restore makes
			// it visible.
			tabControl.Visible = false;
			bool pbFontChange = FrmMain.pbFontChange;
			if (pbFontChange)
			{
				gtl.ControlsSizeGet(this, gtw, gtv);
			}
			// Select(0, 0) collapses each box's selection to the start, so no text appears
			// highlighted.
			gvi.Select(0, 0);
			gvj.Select(0, 0);
			gwi.Select(0, 0);
			hca.Select(0, 0);
			gxp.Select(0, 0);
			gws.Select(0, 0);
			gwt.Select(0, 0);
			gxl.Select(0, 0);
			gxr.Select(0, 0);
			gxm.Select(0, 0);
		}

		private void ShowTabControl(object sender, EventArgs e)
		{
			gve.Visible = true;
		}

		private void ResetLayoutAndShow(object sender, EventArgs e)
		{
			ResetLayout(sender, e);
			gve.Visible = true;
		}

		protected override void WndProc(ref Message m)
		{
			int msg = m.Msg;
			int num = 274;
			if (msg == num)
			{
				// For message 274, WParam's low four bits are masked off; pbIsMaximized becomes
				// true for 61488, false for 61728, and is unchanged for any other value.
				bool flag = ((int)m.WParam & 0xFFF0) == 61728 | ((int)m.WParam & 0xFFF0) == 61488;
				if (flag)
				{
					FrmMain.pbIsMaximized = false;
					if (((int)m.WParam & 0xFFF0) == 61488)
					{
						FrmMain.pbIsMaximized = true;
					}
				}
			}
			// Base processing always runs, so the message is only observed, never consumed.
			base.WndProc(ref m);
		}

		/// <summary>
		///最大化或回復時，於背景延遲後重新顯示頁籤
		/// </summary>
		private void FormResized(object sender, EventArgs e)
		{
			bool pbIsMaximized = FrmMain.pbIsMaximized;
			// A maximize while hcu is already true is ignored, so the tabs are not restored again.
			if (pbIsMaximized && hcu)
			{
				return;
			}
			hcu = false;
			bool isMaximized = false;
			if (WindowState == FormWindowState.Maximized)
			{
				isMaximized = true;
			}
			// The 200 ms wait runs on a new thread so the UI thread isn't blocked; isMaximized is
			// captured now.
			new Thread(() => RestoreTabAfterDelay(isMaximized)).Start();
		}

		private void RestoreTabAfterDelay(bool isMaximized)
		{
			int num = 200;
			Thread.Sleep(num);
			hcu = isMaximized;
			try
			{
				// Invoke runs the change on the control's UI thread; any exception, such as from a
				// closed form, is ignored.
				gve.Invoke(new MethodInvoker(MakeTabControlVisible));
			}
			catch
			{
			}
		}

		/// <summary>
		///Do invoke changing, to avoid exception
		/// </summary>
		private void MakeTabControlVisible()
		{
			gve.Visible = true;
		}

		/// <summary>
		///數字格式檔案之匯出
		/// </summary>
		private void ExportNumberFormat(object sender, EventArgs e)
		{
			Cursor current = Cursors.WaitCursor;
			Cursor.Current = current;
			hdr(gvp.Text);
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		///數字格式檔案之轉換
		/// </summary>
		private void ConvertNumberFormat(object sender, EventArgs e)
		{
			Cursor current = Cursors.WaitCursor;
			Cursor.Current = current;
			BuildTaxWorkbook();
			Cursor.Current = Cursors.Default;
		}

		private void BuildTaxWorkbook()
		{
			Cursor cursor = Cursors.WaitCursor;
			Cursor.Current = cursor;
			string text = "";
			text = gxq.Text;
			// Tax data is loaded on demand only when gxv is empty.
			if (gxv.Count == 0)
			{
				LoadTaxData();
			}
			try
			{
				// Applies the grid's active filter to gxv so only visible rows are copied; a
				// failed conversion keeps the previous filter.
				gxv.RowFilter = ((ColumnView)gyq).ActiveFilterCriteria.LegacyToString();
			}
			catch
			{
			}
			for (int i = 0; i < gxv.Count; i++)
			{
				// Rows are addressed by i, so gtk must start empty; it is cleared at the end for
				// the next call.
				gtk.Rows.Add();
				gtk.Rows[i]["單據已沖/表身合計"] = gxv[i]["單據已沖/表身合計"];
				gtk.Rows[i]["統一編號"] = gxv[i]["統一編號"];
				gtk.Rows[i]["付款條件"] = gxv[i]["付款條件"];
				gtk.Rows[i]["表身未稅"] = gxv[i]["表身未稅"];
				gtk.Rows[i]["表身稅額"] = gxv[i]["表身稅額"];
				gtk.Rows[i]["存貨備註"] = gxv[i]["存貨備註"];
				gtk.Rows[i]["表頭客戶"] = gxv[i]["表頭客戶"];
				gtk.Rows[i]["表頭地址"] = gxv[i]["表頭地址"];
				gtk.Rows[i]["傳票單號"] = gxv[i]["傳票單號"];
				gtk.Rows[i]["應收科目"] = gxv[i]["應收科目"];
				gtk.Rows[i].EndEdit();
			}
			gxv.RowFilter = "";
			// The workbook is built under gzf's lock, released in finally even if building throws.
			gzf.GetLock();
			try
			{
				SpreadsheetGear.IWorkbook activeWorkbook = Factory.GetWorkbook();
				gzf.ActiveWorkbook = activeWorkbook;
				SpreadsheetGear.IWorksheet activeWorksheet = activeWorkbook.Worksheets[0];
				activeWorksheet.Name = text;
				SpreadsheetGear.IRange cells = activeWorksheet.Cells["A3"];
				cells.CopyFromDataTable(gtk, SetDataFlags.None);
				activeWorksheet.UsedRange.Columns.AutoFit();
				cells = activeWorksheet.Cells["G5:G1000"];
				// The culture is rebuilt without user overrides, so the date format is the
				// culture's default short pattern.
				DateTimeFormatInfo dateTimeFormat = new CultureInfo(CultureInfo.CurrentCulture.Name, false).DateTimeFormat;
				cells.NumberFormat = dateTimeFormat.ShortDatePattern;
				cells = activeWorksheet.Cells["I3:I1000"];
				cells.NumberFormat = FrmMain.pszNumberF00;
				cells = activeWorksheet.Cells["J3:J1000"];
				cells.NumberFormat = FrmMain.pszNumberF00;
			}
			finally
			{
				gzf.ReleaseLock();
			}
			gtk.Clear();
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		///依目前資料列之狀態，為焦點列中的指定欄位設定底色
		/// </summary>
		private void GridCustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			GridView gridView = sender as GridView;
			string text = "";
			try
			{
				// Read from gti's current row once per cell; any failure leaves text empty.
				text = gti[BindingContext[gti].Position]["單據已沖/表身合計"].ToString().Trim();
			}
			catch
			{
			}
			int rowHandle = e.RowHandle;
			int focusedRowHandle = gridView.FocusedRowHandle;
			// Only the focused row's cell in column gzy is colored, and the first matching value
			// picks the color.
			if (rowHandle != focusedRowHandle)
			{
				return;
			}
			if (e.Column.Name != gzy.Name)
			{
				return;
			}
			if (text == bv.axad(18222))
			{
				e.Appearance.BackColor = Color.LightBlue;
				return;
			}
			if (text == bv.axad(33090))
			{
				e.Appearance.BackColor = Color.LightGray;
				return;
			}
			if (text == bv.axad(33088) || text == bv.axad(33145))
			{
				e.Appearance.BackColor = Color.LightGreen;
				return;
			}
			if (text == bv.axad(84258))
			{
				e.Appearance.BackColor = Color.LightCyan;
			}
		}

		private void SyncTopRowIndex(object sender, EventArgs e)
		{
			// Keeps haw scrolled to the same top row as gzt.
			haw.TopRowIndex = gzt.TopRowIndex;
		}
	}
}
