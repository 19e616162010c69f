/*
 * Handles the serial-number side of a purchase return. It fills report tables for printing from
 * the header and detail views, and loads serial records over the shared ODBC connection. It also
 * lets the user pick serials in a grid, checking each typed serial against a lookup view. When the
 * serial panel closes, selected serials are deduplicated and counted to set the detail line's
 * quantity and amount, and before saving, each serial-type line's quantity must equal its serial
 * count. The mbFocus flag links the editor-shown event to the editor-closed and focus-changed
 * events, while mbAmend and mbDataChange decide the toolbar state and whether totals are
 * recomputed.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using System.Xml.Serialization;

using SpreadsheetGear;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.Customization;
using DevExpress.XtraGrid.Views.Card;
 
 
namespace LorveNia
{    
    public partial class FrmPurchaseRT : LorveNia.MDIForm
    {
        #region Method
       
                    /// <summary>
                    /// Builds the print data in three passes. It adds one PurchaseDetailDataView
                    /// row per row of ARPaymentView, appends tax summary rows read through
                    /// comTaxSumary, and then decorates each line of PurchaseOrderDetailsDataView
                    /// with unit text and item details looked up in ARPayment.
                    /// </summary>
                    private void PrintData_Fill()
                    {
                        // Holds the net amount spelled out in words, which is written to two
                        // report columns.
                        string sAmountText = "";
                        // Net amount minus VAT, written to both SubTotal and TotalBeforeTax.
                        double dSubTotal = 0;
                        double dQty = 0;
                        string sUnit;

                        // Both report tables are emptied first so that printing again does not
                        // append to old rows; the empty catches swallow any error from clearing.
                        try
                        {
                            dsInventoryR1.Tables["PurchaseR"].Clear();
                        }
                        catch
                        {
                        }
                        try
                        {
                            dsInventoryR1.Tables["PurchaseDetailR"].Clear();
                        }
                        catch
                        {
                        }

                        // Each row of ARPaymentView produces exactly one new print row.
                        for (int iRow = 0; iRow < ARPaymentView.Count; iRow++)
                        {
                            // AddNew through the binding context moves Position onto the new row,
                            // so the next line reads the index of the row being filled.
                            this.BindingContext[PurchaseDetailDataView].AddNew();
                            int NewRecord = this.BindingContext[PurchaseDetailDataView].Position;
                            FrmMain.SetCompanyAddress(PurchaseDetailDataView[NewRecord].Row);
                            // Find searches on the view's sort key and returns -1 when no vendor
                            // row matches, in which case the vendor address step is skipped.
                            int findVendor = PurchaseOrderDataView.Find(ARPaymentView[iRow]["VendorCode"]);
                            if (findVendor != -1)
                            {
                                FrmMain.SetVendorAddressS(PurchaseDetailDataView[NewRecord].Row, PurchaseOrderDataView[findVendor].Row);
                            }
                            try
                            {
                                // Example: NetAmount 1070 and VATAmount 70 give 1000. If either
                                // value is not a double (such as DBNull), the cast throws, the
                                // catch swallows it and dSubTotal is not updated for this row.
                                dSubTotal = (double)ARPaymentView[iRow]["NetAmount"] - (double)ARPaymentView[iRow]["VATAmount"];
                            }
                            catch
                            {
                            }
                            PurchaseDetailDataView[NewRecord]["DocNo"] = ARPaymentView[iRow]["DocNo"];
                            PurchaseDetailDataView[NewRecord]["DocDate"] = ARPaymentView[iRow]["DocDate"];
                            PurchaseDetailDataView[NewRecord]["Reference"] = ARPaymentView[iRow]["Reference"];
                            PurchaseDetailDataView[NewRecord]["ReferenceNo"] = ARPaymentView[iRow]["ReferenceNo"];
                            PurchaseDetailDataView[NewRecord]["DueDate"] = ARPaymentView[iRow]["DueDate"];
                            PurchaseDetailDataView[NewRecord]["PurchaseAmount"] = ARPaymentView[iRow]["PurchaseAmount"];
                            PurchaseDetailDataView[NewRecord]["VATAmount"] = ARPaymentView[iRow]["VATAmount"];
                            PurchaseDetailDataView[NewRecord]["DiscountAmount1"] = ARPaymentView[iRow]["DiscountAmount1"];
                            PurchaseDetailDataView[NewRecord]["DocType"] = ARPaymentView[iRow]["DocType"];
                            PurchaseDetailDataView[NewRecord]["Note"] = ARPaymentView[iRow]["Note"];
                            PurchaseDetailDataView[NewRecord]["SubTotal"] = dSubTotal;
                            PurchaseDetailDataView[NewRecord]["NetAmount"] = ARPaymentView[iRow]["NetAmount"];
                            PurchaseDetailDataView[NewRecord]["VATRate"] = ARPaymentView[iRow]["VATRate"];
                            PurchaseDetailDataView[NewRecord]["ProjectCode"] = ARPaymentView[iRow]["ProjectCode"];
                            // TaxAmount and TotalAmount repeat VATAmount and NetAmount under the
                            // column names the report uses.
                            PurchaseDetailDataView[NewRecord]["TaxAmount"] = ARPaymentView[iRow]["VATAmount"];
                            PurchaseDetailDataView[NewRecord]["TotalBeforeTax"] = dSubTotal;
                            PurchaseDetailDataView[NewRecord]["TotalAmount"] = ARPaymentView[iRow]["NetAmount"];
                            // Codes are trimmed and then replaced by the descriptions
                            // FrmMain.GetDescription finds in the given collection.
                            PurchaseDetailDataView[NewRecord]["BranchCode"] = FrmMain.GetDescription(ARPaymentView[iRow]["BranchCode"].ToString().Trim(), companyAddressCollection);
                            PurchaseDetailDataView[NewRecord]["CurrencyCode"] = FrmMain.GetDescription(ARPaymentView[iRow]["CurrencyCode"].ToString().Trim(), vendorAddressCollection);
                            // StrNumber receives the net amount as a string together with the
                            // row's CurrencyCode value.
                            sAmountText = clsGeneralPurpose.StrNumber(ARPaymentView[iRow]["NetAmount"].ToString(), ARPaymentView[iRow]["CurrencyCode"]);
                            PurchaseDetailDataView[NewRecord]["AmountInWords"] = sAmountText;
                            PurchaseDetailDataView[NewRecord]["TotalInWords"] = sAmountText;
                            PurchaseDetailDataView[NewRecord]["Remark"] = ARPaymentView[iRow]["Remark"];
                            PurchaseDetailDataView[NewRecord]["TermCode"] = FrmMain.GetDescription(ARPaymentView[iRow]["TermCode"].ToString().Trim(), rateCollection);
                            PurchaseDetailDataView[NewRecord]["CreatedUserID"] = ARPaymentView[iRow]["CreatedUserID"];
                            PurchaseDetailDataView[NewRecord]["ModifiedUserID"] = ARPaymentView[iRow]["ModifiedUserID"];
                            PurchaseDetailDataView[NewRecord]["CreatedDateTime"] = ARPaymentView[iRow]["CreatedDateTime"];
                            PurchaseDetailDataView[NewRecord]["ApprovedBy"] = ARPaymentView[iRow]["ApprovedBy"];
                            PurchaseDetailDataView[NewRecord]["CheckedBy"] = ARPaymentView[iRow]["CheckedBy"];
                            PurchaseDetailDataView[NewRecord]["PreparedBy"] = ARPaymentView[iRow]["PreparedBy"];
                            FrmMain.SetShipAddress(PurchaseDetailDataView[NewRecord].Row, ARPaymentView[iRow].Row);
                            // EndEdit commits the new row so that it counts as part of the table.
                            PurchaseDetailDataView[NewRecord].EndEdit();
                        }

                        // The shared connection is opened only if it is closed, and it is closed
                        // again after the load.
                        if ((FrmMain.ConnectionStd.State == ConnectionState.Closed))
                        {
                            FrmMain.ConnectionStd.Open();
                        }
                        try
                        {
                            // Load appends the reader's rows after the rows built above; any
                            // failure is swallowed, leaving only those rows.
                            dsInventoryR1.PurchaseDetailR.Load(comTaxSumary.ExecuteReader());
                        }
                        catch { };
                        FrmMain.ConnectionStd.Close();

                        // Second pass: works on the order detail rows already present in the view,
                        // changing them in place.
                        for (int iRow = 0; iRow < PurchaseOrderDetailsDataView.Count; iRow++)
                        {
                            // The UnitCode column is overwritten with its description, and the
                            // same text is used for QuantityUnit below.
                            sUnit = FrmMain.GetDescription(PurchaseOrderDetailsDataView[iRow]["UnitCode"].ToString().Trim(), branchAddressCollection);
                            PurchaseOrderDetailsDataView[iRow]["UnitCode"] = sUnit;
                            try
                            {
                                // A Quantity that is empty or not numeric fails to parse and is
                                // treated as 0.
                                dQty = double.Parse(PurchaseOrderDetailsDataView[iRow]["Quantity"].ToString());
                            }
                            catch
                            {
                                dQty = 0;
                            }
                            // Example: Quantity 12 and unit text Box give "12 Box", with the
                            // number formatted by FrmMain.pszNumberF0.
                            PurchaseOrderDetailsDataView[iRow]["QuantityUnit"] = dQty.ToString(FrmMain.pszNumberF0) + " " + sUnit;
                            // Item details are copied only when ARPayment's sort key matches the
                            // ItemCode; otherwise the three columns keep their values.
                            int findItem = ARPayment.Find(PurchaseOrderDetailsDataView[iRow]["ItemCode"]);
                            if (findItem != -1)
                            {
                                PurchaseOrderDetailsDataView[iRow]["ItemName"] = ARPayment[findItem]["ItemDescription"];
                                PurchaseOrderDetailsDataView[iRow]["ItemImage"] = ARPayment[findItem]["Picture"];
                                PurchaseOrderDetailsDataView[iRow]["Barcode"] = ARPayment[findItem]["Barcode"];
                            }
                            PurchaseOrderDetailsDataView[iRow].EndEdit();
                        }
                    }
                    /// <summary>
                    /// Reloads the InventorySerial1 lookup table with the rows comVendor returns
                    /// for the given key, which is bound to the VendorCode parameter. The table is
                    /// cleared first, so if the query fails it stays empty.
                    /// </summary>
                    private void InventoryDataView(object inventoryNo)
                    {
                       if ((FrmMain.ConnectionStd.State == ConnectionState.Closed))
                            {
                            FrmMain.ConnectionStd.Open();
                            }
                        dsInvenotry.InventorySerial1.Clear();
                        comVendor.Parameters["VendorCode"].Value = inventoryNo;
                        try
                        {
                            dsInvenotry.InventorySerial1.Load(comVendor.ExecuteReader());
                        }
                        catch
                        {                            
                        }
                        FrmMain.ConnectionStd.Close();
                    }
                    /// <summary>
                    /// Replaces every row in InventorySerialDataView with a copy of each row in
                    /// Amend, then flags the data as changed so that validation recomputes totals
                    /// and the toolbar offers saving.
                    /// </summary>
                    private void Detail_Refresh(object docNo)
                    {
                        // Rows are deleted from the end, because each Delete drops the row from
                        // the view and shifts the later indexes down.
                        for (int loopRow = InventorySerialDataView.Count - 1; loopRow >= 0; loopRow--)
                        {
                            InventorySerialDataView[loopRow].Delete();
                        }
                        for (int iRecord = 0; iRecord < Amend.Count; iRecord++)
                        {
                            this.BindingContext[InventorySerialDataView].AddNew();
                            int NewRecord = this.BindingContext[InventorySerialDataView].Position;
                            InventorySerialDataView[NewRecord]["InventoryNo"] = Amend[iRecord]["InventoryNo"];
                            InventorySerialDataView[NewRecord]["SerialNo"] = Amend[iRecord]["SerialNo"];
                            InventorySerialDataView[NewRecord]["Description"] = Amend[iRecord]["Description"];
                            InventorySerialDataView[NewRecord]["LocationCode"] = Amend[iRecord]["LocationCode"];
                            InventorySerialDataView[NewRecord]["PONo"] = Amend[iRecord]["PONo"];
                            InventorySerialDataView[NewRecord]["DeliverDate"] = Amend[iRecord]["DeliverDate"];
                            InventorySerialDataView[NewRecord].EndEdit();
                        }
                        // Setting mbDataChange makes DetailQty_Validated recompute quantity and
                        // amount and makes ControllerPanel_Show limit the toolbar.
                        mbDataChange = true;
                    }
                    /// <summary>
                    /// Opens the serial panel for the current detail line. It loads serial lookup
                    /// data keyed by the current header's VendorCode, switches to panel 2, and
                    /// limits the toolbar. It then remembers the line's exchange rate and item code
                    /// and filters the serial grid to that item.
                    /// </summary>
                    private void AddNewRecord()
                    {
                        Object tempInventory = ARPaymentView[BindingContext[ARPaymentView].Position]["VendorCode"];

                        InventoryDataView(tempInventory);

                        miPanel = 2;
                        sel.pbIsEdit = false;
                        ChangeState(LorveNiaEnum.RefreshToolbarText.DisableAllExceptDelete);
                        panel2.BringToFront();
                        // Kept for DetailQty_Validated, which multiplies the serial quantity by it
                        // to get PurchaseAmount; the cast requires a non-null double.
                        mdExchangeRate = (double)AmendDetailDataView[BindingContext[AmendDetailDataView].Position]["ExchangeRate"];
                        msDocNo = AmendDetailDataView[BindingContext[AmendDetailDataView].Position]["ItemCode"].ToString();
                        // Every new serial row added later, including the blank rows added by
                        // CloseProduct, takes this ItemCode by default and so stays visible under
                        // the filter below.
                        InventorySerialDataView.Table.Columns["ItemCode"].DefaultValue = msDocNo;
                        // Single quotes are doubled so the code fits inside the filter literal;
                        // for example, A'1 becomes 'A''1'.
                        InventorySerialDataView.RowFilter = "ItemCode = '" + msDocNo.Replace("'", "''") + "'";
                    }
                    /// <summary>
                    /// Runs the serial lookup when focus leaves a row, but only if an editor was
                    /// shown since the last lookup. The editor value is committed to the row before
                    /// CloseProduct reads it.
                    /// </summary>
                    private void GridView_FocusedRowChanged(object sender, System.EventArgs e)
                    {
                        if (mbFocus == true)
                        {
                            ((DevExpress.XtraGrid.Views.Base.BaseView)GridView).CloseEditor();
                            ((DevExpress.XtraGrid.Views.Base.BaseView)GridView).UpdateCurrentRow();
                            // The flag is cleared before CloseProduct moves focus to the next row,
                            // so the focus change it causes does not repeat the lookup.
                            mbFocus = false;
                            CloseProduct();
                        }
                    } // end of () 
                    /// <summary>
                    /// Does the same steps as the focus-change handler, so a serial is also looked
                    /// up when the editor closes without the row changing.
                    /// </summary>
                    private void gridView2_CloseEditor(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
                    {
                        if (mbFocus == true)
                        {
                            ((DevExpress.XtraGrid.Views.Base.BaseView)GridView).CloseEditor();
                            ((DevExpress.XtraGrid.Views.Base.BaseView)GridView).UpdateCurrentRow();
                            mbFocus = false;
                            CloseProduct();
                        }
                    }
                    /// <summary>
                    /// Marks that a cell is being edited, which arms the lookup in the two handlers
                    /// above.
                    /// </summary>
                    private void GridView_ShowingEditor(object sender, System.EventArgs e)
                    {
                        mbFocus = true;
                    }
                    /// <summary>
                    /// Runs when the user leaves the serial panel. If serials were edited or
                    /// refreshed, it cleans the list and sets the detail line's Quantity to the
                    /// number of serials left. The quantity is converted when CalFromSAUOM is set,
                    /// and PurchaseAmount is set from it. It always returns to the controller
                    /// panel.
                    /// </summary>
                    private void DetailQty_Validated(object sender, System.EventArgs e)
                    {
                        if (mbAmend || mbDataChange)
                        {
                            // After AmendToTable, only selected, non-blank, unique serials remain,
                            // so the row count is the quantity.
                            AmendToTable();
                            double TQty = 0;
                            double ResultQty = 0;
                            // The view is still filtered to the current item by AddNewRecord, so
                            // this counts only that item's serials.
                            TQty = InventorySerialDataView.Count;

                            int m = BindingContext[AmendDetailDataView].Position;
                            if ((bool)AmendDetailDataView[m]["CalFromSAUOM"] == true)
                            {
                                // Example: 24 serials and a GetBaseUnit result of 12 give TQty 2,
                                // rounded to FrmMain.piDecimal places with FrmMain.pMRound.
                                ResultQty = FrmMain.GetBaseUnit(AmendDetailDataView[m]["ItemCode"].ToString(), AmendDetailDataView[m]["UnitCode"].ToString());
                                TQty = Convert.ToDouble(Math.Round(Convert.ToDecimal(TQty / ResultQty), FrmMain.piDecimal, FrmMain.pMRound));
                            }

                            // Example: TQty 2 and mdExchangeRate 15.5 give a PurchaseAmount of 31;
                            // a zero quantity sets the amount to 0.
                            if (TQty != 0)
                            {
                                AmendDetailDataView[m]["PurchaseAmount"] = (double)(Math.Round((double)(TQty * mdExchangeRate), FrmMain.piDecimal, FrmMain.pMRound));
                            }
                            else
                            {
                                AmendDetailDataView[m]["PurchaseAmount"] = (double)(0);
                            }
                            AmendDetailDataView[m]["Quantity"] = TQty;
                            AmendDetailDataView[m].EndEdit();
                            // Called only after the detail row's edit is committed with EndEdit.
                            Amend_toTable();
                        }
                        ControllerPanel_Show();
                    }
                    /// <summary>
                    /// Returns to panel 0 and sets the toolbar. While changes are pending, only
                    /// save, restore and delete stay enabled; otherwise the state in iToolbarText
                    /// is restored. Focus then moves to gridView2.
                    /// </summary>
                    private void ControllerPanel_Show()
                    {
                        miPanel = 0;
                        ControllerPanel.BringToFront();
                        if (mbAmend | mbDataChange)
                        {
                            ChangeState(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
                        }
                        else
                        {
                            ChangeState(iToolbarText);
                        }
                        ((DevExpress.XtraGrid.Views.Base.BaseView)gridView2).Focus();
                    }
                    /// <summary>
                    /// Commits the grid edit, deletes serial rows that are blank or not selected,
                    /// and then removes duplicate serial numbers, keeping one row for each.
                    /// </summary>
                    private void AmendToTable()
                    {
                        ((DevExpress.XtraGrid.Views.Base.BaseView)GridView).CloseEditor();
                        ((DevExpress.XtraGrid.Views.Base.BaseView)GridView).UpdateCurrentRow();
                        // clear
                        string valuePo = "";
                        string CompareValue = "";
                        int loopRow;
                        int modifyRow;
                        // The loop runs backwards for the same reason as in Detail_Refresh:
                        // deleting shifts later indexes.
                        for (loopRow = InventorySerialDataView.Count - 1; loopRow >= 0; loopRow--)
                        {
                            try
                            {
                                valuePo = InventorySerialDataView[loopRow]["SerialNo"].ToString().Trim();
                            }
                            catch
                            {
                                valuePo = "";
                            };
                            // The | operator evaluates both sides for every row, so IsSelected
                            // must hold a bool even where the serial is blank.
                            if (String.IsNullOrEmpty(valuePo) | (bool)InventorySerialDataView[loopRow]["IsSelected"] == false)
                            {
                                InventorySerialDataView[loopRow].Delete();
                            };
                        };
                        valuePo = "";
                        // Sorting by SerialNo puts equal serials next to each other, so one pass
                        // comparing neighbours finds every duplicate.
                        InventorySerialDataView.Sort = "SerialNo";
                        // sort for finding duplicate
                        for (modifyRow = InventorySerialDataView.Count - 1; modifyRow >= 0; modifyRow--)
                        {
                            // Example: sorted rows A1, B2, B2 are walked from the bottom. The last
                            // B2 is kept, the one above it matches and is deleted, and A1 is kept.
                            CompareValue = InventorySerialDataView[modifyRow]["SerialNo"].ToString().Trim();
                            if (valuePo == CompareValue)
                            { // the previous line is the same as this line -> remove it
                                InventorySerialDataView[modifyRow].Delete();
                            }
                            else
                            { // not same 
                                valuePo = CompareValue;
                            }
                        };
                        // restore sort;
                        InventorySerialDataView.Sort = "";
                    }
                    /// <summary>
                    /// Checks serials before saving. For each detail line of ItemType "S" with a
                    /// positive quantity, the number of serials filtered to that item must equal
                    /// the quantity, converted to base units when CalFromSAUOM is set. It returns
                    /// false if any line differs, and the serial view is left filtered to the last
                    /// item checked.
                    /// </summary>
                    private bool SaveDetail()
                    {
                        bool res = true;
                        double TQty = 0;
                        double ResultQty = 0;

                        for (int loopRow = 0; loopRow < AmendDetailDataView.Count; loopRow++)
                        {
                            if (AmendDetailDataView[loopRow]["ItemType"].ToString() == "S")
                            {
                                try
                                {
                                    // A missing or non-double Quantity, or a failed unit lookup,
                                    // sets TQty to 0, and that line is not checked.
                                    TQty = (double)AmendDetailDataView[loopRow]["Quantity"];
                                    if ((bool)AmendDetailDataView[loopRow]["CalFromSAUOM"])
                                    {
                                        ResultQty = FrmMain.GetBaseUnit(AmendDetailDataView[loopRow]["ItemCode"].ToString(), AmendDetailDataView[loopRow]["UnitCode"].ToString());
                                        // Example: 2 at a base-unit factor of 12 requires 24
                                        // serials; the product is rounded to a whole number.
                                        TQty = Convert.ToDouble(Math.Round(Convert.ToDecimal(TQty * ResultQty), 0, FrmMain.pMRound));
                                    }
                                }
                                catch
                                {
                                    TQty = 0;
                                }
                                // Lines with a zero or negative quantity need no serials.
                                if (TQty > 0)
                                {
                                    string sItemCode = AmendDetailDataView[loopRow]["ItemCode"].ToString();
                                    InventorySerialDataView.RowFilter = "ItemCode = '" + sItemCode.Replace("'", "''") + "'";
                                    if (TQty != InventorySerialDataView.Count)
                                    {
                                        // The loop keeps going after a mismatch, so each line that
                                        // does not match shows its own message.
                                        res = false;
                                        MessageBox.Show(FrmMain.GetWord("Serial number quantity does not match") + " : " + sItemCode + ".", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                    }
                                }
                            }
                        }
                        return res;
                    } // end of () 
        #endregion
        #region Utility
                    /// <summary>
                    /// Completes the serial row at miCurRow. If Amend's sort key matches its
                    /// SerialNo, it copies the serial's details, marks the row selected, adds a
                    /// blank row for the next entry and moves focus down. If there is no match, a
                    /// non-blank serial triggers a not-found message.
                    /// </summary>
                    private void CloseProduct()
                    {
                        // With no rows, there is nothing to look up and indexing miCurRow would
                        // fail.
                        if (InventorySerialDataView.Count == 0)
                        {
                            return;
                        }
                        int findItem = Amend.Find(InventorySerialDataView[miCurRow]["SerialNo"]);
                        if (findItem != -1)
                        {
                            InventorySerialDataView[miCurRow]["InventoryNo"] = Amend[findItem]["InventoryNo"];
                            InventorySerialDataView[miCurRow]["Description"] = Amend[findItem]["Description"];
                            InventorySerialDataView[miCurRow]["LocationCode"] = Amend[findItem]["LocationCode"];
                            InventorySerialDataView[miCurRow]["PONo"] = Amend[findItem]["PONo"];
                            InventorySerialDataView[miCurRow]["DeliverDate"] = Amend[findItem]["DeliverDate"];
                            InventorySerialDataView[miCurRow]["IsSelected"] = true;
                            InventorySerialDataView[miCurRow].EndEdit();
                            ((DevExpress.XtraGrid.Views.Base.BaseView)GridView).UpdateCurrentRow(); // update the table
                            // AddNew followed by EndCurrentEdit commits an empty row, which takes
                            // the ItemCode default set in AddNewRecord.
                            BindingContext[InventorySerialDataView].AddNew();
                            BindingContext[InventorySerialDataView].EndCurrentEdit(); // make empty row
                            GridControl.RefreshDataSource();
                            GridView.FocusedColumn = Item;
                            // Moving one row down lands on the new blank row when the last row was
                            // being edited, ready for the next serial.
                            GridView.FocusedRowHandle = GridView.FocusedRowHandle + 1;
                            GridControl.Focus();
                            return;
                        }
                        // A blank serial is left alone without a message.
                        if (!String.IsNullOrEmpty(InventorySerialDataView[miCurRow]["SerialNo"].ToString()))
                        {
                            clsGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.No_Reocord_Founded);
                        }
                    } // end of ()
        #endregion

        // quantity sum 
        private void GridView_CustomSummary(Object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            // The summary item's Tag chooses the total. Tag 1 sums the field's values over
            // selected rows, and tag 2 counts the selected rows. The Tag must convert to an int.
            int summaryProcess = System.Convert.ToInt32((e.Item as DevExpress.XtraGrid.GridSummaryItem).Tag);

            DevExpress.XtraGrid.Views.Grid.GridView gridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;


            switch (e.SummaryProcess)
            {
                // Start resets the shared iSerialCounter and iSerialAmount fields before each
                // recalculation.
                case DevExpress.Data.CustomSummaryProcess.Start:
                    iSerialCounter = 0;
                    iSerialAmount = 0;
                    break;
                case DevExpress.Data.CustomSummaryProcess.Calculate:
                    // Requires every row's IsSelected cell to hold a bool; unselected rows add
                    // nothing.
                    bool IsSelected = (bool)(gridView.GetRowCellValue(e.RowHandle, "IsSelected"));

                    switch (summaryProcess)
                    {
                        case 1:
                            if (IsSelected)
                                iSerialAmount += Convert.ToDouble(e.FieldValue);
                            break;

                        // Example: rows with values 5, 7 and 3 where only the middle one is
                        // unselected give 8 for tag 1 and 2 for tag 2.
                        case 2:
                            if (IsSelected)
                                iSerialCounter++;
                            break;

                    }
                    break;
                // Finalize publishes the total; any tag other than 1 or 2 leaves TotalValue
                // untouched.
                case DevExpress.Data.CustomSummaryProcess.Finalize:
                    switch (summaryProcess)
                    {
                        case 1:
                            e.TotalValue = iSerialAmount;
                            break;
                        case 2:
                            e.TotalValue = iSerialCounter;
                            break;

                    }
                    break;
            }
        }

        /// <summary>
        /// Pushes any open editor value into the grid and recalculates the totals, so the shared
        /// save handler sees current values.
        /// </summary>
        private void SaveGrid_Click(object sender, EventArgs e)
        {
            Boolean PostEditor = ((DevExpress.XtraGrid.Views.Base.BaseView)GridView).PostEditor();
            GridView.UpdateTotalSummary();

            Save_Click(sender, e);
        }

        // serial data
        #region SerialNumber
            private void InventorySerial(String docNo)
            {
                // The grid is detached while its table is cleared and reloaded, and reattached at
                // the end.
                GridControl.DataSource = null;
                try
                {
                    dsInvenotry.InventorySerial.Clear();
                }
                catch
                {                    
                }

                // The document number is bound to the DocNo parameter of comInventory before it
                // runs.
                OdbcParameter com = comInventory.Parameters["DocNo"];
                com.Value = docNo;

                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                {
                    FrmMain.ConnectionStd.Open();
                }
                try
                {
                    // A failed load is swallowed, leaving the serial table empty.
                    dsInvenotry.InventorySerial.Load(comInventory.ExecuteReader());
                }
                catch
                {
                    
                }
                FrmMain.ConnectionStd.Close();

                // AcceptChanges marks the loaded rows as unchanged, so only later edits count as
                // changes.
                dsInvenotry.InventorySerial.AcceptChanges();
                GridControl.DataSource = InventorySerialDataView;
                // Set to true after a load; SerialRefresh_Click sets it back to false.
                sel.pbIsSelectAll = true;
            } // end of ()
        #endregion

        #region Event Control
            /// <summary>
            /// Replaces the serial rows with the full set from Amend, marking the data changed, for
            /// the item code kept in msDocNo.
            /// </summary>
            private void SerialRefresh_Click(object sender, System.EventArgs e)
            {
                Detail_Refresh(msDocNo);
                sel.pbIsSelectAll = false;
            }
        #endregion

        /// <summary>
        /// Draws rows whose DeliverDate is earlier than today in a grey, struck-through font.
        /// </summary>
        private void GridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView View = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            // A null DeliverDate means no styling; a DBNull value makes the cast below throw, and
            // the catch leaves the default style.
            if (View.GetRowCellValue(e.RowHandle, "DeliverDate") == null) return;
            try
            {
                DateTime effective = (DateTime)View.GetRowCellValue(e.RowHandle, "DeliverDate");
                // DateTime.Today is midnight, so any time on today's date is not earlier, and only
                // dates from yesterday back are struck through.
                if (DateTime.Compare(effective, DateTime.Today) < 0) // date is before Today date
                {
                    e.Appearance.ForeColor = System.Drawing.SystemColors.ControlDark;
                    // A new struck-through Font is built from the cell's current font each time a
                    // cell is styled.
                    e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Strikeout); // overdue
                }
            }
            catch { }
        }
    }
}
