/*
 * Builds the report data for FrmSalesRT by filling one or more header rows through gdr and line
 * rows through gds, after clearing the SALESTRANSR and VOUCHERDETAILFAMILYR tables of gdq.
 * SearchProcedure takes the current gaa record and the fvm lines, SearchProcedureP takes every gaa
 * record plus detail rows loaded by fvb, and CustomerTypeSearch takes the first stored SALESTRANSR
 * record whose TyMark matches the gcv selection. Every column is addressed by a FrmMain.GetWord
 * number, so the same numbers must be used on both sides of each copy. The three builders share
 * FrmMain.ConnectionStd and the fzz, gde and GetDescription lookups. The remaining handlers move
 * focus, move the gab position, track edits through the fvu, fvt, fwg, fwe and fwf flags, and
 * recompute fxi when the currency changes.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.Repository;
using SpreadsheetGear;

namespace LorveNia
{
    public partial class FrmSalesRT : MDIForm
    {
        /// <summary>
        /// Builds one header row for the current gaa record and one gds row per fvm line. A line
        /// whose GetWord(1345) value equals GetWord(1388) is followed by extra gds rows, one per
        /// matching SALESDETAIL record. The shared connection is opened only if it is closed, and
        /// it is closed at the end in either case.
        /// </summary>
        private void SearchProcedure()
        {
            gnt();
            // sq and q are prefixes used to label the two parts of a sub-row description built in
            // the reader loop below.
            string sq = FrmMain.GetWord(250);
            string q = FrmMain.GetWord(236);
            string szData = "";
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            OdbcDataReader rdrDetail;
            OdbcCommand cmdDetail = new OdbcCommand();
            cmdDetail.Connection = FrmMain.ConnectionStd;
            // ODBC binds the ? markers by position, so the parameter added first fills TyMark and
            // the one added second fills TxNum, whatever names GetWord returns for them.
            cmdDetail.CommandText = "SELECT * FROM " + FrmMain.pszFalse + "SALESDETAIL WHERE (TyMark = ?) AND (TxNum = ?)";
            cmdDetail.Parameters.Add(FrmMain.GetWord(2230), OdbcType.NVarChar, 15);
            cmdDetail.Parameters.Add(FrmMain.GetWord(1035), OdbcType.NVarChar, 40);
            int _Position;
            int _PositionG;
            int _PositionP;
            int _PositionI;
            double dblUnit = 0;
            double dblTotalUnit = 0;
            double dblTotalFree = 0;
            double dblTotalAmt = 0;
            double dblTotalPymtTerm = 0;
            double dblTotalTax = 0;
            double dblAdjustAmt = 0;
            // Each clear has its own empty catch, so a missing table does not stop the build or
            // the second clear.
            try
            {
                gdq.Tables["SALESTRANSR"].Clear();
            }
            catch
            { }
            try
            {
                gdq.Tables["VOUCHERDETAILFAMILYR"].Clear();
            }
            catch
            { }
            // AddNew moves the gdr position to the new row, so _Position addresses it, while
            // _PositionP keeps pointing at the gaa record being printed.
            BindingContext[gdr].AddNew();
            _Position = BindingContext[gdr].Position;
            _PositionP = BindingContext[gaa].Position;
            FrmMain.SetCompanyAddress(gdr[_Position].Row);
            // The customer key from gaa is looked up in gde. On -1 (no match) the row keeps only
            // the company address.
            _PositionI = gde.Find(gaa[_PositionP][FrmMain.GetWord(2435)]);
            if (_PositionI != -1)
            {
                FrmMain.SetCustomerAddressS(gdr[_Position].Row, gde[_PositionI].Row);
            }
            // Steps 1 to 4 each sit in their own try, so a DBNull or non-double value leaves only
            // that amount at 0 and the other steps still run.
            try
            {   //  *** Step 1
                dblTotalAmt = (double)gaa[_PositionP][FrmMain.GetWord(977)] - (double)gaa[_PositionP][FrmMain.GetWord(2279)];
            }
            catch
            { }
            try
            {   //  *** Step 2
                dblAdjustAmt = (double)gaa[_PositionP][FrmMain.GetWord(1439)];
            }
            catch
            { }
            try
            {   //  *** Step 3
                dblTotalTax = (double)gaa[_PositionP][FrmMain.GetWord(2231)];
            }
            catch
            { }
            try
            {   //  *** Step 4
                dblTotalPymtTerm = (double)gaa[_PositionP][FrmMain.GetWord(1473)];
            }
            catch
            { }
            gdr[_Position][FrmMain.GetWord(1287)] = gaa[_PositionP][FrmMain.GetWord(1287)];
            gdr[_Position][FrmMain.GetWord(840)] = gaa[_PositionP][FrmMain.GetWord(840)];
            gdr[_Position][FrmMain.GetWord(1879)] = gaa[_PositionP][FrmMain.GetWord(1879)];
            gdr[_Position][FrmMain.GetWord(760)] = gaa[_PositionP][FrmMain.GetWord(760)];
            gdr[_Position][FrmMain.GetWord(3625)] = gaa[_PositionP][FrmMain.GetWord(3625)];
            gdr[_Position][FrmMain.GetWord(2650)] = gaa[_PositionP][FrmMain.GetWord(2650)];
            gdr[_Position][FrmMain.GetWord(554)] = FrmMain.GetDescription(gaa[_PositionP][FrmMain.GetWord(554)].ToString().Trim(), fyq);
            gdr[_Position][FrmMain.GetWord(1439)] = gaa[_PositionP][FrmMain.GetWord(1439)];
            gdr[_Position][FrmMain.GetWord(2279)] = gaa[_PositionP][FrmMain.GetWord(2279)];
            gdr[_Position][FrmMain.GetWord(1473)] = gaa[_PositionP][FrmMain.GetWord(1473)];
            gdr[_Position][FrmMain.GetWord(2231)] = gaa[_PositionP][FrmMain.GetWord(2231)];
            gdr[_Position][FrmMain.GetWord(2233)] = gaa[_PositionP][FrmMain.GetWord(2233)];
            // Worked example: 977 = 1000 and 2279 = 100 give dblTotalAmt 900. With tax 50, payment
            // term 20 and adjustment 10, column 1272 gets 840, 2227 gets 830, 2210 gets 880 and
            // 1263 gets 900.
            gdr[_Position][FrmMain.GetWord(1272)] = (dblTotalAmt - dblTotalTax - dblTotalPymtTerm + dblAdjustAmt);
            gdr[_Position][FrmMain.GetWord(2227)] = (dblTotalAmt - dblTotalTax - dblTotalPymtTerm);
            gdr[_Position][FrmMain.GetWord(2210)] = (dblTotalAmt - dblTotalPymtTerm);
            gdr[_Position][FrmMain.GetWord(1263)] = dblTotalAmt;
            gdr[_Position][FrmMain.GetWord(977)] = gaa[_PositionP][FrmMain.GetWord(977)];
            gdr[_Position][FrmMain.GetWord(1009)] = gaa[_PositionP][FrmMain.GetWord(1009)];
            gdr[_Position][FrmMain.GetWord(450)] = gaa[_PositionP][FrmMain.GetWord(450)];
            // These columns come from the form fields fxc and fwy rather than from gaa. Column
            // 2059 holds their difference, so fwy 500 and fxc 200 store 300.
            gdr[_Position][FrmMain.GetWord(2148)] = fxc;
            gdr[_Position][FrmMain.GetWord(2059)] = fwy - fxc;
            gdr[_Position][FrmMain.GetWord(2149)] = fwy;
            gdr[_Position][FrmMain.GetWord(1893)] = FrmMain.GetDescription(gaa[_PositionP][FrmMain.GetWord(1893)].ToString().Trim(), fyt);
            gdr[_Position][FrmMain.GetWord(1895)] = FrmMain.GetDescription(gaa[_PositionP][FrmMain.GetWord(1895)].ToString().Trim(), fza);
            gdr[_Position][FrmMain.GetWord(2655)] = fvr.StrNumber(gaa[_PositionP][FrmMain.GetWord(977)].ToString(), gaa[_PositionP][FrmMain.GetWord(1895)]);
            gdr[_Position][FrmMain.GetWord(2656)] = fvr.StrNumber(fwy.ToString(FrmMain.GetWord(142)), gaa[_PositionP][FrmMain.GetWord(1895)]);
            gdr[_Position][FrmMain.GetWord(1881)] = gaa[_PositionP][FrmMain.GetWord(1881)];
            gdr[_Position][FrmMain.GetWord(1883)] = gaa[_PositionP][FrmMain.GetWord(1883)];
            gdr[_Position][FrmMain.GetWord(2437)] = FrmMain.GetDescription(gaa[_PositionP][FrmMain.GetWord(2437)].ToString().Trim(), fyh);
            gdr[_Position][FrmMain.GetWord(2484)] = gaa[_PositionP][FrmMain.GetWord(2484)];
            gdr[_Position][FrmMain.GetWord(2480)] = gaa[_PositionP][FrmMain.GetWord(2480)];
            gdr[_Position][FrmMain.GetWord(2452)] = gaa[_PositionP][FrmMain.GetWord(2452)];
            gdr[_Position][FrmMain.GetWord(2401)] = gaa[_PositionP][FrmMain.GetWord(2401)];
            gdr[_Position][FrmMain.GetWord(2389)] = gaa[_PositionP][FrmMain.GetWord(2389)];
            gdr[_Position][FrmMain.GetWord(2382)] = gaa[_PositionP][FrmMain.GetWord(2382)];
            gdr[_Position].EndEdit();

            // TyMark is the same for every detail query in this call, so it is set once here. Only
            // the TxNum parameter changes per line.
            cmdDetail.Parameters[FrmMain.GetWord(2230)].Value = gaa[_PositionP][FrmMain.GetWord(1879)];
            // The loop adds one gds row for each fvm line. Sub-rows are inserted right after their
            // line, so gds keeps each line followed by its own SALESDETAIL entries.
            for (int _Count = 0; _Count < fvm.Count; _Count++)
            {
                BindingContext[gds].AddNew();
                _Position = BindingContext[gds].Position;
                _PositionG = fzz.Find(fvm[_Count][FrmMain.GetWord(1035)]);
                // Column 167 is filled only for lines whose GetWord(1345) value is GetWord(2075)
                // or GetWord(1342), and only when the item is found in fzz.
                if (fvm[_Count][FrmMain.GetWord(1345)].ToString().Trim() == FrmMain.GetWord(2075) ||
                    fvm[_Count][FrmMain.GetWord(1345)].ToString().Trim() == FrmMain.GetWord(1342))
                {
                    if (_PositionG != -1)
                    {
                        // When the line's unit matches the item's GetWord(986) unit, the
                        // description of the item's 167 value is shown. Otherwise the description
                        // of its 986 value is shown.
                        if (fvm[_Count][FrmMain.GetWord(986)].ToString().Trim() == fzz[_PositionG][FrmMain.GetWord(986)].ToString().Trim())
                        {
                            gds[_Position][FrmMain.GetWord(167)] = FrmMain.GetDescription(fzz[_PositionG][FrmMain.GetWord(167)].ToString().Trim(), fyy);
                        }
                        else
                        {
                            gds[_Position][FrmMain.GetWord(167)] = FrmMain.GetDescription(fzz[_PositionG][FrmMain.GetWord(986)].ToString().Trim(), fyy);
                        }
                    }
                }
                // stdUnit is the description of the line's own unit. It labels the quantity text
                // here and every sub-row of this line.
                string stdUnit = FrmMain.GetDescription(fvm[_Count][FrmMain.GetWord(986)].ToString().Trim(), fyy);
                gds[_Position][FrmMain.GetWord(986)] = stdUnit;
                gds[_Position][FrmMain.GetWord(1036)] = fvm[_Count][FrmMain.GetWord(1036)];
                gds[_Position][FrmMain.GetWord(1000)] = fvm[_Count][FrmMain.GetWord(1000)];
                gds[_Position][FrmMain.GetWord(1267)] = fvm[_Count][FrmMain.GetWord(1267)];
                // double.Parse throws on empty or non-numeric text, including the empty text of
                // DBNull, so such a quantity counts as 0.
                try
                {
                    dblUnit = double.Parse(fvm[_Count][FrmMain.GetWord(1111)].ToString());
                }
                catch
                {
                    dblUnit = 0;
                }
                // Worked example: quantity 12 with unit description U gives "12-U", with the
                // number shaped by pszNumberF0.
                gds[_Position][FrmMain.GetWord(2647)] = dblUnit.ToString(FrmMain.pszNumberF0) + "-" + stdUnit;
                dblTotalUnit += dblUnit;
                try
                {
                    dblUnit = double.Parse(fvm[_Count][FrmMain.GetWord(1264)].ToString());
                }
                catch
                {
                    dblUnit = 0;
                }
                // Only fvm line quantities feed the totals. Sub-row quantities appear only inside
                // their description text.
                dblTotalFree += dblUnit;
                gds[_Position][FrmMain.GetWord(1287)] = gaa[_PositionP][FrmMain.GetWord(1287)];
                gds[_Position][FrmMain.GetWord(1035)] = fvm[_Count][FrmMain.GetWord(1035)];
                gds[_Position][FrmMain.GetWord(999)] = fvm[_Count][FrmMain.GetWord(999)];
                gds[_Position][FrmMain.GetWord(1111)] = fvm[_Count][FrmMain.GetWord(1111)];
                gds[_Position][FrmMain.GetWord(1264)] = fvm[_Count][FrmMain.GetWord(1264)];
                gds[_Position][FrmMain.GetWord(1265)] = fvm[_Count][FrmMain.GetWord(1265)];
                gds[_Position][FrmMain.GetWord(1262)] = fvm[_Count][FrmMain.GetWord(1262)];
                gds[_Position][FrmMain.GetWord(1267)] = fvm[_Count][FrmMain.GetWord(1267)];
                gds[_Position][FrmMain.GetWord(1268)] = fvm[_Count][FrmMain.GetWord(1268)];
                // The fzz columns are copied only when the item is found. Otherwise those columns
                // stay at the new row's defaults.
                if (_PositionG != -1)
                {
                    gds[_Position][FrmMain.GetWord(989)] = fzz[_PositionG][FrmMain.GetWord(989)];
                    gds[_Position][FrmMain.GetWord(2653)] = fzz[_PositionG][FrmMain.GetWord(2634)];
                    gds[_Position][FrmMain.GetWord(3116)] = fzz[_PositionG][FrmMain.GetWord(3093)];
                    gds[_Position][FrmMain.GetWord(3156)] = fzz[_PositionG][FrmMain.GetWord(3156)];
                    gds[_Position][FrmMain.GetWord(418)] = fzz[_PositionG][FrmMain.GetWord(418)];
                    gds[_Position][FrmMain.GetWord(419)] = fzz[_PositionG][FrmMain.GetWord(419)];
                }
                gds[_Position].EndEdit();
                // Sub-rows are read only for lines of the GetWord(1388) kind, and the query uses
                // the line's TxNum together with the TyMark set before the loop.
                if (fvm[_Count][FrmMain.GetWord(1345)].ToString().Trim() == FrmMain.GetWord(1388))
                {
                    cmdDetail.Parameters[FrmMain.GetWord(1035)].Value = fvm[_Count][FrmMain.GetWord(1035)];
                    rdrDetail = cmdDetail.ExecuteReader();

                    string desc = "";
                    while (rdrDetail.Read())
                    {
                        BindingContext[gds].AddNew();
                        _Position = BindingContext[gds].Position;
                        gds[_Position][FrmMain.GetWord(1287)] = gaa[_PositionP][FrmMain.GetWord(1287)];
                        try
                        {
                            dblUnit = double.Parse(rdrDetail[FrmMain.GetWord(1111)].ToString());
                        }
                        catch
                        {
                            dblUnit = 0;
                        }
                        // desc is reset for each record, so one sub-row's text never carries into
                        // the next.
                        desc = "";
                        szData = FrmMain.GetDescription(rdrDetail[FrmMain.GetWord(1501)].ToString().Trim(), fzk);
                        if (!string.IsNullOrEmpty(szData))
                        {
                            desc = sq + FrmMain.GetWord(2635) + szData;
                        }
                        szData = FrmMain.GetDescription(rdrDetail[FrmMain.GetWord(1408)].ToString().Trim(), fzl);
                        if (!string.IsNullOrEmpty(szData))
                        {
                            if (!string.IsNullOrEmpty(desc))
                            {
                                desc = desc + FrmMain.GetWord(268) + q + FrmMain.GetWord(2635) + szData;
                            }
                            else
                            {
                                desc = q + FrmMain.GetWord(2635) + szData;
                            }
                        }
                        // The quantity is appended with format GetWord(141) and the parent line's
                        // unit, e.g. "…5-U" for 5 units.
                        desc = desc + FrmMain.GetWord(3012) + dblUnit.ToString(FrmMain.GetWord(141)) + "-" + stdUnit;
                        gds[_Position][FrmMain.GetWord(999)] = desc;
                        gds[_Position].EndEdit();
                    }
                    // The reader is closed before the next line runs cmdDetail again on the same
                    // connection.
                    rdrDetail.Close();
                }
            }
            // Total Unit
            gdr[BindingContext[gdr].Position][FrmMain.GetWord(3185)] = dblTotalUnit;
            // Total Free    
            gdr[BindingContext[gdr].Position][FrmMain.GetWord(3146)] = dblTotalFree;
            // The totals go to the gdr row at its current position, which is the header row added
            // at the start of this call.
            gdr[BindingContext[gdr].Position].EndEdit();
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Builds one header row per gaa record, then loads the detail rows from fvb and enriches
        /// each gds row in a second pass. Unlike SearchProcedure, it takes no amounts from fxc or
        /// fwy. Columns 2148, 2059 and 2149 come from the record's 2279 value, 977 minus 2279, and
        /// 977.
        /// </summary>
        private void SearchProcedureP()
        {
            string szAmount = "";
            double dblTotalAmt = 0;
            double dblUnit = 0;
            int _Position;
            int _PositionI;
            int _PositionG;
            double dblTotalUnit = 0;
            double dblTotalFree = 0;
            try
            {
                gdq.Tables["SALESTRANSR"].Clear();
            }
            catch
            { }
            try
            {
                gdq.Tables["VOUCHERDETAILFAMILYR"].Clear();
            }
            catch
            { }
            // Every gaa record gets its own header row, filled with the same company and customer
            // address steps as SearchProcedure.
            for (int _Count = 0; _Count < gaa.Count; _Count++)
            {
                BindingContext[gdr].AddNew();
                _Position = BindingContext[gdr].Position;
                FrmMain.SetCompanyAddress(gdr[_Position].Row);
                _PositionI = gde.Find(gaa[_Count][FrmMain.GetWord(2435)]);
                if (_PositionI != -1)
                {
                    FrmMain.SetCustomerAddressS(gdr[_Position].Row, gde[_PositionI].Row);
                }
                try
                {   //  *** Step 1
                    dblTotalAmt = (double)gaa[_Count][FrmMain.GetWord(977)] - (double)gaa[_Count][FrmMain.GetWord(2279)];
                }
                catch
                { }

                gdr[_Position][FrmMain.GetWord(1287)] = gaa[_Count][FrmMain.GetWord(1287)];
                // Here 840 is filled from 760 and 1879 from 1287, not from same-numbered columns
                // as in SearchProcedure.
                gdr[_Position][FrmMain.GetWord(840)] = gaa[_Count][FrmMain.GetWord(760)];
                gdr[_Position][FrmMain.GetWord(1879)] = gaa[_Count][FrmMain.GetWord(1287)];
                gdr[_Position][FrmMain.GetWord(760)] = gaa[_Count][FrmMain.GetWord(760)];
                gdr[_Position][FrmMain.GetWord(3625)] = gaa[_Count][FrmMain.GetWord(3625)];
                gdr[_Position][FrmMain.GetWord(2650)] = gaa[_Count][FrmMain.GetWord(2650)];
                gdr[_Position][FrmMain.GetWord(554)] = FrmMain.GetDescription(gaa[_Count][FrmMain.GetWord(554)].ToString().Trim(), fyq);
                gdr[_Position][FrmMain.GetWord(1439)] = gaa[_Count][FrmMain.GetWord(1439)];
                gdr[_Position][FrmMain.GetWord(2279)] = gaa[_Count][FrmMain.GetWord(2279)];
                gdr[_Position][FrmMain.GetWord(1473)] = gaa[_Count][FrmMain.GetWord(1473)];
                gdr[_Position][FrmMain.GetWord(2231)] = gaa[_Count][FrmMain.GetWord(2231)];
                gdr[_Position][FrmMain.GetWord(2233)] = gaa[_Count][FrmMain.GetWord(2233)];
                gdr[_Position][FrmMain.GetWord(1263)] = dblTotalAmt;
                gdr[_Position][FrmMain.GetWord(977)] = gaa[_Count][FrmMain.GetWord(977)];
                gdr[_Position][FrmMain.GetWord(1009)] = gaa[_Count][FrmMain.GetWord(1009)];
                gdr[_Position][FrmMain.GetWord(450)] = gaa[_Count][FrmMain.GetWord(450)];
                gdr[_Position][FrmMain.GetWord(2148)] = gaa[_Count][FrmMain.GetWord(2279)];
                gdr[_Position][FrmMain.GetWord(2059)] = dblTotalAmt;
                gdr[_Position][FrmMain.GetWord(2149)] = gaa[_Count][FrmMain.GetWord(977)];
                gdr[_Position][FrmMain.GetWord(1893)] = FrmMain.GetDescription(gaa[_Count][FrmMain.GetWord(1893)].ToString().Trim(), fyt);
                gdr[_Position][FrmMain.GetWord(1895)] = FrmMain.GetDescription(gaa[_Count][FrmMain.GetWord(1895)].ToString().Trim(), fza);
                // The single StrNumber result fills both 2655 and 2656, since both derive from the
                // 977 amount here.
                szAmount = fvr.StrNumber(gaa[_Count][FrmMain.GetWord(977)].ToString(), gaa[_Count][FrmMain.GetWord(1895)]);
                gdr[_Position][FrmMain.GetWord(2655)] = szAmount;
                gdr[_Position][FrmMain.GetWord(2656)] = szAmount;
                gdr[_Position][FrmMain.GetWord(1881)] = gaa[_Count][FrmMain.GetWord(1881)];
                gdr[_Position][FrmMain.GetWord(1883)] = gaa[_Count][FrmMain.GetWord(1883)];
                gdr[_Position][FrmMain.GetWord(2437)] = FrmMain.GetDescription(gaa[_Count][FrmMain.GetWord(2437)].ToString().Trim(), fyh);
                gdr[_Position][FrmMain.GetWord(2484)] = gaa[_Count][FrmMain.GetWord(2484)];
                gdr[_Position][FrmMain.GetWord(2480)] = gaa[_Count][FrmMain.GetWord(2480)];
                gdr[_Position][FrmMain.GetWord(2452)] = gaa[_Count][FrmMain.GetWord(2452)];
                gdr[_Position][FrmMain.GetWord(2401)] = gaa[_Count][FrmMain.GetWord(2401)];
                gdr[_Position][FrmMain.GetWord(2389)] = gaa[_Count][FrmMain.GetWord(2389)];
                gdr[_Position][FrmMain.GetWord(2382)] = gaa[_Count][FrmMain.GetWord(2382)];
                gdr[_Position].EndEdit();
            }
            // The connection is opened only for the detail load and closed right after it. The
            // header loop above needs no database access.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // fvb must already be set up to select the wanted detail rows. Its reader is loaded
            // into gdq.SalesDetailR, and any load error is swallowed, leaving whatever rows were
            // loaded.
            fvh = fvb.ExecuteReader();
            try
            {
                gdq.SalesDetailR.Load(fvh);
            }
            catch
            { }
            fvh.Close();
            FrmMain.ConnectionStd.Close();
            // The second pass walks every gds row in place, replacing the unit code with its
            // description and building the quantity text as in SearchProcedure.
            for (int _Count = 0; _Count < gds.Count; _Count++)
            {
                string stdUnit = FrmMain.GetDescription(gds[_Count][FrmMain.GetWord(986)].ToString().Trim(), fyy);
                gds[_Count][FrmMain.GetWord(986)] = stdUnit;
                try
                {
                    dblUnit = double.Parse(gds[_Count][FrmMain.GetWord(1111)].ToString());
                }
                catch
                {
                    dblUnit = 0;
                }
                gds[_Count][FrmMain.GetWord(2647)] = dblUnit.ToString(FrmMain.pszNumberF0) + "-" + stdUnit;
                dblTotalUnit += dblUnit;
                try
                {
                    dblUnit = double.Parse(gds[_Count][FrmMain.GetWord(1264)].ToString());
                }
                catch
                {
                    dblUnit = 0;
                }
                dblTotalFree += dblUnit;
                // Only four fzz columns are copied here. Columns 418 and 419 are not set in this
                // pass.
                _PositionG = fzz.Find(gds[_Count][FrmMain.GetWord(1035)]);
                if (_PositionG != -1)
                {
                    gds[_Count][FrmMain.GetWord(989)] = fzz[_PositionG][FrmMain.GetWord(989)];
                    gds[_Count][FrmMain.GetWord(2653)] = fzz[_PositionG][FrmMain.GetWord(2634)];
                    gds[_Count][FrmMain.GetWord(3116)] = fzz[_PositionG][FrmMain.GetWord(3093)];
                    gds[_Count][FrmMain.GetWord(3156)] = fzz[_PositionG][FrmMain.GetWord(3156)];
                }
                gds[_Count].EndEdit();
            }
            // Total Unit
            gdr[BindingContext[gdr].Position][FrmMain.GetWord(3185)] = dblTotalUnit;
            // Total Free    
            gdr[BindingContext[gdr].Position][FrmMain.GetWord(3146)] = dblTotalFree;
            // The totals land on the gdr row at the current position. After the header loop, that
            // is the row added last.
            gdr[BindingContext[gdr].Position].EndEdit();
        }

        /// <summary>
        /// Refills the fyu combo with the unit and the GetWord(167) unit of the item on the current
        /// fvm line. When the item is not found, both values passed are empty.
        /// </summary>
        private void FillUnitList()
        {
            string szUnit = "";
            string szStdUnit = "";
            int _Position = BindingContext[fvm].Position;
            // The filter is cleared first, so Find is not limited to rows an earlier filter left
            // visible.
            fzz.RowFilter = "";
            int _PositionG = fzz.Find(fvm[_Position][FrmMain.GetWord(1035)].ToString().Trim());
            if (_PositionG != -1)
            {
                szUnit = fzz[_PositionG][FrmMain.GetWord(986)].ToString().Trim();
                szStdUnit = fzz[_PositionG][FrmMain.GetWord(167)].ToString().Trim();
            }
            // fyu is cleared before the two SetComboBoxDataUN calls, so the list never keeps units
            // from a previously selected item.
            fyu.Clear();
            FrmMain.SetComboBoxDataUN(szUnit, fyu);
            FrmMain.SetComboBoxDataUN(szStdUnit, fyu);
        }

        /// <summary>
        /// Sets fxi to the buying rate of _Currency for the current program date and shows it in
        /// gbz.
        /// </summary>
        private void RecalculateExchangeRate(string _Currency)
        {
            // Round-tripping through ToShortDateString drops the time part, so the rate is looked
            // up for the date alone.
            fxi = FrmMain.GetBuyingRate(_Currency, DateTime.Parse(FrmMain.pdDate.ToShortDateString()));
            // A zero rate is replaced by 1. The No_Exchange_Rate message is shown only when a
            // currency was given, so an empty currency falls back to 1 silently.
            if (fxi == 0)
            {
                fxi = 1;
                if (!string.IsNullOrEmpty(_Currency))
                {
                    fvr.SendMessageBox(LorveNiaEnum.ErrorMessage.No_Exchange_Rate);
                }
            }
            gbz.Text = fxi.ToString();
            gbz.Refresh();
        }

        /// <summary>
        /// Each while ends with break, so it runs at most once and acts as an if. giu's focus is
        /// tested again after EditRecord, so ProcedureAddressAutoCustomer runs only if giu still has focus
        /// then.
        /// </summary>
        private void DataNavigator_ButtonClick(object sender, EventArgs e)
        {
            Boolean _Cancel = giu.EditorContainsFocus;
            while (_Cancel)
            {
                // EditRecord is skipped when fvu or fvt is set.
                if (fvu || fvt)
                    break;
                EditRecord();
                break;
            }
            while (giu.EditorContainsFocus)
            {
                ProcedureAddressAutoCustomer(giu.EditValue);
                break;
            }
        }

        /// <summary>
        /// Closing the customer lookup's dropdown moves focus to the next control through
        /// ProcessTabKey.
        /// </summary>
        private void RepositoryItemLookUpEditCust_CloseUp(object sender, ClosedEventArgs e)
        {
            ProcessTabKey(true);
        }

        /// <summary>
        /// Runs only when gaa has at least one record. It moves the gab position to the row Find
        /// returns for val, then calls gmn.
        /// </summary>
        private void ProcedureAddressAutoCustomer(object val)
        {
            if (gaa.Count > 0)
            {
                BindingContext[gab].Position = gab.Find(val);
                gmn();
            }
        }

        /// <summary>
        /// Finds the SALESTRANSR records whose TyMark equals the GetWord(2281) value of the
        /// selected gcv row and prints the first one. It returns before clearing anything when gcv
        /// has no position or no record matches. Lines come from fti, and sub-rows come from
        /// SALESDETAIL as in SearchProcedure.
        /// </summary>
        private void CustomerTypeSearch()
        {
            string sq = FrmMain.GetWord(250);
            string q = FrmMain.GetWord(236);
            string szData = "";
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            OdbcDataReader rdrDetail;
            OdbcCommand cmdSelectTransR = new OdbcCommand();
            cmdSelectTransR.Connection = FrmMain.ConnectionStd;
            int _PositionP;
            _PositionP = BindingContext[gcv].Position;
            if (_PositionP == -1)
            {
                return;
            }
            DataTable dt = new DataTable();
            // The clone copies gaa's table schema without its rows, so the loaded record can be
            // read with the same column names as a gaa record.
            dt = gaa.Table.Clone();
            cmdSelectTransR.CommandText = "SELECT * FROM SALESTRANSR WHERE (TyMark = ?)";
            cmdSelectTransR.Parameters.Add(FrmMain.GetWord(2230), OdbcType.NVarChar, 15);
            cmdSelectTransR.Parameters[FrmMain.GetWord(2230)].Value = gcv[_PositionP][FrmMain.GetWord(2281)];
            fvh = cmdSelectTransR.ExecuteReader();
            try
            {
                dt.Load(fvh);
            }
            catch
            { }
            fvh.Close();
            if (dt.Rows.Count == 0)
            {
                return;
            }
            // The first loaded row is taken as fvn. Since at least one row exists here, Current is
            // a DataRowView.
            BindingContext[dt].Position = 0;
            fvn = (DataRowView)BindingContext[dt].Current;

            // The same command is reused. Its TyMark parameter stays first and TxNum is added
            // second, which matches the order of the ? markers in the new text.
            cmdSelectTransR.CommandText = "SELECT * FROM " + FrmMain.pszFalse + "SALESDETAIL WHERE (TyMark = ?) AND (TxNum = ?)";
            cmdSelectTransR.Parameters.Add(FrmMain.GetWord(1035), OdbcType.NVarChar, 40);
            int _Position;
            int _PositionI;
            int _PositionG;
            double dblTotalAmt = 0, dblUnit = 0, dblTotalUnit = 0, dblTotalFree = 0;
            try
            {
                gdq.Tables["SALESTRANSR"].Clear();
            }
            catch
            { }
            try
            {
                gdq.Tables["VOUCHERDETAILFAMILYR"].Clear();
            }
            catch
            { }
            BindingContext[gdr].AddNew();
            _Position = BindingContext[gdr].Position;
            FrmMain.SetCompanyAddress(gdr[_Position].Row);
            // From here fvn plays the role that the current gaa record plays in SearchProcedure.
            _PositionI = gde.Find(fvn[FrmMain.GetWord(2435)]);
            if (_PositionI != -1)
            {
                FrmMain.SetCustomerAddressS(gdr[_Position].Row, gde[_PositionI].Row);
            }
            // If either value is not a double, dblTotalAmt stays 0.
            try
            {
                dblTotalAmt = (double)fvn[FrmMain.GetWord(977)] - (double)fvn[FrmMain.GetWord(2279)];
            }
            catch
            { }

            gdr[_Position][FrmMain.GetWord(1287)] = fvn[FrmMain.GetWord(1287)];
            gdr[_Position][FrmMain.GetWord(840)] = fvn[FrmMain.GetWord(840)];
            gdr[_Position][FrmMain.GetWord(1879)] = fvn[FrmMain.GetWord(1879)];
            gdr[_Position][FrmMain.GetWord(760)] = fvn[FrmMain.GetWord(760)];
            gdr[_Position][FrmMain.GetWord(3625)] = fvn[FrmMain.GetWord(3625)];
            gdr[_Position][FrmMain.GetWord(2650)] = fvn[FrmMain.GetWord(2650)];
            gdr[_Position][FrmMain.GetWord(554)] = FrmMain.GetDescription(fvn[FrmMain.GetWord(554)].ToString().Trim(), fyq);
            gdr[_Position][FrmMain.GetWord(1439)] = fvn[FrmMain.GetWord(1439)];
            gdr[_Position][FrmMain.GetWord(2279)] = fvn[FrmMain.GetWord(2279)];
            gdr[_Position][FrmMain.GetWord(1473)] = fvn[FrmMain.GetWord(1473)];
            gdr[_Position][FrmMain.GetWord(2231)] = fvn[FrmMain.GetWord(2231)];
            gdr[_Position][FrmMain.GetWord(2233)] = fvn[FrmMain.GetWord(2233)];
            gdr[_Position][FrmMain.GetWord(1263)] = dblTotalAmt;
            gdr[_Position][FrmMain.GetWord(977)] = fvn[FrmMain.GetWord(977)];
            gdr[_Position][FrmMain.GetWord(1009)] = fvn[FrmMain.GetWord(1009)];
            gdr[_Position][FrmMain.GetWord(450)] = fvn[FrmMain.GetWord(450)];
            gdr[_Position][FrmMain.GetWord(2148)] = fxc;
            gdr[_Position][FrmMain.GetWord(2059)] = fwy - fxc;
            gdr[_Position][FrmMain.GetWord(2149)] = fwy;
            gdr[_Position][FrmMain.GetWord(1893)] = FrmMain.GetDescription(fvn[FrmMain.GetWord(1893)].ToString().Trim(), fyt);
            gdr[_Position][FrmMain.GetWord(1895)] = FrmMain.GetDescription(fvn[FrmMain.GetWord(1895)].ToString().Trim(), fza);
            gdr[_Position][FrmMain.GetWord(2655)] = fvr.StrNumber(fvn[FrmMain.GetWord(977)].ToString(), fvn[FrmMain.GetWord(1895)]);
            gdr[_Position][FrmMain.GetWord(2656)] = fvr.StrNumber(fwy.ToString(FrmMain.GetWord(142)), fvn[FrmMain.GetWord(1895)]);
            gdr[_Position][FrmMain.GetWord(1881)] = fvn[FrmMain.GetWord(1881)];
            gdr[_Position][FrmMain.GetWord(1883)] = fvn[FrmMain.GetWord(1883)];
            gdr[_Position][FrmMain.GetWord(2437)] = fvn[FrmMain.GetWord(2437)];
            gdr[_Position].EndEdit();

            // TyMark for the sub-row query comes from the record's 1879 value, which is also the
            // key fti filters its lines on.
            cmdSelectTransR.Parameters[FrmMain.GetWord(2230)].Value = fvn[FrmMain.GetWord(1879)];
            fti.Parameters[FrmMain.GetWord(1287)].Value = fvn[FrmMain.GetWord(1879)];
            fvh = fti.ExecuteReader();
            // Each fti row becomes one gds row, with the same unit text, totals and fzz enrichment
            // as in SearchProcedure.
            while (fvh.Read())
            {
                BindingContext[gds].AddNew();
                _Position = BindingContext[gds].Position;
                string desc;
                string stdUnit = FrmMain.GetDescription(fvh[FrmMain.GetWord(986)].ToString().Trim(), fyy);
                gds[_Position][FrmMain.GetWord(986)] = stdUnit;
                gds[_Position][FrmMain.GetWord(1036)] = fvh[FrmMain.GetWord(1036)];
                try
                {
                    dblUnit = double.Parse(fvh[FrmMain.GetWord(1111)].ToString());
                }
                catch
                {
                    dblUnit = 0;
                }
                gds[_Position][FrmMain.GetWord(2647)] = dblUnit.ToString(FrmMain.pszNumberF0) + "-" + stdUnit;
                dblTotalUnit += dblUnit;
                try
                {
                    dblUnit = double.Parse(fvh[FrmMain.GetWord(1264)].ToString());
                }
                catch
                {
                    dblUnit = 0;
                }
                dblTotalFree += dblUnit;
                gds[_Position][FrmMain.GetWord(1287)] = fvn[FrmMain.GetWord(1287)];
                gds[_Position][FrmMain.GetWord(1035)] = fvh[FrmMain.GetWord(1035)];
                gds[_Position][FrmMain.GetWord(999)] = fvh[FrmMain.GetWord(999)];
                gds[_Position][FrmMain.GetWord(1111)] = fvh[FrmMain.GetWord(1111)];
                gds[_Position][FrmMain.GetWord(1264)] = fvh[FrmMain.GetWord(1264)];
                gds[_Position][FrmMain.GetWord(1265)] = fvh[FrmMain.GetWord(1265)];
                gds[_Position][FrmMain.GetWord(1262)] = fvh[FrmMain.GetWord(1262)];
                gds[_Position][FrmMain.GetWord(1267)] = fvh[FrmMain.GetWord(1267)];
                gds[_Position][FrmMain.GetWord(1268)] = fvh[FrmMain.GetWord(1268)];
                _PositionG = fzz.Find(fvh[FrmMain.GetWord(1035)]);
                if (_PositionG != -1)
                {
                    gds[_Position][FrmMain.GetWord(989)] = fzz[_PositionG][FrmMain.GetWord(989)];
                    gds[_Position][FrmMain.GetWord(2653)] = fzz[_PositionG][FrmMain.GetWord(2634)];
                    gds[_Position][FrmMain.GetWord(3116)] = fzz[_PositionG][FrmMain.GetWord(3093)];
                    gds[_Position][FrmMain.GetWord(3156)] = fzz[_PositionG][FrmMain.GetWord(3156)];
                    gds[_Position][FrmMain.GetWord(418)] = fzz[_PositionG][FrmMain.GetWord(418)];
                    gds[_Position][FrmMain.GetWord(419)] = fzz[_PositionG][FrmMain.GetWord(419)];
                }
                gds[_Position].EndEdit();
                // Sub-rows are read while fvh is still open, so a second reader runs on the same
                // connection at the same time.
                if (fvh[FrmMain.GetWord(1345)].ToString().Trim() == FrmMain.GetWord(1388))
                {
                    cmdSelectTransR.Parameters[FrmMain.GetWord(1035)].Value = fvh[FrmMain.GetWord(1035)];
                    rdrDetail = cmdSelectTransR.ExecuteReader();
                    desc = "";
                    while (rdrDetail.Read())
                    {
                        BindingContext[gds].AddNew();
                        _Position = BindingContext[gds].Position;
                        gds[_Position][FrmMain.GetWord(1287)] = fvn[FrmMain.GetWord(1287)];
                        try
                        {
                            dblUnit = double.Parse(rdrDetail[FrmMain.GetWord(1111)].ToString());
                        }
                        catch
                        {
                            dblUnit = 0;
                        }
                        // desc is reset per sub-row, and its text is built by the same rules as in
                        // SearchProcedure.
                        desc = "";
                        szData = FrmMain.GetDescription(rdrDetail[FrmMain.GetWord(1501)].ToString().Trim(), fzk);
                        if (!string.IsNullOrEmpty(szData))
                        {
                            desc = sq + FrmMain.GetWord(2635) + szData;
                        }
                        szData = FrmMain.GetDescription(rdrDetail[FrmMain.GetWord(1408)].ToString().Trim(), fzl);
                        if (!string.IsNullOrEmpty(szData))
                        {
                            if (!string.IsNullOrEmpty(desc))
                            {
                                desc = desc + FrmMain.GetWord(268) + q + FrmMain.GetWord(2635) + szData;
                            }
                            else
                            {
                                desc = q + FrmMain.GetWord(2635) + szData;
                            }
                        }
                        desc = desc + FrmMain.GetWord(3012) + dblUnit.ToString(FrmMain.GetWord(141)) + "-" + stdUnit;
                        gds[_Position][FrmMain.GetWord(999)] = desc;
                        gds[_Position].EndEdit();
                    }
                    rdrDetail.Close();
                }
            }
            // The totals are written only after the line reader is closed.
            fvh.Close();
            // Total Unit
            gdr[BindingContext[gdr].Position][FrmMain.GetWord(3185)] = dblTotalUnit;
            // Total Free    
            gdr[BindingContext[gdr].Position][FrmMain.GetWord(3146)] = dblTotalFree;
            gdr[BindingContext[gdr].Position].EndEdit();
        }

        /// <summary>
        /// When fwg is set and neither fvu nor fvt is, the record enters edit mode and fwe is set.
        /// Independently of fvu and fvt, fwg also triggers the currency update.
        /// </summary>
        private void IndexChanged(object sender, EventArgs e)
        {
            // Both parts run only while fwg is set; EditRecord and fwe also need fvu and fvt to be unset.
            if (!fvu && !fvt && fwg)
            {
                EditRecord();
                fwe = true;
            }
            if (fwg)
            {
                try
                {
                    string _Currency = "";
                    // A null SelectedValue throws here, and the empty catch then skips the
                    // currency update.
                    _Currency = gbx.SelectedValue.ToString();

                    if ((!string.IsNullOrEmpty(_Currency)) && (BindingContext[gaa].Position != -1))
                    {
                        // The currency is written to the current gaa record before the rate is
                        // recalculated, and this is skipped when gaa has no position.
                        gaa[BindingContext[gaa].Position][FrmMain.GetWord(1895)] = _Currency;
                        RecalculateExchangeRate(_Currency);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Sets fwf to true. No code in this file resets it to false.
        /// </summary>
        private void ValueChanged(object sender, EventArgs e)
        {
            fwf = true;
        }
    }
}
