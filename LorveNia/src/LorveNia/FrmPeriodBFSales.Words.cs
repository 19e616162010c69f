using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;

namespace LorveNia
{
	// The names that FrmPeriodBFSales's Load, Toolbar and Save parts give in words to the fields and
	// methods that the other parts hold.
	public partial class FrmPeriodBFSales
	{
		// The commands, in the order InitializeCommands connects them: cmdQuery01 is the query command
		// the load reuses, cmdQuery25 the count of a document's lines.
		private OdbcCommand insertHeaderCommand { get { return cmdQuery02; } }
		private OdbcCommand headerAuxCommand { get { return cmdQuery03; } }
		private OdbcCommand updateHeaderCommand { get { return cmdQuery04; } }
		private OdbcCommand headerByIdCommand { get { return cmdQuery05; } }
		private OdbcCommand creditorLinesCommand { get { return cmdQuery06; } }
		private OdbcCommand companyCommand { get { return cmdQuery07; } }
		private OdbcCommand creditorLinesCommand2 { get { return cmdQuery08; } }
		private OdbcCommand accountCommand { get { return cmdQuery09; } }
		private OdbcCommand accountJobCommand { get { return cmdQuery10; } }
		private OdbcCommand accountCompanyCommand { get { return cmdQuery11; } }
		private OdbcCommand extraCommand1 { get { return cmdQuery12; } }
		private OdbcCommand insertMasterCommand { get { return cmdQuery13; } }
		private OdbcCommand updateMasterCommand { get { return cmdQuery14; } }
		private OdbcCommand extraCommand2 { get { return cmdQuery15; } }
		private OdbcCommand extraCommand3 { get { return cmdQuery16; } }
		private OdbcCommand accountDetailCommand { get { return cmdQuery17; } }
		private OdbcCommand creditorDateCommand { get { return cmdQuery18; } }
		private OdbcCommand detailInsertCommand { get { return cmdQuery19; } }
		private OdbcCommand headerKeyCommand { get { return cmdQuery20; } }
		private OdbcCommand transactionIdCommand { get { return cmdQuery21; } }
		private OdbcCommand detailByKeyCommand { get { return cmdQuery22; } }
		private OdbcCommand openingQueryCommand { get { return cmdQuery23; } }
		private OdbcCommand miscCommand { get { return cmdQuery24; } }
		private OdbcCommand dueCommand { get { return cmdQuery26; } }

		// Names of the Toolbar part
		private DataView headerTable { get { return dataView2; } }
		private DataView detailDataSource { get { return dvDetail; } }
		private ComboBox transactionNumberBox { get { return comboBox1; } }
		private TabControl modeSelector { get { return tabControl; } }
		private GridControl reportGrid { get { return gridControl1; } }
		private ErrorProvider pendingChanges { get { return errorProvider; } }
		private DialogResult dialogAnswer { get { return dialogResult; } set { dialogResult = value; } }
		private DateTimePicker entryDatePicker { get { return dtpDate; } }
		private DateTimePicker postingDatePicker { get { return dateTimePicker2; } }
		private ListBox itemsList { get { return listBox1; } }
		private dsInventory salesDataSet { get { return dsInventory1; } }
		private CheckBox taxOnTotalCheck { get { return checkBox2; } }
		private CheckBox optionCheck { get { return checkBox3; } }
		private Color defaultBackColor { get { return colorPrimary; } }
		private string newNumber { get { return strValue1; } set { strValue1 = value; } }
		private int newRecordPosition { get { return intValue5; } set { intValue5 = value; } }
		private int previousPosition { get { return intValue3; } set { intValue3 = value; } }
		private string selectedReference { get { return strValue3; } set { strValue3 = value; } }
		private double rateFactor { get { return factor; } set { factor = value; } }
		// Editing (bIsEditing), adding (bIsAdding), the toolbar's second signal (flag3), restore pending (flag6),
		// changed (flag11), typed into (flag12).
		private bool positionLocked { get { return bIsEditing; } set { bIsEditing = value; } }
		private bool isNewRecord { get { return bIsAdding; } set { bIsAdding = value; } }
		private bool toolbarReady { get { return flag3; } set { flag3 = value; } }
		private bool pendingRestore { get { return flag6; } set { flag6 = value; } }
		private bool isAdding { get { return flag11; } set { flag11 = value; } }
		private bool recordModified { get { return flag12; } set { flag12 = value; } }
		// Set while AddNewRecord moves the focus to the number box, while the form loads, and on each toolbar signal.
		private bool isInitializing, isLoading, toolbarEventRaised;

		private void BeforeNavigate() { ConfirmSaveOnClose(); }
		private void RestoreRecord() { UndoChanges(); }
		private void SaveRecord() { fpSave(); }
		private void DeleteTransactionSet() { DeleteFilteredRecord(); }
		private void SetEntryEnabled(bool enabled) { SetDetailEnabled(enabled); }

		// Names of the Load part
		private void LoadData(string documentNo) { LoadInvoiceDetails(documentNo); }
		private void RefreshToolbarText(LorveNiaEnum.RefreshToolbarText toolbarText) { RefreshToolbar(toolbarText); }
		// The activation's first step is the tab control's Click handler.
		private void FormSwitchGotFocus(object sender, EventArgs e) { tabControl_SelectedIndexChanged(sender, e); }

