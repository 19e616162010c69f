/*
 * Gives FrmPurchaseOrderRG2C's fields a second, short set of names: each property's getter returns
 * one field and its setter writes that same field, so nothing here holds state and both names
 * reach one object. Most targets are designer controls and data views, and many also have a
 * descriptive name in FrmPurchaseOrderRG2C.Designer.Joins.cs, so dataView1, for instance, is read
 * as dataView1, ahsz and dvPurchaseDetail. The rest forward to the form's working state: commands,
 * a reader, flags, counters, amounts, strings and lists. A write through any name replaces the
 * field for every name, and no property checks for null.
 */
namespace LorveNia
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraTab;
    using System.Collections;
    using System.Data;
    using System.Data.Common;
    using System.Data.Odbc;
    using System.Drawing;
    using System.Windows.Forms;

    // The short names under which the load, totals and list code (.Load, .Totals, .ListPanel) reach the
    // fields of FrmPurchaseOrderRG2C.cs.
    public partial class FrmPurchaseOrderRG2C
    {
        private ErrorProvider ahsb { get { return errorProvider1; } set { errorProvider1 = value; } }
        private FrmSplash ahsc { get { return splashForm; } set { splashForm = value; } }
        private DbProviderClass ahsd { get { return dbProvider; } set { dbProvider = value; } }
        /// <summary>
        /// ahse, ahsf and ahsg map dbCommand1 to dbCommand3 in order, typed as the general
        /// DbCommand and separate from the thirteen ODBC commands below.
        /// </summary>
        private DbCommand ahse { get { return dbCommand1; } set { dbCommand1 = value; } }
        private DbCommand ahsf { get { return dbCommand2; } set { dbCommand2 = value; } }
        private DbCommand ahsg { get { return dbCommand3; } set { dbCommand3 = value; } }
        /// <summary>
        /// ahsh to ahst map odbcCommand1 to odbcCommand13, with letters and numbers moving
        /// together, so ahsp, eight letters after ahsh, is odbcCommand9.
        /// </summary>
        private OdbcCommand ahsh { get { return odbcCommand1; } set { odbcCommand1 = value; } }
        private OdbcCommand ahsi { get { return odbcCommand2; } set { odbcCommand2 = value; } }
        private OdbcCommand ahsj { get { return odbcCommand3; } set { odbcCommand3 = value; } }
        private OdbcCommand ahsk { get { return odbcCommand4; } set { odbcCommand4 = value; } }
        private OdbcCommand ahsl { get { return odbcCommand5; } set { odbcCommand5 = value; } }
        private OdbcCommand ahsm { get { return odbcCommand6; } set { odbcCommand6 = value; } }
        private OdbcCommand ahsn { get { return odbcCommand7; } set { odbcCommand7 = value; } }
        private OdbcCommand ahso { get { return odbcCommand8; } set { odbcCommand8 = value; } }
        private OdbcCommand ahsp { get { return odbcCommand9; } set { odbcCommand9 = value; } }
        private OdbcCommand ahsq { get { return odbcCommand10; } set { odbcCommand10 = value; } }
        private OdbcCommand ahsr { get { return odbcCommand11; } set { odbcCommand11 = value; } }
        private OdbcCommand ahss { get { return odbcCommand12; } set { odbcCommand12 = value; } }
        private OdbcCommand ahst { get { return odbcCommand13; } set { odbcCommand13 = value; } }
        /// <summary>
        /// A reader stored through ahsu is the one that odbcReader returns afterwards, so closing
        /// it under either name closes it for both.
        /// </summary>
        private OdbcDataReader ahsu { get { return odbcReader; } set { odbcReader = value; } }
        private ToolTip ahsv { get { return toolTip1; } set { toolTip1 = value; } }
        private LorveNiaEnum.RefreshToolbarText ahsw { get { return toolbarTextMode; } set { toolbarTextMode = value; } }
        private Color ahsx { get { return storedColor1; } set { storedColor1 = value; } }
        private Color ahsy { get { return storedColor2; } set { storedColor2 = value; } }
        /// <summary>
        /// dataView1 is also dvPurchaseDetail in FrmPurchaseOrderRG2C.Designer.Joins.cs.
        /// </summary>
        private DataView ahsz { get { return dataView1; } set { dataView1 = value; } }
        private DataRowView ahta { get { return currentRowView; } set { currentRowView = value; } }
        /// <summary>
        /// popupGrid and popup are separate fields; setting one through ahtb or ahtc leaves the
        /// other unchanged.
        /// </summary>
        private PopupDataGridPOSO ahtb { get { return popupGrid; } set { popupGrid = value; } }
        private Popup ahtc { get { return popup; } set { popup = value; } }
        private GeneralPurpose ahtd { get { return generalPurpose; } set { generalPurpose = value; } }
        /// <summary>
        /// ahte to ahtl are stateFlag1 to stateFlag8 in order, then ahtn and ahto are stateFlag10
        /// and stateFlag11, so counting letters past ahtl gives the wrong flag.
        /// </summary>
        private bool ahte { get { return stateFlag1; } set { stateFlag1 = value; } }
        private bool ahtf { get { return stateFlag2; } set { stateFlag2 = value; } }
        private bool ahtg { get { return stateFlag3; } set { stateFlag3 = value; } }
        private bool ahth { get { return stateFlag4; } set { stateFlag4 = value; } }
        private bool ahti { get { return stateFlag5; } set { stateFlag5 = value; } }
        private bool ahtj { get { return stateFlag6; } set { stateFlag6 = value; } }
        private bool ahtk { get { return stateFlag7; } set { stateFlag7 = value; } }
        private bool ahtl { get { return stateFlag8; } set { stateFlag8 = value; } }
        private bool ahtn { get { return stateFlag10; } set { stateFlag10 = value; } }
        private bool ahto { get { return stateFlag11; } set { stateFlag11 = value; } }
        /// <summary>
        /// ahtp is originalHeight and ahtq is originalWidth, height first.
        /// </summary>
        private int ahtp { get { return originalHeight; } set { originalHeight = value; } }
        private int ahtq { get { return originalWidth; } set { originalWidth = value; } }
        private int ahtr { get { return counter1; } set { counter1 = value; } }
        private int ahts { get { return counter2; } set { counter2 = value; } }
        /// <summary>
        /// ahtt is amount1 but ahtv is amount3, and ahtw to ahty then run amount4 to amount6.
        /// </summary>
        private double ahtt { get { return amount1; } set { amount1 = value; } }
        private double ahtv { get { return amount3; } set { amount3 = value; } }
        private double ahtw { get { return amount4; } set { amount4 = value; } }
        private double ahtx { get { return amount5; } set { amount5 = value; } }
        private double ahty { get { return amount6; } set { amount6 = value; } }
        /// <summary>
        /// ahtz to ahuk cover textValue1 to textValue12 in order, with the sequence crossing from
        /// ahtz to ahua at textValue2.
        /// </summary>
        private string ahtz { get { return textValue1; } set { textValue1 = value; } }
        private string ahua { get { return textValue2; } set { textValue2 = value; } }
        private string ahub { get { return textValue3; } set { textValue3 = value; } }
        private string ahuc { get { return textValue4; } set { textValue4 = value; } }
        private string ahud { get { return textValue5; } set { textValue5 = value; } }
        private string ahue { get { return textValue6; } set { textValue6 = value; } }
        private string ahuf { get { return textValue7; } set { textValue7 = value; } }
        private string ahug { get { return textValue8; } set { textValue8 = value; } }
        private string ahuh { get { return textValue9; } set { textValue9 = value; } }
        private string ahui { get { return textValue10; } set { textValue10 = value; } }
        private string ahuj { get { return textValue11; } set { textValue11 = value; } }
        private string ahuk { get { return textValue12; } set { textValue12 = value; } }
        /// <summary>
        /// ahul shares dialogResult, so a result stored under one name is what any later check
        /// under the other reads.
        /// </summary>
        private DialogResult ahul { get { return dialogResult; } set { dialogResult = value; } }
        /// <summary>
        /// ahum to ahuz map list1 to list14 in order. A setter swaps the whole ArrayList: a
        /// reference taken earlier still points at the old list, and items added to it do not show
        /// through these names.
        /// </summary>
        private ArrayList ahum { get { return list1; } set { list1 = value; } }
        private ArrayList ahun { get { return list2; } set { list2 = value; } }
        private ArrayList ahuo { get { return list3; } set { list3 = value; } }
        private ArrayList ahup { get { return list4; } set { list4 = value; } }
        private ArrayList ahuq { get { return list5; } set { list5 = value; } }
        private ArrayList ahur { get { return list6; } set { list6 = value; } }
        private ArrayList ahus { get { return list7; } set { list7 = value; } }
        private ArrayList ahut { get { return list8; } set { list8 = value; } }
        private ArrayList ahuu { get { return list9; } set { list9 = value; } }
        private ArrayList ahuv { get { return list10; } set { list10 = value; } }
        private ArrayList ahuw { get { return list11; } set { list11 = value; } }
        private ArrayList ahux { get { return list12; } set { list12 = value; } }
        private ArrayList ahuy { get { return list13; } set { list13 = value; } }
        private ArrayList ahuz { get { return list14; } set { list14 = value; } }
        /// <summary>
        /// ahvb, ahvc and ahvd reach tabControl1, tabPage1 and tabPage2; the two pages are also
        /// tabPageGeneral and tabPageDetails.
        /// </summary>
        private TabControl ahvb { get { return tabControl1; } set { tabControl1 = value; } }
        private TabPage ahvc { get { return tabPage1; } set { tabPage1 = value; } }
        private TabPage ahvd { get { return tabPage2; } set { tabPage2 = value; } }
        private AccPanel ahve { get { return accPanel1; } set { accPanel1 = value; } }
        /// <summary>
        /// From here on, the short names follow no number order: ahvf is comboBox1 (cboVendor),
        /// while ahwc and ahwd are comboBox2 and comboBox3 (cboProject and cboDepartment).
        /// </summary>
        private ComboBox ahvf { get { return comboBox1; } set { comboBox1 = value; } }
        /// <summary>
        /// ahvg to ahvk are label1 to label5, and label6 onward starts at ahwq.
        /// </summary>
        private Label ahvg { get { return label1; } set { label1 = value; } }
        private Label ahvh { get { return label2; } set { label2 = value; } }
        private Label ahvi { get { return label3; } set { label3 = value; } }
        private Label ahvj { get { return label4; } set { label4 = value; } }
        private Label ahvk { get { return label5; } set { label5 = value; } }
        private TextBox ahvl { get { return textBox1; } set { textBox1 = value; } }
        /// <summary>
        /// ahvm and ahvs forward the two typed data sets, dsCommon1 and dsInventory1.
        /// </summary>
        private dsCommon ahvm { get { return dsCommon1; } set { dsCommon1 = value; } }
        /// <summary>
        /// ahvn, ahvo and ahvp are dataView2 to dataView4, read in
        /// FrmPurchaseOrderRG2C.Designer.Joins.cs as dvInventory, dvPurchase and dvVendor.
        /// </summary>
        private DataView ahvn { get { return dataView2; } set { dataView2 = value; } }
        private DataView ahvo { get { return dataView3; } set { dataView3 = value; } }
        private DataView ahvp { get { return dataView4; } set { dataView4 = value; } }
        private dsInventory ahvs { get { return dsInventory1; } set { dsInventory1 = value; } }
        private GroupBox ahvu { get { return groupBox1; } set { groupBox1 = value; } }
        /// <summary>
        /// ahvv, ahvy, ahwa and ahwb reach textBox2, 5, 7 and 8, which are txtVendorBalance,
        /// txtDiscount, txtTaxRate and txtTaxAmount.
        /// </summary>
        private TextBox ahvv { get { return textBox2; } set { textBox2 = value; } }
        private TextBox ahvy { get { return textBox5; } set { textBox5 = value; } }
        private TextBox ahwa { get { return textBox7; } set { textBox7 = value; } }
        private TextBox ahwb { get { return textBox8; } set { textBox8 = value; } }
        private ComboBox ahwc { get { return comboBox2; } set { comboBox2 = value; } }
        private ComboBox ahwd { get { return comboBox3; } set { comboBox3 = value; } }
        /// <summary>
        /// textBox16 and textBox17 are txtCreditDays and txtDeposit.
        /// </summary>
        private TextBox ahwl { get { return textBox16; } set { textBox16 = value; } }
        private TextBox ahwm { get { return textBox17; } set { textBox17 = value; } }
        /// <summary>
        /// comboBox4 and comboBox5 are cboTerms and cboShipVia.
        /// </summary>
        private ComboBox ahwn { get { return comboBox4; } set { comboBox4 = value; } }
        private ComboBox ahwo { get { return comboBox5; } set { comboBox5 = value; } }
        /// <summary>
        /// ahwq to ahxe run label6 to label20 in order.
        /// </summary>
        private Label ahwq { get { return label6; } set { label6 = value; } }
        private Label ahwr { get { return label7; } set { label7 = value; } }
        private Label ahws { get { return label8; } set { label8 = value; } }
        private Label ahwt { get { return label9; } set { label9 = value; } }
        private Label ahwu { get { return label10; } set { label10 = value; } }
        private Label ahwv { get { return label11; } set { label11 = value; } }
        private Label ahww { get { return label12; } set { label12 = value; } }
        private Label ahwx { get { return label13; } set { label13 = value; } }
        private Label ahwy { get { return label14; } set { label14 = value; } }
        private Label ahwz { get { return label15; } set { label15 = value; } }
        private Label ahxa { get { return label16; } set { label16 = value; } }
        private Label ahxb { get { return label17; } set { label17 = value; } }
        private Label ahxc { get { return label18; } set { label18 = value; } }
        private Label ahxd { get { return label19; } set { label19 = value; } }
        private Label ahxe { get { return label20; } set { label20 = value; } }
        /// <summary>
        /// ahxf and ahxg are dateTimePicker1 and dateTimePicker2, the reference and document dates;
        /// ahxt (dateTimePicker3) and ahzv (dateTimePicker4) further down are the delivery and
        /// confirm dates.
        /// </summary>
        private DateTimePicker ahxf { get { return dateTimePicker1; } set { dateTimePicker1 = value; } }
        private DateTimePicker ahxg { get { return dateTimePicker2; } set { dateTimePicker2 = value; } }
        private Label ahxj { get { return label21; } set { label21 = value; } }
        /// <summary>
        /// ahxk is textBox19, txtExchangeRate; the detail box textBox22 is ahzl, a separate
        /// control.
        /// </summary>
        private TextBox ahxk { get { return textBox19; } set { textBox19 = value; } }
        /// <summary>
        /// ahxl is checkBox2, chkTaxIncluded, and ahxm is comboBox6, cboTaxType.
        /// </summary>
        private CheckBox ahxl { get { return checkBox2; } set { checkBox2 = value; } }
        private ComboBox ahxm { get { return comboBox6; } set { comboBox6 = value; } }
        /// <summary>
        /// ahxn, ahxo, ahxp and ahxr are textBox20, button1, listBox1 and textBox21, named
        /// txtVendorName, btnFindVendor, lstVendorName and txtVendorCode.
        /// </summary>
        private TextBox ahxn { get { return textBox20; } set { textBox20 = value; } }
        private Button ahxo { get { return button1; } set { button1 = value; } }
        private ListBox ahxp { get { return listBox1; } set { listBox1 = value; } }
        private TextBox ahxr { get { return textBox21; } set { textBox21 = value; } }
        private Label ahxs { get { return label22; } set { label22 = value; } }
        private DateTimePicker ahxt { get { return dateTimePicker3; } set { dateTimePicker3 = value; } }
        private Label ahxu { get { return label23; } set { label23 = value; } }
        private Label ahxv { get { return label24; } set { label24 = value; } }
        private Label ahxw { get { return label25; } set { label25 = value; } }
        private Label ahxx { get { return label26; } set { label26 = value; } }
        private XtraTabControl ahxy { get { return xtraTabControl1; } set { xtraTabControl1 = value; } }
        /// <summary>
        /// ahxz and ahya forward gridControl1 and gridView1, and ahyb to ahyk the columns
        /// gridColumn1 to gridColumn10 in order.
        /// </summary>
        private GridControl ahxz { get { return gridControl1; } set { gridControl1 = value; } }
        private GridView ahya { get { return gridView1; } set { gridView1 = value; } }
        private GridColumn ahyb { get { return gridColumn1; } set { gridColumn1 = value; } }
        private GridColumn ahyc { get { return gridColumn2; } set { gridColumn2 = value; } }
        private GridColumn ahyd { get { return gridColumn3; } set { gridColumn3 = value; } }
        private GridColumn ahye { get { return gridColumn4; } set { gridColumn4 = value; } }
        private GridColumn ahyf { get { return gridColumn5; } set { gridColumn5 = value; } }
        private GridColumn ahyg { get { return gridColumn6; } set { gridColumn6 = value; } }
        private GridColumn ahyh { get { return gridColumn7; } set { gridColumn7 = value; } }
        private GridColumn ahyi { get { return gridColumn8; } set { gridColumn8 = value; } }
        private GridColumn ahyj { get { return gridColumn9; } set { gridColumn9 = value; } }
        private GridColumn ahyk { get { return gridColumn10; } set { gridColumn10 = value; } }
        /// <summary>
        /// ahyl, repositoryItemLookUpEdit1, sits between the tenth and eleventh columns in this
        /// list; ahym to ahyp then carry gridColumn11 to gridColumn14.
        /// </summary>
        private RepositoryItemLookUpEdit ahyl { get { return repositoryItemLookUpEdit1; } set { repositoryItemLookUpEdit1 = value; } }
        private GridColumn ahym { get { return gridColumn11; } set { gridColumn11 = value; } }
        private GridColumn ahyn { get { return gridColumn12; } set { gridColumn12 = value; } }
        private GridColumn ahyo { get { return gridColumn13; } set { gridColumn13 = value; } }
        private GridColumn ahyp { get { return gridColumn14; } set { gridColumn14 = value; } }
        private XtraTabPage ahyq { get { return xtraTabPage2; } set { xtraTabPage2 = value; } }
        /// <summary>
        /// ahyr and ahys forward gridControl2 and gridView2; ahyt to ahyx are gridColumn15 to
        /// gridColumn19, then ahyy is repositoryItemLookUpEdit2 before ahyz picks up gridColumn20.
        /// </summary>
        private GridControl ahyr { get { return gridControl2; } set { gridControl2 = value; } }
        private GridView ahys { get { return gridView2; } set { gridView2 = value; } }
        private GridColumn ahyt { get { return gridColumn15; } set { gridColumn15 = value; } }
        private GridColumn ahyu { get { return gridColumn16; } set { gridColumn16 = value; } }
        private GridColumn ahyv { get { return gridColumn17; } set { gridColumn17 = value; } }
        private GridColumn ahyw { get { return gridColumn18; } set { gridColumn18 = value; } }
        private GridColumn ahyx { get { return gridColumn19; } set { gridColumn19 = value; } }
        private RepositoryItemLookUpEdit ahyy { get { return repositoryItemLookUpEdit2; } set { repositoryItemLookUpEdit2 = value; } }
        private GridColumn ahyz { get { return gridColumn20; } set { gridColumn20 = value; } }
        private GridColumn ahza { get { return gridColumn21; } set { gridColumn21 = value; } }
        private GridColumn ahzb { get { return gridColumn22; } set { gridColumn22 = value; } }
        private GridColumn ahzc { get { return gridColumn23; } set { gridColumn23 = value; } }
        private GridColumn ahzd { get { return gridColumn24; } set { gridColumn24 = value; } }
        private GridColumn ahze { get { return gridColumn25; } set { gridColumn25 = value; } }
        private GridColumn ahzf { get { return gridColumn26; } set { gridColumn26 = value; } }
        /// <summary>
        /// ahzg and ahzi are repositoryItemLookUpEdit3 and repositoryItemLookUpEdit4, named
        /// repRcvDepartment and repRcvProject in FrmPurchaseOrderRG2C.Designer.Joins.cs.
        /// </summary>
        private RepositoryItemLookUpEdit ahzg { get { return repositoryItemLookUpEdit3; } set { repositoryItemLookUpEdit3 = value; } }
        private GridColumn ahzh { get { return gridColumn27; } set { gridColumn27 = value; } }
        private RepositoryItemLookUpEdit ahzi { get { return repositoryItemLookUpEdit4; } set { repositoryItemLookUpEdit4 = value; } }
        private CheckBox ahzj { get { return checkBox3; } set { checkBox3 = value; } }
        /// <summary>
        /// ahzk is gridColumn28, which FrmPurchaseOrderRG2C.Designer.Joins.cs names colRemark among
        /// the item columns, even though it follows the receive columns here.
        /// </summary>
        private GridColumn ahzk { get { return gridColumn28; } set { gridColumn28 = value; } }
        /// <summary>
        /// ahzl to ahzp run textBox22 to textBox26, named txtExchangeRateDetail, txtTaxTotal,
        /// txtSubTotal, txtAdjustment and txtGrandTotal, so a total written to ahzp shows in
        /// txtGrandTotal.
        /// </summary>
        private TextBox ahzl { get { return textBox22; } set { textBox22 = value; } }
        private TextBox ahzm { get { return textBox23; } set { textBox23 = value; } }
        private TextBox ahzn { get { return textBox24; } set { textBox24 = value; } }
        private TextBox ahzo { get { return textBox25; } set { textBox25 = value; } }
        private TextBox ahzp { get { return textBox26; } set { textBox26 = value; } }
        /// <summary>
        /// ahzq is dataView10, read elsewhere as dvPurchaseList.
        /// </summary>
        private DataView ahzq { get { return dataView10; } set { dataView10 = value; } }
        /// <summary>
        /// ahzu is buttonEdit1, the same control FrmPurchaseOrderRG2C.Designer.Joins.cs calls
        /// txtDocNo.
        /// </summary>
        private ButtonEdit ahzu { get { return buttonEdit1; } set { buttonEdit1 = value; } }
        private DateTimePicker ahzv { get { return dateTimePicker4; } set { dateTimePicker4 = value; } }
        private Label ahzw { get { return label27; } set { label27 = value; } }
        private Label ahzy { get { return label28; } set { label28 = value; } }
        /// <summary>
        /// ahzz and aiaa are comboBox7 and comboBox8, cboCurrency and cboCurrencyDetail.
        /// </summary>
        private ComboBox ahzz { get { return comboBox7; } set { comboBox7 = value; } }
        private ComboBox aiaa { get { return comboBox8; } set { comboBox8 = value; } }
        /// <summary>
        /// aiad forwards isSelectingOnKey, and aiae and aiaf forward stateFlag12 and stateFlag13.
        /// </summary>
        private bool aiad { get { return isSelectingOnKey; } set { isSelectingOnKey = value; } }
        private bool aiae { get { return stateFlag12; } set { stateFlag12 = value; } }
        private bool aiaf { get { return stateFlag13; } set { stateFlag13 = value; } }
        /// <summary>
        /// aiag forwards gridHitInfo, which, like the other reference fields, reads as null until
        /// it is assigned.
        /// </summary>
        private GridHitInfo aiag { get { return gridHitInfo; } set { gridHitInfo = value; } }
    }
}
