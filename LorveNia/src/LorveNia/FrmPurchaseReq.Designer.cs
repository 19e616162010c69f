using System;
using System.Windows.Forms;

namespace LorveNia
{
    // The designer piece of FrmPurchaseReq: it creates the controls and components that
    // FrmPurchaseReq.cs declares and those the pieces .FormLoad to .GridEvents use, typed from their uses.
    public partial class FrmPurchaseReq
    {
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.Label lblCriteria;
        private System.Windows.Forms.Label lblDetails;
        private System.Windows.Forms.Label lblExtra1;
        private System.Windows.Forms.Label lblExtra2;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.Label lblProject;
        private System.Windows.Forms.Label lblReference;
        private System.Windows.Forms.Label lblRemark1;
        private System.Windows.Forms.Label lblRemark2;
        private System.Windows.Forms.Label lblRequestNo;
        private System.Windows.Forms.Label lblRequester;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.Label tec;
        private System.Windows.Forms.Label ted;
        private System.Windows.Forms.ComboBox cboExtra1;
        private System.Windows.Forms.ComboBox cboExtra2;
        private System.Windows.Forms.ComboBox cboRequestNo;
        private System.Windows.Forms.ComboBox lookupCategory;
        private System.Windows.Forms.ComboBox lookupLocation;
        private System.Windows.Forms.ComboBox teg;
        private System.Windows.Forms.TextBox tbu;
        private System.Windows.Forms.TextBox tbv;
        private System.Windows.Forms.TextBox tbw;
        private System.Windows.Forms.TextBox tbx;
        private System.Windows.Forms.TextBox tfx;
        private System.Windows.Forms.TextBox tdx;
        private System.Windows.Forms.Button btnApprove;
        private System.Windows.Forms.CheckBox chkGenSerial;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Panel panelDetail;
        private DevExpress.XtraTab.XtraTabPage tabDetailsList;
        private DevExpress.XtraGrid.GridControl GridControl4;
        private DevExpress.XtraGrid.GridControl gridList;
        private RepositoryItemCustomGridLookUpEdit gridMain;
        private DevExpress.XtraGrid.Views.Grid.GridView GridView4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewApproval;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewHistory;
        private CustomGridView gridViewMain;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSearch;
        private DevExpress.XtraGrid.Columns.GridColumn colApprovalCategory;
        private DevExpress.XtraGrid.Columns.GridColumn colApprovalCode;
        private DevExpress.XtraGrid.Columns.GridColumn colApprovalExtra;
        private DevExpress.XtraGrid.Columns.GridColumn colApprovalExtra1;
        private DevExpress.XtraGrid.Columns.GridColumn colApprovalLocation;
        private DevExpress.XtraGrid.Columns.GridColumn colApprovalName;
        private DevExpress.XtraGrid.Columns.GridColumn colApprovalNote;
        private DevExpress.XtraGrid.Columns.GridColumn colApprovalProject;
        private DevExpress.XtraGrid.Columns.GridColumn colApprovalQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colApprovalReference;
        private DevExpress.XtraGrid.Columns.GridColumn colApprovalRemark1;
        private DevExpress.XtraGrid.Columns.GridColumn colApprovalRemark2;
        private DevExpress.XtraGrid.Columns.GridColumn colApprovalRemarks;
        private DevExpress.XtraGrid.Columns.GridColumn colApprovalRequester;
        private DevExpress.XtraGrid.Columns.GridColumn colApprovalUnit;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colExtra1;
        private DevExpress.XtraGrid.Columns.GridColumn colHistoryCode;
        private DevExpress.XtraGrid.Columns.GridColumn colHistoryName;
        private DevExpress.XtraGrid.Columns.GridColumn colHistoryValue;
        private DevExpress.XtraGrid.Columns.GridColumn colListCategory;
        private DevExpress.XtraGrid.Columns.GridColumn colListFlag1;
        private DevExpress.XtraGrid.Columns.GridColumn colListFlag2;
        private DevExpress.XtraGrid.Columns.GridColumn colListLocation;
        private DevExpress.XtraGrid.Columns.GridColumn colListNote;
        private DevExpress.XtraGrid.Columns.GridColumn colListProject;
        private DevExpress.XtraGrid.Columns.GridColumn colListReference;
        private DevExpress.XtraGrid.Columns.GridColumn colListRemark1;
        private DevExpress.XtraGrid.Columns.GridColumn colListRemark2;
        private DevExpress.XtraGrid.Columns.GridColumn colListRequester;
        private DevExpress.XtraGrid.Columns.GridColumn colPriority;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colReference;
        private DevExpress.XtraGrid.Columns.GridColumn colRemarks;
        private DevExpress.XtraGrid.Columns.GridColumn colSearchCode;
        private DevExpress.XtraGrid.Columns.GridColumn colSearchDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colSearchQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colSearchReference;
        private DevExpress.XtraGrid.Columns.GridColumn colSearchRemarks;
        private DevExpress.XtraGrid.Columns.GridColumn colSearchUnit;
        private DevExpress.XtraGrid.Columns.GridColumn colSequence;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colUnit;
        // The lines' code, quantity and unit columns: a new line's focus goes to colCode, the quantity steps and the
        // cell drawing read colQuantity, the unit popup's choice goes to colUnit.
        private DevExpress.XtraGrid.Columns.GridColumn tdm;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repApprovalCategory;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repApprovalLocation;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repApprovalProject;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repApprovalRequester;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repApprovalUnit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repCategory;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repLocation;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repPriority;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repProject;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repRequester;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repStatus;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repUnit;
        private System.Data.DataView tblSerialQDetail;
        private System.Data.DataView listView;
        private System.Data.DataView dvReport;
        private System.Data.DataView dvRequisitionR;
        private System.Data.DataView tdt;
        private System.Data.DataView tdu;
        private System.Data.DataView dvRequisitionDetailR;
        private System.Data.DataView dvInventory;
        private System.Data.DataView dvItemLookup;
        private System.Data.DataView dvReference;
        private System.Windows.Forms.BindingSource listSource;

