using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

using System.Xml.Serialization;
using Microsoft.Win32;


using DevExpress.XtraCharts;
using DevExpress.XtraCharts.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraGrid.Columns;

using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Win;

using DevExpress.XtraBars;
using DevExpress.XtraGauges.Core.Model;

using DevExpress.XtraReports.UI;


using DevExpress.Data.PivotGrid;
using SpreadsheetGear;

using DataGridNetPlus;

using DevExpress.Utils.Frames;


using ICSharpCode.SharpZipLib.Zip;


namespace LorveNia{	
	public partial class FrmPurchaseRT : MDIForm
	{
		private void InitializeComponent()
		{
			// The container has to exist before line 122, because the context menu aazf is built
			// with it. Components placed in aazg are disposed together with it, so aazf is
			// released through this container and not through the Controls tree.
			this.aazg = new System.ComponentModel.Container();
			DevExpress.XtraGrid.GridLevelNode gridLevelNode = new DevExpress.XtraGrid.GridLevelNode();
			DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FrmPurchaseRT));
			this.aauc = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.aaud = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aaue = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aauf = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aaub = new DevExpress.XtraGrid.GridControl();
			this.dvInventoryR = new System.Data.DataView();
			this.aaqs = new dsInventory();
			this.aaug = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.aauh = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aaui = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aauj = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aauk = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aaul = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aaum = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aaun = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aauo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aaup = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aauq = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aaur = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aaus = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.aaut = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aauu = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.aauv = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aauw = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.aauy = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.aavh = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aavi = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aavj = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aavk = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aavl = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aavm = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aavo = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.aavn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aavp = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.aayr = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aays = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aaux = new DevExpress.XtraGrid.GridControl();
			this.dvTaxDataR = new System.Data.DataView();
			this.aauz = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.aava = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aavb = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aavc = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aavd = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aave = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aavf = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aavg = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aayq = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aayt = new DevExpress.XtraGrid.Columns.GridColumn();
			this.dvPurchaseDetail = new System.Data.DataView();
			this.aapz = new System.Windows.Forms.HelpProvider();
			this.tabMain = new System.Windows.Forms.TabControl();
			this.aaqb = new System.Windows.Forms.TabPage();
			this.pnlHeader = new AccPanel();
			this.splitContainerControl4 = new DevExpress.XtraEditors.SplitContainerControl();
			this.aayp = new bk();
			this.dvPurchase = new System.Data.DataView();
			this.dvVendorByKey = new System.Data.DataView();
			this.aaqm = new dsCommon();
			this.aaqg = new System.Windows.Forms.Label();
			this.cboPurchaseNo = new System.Windows.Forms.ComboBox();
			this.aazf = new System.Windows.Forms.ContextMenuStrip(this.aazg);
			this.abac = new System.Windows.Forms.ToolStripMenuItem();
			this.aazw = new System.Windows.Forms.ToolStripMenuItem();
			this.aaqu = new System.Windows.Forms.CheckBox();
			this.aati = new System.Windows.Forms.Label();
			this.dtpDocumentDate = new System.Windows.Forms.DateTimePicker();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.dtpDueDate = new System.Windows.Forms.DateTimePicker();
			this.aash = new System.Windows.Forms.DateTimePicker();
			this.aaqh = new System.Windows.Forms.Label();
			this.aaql = new System.Windows.Forms.TextBox();
			this.lstVendorAddress = new System.Windows.Forms.ListBox();
			this.aasl = new System.Windows.Forms.CheckBox();
			this.aaqi = new System.Windows.Forms.Label();
			this.aaqk = new System.Windows.Forms.Label();
			this.cmdVendorInfo = new System.Windows.Forms.Button();
			this.txtVendorDesc = new System.Windows.Forms.TextBox();
			this.aaqj = new System.Windows.Forms.Label();
			this.aazv = new DevExpress.XtraEditors.SplitContainerControl();
			this.aawl = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
			this.aawm = new DevExpress.XtraGrid.GridControl();
			this.aawn = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.aawo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aazx = new RepositoryItemCustomGridLookUpEdit();
			this.aawc = new System.Data.DataView();
			this.aazy = new CustomGridView();
			this.aazz = new DevExpress.XtraGrid.Columns.GridColumn();
			this.abaa = new DevExpress.XtraGrid.Columns.GridColumn();
			this.abab = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aawp = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aawq = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.aawr = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aaws = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.aawt = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aawu = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.aawv = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aaww = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.aawx = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aawy = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aawz = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.aaxa = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aaxb = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.aaxc = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aaxd = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.aaxe = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aaxf = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.aaxg = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aaxh = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.aaxi = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aaxj = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.aaxk = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aaxl = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.aaxm = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aaxn = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.aaxo = new DevExpress.XtraTab.XtraTabPage();
			this.aaxp = new DevExpress.XtraGrid.GridControl();
			this.aaxq = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.aaxr = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aaxs = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aaxt = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.aaxu = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aaxv = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.aaxw = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aaxx = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.aaxy = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aaxz = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.aaya = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aayb = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.aayc = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aayd = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.aaye = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aayf = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.aayg = new DevExpress.XtraGrid.Columns.GridColumn();
			this.TextQuantityBac = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.aayh = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aayi = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.aayj = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aayk = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.aayl = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aaym = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.aayn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aayo = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.aawj = new System.Windows.Forms.Label();
			this.aawd = new System.Windows.Forms.Label();
			this.aasj = new System.Windows.Forms.CheckBox();
			this.aawe = new System.Windows.Forms.Label();
			this.cboReport = new System.Windows.Forms.ComboBox();
			this.aawf = new System.Windows.Forms.Label();
			this.aawk = new System.Windows.Forms.Label();
			this.aawg = new System.Windows.Forms.Label();
			this.aawi = new System.Windows.Forms.Label();
			this.aawh = new System.Windows.Forms.Label();
			this.pnlBatch = new AccPanel();
			this.cmdSelectBatch = new System.Windows.Forms.Button();
			this.aazi = new System.Windows.Forms.TextBox();
			this.grdSerial = new DevExpress.XtraGrid.GridControl();
			this.dvInventorySerial = new System.Data.DataView();
			this.gvSerial = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.aazl = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aazm = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.dvInventorySerial1 = new System.Data.DataView();
			this.aazn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aazo = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.aazp = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aazq = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aazr = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.aazs = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aazt = new DevExpress.XtraGrid.Columns.GridColumn();
			this.cmdReturn = new System.Windows.Forms.Button();
			this.pnlTax = new AccPanel();
			this.grdTax = new DevExpress.XtraGrid.GridControl();
			this.dvInventoryCS = new System.Data.DataView();
			this.gvTax = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.aayx = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aayy = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.aayz = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aaza = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.aazb = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aazc = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.aazd = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aaze = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.cmdCloseTax = new System.Windows.Forms.Button();
			this.aaqc = new System.Windows.Forms.TabPage();
			this.aasf = new System.Windows.Forms.Label();
			this.aarq = new System.Windows.Forms.TextBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.aase = new System.Windows.Forms.Label();
			this.aasd = new System.Windows.Forms.Label();
			this.aasc = new System.Windows.Forms.Label();
			this.aasb = new System.Windows.Forms.Label();
			this.aarp = new System.Windows.Forms.ComboBox();
			this.aaro = new System.Windows.Forms.ComboBox();
			this.aarn = new System.Windows.Forms.TextBox();
			this.aarm = new System.Windows.Forms.TextBox();
			this.aaqv = new System.Windows.Forms.GroupBox();
			this.aasx = new System.Windows.Forms.Label();
			this.cboAddressSource = new System.Windows.Forms.ComboBox();
			this.aarl = new System.Windows.Forms.TextBox();
			this.aark = new System.Windows.Forms.TextBox();
			this.aarj = new System.Windows.Forms.TextBox();
			this.aari = new System.Windows.Forms.TextBox();
			this.aarh = new System.Windows.Forms.TextBox();
			this.aarg = new System.Windows.Forms.TextBox();
			this.aarf = new System.Windows.Forms.TextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.aasq = new System.Windows.Forms.CheckBox();
			this.aasp = new System.Windows.Forms.TextBox();
			this.aaso = new System.Windows.Forms.ComboBox();
			this.aasn = new System.Windows.Forms.Label();
			this.aasa = new System.Windows.Forms.Label();
			this.aarz = new System.Windows.Forms.Label();
			this.aary = new System.Windows.Forms.Label();
			this.aarx = new System.Windows.Forms.Label();
			this.aarw = new System.Windows.Forms.Label();
			this.aarv = new System.Windows.Forms.Label();
			this.aaru = new System.Windows.Forms.Label();
			this.aart = new System.Windows.Forms.Label();
			this.aars = new System.Windows.Forms.Label();
			this.aarr = new System.Windows.Forms.Label();
			this.aare = new System.Windows.Forms.ComboBox();
			this.aard = new System.Windows.Forms.ComboBox();
			this.aasr = new System.Windows.Forms.ComboBox();
			this.aarc = new System.Windows.Forms.TextBox();
			this.aarb = new System.Windows.Forms.TextBox();
			this.aara = new System.Windows.Forms.TextBox();
			this.aaqz = new System.Windows.Forms.TextBox();
			this.aaqy = new System.Windows.Forms.TextBox();
			this.aaqx = new System.Windows.Forms.TextBox();
			this.aaqw = new System.Windows.Forms.TextBox();
			this.aasv = new System.Windows.Forms.TabPage();
			this.aatz = new DevExpress.XtraEditors.SplitContainerControl();
			this.aaua = new System.Windows.Forms.ComboBox();
			this.comboBox12 = new System.Windows.Forms.ComboBox();
			this.aasz = new System.Windows.Forms.TabPage();
			this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
			this.aatb = new System.Windows.Forms.DateTimePicker();
			this.aatf = new System.Windows.Forms.Button();
			this.aata = new System.Windows.Forms.DateTimePicker();
			this.aate = new System.Windows.Forms.Label();
			this.aatd = new System.Windows.Forms.Label();
			this.aatn = new System.Windows.Forms.TabPage();
			this.splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
			this.aats = new System.Windows.Forms.DateTimePicker();
			this.chkShowDetail = new System.Windows.Forms.CheckBox();
			this.aatp = new System.Windows.Forms.Label();
			this.cmdRefresh = new System.Windows.Forms.Button();
			this.aato = new System.Windows.Forms.DateTimePicker();
			this.aatr = new System.Windows.Forms.Label();
			this.grdHistory = new DevExpress.XtraGrid.GridControl();
			this.dvPurchaseHistory = new System.Data.DataView();
			this.gvHistory = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.aavs = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aavt = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aavu = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aavv = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aavw = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aavx = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aavy = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aavz = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aawa = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aawb = new DevExpress.XtraGrid.Columns.GridColumn();
			this.aatt = new System.Data.DataView();
			this.dvInventory = new System.Data.DataView();
			this.dvUnits = new System.Data.DataView();
			this.dvCostCentres = new System.Data.DataView();
			this.dvTaxTable = new System.Data.DataView();
			this.dvPOReport = new System.Data.DataView();
			this.dvPurchaseDetailLog = new System.Data.DataView();
			this.dvVendor = new System.Data.DataView();
			this.aatv = new dsInventoryR();
			this.dvPurchaseDetailR = new System.Data.DataView();
			this.dvPurchaseR = new System.Data.DataView();
			((System.ComponentModel.ISupportInitialize)(this.aauc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aaub)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvInventoryR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aaqs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aaug)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aaus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aauu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aauw)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aauy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aavo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aavp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aaux)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvTaxDataR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aauz)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvPurchaseDetail)).BeginInit();
			// The BeginInit calls above and these SuspendLayout calls hold back change
			// notifications and layout until the matching EndInit and ResumeLayout near the end.
			// Every BeginInit needs its EndInit, or the control never applies its pending
			// settings.
			this.tabMain.SuspendLayout();
			this.aaqb.SuspendLayout();
			this.pnlHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl4)).BeginInit();
			this.splitContainerControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.aayp.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvPurchase)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvVendorByKey)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aaqm)).BeginInit();
			this.aazf.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.aazv)).BeginInit();
			this.aazv.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.aawl)).BeginInit();
			this.aawl.SuspendLayout();
			this.xtraTabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.aawm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aawn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aazx)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aawc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aazy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aawq)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aaws)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aawu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aaww)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aawz)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aaxb)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aaxd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aaxf)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aaxh)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aaxj)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aaxl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aaxl.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aaxn)).BeginInit();
			this.aaxo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.aaxp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aaxq)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aaxt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aaxv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aaxx)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aaxz)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aayb)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aayd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aayf)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TextQuantityBac)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aayi)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aayi.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aayk)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aaym)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aayo)).BeginInit();
			this.pnlBatch.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdSerial)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvInventorySerial)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvSerial)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aazm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvInventorySerial1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aazo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aazr)).BeginInit();
			this.pnlTax.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdTax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvInventoryCS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvTax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aayy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aaza)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aazc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aaze)).BeginInit();
			this.aaqc.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.aaqv.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.aasv.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.aatz)).BeginInit();
			this.aatz.SuspendLayout();
			this.aasz.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
			this.splitContainerControl2.SuspendLayout();
			this.aatn.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).BeginInit();
			this.splitContainerControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdHistory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvPurchaseHistory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvHistory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aatt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvInventory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvUnits)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvCostCentres)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvTaxTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvPOReport)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvPurchaseDetailLog)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvVendor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aatv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvPurchaseDetailR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvPurchaseR)).BeginInit();
			this.SuspendLayout();
			// 
			// aauc
			// 
			this.aauc.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.aaud,
            this.aaue,
            this.aauf});
			this.aauc.GridControl = this.aaub;
			this.aauc.Name = "aauc";
			this.aauc.OptionsBehavior.Editable = false;
			this.aauc.OptionsView.ShowGroupPanel = false;
			// 
			// aaud
			// 
			this.aaud.Caption = "Description";
			this.aaud.FieldName = "Desc";
			this.aaud.Name = "aaud";
			this.aaud.Visible = true;
			this.aaud.VisibleIndex = 0;
			this.aaud.Width = 175;
			// 
			// aaue
			// 
			this.aaue.Caption = "Qty Avail";
			this.aaue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aaue.FieldName = "QtyOnHand";
			this.aaue.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.aaue.Name = "aaue";
			this.aaue.Visible = true;
			this.aaue.VisibleIndex = 1;
			// 
			// aauf
			// 
			this.aauf.Caption = "Qty Ordr";
			this.aauf.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aauf.FieldName = "NumbR2";
			this.aauf.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.aauf.Name = "aauf";
			this.aauf.Visible = true;
			this.aauf.VisibleIndex = 2;
			// 
			// aaub
			// 
			this.aaub.DataSource = this.dvInventoryR;
			this.aaub.Dock = System.Windows.Forms.DockStyle.Fill;
			// The detail level only fills when the table behind dvInventoryR (InventoryR) has a
			// DataRelation named exactly InventoryInventoryD. With any other name, no child rows
			// appear. aauc is a template: its settings, such as Editable false, are copied to each
			// expanded detail view and are not used directly.
			gridLevelNode.LevelTemplate = this.aauc;
			gridLevelNode.RelationName = "InventoryInventoryD";
			this.aaub.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode});
			this.aaub.Location = new System.Drawing.Point(0, 0);
			// aaug is the master view. Both it and the detail template must be in ViewCollection
			// (line 501) for the level tree to resolve.
			this.aaub.MainView = this.aaug;
			// The Name string AWGrid, not the field name, is what Controls.Find and control layout
			// see. The other grids follow the same pattern (TRGrid, PORGrid, PORRGrid,
			// InfoPOSerial).
			this.aaub.Name = "AWGrid";
			// The repository items must be registered with this grid for the ColumnEdit references
			// at lines 658, 677 and 696 to be owned and disposed by it. aaux does the same for
			// aavo and aavp.
			this.aaub.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.aaus,
            this.aauu,
            this.aauw});
			this.aaub.Size = new System.Drawing.Size(695, 368);
			this.aaub.TabIndex = 0;
			this.aaub.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.aaug,
            this.aauc});
			// 
			// dvInventoryR
			// 
			this.dvInventoryR.AllowDelete = false;
			this.dvInventoryR.AllowEdit = false;
			this.dvInventoryR.Sort = "ItemNumber";
			this.dvInventoryR.Table = this.aaqs.InventoryR;
			// 
			// aaqs
			// 
			this.aaqs.DataSetName = "dsInventory";
			// The dataset locale, not the machine culture, governs string comparison and sorting
			// in this dataset's DataViews. This includes the RowFilter strings at lines 3564 and
			// 3573 and the Sort keys.
			this.aaqs.Locale = new System.Globalization.CultureInfo("en-US");
			// IncludeSchema makes the dataset serialize its full schema along with its data.
			this.aaqs.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// aaug
			// 
			this.aaug.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.aauh,
            this.aaui,
            this.aauj,
            this.aauk,
            this.aaul,
            this.aaum,
            this.aaun,
            this.aauo,
            this.aaup,
            this.aauq,
            this.aaur,
            this.aaut,
            this.aauv});
			this.aaug.GridControl = this.aaub;
			// Group footers stay visible even when a group is collapsed, so the group sums below
			// are always on screen.
			this.aaug.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
			this.aaug.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Desc", this.aauj, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "CostCode", this.aauk, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "LocationCode", this.aaul, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "QtyOnHand", this.aaum, "Qty *")});
			this.aaug.Name = "aaug";
			this.aaug.OptionsBehavior.Editable = false;
			// Detail tabs are hidden because there is only one relation level, so the expanded
			// child view shows without a tab strip.
			this.aaug.OptionsDetail.ShowDetailTabs = false;
			// With auto width off, the set widths such as 175 are kept and a horizontal scrollbar
			// appears when the columns exceed 695.
			this.aaug.OptionsView.ColumnAutoWidth = false;
			// abbs is shared by the three read-only grids aaug, aauz (line 877) and gvHistory (line
			// 3439). abbr serves the two purchase-line grids aawn and aaxq.
			this.aaug.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GroupPanelMenu_PopupMenuShowing);
			// 
			// aauh
			// 
			this.aauh.Caption = "Item No";
			this.aauh.FieldName = "ItemNumber";
			this.aauh.Name = "aauh";
			this.aauh.Visible = true;
			this.aauh.VisibleIndex = 0;
			// 
			// aaui
			// 
			this.aaui.Caption = "Ref No";
			this.aaui.FieldName = "ItemNumber2";
			this.aaui.Name = "aaui";
			this.aaui.Visible = true;
			this.aaui.VisibleIndex = 1;
			this.aaui.Width = 175;
			// 
			// aauj
			// 
			this.aauj.Caption = "Desc";
			this.aauj.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aauj.FieldName = "Desc";
			this.aauj.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aauj.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.aauj.Name = "aauj";
			this.aauj.Visible = true;
			this.aauj.VisibleIndex = 2;
			// 
			// aauk
			// 
			this.aauk.Caption = "Category";
			this.aauk.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aauk.FieldName = "CategoryCode";
			this.aauk.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aauk.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.aauk.Name = "aauk";
			this.aauk.Visible = true;
			this.aauk.VisibleIndex = 3;
			// 
			// aaul
			// 
			this.aaul.Caption = "UOM";
			this.aaul.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aaul.FieldName = "UOMCode";
			this.aaul.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aaul.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.aaul.Name = "aaul";
			this.aaul.Visible = true;
			this.aaul.VisibleIndex = 4;
			// 
			// aaum
			// 
			this.aaum.Caption = "Qty";
			// n2 formats 1234.5 as "1,234.50" under an en-US current culture. Display formats
			// follow the thread culture, not the dataset's locale.
			this.aaum.DisplayFormat.FormatString = "{0:n2}";
			this.aaum.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aaum.FieldName = "NumbR2";
			this.aaum.GroupFormat.FormatString = "{0:n2}";
			this.aaum.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aaum.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.aaum.Name = "aaum";
			this.aaum.Visible = true;
			this.aaum.VisibleIndex = 5;
			// 
			// aaun
			// 
			this.aaun.Caption = "Cost";
			this.aaun.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aaun.FieldName = "DirectCD";
			this.aaun.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aaun.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.aaun.Name = "aaun";
			this.aaun.Visible = true;
			this.aaun.VisibleIndex = 6;
			// 
			// aauo
			// 
			this.aauo.Caption = "UnitCost";
			this.aauo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aauo.FieldName = "FreightRD";
			this.aauo.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aauo.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.aauo.Name = "aauo";
			this.aauo.Visible = true;
			this.aauo.VisibleIndex = 7;
			// 
			// aaup
			// 
			this.aaup.Caption = "Tax Value";
			this.aaup.DisplayFormat.FormatString = "{0:n2}";
			this.aaup.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aaup.FieldName = "LineAmountR2";
			this.aaup.GroupFormat.FormatString = "{0:n2}";
			this.aaup.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aaup.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.aaup.Name = "aaup";
			this.aaup.Visible = true;
			this.aaup.VisibleIndex = 8;
			// 
			// aauq
			// 
			this.aauq.Caption = "Location";
			this.aauq.DisplayFormat.FormatString = "{0:d}";
			this.aauq.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.aauq.FieldName = "LocationCode";
			this.aauq.Name = "aauq";
			this.aauq.Visible = true;
			this.aauq.VisibleIndex = 9;
			// 
			// aaur
			// 
			this.aaur.Caption = "Cost Code";
			// The lookup stores CostCode and shows its Desc. No DataSource is set in this method,
			// so the column shows blank through NullText until a list is assigned.
			this.aaur.ColumnEdit = this.aaus;
			this.aaur.FieldName = "CostCode";
			this.aaur.Name = "aaur";
			this.aaur.Visible = true;
			this.aaur.VisibleIndex = 10;
			// 
			// aaus
			// 
			this.aaus.AutoHeight = false;
			this.aaus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.aaus.DisplayMember = "Desc";
			this.aaus.Name = "aaus";
			this.aaus.NullText = "";
			this.aaus.ValueMember = "CostCode";
			// 
			// aaut
			// 
			this.aaut.Caption = "Location";
			this.aaut.ColumnEdit = this.aauu;
			this.aaut.FieldName = "LocationCode";
			this.aaut.Name = "aaut";
			this.aaut.Visible = true;
			this.aaut.VisibleIndex = 11;
			// 
			// aauu
			// 
			this.aauu.AutoHeight = false;
			this.aauu.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.aauu.DisplayMember = "Desc";
			this.aauu.Name = "aauu";
			this.aauu.NullText = "";
			this.aauu.ValueMember = "LocationCode";
			// 
			// aauv
			// 
			this.aauv.Caption = "User Name";
			this.aauv.ColumnEdit = this.aauw;
			this.aauv.FieldName = "UserName";
			this.aauv.Name = "aauv";
			this.aauv.Visible = true;
			this.aauv.VisibleIndex = 12;
			// 
			// aauw
			// 
			this.aauw.AutoHeight = false;
			this.aauw.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.aauw.DisplayMember = "Desc";
			this.aauw.Name = "aauw";
			this.aauw.NullText = "";
			this.aauw.ValueMember = "UserName";
			// 
			// aauy
			// 
			this.aauy.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.aavh,
            this.aavi,
            this.aavj,
            this.aavk,
            this.aavl,
            this.aavm,
            this.aavn,
            this.aayr,
            this.aays});
			this.aauy.GridControl = this.aaux;
			this.aauy.Name = "aauy";
			this.aauy.OptionsBehavior.Editable = false;
			this.aauy.OptionsView.ShowGroupPanel = false;
			// 
			// aavh
			// 
			this.aavh.Caption = "PO No";
			this.aavh.FieldName = "PurchaseNumber";
			this.aavh.Name = "aavh";
			this.aavh.Visible = true;
			this.aavh.VisibleIndex = 0;
			// 
			// aavi
			// 
			this.aavi.Caption = "Desc";
			this.aavi.FieldName = "Desc";
			this.aavi.Name = "aavi";
			this.aavi.Visible = true;
			this.aavi.VisibleIndex = 1;
			this.aavi.Width = 135;
			// 
			// aavj
			// 
			this.aavj.Caption = "Quantity";
			this.aavj.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aavj.FieldName = "QuantityChange";
			this.aavj.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.aavj.Name = "aavj";
			this.aavj.Visible = true;
			this.aavj.VisibleIndex = 2;
			// 
			// aavk
			// 
			this.aavk.Caption = "Unit Cost";
			this.aavk.DisplayFormat.FormatString = "{0:n2}";
			this.aavk.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aavk.FieldName = "DirectCDBCR2";
			this.aavk.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.aavk.Name = "aavk";
			this.aavk.Visible = true;
			this.aavk.VisibleIndex = 3;
			// 
			// aavl
			// 
			this.aavl.Caption = "Tax Value";
			this.aavl.DisplayFormat.FormatString = "{0:n2}";
			this.aavl.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aavl.FieldName = "UnitCostBCR2";
			this.aavl.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.aavl.Name = "aavl";
			this.aavl.Visible = true;
			this.aavl.VisibleIndex = 4;
			// 
			// aavm
			// 
			this.aavm.Caption = "Cost Code";
			this.aavm.ColumnEdit = this.aavo;
			this.aavm.FieldName = "Unknown2";
			this.aavm.Name = "aavm";
			this.aavm.Visible = true;
			this.aavm.VisibleIndex = 5;
			// 
			// aavo
			// 
			this.aavo.AutoHeight = false;
			this.aavo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.aavo.DisplayMember = "Desc";
			this.aavo.Name = "aavo";
			this.aavo.NullText = "";
			this.aavo.ValueMember = "CostCode";
			// 
			// aavn
			// 
			this.aavn.Caption = "Location";
			this.aavn.ColumnEdit = this.aavp;
			this.aavn.FieldName = "ItemNumber2";
			this.aavn.Name = "aavn";
			this.aavn.Visible = true;
			this.aavn.VisibleIndex = 6;
			// 
			// aavp
			// 
			this.aavp.AutoHeight = false;
			this.aavp.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.aavp.DisplayMember = "Desc";
			this.aavp.Name = "aavp";
			this.aavp.NullText = "";
			this.aavp.ValueMember = "LocationCode";
			// 
			// aayr
			// 
			this.aayr.Caption = "Receipt No";
			this.aayr.FieldName = "ReceiptNumber";
			this.aayr.Name = "aayr";
			this.aayr.Visible = true;
			this.aayr.VisibleIndex = 7;
			// 
			// aays
			// 
			this.aays.Caption = "Unit Price";
			this.aays.DisplayFormat.FormatString = "{0:d}";
			this.aays.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.aays.FieldName = "UnitCostBCR3";
			this.aays.Name = "aays";
			this.aays.Visible = true;
			this.aays.VisibleIndex = 8;
			// 
			// aaux
			// 
			this.aaux.DataSource = this.dvTaxDataR;
			this.aaux.Dock = System.Windows.Forms.DockStyle.Fill;
			// The same rule holds here: TaxDataR must carry a relation named
			// PurchaseReceiptRPurchaseRD for aauy to show detail rows. If the dataset schema
			// renames that relation, update this string too.
			gridLevelNode2.LevelTemplate = this.aauy;
			gridLevelNode2.RelationName = "PurchaseReceiptRPurchaseRD";
			this.aaux.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode2});
			this.aaux.Location = new System.Drawing.Point(0, 0);
			this.aaux.MainView = this.aauz;
			this.aaux.Name = "TRGrid";
			this.aaux.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.aavo,
            this.aavp});
			this.aaux.Size = new System.Drawing.Size(695, 368);
			this.aaux.TabIndex = 0;
			this.aaux.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.aauz,
            this.aauy});
			// 
			// dvTaxDataR
			// 
			this.dvTaxDataR.Table = this.aaqs.TaxDataR;
			// 
			// aauz
			// 
			this.aauz.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.aava,
            this.aavb,
            this.aavc,
            this.aavd,
            this.aave,
            this.aavf,
            this.aavg,
            this.aayq,
            this.aayt});
			this.aauz.GridControl = this.aaux;
			this.aauz.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "DirectCDBCR2", this.aavd, "Unit Cost *"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "QuantityChange", this.aave, "Qty *")});
			this.aauz.Name = "aauz";
			this.aauz.OptionsBehavior.Editable = false;
			this.aauz.OptionsDetail.ShowDetailTabs = false;
			this.aauz.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GroupPanelMenu_PopupMenuShowing);
			// 
			// aava
			// 
			this.aava.Caption = "Receipt No";
			this.aava.FieldName = "ReceiptNumber2";
			this.aava.Name = "aava";
			this.aava.Visible = true;
			this.aava.VisibleIndex = 0;
			this.aava.Width = 94;
			// 
			// aavb
			// 
			this.aavb.Caption = "Receipt Date";
			this.aavb.DisplayFormat.FormatString = "{0:d}";
			this.aavb.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.aavb.FieldName = "ReceiptDate";
			this.aavb.Name = "aavb";
			this.aavb.Visible = true;
			this.aavb.VisibleIndex = 1;
			this.aavb.Width = 94;
			// 
			// aavc
			// 
			this.aavc.Caption = "Vendor";
			this.aavc.FieldName = "Desc";
			this.aavc.Name = "aavc";
			this.aavc.Visible = true;
			this.aavc.VisibleIndex = 2;
			this.aavc.Width = 175;
			// 
			// aavd
			// 
			this.aavd.Caption = "Unit Cost";
			this.aavd.DisplayFormat.FormatString = "{0:n2}";
			this.aavd.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aavd.FieldName = "DirectCDBCR2";
			this.aavd.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.aavd.Name = "aavd";
			this.aavd.Visible = true;
			this.aavd.VisibleIndex = 3;
			this.aavd.Width = 73;
			// 
			// aave
			// 
			this.aave.Caption = "Quantity";
			this.aave.DisplayFormat.FormatString = "{0:n2}";
			this.aave.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aave.FieldName = "QuantityChangeR2";
			this.aave.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.aave.Name = "aave";
			this.aave.Visible = true;
			this.aave.VisibleIndex = 4;
			this.aave.Width = 73;
			// 
			// aavf
			// 
			this.aavf.Caption = "By";
			this.aavf.FieldName = "UserName";
			this.aavf.Name = "aavf";
			this.aavf.Visible = true;
			this.aavf.VisibleIndex = 5;
			this.aavf.Width = 73;
			// 
			// aavg
			// 
			this.aavg.Caption = "PO Number";
			this.aavg.FieldName = "PurchaseNumber";
			this.aavg.Name = "aavg";
			this.aavg.Visible = true;
			this.aavg.VisibleIndex = 6;
			this.aavg.Width = 110;
			// 
			// aayq
			// 
			this.aayq.Caption = "Amount";
			this.aayq.DisplayFormat.FormatString = "{0:n2}";
			this.aayq.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aayq.FieldName = "TODALineAmount";
			this.aayq.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.aayq.Name = "aayq";
			this.aayq.Visible = true;
			this.aayq.VisibleIndex = 7;
			// 
			// aayt
			// 
			this.aayt.Caption = "Ref2";
			this.aayt.FieldName = "Ref2";
			this.aayt.Name = "aayt";
			this.aayt.Visible = true;
			this.aayt.VisibleIndex = 8;
			// 
			// dvPurchaseDetail
			// 
			this.dvPurchaseDetail.Table = this.aaqs.PurchaseDetail;
			// 
			// tabMain
			// 
			this.tabMain.Controls.Add(this.aaqb);
			this.tabMain.Controls.Add(this.aaqc);
			this.tabMain.Controls.Add(this.aasv);
			this.tabMain.Controls.Add(this.aasz);
			this.tabMain.Controls.Add(this.aatn);
			this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabMain.Location = new System.Drawing.Point(0, 0);
			this.tabMain.Name = "xtraTabControl1";
			this.tabMain.SelectedIndex = 0;
			this.tabMain.Size = new System.Drawing.Size(703, 449);
			this.tabMain.TabIndex = 0;
			this.tabMain.TabStop = false;
			// TabControl_Click runs on Click of the tab control itself. Changing the selected tab by keyboard
			// does not raise Click.
			this.tabMain.Click += new System.EventHandler(this.TabControl_Click);
			// 
			// aaqb
			// 
			this.aaqb.BackColor = System.Drawing.SystemColors.ControlLightLight;
			// pnlHeader, pnlBatch and pnlTax all dock Fill into the same page with the same size, so they sit
			// exactly on top of each other. The first control added has index 0 and is drawn
			// topmost, so pnlHeader covers the batch and tax panels. Showing either of the other two
			// needs a z-order or Visible change. Reordering these Add calls changes which panel
			// the user sees first.
			this.aaqb.Controls.Add(this.pnlHeader);
			this.aaqb.Controls.Add(this.pnlBatch);
			this.aaqb.Controls.Add(this.pnlTax);
			this.aaqb.Location = new System.Drawing.Point(4, 27);
			this.aaqb.Name = "xtraTabPage1";
			this.aaqb.Size = new System.Drawing.Size(695, 418);
			this.aaqb.TabIndex = 0;
			this.aaqb.Text = "xtraTabPage1";
			// With visual styles on, UseVisualStyleBackColor true makes the page draw its themed
			// background, and the BackColor set at line 991 is not shown. The same applies to the
			// other tab pages.
			this.aaqb.UseVisualStyleBackColor = true;
			// 
			// pnlHeader
			// 
			this.pnlHeader.Controls.Add(this.splitContainerControl4);
			this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlHeader.Location = new System.Drawing.Point(0, 0);
			this.pnlHeader.Name = "PanelHeaderBackground";
			this.pnlHeader.Size = new System.Drawing.Size(695, 418);
			this.pnlHeader.TabIndex = 0;
			// 
			// splitContainerControl4
			// 
			this.splitContainerControl4.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.splitContainerControl4.Appearance.Options.UseBackColor = true;
			// Only Panel1, the header fields, collapses. The detail area in Panel2 always stays.
			this.splitContainerControl4.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
			this.splitContainerControl4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerControl4.Horizontal = false;
			this.splitContainerControl4.Location = new System.Drawing.Point(0, 0);
			this.splitContainerControl4.Name = "ProcessIN";
			// 
			// splitContainerControl4.Panel1
			// 
			this.splitContainerControl4.Panel1.Controls.Add(this.aayp);
			this.splitContainerControl4.Panel1.Controls.Add(this.aaqg);
			this.splitContainerControl4.Panel1.Controls.Add(this.cboPurchaseNo);
			this.splitContainerControl4.Panel1.Controls.Add(this.aaqu);
			this.splitContainerControl4.Panel1.Controls.Add(this.aati);
			this.splitContainerControl4.Panel1.Controls.Add(this.dtpDocumentDate);
			this.splitContainerControl4.Panel1.Controls.Add(this.checkBox1);
			this.splitContainerControl4.Panel1.Controls.Add(this.dtpDueDate);
			this.splitContainerControl4.Panel1.Controls.Add(this.aash);
			this.splitContainerControl4.Panel1.Controls.Add(this.aaqh);
			this.splitContainerControl4.Panel1.Controls.Add(this.aaql);
			this.splitContainerControl4.Panel1.Controls.Add(this.lstVendorAddress);
			this.splitContainerControl4.Panel1.Controls.Add(this.aasl);
			this.splitContainerControl4.Panel1.Controls.Add(this.aaqi);
			this.splitContainerControl4.Panel1.Controls.Add(this.aaqk);
			this.splitContainerControl4.Panel1.Controls.Add(this.cmdVendorInfo);
			this.splitContainerControl4.Panel1.Controls.Add(this.txtVendorDesc);
			this.splitContainerControl4.Panel1.Controls.Add(this.aaqj);
			this.splitContainerControl4.Panel1.Text = "Panel1";
			// 
			// splitContainerControl4.Panel2
			// 
			this.splitContainerControl4.Panel2.Controls.Add(this.aazv);
			this.splitContainerControl4.Panel2.Text = "Panel2";
			this.splitContainerControl4.Size = new System.Drawing.Size(695, 418);
			// SplitterPosition gives the height of Panel1, because Horizontal is false and Panel1
			// is the fixed panel by default. With a total height of 418 and a panel of 128, Panel2
			// gets 418 - 128 - 6 = 284, which is the height given to aazv at line 1351. The 6 is
			// the splitter bar. If you change 128, change the 284 with it.
			this.splitContainerControl4.SplitterPosition = 128;
			this.splitContainerControl4.TabIndex = 43;
			this.splitContainerControl4.Text = "ProcessIN";
			// 
			// aayp
			// 
			this.aayp.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dvPurchase, "VendorKey", true));
			// Enter moves focus to the next control in tab order. After aayp (TabIndex 1) that is
			// aash (TabIndex 2).
			this.aayp.EnterMoveNextControl = true;
			this.aayp.Location = new System.Drawing.Point(380, 12);
			this.aayp.MinimumSize = new System.Drawing.Size(0, 24);
			this.aayp.Name = "LEVendor";
			// AllowNullInput lets the user clear the vendor, which writes DBNull into VendorKey
			// through the binding at line 1054.
			this.aayp.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.aayp.Properties.AutoHeight = false;
			this.aayp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.aayp.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.aayp.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("VendorKey", "VendorKey", 75, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Desc", "Desc", 175, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.aayp.Properties.DataSource = this.dvVendorByKey;
			// DisplayMember Desc shows the vendor's name in the box, while VendorKey is the value
			// written back.
			this.aayp.Properties.DisplayMember = "Desc";
			// Ten rows are shown before scrolling. The 400-pixel popup fits the 75 and 175 columns
			// with room for the scrollbar.
			this.aayp.Properties.DropDownRows = 10;
			this.aayp.Properties.NullText = "";
			this.aayp.Properties.PopupWidth = 400;
			// Never stops the list opening by itself when the text box is clicked or typed into.
			// The combo button still opens it.
			this.aayp.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
			this.aayp.Properties.ShowFooter = false;
			// Index 1 is the second column, Desc, so the drop-down lists vendors by name even
			// though dvVendorByKey is sorted by VendorKey. The Ascending sort in the column info at line
			// 1066 agrees with this.
			this.aayp.Properties.SortColumnIndex = 1;
			this.aayp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			this.aayp.Properties.ValueMember = "VendorKey";
			this.aayp.Size = new System.Drawing.Size(252, 24);
			this.aayp.TabIndex = 1;
			this.aayp.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.SupplierLookup_Closed);
			this.aayp.EditValueChanged += new System.EventHandler(this.SupplierLookup_EditValueChanged);
			// 
			// dvPurchase
			// 
			this.dvPurchase.Table = this.aaqs.Purchase;
			// 
			// dvVendorByKey
			// 
			this.dvVendorByKey.Sort = "VendorKey";
			this.dvVendorByKey.Table = this.aaqm.Vendor;
			// 
			// aaqm
			// 
			this.aaqm.DataSetName = "dsCommon";
			this.aaqm.Locale = new System.Globalization.CultureInfo("en-US");
			this.aaqm.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// aaqg
			// 
			this.aaqg.Location = new System.Drawing.Point(5, 10);
			this.aaqg.Name = "label6";
			this.aaqg.Size = new System.Drawing.Size(122, 20);
			this.aaqg.TabIndex = 4;
			this.aaqg.Text = "Purchase No";
			this.aaqg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboPurchaseNo
			// 
			this.cboPurchaseNo.ContextMenuStrip = this.aazf;
			// The context menu aazf, with the shipping method items, opens from this combo only.
			this.cboPurchaseNo.DataSource = this.dvPurchase;
			this.cboPurchaseNo.DisplayMember = "PurchaseNumber";
			this.cboPurchaseNo.Location = new System.Drawing.Point(131, 11);
			// MaxLength limits only what the user types, to 15 characters. Purchase numbers loaded
			// from data are shown in full whatever their length.
			this.cboPurchaseNo.MaxLength = 15;
			this.cboPurchaseNo.Name = "cboPurchaseNo";
			this.cboPurchaseNo.Size = new System.Drawing.Size(126, 26);
			// The header's keyboard path runs cboPurchaseNo 0, aayp 1, aash 2, aaql 3, dtpDocumentDate 5. dtpDueDate holds 4
			// but has TabStop false, so Tab skips it. The checkboxes and lstVendorAddress also have TabStop
			// false and are reached only with the mouse.
			this.cboPurchaseNo.TabIndex = 0;
			this.cboPurchaseNo.ValueMember = "PurchaseNumber";
			this.cboPurchaseNo.SelectedIndexChanged += new System.EventHandler(this.NumberComboBox_SelectedIndexChanged);
			this.cboPurchaseNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NumberComboBox_KeyDown);
			this.cboPurchaseNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberComboBox_KeyPress);
			this.cboPurchaseNo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.NumberComboBox_MouseDown);
			this.cboPurchaseNo.Validating += new System.ComponentModel.CancelEventHandler(this.NumberComboBox_Validating);
			// 
			// aazf
			// 
			this.aazf.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.abac,
            this.aazw});
			this.aazf.Name = "contextMenuStrip1";
			this.aazf.Size = new System.Drawing.Size(227, 52);
			// 
			// abac
			// 
			this.abac.Name = "toolStripMenuItem1";
			this.abac.Size = new System.Drawing.Size(226, 24);
			this.abac.Text = "Change Shipping Method";
			// Both menu items act on the purchase chosen in cboPurchaseNo, the only control that uses aazf.
			this.abac.Click += new System.EventHandler(this.btnNumber_click);
			// 
			// aazw
			// 
			this.aazw.Name = "toolStripMenuItem2";
			this.aazw.Size = new System.Drawing.Size(226, 24);
			this.aazw.Text = "Add Shipping Method";
			this.aazw.Click += new System.EventHandler(this.btnNumberGR_click);
			// 
			// aaqu
			// 
			this.aaqu.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dvPurchase, "Closed", true));
			this.aaqu.Location = new System.Drawing.Point(403, 96);
			this.aaqu.Name = "chkClosed";
			this.aaqu.Size = new System.Drawing.Size(138, 20);
			this.aaqu.TabIndex = 0;
			this.aaqu.TabStop = false;
			this.aaqu.Text = "Closed";
			// aaqu, checkBox1 and aasq share abda, abdc, abcy, abdd and abcz, so these handlers
			// serve several flags. aasl reuses the last four but has PrintCheckBox_CheckedChanged for CheckedChanged.
			this.aaqu.CheckedChanged += new System.EventHandler(this.OptionCheckBox_CheckedChanged);
			this.aaqu.Enter += new System.EventHandler(this.CheckBox_Enter);
			this.aaqu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OptionCheckBox_KeyPress);
			this.aaqu.Leave += new System.EventHandler(this.CheckBox_Leave);
			this.aaqu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OptionCheckBox_MouseDown);
			// 
			// aati
			// 
			this.aati.Location = new System.Drawing.Point(262, 43);
			this.aati.Name = "label8";
			this.aati.Size = new System.Drawing.Size(114, 20);
			this.aati.TabIndex = 60;
			this.aati.Text = "Req. Ship Date";
			this.aati.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// dtpDocumentDate
			// 
			this.dtpDocumentDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDocumentDate.Location = new System.Drawing.Point(131, 96);
			this.dtpDocumentDate.Name = "dtpNextOrderDate";
			this.dtpDocumentDate.Size = new System.Drawing.Size(128, 26);
			this.dtpDocumentDate.TabIndex = 5;
			this.dtpDocumentDate.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
			// ValueChanged is hooked after Value is set at line 1176, so the starting value does
			// not call DocumentDate_Changed. dtpDueDate and aash follow the same order with DateTimePicker_ValueChanged.
			this.dtpDocumentDate.ValueChanged += new System.EventHandler(this.DocumentDate_Changed);
			this.dtpDocumentDate.DropDown += new System.EventHandler(this.DateTimePicker_DropDown);
			this.dtpDocumentDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DateTimePicker_KeyDown);
			this.dtpDocumentDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditDate_KeyPress);
			// 
			// checkBox1
			// 
			this.checkBox1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dvPurchase, "PayToAgent", true));
			this.checkBox1.Location = new System.Drawing.Point(272, 96);
			this.checkBox1.Name = "chkPayToAgent";
			this.checkBox1.Size = new System.Drawing.Size(127, 20);
			this.checkBox1.TabIndex = 0;
			this.checkBox1.TabStop = false;
			this.checkBox1.Text = "Pay to Agent";
			this.checkBox1.CheckedChanged += new System.EventHandler(this.OptionCheckBox_CheckedChanged);
			this.checkBox1.Enter += new System.EventHandler(this.CheckBox_Enter);
			this.checkBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OptionCheckBox_KeyPress);
			this.checkBox1.Leave += new System.EventHandler(this.CheckBox_Leave);
			this.checkBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OptionCheckBox_MouseDown);
			// 
			// dtpDueDate
			// 
			this.dtpDueDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDueDate.Location = new System.Drawing.Point(261, 68);
			this.dtpDueDate.Name = "dtpOrigRecptDate";
			this.dtpDueDate.Size = new System.Drawing.Size(116, 26);
			this.dtpDueDate.TabIndex = 4;
			this.dtpDueDate.TabStop = false;
			this.dtpDueDate.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
			// dtpDueDate and aash share DateTimePicker_ValueChanged, so either date changing runs the same code.
			this.dtpDueDate.ValueChanged += new System.EventHandler(this.DateTimePicker_ValueChanged);
			this.dtpDueDate.DropDown += new System.EventHandler(this.DateTimePicker_DropDown);
			this.dtpDueDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DateTimePicker_KeyDown);
			this.dtpDueDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditDate_KeyPress);
			// 
			// aash
			// 
			this.aash.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.aash.Location = new System.Drawing.Point(131, 39);
			this.aash.Name = "dtpPostingDate";
			this.aash.Size = new System.Drawing.Size(126, 26);
			this.aash.TabIndex = 2;
			this.aash.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
			this.aash.ValueChanged += new System.EventHandler(this.DateTimePicker_ValueChanged);
			this.aash.DropDown += new System.EventHandler(this.DateTimePicker_DropDown);
			this.aash.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DateTimePicker_KeyDown);
			this.aash.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditDate_KeyPress);
			// DocumentDate_Changed is wired to both dtpDocumentDate.ValueChanged and aash.Leave. It therefore runs when the
			// next-order date changes and also whenever focus leaves the posting date picker.
			this.aash.Leave += new System.EventHandler(this.DocumentDate_Changed);
			// 
			// aaqh
			// 
			this.aaqh.Location = new System.Drawing.Point(5, 41);
			this.aaqh.Name = "label7";
			this.aaqh.Size = new System.Drawing.Size(122, 20);
			this.aaqh.TabIndex = 5;
			this.aaqh.Text = "Posting Date";
			this.aaqh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// aaql
			// 
			this.aaql.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "CompanyRef", true));
			this.aaql.Location = new System.Drawing.Point(131, 68);
			this.aaql.Name = "txtCompanyRef";
			this.aaql.Size = new System.Drawing.Size(126, 26);
			this.aaql.TabIndex = 3;
			this.aaql.Text = "txtCompanyRef";
			this.aaql.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
			this.aaql.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditCombo_KeyPress);
			// 
			// lstVendorAddress
			// 
			this.lstVendorAddress.Font = new System.Drawing.Font("Arial", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lstVendorAddress.ItemHeight = 16;
			this.lstVendorAddress.Location = new System.Drawing.Point(380, 40);
			this.lstVendorAddress.Name = "lstTotal";
			// SelectionMode None makes the list display-only. Items cannot be selected, and
			// UseTabStops false leaves tab characters in item text unexpanded.
			this.lstVendorAddress.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.lstVendorAddress.Size = new System.Drawing.Size(284, 52);
			this.lstVendorAddress.TabIndex = 0;
			this.lstVendorAddress.TabStop = false;
			this.lstVendorAddress.UseTabStops = false;
			// 
			// aasl
			// 
			this.aasl.ForeColor = System.Drawing.Color.Red;
			this.aasl.Location = new System.Drawing.Point(547, 96);
			this.aasl.Name = "chkFreight";
			this.aasl.Size = new System.Drawing.Size(124, 20);
			this.aasl.TabIndex = 0;
			this.aasl.TabStop = false;
			this.aasl.Text = "Enable Freight";
			this.aasl.CheckedChanged += new System.EventHandler(this.PrintCheckBox_CheckedChanged);
			this.aasl.Enter += new System.EventHandler(this.CheckBox_Enter);
			this.aasl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OptionCheckBox_KeyPress);
			this.aasl.Leave += new System.EventHandler(this.CheckBox_Leave);
			this.aasl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OptionCheckBox_MouseDown);
			// 
			// aaqi
			// 
			this.aaqi.Location = new System.Drawing.Point(5, 69);
			this.aaqi.Name = "label5";
			this.aaqi.Size = new System.Drawing.Size(122, 20);
			this.aaqi.TabIndex = 6;
			this.aaqi.Text = "Vendor Inv";
			this.aaqi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// aaqk
			// 
			this.aaqk.Location = new System.Drawing.Point(5, 98);
			this.aaqk.Name = "label9";
			this.aaqk.Size = new System.Drawing.Size(122, 20);
			this.aaqk.TabIndex = 9;
			this.aaqk.Text = "Payment Date";
			this.aaqk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmdVendorInfo
			// 
			this.cmdVendorInfo.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.cmdVendorInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdVendorInfo.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			// Image resources are looked up by these exact keys in the form's resources:
			// "repeat_button.Image", "Button4.Image", "cmdRefresh.Image" and "$this.Icon".
			// Renaming a key here without the resource gives a null image.
			this.cmdVendorInfo.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("repeat_button.Image")));
			this.cmdVendorInfo.Location = new System.Drawing.Point(638, 12);
			// The maximum size keeps the image button at 29 by 24 when auto-scaling would
			// otherwise enlarge it.
			this.cmdVendorInfo.MaximumSize = new System.Drawing.Size(29, 24);
			this.cmdVendorInfo.MinimumSize = new System.Drawing.Size(0, 24);
			this.cmdVendorInfo.Name = "cmdRepeat";
			this.cmdVendorInfo.Size = new System.Drawing.Size(29, 24);
			this.cmdVendorInfo.TabIndex = 0;
			this.cmdVendorInfo.TabStop = false;
			// UseVisualStyleBackColor false is what lets the BackColor at line 1292 show on this
			// flat button.
			this.cmdVendorInfo.UseVisualStyleBackColor = false;
			this.cmdVendorInfo.Click += new System.EventHandler(this.FilterButton_Click);
			// 
			// txtVendorDesc
			// 
			this.txtVendorDesc.Location = new System.Drawing.Point(380, 42);
			this.txtVendorDesc.Name = "txtVendorDesc";
			this.txtVendorDesc.Size = new System.Drawing.Size(283, 26);
			this.txtVendorDesc.TabIndex = 12;
			this.txtVendorDesc.TabStop = false;
			// The hidden box sits at nearly the same rectangle as lstVendorAddress (380,42 against 380,40).
			// Making it visible covers the totals list.
			this.txtVendorDesc.Visible = false;
			// 
			// aaqj
			// 
			this.aaqj.Location = new System.Drawing.Point(259, 11);
			this.aaqj.Name = "label4";
			this.aaqj.Size = new System.Drawing.Size(117, 20);
			this.aaqj.TabIndex = 7;
			this.aaqj.Text = "Vendor";
			this.aaqj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// aazv
			// 
			this.aazv.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel2;
			this.aazv.Dock = System.Windows.Forms.DockStyle.Fill;
			this.aazv.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
			this.aazv.Horizontal = false;
			this.aazv.Location = new System.Drawing.Point(0, 0);
			this.aazv.Name = "splitContainerControl5";
			// 
			// aazv.Panel1
			// 
			this.aazv.Panel1.Controls.Add(this.aawl);
			this.aazv.Panel1.Text = "Panel1";
			// 
			// aazv.Panel2
			// 
			this.aazv.Panel2.Controls.Add(this.aawj);
			this.aazv.Panel2.Controls.Add(this.aawd);
			this.aazv.Panel2.Controls.Add(this.aasj);
			this.aazv.Panel2.Controls.Add(this.aawe);
			this.aazv.Panel2.Controls.Add(this.cboReport);
			this.aazv.Panel2.Controls.Add(this.aawf);
			this.aazv.Panel2.Controls.Add(this.aawk);
			this.aazv.Panel2.Controls.Add(this.aawg);
			this.aazv.Panel2.Controls.Add(this.aawi);
			this.aazv.Panel2.Controls.Add(this.aawh);
			this.aazv.Panel2.Text = "Panel2";
			this.aazv.Size = new System.Drawing.Size(695, 284);
			// FixedPanel is Panel2, so this 64 is the height of the bottom label strip, not of the
			// top. From 284, Panel1 gets 284 - 64 - 6 = 214, which matches aawl at line 1362. When
			// the form grows, the tab control absorbs the change and the strip stays 64 high.
			this.aazv.SplitterPosition = 64;
			this.aazv.TabIndex = 0;
			this.aazv.Text = "splitContainerControl5";
			// 
			// aawl
			// 
			this.aawl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.aawl.Location = new System.Drawing.Point(0, 0);
			this.aawl.Name = "xtraTabControl2";
			// xtraTabPage1 opens first. Its name is reused by aaqb through the Name string at line
			// 996, but these are different objects.
			this.aawl.SelectedTabPage = this.xtraTabPage1;
			this.aawl.Size = new System.Drawing.Size(695, 214);
			this.aawl.TabIndex = 41;
			this.aawl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.aaxo});
			this.aawl.TabStop = false;
			// 
			// xtraTabPage1
			// 
			this.xtraTabPage1.Controls.Add(this.aawm);
			this.xtraTabPage1.Name = "xtraTabPage1";
			this.xtraTabPage1.Size = new System.Drawing.Size(688, 182);
			this.xtraTabPage1.Text = "xtraTabPage1";
			// 
			// aawm
			// 
			this.aawm.DataSource = this.dvPurchaseDetail;
			this.aawm.Dock = System.Windows.Forms.DockStyle.Fill;
			this.aawm.Location = new System.Drawing.Point(0, 0);
			this.aawm.MainView = this.aawn;
			this.aawm.Name = "PORGrid";
			this.aawm.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.aaws,
            this.aaww,
            this.aawu,
            this.aawq,
            this.aawz,
            this.aaxb,
            this.aaxh,
            this.aaxj,
            this.aaxf,
            this.aaxl,
            this.aaxn,
            this.aaxd,
            this.aazx});
			this.aawm.Size = new System.Drawing.Size(688, 182);
			this.aawm.TabIndex = 0;
			this.aawm.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.aawn});
			// 
			// aawn
			// 
			this.aawn.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.aawo,
            this.aawp,
            this.aawr,
            this.aawt,
            this.aawv,
            this.aawx,
            this.aawy,
            this.aaxa,
            this.aaxc,
            this.aaxe,
            this.aaxg,
            this.aaxi,
            this.aaxk,
            this.aaxm});
			this.aawn.GridControl = this.aawm;
			this.aawn.Name = "aawn";
			// Disabled means handlers that read the row while it is being updated get the live
			// values, not a snapshot taken when editing started.
			this.aawn.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
			this.aawn.OptionsFilter.AllowFilterEditor = false;
			this.aawn.OptionsNavigation.EnterMoveNextColumn = true;
			this.aawn.OptionsSelection.EnableAppearanceFocusedRow = false;
			// New purchase lines are entered through the blank row at the bottom of the grid. The
			// totals row comes from ShowFooter (line 1427) and aawx's Sum summary.
			this.aawn.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			this.aawn.OptionsView.RowAutoHeight = true;
			this.aawn.OptionsView.ShowFooter = true;
			this.aawn.OptionsView.ShowGroupPanel = false;
			this.aawn.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvPOD_CustomDrawCell);
			this.aawn.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.ColumnMenu_PopupMenuShowing);
			// 
			// aawo
			// 
			this.aawo.Caption = "P.O. No";
			this.aawo.ColumnEdit = this.aazx;
			this.aawo.FieldName = "ItemNumber";
			this.aawo.Name = "aawo";
			this.aawo.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.aawo.OptionsFilter.AllowFilter = false;
			// The combo button appears only on the focused row. Other rows draw as plain text.
			this.aawo.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
			this.aawo.Visible = true;
			this.aawo.VisibleIndex = 0;
			this.aawo.Width = 111;
			// 
			// aazx
			// 
			this.aazx.AutoComplete = false;
			this.aazx.AutoHeight = false;
			this.aazx.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.aazx.DataSource = this.aawc;
			this.aazx.DisplayMember = "ItemNumber";
			this.aazx.Name = "repositoryItemCustomGridLookUpEdit1";
			this.aazx.NullText = "";
			// The popup is 600 wide, and aazy's columns add up to 182 + 369 + 137 = 688. With the
			// view's default column auto width, they are scaled down to fit.
			this.aazx.PopupFormSize = new System.Drawing.Size(600, 250);
			this.aazx.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			this.aazx.ValueMember = "ItemNumber";
			// The drop-down shows aazy over Inventory (aawc). Choosing a row stores ItemNumber,
			// and the same field is displayed, so the cell shows the item number, not its
			// description.
			this.aazx.View = this.aazy;
			this.aazx.ProcessNewValue += new DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler(this.itemLookUp_ProcessNewValue);
			this.aazx.QueryCloseUp += new System.ComponentModel.CancelEventHandler(this.itemLookUp_QueryCloseUp);
			this.aazx.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.itemLookUp_CloseUp);
			this.aazx.Popup += new System.EventHandler(this.itemLookUp_Popup);
			this.aazx.EditValueChanged += new System.EventHandler(this.itemLookUp_EditValueChanged);
			this.aazx.DoubleClick += new System.EventHandler(this.itemLookUp_DoubleClick);
			this.aazx.Enter += new System.EventHandler(this.itemLookUp_Enter);
			this.aazx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itemLookUp_KeyPress);
			this.aazx.Validating += new System.ComponentModel.CancelEventHandler(this.itemLookUp_Validating);
			// 
			// aawc
			// 
			this.aawc.Table = this.aaqs.Inventory;
			// 
			// aazy
			// 
			this.aazy.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.aazz,
            this.abaa,
            this.abab});
			this.aazy.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.aazy.Name = "repositoryItemPCustomGridLookUpEdit1View";
			this.aazy.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.aazy.OptionsView.ShowGroupPanel = false;
			// 
			// aazz
			// 
			this.aazz.Caption = "Item No";
			this.aazz.FieldName = "ItemNumber";
			this.aazz.Name = "aazz";
			this.aazz.Visible = true;
			this.aazz.VisibleIndex = 0;
			this.aazz.Width = 182;
			// 
			// abaa
			// 
			this.abaa.Caption = "Description";
			this.abaa.FieldName = "Desc";
			this.abaa.Name = "abaa";
			this.abaa.Visible = true;
			this.abaa.VisibleIndex = 1;
			this.abaa.Width = 369;
			// 
			// abab
			// 
			this.abab.Caption = "Quantity";
			// n4 shows four decimals in the picker, so 12.5 on hand reads "12.5000" under an en-US
			// current culture. The grid columns use n2.
			this.abab.DisplayFormat.FormatString = "{0:n4}";
			this.abab.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.abab.FieldName = "QtyOnHand";
			this.abab.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.abab.Name = "abab";
			this.abab.Visible = true;
			this.abab.VisibleIndex = 2;
			this.abab.Width = 137;
			// 
			// aawp
			// 
			this.aawp.Caption = "Description";
			this.aawp.ColumnEdit = this.aawq;
			this.aawp.FieldName = "Desc";
			this.aawp.Name = "aawp";
			this.aawp.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.aawp.OptionsFilter.AllowFilter = false;
			this.aawp.Visible = true;
			this.aawp.VisibleIndex = 1;
			this.aawp.Width = 212;
			// 
			// aawq
			// 
			this.aawq.AutoHeight = false;
			this.aawq.Name = "repositoryItemPTextEdit1";
			// gvPOD_CellValueChanged is the shared EditValueChanged handler for the text, button, lookup and date
			// editors in both purchase grids and in the tax grid. A change there reaches all of
			// them.
			this.aawq.EditValueChanged += new System.EventHandler(this.gvPOD_CellValueChanged);
			// 
			// aawr
			// 
			this.aawr.Caption = "Qty";
			this.aawr.ColumnEdit = this.aaws;
			this.aawr.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aawr.FieldName = "NumbR2";
			this.aawr.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.aawr.Name = "aawr";
			this.aawr.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.aawr.OptionsFilter.AllowFilter = false;
			this.aawr.Visible = true;
			this.aawr.VisibleIndex = 2;
			this.aawr.Width = 57;
			// 
			// aaws
			// 
			this.aaws.AutoHeight = false;
			this.aaws.Name = "repositoryItemPTextEdit4";
			this.aaws.EditValueChanged += new System.EventHandler(this.qtyEdit_EditValueChanged);
			this.aaws.DoubleClick += new System.EventHandler(this.dgvDetail_grdAccount_TextChanged);
			this.aaws.Leave += new System.EventHandler(this.quantityEdit_Leave);
			// 
			// aawt
			// 
			this.aawt.Caption = "Unit Cost";
			this.aawt.ColumnEdit = this.aawu;
			this.aawt.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aawt.FieldName = "DirectCDBCR2";
			this.aawt.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.aawt.Name = "aawt";
			this.aawt.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.aawt.OptionsFilter.AllowFilter = false;
			this.aawt.Visible = true;
			this.aawt.VisibleIndex = 3;
			this.aawt.Width = 58;
			// 
			// aawu
			// 
			this.aawu.AutoHeight = false;
			this.aawu.Name = "repositoryItemPTextEdit5";
			// One handler, qtyEdit_EditValueChanged, takes EditValueChanged for all the numeric editors: aaws, aawu,
			// aaww, aawz, aaxb, aaxh, aaxt, aaxv and aayb. Each editor has its own Leave handler,
			// so per-field logic belongs in those, and qtyEdit_EditValueChanged changes affect every numeric column.
			this.aawu.EditValueChanged += new System.EventHandler(this.qtyEdit_EditValueChanged);
			this.aawu.Leave += new System.EventHandler(this.convertQuantityEdit_Leave);
			// 
			// aawv
			// 
			this.aawv.Caption = "Amount";
			this.aawv.ColumnEdit = this.aaww;
			this.aawv.DisplayFormat.FormatString = "{0:n2}";
			this.aawv.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aawv.FieldName = "LineAmountR2";
			this.aawv.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.aawv.Name = "aawv";
			this.aawv.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.aawv.OptionsFilter.AllowFilter = false;
			this.aawv.Visible = true;
			this.aawv.VisibleIndex = 4;
			this.aawv.Width = 91;
			// 
			// aaww
			// 
			this.aaww.AutoHeight = false;
			this.aaww.Name = "repositoryItemPTextEdit6";
			this.aaww.EditValueChanged += new System.EventHandler(this.qtyEdit_EditValueChanged);
			this.aaww.Leave += new System.EventHandler(this.dgvDetail_grdUnit_TextChanged);
			// 
			// aawx
			// 
			this.aawx.Caption = "Total";
			this.aawx.DisplayFormat.FormatString = "{0:n2}";
			this.aawx.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aawx.FieldName = "LineAmount";
			this.aawx.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.aawx.Name = "aawx";
			this.aawx.OptionsColumn.AllowEdit = false;
			this.aawx.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.aawx.OptionsFilter.AllowFilter = false;
			this.aawx.SummaryItem.DisplayFormat = "{0:n2}";
			this.aawx.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.aawx.Visible = true;
			this.aawx.VisibleIndex = 5;
			this.aawx.Width = 100;
			// 
			// aawy
			// 
			this.aawy.Caption = "Total Disc";
			this.aawy.ColumnEdit = this.aawz;
			this.aawy.DisplayFormat.FormatString = "{0:n2}";
			this.aawy.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aawy.FieldName = "LineDiscountAmount";
			this.aawy.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.aawy.Name = "aawy";
			this.aawy.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.aawy.OptionsFilter.AllowFilter = false;
			// 
			// aawz
			// 
			this.aawz.AutoHeight = false;
			this.aawz.Name = "repositoryItemPTextEdit9";
			this.aawz.EditValueChanged += new System.EventHandler(this.qtyEdit_EditValueChanged);
			this.aawz.Leave += new System.EventHandler(this.dgvDetail_grdUnit_TextChanged_1);
			// 
			// aaxa
			// 
			this.aaxa.Caption = "Unit Disc";
			this.aaxa.ColumnEdit = this.aaxb;
			this.aaxa.DisplayFormat.FormatString = "{0:n2}";
			this.aaxa.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aaxa.FieldName = "LineDiscountPercent";
			this.aaxa.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.aaxa.Name = "aaxa";
			this.aaxa.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.aaxa.OptionsFilter.AllowFilter = false;
			// 
			// aaxb
			// 
			this.aaxb.AutoHeight = false;
			this.aaxb.Name = "repositoryItemPTextEdit11";
			this.aaxb.EditValueChanged += new System.EventHandler(this.qtyEdit_EditValueChanged);
			this.aaxb.Leave += new System.EventHandler(this.dgvDetail_grdRate_TextChanged);
			// 
			// aaxc
			// 
			this.aaxc.Caption = "Analysis";
			this.aaxc.ColumnEdit = this.aaxd;
			this.aaxc.FieldName = "Ref2";
			this.aaxc.Name = "aaxc";
			this.aaxc.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.aaxc.OptionsFilter.AllowFilter = false;
			// 
			// aaxd
			// 
			this.aaxd.AutoHeight = false;
			this.aaxd.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.aaxd.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.aaxd.Name = "repositoryItemPButtonEdit1";
			this.aaxd.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.unitButtonEdit_ButtonClick);
			this.aaxd.EditValueChanged += new System.EventHandler(this.gvPOD_CellValueChanged);
			this.aaxd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UnitButtonEdit_KeyDown);
			this.aaxd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.unitButtonEdit_KeyPress);
			// 
			// aaxe
			// 
			this.aaxe.Caption = "Cost Center";
			this.aaxe.ColumnEdit = this.aaxf;
			this.aaxe.FieldName = "UDF_C";
			this.aaxe.Name = "aaxe";
			this.aaxe.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.aaxe.OptionsFilter.AllowFilter = false;
			// 
			// aaxf
			// 
			this.aaxf.AutoHeight = false;
			this.aaxf.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.aaxf.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CostCode", "CostCode"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Desc", 30, "Desc")});
			this.aaxf.DisplayMember = "Desc";
			this.aaxf.Name = "repositoryItemPLookUpEdit1";
			this.aaxf.NullText = "";
			this.aaxf.ValueMember = "CostCode";
			this.aaxf.EditValueChanged += new System.EventHandler(this.gvPOD_CellValueChanged);
			// 
			// aaxg
			// 
			this.aaxg.Caption = "Unit Weight";
			this.aaxg.ColumnEdit = this.aaxh;
			this.aaxg.DisplayFormat.FormatString = "{0:n2}";
			this.aaxg.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aaxg.FieldName = "FreightRD";
			this.aaxg.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.aaxg.Name = "aaxg";
			this.aaxg.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.aaxg.OptionsFilter.AllowFilter = false;
			// 
			// aaxh
			// 
			this.aaxh.AutoHeight = false;
			this.aaxh.Name = "repositoryItemPTextEdit13";
			this.aaxh.EditValueChanged += new System.EventHandler(this.qtyEdit_EditValueChanged);
			this.aaxh.Leave += new System.EventHandler(this.dgvDetail_grdSdct_TextChanged);
			// 
			// aaxi
			// 
			this.aaxi.Caption = "Total Weight";
			this.aaxi.ColumnEdit = this.aaxj;
			this.aaxi.DisplayFormat.FormatString = "{0:n2}";
			this.aaxi.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aaxi.FieldName = "FreightR";
			this.aaxi.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.aaxi.Name = "aaxi";
			this.aaxi.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.aaxi.OptionsFilter.AllowFilter = false;
			// 
			// aaxj
			// 
			this.aaxj.AutoHeight = false;
			this.aaxj.Name = "repositoryItemPTextEdit14";
			// The editor is ReadOnly, so FreightR cannot be typed into in this grid. A value
			// reaches it only from code or the data.
			this.aaxj.ReadOnly = true;
			// 
			// aaxk
			// 
			this.aaxk.Caption = "PnP UnitCost";
			this.aaxk.ColumnEdit = this.aaxl;
			this.aaxk.DisplayFormat.FormatString = "{0:d}";
			this.aaxk.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.aaxk.FieldName = "UnitCostBCR3";
			this.aaxk.Name = "aaxk";
			this.aaxk.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.aaxk.OptionsFilter.AllowFilter = false;
			// 
			// aaxl
			// 
			this.aaxl.AutoHeight = false;
			this.aaxl.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.aaxl.Name = "repositoryItemPDateEdit1";
			this.aaxl.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.aaxl.EditValueChanged += new System.EventHandler(this.gvPOD_CellValueChanged);
			// 
			// aaxm
			// 
			this.aaxm.Caption = "Cost Code";
			this.aaxm.ColumnEdit = this.aaxn;
			this.aaxm.FieldName = "CostCode";
			this.aaxm.Name = "aaxm";
			this.aaxm.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.aaxm.OptionsFilter.AllowFilter = false;
			// 
			// aaxn
			// 
			this.aaxn.AutoHeight = false;
			this.aaxn.Name = "repositoryItemPTextEdit15";
			this.aaxn.EditValueChanged += new System.EventHandler(this.gvPOD_CellValueChanged);
			// 
			// aaxo
			// 
			this.aaxo.Controls.Add(this.aaxp);
			this.aaxo.Name = "xtraTabPage2";
			this.aaxo.Size = new System.Drawing.Size(688, 182);
			this.aaxo.Text = "xtraTabPage2";
			// 
			// aaxp
			// 
			this.aaxp.DataSource = this.dvPurchaseDetail;
			this.aaxp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.aaxp.Location = new System.Drawing.Point(0, 0);
			this.aaxp.MainView = this.aaxq;
			this.aaxp.Name = "PORRGrid";
			this.aaxp.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.aaxt,
            this.aaxv,
            this.aayb,
            this.aayd,
            this.aaxz,
            this.aayi,
            this.aayk,
            this.aaxx,
            this.aaym,
            this.aayf,
            this.TextQuantityBac,
            this.aayo});
			this.aaxp.Size = new System.Drawing.Size(688, 182);
			this.aaxp.TabIndex = 0;
			this.aaxp.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.aaxq});
			// 
			// aaxq
			// 
			this.aaxq.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.aaxr,
            this.aaxs,
            this.aaxu,
            this.aaxw,
            this.aaxy,
            this.aaya,
            this.aayc,
            this.aaye,
            this.aayg,
            this.aayh,
            this.aayj,
            this.aayl,
            this.aayn});
			this.aaxq.GridControl = this.aaxp;
			this.aaxq.Name = "aaxq";
			this.aaxq.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
			this.aaxq.OptionsFilter.AllowFilterEditor = false;
			this.aaxq.OptionsNavigation.EnterMoveNextColumn = true;
			this.aaxq.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.aaxq.OptionsView.ColumnAutoWidth = false;
			this.aaxq.OptionsView.RowAutoHeight = true;
			this.aaxq.OptionsView.ShowGroupPanel = false;
			this.aaxq.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.ColumnMenu_PopupMenuShowing);
			// 
			// aaxr
			// 
			this.aaxr.Caption = "P.O. No";
			this.aaxr.FieldName = "ItemNumber";
			this.aaxr.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
			this.aaxr.Name = "aaxr";
			this.aaxr.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.aaxr.OptionsColumn.ReadOnly = true;
			this.aaxr.OptionsFilter.AllowFilter = false;
			this.aaxr.Visible = true;
			this.aaxr.VisibleIndex = 0;
			this.aaxr.Width = 111;
			// 
			// aaxs
			// 
			this.aaxs.Caption = "Amount";
			this.aaxs.ColumnEdit = this.aaxt;
			this.aaxs.DisplayFormat.FormatString = "{0:n2}";
			this.aaxs.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aaxs.FieldName = "LineAmountR2";
			this.aaxs.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.aaxs.Name = "aaxs";
			this.aaxs.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.aaxs.OptionsFilter.AllowFilter = false;
			this.aaxs.Visible = true;
			this.aaxs.VisibleIndex = 1;
			// 
			// aaxt
			// 
			this.aaxt.AutoHeight = false;
			this.aaxt.Name = "repositoryItemPTextEdit17";
			this.aaxt.EditValueChanged += new System.EventHandler(this.qtyEdit_EditValueChanged);
			this.aaxt.Leave += new System.EventHandler(this.ggvQuote_grdUnit_TextChanged);
			// 
			// aaxu
			// 
			this.aaxu.Caption = "Unit Cost";
			this.aaxu.ColumnEdit = this.aaxv;
			this.aaxu.DisplayFormat.FormatString = "{0:n2}";
			this.aaxu.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aaxu.FieldName = "DirectCDBCR2";
			this.aaxu.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.aaxu.Name = "aaxu";
			this.aaxu.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.aaxu.OptionsFilter.AllowFilter = false;
			this.aaxu.Visible = true;
			this.aaxu.VisibleIndex = 2;
			// 
			// aaxv
			// 
			this.aaxv.AutoHeight = false;
			this.aaxv.Name = "repositoryItemPTextEdit18";
			this.aaxv.EditValueChanged += new System.EventHandler(this.qtyEdit_EditValueChanged);
			this.aaxv.Leave += new System.EventHandler(this.ggvQuote_grdRate_TextChanged);
			// 
			// aaxw
			// 
			this.aaxw.Caption = "Tax Value";
			this.aaxw.ColumnEdit = this.aaxx;
			this.aaxw.FieldName = "UnitCostBCR2";
			this.aaxw.Name = "aaxw";
			this.aaxw.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.aaxw.OptionsFilter.AllowFilter = false;
			this.aaxw.Visible = true;
			this.aaxw.VisibleIndex = 3;
			// 
			// aaxx
			// 
			this.aaxx.AutoHeight = false;
			this.aaxx.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.aaxx.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			// aaxx carries the same Name as aaxd (line 1667), in the other grid. The repository
			// items belong to different GridControls, so each grid's collection still has unique
			// names.
			this.aaxx.Name = "repositoryItemPButtonEdit1";
			this.aaxx.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.unitButtonEdit_ButtonClick);
			this.aaxx.EditValueChanged += new System.EventHandler(this.gvPOD_CellValueChanged);
			this.aaxx.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UnitButtonEdit_KeyDown);
			this.aaxx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.unitButtonEdit_KeyPress);
			// 
			// aaxy
			// 
			this.aaxy.Caption = "Analysis";
			this.aaxy.ColumnEdit = this.aaxz;
			this.aaxy.FieldName = "Ref2";
			this.aaxy.Name = "aaxy";
			this.aaxy.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.aaxy.OptionsFilter.AllowFilter = false;
			this.aaxy.Visible = true;
			this.aaxy.VisibleIndex = 4;
			// 
			// aaxz
			// 
			this.aaxz.AutoHeight = false;
			this.aaxz.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.aaxz.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CostCode", "CostCode"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Desc", 30, "Desc")});
			this.aaxz.DisplayMember = "Desc";
			this.aaxz.Name = "repositoryItemPLookUpEdit2";
			this.aaxz.NullText = "";
			this.aaxz.ValueMember = "CostCode";
			this.aaxz.EditValueChanged += new System.EventHandler(this.gvPOD_CellValueChanged);
			// 
			// aaya
			// 
			this.aaya.Caption = "UnitWeight";
			this.aaya.ColumnEdit = this.aayb;
			this.aaya.DisplayFormat.FormatString = "{0:n2}";
			this.aaya.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aaya.FieldName = "FreightRD";
			this.aaya.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.aaya.Name = "aaya";
			this.aaya.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.aaya.OptionsFilter.AllowFilter = false;
			this.aaya.Visible = true;
			this.aaya.VisibleIndex = 5;
			// 
			// aayb
			// 
			this.aayb.AutoHeight = false;
			this.aayb.Name = "repositoryItemPTextEdit20";
			this.aayb.EditValueChanged += new System.EventHandler(this.qtyEdit_EditValueChanged);
			this.aayb.Leave += new System.EventHandler(this.ggvQuote_grdSdct_TextChanged);
			// 
			// aayc
			// 
			this.aayc.Caption = "Total Weight";
			this.aayc.ColumnEdit = this.aayd;
			this.aayc.DisplayFormat.FormatString = "{0:n2}";
			this.aayc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aayc.FieldName = "FreightR";
			this.aayc.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.aayc.Name = "aayc";
			this.aayc.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			// Here both the column and its editor aayd (line 1971) are read-only, so FreightR is
			// display-only in the second layout as well.
			this.aayc.OptionsColumn.ReadOnly = true;
			this.aayc.OptionsFilter.AllowFilter = false;
			this.aayc.Visible = true;
			this.aayc.VisibleIndex = 6;
			// 
			// aayd
			// 
			this.aayd.AutoHeight = false;
			this.aayd.Name = "repositoryItemPTextEdit21";
			this.aayd.ReadOnly = true;
			// 
			// aaye
			// 
			this.aaye.Caption = "Unit Price";
			this.aaye.ColumnEdit = this.aayf;
			this.aaye.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aaye.FieldName = "UnitCostBCR3";
			this.aaye.Name = "aaye";
			this.aaye.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.aaye.OptionsColumn.ReadOnly = true;
			this.aaye.OptionsFilter.AllowFilter = false;
			this.aaye.Visible = true;
			this.aaye.VisibleIndex = 7;
			// 
			// aayf
			// 
			this.aayf.AutoHeight = false;
			this.aayf.Name = "repositoryItemPTextEdit22";
			// 
			// aayg
			// 
			this.aayg.Caption = "Quantity";
			this.aayg.ColumnEdit = this.TextQuantityBac;
			this.aayg.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aayg.FieldName = "QuantityChange";
			this.aayg.Name = "aayg";
			this.aayg.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.aayg.OptionsColumn.ReadOnly = true;
			this.aayg.OptionsFilter.AllowFilter = false;
			this.aayg.Visible = true;
			this.aayg.VisibleIndex = 8;
			// 
			// TextQuantityBac
			// 
			this.TextQuantityBac.AutoHeight = false;
			this.TextQuantityBac.Name = "repositoryItemPTextEdit23";
			// 
			// aayh
			// 
			this.aayh.Caption = "PnP Date";
			this.aayh.ColumnEdit = this.aayi;
			this.aayh.DisplayFormat.FormatString = "{0:d}";
			this.aayh.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.aayh.FieldName = "ChangeDate";
			this.aayh.Name = "aayh";
			this.aayh.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.aayh.OptionsFilter.AllowFilter = false;
			this.aayh.Visible = true;
			this.aayh.VisibleIndex = 9;
			// 
			// aayi
			// 
			this.aayi.AutoHeight = false;
			this.aayi.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.aayi.Name = "repositoryItemPDateEdit2";
			this.aayi.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.aayi.EditValueChanged += new System.EventHandler(this.gvPOD_CellValueChanged);
			// 
			// aayj
			// 
			this.aayj.Caption = "P.O. Code";
			this.aayj.ColumnEdit = this.aayk;
			this.aayj.FieldName = "ReceiptNumber";
			this.aayj.Name = "aayj";
			this.aayj.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.aayj.OptionsFilter.AllowFilter = false;
			this.aayj.Visible = true;
			this.aayj.VisibleIndex = 10;
			// 
			// aayk
			// 
			this.aayk.AutoHeight = false;
			this.aayk.Name = "repositoryItemPTextEdit24";
			this.aayk.EditValueChanged += new System.EventHandler(this.gvPOD_CellValueChanged);
			// 
			// aayl
			// 
			this.aayl.Caption = "Location";
			this.aayl.ColumnEdit = this.aaym;
			this.aayl.FieldName = "LocationCode";
			this.aayl.Name = "aayl";
			this.aayl.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.aayl.OptionsFilter.AllowFilter = false;
			this.aayl.Visible = true;
			this.aayl.VisibleIndex = 11;
			// 
			// aaym
			// 
			this.aaym.AutoHeight = false;
			this.aaym.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.aaym.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CostCode", "CostCode"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Desc", 30, "Desc")});
			this.aaym.DisplayMember = "Desc";
			this.aaym.Name = "repositoryItemPLookUpEdit3";
			this.aaym.NullText = "";
			this.aaym.ValueMember = "CostCode";
			this.aaym.EditValueChanged += new System.EventHandler(this.gvPOD_CellValueChanged);
			// 
			// aayn
			// 
			this.aayn.Caption = "Cost Center";
			this.aayn.ColumnEdit = this.aayo;
			this.aayn.FieldName = "Unknown2";
			this.aayn.Name = "aayn";
			this.aayn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.aayn.OptionsFilter.AllowFilter = false;
			this.aayn.Visible = true;
			this.aayn.VisibleIndex = 12;
			// 
			// aayo
			// 
			this.aayo.AutoHeight = false;
			this.aayo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.aayo.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CostCode", "CostCode"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Desc", 30, "Desc")});
			this.aayo.DisplayMember = "Desc";
			this.aayo.Name = "repositoryItemPLookUpEdit4";
			this.aayo.NullText = "";
			this.aayo.ValueMember = "CostCode";
			this.aayo.EditValueChanged += new System.EventHandler(this.gvPOD_CellValueChanged);
			// 
			// aawj
			// 
			this.aawj.BackColor = System.Drawing.SystemColors.Highlight;
			this.aawj.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.aawj.ForeColor = System.Drawing.SystemColors.HighlightText;
			// The header labels and the value labels under them form a grid. Columns start at x =
			// 18, 113, 208 and 303 with widths of 95, so 18 + 95 = 113, and so on. The last column
			// is 122 wide and ends at 425, just left of aasj at 435. Moving one label shifts this
			// alignment.
			this.aawj.Location = new System.Drawing.Point(18, 8);
			this.aawj.Name = "label12";
			this.aawj.Size = new System.Drawing.Size(95, 23);
			this.aawj.TabIndex = 18;
			this.aawj.Text = "Item No";
			this.aawj.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// aawd
			// 
			this.aawd.BackColor = System.Drawing.Color.Black;
			this.aawd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.aawd.Font = new System.Drawing.Font("Arial", 10F);
			this.aawd.ForeColor = System.Drawing.Color.LawnGreen;
			this.aawd.Location = new System.Drawing.Point(303, 31);
			this.aawd.Name = "label2";
			this.aawd.Size = new System.Drawing.Size(122, 23);
			this.aawd.TabIndex = 24;
			// "0.00" is only the starting text. Nothing in this method binds the label, so it
			// changes only when code sets it.
			this.aawd.Text = "0.00";
			this.aawd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// aasj
			// 
			this.aasj.BackColor = System.Drawing.Color.Transparent;
			this.aasj.Location = new System.Drawing.Point(435, 18);
			this.aasj.Name = "chkTaxClass";
			this.aasj.Size = new System.Drawing.Size(99, 21);
			this.aasj.TabIndex = 0;
			this.aasj.TabStop = false;
			this.aasj.Text = "Tax Class:";
			this.aasj.UseVisualStyleBackColor = false;
			// 
			// aawe
			// 
			this.aawe.BackColor = System.Drawing.SystemColors.Info;
			this.aawe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.aawe.ForeColor = System.Drawing.SystemColors.InfoText;
			this.aawe.Location = new System.Drawing.Point(113, 31);
			this.aawe.Name = "label3";
			this.aawe.Size = new System.Drawing.Size(95, 23);
			this.aawe.TabIndex = 23;
			this.aawe.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboReport
			// 
			this.cboReport.DisplayMember = "Desc";
			// The drop-down is 250 wide, while the closed combo is only 135, so long Desc values
			// can be read.
			this.cboReport.DropDownWidth = 250;
			this.cboReport.ForeColor = System.Drawing.Color.Blue;
			this.cboReport.Location = new System.Drawing.Point(540, 15);
			this.cboReport.Name = "cboTaxClass";
			this.cboReport.Size = new System.Drawing.Size(135, 26);
			this.cboReport.TabIndex = 0;
			this.cboReport.TabStop = false;
			this.cboReport.Text = "cboTaxClass";
			this.cboReport.ValueMember = "CostCode";
			// 
			// aawf
			// 
			this.aawf.BackColor = System.Drawing.SystemColors.Info;
			this.aawf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.aawf.ForeColor = System.Drawing.SystemColors.InfoText;
			this.aawf.Location = new System.Drawing.Point(18, 31);
			this.aawf.Name = "label13";
			this.aawf.Size = new System.Drawing.Size(95, 23);
			this.aawf.TabIndex = 0;
			this.aawf.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// aawk
			// 
			this.aawk.BackColor = System.Drawing.SystemColors.Highlight;
			this.aawk.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.aawk.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.aawk.Location = new System.Drawing.Point(208, 8);
			this.aawk.Name = "label8";
			this.aawk.Size = new System.Drawing.Size(95, 23);
			this.aawk.TabIndex = 17;
			this.aawk.Text = "Location";
			this.aawk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// aawg
			// 
			this.aawg.BackColor = System.Drawing.SystemColors.Info;
			this.aawg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.aawg.ForeColor = System.Drawing.SystemColors.InfoText;
			this.aawg.Location = new System.Drawing.Point(208, 31);
			this.aawg.Name = "label9";
			this.aawg.Size = new System.Drawing.Size(95, 23);
			this.aawg.TabIndex = 21;
			this.aawg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// aawi
			// 
			this.aawi.BackColor = System.Drawing.SystemColors.Highlight;
			this.aawi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.aawi.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.aawi.Location = new System.Drawing.Point(113, 8);
			this.aawi.Name = "label10";
			this.aawi.Size = new System.Drawing.Size(95, 23);
			this.aawi.TabIndex = 19;
			this.aawi.Text = "Uom";
			this.aawi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// aawh
			// 
			this.aawh.BackColor = System.Drawing.SystemColors.Highlight;
			this.aawh.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.aawh.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.aawh.Location = new System.Drawing.Point(303, 8);
			this.aawh.Name = "label11";
			this.aawh.Size = new System.Drawing.Size(122, 23);
			this.aawh.TabIndex = 20;
			this.aawh.Text = "Amount";
			this.aawh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pnlBatch
			// 
			this.pnlBatch.Controls.Add(this.cmdSelectBatch);
			this.pnlBatch.Controls.Add(this.aazi);
			this.pnlBatch.Controls.Add(this.grdSerial);
			this.pnlBatch.Controls.Add(this.cmdReturn);
			this.pnlBatch.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlBatch.Location = new System.Drawing.Point(0, 0);
			this.pnlBatch.Name = "BatchPanel";
			this.pnlBatch.Size = new System.Drawing.Size(695, 418);
			this.pnlBatch.TabIndex = 1;
			// 
			// cmdSelectBatch
			// 
			this.cmdSelectBatch.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.cmdSelectBatch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdSelectBatch.Location = new System.Drawing.Point(415, 11);
			this.cmdSelectBatch.Name = "cmdChange";
			this.cmdSelectBatch.Size = new System.Drawing.Size(156, 26);
			this.cmdSelectBatch.TabIndex = 23;
			this.cmdSelectBatch.TabStop = false;
			this.cmdSelectBatch.Text = "Select Batch";
			this.cmdSelectBatch.UseVisualStyleBackColor = false;
			// Select Batch calls cmdSelectBatch_Click.
			this.cmdSelectBatch.Click += new System.EventHandler(this.cmdSelectBatch_Click);
			// 
			// aazi
			// 
			this.aazi.Location = new System.Drawing.Point(325, 11);
			this.aazi.Name = "txtSelect";
			// The box is read-only, hidden and skipped by Tab, so only code can show it or set its
			// text.
			this.aazi.ReadOnly = true;
			this.aazi.Size = new System.Drawing.Size(68, 26);
			this.aazi.TabIndex = 22;
			this.aazi.TabStop = false;
			this.aazi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.aazi.Visible = false;
			// 
			// grdSerial
			// 
			this.grdSerial.DataSource = this.dvInventorySerial;
			// The serial grid is placed, not docked. It ends at y = 47 + 351 = 398 inside a
			// 418-high panel, so a resize does not stretch it.
			this.grdSerial.Location = new System.Drawing.Point(32, 47);
			this.grdSerial.MainView = this.gvSerial;
			this.grdSerial.Name = "InfoPOSerial";
			this.grdSerial.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.aazo,
            this.aazm,
            this.aazr});
			this.grdSerial.Size = new System.Drawing.Size(630, 351);
			this.grdSerial.TabIndex = 21;
			this.grdSerial.TabStop = false;
			this.grdSerial.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSerial});
			// 
			// dvInventorySerial
			// 
			this.dvInventorySerial.Table = this.aaqs.InventorySerial;
			// 
			// gvSerial
			// 
			this.gvSerial.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.aazl,
            this.aazn,
            this.aazp,
            this.aazq,
            this.aazs,
            this.aazt});
			this.gvSerial.GridControl = this.grdSerial;
			this.gvSerial.Name = "POSerialView";
			this.gvSerial.NewItemRowText = "New Line";
			// After a row is added through the bottom new-item row, focus moves onto that new row,
			// so entry continues on it.
			this.gvSerial.OptionsNavigation.AutoFocusNewRow = true;
			this.gvSerial.OptionsNavigation.EnterMoveNextColumn = true;
			this.gvSerial.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.gvSerial.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			this.gvSerial.OptionsView.ShowFooter = true;
			this.gvSerial.OptionsView.ShowGroupPanel = false;
			this.gvSerial.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.GridView_RowCellStyle);
			this.gvSerial.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.SerialView_CustomSummaryCalculate);
			// 
			// aazl
			// 
			this.aazl.Caption = "Serial";
			this.aazl.ColumnEdit = this.aazm;
			this.aazl.FieldName = "SerialLotNo";
			this.aazl.Name = "aazl";
			// A Custom summary computes nothing itself. The footer value for this column exists
			// only if the CustomSummaryCalculate handler SerialView_CustomSummaryCalculate supplies it. The Tag
			// value "1" travels with the summary item, and code can read it from there.
			this.aazl.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.aazl.SummaryItem.Tag = "1";
			this.aazl.Visible = true;
			this.aazl.VisibleIndex = 1;
			this.aazl.Width = 107;
			// 
			// aazm
			// 
			this.aazm.AutoHeight = false;
			this.aazm.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.aazm.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("SerialLotNo", "SerialLotNo")});
			// The serial picker lists from InventorySerial1, a different table from the grid's own
			// InventorySerial (line 2270). A SerialLotNo must exist in InventorySerial1 to
			// display. Anything else shows blank because of NullText.
			this.aazm.DataSource = this.dvInventorySerial1;
			this.aazm.DisplayMember = "SerialLotNo";
			this.aazm.Name = "repositoryItemPLookUpEdit6";
			this.aazm.NullText = "";
			// With Never, the list does not pop up on a click in the cell, and ShowHeader false
			// hides the single column caption. The combo button still opens it.
			this.aazm.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
			this.aazm.ShowHeader = false;
			this.aazm.ValueMember = "SerialLotNo";
			this.aazm.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.gridView2_CloseEditor);
			this.aazm.EditValueChanged += new System.EventHandler(this.gvPOD_CellValueChanging);
			this.aazm.Enter += new System.EventHandler(this.GridView_ShowingEditor);
			this.aazm.Leave += new System.EventHandler(this.DetailQty_Validated);
			// 
			// dvInventorySerial1
			// 
			this.dvInventorySerial1.Sort = "SerialLotNo";
			this.dvInventorySerial1.Table = this.aaqs.InventorySerial1;
			// 
			// aazn
			// 
			this.aazn.Caption = "Item No";
			this.aazn.ColumnEdit = this.aazo;
			this.aazn.FieldName = "ItemNumber";
			this.aazn.Name = "aazn";
			// AllowFocus false together with EnterMoveNextColumn means Enter in Serial (index 1)
			// skips Item No and Quantity and lands on Expiry Date (index 4). Reconcile is at index
			// 0.
			this.aazn.OptionsColumn.AllowFocus = false;
			this.aazn.OptionsColumn.ReadOnly = true;
			this.aazn.Visible = true;
			this.aazn.VisibleIndex = 2;
			this.aazn.Width = 107;
			// 
			// aazo
			// 
			this.aazo.AutoHeight = false;
			this.aazo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.aazo.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ItemNumber", "ItemNumber"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Desc", 50, "Desc")});
			this.aazo.DisplayMember = "Desc";
			this.aazo.Name = "repositoryItemPLookUpEdit5";
			this.aazo.NullText = "";
			this.aazo.ValueMember = "ItemNumber";
			// 
			// aazp
			// 
			this.aazp.Caption = "Quantity";
			this.aazp.FieldName = "NumbR2";
			this.aazp.Name = "aazp";
			this.aazp.OptionsColumn.AllowFocus = false;
			this.aazp.OptionsColumn.ReadOnly = true;
			this.aazp.SummaryItem.DisplayFormat = "{0:n2}";
			// This summary is also Custom, and SerialView_CustomSummaryCalculate must produce it. Its Tag is "Total: ". The
			// {0:n2} format renders a result of 7 as "7.00" under an en-US current culture.
			this.aazp.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.aazp.SummaryItem.Tag = "Total: ";
			this.aazp.Visible = true;
			this.aazp.VisibleIndex = 3;
			this.aazp.Width = 107;
			// 
			// aazq
			// 
			this.aazq.Caption = "Reconcile";
			this.aazq.ColumnEdit = this.aazr;
			this.aazq.FieldName = "Reconcile";
			this.aazq.Name = "aazq";
			this.aazq.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.aazq.OptionsColumn.ShowCaption = false;
			this.aazq.Visible = true;
			this.aazq.VisibleIndex = 0;
			this.aazq.Width = 68;
			// 
			// aazr
			// 
			this.aazr.AutoHeight = false;
			this.aazr.Name = "repositoryItemPCheckEdit1";
			// Unchecked makes a DBNull Reconcile cell draw as an empty box instead of the grey
			// indeterminate state.
			this.aazr.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.aazr.EditValueChanged += new System.EventHandler(this.SerialCheck_EditValueChanged);
			// 
			// aazs
			// 
			this.aazs.Caption = "Expiry Date";
			this.aazs.DisplayFormat.FormatString = "{0:d}";
			this.aazs.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.aazs.FieldName = "ExpiryDate";
			this.aazs.Name = "aazs";
			this.aazs.Visible = true;
			this.aazs.VisibleIndex = 4;
			this.aazs.Width = 107;
			// 
			// aazt
			// 
			this.aazt.Caption = "Date";
			this.aazt.DisplayFormat.FormatString = "{0:d}";
			this.aazt.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.aazt.FieldName = "UDF_C";
			this.aazt.Name = "aazt";
			this.aazt.Visible = true;
			this.aazt.VisibleIndex = 5;
			this.aazt.Width = 113;
			// 
			// cmdReturn
			// 
			this.cmdReturn.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.cmdReturn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdReturn.Location = new System.Drawing.Point(577, 11);
			this.cmdReturn.Name = "cmdPrintSerial";
			this.cmdReturn.Size = new System.Drawing.Size(85, 26);
			this.cmdReturn.TabIndex = 20;
			this.cmdReturn.TabStop = false;
			this.cmdReturn.Text = "Return";
			this.cmdReturn.UseVisualStyleBackColor = false;
			// The button's Name is cmdPrintSerial but its caption is Return. It calls cmdReturn_Click.
			this.cmdReturn.Click += new System.EventHandler(this.cmdReturn_Click);
			// 
			// pnlTax
			// 
			this.pnlTax.Controls.Add(this.grdTax);
			this.pnlTax.Controls.Add(this.cmdCloseTax);
			this.pnlTax.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlTax.Location = new System.Drawing.Point(0, 0);
			this.pnlTax.Name = "TaxPanel";
			this.pnlTax.Size = new System.Drawing.Size(695, 418);
			this.pnlTax.TabIndex = 2;
			// 
			// grdTax
			// 
			this.grdTax.DataSource = this.dvInventoryCS;
			// The tax grid is also fixed in place, ending at y = 53 + 345 = 398.
			this.grdTax.Location = new System.Drawing.Point(101, 53);
			this.grdTax.MainView = this.gvTax;
			this.grdTax.Name = "sjTaxTOGrid";
			this.grdTax.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.aayy,
            this.aaza,
            this.aazc,
            this.aaze});
			this.grdTax.Size = new System.Drawing.Size(483, 345);
			this.grdTax.TabIndex = 5;
			this.grdTax.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTax});
			// 
			// dvInventoryCS
			// 
			this.dvInventoryCS.Table = this.aaqs.InventoryCS;
			// 
			// gvTax
			// 
			this.gvTax.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.aayx,
            this.aayz,
            this.aazb,
            this.aazd});
			this.gvTax.GridControl = this.grdTax;
			this.gvTax.Name = "SjTaxTOView";
			// Enter moves to the next column while entering tax lines, and new lines are added
			// through the bottom row at line 2464.
			this.gvTax.OptionsNavigation.EnterMoveNextColumn = true;
			this.gvTax.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.gvTax.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			this.gvTax.OptionsView.ShowGroupPanel = false;
			// 
			// aayx
			// 
			this.aayx.Caption = "Tax Code";
			this.aayx.ColumnEdit = this.aayy;
			this.aayx.FieldName = "TaxGroup";
			this.aayx.Name = "aayx";
			this.aayx.Visible = true;
			this.aayx.VisibleIndex = 0;
			// 
			// aayy
			// 
			this.aayy.AutoHeight = false;
			this.aayy.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.aayy.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CostCode", "CostCode"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Desc", 50, "Desc")});
			this.aayy.DisplayMember = "Desc";
			this.aayy.Name = "repositoryItemPLookUpEdit7";
			this.aayy.NullText = "";
			this.aayy.ValueMember = "CostCode";
			this.aayy.EditValueChanged += new System.EventHandler(this.gvPOD_CellValueChanged);
			// 
			// aayz
			// 
			this.aayz.Caption = "Tax Class";
			this.aayz.ColumnEdit = this.aaza;
			this.aayz.FieldName = "UDF_TaxClass";
			this.aayz.Name = "aayz";
			this.aayz.Visible = true;
			this.aayz.VisibleIndex = 1;
			// 
			// aaza
			// 
			this.aaza.AutoHeight = false;
			this.aaza.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.aaza.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CostCode", "CostCode"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Desc", 50, "Desc")});
			this.aaza.DisplayMember = "Desc";
			this.aaza.Name = "repositoryItemPLookUpEdit8";
			this.aaza.NullText = "";
			this.aaza.ValueMember = "CostCode";
			this.aaza.EditValueChanged += new System.EventHandler(this.gvPOD_CellValueChanged);
			// 
			// aazb
			// 
			this.aazb.Caption = "Location";
			this.aazb.ColumnEdit = this.aazc;
			this.aazb.FieldName = "ItemNumber2";
			this.aazb.Name = "aazb";
			this.aazb.Visible = true;
			this.aazb.VisibleIndex = 2;
			// 
			// aazc
			// 
			this.aazc.AutoHeight = false;
			this.aazc.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.aazc.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CostCode", "CostCode"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Desc", 50, "Desc")});
			this.aazc.DisplayMember = "Desc";
			this.aazc.Name = "repositoryItemPLookUpEdit9";
			this.aazc.NullText = "";
			this.aazc.ValueMember = "CostCode";
			this.aazc.EditValueChanged += new System.EventHandler(this.gvPOD_CellValueChanged);
			// 
			// aazd
			// 
			this.aazd.Caption = "Amount";
			this.aazd.ColumnEdit = this.aaze;
			this.aazd.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aazd.FieldName = "LineAmountR2";
			this.aazd.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.aazd.Name = "aazd";
			this.aazd.Visible = true;
			this.aazd.VisibleIndex = 3;
			// 
			// aaze
			// 
			this.aaze.AutoHeight = false;
			this.aaze.Name = "repositoryItemPTextEdit29";
			this.aaze.EditValueChanged += new System.EventHandler(this.gvPOD_CellValueChanged);
			// 
			// cmdCloseTax
			// 
			this.cmdCloseTax.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.cmdCloseTax.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdCloseTax.Location = new System.Drawing.Point(505, 23);
			this.cmdCloseTax.Name = "cmdCloseTrans";
			this.cmdCloseTax.Size = new System.Drawing.Size(79, 25);
			this.cmdCloseTax.TabIndex = 2;
			this.cmdCloseTax.TabStop = false;
			this.cmdCloseTax.Text = "Close";
			this.cmdCloseTax.UseVisualStyleBackColor = false;
			// The Close button on the tax panel calls cmdCloseTax_Click.
			this.cmdCloseTax.Click += new System.EventHandler(this.cmdCloseTax_Click);
			// 
			// aaqc
			// 
			this.aaqc.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.aaqc.Controls.Add(this.aasf);
			this.aaqc.Controls.Add(this.aarq);
			this.aaqc.Controls.Add(this.groupBox4);
			this.aaqc.Controls.Add(this.aaqv);
			this.aaqc.Controls.Add(this.groupBox2);
			this.aaqc.Location = new System.Drawing.Point(4, 25);
			this.aaqc.Name = "xtraTabPage2";
			this.aaqc.Size = new System.Drawing.Size(695, 420);
			this.aaqc.TabIndex = 1;
			this.aaqc.Text = "xtraTabPage2";
			this.aaqc.UseVisualStyleBackColor = true;
			// The Paint handler TabPage_Paint is shared by aaqc, aasv, aasz and aatn, but not by aaqb.
			this.aaqc.Paint += new System.Windows.Forms.PaintEventHandler(this.TabPage_Paint);
			// 
			// aasf
			// 
			this.aasf.BackColor = System.Drawing.Color.Transparent;
			this.aasf.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.aasf.Location = new System.Drawing.Point(12, 358);
			this.aasf.Name = "label19";
			this.aasf.Size = new System.Drawing.Size(160, 20);
			this.aasf.TabIndex = 13;
			this.aasf.Text = "Remarks";
			this.aasf.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// aarq
			// 
			this.aarq.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "Notes", true));
			this.aarq.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.aarq.Location = new System.Drawing.Point(179, 359);
			this.aarq.Multiline = true;
			this.aarq.Name = "txtRemarks";
			this.aarq.Size = new System.Drawing.Size(497, 33);
			this.aarq.TabIndex = 9;
			this.aarq.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
			this.aarq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.aase);
			this.groupBox4.Controls.Add(this.aasd);
			this.groupBox4.Controls.Add(this.aasc);
			this.groupBox4.Controls.Add(this.aasb);
			this.groupBox4.Controls.Add(this.aarp);
			this.groupBox4.Controls.Add(this.aaro);
			this.groupBox4.Controls.Add(this.aarn);
			this.groupBox4.Controls.Add(this.aarm);
			this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.groupBox4.Location = new System.Drawing.Point(381, 214);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(295, 141);
			this.groupBox4.TabIndex = 2;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Vendor Invoice";
			// 
			// aase
			// 
			this.aase.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.aase.Location = new System.Drawing.Point(9, 110);
			this.aase.Name = "label30";
			this.aase.Size = new System.Drawing.Size(126, 20);
			this.aase.TabIndex = 15;
			this.aase.Text = "Tax Amount:";
			this.aase.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// aasd
			// 
			this.aasd.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.aasd.Location = new System.Drawing.Point(9, 78);
			this.aasd.Name = "label28";
			this.aasd.Size = new System.Drawing.Size(126, 20);
			this.aasd.TabIndex = 14;
			this.aasd.Text = "Contact:";
			this.aasd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// aasc
			// 
			this.aasc.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.aasc.Location = new System.Drawing.Point(9, 49);
			this.aasc.Name = "label27";
			this.aasc.Size = new System.Drawing.Size(126, 20);
			this.aasc.TabIndex = 13;
			this.aasc.Text = "From Date:";
			this.aasc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// aasb
			// 
			this.aasb.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.aasb.Location = new System.Drawing.Point(9, 21);
			this.aasb.Name = "label26";
			this.aasb.Size = new System.Drawing.Size(126, 20);
			this.aasb.TabIndex = 12;
			this.aasb.Text = "Tax Authority:";
			this.aasb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// aarp
			// 
			this.aarp.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvPurchase, "UDF_TaxClass", true));
			this.aarp.DisplayMember = "Desc";
			this.aarp.ItemHeight = 18;
			this.aarp.Location = new System.Drawing.Point(139, 110);
			// aarp has the same Name, cboTaxClass, as cboReport at line 2152.
			// Controls.Find("cboTaxClass", true) on the form returns both controls.
			this.aarp.Name = "cboTaxClass";
			this.aarp.Size = new System.Drawing.Size(130, 26);
			this.aarp.TabIndex = 3;
			this.aarp.ValueMember = "CostCode";
			// ComboBox_SelectedIndexChanged is shared with aaro, aare, aard and aasr, so it runs for every one of these
			// lookup combos. aaso uses CurrencyComboBox_SelectedIndexChanged instead.
			this.aarp.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
			this.aarp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBox_KeyDown);
			// abcp takes KeyPress for these combos and for the three DateTimePickers. ComboBox_KeyDown and
			// ComboBox_MouseDown cover KeyDown and MouseDown on the combos.
			this.aarp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditDate_KeyPress);
			this.aarp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseDown);
			// 
			// aaro
			// 
			this.aaro.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvPurchase, "UDF_CV_TaxCCode", true));
			this.aaro.DisplayMember = "Desc";
			this.aaro.ItemHeight = 18;
			this.aaro.Location = new System.Drawing.Point(139, 79);
			this.aaro.Name = "cboContact";
			this.aaro.Size = new System.Drawing.Size(130, 26);
			this.aaro.TabIndex = 2;
			this.aaro.ValueMember = "CostCode";
			this.aaro.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
			this.aaro.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBox_KeyDown);
			this.aaro.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditDate_KeyPress);
			this.aaro.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseDown);
			// 
			// aarn
			// 
			this.aarn.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "UDF_CV_TaxTDate", true));
			this.aarn.Location = new System.Drawing.Point(139, 50);
			this.aarn.Name = "txtTaxTDate";
			this.aarn.Size = new System.Drawing.Size(130, 26);
			this.aarn.TabIndex = 1;
			this.aarn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.aarn.TextChanged += new System.EventHandler(this.DecimalTextBox_TextChanged);
			this.aarn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
			this.aarn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			this.aarn.Validated += new System.EventHandler(this.AmountTextBox_Validated);
			// 
			// aarm
			// 
			this.aarm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "UDF_CV_TaxFDate", true));
			this.aarm.Location = new System.Drawing.Point(139, 21);
			this.aarm.Name = "txtTaxFDate";
			this.aarm.Size = new System.Drawing.Size(130, 26);
			this.aarm.TabIndex = 0;
			this.aarm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.aarm.TextChanged += new System.EventHandler(this.DecimalTextBox_TextChanged);
			this.aarm.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
			this.aarm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			this.aarm.Validated += new System.EventHandler(this.AmountTextBox_Validated);
			// 
			// aaqv
			// 
			this.aaqv.Controls.Add(this.aasx);
			this.aaqv.Controls.Add(this.cboAddressSource);
			this.aaqv.Controls.Add(this.aarl);
			this.aaqv.Controls.Add(this.aark);
			this.aaqv.Controls.Add(this.aarj);
			this.aaqv.Controls.Add(this.aari);
			this.aaqv.Controls.Add(this.aarh);
			this.aaqv.Controls.Add(this.aarg);
			this.aaqv.Controls.Add(this.aarf);
			this.aaqv.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.aaqv.Location = new System.Drawing.Point(381, 4);
			this.aaqv.Name = "gbDelivery";
			this.aaqv.Size = new System.Drawing.Size(295, 210);
			this.aaqv.TabIndex = 1;
			this.aaqv.TabStop = false;
			this.aaqv.Text = "Delivery Info";
			// 
			// aasx
			// 
			this.aasx.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.aasx.Location = new System.Drawing.Point(14, 19);
			this.aasx.Name = "lblDeliveryInfo";
			this.aasx.Size = new System.Drawing.Size(126, 19);
			this.aasx.TabIndex = 20;
			this.aasx.Text = "Detailed Address:";
			this.aasx.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboAddressSource
			// 
			this.cboAddressSource.Location = new System.Drawing.Point(143, 17);
			this.cboAddressSource.Name = "comboBox1";
			this.cboAddressSource.Size = new System.Drawing.Size(149, 26);
			this.cboAddressSource.TabIndex = 0;
			this.cboAddressSource.TabStop = false;
			this.cboAddressSource.Text = "comboBox1";
			this.cboAddressSource.SelectedIndexChanged += new System.EventHandler(this.AddressSource_SelectedIndexChanged);
			// 
			// aarl
			// 
			this.aarl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "UDF_ShipPostcode", true));
			this.aarl.Location = new System.Drawing.Point(16, 177);
			this.aarl.Name = "txtPostcode";
			this.aarl.Size = new System.Drawing.Size(275, 26);
			this.aarl.TabIndex = 6;
			this.aarl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
			this.aarl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			// 
			// aark
			// 
			this.aark.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "UDF_ShipCountry", true));
			this.aark.Location = new System.Drawing.Point(182, 151);
			this.aark.Name = "txtCountry";
			this.aark.Size = new System.Drawing.Size(109, 26);
			this.aark.TabIndex = 5;
			this.aark.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
			this.aark.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			// 
			// aarj
			// 
			this.aarj.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "UDF_ShipState", true));
			this.aarj.Location = new System.Drawing.Point(16, 151);
			this.aarj.Name = "txtState";
			this.aarj.Size = new System.Drawing.Size(166, 26);
			this.aarj.TabIndex = 4;
			this.aarj.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
			this.aarj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			// 
			// aari
			// 
			this.aari.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "UDF_ShipCity", true));
			this.aari.Location = new System.Drawing.Point(16, 125);
			this.aari.Name = "txtcity";
			this.aari.Size = new System.Drawing.Size(275, 26);
			this.aari.TabIndex = 3;
			this.aari.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
			this.aari.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			// 
			// aarh
			// 
			this.aarh.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "UDF_ShipStreet1", true));
			this.aarh.Location = new System.Drawing.Point(16, 99);
			this.aarh.Name = "txtStreet";
			this.aarh.Size = new System.Drawing.Size(275, 26);
			this.aarh.TabIndex = 2;
			this.aarh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
			this.aarh.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			// 
			// aarg
			// 
			this.aarg.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "UDF_ShipStreet0", true));
			this.aarg.Location = new System.Drawing.Point(16, 73);
			this.aarg.Name = "TextBox4";
			this.aarg.Size = new System.Drawing.Size(275, 26);
			this.aarg.TabIndex = 1;
			this.aarg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
			this.aarg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			// 
			// aarf
			// 
			this.aarf.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "Attention", true));
			this.aarf.Location = new System.Drawing.Point(16, 47);
			this.aarf.Name = "TextBox3";
			this.aarf.Size = new System.Drawing.Size(275, 26);
			this.aarf.TabIndex = 0;
			this.aarf.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
			this.aarf.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.aasq);
			this.groupBox2.Controls.Add(this.aasp);
			this.groupBox2.Controls.Add(this.aaso);
			this.groupBox2.Controls.Add(this.aasn);
			this.groupBox2.Controls.Add(this.aasa);
			this.groupBox2.Controls.Add(this.aarz);
			this.groupBox2.Controls.Add(this.aary);
			this.groupBox2.Controls.Add(this.aarx);
			this.groupBox2.Controls.Add(this.aarw);
			this.groupBox2.Controls.Add(this.aarv);
			this.groupBox2.Controls.Add(this.aaru);
			this.groupBox2.Controls.Add(this.aart);
			this.groupBox2.Controls.Add(this.aars);
			this.groupBox2.Controls.Add(this.aarr);
			this.groupBox2.Controls.Add(this.aare);
			this.groupBox2.Controls.Add(this.aard);
			this.groupBox2.Controls.Add(this.aasr);
			this.groupBox2.Controls.Add(this.aarc);
			this.groupBox2.Controls.Add(this.aarb);
			this.groupBox2.Controls.Add(this.aara);
			this.groupBox2.Controls.Add(this.aaqz);
			this.groupBox2.Controls.Add(this.aaqy);
			this.groupBox2.Controls.Add(this.aaqx);
			this.groupBox2.Controls.Add(this.aaqw);
			this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox2.Location = new System.Drawing.Point(24, 4);
			this.groupBox2.Name = "gbInvoice";
			this.groupBox2.Size = new System.Drawing.Size(350, 352);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Invoice Info";
			// 
			// aasq
			// 
			this.aasq.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dvPurchase, "TaxIncl", true));
			this.aasq.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.aasq.Location = new System.Drawing.Point(225, 173);
			this.aasq.Name = "chkTaxIncl";
			this.aasq.Size = new System.Drawing.Size(119, 20);
			this.aasq.TabIndex = 0;
			this.aasq.TabStop = false;
			this.aasq.Text = "Tax Inclusive";
			this.aasq.CheckedChanged += new System.EventHandler(this.OptionCheckBox_CheckedChanged);
			this.aasq.Enter += new System.EventHandler(this.CheckBox_Enter);
			this.aasq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OptionCheckBox_KeyPress);
			this.aasq.Leave += new System.EventHandler(this.CheckBox_Leave);
			this.aasq.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OptionCheckBox_MouseDown);
			// 
			// aasp
			// 
			this.aasp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "UDF_OwingAmt", true));
			this.aasp.Location = new System.Drawing.Point(287, 320);
			this.aasp.Name = "txtOwingAmt";
			this.aasp.ReadOnly = true;
			this.aasp.Size = new System.Drawing.Size(57, 26);
			this.aasp.TabIndex = 0;
			this.aasp.TabStop = false;
			// The placeholder text is replaced as soon as the binding to UDF_OwingAmt pushes a
			// value. This also applies to txtCompanyRef at line 1241 and comboBox1 at line 2756.
			this.aasp.Text = "textBox5";
			this.aasp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.aasp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
			this.aasp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RateTextBox_KeyPress);
			// The box is ReadOnly and skipped by Tab, yet it still raises KeyPress and Validated
			// if it gains focus by mouse, so RateTextBox_KeyPress and RateTextBox_Validated can still run.
			this.aasp.Validated += new System.EventHandler(this.RateTextBox_Validated);
			// 
			// aaso
			// 
			this.aaso.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvPurchase, "PaymentTermKey", true));
			this.aaso.DisplayMember = "Desc";
			// The 300-pixel drop-down lets long descriptions show beside a 130-wide box. aare,
			// aard and aasr use the same width.
			this.aaso.DropDownWidth = 300;
			this.aaso.Location = new System.Drawing.Point(155, 320);
			this.aaso.Name = "cboPaymentTerm";
			this.aaso.Size = new System.Drawing.Size(130, 26);
			this.aaso.TabIndex = 8;
			this.aaso.ValueMember = "CostCode";
			this.aaso.SelectedIndexChanged += new System.EventHandler(this.CurrencyComboBox_SelectedIndexChanged);
			this.aaso.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBox_KeyDown);
			this.aaso.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditDate_KeyPress);
			this.aaso.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseDown);
			// 
			// aasn
			// 
			this.aasn.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.aasn.Location = new System.Drawing.Point(12, 320);
			this.aasn.Name = "label23";
			this.aasn.Size = new System.Drawing.Size(136, 20);
			this.aasn.TabIndex = 21;
			this.aasn.Text = "Payment Terms";
			this.aasn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// aasa
			// 
			this.aasa.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.aasa.Location = new System.Drawing.Point(12, 290);
			this.aasa.Name = "label21";
			this.aasa.Size = new System.Drawing.Size(136, 20);
			this.aasa.TabIndex = 19;
			this.aasa.Text = "Ship Via";
			this.aasa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// aarz
			// 
			this.aarz.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.aarz.Location = new System.Drawing.Point(12, 259);
			this.aarz.Name = "label20";
			this.aarz.Size = new System.Drawing.Size(136, 20);
			this.aarz.TabIndex = 18;
			this.aarz.Text = "Freight";
			this.aarz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// aary
			// 
			this.aary.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.aary.Location = new System.Drawing.Point(12, 229);
			this.aary.Name = "label18";
			this.aary.Size = new System.Drawing.Size(136, 20);
			this.aary.TabIndex = 17;
			this.aary.Text = "Currency Code";
			this.aary.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// aarx
			// 
			this.aarx.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.aarx.Location = new System.Drawing.Point(12, 200);
			this.aarx.Name = "label17";
			this.aarx.Size = new System.Drawing.Size(136, 20);
			this.aarx.TabIndex = 16;
			this.aarx.Text = "Payment Date";
			this.aarx.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// aarw
			// 
			this.aarw.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.aarw.Location = new System.Drawing.Point(12, 169);
			this.aarw.Name = "label16";
			this.aarw.Size = new System.Drawing.Size(136, 20);
			this.aarw.TabIndex = 15;
			this.aarw.Text = "Posting Date";
			this.aarw.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// aarv
			// 
			this.aarv.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.aarv.Location = new System.Drawing.Point(12, 139);
			this.aarv.Name = "label15";
			this.aarv.Size = new System.Drawing.Size(136, 20);
			this.aarv.TabIndex = 14;
			this.aarv.Text = "Subtotal";
			this.aarv.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// aaru
			// 
			this.aaru.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.aaru.Location = new System.Drawing.Point(12, 108);
			this.aaru.Name = "label14";
			this.aaru.Size = new System.Drawing.Size(136, 20);
			this.aaru.TabIndex = 13;
			this.aaru.Text = "Freight";
			this.aaru.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// aart
			// 
			this.aart.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.aart.Location = new System.Drawing.Point(12, 78);
			this.aart.Name = "label13";
			this.aart.Size = new System.Drawing.Size(136, 20);
			this.aart.TabIndex = 12;
			this.aart.Text = "Tax";
			this.aart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// aars
			// 
			this.aars.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.aars.Location = new System.Drawing.Point(12, 49);
			this.aars.Name = "label11";
			this.aars.Size = new System.Drawing.Size(136, 20);
			this.aars.TabIndex = 11;
			this.aars.Text = "Terminal";
			this.aars.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// aarr
			// 
			this.aarr.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.aarr.Location = new System.Drawing.Point(12, 21);
			this.aarr.Name = "label10";
			this.aarr.Size = new System.Drawing.Size(136, 20);
			this.aarr.TabIndex = 10;
			this.aarr.Text = "Buyer";
			this.aarr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// aare
			// 
			this.aare.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvPurchase, "PaymentDate", true));
			this.aare.DisplayMember = "Desc";
			this.aare.DropDownWidth = 300;
			this.aare.Location = new System.Drawing.Point(155, 290);
			this.aare.Name = "cboTransportMode";
			this.aare.Size = new System.Drawing.Size(130, 26);
			this.aare.TabIndex = 7;
			this.aare.ValueMember = "CostCode";
			this.aare.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
			this.aare.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBox_KeyDown);
			this.aare.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditDate_KeyPress);
			this.aare.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseDown);
			// 
			// aard
			// 
			this.aard.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvPurchase, "UDF_PaymentMethod", true));
			this.aard.DisplayMember = "Desc";
			this.aard.DropDownWidth = 300;
			this.aard.Location = new System.Drawing.Point(155, 260);
			this.aard.Name = "cboFreightMode";
			this.aard.Size = new System.Drawing.Size(130, 26);
			this.aard.TabIndex = 6;
			this.aard.ValueMember = "CostCode";
			this.aard.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
			this.aard.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBox_KeyDown);
			this.aard.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditDate_KeyPress);
			this.aard.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseDown);
			// 
			// aasr
			// 
			this.aasr.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvPurchase, "UDF_PaymentCurrency", true));
			this.aasr.DisplayMember = "Desc";
			this.aasr.DropDownWidth = 300;
			this.aasr.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.aasr.ItemHeight = 18;
			this.aasr.Location = new System.Drawing.Point(155, 230);
			this.aasr.Name = "cboCurrencyCode";
			this.aasr.Size = new System.Drawing.Size(130, 26);
			this.aasr.TabIndex = 5;
			this.aasr.ValueMember = "CostCode";
			this.aasr.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
			this.aasr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBox_KeyDown);
			this.aasr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditDate_KeyPress);
			this.aasr.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseDown);
			// 
			// aarc
			// 
			this.aarc.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "Freight", true));
			// Freight is bound to the current Purchase row. DecimalTextBox_TextChanged on TextChanged also serves aarm
			// and aarn, so it runs for the date boxes as well.
			this.aarc.Location = new System.Drawing.Point(155, 201);
			this.aarc.Name = "txtFreight";
			this.aarc.Size = new System.Drawing.Size(130, 26);
			this.aarc.TabIndex = 6;
			this.aarc.TabStop = false;
			this.aarc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.aarc.TextChanged += new System.EventHandler(this.DecimalTextBox_TextChanged);
			this.aarc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
			this.aarc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			// 
			// aarb
			// 
			this.aarb.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "PostingDate", true));
			this.aarb.Location = new System.Drawing.Point(155, 170);
			this.aarb.Name = "txtPostingDate";
			this.aarb.Size = new System.Drawing.Size(63, 26);
			this.aarb.TabIndex = 4;
			this.aarb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.aarb.Enter += new System.EventHandler(this.txtDisPerc1_Enter);
			this.aarb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
			this.aarb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			this.aarb.Leave += new System.EventHandler(this.txtDisPerc1_Leave);
			this.aarb.Validated += new System.EventHandler(this.AmountTextBox_Validated);
			// 
			// aara
			// 
			this.aara.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "Subtotal", true));
			this.aara.Location = new System.Drawing.Point(155, 140);
			this.aara.Name = "txtSubtotal";
			this.aara.Size = new System.Drawing.Size(130, 26);
			this.aara.TabIndex = 3;
			this.aara.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// IntegerTextBox_TextChanged is shared by aara, aaqy and the read-only aaqw, so a vendor position change
			// that alters aaqw.Text also runs it.
			this.aara.TextChanged += new System.EventHandler(this.IntegerTextBox_TextChanged);
			this.aara.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
			this.aara.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			// 
			// aaqz
			// 
			this.aaqz.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "LineAmount", true));
			this.aaqz.Location = new System.Drawing.Point(155, 110);
			this.aaqz.Name = "txtFreightAmt";
			this.aaqz.Size = new System.Drawing.Size(130, 26);
			this.aaqz.TabIndex = 2;
			this.aaqz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.aaqz.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
			this.aaqz.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			this.aaqz.Validated += new System.EventHandler(this.AmountTextBox_Validated);
			// 
			// aaqy
			// 
			this.aaqy.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "Tax", true));
			this.aaqy.Location = new System.Drawing.Point(155, 80);
			this.aaqy.Name = "txtTax";
			this.aaqy.Size = new System.Drawing.Size(130, 26);
			this.aaqy.TabIndex = 1;
			this.aaqy.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.aaqy.TextChanged += new System.EventHandler(this.IntegerTextBox_TextChanged);
			this.aaqy.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
			this.aaqy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			// 
			// aaqx
			// 
			this.aaqx.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "TermRef", true));
			this.aaqx.Location = new System.Drawing.Point(155, 50);
			this.aaqx.Name = "txtTerminal";
			this.aaqx.Size = new System.Drawing.Size(184, 26);
			this.aaqx.TabIndex = 0;
			this.aaqx.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
			this.aaqx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			// 
			// aaqw
			// 
			this.aaqw.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvVendorByKey, "Desc", true));
			this.aaqw.Location = new System.Drawing.Point(155, 22);
			this.aaqw.Name = "TerminalAddr";
			this.aaqw.ReadOnly = true;
			this.aaqw.Size = new System.Drawing.Size(130, 26);
			this.aaqw.TabIndex = 0;
			this.aaqw.TabStop = false;
			this.aaqw.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.aaqw.TextChanged += new System.EventHandler(this.IntegerTextBox_TextChanged);
			// 
			// aasv
			// 
			this.aasv.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.aasv.Controls.Add(this.aatz);
			this.aasv.Location = new System.Drawing.Point(4, 25);
			this.aasv.Name = "xtraTabPage3";
			this.aasv.Size = new System.Drawing.Size(695, 420);
			this.aasv.TabIndex = 2;
			this.aasv.Text = "xtraTabPage3";
			this.aasv.UseVisualStyleBackColor = true;
			this.aasv.Paint += new System.Windows.Forms.PaintEventHandler(this.TabPage_Paint);
			// 
			// aatz
			// 
			this.aatz.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
			this.aatz.Dock = System.Windows.Forms.DockStyle.Fill;
			this.aatz.Horizontal = false;
			this.aatz.Location = new System.Drawing.Point(0, 0);
			this.aatz.Name = "splitContainerControl4";
			// 
			// aatz.Panel1
			// 
			this.aatz.Panel1.Controls.Add(this.aaua);
			this.aatz.Panel1.Controls.Add(this.comboBox12);
			this.aatz.Panel1.Text = "Panel1";
			// 
			// aatz.Panel2
			// 
			this.aatz.Panel2.Controls.Add(this.aaub);
			this.aatz.Panel2.Text = "Panel2";
			this.aatz.Size = new System.Drawing.Size(695, 418);
			// With a height of 418 and a 44-pixel top panel, the grid panel is 418 - 44 - 6 = 368,
			// which matches aaub's size at line 499. splitContainerControl2 (aaux, line 848) and
			// splitContainerControl3 (grdHistory, line 3405) use the same arithmetic, so keep all three
			// in step.
			this.aatz.SplitterPosition = 44;
			this.aatz.TabIndex = 6;
			this.aatz.Text = "splitContainerControl4";
			// 
			// aaua
			// 
			this.aaua.DataSource = this.dvInventoryR;
			this.aaua.DisplayMember = "Desc";
			this.aaua.DropDownWidth = 350;
			this.aaua.FormattingEnabled = true;
			this.aaua.Location = new System.Drawing.Point(226, 9);
			this.aaua.Name = "cboDescription";
			this.aaua.Size = new System.Drawing.Size(251, 26);
			this.aaua.TabIndex = 4;
			this.aaua.ValueMember = "Desc";
			// 
			// comboBox12
			// 
			this.comboBox12.DataSource = this.dvInventoryR;
			this.comboBox12.DisplayMember = "ItemNumber";
			this.comboBox12.FormattingEnabled = true;
			this.comboBox12.Location = new System.Drawing.Point(56, 9);
			this.comboBox12.Name = "cboItemNo";
			this.comboBox12.Size = new System.Drawing.Size(164, 26);
			this.comboBox12.TabIndex = 3;
			this.comboBox12.ValueMember = "ItemNumber";
			// 
			// aasz
			// 
			this.aasz.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.aasz.Controls.Add(this.splitContainerControl2);
			this.aasz.Location = new System.Drawing.Point(4, 25);
			this.aasz.Name = "xtraTabPage4";
			this.aasz.Size = new System.Drawing.Size(695, 420);
			this.aasz.TabIndex = 3;
			this.aasz.Text = "xtraTabPage4";
			this.aasz.UseVisualStyleBackColor = true;
			this.aasz.Paint += new System.Windows.Forms.PaintEventHandler(this.TabPage_Paint);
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
			this.splitContainerControl2.Panel1.Controls.Add(this.aatb);
			this.splitContainerControl2.Panel1.Controls.Add(this.aatf);
			this.splitContainerControl2.Panel1.Controls.Add(this.aata);
			this.splitContainerControl2.Panel1.Controls.Add(this.aate);
			this.splitContainerControl2.Panel1.Controls.Add(this.aatd);
			this.splitContainerControl2.Panel1.Text = "Panel1";
			// 
			// splitContainerControl2.Panel2
			// 
			this.splitContainerControl2.Panel2.Controls.Add(this.aaux);
			this.splitContainerControl2.Panel2.Text = "Panel2";
			this.splitContainerControl2.Size = new System.Drawing.Size(695, 418);
			this.splitContainerControl2.SplitterPosition = 44;
			this.splitContainerControl2.TabIndex = 4;
			this.splitContainerControl2.Text = "splitContainerControl2";
			// 
			// aatb
			// 
			this.aatb.Location = new System.Drawing.Point(419, 12);
			this.aatb.Name = "dtpTo";
			this.aatb.Size = new System.Drawing.Size(178, 26);
			this.aatb.TabIndex = 0;
			this.aatb.TabStop = false;
			// 
			// aatf
			// 
			this.aatf.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.aatf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.aatf.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.aatf.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("Button4.Image")));
			this.aatf.Location = new System.Drawing.Point(603, 12);
			this.aatf.MinimumSize = new System.Drawing.Size(0, 24);
			this.aatf.Name = "Button4";
			this.aatf.Size = new System.Drawing.Size(24, 24);
			this.aatf.TabIndex = 0;
			this.aatf.TabStop = false;
			this.aatf.UseVisualStyleBackColor = false;
			// The button next to dtpTo calls FrmAdmSalesInvoice_Activated.
			this.aatf.Click += new System.EventHandler(this.FrmAdmSalesInvoice_Activated);
			// 
			// aata
			// 
			this.aata.Location = new System.Drawing.Point(115, 12);
			this.aata.Name = "dtpFrom";
			this.aata.Size = new System.Drawing.Size(172, 26);
			this.aata.TabIndex = 0;
			this.aata.TabStop = false;
			// 
			// aate
			// 
			this.aate.BackColor = System.Drawing.Color.Transparent;
			this.aate.Location = new System.Drawing.Point(295, 14);
			this.aate.Name = "label6";
			this.aate.Size = new System.Drawing.Size(118, 20);
			this.aate.TabIndex = 3;
			this.aate.Text = "To:";
			this.aate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// aatd
			// 
			this.aatd.BackColor = System.Drawing.Color.Transparent;
			this.aatd.Location = new System.Drawing.Point(1, 14);
			this.aatd.Name = "label5";
			this.aatd.Size = new System.Drawing.Size(108, 20);
			this.aatd.TabIndex = 2;
			this.aatd.Text = "From:";
			this.aatd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// aatn
			// 
			this.aatn.Controls.Add(this.splitContainerControl3);
			this.aatn.Location = new System.Drawing.Point(4, 25);
			this.aatn.Name = "xtraTabPage5";
			this.aatn.Size = new System.Drawing.Size(695, 420);
			this.aatn.TabIndex = 4;
			this.aatn.Text = "xtraTabPage5";
			this.aatn.UseVisualStyleBackColor = true;
			this.aatn.Paint += new System.Windows.Forms.PaintEventHandler(this.TabPage_Paint);
			// 
			// splitContainerControl3
			// 
			this.splitContainerControl3.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
			this.splitContainerControl3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerControl3.Horizontal = false;
			this.splitContainerControl3.Location = new System.Drawing.Point(0, 0);
			this.splitContainerControl3.Name = "splitContainerControl1";
			// 
			// splitContainerControl3.Panel1
			// 
			this.splitContainerControl3.Panel1.Controls.Add(this.aats);
			this.splitContainerControl3.Panel1.Controls.Add(this.chkShowDetail);
			this.splitContainerControl3.Panel1.Controls.Add(this.aatp);
			this.splitContainerControl3.Panel1.Controls.Add(this.cmdRefresh);
			this.splitContainerControl3.Panel1.Controls.Add(this.aato);
			this.splitContainerControl3.Panel1.Controls.Add(this.aatr);
			this.splitContainerControl3.Panel1.Text = "Panel1";
			// 
			// splitContainerControl3.Panel2
			// 
			this.splitContainerControl3.Panel2.Controls.Add(this.grdHistory);
			this.splitContainerControl3.Panel2.Text = "Panel2";
			this.splitContainerControl3.Size = new System.Drawing.Size(695, 418);
			this.splitContainerControl3.SplitterPosition = 44;
			this.splitContainerControl3.TabIndex = 71;
			this.splitContainerControl3.Text = "splitContainerControl1";
			// 
			// aats
			// 
			this.aats.Location = new System.Drawing.Point(344, 11);
			this.aats.Name = "dtpTo1";
			this.aats.Size = new System.Drawing.Size(154, 26);
			this.aats.TabIndex = 64;
			this.aats.TabStop = false;
			// 
			// chkShowDetail
			// 
			this.chkShowDetail.Location = new System.Drawing.Point(540, 11);
			this.chkShowDetail.Name = "chkDetail";
			this.chkShowDetail.Size = new System.Drawing.Size(131, 23);
			this.chkShowDetail.TabIndex = 70;
			this.chkShowDetail.Text = "Show Detail";
			this.chkShowDetail.UseVisualStyleBackColor = true;
			// Toggling Show Detail calls FilterCheckBox_CheckedChanged.
			this.chkShowDetail.CheckedChanged += new System.EventHandler(this.FilterCheckBox_CheckedChanged);
			// 
			// aatp
			// 
			this.aatp.BackColor = System.Drawing.Color.Transparent;
			this.aatp.Location = new System.Drawing.Point(1, 13);
			this.aatp.Name = "label4";
			this.aatp.Size = new System.Drawing.Size(83, 20);
			this.aatp.TabIndex = 62;
			this.aatp.Text = "From:";
			this.aatp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmdRefresh
			// 
			this.cmdRefresh.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.cmdRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdRefresh.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cmdRefresh.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.cmdRefresh.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("cmdRefresh.Image")));
			this.cmdRefresh.Location = new System.Drawing.Point(506, 10);
			this.cmdRefresh.MinimumSize = new System.Drawing.Size(0, 24);
			this.cmdRefresh.Name = "cmdRefresh";
			this.cmdRefresh.Size = new System.Drawing.Size(28, 24);
			this.cmdRefresh.TabIndex = 66;
			this.cmdRefresh.TabStop = false;
			this.cmdRefresh.UseVisualStyleBackColor = false;
			// The refresh button calls cmdRefresh_Click, and the date range comes from aato and aats beside
			// it.
			this.cmdRefresh.Click += new System.EventHandler(this.cmdRefresh_Click);
			// 
			// aato
			// 
			this.aato.Location = new System.Drawing.Point(90, 11);
			this.aato.Name = "dtpFrom1";
			this.aato.Size = new System.Drawing.Size(161, 26);
			this.aato.TabIndex = 63;
			this.aato.TabStop = false;
			// 
			// aatr
			// 
			this.aatr.BackColor = System.Drawing.Color.Transparent;
			this.aatr.Location = new System.Drawing.Point(256, 13);
			this.aatr.Name = "label9";
			this.aatr.Size = new System.Drawing.Size(82, 20);
			this.aatr.TabIndex = 65;
			this.aatr.Text = "To:";
			this.aatr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// grdHistory
			// 
			this.grdHistory.DataSource = this.dvPurchaseHistory;
			this.grdHistory.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdHistory.Location = new System.Drawing.Point(0, 0);
			this.grdHistory.MainView = this.gvHistory;
			this.grdHistory.Name = "gridControl2";
			this.grdHistory.Size = new System.Drawing.Size(695, 368);
			this.grdHistory.TabIndex = 0;
			this.grdHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvHistory});
			// Double-clicking the history grid calls PurchaseGrid_DoubleClick.
			this.grdHistory.DoubleClick += new System.EventHandler(this.PurchaseGrid_DoubleClick);
			// 
			// dvPurchaseHistory
			// 
			this.dvPurchaseHistory.AllowNew = false;
			this.dvPurchaseHistory.Table = this.aaqs.PurchaseDetailR;
			// 
			// gvHistory
			// 
			this.gvHistory.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.aavs,
            this.aavt,
            this.aavu,
            this.aavv,
            this.aavw,
            this.aavx,
            this.aavy,
            this.aavz,
            this.aawa,
            this.aawb});
			this.gvHistory.GridControl = this.grdHistory;
			this.gvHistory.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
			this.gvHistory.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "QuantityChange", this.aavu, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "UnitCostBCR3", this.aavw, "Qty:"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TotalBCR", this.aavz, "")});
			this.gvHistory.Name = "aavr";
			this.gvHistory.OptionsBehavior.Editable = false;
			this.gvHistory.OptionsView.ColumnAutoWidth = false;
			this.gvHistory.OptionsView.ShowFooter = true;
			this.gvHistory.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GroupPanelMenu_PopupMenuShowing);
			// 
			// aavs
			// 
			this.aavs.Caption = "PO Number";
			this.aavs.FieldName = "ReceiptNumber";
			this.aavs.Name = "aavs";
			this.aavs.Visible = true;
			this.aavs.VisibleIndex = 0;
			// 
			// aavt
			// 
			this.aavt.Caption = "Item No";
			this.aavt.FieldName = "ItemNumber";
			this.aavt.Name = "aavt";
			this.aavt.Visible = true;
			this.aavt.VisibleIndex = 1;
			this.aavt.Width = 175;
			// 
			// aavu
			// 
			this.aavu.Caption = "Quantity";
			this.aavu.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aavu.FieldName = "QuantityChange";
			this.aavu.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aavu.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.aavu.Name = "aavu";
			this.aavu.Visible = true;
			this.aavu.VisibleIndex = 2;
			// 
			// aavv
			// 
			this.aavv.Caption = "Unit";
			this.aavv.DisplayFormat.FormatString = "{0:n2}";
			this.aavv.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aavv.FieldName = "DirectCDBCR2";
			this.aavv.GroupFormat.FormatString = "{0:n2}";
			this.aavv.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aavv.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.aavv.Name = "aavv";
			this.aavv.Visible = true;
			this.aavv.VisibleIndex = 3;
			// 
			// aavw
			// 
			this.aavw.Caption = "Amount";
			this.aavw.DisplayFormat.FormatString = "{0:n2}";
			this.aavw.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aavw.FieldName = "LineAmountR2";
			this.aavw.GroupFormat.FormatString = "{0:n2}";
			this.aavw.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aavw.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.aavw.Name = "aavw";
			this.aavw.SummaryItem.DisplayFormat = "{0:n2}";
			this.aavw.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.aavw.Visible = true;
			this.aavw.VisibleIndex = 4;
			// 
			// aavx
			// 
			this.aavx.Caption = "By";
			this.aavx.FieldName = "CVMaster.Desc";
			this.aavx.Name = "aavx";
			this.aavx.Visible = true;
			this.aavx.VisibleIndex = 5;
			// 
			// aavy
			// 
			this.aavy.Caption = "Date";
			this.aavy.DisplayFormat.FormatString = "{0:d}";
			this.aavy.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.aavy.FieldName = "ReceiptDate";
			this.aavy.Name = "aavy";
			this.aavy.Visible = true;
			this.aavy.VisibleIndex = 6;
			// 
			// aavz
			// 
			this.aavz.Caption = "Total";
			this.aavz.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aavz.FieldName = "TotalBCR";
			this.aavz.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aavz.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.aavz.Name = "aavz";
			this.aavz.Visible = true;
			this.aavz.VisibleIndex = 7;
			// 
			// aawa
			// 
			this.aawa.Caption = "Bal Due";
			this.aawa.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aawa.FieldName = "OwingAmtR2";
			this.aawa.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.aawa.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.aawa.Name = "aawa";
			this.aawa.Visible = true;
			this.aawa.VisibleIndex = 8;
			// 
			// aawb
			// 
			this.aawb.Caption = "Ref2";
			this.aawb.FieldName = "Ref2";
			this.aawb.Name = "aawb";
			this.aawb.Visible = true;
			this.aawb.VisibleIndex = 9;
			this.aawb.Width = 175;
			// 
			// aatt
			// 
			this.aatt.Sort = "VendorKey";
			this.aatt.Table = this.aaqm.Vendor;
			// 
			// dvInventory
			// 
			this.dvInventory.AllowDelete = false;
			this.dvInventory.AllowEdit = false;
			this.dvInventory.AllowNew = false;
			// dvInventory and aawc (line 1470) are two separate views of Inventory. Each has its own
			// sort, filter and position, but they share the same rows. dvInventory is sorted by
			// InventoryKey and refuses edits, adds and deletes.
			this.dvInventory.Sort = "InventoryKey";
			this.dvInventory.Table = this.aaqs.Inventory;
			// 
			// dvUnits
			// 
			this.dvUnits.AllowDelete = false;
			this.dvUnits.AllowEdit = false;
			this.dvUnits.AllowNew = false;
			// The filter compares ListTag using the dataset's case-insensitive default, so "uom"
			// also matches. The literal must otherwise match the stored tag exactly, including the
			// spelling "Cost Centre" at line 3573.
			this.dvUnits.RowFilter = "ListTag = \'UOM\'";
			this.dvUnits.Sort = "CostCode";
			this.dvUnits.Table = this.aaqm.MiscTable;
			// 
			// dvCostCentres
			// 
			this.dvCostCentres.AllowDelete = false;
			this.dvCostCentres.AllowEdit = false;
			this.dvCostCentres.AllowNew = false;
			this.dvCostCentres.RowFilter = "ListTag = \'Cost Centre\'";
			this.dvCostCentres.Sort = "CostCode";
			this.dvCostCentres.Table = this.aaqm.MiscTable;
			// 
			// dvTaxTable
			// 
			this.dvTaxTable.AllowDelete = false;
			this.dvTaxTable.AllowEdit = false;
			this.dvTaxTable.AllowNew = false;
			this.dvTaxTable.Sort = "CostCode";
			this.dvTaxTable.Table = this.aaqm.TaxTable;
			// 
			// dvPOReport
			// 
			this.dvPOReport.Table = this.aaqs.POReport;
			// 
			// dvPurchaseDetailLog
			// 
			this.dvPurchaseDetailLog.Table = this.aaqs.PurchaseDetailLog;
			// 
			// dvVendor
			// 
			this.dvVendor.Sort = "Desc";
			this.dvVendor.Table = this.aaqm.Vendor;
			// 
			// aatv
			// 
			this.aatv.DataSetName = "dsInventoryR";
			this.aatv.Locale = new System.Globalization.CultureInfo("en-US");
			this.aatv.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// dvPurchaseDetailR
			// 
			this.dvPurchaseDetailR.Table = this.aatv.PurchaseDetailR;
			// 
			// dvPurchaseR
			// 
			this.dvPurchaseR.Table = this.aatv.PurchaseR;
			// 
			// FrmPurchaseRT
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			// The form's BackColor is set before the BackColorChanged handler is attached at line
			// 3632, so it does not fire here.
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ClientSize = new System.Drawing.Size(703, 449);
			// tabMain is added to the form only after all its pages and children are configured, so
			// the whole tree joins the form in one step.
			this.Controls.Add(this.tabMain);
			// Double buffering paints the form off-screen first, which limits flicker while the
			// stacked panels and grids redraw.
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			// F1 on the form opens topic PORT.htm, resolved against aapz's HelpNamespace.
			// SetShowHelp at line 3624 turns this on.
			this.aapz.SetHelpKeyword(this, "PORT.htm");
			this.aapz.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Icon = ((System.Drawing.Icon)(componentResourceManager.GetObject("$this.Icon")));
			this.Name = "FrmPurchaseRT";
			this.aapz.SetShowHelp(this, true);
			this.Tag = "PORT";
			this.Text = "RALTAZA Purchase Order Entry";
			// FrmPurchaseRT_Activated runs on both Activated and Enter. Switching to this MDI child can
			// raise both, so FrmPurchaseRT_Activated may run twice in a row and should tolerate repeats.
			this.Activated += new System.EventHandler(this.FrmPurchaseRT_Activated);
			// Closing takes a CancelEventArgs, so abbp can keep the form open by setting Cancel.
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmPurchaseRT_Closing);
			this.Load += new System.EventHandler(this.FrmPurchaseRT_Load);
			// Shown is raised once, after Load (FrmPurchaseRT_Load) has finished and the form is
			// first displayed.
			this.Shown += new System.EventHandler(this.FrmPurchaseRT_Shown);
			// ResizeEnd fires once when the user finishes dragging, whether the form was moved or
			// resized. Move (FrmPurchaseRT_Move) fires on every position step during the drag.
			this.ResizeEnd += new System.EventHandler(this.FrmPurchaseRT_ResizeEnd);
			// This handler is attached after BackColor was set at line 3615, so that assignment
			// does not raise FrmPurchaseRT_BackColorChanged. Only later changes do. Moving this line above that assignment would
			// run FrmPurchaseRT_BackColorChanged during construction, before the controls are fully initialised.
			this.BackColorChanged += new System.EventHandler(this.FrmPurchaseRT_BackColorChanged);
			this.Enter += new System.EventHandler(this.FrmPurchaseRT_Activated);
			this.Move += new System.EventHandler(this.FrmPurchaseRT_Move);
			((System.ComponentModel.ISupportInitialize)(this.aauc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aaub)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvInventoryR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aaqs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aaug)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aaus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aauu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aauw)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aauy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aavo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aavp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aaux)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvTaxDataR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aauz)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvPurchaseDetail)).EndInit();
			this.tabMain.ResumeLayout(false);
			this.aaqb.ResumeLayout(false);
			this.pnlHeader.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl4)).EndInit();
			this.splitContainerControl4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.aayp.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvPurchase)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvVendorByKey)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aaqm)).EndInit();
			this.aazf.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.aazv)).EndInit();
			this.aazv.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.aawl)).EndInit();
			this.aawl.ResumeLayout(false);
			this.xtraTabPage1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.aawm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aawn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aazx)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aawc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aazy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aawq)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aaws)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aawu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aaww)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aawz)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aaxb)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aaxd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aaxf)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aaxh)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aaxj)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aaxl.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aaxl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aaxn)).EndInit();
			this.aaxo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.aaxp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aaxq)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aaxt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aaxv)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aaxx)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aaxz)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aayb)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aayd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aayf)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TextQuantityBac)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aayi.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aayi)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aayk)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aaym)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aayo)).EndInit();
			this.pnlBatch.ResumeLayout(false);
			// ResumeLayout(false) skips the immediate layout pass. PerformLayout then applies the
			// pending layout to the panel's placed, non-docked children at once.
			this.pnlBatch.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdSerial)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvInventorySerial)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvSerial)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aazm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvInventorySerial1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aazo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aazr)).EndInit();
			this.pnlTax.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdTax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvInventoryCS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvTax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aayy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aaza)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aazc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aaze)).EndInit();
			this.aaqc.ResumeLayout(false);
			this.aaqc.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.aaqv.ResumeLayout(false);
			this.aaqv.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.aasv.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.aatz)).EndInit();
			this.aatz.ResumeLayout(false);
			this.aasz.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
			this.splitContainerControl2.ResumeLayout(false);
			this.aatn.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).EndInit();
			this.splitContainerControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdHistory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvPurchaseHistory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvHistory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aatt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvInventory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvUnits)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvCostCentres)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvTaxTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvPOReport)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvPurchaseDetailLog)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvVendor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aatv)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvPurchaseDetailR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvPurchaseR)).EndInit();
			// The form's own layout is resumed without forcing a pass. Layout runs when the form
			// is first shown.
			this.ResumeLayout(false);

		}
	}
}
