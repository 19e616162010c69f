// Handlers of FrmMain.8.cs that open screens which do not compile yet, apart from that piece so that it
// comes in without them; they go back to it as their screens come in.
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
    public partial class FrmMain
    {
		partial void Wire8Screens()
		{
			this.ixx.ItemClick += new ItemClickEventHandler(this.barButtonItemiPeriodBFSales_ItemClick);
		}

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
