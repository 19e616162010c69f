using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UserDesigner;

namespace LorveNia {
    // Short names that the designer (akle) and the code call for methods that the word-named files hold
    // (SaleId_Changed.. = FrmSalesRTCS.FieldEvents.cs, gridView1_ShownEditor.. = .Stock.cs, ...).
    public partial class FrmSalesRTCS {
        void OnCustomerKeyPress(object sender, KeyPressEventArgs e) => Customer_KeyPress(sender, e);
        void akny() => CmdEditR();
        bool RunValidateSerialQty() => ValidateSerialQty();
        bool RunValidateInventoryQuantities() => ValidateInventoryQuantities();
        void FrmSalesRTCS_SizeChanged(object sender, EventArgs e) => DetailTabPage(sender, e);
        void Report_DesignerLoaded(object sender, DesignerLoadedEventArgs e) => DesignerLoaded(sender, e);
    }
}