		// The commands are set up in the Load after the lists.
		private void DataLookup() { InitializeCommands(); }

		// The lines grid is enabled only when there are documents.
		private void EnableSwitchButton(bool hasDocuments) { SetDetailEnabled(hasDocuments); }

		// After the first document, the amounts are formatted.
		private void NoValidate() { FormatAmountFields(); }

		// No document: the address list is emptied.
		private void NewData() { ClearCustomerAddress(); }

		// The Load's last step before the maximized layout: the grids' layouts (false keeps the designed
		// layouts in layoutStream1/layoutStream2 for RestoreDefaultLayout_Click and reads the saved ones; the closing passes
		// true).
		private void SalesDiscountRefresher(bool save) { SaveOrRestoreGridLayouts(save); }

		// Names of the Save part
		private DataRowView loRowView { get { return currentRow; } set { currentRow = value; } }
		private DataView odtSalesHeader { get { return dataView2; } }
		private DataView dvBalanceOHeader { get { return dataView1; } }
		private DataView dvBalanceODetail { get { return dvDetail; } }
		private ComboBox cbxInvoice { get { return comboBox1; } }
		private AccLookUpEdit lkpCustomer { get { return salesBS; } }
		private GridControl grdLorveNia { get { return gridControl2; } }
		private ErrorProvider erpLorveNia { get { return errorProvider; } }
		private GeneralPurpose loGeneral { get { return generalPurpose; } }
		private DateTimePicker dclInvoiceDate { get { return dtpDate; } }
		private DateTimePicker dclTransDate { get { return dtpDate; } }
		private DateTimePicker dceDocument { get { return dateTimePicker2; } }
		private CheckBox chbxPosted { get { return checkBox3; } }
		private TextBox tbxReceiptNo { get { return textBox1; } }
		private TextBox tbx_Heading { get { return textBox20; } }
		private ComboBox cbxCurrency { get { return comboBox6; } }
		private TextBox tbxTotalAmount { get { return textBox22; } }
		private double ldbTotal { get { return amount1; } set { amount1 = value; } }
		private double ldbExchangeRate { get { return factor; } set { factor = value; } }
		private double ldbCustomerPd { get { return amount5; } set { amount5 = value; } }
		private double ldbCpoAmount { get { return amount6; } set { amount6 = value; } }
		private double ldbNMAmount { get { return amount4; } set { amount4 = value; } }
		private bool lbNew { get { return bIsAdding; } set { bIsAdding = value; } }
		private bool lbEdit { get { return bIsEditing; } set { bIsEditing = value; } }
		private bool lbUpdate { get { return flag7; } set { flag7 = value; } }
		private bool lbFormState { get { return flag6; } set { flag6 = value; } }
		private bool lbSave { get { return flag8; } set { flag8 = value; } }
		private bool lbInitMem { get { return flag11; } set { flag11 = value; } }
		private bool lbIsDiscPercentage { get { return flag12; } set { flag12 = value; } }
		private bool lbFreezed { get { return flag13; } set { flag13 = value; } }
		// Cleared with the others after a save; nothing else reads it.
		private bool lbIsDiscVATAmount;
		private LorveNiaEnum.RefreshToolbarText lnRefreshTB { get { return refreshToolbarText; } }
		private OdbcDataReader loRs { get { return dataReader; } set { dataReader = value; } }
		private OdbcCommand moHeaderInsert { get { return insertHeaderCommand; } }
		private OdbcCommand loUpdateHeader { get { return updateHeaderCommand; } }
		private OdbcCommand moDetailInsert { get { return insertMasterCommand; } }
		private OdbcCommand moDetailUpdate { get { return updateMasterCommand; } }
		private OdbcCommand bio_SalesHeaderSelect { get { return headerByIdCommand; } }
		private OdbcCommand moApplyInvoices { get { return detailInsertCommand; } }
		private OdbcCommand moEPexported { get { return creditorDateCommand; } }
		private OdbcCommand moDetailDelete { get { return detailByKeyCommand; } }

		private void fpRollBack(string message) { ShowError(message); }
		private bool fbCheckNewRow() { return CheckNewNumber(); }
		private bool fsDataOk() { return CheckBarCode(); }
		private void fnCalculateTotals() { CalculateTotal(); }
		private void InitEarlyPayment() { CalculateLocal(); }
		private void fpCboInvChanged(string documentNo) { LoadInvoiceDetails(documentNo); }
		private void fpRetrieveOld() { UndoChanges(); }
		private void fpInitData() { NewData(); }
		private void fpSetFormState(bool enabled) { SetDetailEnabled(enabled); }
		private void fpRefreshToolbar(LorveNiaEnum.RefreshToolbarText toolbarText) { RefreshToolbar(toolbarText); }
		private void fpSaveApplyInvoices(string documentNo, string customerId, string referenceId, int rowIndex) { InsertOpeningBalanceLine(documentNo, customerId, referenceId, rowIndex); }
	}
}
