using System.Windows.Forms;
using DevExpress.XtraBars;

namespace LorveNia
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Opens FrmBankDepositCan as a tabbed MDI child. Every handler here follows the same
        /// order: check the connection, disable the menu item, set the toolbar mode and variant,
        /// build the form, then create its tab, select the tab, and show the form.
        /// </summary>
        private void jfz(object sender, ItemClickEventArgs e)
        {
            // Returns before anything changes. When there is no connection, the menu item stays
            // enabled and no tab or counter changes.
            if (!ConnectionExists())
            {
                return;
            }
            // Disabling the item keeps a second click from opening another copy of the same screen
            // while this one exists.
            this.iwk.Enabled = false;
            // This is shared state on the main window. Every handler sets Insert before creating
            // the child, so the new screen starts with the toolbar in that mode.
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            // Cursor.Current only lasts until the message loop next goes idle, so it covers the
            // slow form construction and needs no reset here.
            Cursor.Current = Cursors.WaitCursor;
            piFormNo = 2;
            // Variant 2 of the deposit screen. jgb opens FrmBankDepositRT with 2 and jgc opens it
            // with 1, so the screen is expected to read piFormNo while it is being built. Set
            // piFormNo before the constructor runs, not after.
            MDIForm none = new FrmBankDepositCan();
            // The form must be an MDI child before Show, so that it opens inside the main window
            // and not as a separate top-level window.
            none.MdiParent = this;
            // The menu caption becomes the form title. The tab then copies it, so the form and its
            // tab always show the same text.
            none.Text = this.iwk.Caption;
            // Gives the form the shared tab control, so it can find its own tab later.
            none.TabCtrl = this.irx;
            TabPage page = new TabPage();
            // Setting Parent adds the page to irx. The tab exists from this point, even before the
            // form is shown.
            page.Parent = this.irx;
            // Copied from none.Text, not from the caption, so this step must come after the form's
            // Text is set.
            page.Text = none.Text;
            page.Show();
            // Links the form to its own page. Every handler creates a new page, so no two forms
            // share one.
            none.TabPag = page;
            // One more open child. The count goes up once per form that is opened.
            childCount++;
            // The new tab is selected before the form is shown, so the tab strip already points at
            // the new screen when it appears.
            this.irx.SelectedTab = page;
            // Last step. By now the form has its parent, title, tab control and page, and it can
            // use all of them as soon as it is shown.
            none.Show();
        }

        private void jga(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.iwe.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            // piFormNo is not set here, so it keeps the value from the last handler that set it.
            MDIForm none = new FrmBankCashFlow();
            none.MdiParent = this;
            none.Text = this.iwe.Caption;
            none.TabCtrl = this.irx;
            TabPage page = new TabPage();
            page.Parent = this.irx;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.irx.SelectedTab = page;
            none.Show();
        }

        /// <summary>
        /// Opens the due-date change screen with no piFormNo value of its own.
        /// </summary>
        private void jgd(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.jbf.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm none = new FrmBankChangeDuedate();
            none.MdiParent = this;
            none.Text = this.jbf.Caption;
            none.TabCtrl = this.irx;
            TabPage page = new TabPage();
            page.Parent = this.irx;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.irx.SelectedTab = page;
            none.Show();
        }

        private void jge(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.ixz.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            piFormNo = 1;
            // Variant 1 of FrmCustomerHis. jgf opens the same class with 2. Customer aging
            // (jgg/jgh) and customer reports (jgi/jgj) pair 1 and 2 in the same way.
            MDIForm none = new FrmCustomerHis();
            none.MdiParent = this;
            none.Text = this.ixz.Caption;
            none.TabCtrl = this.irx;
            TabPage page = new TabPage();
            page.Parent = this.irx;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.irx.SelectedTab = page;
            none.Show();
        }

        /// <summary>
        /// Variant 2 of FrmCustomerHis for the iyc menu item.
        /// </summary>
        private void jgf(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.iyc.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            piFormNo = 2;
            MDIForm none = new FrmCustomerHis();
            none.MdiParent = this;
            none.Text = this.iyc.Caption;
            none.TabCtrl = this.irx;
            TabPage page = new TabPage();
            page.Parent = this.irx;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.irx.SelectedTab = page;
            none.Show();
        }

        /// <summary>
        /// Variant 1 of FrmCustomerAging.
        /// </summary>
        private void jgg(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.iya.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            piFormNo = 1;
            MDIForm none = new FrmCustomerAging();
            none.MdiParent = this;
            none.Text = this.iya.Caption;
            none.TabCtrl = this.irx;
            TabPage page = new TabPage();
            page.Parent = this.irx;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.irx.SelectedTab = page;
            none.Show();
        }

        /// <summary>
        /// Variant 2 of FrmCustomerAging.
        /// </summary>
        private void jgh(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.iyd.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            piFormNo = 2;
            MDIForm none = new FrmCustomerAging();
            none.MdiParent = this;
            none.Text = this.iyd.Caption;
            none.TabCtrl = this.irx;
            TabPage page = new TabPage();
            page.Parent = this.irx;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.irx.SelectedTab = page;
            none.Show();
        }

        /// <summary>
        /// Variant 1 of FrmCustomerReports.
        /// </summary>
        private void jgi(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.iyb.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            piFormNo = 1;
            MDIForm none = new FrmCustomerReports();
            none.MdiParent = this;
            none.Text = this.iyb.Caption;
            none.TabCtrl = this.irx;
            TabPage page = new TabPage();
            page.Parent = this.irx;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.irx.SelectedTab = page;
            none.Show();
        }

        /// <summary>
        /// Variant 2 of FrmCustomerReports.
        /// </summary>
        private void jgj(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.iye.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            piFormNo = 2;
            MDIForm none = new FrmCustomerReports();
            none.MdiParent = this;
            none.Text = this.iye.Caption;
            none.TabCtrl = this.irx;
            TabPage page = new TabPage();
            page.Parent = this.irx;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.irx.SelectedTab = page;
            none.Show();
        }

        /// <summary>
        /// Inventory screens. Only jgo, jgp, jgq, jgr and jgs set piFormNo, and each sets it to 1.
        /// The others keep whatever value was set before.
        /// </summary>
        partial void jgk(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.itz.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm none = new FrmInventory();
            none.MdiParent = this;
            none.Text = this.itz.Caption;
            none.TabCtrl = this.irx;
            TabPage page = new TabPage();
            page.Parent = this.irx;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.irx.SelectedTab = page;
            none.Show();
        }

        private void jgl(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.iyf.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm none = new FrmInventoryEQ();
            none.MdiParent = this;
            none.Text = this.iyf.Caption;
            none.TabCtrl = this.irx;
            TabPage page = new TabPage();
            page.Parent = this.irx;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.irx.SelectedTab = page;
            none.Show();
        }

        private void jgm(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.iud.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm none = new FrmInventoryAdj();
            none.MdiParent = this;
            none.Text = this.iud.Caption;
            none.TabCtrl = this.irx;
            TabPage page = new TabPage();
            page.Parent = this.irx;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.irx.SelectedTab = page;
            none.Show();
        }

        private void jgn(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.jba.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm none = new FrmInventoryBar();
            none.MdiParent = this;
            none.Text = this.jba.Caption;
            none.TabCtrl = this.irx;
            TabPage page = new TabPage();
            page.Parent = this.irx;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.irx.SelectedTab = page;
            none.Show();
        }

        /// <summary>
        /// Here the menu item is disabled after the form is created but before its caption is read.
        /// The tab and title still take iub's caption.
        /// </summary>
        private void jgo(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            piFormNo = 1;
            // Built with piFormNo = 1 and the toolbar already in Insert mode.
            MDIForm none = new FrmInventoryPriceG();
            none.MdiParent = this;
            this.iub.Enabled = false;
            none.Text = this.iub.Caption;
            none.TabCtrl = this.irx;
            TabPage page = new TabPage();
            page.Parent = this.irx;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.irx.SelectedTab = page;
            none.Show();
        }

        /// <summary>
        /// Opens FrmInventoryBarcode as variant 1.
        /// </summary>
        private void jgp(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.jar.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            piFormNo = 1;
            MDIForm none = new FrmInventoryBarcode();
            none.MdiParent = this;
            none.Text = this.jar.Caption;
            none.TabCtrl = this.irx;
            TabPage page = new TabPage();
            page.Parent = this.irx;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.irx.SelectedTab = page;
            none.Show();
        }

        /// <summary>
        /// Opens FrmInventoryPricePOS1 as variant 1.
        /// </summary>
        private void jgq(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.jas.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            piFormNo = 1;
            MDIForm none = new FrmInventoryPricePOS1();
            none.MdiParent = this;
            none.Text = this.jas.Caption;
            none.TabCtrl = this.irx;
            TabPage page = new TabPage();
            page.Parent = this.irx;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.irx.SelectedTab = page;
            none.Show();
        }

        /// <summary>
        /// Opens FrmInventoryBud as variant 1.
        /// </summary>
        private void jgs(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.iuc.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            piFormNo = 1;
            MDIForm none = new FrmInventoryBud();
            none.MdiParent = this;
            none.Text = this.iuc.Caption;
            none.TabCtrl = this.irx;
            TabPage page = new TabPage();
            page.Parent = this.irx;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.irx.SelectedTab = page;
            none.Show();
        }

        private void jgu(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.iup.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm none = new FrmInventoryReports();
            none.MdiParent = this;
            none.Text = this.iup.Caption;
            none.TabCtrl = this.irx;
            TabPage page = new TabPage();
            page.Parent = this.irx;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.irx.SelectedTab = page;
            none.Show();
        }

        /// <summary>
        /// Opens FrmInventoryTR and leaves piFormNo unchanged.
        /// </summary>
        private void jgv(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.iua.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm none = new FrmInventoryTR();
            none.MdiParent = this;
            none.Text = this.iua.Caption;
            none.TabCtrl = this.irx;
            TabPage page = new TabPage();
            page.Parent = this.irx;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.irx.SelectedTab = page;
            none.Show();
        }

        /// <summary>
        /// Opens FrmInventoryDis as variant 1.
        /// </summary>
        private void jgr(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.jau.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            piFormNo = 1;
            MDIForm none = new FrmInventoryDis();
            none.MdiParent = this;
            none.Text = this.jau.Caption;
            none.TabCtrl = this.irx;
            TabPage page = new TabPage();
            page.Parent = this.irx;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.irx.SelectedTab = page;
            none.Show();
        }

        /// <summary>
        /// FrmInventoryReportsM and FrmInventoryReports (jgu) are separate classes, each with its
        /// own menu item.
        /// </summary>
        private void jgt(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.iuo.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm none = new FrmInventoryReportsM();
            none.MdiParent = this;
            none.Text = this.iuo.Caption;
            none.TabCtrl = this.irx;
            TabPage page = new TabPage();
            page.Parent = this.irx;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.irx.SelectedTab = page;
            none.Show();
        }

        /// <summary>
        /// Variant 2 of the deposit screen, shown only after the connection check.
        /// </summary>
        private void jgb(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.ivz.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            piFormNo = 2;
            MDIForm none = new FrmBankDepositRT();
            none.MdiParent = this;
            none.Text = this.ivz.Caption;
            none.TabCtrl = this.irx;
            TabPage page = new TabPage();
            page.Parent = this.irx;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.irx.SelectedTab = page;
            none.Show();
        }

        /// <summary>
        /// Variant 1 of FrmBankDepositRT for the ivv menu item.
        /// </summary>
        private void jgc(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.ivv.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            // Same form class as jgb, but variant 1. Only piFormNo and the menu item differ
            // between the two handlers.
            piFormNo = 1;
            MDIForm none = new FrmBankDepositRT();
            none.MdiParent = this;
            none.Text = this.ivv.Caption;
            none.TabCtrl = this.irx;
            TabPage page = new TabPage();
            page.Parent = this.irx;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.irx.SelectedTab = page;
            none.Show();
        }
    }
}
