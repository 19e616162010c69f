/*
 * Maps the names that the save and delete code uses onto the form's own members: read-only
 * properties that return designer controls and views, read-write properties over the form's state
 * fields, fields of its own, and methods that call one other method with the same arguments. Each
 * property reads and writes its backing field directly, so a value set under one name is seen at
 * once under the other. The fields declared here start with new objects or default values made
 * along with the form.
 */
namespace LorveNia
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using System.Data;
    using System.Data.Odbc;
    using System.Windows.Forms;

    // The names under which the save and delete code (FrmPurchaseOrderRG2C.SaveDelete.cs) reaches the
    // class's members. A key press marks the record as edited: CancelAdjustment runs MarkRecordEdited.
    public partial class FrmPurchaseOrderRG2C
    {
        // The views and objects of the designer.
        private DataView bindingSource2 { get { return dataView3; } }
        /// <summary>
        /// These have only a getter, so the save code can use the designer's views and controls but
        /// can't replace them through these names.
        /// </summary>
        private DataView bindingSource3 { get { return dataView1; } }
        private DataView bindingSource4 { get { return dataView4; } }
        private DataView serialBindingSource { get { return dataView9; } }
        private dsInventory dsBarcode { get { return dsInventory1; } }
        private GridView Dtv { get { return gridView1; } }
        private GridControl dataGridView1 { get { return gridControl1; } }
        private ButtonEdit txtvendorId { get { return buttonEdit1; } }
        private TextBox txtDocNumber { get { return textBox21; } }
        private TextBox txtvendorName { get { return textBox20; } }
        private TextBox txtDescription { get { return textBox18; } }
        private TextBox txtVat { get { return textBox23; } }
        private DateTimePicker dtDocDate { get { return dateTimePicker1; } }
        private DateTimePicker dtExDate { get { return dateTimePicker3; } }
        private ListBox lstAddress { get { return listBox1; } }
        private CheckBox chkShowAll { get { return checkBox3; } }

        // The state of the form.
        private GeneralPurpose _Gen { get { return generalPurpose; } }
        /// <summary>
        /// The setter writes toolbarTextMode itself, so a mode set here is the one every other
        /// reader of that field sees.
        /// </summary>
        private LorveNiaEnum.RefreshToolbarText _RefreshToolbar { get { return toolbarTextMode; } set { toolbarTextMode = value; } }
        private DialogResult _Result { get { return dialogResult; } set { dialogResult = value; } }
        private DataRowView _SavedRow { get { return currentRowView; } set { currentRowView = value; } }
        /// <summary>
        /// _EditMode, _Save and bStart sit over the boolean fields stateFlag1, stateFlag7 and
        /// stateFlag6.
        /// </summary>
        private bool _EditMode { get { return stateFlag1; } set { stateFlag1 = value; } }
        private bool _Save { get { return stateFlag7; } set { stateFlag7 = value; } }
        private bool bStart { get { return stateFlag6; } set { stateFlag6 = value; } }
        private double _EXRate { get { return amount6; } set { amount6 = value; } }
        private double dCal { get { return amount1; } set { amount1 = value; } }
        /// <summary>
        /// These return the stored width and height and have no setter, so the save code can't
        /// change them.
        /// </summary>
        private int _LocationX { get { return originalWidth; } }
        private int _LocationY { get { return originalHeight; } }

        // Fields that only the save and delete code uses.
        private bool _Edit, bAdd, _Delete, _Save2, _Update, _KeyChanged;
        /// <summary>
        /// Nothing in this file sets these; they start at false, 0, 0.0 and null when the form is
        /// built.
        /// </summary>
        private int dAccPeriod;
        private double dTmpRate, dTmpTradeIn, dTmpDebtFor;
        private object dTmpAccount;
        private string sDocNumber, _TransactionId;
        /// <summary>
        /// Each is a new control of its own, added to no container here, so it is not on screen
        /// unless other code adds it.
        /// </summary>
        private TextBox txtTaxNumber = new TextBox(), txtBranch = new TextBox(), txtSoNumber = new TextBox();
        private DateTimePicker dtAccountDate = new DateTimePicker(), dtPaymentDate = new DateTimePicker();
        private CheckBox xchTaxInv = new CheckBox();
        private Button btnAttach = new Button();
        private GridColumn Gcol = new GridColumn(), Gcol1 = new GridColumn();
        /// <summary>
        /// Each command is created with no connection and no command text; both must be set before
        /// it is executed.
        /// </summary>
        private OdbcCommand trxMain = new OdbcCommand(), trxMainReference = new OdbcCommand(), trxGen = new OdbcCommand(), trxDetail = new OdbcCommand();
        private OdbcCommand cmdDetail = new OdbcCommand(), cmdDetailAll = new OdbcCommand();
        /// <summary>The search list whose grid layout SaveGridLayout keeps.</summary>
        private class SearchList { internal GridView ResultView = new GridView(); }
        /// <summary>
        /// ResultView is a new grid view created here and bound to no grid control.
        /// </summary>
        private SearchList searchControl = new SearchList();

        // Other names under which the save and delete code calls these methods.
        private void CalculationGridSub() { CalculateTotals(); }
        private void CancelAdjustment() { MarkRecordEdited(); }
        private void ProcessChange() { AmountFormat(); }
        private void EditMode(bool b) { SetGridEditable(b); }
        private void ErrorMsgWWN(string s) { SaveError(s); }
        /// <summary>
        /// Returns ValidateDetails's result unchanged, so what true and false mean is set there.
        /// </summary>
        private bool CheckDuplicateSerialBeforeSave() { return ValidateDetails(); }
        private void PrepareSaveData() { AdjustForeignAmounts(); }
        private void UpdateLinkageConsumable() { PostJournal(); }
        /// <summary>
        /// Passes amount and accountId on in the same order.
        /// </summary>
        private void AddSerial(double amount, string accountId) { UpdateAccountBalance(amount, accountId); }
    }
}
