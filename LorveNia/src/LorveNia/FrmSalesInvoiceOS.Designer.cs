using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraPivotGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using DevExpress.XtraTab;
using SpreadsheetGear;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.LookAndFeel;
using System.Text.RegularExpressions;

namespace LorveNia
{
    public partial class FrmSalesInvoiceOS 
    {
// NOTE: The following procedure is required by the Windows Form Designer
// It can be modified using the Windows Form Designer.  
// Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            GridLevelNode GridLevelNode1 = new GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSalesInvoiceOS));
            this.GridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colProductCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSettledAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colBalanceAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProduct = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUOM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridControl1 = new DevExpress.XtraGrid.GridControl();
            this.DataView5 = new System.Data.DataView();
            this.dsInventory1 = new dsInventory();
            this.GridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDocDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDocNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOutstanding = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransTax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_aka = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Repo_COL_OS_ID = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colModifiedDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DataView2 = new System.Data.DataView();
            this.HelpProvider1 = new System.Windows.Forms.HelpProvider();
            this.TabControl1 = new System.Windows.Forms.TabControl();
            this.TabPage1 = new System.Windows.Forms.TabPage();
            this.PanelDetail = new AccPanel();
            this.splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
            this.PictureEdit7 = new System.Windows.Forms.PictureBox();
            this.txtTransactionCurrency = new System.Windows.Forms.ComboBox();
            this.DataView1 = new System.Data.DataView();
            this.Label84 = new System.Windows.Forms.Label();
            this.txtDeliveryDate = new System.Windows.Forms.DateTimePicker();
            this.txtDeliveryMethod = new System.Windows.Forms.ComboBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.Label11 = new System.Windows.Forms.Label();
            this.txtTSalesYN = new System.Windows.Forms.CheckBox();
            this.splitContainerControl4 = new DevExpress.XtraEditors.SplitContainerControl();
            this.XtraTabControl2 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.GridControl3 = new DevExpress.XtraGrid.GridControl();
            this.GridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colItemCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Description = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Amount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmountNoTax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReturnQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.QuantityBalance = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Quantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColumnQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeliveryDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuotation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Decimal2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colNetAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNetNoTax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductDetail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDetailDeliverDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColumnRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.colDetailModifiedDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ButtonEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.CheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.TextEdit20 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.TextEdit13 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.TextEdit14 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.Decimal5 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.Decimal6 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.Decimal21 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.UnitPriceMask = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.DateEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.Decimal10 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ButtonEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.GridControl2 = new DevExpress.XtraGrid.GridControl();
            this.GridView2_1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemCode_ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Amount_ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmountNoTax_ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuotation_ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.ColumnQuantity_ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeliveryDate_ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColumnRemark_ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxTotal_ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProduct_ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTax3_ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryItemLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colTaxType_ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryItemLookUpEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colReference_ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxGroup_ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryItemLookUpEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colDeliverDate_ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colModifiedDate_ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.textEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.textEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.textEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.DateEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.RepositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ButtonEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.TextEdit25 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.TextQuantityBac = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.Text62 = new System.Windows.Forms.Label();
            this.TotalReturnGrid = new System.Windows.Forms.Label();
            this.ReturnFinalAmount = new System.Windows.Forms.Label();
            this.FinalTotal = new System.Windows.Forms.Label();
            this.ReturnDeposit = new System.Windows.Forms.Label();
            this.Deposit = new System.Windows.Forms.Label();
            this.Tax = new System.Windows.Forms.Label();
            this.TotalGrid = new System.Windows.Forms.Label();
            this.TabPage2 = new System.Windows.Forms.TabPage();
            this.Label38 = new System.Windows.Forms.Label();
            this.OldSerial = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.Label36 = new System.Windows.Forms.Label();
            this.Label35 = new System.Windows.Forms.Label();
            this.Label34 = new System.Windows.Forms.Label();
            this.Label33 = new System.Windows.Forms.Label();
            this.txtB_InvoiceTypeID1 = new System.Windows.Forms.ComboBox();
            this.txtBank1 = new System.Windows.Forms.ComboBox();
            this.PaymentTypeAdd = new System.Windows.Forms.TextBox();
            this.BankChargeCharges1 = new System.Windows.Forms.TextBox();
            this.GroupBox5 = new System.Windows.Forms.GroupBox();
            this.Label46 = new System.Windows.Forms.Label();
            this.txtSourceTransNo = new System.Windows.Forms.ComboBox();
            this.PaymentType = new System.Windows.Forms.TextBox();
            this.txtBankCharges = new System.Windows.Forms.TextBox();
            this.TextBox8 = new System.Windows.Forms.TextBox();
            this.TextBox7 = new System.Windows.Forms.TextBox();
            this.TxtTax5Amt = new System.Windows.Forms.TextBox();
            this.TextBox3 = new System.Windows.Forms.TextBox();
            this.ChequeNoDate1 = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.Label49 = new System.Windows.Forms.Label();
            this.txtLocation1 = new System.Windows.Forms.ComboBox();
            this.txtBankChargeRate = new System.Windows.Forms.TextBox();
            this.Label48 = new System.Windows.Forms.Label();
            this.cboBankCharge = new System.Windows.Forms.ComboBox();
            this.Label41 = new System.Windows.Forms.Label();
            this.Label37 = new System.Windows.Forms.Label();
            this.Label25 = new System.Windows.Forms.Label();
            this.Label20 = new System.Windows.Forms.Label();
            this.Label19 = new System.Windows.Forms.Label();
            this.Label14 = new System.Windows.Forms.Label();
            this.Label13 = new System.Windows.Forms.Label();
            this.Label12 = new System.Windows.Forms.Label();
            this.Label30 = new System.Windows.Forms.Label();
            this.Label29 = new System.Windows.Forms.Label();
            this.cboTax4 = new System.Windows.Forms.ComboBox();
            this.cboTax3 = new System.Windows.Forms.ComboBox();
            this.cboTax2 = new System.Windows.Forms.ComboBox();
            this.TxtTax3Amt = new System.Windows.Forms.TextBox();
            this.TxtTax4Amt = new System.Windows.Forms.TextBox();
            this.txtBalance1 = new System.Windows.Forms.TextBox();
            this.txtOldInvNo1 = new System.Windows.Forms.TextBox();
            this.txtDeposit = new System.Windows.Forms.TextBox();
            this.ChequeNoDate = new System.Windows.Forms.TextBox();
            this.txtGross = new System.Windows.Forms.TextBox();
            this.DataView4 = new System.Data.DataView();
            this.DsCommon1 = new dsCommon();
            this.TabPage3 = new System.Windows.Forms.TabPage();
            this.SplitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.ComboBox1 = new System.Windows.Forms.ComboBox();
            this.DataView6 = new System.Data.DataView();
            this.TabPage4 = new System.Windows.Forms.TabPage();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.DateTimePicker5 = new System.Windows.Forms.DateTimePicker();
            this.BtnCopyFromOS = new System.Windows.Forms.Button();
            this.DateTimePicker4 = new System.Windows.Forms.DateTimePicker();
            this.Label5 = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this.Tabcontrol3 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.XtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.GridControl9 = new DevExpress.XtraGrid.GridControl();
            this.DataView16 = new System.Data.DataView();
            this.GridView9 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.GridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryItemLookUpEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.GridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryItemLookUpEdit9 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.GridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryItemLookUpEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.GridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.DataView3 = new System.Data.DataView();
            this.DataView8 = new System.Data.DataView();
            this.dsAccount1 = new dsAccount();
            this.DataView17 = new System.Data.DataView();
            this.DataView10 = new System.Data.DataView();
            this.DataView11 = new System.Data.DataView();
            this.DataView9 = new System.Data.DataView();
            this.DataView13 = new System.Data.DataView();
            this.DataView14 = new System.Data.DataView();
            this.DataView18 = new System.Data.DataView();
            this.DataView12 = new System.Data.DataView();
            this.GridControl8 = new DevExpress.XtraGrid.GridControl();
            this.GridView8 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GridColumn1s = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn30 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn31 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn32 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn33 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn34 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn35 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn36 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn37 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn38 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn39 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn40 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn41 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn42 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn43 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.CboLookUpEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.CboLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.CboLookUpEdit9 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.CboLookUpEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.CboLookUpEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Repo_COL_OS_ID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataView2)).BeginInit();
            this.TabControl1.SuspendLayout();
            this.TabPage1.SuspendLayout();
            this.PanelDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).BeginInit();
            this.splitContainerControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl4)).BeginInit();
            this.splitContainerControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.XtraTabControl2)).BeginInit();
            this.XtraTabControl2.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Decimal2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEdit20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEdit13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEdit14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Decimal5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Decimal6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Decimal21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnitPriceMask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEdit5.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Decimal10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonEdit5)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView2_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemLookUpEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemLookUpEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemLookUpEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemLookUpEdit6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEdit4.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonEdit7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEdit25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextQuantityBac)).BeginInit();
            this.TabPage2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.GroupBox5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DsCommon1)).BeginInit();
            this.TabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainerControl1)).BeginInit();
            this.SplitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataView6)).BeginInit();
            this.TabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Tabcontrol3)).BeginInit();
            this.Tabcontrol3.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            this.XtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridControl9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataView16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemLookUpEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemLookUpEdit8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemLookUpEdit9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemLookUpEdit7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataView8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsAccount1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataView17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataView10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataView11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataView9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataView13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataView14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataView18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataView12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridControl8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboLookUpEdit8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboLookUpEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboLookUpEdit9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboLookUpEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboLookUpEdit7)).BeginInit();
            this.SuspendLayout();
            // 
            // GridView2
            // 
            this.GridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colProductCode1,
            this.colProductName1,
            this.colQuantity,
            this.colPrice,
            this.colAmount,
            this.colSettledAmount,
            this.colBalanceAmount,
            this.colProduct,
            this.colUOM});
            this.GridView2.GridControl = this.GridControl1;
            this.GridView2.Name = "GridView2";
            this.GridView2.OptionsBehavior.Editable = false;
            this.GridView2.OptionsView.ShowGroupPanel = false;
            // 
            // colProductCode1
            // 
            this.colProductCode1.Caption = "Product Code";
            this.colProductCode1.FieldName = "ProductCode";
            this.colProductCode1.Name = "colProductCode1";
            this.colProductCode1.Visible = true;
            this.colProductCode1.VisibleIndex = 0;
            // 
            // colProductName1
            // 
            this.colProductName1.Caption = "Product";
            this.colProductName1.FieldName = "description";
            this.colProductName1.Name = "colProductName1";
            this.colProductName1.Visible = true;
            this.colProductName1.VisibleIndex = 1;
            this.colProductName1.Width = 175;
            // 
            // colQuantity
            // 
            this.colQuantity.Caption = "Order Qty";
            this.colQuantity.DisplayFormat.FormatType = FormatType.Numeric;
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.Visible = true;
            this.colQuantity.VisibleIndex = 2;
            // 
            // colPrice
            // 
            this.colPrice.Caption = "Default Price";
            this.colPrice.DisplayFormat.FormatString = "#,##0.00";
            this.colPrice.DisplayFormat.FormatType = FormatType.Numeric;
            this.colPrice.FieldName = "UnitPrice";
            this.colPrice.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colPrice.Name = "colPrice";
            this.colPrice.Visible = true;
            this.colPrice.VisibleIndex = 3;
            // 
            // colAmount
            // 
            this.colAmount.Caption = "Sub-Total";
            this.colAmount.DisplayFormat.FormatString = "#,##0.00";
            this.colAmount.DisplayFormat.FormatType = FormatType.Numeric;
            this.colAmount.FieldName = "Amount";
            this.colAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colAmount.Name = "colAmount";
            this.colAmount.Visible = true;
            this.colAmount.VisibleIndex = 4;
            // 
            // colSettledAmount
            // 
            this.colSettledAmount.Caption = "Settled";
            this.colSettledAmount.ColumnEdit = this.RepositoryItemLookUpEdit1;
            this.colSettledAmount.FieldName = "ProductID";
            this.colSettledAmount.Name = "colSettledAmount";
            this.colSettledAmount.Visible = true;
            this.colSettledAmount.VisibleIndex = 5;
            // 
            // RepositoryItemLookUpEdit1
            // 
            this.RepositoryItemLookUpEdit1.AutoHeight = false;
            this.RepositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RepositoryItemLookUpEdit1.DisplayMember = "description";
            this.RepositoryItemLookUpEdit1.Name = "RepositoryItemLookUpEdit1";
            this.RepositoryItemLookUpEdit1.NullText = "";
            this.RepositoryItemLookUpEdit1.ValueMember = "ID";
            // 
            // colBalanceAmount
            // 
            this.colBalanceAmount.Caption = "Balance";
            this.colBalanceAmount.FieldName = "BalanceAmount";
            this.colBalanceAmount.Name = "colBalanceAmount";
            // 
            // colProduct
            // 
            this.colProduct.Caption = "Product ID";
            this.colProduct.FieldName = "Product";
            this.colProduct.Name = "colProduct";
            this.colProduct.Visible = true;
            this.colProduct.VisibleIndex = 6;
            // 
            // colUOM
            // 
            this.colUOM.Caption = "Delivery Date";
            this.colUOM.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.colUOM.DisplayFormat.FormatType = FormatType.DateTime;
            this.colUOM.FieldName = "DeliverDate";
            this.colUOM.Name = "colUOM";
            this.colUOM.Visible = true;
            this.colUOM.VisibleIndex = 7;
            // 
            // GridControl1
            // 
            this.GridControl1.DataSource = this.DataView5;
            this.GridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            GridLevelNode1.LevelTemplate = this.GridView2;
            GridLevelNode1.RelationName = "Sales_Detail";
            this.GridControl1.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            GridLevelNode1});
            this.GridControl1.Location = new System.Drawing.Point(0, 0);
            this.GridControl1.MainView = this.GridView5;
            this.GridControl1.Name = "GridControl1";
            this.GridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.Repo_COL_OS_ID,
            this.RepositoryItemLookUpEdit1});
            this.GridControl1.Size = new System.Drawing.Size(758, 348);
            this.GridControl1.TabIndex = 0;
            this.GridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridView5,
            this.GridView2});
            // 
            // DataView5
            // 
            this.DataView5.Sort = "DocNo";
            this.DataView5.Table = this.dsInventory1.SalesR;
            // 
            // dsInventory1
            // 
            this.dsInventory1.DataSetName = "dsInventory";
            this.dsInventory1.Locale = new System.Globalization.CultureInfo("en-AU");
            this.dsInventory1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // GridView5
            // 
            this.GridView5.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDocDate,
            this.colDocNo,
            this.colCustomer,
            this.colCustomerID,
            this.colOutstanding,
            this.colTransTax,
            this.col_aka,
            this.colModifiedDate});
            this.GridView5.GridControl = this.GridControl1;
            this.GridView5.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Outstanding", this.colCustomerID, "Total Invoice = {0}")});
            this.GridView5.Name = "GridView5";
            this.GridView5.OptionsBehavior.Editable = false;
            this.GridView5.OptionsDetail.ShowDetailTabs = false;
            this.GridView5.PopupMenuShowing += new PopupMenuShowingEventHandler(this.GridView5_PopupMenuShowing);
            // 
            // colDocDate
            // 
            this.colDocDate.Caption = "Name";
            this.colDocDate.FieldName = "Customer";
            this.colDocDate.Name = "colDocDate";
            this.colDocDate.Visible = true;
            this.colDocDate.VisibleIndex = 0;
            this.colDocDate.Width = 175;
            // 
            // colDocNo
            // 
            this.colDocNo.Caption = "Doc No";
            this.colDocNo.FieldName = "DocNo";
            this.colDocNo.Name = "colDocNo";
            this.colDocNo.Visible = true;
            this.colDocNo.VisibleIndex = 1;
            this.colDocNo.Width = 92;
            // 
            // colCustomer
            // 
            this.colCustomer.Caption = "Doc Date";
            this.colCustomer.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.colCustomer.DisplayFormat.FormatType = FormatType.DateTime;
            this.colCustomer.FieldName = "TransDate";
            this.colCustomer.Name = "colCustomer";
            this.colCustomer.Visible = true;
            this.colCustomer.VisibleIndex = 2;
            this.colCustomer.Width = 92;
            // 
            // colCustomerID
            // 
            this.colCustomerID.Caption = "Balance Amount";
            this.colCustomerID.DisplayFormat.FormatString = "#,##0.00";
            this.colCustomerID.DisplayFormat.FormatType = FormatType.Numeric;
            this.colCustomerID.FieldName = "Outstanding";
            this.colCustomerID.GroupFormat.FormatString = "#,##0.00";
            this.colCustomerID.GroupFormat.FormatType = FormatType.Numeric;
            this.colCustomerID.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colCustomerID.Name = "colCustomerID";
            this.colCustomerID.Visible = true;
            this.colCustomerID.VisibleIndex = 3;
            this.colCustomerID.Width = 92;
            // 
            // colOutstanding
            // 
            this.colOutstanding.Caption = "Deposit";
            this.colOutstanding.FieldName = "Deposit";
            this.colOutstanding.Name = "colOutstanding";
            this.colOutstanding.Visible = true;
            this.colOutstanding.VisibleIndex = 4;
            this.colOutstanding.Width = 92;
            // 
            // colTransTax
            // 
            this.colTransTax.Caption = "Tax";
            this.colTransTax.DisplayFormat.FormatType = FormatType.Numeric;
            this.colTransTax.FieldName = "TaxAmount";
            this.colTransTax.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colTransTax.Name = "colTransTax";
            this.colTransTax.Visible = true;
            this.colTransTax.VisibleIndex = 5;
            this.colTransTax.Width = 92;
            // 
            // col_aka
            // 
            this.col_aka.Caption = "Status";
            this.col_aka.ColumnEdit = this.Repo_COL_OS_ID;
            this.col_aka.FieldName = "CN_Status";
            this.col_aka.Name = "col_aka";
            this.col_aka.Visible = true;
            this.col_aka.VisibleIndex = 6;
            this.col_aka.Width = 95;
            // 
            // Repo_COL_OS_ID
            // 
            this.Repo_COL_OS_ID.AutoHeight = false;
            this.Repo_COL_OS_ID.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Repo_COL_OS_ID.DisplayMember = "description";
            this.Repo_COL_OS_ID.Name = "Repo_COL_OS_ID";
            this.Repo_COL_OS_ID.NullText = "";
            this.Repo_COL_OS_ID.ValueMember = "ID";
            // 
            // colModifiedDate
            // 
            this.colModifiedDate.Caption = "Last Edit";
            this.colModifiedDate.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.colModifiedDate.DisplayFormat.FormatType = FormatType.DateTime;
            this.colModifiedDate.FieldName = "ModifiedDate";
            this.colModifiedDate.Name = "colModifiedDate";
            this.colModifiedDate.Visible = true;
            this.colModifiedDate.VisibleIndex = 7;
            // 
            // DataView2
            // 
            this.DataView2.Table = this.dsInventory1.SalesDetail;
            // 
            // TabControl1
            // 
            this.TabControl1.Controls.Add(this.TabPage1);
            this.TabControl1.Controls.Add(this.TabPage2);
            this.TabControl1.Controls.Add(this.TabPage3);
            this.TabControl1.Controls.Add(this.TabPage4);
            this.TabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControl1.Location = new System.Drawing.Point(0, 0);
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.SelectedIndex = 0;
            this.TabControl1.Size = new System.Drawing.Size(772, 457);
            this.TabControl1.TabIndex = 0;
            this.TabControl1.TabStop = false;
            this.TabControl1.Click += new System.EventHandler(this.TabControl1_SelectedIndexChanged);
            // 
            // TabPage1
            // 
            this.TabPage1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.TabPage1.Controls.Add(this.PanelDetail);
            this.TabPage1.Location = new System.Drawing.Point(4, 27);
            this.TabPage1.Name = "TabPage1";
            this.TabPage1.Size = new System.Drawing.Size(764, 426);
            this.TabPage1.TabIndex = 0;
            this.TabPage1.Text = "Detail";
            // 
            // PanelDetail
            // 
            this.PanelDetail.Controls.Add(this.splitContainerControl3);
            this.PanelDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelDetail.Location = new System.Drawing.Point(0, 0);
            this.PanelDetail.Name = "PanelDetail";
            this.PanelDetail.Size = new System.Drawing.Size(764, 426);
            this.PanelDetail.TabIndex = 0;
            // 
            // splitContainerControl3
            // 
            this.splitContainerControl3.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.splitContainerControl3.Appearance.Options.UseBackColor = true;
            this.splitContainerControl3.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.splitContainerControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl3.Horizontal = false;
            this.splitContainerControl3.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl3.Name = "splitContainerControl3";
            // 
            // splitContainerControl3.Panel1
            // 
            this.splitContainerControl3.Panel1.Controls.Add(this.PictureEdit7);
            this.splitContainerControl3.Panel1.Controls.Add(this.txtTransactionCurrency);
            this.splitContainerControl3.Panel1.Controls.Add(this.Label84);
            this.splitContainerControl3.Panel1.Controls.Add(this.txtDeliveryDate);
            this.splitContainerControl3.Panel1.Controls.Add(this.txtDeliveryMethod);
            this.splitContainerControl3.Panel1.Controls.Add(this.checkBox1);
            this.splitContainerControl3.Panel1.Controls.Add(this.Label8);
            this.splitContainerControl3.Panel1.Controls.Add(this.Label11);
            this.splitContainerControl3.Panel1.Controls.Add(this.txtTSalesYN);
            this.splitContainerControl3.Panel1.Text = "Panel1";
            // 
            // splitContainerControl3.Panel2
            // 
            this.splitContainerControl3.Panel2.Controls.Add(this.splitContainerControl4);
            this.splitContainerControl3.Panel2.Text = "Panel2";
            this.splitContainerControl3.Size = new System.Drawing.Size(764, 426);
            this.splitContainerControl3.SplitterPosition = 78;
            this.splitContainerControl3.TabIndex = 45;
            this.splitContainerControl3.Text = "splitContainerControl3";
            // 
            // PictureEdit7
            // 
            this.PictureEdit7.ErrorImage = null;
            this.PictureEdit7.Image = ((System.Drawing.Image)(resources.GetObject("PictureEdit7.Image")));
            this.PictureEdit7.Location = new System.Drawing.Point(733, 13);
            this.PictureEdit7.MaximumSize = new System.Drawing.Size(26, 26);
            this.PictureEdit7.Name = "PictureEdit7";
            this.PictureEdit7.Size = new System.Drawing.Size(26, 26);
            this.PictureEdit7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureEdit7.TabIndex = 72;
            this.PictureEdit7.TabStop = false;
            this.PictureEdit7.Visible = false;
            // 
            // txtTransactionCurrency
            // 
            this.txtTransactionCurrency.DataSource = this.DataView1;
            this.txtTransactionCurrency.DisplayMember = "DocNo";
            this.txtTransactionCurrency.Location = new System.Drawing.Point(559, 13);
            this.txtTransactionCurrency.Name = "txtTransactionCurrency";
            this.txtTransactionCurrency.Size = new System.Drawing.Size(158, 26);
            this.txtTransactionCurrency.TabIndex = 51;
            this.txtTransactionCurrency.ValueMember = "DocNo";
            // 
            // DataView1
            // 
            this.DataView1.Table = this.dsInventory1.Sales;
            // 
            // Label84
            // 
            this.Label84.Location = new System.Drawing.Point(44, 15);
            this.Label84.Name = "Label84";
            this.Label84.Size = new System.Drawing.Size(101, 20);
            this.Label84.TabIndex = 4;
            this.Label84.Text = "Doc. No.";
            this.Label84.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDeliveryDate
            // 
            this.txtDeliveryDate.Enabled = false;
            this.txtDeliveryDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtDeliveryDate.Location = new System.Drawing.Point(559, 45);
            this.txtDeliveryDate.Name = "txtDeliveryDate";
            this.txtDeliveryDate.Size = new System.Drawing.Size(157, 26);
            this.txtDeliveryDate.TabIndex = 0;
            this.txtDeliveryDate.TabStop = false;
            // 
            // txtDeliveryMethod
            // 
            this.txtDeliveryMethod.DisplayMember = "description";
            this.txtDeliveryMethod.Location = new System.Drawing.Point(149, 14);
            this.txtDeliveryMethod.Name = "txtDeliveryMethod";
            this.txtDeliveryMethod.Size = new System.Drawing.Size(279, 26);
            this.txtDeliveryMethod.TabIndex = 50;
            this.txtDeliveryMethod.ValueMember = "ID";
            this.txtDeliveryMethod.SelectedIndexChanged += new System.EventHandler(this.txtDeliveryMethod_SelectedIndexChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.DataView1, "CheckNow", true));
            this.checkBox1.Enabled = false;
            this.checkBox1.Location = new System.Drawing.Point(149, 47);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(136, 20);
            this.checkBox1.TabIndex = 44;
            this.checkBox1.TabStop = false;
            this.checkBox1.Text = "Posted";
            // 
            // Label8
            // 
            this.Label8.Location = new System.Drawing.Point(450, 15);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(101, 20);
            this.Label8.TabIndex = 5;
            this.Label8.Text = "Currency";
            this.Label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label11
            // 
            this.Label11.Location = new System.Drawing.Point(450, 47);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(101, 20);
            this.Label11.TabIndex = 6;
            this.Label11.Text = "Delivery Date";
            this.Label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTSalesYN
            // 
            this.txtTSalesYN.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.DataView1, "Active", true));
            this.txtTSalesYN.Enabled = false;
            this.txtTSalesYN.Location = new System.Drawing.Point(299, 47);
            this.txtTSalesYN.Name = "txtTSalesYN";
            this.txtTSalesYN.Size = new System.Drawing.Size(130, 20);
            this.txtTSalesYN.TabIndex = 45;
            this.txtTSalesYN.TabStop = false;
            this.txtTSalesYN.Text = "Cancelled";
            // 
            // splitContainerControl4
            // 
            this.splitContainerControl4.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel2;
            this.splitContainerControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl4.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControl4.Horizontal = false;
            this.splitContainerControl4.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl4.Name = "splitContainerControl4";
            // 
            // splitContainerControl4.Panel1
            // 
            this.splitContainerControl4.Panel1.Controls.Add(this.XtraTabControl2);
            this.splitContainerControl4.Panel1.Text = "Panel1";
            // 
            // splitContainerControl4.Panel2
            // 
            this.splitContainerControl4.Panel2.Controls.Add(this.Text62);
            this.splitContainerControl4.Panel2.Controls.Add(this.TotalReturnGrid);
            this.splitContainerControl4.Panel2.Controls.Add(this.ReturnFinalAmount);
            this.splitContainerControl4.Panel2.Controls.Add(this.FinalTotal);
            this.splitContainerControl4.Panel2.Controls.Add(this.ReturnDeposit);
            this.splitContainerControl4.Panel2.Controls.Add(this.Deposit);
            this.splitContainerControl4.Panel2.Controls.Add(this.Tax);
            this.splitContainerControl4.Panel2.Controls.Add(this.TotalGrid);
            this.splitContainerControl4.Panel2.Text = "Panel2";
            this.splitContainerControl4.Size = new System.Drawing.Size(764, 342);
            this.splitContainerControl4.SplitterPosition = 58;
            this.splitContainerControl4.TabIndex = 0;
            this.splitContainerControl4.Text = "splitContainerControl4";
            // 
            // XtraTabControl2
            // 
            this.XtraTabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.XtraTabControl2.Location = new System.Drawing.Point(0, 0);
            this.XtraTabControl2.Name = "XtraTabControl2";
            this.XtraTabControl2.SelectedTabPage = this.xtraTabPage1;
            this.XtraTabControl2.Size = new System.Drawing.Size(764, 278);
            this.XtraTabControl2.TabIndex = 43;
            this.XtraTabControl2.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            this.XtraTabControl2.TabStop = false;
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.GridControl3);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(758, 247);
            this.xtraTabPage1.Text = "xtraTabPage1";
            // 
            // GridControl3
            // 
            this.GridControl3.DataSource = this.DataView2;
            this.GridControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridControl3.Location = new System.Drawing.Point(0, 0);
            this.GridControl3.MainView = this.GridView3;
            this.GridControl3.Name = "GridControl3";
            this.GridControl3.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ButtonEdit4,
            this.CheckEdit1,
            this.TextEdit20,
            this.TextEdit13,
            this.TextEdit14,
            this.Decimal5,
            this.Decimal6,
            this.Decimal21,
            this.UnitPriceMask,
            this.Decimal2,
            this.DateEdit5,
            this.Decimal10,
            this.ButtonEdit5,
            this.RepositoryItemMemoEdit1});
            this.GridControl3.Size = new System.Drawing.Size(758, 247);
            this.GridControl3.TabIndex = 0;
            this.GridControl3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridView3});
            // 
            // GridView3
            // 
            this.GridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colItemCode,
            this.Description,
            this.Amount,
            this.colAmountNoTax,
            this.colReturnQuantity,
            this.QuantityBalance,
            this.Quantity,
            this.ColumnQuantity,
            this.colDeliveryDate,
            this.colQuotation,
            this.colNetAmount,
            this.colNetNoTax,
            this.colProductDetail,
            this.colDetailDeliverDate,
            this.ColumnRemark,
            this.colDetailModifiedDate});
            this.GridView3.GridControl = this.GridControl3;
            this.GridView3.Name = "GridView3";
            this.GridView3.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
            this.GridView3.OptionsBehavior.Editable = false;
            this.GridView3.OptionsFilter.AllowFilterEditor = false;
            this.GridView3.OptionsNavigation.EnterMoveNextColumn = true;
            this.GridView3.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.GridView3.OptionsView.RowAutoHeight = true;
            this.GridView3.OptionsView.ShowFooter = true;
            this.GridView3.OptionsView.ShowGroupPanel = false;
            this.GridView3.CustomDrawCell += new RowCellCustomDrawEventHandler(this.GridView3_CustomDrawFooter);
            this.GridView3.TopRowChanged += new System.EventHandler(this.GridView3_TopRowChanged);
            this.GridView3.PopupMenuShowing += new PopupMenuShowingEventHandler(this.GridView3_PopupMenuShowing);
            // 
            // colItemCode
            // 
            this.colItemCode.Caption = "Code";
            this.colItemCode.FieldName = "ProductCode";
            this.colItemCode.Name = "colItemCode";
            this.colItemCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colItemCode.OptionsFilter.AllowFilter = false; //AllowFilter = False
            this.colItemCode.Visible = true;
            this.colItemCode.VisibleIndex = 0;
            this.colItemCode.Width = 111;
            // 
            // Description
            // 
            this.Description.Caption = "Description";
            this.Description.FieldName = "description";
            this.Description.Name = "Description";
            this.Description.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.Description.OptionsFilter.AllowFilter = false; //AllowFilter = False
            this.Description.Visible = true;
            this.Description.VisibleIndex = 1;
            this.Description.Width = 212;
            // 
            // Amount
            // 
            this.Amount.Caption = "Amount";
            this.Amount.DisplayFormat.FormatType = FormatType.Numeric;
            this.Amount.FieldName = "AmountNoTax";
            this.Amount.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.Amount.Name = "Amount";
            this.Amount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.Amount.OptionsFilter.AllowFilter = false; //AllowFilter = False
            this.Amount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "AmountNoTax", "{0:#,##0.00}")});
            this.Amount.Visible = true;
            this.Amount.VisibleIndex = 2;
            this.Amount.Width = 57;
            // 
            // colAmountNoTax
            // 
            this.colAmountNoTax.Caption = "Price";
            this.colAmountNoTax.DisplayFormat.FormatType = FormatType.Numeric;
            this.colAmountNoTax.FieldName = "Price";
            this.colAmountNoTax.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colAmountNoTax.Name = "colAmountNoTax";
            this.colAmountNoTax.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAmountNoTax.OptionsFilter.AllowFilter = false; //AllowFilter = False
            this.colAmountNoTax.Visible = true;
            this.colAmountNoTax.VisibleIndex = 3;
            this.colAmountNoTax.Width = 58;
            // 
            // colReturnQuantity
            // 
            this.colReturnQuantity.Caption = "Unit Price";
            this.colReturnQuantity.DisplayFormat.FormatString = "#,##0.00";
            this.colReturnQuantity.DisplayFormat.FormatType = FormatType.Numeric;
            this.colReturnQuantity.FieldName = "UnitPrice";
            this.colReturnQuantity.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colReturnQuantity.Name = "colReturnQuantity";
            this.colReturnQuantity.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colReturnQuantity.OptionsFilter.AllowFilter = false; //AllowFilter = False
            this.colReturnQuantity.Visible = true;
            this.colReturnQuantity.VisibleIndex = 4;
            this.colReturnQuantity.Width = 91;
            // 
            // QuantityBalance
            // 
            this.QuantityBalance.Caption = "Total";
            this.QuantityBalance.DisplayFormat.FormatString = "#,##0.00";
            this.QuantityBalance.DisplayFormat.FormatType = FormatType.Numeric;
            this.QuantityBalance.FieldName = "Amount";
            this.QuantityBalance.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.QuantityBalance.Name = "QuantityBalance";
            this.QuantityBalance.OptionsColumn.AllowEdit = false; //AllowEdit = False
            this.QuantityBalance.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.QuantityBalance.OptionsFilter.AllowFilter = false; //AllowFilter = False
            this.QuantityBalance.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Amount", "Total Invoice = {0}")});
            this.QuantityBalance.Visible = true;
            this.QuantityBalance.VisibleIndex = 5;
            this.QuantityBalance.Width = 100;
            // 
            // Quantity
            // 
            this.Quantity.Caption = "Total With Tax";
            this.Quantity.DisplayFormat.FormatString = "#,##0.00";
            this.Quantity.DisplayFormat.FormatType = FormatType.Numeric;
            this.Quantity.FieldName = "Totalwithtax";
            this.Quantity.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.Quantity.Name = "Quantity";
            this.Quantity.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.Quantity.OptionsFilter.AllowFilter = false; //AllowFilter = False
            // 
            // ColumnQuantity
            // 
            this.ColumnQuantity.Caption = "Tax 1";
            this.ColumnQuantity.DisplayFormat.FormatString = "#,##0.00";
            this.ColumnQuantity.DisplayFormat.FormatType = FormatType.Numeric;
            this.ColumnQuantity.FieldName = "TaxAmount1";
            this.ColumnQuantity.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.ColumnQuantity.Name = "ColumnQuantity";
            this.ColumnQuantity.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ColumnQuantity.OptionsFilter.AllowFilter = false; //AllowFilter = False
            // 
            // colDeliveryDate
            // 
            this.colDeliveryDate.Caption = "Product ID";
            this.colDeliveryDate.FieldName = "ProductID";
            this.colDeliveryDate.Name = "colDeliveryDate";
            this.colDeliveryDate.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDeliveryDate.OptionsFilter.AllowFilter = false; //AllowFilter = False
            // 
            // colQuotation
            // 
            this.colQuotation.Caption = "Status";
            this.colQuotation.ColumnEdit = this.Decimal2;
            this.colQuotation.FieldName = "StatusID";
            this.colQuotation.Name = "colQuotation";
            this.colQuotation.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colQuotation.OptionsFilter.AllowFilter = false; //AllowFilter = False
            // 
            // Decimal2
            // 
            this.Decimal2.AutoHeight = false;
            this.Decimal2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Decimal2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", "ID"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("description", 30, "description")});
            this.Decimal2.DisplayMember = "description";
            this.Decimal2.Name = "Decimal2";
            this.Decimal2.ValueMember = "ID";
            // 
            // colNetAmount
            // 
            this.colNetAmount.Caption = "Net Amount";
            this.colNetAmount.DisplayFormat.FormatString = "#,##0.00";
            this.colNetAmount.DisplayFormat.FormatType = FormatType.Numeric;
            this.colNetAmount.FieldName = "NetAmount";
            this.colNetAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colNetAmount.Name = "colNetAmount";
            this.colNetAmount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colNetAmount.OptionsFilter.AllowFilter = false; //AllowFilter = False
            // 
            // colNetNoTax
            // 
            this.colNetNoTax.Caption = "Net (No Tax)";
            this.colNetNoTax.DisplayFormat.FormatString = "#,##0.00";
            this.colNetNoTax.DisplayFormat.FormatType = FormatType.Numeric;
            this.colNetNoTax.FieldName = "NetNoTax";
            this.colNetNoTax.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colNetNoTax.Name = "colNetNoTax";
            this.colNetNoTax.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colNetNoTax.OptionsFilter.AllowFilter = false; //AllowFilter = False
            // 
            // colProductDetail
            // 
            this.colProductDetail.Caption = "Product";
            this.colProductDetail.FieldName = "Product";
            this.colProductDetail.Name = "colProductDetail";
            this.colProductDetail.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colProductDetail.OptionsFilter.AllowFilter = false; //AllowFilter = False
            // 
            // colDetailDeliverDate
            // 
            this.colDetailDeliverDate.Caption = "Delivery Date";
            this.colDetailDeliverDate.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.colDetailDeliverDate.DisplayFormat.FormatType = FormatType.DateTime;
            this.colDetailDeliverDate.FieldName = "DeliverDate";
            this.colDetailDeliverDate.Name = "colDetailDeliverDate";
            // 
            // ColumnRemark
            // 
            this.ColumnRemark.Caption = "Remark";
            this.ColumnRemark.ColumnEdit = this.RepositoryItemMemoEdit1;
            this.ColumnRemark.FieldName = "description";
            this.ColumnRemark.Name = "ColumnRemark";
            // 
            // RepositoryItemMemoEdit1
            // 
            this.RepositoryItemMemoEdit1.Name = "RepositoryItemMemoEdit1";
            // 
            // colDetailModifiedDate
            // 
            this.colDetailModifiedDate.Caption = "Last Edit";
            this.colDetailModifiedDate.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.colDetailModifiedDate.DisplayFormat.FormatType = FormatType.DateTime;
            this.colDetailModifiedDate.FieldName = "ModifiedDate";
            this.colDetailModifiedDate.Name = "colDetailModifiedDate";
            // 
            // ButtonEdit4
            // 
            this.ButtonEdit4.AutoHeight = false;
            this.ButtonEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ButtonEdit4.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.ButtonEdit4.Name = "ButtonEdit4";
            this.ButtonEdit4.ValidateOnEnterKey = true;
            // 
            // CheckEdit1
            // 
            this.CheckEdit1.AutoHeight = false;
            this.CheckEdit1.Name = "CheckEdit1";
            // 
            // TextEdit20
            // 
            this.TextEdit20.AutoHeight = false;
            this.TextEdit20.Name = "TextEdit20";
            // 
            // TextEdit13
            // 
            this.TextEdit13.AutoHeight = false;
            this.TextEdit13.Name = "TextEdit13";
            // 
            // TextEdit14
            // 
            this.TextEdit14.AutoHeight = false;
            this.TextEdit14.Name = "TextEdit14";
            // 
            // Decimal5
            // 
            this.Decimal5.AutoHeight = false;
            this.Decimal5.Name = "Decimal5";
            // 
            // Decimal6
            // 
            this.Decimal6.AutoHeight = false;
            this.Decimal6.Name = "Decimal6";
            // 
            // Decimal21
            // 
            this.Decimal21.AutoHeight = false;
            this.Decimal21.Name = "Decimal21";
            // 
            // UnitPriceMask
            // 
            this.UnitPriceMask.AutoHeight = false;
            this.UnitPriceMask.Name = "UnitPriceMask";
            this.UnitPriceMask.ReadOnly = true;
            // 
            // DateEdit5
            // 
            this.DateEdit5.AutoHeight = false;
            this.DateEdit5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DateEdit5.Name = "DateEdit5";
            this.DateEdit5.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // Decimal10
            // 
            this.Decimal10.AutoHeight = false;
            this.Decimal10.Name = "Decimal10";
            // 
            // ButtonEdit5
            // 
            this.ButtonEdit5.AutoHeight = false;
            this.ButtonEdit5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.ButtonEdit5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ButtonEdit5.Name = "ButtonEdit5";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.GridControl2);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(758, 247);
            this.xtraTabPage2.Text = "xtraTabPage2";
            // 
            // GridControl2
            // 
            this.GridControl2.DataSource = this.DataView2;
            this.GridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridControl2.Location = new System.Drawing.Point(0, 0);
            this.GridControl2.MainView = this.GridView2_1;
            this.GridControl2.Name = "GridControl2";
            this.GridControl2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.textEdit6,
            this.textEdit7,
            this.repositoryItemTextEdit2,
            this.textEdit8,
            this.RepositoryItemLookUpEdit2,
            this.DateEdit4,
            this.RepositoryItemDateEdit1,
            this.ButtonEdit7,
            this.RepositoryItemLookUpEdit4,
            this.TextEdit25,
            this.TextQuantityBac,
            this.RepositoryItemLookUpEdit5,
            this.RepositoryItemLookUpEdit6});
            this.GridControl2.Size = new System.Drawing.Size(758, 247);
            this.GridControl2.TabIndex = 1;
            this.GridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridView2_1});
            // 
            // GridView2_1
            // 
            this.GridView2_1.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.GridView2_1.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.GridView2_1.Appearance.FocusedRow.BorderColor = System.Drawing.Color.Red;
            this.GridView2_1.Appearance.FocusedRow.Options.UseBackColor = true;
            this.GridView2_1.Appearance.FocusedRow.Options.UseBorderColor = true;
            this.GridView2_1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GridColumn1,
            this.colItemCode_,
            this.Amount_,
            this.colAmountNoTax_,
            this.colQuotation_,
            this.ColumnQuantity_,
            this.colDeliveryDate_,
            this.ColumnRemark_,
            this.colTaxTotal_,
            this.colProduct_,
            this.colTax3_,
            this.colTaxType_,
            this.colReference_,
            this.colTaxGroup_,
            this.colDeliverDate_,
            this.colModifiedDate_});
            this.GridView2_1.GridControl = this.GridControl2;
            this.GridView2_1.Name = "GridView2_1";
            this.GridView2_1.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
            this.GridView2_1.OptionsBehavior.Editable = false;
            this.GridView2_1.OptionsFilter.AllowFilterEditor = false;
            this.GridView2_1.OptionsNavigation.EnterMoveNextColumn = true;
            this.GridView2_1.OptionsView.RowAutoHeight = true;
            this.GridView2_1.OptionsView.ShowGroupPanel = false;
            this.GridView2_1.PopupMenuShowing += new PopupMenuShowingEventHandler(this.GridView3_PopupMenuShowing);
            // 
            // GridColumn1
            // 
            this.GridColumn1.Caption = "Code";
            this.GridColumn1.FieldName = "ProductCode";
            this.GridColumn1.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.GridColumn1.Name = "GridColumn1";
            this.GridColumn1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.GridColumn1.OptionsColumn.ReadOnly = true;
            this.GridColumn1.OptionsFilter.AllowFilter = false; //AllowFilter = False
            this.GridColumn1.Visible = true;
            this.GridColumn1.VisibleIndex = 0;
            this.GridColumn1.Width = 111;
            // 
            // colItemCode_
            // 
            this.colItemCode_.Caption = "Total With Tax";
            this.colItemCode_.DisplayFormat.FormatString = "#,##0.00";
            this.colItemCode_.DisplayFormat.FormatType = FormatType.Numeric;
            this.colItemCode_.FieldName = "Totalwithtax";
            this.colItemCode_.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colItemCode_.Name = "colItemCode_";
            this.colItemCode_.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colItemCode_.OptionsFilter.AllowFilter = false; //AllowFilter = False
            this.colItemCode_.Visible = true;
            this.colItemCode_.VisibleIndex = 1;
            // 
            // Amount_
            // 
            this.Amount_.Caption = "Tax 1";
            this.Amount_.DisplayFormat.FormatString = "#,##0.00";
            this.Amount_.DisplayFormat.FormatType = FormatType.Numeric;
            this.Amount_.FieldName = "TaxAmount1";
            this.Amount_.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.Amount_.Name = "Amount_";
            this.Amount_.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.Amount_.OptionsFilter.AllowFilter = false; //AllowFilter = False
            this.Amount_.Visible = true;
            this.Amount_.VisibleIndex = 2;
            // 
            // colAmountNoTax_
            // 
            this.colAmountNoTax_.Caption = "Product ID";
            this.colAmountNoTax_.FieldName = "ProductID";
            this.colAmountNoTax_.Name = "colAmountNoTax_";
            this.colAmountNoTax_.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAmountNoTax_.OptionsFilter.AllowFilter = false; //AllowFilter = False
            this.colAmountNoTax_.Visible = true;
            this.colAmountNoTax_.VisibleIndex = 3;
            // 
            // colQuotation_
            // 
            this.colQuotation_.Caption = "Status";
            this.colQuotation_.ColumnEdit = this.RepositoryItemLookUpEdit2;
            this.colQuotation_.FieldName = "StatusID";
            this.colQuotation_.Name = "colQuotation_";
            this.colQuotation_.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colQuotation_.OptionsFilter.AllowFilter = false; //AllowFilter = False
            this.colQuotation_.Visible = true;
            this.colQuotation_.VisibleIndex = 4;
            // 
            // RepositoryItemLookUpEdit2
            // 
            this.RepositoryItemLookUpEdit2.AutoHeight = false;
            this.RepositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RepositoryItemLookUpEdit2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", "ID"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("description", 30, "description")});
            this.RepositoryItemLookUpEdit2.DisplayMember = "description";
            this.RepositoryItemLookUpEdit2.Name = "RepositoryItemLookUpEdit2";
            this.RepositoryItemLookUpEdit2.NullText = "";
            this.RepositoryItemLookUpEdit2.ValueMember = "ID";
            // 
            // ColumnQuantity_
            // 
            this.ColumnQuantity_.Caption = "Net Amount";
            this.ColumnQuantity_.DisplayFormat.FormatString = "#,##0.00";
            this.ColumnQuantity_.DisplayFormat.FormatType = FormatType.Numeric;
            this.ColumnQuantity_.FieldName = "NetAmount";
            this.ColumnQuantity_.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.ColumnQuantity_.Name = "ColumnQuantity_";
            this.ColumnQuantity_.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ColumnQuantity_.OptionsFilter.AllowFilter = false; //AllowFilter = False
            this.ColumnQuantity_.Visible = true;
            this.ColumnQuantity_.VisibleIndex = 5;
            // 
            // colDeliveryDate_
            // 
            this.colDeliveryDate_.Caption = "Net (No Tax)";
            this.colDeliveryDate_.DisplayFormat.FormatString = "#,##0.00";
            this.colDeliveryDate_.DisplayFormat.FormatType = FormatType.Numeric;
            this.colDeliveryDate_.FieldName = "NetNoTax";
            this.colDeliveryDate_.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colDeliveryDate_.Name = "colDeliveryDate_";
            this.colDeliveryDate_.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDeliveryDate_.OptionsColumn.ReadOnly = true;
            this.colDeliveryDate_.OptionsFilter.AllowFilter = false; //AllowFilter = False
            this.colDeliveryDate_.Visible = true;
            this.colDeliveryDate_.VisibleIndex = 6;
            // 
            // ColumnRemark_
            // 
            this.ColumnRemark_.Caption = "Qty";
            this.ColumnRemark_.DisplayFormat.FormatType = FormatType.Numeric;
            this.ColumnRemark_.FieldName = "Quantity";
            this.ColumnRemark_.Name = "ColumnRemark_";
            this.ColumnRemark_.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ColumnRemark_.OptionsColumn.ReadOnly = true;
            this.ColumnRemark_.OptionsFilter.AllowFilter = false; //AllowFilter = False
            this.ColumnRemark_.Visible = true;
            this.ColumnRemark_.VisibleIndex = 7;
            // 
            // colTaxTotal_
            // 
            this.colTaxTotal_.Caption = "Tax";
            this.colTaxTotal_.DisplayFormat.FormatType = FormatType.Numeric;
            this.colTaxTotal_.FieldName = "TaxTotal";
            this.colTaxTotal_.Name = "colTaxTotal_";
            this.colTaxTotal_.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colTaxTotal_.OptionsColumn.ReadOnly = true;
            this.colTaxTotal_.OptionsFilter.AllowFilter = false; //AllowFilter = False
            this.colTaxTotal_.Visible = true;
            this.colTaxTotal_.VisibleIndex = 8;
            // 
            // colProduct_
            // 
            this.colProduct_.Caption = "Product";
            this.colProduct_.FieldName = "Product";
            this.colProduct_.Name = "colProduct_";
            this.colProduct_.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colProduct_.OptionsFilter.AllowFilter = false; //AllowFilter = False
            this.colProduct_.Visible = true;
            this.colProduct_.VisibleIndex = 9;
            // 
            // colTax3_
            // 
            this.colTax3_.Caption = "Tax 3";
            this.colTax3_.ColumnEdit = this.RepositoryItemLookUpEdit4;
            this.colTax3_.FieldName = "TaxID3";
            this.colTax3_.Name = "colTax3_";
            this.colTax3_.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colTax3_.OptionsFilter.AllowFilter = false; //AllowFilter = False
            this.colTax3_.Visible = true;
            this.colTax3_.VisibleIndex = 10;
            // 
            // RepositoryItemLookUpEdit4
            // 
            this.RepositoryItemLookUpEdit4.AutoHeight = false;
            this.RepositoryItemLookUpEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RepositoryItemLookUpEdit4.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", "ID"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("description", 30, "description")});
            this.RepositoryItemLookUpEdit4.DisplayMember = "description";
            this.RepositoryItemLookUpEdit4.Name = "RepositoryItemLookUpEdit4";
            this.RepositoryItemLookUpEdit4.NullText = "";
            this.RepositoryItemLookUpEdit4.ValueMember = "ID";
            // 
            // colTaxType_
            // 
            this.colTaxType_.Caption = "Tax Type";
            this.colTaxType_.ColumnEdit = this.RepositoryItemLookUpEdit5;
            this.colTaxType_.FieldName = "TaxType";
            this.colTaxType_.Name = "colTaxType_";
            this.colTaxType_.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colTaxType_.OptionsFilter.AllowFilter = false; //AllowFilter = False
            this.colTaxType_.Visible = true;
            this.colTaxType_.VisibleIndex = 11;
            // 
            // RepositoryItemLookUpEdit5
            // 
            this.RepositoryItemLookUpEdit5.AutoHeight = false;
            this.RepositoryItemLookUpEdit5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RepositoryItemLookUpEdit5.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", "ID"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("description", 30, "description")});
            this.RepositoryItemLookUpEdit5.DisplayMember = "description";
            this.RepositoryItemLookUpEdit5.Name = "RepositoryItemLookUpEdit5";
            this.RepositoryItemLookUpEdit5.NullText = "";
            this.RepositoryItemLookUpEdit5.ValueMember = "ID";
            // 
            // colReference_
            // 
            this.colReference_.Caption = "Reference";
            this.colReference_.FieldName = "RefNo";
            this.colReference_.Name = "colReference_";
            this.colReference_.OptionsColumn.AllowEdit = false; //AllowEdit = False
            this.colReference_.OptionsFilter.AllowFilter = false; //AllowFilter = False
            this.colReference_.Visible = true;
            this.colReference_.VisibleIndex = 12;
            // 
            // colTaxGroup_
            // 
            this.colTaxGroup_.Caption = "Tax Group";
            this.colTaxGroup_.ColumnEdit = this.RepositoryItemLookUpEdit6;
            this.colTaxGroup_.FieldName = "TaxGroupID";
            this.colTaxGroup_.Name = "colTaxGroup_";
            this.colTaxGroup_.OptionsFilter.AllowFilter = false; //AllowFilter = False
            this.colTaxGroup_.Visible = true;
            this.colTaxGroup_.VisibleIndex = 13;
            // 
            // RepositoryItemLookUpEdit6
            // 
            this.RepositoryItemLookUpEdit6.AutoHeight = false;
            this.RepositoryItemLookUpEdit6.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RepositoryItemLookUpEdit6.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", "ID"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("description", "description")});
            this.RepositoryItemLookUpEdit6.DisplayMember = "description";
            this.RepositoryItemLookUpEdit6.Name = "RepositoryItemLookUpEdit6";
            this.RepositoryItemLookUpEdit6.NullText = "";
            this.RepositoryItemLookUpEdit6.ValueMember = "ID";
            // 
            // colDeliverDate_
            // 
            this.colDeliverDate_.Caption = "Delivery Date";
            this.colDeliverDate_.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.colDeliverDate_.DisplayFormat.FormatType = FormatType.DateTime;
            this.colDeliverDate_.FieldName = "DeliverDate";
            this.colDeliverDate_.Name = "colDeliverDate_";
            this.colDeliverDate_.Visible = true;
            this.colDeliverDate_.VisibleIndex = 14;
            // 
            // colModifiedDate_
            // 
            this.colModifiedDate_.Caption = "Last Edit";
            this.colModifiedDate_.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.colModifiedDate_.DisplayFormat.FormatType = FormatType.DateTime;
            this.colModifiedDate_.FieldName = "ModifiedDate";
            this.colModifiedDate_.Name = "colModifiedDate_";
            this.colModifiedDate_.Visible = true;
            this.colModifiedDate_.VisibleIndex = 15;
            // 
            // textEdit6
            // 
            this.textEdit6.AutoHeight = false;
            this.textEdit6.Name = "textEdit6";
            // 
            // textEdit7
            // 
            this.textEdit7.AutoHeight = false;
            this.textEdit7.Name = "textEdit7";
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // textEdit8
            // 
            this.textEdit8.AutoHeight = false;
            this.textEdit8.Name = "textEdit8";
            this.textEdit8.ReadOnly = true;
            // 
            // DateEdit4
            // 
            this.DateEdit4.AutoHeight = false;
            this.DateEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DateEdit4.Name = "DateEdit4";
            this.DateEdit4.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // RepositoryItemDateEdit1
            // 
            this.RepositoryItemDateEdit1.AutoHeight = false;
            this.RepositoryItemDateEdit1.Name = "RepositoryItemDateEdit1";
            // 
            // ButtonEdit7
            // 
            this.ButtonEdit7.AutoHeight = false;
            this.ButtonEdit7.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ButtonEdit7.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.ButtonEdit7.Name = "ButtonEdit7";
            // 
            // TextEdit25
            // 
            this.TextEdit25.AutoHeight = false;
            this.TextEdit25.Name = "TextEdit25";
            // 
            // TextQuantityBac
            // 
            this.TextQuantityBac.AutoHeight = false;
            this.TextQuantityBac.Name = "TextQuantityBac";
            // 
            // Text62
            // 
            this.Text62.BackColor = System.Drawing.SystemColors.Highlight;
            this.Text62.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Text62.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.Text62.Location = new System.Drawing.Point(22, 8);
            this.Text62.Name = "Text62";
            this.Text62.Size = new System.Drawing.Size(95, 23);
            this.Text62.TabIndex = 18;
            this.Text62.Text = "Gross";
            this.Text62.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TotalReturnGrid
            // 
            this.TotalReturnGrid.BackColor = System.Drawing.Color.Black;
            this.TotalReturnGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TotalReturnGrid.Font = new System.Drawing.Font("Tahoma", 10F);
            this.TotalReturnGrid.ForeColor = System.Drawing.Color.LawnGreen;
            this.TotalReturnGrid.Location = new System.Drawing.Point(307, 31);
            this.TotalReturnGrid.Name = "TotalReturnGrid";
            this.TotalReturnGrid.Size = new System.Drawing.Size(122, 23);
            this.TotalReturnGrid.TabIndex = 24;
            this.TotalReturnGrid.Text = "12345678";
            this.TotalReturnGrid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ReturnFinalAmount
            // 
            this.ReturnFinalAmount.BackColor = System.Drawing.SystemColors.Highlight;
            this.ReturnFinalAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ReturnFinalAmount.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ReturnFinalAmount.Location = new System.Drawing.Point(212, 8);
            this.ReturnFinalAmount.Name = "ReturnFinalAmount";
            this.ReturnFinalAmount.Size = new System.Drawing.Size(95, 23);
            this.ReturnFinalAmount.TabIndex = 17;
            this.ReturnFinalAmount.Text = "Final Amount";
            this.ReturnFinalAmount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FinalTotal
            // 
            this.FinalTotal.BackColor = System.Drawing.SystemColors.Info;
            this.FinalTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FinalTotal.ForeColor = System.Drawing.SystemColors.InfoText;
            this.FinalTotal.Location = new System.Drawing.Point(117, 31);
            this.FinalTotal.Name = "FinalTotal";
            this.FinalTotal.Size = new System.Drawing.Size(95, 23);
            this.FinalTotal.TabIndex = 23;
            this.FinalTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ReturnDeposit
            // 
            this.ReturnDeposit.BackColor = System.Drawing.SystemColors.Highlight;
            this.ReturnDeposit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ReturnDeposit.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ReturnDeposit.Location = new System.Drawing.Point(117, 8);
            this.ReturnDeposit.Name = "ReturnDeposit";
            this.ReturnDeposit.Size = new System.Drawing.Size(95, 23);
            this.ReturnDeposit.TabIndex = 19;
            this.ReturnDeposit.Text = "Deposit";
            this.ReturnDeposit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Deposit
            // 
            this.Deposit.BackColor = System.Drawing.SystemColors.Info;
            this.Deposit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Deposit.ForeColor = System.Drawing.SystemColors.InfoText;
            this.Deposit.Location = new System.Drawing.Point(22, 31);
            this.Deposit.Name = "Deposit";
            this.Deposit.Size = new System.Drawing.Size(95, 23);
            this.Deposit.TabIndex = 22;
            this.Deposit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Tax
            // 
            this.Tax.BackColor = System.Drawing.SystemColors.Highlight;
            this.Tax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Tax.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.Tax.Location = new System.Drawing.Point(307, 8);
            this.Tax.Name = "Tax";
            this.Tax.Size = new System.Drawing.Size(122, 23);
            this.Tax.TabIndex = 20;
            this.Tax.Text = "Tax";
            this.Tax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TotalGrid
            // 
            this.TotalGrid.BackColor = System.Drawing.SystemColors.Info;
            this.TotalGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TotalGrid.ForeColor = System.Drawing.SystemColors.InfoText;
            this.TotalGrid.Location = new System.Drawing.Point(212, 31);
            this.TotalGrid.Name = "TotalGrid";
            this.TotalGrid.Size = new System.Drawing.Size(95, 23);
            this.TotalGrid.TabIndex = 21;
            this.TotalGrid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TabPage2
            // 
            this.TabPage2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.TabPage2.Controls.Add(this.Label38);
            this.TabPage2.Controls.Add(this.OldSerial);
            this.TabPage2.Controls.Add(this.groupBox4);
            this.TabPage2.Controls.Add(this.GroupBox5);
            this.TabPage2.Controls.Add(this.groupBox2);
            this.TabPage2.Location = new System.Drawing.Point(4, 25);
            this.TabPage2.Name = "TabPage2";
            this.TabPage2.Size = new System.Drawing.Size(764, 428);
            this.TabPage2.TabIndex = 1;
            this.TabPage2.Text = "Other";
            this.TabPage2.Paint += new System.Windows.Forms.PaintEventHandler(this.TabPage2_Paint);
            // 
            // Label38
            // 
            this.Label38.BackColor = System.Drawing.Color.Transparent;
            this.Label38.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.Label38.Location = new System.Drawing.Point(53, 394);
            this.Label38.Name = "Label38";
            this.Label38.Size = new System.Drawing.Size(144, 20);
            this.Label38.TabIndex = 13;
            this.Label38.Text = "Old Serial No";
            this.Label38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OldSerial
            // 
            this.OldSerial.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DataView1, "OldInvNo2", true));
            this.OldSerial.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.OldSerial.Location = new System.Drawing.Point(206, 392);
            this.OldSerial.Multiline = true;
            this.OldSerial.Name = "OldSerial";
            this.OldSerial.ReadOnly = true;
            this.OldSerial.Size = new System.Drawing.Size(519, 26);
            this.OldSerial.TabIndex = 9;
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox4.Controls.Add(this.Label36);
            this.groupBox4.Controls.Add(this.Label35);
            this.groupBox4.Controls.Add(this.Label34);
            this.groupBox4.Controls.Add(this.Label33);
            this.groupBox4.Controls.Add(this.txtB_InvoiceTypeID1);
            this.groupBox4.Controls.Add(this.txtBank1);
            this.groupBox4.Controls.Add(this.PaymentTypeAdd);
            this.groupBox4.Controls.Add(this.BankChargeCharges1);
            this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.groupBox4.Location = new System.Drawing.Point(423, 212);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(302, 142);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Additional Payment";
            // 
            // Label36
            // 
            this.Label36.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.Label36.Location = new System.Drawing.Point(9, 109);
            this.Label36.Name = "Label36";
            this.Label36.Size = new System.Drawing.Size(126, 20);
            this.Label36.TabIndex = 15;
            this.Label36.Text = "Payment Type 2";
            this.Label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label35
            // 
            this.Label35.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.Label35.Location = new System.Drawing.Point(9, 79);
            this.Label35.Name = "Label35";
            this.Label35.Size = new System.Drawing.Size(126, 20);
            this.Label35.TabIndex = 14;
            this.Label35.Text = "Bank 2";
            this.Label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label34
            // 
            this.Label34.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.Label34.Location = new System.Drawing.Point(9, 50);
            this.Label34.Name = "Label34";
            this.Label34.Size = new System.Drawing.Size(126, 20);
            this.Label34.TabIndex = 13;
            this.Label34.Text = "Charges 2";
            this.Label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label33
            // 
            this.Label33.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.Label33.Location = new System.Drawing.Point(9, 21);
            this.Label33.Name = "Label33";
            this.Label33.Size = new System.Drawing.Size(126, 20);
            this.Label33.TabIndex = 12;
            this.Label33.Text = "Amount 2";
            this.Label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtB_InvoiceTypeID1
            // 
            this.txtB_InvoiceTypeID1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.DataView1, "PaymentType2", true));
            this.txtB_InvoiceTypeID1.DisplayMember = "Name";
            this.txtB_InvoiceTypeID1.ItemHeight = 18;
            this.txtB_InvoiceTypeID1.Location = new System.Drawing.Point(139, 110);
            this.txtB_InvoiceTypeID1.Name = "txtB_InvoiceTypeID1";
            this.txtB_InvoiceTypeID1.Size = new System.Drawing.Size(130, 26);
            this.txtB_InvoiceTypeID1.TabIndex = 3;
            this.txtB_InvoiceTypeID1.ValueMember = "Code";
            // 
            // txtBank1
            // 
            this.txtBank1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.DataView1, "Bank2", true));
            this.txtBank1.DisplayMember = "description";
            this.txtBank1.Enabled = false;
            this.txtBank1.ItemHeight = 18;
            this.txtBank1.Location = new System.Drawing.Point(139, 79);
            this.txtBank1.Name = "txtBank1";
            this.txtBank1.Size = new System.Drawing.Size(130, 26);
            this.txtBank1.TabIndex = 2;
            this.txtBank1.ValueMember = "ID";
            // 
            // PaymentTypeAdd
            // 
            this.PaymentTypeAdd.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DataView1, "BankChargesAmount2", true));
            this.PaymentTypeAdd.Location = new System.Drawing.Point(139, 50);
            this.PaymentTypeAdd.Name = "PaymentTypeAdd";
            this.PaymentTypeAdd.Size = new System.Drawing.Size(130, 26);
            this.PaymentTypeAdd.TabIndex = 1;
            this.PaymentTypeAdd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.PaymentTypeAdd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PaymentTypeAdd_KeyDown);
            this.PaymentTypeAdd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PaymentTypeAdd_KeyPress);
            // 
            // BankChargeCharges1
            // 
            this.BankChargeCharges1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DataView1, "PaymentAmount2", true));
            this.BankChargeCharges1.Location = new System.Drawing.Point(139, 21);
            this.BankChargeCharges1.Name = "BankChargeCharges1";
            this.BankChargeCharges1.Size = new System.Drawing.Size(130, 26);
            this.BankChargeCharges1.TabIndex = 0;
            this.BankChargeCharges1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.BankChargeCharges1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PaymentTypeAdd_KeyDown);
            this.BankChargeCharges1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PaymentTypeAdd_KeyPress);
            // 
            // GroupBox5
            // 
            this.GroupBox5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.GroupBox5.Controls.Add(this.Label46);
            this.GroupBox5.Controls.Add(this.txtSourceTransNo);
            this.GroupBox5.Controls.Add(this.PaymentType);
            this.GroupBox5.Controls.Add(this.txtBankCharges);
            this.GroupBox5.Controls.Add(this.TextBox8);
            this.GroupBox5.Controls.Add(this.TextBox7);
            this.GroupBox5.Controls.Add(this.TxtTax5Amt);
            this.GroupBox5.Controls.Add(this.TextBox3);
            this.GroupBox5.Controls.Add(this.ChequeNoDate1);
            this.GroupBox5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.GroupBox5.Location = new System.Drawing.Point(423, 4);
            this.GroupBox5.Name = "GroupBox5";
            this.GroupBox5.Size = new System.Drawing.Size(302, 204);
            this.GroupBox5.TabIndex = 1;
            this.GroupBox5.TabStop = false;
            this.GroupBox5.Text = "Payment";
            // 
            // Label46
            // 
            this.Label46.BackColor = System.Drawing.Color.Transparent;
            this.Label46.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.Label46.Location = new System.Drawing.Point(12, 16);
            this.Label46.Name = "Label46";
            this.Label46.Size = new System.Drawing.Size(126, 19);
            this.Label46.TabIndex = 16;
            this.Label46.Text = "Source Trans No";
            this.Label46.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSourceTransNo
            // 
            this.txtSourceTransNo.Enabled = false;
            this.txtSourceTransNo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.txtSourceTransNo.ItemHeight = 18;
            this.txtSourceTransNo.Location = new System.Drawing.Point(141, 14);
            this.txtSourceTransNo.Name = "txtSourceTransNo";
            this.txtSourceTransNo.Size = new System.Drawing.Size(149, 26);
            this.txtSourceTransNo.TabIndex = 0;
            this.txtSourceTransNo.TabStop = false;
            // 
            // PaymentType
            // 
            this.PaymentType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DataView1, "BankIChangesID", true));
            this.PaymentType.Location = new System.Drawing.Point(14, 173);
            this.PaymentType.Name = "PaymentType";
            this.PaymentType.ReadOnly = true;
            this.PaymentType.Size = new System.Drawing.Size(275, 26);
            this.PaymentType.TabIndex = 6;
            // 
            // txtBankCharges
            // 
            this.txtBankCharges.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DataView1, "Chequeno", true));
            this.txtBankCharges.Location = new System.Drawing.Point(180, 147);
            this.txtBankCharges.Name = "txtBankCharges";
            this.txtBankCharges.ReadOnly = true;
            this.txtBankCharges.Size = new System.Drawing.Size(109, 26);
            this.txtBankCharges.TabIndex = 5;
            // 
            // TextBox8
            // 
            this.TextBox8.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DataView1, "BankChargesAmount", true));
            this.TextBox8.Location = new System.Drawing.Point(14, 147);
            this.TextBox8.Name = "TextBox8";
            this.TextBox8.ReadOnly = true;
            this.TextBox8.Size = new System.Drawing.Size(166, 26);
            this.TextBox8.TabIndex = 4;
            // 
            // TextBox7
            // 
            this.TextBox7.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DataView1, "BankName", true));
            this.TextBox7.Location = new System.Drawing.Point(14, 121);
            this.TextBox7.Name = "TextBox7";
            this.TextBox7.ReadOnly = true;
            this.TextBox7.Size = new System.Drawing.Size(275, 26);
            this.TextBox7.TabIndex = 3;
            // 
            // TxtTax5Amt
            // 
            this.TxtTax5Amt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DataView1, "PaymentType", true));
            this.TxtTax5Amt.Location = new System.Drawing.Point(14, 95);
            this.TxtTax5Amt.Name = "TxtTax5Amt";
            this.TxtTax5Amt.ReadOnly = true;
            this.TxtTax5Amt.Size = new System.Drawing.Size(275, 26);
            this.TxtTax5Amt.TabIndex = 2;
            // 
            // TextBox3
            // 
            this.TextBox3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DataView1, "PaymentAmount", true));
            this.TextBox3.Location = new System.Drawing.Point(14, 69);
            this.TextBox3.Name = "TextBox3";
            this.TextBox3.ReadOnly = true;
            this.TextBox3.Size = new System.Drawing.Size(275, 26);
            this.TextBox3.TabIndex = 1;
            // 
            // ChequeNoDate1
            // 
            this.ChequeNoDate1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DataView1, "ChequeDate", true));
            this.ChequeNoDate1.Location = new System.Drawing.Point(14, 43);
            this.ChequeNoDate1.Name = "ChequeNoDate1";
            this.ChequeNoDate1.ReadOnly = true;
            this.ChequeNoDate1.Size = new System.Drawing.Size(275, 26);
            this.ChequeNoDate1.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox2.Controls.Add(this.Label49);
            this.groupBox2.Controls.Add(this.txtLocation1);
            this.groupBox2.Controls.Add(this.txtBankChargeRate);
            this.groupBox2.Controls.Add(this.Label48);
            this.groupBox2.Controls.Add(this.cboBankCharge);
            this.groupBox2.Controls.Add(this.Label41);
            this.groupBox2.Controls.Add(this.Label37);
            this.groupBox2.Controls.Add(this.Label25);
            this.groupBox2.Controls.Add(this.Label20);
            this.groupBox2.Controls.Add(this.Label19);
            this.groupBox2.Controls.Add(this.Label14);
            this.groupBox2.Controls.Add(this.Label13);
            this.groupBox2.Controls.Add(this.Label12);
            this.groupBox2.Controls.Add(this.Label30);
            this.groupBox2.Controls.Add(this.Label29);
            this.groupBox2.Controls.Add(this.cboTax4);
            this.groupBox2.Controls.Add(this.cboTax3);
            this.groupBox2.Controls.Add(this.cboTax2);
            this.groupBox2.Controls.Add(this.TxtTax3Amt);
            this.groupBox2.Controls.Add(this.TxtTax4Amt);
            this.groupBox2.Controls.Add(this.txtBalance1);
            this.groupBox2.Controls.Add(this.txtOldInvNo1);
            this.groupBox2.Controls.Add(this.txtDeposit);
            this.groupBox2.Controls.Add(this.ChequeNoDate);
            this.groupBox2.Controls.Add(this.txtGross);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox2.Location = new System.Drawing.Point(51, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(356, 382);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Details";
            // 
            // Label49
            // 
            this.Label49.BackColor = System.Drawing.Color.Transparent;
            this.Label49.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.Label49.Location = new System.Drawing.Point(14, 351);
            this.Label49.Name = "Label49";
            this.Label49.Size = new System.Drawing.Size(132, 20);
            this.Label49.TabIndex = 23;
            this.Label49.Text = "Location";
            this.Label49.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLocation1
            // 
            this.txtLocation1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.DataView1, "LocationID", true));
            this.txtLocation1.DisplayMember = "description";
            this.txtLocation1.Location = new System.Drawing.Point(155, 349);
            this.txtLocation1.Name = "txtLocation1";
            this.txtLocation1.Size = new System.Drawing.Size(130, 26);
            this.txtLocation1.TabIndex = 22;
            this.txtLocation1.ValueMember = "ID";
            // 
            // txtBankChargeRate
            // 
            this.txtBankChargeRate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DataView1, "TaxAmount", true));
            this.txtBankChargeRate.Location = new System.Drawing.Point(288, 317);
            this.txtBankChargeRate.Name = "txtBankChargeRate";
            this.txtBankChargeRate.ReadOnly = true;
            this.txtBankChargeRate.Size = new System.Drawing.Size(62, 26);
            this.txtBankChargeRate.TabIndex = 0;
            this.txtBankChargeRate.TabStop = false;
            this.txtBankChargeRate.Text = "0.00";
            this.txtBankChargeRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Label48
            // 
            this.Label48.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.Label48.Location = new System.Drawing.Point(10, 316);
            this.Label48.Name = "Label48";
            this.Label48.Size = new System.Drawing.Size(136, 20);
            this.Label48.TabIndex = 21;
            this.Label48.Text = "Bank Charge";
            this.Label48.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboBankCharge
            // 
            this.cboBankCharge.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.DataView1, "CN_Status", true));
            this.cboBankCharge.DisplayMember = "description";
            this.cboBankCharge.Enabled = false;
            this.cboBankCharge.Location = new System.Drawing.Point(155, 317);
            this.cboBankCharge.Name = "cboBankCharge";
            this.cboBankCharge.Size = new System.Drawing.Size(130, 26);
            this.cboBankCharge.TabIndex = 8;
            this.cboBankCharge.ValueMember = "ID";
            // 
            // Label41
            // 
            this.Label41.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.Label41.Location = new System.Drawing.Point(10, 286);
            this.Label41.Name = "Label41";
            this.Label41.Size = new System.Drawing.Size(136, 20);
            this.Label41.TabIndex = 19;
            this.Label41.Text = "Tax 4 Amount";
            this.Label41.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label37
            // 
            this.Label37.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.Label37.Location = new System.Drawing.Point(10, 257);
            this.Label37.Name = "Label37";
            this.Label37.Size = new System.Drawing.Size(136, 20);
            this.Label37.TabIndex = 18;
            this.Label37.Text = "Tax 3 Amount";
            this.Label37.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label25
            // 
            this.Label25.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.Label25.Location = new System.Drawing.Point(10, 228);
            this.Label25.Name = "Label25";
            this.Label25.Size = new System.Drawing.Size(136, 20);
            this.Label25.TabIndex = 17;
            this.Label25.Text = "Tax 2 Amount";
            this.Label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label20
            // 
            this.Label20.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.Label20.Location = new System.Drawing.Point(10, 196);
            this.Label20.Name = "Label20";
            this.Label20.Size = new System.Drawing.Size(136, 20);
            this.Label20.TabIndex = 16;
            this.Label20.Text = "Final Total";
            this.Label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label19
            // 
            this.Label19.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.Label19.Location = new System.Drawing.Point(10, 165);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(136, 20);
            this.Label19.TabIndex = 15;
            this.Label19.Text = "Balance";
            this.Label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label14
            // 
            this.Label14.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.Label14.Location = new System.Drawing.Point(10, 137);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(136, 20);
            this.Label14.TabIndex = 14;
            this.Label14.Text = "Tax 1 Amount";
            this.Label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label13
            // 
            this.Label13.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.Label13.Location = new System.Drawing.Point(10, 108);
            this.Label13.Name = "Label13";
            this.Label13.Size = new System.Drawing.Size(136, 20);
            this.Label13.TabIndex = 13;
            this.Label13.Text = "Total";
            this.Label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label12
            // 
            this.Label12.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.Label12.Location = new System.Drawing.Point(10, 79);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(136, 20);
            this.Label12.TabIndex = 12;
            this.Label12.Text = "Total (No Tax)";
            this.Label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label30
            // 
            this.Label30.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.Label30.Location = new System.Drawing.Point(10, 50);
            this.Label30.Name = "Label30";
            this.Label30.Size = new System.Drawing.Size(136, 20);
            this.Label30.TabIndex = 11;
            this.Label30.Text = "Deposit";
            this.Label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label29
            // 
            this.Label29.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.Label29.Location = new System.Drawing.Point(10, 21);
            this.Label29.Name = "Label29";
            this.Label29.Size = new System.Drawing.Size(136, 20);
            this.Label29.TabIndex = 10;
            this.Label29.Text = "Gross";
            this.Label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboTax4
            // 
            this.cboTax4.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.DataView1, "TaxID4", true));
            this.cboTax4.DisplayMember = "description";
            this.cboTax4.Enabled = false;
            this.cboTax4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.cboTax4.ItemHeight = 18;
            this.cboTax4.Location = new System.Drawing.Point(155, 287);
            this.cboTax4.Name = "cboTax4";
            this.cboTax4.Size = new System.Drawing.Size(130, 26);
            this.cboTax4.TabIndex = 7;
            this.cboTax4.ValueMember = "ID";
            // 
            // cboTax3
            // 
            this.cboTax3.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.DataView1, "TaxID3", true));
            this.cboTax3.DisplayMember = "description";
            this.cboTax3.Enabled = false;
            this.cboTax3.Location = new System.Drawing.Point(155, 258);
            this.cboTax3.Name = "cboTax3";
            this.cboTax3.Size = new System.Drawing.Size(130, 26);
            this.cboTax3.TabIndex = 6;
            this.cboTax3.ValueMember = "ID";
            // 
            // cboTax2
            // 
            this.cboTax2.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.DataView1, "TaxID2", true));
            this.cboTax2.DisplayMember = "description";
            this.cboTax2.Enabled = false;
            this.cboTax2.Location = new System.Drawing.Point(155, 228);
            this.cboTax2.Name = "cboTax2";
            this.cboTax2.Size = new System.Drawing.Size(130, 26);
            this.cboTax2.TabIndex = 5;
            this.cboTax2.ValueMember = "ID";
            // 
            // TxtTax3Amt
            // 
            this.TxtTax3Amt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DataView1, "NetAmount", true));
            this.TxtTax3Amt.Location = new System.Drawing.Point(155, 197);
            this.TxtTax3Amt.Name = "TxtTax3Amt";
            this.TxtTax3Amt.ReadOnly = true;
            this.TxtTax3Amt.Size = new System.Drawing.Size(130, 26);
            this.TxtTax3Amt.TabIndex = 6;
            this.TxtTax3Amt.TabStop = false;
            this.TxtTax3Amt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // TxtTax4Amt
            // 
            this.TxtTax4Amt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DataView1, "NetAmount_NoTax", true));
            this.TxtTax4Amt.Location = new System.Drawing.Point(155, 166);
            this.TxtTax4Amt.Name = "TxtTax4Amt";
            this.TxtTax4Amt.ReadOnly = true;
            this.TxtTax4Amt.Size = new System.Drawing.Size(130, 26);
            this.TxtTax4Amt.TabIndex = 4;
            this.TxtTax4Amt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtBalance1
            // 
            this.txtBalance1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DataView1, "RemarkAddAmount", true));
            this.txtBalance1.Location = new System.Drawing.Point(155, 138);
            this.txtBalance1.Name = "txtBalance1";
            this.txtBalance1.ReadOnly = true;
            this.txtBalance1.Size = new System.Drawing.Size(130, 26);
            this.txtBalance1.TabIndex = 3;
            this.txtBalance1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtOldInvNo1
            // 
            this.txtOldInvNo1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DataView1, "Totalwithtax", true));
            this.txtOldInvNo1.Location = new System.Drawing.Point(155, 109);
            this.txtOldInvNo1.Name = "txtOldInvNo1";
            this.txtOldInvNo1.ReadOnly = true;
            this.txtOldInvNo1.Size = new System.Drawing.Size(130, 26);
            this.txtOldInvNo1.TabIndex = 2;
            this.txtOldInvNo1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtDeposit
            // 
            this.txtDeposit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DataView1, "TransTax", true));
            this.txtDeposit.Location = new System.Drawing.Point(155, 81);
            this.txtDeposit.Name = "txtDeposit";
            this.txtDeposit.ReadOnly = true;
            this.txtDeposit.Size = new System.Drawing.Size(130, 26);
            this.txtDeposit.TabIndex = 1;
            this.txtDeposit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ChequeNoDate
            // 
            this.ChequeNoDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DataView1, "DepositAmount", true));
            this.ChequeNoDate.Location = new System.Drawing.Point(155, 51);
            this.ChequeNoDate.Name = "ChequeNoDate";
            this.ChequeNoDate.ReadOnly = true;
            this.ChequeNoDate.Size = new System.Drawing.Size(184, 26);
            this.ChequeNoDate.TabIndex = 0;
            // 
            // txtGross
            // 
            this.txtGross.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DataView4, "Gross", true));
            this.txtGross.Location = new System.Drawing.Point(155, 23);
            this.txtGross.Name = "txtGross";
            this.txtGross.ReadOnly = true;
            this.txtGross.Size = new System.Drawing.Size(130, 26);
            this.txtGross.TabIndex = 0;
            this.txtGross.TabStop = false;
            this.txtGross.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // DataView4
            // 
            this.DataView4.Sort = "Customer";
            this.DataView4.Table = this.DsCommon1.Buyer;
            // 
            // DsCommon1
            // 
            this.DsCommon1.DataSetName = "dsCommon";
            this.DsCommon1.Locale = new System.Globalization.CultureInfo("en-AU");
            this.DsCommon1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // TabPage3
            // 
            this.TabPage3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.TabPage3.Controls.Add(this.SplitContainerControl1);
            this.TabPage3.Location = new System.Drawing.Point(4, 27);
            this.TabPage3.Name = "TabPage3";
            this.TabPage3.Size = new System.Drawing.Size(764, 426);
            this.TabPage3.TabIndex = 2;
            this.TabPage3.Text = "Invoice Outstanding";
            // 
            // SplitContainerControl1
            // 
            this.SplitContainerControl1.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.SplitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainerControl1.Horizontal = false;
            this.SplitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.SplitContainerControl1.Name = "SplitContainerControl1";
            // 
            // SplitContainerControl1.Panel1
            // 
            this.SplitContainerControl1.Panel1.Controls.Add(this.ComboBox1);
            this.SplitContainerControl1.Panel1.Text = "Panel1";
            // 
            // SplitContainerControl1.Panel2
            // 
            this.SplitContainerControl1.Panel2.Controls.Add(this.GridControl8);
            this.SplitContainerControl1.Panel2.Text = "Panel2";
            this.SplitContainerControl1.Size = new System.Drawing.Size(764, 426);
            this.SplitContainerControl1.SplitterPosition = 42;
            this.SplitContainerControl1.TabIndex = 16;
            this.SplitContainerControl1.Text = "SplitContainerControl1";
            // 
            // ComboBox1
            // 
            this.ComboBox1.DisplayMember = "description";
            this.ComboBox1.ForeColor = System.Drawing.Color.Blue;
            this.ComboBox1.Location = new System.Drawing.Point(498, 7);
            this.ComboBox1.Name = "ComboBox1";
            this.ComboBox1.Size = new System.Drawing.Size(219, 26);
            this.ComboBox1.TabIndex = 15;
            this.ComboBox1.TabStop = false;
            this.ComboBox1.ValueMember = "ID";
            // 
            // DataView6
            // 
            this.DataView6.AllowDelete = false;
            this.DataView6.AllowNew = false;
            this.DataView6.Sort = "ProductCode";
            this.DataView6.Table = this.dsInventory1.SalesDetail1;
            // 
            // TabPage4
            // 
            this.TabPage4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.TabPage4.Controls.Add(this.splitContainerControl2);
            this.TabPage4.Location = new System.Drawing.Point(4, 25);
            this.TabPage4.Name = "TabPage4";
            this.TabPage4.Size = new System.Drawing.Size(764, 428);
            this.TabPage4.TabIndex = 3;
            this.TabPage4.Text = "Grid View";
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.Horizontal = false;
            this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl2.Name = "splitContainerControl2";
            // 
            // splitContainerControl2.Panel1
            // 
            this.splitContainerControl2.Panel1.Controls.Add(this.DateTimePicker5);
            this.splitContainerControl2.Panel1.Controls.Add(this.BtnCopyFromOS);
            this.splitContainerControl2.Panel1.Controls.Add(this.DateTimePicker4);
            this.splitContainerControl2.Panel1.Controls.Add(this.Label5);
            this.splitContainerControl2.Panel1.Controls.Add(this.Label6);
            this.splitContainerControl2.Panel1.Text = "Panel1";
            // 
            // splitContainerControl2.Panel2
            // 
            this.splitContainerControl2.Panel2.Controls.Add(this.Tabcontrol3);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.Size = new System.Drawing.Size(764, 428);
            this.splitContainerControl2.SplitterPosition = 43;
            this.splitContainerControl2.TabIndex = 243;
            this.splitContainerControl2.Text = "splitContainerControl2";
            // 
            // DateTimePicker5
            // 
            this.DateTimePicker5.Location = new System.Drawing.Point(435, 10);
            this.DateTimePicker5.Name = "DateTimePicker5";
            this.DateTimePicker5.Size = new System.Drawing.Size(168, 26);
            this.DateTimePicker5.TabIndex = 227;
            // 
            // BtnCopyFromOS
            // 
            this.BtnCopyFromOS.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.BtnCopyFromOS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnCopyFromOS.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.BtnCopyFromOS.Image = ((System.Drawing.Image)(resources.GetObject("BtnCopyFromOS.Image")));
            this.BtnCopyFromOS.Location = new System.Drawing.Point(609, 9);
            this.BtnCopyFromOS.MaximumSize = new System.Drawing.Size(29, 24);
            this.BtnCopyFromOS.MinimumSize = new System.Drawing.Size(0, 24);
            this.BtnCopyFromOS.Name = "BtnCopyFromOS";
            this.BtnCopyFromOS.Size = new System.Drawing.Size(29, 24);
            this.BtnCopyFromOS.TabIndex = 242;
            this.BtnCopyFromOS.UseVisualStyleBackColor = false;
            this.BtnCopyFromOS.Click += new System.EventHandler(this.BtnCopyFromOS_Click);
            // 
            // DateTimePicker4
            // 
            this.DateTimePicker4.Location = new System.Drawing.Point(171, 10);
            this.DateTimePicker4.Name = "DateTimePicker4";
            this.DateTimePicker4.Size = new System.Drawing.Size(168, 26);
            this.DateTimePicker4.TabIndex = 226;
            // 
            // Label5
            // 
            this.Label5.BackColor = System.Drawing.Color.Transparent;
            this.Label5.Location = new System.Drawing.Point(351, 11);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(76, 20);
            this.Label5.TabIndex = 238;
            this.Label5.Text = "To Date";
            this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label6
            // 
            this.Label6.BackColor = System.Drawing.Color.Transparent;
            this.Label6.Location = new System.Drawing.Point(71, 11);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(92, 20);
            this.Label6.TabIndex = 237;
            this.Label6.Text = "From Date";
            this.Label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Tabcontrol3
            // 
            this.Tabcontrol3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tabcontrol3.Location = new System.Drawing.Point(0, 0);
            this.Tabcontrol3.Name = "Tabcontrol3";
            this.Tabcontrol3.SelectedTabPage = this.xtraTabPage3;
            this.Tabcontrol3.Size = new System.Drawing.Size(764, 379);
            this.Tabcontrol3.TabIndex = 1;
            this.Tabcontrol3.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage3,
            this.XtraTabPage2});
            this.Tabcontrol3.Click += new System.EventHandler(this.Tabcontrol3_SelectedIndexChanged);
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.GridControl1);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(758, 348);
            this.xtraTabPage3.Text = "Invoice [F2]";
            // 
            // XtraTabPage2
            // 
            this.XtraTabPage2.Controls.Add(this.GridControl9);
            this.XtraTabPage2.Name = "XtraTabPage2";
            this.XtraTabPage2.Size = new System.Drawing.Size(758, 346);
            this.XtraTabPage2.Text = "Credit Note [F4]";
            // 
            // GridControl9
            // 
            this.GridControl9.DataSource = this.DataView16;
            this.GridControl9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridControl9.Location = new System.Drawing.Point(0, 0);
            this.GridControl9.MainView = this.GridView9;
            this.GridControl9.Name = "GridControl9";
            this.GridControl9.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.RepositoryItemLookUpEdit3,
            this.RepositoryItemCheckEdit1,
            this.RepositoryItemLookUpEdit7,
            this.RepositoryItemLookUpEdit8,
            this.RepositoryItemLookUpEdit9});
            this.GridControl9.Size = new System.Drawing.Size(758, 346);
            this.GridControl9.TabIndex = 1;
            this.GridControl9.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridView9});
            // 
            // GridView9
            // 
            this.GridView9.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GridColumn10,
            this.GridColumn11,
            this.GridColumn12,
            this.GridColumn13,
            this.GridColumn14,
            this.GridColumn15,
            this.GridColumn16,
            this.GridColumn17,
            this.GridColumn18,
            this.GridColumn19,
            this.GridColumn20,
            this.GridColumn21,
            this.GridColumn22,
            this.GridColumn23,
            this.GridColumn24,
            this.GridColumn25,
            this.GridColumn26,
            this.GridColumn27,
            this.GridColumn28});
            this.GridView9.GridControl = this.GridControl9;
            this.GridView9.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.GridView9.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TaxTotal", this.GridColumn13, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Quantity", this.GridColumn12, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Balance", this.GridColumn14, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Amount", this.GridColumn15, "Total Invoice = {0}")});
            this.GridView9.Name = "GridView9";
            this.GridView9.OptionsView.ShowFooter = true;
            // 
            // GridColumn10
            // 
            this.GridColumn10.Caption = "Code";
            this.GridColumn10.FieldName = "ProductCode";
            this.GridColumn10.Name = "GridColumn10";
            this.GridColumn10.Visible = true;
            this.GridColumn10.VisibleIndex = 0;
            this.GridColumn10.Width = 91;
            // 
            // GridColumn11
            // 
            this.GridColumn11.Caption = "Description";
            this.GridColumn11.FieldName = "description";
            this.GridColumn11.Name = "GridColumn11";
            this.GridColumn11.Visible = true;
            this.GridColumn11.VisibleIndex = 1;
            this.GridColumn11.Width = 175;
            // 
            // GridColumn12
            // 
            this.GridColumn12.Caption = "Qty";
            this.GridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GridColumn12.FieldName = "Quantity";
            this.GridColumn12.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GridColumn12.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.GridColumn12.Name = "GridColumn12";
            this.GridColumn12.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.GridColumn12.Visible = true;
            this.GridColumn12.VisibleIndex = 2;
            // 
            // GridColumn13
            // 
            this.GridColumn13.Caption = "Tax";
            this.GridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GridColumn13.FieldName = "TaxTotal";
            this.GridColumn13.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GridColumn13.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.GridColumn13.Name = "GridColumn13";
            this.GridColumn13.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.GridColumn13.Visible = true;
            this.GridColumn13.VisibleIndex = 3;
            // 
            // GridColumn14
            // 
            this.GridColumn14.Caption = "Balance";
            this.GridColumn14.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GridColumn14.FieldName = "Balance";
            this.GridColumn14.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GridColumn14.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.GridColumn14.Name = "GridColumn14";
            this.GridColumn14.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.GridColumn14.Visible = true;
            this.GridColumn14.VisibleIndex = 4;
            // 
            // GridColumn15
            // 
            this.GridColumn15.Caption = "Amount";
            this.GridColumn15.DisplayFormat.FormatString = "#,##0.00";
            this.GridColumn15.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GridColumn15.FieldName = "Amount";
            this.GridColumn15.GroupFormat.FormatString = "#,##0.00";
            this.GridColumn15.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GridColumn15.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.GridColumn15.Name = "GridColumn15";
            this.GridColumn15.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Amount", "Total Invoice = {0}")});
            this.GridColumn15.Visible = true;
            this.GridColumn15.VisibleIndex = 5;
            // 
            // GridColumn16
            // 
            this.GridColumn16.Caption = "Customer";
            this.GridColumn16.FieldName = "Customer";
            this.GridColumn16.Name = "GridColumn16";
            this.GridColumn16.Visible = true;
            this.GridColumn16.VisibleIndex = 6;
            // 
            // GridColumn17
            // 
            this.GridColumn17.Caption = "CN No.";
            this.GridColumn17.FieldName = "CNNo";
            this.GridColumn17.Name = "GridColumn17";
            this.GridColumn17.Visible = true;
            this.GridColumn17.VisibleIndex = 7;
            this.GridColumn17.Width = 125;
            // 
            // GridColumn18
            // 
            this.GridColumn18.Caption = "Balance Amount";
            this.GridColumn18.FieldName = "BalanceAmount";
            this.GridColumn18.Name = "GridColumn18";
            this.GridColumn18.Visible = true;
            this.GridColumn18.VisibleIndex = 8;
            // 
            // GridColumn19
            // 
            this.GridColumn19.Caption = "CN Date";
            this.GridColumn19.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.GridColumn19.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.GridColumn19.FieldName = "CNDate";
            this.GridColumn19.Name = "GridColumn19";
            this.GridColumn19.Visible = true;
            this.GridColumn19.VisibleIndex = 9;
            // 
            // GridColumn20
            // 
            this.GridColumn20.Caption = "Product";
            this.GridColumn20.ColumnEdit = this.RepositoryItemLookUpEdit3;
            this.GridColumn20.FieldName = "ProductID";
            this.GridColumn20.Name = "GridColumn20";
            this.GridColumn20.Visible = true;
            this.GridColumn20.VisibleIndex = 10;
            // 
            // RepositoryItemLookUpEdit3
            // 
            this.RepositoryItemLookUpEdit3.AutoHeight = false;
            this.RepositoryItemLookUpEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RepositoryItemLookUpEdit3.DisplayMember = "description";
            this.RepositoryItemLookUpEdit3.Name = "RepositoryItemLookUpEdit3";
            this.RepositoryItemLookUpEdit3.NullText = "";
            this.RepositoryItemLookUpEdit3.ValueMember = "ID";
            // 
            // GridColumn21
            // 
            this.GridColumn21.Caption = "Tax 4";
            this.GridColumn21.FieldName = "TaxID4";
            this.GridColumn21.Name = "GridColumn21";
            this.GridColumn21.Visible = true;
            this.GridColumn21.VisibleIndex = 11;
            // 
            // GridColumn22
            // 
            this.GridColumn22.Caption = "Last Edit";
            this.GridColumn22.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.GridColumn22.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.GridColumn22.FieldName = "ModifiedDate";
            this.GridColumn22.Name = "GridColumn22";
            this.GridColumn22.Visible = true;
            this.GridColumn22.VisibleIndex = 12;
            // 
            // GridColumn23
            // 
            this.GridColumn23.Caption = "Reason";
            this.GridColumn23.FieldName = "Reason";
            this.GridColumn23.Name = "GridColumn23";
            this.GridColumn23.Visible = true;
            this.GridColumn23.VisibleIndex = 13;
            // 
            // GridColumn24
            // 
            this.GridColumn24.Caption = "Warehouse";
            this.GridColumn24.ColumnEdit = this.RepositoryItemLookUpEdit8;
            this.GridColumn24.FieldName = "WarehouseID";
            this.GridColumn24.Name = "GridColumn24";
            this.GridColumn24.Visible = true;
            this.GridColumn24.VisibleIndex = 14;
            // 
            // RepositoryItemLookUpEdit8
            // 
            this.RepositoryItemLookUpEdit8.AutoHeight = false;
            this.RepositoryItemLookUpEdit8.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RepositoryItemLookUpEdit8.DisplayMember = "description";
            this.RepositoryItemLookUpEdit8.Name = "RepositoryItemLookUpEdit8";
            this.RepositoryItemLookUpEdit8.NullText = "";
            this.RepositoryItemLookUpEdit8.ValueMember = "ID";
            // 
            // GridColumn25
            // 
            this.GridColumn25.Caption = "Salesman";
            this.GridColumn25.ColumnEdit = this.RepositoryItemLookUpEdit9;
            this.GridColumn25.FieldName = "SalesmanID";
            this.GridColumn25.Name = "GridColumn25";
            this.GridColumn25.Visible = true;
            this.GridColumn25.VisibleIndex = 15;
            // 
            // RepositoryItemLookUpEdit9
            // 
            this.RepositoryItemLookUpEdit9.AutoHeight = false;
            this.RepositoryItemLookUpEdit9.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RepositoryItemLookUpEdit9.DisplayMember = "description";
            this.RepositoryItemLookUpEdit9.Name = "RepositoryItemLookUpEdit9";
            this.RepositoryItemLookUpEdit9.NullText = "";
            this.RepositoryItemLookUpEdit9.ValueMember = "ID";
            // 
            // GridColumn26
            // 
            this.GridColumn26.Caption = "Remark";
            this.GridColumn26.FieldName = "Remark";
            this.GridColumn26.Name = "GridColumn26";
            this.GridColumn26.Visible = true;
            this.GridColumn26.VisibleIndex = 16;
            // 
            // GridColumn27
            // 
            this.GridColumn27.Caption = "Status";
            this.GridColumn27.ColumnEdit = this.RepositoryItemLookUpEdit7;
            this.GridColumn27.FieldName = "StatusID";
            this.GridColumn27.Name = "GridColumn27";
            this.GridColumn27.Visible = true;
            this.GridColumn27.VisibleIndex = 17;
            // 
            // RepositoryItemLookUpEdit7
            // 
            this.RepositoryItemLookUpEdit7.AutoHeight = false;
            this.RepositoryItemLookUpEdit7.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RepositoryItemLookUpEdit7.DisplayMember = "description";
            this.RepositoryItemLookUpEdit7.Name = "RepositoryItemLookUpEdit7";
            this.RepositoryItemLookUpEdit7.NullText = "";
            this.RepositoryItemLookUpEdit7.ValueMember = "ID";
            // 
            // GridColumn28
            // 
            this.GridColumn28.Caption = "Credit";
            this.GridColumn28.FieldName = "CreditYN";
            this.GridColumn28.Name = "GridColumn28";
            this.GridColumn28.Visible = true;
            this.GridColumn28.VisibleIndex = 18;
            // 
            // RepositoryItemCheckEdit1
            // 
            this.RepositoryItemCheckEdit1.AutoHeight = false;
            this.RepositoryItemCheckEdit1.Name = "RepositoryItemCheckEdit1";
            this.RepositoryItemCheckEdit1.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // DataView3
            // 
            this.DataView3.AllowEdit = false;
            this.DataView3.AllowNew = false;
            this.DataView3.Sort = "ProductCode";
            this.DataView3.Table = this.dsInventory1.Inventory;
            // 
            // DataView8
            // 
            this.DataView8.Table = this.dsAccount1.TaxData;
            // 
            // dsAccount1
            // 
            this.dsAccount1.DataSetName = "dsAccount";
            this.dsAccount1.Locale = new System.Globalization.CultureInfo("en-AU");
            this.dsAccount1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // DataView17
            // 
            this.DataView17.AllowNew = false;
            this.DataView17.Table = this.dsInventory1.InventorySerial;
            // 
            // DataView10
            // 
            this.DataView10.Sort = "BalanceAmount";
            this.DataView10.Table = this.dsInventory1.Sales1;
            // 
            // DataView11
            // 
            this.DataView11.AllowDelete = false;
            this.DataView11.AllowEdit = false;
            this.DataView11.Sort = "ProductCode";
            this.DataView11.Table = this.dsInventory1.InventoryR;
            // 
            // DataView9
            // 
            this.DataView9.AllowDelete = false;
            this.DataView9.AllowEdit = false;
            this.DataView9.AllowNew = false;
            this.DataView9.RowFilter = "TypeID = 1";
            this.DataView9.Sort = "ID";
            this.DataView9.Table = this.DsCommon1.MiscTable;
            // 
            // DataView13
            // 
            this.DataView13.AllowDelete = false;
            this.DataView13.AllowEdit = false;
            this.DataView13.AllowNew = false;
            this.DataView13.RowFilter = "TypeID = 2";
            this.DataView13.Sort = "ID";
            this.DataView13.Table = this.DsCommon1.MiscTable;
            // 
            // DataView14
            // 
            this.DataView14.AllowDelete = false;
            this.DataView14.AllowEdit = false;
            this.DataView14.AllowNew = false;
            this.DataView14.Table = this.DsCommon1.TaxTable;
            // 
            // DataView18
            // 
            this.DataView18.AllowDelete = false;
            this.DataView18.AllowNew = false;
            this.DataView18.Table = this.dsInventory1.SalesDetail1;
            // 
            // DataView12
            // 
            this.DataView12.Sort = "description";
            this.DataView12.Table = this.DsCommon1.ReportSum;
            // 
            // GridControl8
            // 
            this.GridControl8.DataSource = this.DataView6;
            this.GridControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridControl8.Location = new System.Drawing.Point(0, 0);
            this.GridControl8.MainView = this.GridView8;
            this.GridControl8.Name = "GridControl8";
            this.GridControl8.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.RepositoryItemCheckEdit2,
            this.CboLookUpEdit8,
            this.CboLookUpEdit4,
            this.CboLookUpEdit9,
            this.CboLookUpEdit5,
            this.CboLookUpEdit7});
            this.GridControl8.Size = new System.Drawing.Size(764, 378);
            this.GridControl8.TabIndex = 0;
            this.GridControl8.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridView8});
            // 
            // GridView8
            // 
            this.GridView8.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GridColumn1s,
            this.GridColumn2,
            this.GridColumn3,
            this.GridColumn4,
            this.GridColumn5,
            this.GridColumn6,
            this.GridColumn7,
            this.GridColumn8,
            this.GridColumn9,
            this.GridColumn30,
            this.GridColumn31,
            this.GridColumn32,
            this.GridColumn33,
            this.GridColumn34,
            this.GridColumn35,
            this.GridColumn36,
            this.GridColumn37,
            this.GridColumn38,
            this.GridColumn39,
            this.GridColumn40,
            this.GridColumn41,
            this.GridColumn42,
            this.GridColumn43});
            this.GridView8.GridControl = this.GridControl8;
            this.GridView8.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "AmountNoTax", this.GridColumn4, "{0:n2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TaxTotal", this.GridColumn5, "{0:n2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Quantity", this.GridColumn6, "{0:n2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Balance", this.GridColumn7, "{0:n2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Amount", this.GridColumn8, "Total Invoice = {0}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SettledAmount", this.GridColumn42, "{0:n2}")});
            this.GridView8.Name = "GridView8";
            // 
            // GridColumn1s
            // 
            this.GridColumn1s.Caption = "Settle";
            this.GridColumn1s.ColumnEdit = this.RepositoryItemCheckEdit2;
            this.GridColumn1s.FieldName = "SettleYN";
            this.GridColumn1s.Name = "GridColumn1s";
            this.GridColumn1s.Visible = true;
            this.GridColumn1s.VisibleIndex = 0;
            // 
            // GridColumn2
            // 
            this.GridColumn2.Caption = "Code";
            this.GridColumn2.FieldName = "ProductCode";
            this.GridColumn2.Name = "GridColumn2";
            this.GridColumn2.Visible = true;
            this.GridColumn2.VisibleIndex = 1;
            // 
            // GridColumn3
            // 
            this.GridColumn3.Caption = "Description";
            this.GridColumn3.FieldName = "description";
            this.GridColumn3.Name = "GridColumn3";
            this.GridColumn3.Visible = true;
            this.GridColumn3.VisibleIndex = 2;
            // 
            // GridColumn4
            // 
            this.GridColumn4.Caption = "Amount (No Tax)";
            this.GridColumn4.DisplayFormat.FormatString = "n2";
            this.GridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GridColumn4.FieldName = "AmountNoTax";
            this.GridColumn4.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.GridColumn4.Name = "GridColumn4";
            this.GridColumn4.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "AmountNoTax", "{0:n2}")});
            this.GridColumn4.Visible = true;
            this.GridColumn4.VisibleIndex = 3;
            // 
            // GridColumn5
            // 
            this.GridColumn5.Caption = "Tax";
            this.GridColumn5.DisplayFormat.FormatString = "n2";
            this.GridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GridColumn5.FieldName = "TaxTotal";
            this.GridColumn5.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.GridColumn5.Name = "GridColumn5";
            this.GridColumn5.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TaxTotal", "{0:n2}")});
            this.GridColumn5.Visible = true;
            this.GridColumn5.VisibleIndex = 4;
            // 
            // GridColumn6
            // 
            this.GridColumn6.Caption = "Qty";
            this.GridColumn6.DisplayFormat.FormatString = "n2";
            this.GridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GridColumn6.FieldName = "Quantity";
            this.GridColumn6.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.GridColumn6.Name = "GridColumn6";
            this.GridColumn6.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Quantity", "{0:n2}")});
            this.GridColumn6.Visible = true;
            this.GridColumn6.VisibleIndex = 5;
            // 
            // GridColumn7
            // 
            this.GridColumn7.Caption = "Balance";
            this.GridColumn7.DisplayFormat.FormatString = "n2";
            this.GridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GridColumn7.FieldName = "Balance";
            this.GridColumn7.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.GridColumn7.Name = "GridColumn7";
            this.GridColumn7.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Balance", "{0:n2}")});
            this.GridColumn7.Visible = true;
            this.GridColumn7.VisibleIndex = 6;
            // 
            // GridColumn8
            // 
            this.GridColumn8.Caption = "Amount";
            this.GridColumn8.DisplayFormat.FormatString = "#,##0.00";
            this.GridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GridColumn8.FieldName = "Amount";
            this.GridColumn8.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.GridColumn8.Name = "GridColumn8";
            this.GridColumn8.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Amount", "Total Invoice = {0}")});
            this.GridColumn8.Visible = true;
            this.GridColumn8.VisibleIndex = 7;
            // 
            // GridColumn9
            // 
            this.GridColumn9.Caption = "Customer";
            this.GridColumn9.FieldName = "Customer";
            this.GridColumn9.Name = "GridColumn9";
            this.GridColumn9.Visible = true;
            this.GridColumn9.VisibleIndex = 8;
            // 
            // GridColumn30
            // 
            this.GridColumn30.Caption = "CN No.";
            this.GridColumn30.FieldName = "CNNo";
            this.GridColumn30.Name = "GridColumn30";
            this.GridColumn30.Visible = true;
            this.GridColumn30.VisibleIndex = 9;
            // 
            // GridColumn31
            // 
            this.GridColumn31.Caption = "Balance Amount";
            this.GridColumn31.FieldName = "BalanceAmount";
            this.GridColumn31.Name = "GridColumn31";
            this.GridColumn31.Visible = true;
            this.GridColumn31.VisibleIndex = 10;
            // 
            // GridColumn32
            // 
            this.GridColumn32.Caption = "CN Date";
            this.GridColumn32.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.GridColumn32.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.GridColumn32.FieldName = "CNDate";
            this.GridColumn32.Name = "GridColumn32";
            this.GridColumn32.Visible = true;
            this.GridColumn32.VisibleIndex = 11;
            // 
            // GridColumn33
            // 
            this.GridColumn33.Caption = "Product";
            this.GridColumn33.ColumnEdit = this.CboLookUpEdit8;
            this.GridColumn33.FieldName = "ProductID";
            this.GridColumn33.Name = "GridColumn33";
            this.GridColumn33.Visible = true;
            this.GridColumn33.VisibleIndex = 12;
            // 
            // GridColumn34
            // 
            this.GridColumn34.Caption = "Tax 4";
            this.GridColumn34.ColumnEdit = this.CboLookUpEdit4;
            this.GridColumn34.FieldName = "TaxID4";
            this.GridColumn34.Name = "GridColumn34";
            this.GridColumn34.Visible = true;
            this.GridColumn34.VisibleIndex = 13;
            // 
            // GridColumn35
            // 
            this.GridColumn35.Caption = "Last Edit";
            this.GridColumn35.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.GridColumn35.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.GridColumn35.FieldName = "ModifiedDate";
            this.GridColumn35.Name = "GridColumn35";
            // 
            // GridColumn36
            // 
            this.GridColumn36.Caption = "Reason";
            this.GridColumn36.FieldName = "Reason";
            this.GridColumn36.Name = "GridColumn36";
            // 
            // GridColumn37
            // 
            this.GridColumn37.Caption = "Warehouse";
            this.GridColumn37.ColumnEdit = this.CboLookUpEdit5;
            this.GridColumn37.FieldName = "WarehouseID";
            this.GridColumn37.Name = "GridColumn37";
            this.GridColumn37.Visible = true;
            this.GridColumn37.VisibleIndex = 14;
            // 
            // GridColumn38
            // 
            this.GridColumn38.Caption = "Salesman";
            this.GridColumn38.ColumnEdit = this.CboLookUpEdit7;
            this.GridColumn38.FieldName = "SalesmanID";
            this.GridColumn38.Name = "GridColumn38";
            this.GridColumn38.Visible = true;
            this.GridColumn38.VisibleIndex = 15;
            // 
            // GridColumn39
            // 
            this.GridColumn39.Caption = "Remark";
            this.GridColumn39.FieldName = "Remark";
            this.GridColumn39.Name = "GridColumn39";
            // 
            // GridColumn40
            // 
            this.GridColumn40.Caption = "Status";
            this.GridColumn40.ColumnEdit = this.CboLookUpEdit9;
            this.GridColumn40.FieldName = "StatusID";
            this.GridColumn40.Name = "GridColumn40";
            // 
            // GridColumn41
            // 
            this.GridColumn41.Caption = "Source Doc";
            this.GridColumn41.FieldName = "SourceDocNo";
            this.GridColumn41.Name = "GridColumn41";
            this.GridColumn41.Visible = true;
            this.GridColumn41.VisibleIndex = 16;
            // 
            // GridColumn42
            // 
            this.GridColumn42.Caption = "Settled";
            this.GridColumn42.DisplayFormat.FormatString = "n2";
            this.GridColumn42.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GridColumn42.FieldName = "SettledAmount";
            this.GridColumn42.Name = "GridColumn42";
            this.GridColumn42.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SettledAmount", "{0:n2}")});
            // 
            // GridColumn43
            // 
            this.GridColumn43.Caption = "Credit";
            this.GridColumn43.FieldName = "CreditYN";
            this.GridColumn43.Name = "GridColumn43";
            this.GridColumn43.Visible = true;
            this.GridColumn43.VisibleIndex = 17;
            // 
            // RepositoryItemCheckEdit2
            // 
            this.RepositoryItemCheckEdit2.AutoHeight = false;
            this.RepositoryItemCheckEdit2.Name = "RepositoryItemCheckEdit2";
            this.RepositoryItemCheckEdit2.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // CboLookUpEdit8
            // 
            this.CboLookUpEdit8.AutoHeight = false;
            this.CboLookUpEdit8.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CboLookUpEdit8.DisplayMember = "description";
            this.CboLookUpEdit8.Name = "CboLookUpEdit8";
            this.CboLookUpEdit8.NullText = "";
            this.CboLookUpEdit8.ValueMember = "ID";
            // 
            // CboLookUpEdit4
            // 
            this.CboLookUpEdit4.AutoHeight = false;
            this.CboLookUpEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CboLookUpEdit4.DisplayMember = "description";
            this.CboLookUpEdit4.Name = "CboLookUpEdit4";
            this.CboLookUpEdit4.NullText = "";
            this.CboLookUpEdit4.ValueMember = "ID";
            // 
            // CboLookUpEdit9
            // 
            this.CboLookUpEdit9.AutoHeight = false;
            this.CboLookUpEdit9.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CboLookUpEdit9.DisplayMember = "description";
            this.CboLookUpEdit9.Name = "CboLookUpEdit9";
            this.CboLookUpEdit9.NullText = "";
            this.CboLookUpEdit9.ValueMember = "ID";
            // 
            // CboLookUpEdit5
            // 
            this.CboLookUpEdit5.AutoHeight = false;
            this.CboLookUpEdit5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CboLookUpEdit5.DisplayMember = "description";
            this.CboLookUpEdit5.Name = "CboLookUpEdit5";
            this.CboLookUpEdit5.NullText = "";
            this.CboLookUpEdit5.ValueMember = "ID";
            // 
            // CboLookUpEdit7
            // 
            this.CboLookUpEdit7.AutoHeight = false;
            this.CboLookUpEdit7.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CboLookUpEdit7.DisplayMember = "description";
            this.CboLookUpEdit7.Name = "CboLookUpEdit7";
            this.CboLookUpEdit7.NullText = "";
            this.CboLookUpEdit7.ValueMember = "ID";
            // 
            // FrmSalesInvoiceOS
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(772, 457);
            this.Controls.Add(this.TabControl1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.HelpProvider1.SetHelpKeyword(this, "10927");
            this.HelpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$Icon")));
            this.Name = "FrmSalesInvoiceOS";
            this.HelpProvider1.SetShowHelp(this, true);
            this.Tag = "MasterR";
            this.Text = "Sales Credit Note";
            this.Activated += new System.EventHandler(this.FrmSalesInvoiceOS_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmSalesInvoiceOS_Closing);
            this.Load += new System.EventHandler(this.FrmSalesInvoiceOS_Load);
            this.Shown += new System.EventHandler(this.FrmSalesInvoiceOS_Shown);
            this.ResizeEnd += new System.EventHandler(this.FrmSalesInvoiceOS_EndResize);
            this.BackColorChanged += new System.EventHandler(this.FrmSalesInvoiceOS_BackColorChanged);
            this.Enter += new System.EventHandler(this.FrmSalesInvoiceOS_Activated);
            this.Move += new System.EventHandler(this.FrmSalesInvoiceOS_Move);
            ((System.ComponentModel.ISupportInitialize)(this.GridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Repo_COL_OS_ID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataView2)).EndInit();
            this.TabControl1.ResumeLayout(false);
            this.TabPage1.ResumeLayout(false);
            this.PanelDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).EndInit();
            this.splitContainerControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl4)).EndInit();
            this.splitContainerControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.XtraTabControl2)).EndInit();
            this.XtraTabControl2.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Decimal2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEdit20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEdit13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEdit14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Decimal5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Decimal6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Decimal21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnitPriceMask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEdit5.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Decimal10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonEdit5)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView2_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemLookUpEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemLookUpEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemLookUpEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemLookUpEdit6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEdit4.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonEdit7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEdit25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextQuantityBac)).EndInit();
            this.TabPage2.ResumeLayout(false);
            this.TabPage2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.GroupBox5.ResumeLayout(false);
            this.GroupBox5.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DsCommon1)).EndInit();
            this.TabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainerControl1)).EndInit();
            this.SplitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataView6)).EndInit();
            this.TabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Tabcontrol3)).EndInit();
            this.Tabcontrol3.ResumeLayout(false);
            this.xtraTabPage3.ResumeLayout(false);
            this.XtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridControl9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataView16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemLookUpEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemLookUpEdit8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemLookUpEdit9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemLookUpEdit7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataView8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsAccount1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataView17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataView10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataView11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataView9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataView13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataView14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataView18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataView12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridControl8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboLookUpEdit8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboLookUpEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboLookUpEdit9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboLookUpEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboLookUpEdit7)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
