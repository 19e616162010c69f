/*
 * Opens the setup and period screens from the main window's menu. Each click handler builds one
 * child form, makes this window its MDI parent and shows it. Most screens are reached through the
 * base type MDIForm, which receives tabControl1 and a new TabPage, so the window and its tab refer
 * to each other. Handlers that reuse one form class, such as FrmMiscellaneous, FrmMiscellaneousDep
 * and FrmPeriodBFCustomer, tell their screens apart only by the shared piFormNo field and the
 * title. The year-end screen opens only when UserLogedIn() returns false, and it gets no tab.
 */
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
        /// Each handler opens one setup screen as an MDI child inside its own tab of tabControl1. The steps
        /// are the same in every handler: set the toolbar mode, show the wait cursor, create the
        /// form, disable the menu item, set the caption, create and link the tab, count the child,
        /// select the tab, then show the form.
        /// </summary>
        private void bbiMiscCategory_ItemClick(object sender, ItemClickEventArgs e)
        {
            // pToolBar is a field of this class. Every handler here writes the same
            // TableMovementText.Delete value to it, so the order in which screens are opened never
            // changes what it holds.
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            // The wait cursor stays only until the UI thread returns to its message loop. It
            // therefore covers the form's construction and the tab setup, and this handler does
            // not need to reset it.
            Cursor.Current = Cursors.WaitCursor;
            // The variable is typed as MDIForm so that TabCtrl and TabPag can be set. Many
            // handlers in this file open FrmMiscellaneous, and they differ only in piFormNo and
            // the caption.
            MDIForm frm = new FrmMiscellaneous();
            frm.MdiParent = this;
            // While the menu item stays disabled, another click on it cannot open a second copy of
            // this screen.
            this.bbiMiscCategory.Enabled = false;
            // piFormNo is assigned after the constructor has run, so it holds 3 from here until
            // frm.Show(). The next handler that sets it overwrites the value.
            piFormNo = 3;
            frm.Text = bbiMiscCategory.Caption;
            frm.TabCtrl = this.tabControl1;
            // Assigning Parent adds the page to tabControl1. The form gets TabPag after its text is set,
            // so the tab can be linked to its window.
            TabPage t = new TabPage();
            t.Parent = this.tabControl1;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            // childCount goes up by one for each tabbed child opened through these handlers.
            childCount++;
            // The tab is selected before frm.Show(), so the tab strip already points at this
            // screen when the form appears.
            this.tabControl1.SelectedTab = t;
            frm.Show();
        }

        /// <summary>
        /// This handler disables bbiMiscPressRelease before setting pToolBar, which is the reverse of most
        /// handlers. The order has no effect because nothing runs in between.
        /// </summary>
        private void bbiMiscPressRelease_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.bbiMiscPressRelease.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm frm = new FrmMiscellaneous();
            frm.MdiParent = this;
            // The FrmMiscellaneous handlers use 3, 5, 6, 10, 11, 21, 22, 23, 27 and 30. No two of
            // them share a number, so piFormNo alone separates their screens.
            piFormNo = 30;
            frm.Text = bbiMiscPressRelease.Caption;
            frm.TabCtrl = this.tabControl1;
            TabPage t = new TabPage();
            t.Parent = this.tabControl1;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.tabControl1.SelectedTab = t;
            frm.Show();
        }

        private void bbiMiscUnit_ItemClick(object sender, ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm frm = new FrmMiscellaneous();
            frm.MdiParent = this;
            this.bbiMiscUnit.Enabled = false;
            // These are the same steps as bbiMiscCategory_ItemClick. Only piFormNo, now 5, and the
            // caption taken from bbiMiscUnit change.
            piFormNo = 5;
            frm.Text = bbiMiscUnit.Caption;
            frm.TabCtrl = this.tabControl1;
            TabPage t = new TabPage();
            t.Parent = this.tabControl1;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.tabControl1.SelectedTab = t;
            frm.Show();
        }

        private void bbiMiscTransport_ItemClick(object sender, ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm frm = new FrmMiscellaneous();
            frm.MdiParent = this;
            this.bbiMiscTransport.Enabled = false;
            // piFormNo 6 and the bbiMiscTransport caption are the only differences from the other
            // FrmMiscellaneous handlers.
            piFormNo = 6;
            frm.Text = bbiMiscTransport.Caption;
            frm.TabCtrl = this.tabControl1;
            TabPage t = new TabPage();
            t.Parent = this.tabControl1;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.tabControl1.SelectedTab = t;
            frm.Show();
        }

        private void bbiMiscellaneousDep_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.bbiMiscellaneousDep.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            // FrmMiscellaneousDep is opened with piFormNo 1 here and with 2 from
            // barButtonItemDepT_ItemClick. Other form classes in this file also use 1 and 2, so
            // the number picks a screen only together with the class.
            MDIForm frm = new FrmMiscellaneousDep();
            frm.MdiParent = this;
            piFormNo = 1;
            frm.Text = bbiMiscellaneousDep.Caption;
            frm.TabCtrl = this.tabControl1;
            TabPage t = new TabPage();
            t.Parent = this.tabControl1;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.tabControl1.SelectedTab = t;
            frm.Show();
        }

        private void barButtonItemDepT_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.barButtonItemDepT.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm frm = new FrmMiscellaneousDep();
            frm.MdiParent = this;
            // This handler shares FrmMiscellaneousDep with bbiMiscellaneousDep_ItemClick and
            // differs from it only by this value and its caption.
            piFormNo = 2;
            frm.Text = barButtonItemDepT.Caption;
            frm.TabCtrl = this.tabControl1;
            TabPage t = new TabPage();
            t.Parent = this.tabControl1;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.tabControl1.SelectedTab = t;
            frm.Show();
        }

        private void barButtonItemPRTrailer_ItemClick(object sender, ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm frm = new FrmMiscellaneous();
            frm.MdiParent = this;
            this.barButtonItemPRTrailer.Enabled = false;
            // piFormNo 10 selects this FrmMiscellaneous screen, and its title is the caption of
            // barButtonItemPRTrailer.
            piFormNo = 10;
            frm.Text = barButtonItemPRTrailer.Caption;
            frm.TabCtrl = this.tabControl1;
            TabPage t = new TabPage();
            t.Parent = this.tabControl1;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.tabControl1.SelectedTab = t;
            frm.Show();
        }

        private void bbiMiscBrand_ItemClick(object sender, ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm frm = new FrmMiscellaneous();
            frm.MdiParent = this;
            this.bbiMiscBrand.Enabled = false;
            // piFormNo 11 selects this FrmMiscellaneous screen. As in most handlers, the number is
            // written after the form object already exists.
            piFormNo = 11;
            frm.Text = bbiMiscBrand.Caption;
            frm.TabCtrl = this.tabControl1;
            TabPage t = new TabPage();
            t.Parent = this.tabControl1;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.tabControl1.SelectedTab = t;
            frm.Show();
        }

        private void bbiMiscPE_ItemClick(object sender, ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm frm = new FrmMiscellaneous();
            frm.MdiParent = this;
            this.bbiMiscPE.Enabled = false;
            // piFormNo 21 selects this FrmMiscellaneous screen, titled from bbiMiscPE.
            piFormNo = 21;
            frm.Text = bbiMiscPE.Caption;
            frm.TabCtrl = this.tabControl1;
            TabPage t = new TabPage();
            t.Parent = this.tabControl1;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.tabControl1.SelectedTab = t;
            frm.Show();
        }

        private void bbiMiscStockTransact_ItemClick(object sender, ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm frm = new FrmMiscellaneous();
            frm.MdiParent = this;
            this.bbiMiscStockTransact.Enabled = false;
            // piFormNo 27 selects this FrmMiscellaneous screen. The rest of the sequence matches
            // the other FrmMiscellaneous handlers step for step.
            piFormNo = 27;
            frm.Text = bbiMiscStockTransact.Caption;
            frm.TabCtrl = this.tabControl1;
            TabPage t = new TabPage();
            t.Parent = this.tabControl1;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.tabControl1.SelectedTab = t;
            frm.Show();

        }

        private void barButtonItemBudPRCCost_ItemClick(object sender, ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            this.barButtonItemBudPRCCost.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            // This handler does not set piFormNo, so the field keeps whatever value the last
            // handler left. TabCtrl is given tabControl1 without "this.", but it is the same
            // field.
            MDIForm frm = new FrmMiscellaneousCUR();
            frm.MdiParent = this;
            frm.Text = barButtonItemBudPRCCost.Caption;
            frm.TabCtrl = tabControl1;
            TabPage t = new TabPage();
            t.Parent = this.tabControl1;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.tabControl1.SelectedTab = t;
            frm.Show();
        }
        private void bbiCurrency_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.bbiCurrency.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            // FrmCurrency is opened only from this handler. Like the handler above, it leaves
            // piFormNo untouched.
            MDIForm frm = new FrmCurrency();
            frm.MdiParent = this;
            frm.Text = bbiCurrency.Caption;
            frm.TabCtrl = this.tabControl1;
            TabPage t = new TabPage();
            t.Parent = this.tabControl1;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.tabControl1.SelectedTab = t;
            frm.Show();
        }

        private void barButtonItemMiscDepX_ItemClick(object sender, ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            // FrmMiscellaneousX is opened only from this handler, and this handler does not write
            // piFormNo.
            MDIForm frm = new FrmMiscellaneousX();
            frm.MdiParent = this;
            this.barButtonItemMiscDepX.Enabled = false;
            frm.Text = barButtonItemMiscDepX.Caption;
            frm.TabCtrl = this.tabControl1;
            TabPage t = new TabPage();
            t.Parent = this.tabControl1;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.tabControl1.SelectedTab = t;
            frm.Show();
        }

        private void barButtonItemInventoryCommittee_ItemClick(object sender, ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            // FrmInventoryCom gets no piFormNo from this handler. Its title is the caption of
            // barButtonItemInventoryCommittee.
            MDIForm frm = new FrmInventoryCom();
            frm.MdiParent = this;
            this.barButtonItemInventoryCommittee.Enabled = false;
            frm.Text = barButtonItemInventoryCommittee.Caption;
            frm.TabCtrl = this.tabControl1;
            TabPage t = new TabPage();
            t.Parent = this.tabControl1;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.tabControl1.SelectedTab = t;
            frm.Show();
        }

        private void bbiMiscColor_ItemClick(object sender, ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm frm = new FrmMiscellaneous();
            frm.MdiParent = this;
            this.bbiMiscColor.Enabled = false;
            // piFormNo 22 selects this FrmMiscellaneous screen, titled from bbiMiscColor.
            piFormNo = 22;
            frm.Text = bbiMiscColor.Caption;
            frm.TabCtrl = this.tabControl1;
            TabPage t = new TabPage();
            t.Parent = this.tabControl1;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.tabControl1.SelectedTab = t;
            frm.Show();
        }

        private void bbiMiscSize_ItemClick(object sender, ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm frm = new FrmMiscellaneous();
            frm.MdiParent = this;
            this.bbiMiscSize.Enabled = false;
            // piFormNo 23 selects this FrmMiscellaneous screen, titled from bbiMiscSize.
            piFormNo = 23;
            frm.Text = bbiMiscSize.Caption;
            frm.TabCtrl = this.tabControl1;
            TabPage t = new TabPage();
            t.Parent = this.tabControl1;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.tabControl1.SelectedTab = t;
            frm.Show();
        }

        private void barButtonItemiVolProdDis_ItemClick(object sender, ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm frm = new FrmMiscellaneousVolDis();
            frm.MdiParent = this;
            this.barButtonItemiVolProdDis.Enabled = false;
            // The title comes from GetWord, not from the menu caption. The tab text copies it a
            // few steps later, so the tab can show something different from the menu item.
            frm.Text = GetWord("Volume&Product&CompanyTitle");
            frm.TabCtrl = this.tabControl1;
            TabPage t = new TabPage();
            t.Parent = this.tabControl1;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.tabControl1.SelectedTab = t;
            frm.Show();
        }

        private void barButtonItemAccPeriodSetup_ItemClick(object sender, ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            // FrmAccPeriod is built without a piFormNo assignment in this handler.
            MDIForm frm = new FrmAccPeriod();
            frm.MdiParent = this;
            this.barButtonItemAccPeriodSetup.Enabled = false;
            // The title is looked up through GetWord, not taken from barButtonItemAccPeriodSetup.Caption.
            frm.Text = GetWord("&PeriodSetup");
            frm.TabCtrl = this.tabControl1;
            TabPage t = new TabPage();
            t.Parent = this.tabControl1;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.tabControl1.SelectedTab = t;
            frm.Show();
        }

        private void barButtonItemInvCostItemAna_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.barButtonItemInvCostItemAna.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            // Here piFormNo is written before the constructor runs, unlike most handlers, so 2 is
            // already in place while FrmInventoryBud is being constructed.
            piFormNo = 2;
            MDIForm frm = new FrmInventoryBud();
            frm.MdiParent = this;
            frm.Text = barButtonItemInvCostItemAna.Caption;
            frm.TabCtrl = this.tabControl1;
            TabPage t = new TabPage();
            t.Parent = this.tabControl1;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.tabControl1.SelectedTab = t;
            frm.Show();
        }

        private void barButtonItemiInvComRe_ItemClick(object sender, ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            // FrmInventoryComRec is opened only from this handler, which sets no piFormNo.
            MDIForm frm = new FrmInventoryComRec();
            frm.MdiParent = this;
            this.barButtonItemiInvComRe.Enabled = false;
            // The title comes from GetWord, not from barButtonItemiInvComRe.Caption.
            frm.Text = GetWord("InventoryCommittee&Receive");
            frm.TabCtrl = this.tabControl1;
            TabPage t = new TabPage();
            t.Parent = this.tabControl1;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.tabControl1.SelectedTab = t;
            frm.Show();
        }

        private void barButtonItemiPeriodBFCustomerC_ItemClick(object sender, ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            // This value is set before construction. FrmPeriodBFCustomer opens with 1 here and
            // with 2 from barButtonItemiPeriodBFCustomerS_ItemClick.
            piFormNo = 1;
            MDIForm frm = new FrmPeriodBFCustomer();
            frm.MdiParent = this;
            this.barButtonItemiPeriodBFCustomerC.Enabled = false;
            // The title joins two GetWord results with a literal "&". For example, words "A" and
            // "B" give "A&B", and the tab shows the same joined string.
            frm.Text = GetWord("lblBalanceForward") + "&" + GetWord("Customer");
            frm.TabCtrl = this.tabControl1;
            TabPage t = new TabPage();
            t.Parent = this.tabControl1;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.tabControl1.SelectedTab = t;
            frm.Show();
        }

        private void barButtonItemiPeriodBFCustomerS_ItemClick(object sender, ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            // piFormNo 2 is in place before FrmPeriodBFCustomer is constructed. This value is the
            // only difference in the form setup from the customer handler.
            piFormNo = 2;
            MDIForm frm = new FrmPeriodBFCustomer();
            frm.MdiParent = this;
            this.barButtonItemiPeriodBFCustomerS.Enabled = false;
            // The title is built the same way as in the customer handler, but the second word is
            // looked up with "Supplier".
            frm.Text = GetWord("lblBalanceForward") + "&" + GetWord("Supplier");
            frm.TabCtrl = this.tabControl1;
            TabPage t = new TabPage();
            t.Parent = this.tabControl1;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.tabControl1.SelectedTab = t;
            frm.Show();
        }

        private void barButtonItemYearEnd_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The screen opens only when UserLogedIn() returns false. When it returns true, the
            // click does nothing and barButtonItemYearEnd stays enabled.
            bool childWindowOpen = UserLogedIn();
            if (!childWindowOpen)
            {
                pToolBar = LorveNiaEnum.TableMovementText.Delete;
                Cursor.Current = Cursors.WaitCursor;
                // The variable is a plain Form, so no TabCtrl or TabPag is set. This screen gets
                // no tab, childCount is not raised and the tabControl1 selection is left as it
                // was.
                Form frm = new FrmAccUpdateYearEndAC();
                frm.MdiParent = this;
                // The menu item is disabled only on the path that actually opens the screen.
                this.barButtonItemYearEnd.Enabled = false;
                // The title is the menu caption, and with no tab there is no tab text to copy it
                // to.
                frm.Text = this.barButtonItemYearEnd.Caption;
                frm.Show();
            }
        }
        #endregion -----------------------------


        private void barButtonItemiPeriodBFSales_ItemClick(object sender, ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.Delete;
            Cursor.Current = Cursors.WaitCursor;
            // This handler follows the same tabbed sequence. It sets no piFormNo and takes its
            // title from GetWord rather than from the menu caption.
            MDIForm frm = new FrmPeriodBFSales();
            frm.MdiParent = this;
            this.barButtonItemiPeriodBFSales.Enabled = false;
            frm.Text = GetWord("PeriodBFSalesPerson");
            frm.TabCtrl = this.tabControl1;
            TabPage t = new TabPage();
            t.Parent = this.tabControl1;
            t.Text = frm.Text;
            t.Show();
            frm.TabPag = t;
            childCount++;
            this.tabControl1.SelectedTab = t;
            frm.Show();
        }
    }
}
