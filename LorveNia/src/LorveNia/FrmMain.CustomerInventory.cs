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
        private void bbiBankDepositCan_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Returns before anything changes. When there is no connection, the menu item stays
            // enabled and no tab or counter changes.
            if (!ConnectionExists())
            {
                return;
            }
            // Disabling the item keeps a second click from opening another copy of the same screen
            // while this one exists.
            this.bbiBankDepositCan.Enabled = false;
            // This is shared state on the main window. Every handler sets Insert before creating
            // the child, so the new screen starts with the toolbar in that mode.
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            // Cursor.Current only lasts until the message loop next goes idle, so it covers the
            // slow form construction and needs no reset here.
            Cursor.Current = Cursors.WaitCursor;
            piFormNo = 2;
            // Variant 2 of the deposit screen. bbiBankWithdrawalRT_ItemClick opens FrmBankDepositRT with 2 and bbiBankDepositRT_ItemClick opens it
            // with 1, so the screen is expected to read piFormNo while it is being built. Set
            // piFormNo before the constructor runs, not after.
            MDIForm none = new FrmBankDepositCan();
            // The form must be an MDI child before Show, so that it opens inside the main window
            // and not as a separate top-level window.
            none.MdiParent = this;
            // The menu caption becomes the form title. The tab then copies it, so the form and its
            // tab always show the same text.
            none.Text = this.bbiBankDepositCan.Caption;
            // Gives the form the shared tab control, so it can find its own tab later.
            none.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            // Setting Parent adds the page to tabControl1. The tab exists from this point, even before the
            // form is shown.
            page.Parent = this.tabControl1;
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
            this.tabControl1.SelectedTab = page;
            // Last step. By now the form has its parent, title, tab control and page, and it can
            // use all of them as soon as it is shown.
            none.Show();
        }

        private void bbiBankCashFlow_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.bbiBankCashFlow.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            // piFormNo is not set here, so it keeps the value from the last handler that set it.
            MDIForm none = new FrmBankCashFlow();
            none.MdiParent = this;
            none.Text = this.bbiBankCashFlow.Caption;
            none.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            none.Show();
        }

        /// <summary>
        /// Opens the due-date change screen with no piFormNo value of its own.
        /// </summary>
        private void bbiBankChangeDuedate_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.bbiBankChangeDuedate.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm none = new FrmBankChangeDuedate();
            none.MdiParent = this;
            none.Text = this.bbiBankChangeDuedate.Caption;
            none.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            none.Show();
        }

        private void bbiCustomerHis_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.bbiCustomerHis.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            piFormNo = 1;
            // Variant 1 of FrmCustomerHis. bbiVendorHis_ItemClick opens the same class with 2. Customer aging
            // (bbiCustomerAging_ItemClick/bbiVendorAging_ItemClick) and customer reports (bbiCustomerReports_ItemClick/bbiVendorReports_ItemClick) pair 1 and 2 in the same way.
            MDIForm none = new FrmCustomerHis();
            none.MdiParent = this;
            none.Text = this.bbiCustomerHis.Caption;
            none.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            none.Show();
        }

        /// <summary>
        /// Variant 2 of FrmCustomerHis for the bbiVendorHis menu item.
        /// </summary>
        private void bbiVendorHis_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.bbiVendorHis.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            piFormNo = 2;
            MDIForm none = new FrmCustomerHis();
            none.MdiParent = this;
            none.Text = this.bbiVendorHis.Caption;
            none.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            none.Show();
        }

        /// <summary>
        /// Variant 1 of FrmCustomerAging.
        /// </summary>
        private void bbiCustomerAging_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.bbiCustomerAging.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            piFormNo = 1;
            MDIForm none = new FrmCustomerAging();
            none.MdiParent = this;
            none.Text = this.bbiCustomerAging.Caption;
            none.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            none.Show();
        }

        /// <summary>
        /// Variant 2 of FrmCustomerAging.
        /// </summary>
        private void bbiVendorAging_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.bbiVendorAging.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            piFormNo = 2;
            MDIForm none = new FrmCustomerAging();
            none.MdiParent = this;
            none.Text = this.bbiVendorAging.Caption;
            none.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            none.Show();
        }

        /// <summary>
        /// Variant 1 of FrmCustomerReports.
        /// </summary>
        private void bbiCustomerReports_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.bbiCustomerReports.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            piFormNo = 1;
            MDIForm none = new FrmCustomerReports();
            none.MdiParent = this;
            none.Text = this.bbiCustomerReports.Caption;
            none.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            none.Show();
        }

        /// <summary>
        /// Variant 2 of FrmCustomerReports.
        /// </summary>
        private void bbiVendorReports_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.bbiVendorReports.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            piFormNo = 2;
            MDIForm none = new FrmCustomerReports();
            none.MdiParent = this;
            none.Text = this.bbiVendorReports.Caption;
            none.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            none.Show();
        }

        /// <summary>
        /// Inventory screens. Only bbiInventoryPriceG_ItemClick, bbiInventoryBarcode_ItemClick, bbiInventoryPricePOS1_ItemClick, bbiInventoryDis_ItemClick and bbiInventoryBud_ItemClick set piFormNo, and each sets it to 1.
        /// The others keep whatever value was set before.
        /// </summary>
        partial void bbiInventory_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.bbiInventory.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm none = new FrmInventory();
            none.MdiParent = this;
            none.Text = this.bbiInventory.Caption;
            none.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            none.Show();
        }

        private void bbiInventoryEQ_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.bbiInventoryEQ.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm none = new FrmInventoryEQ();
            none.MdiParent = this;
            none.Text = this.bbiInventoryEQ.Caption;
            none.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            none.Show();
        }

        private void bbiInventoryAdj_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.bbiInventoryAdj.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm none = new FrmInventoryAdj();
            none.MdiParent = this;
            none.Text = this.bbiInventoryAdj.Caption;
            none.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            none.Show();
        }

        private void bbiInventoryBar_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.bbiInventoryBar.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm none = new FrmInventoryBar();
            none.MdiParent = this;
            none.Text = this.bbiInventoryBar.Caption;
            none.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            none.Show();
        }

        /// <summary>
        /// Here the menu item is disabled after the form is created but before its caption is read.
        /// The tab and title still take bbiInventoryPriceG's caption.
        /// </summary>
        private void bbiInventoryPriceG_ItemClick(object sender, ItemClickEventArgs e)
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
            this.bbiInventoryPriceG.Enabled = false;
            none.Text = this.bbiInventoryPriceG.Caption;
            none.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            none.Show();
        }

        /// <summary>
        /// Opens FrmInventoryBarcode as variant 1.
        /// </summary>
        private void bbiInventoryBarcode_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.bbiInventoryBarcode.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            piFormNo = 1;
            MDIForm none = new FrmInventoryBarcode();
            none.MdiParent = this;
            none.Text = this.bbiInventoryBarcode.Caption;
            none.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            none.Show();
        }

        /// <summary>
        /// Opens FrmInventoryPricePOS1 as variant 1.
        /// </summary>
        private void bbiInventoryPricePOS1_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.bbiInventoryPricePOS1.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            piFormNo = 1;
            MDIForm none = new FrmInventoryPricePOS1();
            none.MdiParent = this;
            none.Text = this.bbiInventoryPricePOS1.Caption;
            none.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            none.Show();
        }

        /// <summary>
        /// Opens FrmInventoryBud as variant 1.
        /// </summary>
        private void bbiInventoryBud_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.bbiInventoryBud.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            piFormNo = 1;
            MDIForm none = new FrmInventoryBud();
            none.MdiParent = this;
            none.Text = this.bbiInventoryBud.Caption;
            none.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            none.Show();
        }

        private void bbiInventoryReports_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.bbiInventoryReports.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm none = new FrmInventoryReports();
            none.MdiParent = this;
            none.Text = this.bbiInventoryReports.Caption;
            none.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            none.Show();
        }

        /// <summary>
        /// Opens FrmInventoryTR and leaves piFormNo unchanged.
        /// </summary>
        private void bbiInventoryTR_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.bbiInventoryTR.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm none = new FrmInventoryTR();
            none.MdiParent = this;
            none.Text = this.bbiInventoryTR.Caption;
            none.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            none.Show();
        }

        /// <summary>
        /// Opens FrmInventoryDis as variant 1.
        /// </summary>
        private void bbiInventoryDis_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.bbiInventoryDis.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            piFormNo = 1;
            MDIForm none = new FrmInventoryDis();
            none.MdiParent = this;
            none.Text = this.bbiInventoryDis.Caption;
            none.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            none.Show();
        }

        /// <summary>
        /// FrmInventoryReportsM and FrmInventoryReports (bbiInventoryReports_ItemClick) are separate classes, each with its
        /// own menu item.
        /// </summary>
        private void bbiInventoryReportsM_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.bbiInventoryReportsM.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm none = new FrmInventoryReportsM();
            none.MdiParent = this;
            none.Text = this.bbiInventoryReportsM.Caption;
            none.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            none.Show();
        }

        /// <summary>
        /// Variant 2 of the deposit screen, shown only after the connection check.
        /// </summary>
        private void bbiBankWithdrawalRT_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.bbiBankWithdrawalRT.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            piFormNo = 2;
            MDIForm none = new FrmBankDepositRT();
            none.MdiParent = this;
            none.Text = this.bbiBankWithdrawalRT.Caption;
            none.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            none.Show();
        }

        /// <summary>
        /// Variant 1 of FrmBankDepositRT for the bbiBankDepositRT menu item.
        /// </summary>
        private void bbiBankDepositRT_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.bbiBankDepositRT.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            // Same form class as bbiBankWithdrawalRT_ItemClick, but variant 1. Only piFormNo and the menu item differ
            // between the two handlers.
            piFormNo = 1;
            MDIForm none = new FrmBankDepositRT();
            none.MdiParent = this;
            none.Text = this.bbiBankDepositRT.Caption;
            none.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = none.Text;
            page.Show();
            none.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            none.Show();
        }
    }
}
