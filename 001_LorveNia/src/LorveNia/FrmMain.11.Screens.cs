// Handlers of FrmMain.11.cs that open screens which do not compile yet, apart from that piece so that it
// comes in without them; they go back to it as their screens come in.
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace LorveNia
{
    public partial class FrmMain
    {
		partial void Wire11Screens()
		{
			this.bbiPurchaseReq.ItemClick += new ItemClickEventHandler(this.bbiPurchaseReq_ItemClick);
			this.bbiPurchaseOrder.ItemClick += new ItemClickEventHandler(this.bbiPurchaseOrder_ItemClick);
			this.bbiPurchaseRT.ItemClick += new ItemClickEventHandler(this.bbiPurchaseRT_ItemClick);
			this.bbiPurchaceRG1.ItemClick += new ItemClickEventHandler(this.bbiPurchaceRG1_ItemClick);
			this.bbiPurchaceRG1C.ItemClick += new ItemClickEventHandler(this.bbiPurchaceRG1C_ItemClick);
			this.bbiPurchaceRG1M.ItemClick += new ItemClickEventHandler(this.bbiPurchaceRG1M_ItemClick);
			this.bbiPurchaceRG1CM.ItemClick += new ItemClickEventHandler(this.bbiPurchaceRG1CM_ItemClick);
			this.bbiPurchaceRG2C.ItemClick += new ItemClickEventHandler(this.bbiPurchaceRG2C_ItemClick);
		}

        // การเคลื่อนไหวของ Menu
        //ทะเบียน Item
        private void bbiPurchaseReq_ItemClick(object sender, ItemClickEventArgs e)
        {
            // In the purchase handlers the cursor is changed before the button is disabled; the
            // order of these two lines makes no difference to the outcome.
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
        //การเคลื่อนไหวของ Screen
        // ออกเอกสาร PO
        private void bbiPurchaseOrder_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists()) return;

            Cursor.Current = Cursors.WaitCursor;
            bbiPurchaseOrder.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.InventoryWorkSheet;
            // piFormNo is reset to 1 here so that a value of 2 left by an earlier handler does not
            // carry over into this form.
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
            if (!ConnectionExists()) return;

            Cursor.Current = Cursors.WaitCursor;
            bbiPurchaseRT.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.InventoryWorkSheet;
            piFormNo = 1;
            MDIForm childForm = new FrmPurchaseRT();
            childForm.MdiParent = this;
            // The caption comes from GetWord with a fixed Thai key instead of the button caption,
            // so the tab title follows that key's lookup result and not what the button shows.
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
            if (!ConnectionExists()) return;

            Cursor.Current = Cursors.WaitCursor;
            bbiPurchaceRG1.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.InventoryWorkSheet;
            piFormNo = 1;
            MDIForm childForm = new FrmPurchaseOrderRG1();
            childForm.MdiParent = this;
            // The RG1 caption is looked up by a fixed key, while RG1C uses its button caption.
            // Both modes of RG1 therefore share the same title.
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
        /// This opens FrmPurchaseOrderRG1C in mode 1; bbiPurchaceRG1CM below opens the same form in
        /// mode 2.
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
        /// This opens the same FrmPurchaseOrderRG1 as bbiPurchaceRG1, and only piFormNo = 2 sets it
        /// apart. Because both tabs get the same GetWord caption, the two tabs look alike.
        /// </summary>
        private void bbiPurchaceRG1M_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists()) return;

            Cursor.Current = Cursors.WaitCursor;
            bbiPurchaceRG1M.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.InventoryWorkSheet;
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
        /// This is the mode 2 version of bbiPurchaceRG1C: same form, with piFormNo 2 set before
        /// construction.
        /// </summary>
        private void bbiPurchaceRG1CM_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConnectionExists()) return;

            Cursor.Current = Cursors.WaitCursor;
            bbiPurchaceRG1CM.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.InventoryWorkSheet;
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
    }
}
