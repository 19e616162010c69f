namespace LorveNia
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Container;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraTab;
    using DataGridNetPlus.ColumnStyles;


    public partial class FrmSalesOrder : MDIForm
    {
        private void zej()
        {
            this.zea = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSalesOrder));
            this.yww = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ywx = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ywy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ywz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcInventory = new DevExpress.XtraGrid.GridControl();
            this.yvx = new System.Data.DataView();
            this.ytx = new LorveNia.dsInventory();
            this.yxa = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.yxb = new DevExpress.XtraGrid.Columns.GridColumn();
            this.yxc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.yxd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.yxe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.yxf = new DevExpress.XtraGrid.Columns.GridColumn();
            this.yxg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.yxh = new DevExpress.XtraGrid.Columns.GridColumn();
            this.yxi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.yxj = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rlLookUp1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.yxl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rlLookUp2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.yxn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rlLookUp3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.ypu = new System.Data.DataView();
            this.yth = new System.Windows.Forms.HelpProvider();
            this.yti = new System.Windows.Forms.TabControl();
            this.ytj = new System.Windows.Forms.TabPage();
            this.ytl = new LorveNia.AccPanel();
            this.splitContainerControl4 = new DevExpress.XtraEditors.SplitContainerControl();
            this.zdx = new System.Windows.Forms.Label();
            this.zdy = new System.Windows.Forms.TextBox();
            this.ytt = new System.Data.DataView();
            this.zdb = new LorveNia.ButtonEdit();
            this.zaf = new System.Windows.Forms.ContextMenuStrip(this.zea);
            this.zag = new System.Windows.Forms.ToolStripMenuItem();
            this.zda = new System.Windows.Forms.ToolStripMenuItem();
            this.zdu = new System.Windows.Forms.ToolStripMenuItem();
            this.ytm = new System.Windows.Forms.Label();
            this.zbr = new System.Windows.Forms.DateTimePicker();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.yzv = new LorveNia.bk();
            this.ytu = new System.Data.DataView();
            this.ytr = new LorveNia.dsCommon();
            this.ytz = new System.Windows.Forms.CheckBox();
            this.dtpSODate = new System.Windows.Forms.DateTimePicker();
            this.btnNewBuyer = new System.Windows.Forms.Button();
            this.ytq = new System.Windows.Forms.Label();
            this.btnTax = new System.Windows.Forms.Button();
            this.dtpSODeliveryDate = new System.Windows.Forms.DateTimePicker();
            this.ytn = new System.Windows.Forms.Label();
            this.ytp = new System.Windows.Forms.Label();
            this.ywb = new System.Windows.Forms.Label();
            this.ywa = new System.Windows.Forms.ListBox();
            this.yto = new System.Windows.Forms.Label();
            this.zcv = new DevExpress.XtraEditors.SplitContainerControl();
            this.yxz = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.yya = new DevExpress.XtraGrid.GridControl();
            this.zcw = new System.Windows.Forms.ContextMenuStrip(this.zea);
            this.zcx = new System.Windows.Forms.ToolStripMenuItem();
            this.zdc = new System.Windows.Forms.ToolStripMenuItem();
            this.yyb = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.yyc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridLookUpEdit1 = new LorveNia.RepositoryItemCustomGridLookUpEdit();
            this.yxq = new System.Data.DataView();
            this.zdo = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.zdp = new LorveNia.CustomGridView();
            this.zdq = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zdr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zds = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zdt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.yyd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.yye = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.yyf = new DevExpress.XtraGrid.Columns.GridColumn();
            this.yzw = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.yyg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.yzx = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.yyh = new DevExpress.XtraGrid.Columns.GridColumn();
            this.yzy = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.yyi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.yyj = new DevExpress.XtraGrid.Columns.GridColumn();
            this.yzz = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.yyk = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zaa = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.yyl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.yym = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.yyn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.yyo = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.yyp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.yyq = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.yyr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.yys = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.yyt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.yyu = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.zco = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zcp = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.zcy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zdf = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zdi = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.yyv = new DevExpress.XtraTab.XtraTabPage();
            this.yyw = new DevExpress.XtraGrid.GridControl();
            this.yyx = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.yyy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.yyz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zab = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.yza = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zac = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.yzb = new DevExpress.XtraGrid.Columns.GridColumn();
            this.yzc = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.yzd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.yze = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.yzf = new DevExpress.XtraGrid.Columns.GridColumn();
            this.yzg = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.yzh = new DevExpress.XtraGrid.Columns.GridColumn();
            this.yzi = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.yzj = new DevExpress.XtraGrid.Columns.GridColumn();
            this.yzk = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.yzl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TextQuantityBac = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.yzm = new DevExpress.XtraGrid.Columns.GridColumn();
            this.yzn = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.yzo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.yzp = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.yzq = new DevExpress.XtraGrid.Columns.GridColumn();
            this.yzr = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.yzs = new DevExpress.XtraGrid.Columns.GridColumn();
            this.yzt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.yzu = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.zcz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zdg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zdj = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.zdk = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zdl = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.yxx = new System.Windows.Forms.Label();
            this.tbNettAmt = new System.Windows.Forms.TextBox();
            this.yvo = new System.Windows.Forms.CheckBox();
            this.zbq = new System.Windows.Forms.ComboBox();
            this.cbPayMode = new System.Windows.Forms.ComboBox();
            this.tbNetAmt = new System.Windows.Forms.TextBox();
            this.yxy = new System.Windows.Forms.Label();
            this.tbDiscAmt = new System.Windows.Forms.TextBox();
            this.yxw = new System.Windows.Forms.Label();
            this.tbTaxAmt = new System.Windows.Forms.TextBox();
            this.yxv = new System.Windows.Forms.Label();
            this.tbSubTotal = new System.Windows.Forms.TextBox();
            this.ywc = new LorveNia.AccPanel();
            this.ywk = new System.Windows.Forms.Button();
            this.ywd = new DataGridNetPlus.DataGridNetPlus();
            this.ywe = new System.Data.DataView();
            this.ywf = new DataGridNetPlus.DataGridNetPlusTableStyle();
            this.ywg = new DataGridNetPlus.ColumnStyles.DataGridComboBoxColumn();
            this.ywh = new DataGridNetPlus.ColumnStyles.DataGridComboBoxColumn();
            this.ywi = new DataGridNetPlus.ColumnStyles.DataGridComboBoxColumn();
            this.ywj = new System.Windows.Forms.DataGridTextBoxColumn();
            this.ytk = new System.Windows.Forms.TabPage();
            this.yvk = new System.Windows.Forms.Label();
            this.tbRemark = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.yvj = new System.Windows.Forms.Label();
            this.yvi = new System.Windows.Forms.Label();
            this.yvh = new System.Windows.Forms.Label();
            this.yvg = new System.Windows.Forms.Label();
            this.cboFreightType = new System.Windows.Forms.ComboBox();
            this.cboShipMode = new System.Windows.Forms.ComboBox();
            this.tbDocNo = new System.Windows.Forms.TextBox();
            this.tbShipAgent = new System.Windows.Forms.TextBox();
            this.yua = new System.Windows.Forms.GroupBox();
            this.tbInvPostal = new System.Windows.Forms.TextBox();
            this.tbInvCountry = new System.Windows.Forms.TextBox();
            this.tbInvState = new System.Windows.Forms.TextBox();
            this.zcu = new LorveNia.bk();
            this.zcs = new System.Data.DataView();
            this.btnRandomBuyer = new System.Windows.Forms.Button();
            this.yvz = new System.Windows.Forms.Label();
            this.yvy = new System.Windows.Forms.ComboBox();
            this.tbInvCity = new System.Windows.Forms.TextBox();
            this.tbInvPhone1 = new System.Windows.Forms.TextBox();
            this.tbInvFax = new System.Windows.Forms.TextBox();
            this.tbInvAddr4 = new System.Windows.Forms.TextBox();
            this.tbInvAddr3 = new System.Windows.Forms.TextBox();
            this.tbInvAddr2 = new System.Windows.Forms.TextBox();
            this.tbInvAddr1 = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.zad = new System.Windows.Forms.Label();
            this.cboInvAna6 = new System.Windows.Forms.ComboBox();
            this.tbNetAmt2 = new System.Windows.Forms.TextBox();
            this.yvt = new System.Windows.Forms.Label();
            this.cboInvAna5 = new System.Windows.Forms.ComboBox();
            this.yvf = new System.Windows.Forms.Label();
            this.yve = new System.Windows.Forms.Label();
            this.yvd = new System.Windows.Forms.Label();
            this.yvc = new System.Windows.Forms.Label();
            this.yvb = new System.Windows.Forms.Label();
            this.yva = new System.Windows.Forms.Label();
            this.yuz = new System.Windows.Forms.Label();
            this.yuy = new System.Windows.Forms.Label();
            this.yux = new System.Windows.Forms.Label();
            this.yuw = new System.Windows.Forms.Label();
            this.cboCreditTerm2 = new System.Windows.Forms.ComboBox();
            this.cboCostCentreID = new System.Windows.Forms.ComboBox();
            this.cboLedAnalysis2 = new System.Windows.Forms.ComboBox();
            this.tbTaxRegNo = new System.Windows.Forms.TextBox();
            this.tbForeignRate = new System.Windows.Forms.TextBox();
            this.tbTermOfPayment = new System.Windows.Forms.TextBox();
            this.tbCreditLimit = new System.Windows.Forms.TextBox();
            this.tbTaxRegNo2 = new System.Windows.Forms.TextBox();
            this.tbTaxReg = new System.Windows.Forms.TextBox();
            this.tbSalesLedNo = new System.Windows.Forms.TextBox();
            this.yvw = new System.Windows.Forms.TabPage();
            this.ywr = new DevExpress.XtraEditors.SplitContainerControl();
            this.yws = new System.Windows.Forms.Button();
            this.cboInventory = new System.Windows.Forms.ComboBox();
            this.cboInventoryNo = new System.Windows.Forms.ComboBox();
            this.zah = new System.Windows.Forms.TabPage();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.btnSearchRange = new System.Windows.Forms.Button();
            this.dteEnd = new System.Windows.Forms.DateTimePicker();
            this.zbu = new System.Windows.Forms.Label();
            this.dteStrat = new System.Windows.Forms.DateTimePicker();
            this.zbw = new System.Windows.Forms.Label();
            this.zbx = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.zai = new DevExpress.XtraGrid.GridControl();
            this.zax = new System.Data.DataView();
            this.zaj = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.zak = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zam = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zap = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zaq = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zas = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zat = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.zau = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zcn = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.zav = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zdh = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zdm = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zaw = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.zby = new DevExpress.XtraTab.XtraTabPage();
            this.zbz = new DevExpress.XtraGrid.GridControl();
            this.zcm = new System.Data.DataView();
            this.zca = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.zcb = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zcc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zcd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zce = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zcf = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zcg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zch = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zci = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.zcj = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zck = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zcl = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.zdd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zaz = new System.Windows.Forms.TabPage();
            this.splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.btnSearchRange2 = new System.Windows.Forms.Button();
            this.zbn = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.zbm = new System.Windows.Forms.Label();
            this.zba = new DevExpress.XtraGrid.GridControl();
            this.zbo = new System.Data.DataView();
            this.zbb = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.zbc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zbd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zbe = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.zbf = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zbg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zbh = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.zbi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.yts = new System.Data.DataView();
            this.ywo = new System.Data.DataView();
            this.ywm = new LorveNia.dsInventoryR();
            this.yvq = new System.Data.DataView();
            this.ytv = new System.Data.DataView();
            this.ytw = new System.Data.DataView();
            this.yty = new System.Data.DataView();
            this.yvn = new System.Data.DataView();
            this.yvr = new System.Data.DataView();
            this.ywl = new System.Data.DataView();
            this.ywn = new System.Data.DataView();
            this.ywp = new System.Data.DataView();
            this.zay = new System.Data.DataView();
            this.zcq = new System.Data.DataView();
            this.zcr = new System.Data.DataView();
            this.zdz = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.yww)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yvx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ytx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yxa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rlLookUp1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rlLookUp2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rlLookUp3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ypu)).BeginInit();
            this.yti.SuspendLayout();
            this.ytj.SuspendLayout();
            this.ytl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl4)).BeginInit();
            this.splitContainerControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ytt)).BeginInit();
            this.zaf.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.yzv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ytu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ytr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zcv)).BeginInit();
            this.zcv.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.yxz)).BeginInit();
            this.yxz.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.yya)).BeginInit();
            this.zcw.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.yyb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yxq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yye)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yzw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yzx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yzy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yzz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zaa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yym)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yyo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yyq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yys)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yyu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zcp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdi)).BeginInit();
            this.yyv.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.yyw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yyx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yzc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yze)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yzg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yzi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yzk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextQuantityBac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yzn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yzp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yzr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yzu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdl.VistaTimeProperties)).BeginInit();
            this.ywc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ywd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ywe)).BeginInit();
            this.ytk.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.yua.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zcu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zcs)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.yvw.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ywr)).BeginInit();
            this.ywr.SuspendLayout();
            this.zah.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zbx)).BeginInit();
            this.zbx.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zaj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zcn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zaw)).BeginInit();
            this.zby.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zbz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zcm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zcl)).BeginInit();
            this.zaz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).BeginInit();
            this.splitContainerControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zba)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zbo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zbb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zbe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zbe.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zbh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zbh.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ywo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ywm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yvq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ytv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ytw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yvn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yvr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ywl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ywn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ywp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zcq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zcr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdz)).BeginInit();
            this.SuspendLayout();
            // 
            // yww
            // 
            this.yww.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ywx,
            this.ywy,
            this.ywz});
            this.yww.GridControl = this.gcInventory;
            this.yww.Name = "gridView3";
            this.yww.OptionsBehavior.Editable = false;
            this.yww.OptionsView.ShowGroupPanel = false;
            // 
            // ywx
            // 
            this.ywx.Caption = "Serial Number";
            this.ywx.FieldName = "StockID";
            this.ywx.Name = "Serial Number";
            this.ywx.Visible = true;
            this.ywx.VisibleIndex = 0;
            this.ywx.Width = 175;
            // 
            // ywy
            // 
            this.ywy.Caption = "Quantity";
            this.ywy.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ywy.FieldName = "Quantity";
            this.ywy.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.ywy.Name = "Quantity";
            this.ywy.Visible = true;
            this.ywy.VisibleIndex = 1;
            // 
            // ywz
            // 
            this.ywz.Caption = "Curr Bal";
            this.ywz.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ywz.FieldName = "CurrBal";
            this.ywz.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.ywz.Name = "Curr Bal";
            this.ywz.Visible = true;
            this.ywz.VisibleIndex = 2;
            // 
            // gcInventory
            // 
            this.gcInventory.DataSource = this.yvx;
            this.gcInventory.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode2.LevelTemplate = this.yww;
            gridLevelNode2.RelationName = "SalesDetail1";
            this.gcInventory.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode2});
            this.gcInventory.Location = new System.Drawing.Point(0, 0);
            this.gcInventory.MainView = this.yxa;
            this.gcInventory.Name = "gcInventory";
            this.gcInventory.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rlLookUp1,
            this.rlLookUp2,
            this.rlLookUp3});
            this.gcInventory.Size = new System.Drawing.Size(698, 375);
            this.gcInventory.TabIndex = 0;
            this.gcInventory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.yxa,
            this.yww});
            this.gcInventory.DoubleClick += new System.EventHandler(this.gcInventory_DoubleClick);
            // 
            // yvx
            // 
            this.yvx.AllowDelete = false;
            this.yvx.AllowEdit = false;
            this.yvx.Sort = "ItemCode";
            this.yvx.Table = this.ytx.InventoryR;
            // 
            // ytx
            // 
            this.ytx.DataSetName = "dsInventory";
            this.ytx.Locale = new System.Globalization.CultureInfo("en-US");
            this.ytx.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // yxa
            // 
            this.yxa.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.yxb,
            this.yxc,
            this.yxd,
            this.yxe,
            this.yxf,
            this.yxg,
            this.yxh,
            this.yxi,
            this.yxj,
            this.yxl,
            this.yxn});
            this.yxa.GridControl = this.gcInventory;
            this.yxa.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.yxa.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Quantity", this.yxd, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SUnitRatio", this.yxe, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SUnitPrice", this.yxf, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TotalAmount", this.yxg, "{0}")});
            this.yxa.Name = "gridView1";
            this.yxa.OptionsBehavior.Editable = false;
            this.yxa.OptionsDetail.ShowDetailTabs = false;
            this.yxa.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.VE_dD_PopupMenuShowing);
            // 
            // yxb
            // 
            this.yxb.Caption = "Inv. No";
            this.yxb.FieldName = "ItemCode";
            this.yxb.Name = "Inv. No";
            this.yxb.Visible = true;
            this.yxb.VisibleIndex = 0;
            // 
            // yxc
            // 
            this.yxc.Caption = "Inv. Name";
            this.yxc.FieldName = "Description";
            this.yxc.Name = "Inv. Name";
            this.yxc.Visible = true;
            this.yxc.VisibleIndex = 1;
            this.yxc.Width = 175;
            // 
            // yxd
            // 
            this.yxd.Caption = "Qty";
            this.yxd.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.yxd.FieldName = "Quantity";
            this.yxd.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.yxd.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.yxd.Name = "Qty";
            this.yxd.Visible = true;
            this.yxd.VisibleIndex = 2;
            // 
            // yxe
            // 
            this.yxe.Caption = "Unit ";
            this.yxe.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.yxe.FieldName = "SUnitRatio";
            this.yxe.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.yxe.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.yxe.Name = "Unit ";
            this.yxe.Visible = true;
            this.yxe.VisibleIndex = 3;
            // 
            // yxf
            // 
            this.yxf.Caption = "Unit Price";
            this.yxf.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.yxf.FieldName = "SUnitPrice";
            this.yxf.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.yxf.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.yxf.Name = "Unit Price";
            this.yxf.OptionsColumn.ShowInCustomizationForm = false;
            this.yxf.Visible = true;
            this.yxf.VisibleIndex = 4;
            // 
            // yxg
            // 
            this.yxg.Caption = "Amount";
            this.yxg.DisplayFormat.FormatString = "N2";
            this.yxg.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.yxg.FieldName = "TotalAmount";
            this.yxg.GroupFormat.FormatString = "N2";
            this.yxg.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.yxg.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.yxg.Name = "Amount";
            this.yxg.OptionsColumn.ShowInCustomizationForm = false;
            this.yxg.Visible = true;
            this.yxg.VisibleIndex = 5;
            // 
            // yxh
            // 
            this.yxh.Caption = "Net Amt.";
            this.yxh.DisplayFormat.FormatString = "N2";
            this.yxh.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.yxh.FieldName = "NetAmt";
            this.yxh.GroupFormat.FormatString = "N2";
            this.yxh.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.yxh.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.yxh.Name = "Net Amt.";
            this.yxh.OptionsColumn.ShowInCustomizationForm = false;
            this.yxh.Visible = true;
            this.yxh.VisibleIndex = 6;
            // 
            // yxi
            // 
            this.yxi.Caption = "Unit Cost";
            this.yxi.DisplayFormat.FormatString = "d";
            this.yxi.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.yxi.FieldName = "UnitCost";
            this.yxi.Name = "Unit Cost";
            this.yxi.Visible = true;
            this.yxi.VisibleIndex = 7;
            // 
            // yxj
            // 
            this.yxj.Caption = "Cost ID";
            this.yxj.ColumnEdit = this.rlLookUp1;
            this.yxj.FieldName = "CostID";
            this.yxj.Name = "Cost ID";
            this.yxj.Visible = true;
            this.yxj.VisibleIndex = 8;
            // 
            // rlLookUp1
            // 
            this.rlLookUp1.AutoHeight = false;
            this.rlLookUp1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rlLookUp1.DisplayMember = "Description";
            this.rlLookUp1.Name = "rlLookUp1";
            this.rlLookUp1.NullText = "";
            this.rlLookUp1.ValueMember = "ID";
            // 
            // yxl
            // 
            this.yxl.Caption = "Remark";
            this.yxl.ColumnEdit = this.rlLookUp2;
            this.yxl.FieldName = "DetailRemark";
            this.yxl.Name = "Remark";
            this.yxl.Visible = true;
            this.yxl.VisibleIndex = 9;
            // 
            // rlLookUp2
            // 
            this.rlLookUp2.AutoHeight = false;
            this.rlLookUp2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rlLookUp2.DisplayMember = "Description";
            this.rlLookUp2.Name = "rlLookUp2";
            this.rlLookUp2.NullText = "";
            this.rlLookUp2.ValueMember = "ID";
            // 
            // yxn
            // 
            this.yxn.Caption = "Project ID";
            this.yxn.ColumnEdit = this.rlLookUp3;
            this.yxn.FieldName = "ProjectID";
            this.yxn.Name = "Project ID";
            this.yxn.Visible = true;
            this.yxn.VisibleIndex = 10;
            // 
            // rlLookUp3
            // 
            this.rlLookUp3.AutoHeight = false;
            this.rlLookUp3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rlLookUp3.DisplayMember = "Description";
            this.rlLookUp3.Name = "rlLookUp3";
            this.rlLookUp3.NullText = "";
            this.rlLookUp3.ValueMember = "ID";
            // 
            // ypu
            // 
            this.ypu.Table = this.ytx.SalesDetail;
            // 
            // yti
            // 
            this.yti.Controls.Add(this.ytj);
            this.yti.Controls.Add(this.ytk);
            this.yti.Controls.Add(this.yvw);
            this.yti.Controls.Add(this.zah);
            this.yti.Controls.Add(this.zaz);
            this.yti.Dock = System.Windows.Forms.DockStyle.Fill;
            this.yti.Location = new System.Drawing.Point(0, 0);
            this.yti.Name = "tabControl1";
            this.yti.SelectedIndex = 0;
            this.yti.Size = new System.Drawing.Size(706, 455);
            this.yti.TabIndex = 0;
            this.yti.TabStop = false;
            this.yti.Click += new System.EventHandler(this.tab_switch);
            // 
            // ytj
            // 
            this.ytj.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ytj.Controls.Add(this.ytl);
            this.ytj.Controls.Add(this.ywc);
            this.ytj.Location = new System.Drawing.Point(4, 27);
            this.ytj.Name = "tabPage1";
            this.ytj.Size = new System.Drawing.Size(698, 424);
            this.ytj.TabIndex = 0;
            this.ytj.Text = "tabPage1";
            this.ytj.UseVisualStyleBackColor = true;
            // 
            // ytl
            // 
            this.ytl.Controls.Add(this.splitContainerControl4);
            this.ytl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ytl.Location = new System.Drawing.Point(0, 0);
            this.ytl.Name = "panel1";
            this.ytl.Size = new System.Drawing.Size(698, 424);
            this.ytl.TabIndex = 0;
            // 
            // splitContainerControl4
            // 
            this.splitContainerControl4.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.splitContainerControl4.Appearance.Options.UseBackColor = true;
            this.splitContainerControl4.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.splitContainerControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl4.Horizontal = false;
            this.splitContainerControl4.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl4.Name = "splitContainerControl4";
            // 
            // splitContainerControl4.Panel1
            // 
            this.splitContainerControl4.Panel1.Controls.Add(this.zdz);
            this.splitContainerControl4.Panel1.Controls.Add(this.zdx);
            this.splitContainerControl4.Panel1.Controls.Add(this.zdy);
            this.splitContainerControl4.Panel1.Controls.Add(this.zdb);
            this.splitContainerControl4.Panel1.Controls.Add(this.ytm);
            this.splitContainerControl4.Panel1.Controls.Add(this.zbr);
            this.splitContainerControl4.Panel1.Controls.Add(this.checkBox1);
            this.splitContainerControl4.Panel1.Controls.Add(this.yzv);
            this.splitContainerControl4.Panel1.Controls.Add(this.ytz);
            this.splitContainerControl4.Panel1.Controls.Add(this.dtpSODate);
            this.splitContainerControl4.Panel1.Controls.Add(this.btnNewBuyer);
            this.splitContainerControl4.Panel1.Controls.Add(this.ytq);
            this.splitContainerControl4.Panel1.Controls.Add(this.btnTax);
            this.splitContainerControl4.Panel1.Controls.Add(this.dtpSODeliveryDate);
            this.splitContainerControl4.Panel1.Controls.Add(this.ytn);
            this.splitContainerControl4.Panel1.Controls.Add(this.ytp);
            this.splitContainerControl4.Panel1.Controls.Add(this.ywb);
            this.splitContainerControl4.Panel1.Controls.Add(this.ywa);
            this.splitContainerControl4.Panel1.Controls.Add(this.yto);
            this.splitContainerControl4.Panel1.Text = "Panel1";
            // 
            // splitContainerControl4.Panel2
            // 
            this.splitContainerControl4.Panel2.Controls.Add(this.zcv);
            this.splitContainerControl4.Panel2.Text = "Panel2";
            this.splitContainerControl4.Size = new System.Drawing.Size(698, 424);
            this.splitContainerControl4.SplitterPosition = 136;
            this.splitContainerControl4.TabIndex = 46;
            this.splitContainerControl4.Text = "splitContainerControl4";
            // 
            // zdx
            // 
            this.zdx.Location = new System.Drawing.Point(278, 79);
            this.zdx.Name = "Do Number";
            this.zdx.Size = new System.Drawing.Size(100, 20);
            this.zdx.TabIndex = 120;
            this.zdx.Text = "Do Number";
            this.zdx.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // zdy
            // 
            this.zdy.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ytt, "DONo", true));
            this.zdy.Location = new System.Drawing.Point(278, 102);
            this.zdy.Name = "zdy";
            this.zdy.Size = new System.Drawing.Size(100, 26);
            this.zdy.TabIndex = 119;
            this.zdy.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxField_KeyDown);
            this.zdy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxField_KeyPress);
            // 
            // ytt
            // 
            this.ytt.Table = this.ytx.Sales;
            // 
            // zdb
            // 
            this.zdb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.zdb.ContextMenuStrip = this.zaf;
            this.zdb.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ytt, "SalesNo", true));
            this.zdb.Location = new System.Drawing.Point(135, 9);
            this.zdb.MinimumSize = new System.Drawing.Size(2, 22);
            this.zdb.Name = "bteSalesNo";
            this.zdb.Size = new System.Drawing.Size(105, 24);
            this.zdb.TabIndex = 0;
            this.zdb.Click += new System.EventHandler(this.btnSearch_Click);
            this.zdb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridView1_KeyDown);
            this.zdb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridView1_KeyPress);
            this.zdb.Validating += new System.ComponentModel.CancelEventHandler(this.searchControl1_Validating);
            // 
            // zaf
            // 
            this.zaf.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zag,
            this.zda,
            this.zdu});
            this.zaf.Name = "contextMenuStrip1";
            this.zaf.Size = new System.Drawing.Size(227, 98);
            // 
            // zag
            // 
            this.zag.Name = "zag";
            this.zag.Size = new System.Drawing.Size(226, 24);
            this.zag.Text = "&Delete Orders";
            this.zag.Click += new System.EventHandler(this.LastNumber_Click);
            // 
            // zda
            // 
            this.zda.Name = "zda";
            this.zda.Size = new System.Drawing.Size(226, 24);
            this.zda.Text = "Delete &Invoices";
            this.zda.Click += new System.EventHandler(this.MissingNumber_Click);
            // 
            // zdu
            // 
            this.zdu.Name = "zdu";
            this.zdu.Size = new System.Drawing.Size(226, 24);
            this.zdu.Text = "Select &Payment";
            this.zdu.Click += new System.EventHandler(this.menuItemChangeNumber_Click);
            // 
            // ytm
            // 
            this.ytm.Location = new System.Drawing.Point(8, 9);
            this.ytm.Name = "Sales Order No.";
            this.ytm.Size = new System.Drawing.Size(123, 20);
            this.ytm.TabIndex = 4;
            this.ytm.Text = "Sales Order No.";
            this.ytm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // zbr
            // 
            this.zbr.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.zbr.Location = new System.Drawing.Point(135, 101);
            this.zbr.Name = "zbr";
            this.zbr.Size = new System.Drawing.Size(137, 26);
            this.zbr.TabIndex = 4;
            this.zbr.Value = new System.DateTime(2006, 4, 28, 0, 0, 0, 0);
            this.zbr.DropDown += new System.EventHandler(this.ComboBoxLocCurrency_DropDown);
            this.zbr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListControl_KeyDown);
            this.zbr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxHeader_KeyPress);
            this.zbr.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SelectionControl_MouseDown);
            // 
            // checkBox1
            // 
            this.checkBox1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.ytt, "Cash", true));
            this.checkBox1.Location = new System.Drawing.Point(393, 105);
            this.checkBox1.Name = "Auto Deliver";
            this.checkBox1.Size = new System.Drawing.Size(150, 20);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.TabStop = false;
            this.checkBox1.Text = "Auto Deliver";
            this.checkBox1.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            this.checkBox1.Enter += new System.EventHandler(this.CheckBox_Enter);
            this.checkBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckBox_KeyPress);
            this.checkBox1.Leave += new System.EventHandler(this.CheckBox_Leave);
            this.checkBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CheckBox_MouseDown);
            // 
            // yzv
            // 
            this.yzv.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ytt, "BuyerID", true));
            this.yzv.EnterMoveNextControl = true;
            this.yzv.Location = new System.Drawing.Point(393, 9);
            this.yzv.MinimumSize = new System.Drawing.Size(0, 24);
            this.yzv.Name = "buyerSearchLookUpEdit1";
            this.yzv.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.yzv.Properties.AutoHeight = false;
            this.yzv.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.yzv.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.yzv.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("BuyerID", "BuyerID", 75, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name", 175, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.yzv.Properties.DataSource = this.ytu;
            this.yzv.Properties.DisplayMember = "Name";
            this.yzv.Properties.DropDownRows = 10;
            this.yzv.Properties.NullText = "";
            this.yzv.Properties.PopupWidth = 400;
            this.yzv.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.yzv.Properties.ShowFooter = false;
            this.yzv.Properties.SortColumnIndex = 1;
            this.yzv.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.yzv.Properties.ValueMember = "BuyerID";
            this.yzv.Size = new System.Drawing.Size(260, 24);
            this.yzv.TabIndex = 1;
            this.yzv.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.LookUpEditCode_Closed);
            this.yzv.EditValueChanged += new System.EventHandler(this.LookUpEditCode_EditValueChanged);
            // 
            // ytu
            // 
            this.ytu.Sort = "BuyerID";
            this.ytu.Table = this.ytr.Buyer;
            // 
            // ytr
            // 
            this.ytr.DataSetName = "dsCommon";
            this.ytr.Locale = new System.Globalization.CultureInfo("en-US");
            this.ytr.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ytz
            // 
            this.ytz.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.ytt, "PrintStatus", true));
            this.ytz.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ytz.Location = new System.Drawing.Point(549, 105);
            this.ytz.Name = "Printed";
            this.ytz.Size = new System.Drawing.Size(131, 20);
            this.ytz.TabIndex = 0;
            this.ytz.TabStop = false;
            this.ytz.Text = "Printed";
            this.ytz.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            this.ytz.Enter += new System.EventHandler(this.CheckBox_Enter);
            this.ytz.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckBox_KeyPress);
            this.ytz.Leave += new System.EventHandler(this.CheckBox_Leave);
            this.ytz.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CheckBox_MouseDown);
            // 
            // dtpSODate
            // 
            this.dtpSODate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpSODate.Location = new System.Drawing.Point(135, 39);
            this.dtpSODate.Name = "dtpSODate";
            this.dtpSODate.Size = new System.Drawing.Size(137, 26);
            this.dtpSODate.TabIndex = 2;
            this.dtpSODate.Value = new System.DateTime(2006, 4, 28, 0, 0, 0, 0);
            this.dtpSODate.ValueChanged += new System.EventHandler(this.dteDateFr_ValueChanged);
            this.dtpSODate.DropDown += new System.EventHandler(this.ComboBoxLocCurrency_DropDown);
            this.dtpSODate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListControl_KeyDown);
            this.dtpSODate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxHeader_KeyPress);
            this.dtpSODate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SelectionControl_MouseDown);
            // 
            // btnNewBuyer
            // 
            this.btnNewBuyer.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnNewBuyer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNewBuyer.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnNewBuyer.Image = ((System.Drawing.Image)(resources.GetObject("btnNewBuyer.Image")));
            this.btnNewBuyer.Location = new System.Drawing.Point(659, 9);
            this.btnNewBuyer.MaximumSize = new System.Drawing.Size(29, 24);
            this.btnNewBuyer.MinimumSize = new System.Drawing.Size(0, 24);
            this.btnNewBuyer.Name = "btnNewBuyer";
            this.btnNewBuyer.Size = new System.Drawing.Size(29, 24);
            this.btnNewBuyer.TabIndex = 118;
            this.btnNewBuyer.TabStop = false;
            this.btnNewBuyer.UseVisualStyleBackColor = false;
            this.btnNewBuyer.Click += new System.EventHandler(this.btnNewBuyer_Click);
            // 
            // ytq
            // 
            this.ytq.Location = new System.Drawing.Point(8, 102);
            this.ytq.Name = "Exp. Delv. Date";
            this.ytq.Size = new System.Drawing.Size(123, 20);
            this.ytq.TabIndex = 9;
            this.ytq.Text = "Exp. Delv. Date";
            this.ytq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnTax
            // 
            this.btnTax.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnTax.Enabled = false;
            this.btnTax.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTax.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnTax.Image = ((System.Drawing.Image)(resources.GetObject("btnTax.Image")));
            this.btnTax.Location = new System.Drawing.Point(246, 9);
            this.btnTax.MaximumSize = new System.Drawing.Size(29, 24);
            this.btnTax.MinimumSize = new System.Drawing.Size(0, 24);
            this.btnTax.Name = "btnTax";
            this.btnTax.Size = new System.Drawing.Size(29, 24);
            this.btnTax.TabIndex = 14;
            this.btnTax.TabStop = false;
            this.btnTax.UseVisualStyleBackColor = false;
            this.btnTax.Click += new System.EventHandler(this.btnTax_Click);
            // 
            // dtpSODeliveryDate
            // 
            this.dtpSODeliveryDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpSODeliveryDate.Location = new System.Drawing.Point(135, 70);
            this.dtpSODeliveryDate.Name = "dtpSODeliveryDate";
            this.dtpSODeliveryDate.Size = new System.Drawing.Size(137, 26);
            this.dtpSODeliveryDate.TabIndex = 3;
            this.dtpSODeliveryDate.Value = new System.DateTime(2006, 4, 28, 0, 0, 0, 0);
            this.dtpSODeliveryDate.ValueChanged += new System.EventHandler(this.dteDateFr_ValueChanged);
            this.dtpSODeliveryDate.DropDown += new System.EventHandler(this.ComboBoxLocCurrency_DropDown);
            this.dtpSODeliveryDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListControl_KeyDown);
            this.dtpSODeliveryDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxHeader_KeyPress);
            this.dtpSODeliveryDate.Leave += new System.EventHandler(this.dteDateFr_ValueChanged);
            this.dtpSODeliveryDate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SelectionControl_MouseDown);
            // 
            // ytn
            // 
            this.ytn.Location = new System.Drawing.Point(8, 41);
            this.ytn.Name = "Date";
            this.ytn.Size = new System.Drawing.Size(123, 20);
            this.ytn.TabIndex = 5;
            this.ytn.Text = "Date";
            this.ytn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ytp
            // 
            this.ytp.Location = new System.Drawing.Point(278, 9);
            this.ytp.Name = "Buyer";
            this.ytp.Size = new System.Drawing.Size(106, 20);
            this.ytp.TabIndex = 7;
            this.ytp.Text = "Buyer";
            this.ytp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ywb
            // 
            this.ywb.Location = new System.Drawing.Point(278, 38);
            this.ywb.Name = "Address";
            this.ywb.Size = new System.Drawing.Size(106, 20);
            this.ywb.TabIndex = 13;
            this.ywb.Text = "Address";
            this.ywb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ywa
            // 
            this.ywa.IntegralHeight = false;
            this.ywa.ItemHeight = 18;
            this.ywa.Location = new System.Drawing.Point(393, 40);
            this.ywa.Name = "vfpAddress";
            this.ywa.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.ywa.Size = new System.Drawing.Size(291, 43);
            this.ywa.TabIndex = 12;
            this.ywa.TabStop = false;
            this.ywa.UseTabStops = false;
            // 
            // yto
            // 
            this.yto.Location = new System.Drawing.Point(8, 72);
            this.yto.Name = "Delivery Date";
            this.yto.Size = new System.Drawing.Size(123, 20);
            this.yto.TabIndex = 6;
            this.yto.Text = "Delivery Date";
            this.yto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // zcv
            // 
            this.zcv.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel2;
            this.zcv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zcv.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.zcv.Horizontal = false;
            this.zcv.Location = new System.Drawing.Point(0, 0);
            this.zcv.Name = "splitContainerControl2";
            // 
            // zcv.Panel1
            // 
            this.zcv.Panel1.Controls.Add(this.yxz);
            this.zcv.Panel1.Text = "Panel1";
            // 
            // zcv.Panel2
            // 
            this.zcv.Panel2.Controls.Add(this.yxx);
            this.zcv.Panel2.Controls.Add(this.tbNettAmt);
            this.zcv.Panel2.Controls.Add(this.yvo);
            this.zcv.Panel2.Controls.Add(this.zbq);
            this.zcv.Panel2.Controls.Add(this.cbPayMode);
            this.zcv.Panel2.Controls.Add(this.tbNetAmt);
            this.zcv.Panel2.Controls.Add(this.yxy);
            this.zcv.Panel2.Controls.Add(this.tbDiscAmt);
            this.zcv.Panel2.Controls.Add(this.yxw);
            this.zcv.Panel2.Controls.Add(this.tbTaxAmt);
            this.zcv.Panel2.Controls.Add(this.yxv);
            this.zcv.Panel2.Controls.Add(this.tbSubTotal);
            this.zcv.Panel2.Text = "Panel2";
            this.zcv.Size = new System.Drawing.Size(698, 283);
            this.zcv.SplitterPosition = 77;
            this.zcv.TabIndex = 0;
            this.zcv.Text = "splitContainerControl2";
            // 
            // yxz
            // 
            this.yxz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.yxz.Location = new System.Drawing.Point(0, 0);
            this.yxz.Name = "tabControl2";
            this.yxz.SelectedTabPage = this.xtraTabPage1;
            this.yxz.Size = new System.Drawing.Size(698, 201);
            this.yxz.TabIndex = 42;
            this.yxz.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.yyv});
            this.yxz.TabStop = false;
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.yya);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(692, 170);
            this.xtraTabPage1.Text = "xtraTabPage1";
            // 
            // yya
            // 
            this.yya.AllowDrop = true;
            this.yya.ContextMenuStrip = this.zcw;
            this.yya.DataSource = this.ypu;
            this.yya.Dock = System.Windows.Forms.DockStyle.Fill;
            this.yya.Location = new System.Drawing.Point(0, 0);
            this.yya.MainView = this.yyb;
            this.yya.Name = "QSADetail";
            this.yya.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.yye,
            this.yyq,
            this.yys,
            this.yyo,
            this.yyu,
            this.yym,
            this.yzw,
            this.yzx,
            this.yzy,
            this.yzz,
            this.zaa,
            this.zcp,
            this.zdi,
            this.gridLookUpEdit1});
            this.yya.Size = new System.Drawing.Size(692, 170);
            this.yya.TabIndex = 0;
            this.yya.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.yyb});
            this.yya.DragDrop += new System.Windows.Forms.DragEventHandler(this.gridControl1_DragDrop);
            this.yya.DragOver += new System.Windows.Forms.DragEventHandler(this.gridControl1_DragOver);
            // 
            // zcw
            // 
            this.zcw.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zcx,
            this.zdc});
            this.zcw.Name = "contextMenuStrip2";
            this.zcw.Size = new System.Drawing.Size(262, 74);
            // 
            // zcx
            // 
            this.zcx.Name = "zcx";
            this.zcx.Size = new System.Drawing.Size(261, 24);
            this.zcx.Text = "Delete selected record(s)";
            this.zcx.Click += new System.EventHandler(this.menuItemInsert_Click);
            // 
            // zdc
            // 
            this.zdc.Name = "zdc";
            this.zdc.Size = new System.Drawing.Size(261, 24);
            this.zdc.Text = "Delete all unposted records";
            this.zdc.Click += new System.EventHandler(this.showAddItemToSearchMenu);
            // 
            // yyb
            // 
            this.yyb.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.yyc,
            this.yyd,
            this.yyf,
            this.yyg,
            this.yyh,
            this.yyi,
            this.yyj,
            this.yyk,
            this.yyl,
            this.yyn,
            this.yyp,
            this.yyr,
            this.yyt,
            this.zco,
            this.zcy,
            this.zdf});
            this.yyb.GridControl = this.yya;
            this.yyb.Name = "gridView2";
            this.yyb.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
            this.yyb.OptionsCustomization.AllowRowSizing = true;
            this.yyb.OptionsFilter.AllowFilterEditor = false;
            this.yyb.OptionsNavigation.EnterMoveNextColumn = true;
            this.yyb.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.yyb.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.yyb.OptionsView.RowAutoHeight = true;
            this.yyb.OptionsView.ShowFooter = true;
            this.yyb.OptionsView.ShowGroupPanel = false;
            this.yyb.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.zcy, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.yyb.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView_CustomDrawCell);
            this.yyb.TopRowChanged += new System.EventHandler(this.FrmToolScreen_Resize);
            this.yyb.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView_PopupMenuShowing);
            this.yyb.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnGridMouseUp);
            this.yyb.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnGridMouseMove);
            // 
            // yyc
            // 
            this.yyc.Caption = "Item Code";
            this.yyc.ColumnEdit = this.gridLookUpEdit1;
            this.yyc.FieldName = "ItemCode";
            this.yyc.Name = "Item Code";
            this.yyc.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.yyc.OptionsFilter.AllowFilter = false;
            this.yyc.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
            this.yyc.Visible = true;
            this.yyc.VisibleIndex = 0;
            this.yyc.Width = 111;
            // 
            // gridLookUpEdit1
            // 
            this.gridLookUpEdit1.AutoComplete = false;
            this.gridLookUpEdit1.AutoHeight = false;
            this.gridLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gridLookUpEdit1.DataSource = this.yxq;
            this.gridLookUpEdit1.DisplayMember = "ItemCode";
            this.gridLookUpEdit1.Name = "gridLookUpEdit1";
            this.gridLookUpEdit1.NullText = "";
            this.gridLookUpEdit1.PopupFormSize = new System.Drawing.Size(600, 250);
            this.gridLookUpEdit1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.zdo});
            this.gridLookUpEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.gridLookUpEdit1.ValueMember = "ItemCode";
            this.gridLookUpEdit1.View = this.zdp;
            this.gridLookUpEdit1.ProcessNewValue += new DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler(this.gridLookUpEdit1_ProcessNewValue);
            this.gridLookUpEdit1.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.gridLookUpEdit1_QueryPopUp);
            this.gridLookUpEdit1.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.gridLookUpEdit1_CloseUp);
            this.gridLookUpEdit1.Popup += new System.EventHandler(this.gridLookUpEdit1_Popup);
            this.gridLookUpEdit1.EditValueChanged += new System.EventHandler(this.gridLookUpEdit1_EditValueChanged);
            this.gridLookUpEdit1.DoubleClick += new System.EventHandler(this.gridLookUpEdit1_DoubleClick);
            this.gridLookUpEdit1.Enter += new System.EventHandler(this.gridLookUpEdit1_Enter);
            this.gridLookUpEdit1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.grdDeliveryDate_KeyPress);
            this.gridLookUpEdit1.Validating += new System.ComponentModel.CancelEventHandler(this.gridLookUpEdit1_Validating);
            // 
            // yxq
            // 
            this.yxq.AllowDelete = false;
            this.yxq.AllowNew = false;
            this.yxq.Table = this.ytx.Inventory;
            // 
            // zdo
            // 
            this.zdo.Name = "repositoryItemPictureEdit1";
            this.zdo.NullText = "No Image";
            this.zdo.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // zdp
            // 
            this.zdp.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.zdq,
            this.zdr,
            this.zds,
            this.zdt});
            this.zdp.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            this.zdp.Name = "gridView4";
            this.zdp.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.zdp.OptionsView.ShowGroupPanel = false;
            // 
            // zdq
            // 
            this.zdq.Caption = "Item Code";
            this.zdq.FieldName = "ItemCode";
            this.zdq.Name = "Item Code";
            this.zdq.Visible = true;
            this.zdq.VisibleIndex = 0;
            this.zdq.Width = 140;
            // 
            // zdr
            // 
            this.zdr.Caption = "Description";
            this.zdr.FieldName = "Description";
            this.zdr.Name = "Description";
            this.zdr.Visible = true;
            this.zdr.VisibleIndex = 1;
            this.zdr.Width = 317;
            // 
            // zds
            // 
            this.zds.Caption = "Price";
            this.zds.DisplayFormat.FormatString = "N2";
            this.zds.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.zds.FieldName = "Quantity";
            this.zds.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.zds.Name = "Price";
            this.zds.Visible = true;
            this.zds.VisibleIndex = 2;
            this.zds.Width = 90;
            // 
            // zdt
            // 
            this.zdt.Caption = "Image";
            this.zdt.ColumnEdit = this.zdo;
            this.zdt.FieldName = "Image";
            this.zdt.ImageAlignment = System.Drawing.StringAlignment.Center;
            this.zdt.Name = "Image";
            this.zdt.Width = 141;
            // 
            // yyd
            // 
            this.yyd.Caption = "Description";
            this.yyd.ColumnEdit = this.yye;
            this.yyd.FieldName = "Description";
            this.yyd.Name = "Description";
            this.yyd.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.yyd.OptionsFilter.AllowFilter = false;
            this.yyd.Visible = true;
            this.yyd.VisibleIndex = 1;
            this.yyd.Width = 212;
            // 
            // yye
            // 
            this.yye.AutoHeight = false;
            this.yye.Name = "gridTextEdit1";
            this.yye.EditValueChanged += new System.EventHandler(this.DetailValue_Changed);
            this.yye.DoubleClick += new System.EventHandler(this.TabSales_Enter);
            this.yye.Leave += new System.EventHandler(this.CheckLastRow);
            // 
            // yyf
            // 
            this.yyf.Caption = "Unit";
            this.yyf.ColumnEdit = this.yzw;
            this.yyf.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.yyf.FieldName = "SUnitRatio";
            this.yyf.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.yyf.Name = "Unit";
            this.yyf.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.yyf.OptionsFilter.AllowFilter = false;
            this.yyf.Visible = true;
            this.yyf.VisibleIndex = 2;
            this.yyf.Width = 57;
            // 
            // yzw
            // 
            this.yzw.AutoHeight = false;
            this.yzw.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.yzw.Name = "repositoryItemCalcEdit1";
            this.yzw.EditValueChanged += new System.EventHandler(this.CalculateValue_Changed);
            this.yzw.DoubleClick += new System.EventHandler(this.btnViewItem_Click);
            this.yzw.Leave += new System.EventHandler(this.txtQuantity_EditValueChanged);
            // 
            // yyg
            // 
            this.yyg.Caption = "Qty";
            this.yyg.ColumnEdit = this.yzx;
            this.yyg.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.yyg.FieldName = "Quantity";
            this.yyg.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.yyg.Name = "Qty";
            this.yyg.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.yyg.OptionsFilter.AllowFilter = false;
            this.yyg.Visible = true;
            this.yyg.VisibleIndex = 3;
            this.yyg.Width = 58;
            // 
            // yzx
            // 
            this.yzx.AutoHeight = false;
            this.yzx.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.yzx.Name = "repositoryItemCalcEdit2";
            this.yzx.EditValueChanged += new System.EventHandler(this.CalculateValue_Changed);
            this.yzx.DoubleClick += new System.EventHandler(this.TabSales_Enter);
            this.yzx.Leave += new System.EventHandler(this.txtCurrentBaseQuantity_EditValueChanged);
            // 
            // yyh
            // 
            this.yyh.Caption = "Net Price";
            this.yyh.ColumnEdit = this.yzy;
            this.yyh.DisplayFormat.FormatString = "N2";
            this.yyh.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.yyh.FieldName = "SUnitPrice";
            this.yyh.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.yyh.Name = "Net Price";
            this.yyh.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.yyh.OptionsFilter.AllowFilter = false;
            this.yyh.Visible = true;
            this.yyh.VisibleIndex = 4;
            this.yyh.Width = 91;
            // 
            // yzy
            // 
            this.yzy.AutoHeight = false;
            this.yzy.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.yzy.Name = "repositoryItemCalcEdit3";
            this.yzy.EditValueChanged += new System.EventHandler(this.CalculateValue_Changed);
            this.yzy.DoubleClick += new System.EventHandler(this.TabSales_Enter);
            this.yzy.Leave += new System.EventHandler(this.txtUnitPrice_EditValueChanged);
            // 
            // yyi
            // 
            this.yyi.Caption = "Amount";
            this.yyi.DisplayFormat.FormatString = "N2";
            this.yyi.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.yyi.FieldName = "TotalAmount";
            this.yyi.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.yyi.Name = "Amount";
            this.yyi.OptionsColumn.AllowEdit = false;
            this.yyi.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.yyi.OptionsFilter.AllowFilter = false;
            this.yyi.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TotalAmount", "{0}")});
            this.yyi.Visible = true;
            this.yyi.VisibleIndex = 5;
            this.yyi.Width = 100;
            // 
            // yyj
            // 
            this.yyj.Caption = "Disc";
            this.yyj.ColumnEdit = this.yzz;
            this.yyj.DisplayFormat.FormatString = "N2";
            this.yyj.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.yyj.FieldName = "SDiscPercent";
            this.yyj.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.yyj.Name = "Disc";
            this.yyj.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.yyj.OptionsFilter.AllowFilter = false;
            // 
            // yzz
            // 
            this.yzz.AutoHeight = false;
            this.yzz.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.yzz.Name = "repositoryItemCalcEdit4";
            this.yzz.EditValueChanged += new System.EventHandler(this.CalculateValue_Changed);
            this.yzz.DoubleClick += new System.EventHandler(this.TabSales_Enter);
            this.yzz.Leave += new System.EventHandler(this.txtDiscPercent_EditValueChanged);
            // 
            // yyk
            // 
            this.yyk.Caption = "Nett";
            this.yyk.ColumnEdit = this.zaa;
            this.yyk.DisplayFormat.FormatString = "N2";
            this.yyk.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.yyk.FieldName = "NetAmt";
            this.yyk.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.yyk.Name = "Nett";
            this.yyk.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.yyk.OptionsFilter.AllowFilter = false;
            // 
            // zaa
            // 
            this.zaa.AutoHeight = false;
            this.zaa.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.zaa.Name = "repositoryItemCalcEdit5";
            this.zaa.EditValueChanged += new System.EventHandler(this.CalculateValue_Changed);
            this.zaa.DoubleClick += new System.EventHandler(this.TabSales_Enter);
            this.zaa.Leave += new System.EventHandler(this.txtDiscAmt_EditValueChanged);
            // 
            // yyl
            // 
            this.yyl.Caption = "Base UOM";
            this.yyl.ColumnEdit = this.yym;
            this.yyl.FieldName = "BaseUOM";
            this.yyl.Name = "Base UOM";
            this.yyl.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.yyl.OptionsFilter.AllowFilter = false;
            // 
            // yym
            // 
            this.yym.AutoHeight = false;
            this.yym.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.yym.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.yym.Name = "repositoryItem1";
            this.yym.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OpenCalculator);
            this.yym.EditValueChanged += new System.EventHandler(this.DetailValue_Changed);
            this.yym.DoubleClick += new System.EventHandler(this.TabSales_Enter);
            this.yym.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DateYear_KeyDown);
            this.yym.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DateYear_KeyPress);
            // 
            // yyn
            // 
            this.yyn.Caption = "Stock No.";
            this.yyn.ColumnEdit = this.yyo;
            this.yyn.FieldName = "StockID";
            this.yyn.Name = "Stock No.";
            this.yyn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.yyn.OptionsFilter.AllowFilter = false;
            // 
            // yyo
            // 
            this.yyo.AutoHeight = false;
            this.yyo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.yyo.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", "ID"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 30, "Description")});
            this.yyo.DisplayMember = "Description";
            this.yyo.Name = "repositoryItemLookUpEdit1";
            this.yyo.ValueMember = "ID";
            this.yyo.EditValueChanged += new System.EventHandler(this.DetailValue_Changed);
            this.yyo.DoubleClick += new System.EventHandler(this.TabSales_Enter);
            // 
            // yyp
            // 
            this.yyp.Caption = "DO Qty";
            this.yyp.ColumnEdit = this.yyq;
            this.yyp.DisplayFormat.FormatString = "N2";
            this.yyp.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.yyp.FieldName = "DOQuantity";
            this.yyp.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.yyp.Name = "DO Qty";
            this.yyp.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.yyp.OptionsFilter.AllowFilter = false;
            // 
            // yyq
            // 
            this.yyq.AutoHeight = false;
            this.yyq.Name = "repositoryItemTextEdit4";
            this.yyq.EditValueChanged += new System.EventHandler(this.CalculateValue_Changed);
            this.yyq.DoubleClick += new System.EventHandler(this.TabSales_Enter);
            this.yyq.Leave += new System.EventHandler(this.txtTax_EditValueChanged);
            // 
            // yyr
            // 
            this.yyr.Caption = "Bal. Pending";
            this.yyr.ColumnEdit = this.yys;
            this.yyr.DisplayFormat.FormatString = "N2";
            this.yyr.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.yyr.FieldName = "BalSQuantity";
            this.yyr.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.yyr.Name = "Bal. Pending";
            this.yyr.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.yyr.OptionsFilter.AllowFilter = false;
            // 
            // yys
            // 
            this.yys.AutoHeight = false;
            this.yys.Name = "repositoryItemTextEdit5";
            this.yys.ReadOnly = true;
            this.yys.DoubleClick += new System.EventHandler(this.TabSales_Enter);
            // 
            // yyt
            // 
            this.yyt.Caption = "Location ID";
            this.yyt.ColumnEdit = this.yyu;
            this.yyt.FieldName = "LocationID";
            this.yyt.Name = "Location ID";
            this.yyt.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.yyt.OptionsFilter.AllowFilter = false;
            // 
            // yyu
            // 
            this.yyu.AutoHeight = false;
            this.yyu.Name = "repositoryItem2";
            this.yyu.EditValueChanged += new System.EventHandler(this.DetailValue_Changed);
            this.yyu.DoubleClick += new System.EventHandler(this.TabSales_Enter);
            // 
            // zco
            // 
            this.zco.Caption = "Remark";
            this.zco.ColumnEdit = this.zcp;
            this.zco.FieldName = "Description";
            this.zco.Name = "Remark";
            // 
            // zcp
            // 
            this.zcp.Name = "repositoryItemMemoEdit1";
            this.zcp.EditValueChanged += new System.EventHandler(this.DetailValue_Changed);
            // 
            // zcy
            // 
            this.zcy.Caption = "Sort";
            this.zcy.FieldName = "Sort";
            this.zcy.Name = "Sort";
            this.zcy.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // zdf
            // 
            this.zdf.Caption = "Remark";
            this.zdf.ColumnEdit = this.zdi;
            this.zdf.FieldName = "DetailRemark";
            this.zdf.Name = "Remark";
            // 
            // zdi
            // 
            this.zdi.AutoHeight = false;
            this.zdi.Name = "repositoryItemTextEdit6";
            this.zdi.EditValueChanged += new System.EventHandler(this.DetailValue_Changed);
            // 
            // yyv
            // 
            this.yyv.Controls.Add(this.yyw);
            this.yyv.Name = "xtraTabPage2";
            this.yyv.Size = new System.Drawing.Size(692, 170);
            this.yyv.Text = "xtraTabPage2";
            // 
            // yyw
            // 
            this.yyw.DataSource = this.ypu;
            this.yyw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.yyw.Location = new System.Drawing.Point(0, 0);
            this.yyw.MainView = this.yyx;
            this.yyw.Name = "QSADetail2";
            this.yyw.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.yzg,
            this.yzi,
            this.yze,
            this.yzn,
            this.yzc,
            this.yzp,
            this.yzk,
            this.TextQuantityBac,
            this.yzr,
            this.yzu,
            this.zab,
            this.zac,
            this.zdj,
            this.zdl});
            this.yyw.Size = new System.Drawing.Size(692, 170);
            this.yyw.TabIndex = 1;
            this.yyw.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.yyx});
            // 
            // yyx
            // 
            this.yyx.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.yyy,
            this.yyz,
            this.yza,
            this.yzb,
            this.yzd,
            this.yzf,
            this.yzh,
            this.yzj,
            this.yzl,
            this.yzm,
            this.yzo,
            this.yzq,
            this.yzs,
            this.yzt,
            this.zcz,
            this.zdg,
            this.zdk});
            this.yyx.GridControl = this.yyw;
            this.yyx.Name = "gridView5";
            this.yyx.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
            this.yyx.OptionsFilter.AllowFilterEditor = false;
            this.yyx.OptionsNavigation.EnterMoveNextColumn = true;
            this.yyx.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.yyx.OptionsView.RowAutoHeight = true;
            this.yyx.OptionsView.ShowGroupPanel = false;
            this.yyx.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.zcz, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.yyx.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.yyx.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView_PopupMenuShowing);
            // 
            // yyy
            // 
            this.yyy.Caption = "Item Code";
            this.yyy.FieldName = "ItemCode";
            this.yyy.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.yyy.Name = "Item Code";
            this.yyy.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.yyy.OptionsColumn.ReadOnly = true;
            this.yyy.OptionsFilter.AllowFilter = false;
            this.yyy.Visible = true;
            this.yyy.VisibleIndex = 0;
            this.yyy.Width = 111;
            // 
            // yyz
            // 
            this.yyz.Caption = "Description";
            this.yyz.ColumnEdit = this.zab;
            this.yyz.DisplayFormat.FormatString = "N2";
            this.yyz.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.yyz.FieldName = "SDiscPercent";
            this.yyz.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.yyz.Name = "Description";
            this.yyz.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.yyz.OptionsFilter.AllowFilter = false;
            this.yyz.Visible = true;
            this.yyz.VisibleIndex = 1;
            // 
            // zab
            // 
            this.zab.AutoHeight = false;
            this.zab.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.zab.Name = "repositoryItemCalcEdit6";
            this.zab.EditValueChanged += new System.EventHandler(this.CalculateValue_Changed);
            this.zab.DoubleClick += new System.EventHandler(this.TabSales_Enter);
            this.zab.Leave += new System.EventHandler(this.txtDetailDiscPercent_EditValueChanged);
            // 
            // yza
            // 
            this.yza.Caption = "Unit Price";
            this.yza.ColumnEdit = this.zac;
            this.yza.DisplayFormat.FormatString = "N2";
            this.yza.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.yza.FieldName = "NetAmt";
            this.yza.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.yza.Name = "Unit Price";
            this.yza.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.yza.OptionsFilter.AllowFilter = false;
            this.yza.Visible = true;
            this.yza.VisibleIndex = 2;
            // 
            // zac
            // 
            this.zac.AutoHeight = false;
            this.zac.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.zac.Name = "repositoryItemCalcEdit7";
            this.zac.EditValueChanged += new System.EventHandler(this.CalculateValue_Changed);
            this.zac.DoubleClick += new System.EventHandler(this.TabSales_Enter);
            this.zac.Leave += new System.EventHandler(this.txtDetailDiscAmt_EditValueChanged);
            // 
            // yzb
            // 
            this.yzb.Caption = "Base UOM";
            this.yzb.ColumnEdit = this.yzc;
            this.yzb.FieldName = "BaseUOM";
            this.yzb.Name = "Base UOM";
            this.yzb.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.yzb.OptionsFilter.AllowFilter = false;
            this.yzb.Visible = true;
            this.yzb.VisibleIndex = 3;
            // 
            // yzc
            // 
            this.yzc.AutoHeight = false;
            this.yzc.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.yzc.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.yzc.Name = "repositoryItem3";
            this.yzc.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OpenCalculator);
            this.yzc.EditValueChanged += new System.EventHandler(this.DetailValue_Changed);
            this.yzc.DoubleClick += new System.EventHandler(this.TabSales_Enter);
            this.yzc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DateYear_KeyDown);
            this.yzc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DateYear_KeyPress);
            // 
            // yzd
            // 
            this.yzd.Caption = "Stock No";
            this.yzd.ColumnEdit = this.yze;
            this.yzd.FieldName = "StockID";
            this.yzd.Name = "Stock No";
            this.yzd.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.yzd.OptionsFilter.AllowFilter = false;
            this.yzd.Visible = true;
            this.yzd.VisibleIndex = 4;
            // 
            // yze
            // 
            this.yze.AutoHeight = false;
            this.yze.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.yze.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", "ID"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 30, "Description")});
            this.yze.DisplayMember = "Description";
            this.yze.Name = "repositoryItemLookUpEdit3";
            this.yze.ValueMember = "ID";
            this.yze.EditValueChanged += new System.EventHandler(this.DetailValue_Changed);
            this.yze.DoubleClick += new System.EventHandler(this.TabSales_Enter);
            // 
            // yzf
            // 
            this.yzf.Caption = "DO Qty";
            this.yzf.ColumnEdit = this.yzg;
            this.yzf.DisplayFormat.FormatString = "N2";
            this.yzf.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.yzf.FieldName = "DOQuantity";
            this.yzf.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.yzf.Name = "DO Qty";
            this.yzf.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.yzf.OptionsFilter.AllowFilter = false;
            this.yzf.Visible = true;
            this.yzf.VisibleIndex = 5;
            // 
            // yzg
            // 
            this.yzg.AutoHeight = false;
            this.yzg.Name = "repositoryItem4";
            this.yzg.EditValueChanged += new System.EventHandler(this.CalculateValue_Changed);
            this.yzg.DoubleClick += new System.EventHandler(this.TabSales_Enter);
            this.yzg.Leave += new System.EventHandler(this.txtDetailTax_EditValueChanged);
            // 
            // yzh
            // 
            this.yzh.Caption = "Bal. Pending";
            this.yzh.ColumnEdit = this.yzi;
            this.yzh.DisplayFormat.FormatString = "N2";
            this.yzh.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.yzh.FieldName = "BalSQuantity";
            this.yzh.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.yzh.Name = "Bal. Pending";
            this.yzh.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.yzh.OptionsColumn.ReadOnly = true;
            this.yzh.OptionsFilter.AllowFilter = false;
            this.yzh.Visible = true;
            this.yzh.VisibleIndex = 6;
            // 
            // yzi
            // 
            this.yzi.AutoHeight = false;
            this.yzi.Name = "repositoryItem5";
            this.yzi.ReadOnly = true;
            this.yzi.DoubleClick += new System.EventHandler(this.TabSales_Enter);
            // 
            // yzj
            // 
            this.yzj.Caption = "Unit";
            this.yzj.ColumnEdit = this.yzk;
            this.yzj.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.yzj.FieldName = "SUnitRatio";
            this.yzj.Name = "Unit";
            this.yzj.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.yzj.OptionsColumn.ReadOnly = true;
            this.yzj.OptionsFilter.AllowFilter = false;
            this.yzj.Visible = true;
            this.yzj.VisibleIndex = 7;
            // 
            // yzk
            // 
            this.yzk.AutoHeight = false;
            this.yzk.Name = "repositoryItem6";
            this.yzk.DoubleClick += new System.EventHandler(this.TabSales_Enter);
            // 
            // yzl
            // 
            this.yzl.Caption = "STU Qty";
            this.yzl.ColumnEdit = this.TextQuantityBac;
            this.yzl.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.yzl.FieldName = "Quantity";
            this.yzl.Name = "STU Qty";
            this.yzl.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.yzl.OptionsColumn.ReadOnly = true;
            this.yzl.OptionsFilter.AllowFilter = false;
            this.yzl.Visible = true;
            this.yzl.VisibleIndex = 8;
            // 
            // TextQuantityBac
            // 
            this.TextQuantityBac.AutoHeight = false;
            this.TextQuantityBac.Name = "catHidden1";
            this.TextQuantityBac.DoubleClick += new System.EventHandler(this.TabSales_Enter);
            // 
            // yzm
            // 
            this.yzm.Caption = "Project";
            this.yzm.ColumnEdit = this.yzn;
            this.yzm.FieldName = "LocationID";
            this.yzm.Name = "Project";
            this.yzm.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.yzm.OptionsFilter.AllowFilter = false;
            this.yzm.Visible = true;
            this.yzm.VisibleIndex = 9;
            // 
            // yzn
            // 
            this.yzn.AutoHeight = false;
            this.yzn.Name = "repositoryItem7";
            this.yzn.EditValueChanged += new System.EventHandler(this.DetailValue_Changed);
            this.yzn.DoubleClick += new System.EventHandler(this.TabSales_Enter);
            // 
            // yzo
            // 
            this.yzo.Caption = "Remark";
            this.yzo.ColumnEdit = this.yzp;
            this.yzo.FieldName = "CostCentreID";
            this.yzo.Name = "Remark";
            this.yzo.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.yzo.OptionsFilter.AllowFilter = false;
            this.yzo.Visible = true;
            this.yzo.VisibleIndex = 10;
            // 
            // yzp
            // 
            this.yzp.AutoHeight = false;
            this.yzp.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.yzp.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", "ID"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 30, "Description")});
            this.yzp.DisplayMember = "Description";
            this.yzp.Name = "repositoryItem8";
            this.yzp.NullText = "";
            this.yzp.ValueMember = "ID";
            this.yzp.EditValueChanged += new System.EventHandler(this.DetailValue_Changed);
            this.yzp.DoubleClick += new System.EventHandler(this.TabSales_Enter);
            // 
            // yzq
            // 
            this.yzq.Caption = "Analysis 1";
            this.yzq.ColumnEdit = this.yzr;
            this.yzq.FieldName = "InventoryAna1";
            this.yzq.Name = "Analysis 1";
            this.yzq.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.yzq.OptionsFilter.AllowFilter = false;
            this.yzq.Visible = true;
            this.yzq.VisibleIndex = 11;
            // 
            // yzr
            // 
            this.yzr.AutoHeight = false;
            this.yzr.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.yzr.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", "ID"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 30, "Description")});
            this.yzr.DisplayMember = "Description";
            this.yzr.Name = "repositoryItem9";
            this.yzr.NullText = "";
            this.yzr.ValueMember = "ID";
            this.yzr.EditValueChanged += new System.EventHandler(this.DetailValue_Changed);
            this.yzr.DoubleClick += new System.EventHandler(this.TabSales_Enter);
            // 
            // yzs
            // 
            this.yzs.Caption = "Analysis 2";
            this.yzs.FieldName = "InventoryAna2";
            this.yzs.Name = "Analysis 2";
            this.yzs.OptionsColumn.AllowEdit = false;
            this.yzs.OptionsFilter.AllowFilter = false;
            this.yzs.Visible = true;
            this.yzs.VisibleIndex = 12;
            // 
            // yzt
            // 
            this.yzt.Caption = "Analysis 3";
            this.yzt.ColumnEdit = this.yzu;
            this.yzt.FieldName = "InventoryAna3";
            this.yzt.Name = "Analysis 3";
            this.yzt.OptionsFilter.AllowFilter = false;
            this.yzt.Visible = true;
            this.yzt.VisibleIndex = 13;
            // 
            // yzu
            // 
            this.yzu.AutoHeight = false;
            this.yzu.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.yzu.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", "ID"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description")});
            this.yzu.DisplayMember = "Description";
            this.yzu.Name = "repositoryItem10";
            this.yzu.NullText = "";
            this.yzu.ValueMember = "ID";
            this.yzu.EditValueChanged += new System.EventHandler(this.DetailValue_Changed);
            this.yzu.DoubleClick += new System.EventHandler(this.TabSales_Enter);
            // 
            // zcz
            // 
            this.zcz.Caption = "Sort";
            this.zcz.FieldName = "Sort";
            this.zcz.Name = "zcz";
            this.zcz.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // zdg
            // 
            this.zdg.Caption = "Remark";
            this.zdg.ColumnEdit = this.zdj;
            this.zdg.FieldName = "DetailRemark";
            this.zdg.Name = "Remark";
            // 
            // zdj
            // 
            this.zdj.AutoHeight = false;
            this.zdj.Name = "repositoryItem11";
            this.zdj.EditValueChanged += new System.EventHandler(this.DetailValue_Changed);
            // 
            // zdk
            // 
            this.zdk.Caption = "Date";
            this.zdk.ColumnEdit = this.zdl;
            this.zdk.DisplayFormat.FormatString = "d";
            this.zdk.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.zdk.FieldName = "DeliveryDate";
            this.zdk.Name = "Date";
            this.zdk.Visible = true;
            this.zdk.VisibleIndex = 14;
            // 
            // zdl
            // 
            this.zdl.AutoHeight = false;
            this.zdl.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.zdl.Name = "repositoryItem12";
            this.zdl.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.zdl.EditValueChanged += new System.EventHandler(this.DetailValue_Changed);
            // 
            // yxx
            // 
            this.yxx.BackColor = System.Drawing.SystemColors.Highlight;
            this.yxx.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.yxx.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.yxx.Location = new System.Drawing.Point(19, 7);
            this.yxx.Name = "Qt&y";
            this.yxx.Size = new System.Drawing.Size(95, 23);
            this.yxx.TabIndex = 25;
            this.yxx.Text = "Qt&y";
            this.yxx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbNettAmt
            // 
            this.tbNettAmt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ytt, "BalanceAmt", true));
            this.tbNettAmt.Location = new System.Drawing.Point(593, 10);
            this.tbNettAmt.Name = "tbNettAmt";
            this.tbNettAmt.Size = new System.Drawing.Size(81, 26);
            this.tbNettAmt.TabIndex = 44;
            this.tbNettAmt.TabStop = false;
            this.tbNettAmt.Text = "0.00";
            this.tbNettAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbNettAmt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxField_KeyDown);
            this.tbNettAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxRate_KeyPress);
            this.tbNettAmt.Validated += new System.EventHandler(this.TextBoxRate_Leave);
            // 
            // yvo
            // 
            this.yvo.BackColor = System.Drawing.Color.Transparent;
            this.yvo.Location = new System.Drawing.Point(437, 44);
            this.yvo.Name = "Is Multi";
            this.yvo.Size = new System.Drawing.Size(101, 21);
            this.yvo.TabIndex = 0;
            this.yvo.TabStop = false;
            this.yvo.Text = "Is Multi";
            this.yvo.UseVisualStyleBackColor = false;
            this.yvo.Visible = false;
            // 
            // zbq
            // 
            this.zbq.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.ytt, "SaleTypeID", true));
            this.zbq.DisplayMember = "Description";
            this.zbq.Location = new System.Drawing.Point(433, 10);
            this.zbq.Name = "Nett Amt";
            this.zbq.Size = new System.Drawing.Size(153, 26);
            this.zbq.TabIndex = 45;
            this.zbq.TabStop = false;
            this.zbq.Text = "Nett Amt";
            this.zbq.ValueMember = "ID";
            this.zbq.SelectedIndexChanged += new System.EventHandler(this.ComboBoxLocCurrency_SelectedIndexChanged);
            this.zbq.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SelectionControl_KeyDown);
            this.zbq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxHeader_KeyPress);
            this.zbq.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SelectionControl_MouseDown);
            // 
            // cbPayMode
            // 
            this.cbPayMode.DisplayMember = "Description";
            this.cbPayMode.DropDownWidth = 300;
            this.cbPayMode.ForeColor = System.Drawing.Color.Blue;
            this.cbPayMode.Location = new System.Drawing.Point(542, 43);
            this.cbPayMode.Name = "cbPayMode";
            this.cbPayMode.Size = new System.Drawing.Size(132, 26);
            this.cbPayMode.TabIndex = 0;
            this.cbPayMode.TabStop = false;
            this.cbPayMode.ValueMember = "ID";
            // 
            // tbNetAmt
            // 
            this.tbNetAmt.BackColor = System.Drawing.SystemColors.ControlText;
            this.tbNetAmt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbNetAmt.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNetAmt.ForeColor = System.Drawing.Color.Chartreuse;
            this.tbNetAmt.Location = new System.Drawing.Point(304, 30);
            this.tbNetAmt.Name = "tbNetAmt";
            this.tbNetAmt.ReadOnly = true;
            this.tbNetAmt.Size = new System.Drawing.Size(122, 26);
            this.tbNetAmt.TabIndex = 31;
            this.tbNetAmt.TabStop = false;
            this.tbNetAmt.Text = "0.00";
            this.tbNetAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbNetAmt.WordWrap = false;
            this.tbNetAmt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxField_KeyDown);
            // 
            // yxy
            // 
            this.yxy.BackColor = System.Drawing.SystemColors.Highlight;
            this.yxy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.yxy.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.yxy.Location = new System.Drawing.Point(209, 7);
            this.yxy.Name = "Discount";
            this.yxy.Size = new System.Drawing.Size(95, 23);
            this.yxy.TabIndex = 24;
            this.yxy.Text = "Discount";
            this.yxy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbDiscAmt
            // 
            this.tbDiscAmt.BackColor = System.Drawing.SystemColors.Info;
            this.tbDiscAmt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbDiscAmt.Location = new System.Drawing.Point(209, 30);
            this.tbDiscAmt.Name = "tbDiscAmt";
            this.tbDiscAmt.ReadOnly = true;
            this.tbDiscAmt.Size = new System.Drawing.Size(95, 26);
            this.tbDiscAmt.TabIndex = 30;
            this.tbDiscAmt.TabStop = false;
            this.tbDiscAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDiscAmt.WordWrap = false;
            this.tbDiscAmt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxField_KeyDown);
            // 
            // yxw
            // 
            this.yxw.BackColor = System.Drawing.SystemColors.Highlight;
            this.yxw.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.yxw.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.yxw.Location = new System.Drawing.Point(114, 7);
            this.yxw.Name = "Tax";
            this.yxw.Size = new System.Drawing.Size(95, 23);
            this.yxw.TabIndex = 26;
            this.yxw.Text = "Tax";
            this.yxw.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbTaxAmt
            // 
            this.tbTaxAmt.BackColor = System.Drawing.SystemColors.Info;
            this.tbTaxAmt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbTaxAmt.Location = new System.Drawing.Point(114, 30);
            this.tbTaxAmt.Name = "tbTaxAmt";
            this.tbTaxAmt.ReadOnly = true;
            this.tbTaxAmt.Size = new System.Drawing.Size(95, 26);
            this.tbTaxAmt.TabIndex = 29;
            this.tbTaxAmt.TabStop = false;
            this.tbTaxAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbTaxAmt.WordWrap = false;
            this.tbTaxAmt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxField_KeyDown);
            // 
            // yxv
            // 
            this.yxv.BackColor = System.Drawing.SystemColors.Highlight;
            this.yxv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.yxv.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.yxv.Location = new System.Drawing.Point(304, 7);
            this.yxv.Name = "Net Amount";
            this.yxv.Size = new System.Drawing.Size(122, 23);
            this.yxv.TabIndex = 27;
            this.yxv.Text = "Net Amount";
            this.yxv.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbSubTotal
            // 
            this.tbSubTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbSubTotal.Location = new System.Drawing.Point(19, 30);
            this.tbSubTotal.Name = "tbSubTotal";
            this.tbSubTotal.Size = new System.Drawing.Size(95, 26);
            this.tbSubTotal.TabIndex = 28;
            this.tbSubTotal.TabStop = false;
            this.tbSubTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSubTotal.WordWrap = false;
            this.tbSubTotal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxField_KeyDown);
            this.tbSubTotal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSubTotal_KeyPress);
            this.tbSubTotal.Validated += new System.EventHandler(this.tbSubTotal_Validated);
            // 
            // ywc
            // 
            this.ywc.Controls.Add(this.ywk);
            this.ywc.Controls.Add(this.ywd);
            this.ywc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ywc.Location = new System.Drawing.Point(0, 0);
            this.ywc.Name = "panel2";
            this.ywc.Size = new System.Drawing.Size(698, 424);
            this.ywc.TabIndex = 1;
            // 
            // ywk
            // 
            this.ywk.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ywk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ywk.Location = new System.Drawing.Point(514, 31);
            this.ywk.Name = "Add Serial";
            this.ywk.Size = new System.Drawing.Size(79, 25);
            this.ywk.TabIndex = 4;
            this.ywk.TabStop = false;
            this.ywk.Text = "Add Serial";
            this.ywk.UseVisualStyleBackColor = false;
            this.ywk.Click += new System.EventHandler(this.DetailOk_Click);
            // 
            // ywd
            // 
            this.ywd.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.ywd.CaptionVisible = false;
            this.ywd.DataMember = "";
            this.ywd.DataSource = this.ywe;
            this.ywd.EnterNormal = false;
            this.ywd.EnterToNext = true;
            this.ywd.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.ywd.Location = new System.Drawing.Point(81, 70);
            this.ywd.Name = "grid4";
            this.ywd.Size = new System.Drawing.Size(512, 295);
            this.ywd.TabIndex = 0;
            this.ywd.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.ywf});
            this.ywd.TabStop = false;
            this.ywd.UpDownKey = false;
            this.ywd.VertScrollBars = true;
            this.ywd.CurrentCellChanged += new System.EventHandler(this.DetailPosition_Changed);
            // 
            // ywe
            // 
            this.ywe.Table = this.ytx.InventoryCS;
            // 
            // ywf
            // 
            this.ywf.AllowSorting = false;
            this.ywf.DataGrid = this.ywd;
            this.ywf.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.ywg,
            this.ywh,
            this.ywi,
            this.ywj});
            this.ywf.HeaderBackColor = System.Drawing.SystemColors.Highlight;
            this.ywf.HeaderForeColor = System.Drawing.SystemColors.Control;
            this.ywf.MappingName = "dbTable";
            this.ywf.RowHeadersVisible = false;
            // 
            // ywg
            // 
            this.ywg.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.ywg.DataSource1 = null;
            this.ywg.DataSource2 = null;
            this.ywg.DisplayMember = "Description";
            this.ywg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.ywg.Dropdownwidth = 300;
            this.ywg.Format = "";
            this.ywg.FormatInfo = null;
            this.ywg.MappingName = "FromBin";
            this.ywg.MaxDropDownItems = 8;
            this.ywg.MaxLength = 0;
            this.ywg.NullText = "";
            this.ywg.SelectedIndex = -1;
            this.ywg.Text = "";
            this.ywg.ValueMember = "ID";
            this.ywg.Width = 125;
            // 
            // ywh
            // 
            this.ywh.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.ywh.DataSource1 = null;
            this.ywh.DataSource2 = null;
            this.ywh.DisplayMember = "Description";
            this.ywh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.ywh.Dropdownwidth = 300;
            this.ywh.Format = "";
            this.ywh.FormatInfo = null;
            this.ywh.MappingName = "ToBin";
            this.ywh.MaxDropDownItems = 8;
            this.ywh.MaxLength = 0;
            this.ywh.NullText = "";
            this.ywh.SelectedIndex = -1;
            this.ywh.Text = "";
            this.ywh.ValueMember = "ID";
            this.ywh.Width = 125;
            // 
            // ywi
            // 
            this.ywi.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.ywi.DataSource1 = null;
            this.ywi.DataSource2 = null;
            this.ywi.DisplayMember = "Description";
            this.ywi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.ywi.Dropdownwidth = 300;
            this.ywi.Format = "";
            this.ywi.FormatInfo = null;
            this.ywi.MappingName = "StockID";
            this.ywi.MaxDropDownItems = 8;
            this.ywi.MaxLength = 0;
            this.ywi.NullText = "";
            this.ywi.SelectedIndex = -1;
            this.ywi.Text = "";
            this.ywi.ValueMember = "ID";
            this.ywi.Width = 125;
            // 
            // ywj
            // 
            this.ywj.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.ywj.Format = "";
            this.ywj.FormatInfo = null;
            this.ywj.MappingName = "SUnitRatio";
            this.ywj.NullText = "";
            this.ywj.Width = 110;
            // 
            // ytk
            // 
            this.ytk.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ytk.Controls.Add(this.yvk);
            this.ytk.Controls.Add(this.tbRemark);
            this.ytk.Controls.Add(this.groupBox4);
            this.ytk.Controls.Add(this.yua);
            this.ytk.Controls.Add(this.groupBox2);
            this.ytk.Location = new System.Drawing.Point(4, 25);
            this.ytk.Name = "Information";
            this.ytk.Size = new System.Drawing.Size(698, 426);
            this.ytk.TabIndex = 1;
            this.ytk.Text = "Information";
            this.ytk.UseVisualStyleBackColor = true;
            this.ytk.Paint += new System.Windows.Forms.PaintEventHandler(this.TabControl_Paint);
            // 
            // yvk
            // 
            this.yvk.BackColor = System.Drawing.Color.Transparent;
            this.yvk.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.yvk.Location = new System.Drawing.Point(26, 391);
            this.yvk.Name = "Sales Remarks";
            this.yvk.Size = new System.Drawing.Size(145, 20);
            this.yvk.TabIndex = 13;
            this.yvk.Text = "Sales Remarks";
            this.yvk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbRemark
            // 
            this.tbRemark.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ytt, "Remark", true));
            this.tbRemark.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbRemark.Location = new System.Drawing.Point(180, 389);
            this.tbRemark.Multiline = true;
            this.tbRemark.Name = "tbRemark";
            this.tbRemark.Size = new System.Drawing.Size(496, 26);
            this.tbRemark.TabIndex = 9;
            this.tbRemark.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxField_KeyDown);
            this.tbRemark.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxField_KeyPress);
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox4.Controls.Add(this.yvj);
            this.groupBox4.Controls.Add(this.yvi);
            this.groupBox4.Controls.Add(this.yvh);
            this.groupBox4.Controls.Add(this.yvg);
            this.groupBox4.Controls.Add(this.cboFreightType);
            this.groupBox4.Controls.Add(this.cboShipMode);
            this.groupBox4.Controls.Add(this.tbDocNo);
            this.groupBox4.Controls.Add(this.tbShipAgent);
            this.groupBox4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.groupBox4.Location = new System.Drawing.Point(381, 243);
            this.groupBox4.Name = "Shipping Detail";
            this.groupBox4.Size = new System.Drawing.Size(295, 140);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Shipping Detail";
            // 
            // yvj
            // 
            this.yvj.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.yvj.Location = new System.Drawing.Point(9, 109);
            this.yvj.Name = "Freight Type";
            this.yvj.Size = new System.Drawing.Size(126, 20);
            this.yvj.TabIndex = 15;
            this.yvj.Text = "Freight Type";
            this.yvj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // yvi
            // 
            this.yvi.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.yvi.Location = new System.Drawing.Point(9, 77);
            this.yvi.Name = "Ship Mode";
            this.yvi.Size = new System.Drawing.Size(126, 20);
            this.yvi.TabIndex = 14;
            this.yvi.Text = "Ship Mode";
            this.yvi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // yvh
            // 
            this.yvh.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.yvh.Location = new System.Drawing.Point(9, 48);
            this.yvh.Name = "Tracking No";
            this.yvh.Size = new System.Drawing.Size(126, 20);
            this.yvh.TabIndex = 13;
            this.yvh.Text = "Tracking No";
            this.yvh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // yvg
            // 
            this.yvg.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.yvg.Location = new System.Drawing.Point(9, 20);
            this.yvg.Name = "Agent";
            this.yvg.Size = new System.Drawing.Size(126, 20);
            this.yvg.TabIndex = 12;
            this.yvg.Text = "Agent";
            this.yvg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboFreightType
            // 
            this.cboFreightType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.ytt, "FreightUOM", true));
            this.cboFreightType.DisplayMember = "Value";
            this.cboFreightType.DropDownWidth = 250;
            this.cboFreightType.ItemHeight = 18;
            this.cboFreightType.Location = new System.Drawing.Point(139, 110);
            this.cboFreightType.Name = "cboFreightType";
            this.cboFreightType.Size = new System.Drawing.Size(130, 26);
            this.cboFreightType.TabIndex = 3;
            this.cboFreightType.ValueMember = "Value";
            this.cboFreightType.SelectedIndexChanged += new System.EventHandler(this.DateControl_ValueChanged);
            this.cboFreightType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DateControl_KeyDown);
            this.cboFreightType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxHeader_KeyPress);
            this.cboFreightType.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DateControl_MouseDown);
            // 
            // cboShipMode
            // 
            this.cboShipMode.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.ytt, "ShipID", true));
            this.cboShipMode.DisplayMember = "Description";
            this.cboShipMode.DropDownWidth = 250;
            this.cboShipMode.ItemHeight = 18;
            this.cboShipMode.Location = new System.Drawing.Point(139, 79);
            this.cboShipMode.Name = "cboShipMode";
            this.cboShipMode.Size = new System.Drawing.Size(130, 26);
            this.cboShipMode.TabIndex = 2;
            this.cboShipMode.ValueMember = "ID";
            this.cboShipMode.SelectedIndexChanged += new System.EventHandler(this.DateControl_ValueChanged);
            this.cboShipMode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DateControl_KeyDown);
            this.cboShipMode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxHeader_KeyPress);
            this.cboShipMode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DateControl_MouseDown);
            // 
            // tbDocNo
            // 
            this.tbDocNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ytt, "DocumentNo", true));
            this.tbDocNo.Location = new System.Drawing.Point(139, 50);
            this.tbDocNo.Name = "tbDocNo";
            this.tbDocNo.Size = new System.Drawing.Size(130, 26);
            this.tbDocNo.TabIndex = 1;
            this.tbDocNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDocNo.TextChanged += new System.EventHandler(this.TextBoxNum_GotFocus);
            this.tbDocNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxField_KeyDown);
            this.tbDocNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxField_KeyPress);
            this.tbDocNo.Validated += new System.EventHandler(this.TxtBox_DetailRate_LostFocus);
            // 
            // tbShipAgent
            // 
            this.tbShipAgent.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ytt, "ShippingAgent", true));
            this.tbShipAgent.Location = new System.Drawing.Point(139, 21);
            this.tbShipAgent.Name = "tbShipAgent";
            this.tbShipAgent.Size = new System.Drawing.Size(130, 26);
            this.tbShipAgent.TabIndex = 0;
            this.tbShipAgent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbShipAgent.TextChanged += new System.EventHandler(this.TextBoxNum_GotFocus);
            this.tbShipAgent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxField_KeyDown);
            this.tbShipAgent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxField_KeyPress);
            this.tbShipAgent.Validated += new System.EventHandler(this.TxtBox_DetailRate_LostFocus);
            // 
            // yua
            // 
            this.yua.BackColor = System.Drawing.Color.WhiteSmoke;
            this.yua.Controls.Add(this.tbInvPostal);
            this.yua.Controls.Add(this.tbInvCountry);
            this.yua.Controls.Add(this.tbInvState);
            this.yua.Controls.Add(this.zcu);
            this.yua.Controls.Add(this.btnRandomBuyer);
            this.yua.Controls.Add(this.yvz);
            this.yua.Controls.Add(this.yvy);
            this.yua.Controls.Add(this.tbInvCity);
            this.yua.Controls.Add(this.tbInvPhone1);
            this.yua.Controls.Add(this.tbInvFax);
            this.yua.Controls.Add(this.tbInvAddr4);
            this.yua.Controls.Add(this.tbInvAddr3);
            this.yua.Controls.Add(this.tbInvAddr2);
            this.yua.Controls.Add(this.tbInvAddr1);
            this.yua.Location = new System.Drawing.Point(381, 4);
            this.yua.Name = "Group1";
            this.yua.Size = new System.Drawing.Size(295, 233);
            this.yua.TabIndex = 1;
            this.yua.TabStop = false;
            this.yua.Text = "Address Info";
            // 
            // tbInvPostal
            // 
            this.tbInvPostal.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ytt, "InvPostalCode", true));
            this.tbInvPostal.Location = new System.Drawing.Point(153, 199);
            this.tbInvPostal.MaxLength = 50;
            this.tbInvPostal.Name = "tbInvPostal";
            this.tbInvPostal.Size = new System.Drawing.Size(136, 26);
            this.tbInvPostal.TabIndex = 9;
            this.tbInvPostal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxField_KeyDown);
            this.tbInvPostal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxField_KeyPress);
            // 
            // tbInvCountry
            // 
            this.tbInvCountry.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ytt, "InvCountry", true));
            this.tbInvCountry.Location = new System.Drawing.Point(14, 199);
            this.tbInvCountry.MaxLength = 50;
            this.tbInvCountry.Name = "tbInvCountry";
            this.tbInvCountry.Size = new System.Drawing.Size(133, 26);
            this.tbInvCountry.TabIndex = 8;
            this.tbInvCountry.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxField_KeyDown);
            this.tbInvCountry.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxField_KeyPress);
            // 
            // tbInvState
            // 
            this.tbInvState.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ytt, "InvState", true));
            this.tbInvState.Location = new System.Drawing.Point(153, 173);
            this.tbInvState.MaxLength = 50;
            this.tbInvState.Name = "tbInvState";
            this.tbInvState.Size = new System.Drawing.Size(136, 26);
            this.tbInvState.TabIndex = 7;
            this.tbInvState.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxField_KeyDown);
            this.tbInvState.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxField_KeyPress);
            // 
            // zcu
            // 
            this.zcu.EnterMoveNextControl = true;
            this.zcu.Location = new System.Drawing.Point(105, 15);
            this.zcu.MinimumSize = new System.Drawing.Size(0, 24);
            this.zcu.Name = "salesSearchLookUpEdit1";
            this.zcu.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.zcu.Properties.AutoHeight = false;
            this.zcu.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.zcu.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.zcu.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("BuyerID", "BuyerID", 75, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name", 175, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.zcu.Properties.DataSource = this.zcs;
            this.zcu.Properties.DisplayMember = "Name";
            this.zcu.Properties.DropDownRows = 10;
            this.zcu.Properties.NullText = "";
            this.zcu.Properties.PopupWidth = 400;
            this.zcu.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.zcu.Properties.ShowFooter = false;
            this.zcu.Properties.SortColumnIndex = 1;
            this.zcu.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.zcu.Properties.ValueMember = "BuyerID";
            this.zcu.Size = new System.Drawing.Size(164, 24);
            this.zcu.TabIndex = 17;
            this.zcu.Visible = false;
            this.zcu.EditValueChanged += new System.EventHandler(this.glookUpEdit1_EditValueChanged);
            // 
            // zcs
            // 
            this.zcs.Table = this.ytr.Buyer;
            // 
            // btnRandomBuyer
            // 
            this.btnRandomBuyer.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnRandomBuyer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRandomBuyer.Image = ((System.Drawing.Image)(resources.GetObject("btnRandomBuyer.Image")));
            this.btnRandomBuyer.Location = new System.Drawing.Point(272, 14);
            this.btnRandomBuyer.Name = "btnRandomBuyer";
            this.btnRandomBuyer.Size = new System.Drawing.Size(17, 26);
            this.btnRandomBuyer.TabIndex = 23;
            this.btnRandomBuyer.UseVisualStyleBackColor = false;
            this.btnRandomBuyer.Click += new System.EventHandler(this.btnRandomBuyer_Click);
            // 
            // yvz
            // 
            this.yvz.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.yvz.Location = new System.Drawing.Point(4, 15);
            this.yvz.Name = "Buyer";
            this.yvz.Size = new System.Drawing.Size(95, 19);
            this.yvz.TabIndex = 16;
            this.yvz.Text = "Buyer";
            this.yvz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // yvy
            // 
            this.yvy.Location = new System.Drawing.Point(105, 14);
            this.yvy.Name = "Select";
            this.yvy.Size = new System.Drawing.Size(164, 26);
            this.yvy.TabIndex = 0;
            this.yvy.TabStop = false;
            this.yvy.Text = "Select";
            this.yvy.SelectedIndexChanged += new System.EventHandler(this.PeripheralInfo_Changed);
            // 
            // tbInvCity
            // 
            this.tbInvCity.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ytt, "InvCity", true));
            this.tbInvCity.Location = new System.Drawing.Point(14, 173);
            this.tbInvCity.MaxLength = 50;
            this.tbInvCity.Name = "tbInvCity";
            this.tbInvCity.Size = new System.Drawing.Size(133, 26);
            this.tbInvCity.TabIndex = 6;
            this.tbInvCity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxField_KeyDown);
            this.tbInvCity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxField_KeyPress);
            // 
            // tbInvPhone1
            // 
            this.tbInvPhone1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ytt, "InvPhone1", true));
            this.tbInvPhone1.Location = new System.Drawing.Point(180, 147);
            this.tbInvPhone1.Name = "tbInvPhone1";
            this.tbInvPhone1.Size = new System.Drawing.Size(109, 26);
            this.tbInvPhone1.TabIndex = 5;
            this.tbInvPhone1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxField_KeyDown);
            this.tbInvPhone1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxField_KeyPress);
            // 
            // tbInvFax
            // 
            this.tbInvFax.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ytt, "InvFax1", true));
            this.tbInvFax.Location = new System.Drawing.Point(14, 147);
            this.tbInvFax.Name = "tbInvFax";
            this.tbInvFax.Size = new System.Drawing.Size(166, 26);
            this.tbInvFax.TabIndex = 4;
            this.tbInvFax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxField_KeyDown);
            this.tbInvFax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxField_KeyPress);
            // 
            // tbInvAddr4
            // 
            this.tbInvAddr4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ytt, "InvAddress4", true));
            this.tbInvAddr4.Location = new System.Drawing.Point(14, 121);
            this.tbInvAddr4.Name = "tbInvAddr4";
            this.tbInvAddr4.Size = new System.Drawing.Size(275, 26);
            this.tbInvAddr4.TabIndex = 3;
            this.tbInvAddr4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxField_KeyDown);
            this.tbInvAddr4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxField_KeyPress);
            // 
            // tbInvAddr3
            // 
            this.tbInvAddr3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ytt, "InvAddress3", true));
            this.tbInvAddr3.Location = new System.Drawing.Point(14, 95);
            this.tbInvAddr3.Name = "tbInvAddr3";
            this.tbInvAddr3.Size = new System.Drawing.Size(275, 26);
            this.tbInvAddr3.TabIndex = 2;
            this.tbInvAddr3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxField_KeyDown);
            this.tbInvAddr3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxField_KeyPress);
            // 
            // tbInvAddr2
            // 
            this.tbInvAddr2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ytt, "InvAddress2", true));
            this.tbInvAddr2.Location = new System.Drawing.Point(14, 69);
            this.tbInvAddr2.Name = "tbInvAddr2";
            this.tbInvAddr2.Size = new System.Drawing.Size(275, 26);
            this.tbInvAddr2.TabIndex = 1;
            this.tbInvAddr2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxField_KeyDown);
            this.tbInvAddr2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxField_KeyPress);
            // 
            // tbInvAddr1
            // 
            this.tbInvAddr1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ytt, "InvAddress1", true));
            this.tbInvAddr1.Location = new System.Drawing.Point(14, 43);
            this.tbInvAddr1.Name = "tbInvAddr1";
            this.tbInvAddr1.Size = new System.Drawing.Size(275, 26);
            this.tbInvAddr1.TabIndex = 0;
            this.tbInvAddr1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxField_KeyDown);
            this.tbInvAddr1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxField_KeyPress);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox2.Controls.Add(this.zad);
            this.groupBox2.Controls.Add(this.cboInvAna6);
            this.groupBox2.Controls.Add(this.tbNetAmt2);
            this.groupBox2.Controls.Add(this.yvt);
            this.groupBox2.Controls.Add(this.cboInvAna5);
            this.groupBox2.Controls.Add(this.yvf);
            this.groupBox2.Controls.Add(this.yve);
            this.groupBox2.Controls.Add(this.yvd);
            this.groupBox2.Controls.Add(this.yvc);
            this.groupBox2.Controls.Add(this.yvb);
            this.groupBox2.Controls.Add(this.yva);
            this.groupBox2.Controls.Add(this.yuz);
            this.groupBox2.Controls.Add(this.yuy);
            this.groupBox2.Controls.Add(this.yux);
            this.groupBox2.Controls.Add(this.yuw);
            this.groupBox2.Controls.Add(this.cboCreditTerm2);
            this.groupBox2.Controls.Add(this.cboCostCentreID);
            this.groupBox2.Controls.Add(this.cboLedAnalysis2);
            this.groupBox2.Controls.Add(this.tbTaxRegNo);
            this.groupBox2.Controls.Add(this.tbForeignRate);
            this.groupBox2.Controls.Add(this.tbTermOfPayment);
            this.groupBox2.Controls.Add(this.tbCreditLimit);
            this.groupBox2.Controls.Add(this.tbTaxRegNo2);
            this.groupBox2.Controls.Add(this.tbTaxReg);
            this.groupBox2.Controls.Add(this.tbSalesLedNo);
            this.groupBox2.Location = new System.Drawing.Point(25, 4);
            this.groupBox2.Name = "Others";
            this.groupBox2.Size = new System.Drawing.Size(351, 379);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Others";
            // 
            // zad
            // 
            this.zad.BackColor = System.Drawing.Color.Transparent;
            this.zad.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.zad.Location = new System.Drawing.Point(14, 351);
            this.zad.Name = "Tax Reg No 2";
            this.zad.Size = new System.Drawing.Size(132, 20);
            this.zad.TabIndex = 23;
            this.zad.Text = "Tax Reg No 2";
            this.zad.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboInvAna6
            // 
            this.cboInvAna6.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.ytt, "TaxID2", true));
            this.cboInvAna6.DisplayMember = "Description";
            this.cboInvAna6.Location = new System.Drawing.Point(155, 349);
            this.cboInvAna6.Name = "cboInvAna6";
            this.cboInvAna6.Size = new System.Drawing.Size(130, 26);
            this.cboInvAna6.TabIndex = 22;
            this.cboInvAna6.ValueMember = "ID";
            this.cboInvAna6.SelectedIndexChanged += new System.EventHandler(this.DateControl_ValueChanged);
            this.cboInvAna6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DateControl_KeyDown);
            this.cboInvAna6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxHeader_KeyPress);
            this.cboInvAna6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DateControl_MouseDown);
            // 
            // tbNetAmt2
            // 
            this.tbNetAmt2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ytt, "BalanceAmt", true));
            this.tbNetAmt2.Location = new System.Drawing.Point(288, 317);
            this.tbNetAmt2.Name = "tbNetAmt2";
            this.tbNetAmt2.ReadOnly = true;
            this.tbNetAmt2.Size = new System.Drawing.Size(62, 26);
            this.tbNetAmt2.TabIndex = 0;
            this.tbNetAmt2.TabStop = false;
            this.tbNetAmt2.Text = "0.00";
            this.tbNetAmt2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbNetAmt2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxField_KeyDown);
            this.tbNetAmt2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxRate_KeyPress);
            this.tbNetAmt2.Validated += new System.EventHandler(this.TextBoxRate_Leave);
            // 
            // yvt
            // 
            this.yvt.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.yvt.Location = new System.Drawing.Point(10, 315);
            this.yvt.Name = "Nett Amt 2";
            this.yvt.Size = new System.Drawing.Size(136, 20);
            this.yvt.TabIndex = 21;
            this.yvt.Text = "Nett Amt 2";
            this.yvt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboInvAna5
            // 
            this.cboInvAna5.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.ytt, "SaleTypeID", true));
            this.cboInvAna5.DisplayMember = "Description";
            this.cboInvAna5.Location = new System.Drawing.Point(155, 317);
            this.cboInvAna5.Name = "cboInvAna5";
            this.cboInvAna5.Size = new System.Drawing.Size(130, 26);
            this.cboInvAna5.TabIndex = 8;
            this.cboInvAna5.ValueMember = "ID";
            this.cboInvAna5.SelectedIndexChanged += new System.EventHandler(this.cboInvAna5_SelectedIndexChanged);
            this.cboInvAna5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DateControl_KeyDown);
            this.cboInvAna5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxHeader_KeyPress);
            this.cboInvAna5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DateControl_MouseDown);
            // 
            // yvf
            // 
            this.yvf.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.yvf.Location = new System.Drawing.Point(10, 285);
            this.yvf.Name = "Acc. Ledger Ana>>";
            this.yvf.Size = new System.Drawing.Size(136, 20);
            this.yvf.TabIndex = 19;
            this.yvf.Text = "Acc. Ledger Ana>>";
            this.yvf.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // yve
            // 
            this.yve.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.yve.Location = new System.Drawing.Point(10, 256);
            this.yve.Name = "Cost Centre ID";
            this.yve.Size = new System.Drawing.Size(136, 20);
            this.yve.TabIndex = 18;
            this.yve.Text = "Cost Centre ID";
            this.yve.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // yvd
            // 
            this.yvd.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.yvd.Location = new System.Drawing.Point(10, 226);
            this.yvd.Name = "Buyer PO No";
            this.yvd.Size = new System.Drawing.Size(136, 20);
            this.yvd.TabIndex = 17;
            this.yvd.Text = "Buyer PO No";
            this.yvd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // yvc
            // 
            this.yvc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.yvc.Location = new System.Drawing.Point(10, 195);
            this.yvc.Name = "Tax Reg No 1";
            this.yvc.Size = new System.Drawing.Size(136, 20);
            this.yvc.TabIndex = 16;
            this.yvc.Text = "Tax Reg No 1";
            this.yvc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // yvb
            // 
            this.yvb.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.yvb.Location = new System.Drawing.Point(10, 164);
            this.yvb.Name = "Rate";
            this.yvb.Size = new System.Drawing.Size(136, 20);
            this.yvb.TabIndex = 15;
            this.yvb.Text = "Rate";
            this.yvb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // yva
            // 
            this.yva.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.yva.Location = new System.Drawing.Point(10, 135);
            this.yva.Name = "Terms";
            this.yva.Size = new System.Drawing.Size(136, 20);
            this.yva.TabIndex = 14;
            this.yva.Text = "Terms";
            this.yva.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // yuz
            // 
            this.yuz.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.yuz.Location = new System.Drawing.Point(10, 106);
            this.yuz.Name = "User Id";
            this.yuz.Size = new System.Drawing.Size(136, 20);
            this.yuz.TabIndex = 13;
            this.yuz.Text = "User Id";
            this.yuz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // yuy
            // 
            this.yuy.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.yuy.Location = new System.Drawing.Point(10, 78);
            this.yuy.Name = "Credit Term";
            this.yuy.Size = new System.Drawing.Size(136, 20);
            this.yuy.TabIndex = 12;
            this.yuy.Text = "Credit Term";
            this.yuy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // yux
            // 
            this.yux.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.yux.Location = new System.Drawing.Point(10, 49);
            this.yux.Name = "Tax Code";
            this.yux.Size = new System.Drawing.Size(136, 20);
            this.yux.TabIndex = 11;
            this.yux.Text = "Tax Code";
            this.yux.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // yuw
            // 
            this.yuw.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.yuw.Location = new System.Drawing.Point(10, 21);
            this.yuw.Name = "Sales Ledger No";
            this.yuw.Size = new System.Drawing.Size(136, 20);
            this.yuw.TabIndex = 10;
            this.yuw.Text = "Sales Ledger No";
            this.yuw.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboCreditTerm2
            // 
            this.cboCreditTerm2.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.ytt, "TermID", true));
            this.cboCreditTerm2.DisplayMember = "Description";
            this.cboCreditTerm2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cboCreditTerm2.ItemHeight = 18;
            this.cboCreditTerm2.Location = new System.Drawing.Point(155, 287);
            this.cboCreditTerm2.Name = "cboCreditTerm2";
            this.cboCreditTerm2.Size = new System.Drawing.Size(130, 26);
            this.cboCreditTerm2.TabIndex = 7;
            this.cboCreditTerm2.ValueMember = "ID";
            this.cboCreditTerm2.SelectedIndexChanged += new System.EventHandler(this.DateControl_ValueChanged);
            this.cboCreditTerm2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DateControl_KeyDown);
            this.cboCreditTerm2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxHeader_KeyPress);
            this.cboCreditTerm2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DateControl_MouseDown);
            // 
            // cboCostCentreID
            // 
            this.cboCostCentreID.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.ytt, "CostCentreID", true));
            this.cboCostCentreID.DisplayMember = "Description";
            this.cboCostCentreID.Location = new System.Drawing.Point(155, 258);
            this.cboCostCentreID.Name = "cboCostCentreID";
            this.cboCostCentreID.Size = new System.Drawing.Size(130, 26);
            this.cboCostCentreID.TabIndex = 6;
            this.cboCostCentreID.ValueMember = "ID";
            this.cboCostCentreID.SelectedIndexChanged += new System.EventHandler(this.DateControl_ValueChanged);
            this.cboCostCentreID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DateControl_KeyDown);
            this.cboCostCentreID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxHeader_KeyPress);
            this.cboCostCentreID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DateControl_MouseDown);
            // 
            // cboLedAnalysis2
            // 
            this.cboLedAnalysis2.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.ytt, "AnaLedID2", true));
            this.cboLedAnalysis2.DisplayMember = "Description";
            this.cboLedAnalysis2.Location = new System.Drawing.Point(155, 228);
            this.cboLedAnalysis2.Name = "cboLedAnalysis2";
            this.cboLedAnalysis2.Size = new System.Drawing.Size(130, 26);
            this.cboLedAnalysis2.TabIndex = 5;
            this.cboLedAnalysis2.ValueMember = "ID";
            this.cboLedAnalysis2.SelectedIndexChanged += new System.EventHandler(this.DateControl_ValueChanged);
            this.cboLedAnalysis2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DateControl_KeyDown);
            this.cboLedAnalysis2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxHeader_KeyPress);
            this.cboLedAnalysis2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DateControl_MouseDown);
            // 
            // tbTaxRegNo
            // 
            this.tbTaxRegNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ytt, "DOQuantity", true));
            this.tbTaxRegNo.Location = new System.Drawing.Point(155, 197);
            this.tbTaxRegNo.Name = "tbTaxRegNo";
            this.tbTaxRegNo.Size = new System.Drawing.Size(130, 26);
            this.tbTaxRegNo.TabIndex = 6;
            this.tbTaxRegNo.TabStop = false;
            this.tbTaxRegNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbTaxRegNo.TextChanged += new System.EventHandler(this.TextBoxNum_GotFocus);
            this.tbTaxRegNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxField_KeyDown);
            this.tbTaxRegNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxField_KeyPress);
            this.tbTaxRegNo.Validated += new System.EventHandler(this.tbTaxRegNo_Validated);
            // 
            // tbForeignRate
            // 
            this.tbForeignRate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ytt, "ExchangeRate", true));
            this.tbForeignRate.Location = new System.Drawing.Point(155, 166);
            this.tbForeignRate.Name = "tbForeignRate";
            this.tbForeignRate.Size = new System.Drawing.Size(130, 26);
            this.tbForeignRate.TabIndex = 4;
            this.tbForeignRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbForeignRate.TextChanged += new System.EventHandler(this.TextBoxNum_GotFocus);
            this.tbForeignRate.Enter += new System.EventHandler(this.tbForeignRate_Enter);
            this.tbForeignRate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxField_KeyDown);
            this.tbForeignRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxField_KeyPress);
            this.tbForeignRate.Leave += new System.EventHandler(this.tbForeignRate_Leave);
            this.tbForeignRate.Validated += new System.EventHandler(this.TxtBox_DetailRate_LostFocus);
            // 
            // tbTermOfPayment
            // 
            this.tbTermOfPayment.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ytt, "TermOfPayment", true));
            this.tbTermOfPayment.Location = new System.Drawing.Point(155, 138);
            this.tbTermOfPayment.Name = "tbTermOfPayment";
            this.tbTermOfPayment.Size = new System.Drawing.Size(130, 26);
            this.tbTermOfPayment.TabIndex = 3;
            this.tbTermOfPayment.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbTermOfPayment.TextChanged += new System.EventHandler(this.TextBoxNum_LostFocus);
            this.tbTermOfPayment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxField_KeyDown);
            this.tbTermOfPayment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxField_KeyPress);
            // 
            // tbCreditLimit
            // 
            this.tbCreditLimit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ytt, "SDiscPercent", true));
            this.tbCreditLimit.Location = new System.Drawing.Point(155, 109);
            this.tbCreditLimit.Name = "tbCreditLimit";
            this.tbCreditLimit.Size = new System.Drawing.Size(130, 26);
            this.tbCreditLimit.TabIndex = 2;
            this.tbCreditLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbCreditLimit.TextChanged += new System.EventHandler(this.TextBoxNum_GotFocus);
            this.tbCreditLimit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxField_KeyDown);
            this.tbCreditLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxField_KeyPress);
            this.tbCreditLimit.Validated += new System.EventHandler(this.TxtBox_DetailRate_LostFocus);
            // 
            // tbTaxRegNo2
            // 
            this.tbTaxRegNo2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ytt, "RegNo2", true));
            this.tbTaxRegNo2.Location = new System.Drawing.Point(155, 81);
            this.tbTaxRegNo2.Name = "tbTaxRegNo2";
            this.tbTaxRegNo2.Size = new System.Drawing.Size(130, 26);
            this.tbTaxRegNo2.TabIndex = 1;
            this.tbTaxRegNo2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbTaxRegNo2.TextChanged += new System.EventHandler(this.TextBoxNum_LostFocus);
            this.tbTaxRegNo2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxField_KeyDown);
            this.tbTaxRegNo2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxField_KeyPress);
            // 
            // tbTaxReg
            // 
            this.tbTaxReg.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ytt, "RegNo1", true));
            this.tbTaxReg.Location = new System.Drawing.Point(155, 51);
            this.tbTaxReg.Name = "tbTaxReg";
            this.tbTaxReg.Size = new System.Drawing.Size(184, 26);
            this.tbTaxReg.TabIndex = 0;
            this.tbTaxReg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxField_KeyDown);
            this.tbTaxReg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxField_KeyPress);
            // 
            // tbSalesLedNo
            // 
            this.tbSalesLedNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ytu, "AccountID", true));
            this.tbSalesLedNo.Location = new System.Drawing.Point(155, 23);
            this.tbSalesLedNo.Name = "tbSalesLedNo";
            this.tbSalesLedNo.ReadOnly = true;
            this.tbSalesLedNo.Size = new System.Drawing.Size(130, 26);
            this.tbSalesLedNo.TabIndex = 0;
            this.tbSalesLedNo.TabStop = false;
            this.tbSalesLedNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSalesLedNo.TextChanged += new System.EventHandler(this.TextBoxNum_LostFocus);
            // 
            // yvw
            // 
            this.yvw.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.yvw.Controls.Add(this.ywr);
            this.yvw.Location = new System.Drawing.Point(4, 25);
            this.yvw.Name = "QSA";
            this.yvw.Size = new System.Drawing.Size(698, 426);
            this.yvw.TabIndex = 2;
            this.yvw.Text = "QSA";
            this.yvw.UseVisualStyleBackColor = true;
            this.yvw.Paint += new System.Windows.Forms.PaintEventHandler(this.TabControl_Paint);
            // 
            // ywr
            // 
            this.ywr.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.ywr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ywr.Horizontal = false;
            this.ywr.Location = new System.Drawing.Point(0, 0);
            this.ywr.Name = "splitContainerControl1";
            // 
            // ywr.Panel1
            // 
            this.ywr.Panel1.Controls.Add(this.yws);
            this.ywr.Panel1.Controls.Add(this.cboInventory);
            this.ywr.Panel1.Controls.Add(this.cboInventoryNo);
            this.ywr.Panel1.Text = "Panel1";
            // 
            // ywr.Panel2
            // 
            this.ywr.Panel2.Controls.Add(this.gcInventory);
            this.ywr.Panel2.Text = "Panel2";
            this.ywr.Size = new System.Drawing.Size(698, 424);
            this.ywr.SplitterPosition = 44;
            this.ywr.TabIndex = 7;
            this.ywr.Text = "splitContainerControl1";
            // 
            // yws
            // 
            this.yws.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.yws.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.yws.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.yws.Location = new System.Drawing.Point(459, 9);
            this.yws.MinimumSize = new System.Drawing.Size(0, 24);
            this.yws.Name = "Add New";
            this.yws.Size = new System.Drawing.Size(87, 26);
            this.yws.TabIndex = 2;
            this.yws.Text = "Add New";
            this.yws.UseVisualStyleBackColor = false;
            this.yws.Click += new System.EventHandler(this.ComboRunning_Change);
            // 
            // cboInventory
            // 
            this.cboInventory.DataSource = this.yvx;
            this.cboInventory.DisplayMember = "Description";
            this.cboInventory.DropDownWidth = 350;
            this.cboInventory.FormattingEnabled = true;
            this.cboInventory.Location = new System.Drawing.Point(173, 9);
            this.cboInventory.Name = "cboInventory";
            this.cboInventory.Size = new System.Drawing.Size(273, 26);
            this.cboInventory.TabIndex = 4;
            this.cboInventory.ValueMember = "Description";
            // 
            // cboInventoryNo
            // 
            this.cboInventoryNo.DataSource = this.yvx;
            this.cboInventoryNo.DisplayMember = "ItemCode";
            this.cboInventoryNo.FormattingEnabled = true;
            this.cboInventoryNo.Location = new System.Drawing.Point(37, 9);
            this.cboInventoryNo.Name = "cboInventoryNo";
            this.cboInventoryNo.Size = new System.Drawing.Size(130, 26);
            this.cboInventoryNo.TabIndex = 3;
            this.cboInventoryNo.ValueMember = "ItemCode";
            // 
            // zah
            // 
            this.zah.Controls.Add(this.splitContainerControl2);
            this.zah.Location = new System.Drawing.Point(4, 25);
            this.zah.Name = "Info 2";
            this.zah.Padding = new System.Windows.Forms.Padding(3);
            this.zah.Size = new System.Drawing.Size(698, 426);
            this.zah.TabIndex = 3;
            this.zah.Text = "Info 2";
            this.zah.UseVisualStyleBackColor = true;
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.Horizontal = false;
            this.splitContainerControl2.Location = new System.Drawing.Point(3, 3);
            this.splitContainerControl2.Name = "splitContainerControl2";
            // 
            // splitContainerControl2.Panel1
            // 
            this.splitContainerControl2.Panel1.Controls.Add(this.btnSearchRange);
            this.splitContainerControl2.Panel1.Controls.Add(this.dteEnd);
            this.splitContainerControl2.Panel1.Controls.Add(this.zbu);
            this.splitContainerControl2.Panel1.Controls.Add(this.dteStrat);
            this.splitContainerControl2.Panel1.Controls.Add(this.zbw);
            this.splitContainerControl2.Panel1.Text = "Panel1";
            // 
            // splitContainerControl2.Panel2
            // 
            this.splitContainerControl2.Panel2.Controls.Add(this.zbx);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.Size = new System.Drawing.Size(692, 418);
            this.splitContainerControl2.SplitterPosition = 40;
            this.splitContainerControl2.TabIndex = 2;
            this.splitContainerControl2.Text = "splitContainerControl2";
            // 
            // btnSearchRange
            // 
            this.btnSearchRange.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnSearchRange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearchRange.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnSearchRange.Image = ((System.Drawing.Image)(resources.GetObject("btnSearchRange.Image")));
            this.btnSearchRange.Location = new System.Drawing.Point(610, 7);
            this.btnSearchRange.MaximumSize = new System.Drawing.Size(29, 24);
            this.btnSearchRange.Name = "btnSearchRange";
            this.btnSearchRange.Size = new System.Drawing.Size(29, 24);
            this.btnSearchRange.TabIndex = 18;
            this.btnSearchRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearchRange.UseVisualStyleBackColor = false;
            this.btnSearchRange.Click += new System.EventHandler(this.btnSearchRange_Click);
            // 
            // dteEnd
            // 
            this.dteEnd.Location = new System.Drawing.Point(420, 8);
            this.dteEnd.Name = "dteEnd";
            this.dteEnd.Size = new System.Drawing.Size(179, 26);
            this.dteEnd.TabIndex = 17;
            this.dteEnd.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            this.dteEnd.ValueChanged += new System.EventHandler(this.dteEnd_ValueChanged);
            // 
            // zbu
            // 
            this.zbu.BackColor = System.Drawing.Color.Transparent;
            this.zbu.Location = new System.Drawing.Point(325, 9);
            this.zbu.Name = "Label6";
            this.zbu.Size = new System.Drawing.Size(87, 20);
            this.zbu.TabIndex = 16;
            this.zbu.Text = "End Range";
            this.zbu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dteStrat
            // 
            this.dteStrat.Location = new System.Drawing.Point(122, 8);
            this.dteStrat.Name = "dteStrat";
            this.dteStrat.Size = new System.Drawing.Size(188, 26);
            this.dteStrat.TabIndex = 15;
            this.dteStrat.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            this.dteStrat.ValueChanged += new System.EventHandler(this.dteStrat_ValueChanged);
            // 
            // zbw
            // 
            this.zbw.BackColor = System.Drawing.Color.Transparent;
            this.zbw.Location = new System.Drawing.Point(14, 9);
            this.zbw.Name = "Label4";
            this.zbw.Size = new System.Drawing.Size(102, 20);
            this.zbw.TabIndex = 14;
            this.zbw.Text = "Start Range";
            this.zbw.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // zbx
            // 
            this.zbx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zbx.Location = new System.Drawing.Point(0, 0);
            this.zbx.Name = "tabControl3";
            this.zbx.SelectedTabPage = this.xtraTabPage3;
            this.zbx.Size = new System.Drawing.Size(692, 373);
            this.zbx.TabIndex = 0;
            this.zbx.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage3,
            this.zby});
            this.zbx.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabSalesOrder_SelectedPageChanged);
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.zai);
            this.xtraTabPage3.Name = "Sales Part";
            this.xtraTabPage3.Size = new System.Drawing.Size(686, 342);
            this.xtraTabPage3.Text = "Sales Part";
            // 
            // zai
            // 
            this.zai.DataSource = this.zax;
            this.zai.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zai.Location = new System.Drawing.Point(0, 0);
            this.zai.MainView = this.zaj;
            this.zai.Name = "gcdSales";
            this.zai.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.zat,
            this.zaw,
            this.zcn});
            this.zai.Size = new System.Drawing.Size(686, 342);
            this.zai.TabIndex = 1;
            this.zai.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.zaj});
            this.zai.DoubleClick += new System.EventHandler(this.EventOpenLinkToOrderO);
            // 
            // zax
            // 
            this.zax.Table = this.ytx.SalesDetail1;
            // 
            // zaj
            // 
            this.zaj.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.zak,
            this.zal,
            this.zam,
            this.zan,
            this.zao,
            this.zap,
            this.zaq,
            this.zar,
            this.zas,
            this.zau,
            this.zav,
            this.zdh,
            this.zdm});
            this.zaj.GridControl = this.zai;
            this.zaj.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.zaj.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SUnitRatio", this.zam, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TotalAmount", this.zan, "{0}")});
            this.zaj.Name = "Sales Detail View";
            this.zaj.OptionsBehavior.Editable = false;
            this.zaj.OptionsBehavior.ReadOnly = true;
            this.zaj.OptionsView.ShowFooter = true;
            // 
            // zak
            // 
            this.zak.Caption = "Inv. No";
            this.zak.FieldName = "ItemCode";
            this.zak.Name = "Inv. No";
            this.zak.Visible = true;
            this.zak.VisibleIndex = 0;
            // 
            // zal
            // 
            this.zal.Caption = "Inv. Name";
            this.zal.FieldName = "Description";
            this.zal.Name = "Inv. Name";
            this.zal.Visible = true;
            this.zal.VisibleIndex = 1;
            this.zal.Width = 175;
            // 
            // zam
            // 
            this.zam.Caption = "Unit";
            this.zam.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.zam.FieldName = "SUnitRatio";
            this.zam.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.zam.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.zam.Name = "Unit";
            this.zam.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.zam.Visible = true;
            this.zam.VisibleIndex = 2;
            // 
            // zan
            // 
            this.zan.Caption = "Quantity";
            this.zan.DisplayFormat.FormatString = "N2";
            this.zan.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.zan.FieldName = "TotalAmount";
            this.zan.GroupFormat.FormatString = "N2";
            this.zan.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.zan.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.zan.Name = "Quantity";
            this.zan.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TotalAmount", "{0}")});
            this.zan.Visible = true;
            this.zan.VisibleIndex = 3;
            // 
            // zao
            // 
            this.zao.Caption = "Location ID";
            this.zao.FieldName = "BuyerID";
            this.zao.Name = "Location ID";
            this.zao.Visible = true;
            this.zao.VisibleIndex = 4;
            // 
            // zap
            // 
            this.zap.Caption = "Qty. Balance";
            this.zap.FieldName = "QuantityBalance";
            this.zap.Name = "Qty. Balance";
            this.zap.Visible = true;
            this.zap.VisibleIndex = 5;
            this.zap.Width = 125;
            // 
            // zaq
            // 
            this.zaq.Caption = "Document No";
            this.zaq.FieldName = "SalesNo";
            this.zaq.Name = "Document No";
            this.zaq.Visible = true;
            this.zaq.VisibleIndex = 6;
            // 
            // zar
            // 
            this.zar.Caption = "Unit Price";
            this.zar.DisplayFormat.FormatString = "d";
            this.zar.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.zar.FieldName = "SUnitPrice";
            this.zar.Name = "Unit Price";
            this.zar.Visible = true;
            this.zar.VisibleIndex = 7;
            // 
            // zas
            // 
            this.zas.Caption = "Stock No.";
            this.zas.ColumnEdit = this.zat;
            this.zas.FieldName = "BaseUOM";
            this.zas.Name = "Stock No.";
            this.zas.Visible = true;
            this.zas.VisibleIndex = 8;
            // 
            // zat
            // 
            this.zat.AutoHeight = false;
            this.zat.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.zat.DisplayMember = "Description";
            this.zat.Name = "repositoryItemLookUpEdit1";
            this.zat.NullText = "";
            this.zat.ValueMember = "ID";
            // 
            // zau
            // 
            this.zau.Caption = "Project ID";
            this.zau.ColumnEdit = this.zcn;
            this.zau.FieldName = "TermID";
            this.zau.Name = "Project ID";
            this.zau.Visible = true;
            this.zau.VisibleIndex = 9;
            // 
            // zcn
            // 
            this.zcn.AutoHeight = false;
            this.zcn.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.zcn.DisplayMember = "Description";
            this.zcn.Name = "repositoryItemLookUpEdit2";
            this.zcn.NullText = "";
            this.zcn.ValueMember = "ID";
            // 
            // zav
            // 
            this.zav.Caption = "Line Total";
            this.zav.FieldName = "TotalAmount";
            this.zav.Name = "Line Total";
            this.zav.Visible = true;
            this.zav.VisibleIndex = 10;
            // 
            // zdh
            // 
            this.zdh.Caption = "Delivery Date";
            this.zdh.FieldName = "DetailRemark";
            this.zdh.Name = "Delivery Date";
            this.zdh.Visible = true;
            this.zdh.VisibleIndex = 11;
            // 
            // zdm
            // 
            this.zdm.Caption = "Acc. Ledger Amt";
            this.zdm.DisplayFormat.FormatString = "d";
            this.zdm.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.zdm.FieldName = "DeliveryDate";
            this.zdm.Name = "Acc. Ledger Amt";
            this.zdm.Visible = true;
            this.zdm.VisibleIndex = 12;
            // 
            // zaw
            // 
            this.zaw.AutoHeight = false;
            this.zaw.Name = "repositoryItemCheckEdit1";
            this.zaw.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // zby
            // 
            this.zby.Controls.Add(this.zbz);
            this.zby.Name = "Quotation Sales";
            this.zby.Size = new System.Drawing.Size(686, 342);
            this.zby.Text = "Quotation Sales";
            // 
            // zbz
            // 
            this.zbz.DataSource = this.zcm;
            this.zbz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zbz.Location = new System.Drawing.Point(0, 0);
            this.zbz.MainView = this.zca;
            this.zbz.Name = "gcdQuotationSales";
            this.zbz.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.zci,
            this.zcl});
            this.zbz.Size = new System.Drawing.Size(686, 342);
            this.zbz.TabIndex = 17;
            this.zbz.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.zca});
            this.zbz.DoubleClick += new System.EventHandler(this.EventOpenLinkToOrderH);
            // 
            // zca
            // 
            this.zca.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.zcb,
            this.zcc,
            this.zcd,
            this.zce,
            this.zcf,
            this.zcg,
            this.zch,
            this.zcj,
            this.zck,
            this.zdd});
            this.zca.GridControl = this.zbz;
            this.zca.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "UOM", this.zcf, "{0}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Quantity", this.zcg, "{0}")});
            this.zca.Name = "gridView6";
            this.zca.OptionsBehavior.Editable = false;
            this.zca.OptionsBehavior.ReadOnly = true;
            this.zca.OptionsView.ShowFooter = true;
            // 
            // zcb
            // 
            this.zcb.Caption = "Item Code";
            this.zcb.FieldName = "SalesNo";
            this.zcb.Name = "Item Code";
            this.zcb.OptionsColumn.AllowEdit = false;
            this.zcb.OptionsColumn.ReadOnly = true;
            this.zcb.Visible = true;
            this.zcb.VisibleIndex = 0;
            this.zcb.Width = 95;
            // 
            // zcc
            // 
            this.zcc.Caption = "Qty. Balance";
            this.zcc.DisplayFormat.FormatString = "d";
            this.zcc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.zcc.FieldName = "SUnitPrice";
            this.zcc.Name = "Qty. Balance";
            this.zcc.OptionsColumn.AllowEdit = false;
            this.zcc.OptionsColumn.ReadOnly = true;
            this.zcc.Visible = true;
            this.zcc.VisibleIndex = 1;
            this.zcc.Width = 79;
            // 
            // zcd
            // 
            this.zcd.Caption = "Cost ID";
            this.zcd.FieldName = "BuyerID";
            this.zcd.Name = "Cost ID";
            this.zcd.OptionsColumn.AllowEdit = false;
            this.zcd.OptionsColumn.ReadOnly = true;
            this.zcd.Visible = true;
            this.zcd.VisibleIndex = 2;
            this.zcd.Width = 67;
            // 
            // zce
            // 
            this.zce.Caption = "Document No.";
            this.zce.FieldName = "InvAddress1";
            this.zce.Name = "Document No.";
            this.zce.Visible = true;
            this.zce.VisibleIndex = 3;
            this.zce.Width = 141;
            // 
            // zcf
            // 
            this.zcf.Caption = "UOM";
            this.zcf.DisplayFormat.FormatString = "N2";
            this.zcf.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.zcf.FieldName = "UOM";
            this.zcf.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.zcf.Name = "UOM";
            this.zcf.OptionsColumn.AllowEdit = false;
            this.zcf.OptionsColumn.ReadOnly = true;
            this.zcf.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "UOM", "{0}")});
            this.zcf.Visible = true;
            this.zcf.VisibleIndex = 4;
            this.zcf.Width = 84;
            // 
            // zcg
            // 
            this.zcg.Caption = "Quantity";
            this.zcg.DisplayFormat.FormatString = "N2";
            this.zcg.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.zcg.FieldName = "Quantity";
            this.zcg.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.zcg.Name = "Quantity";
            this.zcg.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Quantity", "{0}")});
            this.zcg.Visible = true;
            this.zcg.VisibleIndex = 5;
            this.zcg.Width = 42;
            // 
            // zch
            // 
            this.zch.Caption = "SO No";
            this.zch.ColumnEdit = this.zci;
            this.zch.FieldName = "TermID";
            this.zch.Name = "SO No";
            this.zch.Visible = true;
            this.zch.VisibleIndex = 6;
            this.zch.Width = 42;
            // 
            // zci
            // 
            this.zci.AutoHeight = false;
            this.zci.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.zci.DisplayMember = "Description";
            this.zci.Name = "repositoryItemLookUpEdit1";
            this.zci.NullText = "";
            this.zci.ValueMember = "ID";
            // 
            // zcj
            // 
            this.zcj.Caption = "Nett Amount";
            this.zcj.DisplayFormat.FormatString = "d";
            this.zcj.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.zcj.FieldName = "DeliveryDate";
            this.zcj.Name = "Nett Amount";
            this.zcj.Visible = true;
            this.zcj.VisibleIndex = 7;
            this.zcj.Width = 62;
            // 
            // zck
            // 
            this.zck.Caption = "Project No";
            this.zck.ColumnEdit = this.zcl;
            this.zck.FieldName = "SaleTypeID";
            this.zck.Name = "Project No";
            this.zck.Visible = true;
            this.zck.VisibleIndex = 8;
            this.zck.Width = 52;
            // 
            // zcl
            // 
            this.zcl.AutoHeight = false;
            this.zcl.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.zcl.DisplayMember = "Description";
            this.zcl.Name = "repositoryItemLookUpEdit3";
            this.zcl.NullText = "";
            this.zcl.ValueMember = "ID";
            // 
            // zdd
            // 
            this.zdd.Caption = "Acc Led Amt";
            this.zdd.FieldName = "AnaLedAmt";
            this.zdd.Name = "Acc Led Amt";
            this.zdd.Visible = true;
            this.zdd.VisibleIndex = 9;
            // 
            // zaz
            // 
            this.zaz.Controls.Add(this.splitContainerControl3);
            this.zaz.Location = new System.Drawing.Point(4, 25);
            this.zaz.Name = "Query Sales";
            this.zaz.Padding = new System.Windows.Forms.Padding(3);
            this.zaz.Size = new System.Drawing.Size(698, 426);
            this.zaz.TabIndex = 4;
            this.zaz.Text = "Query Sales";
            this.zaz.UseVisualStyleBackColor = true;
            this.zaz.Paint += new System.Windows.Forms.PaintEventHandler(this.TabControl_Paint);
            // 
            // splitContainerControl3
            // 
            this.splitContainerControl3.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.splitContainerControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl3.Horizontal = false;
            this.splitContainerControl3.Location = new System.Drawing.Point(3, 3);
            this.splitContainerControl3.Name = "splitContainerControl3";
            // 
            // splitContainerControl3.Panel1
            // 
            this.splitContainerControl3.Panel1.Controls.Add(this.dtpEnd);
            this.splitContainerControl3.Panel1.Controls.Add(this.btnSearchRange2);
            this.splitContainerControl3.Panel1.Controls.Add(this.zbn);
            this.splitContainerControl3.Panel1.Controls.Add(this.dtpStart);
            this.splitContainerControl3.Panel1.Controls.Add(this.zbm);
            this.splitContainerControl3.Panel1.Text = "Panel1";
            // 
            // splitContainerControl3.Panel2
            // 
            this.splitContainerControl3.Panel2.Controls.Add(this.zba);
            this.splitContainerControl3.Panel2.Text = "Panel2";
            this.splitContainerControl3.Size = new System.Drawing.Size(692, 418);
            this.splitContainerControl3.SplitterPosition = 46;
            this.splitContainerControl3.TabIndex = 17;
            this.splitContainerControl3.Text = "splitContainerControl3";
            // 
            // dtpEnd
            // 
            this.dtpEnd.Location = new System.Drawing.Point(133, 12);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(188, 26);
            this.dtpEnd.TabIndex = 13;
            this.dtpEnd.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            this.dtpEnd.ValueChanged += new System.EventHandler(this.dtpEnd_ValueChanged);
            // 
            // btnSearchRange2
            // 
            this.btnSearchRange2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnSearchRange2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearchRange2.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnSearchRange2.Image = ((System.Drawing.Image)(resources.GetObject("btnSearchRange2.Image")));
            this.btnSearchRange2.Location = new System.Drawing.Point(612, 11);
            this.btnSearchRange2.MaximumSize = new System.Drawing.Size(29, 24);
            this.btnSearchRange2.Name = "btnSearchRange2";
            this.btnSearchRange2.Size = new System.Drawing.Size(29, 24);
            this.btnSearchRange2.TabIndex = 15;
            this.btnSearchRange2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearchRange2.UseVisualStyleBackColor = false;
            this.btnSearchRange2.Click += new System.EventHandler(this.btnSearchRange2_Click);
            // 
            // zbn
            // 
            this.zbn.BackColor = System.Drawing.Color.Transparent;
            this.zbn.Location = new System.Drawing.Point(25, 13);
            this.zbn.Name = "Label57";
            this.zbn.Size = new System.Drawing.Size(102, 20);
            this.zbn.TabIndex = 11;
            this.zbn.Text = "Start Range";
            this.zbn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpStart
            // 
            this.dtpStart.Location = new System.Drawing.Point(422, 12);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(179, 26);
            this.dtpStart.TabIndex = 14;
            this.dtpStart.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            this.dtpStart.ValueChanged += new System.EventHandler(this.dtpStart_ValueChanged);
            // 
            // zbm
            // 
            this.zbm.BackColor = System.Drawing.Color.Transparent;
            this.zbm.Location = new System.Drawing.Point(327, 13);
            this.zbm.Name = "Label56";
            this.zbm.Size = new System.Drawing.Size(87, 20);
            this.zbm.TabIndex = 12;
            this.zbm.Text = "End Range";
            this.zbm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // zba
            // 
            this.zba.DataSource = this.zbo;
            this.zba.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zba.Location = new System.Drawing.Point(0, 0);
            this.zba.MainView = this.zbb;
            this.zba.Name = "gcdQuerySales";
            this.zba.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.zbh,
            this.zbe});
            this.zba.Size = new System.Drawing.Size(692, 367);
            this.zba.TabIndex = 16;
            this.zba.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.zbb});
            // 
            // zbo
            // 
            this.zbo.Table = this.ytx.Sales1;
            // 
            // zbb
            // 
            this.zbb.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.zbc,
            this.zbd,
            this.zbf,
            this.zbg,
            this.zbi});
            this.zbb.GridControl = this.zba;
            this.zbb.Name = "gridView7";
            // 
            // zbc
            // 
            this.zbc.Caption = "Document No";
            this.zbc.FieldName = "SalesNo";
            this.zbc.Name = "Document No";
            this.zbc.OptionsColumn.AllowEdit = false;
            this.zbc.OptionsColumn.ReadOnly = true;
            this.zbc.Visible = true;
            this.zbc.VisibleIndex = 0;
            this.zbc.Width = 119;
            // 
            // zbd
            // 
            this.zbd.Caption = "Nett Amount";
            this.zbd.ColumnEdit = this.zbe;
            this.zbd.DisplayFormat.FormatString = "d";
            this.zbd.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.zbd.FieldName = "SUnitPrice";
            this.zbd.Name = "Nett Amount";
            this.zbd.OptionsColumn.AllowEdit = false;
            this.zbd.OptionsColumn.ReadOnly = true;
            this.zbd.Visible = true;
            this.zbd.VisibleIndex = 1;
            this.zbd.Width = 99;
            // 
            // zbe
            // 
            this.zbe.AutoHeight = false;
            this.zbe.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.zbe.Name = "repositoryItemDateEdit1";
            this.zbe.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // zbf
            // 
            this.zbf.Caption = "Cost Centre";
            this.zbf.FieldName = "InvAddress1";
            this.zbf.Name = "Cost Centre";
            this.zbf.OptionsColumn.AllowEdit = false;
            this.zbf.OptionsColumn.ReadOnly = true;
            this.zbf.Visible = true;
            this.zbf.VisibleIndex = 2;
            this.zbf.Width = 170;
            // 
            // zbg
            // 
            this.zbg.Caption = "Exchange rate";
            this.zbg.ColumnEdit = this.zbh;
            this.zbg.DisplayFormat.FormatString = "d";
            this.zbg.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.zbg.FieldName = "ExchangeRate";
            this.zbg.Name = "Exchange rate";
            this.zbg.Visible = true;
            this.zbg.VisibleIndex = 3;
            this.zbg.Width = 110;
            // 
            // zbh
            // 
            this.zbh.AutoHeight = false;
            this.zbh.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.zbh.Name = "repositoryItemDateEdit2";
            this.zbh.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.zbh.EditValueChanged += new System.EventHandler(this.grdDeliveryDate_EditValueChanged);
            this.zbh.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.grdDeliveryDate_KeyPress);
            // 
            // zbi
            // 
            this.zbi.Caption = "User ID";
            this.zbi.DisplayFormat.FormatString = "d";
            this.zbi.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.zbi.FieldName = "DeliveryDate";
            this.zbi.Name = "User ID";
            this.zbi.OptionsColumn.AllowEdit = false;
            this.zbi.OptionsColumn.ReadOnly = true;
            this.zbi.Visible = true;
            this.zbi.VisibleIndex = 4;
            this.zbi.Width = 100;
            // 
            // yts
            // 
            this.yts.AllowDelete = false;
            this.yts.AllowNew = false;
            this.yts.Sort = "ItemCode";
            this.yts.Table = this.ytx.Inventory;
            // 
            // ywo
            // 
            this.ywo.Table = this.ywm.SalesR;
            // 
            // ywm
            // 
            this.ywm.DataSetName = "dsInventoryR";
            this.ywm.Locale = new System.Globalization.CultureInfo("zh-CHS");
            this.ywm.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // yvq
            // 
            this.yvq.AllowNew = false;
            this.yvq.Table = this.ytx.InventorySerial;
            // 
            // ytv
            // 
            this.ytv.AllowDelete = false;
            this.ytv.AllowEdit = false;
            this.ytv.AllowNew = false;
            this.ytv.RowFilter = "TableID = \'Gender\' ";
            this.ytv.Sort = "ID";
            this.ytv.Table = this.ytr.MiscTable;
            // 
            // ytw
            // 
            this.ytw.AllowDelete = false;
            this.ytw.AllowEdit = false;
            this.ytw.AllowNew = false;
            this.ytw.RowFilter = "TableID = \'MaritalStatus\' ";
            this.ytw.Sort = "ID";
            this.ytw.Table = this.ytr.MiscTable;
            // 
            // yty
            // 
            this.yty.AllowDelete = false;
            this.yty.AllowEdit = false;
            this.yty.AllowNew = false;
            this.yty.Sort = "ID";
            this.yty.Table = this.ytr.TaxTable;
            // 
            // yvn
            // 
            this.yvn.Table = this.ytx.SOReport;
            // 
            // yvr
            // 
            this.yvr.Sort = "InventoryID,PriceInclusive";
            this.yvr.Table = this.ytx.LastPrice;
            // 
            // ywl
            // 
            this.ywl.Sort = "BuyerID";
            this.ywl.Table = this.ytr.Buyer;
            // 
            // ywn
            // 
            this.ywn.Table = this.ywm.SalesDetailR;
            // 
            // ywp
            // 
            this.ywp.Table = this.ytr.InventoryVolDis;
            // 
            // zay
            // 
            this.zay.Table = this.ytx.Sales1;
            // 
            // zcq
            // 
            this.zcq.Table = this.ytr.Employee;
            // 
            // zcr
            // 
            this.zcr.Table = this.ytx.Sales;
            // 
            // zdz
            // 
            this.zdz.ErrorImage = null;
            this.zdz.Image = ((System.Drawing.Image)(resources.GetObject("pic1.Image")));
            this.zdz.Location = new System.Drawing.Point(669, 88);
            this.zdz.MaximumSize = new System.Drawing.Size(26, 26);
            this.zdz.Name = "pic1";
            this.zdz.Size = new System.Drawing.Size(26, 26);
            this.zdz.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.zdz.TabIndex = 121;
            this.zdz.TabStop = false;
            this.zdz.Visible = false;
            // 
            // FrmSalesOrder
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(706, 455);
            this.Controls.Add(this.yti);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.yth.SetHelpKeyword(this, "098.htm");
            this.yth.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSalesOrder";
            this.yth.SetShowHelp(this, true);
            this.Tag = "709";
            this.Text = "Sales Order";
            this.Activated += new System.EventHandler(this.Form_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form_Closing);
            this.Load += new System.EventHandler(this.Form_Load);
            this.Shown += new System.EventHandler(this.Form_Shown);
            this.ResizeEnd += new System.EventHandler(this.Form_ResizeEnd);
            this.BackColorChanged += new System.EventHandler(this.Form_BackColorChanged);
            this.Enter += new System.EventHandler(this.Form_Activated);
            this.Move += new System.EventHandler(this.Form_SizeOrMove);
            ((System.ComponentModel.ISupportInitialize)(this.yww)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yvx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ytx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yxa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rlLookUp1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rlLookUp2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rlLookUp3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ypu)).EndInit();
            this.yti.ResumeLayout(false);
            this.ytj.ResumeLayout(false);
            this.ytl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl4)).EndInit();
            this.splitContainerControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ytt)).EndInit();
            this.zaf.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.yzv.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ytu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ytr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zcv)).EndInit();
            this.zcv.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.yxz)).EndInit();
            this.yxz.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.yya)).EndInit();
            this.zcw.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.yyb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yxq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yye)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yzw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yzx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yzy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yzz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zaa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yym)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yyo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yyq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yys)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yyu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zcp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdi)).EndInit();
            this.yyv.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.yyw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yyx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yzc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yze)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yzg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yzi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yzk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextQuantityBac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yzn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yzp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yzr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yzu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdl.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdl)).EndInit();
            this.ywc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ywd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ywe)).EndInit();
            this.ytk.ResumeLayout(false);
            this.ytk.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.yua.ResumeLayout(false);
            this.yua.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zcu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zcs)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.yvw.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ywr)).EndInit();
            this.ywr.ResumeLayout(false);
            this.zah.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zbx)).EndInit();
            this.zbx.ResumeLayout(false);
            this.xtraTabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zaj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zcn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zaw)).EndInit();
            this.zby.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zbz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zcm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zcl)).EndInit();
            this.zaz.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).EndInit();
            this.splitContainerControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zba)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zbo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zbb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zbe.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zbe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zbh.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zbh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ywo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ywm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yvq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ytv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ytw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yvn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yvr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ywl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ywn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ywp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zcq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zcr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdz)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
