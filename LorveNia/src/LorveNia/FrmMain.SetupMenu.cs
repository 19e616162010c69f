using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing.Imaging;

using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using SpreadsheetGear;
using LorveNia;
using ICSharpCode.SharpZipLib.Zip;

namespace LorveNia
{
    public partial class FrmMain : Form
    {
        #region ------------------- Button OnClick -----------------------------

        /// <summary>
        /// Each handler opens one setup screen as an MDI child inside its own tab of irx. The steps
        /// are the same in every handler: set the toolbar mode, show the wait cursor, create the
        /// form, disable the menu item, set the caption, create and link the tab, count the child,
        /// select the tab, then show the form.
        /// </summary>
        private void barButtonItem38_ItemClick(object sender, ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm frm = new FrmMiscellaneous();
            frm.MdiParent = this;
            // Disabling the menu item keeps a second copy of this screen from being opened while
            // the first is open. This handler never re-enables it.
            this.iwx.Enabled = false;
            // piFormNo is a shared field on the main window, not a constructor argument, so it
            // must be set before frm.Show(). Several handlers open the same FrmMiscellaneous
            // class, and this number (3 here) is what tells them apart.
            piFormNo = 3;
            // The tab and the form take their title from the menu item caption, so renaming the
            // menu item also renames the tab.
            frm.Text = iwx.Caption;
            frm.TabCtrl = this.irx;
            // Assigning Parent adds the page to irx. The form gets TabPag after its text is set,
            // so the tab can be linked to its window.
            TabPage t = new TabPage();
            t.Parent = this.irx;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            // childCount goes up once for each tab opened here. Any place that closes a tab has to
            // lower it by the same amount.
            childCount++;
            this.irx.SelectedTab = t;
            // The form is shown last, so the tab already exists and is selected when the child
            // window appears.
            frm.Show();
        }

        /// <summary>
        /// This handler disables jbg before setting pToolBar, which is the reverse of most
        /// handlers. The order has no effect because nothing runs in between.
        /// </summary>
        private void barButtonItem130_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.jbg.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm frm = new FrmMiscellaneous();
            frm.MdiParent = this;
            // Value 30 selects a different FrmMiscellaneous variant than 3, 5, 6, 10, 11, 21, 22,
            // 23 and 27 do.
            piFormNo = 30;
            frm.Text = jbg.Caption;
            frm.TabCtrl = this.irx;
            TabPage t = new TabPage();
            t.Parent = this.irx;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.irx.SelectedTab = t;
            frm.Show();
        }

        private void barButtonItem6_ItemClick(object sender, ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm frm = new FrmMiscellaneous();
            frm.MdiParent = this;
            this.ixc.Enabled = false;
            // Value 5 goes into piFormNo for the shared FrmMiscellaneous screen.
            piFormNo = 5;
            frm.Text = ixc.Caption;
            frm.TabCtrl = this.irx;
            TabPage t = new TabPage();
            t.Parent = this.irx;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.irx.SelectedTab = t;
            frm.Show();
        }

        private void barButtonItem8_ItemClick(object sender, ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm frm = new FrmMiscellaneous();
            frm.MdiParent = this;
            this.ixg.Enabled = false;
            // Value 6 goes into piFormNo for the shared FrmMiscellaneous screen.
            piFormNo = 6;
            frm.Text = ixg.Caption;
            frm.TabCtrl = this.irx;
            TabPage t = new TabPage();
            t.Parent = this.irx;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.irx.SelectedTab = t;
            frm.Show();
        }

