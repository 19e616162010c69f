// Handlers of FrmMain.12.cs that open screens which do not compile yet, apart from that piece so that it
// comes in without them; they go back to it as their screens come in.
using DevExpress.XtraBars;
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Diagnostics;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    public partial class FrmMain
    {
		partial void Wire12Screens()
		{
			this.itv.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseRTCS_ItemClick);
		}
		

		
		private void barButtonPurchaseRTCS_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!ConnectionExists())
			{
				return;
			}
			this.itv.Enabled = false;
			
			pToolBar = LorveNiaEnum.TableMovementText.Clear;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			MDIForm frm = new FrmPurchaseRTCS();
			frm.MdiParent = this;
			frm.Text = this.itv.Caption;
			frm.TabCtrl=irx;
			TabPage oTabPag = new TabPage();
			oTabPag.Parent=irx;
			oTabPag.Text=frm.Text;
			oTabPag.Show();
			frm.TabPag=oTabPag;
			childCount++;
			irx.SelectedTab=oTabPag;
			frm.Show();
		}
    }
}
