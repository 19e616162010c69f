/*
 * Static helpers the screens share through MainForm: text lookups in cached DataViews, period
 * numbers by date, reloads of the lookup, rate and code tables over ConnectionPrimary,
 * code/description lists built as MiscTable items, rate and conversion-factor lookups, row copying
 * and report address filling, grid search, focus and drag-to-reorder, two per-user registry
 * settings, and right-to-left layout. Most lookups filter or search a shared static view and leave
 * its RowFilter set. The last call therefore decides what that view shows, and no caller can count
 * on a filter surviving another helper. Column names, filters and queries all come from
 * StringTable.Lookup ids.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Security.AccessControl;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraReports.UI;
using Microsoft.Win32;
using XControl = DevExpress.XtraReports.UI.XRControl;

public partial class MainForm : System.Windows.Forms.Form
{
    // Read by LookupString, LookupSecondaryString and LookupTertiaryString but declared in no file;
    // nothing fills them, so those lookups return "".
    public static System.Data.DataView MessageView, EmployeeView;
    /// <summary>
    /// Chooses which text columns the lookups read: exactly "VNI-Times" selects the columns ending
    /// in V (MESSAGEV, GIAITHICHV), and any other value, null included, selects the plain ones.
    /// </summary>
    public static string FontName;
    public static System.Data.Common.DbProviderFactory ProviderFactory;

    public static System.Data.Odbc.OdbcTransaction Transaction;
    public static string CompanyCode;
    public static int SettingValue;
    public static string SettingText1;
    public static string SettingText2;
    public static string SettingText3;
    public static AppSettings Settings;
    public static bool Flag1;
    public static System.DateTime ReferenceDate;
    public static bool Flag2;
    public static bool Flag3;
    public static bool EnableAuditLog;
    public static bool EnablePrinting;
    public static bool Flag4;
    public static bool Flag5;
    public static bool Flag6;
    public static bool Flag7;
    public static System.Drawing.Color AccentColor1;
    public static System.Drawing.Color AccentColor2;
    public static System.Drawing.Color ControlDarkColor;
    public static System.Drawing.Color ChromeTextColor;
    public static System.Drawing.Color ChromeBackColor;
    public static int LastViewKind;

    public static int AccessLevel;
    public static bool Flag8;
    public static bool UseBarcodes;
    public static bool UseTaxRounding;
    public static bool Flag9;
    public static string InfoText1;
    public static string InfoText2;
    public static string InfoText3;
    public static string InfoText4;
    public static string InfoText5;
    public static string InfoText6;
    public static string InfoText7;
    public static string InfoText8;
    public static string CompanyAddress;
    public static string CompanyName;
    public static bool ShowPrices;
    public static System.Drawing.Font DefaultFont;
    public static string InfoText9;

    public static bool clickHandlingEnabled;
    public static MenuCommands.ViewMode2 BusyMode;
    public static MenuCommands.ViewMode CurrentViewMode;
    public static MenuCommands.ExitMode CurrentExitMode;
    public static System.Data.DataView ExtraView1;
    /// <summary>
    /// ContainsKey and LookupSecondaryString search this view with Find, so its Sort must be set to
    /// the key column; Find on a view with no Sort throws, and those methods catch that and return
    /// false or "".
    /// </summary>
    public static System.Data.DataView MemberView;
    public static System.Data.DataView ExtraView2;
    /// <summary>
    /// GetDayRangeValue reads FROMDATE, TODATE, TERMID and ISSURE from these rows, and
    /// GetPeriodIndex reads its columns through StringTable names; both scan the view in its
    /// current order and stop at the first range that holds the date.
    /// </summary>
    public static System.Data.DataView PeriodRangeView;
    public static System.Data.DataView SalesView;
    /// <summary>
    /// RefreshReceipts clears this view's table and reloads it.
    /// </summary>
    public static System.Data.DataView CodeView;
    public static System.Data.DataView ExtraView3;
    /// <summary>
    /// RefreshLookup loads this view's table. FillFilteredItems, FillItemsByKey, GetLookupValue and
    /// FindLookupRow each replace its RowFilter and leave it set, so after any of them the view
    /// shows only that call's rows.
    /// </summary>
    public static System.Data.DataView LookupView;
    public static System.Data.DataView BudgetView;
    public static System.Data.DataView PlanView;
    public static System.Data.DataView DetailView;

    public static System.Data.Common.DbConnection Connection1;
    public static System.Data.Common.DbConnection Connection2;
    public static System.Data.Common.DbConnection Connection3;
    public static DevExpress.XtraSplashScreen.SplashScreenManager SplashManager;

    public static int StateValue;

    /// <summary>
    /// Returns the message for key e from MessageView. It returns "" when the key is absent (Find
    /// gives -1) or when anything throws, such as a null view, a view with no Sort, or a missing
    /// column. FontName decides which column is read. A caller cannot tell a missing key from an
    /// empty message.
    /// </summary>
    public static string LookupString(string e)
    {
        string m = "";
        try
        {
            int x = MessageView.Find(e);
            if (x != -1)
            {
                if (FontName == "VNI-Times")
                {
                    m = MessageView[x]["MESSAGEV"].ToString();
                }
                else
                {
                    m = MessageView[x]["MESSAGE"].ToString();
                }
            }
        }
        catch
        {

        }
        return m;
    }

    /// <summary>
    /// True only when MemberView.Find locates e; any exception, including a null MemberView, yields
    /// false and does not reach the caller.
    /// </summary>
    public static bool ContainsKey(string e)
    {
        bool m = false;
        try
        {
            if (MemberView.Find(e) != -1)
            {
                m = true;
            }
        }
        catch
        {

        }
        return m;
    }

    /// <summary>
    /// Follows the LookupString pattern on MemberView, reading GIAITHICHV for "VNI-Times" and
    /// GIAITHICH otherwise. It returns "" for a missing key or any error, and a DBNull value also
    /// comes back as "" through ToString.
    /// </summary>
    public static string LookupSecondaryString(string e)
    {
        string m = "";
        try
        {
            int x = MemberView.Find(e);
            if (x != -1)
            {
                if (FontName == "VNI-Times")
                {
                    m = MemberView[x]["GIAITHICHV"].ToString();
                }
                else
                {
                    m = MemberView[x]["GIAITHICH"].ToString();
                }
            }
        }
        catch
        {

        }
        return m;
    }

    /// <summary>
    /// Reads FULLNAME from the row that EmployeeView's sort key finds; a DBNull name comes back as
    /// "" through ToString.
    /// </summary>
    public static string LookupTertiaryString(string e)
    {
        string m = "";
        try
        {
            int x = EmployeeView.Find(e);
            if (x != -1)
            {
                m = EmployeeView[x]["FULLNAME"].ToString();
            }
        }
        catch
        {

        }
        return m;
    }

    /// <summary>
    /// Returns the TERMID of the first PeriodRangeView row whose FROMDATE..TODATE range holds e,
    /// with both ends inclusive, or 0 if no row does. A round trip through the short date string
    /// removes the time from e and from both bounds. A voucher at 15:30 on a period's last day
    /// therefore still matches a TODATE stored at midnight.
    /// </summary>
    public static int GetDayRangeValue(System.DateTime e)
    {
        int m = 0;
        e = System.DateTime.Parse(e.ToShortDateString());
        System.DateTime x, y;

        for (int i = 0; i < PeriodRangeView.Count; i++)
        {
            x = (System.DateTime)PeriodRangeView[i]["FROMDATE"];
            y = (System.DateTime)PeriodRangeView[i]["TODATE"];
            x = System.DateTime.Parse(x.ToShortDateString());
            y = System.DateTime.Parse(y.ToShortDateString());
            if (x <= e & e <= y)
            {

                // TERMID is parsed outside any try, so a null or non-numeric value throws to the
                // caller.
                m = System.Int32.Parse(PeriodRangeView[i]["TERMID"].ToString());
                // A matching row whose ISSURE is true gives 0 instead of its TERMID, and the loop
                // stops there, so later rows covering the same date are never tried. A null or
                // non-boolean ISSURE fails the cast and counts as false.
                bool issure = false;
                try
                {
                    issure = (bool)PeriodRangeView[i]["ISSURE"];
                }
                catch
                {

                }
                if (issure == false)
                {
                    break;
                }
                else
                {
                    m = 0;
                    break;
                }
            }
        }
        return m;
    }

    /// <summary>
    /// Reloads LookupView's table from the query at StringTable id 1678795. The table is cleared
    /// before loading, so a failing query leaves it empty or partly loaded, and the error is
    /// swallowed. ConnectionPrimary is opened only if it is closed, but it is closed afterwards
    /// whenever the method reaches its end, so a connection the caller had open gets closed too. An
    /// exception from Open itself reaches the caller.
    /// </summary>
    public static void RefreshLookup()
    {
        OdbcCommand objComm = new OdbcCommand();
        objComm.Connection = ConnectionPrimary;
        objComm.CommandText = StringTable.Lookup(1678795);

        // Open the connection;
        if (ConnectionPrimary.State == ConnectionState.Closed)
        {
            ConnectionPrimary.Open();
        }
        try
        {
            LookupView.Table.Clear();
            LookupView.Table.Load(objComm.ExecuteReader());
        }
        catch
        {
        }
        ConnectionPrimary.Close();
    }

    /// <summary>
    /// Loads unitRatesView with the same open, clear, load and close steps. The query is picked by
    /// comparing eker with StringTable id 681669, the same test the list and label helpers use to
    /// choose their description column.
    /// </summary>
    public static void RefreshRates()
    {
        OdbcCommand objComm = new OdbcCommand();
        objComm.Connection = ConnectionPrimary;
        if (eker == StringTable.Lookup(681669))
        {
            objComm.CommandText = StringTable.Lookup(914866);
        }
        else
        {
            objComm.CommandText = StringTable.Lookup(914094);
        }

        // Open the connection;
        if (ConnectionPrimary.State == ConnectionState.Closed)
        {
            ConnectionPrimary.Open();
        }
        try
        {
            unitRatesView.Table.Clear();
            unitRatesView.Table.Load(objComm.ExecuteReader());
        }
        catch
        {
        }
        ConnectionPrimary.Close();
    }

    /// <summary>
    /// Loads CodeView with the same steps. Here the connection is opened before the command text is
    /// set, which changes nothing, since no SQL runs until ExecuteReader.
    /// </summary>
    public static void RefreshReceipts()
    {
        OdbcCommand objComm = new OdbcCommand();
        objComm.Connection = ConnectionPrimary;

        // Open the connection;
        if (ConnectionPrimary.State == ConnectionState.Closed)
        {
            ConnectionPrimary.Open();
        }
        objComm.CommandText = StringTable.Lookup(1679238);
        try
        {
            CodeView.Table.Clear();
            CodeView.Table.Load(objComm.ExecuteReader());
        }
        catch
        {
        }
        ConnectionPrimary.Close();
    }

    /// <summary>
    /// Appends to arrayList, without clearing it, one MiscTable for each LookupView row that
    /// matches criteria. The code comes from one column and the description from a column chosen by
    /// eker. criteria goes into the RowFilter as given, between two StringTable pieces, and the
    /// filter stays set afterwards.
    /// </summary>
    public static void FillFilteredItems(String criteria, ArrayList arrayList)
    {
        LookupView.RowFilter = StringTable.Lookup(666620) + criteria + StringTable.Lookup(675629);
        // Thirteen specific criteria values get a leading entry with an empty code and a looked-up
        // text, added before the rows. One other value gets a different leading entry, and every
        // other criteria gets none. The | operators evaluate all thirteen comparisons.
        if (criteria == StringTable.Lookup(666570) | criteria == StringTable.Lookup(666575) | criteria == StringTable.Lookup(707091) |
             criteria == StringTable.Lookup(914384) | criteria == StringTable.Lookup(845208) | criteria == StringTable.Lookup(752647) |
             criteria == StringTable.Lookup(914389) | criteria == StringTable.Lookup(914390) | criteria == StringTable.Lookup(706098) |
             criteria == StringTable.Lookup(698000) | criteria == StringTable.Lookup(864540) | criteria == StringTable.Lookup(864609) |
             criteria == StringTable.Lookup(864824))
            arrayList.Add(new LorveNia.MiscTable(string.Empty, LookupString(StringTable.Lookup(681632))));

        else if (criteria == StringTable.Lookup(674216))
            arrayList.Add(new LorveNia.MiscTable(string.Empty, LookupString(StringTable.Lookup(697777))));

        for (int i = 0; i < LookupView.Count; i++)
        {
            // A row whose code or description is DBNull, or not a string, fails the cast and is
            // skipped silently, so the list can hold fewer items than LookupView.Count.
            try
            {
                if (eker == StringTable.Lookup(681669))
                {
                    arrayList.Add(new LorveNia.MiscTable((string)LookupView[i][StringTable.Lookup(26531)], (string)LookupView[i][StringTable.Lookup(28831)]));
                }
                else
                {
                    arrayList.Add(new LorveNia.MiscTable((string)LookupView[i][StringTable.Lookup(26531)], (string)LookupView[i][StringTable.Lookup(226467)]));
                }
            }
            catch { }
        }
    }

    /// <summary>
    /// Uses the same row-to-MiscTable loop as FillFilteredItems, with a different filter prefix
    /// (StringTable id 1677926) and no leading entry. Items are appended to whatever the list
    /// already holds.
    /// </summary>
    public static void FillItemsByKey(String criteria, ArrayList arrayList)
    {
        LookupView.RowFilter = StringTable.Lookup(1677926) + criteria + StringTable.Lookup(675629);
        for (int i = 0; i < LookupView.Count; i++)
        {
            try
            {
                if (eker == StringTable.Lookup(681669))
                {
                    arrayList.Add(new LorveNia.MiscTable((string)LookupView[i][StringTable.Lookup(26531)], (string)LookupView[i][StringTable.Lookup(28831)]));
                }
                else
                {
                    arrayList.Add(new LorveNia.MiscTable((string)LookupView[i][StringTable.Lookup(26531)], (string)LookupView[i][StringTable.Lookup(226467)]));
                }
            }
            catch { }
        }
    }

    /// <summary>
    /// Filters LookupView with the same prefix as FillItemsByKey and returns the description of the
    /// first remaining row, from the column eker selects. It returns "" when no row matches, and a
    /// DBNull description also gives "".
    /// </summary>
    public static string GetLookupValue(String eCode)
    {
        LookupView.RowFilter = StringTable.Lookup(1677926) + eCode + StringTable.Lookup(675629);
        if (LookupView.Count > 0)
        {
            if (eker == StringTable.Lookup(681669))
                return LookupView[0][StringTable.Lookup(28831)].ToString();
            else
                return LookupView[0][StringTable.Lookup(226467)].ToString();
        }
        return "";
    }

    /// <summary>
    /// Filters with a third prefix and returns the underlying DataRow of the first match, or null,
    /// so callers must check for null. The filter stays set.
    /// </summary>
    public static System.Data.DataRow FindLookupRow(String eCode)
    {
        LookupView.RowFilter = StringTable.Lookup(1677892) + eCode + StringTable.Lookup(675629);
        if (LookupView.Count > 0)
        {
            return LookupView[0].Row;
        }
        return null;
    }

    /// <summary>
    /// Clears alItem first, which the lookup list helpers do not do. It sorts unitRatesView by the
    /// column GetRateFactor reads, filters it to the item, and adds one MiscTable per row. Both
    /// Sort and RowFilter stay changed afterwards. itemTableCode goes through a Replace before it
    /// is placed into the filter.
    /// </summary>
    public static void FillRates(String itemTableCode, ArrayList alItem)
    {
        alItem.Clear();
        unitRatesView.Sort = StringTable.Lookup(24908);
        unitRatesView.RowFilter = StringTable.Lookup(886136) + itemTableCode.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(675629);

        for (int i = 0; i < unitRatesView.Count; i++)
        {
            alItem.Add(new LorveNia.MiscTable(unitRatesView[i][StringTable.Lookup(101158)].ToString(), unitRatesView[i][StringTable.Lookup(28831)].ToString()));
        }
    }

    /// <summary>
    /// Filters to the item and unit and returns the first row's value column as a double. It
    /// returns 0 when no row matches or when the cast fails. The cast fails for DBNull, and also
    /// for a decimal or any other non-double type, because unboxing needs the exact type.
    /// </summary>
    public static double GetRateValue(String itemTableCode, String prod_unit_code)
    {
        double ret = 0;
        unitRatesView.RowFilter = StringTable.Lookup(886136) + itemTableCode.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(1677986) + prod_unit_code + StringTable.Lookup(675629);
        if (unitRatesView.Count > 0)
        {
            try
            {
                ret = (double)unitRatesView[0][StringTable.Lookup(219905)];
            }
            catch
            {
            }
        }
        return ret;
    }

    /// <summary>
    /// Uses the same filter as GetRateValue but defaults to 1, so a missing or unreadable factor
    /// leaves a quantity unchanged when multiplied: 5 units times the default is 5. Only RowFilter
    /// is set here. The Sort left by an earlier FillRates stays in force and decides which of
    /// several matches is row 0.
    /// </summary>
    public static double GetRateFactor(String itemTableCode, String prod_unit_code)
    {
        double ret = 1;
        unitRatesView.RowFilter = StringTable.Lookup(886136) + itemTableCode.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(1677986) + prod_unit_code + StringTable.Lookup(675629);

        if (unitRatesView.Count > 0)
        {
            try
            {
                ret = (double)unitRatesView[0][StringTable.Lookup(24908)];
            }
            catch
            {
            }
        }
        return ret;
    }

    /// <summary>
    /// Filters by item with an extra condition (StringTable id 1678010) and returns the first row's
    /// description column, or "" when none matches. GetRateCode uses the same filter but reads the
    /// code column.
    /// </summary>
    public static string GetRateLabel(String itemTableCode)
    {
        string ret = "";
        unitRatesView.RowFilter = StringTable.Lookup(886136) + itemTableCode.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(1678010);

        if (unitRatesView.Count > 0)
        {
            ret = unitRatesView[0][StringTable.Lookup(28831)].ToString();
        }
        return ret;
    }

    public static string GetRateCode(String itemTableCode)
    {
        string ret = "";
        unitRatesView.RowFilter = StringTable.Lookup(886136) + itemTableCode.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(1678010);

        if (unitRatesView.Count > 0)
        {
            ret = unitRatesView[0][StringTable.Lookup(101158)].ToString();
        }
        return ret;
    }

    /// <summary>
    /// Works like GetDayRangeValue, but the bounds keep their time of day and ISSURE is ignored. A
    /// row whose columns fail to read is skipped by the catch and the scan goes on, and the result
    /// is 0 when no range holds the date. Only VouDate is cut to midnight, so a period start stored
    /// with a later time of day does not match vouchers on that first day.
    /// </summary>
    public static int GetPeriodIndex(DateTime VouDate)
    {
        int retIndex = 0;
        VouDate = DateTime.Parse(VouDate.ToShortDateString());
        DateTime periodStart;
        DateTime periodEnd;

        for (int r = 0; r < PeriodRangeView.Count; r++)
        {
            try
            {
                periodStart = (DateTime)PeriodRangeView[r][StringTable.Lookup(28640)];
                periodEnd = (DateTime)PeriodRangeView[r][StringTable.Lookup(28563)];
                if (periodStart <= VouDate && VouDate <= periodEnd)
                {
                    retIndex = int.Parse(PeriodRangeView[r][StringTable.Lookup(28571)].ToString());
                    break;
                }
            }
            catch
            {
            }
        }
        return retIndex;
    }

    /// <summary>
    /// The status code picks the sign of the difference. With clearAmt 100 and vou_balance_for 40,
    /// codes 687596 and 707075 give 60; codes 675816, 707129 and 707131 give -60; code 707083 gives
    /// 140; any other status gives 0.
    /// </summary>
    public static double ComputeAdjustment(String vou_status, double clearAmt, double vou_balance_for)
    {
        double balanceAmt = 0;
        if (vou_status == StringTable.Lookup(687596))
            balanceAmt = clearAmt - vou_balance_for;
        else if (vou_status == StringTable.Lookup(675816))
            balanceAmt = vou_balance_for - clearAmt;
        else if (vou_status == StringTable.Lookup(707129))
            balanceAmt = vou_balance_for - clearAmt;
        else if (vou_status == StringTable.Lookup(707131))
            balanceAmt = vou_balance_for - clearAmt;
        else if (vou_status == StringTable.Lookup(707075))
            balanceAmt = clearAmt - vou_balance_for;
        else if (vou_status == StringTable.Lookup(707083))
            balanceAmt = clearAmt + vou_balance_for;
        return balanceAmt;

    }

    /// <summary>
    /// Temporarily sorts dw by distinctField so that equal values sit together, then appends each
    /// value that differs from the one before it: sorted A, A, B, C, C gives A, B, C. The previous
    /// Sort is restored at the end. The first value is compared with the starting text from
    /// StringTable id 947937, so a first value equal to that text is not added.
    /// </summary>
    public static void FillDistinctValues(DataView dw, string distinctField, ArrayList arrList)
    {
        string currentSort = dw.Sort;
        dw.Sort = distinctField;
        string tmp = StringTable.Lookup(947937);
        string tmpValue;
        for (int i = 0; i < dw.Count; i++)
        {
            tmpValue = dw[i][distinctField].ToString();
            if (tmp != tmpValue)
            {
                tmp = tmpValue;
                arrList.Add(tmpValue);
            }
        }
        dw.Sort = currentSort;
    }

    /// <summary>
    /// Does not sort, unlike FillDistinctValues, so only neighbouring duplicates collapse: A, A, B,
    /// A gives three entries. Each entry is built from displayField's text and then the distinct
    /// value, in that order, and displayField is taken from the first row of each run.
    /// </summary>
    public static void FillKeyValuePairs(DataView dw, string distinctField, string displayField, ArrayList arrList)
    {
        string tmp = StringTable.Lookup(947937);
        string tmpValue;
        for (int i = 0; i < dw.Count; i++)
        {
            tmpValue = dw[i][distinctField].ToString();
            if (tmp != tmpValue)
            {
                tmp = tmpValue;
                arrList.Add(new LorveNia.MiscTable(dw[i][displayField].ToString(), tmpValue));
            }
        }
    }

    /// <summary>
    /// Collapses each group of rows that share one key column into a single row holding the net of
    /// two amount columns. Groups of one row are left alone. For each key the view is filtered to
    /// that key and both amounts are summed. The row that is kept gets the net on the larger side
    /// and 0 on the other. RowFilter is cleared at the end, while the Sort is whatever
    /// FillDistinctValues restored.
    /// </summary>
    public static void NetOffsetEntries(DataView dw)
    {
        ArrayList arrList = new ArrayList();
        FillDistinctValues(dw, StringTable.Lookup(29369), arrList);
        double sumCredit_Amt = 0;
        double sumDebit_Amt = 0;
        for (int i = 0; i < arrList.Count; i++)
        {
            dw.RowFilter = StringTable.Lookup(1677967) + arrList[i].ToString() + StringTable.Lookup(675629);
            sumCredit_Amt = 0;
            sumDebit_Amt = 0;
            if (dw.Count > 1)
            {
                for (int j = 0; j < dw.Count; j++)
                {

                    // double.Parse works on the text form in the current culture and throws for
                    // DBNull, whose text is "". Nothing here catches it, so one bad amount stops
                    // the method with the view still filtered.
                    sumCredit_Amt += double.Parse(dw[j][StringTable.Lookup(29322)].ToString());
                    sumDebit_Amt += double.Parse(dw[j][StringTable.Lookup(29315)].ToString());

                }

                // With amount pairs (100 | 20) and (30 | 50), the first sum is 130 and the second
                // 70, so this branch keeps the first row with 60 and 0. When the second sum is
                // larger or equal, the else branch keeps the last row with 0 and the difference;
                // equal sums leave 0 and 0.
                if (sumCredit_Amt > sumDebit_Amt)
                {
                    // Rows are deleted from the highest index down. With the default row state
                    // filter each Delete drops the row from the view and shifts the indexes after
                    // it, so working backwards leaves the kept row at index 0 in both branches.
                    int i_rt = dw.Count - 1;
                    for (int f = i_rt; f >= 1; f--)
                    {
                        dw[f].Delete();
                    }


                    dw[0][StringTable.Lookup(29322)] = sumCredit_Amt - sumDebit_Amt;
                    dw[0][StringTable.Lookup(29315)] = 0;
                }
                else
                {
                    int i_rt = dw.Count - 2;
                    for (int f = i_rt; f >= 0; f--)
                    {
                        dw[f].Delete();
                    }


                    dw[0][StringTable.Lookup(29322)] = 0;
                    dw[0][StringTable.Lookup(29315)] = sumDebit_Amt - sumCredit_Amt;
                }
            }

        }
        dw.RowFilter = "";
    }

    /// <summary>
    /// Finds a named container in the Detail band, searching nested controls too. It scans the
    /// container's XRLabel children whose binding DataMember starts with six characters equal to a
    /// StringTable text and ends in a one- or two-digit number, and stores the largest number in
    /// MainForm.MaxColumnIndex. If the first text matches nothing, a second one is tried the same
    /// way. When neither gives a number above 0, MaxColumnIndex keeps its old value, and a missing
    /// container returns at once.
    /// </summary>
    public static void ComputeMaxColumnIndex(XtraReport report)
    {
        XControl xcontrol = report.Bands[BandKind.Detail].FindControl(StringTable.Lookup(1674795), true);
        XRLabel xrlabel = new XRLabel();
        string text = "";
        int num = 0;
        if (xcontrol == null)
        {
            return;
        }
        int num2 = xcontrol.Controls.Count - 1;
        for (int i = 0; i <= num2; i = checked(i + 1))
        {
            if (xcontrol.Controls[i] is XRLabel)
            {
                xrlabel = (XRLabel)xcontrol.Controls[i];
                if (xrlabel.DataBindings.Count != 0)
                {
                    text = xrlabel.DataBindings[StringTable.Lookup(674614)].DataMember;
                    // A length of seven means one digit follows the six characters. Longer names
                    // read characters 6 and 7, so a DataMember ending in "12" gives 12, and one
                    // ending in "123" also gives 12, because anything past the eighth character is
                    // ignored. A non-numeric tail makes TryParse give 0, which never raises the
                    // maximum.
                    if (text.Length > 6 && text.Substring(0, 6) == StringTable.Lookup(24433))
                    {
                        int val;
                        if (text.Length == 7)
                        {
                            int.TryParse(text.Substring(6, 1).Trim(), out val);
                        }
                        else
                        {
                            int.TryParse(text.Substring(6, 2).Trim(), out val);
                        }
                        if (num < val)
                        {
                            num = val;
                        }
                    }
                }
            }
        }
        if (num == 0)
        {
            int num3 = xcontrol.Controls.Count - 1;
            for (int i = 0; i <= num3; i = checked(i + 1))
            {
                if (xcontrol.Controls[i] is XRLabel)
                {
                    xrlabel = (XRLabel)xcontrol.Controls[i];
                    if (xrlabel.DataBindings.Count != 0)
                    {
                        text = xrlabel.DataBindings[StringTable.Lookup(674614)].DataMember;
                        if (text.Length > 6 && text.Substring(0, 6) == StringTable.Lookup(29684))
                        {
                            int val2;
                            if (text.Length == 7)
                            {
                                int.TryParse(text.Substring(6, 1).Trim(), out val2);
                            }
                            else
                            {
                                int.TryParse(text.Substring(6, 2).Trim(), out val2);
                            }
                            if (num < val2)
                            {
                                num = val2;
                            }
                        }
                    }
                }
            }
        }
        if (num > 0)
        {
            MainForm.MaxColumnIndex = num;
        }
    }

    /// <summary>
    /// Returns "" when nothing is selected or items is empty. Otherwise it matches the selected
    /// MiscTable to items by Description, not by index or reference, and returns the first matching
    /// item's Code. If no item matches, defaultCode is returned.
    /// </summary>
    public static string GetSelectedCode(ArrayList items, ComboBox comboBox, string defaultCode)
    {
        string text = "";
        LorveNia.MiscTable selectedItem = new LorveNia.MiscTable();
        LorveNia.MiscTable item = new LorveNia.MiscTable();
        if (comboBox.SelectedIndex != -1)
        {
            selectedItem = (LorveNia.MiscTable)comboBox.SelectedItem;
            int num = items.Count - 1;
            for (int i = 0; i <= num; i = checked(i + 1))
            {
                item = (LorveNia.MiscTable)items[i];
                if (selectedItem.Description == item.Description)
                {
                    text = item.Code;
                    break;
                }
                if (string.IsNullOrEmpty(text))
                {
                    text = defaultCode;
                }
            }
        }
        return text;
    }

    /// <summary>
    /// Fills the report's company block from ColumnHeaders 0 to 6, in the order name, first and
    /// second address line, city, state, zip code and contact. ReportTitle goes to the title and
    /// FilterText to the tax id. ColumnHeaders needs at least seven entries, or the indexing
    /// throws.
    /// </summary>
    public static void PopulateInvoiceAddress(StockReport report)
    {
        report.CompanyNameLabel.Text = MainForm.ColumnHeaders[0].ToString();
        report.Address1.Text = MainForm.ColumnHeaders[1].ToString();
        report.Address2.Text = MainForm.ColumnHeaders[2].ToString();
        report.City.Text = MainForm.ColumnHeaders[3].ToString();
        report.State.Text = MainForm.ColumnHeaders[4].ToString();
        report.ZipCode.Text = MainForm.ColumnHeaders[5].ToString();
        report.TitleLabel.Text = MainForm.ReportTitle;
        report.TaxID.Text = MainForm.FilterText;
        report.ContactLabel.Text = MainForm.ColumnHeaders[6].ToString();
    }

    /// <summary>
    /// Sets the same labels from the same sources as PopulateInvoiceAddress, and a change made to
    /// one of the two is not seen by the other.
    /// </summary>
    public static void PopulateStatementAddress(StockReport report)
    {
        report.CompanyNameLabel.Text = MainForm.ColumnHeaders[0].ToString();
        report.Address1.Text = MainForm.ColumnHeaders[1].ToString();
        report.Address2.Text = MainForm.ColumnHeaders[2].ToString();
        report.City.Text = MainForm.ColumnHeaders[3].ToString();
        report.State.Text = MainForm.ColumnHeaders[4].ToString();
        report.ZipCode.Text = MainForm.ColumnHeaders[5].ToString();
        report.TitleLabel.Text = MainForm.ReportTitle;
        report.TaxID.Text = MainForm.FilterText;
        report.ContactLabel.Text = MainForm.ColumnHeaders[6].ToString();
    }

    /// <summary>
    /// Writes the same nine values, in the same order as the report helpers, into nine columns of
    /// row. The row's table must have every one of those columns, or the indexer throws.
    /// </summary>
    public static void CopyAddressToRow(DataRow row)
    {
        row[StringTable.Lookup(99523)] = MainForm.ColumnHeaders[0].ToString();
        row[StringTable.Lookup(99535)] = MainForm.ColumnHeaders[1].ToString();
        row[StringTable.Lookup(99551)] = MainForm.ColumnHeaders[2].ToString();
        row[StringTable.Lookup(99631)] = MainForm.ColumnHeaders[3].ToString();
        row[StringTable.Lookup(99643)] = MainForm.ColumnHeaders[4].ToString();
        row[StringTable.Lookup(99590)] = MainForm.ColumnHeaders[5].ToString();
        row[StringTable.Lookup(99684)] = MainForm.ReportTitle;
        row[StringTable.Lookup(99699)] = MainForm.FilterText;
        row[StringTable.Lookup(99607)] = MainForm.ColumnHeaders[6].ToString();
    }

    /// <summary>
    /// Copies seventeen values from source to target. Several of them land in target columns named
    /// differently from their source columns, and the rest keep the same name. Values are copied as
    /// objects, DBNull included, and both rows must have every named column.
    /// </summary>
    public static void CopyRowFieldsFull(DataRow target, DataRow source)
    {
        target[StringTable.Lookup(27263)] = source[StringTable.Lookup(100128)];
        target[StringTable.Lookup(224313)] = source[StringTable.Lookup(100029)];
        target[StringTable.Lookup(224256)] = source[StringTable.Lookup(99975)];
        target[StringTable.Lookup(226449)] = source[StringTable.Lookup(99985)];
        target[StringTable.Lookup(27202)] = source[StringTable.Lookup(100048)];
        target[StringTable.Lookup(224545)] = source[StringTable.Lookup(100057)];
        target[StringTable.Lookup(224549)] = source[StringTable.Lookup(100035)];
        target[StringTable.Lookup(224363)] = source[StringTable.Lookup(100092)];
        target[StringTable.Lookup(224357)] = source[StringTable.Lookup(100087)];
        target[StringTable.Lookup(99991)] = source[StringTable.Lookup(99991)];
        target[StringTable.Lookup(26302)] = source[StringTable.Lookup(26302)];
        target[StringTable.Lookup(26251)] = source[StringTable.Lookup(26251)];
        target[StringTable.Lookup(26260)] = source[StringTable.Lookup(26260)];
        target[StringTable.Lookup(26337)] = source[StringTable.Lookup(26337)];
        target[StringTable.Lookup(100937)] = source[StringTable.Lookup(226225)];
        target[StringTable.Lookup(99996)] = source[StringTable.Lookup(99996)];
        target[StringTable.Lookup(29616)] = source[StringTable.Lookup(29616)];
    }

    /// <summary>
    /// Reads the same seventeen source columns as CopyRowFieldsFull, with three differences. The
    /// first value goes to a different target column, and the fourth to ninth values keep their
    /// source names. The value from column 99991 goes to column 552958.
    /// </summary>
    public static void CopyRowFieldsAlternate(DataRow target, DataRow source)
    {
        target[StringTable.Lookup(24073)] = source[StringTable.Lookup(100128)];
        target[StringTable.Lookup(224313)] = source[StringTable.Lookup(100029)];
        target[StringTable.Lookup(224256)] = source[StringTable.Lookup(99975)];
        target[StringTable.Lookup(99985)] = source[StringTable.Lookup(99985)];
        target[StringTable.Lookup(100048)] = source[StringTable.Lookup(100048)];
        target[StringTable.Lookup(100057)] = source[StringTable.Lookup(100057)];
        target[StringTable.Lookup(100035)] = source[StringTable.Lookup(100035)];
        target[StringTable.Lookup(100092)] = source[StringTable.Lookup(100092)];
        target[StringTable.Lookup(100087)] = source[StringTable.Lookup(100087)];
        target[StringTable.Lookup(552958)] = source[StringTable.Lookup(99991)];
        target[StringTable.Lookup(26302)] = source[StringTable.Lookup(26302)];
        target[StringTable.Lookup(26251)] = source[StringTable.Lookup(26251)];
        target[StringTable.Lookup(26260)] = source[StringTable.Lookup(26260)];
        target[StringTable.Lookup(26337)] = source[StringTable.Lookup(26337)];
        target[StringTable.Lookup(100937)] = source[StringTable.Lookup(226225)];
        target[StringTable.Lookup(99996)] = source[StringTable.Lookup(99996)];
        target[StringTable.Lookup(29616)] = source[StringTable.Lookup(29616)];
    }

    /// <summary>
    /// Matches CopyRowFieldsAlternate except for two things. Its first target column differs, and
    /// the value from column 99991 goes to column 552020. It also copies sixteen values, leaving
    /// out the last column the other two copy.
    /// </summary>
    public static void CopyRowFieldsPartial(DataRow target, DataRow source)
    {
        target[StringTable.Lookup(25514)] = source[StringTable.Lookup(100128)];
        target[StringTable.Lookup(224313)] = source[StringTable.Lookup(100029)];
        target[StringTable.Lookup(224256)] = source[StringTable.Lookup(99975)];
        target[StringTable.Lookup(99985)] = source[StringTable.Lookup(99985)];
        target[StringTable.Lookup(100048)] = source[StringTable.Lookup(100048)];
        target[StringTable.Lookup(100057)] = source[StringTable.Lookup(100057)];
        target[StringTable.Lookup(100035)] = source[StringTable.Lookup(100035)];
        target[StringTable.Lookup(100092)] = source[StringTable.Lookup(100092)];
        target[StringTable.Lookup(100087)] = source[StringTable.Lookup(100087)];
        target[StringTable.Lookup(552020)] = source[StringTable.Lookup(99991)];
        target[StringTable.Lookup(26302)] = source[StringTable.Lookup(26302)];
        target[StringTable.Lookup(26251)] = source[StringTable.Lookup(26251)];
        target[StringTable.Lookup(26260)] = source[StringTable.Lookup(26260)];
        target[StringTable.Lookup(26337)] = source[StringTable.Lookup(26337)];
        target[StringTable.Lookup(100937)] = source[StringTable.Lookup(226225)];
        target[StringTable.Lookup(99996)] = source[StringTable.Lookup(99996)];
    }

    /// <summary>
    /// Copies nine columns under the same names in both rows.
    /// </summary>
    public static void CopyRowFieldsSubset(DataRow target, DataRow source)
    {
        target[StringTable.Lookup(26700)] = source[StringTable.Lookup(26700)];
        target[StringTable.Lookup(26728)] = source[StringTable.Lookup(26728)];
        target[StringTable.Lookup(26739)] = source[StringTable.Lookup(26739)];
        target[StringTable.Lookup(26746)] = source[StringTable.Lookup(26746)];
        target[StringTable.Lookup(26785)] = source[StringTable.Lookup(26785)];
        target[StringTable.Lookup(26757)] = source[StringTable.Lookup(26757)];
        target[StringTable.Lookup(26711)] = source[StringTable.Lookup(26711)];
        target[StringTable.Lookup(355902)] = source[StringTable.Lookup(355902)];
        target[StringTable.Lookup(26813)] = source[StringTable.Lookup(26813)];
    }

    /// <summary>
    /// Does a linear search and returns the Description of the first item whose Code equals code
    /// exactly, using ordinal, case-sensitive string ==. It returns string.Empty when nothing
    /// matches. Every element must be a MiscTable, or the cast throws.
    /// </summary>
    public static string FindDescriptionByCode(string code, ArrayList items)
    {
        LorveNia.MiscTable item = new LorveNia.MiscTable();
        checked
        {
            int num = items.Count - 1;
            for (int i = 0; i <= num; i++)
            {
                item = (LorveNia.MiscTable)items[i];
                if (item.Code == code)
                {
                    return item.Description;
                }
            }
            return string.Empty;
        }
    }

    /// <summary>
    /// When language equals StringTable text 681669, the invariant-culture month names are read at
    /// index month - 1. Then 1 gives "January" and 13 gives the empty thirteenth entry, while 0 or
    /// below, or 14 and above, index outside the array and throw. Any other language uses the
    /// current culture, where an out-of-range month is caught and gives "".
    /// </summary>
    public static string GetMonthName(int month, string language)
    {
        string result = "";
        if (language == StringTable.Lookup(681669))
        {
            result = DateTimeFormatInfo.InvariantInfo.MonthNames[checked(month - 1)].ToString().Trim();
        }
        else
        {
            try
            {
                result = CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(month);
            }
            catch
            {
            }
        }
        return result;
    }

    /// <summary>
    /// Opens the popup list for editor, positioned by searchText. An empty search clears the
    /// filter. Otherwise an exact match on codeField clears the filter and focuses that row. With
    /// no exact match, the view is filtered on codeField and descriptionField with the text. A
    /// single remaining row is then handled below; no rows clears the filter again; two or more
    /// rows keep the filter, so the list shows only them.
    /// </summary>
    public static void ApplyGridSearchFilter(GridView view, LorveNia.Popup helper, DevExpress.XtraEditors.ButtonEdit editor, string searchText, string codeField, string descriptionField)
    {
        if (searchText.Length > 0)
        {
            view.ActiveFilterString = "";
            int num = MainForm.FindGridRowIndex(view, codeField, searchText);
            if (num != int.MinValue)
            {
                MainForm.FocusGridRow(view, codeField, num);
                // When the view has not yet computed its layout, the popup is shown first and the
                // row is focused a second time, so focus and scrolling act on the visible grid.
                // This path returns early and skips the Show at the end.
                if (!view.GetViewInfo().IsReady)
                {
                    helper.Show(editor, editor.DisplayRectangle);
                    MainForm.FocusGridRow(view, codeField, num);
                    return;
                }
            }
            else
            {
                view.ActiveFilterString = codeField + StringTable.Lookup(1674802) + searchText + StringTable.Lookup(1674813) + descriptionField + StringTable.Lookup(1674802) + searchText + StringTable.Lookup(1674754);
                // If the single row's code is not exactly searchText, no row is focused before the
                // filter is cleared and the full list comes back.
                if (view.DataRowCount == 1)
                {
                    num = MainForm.FindGridRowIndex(view, codeField, searchText);
                    if (num != int.MinValue)
                    {
                        MainForm.FocusGridRow(view, codeField, num);
                    }
                    view.ActiveFilterString = "";
                }
                else
                {
                    if (view.DataRowCount == 0)
                    {
                        view.ActiveFilterString = "";
                    }
                }
            }
        }
        else
        {
            view.ActiveFilterString = "";
        }
        helper.Show(editor, editor.DisplayRectangle);
    }

    /// <summary>
    /// Runs FindGridRowIndex and then the same focus steps as FocusGridRow; nothing changes when no
    /// row matches.
    /// </summary>
    public static void FocusGridRowByValue(GridView view, string fieldName, string value)
    {
        int num = MainForm.FindGridRowIndex(view, fieldName, value);
        if (num != int.MinValue)
        {
            view.FocusedColumn = view.Columns.ColumnByFieldName(fieldName);
            view.FocusedRowHandle = num;
            if (view.IsRowVisible(num) == RowVisibleState.Hidden)
            {
                view.MakeRowVisible(num, false);
            }
        }
    }

    /// <summary>
    /// Walks handles 0 to RowCount-1, skipping group rows, and returns the first whose fieldName
    /// value Equals value. int.MinValue, DevExpress's invalid row handle value, means not found.
    /// Equals also compares types, so the string "5" never matches an int column holding 5.
    /// </summary>
    public static int FindGridRowIndex(GridView view, string fieldName, object value)
    {
        int result = int.MinValue;
        checked
        {
            int num = view.RowCount - 1;
            for (int i = 0; i <= num; i++)
            {
                if (!view.IsGroupRow(i) && view.GetDataRow(i)[fieldName].Equals(value))
                {
                    result = i;
                    break;
                }
            }
            return result;
        }
    }

    /// <summary>
    /// Focuses the cell in fieldName's column and scrolls the row into view only when the row is
    /// hidden.
    /// </summary>
    public static void FocusGridRow(GridView view, string fieldName, int rowHandle)
    {
        view.FocusedColumn = view.Columns.ColumnByFieldName(fieldName);
        view.FocusedRowHandle = rowHandle;
        if (view.IsRowVisible(rowHandle) == RowVisibleState.Hidden)
        {
            view.MakeRowVisible(rowHandle, false);
        }
    }

    /// <summary>
    /// Compares text forms instead of using Find, so it needs no Sort and works on any column. It
    /// returns -1 rather than int.MinValue when nothing matches. DBNull's text is "", so a value of
    /// "" matches the first null cell.
    /// </summary>
    public static int FindDataViewRowIndex(DataView view, string fieldName, string value)
    {
        checked
        {
            int num = 0 + view.Count - 1;
            for (int i = 0; i <= num; i++)
            {
                if (value == view[i][fieldName].ToString())
                {
                    return i;
                }
            }
            return -1;
        }
    }

    /// <summary>
    /// Writes value under a per-user key in HKEY_CURRENT_USER and sets that key's default value to
    /// the integer 7. CreateSubKey opens the key, or creates it when missing. If it returns null,
    /// GrantRegistryAccess runs and the create is tried once more.
    /// </summary>
    public static void SaveFirstSetting(string value)
    {
        RegistryKey key = Registry.CurrentUser.CreateSubKey(StringTable.Lookup(1673861));
        if (null == key)
        {
            GrantRegistryAccess();
            key = Registry.CurrentUser.CreateSubKey(StringTable.Lookup(1673861));
        }
        key.SetValue(StringTable.Lookup(1673961), value);
        key.SetValue(null, 7);
        key.Close();
    }

    /// <summary>
    /// Does what SaveFirstSetting does under a second key, with the same value name;
    /// LoadSecondSetting reads it back.
    /// </summary>
    public static void SaveSecondSetting(string value)
    {
        RegistryKey key = Registry.CurrentUser.CreateSubKey(StringTable.Lookup(1673965));
        if (null == key)
        {
            GrantRegistryAccess();
            key = Registry.CurrentUser.CreateSubKey(StringTable.Lookup(1673965));
        }
        key.SetValue(StringTable.Lookup(1673961), value);
        key.SetValue(null, 7);
        key.Close();
    }

    /// <summary>
    /// Returns "" when the key or the value is missing. "as string" gives null when the stored
    /// value is not a string, so a caller can receive null.
    /// </summary>
    public static string LoadFirstSetting()
    {
        string value;
        RegistryKey key;
        value = "";
        key = Registry.CurrentUser.OpenSubKey(StringTable.Lookup(1673861));
        if (null == key)
            return value;
        value = key.GetValue(StringTable.Lookup(1673961), "") as string;
        key.Close();
        return value;
    }

    /// <summary>
    /// Mirrors LoadFirstSetting for the second key, with the same "" and null cases.
    /// </summary>
    public static string LoadSecondSetting()
    {
        string value;
        RegistryKey key;
        value = "";
        key = Registry.CurrentUser.OpenSubKey(StringTable.Lookup(1673965));
        if (null == key)
            return value;
        value = key.GetValue(StringTable.Lookup(1673961), "") as string;
        key.Close();
        return value;
    }

    /// <summary>
    /// XORs each character with its index and with the text length, so applying the method twice
    /// returns the input. For "AB" (length 2): 'A' (65) ^ 0 ^ 2 = 67, which is 'C', and 'B' (66) ^
    /// 1 ^ 2 = 65, which is 'A', giving "CA". "CA" in turn gives "AB", and empty input gives "".
    /// </summary>
    public static string XorCipher(string _clsPassword)
    {
        int _intKey = _clsPassword.Length;
        string _strOutput = string.Empty;

        for (int _intCounter = 0; _intCounter < _intKey; _intCounter++)
        {
            _strOutput = _strOutput + ((char)(_clsPassword[_intCounter] ^ _intCounter ^ _intKey)).ToString();
        }
        return _strOutput;
    }

    /// <summary>
    /// Allows a move only when the drag data carries a GridHitInfo and the pointer is over a
    /// different row of the sender grid; otherwise the effect stays None. The sender must be a
    /// GridControl whose MainView is a GridView.
    /// </summary>
    public static void DragOverGridRow(object e, DragEventArgs m)
    {
        m.Effect = DragDropEffects.None;
        GridHitInfo _ghi = m.Data.GetData(typeof(GridHitInfo)) as GridHitInfo;
        if (_ghi != null)
        {
            GridControl _GridContrl = e as GridControl;
            GridView _view = (_GridContrl.MainView as GridView);
            GridHitInfo _dragOverGhi = _view.CalcHitInfo(_GridContrl.PointToClient(new Point(m.X, m.Y)));
            if (_dragOverGhi.InRow && _dragOverGhi.RowHandle != _ghi.RowHandle)
            {
                m.Effect = DragDropEffects.Move;
            }
        }
    }

    /// <summary>
    /// Takes the dragged row's handle from the GridHitInfo in the drag data and the target handle
    /// from the row under the drop point. MoveRowBetween then gives the dragged row a new value in
    /// objectColumnName.
    /// </summary>
    public static void DropOnGridRow(object e, DragEventArgs m, GridView gridView, string objectColumnName)
    {
        GridControl _GridContrl = e as GridControl;
        GridView _view = (_GridContrl.MainView as GridView);
        GridHitInfo _ghi1 = m.Data.GetData(typeof(GridHitInfo)) as GridHitInfo;
        GridHitInfo _ghi2 = _view.CalcHitInfo(_GridContrl.PointToClient(new Point(m.X, m.Y)));
        int _srcHandle = _ghi1.RowHandle;
        int _targetHandle = _ghi2.RowHandle;
        MoveRowBetween(_srcHandle, _targetHandle, gridView, objectColumnName);

    }

    /// <summary>
    /// Moves the dragged row by giving it a numeric key between the target row and the row above
    /// it, and leaves every other row alone. The grid order follows only if the view sorts on that
    /// column. Dropping a row on itself, or on the row just below it, returns at once.
    /// </summary>
    static void MoveRowBetween(int srcHandle, int targetHandle, GridView gridView, string objectColumnName)
    {
        if ((srcHandle == targetHandle) || (srcHandle == targetHandle - 1))
        {
            return;
        }
        DataRow _targetDataRow = gridView.GetDataRow(targetHandle);
        DataRow _upTargetDataRow = gridView.GetDataRow(targetHandle - 1);
        DataRow _srcDataRow = gridView.GetDataRow(srcHandle);
        double _target = 0;
        double _upTarget = 0;
        double _new = 0;
        try
        {
            _target = double.Parse(_targetDataRow[objectColumnName].ToString());
            if (_upTargetDataRow != null)
                _upTarget = double.Parse(_upTargetDataRow[objectColumnName].ToString());
            // With 2 above and 3 at the target, the new key is 3 - 0.25 = 2.75. If that is not
            // above the upper key, 0.025 over the upper key is tried: 2 and 2.1 give 2.025. If
            // that reaches the target, 0.005 under the target is used: 2 and 2.02 give 2.015. With
            // no row above, the upper key stays 0. A parse failure is swallowed and the row keeps
            // its old key.
            _new = _target - 0.25;
            if (_new <= _upTarget)
            {
                _new = _upTarget + 0.025;
                if (_new >= _target)
                    _new = _target - 0.005;
            }

            _srcDataRow[objectColumnName] = _new;
        }
        catch
        { }
    }

    /// <summary>
    /// Computes a key the same way as MoveRowBetween, from the hit row and the row above it. It
    /// then appends a new row to the end of _dataTable with only that column set, and other columns
    /// keep their defaults. With no rows on either side both keys are 0, so the new key is -0.005.
    /// Any exception, such as a constraint failure on insert, is swallowed, and no row is added.
    /// </summary>
    public static void InsertRowBetween(GridView gridView, DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo ghi, DataTable _dataTable, string objectColumnName)
    {
        DataRow _targetDataRow = gridView.GetDataRow(ghi.RowHandle);
        DataRow _upTargetDataRow = gridView.GetDataRow(ghi.RowHandle - 1);
        double _target = 0;
        double _upTarget = 0;
        double _new = 0;
        try
        {
            if (_targetDataRow != null)
                _target = double.Parse(_targetDataRow[objectColumnName].ToString());
            if (_upTargetDataRow != null)
                _upTarget = double.Parse(_upTargetDataRow[objectColumnName].ToString());
            _new = _target - 0.25;
            if (_new <= _upTarget)
            {
                _new = _upTarget + 0.025;
                if (_new >= _target)
                    _new = _target - 0.005;
            }
            DataRow _newDataRow = _dataTable.NewRow();
            _newDataRow[objectColumnName] = _new;
            _newDataRow.EndEdit();
            _dataTable.Rows.InsertAt(_newDataRow, _dataTable.Rows.Count);
        }
        catch
        { }
    }

    /// <summary>
    /// Grants the current user, named as domain, separator and user name, full control on a key
    /// under HKEY_CURRENT_USER (StringTable id 1673210). The grant is first made on the key itself.
    /// If that change is accepted, an inherit-only rule for its subkeys and values is added, and
    /// the ACL is written back only when both were accepted. The method returns true once this
    /// block completes, even if a rule was not accepted.
    /// </summary>
    public static bool GrantRegistryAccess()
    {
       
        bool _clsResult = false;
        try
        {
            string _clsMachineKey;
            string _clsUserKey;
            RegistryRights _rights = RegistryRights.FullControl;

            _clsMachineKey = StringTable.Lookup(1673210);
            _clsUserKey = System.Environment.UserDomainName + StringTable.Lookup(873191) + System.Environment.UserName;

           

            RegistryAccessRule _rule = new RegistryAccessRule(_clsUserKey,
                            _rights,
                            InheritanceFlags.None,
                            PropagationFlags.NoPropagateInherit,
                            AccessControlType.Allow);


            // OpenSubKey returns null for a missing key, so GetAccessControl then throws and
            // control passes to the catch.
            using (RegistryKey _registry = Registry.CurrentUser.OpenSubKey(_clsMachineKey, true))
            {
                RegistrySecurity _registrysecurity = _registry.GetAccessControl(AccessControlSections.Access);
                _registrysecurity.ModifyAccessRule(AccessControlModification.Add, _rule, out _clsResult);
                if (_clsResult)
                {
                    _rule = new RegistryAccessRule(_clsUserKey,
                            _rights,
                            InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                            PropagationFlags.InheritOnly,
                            AccessControlType.Allow);
                    _registrysecurity.ModifyAccessRule(AccessControlModification.Add, _rule, out _clsResult);
                    if (_clsResult)
                    {
                        _registry.SetAccessControl(_registrysecurity);
                    }
                }
            


            }
            _clsResult = true;


        }
        catch {
            // On any failure, this builds a RegistrySecurity holding a narrower rule (query, set,
            // create, enumerate, notify, delete and read permissions) and sets the result to true
            // when that succeeds.
            try
            {

                string _clsUserKey;
                _clsUserKey = System.Environment.UserDomainName + StringTable.Lookup(873191) + System.Environment.UserName;

                RegistrySecurity _registrysecurity = new RegistrySecurity();
                _registrysecurity.AddAccessRule(new RegistryAccessRule(_clsUserKey, RegistryRights.QueryValues | RegistryRights.SetValue | RegistryRights.CreateSubKey | RegistryRights.EnumerateSubKeys | RegistryRights.Notify | RegistryRights.Delete | RegistryRights.ReadPermissions, InheritanceFlags.None, PropagationFlags.None, AccessControlType.Allow)); _clsResult = true;
            }
            catch
            {

            }
                
        }
        return _clsResult;
    }

        /// <summary>
        /// Mirrors the form, then walks its children to mirror date pickers at set nesting shapes.
        /// These are top-level TabControl pages, Panels with their TabControl pages and GroupBoxes,
        /// top-level GroupBoxes, and SplitContainerControl panels with their GroupBoxes, Panels and
        /// XtraTabControl pages. A picker outside these shapes keeps its own direction.
        /// </summary>
        public static void ApplyRightToLeft(System.Windows.Forms.Form Form)
        {
            Form.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            Form.RightToLeftLayout = true;
            foreach(System.Windows.Forms.Control t in Form.Controls)
            {
                if(t is System.Windows.Forms.TabControl)
                {
                System.Windows.Forms.TabControl mytab = t as System.Windows.Forms.TabControl;
                if (mytab != null)
                {
                    foreach (System.Windows.Forms.TabPage mytabpage in mytab.TabPages)
                    {
                        foreach (System.Windows.Forms.Control o in mytabpage.Controls)
                        {
                            if (o is System.Windows.Forms.DateTimePicker)
                            {
                                (o as System.Windows.Forms.DateTimePicker).RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                                 (o as System.Windows.Forms.DateTimePicker).RightToLeftLayout = true;
                            }
                            else
                            {
                                if (o is DevExpress.XtraEditors.SplitContainerControl)
                                {
                                    foreach (System.Windows.Forms.Control r in o.Controls)
                                    {
                                        if (r is DevExpress.XtraEditors.SplitGroupPanel)
                                        {
                                            foreach (System.Windows.Forms.Control myr in r.Controls)
                                            {
                                                if (myr is System.Windows.Forms.GroupBox)
                                                {
                                                    foreach (System.Windows.Forms.DateTimePicker eee in myr.Controls)
                                                    {
                                                        eee.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                                                        eee.RightToLeftLayout = true;
                                                    }
                                                }
                                                else
                                                {
                                                    if (myr is System.Windows.Forms.Panel)
                                                    {
                                                        foreach (System.Windows.Forms.DateTimePicker eee in myr.Controls)
                                                        {
                                                            eee.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                                                            eee.RightToLeftLayout = true;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (myr is DevExpress.XtraTab.XtraTabControl)
                                                        {
                                                            foreach (System.Windows.Forms.Control parent in myr.Controls)
                                                            {
                                                                foreach (System.Windows.Forms.DateTimePicker eee in parent.Controls)
                                                                {
                                                                    eee.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                                                                    eee.RightToLeftLayout = true;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (myr is System.Windows.Forms.DateTimePicker)
                                                            {
                                                                (myr as System.Windows.Forms.DateTimePicker).RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                                                                (myr as System.Windows.Forms.DateTimePicker).RightToLeftLayout = true;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                }
                else
                {
                    if (t is System.Windows.Forms.Panel)
                    {
                        foreach (System.Windows.Forms.Control p in t.Controls)
                        {
                            
                            if (p is System.Windows.Forms.TabControl)
                            {
                                System.Windows.Forms.TabControl mytab = p as System.Windows.Forms.TabControl;
                                if (mytab != null)
                                {
                                    foreach (System.Windows.Forms.TabPage mytabpage in mytab.TabPages)
                                    {
                                        foreach (System.Windows.Forms.DateTimePicker o in mytabpage.Controls)
                                        {
                                            o.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                                            o.RightToLeftLayout = true;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (p is System.Windows.Forms.GroupBox)
                                {
                                    foreach (System.Windows.Forms.DateTimePicker mygroup in p.Controls)
                                    {
                                        mygroup.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                                        mygroup.RightToLeftLayout = true;
                                    }
                                }
                                else
                                {
                                    if (t is System.Windows.Forms.Panel)
                                    {
                                        foreach (System.Windows.Forms.DateTimePicker mygroup in t.Controls)
                                        {
                                            mygroup.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                                            mygroup.RightToLeftLayout = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (t is System.Windows.Forms.GroupBox)
                        {
                            foreach (System.Windows.Forms.DateTimePicker mygroup in t.Controls)
                            {
                                mygroup.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                                mygroup.RightToLeftLayout = true;
                            }
                        }
                        else
                            {

                                if (t is DevExpress.XtraEditors.SplitContainerControl)
                                {
                                    foreach (System.Windows.Forms.Control o in t.Controls)
                                    {
                                        if (o is DevExpress.XtraEditors.SplitGroupPanel)
                                        {
                                            foreach (System.Windows.Forms.Control r in o.Controls)
                                            {
                                                if (r is System.Windows.Forms.GroupBox)
                                                {
                                                    foreach (System.Windows.Forms.DateTimePicker eee in r.Controls)
                                                    {
                                                        eee.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                                                        eee.RightToLeftLayout = true;
                                                    }
                                                }
                                                else
                                                {
                                                    if (r is System.Windows.Forms.Panel)
                                                    {
                                                        foreach (System.Windows.Forms.DateTimePicker eee in r.Controls)
                                                        {
                                                            eee.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                                                            eee.RightToLeftLayout = true;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (r is DevExpress.XtraTab.XtraTabControl)
                                                        {
                                                            foreach (System.Windows.Forms.Control parent in r.Controls)
                                                            {
                                                                foreach (System.Windows.Forms.DateTimePicker eee in parent.Controls)
                                                                {
                                                                    eee.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                                                                    eee.RightToLeftLayout = true;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                            }
                        }
                    }
                }
             }
       }

    /// <summary>
    /// Holds the data behind RefreshRates and every rate helper. Each helper replaces its
    /// RowFilter, and FillRates also replaces its Sort, so any result depends on the last call made
    /// on this view.
    /// </summary>
    private static System.Data.DataView unitRatesView = new System.Data.DataView();
}
