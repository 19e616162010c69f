/*
 * Builds two purchase-order print datasets and runs the serial-number entry panels for the order's
 * lines. FillMultiOrderReport copies each order in abqh into abua and loads that order's detail
 * rows by PO_No. acjg pivots the checked lines of abkp into one acdt row per location and item,
 * with per-name quantities in Q columns, under one acdu header for the current order. On the
 * serial path, ShowSerialPanel or ShowSerialQuantityPanel sets column defaults and filters, rows
 * are typed in or generated by AddSerialRun, then ConfirmSerials or ConfirmSerialQuantities checks
 * them against the database and writes quantity and cost back to abkp's current line before
 * ShowLinesPanel returns to the grid. These steps share serialDefaultsSet, the abme panel mode,
 * abmv, abne and abnc, and FrmMain.ConnectionStd is opened on demand and closed after each
 * database pass.
 */
using System;
using System.Security;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Collections;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;

using System.ComponentModel;

using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid;

namespace LorveNia
{
    public partial class FrmPurchaseOrderRG1 : MDIForm
    {
        /// <summary>
        /// For each row of abqh, adds one header row to abua with company, vendor and ship
        /// addresses plus copied or translated order fields, then appends that order's detail rows
        /// to abub.PurchaseDetailR through abjw. After the connection is closed, a second pass over
        /// abuc rewrites unit, stock text and stock levels in memory.
        /// </summary>
        private void FillMultiOrderReport()
        {
            try
            {
                // The DataTableCollection indexer returns null for an unknown name, so a missing
                // table ends in an exception that is ignored here rather than stopping the fill.
                abub.Tables["PurchaseDetailR"].Clear();
            }
            catch { }
            try
            {
                abub.Tables["PurchaseR"].Clear();
            }
            catch
            { }

            ConnectionState lnState = FrmMain.ConnectionStd.State;
            // Only a Closed connection is opened here, but it is closed after the loop either way,
            // including when it was already open on entry.
            if (lnState == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            int liPosSelect;
            // Declared outside the loop. If the subtraction throws, for example on DBNull, the row
            // gets 0.
            double ldvRemain = 0;
            int liPos;
            for (int liRow = 0; liRow < abqh.Count; liRow += 1)
            {
                // AddNew through the BindingContext moves Position to the new row, so the Position
                // read next indexes the row just added.
                this.BindingContext[abua].AddNew();
                liPosSelect = this.BindingContext[abua].Position;

                FrmMain.SetCompanyAddress(abua[liPosSelect].Row);

                // Find returns -1 when no vendor has this Vendor_ID, and the vendor address fields
                // are then left unset.
                liPos = abtz.Find(abqh[liRow]["Vendor_ID"]);
                if (liPos != -1)
                {
                    FrmMain.SetVendorAddressS(abua[liPosSelect].Row, abtz[liPos].Row);
                }

                try
                {
                    // Example: Sub_Total 1000 and DiscountR 150 give 850, which is written to both
                    // Balance and ReceivedR. A boxed value that is not a double also makes the
                    // cast throw.
                    ldvRemain = (double)abqh[liRow]["Sub_Total"] - (double)abqh[liRow]["DiscountR"];
                }
                catch
                { ldvRemain = 0; }

                abua[liPosSelect]["PO_No"] = abqh[liRow]["PO_No"];
                abua[liPosSelect]["Batch_No"] = abqh[liRow]["Batch_No"];
                abua[liPosSelect]["Trading_Vendor_ID"] = abqh[liRow]["Trading_Vendor_ID"];
                abua[liPosSelect]["CompanyName"] = abqh[liRow]["CompanyName"];
                abua[liPosSelect]["VendorName"] = abqh[liRow]["VendorName"];
                abua[liPosSelect]["Vendor_No"] = abqh[liRow]["Vendor_No"];
                abua[liPosSelect]["AttentionName"] = abqh[liRow]["AttentionName"];
                abua[liPosSelect]["Group_Price"] = abqh[liRow]["Group_Price"];
                abua[liPosSelect]["DiscountR"] = abqh[liRow]["DiscountR"];
                abua[liPosSelect]["Discount1"] = abqh[liRow]["Discount1"];
                abua[liPosSelect]["Discount2"] = abqh[liRow]["Discount2"];
                abua[liPosSelect]["Discount_Total"] = abqh[liRow]["Discount_Total"];
                abua[liPosSelect]["Balance"] = (Object)ldvRemain;
                abua[liPosSelect]["Sub_Total"] = abqh[liRow]["Sub_Total"];
                abua[liPosSelect]["VAT_on"] = abqh[liRow]["VAT_on"];
                abua[liPosSelect]["VAT"] = abqh[liRow]["VAT"];
                // RemainR takes DiscountR and Net_Total takes Sub_Total straight from the order
                // row, whereas acjg fills these fields from abmk and abmg.
                abua[liPosSelect]["RemainR"] = abqh[liRow]["DiscountR"];
                abua[liPosSelect]["ReceivedR"] = (Object)ldvRemain;
                abua[liPosSelect]["Net_Total"] = abqh[liRow]["Sub_Total"];
                // GetDescription looks up the trimmed ID in abov and stores the result, so this
                // column holds the description text rather than the ID. The same applies to the
                // abpb, aboq and abor lookups below.
                abua[liPosSelect]["Purchase_Order_Status_ID"] = FrmMain.GetDescription(abqh[liRow]["Purchase_Order_Status_ID"].ToString().Trim(), abov);
                abua[liPosSelect]["Purchase_Term_ID"] = FrmMain.GetDescription(abqh[liRow]["Purchase_Term_ID"].ToString().Trim(), abpb);
                // The remaining amount is formatted with two decimals before it is passed on, so
                // 850 becomes "850.00".
                abua[liPosSelect]["TradingTerm"] = abkx.StrNumber(ldvRemain.ToString("F2"), abqh[liRow]["Purchase_Term_ID"]);
                // abmg is a form-level value, so every order in the loop gets the same
                // TradingStatus input.
                abua[liPosSelect]["TradingStatus"] = abkx.StrNumber(abmg.ToString("F2"), abqh[liRow]["Purchase_Term_ID"]);
                abua[liPosSelect]["Prepared_By_ID"] = abqh[liRow]["Prepared_By_ID"];
                abua[liPosSelect]["Prepared_By_Name"] = FrmMain.GetDescription(abqh[liRow]["Prepared_By_Name"].ToString().Trim(), aboq);
                abua[liPosSelect]["PO_Date"] = abqh[liRow]["PO_Date"];
                abua[liPosSelect]["Expiry_Date"] = abqh[liRow]["Expiry_Date"];
                abua[liPosSelect]["Cancel_Date"] = abqh[liRow]["Cancel_Date"];
                abua[liPosSelect]["Shipment_Date"] = abqh[liRow]["Shipment_Date"];
                abua[liPosSelect]["Checked1_Date"] = abqh[liRow]["Checked1_Date"];
                abua[liPosSelect]["Checked2_Date"] = abqh[liRow]["Checked2_Date"];

                abua[liPosSelect]["Purchase_Ship_To_ID"] = FrmMain.GetDescription(abqh[liRow]["Purchase_Ship_To_ID"].ToString().Trim(), abor);

                FrmMain.SetShipAddress(abua[liPosSelect].Row, abqh[liRow].Row);
                // The header row is committed before its detail rows are loaded for the same
                // PO_No.
                abua[liPosSelect].EndEdit();

                // The same abjw command is reused for every order, and only its PO_No parameter
                // changes. If the load fails, the error is ignored and that order simply gets no
                // detail rows.
                abjw.Parameters["PO_No"].Value = abqh[liRow]["PO_No"];
                try
                {
                    abub.PurchaseDetailR.Load(abjw.ExecuteReader());
                }
                catch { }

            }

            FrmMain.ConnectionStd.Close();

            // Runs over every row now visible in abuc and uses only lookups and parsing, so no
            // open connection is needed.
            for (int lnKq = 0; lnKq < abuc.Count; lnKq += 1)
            {
                // The unit ID is replaced by its description, and that text is reused in StockObj
                // below.
                string lszName = FrmMain.GetDescription(abuc[lnKq]["Stock_Item_Unit"].ToString().Trim(), aboz);
                abuc[lnKq]["Stock_Item_Unit"] = lszName;

                double lnStock_Quantity;
                try
                {
                    // An empty or unparsable quantity counts as 0. StockObj is the quantity
                    // formatted with FrmMain.pszNumberF0, then a space, then the unit description.
                    lnStock_Quantity = double.Parse(abuc[lnKq]["Quantity"].ToString());
                }
                catch
                {
                    lnStock_Quantity = 0;
                }

                abuc[lnKq]["StockObj"] = lnStock_Quantity.ToString(FrmMain.pszNumberF0) + " " + lszName;

                // When Item_ID is not found in abqg, the maximum, minimum and reorder columns keep
                // whatever they held before.
                int lnPos = abqg.Find(abuc[lnKq]["Item_ID"]);
                if (lnPos != -1)
                {
                    abuc[lnKq]["MaximunObj"] = abqg[lnPos]["Maximun_Stock_Level"];
                    abuc[lnKq]["MinimumObj"] = abqg[lnPos]["Minimum_Stock_Level"];
                    abuc[lnKq]["Reorder_Level"] = abqg[lnPos]["Reorder_Level"];
                }

                abuc[lnKq].EndEdit();
            }
        }

        /// <summary>
        /// Builds the column report. It makes one acdt row for each distinct Location_ID and
        /// Item_No pair among checked abkp lines, spreads line quantities into Q1..Qn by
        /// Display_Name, and adds one acdu header for the order at abqh's current position,
        /// captioned POLocation1..n.
        /// </summary>
        private void acjg()
        {
            // Runs before any report row is built. The header below reads abmg and abmk.
            RecalculateReceiptTotals();

            // This filter restricts abkp to checked lines until it is replaced inside the per-row
            // loop and finally cleared at the end.
            abkp.RowFilter = "Check_Box = true";

            for (int lnRow = 0; lnRow < abkp.Count; lnRow += 1)
            {
                // Copies Location_ID, Item_No and Display_Name from abqg so that grouping and
                // column captions use the values held there.
                int liPos = abqg.Find(abkp[lnRow]["Item_ID"]);
                if (liPos != -1)
                {
                    abkp[lnRow]["Location_ID"] = abqg[liPos]["Location_ID"];
                    abkp[lnRow]["Item_No"] = abqg[liPos]["Item_No"];
                    abkp[lnRow]["Display_Name"] = abqg[liPos]["Display_Name"];
                    abkp[lnRow].EndEdit();
                }
            }

            System.Collections.ArrayList alDistinctR = new System.Collections.ArrayList();
            // The position of a name in alDistinctR fixes its columns. For example, with
            // ["Red","Blue"], Red maps to POLocation1/Q1 and Blue to POLocation2/Q2.
            FrmMain.GetDistinct(abkp, "Display_Name", alDistinctR);

            // Sorting makes equal Location_ID/Item_No pairs adjacent. The grouping loop below
            // depends on this to create exactly one acdt row per pair.
            abkp.Sort = "Location_ID,Item_No DESC";

            try
            {
                abub.PurchaseDetailColR.Clear();
            }
            catch
            { }
            try
            {
                abub.PurchaseColR.Clear();
            }
            catch
            { }

            string lszLocationID = abkp[0]["Location_ID"].ToString();
            string lszItemNo = abkp[0]["Item_No"].ToString();

            // The first group is seeded from abkp[0]. The loop then adds a row each time either
            // key differs from the last one seen. Example: (L1,A),(L1,A),(L1,B),(L2,B) gives three
            // acdt rows. Row 0 matches the seed, so it is not added twice.
            this.BindingContext[acdt].AddNew();
            int liPosSelectR = this.BindingContext[acdt].Position;
            acdt[liPosSelectR]["Location_ID"] = abkp[0]["Location_ID"];
            acdt[liPosSelectR]["Item_No_Col"] = abkp[0]["Item_No"];
            acdt[liPosSelectR].EndEdit();
            for (int lnRow = 0; lnRow < abkp.Count; lnRow += 1)
            {
                // The non-short-circuit | evaluates both comparisons. With bool operands the
                // result is the same as ||.
                if ((lszLocationID != abkp[lnRow]["Location_ID"].ToString()) | (lszItemNo != abkp[lnRow]["Item_No"].ToString()))
                {
                    this.BindingContext[acdt].AddNew();
                    liPosSelectR = this.BindingContext[acdt].Position;
                    acdt[liPosSelectR]["Location_ID"] = abkp[lnRow]["Location_ID"];
                    acdt[liPosSelectR]["Item_No_Col"] = abkp[lnRow]["Item_No"];
                    acdt[liPosSelectR].EndEdit();
                    lszLocationID = abkp[lnRow]["Location_ID"].ToString();
                    lszItemNo = abkp[lnRow]["Item_No"].ToString();
                }
            }

            double lnQtyR = 0;
            double lnQty = 0;
            double lnValue = 0;
            double lnCell;
            int liPosFound;
            // Only the order at abqh's current position gets a header here, unlike
            // FillMultiOrderReport, which handles every order.
            this.BindingContext[acdu].AddNew();
            int liPosSelect = this.BindingContext[acdu].Position;
            int liPosVendor = this.BindingContext[abqh].Position;

            FrmMain.SetCompanyAddress(acdu[liPosSelect].Row);

            liPosFound = abtz.Find(abqh[liPosVendor]["Vendor_ID"]);
            if (liPosFound != -1)
            {
                FrmMain.SetVendorAddressS(acdu[liPosSelect].Row, abtz[liPosFound].Row);
            }

            try
            {
                // Each cast has its own try, so a failure leaves lnValue or lnQtyR at 0
                // independently. Example: Sub_Total 1000 and DiscountR 150 give Balance 850, and
                // TradingTerm is built from "1000.00".
                lnValue = (double)abqh[liPosVendor]["Sub_Total"] - (double)abqh[liPosVendor]["DiscountR"];
            }
            catch { }

            try
            {
                lnQtyR = (double)abqh[liPosVendor]["Sub_Total"];
            }
            catch { }

            acdu[liPosSelect]["PO_No"] = abqh[liPosVendor]["PO_No"];
            acdu[liPosSelect]["Batch_No"] = abqh[liPosVendor]["Batch_No"];
            acdu[liPosSelect]["Delivery_Batch"] = abqh[liPosVendor]["Primary_ID"];
            acdu[liPosSelect]["Vendor_No"] = abqh[liPosVendor]["Vendor_No"];
            acdu[liPosSelect]["AttentionName"] = abqh[liPosVendor]["AttentionName"];
            acdu[liPosSelect]["Group_Price"] = abqh[liPosVendor]["Group_Price"];
            acdu[liPosSelect]["DiscountR"] = abqh[liPosVendor]["DiscountR"];
            acdu[liPosSelect]["Discount1"] = abqh[liPosVendor]["Discount1"];
            acdu[liPosSelect]["Discount2"] = abqh[liPosVendor]["Discount2"];
            acdu[liPosSelect]["Discount_Total"] = abqh[liPosVendor]["Discount_Total"];
            acdu[liPosSelect]["Balance"] = (Object)lnValue;
            acdu[liPosSelect]["Sub_Total"] = abqh[liPosVendor]["Sub_Total"];
            acdu[liPosSelect]["VAT_on"] = abqh[liPosVendor]["VAT_on"];
            acdu[liPosSelect]["VAT"] = abqh[liPosVendor]["VAT"];
            // Example: abmg 500 and abmk 120 give RemainR 120, ReceivedR 380 and Net_Total 500.
            acdu[liPosSelect]["RemainR"] = (Object)abmk;
            acdu[liPosSelect]["ReceivedR"] = (Object)(abmg - abmk);
            acdu[liPosSelect]["Net_Total"] = (Object)abmg;
            acdu[liPosSelect]["Purchase_Order_Status_ID"] = FrmMain.GetDescription(abqh[liPosVendor]["Purchase_Order_Status_ID"].ToString().Trim(), abov);
            acdu[liPosSelect]["Purchase_Term_ID"] = FrmMain.GetDescription(abqh[liPosVendor]["Purchase_Term_ID"].ToString().Trim(), abpb);
            acdu[liPosSelect]["TradingTerm"] = abkx.StrNumber(lnQtyR.ToString("F2"), abqh[liPosVendor]["Purchase_Term_ID"]);
            acdu[liPosSelect]["TradingStatus"] = abkx.StrNumber(abmg.ToString("F2"), abqh[liPosVendor]["Purchase_Term_ID"]);
            // When prices are hidden, the money fields already set are overwritten: amounts become
            // 0 and the two text fields become empty.
            if (FrmMain.pbIsHidePrice)
            {
                acdu[liPosSelect]["Group_Price"] = (Object)0;
                acdu[liPosSelect]["DiscountR"] = (Object)0;
                acdu[liPosSelect]["Discount1"] = (Object)0;
                acdu[liPosSelect]["Discount2"] = (Object)0;
                acdu[liPosSelect]["Discount_Total"] = (Object)0;
                acdu[liPosSelect]["Balance"] = (Object)0;
                acdu[liPosSelect]["Sub_Total"] = (Object)0;
                acdu[liPosSelect]["RemainR"] = (Object)0;
                acdu[liPosSelect]["ReceivedR"] = (Object)0;
                acdu[liPosSelect]["Net_Total"] = (Object)0;
                acdu[liPosSelect]["TradingTerm"] = "";
                acdu[liPosSelect]["TradingStatus"] = "";
            }
            acdu[liPosSelect]["Prepared_By_ID"] = abqh[liPosVendor]["Prepared_By_ID"];
            // Prepared_By_Name is copied as stored, while FillMultiOrderReport translates it
            // through aboq.
            acdu[liPosSelect]["Prepared_By_Name"] = abqh[liPosVendor]["Prepared_By_Name"];
            acdu[liPosSelect]["PO_Date"] = abqh[liPosVendor]["PO_Date"];
            acdu[liPosSelect]["Expiry_Date"] = abqh[liPosVendor]["Expiry_Date"];
            acdu[liPosSelect]["Cancel_Date"] = abqh[liPosVendor]["Cancel_Date"];
            acdu[liPosSelect]["Shipment_Date"] = abqh[liPosVendor]["Shipment_Date"];
            acdu[liPosSelect]["Checked1_Date"] = abqh[liPosVendor]["Checked1_Date"];
            acdu[liPosSelect]["Checked2_Date"] = abqh[liPosVendor]["Checked2_Date"];

            string lszPOLocationID = "";
            // acdu needs a POLocationN column for each distinct name, because the column indexer
            // is given names up to POLocation{count}.
            for (int lnKq = 0; lnKq < alDistinctR.Count; lnKq += 1)
            {
                lszPOLocationID = "POLocation" + (lnKq + 1).ToString();
                acdu[liPosSelect][lszPOLocationID] = alDistinctR[lnKq].ToString();
            }
            acdu[liPosSelect].EndEdit();
            abkp.Sort = "Display_Name";

            for (int lnRow = 0; lnRow < acdt.Count; lnRow += 1)
            {
                lnQtyR = 0;
                // This filter replaces the Check_Box filter and selects rows by the two keys of
                // this acdt row. Single quotes are doubled so that IDs containing them stay valid
                // RowFilter literals.
                string lszFilter = "Location_ID='" + acdt[lnRow]["Location_ID"].ToString().Replace("'", "''");
                lszFilter += "' AND Item_No_Col='" + acdt[lnRow]["Item_No_Col"].ToString().Replace("'", "''") + "'";
                abkp.RowFilter = lszFilter;

                for (int lnCol = 0; lnCol < abkp.Count; lnCol += 1)
                {
                    // Finds the line's Display_Name in alDistinctR to choose its Q column. If no
                    // name matches, lszPOLocationID keeps the value it last held.
                    for (int lnLoc = 0; lnLoc < alDistinctR.Count; lnLoc += 1)
                    {
                        if (abkp[lnCol]["Display_Name"].ToString() == alDistinctR[lnLoc].ToString())
                        {
                            lszPOLocationID = "Q" + (lnLoc + 1).ToString();
                            break;
                        }
                    }
                    try
                    {
                        lnQty = double.Parse(abkp[lnCol]["Quantity"].ToString());
                    }
                    catch
                    {
                        lnQty = 0;
                    }
                    lnQtyR += lnQty;

                    try
                    {
                        // The quantity is added to the cell's current value, so lines sharing a
                        // display name accumulate. Example: 3 and 2 give 5 in Q1. An empty cell
                        // parses as 0 through the catch.
                        lnCell = double.Parse(acdt[lnRow][lszPOLocationID].ToString());
                    }
                    catch
                    {
                        lnCell = 0;
                    }
                    acdt[lnRow][lszPOLocationID] = (Object)(lnCell + lnQty);
                }

                if (abkp.Count > 0)
                {
                    // The group's cost comes from its first row. TotalCost is that cost times the
                    // summed quantity, rounded through decimal to FrmMain.piDecimal places with
                    // FrmMain.pMRound. Example: 2.5 × 5 = 12.5.
                    lnValue = double.Parse(abkp[0]["Standard_Cost"].ToString());

                    acdt[lnRow]["TotalCost"] = (Object)(Convert.ToDouble(System.Math.Round(Convert.ToDecimal(lnValue * lnQtyR), FrmMain.piDecimal, FrmMain.pMRound)));
                    acdt[lnRow]["Quantity"] = (Object)lnQtyR;
                    acdt[lnRow]["Standard_Cost"] = abkp[0]["Standard_Cost"];

                    acdt[lnRow]["Stock_Item_Unit"] = FrmMain.GetDescription(abkp[0]["Stock_Item_Unit"].ToString().Trim(), aboz);
                    // The IDs are swapped for descriptions only here, after this row's filter has
                    // already been built from the raw IDs.
                    acdt[lnRow]["Location_ID"] = FrmMain.GetDescription(acdt[lnRow]["Location_ID"].ToString().Trim(), abpe);
                    acdt[lnRow]["Item_No_Col"] = FrmMain.GetDescription(acdt[lnRow]["Item_No_Col"].ToString().Trim(), abpf);

                    acdt[lnRow]["PO_No"] = abkp[0]["PO_No"];

                    // 1-based sequence number of the group row.
                    acdt[lnRow]["SelectDetail"] = (Object)(lnRow + 1);

                    if (FrmMain.pbIsHidePrice)
                    {
                        acdt[lnRow]["TotalCost"] = (Object)0;
                        acdt[lnRow]["Standard_Cost"] = (Object)0;
                    }

                    acdt[lnRow].EndEdit();
                }
            }
            // Clears the filter and sort so that abkp returns to its unfiltered, unsorted state
            // for the lines grid.
            abkp.RowFilter = "";
            abkp.Sort = "";
        }

        /// <summary>
        /// Switches to serial entry (abme 2) for abkp's current line. It stores the line's cost and
        /// Item_ID in abmv and abne and sets absq column defaults so that new serial rows carry
        /// item, location, order number, price and date. It then filters absq and clears
        /// serialDefaultsSet so that the next SetSerialDefaults or AddSerialRun applies the panel's
        /// values again.
        /// </summary>
        private void ShowSerialPanel()
        {
            abme = 2;
            AccPanel lpanelsFind = abpz;

            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.Restore);

            lpanelsFind.BringToFront();

            abmv = (double)abkp[this.BindingContext[abkp].Position]["Standard_Cost"];

            absn.Value = abrz.Value.Date;
            acbh.Value = System.DateTime.Today;
            acbg.Value = System.DateTime.Today;
            acbh.Focus();

            // abnc keeps the location from earlier use and falls back to FrmMain.pszLocation only
            // when empty. Unlike ShowSerialQuantityPanel, the line's own Location_ID is not read.
            if (String.IsNullOrEmpty(abnc))
            {
                abnc = FrmMain.pszLocation;
            }

            abne = abkp[this.BindingContext[abkp].Position]["Item_ID"].ToString().Trim();

            absq.Table.Columns["Item_ID"].DefaultValue = abne;
            absq.Table.Columns["Location_ID"].DefaultValue = abnc;
            absq.Table.Columns["PO_No"].DefaultValue = txtOrderNo.Text;
            absq.Table.Columns["Purchase_Price"].DefaultValue = abmv;
            absq.Table.Columns["Check_Cancel_Date"].DefaultValue = abrz.Value.Date;

            // absq then shows only rows whose Purchase_Order_ID equals the value in abne, with
            // single quotes doubled.
            absq.RowFilter = "Purchase_Order_ID='" + abne.Replace("'", "''") + "'";

            serialDefaultsSet = false;
        }

