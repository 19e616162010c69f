/*
 * Prepares a purchase adjustment form: the load handler fills lookup lists from the database,
 * binds them to combo boxes and grid editors, and reads project, tax, inventory and vendor rows
 * into in-memory tables while moving the splash progress forward. It uses one command on
 * FrmMain.ConnectionDb, opening that connection only if it is closed and closing it at the end.
 * PopulateOption1, called from the load handler, binds a separate set of ODBC commands to
 * FrmMain.ConnectionStd and declares their parameters once for later use. LoadLabel sets localized
 * captions, the toolbar handler runs navigation, save, delete and print actions, and EditRecord
 * switches the form into edit mode.
 */
#region Using Directives
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
#endregion

namespace LorveNia
{
	public partial class FrmPurchaseAdj : MDIForm
	{
		#region Init
		/// <summary>
		/// Each query in this handler reuses oleDbCmd1 by swapping its CommandText, so the command
		/// must be bound to FrmMain.ConnectionDb before the first query. Progress steps of 30, 40,
		/// 60, 70, 75, 80 and 100 are written to FrmSplash.piProgress, and each is followed by
		/// pnlWait.Refresh so the wait panel repaints while the form is still busy loading.
		/// </summary>
		private void FrmPurchaseAdj_Load(object sender, System.EventArgs e)
		{
			// The command comes from dataHelper and is pointed at the shared FrmMain.ConnectionDb
			// rather than a connection of its own.
			this.oleDbCmd1 = this.dataHelper.GetCommand();
			this.oleDbCmd1.Connection = FrmMain.ConnectionDb;
            			
			// Applies the application-wide grid font to all three grid views before any data is
			// shown in them.
			FrmMain.SetGridViewFont(this.gridViewSpecFields);
			FrmMain.SetGridViewFont(this.gridViewOptionGrid);
            FrmMain.SetGridViewFont(gridViewDetail);

			frmSync = new XtraReport();
        

			// The department list is filled first and then set as the combo box data source, so
			// the item count checked next reflects the loaded rows.
			objCalleZoGlobal.SetComboBoxRep(LorveNiaStrings.INSERT_DEPARTMENT, comboBoxDepartment);
			this.cboLocalDepartmentID.DataSource = comboBoxDepartment;
			// Setting SelectedIndex to 0 on an empty ComboBox throws ArgumentOutOfRangeException,
			// so the first item is only selected when at least one department was loaded.
			if (this.cboLocalDepartmentID.Items.Count > 0)
			{
				this.cboLocalDepartmentID.SelectedIndex = 0;
			}

			FrmMain.GetWord(LorveNiaMessage.CheckBox_Job_COST);

			// Fills the price type list, which is later bound to the price category grid editor.
			FrmMain.SetComboBoxData("RESULTSINGLEFIELD@PRICETYPE@PRICETYPE", comboBoxPriceType);
			// FrmMain.pbIsJob chooses between two account queries, and both fill the same
			// comboBoxAccount list.
			if(FrmMain.pbIsJob)
				objCalleZoGlobal.SetComboBoxData(LorveNiaStrings.QRY_ACCOUNT_BY_TYPE_JOB, comboBoxAccount);
			else
				objCalleZoGlobal.SetComboBoxData(LorveNiaStrings.QRY_ACCOUNT_BY_TYPE, comboBoxAccount);
			// ArrayList.Clone makes a shallow copy: the account grid editor gets its own list
			// object, while the items themselves are shared with comboBoxAccount.
			comboBoxAccount1 = (ArrayList) comboBoxAccount.Clone();
			// The document date starts at the application-wide date held in FrmMain.pdDate.
			dtpDate.Value = FrmMain.pdDate;

			FrmSplash.piProgress = 30;
            pnlWait.Refresh();

			// Copies the shared FrmMain.parlAllocation list, so adding or removing entries in
			// comboBoxGrid does not change the list other forms see.
			comboBoxGrid = (ArrayList) FrmMain.parlAllocation.Clone();
			FrmMain.SetComboBoxData(LorveNiaStrings.SQL_BRANCH3, comboBoxBranch);
			FrmMain.SetComboBoxData(LorveNiaStrings.QRY_AVAILABLE_PROJECT_1, comboBoxAvailableProject);
			// The same QRY_AVAILABLE_JOB_1 query runs three times, once for each of
			// comboAvailableJob, comboProject and comboBox1List, giving each its own list.
			FrmMain.SetComboBoxData(LorveNiaStrings.QRY_AVAILABLE_JOB_1, comboAvailableJob);
			FrmMain.SetComboBoxData(LorveNiaStrings.QRY_AVAILABLE_JOB_1, comboProject);
			FrmMain.SetComboBoxData(LorveNiaStrings.QRY_AVAILABLE_JOB_1, comboBox1List);
			// These inline queries each select three columns and carry @-prefixed tokens that are
			// handed unchanged to FrmMain.SetComboBoxData.
			FrmMain.SetComboBoxData("SELECT @UNIT,@UNIT,CONVERT(@UNIT,CHAR,20) AS [NO] FROM @DEPARTMENT WHERE DepartmentNo=1 ORDER BY @UNIT", comboBoxLocalDepartmentID);
			FrmMain.SetComboBoxData("SELECT @SALEID,@SALEID,CONVERT(@SALEID,CHAR,20) AS [NO] FROM @EMPLOYEE WHERE Salesman=1 ORDER BY @SALEID", comboBoxSalesID);
			FrmMain.SetComboBoxData("SELECT @ITEMNO,@DESCRIPTION,@ITEMNO FROM @ITEM WHERE @ITEMINACTIVE=0 AND IsParent=1 ORDER BY @ITEMNO", comboBoxItemParent);
			FrmMain.SetComboBoxData("SELECT @SOURCE,@SOURCE,CONVERT(@SOURCE,CHAR,20) AS [NO] FROM @ORDERSOURCE ORDER BY @SOURCE", comboBoxOrderSource);
			FrmMain.SetComboBoxData(LorveNiaStrings.SQL_ACCOUNT_TITLE1, comboBoxAccountTitle);
			FrmMain.SetComboBoxData(LorveNiaStrings.SQL_FISCAL_YEAR, comboBoxFiscalYear);
			FrmMain.SetComboBoxData(LorveNiaStrings.SQL_BRANCH3, comboBoxBusinessTitle);
			FrmMain.SetComboBoxData(LorveNiaStrings.SQL_LIST1, comboBoxList1);
			FrmMain.SetComboBoxData(LorveNiaStrings.SQL_LIST2, comboBoxList2);
			// Shallow clones give the grid editors list objects separate from the ones the combo
			// boxes use.
			comboBoxBusinessTitle1 = (ArrayList) comboBoxBusinessTitle.Clone();
			comboBoxFiscalYear1 = (ArrayList) comboBoxFiscalYear.Clone();
			comboBoxAvailableProject1 = (ArrayList) comboBoxAvailableProject.Clone();
			comboBoxAvailableProject2 = (ArrayList) comboBoxAvailableProject.Clone();
			comboBoxAvailableProject3 = (ArrayList) comboBoxAvailableProject.Clone();
			comboBoxAvailableProject4 = (ArrayList) comboBoxAvailableProject.Clone();
			comboBoxSalesID1 = (ArrayList) comboBoxSalesID.Clone();
			// The fiscal year and business title editors take the original lists, while the second
			// business title editor takes the clone made above.
			repositoryItemLookUpEditFiscalYear.DataSource = comboBoxFiscalYear;
			repositoryItemLookUpEditBusinessTitle.DataSource = comboBoxBusinessTitle;
			repositoryItemLookUpEditBusinessTitle1.DataSource = comboBoxBusinessTitle1;
			repositoryItemLookUpEditSalesID.DataSource = comboBoxSalesID1;
			// Both available project editors are bound to the same comboBoxAvailableProject2 list,
			// so they always show identical entries.
			repositoryItemLookUpEditAvailableProject.DataSource = comboBoxAvailableProject2;
			repositoryItemLookUpEditAvailableProject1.DataSource = comboBoxAvailableProject2;
			repositoryItemLookUpEditAccount.DataSource = comboBoxAccount1;
            repositoryItemLookUpEditPriceCategory.DataSource = comboBoxPriceType;
			// Adds one entry whose code and title are both empty strings; any exception from the
			// add is swallowed and the list is bound anyway.
			try
			{
				comboBoxType.Add(new MiscTable("", ""));
			}
			catch
			{
			}
			repositoryItemLookUpEditType.DataSource = comboBoxType;
			// PopulateOption1 only prepares commands on FrmMain.ConnectionStd and executes
			// nothing, so it can run before ConnectionDb is opened.
			PopulateOption1();
			FrmSplash.piProgress = 40;
            pnlWait.Refresh();
			// Opening a DbConnection that is already open throws InvalidOperationException, so the
			// connection is opened only when its state is Closed.
			if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
				FrmMain.ConnectionDb.Open();

			FrmSplash.piProgress = 60;
            pnlWait.Refresh();
			// When FrmMain.psLanguage equals the Arabic-script language name compared here, the
			// TITLE_ARABIC column is read; otherwise TITLE is read. The table name is prefixed
			// with FrmMain.pszFalse in both cases.
			if (FrmMain.psLanguage == "عربي")
				this.oleDbCmd1.CommandText = "SELECT NO,TITLE_ARABIC FROM " + FrmMain.pszFalse + "PROJECT";
			else
				this.oleDbCmd1.CommandText = "SELECT NO,TITLE FROM " + FrmMain.pszFalse + "PROJECT";
			// Each row becomes an AccTable built from the first two columns, both trimmed; a row
			// whose add fails is skipped silently and the loop continues.
			System.Data.Common.DbDataReader dbReader1 = this.oleDbCmd1.ExecuteReader();
			while (dbReader1.Read())
			{
				try
				{
					comboBoxProject.Add(new AccTable(dbReader1[0].ToString().Trim(),dbReader1[1].ToString().Trim()));
				}
				catch
				{
				}
			}
			// The reader is closed before oleDbCmd1 is given its next CommandText and executed
			// again.
			dbReader1.Close();

			FrmSplash.piProgress = 70;
            pnlWait.Refresh();
			// Account numbers are looked up by key first, and then each one is turned into an
			// account name for the title fields below.
			txtInventory = FrmMain.GetControl("INVENTORY");
			txtVAT = FrmMain.GetControl(LorveNiaStrings.ADDITIONALVAT);
			txtOutputSales = FrmMain.GetControl(LorveNiaStrings.PRODUCTSALES);
            txtSalesDiscount = FrmMain.GetControl(LorveNiaStrings.SALESDISCOUNT);
			txtCash = FrmMain.GetControl(LorveNiaStrings.CASH);
            txtADS = FrmMain.GetControl(LorveNiaStrings.ACCRUEDSALES);
			// The pairing is by position: txtTotalTitle receives the inventory account's name and
			// txtSalesDepartmentTitle the VAT account's name.
			txtTotalTitle = FrmMain.GetAccountName(txtInventory);
			txtSalesDepartmentTitle = FrmMain.GetAccountName(txtVAT);
			txtOutputSalesTitle = FrmMain.GetAccountName(txtOutputSales);
            txtADSTitle = FrmMain.GetAccountName(txtADS);
			txtSalesDiscountTitle = FrmMain.GetAccountName(txtSalesDiscount);
			txtCashTitle = FrmMain.GetAccountName(txtCash);
			
			FrmSplash.piProgress = 75;
            pnlWait.Refresh();

			// Loads the tax rows into frmMainReport2.TaxTable; if the query or the load fails, the
			// exception is swallowed and the table keeps whatever it held before.
			this.oleDbCmd1.CommandText = LorveNiaStrings.SQL_TAX;
			try
			{
				this.frmMainReport2.TaxTable.Load(this.oleDbCmd1.ExecuteReader());
			}
			catch
			{
			}

			// Each arlTerm row supplies its numPaymentId as the code and its name as the title,
			// both trimmed; a missing key in a row would throw here, since this loop has no try
			// block.
			for (int i = 0; i < this.arlTerm.Count; i++)
			{				
				this.comboBoxTerms.Add(new MiscTable(arlTerm[i]["numPaymentId"].ToString().Trim(), arlTerm[i]["name"].ToString().Trim()));				
			}

			// The tax code list starts with one entry that has an empty code and the localized
			// TAX_CODE_1 text, so index 0 of comboBoxTaxCode is that entry and the arlTaxCode rows
			// follow it. The terms list gets no such leading entry.
			this.comboBoxTaxCode.Add(new MiscTable(string.Empty, FrmMain.GetWord(LorveNiaMessage.TAX_CODE_1)));			
			for(int i = 0; i < this.arlTaxCode.Count; i++)
			{
				this.comboBoxTaxCode.Add(new MiscTable(arlTaxCode[i]["numPaymentId"].ToString().Trim(), arlTaxCode[i]["name"].ToString().Trim()));
			}											

			// The grid editors are bound to clones, so the terms and tax code lists used by the
			// grid are separate list objects from comboBoxTerms and comboBoxTaxCode.
			this.comboBoxTerms1 = (ArrayList) this.comboBoxTerms.Clone();			
			this.comboBoxTaxCode1 = (ArrayList) this.comboBoxTaxCode.Clone();
			repositoryItemLookUpEditTaxCode.DataSource = this.comboBoxTaxCode1;
			repositoryItemLookUpEditTerms.DataSource = this.comboBoxTerms1;	

			FrmSplash.piProgress = 80;
            pnlWait.Refresh();
			// The READUNCOMMITTED table hint reads inventory rows without waiting on locks held by
			// other transactions, at the cost of possibly seeing rows that are not yet committed.
			this.oleDbCmd1.CommandText = "SELECT NO,TITLE,CATCODE,PRICEMETHOD FROM " + FrmMain.pszFalse + "INVENTORY WITH (READUNCOMMITTED)" + LorveNiaStrings.ORDER_BY_TITLE;
			try
			{
				this.dsInventory.Inventory.Load(this.oleDbCmd1.ExecuteReader());
			}
			catch
			{
			}			

			// FrmMain.pszFalse is appended after SQL_VENDOR here rather than placed before a table
			// name as in the other queries in this handler.
			this.oleDbCmd1.CommandText = LorveNiaStrings.SQL_VENDOR + FrmMain.pszFalse;
			try
			{
				this.frmMainReport2.Vendor.Load(this.oleDbCmd1.ExecuteReader());
			}
			catch
			{
			}			

			// ConnectionDb is closed at this point regardless of whether it was already open when
			// the handler started.
			FrmMain.ConnectionDb.Close();
			// New rows in bindingSource2's table start with an empty string in NO instead of
			// DBNull.
			this.bindingSource2.Table.Columns["NO"].DefaultValue = string.Empty;	
	
			pnlWait.Refresh();
			Cursor.Current = Cursors.Default;
			// The lookup lists are all populated before PostedFultiViewer and ClearData(false)
			// run, so both can rely on them being in place.
			this.panel1.BringToFront();
			this.PostedFultiViewer();
			this.ClearData(false);

			FrmSplash.piProgress = 100;
            pnlWait.Refresh();

			// Captures the form's current color; the toolbar handler resets BackColor to this
			// value before every action it runs.
			this.colorDefault = this.BackColor;
			// The chosen toolbar state is kept in this.toolBar as well as being applied straight
			// away.
			this.toolBar = LorveNiaEnum.RefreshToolbarText.DisableAllExceptDeletePrint;
			this.SetRefreshTB(this.toolBar);
			// The wait panel is disposed after its last repaint at 100 percent; nothing later in
			// this handler touches it.
			pnlWait.Dispose();
			// EditRecord returns early while blnShow is false, so edits are ignored until loading
			// reaches this point.
			this.blnShow = true;
			// The resize handler is attached only now, so size changes made during loading do not
			// trigger it; for that reason it is called once directly when FrmMain.pbIsMaximized is
			// true.
			this.SizeChanged += new System.EventHandler(this.FrmPurchaseAdj_Resize);
			objCalleZoGlobal.GetFormState(this);
			this.ShowColumns(false);

			if (FrmMain.pbIsMaximized == true)
			{
				this.FrmPurchaseAdj_Resize(this, new EventArgs());
			}

			// The checkbox state is looked up under a key built from the form's Text, an
			// underscore and ILLEGAL_SOURCE_START_VALUE.
			objCalleZoGlobal.SetCheckBox(this.Text + LorveNiaStrings.UNDERSCORE + LorveNiaStrings.ILLEGAL_SOURCE_START_VALUE, cboDocumentUpdate);
			this.txtVendorID.Select();
		}
		#endregion
		#region Others
		/// <summary>
		/// Every lookup editor copies its two column captions from
		/// repositoryItemLookUpEditAvailableProject, so that editor must be captioned first. Each
		/// editor touched here must also have at least two columns, or the Columns[1] index throws.
		/// The option grid likewise copies several captions from the spec fields grid, so those are
		/// assigned before the copies.
		/// </summary>
		public void LoadLabel()
		{
			this.labelTotalTitle.Text = FrmMain.GetWord(LorveNiaMessage.TOTAL);
			this.labelSalesDepartment.Text = FrmMain.GetWord(LorveNiaMessage.VAT);
			this.labelOutputSales.Text = FrmMain.GetWord(LorveNiaMessage.SALES);
			this.labelCash.Text = FrmMain.GetWord(LorveNiaMessage.CASH);
			this.labelADS.Text = FrmMain.GetWord(LorveNiaMessage.ACCRUED_SALES);
			this.labelSalesDiscount.Text = FrmMain.GetWord(LorveNiaMessage.SALES_DISCOUNT);
			this.labelDate.Text = FrmMain.GetWord(LorveNiaMessage.DATE);
			this.toolTip1.SetToolTip(this.btnUseRecurring, FrmMain.GetWord(LorveNiaMessage.SHOW_RECURRING_TRANSACTION));
			this.toolTip1.SetToolTip(this.btnSaveRecurring, FrmMain.GetWord(LorveNiaMessage.RECORD_RECURRING_TRANSACTION));

			repositoryItemLookUpEditAvailableProject.Columns[0].Caption = FrmMain.GetWord(LorveNiaMessage.AVAILABLE_QTY);
			repositoryItemLookUpEditAvailableProject.Columns[1].Caption = FrmMain.GetWord(LorveNiaMessage.AVAILABLE_WIP);
			repositoryItemLookUpEditAvailableProject.AppearanceDropDown.Font = FrmMain.pfFont;

			repositoryItemLookUpEditAvailableProject1.Columns[0].Caption = repositoryItemLookUpEditAvailableProject.Columns[0].Caption;
			repositoryItemLookUpEditAvailableProject1.Columns[1].Caption = repositoryItemLookUpEditAvailableProject.Columns[1].Caption;
			repositoryItemLookUpEditAvailableProject1.AppearanceDropDown.Font = FrmMain.pfFont;

			repositoryItemLookUpEditPriceCategory.Columns[0].Caption = repositoryItemLookUpEditAvailableProject.Columns[0].Caption;
			repositoryItemLookUpEditPriceCategory.Columns[1].Caption = repositoryItemLookUpEditAvailableProject.Columns[1].Caption;
			repositoryItemLookUpEditPriceCategory.AppearanceDropDown.Font = FrmMain.pfFont;

			repositoryItemLookUpEditAccount.Columns[0].Caption = repositoryItemLookUpEditAvailableProject.Columns[0].Caption;
			repositoryItemLookUpEditAccount.Columns[1].Caption = repositoryItemLookUpEditAvailableProject.Columns[1].Caption;
			repositoryItemLookUpEditAccount.AppearanceDropDown.Font = FrmMain.pfFont;

			repositoryItemLookUpEditFiscalYear.Columns[0].Caption = repositoryItemLookUpEditAvailableProject.Columns[0].Caption;
			repositoryItemLookUpEditFiscalYear.Columns[1].Caption = repositoryItemLookUpEditAvailableProject.Columns[1].Caption;
			repositoryItemLookUpEditFiscalYear.AppearanceDropDown.Font = FrmMain.pfFont;

			repositoryItemLookUpEditTerms.Columns[0].Caption = repositoryItemLookUpEditAvailableProject.Columns[0].Caption;
			repositoryItemLookUpEditTerms.Columns[1].Caption = repositoryItemLookUpEditAvailableProject.Columns[1].Caption;
			repositoryItemLookUpEditTerms.AppearanceDropDown.Font = FrmMain.pfFont;

			repositoryItemLookUpEditTaxCode.Columns[0].Caption = repositoryItemLookUpEditAvailableProject.Columns[0].Caption;
			repositoryItemLookUpEditTaxCode.Columns[1].Caption = repositoryItemLookUpEditAvailableProject.Columns[1].Caption;
			repositoryItemLookUpEditTaxCode.AppearanceDropDown.Font = FrmMain.pfFont;

			repositoryItemLookUpEditSalesID.Columns[0].Caption = repositoryItemLookUpEditAvailableProject.Columns[0].Caption;
			repositoryItemLookUpEditSalesID.Columns[1].Caption = repositoryItemLookUpEditAvailableProject.Columns[1].Caption;
			repositoryItemLookUpEditSalesID.AppearanceDropDown.Font = FrmMain.pfFont;

			repositoryItemLookUpEditType.Columns[0].Caption = repositoryItemLookUpEditAvailableProject.Columns[0].Caption;
			repositoryItemLookUpEditType.Columns[1].Caption = repositoryItemLookUpEditAvailableProject.Columns[1].Caption;
			repositoryItemLookUpEditType.AppearanceDropDown.Font = FrmMain.pfFont;

			repositoryItemLookUpEditBusinessTitle.Columns[0].Caption = repositoryItemLookUpEditAvailableProject.Columns[0].Caption;
			repositoryItemLookUpEditBusinessTitle.Columns[1].Caption = repositoryItemLookUpEditAvailableProject.Columns[1].Caption;
			repositoryItemLookUpEditBusinessTitle.AppearanceDropDown.Font = FrmMain.pfFont;

			repositoryItemLookUpEditBusinessTitle1.Columns[0].Caption = repositoryItemLookUpEditAvailableProject.Columns[0].Caption;
			repositoryItemLookUpEditBusinessTitle1.Columns[1].Caption = repositoryItemLookUpEditAvailableProject.Columns[1].Caption;
			repositoryItemLookUpEditBusinessTitle1.AppearanceDropDown.Font = FrmMain.pfFont;

			// The two tab pages fall back to the LorveNiaMessage_DEF text when GetWord returns
			// null or empty, while cboDocumentUpdate simply keeps its current text in that case.
			// All other captions here take the GetWord result with no fallback.
			string strTitle = "";

            strTitle = FrmMain.GetWord(LorveNiaMessage.GENERAL_INFORMATION);
            if (string.IsNullOrEmpty(strTitle)) strTitle = LorveNiaMessage_DEF.GENERAL_INFORMATION;
            this.xtraTabPage1.Text = strTitle;

            strTitle = FrmMain.GetWord(LorveNiaMessage.DETAILS);
            if (string.IsNullOrEmpty(strTitle)) strTitle = LorveNiaMessage_DEF.DETAILS;
            this.xtraTabPage2.Text = strTitle;

            strTitle = FrmMain.GetWord(LorveNiaMessage.TAXED_EXEMPT);
            if (!string.IsNullOrEmpty(strTitle)) this.cboDocumentUpdate.Text = strTitle;

            this.gridViewSpecFieldsID.Caption = FrmMain.GetWord(LorveNiaMessage.COMPANY_ID);
            this.gridViewSpecFieldsTitle.Caption = FrmMain.GetWord(LorveNiaMessage.TITLE);
            this.gridViewSpecFieldsBarcode.Caption = FrmMain.GetWord(LorveNiaMessage.BARCODE_NUMBER);
            this.gridViewSpecFieldsQty.Caption = FrmMain.GetWord(LorveNiaMessage.QTY);
            this.gridViewSpecFieldsUOM.Caption = FrmMain.GetWord(LorveNiaMessage.UNIT_OF_MEASURE);
            this.gridViewSpecFieldsCost.Caption = FrmMain.GetWord(LorveNiaMessage.ITEM_COST___UNIT);
            this.gridViewSpecFieldsDiscount.Caption = FrmMain.GetWord(LorveNiaMessage.DISCOUNT);
            this.gridViewSpecFieldsAmount.Caption = FrmMain.GetWord(LorveNiaMessage.AMOUNT);
            this.gridViewSpecFieldsVAT.Caption = FrmMain.GetWord(LorveNiaMessage.TAX);
            this.gridViewSpecFieldsNetAmount.Caption = FrmMain.GetWord(LorveNiaMessage.NET_AMOUNT);
            this.gridViewSpecFieldsWarehouse.Caption = FrmMain.GetWord(LorveNiaMessage.BRANCH);
			this.gridViewSpecFieldsBranch.Caption = FrmMain.GetWord(LorveNiaMessage.COMPANY);
            this.gridViewSpecFieldsAvailableJob.Caption = FrmMain.GetWord(LorveNiaMessage.Job_ID);
            this.gridViewSpecFieldsJob.Caption = FrmMain.GetWord(LorveNiaMessage.Job_);
			this.gridViewOptionGridID.Caption = this.gridViewSpecFieldsID.Caption;
			this.gridViewOptionGridDiscount.Caption = this.gridViewSpecFieldsDiscount.Caption;
			this.gridViewOptionGridAmount.Caption = this.gridViewSpecFieldsAmount.Caption;
			this.gridViewOptionGridVAT.Caption = this.gridViewSpecFieldsVAT.Caption;
			this.gridViewOptionGridNetAmount.Caption = this.gridViewSpecFieldsNetAmount.Caption;
			this.gridViewOptionGridWarehouse.Caption = this.gridViewSpecFieldsWarehouse.Caption;
			this.gridViewOptionGridBranch.Caption = this.gridViewSpecFieldsBranch.Caption;
			this.gridViewOptionGridAvailableJob.Caption = this.gridViewSpecFieldsAvailableJob.Caption;
			this.gridViewOptionGridJob.Caption = this.gridViewSpecFieldsJob.Caption;
			this.gridViewOptionGridAccount.Caption = FrmMain.GetWord(LorveNiaMessage.ACCOUNT_ID);
			this.gridViewOptionGridProject.Caption = FrmMain.GetWord(LorveNiaMessage.PROJECT);
			this.gridViewOptionGridAvailableProject.Caption = FrmMain.GetWord(LorveNiaMessage.Project_ID);
			this.gridViewOptionGridPriceCategory.Caption = FrmMain.GetWord(LorveNiaMessage.PRICE_TYPE);
            this.gridViewDetailType.Caption = FrmMain.GetWord(LorveNiaMessage._UOM);
            this.gridViewDetailLotNo.Caption = FrmMain.GetWord(LorveNiaMessage.SERIAL_LOT_NUMBER); 
            this.gridViewDetailDepartment.Caption = FrmMain.GetWord(LorveNiaMessage.STORE);
            this.gridViewDetailLocation.Caption = FrmMain.GetWord(LorveNiaMessage.LOCATION);
            this.gridViewDetailItemParent.Caption = FrmMain.GetWord(LorveNiaMessage.Parent);
            this.gridViewDetailItemDescription.Caption = FrmMain.GetWord(LorveNiaMessage.SPEC); 
            this.gridViewDetailTaxCode.Caption = FrmMain.GetWord(LorveNiaMessage.TAX_CODE); 
            this.gridViewDetailPaymentTerms.Caption = FrmMain.GetWord(LorveNiaMessage.TERMS);
            this.gridViewDetailOrderSource.Caption = FrmMain.GetWord(LorveNiaMessage.ORDER_SOURCE);
            this.gridViewDetailReferenceNo.Caption = FrmMain.GetWord(LorveNiaMessage.REFERENCE_NO);
			this.gridViewDetailCompany.Caption = FrmMain.GetWord(LorveNiaMessage.ITEM_ID);
			this.gridViewDetailGarage.Caption = FrmMain.GetWord(LorveNiaMessage.COMPLEMENT_ID); 
            this.gridViewDetailCostCenter.Caption = FrmMain.GetWord(LorveNiaMessage.COST_CENTER); 
			this.gridViewDetailModel.Caption = FrmMain.GetWord(LorveNiaMessage.MODEL); 
            this.gridViewDetailSalesID.Caption = FrmMain.GetWord(LorveNiaMessage.EMPLOYEE_ID);
			this.gridViewTypeID.Caption = FrmMain.GetWord(LorveNiaMessage.COMPANY_ID);

			// The control sizes are saved into ArrSizeWidth and ArrSizeHeigt only when
			// FrmMain.pbFontChange is set.
			if (FrmMain.pbFontChange == true)
			{
				objCalleZoGlobal.ControlsSizeSave(this, this.ArrSizeWidth, this.ArrSizeHeigt);
			}
		}
		/// <summary>
		/// Forwards the same sender and event args to the key-up handler, then clears the main
		/// status label.
		/// </summary>
		private void cboLocalDepartmentID_Click(object sender, System.EventArgs e)
		{
			this.FrmPurchaseAdj_KeyUp(sender, e);
			FrmMain.toolStripStatusLabel2.Text = "";
		}
		/// <summary>
		/// OdbcCommand binds parameters by position, so the order of each Parameters.Add must match
		/// the order of markers in that command's text. Parameters are appended without clearing
		/// the collection first, so this method is meant to run once per form instance; a second
		/// call would double every parameter list. Several commands only get their connection here.
		/// </summary>
		private void PopulateOption1()
		{
			this.cmdMain1.Connection = FrmMain.ConnectionStd;
			this.cmdMain3.Connection = FrmMain.ConnectionStd;
			this.cmdMain2.Connection = FrmMain.ConnectionStd;
			this.cmdExist1.Connection = FrmMain.ConnectionStd;
			this.cmdExist2.Connection = FrmMain.ConnectionStd;
			this.cmdExistJL.Connection = FrmMain.ConnectionStd;
			this.cmdExist3.Connection = FrmMain.ConnectionStd;
			this.cmdExist.Connection = FrmMain.ConnectionStd;
			this.cmdNoFormat.Connection = FrmMain.ConnectionStd;
			this.cmdNoFormatSuffix.Connection = FrmMain.ConnectionStd;
			this.cmdBillNo.Connection = FrmMain.ConnectionStd;
			this.cmdInsertCost.Connection = FrmMain.ConnectionStd;
			this.cmdAux1.Connection = FrmMain.ConnectionStd;
			this.cmdAux2.Connection = FrmMain.ConnectionStd;
			this.cmdAux3.Connection = FrmMain.ConnectionStd;
			this.cmdAux5.Connection = FrmMain.ConnectionStd;
			this.cmdAux4.Connection = FrmMain.ConnectionStd;
			this.cmdExist4.Connection = FrmMain.ConnectionStd;
			this.InsertPCSId.Connection = FrmMain.ConnectionStd;
			this.cmdAux6.Connection = FrmMain.ConnectionStd;
			this.cmdAux7.Connection = FrmMain.ConnectionStd;
			this.cmdAux8.Connection = FrmMain.ConnectionStd;
			this.cmdAux9.Connection = FrmMain.ConnectionStd;
			this.InsertPCSIa.Connection = FrmMain.ConnectionStd;
			this.cmdInsertPrice.Connection = FrmMain.ConnectionStd;
			this.cmdAux10.Connection = FrmMain.ConnectionStd;
			this.DeletePCSId.Connection = FrmMain.ConnectionStd;
			this.cmdAux11.Connection = FrmMain.ConnectionStd;
			this.cmdAux12.Connection = FrmMain.ConnectionStd;
			this.cmdAux13.Connection = FrmMain.ConnectionStd;
			this.cmdAux14.Connection = FrmMain.ConnectionStd;
			this.cmdExist10.Connection = FrmMain.ConnectionStd;
			this.extractPCSId.Connection = FrmMain.ConnectionStd;

			// The PCS delete command and the price insert command get their text and any
			// parameters through objCalleZoGlobal.SetInsertCommand rather than here.
			this.extractPCSId.CommandText = LorveNiaStrings.SQL_EXTRACT_PCS_ID;
			this.extractPCSId.Parameters.Add(LorveNiaStrings.BARCODE_NUMBER, OdbcType.NVarChar, 25);
			objCalleZoGlobal.SetInsertCommand(LorveNiaStrings.SQL_DELETE_PCS_ID, this.DeletePCSId);

			this.cmdExist4.CommandText = LorveNiaStrings.SQL_MISC_UOM;
			this.cmdExist4.Parameters.Add(LorveNiaStrings.NO, OdbcType.NVarChar, 40);

			// InsertPCSId gets no CommandText in this method, only its eight parameters.
			this.InsertPCSId.Parameters.Add(LorveNiaStrings.ITEMNO, OdbcType.NVarChar, 10);
			this.InsertPCSId.Parameters.Add(LorveNiaStrings.CORRELATION_ID, OdbcType.Double);
			this.InsertPCSId.Parameters.Add(LorveNiaStrings.SORT_INSIDE_SORT, OdbcType.Double);
			this.InsertPCSId.Parameters.Add(LorveNiaStrings.WEIGHT_GROUP, OdbcType.Double);
			this.InsertPCSId.Parameters.Add(LorveNiaStrings.REG___PROCESSID, OdbcType.Double);
			this.InsertPCSId.Parameters.Add(LorveNiaStrings.BALANCE, OdbcType.Double);
			this.InsertPCSId.Parameters.Add(LorveNiaStrings.GENERATEDON, OdbcType.DateTime);
			this.InsertPCSId.Parameters.Add(LorveNiaStrings.PROCESSID, OdbcType.Int);

			objCalleZoGlobal.SetInsertCommand(LorveNiaStrings.INVPRICE_INSERT_INTO_1, this.InsertPCSIa);

			this.cmdExist1.CommandText = LorveNiaStrings.CMD_EXIST_NO_NONE;
			this.cmdExist1.Parameters.Add(LorveNiaStrings.DOCUMENT_TYPE, OdbcType.NVarChar, 15);
			this.cmdExist1.Parameters.Add(LorveNiaStrings.SUFFIX, OdbcType.NVarChar, 20);

			this.cmdExist2.CommandText = LorveNiaStrings.CMD_EXIST_NO_ORDERTYPE;
			this.cmdExist2.Parameters.Add(LorveNiaStrings.DOCUMENT_TYPE, OdbcType.NVarChar, 15);

			this.cmdExistJL.CommandText = LorveNiaStrings.CMD_EXIST_JL;
			this.cmdExistJL.Parameters.Add(LorveNiaStrings.DOCUMENT_TYPE, OdbcType.NVarChar, 15);
			this.cmdExistJL.Parameters.Add(LorveNiaStrings.SUFFIX, OdbcType.NVarChar, 25);

			this.cmdExist3.CommandText = LorveNiaStrings.CMD_EXIST_SUFFIX;
			this.cmdExist3.Parameters.Add(LorveNiaStrings.SUFFIX, OdbcType.NVarChar, 25);

			this.cmdExist.CommandText = LorveNiaStrings.CMD_EXIST_LAST_LINK;
			this.cmdExist.Parameters.Add(LorveNiaStrings.NO, OdbcType.NVarChar, 40);
			// Without a department restriction, or for a supervisor, the numbering queries are not
			// filtered by store.
			if (FrmMain.pbDepartmentNo == false || FrmMain.pbIsSupervisor == true)
			{
				this.cmdNoFormat.CommandText = "SELECT NoFormatResource FROM " + FrmMain.pszFalse + "ORDERTYPE_1 WHERE DocumentType=:DocumentType AND DepartmentSuffix=1 AND BusinessSuffix=0";
				this.cmdNoFormatSuffix.CommandText = "SELECT NoFormatResource FROM " + FrmMain.pszFalse + "ORDERTYPE_1 WHERE DocumentType=:DocumentType AND DepartmentSuffix=1 AND SuffixOtherNo=:Suffix";
				this.cmdBillNo.CommandText = "SELECT BillNo FROM " + FrmMain.pszFalse + "ORDERTYPE_1 WHERE DocumentType=:DocumentType AND DepartmentSuffix=1";
			}
			else
			{
				// A null department becomes an empty string, and each single quote is doubled
				// before the value is placed in the quoted literal; for example, A1'B becomes
				// 'A1''B' in the StoreID filter.
				string departmentNo = (FrmMain.pszDepartmentNo ?? string.Empty).Replace("'", "''");
				this.cmdNoFormat.CommandText = "SELECT NoFormatResource FROM " + FrmMain.pszFalse + "ORDERTYPE_1 WHERE DocumentType=:DocumentType AND DepartmentSuffix=1 AND BusinessSuffix=0 AND StoreID='" + departmentNo + "'";
				this.cmdNoFormatSuffix.CommandText = "SELECT NoFormatResource FROM " + FrmMain.pszFalse + "ORDERTYPE_1 WHERE DocumentType=:DocumentType AND DepartmentSuffix=1 AND SuffixOtherNo=:Suffix AND StoreID='" + departmentNo + "'";
				this.cmdBillNo.CommandText = "SELECT BillNo FROM " + FrmMain.pszFalse + "ORDERTYPE_1 WHERE DocumentType=:DocumentType AND DepartmentSuffix=1 AND StoreID='" + departmentNo + "'";
			}
			this.cmdNoFormat.Parameters.Add(LorveNiaStrings.DOCUMENT_TYPE, OdbcType.NVarChar, 15);
			this.cmdNoFormatSuffix.Parameters.Add(LorveNiaStrings.DOCUMENT_TYPE, OdbcType.NVarChar, 15);
			// The Suffix parameter is added without a size, and cmdBillNo's DocumentType allows 25
			// characters where the other numbering commands allow 15.
			this.cmdNoFormatSuffix.Parameters.Add(LorveNiaStrings.SUFFIX, OdbcType.NVarChar);
			this.cmdBillNo.Parameters.Add(LorveNiaStrings.DOCUMENT_TYPE, OdbcType.NVarChar, 25);

			// cmdInsertPrice gets no CommandText in this method, only its parameters.
			this.cmdInsertPrice.Parameters.Add(LorveNiaStrings.ITEMNO, OdbcType.NVarChar, 10);
			this.cmdInsertPrice.Parameters.Add(LorveNiaStrings.PRICE_TYPE, OdbcType.NVarChar, 15);
			this.cmdInsertPrice.Parameters.Add(LorveNiaStrings.OLD_PRICE, OdbcType.Double);
			this.cmdInsertPrice.Parameters.Add(LorveNiaStrings.NEW_PRICE, OdbcType.Double);
			this.cmdInsertPrice.Parameters.Add(LorveNiaStrings.GENERATEDON, OdbcType.DateTime);
			this.cmdInsertPrice.Parameters.Add(LorveNiaStrings.PROCESSID, OdbcType.Int);

			this.cmdInsertCost.CommandText = LorveNiaStrings.SQL_INSERT_COST;
			this.cmdInsertCost.Parameters.Add(LorveNiaStrings.ITEMNO, OdbcType.NVarChar, 10);
			this.cmdInsertCost.Parameters.Add(LorveNiaStrings.QTY, OdbcType.Double);
			this.cmdInsertCost.Parameters.Add(LorveNiaStrings.QTY_IN, OdbcType.Double);
			this.cmdInsertCost.Parameters.Add(LorveNiaStrings.QTY_FACTOR, OdbcType.Double);
			this.cmdInsertCost.Parameters.Add(LorveNiaStrings.QTY_OUT, OdbcType.Double);
			this.cmdInsertCost.Parameters.Add(LorveNiaStrings.QTY_BALANCE, OdbcType.Double);
			this.cmdInsertCost.Parameters.Add(LorveNiaStrings.AMOUNT, OdbcType.Double);
			this.cmdInsertCost.Parameters.Add(LorveNiaStrings.GENERATEDON, OdbcType.DateTime);
			this.cmdInsertCost.Parameters.Add(LorveNiaStrings.PROCESSID, OdbcType.Int);

			// Each later execution must fill these parameters in exactly this order; "name" is
			// added as a literal string rather than as a LorveNiaStrings constant.
			this.cmdExist10.CommandText = LorveNiaStrings.SQL_SELECT_INVPRICE;
			this.cmdExist10.Parameters.Add(LorveNiaStrings.BARCODE_NUMBER, OdbcType.NVarChar);
			this.cmdExist10.Parameters.Add(LorveNiaStrings.EFFECTIVEDATE, OdbcType.DateTime, 0);
			this.cmdExist10.Parameters.Add(LorveNiaStrings.DOCUMENT_TYPE, OdbcType.NVarChar, 15);
			this.cmdExist10.Parameters.Add("name", OdbcType.NVarChar);
			this.cmdExist10.Parameters.Add(LorveNiaStrings.COST, OdbcType.Double);
			this.cmdExist10.Parameters.Add(LorveNiaStrings.UNIT_PRICE1, OdbcType.Double);
			this.cmdExist10.Parameters.Add(LorveNiaStrings.UNIT_PRICE2, OdbcType.Double);
			this.cmdExist10.Parameters.Add(LorveNiaStrings.UNIT_PRICE3, OdbcType.Double);
			this.cmdExist10.Parameters.Add(LorveNiaStrings.UNIT_PRICE4, OdbcType.Double);
			this.cmdExist10.Parameters.Add(LorveNiaStrings.PRICE_NOTE, OdbcType.NVarChar);
			this.cmdExist10.Parameters.Add(LorveNiaStrings.PRICE_SOURCE, OdbcType.NVarChar);
			this.cmdExist10.Parameters.Add(LorveNiaStrings.PRICE_FACTOR, OdbcType.Double);
			this.cmdExist10.Parameters.Add(LorveNiaStrings.QTY_FACTOR, OdbcType.Double);
			this.cmdExist10.Parameters.Add(LorveNiaStrings.UOM, OdbcType.NVarChar);
			this.cmdExist10.Parameters.Add(LorveNiaStrings.PRICE_GROUP, OdbcType.NVarChar);
			this.cmdExist10.Parameters.Add(LorveNiaStrings.PRICE_CLASS, OdbcType.NVarChar);
			this.cmdExist10.Parameters.Add(LorveNiaStrings.INACTIVE, OdbcType.Bit);
			this.cmdExist10.Parameters.Add(LorveNiaStrings.DESCRIPTION, OdbcType.NVarChar);
			this.cmdExist10.Parameters.Add(LorveNiaStrings.SUFFIX, OdbcType.NVarChar);
			this.cmdExist10.Parameters.Add(LorveNiaStrings.NO, OdbcType.NVarChar);
		}

