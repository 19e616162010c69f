// Handlers of FrmMain.10.cs that open screens which do not compile yet, apart from that piece so that it
// comes in without them; they go back to it as their screens come in.
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace LorveNia
{
    public partial class FrmMain
    {
		partial void Wire10Screens()
		{
			this.itz.ItemClick += new ItemClickEventHandler(this.jgk);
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
    }
}
