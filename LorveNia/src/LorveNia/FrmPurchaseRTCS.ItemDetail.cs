/*
 * Keeps a document's line items (the rows of ods) consistent while they are edited in two grids,
 * and writes them out through parameterized commands. Insert writes one header row per distinct
 * DocCode and GetDetail writes one detail row per visible line; both run their command only while
 * pbCreate is true. CalculateTotalPurchase turns each line's Amount, C2 percentage, C3 amount and
 * VatRate into a net total under the discount-before or discount-after VAT mode and the checkBox1
 * VAT mode. CellValueChanging sets pbCellChanged, and the *_Changed handlers act only while it is
 * set and clear it afterwards, so each edit is applied once. Edits made outside add or edit mode
 * first switch the form into edit mode through Transaction_Edit or pbEdit.
 */
using System;
using System.Collections;
using System.Data.Odbc;
using System.Drawing;
using System.Drawing.Printing;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraCharts;
using DevExpress.XtraNavBar;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.Utils.Drawing;
using static LorveNia.LorveNiaEnum;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPivotGrid.Data;
using System.Xml.Serialization;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraReports.UI;
using System.Security.Principal;
using DevExpress.XtraGauges.Core.Model;

namespace LorveNia
{
    public partial class FrmPurchaseRTCS : MDIForm
    {
        /// <summary>
        /// Walks every row the ods view shows under its current filter and binds that row's columns
        /// to cmdInsert. DocDate, UserID, the timestamp and the two currency arguments are the same
        /// for every row, while C0, C4 and AmountOther are always written as false or 0. The
        /// parameters are filled even when pbCreate is false, but the command then is not run.
        /// </summary>
        void GetDetail(string pCurrencyCode, string pCurrencyRate)
        {
            for (int i = 0; i < ods.Count; i++)
            {                
                cmdInsert.Parameters["UserID"].Value = FrmMain.psEmployee_id;
                cmdInsert.Parameters["Amount"].Value = ods[i]["Amount"];
                cmdInsert.Parameters["Row"].Value = ods[i]["Row"];
                cmdInsert.Parameters["Document"].Value = ods[i]["Document"];
                cmdInsert.Parameters["C2"].Value = ods[i]["C2"];  
                cmdInsert.Parameters["C3"].Value = ods[i]["C3"];
                cmdInsert.Parameters["AmountSys"].Value = ods[i]["AmountSys"];
                cmdInsert.Parameters["ItemCode"].Value = ods[i]["ItemCode"];
                cmdInsert.Parameters["WhCode"].Value = ods[i]["WhCode"];
                cmdInsert.Parameters["AdvID"].Value = ods[i]["AdvID"];
                cmdInsert.Parameters["CustomerID"].Value = ods[i]["CustomerID"];
                cmdInsert.Parameters["DocDate"].Value = dptSRTDate.Value.Date;
                cmdInsert.Parameters["CurrencyCode"].Value = pCurrencyCode;
                cmdInsert.Parameters["C0"].Value = false;
                cmdInsert.Parameters["Qty"].Value = ods[i]["Qty"];
                cmdInsert.Parameters["QtyShow"].Value = ods[i]["QtyShow"];
                cmdInsert.Parameters["C6"].Value = ods[i]["C6"];
                cmdInsert.Parameters["C4"].Value = 0;
                cmdInsert.Parameters["C7"].Value = ods[i]["C7"];
                cmdInsert.Parameters["CurrencyRate"].Value = pCurrencyRate;
                cmdInsert.Parameters["AmountOther"].Value = 0;
                cmdInsert.Parameters["VatRate"].Value = ods[i]["VatRate"];
                cmdInsert.Parameters["VatAmount"].Value = ods[i]["VatAmount"];
                cmdInsert.Parameters["Unit"].Value = ods[i]["Unit"];
                cmdInsert.Parameters["C1"].Value = ods[i]["C1"];
                cmdInsert.Parameters["Cost"].Value = ods[i]["Cost"];
                cmdInsert.Parameters["Type"].Value = ods[i]["Type"];
                cmdInsert.Parameters["Voucher"].Value = ods[i]["Voucher"];
                cmdInsert.Parameters["TaxCode"].Value = ods[i]["TaxCode"];
                cmdInsert.Parameters["DocCode"].Value = ods[i]["DocCode"];
                cmdInsert.Parameters["ItemCodeAdd"].Value = ods[i]["ItemCodeAdd"];
                cmdInsert.Parameters["TransactionTimeStamp"].Value = FrmMain.pdTimeStamp;

                // Each row's failure is reported through Catch and the loop goes on, so one bad
                // row does not stop the rows after it.
                try
                {
                    if (pbCreate == true)
                        cmdInsert.ExecuteNonQuery();
                }
                catch (Exception exp) { Catch(exp.Message); }
            }            
        }

