/*
 * Keeps the sales invoice detail grid and its side panels in step with what the user edits. It
 * fills the search filter lists and spreads header distribution or tax amounts over the detail
 * lines. It loads, totals and saves the bank payment rows, opens a unit or discount picker over
 * the focused cell, and recalculates line amounts when quantity, sub-quantity, price or discount
 * cells change. The cell handlers follow one path: read the editor value (or the cell's display
 * text), write into the dvSalesInvoiceDTL row, call EndEdit, then Cal_Tax. Shared flags control
 * this: bAddMode and bEditMode decide whether an edit recalculates header totals and sets
 * bModified. bCellChanged, set by Detail_ValueChanged and cleared by each cell handler, lets a
 * handler act once per change.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.OleDb;
using DialogResult = System.Windows.Forms.DialogResult;

using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns.Implementation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.Data.Summary;
using DevExpress.XtraEditors.Controls;
using System.Reflection;

//Export
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraReports.UI;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraPivotGrid;
using TextBox = System.Windows.Forms.TextBox;
using ComboBox = System.Windows.Forms.ComboBox;
using LabelControl = DevExpress.XtraEditors.LabelControl;
using LorveNia;

namespace LorveNia
{
    public partial class FrmSalesInvoiceC : MDIForm
    {

        /// <summary>
        /// Acts only when the first search type is chosen and the search combo has a selection. It
        /// rebuilds arrFilter, rebinds the combo and reselects by FindString, a prefix match that
        /// gives -1 (no selection) when nothing starts with text.
        /// </summary>
        private void SelectFilterItem(string text)
        {
            if (cboSearchType.SelectedIndex != 0)
                return;
            if (cboSearch.SelectedIndex == -1)
                return;
            FillFilterList(false);
            cboSearch.DataSource = arrFilter;
            cboSearch.SelectedIndex = cboSearch.FindString(text);
        }

        /// <summary>
        /// Builds arrFilter as the Area entries followed by the Zone entries. arrFilterType gets
        /// one MiscTable per entry, tagged with its source table and description. With keepList
        /// true nothing is cleared first, so the new entries are appended to what the lists already
        /// hold.
        /// </summary>
        private void FillFilterList(bool keepList)
        {
            if (!keepList)
            {
                // The combo is bound to a copy of the current list before the lists are cleared.
                // The clears below therefore act on lists the combo is no longer showing.
                ArrayList arrOld = (ArrayList)arrFilter.Clone();
                cboSearch.DataSource = arrOld;
                arrFilterType.Clear();
                arrFilter.Clear();
                arrFilter2.Clear();
            }
            // After this call arrFilter is read as MiscTable items, and each one is recorded in
            // arrFilterType under the Area table.
            libMain.SetComboBoxRep(edMiscTable.Area, arrFilter);
            MiscTable misc = new MiscTable();
            for (int i = 0; (i < arrFilter.Count); i = (i + 1))
            {
                misc = (MiscTable)arrFilter[i];
                arrFilterType.Add(new MiscTable(edMiscTable.Area, misc.Description));
            }
            // Zone entries are appended to arrFilter after the Area ones, so both lists line up
            // index for index. For example, 3 Area and 2 Zone entries give 5 items in each, with
            // indexes 3 and 4 being Zone.
            libMain.SetComboBoxRep(edMiscTable.Zone, arrFilter2);
            for (int j = 0; (j < arrFilter2.Count); j = (j + 1))
            {
                misc = (MiscTable)arrFilter2[j];
                arrFilterType.Add(new MiscTable(edMiscTable.Zone, misc.Description));
                arrFilter.Add(misc);
            }
            // From here arrFilter2 holds the combined Area-plus-Zone list, not only the Zone
            // entries, and the filter type resets to Area.
            arrFilter2 = (ArrayList)arrFilter.Clone();
            sFilterType = edMiscTable.Area;
        }

        /// <summary>
        /// Switches off grid drawing and snap-to-grid on the report open in the end-user designer,
        /// setting both through TypeDescriptor property descriptors.
        /// </summary>
        private void ReportDesigner_DesignerLoaded(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e)
        {
            DevExpress.XtraReports.UserDesigner.XRDesignPanel panel = e.DesignerHost.GetService(typeof(DevExpress.XtraReports.UserDesigner.XRDesignPanel)) as DevExpress.XtraReports.UserDesigner.XRDesignPanel;
            PropertyDescriptor property = TypeDescriptor.GetProperties(panel.Report)["DrawGrid"];
            property.SetValue(panel.Report, false);
            property = TypeDescriptor.GetProperties(panel.Report)["SnapToGrid"];
            property.SetValue(panel.Report, false);
        }

        /// <summary>
        /// Spreads the amount in txtDistAmt over the detail rows in proportion to each row's
        /// AmtBalStk, storing each share in TaxAmt and zeroing FOCQty. It runs only while
        /// bDistAmtChanged is set and the amount is positive, and clears the flag afterwards.
        /// Example: 100 spread over 30, 30 and 40 gives 30 and 30, and the last row takes 100 - 60
        /// = 40, so the rounded shares add up to the entered amount.
        /// </summary>
        private void DistAmt_Changed(object sender, System.EventArgs e)
        {
            if (!bDistAmtChanged)
                return;
            double dAmt = 0;
            try
            {
                // TryParse leaves 0 for unreadable text, so nothing is spread.
                double.TryParse(txtDistAmt.Text, out dAmt);
            }
            catch { }


            double totalIDAmt = 0;
            if (dAmt > 0)
            {
                double IDAmt;
                double TaxAmt = 0;
                double TotIDAmt = 0;
                // The first pass totals every nonzero AmtBalStk. A cell that is not a double
                // throws on the cast and counts as 0.
                for (int i = 0; i < dvSalesInvoiceDTL.Count; i++)
                {
                    IDAmt = 0;
                    try
                    {
                        IDAmt = (double)dvSalesInvoiceDTL[i][edSalesInvoiceDTLA.AmtBalStk];
                    }
                    catch { }
                    if (IDAmt != 0)
                        totalIDAmt += IDAmt;
                }
                for (int i = 0; i < dvSalesInvoiceDTL.Count; i++)
                {
                    IDAmt = 0;
                    try
                    {
                        IDAmt = (double)dvSalesInvoiceDTL[i][edSalesInvoiceDTLA.AmtBalStk];
                    }
                    catch { }
                    if (IDAmt != 0)
                    {
                        if (i == (dvSalesInvoiceDTL.Count - 1))
                        {
                            // The last row gets the remainder rather than its own rounded share,
                            // which absorbs rounding drift.
                            TaxAmt = Convert.ToDouble(Math.Round(Convert.ToDecimal(dAmt - TotIDAmt), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                        else
                        {
                            // The share is rounded to FrmMain.piDecimal digits using the
                            // FrmMain.pMRound midpoint mode, and added to the running total for
                            // the remainder.
                            TaxAmt = Convert.ToDouble(Math.Round(Convert.ToDecimal((dAmt * IDAmt) / totalIDAmt), FrmMain.piDecimal, FrmMain.pMRound));
                            TotIDAmt += TaxAmt;
                        }
                        dvSalesInvoiceDTL[i][edSalesInvoiceDTLA.FOCQty] = 0;
                        dvSalesInvoiceDTL[i][edSalesInvoiceDTLA.TaxAmt] = TaxAmt;
                        dvSalesInvoiceDTL[i].EndEdit();
                    }
                }


                Cal_Tax();
                bDistAmtChanged = false;
            }
        }

        /// <summary>
        /// In add or edit mode, when txtTaxAmt differs from dTaxAmtOld, the same value is copied
        /// into TaxAmt of every detail row rather than split. For example, 5 on a three-line
        /// invoice puts 5 on each line. Cal_Tax then recalculates.
        /// </summary>
        private void TaxAmt_Changed(object sender, System.EventArgs e)
        {
            if (!bAddMode)
            {
                if (!(bEditMode))
                    return;
            }
            double TaxAmt = 0;
            try
            {
                double.TryParse(txtTaxAmt.Text, out TaxAmt);
            }
            catch { }


            double dTaxAmt = TaxAmt;
            double dTotTaxAmt = dTaxAmtOld;
            if ((dTaxAmt != dTotTaxAmt))
            {

                for (int i = 0; (i < dvSalesInvoiceDTL.Count); i = (i + 1))
                {
                    dvSalesInvoiceDTL[i][edSalesInvoiceDTLA.TaxAmt] = TaxAmt;
                    dvSalesInvoiceDTL[i].EndEdit();
                }

                Cal_Tax();
            }
        }

        /// <summary>
        /// Reloads the bank rows for the current invoice before showing the popup next to
        /// txtBankAmt, then focuses the bank grid so the keyboard works there at once.
        /// </summary>
        private void btnBank_Click(object sender, System.EventArgs e)
        {
            GetBankDetail();
            popupBank.Show(txtBankAmt);
            ((BaseView)ucBankDetail.gvBankDetail).Focus();
        }

        /// <summary>
        /// Loads the bank rows for the invoice at the current binding position, passing its
        /// InvoiceNo as the command parameter. Existing rows are cleared first so the Load starts
        /// from an empty table. A failing reader is swallowed, leaving the table empty or partly
        /// filled.
        /// </summary>
        private void GetBankDetail()
        {
            int i = this.BindingContext[dvSalesInvoice].Position;
            if ((i != -1))
            {
                int count = dsBank.BankDetail.DefaultView.Count;
                if ((count > 0))
                    dsBank.BankDetail.Clear();
                cmdBankDetail.Parameters[edSalesInvoice.InvoiceNo].Value = dvSalesInvoice[i][edSalesInvoice.InvoiceNo];
                if ((FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed))
                    FrmMain.ConnectionStd.Open();
                try
                {
                    dsBank.BankDetail.Load(cmdBankDetail.ExecuteReader());
                }
                catch { }
                // Closes the shared connection whether or not this method opened it.
                FrmMain.ConnectionStd.Close();
            }
        }

        /// <summary>
        /// Sums ConvertedAmt over the bank rows whose CheckAmt is above 0 and writes the sum to the
        /// invoice Amount and, in currency format, to txtBankAmt. Example: checked rows of 50 and
        /// 20 give 70. With no bank rows loaded, Amount keeps its old value. Outside add and edit
        /// mode, header totals are also recalculated and the form is marked modified.
        /// </summary>
        private void SetBankPaid()
        {
            int i = this.BindingContext[dvSalesInvoice].Position;
            if ((i != -1))
            {
                int count1 = dsBank.BankDetail.DefaultView.Count;
                if ((count1 > 0))
                {
                    double newValue = 0d;
                    // The filter is set on the table's shared DefaultView, so it is cleared again
                    // once the sum is taken.
                    dsBank.BankDetail.DefaultView.RowFilter = "CheckAmt > 0";
                    //Amount
                    for (int j = 0; (j < dsBank.BankDetail.DefaultView.Count); j = (j + 1))
                    {
                        try
                        {
                            newValue = (newValue + (double)dsBank.BankDetail.DefaultView[j][edBankDebitCredit.ConvertedAmt]);
                        }
                        catch { }
                    }
                    dsBank.BankDetail.DefaultView.RowFilter = "";
                    dvSalesInvoice[i][edSalesInvoice.Amount] = newValue;
                    dvSalesInvoice[i].EndEdit();
                    txtBankAmt.Text = newValue.ToString("c");
                    if (!(bAddMode))
                    {
                        if (!(bEditMode))
                        {
                            Cal_HeaderTotal();
                            bModified = true;
                        }
                    }
                    Cal_Tax();
                }
            }
        }

        /// <summary>
        /// True가.면 Payment받을 금액과 입금액이 같은 경우 
        /// True。
        /// false 아닐때
        /// </summary>
        private bool SavePaymentTotalMatched()
        {
            // Reloads the stored bank rows into a separate table with the same schema and adds up
            // the stored ConvertedAmt for every row checked on screen. Rows are matched by
            // InvoiceDtlAutoNo. The method returns false when that sum, rounded to piDecimal
            // digits, differs from the invoice Amount. Example: Amount 70 with stored amounts 50
            // and 20 for the checked rows gives true. If one checked row is missing from the
            // database, the result is 50 against 70, giving false. With no current invoice it
            // returns true.
            bool result = true;
            int i = this.BindingContext[dvSalesInvoice].Position;
            if ((i != -1))
            {
                DataTable dtTable = new DataTable();
                DataTable dtTableClone = dsBank.BankDetail.Clone();

                // The empty DataTable created above is replaced by the schema clone, so the Load
                // fills columns matching BankDetail.
                dtTable = dtTableClone;

                // Sorting on InvoiceDtlAutoNo is what lets DefaultView.Find below search by that
                // key. Find returns -1 for rows absent from the reloaded data, and those rows add
                // nothing.
                dtTable.DefaultView.Sort = edSalesInvoiceDTL.InvoiceDtlAutoNo;
                // Amount must hold a double here; unboxing any other value, DBNull included,
                // throws.
                double dBank = (double)(dvSalesInvoice[i][edSalesInvoice.Amount]);
                double BankCheckAmt;
                double dAmt = 0;


                cmdBankDetail.Parameters[edSalesInvoice.InvoiceNo].Value = dvSalesInvoice[i][edSalesInvoice.InvoiceNo];
                if ((FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed))
                    FrmMain.ConnectionStd.Open();
                try
                {
                    dtTable.Load(cmdBankDetail.ExecuteReader());
                }
                catch { }
                FrmMain.ConnectionStd.Close();




                dsBank.BankDetail.DefaultView.RowFilter = "CheckAmt > 0";
                int Position = 0;
                for (int j = 0; (j < dsBank.BankDetail.DefaultView.Count); j = (j + 1))
                {
                    Position = dtTable.DefaultView.Find(dsBank.BankDetail.DefaultView[j][edSalesInvoiceDTL.InvoiceDtlAutoNo]);
                    if ((Position != -1))
                    {
                        try
                        {
                            BankCheckAmt = 0;
                            // The stored amount is parsed from its text; unreadable text adds 0.
                            double.TryParse(dtTable.DefaultView[Position][edBankDebitCredit.ConvertedAmt].ToString(), out BankCheckAmt);
                            dAmt = (dAmt + BankCheckAmt);
                        }
                        catch { }
                    }
                }
                dsBank.BankDetail.DefaultView.RowFilter = "";
                if (!((Math.Round(dAmt, FrmMain.piDecimal) == Math.Round(dBank, FrmMain.piDecimal))))
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// 반드시 SavePaymentTotalMatch() 로직을 거친 경우에만 사용
        /// </summary>
        private void SavePayment()
        {
            // Runs cmdBankUpdate once for each bank row with CheckAmt above 0, keyed by its
            // InvoiceDtlAutoNo, inside FrmMain.pTransaction. The command only executes when pbAdd
            // is set. A failing row passes its message to DBCommitTran and the loop goes on. The
            // transaction is attached only when at least one row is checked.
            dsBank.BankDetail.DefaultView.RowFilter = "CheckAmt > 0";
            int Count = dsBank.BankDetail.DefaultView.Count;
            if ((Count > 0))
                cmdBankUpdate.Transaction = FrmMain.pTransaction;
            for (int i = 0; (i < Count); i = (i + 1))
            {
                cmdBankUpdate.Parameters[edSalesInvoiceDTL.InvoiceDtlAutoNo].Value = dsBank.BankDetail.DefaultView[i][edSalesInvoiceDTL.InvoiceDtlAutoNo];

                try
                {
                    if (pbAdd)
                        cmdBankUpdate.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    DBCommitTran(ex.Message);
                }
            }
            dsBank.BankDetail.DefaultView.RowFilter = "";
        }

        /// <summary>
        /// A click on the unit cell's button opens the same picker as typing does.
        /// </summary>
        private void UnitButton_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            ShowUnitPopup();
        }

        private void UnitEdit_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Return, Tab, Up and Down are left to grid navigation; any other key opens the
            // picker.
            if (!((e.KeyCode == System.Windows.Forms.Keys.Return)
                        || ((e.KeyCode == Keys.Tab)
                        || ((e.KeyCode == Keys.Up)
                        || (e.KeyCode == Keys.Down)))))
            {
                ShowUnitPopup();
            }
        }

        private void UnitEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typed characters are discarded, so the unit cell only changes through the picker.
            e.Handled = true;
        }

        /// <summary>
        /// Picks the list for the focused detail row. Rows with ItemUseUnit get their unit set,
        /// Disc and GrpDisc rows get the discount list, and all others get units built from the
        /// row's UOM. The popup is then placed over the focused cell of whichever grid tab is
        /// showing. ItemUseUnit must hold a bool, or the cast throws.
        /// </summary>
        private void ShowUnitPopup()
        {
            int Position = this.BindingContext[dvSalesInvoiceDTL].Position;
            if ((Position == -1))
                return;
            int i = Position;
            bool ItemUseUnit = (bool)dvSalesInvoiceDTL[i][edSalesInvoiceDTL.ItemUseUnit];
            if (ItemUseUnit)
            {
                string itemUnit = dvSalesInvoiceDTL[i][edSalesInvoiceDTL.ItemUnit].ToString();
                // arrayUnit refers to the same ArrayList as arrUnitSet, so what the call fills is
                // the list bound on the next lines.
                ArrayList arrayUnit = arrUnitSet;
                FrmMain.SetDataGridComboUnitSetMany(itemUnit, arrayUnit);
                ucUnitList.gcList.DataSource = arrUnitSet;
            }
            else
            {
                if (
                            ((dvSalesInvoiceDTL[i][edSalesInvoiceDTL.StockStatus].ToString().Trim()
                            == FrmMain.Disc)
                            || (dvSalesInvoiceDTL[i][edSalesInvoiceDTL.StockStatus].ToString().Trim()
                            == FrmMain.GrpDisc)))
                {
                    Fill_Discount();
                    ucUnitList.gcList.DataSource = arrDisc;
                }
                else
                {
                    arrUnit.Clear();
                    FrmMain.SetComboBoxDataUN(dvSalesInvoiceDTL[i][edSalesInvoiceDTL.UOM].ToString(), arrUnit);
                    ucUnitList.gcList.DataSource = arrUnit;
                }
            }
            // Tab 0 shows gvDetail and any other tab shows gvDetailC. Both views belong to
            // gcDetail, so the popup is shown over gcDetail at the focused cell's rectangle either
            // way.
            if ((tabDetail.SelectedTabPageIndex == 0))
            {
                Rectangle r = FrmMain.GetCellRect(gvDetail, gvDetail.FocusedRowHandle, gvDetail.FocusedColumn);
                popupUnit.Show(gcDetail, r);
            }
            else
            {
                Rectangle r = FrmMain.GetCellRect(gvDetailC, gvDetailC.FocusedRowHandle, gvDetailC.FocusedColumn);
                popupUnit.Show(gcDetail, r);
            }
        }

        private void gvUnit_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter picks the focused unit and returns, since SelectUnit sets focus itself. F4
            // closes the popup and falls through to refocus gvDetail. Other keys are ignored.
            switch (e.KeyValue)
            {
                case ((int)(Keys.Enter)):
                    SelectUnit();
                    return;
                case ((int)(Keys.F4)):
                    popupUnit.Close();
                    break;
                default:
                    return;
            }
            ((BaseView)gvDetail).Focus();
        }

        private void gvUnit_DoubleClick(object sender, System.EventArgs e)
        {
            SelectUnit();
        }

        /// <summary>
        /// Copies the focused code from the picker into the unit column of the active grid, closes
        /// the popup and returns focus to that unit column. Outside add and edit mode, header
        /// totals are recalculated and the form is marked modified.
        /// </summary>
        private void SelectUnit()
        {
            if ((tabDetail.SelectedTabPageIndex == 0))
            {
                GridView v = gvDetail;
                GridColumn c = colUnit;
                object value = ucUnitList.gvList.GetFocusedRowCellValue(ucUnitList.colCode);
                v.SetFocusedRowCellValue(c, value);
                popupUnit.Close();
                gvDetail.Focus();
                gvDetail.FocusedColumn = colUnit;
            }
            else
            {
                gvDetailC.SetFocusedRowCellValue(colUnitC, ucUnitList.gvList.GetFocusedRowCellValue(ucUnitList.colCode));
                popupUnit.Close();
                gvDetailC.Focus();
                gvDetailC.FocusedColumn = colUnitC;
            }
            if (!bAddMode)
            {
                if (!(bEditMode))
                {
                    Cal_HeaderTotal();
                    bModified = true;
                }
            }
        }

        private void SetDetailGridEnabled(bool state)
        {
            gcDetail.Enabled = state;
        }

        /// <summary>
        /// Colors only the Qty cell on the focused row, using the StockStatus of the row at
        /// iDetailRow rather than e.RowHandle. A status of "0" gives light blue, FrmMain.Disc light
        /// gray, and "1" or FrmMain.GrpDisc light green. Any other status, or an iDetailRow outside
        /// the view, leaves the default color.
        /// </summary>
        private void gvDetail_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView gridview = (sender as GridView);
            string BalQty = "";
            try
            {
                BalQty = dvSalesInvoiceDTL[iDetailRow][edSalesInvoiceDTL.StockStatus].ToString();
            }
            catch { }

            int focusedCellRowHandle = e.RowHandle;
            int focusedRowHandle = ((ColumnView)gridview).FocusedRowHandle;
            if (((e.Column.Name == colQty.Name)
                        && (focusedCellRowHandle == focusedRowHandle)))
            {
                {
                    if ((BalQty == "0"))
                    {
                        e.Appearance.BackColor = Color.LightBlue;
                        return;
                    }
                    else
                    {
                        if (BalQty == FrmMain.Disc)
                        {
                            {
                                e.Appearance.BackColor = Color.LightGray;
                                return;
                            }
                        }
                        else
                        {
                            {
                                if ((BalQty == "1") || (BalQty == FrmMain.GrpDisc))
                                    e.Appearance.BackColor = Color.LightGreen;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Outside add and edit mode a detail change recalculates header totals and marks the form
        /// modified. In every mode it sets bCellChanged, which Qty_Changed, SubQty_Changed,
        /// UnitPrice_Changed and SetDiscount require before they act.
        /// </summary>
        private void Detail_ValueChanged(object sender, System.EventArgs e)
        {
            if (bAddMode)
            {
            }
            else
            {
                if (bEditMode)
                {
                }
                else
                {
                    Cal_HeaderTotal();
                    bModified = true;
                }
            }
            bCellChanged = true;
        }


        /// <summary>
        /// Same mode rule as Detail_ValueChanged, but it does not touch bCellChanged.
        /// </summary>
        private void Header_ValueChanged(object sender, System.EventArgs e)
        {
            if (bAddMode)
            {
            }
            else
            {
                if (bEditMode)
                {
                }
                else
                {
                    Cal_HeaderTotal();
                    bModified = true;
                }
            }
        }

        /// <summary>
        /// The first header edit while viewing switches the form into edit mode. From then on,
        /// bEditMode makes this handler and Header_ValueChanged do nothing.
        /// </summary>
        private void Header_EditChanged(object sender, System.EventArgs e)
        {
            if (bAddMode)
            {
            }
            else
            {
                if (bEditMode)
                {
                }
                else
                {
                    bEditMode = true;
                    bModified = true;
                }
            }
        }

        /// <summary>
        /// Needs inventory enabled, at least one detail row, a focused data row and a nonblank
        /// ItemUnit. It loads the stock master on first use, switches the search type to index 2,
        /// disables the toolbar and moves the stock master binding to the item. Find gives -1 when
        /// the item is not found.
        /// </summary>
        private void btnStockInfo_Click(object sender, System.EventArgs e)
        {
            if (!FrmMain.pbIsInventory)
                return;
            if (dvSalesInvoiceDTL.Count <= 0)
                return;
            string sItemUnit = dvSalesInvoiceDTL[this.BindingContext[dvSalesInvoiceDTL].Position][edSalesInvoiceDTL.ItemUnit].ToString().Trim();
            if (string.IsNullOrEmpty(sItemUnit) || gvDetail.GetFocusedDataRow() == null)
                return;
            if (dvStockMaster.Count == 0)
                LoadStockMaster();
            cboSearchType.SelectedIndex = 2;
            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
            this.BindingContext[dvStockMaster].Position = dvStockMaster.Find(sItemUnit);
        }

        private void Qty_KeyPress(object sender, KeyPressEventArgs e)
        {
            int i = this.BindingContext[dvSalesInvoiceDTL].Position;
            // Keystrokes are swallowed for Disc and GrpDisc rows, so their quantity cannot be
            // typed. The single | evaluates both comparisons but gives the same result as ||.
            if (dvSalesInvoiceDTL[i].Row[edSalesInvoiceDTL.StockStatus].ToString().Trim() == FrmMain.Disc
                | dvSalesInvoiceDTL[i].Row[edSalesInvoiceDTL.StockStatus].ToString().Trim() == FrmMain.GrpDisc)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Stores the typed quantity in InvoiceQty and sets AmtBalStk to quantity times unit price,
        /// rounded. Example: 2 × 12.5 gives 25. With automatic tax, the tax comes from
        /// GetItemTaxAmt for the item and invoice, and FOCQty is zeroed. A zero or unreadable
        /// quantity zeroes InvoiceQty and AmtBalStk. The row used is iDetailRow.
        /// </summary>
        private void Qty_Changed(object sender, System.EventArgs e)
        {
            bool bValid = true;
            double dQty = 0;
            double dSubQty = 0;
            double dRate = 0;
            double dUnitPrice = 0;
            double dTaxAmt = 0;
            if ((!bAddMode && !bEditMode) || !bCellChanged)
                return;
            string sValue = "";
            try
            {
                sValue = gvDetail.EditingValue.ToString();
            }
            catch { }
            if (string.IsNullOrEmpty(sValue))
                sValue = gvDetail.GetFocusedRowCellDisplayText(colQty).ToString();
            int i = iDetailRow;
            try
            {
                // TryParse does not throw, so unreadable text gives a quantity of 0 and takes the
                // zeroing branch.
                double.TryParse(sValue, out dQty);
            }
            catch
            {
                bValid = false;
            }
            try
            {
                dUnitPrice = (double)dvSalesInvoiceDTL[i].Row[edSalesInvoiceDTL.UnitPrice];
            }
            catch { }
            try
            {
                dSubQty = (double)dvSalesInvoiceDTL[i].Row[edSalesInvoiceDTL.SubQty];
            }
            catch { }
            if (bValid && dQty != 0)
            {
                if (i != -1)
                {
                    dvSalesInvoiceDTL[i].Row[edSalesInvoiceDTL.InvoiceQty] = dQty;
                    if (dUnitPrice != 0)
                    {
                        dvSalesInvoiceDTL[i].Row[edSalesInvoiceDTLA.AmtBalStk] = Convert.ToDouble(Math.Round(Convert.ToDecimal(dQty * dUnitPrice), FrmMain.piDecimal, FrmMain.pMRound));
                        if (pTaxCalcType == pTaxCalcAuto)
                        {
                            dTaxAmt = GetItemTaxAmt(dvSalesInvoiceDTL[i].Row[edSalesInvoiceDTL.ItemUnit].ToString(),
                                dvSalesInvoice[this.BindingContext[dvSalesInvoice].Position][edSalesInvoice.InvoiceNo].ToString(), dQty);
                            dvSalesInvoiceDTL[i].Row[edSalesInvoiceDTLA.FOCQty] = 0;
                            dvSalesInvoiceDTL[i].Row[edSalesInvoiceDTLA.TaxAmt] = dTaxAmt;
                        }
                    }
                    // For discount rows with no sub-quantity yet, SubQty is derived through the
                    // stock unit's ConvRate. When the row's UOM matches the stock unit's UOM,
                    // quantity is multiplied by the rate; otherwise it is divided. Example: 2 at
                    // rate 12 gives 24, or 0.16667. A rate of 0 leaves SubQty alone.
                    if ((dvSalesInvoiceDTL[i].Row[edSalesInvoiceDTL.StockStatus].ToString().Trim() == FrmMain.Disc
                        || dvSalesInvoiceDTL[i].Row[edSalesInvoiceDTL.StockStatus].ToString().Trim() == FrmMain.GrpDisc)
                        && dSubQty == 0)
                    {
                        int k = dvStockUnit.Find(dvSalesInvoiceDTL[i].Row[edSalesInvoiceDTL.ItemUnit].ToString());
                        if (k != -1)
                        {
                            try
                            {
                                dRate = (double)dvStockUnit[k][edStockMaster.ConvRate];
                            }
                            catch { }
                            if (dRate != 0)
                            {
                                if (dvSalesInvoiceDTL[i][edSalesInvoiceDTL.UOM].ToString().Trim() == dvStockUnit[k][edSalesInvoiceDTL.UOM].ToString().Trim())
                                    dvSalesInvoiceDTL[i].Row[edSalesInvoiceDTL.SubQty] = Math.Round(dQty * dRate, 5);
                                else
                                    dvSalesInvoiceDTL[i].Row[edSalesInvoiceDTL.SubQty] = Math.Round(dQty / dRate, 5);
                            }
                        }
                    }
                }
            }
            else
            {
                dvSalesInvoiceDTL[i].Row[edSalesInvoiceDTL.InvoiceQty] = 0;
                dvSalesInvoiceDTL[i].Row[edSalesInvoiceDTLA.AmtBalStk] = 0;
            }
            // When Qty is the first visible column, the row is left in edit and totals are not
            // recalculated here.
            if (colQty.VisibleIndex != 0)
            {
                dvSalesInvoiceDTL[i].EndEdit();
                Cal_Tax();
            }
            bCellChanged = false;
        }

        /// <summary>
        /// Acts only while InvoiceQty is still 0 and the typed sub-quantity is nonzero; otherwise
        /// it clears bCellChanged and exits. For Disc and GrpDisc rows it derives the quantity as
        /// the inverse of Qty_Changed: a matching UOM divides by ConvRate, any other UOM
        /// multiplies. Example: 24 at rate 12 gives 2, and with price 12.5 an AmtBalStk of 25.
        /// </summary>
        private void SubQty_Changed(object sender, System.EventArgs e)
        {
            bool bValid = true;
            double dQty = 0;
            double dSubQty = 0;
            double dRate = 0;
            double dUnitPrice = 0;
            if ((!bAddMode && !bEditMode) || !bCellChanged)
                return;
            string sValue = "";
            try
            {
                sValue = gvDetail.EditingValue.ToString();
            }
            catch { }
            if (string.IsNullOrEmpty(sValue))
                sValue = gvDetail.GetFocusedRowCellDisplayText(colSubQty).ToString();
            int i = iDetailRow;
            try
            {
                double.TryParse(sValue, out dSubQty);
            }
            catch
            {
                bValid = false;
            }
            try
            {
                dQty = (double)dvSalesInvoiceDTL[i].Row[edSalesInvoiceDTL.InvoiceQty];
            }
            catch { }
            try
            {
                dUnitPrice = (double)dvSalesInvoiceDTL[i].Row[edSalesInvoiceDTL.UnitPrice];
            }
            catch { }
            if (!bValid || dSubQty == 0 || dQty != 0 || i == -1)
            {
                bCellChanged = false;
                return;
            }
            if (dvSalesInvoiceDTL[i].Row[edSalesInvoiceDTL.StockStatus].ToString().Trim() == FrmMain.Disc
                || dvSalesInvoiceDTL[i].Row[edSalesInvoiceDTL.StockStatus].ToString().Trim() == FrmMain.GrpDisc)
            {
                int k = dvStockUnit.Find(dvSalesInvoiceDTL[i].Row[edSalesInvoiceDTL.ItemUnit].ToString());
                if (k != -1)
                {
                    try
                    {
                        dRate = (double)dvStockUnit[k][edStockMaster.ConvRate];
                    }
                    catch { }
                    // With a zero rate dQty stays 0 and is still written to InvoiceQty.
                    if (dRate != 0)
                    {
                        if (dvSalesInvoiceDTL[i][edSalesInvoiceDTL.UOM].ToString().Trim() == dvStockUnit[k][edSalesInvoiceDTL.UOM].ToString().Trim())
                            dQty = Math.Round(dSubQty / dRate, 5);
                        else
                            dQty = Math.Round(dSubQty * dRate, 5);
                    }
                    dvSalesInvoiceDTL[i].Row[edSalesInvoiceDTL.InvoiceQty] = dQty;
                    if (dUnitPrice != 0)
                        dvSalesInvoiceDTL[i].Row[edSalesInvoiceDTLA.AmtBalStk] = Convert.ToDouble(Math.Round(Convert.ToDecimal(dQty * dUnitPrice), FrmMain.piDecimal, FrmMain.pMRound));
                }
            }
            dvSalesInvoiceDTL[i].Row[edSalesInvoiceDTL.SubQty] = dSubQty;
            dvSalesInvoiceDTL[i].EndEdit();
            Cal_Tax();
            bCellChanged = false;
        }

        /// <summary>
        /// Stores the typed unit price and recomputes AmtBalStk from InvoiceQty. A positive
        /// MinPrice above the typed price shows an error and uses MinPrice instead. Example:
        /// minimum 10 and typed 8 stores 10, giving an amount of qty × 10. The row comes from the
        /// binding position, not iDetailRow. bPriceChanged is raised for every accepted edit.
        /// </summary>
        private void UnitPrice_Changed(object sender, System.EventArgs e)
        {
            bool bValid = true;
            double dQty = 0;
            double dUnitPrice = 0;
            double dMinPrice = 0;
            if ((!bAddMode && !bEditMode) || !bCellChanged)
                return;
            string sValue = "";
            try
            {
                sValue = gvDetail.EditingValue.ToString();
            }
            catch { }
            if (string.IsNullOrEmpty(sValue))
                sValue = gvDetail.GetFocusedRowCellDisplayText(colUnitPrice).ToString();
            int i = this.BindingContext[dvSalesInvoiceDTL].Position;
            try
            {
                double.TryParse(sValue, out dUnitPrice);
            }
            catch
            {
                bValid = false;
            }
            try
            {
                dQty = (double)dvSalesInvoiceDTL[i].Row[edSalesInvoiceDTL.InvoiceQty];
            }
            catch { }
            try
            {
                dMinPrice = (double)dvSalesInvoiceDTL[i].Row[edSalesInvoiceDTL.MinPrice];
            }
            catch { }
            if (dMinPrice > 0 && dMinPrice > dUnitPrice)
            {
                libMain.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_UnitPrice);
                dUnitPrice = dMinPrice;
            }
            if (bValid && dUnitPrice != 0)
            {
                if (i != -1)
                {
                    dvSalesInvoiceDTL[i].Row[edSalesInvoiceDTL.UnitPrice] = dUnitPrice;
                    if (dQty != 0)
                        dvSalesInvoiceDTL[i].Row[edSalesInvoiceDTLA.AmtBalStk] = Convert.ToDouble(Math.Round(Convert.ToDecimal(dQty * dUnitPrice), FrmMain.piDecimal, FrmMain.pMRound));
                }
            }
            else
            {
                // A zero or unreadable price only zeroes the amount; the stored UnitPrice is not
                // overwritten.
                dvSalesInvoiceDTL[i].Row[edSalesInvoiceDTLA.AmtBalStk] = 0;
            }
            dvSalesInvoiceDTL[i].EndEdit();
            bPriceChanged = true;
            Cal_Tax();
            bCellChanged = false;
        }

        /// <summary>
        /// Both discount columns read the value from their own grid's editor and share SetDiscount.
        /// </summary>
        private void Disc_Changed(object sender, System.EventArgs e)
        {
            string sValue = "";
            try
            {
                sValue = gvDetail.EditingValue.ToString();
            }
            catch { }
            if (string.IsNullOrEmpty(sValue))
                sValue = gvDetail.GetFocusedRowCellDisplayText(colDisc).ToString();
            SetDiscount(sValue);
        }

        private void DiscC_Changed(object sender, System.EventArgs e)
        {
            string sValue = "";
            try
            {
                sValue = gvDetailC.EditingValue.ToString();
            }
            catch { }
            if (string.IsNullOrEmpty(sValue))
                sValue = gvDetailC.GetFocusedRowCellDisplayText(colDiscC).ToString();
            SetDiscount(sValue);
        }

        /// <summary>
        /// Runs only in add or edit mode, after Detail_ValueChanged has set bCellChanged. The
        /// discount is written to FOCQty of the row at the binding position, then bPriceChanged is
        /// raised and Cal_Tax recalculates. bCellChanged is cleared even when the text is rejected.
        /// </summary>
        private void SetDiscount(string value)
        {
            bool bValid = true;
            double dDisc = 0;
            if (!bAddMode)
            {
                if (!bEditMode)
                    return;
            }
            if (!bCellChanged)
                return;
            int i = this.BindingContext[dvSalesInvoiceDTL].Position;
            try
            {
                bValid = string.IsNullOrEmpty(value) || double.TryParse(value, out dDisc);
            }
            catch
            {
                bValid = false;
            }
            // Empty text stores a zero discount in FOCQty; text TryParse can't read stores
            // nothing.
            if (bValid)
            {
                dvSalesInvoiceDTL[i].Row[edSalesInvoiceDTLA.FOCQty] = dDisc;
                dvSalesInvoiceDTL[i].EndEdit();
                bPriceChanged = true;
                Cal_Tax();
            }
            bCellChanged = false;
        }

        /// <summary>
        /// Reads the tax cell value the same way as the discount handlers, falling back to display
        /// text, and hands it to SetItemTax.
        /// </summary>
        private void ItemTax_Changed(object sender, System.EventArgs e)
        {
            string sValue = "";
            try
            {
                sValue = gvDetail.EditingValue.ToString();
            }
            catch { }
            if (string.IsNullOrEmpty(sValue))
                sValue = gvDetail.GetFocusedRowCellDisplayText(colItemTax).ToString();
            SetItemTax(sValue);
        }

    }
}
