/*
 * Opens purchasing, repair and inventory child windows from DevExpress bar-item clicks. Each
 * window is hosted as an MDI child of FrmMain and gets its own page in tabFormControl1. Every
 * handler runs one sequence: return early unless ConnectionExists() is true, usually disable the
 * clicked item, write the shared pToolBar field, show the wait cursor, build the child form, link
 * it to a new TabPage in both directions, increment childCount, select the tab and finally show
 * the form. Some handlers also set the shared piFormNo field to 1 or 2 before constructing the
 * form. For FrmInventoryReq, FrmPurchaseOrderRG1 and FrmPurchaseOrderRG1C, that value (plus, in
 * some pairs, the caption and the disabled item) is all that separates the two handlers that open
 * the same form type.
 */
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace LorveNia
{
    public partial class FrmMain : Form
    {
        

        /// <summary>
        /// Opens FrmRepairRC. The connection guard runs first, so when ConnectionExists() is false
        /// nothing else happens: the button stays enabled, no tab is added and childCount is
        /// unchanged.
        /// </summary>
        private void bbiRepairOrigin_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists()) return;

            // The clicked item is disabled before the form opens, and this handler never
            // re-enables it. While it stays disabled, the same button cannot open a second copy of
            // this window.
            bbiRepairOrigin.Enabled = false;
            // pToolBar is a FrmMain field shared by every handler here, and each writes the same
            // InventoryWorkSheet value, so which handler ran last makes no difference to it.
            pToolBar = LorveNiaEnum.TableMovementText.InventoryWorkSheet;
            // Cursor.Current only holds until Windows Forms next processes messages, so the wait
            // cursor covers the synchronous construction and setup below.
            Cursor.Current = Cursors.WaitCursor;
            // Typed as MDIForm so the TabCtrl and TabPag properties can be set the same way
            // whatever concrete form is created.
            MDIForm childForm = new FrmRepairRC();
            // Assigning MdiParent requires FrmMain to be an MDI container; the child is then
            // displayed inside FrmMain rather than as a separate top-level window.
            childForm.MdiParent = this;
            childForm.Text = bbiRepairOrigin.Caption ;
            // TabCtrl hands the child the shared tab control, and TabPag below hands it the page
            // made for it; both are assigned before Show, so the child already holds them when it
            // is displayed.
            childForm.TabCtrl = tabFormControl1;
            // The page title copies childForm.Text, so the caption must be assigned first;
            // reversing those steps would give the tab an empty title.
            TabPage t = new TabPage();
            // Setting Parent is what adds the new page to tabFormControl1.
            t.Parent = tabFormControl1;
            t.Text = childForm.Text;
            t.Show();
            childForm.TabPag = t;
            // childCount grows by one for each window opened through these handlers; nothing in
            // this file decrements it.
            childCount += 1;
            // The new page is selected before the form is shown, so its tab is already current
            // when the window appears.
            tabFormControl1.SelectedTab = t;
            childForm.Show();
        }

        /// <summary>
        /// Opens FrmRepairSV with the same steps as bbiRepairOrigin_ItemClick, titled from
        /// bbiRepairService.Caption and disabling that item.
        /// </summary>
        private void bbiRepairService_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists()) return;

            bbiRepairService.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.InventoryWorkSheet;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm childForm = new FrmRepairSV();
            childForm.MdiParent = this;
            childForm.Text = bbiRepairService.Caption;
            childForm.TabCtrl = tabFormControl1;
            TabPage t = new TabPage();
            t.Parent = tabFormControl1;
            t.Text = childForm.Text;
            t.Show();
            childForm.TabPag = t;
            childCount += 1;
            tabFormControl1.SelectedTab = t;
            childForm.Show();
        }

        /// <summary>
        /// Opens FrmRepairRV, titled from and disabling bbiRepairReturn.
        /// </summary>
        private void bbiRepairReturn_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists()) return;

            bbiRepairReturn.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.InventoryWorkSheet;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm childForm = new FrmRepairRV();
            childForm.MdiParent = this;
            childForm.Text = bbiRepairReturn.Caption;
            childForm.TabCtrl = tabFormControl1;
            TabPage t = new TabPage();
            t.Parent = tabFormControl1;
            t.Text = childForm.Text;
            t.Show();
            childForm.TabPag = t;
            childCount += 1;
            tabFormControl1.SelectedTab = t;
            childForm.Show();
        }

        /// <summary>
        /// Opens FrmRepairSC, titled from and disabling bbiRepairExpense.
        /// </summary>
        private void bbiRepairExpense_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists()) return;

            bbiRepairExpense.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.InventoryWorkSheet;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm childForm = new FrmRepairSC();
            childForm.MdiParent = this;
            childForm.Text = bbiRepairExpense.Caption;
            childForm.TabCtrl = tabFormControl1;
            TabPage t = new TabPage();
            t.Parent = tabFormControl1;
            t.Text = childForm.Text;
            t.Show();
            childForm.TabPag = t;
            childCount += 1;
            tabFormControl1.SelectedTab = t;
            childForm.Show();
        }

        /// <summary>
        /// Opens FrmRepairEQ. Unlike its neighbours, this handler never disables
        /// bbiRepairNotRepair, so every click creates another FrmRepairEQ and another tab and adds
        /// one more to childCount.
        /// </summary>
        private void bbiRepairNotRepair_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists()) return;

            pToolBar = LorveNiaEnum.TableMovementText.InventoryWorkSheet;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm childForm = new FrmRepairEQ();
            childForm.MdiParent = this;
            childForm.Text = bbiRepairNotRepair.Caption;
            childForm.TabCtrl = tabFormControl1;
            TabPage t = new TabPage();
            t.Parent = tabFormControl1;
            t.Text = childForm.Text;
            t.Show();
            childForm.TabPag = t;
            childCount += 1;
            tabFormControl1.SelectedTab = t;
            childForm.Show();
        }

        /// <summary>
        /// Opens FrmRepairCH, titled from and disabling bbiRepairCheckEQ.
        /// </summary>
        private void bbiRepairCheckEQ_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists()) return;

            bbiRepairCheckEQ.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.InventoryWorkSheet;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm childForm = new FrmRepairCH();
            childForm.MdiParent = this;
            childForm.Text = bbiRepairCheckEQ.Caption;
            childForm.TabCtrl = tabFormControl1;
            TabPage t = new TabPage();
            t.Parent = tabFormControl1;
            t.Text = childForm.Text;
            t.Show();
            childForm.TabPag = t;
            childCount += 1;
            tabFormControl1.SelectedTab = t;
            childForm.Show();
        }

        /// <summary>
        /// Opens FrmInventoryAging with the same connection guard, disabling and tab linking as the
        /// repair handlers.
        /// </summary>
        private void bbiInventoryAging_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists()) return;
            bbiInventoryAging.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.InventoryWorkSheet;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm childForm = new FrmInventoryAging();
            childForm.MdiParent = this;
            childForm.Text = bbiInventoryAging.Caption;
            childForm.TabCtrl = tabFormControl1;
            TabPage t = new TabPage();
            t.Parent = tabFormControl1;
            t.Text = childForm.Text;
            t.Show();
            childForm.TabPag = t;
            childCount += 1;
            tabFormControl1.SelectedTab = t;
            childForm.Show();
        }
        /// <summary>
        /// Opens FrmInventoryFG, titled from and disabling bbiInventoryMoveFG.
        /// </summary>
        private void bbiInventoryMoveFG_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists()) return;

            bbiInventoryMoveFG.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.InventoryWorkSheet;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm childForm = new FrmInventoryFG();
            childForm.MdiParent = this;
            childForm.Text = bbiInventoryMoveFG.Caption;
            childForm.TabCtrl = tabFormControl1;
            TabPage t = new TabPage();
            t.Parent = tabFormControl1;
            t.Text = childForm.Text;
            t.Show();
            childForm.TabPag = t;
            childCount += 1;
            tabFormControl1.SelectedTab = t;
            childForm.Show();
        }

        // การเคลื่อนไหวของ Menu
        //ทะเบียน Item
        private void bbiPurchaseReq_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens FrmPurchaseReq. Here the wait cursor is set before the item is disabled; the
            // order of these two steps does not change the outcome.
            if (!ConnectionExists()) return;

            Cursor.Current = Cursors.WaitCursor;
            bbiPurchaseReq.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.InventoryWorkSheet;
            MDIForm childForm = new FrmPurchaseReq();
            childForm.MdiParent = this;
            childForm.Text = bbiPurchaseReq.Caption;
            childForm.TabCtrl = tabFormControl1;
            TabPage t = new TabPage();
            t.Parent = tabFormControl1;
            t.Text = childForm.Text;
            t.Show();
            childForm.TabPag = t;
            childCount += 1;
            tabFormControl1.SelectedTab = t;
            childForm.Show();
        }

        //ทะเบียน Item นอก Stock
        private void bbiPurchaseReqOS_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens FrmPurchaseReqOS, using the same step order as bbiPurchaseReq_ItemClick.
            if (!ConnectionExists()) return;

            Cursor.Current = Cursors.WaitCursor;
            bbiPurchaseReqOS.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.InventoryWorkSheet;
            MDIForm childForm = new FrmPurchaseReqOS();
            childForm.MdiParent = this;
            childForm.Text = bbiPurchaseReqOS.Caption;
            childForm.TabCtrl = tabFormControl1;
            TabPage t = new TabPage();
            t.Parent = tabFormControl1;
            t.Text = childForm.Text;
            t.Show();
            childForm.TabPag = t;
            childCount += 1;
            tabFormControl1.SelectedTab = t;
            childForm.Show();
        }
        
        //การเคลื่อนไหวของ Balance Sheet ฝ่าย จัดซื้อ
        private void bbiPurchaseCanPO_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens FrmPurchaseCanPO, titled from and disabling bbiPurchaseCanPO.
            if (!ConnectionExists()) return;
            bbiPurchaseCanPO.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.InventoryWorkSheet;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm childForm = new FrmPurchaseCanPO();
            childForm.MdiParent = this;
            childForm.Text = bbiPurchaseCanPO.Caption;
            childForm.TabCtrl = tabFormControl1;
            TabPage t = new TabPage();
            t.Parent = tabFormControl1;
            t.Text = childForm.Text;
            t.Show();
            childForm.TabPag = t;
            childCount += 1;
            tabFormControl1.SelectedTab = t;
            childForm.Show();
        }
        // การเคลื่อนไหวของ Menu
        // สอบถาม Inventory
        private void bbiInventoryKit_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens FrmInventoryKit, titled from and disabling bbiInventoryKit.
            if (!ConnectionExists()) return;

            bbiInventoryKit.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.InventoryWorkSheet;
            Cursor.Current = Cursors.WaitCursor;
            MDIForm childForm = new FrmInventoryKit();
            childForm.MdiParent = this;
            childForm.Text = bbiInventoryKit.Caption;
            childForm.TabCtrl = tabFormControl1;
            TabPage t = new TabPage();
            t.Parent = tabFormControl1;
            t.Text = childForm.Text;
            t.Show();
            childForm.TabPag = t;
            childCount += 1;
            tabFormControl1.SelectedTab = t;
            childForm.Show();
        }

        //การเคลื่อนไหวของ Balance Sheet ฝ่าย บัญชี
        //ทะเบียนเงินฝากธนาคาร
        private void bbiBankDeposit_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens FrmBankDeposit, but ties the window to bbiIO as well as to the clicked item.
            if (!ConnectionExists()) return;

            Cursor.Current = Cursors.WaitCursor;
            bbiBankDeposit.Enabled = false;
            // Both bbiBankDeposit and bbiIO are disabled, and the title below is taken from
            // bbiIO.Caption rather than bbiBankDeposit's own caption, so the tab shows the bbiIO
            // text.
            bbiIO.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.InventoryWorkSheet;
            // piFormNo is a shared FrmMain field. Handlers that don't assign it leave the previous
            // value in place, so it always holds whatever the most recent assigning handler wrote.
            piFormNo = 1;
            MDIForm childForm = new FrmBankDeposit();
            childForm.MdiParent = this;
            childForm.Text = bbiIO.Caption;
            childForm.TabCtrl = tabFormControl1;
            TabPage t = new TabPage();
            t.Parent = tabFormControl1;
            t.Text = childForm.Text;
            t.Show();
            childForm.TabPag = t;
            childCount += 1;
            tabFormControl1.SelectedTab = t;
            childForm.Show();
        }
        //ใบรับนอก Stock (RG2)
        private void bbiPurchaceRG2_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens FrmPurchaseOrderRG2 from its own caption; this handler leaves piFormNo
            // untouched.
            if (!ConnectionExists()) return;

            Cursor.Current = Cursors.WaitCursor;
            bbiPurchaceRG2.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.InventoryWorkSheet;
            MDIForm childForm = new FrmPurchaseOrderRG2();
            childForm.MdiParent = this;
            childForm.Text = bbiPurchaceRG2.Caption;
            childForm.TabCtrl = tabFormControl1;
            TabPage t = new TabPage();
            t.Parent = tabFormControl1;
            t.Text = childForm.Text;
            t.Show();
            childForm.TabPag = t;
            childCount += 1;
            tabFormControl1.SelectedTab = t;
            childForm.Show();
        }

        /// <summary>
        /// Opens FrmPurchaseOrderRG2C, titled from and disabling bbiPurchaceRG2C; piFormNo is not
        /// assigned here either.
        /// </summary>
        private void bbiPurchaceRG2C_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists()) return;

            Cursor.Current = Cursors.WaitCursor;
            bbiPurchaceRG2C.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.InventoryWorkSheet;
            MDIForm childForm = new FrmPurchaseOrderRG2C();
            childForm.MdiParent = this;
            childForm.Text = bbiPurchaceRG2C.Caption;
            childForm.TabCtrl = tabFormControl1;
            TabPage t = new TabPage();
            t.Parent = tabFormControl1;
            t.Text = childForm.Text;
            t.Show();
            childForm.TabPag = t;
            childCount += 1;
            tabFormControl1.SelectedTab = t;
            childForm.Show();
        }
        // สอบถาม Inventory BOM
        private void bbiInventoryReq_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens FrmInventoryReq with piFormNo set to 1; bbiInventoryReqMC_ItemClick opens the
            // same form type with 2.
            if (!ConnectionExists()) return;

            bbiInventoryReq.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.InventoryWorkSheet;
            Cursor.Current = Cursors.WaitCursor; 
            // Assigned before new FrmInventoryReq() runs, so the value is already in the field
            // during construction. This handler and bbiInventoryReqMC_ItemClick differ only in
            // this number, the caption and which item is disabled.
            piFormNo = 1;
            MDIForm childForm = new FrmInventoryReq();
            childForm.MdiParent = this;
            childForm.Text = bbiInventoryReq.Caption;
            childForm.TabCtrl = tabFormControl1;
            TabPage t = new TabPage();
            t.Parent = tabFormControl1;
            t.Text = childForm.Text;
            t.Show();
            childForm.TabPag = t;
            childCount += 1;
            tabFormControl1.SelectedTab = t;
            childForm.Show();
        }

        /// <summary>
        /// Second entry point to FrmInventoryReq, titled from and disabling bbiInventoryReqMC.
        /// </summary>
        private void bbiInventoryReqMC_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists()) return;

            bbiInventoryReqMC.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.InventoryWorkSheet;
            Cursor.Current = Cursors.WaitCursor;
            // For example, clicking bbiInventoryReq and then bbiInventoryReqMC leaves piFormNo at
            // 2, with two FrmInventoryReq tabs open, each titled from its own item's caption.
            piFormNo =2;
            MDIForm childForm = new FrmInventoryReq();
            childForm.MdiParent = this;
            childForm.Text = bbiInventoryReqMC.Caption;
            childForm.TabCtrl = tabFormControl1;
            TabPage t = new TabPage();
            t.Parent = tabFormControl1;
            t.Text = childForm.Text;
            t.Show();
            childForm.TabPag = t;
            childCount += 1;
            tabFormControl1.SelectedTab = t;
            childForm.Show();
        }

        //การเคลื่อนไหวของ Screen
        // ออกเอกสาร PO
        private void bbiPurchaseOrder_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens FrmPurchaseOrder with piFormNo set to 1 before construction.
            if (!ConnectionExists()) return;

            Cursor.Current = Cursors.WaitCursor;
            bbiPurchaseOrder.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.InventoryWorkSheet;
            piFormNo = 1;
            MDIForm childForm = new FrmPurchaseOrder();
            childForm.MdiParent = this;
            childForm.Text = bbiPurchaseOrder.Caption;
            childForm.TabCtrl = tabFormControl1;
            TabPage t = new TabPage();
            t.Parent = tabFormControl1;
            t.Text = childForm.Text;
            t.Show();
            childForm.TabPag = t;
            childCount += 1;
            tabFormControl1.SelectedTab = t;
            childForm.Show();
        }

        // ออกเอกสาร RT
        private void bbiPurchaseRT_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens FrmPurchaseRT with piFormNo set to 1 and disables bbiPurchaseRT.
            if (!ConnectionExists()) return;

            Cursor.Current = Cursors.WaitCursor;
            bbiPurchaseRT.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.InventoryWorkSheet;
            piFormNo = 1;
            MDIForm childForm = new FrmPurchaseRT();
            childForm.MdiParent = this;
            // The title comes from GetWord applied to a fixed literal, not from the bar item's
            // caption, so changing bbiPurchaseRT.Caption does not change this window's title.
            childForm.Text = GetWord("รับเข้าจากการซ่อม");
            childForm.TabCtrl = tabFormControl1;
            TabPage t = new TabPage();
            t.Parent = tabFormControl1;
            t.Text = childForm.Text;
            t.Show();
            childForm.TabPag = t;
            childCount += 1;
            tabFormControl1.SelectedTab = t;
            childForm.Show();
        }

        //ใบรับนอก Stock (RG1)
        private void bbiPurchaceRG1_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens FrmPurchaseOrderRG1 with piFormNo set to 1 and disables bbiPurchaceRG1.
            if (!ConnectionExists()) return;

            Cursor.Current = Cursors.WaitCursor;
            bbiPurchaceRG1.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.InventoryWorkSheet;
            piFormNo = 1;
            MDIForm childForm = new FrmPurchaseOrderRG1();
            childForm.MdiParent = this;
            // bbiPurchaceRG1M_ItemClick passes the same literal to GetWord, so windows opened from
            // either item carry identical tab titles.
            childForm.Text = GetWord("ใบรับนอก Stock (RG1)");
            childForm.TabCtrl = tabFormControl1;
            TabPage t = new TabPage();
            t.Parent = tabFormControl1;
            t.Text = childForm.Text;
            t.Show();
            childForm.TabPag = t;
            childCount += 1;
            tabFormControl1.SelectedTab = t;
            childForm.Show();
        }

        /// <summary>
        /// Opens the same FrmPurchaseOrderRG1 type as bbiPurchaceRG1_ItemClick, but disables
        /// bbiPurchaceRG1M instead.
        /// </summary>
        private void bbiPurchaceRG1M_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists()) return;

            Cursor.Current = Cursors.WaitCursor;
            bbiPurchaceRG1M.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.InventoryWorkSheet;
            // Apart from the disabled item, this 2 is the only difference from
            // bbiPurchaceRG1_ItemClick; both handlers produce the same title.
            piFormNo = 2;
            MDIForm childForm = new FrmPurchaseOrderRG1();
            childForm.MdiParent = this;
            childForm.Text = GetWord("ใบรับนอก Stock (RG1)");
            childForm.TabCtrl = tabFormControl1;
            TabPage t = new TabPage();
            t.Parent = tabFormControl1;
            t.Text = childForm.Text;
            t.Show();
            childForm.TabPag = t;
            childCount += 1;
            tabFormControl1.SelectedTab = t;
            childForm.Show();
        }
    
        /// <summary>
        /// Opens FrmPurchaseOrderRG1C with piFormNo set to 1, titled from bbiPurchaceRG1C.Caption.
        /// </summary>
        private void bbiPurchaceRG1C_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists()) return;

            Cursor.Current = Cursors.WaitCursor;
            bbiPurchaceRG1C.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.InventoryWorkSheet;
            piFormNo = 1;
            MDIForm childForm = new FrmPurchaseOrderRG1C();
            childForm.MdiParent = this;
            childForm.Text = bbiPurchaceRG1C.Caption;
            childForm.TabCtrl = tabFormControl1;
            TabPage t = new TabPage();
            t.Parent = tabFormControl1;
            t.Text = childForm.Text;
            t.Show();
            childForm.TabPag = t;
            childCount += 1;
            tabFormControl1.SelectedTab = t;
            childForm.Show();
        }


        /// <summary>
        /// Opens FrmPurchaseOrderRG1C again, titled from and disabling bbiPurchaceRG1CM.
        /// </summary>
        private void bbiPurchaceRG1CM_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists()) return;

            Cursor.Current = Cursors.WaitCursor;
            bbiPurchaceRG1CM.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.InventoryWorkSheet;
            // Set to 2 here versus 1 in bbiPurchaceRG1C_ItemClick. Opening RG1C and then RG1CM
            // leaves piFormNo at 2, with two RG1C windows each titled from its own caption.
            piFormNo = 2;
            MDIForm childForm = new FrmPurchaseOrderRG1C();
            childForm.MdiParent = this;
            childForm.Text = bbiPurchaceRG1CM.Caption;
            childForm.TabCtrl = tabFormControl1;
            TabPage t = new TabPage();
            t.Parent = tabFormControl1;
            t.Text = childForm.Text;
            t.Show();
            childForm.TabPag = t;
            childCount += 1;
            tabFormControl1.SelectedTab = t;
            childForm.Show();
        }
}
}
