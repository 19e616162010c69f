using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace LorveNia
{
    // Other names of FrmInventoryReq's members, used by the queries, the ledger, FIFO and grid event steps and the constructor.
    public partial class FrmInventoryReq
    {
        private OdbcCommand OdbcDeleteCommand1 = new OdbcCommand(), OdbcDeleteCommand15 = new OdbcCommand(), OdbcDeleteCommand9 = new OdbcCommand(), OdbcInsCommand1 = new OdbcCommand(), OdbcInsCommand3 = new OdbcCommand(), OdbcReqCommand1 = new OdbcCommand();
        private OdbcCommand OdbcReqCommand10 = new OdbcCommand(), OdbcReqCommand11 = new OdbcCommand(), OdbcReqCommand12 = new OdbcCommand(), OdbcReqCommand13 = new OdbcCommand(), OdbcReqCommand14 = new OdbcCommand(), OdbcReqCommand15 = new OdbcCommand();
        private OdbcCommand OdbcReqCommand16 = new OdbcCommand(), OdbcReqCommand17 = new OdbcCommand(), OdbcReqCommand18 = new OdbcCommand(), OdbcReqCommand19 = new OdbcCommand(), OdbcReqCommand2 = new OdbcCommand(), OdbcReqCommand20 = new OdbcCommand();
        private OdbcCommand OdbcReqCommand21 = new OdbcCommand(), OdbcReqCommand22 = new OdbcCommand(), OdbcReqCommand23 = new OdbcCommand(), OdbcReqCommand24 = new OdbcCommand(), OdbcReqCommand25 = new OdbcCommand(), OdbcReqCommand26 = new OdbcCommand();
        private OdbcCommand OdbcReqCommand3 = new OdbcCommand(), OdbcReqCommand4 = new OdbcCommand(), OdbcReqCommand5 = new OdbcCommand(), OdbcReqCommand6 = new OdbcCommand(), OdbcReqCommand7 = new OdbcCommand(), OdbcReqCommand8 = new OdbcCommand();
        private OdbcCommand OdbcReqCommand9 = new OdbcCommand(), OdbcSelReqDelAll = new OdbcCommand(), OdbcSelReqDelDB = new OdbcCommand(), OdbcSelReqDelMain = new OdbcCommand(), OdbcSelReqDelSub = new OdbcCommand();
        private OdbcCommand OdbcSelReqMBlank = new OdbcCommand(), OdbcSelReqMComp = new OdbcCommand(), OdbcSelReqMEst = new OdbcCommand(), OdbcSelReqMLine = new OdbcCommand(), OdbcSelReqMOldComp = new OdbcCommand(), OdbcSelReqMOldIssu = new OdbcCommand();
        private OdbcCommand OdbcSelReqMOldOrder = new OdbcCommand(), OdbcSelReqMOldPO = new OdbcCommand(), OdbcSelReqMOldPlan = new OdbcCommand(), OdbcSelReqMOldQuot = new OdbcCommand(), OdbcSelReqMOldSO = new OdbcCommand(), OdbcSelReqMOldSubPO = new OdbcCommand();
        private OdbcCommand OdbcSelReqMOrder = new OdbcCommand(), OdbcSelReqMPM = new OdbcCommand(), OdbcSelReqMPO = new OdbcCommand(), OdbcSelReqMPlan = new OdbcCommand(), OdbcSelReqMProd = new OdbcCommand(), OdbcSelReqMPurd = new OdbcCommand();
        private OdbcCommand OdbcSelReqMQuot = new OdbcCommand(), OdbcSelReqMRcv = new OdbcCommand(), OdbcSelReqMSO = new OdbcCommand(), OdbcSelReqMSaleOrder = new OdbcCommand(), OdbcSelReqMSubPO = new OdbcCommand(), OdbcSelReqPP = new OdbcCommand();
        private OdbcCommand OdbcUpdCommand3 = new OdbcCommand(), OdbcUpdCommand4 = new OdbcCommand();
        private OdbcCommand MyCmd1 = new OdbcCommand(), MyCmd2 = new OdbcCommand(), MyCmd3 = new OdbcCommand(), MyCmd4 = new OdbcCommand(), MyCmd5 = new OdbcCommand(), MyCmd9 = new OdbcCommand();
        private int mintQty;
        private string cmdsqlhint23, cmdsqlhint24, vP_GLAccountName, vP_GLAccountNo;
        private OdbcDataReader vRd;
        private DataView dvDet, dvRecord;
        // The ledger's GL posting (tInsert, tInsert2 of the save) sums the document's lines, acwn (the
        // RequisitionDetail lines of the line grid adca), and its stock step (tAddInventory) finds the
        // item's costing in aczq, the inventory view sorted by item number that the item entry finds item codes in.
        private DataView vDV => acwn;
        private DataView AccDV => aczq;
        private DataRowView vDRV, drvRecord;
        private double vTotalAmount;
        private bool vIsHasStokcBal, blChange, IsChangeData, IsQtyChange, IsTaxChange;
        // The ledger's guard of its writes is the save's running flag vIsTran, which SaveRecord sets before the steps and
        // a failed write clears with the rollback and message.
        // The list refresh on activation: the button beside the list (lookTermType_EditValueChanged) asks the main
        // window for the list's module and sets the flag, Activated reloads the list while acxj is set, and
        // the reload (LoadLookDepartData) clears it.
        private bool IsTermChange { get => acxj; set => acxj = value; }
        private bool IsCurrencyChange { get => acxj; set => acxj = value; }
        private ArrayList arrayList3 = new ArrayList();
        private GeneralPurpose gp = new GeneralPurpose(), OdbcSelReqAdap = new GeneralPurpose();
        private ComboBox cmbGLAccount = new ComboBox(), cmbTranType = new ComboBox(), lookDepartCode = new ComboBox();
        // The designer wires adez's Validated to lookVendorCode_Validating, and adez is the one
        // combo the Load fills through its Items, which that handler adds the typed text to.
        private ComboBox lookVendorCode => adez;
        private RadioButton rdoCredit = new RadioButton(), rdoDebit = new RadioButton();
        // The posting's date: the document date aczv, which the save checks the account period of.
        private DateTimePicker txtDate => aczv;

        private void grvViewD_PositionChanged(object sender, EventArgs e)
        {
            _intCurrentRowD = BindingContext[_dvwSearchTableD].Position;
        }

        // The popup grid's key and double-click handlers are the two that the designer leaves unwired.
        private void PopupMasterView_KeyDown(object sender, KeyEventArgs e) => cboField2_KeyDown(sender, e);
        private void PopUp_DoubleClick(object sender, EventArgs e) => cboField2_KeyUp(sender, e);
        private void SaveRecordUpdate() => SaveRecord();
        private void SaveRecordNew() => UndoChanges();
        private void SetItemEditing() => EditRecord();
        private void CheckTotal() => CalculateTotal();
        private void LoadData() => GetDataDetail();
        // The catch of the FIFO posting writes (`if (vIsTran) acve.ExecuteNonQuery()`): abortTransaction clears vIsTran,
        // rolls back and shows the message.
        private void CatatError(string message) => abortTransaction(message);
        // The catch of the ledger's guarded writes: abortTransaction.
        private void ShowErrorMessage(string message) => abortTransaction(message);

        // The document's serial lines come in with its lines (LoadSerialDetail); on activation the
        // department list is read again (LoadLookDepartData).
        private void ShowDocumentDetail(string code) => LoadSerialDetail(code);

        // Loaders by document number: the document's serials (CheckSerial) and its materials (loadInventoryCS).
        private void ShowDocumentStatus(string code) => CheckSerial(code);
        private void ShowDocumentLock(string code) => loadInventoryCS(code);
        // lookTermType_EditValueChanged is the image button beside the currency (ades): it asks the main window for the
        // list's module; FrmInventoryReq_Paint is the check editor of the requisition list's Component column (adfh): it
        // reads the list again.
    }
}
