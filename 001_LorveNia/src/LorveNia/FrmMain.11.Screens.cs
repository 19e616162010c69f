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
			this.bbiPurchaceRG1C.ItemClick += new ItemClickEventHandler(this.bbiPurchaceRG1C_ItemClick);
			this.bbiPurchaceRG1CM.ItemClick += new ItemClickEventHandler(this.bbiPurchaceRG1CM_ItemClick);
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
    }
}