        /// <summary>
        /// Acts only on the first call after ShowSerialPanel. Later changes reach the defaults through SerialLocation_Changed,
        /// SerialDateCreated_Changed and SerialDateModified_Changed.
        /// </summary>
        private void SetSerialDefaults(object sender, System.EventArgs e)
        {
            bool lbReturnValue = serialDefaultsSet;

            if (!lbReturnValue)
            {
                serialDefaultsSet = true;

                // Unlike SerialLocation_Changed, this read of SelectedValue is not wrapped in
                // try/catch.
                absq.Table.Columns["Location_ID"].DefaultValue = absp.SelectedValue.ToString();

                absq.Table.Columns["Date_Created"].DefaultValue = acbh.Value.Date;

                absq.Table.Columns["Date_Modified"].DefaultValue = acbg.Value.Date;
            }
        }

        /// <summary>
        /// Runs only when CheckSerialsExist passes; otherwise the serial panel stays open. While
        /// adding or editing, the line's quantity becomes the number of serial rows left after
        /// clean-up, converted to base units for multi-unit items, and its cost and the order
        /// totals are recomputed.
        /// </summary>
        private void ConfirmSerials(object sender, System.EventArgs e)
        {
            if (CheckSerialsExist())
            {
                if (isAdding | isEditing)
                {
                    double lnValue = 0;
                    // The count is taken after CheckSerialsExist has removed blank and duplicate
                    // rows. Deleted rows no longer appear in the view under the default row-state
                    // filter.
                    lnValue = absq.Count;

                    double lnUnit;
                    int liPosition = this.BindingContext[abkp].Position;
                    if ((bool)abkp[liPosition]["HasMultiUnit"])
                    {
                        lnUnit = FrmMain.GetBaseUnit(abkp[liPosition]["Item_ID"].ToString(), abkp[liPosition]["Stock_Item_Unit"].ToString());
                        // Example: 24 serials with a base unit of 12 give a quantity of 2, rounded
                        // to FrmMain.piDecimal places.
                        lnValue = Convert.ToDouble(System.Math.Round(Convert.ToDecimal(lnValue / lnUnit), FrmMain.piDecimal, FrmMain.pMRound));
                    }

                    if (lnValue > 0)
                    {
                        // Example: a quantity of 2 at abmv 150 gives a TotalCost of 300.
                        abkp[liPosition]["TotalCost"] = System.Math.Round(lnValue * abmv, FrmMain.piDecimal, FrmMain.pMRound);
                    }
                    else
                    {
                        abkp[liPosition]["TotalCost"] = 0;
                    }

                    abkp[liPosition]["Quantity"] = lnValue;
                    abkp[liPosition].EndEdit();
                    
                    CalculateTotals();
                }

                ShowLinesPanel();
            }
        }

