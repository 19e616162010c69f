using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
	public partial class FrmInventoryTR : MDIForm
	{
		private void InitializeComponent()
		{
			aiur = new System.ComponentModel.Container();
			DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInventoryTR));
			aird = new DevExpress.XtraGrid.Views.Grid.GridView();
			airm = new DevExpress.XtraGrid.Columns.GridColumn();
			airn = new DevExpress.XtraGrid.Columns.GridColumn();
			airo = new DevExpress.XtraGrid.Columns.GridColumn();
			airp = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			airq = new DevExpress.XtraGrid.Columns.GridColumn();
			airr = new DevExpress.XtraGrid.Columns.GridColumn();
			airs = new DevExpress.XtraGrid.Columns.GridColumn();
			airt = new DevExpress.XtraGrid.Columns.GridColumn();
			airc = new DevExpress.XtraGrid.GridControl();
			dvInvenMasterPosted = new System.Data.DataView();
			dsInvenR = new dsInventoryR();
			aire = new DevExpress.XtraGrid.Views.Grid.GridView();
			airf = new DevExpress.XtraGrid.Columns.GridColumn();
			airg = new DevExpress.XtraGrid.Columns.GridColumn();
			airh = new DevExpress.XtraGrid.Columns.GridColumn();
			airi = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			airj = new DevExpress.XtraGrid.Columns.GridColumn();
			airk = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			airl = new DevExpress.XtraGrid.Columns.GridColumn();
			dvInvenMaster = new System.Data.DataView();
			aiqf = new dsInventory();
			aips = new System.Windows.Forms.HelpProvider();
			xtraTabControl3 = new System.Windows.Forms.TabControl();
			aipu = new System.Windows.Forms.TabPage();
			panelMain = new AccPanel();
			aitn = new System.Windows.Forms.TextBox();
			aito = new System.Windows.Forms.Label();
			pnlQuickInput = new System.Windows.Forms.Panel();
			cmbInvenName = new System.Windows.Forms.ComboBox();
			aiqd = new System.Data.DataView();
			aiug = new System.Windows.Forms.Label();
			aiqo = new System.Windows.Forms.Label();
			aipz = new System.Windows.Forms.Label();
			aiqn = new System.Windows.Forms.Label();
			comboBoxRecord = new System.Windows.Forms.ComboBox();
			aiuh = new System.Windows.Forms.ContextMenuStrip(aiur);
			aiui = new System.Windows.Forms.ToolStripMenuItem();
			aiuj = new System.Windows.Forms.ToolStripMenuItem();
			cmbStockTo = new System.Windows.Forms.ComboBox();
			aiqa = new System.Windows.Forms.Label();
			cmbStockFrom = new System.Windows.Forms.ComboBox();
			pDate = new System.Windows.Forms.DateTimePicker();
			pCheckPost = new System.Windows.Forms.CheckBox();
			subGridControl = new DevExpress.XtraGrid.GridControl();
			aisl = new DevExpress.XtraGrid.Views.Grid.GridView();
			aism = new DevExpress.XtraGrid.Columns.GridColumn();
			customGridControl = new RepositoryItemCustomGridLookUpEdit();
			aisy = new System.Data.DataView();
			aiun = new CustomGridView();
			aiuo = new DevExpress.XtraGrid.Columns.GridColumn();
			aiup = new DevExpress.XtraGrid.Columns.GridColumn();
			aiuq = new DevExpress.XtraGrid.Columns.GridColumn();
			aisn = new DevExpress.XtraGrid.Columns.GridColumn();
			aiso = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			aisp = new DevExpress.XtraGrid.Columns.GridColumn();
			aisq = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			aisr = new DevExpress.XtraGrid.Columns.GridColumn();
			aiss = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			aist = new DevExpress.XtraGrid.Columns.GridColumn();
			aisu = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			aisv = new DevExpress.XtraGrid.Columns.GridColumn();
			aisw = new DevExpress.XtraGrid.Columns.GridColumn();
			aisx = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			aiqp = new System.Windows.Forms.CheckBox();
			cmbReport = new System.Windows.Forms.ComboBox();
			pnlDetail = new AccPanel();
			aitq = new System.Windows.Forms.Button();
			aitr = new System.Windows.Forms.TextBox();
			gcQuickDetailSummary = new DevExpress.XtraGrid.GridControl();
			aiqk = new System.Data.DataView();
			gvQuickDetailSummary = new DevExpress.XtraGrid.Views.Grid.GridView();
			aitu = new DevExpress.XtraGrid.Columns.GridColumn();
			aitv = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			dvStock = new System.Data.DataView();
			aitw = new DevExpress.XtraGrid.Columns.GridColumn();
			aitx = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			col_QDQty = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumnCheck = new DevExpress.XtraGrid.Columns.GridColumn();
			aiua = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			aiub = new DevExpress.XtraGrid.Columns.GridColumn();
			aiuc = new DevExpress.XtraGrid.Columns.GridColumn();
			aiud = new System.Windows.Forms.Button();
			aiqx = new AccPanel();
			gcQuickDetail = new DevExpress.XtraGrid.GridControl();
			dvInvenMasterNotPosted = new System.Data.DataView();
			gvQuickDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
			aite = new DevExpress.XtraGrid.Columns.GridColumn();
			aitf = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			aitg = new DevExpress.XtraGrid.Columns.GridColumn();
			aith = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			aiti = new DevExpress.XtraGrid.Columns.GridColumn();
			aitj = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			aitk = new DevExpress.XtraGrid.Columns.GridColumn();
			aitl = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			buttonOption = new System.Windows.Forms.Button();
			aipv = new System.Windows.Forms.TabPage();
			airb = new DevExpress.XtraEditors.SplitContainerControl();
			pCheckSpreadsheet = new System.Windows.Forms.CheckBox();
			dateEditStart = new System.Windows.Forms.DateTimePicker();
			dtpEndDate = new System.Windows.Forms.DateTimePicker();
			buttonAction = new System.Windows.Forms.Button();
			aiqs = new System.Windows.Forms.Label();
			aiqt = new System.Windows.Forms.Label();
			xtraTabMovement = new DevExpress.XtraTab.XtraTabControl();
			xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
			tppageChildLedger = new DevExpress.XtraTab.XtraTabPage();
			airu = new DevExpress.XtraGrid.GridControl();
			aira = new System.Data.DataView();
			airv = new DevExpress.XtraGrid.Views.Grid.GridView();
			airw = new DevExpress.XtraGrid.Columns.GridColumn();
			airx = new DevExpress.XtraGrid.Columns.GridColumn();
			airz = new DevExpress.XtraGrid.Columns.GridColumn();
			airy = new DevExpress.XtraGrid.Columns.GridColumn();
			aish = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			aisa = new DevExpress.XtraGrid.Columns.GridColumn();
			aisb = new DevExpress.XtraGrid.Columns.GridColumn();
			aisc = new DevExpress.XtraGrid.Columns.GridColumn();
			aisd = new DevExpress.XtraGrid.Columns.GridColumn();
			aise = new DevExpress.XtraGrid.Columns.GridColumn();
			aisf = new DevExpress.XtraGrid.Columns.GridColumn();
			aisi = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			aisg = new DevExpress.XtraGrid.Columns.GridColumn();
			aisj = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			adrpProduct = new System.Data.DataView();
			taxData = new dsCommon();
			aiqe = new System.Data.DataView();
			aiqh = new System.Data.DataView();
			aisz = new System.Data.DataView();
			aita = new System.Data.DataView();
			dvInvenDetail = new System.Data.DataView();
			((System.ComponentModel.ISupportInitialize)(aird)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(airp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(airc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dvInvenMasterPosted)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dsInvenR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(aire)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(airi)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(airk)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dvInvenMaster)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(aiqf)).BeginInit();
			xtraTabControl3.SuspendLayout();
			aipu.SuspendLayout();
			panelMain.SuspendLayout();
			pnlQuickInput.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(aiqd)).BeginInit();
			aiuh.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(subGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(aisl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(customGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(aisy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(aiun)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(aiso)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(aisq)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(aiss)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(aisu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(aisx)).BeginInit();
			pnlDetail.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(gcQuickDetailSummary)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(aiqk)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(gvQuickDetailSummary)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(aitv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dvStock)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(aitx)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(aiua)).BeginInit();
			aiqx.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(gcQuickDetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dvInvenMasterNotPosted)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(gvQuickDetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(aitf)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(aith)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(aitj)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(aitl)).BeginInit();
			aipv.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(airb)).BeginInit();
			((System.Windows.Forms.Control)(airb)).SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(xtraTabMovement)).BeginInit();
			((System.Windows.Forms.Control)(xtraTabMovement)).SuspendLayout();
			((System.Windows.Forms.Control)(xtraTabPage1)).SuspendLayout();
			((System.Windows.Forms.Control)(tppageChildLedger)).SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(airu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(aira)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(airv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(aish)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(aisi)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(aisj)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(adrpProduct)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(taxData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(aiqe)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(aiqh)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(aisz)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(aita)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dvInvenDetail)).BeginInit();
			this.SuspendLayout();
			// 
			// aird
			// 
			aird.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { airm, airn, airo, airq, airr, airs, airt });
			aird.GridControl = airc;
			aird.Name = AccRemoting.BaseConstant.axad(18170);
			aird.OptionsBehavior.Editable = false;
			aird.OptionsView.ShowFooter = true;
			aird.OptionsView.ShowGroupPanel = false;
			// 
			// airm
			// 
			airm.Caption = AccRemoting.BaseConstant.axad(19029);
			airm.FieldName = AccRemoting.BaseConstant.axad(4542);
			airm.Name = AccRemoting.BaseConstant.axad(19029);
			airm.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			airm.Visible = true;
			airm.VisibleIndex = 0;
			// 
			// airn
			// 
			airn.Caption = AccRemoting.BaseConstant.axad(19009);
			airn.FieldName = AccRemoting.BaseConstant.axad(4525);
			airn.Name = AccRemoting.BaseConstant.axad(19009);
			airn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			airn.Visible = true;
			airn.VisibleIndex = 1;
			airn.Width = 125;
			// 
			// airo
			// 
			airo.Caption = AccRemoting.BaseConstant.axad(19069);
			airo.ColumnEdit = airp;
			airo.FieldName = AccRemoting.BaseConstant.axad(18387);
			airo.Name = AccRemoting.BaseConstant.axad(19069);
			airo.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			airo.Visible = true;
			airo.VisibleIndex = 2;
			// 
			// airp
			// 
			airp.AutoHeight = false;
			airp.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			airp.DisplayMember = AccRemoting.BaseConstant.axad(4525);
			airp.Name = AccRemoting.BaseConstant.axad(18004);
			airp.NullText = AccRemoting.BaseConstant.axad(999999);
			airp.ValueMember = AccRemoting.BaseConstant.axad(4916);
			// 
			// airq
			// 
			airq.Caption = AccRemoting.BaseConstant.axad(19049);
			airq.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			airq.FieldName = AccRemoting.BaseConstant.axad(16602);
			airq.ImageAlignment = System.Drawing.StringAlignment.Far;
			airq.Name = AccRemoting.BaseConstant.axad(19049);
			airq.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			airq.SummaryItem.DisplayFormat = AccRemoting.BaseConstant.axad(19342);
			airq.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			airq.Visible = true;
			airq.VisibleIndex = 3;
			// 
			// airr
			// 
			airr.Caption = AccRemoting.BaseConstant.axad(19045);
			airr.DisplayFormat.FormatString = AccRemoting.BaseConstant.axad(18363);
			airr.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			airr.FieldName = AccRemoting.BaseConstant.axad(18361);
			airr.ImageAlignment = System.Drawing.StringAlignment.Far;
			airr.Name = AccRemoting.BaseConstant.axad(19045);
			airr.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			airr.Visible = true;
			airr.VisibleIndex = 4;
			// 
			// airs
			// 
			airs.Caption = AccRemoting.BaseConstant.axad(18966);
			airs.DisplayFormat.FormatString = AccRemoting.BaseConstant.axad(18363);
			airs.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			airs.FieldName = AccRemoting.BaseConstant.axad(18336);
			airs.ImageAlignment = System.Drawing.StringAlignment.Far;
			airs.Name = AccRemoting.BaseConstant.axad(18966);
			airs.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			airs.SummaryItem.DisplayFormat = AccRemoting.BaseConstant.axad(18112);
			airs.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			airs.Visible = true;
			airs.VisibleIndex = 5;
			// 
			// airt
			// 
			airt.Caption = AccRemoting.BaseConstant.axad(18947);
			airt.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			airt.FieldName = AccRemoting.BaseConstant.axad(16636);
			airt.ImageAlignment = System.Drawing.StringAlignment.Far;
			airt.Name = AccRemoting.BaseConstant.axad(18947);
			airt.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			airt.Visible = true;
			airt.VisibleIndex = 6;
			// 
			// airc
			// 
			airc.DataSource = dvInvenMasterPosted;
			airc.Dock = System.Windows.Forms.DockStyle.Fill;
			gridLevelNode1.LevelTemplate = aird;
			gridLevelNode1.RelationName = AccRemoting.BaseConstant.axad(997636);
			airc.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] { gridLevelNode1 });
			airc.Location = new System.Drawing.Point(0, 0);
			airc.MainView = aire;
			airc.Name = AccRemoting.BaseConstant.axad(4507);
			airc.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { airi, airk, airp });
			airc.Size = new System.Drawing.Size(688, 314);
			airc.TabIndex = 0;
			airc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { aire, aird });
			// 
			// dvInvenMasterPosted
			// 
			dvInvenMasterPosted.Sort = AccRemoting.BaseConstant.axad(110829);
			dvInvenMasterPosted.Table = dsInvenR.InventoryTRR;
			// 
			// dsInvenR
			// 
			dsInvenR.DataSetName = AccRemoting.BaseConstant.axad(4993);
			dsInvenR.Locale = new System.Globalization.CultureInfo(AccRemoting.BaseConstant.axad(5042));
			dsInvenR.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// aire
			// 
			aire.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { airf, airg, airh, airj, airl });
			aire.GridControl = airc;
			aire.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
			aire.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, AccRemoting.BaseConstant.axad(111357), airl, AccRemoting.BaseConstant.axad(18112)) });
			aire.Name = AccRemoting.BaseConstant.axad(4500);
			aire.OptionsBehavior.Editable = false;
			aire.OptionsDetail.ShowDetailTabs = false;
			aire.OptionsPrint.ExpandAllDetails = true;
			aire.OptionsPrint.PrintDetails = true;
			aire.OptionsView.ShowFooter = true;
			aire.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(GroupMenu_PopupMenuShowing);
			// 
			// airf
			// 
			airf.Caption = AccRemoting.BaseConstant.axad(4482);
			airf.FieldName = AccRemoting.BaseConstant.axad(110829);
			airf.Name = AccRemoting.BaseConstant.axad(4482);
			airf.Visible = true;
			airf.VisibleIndex = 0;
			// 
			// airg
			// 
			airg.Caption = AccRemoting.BaseConstant.axad(4529);
			airg.DisplayFormat.FormatString = AccRemoting.BaseConstant.axad(4328);
			airg.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			airg.FieldName = AccRemoting.BaseConstant.axad(111354);
			airg.Name = AccRemoting.BaseConstant.axad(4529);
			airg.Visible = true;
			airg.VisibleIndex = 1;
			// 
			// airh
			// 
			airh.Caption = AccRemoting.BaseConstant.axad(4185);
			airh.ColumnEdit = airi;
			airh.FieldName = AccRemoting.BaseConstant.axad(111312);
			airh.Name = AccRemoting.BaseConstant.axad(4185);
			airh.Visible = true;
			airh.VisibleIndex = 2;
			// 
			// airi
			// 
			airi.AutoHeight = false;
			airi.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			airi.DisplayMember = AccRemoting.BaseConstant.axad(4525);
			airi.Name = AccRemoting.BaseConstant.axad(30028);
			airi.NullText = AccRemoting.BaseConstant.axad(999999);
			airi.ValueMember = AccRemoting.BaseConstant.axad(4916);
			// 
			// airj
			// 
			airj.Caption = AccRemoting.BaseConstant.axad(4212);
			airj.ColumnEdit = airk;
			airj.FieldName = AccRemoting.BaseConstant.axad(111311);
			airj.Name = AccRemoting.BaseConstant.axad(4212);
			airj.Visible = true;
			airj.VisibleIndex = 3;
			// 
			// airk
			// 
			airk.AutoHeight = false;
			airk.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			airk.DisplayMember = AccRemoting.BaseConstant.axad(4525);
			airk.Name = AccRemoting.BaseConstant.axad(16756);
			airk.NullText = AccRemoting.BaseConstant.axad(999999);
			airk.ValueMember = AccRemoting.BaseConstant.axad(4916);
			// 
			// airl
			// 
			airl.Caption = AccRemoting.BaseConstant.axad(19033);
			airl.DisplayFormat.FormatString = AccRemoting.BaseConstant.axad(18363);
			airl.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			airl.FieldName = AccRemoting.BaseConstant.axad(111357);
			airl.GroupFormat.FormatString = AccRemoting.BaseConstant.axad(18363);
			airl.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			airl.ImageAlignment = System.Drawing.StringAlignment.Far;
			airl.Name = AccRemoting.BaseConstant.axad(19033);
			airl.SummaryItem.DisplayFormat = AccRemoting.BaseConstant.axad(18112);
			airl.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			airl.Visible = true;
			airl.VisibleIndex = 4;
			// 
			// dvInvenMaster
			// 
			dvInvenMaster.Table = aiqf.InventoryTRDetail;
			// 
			// aiqf
			// 
			aiqf.DataSetName = AccRemoting.BaseConstant.axad(18140);
			aiqf.Locale = new System.Globalization.CultureInfo(AccRemoting.BaseConstant.axad(5037));
			aiqf.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// xtraTabControl3
			// 
			xtraTabControl3.Controls.Add(aipu);
			xtraTabControl3.Controls.Add(aipv);
			xtraTabControl3.Dock = System.Windows.Forms.DockStyle.Fill;
			xtraTabControl3.Location = new System.Drawing.Point(0, 0);
			xtraTabControl3.Name = AccRemoting.BaseConstant.axad(16696);
			xtraTabControl3.SelectedIndex = 0;
			xtraTabControl3.Size = new System.Drawing.Size(703, 418);
			xtraTabControl3.TabIndex = 0;
			xtraTabControl3.TabStop = false;
			xtraTabControl3.Click += new System.EventHandler(Tab_Click);
			// 
			// aipu
			// 
			aipu.BackColor = System.Drawing.SystemColors.ControlLightLight;
			aipu.Controls.Add(panelMain);
			aipu.Controls.Add(pnlDetail);
			aipu.Controls.Add(aiqx);
			aipu.Location = new System.Drawing.Point(4, 27);
			aipu.Name = AccRemoting.BaseConstant.axad(16692);
			aipu.Size = new System.Drawing.Size(695, 387);
			aipu.TabIndex = 0;
			aipu.Text = AccRemoting.BaseConstant.axad(16692);
			aipu.Paint += new System.Windows.Forms.PaintEventHandler(tabPage_Paint);
			// 
			// panelMain
			// 
			panelMain.BackColor = System.Drawing.SystemColors.ControlLightLight;
			panelMain.Controls.Add(aitn);
			panelMain.Controls.Add(aito);
			panelMain.Controls.Add(pnlQuickInput);
			panelMain.Controls.Add(subGridControl);
			panelMain.Controls.Add(aiqp);
			panelMain.Controls.Add(cmbReport);
			panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			panelMain.Location = new System.Drawing.Point(0, 0);
			panelMain.Name = AccRemoting.BaseConstant.axad(4140);
			panelMain.Size = new System.Drawing.Size(695, 387);
			panelMain.TabIndex = 0;
			// 
			// aitn
			// 
			aitn.Location = new System.Drawing.Point(130, 351);
			aitn.Name = AccRemoting.BaseConstant.axad(60222);
			aitn.Size = new System.Drawing.Size(189, 26);
			aitn.TabIndex = 51;
			aitn.Enter += new System.EventHandler(InventoryTR_Paint);
			aitn.KeyDown += new System.Windows.Forms.KeyEventHandler(txtItem_KeyDown);
			aitn.Leave += new System.EventHandler(searchControl1_TextChanged);
			// 
			// aito
			// 
			aito.BackColor = System.Drawing.Color.Transparent;
			aito.Location = new System.Drawing.Point(8, 350);
			aito.Name = AccRemoting.BaseConstant.axad(71133);
			aito.Size = new System.Drawing.Size(116, 20);
			aito.TabIndex = 50;
			aito.Text = AccRemoting.BaseConstant.axad(19219);
			aito.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pnlQuickInput
			// 
			pnlQuickInput.BackColor = System.Drawing.Color.Transparent;
			pnlQuickInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			pnlQuickInput.Controls.Add(cmbInvenName);
			pnlQuickInput.Controls.Add(aiug);
			pnlQuickInput.Controls.Add(aiqo);
			pnlQuickInput.Controls.Add(aipz);
			pnlQuickInput.Controls.Add(aiqn);
			pnlQuickInput.Controls.Add(comboBoxRecord);
			pnlQuickInput.Controls.Add(cmbStockTo);
			pnlQuickInput.Controls.Add(aiqa);
			pnlQuickInput.Controls.Add(cmbStockFrom);
			pnlQuickInput.Controls.Add(pDate);
			pnlQuickInput.Controls.Add(pCheckPost);
			pnlQuickInput.Location = new System.Drawing.Point(18, 14);
			pnlQuickInput.Name = AccRemoting.BaseConstant.axad(60297);
			pnlQuickInput.Size = new System.Drawing.Size(658, 119);
			pnlQuickInput.TabIndex = 49;
			// 
			// cmbInvenName
			// 
			cmbInvenName.DataBindings.Add(new System.Windows.Forms.Binding(AccRemoting.BaseConstant.axad(19664), aiqd, AccRemoting.BaseConstant.axad(33656), true));
			cmbInvenName.DropDownWidth = 180;
			cmbInvenName.Location = new System.Drawing.Point(111, 81);
			cmbInvenName.Name = AccRemoting.BaseConstant.axad(735304);
			cmbInvenName.Size = new System.Drawing.Size(420, 26);
			cmbInvenName.TabIndex = 14;
			cmbInvenName.SelectedIndexChanged += new System.EventHandler(Item_Changed);
			cmbInvenName.KeyDown += new System.Windows.Forms.KeyEventHandler(cboItem_KeyDown);
			cmbInvenName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Item_KeyPress);
			cmbInvenName.MouseDown += new System.Windows.Forms.MouseEventHandler(cboItem_MouseDown);
			cmbInvenName.Validated += new System.EventHandler(cCqItemFind1_SelectedIndexChanged);
			// 
			// aiqd
			// 
			aiqd.Table = aiqf.InventoryTR;
			// 
			// aiug
			// 
			aiug.Location = new System.Drawing.Point(4, 81);
			aiug.Name = AccRemoting.BaseConstant.axad(19472);
			aiug.Size = new System.Drawing.Size(101, 20);
			aiug.TabIndex = 13;
			aiug.Text = AccRemoting.BaseConstant.axad(19472);
			aiug.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// aiqo
			// 
			aiqo.Location = new System.Drawing.Point(267, 50);
			aiqo.Name = AccRemoting.BaseConstant.axad(32888);
			aiqo.Size = new System.Drawing.Size(89, 20);
			aiqo.TabIndex = 12;
			aiqo.Text = AccRemoting.BaseConstant.axad(32888);
			aiqo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// aipz
			// 
			aipz.Location = new System.Drawing.Point(4, 18);
			aipz.Name = AccRemoting.BaseConstant.axad(4156);
			aipz.Size = new System.Drawing.Size(101, 20);
			aipz.TabIndex = 4;
			aipz.Text = AccRemoting.BaseConstant.axad(4156);
			aipz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// aiqn
			// 
			aiqn.Location = new System.Drawing.Point(267, 18);
			aiqn.Name = AccRemoting.BaseConstant.axad(16823);
			aiqn.Size = new System.Drawing.Size(89, 20);
			aiqn.TabIndex = 11;
			aiqn.Text = AccRemoting.BaseConstant.axad(16823);
			aiqn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBoxRecord
			// 
			comboBoxRecord.ContextMenuStrip = aiuh;
			comboBoxRecord.DataSource = aiqd;
			comboBoxRecord.DisplayMember = AccRemoting.BaseConstant.axad(110829);
			comboBoxRecord.Location = new System.Drawing.Point(111, 17);
			comboBoxRecord.MaxLength = 15;
			comboBoxRecord.Name = AccRemoting.BaseConstant.axad(16798);
			comboBoxRecord.Size = new System.Drawing.Size(141, 26);
			comboBoxRecord.TabIndex = 0;
			comboBoxRecord.ValueMember = AccRemoting.BaseConstant.axad(110829);
			comboBoxRecord.SelectedIndexChanged += new System.EventHandler(Number_SelectedIndexChanged);
			comboBoxRecord.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Number_KeyPress);
			comboBoxRecord.Validating += new System.ComponentModel.CancelEventHandler(Number_Validating);
			// 
			// aiuh
			// 
			aiuh.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { aiui, aiuj });
			aiuh.Name = AccRemoting.BaseConstant.axad(33069);
			aiuh.Size = new System.Drawing.Size(227, 52);
			// 
			// aiui
			// 
			aiui.Name = AccRemoting.BaseConstant.axad(33232);
			aiui.Size = new System.Drawing.Size(226, 24);
			aiui.Text = AccRemoting.BaseConstant.axad(33220);
			aiui.Click += new System.EventHandler(newNumberToolStripMenuItem_Click);
			// 
			// aiuj
			// 
			aiuj.Name = AccRemoting.BaseConstant.axad(33269);
			aiuj.Size = new System.Drawing.Size(226, 24);
			aiuj.Text = AccRemoting.BaseConstant.axad(33177);
			aiuj.Click += new System.EventHandler(missingNumberToolStripMenuItem_Click);
			// 
			// cmbStockTo
			// 
			cmbStockTo.DataBindings.Add(new System.Windows.Forms.Binding(AccRemoting.BaseConstant.axad(19600), aiqd, AccRemoting.BaseConstant.axad(111311), true));
			cmbStockTo.DisplayMember = AccRemoting.BaseConstant.axad(4525);
			cmbStockTo.Location = new System.Drawing.Point(361, 49);
			cmbStockTo.Name = AccRemoting.BaseConstant.axad(20174);
			cmbStockTo.Size = new System.Drawing.Size(170, 26);
			cmbStockTo.TabIndex = 3;
			cmbStockTo.Text = AccRemoting.BaseConstant.axad(20174);
			cmbStockTo.ValueMember = AccRemoting.BaseConstant.axad(4916);
			cmbStockTo.SelectedIndexChanged += new System.EventHandler(Item_Changed);
			cmbStockTo.KeyDown += new System.Windows.Forms.KeyEventHandler(cboItem_KeyDown);
			cmbStockTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Item_KeyPress);
			cmbStockTo.MouseDown += new System.Windows.Forms.MouseEventHandler(cboItem_MouseDown);
			// 
			// aiqa
			// 
			aiqa.Location = new System.Drawing.Point(4, 50);
			aiqa.Name = AccRemoting.BaseConstant.axad(4885);
			aiqa.Size = new System.Drawing.Size(101, 20);
			aiqa.TabIndex = 5;
			aiqa.Text = AccRemoting.BaseConstant.axad(4885);
			aiqa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmbStockFrom
			// 
			cmbStockFrom.DataBindings.Add(new System.Windows.Forms.Binding(AccRemoting.BaseConstant.axad(19600), aiqd, AccRemoting.BaseConstant.axad(111312), true));
			cmbStockFrom.DisplayMember = AccRemoting.BaseConstant.axad(4525);
			cmbStockFrom.Location = new System.Drawing.Point(361, 17);
			cmbStockFrom.Name = AccRemoting.BaseConstant.axad(16864);
			cmbStockFrom.Size = new System.Drawing.Size(170, 26);
			cmbStockFrom.TabIndex = 2;
			cmbStockFrom.Text = AccRemoting.BaseConstant.axad(16864);
			cmbStockFrom.ValueMember = AccRemoting.BaseConstant.axad(4916);
			cmbStockFrom.SelectedIndexChanged += new System.EventHandler(Item_Changed);
			cmbStockFrom.KeyDown += new System.Windows.Forms.KeyEventHandler(cboItem_KeyDown);
			cmbStockFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Item_KeyPress);
			cmbStockFrom.MouseDown += new System.Windows.Forms.MouseEventHandler(cboItem_MouseDown);
			// 
			// pDate
			// 
			pDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			pDate.Location = new System.Drawing.Point(111, 49);
			pDate.Name = AccRemoting.BaseConstant.axad(4965);
			pDate.Size = new System.Drawing.Size(143, 26);
			pDate.TabIndex = 1;
			pDate.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
			pDate.ValueChanged += new System.EventHandler(Item_Changed);
			pDate.DropDown += new System.EventHandler(dtpItem_DropDown);
			pDate.KeyDown += new System.Windows.Forms.KeyEventHandler(dtpItem_KeyDown);
			pDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Item_KeyPress);
			// 
			// pCheckPost
			// 
			pCheckPost.DataBindings.Add(new System.Windows.Forms.Binding(AccRemoting.BaseConstant.axad(16788), aiqd, AccRemoting.BaseConstant.axad(57337), true));
			pCheckPost.ForeColor = System.Drawing.Color.Red;
			pCheckPost.Location = new System.Drawing.Point(543, 17);
			pCheckPost.Name = AccRemoting.BaseConstant.axad(32977);
			pCheckPost.Size = new System.Drawing.Size(101, 20);
			pCheckPost.TabIndex = 10;
			pCheckPost.TabStop = false;
			pCheckPost.Text = AccRemoting.BaseConstant.axad(32977);
			pCheckPost.CheckedChanged += new System.EventHandler(chkItem_CheckedChanged);
			pCheckPost.MouseDown += new System.Windows.Forms.MouseEventHandler(chkItem_MouseDown);
			// 
			// subGridControl
			// 
			subGridControl.DataSource = dvInvenMaster;
			subGridControl.Location = new System.Drawing.Point(18, 139);
			subGridControl.MainView = aisl;
			subGridControl.Name = AccRemoting.BaseConstant.axad(16487);
			subGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { aisq, aisu, aiss, aiso, aisx, customGridControl });
			subGridControl.Size = new System.Drawing.Size(657, 205);
			subGridControl.TabIndex = 48;
			subGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { aisl });
			// 
			// aisl
			// 
			aisl.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { aism, aisn, aisp, aisr, aist, aisv, aisw });
			aisl.GridControl = subGridControl;
			aisl.Name = AccRemoting.BaseConstant.axad(16401);
			aisl.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
			aisl.OptionsFilter.AllowFilterEditor = false;
			aisl.OptionsNavigation.EnterMoveNextColumn = true;
			aisl.OptionsSelection.EnableAppearanceFocusedRow = false;
			aisl.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			aisl.OptionsView.RowAutoHeight = true;
			aisl.OptionsView.ShowFooter = true;
			aisl.OptionsView.ShowGroupPanel = false;
			aisl.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(advancedView_CustomDrawCell);
			aisl.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(ColumnMenu_PopupMenuShowing);
			// 
			// aism
			// 
			aism.Caption = AccRemoting.BaseConstant.axad(16396);
			aism.ColumnEdit = customGridControl;
			aism.FieldName = AccRemoting.BaseConstant.axad(4542);
			aism.Name = AccRemoting.BaseConstant.axad(16396);
			aism.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			aism.OptionsFilter.AllowFilter = false;
			aism.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
			aism.Visible = true;
			aism.VisibleIndex = 0;
			aism.Width = 112;
			// 
			// customGridControl
			// 
			customGridControl.AutoComplete = false;
			customGridControl.AutoHeight = false;
			customGridControl.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			customGridControl.DataSource = aisy;
			customGridControl.DisplayMember = AccRemoting.BaseConstant.axad(4542);
			customGridControl.Name = AccRemoting.BaseConstant.axad(59485);
			customGridControl.NullText = AccRemoting.BaseConstant.axad(999999);
			customGridControl.PopupFormSize = new System.Drawing.Size(600, 250);
			customGridControl.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			customGridControl.ValueMember = AccRemoting.BaseConstant.axad(4542);
			customGridControl.View = aiun;
			customGridControl.ProcessNewValue += new DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler(cCustomGridLookUpEdit1_ProcessNewValue);
			customGridControl.QueryPopUp += new System.ComponentModel.CancelEventHandler(InventoryTR_Validating);
			customGridControl.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(cCustomGridLookUpEdit1_CloseUp);
			customGridControl.Popup += new System.EventHandler(cGridLookUpEdit1_BeforePopup);
			customGridControl.EditValueChanged += new System.EventHandler(cCustomGridLookUpEdit1_Validated);
			customGridControl.DoubleClick += new System.EventHandler(gcDetails_Validated);
			customGridControl.Enter += new System.EventHandler(cCustomGridLookUpEdit1_EditValueChanged);
			customGridControl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(cCustomGridLookUpEdit1_KeyPress);
			customGridControl.Validating += new System.ComponentModel.CancelEventHandler(cCustomGridLookUpEdit1_Validating);
			// 
			// aisy
			// 
			aisy.Table = aiqf.Inventory;
			// 
			// aiun
			// 
			aiun.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { aiuo, aiup, aiuq });
			aiun.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			aiun.Name = AccRemoting.BaseConstant.axad(59518);
			aiun.OptionsSelection.EnableAppearanceFocusedCell = false;
			aiun.OptionsView.ShowGroupPanel = false;
			// 
			// aiuo
			// 
			aiuo.Caption = AccRemoting.BaseConstant.axad(59502);
			aiuo.FieldName = AccRemoting.BaseConstant.axad(4542);
			aiuo.Name = AccRemoting.BaseConstant.axad(59502);
			aiuo.Visible = true;
			aiuo.VisibleIndex = 0;
			aiuo.Width = 153;
			// 
			// aiup
			// 
			aiup.Caption = AccRemoting.BaseConstant.axad(59416);
			aiup.FieldName = AccRemoting.BaseConstant.axad(4525);
			aiup.Name = AccRemoting.BaseConstant.axad(59416);
			aiup.Visible = true;
			aiup.VisibleIndex = 1;
			aiup.Width = 413;
			// 
			// aiuq
			// 
			aiuq.Caption = AccRemoting.BaseConstant.axad(59402);
			aiuq.DisplayFormat.FormatString = AccRemoting.BaseConstant.axad(19363);
			aiuq.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			aiuq.FieldName = AccRemoting.BaseConstant.axad(4160);
			aiuq.ImageAlignment = System.Drawing.StringAlignment.Far;
			aiuq.Name = AccRemoting.BaseConstant.axad(59402);
			aiuq.Visible = true;
			aiuq.VisibleIndex = 2;
			aiuq.Width = 122;
			// 
			// aisn
			// 
			aisn.Caption = AccRemoting.BaseConstant.axad(16446);
			aisn.ColumnEdit = aiso;
			aisn.FieldName = AccRemoting.BaseConstant.axad(4525);
			aisn.Name = AccRemoting.BaseConstant.axad(16446);
			aisn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			aisn.OptionsFilter.AllowFilter = false;
			aisn.Visible = true;
			aisn.VisibleIndex = 1;
			aisn.Width = 214;
			// 
			// aiso
			// 
			aiso.AutoHeight = false;
			aiso.Name = AccRemoting.BaseConstant.axad(17294);
			aiso.EditValueChanged += new System.EventHandler(cCustomGridLookUpEdit1_Enter);
			// 
			// aisp
			// 
			aisp.Caption = AccRemoting.BaseConstant.axad(16424);
			aisp.ColumnEdit = aisq;
			aisp.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			aisp.FieldName = AccRemoting.BaseConstant.axad(16602);
			aisp.ImageAlignment = System.Drawing.StringAlignment.Far;
			aisp.Name = AccRemoting.BaseConstant.axad(16424);
			aisp.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			aisp.OptionsFilter.AllowFilter = false;
			aisp.SummaryItem.DisplayFormat = AccRemoting.BaseConstant.axad(84754);
			aisp.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			aisp.Visible = true;
			aisp.VisibleIndex = 2;
			aisp.Width = 57;
			// 
			// aisq
			// 
			aisq.AutoHeight = false;
			aisq.Name = AccRemoting.BaseConstant.axad(17393);
			aisq.EditValueChanged += new System.EventHandler(cGridLookUpEdit1_Enter);
			aisq.DoubleClick += new System.EventHandler(advancedView_ValidateRow);
			aisq.Leave += new System.EventHandler(advancedView_ShowingEditor);
			// 
			// aisr
			// 
			aisr.Caption = AccRemoting.BaseConstant.axad(16578);
			aisr.ColumnEdit = aiss;
			aisr.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			aisr.FieldName = AccRemoting.BaseConstant.axad(16636);
			aisr.ImageAlignment = System.Drawing.StringAlignment.Far;
			aisr.Name = AccRemoting.BaseConstant.axad(16578);
			aisr.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			aisr.OptionsFilter.AllowFilter = false;
			aisr.SummaryItem.DisplayFormat = AccRemoting.BaseConstant.axad(84754);
			aisr.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			aisr.Visible = true;
			aisr.VisibleIndex = 3;
			aisr.Width = 65;
			// 
			// aiss
			// 
			aiss.AutoHeight = false;
			aiss.Name = AccRemoting.BaseConstant.axad(17308);
			aiss.EditValueChanged += new System.EventHandler(cGridLookUpEdit1_Enter);
			aiss.Leave += new System.EventHandler(advancedView_ShowEditor);
			// 
			// aist
			// 
			aist.Caption = AccRemoting.BaseConstant.axad(16618);
			aist.ColumnEdit = aisu;
			aist.DisplayFormat.FormatString = AccRemoting.BaseConstant.axad(18363);
			aist.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			aist.FieldName = AccRemoting.BaseConstant.axad(18361);
			aist.ImageAlignment = System.Drawing.StringAlignment.Far;
			aist.Name = AccRemoting.BaseConstant.axad(16618);
			aist.OptionsColumn.AllowEdit = false;
			aist.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			aist.OptionsFilter.AllowFilter = false;
			aist.Visible = true;
			aist.VisibleIndex = 4;
			aist.Width = 88;
			// 
			// aisu
			// 
			aisu.AutoHeight = false;
			aisu.Name = AccRemoting.BaseConstant.axad(17378);
			aisu.EditValueChanged += new System.EventHandler(cGridLookUpEdit1_Enter);
			// 
			// aisv
			// 
			aisv.Caption = AccRemoting.BaseConstant.axad(16612);
			aisv.DisplayFormat.FormatString = AccRemoting.BaseConstant.axad(18363);
			aisv.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			aisv.FieldName = AccRemoting.BaseConstant.axad(18336);
			aisv.ImageAlignment = System.Drawing.StringAlignment.Far;
			aisv.Name = AccRemoting.BaseConstant.axad(16612);
			aisv.OptionsColumn.AllowEdit = false;
			aisv.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			aisv.OptionsFilter.AllowFilter = false;
			aisv.SummaryItem.DisplayFormat = AccRemoting.BaseConstant.axad(18112);
			aisv.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			aisv.Visible = true;
			aisv.VisibleIndex = 5;
			aisv.Width = 100;
			// 
			// aisw
			// 
			aisw.Caption = AccRemoting.BaseConstant.axad(17242);
			aisw.ColumnEdit = aisx;
			aisw.FieldName = AccRemoting.BaseConstant.axad(18387);
			aisw.Name = AccRemoting.BaseConstant.axad(17242);
			aisw.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			aisw.OptionsFilter.AllowFilter = false;
			// 
			// aisx
			// 
			aisx.AutoHeight = false;
			aisx.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			aisx.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			aisx.Name = AccRemoting.BaseConstant.axad(17004);
			aisx.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(repItemButtonUM_ButtonClick);
			aisx.EditValueChanged += new System.EventHandler(cGridLookUpEdit1_Enter);
			aisx.KeyDown += new System.Windows.Forms.KeyEventHandler(repItemButtonUM_KeyDown);
			aisx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(repItemButtonUM_KeyPress);
			// 
			// aiqp
			// 
			aiqp.BackColor = System.Drawing.Color.Transparent;
			aiqp.Location = new System.Drawing.Point(407, 352);
			aiqp.Name = AccRemoting.BaseConstant.axad(60215);
			aiqp.Size = new System.Drawing.Size(123, 20);
			aiqp.TabIndex = 30;
			aiqp.TabStop = false;
			aiqp.Text = AccRemoting.BaseConstant.axad(60215);
			aiqp.UseVisualStyleBackColor = false;
			aiqp.Visible = false;
			// 
			// cmbReport
			// 
			cmbReport.DisplayMember = AccRemoting.BaseConstant.axad(4525);
			cmbReport.DropDownWidth = 250;
			cmbReport.ForeColor = System.Drawing.Color.Blue;
			cmbReport.Location = new System.Drawing.Point(540, 350);
			cmbReport.Name = AccRemoting.BaseConstant.axad(18787);
			cmbReport.Size = new System.Drawing.Size(136, 26);
			cmbReport.TabIndex = 29;
			cmbReport.TabStop = false;
			cmbReport.ValueMember = AccRemoting.BaseConstant.axad(4916);
			// 
			// pnlDetail
			// 
			pnlDetail.BackColor = System.Drawing.SystemColors.ControlLightLight;
			pnlDetail.Controls.Add(aitq);
			pnlDetail.Controls.Add(aitr);
			pnlDetail.Controls.Add(gcQuickDetailSummary);
			pnlDetail.Controls.Add(aiud);
			pnlDetail.Dock = System.Windows.Forms.DockStyle.Fill;
			pnlDetail.Location = new System.Drawing.Point(0, 0);
			pnlDetail.Name = AccRemoting.BaseConstant.axad(4135);
			pnlDetail.Size = new System.Drawing.Size(695, 387);
			pnlDetail.TabIndex = 1;
			// 
			// aitq
			// 
			aitq.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			aitq.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			aitq.Location = new System.Drawing.Point(418, 12);
			aitq.Name = AccRemoting.BaseConstant.axad(36097);
			aitq.Size = new System.Drawing.Size(156, 26);
			aitq.TabIndex = 23;
			aitq.TabStop = false;
			aitq.Text = AccRemoting.BaseConstant.axad(36158);
			aitq.UseVisualStyleBackColor = false;
			aitq.Click += new System.EventHandler(SerialSelectionReset);
			// 
			// aitr
			// 
			aitr.Location = new System.Drawing.Point(328, 12);
			aitr.Name = AccRemoting.BaseConstant.axad(36314);
			aitr.ReadOnly = true;
			aitr.Size = new System.Drawing.Size(68, 26);
			aitr.TabIndex = 22;
			aitr.TabStop = false;
			aitr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			aitr.Visible = false;
			// 
			// gcQuickDetailSummary
			// 
			gcQuickDetailSummary.DataSource = aiqk;
			gcQuickDetailSummary.Location = new System.Drawing.Point(35, 48);
			gcQuickDetailSummary.MainView = gvQuickDetailSummary;
			gcQuickDetailSummary.Name = AccRemoting.BaseConstant.axad(33483);
			gcQuickDetailSummary.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { aitx, aitv, aiua });
			gcQuickDetailSummary.Size = new System.Drawing.Size(630, 319);
			gcQuickDetailSummary.TabIndex = 21;
			gcQuickDetailSummary.TabStop = false;
			gcQuickDetailSummary.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvQuickDetailSummary });
			// 
			// aiqk
			// 
			aiqk.Table = aiqf.InventorySerial;
			// 
			// gvQuickDetailSummary
			// 
			gvQuickDetailSummary.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { aitu, aitw, col_QDQty, gridColumnCheck, aiub, aiuc });
			gvQuickDetailSummary.GridControl = gcQuickDetailSummary;
			gvQuickDetailSummary.Name = AccRemoting.BaseConstant.axad(33476);
			gvQuickDetailSummary.NewItemRowText = AccRemoting.BaseConstant.axad(33522);
			gvQuickDetailSummary.OptionsNavigation.AutoFocusNewRow = true;
			gvQuickDetailSummary.OptionsNavigation.EnterMoveNextColumn = true;
			gvQuickDetailSummary.OptionsSelection.EnableAppearanceFocusedRow = false;
			gvQuickDetailSummary.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			gvQuickDetailSummary.OptionsView.ShowFooter = true;
			gvQuickDetailSummary.OptionsView.ShowGroupPanel = false;
			gvQuickDetailSummary.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(gvQuickDetailSummary_RowStyle);
			gvQuickDetailSummary.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(OnCustomSummaryCalculate);
			// 
			// aitu
			// 
			aitu.Caption = AccRemoting.BaseConstant.axad(33435);
			aitu.ColumnEdit = aitv;
			aitu.FieldName = AccRemoting.BaseConstant.axad(33428);
			aitu.Name = AccRemoting.BaseConstant.axad(33435);
			aitu.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			aitu.SummaryItem.Tag = AccRemoting.BaseConstant.axad(18218);
			aitu.Visible = true;
			aitu.VisibleIndex = 1;
			aitu.Width = 107;
			// 
			// aitv
			// 
			aitv.AutoHeight = false;
			aitv.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			aitv.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo(AccRemoting.BaseConstant.axad(33428), AccRemoting.BaseConstant.axad(33428)) });
			aitv.DataSource = dvStock;
			aitv.DisplayMember = AccRemoting.BaseConstant.axad(33428);
			aitv.Name = AccRemoting.BaseConstant.axad(33421);
			aitv.NullText = AccRemoting.BaseConstant.axad(999999);
			aitv.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
			aitv.ShowHeader = false;
			aitv.ValueMember = AccRemoting.BaseConstant.axad(33428);
			aitv.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(gvQuickDetail_ValidatedRow);
			aitv.EditValueChanged += new System.EventHandler(cGridLookUpEdit1_EditValueChanged);
			aitv.Enter += new System.EventHandler(gvQuickDetail_CellValueChanged);
			aitv.Leave += new System.EventHandler(gvQuickDetail_MouseDown);
			// 
			// dvStock
			// 
			dvStock.Sort = AccRemoting.BaseConstant.axad(33428);
			dvStock.Table = aiqf.InventorySerial1;
			// 
			// aitw
			// 
			aitw.Caption = AccRemoting.BaseConstant.axad(33458);
			aitw.ColumnEdit = aitx;
			aitw.FieldName = AccRemoting.BaseConstant.axad(18279);
			aitw.Name = AccRemoting.BaseConstant.axad(33458);
			aitw.OptionsColumn.AllowFocus = false;
			aitw.OptionsColumn.ReadOnly = true;
			aitw.Visible = true;
			aitw.VisibleIndex = 2;
			aitw.Width = 107;
			// 
			// aitx
			// 
			aitx.AutoHeight = false;
			aitx.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			aitx.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo(AccRemoting.BaseConstant.axad(4916), AccRemoting.BaseConstant.axad(4916)), new DevExpress.XtraEditors.Controls.LookUpColumnInfo(AccRemoting.BaseConstant.axad(4525), 50, AccRemoting.BaseConstant.axad(4525)) });
			aitx.DisplayMember = AccRemoting.BaseConstant.axad(4525);
			aitx.Name = AccRemoting.BaseConstant.axad(33455);
			aitx.NullText = AccRemoting.BaseConstant.axad(999999);
			aitx.ValueMember = AccRemoting.BaseConstant.axad(4916);
			// 
			// col_QDQty
			// 
			col_QDQty.Caption = AccRemoting.BaseConstant.axad(36189);
			col_QDQty.FieldName = AccRemoting.BaseConstant.axad(33032);
			col_QDQty.Name = AccRemoting.BaseConstant.axad(36189);
			col_QDQty.OptionsColumn.AllowFocus = false;
			col_QDQty.OptionsColumn.ReadOnly = true;
			col_QDQty.SummaryItem.DisplayFormat = AccRemoting.BaseConstant.axad(18112);
			col_QDQty.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			col_QDQty.SummaryItem.Tag = AccRemoting.BaseConstant.axad(4624);
			col_QDQty.Visible = true;
			col_QDQty.VisibleIndex = 3;
			col_QDQty.Width = 107;
			// 
			// gridColumnCheck
			// 
			gridColumnCheck.Caption = AccRemoting.BaseConstant.axad(36174);
			gridColumnCheck.ColumnEdit = aiua;
			gridColumnCheck.FieldName = AccRemoting.BaseConstant.axad(36219);
			gridColumnCheck.Name = AccRemoting.BaseConstant.axad(36174);
			gridColumnCheck.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			gridColumnCheck.OptionsColumn.ShowCaption = false;
			gridColumnCheck.Visible = true;
			gridColumnCheck.VisibleIndex = 0;
			gridColumnCheck.Width = 68;
			// 
			// aiua
			// 
			aiua.AutoHeight = false;
			aiua.Name = AccRemoting.BaseConstant.axad(36210);
			aiua.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			aiua.EditValueChanged += new System.EventHandler(SaveRowGridForGridView);
			// 
			// aiub
			// 
			aiub.Caption = AccRemoting.BaseConstant.axad(36207);
			aiub.DisplayFormat.FormatString = AccRemoting.BaseConstant.axad(4328);
			aiub.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			aiub.FieldName = AccRemoting.BaseConstant.axad(36120);
			aiub.Name = AccRemoting.BaseConstant.axad(36207);
			aiub.Visible = true;
			aiub.VisibleIndex = 4;
			aiub.Width = 107;
			// 
			// aiuc
			// 
			aiuc.Caption = AccRemoting.BaseConstant.axad(36116);
			aiuc.DisplayFormat.FormatString = AccRemoting.BaseConstant.axad(4328);
			aiuc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			aiuc.FieldName = AccRemoting.BaseConstant.axad(17979);
			aiuc.Name = AccRemoting.BaseConstant.axad(36116);
			aiuc.Visible = true;
			aiuc.VisibleIndex = 5;
			aiuc.Width = 113;
			// 
			// aiud
			// 
			aiud.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			aiud.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			aiud.Location = new System.Drawing.Point(580, 12);
			aiud.Name = AccRemoting.BaseConstant.axad(36138);
			aiud.Size = new System.Drawing.Size(85, 26);
			aiud.TabIndex = 20;
			aiud.TabStop = false;
			aiud.Text = AccRemoting.BaseConstant.axad(36130);
			aiud.UseVisualStyleBackColor = false;
			aiud.Click += new System.EventHandler(gvQuickDetail_LostFocus);
			// 
			// aiqx
			// 
			aiqx.Controls.Add(gcQuickDetail);
			aiqx.Controls.Add(buttonOption);
			aiqx.Dock = System.Windows.Forms.DockStyle.Fill;
			aiqx.Location = new System.Drawing.Point(0, 0);
			aiqx.Name = AccRemoting.BaseConstant.axad(36304);
			aiqx.Size = new System.Drawing.Size(695, 387);
			aiqx.TabIndex = 2;
			// 
			// gcQuickDetail
			// 
			gcQuickDetail.DataSource = dvInvenMasterNotPosted;
			gcQuickDetail.Location = new System.Drawing.Point(101, 58);
			gcQuickDetail.MainView = gvQuickDetail;
			gcQuickDetail.Name = AccRemoting.BaseConstant.axad(36299);
			gcQuickDetail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { aitf, aith, aitj, aitl });
			gcQuickDetail.Size = new System.Drawing.Size(485, 309);
			gcQuickDetail.TabIndex = 5;
			gcQuickDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvQuickDetail });
			// 
			// dvInvenMasterNotPosted
			// 
			dvInvenMasterNotPosted.Table = aiqf.InventoryCS;
			// 
			// gvQuickDetail
			// 
			gvQuickDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { aite, aitg, aiti, aitk });
			gvQuickDetail.GridControl = gcQuickDetail;
			gvQuickDetail.Name = AccRemoting.BaseConstant.axad(36293);
			gvQuickDetail.OptionsNavigation.EnterMoveNextColumn = true;
			gvQuickDetail.OptionsSelection.EnableAppearanceFocusedRow = false;
			gvQuickDetail.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			gvQuickDetail.OptionsView.ShowGroupPanel = false;
			// 
			// aite
			// 
			aite.Caption = AccRemoting.BaseConstant.axad(36336);
			aite.ColumnEdit = aitf;
			aite.FieldName = AccRemoting.BaseConstant.axad(36322);
			aite.Name = AccRemoting.BaseConstant.axad(36336);
			aite.Visible = true;
			aite.VisibleIndex = 0;
			// 
			// aitf
			// 
			aitf.AutoHeight = false;
			aitf.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			aitf.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo(AccRemoting.BaseConstant.axad(4916), AccRemoting.BaseConstant.axad(4916)), new DevExpress.XtraEditors.Controls.LookUpColumnInfo(AccRemoting.BaseConstant.axad(4525), 50, AccRemoting.BaseConstant.axad(4525)) });
			aitf.DisplayMember = AccRemoting.BaseConstant.axad(4525);
			aitf.Name = AccRemoting.BaseConstant.axad(36248);
			aitf.NullText = AccRemoting.BaseConstant.axad(999999);
			aitf.ValueMember = AccRemoting.BaseConstant.axad(4916);
			aitf.EditValueChanged += new System.EventHandler(cCustomGridLookUpEdit1_Enter);
			// 
			// aitg
			// 
			aitg.Caption = AccRemoting.BaseConstant.axad(36238);
			aitg.ColumnEdit = aith;
			aitg.FieldName = AccRemoting.BaseConstant.axad(36280);
			aitg.Name = AccRemoting.BaseConstant.axad(36238);
			aitg.Visible = true;
			aitg.VisibleIndex = 1;
			// 
			// aith
			// 
			aith.AutoHeight = false;
			aith.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			aith.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo(AccRemoting.BaseConstant.axad(4916), AccRemoting.BaseConstant.axad(4916)), new DevExpress.XtraEditors.Controls.LookUpColumnInfo(AccRemoting.BaseConstant.axad(4525), 50, AccRemoting.BaseConstant.axad(4525)) });
			aith.DisplayMember = AccRemoting.BaseConstant.axad(4525);
			aith.Name = AccRemoting.BaseConstant.axad(36273);
			aith.NullText = AccRemoting.BaseConstant.axad(999999);
			aith.ValueMember = AccRemoting.BaseConstant.axad(4916);
			aith.EditValueChanged += new System.EventHandler(cCustomGridLookUpEdit1_Enter);
			// 
			// aiti
			// 
			aiti.Caption = AccRemoting.BaseConstant.axad(36263);
			aiti.ColumnEdit = aitj;
			aiti.FieldName = AccRemoting.BaseConstant.axad(18279);
			aiti.Name = AccRemoting.BaseConstant.axad(36263);
			aiti.Visible = true;
			aiti.VisibleIndex = 2;
			// 
			// aitj
			// 
			aitj.AutoHeight = false;
			aitj.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			aitj.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo(AccRemoting.BaseConstant.axad(4916), AccRemoting.BaseConstant.axad(4916)), new DevExpress.XtraEditors.Controls.LookUpColumnInfo(AccRemoting.BaseConstant.axad(4525), 50, AccRemoting.BaseConstant.axad(4525)) });
			aitj.DisplayMember = AccRemoting.BaseConstant.axad(4525);
			aitj.Name = AccRemoting.BaseConstant.axad(35921);
			aitj.NullText = AccRemoting.BaseConstant.axad(999999);
			aitj.ValueMember = AccRemoting.BaseConstant.axad(4916);
			aitj.EditValueChanged += new System.EventHandler(cCustomGridLookUpEdit1_Enter);
			// 
			// aitk
			// 
			aitk.Caption = AccRemoting.BaseConstant.axad(35911);
			aitk.ColumnEdit = aitl;
			aitk.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			aitk.FieldName = AccRemoting.BaseConstant.axad(16602);
			aitk.ImageAlignment = System.Drawing.StringAlignment.Far;
			aitk.Name = AccRemoting.BaseConstant.axad(35911);
			aitk.Visible = true;
			aitk.VisibleIndex = 3;
			// 
			// aitl
			// 
			aitl.AutoHeight = false;
			aitl.Name = AccRemoting.BaseConstant.axad(35953);
			aitl.EditValueChanged += new System.EventHandler(cCustomGridLookUpEdit1_Enter);
			// 
			// buttonOption
			// 
			buttonOption.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			buttonOption.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			buttonOption.Location = new System.Drawing.Point(507, 27);
			buttonOption.Name = AccRemoting.BaseConstant.axad(35937);
			buttonOption.Size = new System.Drawing.Size(79, 25);
			buttonOption.TabIndex = 4;
			buttonOption.TabStop = false;
			buttonOption.Text = AccRemoting.BaseConstant.axad(35937);
			buttonOption.UseVisualStyleBackColor = false;
			buttonOption.Click += new System.EventHandler(DetailConfirm_Click);
			// 
			// aipv
			// 
			aipv.BackColor = System.Drawing.SystemColors.ControlLightLight;
			aipv.Controls.Add(airb);
			aipv.Location = new System.Drawing.Point(4, 25);
			aipv.Name = AccRemoting.BaseConstant.axad(19491);
			aipv.Size = new System.Drawing.Size(695, 389);
			aipv.TabIndex = 1;
			aipv.Text = AccRemoting.BaseConstant.axad(19491);
			aipv.Paint += new System.Windows.Forms.PaintEventHandler(tabPage_Paint);
			// 
			// airb
			// 
			airb.Appearance.BackColor = System.Drawing.Color.Transparent;
			airb.Appearance.Options.UseBackColor = true;
			airb.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
			airb.Dock = System.Windows.Forms.DockStyle.Fill;
			airb.Horizontal = false;
			airb.Location = new System.Drawing.Point(0, 0);
			airb.Name = AccRemoting.BaseConstant.axad(18808);
			airb.Panel1.Controls.Add(pCheckSpreadsheet);
			airb.Panel1.Controls.Add(dateEditStart);
			airb.Panel1.Controls.Add(dtpEndDate);
			airb.Panel1.Controls.Add(buttonAction);
			airb.Panel1.Controls.Add(aiqs);
			airb.Panel1.Controls.Add(aiqt);
			airb.Panel1.Text = AccRemoting.BaseConstant.axad(16852);
			airb.Panel2.Controls.Add(xtraTabMovement);
			airb.Panel2.Text = AccRemoting.BaseConstant.axad(16847);
			airb.Size = new System.Drawing.Size(695, 387);
			airb.SplitterPosition = 35;
			airb.TabIndex = 7;
			airb.Text = AccRemoting.BaseConstant.axad(18808);
			// 
			// pCheckSpreadsheet
			// 
			pCheckSpreadsheet.Location = new System.Drawing.Point(597, 7);
			pCheckSpreadsheet.Name = AccRemoting.BaseConstant.axad(16805);
			pCheckSpreadsheet.Size = new System.Drawing.Size(90, 21);
			pCheckSpreadsheet.TabIndex = 6;
			pCheckSpreadsheet.Text = AccRemoting.BaseConstant.axad(735303);
			pCheckSpreadsheet.UseVisualStyleBackColor = true;
			// 
			// dateEditStart
			// 
			dateEditStart.Location = new System.Drawing.Point(365, 6);
			dateEditStart.Name = AccRemoting.BaseConstant.axad(18745);
			dateEditStart.Size = new System.Drawing.Size(170, 26);
			dateEditStart.TabIndex = 2;
			dateEditStart.TabStop = false;
			dateEditStart.ValueChanged += new System.EventHandler(dtpDate_ValueChanged);
			// 
			// dtpEndDate
			// 
			dtpEndDate.Location = new System.Drawing.Point(102, 6);
			dtpEndDate.Name = AccRemoting.BaseConstant.axad(4981);
			dtpEndDate.Size = new System.Drawing.Size(173, 26);
			dtpEndDate.TabIndex = 1;
			dtpEndDate.TabStop = false;
			dtpEndDate.ValueChanged += new System.EventHandler(dtpDate_ValueChanged);
			// 
			// buttonAction
			// 
			buttonAction.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			buttonAction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			buttonAction.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			buttonAction.Image = (System.Drawing.Image)(resources.GetObject(AccRemoting.BaseConstant.axad(35986)));
			buttonAction.Location = new System.Drawing.Point(541, 6);
			buttonAction.MaximumSize = new System.Drawing.Size(29, 24);
			buttonAction.Name = AccRemoting.BaseConstant.axad(35980);
			buttonAction.Size = new System.Drawing.Size(29, 24);
			buttonAction.TabIndex = 5;
			buttonAction.TabStop = false;
			buttonAction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			buttonAction.UseVisualStyleBackColor = false;
			buttonAction.Click += new System.EventHandler(PrintReport_Click);
			// 
			// aiqs
			// 
			aiqs.BackColor = System.Drawing.Color.Transparent;
			aiqs.Location = new System.Drawing.Point(13, 7);
			aiqs.Name = AccRemoting.BaseConstant.axad(59895);
			aiqs.Size = new System.Drawing.Size(84, 20);
			aiqs.TabIndex = 3;
			aiqs.Text = AccRemoting.BaseConstant.axad(59895);
			aiqs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// aiqt
			// 
			aiqt.BackColor = System.Drawing.Color.Transparent;
			aiqt.Location = new System.Drawing.Point(284, 7);
			aiqt.Name = AccRemoting.BaseConstant.axad(32840);
			aiqt.Size = new System.Drawing.Size(76, 20);
			aiqt.TabIndex = 4;
			aiqt.Text = AccRemoting.BaseConstant.axad(32840);
			aiqt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// xtraTabMovement
			// 
			xtraTabMovement.Dock = System.Windows.Forms.DockStyle.Fill;
			xtraTabMovement.Location = new System.Drawing.Point(0, 0);
			xtraTabMovement.Name = AccRemoting.BaseConstant.axad(16506);
			xtraTabMovement.SelectedTabPage = xtraTabPage1;
			xtraTabMovement.Size = new System.Drawing.Size(695, 346);
			xtraTabMovement.TabIndex = 7;
			xtraTabMovement.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPage1, tppageChildLedger });
			// 
			// xtraTabPage1
			// 
			xtraTabPage1.Controls.Add(airc);
			xtraTabPage1.Name = AccRemoting.BaseConstant.axad(16490);
			xtraTabPage1.Size = new System.Drawing.Size(688, 314);
			xtraTabPage1.Text = AccRemoting.BaseConstant.axad(16490);
			// 
			// tppageChildLedger
			// 
			tppageChildLedger.Controls.Add(airu);
			tppageChildLedger.Name = AccRemoting.BaseConstant.axad(16920);
			tppageChildLedger.Size = new System.Drawing.Size(688, 314);
			tppageChildLedger.Text = AccRemoting.BaseConstant.axad(16920);
			// 
			// airu
			// 
			airu.DataSource = aira;
			airu.Dock = System.Windows.Forms.DockStyle.Fill;
			airu.Location = new System.Drawing.Point(0, 0);
			airu.MainView = airv;
			airu.Name = AccRemoting.BaseConstant.axad(17955);
			airu.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { aish, aisi, aisj });
			airu.Size = new System.Drawing.Size(688, 314);
			airu.TabIndex = 0;
			airu.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { airv });
			// 
			// aira
			// 
			aira.AllowNew = false;
			aira.Sort = AccRemoting.BaseConstant.axad(36886);
			aira.Table = dsInvenR.InventoryTRDetailR;
			// 
			// airv
			// 
			airv.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { airw, airx, airz, airy, aisa, aisb, aisc, aisd, aise, aisf, aisg });
			airv.GridControl = airu;
			airv.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, AccRemoting.BaseConstant.axad(16602), airz, AccRemoting.BaseConstant.axad(999999)), new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, AccRemoting.BaseConstant.axad(18336), aisb, AccRemoting.BaseConstant.axad(18112)), new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, AccRemoting.BaseConstant.axad(16636), aisc, AccRemoting.BaseConstant.axad(999999)) });
			airv.Name = AccRemoting.BaseConstant.axad(18381);
			airv.OptionsBehavior.Editable = false;
			airv.OptionsView.ShowFooter = true;
			airv.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(GroupMenu_PopupMenuShowing);
			// 
			// airw
			// 
			airw.Caption = AccRemoting.BaseConstant.axad(19004);
			airw.FieldName = AccRemoting.BaseConstant.axad(4542);
			airw.Name = AccRemoting.BaseConstant.axad(19004);
			airw.Visible = true;
			airw.VisibleIndex = 0;
			// 
			// airx
			// 
			airx.Caption = AccRemoting.BaseConstant.axad(18985);
			airx.FieldName = AccRemoting.BaseConstant.axad(4525);
			airx.Name = AccRemoting.BaseConstant.axad(18985);
			airx.Visible = true;
			airx.VisibleIndex = 1;
			airx.Width = 175;
			// 
			// airz
			// 
			airz.Caption = AccRemoting.BaseConstant.axad(18072);
			airz.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			airz.FieldName = AccRemoting.BaseConstant.axad(16602);
			airz.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			airz.ImageAlignment = System.Drawing.StringAlignment.Far;
			airz.Name = AccRemoting.BaseConstant.axad(18072);
			airz.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			airz.Visible = true;
			airz.VisibleIndex = 2;
			// 
			// airy
			// 
			airy.Caption = AccRemoting.BaseConstant.axad(18160);
			airy.ColumnEdit = aish;
			airy.FieldName = AccRemoting.BaseConstant.axad(18387);
			airy.Name = AccRemoting.BaseConstant.axad(18160);
			airy.Visible = true;
			airy.VisibleIndex = 3;
			// 
			// aish
			// 
			aish.AutoHeight = false;
			aish.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			aish.DisplayMember = AccRemoting.BaseConstant.axad(4525);
			aish.Name = AccRemoting.BaseConstant.axad(29968);
			aish.NullText = AccRemoting.BaseConstant.axad(999999);
			aish.ValueMember = AccRemoting.BaseConstant.axad(4916);
			// 
			// aisa
			// 
			aisa.Caption = AccRemoting.BaseConstant.axad(18069);
			aisa.DisplayFormat.FormatString = AccRemoting.BaseConstant.axad(18363);
			aisa.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			aisa.FieldName = AccRemoting.BaseConstant.axad(18361);
			aisa.GroupFormat.FormatString = AccRemoting.BaseConstant.axad(18363);
			aisa.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			aisa.ImageAlignment = System.Drawing.StringAlignment.Far;
			aisa.Name = AccRemoting.BaseConstant.axad(18069);
			aisa.Visible = true;
			aisa.VisibleIndex = 4;
			// 
			// aisb
			// 
			aisb.Caption = AccRemoting.BaseConstant.axad(18054);
			aisb.DisplayFormat.FormatString = AccRemoting.BaseConstant.axad(18363);
			aisb.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			aisb.FieldName = AccRemoting.BaseConstant.axad(18336);
			aisb.GroupFormat.FormatString = AccRemoting.BaseConstant.axad(18363);
			aisb.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			aisb.ImageAlignment = System.Drawing.StringAlignment.Far;
			aisb.Name = AccRemoting.BaseConstant.axad(18054);
			aisb.SummaryItem.DisplayFormat = AccRemoting.BaseConstant.axad(18112);
			aisb.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			aisb.Visible = true;
			aisb.VisibleIndex = 5;
			// 
			// aisc
			// 
			aisc.Caption = AccRemoting.BaseConstant.axad(18099);
			aisc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			aisc.FieldName = AccRemoting.BaseConstant.axad(16636);
			aisc.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			aisc.ImageAlignment = System.Drawing.StringAlignment.Far;
			aisc.Name = AccRemoting.BaseConstant.axad(18099);
			aisc.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			aisc.Visible = true;
			aisc.VisibleIndex = 6;
			// 
			// aisd
			// 
			aisd.Caption = AccRemoting.BaseConstant.axad(18086);
			aisd.FieldName = AccRemoting.BaseConstant.axad(110829);
			aisd.Name = AccRemoting.BaseConstant.axad(18086);
			aisd.Visible = true;
			aisd.VisibleIndex = 7;
			// 
			// aise
			// 
			aise.Caption = AccRemoting.BaseConstant.axad(16716);
			aise.DisplayFormat.FormatString = AccRemoting.BaseConstant.axad(4328);
			aise.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			aise.FieldName = AccRemoting.BaseConstant.axad(111354);
			aise.Name = AccRemoting.BaseConstant.axad(16716);
			aise.Visible = true;
			aise.VisibleIndex = 8;
			// 
			// aisf
			// 
			aisf.Caption = AccRemoting.BaseConstant.axad(18427);
			aisf.ColumnEdit = aisi;
			aisf.FieldName = AccRemoting.BaseConstant.axad(111312);
			aisf.Name = AccRemoting.BaseConstant.axad(18427);
			aisf.Visible = true;
			aisf.VisibleIndex = 9;
			// 
			// aisi
			// 
			aisi.AutoHeight = false;
			aisi.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			aisi.DisplayMember = AccRemoting.BaseConstant.axad(4525);
			aisi.Name = AccRemoting.BaseConstant.axad(18634);
			aisi.NullText = AccRemoting.BaseConstant.axad(999999);
			aisi.ValueMember = AccRemoting.BaseConstant.axad(4916);
			// 
			// aisg
			// 
			aisg.Caption = AccRemoting.BaseConstant.axad(18420);
			aisg.ColumnEdit = aisj;
			aisg.FieldName = AccRemoting.BaseConstant.axad(111311);
			aisg.Name = AccRemoting.BaseConstant.axad(18420);
			aisg.Visible = true;
			aisg.VisibleIndex = 10;
			// 
			// aisj
			// 
			aisj.AutoHeight = false;
			aisj.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			aisj.DisplayMember = AccRemoting.BaseConstant.axad(4525);
			aisj.Name = AccRemoting.BaseConstant.axad(19204);
			aisj.NullText = AccRemoting.BaseConstant.axad(999999);
			aisj.ValueMember = AccRemoting.BaseConstant.axad(4916);
			// 
			// adrpProduct
			// 
			adrpProduct.AllowDelete = false;
			adrpProduct.AllowEdit = false;
			adrpProduct.AllowNew = false;
			adrpProduct.Sort = AccRemoting.BaseConstant.axad(4542);
			adrpProduct.Table = aiqf.Inventory;
			// 
			// taxData
			// 
			taxData.DataSetName = AccRemoting.BaseConstant.axad(5044);
			taxData.Locale = new System.Globalization.CultureInfo(AccRemoting.BaseConstant.axad(5037));
			taxData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// aiqe
			// 
			aiqe.AllowDelete = false;
			aiqe.AllowEdit = false;
			aiqe.AllowNew = false;
			aiqe.RowFilter = AccRemoting.BaseConstant.axad(19353);
			aiqe.Sort = AccRemoting.BaseConstant.axad(4916);
			aiqe.Table = taxData.MiscTable;
			// 
			// aiqh
			// 
			aiqh.Table = aiqf.SOReport;
			// 
			// aisz
			// 
			aisz.Table = dsInvenR.InventoryOrderR;
			// 
			// aita
			// 
			aita.Table = dsInvenR.InventoryOrderDetailR;
			// 
			// dvInvenDetail
			// 
			dvInvenDetail.Sort = AccRemoting.BaseConstant.axad(4542);
			dvInvenDetail.Table = aiqf.InventoryTRDetail;
			// 
			// FrmInventoryTR
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ClientSize = new System.Drawing.Size(703, 418);
			this.Controls.Add(xtraTabControl3);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font(AccRemoting.BaseConstant.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			aips.SetHelpKeyword(this, AccRemoting.BaseConstant.axad(521196));
			aips.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Icon = (System.Drawing.Icon)(resources.GetObject(AccRemoting.BaseConstant.axad(4731)));
			this.Name = AccRemoting.BaseConstant.axad(997682);
			aips.SetShowHelp(this, true);
			this.Tag = AccRemoting.BaseConstant.axad(521095);
			this.Text = AccRemoting.BaseConstant.axad(997677);
			Activated += new System.EventHandler(ActionMenu_Click);
			Closing += new System.ComponentModel.CancelEventHandler(FrmInventoryTR_Closing);
			Load += new System.EventHandler(FrmInventoryTR_Load);
			Shown += new System.EventHandler(tabControl2_MouseEnter);
			ResizeEnd += new System.EventHandler(tabControl2_Enter);
			BackColorChanged += new System.EventHandler(settingToolbar);
			Enter += new System.EventHandler(ActionMenu_Click);
			Move += new System.EventHandler(FrmInventoryTR_Shown);
			((System.ComponentModel.ISupportInitialize)(aird)).EndInit();
			((System.ComponentModel.ISupportInitialize)(airp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(airc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dvInvenMasterPosted)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dsInvenR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(aire)).EndInit();
			((System.ComponentModel.ISupportInitialize)(airi)).EndInit();
			((System.ComponentModel.ISupportInitialize)(airk)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dvInvenMaster)).EndInit();
			((System.ComponentModel.ISupportInitialize)(aiqf)).EndInit();
			xtraTabControl3.ResumeLayout(false);
			aipu.ResumeLayout(false);
			panelMain.ResumeLayout(false);
			panelMain.PerformLayout();
			pnlQuickInput.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(aiqd)).EndInit();
			aiuh.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(subGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(aisl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(customGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(aisy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(aiun)).EndInit();
			((System.ComponentModel.ISupportInitialize)(aiso)).EndInit();
			((System.ComponentModel.ISupportInitialize)(aisq)).EndInit();
			((System.ComponentModel.ISupportInitialize)(aiss)).EndInit();
			((System.ComponentModel.ISupportInitialize)(aisu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(aisx)).EndInit();
			pnlDetail.ResumeLayout(false);
			pnlDetail.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(gcQuickDetailSummary)).EndInit();
			((System.ComponentModel.ISupportInitialize)(aiqk)).EndInit();
			((System.ComponentModel.ISupportInitialize)(gvQuickDetailSummary)).EndInit();
			((System.ComponentModel.ISupportInitialize)(aitv)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dvStock)).EndInit();
			((System.ComponentModel.ISupportInitialize)(aitx)).EndInit();
			((System.ComponentModel.ISupportInitialize)(aiua)).EndInit();
			aiqx.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(gcQuickDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dvInvenMasterNotPosted)).EndInit();
			((System.ComponentModel.ISupportInitialize)(gvQuickDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(aitf)).EndInit();
			((System.ComponentModel.ISupportInitialize)(aith)).EndInit();
			((System.ComponentModel.ISupportInitialize)(aitj)).EndInit();
			((System.ComponentModel.ISupportInitialize)(aitl)).EndInit();
			aipv.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(airb)).EndInit();
			((System.Windows.Forms.Control)(airb)).ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(xtraTabMovement)).EndInit();
			((System.Windows.Forms.Control)(xtraTabMovement)).ResumeLayout(false);
			((System.Windows.Forms.Control)(xtraTabPage1)).ResumeLayout(false);
			((System.Windows.Forms.Control)(tppageChildLedger)).ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(airu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(aira)).EndInit();
			((System.ComponentModel.ISupportInitialize)(airv)).EndInit();
			((System.ComponentModel.ISupportInitialize)(aish)).EndInit();
			((System.ComponentModel.ISupportInitialize)(aisi)).EndInit();
			((System.ComponentModel.ISupportInitialize)(aisj)).EndInit();
			((System.ComponentModel.ISupportInitialize)(adrpProduct)).EndInit();
			((System.ComponentModel.ISupportInitialize)(taxData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(aiqe)).EndInit();
			((System.ComponentModel.ISupportInitialize)(aiqh)).EndInit();
			((System.ComponentModel.ISupportInitialize)(aisz)).EndInit();
			((System.ComponentModel.ISupportInitialize)(aita)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dvInvenDetail)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
