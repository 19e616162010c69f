// The handler of the defaults menu that opens FrmCustomer; this piece wires its own handler.
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace LorveNia
{
    public partial class FrmMain
    {
		partial void WireDefaultsMenuCustomer()
		{
			this.barCustomer.ItemClick += new ItemClickEventHandler(this.BarCustomerClick);
		}

		partial void OpenCustomer(object sender, ItemClickEventArgs e) { BarCustomerClick(sender, e); }

        /// <summary>
        /// Opens the customer screen as an MDI child in a new tab of tabControl1. Unlike the other screens,
        /// this one sets pToolBar to Clear, and sets it after the form is constructed.
        /// </summary>
        private void BarCustomerClick(object sender, ItemClickEventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            MDIForm fr = new FrmCustomer(); 

            fr.Text = this.barCustomer.Caption;
            fr.TabCtrl = tabControl1;
            fr.MdiParent = this;
            // Setting the page's Parent adds it to tabControl1. The form and the page are linked through
            // TabPag, and the form's TabCtrl points at the same tab control.
            TabPage p = new TabPage();
            p.Parent = tabControl1;
            p.Text = fr.Text;
            p.Show(); 	 
            fr.TabPag = p;

            // childCount goes up once per screen opened here.
            childCount += 1;

            pToolBar = LorveNiaEnum.TableMovementText.Clear;
            this.tabControl1.SelectedTab = p;

            // The menu item is disabled before Show, so a second click cannot open another copy
            // while this one is being shown.
            this.barCustomer.Enabled = false;
            fr.Show();

        }
    }
}
