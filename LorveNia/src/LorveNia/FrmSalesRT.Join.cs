using System;
using System.Windows.Forms;

namespace LorveNia {
    // Short names that the code calls for methods that FrmSalesRT.Save.cs, .Records.cs, .ReportRows.cs,
    // .Reports.cs, .Search.cs, .Serials.cs, .Posting.cs, .Numbers.cs, .Designer.cs and .OrderSet.cs hold.
    public partial class FrmSalesRT {
        void glp() => UpdateSalesHeader();
        void glq() => SaveSalesLines();
        void glr(string msg, string MsgDetail, string MsgDesc) => InsertPaymentRecord(msg, MsgDetail, MsgDesc);
        void gls(string docNo) => UpdateLineDocuments(docNo);
        void glt() => ProcessStockLines();
        void glu() => InsertDeliveryLines();
        void glv() => SaveInventorySerials();
        void glw() => RestoreRecord();
        void glx() => CancelEdit();
        void gly() => DeleteRecord();
        void glz() => DeleteSerialRow();
        void gma() => DeleteOtherDetailRow();
        void gmb() => CheckSaveChanges();
        void gmc(LorveNiaEnum.RefreshToolbarText toolbarText) => RefreshToolbar(toolbarText);
        void gmk() => RefreshStatusBar();
        void gml(string tranId) => FillRecord(tranId);
        void gny() => PrepareReportRows();
        void gnz() => SalesRT1();
        void goa() => SalesRT2();
        void gob() => SearchProcedure();
        void goc() => CustomerTypeSearch();
        void god() => SearchProcedureP();
        void goi(string _Currency) => RecalculateExchangeRate(_Currency);
        void gol() => FormatAmountFields();
        bool gom() => ValidateBeforeSave();
        void goo(string sFilter) => PopulateDataSet(sFilter);
        bool gor() => IsValidSerial();
        void gov() => ShowSerialPanel();
        void gpe() => ShowMainPanel();
        void gpf(string docID) => LoadInventorySerial(docID);
        void gph(double dQty, double dValue, double dCost, string sISCode) => cmdSubmit(dQty, dValue, dCost, sISCode);
        void gpi(double dTTL, double dDisc, string sSign, string sCODE) => cmdPayin(dTTL, dDisc, sSign, sCODE);
        void gpj() => cmdTransHead();
        void gpk() => cmdTransLine();
        void gpl(double dAmount, string sCode) => cmdBalance(dAmount, sCode);
        void gpn(int addressIndex) => UpdateAddress(addressIndex);
        void gps(string message) => RollbackWithMessage(message);
        void gpt(string number) => LoadInventoryCS(number);
        void gpu() => ShowSerialDetail();
        bool gpx() => CheckSerialQuantities();
        void gpy() => SaveSerialNumbers();
        void gpz() => UpdateSerialStock();
        bool gqa() => CheckRequiredDetails();
        void gqq() => LoadSalesDetail();
        void gqr() => AddNewSetOrders();
        double gqs(string cust, string item, double qty) => GetDiscount(cust, item, qty);
        bool gqt() => CheckStockQuantity();
        void gqu() => DesignReport();
        void gqz() => LoadInventory();
        void viewPopup_KeyDown(object sender, KeyEventArgs e) => ucUnit_KeyDown(sender, e);
        void gridPopup_DoubleClick(object sender, EventArgs e) => ucUnit_DoubleClick(sender, e);
        void gri(bool enabled) => SetOrderSetEnabled(enabled);
        void OnOrderSetHeaderChanged(object sender, EventArgs e) => OrderSetHeader_Changed(sender, e);
        void grq(string code) => ScanItem(code);
    }
}