        private bool CheckSerialsExist()
        {
            // Pushes any cell still being edited in the grid into absq so that the checks below
            // see it.
            acbo.CloseEditor(); acbo.UpdateCurrentRow();

            // Loops backwards so that deleting a row does not shift rows not yet visited.
            for (int i = absq.Count - 1; i >= 0; i--)
            {
                if ((string.IsNullOrEmpty((absq[i]["Item_No"].ToString().Trim()))))
                {
                    absq[i].Delete();
                }
            }

            bool lbResult = true;
            string lszItemKQ;
            string lszItem = "";
            string lszDocumentNo = "";
            if (absq.Count > 0)
            {
                lszDocumentNo = absq[absq.Count - 1]["Item_ID"].ToString().Trim();
                // After sorting, equal serials are adjacent. Scanning from the end deletes each
                // row equal to the last one kept, without a message, so A, B, B, C keeps one B.
                absq.Sort = "Item_No";
                for (int i = absq.Count - 1; i >= 0; i--)
                {
                    if (lszItem == absq[i]["Item_No"].ToString().Trim())
                    {
                        absq[i].Delete();
                    }
                    else
                    {
                        lszItem = absq[i]["Item_No"].ToString().Trim();
                    }
                }

                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                {
                    FrmMain.ConnectionStd.Open();
                }

                for (int i = 0; i < absq.Count; i++)
                {
                    lszItem = absq[i]["Item_No"].ToString().Trim();

                    // abiu is run once per remaining serial with its location. If the query fails,
                    // lszItemKQ stays "". A match with lszDocumentNo shows a message and fails the
                    // check, but the loop continues so every conflicting serial is reported.
                    abiu.Parameters["Item_No"].Value = lszItem;
                    abiu.Parameters["Location_ID"].Value = absq[i]["Location_ID"];

                    lszItemKQ = "";
                    try
                    {
                        lszItemKQ = (string)abiu.ExecuteScalar();
                    }
                    catch { }

                    if (lszDocumentNo == lszItemKQ)
                    {
                        MessageBox.Show(FrmMain.GetWord("hhi") + ": " + lszItem,
                        FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1);
                        lbResult = false;
                    }
                }

                // The connection is opened and closed only when at least one serial row remains.
                FrmMain.ConnectionStd.Close();
            }

            absq.Sort = "";

            return lbResult;
        }