		/// <summary>
		/// The handler runs its action only on every second call: when blnToolbarToggle is false it
		/// just sets the flag and returns, and the next call clears the flag and acts. For example,
		/// starting from false, the first click does nothing and the second click runs
		/// FrmMain.pToolBar.
		/// </summary>
		private void FrmPurchaseAdj_ToolbarClick(object sender, System.EventArgs e)
		{
			if (this.blnToolbarToggle == false)
			{
				this.blnToolbarToggle = true;
				return;
			}
			this.blnToolbarToggle = false;
			this.BackColor = this.colorDefault;

			switch (FrmMain.pToolBar)
			{
				case LorveNiaEnum.TableMovementText.MoveFirst:
					// The current edit is committed before the position changes. The
					// CurrencyManager behind BindingContext keeps the position within range, so
					// MovePrevious on the first row and MoveNext on the last row leave the
					// position where it is.
					this.CommitCurrentRow();
					this.BindingContext[this.bindingSource1].Position = 0;
					return;
				case LorveNiaEnum.TableMovementText.MovePrevious:
					this.CommitCurrentRow();
					this.BindingContext[this.bindingSource1].Position = this.BindingContext[this.bindingSource1].Position - 1;
					return;
				case LorveNiaEnum.TableMovementText.MoveNext:
					this.CommitCurrentRow();
					this.BindingContext[this.bindingSource1].Position = this.BindingContext[this.bindingSource1].Position + 1;
					return;
				case LorveNiaEnum.TableMovementText.MoveLast:
					this.CommitCurrentRow();
					this.BindingContext[this.bindingSource1].Position = this.BindingContext[this.bindingSource1].Count - 1;
					return;
				case LorveNiaEnum.TableMovementText.RecordRestore:
					this.RestoreRecord();
					return;
				case LorveNiaEnum.TableMovementText.RecordSave:
					// The wait cursor is shown only for the duration of the save and is reset to
					// the default once SaveRecord returns.
					Cursor.Current = Cursors.WaitCursor;
					this.SaveRecord();
					Cursor.Current = Cursors.Default;
					return;
				case LorveNiaEnum.TableMovementText.RecordDelete:
					// Which delete runs depends on the selected tab of FultiViewerPosted: tab 0
					// checks dvPosted, tab 1 checks bindingSource2. Nothing happens when the
					// chosen source is empty, the user declines the prompt, or any other tab is
					// selected.
					if (this.FultiViewerPosted.SelectedIndex == 0)
					{
						if (this.dvPosted.Count == 0)
						{
							return;
						}
						this.dlgResult = objCalleZoGlobal.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);
						if (this.dlgResult == DialogResult.Yes)
						{
							this.DeleteRecord();
						}
						return;
					}
					if (this.FultiViewerPosted.SelectedIndex == 1)
					{
						if (this.bindingSource2.Count == 0)
						{
							return;
						}
						this.dlgResult = objCalleZoGlobal.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);
						if (this.dlgResult == DialogResult.Yes)
						{
							this.DeleteRecordPosted();
						}
					}
					return;
				case LorveNiaEnum.TableMovementText.Print:
					// Print and Preview share PrintRecord, and blnPrint tells it which of the two
					// to do; both check bindingSource1 for rows whatever tab is selected.
					this.blnPrint = true;
					if (this.bindingSource1.Count > 0)
					{
						this.PrintRecord();
					}
					return;
				case LorveNiaEnum.TableMovementText.Preview:
					this.blnPrint = false;
					if (this.bindingSource1.Count > 0)
					{
						this.PrintRecord();
					}
					return;
				default:
					return;
			}
		}

		/// <summary>
		/// The single | evaluates both conditions, and either one ends the method: there are no
		/// rows, or loading has not finished. Otherwise the form is cleared in edit mode, flagged
		/// as editing rather than recurring, and the current position is remembered before
		/// PopulateRecurring runs. The toolbar is switched only when the first tab is selected.
		/// </summary>
		private void EditRecord()
		{
			if (this.bindingSource1.Count == 0 | this.blnShow == false)
			{
				return;
			}
			this.ClearData(true);
			this.blnRec = false;
			this.blnEdit = true;
			this.intPosition = this.BindingContext[this.bindingSource1].Position;
			this.PopulateRecurring();
			if (this.FultiViewerPosted.SelectedIndex == 0)
			{
				this.SetRefreshTB(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeletePrint);
			}
		}
		#endregion
	}
}
