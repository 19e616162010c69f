/*
 * Sets up the sales order form when it loads and when it is first shown, and supplies the
 * localized captions for its controls. The Load handler works through a fixed sequence. It styles
 * controls from FrmMain's shared colours and fonts, fills the lookup lists, and binds them to
 * combos and grid repositories. It then reads customers, sales types, tax, last-price and optional
 * volume-discount rows through the shared FrmMain.ConnectionStd, and finally either shows the
 * first sales order or prepares a blank one. Throughout, the splash screen's progress rises from
 * 30 to 100, and the splash is disposed at the end. LoadLabel fills captions and tooltips, and the
 * Shown handler finishes any deferred resize and detail reload.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace LorveNia
{
    public partial class FrmSalesOrder : MDIForm
    {
        /// <summary>
        /// Steps depend on each other: lists are filled before they are cloned or bound, the
        /// connection is open before each reader, and the splash is refreshed only until it is
        /// disposed at the end.
        /// </summary>
        private void FrmSalesOrder_Load(object sender, EventArgs e)
        {
            // The Buyer and Inventory tables are handed to objDefData first, so later bindings see
            // them.
            objDefData.GetCustomerTable(dsCommonSet.Buyer);
            objDefData.GetInventorySI(dsInventorySet.Inventory);
            // DataTable.Clone copies only the schema, so both tables start empty. Both take the
            // sales order master's columns, including the one assigned to
            // downCustomerContactPerson.
            dtblSalesOrderMaster = dvSalesOrderMaster.Table.Clone();
            dtblCustomerContactPerson = dvSalesOrderMaster.Table.Clone();
            upCustomerContactPerson.Table = dtblSalesOrderMaster;
            downCustomerContactPerson.Table = dtblCustomerContactPerson;
            btnJobStatus.BackColor = FrmMain.pcButtonColor;
            btnJob.BackColor = FrmMain.pcButtonColor;
            btnOrder.BackColor = FrmMain.pcButtonColor;
            btnSalesOrder.BackColor = FrmMain.pcButtonColor;
            btnJobStatus.ForeColor = FrmMain.pcForeColor;
            btnJob.ForeColor = FrmMain.pcForeColor;
            btnOrder.ForeColor = FrmMain.pcForeColor;
            btnSalesOrder.ForeColor = FrmMain.pcForeColor;
            groupBox2.BackColor = FrmMain.pcMainBackColor;
            groupBox3.BackColor = FrmMain.pcMainBackColor;
            groupBox4.BackColor = FrmMain.pcMainBackColor;
            dgtsDetail.GridLineColor = FrmMain.pcGridLineColor;
            grd.gv.Appearance.EvenRow.BackColor = FrmMain.pcGridBackColor;
            grd.gv.Appearance.GroupPanel.Font = FrmMain.pfFont;
            grd.gv.Appearance.HeaderPanel.Font = FrmMain.pfFont;
            grd.gv.Appearance.Row.Font = FrmMain.pfFont;
            grd.gcGrid.DataSource = lclsCustomerContactPerson;
            FrmMain.SetGridViewFont(gvSearchHistory);
            grdProject.gv.Appearance.HeaderPanel.Font = FrmMain.pfFont;
            grdProject.gv.Appearance.Row.Font = FrmMain.pfFont;
            grdProject.gcGrid.DataSource = alCbbProject;
            FrmMain.SetGridViewFont(grd.gv);
            FrmMain.SetGridViewFont(grdProject.gv);
            grdSynFin.gv.Appearance.EvenRow.BackColor = FrmMain.pcGridBackColor;
            grdSynFin.gv.Appearance.GroupPanel.Font = FrmMain.pfFont;
            grdSynFin.gv.Appearance.HeaderPanel.Font = FrmMain.pfFont;
            grdSynFin.gv.Appearance.Row.Font = FrmMain.pfFont;
            grdSynFin.gcGrid.DataSource = alSynFin;
            grdSynFin.colAccountName.FieldName = "AccountNameChinese";
            grdSynFin.colAccountNameInv.FieldName = "AccountNameInvChinese";
            FrmMain.SetGridViewFont(grdSynFin.gv);
            FrmMain.SetGridViewFont(gvDetail);
            FrmMain.SetGridViewFont(gvDelivery);
            FrmMain.SetGridViewFont(gvInventory);
            FrmMain.SetGridViewFont(gvSummary);
            FrmMain.SetGridViewFont(gvProject);
            FrmMain.SetGridViewFont(gvList);
            FrmMain.SetGridViewFont(gvHistory);
            // The Chinese misc column is shown only when the parallel flag is set, and is
            // explicitly hidden otherwise.
            if(FrmMain.pbIsParallel){ colSrMiscCN.Visible = true; }else { colSrMiscCN.Visible = false; }
            // RemoveAt(2) drops the third tab page, so every page after it moves down one index.
            // The SelectedIndex values used near the end of Load refer to the pages that remain.
            if(! FrmMain.pbIsInventory){ tabControl1.TabPages.RemoveAt(2); }
            // Every ad-hoc query in this method runs through sqlCommand1 on this shared
            // connection.
            sqlCommand1.Connection = FrmMain.ConnectionStd;
            if(FrmMain.pbIsCurrency){ txtCurrency.ReadOnly = false; }
            // The splash progress values only rise through this method (30, 40, 60, … 100), and
            // each one is followed by a Refresh so the screen repaints.
            FrmSplash.piProgress = 30;
            frmSplash.Refresh();
            // Without the discount flag, the awaiting-production and discount columns in both
            // detail grids become read-only, and so do all five inventory discount text boxes.
            if(!FrmMain.pbIsDiscount){
                colAwaitingProduction.OptionsColumn.AllowEdit = false;
                colDiscount.OptionsColumn.AllowEdit = false;
                colAwaitingProduction2.OptionsColumn.AllowEdit = false;
                colDiscount2.OptionsColumn.AllowEdit = false;
                txtInventoryDiscount1.ReadOnly = true;
                txtInventoryDiscount2.ReadOnly = true;
                txtInventoryDiscount3.ReadOnly = true;
                txtInventoryDiscount4.ReadOnly = true;
                txtInventoryDiscount5.ReadOnly = true;
            }
            if(! FrmMain.pbIsPrice){ colPrice.OptionsColumn.AllowEdit = false; }
            objSalesOrderReport = new XtraReport();
            // SetComboBoxRep fills alSrOneLine. ArrayList.Clone is shallow, so alSrOneLineO is a
            // separate list that holds the same item objects.
            objDefData.SetComboBoxRep("OneLine", alSrOneLine);
            strCbbOneLine = "OneLine";
            alSrOneLineO = (ArrayList)alSrOneLine.Clone();
            cbbOneLine.DataSource = alSrOneLine;
            // Each of the five tax options is prefixed with the word for "NoReportLanguage". For
            // example, if that word is "X", the first entry reads "XTaxable". Index 0 (Taxable) is
            // then selected.
            string strTmpString = FrmMain.GetWord("NoReportLanguage");
            cbbTaxAble.Items.Add(strTmpString + "Taxable");
            cbbTaxAble.Items.Add(strTmpString + "NonTaxable");
            cbbTaxAble.Items.Add(strTmpString + "Exempt");
            cbbTaxAble.Items.Add(strTmpString + "ZeroRated");
            cbbTaxAble.Items.Add(strTmpString + "OutOfScope");
            cbbTaxAble.SelectedIndex = 0;
            if(FrmMain.pbIsJob){ objDefData.SetComboBoxData("JobInvoiceType", alCNInvoiceType); }else { objDefData.SetComboBoxData("InvoiceType", alCNInvoiceType); }
            // The connection is opened only if it is closed. It stays open through the queries
            // below and is closed again near the end of Load.
            if(FrmMain.ConnectionStd.State == ConnectionState.Closed){ FrmMain.ConnectionStd.Open(); }
            // The disabled test compares against FrmMain.pszFalse as literal text. Only EmployeeID
            // is selected, ordered by Chinese name and then by ID.
            sqlCommand1.CommandText = "SELECT Employee.EmployeeID FROM Employee WHERE Employee.Disabled=" + FrmMain.pszFalse + "  ORDER BY Employee.EmployeeChinese ,Employee.EmployeeID";
            // A failing query or load is swallowed, and the Employee table keeps whatever rows it
            // already had.
            try{ dsCommonSet.Employee.Load(sqlCommand1.ExecuteReader()); }catch{}
            alCbbPayment = (ArrayList)alCNInvoiceType.Clone();
            FrmMain.SetComboBoxData("DeliveryEmployee", alCbbDeliveryEmployee);
            FrmMain.SetComboBoxData("Accd", alCbbAccd);
            FrmMain.SetComboBoxData("AccdSales", alCbbAccdSales);
            FrmMain.SetComboBoxData("Employee", alCbbEmployee);
            FrmMain.SetComboBoxData("Project", alCbbProject1);
            FrmMain.SetComboBoxData("Project", alCbbProject2);
            FrmMain.SetComboBoxData("Project", alCbbProject);
            FrmMain.SetComboBoxData("Inventory", alCbbInventory);
            FrmMain.SetComboBoxData("TaxInformation", alCbbTaxInformation);
            FrmMain.SetComboBoxData("PayTax", alCbbPayTax);
            FrmMain.SetComboBoxData("Shipping", alCbbShipping);
            FrmMain.SetComboBoxData("CheckOut", alCbbCheckOut);
            FrmMain.SetComboBoxData("UnitOfMeasure", alCbbUoM);
            FrmMain.SetComboBoxData("PackagingUnit", alCbbPackagingUnit);
            dvMisc.Sort = "MiscChinese";
            // A blank-ID first entry lets the sales type be left unset. Rows from the Misc query
            // below are appended after the dvMisc rows.
            alCbbSalesType.Add(new MiscTable(string.Empty, FrmMain.GetWord("NoSalesType")));
            for(int intI = 0; intI < dvMisc.Count; intI++){ alCbbSalesType.Add(new MiscTable(dvMisc[intI]["CompanyID"].ToString(), dvMisc[intI]["MiscChinese"].ToString())); }
            dvMisc.Sort = "CompanyID";
            // The allocation list is cloned so the bank grid binds to its own list object rather
            // than FrmMain's shared one.
            alCbbPayBank = (ArrayList)FrmMain.parlAllocation.Clone();
            grdAlloBank.DataSource = alCbbPayBank;
            alCbbAllEmployee = (ArrayList)alCbbEmployee.Clone();
            alCbbAllEmployee1 = (ArrayList)alCbbEmployee.Clone();
            alCbbEmployee2 = (ArrayList)alCbbEmployee.Clone();
            alCbbInventory1 = (ArrayList)alCbbInventory.Clone();
            alCbbInventory2 = (ArrayList)alCbbInventory.Clone();
            cbbCNInvoiceType.DataSource = alCNInvoiceType;
            cbbAccdSales.DataSource = alCbbAccdSales;
            cbbInventory.DataSource = alCbbInventory;
            cbbInventory1.DataSource = alCbbInventory1;
            rlkRepositoryEmployeeID.DataSource = alCbbAllEmployee1;
            rlkRepositoryEmployeeID1.DataSource = alCbbAllEmployee1;
            rlkRepositoryPayment.DataSource = alCbbPayment;
            rlkDeliveryByEmployeeID.DataSource = alCbbDeliveryEmployee;
            rlkRepositoryDeliveryCode.DataSource = alCbbAccd;
            rlkRepositoryTaxInformation.DataSource = alCbbTaxInformation;
            rlkRepositoryPayTax.DataSource = alCbbPayTax;
            rlkRepositoryShipping.DataSource = alCbbShipping;
            rlkRepositoryProject.DataSource = alCbbProject;
            rlkRepositoryInventory.DataSource = alCbbInventory2;
            gvrUnitOfMeasure.DataSource3 = alCbbUoM;
            gvrPackagingUnit.DataSource3 = alCbbPackagingUnit;
            gvrEmployee.DataSource3 = alCbbEmployee2;
            // LoadDetailComboBox runs only after all the list sources above are bound.
            LoadDetailComboBox();
            FrmSplash.piProgress = 40;
            frmSplash.Refresh();
            // This checks again that the connection is open before the reader-based customer and
            // sales-type queries, which execute directly on it.
            if(FrmMain.ConnectionStd.State == ConnectionState.Closed){ FrmMain.ConnectionStd.Open(); }
            FrmSplash.piProgress = 60;
            frmSplash.Refresh();
            // The language setting chooses whether the Chinese or the English customer name is
            // read. Either way, rows are ordered by CustomerID, and only enabled customers are
            // read.
            if(FrmMain.psLanguage == "Chinese"){ sqlCommand1.CommandText = "SELECT CustomerId, CustomerChinese FROM Buyer WHERE Disabled = " + FrmMain.pszFalse + " ORDER BY CustomerID"; }else { sqlCommand1.CommandText = "SELECT CustomerId, CustomerEnglish FROM Buyer WHERE Disabled = " + FrmMain.pszFalse + " ORDER BY CustomerID"; }
            sqlDataReader = sqlCommand1.ExecuteReader();
            // Both ID and name are trimmed. If building an entry throws, only that row is skipped
            // and reading continues.
            while(sqlDataReader.Read()){ try{ alCbbDebtors.Add(new AccTable(sqlDataReader[0].ToString().Trim(), sqlDataReader[1].ToString().Trim())); }catch{} }
            // The reader is closed before sqlCommand1 executes the next reader.
            sqlDataReader.Close();
            sqlCommand1.CommandText = "SELECT MiscChinese, CompanyID FROM Misc WHERE MiscType = 4 AND CompanyID IS NOT NULL Order By CompanyID, MiscChinese, MiscID";
            sqlDataReader = sqlCommand1.ExecuteReader();
            // Reader column 1 (CompanyID) is passed first and column 0 (MiscChinese) second, which
            // matches the argument order used for the dvMisc rows.
            while(sqlDataReader.Read()){ try{ alCbbSalesType.Add(new MiscTable(sqlDataReader[1].ToString().Trim(), sqlDataReader[0].ToString().Trim())); }catch{} }
            sqlDataReader.Close();
            // The clone is taken after both fills, so the grid lookups get the full list,
            // including the blank entry.
            alCbbSalesType1 = (ArrayList)alCbbSalesType.Clone();
            cbbSalesType.DataSource = alCbbSalesType;
            repositoryRL_SalesType.DataSource = alCbbSalesType1;
            repositoryRL_SalesType1.DataSource = alCbbSalesType1;
            grd.rlkSalesType.DataSource = alCbbSalesType1;
            FrmSplash.piProgress = 70;
            frmSplash.Refresh();
            // These control references are fetched once here and kept in fields for later use.
            ctlAccd = FrmMain.GetControl("Accd");
            ctlCurrentGST = FrmMain.GetControl("CurrentGST");
            ctlDeliveryCode = FrmMain.GetControl("DeliveryCode");
            ctlCNInvoiceType = FrmMain.GetControl("CNInvoiceType");
            ctlDeliveryEmployee = FrmMain.GetControl("DeliveryEmployee");
            FrmSplash.piProgress = 75;
            frmSplash.Refresh();
            cbbCheckOut.DataSource = alCbbCheckOut;
            cbbDebtors.DataSource = alCbbDebtors;
            // Failures loading the tax table are ignored, as are failures loading LastPrice below.
            // LastPrice reads only its CID column.
            sqlCommand1.CommandText = "SELECT * FROM TaxTable";
            try{ dsCommonSet.TaxTable.Load(sqlCommand1.ExecuteReader()); }catch{}
            sqlCommand1.CommandText = "SELECT CID FROM LastPrice";
            try{ dsInventorySet.LastPrice.Load(sqlCommand1.ExecuteReader()); }catch{}
            // Volume-discount rows are read only when this flag is set. The sort puts the highest
            // CustomerID first and orders items ascending within each customer. For the same
            // customer and item, a rule with a later ValidFrom comes before an earlier one.
            if(FrmMain.pbIsVolDisSO){
                sqlCommand1.CommandText = "SELECT CustomerID, InventoryID, ValidFrom, ValidTo FROM InventoryVolDis";
                try{ dsCommonSet.InventoryVolDis.Load(sqlCommand1.ExecuteReader()); }catch{}
                dvInventoryVolDis.Sort = "CustomerID DESC, InventoryID ASC, ValidFrom DESC, ValidTo DESC";
            }
            FrmSplash.piProgress = 80;
            frmSplash.Refresh();
            // sqlCommand2 and sqlCommand3 are configured elsewhere. They run here while the
            // connection is still open, and any failure is swallowed.
            try{ dsInventorySet.Sales.Load(sqlCommand2.ExecuteReader()); }catch{}
            try{ dsInventorySet.Sales1.Load(sqlCommand3.ExecuteReader()); }catch{}
            // The shared connection is closed once all loading queries are done.
            FrmMain.ConnectionStd.Close();
            frmSplash.Refresh();
            // Buttons are disabled first. If the master view has rows, they are re-enabled and the
            // current record is filled from txtCompID. Otherwise a blank record is prepared, with
            // both dates set to FrmMain.pdDate.
            EditButtonEnable(false);
            bIsButtonEnable = true;
            if(dvSalesOrderMaster.Count > 0){ EditButtonEnable(true); FillControl(txtCompID.Text); FillToolControl(); }else { NewControl(); dpSalesOrderDate.Value = FrmMain.pdDate; dpDeliveryDate.Value = FrmMain.pdDate; }
            // The same GetPeriodSE object is used twice. StartDate is read after "StartOfYear" and
            // EndDate after "EndOfYear", so the reads must stay paired with their Process calls.
            GetPeriodSE objGetPeriod = new GetPeriodSE();
            objGetPeriod.Process("StartOfYear");
            dpSalesOrderStartDate.Value = objGetPeriod.StartDate;
            dpPeriodStartDate.Value = objGetPeriod.StartDate;
            objGetPeriod.Process("EndOfYear");
            dpSalesOrderEndDate.Value = objGetPeriod.EndDate;
            dpPeriodEndDate.Value = objGetPeriod.EndDate;
            tbpAttachment.BringToFront();
            LoadExportHeader();
            FrmSplash.piProgress = 90;
            frmSplash.Refresh();
            // The original form and checkbox back colours are saved so they can be restored later.
            oldBackColor = this.BackColor;
            oldCheckBoxBackColor = checkBox1.BackColor;
            // This toolbar state enables everything except save/restore, together with recurring,
            // print and attach, and then refreshes the button descriptions.
            ToolEnabled = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveRestoreWithRecurringPrintAttach;
            SetToolBarButtonDesc(ToolEnabled);
            IsPaymentChange = true;
            Cursor.Current = Cursors.WaitCursor;
            // Switching to page 1 and back to page 0 raises a selection change for both pages
            // during load and leaves page 0 showing. After the earlier RemoveAt, this needs at
            // least two pages to remain.
            tabControl1.SelectedIndex = 1;
            tabControl1.SelectedIndex = 0;
            xtraTabControl2.SelectedTabPageIndex = 1;
            xtraTabControl2.SelectedTabPageIndex = 0;
            // The resize handler is attached before GetFormState, so any size change made while
            // restoring the form state reaches SalesOrder_Resize.
            this.SizeChanged += new EventHandler(SalesOrder_Resize);
            objDefData.GetFormState(this);
            // Each grid-size key is the form's Text plus a fixed suffix, so a change to the form's
            // Text means a different stored key.
            objDefData.SetGridSize(this.Text + "131072017520", grdTopLevel);
            objDefData.SetGridSize(this.Text + "00163840006594", grdMain);
            objDefData.SetCustomGridSize(this.Text + "131072013614", FgSpool);
            FrmSplash.piProgress = 99;
            frmSplash.Refresh();
            Cursor.Current = Cursors.WaitCursor;
            DisplayStatusBar(false);
            // When forms open maximized, no size change may occur, so the resize handler is called
            // directly.
            if(FrmMain.pbIsMaximized) { SalesOrder_Resize(this, new EventArgs()); }
            // The image column is turned on only if the image flag is set and the column is still
            // hidden.
            if(FrmMain.pbIsShowImage && !colImage.Visible) { colImage.Visible = true; }
            // Without the cost flag, both the unit-cost and cost columns are hidden.
            if(! FrmMain.pbIsCost){ colUnitCost.Visible = false; colCost.Visible = false; }
            objSalesOrderReport.DesignerLoaded += new DevExpress.XtraReports.UserDesigner.DesignerLoadedEventHandler(Designer_DesignerLoaded);
            // When the update flag is off, LockingUpdate takes away the customer and checkout
            // pickers and the update columns.
            if(! FrmMain.pbIsUpdateAC) { LockingUpdate(); }
            HasCalledForm_Load = false;
            FrmSplash.piProgress = 100;
            frmSplash.Refresh();
            // The splash is disposed here, so nothing after this point may refresh it.
            frmSplash.Dispose();
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Disables the checkout and debtor combos and hides the Updated and Delivery By columns.
        /// Nothing here turns them back on.
        /// </summary>
        void LockingUpdate(){ cbbCheckOut.Enabled = false; cbbDebtors.Enabled = false; colUpdated.Visible = false; colDeliveryBy.Visible = false; }
        /// <summary>
        /// Sets control captions and tooltips from FrmMain.GetWord keys. Many captions are copied
        /// from labels set earlier in this same method, for example lblStartDate before
        /// lblPeriodStartDate. Assignments must keep that order, or copies would take stale text.
        /// Control sizes are saved at the end, after all text has changed.
        /// </summary>
        public void LoadLabel()
        {
            lblJobNo.Text = FrmMain.GetWord("JobNo");
            lblOrderNo.Text = FrmMain.GetWord("OrderNo");
            lblCustomerName.Text = FrmMain.GetWord("CustomerName");
            lblDeliveryA.Text = FrmMain.GetWord("DeliveryA");
            lblReportLanguage.Text = FrmMain.GetWord("NoReportLanguage");
            lblDeliveryB.Text = FrmMain.GetWord("DeliveryB");
            lblNAICC.Text = FrmMain.GetWord("NAICC");
            btnJobStatus.Text = FrmMain.GetWord("JobStatus");
            btnJob.Text = FrmMain.GetWord("Job");
            btnOrder.Text = FrmMain.GetWord("Order");
            btnSalesOrder.Text = FrmMain.GetWord("SalesOrder");
            lblDeliveryOrder.Text = FrmMain.GetWord("DeliveryOrder");
            lblCashSale.Text = FrmMain.GetWord("CashSale");
            lblCreditSale.Text = FrmMain.GetWord("CreditSale");
            lblDebtorsReceipt.Text = FrmMain.GetWord("DebtorsReceipt");
            lblCreditNote.Text = FrmMain.GetWord("CreditNote");
            lblAwaitingProduction.Text = FrmMain.GetWord("AwaitingProduction");
            lblUnderProduction.Text = FrmMain.GetWord("UnderProduction");
            lblCompleted.Text = FrmMain.GetWord("Completed");
            lblDelivered.Text = FrmMain.GetWord("Delivered");
            lblShipped.Text = FrmMain.GetWord("Shipped");
            lblOrder.Text = FrmMain.GetWord("Order");
            // The second order label reuses the "Order" word with a " (B)" suffix.
            lblOrder2.Text = FrmMain.GetWord("Order") + " (B)";
            lblQuote.Text = FrmMain.GetWord("Quote");
            lblInvoice.Text = FrmMain.GetWord("Invoice");
            lblStatus.Text = FrmMain.GetWord("Status");
            lblInventory.Text = FrmMain.GetWord("Inventory");
            lblRemark.Text = FrmMain.GetWord("Remark");
            lblReference.Text = FrmMain.GetWord("Reference");
            lblStartDate.Text = FrmMain.GetWord("StartDate");
            lblEndDate.Text = FrmMain.GetWord("EndDate");
            lblPeriodStartDate.Text = lblStartDate.Text;
            lblPeriodEndDate.Text = lblEndDate.Text;
            lblOuterPackaging.Text = FrmMain.GetWord("OuterPackaging");
            lblInnerPackaging.Text = FrmMain.GetWord("InnerPackaging");
            lblExchangeRate.Text = FrmMain.GetWord("ExchangeRate");
            lblCreditNoteNo.Text = FrmMain.GetWord("CreditNoteNo");
            // The two credit note tabs share the credit-note caption and differ only by " (1)" and
            // " (2)".
            xtraTabPage3.Text = lblCreditNoteNo.Text + " (1)";
            tbpCreditNote2.Text = lblCreditNoteNo.Text + " (2)";
            lblReceiptNo.Text = FrmMain.GetWord("ReceiptNo");
            lblInvoiceNo.Text = FrmMain.GetWord("InvoiceNo");
            lblDONo.Text = FrmMain.GetWord("DONo");
            lblQuoNo.Text = FrmMain.GetWord("QuoNo");
            lblAccMonth.Text = FrmMain.GetWord("AccMonth");
            groupBox2.Text = FrmMain.GetWord("Recent");
            groupBox3.Text = FrmMain.GetWord("General");
            groupBox4.Text = FrmMain.GetWord("Details");
            checkBox1.Text = FrmMain.GetWord("Locked");
            lblDescription.Text = FrmMain.GetWord("Description");
            lblTermsOfPayment.Text = FrmMain.GetWord("TermsOfPayment");
            toolTip1.SetToolTip(checkBox1, FrmMain.GetWord("TipLocked"));
            toolTip1.SetToolTip(lblDescription, FrmMain.GetWord("TipDescription"));
            toolTip1.SetToolTip(groupBox3, FrmMain.GetWord("TipGeneral"));
            toolTip1.SetToolTip(cbbOneLine, FrmMain.GetWord("TipOneLine"));
            toolTip1.SetToolTip(cbbTaxInformation, FrmMain.GetWord("TipTaxInformation"));
            toolTip1.SetToolTip(cbbInventory1, lblInventory.Text);
            toolTip1.SetToolTip(txtCustomerSearch, FrmMain.GetWord("TipCustomer"));
            toolTip1.SetToolTip(btnSearch, FrmMain.GetWord("TipSearch"));
            toolTip1.SetToolTip(btnPrintPreview, FrmMain.GetWord("TipPrint"));
            toolTip1.SetToolTip(btnAttach, FrmMain.GetWord("TipAttach"));
            grd.colJobNo.Caption = lblJobNo.Text;
            grd.colOrderNo.Caption = lblOrderNo.Text;
            grd.colDeliveryA.Caption = lblDeliveryA.Text;
            grd.colAmount.Caption = FrmMain.GetWord("Amount");
            grd.colShipped.Caption = lblShipped.Text;
            lblTotalTax.Text = FrmMain.GetWord("TotalTax");
            lblTotalAmount.Text = FrmMain.GetWord("TotalAmount");
            gvrUnitOfMeasure.HeaderText = FrmMain.GetWord("UnitOfMeasure");
            gvrPackagingUnit.HeaderText = FrmMain.GetWord("PackagingUnit");
            gvrEmployee.HeaderText = FrmMain.GetWord("Salesman");
            dgcTaxAmount.HeaderText = FrmMain.GetWord("TaxAmount");
            colNo.Caption = FrmMain.GetWord("No");
            colItem.Caption = FrmMain.GetWord("Item");
            colImagePath.Caption = FrmMain.GetWord("ImagePath");
            colImage.Caption = FrmMain.GetWord("Image");
            grdProject.colID.Caption = FrmMain.GetWord("EmployeeID");
            grdProject.colName.Caption = FrmMain.GetWord("NameChinese");
            lookOuter.Repository.Columns[0].Caption = FrmMain.GetWord("PackagingUnitID");
            lookOuter.Repository.Columns[1].Caption = FrmMain.GetWord("Name");
            lookOuter.Repository.AppearanceDropDown.Font = FrmMain.pfFont;
            rlkRepositoryEmployeeID.Columns[0].Caption = FrmMain.GetWord("EmployeeID");
            rlkRepositoryEmployeeID.Columns[1].Caption = FrmMain.GetWord("NameChinese");
            // The second employee repository, the delivery-by lookup, the delivery-code lookup and
            // the payment lookup all copy their two column captions from the first employee
            // repository.
            rlkRepositoryEmployeeID1.Columns[0].Caption = rlkRepositoryEmployeeID.Columns[0].Caption;
            rlkRepositoryEmployeeID1.Columns[1].Caption = rlkRepositoryEmployeeID.Columns[1].Caption;
            rlkDeliveryByEmployeeID.Columns[0].Caption = rlkRepositoryEmployeeID.Columns[0].Caption;
            rlkDeliveryByEmployeeID.Columns[1].Caption = rlkRepositoryEmployeeID.Columns[1].Caption;
            rlkRepositoryDeliveryCode.Columns[0].Caption = rlkRepositoryEmployeeID.Columns[0].Caption;
            rlkRepositoryDeliveryCode.Columns[1].Caption = rlkRepositoryEmployeeID.Columns[1].Caption;
            rlkRepositoryPayment.Columns[0].Caption = rlkRepositoryEmployeeID.Columns[0].Caption;
            rlkRepositoryPayment.Columns[1].Caption = rlkRepositoryEmployeeID.Columns[1].Caption;
            // If GetWord returns null or empty, fixed English text is used instead. The same
            // fallback applies to the next two tab captions.
            string strTemp = FrmMain.GetWord("TemplateCaption10");
            if(string.IsNullOrEmpty(strTemp)) strTemp = "Info";
            xtraTabPage1.Text = strTemp;
            strTemp = FrmMain.GetWord("PaymentRelatedInformation");
            if(string.IsNullOrEmpty(strTemp)) strTemp = "Payment related";
            tabPageCNInvoice.Text = strTemp;
            strTemp = FrmMain.GetWord("TemplateCaption9");
            if(string.IsNullOrEmpty(strTemp)) strTemp = "Delivery Address";
            tabPageDetailAddress.Text = strTemp;
            colSrNo.Caption = FrmMain.GetWord("No");
            colSrItem.Caption = FrmMain.GetWord("Item");
            colSrTaxAmount.Caption = FrmMain.GetWord("TaxAmount");
            colPrice.Caption = FrmMain.GetWord("Price");
            colSrQuantity.Caption = FrmMain.GetWord("Quantity");
            colSrMiscCN.Caption = FrmMain.GetWord("Chinese");
            colAwaitingProduction.Caption = FrmMain.GetWord("AwaitingProduction");
            colDiscount.Caption = FrmMain.GetWord("Discount");
            colSrUnit.Caption = FrmMain.GetWord("Unit");
            colSrSalesman.Caption = FrmMain.GetWord("Salesman");
            colUnderProduction.Caption = FrmMain.GetWord("UnderProduction");
            colSrSubTotal.Caption = FrmMain.GetWord("SubTotal");
            colSrNetAmount.Caption = FrmMain.GetWord("NetAmount");
            colSrStatus.Caption = lblStatus.Text;
            // The second item column takes the item caption plus " (1)". The other second-grid
            // columns copy their captions unchanged.
            colSrItem2.Caption = colSrItem.Caption + " (1)";
            colNo2.Caption = colSrNo.Caption;
            colAwaitingProduction2.Caption = colAwaitingProduction.Caption;
            colDiscount2.Caption = colDiscount.Caption;
            colUnit2.Caption = colSrUnit.Caption;
            colSalesman2.Caption = colSrSalesman.Caption;
            colUnderProduction2.Caption = colUnderProduction.Caption;
            colSubTotal2.Caption = colSrSubTotal.Caption;
            colNetAmount2.Caption = colSrNetAmount.Caption;
            colDelivered.Caption = FrmMain.GetWord("Delivered");
            colOrdered.Caption = FrmMain.GetWord("Ordered");
            colOutstanding.Caption = FrmMain.GetWord("Outstanding");
            colUpdated.Caption = FrmMain.GetWord("Updated");
            colDeliveryDate.Caption = FrmMain.GetWord("DeliveryDate");
            colDeliveryBy.Caption = FrmMain.GetWord("DeliveryBy");
            colStatus2.Caption = lblStatus.Text;
            colDeliveryB.Caption = lblDeliveryB.Text;
            colInvNo.Caption = FrmMain.GetWord("No");
            colInvDate.Caption = FrmMain.GetWord("Date");
            colInvQuantity.Caption = FrmMain.GetWord("Qty");
            colInvIn.Caption = FrmMain.GetWord("QtyIn");
            colInvOut.Caption = FrmMain.GetWord("QtyOut");
            colUnitCost.Caption = FrmMain.GetWord("UnitCost");
            colCost.Caption = FrmMain.GetWord("Cost");
            colInvLocation.Caption = FrmMain.GetWord("Location");
            colTaxInformation.Caption = FrmMain.GetWord("TaxInformation");
            colPayTax.Caption = FrmMain.GetWord("PayTax");
            colShipping.Caption = FrmMain.GetWord("Shipping");
            colSumSalesman.Caption = FrmMain.GetWord("Salesman");
            colSumQty.Caption = FrmMain.GetWord("Qty");
            colSumChinese.Caption = FrmMain.GetWord("Chinese");
            colListJobNo.Caption = lblJobNo.Text;
            colListOrderNo.Caption = lblOrderNo.Text;
            colListDeliveryA.Caption = lblDeliveryA.Text;
            colListCustomerName.Caption = lblCustomerName.Text;
            colListDeliveryB.Caption = lblDeliveryB.Text;
            colHistJobNo.Caption = lblJobNo.Text;
            colHistOrderNo.Caption = lblOrderNo.Text;
            colHistCustomer.Caption = FrmMain.GetWord("Customer");
            colHistDeliveryA.Caption = lblDeliveryA.Text;
            // The history captions for sales order and job reuse the button texts set earlier in
            // this method.
            colHistSalesOrder.Caption = btnSalesOrder.Text;
            colHistJob.Caption = btnJob.Text;
            colHistShipped.Caption = lblShipped.Text;
            colHistDeliveryB.Caption = lblDeliveryB.Text;
            colHistInventory.Caption = lblInventory.Text;
            colTotal.Caption = FrmMain.GetWord("Total");
            colProjNo.Caption = FrmMain.GetWord("No");
            colProjDate.Caption = FrmMain.GetWord("Date");
            colProjTaxAmount.Caption = colSrTaxAmount.Caption;
            colProjAmount.Caption = FrmMain.GetWord("Amount");
            colProjCustomer.Caption = colHistCustomer.Caption;
            colProjDeliveryA.Caption = colHistDeliveryA.Caption;
            colProjJobNo.Caption = lblJobNo.Text;
            colProjOrderNo.Caption = lblOrderNo.Text;
            colProjUnit.Caption = FrmMain.GetWord("Unit");
            colProjShipped.Caption = FrmMain.GetWord("Shipped");
            colProjSrd.Caption = FrmMain.GetWord("Project");
            colProjStatus.Caption = lblStatus.Text;
            colProjDeliveryB.Caption = lblDeliveryB.Text;
            // The grdSynFin columns take their captions from the job no, delivery A and order no
            // labels.
            grdSynFin.colAccountName.Caption = lblJobNo.Text;
            grdSynFin.colProject.Caption = lblDeliveryA.Text;
            grdSynFin.colAccountNameInv.Caption = lblOrderNo.Text;
            lookSalesType.Repository.Columns[0].Caption = FrmMain.GetWord("PackagingUnitID");
            lookSalesType.Repository.Columns[1].Caption = FrmMain.GetWord("Name");
            lookSalesType.Repository.AppearanceDropDown.Font = FrmMain.pfFont;
            // ControlsSizeSave records the sizes and locations of the controls into the two lists
            // after every caption has been set.
            objDefData.ControlsSizeSave(this, alControlSize, alControlLocation);
        }
        /// <summary>
        /// Runs the Activated handler first. It then does a deferred resize once, when one is
        /// needed and the form is not maximized. The flag is cleared before the call, so the resize
        /// is not repeated. Finally it makes the tab control visible and reloads the details if a
        /// reload is pending. bIsReloadPending is left as it is here.
        /// </summary>
        private void FrmSalesOrder_Shown(object sender, EventArgs e)
        {
            FrmSalesOrder_Activated(sender, e);
            if(bNeedResize && !FrmMain.pbIsMaximized){ bNeedResize = false; SalesOrder_Resize(sender, e); }
            if(!tabControl1.Visible){ tabControl1.Visible = true; }
            if(bIsReloadPending){ RefreshDetail(); }
        }
    }
}
