using System;
using System.Windows.Forms;

namespace LorveNia {
    // Short names that the code calls for methods that FrmSalesRT.Save.cs, .Records.cs, .ReportRows.cs,
    // .Reports.cs, .Search.cs, .Serials.cs, .Posting.cs, .Numbers.cs, .Designer.cs and .OrderSet.cs hold.
    public partial class FrmSalesRT {
        void RunUpdateSalesHeader() => UpdateSalesHeader();
        void RunSaveSalesLines() => SaveSalesLines();
        void RunInsertPaymentRecord(string msg, string MsgDetail, string MsgDesc) => InsertPaymentRecord(msg, MsgDetail, MsgDesc);
        void RunUpdateLineDocuments(string docNo) => UpdateLineDocuments(docNo);
        void RunProcessStockLines() => ProcessStockLines();
        void RunInsertDeliveryLines() => InsertDeliveryLines();
        void RunSaveInventorySerials() => SaveInventorySerials();
        void RunRestoreRecord() => RestoreRecord();
        void RunCancelEdit() => CancelEdit();
        void RunDeleteRecord() => DeleteRecord();
        void RunDeleteSerialRow() => DeleteSerialRow();
        void RunDeleteOtherDetailRow() => DeleteOtherDetailRow();
        void RunCheckSaveChanges() => CheckSaveChanges();
        void RunRefreshToolbar(LorveNiaEnum.RefreshToolbarText toolbarText) => RefreshToolbar(toolbarText);
        void RunRefreshStatusBar() => RefreshStatusBar();
        void RunFillRecord(string tranId) => FillRecord(tranId);
        void RunPrepareReportRows() => PrepareReportRows();
        void RunSalesRT1() => SalesRT1();
        void RunSalesRT2() => SalesRT2();
        void RunSearchProcedure() => SearchProcedure();
        void RunCustomerTypeSearch() => CustomerTypeSearch();
        void RunSearchProcedureP() => SearchProcedureP();
        void RunRecalculateExchangeRate(string _Currency) => RecalculateExchangeRate(_Currency);
        void RunFormatAmountFields() => FormatAmountFields();
        bool RunValidateBeforeSave() => ValidateBeforeSave();
        void RunPopulateDataSet(string sFilter) => PopulateDataSet(sFilter);
        bool RunIsValidSerial() => IsValidSerial();
        void RunShowSerialPanel() => ShowSerialPanel();
        void RunShowMainPanel() => ShowMainPanel();
        void RunLoadInventorySerial(string docID) => LoadInventorySerial(docID);
        void RunCmdSubmit(double dQty, double dValue, double dCost, string sISCode) => cmdSubmit(dQty, dValue, dCost, sISCode);
        void RunCmdPayin(double dTTL, double dDisc, string sSign, string sCODE) => cmdPayin(dTTL, dDisc, sSign, sCODE);
        void RunCmdTransHead() => cmdTransHead();
        void RunCmdTransLine() => cmdTransLine();
        void RunCmdBalance(double dAmount, string sCode) => cmdBalance(dAmount, sCode);
        void RunUpdateAddress(int addressIndex) => UpdateAddress(addressIndex);
        void RunRollbackWithMessage(string message) => RollbackWithMessage(message);
        void RunLoadInventoryCS(string number) => LoadInventoryCS(number);
        void RunShowSerialDetail() => ShowSerialDetail();
        bool RunCheckSerialQuantities() => CheckSerialQuantities();
        void RunSaveSerialNumbers() => SaveSerialNumbers();
        void RunUpdateSerialStock() => UpdateSerialStock();
        bool RunCheckRequiredDetails() => CheckRequiredDetails();
        void RunLoadSalesDetail() => LoadSalesDetail();
        void RunAddNewSetOrders() => AddNewSetOrders();
        double RunGetDiscount(string cust, string item, double qty) => GetDiscount(cust, item, qty);
        bool RunCheckStockQuantity() => CheckStockQuantity();
        void RunDesignReport() => DesignReport();
        void RunLoadInventory() => LoadInventory();
        void viewPopup_KeyDown(object sender, KeyEventArgs e) => ucUnit_KeyDown(sender, e);
        void gridPopup_DoubleClick(object sender, EventArgs e) => ucUnit_DoubleClick(sender, e);
        void RunSetOrderSetEnabled(bool enabled) => SetOrderSetEnabled(enabled);
        void OnOrderSetHeaderChanged(object sender, EventArgs e) => OrderSetHeader_Changed(sender, e);
        void RunScanItem(string code) => ScanItem(code);
    }
}
