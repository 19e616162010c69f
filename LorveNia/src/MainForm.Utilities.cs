/*
 * Static helpers shared across the program's forms. They cover font setup for DevExpress grids,
 * pivots and tree lists, date formatting and day-offset arithmetic, lookups against static
 * DataViews on MainForm, a budget balance calculation backed by ODBC queries, audit logging,
 * message dialogs, Excel export and report printing. Column names, filter fragments, SQL text and
 * messages all come from StringTable.Lookup. Several methods set RowFilter on a shared view and
 * leave it in place, so a later Find or Count on that view sees the narrowed rows unless it clears
 * the filter first. Connections are opened only when closed and are closed again after use.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraBars.Helpers;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPivotGrid.Data;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.IO;
using System.Net.Sockets;
using DevExpress.XtraSpreadsheet;
using DevExpress.Spreadsheet;

public partial class MainForm : Form
{
  public static Rectangle GetCellBounds(GridView view, int rowHandle, GridColumn column)
  {
    // Reads the cell geometry from the view's current view info, so the result depends on the
    // cell's present layout on screen.
    GridCellInfo cellInfo = ((GridViewInfo) view.GetViewInfo()).GetGridCellInfo(rowHandle, column);
    if (cellInfo != null)
      return cellInfo.Bounds;
    // Rectangle.Empty is returned when the view info holds no entry for this row and column.
    return Rectangle.Empty;
  }

  public static void SetGridFonts(GridView view)
  {
    view.Appearance.GroupPanel.Font = MainForm.DefaultFont;
    view.Appearance.HeaderPanel.Font = MainForm.DefaultFont;
    view.Appearance.Row.Font = MainForm.DefaultFont;
    view.Appearance.FooterPanel.Font = MainForm.DefaultFont;
    view.Appearance.GroupFooter.Font = MainForm.DefaultFont;
    view.Appearance.GroupRow.Font = MainForm.DefaultFont;
  }

  public static void SetPivotFonts(PivotGridControl pivot)
  {
    pivot.Appearance.Cell.Font = MainForm.DefaultFont;
    pivot.Appearance.ColumnHeaderArea.Font = MainForm.DefaultFont;
    pivot.Appearance.CustomTotalCell.Font = MainForm.DefaultFont;
    pivot.Appearance.DataHeaderArea.Font = MainForm.DefaultFont;
    pivot.Appearance.FieldHeader.Font = MainForm.DefaultFont;
    pivot.Appearance.FieldValue.Font = MainForm.DefaultFont;
    pivot.Appearance.GrandTotalCell.Font = MainForm.DefaultFont;
    pivot.Appearance.HeaderArea.Font = MainForm.DefaultFont;
    pivot.Appearance.RowHeaderArea.Font = MainForm.DefaultFont;
    pivot.Appearance.TotalCell.Font = MainForm.DefaultFont;
  }

  public static void SetTreeListFonts(TreeList treeList)
  {
    // The tree list sets Options.UseFont alongside the header and row fonts.
    treeList.Appearance.HeaderPanel.Font = MainForm.DefaultFont;
    treeList.Appearance.HeaderPanel.Options.UseFont = true;
    treeList.Appearance.Row.Font = MainForm.DefaultFont;
    treeList.Appearance.Row.Options.UseFont = true;
    treeList.Appearance.FooterPanel.Font = MainForm.DefaultFont;
    treeList.Appearance.GroupFooter.Font = MainForm.DefaultFont;
  }

  public static string FormatDate(DateTime date)
  {
    // The format string comes from the string table. Positions 0–3, 5–6 and 8–9 are cut out of its
    // output and rejoined with a separator, which replaces whatever characters sat at positions 4
    // and 7. Output shorter than 10 characters makes Substring throw.
    string text = date.ToString(StringTable.Lookup(722308));
    return text.Substring(0, 4) + StringTable.Lookup(666557) + text.Substring(5, 2) + StringTable.Lookup(666557) + text.Substring(8, 2);
  }

  public static DateTime CombineDateTime(DateTime date, DateTime time)
  {
    // The date part is written with the current culture's short date pattern and parsed back with
    // the same culture. Any time of day on the date argument is dropped and replaced by the
    // formatted time. Text that won't parse throws FormatException to the caller.
    date = DateTime.Parse(date.ToShortDateString() + StringTable.Lookup(675823) + time.ToString(StringTable.Lookup(1622538)));
    return date;
  }

  public static ItemInfo FindItem(string code)
  {
    // Find searches on the view's sort key, so the sort is set on every call. The filter is
    // cleared so that a filter left by other code cannot hide the item.
    MainForm.ItemView.Sort = StringTable.Lookup(219871);
    MainForm.ItemView.RowFilter = "";
    int index = MainForm.ItemView.Find((object) code);
    if (index != -1)
    {
      double value = 0.0;
      try
      {
        // The cast needs the cell to hold a boxed double. DBNull or any other type is swallowed
        // and leaves the value at 0.
        value = (double) MainForm.ItemView[index][StringTable.Lookup(219905)];
      }
      catch
      {
      }
      return new ItemInfo(MainForm.ItemView[index][StringTable.Lookup(24433)].ToString(), MainForm.ItemView[index][StringTable.Lookup(101158)].ToString(), value);
    }
    // An unmatched code gets a default ItemInfo rather than null.
    return new ItemInfo();
  }

  public static void ExportGridToExcel(string title, GridControl grid, Form owner)
  {
    Cursor.Current = Cursors.WaitCursor;
    // The stream is rewound before LoadDocument, so the viewer reads the exported data from the
    // start.
    MemoryStream stream = new MemoryStream();
    XlsExportOptions options = new XlsExportOptions();
    options.TextExportMode = TextExportMode.Text;
    // Cells are written as text rather than typed values because TextExportMode is Text.
    grid.ExportToXls((Stream) stream, options);
    stream.Position = 0;
    Cursor.Current = Cursors.Default;
    using (LocalizedForm viewer = new LocalizedForm())
    {
      viewer.spreadsheet.LoadDocument((Stream) stream, DocumentFormat.Xls);
      // The viewer is modal and is disposed when the user closes it.
      int num = (int) viewer.ShowDialog((IWin32Window) owner);
    }
  }

  public static void ExportPivotToExcel(string title, PivotGridControl pivot, Form owner)
  {
    Cursor.Current = Cursors.WaitCursor;
    // Same flow as ExportGridToExcel: export to memory, rewind, then load into the modal
    // spreadsheet viewer.
    MemoryStream stream = new MemoryStream();
    XlsExportOptions options = new XlsExportOptions();
    options.TextExportMode = TextExportMode.Text;
    pivot.ExportToXls((Stream) stream, options);
    stream.Position = 0;
    Cursor.Current = Cursors.Default;
    using (LocalizedForm viewer = new LocalizedForm())
    {
      viewer.spreadsheet.LoadDocument((Stream) stream, DocumentFormat.Xls);
      int num = (int) viewer.ShowDialog((IWin32Window) owner);
    }
  }

  public static string FindCodeName(string code)
  {
    string name = "";
    try
    {
      // Any exception, or a code that is not found, yields the empty string.
      int index = MainForm.CodeView.Find((object) code);
      if (index != -1)
        name = MainForm.CodeView[index][StringTable.Lookup(24433)].ToString();
    }
    catch
    {
    }
    return name;
  }

  public static double GetMonthlyValue(string code, DateTime date)
  {
    double value = 0.0;
    string dateText = MainForm.FormatDate(date);
    // The first attempt filters on the code plus this exact formatted date. The filter stays on
    // SalesView after return.
    MainForm.SalesView.RowFilter = StringTable.Lookup(765492) + code + StringTable.Lookup(1674759) + dateText + StringTable.Lookup(665649);
    if (MainForm.SalesView.Count > 0)
    {
      try
      {
        // The first matching row is used. A non-numeric or empty cell leaves the result at 0.
        value = double.Parse(MainForm.SalesView[0][StringTable.Lookup(221540)].ToString());
      }
      catch
      {
      }
    }
    else
    {
      // AddDays(-Day) lands on the last day of the previous month: for day 15, 15 − 15 gives day
      // 0, which is that day.
      string startText = MainForm.FormatDate(date.AddDays((double) (date.Day * -1)));
      // For day 15, one month later minus 15 days is the last day of the current month. For day 31
      // followed by a 30-day month, AddMonths clamps to the 30th, so subtracting 31 days gives the
      // 30th of the current month instead.
      string endText = MainForm.FormatDate(date.AddMonths(1).AddDays((double) (date.Day * -1)));
      // The fallback filter uses those two bounds with a different comparison fragment, so a row
      // anywhere in that span can match.
      MainForm.SalesView.RowFilter = StringTable.Lookup(765492) + code + StringTable.Lookup(1674783) + startText + StringTable.Lookup(1674871) + endText + StringTable.Lookup(665649);
      if (MainForm.SalesView.Count > 0)
      {
        try
        {
          value = double.Parse(MainForm.SalesView[0][StringTable.Lookup(221540)].ToString());
        }
        catch
        {
        }
      }
    }
    return value;
  }

  public static double GetMonthlyQuantity(string code, DateTime date)
  {
    double value = 0.0;
    string dateText = MainForm.FormatDate(date);
    // Same two-step lookup as GetMonthlyValue (exact date first, then the month span), but reading
    // the quantity column.
    MainForm.SalesView.RowFilter = StringTable.Lookup(765492) + code + StringTable.Lookup(1674759) + dateText + StringTable.Lookup(665649);
    if (MainForm.SalesView.Count > 0)
    {
      try
      {
        value = double.Parse(MainForm.SalesView[0][StringTable.Lookup(221553)].ToString());
      }
      catch
      {
      }
    }
    else
    {
      string startText = MainForm.FormatDate(date.AddDays((double) (date.Day * -1)));
      string endText = MainForm.FormatDate(date.AddMonths(1).AddDays((double) (date.Day * -1)));
      MainForm.SalesView.RowFilter = StringTable.Lookup(765492) + code + StringTable.Lookup(1674783) + startText + StringTable.Lookup(1674871) + endText + StringTable.Lookup(665649);
      if (MainForm.SalesView.Count > 0)
      {
        try
        {
          value = double.Parse(MainForm.SalesView[0][StringTable.Lookup(221553)].ToString());
        }
        catch
        {
        }
      }
    }
    return value;
  }

  public static void ShowNoteDialog(Form owner, string text)
  {
    // When this flag is off the call does nothing.
    if (!MainForm.EnableNoteDialog)
      return;
    using (LorveNia.FrmMessageBox dialog = new LorveNia.FrmMessageBox())
    {
      dialog.Text = MainForm.AppTitle;
      // The message is shown through the checkbox caption.
      dialog.checkBox1.Text = text;
      int num = (int) dialog.ShowDialog((IWin32Window) owner);
    }
  }

  public static void ShowComboDialog(Form owner, ComboBox comboBox)
  {
    // Gated by AutoCorrect rather than by a dialog flag.
    if (!MainForm.AutoCorrect)
      return;
    using (LorveNia.FrmMessageBox dialog = new LorveNia.FrmMessageBox())
    {
      dialog.Text = MainForm.AppTitle;
      dialog.checkBox1.Visible = false;
      dialog.cboShowMsg.Visible = true;
      // The combo box is shown in place of the checkbox and bound to the caller's data source, so
      // both lists share the same items.
      dialog.cboShowMsg.BringToFront();
      dialog.cboShowMsg.DataSource = comboBox.DataSource;
      dialog.MsgLbl.Text = MainForm.LookupString(StringTable.Lookup(1674830));
      int num = (int) dialog.ShowDialog((IWin32Window) owner);
    }
  }

  public static void ShowInfoDialog(Form owner)
  {
    if (!MainForm.EnableInfoDialog)
      return;
    using (LorveNia.FrmMessageBox dialog = new LorveNia.FrmMessageBox())
    {
      dialog.Text = MainForm.AppTitle;
      int num = (int) dialog.ShowDialog((IWin32Window) owner);
    }
  }

  public static bool CheckNetwork()
  {
    // The connection check runs only in one connection mode. In every other mode it reports
    // success without touching the network.
    if (MainForm.ConnectionMode != StringTable.Lookup(684694))
      return true;
    try
    {
      // A successful TCP connect on port 80 counts as online. The socket is closed right away.
      TcpClient client = new TcpClient(StringTable.Lookup(1639122), 80);
      client.Close();
      return true;
    }
    catch
    {
      // A process is started and the connect is retried at once. Process.Start does not wait for
      // the process, so the retry may run before it has any effect.
      Process.Start(StringTable.Lookup(1674836), StringTable.Lookup(1674847));
      try
      {
        TcpClient retryClient = new TcpClient(StringTable.Lookup(1639122), 80);
        retryClient.Close();
        return true;
      }
      catch
      {
        // The warning text depends on whether the UI culture name equals one value from the table.
        if (CultureInfo.CurrentCulture.Name != StringTable.Lookup(226389))
          MessageBox.Show(StringTable.Lookup(1674916), MainForm.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        else
          MessageBox.Show(StringTable.Lookup(1674979), MainForm.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        return false;
      }
    }
  }

  public static DateTime GetServerTime()
  {
    OdbcCommand command = new OdbcCommand();
    command.Connection = MainForm.ConnectionSecondary;
    // DateTime.Now is the fallback when the query or the connection fails.
    DateTime result = DateTime.Now;
    // Access level 1 selects a different query text.
    if (MainForm.AccessLevel == 1)
      command.CommandText = StringTable.Lookup(1607761);
    else
      command.CommandText = StringTable.Lookup(1607772);
    try
    {
      if (MainForm.ConnectionSecondary.State == ConnectionState.Closed)
        MainForm.ConnectionSecondary.Open();
      command.Connection = MainForm.ConnectionSecondary;
      // A null scalar makes ToString throw, which is caught and keeps DateTime.Now. Text that
      // doesn't parse makes TryParse set result to DateTime.MinValue, not DateTime.Now.
      DateTime.TryParse(command.ExecuteScalar().ToString(), out result);
      MainForm.ConnectionSecondary.Close();
    }
    catch
    {
    }
    return result;
  }

  public static string BuildRowText(DataRowView row)
  {
    // Access level 1 gets no text at all.
    if (MainForm.AccessLevel == 1)
      return string.Empty;
    StringBuilder builder = new StringBuilder();
    foreach (DataColumn column in row.DataView.Table.Columns)
      builder.Append(column.Caption + StringTable.Lookup(893585) + (object) row.Row[column]).AppendLine();
    return builder.ToString();
  }

  public static DateTime GetDateFromOffset(int offset, DateTime date)
  {
    int days = 0;
    // Offsets below 900 are plain day counts, negatives included.
    if (offset < 900)
      return date.AddDays((double) offset);
    days = offset - 900;
    // From 900 up, the offset counts days from the first of the next month. Subtracting Day − 1
    // moves to the first of this month, then one month is added. For example, 905 gives the first
    // of the next month plus 5 days, and 900 gives the first itself. The time of day is kept.
    DateTime result = date.AddDays((double) -(date.Day - 1));
    result = result.AddMonths(1).AddDays((double) days);
    return result;
  }

  public static double GetPlanValue(string code)
  {
    double value = 0.0;
    // Find needs PlanView sorted on the code column.
    int index = MainForm.PlanView.Find((object) code);
    if (index == -1)
      return value;
    try
    {
      // Missing or non-numeric values leave 0.
      value = double.Parse(MainForm.PlanView[index][StringTable.Lookup(225243)].ToString());
    }
    catch
    {
    }
    return value;
  }

  public static string GetPlanText(string code)
  {
    int index = MainForm.PlanView.Find((object) code);
    if (index == -1)
      return "";
    // DBNull in the text column comes back as an empty string.
    return MainForm.PlanView[index][StringTable.Lookup(27263)].ToString();
  }

  public static double CalculateBalance(string account, string department, DateTime date, double amount)
  {
    double balance = 0.0;
    string budgetColumn = "";
    string accountType = "";
    int periodType = 0;
    double budget = 0.0;
    double total = 0.0;
    double extra = 0.0;
    // The filter is cleared first so that one left by GetBudgetValue does not hide the account.
    MainForm.BudgetView.RowFilter = "";
    int rowIndex = MainForm.BudgetView.Find((object) account);
    if (rowIndex == -1)
      return balance;
    periodType = int.Parse(MainForm.BudgetView[rowIndex][StringTable.Lookup(29236)].ToString());
    accountType = MainForm.BudgetView[rowIndex][StringTable.Lookup(31827)].ToString();
    // Only accounts of one type get a balance. All others return 0.
    if (accountType != StringTable.Lookup(707075))
      return balance;
    int period = 0;
    // Dropping the time lets a date on the last day still fall inside a period whose end carries
    // no time.
    date = DateTime.Parse(date.ToShortDateString());
    DateTime periodStart = MainForm.BaseDate;
    DateTime periodEnd = MainForm.BaseDate;
    // The first period row whose start and end enclose the date wins. Rows with bad data are
    // skipped, and no match leaves period at 0, which returns 0.
    for (int i = 0; i < MainForm.PeriodRangeView.Count; ++i)
    {
      try
      {
        periodStart = (DateTime) MainForm.PeriodRangeView[i][StringTable.Lookup(28640)];
        periodEnd = (DateTime) MainForm.PeriodRangeView[i][StringTable.Lookup(28563)];
        if (periodStart <= date && date <= periodEnd)
        {
          period = int.Parse(MainForm.PeriodRangeView[i][StringTable.Lookup(28571)].ToString());
          break;
        }
      }
      catch
      {
      }
    }
    if (period == 0)
      return balance;
    OdbcCommand command = new OdbcCommand();
    command.Connection = MainForm.ConnectionPrimary;
    command.CommandText = StringTable.Lookup(1675123);
    // The three parameters are account, range start and range end. The end value is always one day
    // past the range's last day.
    command.Parameters.Add(StringTable.Lookup(29369), OdbcType.VarChar, 15).Value = (object) account;
    command.Parameters.Add(StringTable.Lookup(29396), OdbcType.DateTime);
    command.Parameters.Add(StringTable.Lookup(1675161), OdbcType.DateTime);
    // periodType picks the budget column and the date range. Type 1 uses the matched period alone,
    // with a numbered column such as prefix + 4 for period 4.
    if (periodType == 1)
    {
      budgetColumn = StringTable.Lookup(29714) + (object) period;
      command.Parameters[StringTable.Lookup(29396)].Value = (object) periodStart;
      command.Parameters[StringTable.Lookup(1675161)].Value = (object) periodEnd.AddDays(1.0);
    }
    else if (periodType == 3)
    {
      // Quarters read rows by position, so PeriodRangeView must hold periods 1–12 in order as rows
      // 0–11. For example, period 5 spans row 3's start through row 5's end.
      if (period == 1 || period == 2 || period == 3)
      {
        budgetColumn = StringTable.Lookup(30138);
        command.Parameters[StringTable.Lookup(29396)].Value = MainForm.PeriodRangeView[0][StringTable.Lookup(28640)];
        periodEnd = (DateTime) MainForm.PeriodRangeView[2][StringTable.Lookup(28563)];
        command.Parameters[StringTable.Lookup(1675161)].Value = (object) periodEnd.AddDays(1.0);
      }
      else if (period == 4 || period == 5 || period == 6)
      {
        budgetColumn = StringTable.Lookup(30111);
        command.Parameters[StringTable.Lookup(29396)].Value = MainForm.PeriodRangeView[3][StringTable.Lookup(28640)];
        periodEnd = (DateTime) MainForm.PeriodRangeView[5][StringTable.Lookup(28563)];
        command.Parameters[StringTable.Lookup(1675161)].Value = (object) periodEnd.AddDays(1.0);
      }
      else if (period == 7 || period == 8 || period == 9)
      {
        budgetColumn = StringTable.Lookup(30183);
        command.Parameters[StringTable.Lookup(29396)].Value = MainForm.PeriodRangeView[6][StringTable.Lookup(28640)];
        periodEnd = (DateTime) MainForm.PeriodRangeView[8][StringTable.Lookup(28563)];
        command.Parameters[StringTable.Lookup(1675161)].Value = (object) periodEnd.AddDays(1.0);
      }
      else if (period == 10 || period == 11 || period == 12)
      {
        budgetColumn = StringTable.Lookup(30191);
        command.Parameters[StringTable.Lookup(29396)].Value = MainForm.PeriodRangeView[9][StringTable.Lookup(28640)];
        periodEnd = (DateTime) MainForm.PeriodRangeView[11][StringTable.Lookup(28563)];
        command.Parameters[StringTable.Lookup(1675161)].Value = (object) periodEnd.AddDays(1.0);
      }
    }
    else if (periodType == 6)
    {
      // In the half-year branch, periods 1 to 6 use rows 0 to 5. Periods 7 and up use rows 6 to
      // 11.
      if (period < 7)
      {
        budgetColumn = StringTable.Lookup(29965);
        command.Parameters[StringTable.Lookup(29396)].Value = MainForm.PeriodRangeView[0][StringTable.Lookup(28640)];
        periodEnd = (DateTime) MainForm.PeriodRangeView[5][StringTable.Lookup(28563)];
        command.Parameters[StringTable.Lookup(1675161)].Value = (object) periodEnd.AddDays(1.0);
      }
      else
      {
        budgetColumn = StringTable.Lookup(30066);
        command.Parameters[StringTable.Lookup(29396)].Value = MainForm.PeriodRangeView[6][StringTable.Lookup(28640)];
        periodEnd = (DateTime) MainForm.PeriodRangeView[11][StringTable.Lookup(28563)];
        command.Parameters[StringTable.Lookup(1675161)].Value = (object) periodEnd.AddDays(1.0);
      }
    }
    else if (periodType == 12)
    {
      // Type 12 spans the whole year from row 0 to row 11. With any other type, budgetColumn stays
      // empty, the budget read fails and budget stays 0.
      budgetColumn = StringTable.Lookup(29714);
      command.Parameters[StringTable.Lookup(29396)].Value = MainForm.PeriodRangeView[0][StringTable.Lookup(28640)];
      periodEnd = (DateTime) MainForm.PeriodRangeView[11][StringTable.Lookup(28563)];
      command.Parameters[StringTable.Lookup(1675161)].Value = (object) periodEnd.AddDays(1.0);
    }
    // Open sits outside the try, so a failure to connect reaches the caller.
    if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
      MainForm.ConnectionPrimary.Open();
    try
    {
      // Two queries share the same parameters, and their results are summed. Each defaults to 0 if
      // it fails or returns a non-number.
      total = double.Parse(command.ExecuteScalar().ToString());
    }
    catch
    {
    }
    command.CommandText = StringTable.Lookup(1675237);
    try
    {
      extra = double.Parse(command.ExecuteScalar().ToString());
    }
    catch
    {
    }
    MainForm.ConnectionPrimary.Close();
    total += extra;
    if (accountType != StringTable.Lookup(687596) && accountType != StringTable.Lookup(707075))
      total *= -1.0;
    try
    {
      budget = double.Parse(MainForm.BudgetView[rowIndex][budgetColumn].ToString());
    }
    catch
    {
    }
    // For example, total 1200 plus extra 300 plus amount 250 minus budget 2000 gives −250. The
    // result is rounded to 2 decimals.
    balance = Math.Round(total + amount - budget, 2);
    return balance;
  }

  public static double GetBudgetValue(string account, string department, DateTime date)
  {
    double value = 0.0;
    string column = "";
    // This filter stays on BudgetView after the method returns, so later Find calls on the same
    // view clear it first, as CalculateBalance does.
    MainForm.BudgetView.RowFilter = StringTable.Lookup(722341) + account + StringTable.Lookup(1674251) + department + StringTable.Lookup(1674337) + department + StringTable.Lookup(1613544);
    // No matching budget row returns 0.
    if (MainForm.BudgetView.Count == 0)
      return value;
    int period = 0;
    date = DateTime.Parse(date.ToShortDateString());
    DateTime periodEnd = MainForm.BaseDate;
    for (int i = 0; i < MainForm.PeriodRangeView.Count; ++i)
    {
      try
      {
        DateTime periodStart = (DateTime) MainForm.PeriodRangeView[i][StringTable.Lookup(28640)];
        periodEnd = (DateTime) MainForm.PeriodRangeView[i][StringTable.Lookup(28563)];
        if (periodStart <= date && date <= periodEnd)
        {
          period = int.Parse(MainForm.PeriodRangeView[i][StringTable.Lookup(28571)].ToString());
          break;
        }
      }
      catch
      {
      }
    }
    LorveNia.GetPeriodSE range = new LorveNia.GetPeriodSE();
    range.Process(StringTable.Lookup(687596));
    if (period == 0)
      return value;
    // Period 1 uses its own column name. Other periods use a prefix plus the period number, and
    // the value is read from the first filtered row.
    if (period == 1)
      column = StringTable.Lookup(29928);
    else
      column = StringTable.Lookup(26490) + (object) period;
    try
    {
      value = double.Parse(MainForm.BudgetView[0][column].ToString());
    }
    catch
    {
    }
    return value;
  }

  public static int NormalizeDayOffset(int offset)
  {
    // Same 900 threshold as GetDateFromOffset, so 905 becomes 5 and 12 stays 12.
    if (offset < 900)
      return offset;
    return offset - 900;
  }

  public static void SaveLog(string logType, string formName, string recordKey, string description, string details)
  {
    // Access level 1 writes no log.
    if (MainForm.AccessLevel == 1)
      return;
    OdbcCommand command = new OdbcCommand();
    command.Connection = MainForm.ConnectionSecondary;
    command.CommandText = StringTable.Lookup(1674355);
    command.Parameters.Add(StringTable.Lookup(30458), OdbcType.NVarChar, 10).Value = (object) MainForm.CompanyCode;
    command.Parameters.Add(StringTable.Lookup(219310), OdbcType.NVarChar).Value = (object) logType;
    command.Parameters.Add(StringTable.Lookup(25701), OdbcType.NVarChar).Value = (object) formName;
    command.Parameters.Add(StringTable.Lookup(219321), OdbcType.NVarChar).Value = (object) recordKey;
    command.Parameters.Add(StringTable.Lookup(219269), OdbcType.NVarChar).Value = (object) description;
    command.Parameters.Add(StringTable.Lookup(219280), OdbcType.NVarChar).Value = (object) details;
    // GetServerTime opens and closes ConnectionSecondary itself. Evaluating it here, before the
    // Open below, keeps it from closing the connection this method is about to use.
    command.Parameters.Add(StringTable.Lookup(30411), OdbcType.DateTime).Value = (object) MainForm.GetServerTime();
    if (MainForm.ConnectionSecondary.State == ConnectionState.Closed)
      MainForm.ConnectionSecondary.Open();
    try
    {
      int num = (int) command.ExecuteNonQuery();
    }
    catch (SystemException ex)
    {
      // Database errors are shown to the user instead of thrown. The connection is still closed
      // afterwards.
      int num = (int) MessageBox.Show(ex.Message);
    }
    MainForm.ConnectionSecondary.Close();
  }

  public static void PrintReport(IReport report, bool directPrint)
  {
    ReportPrintTool printTool = new ReportPrintTool(report);
    // The document is built before either dialog opens.
    printTool.Report.CreateDocument(false);
    if (directPrint)
    {
      // The wait cursor is reset before the modal print dialog appears.
      Cursor.Current = Cursors.Default;
      printTool.PrintDialog();
    }
    else
      printTool.ShowPreviewDialog();
    printTool.Dispose();
  }

  public static void FillComboItems(ArrayList items, string group)
  {
    // Items are appended to the caller's list, which is not cleared. The group filter is removed
    // at the end.
    MainForm.MemberView.RowFilter = StringTable.Lookup(1674433) + group + StringTable.Lookup(1674445);
    for (int i = 0; i < MainForm.MemberView.Count; ++i)
    {
      // The Language setting chooses which of two name columns becomes the display text. The key
      // column is the same in both cases.
      if (MainForm.Language == StringTable.Lookup(681669))
        items.Add((object) new LorveNia.MiscTable(MainForm.MemberView[i][StringTable.Lookup(31176)].ToString(), MainForm.MemberView[i][StringTable.Lookup(30620)].ToString()));
      else
        items.Add((object) new LorveNia.MiscTable(MainForm.MemberView[i][StringTable.Lookup(31176)].ToString(), MainForm.MemberView[i][StringTable.Lookup(28294)].ToString()));
    }
    MainForm.MemberView.RowFilter = "";
  }

  public static void ImportDetailRows(DataTable table)
  {
    // Rows are read through the view, so a filtered or sorted DetailView imports the rows shown
    // in the view.
    for (int i = 0; i < MainForm.DetailView.Count; ++i)
      table.ImportRow(MainForm.DetailView[i].Row);
  }
}
