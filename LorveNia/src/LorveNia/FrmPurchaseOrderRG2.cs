/*
 * Lays out a two-tab purchase entry form, binding header fields to Purchase and grids to
 * PurchaseDetail.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;

using LorveNia;

namespace LorveNia
{
    public partial class FrmPurchaseOrderRG2 : MDIForm
    {
        /// <summary>
        /// Both detail grids use dvItems as their data source, so a row edited in one shows in the
        /// other.
        /// </summary>
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::LorveNia.FrmPurchaseOrderRG2));
            this.dvItems = new global::System.Data.DataView();
            this.dsItem = new global::LorveNia.dsInventory();
            this.weg = new global::System.Windows.Forms.HelpProvider();
            this.tabControl = new global::System.Windows.Forms.TabControl();
            this.wei = new global::System.Windows.Forms.TabPage();
            this.wek = new global::LorveNia.AccPanel();
            this.wja = new global::DevExpress.XtraEditors.SplitContainerControl();
            this.wjd = new global::LorveNia.ButtonEdit();
            this.weu = new global::System.Data.DataView();
            this.wem = new global::System.Windows.Forms.Label();
            this.whc = new global::System.Windows.Forms.Label();
            this.wgn = new global::System.Windows.Forms.DateTimePicker();
            this.wgu = new global::System.Windows.Forms.TextBox();
            this.whd = new global::System.Windows.Forms.DateTimePicker();
            this.wgm = new global::System.Windows.Forms.DateTimePicker();
            this.whb = new global::System.Windows.Forms.Button();
            this.wgv = new global::System.Windows.Forms.Button();
            this.wel = new global::System.Windows.Forms.ComboBox();
            this.wev = new global::System.Data.DataView();
            this.wes = new global::LorveNia.dsCommon();
            this.wer = new global::System.Windows.Forms.TextBox();
            this.wha = new global::System.Windows.Forms.TextBox();
            this.lbItemNote = new global::System.Windows.Forms.ListBox();
            this.wen = new global::System.Windows.Forms.Label();
            this.weq = new global::System.Windows.Forms.Label();
            this.wgz = new global::System.Windows.Forms.Label();
            this.wgx = new global::System.Windows.Forms.Button();
            this.weo = new global::System.Windows.Forms.Label();
            this.wep = new global::System.Windows.Forms.Label();
            this.wgy = new global::System.Windows.Forms.TextBox();
            this.splitContainerControl2 = new global::DevExpress.XtraEditors.SplitContainerControl();
            this.whi = new global::DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new global::DevExpress.XtraTab.XtraTabPage();
            this.grdMain = new global::DevExpress.XtraGrid.GridControl();
            this.gvMain = new global::DevExpress.XtraGrid.Views.Grid.GridView();
            this.whl = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.whm = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.whn = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.who = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.whp = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.whq = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.whr = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.whs = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.wht = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.whu = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.whv = new global::DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.whw = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.whx = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.why = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.whz = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.wix = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.wiy = new global::DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.wjb = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.wia = new global::DevExpress.XtraTab.XtraTabPage();
            this.wib = new global::DevExpress.XtraGrid.GridControl();
            this.wic = new global::DevExpress.XtraGrid.Views.Grid.GridView();
            this.wid = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.wie = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.wif = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.wig = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.wih = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.wii = new global::DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.wij = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.wik = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.wil = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.wim = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.win = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.wio = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.wip = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.wiq = new global::DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.wir = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.wis = new global::DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.wjc = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.wje = new global::System.Windows.Forms.CheckBox();
            this.whg = new global::System.Windows.Forms.Label();
            this.wit = new global::System.Windows.Forms.TextBox();
            this.wfa = new global::System.Windows.Forms.CheckBox();
            this.wiu = new global::System.Windows.Forms.TextBox();
            this.checkBox1 = new global::System.Windows.Forms.CheckBox();
            this.wiv = new global::System.Windows.Forms.TextBox();
            this.whh = new global::System.Windows.Forms.Label();
            this.wiw = new global::System.Windows.Forms.TextBox();
            this.whf = new global::System.Windows.Forms.Label();
            this.whe = new global::System.Windows.Forms.Label();
            this.wej = new global::System.Windows.Forms.TabPage();
            this.wgl = new global::System.Windows.Forms.Label();
            this.wfw = new global::System.Windows.Forms.TextBox();
            this.groupBox4 = new global::System.Windows.Forms.GroupBox();
            this.wjf = new global::System.Windows.Forms.DateTimePicker();
            this.wjg = new global::System.Windows.Forms.Label();
            this.wjh = new global::System.Windows.Forms.TextBox();
            this.wji = new global::System.Windows.Forms.Label();
            this.wgk = new global::System.Windows.Forms.Label();
            this.wgj = new global::System.Windows.Forms.Label();
            this.wgi = new global::System.Windows.Forms.Label();
            this.wgh = new global::System.Windows.Forms.Label();
            this.wfv = new global::System.Windows.Forms.ComboBox();
            this.wfu = new global::System.Windows.Forms.ComboBox();
            this.wft = new global::System.Windows.Forms.TextBox();
            this.wfs = new global::System.Windows.Forms.TextBox();
            this.wfb = new global::System.Windows.Forms.GroupBox();
            this.wfr = new global::System.Windows.Forms.TextBox();
            this.wfq = new global::System.Windows.Forms.TextBox();
            this.wfp = new global::System.Windows.Forms.TextBox();
            this.wfo = new global::System.Windows.Forms.TextBox();
            this.wfn = new global::System.Windows.Forms.TextBox();
            this.wfm = new global::System.Windows.Forms.TextBox();
            this.wfl = new global::System.Windows.Forms.TextBox();
            this.groupBox2 = new global::System.Windows.Forms.GroupBox();
            this.wjj = new global::System.Windows.Forms.ComboBox();
            this.wgs = new global::System.Windows.Forms.CheckBox();
            this.wgr = new global::System.Windows.Forms.TextBox();
            this.wgq = new global::System.Windows.Forms.Label();
            this.wgg = new global::System.Windows.Forms.Label();
            this.wgf = new global::System.Windows.Forms.Label();
            this.wge = new global::System.Windows.Forms.Label();
            this.wgd = new global::System.Windows.Forms.Label();
            this.wgc = new global::System.Windows.Forms.Label();
            this.wgb = new global::System.Windows.Forms.Label();
            this.wga = new global::System.Windows.Forms.Label();
            this.wfz = new global::System.Windows.Forms.Label();
            this.wfy = new global::System.Windows.Forms.Label();
            this.wfx = new global::System.Windows.Forms.Label();
            this.wfk = new global::System.Windows.Forms.ComboBox();
            this.wfj = new global::System.Windows.Forms.ComboBox();
            this.wgt = new global::System.Windows.Forms.ComboBox();
            this.wfi = new global::System.Windows.Forms.TextBox();
            this.wfh = new global::System.Windows.Forms.TextBox();
            this.wfg = new global::System.Windows.Forms.TextBox();
            this.wff = new global::System.Windows.Forms.TextBox();
            this.wfe = new global::System.Windows.Forms.TextBox();
            this.wfd = new global::System.Windows.Forms.TextBox();
            this.wfc = new global::System.Windows.Forms.TextBox();
            this.dvSerial = new global::System.Data.DataView();
            this.wet = new global::System.Data.DataView();
            this.wew = new global::System.Data.DataView();
            this.wex = new global::System.Data.DataView();
            this.wez = new global::System.Data.DataView();
            this.wgo = new global::System.Data.DataView();
            this.wiz = new global::System.Data.DataView();
            this.wjk = new global::System.Windows.Forms.PictureBox();
            ((global::System.ComponentModel.ISupportInitialize)(this.dvItems)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dsItem)).BeginInit();
            this.tabControl.SuspendLayout();
            this.wei.SuspendLayout();
            this.wek.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.wja)).BeginInit();
            this.wja.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.weu)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.wev)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.wes)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.whi)).BeginInit();
            this.whi.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gvMain)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.whv)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.wiy)).BeginInit();
            this.wia.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.wib)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.wic)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.wii)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.wiq)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.wis)).BeginInit();
            this.wej.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.wfb.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.dvSerial)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.wet)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.wew)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.wex)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.wez)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.wgo)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.wiz)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.wjk)).BeginInit();
            this.SuspendLayout();
            // 
            // dvItems
            // 
            this.dvItems.Table = this.dsItem.PurchaseDetail;
            // 
            // dsItem
            // 
            this.dsItem.DataSetName = "dsInventory";
            this.dsItem.Locale = new global::System.Globalization.CultureInfo("en-US");
            this.dsItem.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.wei);
            this.tabControl.Controls.Add(this.wej);
            this.tabControl.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new global::System.Drawing.Point(0, 0);
            this.tabControl.Name = "xSystemTab";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new global::System.Drawing.Size(701, 444);
            this.tabControl.TabIndex = 0;
            this.tabControl.TabStop = false;
            this.tabControl.Click += new global::System.EventHandler(this.DataControlState);
            // 
            // wei
            // 
            this.wei.BackColor = global::System.Drawing.SystemColors.ControlLightLight;
            this.wei.Controls.Add(this.wek);
            this.wei.Location = new global::System.Drawing.Point(4, 27);
            this.wei.Name = "xMasters";
            this.wei.Size = new global::System.Drawing.Size(693, 413);
            this.wei.TabIndex = 0;
            this.wei.Text = "_Transaction";
            // 
            // wek
            // 
            this.wek.Controls.Add(this.wja);
            this.wek.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.wek.Location = new global::System.Drawing.Point(0, 0);
            this.wek.Name = "accPanel5";
            this.wek.Size = new global::System.Drawing.Size(693, 413);
            this.wek.TabIndex = 0;
            // 
            // wja
            // 
            this.wja.Appearance.BackColor = global::System.Drawing.Color.Transparent;
            this.wja.Appearance.Options.UseBackColor = true;
            this.wja.CollapsePanel = global::DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.wja.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.wja.Horizontal = false;
            this.wja.Location = new global::System.Drawing.Point(0, 0);
            this.wja.Name = "splitContainerControl1";
            // 
            // wja.Panel1
            // 
            this.wja.Panel1.Controls.Add(this.wjk);
            this.wja.Panel1.Controls.Add(this.wjd);
            this.wja.Panel1.Controls.Add(this.wem);
            this.wja.Panel1.Controls.Add(this.whc);
            this.wja.Panel1.Controls.Add(this.wgn);
            this.wja.Panel1.Controls.Add(this.wgu);
            this.wja.Panel1.Controls.Add(this.whd);
            this.wja.Panel1.Controls.Add(this.wgm);
            this.wja.Panel1.Controls.Add(this.whb);
            this.wja.Panel1.Controls.Add(this.wgv);
            this.wja.Panel1.Controls.Add(this.wel);
            this.wja.Panel1.Controls.Add(this.wer);
            this.wja.Panel1.Controls.Add(this.wha);
            this.wja.Panel1.Controls.Add(this.lbItemNote);
            this.wja.Panel1.Controls.Add(this.wen);
            this.wja.Panel1.Controls.Add(this.weq);
            this.wja.Panel1.Controls.Add(this.wgz);
            this.wja.Panel1.Controls.Add(this.wgx);
            this.wja.Panel1.Controls.Add(this.weo);
            this.wja.Panel1.Controls.Add(this.wep);
            this.wja.Panel1.Controls.Add(this.wgy);
            this.wja.Panel1.Text = "Panel1";
            // 
            // wja.Panel2
            // 
            this.wja.Panel2.Controls.Add(this.splitContainerControl2);
            this.wja.Panel2.Text = "Panel2";
            this.wja.Size = new global::System.Drawing.Size(693, 413);
            this.wja.SplitterPosition = 132;
            this.wja.TabIndex = 61;
            this.wja.Text = "splitContainerControl1";
            // 
            // wjd
            // 
            this.wjd.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.wjd.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.weu, "Number", true));
            this.wjd.Location = new global::System.Drawing.Point(127, 9);
            this.wjd.MinimumSize = new global::System.Drawing.Size(2, 22);
            this.wjd.Name = "bookNo";
            this.wjd.Size = new global::System.Drawing.Size(126, 24);
            this.wjd.TabIndex = 0;
            this.wjd.Click += new global::System.EventHandler(this.txtSearch_TextChanged);
            this.wjd.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.pPopupDataGridMaterialKeyDown);
            // 
            // weu
            // 
            this.weu.Table = this.dsItem.Purchase;
            // 
            // wem
            // 
            this.wem.Location = new global::System.Drawing.Point(3, 10);
            this.wem.Name = "labelNumber";
            this.wem.Size = new global::System.Drawing.Size(120, 20);
            this.wem.TabIndex = 4;
            this.wem.Text = "_Number";
            this.wem.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // whc
            // 
            this.whc.Location = new global::System.Drawing.Point(261, 72);
            this.whc.Name = "label19";
            this.whc.Size = new global::System.Drawing.Size(113, 20);
            this.whc.TabIndex = 59;
            this.whc.Text = "_StatusBar22";
            this.whc.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wgn
            // 
            this.wgn.Format = global::System.Windows.Forms.DateTimePickerFormat.Short;
            this.wgn.Location = new global::System.Drawing.Point(258, 40);
            this.wgn.Name = "Period";
            this.wgn.Size = new global::System.Drawing.Size(118, 26);
            this.wgn.TabIndex = 2;
            // This is only the initial value. ValueChanged is hooked on the next line, after the
            // value is set, so this assignment does not run pCreditDateCalc. Moving the hookup above the
            // assignment would make the handler run during construction, before data is loaded.
            this.wgn.Value = new DateTime(2006, 4, 27, 0, 0, 0, 0);
            // wgn runs pCreditDateCalc when its value changes and OrderDate_ValueChanged when focus leaves. The wgm
            // picker calls OrderDate_ValueChanged on every change, so the two pickers refresh at different moments.
            this.wgn.ValueChanged += new global::System.EventHandler(this.pCreditDateCalc);
            this.wgn.DropDown += new global::System.EventHandler(this.pGenEdit);
            this.wgn.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.DatePicker_KeyDown);
            this.wgn.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.EditField3_KeyPress);
            this.wgn.Leave += new global::System.EventHandler(this.OrderDate_ValueChanged);
            // 
            // wgu
            // 
            this.wgu.Location = new global::System.Drawing.Point(380, 41);
            this.wgu.Name = "labelEndDate";
            this.wgu.Size = new global::System.Drawing.Size(252, 26);
            this.wgu.TabIndex = 10;
            this.wgu.Visible = false;
            // 
            // whd
            // 
            this.whd.Format = global::System.Windows.Forms.DateTimePickerFormat.Short;
            this.whd.Location = new global::System.Drawing.Point(379, 70);
            this.whd.Name = "ETADate";
            this.whd.Size = new global::System.Drawing.Size(115, 26);
            this.whd.TabIndex = 58;
            this.whd.TabStop = false;
            // The design-time value is set before ValueChanged is hooked, so building the form
            // does not run Combo_SelectedIndexChanged.
            this.whd.Value = new DateTime(2006, 4, 27, 0, 0, 0, 0);
            this.whd.ValueChanged += new global::System.EventHandler(this.Combo_SelectedIndexChanged);
            this.whd.DropDown += new global::System.EventHandler(this.pGenEdit);
            this.whd.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.DatePicker_KeyDown);
            this.whd.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.EditField3_KeyPress);
            // 
            // wgm
            // 
            this.wgm.Format = global::System.Windows.Forms.DateTimePickerFormat.Short;
            this.wgm.Location = new global::System.Drawing.Point(127, 97);
            this.wgm.Name = "labelBeginDate";
            this.wgm.Size = new global::System.Drawing.Size(126, 26);
            this.wgm.TabIndex = 4;
            // The value is set before the handler is hooked for the same reason as the other
            // pickers. Here the change handler is OrderDate_ValueChanged, the same one wgn runs on Leave.
            this.wgm.Value = new DateTime(2006, 4, 27, 0, 0, 0, 0);
            this.wgm.ValueChanged += new global::System.EventHandler(this.OrderDate_ValueChanged);
            this.wgm.DropDown += new global::System.EventHandler(this.pGenEdit);
            this.wgm.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.DatePicker_KeyDown);
            this.wgm.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.EditField3_KeyPress);
            // 
            // whb
            // 
            this.whb.BackColor = global::System.Drawing.SystemColors.GradientInactiveCaption;
            this.whb.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.whb.ForeColor = global::System.Drawing.SystemColors.GradientActiveCaption;
            this.whb.Image = ((global::System.Drawing.Image)(resources.GetObject("ivLink.Image")));
            this.whb.Location = new global::System.Drawing.Point(638, 98);
            this.whb.MinimumSize = new global::System.Drawing.Size(0, 24);
            this.whb.Name = "btnOpenHelp";
            this.whb.Size = new global::System.Drawing.Size(26, 24);
            this.whb.TabIndex = 51;
            this.whb.TabStop = false;
            this.whb.UseVisualStyleBackColor = false;
            this.whb.Click += new global::System.EventHandler(this.pFilterDocNo);
            // 
            // wgv
            // 
            this.wgv.BackColor = global::System.Drawing.SystemColors.GradientInactiveCaption;
            this.wgv.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.wgv.ForeColor = global::System.Drawing.SystemColors.GradientActiveCaption;
            this.wgv.Image = ((global::System.Drawing.Image)(resources.GetObject("listVendor.Image")));
            this.wgv.Location = new global::System.Drawing.Point(638, 39);
            this.wgv.MinimumSize = new global::System.Drawing.Size(0, 24);
            this.wgv.Name = "listVendor";
            this.wgv.Size = new global::System.Drawing.Size(26, 24);
            this.wgv.TabIndex = 0;
            this.wgv.TabStop = false;
            this.wgv.UseVisualStyleBackColor = false;
            this.wgv.Click += new global::System.EventHandler(this.pbSoTerm_Click);
            // 
            // wel
            // 
            this.wel.DataBindings.Add(new global::System.Windows.Forms.Binding("SelectedValue", this.weu, "Ship", true));
            this.wel.DataSource = this.wev;
            this.wel.DisplayMember = "AccountName";
            this.wel.Enabled = false;
            this.wel.Location = new global::System.Drawing.Point(379, 9);
            this.wel.Name = "environmentIDBox";
            this.wel.Size = new global::System.Drawing.Size(285, 26);
            this.wel.TabIndex = 0;
            this.wel.TabStop = false;
            this.wel.ValueMember = "Ship";
            // The handler is hooked after DataSource and DisplayMember are set, so filling the
            // list here does not run Supplier_Changed.
            this.wel.SelectedIndexChanged += new global::System.EventHandler(this.Supplier_Changed);
            this.wel.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.Combo_KeyDown);
            this.wel.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.EditField3_KeyPress);
            this.wel.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.Combo_MouseDown);
            // 
            // wev
            // 
            this.wev.Sort = "Ship";
            this.wev.Table = this.wes.Vendor;
            // 
            // wes
            // 
            this.wes.DataSetName = "dsCommon";
            this.wes.Locale = new global::System.Globalization.CultureInfo("en-US");
            this.wes.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // wer
            // 
            this.wer.Location = new global::System.Drawing.Point(127, 70);
            this.wer.MaxLength = 20;
            this.wer.Name = "pOTitleEdit";
            this.wer.Size = new global::System.Drawing.Size(126, 26);
            this.wer.TabIndex = 3;
            this.wer.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.Field_KeyDown);
            this.wer.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.EditField2_KeyPress);
            // 
            // wha
            // 
            this.wha.Location = new global::System.Drawing.Point(379, 97);
            this.wha.Name = "labelRemark";
            this.wha.Size = new global::System.Drawing.Size(253, 26);
            this.wha.TabIndex = 50;
            // 
            // lbItemNote
            // 
            this.lbItemNote.Font = new global::System.Drawing.Font("PSL New Roman", 7.8F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbItemNote.IntegralHeight = false;
            this.lbItemNote.ItemHeight = 16;
            this.lbItemNote.Location = new global::System.Drawing.Point(379, 40);
            this.lbItemNote.Name = "labelBranch";
            this.lbItemNote.SelectionMode = global::System.Windows.Forms.SelectionMode.None;
            this.lbItemNote.Size = new global::System.Drawing.Size(253, 26);
            this.lbItemNote.TabIndex = 0;
            this.lbItemNote.TabStop = false;
            this.lbItemNote.UseTabStops = false;
            // 
            // wen
            // 
            this.wen.Location = new global::System.Drawing.Point(3, 39);
            this.wen.Name = "labelEnvironment";
            this.wen.Size = new global::System.Drawing.Size(120, 20);
            this.wen.TabIndex = 5;
            this.wen.Text = "_Vendor";
            this.wen.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // weq
            // 
            this.weq.Location = new global::System.Drawing.Point(3, 98);
            this.weq.Name = "labelStartDate";
            this.weq.Size = new global::System.Drawing.Size(120, 20);
            this.weq.TabIndex = 9;
            this.weq.Text = "_Beginning";
            this.weq.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wgz
            // 
            this.wgz.Location = new global::System.Drawing.Point(258, 98);
            this.wgz.Name = "label23";
            this.wgz.Size = new global::System.Drawing.Size(115, 20);
            this.wgz.TabIndex = 49;
            this.wgz.Text = "_Remark";
            this.wgz.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wgx
            // 
            this.wgx.BackColor = global::System.Drawing.SystemColors.GradientInactiveCaption;
            this.wgx.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.wgx.ForeColor = global::System.Drawing.SystemColors.GradientActiveCaption;
            this.wgx.Image = ((global::System.Drawing.Image)(resources.GetObject("listTreeBranch.Image")));
            this.wgx.Location = new global::System.Drawing.Point(227, 39);
            this.wgx.MinimumSize = new global::System.Drawing.Size(0, 24);
            this.wgx.Name = "listBranch";
            this.wgx.Size = new global::System.Drawing.Size(26, 26);
            this.wgx.TabIndex = 48;
            this.wgx.TabStop = false;
            this.wgx.UseVisualStyleBackColor = false;
            this.wgx.Click += new global::System.EventHandler(this.pGenSave);
            // 
            // weo
            // 
            this.weo.Location = new global::System.Drawing.Point(3, 71);
            this.weo.Name = "labelSeason";
            this.weo.Size = new global::System.Drawing.Size(120, 20);
            this.weo.TabIndex = 6;
            this.weo.Text = "_Folder";
            this.weo.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wep
            // 
            this.wep.Location = new global::System.Drawing.Point(258, 12);
            this.wep.Name = "label18";
            this.wep.Size = new global::System.Drawing.Size(115, 20);
            this.wep.TabIndex = 7;
            this.wep.Text = "_Status";
            this.wep.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wgy
            // 
            this.wgy.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.weu, "Name", true));
            this.wgy.Location = new global::System.Drawing.Point(127, 39);
            this.wgy.Name = "productName";
            this.wgy.Size = new global::System.Drawing.Size(95, 26);
            this.wgy.TabIndex = 1;
            this.wgy.Text = "productName";
            this.wgy.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.Field_KeyDown);
            this.wgy.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.EditField_KeyPress);
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.CollapsePanel = global::DevExpress.XtraEditors.SplitCollapsePanel.Panel2;
            this.splitContainerControl2.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.FixedPanel = global::DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControl2.Horizontal = false;
            this.splitContainerControl2.Location = new global::System.Drawing.Point(0, 0);
            this.splitContainerControl2.Name = "splitContainerControl2";
            // 
            // splitContainerControl2.Panel1
            // 
            this.splitContainerControl2.Panel1.Controls.Add(this.whi);
            this.splitContainerControl2.Panel1.Text = "Panel1";
            // 
            // splitContainerControl2.Panel2
            // 
            this.splitContainerControl2.Panel2.Controls.Add(this.wje);
            this.splitContainerControl2.Panel2.Controls.Add(this.whg);
            this.splitContainerControl2.Panel2.Controls.Add(this.wit);
            this.splitContainerControl2.Panel2.Controls.Add(this.wfa);
            this.splitContainerControl2.Panel2.Controls.Add(this.wiu);
            this.splitContainerControl2.Panel2.Controls.Add(this.checkBox1);
            this.splitContainerControl2.Panel2.Controls.Add(this.wiv);
            this.splitContainerControl2.Panel2.Controls.Add(this.whh);
            this.splitContainerControl2.Panel2.Controls.Add(this.wiw);
            this.splitContainerControl2.Panel2.Controls.Add(this.whf);
            this.splitContainerControl2.Panel2.Controls.Add(this.whe);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.Size = new global::System.Drawing.Size(693, 276);
            this.splitContainerControl2.SplitterPosition = 71;
            this.splitContainerControl2.TabIndex = 0;
            this.splitContainerControl2.Text = "splitContainerControl2";
            // 
            // whi
            // 
            this.whi.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.whi.Location = new global::System.Drawing.Point(0, 0);
            this.whi.Name = "xTab";
            this.whi.SelectedTabPage = this.xtraTabPage1;
            this.whi.Size = new global::System.Drawing.Size(693, 200);
            this.whi.TabIndex = 41;
            this.whi.TabPages.AddRange(new global::DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.wia});
            this.whi.TabStop = false;
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.grdMain);
            this.xtraTabPage1.Name = "xGridTabPage";
            this.xtraTabPage1.Size = new global::System.Drawing.Size(687, 169);
            this.xtraTabPage1.Text = "xTabGrouper";
            // 
            // grdMain
            // 
            this.grdMain.DataSource = this.dvItems;
            this.grdMain.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.grdMain.Location = new global::System.Drawing.Point(0, 0);
            this.grdMain.MainView = this.gvMain;
            this.grdMain.Name = "gridControl";
            this.grdMain.RepositoryItems.AddRange(new global::DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.whv,
            this.wiy});
            this.grdMain.Size = new global::System.Drawing.Size(687, 169);
            this.grdMain.TabIndex = 0;
            this.grdMain.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMain});
            // Dropping onto the grid is handled by grdMain_DragDrop and grdMain_DragOver. AllowDrop is not set in this
            // method, so these events only fire once it is turned on elsewhere.
            this.grdMain.DragDrop += new global::System.Windows.Forms.DragEventHandler(this.grdMain_DragDrop);
            this.grdMain.DragOver += new global::System.Windows.Forms.DragEventHandler(this.grdMain_DragOver);
            // 
            // gvMain
            // 
            this.gvMain.Columns.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumn[] {
            this.whl,
            this.whm,
            this.whn,
            this.who,
            this.whp,
            this.whq,
            this.whr,
            this.whs,
            this.wht,
            this.whu,
            this.whw,
            this.whx,
            this.why,
            this.whz,
            this.wix,
            this.wjb});
            this.gvMain.GridControl = this.grdMain;
            this.gvMain.Name = "gridView";
            this.gvMain.OptionsBehavior.CacheValuesOnRowUpdating = global::DevExpress.Data.CacheRowValuesMode.Disabled;
            this.gvMain.OptionsFilter.AllowFilterEditor = false;
            this.gvMain.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvMain.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvMain.OptionsView.RowAutoHeight = true;
            this.gvMain.OptionsView.ShowFooter = true;
            this.gvMain.OptionsView.ShowGroupPanel = false;
            this.gvMain.TopRowChanged += new global::System.EventHandler(this.grdMain_TopRowChanged);
            this.gvMain.PopupMenuShowing += new global::DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.PopupMenuOrder);
            this.gvMain.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.grdMain_MouseDown);
            this.gvMain.MouseMove += new global::System.Windows.Forms.MouseEventHandler(this.grdMain_MouseMove);
            // 
            // whl
            // 
            this.whl.Caption = "_ColumnName1";
            this.whl.FieldName = "Code";
            this.whl.Name = "xColumn1";
            this.whl.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.whl.OptionsFilter.AllowFilter = false;
            this.whl.ShowButtonMode = global::DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedCell;
            this.whl.Visible = true;
            this.whl.VisibleIndex = 0;
            this.whl.Width = 111;
            // 
            // whm
            // 
            this.whm.Caption = "_ColumnName2";
            this.whm.FieldName = "ObjectName";
            this.whm.Name = "xColumn2";
            this.whm.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.whm.OptionsFilter.AllowFilter = false;
            this.whm.Visible = true;
            this.whm.VisibleIndex = 1;
            this.whm.Width = 212;
            // 
            // whn
            // 
            this.whn.Caption = "_ColumnName3";
            this.whn.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.whn.FieldName = "Qty";
            this.whn.ImageAlignment = global::System.Drawing.StringAlignment.Far;
            this.whn.Name = "xColumn3";
            this.whn.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.whn.OptionsFilter.AllowFilter = false;
            this.whn.Visible = true;
            this.whn.VisibleIndex = 2;
            this.whn.Width = 57;
            // 
            // who
            // 
            this.who.Caption = "_Column4";
            this.who.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.who.FieldName = "PackQty";
            this.who.ImageAlignment = global::System.Drawing.StringAlignment.Far;
            this.who.Name = "xColumn4";
            this.who.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.who.OptionsFilter.AllowFilter = false;
            this.who.Visible = true;
            this.who.VisibleIndex = 3;
            this.who.Width = 58;
            // 
            // whp
            // 
            this.whp.Caption = "_Column5";
            this.whp.DisplayFormat.FormatString = "#,0.00";
            this.whp.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.whp.FieldName = "PriceCost";
            this.whp.ImageAlignment = global::System.Drawing.StringAlignment.Far;
            this.whp.Name = "xColumn5";
            this.whp.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.whp.OptionsFilter.AllowFilter = false;
            this.whp.Visible = true;
            this.whp.VisibleIndex = 4;
            this.whp.Width = 91;
            // 
            // whq
            // 
            this.whq.Caption = "_Column6";
            this.whq.DisplayFormat.FormatString = "#,0.00";
            this.whq.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.whq.FieldName = "DiscTotal";
            this.whq.ImageAlignment = global::System.Drawing.StringAlignment.Far;
            this.whq.Name = "xColumn6";
            this.whq.OptionsColumn.AllowEdit = false;
            this.whq.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.whq.OptionsFilter.AllowFilter = false;
            this.whq.Summary.AddRange(new global::DevExpress.XtraGrid.GridSummaryItem[] {
                new global::DevExpress.XtraGrid.GridColumnSummaryItem(global::DevExpress.Data.SummaryItemType.Sum, "DiscTotal", "{0:n2}") });
            this.whq.Visible = true;
            this.whq.VisibleIndex = 5;
            this.whq.Width = 100;
            // 
            // whr
            // 
            this.whr.Caption = "_Column7";
            this.whr.DisplayFormat.FormatString = "#,0.00";
            this.whr.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.whr.FieldName = "Total";
            this.whr.ImageAlignment = global::System.Drawing.StringAlignment.Far;
            this.whr.Name = "xColumn7";
            this.whr.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.whr.OptionsFilter.AllowFilter = false;
            // 
            // whs
            // 
            this.whs.Caption = "_Column8";
            this.whs.DisplayFormat.FormatString = "#,0.00";
            this.whs.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.whs.FieldName = "AmtNet";
            this.whs.ImageAlignment = global::System.Drawing.StringAlignment.Far;
            this.whs.Name = "xColumn8";
            this.whs.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.whs.OptionsFilter.AllowFilter = false;
            // 
            // wht
            // 
            this.wht.Caption = "_Column9";
            this.wht.FieldName = "DiscGroup";
            this.wht.Name = "xColumn9";
            this.wht.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.wht.OptionsFilter.AllowFilter = false;
            // 
            // whu
            // 
            this.whu.Caption = "_Column10";
            this.whu.ColumnEdit = this.whv;
            this.whu.FieldName = "CtlTaxID";
            this.whu.Name = "xColumn10";
            this.whu.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.whu.OptionsFilter.AllowFilter = false;
            // 
            // whv
            // 
            this.whv.AutoHeight = false;
            this.whv.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.whv.Columns.AddRange(new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo("CtlTaxID", "CtlTaxID"),
            new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo("ObjectName", 30, "ObjectName")});
            this.whv.DisplayMember = "ObjectName";
            this.whv.Name = "xSuppCtlTaxID";
            this.whv.NullText = "";
            this.whv.ValueMember = "CtlTaxID";
            // 
            // whw
            // 
            this.whw.Caption = "_Column11";
            this.whw.DisplayFormat.FormatString = "#,0.00";
            this.whw.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.whw.FieldName = "DiscGroupPercent";
            this.whw.ImageAlignment = global::System.Drawing.StringAlignment.Far;
            this.whw.Name = "xColumn11";
            this.whw.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.whw.OptionsFilter.AllowFilter = false;
            // 
            // whx
            // 
            this.whx.Caption = "_Column12";
            this.whx.DisplayFormat.FormatString = "#,0.00";
            this.whx.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.whx.FieldName = "DiscGroupMoney";
            this.whx.ImageAlignment = global::System.Drawing.StringAlignment.Far;
            this.whx.Name = "xColumn12";
            this.whx.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.whx.OptionsFilter.AllowFilter = false;
            // 
            // why
            // 
            this.why.Caption = "_Column13";
            this.why.DisplayFormat.FormatString = "dd/MM/yyyy - dddd";
            this.why.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.DateTime;
            this.why.FieldName = "ExpireDate";
            this.why.Name = "xColumn13";
            this.why.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.why.OptionsFilter.AllowFilter = false;
            // 
            // whz
            // 
            this.whz.Caption = "_Column14";
            this.whz.FieldName = "Comment";
            this.whz.Name = "xColumn14";
            this.whz.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.whz.OptionsFilter.AllowFilter = false;
            // 
            // wix
            // 
            this.wix.Caption = "_Column15";
            this.wix.ColumnEdit = this.wiy;
            this.wix.FieldName = "ObjectName";
            this.wix.Name = "xColumn15";
            // 
            // wiy
            // 
            this.wiy.Name = "repositoryItemMemoEdit1";
            // 
            // wjb
            // 
            this.wjb.Caption = "_Column16";
            this.wjb.FieldName = "RcvRefDetailRecID";
            this.wjb.Name = "xToReject";
            this.wjb.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // wia
            // 
            this.wia.Controls.Add(this.wib);
            this.wia.Name = "xSummaryGridTabPage";
            this.wia.Size = new global::System.Drawing.Size(687, 169);
            this.wia.Text = "xTabSummary";
            // 
            // wib
            // 
            this.wib.DataSource = this.dvItems;
            this.wib.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.wib.Location = new global::System.Drawing.Point(0, 0);
            this.wib.MainView = this.wic;
            this.wib.Name = "summaryGridControl";
            this.wib.RepositoryItems.AddRange(new global::DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.wii,
            this.wiq,
            this.wis});
            this.wib.Size = new global::System.Drawing.Size(687, 169);
            this.wib.TabIndex = 1;
            this.wib.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.wic});
            // 
            // wic
            // 
            this.wic.Columns.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumn[] {
            this.wid,
            this.wie,
            this.wif,
            this.wig,
            this.wih,
            this.wij,
            this.wik,
            this.wil,
            this.wim,
            this.win,
            this.wio,
            this.wip,
            this.wir,
            this.wjc});
            this.wic.GridControl = this.wib;
            this.wic.Name = "summaryView";
            this.wic.OptionsBehavior.CacheValuesOnRowUpdating = global::DevExpress.Data.CacheRowValuesMode.Disabled;
            this.wic.OptionsFilter.AllowFilterEditor = false;
            this.wic.OptionsNavigation.EnterMoveNextColumn = true;
            this.wic.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.wic.OptionsView.RowAutoHeight = true;
            this.wic.OptionsView.ShowGroupPanel = false;
            this.wic.PopupMenuShowing += new global::DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.PopupMenuOrder);
            // 
            // wid
            // 
            this.wid.Caption = "_ColumnName1";
            this.wid.FieldName = "Code";
            this.wid.Fixed = global::DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.wid.Name = "xColumn21";
            this.wid.OptionsColumn.AllowEdit = false;
            this.wid.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.wid.OptionsColumn.ReadOnly = true;
            this.wid.OptionsFilter.AllowFilter = false;
            this.wid.Visible = true;
            this.wid.VisibleIndex = 0;
            this.wid.Width = 111;
            // 
            // wie
            // 
            this.wie.Caption = "_ColumnName3";
            this.wie.DisplayFormat.FormatString = "#,0.00";
            this.wie.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.wie.FieldName = "Total";
            this.wie.ImageAlignment = global::System.Drawing.StringAlignment.Far;
            this.wie.Name = "xColumn22";
            this.wie.OptionsColumn.AllowEdit = false;
            this.wie.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.wie.OptionsFilter.AllowFilter = false;
            this.wie.Visible = true;
            this.wie.VisibleIndex = 1;
            // 
            // wif
            // 
            this.wif.Caption = "_Column8";
            this.wif.DisplayFormat.FormatString = "#,0.00";
            this.wif.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.wif.FieldName = "AmtNet";
            this.wif.ImageAlignment = global::System.Drawing.StringAlignment.Far;
            this.wif.Name = "xColumn23";
            this.wif.OptionsColumn.AllowEdit = false;
            this.wif.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.wif.OptionsFilter.AllowFilter = false;
            this.wif.Visible = true;
            this.wif.VisibleIndex = 2;
            // 
            // wig
            // 
            this.wig.Caption = "_Column9";
            this.wig.FieldName = "DiscGroup";
            this.wig.Name = "xColumn24";
            this.wig.OptionsColumn.AllowEdit = false;
            this.wig.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.wig.OptionsFilter.AllowFilter = false;
            this.wig.Visible = true;
            this.wig.VisibleIndex = 3;
            // 
            // wih
            // 
            this.wih.Caption = "_Column20";
            this.wih.ColumnEdit = this.wii;
            this.wih.FieldName = "CtlTaxID";
            this.wih.Name = "xColumn25";
            this.wih.OptionsColumn.AllowEdit = false;
            this.wih.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.wih.OptionsFilter.AllowFilter = false;
            this.wih.Visible = true;
            this.wih.VisibleIndex = 4;
            // 
            // wii
            // 
            this.wii.AutoHeight = false;
            this.wii.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.wii.Columns.AddRange(new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo("CtlTaxID", "CtlTaxID"),
            new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo("ObjectName", 30, "ObjectName")});
            this.wii.DisplayMember = "ObjectName";
            this.wii.Name = "wiiSuppCtlTaxID";
            this.wii.NullText = "";
            this.wii.ValueMember = "CtlTaxID";
            // 
            // wij
            // 
            this.wij.Caption = "_Column12";
            this.wij.DisplayFormat.FormatString = "#,0.00";
            this.wij.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.wij.FieldName = "DiscGroupPercent";
            this.wij.ImageAlignment = global::System.Drawing.StringAlignment.Far;
            this.wij.Name = "xColumn26";
            this.wij.OptionsColumn.AllowEdit = false;
            this.wij.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.wij.OptionsFilter.AllowFilter = false;
            this.wij.Visible = true;
            this.wij.VisibleIndex = 5;
            // 
            // wik
            // 
            this.wik.Caption = "_Column7";
            this.wik.DisplayFormat.FormatString = "#,0.00";
            this.wik.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.wik.FieldName = "DiscGroupMoney";
            this.wik.ImageAlignment = global::System.Drawing.StringAlignment.Far;
            this.wik.Name = "xColumn27";
            this.wik.OptionsColumn.AllowEdit = false;
            this.wik.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.wik.OptionsColumn.ReadOnly = true;
            this.wik.OptionsFilter.AllowFilter = false;
            this.wik.Visible = true;
            this.wik.VisibleIndex = 6;
            // 
            // wil
            // 
            this.wil.Caption = "_Column19";
            this.wil.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.wil.FieldName = "AmtGross";
            this.wil.Name = "xColumn28";
            this.wil.OptionsColumn.AllowEdit = false;
            this.wil.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.wil.OptionsColumn.ReadOnly = true;
            this.wil.OptionsFilter.AllowFilter = false;
            this.wil.Visible = true;
            this.wil.VisibleIndex = 7;
            // 
            // wim
            // 
            this.wim.Caption = "_Column18";
            this.wim.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.wim.FieldName = "AmtNon";
            this.wim.Name = "xColumn29";
            this.wim.OptionsColumn.AllowEdit = false;
            this.wim.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.wim.OptionsColumn.ReadOnly = true;
            this.wim.OptionsFilter.AllowFilter = false;
            this.wim.Visible = true;
            this.wim.VisibleIndex = 8;
            // 
            // win
            // 
            this.win.Caption = "_Column13";
            this.win.DisplayFormat.FormatString = "dd/MM/yyyy - dddd";
            this.win.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.DateTime;
            this.win.FieldName = "ExpireDate";
            this.win.Name = "xColumn30";
            this.win.OptionsColumn.AllowEdit = false;
            this.win.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.win.OptionsFilter.AllowFilter = false;
            this.win.Visible = true;
            this.win.VisibleIndex = 9;
            // 
            // wio
            // 
            this.wio.Caption = "_Column17";
            this.wio.FieldName = "Comment";
            this.wio.Name = "xColumn31";
            this.wio.OptionsColumn.AllowEdit = false;
            this.wio.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.wio.OptionsFilter.AllowFilter = false;
            this.wio.Visible = true;
            this.wio.VisibleIndex = 10;
            // 
            // wip
            // 
            this.wip.Caption = "_Column27";
            this.wip.ColumnEdit = this.wiq;
            this.wip.FieldName = "VATRateID";
            this.wip.Name = "xColumn32";
            this.wip.OptionsColumn.AllowEdit = false;
            this.wip.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.wip.OptionsFilter.AllowFilter = false;
            this.wip.Visible = true;
            this.wip.VisibleIndex = 11;
            // 
            // wiq
            // 
            this.wiq.AutoHeight = false;
            this.wiq.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.wiq.Columns.AddRange(new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo("VATRateID", "VATRateID"),
            new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo("ObjectName", 30, "ObjectName")});
            this.wiq.DisplayMember = "ObjectName";
            this.wiq.Name = "wiiVATRateID";
            this.wiq.NullText = "";
            this.wiq.ValueMember = "VATRateID";
            // 
            // wir
            // 
            this.wir.Caption = "_Column2";
            this.wir.ColumnEdit = this.wis;
            this.wir.FieldName = "DisplayAccountID";
            this.wir.Name = "xAccountID";
            this.wir.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.wir.OptionsFilter.AllowFilter = false;
            this.wir.Visible = true;
            this.wir.VisibleIndex = 12;
            // 
            // wis
            // 
            this.wis.AutoHeight = false;
            this.wis.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.wis.Columns.AddRange(new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayAccountID", "AccountID"),
            new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo("ObjectName", 30, "ObjectName")});
            this.wis.DisplayMember = "ObjectName";
            this.wis.Name = "wiiAccountID";
            this.wis.NullText = "";
            this.wis.ValueMember = "DisplayAccountID";
            // 
            // wjc
            // 
            this.wjc.Caption = "_Column16";
            this.wjc.FieldName = "RcvRefDetailRecID";
            this.wjc.Name = "xToReject";
            this.wjc.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // wje
            // 
            this.wje.BackColor = global::System.Drawing.Color.Transparent;
            this.wje.DataBindings.Add(new global::System.Windows.Forms.Binding("Checked", this.weu, "OntopBill", true));
            this.wje.Location = new global::System.Drawing.Point(492, 4);
            this.wje.Name = "loadedCheck";
            this.wje.Size = new global::System.Drawing.Size(172, 20);
            this.wje.TabIndex = 67;
            this.wje.TabStop = false;
            this.wje.Text = "_HeaderText22";
            this.wje.UseVisualStyleBackColor = false;
            // 
            // whg
            // 
            this.whg.BackColor = global::System.Drawing.SystemColors.Highlight;
            this.whg.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.whg.ForeColor = global::System.Drawing.SystemColors.HighlightText;
            this.whg.Location = new global::System.Drawing.Point(16, 8);
            this.whg.Name = "labelPacking";
            this.whg.Size = new global::System.Drawing.Size(95, 23);
            this.whg.TabIndex = 18;
            this.whg.Text = "_Accoun2No";
            this.whg.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // wit
            // 
            this.wit.BackColor = global::System.Drawing.SystemColors.ControlText;
            this.wit.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.wit.Font = new global::System.Drawing.Font("PSL New Roman", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.wit.ForeColor = global::System.Drawing.Color.Chartreuse;
            this.wit.Location = new global::System.Drawing.Point(301, 31);
            this.wit.Name = "tBox";
            this.wit.ReadOnly = true;
            this.wit.Size = new global::System.Drawing.Size(122, 26);
            this.wit.TabIndex = 60;
            this.wit.TabStop = false;
            this.wit.Text = "_Record0/0";
            this.wit.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.wit.WordWrap = false;
            // 
            // wfa
            // 
            this.wfa.BackColor = global::System.Drawing.Color.Transparent;
            // This check box and checkBox1 are disabled and share the CheckBox_CheckedChanged, CheckBox_Enter, CheckBox_KeyPress, CheckBox_Leave and CheckBox_MouseDown
            // handlers with wgs on line 1589. A change to those handlers affects all three.
            this.wfa.DataBindings.Add(new global::System.Windows.Forms.Binding("Checked", this.weu, "Inheritance", true));
            this.wfa.Enabled = false;
            this.wfa.Location = new global::System.Drawing.Point(492, 44);
            this.wfa.Name = "deletedCheck";
            this.wfa.Size = new global::System.Drawing.Size(172, 25);
            this.wfa.TabIndex = 0;
            this.wfa.TabStop = false;
            this.wfa.UseVisualStyleBackColor = false;
            this.wfa.CheckedChanged += new global::System.EventHandler(this.CheckBox_CheckedChanged);
            this.wfa.Enter += new global::System.EventHandler(this.CheckBox_Enter);
            this.wfa.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.CheckBox_KeyPress);
            this.wfa.Leave += new global::System.EventHandler(this.CheckBox_Leave);
            this.wfa.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.CheckBox_MouseDown);
            // 
            // wiu
            // 
            this.wiu.BackColor = global::System.Drawing.SystemColors.Window;
            this.wiu.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            // The item-count box is bound to Detail and is editable, unlike the read-only total
            // boxes next to it. cboSearch_SelectedIndexChanged runs only after the typed value passes validation.
            this.wiu.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.weu, "Detail", true));
            this.wiu.Location = new global::System.Drawing.Point(206, 31);
            this.wiu.Name = "numberOfItemsBox";
            this.wiu.Size = new global::System.Drawing.Size(95, 26);
            this.wiu.TabIndex = 59;
            this.wiu.TabStop = false;
            this.wiu.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.wiu.WordWrap = false;
            this.wiu.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.Field_KeyDown);
            this.wiu.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.EditField_KeyPress);
            this.wiu.Validated += new global::System.EventHandler(this.cboSearch_SelectedIndexChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.BackColor = global::System.Drawing.Color.Transparent;
            this.checkBox1.DataBindings.Add(new global::System.Windows.Forms.Binding("Checked", this.weu, "KeyedIn", true));
            this.checkBox1.Enabled = false;
            this.checkBox1.Location = new global::System.Drawing.Point(492, 24);
            this.checkBox1.Name = "syncCheck";
            this.checkBox1.Size = new global::System.Drawing.Size(163, 20);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.TabStop = false;
            this.checkBox1.UseVisualStyleBackColor = false;
            this.checkBox1.CheckedChanged += new global::System.EventHandler(this.CheckBox_CheckedChanged);
            this.checkBox1.Enter += new global::System.EventHandler(this.CheckBox_Enter);
            this.checkBox1.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.CheckBox_KeyPress);
            this.checkBox1.Leave += new global::System.EventHandler(this.CheckBox_Leave);
            this.checkBox1.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.CheckBox_MouseDown);
            // 
            // wiv
            // 
            this.wiv.BackColor = global::System.Drawing.SystemColors.Info;
            this.wiv.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.wiv.Location = new global::System.Drawing.Point(111, 31);
            this.wiv.Name = "sumAmountBox";
            this.wiv.ReadOnly = true;
            this.wiv.Size = new global::System.Drawing.Size(95, 26);
            this.wiv.TabIndex = 58;
            this.wiv.TabStop = false;
            this.wiv.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.wiv.WordWrap = false;
            // 
            // whh
            // 
            this.whh.BackColor = global::System.Drawing.SystemColors.Highlight;
            this.whh.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.whh.ForeColor = global::System.Drawing.SystemColors.HighlightText;
            this.whh.Location = new global::System.Drawing.Point(206, 8);
            this.whh.Name = "label16";
            this.whh.Size = new global::System.Drawing.Size(95, 23);
            this.whh.TabIndex = 17;
            this.whh.Text = "_DataPacking1";
            this.whh.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // wiw
            // 
            this.wiw.BackColor = global::System.Drawing.SystemColors.Info;
            this.wiw.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.wiw.Location = new global::System.Drawing.Point(16, 31);
            this.wiw.Name = "label22";
            this.wiw.ReadOnly = true;
            this.wiw.Size = new global::System.Drawing.Size(95, 26);
            this.wiw.TabIndex = 57;
            this.wiw.TabStop = false;
            this.wiw.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.wiw.WordWrap = false;
            // 
            // whf
            // 
            this.whf.BackColor = global::System.Drawing.SystemColors.Highlight;
            this.whf.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.whf.ForeColor = global::System.Drawing.SystemColors.HighlightText;
            this.whf.Location = new global::System.Drawing.Point(111, 8);
            this.whf.Name = "label20";
            this.whf.Size = new global::System.Drawing.Size(95, 23);
            this.whf.TabIndex = 19;
            this.whf.Text = "_Accoun2No";
            this.whf.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // whe
            // 
            this.whe.BackColor = global::System.Drawing.SystemColors.Highlight;
            this.whe.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.whe.ForeColor = global::System.Drawing.SystemColors.HighlightText;
            this.whe.Location = new global::System.Drawing.Point(301, 8);
            this.whe.Name = "label17";
            this.whe.Size = new global::System.Drawing.Size(122, 23);
            this.whe.TabIndex = 20;
            this.whe.Text = "_Total amount";
            this.whe.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // wej
            // 
            this.wej.BackColor = global::System.Drawing.SystemColors.ControlLightLight;
            this.wej.Controls.Add(this.wgl);
            this.wej.Controls.Add(this.wfw);
            this.wej.Controls.Add(this.groupBox4);
            this.wej.Controls.Add(this.wfb);
            this.wej.Controls.Add(this.groupBox2);
            this.wej.Location = new global::System.Drawing.Point(4, 25);
            this.wej.Name = "xetc";
            this.wej.Size = new global::System.Drawing.Size(693, 415);
            this.wej.TabIndex = 1;
            this.wej.Text = "xOthers";
            // The second page runs tabMain_Paint whenever it repaints, so anything done there repeats on
            // every paint.
            this.wej.Paint += new global::System.Windows.Forms.PaintEventHandler(this.tabMain_Paint);
            // 
            // wgl
            // 
            this.wgl.BackColor = global::System.Drawing.Color.Transparent;
            this.wgl.Font = new global::System.Drawing.Font("PSL New Roman", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.wgl.Location = new global::System.Drawing.Point(18, 358);
            this.wgl.Name = "labelRemark2";
            this.wgl.Size = new global::System.Drawing.Size(151, 20);
            this.wgl.TabIndex = 13;
            this.wgl.Text = "_ColumnName13";
            this.wgl.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wfw
            // 
            this.wfw.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.weu, "Advertise", true));
            this.wfw.Font = new global::System.Drawing.Font("PSL New Roman", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.wfw.Location = new global::System.Drawing.Point(176, 359);
            this.wfw.Multiline = true;
            this.wfw.Name = "remark2Edit";
            this.wfw.Size = new global::System.Drawing.Size(194, 50);
            this.wfw.TabIndex = 9;
            this.wfw.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.Field_KeyDown);
            this.wfw.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.EditField_KeyPress);
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = global::System.Drawing.Color.WhiteSmoke;
            this.groupBox4.Controls.Add(this.wjf);
            this.groupBox4.Controls.Add(this.wjg);
            this.groupBox4.Controls.Add(this.wjh);
            this.groupBox4.Controls.Add(this.wji);
            this.groupBox4.Controls.Add(this.wgk);
            this.groupBox4.Controls.Add(this.wgj);
            this.groupBox4.Controls.Add(this.wgi);
            this.groupBox4.Controls.Add(this.wgh);
            this.groupBox4.Controls.Add(this.wfv);
            this.groupBox4.Controls.Add(this.wfu);
            this.groupBox4.Controls.Add(this.wft);
            this.groupBox4.Controls.Add(this.wfs);
            this.groupBox4.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
            this.groupBox4.Font = new global::System.Drawing.Font("PSL New Roman", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.groupBox4.Location = new global::System.Drawing.Point(380, 204);
            this.groupBox4.Name = "optionBox";
            this.groupBox4.Size = new global::System.Drawing.Size(295, 205);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "_GroupBox8";
            // 
            // wjf
            // 
            this.wjf.Format = global::System.Windows.Forms.DateTimePickerFormat.Short;
            this.wjf.Location = new global::System.Drawing.Point(141, 166);
            this.wjf.Name = "creditPeriodEdit";
            this.wjf.Size = new global::System.Drawing.Size(128, 26);
            this.wjf.TabIndex = 37;
            this.wjf.Value = new DateTime(2006, 4, 27, 0, 0, 0, 0);
            this.wjf.DropDown += new global::System.EventHandler(this.pGenEdit);
            this.wjf.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.DatePicker_KeyDown);
            this.wjf.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.EditField3_KeyPress);
            this.wjf.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.Combo_MouseDown);
            // 
            // wjg
            // 
            this.wjg.Font = new global::System.Drawing.Font("PSL New Roman", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.wjg.Location = new global::System.Drawing.Point(12, 168);
            this.wjg.Name = "label10";
            this.wjg.Size = new global::System.Drawing.Size(123, 20);
            this.wjg.TabIndex = 38;
            this.wjg.Text = "_OLEParseError";
            this.wjg.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wjh
            // 
            this.wjh.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.weu, "CreditDays", true));
            this.wjh.Location = new global::System.Drawing.Point(141, 137);
            this.wjh.Name = "creditDaysEdit";
            this.wjh.Size = new global::System.Drawing.Size(128, 26);
            this.wjh.TabIndex = 35;
            this.wjh.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.Field_KeyDown);
            this.wjh.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.EditField_KeyPress);
            // 
            // wji
            // 
            this.wji.Font = new global::System.Drawing.Font("PSL New Roman", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.wji.Location = new global::System.Drawing.Point(12, 139);
            this.wji.Name = "label37";
            this.wji.Size = new global::System.Drawing.Size(123, 20);
            this.wji.TabIndex = 36;
            this.wji.Text = "_OLEParseError";
            this.wji.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wgk
            // 
            this.wgk.Font = new global::System.Drawing.Font("PSL New Roman", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.wgk.Location = new global::System.Drawing.Point(12, 109);
            this.wgk.Name = "labelBankey1";
            this.wgk.Size = new global::System.Drawing.Size(123, 20);
            this.wgk.TabIndex = 15;
            this.wgk.Text = "_ColumnName6";
            this.wgk.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wgj
            // 
            this.wgj.Font = new global::System.Drawing.Font("PSL New Roman", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.wgj.Location = new global::System.Drawing.Point(12, 79);
            this.wgj.Name = "label14";
            this.wgj.Size = new global::System.Drawing.Size(123, 20);
            this.wgj.TabIndex = 14;
            this.wgj.Text = "_ColumnName5";
            this.wgj.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wgi
            // 
            this.wgi.Font = new global::System.Drawing.Font("PSL New Roman", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.wgi.Location = new global::System.Drawing.Point(12, 50);
            this.wgi.Name = "label13";
            this.wgi.Size = new global::System.Drawing.Size(123, 20);
            this.wgi.TabIndex = 13;
            this.wgi.Text = "_ColumnName4";
            this.wgi.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wgh
            // 
            this.wgh.Font = new global::System.Drawing.Font("PSL New Roman", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.wgh.Location = new global::System.Drawing.Point(12, 22);
            this.wgh.Name = "label9";
            this.wgh.Size = new global::System.Drawing.Size(123, 20);
            this.wgh.TabIndex = 12;
            this.wgh.Text = "_ColumnName3";
            this.wgh.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wfv
            // 
            this.wfv.DataBindings.Add(new global::System.Windows.Forms.Binding("SelectedValue", this.weu, "Department4", true));
            this.wfv.DisplayMember = "ObjectName";
            this.wfv.DropDownWidth = 250;
            this.wfv.ItemHeight = 18;
            this.wfv.Location = new global::System.Drawing.Point(141, 108);
            this.wfv.Name = "dept4Combo";
            this.wfv.Size = new global::System.Drawing.Size(128, 26);
            this.wfv.TabIndex = 3;
            this.wfv.ValueMember = "Department4";
            this.wfv.SelectedIndexChanged += new global::System.EventHandler(this.OtherCombo_SelectedIndexChanged);
            this.wfv.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.OtherCombo_KeyDown);
            this.wfv.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.EditField3_KeyPress);
            this.wfv.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.OtherCombo_MouseDown);
            // 
            // wfu
            // 
            this.wfu.DataBindings.Add(new global::System.Windows.Forms.Binding("SelectedValue", this.weu, "Department3", true));
            this.wfu.DisplayMember = "ObjectName";
            this.wfu.DropDownWidth = 250;
            this.wfu.ItemHeight = 18;
            this.wfu.Location = new global::System.Drawing.Point(141, 79);
            this.wfu.Name = "dept3Combo";
            this.wfu.Size = new global::System.Drawing.Size(128, 26);
            this.wfu.TabIndex = 2;
            this.wfu.ValueMember = "Department3";
            this.wfu.SelectedIndexChanged += new global::System.EventHandler(this.OtherCombo_SelectedIndexChanged);
            this.wfu.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.OtherCombo_KeyDown);
            this.wfu.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.EditField3_KeyPress);
            this.wfu.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.OtherCombo_MouseDown);
            // 
            // wft
            // 
            this.wft.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.weu, "Detail2", true));
            this.wft.Location = new global::System.Drawing.Point(141, 50);
            this.wft.Name = "detail2Edit";
            this.wft.Size = new global::System.Drawing.Size(128, 26);
            this.wft.TabIndex = 1;
            this.wft.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.wft.TextChanged += new global::System.EventHandler(this.CheckText);
            this.wft.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.Field_KeyDown);
            this.wft.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.EditField_KeyPress);
            this.wft.Validated += new global::System.EventHandler(this.DecimalTextBox_Leave);
            // 
            // wfs
            // 
            this.wfs.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.weu, "Note", true));
            this.wfs.Location = new global::System.Drawing.Point(141, 21);
            this.wfs.Name = "remark1Edit";
            this.wfs.Size = new global::System.Drawing.Size(128, 26);
            this.wfs.TabIndex = 0;
            this.wfs.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.wfs.TextChanged += new global::System.EventHandler(this.CheckText);
            this.wfs.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.Field_KeyDown);
            this.wfs.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.EditField_KeyPress);
            this.wfs.Validated += new global::System.EventHandler(this.DecimalTextBox_Leave);
            // 
            // wfb
            // 
            this.wfb.BackColor = global::System.Drawing.Color.WhiteSmoke;
            this.wfb.Controls.Add(this.wfr);
            this.wfb.Controls.Add(this.wfq);
            this.wfb.Controls.Add(this.wfp);
            this.wfb.Controls.Add(this.wfo);
            this.wfb.Controls.Add(this.wfn);
            this.wfb.Controls.Add(this.wfm);
            this.wfb.Controls.Add(this.wfl);
            this.wfb.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
            this.wfb.Location = new global::System.Drawing.Point(380, 4);
            this.wfb.Name = "contactBox";
            this.wfb.Size = new global::System.Drawing.Size(295, 196);
            this.wfb.TabIndex = 1;
            this.wfb.TabStop = false;
            this.wfb.Text = "_GroupBoxContact";
            // 
            // wfr
            // 
            this.wfr.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.weu, "Contact5", true));
            this.wfr.Enabled = false;
            this.wfr.Location = new global::System.Drawing.Point(16, 156);
            this.wfr.Name = "phone4Edit";
            this.wfr.Size = new global::System.Drawing.Size(275, 26);
            this.wfr.TabIndex = 6;
            this.wfr.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.Field_KeyDown);
            this.wfr.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.EditField_KeyPress);
            // 
            // wfq
            // 
            this.wfq.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.weu, "Contact4", true));
            this.wfq.Enabled = false;
            this.wfq.Location = new global::System.Drawing.Point(182, 130);
            this.wfq.Name = "fax1Edit";
            this.wfq.Size = new global::System.Drawing.Size(109, 26);
            this.wfq.TabIndex = 5;
            this.wfq.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.Field_KeyDown);
            this.wfq.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.EditField_KeyPress);
            // 
            // wfp
            // 
            this.wfp.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.weu, "Contact3", true));
            this.wfp.Enabled = false;
            this.wfp.Location = new global::System.Drawing.Point(16, 130);
            this.wfp.Name = "phone3Edit";
            this.wfp.Size = new global::System.Drawing.Size(166, 26);
            this.wfp.TabIndex = 4;
            this.wfp.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.Field_KeyDown);
            this.wfp.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.EditField_KeyPress);
            // 
            // wfo
            // 
            this.wfo.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.weu, "Contact2", true));
            this.wfo.Enabled = false;
            this.wfo.Location = new global::System.Drawing.Point(16, 104);
            this.wfo.Name = "fax3Edit";
            this.wfo.Size = new global::System.Drawing.Size(275, 26);
            this.wfo.TabIndex = 3;
            this.wfo.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.Field_KeyDown);
            this.wfo.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.EditField_KeyPress);
            // 
            // wfn
            // 
            this.wfn.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.weu, "Contact1", true));
            this.wfn.Enabled = false;
            this.wfn.Location = new global::System.Drawing.Point(16, 78);
            this.wfn.Name = "fax1_Edit";
            this.wfn.Size = new global::System.Drawing.Size(275, 26);
            this.wfn.TabIndex = 2;
            this.wfn.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.Field_KeyDown);
            this.wfn.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.EditField_KeyPress);
            // 
            // wfm
            // 
            this.wfm.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.weu, "SuppLevel", true));
            this.wfm.Enabled = false;
            this.wfm.Location = new global::System.Drawing.Point(16, 52);
            this.wfm.Name = "conNameEdit";
            this.wfm.Size = new global::System.Drawing.Size(275, 26);
            this.wfm.TabIndex = 1;
            this.wfm.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.Field_KeyDown);
            this.wfm.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.EditField_KeyPress);
            // 
            // wfl
            // 
            this.wfl.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.weu, "Contact", true));
            this.wfl.Enabled = false;
            this.wfl.Location = new global::System.Drawing.Point(16, 26);
            this.wfl.Name = "sexAddEdit";
            this.wfl.Size = new global::System.Drawing.Size(275, 26);
            this.wfl.TabIndex = 0;
            this.wfl.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.Field_KeyDown);
            this.wfl.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.EditField_KeyPress);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = global::System.Drawing.Color.WhiteSmoke;
            this.groupBox2.Controls.Add(this.wjj);
            this.groupBox2.Controls.Add(this.wgs);
            this.groupBox2.Controls.Add(this.wgr);
            this.groupBox2.Controls.Add(this.wgq);
            this.groupBox2.Controls.Add(this.wgg);
            this.groupBox2.Controls.Add(this.wgf);
            this.groupBox2.Controls.Add(this.wge);
            this.groupBox2.Controls.Add(this.wgd);
            this.groupBox2.Controls.Add(this.wgc);
            this.groupBox2.Controls.Add(this.wgb);
            this.groupBox2.Controls.Add(this.wga);
            this.groupBox2.Controls.Add(this.wfz);
            this.groupBox2.Controls.Add(this.wfy);
            this.groupBox2.Controls.Add(this.wfx);
            this.groupBox2.Controls.Add(this.wfk);
            this.groupBox2.Controls.Add(this.wfj);
            this.groupBox2.Controls.Add(this.wgt);
            this.groupBox2.Controls.Add(this.wfi);
            this.groupBox2.Controls.Add(this.wfh);
            this.groupBox2.Controls.Add(this.wfg);
            this.groupBox2.Controls.Add(this.wff);
            this.groupBox2.Controls.Add(this.wfe);
            this.groupBox2.Controls.Add(this.wfd);
            this.groupBox2.Controls.Add(this.wfc);
            this.groupBox2.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
            this.groupBox2.Location = new global::System.Drawing.Point(21, 4);
            this.groupBox2.Name = "generalBox";
            this.groupBox2.Size = new global::System.Drawing.Size(354, 352);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "_GroupBox1";
            // 
            // wjj
            // 
            this.wjj.DataBindings.Add(new global::System.Windows.Forms.Binding("SelectedValue", this.weu, "DepartmentID", true));
            this.wjj.DisplayMember = "ObjectName";
            this.wjj.DropDownWidth = 300;
            this.wjj.Location = new global::System.Drawing.Point(155, 320);
            this.wjj.Name = "departmentCombo";
            this.wjj.Size = new global::System.Drawing.Size(130, 26);
            this.wjj.TabIndex = 22;
            this.wjj.ValueMember = "Department1";
            this.wjj.SelectedIndexChanged += new global::System.EventHandler(this.pGenNew);
            this.wjj.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.OtherCombo_KeyDown);
            this.wjj.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.EditField3_KeyPress);
            this.wjj.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.OtherCombo_MouseDown);
            // 
            // wgs
            // 
            this.wgs.DataBindings.Add(new global::System.Windows.Forms.Binding("Checked", this.weu, "IncType", true));
            this.wgs.Font = new global::System.Drawing.Font("PSL New Roman", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.wgs.Location = new global::System.Drawing.Point(225, 173);
            this.wgs.Name = "labelTitle";
            this.wgs.Size = new global::System.Drawing.Size(126, 20);
            this.wgs.TabIndex = 0;
            this.wgs.TabStop = false;
            this.wgs.Text = "_GSTRegisNo";
            this.wgs.CheckedChanged += new global::System.EventHandler(this.CheckBox_CheckedChanged);
            this.wgs.Enter += new global::System.EventHandler(this.CheckBox_Enter);
            this.wgs.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.CheckBox_KeyPress);
            this.wgs.Leave += new global::System.EventHandler(this.CheckBox_Leave);
            this.wgs.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.CheckBox_MouseDown);
            // 
            // wgr
            // 
            this.wgr.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.weu, "DiscGroup", true));
            this.wgr.Location = new global::System.Drawing.Point(287, 320);
            this.wgr.Name = "iGBQty";
            this.wgr.ReadOnly = true;
            this.wgr.Size = new global::System.Drawing.Size(62, 26);
            this.wgr.TabIndex = 0;
            this.wgr.TabStop = false;
            this.wgr.Text = "99999999";
            this.wgr.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.wgr.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.Field_KeyDown);
            this.wgr.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.TextControlKeyPress);
            this.wgr.Validated += new global::System.EventHandler(this.CheckCurrency);
            // 
            // wgq
            // 
            this.wgq.Font = new global::System.Drawing.Font("PSL New Roman", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.wgq.Location = new global::System.Drawing.Point(12, 319);
            this.wgq.Name = "labelDepartment";
            this.wgq.Size = new global::System.Drawing.Size(136, 20);
            this.wgq.TabIndex = 21;
            this.wgq.Text = "_Department";
            this.wgq.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wgg
            // 
            this.wgg.Font = new global::System.Drawing.Font("PSL New Roman", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.wgg.Location = new global::System.Drawing.Point(12, 288);
            this.wgg.Name = "labelCreditLimit";
            this.wgg.Size = new global::System.Drawing.Size(136, 20);
            this.wgg.TabIndex = 19;
            this.wgg.Text = "_OLEParseError";
            this.wgg.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wgf
            // 
            this.wgf.Font = new global::System.Drawing.Font("PSL New Roman", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.wgf.Location = new global::System.Drawing.Point(12, 258);
            this.wgf.Name = "labelMemberType";
            this.wgf.Size = new global::System.Drawing.Size(136, 20);
            this.wgf.TabIndex = 18;
            this.wgf.Text = "_OLEParseError";
            this.wgf.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wge
            // 
            this.wge.Font = new global::System.Drawing.Font("PSL New Roman", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.wge.Location = new global::System.Drawing.Point(12, 230);
            this.wge.Name = "labelGroupLevel";
            this.wge.Size = new global::System.Drawing.Size(136, 20);
            this.wge.TabIndex = 17;
            this.wge.Text = "_OLEParseError";
            this.wge.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wgd
            // 
            this.wgd.Font = new global::System.Drawing.Font("PSL New Roman", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.wgd.Location = new global::System.Drawing.Point(12, 199);
            this.wgd.Name = "labelCity";
            this.wgd.Size = new global::System.Drawing.Size(136, 20);
            this.wgd.TabIndex = 16;
            this.wgd.Text = "_OLEParseError";
            this.wgd.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wgc
            // 
            this.wgc.Font = new global::System.Drawing.Font("PSL New Roman", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.wgc.Location = new global::System.Drawing.Point(12, 169);
            this.wgc.Name = "label7";
            this.wgc.Size = new global::System.Drawing.Size(136, 20);
            this.wgc.TabIndex = 15;
            this.wgc.Text = "_ColumnName12";
            this.wgc.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wgb
            // 
            this.wgb.Font = new global::System.Drawing.Font("PSL New Roman", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.wgb.Location = new global::System.Drawing.Point(12, 139);
            this.wgb.Name = "label38";
            this.wgb.Size = new global::System.Drawing.Size(136, 20);
            this.wgb.TabIndex = 14;
            this.wgb.Text = "_OLEParseError";
            this.wgb.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wga
            // 
            this.wga.Font = new global::System.Drawing.Font("PSL New Roman", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.wga.Location = new global::System.Drawing.Point(12, 108);
            this.wga.Name = "labelDueDate";
            this.wga.Size = new global::System.Drawing.Size(136, 20);
            this.wga.TabIndex = 13;
            this.wga.Text = "_OLEParseError";
            this.wga.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wfz
            // 
            this.wfz.Font = new global::System.Drawing.Font("PSL New Roman", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.wfz.Location = new global::System.Drawing.Point(12, 78);
            this.wfz.Name = "labelIncludeType";
            this.wfz.Size = new global::System.Drawing.Size(136, 20);
            this.wfz.TabIndex = 12;
            this.wfz.Text = "_OLEParseError";
            this.wfz.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wfy
            // 
            this.wfy.Font = new global::System.Drawing.Font("PSL New Roman", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.wfy.Location = new global::System.Drawing.Point(12, 49);
            this.wfy.Name = "label30";
            this.wfy.Size = new global::System.Drawing.Size(136, 20);
            this.wfy.TabIndex = 11;
            this.wfy.Text = "_ColumnName1";
            this.wfy.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wfx
            // 
            this.wfx.Font = new global::System.Drawing.Font("PSL New Roman", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.wfx.Location = new global::System.Drawing.Point(12, 21);
            this.wfx.Name = "labelAssistant";
            this.wfx.Size = new global::System.Drawing.Size(136, 20);
            this.wfx.TabIndex = 10;
            this.wfx.Text = "_OLEParseError";
            this.wfx.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wfk
            // 
            this.wfk.DataBindings.Add(new global::System.Windows.Forms.Binding("SelectedValue", this.weu, "CityID", true));
            this.wfk.DisplayMember = "ObjectName";
            this.wfk.DropDownWidth = 300;
            this.wfk.Location = new global::System.Drawing.Point(155, 290);
            this.wfk.Name = "cityCombo";
            this.wfk.Size = new global::System.Drawing.Size(130, 26);
            this.wfk.TabIndex = 7;
            this.wfk.ValueMember = "CityID";
            this.wfk.SelectedIndexChanged += new global::System.EventHandler(this.OtherCombo_SelectedIndexChanged);
            this.wfk.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.OtherCombo_KeyDown);
            this.wfk.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.EditField3_KeyPress);
            this.wfk.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.OtherCombo_MouseDown);
            // 
            // wfj
            // 
            this.wfj.DataBindings.Add(new global::System.Windows.Forms.Binding("SelectedValue", this.weu, "Department2", true));
            this.wfj.DisplayMember = "ObjectName";
            this.wfj.DropDownWidth = 300;
            this.wfj.Location = new global::System.Drawing.Point(155, 260);
            this.wfj.Name = "mTypeCombo";
            this.wfj.Size = new global::System.Drawing.Size(130, 26);
            this.wfj.TabIndex = 6;
            this.wfj.ValueMember = "Department2";
            this.wfj.SelectedIndexChanged += new global::System.EventHandler(this.OtherCombo_SelectedIndexChanged);
            this.wfj.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.OtherCombo_KeyDown);
            this.wfj.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.EditField3_KeyPress);
            this.wfj.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.OtherCombo_MouseDown);
            // 
            // wgt
            // 
            this.wgt.DataBindings.Add(new global::System.Windows.Forms.Binding("SelectedValue", this.weu, "AreaID", true));
            this.wgt.DisplayMember = "ObjectName";
            this.wgt.DropDownWidth = 300;
            this.wgt.Font = new global::System.Drawing.Font("PSL New Roman", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.wgt.ItemHeight = 18;
            this.wgt.Location = new global::System.Drawing.Point(155, 230);
            this.wgt.Name = "levelCombo";
            this.wgt.Size = new global::System.Drawing.Size(130, 26);
            this.wgt.TabIndex = 5;
            this.wgt.ValueMember = "AreaID";
            this.wgt.SelectedIndexChanged += new global::System.EventHandler(this.OtherCombo_SelectedIndexChanged);
            this.wgt.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.OtherCombo_KeyDown);
            this.wgt.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.EditField3_KeyPress);
            this.wgt.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.OtherCombo_MouseDown);
            // 
            // wfi
            // 
            this.wfi.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.weu, "DiscGroupPercent", true));
            this.wfi.Location = new global::System.Drawing.Point(155, 201);
            this.wfi.Name = "city2Edit";
            this.wfi.ReadOnly = true;
            this.wfi.Size = new global::System.Drawing.Size(130, 26);
            this.wfi.TabIndex = 6;
            this.wfi.TabStop = false;
            this.wfi.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.wfi.TextChanged += new global::System.EventHandler(this.CheckText);
            // 
            // wfh
            // 
            this.wfh.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.weu, "IncValue", true));
            this.wfh.Location = new global::System.Drawing.Point(155, 170);
            this.wfh.Name = "iGSTEdit";
            this.wfh.Size = new global::System.Drawing.Size(63, 26);
            this.wfh.TabIndex = 4;
            this.wfh.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.wfh.TextChanged += new global::System.EventHandler(this.CheckText);
            this.wfh.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.Field_KeyDown);
            this.wfh.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.EditField_KeyPress);
            this.wfh.Validated += new global::System.EventHandler(this.DecimalTextBox_Leave);
            // 
            // wfg
            // 
            this.wfg.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.weu, "CreditAmount", true));
            this.wfg.Location = new global::System.Drawing.Point(155, 140);
            this.wfg.Name = "creditLimitEdit";
            this.wfg.Size = new global::System.Drawing.Size(130, 26);
            this.wfg.TabIndex = 3;
            this.wfg.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            // Credit amount, ship address and the vendor key box run IntegerTextBox_Leave on TextChanged, while
            // most other fields run CheckText. Moving a field between the two groups changes what runs
            // on each keystroke.
            this.wfg.TextChanged += new global::System.EventHandler(this.IntegerTextBox_Leave);
            this.wfg.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.Field_KeyDown);
            this.wfg.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.EditField_KeyPress);
            // 
            // wff
            // 
            this.wff.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.weu, "Total", true));
            this.wff.Location = new global::System.Drawing.Point(155, 110);
            this.wff.Name = "dueDateEdit";
            this.wff.Size = new global::System.Drawing.Size(130, 26);
            this.wff.TabIndex = 2;
            this.wff.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.wff.TextChanged += new global::System.EventHandler(this.CheckText);
            this.wff.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.Field_KeyDown);
            this.wff.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.EditField_KeyPress);
            this.wff.Validated += new global::System.EventHandler(this.DecimalTextBox_Leave);
            // 
            // wfe
            // 
            this.wfe.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.weu, "ShipAddr", true));
            this.wfe.Location = new global::System.Drawing.Point(155, 80);
            this.wfe.Name = "incTypeEdit";
            this.wfe.Size = new global::System.Drawing.Size(130, 26);
            this.wfe.TabIndex = 1;
            this.wfe.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.wfe.TextChanged += new global::System.EventHandler(this.IntegerTextBox_Leave);
            this.wfe.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.Field_KeyDown);
            this.wfe.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.EditField_KeyPress);
            // 
            // wfd
            // 
            this.wfd.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.weu, "PropID", true));
            this.wfd.Location = new global::System.Drawing.Point(155, 50);
            this.wfd.Name = "numberEdit";
            this.wfd.Size = new global::System.Drawing.Size(184, 26);
            this.wfd.TabIndex = 0;
            this.wfd.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.Field_KeyDown);
            this.wfd.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.EditField_KeyPress);
            // 
            // wfc
            // 
            this.wfc.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.wev, "Ship", true));
            this.wfc.Location = new global::System.Drawing.Point(155, 22);
            this.wfc.Name = "sequenceNoEdit";
            this.wfc.ReadOnly = true;
            this.wfc.Size = new global::System.Drawing.Size(130, 26);
            this.wfc.TabIndex = 0;
            this.wfc.TabStop = false;
            this.wfc.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.wfc.TextChanged += new global::System.EventHandler(this.IntegerTextBox_Leave);
            // 
            // dvSerial
            // 
            this.dvSerial.AllowNew = false;
            this.dvSerial.Table = this.dsItem.InventorySerial;
            // 
            // wet
            // 
            this.wet.AllowDelete = false;
            this.wet.AllowEdit = false;
            this.wet.AllowNew = false;
            this.wet.Sort = "Code";
            this.wet.Table = this.dsItem.Inventory;
            // 
            // wew
            // 
            this.wew.AllowDelete = false;
            this.wew.AllowEdit = false;
            this.wew.AllowNew = false;
            this.wew.RowFilter = "DataCondition='New'";
            this.wew.Sort = "PropID";
            this.wew.Table = this.wes.MiscTable;
            // 
            // wex
            // 
            this.wex.AllowDelete = false;
            this.wex.AllowEdit = false;
            this.wex.AllowNew = false;
            this.wex.RowFilter = "DataCondition='New'";
            this.wex.Sort = "PropID";
            this.wex.Table = this.wes.MiscTable;
            // 
            // wez
            // 
            this.wez.AllowDelete = false;
            this.wez.AllowEdit = false;
            this.wez.AllowNew = false;
            this.wez.Sort = "PropID";
            this.wez.Table = this.wes.TaxTable;
            // 
            // wgo
            // 
            this.wgo.Table = this.dsItem.POReport;
            // 
            // wiz
            // 
            this.wiz.Table = this.dsItem.Purchase;
            // 
            // wjk
            // 
            this.wjk.ErrorImage = null;
            this.wjk.Image = ((global::System.Drawing.Image)(resources.GetObject("tbClose.Image")));
            this.wjk.Location = new global::System.Drawing.Point(667, 9);
            this.wjk.MaximumSize = new global::System.Drawing.Size(26, 26);
            this.wjk.Name = "tbClose";
            this.wjk.Size = new global::System.Drawing.Size(26, 26);
            this.wjk.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.wjk.TabIndex = 72;
            this.wjk.TabStop = false;
            this.wjk.Visible = false;
            // 
            // FrmPurchaseOrderRG2
            // 
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = global::System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new global::System.Drawing.Size(701, 444);
            this.Controls.Add(this.tabControl);
            this.DoubleBuffered = true;
            this.Font = new global::System.Drawing.Font("PSL New Roman", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.weg.SetHelpKeyword(this, "frmcrSupplier.htm");
            this.weg.SetHelpNavigator(this, global::System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "xPurchase";
            this.weg.SetShowHelp(this, true);
            this.Tag = "";
            this.Text = "xTransaction Entry";
            // Activated and Enter both run FormActivated, so the handler can run twice when the MDI child
            // gets focus. It must tolerate being called again.
            this.Activated += new global::System.EventHandler(this.FormActivated);
            this.Closing += new global::System.ComponentModel.CancelEventHandler(this.OnClose);
            // Load runs before Shown, so FrmPurchaseOrderRG2_Load sees the form before it is visible, and FrmPurchaseOrderEntryRG_Load runs
            // after the first display.
            this.Load += new global::System.EventHandler(this.FrmPurchaseOrderRG2_Load);
            this.Shown += new global::System.EventHandler(this.FrmPurchaseOrderEntryRG_Load);
            this.ResizeEnd += new global::System.EventHandler(this.pTabShow);
            this.BackColorChanged += new global::System.EventHandler(this.ToolBarClick);
            this.Enter += new global::System.EventHandler(this.FormActivated);
            this.Move += new global::System.EventHandler(this.pGridFind);
            ((global::System.ComponentModel.ISupportInitialize)(this.dvItems)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dsItem)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.wei.ResumeLayout(false);
            this.wek.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.wja)).EndInit();
            this.wja.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.weu)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.wev)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.wes)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.whi)).EndInit();
            this.whi.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gvMain)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.whv)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.wiy)).EndInit();
            this.wia.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.wib)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.wic)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.wii)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.wiq)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.wis)).EndInit();
            this.wej.ResumeLayout(false);
            this.wej.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.wfb.ResumeLayout(false);
            this.wfb.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.dvSerial)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.wet)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.wew)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.wex)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.wez)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.wgo)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.wiz)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.wjk)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
