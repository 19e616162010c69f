using System;
using System.Windows.Forms;

namespace LorveNia {
    // Short names that the code calls for methods that FrmSalesRT.Save.cs, .Records.cs, .ReportRows.cs,
    // .Reports.cs, .Search.cs, .Serials.cs, .Posting.cs, .Numbers.cs, .Designer.cs and .OrderSet.cs hold.
    public partial class FrmSalesRT {
        void RunRefreshStatusBar() => RefreshStatusBar();
        bool RunIsValidSerial() => IsValidSerial();
        bool RunCheckSerialQuantities() => CheckSerialQuantities();
        void viewPopup_KeyDown(object sender, KeyEventArgs e) => ucUnit_KeyDown(sender, e);
        void gridPopup_DoubleClick(object sender, EventArgs e) => ucUnit_DoubleClick(sender, e);
    }
}
