using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections.Generic;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils;
using Microsoft.Win32;

namespace LorveNia
{
    public partial class FrmBankDepositRT : MDIForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode e = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager g = new System.ComponentModel.ComponentResourceManager(typeof(FrmBankDepositRT));
            this.BankRGV = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.BankGrid = new DevExpress.XtraGrid.GridControl();
            this.dlBankTran = new System.Data.DataView();
            this.dsBankTemp = new dsBank();
            this.BankGV = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcTranNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTranDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCUS_CUSTOMERId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.iSalutationDesc = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gcTranAmt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcControlAccId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCreateDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcUserId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTransactionType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ipay = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gcState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dsAcc = new dsAccount();
            this.dvBankRTD = new System.Data.DataView();
            this.dsCommon = new dsCommon();
            this.dvBank = new System.Data.DataView();
            this.TabControl1 = new System.Windows.Forms.TabControl();
            this.TabPage1 = new System.Windows.Forms.TabPage();
            this.AccPanel1 = new AccPanel();
            this.glAccID_TranNoEditContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.PrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.JournalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.glAccID_TranNoEdit = new AccLookUpEdit();
            this.dvBankMaster = new System.Data.DataView();
            this.cboBNK_BANKID_From = new System.Windows.Forms.ComboBox();
            this.TranGrid = new DevExpress.XtraGrid.GridControl();
            this.Rbank_tran = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcAccID_TranNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTranDescRepo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TextTranDescEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gcAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFCAmount = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gcTaxOption = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TextAmount = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ITaxAuth = new AccLookUpEdit();
            this.dvBankSetup = new System.Data.DataView();
            this.TermEntLabel = new System.Windows.Forms.Label();
            this.comboBox12 = new System.Windows.Forms.ComboBox();
            this.chkLock = new System.Windows.Forms.CheckBox();
            this.cboTransactionType = new System.Windows.Forms.ComboBox();
            this.TermEntLabel2 = new System.Windows.Forms.Label();
            this.cboBNK_BANKID = new System.Windows.Forms.ComboBox();
            this.TextAddress_PAYMNT = new System.Windows.Forms.TextBox();
            this.TermEntLabel37 = new System.Windows.Forms.Label();
            this.TermEntLabel38 = new System.Windows.Forms.Label();
            this.TermEntLabel6 = new System.Windows.Forms.Label();
            this.searchDocNo = new System.Windows.Forms.Button();
            this.txtTransactionDate = new System.Windows.Forms.DateTimePicker();
            this.txtAmount_TRANBLR = new System.Windows.Forms.TextBox();
            this.TermEntLabel3 = new System.Windows.Forms.Label();
            this.TermEntLabel4 = new System.Windows.Forms.Label();
            this.cboBRC_BRANCHID = new System.Windows.Forms.ComboBox();
            this.dtBNK_DATE = new System.Windows.Forms.DateTimePicker();
            this.TermEntLabel5 = new System.Windows.Forms.Label();
            this.TermEntLabel7 = new System.Windows.Forms.Label();
            this.TextBox1 = new System.Windows.Forms.TextBox();
            this.TermEntLabel36 = new System.Windows.Forms.Label();
            this.txtVoucherNo_PAYMNT = new System.Windows.Forms.ComboBox();
            this.chkTax = new System.Windows.Forms.CheckBox();
            this.TextBox36 = new System.Windows.Forms.TextBox();
            this.TermEntLabel39 = new System.Windows.Forms.Label();
            this.TabPage2 = new System.Windows.Forms.TabPage();
            this.SplitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.enddt = new System.Windows.Forms.DateTimePicker();
            this.btnSearch = new System.Windows.Forms.Button();
            this.TermEntLabel29 = new System.Windows.Forms.Label();
            this.TermEntLabel30 = new System.Windows.Forms.Label();
            this.StartDate = new System.Windows.Forms.DateTimePicker();
            this.dvCustomer = new System.Data.DataView();
            this.dsInventory = new dsInventory();
            this.dvTaxTable = new System.Data.DataView();
            this.DataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.HelpProvider1 = new System.Windows.Forms.HelpProvider();
            this.PrintPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.dvReportTemplate = new System.Data.DataView();
            this.dvMiscTable = new System.Data.DataView();
            this.dvGLTran = new System.Data.DataView();
            this.dvSOReport = new System.Data.DataView();
            ((System.ComponentModel.ISupportInitialize)(this.BankRGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BankGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlBankTran)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsBankTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BankGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iSalutationDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsAcc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvBankRTD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCommon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvBank)).BeginInit();
            this.TabControl1.SuspendLayout();
            this.TabPage1.SuspendLayout();
            this.AccPanel1.SuspendLayout();
            this.glAccID_TranNoEditContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.glAccID_TranNoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvBankMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TranGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Rbank_tran)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextTranDescEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colFCAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ITaxAuth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvBankSetup)).BeginInit();
            this.TabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainerControl1)).BeginInit();
            this.SplitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvTaxTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvReportTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvMiscTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvGLTran)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvSOReport)).BeginInit();
            this.SuspendLayout();
            // 
            // BankRGV
            // 
            this.BankRGV.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GridColumn25,
            this.GridColumn26,
            this.GridColumn27});
            this.BankRGV.GridControl = this.BankGrid;
            this.BankRGV.Name = "Rbank_tran_reference";
            this.BankRGV.OptionsBehavior.Editable = false;
            this.BankRGV.OptionsView.ShowGroupPanel = false;
            // 
            // GridColumn25
            // 
            this.GridColumn25.Caption = "DocuDate";
            this.GridColumn25.FieldName = "DocuDate";
            this.GridColumn25.Name = "DocuDate";
            this.GridColumn25.Visible = true;
            this.GridColumn25.VisibleIndex = 0;
            // 
            // GridColumn26
            // 
            this.GridColumn26.Caption = "ReferenceCode";
            this.GridColumn26.FieldName = "Description";
            this.GridColumn26.Name = "ReferenceCode";
            this.GridColumn26.Visible = true;
            this.GridColumn26.VisibleIndex = 1;
            this.GridColumn26.Width = 250;
            // 
            // GridColumn27
            // 
            this.GridColumn27.Caption = "Amount";
            this.GridColumn27.DisplayFormat.FormatString = "###,###,###,##0.00";
            this.GridColumn27.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GridColumn27.FieldName = "Amount_TRAN";
            this.GridColumn27.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.GridColumn27.Name = "Amount";
            this.GridColumn27.Visible = true;
            this.GridColumn27.VisibleIndex = 2;
            // 
            // BankGrid
            // 
            this.BankGrid.DataSource = this.dlBankTran;
            this.BankGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            e.LevelTemplate = this.BankRGV;
            e.RelationName = "BankTransaction_BankReference";
            this.BankGrid.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            e});
            this.BankGrid.Location = new System.Drawing.Point(0, 0);
            this.BankGrid.MainView = this.BankGV;
            this.BankGrid.Name = "Rreceiptlist";
            this.BankGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.iSalutationDesc,
            this.ipay});
            this.BankGrid.Size = new System.Drawing.Size(754, 381);
            this.BankGrid.TabIndex = 0;
            this.BankGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.BankGV,
            this.BankRGV});
            // 
            // dlBankTran
            // 
            this.dlBankTran.Table = this.dsBankTemp.BankR1;
            // 
            // dsBankTemp
            // 
            this.dsBankTemp.DataSetName = "dsBankTemp";
            this.dsBankTemp.Locale = new System.Globalization.CultureInfo("en-AU");
            this.dsBankTemp.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // BankGV
            // 
            this.BankGV.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcTranNo,
            this.gcTranDate,
            this.gcDescription,
            this.gcCUS_CUSTOMERId,
            this.gcTranAmt,
            this.gcControlAccId,
            this.gcCreateDate,
            this.gcUserId,
            this.gcTransactionType,
            this.gcState});
            this.BankGV.GridControl = this.BankGrid;
            this.BankGV.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Amount_TRANBL", this.gcTranAmt, "###,###,###,##0.00")});
            this.BankGV.Name = "ReceiptTran";
            this.BankGV.OptionsBehavior.Editable = false;
            this.BankGV.OptionsDetail.ShowDetailTabs = false;
            // (no such handler) this.BankGV.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.BankMasterGV_PopupMenuShowing);
            // 
            // gcTranNo
            // 
            this.gcTranNo.Caption = "Tran #";
            this.gcTranNo.FieldName = "TransactionNumber";
            this.gcTranNo.Name = "Tran #";
            this.gcTranNo.Visible = true;
            this.gcTranNo.VisibleIndex = 0;
            // 
            // gcTranDate
            // 
            this.gcTranDate.Caption = "Tran Date";
            this.gcTranDate.DisplayFormat.FormatString = "d/M/yyyy";
            this.gcTranDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gcTranDate.FieldName = "TransactionDate";
            this.gcTranDate.Name = "Tran Date";
            this.gcTranDate.Visible = true;
            this.gcTranDate.VisibleIndex = 1;
            // 
            // gcDescription
            // 
            this.gcDescription.Caption = "Description";
            this.gcDescription.FieldName = "Description";
            this.gcDescription.Name = "Description";
            this.gcDescription.Visible = true;
            this.gcDescription.VisibleIndex = 2;
            // 
            // gcCUS_CUSTOMERId
            // 
            this.gcCUS_CUSTOMERId.Caption = "Customer #";
            this.gcCUS_CUSTOMERId.ColumnEdit = this.iSalutationDesc;
            this.gcCUS_CUSTOMERId.FieldName = "CUS_CUSTOMERId";
            this.gcCUS_CUSTOMERId.Name = "Customer #";
            this.gcCUS_CUSTOMERId.Visible = true;
            this.gcCUS_CUSTOMERId.VisibleIndex = 3;
            // 
            // iSalutationDesc
            // 
            this.iSalutationDesc.AutoHeight = false;
            this.iSalutationDesc.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.iSalutationDesc.DisplayMember = "Description";
            this.iSalutationDesc.Name = "iSalutationDesc";
            this.iSalutationDesc.NullText = "";
            this.iSalutationDesc.ValueMember = "GLAccID";
            // 
            // gcTranAmt
            // 
            this.gcTranAmt.Caption = "Amount";
            this.gcTranAmt.DisplayFormat.FormatString = "###,###,###,##0.00";
            this.gcTranAmt.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcTranAmt.FieldName = "Amount_TRANBL";
            this.gcTranAmt.GroupFormat.FormatString = "###,###,###,##0.00";
            this.gcTranAmt.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcTranAmt.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gcTranAmt.Name = "Amount";
            this.gcTranAmt.Visible = true;
            this.gcTranAmt.VisibleIndex = 4;
            // 
            // gcControlAccId
            // 
            this.gcControlAccId.Caption = "Acc #";
            this.gcControlAccId.FieldName = "Amount_TRANBLR";
            this.gcControlAccId.Name = "Acc #";
            this.gcControlAccId.Visible = true;
            this.gcControlAccId.VisibleIndex = 5;
            // 
            // gcCreateDate
            // 
            this.gcCreateDate.Caption = "Post Date";
            this.gcCreateDate.DisplayFormat.FormatString = "d/M/yyyy";
            this.gcCreateDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gcCreateDate.FieldName = "CreateDate";
            this.gcCreateDate.Name = "Post Date";
            this.gcCreateDate.Visible = true;
            this.gcCreateDate.VisibleIndex = 6;
            // 
            // gcUserId
            // 
            this.gcUserId.Caption = "User Code";
            this.gcUserId.FieldName = "UserId";
            this.gcUserId.Name = "User Code";
            this.gcUserId.Visible = true;
            this.gcUserId.VisibleIndex = 7;
            // 
            // gcTransactionType
            // 
            this.gcTransactionType.Caption = "Transaction Type";
            this.gcTransactionType.ColumnEdit = this.ipay;
            this.gcTransactionType.FieldName = "BT_TYPEID";
            this.gcTransactionType.Name = "Transaction Type";
            this.gcTransactionType.Visible = true;
            this.gcTransactionType.VisibleIndex = 8;
            // 
            // ipay
            // 
            this.ipay.AutoHeight = false;
            this.ipay.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ipay.DisplayMember = "Description";
            this.ipay.Name = "ipay";
            this.ipay.NullText = "";
            this.ipay.ValueMember = "GLAccID";
            // 
            // gcState
            // 
            this.gcState.Caption = "FC Amount";
            this.gcState.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcState.FieldName = "AccumulatedDepr_AmtHC";
            this.gcState.Name = "FC Amount";
            this.gcState.Visible = true;
            this.gcState.VisibleIndex = 9;
            // 
            // dsAcc
            // 
            this.dsAcc.DataSetName = "dsAccount";
            this.dsAcc.Locale = new System.Globalization.CultureInfo("en-AU");
            this.dsAcc.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dvBankRTD
            // 
            this.dvBankRTD.Table = this.dsCommon.BankDetail;
            // 
            // dsCommon
            // 
            this.dsCommon.DataSetName = "dsCommon";
            this.dsCommon.Locale = new System.Globalization.CultureInfo("en-AU");
            this.dsCommon.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dvBank
            // 
            this.dvBank.Table = this.dsCommon.Bank;
            // 
            // TabControl1
            // 
            this.TabControl1.Controls.Add(this.TabPage1);
            this.TabControl1.Controls.Add(this.TabPage2);
            this.TabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControl1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.TabControl1.Location = new System.Drawing.Point(0, 0);
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.SelectedIndex = 0;
            this.TabControl1.Size = new System.Drawing.Size(762, 467);
            this.TabControl1.TabIndex = 0;
            this.TabControl1.TabStop = false;
            // (no such handler) this.TabControl1.Click += new System.EventHandler(this.TabControl1_Click);
            // (no such handler) this.TabControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TabControl1_KeyDown);
            // 
            // TabPage1
            // 
            this.TabPage1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.TabPage1.Controls.Add(this.AccPanel1);
            this.TabPage1.Location = new System.Drawing.Point(4, 27);
            this.TabPage1.Name = "General";
            this.TabPage1.Size = new System.Drawing.Size(754, 436);
            this.TabPage1.TabIndex = 0;
            this.TabPage1.Text = "General";
            // 
            // AccPanel1
            // 
            this.AccPanel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.AccPanel1.ContextMenuStrip = this.glAccID_TranNoEditContextMenuStrip;
            this.AccPanel1.Controls.Add(this.glAccID_TranNoEdit);
            this.AccPanel1.Controls.Add(this.cboBNK_BANKID_From);
            this.AccPanel1.Controls.Add(this.TranGrid);
            this.AccPanel1.Controls.Add(this.ITaxAuth);
            this.AccPanel1.Controls.Add(this.TermEntLabel);
            this.AccPanel1.Controls.Add(this.comboBox12);
            this.AccPanel1.Controls.Add(this.chkLock);
            this.AccPanel1.Controls.Add(this.cboTransactionType);
            this.AccPanel1.Controls.Add(this.TermEntLabel2);
            this.AccPanel1.Controls.Add(this.cboBNK_BANKID);
            this.AccPanel1.Controls.Add(this.TextAddress_PAYMNT);
            this.AccPanel1.Controls.Add(this.TermEntLabel37);
            this.AccPanel1.Controls.Add(this.TermEntLabel38);
            this.AccPanel1.Controls.Add(this.TermEntLabel6);
            this.AccPanel1.Controls.Add(this.searchDocNo);
            this.AccPanel1.Controls.Add(this.txtTransactionDate);
            this.AccPanel1.Controls.Add(this.txtAmount_TRANBLR);
            this.AccPanel1.Controls.Add(this.TermEntLabel3);
            this.AccPanel1.Controls.Add(this.TermEntLabel4);
            this.AccPanel1.Controls.Add(this.cboBRC_BRANCHID);
            this.AccPanel1.Controls.Add(this.dtBNK_DATE);
            this.AccPanel1.Controls.Add(this.TermEntLabel5);
            this.AccPanel1.Controls.Add(this.TermEntLabel7);
            this.AccPanel1.Controls.Add(this.TextBox1);
            this.AccPanel1.Controls.Add(this.TermEntLabel36);
            this.AccPanel1.Controls.Add(this.txtVoucherNo_PAYMNT);
            this.AccPanel1.Controls.Add(this.chkTax);
            this.AccPanel1.Controls.Add(this.TextBox36);
            this.AccPanel1.Controls.Add(this.TermEntLabel39);
            this.AccPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AccPanel1.Location = new System.Drawing.Point(0, 0);
            this.AccPanel1.Name = "AccPanel1";
            this.AccPanel1.Size = new System.Drawing.Size(754, 436);
            this.AccPanel1.TabIndex = 30;
            // (no such handler) this.AccPanel1.Click += new System.EventHandler(this.TabControl1_Click);
            // 
            // glAccID_TranNoEditContextMenuStrip
            // 
            this.glAccID_TranNoEditContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PrintToolStripMenuItem,
            this.JournalToolStripMenuItem});
            this.glAccID_TranNoEditContextMenuStrip.Name = "glAccID_TranNoEditContextMenuStrip";
            this.glAccID_TranNoEditContextMenuStrip.Size = new System.Drawing.Size(227, 74);
            // 
            // PrintToolStripMenuItem
            // 
            this.PrintToolStripMenuItem.Name = "PrintToolStripMenuItem";
            this.PrintToolStripMenuItem.Size = new System.Drawing.Size(226, 24);
            this.PrintToolStripMenuItem.Text = "Copy";
            // (no such handler) this.PrintToolStripMenuItem.Click += new System.EventHandler(this.PrintToolStripMenuItem_Click);
            // 
            // JournalToolStripMenuItem
            // 
            this.JournalToolStripMenuItem.Name = "JournalToolStripMenuItem";
            this.JournalToolStripMenuItem.Size = new System.Drawing.Size(226, 24);
            this.JournalToolStripMenuItem.Text = "Journal";
            // (no such handler) this.JournalToolStripMenuItem.Click += new System.EventHandler(this.JournalToolStripMenuItem_Click);
            // 
            // glAccID_TranNoEdit
            // 
            this.glAccID_TranNoEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dvBank, "ControlAccId", true));
            this.glAccID_TranNoEdit.Location = new System.Drawing.Point(146, 125);
            this.glAccID_TranNoEdit.Name = "glAccID_TranNoEdit";
            this.glAccID_TranNoEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.glAccID_TranNoEdit.Properties.AutoHeight = false;
            this.glAccID_TranNoEdit.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.glAccID_TranNoEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.glAccID_TranNoEdit.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.glAccID_TranNoEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GLAccID", 50, "GLAccID"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 200, "Description")});
            this.glAccID_TranNoEdit.Properties.DataSource = this.dvBankMaster;
            this.glAccID_TranNoEdit.Properties.DisplayMember = "GLAccID";
            this.glAccID_TranNoEdit.Properties.NullText = "";
            this.glAccID_TranNoEdit.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
            this.glAccID_TranNoEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.glAccID_TranNoEdit.Properties.ValueMember = "GLAccID";
            this.glAccID_TranNoEdit.Size = new System.Drawing.Size(167, 24);
            this.glAccID_TranNoEdit.TabIndex = 5;
            // (no such handler) this.glAccID_TranNoEdit.EditValueChanged += new System.EventHandler(this.TextBox1_TextChanged);
            // (no such handler) this.glAccID_TranNoEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtVendorCode_KeyDown);
            // (no such handler) this.glAccID_TranNoEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DataCombo31_KeyPress);
            // (no such handler) this.glAccID_TranNoEdit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox1_MouseDown);
            // 
            // dvBankMaster
            // 
            this.dvBankMaster.AllowDelete = false;
            this.dvBankMaster.AllowEdit = false;
            this.dvBankMaster.AllowNew = false;
            this.dvBankMaster.RowFilter = "BNK_BANKID <> \'\'";
            this.dvBankMaster.Sort = "GLAccID";
            this.dvBankMaster.Table = this.dsAcc.AccInformation;
            // 
            // cboBNK_BANKID_From
            // 
            this.cboBNK_BANKID_From.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvBank, "BNK_BANKID", true));
            this.cboBNK_BANKID_From.DisplayMember = "Description";
            this.cboBNK_BANKID_From.DropDownWidth = 250;
            this.cboBNK_BANKID_From.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cboBNK_BANKID_From.Location = new System.Drawing.Point(187, 395);
            this.cboBNK_BANKID_From.Name = "cboBNK_BANKID_From";
            this.cboBNK_BANKID_From.Size = new System.Drawing.Size(144, 26);
            this.cboBNK_BANKID_From.TabIndex = 122;
            this.cboBNK_BANKID_From.TabStop = false;
            this.cboBNK_BANKID_From.ValueMember = "GLAccID";
            // (no such handler) this.cboBNK_BANKID_From.SelectedIndexChanged += new System.EventHandler(this.TextBox1_TextChanged);
            // (no such handler) this.cboBNK_BANKID_From.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtVendorCode_KeyDown);
            // (no such handler) this.cboBNK_BANKID_From.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.BaseCurrency_KeyPress);
            // (no such handler) this.cboBNK_BANKID_From.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox1_MouseDown);
            // 
            // TranGrid
            // 
            this.TranGrid.DataSource = this.dvBankRTD;
            this.TranGrid.Location = new System.Drawing.Point(22, 186);
            this.TranGrid.MainView = this.Rbank_tran;
            this.TranGrid.Name = "gcTransaction";
            this.TranGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.TextTranDescEdit,
            this.TextAmount,
            this.colFCAmount});
            this.TranGrid.Size = new System.Drawing.Size(709, 203);
            this.TranGrid.TabIndex = 121;
            this.TranGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.Rbank_tran});
            // 
            // Rbank_tran
            // 
            this.Rbank_tran.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcAccID_TranNo,
            this.gcTranDescRepo,
            this.gcAmount,
            this.gcTaxOption});
            this.Rbank_tran.GridControl = this.TranGrid;
            this.Rbank_tran.Name = "Rbank_tran";
            this.Rbank_tran.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
            this.Rbank_tran.OptionsFilter.AllowFilterEditor = false;
            this.Rbank_tran.OptionsNavigation.EnterMoveNextColumn = true;
            this.Rbank_tran.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.Rbank_tran.OptionsView.RowAutoHeight = true;
            this.Rbank_tran.OptionsView.ShowFooter = true;
            this.Rbank_tran.OptionsView.ShowGroupPanel = false;
            // (no such handler) this.Rbank_tran.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.Rbank_tran_PopupMenuShowing);
            // 
            // gcAccID_TranNo
            // 
            this.gcAccID_TranNo.Caption = "Control Acc #";
            this.gcAccID_TranNo.FieldName = "TransactionNumber";
            this.gcAccID_TranNo.Name = "Control Acc #";
            this.gcAccID_TranNo.OptionsColumn.AllowEdit = false;
            this.gcAccID_TranNo.Visible = true;
            this.gcAccID_TranNo.VisibleIndex = 0;
            this.gcAccID_TranNo.Width = 108;
            // 
            // gcTranDescRepo
            // 
            this.gcTranDescRepo.Caption = "Description";
            this.gcTranDescRepo.ColumnEdit = this.TextTranDescEdit;
            this.gcTranDescRepo.FieldName = "Description";
            this.gcTranDescRepo.Name = "Description";
            this.gcTranDescRepo.Visible = true;
            this.gcTranDescRepo.VisibleIndex = 1;
            this.gcTranDescRepo.Width = 279;
            // 
            // TextTranDescEdit
            // 
            this.TextTranDescEdit.AutoHeight = false;
            this.TextTranDescEdit.Name = "TextTranDescEdit";
            // (no such handler) this.TextTranDescEdit.EditValueChanged += new System.EventHandler(this.TextTranDescEdit_EditValueChanged);
            // 
            // gcAmount
            // 
            this.gcAmount.Caption = "Amount";
            this.gcAmount.ColumnEdit = this.colFCAmount;
            this.gcAmount.DisplayFormat.FormatString = "###,###,###,##0.00";
            this.gcAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcAmount.FieldName = "Amount_TRANBL";
            this.gcAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gcAmount.Name = "Amount";
            this.gcAmount.SummaryItem.DisplayFormat = "###,###,###,##0.00";
            this.gcAmount.SummaryItem.FieldName = "Amount_TRANBL";
            this.gcAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gcAmount.Visible = true;
            this.gcAmount.VisibleIndex = 2;
            this.gcAmount.Width = 107;
            // 
            // colFCAmount
            // 
            this.colFCAmount.AutoHeight = false;
            this.colFCAmount.Name = "colFCAmount";
            // (no such handler) this.colFCAmount.EditValueChanged += new System.EventHandler(this.TextTranDescEdit_EditValueChanged);
            // 
            // gcTaxOption
            // 
            this.gcTaxOption.Caption = "FC Amount";
            this.gcTaxOption.ColumnEdit = this.TextAmount;
            this.gcTaxOption.DisplayFormat.FormatString = "###,###,###,##0.00";
            this.gcTaxOption.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcTaxOption.FieldName = "Amount_TRAN";
            this.gcTaxOption.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gcTaxOption.Name = "FC Amount";
            this.gcTaxOption.SummaryItem.DisplayFormat = "###,###,###,##0.00";
            this.gcTaxOption.SummaryItem.FieldName = "Amount_TRAN";
            this.gcTaxOption.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gcTaxOption.Visible = true;
            this.gcTaxOption.VisibleIndex = 3;
            this.gcTaxOption.Width = 101;
            // 
            // TextAmount
            // 
            this.TextAmount.AutoHeight = false;
            this.TextAmount.Name = "TextAmount";
            // (no such handler) this.TextAmount.EditValueChanged += new System.EventHandler(this.TextTranDescEdit_EditValueChanged);
            // (no such handler) this.TextAmount.Leave += new System.EventHandler(this.TextAmount_Leave);
            // 
            // ITaxAuth
            // 
            this.ITaxAuth.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dvBank, "ControlAccId", true));
            this.ITaxAuth.EnterMoveNextControl = true;
            this.ITaxAuth.Location = new System.Drawing.Point(501, 11);
            this.ITaxAuth.Name = "ITaxAuth";
            this.ITaxAuth.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.ITaxAuth.Properties.AutoHeight = false;
            this.ITaxAuth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ITaxAuth.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.ITaxAuth.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ControlAccId", "ControlAccId", 75, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name", 175, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.ITaxAuth.Properties.DataSource = this.dvBankSetup;
            this.ITaxAuth.Properties.DisplayMember = "Name";
            this.ITaxAuth.Properties.DropDownRows = 10;
            this.ITaxAuth.Properties.NullText = "";
            this.ITaxAuth.Properties.PopupWidth = 400;
            this.ITaxAuth.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
            this.ITaxAuth.Properties.ShowFooter = false;
            this.ITaxAuth.Properties.SortColumnIndex = 1;
            this.ITaxAuth.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.ITaxAuth.Properties.ValueMember = "ControlAccId";
            this.ITaxAuth.Size = new System.Drawing.Size(230, 22);
            this.ITaxAuth.TabIndex = 1;
            // (no such handler) this.ITaxAuth.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.GridDocuMentCkb_Validating);
            // (no such handler) this.ITaxAuth.EditValueChanged += new System.EventHandler(this.TextBox36_Validating);
            // 
            // dvBankSetup
            // 
            this.dvBankSetup.Sort = "ControlAccId";
            this.dvBankSetup.Table = this.dsCommon.Customer;
            // 
            // TermEntLabel
            // 
            this.TermEntLabel.BackColor = System.Drawing.Color.Transparent;
            this.TermEntLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.TermEntLabel.Location = new System.Drawing.Point(8, 65);
            this.TermEntLabel.Name = "Customer #";
            this.TermEntLabel.Size = new System.Drawing.Size(132, 21);
            this.TermEntLabel.TabIndex = 120;
            this.TermEntLabel.Text = "Customer #";
            this.TermEntLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox12
            // 
            this.comboBox12.DisplayMember = "Description";
            this.comboBox12.DropDownWidth = 150;
            this.comboBox12.Location = new System.Drawing.Point(146, 65);
            this.comboBox12.Name = "cboCUS_CUSTOMERId";
            this.comboBox12.Size = new System.Drawing.Size(167, 26);
            this.comboBox12.TabIndex = 3;
            this.comboBox12.TabStop = false;
            this.comboBox12.Text = "cboCUS_CUSTOMERId";
            this.comboBox12.ValueMember = "GLAccID";
            // (no such handler) this.comboBox12.SelectedIndexChanged += new System.EventHandler(this.cboCUS_CUSTOMERId_SelectedIndexChanged);
            // (no such handler) this.comboBox12.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtVendorCode_KeyDown);
            // (no such handler) this.comboBox12.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.BaseCurrency_KeyPress);
            // (no such handler) this.comboBox12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox1_MouseDown);
            // 
            // chkLock
            // 
            this.chkLock.BackColor = System.Drawing.Color.Transparent;
            this.chkLock.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dvBank, "Opening", true));
            this.chkLock.ForeColor = System.Drawing.Color.Red;
            this.chkLock.Location = new System.Drawing.Point(639, 39);
            this.chkLock.Name = "Lock Record";
            this.chkLock.Size = new System.Drawing.Size(107, 20);
            this.chkLock.TabIndex = 0;
            this.chkLock.TabStop = false;
            this.chkLock.Text = "Lock Record";
            this.chkLock.UseVisualStyleBackColor = false;
            // (no such handler) this.chkLock.CheckedChanged += new System.EventHandler(this.chkFullyPaid_CheckedChanged);
            // (no such handler) this.chkLock.Enter += new System.EventHandler(this.chkFullyPaid_Enter);
            // (no such handler) this.chkLock.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DataCombo31_KeyPress);
            // (no such handler) this.chkLock.Leave += new System.EventHandler(this.chkFullyPaid_Leave);
            // (no such handler) this.chkLock.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkFullyPaid_MouseDown);
            // 
            // cboTransactionType
            // 
            this.cboTransactionType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvBank, "BT_TYPEID", true));
            this.cboTransactionType.DisplayMember = "Description";
            this.cboTransactionType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cboTransactionType.Location = new System.Drawing.Point(463, 395);
            this.cboTransactionType.Name = "cboTransactionType";
            this.cboTransactionType.Size = new System.Drawing.Size(154, 26);
            this.cboTransactionType.TabIndex = 0;
            this.cboTransactionType.TabStop = false;
            this.cboTransactionType.ValueMember = "GLAccID";
            // (no such handler) this.cboTransactionType.SelectedIndexChanged += new System.EventHandler(this.cboTransactionType_SelectedIndexChanged);
            // (no such handler) this.cboTransactionType.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboTransactionType_MouseDown);
            // 
            // TermEntLabel2
            // 
            this.TermEntLabel2.BackColor = System.Drawing.Color.Transparent;
            this.TermEntLabel2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.TermEntLabel2.Location = new System.Drawing.Point(338, 9);
            this.TermEntLabel2.Name = "Branch";
            this.TermEntLabel2.Size = new System.Drawing.Size(158, 20);
            this.TermEntLabel2.TabIndex = 65;
            this.TermEntLabel2.Text = "Branch";
            this.TermEntLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboBNK_BANKID
            // 
            this.cboBNK_BANKID.DisplayMember = "Description";
            this.cboBNK_BANKID.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cboBNK_BANKID.Location = new System.Drawing.Point(146, 93);
            this.cboBNK_BANKID.Name = "cboBNK_BANKID";
            this.cboBNK_BANKID.Size = new System.Drawing.Size(167, 26);
            this.cboBNK_BANKID.TabIndex = 4;
            this.cboBNK_BANKID.ValueMember = "GLAccID";
            // (no such handler) this.cboBNK_BANKID.SelectedIndexChanged += new System.EventHandler(this.TextBox1_TextChanged);
            // (no such handler) this.cboBNK_BANKID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtVendorCode_KeyDown);
            // (no such handler) this.cboBNK_BANKID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox1_MouseDown);
            // 
            // TextAddress_PAYMNT
            // 
            this.TextAddress_PAYMNT.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvBank, "Description", true));
            this.TextAddress_PAYMNT.Location = new System.Drawing.Point(501, 37);
            this.TextAddress_PAYMNT.Name = "TextAddress_PAYMNT";
            this.TextAddress_PAYMNT.Size = new System.Drawing.Size(125, 26);
            this.TextAddress_PAYMNT.TabIndex = 7;
            // (no such handler) this.TextAddress_PAYMNT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox8_KeyDown);
            // (no such handler) this.TextAddress_PAYMNT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox8_KeyPress);
            // 
            // TermEntLabel37
            // 
            this.TermEntLabel37.BackColor = System.Drawing.Color.Transparent;
            this.TermEntLabel37.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.TermEntLabel37.Location = new System.Drawing.Point(338, 96);
            this.TermEntLabel37.Name = "Cheque #";
            this.TermEntLabel37.Size = new System.Drawing.Size(158, 20);
            this.TermEntLabel37.TabIndex = 45;
            this.TermEntLabel37.Text = "Cheque #";
            this.TermEntLabel37.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TermEntLabel38
            // 
            this.TermEntLabel38.BackColor = System.Drawing.Color.Transparent;
            this.TermEntLabel38.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.TermEntLabel38.Location = new System.Drawing.Point(338, 65);
            this.TermEntLabel38.Name = "Bank";
            this.TermEntLabel38.Size = new System.Drawing.Size(158, 20);
            this.TermEntLabel38.TabIndex = 44;
            this.TermEntLabel38.Text = "Bank";
            this.TermEntLabel38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TermEntLabel6
            // 
            this.TermEntLabel6.BackColor = System.Drawing.Color.Transparent;
            this.TermEntLabel6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.TermEntLabel6.Location = new System.Drawing.Point(338, 38);
            this.TermEntLabel6.Name = "Contact Person";
            this.TermEntLabel6.Size = new System.Drawing.Size(158, 20);
            this.TermEntLabel6.TabIndex = 43;
            this.TermEntLabel6.Text = "Contact Person";
            this.TermEntLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // searchDocNo
            // 
            this.searchDocNo.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.searchDocNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.searchDocNo.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.searchDocNo.Image = ((System.Drawing.Image)(g.GetObject("searchDocNo.Image")));
            this.searchDocNo.Location = new System.Drawing.Point(702, 65);
            this.searchDocNo.Name = "searchDocNo";
            this.searchDocNo.Size = new System.Drawing.Size(29, 20);
            this.searchDocNo.TabIndex = 0;
            this.searchDocNo.TabStop = false;
            this.searchDocNo.UseVisualStyleBackColor = false;
            this.searchDocNo.Visible = false;
            // (no such handler) this.searchDocNo.Click += new System.EventHandler(this.Button2_Click);
            // 
            // txtTransactionDate
            // 
            this.txtTransactionDate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txtTransactionDate.Location = new System.Drawing.Point(501, 94);
            this.txtTransactionDate.Name = "txtTransactionDate";
            this.txtTransactionDate.Size = new System.Drawing.Size(186, 26);
            this.txtTransactionDate.TabIndex = 9;
            this.txtTransactionDate.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            // (no such handler) this.txtTransactionDate.ValueChanged += new System.EventHandler(this.TextBox1_TextChanged);
            // (no such handler) this.txtTransactionDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.QuantityShipped_KeyDown);
            // (no such handler) this.txtTransactionDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.BaseCurrency_KeyPress);
            // (no such handler) this.txtTransactionDate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox1_MouseDown);
            // 
            // txtAmount_TRANBLR
            // 
            this.txtAmount_TRANBLR.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvBank, "Amount_TRANBLR", true));
            this.txtAmount_TRANBLR.Location = new System.Drawing.Point(501, 65);
            this.txtAmount_TRANBLR.Name = "txtAmount_TRANBLR";
            this.txtAmount_TRANBLR.Size = new System.Drawing.Size(186, 26);
            this.txtAmount_TRANBLR.TabIndex = 8;
            // (no such handler) this.txtAmount_TRANBLR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox5_KeyDown);
            // (no such handler) this.txtAmount_TRANBLR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox8_KeyPress);
            // 
            // TermEntLabel3
            // 
            this.TermEntLabel3.BackColor = System.Drawing.Color.Transparent;
            this.TermEntLabel3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.TermEntLabel3.Location = new System.Drawing.Point(3, 10);
            this.TermEntLabel3.Name = "Doc Date";
            this.TermEntLabel3.Size = new System.Drawing.Size(137, 20);
            this.TermEntLabel3.TabIndex = 19;
            this.TermEntLabel3.Text = "Doc Date";
            this.TermEntLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TermEntLabel4
            // 
            this.TermEntLabel4.BackColor = System.Drawing.Color.Transparent;
            this.TermEntLabel4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.TermEntLabel4.Location = new System.Drawing.Point(3, 36);
            this.TermEntLabel4.Name = "Control Acc #";
            this.TermEntLabel4.Size = new System.Drawing.Size(137, 20);
            this.TermEntLabel4.TabIndex = 20;
            this.TermEntLabel4.Text = "Control Acc #";
            this.TermEntLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboBRC_BRANCHID
            // 
            this.cboBRC_BRANCHID.ContextMenuStrip = this.glAccID_TranNoEditContextMenuStrip;
            this.cboBRC_BRANCHID.DataSource = this.dvBank;
            this.cboBRC_BRANCHID.DisplayMember = "TransactionNumber";
            this.cboBRC_BRANCHID.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cboBRC_BRANCHID.Location = new System.Drawing.Point(146, 9);
            this.cboBRC_BRANCHID.MaxLength = 15;
            this.cboBRC_BRANCHID.Name = "cboBRC_BRANCHID";
            this.cboBRC_BRANCHID.Size = new System.Drawing.Size(167, 26);
            this.cboBRC_BRANCHID.TabIndex = 0;
            this.cboBRC_BRANCHID.ValueMember = "TransactionNumber";
            // (no such handler) this.cboBRC_BRANCHID.SelectedIndexChanged += new System.EventHandler(this.cboBRC_BRANCHID_SelectedIndexChanged);
            // (no such handler) this.cboBRC_BRANCHID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboBRC_BRANCHID_KeyDown);
            // (no such handler) this.cboBRC_BRANCHID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboBRC_BRANCHID_KeyPress);
            // (no such handler) this.cboBRC_BRANCHID.Validating += new System.ComponentModel.CancelEventHandler(this.cboBRC_BRANCHID_Validating);
            // 
            // dtBNK_DATE
            // 
            this.dtBNK_DATE.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtBNK_DATE.Location = new System.Drawing.Point(146, 37);
            this.dtBNK_DATE.Name = "dtBNK_DATE";
            this.dtBNK_DATE.Size = new System.Drawing.Size(167, 26);
            this.dtBNK_DATE.TabIndex = 2;
            this.dtBNK_DATE.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            // (no such handler) this.dtBNK_DATE.ValueChanged += new System.EventHandler(this.TextBox1_TextChanged);
            // (no such handler) this.dtBNK_DATE.DropDown += new System.EventHandler(this.txtBRC_BRANCHID_DropDown);
            // (no such handler) this.dtBNK_DATE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.QuantityShipped_KeyDown);
            // (no such handler) this.dtBNK_DATE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.BaseCurrency_KeyPress);
            // (no such handler) this.dtBNK_DATE.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox1_MouseDown);
            // 
            // TermEntLabel5
            // 
            this.TermEntLabel5.BackColor = System.Drawing.Color.Transparent;
            this.TermEntLabel5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.TermEntLabel5.Location = new System.Drawing.Point(3, 122);
            this.TermEntLabel5.Name = "Document Type";
            this.TermEntLabel5.Size = new System.Drawing.Size(137, 20);
            this.TermEntLabel5.TabIndex = 22;
            this.TermEntLabel5.Text = "Document Type";
            this.TermEntLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TermEntLabel7
            // 
            this.TermEntLabel7.BackColor = System.Drawing.Color.Transparent;
            this.TermEntLabel7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.TermEntLabel7.Location = new System.Drawing.Point(3, 93);
            this.TermEntLabel7.Name = "Cheque By";
            this.TermEntLabel7.Size = new System.Drawing.Size(137, 20);
            this.TermEntLabel7.TabIndex = 21;
            this.TermEntLabel7.Text = "Cheque By";
            this.TermEntLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TextBox1
            // 
            this.TextBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvBank, "AccumulatedDepr_AmtHC", true));
            this.TextBox1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.TextBox1.Location = new System.Drawing.Point(623, 395);
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.Size = new System.Drawing.Size(88, 26);
            this.TextBox1.TabIndex = 0;
            this.TextBox1.TabStop = false;
            this.TextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // (no such handler) this.TextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox8_KeyDown);
            // (no such handler) this.TextBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox8_KeyPress);
            // (no such handler) this.TextBox1.Validated += new System.EventHandler(this.TextBox1_Validated);
            // 
            // TermEntLabel36
            // 
            this.TermEntLabel36.BackColor = System.Drawing.Color.Transparent;
            this.TermEntLabel36.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.TermEntLabel36.Location = new System.Drawing.Point(343, 396);
            this.TermEntLabel36.Name = "Transaction Type";
            this.TermEntLabel36.Size = new System.Drawing.Size(114, 20);
            this.TermEntLabel36.TabIndex = 24;
            this.TermEntLabel36.Text = "Transaction Type";
            this.TermEntLabel36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtVoucherNo_PAYMNT
            // 
            this.txtVoucherNo_PAYMNT.DisplayMember = "Description";
            this.txtVoucherNo_PAYMNT.DropDownWidth = 250;
            this.txtVoucherNo_PAYMNT.ForeColor = System.Drawing.Color.Blue;
            this.txtVoucherNo_PAYMNT.Location = new System.Drawing.Point(22, 395);
            this.txtVoucherNo_PAYMNT.Name = "txtVoucherNo_PAYMNT";
            this.txtVoucherNo_PAYMNT.Size = new System.Drawing.Size(159, 26);
            this.txtVoucherNo_PAYMNT.TabIndex = 0;
            this.txtVoucherNo_PAYMNT.TabStop = false;
            this.txtVoucherNo_PAYMNT.ValueMember = "GLAccID";
            // 
            // chkTax
            // 
            this.chkTax.BackColor = System.Drawing.Color.Transparent;
            this.chkTax.Location = new System.Drawing.Point(724, 397);
            this.chkTax.Name = "Tax";
            this.chkTax.Size = new System.Drawing.Size(22, 20);
            this.chkTax.TabIndex = 0;
            this.chkTax.TabStop = false;
            this.chkTax.Text = "Tax";
            this.chkTax.UseVisualStyleBackColor = false;
            this.chkTax.Visible = false;
            // 
            // TextBox36
            // 
            this.TextBox36.Location = new System.Drawing.Point(146, 154);
            this.TextBox36.Name = "TextBox36";
            this.TextBox36.Size = new System.Drawing.Size(341, 26);
            this.TextBox36.TabIndex = 6;
            // (no such handler) this.TextBox36.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox8_KeyDown);
            // 
            // TermEntLabel39
            // 
            this.TermEntLabel39.BackColor = System.Drawing.Color.Transparent;
            this.TermEntLabel39.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.TermEntLabel39.Location = new System.Drawing.Point(3, 153);
            this.TermEntLabel39.Name = "Description";
            this.TermEntLabel39.Size = new System.Drawing.Size(137, 20);
            this.TermEntLabel39.TabIndex = 78;
            this.TermEntLabel39.Text = "Description";
            this.TermEntLabel39.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TabPage2
            // 
            this.TabPage2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.TabPage2.Controls.Add(this.SplitContainerControl1);
            this.TabPage2.Location = new System.Drawing.Point(4, 27);
            this.TabPage2.Name = "Receipt";
            this.TabPage2.Size = new System.Drawing.Size(754, 436);
            this.TabPage2.TabIndex = 1;
            this.TabPage2.Text = "Receipt";
            this.TabPage2.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintTab);
            // 
            // SplitContainerControl1
            // 
            this.SplitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainerControl1.Horizontal = false;
            this.SplitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.SplitContainerControl1.Name = "SplitContainerControl1";
            this.SplitContainerControl1.Panel1.Controls.Add(this.enddt);
            this.SplitContainerControl1.Panel1.Controls.Add(this.btnSearch);
            this.SplitContainerControl1.Panel1.Controls.Add(this.TermEntLabel29);
            this.SplitContainerControl1.Panel1.Controls.Add(this.TermEntLabel30);
            this.SplitContainerControl1.Panel1.Controls.Add(this.StartDate);
            this.SplitContainerControl1.Panel1.Text = "Panel1";
            this.SplitContainerControl1.Panel2.Controls.Add(this.BankGrid);
            this.SplitContainerControl1.Panel2.Text = "Panel2";
            this.SplitContainerControl1.Size = new System.Drawing.Size(754, 436);
            this.SplitContainerControl1.SplitterPosition = 49;
            this.SplitContainerControl1.TabIndex = 90;
            this.SplitContainerControl1.Text = "SplitContainerControl1";
            // 
            // enddt
            // 
            this.enddt.Location = new System.Drawing.Point(440, 14);
            this.enddt.Name = "enddt";
            this.enddt.Size = new System.Drawing.Size(168, 26);
            this.enddt.TabIndex = 0;
            this.enddt.TabStop = false;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnSearch.Image = ((System.Drawing.Image)(g.GetObject("btnSearch.Image")));
            this.btnSearch.Location = new System.Drawing.Point(614, 14);
            this.btnSearch.MaximumSize = new System.Drawing.Size(29, 24);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(29, 24);
            this.btnSearch.TabIndex = 89;
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // TermEntLabel29
            // 
            this.TermEntLabel29.BackColor = System.Drawing.Color.Transparent;
            this.TermEntLabel29.Location = new System.Drawing.Point(28, 15);
            this.TermEntLabel29.Name = "DocuNo";
            this.TermEntLabel29.Size = new System.Drawing.Size(112, 20);
            this.TermEntLabel29.TabIndex = 0;
            this.TermEntLabel29.Text = "DocuNo";
            this.TermEntLabel29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TermEntLabel30
            // 
            this.TermEntLabel30.BackColor = System.Drawing.Color.Transparent;
            this.TermEntLabel30.Location = new System.Drawing.Point(324, 15);
            this.TermEntLabel30.Name = "Reference";
            this.TermEntLabel30.Size = new System.Drawing.Size(108, 20);
            this.TermEntLabel30.TabIndex = 1;
            this.TermEntLabel30.Text = "Reference";
            this.TermEntLabel30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // StartDate
            // 
            this.StartDate.Location = new System.Drawing.Point(147, 14);
            this.StartDate.Name = "StartDate";
            this.StartDate.Size = new System.Drawing.Size(168, 26);
            this.StartDate.TabIndex = 2;
            // 
            // dvCustomer
            // 
            this.dvCustomer.AllowDelete = false;
            this.dvCustomer.AllowEdit = false;
            this.dvCustomer.AllowNew = false;
            this.dvCustomer.Sort = "Description";
            this.dvCustomer.Table = this.dsCommon.Customer;
            // 
            // dsInventory
            // 
            this.dsInventory.DataSetName = "dsInventory";
            this.dsInventory.Locale = new System.Globalization.CultureInfo("en-AU");
            this.dsInventory.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dvTaxTable
            // 
            this.dvTaxTable.AllowDelete = false;
            this.dvTaxTable.AllowEdit = false;
            this.dvTaxTable.Table = this.dsCommon.TaxTable;
            // 
            // DataGridTextBoxColumn1
            // 
            this.DataGridTextBoxColumn1.Format = "";
            this.DataGridTextBoxColumn1.FormatInfo = null;
            this.DataGridTextBoxColumn1.MappingName = "Description";
            this.DataGridTextBoxColumn1.ReadOnly = true;
            this.DataGridTextBoxColumn1.Width = 200;
            // 
            // PrintPreviewDialog1
            // 
            this.PrintPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.PrintPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.PrintPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.PrintPreviewDialog1.Enabled = true;
            this.PrintPreviewDialog1.Icon = ((System.Drawing.Icon)(g.GetObject("PrintPreviewDialog1.Icon")));
            this.PrintPreviewDialog1.Name = "PrintPreviewDialog1";
            this.PrintPreviewDialog1.Visible = false;
            // 
            // dvReportTemplate
            // 
            this.dvReportTemplate.Table = this.dsCommon.ReportTemplate;
            // 
            // dvMiscTable
            // 
            this.dvMiscTable.AllowDelete = false;
            this.dvMiscTable.AllowEdit = false;
            this.dvMiscTable.AllowNew = false;
            this.dvMiscTable.Sort = "GLAccID";
            this.dvMiscTable.Table = this.dsCommon.MiscTable;
            // 
            // dvGLTran
            // 
            this.dvGLTran.Table = this.dsAcc.GLTran;
            // 
            // dvSOReport
            // 
            this.dvSOReport.Table = this.dsInventory.SOReport;
            // 
            // FrmBankDepositRT
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(762, 467);
            this.Controls.Add(this.TabControl1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.HelpProvider1.SetHelpKeyword(this, "");
            this.HelpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(g.GetObject("$this.Icon")));
            this.Name = "FrmBankDepositRT";
            this.HelpProvider1.SetShowHelp(this, true);
            this.Tag = "FrmBankDepositRT";
            this.Text = "Bank Deposit";
            this.Activated += new System.EventHandler(this.FrmBankDepositRT_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Function_Closing);
            this.Load += new System.EventHandler(this.FrmBankDepositRT_Load);
            // (no such handler) this.Shown += new System.EventHandler(this.FrmBankDepositRT_Shown);
            this.BackColorChanged += new System.EventHandler(this.FrmBankDepositRT_BackColorChanged);
            this.Enter += new System.EventHandler(this.FrmBankDepositRT_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.BankRGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BankGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlBankTran)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsBankTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BankGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iSalutationDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsAcc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvBankRTD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCommon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvBank)).EndInit();
            this.TabControl1.ResumeLayout(false);
            this.TabPage1.ResumeLayout(false);
            this.AccPanel1.ResumeLayout(false);
            this.AccPanel1.PerformLayout();
            this.glAccID_TranNoEditContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.glAccID_TranNoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvBankMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TranGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Rbank_tran)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextTranDescEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colFCAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ITaxAuth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvBankSetup)).EndInit();
            this.TabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainerControl1)).EndInit();
            this.SplitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dvCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvTaxTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvReportTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvMiscTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvGLTran)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvSOReport)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
