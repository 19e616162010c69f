// Fields of FrmPurchaseRTCS that the pieces use.
namespace LorveNia
{
    public partial class FrmPurchaseRTCS
    {
        /// <summary>
        /// adsUnitCode and adsUnitCodeUN are two separate lists, both created empty with the form.
        /// Filling one leaves the other as it was. As ArrayLists they hold untyped entries, so a
        /// step that reads one back has to cast each item to the type that was stored.
        /// </summary>
        private System.Collections.ArrayList adsUnitCode = new System.Collections.ArrayList();
        private System.Collections.ArrayList adsUnitCodeUN = new System.Collections.ArrayList();
        /// <summary>
        /// Created with the form rather than left null, so steps that mark a box in error can call
        /// it without a null check. The one provider serves every control of the form.
        /// </summary>
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
        /// <summary>
        /// currentReport and report (further down) are two distinct XtraReport instances, each
        /// created empty. Work done on one, such as loading a layout or setting a data source, does
        /// not show up in the other.
        /// </summary>
        private DevExpress.XtraReports.UI.XtraReport currentReport = new DevExpress.XtraReports.UI.XtraReport();
        /// <summary>
        /// Each ODBC command from here on is built with the parameterless constructor, so it starts
        /// with no connection, no command text and no parameters. All of these have to be set
        /// before the command can execute. The same object can be reused by setting them again.
        /// </summary>
        private System.Data.Odbc.OdbcCommand cmdInsertLine = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdDeleteLine = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdUpdateLine = new System.Data.Odbc.OdbcCommand();
        /// <summary>
        /// agvt, agvv, agvx and the other agw-, agx- and cmd-named commands are separate objects.
        /// Steps that share one command must clear the parameters an earlier step added, because
        /// Parameters.Add appends to the collection rather than replacing it.
        /// </summary>
        private System.Data.Odbc.OdbcCommand agvt = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand agvv = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand agvx = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdInsertHeader = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdUpdateHeader = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand agwb = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand agwe = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand agwf = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdUpdateTransactionCost = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand agwh = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand agwi = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand agwj = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdReadAccountBalance = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdInsertLedger = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdUpdateAccountBalance = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand agwn = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand agwo = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand agwp = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand agwq = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand agwr = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdInsertBookEntry = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand agwx = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdInsertCsRow = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdUpdateCsRow = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand agxa = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand agxb = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand agxc = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand agxd = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand agxg = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand agxh = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand agxi = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand agxj = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand agxk = new System.Data.Odbc.OdbcCommand();
        /// <summary>
        /// A reader kept in a field outlives the step that opened it. While an OdbcDataReader is
        /// open its connection serves only that reader, so it has to be closed before the same
        /// connection runs another command.
        /// </summary>
        private System.Data.Odbc.OdbcDataReader dataReader;
        /// <summary>
        /// Starts null. A DataRowView stays tied to its row in the view it came from, so values
        /// written through it land in that row of the underlying table.
        /// </summary>
        private System.Data.DataRowView currentPurchase;
        /// <summary>
        /// The GeneralPurpose instance the bill steps go through. CheckNumberBill asks its
        /// CheckExisting whether the reference is on file under kinds 2 and 7, and shows the
        /// refusal through its SendMessageBox. UpdateAssetDocumentNo and
        /// GetUpdateAssetDocumentNoEntry store the last number with its SaveLastNumberDep.
        /// </summary>
        private GeneralPurpose agxx = new GeneralPurpose();
        /// <summary>
        /// general has no object of its own: each read returns agxx, so both names reach the same
        /// GeneralPurpose. function_prime, journalSaver and oGeneralPurpose are each created
        /// separately and are different objects from this one.
        /// </summary>
        private GeneralPurpose general => agxx;
        /// <summary>
        /// agxz is the storage behind isEditing. agya (next) is the storage behind both isAdding
        /// and the read-only pbAddNew, so a write to isAdding changes what pbAddNew returns.
        /// </summary>
        private bool agxz;
        private bool agya;
        /// <summary>
        /// raisedOnce, agyc, agyd and agye have no second name among the wrapper properties below,
        /// so they are read and written under these names alone. Like every bool field here, each
        /// starts false.
        /// </summary>
        private bool raisedOnce;
        private bool agyc;
        private bool agyd;
        private bool agye;
        /// <summary>
        /// agyf is the storage behind handleEvents. Setting either name sets the one value, and
        /// there is no second copy to keep in step.
        /// </summary>
        private bool agyf;
        /// <summary>
        /// PostPurchase reads this right after InsertDetail. If it is false at that point,
        /// SaveInventoryTransactions is skipped and the lines stand without their stock rows. The
        /// field starts false, so it has to be true when PostPurchase checks it for the stock rows
        /// of a save-as document to be written.
        /// </summary>
        private bool saveSucceeded;
        /// <summary>
        /// agyh, agyi, agyj, agyk, agyl and agym are the storage of isIdle, trackChanges,
        /// headerChanged, detailChanged, serialChanged and costChanged, in that order. A write
        /// under either name of a pair is seen under the other.
        /// </summary>
        private bool agyh;
        private bool agyi;
        private bool agyj;
        private bool agyk;
        private bool agyl;
        private bool agym;
        // The flags under the other pieces' names: adding, editing, changed, events handled, the header/detail/
        // serial/cost touched, idle.
        private bool isAdding { get { return agya; } set { agya = value; } }
        /// <summary>
        /// Each wrapper is a plain get and set with no check and no side effect. Setting one raises
        /// no event and refreshes nothing on the screen by itself; any reaction has to come from
        /// the step that sets it.
        /// </summary>
        private bool isEditing { get { return agxz; } set { agxz = value; } }
        private bool trackChanges { get { return agyi; } set { agyi = value; } }
        private bool handleEvents { get { return agyf; } set { agyf = value; } }
        private bool headerChanged { get { return agyj; } set { agyj = value; } }
        private bool detailChanged { get { return agyk; } set { agyk = value; } }
        private bool serialChanged { get { return agyl; } set { agyl = value; } }
        private bool costChanged { get { return agym; } set { agym = value; } }
        private bool isIdle { get { return agyh; } set { agyh = value; } }
        /// <summary>
        /// agyn, agyo, agyp and isPrint have no wrapper and no initial value, so each starts false
        /// until a step sets it.
        /// </summary>
        private bool agyn;
        private bool agyo;
        private bool agyp;
        private bool isPrint;
        /// <summary>
        /// agys and agyt have no storage: each read returns the current gnHeight or gnWidth.
        /// controlPositionList, controlSizeList, savedHeight and savedWidth do the same, so none of
        /// these six can be assigned. A value read into a local does not follow later changes to
        /// gnHeight or gnWidth.
        /// </summary>
        private int agys => gnHeight;
        private int agyt => gnWidth;
        /// <summary>
        /// agyu, agyv, deleteChoice, agyz and agza start at zero and are tied to no other member.
        /// </summary>
        private int agyu;
        private int agyv;
        /// <summary>
        /// The serial grid's current row is not stored. Each read asks the form's BindingContext
        /// for the manager of dvInventorySerial. dvSerial and deleteToolStripMenuItem1 return that
        /// same view object, and BindingContext keys its managers by the object. So all three names
        /// share one position, which moves when the bound serial grid moves.
        /// </summary>
        private int serialPosition => this.BindingContext[this.dvInventorySerial].Position;
        private int deleteChoice;
        private int agyz;
        private int agza;
        /// <summary>
        /// Nine double fields, agzb to agzj, that start at 0.0. A value stored in one stays there
        /// from one use to the next unless a step resets it.
        /// </summary>
        private double agzb;
        private double agzc;
        private double agzd;
        private double agze;
        private double agzf;
        private double agzg;
        private double agzh;
        private double agzi;
        private double agzj;
        /// <summary>
        /// Holds the voucher of a bill already on file. ReadPOBill fills it from a column of the
        /// dvPurchase row at the current binding position, trimmed of surrounding spaces, with the
        /// column name coming from StringTable.Get. If that read throws, the assignment does not
        /// happen, so agzk keeps its earlier value while RollbackWithMessage gets the exception's
        /// message. It is null until first set.
        /// </summary>
        private string agzk;
        /// <summary>
        /// agzl to ahaa start null, not empty. A test by string.IsNullOrEmpty treats both alike,
        /// but a direct comparison with an empty string does not.
        /// </summary>
        private string agzl;
        private string agzm;
        private string agzn;
        private string agzy;
        private string agzz;
        private string ahaa;
        /// <summary>
        /// The storage behind dialogResult. A DialogResult field starts as DialogResult.None, the
        /// enum's zero value, until a dialog's answer is stored.
        /// </summary>
        private System.Windows.Forms.DialogResult ahac;
        /// <summary>
        /// The lists from ahad to ahba, unitChoices included, are created empty and are separate
        /// objects. None of them is another name for the unit lists above.
        /// </summary>
        private System.Collections.ArrayList ahad = new System.Collections.ArrayList();
        private System.Collections.ArrayList ahae = new System.Collections.ArrayList();
        private System.Collections.ArrayList ahaj = new System.Collections.ArrayList();
        private System.Collections.ArrayList ahao = new System.Collections.ArrayList();
        private System.Collections.ArrayList unitChoices = new System.Collections.ArrayList();
        private System.Collections.ArrayList ahat = new System.Collections.ArrayList();
        private System.Collections.ArrayList ahav = new System.Collections.ArrayList();
        private System.Collections.ArrayList ahaz = new System.Collections.ArrayList();
        private System.Collections.ArrayList ahba = new System.Collections.ArrayList();
        /// <summary>The screen's tabs (the designer's tabControl).</summary>
        private System.Windows.Forms.TabControl ahbc => tabControl;
        /// <summary>The designer's dsInventoryData, under the name the pieces use (dsPurchase).</summary>
        private dsInventory dsPurchase => dsInventoryData;
        /// <summary>The tax-on-total box that a new return takes from FrmMain.pbTaxOnTotal and the totals read.</summary>
        private System.Windows.Forms.CheckBox ahbw => chkFlag2;
        // The amount boxes FormatAmountBoxes formats.
        private System.Windows.Forms.TextBox ahby => txtInfo01;
        /// <summary>
        /// ahby and ahcb are txtInfo01 and txtInfo04. txtInfo02, txtInfo03 and txtInfo05 have no
        /// short name, so they are reached under their own names.
        /// </summary>
        private System.Windows.Forms.TextBox ahcb => txtInfo04;
        // The vendor step's boxes; the handlers the designer wires on them read them under these names.
        private System.Windows.Forms.TextBox ahcd => txtInfo06;
        /// <summary>
        /// ahcd and ahce are txtInfo06 and txtInfo07, and ahco and ahcp are txtPayment1 and
        /// txtPayment2. Reading or writing Text through either name reaches the one box.
        /// </summary>
        private System.Windows.Forms.TextBox ahce => txtInfo07;
        private System.Windows.Forms.TextBox ahco => txtPayment1;
        private System.Windows.Forms.TextBox ahcp => txtPayment2;
        // The header's dates, which the save writes; the period check and the due-date step read ahdi.
        private System.Windows.Forms.DateTimePicker ahdi => dtpDueDate;
        /// <summary>
        /// ahdj is dtpDate, which dateDue and dtpPostDate also return. ahdi above is dtpDueDate,
        /// which dateTransaction and dtpPurchaseDate also return. dateDue is therefore the dtpDate
        /// box, not the due-date box; go by the control each name returns, not by the name.
        /// </summary>
        private System.Windows.Forms.DateTimePicker ahdj => dtpDate;
        /// <summary>The bill flag the save reads (bill number required, the saved bill leaving the list); LoadLabel
        /// captions it as labelControl42.</summary>
        private System.Windows.Forms.CheckBox ahdn => chkVoid;
        /// <summary>
        /// ahdq and cboTax are one combo box, so a choice made under one name is the selection seen
        /// under the other.
        /// </summary>
        private System.Windows.Forms.ComboBox ahdq => cboTax;
        // The rate box GetExchangeRate writes.
        private System.Windows.Forms.TextBox ahdr => txtTaxRate;
        /// <summary>The list the save puts on its first entry when none is chosen.</summary>
        private System.Windows.Forms.ComboBox ahdt => cboInfo08;
        /// <summary>The vendor info button (ToggleVendorInfo) shows one of the two at the vendor's place: the designer's
        /// hidden text box (the document's description, ahdu) or the vendor's address list (ahdw).</summary>
        private System.Windows.Forms.TextBox ahdu => txtHidden;
        private System.Windows.Forms.ListBox ahdw => lstVendorAddress;
        /// <summary>
        /// Created as an empty DataView with no Table. Until a table is set on it, it has no rows,
        /// and a filter or sort set on it has nothing to apply to.
        /// </summary>
        private System.Data.DataView ahec = new System.Data.DataView();
        // The third date, which DocDate_ValueChanged sets from ahdi.
        private System.Windows.Forms.DateTimePicker ahee => dtpReceiveDate;
        // The cost rows of .Ledger's steps, which read the columns f_DefaultCost, f_Account_id, f_ItemNumber and
        // f_Serial.
        private System.Data.DataView aheh = new System.Data.DataView();
        /// <summary>The check box tbRefresh_Click reads (checked, the lines go under the current number): the
        /// designer's chkOption1, checked by design.</summary>
        private System.Windows.Forms.CheckBox aher => chkOption1;
        /// <summary>The header box whose caption joins the document description and which, checked, skips the account
        /// lines: the designer's chkOption2.</summary>
        private System.Windows.Forms.CheckBox ahes => chkOption2;
        // LoadInventoryCs unbinds ahjx and binds it to aheh (above, its own): the cost grid gridCS would lose dvInventoryCS.
        private DevExpress.XtraGrid.GridControl ahjx = new DevExpress.XtraGrid.GridControl();
        // The last- and missing-number dialogs take their titles from the number menu's items that open them
        // (toolStripMenuItem1 -> tbSaveAS, toolStripMenuItem2 -> tbSearch).
        private System.Windows.Forms.ToolStripMenuItem ahky => toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem ahkz => toolStripMenuItem1;
        /// <summary>
        /// ahla, ahlg, ahlh and ahli start as false, null, 0 and 0.0 and have no other name.
        /// </summary>
        private bool ahla;
        private string ahlg;
        private int ahlh;
        private double ahli;
        private bool ahlj;
        /// <summary>
        /// Starts false and has no wrapper property.
        /// </summary>
        private bool bIsChangeDocument;
        private System.Windows.Forms.Button btnCSClose;
        private System.Windows.Forms.Button btnHistoryRefresh;
        // Controls that LoadLabel captions.
        private System.Windows.Forms.Label btnQuit => lblSummaryHeader4;
        private System.Windows.Forms.Button btnReference;
        /// <summary>
        /// A check box, not a button: the same chkFlag2 that ahbw returns. The tax-on-total state
        /// read under one name is the state under the other.
        /// </summary>
        private System.Windows.Forms.CheckBox btnSearchAccuLinx => chkFlag2;
        private System.Windows.Forms.Button btnSerialAction;
        private System.Windows.Forms.Button btnSerialClose;
        private System.Windows.Forms.Button btnTaxRefresh;
        private System.Windows.Forms.Button btnVendorFind;
        private System.Windows.Forms.Button btnVendorInfo;
        /// <summary>
        /// cbExchangeRate and cbZone are the values cbExchangeRateName and cbZoneName pass to
        /// FrmMain.GetAccountName. Both are null until assigned.
        /// </summary>
        private string cbExchangeRate;
        private string cbZone;
        // The names the Load gives the designer's controls.
        private System.Windows.Forms.ComboBox cboAccLinkSales => cboInfo08;
        private System.Windows.Forms.ComboBox cboAddressSelect;
        private System.Windows.Forms.ComboBox cboDetailOption;
        private System.Windows.Forms.ComboBox cboInfo08;
        private System.Windows.Forms.ComboBox cboInfo09;
        private System.Windows.Forms.ComboBox cboInfo10;
        private System.Windows.Forms.ComboBox cboInvRDescription;
        private System.Windows.Forms.ComboBox cboPayment3;
        private System.Windows.Forms.ComboBox cboPayment4;
        /// <summary>
        /// cboPeriod, cboSalesRep and cboSalesVendor are cboAddressSelect, cboPayment4 and
        /// cboDetailOption. The alias names say nothing reliable about the contents, so go by the
        /// control each returns.
        /// </summary>
        private System.Windows.Forms.ComboBox cboPeriod => cboAddressSelect;
        /// <summary>
        /// RefreshPrintPreview reselects the saved number here with FindStringExact. When no entry
        /// matches, FindStringExact returns -1, and setting SelectedIndex to -1 clears the
        /// selection instead of leaving the previous document shown. cboSalesRefNo and
        /// cboTableNumber are this same box.
        /// </summary>
        private System.Windows.Forms.ComboBox cboPurchaseNo;
        private System.Windows.Forms.ComboBox cboSalesRefNo => cboPurchaseNo;
        private System.Windows.Forms.ComboBox cboSalesRep => cboPayment4;
        private System.Windows.Forms.ComboBox cboSalesVendor => cboDetailOption;
        /// <summary>The number list whose text LoadPurchaseDetail reloads (.FieldEvents calls it with the designer's cboPurchaseNo).</summary>
        private System.Windows.Forms.ComboBox cboTableNumber => cboPurchaseNo;
        private System.Windows.Forms.ComboBox cboTax;
        private System.Windows.Forms.CheckBox chkDetailOption;
        /// <summary>
        /// chkDiscountAfterVat, chkPosted, chkSelectAll and chkVatByDocument are created with the
        /// form, unlike the other check boxes here. Reading their Checked state does not find null
        /// from construction on, and each starts unchecked.
        /// </summary>
        private System.Windows.Forms.CheckBox chkDiscountAfterVat = new System.Windows.Forms.CheckBox();
        private System.Windows.Forms.CheckBox chkFlag2;
        private System.Windows.Forms.CheckBox chkHistoryOption;
        private System.Windows.Forms.CheckBox chkOption1;
        /// <summary>
        /// Through ahes this box decides CheckNumberBill. The number counts as on file when
        /// CheckExisting finds it under kind 2, or else under kind 7; the || skips kind 7 once kind
        /// 2 matches. Checked, the check passes only when the number is not on file; unchecked,
        /// only when it is. For example, checked with a number found under kind 7: onFile true
        /// equals Checked, so Existing_Reference_Voucher_No is shown, txtReference gets focus and
        /// false comes back.
        /// </summary>
        private System.Windows.Forms.CheckBox chkOption2;
        private System.Windows.Forms.CheckBox chkPosted = new System.Windows.Forms.CheckBox();
        private System.Windows.Forms.CheckBox chkSelectAll = new System.Windows.Forms.CheckBox();
        private System.Windows.Forms.CheckBox chkTaxOption;
        private System.Windows.Forms.CheckBox chkVatByDocument = new System.Windows.Forms.CheckBox();
        /// <summary>
        /// chkVoid is reached as ahdn and as labelControl42. CheckNumberBill's on-file rule reads
        /// ahes, not this box.
        /// </summary>
        private System.Windows.Forms.CheckBox chkVoid;
        private System.Data.Odbc.OdbcCommand cmdAuxiliary1 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdAuxiliary10 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdAuxiliary11 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdAuxiliary2 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdAuxiliary3 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdAuxiliary4 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdAuxiliary5 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdAuxiliary6 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdAuxiliary7 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdAuxiliary8 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdAuxiliary9 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdDeleteDetail = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdDeleteInvoiceDetail = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdDeletePurchase = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdExpenseItemNumber = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdInsert = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdInsertH = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdInsertInventory = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdInsertInvoiceDetail = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdInsertInvoiceDetailLine = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdInsertInvoiceDetailOrderLine = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdInventory = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdInvoiceDetailAmounts = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdInvoiceDetailByAccount = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdInvoiceDetailById = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdInvoiceDetailTaxStatus = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdInvoiceDetails = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdInvoiceDetailsWithVendor = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdInvoiceList = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdInvoiceMatchReset = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdInvoiceMatchUpdate = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdJournalDetailSave = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdJournalMonth = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdJournalSave = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdMatchPurchaseOrderDetail = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdOpenPurchaseOrderDetails = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdPurchase = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdPurchaseOrderByNo = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdPurchaseOrderList = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdPurchaseOrderStatus = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdReplaceInvoiceDetail = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdSales = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdSelectDetail = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdSelectInvoice = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdSelectPurchaseOrder = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdStockAccountByDescription = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdStockId = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdStockQuantity = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdTaskMilestoneRetention = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdUnmatchPurchaseOrderDetail = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdUpdateInvoice = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdUpdateInvoiceDetail = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdVendorControlAccount = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdVendorControlObject = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdVendorDetails = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdVendorLastTransaction = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdVendorPurchaseOrders = new System.Data.Odbc.OdbcCommand();
        /// <summary>
        /// cnFreight, cnPurchaseRTC and cnTerm are the values behind cnFreightName,
        /// cnPurchaseRTCName and cnTermName. They are null until assigned.
        /// </summary>
        private string cnFreight;
        private string cnPurchaseRTC;
        private string cnTerm;
        /// <summary>
        /// The col-named columns are declared without an initial value and are null until assigned.
        /// The gcm- and gridColumn-named columns further down are created with the form.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colCS1;
        private DevExpress.XtraGrid.Columns.GridColumn colCS2;
        private DevExpress.XtraGrid.Columns.GridColumn colCS3;
        private DevExpress.XtraGrid.Columns.GridColumn colCS4;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail01;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail02;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail03;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail04;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail05;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail06;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail07;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail08;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail09;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail10;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail11;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail12;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail13;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail14;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail2_01;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail2_02;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail2_03;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail2_04;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail2_05;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail2_06;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail2_07;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail2_08;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail2_09;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail2_10;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail2_11;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail2_12;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail2_13;
        private DevExpress.XtraGrid.Columns.GridColumn colHistory01;
        private DevExpress.XtraGrid.Columns.GridColumn colHistory02;
        private DevExpress.XtraGrid.Columns.GridColumn colHistory03;
        private DevExpress.XtraGrid.Columns.GridColumn colHistory04;
        private DevExpress.XtraGrid.Columns.GridColumn colHistory05;
        private DevExpress.XtraGrid.Columns.GridColumn colHistory06;
        private DevExpress.XtraGrid.Columns.GridColumn colHistory07;
        private DevExpress.XtraGrid.Columns.GridColumn colHistory08;
        private DevExpress.XtraGrid.Columns.GridColumn colHistory09;
        private DevExpress.XtraGrid.Columns.GridColumn colHistory10;
        private DevExpress.XtraGrid.Columns.GridColumn colInvR01;
        private DevExpress.XtraGrid.Columns.GridColumn colInvR02;
        private DevExpress.XtraGrid.Columns.GridColumn colInvR03;
        private DevExpress.XtraGrid.Columns.GridColumn colInvR04;
        private DevExpress.XtraGrid.Columns.GridColumn colInvR05;
        private DevExpress.XtraGrid.Columns.GridColumn colInvR06;
        private DevExpress.XtraGrid.Columns.GridColumn colInvR07;
        private DevExpress.XtraGrid.Columns.GridColumn colInvR08;
        private DevExpress.XtraGrid.Columns.GridColumn colInvR09;
        private DevExpress.XtraGrid.Columns.GridColumn colInvR10;
        private DevExpress.XtraGrid.Columns.GridColumn colInvR11;
        private DevExpress.XtraGrid.Columns.GridColumn colInvR12;
        private DevExpress.XtraGrid.Columns.GridColumn colInvR13;
        private DevExpress.XtraGrid.Columns.GridColumn colInvRDetail1;
        private DevExpress.XtraGrid.Columns.GridColumn colInvRDetail2;
        private DevExpress.XtraGrid.Columns.GridColumn colInvRDetail3;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialCost;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialDate1;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialDate2;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialItem;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialNo;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialSelect;
        private DevExpress.XtraGrid.Columns.GridColumn colTax1;
        private DevExpress.XtraGrid.Columns.GridColumn colTax2;
        private DevExpress.XtraGrid.Columns.GridColumn colTax3;
        private DevExpress.XtraGrid.Columns.GridColumn colTax4;
        private DevExpress.XtraGrid.Columns.GridColumn colTax5;
        private DevExpress.XtraGrid.Columns.GridColumn colTax6;
        private DevExpress.XtraGrid.Columns.GridColumn colTax7;
        private DevExpress.XtraGrid.Columns.GridColumn colTaxDetail1;
        private DevExpress.XtraGrid.Columns.GridColumn colTaxDetail2;
        private DevExpress.XtraGrid.Columns.GridColumn colTaxDetail3;
        private DevExpress.XtraGrid.Columns.GridColumn colTaxDetail4;
        private DevExpress.XtraGrid.Columns.GridColumn colTaxDetail5;
        private DevExpress.XtraGrid.Columns.GridColumn colTaxDetail6;
        private DevExpress.XtraGrid.Columns.GridColumn colTaxDetail7;
        private System.Windows.Forms.ContextMenuStrip contextMenuPurchase;
        private int controlPositionList => gnHeight;
        private int controlSizeList => gnWidth;
        // The header's dates, which the load sets.
        private System.Windows.Forms.DateTimePicker dateDue => dtpDate;
        /// <summary>
        /// dateEdit1 and dateEdit3 are dtpTaxTo and dtpTaxFrom; dateEdit2 and dateEdit4 are
        /// dtpHistoryTo and dtpHistoryFrom. The odd numbers are the tax range and the even numbers
        /// the history range, each with To before From.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateEdit1 => dtpTaxTo;
        private System.Windows.Forms.DateTimePicker dateEdit2 => dtpHistoryTo;
        private System.Windows.Forms.DateTimePicker dateEdit3 => dtpTaxFrom;
        private System.Windows.Forms.DateTimePicker dateEdit4 => dtpHistoryFrom;
        /// <summary>
        /// dateShippingDate and ahee are the same dtpReceiveDate. A date set from ahdi under one
        /// name is seen under the other.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateShippingDate => dtpReceiveDate;
        private System.Windows.Forms.DateTimePicker dateTransaction => dtpDueDate;
        // The serial rows, over which the load builds the serial grid's check marks.
        private System.Data.DataView deleteToolStripMenuItem1 => dvInventorySerial;
        private System.Windows.Forms.DialogResult dialogResult { get { return ahac; } set { ahac = value; } }
        /// <summary>
        /// Created with the form and not among the date aliases, so it is a date box apart from
        /// dtpDate, dtpDueDate and dtpReceiveDate.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dptSRTDate = new System.Windows.Forms.DateTimePicker();
        /// <summary>The Load's items, stock, locations and documents: the designer's dsInventoryData, whose dvInventory,
        /// dvInventoryR and dvPurchase show them (as dsCommon is its dsCommonData).</summary>
        private dsInventory ds => dsInventoryData;
        private dsCommon dsCommonData;
        private dsInventory dsInventoryData;
        /// <summary>
        /// dsInventoryRData has no short name, unlike dsInventoryData, which ds and dsPurchase both
        /// return.
        /// </summary>
        private dsInventoryR dsInventoryRData;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.DateTimePicker dtpDueDate;
        private System.Windows.Forms.DateTimePicker dtpHistoryFrom;
        private System.Windows.Forms.DateTimePicker dtpHistoryTo;
        // The record's dates under the names the record load uses.
        private System.Windows.Forms.DateTimePicker dtpPostDate => ahdj;
        /// <summary>
        /// dtpPurchaseDate goes through ahdi to dtpDueDate, and dtpPostDate goes through ahdj to
        /// dtpDate. Each read follows the chain anew, so assigning a different control to
        /// dtpDueDate or dtpDate changes every name in its chain at once.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpPurchaseDate => ahdi;
        private System.Windows.Forms.DateTimePicker dtpReceiveDate;
        private System.Windows.Forms.DateTimePicker dtpTaxFrom;
        private System.Windows.Forms.DateTimePicker dtpTaxTo;
        // The History tab (index 4): its step finds the current vendor in dvVendorSorted, then loads PurchaseDetailR
        // (GetDataByDate), whose view (dvPurchaseDetailR, the history grid's) the status bar counts for that tab.
        private System.Data.DataView dvDepartment => dvVendorSorted;
        private System.Data.DataView dvDepartmentItem => dvPurchaseDetailR;
        /// <summary>
        /// dvHistory is its own empty view, created with the form, and is not dvPurchaseDetailR,
        /// the view the history tab counts. The same holds for dvInventoryUnit, dvSummary and
        /// dvTaxCode below.
        /// </summary>
        private System.Data.DataView dvHistory = new System.Data.DataView();
        private System.Data.DataView dvInventory;
        private System.Data.DataView dvInventoryCS;
        /// <summary>
        /// dvInventoryCs and dvInventoryCS differ only in case. C# keeps them as two members, but
        /// the lower-case one returns the other, so both reach one view. gvInventoryCs and gvCS
        /// pair the same way.
        /// </summary>
        private System.Data.DataView dvInventoryCs => dvInventoryCS;
        private System.Data.DataView dvInventoryR;
        private System.Data.DataView dvInventorySerial;
        private System.Data.DataView dvInventorySerial1;
        private System.Data.DataView dvInventoryUnit = new System.Data.DataView();
        /// <summary>
        /// dvItem returns dvInventory, so a filter or sort set on the item view under either name
        /// applies to both.
        /// </summary>
        private System.Data.DataView dvItem => dvInventory;
        private System.Data.DataView dvMisc1;
        private System.Data.DataView dvMisc2;
        private System.Data.DataView dvPOReport;
        /// <summary>
        /// ReadPOBill reads the row of this view at its BindingContext position, so the bill's
        /// voucher comes from whichever document row is current at that moment. htBillRefTo is
        /// another name for this same view.
        /// </summary>
        private System.Data.DataView dvPurchase;
        /// <summary>
        /// ods returns this view, and piCurrentRow reads the position of its binding manager. Since
        /// the manager is keyed by the view object, the line grid's current row, piCurrentRow and
        /// any position set through ods are one value.
        /// </summary>
        private System.Data.DataView dvPurchaseDetail;
        private System.Data.DataView dvPurchaseDetailLog;
        private System.Data.DataView dvPurchaseDetailR;
        private System.Data.DataView dvReportPurchaseDetailR;
        private System.Data.DataView dvReportPurchaseR;
        private System.Data.DataView dvSerial => dvInventorySerial;
        // Other names for the vendor rows and list.
        private System.Data.DataView dvStore => dvVendor;
        private AccLookUpEdit lueStore => lookUpVendor;
        private System.Data.DataView dvSummary = new System.Data.DataView();
        private System.Data.DataView dvTaxCode = new System.Data.DataView();
        private System.Data.DataView dvTaxDataR;
        private System.Data.DataView dvTaxTable;
        private System.Data.DataView dvVendor;
        private System.Data.DataView dvVendor2;
        private System.Data.DataView dvVendorSorted;
        /// <summary>
        /// Starts at 0.0 and is not bound to txtExchangeRate. A value typed in that box reaches
        /// this field only through code that copies it.
        /// </summary>
        private double exchangeRate;
        private GeneralPurpose function_prime = new GeneralPurpose();
        /// <summary>
        /// The gcm-named columns are created with the form, so they are not null even before they
        /// are added to a view's column collection.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gcmCostSR = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gcmDiscountAmountEvenCountSR = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gcmDiscountAmountSR = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gcmDiscountPercentEvenCountSR = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gcmDiscountPercentSR = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gcmQtySR = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gcmQtyShowSR = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gcmUnit = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gcmUnitEvenCountSR = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gcmVatEvenCountSR = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gcmVatSR = new DevExpress.XtraGrid.Columns.GridColumn();
        // The two line grids, their views and the tab control that holds them, under the word pieces' names.
        private DevExpress.XtraGrid.GridControl gdcItemDetailSR => gridDetail;
        /// <summary>
        /// gdvDetailEvenCountSR is gvDetail2 and gdvItemDetailSR is gvDetail, which
        /// gvPurchaseDetail also returns. The two line grids have separate views, so a column or
        /// layout change on one does not reach the other.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gdvDetailEvenCountSR => gvDetail2;
        private DevExpress.XtraGrid.Views.Grid.GridView gdvItemDetailSR => gvDetail;
        private DevExpress.XtraGrid.GridControl gridCS;
        /// <summary>
        /// A check-mark helper of the same type as the one agxy creates, but a separate field. agxy
        /// caches its own instance in _agxy and does not use this one.
        /// </summary>
        private LorveNia.GridCheckMarksSR gridCheckMarksSelection1;
        /// <summary>
        /// The gridColumn-named columns are each created empty with the form. The numbers in their
        /// names are not consecutive.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn153 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn154 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn155 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn156 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn186 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn187 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn188 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn189 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn190 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn191 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn193 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn194 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn196 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn197 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn198 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn199 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn200 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn201 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn214 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn215 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn216 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn217 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn218 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn234 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn235 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn236 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn237 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn238 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn239 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn240 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn241 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn242 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn243 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn244 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn245 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn246 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn247 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn248 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn249 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn250 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn251 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn252 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn294 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn295 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn296 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn297 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn298 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn305 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn317 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn320 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn322 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn323 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn327 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn329 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn331 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn333 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn335 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn340 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn341 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn345 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn349 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn353 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn355 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn379 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn380 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn381 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn382 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn383 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn384 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn385 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn386 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn387 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn388 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn84 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn87 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.GridControl gridDetail;
        private DevExpress.XtraGrid.GridControl gridDetail2;
        private DevExpress.XtraGrid.GridControl gridHistory;
        private DevExpress.XtraGrid.GridControl gridInventoryR;
        /// <summary>
        /// Created with the form, and a grid apart from gridDetail, the line grid that
        /// gdcItemDetailSR returns.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridPurchaseDetail = new DevExpress.XtraGrid.GridControl();
        private DevExpress.XtraGrid.GridControl gridSerial;
        private DevExpress.XtraGrid.GridControl gridTaxData;
        /// <summary>
        /// gridView10 to gridView33 are separate views created with the form. None of them is the
        /// main view of a grid until a step assigns it.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView10 = new DevExpress.XtraGrid.Views.Grid.GridView();
        private DevExpress.XtraGrid.Views.Grid.GridView gridView12 = new DevExpress.XtraGrid.Views.Grid.GridView();
        private DevExpress.XtraGrid.Views.Grid.GridView gridView15 = new DevExpress.XtraGrid.Views.Grid.GridView();
        private DevExpress.XtraGrid.Views.Grid.GridView gridView21 = new DevExpress.XtraGrid.Views.Grid.GridView();
        private DevExpress.XtraGrid.Views.Grid.GridView gridView22 = new DevExpress.XtraGrid.Views.Grid.GridView();
        private DevExpress.XtraGrid.Views.Grid.GridView gridView33 = new DevExpress.XtraGrid.Views.Grid.GridView();
        /// <summary>
        /// groupControl4 is the WinForms GroupBox grpAddress, not a DevExpress group control.
        /// </summary>
        private System.Windows.Forms.GroupBox groupControl4 => grpAddress;
        private System.Windows.Forms.GroupBox grpAddress;
        private DevExpress.XtraGrid.Views.Grid.GridView gvBrowse = new DevExpress.XtraGrid.Views.Grid.GridView();
        private DevExpress.XtraGrid.Views.Grid.GridView gvBrowseDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
        private DevExpress.XtraGrid.Views.Grid.GridView gvCS;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDeleted = new DevExpress.XtraGrid.Views.Grid.GridView();
        private DevExpress.XtraGrid.Views.Grid.GridView gvDeletedDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
        private DevExpress.XtraGrid.Views.Grid.GridView gvDepartment = new DevExpress.XtraGrid.Views.Grid.GridView();
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail2;
        private DevExpress.XtraGrid.Views.Grid.GridView gvHistory;
        private DevExpress.XtraGrid.Views.Grid.GridView gvInventoryCs => gvCS;
        private DevExpress.XtraGrid.Views.Grid.GridView gvInventoryR;
        private DevExpress.XtraGrid.Views.Grid.GridView gvInventoryRDetail;
        /// <summary>The line grid's view that the delete and layout steps use (the designer's gvDetail on dvPurchaseDetail).</summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gvPurchaseDetail => gvDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSerial;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTaxData;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTaxDetail;
        private System.Windows.Forms.HelpProvider helpProvider;
        /// <summary>
        /// The ht-named lists start empty and are separate objects. htBillRefTo below is not a
        /// list: it returns dvPurchase.
        /// </summary>
        private System.Collections.ArrayList htAdjCode = new System.Collections.ArrayList();
        private System.Collections.ArrayList htAllocation = new System.Collections.ArrayList();
        private System.Collections.ArrayList htAttentionTo = new System.Collections.ArrayList();
        private System.Collections.ArrayList htBatchRef = new System.Collections.ArrayList();
        private System.Collections.ArrayList htBatchRef2 = new System.Collections.ArrayList();
        private System.Data.DataView htBillRefTo => dvPurchase;
        private System.Collections.ArrayList htCurrency = new System.Collections.ArrayList();
        private System.Collections.ArrayList htDepartment = new System.Collections.ArrayList();
        private System.Collections.ArrayList htDepartmentR = new System.Collections.ArrayList();
        private System.Collections.ArrayList htHandleCode = new System.Collections.ArrayList();
        private System.Collections.ArrayList htInspector = new System.Collections.ArrayList();
        private System.Collections.ArrayList htJob = new System.Collections.ArrayList();
        private System.Collections.ArrayList htJobR = new System.Collections.ArrayList();
        private System.Collections.ArrayList htLocation = new System.Collections.ArrayList();
        private System.Collections.ArrayList htLocationFrom = new System.Collections.ArrayList();
        private System.Collections.ArrayList htLocationFromR = new System.Collections.ArrayList();
        private System.Collections.ArrayList htLocationR = new System.Collections.ArrayList();
        private System.Collections.ArrayList htLocationTo = new System.Collections.ArrayList();
        private System.Collections.ArrayList htOtherCode = new System.Collections.ArrayList();
        private System.Collections.ArrayList htSalesRep = new System.Collections.ArrayList();
        private System.Collections.ArrayList htShippingCode = new System.Collections.ArrayList();
        private System.Collections.ArrayList htTransactionData = new System.Collections.ArrayList();
        private System.Collections.ArrayList htTransactionDataIMP = new System.Collections.ArrayList();
        private System.Collections.ArrayList htWorksheetLocation = new System.Collections.ArrayList();
        private GeneralPurpose journalSaver = new GeneralPurpose();
        /// <summary>
        /// The storage behind agxs and toolbarState. It starts at the enum's zero value until the
        /// load sets it.
        /// </summary>
        private LorveNia.LorveNiaEnum.RefreshToolbarText journalStatus;
        /// <summary>
        /// label36 and label37 are lblPayment2 and lblPayment1, and label38 to label44 run from
        /// lblInfo10 down to lblInfo04. label45 to label55 are lblVendor, lblPurchaseNo,
        /// lblDueDate, lblDate, lblReference, lblInfo03, lblInfo02, lblPayment4, lblRemark, lblTax
        /// and lblAddressSelect. lblInfo01, lblPayment3 and lblReceiveDate have no labelNN name.
        /// </summary>
        private System.Windows.Forms.Label label36 => lblPayment2;
        private System.Windows.Forms.Label label37 => lblPayment1;
        private System.Windows.Forms.Label label38 => lblInfo10;
        private System.Windows.Forms.Label label39 => lblInfo09;
        private System.Windows.Forms.Label label40 => lblInfo08;
        private System.Windows.Forms.Label label41 => lblInfo07;
        private System.Windows.Forms.Label label42 => lblInfo06;
        private System.Windows.Forms.Label label43 => lblInfo05;
        private System.Windows.Forms.Label label44 => lblInfo04;
        private System.Windows.Forms.Label label45 => lblVendor;
        private System.Windows.Forms.Label label46 => lblPurchaseNo;
        private System.Windows.Forms.Label label47 => lblDueDate;
        private System.Windows.Forms.Label label48 => lblDate;
        private System.Windows.Forms.Label label49 => lblReference;
        private System.Windows.Forms.Label label50 => lblInfo03;
        private System.Windows.Forms.Label label51 => lblInfo02;
        private System.Windows.Forms.Label label52 => lblPayment4;
        private System.Windows.Forms.Label label53 => lblRemark;
        private System.Windows.Forms.Label label54 => lblTax;
        private System.Windows.Forms.Label label55 => lblAddressSelect;
        /// <summary>
        /// The labelControl names do not share one type. 34, 36, 42 and 43 are check boxes, and 40
        /// and 47 are buttons, all aliases of named controls. 39, 45, 46, 48 and 49 are labels
        /// created here, and 44 is a plain Control.
        /// </summary>
        private System.Windows.Forms.CheckBox labelControl34 => chkDetailOption;
        private System.Windows.Forms.CheckBox labelControl36 => chkTaxOption;
        private System.Windows.Forms.Label labelControl39 = new System.Windows.Forms.Label();
        private System.Windows.Forms.Button labelControl40 => btnCSClose;
        private System.Windows.Forms.CheckBox labelControl42 => chkVoid;
        private System.Windows.Forms.CheckBox labelControl43 => chkHistoryOption;
        private System.Windows.Forms.Control labelControl44 = new System.Windows.Forms.Control();
        private System.Windows.Forms.Label labelControl45 = new System.Windows.Forms.Label();
        private System.Windows.Forms.Label labelControl46 = new System.Windows.Forms.Label();
        private System.Windows.Forms.Button labelControl47 => btnSerialClose;
        private System.Windows.Forms.Label labelControl48 = new System.Windows.Forms.Label();
        private System.Windows.Forms.Label labelControl49 = new System.Windows.Forms.Label();
        /// <summary>
        /// Each layout stream starts empty at position zero. Writing a layout moves the position to
        /// the end, so the stream has to be set back to its start before the layout can be read
        /// again.
        /// </summary>
        private System.IO.MemoryStream layoutBrowse = new System.IO.MemoryStream();
        private System.IO.MemoryStream layoutBrowseDetail = new System.IO.MemoryStream();
        private System.IO.MemoryStream layoutDeleted = new System.IO.MemoryStream();
        private System.IO.MemoryStream layoutDeletedDetail = new System.IO.MemoryStream();
        private System.IO.MemoryStream layoutDepartment = new System.IO.MemoryStream();
        private System.Windows.Forms.Label lblAddressSelect;
        private System.Windows.Forms.Label lblDate;
        /// <summary>
        /// lblDiscount, lblSubTotal and lblTotal are created with the form, unlike the other
        /// lbl-named labels, which are declared without a value.
        /// </summary>
        private System.Windows.Forms.Label lblDiscount = new System.Windows.Forms.Label();
        private System.Windows.Forms.Label lblDueDate;
        private System.Windows.Forms.Label lblHistoryFrom;
        private System.Windows.Forms.Label lblHistoryTo;
        private System.Windows.Forms.Label lblInfo01;
        private System.Windows.Forms.Label lblInfo02;
        private System.Windows.Forms.Label lblInfo03;
        private System.Windows.Forms.Label lblInfo04;
        private System.Windows.Forms.Label lblInfo05;
        private System.Windows.Forms.Label lblInfo06;
        private System.Windows.Forms.Label lblInfo07;
        private System.Windows.Forms.Label lblInfo08;
        private System.Windows.Forms.Label lblInfo09;
        private System.Windows.Forms.Label lblInfo10;
        private System.Windows.Forms.Label lblPayment1;
        private System.Windows.Forms.Label lblPayment2;
        private System.Windows.Forms.Label lblPayment3;
        private System.Windows.Forms.Label lblPayment4;
        private System.Windows.Forms.Label lblPurchaseNo;
        private System.Windows.Forms.Label lblReceiveDate;
        private System.Windows.Forms.Label lblReference;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.Label lblSubTotal = new System.Windows.Forms.Label();
        private System.Windows.Forms.Label lblSummaryHeader1;
        private System.Windows.Forms.Label lblSummaryHeader2;
        private System.Windows.Forms.Label lblSummaryHeader3;
        private System.Windows.Forms.Label lblSummaryHeader4;
        private System.Windows.Forms.Label lblSummaryValue1;
        private System.Windows.Forms.Label lblSummaryValue2;
        private System.Windows.Forms.Label lblSummaryValue3;
        private System.Windows.Forms.Label lblSummaryValue4;
        private System.Windows.Forms.Label lblTax;
        private System.Windows.Forms.Label lblTaxFrom;
        private System.Windows.Forms.Label lblTaxTo;
        private System.Windows.Forms.Label lblTotal = new System.Windows.Forms.Label();
        private System.Windows.Forms.Label lblVendor;
        /// <summary>
        /// lueStore returns this editor, so the vendor chosen under either name is the one value.
        /// </summary>
        private AccLookUpEdit lookUpVendor;
        /// <summary>
        /// Despite its name, lstSerial is a ComboBox, created with the form.
        /// </summary>
        private System.Windows.Forms.ComboBox lstSerial = new System.Windows.Forms.ComboBox();
        private System.Windows.Forms.ListBox lstVendorAddress;
        private GeneralPurpose oGeneralPurpose = new GeneralPurpose();
        private System.Data.DataView ods => dvPurchaseDetail;
        private AccPanel panelCS;
        private AccPanel panelMain;
        private AccPanel panelSerial;
        /// <summary>
        /// pbAddNew has only a getter over agya, so it always reads what isAdding last wrote, and
        /// it cannot be assigned itself.
        /// </summary>
        private bool pbAddNew { get { return agya; } }
        /// <summary>
        /// pbCellChanged, pbCreate, pbDataChanged, pbEdit and pbLoad are fields of their own.
        /// pbEdit, for one, does not follow isEditing and agxz, unlike pbAddNew, which follows
        /// agya.
        /// </summary>
        private bool pbCellChanged;
        private bool pbCreate;
        private bool pbDataChanged;
        private bool pbEdit;
        private bool pbLoad;
        /// <summary>
        /// Both colors start as Color.Empty, the default of the struct, until a step sets them.
        /// </summary>
        private System.Drawing.Color pcBackColor;
        private System.Drawing.Color pcChkColor;
        /// <summary>
        /// Not stored: each read gives the binding position of ods, that is dvPurchaseDetail. It
        /// counts from 0 in the view's current sort and filter, and is -1 when the view has no
        /// rows.
        /// </summary>
        private int piCurrentRow => this.BindingContext[this.ods].Position;
        /// <summary>
        /// Despite its name, pivotGridField17 is a grid column, created with the form.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn pivotGridField17 = new DevExpress.XtraGrid.Columns.GridColumn();
        /// <summary>The unit picker: a grid of units (popupContainerControlUnit) in a drop-down (popupUnit).</summary>
        private UnitPopupGrid popupContainerControlUnit = new UnitPopupGrid();
        private Popup _popupUnit;
        /// <summary>
        /// Built on first read by CreateUnitPopup and kept in _popupUnit, so later reads return
        /// that same popup. The ?? test runs on each read, so if CreateUnitPopup returned null, the
        /// next read would call it again.
        /// </summary>
        private Popup popupUnit => _popupUnit ?? (_popupUnit = CreateUnitPopup());
        /// <summary>
        /// printToolStripMenuItem is repoSerialCheck and runToolStripMenuItem further down is
        /// colSerialSelect. They are the check editor and select column that agxy passes to its
        /// check-mark helper, under names that do not match their types.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit printToolStripMenuItem => repoSerialCheck;
        private string psMessage;
        /// <summary>
        /// A second reader field, separate from dataReader. Closing one does not close the other.
        /// </summary>
        private System.Data.Odbc.OdbcDataReader readerSales;
        /// <summary>
        /// The repo-named editors are declared without a value and are null until assigned. The
        /// repositoryItemLookUpEdit-named editors further down are created with the form.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repoCSLookUp1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repoCSLookUp2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repoCSLookUp3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repoCSText;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repoDetail2Button;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repoDetail2Date;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repoDetail2LookUp1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repoDetail2LookUp2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repoDetail2LookUp3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repoDetail2Text01;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repoDetail2Text02;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repoDetail2Text03;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repoDetail2Text04;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repoDetail2Text05;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repoDetail2Text06;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repoDetailButton;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repoDetailCodeButton;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repoDetailDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repoDetailLookUp;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repoDetailText01;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repoDetailText02;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repoDetailText03;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repoDetailText04;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repoDetailText05;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repoDetailText06;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repoDetailText07;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repoDetailText08;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repoDetailText09;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repoInvRLookUp1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repoInvRLookUp2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repoInvRLookUp3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repoSerialCheck;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repoSerialItemLookUp;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repoSerialLookUp;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repoTaxDetailLookUp1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repoTaxDetailLookUp2;
        private DevExpress.XtraReports.UI.XtraReport report = new DevExpress.XtraReports.UI.XtraReport();
        /// <summary>
        /// Despite its name, a GridControl, created with the form.
        /// </summary>
        private DevExpress.XtraGrid.GridControl repositoryItemCheckedComboBoxEdit4 = new DevExpress.XtraGrid.GridControl();
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit15 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit16 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit17 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit18 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit19 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit20 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit21 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit22 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit23 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        private DevExpress.XtraGrid.Columns.GridColumn runToolStripMenuItem => colSerialSelect;
        private int savedHeight => gnHeight;
        private int savedWidth => gnWidth;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerDetail;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerInventoryR;
        /// <summary>
        /// Starts null and has no alias.
        /// </summary>
        private string strAppCode;
        private System.Windows.Forms.TabControl tabControl;
        /// <summary>
        /// tabControl1 and ahbc both return tabControl, the WinForms tab control. tabItemDetailSR
        /// and tabStrip1 below return xtraTabControlDetail instead, which is a DevExpress
        /// XtraTabControl, a different type with its own page and selection members.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1 => tabControl;
        private DevExpress.XtraTab.XtraTabControl tabItemDetailSR => xtraTabControlDetail;
        /// <summary>
        /// Despite its name, tabPage1 is a TextBox created with the form. tabPageSearch further
        /// down is the AccPanel panelMain, not a tab page either.
        /// </summary>
        private System.Windows.Forms.TextBox tabPage1 = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.TabPage tabPageDetails;
        private System.Windows.Forms.TabPage tabPageHistory;
        private System.Windows.Forms.TabPage tabPageInventoryR;
        private System.Windows.Forms.TabPage tabPageMain;
        private AccPanel tabPageSearch => panelMain;
        private System.Windows.Forms.TabPage tabPageTax;
        private DevExpress.XtraTab.XtraTabControl tabStrip1 => xtraTabControlDetail;
        private System.Windows.Forms.ToolTip toolTip1 = new System.Windows.Forms.ToolTip();
        private System.Windows.Forms.TextBox txtAddress1;
        private System.Windows.Forms.TextBox txtAddress2;
        private System.Windows.Forms.TextBox txtAddress3;
        private System.Windows.Forms.TextBox txtAddress4;
        private System.Windows.Forms.TextBox txtAddress5;
        private System.Windows.Forms.TextBox txtAddress6;
        private System.Windows.Forms.TextBox txtAddress7;
        /// <summary>The box btnGetNewNumber_Click puts a new number in: the reference box.</summary>
        private System.Windows.Forms.TextBox txtDocNoSR => txtReference;
        /// <summary>
        /// txtExchangeRate and ahdr are the same box, txtTaxRate, so a rate written under one name
        /// is the text read under the other.
        /// </summary>
        private System.Windows.Forms.TextBox txtExchangeRate => txtTaxRate;
        private System.Windows.Forms.TextBox txtHidden;
        private System.Windows.Forms.TextBox txtInfo01;
        private System.Windows.Forms.TextBox txtInfo02;
        private System.Windows.Forms.TextBox txtInfo03;
        private System.Windows.Forms.TextBox txtInfo04;
        private System.Windows.Forms.TextBox txtInfo05;
        private System.Windows.Forms.TextBox txtInfo06;
        private System.Windows.Forms.TextBox txtInfo07;
        private System.Windows.Forms.TextBox txtPayment1;
        private System.Windows.Forms.TextBox txtPayment2;
        /// <summary>
        /// CheckNumberBill passes this box's Text to CheckExisting as typed, with no trimming, and
        /// moves focus back here when the number is refused. txtDocNoSR is the same box.
        /// </summary>
        private System.Windows.Forms.TextBox txtReference;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.TextBox txtSerialCount;
        private System.Windows.Forms.TextBox txtTaxRate;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlDetail;

