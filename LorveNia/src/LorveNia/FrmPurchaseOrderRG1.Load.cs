/*
 * Prepares the purchase order form when it loads. It fills lookup lists and data tables from the
 * shared data helper, from FrmMain settings and from direct SQL reads, then binds those lists to
 * combos and grid editors. It reshapes the layout according to FrmMain.piFormNo. It loads existing
 * documents and either locates one or starts a new one, then restores the user's saved form and
 * grid state. FrmSplash.piProgress is set and the progress panel refreshed at each stage.
 * HideQuotationFields disables the ship-via and account pickers and moves date controls into the
 * place of a hidden panel.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Common;
using System.Data;
using static LorveNia.LorveNiaEnum;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraEditors;

using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraPrinting.Design;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPivotGrid.Printing;
using DevExpress.Data;
using DevExpress.XtraPrinting;
using DevExpress.XtraPivotGrid;


namespace LorveNia
{
    public partial class FrmPurchaseOrderRG1 : MDIForm
    {
        /// <summary>
        /// Order matters here: vendor, buyer and inventory tables are filled first, commands need
        /// their connection before any query runs, and the data lists must be filled before
        /// LoadPurchase2, LoadData and SetFormState use them.
        /// </summary>
        private void FrmPurchase_Load(object sender, System.EventArgs e)
        {
            //Load Table
            ds.GetVendorTable(dsCommon1.Vendor);

            //Buyer table
            ds.GetCustomerTable(dsCommon1.Buyer);

            //Inventory Table
            ds.GetInventoryPI(dsInventory1.Inventory);

            //Check approved and not supervisor, hide some function
            if (FrmMain.pbIsApprove && !FrmMain.pbIsSupervisor)
            {
                // Delete is hidden when approval mode is on and the user is not a supervisor;
                // every other combination keeps the designer's visibility.
                btDelete.Visible = false;
            }

            //6.0
            lbQuotation.BackColor = FrmMain.pcButtonColor;
            // All four summary labels get the shared button colours from FrmMain so the form
            // matches the rest of the program.
            lbSales.BackColor = FrmMain.pcButtonColor;
            lbDeliveryOrder.BackColor = FrmMain.pcButtonColor;
            lbSalesman.BackColor = FrmMain.pcButtonColor;

            lbQuotation.ForeColor = FrmMain.pcForeColor;
            lbSales.ForeColor = FrmMain.pcForeColor;
            lbDeliveryOrder.ForeColor = FrmMain.pcForeColor;
            lbSalesman.ForeColor = FrmMain.pcForeColor;

            groupBox2.BackColor = FrmMain.pcMainBackColor;
            lbInvoiceDetail.BackColor = FrmMain.pcMainBackColor;
            groupBox4.BackColor = FrmMain.pcMainBackColor;


            //Assign command
            cmdPurchaseOrder = objPurchaseOrderAdapter.GetCommand();
            cmdInventory = objPurchaseOrderAdapter.GetCommand();
            cmdPurchase = objPurchaseOrderAdapter.GetCommand();
            cmdTaxTable = objPurchaseOrderAdapter.GetCommand();
            cmdPurchaseLP = objPurchaseOrderAdapter.GetCommand();

            cmdPurchaseOrder.Connection = FrmMain.ConnectionDb;
            cmdInventory.Connection = FrmMain.ConnectionDb;
            cmdPurchase.Connection = FrmMain.ConnectionDb;
            cmdTaxTable.Connection = FrmMain.ConnectionDb;
            cmdPurchaseLP.Connection = FrmMain.ConnectionDb;

            // Places the splitter 50 pixels below the container's top edge.
            splitContainerControl2.SplitterPosition = splitContainerControl2.Top + 50;

            //Customize grid properties
            FrmMain.SetGridViewFont(gridView1);

            ucPurchaseOrder.gvPurchaseOrder.Appearance.HeaderPanel.Font = FrmMain.pfFont;
            ucPurchaseOrder.gvPurchaseOrder.Appearance.Row.Font = FrmMain.pfFont;
            // The grid is bound to the arrCardRep1 list object here, and that same object is
            // filled further down by SetComboBoxData("CREDIT_CARD").
            ucPurchaseOrder.grdPurchaseOrder.DataSource = arrCardRep1;
            FrmMain.SetGridViewFont(ucPurchaseOrder.gvPurchaseOrder);

            ucStatement.gvStatement.Appearance.EvenRow.BackColor = FrmMain.pcGridBackColor;
            ucStatement.gvStatement.Appearance.GroupPanel.Font = FrmMain.pfFont;
            ucStatement.gvStatement.Appearance.HeaderPanel.Font = FrmMain.pfFont;
            ucStatement.gvStatement.Appearance.Row.Font = FrmMain.pfFont;
            ucStatement.grdStatement.DataSource = bsStatement;
            // The statement grid's description and tax type columns are pointed at the
            // SUPPLIER_CODE and SEQ fields instead.
            ucStatement.colDescription.FieldName = "SUPPLIER_CODE";
            ucStatement.colTaxType.FieldName = "SEQ";
            FrmMain.SetGridViewFont(ucStatement.gvStatement);

            ucBankDetail.gvBankDetail.Appearance.EvenRow.BackColor = FrmMain.pcGridBackColor;
            ucBankDetail.gvBankDetail.Appearance.GroupPanel.Font = FrmMain.pfFont;
            ucBankDetail.gvBankDetail.Appearance.HeaderPanel.Font = FrmMain.pfFont;
            ucBankDetail.gvBankDetail.Appearance.Row.Font = FrmMain.pfFont;
            // The bank code lookup reads the BankDetail table through its DefaultView.
            ucBankDetail.lookUpBankCode.DataSource = dsCommon1.BankDetail.DefaultView;
            FrmMain.SetGridViewFont(ucBankDetail.gvBankDetail);

            FrmMain.SetGridViewFont(gridView5);
            FrmMain.SetGridViewFont(gridView6);
            FrmMain.SetGridViewFont(gridView8);
            FrmMain.SetGridViewFont(gridView9);
            FrmMain.SetGridViewFont(gridView15);
            FrmMain.SetGridViewFont(gridView17);
            FrmMain.SetGridViewFont(gridView19);
            FrmMain.SetGridViewFont(gridView20);
            FrmMain.SetGridViewFont(gridView21);
            FrmMain.SetGridViewFont(gridView23);

            // The parallel button follows the pbIsParallel setting in both directions.
            if (FrmMain.pbIsParallel)
            {
                btParallel.Visible = true;
            }
            else
            {
                btParallel.Visible = false;
            }

            // Removing a page shifts every later page down by one index, so the mode branches
            // below pick their index according to whether this removal happened.
            if (!FrmMain.pbIsInventory)
                tabInventory.TabPages.RemoveAt(2); //Disable Inventory

            //6.0
            btInquiryPreview.Text = FrmMain.GetWord("Preview");

            //Able to update currency
            if (FrmMain.pbIsCurrency)
                txCurRate.ReadOnly = false;

            txAccountCode.Enabled = false;
            // Mode 2 sets up the quotation layout, modes 1 and 3 set up the delivery-order and
            // view layouts, and any other value keeps the designer layout with dsReport and
            // eRefreshToolbarText unchanged.
            piFormNo = FrmMain.piFormNo;
            //6.0 open as quotation
            if (piFormNo == 2)
            {
                // Both indexes target the same page: without inventory it has already shifted from
                // index 4 to 3.
                if (!FrmMain.pbIsInventory)
                    tabInventory.TabPages.RemoveAt(3);
                else
                    tabInventory.TabPages.RemoveAt(4);

                lbLast.Visible = false;
                pnLast.Visible = false;
                cmbAmountInclusive.Visible = false;
                pnFirst.Visible = false;
                deLastDate.Visible = false;
                btRefer.Visible = false;
                pnGridContainer.Visible = false;
                lbDocType.Text = FrmMain.GetWord("Quotation");
                lbDueDate.Visible = false;
                deDueDate.Visible = false;
                deReceiveDate.Visible = false;
                btCustomerCSA.Enabled = false;
                // With the due date hidden, the quotation number takes its left position and the
                // quotation date takes txOur's left position.
                txOurQuo.Left = deDueDate.Left;
                deOurQuoDate.Left = txOur.Left;

                // dsReport names the report to use and eRefreshToolbarText is applied through
                // SetFormState at the end of the load.
                dsReport = "rpPO";
                helpProvider1.SetHelpKeyword(this, "Quotation_-_PO.htm");
                eRefreshToolbarText = LorveNiaEnum.RefreshToolbarText.DisableAllExceptDeletePrintAttach;
            }
            //6.1 open as DO
            else if (piFormNo == 1)
            {
                // Mode 1 makes visible the fields that modes 2 and 3 hide.
                btRefer.Visible = true;
                lbLast.Visible = true;
                pnLast.Visible = true;
                cmbAmountInclusive.Visible = true;
                pnFirst.Visible = true;
                deLastDate.Visible = true;
                checkEdit8.Enabled = true;
                helpProvider1.SetHelpKeyword(this, "Delivery_Order_-_RG.htm");
                dsReport = "rpDO";
                eRefreshToolbarText = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveRestoreWithRecurringPrintAttach;
            }
            //6.1 open as view invoice
            else if (piFormNo == 3)
            {
                lbLast.Visible = false;
                pnLast.Visible = false;
                cmbAmountInclusive.Visible = false;
                pnFirst.Visible = false;
                deLastDate.Visible = false;
                btRefer.Visible = false;
                lbDeposit.Visible = false;
                pnRoundAdj.Visible = false;
                checkEdit8.Visible = false;
                helpProvider1.SetHelpKeyword(this, "Delivery_Order_-_RG.htm");
                dsReport = "rpDO";
                eRefreshToolbarText = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveRestoreWithRecurringPrintAttach;

                //6.1, PO2DO, NP2IN control
                if (!FrmMain.pbIsInventory)
                {
                    // Removing the same index twice drops two neighbouring pages, because the
                    // second call hits the page that slid into the freed slot. With inventory the
                    // pair sits one index higher.
                    tabInventory.TabPages.RemoveAt(2);
                    tabInventory.TabPages.RemoveAt(2);
                }
                else
                {
                    tabInventory.TabPages.RemoveAt(3);
                    tabInventory.TabPages.RemoveAt(3);
                }
            }

            // A fresh report object is created here; its DesignerLoaded handler is attached near
            // the end of the load.
            rpPO = new DevExpress.XtraReports.UI.XtraReport();

            //Bind paymentMethod
            ds.SetComboBoxRep("PAYMENT_METHOD", arrPay);
            sReportType = "PAYMENT_METHOD";
            // ArrayList.Clone makes a shallow copy: a new list holding the same item objects, so
            // later adds or removes in one list do not touch the other.
            copyarrPay = (ArrayList)arrPay.Clone();
            lookUpStatus.DataSource = arrPay;

            //Voucher Date Filter
            string szSh = FrmMain.GetWord("Show");
            // The filter entries are ordered last month, this month, this year, last year, all;
            // index 0 selects last month.
            riVoucher.Items.Add(szSh + " Last Month");
            riVoucher.Items.Add(szSh + " This Month");
            riVoucher.Items.Add(szSh + " This Year");
            riVoucher.Items.Add(szSh + " Last Year");
            riVoucher.Items.Add(szSh + " All Vouchers");
            riVoucher.SelectedIndex = 0;

            FrmMain.SetComboBoxData("TERMS", arrTerms);

            // The department list holds jobs or departments depending on pbIsJob, and
            // copyDepartment takes a copy of whichever set was loaded.
            if (FrmMain.pbIsJob)
                ds.SetComboBoxData("Job", arrDepartment);
            else
                ds.SetComboBoxData("DEPARTMENT", arrDepartment);

            copyDepartment = (ArrayList)arrDepartment.Clone();

            //Initialize Date
            deDueDate.Value = FrmMain.pdDate;
            // Every date editor starts at the program's working date, FrmMain.pdDate.
            deVoucher.Value = FrmMain.pdDate;
            deOurQuoDate.Value = FrmMain.pdDate;
            deEndDate.Value = FrmMain.pdDate;
            deStartDate.Value = FrmMain.pdDate;
            deRecEndDate.Value = FrmMain.pdDate;
            deRecStartDate.Value = FrmMain.pdDate;

            // Finds the first day of the month three months back. If pdDate is the 17th,
            // AddMonths(-3) keeps day 17 and adding (17 - 1) * -1 = -16 days gives the 1st.
            // AddMonths clamps to a shorter month, so a 31st becomes the 30th and subtracting 29
            // days still gives the 1st.
            DateTime datMinMonth = FrmMain.pdDate.AddMonths(-3);
            datMinMonth = datMinMonth.AddDays((datMinMonth.Day - 1) * -1);
            deFilterFrom.Value = datMinMonth;
            deFilterTo.Value = FrmMain.pdDate;


            // Each progress step sets the shared splash value and refreshes the panel so the new
            // value is drawn.
            FrmSplash.piProgress = 30;
            pnProgressBar.Refresh();


            //Set Comboxbos data to all combo
            copyAllocation = (ArrayList)FrmMain.parlAllocation.Clone();

            // Each list is filled from the miscellaneous table entries for its key; the three
            // credit card lists are filled separately from the same key.
            FrmMain.SetComboBoxData("ORDER_METHOD", arrOrderMethod);
            FrmMain.SetComboBoxData("PAYMENT_TERMS", arrPaymentTerms);
            FrmMain.SetComboBoxData("CREDIT_CARD", arrCard);
            FrmMain.SetComboBoxData("CREDIT_CARD", arrCardRep);
            FrmMain.SetComboBoxData("CREDIT_CARD", arrCardRep1);

            FrmMain.SetComboBoxData("SHIP_VIA", arrShipVia);


            FrmMain.SetComboBoxData("TAX_CODE", arrTax);

            FrmMain.SetComboBoxData("ITEM_DIVISION", arrItemDivision);
            FrmMain.SetComboBoxData("INVENTORY_UOM", arrUOM);
            FrmMain.SetComboBoxData("JOB", arrJob);
            FrmMain.SetComboBoxData("ITEM_UDF1", arrItemUDF1);
            FrmMain.SetComboBoxData("ORDER_METHOD", arrOrderMethodGrid);
            FrmMain.SetComboBoxData("ITEM_UDF2", arrItemUDF2);
            FrmMain.SetComboBoxData("ITEM_UDF3", arrItemUDF3);
            FrmMain.SetComboBoxData("COMPANY_SLIP", arrSlip);
            FrmMain.SetComboBoxData("DOCUMENT_STATUS", arrDocStatus);
            FrmMain.SetComboBoxData("SHIP_BY", arrShipping);
            FrmMain.SetComboBoxData("TRANSACTION_TYPE", arrTransaction);


            // The clones made here let several grid editors and combos share items while each
            // keeps its own list object.
            arrOrderMethod1 = (ArrayList)arrOrderMethodGrid.Clone();
            copyItemUDF1 = (ArrayList)arrItemUDF1.Clone();

            arrPaymentTerms1 = (ArrayList)arrPaymentTerms.Clone();
            arrPaymentTerms2 = (ArrayList)arrPaymentTerms.Clone();
            arrPaymentTerms3 = (ArrayList)arrPaymentTerms.Clone();

            arrTax1 = (ArrayList)arrTax.Clone();
            arrTax2 = (ArrayList)arrTax.Clone();



            // An empty list gets a single "Free" entry with an empty code, so the bound lookups
            // always have at least one choice and the copies below inherit it.
            if (arrSlip.Count == 0)
            {
                arrSlip.Add(new MiscTable(string.Empty, FrmMain.GetWord("Free")));
            }

            if (arrShipping.Count == 0)
            {
                arrShipping.Add(new MiscTable(string.Empty, FrmMain.GetWord("Free")));
            }

            if (arrTransaction.Count == 0)
            {
                arrTransaction.Add(new MiscTable(string.Empty, FrmMain.GetWord("Free")));
            }

            arrShipping1 = (ArrayList)arrShipping.Clone();

            arrTransaction1 = (ArrayList)arrTransaction.Clone();

            arrSlip1 = (ArrayList)arrSlip.Clone();
            arrSlip2 = (ArrayList)arrSlip.Clone();

            // The codes stored for the amount-inclusive choice are "", "X", "=" and "Y", with "P"
            // and "Z" added only when pbIsUpdateAC is set.
            arrAmountInclusive.Add(new MiscTable("", FrmMain.GetWord("Tax Exclusive")));
            arrAmountInclusive.Add(new MiscTable("X", FrmMain.GetWord("Tax Inclusive>")));
            arrAmountInclusive.Add(new MiscTable("=", FrmMain.GetWord("<Tax Inclusive")));
            arrAmountInclusive.Add(new MiscTable("Y", FrmMain.GetWord("Tax Inclusive as total,")));

            if (FrmMain.pbIsUpdateAC)
            {
                arrAmountInclusive.Add(new MiscTable("P", FrmMain.GetWord("Non-Taxable")));
                arrAmountInclusive.Add(new MiscTable("Z", FrmMain.GetWord("Tax Inclusive with no Tax Code")));
            }

            cmbAmountInclusive.DataSource = arrAmountInclusive;

            // The allocation combo uses the copy of FrmMain's shared allocation list, not the
            // shared list itself.
            cmbAllocation.DataSource = copyAllocation;
            cmbDepartment.DataSource = arrDepartment;
            cmbOrderMethod.DataSource = arrOrderMethod;
            cmbPaymentTerms.DataSource = arrPaymentTerms;
            cmbTax.DataSource = arrTax;
            cmbTax2.DataSource = arrTax2;

            //Repository data
            repositoryItemLookUpEdit10.DataSource = arrPaymentTerms2;
            repositoryItemLookUpEdit11.DataSource = arrPaymentTerms2;
            repositoryItemLookUpEdit14.DataSource = copyDepartment;
            repositoryItemLookUpEdit13.DataSource = arrTerms;
            repositoryItemLookUpEdit17.DataSource = arrItemUDF1;
            repositoryItemLookUpEdit18.DataSource = arrOrderMethodGrid;
            repositoryItemLookUpEdit20.DataSource = arrOrderMethod1;
            repositoryItemLookUpEdit21.DataSource = arrTax1;
            repositoryItemLookUpEdit22.DataSource = arrPaymentTerms1;
            repositoryItemLookUpEdit29.DataSource = arrPaymentTerms1;
            repositoryItemLookUpEdit31.DataSource = arrCardRep1;
            repositoryItemLookUpEdit37.DataSource = arrPaymentTerms1;
            repositoryItemLookUpEdit38.DataSource = arrItemDivision;
            repositoryItemLookUpEdit39.DataSource = arrUOM;
            repositoryItemLookUpEdit40.DataSource = arrJob;
            repositoryItemLookUpEdit41.DataSource = arrItemUDF2;
            repositoryItemLookUpEdit42.DataSource = arrItemUDF3;
            repositoryItemLookUpEdit43.DataSource = arrPaymentTerms3;
            repositoryItemLookUpEdit44.DataSource = arrPaymentTerms3;

            try
            {
                // Adds a single blank entry to the email list; an exception from the add is
                // ignored.
                arrEmail.Add(new MiscTable("", ""));
            }
            catch { }

            repositoryItemLookUpEdit56.DataSource = arrEmail;

            LoadMenuItem2();

            FrmSplash.piProgress = 40;
            pnProgressBar.Refresh();


            // The connection is opened only if it is closed, and it is closed again after the
            // purchase tables load, so every direct read below must run inside this window.
            if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
                FrmMain.ConnectionDb.Open();

            FrmSplash.piProgress = 60;
            pnProgressBar.Refresh();

            // With English as the language, account names come from ACCOUNT_ENG joined on the
            // account code; otherwise from ACCOUNT itself. Rows where HEADER equals
            // FrmMain.pszFalse are the only ones read, ordered by code.
            if(FrmMain.psLanguage == "EN")
                cmdPurchaseOrder.CommandText = "SELECT A.ACCOUNT_CODE, B.ACCOUNT_NAME FROM PelmeDex.dbo.ACCOUNT A INNER JOIN PelmeDex.dbo.ACCOUNT_ENG B ON A.ACCOUNT_CODE = B.ACCOUNT_CODE WHERE HEADER = " + FrmMain.pszFalse + " ORDER BY ACCOUNT_CODE";
            else
                cmdPurchaseOrder.CommandText = "SELECT ACCOUNT_CODE, ACCOUNT_NAME FROM PelmeDex.dbo.ACCOUNT WHERE HEADER = " + FrmMain.pszFalse + " ORDER BY ACCOUNT_CODE";

            DbDataReader objReader = cmdPurchaseOrder.ExecuteReader();

            while (objReader.Read())
            {
                try
                {
                    // Column 0 is the code and column 1 the name, both trimmed; a row that fails
                    // to convert is skipped and reading goes on.
                    arrVendor.Add(new AccTable(objReader[0].ToString().Trim(),
                        objReader[1].ToString().Trim()));
                }
                catch { }
            }

            // The reader is closed before the same command runs again, because an open reader
            // keeps the connection busy.
            objReader.Close();

            pdTaxRate = FrmMain.pdTaxRate;

            try
            {
                // Every GLOBAL settings value becomes a carrier choice; any failure is ignored and
                // can leave the list partly filled.
                cmdPurchaseOrder.CommandText = "SELECT SETTINGS_VALUE FROM PelmeDex.dbo.SETTINGS WHERE GROUP_SETTINGS = 'GLOBAL'";

                objReader = cmdPurchaseOrder.ExecuteReader();

                while (objReader.Read())
                {
                    cmbCarrier.Items.Add(objReader[0]);
                }

                objReader.Close();
            }
            catch { }


            FrmSplash.piProgress = 70;
            pnProgressBar.Refresh();

            //Locate control
            cbTAXCODE1 = FrmMain.GetControl("TAX_CODE1");
            cbAMOUNT1 = FrmMain.GetControl("AMOUNT1");
            cbTAXAMOUNT1 = FrmMain.GetControl("TAX_AMOUNT1");
            cbMAINAMOUNT1 = FrmMain.GetControl("MAIN_AMOUNT1");
            cbTERMS = FrmMain.GetControl("TERMS");
            cbTAXCODE2 = FrmMain.GetControl("TAX_CODE2");
            cbTAXCODE3 = FrmMain.GetControl("TAX_CODE3");
            cbDOCSTATUS = FrmMain.GetControl("DOCUMENT_STATUS");
            cbSHIPBY = FrmMain.GetControl("SHIP_BY");
            cbSLIP = FrmMain.GetControl("COMPANY_SLIP");

            FrmSplash.piProgress = 75;
            pnProgressBar.Refresh();

            //Account Table
            cmbShipVia.DataSource = arrShipVia;
            // The account combo lists the accounts read above.
            cmbAccount.DataSource = arrVendor;


            //Load Tax Table
            cmdPurchaseOrder.CommandText = "SELECT * FROM PelmeDex.dbo.TAX_TABLE WHERE DISUSED = " + FrmMain.pszFalse ;

            try
            {
                dsCommon1.TaxTable.Load((System.Data.IDataReader)cmdPurchaseOrder.ExecuteReader());
            }
            catch { }

            // arrCustomer mirrors each vendor detail row as trimmed CODE and NAME. arrCustomer1
            // starts with a "Free" entry followed by each address row.
            for (int i = 0; i < arrVendorDetail.Count; i++)
            {
                arrCustomer.Add(new MiscTable(arrVendorDetail[i]["CODE"].ToString().Trim(),
                    arrVendorDetail[i]["NAME"].ToString().Trim()));
            }

            arrCustomer1.Add(new MiscTable(string.Empty, FrmMain.GetWord("Free")));

            for (int i = 0; i < arrAddress.Count; i++)
            {
                arrCustomer1.Add(new MiscTable(arrAddress[i]["CODE"].ToString().Trim(),
                    arrAddress[i]["NAME"].ToString().Trim()));
            }

            copyCustomer = (ArrayList)arrCustomer.Clone();
            copyCustomer1 = (ArrayList)arrCustomer1.Clone();

            repositoryItemLookUpEdit15.DataSource = copyCustomer1;
            repositoryItemLookUpEdit16.DataSource = copyCustomer;

            FrmSplash.piProgress = 50;
            pnProgressBar.Refresh();

            FrmSplash.piProgress = 60;
            pnProgressBar.Refresh();
            // Purchase rows are requested from 30 days before the working date; the parameter is
            // set before the command runs.
            cmdPurchase.Parameters["@dtTaxFrom"].Value = FrmMain.pdDate.AddDays(-30);

            try
            {
                // A failure in either load is ignored, leaving that table with whatever it already
                // held.
                dsInventory1.Purchase.Load((System.Data.IDataReader)cmdPurchase.ExecuteReader());
            }
            catch { }
            try
            {
                dsInventory1.PurchaseLP.Load((System.Data.IDataReader)cmdPurchaseLP.ExecuteReader());
            }
            catch { }

            // The connection opened above is closed once the last direct read is done.
            FrmMain.ConnectionDb.Close();

            //Default TAX_DOC_NO
            dvSales.Table.Columns["TAX_DOC_NO"].DefaultValue = string.Empty;

            //依ForeignCurrency码ぱsetcurrency
            for(int i=0 ;i< arrForeignCurrency.Count ;i++)
            {
                // Each currency row adds its code and description; a row that throws is skipped.
                try
                {
                    arrCurrency.Add(new MiscTable(arrForeignCurrency[i]["CURRENCY_CODE"].ToString(),
                    arrForeignCurrency[i]["DESCRIPTION"].ToString()));
                }
                catch { }
            }

            // The copy gives editor 54 its own list object holding the same currency items as
            // editor 30.
            arrCopyCurrency = (ArrayList)arrCurrency.Clone();
            repositoryItemLookUpEdit30.DataSource = arrCurrency;
            repositoryItemLookUpEdit54.DataSource = arrCopyCurrency;

            pnProgressBar.Refresh();

            FrmSplash.piProgress = 70;
            pnProgressBar.Refresh();

            pnSearch.BringToFront();

            // 6.0 Load Existing Invoice
            LoadPurchase2();

            FrmSplash.piProgress = 90;
            pnProgressBar.Refresh();

            // With existing documents, New is enabled and the document number in the search box is
            // located. With none, all dates are reset, a blank document is started, and the
            // account code is enabled except in quotation mode.
            if (arrPurchaseOrder.Count > 0)
            {
                EnableNew(true);
                LocateDocument(txSearchDocNo.Text);
            }
            else
            {
                deDueDate.Value = FrmMain.pdDate;
                deVoucher.Value = FrmMain.pdDate;
                deReceiveDate.Value = FrmMain.pdDate;
                deOurQuoDate.Value = FrmMain.pdDate;
                deLastDate.Value = FrmMain.pdDate;

                New();
                EnableNew(false);

                if (piFormNo != 2)
                {
                    txAccountCode.Enabled = true;
                }
            }
            //Set busy cursor
            Cursor.Current = Cursors.WaitCursor;

            // LoadData runs after the document is chosen, and the back colours are captured
            // afterwards for later use.
            LoadData();
            sBackColor = this.BackColor;
            sBackColor1 = checkBox1.BackColor;
            SetFormState(eRefreshToolbarText);

            // bLoadForm becomes true here, while bLoad stays set until the column and label
            // settings below are done.
            bLoadForm = true;

            // Selecting index 1 then 0 in each tab control shows the second page once before
            // returning to the first.
            tabInventory.SelectedIndex = 1;
            tabInventory.SelectedIndex = 0;

            tabGrid.SelectedTabPageIndex = 1;
            tabGrid.SelectedTabPageIndex = 0;

            // Subscribed only at this point, so size changes earlier in the load do not call
            // Form_ResizeEnd through this handler.
            this.SizeChanged += new System.EventHandler(Form_ResizeEnd);

            //Get form user state
            ds.GetFormState(this);

            //Get grid column size
            ds.SetGridSize(this.Text + "3", gridView2);
            // Saved layouts are keyed by the form title plus a suffix: "3", "4" and "5" for the
            // grids here and "6" for the checkbox below.
            ds.SetGridSize(this.Text + "4", gvDetail);
            ds.SetCustomGridSize(this.Text + "5", gvCustomField);

            //for report
            FrmSplash.piProgress = 99;
            pnProgressBar.Refresh();

            //Set busy cursor
            Cursor.Current = Cursors.WaitCursor;

            // The report designer handler is attached before SaveLayout(false) runs.
            rpPO.DesignerLoaded += new DevExpress.XtraReports.UserDesigner.DesignerLoadedEventHandler(rpPO_DesignerLoaded);
            SaveLayout(false);


            //Maximise
            if(FrmMain.pbIsMaximized)
                Form_ResizeEnd(this, new EventArgs());


            //Get CheckBox state
            ds.SetCheckBox(this.Text + "6", ckSelect);

            // Without cost rights, cost and profit columns are hidden and also removed from the
            // customization form, so the user cannot show them again.
            if (!FrmMain.pbIsCost)
            {
                colCost1.Visible = false;
                colProfit1.Visible = false;
                gridColumn3.Visible = false;

                colCost1.OptionsColumn.ShowInCustomizationForm=false;
                colProfit1.OptionsColumn.ShowInCustomizationForm = false;
                gridColumn3.OptionsColumn.ShowInCustomizationForm = false;
            }

            // Hiding prices covers the amount columns and the summary labels and panels that would
            // show totals or tax.
            if (FrmMain.pbIsHidePrice)
            {
                colUnitPrice1.Visible = false;
                colAmount1.Visible = false;
                colTaxAmount1.Visible = false;
                colLocalAmount.Visible = false;
                colLocalNetAmount.Visible = false;
                colLocalTaxAmount.Visible = false;
                colMIU1.Visible = false;
                colMED1.Visible = false;
                colTaxAmt.Visible = false;
                gcLocalNetAmount.Visible = false;
                gcLocalTaxAmount.Visible = false;

                colUnitPrice1.OptionsColumn.ShowInCustomizationForm = false;
                colAmount1.OptionsColumn.ShowInCustomizationForm = false;
                colTaxAmount1.OptionsColumn.ShowInCustomizationForm = false;
                colLocalAmount.OptionsColumn.ShowInCustomizationForm = false;
                colLocalNetAmount.OptionsColumn.ShowInCustomizationForm = false;
                colLocalTaxAmount.OptionsColumn.ShowInCustomizationForm = false;
                colMIU1.OptionsColumn.ShowInCustomizationForm = false;
                colMED1.OptionsColumn.ShowInCustomizationForm = false;
                colTaxAmt.OptionsColumn.ShowInCustomizationForm = false;
                gcLocalNetAmount.OptionsColumn.ShowInCustomizationForm = false;
                gcLocalTaxAmount.OptionsColumn.ShowInCustomizationForm = false;

                lbQuotation.Visible = false;
                lbSales.Visible = false;
                lbDeliveryOrder.Visible = false;
                lbSalesman.Visible = false;
                lbGST.Visible = false;
                lbTerms.Visible = false;
                labelControl46.Visible = false;
                lbDue.Visible = false;
                lbDeposit.Visible = false;
                pnAmount.Visible = false;
                pnRoundAdj.Visible = false;
                lbTax.Visible = false;
                cmbTax2.Visible = false;
                checkEdit8.Visible = false;
            }

            // Shows the tax rate with two decimals, so 6 is displayed as "6.00".
            labelControl46.Text = sTaxRate.ToString("f2");

            bLoad = false;

            SelectFirstTab();

            FrmSplash.piProgress = 100;
            pnProgressBar.Refresh();
            // The progress panel is disposed once it reaches 100, so it is not refreshed again
            // after this.
            pnProgressBar.Dispose();

            Cursor.Current = Cursors.Default;

            // When there are no documents, the message menu is shown after the form has finished
            // loading.
            if (arrPurchaseOrder.Count == 0)
                FrmMain.ShowMessageMenu(this);
        }

        /// <summary>
        /// deLastDate takes pnFirst's location before pnFirst moves into the place of the hidden
        /// pnLast; reversing these two lines would put both controls in the same spot.
        /// </summary>
        private void HideQuotationFields()
        {
            cmbShipVia.Enabled = false;
            cmbAccount.Enabled = false;

            colAccount.Visible = false;

            pnLast.Visible = false;

            deLastDate.Location = pnFirst.Location;
            pnFirst.Location = pnLast.Location;

            txOurQuo.Visible = false;
            deOurQuoDate.Visible = false;
        }
    }
}