        /// <summary>
        /// Takes the next "PRT" number and saves it as the last used number at once, so the number
        /// counts as used even if the document is never saved.
        /// </summary>
        private void btnGetNewNumber_Click(object sender, EventArgs e)
        {
            txtDocNoSR.Text = oGeneralPurpose.GetNewNumberDep("PRT", "PRT");
            oGeneralPurpose.SaveLastNumberDep("PRT", "PRT", txtDocNoSR.Text);

            // A view-mode form is switched into edit mode, because the document number has
            // changed.
            if (pbAddNew == false && pbEdit == false)
                Transaction_Edit();
        }

        /// <summary>
        /// Writes one header row for each distinct DocCode among the lines, using cmdInsertH inside
        /// the shared FrmMain transaction.
        /// </summary>
        void Insert()
        {
            cmdInsertH.Transaction = FrmMain.pTransaction;

            ArrayList adsDocCode = new ArrayList();

            // The filter is cleared first so that GetDistinct sees every line, not only those left
            // visible by an earlier filter.
            ods.RowFilter = "";
            FrmMain.GetDistinct(ods, "DocCode", adsDocCode);

            string sDocCode = "";
            for (int i = 0; i <= adsDocCode.Count - 1; i++)
            {
                sDocCode = adsDocCode[i].ToString();

                // Single quotes are doubled so that a DocCode such as O'Neil still forms a valid
                // RowFilter expression.
                ods.RowFilter = "DocCode='" + sDocCode.Replace("'", "''") + "'";

                // The filter narrows ods to this DocCode, so ods[0] is that group's first line and
                // CalculateTotalPurchase totals only that group's lines. In add or edit mode the
                // call also writes C3 and VatAmount back to those lines.
                cmdInsertH.Parameters["@Voucher"].Value = ods[0]["Voucher"].ToString(); 
                cmdInsertH.Parameters["@DocCode"].Value = sDocCode;
                cmdInsertH.Parameters["@InvoiceSum"].Value = CalculateTotalPurchase();
                cmdInsertH.Parameters["@DocDate"].Value = dptSRTDate.Value.Date;
                cmdInsertH.Parameters["TransactionTimeStamp"].Value = FrmMain.pdTimeStamp;

                try
                {
                    if (pbCreate == true)
                        cmdInsertH.ExecuteNonQuery();
                }
                catch (Exception exp) { Catch(exp.Message); }
            }

            // The filter is reset so that later code sees every line again.
            ods.RowFilter = "";
        }

