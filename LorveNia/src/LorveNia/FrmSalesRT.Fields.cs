/*
 * Holds the storage of the partial form FrmSalesRT: controls, grid columns and views, ODBC
 * commands and readers, data sets and views, lists, counters, flags, amounts, and string constants
 * for column names, row filters, item types and report settings. The first class part adds short
 * properties that read and write word-named fields directly, so code that uses either name shares
 * one value. A few word-named properties in the second part chain through those short ones, so
 * pbCanSave reaches flag12 through fwe. piCurrentRow is worked out again on every read from the
 * form's binding position. Beyond that, the only code that runs here is the field initializers,
 * which create empty lists and GeneralPurpose objects when the form is constructed.
 */
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace LorveNia {
    // Short names for the objects that FrmSalesRT.Constructor.cs declares under word names.
    public partial class FrmSalesRT {
        /// <summary>
        /// Each short property is a plain get and set over one field, with no check, copy or event.
        /// Assigning through the short name, null included, changes the field itself and every
        /// other name bound to it. Pointing one of these at a different field silently moves every
        /// caller of the short name.
        /// </summary>
        ErrorProvider fta { get => errorProvider; set => errorProvider = value; }
        DevExpress.XtraReports.UI.XtraReport ftc { get => report; set => report = value; }
        /// <summary>
        /// Each command alias returns the same OdbcCommand object as its numbered field.
        /// CommandText, parameters or a connection set through either name are seen through the
        /// other.
        /// </summary>
        OdbcCommand fte { get => odbcCommand2; set => odbcCommand2 = value; }
        OdbcCommand ftg { get => odbcCommand4; set => odbcCommand4 = value; }
        OdbcCommand fth { get => odbcCommand5; set => odbcCommand5 = value; }
        OdbcCommand fti { get => odbcCommand6; set => odbcCommand6 = value; }
        OdbcCommand ftj { get => odbcCommand7; set => odbcCommand7 = value; }
        OdbcCommand ftk { get => odbcCommand8; set => odbcCommand8 = value; }
        OdbcCommand ftl { get => odbcCommand9; set => odbcCommand9 = value; }
        OdbcCommand ftn { get => odbcCommand11; set => odbcCommand11 = value; }
        OdbcCommand fto { get => odbcCommand12; set => odbcCommand12 = value; }
        OdbcCommand ftp { get => odbcCommand13; set => odbcCommand13 = value; }
        OdbcCommand ftq { get => odbcCommand14; set => odbcCommand14 = value; }
        OdbcCommand ftt { get => odbcCommand17; set => odbcCommand17 = value; }
        OdbcCommand ftu { get => odbcCommand18; set => odbcCommand18 = value; }
        OdbcCommand ftv { get => odbcCommand19; set => odbcCommand19 = value; }
        OdbcCommand ftw { get => odbcCommand20; set => odbcCommand20 = value; }
        OdbcCommand ftx { get => odbcCommand21; set => odbcCommand21 = value; }
        OdbcCommand fty { get => odbcCommand22; set => odbcCommand22 = value; }
        OdbcCommand ftz { get => odbcCommand23; set => odbcCommand23 = value; }
        OdbcCommand fua { get => odbcCommand24; set => odbcCommand24 = value; }
        OdbcCommand fub { get => odbcCommand25; set => odbcCommand25 = value; }
        OdbcCommand fuc { get => odbcCommand26; set => odbcCommand26 = value; }
        OdbcCommand fud { get => odbcCommand27; set => odbcCommand27 = value; }
        OdbcCommand fue { get => odbcCommand28; set => odbcCommand28 = value; }
        OdbcCommand fuf { get => odbcCommand29; set => odbcCommand29 = value; }
        OdbcCommand fug { get => odbcCommand30; set => odbcCommand30 = value; }
        OdbcCommand fuh { get => odbcCommand31; set => odbcCommand31 = value; }
        OdbcCommand fui { get => odbcCommand32; set => odbcCommand32 = value; }
        OdbcCommand fuj { get => odbcCommand33; set => odbcCommand33 = value; }
        OdbcCommand fuk { get => odbcCommand34; set => odbcCommand34 = value; }
        OdbcCommand ful { get => odbcCommand35; set => odbcCommand35 = value; }
        OdbcCommand fum { get => odbcCommand36; set => odbcCommand36 = value; }
        OdbcCommand fun { get => odbcCommand37; set => odbcCommand37 = value; }
        OdbcCommand fuo { get => odbcCommand38; set => odbcCommand38 = value; }
        OdbcCommand fup { get => odbcCommand39; set => odbcCommand39 = value; }
        OdbcCommand fuq { get => odbcCommand40; set => odbcCommand40 = value; }
        OdbcCommand fur { get => odbcCommand41; set => odbcCommand41 = value; }
        OdbcCommand fus { get => odbcCommand42; set => odbcCommand42 = value; }
        OdbcCommand fut { get => odbcCommand43; set => odbcCommand43 = value; }
        OdbcCommand fuu { get => odbcCommand44; set => odbcCommand44 = value; }
        OdbcCommand fuv { get => odbcCommand45; set => odbcCommand45 = value; }
        OdbcCommand fuw { get => odbcCommand46; set => odbcCommand46 = value; }
        OdbcCommand fux { get => odbcCommand47; set => odbcCommand47 = value; }
        OdbcCommand fuy { get => odbcCommand48; set => odbcCommand48 = value; }
        OdbcCommand fuz { get => odbcCommand49; set => odbcCommand49 = value; }
        OdbcCommand fvb { get => odbcCommand51; set => odbcCommand51 = value; }
        OdbcCommand fvf { get => odbcCommand55; set => odbcCommand55 = value; }
        OdbcCommand fvg { get => odbcCommand56; set => odbcCommand56 = value; }
        /// <summary>
        /// This is one reader shared by its two names. An open OdbcDataReader keeps its connection
        /// busy until it is closed. Close it before running another command on that connection.
        /// Also close it before storing a new reader here, or the old one stays open with nothing
        /// pointing to it.
        /// </summary>
        OdbcDataReader fvh { get => dataReader; set => dataReader = value; }
        /// <summary>
        /// This is not the same field as EnableDisableOption, though both hold this enum type.
        /// Setting one does not change the other.
        /// </summary>
        LorveNiaEnum.RefreshToolbarText fvj { get => refreshToolbarText; set => refreshToolbarText = value; }
        /// <summary>
        /// A Color field holds Color.Empty until it is assigned.
        /// </summary>
        System.Drawing.Color fvk { get => color1; set => color1 = value; }
        System.Drawing.Color fvl { get => color2; set => color2 = value; }
        /// <summary>
        /// fvn holds a DataRowView taken at some moment. Moving the current position of fvm
        /// afterwards does not update it, so re-read it after navigation.
        /// </summary>
        DataView fvm { get => dataView1; set => dataView1 = value; }
        DataRowView fvn { get => currentRowView; set => currentRowView = value; }
        /// <summary>
        /// Its field, generalPurpose, is separate from mGeneral, gpReport and daCode_Common_Name.
        /// Those three are each created with their own new GeneralPurpose, so no state is shared
        /// between these objects through these fields.
        /// </summary>
        GeneralPurpose fvr { get => generalPurpose; set => generalPurpose = value; }
        /// <summary>
        /// fvs and the GridCheckMarksSR property further down are two names for the one
        /// gridCheckMarks field.
        /// </summary>
        GridCheckMarksSR fvs { get => gridCheckMarks; set => gridCheckMarks = value; }
        /// <summary>
        /// These flags start false. Three of them also have word names further down: fvt is
        /// pbEdited, fvu is pbSaving and fwe is pbCanSave. Setting any name in a pair sets the
        /// other.
        /// </summary>
        bool fvt { get => flag1; set => flag1 = value; }
        bool fvu { get => flag2; set => flag2 = value; }
        bool fvv { get => flag3; set => flag3 = value; }
        bool fvw { get => flag4; set => flag4 = value; }
        bool fvx { get => flag5; set => flag5 = value; }
        bool fvy { get => flag6; set => flag6 = value; }
        bool fvz { get => flag7; set => flag7 = value; }
        bool fwa { get => flag8; set => flag8 = value; }
        bool fwb { get => flag9; set => flag9 = value; }
        bool fwc { get => flag10; set => flag10 = value; }
        bool fwd { get => flag11; set => flag11 = value; }
        bool fwe { get => flag12; set => flag12 = value; }
        bool fwf { get => flag13; set => flag13 = value; }
        bool fwg { get => flag14; set => flag14 = value; }
        bool fwh { get => flag15; set => flag15 = value; }
        bool fwi { get => flag16; set => flag16 = value; }
        bool fwj { get => flag17; set => flag17 = value; }
        bool fwk { get => flag18; set => flag18 = value; }
        bool fwl { get => flag19; set => flag19 = value; }
        /// <summary>
        /// These int fields start at 0 until assigned.
        /// </summary>
        int fwm { get => intValue1; set => intValue1 = value; }
        int fwn { get => intValue2; set => intValue2 = value; }
        int fwo { get => intValue3; set => intValue3 = value; }
        /// <summary>
        /// fwp is formHeight, the same storage as intCtHeight.
        /// </summary>
        int fwp { get => formHeight; set => formHeight = value; }
        /// <summary>
        /// fwq is formWidth, the same storage as intCbHeight, despite that property's name.
        /// </summary>
        int fwq { get => formWidth; set => formWidth = value; }
        int fwr { get => intValue4; set => intValue4 = value; }
        int fws { get => intValue5; set => intValue5 = value; }
        int fwt { get => position1; set => position1 = value; }
        int fwu { get => position2; set => position2 = value; }
        int fwv { get => intValue6; set => intValue6 = value; }
        int fww { get => intValue7; set => intValue7 = value; }
        int fwx { get => intValue8; set => intValue8 = value; }
        /// <summary>
        /// These amounts are binary floating point. Adding 0.1 ten times gives 0.9999999999999999,
        /// not 1. Totals built from them need rounding or a tolerance before they are compared for
        /// equality or shown.
        /// </summary>
        double fwy { get => amount1; set => amount1 = value; }
        double fwz { get => amount2; set => amount2 = value; }
        double fxa { get => amount3; set => amount3 = value; }
        double fxb { get => amount4; set => amount4 = value; }
        double fxc { get => amount5; set => amount5 = value; }
        double fxd { get => amount6; set => amount6 = value; }
        double fxe { get => amount7; set => amount7 = value; }
        double fxf { get => amount8; set => amount8 = value; }
        double fxg { get => amount9; set => amount9 = value; }
        double fxh { get => amount10; set => amount10 = value; }
        double fxi { get => rate; set => rate = value; }
        /// <summary>
        /// fxj maps to flag20, not to the next flag in the run above. It is not tied to fwl, which
        /// is flag19.
        /// </summary>
        bool fxj { get => flag20; set => flag20 = value; }
        /// <summary>
        /// String fields with no initializer start as null. Concatenation treats null as empty, but
        /// calling a method on one before it is assigned throws NullReferenceException.
        /// </summary>
        string fxk { get => text1; set => text1 = value; }
        string fxl { get => text2; set => text2 = value; }
        string fxm { get => text3; set => text3 = value; }
        string fxn { get => text4; set => text4 = value; }
        string fxo { get => text5; set => text5 = value; }
        string fxp { get => text6; set => text6 = value; }
        string fxq { get => text7; set => text7 = value; }
        string fxr { get => text8; set => text8 = value; }
        string fxs { get => text9; set => text9 = value; }
        string fxt { get => text10; set => text10 = value; }
        string fxu { get => text11; set => text11 = value; }
        string fxv { get => text12; set => text12 = value; }
        string fxw { get => text13; set => text13 = value; }
        string fxx { get => text14; set => text14 = value; }
        string fxy { get => text15; set => text15 = value; }
        string fxz { get => text16; set => text16 = value; }
        string fya { get => text17; set => text17 = value; }
        string fyb { get => text18; set => text18 = value; }
        string fyd { get => text20; set => text20 = value; }
        /// <summary>
        /// A DialogResult field starts as DialogResult.None until a dialog result is stored.
        /// </summary>
        DialogResult fye { get => dialogResult; set => dialogResult = value; }
        /// <summary>
        /// ArrayList holds object, so every item read from these lists needs a cast or a type
        /// check. A wrong cast throws InvalidCastException at the read, not where the item was
        /// added.
        /// </summary>
        ArrayList fyf { get => list1; set => list1 = value; }
        ArrayList fyg { get => list2; set => list2 = value; }
        ArrayList fyh { get => list3; set => list3 = value; }
        ArrayList fyq { get => list12; set => list12 = value; }
        ArrayList fyt { get => list15; set => list15 = value; }
        ArrayList fyu { get => list16; set => list16 = value; }
        ArrayList fyy { get => list20; set => list20 = value; }
        ArrayList fza { get => list22; set => list22 = value; }
        ArrayList fze { get => list26; set => list26 = value; }
        ArrayList fzf { get => list27; set => list27 = value; }
        ArrayList fzg { get => list28; set => list28 = value; }
        ArrayList fzk { get => list32; set => list32 = value; }
        ArrayList fzl { get => list33; set => list33 = value; }
        /// <summary>
        /// These aliases hand out the designer's control objects themselves. Changing a property
        /// through the short name changes the control on the form.
        /// </summary>
        System.Windows.Forms.TabControl fzn { get => tabControl1; set => tabControl1 = value; }
        AccPanel fzq { get => accPanel1; set => accPanel1 = value; }
        System.Windows.Forms.ComboBox fzr { get => comboBox1; set => comboBox1 = value; }
        System.Windows.Forms.Label fzu { get => label3; set => label3 = value; }
        System.Windows.Forms.TextBox fzx { get => textBox1; set => textBox1 = value; }
        DataView fzz { get => dataView2; set => dataView2 = value; }
        DataView gaa { get => dataView3; set => dataView3 = value; }
        DataView gab { get => dataView4; set => dataView4 = value; }
        /// <summary>
        /// gae, the dsInventory property and the read-only dsCD all reach dsInventory1. Assigning
        /// through gae or dsInventory replaces the set for all three.
        /// </summary>
        dsInventory gae { get => dsInventory1; set => dsInventory1 = value; }
        DataView gaf { get => dataView7; set => dataView7 = value; }
        System.Windows.Forms.CheckBox gag { get => checkBox2; set => checkBox2 = value; }
        DataView gbv { get => dataView9; set => dataView9 = value; }
        AccPanel gcm { get => accPanel2; set => accPanel2 = value; }
        AccPanel gda { get => accPanel3; set => accPanel3 = value; }
        /// <summary>
        /// gdq reaches dsInventoryR1, a data set of a different type from dsInventory1. Rows in one
        /// do not appear in the other.
        /// </summary>
        dsInventoryR gdq { get => dsInventoryR1; set => dsInventoryR1 = value; }
        CustomGridView gkk { get => customGridView1; set => customGridView1 = value; }
        /// <summary>
        /// A MemoryStream keeps one Position for reading and writing. After 100 bytes are written,
        /// Position is 100 and a read returns nothing until Position is set back to 0. Reusing one
        /// of these streams needs that reset.
        /// </summary>
        System.IO.MemoryStream gkr { get => memoryStream1; set => memoryStream1 = value; }
        System.IO.MemoryStream gks { get => memoryStream2; set => memoryStream2 = value; }
        System.IO.MemoryStream gkt { get => memoryStream3; set => memoryStream3 = value; }
        System.IO.MemoryStream gku { get => memoryStream4; set => memoryStream4 = value; }
        System.IO.MemoryStream gkv { get => memoryStream5; set => memoryStream5 = value; }
        // The names the Load file (FrmSalesRT.Load.cs) and .OrderSet.cs use for these two.
        GridCheckMarksSR GridCheckMarksSR { get => gridCheckMarks; set => gridCheckMarks = value; }
        /// <summary>
        /// The same member-and-type name rule applies here for dsInventory.
        /// </summary>
        dsInventory dsInventory { get => dsInventory1; set => dsInventory1 = value; }
    }

    // Fields of the controls, components and values the code uses.
    public partial class FrmSalesRT {
        /// <summary>
        /// Field initializers run before any constructor body. So these lists, and the other
        /// initialized lists and GeneralPurpose objects below, already exist and are empty when
        /// constructor code first touches them.
        /// </summary>
        private ArrayList Customds = new ArrayList();
        /// <summary>
        /// This field is distinct from refreshToolbarText, which fvj reaches.
        /// </summary>
        private LorveNiaEnum.RefreshToolbarText EnableDisableOption;
        /// <summary>
        /// This starts false, like bMax and the other bool fields that have no initializer.
        /// </summary>
        private bool FirstTimeStart;
        private ArrayList alReports = new ArrayList();
        private ArrayList alReportsEmpty = new ArrayList();
        private ArrayList alUnits = new ArrayList();
        private ArrayList alUnitsAll = new ArrayList();
        private ArrayList alUnitsMany = new ArrayList();
        private bool bMax;
        private System.Windows.Forms.BindingSource bindingSourceVolDis;
        /// <summary>
        /// Go by the declared types, not the prefixes. cbCurrency and cbDiscount through
        /// cbDiscount4 are TextBoxes, cbSelectAll is a DataView and cbStatus is a grid column.
        /// </summary>
        private System.Windows.Forms.ComboBox cbBy;
        private System.Windows.Forms.ComboBox cbCompany;
        private System.Windows.Forms.TextBox cbCurrency;
        private System.Windows.Forms.ComboBox cbCustomer;
        private System.Windows.Forms.ComboBox cbCustomized;
        private System.Windows.Forms.TextBox cbDiscount;
        private System.Windows.Forms.TextBox cbDiscount1;
        private System.Windows.Forms.TextBox cbDiscount2;
        private System.Windows.Forms.TextBox cbDiscount3;
        private System.Windows.Forms.TextBox cbDiscount4;
        private System.Windows.Forms.ComboBox cbExchange;
        private System.Windows.Forms.CheckBox cbOverWrite;
        private System.Windows.Forms.ComboBox cbPayTerm;
        private System.Windows.Forms.CheckBox cbPrintLog;
        private System.Windows.Forms.ComboBox cbProject;
        private System.Windows.Forms.ComboBox cbRetrieve;
        private System.Windows.Forms.ComboBox cbSalesType;
        private System.Data.DataView cbSelectAll;
        private DevExpress.XtraGrid.Columns.GridColumn cbStatus;
        private System.Windows.Forms.ComboBox cboLocation;
        private System.Windows.Forms.ComboBox cboReport;
        private DevExpress.XtraGrid.Columns.GridColumn checkCollStatus;
        private DevExpress.XtraGrid.Columns.GridColumn checkGiro;
        private DevExpress.XtraGrid.Columns.GridColumn checkMarks;
        private System.Windows.Forms.CheckBox chkOrderSetFilter;
        /// <summary>
        /// OdbcCommand uses positional "?" markers in its text. Parameters bind in the order they
        /// sit in the Parameters collection, not by name. So the order in which parameters are
        /// added must match the markers' order in the command text.
        /// </summary>
        private System.Data.Odbc.OdbcCommand cmCD;
        private System.Data.Odbc.OdbcCommand cmdDeleteSales;
        private System.Data.Odbc.OdbcCommand cmdDeleteSalesLine;
        private System.Data.Odbc.OdbcCommand cmdDeleteSalesLineByNo;
        private System.Data.Odbc.OdbcCommand cmdDelete_Common_Name;
        private System.Data.Odbc.OdbcCommand cmdFindCustName;
        private System.Data.Odbc.OdbcCommand cmdFindCustPrice;
        private System.Data.Odbc.OdbcCommand cmdFindDocSeqCode;
        private System.Data.Odbc.OdbcCommand cmdFindEmployee;
        private System.Data.Odbc.OdbcCommand cmdFindLineCostitem;
        private System.Data.Odbc.OdbcCommand cmdFindPdt;
        private System.Data.Odbc.OdbcCommand cmdFindPdtBatch;
        private System.Data.Odbc.OdbcCommand cmdFindPdtCost;
        private System.Data.Odbc.OdbcCommand cmdFindPdtSalesLine;
        private System.Data.Odbc.OdbcCommand cmdFindPdtStock;
        private System.Data.Odbc.OdbcCommand cmdFindRefNo;
        private System.Data.Odbc.OdbcCommand cmdFindRefSales;
        private System.Data.Odbc.OdbcCommand cmdFindSales;
        private System.Data.Odbc.OdbcCommand cmdFindSalesDate;
        private System.Data.Odbc.OdbcCommand cmdFindSalesExtID;
        private System.Data.Odbc.OdbcCommand cmdFindSalesID;
        private System.Data.Odbc.OdbcCommand cmdFindSalesLine;
        private System.Data.Odbc.OdbcCommand cmdFindSalesLineByMas;
        private System.Data.Odbc.OdbcCommand cmdFindSalesReturn;
        private System.Data.Odbc.OdbcCommand cmdFindStock;
        private System.Data.Odbc.OdbcCommand cmdInsert2_Common_Name;
        private System.Data.Odbc.OdbcCommand cmdInsertJournal;
        private System.Data.Odbc.OdbcCommand cmdInsertJournalLine;
        private System.Data.Odbc.OdbcCommand cmdInsertSalesLine;
        private System.Data.Odbc.OdbcCommand cmdInsertStock;
        private System.Data.Odbc.OdbcCommand cmdInsertStockIn;
        private System.Data.Odbc.OdbcCommand cmdInsertStockOut;
        private System.Data.Odbc.OdbcCommand cmdInsert_Common_Name;
        private System.Data.Odbc.OdbcCommand cmdInventory;
        private System.Data.Odbc.OdbcCommand cmdInventoryLocation;
        private System.Data.Odbc.OdbcCommand cmdLatesSalesPDT;
        private System.Data.Odbc.OdbcCommand cmdMaxID;
        private System.Data.Odbc.OdbcCommand cmdSales;
        private System.Data.Odbc.OdbcCommand cmdSearch;
        private System.Data.Odbc.OdbcCommand cmdSearch2ID;
        private System.Data.Odbc.OdbcCommand cmdSearch3ID;
        private System.Data.Odbc.OdbcCommand cmdSearch4ID;
        private System.Data.Odbc.OdbcCommand cmdSearch5ID;
        private System.Data.Odbc.OdbcCommand cmdSearch6ID;
        private System.Data.Odbc.OdbcCommand cmdSearchAll;
        private System.Data.Odbc.OdbcCommand cmdSearchID;
        private System.Data.Odbc.OdbcCommand cmdSearchSalesHistory;
        private System.Data.Odbc.OdbcCommand cmdSearchSalesHistory2;
        private System.Data.Odbc.OdbcCommand cmdSearchSalesList;
        private System.Data.Odbc.OdbcCommand cmdSearch_Common_Name;
        private System.Data.Odbc.OdbcCommand cmdStockQuantity;
        private System.Data.Odbc.OdbcCommand cmdUpdateCurRate;
        private System.Data.Odbc.OdbcCommand cmdUpdateLedger;
        private System.Data.Odbc.OdbcCommand cmdUpdateSales;
        private System.Data.Odbc.OdbcCommand cmdUpdateSalesAmount;
        private System.Data.Odbc.OdbcCommand cmdUpdateSalesLine;
        private System.Data.Odbc.OdbcCommand cmdUpdateSalesReturn;
        private System.Data.Odbc.OdbcCommand cmdUpdateStock;
        private DevExpress.XtraGrid.Columns.GridColumn colAllocation;
        /// <summary>
        /// colCheckMark is a repository editor, not a grid column. A column shows it only once it
        /// is set as that column's ColumnEdit.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit colCheckMark;
        private DevExpress.XtraGrid.Columns.GridColumn colCostCurrencyID;
        private DevExpress.XtraGrid.Columns.GridColumn colImage;
        private DevExpress.XtraGrid.Columns.GridColumn colItemID;
        private DevExpress.XtraGrid.Columns.GridColumn colItemStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colPriceTaxMh;
        private DevExpress.XtraGrid.Columns.GridColumn colQty;
        private DevExpress.XtraGrid.Columns.GridColumn colQtyB;
        private DevExpress.XtraGrid.Columns.GridColumn colStkUdf1;
        private DevExpress.XtraGrid.Columns.GridColumn colStkUdf2;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitOfMeasure;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitOfMeasureEdit;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitPrice;
        /// <summary>
        /// These constants are compiled into every use site as values. "Service" and "Text" here
        /// are the same values as psItemTypeService and psItemTypeText further down. Changing only
        /// one of a pair would make code that compares against the two names disagree.
        /// </summary>
        private const string const_ItemType_Inv = "Inventory";
        private const string const_ItemType_Non = "Non-Inventory";
        private const string const_ItemType_Oth = "Other";
        private const string const_ItemType_Ser = "Service";
        private const string const_ItemType_Txt = "Text";
        /// <summary>
        /// This is a separate GeneralPurpose object, created when the form is constructed.
        /// </summary>
        private GeneralPurpose daCode_Common_Name = new GeneralPurpose();
        /// <summary>
        /// These are column names for DataRow and DataTable lookups. A DataRow indexer given a name
        /// that no column has throws ArgumentException. Column lookup by name ignores case unless
        /// two columns differ only by case, so each constant must match an existing column apart
        /// from case.
        /// </summary>
        private const string dcAllItems = "AllItems";
        private const string dcAmount = "Amount";
        private const string dcBarcode = "Barcode";
        private const string dcCost = "Cost";
        private const string dcDescription = "Description";
        private const string dcDiscountAmount = "DiscountAmount";
        private const string dcDiscountItemID = "DiscountItemID";
        private const string dcDocDate = "DocDate";
        private const string dcDocNo = "DocNo";
        private const string dcExpireDate = "ExpireDate";
        private const string dcGTIN = "GTIN";
        private const string dcHeaderDocNo = "HeaderDocNo";
        private const string dcIsPercent = "IsPercent";
        private const string dcItemID = "ItemID";
        private const string dcItemName = "ItemName";
        private const string dcItemType = "ItemType";
        private const string dcLocationID = "LocationID";
        private const string dcLotNo = "LotNo";
        private const string dcManyUnits = "ManyUnits";
        private const string dcPrice = "Price";
        private const string dcQtyPer = "QtyPer";
        private const string dcQuantity = "Quantity";
        private const string dcQuantityPerSet = "QuantityPerSet";
        private const string dcRefDocNo = "RefDocNo";
        /// <summary>
        /// RowID and RefRowID are two separate columns. Swapping the constants would read one value
        /// where the other is meant.
        /// </summary>
        private const string dcRefRowID = "RefRowID";
        private const string dcRowID = "RowID";
        private const string dcSaleOrderDocNo = "SaleOrderDocNo";
        private const string dcSetDocNo = "SetDocNo";
        private const string dcSetStatus = "SetStatus";
        private const string dcShortName = "ShortName";
        private const string dcStockPrice = "StockPrice";
        private const string dcStockQuantity = "StockQuantity";
        private const string dcUnitOfMeasureID = "UnitOfMeasureID";
        private const string dcVatAmount = "VatAmount";
        private const string dcVatType = "VatType";
        private DevExpress.XtraTab.XtraTabControl dfTabT;
        /// <summary>
        /// drInventory and myCDR3 are more shared readers, each with the same open-and-close rule
        /// as fvh.
        /// </summary>
        private System.Data.Odbc.OdbcDataReader drInventory;
        private System.Data.DataView drawOrderSetMem;
        private System.Data.DataView drawSaleOrderDetail;
        /// <summary>
        /// This DataRowView is held as a field, so it does not follow later moves of the current
        /// row. Compare piCurrentRow, which is read again each time.
        /// </summary>
        private System.Data.DataRowView drvSaleOrderDetailSet;
        // The Load file's names for the designer's two data sets.
        private dsInventory dsCD => dsInventory1;
        /// <summary>
        /// dsCS likewise returns dsCommon1 on every read and cannot be assigned.
        /// </summary>
        private dsCommon dsCS => dsCommon1;
        /// <summary>
        /// DataSet.Tables given an unknown name returns null rather than throwing. A table looked
        /// up here by a name such as psTableSaleOrder must be checked before use if it may be
        /// missing.
        /// </summary>
        private System.Data.DataSet dsSaleOrderSet;
        private System.Windows.Forms.DateTimePicker dteFrom;
        private System.Windows.Forms.DateTimePicker dteTo;
        private System.Windows.Forms.DateTimePicker dtpDocDate;
        private System.Data.DataView dtvSales;
        private System.Data.DataView dvDiscount;
        private System.Data.DataView dvInventory;
        private System.Data.DataView dvItem;
        private System.Data.DataView dvReport;
        /// <summary>
        /// These fields are designer objects with short names. Their declared types are all that
        /// shows what each one is.
        /// </summary>
        private System.Windows.Forms.TextBox gai;
        private System.Windows.Forms.TextBox gal;
        private System.Windows.Forms.TextBox gan;
        private System.Windows.Forms.TextBox gao;
        private System.Windows.Forms.ComboBox gap;
        private System.Windows.Forms.TextBox gaq;
        private System.Windows.Forms.TextBox gay;
        private System.Windows.Forms.TextBox gaz;
        private System.Windows.Forms.TextBox gba;
        private System.Windows.Forms.TextBox gbb;
        private System.Windows.Forms.DateTimePicker gbq;
        private System.Windows.Forms.DateTimePicker gbr;
        private System.Data.DataView gbs;
        private System.Windows.Forms.CheckBox gbt;
        private System.Windows.Forms.ComboBox gbu;
        private System.Windows.Forms.ComboBox gbx;
        private System.Windows.Forms.TextBox gbz;
        private DevExpress.XtraGrid.Columns.GridColumn gcApprovedBy;
        private DevExpress.XtraGrid.Columns.GridColumn gcDept;
        /// <summary>
        /// gcSOItem is a repository editor, not a column. It appears in a grid only through a
        /// column's ColumnEdit.
        /// </summary>
        private RepositoryItemCustomGridLookUpEdit gcSOItem;
        private System.Windows.Forms.TextBox gca;
        private System.Data.DataView gcc;
        private System.Windows.Forms.ComboBox gcd;
        private System.Windows.Forms.ComboBox gcf;
        private System.Windows.Forms.CheckBox gcg;
        private System.Windows.Forms.ComboBox gch;
        private System.Windows.Forms.TextBox gci;
        private System.Windows.Forms.DateTimePicker gcj;
        private DevExpress.XtraGrid.GridControl gclInventory;
        private DevExpress.XtraGrid.GridControl gclSaleOrderDetailSet;
        private System.Windows.Forms.TextBox gcp;
        private System.Windows.Forms.DateTimePicker gct;
        private System.Windows.Forms.DateTimePicker gcu;
        private System.Data.DataView gcv;
        private System.Windows.Forms.Button gcx;
        private System.Windows.Forms.DateTimePicker gcy;
        private System.Data.DataView gdb;
        private System.Data.DataView gde;
        private System.Windows.Forms.DateTimePicker gdi;
        private System.Windows.Forms.DateTimePicker gdl;
        private System.Data.DataView gdn;
        private System.Data.DataView gdo;
        private System.Data.DataView gdr;
        private System.Data.DataView gds;
        private System.Windows.Forms.TextBox gdw;
        private System.Windows.Forms.TextBox gdx;
        /// <summary>
        /// A GridView is the layout of a GridControl. A view only shows data once it belongs to a
        /// grid control.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gdz;
        private DevExpress.XtraGrid.Views.Grid.GridView ged;
        private System.Windows.Forms.Button gei;
        private System.Windows.Forms.Button gej;
        private DevExpress.XtraGrid.Views.Grid.GridView geu;
        private DevExpress.XtraGrid.Views.Grid.GridView gev;
        private System.Windows.Forms.TextBox gexCustId;
        private System.Windows.Forms.TextBox gexTax_Cn;
        private DevExpress.XtraGrid.Views.Grid.GridView gfn;
        private System.Windows.Forms.TextBox gfy;
        private System.Windows.Forms.TextBox gfz;
        private System.Windows.Forms.TextBox ggc;
        private System.Windows.Forms.TextBox gge;
        private System.Windows.Forms.TextBox ggf;
        private System.Windows.Forms.TextBox ggg;
        private System.Windows.Forms.TextBox ggh;
        private DevExpress.XtraTab.XtraTabControl ggm;
        private DevExpress.XtraGrid.GridControl ggn;
        private DevExpress.XtraGrid.Views.Grid.GridView ggo;
        private DevExpress.XtraGrid.Columns.GridColumn ggs;
        private DevExpress.XtraGrid.Columns.GridColumn ggu;
        private DevExpress.XtraGrid.Columns.GridColumn ggw;
        private DevExpress.XtraGrid.Columns.GridColumn ggz;
        private DevExpress.XtraGrid.Columns.GridColumn ghb;
        private DevExpress.XtraGrid.Columns.GridColumn ghh;
        private DevExpress.XtraGrid.GridControl ghp;
        private DevExpress.XtraGrid.Views.Grid.GridView ghq;
        private DevExpress.XtraGrid.Columns.GridColumn ghs;
        private DevExpress.XtraGrid.Columns.GridColumn ghu;
        private DevExpress.XtraGrid.Columns.GridColumn gia;
        private DevExpress.XtraEditors.LookUpEdit giu;
        private System.Data.DataView gjc;
        private DevExpress.XtraGrid.GridControl gjd;
        private DevExpress.XtraGrid.Views.Grid.GridView gje;
        private System.Windows.Forms.TextBox gjo;
        private System.Windows.Forms.TextBox gjq;
        private DevExpress.XtraGrid.GridControl gju;
        private DevExpress.XtraGrid.Views.Grid.GridView gjv;
        private DevExpress.XtraGrid.Columns.GridColumn gjw;
        private System.Windows.Forms.TextBox gkh;
        /// <summary>
        /// These start as false, null, 0 and 0.0 until assigned.
        /// </summary>
        private bool gkq;
        private string gkw;
        private int gkx;
        private double gky;
        private bool gkz;
        private DevExpress.XtraGrid.Columns.GridColumn gpAcc;
        private DevExpress.XtraEditors.GroupControl gpCollStatus;
        private DevExpress.XtraEditors.GroupControl gpCost;
        private DevExpress.XtraGrid.Columns.GridColumn gpDescription;
        private DevExpress.XtraGrid.Columns.GridColumn gpExcl;
        private DevExpress.XtraEditors.GroupControl gpPayStatus;
        private DevExpress.XtraGrid.Columns.GridColumn gpPostTerm;
        private DevExpress.XtraEditors.GroupControl gpPrice;
        /// <summary>
        /// gpReport is another separate GeneralPurpose object, created with the form.
        /// </summary>
        private GeneralPurpose gpReport = new GeneralPurpose();
        private DevExpress.XtraGrid.Columns.GridColumn gpSource;
        private DevExpress.XtraGrid.Columns.GridColumn gpStatus;
        private DevExpress.XtraEditors.GroupControl gpStkBal;
        private DevExpress.XtraGrid.Views.Grid.GridView gv1;
        private DevExpress.XtraGrid.Views.Grid.GridView gv3;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCollectionList;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCollectionStatus;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCost;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPayment;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPrice;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRM;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSO;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSaleOrderDetailSet;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSaleOrderDetailSetEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSales;
        /// <summary>
        /// This starts at 0 until a sales type is stored.
        /// </summary>
        private int iSalesType;
        // LoadLabel's ControlsSizeSave(this, width, height): the design size that the constructor keeps
        // and that .Numbers's ControlsSizeGet reads as fwq, fwp.
        private int intCbHeight { get => formWidth; set => formWidth = value; }
        /// <summary>
        /// intCtHeight reaches formHeight, the same storage as fwp.
        /// </summary>
        private int intCtHeight { get => formHeight; set => formHeight = value; }
        private System.Windows.Forms.Label lAmount;
        private System.Windows.Forms.Label lApprovedBy;
        private System.Windows.Forms.Label lBalanceCollAmt;
        private System.Windows.Forms.Label lCode;
        private System.Windows.Forms.Label lCollExcludeTaxAmt;
        private System.Windows.Forms.Label lCollection;
        private System.Windows.Forms.Label lCost;
        private System.Windows.Forms.Label lCostTaxAmt;
        private System.Windows.Forms.Label lCurrentAmt;
        private System.Windows.Forms.Label lExcludeTaxAmt;
        private System.Windows.Forms.Label lName;
        private System.Windows.Forms.Label lPayExcludeTaxAmt;
        private System.Windows.Forms.Label lPayment;
        private System.Windows.Forms.Label lPhCurrentAmt;
        private System.Windows.Forms.Label lRemark;
        private System.Windows.Forms.Label lSales;
        private System.Windows.Forms.Label lSalesType;
        private System.Windows.Forms.Label lSidebar;
        private System.Windows.Forms.Label labelControl10;
        private System.Windows.Forms.Label labelControl11;
        private System.Windows.Forms.Label labelControl13;
        private System.Windows.Forms.Label labelControl14;
        private System.Windows.Forms.Label labelControl15;
        private System.Windows.Forms.Label labelControl16;
        private System.Windows.Forms.Label labelControl17;
        private System.Windows.Forms.Label labelControl21;
        private System.Windows.Forms.Label labelControl22;
        private System.Windows.Forms.Label labelControl24;
        private System.Windows.Forms.Label labelControl26;
        private System.Windows.Forms.Label labelControl27;
        private System.Windows.Forms.Label labelControl3;
        private System.Windows.Forms.Label labelControl32;
        private System.Windows.Forms.Label labelControl35;
        private System.Windows.Forms.Label labelControl4;
        private System.Windows.Forms.Label labelControl41;
        private System.Windows.Forms.Label labelControl42;
        private System.Windows.Forms.Label labelControl47;
        private System.Windows.Forms.Label labelControl5;
        private System.Windows.Forms.Label labelControl6;
        private System.Windows.Forms.Label labelControl7;
        private System.Windows.Forms.Label labelControl8;
        private System.Windows.Forms.Label labelControl9;
        /// <summary>
        /// mGeneral is a third separate GeneralPurpose object, with no link to gpReport or
        /// daCode_Common_Name.
        /// </summary>
        private GeneralPurpose mGeneral = new GeneralPurpose();
        /// <summary>
        /// These message numbers start at 0 until assigned.
        /// </summary>
        private int msgItemNotFound;
        private int msgStockNotEnough;
        private System.Data.Odbc.OdbcDataReader myCDR3;
        private System.Windows.Forms.Label pInformation;
        /// <summary>
        /// Each parl list is created empty here, so code can add to it without a null check. Each
        /// list belongs to this form alone, and ArrayList does no locking, so it should be filled
        /// and read on one thread.
        /// </summary>
        private ArrayList parlAccList = new ArrayList();
        private ArrayList parlAll = new ArrayList();
        private ArrayList parlAllocation = new ArrayList();
        private ArrayList parlCollectionStatus = new ArrayList();
        private ArrayList parlConfig = new ArrayList();
        private ArrayList parlGTax_Cn = new ArrayList();
        private ArrayList parlMethod = new ArrayList();
        private ArrayList parlPTax_Cn = new ArrayList();
        private ArrayList parlPay_Method = new ArrayList();
        private ArrayList parlPaymentStatus = new ArrayList();
        private ArrayList parlPeriod = new ArrayList();
        private ArrayList parlPhTax_Cn = new ArrayList();
        private ArrayList parlProject = new ArrayList();
        private ArrayList parlQuotation = new ArrayList();
        private ArrayList parlSCompany = new ArrayList();
        private ArrayList parlSCurrency = new ArrayList();
        private ArrayList parlSOStatus = new ArrayList();
        private ArrayList parlSOUDF_1 = new ArrayList();
        private ArrayList parlSOUDF_2 = new ArrayList();
        private ArrayList parlSOUDF_3 = new ArrayList();
        private ArrayList parlSTax_Cn = new ArrayList();
        private ArrayList parlSTax_Cn1 = new ArrayList();
        private ArrayList parlSUDF_1 = new ArrayList();
        private ArrayList parlSUDF_2 = new ArrayList();
        private ArrayList parlSUDF_3 = new ArrayList();
        private ArrayList parlSalesType = new ArrayList();
        private ArrayList parlSalesman = new ArrayList();
        private ArrayList parlSoTax_Cn = new ArrayList();
        private ArrayList parlStatus = new ArrayList();
        private ArrayList parlTaxTypeDesc = new ArrayList();
        private DevExpress.XtraGrid.Columns.GridColumn payAcc;
        private DevExpress.XtraGrid.Columns.GridColumn payAccount;
        private DevExpress.XtraGrid.Columns.GridColumn payApproveBy;
        private DevExpress.XtraGrid.Columns.GridColumn payCash;
        private DevExpress.XtraGrid.Columns.GridColumn payCurrentBalAmt;
        private DevExpress.XtraGrid.Columns.GridColumn payDept;
        private DevExpress.XtraGrid.Columns.GridColumn payDesc;
        private DevExpress.XtraGrid.Columns.GridColumn payDescription;
        private DevExpress.XtraGrid.Columns.GridColumn payPostTerm;
        private DevExpress.XtraGrid.Columns.GridColumn paySource;
        private DevExpress.XtraGrid.Columns.GridColumn payTaxAmt;
        private DevExpress.XtraGrid.Columns.GridColumn payTerm;
        private bool pbAmountChanged;
        // .OrderSet's change steps guard on the new and edit flags and mark the record changed; AddRecord
        // and EditRecord set them.
        private bool pbCanSave { get => fwe; set => fwe = value; }
        private bool pbEditClosedInvoice;
        /// <summary>
        /// pbEdited reaches flag1 through fvt, so clearing any of the three names clears them all.
        /// </summary>
        private bool pbEdited { get => fvt; set => fvt = value; }
        private bool pbItemModified;
        private bool pbItemSelected;
        /// <summary>
        /// pbSaving reaches flag2 through fvu.
        /// </summary>
        private bool pbSaving { get => fvu; set => fvu = value; }
        /// <summary>
        /// These colors are Color.Empty until assigned.
        /// </summary>
        private System.Drawing.Color pcCheckBackColor;
        private System.Drawing.Color pcFormBackColor;
        // The order-set line that .OrderSet's steps (ScanItem, the cell drawing) work on: the current row of
        // tSaleOrderDetailSet.
        private int piCurrentRow => this.BindingContext[tSaleOrderDetailSet].Position;
        private int piFormNo;
        private System.Windows.Forms.Panel pnlMaster;
        private string psCN;
        private string psConfig;
        /// <summary>
        /// In a DataView RowFilter, a quote inside a quoted literal must be doubled. A customer id
        /// of A'B has to appear as CustomerID = 'A''B'. That is built from this prefix, the id with
        /// each quote replaced by psEscapedQuote, and psQuote.
        /// </summary>
        private const string psCustomerFilter = "CustomerID = '";
        private string psDiscount;
        private const string psEscapedQuote = "''";
        /// <summary>
        /// "yyMMdd" reads six digits: two each for year, month and day, with the en-US culture
        /// fixing how they are parsed. A two-digit year maps to a century through that culture
        /// calendar's TwoDigitYearMax.
        /// </summary>
        private const string psExpireDateCulture = "en-US";
        private const string psExpireDateFormat = "yyMMdd";
        private string psGlobalDiscount;
        /// <summary>
        /// These pieces wrap a value in text. " (" + X + ")" gives " (X)", and " '" + X gives "
        /// 'X".
        /// </summary>
        private const string psItemClose = ")";
        private const string psItemNotFoundOpen = " '";
        private const string psItemOpen = " (";
        private const string psItemTypeFixed = "Fixed";
        private const string psItemTypeLot = "Lot";
        private const string psItemTypeModifier = "Modifier";
        private const string psItemTypeSerial = "Serial";
        private const string psItemTypeService = "Service";
        private const string psItemTypeSet = "Set";
        private const string psItemTypeText = "Text";
        private string psMethod;
        /// <summary>
        /// This filter text spells out the column dcSetStatus and the value psSetStatusNew. If
        /// either constant changes, this filter must change with it, or it will match other rows or
        /// fail on an unknown column.
        /// </summary>
        private const string psOrderSetFilter = "SetStatus = 'New'";
        private string psQuotation;
        private string psQuotationNoGst;
        private const string psQuote = "'";
        private string psReportDesignName;
        /// <summary>
        /// These two strings name report properties: "ReportUnit" and "ReportPrintOptions".
        /// </summary>
        private const string psReportPropertyFirst = "ReportUnit";
        private const string psReportPropertySecond = "ReportPrintOptions";
        private const string psReportTagSet = "Set";
        private const string psReportTagSetDetail = "SetDetail";
        private const string psReportType = "SalesReturn";
        private string psSOUDF_1;
        private string psSOUDF_2;
        private string psSOUDF_3;
        /// <summary>
        /// In SendKeys syntax, "{TAB}" stands for one press of the Tab key. It goes to the window
        /// that has focus when it is sent, not always to this form.
        /// </summary>
        private const string psSendKeyTab = "{TAB}";
        private const string psSetStatusNew = "New";
        private const string psStockNotEnough = "";
        /// <summary>
        /// These name tables by string. They must match the table names in the data set exactly as
        /// they will be looked up.
        /// </summary>
        private const string psTableSaleOrder = "SaleOrder";
        private const string psTableSaleOrderDetail = "SaleOrderDetail";
        private string psTypeCode;
        /// <summary>
        /// These repository lookup editors appear only in columns whose ColumnEdit points to them.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repAlloc;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repAllocation;
        private DevExpress.XtraGrid.Columns.GridColumn repApproveByGt;
        private DevExpress.XtraGrid.Columns.GridColumn repApprovedByStk;
        private DevExpress.XtraGrid.Columns.GridColumn repBonus;
        private DevExpress.XtraGrid.Columns.GridColumn repChar1;
        private DevExpress.XtraGrid.Columns.GridColumn repChar1Stk;
        private DevExpress.XtraGrid.Columns.GridColumn repChar2;
        private DevExpress.XtraGrid.Columns.GridColumn repChar2Stk;
        private DevExpress.XtraGrid.Columns.GridColumn repCharId1;
        private DevExpress.XtraGrid.Columns.GridColumn repCheckMark;
        private DevExpress.XtraGrid.Columns.GridColumn repChecked;
        private DevExpress.XtraGrid.Columns.GridColumn repCheckedDateStk;
        private DevExpress.XtraGrid.Columns.GridColumn repCompType;
        private DevExpress.XtraGrid.Columns.GridColumn repDept;
        private DevExpress.XtraGrid.Columns.GridColumn repDescription;
        private DevExpress.XtraGrid.Columns.GridColumn repDescription2;
        private DevExpress.XtraGrid.Columns.GridColumn repDescriptionId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repDisUDF_1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repDisUDF_2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repDisUDF_3;
        private DevExpress.XtraGrid.Columns.GridColumn repExcludeTaxAmtS;
        private DevExpress.XtraGrid.Columns.GridColumn repFC;
        private DevExpress.XtraGrid.Columns.GridColumn repFCId;
        private DevExpress.XtraGrid.Columns.GridColumn repFOC;
        private DevExpress.XtraGrid.Columns.GridColumn repGTaxTotal;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repID;
        private DevExpress.XtraGrid.Columns.GridColumn repLog1;
        private DevExpress.XtraGrid.Columns.GridColumn repLog1Gt;
        private DevExpress.XtraGrid.Columns.GridColumn repLog1Stk;
        private DevExpress.XtraGrid.Columns.GridColumn repLogDate2Gt;
        private DevExpress.XtraGrid.Columns.GridColumn repLogDateGt;
        private DevExpress.XtraGrid.Columns.GridColumn repLogDateStk;
        private DevExpress.XtraGrid.Columns.GridColumn repMarked;
        private DevExpress.XtraGrid.Columns.GridColumn repMarkedSales;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repMethod;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repPaymentStatus;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repPeriod;
        private DevExpress.XtraGrid.Columns.GridColumn repPeriodDesc;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repPhTaxCn;
        private DevExpress.XtraGrid.Columns.GridColumn repPriceDesc;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repPriceID;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repProject;
        private DevExpress.XtraGrid.Columns.GridColumn repQty;
        private DevExpress.XtraGrid.Columns.GridColumn repRemark;
        private DevExpress.XtraGrid.Columns.GridColumn repRtype;
        private DevExpress.XtraGrid.Columns.GridColumn repSC;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repSales;
        private DevExpress.XtraGrid.Columns.GridColumn repSalesStatusGt;
        private DevExpress.XtraGrid.Columns.GridColumn repSalesStatusStk;
        private DevExpress.XtraGrid.Columns.GridColumn repSalesType;
        private DevExpress.XtraGrid.Columns.GridColumn repSalesType2;
        private DevExpress.XtraGrid.Columns.GridColumn repSalesTypeId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repSearchID;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repSoTaxCn;
        private DevExpress.XtraGrid.Columns.GridColumn repSysId;
        private DevExpress.XtraGrid.Columns.GridColumn repSysLocalId;
        private DevExpress.XtraGrid.Columns.GridColumn repTaxAmt;
        private DevExpress.XtraGrid.Columns.GridColumn repTaxAmtId;
        private DevExpress.XtraGrid.Columns.GridColumn repTaxAmtP;
        private DevExpress.XtraGrid.Columns.GridColumn repTaxAmtPId;
        private DevExpress.XtraGrid.Columns.GridColumn repTaxAmtS;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repTaxCn;
        private DevExpress.XtraGrid.Columns.GridColumn repTaxCode;
        private DevExpress.XtraGrid.Columns.GridColumn repTaxCodeId;
        private DevExpress.XtraGrid.Columns.GridColumn repTaxTypeP;
        private DevExpress.XtraGrid.Columns.GridColumn repTaxTypeS;
        private DevExpress.XtraGrid.Columns.GridColumn repUpdateCount;
        /// <summary>
        /// rptSale, xtrSales and the report that ftc reaches are three separate report fields.
        /// Assigning one leaves the others as they were.
        /// </summary>
        private DevExpress.XtraReports.UI.XtraReport rptSale;
        /// <summary>
        /// piCurrentRow reads this view's binding position, so replacing this field also changes
        /// which manager that property reads.
        /// </summary>
        private System.Data.DataView tSaleOrderDetailSet;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabControl tabView;
        /// <summary>
        /// This form has both XtraTabControl and Windows Forms TabControl fields, such as tabView
        /// and fzn. They are separate controls with separate selected pages.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl tcSales;
        private System.Windows.Forms.Label tmInformation;
        private System.Windows.Forms.Label toggeCustName;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.TextBox txtDocNo;
        /// <summary>
        /// DateTimePicker.Value includes the time of day. Comparing ranges such as xdFrom to xdTo
        /// with the full value can leave out rows on the last day unless the dates are cut to whole
        /// days.
        /// </summary>
        private System.Windows.Forms.DateTimePicker xdFrom;
        private System.Windows.Forms.DateTimePicker xdInvoice;
        private System.Windows.Forms.DateTimePicker xdInvoiceP;
        private System.Windows.Forms.DateTimePicker xdSales;
        private System.Windows.Forms.DateTimePicker xdStkSalesOrderDate;
        private System.Windows.Forms.DateTimePicker xdTo;
        private DevExpress.XtraReports.UI.XtraReport xtrSales;
        /// <summary>
        /// This tab control holds the order-set detail controls. It is separate from tcSales and
        /// dfTabT, so switching tabs in one does not switch the others.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl xtraTabSaleOrderDetailSet;
    }
}