        /// <summary>
        /// Generates a run of serial rows. It starts at absh's text and takes the count from absf,
        /// and each next serial comes from abkx.AddNumber. Both boxes must be non-empty. A
        /// non-numeric count makes TryParse yield 0, so no rows are added. absh ends holding the
        /// serial after the last one added, so a second click continues the run.
        /// </summary>
        private void AddSerialRun(object sender, System.EventArgs e)
        {
            if ((string.IsNullOrEmpty(absh.Text) | string.IsNullOrEmpty(absf.Text)))
            {
                return;
            }

            // Applies the same one-time defaults as SetSerialDefaults, so rows added here carry
            // the panel's location and dates even when SetSerialDefaults has not run yet.
            bool lbReturnValue = serialDefaultsSet;

            if (!lbReturnValue)
            {
                serialDefaultsSet = true;

                absq.Table.Columns["Location_ID"].DefaultValue = absp.SelectedValue.ToString();
                absq.Table.Columns["Date_Created"].DefaultValue = acbh.Value.Date;
                absq.Table.Columns["Date_Modified"].DefaultValue = acbg.Value.Date;
            }

            int lnCount = 0;
            int liPosition = 0;

            string lszItem = absh.Text;

            try
            {
                int.TryParse(absf.Text, out lnCount);
            }
            catch { }

            for (int i = 1; i <= lnCount; i++)
            {
                this.BindingContext[absq].AddNew();

                liPosition = this.BindingContext[absq].Position;

                absq[liPosition]["Item_No"] = lszItem;

                absq[liPosition].EndEdit();

                lszItem = abkx.AddNumber(lszItem);
            }

            // Outside add or edit mode, the bound manager is refreshed and the form is marked as
            // changed.
            if (!(isAdding | isEditing))
            {
                RefreshBoundManager();

                isChanged = true;
            }

            absh.Text = lszItem;
        }

