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
			this.bbiPurchaceRG2C.ItemClick += new ItemClickEventHandler(this.bbiPurchaceRG2C_ItemClick);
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
