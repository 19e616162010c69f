/*
 * Opens bank, customer and vendor history, aging, report and inventory screens from menu items.
 * Each screen becomes an MDI child of FrmMain and gets its own page in tabControl1. Each handler
 * follows nearly the same sequence: return early when ConnectionExists() is false, disable the
 * clicked item, set the shared pToolBar to Insert, show the wait cursor, optionally set the shared
 * piFormNo, construct the screen, give it its title, tab control and tab page, count it in
 * childCount, select the page and show the form. bbiInventoryPriceG_ItemClick differs only in
 * disabling its item after the screen is constructed. pToolBar and piFormNo are fields shared by
 * all these handlers, so the last value written stays for the next screen. Several screen classes
 * are opened by two handlers that differ only in piFormNo and in the menu item that supplies the
 * title.
 */
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace LorveNia
{
    public partial class FrmMain : Form
    {
        private void bbiBankDepositCan_ItemClick(object sender, ItemClickEventArgs e)
        {
            // ConnectionExists() is the only guard. When it returns false the handler changes
            // nothing: the menu item stays enabled, no form or tab is created, and pToolBar,
            // piFormNo and childCount keep their values.
            if (!ConnectionExists())
            {
                return;
            }
            // Disabled before the screen is built, so this item cannot raise another click that
            // would open a second copy. No handler here sets Enabled back to true.
            this.bbiBankDepositCan.Enabled = false;
            // pToolBar is a field shared by every handler in this class. Each one writes Insert
            // before building its form, so any value left by an earlier screen is overwritten.
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            // The handler never sets the cursor back, so the wait cursor stays while the form is
            // constructed and shown.
            Cursor.Current = Cursors.WaitCursor;
            piFormNo = 2;
            // Variant 2 of the deposit screen. bbiBankWithdrawalRT_ItemClick opens FrmBankDepositRT with 2 and bbiBankDepositRT_ItemClick opens it
            // with 1, so the screen is expected to read piFormNo while it is being built. Set
            // piFormNo before the constructor runs, not after.
            MDIForm form = new FrmBankDepositCan();
            // Setting MdiParent makes the screen a child inside FrmMain's client area. WinForms
            // only accepts this when FrmMain is an MDI container.
            form.MdiParent = this;
            // The caption of the clicked item becomes the form title, and through the step below
            // it also becomes the tab text.
            form.Text = this.bbiBankDepositCan.Caption;
            // TabCtrl and, further down, TabPag give the form the tab control and the page created
            // for it. Both are assigned after the constructor has run, so the constructor cannot
            // see them.
            form.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            // Setting Parent adds the page to tabControl1. The tab exists from this point, even before the
            // form is shown.
            page.Parent = this.tabControl1;
            // Copied from form.Text, not from the caption, so this step must come after the form's
            // Text is set.
            page.Text = form.Text;
            // Show() on a TabPage only makes it visible. Making it the active tab is done by
            // SelectedTab below.
            page.Show();
            // Each handler call creates exactly one form and one page and links them here, so each
            // form has its own page.
            form.TabPag = page;
            // childCount goes up by one for every screen opened, and it is raised before
            // form.Show(). Opening three screens in a row adds 3.
            childCount++;
            // The new page is selected before the form is shown, so its tab is already in front
            // when the child appears.
            this.tabControl1.SelectedTab = page;
            // Show() opens the form without blocking. The handler returns at once and does not
            // wait for the form to close.
            form.Show();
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
            // No piFormNo is written here, so FrmBankCashFlow is constructed while the field still
            // holds whatever the last handler stored. After bbiVendorReports_ItemClick, for
            // example, it is still 2.
            MDIForm form = new FrmBankCashFlow();
            form.MdiParent = this;
            form.Text = this.bbiBankCashFlow.Caption;
            form.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = form.Text;
            page.Show();
            form.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            form.Show();
        }

        private void bbiBankChangeDuedate_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.bbiBankChangeDuedate.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            // Like FrmBankCashFlow, this screen is opened without setting a variant number. If
            // bbiCustomerHis_ItemClick ran last, piFormNo is 1 here.
            MDIForm form = new FrmBankChangeDuedate();
            form.MdiParent = this;
            form.Text = this.bbiBankChangeDuedate.Caption;
            form.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = form.Text;
            page.Show();
            form.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            form.Show();
        }

        private void bbiCustomerHis_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            // Only bbiCustomerHis is disabled. bbiVendorHis opens the same class and stays
            // enabled, so both variants of FrmCustomerHis can be open at once, each in its own
            // tab.
            this.bbiCustomerHis.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            piFormNo = 1;
            // Variant 1 of FrmCustomerHis. bbiVendorHis_ItemClick opens the same class with 2. Customer aging
            // (bbiCustomerAging_ItemClick/bbiVendorAging_ItemClick) and customer reports (bbiCustomerReports_ItemClick/bbiVendorReports_ItemClick) pair 1 and 2 in the same way.
            MDIForm form = new FrmCustomerHis();
            form.MdiParent = this;
            form.Text = this.bbiCustomerHis.Caption;
            form.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = form.Text;
            page.Show();
            form.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            form.Show();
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
            // The value 2 stays in piFormNo after this handler returns, until another handler
            // writes the field.
            piFormNo = 2;
            MDIForm form = new FrmCustomerHis();
            form.MdiParent = this;
            // The title comes from bbiVendorHis, so the two FrmCustomerHis tabs can be told apart
            // by their captions even though the class is the same.
            form.Text = this.bbiVendorHis.Caption;
            form.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = form.Text;
            page.Show();
            form.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            form.Show();
        }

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
            // Each click creates a new FrmCustomerAging instance. Nothing here looks for an
            // instance that is already open, so only the disabled item stops a repeat.
            MDIForm form = new FrmCustomerAging();
            form.MdiParent = this;
            form.Text = this.bbiCustomerAging.Caption;
            form.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = form.Text;
            page.Show();
            form.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            form.Show();
        }

        private void bbiVendorAging_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.bbiVendorAging.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            // Trace: click Customer Aging, then Vendor Aging. piFormNo is 1 while the first
            // FrmCustomerAging is built and 2 while the second is built, and both tabs stay open
            // side by side.
            piFormNo = 2;
            MDIForm form = new FrmCustomerAging();
            form.MdiParent = this;
            form.Text = this.bbiVendorAging.Caption;
            form.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = form.Text;
            page.Show();
            form.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            form.Show();
        }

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
            // piFormNo was set to 1 just above, so this FrmCustomerReports is built as variant 1
            // no matter which screen was opened before.
            MDIForm form = new FrmCustomerReports();
            form.MdiParent = this;
            form.Text = this.bbiCustomerReports.Caption;
            form.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = form.Text;
            page.Show();
            form.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            form.Show();
        }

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
            // This is the same class as in bbiCustomerReports_ItemClick, with piFormNo 2. Each
            // handler disables only its own item, so both report variants can be open together.
            MDIForm form = new FrmCustomerReports();
            form.MdiParent = this;
            form.Text = this.bbiVendorReports.Caption;
            form.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = form.Text;
            page.Show();
            form.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            form.Show();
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
            // FrmInventory is built without a piFormNo write, so it sees the previous handler's
            // value: 1 after bbiInventoryDis_ItemClick, or 2 after bbiVendorHis_ItemClick.
            MDIForm form = new FrmInventory();
            form.MdiParent = this;
            form.Text = this.bbiInventory.Caption;
            form.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = form.Text;
            page.Show();
            form.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            form.Show();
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
            // FrmInventoryEQ is another screen that leaves piFormNo untouched. Its tab text is
            // taken from bbiInventoryEQ's caption at the moment of the click.
            MDIForm form = new FrmInventoryEQ();
            form.MdiParent = this;
            form.Text = this.bbiInventoryEQ.Caption;
            form.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = form.Text;
            page.Show();
            form.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            form.Show();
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
            // FrmInventoryAdj follows the common sequence unchanged, with no variant number
            // written before it is constructed.
            MDIForm form = new FrmInventoryAdj();
            form.MdiParent = this;
            form.Text = this.bbiInventoryAdj.Caption;
            form.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = form.Text;
            page.Show();
            form.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            form.Show();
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
            // FrmInventoryBar is distinct from FrmInventoryBarcode below. This handler does not
            // write piFormNo, while the Barcode handler sets it to 1.
            MDIForm form = new FrmInventoryBar();
            form.MdiParent = this;
            form.Text = this.bbiInventoryBar.Caption;
            form.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = form.Text;
            page.Show();
            form.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            form.Show();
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
            MDIForm form = new FrmInventoryPriceG();
            form.MdiParent = this;
            // In every other handler the item is disabled before the constructor runs. Here, if
            // new FrmInventoryPriceG() throws, this line is never reached and the item stays
            // enabled.
            this.bbiInventoryPriceG.Enabled = false;
            form.Text = this.bbiInventoryPriceG.Caption;
            form.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = form.Text;
            page.Show();
            form.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            form.Show();
        }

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
            // As with the other inventory screens that set piFormNo, only the value 1 is used. No
            // handler here opens FrmInventoryBarcode with 2.
            MDIForm form = new FrmInventoryBarcode();
            form.MdiParent = this;
            form.Text = this.bbiInventoryBarcode.Caption;
            form.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = form.Text;
            page.Show();
            form.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            form.Show();
        }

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
            // piFormNo was set to 1 on the line above, so this FrmInventoryPricePOS1 is built as
            // variant 1.
            MDIForm form = new FrmInventoryPricePOS1();
            form.MdiParent = this;
            form.Text = this.bbiInventoryPricePOS1.Caption;
            form.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = form.Text;
            page.Show();
            form.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            form.Show();
        }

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
            // FrmInventoryBud is built right after piFormNo is set to 1. Its tab takes
            // bbiInventoryBud's caption.
            MDIForm form = new FrmInventoryBud();
            form.MdiParent = this;
            form.Text = this.bbiInventoryBud.Caption;
            form.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = form.Text;
            page.Show();
            form.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            form.Show();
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
            // Unlike FrmCustomerReports, this report screen gets no piFormNo write, so it is built
            // with the value left by the previous handler.
            MDIForm form = new FrmInventoryReports();
            form.MdiParent = this;
            form.Text = this.bbiInventoryReports.Caption;
            form.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = form.Text;
            page.Show();
            form.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            form.Show();
        }

        private void bbiInventoryTR_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.bbiInventoryTR.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            // FrmInventoryTR follows the common sequence with no variant number. Its item stays
            // disabled after this handler returns.
            MDIForm form = new FrmInventoryTR();
            form.MdiParent = this;
            form.Text = this.bbiInventoryTR.Caption;
            form.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = form.Text;
            page.Show();
            form.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            form.Show();
        }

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
            // piFormNo was set to 1 just above, so FrmInventoryDis is built as variant 1.
            MDIForm form = new FrmInventoryDis();
            form.MdiParent = this;
            form.Text = this.bbiInventoryDis.Caption;
            form.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = form.Text;
            page.Show();
            form.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            form.Show();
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
            // The screen is built with whatever piFormNo holds, because this handler does not
            // write it.
            MDIForm form = new FrmInventoryReportsM();
            form.MdiParent = this;
            form.Text = this.bbiInventoryReportsM.Caption;
            form.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = form.Text;
            page.Show();
            form.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            form.Show();
        }

        private void bbiBankWithdrawalRT_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists())
            {
                return;
            }
            this.bbiBankWithdrawalRT.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            // The withdrawal item uses variant 2, so piFormNo holds 2 until some later handler
            // overwrites it.
            piFormNo = 2;
            MDIForm form = new FrmBankDepositRT();
            form.MdiParent = this;
            // The title comes from bbiBankWithdrawalRT, not from the deposit item, so the tab
            // shows the withdrawal caption even though the class is FrmBankDepositRT.
            form.Text = this.bbiBankWithdrawalRT.Caption;
            form.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = form.Text;
            page.Show();
            form.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            form.Show();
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
            // Disabling bbiBankDepositRT leaves bbiBankWithdrawalRT enabled, so the deposit and
            // withdrawal variants of FrmBankDepositRT can both be open, each in its own tab.
            this.bbiBankDepositRT.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Insert;
            Cursor.Current = Cursors.WaitCursor;
            // Same form class as bbiBankWithdrawalRT_ItemClick, but variant 1. Only piFormNo and the menu item differ
            // between the two handlers.
            piFormNo = 1;
            MDIForm form = new FrmBankDepositRT();
            form.MdiParent = this;
            form.Text = this.bbiBankDepositRT.Caption;
            form.TabCtrl = this.tabControl1;
            TabPage page = new TabPage();
            page.Parent = this.tabControl1;
            page.Text = form.Text;
            page.Show();
            form.TabPag = page;
            childCount++;
            this.tabControl1.SelectedTab = page;
            // When the handler ends, the new tab is selected, the menu item is disabled and
            // childCount is one higher.
            form.Show();
        }
    }
}
