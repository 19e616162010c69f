using System;
using System.Windows.Forms;

namespace LorveNia
{
    /// <summary>
    /// Base of the screens that FrmMain opens as MDI children. FrmMain gives each screen the shared
    /// tab control (TabCtrl) and a page of its own (TabPag) before Show: the screen selects its page
    /// when it is activated and removes the page when it closes.
    /// </summary>
    public partial class MDIForm : Form
    {
        public TabControl TabCtrl;
        public TabPage TabPag;

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            if (TabCtrl != null && TabPag != null && TabPag.Parent == TabCtrl)
            {
                TabCtrl.SelectedTab = TabPag;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (TabPag != null)
            {
                TabPag.Dispose();
                TabPag = null;
            }
            base.OnFormClosed(e);
        }
    }
}