        private void SerialLocation_Changed(object sender, System.EventArgs e)
        {
            // These handlers act only after the first SetSerialDefaults or AddSerialRun since
            // ShowSerialPanel. Before that, the first of those two calls reads the panel values
            // directly.
            if (serialDefaultsSet)
            {
                try
                {
                    // abnc is also updated, so the chosen location carries over to the next
                    // ShowSerialPanel, which only fills abnc when it is empty. A null
                    // SelectedValue throws here and is ignored.
                    abnc = absp.SelectedValue.ToString();
                    absq.Table.Columns["Location_ID"].DefaultValue = abnc;
                }
                catch { }
            }
        }

        private void SerialDateCreated_Changed(object sender, System.EventArgs e)
        {
            if (serialDefaultsSet)
            {
                absq.Table.Columns["Date_Created"].DefaultValue = acbh.Value.Date;
            }
        }

        private void SerialDateModified_Changed(object sender, System.EventArgs e)
        {
            if (serialDefaultsSet)
            {
                absq.Table.Columns["Date_Modified"].DefaultValue = acbg.Value.Date;
            }
        }

        /// <summary>
        /// Returns to the lines grid. The toolbar state depends on whether a record is being added
        /// or edited, and abme goes back to 0.
        /// </summary>
        private void ShowLinesPanel()
        {
            AccPanel lpanelsHistory = pnlLines;

            lpanelsHistory.BringToFront();

            if (isAdding | isEditing)
            {
                RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
            }
            else
            {
                RefreshToolbar(eRefreshToolbarText);
            }

            abme = 0;

            gvLines.Focus();
        }

