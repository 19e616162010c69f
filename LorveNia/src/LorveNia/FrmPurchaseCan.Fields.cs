// Fields of FrmPurchaseCan that the pieces use.
namespace LorveNia
{
    public partial class FrmPurchaseCan
    {
        // The account period of the save.
        private int AccountPeriod { get { return this.nin; } set { this.nin = value; } }
        // The label that asks to confirm the cancel.
        private System.Windows.Forms.Label ConfirmText => this.label4;
        /// <summary>
        /// No comment here.
        /// </summary>
        private GeneralPurpose GP = new GeneralPurpose();
        /// <summary>
        /// Built with the parameterless constructor, so it starts with no command text, connection,
        /// transaction or parameters. The same holds for each OdbcCommand field below that is
        /// created with new, and other steps must give each one those before it can run.
        /// </summary>
        private System.Data.Odbc.OdbcCommand InUpdateCommand = new System.Data.Odbc.OdbcCommand();
        /// <summary>
        /// Starts at 0, the int default. Nothing here assigns it, so a test of it before a load or
        /// edit sets it sees 0.
        /// </summary>
        private int IntAddOrEdit;
        /// <summary>
        /// Starts false. Like IsFirst and IsViewOnly it is a plain field with no other name, unlike
        /// IsCanceled and IsConfirming, which only forward to nih and nid.
        /// </summary>
        private bool IsAutoCalculateAmount;
        /// <summary>
        /// Has no storage of its own: the getter and setter pass straight to nih. IsCanceled and
        /// nih are therefore one flag, and a write through either name is seen through the other at
        /// once; it starts false.
        /// </summary>
        private bool IsCanceled { get { return this.nih; } set { this.nih = value; } }
        /// <summary>
        /// Forwards to nid in the same way, so IsConfirming and nid can never differ; it starts
        /// false until a step sets it.
        /// </summary>
        private bool IsConfirming { get { return this.nid; } set { this.nid = value; } }
        /// <summary>
        /// Starts false. It is an ordinary field, so any step that needs it false again must write
        /// false itself.
        /// </summary>
        private bool IsFirst;
        // The .Cancel piece's name of the save's go-on flag, which the other pieces call saveSucceeded.
        private bool IsSavingToSP { get { return this.saveSucceeded; } set { this.saveSucceeded = value; } }
        /// <summary>
        /// Starts false. It is tied to no other flag, so setting saveSucceeded, IsCanceled or
        /// IsConfirming leaves it unchanged.
        /// </summary>
        private bool IsViewOnly;
        /// <summary>
        /// Each GeneralPurpose field of the class gets its own instance at field initialisation,
        /// this one, OdbcCommandGroup and nic among them. Anything one of them keeps is not shared
        /// with the others.
        /// </summary>
        private GeneralPurpose LorveNiaMessageBox = new GeneralPurpose();
        /// <summary>
        /// Each numbered command is a separate object made at field initialisation. The short and
        /// descriptive properties further down return these same objects rather than copies, so
        /// text or parameters set through an alias are the ones this field holds, and the command
        /// runs the same whichever name calls it.
        /// </summary>
        private System.Data.Odbc.OdbcCommand OdbcCommand1 = new System.Data.Odbc.OdbcCommand();
        /// <summary>
        /// OdbcCommand10 is reached also as cmdUpdateCondition, the only other name that returns
        /// it.
        /// </summary>
        private System.Data.Odbc.OdbcCommand OdbcCommand10 = new System.Data.Odbc.OdbcCommand();
        /// <summary>
        /// OdbcCommand11 is also ngf and cmdSelectItemsLocal: three names for one command object.
        /// </summary>
        private System.Data.Odbc.OdbcCommand OdbcCommand11 = new System.Data.Odbc.OdbcCommand();
        /// <summary>
        /// OdbcCommand12 is also ngg and cmdStockOut. A step using the short name and a step using
        /// the descriptive name therefore fill and run the very same parameter list.
        /// </summary>
        private System.Data.Odbc.OdbcCommand OdbcCommand12 = new System.Data.Odbc.OdbcCommand();
        /// <summary>
        /// OdbcCommand13 is also ngh and cmdSelectStockCard.
        /// </summary>
        private System.Data.Odbc.OdbcCommand OdbcCommand13 = new System.Data.Odbc.OdbcCommand();
        /// <summary>
        /// OdbcCommand14 is reached as ngi and has no descriptive alias.
        /// </summary>
        private System.Data.Odbc.OdbcCommand OdbcCommand14 = new System.Data.Odbc.OdbcCommand();
        /// <summary>
        /// OdbcCommand15 is also ngj and cmdStockInInstantQty.
        /// </summary>
        private System.Data.Odbc.OdbcCommand OdbcCommand15 = new System.Data.Odbc.OdbcCommand();
        /// <summary>
        /// OdbcCommand16 is also ngk and cmdSelectAccountBalance. A command text built under the
        /// descriptive name is the text that runs when the short name executes it, and the other
        /// way round.
        /// </summary>
        private System.Data.Odbc.OdbcCommand OdbcCommand16 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand OdbcCommand17 = new System.Data.Odbc.OdbcCommand();
        /// <summary>
        /// OdbcCommand18 is also ngm and cmdUpdateAccountBalance, the write that follows the
        /// balance read on OdbcCommand16. Text set through either of its names replaces the text
        /// the other name would run.
        /// </summary>
        private System.Data.Odbc.OdbcCommand OdbcCommand18 = new System.Data.Odbc.OdbcCommand();
        /// <summary>
        /// OdbcCommand19 is also ngn and cmdStockIn.
        /// </summary>
        private System.Data.Odbc.OdbcCommand OdbcCommand19 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand OdbcCommand2 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand OdbcCommand20 = new System.Data.Odbc.OdbcCommand();
        /// <summary>
        /// OdbcCommand21 is also ngp and cmdStockOutServing; OdbcCommand22, next, is ngq and
        /// cmdStockInServing.
        /// </summary>
        private System.Data.Odbc.OdbcCommand OdbcCommand21 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand OdbcCommand22 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand OdbcCommand23 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand OdbcCommand24 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand OdbcCommand25 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand OdbcCommand26 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand OdbcCommand27 = new System.Data.Odbc.OdbcCommand();
        /// <summary>
        /// OdbcCommand28 has one other name, cmdInsertOrderItem.
        /// </summary>
        private System.Data.Odbc.OdbcCommand OdbcCommand28 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand OdbcCommand29 = new System.Data.Odbc.OdbcCommand();
        /// <summary>
        /// OdbcCommand30 is also cmdUpdateCreditNoteItem.
        /// </summary>
        private System.Data.Odbc.OdbcCommand OdbcCommand30 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand OdbcCommand31 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand OdbcCommand32 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand OdbcCommand33 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand OdbcCommand34 = new System.Data.Odbc.OdbcCommand();
        /// <summary>
        /// OdbcCommand35 is also cmUpDO, and OdbcCommand36, next, is cmSiO.
        /// </summary>
        private System.Data.Odbc.OdbcCommand OdbcCommand35 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand OdbcCommand36 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand OdbcCommand37 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand OdbcCommand38 = new System.Data.Odbc.OdbcCommand();
        /// <summary>
        /// OdbcCommand39 is also cmdUpdateCreditNote, the header update. The credit-note line
        /// update is the separate object OdbcCommand30.
        /// </summary>
        private System.Data.Odbc.OdbcCommand OdbcCommand39 = new System.Data.Odbc.OdbcCommand();
        /// <summary>
        /// OdbcCommand40 and OdbcCommand41 are also nhi and nhj.
        /// </summary>
        private System.Data.Odbc.OdbcCommand OdbcCommand40 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand OdbcCommand41 = new System.Data.Odbc.OdbcCommand();
        /// <summary>
        /// OdbcCommand42 is also cmdSelectOrderItemQty, and OdbcCommand43, next, is
        /// cmdUpdateOrderItemQty. The read of a line's open quantity and the write of it are
        /// separate command objects.
        /// </summary>
        private System.Data.Odbc.OdbcCommand OdbcCommand42 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand OdbcCommand43 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand OdbcCommand44 = new System.Data.Odbc.OdbcCommand();
        /// <summary>
        /// OdbcCommand45 is also nhn, and through nhn it is UpdateCommand_Temp, so the header
        /// update has three names. Both aliases are getter-only, so neither can swap the object.
        /// </summary>
        private System.Data.Odbc.OdbcCommand OdbcCommand45 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand OdbcCommand46 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand OdbcCommand47 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand OdbcCommand48 = new System.Data.Odbc.OdbcCommand();
        /// <summary>
        /// OdbcCommand49 is also cmdCloseLinkedOrder, and OdbcCommand50 is cmdUpdateLinkedOrder.
        /// Closing the linked order and updating it go through two distinct commands.
        /// </summary>
        private System.Data.Odbc.OdbcCommand OdbcCommand49 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand OdbcCommand5 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand OdbcCommand50 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand OdbcCommand51 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand OdbcCommand52 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand OdbcCommand6 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand OdbcCommand7 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand OdbcCommand8 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand OdbcCommand9 = new System.Data.Odbc.OdbcCommand();
        /// <summary>
        /// Holds a GeneralPurpose instance, not a command. It is its own object, separate from
        /// LorveNiaMessageBox and nic.
        /// </summary>
        private GeneralPurpose OdbcCommandGroup = new GeneralPurpose();
        /// <summary>
        /// OdbcReader has no storage of its own: reading it returns dataReader and assigning it
        /// replaces dataReader. Both names always refer to the same reader, which starts null.
        /// dbrReader is a different field and is not affected.
        /// </summary>
        private System.Data.Odbc.OdbcDataReader OdbcReader { get { return this.dataReader; } set { this.dataReader = value; } }
        // The document amount FormUpdate stores in the header.
        private double OrderID;
        // The toolbar state, colour and delete choice that the Load and ShowMainPanel set.
        private LorveNia.LorveNiaEnum.RefreshToolbarText RefreshText => this.nhx;
        /// <summary>
        /// Starts as DialogResult.None, the enum's default, as does njo. Comparing it with Yes or
        /// OK before a result has been stored is therefore false.
        /// </summary>
        private System.Windows.Forms.DialogResult ResDel;
        /// <summary>
        /// A standalone TextBox made at field initialisation. Its Text starts as an empty string,
        /// not null, and a numeric parse does not accept that until something writes a value.
        /// </summary>
        private System.Windows.Forms.TextBox TxtBCRate = new System.Windows.Forms.TextBox();
        // The save's period date and reference number.
        private System.Windows.Forms.DateTimePicker TxtOrderDate => this.dateTimePicker1;
        /// <summary>
        /// TxtOrderNo, txtDocumentNo and txtDONo all end at textBox1, so a number written through
        /// one is what the other two read. None of them has a setter, so the box itself cannot be
        /// swapped through these names.
        /// </summary>
        private System.Windows.Forms.TextBox TxtOrderNo => this.textBox1;
        /// <summary>
        /// Unlike TxtOrderDate, this picker is created here and is not one of the designer's
        /// dateTimePicker fields. Its Value is whatever it takes on creation until code sets it.
        /// </summary>
        private System.Windows.Forms.DateTimePicker TxtReceiveDate = new System.Windows.Forms.DateTimePicker();
        // The header update that UpdatePurchaseOrderMain runs.
        private System.Data.Odbc.OdbcCommand UpdateCommand_Temp { get { return this.nhn; } }
        // The lines the save walks and unbinds from grdItems while it runs.
        private System.Data.DataView aCANItemsView { get { return this.dvPurchaseDetail; } }
        /// <summary>
        /// These cb fields are plain TextBoxes created at field initialisation with empty Text.
        /// They are separate objects from the designer's combo boxes that nlv, nlw, nmg and the
        /// other short names wrap.
        /// </summary>
        private System.Windows.Forms.TextBox cbCodec = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.TextBox cbCodec2 = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.TextBox cbDepartment = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.TextBox cbSendTo = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.TextBox cbUnit = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.TextBox cbUnit2 = new System.Windows.Forms.TextBox();
        /// <summary>
        /// cmDOPrintList and cmSelectIESub are commands of their own that no alias returns. They
        /// start empty like the numbered ones.
        /// </summary>
        private System.Data.Odbc.OdbcCommand cmDOPrintList = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmSelectIESub = new System.Data.Odbc.OdbcCommand();
        // The serial balance read and the stock-out update.
        private System.Data.Odbc.OdbcCommand cmSiO { get { return this.OdbcCommand36; } }
        /// <summary>
        /// cmUpDO returns OdbcCommand35 and cmSiO returns OdbcCommand36 directly, with no
        /// short-name step in between.
        /// </summary>
        private System.Data.Odbc.OdbcCommand cmUpDO { get { return this.OdbcCommand35; } }
        /// <summary>
        /// Returns tabControl1, the same control nkw returns. A page chosen through one name is the
        /// selected page seen through the other.
        /// </summary>
        private System.Windows.Forms.TabControl cmbStatus => this.tabControl1;
        // The update that closes the linked order.
        private System.Data.Odbc.OdbcCommand cmdCloseLinkedOrder { get { return this.OdbcCommand49; } }
        // The commands only the cancel runs: the order line insert, the quantity update, the condition update,
        // the linked order update and the credit-note line update.
        private System.Data.Odbc.OdbcCommand cmdInsertOrderItem { get { return this.OdbcCommand28; } }
        // The balance read and write of .Cancel, run as .Ledger's UpdateTransactionAmount runs them: the read's text is
        // built with the period column, then the write runs; the reader is .Ledger's dataReader.
        private System.Data.Odbc.OdbcCommand cmdSelectAccountBalance { get { return this.ngk; } }
        // The seven commands .Cancel's stock steps enlist in the save's transaction are the seven that
        // .Stock's Stock/FirstCostDiff and .Ledger's UpdatePO run without enlisting them (UpdatePO enlists ngi).
        private System.Data.Odbc.OdbcCommand cmdSelectItemsLocal { get { return this.ngf; } }
        // The read of an order line's open quantity.
        private System.Data.Odbc.OdbcCommand cmdSelectOrderItemQty { get { return this.OdbcCommand42; } }
        /// <summary>
        /// Each of these getter-only properties runs through a short name to a numbered command:
        /// cmdSelectStockCard to ngh to OdbcCommand13, cmdStockIn to ngn to OdbcCommand19,
        /// cmdStockInInstantQty to ngj to OdbcCommand15, cmdStockInServing to ngq to OdbcCommand22,
        /// cmdStockOut to ngg to OdbcCommand12, and cmdStockOutServing to ngp to OdbcCommand21.
        /// </summary>
        private System.Data.Odbc.OdbcCommand cmdSelectStockCard { get { return this.ngh; } }
        private System.Data.Odbc.OdbcCommand cmdStockIn { get { return this.ngn; } }
        private System.Data.Odbc.OdbcCommand cmdStockInInstantQty { get { return this.ngj; } }
        private System.Data.Odbc.OdbcCommand cmdStockInServing { get { return this.ngq; } }
        private System.Data.Odbc.OdbcCommand cmdStockOut { get { return this.ngg; } }
        private System.Data.Odbc.OdbcCommand cmdStockOutServing { get { return this.ngp; } }
        // The balance update whose text .Cancel builds from the period column (employee, period, total, year balances,
        // date, row number).
        private System.Data.Odbc.OdbcCommand cmdUpdateAccountBalance { get { return this.ngm; } }
        /// <summary>
        /// Returns OdbcCommand10 straight, without a short name. cmdUpdateCreditNoteItem,
        /// cmdUpdateLinkedOrder and cmdUpdateOrderItemQty below likewise return numbered commands
        /// directly.
        /// </summary>
        private System.Data.Odbc.OdbcCommand cmdUpdateCondition { get { return this.OdbcCommand10; } }
        // The credit-note header update.
        private System.Data.Odbc.OdbcCommand cmdUpdateCreditNote { get { return this.OdbcCommand39; } }
        private System.Data.Odbc.OdbcCommand cmdUpdateCreditNoteItem { get { return this.OdbcCommand30; } }
        private System.Data.Odbc.OdbcCommand cmdUpdateLinkedOrder { get { return this.OdbcCommand50; } }
        /// <summary>
        /// Pairs with cmdSelectOrderItemQty: the read uses OdbcCommand42 and this write uses
        /// OdbcCommand43. A parameter filled on the read is not carried over to the write.
        /// </summary>
        private System.Data.Odbc.OdbcCommand cmdUpdateOrderItemQty { get { return this.OdbcCommand43; } }
        private System.Windows.Forms.TextBox colColLightBlue = new System.Windows.Forms.TextBox();
        /// <summary>
        /// These three views and linkedOrdersView are created with the parameterless DataView
        /// constructor. Each starts without a Table and shows no rows until some step gives it one.
        /// </summary>
        private System.Data.DataView conditionView = new System.Data.DataView();
        private System.Data.DataView creditNoteHeaderView = new System.Data.DataView();
        private System.Data.DataView creditNoteView = new System.Data.DataView();
        /// <summary>
        /// Null until a step stores a header row in it, so reading its Row before that throws.
        /// </summary>
        private System.Data.DataRowView currentHeader;
        /// <summary>
        /// A reader slot apart from dataReader, starting null. Storing a reader here does not
        /// change what OdbcReader returns.
        /// </summary>
        private System.Data.Odbc.OdbcDataReader dbrReader;
        /// <summary>
        /// A GridView created with no grid attached, like the views nor, npk, nqd, nqk, nrc, nrp
        /// and nsw declared further down.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView dgvProductList = new DevExpress.XtraGrid.Views.Grid.GridView();
        // .StockOut's own set for the expense serials: GetInventoryExpenseDetail alone fills it and shows it (dvIESub on grIESub).
        private dsInventory dsingexp = new dsInventory();
        /// <summary>
        /// Starts as a new DataTable with no columns and no rows. nib is another such table,
        /// separate from it.
        /// </summary>
        private System.Data.DataTable dtDOListTransection = new System.Data.DataTable();
        /// <summary>
        /// dtpDateFrom1 and dtpDateTo1 are pickers made here, distinct from dateTimePicker3 and
        /// dateTimePicker4 that nqx and nqz return. Dates the Load puts on the list page do not
        /// reach them.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpDateFrom1 = new System.Windows.Forms.DateTimePicker();
        private System.Windows.Forms.DateTimePicker dtpDateTo1 = new System.Windows.Forms.DateTimePicker();
        /// <summary>
        /// Like the other views created with new, it starts with no Table.
        /// </summary>
        private System.Data.DataView dvIESub = new System.Data.DataView();
        private System.Data.DataView dvProducts = new System.Data.DataView();
        private System.Data.DataView dvViewExp = new System.Data.DataView();
        /// <summary>
        /// The grid for the expense serials. It starts with no data source, so it shows nothing
        /// until dvIESub is put on it.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grIESub = new DevExpress.XtraGrid.GridControl();
        /// <summary>
        /// Returns noq, the GridControl created at field initialisation further down, rather than a
        /// designer control.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grdItems { get { return this.noq; } }
        // .StockOut's name of the save's go-on flag (saveSucceeded): its writes run only while it is set, its failures clear it.
        private bool iAdd { get { return this.saveSucceeded; } set { this.saveSucceeded = value; } }
        // The item view the save searches by the line's item for the item's unit.
        private System.Data.DataView itemSearchView { get { return this.nlg; } }
        // The list page's from-date caption; the size step puts the splitter under it.
        private System.Windows.Forms.Label lbStock => this.label34;
        private System.Data.DataView linkedOrdersView = new System.Data.DataView();
        /// <summary>
        /// md_Height and md_Width read Iheight and Iwidth on every access and have no setter. They
        /// follow any later change to those fields and cannot be assigned themselves.
        /// </summary>
        private int md_Height { get { return this.Iheight; } }
        private int md_Width { get { return this.Iwidth; } }
        /// <summary>
        /// nfx and nfy are commands in their own right, not aliases of numbered ones, and they
        /// start empty.
        /// </summary>
        private System.Data.Odbc.OdbcCommand nfx = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand nfy = new System.Data.Odbc.OdbcCommand();
        // The short command names of .Records, .Stock and .Ledger are the OdbcCommandN that .Commands's InitializeCommands sets up
        // (nfz = OdbcCommand5, ...): each step fills the parameters InitializeCommands gives the
        // command (ngg the type-dependent list of OdbcCommand12, nhi/nhj the three of 40/41, ...).
        private System.Data.Odbc.OdbcCommand nfz { get { return this.OdbcCommand5; } }
        /// <summary>
        /// Each short name is getter-only and reads its numbered field on every access. It cannot
        /// be assigned, and if the numbered field were given a new command, the short name would
        /// return the new one.
        /// </summary>
        private System.Data.Odbc.OdbcCommand nga { get { return this.OdbcCommand6; } }
        private System.Data.Odbc.OdbcCommand ngb { get { return this.OdbcCommand7; } }
        private System.Data.Odbc.OdbcCommand ngf { get { return this.OdbcCommand11; } }
        private System.Data.Odbc.OdbcCommand ngg { get { return this.OdbcCommand12; } }
        private System.Data.Odbc.OdbcCommand ngh { get { return this.OdbcCommand13; } }
        private System.Data.Odbc.OdbcCommand ngi { get { return this.OdbcCommand14; } }
        private System.Data.Odbc.OdbcCommand ngj { get { return this.OdbcCommand15; } }
        private System.Data.Odbc.OdbcCommand ngk { get { return this.OdbcCommand16; } }
        private System.Data.Odbc.OdbcCommand ngl { get { return this.OdbcCommand17; } }
        private System.Data.Odbc.OdbcCommand ngm { get { return this.OdbcCommand18; } }
        private System.Data.Odbc.OdbcCommand ngn { get { return this.OdbcCommand19; } }
        private System.Data.Odbc.OdbcCommand ngp { get { return this.OdbcCommand21; } }
        private System.Data.Odbc.OdbcCommand ngq { get { return this.OdbcCommand22; } }
        private System.Data.Odbc.OdbcCommand ngu { get { return this.OdbcCommand26; } }
        private System.Data.Odbc.OdbcCommand ngv { get { return this.OdbcCommand27; } }
        private System.Data.Odbc.OdbcCommand ngx { get { return this.OdbcCommand29; } }
        private System.Data.Odbc.OdbcCommand ngz { get { return this.OdbcCommand31; } }
        private System.Data.Odbc.OdbcCommand nha { get { return this.OdbcCommand32; } }
        private System.Data.Odbc.OdbcCommand nhb { get { return this.OdbcCommand33; } }
        private System.Data.Odbc.OdbcCommand nhc { get { return this.OdbcCommand34; } }
        private System.Data.Odbc.OdbcCommand nhf { get { return this.OdbcCommand37; } }
        private System.Data.Odbc.OdbcCommand nhg { get { return this.OdbcCommand38; } }
        /// <summary>
        /// nhi and nhj return OdbcCommand40 and OdbcCommand41, two neighbouring commands that stay
        /// separate objects.
        /// </summary>
        private System.Data.Odbc.OdbcCommand nhi { get { return this.OdbcCommand40; } }
        private System.Data.Odbc.OdbcCommand nhj { get { return this.OdbcCommand41; } }
        private System.Data.Odbc.OdbcCommand nhm { get { return this.OdbcCommand44; } }
        private System.Data.Odbc.OdbcCommand nhn { get { return this.OdbcCommand45; } }
        private System.Data.Odbc.OdbcCommand nho { get { return this.OdbcCommand46; } }
        private System.Data.Odbc.OdbcCommand nhu { get { return this.OdbcCommand52; } }
        /// <summary>
        /// The field behind OdbcReader. It starts null, so a call on the reader before a step has
        /// stored one throws.
        /// </summary>
        private System.Data.Odbc.OdbcDataReader dataReader;
        /// <summary>
        /// A tooltip created at field initialisation. It shows text only for the controls on which
        /// some step calls SetToolTip.
        /// </summary>
        private System.Windows.Forms.ToolTip nhw = new System.Windows.Forms.ToolTip();
        /// <summary>
        /// Backs RefreshText, which is getter-only, so the toolbar state is changed by writing nhx
        /// and read through either name. It starts at the enum's zero value.
        /// </summary>
        private LorveNia.LorveNiaEnum.RefreshToolbarText nhx;
        /// <summary>
        /// Backs tmpColor. As a default Color it starts as Color.Empty until a step stores a
        /// colour.
        /// </summary>
        private System.Drawing.Color nhy;
        /// <summary>
        /// Backs aCANItemsView and starts with no Table. The alias reads this field each time, so a
        /// view assigned here later is the one the save walks.
        /// </summary>
        private System.Data.DataView dvPurchaseDetail = new System.Data.DataView();
        /// <summary>
        /// Starts null, like currentHeader. The two are separate fields, so storing a row in one
        /// leaves the other null.
        /// </summary>
        private System.Data.DataRowView nia;
        private System.Data.DataTable nib = new System.Data.DataTable();
        private GeneralPurpose nic = new GeneralPurpose();
        private bool nid;
        private bool nie;
        /// <summary>
        /// The one flag behind two names, IsSavingToSP and iAdd. A failure that clears it through
        /// iAdd stops steps that test IsSavingToSP too. It starts false, so some step must set it
        /// before the writes run.
        /// </summary>
        private bool saveSucceeded;
        private bool nih;
        private bool nii;
        private bool nij;
        /// <summary>
        /// nim, nin and nio start at 0. nin backs AccountPeriod, which can write it; nio is read
        /// through vBtnUpdateInUse, which cannot.
        /// </summary>
        private int nim;
        private int nin;
        private int nio;
        /// <summary>
        /// These doubles start at 0.0 and have no aliases, so they are read and written only under
        /// their own names.
        /// </summary>
        private double nip;
        private double nir;
        private double nis;
        private double nit;
        private double niu;
        private double niv;
        private double niw;
        private double nix;
        /// <summary>
        /// Starts false. It is separate from the flags that the named properties forward to (nid,
        /// nih, saveSucceeded).
        /// </summary>
        private bool niy;
        /// <summary>
        /// These string fields start as null, not as an empty string. Calling a method such as Trim
        /// on one before it is assigned throws, while joining it with + treats it as empty.
        /// </summary>
        private string niz;
        private string nja;
        private string njb;
        private string njc;
        private string njd;
        private string nje;
        private string njf;
        private string njg;
        private string njh;
        private string nji;
        private string njj;
        private string njk;
        private string njl;
        private string njm;
        private System.Windows.Forms.DialogResult njo;
        /// <summary>
        /// Each of these is its own empty ArrayList made at field initialisation. None is shared
        /// with another, and each Count is 0 until items are added.
        /// </summary>
        private System.Collections.ArrayList njp = new System.Collections.ArrayList();
        private System.Collections.ArrayList njq = new System.Collections.ArrayList();
        private System.Collections.ArrayList njr = new System.Collections.ArrayList();
        private System.Collections.ArrayList njs = new System.Collections.ArrayList();
        private System.Collections.ArrayList njt = new System.Collections.ArrayList();
        private System.Collections.ArrayList nju = new System.Collections.ArrayList();
        private System.Collections.ArrayList njv = new System.Collections.ArrayList();
        private System.Collections.ArrayList njw = new System.Collections.ArrayList();
        private System.Collections.ArrayList njx = new System.Collections.ArrayList();
        private System.Collections.ArrayList njy = new System.Collections.ArrayList();
        private System.Collections.ArrayList njz = new System.Collections.ArrayList();
        private System.Collections.ArrayList nka = new System.Collections.ArrayList();
        private System.Collections.ArrayList nkb = new System.Collections.ArrayList();
        private System.Collections.ArrayList nkc = new System.Collections.ArrayList();
        private System.Collections.ArrayList nke = new System.Collections.ArrayList();
        private System.Collections.ArrayList nkg = new System.Collections.ArrayList();
        private System.Collections.ArrayList nkh = new System.Collections.ArrayList();
        private System.Collections.ArrayList nki = new System.Collections.ArrayList();
        private System.Collections.ArrayList nkj = new System.Collections.ArrayList();
        private System.Collections.ArrayList nkk = new System.Collections.ArrayList();
        private System.Collections.ArrayList nkl = new System.Collections.ArrayList();
        private System.Collections.ArrayList nkm = new System.Collections.ArrayList();
        private System.Collections.ArrayList nkn = new System.Collections.ArrayList();
        private System.Collections.ArrayList nko = new System.Collections.ArrayList();
        private System.Collections.ArrayList nkp = new System.Collections.ArrayList();
        private System.Collections.ArrayList nkq = new System.Collections.ArrayList();
        private System.Collections.ArrayList nkr = new System.Collections.ArrayList();
        private System.Collections.ArrayList nks = new System.Collections.ArrayList();
        private System.Collections.ArrayList nkt = new System.Collections.ArrayList();
        private System.Collections.ArrayList nku = new System.Collections.ArrayList();
        // Short names for the class's controls (tabControl1 to label32).
        private System.Windows.Forms.TabControl nkw => this.tabControl1;
        private System.Windows.Forms.TabPage nkx => this.tabPage1;
        private System.Windows.Forms.TabPage nky => this.tabPage2;
        private System.Windows.Forms.Label nla => this.label1;
        private System.Windows.Forms.Label nlb => this.label2;
        private System.Windows.Forms.Label nlc => this.label3;
        /// <summary>
        /// nld returns label4, the same label as ConfirmText, so a caption set through either name
        /// is the one the confirmation shows.
        /// </summary>
        private System.Windows.Forms.Label nld => this.label4;
        /// <summary>
        /// Returns textBox1. txtDONo returns this property, so the chain runs txtDONo to
        /// txtDocumentNo to textBox1, and TxtOrderNo reaches the same box directly.
        /// </summary>
        private System.Windows.Forms.TextBox txtDocumentNo => this.textBox1;
        /// <summary>
        /// Returns the dataset the designer field dsCommon1 holds, the same object and not a copy.
        /// </summary>
        private dsCommon nlf => this.dsCommon1;
        // The item view the cost steps search by item; it has no table.
        private System.Data.DataView nlg = new System.Data.DataView();
        /// <summary>
        /// The header view is reached under four names: dvPurchase itself and the getter-only nno,
        /// noc and tCANView, which read it on every access. It starts with no Table.
        /// </summary>
        private System.Data.DataView dvPurchase = new System.Data.DataView();
        private System.Data.DataView nli = new System.Data.DataView();
        /// <summary>
        /// nli and nlm are views of their own, separate from dvPurchase and dvPurchaseDetail, and
        /// they start with no Table.
        /// </summary>
        private System.Data.DataView nlm = new System.Data.DataView();
        private System.Windows.Forms.GroupBox nln => this.groupBox3;
        private System.Windows.Forms.TextBox nlo => this.textBox2;
        private System.Windows.Forms.TextBox nlr => this.textBox5;
        private System.Windows.Forms.TextBox nlt => this.textBox7;
        private System.Windows.Forms.TextBox nlu => this.textBox8;
        /// <summary>
        /// nlv and nlw return comboBox1 and comboBox2. These are designer combo boxes, unlike the
        /// cb text boxes and tcMain made at field initialisation.
        /// </summary>
        private System.Windows.Forms.ComboBox nlv => this.comboBox1;
        private System.Windows.Forms.ComboBox nlw => this.comboBox2;
        private System.Windows.Forms.TextBox nme => this.textBox16;
        private System.Windows.Forms.TextBox nmf => this.textBox17;
        private System.Windows.Forms.ComboBox nmg => this.comboBox3;
        private System.Windows.Forms.ComboBox nmh => this.comboBox4;
        private System.Windows.Forms.Label nmj => this.label5;
        private System.Windows.Forms.Label nmk => this.label6;
        private System.Windows.Forms.Label nml => this.label7;
        private System.Windows.Forms.Label nmm => this.label8;
        private System.Windows.Forms.Label nmn => this.label9;
        private System.Windows.Forms.Label nmo => this.label10;
        private System.Windows.Forms.Label nmp => this.label11;
        private System.Windows.Forms.Label nmq => this.label12;
        private System.Windows.Forms.Label nmr => this.label13;
        private System.Windows.Forms.Label nms => this.label14;
        private System.Windows.Forms.Label nmt => this.label15;
        private System.Windows.Forms.Label nmu => this.label16;
        private System.Windows.Forms.Label nmv => this.label17;
        private System.Windows.Forms.Label nmw => this.label18;
        private System.Windows.Forms.Label nmx => this.label19;
        /// <summary>
        /// dvInventorySerial, dvPurchaseDetailLog, dvInventoryCS and dvGLTran are created here as
        /// separate views without tables. Filling dvPurchaseDetail fills none of them.
        /// </summary>
        private System.Data.DataView dvInventorySerial = new System.Data.DataView();
        private System.Windows.Forms.ComboBox nmz => this.comboBox5;
        private System.Windows.Forms.Label nna => this.label20;
        private System.Windows.Forms.ComboBox nnc => this.comboBox6;
        private System.Windows.Forms.Button nng => this.button1;
        private System.Data.DataView dvPurchaseDetailLog = new System.Data.DataView();
        private System.Windows.Forms.TextBox nni => this.textBox20;
        private System.Windows.Forms.Label nnj => this.label21;
        private System.Windows.Forms.ComboBox nnk => this.comboBox7;
        private System.Windows.Forms.Button nnl => this.button2;
        private System.Windows.Forms.CheckBox nnm => this.checkBox2;
        private System.Data.DataView nno { get { return this.dvPurchase; } }
        private System.Windows.Forms.TextBox nnp => this.textBox21;
        private System.Windows.Forms.TextBox nnq => this.textBox22;
        private System.Windows.Forms.Label nnr => this.label22;
        /// <summary>
        /// nns returns dateTimePicker1, the same picker as TxtOrderDate; nnt returns
        /// dateTimePicker2.
        /// </summary>
        private System.Windows.Forms.DateTimePicker nns => this.dateTimePicker1;
        private System.Windows.Forms.DateTimePicker nnt => this.dateTimePicker2;
        private System.Windows.Forms.TextBox nnu => this.textBox23;
        private System.Windows.Forms.Label nnv => this.label23;
        private System.Windows.Forms.Label nnw => this.label24;
        private System.Windows.Forms.TextBox nnx => this.textBox24;
        private System.Data.DataView dvInventoryCS = new System.Data.DataView();
        private System.Windows.Forms.Button noa => this.button3;
        /// <summary>
        /// nob returns tabPage3; nkx, nky and nqu return tabPage1, tabPage2 and tabPage4.
        /// </summary>
        private System.Windows.Forms.TabPage nob => this.tabPage3;
        // The header view (Purchase), which ClearForm empties after the lines.
        private System.Data.DataView noc { get { return this.dvPurchase; } }
        private System.Data.DataView dvGLTran = new System.Data.DataView();
        private System.Data.DataView noe = new System.Data.DataView();
        private System.Windows.Forms.CheckBox nof => this.checkBox3;
        private System.Windows.Forms.Label noh => this.label25;
        private System.Windows.Forms.Label noi => this.label26;
        private System.Windows.Forms.Label noj => this.label27;
        private System.Windows.Forms.Label nok => this.label28;
        private System.Windows.Forms.Label nol => this.label29;
        private System.Windows.Forms.Label nom => this.label30;
        private System.Windows.Forms.Label non => this.label31;
        private System.Windows.Forms.Label noo => this.label32;
        /// <summary>
        /// The GridControl behind grdItems, created here rather than taken from a designer field. A
        /// control in no Controls collection is not shown, so it appears only once some step adds
        /// it to the form.
        /// </summary>
        private DevExpress.XtraGrid.GridControl noq = new DevExpress.XtraGrid.GridControl();
        /// <summary>
        /// nor and the GridColumns below start unattached: a new GridView has no grid, and a new
        /// GridColumn belongs to no view until it is added to one.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView nor = new DevExpress.XtraGrid.Views.Grid.GridView();
        private DevExpress.XtraGrid.Columns.GridColumn nos = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn nou = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn nov = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn now = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn nox = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn noy = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn noz = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn npa = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn npb = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn npc = new DevExpress.XtraGrid.Columns.GridColumn();
        /// <summary>
        /// npd and the other RepositoryItemLookUpEdit fields start with no data source, display
        /// member, value member or lookup columns until some step sets them.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit npd = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        private DevExpress.XtraGrid.Columns.GridColumn npe = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn npf = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn npg = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn nph = new DevExpress.XtraGrid.Columns.GridColumn();
        private System.Windows.Forms.TextBox npi = new System.Windows.Forms.TextBox();
        private DevExpress.XtraGrid.Views.Grid.GridView npk = new DevExpress.XtraGrid.Views.Grid.GridView();
        private DevExpress.XtraGrid.Columns.GridColumn npl = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn npm = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn npn = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn npo = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn npp = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit npq = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        private DevExpress.XtraGrid.Columns.GridColumn npr = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn nps = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn npt = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn npu = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn npv = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn npw = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn npx = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit npy = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        private DevExpress.XtraGrid.Columns.GridColumn npz = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit nqa = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        /// <summary>
        /// nqc and nqj are two more grids created here. The GridViews nqd and nqk declared after
        /// them are not connected to them at field initialisation.
        /// </summary>
        private DevExpress.XtraGrid.GridControl nqc = new DevExpress.XtraGrid.GridControl();
        private DevExpress.XtraGrid.Views.Grid.GridView nqd = new DevExpress.XtraGrid.Views.Grid.GridView();
        private DevExpress.XtraGrid.Columns.GridColumn nqe = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn nqg = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit nqh = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        private DevExpress.XtraGrid.Columns.GridColumn nqi = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.GridControl nqj = new DevExpress.XtraGrid.GridControl();
        private DevExpress.XtraGrid.Views.Grid.GridView nqk = new DevExpress.XtraGrid.Views.Grid.GridView();
        private DevExpress.XtraGrid.Columns.GridColumn nql = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit nqm = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        private DevExpress.XtraGrid.Columns.GridColumn nqn = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit nqo = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        private DevExpress.XtraGrid.Columns.GridColumn nqp = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit nqq = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        private DevExpress.XtraGrid.Columns.GridColumn nqr = new DevExpress.XtraGrid.Columns.GridColumn();
        // The list page: LoadLabel captions it and its from and to captions; the Load puts the from date three
        // months back and the to date on the working date.
        private System.Windows.Forms.TabPage nqu => this.tabPage4;
        /// <summary>
        /// nqx and nqz return dateTimePicker3 and dateTimePicker4, the from and to dates of the
        /// list page; nqy and nra return the labels beside them.
        /// </summary>
        private System.Windows.Forms.DateTimePicker nqx => this.dateTimePicker3;
        private System.Windows.Forms.Label nqy => this.label33;
        private System.Windows.Forms.DateTimePicker nqz => this.dateTimePicker4;
        /// <summary>
        /// nra returns label34, the same label as lbStock.
        /// </summary>
        private System.Windows.Forms.Label nra => this.label34;
        private DevExpress.XtraGrid.Views.Grid.GridView nrc = new DevExpress.XtraGrid.Views.Grid.GridView();
        private DevExpress.XtraGrid.Columns.GridColumn nrd = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn nre = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn nrf = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn nrg = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn nrh = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn nri = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn nrj = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn nrk = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn nrl = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn nrm = new DevExpress.XtraGrid.Columns.GridColumn();
        /// <summary>
        /// nrn and ntg are two more views without tables, each a separate object from every other
        /// view of the class.
        /// </summary>
        private System.Data.DataView nrn = new System.Data.DataView();
        private DevExpress.XtraGrid.Views.Grid.GridView nrp = new DevExpress.XtraGrid.Views.Grid.GridView();
        private DevExpress.XtraGrid.Columns.GridColumn nrq = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit nrr = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        private DevExpress.XtraGrid.Columns.GridColumn nrs = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit nrt = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        private DevExpress.XtraGrid.Columns.GridColumn nru = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn nrw = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn nry = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn nsa = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn nsb = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit nsc = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        private DevExpress.XtraGrid.Columns.GridColumn nsd = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit nse = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        private DevExpress.XtraGrid.Columns.GridColumn nsf = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn nsh = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn nsj = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit nsk = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        private DevExpress.XtraGrid.Columns.GridColumn nsl = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn nsn = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn nsp = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn nsr = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit nss = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        private DevExpress.XtraGrid.Views.Grid.GridView nsw = new DevExpress.XtraGrid.Views.Grid.GridView();
        private DevExpress.XtraGrid.Columns.GridColumn nsx = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn nsy = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn nsz = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn ntb = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn nte = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit ntf = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        private System.Data.DataView ntg = new System.Data.DataView();
        // The list page's last label and button, which LoadLabel captions.
        private System.Windows.Forms.Label nth => this.label35;
        private System.Windows.Forms.Button nti => this.button5;
        /// <summary>
        /// A Panel made at field initialisation. It holds no controls until some step adds them.
        /// </summary>
        private System.Windows.Forms.Panel pan_pur_can = new System.Windows.Forms.Panel();
        /// <summary>
        /// pdConRate, pdExtraAmount and pdPassedBaseQty start at 0.0. In double arithmetic,
        /// dividing by pdConRate before it is set gives infinity or NaN rather than an exception.
        /// </summary>
        private double pdConRate;
        private double pdExtraAmount;
        private double pdPassedBaseQty;
        /// <summary>
        /// Starts null, like pszRecordedBy and pszReferenceNo.
        /// </summary>
        private string pddesCAN;
        /// <summary>
        /// Reads the static FrmMain.piFormNo at each access and keeps no copy. It reports the value
        /// at the moment of reading, so a change to piFormNo made anywhere is seen here.
        /// </summary>
        private int pnCommandType { get { return FrmMain.piFormNo; } }
        private double pszLastOrderID;
        private string pszRecordedBy;
        private string pszReferenceNo;
        private DevExpress.XtraEditors.SplitContainerControl spcContainer => this.splitContainerControl1;
        private System.Data.DataView tCANView { get { return this.dvPurchase; } }
        /// <summary>
        /// A ComboBox created here with no items, so its SelectedIndex is -1. It is not the
        /// TabControl that cmbStatus returns.
        /// </summary>
        private System.Windows.Forms.ComboBox tcMain = new System.Windows.Forms.ComboBox();
        /// <summary>
        /// Reads nhy on every access and has no setter, so a colour is stored by writing nhy.
        /// </summary>
        private System.Drawing.Color tmpColor => this.nhy;
        /// <summary>
        /// txtCur, and txtRefCode, txtRefName and txtTaxRate below, are standalone TextBoxes whose
        /// Text starts empty.
        /// </summary>
        private System.Windows.Forms.TextBox txtCur = new System.Windows.Forms.TextBox();
        // The document number box: the save runs only when it holds a number, and writes it; the lookup and .Ledger's
        // save steps read it.
        private System.Windows.Forms.TextBox txtDONo { get { return this.txtDocumentNo; } }
        private System.Windows.Forms.TextBox txtRefCode = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.TextBox txtRefName = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.TextBox txtTaxRate = new System.Windows.Forms.TextBox();
        /// <summary>
        /// A CheckBox that starts unchecked, so Checked reads false until a step sets it.
        /// </summary>
        private System.Windows.Forms.CheckBox txtUpdateDate = new System.Windows.Forms.CheckBox();
        /// <summary>
        /// Reads nio and has no setter; the value is changed by writing nio, which starts at 0.
        /// </summary>
        private int vBtnUpdateInUse => this.nio;
    }
}
