namespace LorveNia
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;

	using DevExpress.Utils;
	using DevExpress.XtraEditors.Container;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Base;
	using DevExpress.XtraGrid.Views.Grid;

	public partial class FrmPeriodBFPurchase : MDIForm
	{
		/// <summary>
		/// Builds every control, grid view, repository editor and data view on the form and wires
		/// their events. All objects are created first so that later assignments such as
		/// ColumnEdit, DataSource and View always point at existing instances.
		/// </summary>
		private void InitializeComponent()
		{
			DevExpress.XtraGrid.GridLevelNode gridLevelNode;
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmPeriodBFPurchase));
			this.tqy = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.trh = new DevExpress.XtraGrid.Columns.GridColumn();
			this.tri = new DevExpress.XtraGrid.Columns.GridColumn();
			this.trj = new DevExpress.XtraGrid.Columns.GridColumn();
			this.trk = new DevExpress.XtraGrid.Columns.GridColumn();
			this.trl = new DevExpress.XtraGrid.Columns.GridColumn();
			this.trm = new DevExpress.XtraGrid.Columns.GridColumn();
			this.trn = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.tqw = new DevExpress.XtraGrid.GridControl();
			this.tqv = new System.Data.DataView();
			this.ton = new dsInventory();
			this.tqx = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.tqz = new DevExpress.XtraGrid.Columns.GridColumn();
			this.tra = new DevExpress.XtraGrid.Columns.GridColumn();
			this.trb = new DevExpress.XtraGrid.Columns.GridColumn();
			this.trc = new DevExpress.XtraGrid.Columns.GridColumn();
			this.trd = new DevExpress.XtraGrid.Columns.GridColumn();
			this.tre = new DevExpress.XtraGrid.Columns.GridColumn();
			this.trf = new DevExpress.XtraGrid.Columns.GridColumn();
			this.tro = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.trg = new DevExpress.XtraGrid.Columns.GridColumn();
			this.tlc = new System.Data.DataView();
			this.tnw = new System.Windows.Forms.HelpProvider();
			this.tnx = new System.Windows.Forms.TabControl();
			this.tny = new System.Windows.Forms.TabPage();
			this.toa = new AccPanel();
			this.ttw = new System.Windows.Forms.TextBox();
			this.ttx = new System.Windows.Forms.TextBox();
			this.tty = new System.Windows.Forms.TextBox();
			this.ttz = new System.Windows.Forms.TextBox();
			this.tua = new System.Windows.Forms.Label();
			this.tub = new System.Windows.Forms.Label();
			this.tuc = new System.Windows.Forms.Label();
			this.tud = new System.Windows.Forms.Label();
			this.trr = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
			this.trs = new DevExpress.XtraGrid.GridControl();
			this.trt = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.tru = new DevExpress.XtraGrid.Columns.GridColumn();
			this.tue = new RepositoryItemCustomGridLookUpEdit();
			this.trq = new System.Data.DataView();
			this.tuf = new CustomGridView();
			this.tug = new DevExpress.XtraGrid.Columns.GridColumn();
			this.tuh = new DevExpress.XtraGrid.Columns.GridColumn();
			this.tui = new DevExpress.XtraGrid.Columns.GridColumn();
			this.trv = new DevExpress.XtraGrid.Columns.GridColumn();
			this.trw = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.trx = new DevExpress.XtraGrid.Columns.GridColumn();
			this.trz = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.tsa = new DevExpress.XtraGrid.Columns.GridColumn();
			this.tsb = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.tsc = new DevExpress.XtraGrid.Columns.GridColumn();
			this.tsd = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.tse = new DevExpress.XtraGrid.Columns.GridColumn();
			this.tsf = new DevExpress.XtraGrid.Columns.GridColumn();
			this.tsg = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.tsh = new DevExpress.XtraGrid.Columns.GridColumn();
			this.tsi = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.tsj = new DevExpress.XtraGrid.Columns.GridColumn();
			this.tsk = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.tsl = new DevExpress.XtraGrid.Columns.GridColumn();
			this.tsm = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.tsn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.tso = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.tsp = new DevExpress.XtraGrid.Columns.GridColumn();
			this.tsq = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.tsr = new DevExpress.XtraGrid.Columns.GridColumn();
			this.tss = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.tst = new DevExpress.XtraGrid.Columns.GridColumn();
			this.tsu = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.tsv = new DevExpress.XtraTab.XtraTabPage();
			this.tsw = new DevExpress.XtraGrid.GridControl();
			this.tsx = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.tsy = new DevExpress.XtraGrid.Columns.GridColumn();
			this.tsz = new DevExpress.XtraGrid.Columns.GridColumn();
			this.tta = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.ttb = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ttc = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.ttd = new DevExpress.XtraGrid.Columns.GridColumn();
			this.tte = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.ttf = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ttg = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.tth = new DevExpress.XtraGrid.Columns.GridColumn();
			this.tti = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.ttj = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ttk = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.ttl = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ttm = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.ttn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.TextQuantityBac = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.tto = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ttp = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.ttq = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ttr = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.tts = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ttt = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.ttu = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ttv = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.tob = new System.Windows.Forms.GroupBox();
			this.trp = new bk();
			this.toj = new System.Data.DataView();
			this.tok = new System.Data.DataView();
			this.toh = new dsCommon();
			this.tqr = new System.Windows.Forms.Label();
			this.tqq = new System.Windows.Forms.DateTimePicker();
			this.tql = new System.Windows.Forms.ListBox();
			this.tqk = new System.Windows.Forms.Button();
			this.tqj = new System.Windows.Forms.TextBox();
			this.chkAutoRef = new System.Windows.Forms.CheckBox();
			this.tqb = new System.Windows.Forms.DateTimePicker();
			this.top = new System.Windows.Forms.CheckBox();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.txtReference = new System.Windows.Forms.TextBox();
			this.tof = new System.Windows.Forms.Label();
			this.toe = new System.Windows.Forms.Label();
			this.tod = new System.Windows.Forms.Label();
			this.toc = new System.Windows.Forms.ComboBox();
			this.tnz = new System.Windows.Forms.TabPage();
			this.tqa = new System.Windows.Forms.Label();
			this.tpl = new System.Windows.Forms.TextBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.tpz = new System.Windows.Forms.Label();
			this.tpy = new System.Windows.Forms.Label();
			this.tpx = new System.Windows.Forms.Label();
			this.tpw = new System.Windows.Forms.Label();
			this.tpk = new System.Windows.Forms.ComboBox();
			this.tpj = new System.Windows.Forms.ComboBox();
			this.tpi = new System.Windows.Forms.TextBox();
			this.tph = new System.Windows.Forms.TextBox();
			this.toq = new System.Windows.Forms.GroupBox();
			this.tqo = new System.Windows.Forms.Label();
			this.cboPurchaseType = new System.Windows.Forms.ComboBox();
			this.tpg = new System.Windows.Forms.TextBox();
			this.tpf = new System.Windows.Forms.TextBox();
			this.tpe = new System.Windows.Forms.TextBox();
			this.tpd = new System.Windows.Forms.TextBox();
			this.tpc = new System.Windows.Forms.TextBox();
			this.tpb = new System.Windows.Forms.TextBox();
			this.tpa = new System.Windows.Forms.TextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.tqh = new System.Windows.Forms.CheckBox();
			this.tqg = new System.Windows.Forms.TextBox();
			this.tqf = new System.Windows.Forms.ComboBox();
			this.tqe = new System.Windows.Forms.Label();
			this.tpv = new System.Windows.Forms.Label();
			this.tpu = new System.Windows.Forms.Label();
			this.tpt = new System.Windows.Forms.Label();
			this.tps = new System.Windows.Forms.Label();
			this.tpr = new System.Windows.Forms.Label();
			this.tpq = new System.Windows.Forms.Label();
			this.tpp = new System.Windows.Forms.Label();
			this.tpo = new System.Windows.Forms.Label();
			this.tpn = new System.Windows.Forms.Label();
			this.tpm = new System.Windows.Forms.Label();
			this.toz = new System.Windows.Forms.ComboBox();
			this.toy = new System.Windows.Forms.ComboBox();
			this.tqi = new System.Windows.Forms.ComboBox();
			this.tox = new System.Windows.Forms.TextBox();
			this.txtDiscountPercent = new System.Windows.Forms.TextBox();
			this.tov = new System.Windows.Forms.TextBox();
			this.tou = new System.Windows.Forms.TextBox();
			this.tot = new System.Windows.Forms.TextBox();
			this.tos = new System.Windows.Forms.TextBox();
			this.tor = new System.Windows.Forms.TextBox();
			this.tqm = new System.Windows.Forms.TabPage();
			this.toi = new System.Data.DataView();
			this.tqn = new System.Data.DataView();
			this.tqd = new System.Data.DataView();
			this.tqs = new System.Data.DataView();
			this.tqt = new System.Data.DataView();
			this.tqu = new System.Data.DataView();
			this.tol = new System.Data.DataView();
			this.tom = new System.Data.DataView();
			this.too = new System.Data.DataView();
			// Every ISupportInitialize component enters init mode before any property is set, so
			// DevExpress and DataView checks are held until EndInit. Properties can then be
			// assigned in any order. Each BeginInit here needs a matching EndInit further down.
			this.tqy.BeginInit();
			this.trn.BeginInit();
			this.tqw.BeginInit();
			this.tqv.BeginInit();
			this.ton.BeginInit();
			this.tqx.BeginInit();
			this.tro.BeginInit();
			this.tlc.BeginInit();
			// Layout stays suspended while controls are added and sized, so each child is not laid
			// out again on every change. Each call is paired with a ResumeLayout at the end.
			this.tnx.SuspendLayout();
			this.tny.SuspendLayout();
			this.toa.SuspendLayout();
			this.trr.BeginInit();
			this.trr.SuspendLayout();
			this.xtraTabPage1.SuspendLayout();
			this.trs.BeginInit();
			this.trt.BeginInit();
			this.tue.BeginInit();
			this.trq.BeginInit();
			this.tuf.BeginInit();
			this.trw.BeginInit();
			this.trz.BeginInit();
			this.tsb.BeginInit();
			this.tsd.BeginInit();
			this.tsg.BeginInit();
			this.tsi.BeginInit();
			this.tsk.BeginInit();
			this.tsm.BeginInit();
			this.tso.BeginInit();
			this.tsq.BeginInit();
			this.tss.BeginInit();
			// The date editor's VistaTimeProperties has its own init scope. It opens after its
			// owner and closes before it (see the EndInit pair near the end), keeping the scopes
			// nested.
			this.tss.VistaTimeProperties.BeginInit();
			this.tsu.BeginInit();
			this.tsv.SuspendLayout();
			this.tsw.BeginInit();
			this.tsx.BeginInit();
			this.tta.BeginInit();
			this.ttc.BeginInit();
			this.tte.BeginInit();
			this.ttg.BeginInit();
			this.tti.BeginInit();
			this.ttk.BeginInit();
			this.ttm.BeginInit();
			this.TextQuantityBac.BeginInit();
			this.ttp.BeginInit();
			this.ttp.VistaTimeProperties.BeginInit();
			this.ttr.BeginInit();
			this.ttt.BeginInit();
			this.ttv.BeginInit();
			this.tob.SuspendLayout();
			// The lookup inside trp is initialised through its axho member, so trp's own
			// properties and its inner lookup's properties are set separately below.
			this.trp.Properties.BeginInit();
			this.toj.BeginInit();
			this.tok.BeginInit();
			this.toh.BeginInit();
			this.tnz.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.toq.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.tqm.SuspendLayout();
			this.toi.BeginInit();
			this.tqn.BeginInit();
			this.tqd.BeginInit();
			this.tqs.BeginInit();
			this.tqt.BeginInit();
			this.tqu.BeginInit();
			this.tol.BeginInit();
			this.tom.BeginInit();
			this.too.BeginInit();
			this.SuspendLayout();
			// Columns of tqy, the detail view shown under a history row, are added in this order.
			// VisibleIndex below decides the on-screen order.
			GridColumnCollection gridColumnCollection = ((ColumnView)this.tqy).Columns;
			GridColumn[] items = new GridColumn[]
			{
				this.trh,
				this.tri,
				this.trj,
				this.trk,
				this.trl,
				this.trm
			};
			gridColumnCollection.AddRange(items);
			((BaseView)this.tqy).GridControl = this.tqw;
			((BaseView)this.tqy).Name = bv.axad(18170);
			((ColumnViewOptionsBehavior)this.tqy.OptionsBehavior).Editable = false;
			this.tqy.OptionsView.ShowGroupPanel = false;
			this.trh.Caption = bv.axad(19049);
			this.trh.FieldName = bv.axad(4542);
			this.trh.Name = bv.axad(19049);
			this.trh.Visible = true;
			this.trh.VisibleIndex = 0;
			this.tri.Caption = bv.axad(19045);
			this.tri.FieldName = bv.axad(4525);
			this.tri.Name = bv.axad(19045);
			this.tri.Visible = true;
			this.tri.VisibleIndex = 1;
			this.tri.Width = 175;
			this.trj.Caption = bv.axad(18966);
			this.trj.DisplayFormat.FormatType = FormatType.Numeric;
			this.trj.FieldName = bv.axad(16602);
			this.trj.ImageAlignment = StringAlignment.Far;
			this.trj.Name = bv.axad(18966);
			this.trj.Visible = true;
			this.trj.VisibleIndex = 2;
			this.trk.Caption = bv.axad(18947);
			this.trk.DisplayFormat.FormatString = bv.axad(18363);
			this.trk.DisplayFormat.FormatType = FormatType.Numeric;
			this.trk.FieldName = bv.axad(18361);
			this.trk.ImageAlignment = StringAlignment.Far;
			this.trk.Name = bv.axad(18947);
			this.trk.Visible = true;
			this.trk.VisibleIndex = 3;
			this.trl.Caption = bv.axad(19004);
			this.trl.DisplayFormat.FormatString = bv.axad(18363);
			this.trl.DisplayFormat.FormatType = FormatType.Numeric;
			this.trl.FieldName = bv.axad(18336);
			this.trl.ImageAlignment = StringAlignment.Far;
			this.trl.Name = bv.axad(19004);
			this.trl.Visible = true;
			this.trl.VisibleIndex = 4;
			this.trm.Caption = bv.axad(18985);
			this.trm.ColumnEdit = this.trn;
			this.trm.FieldName = bv.axad(18387);
			this.trm.Name = bv.axad(18985);
			this.trm.Visible = true;
			this.trm.VisibleIndex = 5;
			this.trn.AutoHeight = false;
			EditorButtonCollection buttons = ((RepositoryItemButtonEdit)this.trn).Buttons;
			EditorButton[] buttons2 = new EditorButton[1];
			buttons2[0] = new EditorButton(ButtonPredefines.Combo);
			buttons.AddRange(buttons2);
			((RepositoryItemLookUpEditBase)this.trn).DisplayMember = bv.axad(4525);
			((RepositoryItem)this.trn).Name = bv.axad(16756);
			((RepositoryItem)this.trn).NullText = bv.axad(17385);
			((RepositoryItemLookUpEditBase)this.trn).ValueMember = bv.axad(4916);
			// The history grid reads tqv, which wraps ton.PurchaseR.
			this.tqw.DataSource = this.tqv;
			this.tqw.Dock = DockStyle.Fill;
			// tqy serves as the template for the child level of the history grid. The relation
			// name must match a DataRelation on the bound table, otherwise no child rows appear.
			gridLevelNode = new DevExpress.XtraGrid.GridLevelNode();
			gridLevelNode.LevelTemplate = this.tqy;
			gridLevelNode.RelationName = bv.axad(97799);
			GridLevelNodeCollection nodes = ((GridLevelNode)this.tqw.LevelTree).Nodes;
			DevExpress.XtraGrid.GridLevelNode[] items2 = new DevExpress.XtraGrid.GridLevelNode[]
			{
				gridLevelNode
			};
			nodes.AddRange(items2);
			this.tqw.Location = new Point(0, 0);
			// tqx is the top level of the history grid. tqy is only reached through the level node
			// above.
			this.tqw.MainView = this.tqx;
			((Control)this.tqw).Name = bv.axad(4507);
			// Both lookup editors must be registered with the grid that hosts the columns using
			// them, or ColumnEdit cannot resolve them.
			RepositoryItemCollection repositoryItems = ((EditorContainer)this.tqw).RepositoryItems;
			RepositoryItem[] items3 = new RepositoryItem[]
			{
				this.tro,
				this.trn
			};
			repositoryItems.AddRange(items3);
			this.tqw.Size = new Size(694, 425);
			((Control)this.tqw).TabIndex = 0;
			// Both views belong to tqw. tqy must be in this collection for the level tree to use
			// it.
			DevExpress.XtraGrid.Repository.ViewRepositoryCollection viewCollection = this.tqw.ViewCollection;
			BaseView[] items4 = new BaseView[]
			{
				this.tqx,
				this.tqy
			};
			viewCollection.AddRange(items4);
			this.tqv.Table = this.ton.PurchaseR;
			this.ton.DataSetName = bv.axad(18140);
			this.ton.Locale = new System.Globalization.CultureInfo(bv.axad(5037));
			this.ton.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			GridColumnCollection gridColumnCollection2 = ((ColumnView)this.tqx).Columns;
			GridColumn[] items5 = new GridColumn[]
			{
				this.tqz,
				this.tra,
				this.trb,
				this.trc,
				this.trd,
				this.tre,
				this.trf,
				this.trg
			};
			gridColumnCollection2.AddRange(items5);
			((BaseView)this.tqx).GridControl = this.tqw;
			// Group rows show the sum of the trd field. The same field also gets a footer sum
			// below, so totals appear per group and overall.
			GridGroupSummaryItemCollection groupSummary = this.tqx.GroupSummary;
			DevExpress.XtraGrid.GridSummaryItem[] items6 = new DevExpress.XtraGrid.GridSummaryItem[]
			{
				new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(97854), this.trd, bv.axad(18112))
			};
			((GridSummaryItemCollection)groupSummary).AddRange(items6);
			((BaseView)this.tqx).Name = bv.axad(4500);
			((ColumnViewOptionsBehavior)this.tqx.OptionsBehavior).Editable = false;
			// Detail tabs are hidden, so the child level opens directly under the row without a
			// tab strip.
			this.tqx.OptionsDetail.ShowDetailTabs = false;
			this.tqx.OptionsView.ShowFooter = true;
			// GroupPanel_PopupMenuShowing builds the context menu of the history grid. The entry grids share GridView_PopupMenuShowing instead.
			this.tqx.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GroupPanel_PopupMenuShowing);
			this.tqz.Caption = bv.axad(4482);
			this.tqz.FieldName = bv.axad(40268);
			this.tqz.Name = bv.axad(4482);
			this.tqz.Visible = true;
			this.tqz.VisibleIndex = 0;
			this.tqz.Width = 82;
			this.tra.Caption = bv.axad(4529);
			this.tra.FieldName = bv.axad(49854);
			this.tra.Name = bv.axad(4529);
			this.tra.Visible = true;
			this.tra.VisibleIndex = 1;
			this.tra.Width = 82;
			this.trb.Caption = bv.axad(4185);
			this.trb.DisplayFormat.FormatString = bv.axad(4328);
			this.trb.DisplayFormat.FormatType = FormatType.DateTime;
			this.trb.FieldName = bv.axad(57324);
			this.trb.Name = bv.axad(4185);
			this.trb.Visible = true;
			this.trb.VisibleIndex = 2;
			this.trb.Width = 82;
			this.trc.Caption = bv.axad(4212);
			this.trc.DisplayFormat.FormatString = bv.axad(4328);
			this.trc.DisplayFormat.FormatType = FormatType.DateTime;
			this.trc.FieldName = bv.axad(32655);
			this.trc.Name = bv.axad(4212);
			this.trc.Visible = true;
			this.trc.VisibleIndex = 3;
			this.trc.Width = 82;
			this.trd.Caption = bv.axad(19033);
			this.trd.DisplayFormat.FormatString = bv.axad(18363);
			this.trd.DisplayFormat.FormatType = FormatType.Numeric;
			this.trd.FieldName = bv.axad(97854);
			this.trd.GroupFormat.FormatString = bv.axad(18363);
			this.trd.GroupFormat.FormatType = FormatType.Numeric;
			this.trd.ImageAlignment = StringAlignment.Far;
			this.trd.Name = bv.axad(19033);
			// Footer sum for the same field that the group summary totals.
			this.trd.SummaryItem.DisplayFormat = bv.axad(18112);
			this.trd.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.trd.Visible = true;
			this.trd.VisibleIndex = 4;
			this.trd.Width = 82;
			this.tre.Caption = bv.axad(19029);
			this.tre.FieldName = bv.axad(18157);
			this.tre.Name = bv.axad(19029);
			this.tre.Visible = true;
			this.tre.VisibleIndex = 5;
			this.tre.Width = 125;
			this.trf.Caption = bv.axad(19009);
			this.trf.ColumnEdit = this.tro;
			this.trf.FieldName = bv.axad(16761);
			this.trf.Name = bv.axad(19009);
			this.trf.Visible = true;
			this.trf.VisibleIndex = 6;
			this.trf.Width = 61;
			this.tro.AutoHeight = false;
			EditorButtonCollection buttons3 = ((RepositoryItemButtonEdit)this.tro).Buttons;
			EditorButton[] buttons4 = new EditorButton[1];
			buttons4[0] = new EditorButton(ButtonPredefines.Combo);
			buttons3.AddRange(buttons4);
			((RepositoryItemLookUpEditBase)this.tro).DisplayMember = bv.axad(4525);
			((RepositoryItem)this.tro).Name = bv.axad(30028);
			((RepositoryItem)this.tro).NullText = bv.axad(17385);
			((RepositoryItemLookUpEditBase)this.tro).ValueMember = bv.axad(4916);
			this.trg.Caption = bv.axad(19069);
			this.trg.DisplayFormat.FormatType = FormatType.Numeric;
			this.trg.FieldName = bv.axad(16723);
			this.trg.ImageAlignment = StringAlignment.Far;
			this.trg.Name = bv.axad(19069);
			this.trg.Visible = true;
			this.trg.VisibleIndex = 7;
			this.trg.Width = 67;
			// tlc wraps ton.PurchaseDetail. Both entry grids, trs and tsw, bind to this one view,
			// so a line added or edited on either tab appears on the other.
			this.tlc.Table = this.ton.PurchaseDetail;
			this.tnx.Controls.Add(this.tny);
			this.tnx.Controls.Add(this.tnz);
			this.tnx.Controls.Add(this.tqm);
			this.tnx.Dock = DockStyle.Fill;
			this.tnx.Location = new Point(0, 0);
			((Control)this.tnx).Name = bv.axad(16696);
			this.tnx.SelectedIndex = 0;
			this.tnx.Size = new Size(702, 456);
			((Control)this.tnx).TabIndex = 0;
			this.tnx.TabStop = false;
			// TabControl_Click runs on a click on the tab strip, not on a tab change made from the keyboard.
			this.tnx.Click += new System.EventHandler(this.TabControl_Click);
			this.tny.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tny.Controls.Add(this.toa);
			this.tny.Location = new Point(4, 27);
			((Control)this.tny).Name = bv.axad(16692);
			this.tny.Size = new Size(694, 425);
			this.tny.TabIndex = 0;
			this.tny.Text = bv.axad(16692);
			this.toa.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.toa.Controls.Add(this.ttw);
			this.toa.Controls.Add(this.ttx);
			this.toa.Controls.Add(this.tty);
			this.toa.Controls.Add(this.ttz);
			this.toa.Controls.Add(this.tua);
			this.toa.Controls.Add(this.tub);
			this.toa.Controls.Add(this.tuc);
			this.toa.Controls.Add(this.tud);
			this.toa.Controls.Add(this.trr);
			this.toa.Controls.Add(this.tob);
			this.toa.Dock = DockStyle.Fill;
			this.toa.Location = new Point(0, 0);
			((Control)this.toa).Name = bv.axad(4140);
			this.toa.Size = new Size(694, 425);
			this.toa.TabIndex = 0;
			// ttw is a read-only display box drawn in high contrast. It sits at the end of a row
			// of four boxes headed by the labels at y 361.
			this.ttw.BackColor = System.Drawing.SystemColors.ControlText;
			this.ttw.BorderStyle = BorderStyle.FixedSingle;
			this.ttw.Font = new Font(bv.axad(4318), 9f, FontStyle.Bold, GraphicsUnit.Point, 222);
			this.ttw.ForeColor = System.Drawing.Color.Chartreuse;
			this.ttw.Location = new Point(302, 384);
			((Control)this.ttw).Name = bv.axad(33284);
			this.ttw.ReadOnly = true;
			this.ttw.Size = new Size(122, 26);
			this.ttw.TabIndex = 66;
			this.ttw.TabStop = false;
			this.ttw.Text = bv.axad(19487);
			this.ttw.TextAlign = HorizontalAlignment.Right;
			this.ttw.WordWrap = false;
			this.ttx.BackColor = System.Drawing.SystemColors.Info;
			this.ttx.BorderStyle = BorderStyle.FixedSingle;
			this.ttx.Location = new Point(207, 384);
			((Control)this.ttx).Name = bv.axad(33319);
			this.ttx.ReadOnly = true;
			this.ttx.Size = new Size(95, 26);
			this.ttx.TabIndex = 65;
			this.ttx.TabStop = false;
			this.ttx.TextAlign = HorizontalAlignment.Right;
			this.ttx.WordWrap = false;
			this.tty.BackColor = System.Drawing.SystemColors.Info;
			this.tty.BorderStyle = BorderStyle.FixedSingle;
			this.tty.Location = new Point(112, 384);
			((Control)this.tty).Name = bv.axad(33501);
			this.tty.ReadOnly = true;
			this.tty.Size = new Size(95, 26);
			this.tty.TabIndex = 64;
			this.tty.TabStop = false;
			this.tty.TextAlign = HorizontalAlignment.Right;
			this.tty.WordWrap = false;
			// ttz is the only editable box in that row. The other three are ReadOnly and take no
			// focus. Its value is handled on KeyDown, KeyPress and Validated.
			this.ttz.BorderStyle = BorderStyle.FixedSingle;
			this.ttz.Location = new Point(17, 384);
			((Control)this.ttz).Name = bv.axad(33330);
			this.ttz.Size = new Size(95, 26);
			this.ttz.TabIndex = 59;
			this.ttz.TabStop = false;
			this.ttz.TextAlign = HorizontalAlignment.Right;
			this.ttz.WordWrap = false;
			this.ttz.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Input_KeyDown);
			this.ttz.KeyPress += new KeyPressEventHandler(this.Discount_KeyPress);
			this.ttz.Validated += new System.EventHandler(this.Discount_Validated);
			this.tua.BackColor = System.Drawing.SystemColors.Highlight;
			this.tua.BorderStyle = BorderStyle.FixedSingle;
			this.tua.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.tua.Location = new Point(302, 361);
			((Control)this.tua).Name = bv.axad(19507);
			this.tua.Size = new Size(122, 23);
			this.tua.TabIndex = 63;
			this.tua.Text = bv.axad(19507);
			this.tua.TextAlign = ContentAlignment.MiddleCenter;
			this.tub.BackColor = System.Drawing.SystemColors.Highlight;
			this.tub.BorderStyle = BorderStyle.FixedSingle;
			this.tub.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.tub.Location = new Point(112, 361);
			((Control)this.tub).Name = bv.axad(19459);
			this.tub.Size = new Size(95, 23);
			this.tub.TabIndex = 62;
			this.tub.Text = bv.axad(19459);
			this.tub.TextAlign = ContentAlignment.MiddleCenter;
			this.tuc.BackColor = System.Drawing.SystemColors.Highlight;
			this.tuc.BorderStyle = BorderStyle.FixedSingle;
			this.tuc.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.tuc.Location = new Point(17, 361);
			((Control)this.tuc).Name = bv.axad(19564);
			this.tuc.Size = new Size(95, 23);
			this.tuc.TabIndex = 61;
			this.tuc.Text = bv.axad(19564);
			this.tuc.TextAlign = ContentAlignment.MiddleCenter;
			this.tud.BackColor = System.Drawing.SystemColors.Highlight;
			this.tud.BorderStyle = BorderStyle.FixedSingle;
			this.tud.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.tud.Location = new Point(207, 361);
			((Control)this.tud).Name = bv.axad(19472);
			this.tud.Size = new Size(95, 23);
			this.tud.TabIndex = 60;
			this.tud.Text = bv.axad(19472);
			this.tud.TextAlign = ContentAlignment.MiddleCenter;
			this.trr.Location = new Point(17, 126);
			((Control)this.trr).Name = bv.axad(16506);
			// The item-entry tab is selected first. tsv holds a second view of the same detail
			// lines.
			this.trr.SelectedTabPage = this.xtraTabPage1;
			this.trr.Size = new Size(662, 232);
			((Control)this.trr).TabIndex = 58;
			DevExpress.XtraTab.XtraTabPageCollection tabPages = this.trr.TabPages;
			DevExpress.XtraTab.XtraTabPage[] items7 = new DevExpress.XtraTab.XtraTabPage[]
			{
				this.xtraTabPage1,
				this.tsv
			};
			tabPages.AddRange(items7);
			this.trr.TabStop = false;
			this.xtraTabPage1.Controls.Add(this.trs);
			((Control)this.xtraTabPage1).Name = bv.axad(16490);
			this.xtraTabPage1.Size = new Size(655, 200);
			((Control)this.xtraTabPage1).Text = bv.axad(16490);
			// Item entry grid. It shares its data source tlc with tsw.
			this.trs.DataSource = this.tlc;
			this.trs.Dock = DockStyle.Fill;
			this.trs.Location = new Point(0, 0);
			this.trs.MainView = this.trt;
			((Control)this.trs).Name = bv.axad(16487);
			// Every repository editor used by a column of trt is registered here. Removing one
			// here while a column still references it leaves that column without an editor.
			RepositoryItemCollection repositoryItems2 = ((EditorContainer)this.trs).RepositoryItems;
			RepositoryItem[] items8 = new RepositoryItem[]
			{
				this.trz,
				this.tsd,
				this.tsb,
				this.trw,
				this.tsg,
				this.tsi,
				this.tso,
				this.tsq,
				this.tsm,
				this.tss,
				this.tsu,
				this.tsk,
				this.tue
			};
			repositoryItems2.AddRange(items8);
			this.trs.Size = new Size(655, 200);
			((Control)this.trs).TabIndex = 0;
			DevExpress.XtraGrid.Repository.ViewRepositoryCollection viewCollection2 = this.trs.ViewCollection;
			BaseView[] items9 = new BaseView[]
			{
				this.trt
			};
			viewCollection2.AddRange(items9);
			GridColumnCollection gridColumnCollection3 = ((ColumnView)this.trt).Columns;
			GridColumn[] items10 = new GridColumn[]
			{
				this.tru,
				this.trv,
				this.trx,
				this.tsa,
				this.tsc,
				this.tse,
				this.tsf,
				this.tsh,
				this.tsj,
				this.tsl,
				this.tsn,
				this.tsp,
				this.tsr,
				this.tst
			};
			gridColumnCollection3.AddRange(items10);
			((BaseView)this.trt).GridControl = this.trs;
			((BaseView)this.trt).Name = bv.axad(16401);
			((ColumnViewOptionsBehavior)this.trt.OptionsBehavior).CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
			((ColumnView)this.trt).OptionsFilter.AllowFilterEditor = false;
			// Enter moves to the next column, so a line can be typed across without the mouse.
			this.trt.OptionsNavigation.EnterMoveNextColumn = true;
			this.trt.OptionsSelection.EnableAppearanceFocusedRow = false;
			// The new-item row sits at the bottom, so fresh lines are appended after existing
			// ones.
			this.trt.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			this.trt.OptionsView.RowAutoHeight = true;
			this.trt.OptionsView.ShowFooter = true;
			this.trt.OptionsView.ShowGroupPanel = false;
			// GridView_CustomDrawCell custom-draws cells of the entry grid. The second entry grid tsx has no such
			// handler.
			this.trt.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.GridView_CustomDrawCell);
			// Both entry grids share the GridView_PopupMenuShowing context-menu handler.
			this.trt.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GridView_PopupMenuShowing);
			this.tru.Caption = bv.axad(16396);
			this.tru.ColumnEdit = this.tue;
			this.tru.FieldName = bv.axad(4542);
			this.tru.Name = bv.axad(16396);
			this.tru.OptionsColumn.AllowSort = DefaultBoolean.False;
			this.tru.OptionsFilter.AllowFilter = false;
			// The lookup button is drawn only on the focused row, keeping the other rows
			// uncluttered.
			this.tru.ShowButtonMode = ShowButtonModeEnum.ShowForFocusedRow;
			this.tru.Visible = true;
			this.tru.VisibleIndex = 0;
			this.tru.Width = 111;
			// AutoComplete is off and the text style is Standard, so the user can type a code
			// freely. A code that is not in the list reaches ProcessNewValue (OnInventoryLookUpProcessNewValue) instead of
			// being replaced by a partial match.
			this.tue.AutoComplete = false;
			this.tue.AutoHeight = false;
			EditorButtonCollection buttons5 = ((RepositoryItemButtonEdit)this.tue).Buttons;
			EditorButton[] buttons6 = new EditorButton[1];
			buttons6[0] = new EditorButton(ButtonPredefines.Combo);
			buttons5.AddRange(buttons6);
			((RepositoryItemLookUpEditBase)this.tue).DataSource = this.trq;
			((RepositoryItemLookUpEditBase)this.tue).DisplayMember = bv.axad(4542);
			((RepositoryItem)this.tue).Name = bv.axad(59485);
			((RepositoryItem)this.tue).NullText = bv.axad(17385);
			((RepositoryItemPopupBase)this.tue).PopupFormSize = new System.Drawing.Size(600, 250);
			((RepositoryItemButtonEdit)this.tue).TextEditStyle = TextEditStyles.Standard;
			((RepositoryItemLookUpEditBase)this.tue).ValueMember = bv.axad(4542);
			((RepositoryItemGridLookUpEditBase)this.tue).View = this.tuf;
			((RepositoryItemLookUpEditBase)this.tue).ProcessNewValue += new ProcessNewValueEventHandler(this.OnInventoryLookUpProcessNewValue);
			((RepositoryItemPopupBase)this.tue).QueryPopUp += new System.ComponentModel.CancelEventHandler(this.OnClosingRefreshInventory);
			((RepositoryItemPopupBase)this.tue).CloseUp += new CloseUpEventHandler(this.ItemLookup_CloseUp);
			((RepositoryItemPopupBase)this.tue).Popup += new System.EventHandler(this.ItemLookup_Popup);
			((RepositoryItem)this.tue).EditValueChanged += new System.EventHandler(this.ItemLookup_EditValueChanged);
			((RepositoryItem)this.tue).DoubleClick += new System.EventHandler(this.ItemLookup_DoubleClick);
			((RepositoryItem)this.tue).Enter += new System.EventHandler(this.ItemLookup_Enter);
			((RepositoryItem)this.tue).KeyPress += new KeyPressEventHandler(this.ItemLookup_KeyPress);
			((RepositoryItem)this.tue).Validating += new System.ComponentModel.CancelEventHandler(this.ItemLookup_Validating);
			// The item lookup lists ton.Inventory. toi and tqt wrap the same table with their own
			// sorts for other uses.
			this.trq.Table = this.ton.Inventory;
			GridColumnCollection gridColumnCollection4 = ((ColumnView)this.tuf).Columns;
			GridColumn[] items11 = new GridColumn[]
			{
				this.tug,
				this.tuh,
				this.tui
			};
			gridColumnCollection4.AddRange(items11);
			// Only the focused cell gets a rectangle, and no highlight colour, inside the lookup
			// popup.
			this.tuf.FocusRectStyle = DrawFocusRectStyle.CellFocus;
			((BaseView)this.tuf).Name = bv.axad(59518);
			this.tuf.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.tuf.OptionsView.ShowGroupPanel = false;
			this.tug.Caption = bv.axad(59502);
			this.tug.FieldName = bv.axad(4542);
			this.tug.Name = bv.axad(59502);
			this.tug.Visible = true;
			this.tug.VisibleIndex = 0;
			this.tug.Width = 161;
			this.tuh.Caption = bv.axad(59416);
			this.tuh.FieldName = bv.axad(4525);
			this.tuh.Name = bv.axad(59416);
			this.tuh.Visible = true;
			this.tuh.VisibleIndex = 1;
			this.tuh.Width = 379;
			this.tui.Caption = bv.axad(59402);
			this.tui.DisplayFormat.FormatString = bv.axad(19363);
			this.tui.DisplayFormat.FormatType = FormatType.Numeric;
			this.tui.FieldName = bv.axad(4160);
			this.tui.ImageAlignment = StringAlignment.Far;
			this.tui.Name = bv.axad(59402);
			this.tui.Visible = true;
			this.tui.VisibleIndex = 2;
			this.tui.Width = 148;
			this.trv.Caption = bv.axad(16446);
			this.trv.ColumnEdit = this.trw;
			this.trv.FieldName = bv.axad(4525);
			this.trv.Name = bv.axad(16446);
			this.trv.OptionsColumn.AllowSort = DefaultBoolean.False;
			this.trv.OptionsFilter.AllowFilter = false;
			this.trv.Visible = true;
			this.trv.VisibleIndex = 1;
			this.trv.Width = 212;
			this.trw.AutoHeight = false;
			((RepositoryItem)this.trw).Name = bv.axad(17294);
			((RepositoryItem)this.trw).EditValueChanged += new System.EventHandler(this.Detail_EditValueChanged);
			this.trx.Caption = bv.axad(16424);
			this.trx.ColumnEdit = this.trz;
			this.trx.DisplayFormat.FormatType = FormatType.Numeric;
			this.trx.FieldName = bv.axad(16602);
			this.trx.ImageAlignment = StringAlignment.Far;
			this.trx.Name = bv.axad(16424);
			this.trx.OptionsColumn.AllowSort = DefaultBoolean.False;
			this.trx.OptionsFilter.AllowFilter = false;
			this.trx.Visible = true;
			this.trx.VisibleIndex = 2;
			this.trx.Width = 57;
			this.trz.AutoHeight = false;
			((RepositoryItem)this.trz).Name = bv.axad(17393);
			((RepositoryItem)this.trz).EditValueChanged += new System.EventHandler(this.DetailAmount_EditValueChanged);
			((RepositoryItem)this.trz).Leave += new System.EventHandler(this.OnQuantityEdited);
			this.tsa.Caption = bv.axad(16578);
			this.tsa.ColumnEdit = this.tsb;
			this.tsa.DisplayFormat.FormatType = FormatType.Numeric;
			this.tsa.FieldName = bv.axad(16636);
			this.tsa.ImageAlignment = StringAlignment.Far;
			this.tsa.Name = bv.axad(16578);
			this.tsa.OptionsColumn.AllowSort = DefaultBoolean.False;
			this.tsa.OptionsFilter.AllowFilter = false;
			this.tsa.Visible = true;
			this.tsa.VisibleIndex = 3;
			this.tsa.Width = 58;
			this.tsb.AutoHeight = false;
			((RepositoryItem)this.tsb).Name = bv.axad(17308);
			((RepositoryItem)this.tsb).EditValueChanged += new System.EventHandler(this.DetailAmount_EditValueChanged);
			((RepositoryItem)this.tsb).Leave += new System.EventHandler(this.OnBaseQuantityEdited);
			this.tsc.Caption = bv.axad(16618);
			this.tsc.ColumnEdit = this.tsd;
			this.tsc.DisplayFormat.FormatString = bv.axad(18363);
			this.tsc.DisplayFormat.FormatType = FormatType.Numeric;
			this.tsc.FieldName = bv.axad(18361);
			this.tsc.ImageAlignment = StringAlignment.Far;
			this.tsc.Name = bv.axad(16618);
			this.tsc.OptionsColumn.AllowSort = DefaultBoolean.False;
			this.tsc.OptionsFilter.AllowFilter = false;
			this.tsc.Visible = true;
			this.tsc.VisibleIndex = 4;
			this.tsc.Width = 91;
			this.tsd.AutoHeight = false;
			((RepositoryItem)this.tsd).Name = bv.axad(17378);
			((RepositoryItem)this.tsd).EditValueChanged += new System.EventHandler(this.DetailAmount_EditValueChanged);
			((RepositoryItem)this.tsd).Leave += new System.EventHandler(this.OnUnitPriceEdited);
			this.tse.Caption = bv.axad(16612);
			this.tse.DisplayFormat.FormatString = bv.axad(18363);
			this.tse.DisplayFormat.FormatType = FormatType.Numeric;
			this.tse.FieldName = bv.axad(18336);
			this.tse.ImageAlignment = StringAlignment.Far;
			this.tse.Name = bv.axad(16612);
			// This column cannot be edited. Its value is derived from other columns of the line,
			// and its footer shows the sum over all lines.
			this.tse.OptionsColumn.AllowEdit = false;
			this.tse.OptionsColumn.AllowSort = DefaultBoolean.False;
			this.tse.OptionsFilter.AllowFilter = false;
			this.tse.SummaryItem.DisplayFormat = bv.axad(18112);
			this.tse.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.tse.Visible = true;
			this.tse.VisibleIndex = 5;
			this.tse.Width = 100;
			// The column has no Visible flag, so it stays hidden in trt. It is edited in the tsw
			// grid instead, where a column bound to the same field is visible.
			this.tsf.Caption = bv.axad(16534);
			this.tsf.ColumnEdit = this.tsg;
			this.tsf.DisplayFormat.FormatString = bv.axad(18363);
			this.tsf.DisplayFormat.FormatType = FormatType.Numeric;
			this.tsf.FieldName = bv.axad(16512);
			this.tsf.ImageAlignment = StringAlignment.Far;
			this.tsf.Name = bv.axad(16534);
			this.tsf.OptionsColumn.AllowSort = DefaultBoolean.False;
			this.tsf.OptionsFilter.AllowFilter = false;
			this.tsg.AutoHeight = false;
			((RepositoryItem)this.tsg).Name = bv.axad(17342);
			((RepositoryItem)this.tsg).EditValueChanged += new System.EventHandler(this.DetailAmount_EditValueChanged);
			((RepositoryItem)this.tsg).Leave += new System.EventHandler(this.OnDiscountRateEdited);
			// Hidden in trt for the same reason. tsw's ttb shows this field.
			this.tsh.Caption = bv.axad(16569);
			this.tsh.ColumnEdit = this.tsi;
			this.tsh.DisplayFormat.FormatString = bv.axad(18363);
			this.tsh.DisplayFormat.FormatType = FormatType.Numeric;
			this.tsh.FieldName = bv.axad(16555);
			this.tsh.ImageAlignment = StringAlignment.Far;
			this.tsh.Name = bv.axad(16569);
			this.tsh.OptionsColumn.AllowSort = DefaultBoolean.False;
			this.tsh.OptionsFilter.AllowFilter = false;
			this.tsi.AutoHeight = false;
			((RepositoryItem)this.tsi).Name = bv.axad(17323);
			((RepositoryItem)this.tsi).EditValueChanged += new System.EventHandler(this.DetailAmount_EditValueChanged);
			((RepositoryItem)this.tsi).Leave += new System.EventHandler(this.OnDiscountAmountEdited);
			// Hidden in trt. tsw shows the same field through ttd, with the same Unit_KeyDown and Unit_KeyPress key
			// handlers.
			this.tsj.Caption = bv.axad(17242);
			this.tsj.ColumnEdit = this.tsk;
			this.tsj.FieldName = bv.axad(18387);
			this.tsj.Name = bv.axad(17242);
			this.tsj.OptionsColumn.AllowSort = DefaultBoolean.False;
			this.tsj.OptionsFilter.AllowFilter = false;
			this.tsk.AutoHeight = false;
			this.tsk.BorderStyle = BorderStyles.UltraFlat;
			EditorButtonCollection buttons7 = this.tsk.Buttons;
			EditorButton[] buttons8 = new EditorButton[1];
			buttons8[0] = new EditorButton(ButtonPredefines.Combo);
			buttons7.AddRange(buttons8);
			((RepositoryItem)this.tsk).Name = bv.axad(17004);
			((RepositoryItem)this.tsk).EditValueChanged += new System.EventHandler(this.Detail_EditValueChanged);
			((RepositoryItem)this.tsk).KeyDown += new System.Windows.Forms.KeyEventHandler(this.Unit_KeyDown);
			((RepositoryItem)this.tsk).KeyPress += new KeyPressEventHandler(this.Unit_KeyPress);
			this.tsl.Caption = bv.axad(17236);
			this.tsl.ColumnEdit = this.tsm;
			this.tsl.FieldName = bv.axad(18279);
			this.tsl.Name = bv.axad(17236);
			this.tsl.OptionsColumn.AllowSort = DefaultBoolean.False;
			this.tsl.OptionsFilter.AllowFilter = false;
			this.tsm.AutoHeight = false;
			EditorButtonCollection buttons9 = ((RepositoryItemButtonEdit)this.tsm).Buttons;
			EditorButton[] buttons10 = new EditorButton[1];
			buttons10[0] = new EditorButton(ButtonPredefines.Combo);
			buttons9.AddRange(buttons10);
			LookUpColumnInfoCollection columns = this.tsm.Columns;
			LookUpColumnInfo[] columns2 = new LookUpColumnInfo[]
			{
				new LookUpColumnInfo(bv.axad(4916), bv.axad(4916)),
				new LookUpColumnInfo(bv.axad(4525), 30, bv.axad(4525))
			};
			columns.AddRange(columns2);
			((RepositoryItemLookUpEditBase)this.tsm).DisplayMember = bv.axad(4525);
			((RepositoryItem)this.tsm).Name = bv.axad(17222);
			((RepositoryItem)this.tsm).NullText = bv.axad(17385);
			((RepositoryItemLookUpEditBase)this.tsm).ValueMember = bv.axad(4916);
			((RepositoryItem)this.tsm).EditValueChanged += new System.EventHandler(this.Detail_EditValueChanged);
			this.tsn.Caption = bv.axad(17264);
			this.tsn.ColumnEdit = this.tso;
			this.tsn.DisplayFormat.FormatString = bv.axad(18363);
			this.tsn.DisplayFormat.FormatType = FormatType.Numeric;
			this.tsn.FieldName = bv.axad(17250);
			this.tsn.ImageAlignment = StringAlignment.Far;
			this.tsn.Name = bv.axad(17264);
			this.tsn.OptionsColumn.AllowSort = DefaultBoolean.False;
			this.tsn.OptionsFilter.AllowFilter = false;
			this.tso.AutoHeight = false;
			((RepositoryItem)this.tso).Name = bv.axad(16990);
			((RepositoryItem)this.tso).EditValueChanged += new System.EventHandler(this.DetailAmount_EditValueChanged);
			((RepositoryItem)this.tso).Leave += new System.EventHandler(this.OnDeliveryAmountEdited);
			this.tsp.Caption = bv.axad(17178);
			this.tsp.ColumnEdit = this.tsq;
			this.tsp.DisplayFormat.FormatString = bv.axad(18363);
			this.tsp.DisplayFormat.FormatType = FormatType.Numeric;
			this.tsp.FieldName = bv.axad(17172);
			this.tsp.ImageAlignment = StringAlignment.Far;
			this.tsp.Name = bv.axad(17178);
			this.tsp.OptionsColumn.AllowSort = DefaultBoolean.False;
			this.tsp.OptionsFilter.AllowFilter = false;
			this.tsq.AutoHeight = false;
			((RepositoryItem)this.tsq).Name = bv.axad(16970);
			((RepositoryItem)this.tsq).ReadOnly = true;
			this.tsr.Caption = bv.axad(17212);
			this.tsr.ColumnEdit = this.tss;
			this.tsr.DisplayFormat.FormatString = bv.axad(4328);
			this.tsr.DisplayFormat.FormatType = FormatType.DateTime;
			this.tsr.FieldName = bv.axad(17979);
			this.tsr.Name = bv.axad(17212);
			this.tsr.OptionsColumn.AllowSort = DefaultBoolean.False;
			this.tsr.OptionsFilter.AllowFilter = false;
			this.tss.AutoHeight = false;
			EditorButtonCollection buttons11 = ((RepositoryItemButtonEdit)this.tss).Buttons;
			EditorButton[] buttons12 = new EditorButton[1];
			buttons12[0] = new EditorButton(ButtonPredefines.Combo);
			buttons11.AddRange(buttons12);
			((RepositoryItem)this.tss).Name = bv.axad(16964);
			((RepositoryItemButtonEdit)this.tss.VistaTimeProperties).Buttons.AddRange(new EditorButton[]
			{
				new EditorButton()
			});
			((RepositoryItem)this.tss).EditValueChanged += new System.EventHandler(this.Detail_EditValueChanged);
			this.tst.Caption = bv.axad(17154);
			this.tst.ColumnEdit = this.tsu;
			this.tst.FieldName = bv.axad(17936);
			this.tst.Name = bv.axad(17154);
			this.tst.OptionsColumn.AllowSort = DefaultBoolean.False;
			this.tst.OptionsFilter.AllowFilter = false;
			this.tsu.AutoHeight = false;
			((RepositoryItem)this.tsu).Name = bv.axad(17010);
			((RepositoryItem)this.tsu).EditValueChanged += new System.EventHandler(this.Detail_EditValueChanged);
			((Control)this.tsv).Controls.Add(this.tsw);
			((Control)this.tsv).Name = bv.axad(16920);
			this.tsv.Size = new Size(655, 200);
			((Control)this.tsv).Text = bv.axad(16920);
			// Second view of the same detail lines. It shows the serial, lot, tax and date columns
			// that are hidden in trt.
			this.tsw.DataSource = this.tlc;
			this.tsw.Dock = DockStyle.Fill;
			this.tsw.Location = new Point(0, 0);
			this.tsw.MainView = this.tsx;
			((Control)this.tsw).Name = bv.axad(16917);
			RepositoryItemCollection repositoryItems3 = ((EditorContainer)this.tsw).RepositoryItems;
			RepositoryItem[] items12 = new RepositoryItem[]
			{
				this.tta,
				this.ttc,
				this.tti,
				this.ttk,
				this.ttg,
				this.ttp,
				this.ttr,
				this.tte,
				this.ttt,
				this.ttm,
				this.TextQuantityBac,
				this.ttv
			};
			repositoryItems3.AddRange(items12);
			this.tsw.Size = new Size(655, 200);
			((Control)this.tsw).TabIndex = 1;
			DevExpress.XtraGrid.Repository.ViewRepositoryCollection viewCollection3 = this.tsw.ViewCollection;
			BaseView[] items13 = new BaseView[]
			{
				this.tsx
			};
			viewCollection3.AddRange(items13);
			GridColumnCollection gridColumnCollection5 = ((ColumnView)this.tsx).Columns;
			GridColumn[] items14 = new GridColumn[]
			{
				this.tsy,
				this.tsz,
				this.ttb,
				this.ttd,
				this.ttf,
				this.tth,
				this.ttj,
				this.ttl,
				this.ttn,
				this.tto,
				this.ttq,
				this.tts,
				this.ttu
			};
			gridColumnCollection5.AddRange(items14);
			((BaseView)this.tsx).GridControl = this.tsw;
			((BaseView)this.tsx).Name = bv.axad(16903);
			((ColumnViewOptionsBehavior)this.tsx.OptionsBehavior).CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
			((ColumnView)this.tsx).OptionsFilter.AllowFilterEditor = false;
			this.tsx.OptionsNavigation.EnterMoveNextColumn = true;
			this.tsx.OptionsSelection.EnableAppearanceFocusedRow = false;
			// Auto width is off, so the 13 columns keep their widths and the grid scrolls
			// horizontally.
			this.tsx.OptionsView.ColumnAutoWidth = false;
			this.tsx.OptionsView.RowAutoHeight = true;
			this.tsx.OptionsView.ShowGroupPanel = false;
			this.tsx.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GridView_PopupMenuShowing);
			this.tsy.Caption = bv.axad(16946);
			this.tsy.FieldName = bv.axad(4542);
			// The item code column is pinned left and read-only, so the row stays identifiable
			// while scrolling, and the code can only be changed in trt.
			this.tsy.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
			this.tsy.Name = bv.axad(16946);
			this.tsy.OptionsColumn.AllowSort = DefaultBoolean.False;
			this.tsy.OptionsColumn.ReadOnly = true;
			this.tsy.OptionsFilter.AllowFilter = false;
			this.tsy.Visible = true;
			this.tsy.VisibleIndex = 0;
			this.tsy.Width = 111;
			this.tsz.Caption = bv.axad(16940);
			this.tsz.ColumnEdit = this.tta;
			this.tsz.DisplayFormat.FormatString = bv.axad(18363);
			this.tsz.DisplayFormat.FormatType = FormatType.Numeric;
			this.tsz.FieldName = bv.axad(16512);
			this.tsz.ImageAlignment = StringAlignment.Far;
			this.tsz.Name = bv.axad(16940);
			this.tsz.OptionsColumn.AllowSort = DefaultBoolean.False;
			this.tsz.OptionsFilter.AllowFilter = false;
			this.tsz.Visible = true;
			this.tsz.VisibleIndex = 1;
			this.tta.AutoHeight = false;
			((RepositoryItem)this.tta).Name = bv.axad(19945);
			((RepositoryItem)this.tta).EditValueChanged += new System.EventHandler(this.DetailAmount_EditValueChanged);
			((RepositoryItem)this.tta).Leave += new System.EventHandler(this.OnDetailDiscountRateEdited);
			this.ttb.Caption = bv.axad(17118);
			this.ttb.ColumnEdit = this.ttc;
			this.ttb.DisplayFormat.FormatString = bv.axad(18363);
			this.ttb.DisplayFormat.FormatType = FormatType.Numeric;
			this.ttb.FieldName = bv.axad(16555);
			this.ttb.ImageAlignment = StringAlignment.Far;
			this.ttb.Name = bv.axad(17118);
			this.ttb.OptionsColumn.AllowSort = DefaultBoolean.False;
			this.ttb.OptionsFilter.AllowFilter = false;
			this.ttb.Visible = true;
			this.ttb.VisibleIndex = 2;
			this.ttc.AutoHeight = false;
			((RepositoryItem)this.ttc).Name = bv.axad(19867);
			((RepositoryItem)this.ttc).EditValueChanged += new System.EventHandler(this.DetailAmount_EditValueChanged);
			((RepositoryItem)this.ttc).Leave += new System.EventHandler(this.OnDetailDiscountAmountEdited);
			this.ttd.Caption = bv.axad(17096);
			this.ttd.ColumnEdit = this.tte;
			this.ttd.FieldName = bv.axad(18387);
			this.ttd.Name = bv.axad(17096);
			this.ttd.OptionsColumn.AllowSort = DefaultBoolean.False;
			this.ttd.OptionsFilter.AllowFilter = false;
			this.ttd.Visible = true;
			this.ttd.VisibleIndex = 3;
			this.tte.AutoHeight = false;
			EditorButtonCollection buttons13 = this.tte.Buttons;
			EditorButton[] buttons14 = new EditorButton[1];
			buttons14[0] = new EditorButton(ButtonPredefines.Combo);
			buttons13.AddRange(buttons14);
			this.tte.ButtonsStyle = BorderStyles.UltraFlat;
			((RepositoryItem)this.tte).Name = bv.axad(19536);
			((RepositoryItem)this.tte).EditValueChanged += new System.EventHandler(this.Detail_EditValueChanged);
			((RepositoryItem)this.tte).KeyDown += new System.Windows.Forms.KeyEventHandler(this.Unit_KeyDown);
			((RepositoryItem)this.tte).KeyPress += new KeyPressEventHandler(this.Unit_KeyPress);
			this.ttf.Caption = bv.axad(17146);
			this.ttf.ColumnEdit = this.ttg;
			this.ttf.FieldName = bv.axad(18279);
			this.ttf.Name = bv.axad(17146);
			this.ttf.OptionsColumn.AllowSort = DefaultBoolean.False;
			this.ttf.OptionsFilter.AllowFilter = false;
			this.ttf.Visible = true;
			this.ttf.VisibleIndex = 4;
			this.ttg.AutoHeight = false;
			EditorButtonCollection buttons15 = ((RepositoryItemButtonEdit)this.ttg).Buttons;
			EditorButton[] buttons16 = new EditorButton[1];
			buttons16[0] = new EditorButton(ButtonPredefines.Combo);
			buttons15.AddRange(buttons16);
			LookUpColumnInfoCollection columns3 = this.ttg.Columns;
			LookUpColumnInfo[] columns4 = new LookUpColumnInfo[]
			{
				new LookUpColumnInfo(bv.axad(4916), bv.axad(4916)),
				new LookUpColumnInfo(bv.axad(4525), 30, bv.axad(4525))
			};
			columns3.AddRange(columns4);
			((RepositoryItemLookUpEditBase)this.ttg).DisplayMember = bv.axad(4525);
			((RepositoryItem)this.ttg).Name = bv.axad(17140);
			((RepositoryItem)this.ttg).NullText = bv.axad(17385);
			((RepositoryItemLookUpEditBase)this.ttg).ValueMember = bv.axad(4916);
			((RepositoryItem)this.ttg).EditValueChanged += new System.EventHandler(this.Detail_EditValueChanged);
			this.tth.Caption = bv.axad(17127);
			this.tth.ColumnEdit = this.tti;
			this.tth.DisplayFormat.FormatString = bv.axad(18363);
			this.tth.DisplayFormat.FormatType = FormatType.Numeric;
			this.tth.FieldName = bv.axad(17250);
			this.tth.ImageAlignment = StringAlignment.Far;
			this.tth.Name = bv.axad(17127);
			this.tth.OptionsColumn.AllowSort = DefaultBoolean.False;
			this.tth.OptionsFilter.AllowFilter = false;
			this.tth.Visible = true;
			this.tth.VisibleIndex = 5;
			this.tti.AutoHeight = false;
			((RepositoryItem)this.tti).Name = bv.axad(19855);
			((RepositoryItem)this.tti).EditValueChanged += new System.EventHandler(this.DetailAmount_EditValueChanged);
			((RepositoryItem)this.tti).Leave += new System.EventHandler(this.OnDetailDeliveryAmountEdited);
			this.ttj.Caption = bv.axad(17041);
			this.ttj.ColumnEdit = this.ttk;
			this.ttj.DisplayFormat.FormatString = bv.axad(18363);
			this.ttj.DisplayFormat.FormatType = FormatType.Numeric;
			this.ttj.FieldName = bv.axad(17172);
			this.ttj.ImageAlignment = StringAlignment.Far;
			this.ttj.Name = bv.axad(17041);
			this.ttj.OptionsColumn.AllowSort = DefaultBoolean.False;
			// Both the column and its editor are read-only. The value is only ever written by
			// code.
			this.ttj.OptionsColumn.ReadOnly = true;
			this.ttj.OptionsFilter.AllowFilter = false;
			this.ttj.Visible = true;
			this.ttj.VisibleIndex = 6;
			this.ttk.AutoHeight = false;
			((RepositoryItem)this.ttk).Name = bv.axad(19896);
			((RepositoryItem)this.ttk).ReadOnly = true;
			this.ttl.Caption = bv.axad(17027);
			this.ttl.ColumnEdit = this.ttm;
			this.ttl.DisplayFormat.FormatType = FormatType.Numeric;
			this.ttl.FieldName = bv.axad(18322);
			this.ttl.Name = bv.axad(17027);
			this.ttl.OptionsColumn.AllowSort = DefaultBoolean.False;
			// Read-only columns: these values are shown for reference and cannot be typed here.
			this.ttl.OptionsColumn.ReadOnly = true;
			this.ttl.OptionsFilter.AllowFilter = false;
			this.ttl.Visible = true;
			this.ttl.VisibleIndex = 7;
			this.ttm.AutoHeight = false;
			((RepositoryItem)this.ttm).Name = bv.axad(19532);
			this.ttn.Caption = bv.axad(17085);
			this.ttn.ColumnEdit = this.TextQuantityBac;
			this.ttn.DisplayFormat.FormatType = FormatType.Numeric;
			this.ttn.FieldName = bv.axad(18874);
			this.ttn.Name = bv.axad(17085);
			this.ttn.OptionsColumn.AllowSort = DefaultBoolean.False;
			this.ttn.OptionsColumn.ReadOnly = true;
			this.ttn.OptionsFilter.AllowFilter = false;
			this.ttn.Visible = true;
			this.ttn.VisibleIndex = 8;
			this.TextQuantityBac.AutoHeight = false;
			((RepositoryItem)this.TextQuantityBac).Name = bv.axad(19580);
			this.tto.Caption = bv.axad(19917);
			this.tto.ColumnEdit = this.ttp;
			this.tto.DisplayFormat.FormatString = bv.axad(4328);
			this.tto.DisplayFormat.FormatType = FormatType.DateTime;
			this.tto.FieldName = bv.axad(17979);
			this.tto.Name = bv.axad(19917);
			this.tto.OptionsColumn.AllowSort = DefaultBoolean.False;
			this.tto.OptionsFilter.AllowFilter = false;
			this.tto.Visible = true;
			this.tto.VisibleIndex = 9;
			this.ttp.AutoHeight = false;
			EditorButtonCollection buttons17 = this.ttp.Buttons;
			EditorButton[] buttons18 = new EditorButton[1];
			buttons18[0] = new EditorButton(ButtonPredefines.Combo);
			buttons17.AddRange(buttons18);
			((RepositoryItem)this.ttp).Name = bv.axad(19883);
			((RepositoryItemButtonEdit)this.ttp.VistaTimeProperties).Buttons.AddRange(new EditorButton[]
			{
				new EditorButton()
			});
			((RepositoryItem)this.ttp).EditValueChanged += new System.EventHandler(this.Detail_EditValueChanged);
			this.ttq.Caption = bv.axad(19803);
			this.ttq.ColumnEdit = this.ttr;
			this.ttq.FieldName = bv.axad(17936);
			this.ttq.Name = bv.axad(19803);
			this.ttq.OptionsColumn.AllowSort = DefaultBoolean.False;
			this.ttq.OptionsFilter.AllowFilter = false;
			this.ttq.Visible = true;
			this.ttq.VisibleIndex = 10;
			this.ttr.AutoHeight = false;
			((RepositoryItem)this.ttr).Name = bv.axad(19873);
			((RepositoryItem)this.ttr).EditValueChanged += new System.EventHandler(this.Detail_EditValueChanged);
			this.tts.Caption = bv.axad(19797);
			this.tts.ColumnEdit = this.ttt;
			this.tts.FieldName = bv.axad(18393);
			this.tts.Name = bv.axad(19797);
			this.tts.OptionsColumn.AllowSort = DefaultBoolean.False;
			this.tts.OptionsFilter.AllowFilter = false;
			this.tts.Visible = true;
			this.tts.VisibleIndex = 11;
			this.ttt.AutoHeight = false;
			EditorButtonCollection buttons19 = ((RepositoryItemButtonEdit)this.ttt).Buttons;
			EditorButton[] buttons20 = new EditorButton[1];
			buttons20[0] = new EditorButton(ButtonPredefines.Combo);
			buttons19.AddRange(buttons20);
			LookUpColumnInfoCollection columns5 = this.ttt.Columns;
			LookUpColumnInfo[] columns6 = new LookUpColumnInfo[]
			{
				new LookUpColumnInfo(bv.axad(4916), bv.axad(4916)),
				new LookUpColumnInfo(bv.axad(4525), 30, bv.axad(4525))
			};
			columns5.AddRange(columns6);
			((RepositoryItemLookUpEditBase)this.ttt).DisplayMember = bv.axad(4525);
			((RepositoryItem)this.ttt).Name = bv.axad(19783);
			((RepositoryItem)this.ttt).NullText = bv.axad(17385);
			((RepositoryItemLookUpEditBase)this.ttt).ValueMember = bv.axad(4916);
			((RepositoryItem)this.ttt).EditValueChanged += new System.EventHandler(this.Detail_EditValueChanged);
			this.ttu.Caption = bv.axad(19829);
			this.ttu.ColumnEdit = this.ttv;
			this.ttu.FieldName = bv.axad(19815);
			this.ttu.Name = bv.axad(19829);
			this.ttu.OptionsColumn.AllowSort = DefaultBoolean.False;
			this.ttu.OptionsFilter.AllowFilter = false;
			this.ttu.Visible = true;
			this.ttu.VisibleIndex = 12;
			this.ttv.AutoHeight = false;
			EditorButtonCollection buttons21 = ((RepositoryItemButtonEdit)this.ttv).Buttons;
			EditorButton[] buttons22 = new EditorButton[1];
			buttons22[0] = new EditorButton(ButtonPredefines.Combo);
			buttons21.AddRange(buttons22);
			LookUpColumnInfoCollection columns7 = this.ttv.Columns;
			LookUpColumnInfo[] columns8 = new LookUpColumnInfo[]
			{
				new LookUpColumnInfo(bv.axad(4916), bv.axad(4916)),
				new LookUpColumnInfo(bv.axad(4525), 30, bv.axad(4525))
			};
			columns7.AddRange(columns8);
			((RepositoryItemLookUpEditBase)this.ttv).DisplayMember = bv.axad(4525);
			((RepositoryItem)this.ttv).Name = bv.axad(19731);
			((RepositoryItem)this.ttv).NullText = bv.axad(17385);
			((RepositoryItemLookUpEditBase)this.ttv).ValueMember = bv.axad(4916);
			((RepositoryItem)this.ttv).EditValueChanged += new System.EventHandler(this.Detail_EditValueChanged);
			this.tob.Controls.Add(this.trp);
			this.tob.Controls.Add(this.tqr);
			this.tob.Controls.Add(this.tqq);
			this.tob.Controls.Add(this.tql);
			this.tob.Controls.Add(this.tqk);
			this.tob.Controls.Add(this.tqj);
			this.tob.Controls.Add(this.chkAutoRef);
			this.tob.Controls.Add(this.tqb);
			this.tob.Controls.Add(this.top);
			this.tob.Controls.Add(this.checkBox1);
			this.tob.Controls.Add(this.txtReference);
			this.tob.Controls.Add(this.tof);
			this.tob.Controls.Add(this.toe);
			this.tob.Controls.Add(this.tod);
			this.tob.Controls.Add(this.toc);
			this.tob.FlatStyle = FlatStyle.System;
			this.tob.Location = new Point(17, 4);
			((Control)this.tob).Name = bv.axad(4942);
			this.tob.Size = new Size(662, 116);
			this.tob.TabIndex = 0;
			this.tob.TabStop = false;
			// The vendor lookup writes its value into toj's current Purchase row. That field is
			// also the lookup's ValueMember and tok's sort key, so the stored value is the vendor
			// code.
			this.trp.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(33187), this.toj, bv.axad(18157), true));
			((Control)this.trp).Location = new System.Drawing.Point(359, 20);
			((Control)this.trp).Name = bv.axad(32857);
			// Null input is allowed, so the vendor can be cleared. NullText is shown when it is
			// empty.
			this.trp.Properties.AllowNullInput = DefaultBoolean.True;
			this.trp.Properties.AutoHeight = false;
			this.trp.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			this.trp.Properties.ButtonsStyle = BorderStyles.UltraFlat;
			this.trp.Properties.Columns.AddRange(new LookUpColumnInfo[]
			{
				new LookUpColumnInfo(bv.axad(18157), bv.axad(18157), 75, FormatType.None, bv.axad(4102), true, HorzAlignment.Near),
				new LookUpColumnInfo(bv.axad(4342), bv.axad(4342), 175, FormatType.None, bv.axad(4102), true, HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.Ascending)
			});
			this.trp.Properties.DataSource = this.tok;
			this.trp.Properties.DisplayMember = bv.axad(4342);
			this.trp.Properties.DropDownRows = 10;
			this.trp.Properties.NullText = bv.axad(17385);
			this.trp.Properties.PopupWidth = 400;
			// Clicking in the text does not open the list. Only the button opens it, which leaves
			// the text free for typing a code.
			this.trp.Properties.ShowDropDown = ShowDropDown.Never;
			this.trp.Properties.ShowFooter = false;
			// SortColumnIndex 1 sorts the popup by its second column, matching the Ascending order
			// set on that column.
			this.trp.Properties.SortColumnIndex = 1;
			this.trp.Properties.TextEditStyle = TextEditStyles.Standard;
			this.trp.Properties.ValueMember = bv.axad(18157);
			((Control)this.trp).Size = new Size(266, 22);
			((Control)this.trp).TabIndex = 1;
			// Lookup_Closed runs when the popup closes and Lookup_EditValueChanged runs on every value change, so a typed code
			// and a picked row both reach Lookup_EditValueChanged.
			this.trp.Closed += new ClosedEventHandler(this.Lookup_Closed);
			this.trp.EditValueChanged += new System.EventHandler(this.Lookup_EditValueChanged);
			this.toj.Table = this.ton.Purchase;
			// tok sorts vendors by the same field that the lookup uses as its key.
			this.tok.Sort = bv.axad(18157);
			this.tok.Table = this.toh.Vendor;
			this.toh.DataSetName = bv.axad(5044);
			this.toh.Locale = new System.Globalization.CultureInfo(bv.axad(5037));
			this.toh.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			this.tqr.Location = new Point(6, 47);
			((Control)this.tqr).Name = bv.axad(59895);
			this.tqr.Size = new Size(101, 20);
			this.tqr.TabIndex = 45;
			this.tqr.Text = bv.axad(59895);
			this.tqr.TextAlign = ContentAlignment.MiddleRight;
			this.tqq.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.tqq.Location = new Point(111, 77);
			((Control)this.tqq).Name = bv.axad(18745);
			this.tqq.Size = new Size(128, 26);
			this.tqq.TabIndex = 5;
			this.tqq.Value = new DateTime(2006, 4, 27, 0, 0, 0, 0);
			// tqq runs Date_Changed both on change and on Leave. tqb below runs it only on change. Both
			// share Date_DropDown for DropDown and Date_KeyDown/Input_KeyPress for keys.
			this.tqq.ValueChanged += new System.EventHandler(this.Date_Changed);
			this.tqq.DropDown += new System.EventHandler(this.Date_DropDown);
			this.tqq.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Date_KeyDown);
			this.tqq.KeyPress += new KeyPressEventHandler(this.Input_KeyPress);
			this.tqq.Leave += new System.EventHandler(this.Date_Changed);
			this.tql.Font = new Font(bv.axad(4318), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.tql.IntegralHeight = false;
			this.tql.ItemHeight = 18;
			this.tql.Location = new Point(359, 48);
			((Control)this.tql).Name = bv.axad(32835);
			// The list box is for display only. Nothing in it can be selected and it takes no
			// focus.
			this.tql.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.tql.Size = new Size(296, 23);
			this.tql.TabIndex = 0;
			this.tql.TabStop = false;
			this.tql.UseTabStops = false;
			this.tqk.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.tqk.FlatStyle = FlatStyle.Flat;
			this.tqk.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.tqk.Image = ((System.Drawing.Image)(resources.GetObject(bv.axad(32793))));
			this.tqk.Location = new Point(630, 19);
			((Control)this.tqk).Name = bv.axad(32779);
			this.tqk.Size = new Size(26, 24);
			this.tqk.TabIndex = 42;
			this.tqk.TabStop = false;
			this.tqk.UseVisualStyleBackColor = false;
			this.tqk.Click += new System.EventHandler(this.ListToggle_Click);
			// tqj lies over tql at the same spot and starts hidden. Showing one without hiding the
			// other leaves them overlapped.
			this.tqj.Location = new Point(359, 48);
			((Control)this.tqj).Name = bv.axad(59795);
			this.tqj.Size = new Size(297, 26);
			this.tqj.TabIndex = 12;
			this.tqj.TabStop = false;
			this.tqj.Visible = false;
			this.chkAutoRef.ForeColor = System.Drawing.Color.Red;
			this.chkAutoRef.Location = new Point(522, 76);
			((Control)this.chkAutoRef).Name = bv.axad(32977);
			this.chkAutoRef.Size = new Size(119, 20);
			this.chkAutoRef.TabIndex = 0;
			this.chkAutoRef.TabStop = false;
			this.chkAutoRef.Text = bv.axad(32977);
			this.chkAutoRef.CheckedChanged += new System.EventHandler(this.AutoRef_CheckedChanged);
			this.chkAutoRef.Enter += new System.EventHandler(this.CheckBox_Enter);
			this.chkAutoRef.KeyPress += new KeyPressEventHandler(this.CheckBox_KeyPress);
			this.chkAutoRef.Leave += new System.EventHandler(this.CheckBox_Leave);
			this.chkAutoRef.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CheckBox_MouseDown);
			this.tqb.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.tqb.Location = new Point(242, 48);
			((Control)this.tqb).Name = bv.axad(4965);
			this.tqb.Size = new Size(112, 26);
			this.tqb.TabIndex = 4;
			this.tqb.Value = new DateTime(2006, 4, 27, 0, 0, 0, 0);
			this.tqb.ValueChanged += new System.EventHandler(this.Date_Changed);
			this.tqb.DropDown += new System.EventHandler(this.Date_DropDown);
			this.tqb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Date_KeyDown);
			this.tqb.KeyPress += new KeyPressEventHandler(this.Input_KeyPress);
			// The design-time Checked state only holds until the data binding pushes the bound
			// field's value.
			this.top.Checked = true;
			this.top.CheckState = System.Windows.Forms.CheckState.Checked;
			// Three check boxes share CheckBox_CheckedChanged for CheckedChanged and the CheckBox_Enter/CheckBox_Leave/CheckBox_KeyPress/CheckBox_MouseDown focus, key
			// and mouse handlers. A change there affects all of them.
			this.top.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(16788), this.toj, bv.axad(16814), true));
			this.top.Location = new Point(387, 76);
			((Control)this.top).Name = bv.axad(16805);
			this.top.Size = new Size(130, 20);
			this.top.TabIndex = 0;
			this.top.TabStop = false;
			this.top.Text = bv.axad(16805);
			this.top.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
			this.top.Enter += new System.EventHandler(this.CheckBox_Enter);
			this.top.KeyPress += new KeyPressEventHandler(this.CheckBox_KeyPress);
			this.top.Leave += new System.EventHandler(this.CheckBox_Leave);
			this.top.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CheckBox_MouseDown);
			this.checkBox1.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(16788), this.toj, bv.axad(16780), true));
			this.checkBox1.Location = new Point(256, 77);
			((Control)this.checkBox1).Name = bv.axad(16825);
			this.checkBox1.Size = new Size(117, 20);
			this.checkBox1.TabIndex = 0;
			this.checkBox1.TabStop = false;
			this.checkBox1.Text = bv.axad(16825);
			this.checkBox1.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
			this.checkBox1.Enter += new System.EventHandler(this.CheckBox_Enter);
			this.checkBox1.KeyPress += new KeyPressEventHandler(this.CheckBox_KeyPress);
			this.checkBox1.Leave += new System.EventHandler(this.CheckBox_Leave);
			this.checkBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CheckBox_MouseDown);
			this.txtReference.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.toj, bv.axad(49854), true));
			this.txtReference.Location = new Point(111, 48);
			((Control)this.txtReference).Name = bv.axad(4151);
			this.txtReference.Size = new Size(128, 26);
			this.txtReference.TabIndex = 3;
			this.txtReference.Text = bv.axad(4151);
			this.txtReference.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Input_KeyDown);
			this.txtReference.KeyPress += new KeyPressEventHandler(this.Reference_KeyPress);
			this.tof.Location = new Point(6, 76);
			((Control)this.tof).Name = bv.axad(32840);
			this.tof.Size = new Size(101, 20);
			this.tof.TabIndex = 9;
			this.tof.Text = bv.axad(32840);
			this.tof.TextAlign = ContentAlignment.MiddleRight;
			this.toe.Location = new Point(264, 19);
			((Control)this.toe).Name = bv.axad(32888);
			this.toe.Size = new Size(88, 20);
			this.toe.TabIndex = 7;
			this.toe.Text = bv.axad(32888);
			this.toe.TextAlign = ContentAlignment.MiddleRight;
			this.tod.Location = new Point(6, 18);
			((Control)this.tod).Name = bv.axad(4156);
			this.tod.Size = new Size(101, 20);
			this.tod.TabIndex = 4;
			this.tod.Text = bv.axad(4156);
			this.tod.TextAlign = ContentAlignment.MiddleRight;
			// The document-number combo lists the Purchase rows of toj. Choosing an entry moves
			// toj's position, and every control bound to toj follows it.
			this.toc.DataSource = this.toj;
			this.toc.DisplayMember = bv.axad(40268);
			this.toc.Location = new Point(111, 19);
			// The typed document number is limited to 15 characters.
			this.toc.MaxLength = 15;
			((Control)this.toc).Name = bv.axad(16798);
			this.toc.Size = new Size(128, 26);
			this.toc.TabIndex = 0;
			this.toc.ValueMember = bv.axad(40268);
			this.toc.SelectedIndexChanged += new System.EventHandler(this.DocNo_SelectedIndexChanged);
			this.toc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DocNo_KeyDown);
			this.toc.KeyPress += new KeyPressEventHandler(this.DocNo_KeyPress);
			this.toc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DocNo_MouseDown);
			// DocNo_Validating can cancel Validating, so an unacceptable number keeps focus in the combo.
			this.toc.Validating += new System.ComponentModel.CancelEventHandler(this.DocNo_Validating);
			this.tnz.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tnz.Controls.Add(this.tqa);
			this.tnz.Controls.Add(this.tpl);
			this.tnz.Controls.Add(this.groupBox4);
			this.tnz.Controls.Add(this.toq);
			this.tnz.Controls.Add(this.groupBox2);
			this.tnz.Location = new Point(4, 25);
			((Control)this.tnz).Name = bv.axad(19491);
			this.tnz.Size = new Size(694, 427);
			this.tnz.TabIndex = 1;
			this.tnz.Text = bv.axad(19491);
			// The delivery tab and the history tab share the Tab_Paint paint handler.
			this.tnz.Paint += new System.Windows.Forms.PaintEventHandler(this.Tab_Paint);
			this.tqa.BackColor = System.Drawing.Color.Transparent;
			this.tqa.Font = new Font(bv.axad(4318), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.tqa.Location = new Point(30, 357);
			((Control)this.tqa).Name = bv.axad(19672);
			this.tqa.Size = new Size(140, 23);
			this.tqa.TabIndex = 13;
			this.tqa.Text = bv.axad(19672);
			this.tqa.TextAlign = ContentAlignment.MiddleRight;
			this.tpl.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.toj, bv.axad(98000), true));
			this.tpl.Font = new Font(bv.axad(4318), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.tpl.Location = new Point(176, 359);
			this.tpl.Multiline = true;
			((Control)this.tpl).Name = bv.axad(19660);
			this.tpl.Size = new Size(502, 33);
			this.tpl.TabIndex = 9;
			this.tpl.Text = bv.axad(19660);
			this.tpl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Input_KeyDown);
			this.tpl.KeyPress += new KeyPressEventHandler(this.Amount_KeyPress);
			this.groupBox4.Controls.Add(this.tpz);
			this.groupBox4.Controls.Add(this.tpy);
			this.groupBox4.Controls.Add(this.tpx);
			this.groupBox4.Controls.Add(this.tpw);
			this.groupBox4.Controls.Add(this.tpk);
			this.groupBox4.Controls.Add(this.tpj);
			this.groupBox4.Controls.Add(this.tpi);
			this.groupBox4.Controls.Add(this.tph);
			this.groupBox4.FlatStyle = FlatStyle.System;
			this.groupBox4.Font = new Font(bv.axad(4318), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.groupBox4.Location = new Point(375, 214);
			((Control)this.groupBox4).Name = bv.axad(19706);
			this.groupBox4.Size = new Size(302, 141);
			this.groupBox4.TabIndex = 2;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = bv.axad(19706);
			this.tpz.Font = new Font(bv.axad(4318), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.tpz.Location = new Point(9, 110);
			((Control)this.tpz).Name = bv.axad(19696);
			this.tpz.Size = new Size(126, 20);
			this.tpz.TabIndex = 15;
			this.tpz.Text = bv.axad(19696);
			this.tpz.TextAlign = ContentAlignment.MiddleRight;
			this.tpy.Font = new Font(bv.axad(4318), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.tpy.Location = new Point(9, 79);
			((Control)this.tpy).Name = bv.axad(19688);
			this.tpy.Size = new Size(126, 20);
			this.tpy.TabIndex = 14;
			this.tpy.Text = bv.axad(19688);
			this.tpy.TextAlign = ContentAlignment.MiddleRight;
			this.tpx.Font = new Font(bv.axad(4318), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.tpx.Location = new Point(10, 51);
			((Control)this.tpx).Name = bv.axad(19680);
			this.tpx.Size = new Size(126, 20);
			this.tpx.TabIndex = 13;
			this.tpx.Text = bv.axad(19680);
			this.tpx.TextAlign = ContentAlignment.MiddleRight;
			this.tpw.Font = new Font(bv.axad(4318), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.tpw.Location = new Point(9, 22);
			((Control)this.tpw).Name = bv.axad(19608);
			this.tpw.Size = new Size(126, 20);
			this.tpw.TabIndex = 12;
			this.tpw.Text = bv.axad(19608);
			this.tpw.TextAlign = ContentAlignment.MiddleRight;
			// These combos bind their selected value to toj but get no DataSource here. Their item
			// lists have to be supplied before a binding can resolve.
			this.tpk.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19600), this.toj, bv.axad(19586), true));
			this.tpk.DisplayMember = bv.axad(19646);
			this.tpk.ItemHeight = 18;
			this.tpk.Location = new Point(139, 110);
			((Control)this.tpk).Name = bv.axad(19638);
			this.tpk.Size = new Size(130, 26);
			this.tpk.TabIndex = 3;
			this.tpk.ValueMember = bv.axad(19628);
			this.tpk.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
			this.tpk.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Combo_KeyDown);
			this.tpk.KeyPress += new KeyPressEventHandler(this.Input_KeyPress);
			this.tpk.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Combo_MouseDown);
			this.tpj.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19600), this.toj, bv.axad(19620), true));
			this.tpj.DisplayMember = bv.axad(4525);
			this.tpj.ItemHeight = 18;
			this.tpj.Location = new Point(139, 79);
			((Control)this.tpj).Name = bv.axad(20316);
			this.tpj.Size = new Size(130, 26);
			this.tpj.TabIndex = 2;
			this.tpj.ValueMember = bv.axad(4916);
			this.tpj.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
			this.tpj.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Combo_KeyDown);
			this.tpj.KeyPress += new KeyPressEventHandler(this.Input_KeyPress);
			this.tpj.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Combo_MouseDown);
			this.tpi.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.toj, bv.axad(97922), true));
			this.tpi.Location = new Point(139, 50);
			((Control)this.tpi).Name = bv.axad(20289);
			this.tpi.Size = new Size(130, 26);
			this.tpi.TabIndex = 1;
			this.tpi.Text = bv.axad(20289);
			this.tpi.TextAlign = HorizontalAlignment.Right;
			this.tpi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Input_KeyDown);
			this.tpi.KeyPress += new KeyPressEventHandler(this.Amount_KeyPress);
			// Amount boxes share Amount_Validated on Validated. tou and txtDiscountPercent use it too.
			this.tpi.Validated += new System.EventHandler(this.Amount_Validated);
			this.tph.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.toj, bv.axad(20351), true));
			this.tph.Location = new Point(139, 21);
			((Control)this.tph).Name = bv.axad(20340);
			this.tph.Size = new Size(130, 26);
			this.tph.TabIndex = 0;
			this.tph.Text = bv.axad(20340);
			this.tph.TextAlign = HorizontalAlignment.Right;
			this.tph.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Input_KeyDown);
			this.tph.KeyPress += new KeyPressEventHandler(this.Amount_KeyPress);
			this.tph.Validated += new System.EventHandler(this.Amount_Validated);
			this.toq.Controls.Add(this.tqo);
			this.toq.Controls.Add(this.cboPurchaseType);
			this.toq.Controls.Add(this.tpg);
			this.toq.Controls.Add(this.tpf);
			this.toq.Controls.Add(this.tpe);
			this.toq.Controls.Add(this.tpd);
			this.toq.Controls.Add(this.tpc);
			this.toq.Controls.Add(this.tpb);
			this.toq.Controls.Add(this.tpa);
			this.toq.FlatStyle = FlatStyle.System;
			this.toq.Location = new Point(375, 4);
			((Control)this.toq).Name = bv.axad(4905);
			this.toq.Size = new Size(302, 210);
			this.toq.TabIndex = 1;
			this.toq.TabStop = false;
			this.toq.Text = bv.axad(20322);
			this.tqo.Font = new Font(bv.axad(4318), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.tqo.Location = new Point(14, 22);
			((Control)this.tqo).Name = bv.axad(20243);
			this.tqo.Size = new Size(126, 19);
			this.tqo.TabIndex = 20;
			this.tqo.Text = bv.axad(20243);
			this.tqo.TextAlign = ContentAlignment.MiddleRight;
			this.cboPurchaseType.Location = new Point(143, 17);
			((Control)this.cboPurchaseType).Name = bv.axad(59876);
			this.cboPurchaseType.Size = new Size(149, 26);
			this.cboPurchaseType.TabIndex = 0;
			this.cboPurchaseType.TabStop = false;
			this.cboPurchaseType.Text = bv.axad(59876);
			this.cboPurchaseType.SelectedIndexChanged += new System.EventHandler(this.PurchaseType_SelectedIndexChanged);
			// Address and note boxes share Input_KeyDown for KeyDown and Amount_KeyPress for KeyPress.
			this.tpg.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.toj, bv.axad(20225), true));
			this.tpg.Location = new Point(16, 177);
			((Control)this.tpg).Name = bv.axad(20287);
			this.tpg.Size = new Size(275, 26);
			this.tpg.TabIndex = 6;
			this.tpg.Text = bv.axad(20287);
			this.tpg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Input_KeyDown);
			this.tpg.KeyPress += new KeyPressEventHandler(this.Amount_KeyPress);
			this.tpf.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.toj, bv.axad(20277), true));
			this.tpf.Location = new Point(182, 151);
			((Control)this.tpf).Name = bv.axad(20269);
			this.tpf.Size = new Size(109, 26);
			this.tpf.TabIndex = 5;
			this.tpf.Text = bv.axad(20269);
			this.tpf.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Input_KeyDown);
			this.tpf.KeyPress += new KeyPressEventHandler(this.Amount_KeyPress);
			this.tpe.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.toj, bv.axad(20443), true));
			this.tpe.Location = new Point(16, 151);
			((Control)this.tpe).Name = bv.axad(20433);
			this.tpe.Size = new Size(166, 26);
			this.tpe.TabIndex = 4;
			this.tpe.Text = bv.axad(20433);
			this.tpe.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Input_KeyDown);
			this.tpe.KeyPress += new KeyPressEventHandler(this.Amount_KeyPress);
			this.tpd.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.toj, bv.axad(20431), true));
			this.tpd.Location = new Point(16, 125);
			((Control)this.tpd).Name = bv.axad(20420);
			this.tpd.Size = new Size(275, 26);
			this.tpd.TabIndex = 3;
			this.tpd.Text = bv.axad(20420);
			this.tpd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Input_KeyDown);
			this.tpd.KeyPress += new KeyPressEventHandler(this.Amount_KeyPress);
			this.tpc.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.toj, bv.axad(20466), true));
			this.tpc.Location = new Point(16, 99);
			((Control)this.tpc).Name = bv.axad(20459);
			this.tpc.Size = new Size(275, 26);
			this.tpc.TabIndex = 2;
			this.tpc.Text = bv.axad(20459);
			this.tpc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Input_KeyDown);
			this.tpc.KeyPress += new KeyPressEventHandler(this.Amount_KeyPress);
			this.tpb.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.toj, bv.axad(20449), true));
			this.tpb.Location = new Point(16, 73);
			((Control)this.tpb).Name = bv.axad(20382);
			this.tpb.Size = new Size(275, 26);
			this.tpb.TabIndex = 1;
			this.tpb.Text = bv.axad(20382);
			this.tpb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Input_KeyDown);
			this.tpb.KeyPress += new KeyPressEventHandler(this.Amount_KeyPress);
			this.tpa.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.toj, bv.axad(20372), true));
			this.tpa.Location = new Point(16, 47);
			((Control)this.tpa).Name = bv.axad(20365);
			this.tpa.Size = new Size(275, 26);
			this.tpa.TabIndex = 0;
			this.tpa.Text = bv.axad(20365);
			this.tpa.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Input_KeyDown);
			this.tpa.KeyPress += new KeyPressEventHandler(this.Amount_KeyPress);
			this.groupBox2.Controls.Add(this.tqh);
			this.groupBox2.Controls.Add(this.tqg);
			this.groupBox2.Controls.Add(this.tqf);
			this.groupBox2.Controls.Add(this.tqe);
			this.groupBox2.Controls.Add(this.tpv);
			this.groupBox2.Controls.Add(this.tpu);
			this.groupBox2.Controls.Add(this.tpt);
			this.groupBox2.Controls.Add(this.tps);
			this.groupBox2.Controls.Add(this.tpr);
			this.groupBox2.Controls.Add(this.tpq);
			this.groupBox2.Controls.Add(this.tpp);
			this.groupBox2.Controls.Add(this.tpo);
			this.groupBox2.Controls.Add(this.tpn);
			this.groupBox2.Controls.Add(this.tpm);
			this.groupBox2.Controls.Add(this.toz);
			this.groupBox2.Controls.Add(this.toy);
			this.groupBox2.Controls.Add(this.tqi);
			this.groupBox2.Controls.Add(this.tox);
			this.groupBox2.Controls.Add(this.txtDiscountPercent);
			this.groupBox2.Controls.Add(this.tov);
			this.groupBox2.Controls.Add(this.tou);
			this.groupBox2.Controls.Add(this.tot);
			this.groupBox2.Controls.Add(this.tos);
			this.groupBox2.Controls.Add(this.tor);
			this.groupBox2.FlatStyle = FlatStyle.System;
			this.groupBox2.Location = new Point(21, 4);
			((Control)this.groupBox2).Name = bv.axad(5087);
			this.groupBox2.Size = new Size(346, 352);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = bv.axad(5087);
			this.tqh.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(16788), this.toj, bv.axad(64495), true));
			this.tqh.Font = new Font(bv.axad(4318), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.tqh.Location = new Point(225, 173);
			((Control)this.tqh).Name = bv.axad(97978);
			this.tqh.Size = new Size(115, 20);
			this.tqh.TabIndex = 0;
			this.tqh.TabStop = false;
			this.tqh.Text = bv.axad(97978);
			this.tqh.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
			this.tqh.Enter += new System.EventHandler(this.CheckBox_Enter);
			this.tqh.KeyPress += new KeyPressEventHandler(this.CheckBox_KeyPress);
			this.tqh.Leave += new System.EventHandler(this.CheckBox_Leave);
			this.tqh.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CheckBox_MouseDown);
			// A read-only box showing a field also shown in the history grid's trg column. It
			// still has key and Validated handlers attached.
			this.tqg.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.toj, bv.axad(16723), true));
			this.tqg.Location = new Point(287, 320);
			((Control)this.tqg).Name = bv.axad(20058);
			this.tqg.ReadOnly = true;
			this.tqg.Size = new Size(53, 26);
			this.tqg.TabIndex = 0;
			this.tqg.TabStop = false;
			this.tqg.Text = bv.axad(20048);
			this.tqg.TextAlign = HorizontalAlignment.Right;
			this.tqg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Input_KeyDown);
			this.tqg.KeyPress += new KeyPressEventHandler(this.ExchangeRate_KeyPress);
			this.tqg.Validated += new System.EventHandler(this.ExchangeRate_Changed);
			// Tax combo. It alone runs txe on selection change, while the other combos use Combo_SelectedIndexChanged.
			this.tqf.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19600), this.toj, bv.axad(16761), true));
			this.tqf.DisplayMember = bv.axad(4525);
			this.tqf.DropDownWidth = 160;
			this.tqf.Location = new Point(155, 320);
			((Control)this.tqf).Name = bv.axad(20035);
			this.tqf.Size = new Size(130, 26);
			this.tqf.TabIndex = 8;
			this.tqf.Text = bv.axad(20035);
			this.tqf.ValueMember = bv.axad(4916);
			this.tqf.SelectedIndexChanged += new System.EventHandler(this.txe);
			this.tqf.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Combo_KeyDown);
			this.tqf.KeyPress += new KeyPressEventHandler(this.Input_KeyPress);
			this.tqf.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Combo_MouseDown);
			this.tqe.Font = new Font(bv.axad(4318), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.tqe.Location = new Point(12, 319);
			((Control)this.tqe).Name = bv.axad(20043);
			this.tqe.Size = new Size(136, 20);
			this.tqe.TabIndex = 21;
			this.tqe.Text = bv.axad(20043);
			this.tqe.TextAlign = ContentAlignment.MiddleRight;
			this.tpv.Font = new Font(bv.axad(4318), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.tpv.Location = new Point(12, 290);
			((Control)this.tpv).Name = bv.axad(20094);
			this.tpv.Size = new Size(136, 20);
			this.tpv.TabIndex = 19;
			this.tpv.Text = bv.axad(20094);
			this.tpv.TextAlign = ContentAlignment.MiddleRight;
			this.tpu.Font = new Font(bv.axad(4318), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.tpu.Location = new Point(12, 261);
			((Control)this.tpu).Name = bv.axad(20086);
			this.tpu.Size = new Size(136, 20);
			this.tpu.TabIndex = 18;
			this.tpu.Text = bv.axad(20086);
			this.tpu.TextAlign = ContentAlignment.MiddleRight;
			this.tpt.Font = new Font(bv.axad(4318), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.tpt.Location = new Point(12, 230);
			((Control)this.tpt).Name = bv.axad(20078);
			this.tpt.Size = new Size(136, 20);
			this.tpt.TabIndex = 17;
			this.tpt.Text = bv.axad(20078);
			this.tpt.TextAlign = ContentAlignment.MiddleRight;
			this.tps.Font = new Font(bv.axad(4318), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.tps.Location = new Point(12, 201);
			((Control)this.tps).Name = bv.axad(20070);
			this.tps.Size = new Size(136, 20);
			this.tps.TabIndex = 16;
			this.tps.Text = bv.axad(20070);
			this.tps.TextAlign = ContentAlignment.MiddleRight;
			this.tpr.Font = new Font(bv.axad(4318), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.tpr.Location = new Point(12, 169);
			((Control)this.tpr).Name = bv.axad(19998);
			this.tpr.Size = new Size(136, 20);
			this.tpr.TabIndex = 15;
			this.tpr.Text = bv.axad(19998);
			this.tpr.TextAlign = ContentAlignment.MiddleRight;
			this.tpq.Font = new Font(bv.axad(4318), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.tpq.Location = new Point(12, 140);
			((Control)this.tpq).Name = bv.axad(19990);
			this.tpq.Size = new Size(136, 20);
			this.tpq.TabIndex = 14;
			this.tpq.Text = bv.axad(19990);
			this.tpq.TextAlign = ContentAlignment.MiddleRight;
			this.tpp.Font = new Font(bv.axad(4318), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.tpp.Location = new Point(12, 109);
			((Control)this.tpp).Name = bv.axad(19982);
			this.tpp.Size = new Size(136, 20);
			this.tpp.TabIndex = 13;
			this.tpp.Text = bv.axad(19982);
			this.tpp.TextAlign = ContentAlignment.MiddleRight;
			this.tpo.Font = new Font(bv.axad(4318), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.tpo.Location = new Point(12, 80);
			((Control)this.tpo).Name = bv.axad(19974);
			this.tpo.Size = new Size(136, 20);
			this.tpo.TabIndex = 12;
			this.tpo.Text = bv.axad(19974);
			this.tpo.TextAlign = ContentAlignment.MiddleRight;
			this.tpn.Font = new Font(bv.axad(4318), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.tpn.Location = new Point(12, 50);
			((Control)this.tpn).Name = bv.axad(20030);
			this.tpn.Size = new Size(136, 20);
			this.tpn.TabIndex = 11;
			this.tpn.Text = bv.axad(20030);
			this.tpn.TextAlign = ContentAlignment.MiddleRight;
			this.tpm.Font = new Font(bv.axad(4318), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.tpm.Location = new Point(12, 22);
			((Control)this.tpm).Name = bv.axad(20022);
			this.tpm.Size = new Size(136, 20);
			this.tpm.TabIndex = 10;
			this.tpm.Text = bv.axad(20022);
			this.tpm.TextAlign = ContentAlignment.MiddleRight;
			this.toz.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19600), this.toj, bv.axad(18393), true));
			this.toz.DisplayMember = bv.axad(4525);
			this.toz.DropDownWidth = 160;
			this.toz.Location = new Point(155, 290);
			((Control)this.toz).Name = bv.axad(20007);
			this.toz.Size = new Size(130, 26);
			this.toz.TabIndex = 7;
			this.toz.Text = bv.axad(20007);
			this.toz.ValueMember = bv.axad(4916);
			this.toz.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
			this.toz.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Combo_KeyDown);
			this.toz.KeyPress += new KeyPressEventHandler(this.Input_KeyPress);
			this.toz.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Combo_MouseDown);
			this.toy.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19600), this.toj, bv.axad(20400), true));
			this.toy.DisplayMember = bv.axad(4525);
			this.toy.DropDownWidth = 160;
			this.toy.Location = new Point(155, 260);
			((Control)this.toy).Name = bv.axad(4926);
			this.toy.Size = new Size(130, 26);
			this.toy.TabIndex = 6;
			this.toy.Text = bv.axad(4926);
			this.toy.ValueMember = bv.axad(4916);
			this.toy.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
			this.toy.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Combo_KeyDown);
			this.toy.KeyPress += new KeyPressEventHandler(this.Input_KeyPress);
			this.toy.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Combo_MouseDown);
			this.tqi.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19600), this.toj, bv.axad(97968), true));
			this.tqi.DisplayMember = bv.axad(4525);
			this.tqi.DropDownWidth = 160;
			this.tqi.Font = new Font(bv.axad(4318), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.tqi.ItemHeight = 18;
			this.tqi.Location = new Point(155, 230);
			((Control)this.tqi).Name = bv.axad(20174);
			this.tqi.Size = new Size(130, 26);
			this.tqi.TabIndex = 5;
			this.tqi.ValueMember = bv.axad(4916);
			this.tqi.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
			this.tqi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Combo_KeyDown);
			this.tqi.KeyPress += new KeyPressEventHandler(this.Input_KeyPress);
			this.tqi.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Combo_MouseDown);
			this.tox.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.toj, bv.axad(17250), true));
			this.tox.Location = new Point(155, 201);
			((Control)this.tox).Name = bv.axad(20164);
			this.tox.Size = new Size(130, 26);
			this.tox.TabIndex = 6;
			this.tox.TabStop = false;
			this.tox.Text = bv.axad(20164);
			this.tox.TextAlign = HorizontalAlignment.Right;
			this.tox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Input_KeyDown);
			this.tox.KeyPress += new KeyPressEventHandler(this.Amount_KeyPress);
			this.tox.Validated += new System.EventHandler(this.TaxRate_Changed);
			this.txtDiscountPercent.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.toj, bv.axad(20221), true));
			this.txtDiscountPercent.Location = new Point(155, 170);
			((Control)this.txtDiscountPercent).Name = bv.axad(20205);
			this.txtDiscountPercent.Size = new Size(63, 26);
			this.txtDiscountPercent.TabIndex = 4;
			this.txtDiscountPercent.Text = bv.axad(20205);
			this.txtDiscountPercent.TextAlign = HorizontalAlignment.Right;
			// This box alone has Enter and Leave handlers (DiscountPercent_Enter and DiscountPercent_Leave) besides Amount_Validated on Validated.
			this.txtDiscountPercent.Enter += new System.EventHandler(this.DiscountPercent_Enter);
			this.txtDiscountPercent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Input_KeyDown);
			this.txtDiscountPercent.KeyPress += new KeyPressEventHandler(this.Amount_KeyPress);
			this.txtDiscountPercent.Leave += new System.EventHandler(this.DiscountPercent_Leave);
			this.txtDiscountPercent.Validated += new System.EventHandler(this.Amount_Validated);
			this.tov.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.toj, bv.axad(20122), true));
			this.tov.Location = new Point(155, 140);
			((Control)this.tov).Name = bv.axad(20125);
			this.tov.Size = new Size(130, 26);
			this.tov.TabIndex = 3;
			this.tov.Text = bv.axad(20125);
			this.tov.TextAlign = HorizontalAlignment.Right;
			this.tov.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Input_KeyDown);
			this.tov.KeyPress += new KeyPressEventHandler(this.Amount_KeyPress);
			this.tou.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.toj, bv.axad(16512), true));
			this.tou.Location = new Point(155, 110);
			((Control)this.tou).Name = bv.axad(20106);
			this.tou.Size = new Size(130, 26);
			this.tou.TabIndex = 2;
			this.tou.Text = bv.axad(20106);
			this.tou.TextAlign = HorizontalAlignment.Right;
			this.tou.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Input_KeyDown);
			this.tou.KeyPress += new KeyPressEventHandler(this.Amount_KeyPress);
			this.tou.Validated += new System.EventHandler(this.Amount_Validated);
			this.tot.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.toj, bv.axad(20099), true));
			this.tot.Location = new Point(155, 80);
			((Control)this.tot).Name = bv.axad(20159);
			this.tot.Size = new Size(130, 26);
			this.tot.TabIndex = 1;
			this.tot.Text = bv.axad(20159);
			this.tot.TextAlign = HorizontalAlignment.Right;
			this.tot.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Input_KeyDown);
			this.tot.KeyPress += new KeyPressEventHandler(this.Amount_KeyPress);
			this.tos.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.toj, bv.axad(20148), true));
			this.tos.Location = new Point(155, 50);
			((Control)this.tos).Name = bv.axad(20129);
			this.tos.Size = new Size(184, 26);
			this.tos.TabIndex = 0;
			this.tos.Text = bv.axad(20129);
			this.tos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Input_KeyDown);
			this.tos.KeyPress += new KeyPressEventHandler(this.Amount_KeyPress);
			// This box binds to tok, the vendor view, not to toj. It follows tok's current row,
			// not the purchase row.
			this.tor.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.tok, bv.axad(18782), true));
			this.tor.Location = new Point(155, 22);
			((Control)this.tor).Name = bv.axad(18762);
			this.tor.ReadOnly = true;
			this.tor.Size = new Size(130, 26);
			this.tor.TabIndex = 0;
			this.tor.TabStop = false;
			this.tor.Text = bv.axad(18762);
			this.tor.TextAlign = HorizontalAlignment.Right;
			this.tqm.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tqm.Controls.Add(this.tqw);
			this.tqm.Location = new Point(4, 25);
			((Control)this.tqm).Name = bv.axad(18755);
			this.tqm.Size = new Size(694, 427);
			this.tqm.TabIndex = 2;
			this.tqm.Text = bv.axad(18755);
			this.tqm.Paint += new System.Windows.Forms.PaintEventHandler(this.Tab_Paint);
			// Read-only views of the same inventory table as the item lookup, each with its own
			// sort, so their orders do not affect each other.
			this.toi.AllowDelete = false;
			this.toi.AllowEdit = false;
			this.toi.AllowNew = false;
			this.toi.Sort = bv.axad(4542);
			this.toi.Table = this.ton.Inventory;
			this.tqn.AllowDelete = false;
			this.tqn.AllowEdit = false;
			this.tqn.Sort = bv.axad(4542);
			this.tqn.Table = this.ton.InventoryR;
			// New rows cannot be added through this view, but edits and deletes are still allowed.
			this.tqd.AllowNew = false;
			this.tqd.Table = this.ton.InventorySerial;
			this.tqs.AllowNew = false;
			this.tqs.Table = this.ton.POLastPrice;
			this.tqt.AllowDelete = false;
			this.tqt.AllowEdit = false;
			this.tqt.AllowNew = false;
			this.tqt.Sort = bv.axad(4525);
			this.tqt.Table = this.ton.Inventory;
			this.tqu.AllowDelete = false;
			this.tqu.AllowEdit = false;
			this.tqu.AllowNew = false;
			this.tqu.Table = this.toh.Vendor;
			this.tol.AllowDelete = false;
			this.tol.AllowEdit = false;
			this.tol.AllowNew = false;
			// tol and tom wrap the same MiscTable with different row filters. Each filter must
			// match the combos fed from that view.
			this.tol.RowFilter = bv.axad(19432);
			this.tol.Sort = bv.axad(4916);
			this.tol.Table = this.toh.MiscTable;
			this.tom.AllowDelete = false;
			this.tom.AllowEdit = false;
			this.tom.AllowNew = false;
			this.tom.RowFilter = bv.axad(19353);
			this.tom.Sort = bv.axad(4916);
			this.tom.Table = this.toh.MiscTable;
			this.too.AllowDelete = false;
			this.too.AllowEdit = false;
			this.too.AllowNew = false;
			this.too.RowFilter = bv.axad(97966);
			this.too.Sort = bv.axad(4916);
			this.too.Table = this.toh.TaxTable;
			// Scaling is inherited from the parent MDI container, not set by this form.
			this.AutoScaleMode = AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ClientSize = new Size(702, 456);
			this.Controls.Add(this.tnx);
			// Double buffering avoids flicker when the many controls repaint.
			this.DoubleBuffered = true;
			this.Font = new Font(bv.axad(4318), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.tnw.SetHelpKeyword(this, bv.axad(743390));
			this.tnw.SetHelpNavigator(this, HelpNavigator.Topic);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject(bv.axad(4731))));
			this.Name = bv.axad(743375);
			this.tnw.SetShowHelp(this, true);
			this.Tag = bv.axad(723530);
			this.Text = bv.axad(743411);
			// FrmPeriodBFPurchase_Activated runs on both Activated and Enter, so the same refresh happens whether the form
			// is activated or receives focus.
			this.Activated += new System.EventHandler(this.FrmPeriodBFPurchase_Activated);
			// FrmPeriodBFPurchase_Closing can cancel closing.
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmPeriodBFPurchase_Closing);
			this.Load += new System.EventHandler(this.FrmPeriodBFPurchase_Load);
			this.Shown += new System.EventHandler(this.FrmPeriodBFPurchase_Shown);
			this.ResizeEnd += new System.EventHandler(this.FrmPeriodBFPurchase_ResizeEnd);
			this.BackColorChanged += new System.EventHandler(this.FrmPeriodBFPurchase_BackColorChanged);
			this.Enter += new System.EventHandler(this.FrmPeriodBFPurchase_Activated);
			this.Move += new System.EventHandler(this.FrmPeriodBFPurchase_Move);
			// EndInit calls follow the same order as the BeginInit calls, and validation of each
			// component happens here. Binding errors surface at these lines, not where the
			// property was set.
			this.tqy.EndInit();
			this.trn.EndInit();
			this.tqw.EndInit();
			this.tqv.EndInit();
			this.ton.EndInit();
			this.tqx.EndInit();
			this.tro.EndInit();
			this.tlc.EndInit();
			this.tnx.ResumeLayout(false);
			this.tny.ResumeLayout(false);
			this.toa.ResumeLayout(false);
			this.toa.PerformLayout();
			this.trr.EndInit();
			this.trr.ResumeLayout(false);
			this.xtraTabPage1.ResumeLayout(false);
			this.trs.EndInit();
			this.trt.EndInit();
			this.tue.EndInit();
			this.trq.EndInit();
			this.tuf.EndInit();
			this.trw.EndInit();
			this.trz.EndInit();
			this.tsb.EndInit();
			this.tsd.EndInit();
			this.tsg.EndInit();
			this.tsi.EndInit();
			this.tsk.EndInit();
			this.tsm.EndInit();
			this.tso.EndInit();
			this.tsq.EndInit();
			// The inner time properties close before their owning date editor, mirroring the
			// opening order.
			this.tss.VistaTimeProperties.EndInit();
			this.tss.EndInit();
			this.tsu.EndInit();
			this.tsv.ResumeLayout(false);
			this.tsw.EndInit();
			this.tsx.EndInit();
			this.tta.EndInit();
			this.ttc.EndInit();
			this.tte.EndInit();
			this.ttg.EndInit();
			this.tti.EndInit();
			this.ttk.EndInit();
			this.ttm.EndInit();
			this.TextQuantityBac.EndInit();
			this.ttp.VistaTimeProperties.EndInit();
			this.ttp.EndInit();
			this.ttr.EndInit();
			this.ttt.EndInit();
			this.ttv.EndInit();
			this.tob.ResumeLayout(false);
			this.tob.PerformLayout();
			this.trp.Properties.EndInit();
			this.toj.EndInit();
			this.tok.EndInit();
			this.toh.EndInit();
			this.tnz.ResumeLayout(false);
			this.tnz.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.toq.ResumeLayout(false);
			this.toq.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.tqm.ResumeLayout(false);
			this.toi.EndInit();
			this.tqn.EndInit();
			this.tqd.EndInit();
			this.tqs.EndInit();
			this.tqt.EndInit();
			this.tqu.EndInit();
			this.tol.EndInit();
			this.tom.EndInit();
			this.too.EndInit();
			// Layout resumes without an immediate pass. The first layout happens when the form is
			// shown.
			this.ResumeLayout(false);
		}
	}
}
