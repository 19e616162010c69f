// Fields that FrmPurchaseOrderOS.Search.cs uses: its layout step FrmPurchaseOrderOS_Layout, and ShowData and
// btnFind_Click, which reload the period between the From and To dates through PrepareCommands' dated commands.
using System;
using System.Data;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmPurchaseOrderOS : MDIForm
    {
        // Fields of FrmPurchaseOrderOS.Search.cs.
        private DataTable wnh = new DataTable();
        // Flags that dtpFrom_ValueChanged and the layout step read; nothing sets them, so they stay false.
        private bool wnn, wnp;
    }
}
