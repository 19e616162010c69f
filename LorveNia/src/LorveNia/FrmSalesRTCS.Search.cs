/*
 * Fills the report tables tblSalesMasterR and tblSalesDetailR from the sales views: CmdEditR does
 * it for the single sales record at the current position, and CmdRefreshR does it for every row in
 * dvSalesMaster. The same part also holds the form's search, currency, validation, report-loading
 * and serial-number handlers. Both builders first clear the SJ_MASTER and ST_Detail tables in
 * dtsSalesR, add rows through the form's BindingContext, and turn codes into descriptions with
 * FrmMain.GetDescription and the lookup tables. They finish by writing quantity and amount totals
 * onto the master row at the current binding position. CmdEditR, CmdRefreshR, LoadTaxData and
 * LoadSales1 share FrmMain.ConnectionStd, opening it only when it is closed and closing it when
 * done. The flags blnLoading, blnRefreshing and blnFormReady decide which control events put the
 * form into edit mode.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace LorveNia
{
    public partial class FrmSalesRTCS : MDIForm
    {
        #region "Refresh Toolbar Button"
        /// <summary>
        /// Builds one report master row from the sales record at the current dvSalesMaster position
        /// and one report detail row per dvSalesDetail row. Detail rows whose TaxCode is "3" get
        /// extra rows, one per record returned by CmdSJD. The GST columns are taken from the form's
        /// GSTAmt and GSTDiscAmt fields as they stand, so those must be current before this runs.
        /// </summary>
        void CmdEditR()
        {
            ResetPrintData();
            // S4 and S5 are the translated labels placed before the two optional parts of each
            // extra row's text built in the reader loop below.
            string S4 = FrmMain.GetWord(bv.axad(47438));
            string S5 = FrmMain.GetWord(bv.axad(47424));
            string S1;
            string stDetail = "";
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) { FrmMain.ConnectionStd.Open(); }

            OdbcDataReader rdrSJD;
            OdbcCommand CmdSJD = new OdbcCommand();
            CmdSJD.Connection = FrmMain.ConnectionStd;
            // ODBC parameters bind by position, not by name, so the order of the two Add calls
            // must match the order of the placeholders in this command text: the first receives
            // the record's DO_No and the second each item number.
            CmdSJD.CommandText = bv.axad(64061) + FrmMain.pszFalse + bv.axad(64239);
            CmdSJD.Parameters.Add("@Item_No", OdbcType.NVarChar, 15);
            CmdSJD.Parameters.Add("Item_No", OdbcType.NVarChar, 40);

            // Bq_Master is the new report master row, Bq_detail is the source record's position,
            // and Bq_master is reused for each report detail row as it is added.
            int Id, Bq_detail, Bq_Master, Bq_master, stId;
            double SalesAmt = 0.0, SalesAmtF = 0.0;
            double TotalAmt = 0.0, TotalAmtF = 0.0;
            double SalesAmtFN = 0.0, SalesDiscN = 0.0, SalesDisc = 0.0, SalesTax = 0.0;

            // A failure while clearing is swallowed, so a missing table does not stop the build.
            try { dtsSalesR.Tables["SJ_MASTER"].Clear(); }
            catch { }
            try { dtsSalesR.Tables["ST_Detail"].Clear(); }
            catch { }

            // AddNew moves the binding position to the new row, and reading Position straight
            // after gives that row's index in tblSalesMasterR.
            this.BindingContext[tblSalesMasterR].AddNew();
            Bq_Master = this.BindingContext[tblSalesMasterR].Position;
            Bq_detail = this.BindingContext[dvSalesMaster].Position;

            FrmMain.SetCompanyAddress(tblSalesMasterR[Bq_Master].Row);
            // Find returns -1 when the customer number has no match in dvCustomer, and then the
            // customer address is left unset.
            Id = dvCustomer.Find(dvSalesMaster[Bq_detail]["Customer_No"]);
            if (Id != -1) { FrmMain.SetCustomerAddressS(tblSalesMasterR[Bq_Master].Row, dvCustomer[Id].Row); }

            // Each value is read in its own try, so a null or non-double column leaves only that
            // variable at its initial 0 and the rest still load.
            try { SalesAmtFN = (double)dvSalesMaster[Bq_detail]["Totalamt"] - (double)dvSalesMaster[Bq_detail]["DiscAmt"]; }
            catch { }
            try { SalesTax = (double)dvSalesMaster[Bq_detail]["TAmt"]; }
            catch { }
            try { SalesDisc = (double)dvSalesMaster[Bq_detail][bv.axad(20351)]; }
            catch { }
            try { SalesDiscN = (double)dvSalesMaster[Bq_detail]["OtherChargesN"]; }
            catch { }

            tblSalesMasterR[Bq_Master]["Reference_No"] = dvSalesMaster[Bq_detail]["Reference_No"];
            tblSalesMasterR[Bq_Master][bv.axad(18471)] = dvSalesMaster[Bq_detail][bv.axad(18471)];
            tblSalesMasterR[Bq_Master]["DO_No"] = dvSalesMaster[Bq_detail]["Reference_No"];
            tblSalesMasterR[Bq_Master][bv.axad(4334)] = dvSalesMaster[Bq_detail][bv.axad(18471)];
            tblSalesMasterR[Bq_Master][bv.axad(32867)] = dvSalesMaster[Bq_detail][bv.axad(32867)];
            tblSalesMasterR[Bq_Master][bv.axad(36810)] = dvSalesMaster[Bq_detail][bv.axad(36810)];
            tblSalesMasterR[Bq_Master][bv.axad(20014)] = FrmMain.GetDescription(dvSalesMaster[Bq_detail][bv.axad(20014)].ToString().Trim(), drTermType);
            tblSalesMasterR[Bq_Master]["TAmt"] = dvSalesMaster[Bq_detail]["TAmt"];
            tblSalesMasterR[Bq_Master]["DiscAmt"] = dvSalesMaster[Bq_detail]["DiscAmt"];
            tblSalesMasterR[Bq_Master]["OtherChargesN"] = dvSalesMaster[Bq_detail]["OtherChargesN"];
            tblSalesMasterR[Bq_Master][bv.axad(20351)] = dvSalesMaster[Bq_detail][bv.axad(20351)];
            tblSalesMasterR[Bq_Master][bv.axad(57232)] = dvSalesMaster[Bq_detail][bv.axad(57232)];
            // The header figures are derived from SalesAmtFN (Totalamt minus DiscAmt). For
            // example, Totalamt 1000 and DiscAmt 100 give SalesAmtFN 900; with SalesDisc 50,
            // OtherChargesN 20 and TAmt 60, HeaderNet is 890, HeaderMat 830, LocalAmtN 880 and
            // LocalAmtD 900.
            tblSalesMasterR[Bq_Master]["HeaderNet"] = (SalesAmtFN - SalesDisc - SalesDiscN + SalesTax);
            tblSalesMasterR[Bq_Master]["HeaderMat"] = (SalesAmtFN - SalesDisc - SalesDiscN);
            tblSalesMasterR[Bq_Master]["LocalAmtN"] = (SalesAmtFN - SalesDiscN);
            tblSalesMasterR[Bq_Master]["LocalAmtD"] = SalesAmtFN;
            tblSalesMasterR[Bq_Master]["Totalamt"] = dvSalesMaster[Bq_detail]["Totalamt"];
            tblSalesMasterR[Bq_Master][bv.axad(19669)] = dvSalesMaster[Bq_detail][bv.axad(19669)];
            tblSalesMasterR[Bq_Master][bv.axad(20148)] = dvSalesMaster[Bq_detail][bv.axad(20148)];
            tblSalesMasterR[Bq_Master][bv.axad(58579)] = GSTDiscAmt;
            tblSalesMasterR[Bq_Master][bv.axad(58813)] = (GSTAmt - GSTDiscAmt);
            tblSalesMasterR[Bq_Master][bv.axad(58568)] = GSTAmt;
            tblSalesMasterR[Bq_Master][bv.axad(19620)] = FrmMain.GetDescription(dvSalesMaster[Bq_detail][bv.axad(19620)].ToString().Trim(), drPaymentMethod);
            tblSalesMasterR[Bq_Master]["FC_No"] = FrmMain.GetDescription(dvSalesMaster[Bq_detail]["FC_No"].ToString().Trim(), drCurrency);
            // StrNumber receives the raw FC_No code from the source row, not the description
            // written to FC_No just above.
            tblSalesMasterR[Bq_Master]["LocalAmtF"] = myUtil.StrNumber(SalesAmtFN.ToString(bv.axad(18363)), dvSalesMaster[Bq_detail]["FC_No"]);
            tblSalesMasterR[Bq_Master]["GST"] = myUtil.StrNumber(GSTAmt.ToString(bv.axad(18363)), dvSalesMaster[Bq_detail]["FC_No"]);
            tblSalesMasterR[Bq_Master]["Remark"] = dvSalesMaster[Bq_detail]["Remark"];
            tblSalesMasterR[Bq_Master]["Project_No"] = dvSalesMaster[Bq_detail]["Project_No"];
            tblSalesMasterR[Bq_Master]["Department"] = FrmMain.GetDescription(dvSalesMaster[Bq_detail]["Department"].ToString().Trim(), drDepartment);
            tblSalesMasterR[Bq_Master]["UDF_C4"] = dvSalesMaster[Bq_detail]["UDF_C4"];
            tblSalesMasterR[Bq_Master]["UDF_C3"] = dvSalesMaster[Bq_detail]["UDF_C3"];
            tblSalesMasterR[Bq_Master]["UDF_C2"] = dvSalesMaster[Bq_detail]["UDF_C2"];
            tblSalesMasterR[Bq_Master]["UDF_N1"] = dvSalesMaster[Bq_detail]["UDF_N1"];
            tblSalesMasterR[Bq_Master]["UDF_N2"] = dvSalesMaster[Bq_detail]["UDF_N2"];
            tblSalesMasterR[Bq_Master]["UDF_N3"] = dvSalesMaster[Bq_detail]["UDF_N3"];
            tblSalesMasterR[Bq_Master].EndEdit();

            // The DO_No is set once here because it stays the same for every detail row; only the
            // second parameter changes inside the loop.
            CmdSJD.Parameters["@Item_No"].Value = dvSalesMaster[Bq_detail]["DO_No"];

            // TotalAmt sums quantities and TotalAmtF sums amounts over the source detail rows
            // only. The extra rows added from CmdSJD are not counted in either total.
            for (int i = 0; i < dvSalesDetail.Count; i++)
            {
                this.BindingContext[tblSalesDetailR].AddNew();
                Bq_master = this.BindingContext[tblSalesDetailR].Position;

                string stDesc;
                stId = dvStockItems.Find(dvSalesDetail[i]["Item_No"]);
                // For TaxCode "3" or "MHO" with a known stock item, Description1 takes the stock
                // item's Description1 when the line still carries the stock description, and
                // otherwise takes the stock Description.
                if (dvSalesDetail[i]["TaxCode"].ToString().Trim() == "3" || dvSalesDetail[i]["TaxCode"].ToString().Trim() == "MHO")
                {
                    if (stId != -1)
                    {
                        if (dvSalesDetail[i]["Description"].ToString().Trim() == dvStockItems[stId]["Description"].ToString().Trim())
                            tblSalesDetailR[Bq_master]["Description1"] = FrmMain.GetDescription(dvStockItems[stId]["Description1"].ToString().Trim(), drUOM);
                        else
                            tblSalesDetailR[Bq_master]["Description1"] = FrmMain.GetDescription(dvStockItems[stId]["Description"].ToString().Trim(), drUOM);
                    }
                }
                stDesc = FrmMain.GetDescription(dvSalesDetail[i]["Description"].ToString().Trim(), drUOM);
                tblSalesDetailR[Bq_master]["Description"] = stDesc;

                tblSalesDetailR[Bq_master]["Row_Num"] = dvSalesDetail[i]["Row_Num"];
                // A quantity that does not parse counts as 0. The combined column then reads, for
                // example, "5-" followed by the translated description when Qty is 5.
                try { SalesAmt = double.Parse(dvSalesDetail[i]["Qty"].ToString()); }
                catch { SalesAmt = 0; }
                tblSalesDetailR[Bq_master][bv.axad(58552)] = SalesAmt.ToString(FrmMain.pszNumberF0) + "-" + stDesc;
                TotalAmt = TotalAmt + SalesAmt;
                try { SalesAmtF = double.Parse(dvSalesDetail[i]["Amount"].ToString()); }
                catch { SalesAmtF = 0; }
                TotalAmtF = TotalAmtF + SalesAmtF;

                tblSalesDetailR[Bq_master]["Reference_No"] = dvSalesMaster[Bq_detail]["Reference_No"];

                tblSalesDetailR[Bq_master]["Item_No"] = dvSalesDetail[i]["Item_No"];
                tblSalesDetailR[Bq_master][bv.axad(4525)] = dvSalesDetail[i][bv.axad(4525)];
                tblSalesDetailR[Bq_master]["Qty"] = dvSalesDetail[i]["Qty"];
                tblSalesDetailR[Bq_master]["Amount"] = dvSalesDetail[i]["Amount"];
                tblSalesDetailR[Bq_master][bv.axad(18361)] = dvSalesDetail[i][bv.axad(18361)];
                tblSalesDetailR[Bq_master][bv.axad(18336)] = dvSalesDetail[i][bv.axad(18336)];
                // The four stock columns are copied only when the item is found in dvStockItems;
                // otherwise they stay at their defaults.
                if (stId != -1)
                {
                    tblSalesDetailR[Bq_master][bv.axad(4216)] = dvStockItems[stId][bv.axad(4216)];
                    tblSalesDetailR[Bq_master][bv.axad(58550)] = dvStockItems[stId][bv.axad(58531)];
                    tblSalesDetailR[Bq_master][bv.axad(59231)] = dvStockItems[stId][bv.axad(59208)];
                    tblSalesDetailR[Bq_master][bv.axad(59201)] = dvStockItems[stId][bv.axad(59201)];
                }
                tblSalesDetailR[Bq_master].EndEdit();

                // Only TaxCode "3" lines query CmdSJD. Each returned record becomes an extra
                // report detail row that carries just Reference_No and the built text, and no
                // Item_No, Qty or Amount.
                if (dvSalesDetail[i]["TaxCode"].ToString().Trim() == "3")
                {
                    CmdSJD.Parameters["Item_No"].Value = dvSalesDetail[i]["Item_No"];
                    rdrSJD = CmdSJD.ExecuteReader();
                    S1 = "";
                    while (rdrSJD.Read())
                    {
                        this.BindingContext[tblSalesDetailR].AddNew();
                        Bq_master = this.BindingContext[tblSalesDetailR].Position;

                        tblSalesDetailR[Bq_master]["Reference_No"] = dvSalesMaster[Bq_detail]["Reference_No"];
                        try { SalesAmt = double.Parse(rdrSJD["Qty"].ToString()); }
                        catch { SalesAmt = 0; }

                        // S1 is reset for each record so text from the previous record does not
                        // carry over.
                        S1 = "";
                        stDetail = FrmMain.GetDescription(rdrSJD[bv.axad(36322)].ToString().Trim(), drLength);
                        if (!string.IsNullOrEmpty(stDetail))
                        {
                            S1 = S4 + bv.axad(58848) + stDetail;
                        }
                        stDetail = FrmMain.GetDescription(rdrSJD[bv.axad(36280)].ToString().Trim(), drGauge);
                        if (!string.IsNullOrEmpty(stDetail))
                        {
                            // When both the drLength part and the drGauge part are present, they
                            // are joined with a separator. When only the drGauge part is present,
                            // it starts the text.
                            if (!string.IsNullOrEmpty(S1))
                                S1 = S1 + bv.axad(64276) + S5 + bv.axad(58848) + stDetail;
                            else
                                S1 = S5 + bv.axad(58848) + stDetail;
                        }
                        // The quantity and the parent line's translated description stDesc are
                        // appended, so every extra row ends with its parent line's description.
                        S1 = S1 + bv.axad(58855) + SalesAmt.ToString(bv.axad(59240)) + "-" + stDesc;

                        tblSalesDetailR[Bq_master][bv.axad(4525)] = S1;
                        tblSalesDetailR[Bq_master].EndEdit();
                    }
                    // The reader must be closed before the next line executes CmdSJD again on the
                    // same connection.
                    rdrSJD.Close();
                }
            }

            // The totals go to the master row at the current binding position, which is the row
            // added at the start of this method.
            tblSalesMasterR[this.BindingContext[tblSalesMasterR].Position]["TotalQty"] = TotalAmt;
            tblSalesMasterR[this.BindingContext[tblSalesMasterR].Position]["CostAmt"] = TotalAmtF;
            tblSalesMasterR[this.BindingContext[tblSalesMasterR].Position].EndEdit();
            FrmMain.ConnectionStd.Close();
        }
        /// <summary>
        /// Rebuilds the report tables for all sales records: one master row per dvSalesMaster row,
        /// then every detail row loaded in one go from cmdSalesDetailR. Unlike CmdEditR, the
        /// GST-related columns are filled from each record's DiscAmt and Totalamt, while the GST
        /// column still uses the form's GSTAmt for every record.
        /// </summary>
        void CmdRefreshR()
        {
            double SalesAmtFN = 0.0, SalesAmt = 0.0, TotalAmt = 0.0, TotalAmtF = 0.0;
            int Bq_Master, Id, Id1;
            string stDesc;

            try { dtsSalesR.Tables["SJ_MASTER"].Clear(); }
            catch { }
            try { dtsSalesR.Tables["ST_Detail"].Clear(); }
            catch { }

            for (int i = 0; i < dvSalesMaster.Count; i++)
            {
                this.BindingContext[tblSalesMasterR].AddNew();
                Bq_Master = this.BindingContext[tblSalesMasterR].Position;

                FrmMain.SetCompanyAddress(tblSalesMasterR[Bq_Master].Row);
                Id = dvCustomer.Find(dvSalesMaster[i]["Customer_No"]);
                if (Id != -1) { FrmMain.SetCustomerAddressS(tblSalesMasterR[Bq_Master].Row, dvCustomer[Id].Row); }

                // The catch resets SalesAmtFN to 0 because the variable is reused across loop
                // passes; without the reset, a failed read would keep the previous record's value.
                try { SalesAmtFN = (double)dvSalesMaster[i]["Totalamt"] - (double)dvSalesMaster[i]["DiscAmt"]; }
                catch { SalesAmtFN = 0; }

                tblSalesMasterR[Bq_Master]["Reference_No"] = dvSalesMaster[i]["Reference_No"];
                // This copies the source column named by bv.axad(4334) into the report column
                // named by bv.axad(18471), unlike CmdEditR, which copies matching columns.
                tblSalesMasterR[Bq_Master][bv.axad(18471)] = dvSalesMaster[i][bv.axad(4334)];
                tblSalesMasterR[Bq_Master]["DO_No"] = dvSalesMaster[i]["Reference_No"];
                tblSalesMasterR[Bq_Master][bv.axad(4334)] = dvSalesMaster[i][bv.axad(4334)];
                tblSalesMasterR[Bq_Master][bv.axad(32867)] = dvSalesMaster[i][bv.axad(32867)];
                tblSalesMasterR[Bq_Master][bv.axad(36810)] = dvSalesMaster[i][bv.axad(36810)];
                tblSalesMasterR[Bq_Master][bv.axad(20014)] = FrmMain.GetDescription(dvSalesMaster[i][bv.axad(20014)].ToString().Trim(), drTermType);
                tblSalesMasterR[Bq_Master]["TAmt"] = dvSalesMaster[i]["TAmt"];
                tblSalesMasterR[Bq_Master]["DiscAmt"] = dvSalesMaster[i]["DiscAmt"];
                tblSalesMasterR[Bq_Master]["OtherChargesN"] = dvSalesMaster[i]["OtherChargesN"];
                tblSalesMasterR[Bq_Master][bv.axad(20351)] = dvSalesMaster[i][bv.axad(20351)];
                tblSalesMasterR[Bq_Master][bv.axad(57232)] = dvSalesMaster[i][bv.axad(57232)];
                tblSalesMasterR[Bq_Master]["LocalAmtD"] = SalesAmtFN;
                tblSalesMasterR[Bq_Master]["Totalamt"] = dvSalesMaster[i]["Totalamt"];
                tblSalesMasterR[Bq_Master][bv.axad(19669)] = dvSalesMaster[i][bv.axad(19669)];
                tblSalesMasterR[Bq_Master][bv.axad(20148)] = dvSalesMaster[i][bv.axad(20148)];
                tblSalesMasterR[Bq_Master][bv.axad(58579)] = dvSalesMaster[i]["DiscAmt"];
                tblSalesMasterR[Bq_Master][bv.axad(58813)] = SalesAmtFN;
                tblSalesMasterR[Bq_Master][bv.axad(58568)] = dvSalesMaster[i]["Totalamt"];
                tblSalesMasterR[Bq_Master][bv.axad(19620)] = FrmMain.GetDescription(dvSalesMaster[i][bv.axad(19620)].ToString().Trim(), drPaymentMethod);
                tblSalesMasterR[Bq_Master]["FC_No"] = FrmMain.GetDescription(dvSalesMaster[i]["FC_No"].ToString().Trim(), drCurrency);
                tblSalesMasterR[Bq_Master]["LocalAmtF"] = myUtil.StrNumber(SalesAmtFN.ToString(bv.axad(18363)), dvSalesMaster[i]["FC_No"]);
                tblSalesMasterR[Bq_Master]["GST"] = myUtil.StrNumber(GSTAmt.ToString(bv.axad(18363)), dvSalesMaster[i]["FC_No"]);
                tblSalesMasterR[Bq_Master]["Remark"] = dvSalesMaster[i]["Remark"];
                tblSalesMasterR[Bq_Master]["Project_No"] = dvSalesMaster[i]["Project_No"];
                tblSalesMasterR[Bq_Master]["Department"] = FrmMain.GetDescription(dvSalesMaster[i]["Department"].ToString().Trim(), drDepartment);
                tblSalesMasterR[Bq_Master]["UDF_C4"] = dvSalesMaster[i]["UDF_C4"];
                tblSalesMasterR[Bq_Master]["UDF_C3"] = dvSalesMaster[i]["UDF_C3"];
                tblSalesMasterR[Bq_Master]["UDF_C2"] = dvSalesMaster[i]["UDF_C2"];
                tblSalesMasterR[Bq_Master]["UDF_N1"] = dvSalesMaster[i]["UDF_N1"];
                tblSalesMasterR[Bq_Master]["UDF_N2"] = dvSalesMaster[i]["UDF_N2"];
                tblSalesMasterR[Bq_Master]["UDF_N3"] = dvSalesMaster[i]["UDF_N3"];
                tblSalesMasterR[Bq_Master].EndEdit();
            }
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed) { FrmMain.ConnectionStd.Open(); }
            try
            {
                // A load failure is swallowed, leaving the detail table empty, and the connection
                // is still closed after it.
                dtsSalesR.SalesDetailR.Load(cmdSalesDetailR.ExecuteReader());
            }
            catch { }
            FrmMain.ConnectionStd.Close();

            // Each loaded detail row is updated in place: its description is translated, the
            // quantity-description text is built, both totals are summed, and the stock columns
            // are copied when the item is found.
            for (int j = 0; j < tblSalesDetailR.Count; j++)
            {
                stDesc = FrmMain.GetDescription(tblSalesDetailR[j]["Description"].ToString().Trim(), drUOM);
                tblSalesDetailR[j]["Description"] = stDesc;

                try { SalesAmt = double.Parse(tblSalesDetailR[j]["Qty"].ToString()); }
                catch { SalesAmt = 0; }
                tblSalesDetailR[j][bv.axad(58552)] = SalesAmt.ToString(FrmMain.pszNumberF0) + "-" + stDesc;
                TotalAmt = TotalAmt + SalesAmt;

                try { SalesAmt = double.Parse(tblSalesDetailR[j]["Amount"].ToString()); }
                catch { SalesAmt = 0; }
                TotalAmtF = TotalAmtF + SalesAmt;

                Id1 = dvStockItems.Find(tblSalesDetailR[j]["Item_No"]);
                if (Id1 != -1)
                {
                    tblSalesDetailR[j][bv.axad(4216)] = dvStockItems[Id1][bv.axad(4216)];
                    tblSalesDetailR[j][bv.axad(58550)] = dvStockItems[Id1][bv.axad(58531)];
                    tblSalesDetailR[j][bv.axad(59231)] = dvStockItems[Id1][bv.axad(59208)];
                    tblSalesDetailR[j][bv.axad(59201)] = dvStockItems[Id1][bv.axad(59201)];
                }
                tblSalesDetailR[j].EndEdit();
            }
            // Totals across all loaded detail rows are written only to the master row at the
            // current binding position, which after the master loop is the last row AddNew moved
            // to.
            tblSalesMasterR[this.BindingContext[tblSalesMasterR].Position]["TotalQty"] = TotalAmt;
            tblSalesMasterR[this.BindingContext[tblSalesMasterR].Position]["CostAmt"] = TotalAmtF;
            tblSalesMasterR[this.BindingContext[tblSalesMasterR].Position].EndEdit();
        }
        #endregion

        #region "Event"
        /// <summary>
        /// Only changes made while the editor has focus are acted on, so values set from code while
        /// it is unfocused do not select a record. Edit mode is also skipped during loading or
        /// refreshing.
        /// </summary>
        private void lkupSearch_EditValueChanged(object sender, System.EventArgs e)
        {
            if (lkupSearch.EditorContainsFocus && !blnLoading && !blnRefreshing)
            {
                SetEditMode();
            }
            if (lkupSearch.EditorContainsFocus)
            {
                SelectSearchRecord(lkupSearch.EditValue);
            }
        }
        /// <summary>
        /// After the lookup popup closes, focus moves to the next control in tab order.
        /// </summary>
        private void Lookup_Closed(object sender, ClosedEventArgs e)
        {
            this.ProcessTabKey(true);
        }
        /// <summary>
        /// Moves dvSearch to the row whose sort key matches l_Key and refreshes the display. It
        /// does nothing when dvSalesMaster is empty.
        /// </summary>
        private void SelectSearchRecord(object l_Key)
        {
            if (dvSalesMaster.Count > 0)
            {
                this.BindingContext[dvSearch].Position = dvSearch.Find(l_Key);
                RefreshSelected();
            }
        }
        /// <summary>
        /// The rate is looked up for the date part of FrmMain.pdDate, because the round trip
        /// through ToShortDateString and Parse drops the time.
        /// </summary>
        private void SetExchangeRate(string l_FC_No)
        {
            dblFCRate = FrmMain.GetBuyingRate(l_FC_No, DateTime.Parse(FrmMain.pdDate.ToShortDateString()));
            // A zero rate falls back to 1 so amounts stay unchanged. The missing-rate message is
            // shown only when a currency code was actually given.
            if (dblFCRate == 0)
            {
                dblFCRate = 1;
                if (!string.IsNullOrEmpty(l_FC_No))
                {
                    myUtil.SendMessageBox(LorveNiaEnum.ErrorMessage.No_Exchange_Rate);
                }
            }
            txtFCRate.Text = dblFCRate.ToString();
            txtFCRate.Refresh();
        }
        private void cboCurrency_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Edit mode and blnCurrencyChanged are set only for changes made outside loading or
            // refreshing. The FC_No write and the rate update below still run during those phases
            // once the form is ready.
            if (!blnLoading && !blnRefreshing && blnFormReady)
            {
                SetEditMode();
                blnCurrencyChanged = true;
            }
            if (blnFormReady)
            {
                string l_FC_No = cboCurrency.SelectedValue.ToString();
                // The currency is written back only when a code is selected and dvSalesMaster has
                // a current row, since position -1 means there is none.
                if (!string.IsNullOrEmpty(l_FC_No) && this.BindingContext[dvSalesMaster].Position != -1)
                {
                    dvSalesMaster[this.BindingContext[dvSalesMaster].Position]["FC_No"] = l_FC_No;
                    SetExchangeRate(l_FC_No);
                }
            }
        }
        /// <summary>
        /// Shared change handler that marks the form as having unsaved changes.
        /// </summary>
        private void Control_Changed(object sender, System.EventArgs e)
        {
            blnDataChanged = true;
        }
        /// <summary>
        /// Re-formats the six amount boxes with one numeric format. Text that does not parse, such
        /// as an empty box, is shown as 0 in that format.
        /// </summary>
        private void FormatAmountTextBoxes()
        {
            TextBox[] l_Boxes = new TextBox[] { txtAmount1, txtAmount2, txtAmount3, txtAmount4, txtAmount5, txtAmount6 };
            foreach (TextBox l_Box in l_Boxes)
            {
                double l_Amount;
                try { l_Amount = double.Parse(l_Box.Text); }
                catch { l_Amount = 0; }
                l_Box.Text = l_Amount.ToString(bv.axad(18363));
            }
        }
        /// <summary>
        /// Checks the sales lines, removing those with no item number and reporting each unknown
        /// item, and each TaxCode "3" or "MHO" line with a zero or unreadable amount. It returns
        /// false if any check failed and shows one message per failure instead of stopping at the
        /// first.
        /// </summary>
        private bool ValidateDetailRows()
        {
            bool l_Valid = true;
            string l_Item_No = "";
            double l_Amount;
            // The loop runs from the last row down so that RemoveAt(i) does not shift the indexes
            // of rows not yet visited.
            for (int i = dvSalesDetail.Count - 1; i >= 0; i--)
            {
                try { l_Item_No = dvSalesDetail[i].Row["Item_No"].ToString().Trim(); }
                catch { }
                if (string.IsNullOrEmpty(l_Item_No))
                {
                    this.BindingContext[dvSalesDetail].RemoveAt(i);
                    continue;
                }
                if (dvStockItems.Find(l_Item_No) == -1)
                {
                    MessageBox.Show(FrmMain.GetWord(bv.axad(59137)) + bv.axad(59194) + l_Item_No + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    l_Valid = false;
                }
                string l_TaxCode = dvSalesDetail[i].Row["TaxCode"].ToString().Trim();
                if (l_TaxCode == "3" || l_TaxCode == "MHO")
                {
                    try { l_Amount = (double)dvSalesDetail[i].Row["Amount"]; }
                    catch { l_Amount = 0; }
                    if (l_Amount == 0)
                    {
                        MessageBox.Show(FrmMain.GetWord(bv.axad(59198)) + bv.axad(59187) + l_Item_No + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        l_Valid = false;
                    }
                }
            }
            return l_Valid;
        }
        private void TabControl_Paint(object sender, PaintEventArgs e)
        {
            myUtil.PaintTab(sender, e);
        }
        /// <summary>
        /// Reloads the TaxDataR and SalesDetailLogR report tables for the date range picked in
        /// dtpReportFrom and dtpReportTo.
        /// </summary>
        private void LoadTaxData(string l_Option)
        {
            DateTime l_From = DateTime.Parse(dtpReportFrom.Value.ToShortDateString());
            DateTime l_To = DateTime.Parse(dtpReportTo.Value.ToShortDateString());
            // The end date is moved one day ahead, so picking day D to day E sends D at midnight
            // and E+1 at midnight, and records made during day E fall before the upper bound.
            l_To = l_To.AddDays(1);
            cmdTaxDataR.Parameters[bv.axad(17551)].Value = l_From;
            cmdTaxDataR.Parameters[bv.axad(17541)].Value = l_To;
            cmdSalesDetailLogR.Parameters[bv.axad(17551)].Value = l_From;
            cmdSalesDetailLogR.Parameters[bv.axad(17541)].Value = l_To;
            try
            {
                if (dtsReport.SalesDetailLogR.Rows.Count > 0) dtsReport.SalesDetailLogR.Clear();
                if (dtsReport.TaxDataR.Rows.Count > 0) dtsReport.TaxDataR.Clear();
            }
            catch { }
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) { FrmMain.ConnectionStd.Open(); }
            // Each load has its own try, so a failure in the tax query does not prevent the
            // detail-log query from loading.
            try { dtsReport.TaxDataR.Load(cmdTaxDataR.ExecuteReader()); }
            catch { }
            try { dtsReport.SalesDetailLogR.Load(cmdSalesDetailLogR.ExecuteReader()); }
            catch { }
            FrmMain.ConnectionStd.Close();
        }
        /// <summary>
        /// Reloads the Sales1 table for the dtpSalesFrom to dtpSalesTo range, with the end date
        /// moved one day ahead as in LoadTaxData.
        /// </summary>
        private void LoadSales1()
        {
            DateTime l_From = DateTime.Parse(dtpSalesFrom.Value.ToShortDateString());
            DateTime l_To = DateTime.Parse(dtpSalesTo.Value.ToShortDateString());
            l_To = l_To.AddDays(1);
            // The grid is detached while its table is cleared and refilled, then reattached
            // through bsSales1 once loading is finished.
            grdSales1.DataSource = null;
            cmdSales1.Parameters[bv.axad(17551)].Value = l_From;
            cmdSales1.Parameters[bv.axad(17541)].Value = l_To;
            try
            {
                if (dtsReport.Sales1.Rows.Count > 0) dtsReport.Sales1.Clear();
            }
            catch { }
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) { FrmMain.ConnectionStd.Open(); }
            try { dtsReport.Sales1.Load(cmdSales1.ExecuteReader()); }
            catch { }
            FrmMain.ConnectionStd.Close();
            grdSales1.DataSource = bsSales1;
        }
        /// <summary>
        /// For each line whose TaxCode equals the code from bv.axad(18222) and whose quantity is
        /// above 0, the number of serial rows for that item must equal the quantity. For example,
        /// Qty 3 with 2 serial rows fails.
        /// </summary>
        private bool ValidateSerialQty()
        {
            bool l_Valid = true;
            double l_Qty;
            for (int i = 0; i < dvSalesDetail.Count; i++)
            {
                if (dvSalesDetail[i]["TaxCode"].ToString() != bv.axad(18222)) continue;
                try { l_Qty = (double)dvSalesDetail[i]["Qty"]; }
                catch { l_Qty = 0; }
                if (l_Qty > 0)
                {
                    string l_Item_No = dvSalesDetail[i]["Item_No"].ToString();
                    // The item number is passed through Replace before being placed between the
                    // filter's fixed pieces. The filter stays set on dvSerialNo after the method
                    // returns, so that view ends up showing the last item checked.
                    dvSerialNo.RowFilter = bv.axad(57456) + l_Item_No.Replace(bv.axad(5791), bv.axad(57455)) + bv.axad(5791);
                    if (l_Qty != dvSerialNo.Count)
                    {
                        l_Valid = false;
                        MessageBox.Show(FrmMain.GetWord(bv.axad(63593)) + bv.axad(57442) + l_Item_No + bv.axad(64276), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            return l_Valid;
        }
        /// <summary>
        /// Switches the form to serial-number entry for the current sales line: it sets edit mode
        /// 2, limits the toolbar, locks the detail grid and shows the serial panel.
        /// </summary>
        private void ShowSerialEntry()
        {
            intEditMode = 2;
            gvSerialNo.OptionsBehavior.Editable = false;
            FrmMain.pdTimeStamp = myUtil.GetTimeStamp();
            SetToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptDelete);
            pnlSerialNo.BringToFront();
            blnDetailEditable = false;
            txtSerialNo.Focus();

            int l_Pos = this.BindingContext[dvSalesDetail].Position;
            dblSerialQty = (double)dvSalesDetail[l_Pos][bv.axad(18361)];
            strSerialItemNo = dvSalesDetail[l_Pos]["Item_No"].ToString();
            // Column defaults make each new serial row take this line's item number, the value
            // from the bv.axad(18279) column and the timestamp taken above, without the user
            // entering them.
            dvSerialNo.Table.Columns["Item_No"].DefaultValue = strSerialItemNo;
            dvSerialNo.Table.Columns[bv.axad(18279)].DefaultValue = dvSalesDetail[l_Pos][bv.axad(18279)].ToString().Trim();
            dvSerialNo.Table.Columns[bv.axad(36750)].DefaultValue = FrmMain.pdTimeStamp;

            // Both serial views get the same item filter, so the list and the entry grid show only
            // this item's serial numbers.
            string l_Filter = bv.axad(57456) + strSerialItemNo.Replace(bv.axad(5791), bv.axad(57455)) + bv.axad(5791);
            dvSerialNo.RowFilter = l_Filter;
            dvSerialNoEntry.RowFilter = l_Filter;

            // When serials already exist, their totals are computed; otherwise the three total
            // boxes are set to zero in the amount format.
            if (dvSerialNo.Count != 0)
            {
                RefreshSerialTotals();
                return;
            }
            double l_Zero = 0;
            txtSerialTotal1.Text = l_Zero.ToString(bv.axad(18363));
            txtSerialTotal2.Text = l_Zero.ToString(bv.axad(18363));
            txtSerialTotal3.Text = l_Zero.ToString(bv.axad(18363));
        }
        /// <summary>
        /// Pending serial edits are committed from the editor and the current row, and the flag is
        /// cleared before SaveSerialChanges runs.
        /// </summary>
        private void gvSerialNo_LostFocus(object sender, System.EventArgs e)
        {
            if (blnSerialEdited)
            {
                gvSerialNo.CloseEditor();
                gvSerialNo.UpdateCurrentRow();
                blnSerialEdited = false;
                SaveSerialChanges();
            }
        }
        /// <summary>
        /// Marks the serial grid as edited so the next loss of focus saves the changes.
        /// </summary>
        private void gvSerialNo_CellValueChanged(object sender, System.EventArgs e)
        {
            blnSerialEdited = true;
        }
        #endregion
    }
}
