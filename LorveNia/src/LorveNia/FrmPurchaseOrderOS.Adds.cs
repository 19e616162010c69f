// Fields that FrmPurchaseOrderOS.Search.cs uses and no other piece declares. Its layout step, which
// it named FrmPurchaseOrderOS_Load as .FormLoad names the Load, is FrmPurchaseOrderOS_Layout (the twin
// FrmSalesInvoiceOS's SalesInvoiceFrm_Layout). Its ShowData and btnFind_Click are the twin's LoadPeriodData
// and sdtpTrans_ValueChanged line for line, whose dates and three dated commands are the Load's From/To dates
// and PrepareCommands' dated commands.
using System;
using System.Data;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmPurchaseOrderOS : MDIForm
    {
        // Fields of the .Search piece.
        private DataTable wnh = new DataTable();
        // dtpFrom_ValueChanged and the layout step read the twin's kc and ke (flags only ever false there), reload
        // the period as its vw does (LoadPeriodData, here ShowData) and select, after the report combo, the box at
        // the twin's nz's place (141, 14).
        private bool wnn, wnp;
    }
}
