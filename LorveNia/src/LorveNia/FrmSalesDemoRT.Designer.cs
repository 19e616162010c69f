using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views;

namespace LorveNia
{
    public partial class FrmSalesDemoRT : MDIForm
    {
        private void kfb()
		{
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSalesDemoRT));
            this.kbp = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.kbq = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kbr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kbs = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kbt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kbu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kbv = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.kbw = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kdv = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kdw = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kbo = new DevExpress.XtraGrid.GridControl();
            this.kav = new System.Data.DataView();
            this.kaa = new dsInventory();
            this.kbx = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.kby = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kbz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kca = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kcb = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kcn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kcc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kcd = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.kce = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kcf = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.kcg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kch = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.kci = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kcj = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.kck = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kcl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kcm = new DevExpress.XtraGrid.Columns.GridColumn();
            this.jwx = new System.Data.DataView();
            this.jzn = new System.Windows.Forms.HelpProvider();
            this.jzo = new System.Windows.Forms.TabControl();
            this.jzp = new System.Windows.Forms.TabPage();
            this.jzq = new LorveNia.AccPanel();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.kcp = new LorveNia.bk();
            this.jzx = new System.Data.DataView();
            this.kbb = new System.Data.DataView();
            this.jzv = new LorveNia.dsCommon();
            this.jzs = new System.Windows.Forms.Label();
            this.jzr = new System.Windows.Forms.ComboBox();
            this.kal = new System.Windows.Forms.ComboBox();
            this.kbg = new System.Windows.Forms.Button();
            this.kam = new System.Windows.Forms.ComboBox();
            this.kak = new System.Windows.Forms.DateTimePicker();
            this.kba = new System.Windows.Forms.Label();
            this.kan = new System.Windows.Forms.ComboBox();
            this.jzt = new System.Windows.Forms.Label();
            this.kai = new System.Windows.Forms.Label();
            this.kau = new System.Windows.Forms.TextBox();
            this.kao = new System.Windows.Forms.ComboBox();
            this.jzu = new System.Windows.Forms.Label();
            this.kag = new System.Windows.Forms.Label();
            this.kat = new System.Windows.Forms.Label();
            this.kap = new System.Windows.Forms.ComboBox();
            this.kab = new System.Windows.Forms.DateTimePicker();
            this.kae = new System.Windows.Forms.Label();
            this.kar = new System.Windows.Forms.Label();
            this.kaq = new System.Windows.Forms.Label();
            this.kah = new System.Windows.Forms.CheckBox();
            this.splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
            this.kcq = new DevExpress.XtraGrid.GridControl();
            this.kcr = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.kcs = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kel = new LorveNia.RepositoryItemCustomGridLookUpEdit();
            this.kco = new System.Data.DataView();
            this.kem = new LorveNia.CustomGridView();
            this.ken = new DevExpress.XtraGrid.Columns.GridColumn();
            this.keo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kep = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kct = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kcu = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.kcv = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kcw = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.kcx = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kcy = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.kcz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kda = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.kdb = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kdc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kdd = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.kde = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kdf = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.kdr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kds = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.kdt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kdu = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.kas = new System.Windows.Forms.ComboBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.kaw = new LorveNia.AccPanel();
            this.kdx = new System.Windows.Forms.Button();
            this.kdy = new System.Windows.Forms.TextBox();
            this.kdz = new DevExpress.XtraGrid.GridControl();
            this.kad = new System.Data.DataView();
            this.kea = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.keb = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kec = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.kdq = new System.Data.DataView();
            this.ked = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kee = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.kef = new DevExpress.XtraGrid.Columns.GridColumn();
            this.keg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.keh = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.kei = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kej = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kek = new System.Windows.Forms.Button();
            this.kax = new LorveNia.AccPanel();
            this.kdg = new DevExpress.XtraGrid.GridControl();
            this.kay = new System.Data.DataView();
            this.kdh = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.kdi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kdj = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.kdk = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kdl = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.kdm = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kdn = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.kdo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kdp = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.kaz = new System.Windows.Forms.Button();
            this.kaj = new System.Windows.Forms.TabPage();
            this.kbi = new DevExpress.XtraEditors.SplitContainerControl();
            this.kbj = new System.Windows.Forms.DateTimePicker();
            this.kbk = new System.Windows.Forms.Label();
            this.kbl = new System.Windows.Forms.DateTimePicker();
            this.kbm = new System.Windows.Forms.Label();
            this.kbn = new System.Windows.Forms.Button();
            this.jzw = new System.Data.DataView();
            this.jzy = new System.Data.DataView();
            this.jzz = new System.Data.DataView();
            this.kac = new System.Data.DataView();
            this.kaf = new System.Data.DataView();
            this.kbc = new LorveNia.dsInventoryR();
            this.kbd = new System.Data.DataView();
            this.kbe = new System.Data.DataView();
            this.kbf = new System.Data.DataView();
            this.kbh = new System.Data.DataView();
            ((System.ComponentModel.ISupportInitialize)(this.kbp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kbv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kbo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kav)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kaa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kbx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kcd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kcf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kcj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jwx)).BeginInit();
            this.jzo.SuspendLayout();
            this.jzp.SuspendLayout();
            this.jzq.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kcp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jzx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kbb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jzv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).BeginInit();
            this.splitContainerControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kcq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kcr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kcu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kcw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kcy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kdf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kds.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kdu)).BeginInit();
            this.kaw.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kdz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kdq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keh)).BeginInit();
            this.kax.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kdg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kdh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kdj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kdl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kdn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kdp)).BeginInit();
            this.kaj.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kbi)).BeginInit();
            this.kbi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jzw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jzy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jzz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kaf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kbc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kbd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kbe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kbf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kbh)).BeginInit();
            this.SuspendLayout();
            // 
            // kbp
            // 
            this.kbp.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.kbq,
            this.kbr,
            this.kbs,
            this.kbt,
            this.kbu,
            this.kbw,
            this.kdv,
            this.kdw});
            this.kbp.GridControl = this.kbo;
            this.kbp.Name = "bcek1";
            this.kbp.OptionsBehavior.Editable = false;
            this.kbp.OptionsView.ShowGroupPanel = false;
            // 
            // kbq
            // 
            this.kbq.Caption = "Stock Code";
            this.kbq.FieldName = "StockCode";
            this.kbq.Name = "Stock Code";
            this.kbq.Visible = true;
            this.kbq.VisibleIndex = 0;
            // 
            // kbr
            // 
            this.kbr.Caption = "Description";
            this.kbr.FieldName = "Description";
            this.kbr.Name = "Description";
            this.kbr.Visible = true;
            this.kbr.VisibleIndex = 1;
            this.kbr.Width = 175;
            // 
            // kbs
            // 
            this.kbs.Caption = "Qty to R";
            this.kbs.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.kbs.FieldName = "QTYOnR";
            this.kbs.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.kbs.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.kbs.Name = "Qty to R";
            this.kbs.Visible = true;
            this.kbs.VisibleIndex = 2;
            // 
            // kbt
            // 
            this.kbt.Caption = "Qty On Hand";
            this.kbt.DisplayFormat.FormatString = "n";
            this.kbt.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.kbt.FieldName = "QTYOnHand";
            this.kbt.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.kbt.Name = "Qty On Hand";
            this.kbt.Visible = true;
            this.kbt.VisibleIndex = 3;
            // 
            // kbu
            // 
            this.kbu.Caption = "Ref";
            this.kbu.ColumnEdit = this.kbv;
            this.kbu.FieldName = "ProjectID";
            this.kbu.Name = "Ref";
            this.kbu.Visible = true;
            this.kbu.VisibleIndex = 4;
            // 
            // kbv
            // 
            this.kbv.AutoHeight = false;
            this.kbv.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.kbv.DisplayMember = "Description";
            this.kbv.Name = "kbv";
            this.kbv.NullText = "";
            this.kbv.ValueMember = "Code";
            // 
            // kbw
            // 
            this.kbw.Caption = "Qty to C";
            this.kbw.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.kbw.FieldName = "QTYRead";
            this.kbw.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.kbw.Name = "Qty to C";
            this.kbw.Visible = true;
            this.kbw.VisibleIndex = 5;
            // 
            // kdv
            // 
            this.kdv.Caption = "Unit";
            this.kdv.FieldName = "StockUnit";
            this.kdv.Name = "Unit";
            this.kdv.Visible = true;
            this.kdv.VisibleIndex = 6;
            // 
            // kdw
            // 
            this.kdw.Caption = "Avg Cost";
            this.kdw.DisplayFormat.FormatString = "d";
            this.kdw.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.kdw.FieldName = "DueDate";
            this.kdw.Name = "Avg Cost";
            this.kdw.Visible = true;
            this.kdw.VisibleIndex = 7;
            // 
            // kbo
            // 
            this.kbo.DataSource = this.kav;
            this.kbo.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.LevelTemplate = this.kbp;
            gridLevelNode1.RelationName = "kbp";
            this.kbo.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.kbo.Location = new System.Drawing.Point(0, 0);
            this.kbo.MainView = this.kbx;
            this.kbo.Name = "Grid";
            this.kbo.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.kcd,
            this.kcf,
            this.kch,
            this.kcj,
            this.kbv});
            this.kbo.Size = new System.Drawing.Size(692, 363);
            this.kbo.TabIndex = 0;
            this.kbo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.kbx,
            this.kbp});
            // 
            // kav
            // 
            this.kav.AllowDelete = false;
            this.kav.AllowEdit = false;
            this.kav.Table = this.kaa.RequisitionR;
            // 
            // kaa
            // 
            this.kaa.DataSetName = "dsInventory";
            this.kaa.Locale = new System.Globalization.CultureInfo("en-US");
            this.kaa.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // kbx
            // 
            this.kbx.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.kby,
            this.kbz,
            this.kca,
            this.kcb,
            this.kcn,
            this.kcc,
            this.kce,
            this.kcg,
            this.kci,
            this.kck,
            this.kcl,
            this.kcm});
            this.kbx.GridControl = this.kbo;
            this.kbx.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Amount", this.kcb, "c")});
            this.kbx.Name = "bcek2";
            this.kbx.OptionsBehavior.Editable = false;
            this.kbx.OptionsDetail.ShowDetailTabs = false;
            this.kbx.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GroupPanelMenuShowing);
            // 
            // kby
            // 
            this.kby.Caption = "No";
            this.kby.FieldName = "RefNo";
            this.kby.Name = "No";
            this.kby.Visible = true;
            this.kby.VisibleIndex = 0;
            // 
            // kbz
            // 
            this.kbz.Caption = "Date";
            this.kbz.DisplayFormat.FormatString = "d";
            this.kbz.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.kbz.FieldName = "Date";
            this.kbz.Name = "Date";
            this.kbz.Visible = true;
            this.kbz.VisibleIndex = 1;
            // 
            // kca
            // 
            this.kca.Caption = "Department";
            this.kca.DisplayFormat.FormatString = "d";
            this.kca.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.kca.FieldName = "DepartmentDate";
            this.kca.Name = "Department";
            this.kca.Visible = true;
            this.kca.VisibleIndex = 2;
            // 
            // kcb
            // 
            this.kcb.Caption = "Amount";
            this.kcb.DisplayFormat.FormatString = "n";
            this.kcb.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.kcb.FieldName = "Amount";
            this.kcb.GroupFormat.FormatString = "n";
            this.kcb.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.kcb.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.kcb.Name = "Amount";
            this.kcb.Visible = true;
            this.kcb.VisibleIndex = 3;
            // 
            // kcn
            // 
            this.kcn.Caption = "Reference";
            this.kcn.FieldName = "EmployeeID";
            this.kcn.Name = "Reference";
            this.kcn.Visible = true;
            this.kcn.VisibleIndex = 4;
            this.kcn.Width = 125;
            // 
            // kcc
            // 
            this.kcc.Caption = "Buyer";
            this.kcc.ColumnEdit = this.kcd;
            this.kcc.FieldName = "JobID";
            this.kcc.Name = "Buyer";
            this.kcc.Visible = true;
            this.kcc.VisibleIndex = 5;
            // 
            // kcd
            // 
            this.kcd.AutoHeight = false;
            this.kcd.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.kcd.DisplayMember = "Description";
            this.kcd.Name = "kcd";
            this.kcd.NullText = "";
            this.kcd.ValueMember = "Code";
            // 
            // kce
            // 
            this.kce.Caption = "Status";
            this.kce.ColumnEdit = this.kcf;
            this.kce.FieldName = "Process";
            this.kce.Name = "Status";
            this.kce.Visible = true;
            this.kce.VisibleIndex = 6;
            // 
            // kcf
            // 
            this.kcf.AutoHeight = false;
            this.kcf.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.kcf.DisplayMember = "Description";
            this.kcf.Name = "kcf";
            this.kcf.NullText = "";
            this.kcf.ValueMember = "Code";
            // 
            // kcg
            // 
            this.kcg.Caption = "Reason";
            this.kcg.ColumnEdit = this.kch;
            this.kcg.FieldName = "ProjectID";
            this.kcg.Name = "Reason";
            this.kcg.Visible = true;
            this.kcg.VisibleIndex = 7;
            // 
            // kch
            // 
            this.kch.AutoHeight = false;
            this.kch.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.kch.DisplayMember = "Description";
            this.kch.Name = "kch";
            this.kch.NullText = "";
            this.kch.ValueMember = "Code";
            // 
            // kci
            // 
            this.kci.Caption = "Location";
            this.kci.ColumnEdit = this.kcj;
            this.kci.FieldName = "DeliverID";
            this.kci.Name = "Location";
            this.kci.Visible = true;
            this.kci.VisibleIndex = 8;
            // 
            // kcj
            // 
            this.kcj.AutoHeight = false;
            this.kcj.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.kcj.DisplayMember = "Description";
            this.kcj.Name = "kcj";
            this.kcj.NullText = "";
            this.kcj.ValueMember = "Code";
            // 
            // kck
            // 
            this.kck.Caption = "Printed";
            this.kck.FieldName = "Printed";
            this.kck.Name = "Printed";
            this.kck.Visible = true;
            this.kck.VisibleIndex = 9;
            // 
            // kcl
            // 
            this.kcl.Caption = "Job Close";
            this.kcl.FieldName = "Job_Closed_Flag";
            this.kcl.Name = "Job Close";
            this.kcl.Visible = true;
            this.kcl.VisibleIndex = 10;
            // 
            // kcm
            // 
            this.kcm.Caption = "Remaining";
            this.kcm.DisplayFormat.FormatString = "d";
            this.kcm.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.kcm.FieldName = "JobDate";
            this.kcm.Name = "Remaining";
            this.kcm.Visible = true;
            this.kcm.VisibleIndex = 11;
            // 
            // jwx
            // 
            this.jwx.Table = this.kaa.RequisitionDetail;
            // 
            // jzo
            // 
            this.jzo.Controls.Add(this.jzp);
            this.jzo.Controls.Add(this.kaj);
            this.jzo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jzo.Location = new System.Drawing.Point(0, 0);
            this.jzo.Name = "PL";
            this.jzo.SelectedIndex = 0;
            this.jzo.Size = new System.Drawing.Size(700, 444);
            this.jzo.TabIndex = 0;
            this.jzo.TabStop = false;
            this.jzo.Click += new System.EventHandler(this.OnSelectedIndexChanged_TabControl1);
            // 
            // jzp
            // 
            this.jzp.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.jzp.Controls.Add(this.jzq);
            this.jzp.Controls.Add(this.kaw);
            this.jzp.Controls.Add(this.kax);
            this.jzp.Location = new System.Drawing.Point(4, 27);
            this.jzp.Name = "P";
            this.jzp.Size = new System.Drawing.Size(692, 413);
            this.jzp.TabIndex = 0;
            this.jzp.Text = "P";
            // 
            // jzq
            // 
            this.jzq.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.jzq.Controls.Add(this.splitContainerControl2);
            this.jzq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jzq.Location = new System.Drawing.Point(0, 0);
            this.jzq.Name = "P1";
            this.jzq.Size = new System.Drawing.Size(692, 413);
            this.jzq.TabIndex = 0;
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.splitContainerControl2.Appearance.Options.UseBackColor = true;
            this.splitContainerControl2.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.Horizontal = false;
            this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl2.Name = "SplitContainerControl2";
            this.splitContainerControl2.Panel1.Controls.Add(this.kcp);
            this.splitContainerControl2.Panel1.Controls.Add(this.jzs);
            this.splitContainerControl2.Panel1.Controls.Add(this.jzr);
            this.splitContainerControl2.Panel1.Controls.Add(this.kal);
            this.splitContainerControl2.Panel1.Controls.Add(this.kbg);
            this.splitContainerControl2.Panel1.Controls.Add(this.kam);
            this.splitContainerControl2.Panel1.Controls.Add(this.kak);
            this.splitContainerControl2.Panel1.Controls.Add(this.kba);
            this.splitContainerControl2.Panel1.Controls.Add(this.kan);
            this.splitContainerControl2.Panel1.Controls.Add(this.jzt);
            this.splitContainerControl2.Panel1.Controls.Add(this.kai);
            this.splitContainerControl2.Panel1.Controls.Add(this.kau);
            this.splitContainerControl2.Panel1.Controls.Add(this.kao);
            this.splitContainerControl2.Panel1.Controls.Add(this.jzu);
            this.splitContainerControl2.Panel1.Controls.Add(this.kag);
            this.splitContainerControl2.Panel1.Controls.Add(this.kat);
            this.splitContainerControl2.Panel1.Controls.Add(this.kap);
            this.splitContainerControl2.Panel1.Controls.Add(this.kab);
            this.splitContainerControl2.Panel1.Controls.Add(this.kae);
            this.splitContainerControl2.Panel1.Controls.Add(this.kar);
            this.splitContainerControl2.Panel1.Controls.Add(this.kaq);
            this.splitContainerControl2.Panel1.Controls.Add(this.kah);
            this.splitContainerControl2.Panel1.Text = "Panel1";
            this.splitContainerControl2.Panel2.Controls.Add(this.splitContainerControl3);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.Size = new System.Drawing.Size(692, 413);
            this.splitContainerControl2.SplitterPosition = 184;
            this.splitContainerControl2.TabIndex = 50;
            this.splitContainerControl2.Text = "SplitContainerControl2";
            // 
            // kcp
            // 
            this.kcp.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.jzx, "EmployeeID", true));
            this.kcp.EnterMoveNextControl = true;
            this.kcp.Location = new System.Drawing.Point(453, 7);
            this.kcp.MinimumSize = new System.Drawing.Size(0, 24);
            this.kcp.Name = "Employee";
            this.kcp.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.kcp.Properties.AutoHeight = false;
            this.kcp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.kcp.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.kcp.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("EmployeeID", "EmployeeID", 75, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("EmployeeName", "EmployeeName", 175, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.kcp.Properties.DataSource = this.kbb;
            this.kcp.Properties.DisplayMember = "EmployeeName";
            this.kcp.Properties.DropDownRows = 10;
            this.kcp.Properties.NullText = "";
            this.kcp.Properties.PopupWidth = 400;
            this.kcp.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
            this.kcp.Properties.ShowFooter = false;
            this.kcp.Properties.SortColumnIndex = 1;
            this.kcp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.kcp.Properties.ValueMember = "EmployeeID";
            this.kcp.Size = new System.Drawing.Size(174, 24);
            this.kcp.TabIndex = 1;
            this.kcp.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.OnClosed_Lookup);
            this.kcp.EditValueChanged += new System.EventHandler(this.OnEditValueChanged_Lookup);
            // 
            // jzx
            // 
            this.jzx.Table = this.kaa.Requisition;
            // 
            // kbb
            // 
            this.kbb.Sort = "EmployeeID";
            this.kbb.Table = this.jzv.Buyer;
            // 
            // jzv
            // 
            this.jzv.DataSetName = "dsCommon";
            this.jzv.Locale = new System.Globalization.CultureInfo("en-US");
            this.jzv.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // jzs
            // 
            this.jzs.Location = new System.Drawing.Point(9, 10);
            this.jzs.Name = "Reference";
            this.jzs.Size = new System.Drawing.Size(129, 20);
            this.jzs.TabIndex = 4;
            this.jzs.Text = "Reference";
            this.jzs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // jzr
            // 
            this.jzr.DataSource = this.jzx;
            this.jzr.DisplayMember = "RefNo";
            this.jzr.Location = new System.Drawing.Point(143, 8);
            this.jzr.MaxLength = 15;
            this.jzr.Name = "ReferenceName";
            this.jzr.Size = new System.Drawing.Size(163, 26);
            this.jzr.TabIndex = 0;
            this.jzr.ValueMember = "RefNo";
            this.jzr.SelectedIndexChanged += new System.EventHandler(this.OnActivate_GroupBe);
            this.jzr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            this.jzr.Validating += new System.ComponentModel.CancelEventHandler(this.OnValidating_Reference);
            // 
            // kal
            // 
            this.kal.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.jzx, "JobID", true));
            this.kal.DisplayMember = "Description";
            this.kal.Location = new System.Drawing.Point(143, 95);
            this.kal.Name = "dLocation";
            this.kal.Size = new System.Drawing.Size(163, 26);
            this.kal.TabIndex = 3;
            this.kal.ValueMember = "Code";
            this.kal.SelectedIndexChanged += new System.EventHandler(this.OnDeactivate_gridView);
            this.kal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp_gridView);
            this.kal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress_Detail);
            this.kal.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseUp);
            // 
            // kbg
            // 
            this.kbg.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.kbg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbg.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.kbg.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.kbg.Image = ((System.Drawing.Image)(resources.GetObject("BcekJob.Image")));
            this.kbg.Location = new System.Drawing.Point(633, 6);
            this.kbg.MaximumSize = new System.Drawing.Size(29, 24);
            this.kbg.MinimumSize = new System.Drawing.Size(0, 24);
            this.kbg.Name = "kbg";
            this.kbg.Size = new System.Drawing.Size(29, 24);
            this.kbg.TabIndex = 59;
            this.kbg.TabStop = false;
            this.kbg.UseVisualStyleBackColor = false;
            this.kbg.Click += new System.EventHandler(this.OnHeaderPositionChanged);
            // 
            // kam
            // 
            this.kam.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.jzx, "Process", true));
            this.kam.DisplayMember = "Description";
            this.kam.Location = new System.Drawing.Point(143, 124);
            this.kam.Name = "dLocation1";
            this.kam.Size = new System.Drawing.Size(163, 26);
            this.kam.TabIndex = 4;
            this.kam.ValueMember = "Code";
            this.kam.SelectedIndexChanged += new System.EventHandler(this.OnDeactivate_gridView);
            this.kam.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp_gridView);
            this.kam.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress_Detail);
            this.kam.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseUp);
            // 
            // kak
            // 
            this.kak.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.kak.Location = new System.Drawing.Point(143, 66);
            this.kak.Name = "dDate";
            this.kak.Size = new System.Drawing.Size(163, 26);
            this.kak.TabIndex = 2;
            this.kak.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            this.kak.ValueChanged += new System.EventHandler(this.OnDeactivate_gridView);
            this.kak.DropDown += new System.EventHandler(this.gridView1_Click);
            this.kak.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnDown_gridView);
            this.kak.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress_Detail);
            // 
            // kba
            // 
            this.kba.Location = new System.Drawing.Point(322, 7);
            this.kba.Name = "Buyer";
            this.kba.Size = new System.Drawing.Size(125, 20);
            this.kba.TabIndex = 51;
            this.kba.Text = "Buyer";
            this.kba.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // kan
            // 
            this.kan.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.jzx, "Printed", true));
            this.kan.DisplayMember = "Description";
            this.kan.Location = new System.Drawing.Point(453, 37);
            this.kan.Name = "DeliverName";
            this.kan.Size = new System.Drawing.Size(210, 26);
            this.kan.TabIndex = 5;
            this.kan.ValueMember = "Code";
            this.kan.SelectedIndexChanged += new System.EventHandler(this.OnDeactivate_gridView);
            this.kan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp_gridView);
            this.kan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress_Detail);
            this.kan.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseUp);
            // 
            // jzt
            // 
            this.jzt.Location = new System.Drawing.Point(9, 37);
            this.jzt.Name = "Job";
            this.jzt.Size = new System.Drawing.Size(129, 20);
            this.jzt.TabIndex = 5;
            this.jzt.Text = "Job";
            this.jzt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // kai
            // 
            this.kai.Location = new System.Drawing.Point(322, 37);
            this.kai.Name = "Contact";
            this.kai.Size = new System.Drawing.Size(125, 20);
            this.kai.TabIndex = 35;
            this.kai.Text = "Contact";
            this.kai.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // kau
            // 
            this.kau.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.jzx, "Memo", true));
            this.kau.Location = new System.Drawing.Point(143, 153);
            this.kau.Name = "Memo";
            this.kau.Size = new System.Drawing.Size(418, 26);
            this.kau.TabIndex = 8;
            this.kau.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp_Qty);
            this.kau.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress_Header);
            // 
            // kao
            // 
            this.kao.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.jzx, "ProjectID", true));
            this.kao.DisplayMember = "Description";
            this.kao.Location = new System.Drawing.Point(453, 66);
            this.kao.Name = "dProject";
            this.kao.Size = new System.Drawing.Size(210, 26);
            this.kao.TabIndex = 6;
            this.kao.ValueMember = "Code";
            this.kao.SelectedIndexChanged += new System.EventHandler(this.OnDeactivate_gridView);
            this.kao.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp_gridView);
            this.kao.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress_Detail);
            this.kao.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseUp);
            // 
            // jzu
            // 
            this.jzu.Location = new System.Drawing.Point(9, 95);
            this.jzu.Name = "Delivery to";
            this.jzu.Size = new System.Drawing.Size(129, 20);
            this.jzu.TabIndex = 7;
            this.jzu.Text = "Delivery to";
            this.jzu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // kag
            // 
            this.kag.Location = new System.Drawing.Point(9, 66);
            this.kag.Name = "Date";
            this.kag.Size = new System.Drawing.Size(129, 20);
            this.kag.TabIndex = 33;
            this.kag.Text = "Date";
            this.kag.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // kat
            // 
            this.kat.Location = new System.Drawing.Point(9, 151);
            this.kat.Name = "Comment";
            this.kat.Size = new System.Drawing.Size(129, 20);
            this.kat.TabIndex = 48;
            this.kat.Text = "Comment";
            this.kat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // kap
            // 
            this.kap.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.jzx, "DeliverID", true));
            this.kap.DisplayMember = "Description";
            this.kap.Location = new System.Drawing.Point(453, 95);
            this.kap.Name = "dLocation2";
            this.kap.Size = new System.Drawing.Size(210, 26);
            this.kap.TabIndex = 7;
            this.kap.ValueMember = "Code";
            this.kap.SelectedIndexChanged += new System.EventHandler(this.OnDeactivate_gridView);
            this.kap.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp_gridView);
            this.kap.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress_Detail);
            this.kap.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseUp);
            // 
            // kab
            // 
            this.kab.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.kab.Location = new System.Drawing.Point(143, 37);
            this.kab.Name = "dDateCloseLock";
            this.kab.Size = new System.Drawing.Size(163, 26);
            this.kab.TabIndex = 1;
            this.kab.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            this.kab.ValueChanged += new System.EventHandler(this.OnDeactivate_gridView);
            this.kab.DropDown += new System.EventHandler(this.gridView1_Click);
            this.kab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnDown_gridView);
            this.kab.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress_Detail);
            this.kab.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseUp);
            // 
            // kae
            // 
            this.kae.Location = new System.Drawing.Point(9, 125);
            this.kae.Name = "Delivery from";
            this.kae.Size = new System.Drawing.Size(129, 20);
            this.kae.TabIndex = 15;
            this.kae.Text = "Delivery from";
            this.kae.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // kar
            // 
            this.kar.Location = new System.Drawing.Point(322, 95);
            this.kar.Name = "New location";
            this.kar.Size = new System.Drawing.Size(125, 20);
            this.kar.TabIndex = 46;
            this.kar.Text = "New location";
            this.kar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // kaq
            // 
            this.kaq.Location = new System.Drawing.Point(322, 66);
            this.kaq.Name = "Project";
            this.kaq.Size = new System.Drawing.Size(125, 20);
            this.kaq.TabIndex = 45;
            this.kaq.Text = "Project";
            this.kaq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // kah
            // 
            this.kah.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.jzx, "Process", true));
            this.kah.ForeColor = System.Drawing.Color.Red;
            this.kah.Location = new System.Drawing.Point(453, 124);
            this.kah.Name = "Close";
            this.kah.Size = new System.Drawing.Size(163, 20);
            this.kah.TabIndex = 10;
            this.kah.TabStop = false;
            this.kah.Text = "Close";
            this.kah.CheckedChanged += new System.EventHandler(this.OnDeactivate_CheckBox1);
            this.kah.Enter += new System.EventHandler(this.OnEnter_CheckBox);
            this.kah.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chkCheckBox1_KeyPress);
            this.kah.Leave += new System.EventHandler(this.OnLeave_CheckBox);
            this.kah.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp_Chk);
            // 
            // splitContainerControl3
            // 
            this.splitContainerControl3.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel2;
            this.splitContainerControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl3.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControl3.Horizontal = false;
            this.splitContainerControl3.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl3.Name = "SplitContainerControl3";
            this.splitContainerControl3.Panel1.Controls.Add(this.kcq);
            this.splitContainerControl3.Panel1.Text = "Panel1";
            this.splitContainerControl3.Panel2.Controls.Add(this.kas);
            this.splitContainerControl3.Panel2.Controls.Add(this.checkBox1);
            this.splitContainerControl3.Panel2.Text = "Panel2";
            this.splitContainerControl3.Size = new System.Drawing.Size(692, 223);
            this.splitContainerControl3.SplitterPosition = 41;
            this.splitContainerControl3.TabIndex = 0;
            this.splitContainerControl3.Text = "SplitContainerControl3";
            // 
            // kcq
            // 
            this.kcq.DataSource = this.jwx;
            this.kcq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kcq.Location = new System.Drawing.Point(0, 0);
            this.kcq.MainView = this.kcr;
            this.kcq.Name = "RowGrid";
            this.kcq.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.kcw,
            this.kda,
            this.kcy,
            this.kcu,
            this.kdf,
            this.kdd,
            this.kdu,
            this.kds,
            this.kel});
            this.kcq.Size = new System.Drawing.Size(692, 176);
            this.kcq.TabIndex = 48;
            this.kcq.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.kcr});
            // 
            // kcr
            // 
            this.kcr.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.kcs,
            this.kct,
            this.kcv,
            this.kcx,
            this.kcz,
            this.kdb,
            this.kdc,
            this.kde,
            this.kdr,
            this.kdt});
            this.kcr.GridControl = this.kcq;
            this.kcr.Name = "bcek3";
            this.kcr.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
            this.kcr.OptionsFilter.AllowFilterEditor = false;
            this.kcr.OptionsNavigation.EnterMoveNextColumn = true;
            this.kcr.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.kcr.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.kcr.OptionsView.RowAutoHeight = true;
            this.kcr.OptionsView.ShowFooter = true;
            this.kcr.OptionsView.ShowGroupPanel = false;
            this.kcr.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.LineView_CustomDrawCell);
            this.kcr.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GridPopupMenuShowing);
            // 
            // kcs
            // 
            this.kcs.Caption = "Item code";
            this.kcs.ColumnEdit = this.kel;
            this.kcs.FieldName = "StockCode";
            this.kcs.Name = "Item code";
            this.kcs.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.kcs.OptionsFilter.AllowFilter = false;
            this.kcs.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
            this.kcs.Visible = true;
            this.kcs.VisibleIndex = 0;
            this.kcs.Width = 111;
            // 
            // kel
            // 
            this.kel.AutoComplete = false;
            this.kel.AutoHeight = false;
            this.kel.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.kel.DataSource = this.kco;
            this.kel.DisplayMember = "StockCode";
            this.kel.Name = "kel";
            this.kel.NullText = "";
            this.kel.PopupFormSize = new System.Drawing.Size(600, 400);
            this.kel.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.kel.ValueMember = "StockCode";
            this.kel.View = this.kem;
            this.kel.ProcessNewValue += new DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler(this.DGLookUpItem_ProcessNewValue);
            this.kel.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.DGLookUpItem_QueryPopUp);
            this.kel.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.DGLookUpItem_CloseUp);
            this.kel.Popup += new System.EventHandler(this.DGLookUpItem_Popup);
            this.kel.EditValueChanged += new System.EventHandler(this.DGLookUpItem_ButtonClasses_Lookup);
            this.kel.DoubleClick += new System.EventHandler(this.dgtxtAmount_ButtonClasses_Lookup);
            this.kel.Enter += new System.EventHandler(this.DGLookUpItem_ButtonClasses_Visible);
            this.kel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DGLookUpItem_KeyPress);
            this.kel.Validating += new System.ComponentModel.CancelEventHandler(this.DGLookUpItem_Validating);
            // 
            // kco
            // 
            this.kco.Table = this.kaa.Inventory;
            // 
            // kem
            // 
            this.kem.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ken,
            this.keo,
            this.kep});
            this.kem.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.kem.Name = "bcek4";
            this.kem.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.kem.OptionsView.ShowGroupPanel = false;
            // 
            // ken
            // 
            this.ken.Caption = "Code";
            this.ken.FieldName = "StockCode";
            this.ken.Name = "Code";
            this.ken.Visible = true;
            this.ken.VisibleIndex = 0;
            this.ken.Width = 174;
            // 
            // keo
            // 
            this.keo.Caption = "Description";
            this.keo.FieldName = "Description";
            this.keo.Name = "Description";
            this.keo.Visible = true;
            this.keo.VisibleIndex = 1;
            this.keo.Width = 396;
            // 
            // kep
            // 
            this.kep.Caption = "On hand";
            this.kep.DisplayFormat.FormatString = "f5";
            this.kep.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.kep.FieldName = "QtyOnHand";
            this.kep.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.kep.Name = "On hand";
            this.kep.Visible = true;
            this.kep.VisibleIndex = 2;
            this.kep.Width = 118;
            // 
            // kct
            // 
            this.kct.Caption = "Name";
            this.kct.ColumnEdit = this.kcu;
            this.kct.FieldName = "Description";
            this.kct.Name = "Name";
            this.kct.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.kct.OptionsFilter.AllowFilter = false;
            this.kct.Visible = true;
            this.kct.VisibleIndex = 1;
            this.kct.Width = 212;
            // 
            // kcu
            // 
            this.kcu.AutoHeight = false;
            this.kcu.Name = "kcu";
            this.kcu.EditValueChanged += new System.EventHandler(this.buttonToolStripMenuItem_CheckedChanged);
            // 
            // kcv
            // 
            this.kcv.Caption = "Qty";
            this.kcv.ColumnEdit = this.kcw;
            this.kcv.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.kcv.FieldName = "QTYOnR";
            this.kcv.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.kcv.Name = "Qty";
            this.kcv.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.kcv.OptionsFilter.AllowFilter = false;
            this.kcv.SummaryItem.DisplayFormat = "";
            this.kcv.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.kcv.Visible = true;
            this.kcv.VisibleIndex = 2;
            this.kcv.Width = 57;
            // 
            // kcw
            // 
            this.kcw.AutoHeight = false;
            this.kcw.Name = "kcw";
            this.kcw.EditValueChanged += new System.EventHandler(this.LineValue_EditValueChanged);
            this.kcw.DoubleClick += new System.EventHandler(this.menuButton_Click);
            this.kcw.Leave += new System.EventHandler(this.Memo_Validating);
            // 
            // kcx
            // 
            this.kcx.Caption = "Unit";
            this.kcx.ColumnEdit = this.kcy;
            this.kcx.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.kcx.FieldName = "QTYRead";
            this.kcx.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.kcx.Name = "Unit";
            this.kcx.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.kcx.OptionsFilter.AllowFilter = false;
            this.kcx.Visible = true;
            this.kcx.VisibleIndex = 3;
            this.kcx.Width = 58;
            // 
            // kcy
            // 
            this.kcy.AutoHeight = false;
            this.kcy.Name = "kcy";
            this.kcy.EditValueChanged += new System.EventHandler(this.LineValue_EditValueChanged);
            this.kcy.Leave += new System.EventHandler(this.Memo2_Validating);
            // 
            // kcz
            // 
            this.kcz.Caption = "Unit Cost";
            this.kcz.ColumnEdit = this.kda;
            this.kcz.DisplayFormat.FormatString = "n";
            this.kcz.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.kcz.FieldName = "QTYOnHand";
            this.kcz.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.kcz.Name = "Unit Cost";
            this.kcz.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.kcz.OptionsFilter.AllowFilter = false;
            this.kcz.Visible = true;
            this.kcz.VisibleIndex = 4;
            this.kcz.Width = 91;
            // 
            // kda
            // 
            this.kda.AutoHeight = false;
            this.kda.Name = "kda";
            this.kda.EditValueChanged += new System.EventHandler(this.LineValue_EditValueChanged);
            this.kda.Leave += new System.EventHandler(this.Memo3_Validating);
            // 
            // kdb
            // 
            this.kdb.Caption = "Total";
            this.kdb.DisplayFormat.FormatString = "n";
            this.kdb.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.kdb.FieldName = "TotalAmountIncTax";
            this.kdb.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.kdb.Name = "Total";
            this.kdb.OptionsColumn.AllowEdit = false;
            this.kdb.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.kdb.OptionsFilter.AllowFilter = false;
            this.kdb.SummaryItem.DisplayFormat = "c";
            this.kdb.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.kdb.Visible = true;
            this.kdb.VisibleIndex = 5;
            this.kdb.Width = 100;
            // 
            // kdc
            // 
            this.kdc.Caption = "Comment";
            this.kdc.ColumnEdit = this.kdd;
            this.kdc.FieldName = "ProjectID";
            this.kdc.Name = "Comment";
            this.kdc.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.kdc.OptionsFilter.AllowFilter = false;
            // 
            // kdd
            // 
            this.kdd.AutoHeight = false;
            this.kdd.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.kdd.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.kdd.Name = "kdd";
            this.kdd.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.CommentButton_ButtonClick);
            this.kdd.EditValueChanged += new System.EventHandler(this.buttonToolStripMenuItem_CheckedChanged);
            this.kdd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommentButton_KeyDown);
            this.kdd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CommentButton_KeyPress);
            // 
            // kde
            // 
            this.kde.Caption = "Job";
            this.kde.ColumnEdit = this.kdf;
            this.kde.FieldName = "JobID";
            this.kde.Name = "Job";
            this.kde.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.kde.OptionsFilter.AllowFilter = false;
            // 
            // kdf
            // 
            this.kdf.AutoHeight = false;
            this.kdf.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.kdf.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Code"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 30, "Description")});
            this.kdf.DisplayMember = "Description";
            this.kdf.Name = "kdf";
            this.kdf.ValueMember = "Code";
            this.kdf.EditValueChanged += new System.EventHandler(this.buttonToolStripMenuItem_CheckedChanged);
            // 
            // kdr
            // 
            this.kdr.Caption = "ETA";
            this.kdr.ColumnEdit = this.kds;
            this.kdr.DisplayFormat.FormatString = "d";
            this.kdr.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.kdr.FieldName = "DueDate";
            this.kdr.Name = "ETA";
            this.kdr.Visible = true;
            this.kdr.VisibleIndex = 6;
            // 
            // kds
            // 
            this.kds.AutoHeight = false;
            this.kds.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.kds.Name = "kds";
            this.kds.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.kds.EditValueChanged += new System.EventHandler(this.buttonToolStripMenuItem_CheckedChanged);
            // 
            // kdt
            // 
            this.kdt.Caption = "Memo";
            this.kdt.ColumnEdit = this.kdu;
            this.kdt.FieldName = "StockUnit";
            this.kdt.Name = "Memo";
            this.kdt.Visible = true;
            this.kdt.VisibleIndex = 7;
            // 
            // kdu
            // 
            this.kdu.AutoHeight = false;
            this.kdu.Name = "kdu";
            this.kdu.EditValueChanged += new System.EventHandler(this.buttonToolStripMenuItem_CheckedChanged);
            // 
            // kas
            // 
            this.kas.DisplayMember = "Description";
            this.kas.DropDownWidth = 300;
            this.kas.ForeColor = System.Drawing.Color.Blue;
            this.kas.Location = new System.Drawing.Point(453, 6);
            this.kas.Name = "FromItem";
            this.kas.Size = new System.Drawing.Size(220, 26);
            this.kas.TabIndex = 45;
            this.kas.TabStop = false;
            this.kas.ValueMember = "Code";
            // 
            // checkBox1
            // 
            this.checkBox1.BackColor = System.Drawing.Color.Transparent;
            this.checkBox1.Location = new System.Drawing.Point(273, 8);
            this.checkBox1.Name = "Message";
            this.checkBox1.Size = new System.Drawing.Size(165, 20);
            this.checkBox1.TabIndex = 46;
            this.checkBox1.TabStop = false;
            this.checkBox1.Text = "Message";
            this.checkBox1.UseVisualStyleBackColor = false;
            // 
            // kaw
            // 
            this.kaw.Controls.Add(this.kdx);
            this.kaw.Controls.Add(this.kdy);
            this.kaw.Controls.Add(this.kdz);
            this.kaw.Controls.Add(this.kek);
            this.kaw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kaw.Location = new System.Drawing.Point(0, 0);
            this.kaw.Name = "P2";
            this.kaw.Size = new System.Drawing.Size(692, 413);
            this.kaw.TabIndex = 1;
            // 
            // kdx
            // 
            this.kdx.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.kdx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kdx.Location = new System.Drawing.Point(414, 12);
            this.kdx.Name = "AddAll1";
            this.kdx.Size = new System.Drawing.Size(156, 26);
            this.kdx.TabIndex = 27;
            this.kdx.TabStop = false;
            this.kdx.Text = "Add all to requisition";
            this.kdx.UseVisualStyleBackColor = false;
            this.kdx.Click += new System.EventHandler(this.LoadAvailableSerials_Click);
            // 
            // kdy
            // 
            this.kdy.Location = new System.Drawing.Point(324, 12);
            this.kdy.Name = "QtyAll1";
            this.kdy.ReadOnly = true;
            this.kdy.Size = new System.Drawing.Size(68, 26);
            this.kdy.TabIndex = 26;
            this.kdy.TabStop = false;
            this.kdy.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.kdy.Visible = false;
            // 
            // kdz
            // 
            this.kdz.DataSource = this.kad;
            this.kdz.Location = new System.Drawing.Point(31, 48);
            this.kdz.MainView = this.kea;
            this.kdz.Name = "Grid1";
            this.kdz.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.kee,
            this.kec,
            this.keh});
            this.kdz.Size = new System.Drawing.Size(630, 346);
            this.kdz.TabIndex = 25;
            this.kdz.TabStop = false;
            this.kdz.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.kea});
            // 
            // kad
            // 
            this.kad.Table = this.kaa.InventorySerial;
            // 
            // kea
            // 
            this.kea.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.keb,
            this.ked,
            this.kef,
            this.keg,
            this.kei,
            this.kej});
            this.kea.GridControl = this.kdz;
            this.kea.Name = "bcek5";
            this.kea.NewItemRowText = "Click here to add new line";
            this.kea.OptionsNavigation.AutoFocusNewRow = true;
            this.kea.OptionsNavigation.EnterMoveNextColumn = true;
            this.kea.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.kea.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.kea.OptionsView.ShowFooter = true;
            this.kea.OptionsView.ShowGroupPanel = false;
            this.kea.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.SerialGrid_RowCellStyle);
            this.kea.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.SerialGrid_CustomSummaryCalculate);
            // 
            // keb
            // 
            this.keb.Caption = "Batch #";
            this.keb.ColumnEdit = this.kec;
            this.keb.FieldName = "SerialNumber";
            this.keb.Name = "Batch #";
            this.keb.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            this.keb.SummaryItem.Tag = "Batch";
            this.keb.Visible = true;
            this.keb.VisibleIndex = 1;
            this.keb.Width = 107;
            // 
            // kec
            // 
            this.kec.AutoHeight = false;
            this.kec.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.kec.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("SerialNumber", "SerialNumber")});
            this.kec.DataSource = this.kdq;
            this.kec.DisplayMember = "SerialNumber";
            this.kec.Name = "kec";
            this.kec.NullText = "";
            this.kec.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
            this.kec.ShowHeader = false;
            this.kec.ValueMember = "SerialNumber";
            this.kec.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.SerialEditor_Closed);
            this.kec.EditValueChanged += new System.EventHandler(this.button7_Click);
            this.kec.Enter += new System.EventHandler(this.SerialEditor_EditValueChanged);
            this.kec.Leave += new System.EventHandler(this.SerialEditor_Changed);
            // 
            // kdq
            // 
            this.kdq.Sort = "SerialNumber";
            this.kdq.Table = this.kaa.InventorySerial1;
            // 
            // ked
            // 
            this.ked.Caption = "Code";
            this.ked.ColumnEdit = this.kee;
            this.ked.FieldName = "JobID";
            this.ked.Name = "Code";
            this.ked.OptionsColumn.AllowFocus = false;
            this.ked.OptionsColumn.ReadOnly = true;
            this.ked.Visible = true;
            this.ked.VisibleIndex = 2;
            this.ked.Width = 107;
            // 
            // kee
            // 
            this.kee.AutoHeight = false;
            this.kee.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.kee.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Code"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 50, "Description")});
            this.kee.DisplayMember = "Description";
            this.kee.Name = "kee";
            this.kee.NullText = "";
            this.kee.ValueMember = "Code";
            // 
            // kef
            // 
            this.kef.Caption = "Qty";
            this.kef.FieldName = "Quantity";
            this.kef.Name = "Qty";
            this.kef.OptionsColumn.AllowFocus = false;
            this.kef.OptionsColumn.ReadOnly = true;
            this.kef.SummaryItem.DisplayFormat = "c";
            this.kef.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            this.kef.SummaryItem.Tag = "0";
            this.kef.Visible = true;
            this.kef.VisibleIndex = 3;
            this.kef.Width = 107;
            // 
            // keg
            // 
            this.keg.Caption = "Selected";
            this.keg.ColumnEdit = this.keh;
            this.keg.FieldName = "Selection";
            this.keg.Name = "Selected";
            this.keg.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.keg.OptionsColumn.ShowCaption = false;
            this.keg.Visible = true;
            this.keg.VisibleIndex = 0;
            this.keg.Width = 68;
            // 
            // keh
            // 
            this.keh.AutoHeight = false;
            this.keh.Name = "keh";
            this.keh.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.keh.EditValueChanged += new System.EventHandler(this.SerialCheck_EditValueChanged);
            // 
            // kei
            // 
            this.kei.Caption = "Used";
            this.kei.DisplayFormat.FormatString = "d";
            this.kei.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.kei.FieldName = "Qty";
            this.kei.Name = "Used";
            this.kei.Visible = true;
            this.kei.VisibleIndex = 4;
            this.kei.Width = 107;
            // 
            // kej
            // 
            this.kej.Caption = "Total Qty";
            this.kej.DisplayFormat.FormatString = "d";
            this.kej.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.kej.FieldName = "DueDate";
            this.kej.Name = "Total Qty";
            this.kej.Visible = true;
            this.kej.VisibleIndex = 5;
            this.kej.Width = 113;
            // 
            // kek
            // 
            this.kek.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.kek.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kek.Location = new System.Drawing.Point(576, 12);
            this.kek.Name = "AddAll";
            this.kek.Size = new System.Drawing.Size(85, 26);
            this.kek.TabIndex = 24;
            this.kek.TabStop = false;
            this.kek.Text = "Add all";
            this.kek.UseVisualStyleBackColor = false;
            this.kek.Click += new System.EventHandler(this.SerialOk_Click);
            // 
            // kax
            // 
            this.kax.Controls.Add(this.kdg);
            this.kax.Controls.Add(this.kaz);
            this.kax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kax.Location = new System.Drawing.Point(0, 0);
            this.kax.Name = "P3";
            this.kax.Size = new System.Drawing.Size(692, 413);
            this.kax.TabIndex = 2;
            // 
            // kdg
            // 
            this.kdg.DataSource = this.kay;
            this.kdg.Location = new System.Drawing.Point(101, 59);
            this.kdg.MainView = this.kdh;
            this.kdg.Name = "Grid2";
            this.kdg.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.kdj,
            this.kdl,
            this.kdn,
            this.kdp});
            this.kdg.Size = new System.Drawing.Size(499, 335);
            this.kdg.TabIndex = 5;
            this.kdg.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.kdh});
            // 
            // kay
            // 
            this.kay.Table = this.kaa.InventoryCS;
            // 
            // kdh
            // 
            this.kdh.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.kdi,
            this.kdk,
            this.kdm,
            this.kdo});
            this.kdh.GridControl = this.kdg;
            this.kdh.Name = "bcek6";
            this.kdh.OptionsNavigation.EnterMoveNextColumn = true;
            this.kdh.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.kdh.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.kdh.OptionsView.ShowGroupPanel = false;
            // 
            // kdi
            // 
            this.kdi.Caption = "Location";
            this.kdi.ColumnEdit = this.kdj;
            this.kdi.FieldName = "LocationID";
            this.kdi.Name = "Location";
            this.kdi.Visible = true;
            this.kdi.VisibleIndex = 0;
            // 
            // kdj
            // 
            this.kdj.AutoHeight = false;
            this.kdj.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.kdj.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Code"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 50, "Description")});
            this.kdj.DisplayMember = "Description";
            this.kdj.Name = "kdj";
            this.kdj.NullText = "";
            this.kdj.ValueMember = "Code";
            this.kdj.EditValueChanged += new System.EventHandler(this.buttonToolStripMenuItem_CheckedChanged);
            // 
            // kdk
            // 
            this.kdk.Caption = "Batch";
            this.kdk.ColumnEdit = this.kdl;
            this.kdk.FieldName = "SerialNumber";
            this.kdk.Name = "Batch";
            this.kdk.Visible = true;
            this.kdk.VisibleIndex = 1;
            // 
            // kdl
            // 
            this.kdl.AutoHeight = false;
            this.kdl.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.kdl.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Code"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 50, "Description")});
            this.kdl.DisplayMember = "Description";
            this.kdl.Name = "kdl";
            this.kdl.NullText = "";
            this.kdl.ValueMember = "Code";
            this.kdl.EditValueChanged += new System.EventHandler(this.buttonToolStripMenuItem_CheckedChanged);
            // 
            // kdm
            // 
            this.kdm.Caption = "Job";
            this.kdm.ColumnEdit = this.kdn;
            this.kdm.FieldName = "JobID";
            this.kdm.Name = "Job";
            this.kdm.Visible = true;
            this.kdm.VisibleIndex = 2;
            // 
            // kdn
            // 
            this.kdn.AutoHeight = false;
            this.kdn.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.kdn.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Code"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 50, "Description")});
            this.kdn.DisplayMember = "Description";
            this.kdn.Name = "kdn";
            this.kdn.NullText = "";
            this.kdn.ValueMember = "Code";
            this.kdn.EditValueChanged += new System.EventHandler(this.buttonToolStripMenuItem_CheckedChanged);
            // 
            // kdo
            // 
            this.kdo.Caption = "Quantity";
            this.kdo.ColumnEdit = this.kdp;
            this.kdo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.kdo.FieldName = "QTYOnR";
            this.kdo.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.kdo.Name = "Quantity";
            this.kdo.Visible = true;
            this.kdo.VisibleIndex = 3;
            // 
            // kdp
            // 
            this.kdp.AutoHeight = false;
            this.kdp.Name = "kdp";
            this.kdp.EditValueChanged += new System.EventHandler(this.buttonToolStripMenuItem_CheckedChanged);
            // 
            // kaz
            // 
            this.kaz.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.kaz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kaz.Location = new System.Drawing.Point(519, 27);
            this.kaz.Name = "Plan all";
            this.kaz.Size = new System.Drawing.Size(81, 26);
            this.kaz.TabIndex = 2;
            this.kaz.Text = "Plan all";
            this.kaz.UseVisualStyleBackColor = false;
            this.kaz.Click += new System.EventHandler(this.SerialCsOk_Click);
            // 
            // kaj
            // 
            this.kaj.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.kaj.Controls.Add(this.kbi);
            this.kaj.Location = new System.Drawing.Point(4, 25);
            this.kaj.Name = "SO";
            this.kaj.Size = new System.Drawing.Size(692, 415);
            this.kaj.TabIndex = 1;
            this.kaj.Text = "SO";
            this.kaj.Paint += new System.Windows.Forms.PaintEventHandler(this.Tab_Paint);
            // 
            // kbi
            // 
            this.kbi.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.kbi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kbi.Horizontal = false;
            this.kbi.Location = new System.Drawing.Point(0, 0);
            this.kbi.Name = "SplitContainerControlO";
            this.kbi.Panel1.Controls.Add(this.kbj);
            this.kbi.Panel1.Controls.Add(this.kbk);
            this.kbi.Panel1.Controls.Add(this.kbl);
            this.kbi.Panel1.Controls.Add(this.kbm);
            this.kbi.Panel1.Controls.Add(this.kbn);
            this.kbi.Panel1.Text = "Panel1";
            this.kbi.Panel2.Controls.Add(this.kbo);
            this.kbi.Panel2.Text = "Panel2";
            this.kbi.Size = new System.Drawing.Size(692, 413);
            this.kbi.SplitterPosition = 44;
            this.kbi.TabIndex = 21;
            this.kbi.Text = "SplitContainerControlO";
            // 
            // kbj
            // 
            this.kbj.Location = new System.Drawing.Point(435, 11);
            this.kbj.Name = "AsAt";
            this.kbj.Size = new System.Drawing.Size(176, 26);
            this.kbj.TabIndex = 15;
            // 
            // kbk
            // 
            this.kbk.BackColor = System.Drawing.Color.Transparent;
            this.kbk.Location = new System.Drawing.Point(313, 13);
            this.kbk.Name = "As at";
            this.kbk.Size = new System.Drawing.Size(118, 20);
            this.kbk.TabIndex = 19;
            this.kbk.Text = "As at";
            this.kbk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // kbl
            // 
            this.kbl.Location = new System.Drawing.Point(133, 11);
            this.kbl.Name = "DateFrom";
            this.kbl.Size = new System.Drawing.Size(176, 26);
            this.kbl.TabIndex = 16;
            // 
            // kbm
            // 
            this.kbm.BackColor = System.Drawing.Color.Transparent;
            this.kbm.Location = new System.Drawing.Point(11, 14);
            this.kbm.Name = "From";
            this.kbm.Size = new System.Drawing.Size(118, 20);
            this.kbm.TabIndex = 18;
            this.kbm.Text = "From";
            this.kbm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // kbn
            // 
            this.kbn.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.kbn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbn.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.kbn.Image = ((System.Drawing.Image)(resources.GetObject("BcekPO.Image")));
            this.kbn.Location = new System.Drawing.Point(621, 11);
            this.kbn.MaximumSize = new System.Drawing.Size(29, 24);
            this.kbn.MinimumSize = new System.Drawing.Size(0, 24);
            this.kbn.Name = "pan2";
            this.kbn.Size = new System.Drawing.Size(29, 24);
            this.kbn.TabIndex = 17;
            this.kbn.UseVisualStyleBackColor = false;
            this.kbn.Click += new System.EventHandler(this.Refresh_Click);
            // 
            // jzw
            // 
            this.jzw.AllowDelete = false;
            this.jzw.AllowEdit = false;
            this.jzw.AllowNew = false;
            this.jzw.Sort = "StockCode";
            this.jzw.Table = this.kaa.Inventory;
            // 
            // jzy
            // 
            this.jzy.AllowDelete = false;
            this.jzy.AllowEdit = false;
            this.jzy.AllowNew = false;
            this.jzy.RowFilter = "MiscType=17";
            this.jzy.Sort = "Code";
            this.jzy.Table = this.jzv.MiscTable;
            // 
            // jzz
            // 
            this.jzz.AllowDelete = false;
            this.jzz.AllowEdit = false;
            this.jzz.AllowNew = false;
            this.jzz.RowFilter = "MiscType=18";
            this.jzz.Sort = "Code";
            this.jzz.Table = this.jzv.MiscTable;
            // 
            // kac
            // 
            this.kac.Table = this.kaa.SOReport;
            // 
            // kaf
            // 
            this.kaf.Table = this.kaa.PurchaseDetailLog;
            // 
            // kbc
            // 
            this.kbc.DataSetName = "Dataset1";
            this.kbc.Locale = new System.Globalization.CultureInfo("zh-CN");
            this.kbc.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // kbd
            // 
            this.kbd.Table = this.kbc.SalesR;
            // 
            // kbe
            // 
            this.kbe.Table = this.kbc.SalesDetailR;
            // 
            // kbf
            // 
            this.kbf.Sort = "EmployeeID";
            this.kbf.Table = this.jzv.Buyer;
            // 
            // kbh
            // 
            this.kbh.Table = this.kaa.RequisitionDetail1;
            // 
            // FrmSalesDemoRT
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(700, 444);
            this.Controls.Add(this.jzo);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.jzn.SetHelpKeyword(this, "tfek5/menuinfo.htm");
            this.jzn.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormOf";
            this.jzn.SetShowHelp(this, true);
            this.Tag = "psek51";
            this.Text = "Current order";
            this.Activated += new System.EventHandler(this.FrmSalesDemoRT_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmSalesDemoRT_Closing);
            this.Load += new System.EventHandler(this.FrmSalesDemoRT_Load);
            this.Shown += new System.EventHandler(this.FrmSalesDemoRT_Shown);
            this.ResizeEnd += new System.EventHandler(this.FrmSalesDemoRT_ResizeEnd);
            this.BackColorChanged += new System.EventHandler(this.ToolBar_ButtonClick);
            this.Enter += new System.EventHandler(this.FrmSalesDemoRT_Activated);
            this.Move += new System.EventHandler(this.FrmSalesDemoRT_Move);
            ((System.ComponentModel.ISupportInitialize)(this.kbp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kbv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kbo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kav)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kaa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kbx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kcd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kcf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kcj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jwx)).EndInit();
            this.jzo.ResumeLayout(false);
            this.jzp.ResumeLayout(false);
            this.jzq.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kcp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jzx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kbb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jzv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).EndInit();
            this.splitContainerControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kcq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kcr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kcu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kcw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kcy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kdf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kds.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kdu)).EndInit();
            this.kaw.ResumeLayout(false);
            this.kaw.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kdz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kdq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keh)).EndInit();
            this.kax.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kdg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kdh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kdj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kdl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kdn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kdp)).EndInit();
            this.kaj.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kbi)).EndInit();
            this.kbi.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.jzw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jzy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jzz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kaf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kbc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kbd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kbe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kbf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kbh)).EndInit();
            this.ResumeLayout(false);

		}
    }
}