        /// <summary>
        /// This handler opens FrmMiscellaneousDep with piFormNo 1. The handler below opens the same
        /// class with 2.
        /// </summary>
        private void barButtonItem7_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ixf.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm frm = new FrmMiscellaneousDep();
            frm.MdiParent = this;
            // Other handlers reuse the numbers 1 and 2 for different form classes, so each value
            // means something only to the class being opened.
            piFormNo = 1;
            frm.Text = ixf.Caption;
            frm.TabCtrl = this.irx;
            TabPage t = new TabPage();
            t.Parent = this.irx;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.irx.SelectedTab = t;
            frm.Show();
        }

        private void barButtonItemDepT_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ixd.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm frm = new FrmMiscellaneousDep();
            frm.MdiParent = this;
            // Value 2 here selects the second FrmMiscellaneousDep variant.
            piFormNo = 2;
            frm.Text = ixd.Caption;
            frm.TabCtrl = this.irx;
            TabPage t = new TabPage();
            t.Parent = this.irx;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.irx.SelectedTab = t;
            frm.Show();
        }

        private void barButtonItemPRTrailer_ItemClick(object sender, ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm frm = new FrmMiscellaneous();
            frm.MdiParent = this;
            this.ixe.Enabled = false;
            // Value 10 goes into piFormNo for the shared FrmMiscellaneous screen.
            piFormNo = 10;
            frm.Text = ixe.Caption;
            frm.TabCtrl = this.irx;
            TabPage t = new TabPage();
            t.Parent = this.irx;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.irx.SelectedTab = t;
            frm.Show();
        }

        private void barButtonItem28_ItemClick(object sender, ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm frm = new FrmMiscellaneous();
            frm.MdiParent = this;
            this.iwy.Enabled = false;
            // Value 11 goes into piFormNo for the shared FrmMiscellaneous screen.
            piFormNo = 11;
            frm.Text = iwy.Caption;
            frm.TabCtrl = this.irx;
            TabPage t = new TabPage();
            t.Parent = this.irx;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.irx.SelectedTab = t;
            frm.Show();
        }

        private void barButtonItem23_ItemClick(object sender, ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm frm = new FrmMiscellaneous();
            frm.MdiParent = this;
            this.ixl.Enabled = false;
            // Value 21 goes into piFormNo for the shared FrmMiscellaneous screen.
            piFormNo = 21;
            frm.Text = ixl.Caption;
            frm.TabCtrl = this.irx;
            TabPage t = new TabPage();
            t.Parent = this.irx;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.irx.SelectedTab = t;
            frm.Show();
        }

        private void barButtonItem26_ItemClick(object sender, ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm frm = new FrmMiscellaneous();
            frm.MdiParent = this;
            this.ixh.Enabled = false;
            // Value 27 goes into piFormNo for the shared FrmMiscellaneous screen.
            piFormNo = 27;
            frm.Text = ixh.Caption;
            frm.TabCtrl = this.irx;
            TabPage t = new TabPage();
            t.Parent = this.irx;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.irx.SelectedTab = t;
            frm.Show();

        }

        /// <summary>
        /// This handler does not set piFormNo, so the form sees whatever value the last handler
        /// left behind.
        /// </summary>
        private void barButtonItemBudPRCCost_ItemClick(object sender, ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            this.ixi.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm frm = new FrmMiscellaneousCUR();
            frm.MdiParent = this;
            frm.Text = ixi.Caption;
            frm.TabCtrl = irx;
            TabPage t = new TabPage();
            t.Parent = this.irx;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.irx.SelectedTab = t;
            frm.Show();
        }
        /// <summary>
        /// This handler opens the currency screen and leaves piFormNo untouched.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.jbs.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm frm = new FrmCurrency();
            frm.MdiParent = this;
            frm.Text = jbs.Caption;
            frm.TabCtrl = this.irx;
            TabPage t = new TabPage();
            t.Parent = this.irx;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.irx.SelectedTab = t;
            frm.Show();
        }

        /// <summary>
        /// This handler leaves piFormNo untouched.
        /// </summary>
        private void barButtonItemMiscDepX_ItemClick(object sender, ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm frm = new FrmMiscellaneousX();
            frm.MdiParent = this;
            this.iwz.Enabled = false;
            frm.Text = iwz.Caption;
            frm.TabCtrl = this.irx;
            TabPage t = new TabPage();
            t.Parent = this.irx;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.irx.SelectedTab = t;
            frm.Show();
        }

        /// <summary>
        /// This handler leaves piFormNo untouched.
        /// </summary>
        private void barButtonItemInventoryCommittee_ItemClick(object sender, ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm frm = new FrmInventoryCom();
            frm.MdiParent = this;
            this.ixk.Enabled = false;
            frm.Text = ixk.Caption;
            frm.TabCtrl = this.irx;
            TabPage t = new TabPage();
            t.Parent = this.irx;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.irx.SelectedTab = t;
            frm.Show();
        }

        private void barButtonItem22_ItemClick(object sender, ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm frm = new FrmMiscellaneous();
            frm.MdiParent = this;
            this.ixa.Enabled = false;
            // Value 22 goes into piFormNo for the shared FrmMiscellaneous screen.
            piFormNo = 22;
            frm.Text = ixa.Caption;
            frm.TabCtrl = this.irx;
            TabPage t = new TabPage();
            t.Parent = this.irx;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.irx.SelectedTab = t;
            frm.Show();
        }

        private void barButtonItem24_ItemClick(object sender, ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm frm = new FrmMiscellaneous();
            frm.MdiParent = this;
            this.ixb.Enabled = false;
            // Value 23 goes into piFormNo for the shared FrmMiscellaneous screen.
            piFormNo = 23;
            frm.Text = ixb.Caption;
            frm.TabCtrl = this.irx;
            TabPage t = new TabPage();
            t.Parent = this.irx;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.irx.SelectedTab = t;
            frm.Show();
        }

        private void barButtonItemiVolProdDis_ItemClick(object sender, ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm frm = new FrmMiscellaneousVolDis();
            frm.MdiParent = this;
            this.ixm.Enabled = false;
            // The title comes from GetWord instead of the menu caption, so the tab text can differ
            // from the menu item text.
            frm.Text = GetWord("Volume&Product&CompanyTitle");
            frm.TabCtrl = this.irx;
            TabPage t = new TabPage();
            t.Parent = this.irx;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.irx.SelectedTab = t;
            frm.Show();
        }

        private void barButtonItemAccPeriodSetup_ItemClick(object sender, ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm frm = new FrmAccPeriod();
            frm.MdiParent = this;
            this.ixv.Enabled = false;
            // The title is looked up through GetWord, not taken from ixv.Caption.
            frm.Text = GetWord("&PeriodSetup");
            frm.TabCtrl = this.irx;
            TabPage t = new TabPage();
            t.Parent = this.irx;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.irx.SelectedTab = t;
            frm.Show();
        }

        private void barButtonItemInvCostItemAna_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ixw.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            // piFormNo is set to 2 for FrmInventoryBud. This value is read by that class, not by
            // FrmMiscellaneous.
            piFormNo = 2;
            MDIForm frm = new FrmInventoryBud();
            frm.MdiParent = this;
            frm.Text = ixw.Caption;
            frm.TabCtrl = this.irx;
            TabPage t = new TabPage();
            t.Parent = this.irx;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.irx.SelectedTab = t;
            frm.Show();
        }

        private void barButtonItemiInvComRe_ItemClick(object sender, ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm frm = new FrmInventoryComRec();
            frm.MdiParent = this;
            this.ixu.Enabled = false;
            // The title comes from GetWord, not from ixu.Caption.
            frm.Text = GetWord("InventoryCommittee&Receive");
            frm.TabCtrl = this.irx;
            TabPage t = new TabPage();
            t.Parent = this.irx;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.irx.SelectedTab = t;
            frm.Show();
        }

        private void barButtonItemiPeriodBFCustomerC_ItemClick(object sender, ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            // FrmPeriodBFCustomer reads 1 as the customer variant and 2 as the supplier variant,
            // as the titles show. It must be set before Show.
            piFormNo = 1;
            MDIForm frm = new FrmPeriodBFCustomer();
            frm.MdiParent = this;
            this.jaf.Enabled = false;
            // The title is two looked-up words joined with a literal "&".
            frm.Text = GetWord("lblBalanceForward") + "&" + GetWord("Customer");
            frm.TabCtrl = this.irx;
            TabPage t = new TabPage();
            t.Parent = this.irx;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.irx.SelectedTab = t;
            frm.Show();
        }

        private void barButtonItemiPeriodBFCustomerS_ItemClick(object sender, ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            // Value 2 selects the supplier variant of the same FrmPeriodBFCustomer class.
            piFormNo = 2;
            MDIForm frm = new FrmPeriodBFCustomer();
            frm.MdiParent = this;
            this.jag.Enabled = false;
            frm.Text = GetWord("lblBalanceForward") + "&" + GetWord("Supplier");
            frm.TabCtrl = this.irx;
            TabPage t = new TabPage();
            t.Parent = this.irx;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.irx.SelectedTab = t;
            frm.Show();
        }

        /// <summary>
        /// The year-end update runs only when UserLogedIn() returns false. Otherwise the click does
        /// nothing and gives no message.
        /// </summary>
        private void barButtonItemYearEnd_ItemClick(object sender, ItemClickEventArgs e)
        {
            bool pil = UserLogedIn();
            if (!pil)
            {
                pToolBar = LorveNiaEnum.TableMovementText.Delete;
                Cursor.Current = Cursors.WaitCursor;
                // This form is a plain Form, not an MDIForm, so it gets no tab, is not added to
                // childCount, and never receives TabCtrl or TabPag.
                Form frm = new FrmAccUpdateYearEndAC();
                frm.MdiParent = this;
                // The menu item is disabled only when the form actually opens. A click that is
                // refused leaves it enabled.
                this.ixt.Enabled = false;
                frm.Text = this.ixt.Caption;
                frm.Show();
            }
        }
        #endregion -----------------------------


        /// <summary>
        /// This handler opens the salesperson balance-forward screen without setting piFormNo.
        /// </summary>
        private void barButtonItemiPeriodBFSales_ItemClick(object sender, ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm frm = new FrmPeriodBFSales();
            frm.MdiParent = this;
            this.ixx.Enabled = false;
            frm.Text = GetWord("PeriodBFSalesPerson");
            frm.TabCtrl = this.irx;
            TabPage t = new TabPage();
            t.Parent = this.irx;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.irx.SelectedTab = t;
            frm.Show();
        }
    }
}