        // The pieces name some of FrmPurchaseReq.cs's controls under other names; these join them.
        private System.Windows.Forms.HelpProvider helpProvider { get => helpProvider1; set => helpProvider1 = value; }
        private System.Windows.Forms.TabControl tba { get => tabControl1; set => tabControl1 = value; }
        private AccPanel tch { get => panel1; set => panel1 = value; }
        // The requisition's lines: grid, view and data view, and the position in them.
        private DevExpress.XtraGrid.GridControl GridControl1 { get => dgDetail; set => dgDetail = value; }
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6 { get => dgvDetail; set => dgvDetail = value; }
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewDetail { get => dgvDetail; set => dgvDetail = value; }
        private System.Data.DataView tblHeader2 { get => dvDetailEdit; set => dvDetailEdit = value; }
        // The requisitions (headers) and the position in them, kept by dvLookUP_PositionChanged.
        private System.Data.DataView tblHeader { get => dvLookUP; set => dvLookUP = value; }
        // The search page: its period, its two grids and their views.
        private System.Windows.Forms.DateTimePicker dtpFrom { get => dtpStartDate; set => dtpStartDate = value; }
        private System.Windows.Forms.DateTimePicker dtpTo { get => dtpEndDate; set => dtpEndDate = value; }
        private DevExpress.XtraGrid.GridControl GridView1 { get => dgBill; set => dgBill = value; }
        private DevExpress.XtraGrid.GridControl GridView2 { get => dgReference; set => dgReference = value; }
        private DevExpress.XtraGrid.Views.Grid.GridView tck { get => gridView1; set => gridView1 = value; }
        // The header's dates: the requisition date and the date it is required by.
        private System.Windows.Forms.DateTimePicker edtDate { get => dtpDate; set => dtpDate = value; }
        private System.Windows.Forms.DateTimePicker edtDueDate { get => dateTimePicker1; set => dateTimePicker1 = value; }
        private System.Windows.Forms.DateTimePicker dtpRequired { get => dateTimePicker1; set => dateTimePicker1 = value; }
        private System.Windows.Forms.DateTimePicker tbt { get => dateTimePicker1; set => dateTimePicker1 = value; }
        // The requisition number and the header's lookups.
        private System.Windows.Forms.ComboBox edtNumber { get => cboRequestNo; set => cboRequestNo = value; }
        private System.Windows.Forms.ComboBox edtDocNo { get => cboRequestNo; set => cboRequestNo = value; }
        private System.Windows.Forms.ComboBox lookupProject { get => cboProject; set => cboProject = value; }
        private System.Windows.Forms.ComboBox lookupRequester { get => cboUserName; set => cboUserName = value; }
        // The report format combo and its lists.
        private System.Windows.Forms.ComboBox cboFormat { get => cboForm; set => cboForm = value; }
        private System.Windows.Forms.ComboBox BarItem { get => cboForm; set => cboForm = value; }
        private System.Windows.Forms.ComboBox BarArrangeKey { get => cboForm; set => cboForm = value; }
        // The datasets.
        private dsInventory dataSetMain { get => dsInventory; set => dsInventory = value; }
        private dsInventory dsPurchaseReq { get => dsInventory; set => dsInventory = value; }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel1 = new AccPanel();
            this.cboDepartment = new System.Windows.Forms.ComboBox();
            this.lblDepartment = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblJVNo = new System.Windows.Forms.Label();
            this.dsCommon = new dsCommon();
            this.dvDepartment = new System.Data.DataView();
            this.dvLabel = new System.Data.DataView();
            this.dvMainT = new System.Data.DataView();
            this.dsInventory = new dsInventory();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.dvDetail = new System.Data.DataView();
            this.lblStatus = new System.Windows.Forms.Label();
            this.dvSaveFormat = new System.Data.DataView();
            this.Label12 = new System.Windows.Forms.Label();
            this.chkUseRef = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.cboCompany = new System.Windows.Forms.ComboBox();
            this.cboSite = new System.Windows.Forms.ComboBox();
            this.cboProject = new System.Windows.Forms.ComboBox();
            this.cboForm = new System.Windows.Forms.ComboBox();
            this.lblReason = new System.Windows.Forms.Label();
            this.lblRefDocNo = new System.Windows.Forms.Label();
            this.cboUserName = new System.Windows.Forms.ComboBox();
            this.lblForm = new System.Windows.Forms.Label();
            this.dvForm = new System.Data.DataView();
            this.btnSchange = new System.Windows.Forms.Button();
            this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.dgBill = new DevExpress.XtraGrid.GridControl();
            this.dgvBill = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.dgvBillDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdDgcStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdDgcRefNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdDgcDocDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdDgcDocNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdDgcCompany = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdDgcSite = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdDgcProject = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdDgcDepartment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdDgcReqBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdDgcForm = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdDgcReason = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdDgcQtyRcv = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdDgcItem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdDgcQtyOutStand = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdDgrDepartment = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.grdDgrUserName = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.grdDgrProject = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.grdDgrSite = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.grdDgrSaveFormat = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.dgDetail = new DevExpress.XtraGrid.GridControl();
            this.dgvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdDglAcCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdDglDocUom = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdDgeAmount = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.grdDglAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdDgeQtyBy = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.grdDglQtyBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdDgeUnitPrice = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.grdDgeDescription = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.grdDglDueDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdDgrAccCode = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.dvMain = new System.Data.DataView();
            this.dsInventoryR = new dsInventoryR();
            this.dvSaveRefDoc = new System.Data.DataView();
            this.dvUOM = new System.Data.DataView();
            this.grdDgeDueDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.grdDgeRemarks = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.lblForSearchResult = new System.Windows.Forms.Label();
            this.dvDocUOM = new System.Data.DataView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.dvWaitBy = new System.Data.DataView();
            this.chkWait = new System.Windows.Forms.CheckBox();
            this.cboWait = new System.Windows.Forms.ComboBox();
            this.grdDglWait = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdDgrWaitBy = new RepositoryItemCustomGridLookUpEdit();
            this.grvWaitBy = new CustomGridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdDgrCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.dvLookUP = new System.Data.DataView();
            this.dvDetailEdit = new System.Data.DataView();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.dgReference = new DevExpress.XtraGrid.GridControl();
            this.dataView1 = new System.Data.DataView();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.picAttach = new System.Windows.Forms.PictureBox();
            this.lblAttach = new System.Windows.Forms.Label();
            this.cboAttach = new System.Windows.Forms.ComboBox();
            this.grdDglTempCol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdDglColPO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblCategory = new System.Windows.Forms.Label();
            this.lblCriteria = new System.Windows.Forms.Label();
            this.lblDetails = new System.Windows.Forms.Label();
            this.lblExtra1 = new System.Windows.Forms.Label();
            this.lblExtra2 = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblLocation = new System.Windows.Forms.Label();
            this.lblNote = new System.Windows.Forms.Label();
            this.lblProject = new System.Windows.Forms.Label();
            this.lblReference = new System.Windows.Forms.Label();
            this.lblRemark1 = new System.Windows.Forms.Label();
            this.lblRemark2 = new System.Windows.Forms.Label();
            this.lblRequestNo = new System.Windows.Forms.Label();
            this.lblRequester = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblValue = new System.Windows.Forms.Label();
            this.tec = new System.Windows.Forms.Label();
            this.ted = new System.Windows.Forms.Label();
            this.cboExtra1 = new System.Windows.Forms.ComboBox();
            this.cboExtra2 = new System.Windows.Forms.ComboBox();
            this.cboRequestNo = new System.Windows.Forms.ComboBox();
            this.lookupCategory = new System.Windows.Forms.ComboBox();
            this.lookupLocation = new System.Windows.Forms.ComboBox();
            this.teg = new System.Windows.Forms.ComboBox();
            this.tbu = new System.Windows.Forms.TextBox();
            this.tbv = new System.Windows.Forms.TextBox();
            this.tbw = new System.Windows.Forms.TextBox();
            this.tbx = new System.Windows.Forms.TextBox();
            this.tfx = new System.Windows.Forms.TextBox();
            this.tdx = new System.Windows.Forms.TextBox();
            this.btnApprove = new System.Windows.Forms.Button();
            this.chkGenSerial = new System.Windows.Forms.CheckBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.panelDetail = new System.Windows.Forms.Panel();
            this.tabDetailsList = new DevExpress.XtraTab.XtraTabPage();
            this.GridControl4 = new DevExpress.XtraGrid.GridControl();
            this.gridList = new DevExpress.XtraGrid.GridControl();
            this.gridMain = new RepositoryItemCustomGridLookUpEdit();
            this.GridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridViewApproval = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridViewHistory = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridViewMain = new CustomGridView();
            this.gridViewSearch = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colApprovalCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colApprovalCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colApprovalExtra = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colApprovalExtra1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colApprovalLocation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colApprovalName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colApprovalNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colApprovalProject = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colApprovalQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colApprovalReference = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colApprovalRemark1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colApprovalRemark2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colApprovalRemarks = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colApprovalRequester = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colApprovalUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExtra1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHistoryCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHistoryName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHistoryValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colListCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colListFlag1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colListFlag2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colListLocation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colListNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colListProject = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colListReference = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colListRemark1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colListRemark2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colListRequester = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPriority = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReference = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemarks = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSearchCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSearchDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSearchQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSearchReference = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSearchRemarks = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSearchUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSequence = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tdm = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repApprovalCategory = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repApprovalLocation = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repApprovalProject = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repApprovalRequester = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repApprovalUnit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repCategory = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repLocation = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repPriority = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repProject = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repRequester = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repStatus = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repUnit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.tblSerialQDetail = new System.Data.DataView();
            this.listView = new System.Data.DataView();
            this.dvReport = new System.Data.DataView();
            this.dvRequisitionR = new System.Data.DataView();
            this.tdt = new System.Data.DataView();
            this.tdu = new System.Data.DataView();
            this.dvRequisitionDetailR = new System.Data.DataView();
            this.dvInventory = new System.Data.DataView();
            this.dvItemLookup = new System.Data.DataView();
            this.dvReference = new System.Data.DataView();
            this.listSource = new System.Windows.Forms.BindingSource();

            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            //
            // data views
            //
            this.dvLookUP.Table = this.dsInventory.PurchaseReq;
            this.dvDetailEdit.Table = this.dsInventory.PurchaseReqDetail;
            this.listView.Table = this.dsInventory.PurchaseReq;
            this.listSource.DataSource = this.listView;
            this.listSource.CurrentChanged += new System.EventHandler(this.purchaseReqBindingSource_CurrentChanged);
            this.tblSerialQDetail.Table = this.dsInventory.InventorySerialQDetail;
            this.dvInventory.Table = this.dsInventory.Inventory;
            this.dvItemLookup.Table = this.dsInventory.Inventory;
            this.dvRequisitionR.Table = this.dsInventory.RequisitionR;
            this.dvRequisitionDetailR.Table = this.dsInventory.RequisitionDetailR;
            this.dvReference.Table = this.dsInventoryR.PurchaseReqDetail1;
            //
            // tabControl1: the entry page and the search page
            //
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tbController_SelectedIndexChanged);
            this.tabPage1.Controls.Add(this.splitContainerControl1);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Name = "tabPage1";
            this.tabPage2.Controls.Add(this.xtraTabControl1);
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Name = "tabPage2";
            //
            // panel1: the requisition's header
            //
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Height = 150;
            this.panel1.Name = "panel1";
            this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lblTitle, this.lblRequestNo, this.cboRequestNo, this.lblJVNo, this.dtpDate, this.lblStatus, this.dateTimePicker1,
                this.lblDepartment, this.cboDepartment, this.lblRequester, this.cboUserName, this.lblUserName, this.lblProject, this.cboProject,
                this.lblLocation, this.lookupLocation, this.cboSite, this.cboCompany, this.lblCategory, this.lookupCategory,
                this.lblReference, this.lblRefDocNo, this.chkUseRef, this.lblExtra1, this.cboExtra1, this.lblExtra2, this.cboExtra2,
                this.lblRemark1, this.tbu, this.lblRemark2, this.tbv, this.lblNote, this.tbw, this.lblReason, this.tbx, this.tfx, this.teg,
                this.chkGenSerial, this.chkWait, this.cboWait, this.lblForm, this.cboForm, this.lblAttach, this.cboAttach, this.picAttach,
                this.Label12, this.tdx, this.tec, this.ted, this.panelButtons });
            this.lblTitle.Location = new System.Drawing.Point(8, 4);
            this.lblRequestNo.Location = new System.Drawing.Point(8, 30);
            this.cboRequestNo.Location = new System.Drawing.Point(110, 27);
            this.cboRequestNo.Size = new System.Drawing.Size(140, 21);
            this.cboRequestNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textVchNo_KeyPress);
            this.cboRequestNo.Validating += new System.ComponentModel.CancelEventHandler(this.textVchNo_Validating);
            this.cboRequestNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textVchNo_KeyDown);
            this.cboRequestNo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textVchNo_KeyUp);
            this.cboRequestNo.Leave += new System.EventHandler(this.textVchNo_Leave);
            this.cboRequestNo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textVchNo_MouseDown);
            this.cboRequestNo.Click += new System.EventHandler(this.textVchNo_Click);
            this.lblJVNo.Location = new System.Drawing.Point(260, 30);
            this.dtpDate.Location = new System.Drawing.Point(330, 27);
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDate.Size = new System.Drawing.Size(100, 21);
            this.lblStatus.Location = new System.Drawing.Point(440, 30);
            this.dateTimePicker1.Location = new System.Drawing.Point(540, 27);
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Size = new System.Drawing.Size(100, 21);
            this.lblDepartment.Location = new System.Drawing.Point(8, 56);
            this.cboDepartment.Location = new System.Drawing.Point(110, 53);
            this.lblRequester.Location = new System.Drawing.Point(260, 56);
            this.cboUserName.Location = new System.Drawing.Point(330, 53);
            this.cboUserName.DisplayMember = "Description";
            this.cboUserName.ValueMember = "Code";
            this.lblUserName.Location = new System.Drawing.Point(440, 56);
            this.lblProject.Location = new System.Drawing.Point(8, 82);
            this.cboProject.Location = new System.Drawing.Point(110, 79);
            this.cboProject.DisplayMember = "Description";
            this.cboProject.ValueMember = "Code";
            this.lblLocation.Location = new System.Drawing.Point(260, 82);
            this.lookupLocation.Location = new System.Drawing.Point(330, 79);
            this.lookupLocation.DisplayMember = "Description";
            this.lookupLocation.ValueMember = "Code";
            this.cboSite.Location = new System.Drawing.Point(540, 79);
            this.cboCompany.Location = new System.Drawing.Point(660, 79);
            this.lblCategory.Location = new System.Drawing.Point(8, 108);
            this.lookupCategory.Location = new System.Drawing.Point(110, 105);
            this.lookupCategory.DisplayMember = "Description";
            this.lookupCategory.ValueMember = "Code";
            this.lblReference.Location = new System.Drawing.Point(260, 108);
            this.lblRefDocNo.Location = new System.Drawing.Point(330, 108);
            this.chkUseRef.Location = new System.Drawing.Point(440, 105);
            this.lblExtra1.Location = new System.Drawing.Point(660, 4);
            this.cboExtra1.Location = new System.Drawing.Point(740, 1);
            this.lblExtra2.Location = new System.Drawing.Point(660, 30);
            this.cboExtra2.Location = new System.Drawing.Point(740, 27);
            this.lblRemark1.Location = new System.Drawing.Point(660, 56);
            this.tbu.Location = new System.Drawing.Point(740, 53);
            this.lblRemark2.Location = new System.Drawing.Point(660, 108);
            this.tbv.Location = new System.Drawing.Point(740, 105);
            this.lblNote.Location = new System.Drawing.Point(8, 130);
            this.tbw.Location = new System.Drawing.Point(110, 127);
            this.tbw.Size = new System.Drawing.Size(320, 21);
            this.lblReason.Location = new System.Drawing.Point(440, 130);
            this.tbx.Location = new System.Drawing.Point(540, 127);
            this.tfx.Location = new System.Drawing.Point(660, 127);
            this.teg.Location = new System.Drawing.Point(880, 1);
            this.teg.Validating += new System.ComponentModel.CancelEventHandler(this.goOnComboValidating);
            this.teg.Leave += new System.EventHandler(this.goOnComboLeave);
            this.chkGenSerial.Location = new System.Drawing.Point(880, 27);
            this.chkGenSerial.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.checkBox1_KeyPress);
            this.chkGenSerial.MouseDown += new System.Windows.Forms.MouseEventHandler(this.checkBox1_MouseDown);
            this.chkGenSerial.Leave += new System.EventHandler(this.checkBox1_Leave);
            this.chkGenSerial.LostFocus += new System.EventHandler(this.checkBox_LostFocus);
            this.chkGenSerial.GotFocus += new System.EventHandler(this.checkBox_GotFocus);
            this.chkWait.Location = new System.Drawing.Point(880, 53);
            this.cboWait.Location = new System.Drawing.Point(900, 53);
            this.lblForm.Location = new System.Drawing.Point(880, 82);
            this.cboForm.Location = new System.Drawing.Point(940, 79);
            this.cboForm.DisplayMember = "Description";
            this.cboForm.ValueMember = "Code";
            this.cboForm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboForm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ReadOnlyCombo_KeyPress);
            this.lblAttach.Location = new System.Drawing.Point(880, 108);
            this.cboAttach.Location = new System.Drawing.Point(940, 105);
            this.picAttach.Location = new System.Drawing.Point(1060, 105);
            this.picAttach.Size = new System.Drawing.Size(20, 20);
            this.picAttach.Visible = false;
            this.Label12.Location = new System.Drawing.Point(880, 130);
            this.tdx.Location = new System.Drawing.Point(940, 127);
            this.tec.Location = new System.Drawing.Point(1060, 4);
            this.ted.Location = new System.Drawing.Point(1060, 30);
            this.panelButtons.Location = new System.Drawing.Point(1060, 53);
            this.panelButtons.Size = new System.Drawing.Size(100, 40);
            this.panelButtons.Controls.Add(this.btnApprove);
            this.btnApprove.Location = new System.Drawing.Point(2, 2);
            this.btnApprove.Size = new System.Drawing.Size(90, 24);
            //
            // splitContainerControl1: the lines above, the serial rows below
            //
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.panelDetail);
            this.splitContainerControl1.Panel2.Controls.Add(this.GridControl4);
            this.panelDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDetail.Controls.Add(this.dgDetail);
            this.dgDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgDetail.DataSource = this.dvDetailEdit;
            this.dgDetail.MainView = this.dgvDetail;
            this.dgDetail.Name = "dgDetail";
            this.dgDetail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.grdDgeAmount, this.grdDgeQtyBy, this.grdDgeUnitPrice, this.grdDgeDescription, this.grdDgrAccCode, this.grdDgeDueDate,
                this.grdDgeRemarks, this.grdDgrWaitBy, this.grdDgrCheckEdit, this.repCategory, this.repLocation, this.repPriority,
                this.repProject, this.repRequester, this.repStatus, this.repUnit, this.gridMain });
            this.dgDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.dgvDetail });
            this.dgvDetail.GridControl = this.dgDetail;
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.colSequence, this.colCode, this.colDescription, this.colUnit, this.colQuantity, this.tdm,
                this.grdDglQtyBy, this.grdDglAmount, this.grdDglDueDate, this.colStatus, this.colPriority, this.colReference, this.colExtra1,
                this.colRemarks, this.grdDglAcCode, this.grdDglDocUom, this.grdDglWait, this.grdDglTempCol, this.grdDglColPO });
            this.dgvDetail.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.goOnCustomDrawCell);
            this.tdm.Name = "tdm";
            this.colCode.Name = "colCode";
            this.colQuantity.Name = "colQuantity";
            this.colUnit.Name = "colUnit";
            this.colUnit.ColumnEdit = this.repUnit;
            this.colStatus.ColumnEdit = this.repStatus;
            this.colPriority.ColumnEdit = this.repPriority;
            this.grdDglQtyBy.ColumnEdit = this.grdDgeQtyBy;
            this.grdDglAmount.ColumnEdit = this.grdDgeAmount;
            this.grdDglDueDate.ColumnEdit = this.grdDgeDueDate;
            this.colRemarks.ColumnEdit = this.grdDgeRemarks;
            this.grdDglAcCode.ColumnEdit = this.grdDgrAccCode;
            this.grdDglWait.ColumnEdit = this.grdDgrWaitBy;
            this.grdDgrWaitBy.View = this.grvWaitBy;
            this.grvWaitBy.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn1, this.gridColumn2, this.gridColumn3, this.gridColumn4 });
            // The lines' item lookup on the code column.
            this.colCode.ColumnEdit = this.gridMain;
            this.gridMain.DataSource = this.dvItemLookup;
            this.gridMain.DisplayMember = "ProductNum";
            this.gridMain.ValueMember = "ProductNum";
            this.gridMain.View = this.gridViewMain;
            this.gridMain.ProcessNewValue += new DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler(this.goOnItemLookUpProcessNewValue);
            this.gridMain.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.goOnItemLookUpQueryPopUp);
            this.gridMain.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.goOnItemLookUpCloseUp);
            this.gridMain.Popup += new System.EventHandler(this.goOnItemLookUpClick);
            this.gridMain.EditValueChanged += new System.EventHandler(this.goOnItemLookUpLeave);
            this.gridMain.DoubleClick += new System.EventHandler(this.goIgnoreEvent);
            this.gridMain.Enter += new System.EventHandler(this.goOnItemLookUpChanged);
            this.gridMain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.goOnItemLookUpKeyPress);
            this.gridMain.Validating += new System.ComponentModel.CancelEventHandler(this.goOnItemLookUpValidating);
            this.gridViewMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colHistoryCode, this.colHistoryName, this.colHistoryValue });
            this.GridControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridControl4.DataSource = this.tblSerialQDetail;
            this.GridControl4.MainView = this.GridView4;
            this.GridControl4.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.GridView4 });
            this.GridView4.GridControl = this.GridControl4;
            this.GridView4.Name = "GridView4";
            //
            // panel2: the search page's period
            //
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Height = 60;
            this.panel2.Name = "panel2";
            this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lblCriteria, this.lblFrom, this.dtpStartDate, this.lblTo, this.dtpEndDate, this.lblStartDate, this.lblEndDate,
                this.btnSchange, this.lblValue, this.txtSearch, this.lblForSearchResult, this.radioButton1, this.lblDetails });
            this.lblCriteria.Location = new System.Drawing.Point(8, 8);
            this.lblFrom.Location = new System.Drawing.Point(8, 34);
            this.dtpStartDate.Location = new System.Drawing.Point(60, 31);
            this.dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStartDate.Size = new System.Drawing.Size(100, 21);
            this.lblTo.Location = new System.Drawing.Point(170, 34);
            this.dtpEndDate.Location = new System.Drawing.Point(210, 31);
            this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEndDate.Size = new System.Drawing.Size(100, 21);
            this.lblStartDate.Location = new System.Drawing.Point(320, 8);
            this.lblEndDate.Location = new System.Drawing.Point(420, 8);
            this.btnSchange.Location = new System.Drawing.Point(320, 30);
            this.btnSchange.Size = new System.Drawing.Size(80, 24);
            this.btnSchange.Click += new System.EventHandler(this.Reload_Click);
            this.lblValue.Location = new System.Drawing.Point(420, 34);
            this.txtSearch.Location = new System.Drawing.Point(500, 31);
            this.lblForSearchResult.Location = new System.Drawing.Point(620, 34);
            this.radioButton1.Location = new System.Drawing.Point(740, 31);
            this.lblDetails.Location = new System.Drawing.Point(860, 34);
            //
            // xtraTabControl1: the requisitions found and their lines
            //
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.xtraTabPage1, this.xtraTabPage2, this.tabDetailsList });
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.goOnPageChanged);
            this.xtraTabPage1.Controls.Add(this.dgBill);
            this.xtraTabPage2.Controls.Add(this.dgReference);
            this.tabDetailsList.Controls.Add(this.gridList);
            this.dgBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgBill.DataSource = this.dvRequisitionR;
            this.dgBill.MainView = this.dgvBill;
            this.dgBill.Name = "dgBill";
            this.dgBill.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.grdDgrDepartment, this.grdDgrUserName, this.grdDgrProject, this.grdDgrSite, this.grdDgrSaveFormat });
            this.dgBill.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.dgvBill, this.dgvBillDetail });
            this.dgvBill.GridControl = this.dgBill;
            this.dgvBill.Name = "dgvBill";
            this.dgvBill.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.grdDgcStatus, this.grdDgcRefNo, this.grdDgcDocDate, this.grdDgcDocNo, this.grdDgcCompany, this.grdDgcSite, this.grdDgcProject,
                this.grdDgcDepartment, this.grdDgcReqBy, this.grdDgcForm, this.grdDgcReason });
            this.dgvBill.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.dgvPurchaseReqRSearch_PopupMenuShowing);
            this.grdDgcDepartment.ColumnEdit = this.grdDgrDepartment;
            this.grdDgcReqBy.ColumnEdit = this.grdDgrUserName;
            this.grdDgcProject.ColumnEdit = this.grdDgrProject;
            this.grdDgcSite.ColumnEdit = this.grdDgrSite;
            this.grdDgcForm.ColumnEdit = this.grdDgrSaveFormat;
            this.dgvBillDetail.GridControl = this.dgBill;
            this.dgvBillDetail.Name = "dgvBillDetail";
            this.dgvBillDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.grdDgcItem, this.grdDgcQtyRcv, this.grdDgcQtyOutStand });
            this.dgReference.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgReference.DataSource = this.dvReference;
            this.dgReference.MainView = this.gridView1;
            this.dgReference.Name = "dgReference";
            this.dgReference.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.repositoryItemLookUpEdit1, this.repositoryItemLookUpEdit2, this.repositoryItemLookUpEdit3, this.repositoryItemLookUpEdit4,
                this.repositoryItemLookUpEdit5, this.repositoryItemLookUpEdit6, this.repositoryItemLookUpEdit7 });
            this.dgReference.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            this.gridView1.GridControl = this.dgReference;
            this.gridView1.Name = "gridView1";
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.gridColumn5, this.gridColumn6, this.gridColumn7, this.gridColumn8, this.gridColumn9, this.gridColumn10, this.gridColumn11,
                this.gridColumn12, this.gridColumn13, this.gridColumn14, this.gridColumn15, this.gridColumn16, this.gridColumn17, this.gridColumn18,
                this.gridColumn19, this.gridColumn20, this.gridColumn21, this.gridColumn22 });
            this.gridColumn5.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.gridColumn6.ColumnEdit = this.repositoryItemLookUpEdit2;
            this.gridColumn14.ColumnEdit = this.repositoryItemLookUpEdit3;
            this.gridColumn15.ColumnEdit = this.repositoryItemLookUpEdit4;
            this.gridColumn16.ColumnEdit = this.repositoryItemLookUpEdit5;
            this.gridColumn17.ColumnEdit = this.repositoryItemLookUpEdit6;
            this.gridColumn18.ColumnEdit = this.repositoryItemLookUpEdit7;
            this.gridList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridList.MainView = this.gridViewSearch;
            this.gridList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewSearch, this.gridViewHistory, this.gridViewApproval });
            this.gridViewSearch.GridControl = this.gridList;
            this.gridViewSearch.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.colListReference, this.colListCategory, this.colListRequester, this.colListLocation, this.colListProject, this.colListRemark1,
                this.colListRemark2, this.colListNote, this.colListFlag1, this.colListFlag2 });
            this.gridViewHistory.GridControl = this.gridList;
            this.gridViewHistory.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colSearchCode, this.colSearchDescription, this.colSearchUnit, this.colSearchQuantity, this.colSearchReference, this.colSearchRemarks });
            this.gridViewApproval.GridControl = this.gridList;
            this.gridViewApproval.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.colApprovalCode, this.colApprovalName, this.colApprovalQuantity, this.colApprovalUnit, this.colApprovalRemarks,
                this.colApprovalRemark1, this.colApprovalRemark2, this.colApprovalReference, this.colApprovalLocation, this.colApprovalProject,
                this.colApprovalCategory, this.colApprovalRequester, this.colApprovalNote, this.colApprovalExtra, this.colApprovalExtra1 });
            this.colApprovalUnit.ColumnEdit = this.repApprovalUnit;
            this.colApprovalLocation.ColumnEdit = this.repApprovalLocation;
            this.colApprovalProject.ColumnEdit = this.repApprovalProject;
            this.colApprovalCategory.ColumnEdit = this.repApprovalCategory;
            this.colApprovalRequester.ColumnEdit = this.repApprovalRequester;
            this.colListCategory.ColumnEdit = this.repCategory;
            this.colListLocation.ColumnEdit = this.repLocation;
            this.colListProject.ColumnEdit = this.repProject;
            this.colListRequester.ColumnEdit = this.repRequester;
            //
            // contextMenuStrip1: the last and the missing numbers
            //
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripMenuItem1, this.toolStripMenuItem2 });
            this.toolStripMenuItem1.Click += new System.EventHandler(this.LastNumberMenu_Click);
            this.toolStripMenuItem2.Click += new System.EventHandler(this.MissingNumberMenu_Click);
            this.cboRequestNo.ContextMenuStrip = this.contextMenuStrip1;
            //
            // FrmPurchaseReq
            //
            this.ClientSize = new System.Drawing.Size(1100, 640);
            this.Controls.Add(this.tabControl1);
            this.Name = "FrmPurchaseReq";
            this.Load += new System.EventHandler(this.FrmPurchaseReq_Load);
            this.Activated += new System.EventHandler(this.FrmPurchaseReq_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.REPORTINVENTORY_Closing);
            this.BackColorChanged += new System.EventHandler(this.ToolStripButton_Click);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
