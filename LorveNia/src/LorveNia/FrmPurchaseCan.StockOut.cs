/*
 * Cancels purchase receipts on the stock-out side and handles several form events. UpdateDataOut
 * and UpdateDataOut_Back go through each row of dvViewExp and read that item's serial balance with
 * cmSiO. They then write the balance and the row quantity with cmUpDO, inside the shared
 * FrmMain.pTransaction; the two differ only in which rows they refuse. Both put each reader in the
 * shared dbrReader field and close it before the next row. The other handlers reload the list for
 * a date range, load a receipt when a row is clicked, colour the focused grid cell and choose a
 * mode from the status of the current dvProducts row, and track whether the window is maximized.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Columns;
namespace LorveNia
{
	public partial class FrmPurchaseCan : LorveNia.MDIForm
	{
		/// <summary>
		/// Refuses a row when no serial record is found, when the balance is zero or when the
		/// balance is smaller than the row quantity. Each refused row gets a message with its four
		/// keys, and the loop moves on to the next row.
		/// </summary>
		private void UpdateDataOut()
		{
			// Clearing the filter makes the count and the loop cover every row, not just a
			// filtered subset.
			string sFilter = "";
			DataView dv = dvViewExp;
			dv.RowFilter = sFilter;
			//
			int iRows = dvViewExp.Count;
			if (iRows > 0)
			{
				// Both commands join the shared transaction only when there are rows, so the
				// caller must have opened FrmMain.pTransaction before this runs.
				cmSiO.Transaction = FrmMain.pTransaction;
				cmUpDO.Transaction = FrmMain.pTransaction;
			}
			for (int i = 0; i < dvViewExp.Count; i++)
			{
				Double dblQuanBClose;
				try
				{
					// This unboxing cast works only if the cell holds a Double; DBNull or any
					// other type throws, and the row is skipped without a message.
					dblQuanBClose = (Double)dvViewExp[i]["quanta"];
				}
				catch
				{
					continue;
				}
				//
				//GET QUAN B CLOSE FROM SERIAL NO.
				cmSiO.Parameters["inventoryid"].Value = dvViewExp[i]["inventoryid"];
				cmSiO.Parameters["cost_expense"].Value = dvViewExp[i]["cost_expense"];
				cmSiO.Parameters["locationcode"].Value = dvViewExp[i]["locationcode"];
				cmSiO.Parameters["serial_no"].Value = dvViewExp[i]["serial_no"];
				dbrReader = cmSiO.ExecuteReader();
				//
				Double dblQtBlnc = 0;
				int iVSerial = 0;
				bool blnExecute = true;
				//
				if (dbrReader.HasRows)
				{
					dbrReader.Read();
					try
					{
						// A missing or unparsable balance becomes 0, which the check below treats
						// as a refusal.
						dblQtBlnc = Double.Parse(dbrReader["quan_b_close"].ToString());
					}
					catch
					{
						dblQtBlnc = 0;
					}
					//
					try
					{
						// If this parse fails, a message is shown, iVSerial stays 0 and the row is
						// still processed.
						iVSerial = int.Parse(dbrReader["v_serial_no"].ToString());
					}
					catch (Exception Ex)
					{
						MessageBox.Show(Ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					}
					//
					blnExecute = false;
				}
				// Example of the check that follows: a balance of 10 with a quantity of 4 passes
				// and writes 10 and 4; a quantity of 12 gives 10 - 12 < 0, so the row is refused.
				// blnExecute is still true only when cmSiO returned no row.
				dbrReader.Close();
				//
				if (dblQtBlnc == 0 || dblQtBlnc - dblQuanBClose < 0 || blnExecute)
				{
					//
					MessageCommitTransection("Can't cancel receipt!!!"
					+ "\r"
					+ "รหัสสินค้า " + dvViewExp[i]["inventoryid"].ToString()
					+ "\r"
					+ "รหัสค่าใช้จ่าย " + dvViewExp[i]["cost_expense"].ToString()
					+ "\r"
					+ "รหัสสถานที่ " + dvViewExp[i]["locationcode"].ToString()
					+ "\r"
					+ "เลข Serial No. " + dvViewExp[i]["serial_no"].ToString());
					//
					continue;
				}
				// The command receives the balance that was read and the row quantity as separate
				// values, plus the serial key that was read.
				cmUpDO.Parameters["@quan_b_close"].Value = dblQtBlnc;
				cmUpDO.Parameters["@quan_b_out"].Value = dblQuanBClose;
				cmUpDO.Parameters["v_serial_no"].Value = iVSerial;
				//
				try
				{
					// When iAdd is false, the parameters are filled in but nothing is written.
					if (iAdd)
					{
						cmUpDO.ExecuteNonQuery();
					}
				}
				catch (Exception Ex)
				{
					// The error is passed to MessageCommitTransection, and the loop goes on to the
					// next row.
					MessageCommitTransection(Ex.Message);
				}
			}
		}
		/// <summary>
		/// Works like UpdateDataOut but refuses a row only when no serial record is found. Example:
		/// a balance of 3 with a quantity of 5 is still written.
		/// </summary>
		private void UpdateDataOut_Back()
		{
			string sFilter = "";
			DataView dv = dvViewExp;
			dv.RowFilter = sFilter;
			//
			int iRows = dvViewExp.Count;
			if (iRows > 0)
			{
				cmSiO.Transaction = FrmMain.pTransaction;
				cmUpDO.Transaction = FrmMain.pTransaction;
			}
			for (int i = 0; i < dvViewExp.Count; i++)
			{
			Double dblQuanBClose;
			try
			{
			dblQuanBClose = (Double)dvViewExp[i]["quanta"];
			}
			catch
			{
			continue;
			}
			//
			//GET QUAN B CLOSE FROM SERIAL NO.
			cmSiO.Parameters["inventoryid"].Value = dvViewExp[i]["inventoryid"];
			cmSiO.Parameters["cost_expense"].Value = dvViewExp[i]["cost_expense"];
			cmSiO.Parameters["locationcode"].Value = dvViewExp[i]["locationcode"];
			cmSiO.Parameters["serial_no"].Value = dvViewExp[i]["serial_no"];
			dbrReader = cmSiO.ExecuteReader();
			//
			Double dblQtBlnc = 0;
			int iVSerial = 0;
			bool blnExecute = true;
			//
			if (dbrReader.HasRows)
			{
			dbrReader.Read();
			try
			{
			dblQtBlnc = Double.Parse(dbrReader["quan_b_close"].ToString());
			}
			catch
			{
			dblQtBlnc = 0;
			}
			//
			try
			{
			iVSerial = int.Parse(dbrReader["v_serial_no"].ToString());
			}
			catch(Exception Ex) { MessageBox.Show(Ex.Message,FrmMain.psTitle,MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);}
			//
			blnExecute = false;
			}
			dbrReader.Close();
			//
			if (blnExecute)
			{
			MessageCommitTransection("Can't cancel receipt!!!"
			   + "\r" +  "รหัสสินค้า "+ dvViewExp[i]["inventoryid"].ToString() 
			   + "\r" + "รหัสค่าใช้จ่าย " + dvViewExp[i]["cost_expense"].ToString()
			   + "\r" + "รหัสสถานที่ " + dvViewExp[i]["locationcode"].ToString()
			   + "\r" + "เลข Serial No. " + dvViewExp[i]["serial_no"].ToString());
			continue;
			}
			//
			cmUpDO.Parameters["@quan_b_close"].Value = dblQtBlnc;
			cmUpDO.Parameters["@quan_b_out"].Value = dblQuanBClose;
			cmUpDO.Parameters["v_serial_no"].Value = iVSerial;
			try
			{
			if (iAdd)
			{
                cmUpDO.ExecuteNonQuery();
			}
			}
			catch(Exception Ex) {MessageCommitTransection(Ex.Message);}
			}
		}
		/// <summary>
		/// After a font change, the controls are resized and the splitter is placed just below
		/// lbStock. Select(0, 0) clears the highlighted text in each combo box.
		/// </summary>
		private void FrmPurchaseCan_MaximumSizeChanged(Object eventSender, System.EventArgs eventArgs)
		{
			if (FrmMain.pbFontChange)
			{
				GP.ControlsSizeGet(this, md_Width, md_Height);
				GP.SetSplitterLocationS(lbStock.Top + lbStock.Height, this.spcContainer);
			}
			cbCodec.Select(0, 0);
			cbCodec2.Select(0, 0);
			cbSendTo.Select(0, 0);
			cbUnit.Select(0, 0);
			cbUnit2.Select(0, 0);
			cbDepartment.Select(0, 0);
		}
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			const int WM_SYSCOMMAND = 274;
			switch (m.Msg)
			{
				case WM_SYSCOMMAND:
				// Masking with 0xFFF0 drops the low four bits of the system command, as Win32
				// requires. 61728 is SC_RESTORE and 61488 is SC_MAXIMIZE, so the flag is true only
				// after a maximize.
				if ((m.WParam.ToInt32() & 0xFFF0) == 61728 || (m.WParam.ToInt32() & 0xFFF0) == 61488)
				{
					FrmMain.pbIsMaximized = false;
					if ((m.WParam.ToInt32() & 0xFFF0) == 61488)
					{
						FrmMain.pbIsMaximized = true;
					}
				}
				break;
			}
			// Every message, including the handled ones, still reaches the base handler, so the
			// window really restores or maximizes.
			base.WndProc(ref m);
		}
		/// <summary>
		/// Only the colColLightBlue cell of the focused row is coloured. The status comes from the
		/// current position of dvProducts, not from the row being drawn. If the lookup fails, the
		/// status stays empty and the cell keeps its default colour.
		/// </summary>
		private void dgProductList_RowCellCustom(Object sender, RowCellCustomDrawEventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.GridView gridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
			string sStatus = "";
			string CurrentDataHighlight = sStatus;
			try
			{
				CurrentDataHighlight = dvProducts[BindingContext[dvProducts].Position]["statusid"].ToString().Trim();
			}
			catch
			{
			}
			if (e.RowHandle == gridView.FocusedRowHandle)
			{
				if (e.Column.Name == colColLightBlue.Name)
				{
					if (CurrentDataHighlight == "1")
					{
						e.Appearance.BackColor = Color.LightBlue;
						return;
					}
					else if (CurrentDataHighlight == "2")
					{
						e.Appearance.BackColor = Color.LightGray;
						return;
					}
					else if (CurrentDataHighlight == "C" || CurrentDataHighlight == "P")
					{
						e.Appearance.BackColor = Color.LightGreen;
						return;
					}
					else if (CurrentDataHighlight == "X")
					{
						e.Appearance.BackColor = Color.LightCyan;
					}
				}
			}
		}
		/// <summary>
		/// Chooses an action from the same current status: "1" and "2" call their NullTransaction
		/// methods, "X" switches to stock report mode, and any other value does nothing.
		/// </summary>
		private void FormNullTransaction_Load(Object eventSender, System.EventArgs eventArgs)
		{
			string sFilter = "";
			string CurrentDataHighlight = sFilter;
			try
			{
			CurrentDataHighlight = dvProducts[BindingContext[dvProducts].Position]["statusid"].ToString().Trim();
			}
			catch
			{
			}
			bool blnRePrint = CurrentDataHighlight == "1";
			if (blnRePrint)
			{
			NullTransaction1();
			return;
			}
			if (CurrentDataHighlight == "2")
			{
			NullTransaction2();
			return;
			}
			if (CurrentDataHighlight == "X")
			{
			StockReportMode();
			}
		}
		private void btRefresh_Click(Object eventSender, System.EventArgs eventArgs)
		{
			Cursor.Current = Cursors.WaitCursor;
			Refreshs();
			Cursor.Current = Cursors.Default;
		}
		private void Refreshs()
		{
			DateTime dtpFromDate = dtpDateFrom1.Value;
			// Going through the short date string removes the time. UntilDate is then midnight
			// after the chosen end day; for example, an end date of the 7th gives the 8th at
			// 00:00.
			DateTime ldt = DateTime.Parse(dtpFromDate.ToShortDateString());
			DateTime rs = DateTime.Parse(dtpDateTo1.Value.ToShortDateString());
			rs = rs.AddDays(1);
			cmDOPrintList.Parameters["@FromDate"].Value = ldt;
			cmDOPrintList.Parameters["@UntilDate"].Value = rs;
			try
			{
			dtDOListTransection.Clear();
			}
			catch
			{
			}
			// The connection is opened here if it is closed, and it is closed afterwards even if
			// it was already open. A failed load is ignored and leaves the table empty.
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
			FrmMain.ConnectionStd.Open();
			}
			try
			{
			dtDOListTransection.Load(cmDOPrintList.ExecuteReader());
			}
			catch
			{
			}
			FrmMain.ConnectionStd.Close();
		}
		private void ViewClickHandle(Object eventSender, System.EventArgs eventArgs)
		{
			// The hit test uses the mouse position relative to the sender, so a click outside any
			// row gives a null row and nothing happens.
			DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo HitInfo = dgvProductList.CalcHitInfo((eventSender as System.Windows.Forms.Control).PointToClient(System.Windows.Forms.Control.MousePosition));
			DataRow objRow = dgvProductList.GetDataRow(HitInfo.RowHandle);
			if (objRow == null)
			{
			    return;
			}
			txtRefCode.Text = objRow["receiptid"].ToString();
			txtRefName.Text = "";
			LoadReceiptDetail(txtRefCode.Text);
			tcMain.SelectedIndex = 0;
			// Expense details load only when loading the receipt filled dvProducts.
			if (dvProducts.Count != 0)
			{
			    GetInventoryExpenseDetail(txtRefCode.Text);
			}
		}
		private void GetInventoryExpenseDetail(string sRefCode)
		{
			// The grid is detached while the table is cleared and reloaded, then attached again.
			// AcceptChanges marks the loaded rows as unchanged.
			grIESub.DataSource = null;
			try
			{
			if (dvIESub.Count > 0)
			{
			dsingexp.InventorySerialQ.Clear();
			}
			}
			catch
			{
			}
			cmSelectIESub.Parameters["@inventoryid"].Value = sRefCode;
			try
			{
			dsingexp.InventorySerialQ.Load(cmSelectIESub.ExecuteReader());
			}
			catch
			{
			}
			grIESub.DataSource = dvIESub;
			dsingexp.InventorySerialQ.AcceptChanges();
		}
		private void StockReportMode()
		{
			// Turns off every refresh toolbar action and brings the cancellation panel to the
			// front.
			SetRefreshLevel(LorveNiaEnum.RefreshToolbarText.DisableAll);
			pan_pur_can.BringToFront();
		}
		private void FrmPickLotPickPCSNiew_Close(Object eventSender, System.EventArgs eventArgs)
		{
			DisposeForm();
		}
	}
}