        /// <summary>
        /// Reloads InventorySerialQ through abkb using the given value as the PO_No parameter. acak
        /// is detached from acap during the reload and reattached afterwards.
        /// </summary>
        private void LoadSerialQuantities(string pszInventory_ID)
        {
            acak.DataSource = null;
            try
            {
                // The table is cleared only when acap shows at least one row, so rows hidden by
                // its filter do not trigger a clear.
                if (acap.Count > 0)
                {
                    abql.InventorySerialQ.Clear();
                }
            }
            catch { }
            abkb.Parameters["PO_No"].Value = pszInventory_ID;
            try
            {
                abql.InventorySerialQ.Load(abkb.ExecuteReader());
            }
            catch { }
            acak.DataSource = acap;
            // AcceptChanges marks the loaded rows as Unchanged, so only later user edits count as
            // changes.
            abql.InventorySerialQ.AcceptChanges();
        }

        /// <summary>
        /// Opens the serial-with-quantity panel (abme 4) for abkp's current row. serialDefaultsSet is not reset
        /// here.
        /// </summary>
        private void ShowSerialQuantityPanel()
        {
            abme = 4;
            AccPanel lpanelsFind = acag;
            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.Restore);
            lpanelsFind.BringToFront();

            abmv = (double)abkp[this.BindingContext[abkp].Position]["Standard_Cost"];