        /// <summary>
        /// Returns the net total of the lines the ods view shows. Lines with a zero or unreadable
        /// Amount are skipped. With checkBox1 checked VAT is added on top of the amount; unchecked,
        /// VAT is treated as already included in it and is only taken back out.
        /// </summary>
        double CalculateTotalPurchase()
        {
            int iLast = this.BindingContext[ods].Count - 1;
            double dTotal = 0;
            double dTotalDiscount = 0;
            double dTotalVat = 0;
            double dAmount, dBase, dPercent, dDiscount, dVat, dVatRate;

            if (iLast != -1)
            {
                for (int i = 0; i <= iLast; i++)
                {
                    dAmount = 0;
                    dPercent = 0;
                    dDiscount = 0;
                    dVat = 0;
                    dVatRate = 0;

                    // A DBNull or a non-double value makes the cast throw, and the field then
                    // stays 0.
                    try { dAmount = (double)ods[i]["Amount"]; } catch { }
                    try { dPercent = (double)ods[i]["C2"]; } catch { }
                    try { dVatRate = (double)ods[i]["VatRate"]; } catch { }

                    if (dAmount == 0) continue;

                    dTotal += dAmount;
                    // Discount after VAT, with checkBox1 checked: Amount 100, VatRate 10 and C2 5
                    // give VAT 10, base 110, discount 5.5, and a line total of 100 - 5.5 + 10 =
                    // 104.5.
                    if (chkDiscountAfterVat.Checked)
                    {
                        if (dVatRate != 0)
                        {
                            if (checkBox1.Checked)
                                dVat = Convert.ToDouble(Math.Round(Convert.ToDecimal(dAmount * dVatRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
                            else
                                dVat = Convert.ToDouble(Math.Round(Convert.ToDecimal(dAmount - dAmount / (1 + dVatRate / 100)), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                        dTotalVat += dVat;

                        if (checkBox1.Checked)
                            dBase = dAmount + dVat;
                        else
                            dBase = dAmount;

                        // A nonzero percentage in C2 takes priority, and the fixed amount in C3 is
                        // used only when C2 is 0.
                        if (dPercent != 0)
                            dDiscount = Convert.ToDouble(Math.Round(Convert.ToDecimal(dBase * dPercent / 100), FrmMain.piDecimal, FrmMain.pMRound));
                        else
                        {
                            try { dDiscount = (double)ods[i]["C3"]; } catch { }
                        }
                        dTotalDiscount += dDiscount;

                        // The computed discount and VAT are written back only while the document
                        // is being added or edited, and only in this discount-after-VAT branch.
                        if (pbAddNew == true || pbEdit == true)
                        {
                            if (dPercent != 0)
                                ods[i]["C3"] = dDiscount;
                            ods[i]["VatAmount"] = dVat;
                            ods[i].EndEdit();
                        }
                    }
                    else
                    {
                        // Discount before VAT, with checkBox1 checked: Amount 100, C2 5 and
                        // VatRate 10 give discount 5, VAT (100 - 5) * 10 / 100 = 9.5, and a line
                        // total of 104.5.
                        if (dPercent != 0)
                            dDiscount = Convert.ToDouble(Math.Round(Convert.ToDecimal(dAmount * dPercent / 100), FrmMain.piDecimal, FrmMain.pMRound));
                        else
                        {
                            try { dDiscount = (double)ods[i]["C3"]; } catch { }
                        }
                        dTotalDiscount += dDiscount;

                        if (dVatRate != 0)
                        {
                            if (checkBox1.Checked)
                                dVat = Convert.ToDouble(Math.Round(Convert.ToDecimal((dAmount - dDiscount) * dVatRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
                            else
                            {
                                dBase = dAmount - dDiscount;
                                dVat = Math.Round(dBase - dBase / (1 + dVatRate / 100), FrmMain.piDecimal, FrmMain.pMRound);
                            }
                        }
                        dTotalVat += dVat;
                    }
                }
            }

            // With VAT by document, the summed line VAT is thrown away and recomputed once on the
            // net total, using the VatRate of the row currently selected in dvTaxCode. If that
            // rate can't be read, it counts as 0 and so does the VAT.
            if (chkVatByDocument.Checked)
            {
                dVatRate = 0;
                try { dVatRate = (double)dvTaxCode[this.BindingContext[dvTaxCode].Position]["VatRate"]; } catch { }

                if (checkBox1.Checked)
                    dTotalVat = Convert.ToDouble(Math.Round(Convert.ToDecimal((dTotal - dTotalDiscount) * dVatRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
                else
                {
                    dBase = dTotal - dTotalDiscount;
                    dTotalVat = Math.Round(dBase - dBase / (1 + dVatRate / 100), FrmMain.piDecimal, FrmMain.pMRound);
                }
            }

            // Only the VAT-on-top mode adds VAT to the result, because in the other mode it is
            // already inside the amounts.
            if (checkBox1.Checked)
                dTotal = dTotal - dTotalDiscount + dTotalVat;
            else
                dTotal -= dTotalDiscount;

            return dTotal;
        }

        void btnTXLotSR_Click(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            FrmTransactionLot_Finished();
        }

        /// <summary>
        /// Picks the unit list for the focused line and opens the unit popup over the focused cell
        /// of whichever grid tab is active.
        /// </summary>
        private void FrmTransactionLot_Finished()
        {
            int pi = this.BindingContext[ods].Position;
            // With no current row there is nothing to choose a unit for.
            if (pi == -1) return;

            // C1 is cast straight to bool, so it must hold a boolean for this line to work.
            bool bIsLot = (bool)ods[pi]["C1"];
            if (bIsLot == true)
            {
                string sItemCode = ods[pi]["ItemCode"].ToString();
                // ad refers to the same list as adsUnitCode, so the call fills the list that is
                // then bound as the data source.
                ArrayList ad = adsUnitCode;
                FrmMain.SetDataGridComboUnitSetMany(sItemCode, ad);
                popupContainerControlUnit.GridLookup.DataSource = adsUnitCode;
            }
            else
            {
                string sType = ods[pi]["Type"].ToString().Trim();
                if (sType == "I" || sType == "A")
                {
                    LoadUnitCodeSet();
                    popupContainerControlUnit.GridLookup.DataSource = adsUnitCodeSet;
                }
                else
                {
                    adsUnitCodeUN.Clear();
                    FrmMain.SetComboBoxDataUN(ods[pi]["Unit"].ToString(), adsUnitCodeUN);
                    popupContainerControlUnit.GridLookup.DataSource = adsUnitCodeUN;
                }
            }

            Rectangle r;
            // Tab 0 holds gdvItemDetailSR and any other tab holds gdvDetailEvenCountSR, so the
            // anchor rectangle comes from the grid the user sees.
            if (tabItemDetailSR.SelectedTabPageIndex == 0)
                r = FrmMain.GetCellRect(gdvItemDetailSR, gdvItemDetailSR.FocusedRowHandle, gdvItemDetailSR.FocusedColumn);
            else
                r = FrmMain.GetCellRect(gdvDetailEvenCountSR, gdvDetailEvenCountSR.FocusedRowHandle, gdvDetailEvenCountSR.FocusedColumn);

            popupUnit.Show(gdcItemDetailSR, r);
        }

        void gridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyValue 13 matches Keys.Enter and commits the chosen unit, and 115 matches Keys.F4
            // and closes the popup without changing the cell.
            switch (e.KeyValue)
            {
                case 13:
                    CommitGridLookup1Value();
                    break;
                case 115:
                    popupUnit.Close();
                    gdvItemDetailSR.Focus();
                    break;
                default:
                    break;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            CommitGridLookup1Value();
        }

        /// <summary>
        /// Copies the value of the focused lookup row into the Unit column of the active tab's
        /// grid, closes the popup and puts focus back on that Unit cell.
        /// </summary>
        void CommitGridLookup1Value()
        {
            if (tabItemDetailSR.SelectedTabPageIndex == 0)
            {
                GridView view = gdvItemDetailSR;
                DevExpress.XtraGrid.Columns.GridColumn column = gcmUnit;
                object val = popupContainerControlUnit.ViewLookup.GetFocusedRowCellValue(popupContainerControlUnit.ColumnLookup);

                view.SetFocusedRowCellValue(column, val);
                popupUnit.Close();
                gdvItemDetailSR.Focus();
                gdvItemDetailSR.FocusedColumn = gcmUnit;
            }
            else
            {
                object val = popupContainerControlUnit.ViewLookup.GetFocusedRowCellValue(popupContainerControlUnit.ColumnLookup);

                gdvDetailEvenCountSR.SetFocusedRowCellValue(gcmUnitEvenCountSR, val);
                popupUnit.Close();
                gdvDetailEvenCountSR.Focus();
                gdvDetailEvenCountSR.FocusedColumn = gcmUnitEvenCountSR;
            }

            // A unit chosen while viewing switches the form into edit mode and marks the document
            // as changed.
            if (pbAddNew == false && pbEdit == false)
            {
                Transaction_Edit();
                bIsChangeDocument = true;
            }
        }

        private void SetItemDetailEnabled(bool bEnabled)
        {
            gdcItemDetailSR.Enabled = bEnabled;
        }

        /// <summary>
        /// Colours only the focused row's quantity cell, by the Type of the line at piCurrentRow: H
        /// light blue, C light gray, S or A light green.
        /// </summary>
        void gdvItemDetail_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;
            string sType = "";
            // Type is read before the early returns, and a bad piCurrentRow leaves it empty, so no
            // colour is applied.
            try
            {
                sType = ods[piCurrentRow]["Type"].ToString();
            }
            catch { }

            if (e.RowHandle != view.FocusedRowHandle) return;
            if (e.Column.Name != gcmQtySR.Name) return;

            if (sType == "H")
                e.Appearance.BackColor = Color.LightBlue;
            else if (sType == "C")
                e.Appearance.BackColor = Color.LightGray;
            else if (sType == "S" || sType == "A")
                e.Appearance.BackColor = Color.LightGreen;
        }

        /// <summary>
        /// Sets pbCellChanged, which the *_Changed handlers need before they will act. This event
        /// must therefore come before them for an edit to take effect.
        /// </summary>
        void gdvItemDetail_CellValueChanging(object sender, EventArgs e)
        {
            if (pbAddNew == false && pbEdit == false)
            {
                Transaction_Edit();
                bIsChangeDocument = true;
            }
            pbCellChanged = true;
        }

        void Control_Changed(object sender, EventArgs e)
        {
            if (pbAddNew == false && pbEdit == false)
            {
                Transaction_Edit();
                bIsChangeDocument = true;
            }
        }

        /// <summary>
        /// Unlike Control_Changed, this sets pbEdit directly and does not call Transaction_Edit.
        /// </summary>
        void Control_SetEdit(object sender, EventArgs e)
        {
            if (pbAddNew == false && pbEdit == false)
            {
                pbEdit = true;
                bIsChangeDocument = true;
            }
        }

        /// <summary>
        /// Jumps to the inventory tab (index 2) with the toolbar disabled, and moves dvInventory to
        /// the current line's ItemCode. It does nothing when inventory is off, when there are no
        /// lines, when the ItemCode is blank or when the grid has no focused row.
        /// </summary>
        private void ShowInventoryItem_Click(object sender, EventArgs e)
        {
            if (FrmMain.pbIsInventory == false) return;
            if (ods.Count <= 0) return;

            string sItemCode = ods[this.BindingContext[ods].Position]["ItemCode"].ToString().Trim();
            if (string.IsNullOrEmpty(sItemCode)) return;
            if (gdvItemDetailSR.GetFocusedDataRow() == null) return;

            tabMain.SelectedIndex = 2;
            RefreshToolbar(RefreshToolbarText.DisableAll);
            // DataView.Find looks up the view's sort key and returns -1 when the ItemCode is not
            // found.
            this.BindingContext[dvInventory].Position = dvInventory.Find(sItemCode);
        }

        void Qty_Changed(object sender, EventArgs e)
        {
            bool bParse = true;
            double dQty = 0;
            double dQtyShow = 0;
            double dRate = 0;
            double dCost = 0;

            if (pbCellChanged == false) return;

            string sValue = "";
            // The value being edited comes first, and the cell's display text is used when the
            // editor has no value.
            try { sValue = gdvItemDetailSR.EditingValue.ToString(); } catch { }
            if (string.IsNullOrEmpty(sValue))
                sValue = gdvItemDetailSR.GetFocusedRowCellDisplayText(gcmQtySR);

            int pi = piCurrentRow;
            // TryParse does not throw, so text that can't be parsed leaves dQty at 0 and takes the
            // branch that sets Qty and Amount to 0.
            try { double.TryParse(sValue, out dQty); } catch { bParse = false; }
            try { dCost = (double)ods[pi].Row["Cost"]; } catch { }
            try { dQtyShow = (double)ods[pi].Row["QtyShow"]; } catch { }

            if (bParse && dQty != 0)
            {
                if (pi != -1)
                {
                    ods[pi].Row["Qty"] = dQty;
                    if (dCost != 0)
                        ods[pi].Row["Amount"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(dQty * dCost), FrmMain.piDecimal, FrmMain.pMRound));

                    string sType = ods[pi].Row["Type"].ToString().Trim();
                    if ((sType == "I" || sType == "A") && dQtyShow == 0)
                    {
                        int iUnit = dvInventoryUnit.Find(ods[pi].Row["ItemCode"].ToString());
                        if (iUnit != -1)
                        {
                            try { dRate = (double)dvInventoryUnit[iUnit]["Rate"]; } catch { }
                            if (dRate != 0)
                            {
                                // When the line's Unit is the unit stored with the rate, QtyShow =
                                // Qty * Rate, for example 2 * 12 = 24. Otherwise QtyShow = Qty /
                                // Rate, for example 24 / 12 = 2.
                                if (ods[pi]["Unit"].ToString().Trim() == dvInventoryUnit[iUnit]["Unit"].ToString().Trim())
                                    ods[pi].Row["QtyShow"] = Math.Round(dQty * dRate, 5);
                                else
                                    ods[pi].Row["QtyShow"] = Math.Round(dQty / dRate, 5);
                            }
                        }
                    }
                }
            }
            else
            {
                ods[pi].Row["Qty"] = 0;
                ods[pi].Row["Amount"] = 0;
            }

            // The edit is committed and the summary recomputed only when the quantity column is
            // not at visible index 0.
            if (gcmQtySR.VisibleIndex != 0)
            {
                ods[pi].EndEdit();
                CalculateSummary();
            }
            pbCellChanged = false;
        }

        /// <summary>
        /// The inverse of Qty_Changed. An edited QtyShow sets Qty, C7 and Amount from the unit
        /// rate, but only while Qty is still 0 and the form is in add or edit mode.
        /// </summary>
        void QtyShow_Changed(object sender, EventArgs e)
        {
            bool bParse = true;
            double dQty = 0;
            double dQtyShow = 0;
            double dRate = 0;
            double dCost = 0;

            if ((pbAddNew == false && pbEdit == false) || pbCellChanged == false) return;

            string sValue = "";
            try { sValue = gdvItemDetailSR.EditingValue.ToString(); } catch { }
            if (string.IsNullOrEmpty(sValue))
                sValue = gdvItemDetailSR.GetFocusedRowCellDisplayText(gcmQtyShowSR);

            int pi = piCurrentRow;
            try { double.TryParse(sValue, out dQtyShow); } catch { bParse = false; }
            try { dQty = (double)ods[pi].Row["Qty"]; } catch { }
            try { dCost = (double)ods[pi].Row["Cost"]; } catch { }

            // An existing nonzero Qty is kept, and only QtyShow is left unchanged in that case,
            // since nothing is stored when this condition fails.
            if (bParse && dQtyShow != 0 && dQty == 0 && pi != -1)
            {
                string sType = ods[pi].Row["Type"].ToString().Trim();
                if (sType == "I" || sType == "A")
                {
                    int iUnit = dvInventoryUnit.Find(ods[pi].Row["ItemCode"].ToString());
                    if (iUnit != -1)
                    {
                        try { dRate = (double)dvInventoryUnit[iUnit]["Rate"]; } catch { }
                        if (dRate != 0)
                        {
                            // The reverse conversion: a matching unit gives Qty = QtyShow / Rate,
                            // for example 24 / 12 = 2, and any other unit gives QtyShow * Rate.
                            if (ods[pi]["Unit"].ToString().Trim() == dvInventoryUnit[iUnit]["Unit"].ToString().Trim())
                                dQty = Math.Round(dQtyShow / dRate, 5);
                            else
                                dQty = Math.Round(dQtyShow * dRate, 5);
                        }
                        ods[pi].Row["Qty"] = dQty;
                        ods[pi].Row["C7"] = dQty;
                        if (dCost != 0)
                            ods[pi].Row["Amount"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(dQty * dCost), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                }
                ods[pi].Row["QtyShow"] = dQtyShow;
                ods[pi].EndEdit();
                CalculateSummary();
            }
            pbCellChanged = false;
        }

        /// <summary>
        /// Stores an edited Cost on the current binding position, then recomputes Amount from Qty
        /// and refreshes the summary. A zero or unparsable Cost sets Amount to 0.
        /// </summary>
        void Cost_Changed(object sender, EventArgs e)
        {
            bool bParse = true;
            double dQty = 0;
            double dCost = 0;

            if ((pbAddNew == false && pbEdit == false) || pbCellChanged == false) return;

            string sValue = "";
            try { sValue = gdvItemDetailSR.EditingValue.ToString(); } catch { }
            if (string.IsNullOrEmpty(sValue))
                sValue = gdvItemDetailSR.GetFocusedRowCellDisplayText(gcmCostSR);

            int pi = this.BindingContext[ods].Position;
            try { double.TryParse(sValue, out dCost); } catch { bParse = false; }
            try { dQty = (double)ods[pi].Row["Qty"]; } catch { }

            if (bParse && dCost != 0)
            {
                if (pi != -1)
                {
                    ods[pi].Row["Cost"] = dCost;
                    // With Qty still 0, Amount is left unchanged, though Cost is stored.
                    if (dQty != 0)
                        ods[pi].Row["Amount"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(dQty * dCost), FrmMain.piDecimal, FrmMain.pMRound));
                }
            }
            else
            {
                ods[pi].Row["Amount"] = 0;
            }

            ods[pi].EndEdit();
            CalculateSummary();
            pbCellChanged = false;
        }

        /// <summary>
        /// Both grids use the same update. Each handler reads its own grid's editor value, or the
        /// display text of its discount percent column when the editor has none.
        /// </summary>
        void DiscountPercent_Changed(object sender, EventArgs e)
        {
            string sValue = "";
            try { sValue = gdvItemDetailSR.EditingValue.ToString(); } catch { }
            if (string.IsNullOrEmpty(sValue))
                sValue = gdvItemDetailSR.GetFocusedRowCellDisplayText(gcmDiscountPercentSR);

            UpdateDiscountPercent(sValue);
        }

        void DiscountPercentEvenCount_Changed(object sender, EventArgs e)
        {
            string sValue = "";
            try { sValue = gdvDetailEvenCountSR.EditingValue.ToString(); } catch { }
            if (string.IsNullOrEmpty(sValue))
                sValue = gdvDetailEvenCountSR.GetFocusedRowCellDisplayText(gcmDiscountPercentEvenCountSR);

            UpdateDiscountPercent(sValue);
        }

        /// <summary>
        /// Stores the parsed percentage in C2 for the current binding position. CalculateSummary
        /// then derives the discount from it, because a nonzero C2 overrides C3.
        /// </summary>
        void UpdateDiscountPercent(string sValue)
        {
            bool bParse = true;
            double dPercent = 0;

            if ((pbAddNew == false && pbEdit == false) || pbCellChanged == false) return;

            int pi = this.BindingContext[ods].Position;
            // Here bParse takes the TryParse result, so text that can't be parsed leaves C2
            // unchanged.
            try { bParse = double.TryParse(sValue, out dPercent); } catch { bParse = false; }

            if (bParse)
            {
                ods[pi].Row["C2"] = dPercent;
                ods[pi].EndEdit();
                CalculateSummary();
            }
            pbCellChanged = false;
        }

        void DiscountAmount_Changed(object sender, EventArgs e)
        {
            string sValue = "";
            try { sValue = gdvItemDetailSR.EditingValue.ToString(); } catch { }
            if (string.IsNullOrEmpty(sValue))
                sValue = gdvItemDetailSR.GetFocusedRowCellDisplayText(gcmDiscountAmountSR);

            UpdateDiscountAmount(sValue);
        }

        void DiscountAmountEvenCount_Changed(object sender, EventArgs e)
        {
            string sValue = "";
            try { sValue = gdvDetailEvenCountSR.EditingValue.ToString(); } catch { }
            if (string.IsNullOrEmpty(sValue))
                sValue = gdvDetailEvenCountSR.GetFocusedRowCellDisplayText(gcmDiscountAmountEvenCountSR);

            UpdateDiscountAmount(sValue);
        }

        /// <summary>
        /// Stores a typed discount amount in C3. Unlike UpdateDiscountPercent, it runs without
        /// checking add or edit mode or pbCellChanged.
        /// </summary>
        void UpdateDiscountAmount(string sValue)
        {
            bool bParse = true;
            double dAmount = 0;
            double dDiscount = 0;
            double dPercent = 0;

            int pi = this.BindingContext[ods].Position;
            try { bParse = double.TryParse(sValue, out dDiscount); } catch { bParse = false; }

            if (bParse)
            {
                try { dPercent = (double)ods[pi].Row["C2"]; } catch { }
                try { dAmount = (double)ods[pi].Row["Amount"]; } catch { }

                // C2 is cleared when it no longer yields the typed amount, so that C3 is used.
                // With C2 = 5 and Amount 200, typing 10 keeps C2, while typing 12 resets C2 to 0.
                if (Math.Round(dPercent / 100 * dAmount, 2) != dDiscount)
                    ods[pi].Row["C2"] = 0;

                ods[pi].Row["C3"] = dDiscount;
                ods[pi].EndEdit();
                CalculateSummary();
            }
            pbCellChanged = false;
        }

        /// <summary>
        /// Reads the VAT cell from gdvItemDetailSR and hands the text to UpdateVat, while
        /// VatEvenCount_Changed does the same for the other grid.
        /// </summary>
        void Vat_Changed(object sender, EventArgs e)
        {
            string sValue = "";
            try { sValue = gdvItemDetailSR.EditingValue.ToString(); } catch { }
            if (string.IsNullOrEmpty(sValue))
                sValue = gdvItemDetailSR.GetFocusedRowCellDisplayText(gcmVatSR);

            UpdateVat(sValue);
        }

        void VatEvenCount_Changed(object sender, EventArgs e)
        {
            string sValue = "";
            try { sValue = gdvDetailEvenCountSR.EditingValue.ToString(); } catch { }
            if (string.IsNullOrEmpty(sValue))
                sValue = gdvDetailEvenCountSR.GetFocusedRowCellDisplayText(gcmVatEvenCountSR);

            UpdateVat(sValue);
        }
    }
}
