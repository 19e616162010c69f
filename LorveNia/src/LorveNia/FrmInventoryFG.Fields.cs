/*
 * Declares, as private members of the partial class FrmInventoryFG, the form's grids, columns,
 * repository editors, panels, data views and WinForms inputs. Most are plain fields. Ten are
 * properties whose get and set pass straight through to another member, so reading or writing
 * either name touches one object. FrmInventoryFG.Join.cs then adds more names over many of these
 * fields, so retyping or renaming one means following every alias that forwards to it.
 */
namespace LorveNia
{
    // Fields for the controls and components that InitializeComponent (FrmInventoryFG.Components.cs) creates.
    // Those the constructor and ProcessCmdKey (FrmInventoryFG.cs) use under their declared names store there.
    public partial class FrmInventoryFG
    {
        private DevExpress.XtraGrid.Views.Grid.GridView gv;
        private DevExpress.XtraGrid.Columns.GridColumn colInventoryFGNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colInventoryFGDate;
        private DevExpress.XtraGrid.Columns.GridColumn colInventoryFGDocNo;
        private DevExpress.XtraGrid.Columns.GridColumn colInventoryFGStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colArchived;
        private DevExpress.XtraGrid.Columns.GridColumn colWarehouseID;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rleWarehouse;
        private DevExpress.XtraGrid.Columns.GridColumn colHasSerial;
        private DevExpress.XtraGrid.Columns.GridColumn colInventoryFGID;
        private DevExpress.XtraGrid.Columns.GridColumn colNotes;
        private DevExpress.XtraGrid.GridControl dtgList;
        private DevExpress.XtraGrid.Columns.GridColumn colInventoryFGDetailID;
        private DevExpress.XtraGrid.Columns.GridColumn colAccountID;
        /// <summary>
        /// colCheckNo has no storage of its own: assigning it replaces colStkDesc, and the reverse.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colCheckNo { get => colStkDesc; set => colStkDesc = value; }
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lkeAccountID;
        private DevExpress.XtraGrid.Columns.GridColumn colDepositID;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lkeExpenseAccount;
        /// <summary>
        /// colDebit reads and writes CurRemaining, so it and that member are always the same column
        /// object.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colDebit { get => CurRemaining; set => CurRemaining = value; }
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lkeIncomeAccount;
        /// <summary>
        /// colCredit forwards to StkUnit in the same way.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colCredit { get => StkUnit; set => StkUnit = value; }
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lkeLocation;
        private DevExpress.XtraGrid.Columns.GridColumn colClearedOff;
        /// <summary>
        /// dvInventoryFGDetail is dvW, which Join.cs also exposes as xei, dvDetail and showdata.
        /// All five names yield one DataView, and setting it through any of them changes what the
        /// others return.
        /// </summary>
        private System.Data.DataView dvInventoryFGDetail { get => dvW; set => dvW = value; }
        /// <summary>
        /// hpInventoried forwards to pMyHelpProvider.
        /// </summary>
        private System.Windows.Forms.HelpProvider hpInventoried { get => pMyHelpProvider; set => pMyHelpProvider = value; }
        /// <summary>
        /// tcInventoryFG forwards to tabControl1, and Join.cs's tabMain forwards to tcInventoryFG,
        /// so both chains end at tabControl1. HandleAction makes it visible again when it is
        /// hidden.
        /// </summary>
        private System.Windows.Forms.TabControl tcInventoryFG { get => tabControl1; set => tabControl1 = value; }
        /// <summary>
        /// Join.cs calls this tab page lblTitle, although it is a TabPage, not a label.
        /// </summary>
        private System.Windows.Forms.TabPage tpFGList;
        private AccPanel apFGList;
        private System.Windows.Forms.Panel dview;
        /// <summary>
        /// Join.cs's cboFactor is a getter-only alias of this combo, so setting lkeLocationX is the
        /// only way to change what cboFactor returns.
        /// </summary>
        private System.Windows.Forms.ComboBox lkeLocationX;
        /// <summary>
        /// dvFinishedGoods is also dvHeader and xha in Join.cs.
        /// </summary>
        private System.Data.DataView dvFinishedGoods;
        /// <summary>
        /// cmbFGNumber forwards to cboNoForPrint, and Join.cs's cboInvoiceNo forwards to
        /// cmbFGNumber. Its KeyPress, SelectedIndexChanged and Validating handlers pass on to
        /// Code_KeyPress, Prefix_SelectedIndexChanged and Code_Validating.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbFGNumber { get => cboNoForPrint; set => cboNoForPrint = value; }
        private System.Windows.Forms.Label txtSalesAccountPercentage;
        private System.Windows.Forms.Label lblCheckNo;
        /// <summary>
        /// Join.cs reaches this combo as cboStatus.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbAccountID;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.ComboBox cmbWarehouse;
        /// <summary>
        /// dtpDepositDate is dtpDate in Join.cs. Its DropDown runs txtQuantity_TextChanged and its
        /// KeyDown runs txtQuantity_KeyDown.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpDepositDate;
        private System.Windows.Forms.ComboBox cmbDeferralAccountID;
        /// <summary>
        /// chkCleared is chkPosted. CheckedChanged runs gridInventoryDetail_LostFocus, while Enter,
        /// Leave, KeyPress and MouseDown go to the matching txtQuantity handlers.
        /// </summary>
        private System.Windows.Forms.CheckBox chkCleared;
        private System.Windows.Forms.ComboBox cmbPaymentMethod;
        private System.Windows.Forms.Label txtDepositNumber;
        private System.Windows.Forms.ComboBox cmbIncomeAccount;
        private System.Windows.Forms.Label lblCredit;
        private System.Windows.Forms.Label lblDebit;
        /// <summary>
        /// Join.cs names this grid gridDetail.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gcInventoryFGDetail;
        /// <summary>
        /// Also gridViewDetail. Its CustomDrawCell is passed on to Grid_CustomDrawCell.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gvInventoryFGDetail;
        private DevExpress.XtraGrid.Columns.GridColumn colInventoryFGID1;
        /// <summary>
        /// Each of its events is sent to an ItemLookUp_ handler, except QueryPopUp, which runs
        /// RefreshOnlineInventory before the list opens.
        /// </summary>
        private RepositoryItemCustomGridLookUpEdit rleInventoryFGID;
        /// <summary>
        /// Also reached as xgz.
        /// </summary>
        private System.Data.DataView dvInventoryFG1;
        private DevExpress.XtraGrid.Columns.GridColumn colInventoryFGNumber1;
        private DevExpress.XtraGrid.Columns.GridColumn colInventoryFGDate1;
        /// <summary>
        /// colInventoryFGStatus1 forwards to SumQuantity.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colInventoryFGStatus1 { get => SumQuantity; set => SumQuantity = value; }
        private DevExpress.XtraGrid.Columns.GridColumn colNotes1;
        private DevExpress.XtraGrid.Columns.GridColumn colAccountID1;
        private DevExpress.XtraGrid.Columns.GridColumn colCheckNo1;
        /// <summary>
        /// colDescription1 forwards to colQuantity.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colDescription1 { get => colQuantity; set => colQuantity = value; }
        private DevExpress.XtraGrid.Columns.GridColumn colWarehouseID1;
        private DevExpress.XtraGrid.Columns.GridColumn colArchived1;
        private DevExpress.XtraGrid.Columns.GridColumn colHasSerial1;
        private DevExpress.XtraGrid.Columns.GridColumn colInventoryFGID2;
        private System.Windows.Forms.ComboBox cmbPriceLevel;
        private AccPanel pbSerial;
        private DevExpress.XtraGrid.GridControl gcSerial;
        /// <summary>
        /// dvInventorySerial is also xhg and dvFifo.
        /// </summary>
        private System.Data.DataView dvInventorySerial;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSerial;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialNo;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riSerialNo;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialLocation;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riSerialLocation;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit riSerialDate;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialExpiryDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit riSerialExpiryDate;
        private System.Windows.Forms.Panel pnlSerial;
        private System.Windows.Forms.DateTimePicker dtpSerial1;
        private System.Windows.Forms.Label lblSerial1;
        private System.Windows.Forms.DateTimePicker dtpSerial2;
        private System.Windows.Forms.DateTimePicker dtpSerial3;
        private System.Windows.Forms.Button btnSerialSearch;
        private System.Windows.Forms.ComboBox cmbSerialLocation;
        private System.Windows.Forms.TextBox txtSerialStatus;
        private System.Windows.Forms.Button btnSerialRefresh;
        private System.Windows.Forms.Label lblSerialStatus;
        private System.Windows.Forms.Label lblSerial2;
        private System.Windows.Forms.TextBox txtSerialWorkOrder;
        private System.Windows.Forms.Label lblSerial3;
        private System.Windows.Forms.Label lblSerialWorkOrder;
        /// <summary>
        /// Also xls in Join.cs.
        /// </summary>
        private System.Windows.Forms.Label lblSerial4;
        /// <summary>
        /// Join.cs names this panel mtnPanel.
        /// </summary>
        private AccPanel pbSerialQ;
        private System.Windows.Forms.Panel pnlSerialQ;
        /// <summary>
        /// Also xko.
        /// </summary>
        private System.Windows.Forms.Label label43;
        /// <summary>
        /// Join.cs reads this box as txtQty.
        /// </summary>
        private System.Windows.Forms.TextBox txtSalesAccountFixedAmount;
        /// <summary>
        /// Join.cs reads this box as txtSerial.
        /// </summary>
        private System.Windows.Forms.TextBox txtSerialQDocNo;
        private System.Windows.Forms.Button btnRestock;
        /// <summary>
        /// Its Click runs AddSerial.
        /// </summary>
        private System.Windows.Forms.Button btnPrepare;
        /// <summary>
        /// Also xkt.
        /// </summary>
        private System.Windows.Forms.Label label21;
        /// <summary>
        /// Join.cs reads this box as txtNum.
        /// </summary>
        private System.Windows.Forms.TextBox txtInventoryFGStatus;
        private DevExpress.XtraGrid.GridControl gcSerialQ;
        /// <summary>
        /// dvInventorySerialQ has three more names in Join.cs: xie, ds and dvAttachment. A change
        /// made through any of them is seen by all.
        /// </summary>
        private System.Data.DataView dvInventorySerialQ;
        /// <summary>
        /// Join.cs calls this view GridView1 (capital G), which is a different member from
        /// gridView1.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gvSerialQ;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialQNo;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riSerialQNo;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialQLocation;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialQDocNo;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riSerialQDocNo;
        private AccPanel pbInventorySO;
        private DevExpress.XtraGrid.GridControl dgv;
        /// <summary>
        /// Also dvCost.
        /// </summary>
        private System.Data.DataView dvInventorySO;
        private DevExpress.XtraGrid.Views.Grid.GridView gvw;
        /// <summary>
        /// Also xkd.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn col1;
        private DevExpress.XtraGrid.Columns.GridColumn colInventoryFGDetailID2;
        private DevExpress.XtraGrid.Columns.GridColumn colInventoryFGNumber2;
        /// <summary>
        /// colInventoryFGDate2 forwards to UnitPrice.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colInventoryFGDate2 { get => UnitPrice; set => UnitPrice = value; }
        private System.Windows.Forms.Button btnDetail;
        private System.Windows.Forms.TabPage tpFGIssue;
        private DevExpress.XtraEditors.SplitContainerControl scFGIssue;
        private System.Windows.Forms.DateTimePicker dtpListTo;
        private System.Windows.Forms.DateTimePicker txtProjectDone;
        private System.Windows.Forms.Label lblAccountID;
        private System.Windows.Forms.Label txtDate;
        private System.Data.DataView gv1;
        private System.Data.DataView dvMiscTable1;
        private System.Data.DataView dvMiscTable2;
        /// <summary>
        /// Also xhf.
        /// </summary>
        private System.Data.DataView dvSOReport;
        private System.Data.DataView dvPurchaseDetailRep;
        private System.Data.DataView dvInventoryOrderR;
        private System.Data.DataView dvInventoryOrderDetailR;
        /// <summary>
        /// Join.cs names this picture box xml.
        /// </summary>
        private System.Windows.Forms.PictureBox pb;
    }
}
