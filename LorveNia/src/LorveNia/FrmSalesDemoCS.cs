/*
 * Prepares a sales transaction entry form for use. The Load handler fills lookup lists and binds
 * them, or copies of them, to combo boxes and grid editors. It then reads accounts, tax,
 * last-price, volume-discount and sales rows through the shared standard connection, and finally
 * either opens the first invoice or clears the form. Static settings on FrmMain decide the fonts,
 * colors, visible or editable columns, and which sales rows the current user may see. LoadLabel
 * puts localized captions and tooltips on the controls, and the Activated handler carries out a
 * deferred resize or a pending refresh.
 */
using DevExpress.XtraReports.UI;
using System;
using System.Data;

namespace LorveNia
{
    public partial class FrmSalesDemoCS : MDIForm
    {
        /// <summary>
        /// Runs in a fixed order: lists are filled before they are cloned or bound, and the
        /// connection is opened before the readers run and closed only after the Sales1 load. The
        /// static FrmSplash.piProgress value goes through 30, 40, 60, 70, 75, 80 and 100, with a
        /// splash refresh after each step. isLoading is cleared only as the last statement.
        /// </summary>
        private void FrmSalesDemoCS_Load(object sender, System.EventArgs e)
        {
            this.generalPurpose.GetCustomerTable(this.commonData.Buyer);
            this.generalPurpose.GetInventorySI(this.inventoryData.Inventory);
            // The check-mark helper is built from the error view, its ErrDescription column, the
            // check editor repository, the check column and the grid control, all passed together
            // so one object works with the whole error grid.
            this.gridCheckMarks = new GridCheckMarksSR(this.gridViewErrors, "ErrDescription", this.repositoryErrorCheck, this.colErrorCheck, this.gridControlErrors);
            // The four header labels take the application-wide button and fore colors, and the
            // three group boxes take the main background color.
            this.lblCustomerHeader.BackColor = FrmMain.pcButtonColor;
            this.lblCreditHeader.BackColor = FrmMain.pcButtonColor;
            this.lblContactHeader.BackColor = FrmMain.pcButtonColor;
            this.lblStatusHeader.BackColor = FrmMain.pcButtonColor;
            this.lblCustomerHeader.ForeColor = FrmMain.pcForeColor;
            this.lblCreditHeader.ForeColor = FrmMain.pcForeColor;
            this.lblContactHeader.ForeColor = FrmMain.pcForeColor;
            this.lblStatusHeader.ForeColor = FrmMain.pcForeColor;
            this.groupBox2.BackColor = FrmMain.pcMainBackColor;
            this.grpExchangeRate.BackColor = FrmMain.pcMainBackColor;
            this.groupBox4.BackColor = FrmMain.pcMainBackColor;
            this.report = new XtraReport();
            this.generalPurpose.SetComboBoxRep("stPeriodDescription", this.periodList);
            this.periodField = "stPeriodDescription";
            // ArrayList.Clone makes a shallow copy, so periodListCopy is a separate list holding
            // the same element objects as periodList at this moment; adding to or removing from
            // one list later does not change the other.
            this.periodListCopy = (System.Collections.ArrayList)this.periodList.Clone();
            FrmMain.SetGridViewFont(this.gridViewSales);
            this.priceLevelPopup.viewPopup.Appearance.HeaderPanel.Font = (System.Drawing.Font)FrmMain.pfFont;
            this.priceLevelPopup.viewPopup.Appearance.Row.Font = (System.Drawing.Font)FrmMain.pfFont;
            // The popup grid is bound to priceLevelList3 here, before that list is filled further
            // down.
            this.priceLevelPopup.gridPopup.DataSource = this.priceLevelList3;
            FrmMain.SetGridViewFont(this.priceLevelPopup.viewPopup);
            FrmMain.SetGridViewFont(this.gridViewOrderItems);
            FrmMain.SetGridViewFont(this.gridViewShipmentItems);
            FrmMain.SetGridViewFont(this.gridViewInventory);
            FrmMain.SetGridViewFont(this.gridViewVolumeDiscount);
            FrmMain.SetGridViewFont(this.gridViewErrors);
            FrmMain.SetGridViewFont(this.gridViewDelivery);
            this.repositoryPopup.AppearanceDropDown.Font = (System.Drawing.Font)FrmMain.pfFont;
            // The custom field column is shown when pbIsParallel is true and hidden otherwise,
            // whatever the designer set.
            if (FrmMain.pbIsParallel)
            {
                this.colCustomField.Visible = true;
            }
            else
            {
                this.colCustomField.Visible = false;
            }
            if (!FrmMain.pbIsInventory)
            {
                // RemoveAt(2) removes the third tab page by position, so it relies on the
                // designer's page order. After removal, the later SelectedIndex values 1 and 0
                // still point to existing pages as long as at least two remain.
                this.tabMain.TabPages.RemoveAt(2);
            }
            if (FrmMain.pbIsCurrency)
            {
                // The exchange rate becomes editable only in currency mode; otherwise it keeps the
                // ReadOnly setting it already had.
                this.txtExchangeRate.ReadOnly = false;
            }
            this.alertQtySetting = "gsSalesAlertQty1";
            this.helpProvider.SetHelpKeyword(this, "Sales_Transaction_Entry");
            // Without the discount feature, the tax-exempt and alert-quantity columns of both the
            // order and shipment grids are made non-editable, and all five discount boxes become
            // read-only.
            if (!FrmMain.pbIsDiscount)
            {
                this.colOrderTaxExempt.OptionsColumn.AllowEdit = false;
                this.colOrderAlertQuantity.OptionsColumn.AllowEdit = false;
                this.colShipTaxExempt.OptionsColumn.AllowEdit = false;
                this.colShipAlertQuantity.OptionsColumn.AllowEdit = false;
                this.txtDiscount1.ReadOnly = true;
                this.txtDiscount2.ReadOnly = true;
                this.txtDiscount3.ReadOnly = true;
                this.txtDiscount4.ReadOnly = true;
                this.txtDiscount5.ReadOnly = true;
            }
            if (!FrmMain.pbIsPrice)
            {
                // Without pbIsPrice, users can see order prices but cannot type into the price
                // column.
                this.colOrderPrice.OptionsColumn.AllowEdit = false;
            }
            this.dtpCurrentDate.Value = FrmMain.pdDate;
            // All queries in this method run through this one command object on FrmMain's standard
            // connection, so the connection state checks further down decide whether the readers
            // can run.
            this.command.Connection = FrmMain.ConnectionStd;
            FrmSplash.piProgress = 30;
            this.splash.Refresh();
            this.report = new XtraReport();
            this.periodListCopy = (System.Collections.ArrayList)this.periodList.Clone();
            this.cboPeriod.DataSource = this.periodList;
            // Each payment entry begins with the localized word for cash, joined to other methods
            // by "<-->". For example, if GetWord returns "Cash", the first entry is
            // "Cash<-->Cheque", and SelectedIndex 0 makes it the default.
            string word = FrmMain.GetWord("Cash");
            this.cboPaymentMethod.Items.Add(word + "<-->Cheque");
            this.cboPaymentMethod.Items.Add(word + "<-->NetBanking");
            this.cboPaymentMethod.Items.Add(word + "<-->CreditCard");
            this.cboPaymentMethod.Items.Add(word + "<-->WireTransfer");
            this.cboPaymentMethod.Items.Add(word + "<-->Cheque<-->NetBanking");
            this.cboPaymentMethod.SelectedIndex = 0;
            this.generalPurpose.SetComboBoxData("stSymbol", this.symbolList);
            // cboSymbol is bound to symbolList and repositorySymbol to symbolListCopy, so the
            // combo box and the grid editor use different list objects.
            this.symbolListCopy = (System.Collections.ArrayList)this.symbolList.Clone();
            this.generalPurpose.SetComboBoxData("stPriceLevelName", this.priceLevelList);
            // The connection is opened only when it is closed, so an already open connection is
            // reused instead of raising an error from a second Open.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            FrmMain.SetComboBoxData("stCustomerName", this.customerList);
            FrmMain.SetComboBoxData("stTerritoryName", this.territoryList);
            FrmMain.SetComboBoxData("stCarrierName", this.carrierList);
            FrmMain.SetComboBoxData("stDepartmentName", this.departmentList);
            // Three price-level lists are filled from the same field; priceLevelList3 is the one
            // already given to the popup grid.
            FrmMain.SetComboBoxData("stPriceLevelName", this.priceLevelList1);
            FrmMain.SetComboBoxData("stPriceLevelName", this.priceLevelList2);
            FrmMain.SetComboBoxData("stPriceLevelName", this.priceLevelList3);
            FrmMain.SetComboBoxData("stShippingMethodName", this.shippingMethodList);
            FrmMain.SetComboBoxData("stBatch", this.batchList);
            FrmMain.SetComboBoxData("stUnitMeasureName", this.unitList);
            FrmMain.SetComboBoxData("stLocationName", this.locationList);
            FrmMain.SetComboBoxData("stSalesDiscountName", this.discountList);
            FrmMain.SetComboBoxData("stSerialNumber", this.serialNumberList);
            FrmMain.SetComboBoxData("stEmployeeName", this.employeeList);
            // The repository gets its own clone of FrmMain's shared allocation list rather than
            // the shared list object itself.
            this.allocationList = (System.Collections.ArrayList)FrmMain.parlAllocation.Clone();
            this.repositoryAllocation.DataSource = this.allocationList;
            // The department list is cloned four times. departmentList2 is bound to both the order
            // and shipment department editors, and departmentList3 and departmentList4 each feed
            // one other editor.
            this.departmentList1 = (System.Collections.ArrayList)this.departmentList.Clone();
            this.departmentList2 = (System.Collections.ArrayList)this.departmentList.Clone();
            this.departmentList3 = (System.Collections.ArrayList)this.departmentList.Clone();
            this.departmentList4 = (System.Collections.ArrayList)this.departmentList.Clone();
            this.cboSymbol.DataSource = this.symbolList;
            this.cboCarrier.DataSource = this.carrierList;
            this.cboPriceLevel.DataSource = this.priceLevelList;
            this.cboShippingMethod.DataSource = this.shippingMethodList;
            this.repositoryBatch.DataSource = this.batchList;
            this.repositoryUnit.DataSource = this.unitList;
            this.repositoryLocation.DataSource = this.locationList;
            this.repositoryOrderDepartment.DataSource = this.departmentList2;
            this.repositoryShipDepartment.DataSource = this.departmentList2;
            this.repositorySymbol.DataSource = this.symbolListCopy;
            this.repositoryCustomer.DataSource = this.customerList;
            this.repositoryTerritory.DataSource = this.territoryList;
            this.repositoryTerritory2.DataSource = this.territoryList;
            this.repositoryDepartment.DataSource = this.departmentList3;
            this.repositorySerialNumber.DataSource = this.serialNumberList;
            this.repositoryEmployee.DataSource = this.employeeList;
            this.repositoryDepartment2.DataSource = this.departmentList4;
            // The two grids are set up only after every repository editor above has its data
            // source.
            this.SetupOrderGrid();
            this.SetupShipmentGrid();
            FrmSplash.piProgress = 40;
            this.splash.Refresh();
            // The state is checked again before the readers so that a query never starts on a
            // closed connection, whatever the grid setup calls did in between.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            FrmSplash.piProgress = 60;
            this.splash.Refresh();
            // Only the description column depends on the language: English uses
            // CompleteDescription, any other value of psLanguage uses JpnCompleteDescription. Both
            // queries sort by CompleteDescription, so the account order is the same in every
            // language.
            if (FrmMain.psLanguage == "English")
            {
                this.command.CommandText = "SELECT TblNumber, CompleteDescription From " + FrmMain.pszFalse + " Order By CompleteDescription ";
            }
            else
            {
                this.command.CommandText = "SELECT TblNumber, JpnCompleteDescription From " + FrmMain.pszFalse + " Order By CompleteDescription ";
            }
            // dataReader is a field and is closed before the command runs again, because a
            // connection with an open reader normally cannot execute another command.
            this.dataReader = this.command.ExecuteReader();
            while (this.dataReader.Read())
            {
                // Both values are trimmed, so "  4000 " is stored as "4000". A row whose
                // conversion or AccTable construction throws is skipped, and the loop goes on to
                // the next row.
                try
                {
                    this.accountList.Add(new AccTable(this.dataReader[0].ToString().Trim(), this.dataReader[1].ToString().Trim()));
                }
                catch
                {
                }
            }
            this.dataReader.Close();
            // The tax rate is copied once here, so later changes to FrmMain.pdTaxRate reach this
            // form only if it is assigned again.
            this.taxRate = FrmMain.pdTaxRate;
            FrmSplash.piProgress = 70;
            this.splash.Refresh();
            this.controlTerritory = FrmMain.GetControl("stTerritoryName");
            this.controlTransID = FrmMain.GetControl("mnTransID");
            this.controlAllocation = FrmMain.GetControl("mnAllocation");
            this.controlAmountType = FrmMain.GetControl("mnAmountType");
            this.controlCustomer = FrmMain.GetControl("stCustomerName");
            this.controlCloseDate = FrmMain.GetControl("dtCloseDate");
            this.controlAmount1 = FrmMain.GetControl("mnAmount1");
            FrmSplash.piProgress = 75;
            this.splash.Refresh();
            // The discount and account combo boxes are bound after accountList has been filled by
            // the reader above.
            this.cboDiscount.DataSource = this.discountList;
            this.cboAccount.DataSource = this.accountList;
            // Here and in the next loads, an exception from the query or from Load is caught and
            // discarded. Loading then continues with whatever rows the table already holds.
            this.command.CommandText = "SELECT stDiscount, mnTransID, mnAmount  FROM tbDiscount";
            try
            {
                this.commonData.TaxTable.Load(this.command.ExecuteReader());
            }
            catch
            {
            }
            this.command.CommandText = "select mnInventoryNumber, dtSalesDate, mnCustomerNumber, stCurrency, mnExRate, mnPriceLevelNumber, mnCafePriceLevelNumber, mnCommercialPriceLevelNumber, mnLastPrice, dtLastSalesDate, mnLastPriceSales from tbLastPriceMy";
            try
            {
                this.inventoryData.LastPrice.Load(this.command.ExecuteReader());
            }
            catch
            {
            }
            // Volume discounts are read only with pbIsVolDisSO. The view's ascending sort on
            // mnVolDisNumber is also set only in that case.
            if (FrmMain.pbIsVolDisSO)
            {
                this.command.CommandText = "Select *  From tbSalesVolDis ";
                try
                {
                    this.commonData.InventoryVolDis.Load(this.command.ExecuteReader());
                }
                catch
                {
                }
                this.volumeDiscountView.Sort = "mnVolDisNumber ASC";
            }
            FrmSplash.piProgress = 80;
            this.splash.Refresh();
            // Users without department restriction, and supervisors, get the query filtered by the
            // sales authority text. Everyone else gets rows filtered by their own employee id. For
            // example, with pbDepartmentNo true and pbIsSupervisor false, the second branch runs
            // with psEmployee_id placed in the WHERE clause.
            if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
            {
                this.command.CommandText = "SELECT * From " + FrmMain.pszFalse + " WHERE TblNumber < " + FrmMain.pszFalse + FrmMain.pszSalesAuthority + " ORDER BY mnTransID";
            }
            else
            {
                this.command.CommandText = "SELECT * From " + FrmMain.pszFalse + " WHERE TblNumber = " + FrmMain.psEmployee_id + " AND " + FrmMain.pszFalse + " ORDER BY mnTransID";
            }
            try
            {
                this.inventoryData.Sales.Load(this.command.ExecuteReader());
            }
            catch
            {
            }
            // The toolbar state is stored here and applied only after the first invoice has been
            // loaded or the form cleared.
            this.toolbarState = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveRestoreWithRecurringPrintAttach;
            if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
            {
                // Sales1 rows are limited to those whose stLocationName is empty or null. On top
                // of that, the same user-based choice applies: either the authority filter or
                // mnEmployeeNumber equal to the current employee id.
                this.command.CommandText = "SELECT * From tbSales1 WHERE " + FrmMain.pszSalesAuthority + " AND ( stLocationName = '' OR stLocationName is null ) ORDER BY mnTransID";
            }
            else
            {
                this.command.CommandText = "SELECT * From tbSales1 WHERE mnEmployeeNumber = " + FrmMain.psEmployee_id + " AND ( stLocationName = '' OR stLocationName is null ) ORDER BY mnTransID";
            }
            try
            {
                this.inventoryData.Sales1.Load(this.command.ExecuteReader());
            }
            catch
            {
            }
            // The connection is closed once every reader has finished, so later database work from
            // this form must open it again.
            FrmMain.ConnectionStd.Close();
            this.splash.Refresh();
            // Editing starts disabled. If salesList has entries, index 0 is selected first so that
            // cboInvoiceNo.Text holds that invoice number before LoadInvoice uses it, and then
            // editing is turned back on. Otherwise the form is cleared and both date pickers are
            // reset to the application date.
            this.EnableEditing(false);
            if (this.salesList.Count > 0)
            {
                this.cboInvoiceNo.SelectedIndex = 0;
                this.EnableEditing(true);
                this.LoadInvoice(this.cboInvoiceNo.Text);
                this.ShowInvoiceDetails();
            }
            else
            {
                this.ClearInvoice();
                this.dtpInvoiceDate.Value = FrmMain.pdDate;
                this.dtpCurrentDate.Value = FrmMain.pdDate;
                this.accountSelector.Enabled = true;
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            this.pnlMain.BringToFront();
            // isInitialized is set to true before the summary refresh and the toolbar refresh run.
            this.isInitialized = true;
            this.RefreshSummary();
            FrmSplash.piProgress = 100;
            this.splash.Refresh();
            // The form and checkbox background colors are captured after all the color settings
            // above have been applied.
            this.formBackColor = this.BackColor;
            this.checkBoxBackColor = this.checkBox1.BackColor;
            this.RefreshToolbar(this.toolbarState);
            // The splash is disposed only after it has shown the final progress value of 100.
            this.splash.Dispose();
            // Selecting index 1 and then index 0 makes each of the first two pages the selected
            // page once, and the form ends on the first page; tabDetails gets the same treatment.
            this.tabMain.SelectedIndex = 1;
            this.tabMain.SelectedIndex = 0;
            this.tabDetails.SelectedTabPageIndex = 1;
            this.tabDetails.SelectedTabPageIndex = 0;
            // SizeChanged is subscribed only now, so size changes made during loading do not run
            // the handler. When the form starts maximized, the handler is called directly once
            // below.
            base.SizeChanged += new System.EventHandler(this.FrmSalesDemoCS_SizeChanged);
            this.generalPurpose.GetFormState(this);
            this.generalPurpose.SetCustomGridSize(this.Text + "Grd", this.gridControlSales);
            this.SetImageMode(false);
            if (FrmMain.pbIsMaximized)
            {
                this.FrmSalesDemoCS_SizeChanged(this, new System.EventArgs());
            }
            // When image display is on, the volume discount price column is made visible if it is
            // hidden.
            if (FrmMain.pbIsShowImage && !this.colVolDisPrice.Visible)
            {
                this.colVolDisPrice.Visible = true;
            }
            // Without pbIsCost, the total cost and remaining quantity columns are hidden.
            if (!FrmMain.pbIsCost)
            {
                this.colTotalCost.Visible = false;
                this.colQuantityRemain.Visible = false;
            }
            // The designer event is attached to the report object that this field holds at this
            // point.
            this.report.DesignerLoaded += new DevExpress.XtraReports.UserDesigner.DesignerLoadedEventHandler(this.Report_DesignerLoaded);
            // Without pbIsUpdateAC, discount and account selection is locked through
            // DisableAccountSelection.
            if (!FrmMain.pbIsUpdateAC)
            {
                this.DisableAccountSelection();
            }
            this.isLoading = false;
        }

        /// <summary>
        /// Disables the discount and account combo boxes and hides the shipment unit and invoice
        /// number columns. Load calls it when account updates are not allowed.
        /// </summary>
        private void DisableAccountSelection()
        {
            this.cboDiscount.Enabled = false;
            this.cboAccount.Enabled = false;
            this.colShipUnit.Visible = false;
            this.colShipInvoiceNo.Visible = false;
        }

        /// <summary>
        /// Sets every label, column caption and tooltip from FrmMain.GetWord. Several editors copy
        /// their two column captions from repositoryOrderDepartment, and the shipment columns copy
        /// from the order columns, so those source captions must be set before the copies.
        /// </summary>
        public void LoadLabel()
        {
            this.lblAttach.Text = FrmMain.GetWord("OpenAttach");
            this.lblAutoPrint.Text = FrmMain.GetWord("AutoPrint");
            this.lblInvoiceTitle.Text = FrmMain.GetWord("invoice1");
            this.lblAddressInfo.Text = FrmMain.GetWord("AddressInfo");
            this.lblCustomerHeader.Text = FrmMain.GetWord("Customer");
            this.lblCreditHeader.Text = FrmMain.GetWord("Credit");
            this.lblContactHeader.Text = FrmMain.GetWord("Customer");
            this.lblStatusHeader.Text = FrmMain.GetWord("Status");
            this.lblAttention.Text = FrmMain.GetWord("Attention");
            this.lblAddress.Text = FrmMain.GetWord("Address");
            this.lblCity.Text = FrmMain.GetWord("City");
            this.lblState.Text = FrmMain.GetWord("State");
            this.lblCountry.Text = FrmMain.GetWord("Country");
            this.lblZipCode.Text = FrmMain.GetWord("ZipCode");
            this.lblPhone.Text = FrmMain.GetWord("Phone");
            this.lblFax.Text = FrmMain.GetWord("Fax");
            this.lblEmail.Text = FrmMain.GetWord("Email");
            this.lblTaxID.Text = FrmMain.GetWord("TaxID");
            this.lblCustomer.Text = FrmMain.GetWord("Customer");
            // The localized customer word gets " ReferenceNo" appended, so "Customer" becomes
            // "Customer ReferenceNo".
            this.lblCustomerReference.Text = FrmMain.GetWord("Customer") + " ReferenceNo";
            this.lblReference.Text = FrmMain.GetWord("Reference");
            this.lblSales.Text = FrmMain.GetWord("Sales");
            this.lblPrice.Text = FrmMain.GetWord("Price");
            this.btnPrint.Text = FrmMain.GetWord("Print");
            this.btnEdit.Text = FrmMain.GetWord("Edit");
            this.lblSystemDate.Text = FrmMain.GetWord("SystemLaunchDate");
            this.lblDate.Text = FrmMain.GetWord("Date");
            this.lblPostDate.Text = FrmMain.GetWord("PostDate");
            this.lblGrossTotal.Text = FrmMain.GetWord("GrossTotal");
            this.lblInvoice.Text = FrmMain.GetWord("Invoice");
            this.lblInvoiceNo.Text = FrmMain.GetWord("InvoiceNo");
            this.lblInventoryTotal.Text = FrmMain.GetWord("InventoryTotal");
            this.lblInventoryTotal2.Text = FrmMain.GetWord("InventoryTotal");
            this.lblGrossTotal2.Text = FrmMain.GetWord("GrossTotal");
            this.lblGrossTotal3.Text = FrmMain.GetWord("GrossTotal");
            this.groupBox2.Text = FrmMain.GetWord("ItemList");
            this.grpExchangeRate.Text = FrmMain.GetWord("Exchange Rates");
            this.groupBox4.Text = FrmMain.GetWord("Summary");
            this.checkBox1.Text = FrmMain.GetWord("Unit");
            this.chkLocation.Text = FrmMain.GetWord("Location");
            this.lblCurrency.Text = FrmMain.GetWord("Currency");
            this.chkCustomer.Text = FrmMain.GetWord("Customer");
            this.toolTip.SetToolTip(this.chkCustomer, FrmMain.GetWord("SelectCustomerItemDescription"));
            this.toolTip.SetToolTip(this.checkBox1, FrmMain.GetWord("SelectCustomerItemUnit"));
            this.toolTip.SetToolTip(this.chkLocation, FrmMain.GetWord("PartialSalesLocationOrder"));
            this.toolTip.SetToolTip(this.grpExchangeRate, FrmMain.GetWord("ExchangeRate"));
            this.toolTip.SetToolTip(this.cboPeriod, FrmMain.GetWord("CurrencyCodeOrderingCurrency"));
            this.toolTip.SetToolTip(this.btnSelectCustomer, FrmMain.GetWord("ClickHereSelectCustomer"));
            this.toolTip.SetToolTip(this.lblSystemDate, FrmMain.GetWord("SystemLaunchDate"));
            this.toolTip.SetToolTip(this.dtpCurrentDate, FrmMain.GetWord("SystemLaunchDate"));
            this.toolTip.SetToolTip(this.lblItemCount, FrmMain.GetWord("TotalItemNumberRecordId"));
            this.colItemNo.Caption = FrmMain.GetWord("No");
            this.colItemCode.Caption = FrmMain.GetWord("ItemCode");
            this.colItemDescription.Caption = FrmMain.GetWord("ItemDescription");
            this.colPurchaseCost.Caption = FrmMain.GetWord("PurchaseCost");
            this.colTotalCost.Caption = FrmMain.GetWord("TotalCost");
            this.colQuantityRemain.Caption = FrmMain.GetWord("QuantityRemain");
            this.colUnit.Caption = FrmMain.GetWord("Unit");
            this.colLocation.Caption = FrmMain.GetWord("Location");
            this.colQuantity.Caption = FrmMain.GetWord("Quantity");
            this.colPrice.Caption = FrmMain.GetWord("Price");
            this.colSalesCurrency.Caption = FrmMain.GetWord("SalesCurrency");
            this.colLocationRemain.Caption = FrmMain.GetWord("LocationRemain");
            this.colSalesCurrency2.Caption = FrmMain.GetWord("ItemDescription");
            this.colTaxExempt.Caption = FrmMain.GetWord("TaxExempt");
            this.lblPurchaseCost.Text = FrmMain.GetWord("PostDate");
            this.colDeliveryItemCode.Caption = FrmMain.GetWord("ItemCode");
            this.colDeliveryNo.Caption = FrmMain.GetWord("DeliveryNo");
            this.colDeliveryDate.Caption = FrmMain.GetWord("LocationRemain");
            this.colDeliveryQuantity.Caption = FrmMain.GetWord("Quantity");
            this.colBalance.Caption = FrmMain.GetWord("Balance");
            this.colBalanceDate.Caption = FrmMain.GetWord("LocationRemain");
            this.colBalanceDeliveryNo.Caption = FrmMain.GetWord("Unit");
            this.colBalanceCustomer.Caption = FrmMain.GetWord("Customer");
            this.colBalanceReference.Caption = FrmMain.GetWord("Reference");
            this.lblBalance.Text = FrmMain.GetWord("Balance");
            this.colVolDisNo.Caption = FrmMain.GetWord("No");
            this.colVolDisItemCode.Caption = FrmMain.GetWord("ItemCode");
            this.colVolDisNumber.Caption = FrmMain.GetWord("VolumeDiscountNumber");
            this.colVolDisPrice.Caption = FrmMain.GetWord("Price");
            this.priceLevelPopup.colId.Caption = FrmMain.GetWord("CustomerCode");
            this.priceLevelPopup.colName.Caption = FrmMain.GetWord("CustomerName");
            // The lookup columns are reached by index 0 and 1, so each of these editors must
            // already have at least two columns defined, or the indexer throws.
            this.accountSelector.Properties.Columns[0].Caption = FrmMain.GetWord("AccountNo");
            this.accountSelector.Properties.Columns[1].Caption = FrmMain.GetWord("AccountName");
            this.accountSelector.Properties.AppearanceDropDown.Font = (System.Drawing.Font)FrmMain.pfFont;
            this.repositoryOrderDepartment.Columns[0].Caption = FrmMain.GetWord("CustomerCode");
            this.repositoryOrderDepartment.Columns[1].Caption = FrmMain.GetWord("CustomerName");
            this.repositoryOrderDepartment.AppearanceDropDown.Font = (System.Drawing.Font)FrmMain.pfFont;
            // These copies depend on lines above having set repositoryOrderDepartment's captions
            // first; moving them earlier would copy the old designer captions.
            this.repositoryShipDepartment.Columns[0].Caption = this.repositoryOrderDepartment.Columns[0].Caption;
            this.repositoryShipDepartment.Columns[1].Caption = this.repositoryOrderDepartment.Columns[1].Caption;
            this.repositoryShipDepartment.AppearanceDropDown.Font = (System.Drawing.Font)FrmMain.pfFont;
            this.repositoryCustomer.Columns[0].Caption = this.repositoryOrderDepartment.Columns[0].Caption;
            this.repositoryCustomer.Columns[1].Caption = this.repositoryOrderDepartment.Columns[1].Caption;
            this.repositoryCustomer.AppearanceDropDown.Font = (System.Drawing.Font)FrmMain.pfFont;
            this.repositoryTerritory.Columns[0].Caption = this.repositoryOrderDepartment.Columns[0].Caption;
            this.repositoryTerritory.Columns[1].Caption = this.repositoryOrderDepartment.Columns[1].Caption;
            this.repositoryTerritory.AppearanceDropDown.Font = (System.Drawing.Font)FrmMain.pfFont;
            this.repositorySymbol.Columns[0].Caption = this.repositoryOrderDepartment.Columns[0].Caption;
            this.repositorySymbol.Columns[1].Caption = this.repositoryOrderDepartment.Columns[1].Caption;
            this.repositorySymbol.AppearanceDropDown.Font = (System.Drawing.Font)FrmMain.pfFont;
            this.repositoryDepartment.Columns[0].Caption = this.repositoryOrderDepartment.Columns[0].Caption;
            this.repositoryDepartment.Columns[1].Caption = this.repositoryOrderDepartment.Columns[1].Caption;
            this.repositoryDepartment.AppearanceDropDown.Font = (System.Drawing.Font)FrmMain.pfFont;
            this.repositorySerialNumber.Columns[0].Caption = this.repositoryOrderDepartment.Columns[0].Caption;
            this.repositorySerialNumber.Columns[1].Caption = this.repositoryOrderDepartment.Columns[1].Caption;
            this.repositoryEmployee.Columns[0].Caption = this.repositoryOrderDepartment.Columns[0].Caption;
            this.repositoryEmployee.Columns[1].Caption = this.repositoryOrderDepartment.Columns[1].Caption;
            this.repositoryDepartment2.Columns[0].Caption = this.repositoryOrderDepartment.Columns[0].Caption;
            this.repositoryDepartment2.Columns[1].Caption = this.repositoryOrderDepartment.Columns[1].Caption;
            this.repositorySerialNumber.AppearanceDropDown.Font = (System.Drawing.Font)FrmMain.pfFont;
            this.repositoryEmployee.AppearanceDropDown.Font = (System.Drawing.Font)FrmMain.pfFont;
            this.repositoryDepartment2.AppearanceDropDown.Font = (System.Drawing.Font)FrmMain.pfFont;
            // If GetWord gives null or an empty string for "Sales", the tab falls back to "Order";
            // the shipment tab below falls back to "Shipment" in the same way.
            string text = FrmMain.GetWord("Sales");
            if (string.IsNullOrEmpty(text))
            {
                text = "Order";
            }
            this.xtraTabPage1.Text = text;
            text = FrmMain.GetWord("Shipment");
            if (string.IsNullOrEmpty(text))
            {
                text = "Shipment";
            }
            this.tabPageShipment.Text = text;
            this.colOrderNo.Caption = FrmMain.GetWord("No");
            this.colOrderItemCode.Caption = FrmMain.GetWord("ItemCode");
            this.colOrderUnit.Caption = FrmMain.GetWord("Quantity");
            this.colOrderPrice.Caption = FrmMain.GetWord("Quantity");
            this.colOrderCost.Caption = FrmMain.GetWord("Cost");
            this.colCustomField.Caption = FrmMain.GetWord("TaxExempt");
            this.colOrderTaxExempt.Caption = FrmMain.GetWord("ZipCode");
            this.colOrderAlertQuantity.Caption = FrmMain.GetWord("AlertQuantity");
            this.colOrderStockOnHand.Caption = FrmMain.GetWord("StockOnHand");
            this.colOrderLocation.Caption = FrmMain.GetWord("LocationRemain");
            this.colOrderDiscount.Caption = FrmMain.GetWord("Phone");
            this.colOrderMemo.Caption = FrmMain.GetWord("Memo");
            this.colOrderPrinted.Caption = FrmMain.GetWord("Reference");
            this.colOrderTaxable.Caption = FrmMain.GetWord("Taxable");
            // Each shipment column takes the caption just set on the matching order column, so
            // both grids show the same header text.
            this.colShipNo.Caption = this.colOrderNo.Caption;
            this.colShipTaxExempt.Caption = this.colOrderTaxExempt.Caption;
            this.colShipAlertQuantity.Caption = this.colOrderAlertQuantity.Caption;
            this.colShipStockOnHand.Caption = this.colOrderStockOnHand.Caption;
            this.colShipLocation.Caption = this.colOrderLocation.Caption;
            this.colShipDiscount.Caption = this.colOrderDiscount.Caption;
            this.colShipMemo.Caption = this.colOrderMemo.Caption;
            this.colShipPrinted.Caption = this.colOrderPrinted.Caption;
            this.colShipTaxable.Caption = this.colOrderTaxable.Caption;
            this.colShipBatch.Caption = FrmMain.GetWord("Email");
            this.colShipOrderQuantity.Caption = FrmMain.GetWord("OrderQuantity");
            this.colShipShippedQuantity.Caption = FrmMain.GetWord("ShippedQuantity");
            this.colShipUnit.Caption = FrmMain.GetWord("Unit");
            this.colShipEstimate.Caption = FrmMain.GetWord("Estimate");
            this.colShipInvoiceNo.Caption = FrmMain.GetWord("InvoiceNo");
            // colInvoiceNo copies the shipment invoice caption, so it must come after
            // colShipInvoiceNo has been set.
            this.colInvoiceNo.Caption = this.colShipInvoiceNo.Caption;
            // When pbFontChange is set, control sizes and locations are saved into savedSizes and
            // savedLocations after all the captions above have been applied.
            if (FrmMain.pbFontChange)
            {
                this.generalPurpose.ControlsSizeSave(this, this.savedSizes, this.savedLocations);
            }
        }

        /// <summary>
        /// Runs HandleActivated first. A pending resize runs only when the form is not maximized,
        /// and needsResize is cleared before the call so that later activations do not resize
        /// again; while maximized, the flag stays set. A hidden tabMain is shown, and
        /// RefreshPending runs when pendingRefresh is set.
        /// </summary>
        private void FrmSalesDemoCS_Activated(object sender, System.EventArgs e)
        {
            this.HandleActivated(sender, e);
            if (this.needsResize)
            {
                if (!FrmMain.pbIsMaximized)
                {
                    this.needsResize = false;
                    this.FrmSalesDemoCS_SizeChanged(sender, e);
                }
            }
            if (!this.tabMain.Visible)
            {
                this.tabMain.Visible = true;
            }
            if (this.pendingRefresh)
            {
                this.RefreshPending();
            }
        }
    }
}