            abne = abkp[this.BindingContext[abkp].Position]["Item_ID"].ToString();
            // Unlike ShowSerialPanel, the location comes from the line itself, with
            // FrmMain.pszLocation used only when it is empty.
            abnc = abkp[this.BindingContext[abkp].Position]["Location_ID"].ToString();

            if (String.IsNullOrEmpty(abnc))
            {
                abnc = FrmMain.pszLocation;
            }

            acap.Table.Columns["Item_ID"].DefaultValue = abne;
            acap.Table.Columns["Location_ID"].DefaultValue = abnc;
            acap.Table.Columns["PO_No"].DefaultValue = txtOrderNo.Text;

            acap.Table.Columns["Purchase_Price"].DefaultValue = abmv;

            acap.Table.Columns["Check_Cancel_Date"].DefaultValue = abrz.Value.Date;

            // acap then shows only rows whose Purchase_Order_ID equals abne, with single quotes
            // doubled.
            acap.RowFilter = "Purchase_Order_ID='" + abne.Replace("'", "''") + "'";
        }

        /// <summary>
        /// Runs only when CheckSerialQuantities passes. The line's quantity is the Quantity summary
        /// value of acal rather than a row count. It is converted to base units for multi-unit
        /// items, then priced with abmv.
        /// </summary>
        private void ConfirmSerialQuantities(object sender, System.EventArgs e)
        {
            if (CheckSerialQuantities())
            {
                if (isAdding | isEditing)
                {
                    double lnValue = 0;
                    double lnUnit;
                    int liPosition = this.BindingContext[abkp].Position;
                    try
                    {
                        // If the summary text does not parse, lnValue is 0. If the base unit is 0,
                        // the division gives Infinity, Convert.ToDecimal throws, and the catch
                        // keeps the unconverted sum.
                        double.TryParse(acal.Columns["Quantity"].SummaryItem.SummaryValue.ToString(), out lnValue);
                        if ((bool)abkp[liPosition]["HasMultiUnit"])
                        {
                            lnUnit = FrmMain.GetBaseUnit(abkp[liPosition]["Item_ID"].ToString(), abkp[liPosition]["Stock_Item_Unit"].ToString());
                            lnValue = Convert.ToDouble(System.Math.Round(Convert.ToDecimal(lnValue / lnUnit), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                    }
                    catch { }

                    // Unlike ConfirmSerials, any non-zero value is priced, including a negative one.
                    if (lnValue != 0)
                    {
                        abkp[liPosition]["TotalCost"] = System.Math.Round(lnValue * abmv, FrmMain.piDecimal, FrmMain.pMRound);
                    }
                    else
                    {
                        abkp[liPosition]["TotalCost"] = 0;
                    }

                    abkp[liPosition]["Quantity"] = lnValue;
                    abkp[liPosition].EndEdit();

                    CalculateTotals();
                }

                ShowLinesPanel();
            }
        }

        /// <summary>
        /// Removes rows with a blank serial or a zero or unparsable quantity. Unlike
        /// CheckSerialsExist, duplicate serials are reported and not deleted. Each remaining serial
        /// is then checked against the database through abka.
        /// </summary>
        private bool CheckSerialQuantities()
        {
            acal.CloseEditor(); acal.UpdateCurrentRow();

            double lnQty = 0;

            for (int i = acap.Count - 1; i >= 0; i--)
            {
                lnQty = 0;
                try
                {
                    lnQty = double.Parse(acap[i]["Quantity"].ToString());
                }
                catch { }

                // The non-short-circuit | evaluates both conditions. A row is removed if either
                // holds.
                if (string.IsNullOrEmpty((acap[i]["Item_No"].ToString().Trim())) | lnQty == 0)
                {
                    acap[i].Delete();
                }
            }

            bool result = true;
            string lszItemKQ;
            string lszItem = "";
            string lszDocumentNo = "";

            if (acap.Count > 0)
            {
                acap.Sort = "Item_No";
                // Here lszDocumentNo is read after sorting, so it comes from the last row in
                // Item_No order, whereas CheckSerialsExist reads it before sorting.
                lszDocumentNo = acap[acap.Count - 1]["Item_ID"].ToString().Trim();
                for (int i = acap.Count - 1; i >= 0; i--)
                {
                    // Each extra copy produces its own message, so B, B, B shows two messages and
                    // fails the check.
                    if (lszItem == acap[i]["Item_No"].ToString().Trim())
                    {
                        MessageBox.Show(FrmMain.GetWord("hhi") + ": " + lszItem,
                        FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1);
                        result = false;
                    }
                    else if (string.IsNullOrEmpty(acap[i]["Item_No"].ToString().Trim()))
                    {
                        this.BindingContext[acap].RemoveAt(i);
                    }
                    else
                    {
                        lszItem = acap[i]["Item_No"].ToString().Trim();
                    }
                }

                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                {
                    FrmMain.ConnectionStd.Open();
                }

                for (int i = 0; i < acap.Count; i++)
                {
                    lszItem = acap[i]["Item_No"].ToString().Trim();

                    abka.Parameters["Item_No"].Value = lszItem;
                    abka.Parameters["Location_ID"].Value = acap[i]["Location_ID"];

                    lszItemKQ = "";
                    try
                    {
                        // A failed query leaves lszItemKQ as "", and the loop goes on to check
                        // every serial.
                        lszItemKQ = (string)abka.ExecuteScalar();
                    }
                    catch { }

                    if (lszDocumentNo == lszItemKQ)
                    {
                        MessageBox.Show(FrmMain.GetWord("hhi") + ": " + lszItem,
                        FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1);
                        result = false;
                    }
                }

                // The connection is closed only in this branch, matching the open above. acap's
                // sort is reset in every case.
                FrmMain.ConnectionStd.Close();
            }

            acap.Sort = "";

            return result;
        }
    }
}
