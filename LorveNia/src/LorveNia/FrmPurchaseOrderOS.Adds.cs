// The short names FrmPurchaseOrderOS.Search.cs uses for members of the other pieces. Its layout step, which
// it named FrmPurchaseOrderOS_Load as .FormLoad names the Load, is FrmPurchaseOrderOS_Layout (the twin
// FrmSalesInvoiceOS's SalesInvoiceFrm_Layout). Its ShowData and btnFind_Click are the twin's LoadPeriodData
// and sdtpTrans_ValueChanged line for line, whose dates and three dated commands are the Load's From/To dates
// and PrepareCommands' dated commands (below).
using System;
using System.Data;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmPurchaseOrderOS : MDIForm
    {
        // The .Search piece's short names for members of the other pieces.
        private bool wxa { get { return boolResize; } set { boolResize = value; } }
        private string wnx { get { return reportType; } }
        private System.Collections.ArrayList woa { get { return cmReport; } }
        private System.Collections.ArrayList wob { get { return alCmReport; } }
        // ShowData's range is the From and To dates (the Load sets them as uDateFrom, uDateTo), and its three commands
        // are the ones PrepareCommands gives the two date parameters, as the twin's LoadPeriodData reads oq/op and
        // jt, js, ju: in its PrepareCommands' order, Command5, Command4, Command6 are cmdPurchaseList, cmdPurchase,
        // cmdOutstanding here (the headers PurchaseR, the lines PurchaseDetailR, the outstanding table).
        private DateTimePicker wrv { get { return uDateFrom; } }
        private DateTimePicker wru { get { return uDateTo; } }
        private System.Data.Common.DbCommand wnf { get { return cmdPurchaseList; } }
        private System.Data.Common.DbCommand wne { get { return cmdPurchase; } }
        private System.Data.Common.DbCommand wng { get { return cmdOutstanding; } }
        private DataTable wnh = new DataTable();
        // Other_Calculation formats the boxes the twin's CheckAmount formats, in its order, at the same places:
        // the first group's (155, 25), (155, 109), (155, 166), (155, 197) and the fourth group's (139, 21), (139, 50).
        private TextBox wpo => orderCodeLookUpEdit;
        private TextBox wpr => departmentLookUpEdit;
        private TextBox wpt => composeByLookUp;
        private TextBox wpu => locationLookUp;
        private TextBox wqe => clothBrandTextBox;
        private TextBox wqf => clothSizeTextBox;
        // dtpFrom_ValueChanged and the layout step read the twin's kc and ke (flags only ever false there), reload
        // the period as its vw does (LoadPeriodData, here ShowData) and select, after the report combo, the box at
        // the twin's nz's place (141, 14).
        private bool wnn, wnp;
        private ComboBox wrg => statusComboBox;
    }
}