        // The toolbar state the screen returns to outside add and edit, which the load sets (journalStatus),
        // under the other pieces' names.
        private LorveNia.LorveNiaEnum.RefreshToolbarText agxs { get { return journalStatus; } set { journalStatus = value; } }
        private LorveNia.LorveNiaEnum.RefreshToolbarText toolbarState { get { return journalStatus; } set { journalStatus = value; } }
        /// <summary>Lets FrmPurchaseRTCS_VisibleChanged reset the layout while ahlj is set.</summary>
        private bool agyr;
        /// <summary>The check marks of the serial grid (gvSerial's select column over dvInventorySerial).</summary>
        private LorveNia.GridCheckMarksSR _agxy;
        /// <summary>
        /// Built on first read from gvSerial, colSerialSelect's FieldName, repoSerialCheck,
        /// colSerialSelect and dvInventorySerial, then cached in _agxy. Those fields have to be set
        /// before the first read. Assigning a new view or column to them afterwards does not reach
        /// the cached helper.
        /// </summary>
        private LorveNia.GridCheckMarksSR agxy => _agxy ?? (_agxy = new LorveNia.GridCheckMarksSR(gvSerial, colSerialSelect.FieldName, repoSerialCheck, colSerialSelect, dvInventorySerial));
        // The names of the ledger's fall-back accounts in the .Stock and .Ledger postings.
        private string cnPurchaseRTCName => FrmMain.GetAccountName(cnPurchaseRTC);
        /// <summary>
        /// Each of these names calls FrmMain.GetAccountName on every read instead of caching. The
        /// name follows the current code in its field, and each read costs a fresh lookup.
        /// </summary>
        private string cbExchangeRateName => FrmMain.GetAccountName(cbExchangeRate);
        private string cbZoneName => FrmMain.GetAccountName(cbZone);
        private string cnTermName => FrmMain.GetAccountName(cnTerm);
        private string cnFreightName => FrmMain.GetAccountName(cnFreight);
        /// <summary>The designer's dsCommonData under the name the .FormLoad piece uses.</summary>
        private dsCommon dsCommon => dsCommonData;
        /// <summary>The search list of codes, its code and description columns (LoadLabel captions them).</summary>
        private class SearchLookupPanel
        {
            /// <summary>
            /// Grid, view and both columns are created once per panel and never replaced, as they
            /// are readonly.
            /// </summary>
            internal readonly DevExpress.XtraGrid.GridControl Grid = new DevExpress.XtraGrid.GridControl();
            internal readonly DevExpress.XtraGrid.Views.Grid.GridView View = new DevExpress.XtraGrid.Views.Grid.GridView();
            internal readonly DevExpress.XtraGrid.Columns.GridColumn CodeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            internal readonly DevExpress.XtraGrid.Columns.GridColumn DescriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            internal SearchLookupPanel()
            {
                // The view is made the grid's main view before its columns are added, so the
                // columns belong to the view the grid shows.
                Grid.MainView = View;
                // Column field names are matched to the data source's column names. Rows without a
                // Code or Description column leave these columns blank.
                CodeColumn.FieldName = "Code";
                CodeColumn.Visible = true;
                DescriptionColumn.FieldName = "Description";
                DescriptionColumn.Visible = true;
                // AddRange keeps the order given, so Code comes before Description.
                View.Columns.AddRange(new[] { CodeColumn, DescriptionColumn });
            }
        }
        /// <summary>The item lookup editor: its list of items, code and name (LoadLabel captions both
        /// columns and sets the drop-down font).</summary>
        private class ItemLookUpEditor
        {
            /// <summary>
            /// One lookup repository per editor, readonly, so its settings are made on this same
            /// object each time.
            /// </summary>
            internal readonly DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit Repository = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            internal ItemLookUpEditor()
            {
                // The captions are left empty here. Code and Description are the field names the
                // lookup reads from each item row.
                Repository.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", ""));
                Repository.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", ""));
            }
        }
        /// <summary>
        /// Both helpers are created with the form and, being readonly, cannot be replaced
        /// afterwards. Any setup is made on these same instances.
        /// </summary>
        private readonly SearchLookupPanel searchLookup = new SearchLookupPanel();
        private readonly ItemLookUpEditor itemLookUp = new ItemLookUpEditor();
    }
}
