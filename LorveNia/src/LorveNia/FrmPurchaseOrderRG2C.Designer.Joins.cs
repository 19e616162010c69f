/*
 * Gives readable names to the numbered designer controls and data views of FrmPurchaseOrderRG2C.
 * Each property's getter returns one designer field and its setter writes that same field, so the
 * properties keep no state of their own and either name reaches one object. Assigning through a
 * property replaces the field itself, and every other name for it, including the short names in
 * FrmPurchaseOrderRG2C.Fields.cs, then yields the new object. Nothing here checks for null, so a
 * property read before its field is assigned returns null.
 */
namespace LorveNia
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using System.Data;
    using System.Windows.Forms;

    // The fields of FrmPurchaseOrderRG2C.cs under the names that FrmPurchaseOrderRG2C.Designer.cs gives the
    // same controls.
    public partial class FrmPurchaseOrderRG2C
    {
        /// <summary>
        /// dataView1 is also ahsz in FrmPurchaseOrderRG2C.Fields.cs, so this one view has three
        /// names that all return the same object.
        /// </summary>
        private DataView dvPurchaseDetail { get { return dataView1; } set { dataView1 = value; } }
        private DataView dvPurchase { get { return dataView3; } set { dataView3 = value; } }
        private DataView dvVendor { get { return dataView4; } set { dataView4 = value; } }
        private DataView dvInventorySerial { get { return dataView9; } set { dataView9 = value; } }
        /// <summary>
        /// The numbers don't follow the property order: dvInventory is dataView2, dvPurchase is
        /// dataView3 and dvPurchaseList is dataView10, so look each one up rather than counting.
        /// </summary>
        private DataView dvInventory { get { return dataView2; } set { dataView2 = value; } }
        private DataView dvMisc1 { get { return dataView5; } set { dataView5 = value; } }
        private DataView dvMisc2 { get { return dataView6; } set { dataView6 = value; } }
        private DataView dvTaxTable { get { return dataView7; } set { dataView7 = value; } }
        private DataView dvPOReport { get { return dataView8; } set { dataView8 = value; } }
        private DataView dvPurchaseList { get { return dataView10; } set { dataView10 = value; } }
        /// <summary>
        /// tabPage1 and tabPage2 are also ahvc and ahvd in FrmPurchaseOrderRG2C.Fields.cs.
        /// </summary>
        private TabPage tabPageGeneral { get { return tabPage1; } set { tabPage1 = value; } }
        private TabPage tabPageDetails { get { return tabPage2; } set { tabPage2 = value; } }
        /// <summary>
        /// buttonEdit1 is also ahzu in FrmPurchaseOrderRG2C.Fields.cs, so the document number read
        /// there and here is the same control.
        /// </summary>
        private ButtonEdit txtDocNo { get { return buttonEdit1; } set { buttonEdit1 = value; } }
        /// <summary>
        /// Label numbers are scattered: lblDocNo is label1, but lblDocDate is label2 and
        /// lblDeliveryDate is label6; if the designer renames or deletes a label, the matching
        /// getter here stops compiling.
        /// </summary>
        private Label lblDocNo { get { return label1; } set { label1 = value; } }
        private Label lblDeliveryDate { get { return label6; } set { label6 = value; } }
        private Label lblDocDate { get { return label2; } set { label2 = value; } }
        private Label lblVendorCode { get { return label5; } set { label5 = value; } }
        private Label lblVendor { get { return label22; } set { label22 = value; } }
        private Label lblRefNo { get { return label3; } set { label3 = value; } }
        private Label lblSubTotal { get { return label4; } set { label4 = value; } }
        private Label lblAdjustment { get { return label25; } set { label25 = value; } }
        private Label lblTaxTotal { get { return label26; } set { label26 = value; } }
        private Label lblGrandTotal { get { return label24; } set { label24 = value; } }
        private Label lblNote { get { return label23; } set { label23 = value; } }
        private Label lblConfirmDate { get { return label20; } set { label20 = value; } }
        private Label lblContact { get { return label27; } set { label27 = value; } }
        private Label lblShipVia { get { return label28; } set { label28 = value; } }
        private Label lblTerms { get { return label19; } set { label19 = value; } }
        private Label lblDeposit { get { return label18; } set { label18 = value; } }
        private Label lblCreditDays { get { return label17; } set { label17 = value; } }
        private Label lblCurrency { get { return label16; } set { label16 = value; } }
        private Label lblDepartment { get { return label21; } set { label21 = value; } }
        private Label lblProject { get { return label15; } set { label15 = value; } }
        private Label lblTaxType { get { return label14; } set { label14 = value; } }
        private Label lblTaxAmount { get { return label13; } set { label13 = value; } }
        private Label lblTaxRate { get { return label12; } set { label12 = value; } }
        private Label lblDiscountAmount { get { return label11; } set { label11 = value; } }
        private Label lblDiscount { get { return label10; } set { label10 = value; } }
        private Label lblGrossAmount { get { return label9; } set { label9 = value; } }
        private Label lblQuotationNo { get { return label8; } set { label8 = value; } }
        private Label lblVendorBalance { get { return label7; } set { label7 = value; } }
        /// <summary>
        /// checkBox3 and checkBox2 are also ahzj and ahxl.
        /// </summary>
        private CheckBox chkOption { get { return checkBox3; } set { checkBox3 = value; } }
        private CheckBox chkTaxIncluded { get { return checkBox2; } set { checkBox2 = value; } }
        /// <summary>
        /// dateTimePicker1 to dateTimePicker4 are the reference, document, delivery and confirm
        /// dates in that order; ahxf, ahxg, ahxt and ahzv read the same four pickers.
        /// </summary>
        private DateTimePicker dtpRefDate { get { return dateTimePicker1; } set { dateTimePicker1 = value; } }
        private DateTimePicker dtpDocDate { get { return dateTimePicker2; } set { dateTimePicker2 = value; } }
        private DateTimePicker dtpDeliveryDate { get { return dateTimePicker3; } set { dateTimePicker3 = value; } }
        private DateTimePicker dtpConfirmDate { get { return dateTimePicker4; } set { dateTimePicker4 = value; } }
        private TextBox txtRefNo { get { return textBox1; } set { textBox1 = value; } }
        private TextBox txtVendorName { get { return textBox20; } set { textBox20 = value; } }
        private TextBox txtVendorCode { get { return textBox21; } set { textBox21 = value; } }
        /// <summary>
        /// textBox22 to textBox26 are also ahzl to ahzp, and the totals are not numbered in screen
        /// order: txtTaxTotal is textBox23 and txtSubTotal is textBox24, so a value the totals code
        /// writes to ahzp lands in txtGrandTotal.
        /// </summary>
        private TextBox txtGrandTotal { get { return textBox26; } set { textBox26 = value; } }
        private TextBox txtAdjustment { get { return textBox25; } set { textBox25 = value; } }
        private TextBox txtTaxTotal { get { return textBox23; } set { textBox23 = value; } }
        private TextBox txtSubTotal { get { return textBox24; } set { textBox24 = value; } }
        /// <summary>
        /// txtExchangeRate (textBox19) and txtExchangeRateDetail (textBox22) are two separate
        /// boxes, and nothing in these properties copies a value from one to the other.
        /// </summary>
        private TextBox txtExchangeRate { get { return textBox19; } set { textBox19 = value; } }
        private TextBox txtNote { get { return textBox18; } set { textBox18 = value; } }
        private TextBox txtContact { get { return textBox27; } set { textBox27 = value; } }
        private TextBox txtDeposit { get { return textBox17; } set { textBox17 = value; } }
        private TextBox txtCreditDays { get { return textBox16; } set { textBox16 = value; } }
        private TextBox txtPhone { get { return textBox15; } set { textBox15 = value; } }
        private TextBox txtPostCode { get { return textBox14; } set { textBox14 = value; } }
        private TextBox txtProvince { get { return textBox13; } set { textBox13 = value; } }
        /// <summary>
        /// The address lines are numbered against the property order, from txtAddress4 at textBox12
        /// down to txtAddress1 at textBox9.
        /// </summary>
        private TextBox txtAddress4 { get { return textBox12; } set { textBox12 = value; } }
        private TextBox txtAddress3 { get { return textBox11; } set { textBox11 = value; } }
        private TextBox txtAddress2 { get { return textBox10; } set { textBox10 = value; } }
        private TextBox txtAddress1 { get { return textBox9; } set { textBox9 = value; } }
        private TextBox txtExchangeRateDetail { get { return textBox22; } set { textBox22 = value; } }
        private TextBox txtTaxAmount { get { return textBox8; } set { textBox8 = value; } }
        private TextBox txtTaxRate { get { return textBox7; } set { textBox7 = value; } }
        private TextBox txtDiscountAmount { get { return textBox6; } set { textBox6 = value; } }
        private TextBox txtDiscount { get { return textBox5; } set { textBox5 = value; } }
        private TextBox txtGrossAmount { get { return textBox4; } set { textBox4 = value; } }
        private TextBox txtQuotationNo { get { return textBox3; } set { textBox3 = value; } }
        private TextBox txtVendorBalance { get { return textBox2; } set { textBox2 = value; } }
        /// <summary>
        /// comboBox1 is cboVendor, and comboBox7 and comboBox8 are the two currency boxes; ahvf,
        /// ahzz and aiaa reach the same three.
        /// </summary>
        private ComboBox cboVendor { get { return comboBox1; } set { comboBox1 = value; } }
        private ComboBox cboCurrency { get { return comboBox7; } set { comboBox7 = value; } }
        private ComboBox cboShipVia { get { return comboBox5; } set { comboBox5 = value; } }
        private ComboBox cboTerms { get { return comboBox4; } set { comboBox4 = value; } }
        private ComboBox cboCurrencyDetail { get { return comboBox8; } set { comboBox8 = value; } }
        private ComboBox cboDepartment { get { return comboBox3; } set { comboBox3 = value; } }
        private ComboBox cboProject { get { return comboBox2; } set { comboBox2 = value; } }
        private ComboBox cboTaxType { get { return comboBox6; } set { comboBox6 = value; } }
        private Button btnVendorInfo { get { return button2; } set { button2 = value; } }
        private Button btnFindVendor { get { return button1; } set { button1 = value; } }
        /// <summary>
        /// listBox1 is also ahxp.
        /// </summary>
        private ListBox lstVendorName { get { return listBox1; } set { listBox1 = value; } }
        /// <summary>
        /// Setting gridViewItems or gridViewReceive swaps only the field; it does not change which
        /// view gridItems or gridReceive shows.
        /// </summary>
        private GridControl gridItems { get { return gridControl1; } set { gridControl1 = value; } }
        private GridControl gridReceive { get { return gridControl2; } set { gridControl2 = value; } }
        private GridView gridViewItems { get { return gridView1; } set { gridView1 = value; } }
        private GridView gridViewReceive { get { return gridView2; } set { gridView2 = value; } }
        /// <summary>
        /// Item columns map to gridColumn1 to gridColumn14 in order, then colRemark to gridColumn28
        /// and colRowId to gridColumn29, so numbers 15 to 27 belong to the colRcv names below.
        /// </summary>
        private GridColumn colItemCode { get { return gridColumn1; } set { gridColumn1 = value; } }
        private GridColumn colDescription { get { return gridColumn2; } set { gridColumn2 = value; } }
        private GridColumn colQuantity { get { return gridColumn3; } set { gridColumn3 = value; } }
        private GridColumn colFreeQuantity { get { return gridColumn4; } set { gridColumn4 = value; } }
        private GridColumn colUnitPrice { get { return gridColumn5; } set { gridColumn5 = value; } }
        private GridColumn colAmount { get { return gridColumn6; } set { gridColumn6 = value; } }
        private GridColumn colDepartment { get { return gridColumn7; } set { gridColumn7 = value; } }
        private GridColumn colDiscount { get { return gridColumn8; } set { gridColumn8 = value; } }
        private GridColumn colDiscountAmount { get { return gridColumn9; } set { gridColumn9 = value; } }
        private GridColumn colUnitName { get { return gridColumn10; } set { gridColumn10 = value; } }
        private GridColumn colTaxCode { get { return gridColumn11; } set { gridColumn11 = value; } }
        private GridColumn colTaxAmount { get { return gridColumn12; } set { gridColumn12 = value; } }
        private GridColumn colNetAmount { get { return gridColumn13; } set { gridColumn13 = value; } }
        private GridColumn colDeliveryDate { get { return gridColumn14; } set { gridColumn14 = value; } }
        private GridColumn colRemark { get { return gridColumn28; } set { gridColumn28 = value; } }
        private GridColumn colRowId { get { return gridColumn29; } set { gridColumn29 = value; } }
        /// <summary>
        /// colRcv names run gridColumn15 to gridColumn27 in order, and colRcvRowId sits at
        /// gridColumn30.
        /// </summary>
        private GridColumn colRcvItemCode { get { return gridColumn15; } set { gridColumn15 = value; } }
        private GridColumn colRcvDiscount { get { return gridColumn16; } set { gridColumn16 = value; } }
        private GridColumn colRcvDiscountAmount { get { return gridColumn17; } set { gridColumn17 = value; } }
        private GridColumn colRcvUnitName { get { return gridColumn18; } set { gridColumn18 = value; } }
        private GridColumn colRcvTaxCode { get { return gridColumn19; } set { gridColumn19 = value; } }
        private GridColumn colRcvTaxAmount { get { return gridColumn20; } set { gridColumn20 = value; } }
        private GridColumn colRcvNetAmount { get { return gridColumn21; } set { gridColumn21 = value; } }
        private GridColumn colRcvReceived { get { return gridColumn22; } set { gridColumn22 = value; } }
        private GridColumn colRcvPending { get { return gridColumn23; } set { gridColumn23 = value; } }
        private GridColumn colRcvDeliveryDate { get { return gridColumn24; } set { gridColumn24 = value; } }
        private GridColumn colRcvRemark { get { return gridColumn25; } set { gridColumn25 = value; } }
        private GridColumn colRcvDepartment { get { return gridColumn26; } set { gridColumn26 = value; } }
        private GridColumn colRcvProject { get { return gridColumn27; } set { gridColumn27 = value; } }
        private GridColumn colRcvRowId { get { return gridColumn30; } set { gridColumn30 = value; } }
        /// <summary>
        /// repositoryItemLookUpEdit1 is repTaxCode, and 2 to 4 are the tax code, department and
        /// project editors named for the receive columns; FrmPurchaseOrderRG2C.Fields.cs reaches
        /// them as ahyl, ahyy, ahzg and ahzi.
        /// </summary>
        private RepositoryItemLookUpEdit repTaxCode { get { return repositoryItemLookUpEdit1; } set { repositoryItemLookUpEdit1 = value; } }
        private RepositoryItemLookUpEdit repRcvTaxCode { get { return repositoryItemLookUpEdit2; } set { repositoryItemLookUpEdit2 = value; } }
        private RepositoryItemLookUpEdit repRcvDepartment { get { return repositoryItemLookUpEdit3; } set { repositoryItemLookUpEdit3 = value; } }
        private RepositoryItemLookUpEdit repRcvProject { get { return repositoryItemLookUpEdit4; } set { repositoryItemLookUpEdit4 = value; } }
        /// <summary>
        /// groupBox1 is also ahvu.
        /// </summary>
        private GroupBox grpVendorAddress { get { return groupBox1; } set { groupBox1 = value; } }
        private PictureBox picStatus { get { return pictureBox1; } set { pictureBox1 = value; } }
    }
}
