/*
 * Shared static helpers for the main form and other screens. They copy address columns between
 * DataRows, look up descriptions and month names, and find, focus and filter rows in DevExpress
 * grid views, including a lookup popup driven by typed text. They also apply the shared pfFont to
 * grids, pivot grids and tree lists, open a grid or pivot grid as a SpreadsheetGear workbook
 * window, and read item IDs and currency rates from static DataViews. The rest show optional
 * dialogs and check connectivity. Several helpers set Sort or RowFilter on dvItemSet or
 * dvCurrencyRate and leave them set, so other code using those views sees the change after a call.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;
using SpreadsheetGear;
using SpreadsheetGear.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using System.Globalization;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using System.Net.Mail;
using DevExpress.XtraPrinting;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraNavBar;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPivotGrid;
using DevExpress.Data.PivotGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace LorveNia
{
    public partial class FrmMain : Form
    {
        #region Set Address

        /// <summary>
        /// Copies the vendor's VD_ columns of _DataRow1 into the AD_ address columns of _DataRow;
        /// VD_COUNTRY lands in AD_COUNTRY_CODE. Values, DBNull included, are copied as they are,
        /// and both rows must have every named column or the indexer throws.
        /// </summary>
        public static void SetVendorAddressS(DataRow _DataRow, DataRow _DataRow1)
        {

            _DataRow["AD_ADD1"] = _DataRow1["VD_ADD1"];
            _DataRow["AD_ADD2"] = _DataRow1["VD_ADD2"];
            _DataRow["AD_ADD3"] = _DataRow1["VD_ADD3"];
            _DataRow["AD_ADD4"] = _DataRow1["VD_ADD4"];
            _DataRow["AD_ADD5"] = _DataRow1["VD_ADD5"];
            _DataRow["AD_POSTCODE"] = _DataRow1["VD_POSTCODE"];
            _DataRow["AD_COUNTRY_CODE"] = _DataRow1["VD_COUNTRY"];
            _DataRow["AD_EMAIL"] = _DataRow1["VD_EMAIL"];
            _DataRow["AD_FAX"] = _DataRow1["VD_FAX"];

            _DataRow["AD_TEL"] = _DataRow1["VD_TEL"];
            _DataRow["AD_ATTENTION"] = _DataRow1["VD_ATTENTION"];
        }

        /// <summary>
        /// Copies the five SA_ ship-address columns of the same names from _DataRow1 into _DataRow;
        /// other columns of the target are left alone.
        /// </summary>
        public static void SetShipAddress(DataRow _DataRow, DataRow _DataRow1)
        {

            _DataRow["SA_ADD1"] = _DataRow1["SA_ADD1"];
            _DataRow["SA_ADD2"] = _DataRow1["SA_ADD2"];
            _DataRow["SA_ADD3"] = _DataRow1["SA_ADD3"];
           
            _DataRow["SA_COUNTRY"] = _DataRow1["SA_COUNTRY"];

            _DataRow["SA_POSTCODE"] = _DataRow1["SA_POSTCODE"];
        }


        #endregion

        #region Get Info
        /// <summary>
        /// Linear scan that returns the Description of the first MiscTable whose Code equals _ID
        /// (ordinal, case-sensitive). Returns an empty string when nothing matches, and throws
        /// InvalidCastException if an element is not a MiscTable.
        /// </summary>
        public static string GetDescription(string _ID, ArrayList arlTable)
        {
            MiscTable _MiscTable = new MiscTable();
            for (int i = 0; i < arlTable.Count; i++)
            {
                _MiscTable = (MiscTable)arlTable[i];
                if (_MiscTable.Code == _ID)
                {
                    return _MiscTable.Description;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// ID is a 1-based month number. With "us", the invariant names are used, so 1 gives
        /// "January", and an ID outside 1..13 throws. Any other Lang uses the current culture's
        /// name, and a failure there is swallowed, leaving an empty string.
        /// </summary>
        public static string GetMonth(Int32 ID, string Lang)
        {
            string cmd = "";

            if (Lang == "us")
                cmd = DateTimeFormatInfo.InvariantInfo.MonthNames[ID - 1].ToString().Trim();
            else
            {

                try
                {
                    cmd = CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(ID);
                }
                catch { };
            
            }
            return cmd;
        }


        #endregion

        #region Text Control
        /// <summary>
        /// On every path the loop body ends in break or return, so it runs at most once; with empty
        /// text it never runs, and the filter is cleared before the popup is shown. The unfiltered
        /// view is first searched for an exact _Field match and that row is focused. Otherwise a
        /// filter on either field narrows the rows: a single hit is focused and the filter cleared,
        /// no hit clears the filter, and several hits keep the filter so the popup lists only them.
        /// </summary>
        public static void PopupDataGridShow(GridView view, Popup _Popup, DevExpress.XtraEditors.ButtonEdit _ButtonEdit, string _Text, string _Field, string _Field1)
        {
             string tmpFilterString;
             int rowHandle=0;
             int len = _Text.Length;
             if (len == 0)
                 view.ActiveFilterString = "";
             for (int i = 0; i < len; i++)
             {
                 view.ActiveFilterString = "";
                 // Single quotes are doubled for the filter syntax, so O'Neil becomes 'O''Neil'.
                 tmpFilterString = _Field + " ='" + _Text.Replace("'", "''") + "' OR " + _Field1 + " ='" + _Text.Replace("'", "''") + "'";

                 rowHandle = GetRowHandleByColumnValue(view,_Field, _Text);
                if (rowHandle !=int.MinValue)
                {
                    FocusTo(view, _Field, rowHandle);
                    // When the view info is ready, the loop is left and the popup is shown once at
                    // the end with the row already focused.
                    if (view.GetViewInfo().IsReady)
                        break;

                    // When the view info is not ready, the popup is shown first and the focus
                    // applied again afterwards. The early return keeps the popup from being shown
                    // a second time.
                    _Popup.Show(_ButtonEdit, _ButtonEdit.DisplayRectangle);
                    FocusTo(view, _Field, rowHandle);
                    return;
                }
                else
                {
                    view.ActiveFilterString = tmpFilterString;

                    // With exactly one row left, the lookup is repeated on _Field only, so a row
                    // that matched through _Field1 is not focused, though the filter is still
                    // cleared.
                    if (view.DataRowCount == 1)
                    {
                        rowHandle = GetRowHandleByColumnValue(view, _Field, _Text);
                        if (rowHandle != int.MinValue)
                        {
                            FocusTo(view, _Field, rowHandle);
                            view.ActiveFilterString = "";
                            break;
                        }
                        else
                        {
                            view.ActiveFilterString = "";
                            break;
                        }
                    }
                    else if (view.DataRowCount == 0)
                    {
                        view.ActiveFilterString = "";
                        break;
                    }
                    else
                    {
                        // Several matches: the filter stays active so the popup shows only the
                        // matching rows.
                        break;
                    }
                }
        
             }
             _Popup.Show(_ButtonEdit, _ButtonEdit.DisplayRectangle);

        }

        /// <summary>
        /// Does nothing when no row has the value; otherwise focuses the _Field cell and scrolls
        /// only if the row is hidden.
        /// </summary>
        public static void FocusAndScrollTo(GridView view, string _Field,string _Text)
        {
           int rowHandle = GetRowHandleByColumnValue(view,_Field, _Text);

            if (rowHandle !=int.MinValue)
            { 
                view.FocusedColumn = view.Columns.ColumnByFieldName(_Field);
                view.FocusedRowHandle = rowHandle;

                if (view.IsRowVisible(rowHandle) != RowVisibleState.Hidden)
                {
                    return;
                }
                else
                {
                    view.MakeRowVisible(rowHandle, false);
                }
            }
        }

        /// <summary>
        /// Walks row handles 0..RowCount-1 in the view's current filter and sort order, skipping
        /// group rows, and returns the first handle whose cell matches. The match uses
        /// Object.Equals, so the cell must hold the same type as value: the string "5" never equals
        /// an int 5. Returns int.MinValue when nothing matches.
        /// </summary>
        public static int GetRowHandleByColumnValue(GridView view, string ColumnFieldName, Object value)
        {
            int rowhandle = int.MinValue;

           for ( int rowHandle = 0; rowHandle < view.RowCount;rowHandle++)
           {
               if (view.IsGroupRow(rowHandle))  
                 continue;
               else
               {
                   if (view.GetDataRow(rowHandle)[ColumnFieldName].Equals(value))
                       return rowHandle;
               }
           }
           return rowhandle;
        }

        /// <summary>
        /// Focuses the given column and row and calls MakeRowVisible only when the row is reported
        /// hidden, so a visible row is not scrolled.
        /// </summary>
        public static void FocusTo(GridView view, string _Field, int rowHandle)
        {
            view.FocusedColumn = view.Columns.ColumnByFieldName(_Field);
            view.FocusedRowHandle = rowHandle;

            if (view.IsRowVisible(rowHandle) != RowVisibleState.Hidden)
            {
                return;
            }
            else
            {
                view.MakeRowVisible(rowHandle, false);
            }
        }

        /// <summary>
        /// Compares _Text with each row's cell ToString(), so an empty _Text also matches a DBNull
        /// cell. Returns the index in the view's current order, or -1.
        /// </summary>
        public static Int32 GetRecordPosition(DataView _DatatView, string _Filed, string _Text)
        {
            for (int i = 0; i < _DatatView.Count; i++)
            {
                if (_Text == _DatatView[i][_Filed].ToString())
                    return i;

            }

            return -1;
        }

        /// <summary>
        /// Returns the on-screen bounds of a cell, or Rectangle.Empty when the view info has no
        /// cell info for that row and column.
        /// </summary>
        public static Rectangle GetCellRect(GridView view, int rowHandle, GridColumn column)
        {
            GridViewInfo viewInfo = (GridViewInfo)view.GetViewInfo();
            GridCellInfo cellInfo = viewInfo.GetGridCellInfo(rowHandle, column);
            if(cellInfo != null)
                return cellInfo.Bounds;
            return Rectangle.Empty;
          

        }
        #endregion

        #region Set Font
        /// <summary>
        /// Applies pfFont to six appearance areas of the grid view.
        /// </summary>
        public static void SetGridViewFont(GridView view)
        {
            view.Appearance.GroupPanel.Font = pfFont;
            view.Appearance.HeaderPanel.Font = pfFont;

            view.Appearance.Row.Font = pfFont;
            view.Appearance.FooterPanel.Font = pfFont;
            view.Appearance.GroupFooter.Font = pfFont;
            view.Appearance.GroupRow.Font = pfFont;

        }

        /// <summary>
        /// Applies pfFont to all ten appearance areas of the pivot grid, including total and
        /// grand-total cells.
        /// </summary>
        public static void SetPivotGridFont(PivotGridControl pivotGridControl1)
        {
            pivotGridControl1.Appearance.Cell.Font = (System.Drawing.Font)pfFont;
            pivotGridControl1.Appearance.ColumnHeaderArea.Font = (System.Drawing.Font)pfFont;

            pivotGridControl1.Appearance.CustomTotalCell.Font = (System.Drawing.Font)pfFont;
            pivotGridControl1.Appearance.DataHeaderArea.Font = (System.Drawing.Font)pfFont;

            pivotGridControl1.Appearance.FieldHeader.Font = (System.Drawing.Font)pfFont;
            pivotGridControl1.Appearance.FieldValue.Font = (System.Drawing.Font)pfFont;

            pivotGridControl1.Appearance.GrandTotalCell.Font = (System.Drawing.Font)pfFont;
            pivotGridControl1.Appearance.HeaderArea.Font = (System.Drawing.Font)pfFont;

            pivotGridControl1.Appearance.RowHeaderArea.Font = (System.Drawing.Font)pfFont;
            pivotGridControl1.Appearance.TotalCell.Font = (System.Drawing.Font)pfFont;
        }

        /// <summary>
        /// Sets the font and UseFont for header and rows; the footer and group-footer areas get the
        /// font only.
        /// </summary>
        public static void SetTreeListFont(TreeList view)
        {
            view.Appearance.HeaderPanel.Font = pfFont;
            view.Appearance.HeaderPanel.Options.UseFont = true;
            
            view.Appearance.Row.Font = pfFont;
            view.Appearance.Row.Options.UseFont = true;
             view.Appearance.FooterPanel.Font = pfFont;
            view.Appearance.GroupFooter.Font = pfFont;
           
        }
             #endregion

        /// <summary>
        /// Formats the date as yyyy-MM-dd; the substring step reassembles the same year, month and
        /// day pieces around literal dashes. The result is the string the rate filters compare
        /// EFFECTIVE_DATE with, and the year follows the current culture's calendar.
        /// </summary>
        public static string StringDateOnly(DateTime dateTimeNow)
        {

            string cmd = dateTimeNow.ToString("yyyy-MM-dd");
            cmd = cmd.Substring(0, 4) + "-" + cmd.Substring(5, 2) + "-" + cmd.Substring(8, 2);
            return cmd;

        }

        /// <summary>
        /// Keeps the date part of D1 and takes hour, minute and second from _Time, dropping
        /// milliseconds. The round trip uses the current culture's short date format for both
        /// ToShortDateString and Parse, so the two agree.
        /// </summary>
        public static DateTime AddTime(DateTime D1, DateTime _Time)
        {
            D1 = DateTime.Parse(D1.ToShortDateString() + " " +_Time.ToString("HH:mm:ss"));
            return D1;

        }

        #region Inventory

        /// <summary>
        /// DataView.Find only searches the sort key among rows passing RowFilter, so the view is
        /// sorted by IV_BARCODE and its filter cleared first; both stay changed afterwards. An
        /// unknown barcode returns a default ItemSetDetail.
        /// </summary>
        public static ItemSetDetail GetItemIDManyUnits(String _Barcode)
        {
            dvItemSet.Sort = "IV_BARCODE";

            int iLocation = 0;
            dvItemSet.RowFilter = "";
            iLocation = dvItemSet.Find(_Barcode);

            if (iLocation == -1)
                return new ItemSetDetail();

            double dbQty =0;
            try
            {
               // The cast unboxes, so it succeeds only when the cell holds a double; an int,
               // decimal or DBNull throws, the catch swallows it, and the quantity stays 0.
               dbQty=(double) dvItemSet[iLocation]["ITEM_SET_QTY"];
            }
            catch { };

            return new ItemSetDetail(dvItemSet[iLocation]["IV_ITEM_ID"].ToString(), dvItemSet[iLocation]["IV_DESC_EN"].ToString(), dbQty);

        }

        #endregion

        #region Excel Read Write

        /// <summary>
        /// Exports the grid as text-mode XLS into a memory stream, opens it as a SpreadsheetGear
        /// workbook, renames the first sheet to _Name, and auto-fits its used columns without
        /// wrapping. The workbook view lock is held while the workbook set is accessed, and the
        /// finally block releases it even if opening fails. The designer window is shown modeless,
        /// owned by _Form, so the method returns at once.
        /// </summary>
        public static void ShowExcel(String _Name,GridControl gridControl1, Form _Form)
        {
            Cursor.Current = Cursors.WaitCursor;

            MemoryStream _MemoryStream = new MemoryStream();
            XlsExportOptions _XlsExportOptions = new XlsExportOptions(TextExportMode.Text);

            gridControl1.ExportToXls(_MemoryStream, _XlsExportOptions);
        

            Cursor.Current = Cursors.Default;
            WorkbookView _WorkbookView = new WorkbookView();
            _WorkbookView.GetLock();
            try
            {
                IWorkbook _IWorkbook = Factory.GetWorkbookSet().Workbooks.OpenFromStream(_MemoryStream);
                _IWorkbook.Worksheets[0].Name = _Name;
                IWorksheet _worksheet = _IWorkbook.Worksheets[0];
                _worksheet.UsedRange.WrapText = false;
                _worksheet.UsedRange.Columns.AutoFit();
                _WorkbookView.ActiveWorkbook = _IWorkbook;
                IWorkbookSet _IWorkbookSet = _WorkbookView.ActiveWorkbookSet;

                // Display the open workbook using WorkbookDesigner
                WorkbookDesigner _WorkbookDesigner = new WorkbookDesigner(_IWorkbookSet);
                _WorkbookDesigner.Text = "Dr. Acc - Microsoft Office Excel*";
                _WorkbookDesigner.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
                _WorkbookDesigner.Show(_Form);
            }
            finally
            {
                _WorkbookView.ReleaseLock();
            }

        }


        /// <summary>
        /// Same steps as ShowExcel, but the exported source is a pivot grid.
        /// </summary>
        public static void ShowExcelPivot(String _Name, PivotGridControl pivotGridControl1, Form _Form)
        {
            Cursor.Current = Cursors.WaitCursor;

            MemoryStream _MemoryStream = new MemoryStream();
            XlsExportOptions _XlsExportOptions = new XlsExportOptions(TextExportMode.Text);

            pivotGridControl1.ExportToXls(_MemoryStream, _XlsExportOptions);


            Cursor.Current = Cursors.Default;
            WorkbookView _WorkbookView = new WorkbookView();
            _WorkbookView.GetLock();
            try
            {
                IWorkbook _IWorkbook = Factory.GetWorkbookSet().Workbooks.OpenFromStream(_MemoryStream);
                _IWorkbook.Worksheets[0].Name = _Name;
                IWorksheet _worksheet = _IWorkbook.Worksheets[0];
                _worksheet.UsedRange.WrapText = false;
                _worksheet.UsedRange.Columns.AutoFit();
                _WorkbookView.ActiveWorkbook = _IWorkbook;
                IWorkbookSet _IWorkbookSet = _WorkbookView.ActiveWorkbookSet;

                // Display the open workbook using WorkbookDesigner
                WorkbookDesigner _WorkbookDesigner = new WorkbookDesigner(_IWorkbookSet);
                _WorkbookDesigner.Text = "Dr. Acc - Microsoft Office Excel*";
                _WorkbookDesigner.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
                _WorkbookDesigner.Show(_Form);
            }
            finally
            {
                _WorkbookView.ReleaseLock();
            }

        }


        #endregion

        #region GetItemID

        /// <summary>
        /// Relies on a Sort set on dvInventoryBarcode elsewhere and keeps its current RowFilter. A
        /// missing barcode or any exception, such as Find on an unsorted view, yields an empty
        /// string.
        /// </summary>
        public static string GetItemID(String Barcode)
        {
            string ItemID = "";

            try
            {
                int iLocation = dvInventoryBarcode.Find(Barcode);
                if (iLocation != -1)
                {
                    ItemID = dvInventoryBarcode[iLocation]["IV_ITEM_ID"].ToString();
                }
            }
            catch { };

            return ItemID;

        }

        #endregion

        #region Rate

        /// <summary>
        /// Returns the BUYING_RATE for the currency on the exact date. Failing that, it uses the
        /// first row, in the view's current sort, inside a roughly month-long window around the
        /// date. It returns 0 when no row is found or the value does not parse under the current
        /// culture, and leaves RowFilter set.
        /// </summary>
        public static double GetBuyingRate(string Code, DateTime _EffectiveDate)
        {
            double rate = 0;

            string DateFormat = StringDateOnly(_EffectiveDate);
            dvCurrencyRate.RowFilter = "CUR_CODE = '" + Code + "' AND EFFECTIVE_DATE = '" + DateFormat + "'";

            if (dvCurrencyRate.Count > 0)
            {
                try
                {
                    rate = double.Parse(dvCurrencyRate[0]["BUYING_RATE"].ToString());
                }
                catch { };
            }
            else
            {
                // DFrom is the date minus its own day count, which is the last day of the previous
                // month. DTo is one month later minus that same count: for day 15 of a 30-day
                // month it is that month's last day. For day 31 followed by a 30-day month,
                // AddMonths clamps to day 30 and DTo becomes day 30 of the current month.
                string DFrom = StringDateOnly(_EffectiveDate.AddDays(_EffectiveDate.Day * -1));
                DateTime _TempDate = _EffectiveDate.AddMonths(1);
                string DTo = StringDateOnly(_TempDate.AddDays(_EffectiveDate.Day * -1));

                dvCurrencyRate.RowFilter = "CUR_CODE = '" + Code + "' AND EFFECTIVE_DATE >= '" + DFrom + "' AND EFFECTIVE_DATE <= '" + DTo + "'";

                if (dvCurrencyRate.Count > 0)
                {
                    try
                    {
                        rate = double.Parse(dvCurrencyRate[0]["BUYING_RATE"].ToString());
                    }
                    catch { };
                }
            }

            return rate;
        }

        /// <summary>
        /// Mirrors GetBuyingRate step for step but reads SELLING_RATE: exact date first, then the
        /// same month window, 0 when nothing parses.
        /// </summary>
        public static double GetSellingRate(string Code, DateTime _EffectiveDate)
        {

            double rate = 0;

            string DateFormat = StringDateOnly(_EffectiveDate);
            dvCurrencyRate.RowFilter = "CUR_CODE = '" + Code + "' AND EFFECTIVE_DATE = '" + DateFormat + "'";

            if (dvCurrencyRate.Count > 0)
            {
                try
                {
                    rate = double.Parse(dvCurrencyRate[0]["SELLING_RATE"].ToString());
                }
                catch { };
            }
            else
            {
                string DFrom = StringDateOnly(_EffectiveDate.AddDays(_EffectiveDate.Day * -1));
                DateTime _TempDate = _EffectiveDate.AddMonths(1);
                string DTo = StringDateOnly(_TempDate.AddDays(_EffectiveDate.Day * -1));

                dvCurrencyRate.RowFilter = "CUR_CODE = '" + Code + "' AND EFFECTIVE_DATE >= '" + DFrom + "' AND EFFECTIVE_DATE <= '" + DTo + "'";

                if (dvCurrencyRate.Count > 0)
                {

                    try
                    {
                        rate = double.Parse(dvCurrencyRate[0]["SELLING_RATE"].ToString());
                    }
                    catch { };
                }
            }

            return rate;
        }

        #endregion

        #region Message Box

        /// <summary>
        /// Does nothing unless pbIsMessageBox is set. Otherwise it shows a modal dialog titled
        /// psTitle with _CheckText on its check box; the using block disposes the dialog once it
        /// closes.
        /// </summary>
        public static void ShowMessageBox(Form _Form, string _CheckText)
        {
            if (pbIsMessageBox == false)
            {
                return;
            }

            using (FrmMessageBox _FrmMessageBox = new FrmMessageBox())
            {
                _FrmMessageBox.Text = psTitle;
                _FrmMessageBox.checkBox1.Text = _CheckText;
                _FrmMessageBox.ShowDialog(_Form);
            }
        }

        /// <summary>
        /// Gated by pbIsMessageBoxRep. It swaps the dialog's check box for a combo bound to the
        /// same DataSource as _comboBox and asks, through GetWord, where to send all recipients.
        /// </summary>
        public static void ShowMessageBoxRep(Form _Form,ComboBox _comboBox)
        {
            if (pbIsMessageBoxRep == false)
            {
                return;
            }

            using (FrmMessageBox _FrmMessageBox = new FrmMessageBox())
            {
                _FrmMessageBox.Text = psTitle;
                _FrmMessageBox.checkBox1.Visible = false;
                _FrmMessageBox.cboShowMsg.Visible = true;
                _FrmMessageBox.cboShowMsg.BringToFront();
              
                _FrmMessageBox.cboShowMsg.DataSource = _comboBox.DataSource  ;
                _FrmMessageBox.MsgLbl.Text = GetWord("Send All Recipients to ?");
                _FrmMessageBox.ShowDialog(_Form);
            }
        }

        /// <summary>
        /// Shows the menu dialog modally, only when pbIsMessageBoxMenu is set.
        /// </summary>
        public static void ShowMessageMenu(Form _Form)
        {
            if (pbIsMessageBoxMenu == false)
            {
                return;
            }

            using (FrmMessageBoxMenu _FrmMessageBox = new FrmMessageBoxMenu())
            {
                _FrmMessageBox.Text = psTitle;
                _FrmMessageBox.ShowDialog(_Form);
            }
        }

        #endregion

        #region Connection Exists

        public static bool ConnectionExists()
        {
            if (psServer != @"localhost")
                return true;

            try
            {
                // The constructor connects synchronously, so the calling thread waits until the
                // connection succeeds or fails; the socket is closed at once because only
                // reachability matters.
                TcpClient clnt = new TcpClient("www.google.com", 80);
                clnt.Close();
                return true;
            }
            catch
            {
             
                if (CultureInfo.CurrentCulture.Name == "ja-JP")
                {
                    MessageBox.Show("インターネットへの接続を確認してください。", psTitle,

                        MessageBoxButtons.OK,

                        MessageBoxIcon.Warning,

                        MessageBoxDefaultButton.Button1);

                }
                else
                {
                    MessageBox.Show("Please Check Connection to Internet.", psTitle,

                        MessageBoxButtons.OK,

                        MessageBoxIcon.Warning,

                        MessageBoxDefaultButton.Button1);
                }
                return false;
            }

        }

        #endregion

    }
}
