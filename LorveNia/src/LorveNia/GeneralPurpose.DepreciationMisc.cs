/*
 * Calculation helpers on GeneralPurpose: monthly depreciation under a sum-of-years'-digits scheme
 * and a declining-balance scheme, copying one of FrmMain's five address arrays into a row,
 * converting time quantities to whole minutes, work-center capacity and scheduling over
 * caller-supplied DataViews, and rebuilding the shared chartTable from a pivot grid for a chart.
 * GetTotalMinutes is the unit converter behind GetAvailCapacity, SetTodayRecords and GetQuantity.
 * The capacity methods set RowFilter on the views they receive and reset it to an empty filter
 * before returning normally, so callers get the views back unfiltered. Money amounts are rounded
 * to FrmMain.piDecimal places with the midpoint mode FrmMain.pMRound.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;
using System.Data.Common;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using SpreadsheetGear;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraCharts;
using DevExpress.XtraPivotGrid;



namespace LorveNia
{
    public partial class GeneralPurpose
    {
		/// <summary>
		/// Returns one month's depreciation for the year that BookedMonths falls in, using the
		/// sum-of-years'-digits fraction: the year's remaining life divided by No, which equals
		/// ExpYear*(ExpYear+1)/2 for ExpYear 1 to 20. Worked: Cost 12000, ExpYear 5, BookedMonths
		/// 14 gives i = 2, No = 15, QT = round(4/15, 5) = 0.26667, and 12000 * 0.26667 / 12 =
		/// 266.67 with two decimals.
		/// </summary>
		public double GetNextDepSum(double Cost, int ExpYear, int BookedMonths)
        {
            double SumDP = 0;

            double QT = 0;

            // This is integer division, so months 0 to 11 are year 1, months 12 to 23 are year 2,
            // and so on.
            int i = BookedMonths / 12 + 1;

            double QTBeforeRound;

            QTBeforeRound = BookedMonths / 12;
            
            int No = 0;

            // ExpYear outside 1 to 20 leaves No at 0, so the double division below yields infinity
            // or NaN rather than throwing.
            switch (ExpYear)
            {
                case 1:
                    No = 1;
                    break;
                case 2:
                    No = 3;
                    break;
                case 3:
                    No = 6;
                    break;
                case 4:
                    No = 10;
                    break;
                case 5:
                    No = 15;
                    break;
                case 6:
                    No = 21;
                    break;
                case 7:
                    No = 28;
                    break;
                case 8:
                    No = 36;
                    break;
                case 9:
                    No = 45;
                    break;
                case 10:
                    No = 55;
                    break;
                case 11:
                    No = 66;
                    break;
                case 12:
                    No = 78;
                    break;
                case 13:
                    No = 91;
                    break;
                case 14:
                    No = 105;
                    break;
                case 15:
                    No = 120;
                    break;
                case 16:
                    No = 136;
                    break;
                case 17:
                    No = 153;
                    break;
                case 18:
                    No = 171;
                    break;
                case 19:
                    No = 190;
                    break;
                case 20:
                    No = 210;
                    break;
            }

            // The fraction is rounded to five places before it is applied to Cost, so the monthly
            // figure carries that rounding.
            QT = Math.Round((double.Parse(ExpYear.ToString()) - (i - 1)) / No , 5); 
                

                SumDP = Math.Round(Cost * QT / 12, FrmMain.piDecimal, FrmMain.pMRound); 

                
             return SumDP;
        }


        /// <summary>
        /// Returns one month's depreciation under a declining balance. Each year takes Rate percent
        /// of the remaining value, and the year equal to _ExpiryYear takes the whole remainder,
        /// which makes every later year 0. Only years 2 to 10 can absorb the remainder; year 1 is
        /// always Cost * Rate. Worked: Cost 10000, Rate 40, _ExpiryYear 3 gives DP1 4000, DP2 2400
        /// and DP3 the remaining 3600.
        /// </summary>
        public double GetNextDepDoubleDecline(double Cost, double Rate, int _ExpiryYear, int BookedMonths, bool bFADate, DateTime _Date)
        {
            double MonthDP = 0.0;
 
            double DP1 = 0.0;           
            double DP2 = 0.0;
            double DP3 = 0.0;
            double DP4 = 0.0;
            double DP5 = 0.0;
            double DP6 = 0.0;
            double DP7 = 0.0;
            double DP8 = 0.0;
            double DP9 = 0.0;
            double DP10 = 0.0;
            int Status = 0;

            double LastNum = 0.0;

            // Rate arrives as a percentage, so 40 becomes 0.4.
            Rate = Rate / 100;
            
            // Each yearly amount and remaining value is rounded to five places as it goes, so
            // later years are computed from the rounded balance.
            DP1 = Math.Round(Cost * Rate,5);
            LastNum = Math.Round(Cost - DP1,5);

            if (_ExpiryYear == 2)
                DP2 = LastNum;
            else
                DP2 = Math.Round(LastNum * Rate,5);

            LastNum = Math.Round(LastNum - DP2,5);

            if (_ExpiryYear == 3)
                DP3 = LastNum;
            else
                DP3 = Math.Round(LastNum * Rate,5);

            LastNum = Math.Round(LastNum - DP3,5);
            if (_ExpiryYear == 4)
                DP4 = LastNum;
            else
                DP4 = Math.Round(LastNum * Rate,5);

            LastNum = Math.Round(LastNum - DP4,5);
            
            if (_ExpiryYear == 5)
                DP5 = LastNum;
            else
                DP5 = Math.Round(LastNum * Rate,5);

            LastNum = Math.Round(LastNum - DP5,5);
            if (_ExpiryYear == 6)
                DP6 = LastNum;
            else
                DP6 = Math.Round(LastNum * Rate,5);

            LastNum = Math.Round(LastNum - DP6,5);
            if (_ExpiryYear == 7)
                DP7 = LastNum;
            else
                DP7 = Math.Round(LastNum * Rate,5);

            LastNum = Math.Round(LastNum - DP7,5);
            if (_ExpiryYear == 8)
                DP8 = LastNum;
            else
                DP8 = Math.Round(LastNum * Rate,5);

            LastNum = Math.Round(LastNum - DP8,5);
            if (_ExpiryYear == 9)
                DP9 = LastNum;
            else
                DP9 = Math.Round(LastNum * Rate, 5);

            LastNum = Math.Round(LastNum - DP9,5);
            if (_ExpiryYear == 10)
                DP10 = LastNum;
            else
                DP10 = Math.Round(LastNum * Rate,5);

            // Status is the 1-based depreciation year, BookedMonths / 12 + 1, for 0 to 119 months.
            // Any other value leaves Status at 0, so no case matches and the method returns 0.
            if (BookedMonths >= 0 && BookedMonths <= 11)
                Status = 1;
            if (BookedMonths >= 12 && BookedMonths <= 23)
                Status = 2;
            if (BookedMonths >= 24 && BookedMonths <= 35)
                Status = 3;
            if (BookedMonths >= 36 && BookedMonths <= 47)
                Status = 4;
            if (BookedMonths >= 48 && BookedMonths <= 59)
                Status = 5;
            if (BookedMonths >= 60 && BookedMonths <= 71)
                Status = 6;
            if (BookedMonths >= 72 && BookedMonths <= 83)
                Status = 7;
            if (BookedMonths >= 84 && BookedMonths <= 95)
                Status = 8;
            if (BookedMonths >= 96 && BookedMonths <= 107)
                Status = 9;
            if (BookedMonths >= 108 && BookedMonths <= 119)
                Status = 10;
            

            // These are the days used for proration when bFADate is set: the full length of
            // _Date's month, over a 365-day or 366-day year by _Date's year.
            double LastDayOfThisMonth = DateTime.DaysInMonth(_Date.Year, _Date.Month);
            double YearDays = 365;            

            if (DateTime.IsLeapYear(_Date.Year))
                YearDays = 366;

            // In the first booked month, only the days from _Date to month end count, inclusive.
            // In a 365-day year, 20 March gives 31 + 1 - 20 = 12 days, so a DP1 of 4000 yields
            // 4000 * 12 / 365 = 131.51 at two decimals, against 4000 / 12 = 333.33 without
            // bFADate.
            if (BookedMonths == 0)            
                LastDayOfThisMonth = LastDayOfThisMonth + 1 - _Date.Day;
            
            switch (Status)
            {
                case 1:
                    //Get DP1
                    try { 
                    // Any exception from rounding, such as one from an out-of-range
                    // FrmMain.piDecimal, is swallowed, and MonthDP stays 0.
                    if (bFADate) // ใช้วันต้น
                        MonthDP = Math.Round(DP1 * LastDayOfThisMonth / YearDays, FrmMain.piDecimal, FrmMain.pMRound);
                    else // ใช้วันท้าย
                        MonthDP = Math.Round((DP1 / 12), FrmMain.piDecimal, FrmMain.pMRound);
                    }
                    catch { }
                    break;
                case 2:
                    //Get DP2
                    try {
                        if (bFADate) // ใช้วันต้น
                            MonthDP = Math.Round(DP2 * LastDayOfThisMonth / YearDays, FrmMain.piDecimal, FrmMain.pMRound);
                        else // ใช้วันท้าย
                            MonthDP = Math.Round((DP2 / 12), FrmMain.piDecimal, FrmMain.pMRound);
                    }
                    catch { }
                    break;
                case 3:
                    //Get DP3
                    try
                    {
                        if (bFADate) // ใช้วันต้น
                            MonthDP = Math.Round(DP3 * LastDayOfThisMonth / YearDays, FrmMain.piDecimal, FrmMain.pMRound);
                        else // ใช้วันท้าย
                        MonthDP = Math.Round((DP3 / 12), FrmMain.piDecimal, FrmMain.pMRound);
                    }
                    catch { }
                    break;
                case 4:
                    //Get DP4
                    try { 
                        if (bFADate) // ใช้วันต้น
                            MonthDP = Math.Round(DP4 * LastDayOfThisMonth / YearDays, FrmMain.piDecimal, FrmMain.pMRound);
                        else // ใช้วันท้าย
                            MonthDP = Math.Round((DP4 / 12), FrmMain.piDecimal, FrmMain.pMRound);
                    }
                    catch { }
                    break;
                case 5:
                    //Get DP5
                    try { 
                        if (bFADate) // ใช้วันต้น
                            MonthDP = Math.Round(DP5 * LastDayOfThisMonth / YearDays, FrmMain.piDecimal, FrmMain.pMRound);
                        else // ใช้วันท้าย
                            MonthDP = Math.Round((DP5 / 12), FrmMain.piDecimal, FrmMain.pMRound);
                    }
                    catch { }
                    break;
                case 6:
                    //Get DP6
                    try {
                        if (bFADate) // ใช้วันต้น
                            MonthDP = Math.Round(DP6 * LastDayOfThisMonth / YearDays, FrmMain.piDecimal, FrmMain.pMRound);
                        else // ใช้วันท้าย
                            MonthDP = Math.Round((DP6 / 12), FrmMain.piDecimal, FrmMain.pMRound);
                    }
                    catch { }
                    break;
                case 7:
                    //Get DP7
                    try {
                        if (bFADate) // ใช้วันต้น
                            MonthDP = Math.Round(DP7 * LastDayOfThisMonth / YearDays, FrmMain.piDecimal, FrmMain.pMRound);
                        else // ใช้วันท้าย
                            MonthDP = Math.Round((DP7 / 12), FrmMain.piDecimal, FrmMain.pMRound);
                    }
                    catch { }
                    break;
                case 8:
                    //Get DP8
                    try {
                        if (bFADate) // ใช้วันต้น
                            MonthDP = Math.Round(DP8 * LastDayOfThisMonth / YearDays, FrmMain.piDecimal, FrmMain.pMRound);
                        else // ใช้วันท้าย
                            MonthDP = Math.Round((DP8 / 12), FrmMain.piDecimal, FrmMain.pMRound);
                    }
                    catch { }
                    break;
                case 9:
                    //Get DP9
                    try {
                        if (bFADate) // ใช้วันต้น
                            MonthDP = Math.Round(DP9 * LastDayOfThisMonth / YearDays, FrmMain.piDecimal, FrmMain.pMRound);
                        else // ใช้วันท้าย
                            MonthDP = Math.Round((DP9 / 12), FrmMain.piDecimal, FrmMain.pMRound);
                    }
                    catch { }
                    break;
                case 10:
                    //Get DP10
                    try {
                        if (bFADate) // ใช้วันต้น
                            MonthDP = Math.Round(DP10 * LastDayOfThisMonth / YearDays, FrmMain.piDecimal, FrmMain.pMRound);
                        else // ใช้วันท้าย
                            MonthDP = Math.Round((DP10 / 12), FrmMain.piDecimal, FrmMain.pMRound);
                    }
                    catch { }
                    break;
            }           

            return MonthDP;
        }

        /// <summary>
        /// Copies address set _Index (0 to 4, selecting pszAddress1 to pszAddress5) into the row.
        /// Each array needs at least eight entries, which go to Address1 to Address6, Address8 and
        /// PostalCode in that order; Address7 is left untouched.
        /// </summary>
        public void GetAddress(int _Index, System.Data.DataRowView dataRowView1)
        {
            switch (_Index)
            {
                case 0:
                    dataRowView1["Address1"] = FrmMain.pszAddress1[0];
                    dataRowView1["Address2"] = FrmMain.pszAddress1[1];
                    dataRowView1["Address3"] = FrmMain.pszAddress1[2];
                    dataRowView1["Address4"] = FrmMain.pszAddress1[3];
                    dataRowView1["Address5"] = FrmMain.pszAddress1[4];
                    dataRowView1["Address6"] = FrmMain.pszAddress1[5];
                    dataRowView1["Address8"] = FrmMain.pszAddress1[6];
                    dataRowView1["PostalCode"] = FrmMain.pszAddress1[7];
                    break;
                case 1:
                    dataRowView1["Address1"] = FrmMain.pszAddress2[0];
                    dataRowView1["Address2"] = FrmMain.pszAddress2[1];
                    dataRowView1["Address3"] = FrmMain.pszAddress2[2];
                    dataRowView1["Address4"] = FrmMain.pszAddress2[3];
                    dataRowView1["Address5"] = FrmMain.pszAddress2[4];
                    dataRowView1["Address6"] = FrmMain.pszAddress2[5];
                    dataRowView1["Address8"] = FrmMain.pszAddress2[6];
                    dataRowView1["PostalCode"] = FrmMain.pszAddress2[7];
                    break;
                case 2:
                    dataRowView1["Address1"] = FrmMain.pszAddress3[0];
                    dataRowView1["Address2"] = FrmMain.pszAddress3[1];
                    dataRowView1["Address3"] = FrmMain.pszAddress3[2];
                    dataRowView1["Address4"] = FrmMain.pszAddress3[3];
                    dataRowView1["Address5"] = FrmMain.pszAddress3[4];
                    dataRowView1["Address6"] = FrmMain.pszAddress3[5];
                    dataRowView1["Address8"] = FrmMain.pszAddress3[6];
                    dataRowView1["PostalCode"] = FrmMain.pszAddress3[7];
                    break;
                case 3:
                    dataRowView1["Address1"] = FrmMain.pszAddress4[0];
                    dataRowView1["Address2"] = FrmMain.pszAddress4[1];
                    dataRowView1["Address3"] = FrmMain.pszAddress4[2];
                    dataRowView1["Address4"] = FrmMain.pszAddress4[3];
                    dataRowView1["Address5"] = FrmMain.pszAddress4[4];
                    dataRowView1["Address6"] = FrmMain.pszAddress4[5];
                    dataRowView1["Address8"] = FrmMain.pszAddress4[6];
                    dataRowView1["PostalCode"] = FrmMain.pszAddress4[7];
                    break;
                case 4:
                    dataRowView1["Address1"] = FrmMain.pszAddress5[0];
                    dataRowView1["Address2"] = FrmMain.pszAddress5[1];
                    dataRowView1["Address3"] = FrmMain.pszAddress5[2];
                    dataRowView1["Address4"] = FrmMain.pszAddress5[3];
                    dataRowView1["Address5"] = FrmMain.pszAddress5[4];
                    dataRowView1["Address6"] = FrmMain.pszAddress5[5];
                    dataRowView1["Address8"] = FrmMain.pszAddress5[6];
                    dataRowView1["PostalCode"] = FrmMain.pszAddress5[7];
                    break;
            }
            // EndEdit commits the row edit, and it runs even when _Index matched no case and
            // nothing was written.
            dataRowView1.EndEdit();
        }

        /// <summary>
        /// Converts a quantity in unit _UM to whole minutes; unknown units and a zero quantity give
        /// 0.
        /// </summary>
        public int GetTotalMinutes(string _UM, double _Quantity)
        {
            double ConvertedRun = 0;
            double HourValue;
            double MinValue;
            

            // Zero takes precedence over every unit. For "Second", any value up to 60, including
            // negatives, counts as 1 minute, and larger values are divided by 60 and rounded to
            // two places, so 150 seconds gives 2.5.
            if (_Quantity == 0)
                ConvertedRun = _Quantity;
            else
                if (_UM == "Minute")
                    ConvertedRun = _Quantity;
                else
                    if (_UM == "Second")
                        if (_Quantity <= 60)
                            ConvertedRun = 1;
                        else
                            ConvertedRun = Math.Round(_Quantity / 60, 2);
                    else
                        if (_UM == "H:M")
                        {
                            // "H:M" packs hours before the point and minutes as two decimal
                            // digits, so 1.30 gives 60 + 30 = 90 minutes.
                            HourValue = Math.Floor(_Quantity);
                            MinValue = Math.Round((_Quantity - HourValue) * 100, 0);
                            HourValue = Math.Round(HourValue * 60, 0);
                            ConvertedRun = HourValue + MinValue;
                        }
                        else
                            if (_UM == "D:H")
                            {
                                // "D:H" takes whole days times 1440 and treats the two decimal
                                // digits as hundredths of a day. For example, 2.12 gives 2880 +
                                // round(12 * 24 / 100 * 60) = 2880 + 173 = 3053.
                                HourValue = Math.Floor(_Quantity);
                                MinValue = Math.Round((_Quantity - HourValue) * 100, 0);
                                HourValue = Math.Round(HourValue * 24 * 60, 0);
                                MinValue = Math.Round(MinValue * 24 / 100 * 60, 0);                                
                                ConvertedRun = HourValue + MinValue;                               
                            }
            // The "#" format rounds to a whole number and prints nothing for a result that rounds
            // to 0, such as 0.4, which the length check turns into 0. int.Parse then reads the
            // digits, and a result beyond int range throws.
            string RunText = ConvertedRun.ToString("#");

            if (RunText.Length == 0)
                return 0;

            return (int)(int.Parse(RunText));
        }

        /// <summary>
        /// Returns true when d1 is the same as or earlier than d2. Both are parsed with the current
        /// culture, and text that does not parse throws FormatException.
        /// </summary>
        public bool CompareDate(string d1, string d2)
        {
            DateTime dd1 = DateTime.Parse(d1);
            DateTime dd2 = DateTime.Parse(d2);
            int comp = DateTime.Compare(dd1, dd2);
            if (comp <= 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns the minutes still free at CenterID on the day after FrmMain.pdDate. This is the
        /// work center's NumbOfOperator converted with its UMTime, minus the converted run time of
        /// each order not in status C that ends that day. The result can be negative when orders
        /// exceed capacity.
        /// </summary>
        public double GetAvailCapacity(string CenterID, System.Data.DataView _DataView1, System.Data.DataView _WorkCenter)
        {
            int RunAmt = 0;

            // Only the first matching work-center row is read, so any duplicate CenterID rows are
            // ignored.
            _WorkCenter.RowFilter = "CenterID = '" + CenterID + "'";

            if (_WorkCenter.Count == 0)
            {
                _WorkCenter.RowFilter = "";
                return 0;
            }
            // The (double) casts unbox, so these columns must hold double values; any other
            // numeric type throws InvalidCastException.
            int NumbOfOperator = GetTotalMinutes(_WorkCenter[0]["UMTime"].ToString(), (double)_WorkCenter[0]["NumbOfOperator"]);

            _DataView1.RowFilter = "CenterID = '" + CenterID + "' AND Status <> 'C' AND (ProdDateEnd = '" + FrmMain.StringDateOnly(FrmMain.pdDate.AddDays(1)) + "')";

            for (int i = 0; i < _DataView1.Count; i++)
            {
                // Each order's RunTime * RunAmount is converted and rounded to whole minutes on
                // its own before it is added, so three orders of 0.4 minutes add 0.
                RunAmt = RunAmt + GetTotalMinutes(_DataView1[i]["UMRunTime"].ToString(), (double)_DataView1[i]["RunTime"] * (double)_DataView1[i]["RunAmount"]);                
            }
           

            _DataView1.RowFilter = "";
            _WorkCenter.RowFilter = "";

            return NumbOfOperator - RunAmt;

        }

        /// <summary>
        /// Uses the same filters and load sum as GetAvailCapacity. Walking the rows in the view's
        /// current sort order, it marks Today = true on each order while the running total,
        /// including that row, stays below the center's capacity. Rows past that point are left as
        /// they are, not set to false.
        /// </summary>
        public void SetTodayRecords(string CenterID, System.Data.DataView _DataView1, System.Data.DataView _WorkCenter)
        {
            int RunAmt = 0;

            _WorkCenter.RowFilter = "CenterID = '" + CenterID + "'";

            if (_WorkCenter.Count == 0)
            {
                _WorkCenter.RowFilter = "";
                return;
            }

            int NumbOfOperator = GetTotalMinutes(_WorkCenter[0]["UMTime"].ToString(), (double)_WorkCenter[0]["NumbOfOperator"]);

            _DataView1.RowFilter = "CenterID = '" + CenterID + "' AND Status <> 'C' AND (ProdDateEnd = '" + FrmMain.StringDateOnly(FrmMain.pdDate.AddDays(1)) + "')";

            for (int i = 0; i < _DataView1.Count; i++)
            {
                RunAmt = RunAmt + GetTotalMinutes(_DataView1[i]["UMRunTime"].ToString(), (double)_DataView1[i]["RunTime"] * (double)_DataView1[i]["RunAmount"]);

                // For non-negative run times, RunAmt only grows, so once it reaches capacity no
                // later row is marked.
                if (RunAmt < NumbOfOperator)
                    _DataView1[i]["Today"] = true;
            }


            _DataView1.RowFilter = "";
            _WorkCenter.RowFilter = "";
        }

        /// <summary>
        /// Lowers Quantity one unit at a time until Quantity times the run time in minutes falls
        /// below AvailCapacity. Worked: capacity 100, RunTime 30 minutes and Quantity 5 check 150,
        /// 120, then 90 and return 3. With a non-negative run time and AvailCapacity of 0 or less,
        /// nothing fits, and the loop ends on the first negative value, which is -1 for a whole
        /// starting Quantity.
        /// </summary>
        public double GetQuantity(double AvailCapacity, double Quantity, double RunTime, string _UnitOfMeasure)
        {
            int CalRunTime = GetTotalMinutes(_UnitOfMeasure, RunTime);

            while (Quantity >= 0 && Quantity * CalRunTime >= AvailCapacity)
                Quantity--;

            return Quantity;
        }

        /// <summary>
        /// Rebuilds the shared table chartTable from the pivot and binds the chart to it. The structure
        /// must be built first, because rows are filled by column name.
        /// </summary>
        public void TransferPivotData(PivotGridControl pivotGridControl1, ChartControl chartControl1, ChartDataSourceType _currentChartDataSourceType) {

            //transfer the data and structure
            ChartDataSourceType currentChartDataSourceType = _currentChartDataSourceType;
            PivotGridControl pivotGridControl = pivotGridControl1;

            CreateTableStructure(currentChartDataSourceType, pivotGridControl);
            PopulateDataTable(_currentChartDataSourceType, pivotGridControl1);
            // Binding last means the chart reads the table only after it is fully rebuilt.
            BindChart(chartControl1);
        }

        /// <summary>
        /// Recreates chartTable's columns from the item properties of the chosen source: either the
        /// pivot grid itself or its summary data source. Any other ChartDataSourceType leaves
        /// properties null, and the foreach throws NullReferenceException.
        /// </summary>
        void CreateTableStructure(ChartDataSourceType _currentChartDataSourceType, PivotGridControl pivotGridControl) {
            ITypedList properties = null;
            switch (_currentChartDataSourceType) {
                case ChartDataSourceType.PivotGrid:
                    properties = pivotGridControl;
                    break;
                case ChartDataSourceType.PivotSummary:
                    properties = pivotGridControl.CreateSummaryDataSource();
                    break;
            }
            chartTable.Columns.Clear();
            foreach (PropertyDescriptor prop in properties.GetItemProperties(null)) {
                chartTable.Columns.Add(prop.Name, prop.PropertyType);
            }
        }
        /// <summary>
        /// Fills chartTable with one row per item of the same source. For PivotSummary it creates a
        /// new summary data source rather than reusing the one read in CreateTableStructure.
        /// </summary>
        void PopulateDataTable(ChartDataSourceType _currentChartDataSourceType, PivotGridControl pivotGridControl) {
            object data = null;
            switch (_currentChartDataSourceType) {
                case ChartDataSourceType.PivotGrid:
                    data = pivotGridControl;
                    break;
                case ChartDataSourceType.PivotSummary:
                    data = pivotGridControl.CreateSummaryDataSource();
                    break;
            }
            chartTable.Rows.Clear();
            // The row count comes from the selected data source.
            for (int i = 0; i < ((IList)data).Count; i++) {
                DataRow row = chartTable.NewRow();
                foreach (PropertyDescriptor prop in ((ITypedList)data).GetItemProperties(null)) {
                    object value = prop.GetValue(((IList)data)[i]);
                    // DataRow cells represent missing values as DBNull.Value, so a null property
                    // value is mapped to it.
                    row[prop.Name] = (value != null) ? value : DBNull.Value;
                }
                chartTable.Rows.Add(row);
            }
            // This post-pass works on the third column (index 2). Any value that is 0 or cannot be
            // parsed as a double, including DBNull whose text is empty, is replaced by 0. The
            // column must therefore accept a numeric 0, and the table needs at least three
            // columns.
            double rr = 0;
            for (int ii = 0; ii < chartTable.Rows.Count; ii++)
            {
                rr = 0;
                try
                {
                    rr = double.Parse(chartTable.Rows[ii][2].ToString());
                }
                catch { }
                if (rr == 0) 
                { 
                    chartTable.Rows[ii][2] = 0; 
                    chartTable.Rows[ii].EndEdit();
                }
            }
        }

        /// <summary>
        /// RefreshData makes the chart reread chartTable's rebuilt rows after the table is set as
        /// the data source.
        /// </summary>
        void BindChart(ChartControl chartControl1)
        {
            chartControl1.DataSource = chartTable;
            chartControl1.RefreshData();            
        }
    }
}
